/*
 * Shows a drive's stored log on the log tab and runs the configure tab, where each edit is written
 * into the shared `holdingRegister` and `coilsBits` objects. `tabPageConfigureInit` binds the
 * combo boxes to lists first and fills the lists afterwards. It then refreshes each binding so the
 * boxes show the new entries. `ConfigureApplyAccesslevel` hides or removes configure controls
 * depending on `AccessLevel`. `ConfigureEventHandler` is one handler shared by many controls: it
 * finds the sender, stores the converted value and updates the visibility of dependent controls.
 * `ComboBoxConfigureFormat` turns the enum items shown in the combo boxes into display strings.
 */
using System;
using LANNERIO.DRHX;

namespace DRHX_PC_Tool
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class MainForm
    {
       
        /// <summary>
        /// Rebuilds the log tab from `logData`: one alarm grid row per entry in `AlarmLog`, a fixed
        /// three-row table of maxima, and text boxes for operation time, speed step failures and
        /// nine stress percentages.
        /// </summary>
        private void tabPageLogUpdate()
        {
            // The grids are cleared before they are filled, so calling this again after new log
            // data arrives replaces the rows instead of appending duplicates.
            this.dataGridViewLogAlarm.Rows.Clear();

            // Alarms appear in the order `AlarmLog` enumerates them; an empty log leaves the grid
            // with no rows.
            foreach (LogDataType2 alarm in this.logData.AlarmLog)
            {
                // Each row holds the alarm time, the duration formatted with the "s" format
                // string, and the alarm type, in that column order.
                this.dataGridViewLogAlarm.Rows.Add(alarm.Time, alarm.Duration.ToString("s"), alarm.Type);
            }

            this.dataGridViewLogMaxData.Rows.Clear();
            // Each maxima row is label, time, value, unit; the labels are fixed text, so adding a
            // further maximum means adding a row here.
            this.dataGridViewLogMaxData.Rows.Add("Temp Max", logData.TempMax.Time, logData.TempMax.Value, logData.TempMax.Unit);
            this.dataGridViewLogMaxData.Rows.Add("Udc Max", logData.UdcMax.Time, logData.UdcMax.Value, logData.UdcMax.Unit);
            this.dataGridViewLogMaxData.Rows.Add("U Ripple Max", logData.U_RippleMax.Time, logData.U_RippleMax.Value, logData.U_RippleMax.Unit);

            
            this.textBoxLogOperationTime.Text = logData.TotalOperationTime.ToString();
            this.textBoxLogSpeedStepFailures.Text = logData.SpeedStepFailures.ToString();
            // Stress values are read from indices 1 through 9, so `DeviceStressPrc` needs at least
            // ten entries and index 0 is never shown. The "0.00" pattern rounds to two decimals,
            // e.g. 7.5 becomes "7.50%".
            this.textBoxLogDeviceStress1.Text = string.Format("{0:0.00}%", logData.DeviceStressPrc[1]);
            this.textBoxLogDeviceStress2.Text = string.Format("{0:0.00}%", logData.DeviceStressPrc[2]);
            this.textBoxLogDeviceStress3.Text = string.Format("{0:0.00}%", logData.DeviceStressPrc[3]);
            this.textBoxLogDeviceStress4.Text = string.Format("{0:0.00}%", logData.DeviceStressPrc[4]);
            this.textBoxLogDeviceStress5.Text = string.Format("{0:0.00}%", logData.DeviceStressPrc[5]);
            this.textBoxLogDeviceStress6.Text = string.Format("{0:0.00}%", logData.DeviceStressPrc[6]);
            this.textBoxLogDeviceStress7.Text = string.Format("{0:0.00}%", logData.DeviceStressPrc[7]);
            this.textBoxLogDeviceStress8.Text = string.Format("{0:0.00}%", logData.DeviceStressPrc[8]);
            this.textBoxLogDeviceStress9.Text = string.Format("{0:0.00}%", logData.DeviceStressPrc[9]);
        }

        /// <summary>
        /// Sets up the configure tab's combo boxes. The digital input, analog input and rotor guard
        /// boxes are bound to lists that are filled further down. The other boxes are bound
        /// straight to `Enum.GetValues` arrays.
        /// </summary>
        private void tabPageConfigureInit()
        {
            //init combobox datasource
            this.comboBoxConfigureRotorGuard.DataSource = this.rotorGuardMode_t_values;
            this.comboBoxConfigureAnalogInput2.DataSource = this.analogInConfig_t_values;
            // The order of this array must match the indices of `digitalinput_t_values`: box k is
            // bound to list k here and refreshed against list k below.
            ComboBox[] cbs = new ComboBox[] { this.comboBoxConfigureDigitalInput1, this.comboBoxConfigureDigitalInput2, this.comboBoxConfigureDigitalInput3, this.comboBoxConfigureDigitalInput4 };
            for (int i = 0; i < cbs.Length; i++)
            {
                // Creates a fresh list for each of the four inputs, so `digitalinput_t_values`
                // needs room for at least four entries.
                this.digitalinput_t_values[i] = new List<HoldingRegister_t.DigitalInputConfig>();
                cbs[i].DataSource = this.digitalinput_t_values[i];
            }


            //add combobox list value


            this.comboBoxConfigureDigitalOutput1.DataSource = Enum.GetValues(typeof(HoldingRegister_t.DigitalOutputConfig));
            // These boxes show every member of their enum, in the order `Enum.GetValues` returns
            // them, and are never filtered.
            this.comboBoxConfigureAnalogOutput1.DataSource = Enum.GetValues(typeof(HoldingRegister_t.AnalogOutConfig));
            this.comboBoxConfigureRotationDirection.DataSource = Enum.GetValues(typeof(Coils_t.RotationDirection_t));
            this.comboBoxConfigureSpeedControlSource.DataSource = Enum.GetValues(typeof(Coils_t.SpeedControlSource_t));
            this.comboBoxConfigureStartStopSource.DataSource = Enum.GetValues(typeof(Coils_t.StartStopSource_t));
            this.comboBoxConfigureRelayOutput1.DataSource = Enum.GetValues(typeof(HoldingRegister_t.RelayConfig));
            // Both relay boxes get the same set of choices.
            this.comboBoxConfigureRelayOutput2.DataSource = Enum.GetValues(typeof(HoldingRegister_t.RelayConfig));
            this.comboBoxConfigureSpeedResolution.DataSource = Enum.GetValues(typeof(Coils_t.HighSpeedResolution_t));
            this.comboBoxConfigureSpeedCompensation.DataSource = Enum.GetValues(typeof(Coils_t.SpeedCompensation_t));
            this.comboBoxConfigureStartingVoltage.DataSource = Enum.GetValues(typeof(Coils_t.StartVoltage_t));

            // Compares the selected position with the numeric value of `SpeedControl`. The
            // starting voltage controls are hidden unless the two are equal.
            // `ConfigureEventHandler` shows or hides them again whenever analog input 2 changes.
            if (this.comboBoxConfigureAnalogInput2.SelectedIndex != (int)HoldingRegister_t.AnalogInConfig.SpeedControl)
            {
                this.labelConfigureStartingVoltage.Visible = false;
                this.comboBoxConfigureStartingVoltage.Visible = false;
            }

            //digital input Config
            for (int i = 0; i < this.digitalinput_t_values.Length; i++)
            {
                // Clearing before `AddRange` keeps the lists from growing if this init runs more
                // than once.
                this.digitalinput_t_values[i].Clear();
                this.digitalinput_t_values[i].AddRange(Enum.GetValues(typeof(HoldingRegister_t.DigitalInputConfig)).Cast<HoldingRegister_t.DigitalInputConfig>());
                // Inputs 3 and 4 (index 2 and up) do not offer ExternalRotorGuardSignal; only inputs
                // 1 and 2 list it.
                if (i > 1)
                {
                    this.digitalinput_t_values[i].Remove(HoldingRegister_t.DigitalInputConfig.ExternalRotorGuardSignal);
                }
            }

            // `valueCounter` walks the lists in step with `cbs`, so each box refreshes the list it
            // was bound to.
            int valueCounter = 0;
            foreach (var cb in cbs)
            {
                ((CurrencyManager)cb.BindingContext[this.digitalinput_t_values[valueCounter]]).Refresh();
                valueCounter++;
            }

            // Same fill-then-refresh pattern as the digital inputs. A `List<T>` raises no change
            // notices, so without the `CurrencyManager.Refresh` the bound box would keep showing
            // the list as it was when bound.
            this.analogInConfig_t_values.Clear();
            this.analogInConfig_t_values.AddRange(Enum.GetValues(typeof(HoldingRegister_t.AnalogInConfig)).Cast<HoldingRegister_t.AnalogInConfig>());
            ((CurrencyManager)this.comboBoxConfigureAnalogInput2.BindingContext[this.analogInConfig_t_values]).Refresh();

            // The rotor guard list is refilled the same way. Its items are read back through
            // `SelectedValue` in the handler.
            this.rotorGuardMode_t_values.Clear();
            this.rotorGuardMode_t_values.AddRange(Enum.GetValues(typeof(Coils_t.RotorGuardMode_t)).Cast<Coils_t.RotorGuardMode_t>());

            ((CurrencyManager)this.comboBoxConfigureRotorGuard.BindingContext[this.rotorGuardMode_t_values]).Refresh();


            // With `ValueMember` set, `SelectedValue` returns each item's `Variant` property. The
            // handler unboxes that as `ushort`, so the property must hold a `ushort` or the cast
            // throws `InvalidCastException`.
            this.comboBoxConfigureRotorVariant.ValueMember = "Variant";
            this.comboBoxConfigureMotorVariant.ValueMember = "Variant";
        }

        /// <summary>
        /// Adjusts the configure tab to `AccessLevel`. `Undefined` removes the whole tab, and
        /// `OJINTERN` leaves every control visible. Any other level hides drive type, max output
        /// current and the motor and rotor variant controls. The boost time and current controls
        /// are also hidden unless the level is `Engineer`.
        /// </summary>
        private void ConfigureApplyAccesslevel()
        {
            switch (this.AccessLevel)
            {
                case MainForm.AccessLevel_t.Undefined:
                    // Removing the tab page takes it out of the tab control, not just out of view.
                    this.tabControlMain.TabPages.Remove(this.tabPageConfigure);
                    break;
                case MainForm.AccessLevel_t.OJINTERN:
                    break;
                default:
                    // Inside `default` this check only tells `Engineer` apart from the remaining
                    // levels, so `Engineer` keeps the boost settings but still loses the controls
                    // hidden below.
                    if (this.AccessLevel != MainForm.AccessLevel_t.Engineer)
                    {
                        this.labelConfigureBoostTime.Hide();
                        this.numericUpDownConfigureBoostTime.Hide();
                        this.labelConfigureBoostCurrent.Hide();
                        this.numericUpDownConfigureBoostCurrent.Hide();
                    }
                    this.groupBoxConfigureDriveType.Hide();
                    this.labelConfigureMaxIout.Hide();
                    this.numericUpDownConfigureMaxIOut.Hide();

                    this.labelConfigureMotorVariant.Hide();
                    this.labelConfigureRotorVariant.Hide();
                    this.tableLayoutPanelConfigureMotorVariant.Hide();
                    this.labelConfigureMotorVariant.Hide();
                    this.comboBoxConfigureMotorVariant.Hide();
                    this.tableLayoutPanelConfigureRotorVariant.Hide();
                    this.labelConfigureRotorVariant.Hide();
                    this.comboBoxConfigureRotorVariant.Hide();
                    break;
            }
        }

        /// <summary>
        /// Shared handler for the configure controls. It identifies the sender by comparing it with
        /// each control in turn, then writes the control's value into `holdingRegister` (by index
        /// or typed property) or into `coilsBits`. Branches that affect other settings also update
        /// visibility. Whatever branch runs, the fixed speed controls are reshown or hidden at the
        /// end.
        /// </summary>
        void ConfigureEventHandler(object sender, EventArgs e)
        {
            if (this.numericUpDownConfigurePurgingInterval.Equals(sender))
            {
                // Casting a decimal `NumericUpDown` value to `ushort` drops any fractional part,
                // and throws `OverflowException` if the value lies outside 0 to 65535.
                this.holdingRegister[HoldingRegister.PurgingInterval] = (ushort)this.numericUpDownConfigurePurgingInterval.Value;
            }
            else if (this.numericUpDownConfigurePurgingRotations.Equals(sender))
            {
                this.holdingRegister[HoldingRegister.PurgingRotations] = (ushort)this.numericUpDownConfigurePurgingRotations.Value;
            }
            else if (this.numericUpDownConfigureRampTimeDown.Equals(sender))
            {
                this.holdingRegister[HoldingRegister.DownRamp] = (ushort)this.numericUpDownConfigureRampTimeDown.Value;
            }
            else if (this.numericUpDownConfigureRampTimeUp.Equals(sender))
            {
                this.holdingRegister[HoldingRegister.UpRamp] = (ushort)this.numericUpDownConfigureRampTimeUp.Value;
            }
            else if (this.numericUpDownConfigureRPMMax.Equals(sender))
            {
                // RPM limits go through `coilsBits.ConvertSpeedToRaw` rather than a plain cast, so
                // the raw register value is whatever that conversion yields.
                this.holdingRegister[HoldingRegister.MaxMotorRpm] = this.coilsBits.ConvertSpeedToRaw((double)this.numericUpDownConfigureRPMMax.Value);
            }
            else if (this.numericUpDownConfigureRPMMin.Equals(sender))
            {
                this.holdingRegister[HoldingRegister.MinMotorRpm] = this.coilsBits.ConvertSpeedToRaw((double)this.numericUpDownConfigureRPMMin.Value);
            }
            else if (this.comboBoxConfigureRotationDirection.Equals(sender))
            {
                // Direction and start/stop source are taken from `SelectedItem`, which for these
                // enum-array bindings is the enum value itself.
                this.coilsBits.RotationDirection = (Coils_t.RotationDirection_t)this.comboBoxConfigureRotationDirection.SelectedItem;
            }
            else if (this.comboBoxConfigureStartStopSource.Equals(sender))
            {
                this.coilsBits.StartStopSource = (Coils_t.StartStopSource_t)this.comboBoxConfigureStartStopSource.SelectedItem;
            }
            else if (this.comboBoxConfigureRotorGuard.Equals(sender))
            {
                this.coilsBits.RotorGuardMode = (Coils_t.RotorGuardMode_t)this.comboBoxConfigureRotorGuard.SelectedValue;
                // Pulses-per-rotation controls are visible only when bit value 0x02 is set in the
                // rotor guard mode's numeric value, e.g. 3 & 0x02 = 2 shows them, while 1 hides
                // them.
                this.labelConfigurePulsesPerRotation.Visible = (((byte)this.coilsBits.RotorGuardMode & 0x02) == 0x02);
                this.numericUpDownConfigurePulsesPerRotation.Visible = (((byte)this.coilsBits.RotorGuardMode & 0x02) == 0x02);
            }
            else if (this.numericUpDownConfigureMaxIOut.Equals(sender))
            {
                // Scaled by 1000 before truncation, e.g. 2.5 is stored as 2500 and 1.2345 as 1234.
                this.holdingRegister[HoldingRegister.MaxIOut] = (ushort)(this.numericUpDownConfigureMaxIOut.Value * 1000);
            }
            else if (this.numericUpDownConfigureBoostCurrent.Equals(sender))
            {
                // Same ×1000 scaling as max output current, e.g. 0.75 is stored as 750.
                this.holdingRegister[HoldingRegister.StartIOut] = (ushort)(this.numericUpDownConfigureBoostCurrent.Value * 1000);
            }
            else if (this.numericUpDownConfigureBoostTime.Equals(sender))
            {
                this.holdingRegister[HoldingRegister.StartTime] = (ushort)this.numericUpDownConfigureBoostTime.Value;
            }
            else if (this.numericUpDownConfigureHoldingTorque.Equals(sender))
            {
                // Scaled by 10, e.g. 12.3 is stored as 123, so one decimal place survives.
                this.holdingRegister[HoldingRegister.PrcHoldingTorque] = (ushort)(this.numericUpDownConfigureHoldingTorque.Value * 10);
            }
            else if (this.numericUpDownConfigurePulleySize.Equals(sender))
            {
                this.holdingRegister[HoldingRegister.PulleySize] = (ushort)this.numericUpDownConfigurePulleySize.Value;
            }
            else if (this.numericUpDownConfigureRotorSize.Equals(sender))
            {
                this.holdingRegister[HoldingRegister.RotorSize] = (ushort)this.numericUpDownConfigureRotorSize.Value;
            }
            else if (this.comboBoxConfigureMotorVariant.Equals(sender))
            {
                // Relies on `ValueMember` "Variant" set in `tabPageConfigureInit`; without it
                // `SelectedValue` would be the whole item and the unboxing cast would fail.
                this.holdingRegister[HoldingRegister.MotorConfigVariant] = (ushort)this.comboBoxConfigureMotorVariant.SelectedValue;
            }
            else if (this.comboBoxConfigureRotorVariant.Equals(sender))
            {
                this.holdingRegister[HoldingRegister.RotorConfigVariant] = (ushort)this.comboBoxConfigureRotorVariant.SelectedValue;
            }
            else if (this.comboBoxConfigureDigitalInput1.Equals(sender))
            {
                // Each digital input has its own typed property; the values come from the
                // per-input lists, so inputs 3 and 4 can never receive `ExternalRotorGuardSignal`
                // from this box.
                this.holdingRegister.DigitalInputConfig1 = (HoldingRegister_t.DigitalInputConfig)this.comboBoxConfigureDigitalInput1.SelectedValue;
            }
            else if (this.comboBoxConfigureDigitalInput2.Equals(sender))
            {
                this.holdingRegister.DigitalInputConfig2 = (HoldingRegister_t.DigitalInputConfig)this.comboBoxConfigureDigitalInput2.SelectedValue;
            }
            else if (this.comboBoxConfigureDigitalInput3.Equals(sender))
            {
                this.holdingRegister.DigitalInputConfig3 = (HoldingRegister_t.DigitalInputConfig)this.comboBoxConfigureDigitalInput3.SelectedValue;
            }
            else if (this.comboBoxConfigureDigitalInput4.Equals(sender))
            {
                this.holdingRegister.DigitalInputConfig4 = (HoldingRegister_t.DigitalInputConfig)this.comboBoxConfigureDigitalInput4.SelectedValue;
            }
            else if (this.comboBoxConfigureDigitalOutput1.Equals(sender))
            {
                this.holdingRegister.DigitalOutputConfig1 = (HoldingRegister_t.DigitalOutputConfig)this.comboBoxConfigureDigitalOutput1.SelectedValue;
            }
            else if (this.comboBoxConfigureAnalogOutput1.Equals(sender))
            {
                this.holdingRegister.AnalogOut1 = (HoldingRegister_t.AnalogOutConfig)this.comboBoxConfigureAnalogOutput1.SelectedValue;
            }
            else if (this.comboBoxConfigureAnalogInput2.Equals(sender))
            {
                // The new value is stored first and then read back to decide whether the starting
                // voltage choice applies.
                this.holdingRegister.AnalogIn2 = (HoldingRegister_t.AnalogInConfig)this.comboBoxConfigureAnalogInput2.SelectedValue;

                if (this.holdingRegister.AnalogIn2 == HoldingRegister_t.AnalogInConfig.SpeedControl)
                {
                    // The same rule `tabPageConfigureInit` applies on setup: starting voltage is
                    // only offered while analog input 2 is used for speed control.
                    this.labelConfigureStartingVoltage.Visible = true;
                    this.comboBoxConfigureStartingVoltage.Visible = true;
                }
                else
                {
                    this.labelConfigureStartingVoltage.Visible = false;
                    this.comboBoxConfigureStartingVoltage.Visible = false;
                }
            }
            else if (this.comboBoxConfigureStartingVoltage.Equals(sender))
            {
                // Starting voltage is read from `SelectedItem` of the enum-array binding.
                this.coilsBits.StartVoltage = (Coils_t.StartVoltage_t)comboBoxConfigureStartingVoltage.SelectedItem;
            }
            else if (this.comboBoxConfigureSpeedControlSource.Equals(sender))
            {
                this.coilsBits.SpeedControlSource = (Coils_t.SpeedControlSource_t)this.comboBoxConfigureSpeedControlSource.SelectedItem;
                // Start/stop source and K factor are hidden while the speed is set over the
                // communication protocol.
                this.labelConfigureStart_Stop.Visible = (this.coilsBits.SpeedControlSource != Coils_t.SpeedControlSource_t.Protocol);
                // Hidden start/stop controls keep their stored value; only the display changes.
                this.comboBoxConfigureStartStopSource.Visible = (this.coilsBits.SpeedControlSource != Coils_t.SpeedControlSource_t.Protocol);

                this.labelConfigureKFaktor.Visible = (this.coilsBits.SpeedControlSource != Coils_t.SpeedControlSource_t.Protocol);
                this.numericUpDownConfigureKFactor.Visible = (this.coilsBits.SpeedControlSource != Coils_t.SpeedControlSource_t.Protocol);

                // Speed compensation is offered only when the reported version is at least 206.
                this.labelConfigureSpeedCompensation.Visible = (this.coilsBits.Version >= DRHX.Version.VERSION_206);
                this.comboBoxConfigureSpeedCompensation.Visible = (this.coilsBits.Version >= DRHX.Version.VERSION_206);
                // The speed compensation help button follows the same version rule as the
                // compensation box.
                this.buttonConfigureSpeedCompensationHelp.Visible = (this.coilsBits.Version >= DRHX.Version.VERSION_206);

                // This overrides the line above. With the Protocol source and linear compensation,
                // the K factor is shown even though Protocol would otherwise hide it.
                if (coilsBits.SpeedControlSource == Coils_t.SpeedControlSource_t.Protocol && coilsBits.SpeedCompensation == Coils_t.SpeedCompensation_t.Linear)
                {
                    // Inside this `if` the condition is already known to hold, so both controls
                    // end up visible.
                    this.labelConfigureKFaktor.Visible = (this.coilsBits.SpeedControlSource == Coils_t.SpeedControlSource_t.Protocol);
                    this.numericUpDownConfigureKFactor.Visible = (this.coilsBits.SpeedControlSource == Coils_t.SpeedControlSource_t.Protocol);
                }
            }
            else if (this.numericUpDownConfigureKFactor.Equals(sender))
            {
                // `K_factor` is stored as a whole number with no scaling.
                this.holdingRegister[HoldingRegister.K_factor] = (ushort)this.numericUpDownConfigureKFactor.Value;
            }
            else if (this.numericUpDownConfigureNoOfRetries.Equals(sender))
            {
                // Unlike the other numeric fields, retries go into a typed `short` property rather
                // than an indexed `ushort` register.
                this.holdingRegister.NumberOfRetries = (short)this.numericUpDownConfigureNoOfRetries.Value;
            }
            else if (this.numericUpDownConfigurePulsesPerRotation.Equals(sender))
            {
                // Pulses per rotation is written even while its controls are hidden by the rotor
                // guard mode.
                this.holdingRegister[HoldingRegister.PulsesPerRotation] = (ushort)this.numericUpDownConfigurePulsesPerRotation.Value;
            }
            else if (this.comboBoxConfigureRelayOutput1.Equals(sender))
            {
                this.holdingRegister.Relay1 = (HoldingRegister_t.RelayConfig)this.comboBoxConfigureRelayOutput1.SelectedValue;
            }
            else if (this.comboBoxConfigureRelayOutput2.Equals(sender))
            {
                this.holdingRegister.Relay2 = (HoldingRegister_t.RelayConfig)this.comboBoxConfigureRelayOutput2.SelectedValue;
            }
            else if (this.comboBoxConfigureSpeedCompensation.Equals(sender))
            {
                // Both this branch and the speed control source branch set the K factor
                // visibility, each by its own rule, so whichever of the two boxes changed last
                // decides.
                this.coilsBits.SpeedCompensation = (Coils_t.SpeedCompensation_t)this.comboBoxConfigureSpeedCompensation.SelectedItem;
                this.labelConfigureKFaktor.Visible = (this.coilsBits.SpeedCompensation != Coils_t.SpeedCompensation_t.Nonlinear);
                this.numericUpDownConfigureKFactor.Visible = (this.coilsBits.SpeedCompensation != Coils_t.SpeedCompensation_t.Nonlinear);

                // This overrides the line above. With the Analog source the K factor stays visible
                // even with nonlinear compensation.
                if (this.coilsBits.SpeedControlSource == Coils_t.SpeedControlSource_t.Analog && this.coilsBits.SpeedCompensation == Coils_t.SpeedCompensation_t.Nonlinear)
                {
                    this.labelConfigureKFaktor.Visible = (this.coilsBits.SpeedCompensation == Coils_t.SpeedCompensation_t.Nonlinear);
                    this.numericUpDownConfigureKFactor.Visible = (this.coilsBits.SpeedCompensation == Coils_t.SpeedCompensation_t.Nonlinear);
                }
            }
            else if (this.comboBoxConfigureSpeedResolution.Equals(sender))
            {
                //high resolution changed - convert holding register values
                if ((Coils_t.HighSpeedResolution_t)comboBoxConfigureSpeedResolution.SelectedValue != this.coilsBits.HighSpeedResolution)
                {
                    // Compare the old resolution (still in coilsBits) with the new one before it is
                    // stored below. Reversing that order would skip or invert the scaling of the
                    // stored RPM limits.
                    if (this.coilsBits.HighSpeedResolution == Coils_t.HighSpeedResolution_t.HighResolution)
                    {
                        // Leaving high resolution divides with integer division, e.g. 12345
                        // becomes 1234 and the last digit is lost.
                        this.holdingRegister[HoldingRegister.MinMotorRpm] /= 10;
                        this.holdingRegister[HoldingRegister.MaxMotorRpm] /= 10;
                    }
                    else
                    {
                        // Entering high resolution multiplies by ten, but values whose product
                        // exceeds the 16-bit range are clamped, e.g. 6553 becomes 65530 while 6554
                        // would give 65540 and is stored as 65535.
                        if (this.holdingRegister[HoldingRegister.MinMotorRpm] * 10 <= 65535)
                        {
                            this.holdingRegister[HoldingRegister.MinMotorRpm] *= 10;
                        }
                        else
                        {
                            this.holdingRegister[HoldingRegister.MinMotorRpm] = 65535;
                        }

                        // The maximum follows the same rule as the minimum, so after clamping both
                        // limits can end up at 65535.
                        if (this.holdingRegister[HoldingRegister.MaxMotorRpm] * 10 <= 65535)
                        {
                            this.holdingRegister[HoldingRegister.MaxMotorRpm] *= 10;
                        }
                        else
                        {
                            this.holdingRegister[HoldingRegister.MaxMotorRpm] = 65535;
                        }
                    }
                    //update coils
                    this.coilsBits.HighSpeedResolution = (Coils_t.HighSpeedResolution_t)this.comboBoxConfigureSpeedResolution.SelectedValue;

                    //update drive data tab
                    tabPageConfigureUpdate(sender);
                }
            }
            else if (this.numericUpDownConfigureUminHz.Equals(sender))
            {
                // Stored as a whole number without scaling.
                holdingRegister[HoldingRegister.UminHz] = (ushort)numericUpDownConfigureUminHz.Value;
            }
            else if (this.numericUpDownConfigureFreqUmax.Equals(sender))
            {
                // Scaled by 100, e.g. 50.25 is stored as 5025.
                holdingRegister[HoldingRegister.FreqUmax] = (ushort)(numericUpDownConfigureFreqUmax.Value * 100);
            }
            else if (this.numericUpDownConfigureExpSet.Equals(sender))
            {
                // Stored as a whole number without scaling.
                holdingRegister[HoldingRegister.ExpSet] = (ushort)numericUpDownConfigureExpSet.Value;
            }
            else if (this.numericUpDownConfigureACMotorPolePairs.Equals(sender))
            {
                holdingRegister[HoldingRegister.ACMotorPolePairs] = (ushort)this.numericUpDownConfigureACMotorPolePairs.Value;
            }
            else if (this.numericUpDownConfigureGearRatio.Equals(sender))
            {
                // Pole pairs and gear ratio are both stored as whole numbers.
                holdingRegister[HoldingRegister.GearRatio] = (ushort)this.numericUpDownConfigureGearRatio.Value;
            }
            else if (this.numericUpDownConfigureFixedSpeed.Equals(sender))
            {
                // Scaled by 100 like `FreqUmax`, e.g. 12.5 is stored as 1250.
                holdingRegister[HoldingRegister.AC_FixedSpeed] = (ushort)(numericUpDownConfigureFixedSpeed.Value * 100);
            }
            else if (this.numericUpDownConfigureThermistorThreshhold.Equals(sender))
            {
                // Stored as a whole number without scaling.
                holdingRegister[HoldingRegister.ThermistorThreshold_DI] = (ushort)numericUpDownConfigureThermistorThreshhold.Value;
            }
            else
            {
                // Reached when the sender matches no known control; the fixed speed visibility
                // below still runs afterwards.
                ReportUnknownSenderError(sender);
            }
            
            // Runs after every branch, so a change to any setting that affects
            // `IsFixedSpeedSelected` shows or hides the fixed speed controls at once.
            if (holdingRegister.IsFixedSpeedSelected())
            {
                this.labelConfigureFixedSpeed.Visible = true;
                this.numericUpDownConfigureFixedSpeed.Visible = true;
            }
            else
            {
                this.labelConfigureFixedSpeed.Visible = false;
                this.numericUpDownConfigureFixedSpeed.Visible = false;
            }
        }

        /// <summary>
        /// Format handler for the configure combo boxes. It replaces `e.Value` with a display
        /// string chosen by the value's enum type, each branch handing off to its matching ToString
        /// helper. Values of any other type, such as the motor and rotor variant items, pass
        /// through unchanged and get the default text.
        /// </summary>
        void ComboBoxConfigureFormat(object sender, ListControlConvertEventArgs e)
        {
            // The `is` tests pick the branch by the runtime type of the boxed value, so each enum
            // type needs its own branch to get a readable name.
            if (e.Value is HoldingRegister_t.SwitchMode_t)
            {
                e.Value = HoldingRegister_t.SwitchMode_tToString((HoldingRegister_t.SwitchMode_t)e.Value);
            }
            else if (e.Value is HoldingRegister_t.DigitalInputConfig)
            {
                e.Value = HoldingRegister_t.DigitalInputConfigToString((HoldingRegister_t.DigitalInputConfig)e.Value);
            }
            else if (e.Value is Coils_t.RotorGuardMode_t)
            {
                e.Value = Coils_t.RotorGuardModeToString((Coils_t.RotorGuardMode_t)e.Value);
            }
            else if (e.Value is HoldingRegister_t.RelayConfig)
            {
                e.Value = HoldingRegister_t.RelayConfigToString((HoldingRegister_t.RelayConfig)e.Value);
            }
            else if (e.Value is Coils_t.RotationDirection_t)
            {
                e.Value = Coils_t.RotationDirectionToString((Coils_t.RotationDirection_t)e.Value);
            }
            else if (e.Value is Coils_t.SpeedControlSource_t)
            {
                e.Value = Coils_t.SpeedControlSourceToString((Coils_t.SpeedControlSource_t)e.Value);
            }
            else if (e.Value is Coils_t.StartStopSource_t)
            {
                e.Value = Coils_t.StartStopSourceToString((Coils_t.StartStopSource_t)e.Value);
            }
            else if (e.Value is HoldingRegister_t.DigitalOutputConfig)
            {
                e.Value = HoldingRegister_t.DigitalOutputConfigToString((HoldingRegister_t.DigitalOutputConfig)e.Value);
            }
            else if (e.Value is HoldingRegister_t.AnalogOutConfig)
            {
                e.Value = HoldingRegister_t.AnalogOutConfigToString((HoldingRegister_t.AnalogOutConfig)e.Value);
            }
            else if (e.Value is HoldingRegister_t.AnalogInConfig)
            {
                e.Value = HoldingRegister_t.AnalogInConfigToString((HoldingRegister_t.AnalogInConfig)e.Value);
            }
            else if (e.Value is Coils_t.HighSpeedResolution_t)
            {
                e.Value = Coils_t.HighSpeedResolution_tToString((Coils_t.HighSpeedResolution_t)e.Value);
            }
            else if (e.Value is Coils_t.SpeedCompensation_t)
            {
                e.Value = Coils_t.SpeedCompensation_tToString((Coils_t.SpeedCompensation_t)e.Value);
            }
            else if (e.Value is Coils_t.StartVoltage_t)
            {
                // `StartVoltage_t` values are named by `AnalogStartVoltageToString`, whose name
                // does not follow the type name the way the other helpers do.
                e.Value = Coils_t.AnalogStartVoltageToString((Coils_t.StartVoltage_t)e.Value);
            }
        }
    }
}
