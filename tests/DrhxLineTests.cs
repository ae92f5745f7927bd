/*
 * Drives each tool operation over a real serial line against a drive process, then checks the
 * effect by reading the drive directly. Open builds a Drive from the default tool config for the
 * shared port. Raw runs a lambda on a plain ModBusPort at the drive's ID, to read state before a
 * change, inspect it after, or restore it in a finally block. Tests that move the ID or serial
 * settings restore them through the same Drive instance, then confirm with a raw read at the
 * original ID. The firmware tests write S-record files built by SRecord and, when FlashFile finds
 * the drive's saved image, compare against it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using LANNERIO.DRHX;
using LANNERIO.DV.Common;
using LANNERIO.ModBus;
using Xunit;
using Drive = LANNERIO.DRHX.DRHX;

// The tests of the serial line share one stand-in drive: none of them may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRHX.Tests
{
	/// <summary>
	/// Each drive operation over the serial line against the stand-in drive (stubs/line.sh start: ID 79,
	/// version 253, 38400 8N1 on /dev/ttyUSB90). Tests put back the ID, serial settings, registers and
	/// coils they change.
	/// </summary>
	[Collection(Line)]
	public class DrhxLineTests
	{
		/// <summary>
		/// Name of the xUnit collection this class belongs to.
		/// </summary>
		public const string Line = "serial line";
		static readonly string Port = Tool.Port;
		/// <summary>
		/// The drive's configured Modbus ID. Every raw port and the default Open use it, so any
		/// test that changes it must put it back.
		/// </summary>
		const byte Id = 79;

		/// <summary>
		/// The defaults match the drive's 38400 8N1; another baud rate, parity or ID opens a tool
		/// at moved settings.
		/// </summary>
		static Drive Open(byte id = Id, int baud = 38400, Parity parity = Parity.None)
		{
			DRHX_Tool_Config_t config = DRHX_Tool_Config_t.GetDefault();
			config.Port.ComPort = Port;
			config.Port.ModBusID = id;
			config.Port.BaudRate = baud;
			config.Port.parity = parity;
			return new Drive(config, null);
		}

		/// <summary>
		/// Runs f on a plain Modbus port at the drive's ID: to see or set the drive's state beside the tool.
		/// </summary>
		static T Raw<T>(Func<ModBusPort, T> f)
		{
			// The using disposes the port when f returns or throws, so the port does not stay open
			// across test steps.
			using (ModBusPort port = new ModBusPort(Id, Port))
			{
				port.Open();
				return f(port);
			}
		}

		/// <summary>
		/// Register and coil images read raw are built for version 253, the drive's version, so
		/// they get that version's table sizes.
		/// </summary>
		static readonly Version_t V253 = (Version_t)(ushort)253;

		[Fact]
		public void VersionAndTablesAreReadFromTheDrive()
		{
			using (Drive d = Open())
			{
				// Everything checked after this read, the versions, the hardware info and the
				// tables, comes from the drive.
				Assert.True(d.GetInputRegister_OpenClose(out InputRegister_t ir));
				Assert.Equal(253, (ushort)d.CompatibleVersion);
				Assert.Equal(253, (ushort)d.ActualAOCversion);
				Assert.Equal(253, (ushort)d.ActualMOCversion);
				Assert.True(d.HWVariantInfo.HasAOCProcessor);
				Assert.Equal(300, ir[InputRegister.AOC_SW_VARIANT]);
				Assert.True(d.GetCoilsBits_OpenClose(out Coils_t coils));
				// Version 253 has 22 coils, the same count ReadPastTheTableGivesIllegalDataAddress
				// finds for function 1.
				Assert.Equal(22, coils.Data.Length);
				Assert.True(coils[CoilBits.UDF_AUTOSTORE_ENABLED]);
				// The Setup tab's search: the configured ID is probed first (with a Preamble).
				Assert.True(d.ModBusFindDevice_OpenClose(out byte found));
				Assert.Equal(Id, found);
			}
		}

		[Fact]
		public void OperateStartsSetsSpeedResetsAlarmsAndStops()
		{
			using (Drive d = Open())
			{
				// The port is opened once here and closed by SerialPortClose at the end, so the
				// whole loop of Operate cycles runs on one open port.
				Assert.True(d.SerialPortOpen() && d.GetDRHX_Info());
				OperateData_t od = new OperateData_t(d.CompatibleVersion, d.HasHighResolutionMode());
				od.On_Off = true;
				od.PrcSet = 1000;
				// Operate sends od's On_Off, PrcSet and ResetAlarm, and fills od with the drive's
				// registers and status through the ref.
				Assert.True(d.Operate(ref od));
				Stopwatch clock = Stopwatch.StartNew();
				// PRC_OUT reaches the set point over several cycles, so the test keeps cycling
				// until it reaches 990 or 3 s pass. If time ran out, the InRange check below
				// fails.
				while (od.InputRegister[InputRegister.PRC_OUT] < 990 && clock.ElapsedMilliseconds < 3000)
					Assert.True(d.Operate(ref od));
				// The set values survive the round trip through Operate.
				Assert.True(od.On_Off);
				Assert.Equal(1000, od.PrcSet);
				Assert.InRange(od.InputRegister[InputRegister.PRC_OUT], 990, 1000);
				Assert.NotEqual(0, od.InputRegister[InputRegister.MOTOR_RPM_OUT]);
				Assert.True(od.Status[StateBits.ROTATION_OK]);
				Assert.Equal(0.5f, od.MinRPM);
				Assert.Equal(12f, od.MaxRPM);

				od.On_Off = false;
				od.PrcSet = 0;
				// The alarm reset goes out in the same cycle as the stop.
				od.ResetAlarm = true;
				Assert.True(d.Operate(ref od));
				Assert.False(od.On_Off);
				Assert.Equal(0, od.PrcSet);
				// The clock is not restarted: stopping gets whatever remains of 6 s since the
				// start, which is at least 3 s.
				while (od.InputRegister[InputRegister.MOTOR_RPM_OUT] != 0 && clock.ElapsedMilliseconds < 6000)
					Assert.True(d.Operate(ref od));
				Assert.Equal(0, od.InputRegister[InputRegister.MOTOR_RPM_OUT]);
				Assert.False(od.Status.ThereIsAnAlarm());
				d.SerialPortClose();
			}
		}

		[Fact]
		public void ConfigureSetWritesTheTabsRegistersCoilsAndDriveType()
		{
			ushort[] registers = { (ushort)HoldingRegister.UpRamp, (ushort)HoldingRegister.PurgingRotations, (ushort)HoldingRegister.AC_FixedSpeed };
			CoilBits[] coilBits = { CoilBits.ROTATION_DIRECTION, CoilBits.STARTVOLTAGE_1V };
			// Whole images, 52 holding registers and 22 coils, are read before the change. They
			// are the base of the write and hold the values to put back.
			HoldingRegister_t hr = Raw(p => new HoldingRegister_t(V253, p.ReadHoldingRegister(0, 52)));
			Coils_t coils = Raw(p => new Coils_t(V253, p.ReadCoilBits(0, 22)));
			ushort[] before = registers.Select(r => hr[r]).ToArray();
			bool[] coilsBefore = coilBits.Select(c => coils[c]).ToArray();
			ushort[] values = { 7, 4, 1234 };
			for (int i = 0; i < registers.Length; i++)
				hr[registers[i]] = values[i];
			foreach (CoilBits c in coilBits)
				coils[c] = !coils[c];
			try
			{
				using (Drive d = Open())
				{
					Assert.True(d.SetConfigure_OpenClose(hr, coils));
					// Drive type code 100, which DriveType reads as the AC open-loop motor.
					Assert.True(d.SetDriveType_OpenClose(100));
				}
				// Checked through raw reads after the Drive is disposed.
				Assert.Equal(100, Raw(p => p.ReadInputRegister((ushort)InputRegister.DRHX_TYPE)));
				Assert.Equal(values, Raw(p => registers.Select(r => p.ReadHoldingRegister(r)).ToArray()));
				Assert.Equal(coilsBefore.Select(c => !c), Raw(p => coilBits.Select(c => p.ReadCoilBits((ushort)c)).ToArray()));
			}
			finally
			{
				// Runs even when an assert fails. Registers and coils go back to before and
				// coilsBefore. DRHX_Type comes from hr, which was read before SetDriveType and
				// never changed at that index.
				Raw(p =>
				{
					for (int i = 0; i < registers.Length; i++)
						p.WriteSingleRegister(registers[i], before[i]);
					for (int i = 0; i < coilBits.Length; i++)
						p.WriteSingleCoil((ushort)coilBits[i], coilsBefore[i]);
					p.WriteSingleRegister((ushort)HoldingRegister.DRHX_Type, hr[HoldingRegister.DRHX_Type]);
					// Raw needs a result; this 0 is ignored.
					return 0;
				});
			}
		}

		[Fact]
		public void DeviceCommunicationSetMovesIdAndSerialSettingsAndBack()
		{
			HoldingRegister_t hr = Raw(p => new HoldingRegister_t(V253, p.ReadHoldingRegister(0, 52)));
			Coils_t coils = Raw(p => new Coils_t(V253, p.ReadCoilBits(0, 22)));
			using (Drive d = Open())
			{
				// The move is to ID 33, 57600 baud and even parity, with the alternate
				// communication settings coil on.
				hr[HoldingRegister.ModbusID] = 33;
				hr.Baudrate = 57600;
				hr.Parity = Parity.Even;
				coils[CoilBits.USE_ALTERNATE_COMMUNICATION_SETTINGS] = true;
				// The result is asserted inside the try, so the finally restores the settings even
				// when the move reports failure.
				bool moved = d.SetDeviceComunication_OpenClose(hr, coils);
				try
				{
					Assert.True(moved);
					// As the Setup tab does after Set: the same tool instance reads back at the new settings.
					Assert.True(d.GetHoldingRegister_OpenClose(out HoldingRegister_t back));
					Assert.Equal(33, back[HoldingRegister.ModbusID]);
					Assert.Equal(57600, back.Baudrate);
					Assert.Equal(Parity.Even, back.Parity);
				}
				finally
				{
					// Put back through d, which now talks at ID 33, 57600 baud, even parity.
					hr[HoldingRegister.ModbusID] = Id;
					hr.Baudrate = 38400;
					hr.Parity = Parity.None;
					coils[CoilBits.USE_ALTERNATE_COMMUNICATION_SETTINGS] = false;
					Assert.True(d.SetDeviceComunication_OpenClose(hr, coils));
				}
			}
			// A raw port at the original ID answers only if the restore worked.
			Assert.Equal(Id, Raw(p => p.ReadHoldingRegister((ushort)HoldingRegister.ModbusID)));
		}

		[Fact]
		public void LogIsReadAndCleared()
		{
			using (Drive d = Open())
			{
				Assert.True(d.GetLog_OpenClose(out LogData log));
				// 248 bytes, the blob size LogData decodes in DrhxTests.
				Assert.Equal(248, log.Data.Length);
				// A range rather than a fixed value, because the temperature comes from the drive.
				Assert.InRange(log.TempMax.Value, 20f, 60f);
				Assert.Equal(0, log.SpeedStepFailures);
				Assert.True(d.ClearLog_OpenClose());
			}
		}

		[Fact]
		public void ControllerAndUserConfigAreWrittenAndReadBack()
		{
			// Controller variant 300 (the drive's own, input register 13), version 7.
			byte[] controller = { 0x2C, 0x01, 7, 0, 9, 8, 7 };
			byte[] user = { 1, 0, 210, 0, 5, 6 };
			using (Drive d = Open())
			{
				Assert.True(d.SendConfigController_OpenClose(controller));
				Assert.True(d.GetControllerConfig_OpenClose(out byte[] data));
				Assert.Equal(controller, data);

				// A 4-byte buffer is refused with false, not an exception, before the 6-byte one
				// is accepted.
				Assert.False(d.SendConfigUser_OpenClose(new byte[4], true, true));
				Assert.True(d.SendConfigUser_OpenClose(user, true, true));
				Assert.True(d.GetUserConfig_OpenClose(out data));
				Assert.Equal(user, data);
			}
		}

		// The motor variant is removed by itself, the rotor variant with all others.
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void VariantConfigIsWrittenListedReadAndDeleted(bool motor)
		{
			// Variant 7, version 3: the list shows "7/3", so the first two bytes hold the variant
			// and the next two the version, little-endian.
			byte[] seven = { 7, 0, 3, 0, 1, 2, 3 };
			// The holding register that selects which variant the Get call returns.
			ushort selected = (ushort)(motor ? HoldingRegister.MotorConfigVariant : HoldingRegister.RotorConfigVariant);
			using (Drive d = Open())
			{
				VariantConfigInfo_t[] list;
				byte[] data;
				Assert.True(motor ? d.SendConfigMotor_OpenClose(seven) : d.SendConfigRotor_OpenClose(seven));
				Assert.True(motor ? d.GetMotorConfigList_OpenClose(out list) : d.GetRotorConfigList_OpenClose(out list));
				Assert.Equal(new[] { "7/3" }, list.Select(v => v.Variant + "/" + v.Version));
				// The drive gives the config of the selected variant.
				Raw(p => { p.WriteSingleRegister(selected, 7); return 0; });
				try
				{
					Assert.True(motor ? d.GetMotorConfig_OpenClose(out data) : d.GetRotorConfig_OpenClose(out data));
					Assert.Equal(seven, data);
				}
				finally
				{
					Raw(p => { p.WriteSingleRegister(selected, 0); return 0; });
				}
				// Deleting variant 7 a second time fails because the first delete removed it; for
				// the rotor, the first delete removes all variants.
				Assert.True(motor ? d.DeleteMotorConfig_OpenClose(7) : d.DeleteRotorConfigAll_OpenClose());
				Assert.False(motor ? d.DeleteMotorConfig_OpenClose(7) : d.DeleteRotorConfig_OpenClose(7));
			}
		}

		/// <summary>
		/// The image the stand-in's bootloader saved, when the line was started with --flash-file.
		/// </summary>
		static string FlashFile()
		{
			// The run directory comes from DRHX_LINE_DIR, or else drhx-line under the temp path.
			// The drive.pid file there names the drive process.
			string run = Environment.GetEnvironmentVariable("DRHX_LINE_DIR") ?? Path.Combine(Path.GetTempPath(), "drhx-line");
			try
			{
				string pid = File.ReadAllText(Path.Combine(run, "drive.pid")).Trim();
				// /proc/<pid>/cmdline holds the process arguments separated by NUL characters.
				string[] args = File.ReadAllText("/proc/" + pid + "/cmdline").Split('\0');
				int i = Array.IndexOf(args, "--flash-file");
				// Returns the argument after --flash-file, or null when the flag is missing or
				// comes last.
				return i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
			}
			catch (IOException)
			{
				// FileNotFoundException and DirectoryNotFoundException are both IOExceptions, so a
				// missing run directory or pid file also gives null.
				return null;
			}
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void FirmwareIsProgrammedAndTheDriveRunsAgain(bool moc)
		{
			// Two runs of S3 records (16 bytes each) and the entry address.
			string[] image = Enumerable.Range(0, 4).Select(i => SRecord(3, 0x8000u + 16u * (uint)i, i))
				.Concat(new[] { SRecord(3, 0x9000, 4), SRecord(7, 0x8000, -1) }).ToArray();
			string file = Path.Combine(Path.GetTempPath(), "drhx_fw_" + Guid.NewGuid().ToString("N") + ".s19");
			// The file starts with a fixed header record. The saved image is compared with image
			// alone, so the header is not expected in it.
			File.WriteAllLines(file, new[] { "S00600004844521B" }.Concat(image));
			string saved = FlashFile();
			// Deleted first, so the comparison below sees only this flash.
			if (saved != null)
				File.Delete(saved);
			try
			{
				using (Drive d = Open())
				{
					Assert.True(moc ? d.ProgramMOC_OpenClose(file) : d.ProgramAOC_OpenClose(file));
				}
				// The application answers again at its ID (after an AOC flash the tool does not check it).
				Thread.Sleep(400);
				// Version 253 at the drive's ID shows the application runs again.
				Assert.Equal(253, Raw(p => p.ReadInputRegister((ushort)InputRegister.AOC_SW_VERSION)));
				if (saved != null)
					Assert.Equal(image, File.ReadAllLines(saved));
			}
			finally
			{
				File.Delete(file);
			}
		}

		// The bootloader refuses a record below the one before it; each restart meets it again, and the
		// flash fails. The drive, left in its bootloader, is then programmed with a good image.
		[Fact]
		public void FirmwareOutOfOrderFailsAndTheBootloaderTakesAGoodImageAfter()
		{
			string file = Path.Combine(Path.GetTempPath(), "drhx_fw_" + Guid.NewGuid().ToString("N") + ".s19");
			try
			{
				bool outOfOrder;
				using (Drive d = Open())
				{
					// The 0x9000 record comes before 0x8000, so the bootloader refuses it.
					File.WriteAllLines(file, new[] { "S00600004844521B", SRecord(3, 0x9000, 0), SRecord(3, 0x8000, 1), SRecord(7, 0x8000, -1) });
					// The result is kept and asserted only after the good flash, so a failed
					// assert cannot leave the drive in its bootloader.
					outOfOrder = d.ProgramAOC_OpenClose(file);
					// The same records in rising order.
					File.WriteAllLines(file, new[] { "S00600004844521B", SRecord(3, 0x8000, 1), SRecord(3, 0x9000, 0), SRecord(7, 0x8000, -1) });
					Assert.True(d.ProgramAOC_OpenClose(file));
				}
				Assert.False(outOfOrder);
				Thread.Sleep(400);
				Assert.Equal(253, Raw(p => p.ReadInputRegister((ushort)InputRegister.AOC_SW_VERSION)));
			}
			finally
			{
				File.Delete(file);
			}
		}

		/// <summary>
		/// An S-record at address with 16 data bytes (seed..seed+15), or none when seed is negative.
		/// </summary>
		static string SRecord(int type, uint address, int seed)
		{
			// Slot 0 takes the count, followed by the address big-endian and 16 bytes of
			// seed*16+i; for example, seed 1 gives bytes 16 to 31.
			byte[] bytes = new[] { (byte)0, (byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address }
				.Concat(Enumerable.Range(0, seed < 0 ? 0 : 16).Select(i => (byte)(seed * 16 + i))).ToArray();
			// The array length includes the count byte but not the checksum, which equals the
			// S-record count of address, data and checksum: 1+4+16 = 21 for a data record and 5
			// for an empty S7.
			bytes[0] = (byte)bytes.Length;
			// The checksum is the one's complement of the low byte of the sum of count, address
			// and data.
			byte sum = (byte)~bytes.Sum(b => b);
			// Uppercase hex without separators; S3 and S7 records both carry 4-byte addresses.
			return "S" + type + BitConverter.ToString(bytes).Replace("-", "") + sum.ToString("X2");
		}

		[Fact]
		public void ProductIdIsWrittenAndReadBack()
		{
			ProductID id = new ProductID();
			id.ProductName = "DRHX-T7";
			id.ProductionWeek = 12;
			id.ProductionYear = 26;
			id.ProductionOrderNumber = 123456;
			id.SerialNumberOfBatch = 42;
			using (Drive d = Open())
				Assert.True(d.SetProductId_OpenClose(id, 1000));
			// Read back as the first operation of a new instance.
			using (Drive d = Open())
			{
				// Read back by a fresh instance as its first operation, so nothing cached by the
				// writing instance can help.
				Assert.True(d.GetProductId_OpenClose(out ProductID back));
				Assert.Equal(id.ToString(), back.ToString());
				Assert.Equal("DRHX-T7", back.ProductName);
			}
		}

		// Exchanges of the Modbus client that only a real line shows.
		[Theory]
		[InlineData(1, 21, 22)]
		[InlineData(2, 29, 30)]
		[InlineData(3, 51, 52)]
		[InlineData(4, 32, 33)]
		public void ReadPastTheTableGivesIllegalDataAddress(int function, int last, int beyond)
		{
			// Function codes 1 to 4 read coils, discrete inputs (state bits), holding registers
			// and input registers, as in Modbus.
			Func<ModBusPort, ushort, object> read = (p, a) =>
				function == 1 ? p.ReadCoilBits(a) : function == 2 ? p.ReadStateBits(a) :
				function == 3 ? (object)p.ReadHoldingRegister(a) : p.ReadInputRegister(a);
			using (ModBusPort port = new ModBusPort(Id, Port))
			{
				port.Open();
				// Reading the last address works, and one past it gives ILLEGAL_DATA_ADDRESS. The
				// tables thus hold 22 coils, 30 state bits, 52 holding registers and 33 input
				// registers.
				read(port, (ushort)last);
				ModbusException e = Assert.Throws<ModbusException>(() => read(port, (ushort)beyond));
				Assert.Equal(ModbusExceptionType.ILLEGAL_DATA_ADDRESS, e.SlaveExceptionCode);
			}
		}

		[Fact]
		public void WrongIdTimesOutWrongValueAndMissingPasswordAreRefused()
		{
			using (ModBusPort port = new ModBusPort((byte)(Id + 1), Port))
			{
				port.Open();
				// No device answers at ID 80, so the read times out after 100 ms.
				port.ReadTimeout = 100;
				Assert.Throws<TimeoutException>(() => port.ReadInputRegister(0, 2));
				// The same open port then addresses the drive.
				port.ModBusSlaveAddress = Id;
				Assert.Equal(2, port.ReadInputRegister(0, 2).Length);
				// Writing 10001 to PrcSet is refused as an illegal data value.
				ModbusException e = Assert.Throws<ModbusException>(() => port.WriteSingleRegister((ushort)HoldingRegister.PrcSet, 10001));
				Assert.Equal(ModbusExceptionType.ILLEGAL_DATA_VALUE, e.SlaveExceptionCode);
				// The log-read sub-command sent directly on a raw port is refused with a Modbus
				// exception, while GetLog_OpenClose in LogIsReadAndCleared reads the log.
				Assert.Throws<ModbusException>(() => port.OJWriteCommand<byte[]>(OJ_SUB_cmd.LOG_READ));
			}
		}
	}
}
