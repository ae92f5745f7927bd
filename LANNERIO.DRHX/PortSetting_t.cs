/*
 * Serializable serial-port settings (port name, baud rate, parity, stop bits, Modbus ID) plus a
 * four-level logging severity enum.
 */
using System;
using System.IO.Ports;

namespace LANNERIO.DRHX
{
    [Serializable()]
    public struct PortSetting_t
    {
        public string ComPort;
        public Int32 BaudRate;
        public Parity parity;
        public StopBits stopBits;
        public byte ModBusID;
    }

    public enum LoggingLevel
    {
        Debug,
        Info,
        Warning,
        Error
    }
}
