/*
 * Runs the form's device operations on a BackgroundWorker and reflects their results in the UI.
 * The DoWork handler treats e.Argument as the control that started the run and performs the
 * matching DRHX calls. It writes what it reads into shared form fields (inputRegister,
 * holdingRegister, coilsBits, logData and others) and returns a result object tagged with that
 * same control. The completion handler dispatches on the tag to refresh the matching tab or save
 * data. Progress reports from the driver and from local waits all pass through one ProgressChanged
 * handler that drives the status strip, and the remaining methods handle access-level visibility
 * and log file open, save and export.
 */
using LANNERIO.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using LANNERIO.ModBus;
using DV = LANNERIO.DV;
using DRHX = LANNERIO.DRHX;

namespace DRHX_PC_Tool
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Thread workers

        /// <summary>
        /// Runs on the worker thread. Each branch chains its calls through bwr.successful, so the
        /// first failing call skips the rest of that branch. An exception not handled inside a
        /// branch is logged by the outer catch, and e.Result is then left unset, so the completion
        /// handler receives no result and does nothing.
        /// </summary>
        private void BackgroundWorkerGetVersionDoWork(object sender, DoWorkEventArgs e)
        {
            // Starts with the default of the result type; branches that make no call leave
            // successful at that default.
            DV.Common.BackgroundWorkerResult bwr = new DV.Common.BackgroundWorkerResult();
            try
            {
                BackgroundWorker worker = sender as BackgroundWorker;
                // A new driver object is built for each run and dropped at the end, so no
                // connection state carries over between runs.
                DRHX.DRHX drhX = new DRHX.DRHX(config, worker);
                // Forwards driver status events to ReportProgress, so they reach
                // BackgroundWorkerProgressChanged on the UI thread with the event args as
                // UserState.
                drhX.StatusUpdate += (s, r) =>
                {
                    worker.ReportProgress(r.Prc, r);
                };
                // Blocking wait that posts a countdown every tenth of the period. For 3000 ms it
                // polls every 300 ms, giving about ten updates; for 10 ms or less it polls every 1
                // ms.
                Action<int> Sleep = (milliSeconds) =>
                {
                    DateTime endTime = DateTime.UtcNow.AddMilliseconds(milliSeconds);
                    int pollInterval = milliSeconds > 10 ? milliSeconds/10 : 1;
                    while (endTime.CompareTo(DateTime.UtcNow) > 0)
                    {
                        TimeSpan rest = endTime - DateTime.UtcNow;
                        // Reports 0 percent with a string, which the ProgressChanged handler shows
                        // in white text and uses to reset the progress bar to 0.
                        worker.ReportProgress ( 0, "Read back in : " + rest.Seconds + " sec");
                                                Thread.Sleep(pollInterval);
                    }

                };
                // Only the OJINTERN access level sets this flag, except for the four download
                // buttons below, which force it on whatever the user's level.
                drhX.OJAccessLevel = (AccessLevel == AccessLevel_t.OJINTERN);
                if (buttonFirmwareMotorDownload.Equals(e.Argument) ||
                    buttonFirmwareRotorDownload.Equals(e.Argument) ||
                    buttonFirmwareControllerDownload.Equals(e.Argument) ||
                    buttonFirmwareUserDownload.Equals(e.Argument))
                {
                    drhX.OJAccessLevel = true;
                }

                // The info refresh reads input registers, coils and status bits into the shared
                // fields, plus the product ID when the device reports having one; on success the
                // completion handler calls tabPageInfoUpdate.
                if (buttonInfoUpdate.Equals(e.Argument) ||
                    tabPageInfo.Equals(e.Argument))
                { 
                    bwr.successful = drhX.GetInputRegister_OpenClose(out inputRegister);
                    if (bwr.successful) bwr.successful = drhX.GetCoilsBits_OpenClose(out coilsBits);
                    if (bwr.successful) bwr.successful = drhX.GetStatusBits_OpenClose(out stateBits);
                    if (bwr.successful && drhX.HasProductID) bwr.successful = drhX.GetProductId_OpenClose(out productID);
                } else if (buttonInfoProductIdSet.Equals(e.Argument))
                {
                    // Writes the values held in the productID and productIDPassword fields; on
                    // success the completion handler clicks the info update button so the written
                    // ID is read back.
                    bwr.successful = drhX.SetProductId_OpenClose(productID, productIDPassword);
                }
                else if (buttonConfigureSetDRHX_Type.Equals(e.Argument))
                {
                    // Takes the type value from the holdingRegister field, so that field must
                    // already hold registers from an earlier configuration read.
                    bwr.successful = drhX.SetDriveType_OpenClose(holdingRegister[DRHX.HoldingRegister.DRHX_Type]);
                    if (bwr.successful) bwr.successful = AutoStoreDisabledWarning(drhX);
                    // Waits 3 s, with a countdown in the status bar, before the completion handler
                    // reads the configuration back.
                    if (bwr.successful) Sleep(3*1000);
                }
                else if (tabPageConfigure.Equals(e.Argument) ||
                         buttonConfigureGetConfig.Equals(e.Argument ))
                {
                    // Reads everything the Configure tab shows. holdingRegister and coilsBits are
                    // replaced here and later sent back unchanged by buttonConfigureSet.
                    bwr.successful = drhX.GetHoldingRegister_OpenClose(out holdingRegister);
                    if (bwr.successful) bwr.successful = drhX.GetCoilsBits_OpenClose(out coilsBits);
                    if (bwr.successful) bwr.successful = drhX.GetInputRegister_OpenClose(out inputRegister);
                    if (bwr.successful) bwr.successful = drhX.GetMotorConfigList_OpenClose(out motorVarianter );
                    if (bwr.successful) bwr.successful = drhX.GetRotorConfigList_OpenClose(out rotorVarianter);
                }
                else if (buttonConfigureSet.Equals(e.Argument))
                {
                    bwr.successful = drhX.SetConfigure_OpenClose (holdingRegister, coilsBits);
                    if (bwr.successful) bwr.successful = AutoStoreDisabledWarning ( drhX );
                }
                else if (buttonConfigureMotorVariantDelete.Equals ( e.Argument ))
                {
                    // Deletes the variant whose number is currently held in the MotorConfigVariant
                    // holding register entry; the rotor branch below works the same way.
                    bwr.successful = drhX.DeleteMotorConfig_OpenClose ( holdingRegister [ DRHX.HoldingRegister.MotorConfigVariant ]);
                }
                else if ( buttonConfigureRotorVariantDelete.Equals ( e.Argument ))
                {
                    bwr.successful =  drhX.DeleteRotorConfig_OpenClose ( holdingRegister [ DRHX.HoldingRegister.RotorConfigVariant ]);
                }
                else if ( buttonConfigureMotorVariantDeleteAll.Equals ( e.Argument ))
                {
                    bwr.successful = drhX.DeleteMotorConfigAll_OpenClose ();
                }
                else if ( buttonConfigureRotorVariantDeleteAll.Equals ( e.Argument ))
                {
                    bwr.successful = drhX.DeleteRotorConfigAll_OpenClose ();
                }
                else if ( buttonMotorRotorConfigGetControllerConfig.Equals ( e.Argument ) ||
                          buttonMotorRotorConfigGetMotorConfig.Equals      ( e.Argument ) ||
                          buttonConfigureMotorVariantSave.Equals           ( e.Argument ) ||
                          buttonMotorRotorConfigGetRotorConfig.Equals      ( e.Argument ) ||
                          buttonConfigureRotorVariantSave.Equals           ( e.Argument ) ||
                          buttonMotorRotorConfigGetUserConfig.Equals       ( e.Argument ) )
                {
                    // The Save buttons share the read with the matching Get buttons. The
                    // completion handler tells them apart by the sender and either writes the
                    // bytes to a file or loads them into the editor.
                    byte[] conf = null;
                    if ( buttonMotorRotorConfigGetControllerConfig.Equals ( e.Argument ) )
                    {
                        bwr.successful = drhX.GetControllerConfig_OpenClose ( out conf );
                    } else if ( buttonMotorRotorConfigGetMotorConfig.Equals ( e.Argument ) || buttonConfigureMotorVariantSave.Equals ( e.Argument ))
                    {
                        bwr.successful = drhX.GetMotorConfig_OpenClose ( out conf );
                    } else if ( buttonMotorRotorConfigGetRotorConfig.Equals ( e.Argument ) || buttonConfigureRotorVariantSave.Equals ( e.Argument ))
                    {
                        bwr.successful = drhX.GetRotorConfig_OpenClose ( out conf );
                    } else if ( buttonMotorRotorConfigGetUserConfig.Equals ( e.Argument ))
                    {
                        // The AOC version travels back in the result so the completion handler can
                        // choose the user config descriptor; it stays at the default when the user
                        // config read fails.
                        DV.Common.Version_t aocVersion = DV.Common.Version_t.Default;
                        bwr.successful = drhX.GetUserConfig_OpenClose ( out conf );
                        if ( bwr.successful )
                        {
                            bwr.successful = drhX.GetAOC_Version_OpenClose(out aocVersion);
                        }
                        // Stored even when the version query fails; the completion handler only
                        // reads it on success, and it treats a structure version of 0 by falling
                        // back to the config's own version field.
                        bwr.AOCVersion = aocVersion;
                    }
                    bwr.data = conf;
                            
                } 
                else if ( buttonMotorRotorConfigSendConfig.Equals ( e.Argument ))
                {
                    // Configure Contorller
                    if ( ControllerMotorRotorUserConfig.EmptyConfig )
                    {
                        // Called on the worker thread, so the message box has no owner form.
                        MessageBox.Show("The config is empy and will not be send to the drive.");
                        bwr.successful = false;
                    }
                    else if ( ControllerMotorRotorUserConfig.ConfigType == DV.Common.ConfigType_t.ControllerConfig )
                    {
                        // Controller configs are rejected when the variant field is Empty or the
                        // version field is 0. The motor, rotor and user branches apply the same
                        // rule to their own field names.
                        if ( (DV.Common.ControllerConfigVariant)ControllerMotorRotorUserConfig.GetData("CT Config Var") == DV.Common.ControllerConfigVariant.Empty ||
                            ControllerMotorRotorUserConfig.GetData<ushort>("CT Config Ver") == 0 )
                        {
                            MessageBox.Show("The config is invalid. It is forbidden to have Variant or version to be zero.");
                            bwr.successful = false;
                        }
                        else
                        {
                            bwr.successful = drhX.SendConfigController_OpenClose ( ControllerMotorRotorUserConfig.Data );
                        }
                    }
                    // Configure Motor
                    else if ( ControllerMotorRotorUserConfig.ConfigType == DV.Common.ConfigType_t.MotorConfig)
                    {
                        if ( ControllerMotorRotorUserConfig.GetData<ushort>("Motor Config Var") == 0 ||
                            ControllerMotorRotorUserConfig.GetData<ushort>("Motor Config Ver") == 0 )
                        {
                            MessageBox.Show("The config is invalid. It is forbidden to have Variant or version to be zero.");
                            bwr.successful = false;
                        } else
                        {
                            bwr.successful = drhX.SendConfigMotor_OpenClose ( ControllerMotorRotorUserConfig.Data );
                        }
                    }
                    // Configure Rotor
                    else if ( ControllerMotorRotorUserConfig.ConfigType == DV.Common.ConfigType_t.RotorConfig)
                    {
                        if ( ControllerMotorRotorUserConfig.GetData<ushort>("Rotor Config Var") == 0 ||
                            ControllerMotorRotorUserConfig.GetData<ushort>("Rotor Config Ver") == 0 )
                        {
                            MessageBox.Show("The config is invalid. It is forbidden to have Variant or version to be zero.");
                            bwr.successful = false;
                        } else
                        {
                            bwr.successful = drhX.SendConfigRotor_OpenClose ( ControllerMotorRotorUserConfig.Data, true );
                        }
                    }
                    // Configure User
                    else if ( ControllerMotorRotorUserConfig.ConfigType == DV.Common.ConfigType_t.UserConfig)
                    {
                        // Reads "Version" as an object so a missing field gives 0 instead of
                        // failing on an unboxing cast; that 0 then fails the check below.
                        ushort UDF_version = 0;
                        object UDF_version_obj = ControllerMotorRotorUserConfig.GetData("Version");
                        if (UDF_version_obj != null) UDF_version = (ushort)UDF_version_obj;
                        if ( ControllerMotorRotorUserConfig.GetData<DV.Common.UserConfigVariant>("Variant") == DV.Common.UserConfigVariant.Empty ||
                            ControllerMotorRotorUserConfig.GetData<ushort>("Version") == 0 )
                        {
                            MessageBox.Show("The config is invalid. It is forbidden to have Variant or version to be zero.");
                            bwr.successful = false;
                        }
                        else if (ControllerMotorRotorUserConfig.ConfigVersion == 2 &&
                            DRHX.DRHX.GetUsesUDFStructureVersionFromUDFVersion(UDF_version) != 2)
                        {
                            MessageBox.Show("UDF version number do not match the config structure version.\n 'Version' should be less between 200-299");
                            bwr.successful = false;
                        }
                        else if (ControllerMotorRotorUserConfig.ConfigVersion == 1 &&
                            DRHX.DRHX.GetUsesUDFStructureVersionFromUDFVersion(UDF_version) != 1)
                        {
                            MessageBox.Show("UDF version number do not match the config structure version.\n 'Version' should be less than 200");
                            bwr.successful = false;
                        } else
                        {
                            bwr.successful = drhX.SendConfigUser_OpenClose ( ControllerMotorRotorUserConfig.Data, true, true );
                        }
                    }

                    else
                    {
                        // This branch leaves bwr.successful unchanged, so the outcome follows
                        // whatever value it held before.
                        ReportError("Unknowen configtype: " + ControllerMotorRotorUserConfig.ConfigType.ToString(), 1);
                    }
                }

                else if ( buttonSetupSearchModbusId.Equals ( e.Argument ))
                {
                    byte id;
                    // On success the completion handler shows the found ID in the serial port
                    // ModBus ID field and warns when it equals the bootloader address.
                    bwr.successful = drhX.ModBusFindDevice_OpenClose ( out id );
                    bwr.data = id;
                }
                else if ( buttonSetupDeviceComGet.Equals(e.Argument) ||
                          buttonSetupDeviceComSet.Equals(e.Argument) )
                {
                    // Get only reads the device settings back; Set first checks the selected
                    // protocol, writes the settings, and then does the same read-back.
                    bwr.successful = true;
                    if ( buttonSetupDeviceComSet.Equals ( e.Argument ))
                    {
                        // The checks apply only when protocol autodetection is off, since only
                        // then does the device keep a single fixed protocol.
                        if ( coilsBits.ProtocolAutodetect == DRHX.Coils_t.ProtocolAutodetect_t.None)
                        {
                            if ( coilsBits.ActiveProtocol == DRHX.Coils_t.Protocol_t.BACnet )
                            {
                                // Button2 makes Cancel the default, so pressing Enter aborts. Any
                                // answer other than OK stops the write and the read-back.
                                if ( MessageBox.Show
                                        ( new Form{ TopMost = true },
                                          "Only BACnet is selected as protocol. It not longer possible to configure the device, with this program if you continue." + Environment.NewLine + "Continue?",
                                          "Warning",
                                          MessageBoxButtons.OKCancel, 
                                          MessageBoxIcon.Warning, 
                                          MessageBoxDefaultButton.Button2 ) != DialogResult.OK)
                                {
                                    bwr.successful = false;
                                }
                            }
                            // Only informs the user; the write still goes ahead with the non-zero
                            // alternative ID.
                            if ( coilsBits.ActiveProtocol == DRHX.Coils_t.Protocol_t.ModbusOJ &&
                                 holdingRegister[DRHX.HoldingRegister.ModbusID] != 0)
                            {
                                MessageBox.Show ( new Form{ TopMost = true },
                                                  "Fixed Modbus is selcted. The Alternativ ModbusId [" + holdingRegister[DRHX.HoldingRegister.ModbusID] + "] is used in combination with LANNERIO Default comport settings");
                            }
                        }
                        if ( bwr.successful ) bwr.successful = drhX.SetDeviceComunication_OpenClose ( holdingRegister, coilsBits );
                        if ( bwr.successful ) bwr.successful = AutoStoreDisabledWarning ( drhX );
                    }
                    // The read-back replaces holdingRegister and coilsBits with what the device
                    // now reports, so the form shows the stored state and not what was entered.
                    if ( bwr.successful ) bwr.successful = drhX.GetHoldingRegister_OpenClose ( out holdingRegister );
                    if ( bwr.successful ) bwr.successful = drhX.GetCoilsBits_OpenClose ( out coilsBits );
                }
                else if ( buttonLogClear.Equals ( e.Argument ))
                {
                    bwr.successful = drhX.ClearLog_OpenClose ();
                }
                else if ( buttonLogUploade.Equals ( e.Argument ))
                {
                    byte[] conf = null;
                    // Reads the log into logData, then the input registers and the raw user config
                    // that the export later adds as version and user data sections.
                    bwr.successful = drhX.GetLog_OpenClose ( out logData );
                    if ( bwr.successful ) bwr.successful = drhX.GetInputRegister_OpenClose ( out inputRegister );
                    if ( bwr.successful )
                    {
                        bwr.successful = drhX.GetUserConfig_OpenClose ( out conf );
                    }
                    if ( bwr.successful )
                    {
                        // Reset to false so that a failure to load the descriptor marks the whole
                        // upload as failed, even though all three device reads succeeded.
                        bwr.successful = false;
                        // The control's text is set on the UI thread.
                        BeginInvoke ( (Action)( () => textBoxMotorRotorConfigFileName.Text = "" ) );
                        try
                        {
                            // The descriptor path is the ConfigPath setting plus the
                            // UserConfigDescriptorFile setting. The loaded descriptor is paired
                            // with the raw user config bytes so the export can format them.
                            string File_path = ConfigurationManager.AppSettings["ConfigPath"] + Path.DirectorySeparatorChar;
                            File_path += ConfigurationManager.AppSettings["UserConfigDescriptorFile"];
                            logUserConfig = LANNERIO.DataTypes.Config_t.LoadConfigDescription ( File_path );
                            logUserConfig.Data = conf;
                            bwr.successful = true;

                        } catch (Exception ex) when (
                            ex is ArgumentException ||
                            ex is ArgumentNullException ||
                            ex is FileNotFoundException ||
                            ex is DirectoryNotFoundException ||
                            ex is IOException ||
                            ex is InvalidOperationException )
                        {
                            // Only the listed exception kinds are shown to the user; any other
                            // kind passes to the outer catch, which logs it and leaves e.Result
                            // unset.
                            MessageBox.Show ( ex.Message );
                        }
                    }
                }
                else if (
                    buttonFirmwareAOCDownload.Equals(e.Argument) ||
                    buttonFirmwareMOCDownload.Equals(e.Argument) ||
                    buttonFirmwareControllerDownload.Equals(e.Argument) ||
                    buttonFirmwareMotorDownload.Equals(e.Argument) ||
                    buttonFirmwareRotorDownload.Equals(e.Argument) ||
                    buttonFirmwareUserDownload.Equals(e.Argument) )
                {
                    try
                    {
                        if ( buttonFirmwareMOCDownload.Equals(e.Argument) )
                        {
                            // An empty path is refused before any device access.
                            if ( textBoxFirmwareMOCFile.Text == String.Empty)
                            {
                                MessageBox.Show ( "Empty path name is not legal" );
                                bwr.successful = false;
                            } else
                            {
                                // Starts from the cached input registers; this is replaced below
                                // only when the boot version is 0.
                                DV.Common.HWType hw_type = inputRegister.HWVariantInfo.HWType;
                                // A boot version of 0 means it was never read. The input registers
                                // are read again, and if that fails the version is queried from
                                // the bootloader instead. The hardware type used for the firmware
                                // check is taken from the registers read again, or from that
                                // bootloader query.
                                if ( inputRegister.MOC_BootVersion == 0 )
                                {
                                    // Re-read input registers
                                    bwr.successful = drhX.GetInputRegister_OpenClose ( out inputRegister );
                                    // When the read-back fails, bwr.successful stays false from
                                    // here unless programming runs below and sets it again.
                                    if ( !bwr.successful )
                                    {
                                        log.Debug ( "Boot version is not valid!!" );
                                        DV.Common.Version_t bootloaderVersion = new DV.Common.Version_t();
                                        // The version is stored only when the bootloader query
                                        // succeeds; hw_type is always replaced by the query's out
                                        // value.
                                        if ( drhX.getVersionInfoInBootloader ( out bootloaderVersion, out hw_type) )
                                        {
                                            inputRegister.MOC_BootVersion = bootloaderVersion;
                                        }
                                    }
                                    else hw_type = inputRegister.HWVariantInfo.HWType;
                                    
                                }
                                // The OJINTERN level skips the file check. Otherwise the firmware
                                // file must pass ValidMOCFirmware for the hardware type worked out
                                // above.
                                if ( AccessLevel == AccessLevel_t.OJINTERN ||  ValidMOCFirmware ( textBoxFirmwareMOCFile.Text, hw_type ) )
                                {
                                    bwr.successful = drhX.ProgramMOC_OpenClose ( textBoxFirmwareMOCFile.Text );
                                } else
                                {
                                    MessageBox.Show ( "This is not a valid MOC firmware or does not match with the hardware" );
                                }
                            }
                        } else if (  buttonFirmwareAOCDownload.Equals(e.Argument) )
                        {
                            if ( textBoxFirmwareAOCFile.Text == String.Empty)
                            {
                                MessageBox.Show ( "Empty path name is not legal" );
                                bwr.successful = false;
                            } else if ( AccessLevel == AccessLevel_t.OJINTERN || ValidAOCFirmware ( textBoxFirmwareAOCFile.Text, inputRegister.HWVariantInfo.HWType  ) )
                            {
                                bwr.successful = drhX.ProgramAOC_OpenClose ( textBoxFirmwareAOCFile.Text );
                            } else
                            {
                                MessageBox.Show ( "This is not a valid AOC firmware or does not match with the hardware" );
                            }
                        }
                        else if ( buttonFirmwareControllerDownload.Equals(e.Argument) )
                        {
                            // The four config downloads pass the file path straight to the driver,
                            // with no check on the file in this method.
                            bwr.successful = drhX.SendConfigController_OpenClose ( textBoxFirmwareControllerFile.Text);
                        } else if ( buttonFirmwareMotorDownload.Equals(e.Argument) )
                        {
                            bwr.successful = drhX.SendConfigMotor_OpenClose ( textBoxFirmwareMotorFile.Text );
                        } else if ( buttonFirmwareRotorDownload.Equals(e.Argument) )
                        {
                            bwr.successful = drhX.SendConfigRotor_OpenClose ( textBoxFirmwareRotorFile.Text, true );
                        } else if ( buttonFirmwareUserDownload.Equals(e.Argument) )
                        {
                            bwr.successful = drhX.SendConfigUser_OpenClose ( textBoxFirmwareUserFile.Text, true, true );
                        }
                        else
                        {
                            ReportUnknownSenderError( e.Argument );
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only file and path exceptions are shown and logged here. Anything else
                        // is rethrown to the outer catch, which logs it and leaves the run without
                        // a result.
                        if ( ex is ArgumentException ||
                             ex is ArgumentNullException ||
                             ex is PathTooLongException ||
                             ex is DirectoryNotFoundException ||
                             ex is IOException ||
                             ex is UnauthorizedAccessException ||
                             ex is FileNotFoundException ||
                             ex is NotSupportedException ||
                             ex is System.Security.SecurityException ||
                             ex is InvalidDataException )
                        {
                            MessageBox.Show ( ex.Message );
                            log.Debug ( ex );
                        }
                        else
                        {
                            throw;
                        }
                    }

                } else if ( tabPageFirmware_Config.Equals ( e.Argument ) )
                {
                    // Opening the firmware tab refreshes the input registers so the completion
                    // handler can show or hide the AOC group.
                    bwr.successful = drhX.GetInputRegister_OpenClose ( out inputRegister );
                } else
                {
                    ReportUnknownSenderError ( e.Argument );
                }

                // Tags the result with the starting control so the completion handler can choose
                // the matching branch.
                bwr.sender = e.Argument;
                e.Result = bwr;
                drhX = null;
            }
            catch (Exception ex)
            {
                log.Error ( ex );
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. A null result, from an exception or a branch that
        /// set none, changes nothing. On failure only the config Get buttons have cleanup; other
        /// failures leave the UI as it was.
        /// </summary>
        private void BackgroundWorkerGetVersionRunWorkerCompleted(object sender,RunWorkerCompletedEventArgs e)
        {
            DV.Common.BackgroundWorkerResult bwr = e.Result as DV.Common.BackgroundWorkerResult;
            string filename = "";
            if ( bwr != null )
            {
                if ( bwr.successful )
                {
                    if ( buttonInfoUpdate.Equals  ( bwr.sender ) || tabPageInfo.Equals  ( bwr.sender )  )
                    {
                        tabPageInfoUpdate ();
                    }
                    else if ( buttonInfoProductIdSet.Equals ( bwr.sender ))
                    {
                        // Raises the info update button's click so the newly written product ID is
                        // read back.
                        buttonInfoUpdate.PerformClick ();
                    }
                    else if ( buttonSetupSearchModbusId.Equals ( bwr.sender ) )
                    {
                        byte id = (byte)bwr.data;
                        // A device that answers at the bootloader address still has its ID copied
                        // into the field, after the warning.
                        if ( id == (byte)ModBusAddress.BOOTLOADER ) MessageBox.Show ( "Found a device in bootloader. Please try to reprogram it" );
                        numericUpDownSetupSerialPortModBusId.Text = id.ToString ();
                    }
                    else if ( buttonSetupDeviceComGet.Equals ( bwr.sender ) ||
                              buttonSetupDeviceComSet.Equals ( bwr.sender ))
                    {
                        SetupEventHandler ( bwr.sender, new EventArgs ());
                    }   
                    else if ( buttonLogUploade.Equals ( bwr.sender ) )
                    {
                        tabPageLogUpdate ();
                    }
                    else if ( buttonLogClear.Equals ( bwr.sender ) )
                    {
                        // After clearing, raises the upload button's click so the now empty log is
                        // read back and shown.
                        buttonLogUploade.PerformClick ();
                    }
                    else if ( tabPageConfigure.Equals  ( bwr.sender ) || 
                              buttonConfigureGetConfig.Equals ( bwr.sender ))
                    { 
                        tabPageConfigureUpdate ( sender );
                    }
                    else if ( buttonConfigureMotorVariantSave.Equals ( bwr.sender ))
                    {
                        // Writes the raw bytes fetched in DoWork; cancelling the dialog discards
                        // them. The rotor branch below works the same way.
                        if ( ShowSaveDialog(fileDialogFilterMotorConfig, "", out filename ) )
                        {
                            File.WriteAllBytes ( filename, (byte[])bwr.data );
                        }
                    }
                    else if ( buttonConfigureRotorVariantSave.Equals ( bwr.sender ))
                    {
                        if ( ShowSaveDialog(fileDialogFilterRotorConfig, "", out filename ) )
                        {
                            File.WriteAllBytes ( filename, (byte[])bwr.data );
                        }
                    }
                    else if ( buttonConfigureSet.Equals ( bwr.sender ) ||
                         buttonConfigureMotorVariantDelete.Equals ( bwr.sender ) ||
                         buttonConfigureRotorVariantDelete.Equals ( bwr.sender ) ||
                         buttonConfigureMotorVariantDeleteAll.Equals ( bwr.sender ) ||
                         buttonConfigureRotorVariantDeleteAll.Equals ( bwr.sender ) ||
                         buttonConfigureSetDRHX_Type.Equals ( bwr.sender ))
                    {
                        // Every configure change, including variant deletes and the type change,
                        // is followed by a full reload from the drive.
                        ConfigureGetDataFromDrive ();
                    }
                    else if ( buttonMotorRotorConfigGetControllerConfig.Equals ( bwr.sender ) ||
                              buttonMotorRotorConfigGetMotorConfig.Equals ( bwr.sender ) ||
                              buttonMotorRotorConfigGetRotorConfig.Equals ( bwr.sender ) ||
                              buttonMotorRotorConfigGetUserConfig.Equals ( bwr.sender ) )
                    {
                        // Loads the fetched bytes into the shared editor object; for user configs
                        // the descriptor is then chosen to match.
                        ControllerMotorRotorUserConfig.Data = (byte[]) bwr.data ;
                        if ( ControllerMotorRotorUserConfig.ConfigType.Equals ( DV.Common.ConfigType_t.UserConfig) )
                        {
                            UInt16 UsesUDFStructureVersion = 0;

                            // The structure version comes first from the AOC version. A result of
                            // 0 means it could not be decided that way, so the config's "Version"
                            // field is used instead.
                            UsesUDFStructureVersion = DRHX.DRHX.GetUsesUDFStructureVersionFromAOCVersion(bwr.AOCVersion);
                            if ( UsesUDFStructureVersion == 0)
                            {
                                object udfVersion = ControllerMotorRotorUserConfig.GetData("Version");
                                UsesUDFStructureVersion = DRHX.DRHX.GetUsesUDFStructureVersionFromUDFVersion((ushort)udfVersion);                                
                            }

                            // Structure version 2 uses UserConfigDescriptorFile2 and version 1
                            // uses UserConfigDescriptorFile. Any other value keeps the current
                            // descriptions. The ConfigVersion set here is what the send path later
                            // compares with the UDF version.
                            if (UsesUDFStructureVersion == 2)
                            {
                                string File_path = ConfigurationManager.AppSettings["ConfigPath"] + Path.DirectorySeparatorChar + ConfigurationManager.AppSettings["UserConfigDescriptorFile2"];
                                LANNERIO.DataTypes.Config_t descriptor = LANNERIO.DataTypes.Config_t.LoadConfigDescription(File_path);
                                ControllerMotorRotorUserConfig.ContentDescriptions = descriptor.ContentDescriptions;
                                ControllerMotorRotorUserConfig.ConfigVersion = descriptor.ConfigVersion + 1;
                            } 
                            if (UsesUDFStructureVersion == 1)
                            {
                                string File_path = ConfigurationManager.AppSettings["ConfigPath"] + Path.DirectorySeparatorChar + ConfigurationManager.AppSettings["UserConfigDescriptorFile"];
                                LANNERIO.DataTypes.Config_t descriptor = LANNERIO.DataTypes.Config_t.LoadConfigDescription(File_path);
                                ControllerMotorRotorUserConfig.ContentDescriptions = descriptor.ContentDescriptions;
                                ControllerMotorRotorUserConfig.ConfigVersion = descriptor.ConfigVersion + 1;
                            }

                        }
                        MotorRotorConfig_CopyAllConfigDescriptionsToGridView ();
                    }
                    else if ( buttonFirmwareMOCDownload.Equals ( bwr.sender ) ||
			                  buttonFirmwareAOCDownload.Equals ( bwr.sender ) ||
                              buttonFirmwareControllerDownload.Equals ( bwr.sender ) ||
                              buttonFirmwareMotorDownload.Equals ( bwr.sender ) ||
                              buttonFirmwareRotorDownload.Equals ( bwr.sender ) ||
                              buttonFirmwareUserDownload.Equals ( bwr.sender ) )
                    {
                    }
                    else if ( buttonMotorRotorConfigSendConfig.Equals ( bwr.sender ) )
                    {

                    }
                    else if ( tabPageFirmware_Config.Equals ( bwr.sender ) )
                    {
                        tabPageFirmwareUpdate ();
                    }
                    else
                    {
                        ReportUnknownSenderError ( bwr.sender );
                    }
                } else
                {
                    // A failed Get clears the editor and grid so they do not show a config left
                    // over from an earlier read.
                    if ( buttonMotorRotorConfigGetControllerConfig.Equals ( bwr.sender ) ||
                              buttonMotorRotorConfigGetMotorConfig.Equals ( bwr.sender ) ||
                              buttonMotorRotorConfigGetRotorConfig.Equals ( bwr.sender ) ||
                              buttonMotorRotorConfigGetUserConfig.Equals ( bwr.sender ) )
                    {
                        ControllerMotorRotorUserConfig.RemoveAll (); // Clears the memory if no config version is present                        
                        MotorRotorConfig_CopyAllConfigDescriptionsToGridView ();
                    }
                }

            }
        }

        /// <summary>
        /// Handles three UserState kinds: BackgroundWorkerProgress, driver StatusUpdateEventArgs
        /// and plain strings. The first two can show red error text, while strings are always
        /// white.
        /// </summary>
        private void BackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (e.UserState is DV.Common.BackgroundWorkerProgress)
                {
                    DV.Common.BackgroundWorkerProgress bwp = e.UserState as DV.Common.BackgroundWorkerProgress;
                    toolStripStatusLabelStatus.Text = bwp.text;
                    toolStripStatusLabelStatus.ForeColor = (bwp.error) ? ApplicationLookAndFeel.FontRed : ApplicationLookAndFeel.FontWhite;
                }
                else if (e.UserState is DRHX.DRHX.StatusUpdateEventArgs)
                {
                    DRHX.DRHX.StatusUpdateEventArgs se = e.UserState as DRHX.DRHX.StatusUpdateEventArgs;
                    toolStripStatusLabelStatus.Text = se.Text;
                    toolStripStatusLabelStatus.ForeColor = (se.Error) ? ApplicationLookAndFeel.FontRed : ApplicationLookAndFeel.FontWhite;
                }
                else if (e.UserState is String)
                {
                    toolStripStatusLabelStatus.Text = (String)e.UserState;
                    toolStripStatusLabelStatus.ForeColor = ApplicationLookAndFeel.FontWhite;
                } else
                {
                    // Any other UserState, including null, throws. Only NullReferenceException is
                    // caught below, so this exception leaves the handler.
                    throw new ArgumentException ();
                }
                // The percentage is applied after the label for every accepted kind, so a string
                // report with 0 resets the bar.
                toolStripProgressBarStatus.Value = e.ProgressPercentage;
            }
            catch (NullReferenceException)
            {
            }
        }

        #endregion Thread workers

        /// <summary>
        /// Returns def when the setting is missing, blank or not an integer. For example "abc"
        /// gives def, and " 42 " gives 42 because Int32.TryParse accepts surrounding white space by
        /// default.
        /// </summary>
        private int getAppsetting_int ( string Name, int def )
        {
            string val = ConfigurationManager.AppSettings [Name];
            int result;
            if ( String.IsNullOrWhiteSpace ( val ) || ! Int32.TryParse ( val, out result )) result = def;
            return result; 
        }
        /// <summary>
        /// Depends on the order of the AccessLevel_t values. Any level other than OJINTERN hides
        /// the controller config group, and levels below OJINTERN also hide the rotor, motor and
        /// user groups. USER loses the whole firmware and config tab.
        /// </summary>
        private void FirmwareConfigApplyAccessLevel ()
        {
            if ( AccessLevel != AccessLevel_t.OJINTERN )
            {
                groupBoxFirmwareControllerConfig.Hide ();
            }
            if ( AccessLevel < AccessLevel_t.OJINTERN  )
            {
                groupBoxFirmwareRotorConfig.Hide ();
                groupBoxFirmwareMotorConfig.Hide ();
                groupBoxFirmwareUserConfig.Hide ();
            }
            if ( AccessLevel == AccessLevel_t.USER )
            {
                tabControlMain.TabPages.Remove ( tabPageFirmware_Config );
            }
        }

        /// <summary>
        /// Shows the AOC group only when the last read input registers report an AOC processor;
        /// called after the firmware tab's register read.
        /// </summary>
        private void tabPageFirmwareUpdate ()
        {
            groupBoxFirmwareAOC.Visible = inputRegister.HWVariantInfo.HasAOCProcessor; 
        }

        /// <summary>
        /// The clear button is shown only at the OJINTERN level.
        /// </summary>
        private void LogApplyAccessLevel ()
        {
            if ( AccessLevel != AccessLevel_t.OJINTERN )
            {
                buttonLogClear.Hide ();
            }
        }

        /// <summary>
        /// Loads a saved log of at most 512 bytes into logData and redisplays it. A shorter file
        /// leaves the rest of the buffer zero, and LogData gets a default version.
        /// </summary>
        void ButtonLogOpenClick(object sender, EventArgs e)
        {
            byte [ ] buffer = new byte[512];
            FileStream file;
            OpenFileDialog fileDialog = new OpenFileDialog ();
            fileDialog.RestoreDirectory = true;
            fileDialog.Filter = fileDialogFilterControllerLog;
            if ( fileDialog.ShowDialog () == DialogResult.OK )
            {
                try
                {
                    // Clearing the user config data first keeps an export from pairing this file's
                    // log with user data from an earlier device upload.
                    logUserConfig.Data = null;
                    using ( file = new FileStream ( fileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read  ))
                    {
                        // Larger files are rejected with a message, and logData keeps its previous
                        // contents.
                        if ( file.Length > 512 )
                        {
                            MessageBox.Show ( "Max log file sitz is 512 byte" );
                        }
                        else
                        {
                            file.Read ( buffer, 0, (int)file.Length );
                            logData = new DRHX.LogData ( buffer, 0, new DV.Common.Version_t());
                            tabPageLogUpdate ();
                        }
                    }
                }
                catch (Exception ex) when (
                    ex is ArgumentException ||
                    ex is ArgumentNullException ||
                    ex is ArgumentOutOfRangeException ||
                    ex is NotSupportedException ||
                    ex is FileNotFoundException ||
                    ex is DirectoryNotFoundException ||
                    ex is IOException )
                {
                    MessageBox.Show ( ex.Message );
                }
            }
        }
        /// <summary>
        /// Serves both Save, which writes the raw log bytes, and Export, which writes CSV or text.
        /// Any other sender throws before the dialog, outside the try, so that case is not turned
        /// into a message box.
        /// </summary>
        void ButtonLogSaveClick(object sender, EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog ();
            fileDialog.OverwritePrompt = true;
            fileDialog.RestoreDirectory = true;
            if ( buttonLogSave.Equals ( sender ))
            {
                fileDialog.Filter = fileDialogFilterControllerLog;
            } else if ( buttonLogExport.Equals ( sender ))
            {
                fileDialog.Filter = fileDialogFilterCSV + "|" + fileDialogFilterTXT;
            } else
            {
                throw new ArgumentException();
            }
            if ( fileDialog.ShowDialog () == DialogResult.OK )
            {
                try
                {
                    if ( buttonLogSave.Equals ( sender ))
                    {
                        using ( FileStream file = new FileStream ( fileDialog.FileName, FileMode.Create, FileAccess.Write))
                        {
                            // With no log loaded the chosen file is still created, but left empty.
                            if ( logData  != null  ) file.Write ( logData.Data, 0, logData.Data.Length );
                            file.Close ();
                        }
                    }
                    else if ( buttonLogExport.Equals ( sender ) )
                    {
                        using ( StreamWriter writer = new StreamWriter ( fileDialog.FileName, false, Encoding.UTF8))
                        {
                            if ( logData  != null )
                            {
                                // FilterIndex is 1-based and follows the filter string order: 1 is
                                // CSV and 2 is TXT.
                                if (fileDialog.FilterIndex == 1)
                                {
                                    writer.Write(logData.GetCSV());
                                    // Version info is added only when input registers have been
                                    // read; user data is added only when a descriptor with
                                    // descriptions and data is loaded.
                                    if (inputRegister != null)
                                    {
                                        writer.WriteLine("Version info");
                                        writer.Write(inputRegister.GetVersionInfoCSV());
                                    }
                                    if (logUserConfig.Data != null && logUserConfig.ContentDescriptions != null && logUserConfig.ContentDescriptions.Length > 0)
                                    {
                                        writer.WriteLine("\nUser data");
                                        writer.Write(logUserConfig.GetCSV());
                                    }
                                }
                                else if (fileDialog.FilterIndex == 2)
                                {
                                    writer.Write(logData.GetText());
                                    if (inputRegister != null)
                                    {
                                        writer.WriteLine("Version info");
                                        writer.Write(inputRegister.GetVersionInfoText());
                                    }
                                    if (logUserConfig.Data != null && logUserConfig.ContentDescriptions != null && logUserConfig.ContentDescriptions.Length > 0)
                                    {
                                        writer.WriteLine("\nUser data");
                                        writer.Write(logUserConfig.GetText());
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Caught by the filter below and shown as a message box.
                        throw new ArgumentException ( "Unkown 'sender'" );
                    }
                }
                catch ( Exception ex) when (
                    ex is ArgumentException ||
                    ex is ArgumentNullException ||
                    ex is ArgumentOutOfRangeException ||
                    ex is System.Security.SecurityException ||
                    ex is UnauthorizedAccessException ||
                    ex is FileNotFoundException ||
                    ex is DirectoryNotFoundException ||
                    ex is IOException ||
                    ex is NotSupportedException ||
                    ex is PathTooLongException )
                {
                    // Only the listed exception kinds are turned into a message box; any other
                    // exception leaves the handler.
                    MessageBox.Show ( ex.Message );
                }
            }
        }
    }
}
