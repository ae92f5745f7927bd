namespace LANNERIO.ModBus
{
    /// <summary>
    /// 线圈状态
    /// </summary>
    public enum CoilState : ushort
    {
        /// <summary>
        /// Single-coil writes use these exact two values. Other values are refused with
        /// ILLEGAL_DATA_VALUE.
        /// </summary>
        CoilOn = 0xFF00,
        CoilOff = 0x0000,
    }

    /// <summary>
    /// ModBus 地址
    /// </summary>
    public enum ModBusAddress : byte
    {
        /// <summary>
        /// 5*4主机缺省的ModbusID
        /// </summary>
        DEFAULD_MCV = 0x36,   
        /// <summary>
        /// 数显表缺省的modbusId
        /// </summary>
        DEFAULD_DVI = 0x36,

         /// <summary>
        /// 18-2主机主机缺省的ModbusID
        /// </summary>
        DEFAULD_DRHX = 0x4F,

        /// <summary>
        /// 全局Bootloader从机地址
        /// </summary>
        BOOTLOADER = 0xF8,
    }

    /// <summary>
    /// Modbus功能码
    /// </summary>
    public enum MB_cmd : byte
    {
        /// <summary>
        /// 读取线圈
        /// </summary>
        READ_COIL_BITS = 0x01,
        /// <summary>
        /// 读取输入位
        /// </summary>
        READ_INPUT_BITS = 0x02, 

        /// <summary>
        /// 读保存寄存器
        /// </summary>
        READ_HOLDING_REGS = 0x03,  
        /// <summary>
        /// 读输入寄存器
        /// </summary>
        READ_INPUT_REGS = 0x04,    
        /// <summary>
        /// 写线圈
        /// </summary>
        WRITE_SINGLE_COIL = 0x05,    
        /// <summary>
        /// 写保持的寄存器
        /// </summary>
        WRITE_SINGLE_REG = 0x06,    
        /// <summary>
        /// 写多线圈
        /// </summary>
        WRITE_MULTI_COIL = 0x0F,   
        /// <summary>
        /// 写多保持寄存器
        /// </summary>
        WRITE_MULTI_REG = 0x10,     

        /// <summary>
        /// 程序编程
        /// </summary>
        PROGRAM_APP = 0x42,
        /// <summary>
        /// OJ扩展功能,
        /// </summary>
        OJ_SUB_CMD = 0x43,
        /// <summary>
        /// Bit 7 of the function code marks an exception reply of the slave
        /// </summary>
        ExceptionPackageOffset = 0x80,
    }

    /// <summary>
    /// 扩展功能发送的子命令
    /// </summary>
    public enum OJ_SUB_cmd : byte
    {
        /// <summary>
        /// 读日志0XD1
        /// </summary>
        LOG_READ = 0XD1,
        /// <summary>
        /// 清除日志0XDF
        /// </summary>
        LOG_CLEAR = 0XDF,
        /// <summary>
        /// 写控制器配置0XE0
        /// </summary>
        CONFIG_CONTROLLER_WRITE = 0XE0,
        /// <summary>
        /// 读控制器设置0XE1
        /// </summary>
        CONFIG_CONTROLLER_READ = 0XE1,
        /// <summary>
        /// 写电机配置0XE2
        /// </summary>
        CONFIG_MOTOR_WRITE = 0XE2,
        /// <summary>
        /// 读电机配置0XE3
        /// </summary>
        CONFIG_MOTOR_READ = 0XE3,
        /// <summary>
        /// 写负载配置0XE4
        /// </summary>
        CONFIG_LOAD_WRITE = 0XE4,
        /// <summary>
        /// 读负载配置0XE5
        /// </summary>
        CONFIG_LOAD_READ = 0XE5,
        /// <summary>
        /// 查询扭力电机配置信息0XE6
        /// </summary>
        CONFIG_MOTOR_LIST_GET = 0XE6,
        /// <summary>
        /// 查询扭力设备配置列表0XE7
        /// </summary>
        CONFIG_LOAD_LIST_GET = 0XE7,
        /// <summary>
        /// 删除扭力电机配置，前两个字节为配置ID，
        /// <para>如果删除设置过的设备连同产品配置也删除,有一个字节附加数据，为0x83则是强行删除。</para>
        /// <para>返回当前的控制器ID，如果产品id指向这个设备。强制删除才会删除，产品ID，普通只退回0x84</para>
        /// </summary>
        CONFIG_MOTOR_DELETE_ONE = 0XE8,
        /// <summary>
        /// 删除一个扭力设备配置
        /// </summary>
        CONFIG_LOAD_DELETE_ONE = 0XE9,

        /// <summary>
        /// 删除所有扭力电机配置,
        /// </summary>
        CONFIG_MOTOR_DELETE_ALL = 0XEA,
         /// <summary>
        /// 删除所有扭力设备配置，
        /// </summary>
        CONFIG_LOAD_DELETE_ALL = 0XEB,

        /// <summary>
        /// 写用户配置0xF0
        /// </summary>
        CONFIG_USER_WRITE = 0xf0,
        /// <summary>
        /// 读用户配置0xF1
        /// </summary>
        CONFIG_USER_READ = 0xf1,

        /// <summary>
        /// Sub command byte of the 5-byte exception reply to an unknown sub command. No value is
        /// given anywhere; 0x00 is used by no other sub command.
        /// </summary>
        UNKOWN_CMD = 0x00,

        // Names used by LANNERIO.DRHX
        LoadControllerConfig = CONFIG_CONTROLLER_WRITE,
        LoadMotorConfig = CONFIG_MOTOR_WRITE,
        LoadImpellerConfig = CONFIG_LOAD_WRITE,
        ConfigMotorGetVariants = CONFIG_MOTOR_LIST_GET,
        ConfigImpellerGetVariants = CONFIG_LOAD_LIST_GET,
        LoadUserConfig = CONFIG_USER_WRITE,
    }

    /// <summary>
    /// 编程器返回的值
    /// </summary>
    public enum BOOTLOADER_STATUS : byte
    {
        /// <summary>
        /// Success
        /// </summary>
        BS_OK = 0,

        /// <summary>
        /// Wait TIme Over
        /// </summary>
        BS_WAIT_TIMEOUT = 1,

        /// <summary>
        /// After END_ADDRESSES
        /// </summary>
        BS_END_ADDRESSES_FAULT = 2,

        /// <summary>
        /// Program packge data size error
        /// </summary>
        BS_DATA_SIZE_ERROR = 3,

        /// <summary>
        /// Program packge address order error 
        /// </summary>
        BS_PACKET_ADDRESS_OUT_OF_ORDER = 4,

        /// <summary>
        /// Erase error
        /// </summary>
        BS_FLASH_ERASE_ERROR = 5,

        /// <summary>
        /// Flash write error
        /// </summary>
        BS_FLASH_WRITE_ERROR = 6,

        /// <summary>
        /// Program packge bound error
        /// </summary>
        BS_FLASH_WRITE_OUT_OF_BOUNDS = 7,

        /// <summary>
        /// Not Packages are programmed
        /// </summary>
        BS_PROGRAMING_WITHOUT_START = 8,
         
    }

    /// <summary>
    /// Modbus规定的异常码
    /// </summary>
    public enum ModbusExceptionType : byte
    {
        /// <summary>
        /// 保留
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// 1.非法功能码
        /// <para>1）请求从机应答的功能码类型。功能码类型编号只有1、2、3、4、5、6、15、16，
        /// 当主机请求从机使用其他功能码时都会产生此异常码；
        /// </para>
        /// <para>2）功能码前面有一个附加字节0x80,其他与请求帧相同；</para>
        /// </summary>
        ILLEGAL_FUNCTION = 0x01,

        /// <summary>
        /// Code 1 replied to a function code outside the standard set (ModBusPort.HandelExceptionPackage)
        /// </summary>
        PerformanceReduced = ILLEGAL_FUNCTION,

        /// <summary>
        /// 2.非法数据地址
        /// <para>1）请求从机应答的异常类型。有以下3中种情况：(1)数据列表中不存在该地址,全网广播地址除外，
        /// 例如对可编程控制器20004即非法地址；
        /// </para>
        /// <para>(2)请求的地址不在支持该功能码的地址类型范围内。例如网络扩展模型，对0x0线圈的读操作（只能对0x1和0x2线圈进行读操作，
        /// 发送0x0的线圈地址则会产生此异常码）、对0x1只读线圈的写操作（只能对0x0线圈进行写操作，发送0x1的线圈地址则会产生此异常码；
        /// </para>
        /// <para>(3)读写寄存器个数范围错误（通信协议中规定了同时读写寄存器最大数，如果超出规定的数有可能产生此异常码）</para>
        /// <para>
        /// 2）功能码前面有一个附加字节0x80，其他与请求帧相同；</para>
        /// </summary>
        ILLEGAL_DATA_ADDRESS = 0x02,

        /// <summary>
        /// 3.非法数据值
        /// <para>1）当主机请求写某地址的数据（如寄存器），产生此异常说明使从机该地址不能写此数据。例如数字输入模块200H寄存器；</para>
        /// <para> 2）请求字段中传送的数据范围超出到其他地址中或寄存器长度错误。比如数字输入模块，前3个字节正确，但是最后一个字节的数据值
        /// 不是0x0000或者0xff00；</para>
        /// <para>3）功能码前面有一个附加字节0x80，其他与请求帧相同。</para>
        /// </summary>
        ILLEGAL_DATA_VALUE = 0x03,

        /// <summary>
        /// 4.从机设备故障
        /// 1）从机发生不可恢复的故障； 2）功能码前面有一个附加字节0x80，其他与请求帧相同。
        /// </summary>
        SLAVE_DEVICE_FAILURE = 0x04,

        /// <summary>
        /// 5.确认
        /// 1）从机已收到主机请求，但是完成请求需要一段比较长的时间，当前无法完成请求产生此异常码；
        /// 2）功能码前面有一个附加字节0x80，其他与请求帧相同。
        /// </summary>
        ACKNOWLEDGE = 0x05,

        /// <summary>
        /// 6.从机设备忙
        /// <para>1）从机正在处理较长的任务，或供电不正常所造成从机断电，且已经恢复供电进行初始化的情况下，从机将此
        /// 异常码返回给主机，由主机重试。</para>
        /// <para>
        /// 2）功能码前面有一个附加字节0x80，其他与请求帧相同。</para>
        /// </summary>
        SLAVE_DEVICE_BUSY = 0x06,

        /// <summary>
        /// 7.否定应答 功能码前面有一个附加字节0x80，其他与请求帧相同。
        /// </summary>
        NEGATIVE_ACKNOWLEDGE = 0x07,

        /// <summary>
        /// 8.存储奇偶性差错
        /// 从机对存储器进行奇偶性的检查，从检查结果发现，存储器中的数据与写入数据不
        /// 符则会产生此异常码此异常码由从机产生主机接收，主机需要进行重试操作。
        /// </summary>
        MEMORY_PARITY_ERROR = 0x08,
        /// <summary>
        /// 10.不可用网关路径
        /// 网关路径表示连接主机和从机之间通信介质的路径。此异常码表示在网关处有一个
        /// 错误，网关可能设置错误或过载。
        /// </summary>
        GATEWAY_PATH_UNAVAILABLE = 0x0A,

        /// <summary>
        /// 11.网关目标设备响应失败
        /// 1）此异常码表示网关连接到目标设备失败，或者目标设备没有响应。
        /// </summary>
        GATEWAY_TARGET_DEVICE_FAILED_TO_RESPOND = 0x0B,
    }

    /// <summary>
    /// 通信错误原因
    /// </summary>
    public enum PackageExceptionType : byte
    {
        /// <summary>
        /// These are local framing checks on a reply, not codes sent by the slave. UnKnown is 0,
        /// which is also the default for an exception built without a type.
        /// </summary>
        UnKnown = 0,
        CRCError = 1,
        /// <summary>
        /// 从机ID号不对
        /// </summary>
        WRONG_MODBUSID = 2,
        WRONG_COMMAND = 3,
        WRONG_LENGTH = 4,
        UNKOWEN_COMMAND = 5,
        UNKOWEN_OJ_SUBCOMMAND = 6,
        /// <summary>
        /// 从机不支持广播通信
        /// </summary>
        CAN_NOT_RECEIVE_DATA_FROM_BROADCAST = 7,
        ThreadAsUnknowPackage = CAN_NOT_RECEIVE_DATA_FROM_BROADCAST,
    }

}
