/*
 * Runs the Operate page: a UI timer and a background worker trade one controller reading per tick
 * through the shared operateData object, guarded by its SyncLock. Each tick sets operateData_Start
 * so the worker makes one drhx.Operate call over the serial port. On success the worker stores the
 * result, appends it to OperatingDataCollection and sets operateData_Finish; the next tick that
 * sees that signal refreshes the text boxes, gauge and NPlot chart. User actions (start/stop,
 * alarm reset, speed setpoint) only change fields of operateData, which the worker passes to
 * drhx.Operate on its next pass, and samples can be appended to a semicolon-separated CSV file at
 * a set interval.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANNERIO.Forms;
using NPlot.Windows;
using System.IO;

namespace DRHX_PC_Tool
{
	public partial class MainForm : Form
	{
		#region EventHandlers

		/// <summary>
		/// Drives the whole page from the UI thread: it keeps the worker alive, paces it one read
		/// per tick, shows finished data, blinks the alarm button, adjusts version-dependent LEDs,
		/// trims the RAM history and writes periodic log lines.
		/// </summary>
		private void TimerOperateTick(object sender, EventArgs e)
		{
			// The worker is restarted only when none of the three workers is busy, since they
			// would otherwise compete for the same serial link.
			if (!backgroundWorkerGetVersion.IsBusy &&
				!backgroundWorkerOperate.IsBusy &&
				!backgroundWorkerProgram.IsBusy)
				backgroundWorkerOperate.RunWorkerAsync();

			// Lets the worker do one read; if ticks stop for more than 2 seconds the worker's wait
			// times out and it closes the port.
			operateData_Start.Set();

			// Non-blocking check, so the GUI only updates on ticks where the worker has delivered
			// a new reading.
			if (operateData_Finish.WaitOne(0))
			{
				OperateCopyOperateDataToGui();

				OperateUpdateDataChart();
			}

			if (operateAlarmActive)
			{
				// Toggles the button colour once per second, giving a 2 second blink cycle between
				// yellow and gray.
				if (operateAlarmBlinkStateNextShift < DateTime.UtcNow)
				{
					operateAlarmBlinkStateNextShift = DateTime.UtcNow.AddSeconds(1.0);

					operateAlarmBlinkState = !operateAlarmBlinkState;
					buttonOperateResetAlarm.BackColor = operateAlarmBlinkState ? ApplicationLookAndFeel.Yellow : ApplicationLookAndFeel.ButtonGray;
				}
			}
			else
			{
				buttonOperateResetAlarm.BackColor = ApplicationLookAndFeel.ButtonGray;
				operateAlarmBlinkState = false;
			}

			// Flash is written only when it differs, avoiding needless resets of the LED on every
			// tick.
			if (flashLedOperateTestModeActive.Flash != operateData.TestModeActive)
				flashLedOperateTestModeActive.Flash = operateData.TestModeActive;

			// Which status LEDs are shown depends on the controller version: versions 206 to 251
			// always show the purging LED, 252 and above also handle AC motors and fixed speed,
			// lower versions hide both.
			if (operateData.Version >= LANNERIO.DRHX.DRHX.Version.VERSION_206 && operateData.Version <= LANNERIO.DRHX.DRHX.Version.VERSION_251)
			{
				flashLedOperatePurgingActive.Visible = true;
				labelOperatePurgingActive.Visible = true;

				if (flashLedOperatePurgingActive.Flash != operateData.PurgingActive)
					flashLedOperatePurgingActive.Flash = operateData.PurgingActive;
			}
			else if (operateData.Version >= LANNERIO.DRHX.DRHX.Version.VERSION_252)
			{
				// AC motors report speed in Hz and always use high speed resolution, so the
				// setpoint group title and the conversion flag follow the motor type.
				if (operateData.isACMotor)
				{
					if (groupBoxOperatePecSet.Text.Equals("RPM"))
						groupBoxOperatePecSet.Text = "HZ";
					operateData.Coil_HighSpeedResolution = true;
				}
				else if (!groupBoxOperatePecSet.Text.Equals("RPM"))
				{
					groupBoxOperatePecSet.Text = "RPM";
				}

				if (operateData.FixedSpeedActive)
				{
					labelOperateFixedSpeedActive.Visible = true;
					flashLedOperateFixedSpeedActive.Visible = true;
				}
				else
				{
					labelOperateFixedSpeedActive.Visible = false;
					flashLedOperateFixedSpeedActive.Visible = false;
				}

				if (flashLedOperateFixedSpeedActive.Flash != operateData.FixedSpeedActive)
					flashLedOperateFixedSpeedActive.Flash = operateData.FixedSpeedActive;

				// From version 252 on, the purging LED and label are only visible while purging is
				// active.
				flashLedOperatePurgingActive.Visible = operateData.PurgingActive;
				labelOperatePurgingActive.Visible = operateData.PurgingActive;

				if (flashLedOperatePurgingActive.Flash != operateData.PurgingActive)
					flashLedOperatePurgingActive.Flash = operateData.PurgingActive;
			}
			else
			{	//OldVersions
				flashLedOperatePurgingActive.Visible = false;
				labelOperatePurgingActive.Visible = false;
				labelOperateFixedSpeedActive.Visible = false;
				flashLedOperateFixedSpeedActive.Visible = false;
			}

			// Keeps only the samples inside the RAM window; the chart and the pull rate read from
			// what remains.
			OperatingDataCollection.RemoveOlderThan(Operate_LoggingTimeSpanInRam);

			if (OperatingDataCollection.Count > 2 && this.AccessLevel == AccessLevel_t.OJINTERN)
			{
				// Interval between the two newest samples; e.g. 250 ms gives a shown pull rate of
				// 4.000 Hz.
				double timePeriod = (OperatingDataCollection[OperatingDataCollection.Count - 1].Key - OperatingDataCollection[OperatingDataCollection.Count - 2].Key).TotalMilliseconds;
				toolStripStatusLabelPullRate.Text = (1000 / timePeriod).ToString("Pull rate 0.000 Hz");
			}

			// Logging fires once the log interval has passed since the time of the last written
			// sample, and then writes only the newest sample.
			if (Operate_LogToFileEnabled &&
				((operateLogLastSaveToFile + Operate_LoggingTimeSpanLogToFile) < System.DateTime.UtcNow))
			{
				if (OperatingDataCollection.Count > 0)
				{
					if (OperatingDataCollection.Count > 0)
					{
						var lastElement = OperatingDataCollection.Last();
						try
						{
							SaveOperateToFile(lastElement.Key, lastElement.Value, textBoxOperateLogFilename.Text);
						}
						catch (Exception ex)
						{
							// Unchecking fires CheckBoxOperateLogToFileCheckedChanged, which
							// clears Operate_LogToFileEnabled so the failing write is not retried
							// each tick.
							checkBoxOperateLogToFile.Checked = false;
							MessageBox.Show(ex.Message + Environment.NewLine + "Logging is stopped!");
						}
					}
				}
			}

		}

		/// <summary>
		/// Worker loop that owns the serial connection for the whole session; it ends on
		/// cancellation or when no start signal arrives within 2 seconds, and the port is closed in
		/// both cases.
		/// </summary>
		private void BackgroundWorkerOperateDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			var worker = sender as System.ComponentModel.BackgroundWorker;
			using (LANNERIO.DRHX.DRHX drhx = new LANNERIO.DRHX.DRHX(this.config, worker))
			{
				// Forwards the driver's status events to the worker's ProgressChanged with their
				// percent value.
				drhx.StatusUpdate += (s, ei) => { worker.ReportProgress(ei.Prc, ei); };
				// The loop runs only if the port opens and the controller info is read first.
				if (drhx.SerialPortOpen() && drhx.GetDRHX_Info())
				{
					DateTime lastRead = System.DateTime.UtcNow;
					bool ToManyRepeats = false;
					// Tells the driver whether the internal access level is active.
					drhx.OJAccessLevel = this.AccessLevel == AccessLevel_t.OJINTERN;
					while (!worker.CancellationPending && operateData_Start.WaitOne(2000))
					{
						LANNERIO.DRHX.OperateData_t od;
						// Takes the current operateData, including setpoint, on/off and alarm
						// reset requests from the GUI, and clears its data-set flag under the
						// lock.
						lock (operateData.SyncLock)
						{
							od = operateData;
							operateData.ResetDataSetFlag();
						}

						// After more than 1 second of failed reads the controller info is queried
						// again before the next Operate call, and reads resume normally once that
						// succeeds.
						if (ToManyRepeats)
						{
							if (drhx.GetDRHX_Info())
								ToManyRepeats = false;
						}

						// On success the result is written back under the lock, recorded in the
						// history and announced to the timer; a failed read signals nothing, so
						// the GUI keeps its last values.
						if (drhx.Operate(ref od))
						{
							lastRead = System.DateTime.UtcNow;

							lock (operateData.SyncLock)
							{
								operateData.SetData(od);
							}

							OperatingDataCollection.Add(od);
							operateData_Finish.Set();
						}
						else 
						{
							if (lastRead.AddSeconds(1) < System.DateTime.UtcNow)
								ToManyRepeats = true;
						}

					}
				}
				drhx.SerialPortClose(true);
			}
		}

		/// <summary>
		/// Copies the latest reading into the page controls under SyncLock; it returns at once
		/// while no input registers have been read yet.
		/// </summary>
		private void OperateCopyOperateDataToGui()
		{
			if (operateData.InputRegister == null)
				return;

			lock (operateData.SyncLock)
			{
				// Setting limits or values below fires RPMValueChanged and can hit the start/stop
				// handler; this flag keeps those events from writing PrcSet or On_Off back while
				// the GUI is being filled.
				operateDisableRPMSetAndON_OFF_Update = true;

				if (operateData.isACMotor && operateData.Version > LANNERIO.DRHX.DRHX.Version.VERSION_251)
				{
					operateData.Coil_HighSpeedResolution = true;
				}

				// Raw speed registers are converted with the resolution flag, so the same raw
				// value means different speeds in high and normal resolution.
				double rpm = LANNERIO.DRHX.Coils_t.ConvertSpeedToReal(operateData.InputRegister[LANNERIO.DRHX.InputRegister.MOTOR_RPM_OUT], operateData.Coil_HighSpeedResolution);
				double rotorRpm = LANNERIO.DRHX.Coils_t.ConvertSpeedToReal(operateData.InputRegister[LANNERIO.DRHX.InputRegister.ROTOR_RPM_OUT], operateData.Coil_HighSpeedResolution);

				// Normal resolution shows one decimal in rpm; high resolution shows two decimals,
				// with the motor speed in hz for AC motors while rotor speed stays in rpm.
				if (!operateData.Coil_HighSpeedResolution)
				{
					textBoxOperateMotorRPMOut.Text = rpm.ToString("0.0 rpm");
					textBoxOperateRotorRPMOut.Text = rotorRpm.ToString("0.0 rpm");
				}
				else
				{
					var postfix = "rpm";
					if (operateData.isACMotor)
						postfix = "hz";
						
					textBoxOperateMotorRPMOut.Text = rpm.ToString("0.00 " + postfix);
					textBoxOperateRotorRPMOut.Text = rotorRpm.ToString("0.00 rpm");
				}

				textBoxOperateTemp.Text = operateData.InputRegister.Temperature.ToString("0.00 °C");
				textBoxOperateInputVoltage.Text = operateData.InputRegister[LANNERIO.DRHX.InputRegister.V_IN].ToString() + " V";
				textBoxOperatePowerIn.Text = operateData.InputRegister[LANNERIO.DRHX.InputRegister.POWER_IN].ToString() + " W";
				// The raw output current is in thousandths of an ampere: 1500 shows as 1.500 A.
				textBoxOperateCurrentOut.Text = (operateData.InputRegister[LANNERIO.DRHX.InputRegister.I_OUT] / 1000.0f).ToString("0.000 A");
				textBoxOperateV_DC_BusPeak.Text = operateData.InputRegister[LANNERIO.DRHX.InputRegister.V_DC_BUS_PEAK].ToString() + " V";
				textBoxOperateVMotorPeak.Text = operateData.InputRegister[LANNERIO.DRHX.InputRegister.V_MOTOR_PEAK].ToString() + " V";
				// The raw torque is in hundredths of Nm: 250 shows as 2.50 Nm.
				textBoxOperateTorque.Text = (operateData.InputRegister[LANNERIO.DRHX.InputRegister.TORQUE] * 0.01).ToString("0.00 Nm");

				// Either a warning or an alarm makes the reset button blink in the timer tick.
				operateAlarmActive = operateData.Status.ThereIsAnWarning() || operateData.Status.ThereIsAnAlarm();

				// Both setpoint controls take their range from the controller's current speed
				// limits on every update.
				trackBarOperateRPMSet.Maximum = (int)operateData.MaxRPM;
				trackBarOperateRPMSet.Minimum = (int)operateData.MinRPM;
				numericUpDownOperateRPMSet.Maximum = (decimal)operateData.MaxRPM;
				numericUpDownOperateRPMSet.Minimum = (decimal)operateData.MinRPM;

				// Gauge value is the speed as a percent of the min to max range: min 0, max 3000
				// and 1500 rpm give 50; equal limits give 0.
				if (operateData.MaxRPM != operateData.MinRPM)
					AGaugeOperateSpeed.Value = (float)((rpm - operateData.MinRPM) / (operateData.MaxRPM - operateData.MinRPM) * 100.0);
				else
					AGaugeOperateSpeed.Value = 0;

				// The status text box lists the lines that the status object reports.
				textBoxOperateAlarm.Lines = operateData.Status.GetStatus();

				ButtonControllStartStopPosition(operateData.On_Off, operateData.MonitorModeActive || operateData.TestModeActive);

				// In monitor or test mode the user cannot start, stop or set speed, and the
				// setpoint box follows the controller instead.
				if (operateData.MonitorModeActive || operateData.TestModeActive)
				{
					buttonOperateStartStop.Enabled = false;
					trackBarOperateRPMSet.Enabled = false;
					numericUpDownOperateRPMSet.Enabled = false;
					// Inverse of the PrcSet scaling in RPMValueChanged, equal to Min + (Max - Min)
					// * PrcSet / 10000; e.g. min 0, max 3000 and PrcSet 5000 give 1500.
					SetNumberBoxWithAutoLimit(numericUpDownOperateRPMSet, (decimal)((((double)this.numericUpDownOperateRPMSet.Minimum - (double)this.numericUpDownOperateRPMSet.Maximum) * operateData.PrcSet - 10000.0 * (double)this.numericUpDownOperateRPMSet.Minimum) / -10000.0));
				}
				else
				{
					buttonOperateStartStop.Enabled = true;
					trackBarOperateRPMSet.Enabled = true;
					numericUpDownOperateRPMSet.Enabled = true;
				}

				// Cleared before the torque section, which does not touch the setpoint controls.
				operateDisableRPMSetAndON_OFF_Update = false;

				// Torque is hidden for AC motors from version 252 on; unchecking its axis buttons
				// makes OperateGraphAxesEnabeld return 0 for curve 8, so the chart drops the
				// torque curve as well.
				if (operateData.isACMotor && operateData.Version > LANNERIO.DRHX.DRHX.Version.VERSION_251)
				{
					labelOperateTorque.Visible = false;
					textBoxOperateTorque.Visible = false;
					
					if (radioButtonOperateTorque_graphYAxis_1.Checked)
						radioButtonOperateTorque_graphYAxis_1.Checked = false;
					if (radioButtonOperateTorque_graphYAxis_2.Checked)
						radioButtonOperateTorque_graphYAxis_2.Checked = false;

					radioButtonOperateTorque_graphYAxis_1.Visible = false;
					radioButtonOperateTorque_graphYAxis_2.Visible = false;
				}
				else
				{
					// Controls are shown again only when they were hidden, so an ordinary update
					// does not reset their state.
					if (!labelOperateTorque.Visible)
					{
						labelOperateTorque.Visible = true;
						textBoxOperateTorque.Visible = true;

						radioButtonOperateTorque_graphYAxis_1.Visible = true;
						radioButtonOperateTorque_graphYAxis_2.Visible = true;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the chart from a snapshot of the history: each of the 9 curves is plotted
		/// against the left or right Y axis chosen by its radio buttons, or left out.
		/// </summary>
		private void OperateUpdateDataChart()
		{
			List<KeyValuePair<DateTime, LANNERIO.DRHX.OperateData_t>> copy;
			// Per-rotation mode starts from the whole history and trims it below; otherwise only
			// the last graph time span is used.
			if (checkBoxOperateGraphShowPerRotation.Checked)
				copy = OperatingDataCollection.GetAll().ToList();
			else
				copy = OperatingDataCollection.GetLastSpan(Operate_LoggingTimeSpanInGraph).ToList();

			// Index 0 to 8 picks which measurement becomes the Y series; the order must match
			// OperateGraphAxesEnabeld, OperateGraphLabel, OperateGraphUnit and GraphColor.
			Func<int, List<double>> CopyToChart = (int WhatToCopy) =>
				{
					List<double> ret = new List<double>(copy.Count);

					foreach (var od in copy)
					{
						switch (WhatToCopy)
						{
							case 0:		// MotorRPM
								ret.Add(LANNERIO.DRHX.Coils_t.ConvertSpeedToReal(od.Value.InputRegister[LANNERIO.DRHX.InputRegister.MOTOR_RPM_OUT], od.Value.Coil_HighSpeedResolution));
								break;

							case 1:		// ArtificialRotorRPM
								ret.Add(LANNERIO.DRHX.Coils_t.ConvertSpeedToReal(od.Value.InputRegister[LANNERIO.DRHX.InputRegister.ROTOR_RPM_OUT], od.Value.Coil_HighSpeedResolution));
								break;

							case 2:		// Temperature
								ret.Add((double)od.Value.InputRegister.Temperature);
								break;

							case 3:		// InputVoltage
								ret.Add(od.Value.InputRegister[LANNERIO.DRHX.InputRegister.V_IN]);
								break;

							case 4:		// InputPower
								ret.Add(od.Value.InputRegister[LANNERIO.DRHX.InputRegister.POWER_IN]);
								break;

							case 5:		// OutputCurrent
								ret.Add(od.Value.InputRegister[LANNERIO.DRHX.InputRegister.I_OUT] * 0.001);
								break;

							case 6:		// DC_Bus
								ret.Add(od.Value.InputRegister[LANNERIO.DRHX.InputRegister.V_DC_BUS_PEAK]);
								break;

							case 7:		// V_Motor
								ret.Add(od.Value.InputRegister[LANNERIO.DRHX.InputRegister.V_MOTOR_PEAK]);
								break;

							case 8:		// Torque
								ret.Add(od.Value.InputRegister[LANNERIO.DRHX.InputRegister.TORQUE] * 0.01);
								break;

							// Any index other than 0 to 8 throws.
							default:
								throw new NotImplementedException();
						}
					}
					return ret;
				};

			Func<List<DateTime>> TimeData = () =>
				{
					return copy.Select(od => od.Key).ToList();
				};

			List<DateTime> times = TimeData();

			#region RotationData
			// Keeps the last N+1 samples so N intervals are shown; with 10 samples and N = 3, the
			// start is times[6] and samples 6 to 9 remain.
			if (checkBoxOperateGraphShowPerRotation.Checked && times.Count > numericUpDownOperationGrafRotationsToShow.Value)
			{
				DateTime firstTimeToShow = times[times.Count - (int)numericUpDownOperationGrafRotationsToShow.Value - 1];
				DateTime lastTimeToShow = times.Last();
				copy.RemoveAll(od => od.Key < firstTimeToShow || od.Key > lastTimeToShow);
				// Times are taken again so that they match the trimmed copy.
				times = TimeData();
			}
			#endregion

			// The surface is cleared and rebuilt each time instead of being updated in place.
			operatePlotSurface2D1.Clear();

			// Set some stuff
			operatePlotSurface2D1.Add(new NPlot.Grid(), NPlot.PlotSurface2D.XAxisPosition.Bottom, NPlot.PlotSurface2D.YAxisPosition.Left);
			operatePlotSurface2D1.Title = "Line Graph";

			if (copy.Count > 0 && OperateGraphSomeAxesEnabeld())
			{
				for (int i = 0; i < 9; i++)
				{
					int Axis = OperateGraphAxesEnabeld(i);

					// Line plots are created once and kept in operateLinePlot; each update only
					// replaces their data.
					if (operateLinePlot[i].linePlot == null)
					{
						operateLinePlot[i].linePlot = new NPlot.LinePlot();
						operateLinePlot[i].linePlot.Label = OperateGraphLabel[i];
						operateLinePlot[i].linePlot.Color = GraphColor[i];
					}

					// Data is assigned to every curve, but only curves with an axis are added to
					// the surface.
					operateLinePlot[i].linePlot.OrdinateData = CopyToChart(i);
					operateLinePlot[i].linePlot.AbscissaData = TimeData();

					if (Axis != 0)
					{
						operatePlotSurface2D1.Add(operateLinePlot[i].linePlot, NPlot.PlotSurface2D.XAxisPosition.Bottom, Axis == 1 ? NPlot.PlotSurface2D.YAxisPosition.Left : NPlot.PlotSurface2D.YAxisPosition.Right);

						if (Axis == 1)
						{
							operatePlotSurface2D1.YAxis1.Label = "[" + OperateGraphUnit[i] + "]";
							// Widens the axis range by 5% and then pulls it to include zero: a
							// range of 100 to 200 becomes 0 to 210, while a range of -50 to 20
							// becomes -52.5 to 21 with no zero adjustment.
							operatePlotSurface2D1.YAxis1.WorldMax = operatePlotSurface2D1.YAxis1.WorldMax * 1.05;
							operatePlotSurface2D1.YAxis1.WorldMin = operatePlotSurface2D1.YAxis1.WorldMin * 1.05;
							if (operatePlotSurface2D1.YAxis1.WorldMin >= 0)
								operatePlotSurface2D1.YAxis1.WorldMin = 0;
							else if (operatePlotSurface2D1.YAxis1.WorldMax < 0)
								operatePlotSurface2D1.YAxis1.WorldMax = 0;
						}
						else if (Axis == 2)
						{
							operatePlotSurface2D1.YAxis2.Label = "[" + OperateGraphUnit[i] + "]";
							operatePlotSurface2D1.YAxis2.WorldMax = operatePlotSurface2D1.YAxis2.WorldMax * 1.05;
							operatePlotSurface2D1.YAxis2.WorldMin = operatePlotSurface2D1.YAxis2.WorldMin * 1.05;
							if (operatePlotSurface2D1.YAxis2.WorldMin >= 0)
								operatePlotSurface2D1.YAxis2.WorldMin = 0;
							else if (operatePlotSurface2D1.YAxis2.WorldMax < 0)
								operatePlotSurface2D1.YAxis2.WorldMax = 0;
						}
					}
				}
			}
			else
			{
				// With no data or no selected axis an empty line plot is added.
				operatePlotSurface2D1.Add(new NPlot.LinePlot(), NPlot.PlotSurface2D.XAxisPosition.Bottom, NPlot.PlotSurface2D.YAxisPosition.Left);
			}

			operatePlotSurface2D1.XAxis1.Label = "Time";

			// show zero pulses
			if (checkBoxOperateGraphShowRotorGuardePulses.Checked)
			{
				// One red vertical line is drawn at each sample time, with the DateTime ticks used
				// as the X position.
				foreach (var date in times)
				{
					operatePlotSurface2D1.Add(new NPlot.VerticalLine(date.Ticks, System.Drawing.Color.Red), NPlot.PlotSurface2D.XAxisPosition.Bottom, NPlot.PlotSurface2D.YAxisPosition.Left, 0);
				}
			}

			// The legend is created only when the surface has none.
			if (operatePlotSurface2D1.Legend == null)
			{
				operateLinePlotLegend = new NPlot.Legend();
				operateLinePlotLegend.AttachTo(NPlot.PlotSurface2D.XAxisPosition.Top, NPlot.PlotSurface2D.YAxisPosition.Left);
				operateLinePlotLegend.VerticalEdgePlacement = NPlot.Legend.Placement.Inside;
				operateLinePlotLegend.HorizontalEdgePlacement = NPlot.Legend.Placement.Inside;
				operateLinePlotLegend.BorderStyle = NPlot.LegendBase.BorderType.Shadow;
				operatePlotSurface2D1.Legend = operateLinePlotLegend;
			}

			// Redraws the control with the new content.
			operatePlotSurface2D1.Refresh();
		}

		/// <summary>
		/// Toggles the requested motor state, which the worker sends on its next pass; the click is
		/// ignored while the GUI is being filled from the controller.
		/// </summary>
		private void ButtonControllStartStopClick(object sender, EventArgs e)
		{
			lock (operateData.SyncLock)
			{
				if (!operateDisableRPMSetAndON_OFF_Update)
					operateData.On_Off = !operateData.On_Off;
			}
		}

		/// <summary>
		/// Tells whether any of the 9 curves has a Y axis selected; with none, the chart only gets
		/// an empty plot.
		/// </summary>
		bool OperateGraphSomeAxesEnabeld()
		{
			for (int i = 0; i < 9; i++)
				if (OperateGraphAxesEnabeld(i) != 0)
					return true;

			return false;
		}

		/// <summary>
		/// Returns the Axis to which the buttons are set for this GrafCurve
		/// </summary>
		/// <param name="i">GrafCurve numer from 0 to 8</param>
		/// <returns>0:No axis, 1:Axis 1 (left), 2: Axis 2(right)</returns>
		int OperateGraphAxesEnabeld(int i)
		{
			// If both buttons of a curve were checked, axis 1 would win because it is tested
			// first.
			switch (i)
			{
				case 0:
					if (radioButtonOperateMotorRPM_graphYAxis_1.Checked)
						return 1;
					if (radioButtonOperateMotorRPM_graphYAxis_2.Checked)
						return 2;
					break;
				case 1:
					if (radioButtonOperateRotorRPM_graphYAxis_1.Checked)
						return 1;
					if (radioButtonOperateRotorRPM_graphYAxis_2.Checked)
						return 2;
					break;
				case 2:
					if (radioButtonOperateTemp_graphYAxis_1.Checked)
						return 1;
					if (radioButtonOperateTemp_graphYAxis_2.Checked)
						return 2;
					break;
				case 3:
					if (radioButtonOperateInputVoltage_graphYAxis_1.Checked)
						return 1;
					if (radioButtonOperateInputVoltage_graphYAxis_2.Checked)
						return 2;
					break;
				case 4:
					if (radioButtonOperateInputPower_graphYAxis_1.Checked)
						return 1;
					if (radioButtonOperateInputPower_graphYAxis_2.Checked)
						return 2;
					break;
				case 5:
					if (radioButtonOperateIOut_graphYAxis_1.Checked)
						return 1;
					if (radioButtonOperateIOut_graphYAxis_2.Checked)
						return 2;
					break;
				case 6:
					if (radioButtonOperateV_DC_Bus_graphYAxis_1.Checked)
						return 1;
					if (radioButtonOperateV_DC_Bus_graphYAxis_2.Checked)
						return 2;
					break;
				case 7:
					if (radioButtonOperateV_Motor_graphYAxis_1.Checked)
						return 1;
					if (radioButtonOperateV_Motor_graphYAxis_2.Checked)
						return 2;
					break;
				case 8:
					if (radioButtonOperateTorque_graphYAxis_1.Checked)
						return 1;
					if (radioButtonOperateTorque_graphYAxis_2.Checked)
						return 2;
					break;

				default:
					throw new NotImplementedException();
			}
			return 0;
		}

		/// <summary>
		/// Sets Position and Color of the Buttons “START” and “STOP” on the operate page
		/// </summary>
		/// <param name="on">True=Motor-Running, False=Motor-Stop</param>
		/// <param name="MonitorMode">True=Monitoring-Mode, False=Normal-Mode</param>
		private void ButtonControllStartStopPosition(bool on, bool MonitorMode)
		{
			// In monitor mode the gray button shows the motor state (On/Off); otherwise it shows
			// the action a click would request, Stop in red or Start in green.
			if (on)
			{
				buttonOperateStartStop.BackColor = MonitorMode ? ApplicationLookAndFeel.ButtonGray : ApplicationLookAndFeel.Red;
				buttonOperateStartStop.Text = MonitorMode ? "On" : "Stop";
			}
			else
			{
				buttonOperateStartStop.BackColor = MonitorMode ? ApplicationLookAndFeel.ButtonGray : ApplicationLookAndFeel.Green;
				buttonOperateStartStop.Text = MonitorMode ? "Off" : "Start";
			}
		}

		/// <summary>
		/// Only raises the ResetAlarm flag under the lock; the worker passes it to drhx.Operate on
		/// its next read.
		/// </summary>
		private void ButtonOperateResetAlarmClick(object sender, EventArgs e)
		{
			lock (operateData.SyncLock)
			{
				operateData.ResetAlarm = true;
			}
		}

		/// <summary>
		/// Progame settings when speed sets changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RPMValueChanged(object sender, EventArgs e)
		{
			// Guard against re-entry: changing one setpoint control below fires this handler again
			// for the other control.
			if (operateDisableRPMSetEvent)
				return;

			operateDisableRPMSetEvent = true;

			// Mirrors the changed control into the other one, but only when the value lies within
			// the other control's range.
			if (numericUpDownOperateRPMSet.Equals(sender))
			{
				if (numericUpDownOperateRPMSet.Value >= trackBarOperateRPMSet.Minimum &&
					numericUpDownOperateRPMSet.Value <= trackBarOperateRPMSet.Maximum)
					trackBarOperateRPMSet.Value = (int)numericUpDownOperateRPMSet.Value;
			}
			else if (trackBarOperateRPMSet.Equals(sender))
			{
				if ((decimal)trackBarOperateRPMSet.Value >= numericUpDownOperateRPMSet.Minimum &&
					(decimal)trackBarOperateRPMSet.Value <= numericUpDownOperateRPMSet.Maximum)
					SetNumberBoxWithAutoLimit(numericUpDownOperateRPMSet, trackBarOperateRPMSet.Value);
			}

			lock (operateData.SyncLock)
			{
				if (sender != null && !operateDisableRPMSetAndON_OFF_Update)
				{
					// Scales the setpoint to 0..10000 of the speed range: with min 500, max 3000
					// and value 1750, PrcSet = 1250 * 10000 / 2500 = 5000; with equal limits the
					// raw value is stored.
					if (numericUpDownOperateRPMSet.Maximum != numericUpDownOperateRPMSet.Minimum)
						operateData.PrcSet = (ushort)((numericUpDownOperateRPMSet.Value - numericUpDownOperateRPMSet.Minimum) * 10000 / (numericUpDownOperateRPMSet.Maximum - numericUpDownOperateRPMSet.Minimum));
					else
						operateData.PrcSet = (ushort)numericUpDownOperateRPMSet.Value;
				}
			}

			// Re-enabled only after both controls and PrcSet are updated, so the nested event is
			// ignored.
			operateDisableRPMSetEvent = false;
		}

		/// <summary>
		/// Starting to log asks for a file, recreates it with a header, writes the whole RAM
		/// history and then enables periodic logging; unchecking stops logging and unlocks the file
		/// name.
		/// </summary>
		private void CheckBoxOperateLogToFileCheckedChanged(object sender, EventArgs e)
		{
			string FileName;
			bool CreateFileSuccessful = false;
			Exception ex = new Exception();

			if (checkBoxOperateLogToFile.Checked)
			{
				// A cancelled dialog unchecks the box, which runs this handler again through the
				// unchecked branch.
				if (ShowSaveDialog(fileDialogFilterCSV, textBoxOperateLogFilename.Text, out FileName))
				{
					textBoxOperateLogFilename.Text = FileName;
					try
					{
						// An existing file is deleted first, so each log run starts a new file.
						if (File.Exists(FileName))
						{
							File.Delete(FileName);
						}

						// Write access with ReadWrite sharing, so other programs can read the file
						// while it is being written.
						using (StreamWriter sr = new StreamWriter(File.Open(FileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite)))
						{
							sr.WriteLine("Date time;" + operateData.GetCSVHeader());
						}
						CreateFileSuccessful = true;
					}
					catch (Exception eex)
					{
						ex = eex;
					}

					if (CreateFileSuccessful)
					{
						try
						{
							// Back-fills the history already held in RAM before periodic logging
							// takes over.
							foreach (var od in OperatingDataCollection.GetAll())
							{
								SaveOperateToFile(od.Key, od.Value, textBoxOperateLogFilename.Text);
							}

							// The file name is locked while logging;
							// TextBoxOperateLogFilenameKeyDown reminds the user of this.
							textBoxOperateLogFilename.ReadOnly = true;
							Operate_LogToFileEnabled = true;
						}
						catch (Exception saveException)
						{
							ReportError(saveException.ToString(), 1);
							// Unchecking also clears Operate_LogToFileEnabled through the
							// unchecked branch of this handler.
							checkBoxOperateLogToFile.Checked = false;
						}
					}
					else
					{
						// ex holds the exception caught while creating the file.
						checkBoxOperateLogToFile.Checked = false;
						MessageBox.Show(ex.Message);
						return;
					}
				}
				else
				{
					checkBoxOperateLogToFile.Checked = false;
					return;
				}
			}
			else
			{
				Operate_LogToFileEnabled = false;
				textBoxOperateLogFilename.ReadOnly = false;
			}
		}

		/// <summary>
		/// Appends one CSV line and records its sample time, which TimerOperateTick uses to
		/// schedule the next write.
		/// </summary>
		private void SaveOperateToFile(DateTime time, LANNERIO.DRHX.OperateData_t operateData, string FileName)
		{
			StringBuilder sb = new StringBuilder(); 
			// Stores the sample's time instead of the current time, so the log interval counts
			// from the data written.
			operateLogLastSaveToFile = time;
			// Time is written in local time with four fractional digits, followed by the sample's
			// CSV fields after a semicolon.
			sb.AppendFormat("{0:yyyy'-'MM'-'dd' 'HH':'mm':'ss'.'ffff};{1}\n", time.ToLocalTime(), operateData.GetCsv());
			File.AppendAllText(FileName, sb.ToString());
		}

		/// <summary>
		/// Warns on typing into the file name while logging; keys pressed with Alt or Control held
		/// pass without a message.
		/// </summary>
		private void TextBoxOperateLogFilenameKeyDown(object sender, KeyEventArgs e)
		{
			if (textBoxOperateLogFilename.ReadOnly && !e.Alt && !e.Control)
			{
				MessageBox.Show("Stop logging before editing the file path");
			}
		}

		/// <summary>
		/// The rotation count is editable only while per-rotation mode is on.
		/// </summary>
		private void CheckBoxOperateGraphShowPerRotationCheckedChanged(object sender, EventArgs e)
		{
			numericUpDownOperationGrafRotationsToShow.Enabled = checkBoxOperateGraphShowPerRotation.Checked;
		}
		#endregion
	}
}
