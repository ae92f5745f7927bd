/*
 * Fills the Configure tab from the drive's register images and runs the Operate tab's setup, enter
 * and leave handlers. tabPageConfigureUpdate reads holdingRegister, coilsBits and
 * inputRegister.HWVariantInfo. It then sets number limits, values, list contents and visibility so
 * that only controls that fit the firmware version, motor type and hardware are shown. The drive
 * type box's handler writes its value into holdingRegister, adjusts the controls that depend on
 * the drive type and calls tabPageConfigureUpdate with itself as sender. On the Operate side,
 * tabPageOperateInit reads app settings into the timer and log spans; entering the tab resets
 * alarm and data flags under operateData.SyncLock before starting timerOperate, and leaving it may
 * switch the drive off, runs one last tick and stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

using LANNERIO.DV.Common;
using log4net;
using DRHX_PC_Tool.Properties;

namespace DRHX_PC_Tool
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Rebuilds the whole Configure tab from the current register images; sender is the control
        /// that started the refresh, or any other object when the refresh does not come from the
        /// drive type box.
        /// </summary>
        void
tabPageConfigureUpdate(object sender)
{
    // Hardware capabilities read once here decide which optional controls are shown throughout the
    // method.
    LANNERIO.DRHX.DRHX.HWVariantInfo_c hw = inputRegister.HWVariantInfo;

    // Thermistor
    if (holdingRegister.Version > LANNERIO.DRHX.DRHX.Version.VERSION_251)
    {
        // Enabled and Visible are only written when they differ, so repeated refreshes leave
        // controls that are already in the right state untouched.
        if (!numericUpDownConfigureDRHX_Type.Enabled)
        {
            numericUpDownConfigureDRHX_Type.Enabled = true;
            buttonConfigureSetDRHX_Type.Enabled = true;
        }

        if (!labelConfigureThermistorThreshhold.Visible)
        {
            labelConfigureThermistorThreshhold.Visible = true;
            numericUpDownConfigureThermistorThreshhold.Visible = true;
        }
    }
    else
    {
        //No thermistor, disable related configure
        if (numericUpDownConfigureDRHX_Type.Enabled)
        {
            numericUpDownConfigureDRHX_Type.Enabled = false;
            buttonConfigureSetDRHX_Type.Enabled = false;
        }

        if (labelConfigureThermistorThreshhold.Visible)
        {
            labelConfigureThermistorThreshhold.Visible = false;
            numericUpDownConfigureThermistorThreshhold.Visible = false;
        }
    }

    //Update configuration box only if Drive Type options item has changed
    if (!numericUpDownConfigureDRHX_Type.Equals(sender))
    {
        // Skipped when the drive type box itself started the refresh: its handler has just written
        // this same register from the box's value.
        SetNumberBoxWithAutoLimit(numericUpDownConfigureDRHX_Type, holdingRegister[LANNERIO.DRHX.HoldingRegister.DRHX_Type]);
    }

    if (hw.HasSpeedHighResolutionMode)
    {
        if (holdingRegister.IsACMotor())
        {
            // AC motors get a 120 limit and keep whatever DecimalPlaces they already have.
            this.numericUpDownConfigureRPMMin.Maximum = 120.00M;
            this.numericUpDownConfigureRPMMax.Maximum = 120.00M;
        }
        else if (coilsBits[LANNERIO.DRHX.CoilBits.HighSpeedResolution] && this.numericUpDownConfigureRPMMin.DecimalPlaces != 2)
        {
            // Both limits are 65535 scaled by the decimal places: 655.35 at two places here,
            // 6553.5 at one place in the branches below.
            this.numericUpDownConfigureRPMMin.Maximum = 655.35M;
            this.numericUpDownConfigureRPMMax.Maximum = 655.35M;
            this.numericUpDownConfigureRPMMin.DecimalPlaces = 2;
            this.numericUpDownConfigureRPMMax.DecimalPlaces = 2;
        }
        else if (!coilsBits[LANNERIO.DRHX.CoilBits.HighSpeedResolution] && this.numericUpDownConfigureRPMMin.DecimalPlaces != 1)
        {
            // The DecimalPlaces != 1 test means limits are only rewritten when the resolution
            // actually changes, for example after NumericUpDownConfigure_RPMHZ has set zero
            // places.
            this.numericUpDownConfigureRPMMin.Maximum = 6553.5M;
            this.numericUpDownConfigureRPMMax.Maximum = 6553.5M;
            this.numericUpDownConfigureRPMMin.DecimalPlaces = 1;
            this.numericUpDownConfigureRPMMax.DecimalPlaces = 1;
        }
    }
    else if (this.numericUpDownConfigureRPMMin.DecimalPlaces != 1)
    {
        // Hardware without the high resolution mode always uses one decimal place and the 6553.5
        // limit.
        this.numericUpDownConfigureRPMMin.Maximum = 6553.5M;
        this.numericUpDownConfigureRPMMax.Maximum = 6553.5M;
        this.numericUpDownConfigureRPMMin.DecimalPlaces = 1;
        this.numericUpDownConfigureRPMMax.DecimalPlaces = 1;
    }

    // Limits and decimal places are set above, before these values are loaded, so the speeds are
    // shown at the matching resolution.
    SetNumberBoxWithAutoLimit(numericUpDownConfigureRPMMin, (decimal)coilsBits.ConvertSpeedToReal(holdingRegister[LANNERIO.DRHX.HoldingRegister.MinMotorRpm]));
    SetNumberBoxWithAutoLimit(numericUpDownConfigureRPMMax, (decimal)coilsBits.ConvertSpeedToReal(holdingRegister[LANNERIO.DRHX.HoldingRegister.MaxMotorRpm]));
    SetNumberBoxWithAutoLimit(numericUpDownConfigureRampTimeUp, holdingRegister[LANNERIO.DRHX.HoldingRegister.UpRamp]);
    SetNumberBoxWithAutoLimit(numericUpDownConfigureRampTimeDown, holdingRegister[LANNERIO.DRHX.HoldingRegister.DownRamp]);
    // The register holds thousandths; a raw 2500 shows as 2.5.
    SetNumberBoxWithAutoLimit(numericUpDownConfigureMaxIOut, holdingRegister[LANNERIO.DRHX.HoldingRegister.MaxIOut] / 1000M);
    SetNumberBoxWithAutoLimit(numericUpDownConfigureThermistorThreshhold, holdingRegister[LANNERIO.DRHX.HoldingRegister.ThermistorThreshold_DI]);


    // Motor variant
    ushort variant = holdingRegister[LANNERIO.DRHX.HoldingRegister.MotorConfigVariant];
    // The data source is assigned again on every refresh, before the selection below is made.
    comboBoxConfigureMotorVariant.DataSource = motorVarianter;

    // Single throws unless exactly one entry matches. The Count check keeps a register value with
    // no match, or a match with Variant 1 or Version 0, from changing the current selection.
    if (motorVarianter.Where(v => v.Variant == variant && v.Variant != 1 && v.Version != 0).ToList().Count > 0)
        comboBoxConfigureMotorVariant.SelectedItem = motorVarianter.Single(v => v.Variant == variant && v.Variant != 1 && v.Version != 0);

    // Rotor variant
    ushort rotorVariant = holdingRegister[LANNERIO.DRHX.HoldingRegister.RotorConfigVariant];
    comboBoxConfigureRotorVariant.DataSource = rotorVarianter;

    // Same matching rule as the motor variant: Variant 1 and entries with Version 0 are never
    // selected from the register.
    if (rotorVarianter.Where(v => v.Variant == rotorVariant && v.Variant != 1 && v.Version != 0).ToList().Count > 0)
        comboBoxConfigureRotorVariant.SelectedItem = rotorVarianter.Single(v => v.Variant == rotorVariant && v.Variant != 1 && v.Version != 0);

    SetNumberBoxWithAutoLimit(numericUpDownConfigurePulleySize, holdingRegister[LANNERIO.DRHX.HoldingRegister.PulleySize]);
    SetNumberBoxWithAutoLimit(numericUpDownConfigureRotorSize, holdingRegister[LANNERIO.DRHX.HoldingRegister.RotorSize]);

    // The rotor guard list is edited in place so that its binding keeps the same list. Without an
    // AOC processor both modes with the external guard are removed. AC motors on firmware above
    // 2.51 lose Internal and Internal_and_External. All other cases get all three modes back.
    if (!hw.HasAOCProcessor)
    {
        // Contains is checked before Remove and Add, so each mode is in the list at most once,
        // however often the refresh runs.
        if (rotorGuardMode_t_values.Contains(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.External))
        {
            rotorGuardMode_t_values.Remove(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.External);
        }

        if (rotorGuardMode_t_values.Contains(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.Internal_and_External))
        {
            rotorGuardMode_t_values.Remove(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.Internal_and_External);
        }
    }
    else if (holdingRegister.IsACMotor() && holdingRegister.Version > LANNERIO.DRHX.DRHX.Version.VERSION_251)
    {
        if (rotorGuardMode_t_values.Contains(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.Internal))
        {
            rotorGuardMode_t_values.Remove(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.Internal);
        }

        if (rotorGuardMode_t_values.Contains(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.Internal_and_External))
        {
            rotorGuardMode_t_values.Remove(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.Internal_and_External);
        }
    }
    else
    {
        if (!rotorGuardMode_t_values.Contains(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.Internal))
        {
            rotorGuardMode_t_values.Add(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.Internal);
        }

        if (!rotorGuardMode_t_values.Contains(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.External))
        {
            rotorGuardMode_t_values.Add(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.External);
        }

        if (!rotorGuardMode_t_values.Contains(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.Internal_and_External))
        {
            rotorGuardMode_t_values.Add(LANNERIO.DRHX.Coils_t.RotorGuardMode_t.Internal_and_External);
        }
    }
    

    // Digital and analog inputs
    if (holdingRegister.Version > LANNERIO.DRHX.DRHX.Version.VERSION_251)
    {
        // Each entry of digitalinput_t_values is the option list of one digital input combo box;
        // MotorOverHeat is offered only on firmware above 2.51, the same condition that enables
        // the thermistor controls at the top.
        for (int i = 0; i < digitalinput_t_values.Length; i++)
        {
            if (!digitalinput_t_values[i].Contains(LANNERIO.DRHX.HoldingRegister_t.DigitalInputConfig.MotorOverHeat))
            {
                digitalinput_t_values[i].Add(LANNERIO.DRHX.HoldingRegister_t.DigitalInputConfig.MotorOverHeat);
            }
        }
    }
    else
    {
        for (int i = 0; i < digitalinput_t_values.Length; i++)
        {
            if (digitalinput_t_values[i].Contains(LANNERIO.DRHX.HoldingRegister_t.DigitalInputConfig.MotorOverHeat))
            {
                digitalinput_t_values[i].Remove(LANNERIO.DRHX.HoldingRegister_t.DigitalInputConfig.MotorOverHeat);
            }
        }
    }

    ((CurrencyManager)comboBoxConfigureDigitalInput1.BindingContext[digitalinput_t_values[0]]).Refresh();
    ((CurrencyManager)comboBoxConfigureDigitalInput2.BindingContext[digitalinput_t_values[1]]).Refresh();
    ((CurrencyManager)comboBoxConfigureDigitalInput3.BindingContext[digitalinput_t_values[2]]).Refresh();
    ((CurrencyManager)comboBoxConfigureDigitalInput4.BindingContext[digitalinput_t_values[3]]).Refresh();
    ((CurrencyManager)comboBoxConfigureAnalogInput2.BindingContext[analogInConfig_t_values]).Refresh();

    // The option lists were refreshed through their CurrencyManagers just before this, so the
    // combo boxes see added or removed entries before the register values are selected.
    comboBoxConfigureDigitalInput1.SelectedItem = holdingRegister.DigitalInputConfig1;
    comboBoxConfigureDigitalInput2.SelectedItem = holdingRegister.DigitalInputConfig2;
    comboBoxConfigureDigitalInput3.SelectedItem = holdingRegister.DigitalInputConfig3;
    comboBoxConfigureDigitalInput4.SelectedItem = holdingRegister.DigitalInputConfig4;
    comboBoxConfigureAnalogInput2.SelectedItem = holdingRegister.AnalogIn2;

    ((CurrencyManager)comboBoxConfigureRotorGuard.BindingContext[rotorGuardMode_t_values]).Refresh();
    // The rotor guard list is refreshed first, so the selection is made against the list as edited
    // above.
    comboBoxConfigureRotorGuard.SelectedItem = coilsBits.RotorGuardMode;

    // StartIOut is in thousandths (1500 shows as 1.5) and PrcHoldingTorque in tenths (255 shows as
    // 25.5).
    SetNumberBoxWithAutoLimit(numericUpDownConfigureBoostCurrent, (decimal)holdingRegister[LANNERIO.DRHX.HoldingRegister.StartIOut] / 1000);
    SetNumberBoxWithAutoLimit(numericUpDownConfigureBoostTime, holdingRegister[LANNERIO.DRHX.HoldingRegister.StartTime]);
    SetNumberBoxWithAutoLimit(numericUpDownConfigureHoldingTorque, (decimal)holdingRegister[LANNERIO.DRHX.HoldingRegister.PrcHoldingTorque] / 10);

    // Revision 2.06 Changes
     labelConfigurePurgingInterval.Visible = holdingRegister.Version >= LANNERIO.DRHX.DRHX.Version.VERSION_206;
    // Purging and speed compensation controls exist from firmware 2.06 on; their values are loaded
    // further down under the same version test.
    numericUpDownConfigurePurgingInterval.Visible = holdingRegister.Version >= LANNERIO.DRHX.DRHX.Version.VERSION_206;
    labelConfigurePurgingRotations.Visible = holdingRegister.Version >= LANNERIO.DRHX.DRHX.Version.VERSION_206;
    numericUpDownConfigurePurgingRotations.Visible = holdingRegister.Version >= LANNERIO.DRHX.DRHX.Version.VERSION_206;

    labelConfigureSpeedCompensation.Visible = holdingRegister.Version >= LANNERIO.DRHX.DRHX.Version.VERSION_206;
    comboBoxConfigureSpeedCompensation.Visible = holdingRegister.Version >= LANNERIO.DRHX.DRHX.Version.VERSION_206;
    buttonConfigureSpeedCompensationHelp.Visible = holdingRegister.Version >= LANNERIO.DRHX.DRHX.Version.VERSION_206;

    // This visibility can be overridden below: the AC branch hides the speed resolution controls
    // and the non-AC branch shows them again.
    comboBoxConfigureSpeedResolution.Visible = hw.HasSpeedHighResolutionMode;
    labelConfigureSpeedResolution.Visible = hw.HasSpeedHighResolutionMode;
    
    

    //Checking Version
    if (holdingRegister.Version >= LANNERIO.DRHX.DRHX.Version.VERSION_206)
    {

        // Values are only loaded on 2.06 or later; on older firmware these controls stay hidden
        // and keep their previous contents.
        SetNumberBoxWithAutoLimit(numericUpDownConfigurePurgingInterval, holdingRegister[LANNERIO.DRHX.HoldingRegister.PurgingInterval]);
        SetNumberBoxWithAutoLimit(numericUpDownConfigurePurgingRotations, holdingRegister[LANNERIO.DRHX.HoldingRegister.PurgingRotations]);
        comboBoxConfigureSpeedCompensation.SelectedItem = coilsBits.SpeedCompensation;
    }
    
    //Checking the version and AC Operational Mode
    if (holdingRegister.Version >= LANNERIO.DRHX.DRHX.Version.VERSION_252 && holdingRegister.IsACMotor())
    {
             // AC motor parameters apply to firmware 2.52 and later; FreqUmax is in hundredths, so
             // a raw 5000 shows as 50.00.
             SetNumberBoxWithAutoLimit(numericUpDownConfigureUminHz, holdingRegister[LANNERIO.DRHX.HoldingRegister.UminHz]);
             SetNumberBoxWithAutoLimit(numericUpDownConfigureFreqUmax, holdingRegister[LANNERIO.DRHX.HoldingRegister.FreqUmax] / 100M);
             SetNumberBoxWithAutoLimit(numericUpDownConfigureExpSet, holdingRegister[LANNERIO.DRHX.HoldingRegister.ExpSet]);
             SetNumberBoxWithAutoLimit(numericUpDownConfigureACMotorPolePairs, holdingRegister[LANNERIO.DRHX.HoldingRegister.ACMotorPolePairs]);
             SetNumberBoxWithAutoLimit(numericUpDownConfigureGearRatio, holdingRegister[LANNERIO.DRHX.HoldingRegister.GearRatio]);

             // The block only runs when at least one listed control is in the wrong state;
             // labelConfigureGearRatio is set inside but not tested here.
             if (labelConfigureUminHz.Visible == false || numericUpDownConfigureUminHz.Visible == false ||
                 labelConfigureFreqUmax.Visible == false || numericUpDownConfigureFreqUmax.Visible == false ||
                 numericUpDownConfigureExpSet.Visible == false || labelConfigureExpSet.Visible == false ||
                 labelConfigureACMotorPolePairs.Visible == false || numericUpDownConfigureACMotorPolePairs.Visible == false ||
                 numericUpDownConfigureGearRatio.Visible == false || labelConfigureMaxIout.Visible == false ||
                 numericUpDownConfigureMaxIOut.Visible == false || numericUpDownConfigureMaxIOut.Enabled == false ||
                 comboBoxConfigureSpeedResolution.Visible == true || labelConfigureSpeedResolution.Visible == true)
             {

                 labelConfigureUminHz.Visible = true;
                 numericUpDownConfigureUminHz.Visible = true;
                 labelConfigureFreqUmax.Visible = true;
                 numericUpDownConfigureFreqUmax.Visible = true;
                 numericUpDownConfigureExpSet.Visible = true;
                 labelConfigureExpSet.Visible = true;
                 labelConfigureACMotorPolePairs.Visible = true;
                 labelConfigureGearRatio.Visible = true;
                 numericUpDownConfigureACMotorPolePairs.Visible = true;
                 numericUpDownConfigureGearRatio.Visible = true;

                 labelConfigureMaxIout.Visible = true;
                 numericUpDownConfigureMaxIOut.Visible = true;
                 comboBoxConfigureSpeedResolution.Visible = false;
                 labelConfigureSpeedResolution.Visible = false;

                 numericUpDownConfigureMaxIOut.Enabled = true;
             }

             // Only the shown selection is forced to HighResolution; no coil is written here.
             comboBoxConfigureSpeedResolution.SelectedItem = LANNERIO.DRHX.Coils_t.HighSpeedResolution_t.HighResolution; 
    }
    else
    {
            // Hides the AC parameters whenever any of them is shown or the speed resolution
            // controls are hidden.
            if (labelConfigureUminHz.Visible == true || numericUpDownConfigureUminHz.Visible == true ||
                labelConfigureFreqUmax.Visible == true || numericUpDownConfigureFreqUmax.Visible == true ||
                numericUpDownConfigureExpSet.Visible == true || labelConfigureExpSet.Visible == true ||
                labelConfigureACMotorPolePairs.Visible == true || numericUpDownConfigureACMotorPolePairs.Visible == true ||
                numericUpDownConfigureGearRatio.Visible == true || labelConfigureMaxIout.Visible == true ||
                numericUpDownConfigureMaxIOut.Visible == true || comboBoxConfigureSpeedResolution.Visible == false ||
                labelConfigureSpeedResolution.Visible == false || 
                numericUpDownConfigureMaxIOut.Enabled == true)
            {


                labelConfigureUminHz.Visible = false;
                numericUpDownConfigureUminHz.Visible = false;
                labelConfigureFreqUmax.Visible = false;
                numericUpDownConfigureFreqUmax.Visible = false;
                numericUpDownConfigureExpSet.Visible = false;
                labelConfigureExpSet.Visible = false;
                labelConfigureACMotorPolePairs.Visible = false;
                labelConfigureGearRatio.Visible = false;
                numericUpDownConfigureACMotorPolePairs.Visible = false;
                numericUpDownConfigureGearRatio.Visible = false;

                // Users with OJINTERN access keep the MaxIOut field visible; the code after this
                // block disables it for every user.
                if (this.AccessLevel != AccessLevel_t.OJINTERN)
                {
                    labelConfigureMaxIout.Visible = false;
                    numericUpDownConfigureMaxIOut.Visible = false;
                }

            }

            // MaxIOut can only be edited in the AC branch above.
            if (numericUpDownConfigureMaxIOut.Enabled == true)
            {
                numericUpDownConfigureMaxIOut.Enabled = false;
            }
    }
   
     // Digital inputs 1 and 2 are shown with the AOC processor, input 3 with HasDigitalInput3 and
     // input 4 only when IsH1AndIOMIsInstalled.
     comboBoxConfigureDigitalInput1.SelectedItem = holdingRegister.DigitalInputConfig1;
            comboBoxConfigureDigitalInput2.SelectedItem = holdingRegister.DigitalInputConfig2;
            comboBoxConfigureDigitalInput3.SelectedItem = holdingRegister.DigitalInputConfig3;
            comboBoxConfigureDigitalInput4.SelectedItem = holdingRegister.DigitalInputConfig4;
            comboBoxConfigureDigitalInput1.Visible = hw.HasAOCProcessor;
            comboBoxConfigureDigitalInput2.Visible = hw.HasAOCProcessor;
            comboBoxConfigureDigitalInput3.Visible = hw.HasDigitalInput3;
            comboBoxConfigureDigitalInput4.Visible = hw.IsH1AndIOMIsInstalled;
            labelConfigureDigitalInput1.Visible = hw.HasAOCProcessor;
            labelConfigureDigitalInput2.Visible = hw.HasAOCProcessor;
            labelConfigureDigitalInput3.Visible = hw.HasDigitalInput3;
            labelConfigureDigitalInput4.Visible = hw.IsH1AndIOMIsInstalled;



            //Show Starting Voltage whenever Analog In 2 Visble and = 2
            if (holdingRegister.Version > LANNERIO.DRHX.DRHX.Version.VERSION_251)
            {
               // SelectedIndex is compared with the numeric value of SpeedControl, so this relies
               // on the Analog In 2 list order matching the enum order; Visible is read as it
               // stands at this point, before it is set from hardware further down.
               labelConfigureStartingVoltage.Visible = comboBoxConfigureAnalogInput2.Visible && comboBoxConfigureAnalogInput2.SelectedIndex == (int)LANNERIO.DRHX.HoldingRegister_t.AnalogInConfig.SpeedControl;
               comboBoxConfigureStartingVoltage.Visible = labelConfigureStartingVoltage.Visible;               
            }
            
            else
            {
               labelConfigureStartingVoltage.Visible = false;
                comboBoxConfigureStartingVoltage.Visible = false; 
            }


            // Digital output, analog output, analog input 2 and relay 2 need
            // IsH1AndIOMIsInstalled, while relay 1 only needs the AOC processor.
            comboBoxConfigureDigitalOutput1.SelectedItem = holdingRegister.DigitalOutputConfig1;
            comboBoxConfigureDigitalOutput1.Visible = hw.IsH1AndIOMIsInstalled;
            labelConfigureDigitalOutput1.Visible = hw.IsH1AndIOMIsInstalled;
            comboBoxConfigureAnalogOutput1.SelectedItem = holdingRegister.AnalogOut1;
            comboBoxConfigureAnalogOutput1.Visible = hw.IsH1AndIOMIsInstalled;
            labelConfigureAnalogOutput1.Visible = hw.IsH1AndIOMIsInstalled;
            comboBoxConfigureAnalogInput2.SelectedItem = holdingRegister.AnalogIn2;
            comboBoxConfigureAnalogInput2.Visible = hw.IsH1AndIOMIsInstalled;
            labelConfigureAnalogInput2.Visible = hw.IsH1AndIOMIsInstalled;
            comboBoxConfigureRelayOutput1.SelectedItem = holdingRegister.Relay1;
            comboBoxConfigureRelayOutput1.Visible = hw.HasAOCProcessor;
            labelConfigureRelayOutput1.Visible = hw.HasAOCProcessor;
            comboBoxConfigureRelayOutput2.SelectedItem = holdingRegister.Relay2;
            comboBoxConfigureRelayOutput2.Visible = hw.IsH1AndIOMIsInstalled;
            labelConfigureRelayOutput2.Visible = hw.IsH1AndIOMIsInstalled;
            comboBoxConfigureStartStopSource.SelectedItem = coilsBits.StartStopSource;
            // Start/stop source is hidden when the speed is controlled over the protocol, even on
            // hardware with the AOC processor.
            labelConfigureStart_Stop.Visible = hw.HasAOCProcessor && coilsBits.SpeedControlSource != LANNERIO.DRHX.Coils_t.SpeedControlSource_t.Protocol;
            comboBoxConfigureStartStopSource.Visible = hw.HasAOCProcessor && coilsBits.SpeedControlSource != LANNERIO.DRHX.Coils_t.SpeedControlSource_t.Protocol;
            comboBoxConfigureRotationDirection.SelectedItem = coilsBits.RotationDirection;
            comboBoxConfigureSpeedControlSource.SelectedItem = coilsBits.SpeedControlSource;
            labelConfigureSpeedControl.Visible = hw.HasAOCProcessor;
            comboBoxConfigureSpeedControlSource.Visible = hw.HasAOCProcessor;
            SetNumberBoxWithAutoLimit(numericUpDownConfigureNoOfRetries, holdingRegister.NumberOfRetries);
            SetNumberBoxWithAutoLimit(numericUpDownConfigurePulsesPerRotation, holdingRegister[LANNERIO.DRHX.HoldingRegister.PulsesPerRotation]);
            SetNumberBoxWithAutoLimit(numericUpDownConfigureKFactor, holdingRegister[LANNERIO.DRHX.HoldingRegister.K_factor]);
            
            // Without the high resolution mode the speed resolution combo keeps its previous
            // selection.
            if (hw.HasSpeedHighResolutionMode)
            {
                comboBoxConfigureSpeedResolution.SelectedItem = coilsBits.HighSpeedResolution;
            }



}

    /// <summary>
    /// Switches one speed field and its label between Hz and RPM units as
    /// holdingRegister.RotationsInHz reports. Replace leaves the text unchanged when the unit word
    /// is already correct; for example "Min RPM" becomes "Min Hz" only once.
    /// </summary>
    private void NumericUpDownConfigure_RPMHZ(NumericUpDown num, Label lab)
    {

        if (holdingRegister.RotationsInHz())
        {
            lab.Text = lab.Text.Replace("RPM", "Hz");
            // Hz values step by 0.5 at two decimal places; RPM values step by 1 with no decimals.
            num.Increment = 0.50m; //Standard
            num.DecimalPlaces = 2;
        }
        else
        {
            lab.Text = lab.Text.Replace("Hz", "RPM");
            num.Increment = 1; //Standard
            num.DecimalPlaces = 0;
        }

    }

    /// <summary>
    /// Handles a change of the drive type number: stores it in holdingRegister, sets the motor type
    /// and speed resolution that go with the resulting DriveType, shows or hides the AC and PM
    /// specific controls, then refreshes the whole tab.
    /// </summary>
    private void NumericUpDownConfigureDriveTypeValueChanged(object sender, EventArgs e)
    {
        // DriveType is read back from holdingRegister below, so the register must be written
        // first.
        this.holdingRegister[LANNERIO.DRHX.HoldingRegister.DRHX_Type] = (ushort)numericUpDownConfigureDRHX_Type.Value;

        if (holdingRegister.DriveType == LANNERIO.DRHX.HoldingRegister_t.DriveTypeEnum.AC_MotorOpenLoop)
        {
            comboBoxConfigureMotorType.SelectedIndex = 4; //ACSquirrel
            // Open loop AC forces speed resolution index 1 and writes the matching coil value from
            // the combo's SelectedValue, then hides the choice from the user.
            comboBoxConfigureSpeedResolution.SelectedIndex = 1;
            coilsBits.HighSpeedResolution = (LANNERIO.DRHX.Coils_t.HighSpeedResolution_t)comboBoxConfigureSpeedResolution.SelectedValue;
            labelConfigureSpeedResolution.Visible = false;
            comboBoxConfigureSpeedResolution.Visible = false;
        }
        else
        {
            comboBoxConfigureMotorType.SelectedIndex = 5; //DC Brushless
            labelConfigureSpeedResolution.Visible = true;
            comboBoxConfigureSpeedResolution.Visible = true;
        }
        
        // Runs after the drive type is stored, because NumericUpDownConfigure_RPMHZ reads the unit
        // from holdingRegister; the refresh at the end may reset the decimal places again.
        NumericUpDownConfigure_RPMHZ(numericUpDownConfigureRPMMin, labelConfigureMinRPM);
        NumericUpDownConfigure_RPMHZ(numericUpDownConfigureRPMMax, labelConfigureMaxRPM);

        if (holdingRegister.DriveType == LANNERIO.DRHX.HoldingRegister_t.DriveTypeEnum.AC_MotorOpenLoop)
        {
            labelConfigureUminHz.Visible = true;
            labelConfigureFreqUmax.Visible = true;
            labelConfigureExpSet.Visible = true;
            numericUpDownConfigureUminHz.Visible = true;
            numericUpDownConfigureFreqUmax.Visible = true;
            numericUpDownConfigureExpSet.Visible = true;
        }
        else
        {
            labelConfigureUminHz.Visible = false;
            labelConfigureFreqUmax.Visible = false;
            labelConfigureExpSet.Visible = false;
            numericUpDownConfigureUminHz.Visible = false;
            numericUpDownConfigureFreqUmax.Visible = false;
            numericUpDownConfigureExpSet.Visible = false;
        }
        // Motor and rotor variant controls are only shown for PM drives.
        tableLayoutPanelConfigureMotorVariant.Visible = holdingRegister.DriveType == LANNERIO.DRHX.HoldingRegister_t.DriveTypeEnum.PM;
        tableLayoutPanelConfigureRotorVariant.Visible = holdingRegister.DriveType == LANNERIO.DRHX.HoldingRegister_t.DriveTypeEnum.PM;
        comboBoxConfigureMotorVariant.Visible = holdingRegister.DriveType == LANNERIO.DRHX.HoldingRegister_t.DriveTypeEnum.PM;
        comboBoxConfigureRotorVariant.Visible = holdingRegister.DriveType == LANNERIO.DRHX.HoldingRegister_t.DriveTypeEnum.PM;
        labelConfigureRotorVariant.Visible = holdingRegister.DriveType == LANNERIO.DRHX.HoldingRegister_t.DriveTypeEnum.PM;
        labelConfigureMotorVariant.Visible = holdingRegister.DriveType == LANNERIO.DRHX.HoldingRegister_t.DriveTypeEnum.PM;

        // Passing sender on lets tabPageConfigureUpdate skip rewriting the drive type box that
        // started this change.
        tabPageConfigureUpdate(sender);
    }

    /// <summary>
    /// Reads the Configure data by running the same start handler as the tab's button, with the tab
    /// page as sender and no event arguments.
    /// </summary>
    private void ConfigureGetDataFromDrive()
    {
        ButtonStartBackgroundWorkerClick(tabPageConfigure, null);
    }

    #region Operate tab

    /// <summary>
    /// Initialization call for the operate tab
    /// </summary>

    private void
        tabPageOperateInit()
    {


        // Each setting falls back to its default when not configured: 500 ms refresh, 60 s on the
        // graph, 60 s in RAM and 1000 ms between file writes.
        int operateRefreshTimeMs;

        operateRefreshTimeMs = getAppsetting_int("OperateRefreshTimeMs", 500);
        int operateVisibleLoggingTime = getAppsetting_int("OperateLogTimeOnGraph", 60);
        int operateLoggingTime = getAppsetting_int("OperateLogTimeInRam", 60);
        int logToFile = getAppsetting_int("OperateLogToFileIntervalMs", 1000);

        // The logging time has to be greater or equal to the visible time.
        operateLoggingTime = Math.Max(operateLoggingTime, operateVisibleLoggingTime);

        // With 60 s in RAM and 120 s on the graph, Math.Max above raises the RAM span to 120 s.
        timerOperate.Interval = operateRefreshTimeMs;
        this.Operate_LoggingTimeSpanInRam = TimeSpan.FromSeconds(operateLoggingTime);
        this.Operate_LoggingTimeSpanInGraph = TimeSpan.FromSeconds(operateVisibleLoggingTime);
        this.Operate_LoggingTimeSpanLogToFile = TimeSpan.FromMilliseconds(logToFile);
        // Nine plot entries are created, each starting on axis 0.
        operateLinePlot = new OperateLinePlotStruct[9];

        for (int i = 0; i < operateLinePlot.Length; ++i)
        {
            operateLinePlot[i] = new OperateLinePlotStruct();
            operateLinePlot[i].axes = 0;
        }



        // A new collection replaces any previously logged operating data.
        OperatingDataCollection = new LANNERIO.TimeStampDataCollection<LANNERIO.DRHX.OperateData_t>();

        // Default Y axes are motor RPM on axis 1 and input power on axis 2, set before the first
        // chart update.
        radioButtonOperateMotorRPM_graphYAxis_1.Checked = true;
        radioButtonOperateInputPower_graphYAxis_2.Checked = true;
       OperateUpdateDataChart();

        // Update chart if AvgRPM checkbox changed
        CheckBoxOperateGraphShowPerRotationCheckedChanged(this, new EventArgs());

    }


    /// <summary>
    /// Temperature display and its graph axis choices are only shown at OJINTERN access level.
    /// </summary>
    private void
    OperateApplyAccessLevel()
    {
        labelOperateTemp.Visible = AccessLevel == AccessLevel_t.OJINTERN;
        textBoxOperateTemp.Visible = AccessLevel == AccessLevel_t.OJINTERN;
        radioButtonOperateTemp_graphYAxis_1.Visible = AccessLevel == AccessLevel_t.OJINTERN;
        radioButtonOperateTemp_graphYAxis_2.Visible = AccessLevel == AccessLevel_t.OJINTERN;

     
    }



    private void
        TabPageOperateEnter(object sender, EventArgs e)
    {


        RPMValueChanged(null, null); // Update drive with current values



        // The reset alarm button is set to its idle color, in line with the alarm and blink flags
        // cleared below.
        buttonOperateResetAlarm.BackColor = Color.Olive;
        // Flags are cleared under operateData.SyncLock, the same lock the leave handler takes when
        // it changes On_Off.
        lock (operateData.SyncLock)
        {
            operateData.ResetAlarm = false;
            operateData.ResetDataSetFlag();
        operateAlarmActive = false;
        operateAlarmBlinkState = false;
        operateData.ResetDataSetFlag();
        operateData.ResetUserHasChangedDataFlag();

        }

        // The timer starts only after the flags are reset, so the first tick sees the cleared
        // state.
        timerOperate.Start();

    }

    private void
        TabPageOperateLeave(object sender, EventArgs e)
    {
        lock (operateData.SyncLock)
        {
            // && binds tighter than ||, so Protocol always turns the drive off when the tab is
            // left. Analog turns it off only if the user has changed control data.
            if (operateData.SpeedControlSource == LANNERIO.DRHX.Coils_t.SpeedControlSource_t.Protocol
                || operateData.SpeedControlSource == LANNERIO.DRHX.Coils_t.SpeedControlSource_t.Analog
                && operateData.UserHasChangedControlData)
            {
                // stop if we loose focus
                operateData.On_Off = false;
            }
        }

        // One tick runs directly with the updated operateData before the timer is stopped, so no
        // later timer tick follows it.
        TimerOperateTick(sender, e);

        timerOperate.Stop();

        
        // Clears the pull rate shown in the status bar while the Operate tab is not active.
        toolStripStatusLabelPullRate.Text = "";
    }








    #endregion

    }
}
