/*
 * Carries a failed Modbus exchange: the raw reply from the slave and, if one was given, the
 * exception code that the slave returned. Both are decoded on demand from the stored bytes or
 * combined into Message.
 */
using System;

namespace LANNERIO.ModBus
{
    /// <summary>
    /// Modbus错误
    /// </summary>
    public class ModbusException : Exception
    {
        /// <summary>
        /// modbus从机返回的详细错误
        /// </summary>
        public ModbusExceptionType SlaveExceptionCode { get; private set; }

        /// <summary>
        /// Raw reply frame. Byte 1 holds the function code, so MBCommand needs at least 2 bytes
        /// here.
        /// </summary>
        public byte[] Response;

        /// <summary>
        /// The mask clears bit 7, the flag for an exception reply. For example 0x83 reads as
        /// READ_HOLDING_REGS.
        /// </summary>
        public MB_cmd MBCommand { get { return (MB_cmd)(Response[1] & 0x7F); } }

        /// <summary>
        /// This only makes sense for replies to the LANNERIO extension command, and it needs at
        /// least 3 bytes.
        /// </summary>
        public OJ_SUB_cmd MB_OJ_Sub_Command { get { return (OJ_SUB_cmd)Response[2]; } }

        /// <summary>
        /// Needed because an unset SlaveExceptionCode defaults to UNKNOWN (0), which looks like a
        /// real value. Only the two constructors that take a ModbusExceptionType set this flag.
        /// </summary>
        private bool errorCodeIsSet = false;

        public ModbusException(byte[] response): base()
        {
            this.Response = response;
        }

        public ModbusException(byte[] response,string message)
            : base(message)
        {
            this.Response = response;
        }

        public ModbusException(byte[] response, string message, Exception innerException)
            : base(message, innerException)
        {
            this.Response = response;
        }

        public ModbusException(byte[] response,string message, ModbusExceptionType errorCode)
            : base(message)
        {
            this.errorCodeIsSet = true;
            this.SlaveExceptionCode = errorCode;
            this.Response = response;
        }

        public ModbusException(byte[] response,ModbusExceptionType errorCode) : base()
        {
            this.errorCodeIsSet = true;
            SlaveExceptionCode = errorCode;
            this.Response = response;
        }

        /// <summary>
        /// Starts from the base message, which may be empty. The slave code is appended only when
        /// the flag is set, giving for example "Timeout Got slave error code :
        /// ILLEGAL_DATA_ADDRESS".
        /// </summary>
        public override string Message
        {
            get
            {
                string mesg = "";
                if (base.Message != null && base.Message != "")
                    mesg += base.Message;
                if (errorCodeIsSet)
                    mesg += " Got slave error code : " + SlaveExceptionCode;
                return mesg;
            }
        }
    }
}
