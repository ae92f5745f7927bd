using System;
using System.IO;
using System.IO.Ports;
using System.Xml.Serialization;
using log4net.Core;

namespace LANNERIO.DRHX
{
    /// <summary>
    /// DRHX tool config structure, used in the application "DRHX_Tool"
    /// </summary>
    [Serializable]
    public struct DRHX_Tool_Config_t
    {
        /// <summary>
        /// Port settings. See <see cref="PortSetting_t"/>.
        /// </summary>
        public PortSetting_t Port;

        /// <summary>
        /// Filename of the logging file. Defauld = "DRHX_Download.log"
        /// </summary>
        public string LoggingFile;

        /// <summary>
        /// Enable logging. Default = true
        /// </summary>
        public bool LoggingEnable;

        /// <summary>
        /// Typesafe enumeration <see cref="LoggingLevel"/> that sets the logging level. Log4Net is used as background tool.
        /// </summary>
        public LoggingLevel LoggingLevel;

        /// <summary>
        /// Returns a default setting for the configuration
        /// </summary>
        /// <returns>The default settings</returns>
        public static DRHX_Tool_Config_t GetDefault()
        {
            // Every field is assigned before the return, as C# requires for a local struct.
            DRHX_Tool_Config_t result;
            result.Port = new PortSetting_t();
            result.Port.ComPort = "COM1";
            result.Port.BaudRate = 38400;
            result.Port.parity = Parity.None;
            result.Port.stopBits = StopBits.One;
            result.Port.ModBusID = 54;
            result.LoggingFile = "DRHX_Download.log";
            result.LoggingEnable = true;
            result.LoggingLevel = LoggingLevel.Warning;

            return result;
        }

        /// <summary>
        /// Generator function to genearte a <see cref="log4net.Core.Level"/> out of the LoggingLevel.
        /// </summary>
        /// <param name="LoggingLevel">LoggingLevel</param>
        /// <returns>Data converted into a <see cref="log4net.Core.Level"/> type varibale.</returns>
        public static log4net.Core.Level GetLogLevel(LoggingLevel LoggingLevel)
        {
            switch (LoggingLevel)
            {
                case LoggingLevel.Debug: return Level.Debug;
                case LoggingLevel.Info: return Level.Info;
                case LoggingLevel.Warning: return Level.Warn;
                case LoggingLevel.Error: return Level.Error;
                default:
                    // Any value outside the four listed levels throws here, including values read
                    // from an edited XML file.
                    throw new Exception("Invalid value for LoggingLevel");
            }
        }

        /// <summary>
        /// Serialized object load function
        /// </summary>
        /// <param name="filename">Filename in that the data is stored</param>
        /// <returns>Data in the filename transfered back into a DRHX_Tool_Config_t type variable</returns>
        public static DRHX_Tool_Config_t LoadConfig(string filename)
        {
            DRHX_Tool_Config_t config;

            // Throws if the file is missing or not valid XML for this struct; fields absent from
            // the XML keep their default values instead of those from GetDefault.
            using (StreamReader sr = new StreamReader(filename))
            {
                XmlSerializer xs = new XmlSerializer(typeof(DRHX_Tool_Config_t));
                config = (DRHX_Tool_Config_t)xs.Deserialize(sr);
            }
            return config;
        }

        /// <summary>
        /// Serialized object store function
        /// </summary>
        /// <param name="filename">Filename in that the data should be stored</param>
        /// <param name="config">Data to store in the filename</param>
        public static void SaveConfig(string filename, DRHX_Tool_Config_t config)
        {
            // Overwrites an existing file. If serialization fails, the file can be left truncated.
            using (StreamWriter sw = new StreamWriter(filename))
            {
                XmlSerializer xs = new XmlSerializer(config.GetType());
                xs.Serialize(sw, config);
            }
        }
    }
}
