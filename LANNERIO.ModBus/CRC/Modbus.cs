using System;
using System.Collections.Generic;
using System.Linq;

namespace LANNERIO.CRC
{
    /// <summary>
    /// CRC-16/Modbus (init 0xFFFF, reflected polynomial 0xA001, no final xor), written for ModBusPort.
    /// </summary>
    public static class Modbus
    {
        /// <summary>
        /// T = ushort gives the CRC value (0 over a frame that ends in its own CRC),
        /// T = byte[] the two CRC bytes in wire order, low byte first.
        /// </summary>
        public static T CalculateCrc<T>(IEnumerable<byte> data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            if (typeof(T) == typeof(ushort))
                return (T)(object)crc;
            if (typeof(T) == typeof(byte[]))
                return (T)(object)new byte[] { (byte)crc, (byte)(crc >> 8) };
            throw new NotImplementedException("Not supportet data type" + typeof(T));
        }

        public static T CalculateCrc<T>(IEnumerable<byte> data, int offset, int count)
        {
            return CalculateCrc<T>(data.Skip(offset).Take(count));
        }
    }
}
