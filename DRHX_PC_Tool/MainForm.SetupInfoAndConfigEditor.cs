/*
 * Handles the Setup, Info, About and config editor tabs of the main form. While the Setup tab is
 * shown, a timer keeps the serial port list in step with the ports the system reports.
 * SetupEventHandler works out which control raised an event and copies that control's value into
 * holdingRegister, coilsBits or config.Port; the Get and Set buttons run the other way, filling
 * the controls from the register objects while SetupEventDisable is raised. Config editing centres
 * on the shared ControllerMotorRotorUserConfig field: loading a file or descriptor replaces it,
 * and saving, sending and the grid read from it. Setting the product ID and fetching or sending a
 * config are passed to ButtonStartBackgroundWorkerClick with the original sender.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using NPlot;
using LANNERIO;
using LANNERIO.DRHX;
using LANNERIO.DV.Common;
using LANNERIO.DataTypes;

namespace DRHX_PC_Tool
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Called on every setup timer tick, and its sender is never used. It brings ComportList up
        /// to date with the ports the system reports and then restores the combo box selection.
        /// </summary>
        private void ComboBoxComPortRefresh(object sender, EventArgs e)
        {
            
            String[] portNames = SerialPort.GetPortNames();
            // changedPorts is the symmetric difference between the ports the system reports now and the
            // cached ComportList. It is empty when nothing was plugged in or removed, so an
            // unchanged port set costs no list or combo box work on each timer tick.
            String[] changedPorts = portNames.Union(ComportList).Except(portNames.Intersect(ComportList)).ToArray();
            if (changedPorts.Length > 0)
            {
                // The selected port name is saved before ComportList is changed, so the same port
                // can be selected again once the list has been updated.
                String selectedComport = comboBoxSetupSerialComPort.Text;
                // Adds newly found ports. A port that is already in the list is skipped, so no
                // entry appears twice.
                foreach (String com in portNames)
                {
                    if (!ComportList.Contains(com))
                    {
                        ComportList.Add(com);
                    }
                }
                
                // Removes ports that have gone. Walking from the end keeps RemoveAt from shifting
                // entries that are not yet checked. For example, if the system now reports {COM1,
                // COM3} and the cache holds {COM1, COM2}, COM3 is added, COM2 is removed, and the
                // cache ends as {COM1, COM3}.
                for (int i = ComportList.Count - 1; i >= 0; i--)
                {
                    if (!portNames.Contains(ComportList[i]))
                    {
                        ComportList.RemoveAt(i);
                    } 
                }
                if (comboBoxSetupSerialComPort.Items.Count > 0)
                {                    
                    // The old selection is restored only if that port is still in the items.
                    // Otherwise the combo box keeps whatever selection it now has.
                    if (!string.IsNullOrEmpty(selectedComport) && comboBoxSetupSerialComPort.Items.Contains(selectedComport))
                    {
                        comboBoxSetupSerialComPort.SelectedItem = selectedComport;
                    }
                    // Fire a fake comboboxSetupEventHandler
                    SetupEventHandler(comboBoxSetupSerialComPort, new EventArgs());
                }                
            }
        }

        #region Tab Handler
        /// <summary>
        /// Port polling runs only while the Setup tab is open.
        /// </summary>
        void tabPageSetupEnter(object sender, EventArgs e)
        {
            this.timerSetup.Start();
        }

        void TabPageSetupLeave(object sender, EventArgs e)
        {
            // Stops port polling and asks the version worker to cancel. CancelAsync only requests
            // cancellation, so the worker may still be running when this method returns.
            this.timerSetup.Stop();
            backgroundWorkerGetVersion.CancelAsync();
        }


        #endregion

        void TimerSetupTick(object sender, EventArgs e)
        {            
            ComboBoxComPortRefresh(tabPageSetup, e);
        }
        #region Setup Page Handler


        /// <summary>
        /// A Format handler that shows ProtocolAutodetect_t values as readable text. Values of any
        /// other type are left unchanged.
        /// </summary>
        private void ComboBoxSetupFormat(object sender, ListControlConvertEventArgs e)
        {
            if (e.Value is Coils_t.ProtocolAutodetect_t)
            {
                e.Value = Coils_t.ProtocolAutodetectToString((Coils_t.ProtocolAutodetect_t)e.Value);
            }
        }

        /// <summary>
        /// The single handler for all setup controls. The sender's identity decides which single
        /// value is copied. Every branch, including the unknown-sender branch, ends with a
        /// visibility update. An early return skips that update too.
        /// </summary>
        private void SetupEventHandler(object sender, EventArgs e)
        {        
            if (SetupEventDisable)
            {
                return;
            }

            if (comboBoxSetupActiveProtocols.Equals(sender))
            {               
                // The selected item is unboxed straight to the enum, so the combo box must be
                // bound to ProtocolAutodetect_t values.
                Coils_t.ProtocolAutodetect_t activeProtocols = (Coils_t.ProtocolAutodetect_t)comboBoxSetupActiveProtocols.SelectedItem;
                coilsBits.SetActiveProtocolAndAutodetection(activeProtocols);               
            }
            else if (comboBoxSetupDeviceSerialBaudrate.Equals(sender))
            {
                holdingRegister.Baudrate = (int)comboBoxSetupDeviceSerialBaudrate.SelectedItem;
            }
            else if (numericUpDownSetupDeviceComModbusID.Equals(sender))
            {
                // The decimal-to-ushort cast truncates toward zero. It throws OverflowException
                // when the value lies outside 0 to 65535, so the control's limits must stay inside
                // that range.
                holdingRegister[HoldingRegister.ModbusID] = (ushort)numericUpDownSetupDeviceComModbusID.Value;
            }
            else if (comboBoxSetupDeviceComParity.Equals(sender))
            {
                holdingRegister.Parity = (Parity)comboBoxSetupDeviceComParity.SelectedItem;
            }
            else if (comboBoxSetupDeviceComStopBits.Equals(sender))
            {
                holdingRegister.StopBit = (StopBits)comboBoxSetupDeviceComStopBits.SelectedItem;
            }
            else if (numericUpDownSetupBACnetMAC.Equals(sender))
            {
                holdingRegister[HoldingRegister.BACnetMAC] = (ushort)numericUpDownSetupBACnetMAC.Value;
            }
            else if (numericUpDownSetupBACnetDeviceObjectID.Equals(sender))
            {
                holdingRegister.BACnetDeviceObjectInstance = (int)numericUpDownSetupBACnetDeviceObjectID.Value;
            }
            else if (numericUpDownSetupBACnetMaxMaster.Equals(sender))
            {
                holdingRegister[HoldingRegister.BACnetMaxMaster] = (ushort)numericUpDownSetupBACnetMaxMaster.Value;
            }
            else if (buttonSetupDeviceComGet.Equals(sender) || buttonSetupDeviceComSet.Equals(sender))
            {
                // The flag is raised so that the control assignments below cannot write back into
                // the register objects while the controls are being filled. Any change event that
                // reaches this handler returns at the top.
                SetupEventDisable = true;
                // The Setup page is populated for the device version before any values are copied
                // in.
                tabPageSetupPopultate(coilsBits.Version);
                List<Coils_t.ProtocolAutodetect_t> protocolChoices = (List<Coils_t.ProtocolAutodetect_t>)comboBoxSetupActiveProtocols.DataSource;
                Coils_t.ProtocolAutodetect_t deviceProtocols = coilsBits.GetActiveProtocolAndAutodetection();
                // A protocol combination reported by the device but missing from the choice list
                // is added. Otherwise selecting it below would have no matching item.
                if (!protocolChoices.Contains(deviceProtocols))
                {
                    protocolChoices.Add(deviceProtocols); 
                    // A new list object is assigned, so the combo box rebinds and shows the added
                    // entry. Assigning the same list reference again would not refresh the items.
                    comboBoxSetupActiveProtocols.DataSource = protocolChoices.ToList();
                }
                
                // This forces an event
                comboBoxSetupActiveProtocols.SelectedItem = deviceProtocols;

                

                comboBoxSetupDeviceSerialBaudrate.SelectedItem = holdingRegister.Baudrate;

                SetNumberBoxWithAutoLimit(numericUpDownSetupDeviceComModbusID, holdingRegister[HoldingRegister.ModbusID]);

                comboBoxSetupDeviceComParity.SelectedItem = holdingRegister.Parity;
                comboBoxSetupDeviceComStopBits.SelectedItem = holdingRegister.StopBit;

                // The BACnet fields are filled only for device versions that support BACnet.
                // Without BACnet, those boxes keep their previous values.
                if (DRHX.HasBACnet(coilsBits.Version))
                {

                    SetNumberBoxWithAutoLimit(numericUpDownSetupBACnetMAC, holdingRegister[HoldingRegister.BACnetMAC]);
                    SetNumberBoxWithAutoLimit(numericUpDownSetupBACnetDeviceObjectID, holdingRegister.BACnetDeviceObjectInstance);
                    SetNumberBoxWithAutoLimit(numericUpDownSetupBACnetMaxMaster, holdingRegister[HoldingRegister.BACnetMaxMaster]);
                }


                // With the flag lowered again, the SetupUpdateVisibility call at the end of this
                // method runs and matches the group boxes to the protocol just selected.
                SetupEventDisable = false;
            }
            else if (comboBoxSetupSerialBaudRate.Equals(sender))
            {
                config.Port.BaudRate = (int)comboBoxSetupSerialBaudRate.SelectedItem;
            }
            else if (numericUpDownSetupSerialPortModBusId.Equals(sender))
            {
                // Convert.ToByte rounds to the nearest integer and throws OverflowException above
                // 255. The up-down control's range limits what it can receive.
                config.Port.ModBusID = Convert.ToByte(numericUpDownSetupSerialPortModBusId.Value);
            }
            else if (comboBoxSetupSerialParity.Equals(sender))
            {
                // The combo box text is parsed as an enum name. Parsing falls back to Parity.None,
                // and to StopBits.One for stop bits, when the text does not match a name.
                config.Port.parity = StaticExtentionClass.ParseEnum<Parity>(comboBoxSetupSerialParity.Text, Parity.None);
            }
            else if (comboBoxSetupSerialComPort.Equals(sender))
            {
                config.Port.ComPort = comboBoxSetupSerialComPort.Text;
            }
            else if (comboBoxSetupSerialStopBits.Equals(sender))
            {
                config.Port.stopBits = StaticExtentionClass.ParseEnum<StopBits>(comboBoxSetupSerialStopBits.Text, StopBits.One);
            }
            else
            {
                ReportUnknownSenderError(sender);
            }
            SetupUpdateVisibility(sender, e);
        }


        /// <summary>
        /// Shows or hides the Modbus alternative and BACnet groups according to the flags in the
        /// selected protocol set. A null selection leaves visibility as it is.
        /// </summary>
        void SetupUpdateVisibility(object sender, EventArgs e)
        {
            if (comboBoxSetupActiveProtocols.SelectedItem != null)
            {
                Coils_t.ProtocolAutodetect_t activeProtocols = (Coils_t.ProtocolAutodetect_t)comboBoxSetupActiveProtocols.SelectedItem;
                groupBoxSetupModbusAlternative.Visible = activeProtocols.HasFlag(Coils_t.ProtocolAutodetect_t.ModbusAlternative);
                groupBoxSetupBACnet.Visible = activeProtocols.HasFlag(Coils_t.ProtocolAutodetect_t.BACnet);
                // Baud rate selection is hidden only for exactly the Modbus autodetect pair, not for
                // any combination that merely contains it.
                if (activeProtocols == (Coils_t.ProtocolAutodetect_t.ModbusOJ | Coils_t.ProtocolAutodetect_t.ModbusAlternative))
                {
                    labelSetupDeviceSerialBaudrate.Visible = false;
                    comboBoxSetupDeviceSerialBaudrate.Visible = false;
                }
                else
                {
                    labelSetupDeviceSerialBaudrate.Visible = true;
                    comboBoxSetupDeviceSerialBaudrate.Visible = true;
                }
            }
        }

        #endregion
        #region Info Page Handler
        /// <summary>
        /// Users below OJINTERN do not see the product-ID editing controls or the password field.
        /// The production code group box is hidden for every access level.
        /// </summary>
        private void InfoApplyAccessLevel()
        {
            if (AccessLevel != AccessLevel_t.OJINTERN)
            {
                textBoxInfoProductIDName.Hide();
                numericUpDownInfoProductIdProductOrderNumber.Hide();
                numericUpDownInfoProductIdSerialOfBatch.Hide();
                numericUpDownInfoProductIdWeek.Hide();
                numericUpDownInfoProductIdYear.Hide();
                buttonInfoProductIdSet.Hide();
                numericUpDownInfoProductIDPassword.Hide();
                labelInfoProductIDPassword.Hide();
            }
            // GroupboxProductionCode
            groupBoxInfoProductCode.Hide();
        }
        /// <summary>
        /// Fills the Info tab from inputRegister. Processor and module presence come from
        /// HWVariantInfo, which decides which version fields are visible and what the MOC labels
        /// say.
        /// </summary>
        private void tabPageInfoUpdate()
        {
            DRHX.HWVariantInfo_c HWVariantInfo = inputRegister.HWVariantInfo;
            textBoxInfoDRHXType.Text = inputRegister[InputRegister.DRHX_TYPE].ToString();

            textBoxInfoAOC_SW_Variant.Text = inputRegister[InputRegister.AOC_SW_VARIANT].ToString();

            // The AOC version fields are hidden on hardware without an AOC processor, but their
            // text is still written.
            textBoxInfoAOC_SW_Version.Visible = HWVariantInfo.HasAOCProcessor;
            labelInfoAOC_SW_Ver.Visible = HWVariantInfo.HasAOCProcessor;
            textBoxInfoAOC_SW_Version.Text = inputRegister.AOC_SW_Version.ToString();


            textBoxInfoAOC_Boot_SW_Version.Visible = HWVariantInfo.HasAOCProcessor;
            labelInfoAOC_Boot_Version.Visible = HWVariantInfo.HasAOCProcessor;
            textBoxInfoAOC_Boot_SW_Version.Text = inputRegister.AOC_BootVersion.ToString();

            textBoxInfoMOC_SW_Version.Text = inputRegister.MOC_SW_Version.ToString();
            // On hardware without an AOC processor, the same MOC fields are labelled as drive
            // versions.
            if (HWVariantInfo.HasAOCProcessor)
            {
                labelInfoMOC_SW_Version.Text = "MOC SW Version";
                labelInfoMOC_Boot_Version.Text = "MOC Boot SW Version";
            }
            else
            {
                labelInfoMOC_SW_Version.Text = "Drive SW Version";
                labelInfoMOC_Boot_Version.Text = "Drive Boot SW Version";
            }
            textBoxInfoMOC_Boot_SW_Version.Text = inputRegister.MOC_BootVersion.ToString();

            textBoxInfoControllerConfigVariant.Text = inputRegister.ControllerConfigVariant.ToString();

            textBoxInfoControllerConfigVersion.Text = inputRegister.ControllerConfigVersion.ToString();
            textBoxInfoMotorConfigVariant.Text = inputRegister[InputRegister.MOTOR_CONFIG_VARIANT].ToString();
            textBoxInfoMotorConfigVersion.Text = inputRegister.MotorConfigVersion.ToString();
            textBoxInfoRotorConfigVariant.Text = inputRegister[InputRegister.ROTOR_CONFIG_VARIANT].ToString();
            textBoxInfoRotorConfigVersion.Text = inputRegister.RotorConfigVersion.ToString();
            labelInfoIOMVersion.Visible = HWVariantInfo.HasIOMInstalled;
            textBoxInfoIOMVersion.Visible = HWVariantInfo.HasIOMInstalled;
            // The IOM version text is written only when a module is installed. When none is
            // installed, the hidden box keeps its old text.
            if (HWVariantInfo.HasIOMInstalled)
            {
                textBoxInfoIOMVersion.Text = inputRegister.IOM_SW_Version.ToString();
            }
            textBoxInfoUserConfigVersion.Text = inputRegister.UserConfigVersion.ToString();
            textBoxInfoUserConfigVariant.Text = inputRegister[InputRegister.USER_DATA_VARIANT].ToString();

            // The BACnet version appears only when the device version supports BACnet and reports
            // a version above zero. A zero value is treated as "no BACnet software".
            if (DRHX.HasBACnet(inputRegister.Version) && (ushort)inputRegister.BACnetSoftwareVersion > 0)
            {
                labelInfoBACnetSoftwareVersion.Visible = true;
                textBoxInfoBACnetSoftwareVersion.Visible = true;
                textBoxInfoBACnetSoftwareVersion.Text = inputRegister.BACnetSoftwareVersion.ToString();
            }
            else
            {
                labelInfoBACnetSoftwareVersion.Visible = false;
                textBoxInfoBACnetSoftwareVersion.Visible = false;
            }

            textBoxInfoAlarm.Lines = stateBits.GetStatus();

            // When the device version has no product ID, the editing controls are disabled but
            // keep their previous values.
            if (DRHX.GetHasProductID(inputRegister.Version))
            {
                textBoxInfoProductId.Text = productID.ToString();
                textBoxInfoProductIDName.Enabled = true;
                numericUpDownInfoProductIdProductOrderNumber.Enabled = true;
                numericUpDownInfoProductIdSerialOfBatch.Enabled = true;
                numericUpDownInfoProductIdWeek.Enabled = true;
                numericUpDownInfoProductIdYear.Enabled = true;

                textBoxInfoProductIDName.Text = productID.ProductName;
                SetNumberBoxWithAutoLimit(numericUpDownInfoProductIdProductOrderNumber, productID.ProductionOrderNumber);
                SetNumberBoxWithAutoLimit(numericUpDownInfoProductIdSerialOfBatch, productID.SerialNumberOfBatch);
                SetNumberBoxWithAutoLimit(numericUpDownInfoProductIdWeek, productID.ProductionWeek);
                SetNumberBoxWithAutoLimit(numericUpDownInfoProductIdYear, productID.ProductionYear);

            }
            else
            {
                textBoxInfoProductId.Text = "Not supported";
                textBoxInfoProductIDName.Enabled = false;
                numericUpDownInfoProductIdProductOrderNumber.Enabled = false;
                numericUpDownInfoProductIdSerialOfBatch.Enabled = false;
                numericUpDownInfoProductIdWeek.Enabled = false;
                numericUpDownInfoProductIdYear.Enabled = false;
            }
        }
        /// <summary>
        /// Copies the edit that was made into the productID object, or into productIDPassword for
        /// the password box. The text box branch reads Text rather than a numeric value.
        /// </summary>
        private void NumericUpDownInfoProductIdValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownInfoProductIdProductOrderNumber.Equals(sender))
            {
                productID.ProductionOrderNumber = (int)(sender as NumericUpDown).Value;
            }
            else if (numericUpDownInfoProductIdSerialOfBatch.Equals(sender))
            {
                // These ushort and byte casts throw OverflowException if the value exceeds the
                // target range, for example 256 for a byte. The control limits must keep values
                // inside the range.
                productID.SerialNumberOfBatch = (ushort)(sender as NumericUpDown).Value;
            }
            else if (numericUpDownInfoProductIDPassword.Equals(sender))
            {
                productIDPassword = (ushort)(sender as NumericUpDown).Value;
            }
            else if (numericUpDownInfoProductIdWeek.Equals(sender))
            {
                productID.ProductionWeek = (byte)(sender as NumericUpDown).Value;
            }
            else if (numericUpDownInfoProductIdYear.Equals(sender))
            {
                productID.ProductionYear = (byte)(sender as NumericUpDown).Value;
            }
            else if (textBoxInfoProductIDName.Equals(sender))
            {
                productID.ProductName = textBoxInfoProductIDName.Text;
            }
        }

        private void ButtonInfoProductIdSetClick(object sender, EventArgs e)
        {
            // A password of zero means "not set". The background worker is started only once a
            // non-zero password has been entered.
            if (productIDPassword == 0)
            {
                MessageBox.Show("Password is not set!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ButtonStartBackgroundWorkerClick(sender, e);
        }

        #endregion

        #region About Page Handler
        /// <summary>
        /// Builds the About text from the executing assembly's file version info. Each list entry
        /// becomes one line, and each empty string becomes a blank line.
        /// </summary>
        private void tabPageAboutInit()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
            List<String> thisProgram = new List<string>();
            thisProgram.Add(fvi.ProductName);
            thisProgram.Add(String.Format("Version {0}.{1}", fvi.ProductMajorPart, fvi.ProductMinorPart));
            // The build part is appended only when it is below 50000. For example, 2.3.120 is
            // shown as "Version 2.3.120", while 2.3.50001 is shown as "Version 2.3".
            if (fvi.ProductBuildPart < 50000)
            {
                thisProgram[thisProgram.Count - 1] += "." + fvi.ProductBuildPart;
            }
            thisProgram.Add("");
            thisProgram.Add(GetAccessLevelName(AccessLevel) + " access level");
            thisProgram.Add("");
            thisProgram.Add(fvi.LegalCopyright);
            thisProgram.Add("");
            thisProgram.Add("");
            thisProgram.Add(fvi.CompanyName);
            thisProgram.Add("Example Street 1");
            thisProgram.Add("0000 Example City");
            thisProgram.Add("Tel. +00 00 00 00 00");
            thisProgram.Add("info@vendor.example");
            thisProgram.Add("");
            thisProgram.Add("www.vendor.example");
            textBoxAbout.Lines = thisProgram.ToArray();
        }
        #endregion


        /// <summary>
        /// Fills the config type selector and the grid's data type column with the enum member
        /// names, and starts the selector on its first entry.
        /// </summary>
        private void tabPageMotor_RotorConfigInit()
        {
            comboBoxMotorRotorConfigConfigType.Items.Clear();
            comboBoxMotorRotorConfigConfigType.Items.AddRange(Enum.GetNames(typeof(ConfigType_t)));
            comboBoxMotorRotorConfigConfigType.SelectedIndex = 0;
            ColumnDataType.Items.Clear();
            ColumnDataType.Items.AddRange(Enum.GetNames(typeof(Config_t.DataType)));
        }


        /// <summary>
        /// OJINTERN keeps the full editor. Engineer keeps the tab, but descriptor file handling,
        /// controller config fetch, row add and delete, and every listed column are blocked. Any
        /// other access level loses the tab entirely.
        /// </summary>
        private void ConfigEdithApplyAccessLevel()
        {
            if (AccessLevel != AccessLevel_t.OJINTERN)
            {
                if (AccessLevel == AccessLevel_t.Engineer)
                {
                    buttonMotorRotorConfigDescriptorSave.Hide();
                    buttonMotorRotorConfigDescriptorOpen.Hide();
                    buttonMotorRotorConfigGetControllerConfig.Hide();
                    dataGridViewMotorRotorConfig.AllowUserToAddRows = false;
                    dataGridViewMotorRotorConfig.AllowUserToDeleteRows = false;
                    // ColumnValue is not in this list, so Engineer users can still edit values
                    // while descriptor fields stay read-only.
                    dataGridViewMotorRotorConfig.Columns["ColumnName"].ReadOnly = true;
                    dataGridViewMotorRotorConfig.Columns["ColumnOffset"].ReadOnly = true;
                    dataGridViewMotorRotorConfig.Columns["ColumnOffset"].Visible = false;
                    dataGridViewMotorRotorConfig.Columns["ColumnBit"].ReadOnly = true;
                    dataGridViewMotorRotorConfig.Columns["ColumnBit"].Visible = false;
                    dataGridViewMotorRotorConfig.Columns["ColumnDataType"].ReadOnly = true;
                    dataGridViewMotorRotorConfig.Columns["ColumnDataType"].Visible = false;
                    dataGridViewMotorRotorConfig.Columns["ColumnResolution"].ReadOnly = true;
                    dataGridViewMotorRotorConfig.Columns["ColumnMin"].ReadOnly = true;
                    dataGridViewMotorRotorConfig.Columns["ColumnMax"].ReadOnly = true;
                    dataGridViewMotorRotorConfig.Columns["ColumnDefault_Value"].ReadOnly = true;
                    dataGridViewMotorRotorConfig.Columns["ColumnUnit"].ReadOnly = true;
                    dataGridViewMotorRotorConfig.Columns["ColumnDescription"].ReadOnly = true;
                    tabPageMotor_Rotor_ControllerConfigEditor.Text = "Motor/Rotor/User Config";
                    comboBoxMotorRotorConfigConfigType.Enabled = false;
                }
                else
                {
                    tabControlMain.TabPages.Remove(tabPageMotor_Rotor_ControllerConfigEditor);
                }
            }
        }

        /// <summary>
        /// Ends the edit at once for data type cells, and for value or default cells on InfoText
        /// rows, so the change is committed without waiting for the cell to lose focus. The grid
        /// row index is used to look up ContentDescriptions, so rows must stay in the same order as
        /// the descriptions.
        /// </summary>
        private void DataGridViewMotorRotorConfigCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {          
            if (ControllerMotorRotorUserConfig.ContentDescriptions[dataGridViewMotorRotorConfig.CurrentCell.RowIndex].DataType == Config_t.DataType.InfoText)
            {
                if (dataGridViewMotorRotorConfig.CurrentCell.OwningColumn.Name == "ColumnValue" || dataGridViewMotorRotorConfig.CurrentCell.OwningColumn.Name == "ColumnDefault_Value")
                {
                    dataGridViewMotorRotorConfig.EndEdit();
                }
            }
            if(dataGridViewMotorRotorConfig.CurrentCell.OwningColumn.Name == "ColumnDataType")
            {
                dataGridViewMotorRotorConfig.EndEdit();
            }
        }

       

        private void ButtonMotorRotorConfig_OpenConfigClick(object sender, EventArgs e)
        {
            String sfileName;
            String filter = "";
            // Without OJINTERN access the controller filter is left out, so the user data filter
            // moves from fourth to third position.
            filter = "Motor config file *.mcf|*.mcf|Rotor Config File *.rcf|*.rcf";
            if (AccessLevel == AccessLevel_t.OJINTERN)
            {
                filter += "|Controller Config file *.ccf|*.ccf";
            }
            filter += "|User Data File *.udf|*.udf";

            // The zero-based selector index plus one is passed to the open dialog. For example,
            // index 0 is passed as 1.
            if (ShowOpenDialog(filter, "", out sfileName, comboBoxMotorRotorConfigConfigType.SelectedIndex + 1))
            {
                Configure_LoadConfig(sfileName);
            }
        }

        /// <summary>
        /// Loads a config file into the editor through the descriptor that its extension names.
        /// </summary>
        private void Configure_LoadConfig(String sfileName)
        {
                // The descriptor is chosen by the file extension and loaded first. The file's data
                // is then attached to it. For user config, the descriptor may then be swapped for
                // one that matches the stored structure version.
                try
                {
                    String ConfigDescriptorPath = ConfigurationManager.AppSettings["ConfigPath"] + Path.DirectorySeparatorChar;
                    String extension = Path.GetExtension(sfileName);
                    // If the extension matches none of the four filters, only the ConfigPath
                    // folder plus a directory separator is passed to LoadConfigDescription.
                    if (extension == fileDialogFilterMotor)
                    {
                        ConfigDescriptorPath += ConfigurationManager.AppSettings["MotorConfigDescriptorFile"];
                    }
                    else if (extension == fileDialogFilterRotor)
                    {
                        ConfigDescriptorPath += ConfigurationManager.AppSettings["RotorConfigDescriptorFile"];
                    }
                    else if (extension == fileDialogFilterController)
                    {
                        ConfigDescriptorPath += ConfigurationManager.AppSettings["ControllerConfigDescriptorFile"];
                    }
                    else if (extension == fileDialogFilterUser)
                    {
                        ConfigDescriptorPath += ConfigurationManager.AppSettings["UserConfigDescriptorFile"];
                    }

                    // This assignment replaces the whole editor object, so nothing from a config
                    // loaded earlier stays in the field.
                    ControllerMotorRotorUserConfig = Config_t.LoadConfigDescription(ConfigDescriptorPath);
                    
                    // controlConfig beskrivelsesfilen er indlæst, vurdere nu hvilken version af Controllerens User config tabsel der skal bruges:
                    ControllerMotorRotorUserConfig.Data = Config_t.LoadConfig(sfileName);
                    // Only user config files carry a structure version that affects which
                    // descriptor is used.
                    if (ControllerMotorRotorUserConfig.ConfigType.Equals(ConfigType_t.UserConfig))
                    {
                        UInt16 flashStructureVersion = 0;
                        // A missing version leaves the descriptor chosen by extension in place.
                        object version = ControllerMotorRotorUserConfig.GetData("Version", 1);
                        if (version != null)
                        {
                            // The unboxing cast needs the stored object to be a UInt16. Any other
                            // boxed type raises InvalidCastException, which the catch below
                            // rethrows.
                            flashStructureVersion = DRHX.GetUsesUDFStructureVersionFromUDFVersion((UInt16)version);
                            // A structure version of 2 switches to the second user descriptor
                            // file. A structure version of 1 reloads the first one. Any other
                            // value keeps the descriptor already loaded.
                            if (flashStructureVersion == 2)
                            {
                                //UFLASH struct strcture is equal to 2
                                String _ConfigDescriptorPath = ConfigurationManager.AppSettings["ConfigPath"] + Path.DirectorySeparatorChar + ConfigurationManager.AppSettings["UserConfigDescriptorFile2"];
                                Config_t userDescriptor = Config_t.LoadConfigDescription(_ConfigDescriptorPath);

                                ControllerMotorRotorUserConfig.ContentDescriptions = userDescriptor.ContentDescriptions;
                                // Only the descriptions are taken from the replacement descriptor,
                                // and Data stays as loaded. ConfigVersion is set one above the
                                // descriptor's own version.
                                ControllerMotorRotorUserConfig.ConfigVersion = userDescriptor.ConfigVersion + 1;
                            }
                            if (flashStructureVersion == 1)
                            {
                                //UFLASH struct strcture is equal to 1
                                String _ConfigDescriptorPath = ConfigurationManager.AppSettings["ConfigPath"] + Path.DirectorySeparatorChar + ConfigurationManager.AppSettings["UserConfigDescriptorFile"];
                                Config_t userDescriptor = Config_t.LoadConfigDescription(_ConfigDescriptorPath);

                                ControllerMotorRotorUserConfig.ContentDescriptions = userDescriptor.ContentDescriptions;
                                ControllerMotorRotorUserConfig.ConfigVersion = userDescriptor.ConfigVersion + 1;
                            }

                        }
                    }

                    // The grid is refilled and the file name is shown only after every load step
                    // has succeeded, so a failed load leaves the old file name in place.
                    MotorRotorConfig_CopyAllConfigDescriptionsToGridView();

                    textBoxMotorRotorConfigFileName.Text = sfileName;
                }
                catch (Exception ex)
                {
                    // File and argument errors are shown to the user. Any other exception is
                    // rethrown with "throw;", which keeps its stack trace.
                    if (ex is ArgumentException || ex is ArgumentNullException || ex is FileNotFoundException ||
                        ex is DirectoryNotFoundException || ex is IOException || ex is InvalidOperationException)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    else
                    {
                        throw;
                    }
                }
        }

        /// <summary>
        /// Picks the save filter from the config type and writes the current config. With no
        /// descriptions loaded, nothing is saved.
        /// </summary>
        private void ButtonMotorRotorConfig_SaveConfigClick(object sender, EventArgs e)
        {
            String Filter = "";
            String DefaultExt = "";
            String FilePath = "";
            if (ControllerMotorRotorUserConfig.ContentDescriptions == null)
            {
                MessageBox.Show("There is no config present to save");
                return;
            }

            if (ControllerMotorRotorUserConfig.ConfigType == ConfigType_t.MotorConfig)
            {
                Filter = fileDialogFilterMotorConfig;
                DefaultExt = "";
            }
            else if (ControllerMotorRotorUserConfig.ConfigType == ConfigType_t.RotorConfig)
            {
                Filter = fileDialogFilterRotorConfig;
                DefaultExt = "";
            }
            else if (ControllerMotorRotorUserConfig.ConfigType == ConfigType_t.ControllerConfig)
            {
                Filter = fileDialogFilterControllerConfig;
                DefaultExt = "";
            }
            else if (ControllerMotorRotorUserConfig.ConfigType == ConfigType_t.UserConfig)
            {
                Filter = fileDialogFilterUserData;
                DefaultExt = "";
            }
            else
            {
                // An unexpected config type throws before the save dialog opens. The throw is
                // outside the try below, so this method does not catch it.
                throw new Exception();
            }
            
            if (ShowSaveDialog(Filter, DefaultExt, out FilePath))
            {
                try
                {
                    // Save failures of the listed I/O, access and path kinds are shown in a
                    // message box. Any other kind propagates.
                    ControllerMotorRotorUserConfig.SaveConfig(FilePath);
                }
                catch (Exception ex)
                {
                    if (ex is UnauthorizedAccessException || ex is ArgumentException || ex is ArgumentNullException || ex is FileNotFoundException ||
                        ex is DirectoryNotFoundException || ex is IOException || ex is InvalidOperationException ||
                        ex is PathTooLongException || ex is System.Security.SecurityException)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// Writes the descriptor part of the current config to a file chosen by the user. It needs
        /// loaded descriptions, just as saving a config does.
        /// </summary>
        private void ButtonMotorRotorConfig_DescriptorSaveClick(object sender, EventArgs e)
        {
            if (ControllerMotorRotorUserConfig.ContentDescriptions == null)
            {
                MessageBox.Show("There is no configdescriptor to save");
                return;
            }

            String Filter = "";
            String DefaultExt = "";
            String FilePath = "";

            Filter = fileDialogFilterConfigDescriptor;
            DefaultExt = "";

            if (ShowSaveDialog(Filter, DefaultExt, out FilePath))
            {
                try
                {
                    // The whole config object is passed to SaveConfigDescription.
                    Config_t.SaveConfigDescription(FilePath, ControllerMotorRotorUserConfig);
                }
                catch (Exception ex)
                {
                    if (ex is UnauthorizedAccessException || ex is ArgumentException || ex is ArgumentNullException || ex is FileNotFoundException ||
                        ex is DirectoryNotFoundException || ex is IOException || ex is InvalidOperationException ||
                        ex is PathTooLongException || ex is System.Security.SecurityException)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    else
                    {
                        throw;
                    }
                }
            }

        }

        /// <summary>
        /// Loads a descriptor chosen by the user into the editor with no data file. Filter index 0
        /// is passed here, unlike the config open dialog, which passes the selector index plus one.
        /// </summary>
        private void ButtonMotorRotorConfig_DescriptorOpenClick(object sender, EventArgs e)
        {
            String Filter = "";
            String DefaultExt = "";
            String FilePath = "";

            Filter = fileDialogFilterConfigDescriptor;
            DefaultExt = "";

            if (ShowOpenDialog(Filter, DefaultExt, out FilePath, 0))
            {
                try
                {
                    // The field is replaced by the newly loaded descriptor object, so any config
                    // data loaded earlier is dropped from the editor.
                    ControllerMotorRotorUserConfig = Config_t.LoadConfigDescription(FilePath);

                    MotorRotorConfig_CopyAllConfigDescriptionsToGridView();
                    textBoxMotorRotorConfigFileName.Text = FilePath;
                }
                catch (Exception ex)
                {
                    if (ex is UnauthorizedAccessException || ex is ArgumentException || ex is ArgumentNullException || ex is FileNotFoundException ||
                        ex is DirectoryNotFoundException || ex is IOException || ex is InvalidOperationException ||
                        ex is PathTooLongException || ex is System.Security.SecurityException)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// The file name is cleared because the config will come from the device, not from a file.
        /// The descriptor is chosen by which fetch button was pressed.
        /// </summary>
        private void ButtonMotorRotorConfig_GetConfigFromDRHXClick(object sender, EventArgs e)
        {
            textBoxMotorRotorConfigFileName.Text = "";
            try
            {
                String ConfigDescriptorPath = ConfigurationManager.AppSettings["ConfigPath"] + Path.DirectorySeparatorChar;
                if (buttonMotorRotorConfigGetControllerConfig.Equals(sender))
                {
                    ConfigDescriptorPath += ConfigurationManager.AppSettings["ControllerConfigDescriptorFile"];
                }
                else if (buttonMotorRotorConfigGetMotorConfig.Equals(sender))
                {
                    ConfigDescriptorPath += ConfigurationManager.AppSettings["MotorConfigDescriptorFile"];
                }
                else if (buttonMotorRotorConfigGetRotorConfig.Equals(sender))
                {
                    ConfigDescriptorPath += ConfigurationManager.AppSettings["RotorConfigDescriptorFile"];
                }
                else if (buttonMotorRotorConfigGetUserConfig.Equals(sender))
                {
                    ConfigDescriptorPath += ConfigurationManager.AppSettings["UserConfigDescriptorFile"];
                }
                else
                {
                    // A sender that matches none of the buttons throws a plain Exception. It is
                    // not among the handled types in the catch, so it is rethrown.
                    throw new Exception();
                }


                // The descriptor is placed in ControllerMotorRotorUserConfig before the background
                // worker starts, so the field already holds the right layout when the worker is
                // launched.
                ControllerMotorRotorUserConfig = Config_t.LoadConfigDescription(ConfigDescriptorPath);
                ButtonStartBackgroundWorkerClick(sender, e);
            }
            catch (Exception ex)
            {
                if (ex is ArgumentException || ex is ArgumentNullException || ex is FileNotFoundException ||
                    ex is DirectoryNotFoundException || ex is IOException || ex is InvalidOperationException)
                {
                    MessageBox.Show(ex.Message);
                }
                else
                {
                    throw;
                }
            }           
        }

        /// <summary>
        /// Sending requires loaded descriptions. The actual transfer is started through the
        /// background worker with this button as sender.
        /// </summary>
        private void ButtonMotorRotorConfig_SendConfigToDRHXClick(object sender, EventArgs e)
        {
            if (ControllerMotorRotorUserConfig.ContentDescriptions == null)
            {
                MessageBox.Show("There is no config present to send");
                return;
            }
            ButtonStartBackgroundWorkerClick(sender, e);
        }
    }
}
