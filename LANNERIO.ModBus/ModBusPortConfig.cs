/*
 * Holds the serial line and ModBus slave settings in one struct, with two presets that share every
 * value except the slave address: 54 for OJDefault and the bootloader address for BootloaderAOC.
 * Neither preset sets ThreadModbusID0AsNormalID, so it is false in both. Because this is a value
 * type, a caller that copies a preset into a variable and changes it leaves the preset itself
 * unchanged.
 */
using System.IO.Ports;

namespace LANNERIO.ModBus
{
    /// <summary>
    /// ModBus端口设置
    /// </summary>
    public struct ModBusPortConfig
    {
        /// <summary>
        /// 缺省配置
        /// </summary>
        public static readonly ModBusPortConfig OJDefault = new ModBusPortConfig
        {
            BaudRate = 38400,
            DataBits = 8,
            DiscardNull = false,
            ModBusSlaveAddress = 54,
            Parity = Parity.None,
            ReadTimeout=200,
            Retries=3,
            StopBits = StopBits.One,
            WriteTimeout=500
        };

        /// <summary>
        /// These settings are the same as OJDefault except for the slave address, which is the
        /// global bootloader address.
        /// </summary>
        public static readonly ModBusPortConfig BootloaderAOC = new ModBusPortConfig
        {
            BaudRate = 38400,
            DataBits = 8,
            DiscardNull = false,
            ModBusSlaveAddress = (byte)ModBusAddress.BOOTLOADER,
            Parity = Parity.None,
            ReadTimeout = 200,
            Retries = 3,
            StopBits = StopBits.One,
            WriteTimeout = 500
        };


        /// <summary>
        /// This is in bits per second, and both presets use 38400.
        /// </summary>
        public int BaudRate { get; set; }

        /// <summary>
        /// StopBits and Parity use the System.IO.Ports enum types, so they match the SerialPort
        /// properties of the same names.
        /// </summary>
        public StopBits StopBits { get; set; }

        public Parity Parity { get; set; }

        /// <summary>
        /// Both presets use 8 data bits.
        /// </summary>
        public int DataBits { get; set; }

        /// <summary>
        /// Both presets leave this false.
        /// </summary>
        public bool DiscardNull { get; set; }

        /// <summary>
        /// Modbus从机地址
        /// </summary>
        public byte ModBusSlaveAddress { get; set; }

        /// <summary>
        /// 当ModBus从机地址为0时，当作一般的地址处理
        /// <para>如果不设置的话，Modbus从机地址0是广播地址</para>
        /// </summary>
        public bool ThreadModbusID0AsNormalID { get; set; }

        /// <summary>
        /// 超时时间
        /// </summary>
        public int ReadTimeout { get; set; }

        /// <summary>
        /// 发送数据时，收不到Ack时超时时间，这个时间长点
        /// </summary>
        public int WriteTimeout { get; set; }

        /// <summary>
        /// 重试次数
        /// </summary>
        public int Retries { get; set; }

        public override string ToString()
        {
            // ThreadModbusID0AsNormalID is not included in this text.
            return string.Format("[ModBusPortConfig BaudRate={0}, Parity={1}, DataBits={2}, StopBits={3}, DiscardNull={4}, ModBusSlaveAddress={5}, ReadTimeout={6}, WriteTimeout={7}, Retries={8}]", new object[]
			{
				this.BaudRate,
				this.Parity,
				this.DataBits,
				this.StopBits,
				this.DiscardNull,
				this.ModBusSlaveAddress,
				this.ReadTimeout,
				this.WriteTimeout,
				this.Retries
			});
        }

        /// <summary>
        /// This gives a shorter text than ToString, with only the address and line settings, and it
        /// leaves out the timeouts and retries.
        /// </summary>
        public string ToStringModbusDevice()
        {
            // For OJDefault this gives "ModBusSlaveAddress=54 BaudRate=38400, Parity=None,
            // StopBits=One".
            return string.Format("ModBusSlaveAddress={0} BaudRate={1}, Parity={2}, StopBits={3}", new object[]
			{
				this.ModBusSlaveAddress,
				this.BaudRate,
                this.Parity, 
                this.StopBits
			});
        }
    }
}
