using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRHX_PC_Tool;
using Xunit;

namespace DRHX.Tests
{
	[Collection("serial line")]
	public class LogTests : IDisposable
	{
		readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "drhx-log-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(Dir, true);
		}

		static bool Idle()
		{
			return !Tool.Get<BackgroundWorker>("backgroundWorkerGetVersion").IsBusy;
		}

		static void Upload()
		{
			Tool.Raise("ButtonStartBackgroundWorkerClick", "buttonLogUploade");
			Assert.True(Tool.WaitFor(Idle), "upload");
			Assert.Equal("Ready", Tool.On(() => Tool.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text));
		}

		static string[] Rows(string grid)
		{
			return Tool.On(() => Tool.Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>()
				.Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.FormattedValue)).TrimEnd('|')).ToArray());
		}

		static string Text(string box)
		{
			return Tool.On(() => Tool.Get<TextBox>(box).Text);
		}

		/// <summary>Clicks a button whose handler opens modal windows, answers each from the test in turn
		/// and waits for the handler to return.</summary>
		static void Modal(string handler, string button, params Action<Form>[] answers)
		{
			var form = Tool.Form;
			var done = form.BeginInvoke((Action)(() => Tool.Call(handler, Tool.Get<object>(button), EventArgs.Empty)));
			Form last = null;
			foreach (var answer in answers)
			{
				Form dialog = null;
				Assert.True(Tool.WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f != last && f.Visible)) != null), "dialog");
				form.BeginInvoke(answer, dialog);
				last = dialog;
			}
			Assert.True(Tool.WaitFor(() => done.IsCompleted, 5000), "handler");
			form.EndInvoke(done);
		}

		static string message;

		/// <summary>Notes the text of a message box and closes it.</summary>
		static void Message(Form box)
		{
			message = (string)Tool.Field(box, "msgbox_text");
			box.Close();
		}

		/// <summary>Answers a file dialog: picks the file type (1-based), types the name and presses Open/Save.</summary>
		static Action<Form> Pick(string path, int type = 1)
		{
			return f =>
			{
				var d = Tool.Field(f, "owner");
				((ComboBox)Tool.Field(d, "fileTypeComboBox")).SelectedIndex = type - 1;
				((ComboBox)Tool.Field(d, "fileNameComboBox")).Text = path;
				((Button)Tool.Field(d, "openSaveButton")).PerformClick();
			};
		}

		static void Open(string path)
		{
			Modal("ButtonLogOpenClick", "buttonLogFileOpen", Pick(path));
		}

		/// <summary>A log file: temperature maximum -2.5 °C at day 3, minute 70; alarms in slot 0 (rotor guard,
		/// day 1 minute 5, 5 min), slot 1 (code 200, day 2, 90 min) and slot 2 (rotor blocked, same time), the
		/// others empty; stress minutes 60 (not shown), 30 in the first cell and 10 in the last.</summary>
		string LogFile()
		{
			var b = new byte[248];
			Action<int, int> w16 = (o, v) => { b[o] = (byte)v; b[o + 1] = (byte)(v >> 8); };
			w16(4, -250); w16(6, 3); w16(8, 70);
			b[36] = 1; b[37] = 5; w16(38, 1); w16(40, 5);
			b[42] = 200; b[43] = 90; w16(44, 2);
			b[48] = 6; b[49] = 90; w16(50, 2);
			b[204] = 60; b[208] = 30; b[240] = 10;
			string path = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".clf");
			File.WriteAllBytes(path, b);
			return path;
		}

		[Fact]
		public void UploadShowsTheDrivesAlarmAndClearEmptiesTheLogAtTheHighestLevel()
		{
			var clear = Tool.Get<Button>("buttonLogClear");
			var level = Tool.Get<MainForm.AccessLevel_t>("AccessLevel");
			Tool.Line("--alarm 9");
			try
			{
				Tool.Connect("tabPageLog");
				Assert.False(Tool.On(() => clear.Visible));
				Upload();
				Assert.Equal(new[] { "0d,0h,0m|0m|Rotor blocked" }, Rows("dataGridViewLogAlarm"));
				Assert.Equal(new[] { "Temp Max|0d,0h,0m|25|°C", "Udc Max|0d,0h,0m|325|V", "U Ripple Max|0d,0h,0m|2|V" }, Rows("dataGridViewLogMaxData"));
				Assert.Equal("0d,0h,0m", Text("textBoxLogOperationTime"));

				Tool.Set("AccessLevel", MainForm.AccessLevel_t.OJINTERN);
				Tool.Raise("ButtonStartBackgroundWorkerClick", "buttonLogClear");
				// The clear ends by uploading the log again.
				Assert.True(Tool.WaitFor(() => Idle() && Tool.Get<DataGridView>("dataGridViewLogAlarm").Rows.Count == 0), "cleared");
			}
			finally
			{
				Tool.Set("AccessLevel", level);
				Tool.Line("");
			}
		}

		[Fact]
		public void OpenShowsALogFilesAlarmsMaximaAndStressAndSaveWritesItBack()
		{
			string path = LogFile(), saved = Path.Combine(Dir, "saved.clf");
			Tool.Show("tabPageLog");
			Open(path);
			// Newest first; of two alarms at the same time the higher slot first; unknown codes by number.
			Assert.Equal(new[] { "2d,0h,0m|1h,30m|Rotor blocked", "2d,0h,0m|1h,30m|Unknown error type : 200", "1d,0h,5m|5m|Rotor guard signal missing" }, Rows("dataGridViewLogAlarm"));
			Assert.Equal("Temp Max|3d,1h,10m|-2.5|°C", Rows("dataGridViewLogMaxData")[0]);
			// The stress cells are shares of all ten counters, the first of which is not shown.
			Assert.Equal("0d,1h,40m", Text("textBoxLogOperationTime"));
			Assert.Equal(new[] { "30.00%", "0.00%", "10.00%" }, new[] { 1, 5, 9 }.Select(i => Text("textBoxLogDeviceStress" + i)));
			Assert.Equal("0", Text("textBoxLogSpeedStepFailures"));

			Modal("ButtonLogSaveClick", "buttonLogSave", Pick(saved));
			// The file is read into a 512-byte buffer, and that buffer is what is saved.
			Assert.Equal(File.ReadAllBytes(path).Concat(new byte[512 - 248]), File.ReadAllBytes(saved));
		}

		[Fact]
		public void OpenRefusesALogFileOver512Bytes()
		{
			string path = Path.Combine(Dir, "big.clf");
			File.WriteAllBytes(path, new byte[513]);
			Tool.Show("tabPageLog");
			Open(LogFile());
			Modal("ButtonLogOpenClick", "buttonLogFileOpen", Pick(path), Message);
			Assert.Equal("Max log file sitz is 512 byte", message);
			Assert.Equal(3, Rows("dataGridViewLogAlarm").Length);
		}

		[Theory]
		[InlineData(1, false, "\"LANNERIO DRHX Log\";", "\"Name\";\"Value\";\"Unit\";\"Time\";")]
		[InlineData(2, true, "LANNERIO Drives Log", "| Name         | Value | Unit | Time          |")]
		public void ExportWritesCsvOrTextAndTheUserDataOfAnUpload(int type, bool upload, string first, string line)
		{
			string path = Path.Combine(Dir, Guid.NewGuid().ToString("N") + (type == 1 ? ".csv" : ".txt"));
			if (upload)
			{
				Tool.Connect("tabPageLog");
				Upload();
			}
			else
			{
				Tool.Show("tabPageLog");
				Open(LogFile());
			}
			Modal("ButtonLogSaveClick", "buttonLogExport", Pick(path, type));
			string[] lines = File.ReadAllLines(path);
			Assert.Equal(first, lines[0]);
			Assert.Contains(line, lines);
			Assert.Contains("Version info", lines);
			// A log opened from a file has no user data.
			Assert.Equal(upload, lines.Contains("User data"));
		}
	}
}
