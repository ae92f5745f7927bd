/*
 * Controls a speed drive over a Modbus serial link. It opens the port and unlocks functions by
 * writing a password register. It reads and writes coils, state bits, holding registers and input
 * registers, uploads config blobs, and flashes firmware through a bootloader. Most operations come
 * in pairs: a plain method that expects an open, unlocked port, and an _OpenClose wrapper that
 * runs it through SerialPortOpenRunClose. That wrapper opens the port, runs Preamble, optionally
 * runs GetDRHX_Info, runs the work through SerialPortRun and closes the port again. The shared
 * state is modbusPort, the cancellation flag and the version values that GetDRHX_Info sets. Bulk
 * reads size themselves from CompatibleVersion, so they need that version call first.
 */
using log4net;
using LANNERIO.DV.Common;
using LANNERIO.ModBus;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace LANNERIO.DRHX
{
    /// <summary>
    /// This class represents a speed controller 
    /// </summary>
    public class DRHX : IDisposable
    {
        /// <summary>
        /// Logger for this type. Every status update is also written here, at error or info level,
        /// whether or not anyone listens to StatusUpdate.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constants

        /// <summary>
        /// Contains Informations about the <see cref="DRHX"/> software versions
        /// </summary>
        /// <remarks>The values are sorted acending.</remarks>
        internal static readonly DeviceVersionInfo[] DRHXVersionInfoMatix = new[]{
            new DeviceVersionInfo() { Version = 200, CoilCount = 14, StatusBitCount = 28, HoldingRegisterCount = 35, InputRegisterCount = 31 },
            new DeviceVersionInfo() { Version = 203, CoilCount = 15, StatusBitCount = 28, HoldingRegisterCount = 35, InputRegisterCount = 31 },
            new DeviceVersionInfo() { Version = 204, CoilCount = 15, StatusBitCount = 28, HoldingRegisterCount = 38, InputRegisterCount = 32 },
            new DeviceVersionInfo() { Version = 206, CoilCount = 16, StatusBitCount = 28, HoldingRegisterCount = 40, InputRegisterCount = 32 },
            new DeviceVersionInfo() { Version = 207, CoilCount = 18, StatusBitCount = 28, HoldingRegisterCount = 41, InputRegisterCount = 32 },
            new DeviceVersionInfo() { Version = 210, CoilCount = 20, StatusBitCount = 28, HoldingRegisterCount = 45, InputRegisterCount = 33 },
            new DeviceVersionInfo() { Version = 252, CoilCount = 22, StatusBitCount = 29, HoldingRegisterCount = 52, InputRegisterCount = 33 },
            new DeviceVersionInfo() { Version = 253, CoilCount = 22, StatusBitCount = 30, HoldingRegisterCount = 52, InputRegisterCount = 33 }
        };

        /// <summary>
        /// One row of DRHXVersionInfoMatix: the firmware version from which the row applies, and
        /// how many coils, status bits, holding registers and input registers that firmware exposes
        /// from address 0. GetIndexFromVersion picks the last row whose Version is not above the
        /// given one. For example, 205 maps to the 204 row, so 15 coils and 38 holding registers.
        /// </summary>
        internal struct DeviceVersionInfo
        {
            /// <summary>
            /// Lowest firmware version the row applies to. Rows must stay sorted ascending, because
            /// GetIndexFromVersion walks forward and stops at the first row that is too new.
            /// </summary>
            public Version_t Version;
            /// <summary>
            /// Each count is a number of items starting at address 0. IsCompatible in GetDRHX_Info
            /// probes address count − 1 of each kind to test whether a version fits the drive.
            /// </summary>
            public ushort CoilCount;
            public ushort StatusBitCount;
            public ushort HoldingRegisterCount;
            public ushort InputRegisterCount;
        }

        /// <summary>
        /// Contains a list of LANNERIO DRHX passwords
        /// </summary>
        private enum PASSWORDS : ushort
        {
            /// <summary>
            /// Writing NONE locks the drive again. ClearPassword always writes it, and
            /// SetDefaultPassword writes it when OJAccessLevel is false.
            /// </summary>
            NONE = 0,
            /// <summary>
            /// SetProductId writes this before it sets bit 0x100 in holding register 0x1001.
            /// </summary>
            PRODUCTION = 0x42,
            /// <summary>
            /// Written when a plain read is refused (IsDevicePresent, GetDRHX_Info), before a
            /// bootloader jump in ProgramAPP_OpenClose, and by SetDefaultPassword when
            /// OJAccessLevel is true.
            /// </summary>
            ENABLE_MODBUS = 0x1234,
            /// <summary>
            /// JumpToBootloader uses this instead of BOOTLOADER for the MOC when the MOC boot
            /// version is from 300 to 399.
            /// </summary>
            BOOTLOADER_VARIANT_F = 0xB00C,
            BOOTLOADER = 0xB00D,
            /// <summary>
            /// Each config kind has its own unlock value. The senders, readers and deleters below
            /// write the matching one right before their sub-command.
            /// </summary>
            CONTROLLER_CONFIG = 0xB00E,
            USER_CONFIG = 0xB00F,
            LOG_DATA = 0xB010,
            CONFIG_LOG = 0xB011,
            MOTOR_CONFIG = 0xB012,
            ROTOR_CONFIG = 0xB013
        }

        /// <summary>
        /// Firmware versions from which the drive offers a feature, compared with a Version_t.
        /// There is no 251 row in the version table: "above 251" means 252 or later.
        /// </summary>
        public static class Version
        {
            /// <summary>
            /// From this AOC version the drive reports purging. JumpToBootloaderAllowed,
            /// ProgramAPP_OpenClose and SupportsPurging compare against it.
            /// </summary>
            public const ushort VERSION_206 = 206;
            /// <summary>
            /// GetUsesUDFStructureVersionFromAOCVersion maps AOC versions up to this value to UDF
            /// structure 1 and those above it to 2.
            /// </summary>
            public const ushort VERSION_251 = 251;
            public const ushort VERSION_252 = 252;
        }

        #endregion Constants

        #region UI update

        /// <summary>
        /// Represents the event args for the StatusUpdate event.
        /// </summary>
        public class StatusUpdateEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the text of the event.
            /// </summary>
            public string Text { get; private set; }

            /// <summary>
            /// Gets the progress of the event.
            /// </summary>
            public int Prc { get; private set; }

            /// <summary>
            /// Gets a value indicating if this event represents an error.
            /// </summary>
            public bool Error { get; private set; }

            /// <summary>
            /// Initializes a new instance of the StatusUpdateEventArgs class.
            /// </summary>
            public StatusUpdateEventArgs() : this("", 0, false) { }

            /// <summary>
            /// Initializes a new instance of the StatusUpdateEventArgs class.
            /// </summary>
            /// <param name="s">The text of the event.</param>
            /// <param name="prc">The progress of the event.</param>
            public StatusUpdateEventArgs(string s, int prc, bool error)
            {
                Text = s;
                Prc = prc;
                Error = error;
            }
        }

        /// <summary>
        /// Represents the status update event.
        /// </summary>
        public event EventHandler<StatusUpdateEventArgs> StatusUpdate;

        /// <summary>
        /// Called upon a new status update. 
        /// </summary>
        /// <param name="s">The text of the event.</param>
        /// <param name="prc">The progress of the event.</param>
        private void OnStatusUpdate(string s, int prc, bool error)
        {
            // Copies the event field once, so the null check and the loop use the same handler
            // list even if a subscriber is removed meanwhile.
            var handler = StatusUpdate;

            // The message is logged first, at error level when the error flag is set, so it is
            // recorded even with no subscribers.
            if (error) log.Error(s);
            else log.Info(s);

            if (handler != null)
            {
                // Handlers run asynchronously through BeginInvoke, so the caller does not wait for
                // the UI. BeginInvoke takes one target, so each handler is started by itself.
                foreach (EventHandler<StatusUpdateEventArgs> h in handler.GetInvocationList())
                    h.BeginInvoke(this, new StatusUpdateEventArgs(s, prc, error), null, null);
            }
        }

        /// <summary>
        /// Called upon a new status update. 
        /// </summary>
        /// <param name="s">The text of the event.</param>
        private void OnStatusUpdate(string s)
        {
            // Same path as the three-argument overload, with progress 0 and no error flag, so it
            // always logs at info level.
            var handler = StatusUpdate;
            log.Info(s);
            if (handler != null)
                foreach (EventHandler<StatusUpdateEventArgs> h in handler.GetInvocationList())
                    h.BeginInvoke(this, new StatusUpdateEventArgs(s, 0, false), null, null);
        }

        /// <summary>
        /// Called upon a new status update. 
        /// </summary>
        /// <param name="s">The text of the event.</param>
        /// <param name="count">The count of the event.</param>
        /// <param name="max">The max value of the event. Here as refrenz for the count.</param>
        private void OnStatusUpdate(string s, int count, int max, bool error)
        {
            // A zero max is replaced by 1 so the division cannot throw. For example, count 3 with
            // max 12 gives 3*100/12 = 25 percent, and integer division rounds down.
            if (max == 0) max = 1;
            OnStatusUpdate(s, (count * 100) / max, error);
        }

        #endregion UI update

        #region DRHX Communication

        /// <summary>
        /// Set by Dispose. It is volatile so that a write on one thread is seen by retry and wait
        /// loops checking it on another.
        /// </summary>
        private volatile Boolean _CancellationPending = false;

        /// <summary>
        /// True when Dispose has set the local flag or the BackgroundWorker given to the
        /// constructor has been asked to cancel. The setter only changes the local flag and never
        /// touches the worker.
        /// </summary>
        private bool CancellationPending
        {
            get { return _CancellationPending || (worker != null && worker.CancellationPending); }
            set { _CancellationPending = value; }
        }

        /// <summary>
        /// Used in seconds by RunProductionConfigFile for the pause between a MOC flash and an AOC
        /// flash. ProgramAPP_OpenClose uses the same value as a countdown of 100 ms steps after a
        /// MOC flash.
        /// </summary>
        private int MOC_WaitAfterProgramming = 5;
        /// <summary>
        /// Created by SerialPortOpen the first time it succeeds and reused afterward. Methods that
        /// talk to the drive expect it to exist and be open.
        /// </summary>
        private ModBusPort modbusPort;
        /// <summary>
        /// Only its CancellationPending flag is read, through the CancellationPending property.
        /// </summary>
        private BackgroundWorker worker;
        /// <summary>
        /// Holds the port settings. SerialPortOpen builds the port from them, and
        /// ProgramAPP_OpenClose restores the address and serial settings from them after flashing.
        /// </summary>
        private DRHX_Tool_Config_t config;

        /// <summary>
        /// Needs an open port that Preamble has reached. It writes the LOG_DATA password, then
        /// issues LOG_CLEAR. The status update at 25 percent happens between the two writes.
        /// </summary>
        public void ClearLog()
        {
            SetPassword(PASSWORDS.LOG_DATA);
            OnStatusUpdate("Clear log", 25, false);
            modbusPort.OJWriteCommand(OJ_SUB_cmd.LOG_CLEAR);
        }

        /// <summary>
        /// Wraps ClearLog in open, preamble, run and close. getVersion is false because clearing
        /// needs no register counts.
        /// </summary>
        public bool ClearLog_OpenClose()
        {
            bool success = false;

            success = SerialPortOpenRunClose(ClearLog, false);

            return success;
        }

        /// <summary>
        /// Reads the raw log bytes with LOG_READ, then the SPEED_STEP_FAILS input register. Both go
        /// into LogData together with CompatibleVersion, so GetDRHX_Info must have run first.
        /// </summary>
        public LogData GetLog()
        {
            byte[] data = new byte[0];
            UInt16 count = 0;

            SetPassword(PASSWORDS.LOG_DATA);
            data = modbusPort.OJWriteCommand<byte[]>(OJ_SUB_cmd.LOG_READ);

            count = ReadInputRegister(InputRegister.SPEED_STEP_FAILS);

            return new LogData(data, count, CompatibleVersion);
        }

        /// <summary>
        /// Reads the log.
        /// </summary>
        /// <returns>
        /// true  Reading successful,<br />
        /// false Reading failed.
        /// </returns>
        public bool GetLog_OpenClose(out LogData LogData)
        {
            OnStatusUpdate("Read log");
            // getVersion is true here, so GetDRHX_Info sets CompatibleVersion before GetLog builds
            // the LogData. On failure LogData is whatever SerialPortOpenRunClose preset for the
            // type.
            return SerialPortOpenRunClose<LogData>(GetLog, out LogData, true);
        }

        #endregion DRHX Communication

        #region Constructor / Destructor
        /// <summary>
        /// Contructor
        /// </summary>
        public DRHX(DRHX_Tool_Config_t config, BackgroundWorker worker)
        {
            this.config = config;
            this.worker = worker;
            // Milliseconds. ModBusSendConfig raises the read timeout to at least this value while
            // a config blob is being written.
            WriteConfigTimeOut = 1500;
        }

        ~DRHX()
        {
            // Runs the same shutdown as Dispose: the cancel flag is set, and the port is closed if
            // one exists.
            Dispose();
        }

        /// <summary>
        /// Releases all resources used by the this instance of <see cref="DRHX"/>.
        /// </summary>
        public void Dispose()
        {
            // The flag is set before closing so that any retry, wait or programming loop still
            // running stops at its next check.
            CancellationPending = true;
            // Clears the password if the port is open, then closes it. A port object that was
            // never created is left alone.
            SerialPortClose();
        }

        public int WriteConfigTimeOut { get; set; }
        public DRHX_Tool_Config_t Config { get; set; }
        /// <summary>
        /// Shortcut to config.Port. SerialPortOpen uses it for the port name and for the settings a
        /// new ModBusPort is built with.
        /// </summary>
        private PortSetting_t port
        {
            get { return config.Port; }
        }

        #endregion Constructor / Destructor

        #region Device  MOC/AOC programing

        /// <summary>
        /// Reads the S-record file as text lines and flashes the AOC. modbusIdAfterPrograming -1
        /// keeps the configured ID, and a value from 1 to 255 becomes the port's address afterward.
        /// A missing file throws from File.ReadAllLines before any port is opened.
        /// </summary>
        public bool ProgramAOC_OpenClose(String filename, Int32 modbusIdAfterPrograming = -1)
        {
            bool success = false;
            OnStatusUpdate("Read file : " + filename);
            String[] lines = System.IO.File.ReadAllLines(filename);
            OnStatusUpdate("Start programing of AOC");
            success = ProgramAPP_OpenClose(lines, false, modbusIdAfterPrograming);
            return success;
        }

        /// <summary>
        /// Same as the AOC variant but targets the MOC and never changes the Modbus ID after
        /// flashing.
        /// </summary>
        public bool ProgramMOC_OpenClose(String filename)
        {
            bool success = false;
            OnStatusUpdate("Read file : " + filename);
            String[] lines = System.IO.File.ReadAllLines(filename);
            OnStatusUpdate("Start programing of MOC");
            success = ProgramAPP_OpenClose(lines, true, -1);
            OnStatusUpdate("Programing of MOC successful : " + success);
            return success;
        }

        #endregion Device MOC/AOC Programing

        #region Device Config

        #region Controller config

        public bool SendConfigController_OpenClose(String filename)
        {
            log.InfoFormat("Send controller config");
            // Files of 256 bytes or more are refused with InvalidDataException before they are
            // read. For example, a 255-byte file passes. The motor, rotor and user senders use the
            // same limit.
            if (new System.IO.FileInfo(filename).Length >= 0x100) throw new InvalidDataException("The configfile is to long");
            OnStatusUpdate("Read file : " + filename);
            byte[] data = File.ReadAllBytes(filename);
            return SendConfigController_OpenClose(data);
        }

        public bool SendConfigController_OpenClose(byte[] data)
        {
            bool success = false;
            log.InfoFormat("Send controller config");
            // Preamble runs once. If opening or the preamble fails, the upload is skipped and
            // false is returned after the closing call.
            if (SerialPortOpen() && Preamble())
            {
                try
                {
                    int Retries = 0;
                    Action action = () =>
                    {
                        // Each try writes the CONTROLLER_CONFIG password and hardware location 0
                        // with 3 port retries, then drops to 1 port retry for the blob itself.
                        // Repeats of the whole sequence come from the do-while loop below.
                        modbusPort.Retries = 3;
                        SetPassword(PASSWORDS.CONTROLLER_CONFIG);
                        SetHardwareLocation(0);

                        modbusPort.Retries = 1;
                        ModBusSendConfig(data, OJ_SUB_cmd.LoadControllerConfig);
                    };

                    // ++Retries < 3 allows tries 1, 2 and 3 and stops earlier on success or
                    // cancel. SerialPortRun turns communication errors into false, so a failed try
                    // only leads to the next loop pass.
                    do
                    {
                        success = SerialPortRun(action);
                    } while (++Retries < 3 && !success && !CancellationPending);
                    
                }
                finally
                {
                    SerialPortClose();
                }
            }
            // This second close covers the path where opening or Preamble failed. After the
            // finally block has already closed the port, it only calls Close again.
            SerialPortClose();
            log.InfoFormat("Send controller config successfull : " + success);
            return success;
        }

        /// <summary>
        /// Writes the CONTROLLER_CONFIG password and reads the blob with CONFIG_CONTROLLER_READ. On
        /// failure, data is the empty array that SerialPortOpenRunClose presets for array results.
        /// </summary>
        public bool GetControllerConfig_OpenClose(out byte[] data)
        {
            return SerialPortOpenRunClose(() =>
            {
                byte[] d = new byte[0];
                SetPassword(PASSWORDS.CONTROLLER_CONFIG);
                OnStatusUpdate("Read config");
                d = modbusPort.OJWriteCommand<byte[]>(OJ_SUB_cmd.CONFIG_CONTROLLER_READ);
                OnStatusUpdate("Ready");
                return d;
            }, out data, false);
        }

        public bool GetControllerConfigVariant_OpenClose(out ControllerConfigVariant variant)
        {
            ushort data;
            Boolean success = false;
            // Reads the CONTROLLER_CONFIG_VARIANT input register. On failure, data is 0, and that
            // 0 is still copied into variant.RAW.
            success = SerialPortOpenRunClose(ReadInputRegister, InputRegister.CONTROLLER_CONFIG_VARIANT, out data, false);
            variant.RAW = data;
            return success;
        }

        public bool ValidateControllerVariant_OpenClose(String variant)
        {
            var detectedVariant = ControllerConfigVariant.Invalid;
            ControllerConfigVariant expectedVariant = new ControllerConfigVariant(variant);

            bool success = false;
            OnStatusUpdate("Validating controller variant");

            success = GetControllerConfigVariant_OpenClose(out detectedVariant);
            // Fails when the read failed, when the drive reports Invalid, or when the drive's
            // variant differs from the one parsed from the string.
            success = success && detectedVariant != ControllerConfigVariant.Invalid && detectedVariant == expectedVariant;

            OnStatusUpdate("Validating successful : " + success);
            log.Debug("Controller variant : " + detectedVariant + " ?= " + expectedVariant);

            return success;
        }

        #endregion Controller config

        #region Motor config

        public bool SendConfigMotor_OpenClose(String[] filelist)
        {
            // Every file is checked for size and read before anything is sent. An oversized file
            // therefore throws with nothing written to the drive.
            byte[][] data = new byte[filelist.Length][];

            for (int i = 0; i < filelist.Length; i++)
            {
                if (new System.IO.FileInfo(filelist[i]).Length >= 0x100) throw new InvalidDataException("The configfile is to long");
                OnStatusUpdate("Open file : " + filelist[i]);
                data[i] = System.IO.File.ReadAllBytes(filelist[i]);
            }

            bool success = true;
            // Each blob gets its own open, upload and close cycle. The loop stops at the first
            // failure or at cancel. An empty list returns true without opening the port.
            for (int i = 0; i < data.Length && success && !CancellationPending; i++)
            {
                OnStatusUpdate("Send config file : " + filelist[i]);
                success = SendConfigMotor_OpenClose(data[i]);
            }

            return success;
        }

        public bool SendConfigMotor_OpenClose(String filename)
        {
            return SendConfigMotor_OpenClose(new String[] { filename });
        }

        public bool SendConfigMotor_OpenClose(byte[] data)
        {
            bool success = false;
            log.InfoFormat("Send motor config");
            if (SerialPortOpen() && Preamble())
            {
                try
                {
                    int Retries = 0;
                    // Same sequence as the controller upload, with the MOTOR_CONFIG password and
                    // the LoadMotorConfig sub-command.
                    Action action = () =>
                   {
                       modbusPort.Retries = 3;
                       SetPassword(PASSWORDS.MOTOR_CONFIG);
                       SetHardwareLocation(0);

                       modbusPort.Retries = 1;
                       ModBusSendConfig(data, OJ_SUB_cmd.LoadMotorConfig);
                   };

                    // Up to 3 tries, ending at the first try that SerialPortRun reports as
                    // successful.
                    do
                    {
                        success = SerialPortRun(action);

                    } while (++Retries < 3 && !success);
                }
                finally
                {
                    SerialPortClose();
                }
            }
            // Covers the paths where opening or Preamble failed. On a port already closed it only
            // calls Close again.
            SerialPortClose();
            OnStatusUpdate("Send motor config successful : " + success);
            return success;
        }

        public bool DeleteMotorConfig_OpenClose(ushort variant)
        {
            bool success = false;
            ushort deletedVariant = 0;
            success = SerialPortOpenRunClose(() =>
            {
                SetPassword(PASSWORDS.MOTOR_CONFIG);
                // The drive answers CONFIG_MOTOR_DELETE_ONE with a variant number, which is kept
                // for the check below.
                deletedVariant = modbusPort.OJWriteUShort<ushort>(OJ_SUB_cmd.CONFIG_MOTOR_DELETE_ONE, variant);
            },
            false);


            // A reply different from the requested variant is reported as a missing variant and
            // turns the result to false. For example, asking for 12 and getting any other number
            // back fails.
            if (success && deletedVariant != variant)
            {
                OnStatusUpdate("Motor variant do not exsist : " + variant, 0, true);
                success = false;
            }


            return success;
        }

        /// <summary>
        /// Needs an open, unlocked port. It writes the MOTOR_CONFIG password and issues
        /// CONFIG_MOTOR_DELETE_ALL, with no reply check.
        /// </summary>
        public void DeleteMotorConfigAll()
        {
            SetPassword(PASSWORDS.MOTOR_CONFIG);
            modbusPort.OJWriteCommand(OJ_SUB_cmd.CONFIG_MOTOR_DELETE_ALL);
        }

        public bool DeleteMotorConfigAll_OpenClose()
        {
            OnStatusUpdate("Delete all motor configs");
            return SerialPortOpenRunClose(() => DeleteMotorConfigAll(), false);
        }

        public bool GetMotorConfigList_OpenClose(out VariantConfigInfo_t[] varianList)
        {
            // Opens the port, reads the motor variant list through GetConfigList and closes again.
            // On failure, varianList is an empty array.
            return GetConfigList(OJ_SUB_cmd.ConfigMotorGetVariants, PASSWORDS.MOTOR_CONFIG, out varianList);
        }
        #endregion Motor config

        #region Read motor config

        /// <summary>
        /// Needs an open, unlocked port. It writes the MOTOR_CONFIG password and returns the blob
        /// read with CONFIG_MOTOR_READ.
        /// </summary>
        public byte[] GetMotorConfig()
        {
            OnStatusUpdate("Read motor config");
            SetPassword(PASSWORDS.MOTOR_CONFIG);
            return modbusPort.OJWriteCommand<byte[]>(OJ_SUB_cmd.CONFIG_MOTOR_READ);
        }

        public bool GetMotorConfig_OpenClose(out byte[] data)
        {
            return SerialPortOpenRunClose(GetMotorConfig, out data, false);
        }

        #endregion Read motor config

        #region Motor Variant

        /// <summary>
        /// Writes the MotorConfigVariant holding register. The status text shows the number
        /// formatted through MotorFanConfigVariant.
        /// </summary>
        public void SetMotorVariant(ushort variant)
        {
            OnStatusUpdate("Set motor variant:"+new DV.Common.MotorFanConfigVariant(variant));
            WriteSingleRegister( HoldingRegister.MotorConfigVariant, variant);
        }

        public bool SetMotorVariant_OpenClose(ushort variant)
        {
            // No password is written first. Preamble has already set the default password, and the
            // register write runs with that access level.
            return SerialPortOpenRunClose(SetMotorVariant, variant, false);
        }

        #endregion Motor Variant

        #region Rotor config

        /// <summary>
        /// Like the motor list sender: all files are checked and read first, then each blob is sent
        /// in its own cycle until one fails or cancel is requested. clearPassword is passed to
        /// every single upload.
        /// </summary>
        public bool SendConfigRotor_OpenClose(String[] filelist, bool clearPassword = true)
        {
            byte[][] data = new byte[filelist.Length][];

            for (int i = 0; i < filelist.Length; i++)
            {
                if (new System.IO.FileInfo(filelist[i]).Length >= 0x100) throw new InvalidDataException("The file is to long");
                OnStatusUpdate("Open file : " + filelist[i]);
                data[i] = System.IO.File.ReadAllBytes(filelist[i]);
            }


            bool success = true;
            for (int i = 0; i < data.Length && success && !CancellationPending; i++)
            {
                OnStatusUpdate("Send config file : " + filelist[i]);
                success = SendConfigRotor_OpenClose(data[i], clearPassword);
            }

            return success;
        }

        public bool SendConfigRotor_OpenClose(String file, bool clearPassword = true)
        {
            return SendConfigRotor_OpenClose(new String[] { file }, clearPassword);
        }

        public bool SendConfigRotor_OpenClose(byte[] data, bool clearPassword = true)
        {
            bool success = false;
            log.InfoFormat("Send rotor config");
            if (SerialPortOpen() && Preamble())
            {
                try
                {

                    int Retries = 0;
                    // Same sequence as the controller upload, with the ROTOR_CONFIG password and
                    // the LoadImpellerConfig sub-command.
                    Action action = () =>
                    {
                        modbusPort.Retries = 3;
                        SetPassword(PASSWORDS.ROTOR_CONFIG);
                        SetHardwareLocation(0);

                        modbusPort.Retries = 1;
                        ModBusSendConfig(data, OJ_SUB_cmd.LoadImpellerConfig);
                    };

                    do
                    {
                        success = SerialPortRun(action);
                    } while (++Retries < 3 && !success);


                }
                finally
                {
                    // With clearPassword false the port closes without writing NONE. The drive's
                    // password register keeps ROTOR_CONFIG, the last value written.
                    SerialPortClose(clearPassword);
                }
            }
            SerialPortClose(clearPassword);

            OnStatusUpdate("Send fan config successful : " + success);
            if (success)
                OnStatusUpdate("Ready");

            return success;
        }

        #endregion Rotor config

        #region Rotor config delete

        /// <summary>
        /// Needs an open, unlocked port. It returns the variant number the drive reports for
        /// CONFIG_LOAD_DELETE_ONE.
        /// </summary>
        public UInt16 DeleteRotorConfig(UInt16 variant)
        {
            SetPassword(PASSWORDS.ROTOR_CONFIG);
            return modbusPort.OJWriteUShort<ushort>( OJ_SUB_cmd.CONFIG_LOAD_DELETE_ONE, variant);
        }

        public bool DeleteRotorConfig_OpenClose(UInt16 variant)
        {
            bool success = false;
            UInt16 deletedVariant = 0;
            OnStatusUpdate("Delete rotor config", 33, false);
            success = SerialPortOpenRunClose(DeleteRotorConfig, variant, out deletedVariant, false);
            // A reply other than the requested variant is reported as a missing variant and makes
            // the result false.
            if (success && deletedVariant != variant)
            {
                OnStatusUpdate("Rotor variant does not exsist : " + variant, 0, true);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Needs an open, unlocked port. It writes the ROTOR_CONFIG password and issues
        /// CONFIG_LOAD_DELETE_ALL without checking a reply.
        /// </summary>
        public void DeleteRotorConfigAll()
        {
            SetPassword(PASSWORDS.ROTOR_CONFIG);
            modbusPort.OJWriteCommand(OJ_SUB_cmd.CONFIG_LOAD_DELETE_ALL);
        }

        public bool DeleteRotorConfigAll_OpenClose()
        {
            OnStatusUpdate("Delete all rotor configs", 33, false);
            return SerialPortOpenRunClose(() => DeleteRotorConfigAll(), false);
        }

        #endregion Rotor config delete

        #region Rotor config read

        public bool GetRotorConfigList_OpenClose(out VariantConfigInfo_t[] varianList)
        {
            // Uses the same list reader as the motor list, with the impeller sub-command and the
            // ROTOR_CONFIG password.
            return GetConfigList(OJ_SUB_cmd.ConfigImpellerGetVariants, PASSWORDS.ROTOR_CONFIG, out varianList);
        }

        /// <summary>
        /// Needs an open, unlocked port. It writes the ROTOR_CONFIG password and returns the blob
        /// read with CONFIG_LOAD_READ.
        /// </summary>
        public byte[] GetRotorConfig()
        {
            SetPassword(PASSWORDS.ROTOR_CONFIG);
            return modbusPort.OJWriteCommand<byte[]>(OJ_SUB_cmd.CONFIG_LOAD_READ);
        }

        public bool GetRotorConfig_OpenClose(out byte[] data)
        {
            OnStatusUpdate("Read rotor config");
            return SerialPortOpenRunClose(GetRotorConfig, out data, false);
        }

        #endregion Rotor config read

        #region Rotor Variant

        public void SetRotorVariant(ushort variant)
        {
            // Writes the RotorConfigVariant holding register with whatever access level is set at
            // the time of the call.
            WriteSingleRegister(HoldingRegister.RotorConfigVariant, variant);
        }

        public bool SetRotorVariant_OpenClose(ushort variant)
        {
            OnStatusUpdate("Set Rotor Variant : " + variant);
            return SerialPortOpenRunClose(SetRotorVariant, variant, false);
        }

        #endregion Rotor Variant

        #region User config

        public bool SendConfigUser_OpenClose(String fileName, bool clearPassword, bool ignoreVerificationError)
        {
            log.InfoFormat("Send user config");
            // Files of 256 bytes or more are refused with InvalidDataException before they are
            // read.
            if (new System.IO.FileInfo(fileName).Length >= 0x100) throw new InvalidDataException("The file is to long");
            OnStatusUpdate("Open file : " + fileName);
            byte[] data = System.IO.File.ReadAllBytes(fileName);
            return SendConfigUser_OpenClose(data, clearPassword, ignoreVerificationError);
        }

        public bool SendConfigUser_OpenClose(byte[] data, bool clearPassword, bool ignoreVerificationError)
        {
            log.InfoFormat("Send user config");
            // A blob made only of zero bytes is refused with false before the port is opened. An
            // empty array also passes All and is refused the same way.
            if (data.All(b => b == 0))
            {
                log.Warn("It is forbiden to download an all zero userconfig");
                return false;
            }
            bool success = false;
            if (SerialPortOpen() && Preamble())
            {
                try
                {
                    int Retries = 0;

                    // Unlike the other uploads, this action writes no hardware location and sets
                    // the captured success itself.
                    Action action = () =>
                    {
                        modbusPort.Retries = 3;
                        SetPassword(PASSWORDS.USER_CONFIG);
                        OnStatusUpdate("Send user config");

                        modbusPort.Retries = 1;
                        try
                        {
                            ModBusSendConfig(data, OJ_SUB_cmd.LoadUserConfig);
                            success = true;
                        }
                        catch (ModbusException me)
                        {
                            // With ignoreVerificationError set, a ModbusException for the
                            // LoadUserConfig sub-command whose response byte at index 3 is 0
                            // counts as success. Any other exception leaves the action, and
                            // SerialPortRun reports it.
                            if (ignoreVerificationError && me.MBCommand == MB_cmd.OJ_SUB_CMD && me.MB_OJ_Sub_Command == OJ_SUB_cmd.LoadUserConfig && me.Response[3] == 0x00)
                                success = true;
                            else
                                throw;
                        }
                    };
                    do
                    {
                        // SerialPortRun's return value is not used here. The captured success set
                        // inside the action decides whether to try again, up to 3 tries.
                        SerialPortRun(action);

                    } while (++Retries < 3 && !success);
                }
                finally
                {
                    // clearPassword false leaves the USER_CONFIG password in place after closing.
                    // RunProductionConfigFile calls it that way.
                    SerialPortClose(clearPassword);
                }
            }
            SerialPortClose(clearPassword);

            OnStatusUpdate("Send user config successful : " + success);
            if (success)
                OnStatusUpdate("Ready");

            return success;
        }

        /// <summary>
        /// Needs an open, unlocked port. It writes the USER_CONFIG password and returns the blob
        /// read with CONFIG_USER_READ.
        /// </summary>
        public byte[] GetUserConfig()
        {
            SetPassword(PASSWORDS.USER_CONFIG);
            return modbusPort.OJWriteCommand<byte[]>(OJ_SUB_cmd.CONFIG_USER_READ);
        }

        public bool GetUserConfig_OpenClose(out byte[] data)
        {
            OnStatusUpdate("Read user config", 33, false);
            return SerialPortOpenRunClose(GetUserConfig, out data, false);
        }
        #endregion User config

        #endregion Device config

        #region Programing and testing 

        /// <summary>
        /// Runs a production recipe in a fixed order: checked MOC flash, AOC flash, controller,
        /// motor, rotor and user configs, default motor and rotor variants, then a test run. A step
        /// runs only when its flag is set and success is still true. Once a step fails, every later
        /// step is skipped and false is returned. Each step opens and closes the port on its own.
        /// </summary>
        public bool RunProductionConfigFile(DRHX_Production_Config_t prodConfig, Int32 DelayAfterUserConfig)
        {
            bool success = true;

            #region programming
            // -1 means keep the configured ID. ProgramAPP_OpenClose applies only values from 1 to
            // 255.
            Int32 modbusIdAfterPrograming = prodConfig.ChangeModbusIdAfterProgramming == true ? prodConfig.ModbusIdAfterProgramming : -1;

            #region FirmwareUpdate 

            #region check
            InputRegister_t inputReg = new InputRegister_t();
            LANNERIO.DV.Common.SoftwareStruct prodFW = new DV.Common.SoftwareStruct();
            if (prodConfig.MOC_ProgrammWrite)
            {
                // Before the MOC is flashed, the firmware file must name product 1034 and the
                // MOC MCU, and its hardware-type flags must include the drive's. Variant
                // D needs a MOC boot version from 100 to 299, and variant F one from 300 to 399.
                // Only the boot-version mismatch sets success to false. In the other cases the
                // flash is skipped and success keeps its value.
                if (success)
                {
                    //Check if hardware of drive varian matches the firmware file to upload
                    GetInputRegister_OpenClose(out inputReg);
                    // A boot version of 0 is taken as a failed read, and the input registers are
                    // read once more. The second result is used either way.
                    if ((ushort)inputReg.MOC_BootVersion == 0)
                    {
                        log.Debug("Could not read inputregisters from drive.\nRetrying.");
                        GetInputRegister_OpenClose(out inputReg);
                    }

                    if(SoftwareStruct.TryParse(prodConfig.MOC_ProgrammFile, out prodFW))
                    {
                        // The file name must parse to product DRHX and MCU MOC. HasFlag requires
                        // every bit of the drive's hardware type to be set in the file's type, so
                        // a file listing several types passes if the drive's type is among them.
                        if(prodFW.ProductNumber==ProductNumbers.DRHX && prodFW.MCU==MCU.MOC && prodFW.HWType.HasFlag( inputReg.HWVariantInfo.HWType))
                        {
                            // For example, a variant F file on a drive with boot version 312 is
                            // flashed, while a variant D file on the same drive sets success to
                            // false.
                            if ((prodFW.Variant == "D" && (ushort)inputReg.MOC_BootVersion >= 100 && (ushort)inputReg.MOC_BootVersion < 300) || (prodFW.Variant == "F" && (ushort)inputReg.MOC_BootVersion >= 300 && (ushort)inputReg.MOC_BootVersion< 400))
                            {
                                success = ProgramMOC_OpenClose(prodConfig.MOC_ProgrammFile);
                            }
                            else
                            {
                                success = false;
                                log.Debug(" MOC firmware does not match with the hardware!");
                            }
                        }
                        
                    }
                    else
                    {
                        log.Debug("This is not a valid MOC firmware or does not match with the hardware!");
                    }
                }
            }
            #endregion

            #region Programming

            if (prodConfig.AOC_ProgrammWrite)
            {
                if (success == true)
                {
                    if (prodConfig.MOC_ProgrammWrite)
                    {
                        log.DebugFormat(MOC_WaitAfterProgramming + " secound delay");
                        // After a fresh MOC flash, waits MOC_WaitAfterProgramming seconds (5 by
                        // default) before the AOC flash starts.
                        Delays.accurateSleep(MOC_WaitAfterProgramming * 1000);
                    }
                    success = ProgramAOC_OpenClose(prodConfig.AOC_ProgrammFile, modbusIdAfterPrograming);
                    Thread.Sleep(200);
                }
            }

            if (prodConfig.ChangeModbusIdAfterProgramming == true)
            {
                // This is set whenever the flag is on, even if flashing failed or did not run.
                // Later steps and ProgramAPP_OpenClose's restore step then use the new ID.
                config.Port.ModBusID = prodConfig.ModbusIdAfterProgramming;
            }

            if (prodConfig.MOC_ProgrammWrite || prodConfig.AOC_ProgrammWrite)
            {
                // One more second of waiting, only after a successful MOC flash.
                if (success == true && prodConfig.MOC_ProgrammWrite)
                {
                    log.DebugFormat(" secound delay");
                    Thread.Sleep(1000);
                }

            }

            #endregion 

            #endregion 
            #endregion 
            #region ControllerConfig
            if (prodConfig.ControllerConfigWrite)
            {
                if (success == true)
                {
                    success = this.SendConfigController_OpenClose(prodConfig.ControllerConfigFile);
                }
            }
            #endregion ControllerConfig

            #region MotorConfig
            if (prodConfig.MotorConfigWrite)
            {
                if (success == true)
                {
                    success = this.SendConfigMotor_OpenClose(prodConfig.MotorConfigFiles);
                }
            }
            #endregion MotorConfig

            #region RotorConfig
            if (prodConfig.RotorConfigWrite)
            {
                if (success == true)
                {
                    success = this.SendConfigRotor_OpenClose(prodConfig.RotorConfigFiles, true);
                }
            }
            #endregion RotorConfig

            #region UserConfig
            if (prodConfig.UserConfigWrite)
            {
                if (success == true)
                {
                    // The user config keeps its password on close and tolerates the verification
                    // reply that SendConfigUser_OpenClose accepts.
                    success = this.SendConfigUser_OpenClose(prodConfig.UserConfigFile, false, true);
                }
            }
            #endregion UserConfig

            #region Delay
            if (prodConfig.UserConfigWrite)
            {
                // DelayAfterUserConfig milliseconds are waited only when a user config was written
                // and a default variant is written next.
                if (prodConfig.SetDefaultMotorVariant || prodConfig.SetDefaultRotorVariant)
                {
                    if (success == true)
                    {
                        Delays.accurateSleep(DelayAfterUserConfig);
                    }
                }
            }
            #endregion Delay

            #region SetMotorVariant
            if (prodConfig.SetDefaultMotorVariant == true)
            {
                if (success == true)
                {
                    success = this.SetMotorVariant_OpenClose(prodConfig.MotorVariant);
                }
            }
            #endregion SetMotorVariant

            #region SetRotorVariant
            if (prodConfig.SetDefaultRotorVariant == true)
            {
                if (success == true)
                {
                    success = this.SetRotorVariant_OpenClose(prodConfig.RotorVariant);
                }
            }
            #endregion SetRotorVariant

            #region TestSequence
            if (prodConfig.RunTestSequence == true)
            {
                if (success == true)
                {
                    // The timeout is passed on in seconds and added to the current time in
                    // RunProductionTestSequence_OpenClose.
                    success = RunProductionTestSequence_OpenClose(prodConfig.TestSequenceTimeout);
                }
            }
            #endregion TestSequence

            return success;
        }

        /// <summary>
        /// Switches the drive on with PrcSet 10000. It polls alarms and PRC_OUT every 500 ms until
        /// an alarm appears or timeout seconds have passed, then switches off and sets PrcSet to 0.
        /// The test passes when no alarm is active and the last PRC_OUT is at least 9990.
        /// </summary>
        private bool RunProductionTestSequence_OpenClose(int timeout)
        {
            bool success = false;
            // GetDRHX_Info runs its own short preamble and sets CompatibleVersion. StateBitCount
            // in the loop depends on that version.
            if (SerialPortOpen() && GetDRHX_Info())
            {
                try
                {
                    OnStatusUpdate("Start testsequence");
                    log.InfoFormat("Start testsequence");
                    WriteSingleCoil(CoilBits.ON_Off, true);
                    WriteSingleRegister(HoldingRegister.PrcSet, 10000);
                    DateTime timeOut = DateTime.UtcNow.AddSeconds(timeout);
                    bool alarmActive = false;
                    StateBits_t status;
                    ushort spedd_prc;
                    // The polling reads get 5 port retries. This value is not set back when the
                    // loop ends.
                    modbusPort.Retries = 5;
                    do
                    {
                        // Reads StateBitCount status bits starting at ROTORGUARD_ALARM and wraps
                        // them with the version, so ThereIsAnAlarm can check them.
                        status = new StateBits_t(CompatibleVersion,ReadStateBits(StateBits.ROTORGUARD_ALARM, StateBitCount));
                        alarmActive = status.ThereIsAnAlarm();
                        spedd_prc = ReadInputRegister(InputRegister.PRC_OUT);
                        String text = String.Format("Any error : {0} Percent Out : {1}% Time left : {2}s", alarmActive, spedd_prc / 100.0, (int)(timeOut - DateTime.UtcNow).TotalSeconds);
                        // Progress is PRC_OUT / 100 modulo 100. For example, 5000 gives 50. The
                        // text divides by 100.0 to show 50 %.
                        OnStatusUpdate(text, spedd_prc / 100 % 100, false);
                        log.DebugFormat(text);

                        Thread.Sleep(500);
                    } while (timeOut >= DateTime.UtcNow && !alarmActive);

                    log.DebugFormat(status.ToString());

                    // spedd_prc + 10 >= 10000 accepts 9990 and above. For example, 9985 fails even
                    // without an alarm.
                    success = !alarmActive && (spedd_prc + 10 >= 10000);

                    WriteSingleCoil(CoilBits.ON_Off, false);
                    WriteSingleRegister(HoldingRegister.PrcSet, 0);

                    if (success == true)
                        OnStatusUpdate("Ready");
                    else
                        OnStatusUpdate("Test sequenc failed", 0, true);

                }
                catch (Exception e)
                {
                    // The drive may have been switched on above: switch it off and set it to 0 on
                    // this path too.
                    SerialPortRun(() =>
                    {
                        WriteSingleCoil(CoilBits.ON_Off, false);
                        WriteSingleRegister(HoldingRegister.PrcSet, 0);
                    }, false);

                    // Communication errors become error status messages and false. Any other
                    // exception is rethrown after the drive has been switched off.
                    if (e is TimeoutException)
                        OnStatusUpdate("Can not connect to drive", 0, true);
                    else if (e is ModbusException)
                    {
                        ModbusException me = e as ModbusException;
                        OnStatusUpdate("Slave error code : " + me.SlaveExceptionCode, 0, true);
                    }
                    else if (e is PackageException)
                    {
                        PackageException pe = e as PackageException;
                        OnStatusUpdate("Package error code : " + pe.ErrorType, 0, true);
                    }
                    else if (e is NotImplementedException)
                    {
                        OnStatusUpdate("Received unsupported response", 0, true);
                        log.Debug(e);
                    }
                    else
                        throw;

                }
                finally
                {
                    SerialPortClose();
                }
            }
            // Covers the paths where opening or GetDRHX_Info failed. On a closed port it only
            // calls Close again.
            SerialPortClose();

            log.InfoFormat("Setting motor variant succesfull : " + success);
            return success;
        }
        #endregion Programing and testing

        #region Device Operate / Setup

        /// <summary>
        /// Works on a port the caller has already opened and unlocked: there is no open or close
        /// here. operateData is first rebuilt with the current version and high-resolution flag.
        /// Only flagged values are written, then everything is read back. The refreshed copy is
        /// returned through the ref parameter only when the run succeeds.
        /// </summary>
        public bool Operate(ref OperateData_t operateData)
        {
            bool success = false;
            operateData = new OperateData_t(CompatibleVersion, HasHighResolutionMode(), operateData);
            if (SerialPortRun(
                (OperateData_t opData) =>
            {
                OnStatusUpdate("Set data");
                // In monitor mode, on/off and speed set values are never written. A reset-alarm
                // request is still sent.
                if (!opData.MonitorModeActive)
                {
                    if (opData.On_OffDataToSet)
                    {
                        WriteSingleCoil(CoilBits.ON_Off, opData.On_Off);
                    }
                    if (opData.PrcSetDataToSet)
                    {
                        WriteSingleRegister(HoldingRegister.PrcSet, opData.PrcSet);
                    }
                }

                if (opData.ResetAlarmDataToSet)
                {
                    WriteSingleCoil(CoilBits.RESET_ALARM, opData.ResetAlarm);
                }


                OnStatusUpdate("Read inputregisters");
                // Reads InputRegisterCount registers from address 0. The count depends on
                // CompatibleVersion, so GetDRHX_Info must have run.
                opData.InputRegister = new InputRegister_t(CompatibleVersion, modbusPort.ReadInputRegister(0, InputRegisterCount));

                OnStatusUpdate("Read statusbits");
                opData.Status = new StateBits_t(CompatibleVersion,modbusPort.ReadStateBits(0, StateBitCount));

                OnStatusUpdate("Read holdingregisters");

                // Three consecutive registers from PrcSet, used below as PrcSet, the minimum speed
                // and the maximum speed.
                var holdingRegisterData = ReadHoldingRegister(HoldingRegister.PrcSet, 3);
                opData.isACMotor = HoldingRegister_t.GetDriveType(opData.InputRegister.DRHXTYPE) == HoldingRegister_t.DriveTypeEnum.AC_MotorOpenLoop;

                OnStatusUpdate("Read coils");

                // HWVariantInfo is set only by GetDRHX_Info. Without high-resolution support the
                // coil is not read, and the speeds are converted as if it were set.
                if (HWVariantInfo.HasSpeedHighResolutionMode)
                    opData.Coil_HighSpeedResolution = ReadCoilBits(CoilBits.HighSpeedResolution);
                else
                    opData.Coil_HighSpeedResolution = true;

                opData.PrcSet = holdingRegisterData[0];
                opData.MinRPM = (float)Coils_t.ConvertSpeedToReal(holdingRegisterData[1], opData.Coil_HighSpeedResolution);
                opData.MaxRPM = (float)Coils_t.ConvertSpeedToReal(holdingRegisterData[2], opData.Coil_HighSpeedResolution);

                OnStatusUpdate("Read coils");
                opData.On_Off = ReadCoilBits(CoilBits.ON_Off);
                opData.Control_10V_Input = ReadCoilBits(CoilBits.CONTROL_MODE_USE_10V_INPUT);
                opData.AutoDetectControlMode = ReadCoilBits(CoilBits.AUTODETECT_CONTROL_MODE);

                // Clearing both flags means the returned copy has nothing pending to write and no
                // user changes marked.
                opData.ResetDataSetFlag();
                opData.ResetUserHasChangedDataFlag();
                return opData;
            }, operateData, out operateData))
            {
                success = true;
                OnStatusUpdate("Ready");
            }
            return success;
        }

        /// <summary>
        /// Writes the coils and holding registers that the Configure tab edits, each only when the
        /// drive's version has it. The speed resolution coil also needs the high resolution mode.
        /// </summary>
        public void SetConfigure(HoldingRegister_t holdReg, Coils_t coil)
        {
            OnStatusUpdate("Set registers");
            CoilBits[] coils = { CoilBits.ROTATION_DIRECTION, CoilBits.CONTROL_MODE_USE_10V_INPUT, CoilBits.ANALOG_START_SIGNAL,
                CoilBits.AUTODETECT_CONTROL_MODE, CoilBits.DiableInternalRotorGuard, CoilBits.EnableExternalRotorGuard,
                CoilBits.HighSpeedResolution, CoilBits.SpeedCompensation, CoilBits.STARTVOLTAGE_1V };
            foreach (CoilBits c in coils)
            {
                // The enum value is used as the coil address and compared with CoilCount. For
                // example, firmware 204 has 15 coils, so coils at address 15 or above are skipped.
                // The speed resolution coil also needs high-resolution support.
                if ((ushort)c < CoilCount && (c != CoilBits.HighSpeedResolution || HWVariantInfo.HasSpeedHighResolutionMode))
                    WriteSingleCoil(coil, c);
            }

            HoldingRegister[] registers = { HoldingRegister.MinMotorRpm, HoldingRegister.MaxMotorRpm, HoldingRegister.StartIOut,
                HoldingRegister.StartTime, HoldingRegister.MaxIOut, HoldingRegister.PrcHoldingTorque, HoldingRegister.UpRamp,
                HoldingRegister.DownRamp, HoldingRegister.NumberOfRetries, HoldingRegister.PulleySize, HoldingRegister.RotorSize,
                HoldingRegister.PulsesPerRotation, HoldingRegister.K_factor, HoldingRegister.DigitalInConfig_1,
                HoldingRegister.DigitalInConfig_2, HoldingRegister.DigitalOutConfig, HoldingRegister.MotorConfigVariant,
                HoldingRegister.RotorConfigVariant, HoldingRegister.DigitalInConfig_3, HoldingRegister.DigitalInConfig_4,
                HoldingRegister.RelayConfig_1, HoldingRegister.RelayConfig_2, HoldingRegister.AnalogOutConfig_1_IOM,
                HoldingRegister.AnalogInConfig_2_IOM, HoldingRegister.ThermistorThreshold_DI, HoldingRegister.PurgingInterval,
                HoldingRegister.PurgingRotations, HoldingRegister.UminHz, HoldingRegister.FreqUmax, HoldingRegister.ExpSet,
                HoldingRegister.ACMotorPolePairs, HoldingRegister.GearRatio, HoldingRegister.AC_FixedSpeed };
            foreach (HoldingRegister r in registers)
            {
                // Same address check for registers. For example, firmware 206 has 40 holding
                // registers, so addresses from 40 upward are skipped.
                if ((ushort)r < HoldingRegisterCount)
                    WriteSingleRegister(holdReg, r);
            }
        }

        public bool SetConfigure_OpenClose(HoldingRegister_t holdReg, Coils_t coil)
        {
            // getVersion is true, so CoilCount, HoldingRegisterCount and HWVariantInfo are set
            // before SetConfigure runs.
            return SerialPortOpenRunClose(SetConfigure, holdReg, coil, true);
        }
        #endregion Device Operate / Setup

        #region Device connect
        /// <summary>
        /// Tries the configured ID first, then 0x4F and 0xF8, then scans from 1 upward through
        /// 0xF8. It stops at the first ID that answers, on cancel, or on a port access error.
        /// modBusId holds the last ID tried, so on failure it is not a found address.
        /// </summary>
        public bool ModBusFindDevice_OpenClose(out Byte modBusId)
        {
            bool success = false;
            bool portError = false;
            byte[] defaultIdsToTest = new byte[] { config.Port.ModBusID, 0x4F, 0xF8 };
            byte idx = 0;
            modBusId = 0;

            if (SerialPortOpen())
            {
                while (!success && !CancellationPending && !portError)
                {
                    if (idx < defaultIdsToTest.Length)
                        modBusId = defaultIdsToTest[idx++];
                    else if (idx == defaultIdsToTest.Length)//the last id which will be tested
                    {
                        modBusId = 1;
                        idx = (byte)(idx + 1);
                    }
                    else if (modBusId >= 0xF8)
                    {
                        success = false;
                        break;
                    }
                    else
                        modBusId += 1;

                    try
                    {
                        // idx > 1 is false only for the first, configured ID, which gets the full
                        // check with Preamble and a 500 ms timeout. Every later ID uses 20 ms
                        // timeouts without a preamble.
                        if (IsDevicePresent(modBusId, idx > 0x01))
                        {
                            success = true;
                            break;
                        }

                    }
                    catch (Exception e)
                    {
                        // These errors only mean nothing answered at this ID, and the scan goes
                        // on.
                        if (e is System.TimeoutException ||
                            e is ModbusException ||
                            e is PackageException ||
                            e is NotImplementedException)
                        {
                            success = false;
                        }
                        else if (e is System.InvalidOperationException || e is System.UnauthorizedAccessException)
                        {
                            success = false;
                            portError = true;
                            OnStatusUpdate("Can not access ComPort : " + modbusPort.PortName, 0, true);
                            log.DebugFormat("ModBusFindDevice: exception", e);
                            modbusPort.Close();
                        }
                        else
                        {
                            // For an unknown error the port is closed and the reference dropped,
                            // so the next SerialPortOpen builds a new port, and the exception is
                            // rethrown.
                            log.DebugFormat("ModBusFindDevice: unknown exception", e);
                            SerialPortClose();
                            modbusPort = null;
                            throw;
                        }
                    }
                }
            }
            else
                portError = true;

            if (!portError)
            {
                if (success)
                    OnStatusUpdate("Found device at : " + modBusId);
                else
                    OnStatusUpdate("Could not find any device", 0, true);
            }
            SerialPortClose();
            return success;
        }

        private void SetDriveType(ushort driveType)
        {
            OnStatusUpdate("Set drive type : " + driveType);
            // Written with the current access level. No password is set here.
            WriteSingleRegister(HoldingRegister.DRHX_Type, driveType);

        }

        public bool SetDriveType_OpenClose(ushort driveType)
        {
            return SerialPortOpenRunClose(SetDriveType, driveType, false);
        }


        /// <summary>
        /// Needs an open port and a known version. The new Modbus ID is written first. When
        /// protocol autodetect was off before the call, the local port follows that ID right away,
        /// so the remaining writes reach the drive at its new address.
        /// </summary>
        public void SetDeviceComunication(HoldingRegister_t holdReg, Coils_t coils)
        {
            // The old coil state is kept for two checks below: the previous autodetect mode and
            // the previous alternate-settings coil.
            Coils_t coilsold = ReadCoilBits();
            ReadHoldingRegister();
            WriteSingleRegister(holdReg, HoldingRegister.ModbusID);


            if (coilsold.ProtocolAutodetect == Coils_t.ProtocolAutodetect_t.None)
            {
                // The cast keeps only the low 8 bits, for example 0x0123 becomes 0x23. A register
                // value of 0 sends the later writes to address 0x36 instead.
                if ((byte)holdReg[HoldingRegister.ModbusID] != 0)
                    modbusPort.ModBusSlaveAddress = (byte)holdReg[HoldingRegister.ModbusID];
                else
                    modbusPort.ModBusSlaveAddress = 0x36;
            }

            WriteSingleRegister(holdReg, HoldingRegister.BaudRate);
            WriteSingleRegister(holdReg, HoldingRegister.Parity);
            WriteSingleRegister(holdReg, HoldingRegister.StopBits);


            WriteSingleCoil(coils, CoilBits.AUTO_DETECT_COMMUNICATION);

            // The BACnet coils and registers exist from version 210. Each check uses the version
            // carried by its own data object.
            if (HasBACnet(coils.Version))
            {
                WriteSingleCoil(coils, CoilBits.BACNET_AUTODETECT_ENABLE);
                WriteSingleCoil(coils, CoilBits.BACNET_ENABLE);
            }

            if (HasBACnet(holdReg.Version))
            {
                WriteSingleRegister(holdReg, HoldingRegister.BACnetMAC);
                WriteSingleRegister(holdReg, HoldingRegister.BACnetMaxMaster);
                WriteSingleRegister(holdReg, HoldingRegister.BACnetDeviceObjectInstanceLOW);
                WriteSingleRegister(holdReg, HoldingRegister.BACnetDeviceObjectInstanceHIGH);
            }


            // Switching to or from the alternate communication settings can cut off the reply. A
            // timeout is tolerated only when the value really changes. If the value stays the
            // same, the timeout is rethrown.
            try
            {
                WriteSingleCoil(coils, CoilBits.USE_ALTERNATE_COMMUNICATION_SETTINGS);
            }
            catch (System.TimeoutException)
            {
                if (coilsold[CoilBits.USE_ALTERNATE_COMMUNICATION_SETTINGS] == coils[CoilBits.USE_ALTERNATE_COMMUNICATION_SETTINGS])
                {
                    throw;
                }
            }

            // With autodetect off, the local port is rebuilt from the default configuration. Baud
            // rate, stop bits and parity are taken from the registers only when the alternate
            // communication settings are on.
            if (coils.ProtocolAutodetect == Coils_t.ProtocolAutodetect_t.None)
            {
                // Starts from OJDefault, so any setting not copied below comes from that default
                // and not from the current port.
                ModBusPortConfig portConfig = ModBusPortConfig.OJDefault;

                if (coils[CoilBits.USE_ALTERNATE_COMMUNICATION_SETTINGS] == true)
                {
                    if (holdReg[HoldingRegister.ModbusID] != 0)
                        portConfig.ModBusSlaveAddress = (byte)holdReg[HoldingRegister.ModbusID];
                    portConfig.BaudRate = holdReg.Baudrate;
                    portConfig.StopBits = holdReg.StopBit;
                    portConfig.Parity = holdReg.Parity;
                }
                else
                {
                    if (holdReg[HoldingRegister.ModbusID] != 0)
                        portConfig.ModBusSlaveAddress = (byte)holdReg[HoldingRegister.ModbusID];
                }

                // The rebuilt config is assigned to the open port, so calls after this one use the
                // new settings.
                modbusPort.ModBusPortConfig = portConfig;
            }
        }

        public bool SetDeviceComunication_OpenClose(HoldingRegister_t holdReg, Coils_t coils)
        {
            return SerialPortOpenRunClose(SetDeviceComunication, holdReg, coils, true);
        }

        public bool GetProductId_OpenClose(out ProductID productId)
        {
            // getVersion is true, so GetDRHX_Info runs before the product ID is read.
            return SerialPortOpenRunClose(() => modbusPort.GetProductId(), out productId, true);
        }

        public void SetProductId(ProductID productId, UInt16 password)
        {
            // The caller's number is written as the password without a read check. Numbers outside
            // the enum are logged as masked.
            SetPassword((PASSWORDS)password, false);
            modbusPort.SetProductId(productId, password);

            SetPassword(PASSWORDS.PRODUCTION, false);
            // Read-modify-write of holding register 0x1001 under the PRODUCTION password. Only bit
            // 0x100 is added, for example 0x0005 becomes 0x0105.
            UInt16 cfg = modbusPort.ReadHoldingRegister(0x1001);
            cfg |= 0x100;
            modbusPort.WriteSingleRegister(0x1001, cfg);
        }

        public bool SetProductId_OpenClose(ProductID productId, UInt16 password)
        {
            return SerialPortOpenRunClose(SetProductId, productId, password, false);
        }

        /// <summary>
        /// The port's slave address and read timeout are saved and put back in finally. The fast
        /// path also sets WriteTimeout to 20, and that value stays.
        /// </summary>
        private bool IsDevicePresent(byte modBusId, bool fastDetect = false)
        {
            bool success = false;
            int oldReadTimeout = modbusPort.ReadTimeout;
            byte oldSlaveAddress = modbusPort.ModBusSlaveAddress;
            try
            {
                modbusPort.ModBusSlaveAddress = modBusId;
                if (fastDetect == false)
                    modbusPort.ReadTimeout = 500;
                else
                {
                    modbusPort.ReadTimeout = 20;
                    modbusPort.WriteTimeout = 20;
                }

                OnStatusUpdate("ModbusId : " + modbusPort.ModBusSlaveAddress);

                // The fast path skips Preamble and goes straight to the read test.
                if (fastDetect)
                    success = true;
                else
                    success = Preamble();

                if (success)
                {
                    ushort[] status;
                    // The presence test reads two input registers from address 0. If that fails,
                    // success becomes the result of writing ENABLE_MODBUS. The read after that
                    // write is only attempted, and an exception from it goes to the caller. The
                    // password is then cleared again.
                    if (SerialPortRun(modbusPort.ReadInputRegister, ((ushort)(0x00)), ((ushort)(0x2)), out status))
                        success = true;
                    else
                    {
                        success = SerialPortRun(SetPassword, PASSWORDS.ENABLE_MODBUS, true, true);
                        if (success)
                            modbusPort.ReadInputRegister(((ushort)(0x00)), ((ushort)(0x2)));
                        SerialPortRun(this.ClearPassword);
                    }
                }


            }
            finally
            {
                modbusPort.ReadTimeout = oldReadTimeout;
                modbusPort.ModBusSlaveAddress = oldSlaveAddress;
            }
            return success;
        }

        /// <summary>
        /// Writes the default password with 1 port retry and a 30 ms read timeout, repeating until
        /// it succeeds, retiesTime milliseconds pass, or cancel is requested. At least one try is
        /// always made, which GetDRHX_Info relies on with Preamble(3).
        /// </summary>
        private bool Preamble(int retiesTime = 3000)
        {
            bool success = false;
            int Retries = 0;
            ModBusPortConfig backup = modbusPort.ModBusPortConfig;

            DateTime giveupTime = DateTime.UtcNow.AddMilliseconds(retiesTime);
            OnStatusUpdate("Connecting to device : " + modbusPort.ModBusSlaveAddress);
            log.DebugFormat("Preamble :");
            modbusPort.Retries = 1;
            modbusPort.ReadTimeout = 30;
            do
            {
                try
                {
                    SetDefaultPassword();
                    success = true;
                }
                catch (Exception e)
                {
                    if (e is TimeoutException)
                        OnStatusUpdate("Connecting to device : " + modbusPort.ModBusSlaveAddress + " Retry : " + (Retries + 1));
                }
            } while (DateTime.UtcNow < giveupTime && !success && !CancellationPending);


            if (!success)
                OnStatusUpdate("Connection error", 0, true);

            // The saved ModBusPortConfig is assigned back after the loop, on success and on
            // failure.
            modbusPort.ModBusPortConfig = backup;
            return success;
        }

        #endregion Device connect

        #region Misc functions

        /// <summary>
        /// Needs an open, unlocked port. The reply bytes become ushorts, read in pairs of variant
        /// and version. For example, 6 ushorts give 3 entries, and an odd last value is dropped by
        /// the integer division.
        /// </summary>
        private VariantConfigInfo_t[] GetConfigList(OJ_SUB_cmd cmd, PASSWORDS password)
        {
            if (cmd == OJ_SUB_cmd.ConfigMotorGetVariants)
                OnStatusUpdate("Read motor variant list");
            else if (cmd == OJ_SUB_cmd.ConfigImpellerGetVariants)
                OnStatusUpdate("Read rotor variant list");

            SetPassword(password);

            byte[] data = (modbusPort.OJWriteCommand<byte[]>(cmd));

            ushort[] data_t = ByteArrayHelpers.GetUShortArrayFromByte(data, 0, -1, false);

            VariantConfigInfo_t[] varianList = new VariantConfigInfo_t[data_t.Length / 2];
            for (int i = 0; i < varianList.Length; i++)
            {
                varianList[i].Variant = data_t[i * 2];
                varianList[i].Version = data_t[i * 2 + 1];

            }
            return varianList;
        }

        private bool GetConfigList(OJ_SUB_cmd cmd, PASSWORDS password, out VariantConfigInfo_t[] varianList)
        {
            return SerialPortOpenRunClose(GetConfigList, cmd, password, out varianList, false);
        }

        /// <summary>
        /// Writes one config blob with the given sub-command. The read timeout is raised for the
        /// write and set back in finally even when the write throws.
        /// </summary>
        private void ModBusSendConfig(byte[] data, OJ_SUB_cmd cmd)
        {
            int defaultReadTimeOut = modbusPort.ReadTimeout;

            try
            {
                #region Write controller/motor config
                if (cmd == OJ_SUB_cmd.LoadControllerConfig)
                {
                    OnStatusUpdate("Send controller config");
                }
                else if (cmd == OJ_SUB_cmd.LoadImpellerConfig)
                {
                    OnStatusUpdate("Send fan config");
                }
                else if (cmd == OJ_SUB_cmd.LoadMotorConfig)
                {
                    OnStatusUpdate("Send motor config");
                }
                else if (cmd == OJ_SUB_cmd.LoadUserConfig)
                {
                    OnStatusUpdate("Send user config");
                }

                // Raises the read timeout to at least WriteConfigTimeOut. For example, 500 becomes
                // 1500, while 2000 stays 2000.
                modbusPort.ReadTimeout = modbusPort.ReadTimeout < WriteConfigTimeOut ? WriteConfigTimeOut : modbusPort.ReadTimeout;
                modbusPort.OJWriteData<byte>(cmd, data);
                #endregion Write controller/motor config
            }
            finally
            {
                if (modbusPort != null)
                    modbusPort.ReadTimeout = defaultReadTimeOut;
            }
        }

        #endregion Misc functions

        #region Device programming

        /// <summary>
        /// Needs an open port. Jumping is allowed only when the motor coil is off, no test is
        /// active, no purging is active and the motor speed reads 0. A failed read keeps
        /// motorStoped false, so the result is false.
        /// </summary>
        private bool JumpToBootloaderAllowed()
        {
            bool motorOn = false;
            bool testActive = false;
            bool purgingActive = false;
            bool motorStoped = false;
            ushort AOCSWversion = 0;

            bool success = SerialPortRun(() =>
            {
                motorOn = ReadCoilBits(CoilBits.ON_Off);
                testActive = ReadStateBits(StateBits.TEST_FUNCTION_ACTIVE);
                AOCSWversion = ReadInputRegister(InputRegister.AOC_SW_VERSION);
                motorStoped = ReadInputRegister(InputRegister.MOTOR_RPM_OUT) == 0;
                // Short-circuit: the purging bit is read only for AOC version 206 and up or for
                // debug versions below 100. For example, version 204 counts as not purging without
                // a read.
                purgingActive = (AOCSWversion >= Version.VERSION_206 || AOCSWversion < 100) && ReadStateBits(StateBits.PURGING_ACTIVE);
            }, false);

            bool allowed = !motorOn && !testActive && !purgingActive && motorStoped;

            StringBuilder text = new StringBuilder();
            text.Append("Jump to bootloader is allowed : " + allowed);
            if (!allowed)
            {
                text.Append("  Because: ");
                List<string> reasons = new List<string>();
                if (motorOn)
                    reasons.Add("Motor Is on");
                if (testActive)
                    reasons.Add("Test mode is active");
                if (purgingActive)
                    reasons.Add("Purging active");
                text.Append(string.Join(",", reasons.ToArray()));
            }
            log.Debug(text.ToString());

            return success && allowed;
        }

        /// <summary>
        /// Needs an open port that has been unlocked. It sets hardware location 0 for the AOC or
        /// 0xFFFF for the MOC, writes the bootloader password, then writes the JUMP_TO_BOOTLOADER
        /// coil. The boot version is read before the try block, so a timeout on that read reaches
        /// the caller.
        /// </summary>
        private bool JumpToBootloader(bool MOC)
        {
            bool success = false;
            bool error = false;
            PASSWORDS password = PASSWORDS.BOOTLOADER;
            ushort bootVersion = ReadInputRegister(InputRegister.MOC_BOOT_VERSION);

            try
            {
                if (!MOC)
                {
                    SetHardwareLocation(0, true);
                }
                else
                {
                    SetHardwareLocation(0xFFFF, true);
                    if (bootVersion >= 300 && bootVersion < 400)
                        password = PASSWORDS.BOOTLOADER_VARIANT_F;
                }
                SetPassword(password, true);
            }
            catch (TimeoutException)
            {
                // A timeout during setup stops a MOC jump. For the AOC, the jump coil is still
                // written.
                if (MOC)
                    error = true;
            }

            if (!error)
            {
                OnStatusUpdate("Jump to bootloader");
                int retries = modbusPort.Retries;
                try
                {
                    // For the AOC, the coil write uses a 1 ms timeout and a single retry. The
                    // reply is not waited for, and the timeout in the catch below counts as
                    // success.
                    if (!MOC)
                    {
                        modbusPort.ReadTimeout = 1;
                        modbusPort.Retries = 1;
                    }
                    WriteSingleCoil(CoilBits.JUMP_TO_BOOTLOADER, true);
                    success = true;
                }
                catch (TimeoutException)
                {
                    if (MOC)
                    {
                        OnStatusUpdate("Jump to bootloader", 0, true);
                        error = true;
                    }
                    else
                        success = true;
                }
                finally
                {
                    // The read timeout is set to 500 afterwards, not to its earlier value. Retries
                    // get their earlier value back.
                    modbusPort.ReadTimeout = 500;
                    modbusPort.Retries = retries;
                }
            }

            return success && !error;
        }

        /// <summary>
        /// Converts the S-record lines. Unless the bootloader already answers, it moves the running
        /// firmware into the bootloader after waiting for purging and tests to end and checking
        /// that the motor has stopped. ProgramAPP then sends the image to the bootloader address.
        /// Afterward the address and serial settings come back from config, with the optional new
        /// ID, and the port is closed.
        /// </summary>
        public bool ProgramAPP_OpenClose(String[] rawData, bool MOC, Int32 modbusIdAfterPrograming)
        {
            bool success = false;
            bool aborted = false;
            byte[][] lines = new byte[0][];
            int convertResult = 0;
            InputRegister_t inputReg_intern = new InputRegister_t();
            HWVariantInfo_c hwInfo = new HWVariantInfo_c(inputReg_intern);

            OnStatusUpdate("Convert sRecorde file");
            // 0 means converted, 1 invalid data, 2 too long. Any other result is reported as an
            // unknown error.
            convertResult = ModBusPort.ConvertSRecordToNewFormat(rawData, out lines);

            if (convertResult == 0)
            {
                if (MOC)
                    OnStatusUpdate("Connecting to MOC bootloader");
                else
                    OnStatusUpdate("Connecting to AOC bootloader");

                if (SerialPortOpen())
                {
                    // When the bootloader already answers, the jump and all its checks are skipped
                    // and programming starts directly.
                    if (!IsInBootloader(MOC))
                    {
                        // If Preamble or GetDRHX_Info fails, none of the checks below run and
                        // aborted stays false. The flow then goes on to the serial switch and
                        // ProgramAPP.
                        if (Preamble() && GetDRHX_Info())
                        {
                            SetPassword(PASSWORDS.ENABLE_MODBUS, true);

                            // The input registers feed hwInfo, which decides the serial switch
                            // below. If the read fails, hwInfo stays built from an empty register
                            // set.
                            if (SerialPortRun(() =>
                                {
                                    inputReg_intern = new InputRegister_t(CompatibleVersion, modbusPort.ReadInputRegister(0, InputRegisterCount));
                                }, false))
                                hwInfo = new HWVariantInfo_c(inputReg_intern);

                            // Waits up to 60 s for the purging bit to read false. A failed read
                            // counts as false, because SerialPortRun presets the bool to default.
                            if ((ushort)CompatibleVersion >= Version.VERSION_206 &&
                                !WaitFor(() =>
                                {
                                    bool purging;
                                    SerialPortRun(ReadStateBits, StateBits.PURGING_ACTIVE, out purging, false);
                                    return purging;
                                }, false, 60000,
                                timeLeft => OnStatusUpdate("Wait for purging to be finished. Time out in " + timeLeft.TotalSeconds.ToString("0 s"), 0, false)))
                            {
                                OnStatusUpdate("Can't jump to the bootloader, because purging is active", 0, true);
                                success = false;
                                aborted = true;
                            }
                            else if (!WaitFor(() =>
                                {
                                    bool testActive;
                                    SerialPortRun(ReadStateBits, StateBits.TEST_FUNCTION_ACTIVE, out testActive, false);
                                    return testActive;
                                }, false, 10000,
                                timeLeft => OnStatusUpdate("Wait for test to be finished. Time out in " + timeLeft.TotalSeconds.ToString("0 s"), 0, false)))
                            {
                                OnStatusUpdate("Can't jump to the bootloader, because test is active", 0, true);
                                success = false;
                                aborted = true;
                            }
                            else if (!JumpToBootloaderAllowed())
                            {
                                success = false;
                                OnStatusUpdate("Not allowed to jump to boot. The motor must be stopped", 0, true);
                                aborted = true;
                            }
                            else
                            {
                                success = JumpToBootloader(MOC);
                                if (!success)
                                {
                                    OnStatusUpdate("Can't jump to the bootloader", 0, true);
                                    aborted = true;
                                }
                            }
                        }

                        if (!aborted)
                        {
                            log.Debug("HasAOCProcessor:" + hwInfo.HasAOCProcessor + " Target :" + (MOC ? "MOC" : "AOC"));
                            // Every AOC flash, and a MOC flash on hardware without an AOC
                            // processor, switches the port to 38400 baud, one stop bit and no
                            // parity. A MOC flash on hardware with an AOC processor keeps the
                            // current settings.
                            if (!hwInfo.HasAOCProcessor || !MOC)
                            {
                                modbusPort.Close();
                                modbusPort.BaudRate = 38400;
                                modbusPort.StopBits = StopBits.One;
                                modbusPort.Parity = Parity.None;
                                modbusPort.Open();
                            }
                        }
                    }

                    if (!aborted)
                    {
                        // ModBusAddress.BOOTLOADER (0xF8) is the address the bootloader answers on, as
                        // in IsInBootloader and getVersionInfoInBootloader.
                        modbusPort.ModBusSlaveAddress = (byte)ModBusAddress.BOOTLOADER;
                        // A 500 ms pause before the first line, for MOC targets only.
                        if (MOC)
                            Delays.accurateSleep(500);
                        // The first line gets up to 6 attempts. The last line uses the normal
                        // timeout.
                        success = ProgramAPP(lines, 6, false);
                    }
                }
            }
            else if (convertResult == 1)
                OnStatusUpdate("Invalid data", 0, true);
            else if (convertResult == 2)
                OnStatusUpdate("This file is to long", 0, true);
            else
                OnStatusUpdate("Unknown error : Device ProgramApp", 0, true);

            // Without a port object (the file did not convert, or the port could not be opened)
            // there is nothing to set back or close.
            if (!aborted && modbusPort != null)
            {
                // The address and serial settings are set back here. A requested new Modbus ID
                // overrides the configured one only when it is between 1 and 255. The value -1
                // keeps the configured ID.
                modbusPort.ModBusSlaveAddress = config.Port.ModBusID;
                modbusPort.BaudRate = config.Port.BaudRate;
                modbusPort.StopBits = config.Port.stopBits;
                modbusPort.Parity = config.Port.parity;
                if (modbusIdAfterPrograming > 0 && modbusIdAfterPrograming <= 255)
                    modbusPort.ModBusSlaveAddress = (byte)modbusIdAfterPrograming;

                if (success)
                {
                    int countdown = MOC_WaitAfterProgramming;
                    // After a MOC flash, countdown starts at 5 and is decremented before each
                    // test, giving 4 steps of 100 ms. A new Preamble must then succeed. An AOC
                    // flash only requires that no cancel happened.
                    while (MOC && --countdown > 0 && !CancellationPending)
                    {
                        OnStatusUpdate("Bootloader timeout : " + countdown);
                        Delays.accurateSleep(100);
                    }

                    if (!CancellationPending && (!MOC || Preamble()))
                        OnStatusUpdate("Ready");
                    else
                        success = false;
                }
                else if (MOC)
                    OnStatusUpdate("Programing of MOC successful : " + success);
                else
                    OnStatusUpdate("Programing of AOC successful : " + success);
            }

            // Closed without clearing the password. Any bootloader or restored session is simply
            // dropped.
            if (modbusPort != null)
                modbusPort.Close();
            return success;
        }

        /// <summary>
        /// Sends the converted S-record lines to a bootloader that is already active at the current
        /// port address. Each line gets up to 3 attempts, and the first line gets up to
        /// MaxRetriesFirstLine attempts. A bootloader status other than a wait timeout restarts the
        /// whole image from the first line. After 6 restarts the method
        /// gives up. Returns true only if the loop reaches the end with the last line written.
        /// </summary>
        public bool ProgramAPP(byte[][] data, int MaxRetriesFirstLine = 6, bool LongTimeoutOnLastLine = false)
        {
            bool success = false;
            bool restart = false;
            DateTime startTime = DateTime.UtcNow;
            OnStatusUpdate("Start programing");
            int lineCount = data.Length;
            int restarts = 0;

            // line is an index from 0. lineNumber below is one-based for messages and for the
            // last-line check.
            for (int line = 0; line < lineCount; line++)
            {
                // Each line starts as not written, so a restart, a cancel or a failure ends with
                // false even when earlier lines went through.
                success = false;
                StringBuilder text = new StringBuilder();
                if (restart)
                {
                    restart = false;
                    restarts++;
                    // Setting line to 0 at the start of the pass makes this pass send the first
                    // line again. The for loop's increment has already run.
                    line = 0;
                    OnStatusUpdate(String.Format("Restart programing [{0}/{1}] ", restarts, 6));
                    Delays.accurateSleep(100);
                    // The sixth restart request breaks before any line is sent, so at most 5 full
                    // reruns happen.
                    if (restarts >= 6)
                        break;
                }

                int retries = 0;
                int lineNumber = line + 1;
                text.AppendFormat("Line [{0}/{1}]", lineNumber, lineCount);
                if (CancellationPending)
                {
                    text.Append("  Programing canceld");
                    OnStatusUpdate(text.ToString());
                    break;
                }
                OnStatusUpdate(text.ToString(), lineNumber, lineCount, false);

                while (retries < 3 || (line == 0 && retries < MaxRetriesFirstLine))
                {
                    if (CancellationPending || restart)
                        break;

                    retries++;
                    int readTimeout = modbusPort.ReadTimeout;
                    try
                    {
                        // With LongTimeoutOnLastLine, the last line waits 3000 ms, and a timeout
                        // on it still counts as written.
                        if (lineNumber == lineCount && LongTimeoutOnLastLine)
                            modbusPort.ReadTimeout = 3000;

                        modbusPort.WriteSRecLine(data[line]);
                        // Resetting retries keeps the check after the loop from treating a written
                        // line as failed.
                        retries = 0;
                        success = true;
                        break;
                    }
                    catch (Exception e)
                    {
                        log.Debug(e);
                        text.Clear();
                        text.AppendFormat("Line [{0}/{1}]  ", lineNumber, lineCount);

                        if (e is TimeoutException)
                        {
                            if (lineNumber == lineCount && LongTimeoutOnLastLine)
                            {
                                retries = 0;
                                success = true;
                                break;
                            }
                            text.Append("TimeOut");
                        }
                        else if (e is ProgramingException)
                        {
                            ProgramingException pe = e as ProgramingException;
                            log.DebugFormat("Bootloader status {0} or modbus package exception", pe.Status);
                            // A wait timeout status only uses up a retry of this line. Any other
                            // bootloader status starts a full restart from line 1.
                            switch (pe.Status)
                            {
                                case BOOTLOADER_STATUS.BS_WAIT_TIMEOUT:
                                    break;
                                default:
                                    restart = true;
                                    break;
                            }
                        }
                        else if (e is ModbusException || e is PackageException || e is NotImplementedException)
                        {
                            text.Append(e.Message);
                        }

                        if (lineNumber == 1)
                            text.AppendFormat(" Retry : [{0}/{1}]", retries, MaxRetriesFirstLine);
                        else
                            text.AppendFormat(" Retry : [{0}/{1}]", retries, 3);
                        OnStatusUpdate(text.ToString(), lineNumber, lineCount, true);
                    }
                    finally
                    {
                        // The read timeout is put back after every attempt, so the 3000 ms
                        // last-line value never reaches other lines.
                        modbusPort.ReadTimeout = readTimeout;
                    }
                }

                if (retries >= 3)
                {
                    success = false;
                    break;
                }
            }

            DateTime endTime = DateTime.UtcNow;
            log.DebugFormat("Time needed for programing {0:F3}s", (endTime - startTime).TotalSeconds);
            return success;
        }

        #endregion Device programming

        /// <summary>
        /// Needs an open port. It reads two input registers from 0 at the bootloader address with 6
        /// retries and a 200 ms timeout. For the AOC, the BootloaderAOC port config is applied
        /// first. The saved config is assigned back afterward. The slave address set here may not
        /// be part of it.
        /// </summary>
        public bool IsInBootloader(bool MOC)
        {
            ModBusPortConfig mbcOld = modbusPort.ModBusPortConfig;
            bool success = false;
            bool aoc = MOC == false;

            modbusPort.ModBusSlaveAddress = (byte)ModBusAddress.BOOTLOADER;
            modbusPort.Retries = 6;
            modbusPort.ReadTimeout = 200;

            if (aoc)
                modbusPort.ModBusPortConfig = ModBusPortConfig.BootloaderAOC;


            ushort[] answer;
            success = SerialPortRun(modbusPort.ReadInputRegister, (ushort)0, (ushort)2, out answer, false);


            modbusPort.ModBusPortConfig = mbcOld;

            return success;
        }

        public bool GetUDFAutoStoreState_OpenClose(out bool autoStoreEnable)
        {
            bool enabled, success;
            success = SerialPortOpenRunClose(
                () =>
                {
                    // Firmware below 207 has no UDF_AUTOSTORE_ENABLED coil and is reported as
                    // enabled. From 207 on, the coil is read.
                    return (ushort)CompatibleVersion < 207 ||
                    ReadCoilBits(CoilBits.UDF_AUTOSTORE_ENABLED);
                },
                out enabled, true);


            autoStoreEnable = enabled;
            return success;
        }

        /// <summary>
        /// Polls testFunction until it returns expectedValue, the deadline passes, or cancel is
        /// requested. Each round sleeps 100 ms, or 1 ms when 100 ms or less remain, and reports the
        /// remaining time through timeCallback. The result is whether the last polled value equals
        /// expectedValue. For example, with 60000 ms there are about 600 polls plus read time.
        /// </summary>
        private bool WaitFor<T>(Func<T> testFunction, T expectedValue, Int32 timeout_ms, Action<TimeSpan> timeCallback = null) where T:IComparable
        {
            DateTime giveupTime = DateTime.UtcNow.AddMilliseconds(timeout_ms);
            T data;
            DateTime last;
            TimeSpan timeLeft;
            do
            {
                last = DateTime.UtcNow;
                timeLeft = giveupTime - last;
                data = testFunction();
                if (timeLeft.TotalMilliseconds > 100)
                {
                    Delays.accurateSleep(100);
                }
                else if (timeLeft.TotalMilliseconds > 1)
                {
                    Delays.accurateSleep(1);
                }
                if (timeCallback != null)
                    timeCallback(timeLeft);

            } while (!expectedValue.Equals(data) && giveupTime >= last && !CancellationPending);


            return expectedValue.Equals(data);

        }



        #region Programming
        /// <summary>
        /// Returns false when the COM port name is not among the system's ports, when the port
        /// object cannot be built, or when Open throws one of the listed exceptions. Other
        /// exceptions are rethrown. The ModBusPort is built once and reused, so later opens keep
        /// whatever address and serial settings it has now.
        /// </summary>
        public bool SerialPortOpen()
        {
            bool success = false;
            bool portError = false;


            if (SerialPort.GetPortNames().Contains(port.ComPort))
            {
                if (modbusPort == null)
                {
                    try
                    {
                        modbusPort = new ModBusPort(port.ModBusID, port.ComPort, port.BaudRate, port.parity, 8, port.stopBits);
                    }
                    catch (Exception e)
                    {
                        if (e is UnauthorizedAccessException ||
                            e is IOException ||
                            e is ArgumentOutOfRangeException ||
                            e is ArgumentException ||
                            e is InvalidOperationException)
                        {
                            portError = true;
                            OnStatusUpdate("Can not access ComPort : " + port.ComPort, 0, true);
                            log.Error(e);
                        }
                        else
                            throw;
                    }
                }

                if (!portError)
                {

                    try
                    {
                        // An already open port counts as success without touching its timeouts.
                        if (modbusPort.IsOpen)
                            success = true;
                        else
                        {
                            modbusPort.Open();
                            // A fresh open always resets the read and write timeouts to 500 ms.
                            modbusPort.ReadTimeout = 500;
                            modbusPort.WriteTimeout = 500;
                            modbusPort.DiscardNull = false;
                            log.InfoFormat("Open port\t : " + modbusPort.PortName);
                            log.InfoFormat("Baud rate\t : " + modbusPort.BaudRate);
                            log.DebugFormat("Parity\t  : " + modbusPort.Parity);
                            log.DebugFormat("Stop bits\t  : " + modbusPort.StopBits);
                            log.InfoFormat("ModbusID\t : " + modbusPort.ModBusSlaveAddress);
                            log.DebugFormat("ReadTimeout : " + modbusPort.ReadTimeout);
                            success = true;
                        }
                    }
                    catch (Exception e)
                    {
                        if (e is UnauthorizedAccessException ||
                            e is ArgumentOutOfRangeException ||
                            e is ArgumentException ||
                            e is IOException ||
                            e is InvalidOperationException)
                        {
                            OnStatusUpdate("Can not open ComPort : " + port.ComPort, 0, true);
                            log.Error(e);
                        }
                        else
                            throw;
                        modbusPort.Close();
                    }
                }
            }
            else
            {
                OnStatusUpdate("Can not find ComPort : " + port.ComPort, 0, true);
            }
            return success && !portError;
        }

        /// <summary>
        /// On an open port with clearPassword set, NONE is written to the password register first.
        /// If that fails, it is logged and the port still closes. Calling this on a closed port
        /// only calls Close again.
        /// </summary>
        public void SerialPortClose(bool clearPassword = true)
        {
            if (modbusPort != null)
            {
                if (modbusPort.IsOpen)
                {
                    if (clearPassword)
                    {
                        try
                        {
                            ClearPassword();
                        }
                        catch (Exception e)
                        {
                            log.Warn("SerialPortClose : Can not clear password");
                            log.Debug(e);
                            modbusPort.Close();
                        }
                    }

                }
                modbusPort.Close();
            }
        }

        /// <summary>
        /// Switches to 38400 baud, one stop bit and no parity at the bootloader address, then reads
        /// two input registers from 0. Index 0 is taken as the bootloader version and index 1 as
        /// the product ID. The serial settings are restored only when the read fails. Retries, read
        /// timeout and address are restored in both cases.
        /// </summary>
        public bool getVersionInfoInBootloader(out Version_t bootloaderVersion, out HWType hwType)
        {
            int prevBaudRate = modbusPort.BaudRate;
            StopBits prevStopBits = modbusPort.StopBits;
            Parity prevParity = modbusPort.Parity;

            int retries = modbusPort.Retries;
            byte modBusID = modbusPort.ModBusSlaveAddress;
            int readTimeout = modbusPort.ReadTimeout;
            hwType = 0;
            bool success = false;
            ushort[] versions = new ushort[2];

            modbusPort.ModBusSlaveAddress = (byte)ModBusAddress.BOOTLOADER;
            modbusPort.Retries = 6;
            modbusPort.ReadTimeout = 500;

            modbusPort.Close();
            modbusPort.BaudRate = 38400;
            modbusPort.StopBits = StopBits.One;
            modbusPort.Parity = Parity.None;
            modbusPort.Open();
            success = SerialPortRun(modbusPort.ReadInputRegister, (ushort)0,
                (ushort)2, out versions);

            if (!success)
            {
                modbusPort.Close();
                modbusPort.BaudRate = prevBaudRate;
                modbusPort.StopBits = prevStopBits;
                modbusPort.Parity = prevParity;
                modbusPort.Open();
            }

            modbusPort.Retries = retries;
            modbusPort.ReadTimeout = readTimeout;
            modbusPort.ModBusSlaveAddress = modBusID;
            if (success)
            {
                log.Info("ProductId:" + (BootloaderProductId)versions[1]);
                log.Info("Bootloader Version:" + (BootloaderProductId)versions[0]);
            }

            if (success)
                switch ((BootloaderProductId)versions[1])
                {
                    // Both H0 bootloader IDs map to the HZH1 hardware type. The H1 ID maps to
                    // HZH2. Any other ID leaves hwType at 0.
                    case BootloaderProductId.DHX_H0_Analog:
                    case BootloaderProductId.DHX_H0_Mod:
                        log.Debug("H0 found");
                        hwType = DV.Common.HWType.HZH1_HeatingCntroller;
                        break;
                    case BootloaderProductId.DHX_H1:
                        log.Debug("H1 found");
                        hwType = DV.Common.HWType.HZH2_HeatingController;
                        break;
                    default: log.Warn("Product id of boot loader does not match DRHX"); break;
                }

            bootloaderVersion = (Version_t)versions[0];
            return success;
        }

        #endregion Programming



        #region SerialPortRun Functions
        /// <summary>
        /// The Action and Func overloads with fewer arguments all funnel into the
        /// five-type-parameter version. Unused arguments are padded with null, and actions are
        /// wrapped into functions that return null.
        /// </summary>
        private bool SerialPortOpenRunClose(Action action, bool getVersion)
        {
            return SerialPortOpenRunClose<object, object, object, object, object>(
                (object o1, object o2, object o3, object o4) =>
                {
                    action();
                    return null;
                },
                null, null, null, null,
                out object Result,
                getVersion);
        }

        private bool SerialPortOpenRunClose<TArg>(Action<TArg> action, TArg arg, bool getVersion)
        {
            return SerialPortOpenRunClose<TArg, object, object, object, object>(
                (TArg a, object o1, object o2, object o3) =>
                {
                    action(a);
                    return null;
                },
                arg, null, null, null,
                out object Result,
                getVersion);
        }

        private bool SerialPortOpenRunClose<TArg1, TArg2>(Action<TArg1, TArg2> action, TArg1 arg1, TArg2 arg2, bool getVersion)
        {
            return SerialPortOpenRunClose<TArg1, TArg2, object, object, object>(
                (TArg1 a1, TArg2 a2, object o1, object o2) =>
                {
                    action(a1, a2);
                    return null;
                },
                arg1, arg2, null, null,
                out object Result,
                getVersion);
        }

        private bool SerialPortOpenRunClose<TArg1, TArg2, TArg3>(Action<TArg1, TArg2, TArg3> action, TArg1 arg1, TArg2 arg2, TArg3 arg3, bool getVersion)
        {
            return SerialPortOpenRunClose<TArg1, TArg2, TArg3, object, object>(
                (TArg1 a1, TArg2 a2, TArg3 a3, object o1) =>
                {
                    action(a1, a2, a3);
                    return null;
                },
                arg1, arg2, arg3, null,
                out object Result,
                getVersion);
        }

        private bool SerialPortOpenRunClose<TResult>(System.Func<TResult> func, out TResult data, bool getVersion)
        {
            return SerialPortOpenRunClose<object, object, object, object, TResult>(
                (object o1, object o2, object o3, object o4) => func(),
                null, null, null, null, out data, getVersion);
        }

        private bool SerialPortOpenRunClose<TArg, TResult>(System.Func<TArg, TResult> func, TArg arg, out TResult data, bool getVersion)
        {
            return SerialPortOpenRunClose<TArg, object, object, object, TResult>(
                (TArg a, object o1, object o2, object o3) => func(a),
                arg, null, null, null, out data, getVersion);
        }

        private bool SerialPortOpenRunClose<TArg1, TArg2, TResult>(System.Func<TArg1, TArg2, TResult> func, TArg1 arg1, TArg2 arg2, out TResult data, bool getVersion)
        {
            return SerialPortOpenRunClose<TArg1, TArg2, object, object, TResult>(
                (TArg1 a1, TArg2 a2, object o1, object o2) => func(a1, a2),
                arg1, arg2, null, null, out data, getVersion);
        }

        private bool SerialPortOpenRunClose<TArg1, TArg2, TArg3, TResult>(System.Func<TArg1, TArg2, TArg3, TResult> func, TArg1 arg1, TArg2 arg2, TArg3 arg3, out TResult data, bool getVersion)
        {
            return SerialPortOpenRunClose<TArg1, TArg2, TArg3, object, TResult>(
                (TArg1 a1, TArg2 a2, TArg3 a3, object o1) => func(a1, a2, a3),
                arg1, arg2, arg3, null, out data, getVersion);
        }


        /// <summary>
        /// data is preset to an empty array for array types, a new instance for class types, or
        /// default otherwise, so callers get a usable value on failure. A class TResult therefore
        /// needs a public parameterless constructor. The method then opens, runs Preamble,
        /// optionally runs GetDRHX_Info, runs func through SerialPortRun, and closes in finally and
        /// once more for the early-failure paths.
        /// </summary>
        private bool SerialPortOpenRunClose<TArg1, TArg2, TArg3, TArg4, TResult>(System.Func<TArg1, TArg2, TArg3, TArg4, TResult> func, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, out TResult data, bool getVersion)
        {
            bool success = false;

            Type type = typeof(TResult);
            if (type.IsArray)
            {
                data = (TResult)(object)Array.CreateInstance(type.GetElementType(), 0);
            }
            else if (type.IsClass)
            {
                data = (TResult)Activator.CreateInstance(type);
            }
            else
            {
                data = default(TResult);
            }


            if (SerialPortOpen() && Preamble())
                if (!getVersion || GetDRHX_Info())
                {
                    try
                    {

                        success = SerialPortRun(func, arg1, arg2, arg3, arg4, out data);

                    }
                    finally
                    {
                        SerialPortClose();
                    }


                }

            SerialPortClose();
            return success;
        }

        /// <summary>
        /// Same pattern as above: these overloads pad unused arguments with null and wrap actions
        /// in functions returning null, then defer to the five-type-parameter SerialPortRun.
        /// </summary>
        private bool SerialPortRun(Action action, bool outputReady = true)
        {
            return SerialPortRun<object, object, object, object, object>(
                (object o1, object o2, object o3, object o4) =>
                {
                    action();
                    return null;
                },
                null, null, null, null,
                out object data,
                outputReady);
        }

        private bool SerialPortRun<TArg>(Action<TArg> action, TArg arg, bool outputReady = true)
        {
            return SerialPortRun<TArg, object, object, object, object>(
                (TArg a, object o1, object o2, object o3) =>
                {
                    action(a);
                    return null;
                },
                arg, null, null, null,
                out object data,
                outputReady);
        }

        private bool SerialPortRun<TArg1, TArg2>(Action<TArg1, TArg2> action, TArg1 arg1, TArg2 arg2, bool outputReady = true)
        {
            return SerialPortRun<TArg1, TArg2, object, object, object>(
                (TArg1 a1, TArg2 a2, object o1, object o2) =>
                {
                    action(a1, a2);
                    return null;
                },
                arg1, arg2, null, null,
                out object data,
                outputReady);
        }

        private bool SerialPortRun<TArg1, TArg2, TArg3>(Action<TArg1, TArg2, TArg3> action, TArg1 arg1, TArg2 arg2, TArg3 arg3, bool outputReady = true)
        {
            return SerialPortRun<TArg1, TArg2, TArg3, object, object>(
                (TArg1 a1, TArg2 a2, TArg3 a3, object o1) =>
                {
                    action(a1, a2, a3);
                    return null;
                },
                arg1, arg2, arg3, null,
                out object data,
                outputReady);
        }

        private bool SerialPortRun<TArg1, TArg2, TArg3, TArg4>(Action<TArg1, TArg2, TArg3, TArg4> action, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, bool outputReady = true)
        {
            return SerialPortRun<TArg1, TArg2, TArg3, TArg4, object>(
                (TArg1 a1, TArg2 a2, TArg3 a3, TArg4 a4) =>
                {
                    action(a1, a2, a3, a4);
                    return null;
                },
                arg1, arg2, arg3, arg4,
                out object data,
                outputReady);
        }


        private bool SerialPortRun<TResult>(System.Func<TResult> func, out TResult data, bool outputReady = true)
        {
            return SerialPortRun<object, object, object, object, TResult>(
                (object o1, object o2, object o3, object o4) => func(),
                null, null, null, null, out data, outputReady);
        }

        private bool SerialPortRun<TArg, TResult>(System.Func<TArg, TResult> func, TArg arg, out TResult data, bool outputReady = true)
        {
            return SerialPortRun<TArg, object, object, object, TResult>(
                (TArg a, object o1, object o2, object o3) => func(a),
                arg, null, null, null, out data, outputReady);
        }

        private bool SerialPortRun<TArg1, TArg2, TResult>(System.Func<TArg1, TArg2, TResult> func, TArg1 arg1, TArg2 arg2, out TResult data, bool outputReady = true)
        {
            return SerialPortRun<TArg1, TArg2, object, object, TResult>(
                (TArg1 a1, TArg2 a2, object o1, object o2) => func(a1, a2),
                arg1, arg2, null, null, out data, outputReady);
        }

        private bool SerialPortRun<TArg1, TArg2, TArg3, TResult>(System.Func<TArg1, TArg2, TArg3, TResult> func, TArg1 arg1, TArg2 arg2, TArg3 arg3, out TResult data, bool outputReady = true)
        {
            return SerialPortRun<TArg1, TArg2, TArg3, object, TResult>(
                (TArg1 a1, TArg2 a2, TArg3 a3, object o1) => func(a1, a2, a3),
                arg1, arg2, arg3, null, out data, outputReady);
        }


        /// <summary>
        /// Runs func once on the current port state, without opening or closing. Timeouts, Modbus
        /// slave errors, package errors and unsupported responses become an error status and false.
        /// Anything else is rethrown. outputReady only controls the Ready message after success. If
        /// func throws, data keeps its preset value.
        /// </summary>
        private bool SerialPortRun<TArg1, TArg2, TArg3, TArg4, TResult>(System.Func<TArg1, TArg2, TArg3, TArg4, TResult> func, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, out TResult data, bool outputReady = true)
        {
            bool success = false;

            Type type = typeof(TResult);
            if (type.IsArray)
            {
                data = (TResult)(object)Array.CreateInstance(type.GetElementType(), 0);
            }
            else if (type.IsClass)
            {
                data = (TResult)Activator.CreateInstance(type);
            }
            else
            {
                data = default(TResult);
            }

            try
            {
                data = func(arg1, arg2, arg3, arg4);
                success = true;

                if (outputReady)
                    OnStatusUpdate("Ready");

            }
            catch (Exception e)
            {
                if (e is TimeoutException)
                    OnStatusUpdate("Can not connect to drive", 0, true);
                else if (e is ModbusException)
                {
                    ModbusException me = e as ModbusException;
                    OnStatusUpdate("Slave error code : " + me.SlaveExceptionCode, 0, true);
                }
                else if (e is PackageException)
                {
                    PackageException pe = e as PackageException;
                    OnStatusUpdate("Package error code : " + pe.ErrorType, 0, true);
                }
                else if (e is NotImplementedException)
                {
                    OnStatusUpdate("Received unsupported response", 0, true);
                    log.Debug(e);
                }
                else
                    throw;
            }
            return success;
        }

        #endregion

        #region  Hardware location

        private void SetHardwareLocation(UInt16 hwLocation)
        {
            SetHardwareLocation(hwLocation, false);
        }

        /// <summary>
        /// Without writeThrough, the register is read first and written only when it differs. Any
        /// write is followed by a 200 ms pause, and a value already in place costs only the read.
        /// </summary>
        private void SetHardwareLocation(UInt16 hwLocation, bool writeThrough)
        {
            log.Debug("SetHardwareLocation:" + hwLocation);

            UInt16 value = 0;
            if (!writeThrough)
                value = ReadHoldingRegister(HoldingRegister.HWCLocation);
            if (writeThrough || (value != hwLocation))
            {
                WriteSingleRegister(HoldingRegister.HWCLocation, hwLocation);
                Thread.Sleep(200);
            }

        }

        /// <summary>
        /// Chooses what SetDefaultPassword writes: ENABLE_MODBUS when true, NONE when false.
        /// </summary>
        public bool OJAccessLevel { get; set; }
        #endregion  Hardware location

        #region Password
        private void SetPassword(PASSWORDS password)
        {
            SetPassword(password, false);
        }

        /// <summary>
        /// Same read-before-write rule as SetHardwareLocation, but every call ends with a 100 ms
        /// pause whether or not a write happened.
        /// </summary>
        void SetPassword(PASSWORDS password, bool writeThrough)
        {
            // Values outside the enum, such as a number passed to SetProductId, are logged masked
            // instead of by name.
            log.InfoFormat("Write password : " + (Enum.IsDefined(typeof(PASSWORDS), password) ? password.ToString() : "****"));

            if (writeThrough)
            {
                WriteSingleRegister(HoldingRegister.Password, (UInt16)password);
            }
            else
            {
                UInt16 value = ReadHoldingRegister(HoldingRegister.Password);
                if (value != (UInt16)password)
                {
                    WriteSingleRegister(HoldingRegister.Password, (UInt16)password);
                }
            }

            Delays.accurateSleep(100);
        }

        private void SetDefaultPassword()
        {
            log.InfoFormat(string.Concat("Set default password"));
            // Preamble and GetDRHX_Info call this, so the drive's access level after connecting
            // follows OJAccessLevel.
            if (OJAccessLevel)
                SetPassword(PASSWORDS.ENABLE_MODBUS, true);
                
            else
                SetPassword(PASSWORDS.NONE, true);
        }


        /// <summary>
        /// Always writes NONE without reading first. SerialPortClose calls it when clearPassword is
        /// set.
        /// </summary>
        private void ClearPassword()
        {
            log.InfoFormat(string.Concat("Clear password"));
            SetPassword(PASSWORDS.NONE, true);
        }



        #endregion



        /// <summary>
        /// Set only by a successful GetDRHX_Info. Until then it is null, and Operate and
        /// SetConfigure read it.
        /// </summary>
        public HWVariantInfo_c HWVariantInfo { get; private set; }

        /// <summary>
        /// The version whose register counts are used for bulk reads. It is the actual AOC version
        /// when the probes accept it, otherwise the newest table version whose last addresses
        /// answer.
        /// </summary>
        public Version_t CompatibleVersion { get; private set; }

        public Version_t ActualAOCversion { get; private set; }

        public Version_t ActualMOCversion { get; private set; }

        /// <summary>
        /// Looked up in DRHXVersionInfoMatix for CompatibleVersion. For example, version 210 gives
        /// 20 coils.
        /// </summary>
        public ushort CoilCount
        {
            get { return GetCoilCount(CompatibleVersion); }
        }

        public ushort StateBitCount
        {
            get { return GetStateBitCount(CompatibleVersion); }
        }

        public UInt16 InputRegisterCount
        {
            get { return GetInputRegisterCount(CompatibleVersion); }
        }

        public UInt16  HoldingRegisterCount
        {
            get { return GetHoldingRegisterCount(CompatibleVersion); }
        }


        public bool IsDebugVersion
        {
            get { return CompatibleVersion.IsDebugVersion; }
        }

        public Boolean HasProductID
        {
            get { return GetHasProductID(CompatibleVersion); }
        }

        /// <summary>
        /// Runs on an open port. It reads the MOC version, AOC variant and AOC version and decides
        /// CompatibleVersion. It then reads the IOM version, builds HWVariantInfo and writes the
        /// default password again. Port retries are set to 1 during the call and put back
        /// afterward. A failure of any of the first three reads or of the IOM read returns false.
        /// </summary>
        public bool GetDRHX_Info()
        {
            int retries = modbusPort.Retries;
            bool success = false;
            ushort aocVersionR;
            ushort hwVariantI = 0;
            ushort mocVersionR;
            ushort iomVersionR = 0;
            ushort sw_tmp;
            // Only an ILLEGAL_DATA_ADDRESS slave error marks a version as too new. Any other
            // exception still counts as compatible. For version 206 it reads coil 15, status bit
            // 27, holding register 39 and input register 31.
            Func<Version_t, bool> IsCompatible = (Version_t ver) =>
            {
                try
                {
                    modbusPort.ReadCoilBits((ushort)(GetCoilCount(ver) - 1));
                    modbusPort.ReadStateBits((ushort)(GetStateBitCount(ver) - 1));
                    modbusPort.ReadHoldingRegister((ushort)(GetHoldingRegisterCount(ver) - 1));
                    modbusPort.ReadInputRegister((ushort)(GetInputRegisterCount(ver) - 1));
                }
                catch (Exception e)
                {
                    if (e.GetType() == typeof(ModbusException) && ((ModbusException)e).SlaveExceptionCode == ModbusExceptionType.ILLEGAL_DATA_ADDRESS)
                        return false;
                }
                return true;
            };

            // Scans the table from the newest row to the oldest. If no row passes, it returns
            // default(Version_t).
            Func<Version_t> maxCompatibilleVersion = () =>
            {
                for (int i = DRHXVersionInfoMatix.Length - 1; i >= 0; i--)
                {
                    if (IsCompatible(DRHXVersionInfoMatix[i].Version))
                        return DRHXVersionInfoMatix[i].Version;
                }
                return default(Version_t);
            };

            modbusPort.Retries = 1;
            // Preamble(3) makes one quick try. If a read of input register 0 then fails,
            // ENABLE_MODBUS is written before the version reads.
            if (Preamble(3) && SerialPortRun(modbusPort.ReadInputRegister, (ushort)0x00, out sw_tmp, outputReady: false) == false )
                SerialPortRun(SetPassword, PASSWORDS.ENABLE_MODBUS, false, true);


            if (
                SerialPortRun(ReadInputRegister, InputRegister.MOC_SW_VERSION, out mocVersionR, false) &&
                SerialPortRun(ReadInputRegister, InputRegister.AOC_SW_VARIANT, out hwVariantI, false) &&
                SerialPortRun(ReadInputRegister, InputRegister.AOC_SW_VERSION, out aocVersionR, false))
            {
                // InputRegister_t.AOC_SW_AtReg2 decides from the two values whether the AOC
                // version sits in the register read as MOC version. The MOC version itself is
                // always taken from that register.
                if (InputRegister_t.AOC_SW_AtReg2(mocVersionR, hwVariantI))
                {
                    ActualAOCversion = (Version_t) mocVersionR;
                }
                else
                {
                    ActualAOCversion = (Version_t) aocVersionR;
                }



                // Debug versions (below 100) are never probed directly. The newest row that
                // answers is used.
                if (ActualAOCversion.IsDebugVersion)
                {
                    log.InfoFormat("Is debug version, trying to figure out how many register are accessible");
                    CompatibleVersion = maxCompatibilleVersion();

                    log.InfoFormat("Driver software is compatible to version : " + CompatibleVersion);
                }
                else if (IsCompatible(ActualAOCversion))
                {

                    CompatibleVersion = ActualAOCversion;
                }
                else
                {
                    log.WarnFormat("Version infomation mismatch");
                    CompatibleVersion = maxCompatibilleVersion();
                    log.InfoFormat("Driver software is compatible to version : " + CompatibleVersion);
                }
                ActualMOCversion = (Version_t)mocVersionR;
                success = true;
            }

            // The IOM version comes from its software version register. A failed read makes the
            // whole info call fail.
            if (success && SerialPortRun(ReadInputRegister, InputRegister.IOM_SW_VERSION, out iomVersionR, outputReady: false))
            {
                HWVariantInfo = new HWVariantInfo_c(new ControllerConfigVariant(hwVariantI), (Version_t)iomVersionR, ActualAOCversion, ActualMOCversion);
            }
            else
            {
                success = false;
            }

            SerialPortRun(this.SetDefaultPassword);
            modbusPort.Retries = retries;
            return success;
        }

        /// <summary>
        /// compatibleVersion matters only when ver is a debug version below 100. A nonzero value
        /// picks its row, and zero picks the first row.
        /// </summary>
        internal static ushort GetCoilCount(Version_t ver, ushort compatibleVersion = 0)
        {
            return DRHXVersionInfoMatix[GetIndexFromVersion(ver, compatibleVersion)].CoilCount;
        }

        internal static ushort GetStateBitCount(Version_t ver, ushort compatibleVersion = 0)
        {
            return DRHXVersionInfoMatix[GetIndexFromVersion(ver, compatibleVersion)].StatusBitCount;
        }

        internal static ushort GetHoldingRegisterCount(Version_t ver, ushort compatibleVersion = 0)
        {
            return DRHXVersionInfoMatix[GetIndexFromVersion(ver, compatibleVersion)].HoldingRegisterCount;
        }

        internal static ushort GetInputRegisterCount(Version_t ver, ushort compatibleVersion = 0)
        {
            return DRHXVersionInfoMatix[GetIndexFromVersion(ver, compatibleVersion)].InputRegisterCount;
        }

        /// <summary>
        /// Largest count over all rows. With the present table: 22 coils, 30 status bits, 52
        /// holding registers and 33 input registers.
        /// </summary>
        internal static ushort GetCoilCountMax()
        {
            return (DRHXVersionInfoMatix.Select(i => i.CoilCount)).Max();
        }

        internal static ushort GetStateBitCountMax()
        {
            return (DRHXVersionInfoMatix.Select(i => i.StatusBitCount)).Max();
        }

        internal static ushort GetHoldingRegisterCountMax()
        {
            return (DRHXVersionInfoMatix.Select(i => i.HoldingRegisterCount)).Max();
        }

        internal static ushort GetInputRegisterCountMax()
        {
            return (DRHXVersionInfoMatix.Select(i => i.InputRegisterCount)).Max();
        }

        internal static bool GetIsDebugVersion(Version_t ver)
        {
            // Versions below 100 count as debug versions throughout this class.
            return ((ushort)ver) < 100;
        }

        /// <summary>
        /// Versions from 100 up to the first row map to index 0, and versions beyond the last row
        /// map to the last index. For example, 199 gives the 200 row, 205 the 204 row and 300 the
        /// 253 row.
        /// </summary>
        static private int GetIndexFromVersion(Version_t ver, ushort compatibleVersion = 0)
        {
            int index = 0;
            int count = DRHXVersionInfoMatix.Length;

            if (GetIsDebugVersion(ver))
            {
                if (compatibleVersion != 0)
                    return GetIndexFromVersion(new Version_t(compatibleVersion));
                else
                    return GetIndexFromVersion(GetFirstVersion());
            }
            while (index + 1 < count && ((ushort)ver) >= ((ushort)DRHXVersionInfoMatix[index + 1].Version))
                ++index;
            return index;
        }

        internal static Version_t GetFirstVersion()
        {
            // The oldest row's version, 200 with the present table. Debug versions use its row
            // when no compatible version is given.
            return DRHXVersionInfoMatix.Select(i => i.Version).Min();
        }

        internal static Version_t GetLastVersion()
        {
            return DRHXVersionInfoMatix.Select(i => i.Version).Max();
        }

        public static Boolean GetHasProductID(Version_t ver)
        {
            // True only when ver is at or above Version_t.MaxValue.
            return (((ushort)ver) >= ((ushort)Version_t.MaxValue));
        }


        public bool HasHighResolutionMode()
        {
            return HasHighResolutionMode(ActualAOCversion, ActualMOCversion);
        }

        /// <summary>
        /// True when AOC is 203 or more and MOC is 205 or more, or when either is a debug version
        /// below 100. For example, AOC 204 with MOC 204 gives false, and AOC 50 gives true.
        /// </summary>
        public static bool HasHighResolutionMode(Version_t AOCver, Version_t MOCver)
        {
            if (((ushort)AOCver) >= 203 && ((ushort)MOCver) >= 205 ||
                ((ushort)AOCver) < 100 || ((ushort)MOCver) < 100)
                return true;
            return false;
        }

        public bool HasBACnet()
        {
            return HasBACnet(CompatibleVersion);
        }

        public static bool HasBACnet(Version_t aocVersion)
        {
            // BACnet coils and registers exist from version 210. The same threshold is applied to
            // coil and register data in SetDeviceComunication.
            return ((ushort)aocVersion) >= 210;
        }

        public bool GetAOC_Version_OpenClose(out Version_t ver)
        {
            ushort data;
            // getVersion is false: a single register read needs no counts. On failure the returned
            // version is built from 0.
            Boolean success = SerialPortOpenRunClose(ReadInputRegister, InputRegister.AOC_SW_VERSION, out data, false);
            ver = (Version_t)(data);
            return success;
        }

        public static UInt16 GetUsesUDFStructureVersionFromAOCVersion(Version_t AOCVersion)
        {
            // Debug versions use structure 2, versions up to 251 use 1, and versions above 251 use
            // 2.
            if (AOCVersion.IsDebugVersion)
                return 2;

            if (((ushort)AOCVersion) <= Version.VERSION_251)
                return 1;

            if (((ushort)AOCVersion) > Version.VERSION_251)
                return 2;
            return 0;
        }

        /// <summary>
        /// Gets the UDF structure version used by the given UDF version.
        /// </summary>
        /// <returns>UInt16</returns>
        public static UInt16 GetUsesUDFStructureVersionFromUDFVersion(UInt16 udfInternVersion)
        {
            // 0 maps to 0, 1–199 to 1, 200–299 to 2, and 300 or more to 0.
            if (udfInternVersion == 0)
                return 0;
            if (udfInternVersion < 200)
                return 1;
            else if (udfInternVersion < 300)
                return 2;
            return 0;
        }

        /// <summary>
        /// Reads the coils and creates a <see cref="Coils_t"/>.
        /// </summary>
        /// <returns>
        /// true  Reading successful,<br />
        /// false Reading failed.
        /// </returns>
        public bool GetCoilsBits_OpenClose(out Coils_t coils)
        {
            Coils_t coils_intern = new Coils_t();
            bool success = false;

            OnStatusUpdate("Read coils");
            // Reads CoilCount coils from address 0. getVersion is true, so the count fits the
            // drive's version. On failure, coils is an empty Coils_t.
            success = SerialPortOpenRunClose(() => coils_intern = new Coils_t(CompatibleVersion, modbusPort.ReadCoilBits(0, CoilCount)), true);

            coils = coils_intern;
            return success;
        }

        public bool SetCoilsBits(Coils_t coils)
        {
            bool success = false;

            OnStatusUpdate("Write coils");

            success = SerialPortOpenRunClose(() =>
             {
                 // All coils are written in one request starting at address 0. Their number comes
                 // from coils.Data, not from CoilCount.
                 modbusPort.WriteCoils(0, coils.Data);
             },
                 true);
            
            return success;
        }

        public bool GetHoldingRegister_OpenClose(out HoldingRegister_t holdReg)
        {
            bool success = false;
            OnStatusUpdate("Read holdingregisters");
            HoldingRegister_t hold = new HoldingRegister_t();
            // Reads HoldingRegisterCount registers from address 0 after GetDRHX_Info. On failure,
            // holdReg is an empty HoldingRegister_t.
            success = SerialPortOpenRunClose(() => hold = new HoldingRegister_t(CompatibleVersion, modbusPort.ReadHoldingRegister(0, HoldingRegisterCount)), true);

            holdReg = hold;

            return success;
        }

        /// <summary>
        /// Writes every holding register defined in the enum, in ascending order. It stops at the
        /// first value of HoldingRegister_t.LastPublic (0x0FFF) or more, because Enum.GetValues
        /// returns values sorted by their number.
        /// </summary>
        public bool SetHoldingRegister(HoldingRegister_t holdReg)
        {
            bool success = false;

            OnStatusUpdate("Write holdingregisters");
            success = SerialPortOpenRunClose(() =>
                {
                    HoldingRegister[] values = (HoldingRegister[])Enum.GetValues(typeof(HoldingRegister));
                    for (int i = 0; i < values.Length && (ushort)values[i] < HoldingRegister_t.LastPublic; i++)
                    {
                        modbusPort.WriteSingleRegister((ushort)values[i], holdReg[values[i]]);
                    }

                },
                true);
            return success;
        }

        public bool GetInputRegister_OpenClose(out InputRegister_t inputReg)
        {
            InputRegister_t inputReg_intern = new InputRegister_t();
            bool success = false;
            OnStatusUpdate("Read inputregisters");
            // Reads InputRegisterCount registers from address 0 after GetDRHX_Info. On failure,
            // inputReg is an empty InputRegister_t.
            success = SerialPortOpenRunClose(() => inputReg_intern = new InputRegister_t(CompatibleVersion, modbusPort.ReadInputRegister(0, InputRegisterCount)), true);
            inputReg = inputReg_intern;
            return success;
        }

        public bool GetStatusBits_OpenClose(out StateBits_t status)
        {
            bool success = false;
            StateBits_t status_intern = new StateBits_t(0);

            OnStatusUpdate("Read statusbits");
            // Reads StateBitCount bits starting at ROTORGUARD_ALARM. On failure, status is the one
            // built from 0.
            success = SerialPortOpenRunClose(() => status_intern = new StateBits_t(CompatibleVersion, this.ReadStateBits(StateBits.ROTORGUARD_ALARM, StateBitCount)), true);
            status = status_intern;

            return success;
        }

        /// <summary>
        /// These wrappers cast the enum to its address and call the port directly without catching.
        /// Callers run them inside SerialPortRun to turn errors into status messages.
        /// </summary>
        public void WriteSingleRegister(HoldingRegister offset, UInt16 value)
        {

            modbusPort.WriteSingleRegister((ushort)offset, value);
        }

        public void WriteSingleRegister(HoldingRegister_t holdingRegisters, HoldingRegister holdingRegister)
        {

            modbusPort.WriteSingleRegister((ushort)holdingRegister, holdingRegisters[holdingRegister]);
        }

        public void WriteSingleCoil(CoilBits offset, bool value)
        {
            modbusPort.WriteSingleCoil((ushort)offset, value);
        }

        public void WriteSingleCoil(Coils_t coils, CoilBits coil)
        {
            modbusPort.WriteSingleCoil((ushort)coil, coils[coil]);
        }

        public void WriteCoils(CoilBits offset, bool[] array)
        {
            modbusPort.WriteCoils((ushort)offset, array);
        }

        public bool ReadCoilBits(CoilBits offset)
        {
            return modbusPort.ReadCoilBits((ushort)offset);
        }

        public bool[] ReadCoilBits(CoilBits offset, UInt16 count)
        {
            return modbusPort.ReadCoilBits(((ushort)offset), count);
        }

        public Coils_t ReadCoilBits()
        {
            // Reads CoilCount coils starting at ON_Off into a Coils_t tagged with
            // CompatibleVersion.
            return new Coils_t(CompatibleVersion, ReadCoilBits(CoilBits.ON_Off, CoilCount));
        }

        public bool ReadStateBits(StateBits offset)
        {
            return modbusPort.ReadStateBits((ushort)offset);
        }

        public bool[] ReadStateBits(StateBits offset, UInt16 count)
        {
            return modbusPort.ReadStateBits(((ushort)offset), count);
        }

        public UInt16 ReadHoldingRegister(HoldingRegister offset)
        {
            return modbusPort.ReadHoldingRegister((ushort)offset);
        }

        public UInt16[] ReadHoldingRegister(HoldingRegister offset, UInt16 count)
        {
            return modbusPort.ReadHoldingRegister((ushort)offset, count);
        }

        public HoldingRegister_t ReadHoldingRegister()
        {
            // Reads HoldingRegisterCount registers starting at PrcSet into a HoldingRegister_t
            // tagged with CompatibleVersion.
            return new HoldingRegister_t(CompatibleVersion, ReadHoldingRegister(HoldingRegister.PrcSet, HoldingRegisterCount));
        }

        public UInt16 ReadInputRegister(InputRegister offset)
        {
            return modbusPort.ReadInputRegister((ushort)offset);
        }

        public UInt16[] ReadInputRegister(InputRegister offset, UInt16 count)
        {
            return modbusPort.ReadInputRegister(((ushort)offset), count);
        }

        /// <summary>
        /// Describes the hardware variant of a connected drive.
        /// </summary>
        public class HWVariantInfo_c
        {
            public ControllerConfigVariant AOCVariant { get; private set; }

            public Version_t AOCVersion { get; private set; }

            public Version_t MOCVersion { get; private set; }

            public Version_t IOMVersion { get; private set; }

            public HWType HWType { get; private set; }

            /// <summary>
            /// From the raw variant number. See HasAOCProcessorInstalled.
            /// </summary>
            public bool HasAOCProcessor { get; private set; }

            public bool HasIOMInstalled { get; private set; }

            public bool HasSpeedHighResolutionMode { get; private set; }

            /// <summary>
            /// True for HZH1_Basic, or for HZH2_HeatingController with an IOM installed.
            /// </summary>
            public bool HasDigitalInput3
            {
                get { return (HWType == HWType.HZH2_HeatingController && HasIOMInstalled) || HWType == HWType.HZH1_Basic; }
            }

            public bool IsH1AndIOMIsInstalled
            {
                get { return HWType == HWType.HZH2_HeatingController && HasIOMInstalled; }
            }

            /// <summary>
            /// Only the HZH1_ModbusProtected range, raw variant 150–199, needs it.
            /// </summary>
            public bool NeedsModbusPassword
            {
                get { return HWType == HWType.HZH1_ModbusProtected; }
            }

            public bool SupportsPurging
            {
                get { return (ushort)AOCVersion >= Version.VERSION_206; }
            }

            /// <summary>
            /// Takes variant and versions from the input register block. An empty block gives
            /// variant 0, the default hardware type, and no IOM.
            /// </summary>
            public HWVariantInfo_c(InputRegister_t inputReg)
                : this(new ControllerConfigVariant(inputReg[InputRegister.AOC_SW_VARIANT]), inputReg.IOM_SW_Version, inputReg.AOC_SW_Version, inputReg.MOC_SW_Version)
            {
            }

            public HWVariantInfo_c(ControllerConfigVariant AOCVariant, Version_t IOMVersion, Version_t AOCver, Version_t MOCver)
            {
                AOCVersion = AOCver;
                this.AOCVariant = AOCVariant;
                MOCVersion = MOCver;
                this.IOMVersion = IOMVersion;
                HWType = GetHWVariantInfoFrom(AOCVariant);
                HasAOCProcessor = HasAOCProcessorInstalled(AOCVariant);
                HasIOMInstalled = IOMInstalled(IOMVersion);
                HasSpeedHighResolutionMode = DRHX.HasHighResolutionMode(AOCver, MOCver);
            }

            /// <summary>
            /// Ranges of the raw variant number: 100–149 basic, 150–199 Modbus protected, 200–299
            /// no AOC, 300–399 HZH2. Anything else gives default(HWType). For example, 175 gives
            /// HZH1_ModbusProtected.
            /// </summary>
            public static HWType GetHWVariantInfoFrom(ControllerConfigVariant AOCVariant)
            {
                if (AOCVariant.RAW >= 100 && AOCVariant.RAW < 150)
                    return HWType.HZH1_Basic;
                if (AOCVariant.RAW >= 150 && AOCVariant.RAW < 200)
                    return HWType.HZH1_ModbusProtected;
                if (AOCVariant.RAW >= 200 && AOCVariant.RAW < 300)
                    return HWType.HZH1_NoAOC;
                if (AOCVariant.RAW >= 300 && AOCVariant.RAW < 400)
                    return HWType.HZH2_HeatingController;
                return default(HWType);
            }

            public static bool HasAOCProcessorInstalled(ControllerConfigVariant AOCVariant)
            {
                // Raw values up to 199, or from 300, count as having an AOC processor. Only
                // 200–299 do not, matching the HZH1_NoAOC range. Values below 100 count as having
                // one.
                return AOCVariant.RAW <= 199 || AOCVariant.RAW >= 300;
            }

            public static bool IOMInstalled(Version_t IOMVersion)
            {
                // An IOM version of 0 means no IOM module. Any other value means one is installed.
                return (ushort)IOMVersion != 0;
            }
        }
    }
}
