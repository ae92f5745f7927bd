// Stand-in for the DRHX drive (no drive exists here): its OJ sub commands (function 0x43: log read and
// clear, controller/motor/rotor/user config write and read, variant lists, delete one/all) and its
// bootloader (function 0x42 and the version registers at ID 0xF8). Not the drive's firmware.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;

namespace DrhxDrive
{
    internal partial class Drive
    {
        const int LogSize = 248, AlarmSlots = 28, MaxVariants = 63;

        // The user config (UDF) block is always there, blank (variant 0, version 0) until one is written.
        byte[] controllerConfig, userConfig = new byte[4];
        readonly List<byte[]> motorConfigs = new List<byte[]>(), rotorConfigs = new List<byte[]>();

        // Log: alarm slots (type, start, end; end NaN while active), stress seconds, maxima.
        readonly byte[] alarmType = new byte[AlarmSlots];
        readonly double[] alarmStart = new double[AlarmSlots], alarmEnd = new double[AlarmSlots];
        readonly double[] stress = new double[10];
        int alarmCount;
        ushort speedStepFails;
        short tempMax = short.MinValue;
        ushort udcMax, rippleMax;
        double tempMaxAt, udcMaxAt, rippleMaxAt;

        // Bootloader
        public bool InBoot;
        bool bootMoc, bootStarted, bootEnded;
        double bootLast, bootEnd;
        byte[] bootEntry = new byte[0];
        readonly List<KeyValuePair<uint, byte[]>> image = new List<KeyValuePair<uint, byte[]>>();

        byte[] Oj(byte[] f)
        {
            byte sub = f[2];
            ushort password;
            switch (sub)
            {
                case 0xD1: case 0xDF: password = 0xB010; break;
                case 0xE0: case 0xE1: password = 0xB00E; break;
                case 0xE2: case 0xE3: case 0xE6: case 0xE8: case 0xEA: password = 0xB012; break;
                case 0xE4: case 0xE5: case 0xE7: case 0xE9: case 0xEB: password = 0xB013; break;
                case 0xF0: case 0xF1: password = 0xB00F; break;
                default: return Error(f, 1);
            }
            if (privateRegs[0] != password)
                return OjError(f, Refused);

            List<byte[]> list = password == 0xB012 ? motorConfigs : rotorConfigs;
            byte[] data = null;
            if (sub == 0xE0 || sub == 0xE2 || sub == 0xE4 || sub == 0xF0)
            {
                data = new byte[f[3]];
                Array.Copy(f, 4, data, 0, data.Length);
                if (data.Length == 0)
                    return OjError(f, 0xFF);
                // Controller, motor and rotor configs are kept by the AOC: the hardware location must point there.
                if (sub != 0xF0 && privateRegs[3] != 0)
                    return OjError(f, Refused);
            }

            int index;
            switch (sub)
            {
                case 0xD1:
                    return OjData(f, LogBlob());
                case 0xDF:
                    ClearLog();
                    return new byte[] { f[0], f[1], sub };
                case 0xE0:
                    controllerConfig = data;
                    ir[IrCtVariant] = Field(data, 0);
                    ir[IrCtVersion] = Field(data, 2);
                    return new byte[] { f[0], f[1], sub, f[3] };
                case 0xF0:
                    userConfig = data;
                    ir[IrUserCfg] = Field(data, 0);
                    ir[IrUserCfg + 1] = Field(data, 2);
                    return new byte[] { f[0], f[1], sub, f[3] };
                case 0xE2:
                case 0xE4:
                    index = Find(list, Field(data, 0));
                    if (index >= 0)
                        list[index] = data;
                    else if (list.Count >= MaxVariants)
                        return OjError(f, 0);
                    else
                        list.Add(data);
                    return new byte[] { f[0], f[1], sub, f[3] };
                case 0xE1:
                    return controllerConfig == null ? OjError(f, 2) : OjData(f, controllerConfig);
                case 0xF1:
                    return userConfig == null ? OjError(f, 2) : OjData(f, userConfig);
                case 0xE3:
                case 0xE5:
                    // The config of the variant selected in holding register 26 (motor) or 27 (rotor).
                    index = Find(list, hr[sub == 0xE3 ? HrMotorVariant : HrRotorVariant]);
                    return index < 0 ? OjError(f, 2) : OjData(f, list[index]);
                case 0xE6:
                case 0xE7:
                    byte[] entries = new byte[4 * list.Count];
                    for (int i = 0; i < list.Count; i++)
                    {
                        Put16(entries, 4 * i, Field(list[i], 0));
                        Put16(entries, 4 * i + 2, Field(list[i], 2));
                    }
                    return OjData(f, entries);
                case 0xE8:
                case 0xE9:
                    index = Find(list, (ushort)(f[3] << 8 | f[4]));
                    if (index < 0)
                        return OjError(f, 0);
                    list.RemoveAt(index);
                    ClearDeletedVariants();
                    return new byte[] { f[0], f[1], sub, f[3], f[4] };
                default:
                    list.Clear();
                    ClearDeletedVariants();
                    return new byte[] { f[0], f[1], sub };
            }
        }

        /// <summary>
        /// Error reply of a sub command; its length is fixed per sub command.
        /// </summary>
        static byte[] OjError(byte[] f, byte code)
        {
            byte sub = f[2];
            if (sub == 0xEA || sub == 0xEB)
                return new byte[] { f[0], 0xC3, sub };
            if (sub == 0xE8 || sub == 0xE9)
                return new byte[] { f[0], 0xC3, sub, code, 0 };
            return new byte[] { f[0], 0xC3, sub, code };
        }

        static byte[] OjData(byte[] f, byte[] data)
        {
            byte[] reply = new byte[4 + data.Length];
            reply[0] = f[0];
            reply[1] = f[1];
            reply[2] = f[2];
            reply[3] = (byte)data.Length;
            data.CopyTo(reply, 4);
            return reply;
        }

        /// <summary>
        /// Little-endian u16 of a config blob at the variant/version offset (--config-offset) plus delta.
        /// </summary>
        ushort Field(byte[] blob, int delta)
        {
            int offset = options.ConfigOffset + delta;
            return blob == null || offset + 1 >= blob.Length ? (ushort)0 : (ushort)(blob[offset] | blob[offset + 1] << 8);
        }

        /// <summary>
        /// A deleted config is no longer the active variant (holding register 26 motor, 27 rotor).
        /// </summary>
        void ClearDeletedVariants()
        {
            if (Find(motorConfigs, hr[HrMotorVariant]) < 0)
                hr[HrMotorVariant] = 0;
            if (Find(rotorConfigs, hr[HrRotorVariant]) < 0)
                hr[HrRotorVariant] = 0;
        }

        int Find(List<byte[]> list, ushort variant)
        {
            return list.FindIndex(blob => Field(blob, 0) == variant);
        }

        ushort VersionOf(List<byte[]> list, ushort variant)
        {
            int index = Find(list, variant);
            return variant == 0 || index < 0 ? (ushort)0 : Field(list[index], 2);
        }

        static void Put16(byte[] b, int offset, ushort value)
        {
            b[offset] = (byte)value;
            b[offset + 1] = (byte)(value >> 8);
        }

        #region Log

        static byte AlarmLogType(int bit)
        {
            switch (bit)
            {
                case 0: return 1;       // rotor guard signal missing
                case 1: return 2;       // supply voltage low
                case 2: return 3;       // supply voltage high
                case 3: return 4;       // current high: hardware shutdown
                case 4: case 29: return 5;  // temperature
                case 9: return 6;       // rotor blocked
                case 14: return 8;      // motor phase error
                case 15: return 103;    // ripple
                default: return 9;      // internal hardware fault
            }
        }

        void LogAlarm(int bit)
        {
            int slot = alarmCount++ % AlarmSlots;
            alarmType[slot] = AlarmLogType(bit);
            alarmStart[slot] = now;
            alarmEnd[slot] = double.NaN;
        }

        void EndAlarms()
        {
            for (int i = 0; i < AlarmSlots; i++)
                if (double.IsNaN(alarmEnd[i]))
                    alarmEnd[i] = now;
        }

        /// <summary>
        /// Adds the elapsed time to the stress counter of the present speed and current band and
        /// keeps the maxima of temperature, DC voltage and ripple.
        /// </summary>
        void Record(double dt, double load, double currentRatio)
        {
            int speedBand = load >= 0.9 ? 2 : load >= 0.7 ? 1 : load >= 0.4 ? 0 : -1;
            int currentBand = currentRatio >= 1 ? 2 : currentRatio >= 0.85 ? 1 : currentRatio >= 0.5 ? 0 : -1;
            stress[speedBand < 0 || currentBand < 0 ? 0 : 1 + 3 * speedBand + currentBand] += dt;
            if ((short)ir[IrTemp] > tempMax)
            {
                tempMax = (short)ir[IrTemp];
                tempMaxAt = now;
            }
            if (ir[IrUdcPeak] > udcMax)
            {
                udcMax = ir[IrUdcPeak];
                udcMaxAt = now;
            }
            if (ir[IrURipple] > rippleMax)
            {
                rippleMax = ir[IrURipple];
                rippleMaxAt = now;
            }
        }

        void ClearLog()
        {
            Array.Clear(alarmType, 0, AlarmSlots);
            Array.Clear(stress, 0, stress.Length);
            alarmCount = 0;
            speedStepFails = 0;
            tempMax = short.MinValue;
            udcMax = rippleMax = 0;
            Record(0, 0, 0);
        }

        /// <summary>
        /// The log, little-endian: maxima (value, day, minute) of temperature at 4, DC voltage at 10 and
        /// ripple at 22; 28 alarm entries (type, duration in minutes, day, minute) from 36; ten stress
        /// counters in minutes from 204; a CRC-16 of bytes 0..245 at 246.
        /// </summary>
        byte[] LogBlob()
        {
            byte[] b = new byte[LogSize];
            PutEvent(b, 4, (ushort)tempMax, tempMaxAt);
            PutEvent(b, 10, udcMax, udcMaxAt);
            PutEvent(b, 22, rippleMax, rippleMaxAt);
            for (int i = 0; i < AlarmSlots; i++)
            {
                if (alarmType[i] == 0)
                    continue;
                double end = double.IsNaN(alarmEnd[i]) ? now : alarmEnd[i];
                b[36 + 6 * i] = alarmType[i];
                b[37 + 6 * i] = (byte)Math.Min(255, (end - alarmStart[i]) / 60);
                Put16(b, 38 + 6 * i, (ushort)(alarmStart[i] / 86400));
                Put16(b, 40 + 6 * i, (ushort)(alarmStart[i] % 86400 / 60));
            }
            for (int i = 0; i < stress.Length; i++)
            {
                uint minutes = (uint)(stress[i] / 60);
                Put16(b, 204 + 4 * i, (ushort)minutes);
                Put16(b, 206 + 4 * i, (ushort)(minutes >> 16));
            }
            Put16(b, 246, Program.Crc(b, 246));
            return b;
        }

        static void PutEvent(byte[] b, int offset, ushort value, double at)
        {
            Put16(b, offset, value);
            Put16(b, offset + 2, (ushort)(at / 86400));
            Put16(b, offset + 4, (ushort)(at % 86400 / 60));
        }

        #endregion

        #region Bootloader

        ushort BootProductId
        {
            get { return options.Variant >= 300 ? (ushort)0x4B : options.Variant >= 200 ? (ushort)0x4E : (ushort)0x4F; }
        }

        void EnterBootloader(bool moc)
        {
            InBoot = true;
            bootMoc = moc;
            bootStarted = bootEnded = false;
            bootLast = now;
            image.Clear();
            // The MOC bootloader of hardware with an AOC keeps the serial settings, the others use 38400 8N1.
            if (!moc || !HasAoc)
            {
                Baud = 38400;
                Parity = Parity.None;
                StopBits = StopBits.One;
            }
            Console.WriteLine("{0} bootloader started", moc ? "MOC" : "AOC");
        }

        /// <summary>
        /// The application starts again shortly after the last packet, or after 30 s without
        /// bootloader traffic.
        /// </summary>
        void BootloaderTimeouts()
        {
            if (bootEnded ? now - bootEnd > 0.3 : now - bootLast > 30)
            {
                InBoot = false;
                StartApplication();
                Console.WriteLine("application started");
            }
        }

        /// <summary>
        /// Bootloader at ID 0xF8: input registers 0 (bootloader version) and 1 (product ID); function
        /// 0x42 with the start frame (no data) and packets of a 4-byte big-endian address and data in
        /// ascending order, ended by an address-only packet.
        /// </summary>
        byte[] Bootloader(byte[] f)
        {
            bootLast = now;
            if (f[1] == 0x04)
            {
                int address = f[2] << 8 | f[3];
                int count = f[4] << 8 | f[5];
                if (count < 1 || address + count > 2)
                    return Error(f, 2);
                ushort[] registers = { bootMoc ? ir[IrMocBoot] : ir[IrAocBoot], BootProductId };
                return Registers(f, registers, address, count);
            }
            if (f[1] != 0x42)
                return Error(f, 1);

            byte[] ok = { f[0], 0x42, 0 };
            int length = f[2];
            if (length == 0)
            {
                bootStarted = true;
                bootEnded = false;
                image.Clear();
                return ok;
            }
            if (!bootStarted)
                return Status(f, 8);
            if (bootEnded)
                return Status(f, 2);
            if (length <= 4)
            {
                bootEntry = new byte[length];
                Array.Copy(f, 3, bootEntry, 0, length);
                bootEnded = true;
                bootEnd = now;
                SaveImage();
                Console.WriteLine("bootloader received {0} packets", image.Count);
                return ok;
            }
            if (length - 4 > 246)
                return Status(f, 3);

            uint packetAddress = (uint)(f[3] << 24 | f[4] << 16 | f[5] << 8 | f[6]);
            byte[] data = new byte[length - 4];
            Array.Copy(f, 7, data, 0, data.Length);
            if (image.Count > 0)
            {
                KeyValuePair<uint, byte[]> last = image[image.Count - 1];
                // The same packet again (its reply was lost) replaces it; a lower address is out of order.
                if (packetAddress == last.Key)
                    image.RemoveAt(image.Count - 1);
                else if (packetAddress < last.Key + last.Value.Length)
                    return Status(f, 4);
            }
            image.Add(new KeyValuePair<uint, byte[]>(packetAddress, data));
            return ok;
        }

        static byte[] Status(byte[] f, byte status)
        {
            return new byte[] { f[0], 0xC2, status };
        }

        /// <summary>
        /// Writes the received image to --flash-file as S3 records (16 data bytes each) and an S7 record
        /// holding the address bytes of the last packet.
        /// </summary>
        void SaveImage()
        {
            if (options.FlashFile == null)
                return;
            using (StreamWriter writer = new StreamWriter(options.FlashFile))
            {
                foreach (KeyValuePair<uint, byte[]> packet in image)
                    for (int i = 0; i < packet.Value.Length; i += 16)
                        writer.WriteLine(SRecord('3', packet.Key + (uint)i, packet.Value, i, Math.Min(16, packet.Value.Length - i)));
                uint entry = 0;
                foreach (byte b in bootEntry)
                    entry = entry << 8 | b;
                writer.WriteLine(SRecord('7', entry, new byte[0], 0, 0));
            }
        }

        static string SRecord(char type, uint address, byte[] data, int offset, int count)
        {
            List<byte> bytes = new List<byte>();
            bytes.Add((byte)(4 + count + 1));
            for (int shift = 24; shift >= 0; shift -= 8)
                bytes.Add((byte)(address >> shift));
            for (int i = 0; i < count; i++)
                bytes.Add(data[offset + i]);
            int sum = 0;
            foreach (byte b in bytes)
                sum += b;
            bytes.Add((byte)~sum);
            return "S" + type + BitConverter.ToString(bytes.ToArray()).Replace("-", "");
        }

        #endregion
    }
}
