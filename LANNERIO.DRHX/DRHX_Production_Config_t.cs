using System;
using System.Xml.Serialization;
using System.IO;
using LANNERIO.DV.Common;

namespace LANNERIO.DRHX
{
    /// <summary>
    /// DRHX Config structure for the production file
    /// </summary>
    [Serializable]
    public struct DRHX_Production_Config_t
    {
        /// <summary>
        /// Filename for the controller config file (.ccf). Defauld = "EC_Controller_Config.ccf".
        /// For eletronic commutators: "DDSM_Config.ccf"
        /// </summary>
        public string ControllerConfigFile;
        /// <summary>
        /// Bolean to write / program the controller config file. 
        /// Default = false
        /// </summary>
        public bool ControllerConfigWrite;
        /// <summary>
        /// Filename for the Motor file (.mcf). Default = "Motor_Config.mcf"
        /// For eletronic commutators: DDSM_Config_000.mcf
        /// </summary>
        public string[] MotorConfigFiles;
        /// <summary>
        /// Bolean to write the motor config file. 
        /// If set, residual time <see cref="LANNERIO.DRHX.DRHX_UpDownloader.MotorWriteResidualTimeMs"/> is set to 0 in DRHX tool during commisioning.
        /// Default = false
        /// </summary>
        public bool MotorConfigWrite;
        /// <summary>
        /// Filename for known rotor variants. Default = "Rotor_Config.mcf"
        /// </summary>
        public string[] RotorConfigFiles;
        /// <summary>
        /// Bolean to write the rotor variant configuration into the commutators.
        /// Default = false
        /// </summary>
        public bool RotorConfigWrite;
        /// <summary>
        /// Filename for the user configuration file (.udf). Default = "DRHX_User_Config.udf"
        /// For electronic commutators: "User_Config.udf"
        /// </summary>
        public string UserConfigFile;
        /// <summary>
        /// Bolean to write the user config. 
        /// Default = false
        /// </summary>
        public bool UserConfigWrite;
        /// <summary>
        /// Filename of the AOC programm (Analog - Open - Closed), Defauld = "1014A_DRHX_AOC_015.s"
        /// For electronic commutators.
        /// </summary>
        public string AOC_ProgrammFile;
        /// <summary>
        /// Write AOC programm into the controller. 
        /// Default = false
        /// </summary>
        public bool AOC_ProgrammWrite;
        /// <summary>
        /// Filename of the MOC programm (ModBus - Open - Closed), default = "1014B_DRHX_033.s"
        /// </summary>
        public string MOC_ProgrammFile;
        /// <summary>
        /// Write MOC programm into the controller. 
        /// Default = false
        /// </summary>
        public bool MOC_ProgrammWrite;
        /// <summary>
        /// Filename of the controller log fiel (.clf), default = "Drive_Log.clf"
        /// </summary>
        public string DRHX_LogFile;
        /// <summary>
        /// Configure motor variant. See <see cref="DRHX_UpDownloader.MotorVariant"/>
        /// </summary>
        public ushort MotorVariant;
        /// <summary>
        /// Bolean: Set motor variant. If set motor variant is set up 
        /// Default = false
        /// </summary>
        public bool SetDefaultMotorVariant;
        /// <summary>
        /// Configure roter variant. See <see cref="DRHX_UpDownloader.RotorVariant"/>
        /// </summary>
        public ushort RotorVariant;
        /// <summary>
        /// Bolean: Set rotor variant.
        /// Default = false
        /// </summary>
        public bool SetDefaultRotorVariant;
        /// <summary>
        /// Set Modbus address after programming in order to genearte unique devices within the CAN bus.
        /// </summary>
        public bool ChangeModbusIdAfterProgramming;
        /// <summary>
        /// Modbus address that is set after programming the controller.
        /// </summary>
        public byte ModbusIdAfterProgramming;
        /// <summary>
        /// Boolean. Run test sequence after programming the controller.
        /// Default = false
        /// </summary>
        public bool RunTestSequence;
        /// <summary>
        /// Timeout for the test sequence. <see cref="LANNERIO.DRHX.DRHX_UpDownloader.Timeout"/> in seconds. 
        /// Default = 60
        /// </summary>
        public int TestSequenceTimeout;
       
        /// <summary>
        /// Returns the default value for the configurtion
        /// </summary>
        /// <returns>default configuration</returns>
        public static DRHX_Production_Config_t GetDefault()
        {
            // Every field must be assigned here before the struct is returned; a new field added
            // to the struct has to be set here too.
            DRHX_Production_Config_t result;

            result.ControllerConfigFile = "EC_Controller_Config.ccf";
            result.ControllerConfigWrite = false;
            // File lists start with one entry. The XmlSerializer turns the arrays into repeated
            // elements.
            result.MotorConfigFiles = new string[]{ "Motor_Config.mcf" };
            result.MotorConfigWrite = false;
            result.RotorConfigFiles = new string[] { "Rotor_Config.mcf" };
            result.RotorConfigWrite = false;
            result.UserConfigFile = "DRHX_User_Config.udf";
            result.UserConfigWrite = false;
            result.AOC_ProgrammFile = "1014A_DRHX_AOC_015.s";
            result.AOC_ProgrammWrite = false;
            result.MOC_ProgrammFile = "1014B_DRHX_033.s";
            result.MOC_ProgrammWrite = false;
            result.DRHX_LogFile = "Drive_Log.clf";
            
            result.MotorVariant = 0;
            result.SetDefaultMotorVariant = false;
            result.RotorVariant = 0;
            result.SetDefaultRotorVariant = false;
            // The address 0 takes effect only when ChangeModbusIdAfterProgramming is also set.
            result.ModbusIdAfterProgramming = 0;
            result.ChangeModbusIdAfterProgramming = false;

            result.RunTestSequence = false;
            // Given in seconds.
            result.TestSequenceTimeout = 60;
            

            return (result);
        }

        /// <summary>
        /// Serielized object load operation.
        /// </summary>
        /// <param name="filename">Filename to read from.</param>
        /// <returns>The object read from the file.</returns>
        public static DRHX_Production_Config_t LoadConfig(string filename)
        {
            DRHX_Production_Config_t config;

            // Like the tool config, missing XML elements leave fields at their type defaults, so a
            // missing TestSequenceTimeout reads back as 0, not 60.
            using (StreamReader sr = new StreamReader(filename))
            {
                XmlSerializer xs = new XmlSerializer(typeof(DRHX_Production_Config_t));
                config = (DRHX_Production_Config_t)xs.Deserialize(sr);
            }
            return config;
        }

        /// <summary>
        /// Serialized object save operation.
        /// </summary>
        /// <param name="filename">Filename to store object into.</param>
        /// <param name="config">Object that should be stored in the file.</param>
        public static void SaveConfig(string filename, DRHX_Production_Config_t config)
        {
            // Overwrites the target file each time it is called.
            using (StreamWriter sw = new StreamWriter(filename))
            {
                XmlSerializer xs = new XmlSerializer(config.GetType());
                xs.Serialize(sw, config);
            }
        }

    }
}
