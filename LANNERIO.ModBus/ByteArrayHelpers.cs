using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LANNERIO.ModBus
{
    /// <summary>
    /// 字节数组转换工具类
    /// </summary>
    public static class ByteArrayHelpers
    {
        #region Byte Level 
        /// <summary>
        /// Get an byte forms according to data.
        /// </summary>
        /// <param name="data">A boolean array that need to change to binary directly.</param>
        /// <returns>A byte form according to data.</returns>
        public static byte[] GetBytes(bool[] data)
        {
            // Bits are packed LSB first: element i goes to byte i/8, bit i%8. For example 10 bools
            // need 2 bytes, and element 9 sets bit 1 of the second byte.
            // New arrays start at zero, so the loop only has to OR in the true bits. Unused high
            // bits of the last byte stay 0.
            byte[] result = new byte[GetNeedBytesCountForGivenBits(data.Length)];
            for (int i = 0; i < data.Length; i++)
                result[i / 8] |= (byte)(data[i] ? 1 << (i % 8) : 0);
            return result;
        }
        /// <summary>
        /// Get an byte forms according to data.
        /// </summary>
        /// <param name="data">A boolean array that need to change to binary directly.</param>
        /// <param name="offset">From 0</param>
        /// <param name="count">Element count</param>
        /// <returns>A byte form according to data.</returns>
        public static byte[] GetBytes(bool[] data, int offset, int count)
        {
            // The output size depends only on count, not on offset. Element offset+i lands at bit
            // i of the result, so the output always starts at bit 0.
            byte[] result = new byte[GetNeedBytesCountForGivenBits(count)];
            for (int i = 0; i < count; i++)
            {
                // This throws IndexOutOfRangeException when offset+count is past the end of data.
                // Nothing checks the range beforehand.
                result[i / 8] |= (byte)(data[i + offset] ? 1 << (i % 8) : 0);
            }
            return result;
        }
        /// <summary>
        /// From BitArray get bytes result
        /// </summary>
        public static byte[] GetBytes(BitArray bits)
        {
            // This is ceiling(Length/8). An empty BitArray gives ((0-1)/8)+1 = 1, because integer
            // division truncates toward zero, so the result is a single zero byte and never an
            // empty array.
            byte[] ret = new byte[((bits.Length - 1) / 8) + 1];
            // BitArray.CopyTo into a byte array also puts the low bit first, matching the bool[]
            // overloads above.
            bits.CopyTo(ret, 0);
            return ret;
        }

        /// <summary>
        /// 32位整数转byte数组[4]
        /// </summary>
        /// <param name="value"></param>
        /// <param name="BigEndian">True: 大端， False:小端</param>
        /// <returns></returns>
        public static byte[] GetBytes(int value, bool BigEndian = true)
        {
            // Big endian puts the most significant byte first. For example 0x12345678 gives 12 34
            // 56 78, and little endian gives 78 56 34 12.
            if (BigEndian)
            {
                return new byte[]
                {
                    (byte)((value >> 24) & 0xFF),
                    (byte)((value >> 16) & 0xFF),
                    (byte)((value >> 8) & 0xFF),
                    (byte)((value >> 0) & 0xFF)
                };
            }
            else
            {
                return new byte[]
                {
                    (byte)((value >> 0) & 0xFF),
                    (byte)((value >> 8) & 0xFF),
                    (byte)((value >> 16) & 0xFF),
                    (byte)((value >> 24) & 0xFF)
                };
            }
        }

        /// <summary>
        /// 32位无符号整数转byte数组[4]
        /// </summary>
        /// <param name="value"></param>
        /// <param name="BigEndian">True: 大端， False:小端</param>
        /// <returns></returns>
        public static byte[] GetBytes(uint value, bool BigEndian = true)
        {
            // This has the same layout as the int overload. The fixed indices write the reversed
            // order in place instead of building a second literal.
            byte[] data = new byte[4];
            if (BigEndian)
            {
                data[0] = (byte)((value >> 24) & 0xFF);
                data[1] = (byte)((value >> 16) & 0xFF);
                data[2] = (byte)((value >> 8) & 0xFF);
                data[3] = (byte)((value >> 0) & 0xFF);
            }
            else
            {
                data[3] = (byte)((value >> 24) & 0xFF);
                data[2] = (byte)((value >> 16) & 0xFF);
                data[1] = (byte)((value >> 8) & 0xFF);
                data[0] = (byte)((value >> 0) & 0xFF);
            }
            return data;
        }

        /// <summary>
        /// 16位无符号整数转byte数组[2]
        /// </summary>
        /// <param name="value"></param>
        /// <param name="BigEndian">True: 大端， False:小端</param>
        /// <returns></returns>
        public static byte[] GetBytes(ushort value, bool BigEndian = true)
        {
            // For example 0x1234 gives 12 34 big endian and 34 12 little endian.
            if (BigEndian)
            {
                return new byte[]
                {
                    (byte)(value >> 8),
                    (byte)(value & 0xFF)
                };
            }
            else
            {
                return new byte[]
                {
                    (byte)(value & 0xFF),
                    (byte)(value >> 8),
                };
            }
        }

        /// <summary>
        /// Serializes values to byte array. BigEndian format.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="BigEndian">True: 大端， False:小端</param>
        public static byte[] GetBytes(ushort[] value, bool BigEndian = true)
        {
            // The capacity is set to the exact output size, two bytes per value. An empty input
            // gives an empty array.
            List<byte> data = new List<byte>(value.Length * 2);
            foreach (ushort val in value)
                data.AddRange(GetBytes(val, BigEndian));
            return data.ToArray();
        }

        /// <summary>
        /// 16位有符号整数转byte数组[2]
        /// </summary>
        /// <param name="value"></param>
        /// <param name="BigEndian">True: 大端， False:小端</param>
        /// <returns></returns>
        public static byte[] GetBytes(short value, bool BigEndian = true)
        {
            // The cast keeps the two's-complement bits, so -2 is sent as FF FE big endian.
            return GetBytes((ushort)value, BigEndian);
        }
        #endregion

        #region ByteArray to others

        /// <summary>
        /// Converts an array of bytes to a boolean array.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="ByteOffset">Count by byte.</param>
        /// <param name="BitCount">Count by bit.</param>
        /// <returns></returns>
        public static bool[] GetBoolArrayFromBitMap(this byte[] data, int ByteOffset, int BitCount)
        {
            // This is the reverse of GetBytes(bool[]): bit i is read from byte ByteOffset + i/8,
            // low bit first. The caller has to pass the bit count, because padding bits cannot be
            // told apart from data.
            bool[] ret = new bool[BitCount];
            for (int i = 0; i < BitCount; i++)
                ret[i] = (data[ByteOffset + (i / 8)] & (1 << (i % 8))) != 0;
            return ret;
        }

        /// <summary>
        /// Converts an array of bytes to a ushort.
        /// </summary>
        /// <param name="data">An array of types byte.</param>
        /// <param name="ByteOffset">Offset in the array of bytes.a current pointer position</param>
        /// <param name="BigEndian">默认高位在前</param>
        /// <returns>ushort converted from two bytes at a specified position in a byte array.</returns>
        /// <exception cref="System.IndexOutOfRangeException">ByteOffset value is greater than the last item of the data array.</exception>
        public static UInt16 GetUShortFromByte(byte[] data, int ByteOffset = 0, bool BigEndian = true)
        {
            // The byte operands are promoted to int before the shift, so the high byte does not
            // lose bits before the cast.
            if (BigEndian)
                return (UInt16)((data[ByteOffset] << 8) + (data[ByteOffset + 1]));
            else
                return (UInt16)((data[ByteOffset + 1] << 8) + (data[ByteOffset]));
        }

        /// <summary>
        /// Converts an array of bytes to a int.
        /// </summary>
        /// <param name="data">An array of types byte.</param>
        /// <param name="ByteOffset">Offset in the array of bytes.a current pointer position</param>
        /// <param name="BigEndian">默认高位在前</param>
        /// <returns>int converted from four bytes at a specified position in a byte array.</returns>
        /// <exception cref="System.IndexOutOfRangeException">ByteOffset value is greater than the last item of the data array.</exception>
        public static Int32 GetIntFromByte(byte[] data, int ByteOffset = 0, bool BigEndian = true)
        {
            // Left-shifting the top byte into bit 31 gives a negative result when that byte is
            // 0x80 or above, so 80 00 00 00 reads as int.MinValue.
            if (BigEndian)
                return (data[ByteOffset] << 24) + (data[ByteOffset + 1] << 16) + (data[ByteOffset + 2] << 8) + (data[ByteOffset + 3]);
            else
                return (data[ByteOffset + 3] << 24) + (data[ByteOffset + 2] << 16) + (data[ByteOffset + 1] << 8) + (data[ByteOffset]);
        }

        /// <summary>
        /// Converts an array of bytes to a ushort array.
        /// </summary>
        /// <param name="data">An array of types byte.</param>
        /// <param name="ByteOffset">Offset in the array of bytes.a current pointer position</param>
        /// <param name="Count">-1: Auto size, +: ushort count</param>
        /// <param name="BigEndian">默认高位在前</param>
        /// <returns>ushort[](-1: Auto size) converted from  bytes at a specified position in a byte array.</returns>
        /// <exception cref="System.IndexOutOfRangeException">ByteOffset value is greater than the last item of the data array.</exception>
        public static UInt16[] GetUShortArrayFromByte(byte[] data, int ByteOffset = 0, int Count = -1, bool BigEndian = true)
        {
            // In auto size, a trailing odd byte is dropped. For example, 7 bytes from offset 0
            // give 3 values.
            if (Count < 0)
                Count = ((data.Length - ByteOffset) / 2);
            UInt16[] ret = new UInt16[Count];
            for (int i = 0; i < Count; i++)
                ret[i] = GetUShortFromByte(data, ByteOffset + (i * 2), BigEndian);
            return ret;
        }

        /// <summary>
        /// Converts an array of bytes to a uint array.
        /// </summary>
        /// <param name="data">An array of types byte.</param>
        /// <param name="ByteOffset">Offset in the array of bytes.a current pointer position</param>
        /// <param name="Count">uint count</param>
        /// <param name="BigEndian">默认高位在前</param>
        public static UInt32[] GetUIntArrayFromByte(byte[] data, int ByteOffset, int Count, bool BigEndian = true)
        {
            // Count is required here, with no auto-size mode. Reading past the end throws
            // IndexOutOfRangeException.
            UInt32[] ret = new UInt32[Count];
            for (int i = 0; i < Count; i++)
            {
                // The shifted sum is built as int and then cast, which keeps the bit pattern when
                // the top byte is 0x80 or above.
                if (BigEndian)
                    ret[i] = (UInt32)(
                                      (data[ByteOffset + (i * 4) + 0] << 24) +
                                      (data[ByteOffset + (i * 4) + 1] << 16) +
                                      (data[ByteOffset + (i * 4) + 2] << 8) +
                                      (data[ByteOffset + (i * 4) + 3]));
                else
                    ret[i] = (UInt32)(
                                      (data[ByteOffset + (i * 4) + 3] << 24) +
                                      (data[ByteOffset + (i * 4) + 2] << 16) +
                                      (data[ByteOffset + (i * 4) + 1] << 8) +
                                      (data[ByteOffset + (i * 4) + 0]));
            }
            return ret;
        }


        /// <summary>
        /// 转为16进制字符串
        /// </summary>
        /// <param name="ba"></param>
        /// <returns></returns>
        public static string ByteArrayToHexString(byte[] ba)
        {
            // This throws on a null array, because ba.Length is read before anything else.
            return ByteArrayToHexString(ba, 0, ba.Length);
        }

        /// <summary>
        /// 转为16进制字符串
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static string ByteArrayToHexString(byte[] ba, int offset, int count)
        {
            // Skip and Take clamp to the array, so an out-of-range offset or count gives a shorter
            // string instead of throwing. Output looks like "0A FF 10".
            return String.Join(" ", ba.Skip(offset).Take(count).Select(b => b.ToString("X2")));
        }
        #endregion

        #region Helps

        /// <summary>
        /// To calculate how many bytes can contain the specified number of bits.
        /// </summary>
        /// <param name="bits">Specifies how many contain the bits.</param>
        /// <returns>How many bytes can contain the specified number of bits.</returns>
        public static int GetNeedBytesCountForGivenBits(int bits)
        {
            // A negative count is rejected, so callers get an exception instead of an array size
            // that can't be allocated.
            if (bits < 0)
                throw new ArgumentOutOfRangeException("bits", "shut be 0 or positive");
            // This is ceiling division. For example 0 bits gives 0, 8 bits gives 1, and 9 bits
            // gives 2.
            return (bits / 8) + ((bits % 8) > 0 ? 1 : 0);
        }
        #endregion
    }
}
