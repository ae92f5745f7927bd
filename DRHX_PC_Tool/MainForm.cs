/*
 * Holds part of a Windows Forms main window for a motor drive tool: the constants it builds file
 * dialogs, graph curves and access checks from, its state fields per tab, the controls it owns and
 * a set of event handlers. The firmware config context menu works in two steps that must stay in
 * order. Its Opening handler stores the box the menu was opened on in the menu item's Tag, and the
 * item's Click handler reads that Tag back, loads the named file and switches to the editor tab.
 * The About tab is laid out by stacking logo images down a panel and placing the about text under
 * the last one. Other handlers recolour buttons when they are enabled or disabled, keep the mouse
 * wheel from changing the RPM setpoint, show a help text and write timestamped debug lines through
 * a log4net logger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Config;
using Microsoft.Win32;
using NPlot;

using LANNERIO;
using LANNERIO.DRHX;
using LANNERIO.DataTypes;
using LANNERIO.DV.Common;

namespace DRHX_PC_Tool
{
    public partial class MainForm : Form
    {
        #region Constants

        /// <summary>
        /// Starts and ends with a backslash, so a folder can be put in front of it and a file name
        /// after it without adding separators.
        /// </summary>
        private const string AppsettingsPath = @"\Northwind Controls\Northwind DRHX PC Tool\";

        /// <summary>
        /// Bare file names with no folder part; opened as they are, they would resolve against the
        /// process's current directory rather than any settings folder.
        /// </summary>
        private const string Default_ToolConfigFileName = @"ToolConfig.xml";
        private const string Default_LoggingFileName = @"DRHX_Download.log";

        /// <summary>
        /// Full key name including the hive prefix, which is the form Registry.GetValue and
        /// Registry.SetValue from Microsoft.Win32 accept as their key argument.
        /// </summary>
        private const string registryPath = @"HKEY_CURRENT_USER\Software\Northwind Controls\Northwind DRHX PC Tool\";

        // File dialog filter text
        private const string fileDialogFilterMotor = ".mcf";
        /// <summary>
        /// Extensions keep their leading dot so the filters below can put "*" in front of them and
        /// get a usable pattern.
        /// </summary>
        private const string fileDialogFilterRotor = ".rcf";
        private const string fileDialogFilterController = ".ccf";
        private const string fileDialogFilterUser = ".udf";

        /// <summary>
        /// Each filter has the form "description|pattern": this one is joined at compile time into
        /// "Motor config file *.mcf|*.mcf". A file dialog shows the text before the bar in its type
        /// list and matches files with the pattern after it.
        /// </summary>
        private const string fileDialogFilterMotorConfig = "Motor config file *" + fileDialogFilterMotor + "|*" + fileDialogFilterMotor;
        private const string fileDialogFilterRotorConfig = "Rotor Config File *" + fileDialogFilterRotor + "|*" + fileDialogFilterRotor;
        private const string fileDialogFilterUserData = "User Data File *" + fileDialogFilterUser + "|*" + fileDialogFilterUser;
        /// <summary>
        /// Two filters joined with one more "|" give a dialog with both entries in its type list,
        /// e.g. a current format and its .bin counterpart.
        /// </summary>
        private const string fileDialogFilterUserDataLegacy = "Lagecy User Data File *.bin|*.bin";
        private const string fileDialogFilterControllerConfig = "Controller Config file *" + fileDialogFilterController + "|*" + fileDialogFilterController;
        private const string fileDialogFilterControllerConfigLegacy ="Lagecy Controller Config File *.bin|*.bin";
        private const string fileDialogFilterSRecord = "S-Record File *.s|*.s";
        private const string fileDialogFilterControllerLog = "Controller Log File *.clf|*.clf";
        private const string fileDialogFilterConfigDescriptor = "Config descriptor *.xml | *.xml";
        /// <summary>
        /// Same description and pattern form as above; the XML, CSV and text filters are for export
        /// and import and carry no extension constant of their own.
        /// </summary>
        private const string fileDialogFilterXML = "Extensible Markup Language *.xml|*.xml";
        private const string fileDialogFilterCSV = "Comma separated values *.csv|*.csv";
        private const string fileDialogFilterTXT = "Text file *.txt|*.txt";

        // ConfigGenerator string format
        private const string ConfigGeneratorStringFormat = @"0.#####";

        /// <summary>
        /// Number of curves in the operate graph; OperateGraphLabel, OperateGraphUnit and
        /// GraphColor each hold nine entries, so any index below this count is valid in all three
        /// arrays.
        /// </summary>
        private const int OperateGraphCount = 9; 

        // Label, unit and colour of each operate graph curve, in curve order (0 MotorRPM ... 8
        // Torque, as CopyToChart in OperateUpdateDataChart numbers them).
        private static readonly string[] OperateGraphLabel = { "Motor RPM", "Artificial rotor RPM", "Temperature", "Input voltage", "Input power", "Output current", "DC bus (peak)", "V motor (peak)", "Torque" };
        /// <summary>
        /// Units line up with the labels by index: index 2 is "Temperature" in °C, index 4 "Input
        /// power" in W and index 8 "Torque" in Nm.
        /// </summary>
        private static readonly string[] OperateGraphUnit = { "rpm", "rpm", "°C", "V", "W", "A", "V", "V", "Nm" };
        /// <summary>
        /// Colour i draws curve i: index 0, Motor RPM, is blue and index 8, Torque, is olive.
        /// Adding a curve needs an entry here as well as in both arrays above and a larger
        /// OperateGraphCount.
        /// </summary>
        private static readonly Color[] GraphColor = { Color.Blue, Color.Green, Color.Red, Color.DarkOrange, Color.Purple, Color.Brown, Color.DarkCyan, Color.Magenta, Color.Olive };

        // MD5 hashes of the access level pass phrases. The real values are not part of this
        // source: these are 16-byte placeholders that are no hash of any text, so every start
        // resolves to the User level. AccessLevel_User differs from the other four.
        private static readonly byte[] AccessLevel_User = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x01 };
        private static readonly byte[] AccessLevel_OJINTERN = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static readonly byte[] AccessLevel_Engineer = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static readonly byte[] AccessLevel_Service = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static readonly byte[] AccessLevel_Production = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        #endregion Constants

        #region Constructor

        /// <summary>
        /// The build number shown in the window title: the revision of the assembly version, as
        /// the tool is not deployed by ClickOnce.
        /// </summary>
        private static int CheckClickOnceVersion()
        {
            // Version.Revision is the fourth of the four numbers in the assembly version
            // (major.minor.build.revision); it comes from the version built into the assembly, not
            // from the file or product version.
            return typeof(MainForm).Assembly.GetName().Version.Revision;
        }

        private string ApplicationProductVersion
        {
            // Application.ProductVersion is read from the executable's informational version when
            // one is set, otherwise from its file version, so it can differ from the assembly
            // version that CheckClickOnceVersion reads.
            get { return Application.ProductVersion; }
        }
        #endregion Constructor

        #region Properties

        /// <summary>
        /// Access levels, ordered: OJINTERN is the highest.
        /// </summary>
        public enum AccessLevel_t
        {
            /// <summary>
            /// Undefined has the value 0, which is also the default of any AccessLevel_t field that
            /// has not been assigned.
            /// </summary>
            Undefined,
            User,
            /// <summary>
            /// USER is an alias with the same value as User (1). Comparisons treat the two as one
            /// level, and turning the value back into text may give either name.
            /// </summary>
            USER = User,
            /// <summary>
            /// The values rise one by one from here: Production 2, Service 3, Engineer 4 and
            /// OJINTERN 5. A check written as "level &gt;= Service" therefore also admits Engineer
            /// and OJINTERN.
            /// </summary>
            Production,
            Service,
            Engineer,
            OJINTERN,
        }

        /// <summary>
        /// One static logger, named after the MainForm type and shared by all instances. TimeStamp
        /// writes through it at Debug level.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(MainForm));

        /// <summary>
        /// Declared readonly, so it can only be set in a constructor or initializer and keeps one
        /// level for the whole life of the window.
        /// </summary>
        private readonly MainForm.AccessLevel_t AccessLevel;
        LANNERIO.DRHX.DRHX_Tool_Config_t config;
        LANNERIO.DRHX.DRHX_Production_Config_t productionConfig;
        #endregion Properties

        #region Fileds

        #region Setup

        /// <summary>
        /// A ushort, so it holds only 0 to 65535.
        /// </summary>
        private ushort productIDPassword;
        private bool SetupEventDisable;
        #endregion Setup

        #region Operate

        private bool operateAlarmActive;
        private bool operateAlarmBlinkState;
        private DateTime operateAlarmBlinkStateNextShift;
        private DateTime operateTestmodeLEDBlinkStateNextShift;
        private DateTime operateLogLastSaveToFile;
        private bool operateDisableRPMSetEvent;
        private bool operateDisableRPMSetAndON_OFF_Update;
        private LANNERIO.TimeStampDataCollection<LANNERIO.DRHX.OperateData_t> OperatingDataCollection;
        /// <summary>
        /// OperateLinePlotStruct is a value type. Writing operateLinePlot[i].axes changes the
        /// element in place, while copying an element into a local and changing that copy leaves
        /// the array as it was.
        /// </summary>
        private MainForm.OperateLinePlotStruct[] operateLinePlot;

        /// <summary>
        /// One curve of the operate graph and the Y axis it is drawn on.
        /// </summary>
        private struct OperateLinePlotStruct
        {
            public int axes;
            public NPlot.LinePlot linePlot;
        }

        private NPlot.Legend operateLinePlotLegend;
        private bool Operate_LogToFileEnabled;
        #endregion Operate

        #region Log

        private LANNERIO.DataTypes.Config_t logUserConfig;
        #endregion Log
        #endregion Fields

        #region NotifyPropertyChanged

        #endregion NotifyPropertyChanged


        #region Events
        #region Form Events

        /// <summary>
        /// The part of the form's Load handling that lays out the About tab logos and hides the
        /// Configure tool tips. Called from MainFormLoad.
        /// </summary>
        private void LayoutAboutLogosAndHideToolTips()
        {
            // Show all logo images
            this.panelAboutLogo.Left = 0;
            // The panel is stretched to the full tab width first, because each logo's Left below
            // is centred against panelAboutLogo.Width.
            this.panelAboutLogo.Width = this.tabPageAbout.Width;
            // The resource manager of this assembly's own resources. GetObject returns null for a
            // name it does not find.
            ResourceManager resourceManager = DRHX_PC_Tool.Properties.Resources.ResourceManager;
            {
                // The first logo is looked up for the current culture, and the resource manager
                // falls back to the neutral resources when no culture-specific image exists.
                Image oJLogoImage = (Image)resourceManager.GetObject("OJ_Electronics_logo_Highres", System.Globalization.CultureInfo.CurrentCulture);
                // Fixed gap in pixels from the top of the panel to the first logo.
                const int topMargin = 100;
                // Setting Parent in the initializer adds the box to panelAboutLogo.Controls, so no
                // separate Controls.Add call is needed.
                PictureBox pictureBox = new PictureBox()
                {
                    BackColor = System.Drawing.Color.Transparent,
                    Image = oJLogoImage,
                    Top = topMargin,
                    Parent = this.panelAboutLogo,
                };
                // Centres the box. With a panel 600 wide and a box 100 wide, Left is (600 - 100) /
                // 2 = 250. Integer division drops the half pixel, so a 601-wide panel also gives
                // 250.
                pictureBox.Left = (this.panelAboutLogo.Width - pictureBox.Width) / 2;

                // Counts the logos placed so far; the Top of the next logo is derived from it.
                int numberOfLogos = 1;
                // Running position for the about text: with a first logo 80 high it stands at 100
                // + 80 = 180.
                int topForNextLogo = topMargin + oJLogoImage.Height;
                // Covers the second and third logos only. If either image is missing, GetObject
                // returns null and reading its Height throws. The catch then skips the remaining
                // logos and leaves topForNextLogo at the last completed value.
                try
                {
                    oJLogoImage = (Image)resourceManager.GetObject(@"OJ_Comfort_logo_Highres_Black", System.Globalization.CultureInfo.CurrentCulture);
                    pictureBox = new PictureBox()
                    {
                        BackColor = System.Drawing.Color.Transparent,
                        Image = oJLogoImage,
                        Top = topMargin + numberOfLogos * oJLogoImage.Height,
                        Parent = this.panelAboutLogo,
                        Left = (this.panelAboutLogo.Width - pictureBox.Width) / 2,
                    };
                    // Continuing the example with every logo 80 high: 180 + 80 + 60 = 320.
                    topForNextLogo = topForNextLogo + oJLogoImage.Height + 60;
                    numberOfLogos++;

                    oJLogoImage = (Image)resourceManager.GetObject(@"OJ_Energy_logo_Highres_Black", System.Globalization.CultureInfo.CurrentCulture);
                    pictureBox = new PictureBox()
                    {
                        BackColor = System.Drawing.Color.Transparent,
                        Image = oJLogoImage,
                        Top = topMargin + numberOfLogos * (oJLogoImage.Height + 60),
                        Parent = this.panelAboutLogo,
                        Left = (this.panelAboutLogo.Width - pictureBox.Width) / 2,
                    };
                    // After the third logo the example reaches 320 + 80 + 100 = 500.
                    topForNextLogo = topForNextLogo + oJLogoImage.Height + 100;
                    numberOfLogos++;
                }
                catch
                {
                    //No image found
                }
                // Runs after the try/catch whether or not the optional logos were found. In the
                // example the text goes to 500 with all three logos and to 180 with only the
                // first.
                this.textBoxAbout.Top = topForNextLogo;
            }

            //Hide tool tips for mouse wheel event
            this.toolTip1.Hide(this.comboBoxConfigureRotorGuard);
            // ToolTip.Hide takes the control the tip belongs to; each configure combo box gets its
            // own call, and a box missing from this list keeps its tip.
            this.toolTip1.Hide(this.comboBoxConfigureSpeedControlSource);
            this.toolTip1.Hide(this.comboBoxConfigureSpeedResolution);
            this.toolTip1.Hide(this.comboBoxConfigureStartingVoltage);
            this.toolTip1.Hide(this.comboBoxConfigureStartStopSource);
            this.toolTip1.Hide(this.comboBoxConfigureRotationDirection);
            this.toolTip1.Hide(this.comboBoxConfigureAnalogOutput1);
            this.toolTip1.Hide(this.comboBoxConfigureAnalogInput2);
            this.toolTip1.Hide(this.comboBoxConfigureRelayOutput1);
            this.toolTip1.Hide(this.comboBoxConfigureRelayOutput2);
            this.toolTip1.Hide(this.comboBoxConfigureDigitalOutput1);
            this.toolTip1.Hide(this.comboBoxConfigureDigitalInput1);
            this.toolTip1.Hide(this.comboBoxConfigureDigitalInput2);
            this.toolTip1.Hide(this.comboBoxConfigureDigitalInput3);
            this.toolTip1.Hide(this.comboBoxConfigureDigitalInput4);
            this.toolTip1.Hide(this.comboBoxConfigureMotorVariant);
            this.toolTip1.Hide(this.comboBoxConfigureRotorVariant);
        }
        #endregion
        #region Setup


        #region Time control events
        #endregion Time control events

        /// <summary>
        /// Shares UpdateButtonColor with the Modbus ID search button's handler. The cast assumes
        /// the event is wired only to controls.
        /// </summary>
        private void buttonInfoUpdate_EnabledChanged(object sender, EventArgs e)
        {
            MainForm.UpdateButtonColor((Control)sender);
        }



        /// <summary>
        /// Same recolouring as the info update button, so this button's colour follows its Enabled
        /// state.
        /// </summary>
        private void buttonSetupSearchModbusId_EnabledChanged(object sender, EventArgs e)
        {
            MainForm.UpdateButtonColor((Control)sender);
        }

        /// <summary>
        /// Colours a button by its Enabled state.
        /// </summary>
        private static void UpdateButtonColor(Control control)
        {
            // Enabled gives ButtonGray and disabled gives ButtonDisabled. Because this runs from
            // EnabledChanged, code only needs to set Enabled and the colour follows.
            control.BackColor = control.Enabled ? ApplicationLookAndFeel.ButtonGray : ApplicationLookAndFeel.ButtonDisabled;
        }


        #endregion Setup





        #region Modbus client/server communication


        #endregion Modbus client/server communication

        #region Operate

        #endregion Operate

        #region Tool configurator
        #region Event handler

        #endregion Event handler
        #endregion Tool configurator

        #region Firmware update

        #endregion Firmware update

        #region Log
        #endregion Log

        #region Property changed
        /// <summary>
        /// Runs when the operate worker's DoWork has ended. It writes the same line whether the
        /// work finished, threw or was cancelled, because the RunWorkerCompletedEventArgs are not
        /// read.
        /// </summary>
        private void backgroundWorkerOperate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MainForm.TimeStamp("BackgroundWorker: Operate");
        }

        /// <summary>
        /// Writes the text with the current time as a log line.
        /// </summary>
        private static void TimeStamp(string text)
        {
            // "HH:mm:ss.fff" gives the local 24-hour time with milliseconds, so a call at
            // 14:03:07.250 logs "14:03:07.250 BackgroundWorker: Operate". The line appears only
            // where the log4net configuration passes Debug for this logger.
            log.Debug(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
        }
        #endregion Property changed




        #region Device firmware program

        #region Event handler


        /// <summary>
        /// Reads a file name from the clicked item's Tag, which may be a single text box, a list of
        /// text boxes or a plain path string. If the file is there, it opens it in the config
        /// editor.
        /// </summary>
        private void Firmware_LoadConfigFileName_ContextMenuStripClick(object sender, EventArgs e)
        {
            // Keeps this initial value when the Tag matches none of the three cases or the list is
            // empty, so no load follows.
            string filename = "";
            // The pattern both tests the type and binds the box. A Tag set by
            // contextMenuStripFirmwareConfigFile_Opening from a text box lands in this branch.
            if (((ToolStripItem)sender).Tag is TextBox textBox)
            {
                filename =  textBox.Text;
            }
            else if (((ToolStripItem)sender).Tag is List<TextBox> textBoxList)
            {
                // Only the first box of a list supplies the name. The count check keeps an empty
                // list from throwing ArgumentOutOfRangeException.
                if(textBoxList.Count>0)
                {
                    filename = textBoxList[0].Text;
                }
            }
            else if (((ToolStripItem)sender).Tag is string)
            {
                // A string Tag is taken as the path itself.
                filename = (string)((ToolStripItem)sender).Tag;
            }

            // Loading and switching happen only for a file present on disk. File.Exists also
            // returns false for null, so a box with null text leads nowhere.
            if(System.IO.File.Exists(filename))
            {
                this.Configure_LoadConfig(filename);
                // Selected only after Configure_LoadConfig returns; if that call throws, the tab
                // stays where it was.
                this.tabControlMain.SelectedTab = this.tabPageMotor_Rotor_ControllerConfigEditor;
            }
        }

        /// <summary>
        /// The firmware config file boxes share one context menu: its item gets the box the menu
        /// was opened on, which Firmware_LoadConfigFileName_ContextMenuStripClick reads.
        /// </summary>
        private void contextMenuStripFirmwareConfigFile_Opening(object sender, CancelEventArgs e)
        {
            // Opening fires each time the menu is about to show, before any item can be clicked,
            // so the Tag holds the control of the current opening. SourceControl is the control
            // the menu was opened on.
            this.toolStripMenuItemFirmwareConfigFileOpenInEditor.Tag = this.contextMenuStripFirmwareConfigFile.SourceControl;
        }

        #endregion Event handler
        #endregion Device firmware program


        #region Production program

        #region Event handler
        #region Production write file select
        #endregion Production write file select

        #endregion Event handler

        #endregion Production program

        #region Application


        #endregion Application

        #region Helpers

        #region Communication
        #endregion Communication

        #region Log conversion methods

        #endregion Log conversion methods

        #region Product ID
        #endregion Product ID

        #region Validations
        #endregion Validations

        #region CheckBoxGraph

        #endregion CheckBoxGraph
        #endregion Helpers

        #endregion Events

        /// <summary>
        /// Marking the wheel event handled stops the NumericUpDown from stepping its value when the
        /// wheel turns over it. The cast assumes the HandledMouseEventArgs that Windows Forms
        /// passes for wheel messages.
        /// </summary>
        private void numericUpDownOperateRPMSet_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }


        #region Log Events

        #endregion Log Events

        /// <summary>
        /// Builds the text with AppendLine, which puts a line break after each sentence, and shows
        /// it in a modal box that blocks until the user closes it.
        /// </summary>
        private void buttonConfigureSpeedCompensationHelp_Click(object sender, EventArgs e)
        {
            StringBuilder message = new StringBuilder();
            message.AppendLine("Slip compensation:");
            message.AppendLine("Slip is the difference between the mechanical speed of the rotor and the electrical speed of the magnetic field in the motor.");
            message.AppendLine("Slip compensation speeds up the motor to get the requested speed after the mechanical load.");
            message.AppendLine("This is achieved by increasing the frequency of the inverter which causes an increase in the magnetic field speed.");
            MessageBox.Show(message.ToString(), "Speed control mode");
        }

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureThermistorThreshhold;
        private System.Windows.Forms.Label labelConfigureThermistorThreshhold;
        private System.Windows.Forms.Label labelOperatePurgingActive;
        private LANNERIO.Forms.FlashLed flashLedOperatePurgingActive;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel42;
        private System.Windows.Forms.NumericUpDown numericUpDownSetupBACnetMaxMaster;
        private System.Windows.Forms.Label labelSetupBACnetDeviceObjectID;
        private System.Windows.Forms.NumericUpDown numericUpDownSetupBACnetMAC;
        private System.Windows.Forms.Label labelSetupBACnetMAC;
        private System.Windows.Forms.NumericUpDown numericUpDownSetupBACnetDeviceObjectID;
        private System.Windows.Forms.Label labelSetupBACnetMaxMaster;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSetupBACnet;
        private System.Windows.Forms.GroupBox groupBoxSetupBACnet;
        private System.Windows.Forms.ComboBox comboBoxSetupDeviceSerialBaudrate;
        private System.Windows.Forms.Label labelSetupDeviceSerialBaudrate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel41;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSetupAlternativeModbus;
        private System.Windows.Forms.GroupBox groupBoxSetupModbusAlternative;
        private System.Windows.Forms.ComboBox comboBoxSetupActiveProtocols;
        private System.Windows.Forms.TextBox textBoxInfoBACnetSoftwareVersion;
        private System.Windows.Forms.Label labelInfoBACnetSoftwareVersion;
        private System.Windows.Forms.Button buttonMotorFanConfigDescriptorInsertLine;
        private System.Windows.Forms.Label labelConfigureSpeedCompensation;
        private System.Windows.Forms.ComboBox comboBoxConfigureSpeedCompensation;
        private System.Windows.Forms.Button buttonConfigureSpeedCompensationHelp;
        private System.Windows.Forms.TextBox textBoxOperatePowerIn;
        private System.Windows.Forms.TextBox textBoxLogSpeedStepFailures;
        private System.Windows.Forms.Label labelLogSpeedStepFailures;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigurePurgingRotations;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigurePurgingInterval;
        private System.Windows.Forms.Label labelConfigurePurgingRotations;
        private System.Windows.Forms.Label labelConfigurePurgingInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureHoldingTorque;
        private System.Windows.Forms.Label labelConfigureHoldingTorque;
        private System.Windows.Forms.CheckBox checkBoxProductionRunTestSequence;
        private System.Windows.Forms.NumericUpDown numericUpDownProductionTestSequenceTimeout;
        private System.Windows.Forms.ComboBox comboBoxConfigureSpeedResolution;
        private System.Windows.Forms.Label labelConfigureSpeedResolution;
        private System.Windows.Forms.CheckBox checkBoxProductionModbusAfterProgramming;
        private System.Windows.Forms.NumericUpDown numericUpDownProductionModbusAfterProgramming;
        private System.Windows.Forms.ComboBox comboBoxConfigureAnalogInput2;
        private System.Windows.Forms.Label labelConfigureAnalogInput2;
        private System.Windows.Forms.Label labelConfigureAnalogOutput1;
        private System.Windows.Forms.ComboBox comboBoxConfigureRelayOutput2;
        private System.Windows.Forms.Label labelConfigureDigitalOutput1;
        private System.Windows.Forms.ComboBox comboBoxConfigureDigitalOutput1;
        private System.Windows.Forms.Label labelConfigureDigitalInput4;
        private System.Windows.Forms.ComboBox comboBoxConfigureDigitalInput4;
        /// <summary>
        /// The tool tip that LayoutAboutLogosAndHideToolTips hides on the configure combo boxes.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NumericUpDown numericUpDownInfoProductIdYear;
        private System.Windows.Forms.NumericUpDown numericUpDownInfoProductIdSerialOfBatch;
        private System.Windows.Forms.Label labelInfoProductIDPassword;
        private System.Windows.Forms.NumericUpDown numericUpDownInfoProductIDPassword;
        private System.Windows.Forms.NumericUpDown numericUpDownInfoProductIdProductOrderNumber;
        private System.Windows.Forms.Button buttonInfoProductIdSet;
        private System.Windows.Forms.NumericUpDown numericUpDownInfoProductIdWeek;
        private System.Windows.Forms.TextBox textBoxInfoProductIDName;
        private System.Windows.Forms.TextBox textBoxInfoProductId;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel39;
        private System.Windows.Forms.GroupBox groupBoxInfoProductCode;
        private System.Windows.Forms.ComboBox comboBoxConfigureRotorGuard;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureKFactor;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigurePulsesPerRotation;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureNoOfRetries;
        private System.Windows.Forms.ComboBox comboBoxConfigureDigitalInput3;
        private System.Windows.Forms.ComboBox comboBoxConfigureDigitalInput2;
        private System.Windows.Forms.ComboBox comboBoxConfigureDigitalInput1;
        private System.Windows.Forms.Label labelConfigureDigitalInput2;
        private System.Windows.Forms.Label labelConfigureDigitalInput3;
        private System.Windows.Forms.Label labelConfigureKFaktor;
        private System.Windows.Forms.Label labelConfigurePulsesPerRotation;
        private System.Windows.Forms.Label labelConfigureNoOfRetries;
        private System.Windows.Forms.Label labelConfigureSpeedControl;
        private System.Windows.Forms.Label labelConfigureDigitalInput1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.GroupBox groupBoxConfigureBasicUserDataSettings;
        private System.Windows.Forms.Panel panel2;
        private LANNERIO.Forms.FlashLed flashLedOperateTestModeActive;
        private System.Windows.Forms.Label labelOperateTestModeActive;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.CheckBox checkBoxOperateGraphShowRotorGuardePulses;
        private System.Windows.Forms.NumericUpDown numericUpDownOperationGrafRotationsToShow;
        private System.Windows.Forms.CheckBox checkBoxOperateGraphShowPerRotation;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelPullRate;
        private System.Windows.Forms.TextBox textBoxOperateVMotorPeak;
        private System.Windows.Forms.TextBox textBoxOperateV_DC_BusPeak;
        private System.Windows.Forms.Label labelOperateTorque;
        private System.Windows.Forms.TextBox textBoxOperateTorque;
        private System.Windows.Forms.RadioButton radioButtonOperateTorque_graphYAxis_1;
        private System.Windows.Forms.RadioButton radioButtonOperateTorque_graphYAxis_2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel28;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel29;
        private System.Windows.Forms.TextBox textBoxOperateLogFilename;
        private System.Windows.Forms.RadioButton radioButtonOperateMotorRPM_graphYAxis_2;
        private System.Windows.Forms.RadioButton radioButtonOperateMotorRPM_graphYAxis_1;
        private System.Windows.Forms.RadioButton radioButtonOperateRotorRPM_graphYAxis_2;
        private System.Windows.Forms.RadioButton radioButtonOperateTemp_graphYAxis_2;
        private System.Windows.Forms.RadioButton radioButtonOperateTemp_graphYAxis_1;
        private System.Windows.Forms.RadioButton radioButtonOperateInputVoltage_graphYAxis_2;
        private System.Windows.Forms.RadioButton radioButtonOperateInputVoltage_graphYAxis_1;
        private System.Windows.Forms.RadioButton radioButtonOperateInputPower_graphYAxis_2;
        private System.Windows.Forms.RadioButton radioButtonOperateInputPower_graphYAxis_1;
        private System.Windows.Forms.RadioButton radioButtonOperateIOut_graphYAxis_2;
        private System.Windows.Forms.RadioButton radioButtonOperateIOut_graphYAxis_1;
        private System.Windows.Forms.RadioButton radioButtonOperateV_DC_Bus_graphYAxis_2;
        private System.Windows.Forms.RadioButton radioButtonOperateV_DC_Bus_graphYAxis_1;
        private System.Windows.Forms.RadioButton radioButtonOperateV_Motor_graphYAxis_2;
        private System.Windows.Forms.RadioButton radioButtonOperateV_Motor_graphYAxis_1;
        private System.Windows.Forms.RadioButton radioButtonOperateRotorRPM_graphYAxis_1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox checkBoxOperateLogToFile;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// NPlot surface of the operate tab; the curves are kept in operateLinePlot, each paired
        /// with the axis it uses.
        /// </summary>
        private NPlot.Windows.PlotSurface2D operatePlotSurface2D1;
        private System.Windows.Forms.TextBox textBoxInfoRotorConfigVariant;
        private System.Windows.Forms.TextBox textBoxInfoRotorConfigVersion;
        private System.Windows.Forms.Label labelInfoRotorConfigVariant;
        private System.Windows.Forms.Label labelInfoRotorConfigVersion;
        private System.Windows.Forms.Button buttonFirmwareRotorSelectFile;
        private System.Windows.Forms.TextBox textBoxFirmwareRotorFile;
        private System.Windows.Forms.Button buttonFirmwareRotorDownload;
        private System.Windows.Forms.GroupBox groupBoxFirmwareRotorConfig;
        private System.Windows.Forms.Label labelConfigureRotorGuard;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureBoostCurrent;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureBoostTime;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigurePulleySize;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureRotorSize;
        private System.Windows.Forms.Label labelConfigureRotorSize;
        private System.Windows.Forms.Label labelConfigurePulleySize;
        private System.Windows.Forms.Label labelConfigureBoostTime;
        private System.Windows.Forms.Label labelConfigureBoostCurrent;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxOperateRotorRPMOut;
        private System.Windows.Forms.Button buttonFirmwareAOCSelectFile;
        private System.Windows.Forms.TextBox textBoxFirmwareAOCFile;
        private System.Windows.Forms.Button buttonFirmwareAOCDownload;
        private System.Windows.Forms.GroupBox groupBoxFirmwareAOC;
        private System.Windows.Forms.Button buttonLogUploade;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelConfigureRotorVariant;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelConfigureMotorVariant;
        private System.Windows.Forms.ComboBox comboBoxConfigureMotorType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxOperateMotorRPMOut;
        private System.Windows.Forms.Label labelConfigureStart_Stop;
        private System.Windows.Forms.SplitContainer splitContainerAbout;
        private System.Windows.Forms.Label labelOperateV_DC_Bus;
        private System.Windows.Forms.Label labelOperateV_Motor;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.TextBox textBoxInfoIOMVersion;
        private System.Windows.Forms.Label labelInfoIOMVersion;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureMaxIOut;
        private System.Windows.Forms.Label labelConfigureMaxIout;
        private System.Windows.Forms.Button buttonSetupDeviceComGet;
        private System.Windows.Forms.Button buttonSetupDeviceComSet;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBoxSetupDeviceComStopBits;
        private System.Windows.Forms.ComboBox comboBoxSetupDeviceComParity;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDownSetupDeviceComModbusID;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.GroupBox groupBoxSetupDeviceMBusSettings;
        private System.Windows.Forms.TextBox textBoxMotorRotorConfigFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogMaxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogMaxUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogMaxValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogMaxTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogAlarmName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogAlarmAlarmType;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogAlarmDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogAlarmTime;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Timer timerSetup;
        private System.Windows.Forms.Button buttonLogSave;
        private System.Windows.Forms.TextBox textBoxLogOperationTime;
        private System.Windows.Forms.Button buttonLogExport;
        private System.Windows.Forms.DataGridView dataGridViewLogAlarm;
        private System.Windows.Forms.DataGridView dataGridViewLogMaxData;
        private System.Windows.Forms.TextBox textBoxLogDeviceStress3;
        private System.Windows.Forms.TextBox textBoxLogDeviceStress2;
        private System.Windows.Forms.TextBox textBoxLogDeviceStress1;
        private System.Windows.Forms.TextBox textBoxLogDeviceStress6;
        private System.Windows.Forms.TextBox textBoxLogDeviceStress5;
        private System.Windows.Forms.TextBox textBoxLogDeviceStress4;
        private System.Windows.Forms.TextBox textBoxLogDeviceStress9;
        private System.Windows.Forms.TextBox textBoxLogDeviceStress8;
        private System.Windows.Forms.TextBox textBoxLogDeviceStress7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.GroupBox groupBoxConfigureDriveType;
        private System.Windows.Forms.GroupBox groupBoxAlarmStress;
        private System.Windows.Forms.Label labelConfigureDriveType;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureDRHX_Type;
        private System.Windows.Forms.Button buttonConfigureSetDRHX_Type;
        private System.Windows.Forms.Label labelLog_MotorCurrent_100_Boost;
        private System.Windows.Forms.Label labelLog_MotorCurrent_85_100;
        private System.Windows.Forms.Label labelLog_MotorCurrent_50_85;
        private System.Windows.Forms.Label labelLog_Power_90;
        private System.Windows.Forms.Label labelLog_Power_70_90;
        private System.Windows.Forms.Label labelLog_Power_40_70;
        private LANNERIO.Forms.VerticalLabel verticalLabelAlarmTemp;
        private System.Windows.Forms.Label labelAlarmMotorMoment;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.Button buttonProductionSave;
        private System.Windows.Forms.Button buttonProductionOpen;
        private System.Windows.Forms.Button buttonFirmwareUserSelectFile;
        private System.Windows.Forms.TextBox textBoxFirmwareUserFile;
        private System.Windows.Forms.Button buttonFirmwareUserDownload;
        private System.Windows.Forms.GroupBox groupBoxFirmwareUserConfig;
        private System.Windows.Forms.TextBox textBoxInfoAlarm;
        private System.Windows.Forms.GroupBox groupBoxInfoAlarmText;
        private System.Windows.Forms.Label labelOperateRPM;
        private System.Windows.Forms.Button buttonMotorRotorConfigGetUserConfig;
        private System.Windows.Forms.Button buttonMotorRotorConfigGetControllerConfig;
        private System.Windows.Forms.TextBox textBoxOperateAlarm;
        private System.Windows.Forms.Button buttonConfigureGetConfig;
        private System.Windows.Forms.ComboBox comboBoxMotorRotorConfigConfigType;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFirmware;
        private System.Windows.Forms.Button buttonFirmwareControllerSelectFile;
        private System.Windows.Forms.TextBox textBoxFirmwareControllerFile;
        /// <summary>
        /// One menu shared by the firmware config file boxes. Its Opening handler copies
        /// SourceControl into the Tag of toolStripMenuItemFirmwareConfigFileOpenInEditor.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFirmwareConfigFile;
        /// <summary>
        /// Its Click handler, Firmware_LoadConfigFileName_ContextMenuStripClick, reads the Tag set
        /// on opening to find the file to load.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFirmwareConfigFileOpenInEditor;
        private System.Windows.Forms.Button buttonFirmwareControllerDownload;
        private System.Windows.Forms.GroupBox groupBoxFirmwareControllerConfig;
        /// <summary>
        /// Gets its logo PictureBoxes at runtime from LayoutAboutLogosAndHideToolTips rather than
        /// from the designer layout.
        /// </summary>
        private System.Windows.Forms.Panel panelAboutLogo;
        private System.Windows.Forms.Button buttonMotorRotorConfigDescriptorOpen;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDefault_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnResolution;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOffset;
        private System.Windows.Forms.Button buttonMotorRotorConfigDescriptorSave;
        private System.Windows.Forms.DataGridView dataGridViewMotorRotorConfig;
        private System.Windows.Forms.Button buttonMotorRotorConfigSendConfig;
        private System.Windows.Forms.Button buttonMotorRotorConfigSaveConfig;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Button buttonMotorRotorConfigGetRotorConfig;
        private System.Windows.Forms.Button buttonMotorRotorConfigGetMotorConfig;
        private System.Windows.Forms.Button buttonMotorRotorConfigOpenConfig;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The wheel handler numericUpDownOperateRPMSet_MouseWheel blocks scrolling changes on this
        /// box.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownOperateRPMSet;
        /// <summary>
        /// The only public control field here, so code outside the form can reach the tab icon
        /// images.
        /// </summary>
        public System.Windows.Forms.ImageList imageListTabPageIcons;
        private System.Windows.Forms.Button buttonConfigureRotorVariantSave;
        private System.Windows.Forms.Button buttonConfigureMotorVariantSave;
        private System.Windows.Forms.Button buttonConfigureRotorVariantDeleteAll;
        private System.Windows.Forms.Button buttonConfigureMotorVariantDeleteAll;
        private System.Windows.Forms.Button buttonConfigureRotorVariantDelete;
        private System.Windows.Forms.Button buttonConfigureMotorVariantDelete;
        private System.Windows.Forms.Button buttonLogClear;
        private System.Windows.Forms.Label labelConfigureRotorVariant;
        private System.Windows.Forms.Label labelConfigureMotorVariant;
        private System.Windows.Forms.Button buttonFirmwareMOCSelectFile;
        private System.Windows.Forms.TextBox textBoxFirmwareMOCFile;
        private System.Windows.Forms.Button buttonFirmwareMOCDownload;
        private System.Windows.Forms.GroupBox groupBoxFirmwareMOC;
        private System.Windows.Forms.Button buttonFirmwareMotorSelectFile;
        private System.Windows.Forms.TextBox textBoxFirmwareMotorFile;
        private System.Windows.Forms.Button buttonFirmwareMotorDownload;
        private System.Windows.Forms.GroupBox groupBoxFirmwareMotorConfig;
        private System.Windows.Forms.Button buttonLogFileOpen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Button buttonConfigureSet;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureRampTimeDown;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureRampTimeUp;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureRPMMax;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureRPMMin;
        private System.Windows.Forms.Label labelConfigureRotationDirection;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labelConfigureMaxRPM;
        private System.Windows.Forms.Label labelConfigureMinRPM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelConfigureControllerConfig;
        private System.Windows.Forms.GroupBox groupBoxConfigure;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.GroupBox groupBoxSetupModbusId;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBoxSetupSerialport;
        private System.Windows.Forms.CheckBox checkBoxProductionSetDefaultRotorVariant;
        private System.Windows.Forms.CheckBox checkBoxProductionSetDefaultMotorVariant;
        private System.Windows.Forms.Label labelLogOperationTime;
        private System.Windows.Forms.Button buttonOperateResetAlarm;
        private System.Windows.Forms.ComboBox comboBoxConfigureMotorVariant;
        private System.Windows.Forms.ComboBox comboBoxConfigureRotorVariant;
        private System.Windows.Forms.TextBox textBoxOperateCurrentOut;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxOperateInputVoltage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxOperateTemp;
        private System.Windows.Forms.Label labelOperateTemp;
        /// <summary>
        /// The tab shown after a firmware config file is opened from the context menu.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageMotor_Rotor_ControllerConfigEditor;
        private System.Windows.Forms.TabPage tabPageFirmware_Config;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.TabPage tabPageConfigure;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button buttonSetupCancel;
        /// <summary>
        /// Recoloured by buttonSetupSearchModbusId_EnabledChanged whenever its Enabled state
        /// changes.
        /// </summary>
        private System.Windows.Forms.Button buttonSetupSearchModbusId;
        private System.Windows.Forms.ComboBox comboBoxSetupSerialBaudRate;
        private System.Windows.Forms.ComboBox comboBoxSetupSerialStopBits;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxSetupSerialParity;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timerOperate;
        private System.Windows.Forms.GroupBox groupBoxOperatePecSet;
        private System.Windows.Forms.TrackBar trackBarOperateRPMSet;
        /// <summary>
        /// Its RunWorkerCompleted handler only writes a timestamped debug line.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerOperate;
        private System.Windows.Forms.Button buttonOperateStartStop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TabPage tabPageOperate;
        private System.Windows.Forms.NumericUpDown numericUpDownProductionMotorVariant;
        private System.Windows.Forms.NumericUpDown numericUpDownProductionRotorVariant;
        private System.Windows.Forms.GroupBox groupBoxInfoVersion;
        private System.ComponentModel.BackgroundWorker backgroundWorkerProgram;
        private System.Windows.Forms.Button buttonProductionProgramCancel;
        private System.Windows.Forms.Button buttonProductionProgramStart;
        private System.Windows.Forms.TextBox textBoxProductionMOC_SW_File;
        private System.Windows.Forms.TextBox textBoxProductionAOC_SW_File;
        private System.Windows.Forms.Button buttonProductionWriteMOC_SW_Select;
        private System.Windows.Forms.Button buttonProductionWriteAOC_SW_Select;
        private System.Windows.Forms.CheckBox checkBoxProductionWriteMOC_SW;
        private System.Windows.Forms.CheckBox checkBoxProductionWriteAOC_SW;
        private System.Windows.Forms.TextBox textBoxProductionUserConfigFile;
        private System.Windows.Forms.Button buttonProductionWriteUserConfigSelect;
        private System.Windows.Forms.CheckBox checkBoxProductionWriteUserConfig;
        private System.Windows.Forms.TextBox textBoxProductionRotorConfigFiles;
        private System.Windows.Forms.Button buttonProductionWriteRotorConfigSelect;
        private System.Windows.Forms.CheckBox checkBoxProductionWriteRotorConfig;
        private System.Windows.Forms.TextBox textBoxProductionMotorConfigFiles;
        private System.Windows.Forms.Button buttonProductionWriteMotorConfigSelect;
        private System.Windows.Forms.CheckBox checkBoxProductionWriteMotorConfig;
        private System.Windows.Forms.TextBox textBoxProductionControllerConfigFile;
        private System.Windows.Forms.Button buttonProductionWriteControllerConfigSelect;
        private System.Windows.Forms.CheckBox checkBoxProductionWriteControllerConfig;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelProduction;
        private System.Windows.Forms.TabPage tabPageProduction;
        private System.Windows.Forms.NumericUpDown numericUpDownSetupSerialPortModBusId;
        private System.Windows.Forms.Label labelComPort;
        private System.Windows.Forms.ComboBox comboBoxSetupSerialComPort;
        private System.Windows.Forms.TabPage tabPageSetup;
        private System.ComponentModel.BackgroundWorker backgroundWorkerGetVersion;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Its Top is set from the height of the stacked logos, so it sits under the last logo
        /// placed.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxAbout;
        /// <summary>
        /// Recoloured by buttonInfoUpdate_EnabledChanged through UpdateButtonColor.
        /// </summary>
        private System.Windows.Forms.Button buttonInfoUpdate;
        private System.Windows.Forms.TextBox textBoxInfoMotorConfigVersion;
        private System.Windows.Forms.TextBox textBoxInfoMotorConfigVariant;
        private System.Windows.Forms.TextBox textBoxInfoControllerConfigVersion;
        private System.Windows.Forms.TextBox textBoxInfoControllerConfigVariant;
        private System.Windows.Forms.TextBox textBoxInfoMOC_Boot_SW_Version;
        private System.Windows.Forms.TextBox textBoxInfoMOC_SW_Version;
        private System.Windows.Forms.TextBox textBoxInfoAOC_Boot_SW_Version;
        private System.Windows.Forms.TextBox textBoxInfoAOC_SW_Version;
        private System.Windows.Forms.TextBox textBoxInfoAOC_SW_Variant;
        private System.Windows.Forms.Label labelInfoMotorConfigVersion;
        private System.Windows.Forms.Label labelInfoMotorConfigVariant;
        private System.Windows.Forms.Label labelInfoControllerConfigVersion;
        private System.Windows.Forms.Label labelInfoControllerConfigVariant;
        private System.Windows.Forms.Label labelInfoMOC_Boot_Version;
        private System.Windows.Forms.Label labelInfoMOC_SW_Version;
        private System.Windows.Forms.Label labelInfoAOC_Boot_Version;
        private System.Windows.Forms.Label labelInfoAOC_SW_Ver;
        private System.Windows.Forms.Label labelInfoSWVar;
        /// <summary>
        /// Its width sets the width of panelAboutLogo and so the centre of each logo.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.TextBox textBoxInfoDRHXType;
        private System.Windows.Forms.Label labelInfoDRHXType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelInfoVersion;
        private System.Windows.Forms.TabPage tabPageInfo;
        /// <summary>
        /// Assigning SelectedTab switches the visible tab in code, as the context menu handler does
        /// after a load.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.AGauge AGaugeOperateSpeed;
        private System.Windows.Forms.ComboBox comboBoxConfigureRotationDirection;
        private System.Windows.Forms.ComboBox comboBoxConfigureStartStopSource;
        private System.Windows.Forms.ComboBox comboBoxConfigureSpeedControlSource;
        private System.Windows.Forms.Label labelConfigureRelayOutput1;
        private System.Windows.Forms.ComboBox comboBoxConfigureAnalogOutput1;
        private System.Windows.Forms.Label labelConfigureRelayOutput2;
        private System.Windows.Forms.ComboBox comboBoxConfigureRelayOutput1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxInfoUserConfigVersion;
        private System.Windows.Forms.TextBox textBoxInfoUserConfigVariant;
        private System.Windows.Forms.Label labelConfigureUminHz;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureUminHz;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureFreqUmax;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureExpSet;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureFixedSpeed;
        private System.Windows.Forms.Label labelConfigureFreqUmax;
        private System.Windows.Forms.Label labelConfigureExpSet;
        private System.Windows.Forms.Label labelConfigureFixedSpeed;
        private System.Windows.Forms.Label labelOperateFixedSpeedActive;
        private LANNERIO.Forms.FlashLed flashLedOperateFixedSpeedActive;
        private System.Windows.Forms.Label labelConfigureStartingVoltage;
        private System.Windows.Forms.ComboBox comboBoxConfigureStartingVoltage;
        private System.Windows.Forms.Label labelConfigureACMotorPolePairs;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureACMotorPolePairs;
        private System.Windows.Forms.Label labelConfigureGearRatio;
        private System.Windows.Forms.NumericUpDown numericUpDownConfigureGearRatio;
        #endregion Controls
    }
}
