/*
 * Moves the production settings between a config file, the shared productionConfig field and the
 * Program tab controls, and runs the file dialogs that fill the file boxes on both tabs.
 * LoadProductionConfig reads a file into productionConfig and pushes it into the controls, falling
 * back to defaults on handled errors. SaveProductionConfig first pulls the controls back through
 * SyncProductionConfig and then writes the file. The shared select-button handler builds a filter
 * and preselection from the sender, opens the dialog through OpenOpenDialog, and routes the chosen
 * paths back to the matching text box. Further helpers check firmware and config files against the
 * connected hardware, start the version worker once the other workers are idle, and warn when
 * automatic storage is off.
 */
using System;
using System.Deployment.Application;
using System.Drawing;
using System.Threading;
using LANNERIO.DV.Common;
using LANNERIO.DRHX;
using System.Windows.Forms;
using log4net;
using LANNERIO.DataTypes;
using LANNERIO.ModBus;
using System.IO;

namespace DRHX_PC_Tool
{
    public partial class MainForm : Form
    {
        #region Methodes for Program Tab

        /// <summary>
        /// Reads the file into productionConfig, then copies every field into the Program tab
        /// controls. Argument, IO and deserialization errors give a red status, a message box and
        /// default settings. Any other exception is rethrown before the controls are touched, so
        /// productionConfig keeps its earlier value.
        /// </summary>
        private void LoadProductionConfig(string filename)
        {
            try
            {
                productionConfig = DRHX_Production_Config_t.LoadConfig(filename);
            }
            catch (Exception e)
            {
                // ArgumentNullException derives from ArgumentException, so the first test alone
                // already covers both.
                if ((e is ArgumentException) || (e is ArgumentNullException))
                {
                    toolStripStatusLabelStatus.ForeColor = Color.Red;
                    toolStripStatusLabelStatus.Text = "Error: ArgumentException";
                    MessageBox.Show(e.Message);
                }
                else if ((e is FileNotFoundException) || (e is DirectoryNotFoundException) || (e is IOException))
                {
                    toolStripStatusLabelStatus.ForeColor = Color.Red;
                    toolStripStatusLabelStatus.Text = "Error: Wrong Volume/Path/Filename";
                    MessageBox.Show(e.Message);
                }
                else if (e is InvalidOperationException)
                {
                    toolStripStatusLabelStatus.ForeColor = Color.Red;
                    toolStripStatusLabelStatus.Text = "Error: under Deserialize off config file";
                    MessageBox.Show(e.Message);
                }
                else
                {
                    // A bare throw keeps the original stack trace; the default reset below is
                    // skipped for unknown errors.
                    throw;
                }
                // Runs only after a handled error, so the control updates below always get a
                // complete object rather than a partly loaded one.
                productionConfig = DRHX_Production_Config_t.GetDefault();
            }

            // set values in GUI:
            checkBoxProductionWriteAOC_SW.Checked = productionConfig.AOC_ProgrammWrite;
            textBoxProductionAOC_SW_File.Text = productionConfig.AOC_ProgrammFile;
            checkBoxProductionWriteMOC_SW.Checked = productionConfig.MOC_ProgrammWrite;
            textBoxProductionMOC_SW_File.Text = productionConfig.MOC_ProgrammFile;
            checkBoxProductionWriteControllerConfig.Checked = productionConfig.ControllerConfigWrite;
            textBoxProductionControllerConfigFile.Text = productionConfig.ControllerConfigFile;
            checkBoxProductionWriteMotorConfig.Checked = productionConfig.MotorConfigWrite;
            // The file lists are arrays in the config but a single string in the text box;
            // SyncProductionConfig converts back with StringToStringArray, so the two helpers must
            // agree on their separator.
            textBoxProductionMotorConfigFiles.Text = StringArrayToString(productionConfig.MotorConfigFiles);
            checkBoxProductionWriteRotorConfig.Checked = productionConfig.RotorConfigWrite;
            textBoxProductionRotorConfigFiles.Text = StringArrayToString(productionConfig.RotorConfigFiles);
            textBoxProductionUserConfigFile.Text = productionConfig.UserConfigFile;
            checkBoxProductionWriteUserConfig.Checked = productionConfig.UserConfigWrite;
            checkBoxProductionSetDefaultMotorVariant.Checked = productionConfig.SetDefaultMotorVariant;
            SetNumberBoxWithAutoLimit(numericUpDownProductionMotorVariant, productionConfig.MotorVariant);
            checkBoxProductionSetDefaultRotorVariant.Checked = productionConfig.SetDefaultRotorVariant;
            SetNumberBoxWithAutoLimit(numericUpDownProductionRotorVariant, productionConfig.RotorVariant);
            checkBoxProductionModbusAfterProgramming.Checked = productionConfig.ChangeModbusIdAfterProgramming;
            // An id outside 1 to 148 is replaced with the default before it reaches the number
            // box, e.g. 0 or 200 becomes ModBusAddress.DEFAULD_DRHX. The corrected value is also
            // written into productionConfig, so the next save stores it.
            if (productionConfig.ModbusIdAfterProgramming < 1 || productionConfig.ModbusIdAfterProgramming > 148) productionConfig.ModbusIdAfterProgramming = (byte)ModBusAddress.DEFAULD_DRHX;
            SetNumberBoxWithAutoLimit(numericUpDownProductionModbusAfterProgramming, productionConfig.ModbusIdAfterProgramming);
            checkBoxProductionRunTestSequence.Checked = productionConfig.RunTestSequence;
            // A timeout outside 1 to 3600 is reset to 60, e.g. a stored 0 shows up as 60 and is
            // saved that way later.
            if (productionConfig.TestSequenceTimeout < 1 || productionConfig.TestSequenceTimeout > 3600) productionConfig.TestSequenceTimeout = 60;
            SetNumberBoxWithAutoLimit(numericUpDownProductionTestSequenceTimeout, productionConfig.TestSequenceTimeout);
        }

        /// <summary>
        /// Copies the write check boxes and file text boxes back into productionConfig. The numeric
        /// boxes and the remaining check boxes are not copied here; the two change handlers are
        /// called directly with null sender and arguments instead, so they must cope with nulls.
        /// </summary>
        private void SyncProductionConfig()
        {
            productionConfig.AOC_ProgrammWrite = checkBoxProductionWriteAOC_SW.Checked;
            productionConfig.AOC_ProgrammFile = textBoxProductionAOC_SW_File.Text;
            productionConfig.MOC_ProgrammWrite = checkBoxProductionWriteMOC_SW.Checked;
            productionConfig.MOC_ProgrammFile = textBoxProductionMOC_SW_File.Text;
            productionConfig.ControllerConfigWrite = checkBoxProductionWriteControllerConfig.Checked;
            productionConfig.ControllerConfigFile = textBoxProductionControllerConfigFile.Text;
            productionConfig.MotorConfigWrite = checkBoxProductionWriteMotorConfig.Checked;
            productionConfig.MotorConfigFiles = StringToStringArray(textBoxProductionMotorConfigFiles.Text);
            productionConfig.RotorConfigWrite = checkBoxProductionWriteRotorConfig.Checked;
            productionConfig.RotorConfigFiles = StringToStringArray(textBoxProductionRotorConfigFiles.Text);
            productionConfig.UserConfigWrite = checkBoxProductionWriteUserConfig.Checked;
            productionConfig.UserConfigFile = textBoxProductionUserConfigFile.Text;
            NumericUpDownProductionValueChanged(null, null);
            CheckBoxProductionCheckedChanged(null, null);
        }

        /// <summary>
        /// Syncs before writing so the file matches what the GUI shows; productionConfig stays
        /// synced even when the write then fails. Handled errors only produce a status text and a
        /// message box, and all other errors are rethrown.
        /// </summary>
        private void SaveProductionConfig(string filename)
        {
            SyncProductionConfig();
            try
            {
                DRHX_Production_Config_t.SaveConfig(filename, productionConfig);
            }
            catch (Exception e)
            {
                if ((e is ArgumentException) || (e is ArgumentNullException))
                {
                    toolStripStatusLabelStatus.ForeColor = Color.Red;
                    toolStripStatusLabelStatus.Text = "Error: ArgumentException";
                    MessageBox.Show(e.Message);
                }
                else if (e is PathTooLongException)
                {
                    toolStripStatusLabelStatus.ForeColor = Color.Red;
                    toolStripStatusLabelStatus.Text = "Error: Volume/Path/Filename to long";
                    MessageBox.Show(e.Message);
                }
                else if ((e is System.Security.SecurityException) || (e is UnauthorizedAccessException))
                {
                    toolStripStatusLabelStatus.ForeColor = Color.Red;
                    toolStripStatusLabelStatus.Text = "Error: Permission denied";
                    MessageBox.Show(e.Message);
                }
                else if ((e is DirectoryNotFoundException) || (e is IOException))
                {
                    toolStripStatusLabelStatus.ForeColor = Color.Red;
                    toolStripStatusLabelStatus.Text = "Error: Wrong Volume/Path/Filename";
                    MessageBox.Show(e.Message);
                }
                else if (e is InvalidOperationException)
                {
                    toolStripStatusLabelStatus.ForeColor = Color.Red;
                    toolStripStatusLabelStatus.Text = "Error: Serilazion error";
                    MessageBox.Show(e.Message);
                }
                else
                {
                    throw;
                }
            }
        }

        #endregion

        #region generelle Buttons

        /// <summary>
        /// Returns true and the chosen path only when the user confirms with OK; on cancel the
        /// result is false and filename is empty. OverwritePrompt makes the dialog ask before an
        /// existing file is replaced.
        /// </summary>
        private bool ShowSaveDialog(string filter, string preSelectedFile, out string filename)
        {
            var saveFileDialog = new SaveFileDialog();
            var r = false;
            filename = "";

            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FileName = preSelectedFile;
            saveFileDialog.Filter = filter;

            try
            {
                // GetFullPath throws on an empty or null path, invalid characters or an overlong
                // path, e.g. an empty preSelectedFile raises ArgumentException; those cases fall
                // back to an empty InitialDirectory instead of stopping the dialog.
                saveFileDialog.InitialDirectory = Path.GetFullPath(preSelectedFile);
            }
            catch (Exception e)
            {
                if ((e is ArgumentException) || (e is System.Security.SecurityException) ||
                    (e is ArgumentNullException) || (e is NotSupportedException) ||
                    (e is PathTooLongException))
                {
                    saveFileDialog.InitialDirectory = "";
                }
                else
                {
                    throw;
                }
            }

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                r = true;
                filename = saveFileDialog.FileName;
            }

            return r;
        }

        /// <summary>
        /// Multi-select overload; it forwards to the full version with multiSelect set to true.
        /// </summary>
        private bool OpenOpenDialog(string filter, string preSelectedFile, out string[] filenames, int preSelectedFilterIndex = 0)
        {
            return OpenOpenDialog(filter, preSelectedFile, true, out filenames, preSelectedFilterIndex);
        }

        /// <summary>
        /// Single-select wrapper that hands back only the first path.
        /// </summary>
        private bool ShowOpenDialog(string filter, string preSelectedFile, out string filename, int preSelectedFilterIndex = 0)
        {
            string[] fileList;
            var r = false;
            filename = "";
            // The assignment inside the condition stores the dialog result in r, so fileList[0] is
            // read only after a confirmed selection.
            if (r = OpenOpenDialog(filter, preSelectedFile, false, out fileList, preSelectedFilterIndex)) filename = fileList[0];

            return r;
        }

        /// <summary>
        /// Opens a file dialog that only accepts existing files and paths and returns whether the
        /// user confirmed. On cancel the out array still holds one empty string, so it is never
        /// empty.
        /// </summary>
        private bool OpenOpenDialog(string filter, string preSelectedFile, bool multiSelect, out string[] filename, int preSelectedFilterIndex = 0)
        {
            var r = false;
            var openFileDialog = new OpenFileDialog();
            filename = new[] { "" };

            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = multiSelect;
            openFileDialog.Filter = filter;
            openFileDialog.FilterIndex = preSelectedFilterIndex;

            try
            {
                // bei Datei den Path der Datei und den Filename selektieren.
                if (File.Exists(preSelectedFile))
                {
                    openFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(preSelectedFile));
                    openFileDialog.FileName = Path.GetFileName(preSelectedFile);
                }
                // wenn nur ein Directory vorhanden ist, auf wählbare Datei anzeigen
                else if (Directory.Exists(preSelectedFile))
                {
                    openFileDialog.InitialDirectory = Path.GetFullPath(preSelectedFile);
                }
                // wenn nichts gültiges vorhanden ist, dann keinen Directory Pfad angeben
                // und evtl. angegebenen Filenamen als zu suchenden Filenamen setzen.
                else
                {
                    openFileDialog.FileName = Path.GetFileName(preSelectedFile);
                }
            }
            catch (Exception e)
            {
                // Invalid or inaccessible paths only lose the start folder; the dialog is still
                // shown.
                if ((e is ArgumentException) || (e is System.Security.SecurityException) ||
                    (e is ArgumentNullException) || (e is NotSupportedException) ||
                    (e is PathTooLongException))
                {
                    openFileDialog.InitialDirectory = "";
                }
                else
                {
                    throw;
                }
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                r = true;
                // FileNames holds every selected path; in single-select mode it has one element.
                filename = openFileDialog.FileNames;
            }

            return r;
        }

        /// <summary>
        /// Accepts a file only if SoftwareStruct can parse it, it is for the DRHX product and
        /// targets the AOC. HWType.Default accepts any hardware; otherwise every bit of hwType must
        /// be set in the file's own HWType.
        /// </summary>
        private bool ValidAOCFirmware(string fileName, HWType hwType)
        {
            SoftwareStruct parsedObject;

            if (SoftwareStruct.TryParse(fileName, out parsedObject) &&
                (parsedObject.ProductNumber == ProductNumbers.DRHX) &&
                (parsedObject.MCU == MCU.AOC))
            {
                if (hwType == HWType.Default)
                {
                    return true;
                }
                else if (parsedObject.HWType.HasFlag(hwType))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Besides product, MCU and the hwType flags, the file must match one of fixed hardware,
        /// variant and boot version combinations. The boot version comes from inputRegister, so the
        /// device data must have been read first. Unlike the AOC check there is no Default bypass.
        /// </summary>
        private bool ValidMOCFirmware(string fileName, HWType hwType)
        {
            SoftwareStruct parsedObject;

            if (SoftwareStruct.TryParse(fileName, out parsedObject) &&
                (parsedObject.ProductNumber == ProductNumbers.DRHX) &&
                (parsedObject.MCU == MCU.MOC) &&
                (parsedObject.HWType.HasFlag(hwType)))
            {
                // 1034 D/CG/F/CB vertikale Stapelbarkeit
                if ((parsedObject.HWType == (HWType.G1REV1 | HWType.G1 | HWType.G2REV1)) && (parsedObject.Variant == "D") && (inputRegister.MOC_BootVersion >= 100) && (inputRegister.MOC_BootVersion < 300) ||
                    (parsedObject.HWType == (HWType.G1REV1 | HWType.G1 | HWType.G2REV1)) && (parsedObject.Variant == "F") && (inputRegister.MOC_BootVersion >= 300) && (inputRegister.MOC_BootVersion < 400))
                {
                    return true;
                }
                // 1034 Ab Hardware 4, also B (REV 1, G2)
                else if ((parsedObject.HWType == HWType.All_H1) && (parsedObject.Variant == "B") && (inputRegister.MOC_BootVersion >= 100) && (inputRegister.MOC_BootVersion < 300))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True only if Config_t can parse the file, its ConfigType equals the requested one, and
        /// its VariantMatchesData and VersionMatchesData checks both return true.
        /// </summary>
        private bool ValidConfig(string fileName, ConfigType_t type)
        {
            Config_t parsedObject;

            if (Config_t.TryParse(fileName, out parsedObject) &&
                (parsedObject.ConfigType == type) &&
                parsedObject.VariantMatchesData() &&
                parsedObject.VersionMatchesData())
            {
                return true;
            }

            return false;
        }
        #endregion

        #region File Select Buttons

        /// <summary>
        /// Shared click handler for every select button on both tabs. It checks the sender twice:
        /// first to choose the filter, preselection and multi-select, then to route the result. An
        /// unknown sender is reported and no dialog opens.
        /// </summary>
        private void buttonOpenSelectClick(object sender, EventArgs e)
        {
            string FileFilter = "";
            string[] SelectedFiles = new[] { "" };
            var allowMultiple = false;
            var Result = false;

            // Only the motor and rotor buttons of the Program tab allow several files; the
            // Firmware tab versions get a one-element array.
            if (buttonProductionWriteMotorConfigSelect.Equals(sender) || buttonProductionWriteRotorConfigSelect.Equals(sender))
            {
                allowMultiple = true;
            }
            else
            {
                allowMultiple = false;
            }

            Result = true;
            if (buttonProductionWriteMOC_SW_Select.Equals(sender) || buttonFirmwareMOCSelectFile.Equals(sender))
            {
                // Firmware buttons preselect a wildcard mask built from the connected device's
                // hardware type, so the dialog starts out filtered to matching images.
                SelectedFiles = new[] { GetFirmwareFilterMask(inputRegister.HWVariantInfo.HWType, MCU.MOC) };
                FileFilter = fileDialogFilterSRecord;
            }
            else if (buttonProductionWriteAOC_SW_Select.Equals(sender) || buttonFirmwareAOCSelectFile.Equals(sender))
            {
                SelectedFiles = new[] { GetFirmwareFilterMask(inputRegister.HWVariantInfo.HWType, MCU.AOC) };
                FileFilter = fileDialogFilterSRecord;
            }
            else if (buttonProductionWriteControllerConfigSelect.Equals(sender) || buttonFirmwareControllerSelectFile.Equals(sender))
            {
                // Current and legacy filters are joined with "|", the separator the dialog's
                // Filter format uses between entries.
                FileFilter = fileDialogFilterControllerConfig + "|" + fileDialogFilterControllerConfigLegacy;
            }
            else if (buttonProductionWriteMotorConfigSelect.Equals(sender) || buttonFirmwareMotorSelectFile.Equals(sender))
            {
                FileFilter = fileDialogFilterMotorConfig;
            }
            else if (buttonProductionWriteRotorConfigSelect.Equals(sender ) || buttonFirmwareRotorSelectFile.Equals(sender))
            {
                FileFilter = fileDialogFilterRotorConfig;
            }
            else if (buttonProductionWriteUserConfigSelect.Equals(sender )|| buttonFirmwareUserSelectFile.Equals(sender))
            {
                FileFilter = fileDialogFilterUserData + "|" + fileDialogFilterUserDataLegacy;
            }
            else
            {
                ReportUnknownSenderError(sender);
                Result = false;
            }

            // SelectedFiles[0] is read as the preselection before the call, and the same variable
            // then receives the selection, replacing the mask on OK.
            if (Result && OpenOpenDialog(FileFilter, SelectedFiles[0], allowMultiple, out SelectedFiles))
            {
                // Programm Tab
                if (buttonProductionWriteAOC_SW_Select.Equals(sender))
                {
                    // Program tab selections update both the text box and productionConfig at
                    // once, so the config is current even before SyncProductionConfig runs.
                    textBoxProductionAOC_SW_File.Text = SelectedFiles[0];
                    productionConfig.AOC_ProgrammFile = SelectedFiles[0];
                }
                else if (buttonProductionWriteMOC_SW_Select.Equals(sender))
                {
                    textBoxProductionMOC_SW_File.Text = SelectedFiles[0];
                    productionConfig.MOC_ProgrammFile = SelectedFiles[0];
                }
                else if (buttonProductionWriteControllerConfigSelect.Equals(sender))
                {
                    textBoxProductionControllerConfigFile.Text = SelectedFiles[0];
                    productionConfig.ControllerConfigFile = SelectedFiles[0];
                }
                else if (buttonProductionWriteMotorConfigSelect.Equals(sender))
                {
                    textBoxProductionMotorConfigFiles.Text = StringArrayToString(SelectedFiles);
                    // The returned array is stored as it is; the text box gets the joined form.
                    productionConfig.MotorConfigFiles = SelectedFiles;
                }
                else if (buttonProductionWriteRotorConfigSelect.Equals(sender))
                {
                    textBoxProductionRotorConfigFiles.Text = StringArrayToString(SelectedFiles);
                    productionConfig.RotorConfigFiles = SelectedFiles;
                }
                else if (buttonProductionWriteUserConfigSelect.Equals(sender))
                {
                    textBoxProductionUserConfigFile.Text = SelectedFiles[0];
                    productionConfig.UserConfigFile = SelectedFiles[0];
                }
                // Firmware Tab
                else if (buttonFirmwareAOCSelectFile.Equals(sender))
                {
                    // Firmware tab selections only fill the text box; no config object is touched.
                    textBoxFirmwareAOCFile.Text = SelectedFiles[0];
                    // Moving the caret near the end keeps the file name part of a long path
                    // visible in the narrow box.
                    textBoxFirmwareAOCFile.SelectionStart = textBoxFirmwareAOCFile.Text.Length - 1;
                }
                else if (buttonFirmwareMOCSelectFile.Equals(sender))
                {
                    textBoxFirmwareMOCFile.Text = SelectedFiles[0];
                    textBoxFirmwareMOCFile.SelectionStart = textBoxFirmwareMOCFile.Text.Length - 1;
                }
                else if (buttonFirmwareControllerSelectFile.Equals(sender))
                {
                    textBoxFirmwareControllerFile.Text = SelectedFiles[0];
                    textBoxFirmwareControllerFile.SelectionStart = textBoxFirmwareControllerFile.Text.Length - 1;
                }
                else if (buttonFirmwareMotorSelectFile.Equals(sender))
                {
                    textBoxFirmwareMotorFile.Text = StringArrayToString(SelectedFiles);
                    textBoxFirmwareMotorFile.SelectionStart = textBoxFirmwareMotorFile.Text.Length - 1;
                }
                else if (buttonFirmwareRotorSelectFile.Equals(sender))
                {
                    textBoxFirmwareRotorFile.Text = StringArrayToString(SelectedFiles);
                    textBoxFirmwareRotorFile.SelectionStart = textBoxFirmwareRotorFile.Text.Length - 1;
                }
                else if (buttonFirmwareUserSelectFile.Equals(sender))
                {
                    textBoxFirmwareUserFile.Text = SelectedFiles[0];
                    textBoxFirmwareUserFile.SelectionStart = textBoxFirmwareUserFile.Text.Length - 1;
                }
            }
        }

        /// <summary>
        /// Maps an exact hardware type and MCU to a ";"-separated list of file name masks. For
        /// example, G2 with MOC gives "1034B*.APP.s", G1 with AOC gives an empty mask, and any
        /// value not listed, including combined flags, falls to default with all families. An MCU
        /// other than AOC or MOC yields an empty string.
        /// </summary>
        private string GetFirmwareFilterMask(HWType variant, MCU MCU)
        {
            string filter = "";

            switch (variant)
            {
                case HWType.G1REV1:
                case HWType.G2REV1:
                    if (MCU == MCU.AOC)
                    {
                        filter = "1034C*.APP.s";
                    }
                    else if (MCU == MCU.MOC)
                    {
                        filter = "1034D*.APP.s";
                    }
                    break;


                case HWType.G1:
                    if (MCU == MCU.AOC)
                    {
                        filter = "";
                    }
                    else if (MCU == MCU.MOC)
                    {
                        filter = "1034D*.APP.s;1034F*.APP.s";
                    }
                    break;


                case HWType.G2:
                    if (MCU == MCU.AOC)
                    {
                        filter = "1034A*.APP.s";
                    }
                    else if (MCU == MCU.MOC)
                    {
                        filter = "1034B*.APP.s";
                    }
                    break;

                default:
                    if (MCU == MCU.AOC)
                    {
                        filter = "1034A*.APP.s;1034C*.APP.s";
                    }
                    else if (MCU == MCU.MOC)
                    {
                        filter = "1034B*.APP.s;1034D*.APP.s;1034F*.APP.s";
                    }
                    break;
            }

            // At OJINTERN level an extra mask is appended; for G1 with AOC the result becomes
            // ";1034_DHX_AOC.APP.s" with a leading separator because the base is empty.
            if (AccessLevel == AccessLevel_t.OJINTERN)
            {
                if (MCU == MCU.AOC)
                {
                    filter = filter + ";1034_DHX_AOC.APP.s";
                }
                else if (MCU == MCU.MOC)
                {
                    filter = filter + ";1034_DHX_MOC.APP.s";
                }
            }

            return filter;
        }

        #endregion

        #region Background Worker Stuff

        /// <summary>
        /// //////////////////////////////////////// Background Worker Stuff ///////////////////////////////////////////
        /// </summary>

        private void ButtonStartBackgroundWorkerClick(object sender, EventArgs e)
        {
            // Waits up to 1500 ms for all three workers to become idle, checking every 250 ms. If
            // any is still busy after that, the click is dropped without a message; otherwise the
            // version worker starts with the clicked button as its argument.
            DateTime TimeoutEndtime = DateTime.UtcNow.AddMilliseconds(1500);

            while (
                (backgroundWorkerGetVersion.IsBusy ||
                 backgroundWorkerOperate.IsBusy ||
                 backgroundWorkerProgram.IsBusy) &&
                TimeoutEndtime.CompareTo(DateTime.UtcNow) > 0)
            {
                // BackgroundWorker completion is posted to the UI thread, so without pumping
                // messages here the busy flags could not clear while this loop holds that thread.
                Application.DoEvents();
                Thread.Sleep(250);
            }

            if (!(backgroundWorkerGetVersion.IsBusy ||
                  backgroundWorkerOperate.IsBusy ||
                  backgroundWorkerProgram.IsBusy))
            {
                backgroundWorkerGetVersion.RunWorkerAsync(sender);
            }
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            // Only requests cancellation of the version worker; the operate and program workers
            // are not affected.
            backgroundWorkerGetVersion.CancelAsync();
        }

        /// <summary>
        /// Shows an information box when the device reports automatic storage as off. The return
        /// value tells whether the state could be read, not whether autostore is on, so a failed
        /// read shows nothing and returns false.
        /// </summary>
        private bool AutoStoreDisabledWarning(DRHX drhx)
        {
            bool autostoreEnabled;
            bool resultState;

            resultState = drhx.GetUDFAutoStoreState_OpenClose(out autostoreEnabled);

            if (resultState && !autostoreEnabled)
            {
                MessageBox.Show("Automatic storage is deactivated. Changes are not saved in the EEPROM and are lost the next time the device is switched off.", "Autostoring is deactivated", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return resultState;
        }

        #endregion
    }
}
