/*
 * Checks the Modbus helpers with no device attached: the CRC as a number and as wire bytes, bit
 * maps and words packed into bytes, S-records cut into packets, a product ID carried through
 * registers, and the judging of a reply against its request. The reply check is private and is
 * reached by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using LANNERIO.ModBus;
using Xunit;

namespace DRHX.Tests
{
	public class ModBusTests
	{
		static byte[] Hex(string s)
		{
			return s.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
		}

		[Theory]
		[InlineData("31 32 33 34 35 36 37 38 39", 0x4B37)]
		[InlineData("36 06 10 00 00 00", 0x4D89)]
		[InlineData("36 04 00 00 00 02", 0x8C75)]
		[InlineData("F8 42 00", 0x91C0)]
		[InlineData("36 43 E6", 0x7421)]
		public void CrcIsModbusLowByteFirst(string data, int crc)
		{
			byte[] bytes = Hex(data);
			Assert.Equal((ushort)crc, LANNERIO.CRC.Modbus.CalculateCrc<ushort>(bytes));
			byte[] wire = LANNERIO.CRC.Modbus.CalculateCrc<byte[]>(bytes);
			// Low byte first: 0x4D89 goes on the wire as 89 4D.
			Assert.Equal(new byte[] { (byte)crc, (byte)(crc >> 8) }, wire);
			// A frame that ends in its own CRC, low byte first, yields a CRC of zero.
			Assert.Equal(0, ModBusPort.CalculateCrc<ushort>(bytes.Concat(wire)));
		}

		[Theory]
		[InlineData("1", "01")]
		[InlineData("00000001", "80")]
		[InlineData("1000000001", "01 02")]
		[InlineData("1100000000000001", "03 80")]
		public void BitMapIsLsbFirst(string bits, string bytes)
		{
			bool[] b = bits.Select(c => c == '1').ToArray();
			// Character i is bit i, counted from bit 0 of the first byte: the ten bits
			// "1000000001" set bit 0 of byte one and bit 1 of byte two, giving 01 02.
			Assert.Equal(Hex(bytes), ByteArrayHelpers.GetBytes(b));
			// Bits round up to whole bytes: ten bits need two.
			Assert.Equal(Hex(bytes).Length, ByteArrayHelpers.GetNeedBytesCountForGivenBits(b.Length));
			// The three leading bytes are skipped by starting at offset 3.
			Assert.Equal(b, ByteArrayHelpers.GetBoolArrayFromBitMap(Hex("36 01 00 " + bytes), 3, b.Length));
		}

		[Fact]
		public void WordsAreBigEndianByDefault()
		{
			Assert.Equal(Hex("12 34"), ByteArrayHelpers.GetBytes((ushort)0x1234));
			Assert.Equal(Hex("34 12"), ByteArrayHelpers.GetBytes((ushort)0x1234, false));
			Assert.Equal(Hex("12 34 56 78"), ByteArrayHelpers.GetBytes(0x12345678u));
			// Reads two words from offset 3, each high byte first: 01 02 becomes 0x0102.
			Assert.Equal(new ushort[] { 0x0102, 0xFFFE }, ByteArrayHelpers.GetUShortArrayFromByte(Hex("36 04 04 01 02 FF FE"), 3, 2));
		}

		// Each packet is the 4-byte address and the data of a contiguous run, whatever the address size of the records.
		[Theory]
		[InlineData("S107100001020304DE S10510040506DB S9031000EC", "00 00 10 00 01 02 03 04 05 06", "00 00 10 00")]
		[InlineData("S207012000A1A2A3F1 S804012000DA", "00 01 20 00 A1 A2 A3", "00 01 20 00")]
		public void SRecordsArePacketedWhole(string records, string data, string entry)
		{
			byte[][] packets;
			// An S0 record goes first in each case and the conversion must return 0; in the S1
			// case the records at 0x1000 (four bytes) and 0x1004 (two bytes) touch, so they form
			// one packet.
			Assert.Equal(0, ModBusPort.ConvertSRecordToNewFormat(("S00600004844521B " + records).Split(' '), out packets));
			// Expected: an empty first packet, the data packet, and the start address taken from
			// the S9 or S8 record.
			Assert.Equal(new[] { new byte[0], Hex(data), Hex(entry) }, packets);
		}

		[Fact]
		public void ProductIdWeek53SurvivesTheRegisters()
		{
			ProductID id = new ProductID();
			id.ProductName = "DRHX";
			id.ProductionWeek = 53;
			id.ProductionYear = 26;
			// Week 53 is above the 52 weeks of most years, so the round trip must keep it and the
			// serial number.
			ProductID back = ProductID.FromModbusRegisters(id.GetModbusRegisters());
			Assert.Equal(53, back.ProductionWeek);
			Assert.Equal(id.GetSN(), back.GetSN());
		}

		// Replies are given without CRC; it is appended (and spoiled when badCrc is set).
		[Theory]
		[InlineData("36 04 00 00 00 02", "36 04 04 00 01 00 02", false, "passed")]
		[InlineData("36 01 00 00 00 0A", "36 01 02 FF 03", false, "passed")]
		[InlineData("36 06 10 00 12 34", "36 06 10 00 12 34", false, "passed")]
		[InlineData("36 04 00 00 00 02", "36 04 04 00 01 00 02", true, "CRCError")]
		[InlineData("36 04 00 00 00 02", "37 04 04 00 01 00 02", false, "WRONG_MODBUSID")]
		[InlineData("36 04 00 00 00 02", "36 03 04 00 01 00 02", false, "WRONG_COMMAND")]
		[InlineData("36 04 00 00 00 02", "36 04 02 00 01", false, "WRONG_LENGTH")]
		[InlineData("36 01 00 00 00 0A", "36 01 01 FF", false, "WRONG_LENGTH")]
		[InlineData("36 04 00 00 00 02", "36 84 02", false, "slave error code : ILLEGAL_DATA_ADDRESS")]
		[InlineData("36 43 E0 01 00", "36 C3 E0 00", false, "ModbusException: Error under verifying of data. EEPROM error")]
		[InlineData("36 43 E0 01 00", "36 C3 E0 20", false, "ModbusException: Got a wrong config size. The expected size is : 32")]
		[InlineData("36 43 E8 00 05", "36 C3 E8 00 05", false, "ModbusException: Variant not found")]
		[InlineData("F8 42 00", "F8 C2 04", false, "ProgramingException: Got bootloader error code : BS_PACKET_ADDRESS_OUT_OF_ORDER")]
		public void ReplyIsJudged(string tx, string rx, bool badCrc, string expected)
		{
			MethodInfo check = typeof(ModBusPort).GetMethod("CheckReceivedPackage", BindingFlags.NonPublic | BindingFlags.Instance);
			byte[] dataTx = Hex(tx).Concat(ModBusPort.CalculateCrc<byte[]>(Hex(tx))).ToArray();
			byte[] dataRx = Hex(rx).Concat(ModBusPort.CalculateCrc<byte[]>(Hex(rx))).ToArray();
			if (badCrc)
				dataRx[dataRx.Length - 1] ^= 0xFF;
			string outcome = "passed";
			try
			{
				check.Invoke(new ModBusPort(0x36), new object[] { dataRx, dataTx });
			}
			catch (TargetInvocationException e)
			{
				// Invoke wraps the thrown exception, so the inner one gives the type name and
				// message.
				outcome = e.InnerException.GetType().Name + ": " + e.InnerException.Message;
			}
			// Contains lets the expected text be only part of the type name or message.
			Assert.Contains(expected, outcome);
		}
	}
}
