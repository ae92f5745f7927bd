/*
 * Drives the tool's main window through the Tool helper against the drive on the test serial line:
 * tests fill boxes, check boxes and numeric fields by control name, raise the window's click
 * handlers, wait for its background workers, and then read the drive back over a separate DRHX
 * connection or a raw ModBus port. The files the tests need are written into one temporary folder.
 * A message box the tool opens is closed by a task that must be started before the action that
 * opens it. The collection attribute groups these tests with the others on the serial line, so
 * xUnit does not run them at the same time.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LANNERIO.DRHX;
using LANNERIO.DV.Common;
using LANNERIO.ModBus;
using Xunit;
using Level = DRHX_PC_Tool.MainForm.AccessLevel_t;

namespace DRHX.Tests
{
	/// <summary>
	/// The Firmware/Config tab (MOC/AOC programming, config file sends) and the Production tab (run, cancel,
	/// settings file) through the tool's window against the stand-in drive. Each test puts back the level,
	/// the variants and the variant selection it changed.
	/// </summary>
	[Collection("serial line")]
	public class FirmwareTests
	{
		/// <summary>
		/// A new GUID in the folder name keeps one run's files apart from another's; the folder is
		/// created when the first file is written.
		/// </summary>
		static readonly string Dir = Path.Combine(Path.GetTempPath(), "drhx-firmware-" + Guid.NewGuid().ToString("N"));

		// A start record, two S3 records of 16 bytes and the entry address.
		static readonly string[] Image = { "S00600004844521B", "S31500008000000102030405060708090A0B0C0D0E0FF2",
			"S31500008010101112131415161718191A1B1C1D1E1FE2", "S705000080007A" };

		static string Status()
		{
			return Tool.On(() => Tool.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text);
		}

		/// <summary>Picks the tool-end port and the drive's ID on Setup, then sets the level.</summary>
		static void Start(Level level)
		{
			// The port has to be in the list before it can be selected, so the test waits for it;
			// the assert fails the test if it never shows up.
			var combo = Tool.Get<ComboBox>("comboBoxSetupSerialComPort");
			Assert.True(Tool.WaitFor(() => combo.Items.Contains(Tool.Port)));
			Tool.On(() =>
			{
				combo.SelectedItem = Tool.Port;
				Tool.Get<NumericUpDown>("numericUpDownSetupSerialPortModBusId").Value = 79;
			});
			// The level is set only after the port and ID, as the last step of the setup.
			Tool.Set("AccessLevel", level);
		}

		/// <summary>Runs a job and tells whether the status strip showed the text at some time during it.</summary>
		static bool Shows(string text, Action job)
		{
			var label = Tool.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus");
			// Every text the label takes is kept, so a status that is shown and then overwritten
			// during the job still counts.
			var seen = new System.Collections.Generic.List<string>();
			EventHandler changed = (s, e) => seen.Add(label.Text);
			Tool.On(() => label.TextChanged += changed);
			try
			{
				job();
				// The job may end before its status is set, so the check waits, with 3000 passed
				// to WaitFor as its limit.
				return Tool.WaitFor(() => seen.Contains(text), 3000);
			}
			finally
			{
				// The handler is removed even when the job throws; otherwise handlers from earlier
				// tests would pile up on the label.
				Tool.On(() => label.TextChanged -= changed);
			}
		}

		/// <summary>Runs a job of the Firmware/Config tab; true if the worker reports it done.</summary>
		static bool Run(string button)
		{
			// All jobs of the tab run on this one worker; the button name passed to the click
			// handler picks the job.
			var worker = Tool.Get<BackgroundWorker>("backgroundWorkerGetVersion");
			bool done = false;
			// Only a completed job whose Result is a BackgroundWorkerResult with successful set
			// counts as done; any other result leaves done false.
			RunWorkerCompletedEventHandler completed = (s, e) => done = e.Result is BackgroundWorkerResult r && r.successful;
			Tool.On(() => worker.RunWorkerCompleted += completed);
			try
			{
				Tool.Raise("ButtonStartBackgroundWorkerClick", button);
				Assert.True(Tool.WaitFor(() => !worker.IsBusy, 60000));
				// done is read through Tool.On, the same call the window's events go through.
				return Tool.On(() => done);
			}
			finally
			{
				Tool.On(() => worker.RunWorkerCompleted -= completed);
			}
		}

		static string File(string name, params string[] lines)
		{
			// Lines are joined with a bare "\n" and written as ASCII.
			return File(name, System.Text.Encoding.ASCII.GetBytes(string.Join("\n", lines)));
		}

		static string File(string name, byte[] data)
		{
			// Writing a name that already exists replaces the earlier file.
			Directory.CreateDirectory(Dir);
			string path = Path.Combine(Dir, name);
			System.IO.File.WriteAllBytes(path, data);
			return path;
		}

		static void Text(string box, string text)
		{
			Tool.On(() => Tool.Get<TextBox>(box).Text = text);
		}

		/// <summary>Closes the next message box the tool shows (on any thread) and hands back its text.</summary>
		static Task<string> Dismiss()
		{
			return Task.Run(() =>
			{
				// Polls up to 600 times, 50 apart, so about 30 seconds in all; null comes back if
				// no box appears in that time.
				for (int i = 0; i < 600; i++)
				{
					// Any open form whose type name contains MessageBox counts, whichever thread
					// opened it.
					var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
					if (box != null)
						return (string)box.Invoke((Func<string>)(() =>
						{
							// The message text is read from the private field msgbox_text by
							// reflection; if the field is absent, the box's title is used instead.
							var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
							box.Close();
							return text == null ? box.Text : (string)text.GetValue(box);
						}));
					Thread.Sleep(50);
				}
				return null;
			});
		}

		static LANNERIO.DRHX.DRHX Drive()
		{
			// The default config, changed only in its port and the ModBus ID 79 that Start also
			// sets on the Setup tab.
			var config = DRHX_Tool_Config_t.GetDefault();
			config.Port.ComPort = Tool.Port;
			config.Port.ModBusID = 79;
			return new LANNERIO.DRHX.DRHX(config, null);
		}

		/// <summary>Deletes the stored variants and selects none (the drive's state at its start).</summary>
		static void ClearVariants()
		{
			using (var d = Drive())
			{
				// Both delete calls must succeed, or the cleanup fails the test.
				Assert.True(d.DeleteMotorConfigAll_OpenClose());
				Assert.True(d.DeleteRotorConfigAll_OpenClose());
			}
			using (var port = new ModBusPort(79, Tool.Port))
			{
				port.Open();
				// Writing 0 to both variant registers selects no variant.
				port.WriteSingleRegister((ushort)HoldingRegister.MotorConfigVariant, 0);
				port.WriteSingleRegister((ushort)HoldingRegister.RotorConfigVariant, 0);
			}
		}

		[Theory]
		[InlineData("1034B253.APP.S", "buttonFirmwareMOCDownload", "textBoxFirmwareMOCFile")]
		[InlineData("1034A253.APP.S", "buttonFirmwareAOCDownload", "textBoxFirmwareAOCFile")]
		public void FirmwareIsProgrammedFromTheTab(string name, string button, string box)
		{
			Start(Level.Service);
			try
			{
				// The tab page's name goes through the same handler first, and that job has to
				// succeed before programming starts.
				Assert.True(Run("tabPageFirmware_Config"));
				Text(box, File(name, Image));
				Assert.True(Run(button));
			}
			finally
			{
				Tool.Set("AccessLevel", Level.User);
			}
		}

		[Fact]
		public void ConfigFilesAreSentFromTheTab()
		{
			// Config files are sent at OJINTERN level, not at the Service level the firmware tests
			// use.
			Start(Level.OJINTERN);
			try
			{
				Text("textBoxFirmwareControllerFile", File("c.ccf", new byte[] { 0x2C, 1, 7, 0 }));
				Text("textBoxFirmwareMotorFile", File("m.mcf", new byte[] { 21, 0, 3, 0, 9 }));
				Text("textBoxFirmwareRotorFile", File("r.rcf", new byte[] { 22, 0, 4, 0 }));
				Text("textBoxFirmwareUserFile", File("u.udf", new byte[] { 1, 0, 150, 0, 5 }));
				foreach (var b in new[] { "Controller", "Motor", "Rotor", "User" })
					Assert.True(Run("buttonFirmware" + b + "Download"));
				using (var d = Drive())
				{
					Assert.True(d.GetControllerConfig_OpenClose(out byte[] controller));
					Assert.Equal(new byte[] { 0x2C, 1, 7, 0 }, controller);
					Assert.True(d.GetUserConfig_OpenClose(out byte[] user));
					Assert.Equal(new byte[] { 1, 0, 150, 0, 5 }, user);
					Assert.True(d.GetMotorConfigList_OpenClose(out VariantConfigInfo_t[] motors));
					Assert.True(d.GetRotorConfigList_OpenClose(out VariantConfigInfo_t[] rotors));
					// The expected text follows from the files: the motor file starting 21, 0, 3,
					// 0 gives variant 21, version 3, and the rotor file 22, 0, 4, 0 gives 22/4.
					Assert.Equal("21/3 22/4", motors.Concat(rotors).Select(v => v.Variant + "/" + v.Version).Aggregate((a, b) => a + " " + b));
				}
			}
			finally
			{
				Tool.Set("AccessLevel", Level.User);
				ClearVariants();
			}
		}

		/// <summary>
		/// The firmware file rules: product 1034, the processor, the hardware type of the drive and, for a
		/// MOC, the bootloader version (D and B 100-299, F 300-399).
		/// </summary>
		[Theory]
		[InlineData(true, "1034D253.APP.S", HWType.G1REV1, 250, true)]
		[InlineData(true, "1034F253.APP.S", HWType.G1, 250, false)]
		[InlineData(true, "1034F253.APP.S", HWType.G1, 350, true)]
		[InlineData(true, "/fw/1034B253.APP.SREC", HWType.G2, 120, true)]
		[InlineData(true, "1034B253.APP.S", HWType.G2, 350, false)]
		[InlineData(true, "1034D253.APP.S", HWType.G2, 120, false)]
		[InlineData(true, "1034A253.APP.S", HWType.G2, 120, false)]
		[InlineData(true, "", HWType.G2, 120, false)]
		[InlineData(false, "1034A253.APP.S", HWType.G2, 0, true)]
		[InlineData(false, "1034C253.APP.S", HWType.G1, 0, false)]
		[InlineData(false, "1034C253.APP.S", HWType.Default, 0, true)]
		[InlineData(false, "1034B253.APP.S", HWType.Default, 0, false)]
		[InlineData(false, "1014A253.APP.S", HWType.G2, 0, false)]
		public void FirmwareFilesAreCheckedAgainstTheHardware(bool moc, string file, HWType hardware, ushort boot, bool valid)
		{
			// The check reads the boot version from the form's inputRegister field, so that field
			// is swapped for a fresh one and the old one is put back afterwards.
			var before = Tool.Get<InputRegister_t>("inputRegister");
			var registers = new InputRegister_t();
			registers.MOC_BootVersion = (Version_t)boot;
			Tool.Set("inputRegister", registers);
			try
			{
				// Example: 1034F253 on G1 fails with boot 250 and passes with 350, because F needs
				// 300-399.
				Assert.Equal(valid, Tool.Call(moc ? "ValidMOCFirmware" : "ValidAOCFirmware", file, hardware));
			}
			finally
			{
				Tool.Set("inputRegister", before);
			}
		}

		/// <summary>
		/// An empty path, and a MOC file for other hardware, are refused with a notice and nothing is sent;
		/// with the registers not yet read the tool reads them before it checks the file.
		/// </summary>
		[Theory]
		[InlineData("", "Empty path name is not legal")]
		[InlineData("1034D253.APP.S", "This is not a valid MOC firmware or does not match with the hardware")]
		public void FirmwareIsRefused(string name, string notice)
		{
			Start(Level.Service);
			var before = Tool.Get<InputRegister_t>("inputRegister");
			try
			{
				// Empty registers make the tool read them before it checks the file.
				Tool.Set("inputRegister", new InputRegister_t());
				Text("textBoxFirmwareMOCFile", name == "" ? "" : File(name, Image));
				// The notice blocks until it is closed, so the closing task starts before the job.
				var box = Dismiss();
				// The job's result is not checked; only the notice's text matters.
				Run("buttonFirmwareMOCDownload");
				Assert.Equal(notice, box.Result);
			}
			finally
			{
				Tool.Set("AccessLevel", Level.User);
				Tool.Set("inputRegister", before);
			}
		}

		/// <summary>
		/// Each name is the suffix of a control's name on the Production tab; Production and
		/// ProductionTab go through these arrays in this order.
		/// </summary>
		static readonly string[] Steps = { "WriteAOC_SW", "WriteMOC_SW", "WriteControllerConfig", "WriteMotorConfig", "WriteRotorConfig",
			"WriteUserConfig", "SetDefaultMotorVariant", "SetDefaultRotorVariant", "ModbusAfterProgramming", "RunTestSequence" };
		static readonly string[] Files = { "AOC_SW_File", "MOC_SW_File", "ControllerConfigFile", "MotorConfigFiles", "RotorConfigFiles", "UserConfigFile" };
		static readonly string[] Numbers = { "MotorVariant", "RotorVariant", "ModbusAfterProgramming", "TestSequenceTimeout" };

		/// <summary>Fills the Production tab: the steps named in on, the file boxes in order, the numbers in order.</summary>
		static void Production(string on, string[] files, params int[] numbers)
		{
			Tool.On(() =>
			{
				foreach (var step in Steps)
					Tool.Get<CheckBox>("checkBoxProduction" + step).Checked = on.Split(' ').Contains(step);
				for (int i = 0; i < Files.Length; i++)
					Tool.Get<TextBox>("textBoxProduction" + Files[i]).Text = i < files.Length ? files[i] : "";
				for (int i = 0; i < Numbers.Length; i++)
					Tool.Get<NumericUpDown>("numericUpDownProduction" + Numbers[i]).Value = i < numbers.Length ? numbers[i] : 1;
			});
		}

		static string ProductionTab()
		{
			// Checked step names, then the file texts, then the numbers, joined with spaces, give
			// one string that two tab states can be compared by.
			return Tool.On(() => string.Join(" ", Steps.Where(c => Tool.Get<CheckBox>("checkBoxProduction" + c).Checked)
				.Concat(Files.Select(f => Tool.Get<TextBox>("textBoxProduction" + f).Text))
				.Concat(Numbers.Select(n => Tool.Get<NumericUpDown>("numericUpDownProduction" + n).Value.ToString()))));
		}

		static bool Enabled(string button)
		{
			return Tool.On(() => Tool.Get<Button>(button).Enabled);
		}

		static void RunProduction(bool cancel = false)
		{
			Tool.Raise("ButtonProductionProgramClick", "buttonProductionProgramStart");
			// While a run works, Start must be disabled and Cancel enabled.
			Assert.True(!Enabled("buttonProductionProgramStart") && Enabled("buttonProductionProgramCancel"));
			if (cancel)
				Tool.Raise("ButtonProductionProgramCancelClick", "buttonProductionProgramCancel");
			// The wait has a limit of 90000, longer than the firmware jobs' 60000.
			Assert.True(Tool.WaitFor(() => !Tool.Get<BackgroundWorker>("backgroundWorkerProgram").IsBusy, 90000));
			// After the run, Start and Cancel are back to their idle state.
			Assert.True(Enabled("buttonProductionProgramStart") && !Enabled("buttonProductionProgramCancel"));
		}

		[Fact]
		public void ProductionRunProgramsConfiguresAndTestsTheDrive()
		{
			Start(Level.Production);
			try
			{
				// Every step but WriteMOC_SW, with an empty MOC path; the two motor files are
				// given in one box joined by "|"; the numbers are variants 32 and 33, ID 79 and
				// timeout 7.
				Production(string.Join(" ", Steps.Where(c => c != "WriteMOC_SW")), new[] { File("1034A253.APP.S", Image), "",
					File("c.ccf", new byte[] { 0x2C, 1, 8, 0 }), File("m1.mcf", new byte[] { 31, 0, 1, 0 }) + "|" + File("m2.mcf", new byte[] { 32, 0, 2, 0 }),
					File("r.rcf", new byte[] { 33, 0, 3, 0 }), File("u.udf", new byte[] { 1, 0, 150, 0, 6 }) }, 32, 33, 79, 7);
				Assert.True(Shows("Start testsequence", () => RunProduction()));
				using (var d = Drive())
				{
					Assert.True(d.GetHoldingRegister_OpenClose(out HoldingRegister_t hr));
					// The default variants the run set are the numbers given for them: 32 and 33.
					Assert.Equal(new[] { 32, 33 }, new int[] { hr[HoldingRegister.MotorConfigVariant], hr[HoldingRegister.RotorConfigVariant] });
					Assert.True(d.GetMotorConfigList_OpenClose(out VariantConfigInfo_t[] motors));
					// Both motor files were stored, so the variant list holds 31 and 32.
					Assert.Equal(new[] { 31, 32 }, motors.Select(v => (int)v.Variant));
				}
			}
			finally
			{
				Tool.Set("AccessLevel", Level.User);
				// the test sequence ends with the motor switched off: wait until it has stopped
				using (var port = new ModBusPort(79, Tool.Port))
				{
					port.Open();
					// At most 100 polls, 100 apart, before the cleanup goes on anyway.
					for (int i = 0; i < 100 && port.ReadInputRegister((ushort)InputRegister.PRC_OUT) != 0; i++)
						Thread.Sleep(100);
				}
				ClearVariants();
			}
		}

		/// <summary>
		/// Cancel while the run works stops the sending of the motor configs; a file path left empty stops
		/// the run with a notice.
		/// </summary>
		[Theory]
		[InlineData("WriteMotorConfig", true, null)]
		[InlineData("WriteAOC_SW", false, "Can not find/open/access File")]
		public void ProductionRunStops(string step, bool cancel, string status)
		{
			Start(Level.Production);
			try
			{
				// Five motor files, variants 41 to 45, one version each, so the run has five
				// configs to send.
				string motors = string.Join("|", Enumerable.Range(41, 5).Select(v => File(v + ".mcf", new byte[] { (byte)v, 0, 1, 0 })));
				// With only WriteAOC_SW checked, the AOC path is the empty first entry, which
				// gives the file notice.
				Production(step, new[] { "", "", "", motors });
				if (cancel)
					RunProduction(true);
				else
				{
					var box = Dismiss();
					Assert.True(Shows(status, () => RunProduction()));
					Assert.NotNull(box.Result);
				}
				using (var d = Drive())
				{
					Assert.True(d.GetMotorConfigList_OpenClose(out VariantConfigInfo_t[] stored));
					// Fewer than the five configs being stored shows that the run stopped early.
					Assert.InRange(stored.Length, 0, 4);
				}
			}
			finally
			{
				Tool.Set("AccessLevel", Level.User);
				ClearVariants();
			}
		}

		[Fact]
		public void ProductionStartWhileAnotherJobRunsStartsNothing()
		{
			Start(Level.Production);
			var version = Tool.Get<BackgroundWorker>("backgroundWorkerGetVersion");
			try
			{
				// the version worker's job can't end before the click: its end runs on the window's thread
				Tool.On(() =>
				{
					Tool.Raise("ButtonStartBackgroundWorkerClick", "buttonInfoUpdate");
					Tool.Raise("ButtonProductionProgramClick", "buttonProductionProgramStart");
				});
				// The program worker was never started, because the version worker was busy.
				Assert.False(Tool.Get<BackgroundWorker>("backgroundWorkerProgram").IsBusy);
				Assert.True(Enabled("buttonProductionProgramStart") && !Enabled("buttonProductionProgramCancel"));
			}
			finally
			{
				Assert.True(Tool.WaitFor(() => !version.IsBusy));
				Tool.Set("AccessLevel", Level.User);
			}
		}

		[Fact]
		public void ProductionSettingsAreSavedAndOpened()
		{
			// One setting of each kind is changed from the reset values, so a save and open that
			// drops any of them fails the comparison.
			Production("WriteAOC_SW WriteMotorConfig SetDefaultRotorVariant ModbusAfterProgramming", new[] { "/fw/1034A253.APP.S", "", "c.ccf", "m1.mcf|m2.mcf" }, 0, 12, 80, 30);
			string saved = ProductionTab();
			Directory.CreateDirectory(Dir);
			string file = Path.Combine(Dir, "production.xml");
			Tool.Call("SaveProductionConfig", file);
			// Resets the tab, so the later comparison shows only what the file put back.
			Production("", new string[0]);
			Tool.Call("LoadProductionConfig", file);
			Assert.Equal(saved, ProductionTab());
		}

		/// <summary>
		/// A production file that can't be read gives the defaults with a notice; an ID or a timeout out
		/// of range is replaced by 79 or 60.
		/// </summary>
		[Theory]
		[InlineData("missing", "1014A_DRHX_AOC_015.s", "Error: Wrong Volume/Path/Filename")]
		[InlineData("broken", "1014A_DRHX_AOC_015.s", "Error: under Deserialize off config file")]
		[InlineData("out of range", "a.s", "")]
		public void ProductionSettingsFallBack(string kind, string aocFile, string status)
		{
			// For "missing" this path is never written.
			string file = Path.Combine(Dir, kind + ".xml");
			if (kind == "broken")
				File(kind + ".xml", "<DRHX_Production_Config_t");
			if (kind == "out of range")
			{
				var p = DRHX_Production_Config_t.GetDefault();
				p.AOC_ProgrammFile = "a.s";
				// ID 200 and timeout 0 are out of range, so loading replaces them with 79 and 60.
				p.ModbusIdAfterProgramming = 200;
				p.TestSequenceTimeout = 0;
				DRHX_Production_Config_t.SaveConfig(file, p);
			}
			// The label is cleared first so that an older status can't pass as this load's.
			Tool.On(() => Tool.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text = "");
			// The out-of-range case shows no box and leaves the status empty, so no closing task
			// is started.
			var box = status == "" ? null : Dismiss();
			Tool.Call("LoadProductionConfig", file);
			if (box != null)
				Assert.NotNull(box.Result);
			Assert.Equal(status, Status());
			Assert.Equal(new object[] { aocFile, 79m, 60m }, Tool.On(() => new object[] { Tool.Get<TextBox>("textBoxProductionAOC_SW_File").Text,
				Tool.Get<NumericUpDown>("numericUpDownProductionModbusAfterProgramming").Value, Tool.Get<NumericUpDown>("numericUpDownProductionTestSequenceTimeout").Value }));
		}
	}
}
