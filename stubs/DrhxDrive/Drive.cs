// Stand-in for the DRHX drive (no drive exists here): its register tables, sized per firmware version,
// the Modbus functions 01, 02, 03, 04, 05, 06, 15 and 16 on them, and a small process model (speed ramps,
// current, power, voltages, temperature, alarms, test mode, purging). Not the drive's firmware.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;

namespace DrhxDrive
{
    internal partial class Drive
    {
        public const byte BootId = 0xF8;
        const byte DefaultId = 0x36;
        const ushort PrivateBase = 0x1000;
        const ushort PasswordProduction = 0x0042, PasswordBoot = 0xB00D, PasswordBootF = 0xB00C;

        // Exception code (and OJ/bootloader error code) for a request that the password or the state forbids.
        const byte Refused = 4;

        // Version, coils, status bits, holding registers, input registers of each firmware version.
        static readonly ushort[,] Tables =
        {
            { 200, 14, 28, 35, 31 },
            { 203, 15, 28, 35, 31 },
            { 204, 15, 28, 38, 32 },
            { 206, 16, 28, 40, 32 },
            { 207, 18, 28, 41, 32 },
            { 210, 20, 28, 45, 33 },
            { 252, 22, 29, 52, 33 },
            { 253, 22, 30, 52, 33 },
        };

        // Addresses the model uses.
        const int HrSet = 0, HrMin = 1, HrMax = 2, HrMaxCurrent = 6, HrUpRamp = 9, HrDownRamp = 10, HrType = 12,
            HrId = 13, HrBaud = 14, HrParity = 15, HrStop = 16, HrPulley = 19, HrRotor = 20, HrMotorVariant = 26,
            HrRotorVariant = 27, HrPurgeInterval = 38, HrPurgeRotations = 39;
        const int CoilOn = 0, CoilReset = 1, CoilJump = 4, CoilAltComm = 8, CoilAutodetect = 9, CoilHighRes = 14, CoilUdfStore = 16, CoilBacnetAutodetect = 19;
        const int BitRotorGuard = 8, BitRotationOk = 23, BitTest = 24, BitPurging = 25;
        const int IrType = 0, IrMoc = 1, IrPrc = 2, IrTemp = 3, IrMotorRpm = 4, IrVin = 5, IrIout = 6, IrPower = 7,
            IrDays = 9, IrMinutes = 10, IrIRipple = 11, IrURipple = 12, IrCtVariant = 13, IrCtVersion = 14, IrAoc = 15,
            IrRotorRpm = 16, IrTorque = 17, IrHwVariant = 18, IrAocBoot = 19, IrMocBoot = 20, IrMotorCfg = 21,
            IrRotorCfg = 23, IrUserCfg = 25, IrIom = 27, IrUdcPeak = 28, IrUmotPeak = 29, IrSpeedStepFails = 31, IrBacnet = 32;

        static readonly int[] BaudRates = { 9600, 19200, 38400, 57600, 115200 };

        readonly Options options;
        readonly bool[] coils, bits;
        readonly ushort[] hr, ir;
        // 0x1000 password, 0x1001 configuration flags, 0x1002 (unused), 0x1003 hardware location (0 AOC, 0xFFFF MOC)
        readonly ushort[] privateRegs = new ushort[4];
        readonly ushort[] productId = new ushort[19];
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly List<int> latched = new List<int>();

        double now, last, prc, temperature = 25, offSince, testUntil, purgeUntil;
        bool testRun, purgeRun;

        /// <summary>Modbus ID the application answers at.</summary>
        public byte Address;
        public int Baud = 38400;
        public Parity Parity = Parity.None;
        public StopBits StopBits = StopBits.One;
        /// <summary>Set by a request whose effect starts once its reply is sent (new ID, serial settings, bootloader).</summary>
        public Action AfterReply;

        public Drive(Options options)
        {
            this.options = options;
            int row = 0;
            while (row + 1 < Tables.GetLength(0) && Tables[row + 1, 0] <= options.Version)
                row++;
            coils = new bool[Tables[row, 1]];
            bits = new bool[Tables[row, 2]];
            hr = new ushort[Tables[row, 3]];
            ir = new ushort[Tables[row, 4]];

            ushort[] holding = { 0, 50, 1200, 500, 2, 100, 2000, 2500, 0, 5, 5, 0, 0, options.Id, 2, 0, 1, 3, 10, 100, 1000, 1, 100 };
            holding.CopyTo(hr, 0);
            if (hr.Length > HrPurgeRotations)
            {
                hr[HrPurgeInterval] = 30;
                hr[HrPurgeRotations] = 2;
            }
            SetCoilValue(CoilHighRes, true);
            SetCoilValue(CoilUdfStore, true);

            ir[IrMoc] = options.MocVersion;
            ir[IrAoc] = options.Version;
            ir[IrHwVariant] = options.Variant;
            ir[IrCtVariant] = options.Variant;
            ir[IrAocBoot] = options.AocBoot;
            ir[IrMocBoot] = options.MocBoot;
            ir[IrIom] = options.Iom;
            if (ir.Length > IrBacnet)
                ir[IrBacnet] = 0x0102;

            Address = options.Id;
            testUntil = options.TestSeconds;
            purgeUntil = options.PurgeSeconds;
            foreach (int bit in options.Alarms)
                RaiseAlarm(bit);
            Advance();
        }

        byte StoredId
        {
            get { return (byte)(hr[HrId] != 0 ? hr[HrId] : DefaultId); }
        }

        /// <summary>Protocol autodetect as the client reads it: Modbus autodetect, or BACnet autodetect where the firmware has that coil.</summary>
        bool Autodetect
        {
            get { return coils[CoilAutodetect] || coils.Length > CoilBacnetAutodetect && coils[CoilBacnetAutodetect]; }
        }

        bool HasAoc
        {
            get { return options.Variant <= 199 || options.Variant >= 300; }
        }

        /// <summary>
        /// Answers one request (CRC already checked). Returns the reply without CRC, or null for none.
        /// </summary>
        public byte[] Handle(byte[] f)
        {
            AfterReply = null;
            Advance();
            if (InBoot)
                return f[0] == BootId ? Bootloader(f) : null;
            if (f[0] != Address)
                return null;
            switch (f[1])
            {
                case 0x01:
                case 0x02:
                case 0x03:
                case 0x04:
                case 0x05:
                case 0x06:
                case 0x0F:
                case 0x10:
                    return Standard(f);
                case 0x43:
                    return Oj(f);
                default:
                    return Error(f, 1);
            }
        }

        /// <summary>Moves the model on while the line is quiet.</summary>
        public void Tick()
        {
            Advance();
        }

        byte[] Standard(byte[] f)
        {
            int address = f[2] << 8 | f[3];
            int count = f[4] << 8 | f[5];
            byte error = 0;
            switch (f[1])
            {
                case 0x01:
                case 0x02:
                    {
                        bool[] table = f[1] == 0x01 ? coils : bits;
                        if (count < 1 || count > 2000 || address + count > table.Length)
                            return Error(f, 2);
                        byte[] reply = new byte[3 + (count + 7) / 8];
                        reply[2] = (byte)(reply.Length - 3);
                        for (int i = 0; i < count; i++)
                            if (table[address + i])
                                reply[3 + i / 8] |= (byte)(1 << (i % 8));
                        return Reply(f, reply);
                    }
                case 0x03:
                case 0x04:
                    {
                        ushort[] values = Read(f[1] == 0x03, address, count);
                        return values == null ? Error(f, 2) : Registers(f, values, 0, count);
                    }
                case 0x05:
                    if (count != 0xFF00 && count != 0)
                        return Error(f, 3);
                    error = SetCoil(address, count != 0);
                    break;
                case 0x06:
                    error = SetHolding(address, (ushort)count);
                    break;
                case 0x0F:
                    if (count < 1 || address + count > coils.Length)
                        return Error(f, 2);
                    if (f[6] != (count + 7) / 8)
                        return Error(f, 3);
                    for (int i = 0; i < count && error == 0; i++)
                        error = SetCoil(address + i, (f[7 + i / 8] & (1 << (i % 8))) != 0);
                    break;
                case 0x10:
                    if (count < 1 || count > 123 || f[6] != 2 * count)
                        return Error(f, 3);
                    if (address == options.PidAddress && count == productId.Length)
                    {
                        // The product ID block: written only under its password.
                        if (privateRegs[0] != options.PidPassword)
                            return Error(f, Refused);
                        for (int i = 0; i < count; i++)
                            productId[i] = (ushort)(f[7 + 2 * i] << 8 | f[8 + 2 * i]);
                        break;
                    }
                    if (!Private(address, count) && address + count > hr.Length)
                        return Error(f, 2);
                    for (int i = 0; i < count && error == 0; i++)
                        error = SetHolding(address + i, (ushort)(f[7 + 2 * i] << 8 | f[8 + 2 * i]));
                    break;
            }
            if (error != 0)
                return Error(f, error);
            byte[] echo = new byte[6];
            Array.Copy(f, echo, 6);
            return echo;
        }

        static bool Private(int address, int count)
        {
            return address >= PrivateBase && address + count <= PrivateBase + 4;
        }

        ushort[] Read(bool holding, int address, int count)
        {
            ushort[] source;
            if (!holding && address == options.PidAddress && count == productId.Length)
                return (ushort[])productId.Clone();
            if (holding && Private(address, count))
            {
                source = privateRegs;
                address -= PrivateBase;
            }
            else
                source = holding ? hr : ir;
            if (count < 1 || count > 125 || address + count > source.Length)
                return null;
            ushort[] values = new ushort[count];
            Array.Copy(source, address, values, 0, count);
            return values;
        }

        /// <summary>Writes one coil; returns 0 or the exception code.</summary>
        byte SetCoil(int address, bool value)
        {
            if (address >= coils.Length)
                return 2;
            switch (address)
            {
                case CoilReset:
                    // A command: it clears the latched alarms, the coil itself stays off.
                    if (value)
                        ResetAlarms();
                    return 0;
                case CoilJump:
                    return value ? Jump() : (byte)0;
                case CoilAltComm:
                    if (!Autodetect)
                        AfterReply = ApplyCommunication;
                    break;
                case CoilOn:
                    if (coils[CoilOn] && !value)
                        offSince = now;
                    break;
            }
            coils[address] = value;
            return 0;
        }

        void SetCoilValue(int address, bool value)
        {
            if (address < coils.Length)
                coils[address] = value;
        }

        /// <summary>Writes one holding register; returns 0 or the exception code.</summary>
        byte SetHolding(int address, ushort value)
        {
            if (address >= PrivateBase && address < PrivateBase + 4)
            {
                if (address == PrivateBase + 1 && privateRegs[0] != PasswordProduction)
                    return Refused;
                if (address == PrivateBase + 3 && value != 0 && value != 0xFFFF)
                    return 3;
                privateRegs[address - PrivateBase] = value;
                return 0;
            }
            if (address >= hr.Length)
                return 2;
            switch (address)
            {
                case HrSet:
                    if (value > 10000)
                        return 3;
                    break;
                case HrId:
                    if (value >= BootId)
                        return 3;
                    // With protocol autodetect on, the new ID waits for the next start.
                    if (!Autodetect)
                        AfterReply = () => Address = StoredId;
                    break;
                case HrMotorVariant:
                case HrRotorVariant:
                    if (value != 0 && Find(address == HrMotorVariant ? motorConfigs : rotorConfigs, value) < 0)
                        return 3;
                    break;
            }
            hr[address] = value;
            return 0;
        }

        /// <summary>
        /// ID and serial settings after the alternate-settings coil (the client then addresses the ID in
        /// holding register 13): holding registers 14..16 when it is on, 38400 8N1 when it is off.
        /// </summary>
        void ApplyCommunication()
        {
            Address = StoredId;
            if (coils[CoilAltComm] && hr[HrBaud] < BaudRates.Length)
            {
                Baud = BaudRates[hr[HrBaud]];
                Parity = hr[HrParity] == 1 ? Parity.Odd : hr[HrParity] == 2 ? Parity.Even : Parity.None;
                StopBits = hr[HrStop] == 2 ? StopBits.Two : StopBits.One;
            }
            else
            {
                Baud = 38400;
                Parity = Parity.None;
                StopBits = StopBits.One;
            }
        }

        /// <summary>
        /// The jump-to-bootloader coil: needs the bootloader password, a known hardware location
        /// (0 AOC, 0xFFFF MOC) and a stopped motor. The bootloader starts once the reply is sent.
        /// </summary>
        byte Jump()
        {
            bool moc = privateRegs[3] == 0xFFFF;
            if (privateRegs[3] != 0 && !moc)
                return Refused;
            ushort password = moc && ir[IrMocBoot] >= 300 && ir[IrMocBoot] < 400 ? PasswordBootF : PasswordBoot;
            if (privateRegs[0] != password || coils[CoilOn] || ir[IrMotorRpm] != 0)
                return Refused;
            AfterReply = () => EnterBootloader(moc);
            return 0;
        }

        /// <summary>
        /// The application starts (again): passwords, hardware location and the motor are reset.
        /// </summary>
        void StartApplication()
        {
            privateRegs[0] = 0;
            privateRegs[3] = 0;
            coils[CoilOn] = false;
            prc = 0;
            offSince = now;
            ApplyCommunication();
        }

        void RaiseAlarm(int bit)
        {
            if (bit < 0 || bit >= bits.Length || latched.Contains(bit))
                return;
            bits[bit] = true;
            latched.Add(bit);
            LogAlarm(bit);
        }

        void ResetAlarms()
        {
            foreach (int bit in latched)
                bits[bit] = false;
            latched.Clear();
            EndAlarms();
        }

        /// <summary>
        /// Moves the process on to the present: while on (or in test mode, or purging) the output
        /// ramps towards its set point, and speeds, current, power, voltages and temperature follow.
        /// </summary>
        void Advance()
        {
            now = clock.Elapsed.TotalSeconds;
            double dt = now - last;
            last = now;
            if (InBoot)
            {
                BootloaderTimeouts();
                return;
            }

            bool test = now < testUntil;
            bool on = coils[CoilOn];
            if (!on && !test && hr.Length > HrPurgeRotations && hr[HrPurgeInterval] > 0 && now - offSince > hr[HrPurgeInterval] * 60.0)
            {
                purgeUntil = now + Math.Max((int)hr[HrPurgeRotations], 1) * 5;
                offSince = purgeUntil;
            }
            bool purging = now < purgeUntil;

            double target = latched.Count > 0 ? 0 : test ? 10000 : on ? hr[HrSet] : purging ? 2000 : 0;
            double ramp = target > prc ? hr[HrUpRamp] : hr[HrDownRamp];
            double step = ramp <= 0 ? 10000 : 10000 * dt / ramp;
            prc = prc < target ? Math.Min(target, prc + step) : Math.Max(target, prc - step);
            double load = prc / 10000;

            ushort motor = prc <= 0 ? (ushort)0 : U16(Math.Max(1, hr[HrMin] + (hr[HrMax] - hr[HrMin]) * load));
            double current = prc <= 0 ? 0 : hr[HrMaxCurrent] * (0.25 + 0.65 * load);
            temperature += (25 + 30 * load - temperature) * (1 - Math.Exp(-dt / 60));

            ir[IrType] = hr[HrType];
            ir[IrPrc] = U16(prc);
            ir[IrTemp] = (ushort)(short)Math.Round(temperature * 100);
            ir[IrRotorRpm] = U16(hr[HrRotor] == 0 ? motor : motor * (double)hr[HrPulley] / hr[HrRotor]);
            ir[IrMotorRpm] = motor;
            ir[IrVin] = U16(230 - 4 * load);
            ir[IrIout] = U16(current);
            ir[IrPower] = U16(3 + ir[IrVin] * current / 1000 * 0.85);
            ir[IrDays] = (ushort)(now / 86400);
            ir[IrMinutes] = (ushort)(now % 86400 / 60);
            ir[IrIRipple] = U16(20 + 100 * load);
            ir[IrURipple] = U16(2 + 8 * load);
            ir[IrTorque] = U16(current / 10);
            ir[IrUdcPeak] = U16(ir[IrVin] * 1.414 + 5 * load);
            ir[IrUmotPeak] = U16(325 * load);
            ir[IrMotorCfg] = hr[HrMotorVariant];
            ir[IrMotorCfg + 1] = VersionOf(motorConfigs, hr[HrMotorVariant]);
            ir[IrRotorCfg] = hr[HrRotorVariant];
            ir[IrRotorCfg + 1] = VersionOf(rotorConfigs, hr[HrRotorVariant]);
            if (ir.Length > IrSpeedStepFails)
                ir[IrSpeedStepFails] = speedStepFails;

            bits[BitRotorGuard] = motor > 0;
            bits[BitRotationOk] = motor > 0 && Math.Abs(prc - target) < 50;
            // Test mode and purging show until the rotor has stopped again.
            testRun = test || (testRun && prc > 0 && !on);
            purgeRun = purging || (purgeRun && prc > 0 && !on && !test);
            bits[BitTest] = testRun;
            bits[BitPurging] = purgeRun;

            Record(dt, load, hr[HrMaxCurrent] == 0 ? 0 : current / hr[HrMaxCurrent]);
        }

        static ushort U16(double value)
        {
            return (ushort)Math.Max(0, Math.Min(65535, Math.Round(value)));
        }

        static byte[] Reply(byte[] request, byte[] reply)
        {
            reply[0] = request[0];
            reply[1] = request[1];
            return reply;
        }

        /// <summary>Reply of a register read: count values from values[first], big-endian.</summary>
        static byte[] Registers(byte[] request, ushort[] values, int first, int count)
        {
            byte[] reply = new byte[3 + 2 * count];
            reply[2] = (byte)(2 * count);
            for (int i = 0; i < count; i++)
            {
                reply[3 + 2 * i] = (byte)(values[first + i] >> 8);
                reply[4 + 2 * i] = (byte)values[first + i];
            }
            return Reply(request, reply);
        }

        static byte[] Error(byte[] request, byte code)
        {
            return new byte[] { request[0], (byte)(request[1] | 0x80), code };
        }
    }
}
