/*
 * Checks the drive's data models without a serial line: coil, holding register, input register and
 * status images sized and decoded per firmware version; speed scaling; log blob decoding; config
 * field packing and file round trips; and the tool and production settings files. Values go in
 * through raw register or coil indexes and come out through the typed properties, or the reverse.
 * Each test gets a fresh class instance, whose constructor sets the invariant culture, and temp
 * files from TempFile are deleted in finally blocks. The one Drive test uses a missing port and
 * checks the status messages its handlers receive.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using LANNERIO.DataTypes;
using LANNERIO.DRHX;
using LANNERIO.DV.Common;
using Xunit;
using Drive = LANNERIO.DRHX.DRHX;
using PA = LANNERIO.DRHX.Coils_t.ProtocolAutodetect_t;

namespace DRHX.Tests
{
	public class DrhxTests
	{
		public DrhxTests()
		{
			// Number text in CSVs, logs and parsed values then uses '.' as the decimal point, as
			// the expected strings require.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		}

		static string TempFile()
		{
			// A GUID makes each name unique, so tests never share files.
			return Path.Combine(Path.GetTempPath(), "drhx_" + Guid.NewGuid().ToString("N"));
		}

		[Theory]
		[InlineData(200, 14)]
		[InlineData(205, 15)]
		[InlineData(206, 16)]
		[InlineData(260, 22)]
		[InlineData(50, 14)]
		public void CoilImageIsSizedByTheVersionTable(int version, int coils)
		{
			// Versions 50 and 200 get 14 coils, 205 gets 15, 206 gets 16 and 260 gets 22. A longer
			// 30-value array does not lengthen the image.
			Assert.Equal(coils, new Coils_t((Version_t)(ushort)version).Data.Length);
			Assert.Equal(coils, new Coils_t((Version_t)(ushort)version, new bool[30]).Data.Length);
		}

		[Theory]
		[InlineData(0, 9600)]
		[InlineData(2, 38400)]
		[InlineData(4, 115200)]
		[InlineData(5, -1)]
		public void BaudRegisterHoldsAnIndex(int index, int baud)
		{
			var hr = new HoldingRegister_t();
			// Register 14 holds an index into the baud table: 0 is 9600, 2 is 38400 and 4 is
			// 115200, while 5 lies outside the table and reads as -1.
			hr[14] = (ushort)index;
			Assert.Equal(baud, hr.Baudrate);
			if (baud > 0)
			{
				// Set to another value first, so the setter visibly writes the index back.
				hr[14] = 9;
				hr.Baudrate = baud;
				Assert.Equal(index, hr[HoldingRegister.BaudRate]);
			}
			// 14400 has no index, so the setter throws; a non-numeric text gives index -1.
			Assert.Throws<ArgumentOutOfRangeException>(() => hr.Baudrate = 14400);
			Assert.Equal(-1, HoldingRegister_t.BaudRateToIndex("fast"));
		}

		[Theory]
		[InlineData(0, Parity.None, 1, StopBits.One, true)]
		[InlineData(1, Parity.Odd, 2, StopBits.Two, true)]
		[InlineData(2, Parity.Even, 1, StopBits.One, true)]
		[InlineData(7, Parity.None, 0, StopBits.One, false)]
		public void ParityAndStopBitsAreCoded(int parityReg, Parity parity, int stopReg, StopBits stop, bool valid)
		{
			var hr = new HoldingRegister_t();
			// Registers 15 and 16 hold parity (0 none, 1 odd, 2 even) and stop bits (1 one, 2
			// two).
			hr[15] = (ushort)parityReg;
			hr[16] = (ushort)stopReg;
			Assert.Equal(parity, hr.Parity);
			Assert.Equal(stop, hr.StopBit);
			hr[15] = hr[16] = 99;
			hr.Parity = parity;
			hr.StopBit = stop;
			// Codes 7 and 0 read as None and One, and writing those back gives 0 and 1, so that
			// row is not a round trip.
			Assert.Equal(valid, hr[15] == parityReg && hr[16] == stopReg);
			// Mark parity and 1.5 stop bits have no code.
			Assert.Throws<ArgumentOutOfRangeException>(() => hr.Parity = Parity.Mark);
			Assert.Throws<ArgumentOutOfRangeException>(() => hr.StopBit = StopBits.OnePointFive);
		}

		[Theory]
		[InlineData(100, HoldingRegister_t.DriveTypeEnum.AC_MotorOpenLoop, "IM/AC Motor, Open loop")]
		[InlineData(0, HoldingRegister_t.DriveTypeEnum.PM, "PM Motor")]
		[InlineData(1, HoldingRegister_t.DriveTypeEnum.PM, "PM Motor")]
		[InlineData(101, HoldingRegister_t.DriveTypeEnum.PM, "PM Motor")]
		public void DriveTypeIsAcOnlyForCode100(int raw, HoldingRegister_t.DriveTypeEnum type, string text)
		{
			var hr = new HoldingRegister_t();
			// In register 12, only 100 reads as the AC motor with speeds in Hz; 0, 1 and 101 all
			// read as PM.
			hr[12] = (ushort)raw;
			Assert.Equal(type, hr.DriveType);
			Assert.Equal(raw == 100, hr.IsACMotor() && hr.RotationsInHz());
			Assert.Equal(text, HoldingRegister_t.DriveTypeToString(type));
		}

		[Theory]
		[InlineData(65538, 2, 1)]
		[InlineData(0x3FFFFF, 0xFFFF, 0x3F)]
		[InlineData(0, 0, 0)]
		public void BacnetObjectInstanceSpansTwoRegisters(int instance, int low, int high)
		{
			var hr = new HoldingRegister_t();
			// The instance is split over registers 43 (low 16 bits) and 44 (high bits): 65538 =
			// 0x10002 gives 2 and 1, and 0x3FFFFF gives 0xFFFF and 0x3F.
			hr.BACnetDeviceObjectInstance = instance;
			Assert.Equal(low, hr[43]);
			Assert.Equal(high, hr[44]);
			Assert.Equal(instance, hr.BACnetDeviceObjectInstance);
		}

		[Theory]
		[InlineData(12.34, false, 123, 12.3)]
		[InlineData(12.345, true, 1234, 12.34)]
		[InlineData(6553.5, false, 65535, 6553.5)]
		[InlineData(655.35, true, 65535, 655.35)]
		[InlineData(0.29, true, 29, 0.29)]
		public void SpeedIsScaledByResolution(double speed, bool high, int raw, double back)
		{
			// High resolution stores hundredths and low resolution stores tenths: 12.345 gives
			// 1234, 12.34 gives 123, and 65535 reads back as 655.35 or 6553.5. 0.29 gives 29
			// although 0.29 × 100 in double is just below 29, so the fraction is not simply cut
			// off.
			Assert.Equal(raw, Coils_t.ConvertSpeedToRaw(speed, high));
			Assert.Equal(back, Coils_t.ConvertSpeedToReal((ushort)raw, high), 6);
		}

		[Theory]
		[InlineData(203, true, 1234)]
		[InlineData(203, false, 123)]
		[InlineData(200, true, 123)]
		public void SpeedResolutionCoilCountsFrom203(int version, bool coil14, int raw)
		{
			var data = new bool[22];
			data[14] = coil14;
			var c = new Coils_t((Version_t)(ushort)version, data);
			// At version 203, coil 14 picks the resolution; at 200 the coil is set but tenths are
			// still used.
			Assert.Equal(raw, c.ConvertSpeedToRaw(12.345));
			Assert.Equal(raw == 1234 ? 12.34 : 12.3, c.ConvertSpeedToReal((ushort)raw), 6);
		}

		[Theory]
		[InlineData(210, PA.ModbusOJ, "0000", PA.ModbusOJ)]
		[InlineData(210, PA.ModbusAlternative, "1000", PA.ModbusAlternative)]
		[InlineData(210, PA.BACnet, "1010", PA.BACnet)]
		[InlineData(210, PA.ModbusOJ | PA.ModbusAlternative, "0100", PA.ModbusOJ | PA.ModbusAlternative)]
		[InlineData(210, PA.ModbusOJ | PA.BACnet, "0001", PA.ModbusOJ | PA.BACnet)]
		[InlineData(210, PA.ModbusOJ | PA.ModbusAlternative | PA.BACnet, "0101", PA.ModbusOJ | PA.ModbusAlternative | PA.BACnet)]
		[InlineData(200, PA.ModbusAlternative, "10", PA.ModbusAlternative)]
		[InlineData(200, PA.ModbusOJ | PA.ModbusAlternative, "01", PA.ModbusOJ | PA.ModbusAlternative)]
		[InlineData(200, PA.BACnet, "10", PA.ModbusAlternative)]
		public void ProtocolChoiceSetsCoils8_9_18_19(int version, PA choice, string coils, PA readBack)
		{
			var c = new Coils_t((Version_t)(ushort)version);
			// At version 210, four coils code the choice. ModbusOJ alone sets none, Alternative
			// sets 8, BACnet sets 8 and 18, ModbusOJ with Alternative sets 9, ModbusOJ with BACnet
			// sets 19, and all three set 9 and 19. At 200 only coils 8 and 9 exist, and BACnet
			// falls back to Alternative.
			c.SetActiveProtocolAndAutodetection(choice);
			int[] addresses = { 8, 9, 18, 19 };
			Assert.Equal(coils, string.Concat(addresses.Take(coils.Length).Select(a => c[a] ? '1' : '0')));
			Assert.Equal(readBack, c.GetActiveProtocolAndAutodetection());
			// Autodetection reads as on exactly when coil 9 or coil 19 is set.
			Assert.Equal(coils[1] == '1' || coils.Length > 2 && coils[3] == '1', c.ProtocolAutodetect != PA.None);
		}

		[Theory]
		[InlineData(200, "1,2,3")]
		[InlineData(210, "1,2,3,4,5,7")]
		public void ProtocolListKeepsCombinationsWithModbusOJ(int version, string list)
		{
			// The allowed combinations, as the int values of the flags; there are fewer at 200,
			// where BACnet is missing.
			Assert.Equal(list, string.Join(",", Coils_t.GetListOfCombinationsOfProtocolAutodetectModes((Version_t)(ushort)version).Select(p => (int)p)));
			Assert.Equal("LANNERIO Default, BACnet", Coils_t.ProtocolAutodetectToString(PA.ModbusOJ | PA.BACnet));
			Assert.Equal("None", Coils_t.ProtocolAutodetectToString(PA.None));
		}

		[Theory]
		[InlineData(Coils_t.RotorGuardMode_t.Disabled, true, false)]
		[InlineData(Coils_t.RotorGuardMode_t.Internal, false, false)]
		[InlineData(Coils_t.RotorGuardMode_t.External, true, true)]
		[InlineData(Coils_t.RotorGuardMode_t.Internal_and_External, false, true)]
		public void RotorGuardUsesCoils12And13(Coils_t.RotorGuardMode_t mode, bool coil12, bool coil13)
		{
			var c = new Coils_t((Version_t)(ushort)252);
			// Coil 13 is set for the modes that include External, and coil 12 for those without
			// Internal: Disabled is 1,0, Internal 0,0, External 1,1, and both 0,1.
			c.RotorGuardMode = mode;
			Assert.Equal(coil12, c[12]);
			Assert.Equal(coil13, c[13]);
			Assert.Equal(mode, c.RotorGuardMode);
		}

		[Theory]
		[InlineData(210, 1, "V Lo Alarm", true, false)]
		[InlineData(210, 9, "Overload/Rotor Blocked", true, false)]
		[InlineData(200, 9, "Overload", false, true)]
		[InlineData(200, 11, "Rotor Blocked", true, false)]
		[InlineData(210, 11, "I Limit", false, true)]
		[InlineData(210, 26, "IO Config Mismatch", false, true)]
		[InlineData(210, 25, null, false, false)]
		[InlineData(210, 8, null, false, false)]
		public void StatusBitsGiveTextsAndAlarmKinds(int version, int bit, string text, bool alarm, bool warning)
		{
			var s = new StateBits_t((Version_t)(ushort)version);
			// The same bit means different things by version. Bit 9 is the alarm "Overload/Rotor
			// Blocked" at 210 but the warning "Overload" at 200. Bit 11 is the alarm "Rotor
			// Blocked" at 200 but the warning "I Limit" at 210. Bits 25 and 8 give no text and no
			// kind.
			s[bit] = true;
			Assert.Equal(text == null ? new string[0] : new[] { text }, s.GetStatus());
			Assert.Equal(alarm, s.ThereIsAnAlarm());
			Assert.Equal(warning, s.ThereIsAnWarning());
		}

		[Theory]
		[InlineData(252, 25, "Rotation Ok;Test Function Active;Purging Active;IO Config Mismatch;Fixed Speed Active")]
		[InlineData(253, 26, "Purging Active;IO Config Mismatch;Fixed Speed Active;Motor Overheat")]
		public void StatusCsvHasOneColumnPerBitOfTheVersion(int version, int columns, string tail)
		{
			var s = new StateBits_t((Version_t)(ushort)version);
			// One set bit makes a "1" appear in the CSV. Version 252 has 25 columns, and 253 adds
			// Motor Overheat for 26.
			s[(int)StateBits.PURGING_ACTIVE] = true;
			Assert.Equal(columns, s.GetCSVHeader().Split(';').Length);
			Assert.EndsWith(tail, s.GetCSVHeader());
			Assert.Equal(columns, s.GetCSV().Split(';').Length);
			Assert.Contains("1", s.GetCSV());
		}

		// As Operate does each cycle: the copy for the same version has registers and bits of its own.
		[Fact]
		public void OperateDataCopyDoesNotShareRegistersAndBits()
		{
			var od = new OperateData_t((Version_t)(ushort)253, true);
			// The third argument is the source of the copy.
			var copy = new OperateData_t((Version_t)(ushort)253, true, od);
			copy.InputRegister[InputRegister.PRC_OUT] = 5000;
			copy.Status[StateBits.ROTATION_OK] = true;
			Assert.Equal(0, od.InputRegister[InputRegister.PRC_OUT]);
			Assert.False(od.Status[StateBits.ROTATION_OK]);
		}

		[Theory]
		[InlineData(200, 31, "DRHX_TYPE;AOC_SW_VERSION;PRC_OUT;")]
		[InlineData(210, 33, "DRHX_TYPE;MOC_SW_VERSION;PRC_OUT;")]
		public void InputCsvHasOneColumnPerRegister(int version, int columns, string head)
		{
			var data = new ushort[columns];
			// Register 3 holds a signed value: 0xFF38 is -200, shown as -200 in the CSV and as
			// -2.0 in Temperature.
			data[3] = 0xFF38;
			data[9] = 2;
			// Registers 9 and 10 give days and minutes: 2 days and 75 minutes is 2 d 1 h 15 m.
			data[10] = 75;
			var ir = new InputRegister_t((Version_t)(ushort)version, data);
			// The second column is AOC_SW_VERSION at version 200 but MOC_SW_VERSION at 210, with
			// 31 and 33 columns respectively.
			Assert.StartsWith(head, ir.GetCSV_vHeader());
			Assert.Equal(columns, ir.GetCSV_vHeader().Split(';').Length);
			Assert.StartsWith("0;0;0;-200;", ir.GetCSV());
			Assert.Equal(-2.0f, ir.Temperature, 3);
			Assert.Equal(new TimeSpan(2, 1, 15, 0), ir.OperatingTime);
		}

		[Theory]
		[InlineData(120, HWType.HZH1_Basic, true)]
		[InlineData(170, HWType.HZH1_ModbusProtected, true)]
		[InlineData(250, HWType.HZH1_NoAOC, false)]
		[InlineData(350, HWType.HZH2_HeatingController, true)]
		[InlineData(400, HWType.Unknown, true)]
		public void HardwareVariantComesFromRegister18(int variant, HWType type, bool aoc)
		{
			var ir = new InputRegister_t((Version_t)(ushort)210);
			// The variant register picks the HWType. 250 is the only variant here without an AOC
			// processor, and 400 reads as Unknown yet still counts as having one.
			ir[InputRegister.AOC_SW_VARIANT] = (ushort)variant;
			ir[InputRegister.CONTROLLER_CONFIG_VARIANT] = 1;
			Assert.Equal(type, ir.HWVariantInfo.HWType);
			Assert.Equal(aoc, ir.HWVariantInfo.HasAOCProcessor);
			// HWVariantInfo_c built from the same image agrees.
			Assert.Equal(aoc, new Drive.HWVariantInfo_c(ir).HasAOCProcessor);
		}

		static byte[] LogBlob()
		{
			var b = new byte[248];
			// Writes v little-endian at offset o.
			Action<int, int> w16 = (o, v) => { b[o] = (byte)v; b[o + 1] = (byte)(v >> 8); };
			// Temp max -2.50 °C at day 3, minute 70; Udc max 400 V at day 1, minute 5.
			w16(4, 0xFF06); w16(6, 3); w16(8, 70);
			w16(10, 400); w16(12, 1); w16(14, 5);
			// Alarm slots: 0 = rotor guard at day 1, 5 = speed fault at day 2 for 90 min,
			// 7 = empty type with a time (kept), the rest all zero (dropped).
			b[36] = 1; b[37] = 5; w16(38, 1);
			b[66] = 102; b[67] = 90; w16(68, 2);
			b[78] = 0; w16(80, 0); w16(82, 1);
			// Stress minutes: 60 in cell 0, 30 in cell 1, 90 in cell 9.
			b[204] = 60; b[208] = 30; b[240] = 90;
			// The CRC field at offset 246.
			w16(246, 0xBEEF);
			return b;
		}

		[Fact]
		public void LogBlobIsDecoded()
		{
			// 7 is the SpeedStep failure count, passed alongside the blob.
			var log = new LogData(LogBlob(), 7, (Version_t)(ushort)252);
			Assert.Equal(-2.5f, log.TempMax.Value, 4);
			Assert.Equal("3d,1h,10m", log.TempMax.ToString("time"));
			Assert.Equal("400V", log.UdcMax.ToString("value+unit"));
			// Slots that are all zero are dropped. The kept ones come out as 5, 0, 7, matching
			// their days 2, 1 and 0.
			Assert.Equal(new[] { 5, 0, 7 }, log.AlarmLog.Select(a => a.Index));
			// Slot 5 holds alarm type 102, the speed fault; its 90-minute duration shows as
			// 1h,30m.
			Assert.Equal("Controller not able to run at requested speed", log.AlarmLog[0].ToString());
			Assert.Equal("1h,30m", log.AlarmLog[0].ToString("duration"));
			Assert.Equal("-", log.AlarmLog[2].ToString());
			// Total operation time is the sum of the stress minutes: 60 + 30 + 90 = 180 minutes =
			// 3h, so cell 9 holds 90/180 = 50%.
			Assert.Equal("0d,3h,0m", log.TotalOperationTime.ToString());
			Assert.Equal(50f, log.DeviceStressPrc[9], 3);
			Assert.Equal(0xBEEF, log.CRC);
			Assert.Equal(7, log.SpeedStepFailures);
			// A 245-byte blob is rejected.
			Assert.Throws<ArgumentException>(() => new LogData(new byte[245], 0, new Version_t()));
			// An empty log still has ten stress values, all zero.
			Assert.Equal(new float[10], new LogData().DeviceStressPrc);
		}

		[Fact]
		public void LogCsvAndTextShowTheDecodedValues()
		{
			var log = new LogData(LogBlob(), 7, (Version_t)(ushort)252);
			string csv = log.GetCSV();
			Assert.Contains("\"Total operation time\";0d,3h,0m;", csv);
			Assert.Contains("\"SpeedStep failures\";7;", csv);
			Assert.Contains("\"Temp max\";-2.5;\"°C\";3d,1h,10m;", csv);
			Assert.Contains("0;\"Controller not able to run at requested speed\";1h,30m;2d,0h,0m;", csv);
			Assert.Contains("1;\"Rotor guard signal missing\";5m;1d,0h,0m;", csv);
			// 16.67 is cell 1's 30 of 180 minutes, printed with two decimals.
			Assert.Contains("\"40%-70%\";16.67;0.00;0.00;", csv);
			Assert.Contains("\">90%\";0.00;0.00;50.00;", csv);
			string text = log.GetText();
			Assert.Contains("| Temp max     |   -2.5|    °C|      3d,1h,10m|", text);
			// The alarm text is right-aligned in 48 characters.
			Assert.Contains("|         0| " + "Controller not able to run at requested speed".PadLeft(48) + "|    1h,30m|       2d,0h,0m|", text);
			Assert.Contains("| > 90%                 |           0.00|           0.00|          50.00|", text);
		}

		static Config_t SampleConfig()
		{
			// Speed is a U16 at offset 0 limited to 10–100, Flag is bit 10 of the word at 2, Nib
			// is a 4-bit field from bit 6 of the word at 4, Offs is an S16 at 6, and Var is a
			// variant at 8.
			var c = new Config_t { ConfigType = ConfigType_t.MotorConfig, ConfigVersion = 3 };
			c.Add(new Config_t.ContentDescription_t { Name = "Speed", Offset = 0, DataType = Config_t.DataType.U16, Min = (ushort)10, Max = (ushort)100, Unit = "rpm" });
			c.Add(new Config_t.ContentDescription_t { Name = "Flag", Offset = 2, bit = 10, DataType = Config_t.DataType.Bit });
			c.Add(new Config_t.ContentDescription_t { Name = "Nib", Offset = 4, bit = 6, DataType = Config_t.DataType.U4 });
			c.Add(new Config_t.ContentDescription_t { Name = "Offs", Offset = 6, DataType = Config_t.DataType.S16 });
			c.Add(new Config_t.ContentDescription_t { Name = "Var", Offset = 8, DataType = Config_t.DataType.Variant });
			return c;
		}

		[Fact]
		public void ConfigFieldsArePackedLittleEndianAndBitwise()
		{
			var c = SampleConfig();
			c.SetData((ushort)0x1234, "Speed");
			c.SetData(true, "Flag");
			c.SetData((Nibble)0xF, "Nib");
			c.SetData((short)-2, "Offs");
			c.SetData(new ControllerConfigVariant(150), "Var");
			// 0x1234 gives 34 12; bit 10 of the word at 2 is bit 2 of byte 3, so 0x04; 0xF << 6 =
			// 0x3C0 gives C0 03; -2 gives FE FF; and variant 150 gives 150 0.
			Assert.Equal(new byte[] { 0x34, 0x12, 0, 0x04, 0xC0, 0x03, 0xFE, 0xFF, 150, 0 }, c.Data);
			// The last field, at offset 8, is two bytes long, so the length is 10.
			Assert.Equal(10, c.EstimerConfigLength());
			Assert.Equal((ushort)0x1234, c.GetData("Speed"));
			Assert.Equal(true, c.GetData("Flag"));
			Assert.Equal("15", c.GetData("Nib").ToString());
			Assert.Equal((short)-2, c.GetData("Offs"));
			Assert.Equal(150, ((ControllerConfigVariant)c.GetData("Var")).RAW);
			// An unknown name gives null, not an exception.
			Assert.Null(c.GetData("Missing"));
			c.SetData(false, "Flag");
			// Byte 3 holds only Flag, so clearing it zeroes the whole byte.
			Assert.Equal(0, c.Data[3]);
		}

		[Fact]
		public void ConfigDescriptionAndDataSurviveSaveAndLoad()
		{
			var c = SampleConfig();
			c.SetData((ushort)55, "Speed");
			c.SetData(new ControllerConfigVariant(300), "Var");
			// Five extra bytes are appended, yet the loaded data comes back at 10 bytes, the
			// estimated length.
			c.Data = c.Data.Concat(new byte[5]).ToArray();
			string desc = TempFile(), data = TempFile();
			try
			{
				Config_t.SaveConfigDescription(desc, c);
				c.SaveConfig(data);
				var l = Config_t.LoadConfigDescription(desc);
				l.Data = Config_t.LoadConfig(data);
				Assert.Equal(10, l.Data.Length);
				Assert.Equal(ConfigType_t.MotorConfig, l.ConfigType);
				Assert.Equal(new[] { "Speed", "Flag", "Nib", "Offs", "Var" }, l.GetNameList());
				Assert.Equal(Config_t.DataType.U4, l.ContentDescriptions[2].DataType);
				Assert.Equal((ushort)100, l.ContentDescriptions[0].Max);
				Assert.Equal((ushort)55, l.GetData("Speed"));
				// The loaded variant compares equal by value.
				Assert.Equal(new ControllerConfigVariant(300), l.GetData("Var"));
				Assert.True(l.DataIsInRange("Speed"));
				// A 257-byte file is rejected with InvalidDataException.
				File.WriteAllBytes(data, new byte[257]);
				Assert.Throws<InvalidDataException>(() => Config_t.LoadConfig(data));
			}
			finally
			{
				File.Delete(desc);
				File.Delete(data);
			}
		}

		[Theory]
		[InlineData(Config_t.DataType.Bit, "true", "True")]
		[InlineData(Config_t.DataType.S8, "-128", "-128")]
		[InlineData(Config_t.DataType.U16, "65535", "65535")]
		[InlineData(Config_t.DataType.S32, "-5", "-5")]
		[InlineData(Config_t.DataType.U4, "15", "15")]
		[InlineData(Config_t.DataType.Variant, "00150", "00150")]
		[InlineData(Config_t.DataType.InfoText, "any text", "")]
		[InlineData(Config_t.DataType.U8, "256", null)]
		[InlineData(Config_t.DataType.U4, "16", null)]
		public void ConfigTextIsParsedByType(Config_t.DataType type, string text, string parsed)
		{
			// The Variant text "00150" keeps its leading zeros, InfoText parses to empty, and 256
			// for U8 or 16 for U4 throw.
			if (parsed == null)
				Assert.ThrowsAny<Exception>(() => Config_t.Parse(text, type));
			else
				Assert.Equal(parsed, Config_t.Parse(text, type).ToString());
		}

		[Theory]
		[InlineData(9, false)]
		[InlineData(10, true)]
		[InlineData(100, true)]
		[InlineData(101, false)]
		public void ConfigRangeIsInclusive(int value, bool inRange)
		{
			var c = SampleConfig();
			c.SetData((ushort)value, "Speed");
			// Both checks include the limits 10 and 100.
			Assert.Equal(inRange, c.DataIsInRange("Speed"));
			Assert.Equal(inRange, c.ContentDescriptions[0].CheckIfInRange((ushort)value));
		}

		[Fact]
		public void ConfigValuesAndLimitsOutsideTheTypeAreClamped()
		{
			var c = SampleConfig();
			// ConvertSetData clamps to the field's type: 70000 becomes 65535 for U16, and -40000
			// becomes -32768 for S16.
			c.ConvertSetData(70000, "Speed");
			Assert.Equal((ushort)65535, c.GetData("Speed"));
			c.ConvertSetData(-5, "Offs");
			Assert.Equal((short)-5, c.GetData("Offs"));
			c.ConvertSetData(-40000, "Offs");
			Assert.Equal((short)-32768, c.GetData("Offs"));
			c.Add(new Config_t.ContentDescription_t { Name = "Count", Offset = 10, DataType = Config_t.DataType.S32 });
			string desc = TempFile();
			try
			{
				Config_t.SaveConfigDescription(desc, c);
				// Count, saved without limits, loads with S32's full range as its Min and Max.
				var d = Config_t.LoadConfigDescription(desc).ContentDescriptions[5];
				Assert.Equal(int.MinValue, d.Min);
				Assert.Equal(int.MaxValue, d.Max);
			}
			finally
			{
				File.Delete(desc);
			}
		}

		// No port object is made: the file does not convert, or the port is missing. Both handlers hear why.
		[Fact]
		public void FirmwareWithoutAPortFailsAndEachHandlerHearsWhy()
		{
			var config = DRHX_Tool_Config_t.GetDefault();
			config.Port.ComPort = "/dev/ttyDRHXmissing";
			var heard = new System.Collections.Concurrent.ConcurrentQueue<string>();
			using (var d = new Drive(config, null))
			{
				d.StatusUpdate += (s, e) => heard.Enqueue("1 " + e.Text);
				d.StatusUpdate += (s, e) => heard.Enqueue("2 " + e.Text);
				// "X" fails conversion with "Invalid data". The header-only file converts, but
				// then the port is not found.
				Assert.False(d.ProgramAPP_OpenClose(new[] { "X" }, false, -1));
				Assert.False(d.ProgramAPP_OpenClose(new[] { "S00600004844521B" }, false, -1));
			}
			string[] expected = { "1 Invalid data", "2 Invalid data", "1 Can not find ComPort : /dev/ttyDRHXmissing", "2 Can not find ComPort : /dev/ttyDRHXmissing" };
			// The loop waits up to 100 × 20 ms = 2 s for all four messages, in case they are
			// raised after the call returns.
			for (int i = 0; i < 100 && !expected.All(heard.Contains); i++)
				Thread.Sleep(20);
			Assert.All(expected, e => Assert.Contains(e, heard));
		}

		[Fact]
		public void ToolSettingsSurviveSaveAndLoad()
		{
			var t = DRHX_Tool_Config_t.GetDefault();
			t.Port.ComPort = "/dev/ttyUSB90";
			t.Port.BaudRate = 19200;
			t.Port.parity = Parity.Even;
			t.Port.stopBits = StopBits.Two;
			t.Port.ModBusID = 79;
			t.LoggingLevel = LoggingLevel.Debug;
			string f = TempFile();
			try
			{
				DRHX_Tool_Config_t.SaveConfig(f, t);
				var l = DRHX_Tool_Config_t.LoadConfig(f);
				// The port settings compare as a whole, and LoggingFile keeps its default.
				Assert.Equal(t.Port, l.Port);
				Assert.Equal("DRHX_Download.log", l.LoggingFile);
				Assert.Equal(log4net.Core.Level.Debug, DRHX_Tool_Config_t.GetLogLevel(l.LoggingLevel));
				// Assert.Throws requires exactly Exception, so GetLogLevel must throw that base
				// type for the undefined level 9.
				Assert.Throws<Exception>(() => DRHX_Tool_Config_t.GetLogLevel((LoggingLevel)9));
			}
			finally
			{
				File.Delete(f);
			}
		}

		[Fact]
		public void ProductionSettingsSurviveSaveAndLoad()
		{
			var p = DRHX_Production_Config_t.GetDefault();
			p.MotorConfigFiles = new[] { "m1.mcf", "m2.mcf" };
			p.MotorConfigWrite = true;
			p.RotorVariant = 12;
			p.ModbusIdAfterProgramming = 7;
			p.TestSequenceTimeout = 30;
			string f = TempFile();
			try
			{
				DRHX_Production_Config_t.SaveConfig(f, p);
				var l = DRHX_Production_Config_t.LoadConfig(f);
				Assert.Equal(p.MotorConfigFiles, l.MotorConfigFiles);
				Assert.True(l.MotorConfigWrite);
				Assert.Equal(12, l.RotorVariant);
				Assert.Equal(7, l.ModbusIdAfterProgramming);
				Assert.Equal(30, l.TestSequenceTimeout);
				// MOC_ProgrammFile was never set, so its default value survives the round trip.
				Assert.Equal("1014B_DRHX_033.s", l.MOC_ProgrammFile);
			}
			finally
			{
				File.Delete(f);
			}
		}
	}
}
