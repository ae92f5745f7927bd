using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRHX_PC_Tool;
using LANNERIO.DRHX;
using Xunit;

namespace DRHX.Tests
{
	[Collection("serial line")]
	public class OperateTests
	{
		/// <summary>Leaves Operate for a tab without a timer and waits until its worker has closed the port.</summary>
		static void Leave()
		{
			Tool.Show("tabPageAbout");
			Assert.False(Tool.Get<Timer>("timerOperate").Enabled);
			Assert.True(Tool.WaitFor(() => !Tool.Get<BackgroundWorker>("backgroundWorkerOperate").IsBusy), "busy");
		}

		static OperateData_t Data
		{
			get { return Tool.On(() => Tool.Get<OperateData_t>("operateData")); }
		}

		[Fact]
		public void OperateShowsLiveValuesRunsTheDriveAtTheSetSpeedAndStopsItWhenLeft()
		{
			var motor = Tool.Get<TextBox>("textBoxOperateMotorRPMOut");
			var button = Tool.Get<Button>("buttonOperateStartStop");
			var track = Tool.Get<TrackBar>("trackBarOperateRPMSet");
			var box = Tool.Get<NumericUpDown>("numericUpDownOperateRPMSet");
			Tool.Connect("tabPageOperate");
			try
			{
				Assert.True(Tool.WaitFor(() => motor.Text == "0.00 rpm" && track.Maximum == 12), "live values");
				Assert.Equal("Start", Tool.On(() => button.Text));
				Assert.Equal("230 V", Tool.On(() => Tool.Get<TextBox>("textBoxOperateInputVoltage").Text));

				// The user drags the track bar to 6 of 0.5..12 rpm, the box follows; then Start.
				Tool.On(() => track.Value = 6);
				Tool.Raise("RPMValueChanged", "trackBarOperateRPMSet");
				Assert.Equal(6m, Tool.On(() => box.Value));
				Tool.Raise("ButtonControllStartStopClick", "buttonOperateStartStop");
				Assert.True(Tool.WaitFor(() => motor.Text == "6.00 rpm"), "running");
				Assert.Equal("Stop", Tool.On(() => button.Text));
				Assert.Equal(ApplicationLookAndFeel.Red, Tool.On(() => button.BackColor));
				Assert.InRange(Tool.On(() => Tool.Get<AGauge>("AGaugeOperateSpeed").Value), 47f, 49f);
				Assert.Equal("0.60 rpm", Tool.On(() => Tool.Get<TextBox>("textBoxOperateRotorRPMOut").Text));

				// A tick while the worker still runs must not start it a second time.
				Assert.True(Tool.Get<BackgroundWorker>("backgroundWorkerOperate").IsBusy);
				Tool.Call("TimerOperateTick", null, EventArgs.Empty);
			}
			finally
			{
				Leave();
			}
			// Leaving the tab switched the drive off: back on Operate it slows down to a stop.
			Tool.Show("tabPageOperate");
			Assert.True(Tool.WaitFor(() => motor.Text == "0.00 rpm" && button.Text == "Start"), "stopped");
			Leave();
		}

		[Theory]
		[InlineData(false, 0, 3000, 1500, 5000)]	// the track bar's 1500 of 0..3000 rpm is sent as 5000 of 10000
		[InlineData(true, 500, 1500, 1500, 10000)]	// the box's maximum is sent as 10000
		[InlineData(true, 100, 100, 100, 100)]		// equal limits: the speed itself is sent
		public void SetSpeedIsSentAsShareOfItsRange(bool fromBox, int min, int max, int speed, int prc)
		{
			var track = Tool.Get<TrackBar>("trackBarOperateRPMSet");
			var box = Tool.Get<NumericUpDown>("numericUpDownOperateRPMSet");
			Leave();
			Tool.On(() =>
			{
				track.Maximum = 65535;
				box.Maximum = 65535;
				track.Minimum = min;
				box.Minimum = min;
				track.Maximum = max;
				box.Maximum = max;
				if (fromBox)
					box.Value = speed;
				else
					track.Value = speed;
			});
			Tool.Raise("RPMValueChanged", fromBox ? "numericUpDownOperateRPMSet" : "trackBarOperateRPMSet");
			Assert.Equal(speed, Tool.On(() => track.Value));
			Assert.Equal(speed, Tool.On(() => box.Value));
			Assert.Equal(prc, Data.PrcSet);
			Assert.True(Data.PrcSetDataToSet);
		}

		[Theory]
		[InlineData(false, false, "Start", "LimeGreen")]
		[InlineData(true, false, "Stop", "Red")]
		[InlineData(false, true, "Off", "Gainsboro")]	// monitor mode: the drive follows its own set point
		[InlineData(true, true, "On", "Gainsboro")]
		public void StartStopButtonShowsTheDriveState(bool on, bool monitor, string text, string colour)
		{
			var button = Tool.Get<Button>("buttonOperateStartStop");
			Tool.Call("ButtonControllStartStopPosition", on, monitor);
			Assert.Equal(text, Tool.On(() => button.Text));
			Assert.Equal(Color.FromName(colour), Tool.On(() => button.BackColor));
		}

		static readonly string[] Curves = { "MotorRPM", "RotorRPM", "Temp", "InputVoltage", "InputPower", "IOut", "V_DC_Bus", "V_Motor", "Torque" };

		static RadioButton Radio(string curve, int axis)
		{
			return Tool.Get<RadioButton>("radioButtonOperate" + curve + "_graphYAxis_" + axis);
		}

		/// <summary>Checks the given radio buttons (curve, axis) after unchecking all.</summary>
		static void Choose(params object[] choice)
		{
			Tool.On(() =>
			{
				foreach (string c in Curves)
					Radio(c, 1).Checked = Radio(c, 2).Checked = false;
				for (int i = 0; i < choice.Length; i += 2)
					Radio((string)choice[i], (int)choice[i + 1]).Checked = true;
			});
		}

		[Theory]
		[InlineData("Torque", 1, "[Nm]", "[W]")]	// a curve on the left axis takes it from motor rpm
		[InlineData("InputVoltage", 2, "[rpm]", "[V]")]
		[InlineData(null, 0, null, null)]			// no curve chosen: an empty plot without units
		public void GraphDrawsEachChosenCurveOnItsAxis(string curve, int axis, string left, string right)
		{
			var plot = Tool.Get<NPlot.Windows.PlotSurface2D>("operatePlotSurface2D1");
			Tool.Get<LANNERIO.TimeStampDataCollection<OperateData_t>>("OperatingDataCollection").Add(new OperateData_t(253, true));
			Leave();
			try
			{
				if (curve == null)
					Choose();
				else
					Tool.On(() => Radio(curve, axis).Checked = true);
				Tool.Call("OperateUpdateDataChart");
				Assert.Equal(left, Tool.On(() => plot.YAxis1.Label));
				Assert.Equal(right, Tool.On(() => plot.YAxis2.Label));
			}
			finally
			{
				Choose("MotorRPM", 1, "InputPower", 2);
			}
		}

		[Theory]
		[InlineData(false, false, "123.4 rpm", true)]	// low resolution: tenths of rpm
		[InlineData(false, true, "12.34 rpm", true)]	// high resolution: hundredths
		[InlineData(true, false, "12.34 hz", false)]	// AC motor from 0x00FC: high resolution in hz, no torque curve
		public void LiveValuesFollowTheSpeedResolutionAndMotorType(bool ac, bool highResolution, string speed, bool torque)
		{
			var od = new OperateData_t(253, true) { isACMotor = ac, Coil_HighSpeedResolution = highResolution, MinRPM = 0, MaxRPM = 3000 };
			od.InputRegister[InputRegister.MOTOR_RPM_OUT] = 1234;
			od.InputRegister[InputRegister.I_OUT] = 1500;
			Leave();
			try
			{
				Choose("Torque", 1, "InputPower", 2);
				Tool.Set("operateData", od);
				Tool.Call("OperateCopyOperateDataToGui");
				Assert.Equal(speed, Tool.On(() => Tool.Get<TextBox>("textBoxOperateMotorRPMOut").Text));
				Assert.Equal("1.500 A", Tool.On(() => Tool.Get<TextBox>("textBoxOperateCurrentOut").Text));
				Assert.Equal(torque, Tool.On(() => Radio("Torque", 1).Checked));
			}
			finally
			{
				Choose("MotorRPM", 1, "InputPower", 2);
			}
		}

		/// <summary>Waits for a modal window besides the main one and answers it from the test.</summary>
		static void Answer(Action<Form> answer)
		{
			Form dialog = null;
			Assert.True(Tool.WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Tool.Form && f.Visible)) != null), "dialog");
			Tool.On(() => answer(dialog));
		}

		/// <summary>Answers the save dialog with a file name, or cancels it for null.</summary>
		static void SaveAs(Form dialog, string path)
		{
			var d = Tool.Field(dialog, "owner");
			if (path == null)
				((Button)Tool.Field(d, "cancelButton")).PerformClick();
			else
			{
				((ComboBox)Tool.Field(d, "fileNameComboBox")).Text = path;
				((Button)Tool.Field(d, "openSaveButton")).PerformClick();
			}
		}

		/// <summary>The lines of a file the tool may be writing to.</summary>
		static string[] Lines(string path)
		{
			using (var r = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				return r.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		[Fact]
		public void LogToFileWritesAHeaderAndTheSamplesAndStopsOnAWriteError()
		{
			var check = Tool.Get<CheckBox>("checkBoxOperateLogToFile");
			var name = Tool.Get<TextBox>("textBoxOperateLogFilename");
			string path = Path.Combine(Path.GetTempPath(), "operate-" + Guid.NewGuid().ToString("N") + ".csv");
			Tool.Connect("tabPageOperate");
			try
			{
				// Cancelling the file dialog leaves the box unchecked.
				Tool.Form.BeginInvoke((Action)(() => check.Checked = true));
				Answer(d => SaveAs(d, null));
				Assert.True(Tool.WaitFor(() => !check.Checked), "cancel");

				Tool.Form.BeginInvoke((Action)(() => check.Checked = true));
				Answer(d => SaveAs(d, path));
				Assert.True(Tool.WaitFor(() => name.ReadOnly && name.Text == path), "logging");
				string[] lines = Lines(path);
				Assert.StartsWith("Date time;On_Off;ResetAlarm;Control_10V_Input;PrcSet;MinRPM;MaxRPM;AutoDetectControlMode;", lines[0]);
				Assert.Equal(lines[0].Split(';').Length, lines[lines.Length - 1].Split(';').Length);
				Assert.True(Tool.WaitFor(() => Lines(path).Length > lines.Length), "tick");

				// A file name the tick cannot write to stops the logging with a message.
				Tool.On(() => name.Text = "");
				Answer(d => d.Close());
				Assert.True(Tool.WaitFor(() => !check.Checked && !name.ReadOnly), "stopped");
			}
			finally
			{
				Leave();
				File.Delete(path);
			}
		}

		[Fact]
		public void TestModeLocksTheControlsAndResetAlarmClearsALatchedAlarm()
		{
			var alarms = Tool.Get<TextBox>("textBoxOperateAlarm");
			var reset = Tool.Get<Button>("buttonOperateResetAlarm");
			var button = Tool.Get<Button>("buttonOperateStartStop");
			var led = Tool.Get<LANNERIO.Forms.FlashLed>("flashLedOperateTestModeActive");
			Leave();
			Tool.Line("--alarm 0 --test-mode 60");
			try
			{
				Tool.Connect("tabPageOperate");
				Assert.True(Tool.WaitFor(() => alarms.Lines.Contains("Rotorguard Alarm") && reset.BackColor == ApplicationLookAndFeel.Yellow), "alarm");
				Assert.True(Tool.On(() => led.Flash && !button.Enabled && button.Text == "Off"), "test mode");
				Tool.Raise("ButtonOperateResetAlarmClick", "buttonOperateResetAlarm");
				Assert.True(Tool.WaitFor(() => alarms.Lines.Length == 0 && reset.BackColor == ApplicationLookAndFeel.ButtonGray), "reset");
			}
			finally
			{
				Leave();
				Tool.Line("");
			}
		}
	}
}
