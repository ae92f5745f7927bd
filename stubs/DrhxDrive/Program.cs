// Stand-in for the DRHX drive (no drive exists here): entry point, options and the serial line.
// It reads Modbus RTU requests from a serial port, delimits them by their length, checks their CRC and
// writes the drive's reply. Own code written from what the tool sends; it shares nothing with the tool.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;

namespace DrhxDrive
{
    /// <summary>
    /// Command line: DrhxDrive.exe [port [id [version]]] [--option value ...]
    /// </summary>
    internal class Options
    {
        public string Port = "/dev/ttyUSB91";
        public byte Id = 0x4F;
        public ushort Version = 253;
        public ushort MocVersion;
        public ushort Variant = 300;
        public ushort Iom;
        public ushort AocBoot = 110;
        public ushort MocBoot = 120;
        public ushort PidAddress = 1;
        public ushort PidPassword = 1000;
        public int ConfigOffset;
        public string FlashFile;
        public List<int> Alarms = new List<int>();
        public double TestSeconds;
        public double PurgeSeconds;
        public bool Verbose;

        public const string Usage =
            "DrhxDrive.exe [port] [id] [version] [options]\n" +
            "  port                serial port (default /dev/ttyUSB91)\n" +
            "  id                  Modbus ID (default 79)\n" +
            "  version             AOC software version; picks the register table (default 253)\n" +
            "  --moc V             MOC software version (default = version)\n" +
            "  --variant V         hardware variant, input register 18 (default 300)\n" +
            "  --iom V             IOM version, 0 = no IOM (default 0)\n" +
            "  --aoc-boot V        AOC bootloader version (default 110)\n" +
            "  --moc-boot V        MOC bootloader version (default 120)\n" +
            "  --pid-address A     start of the 19-register product ID block (default 1)\n" +
            "  --pid-password P    password that allows writing the product ID (default 1000)\n" +
            "  --config-offset N   offset of variant (u16) and version (u16) in config blobs (default 0)\n" +
            "  --flash-file F      write each firmware image received by the bootloader to F (S-records)\n" +
            "  --alarm BIT         start with this status bit latched as an alarm (repeatable)\n" +
            "  --test-mode S       test mode active for S seconds after start\n" +
            "  --purging S         purging active for S seconds after start\n" +
            "  -v                  print every frame";

        public static Options Parse(string[] args)
        {
            Options o = new Options();
            int positional = 0;
            bool mocSet = false;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                if (a == "-h" || a == "--help")
                    throw new ArgumentException("Stand-in for the DRHX drive.");
                if (a == "-v")
                {
                    o.Verbose = true;
                    continue;
                }
                if (!a.StartsWith("--"))
                {
                    switch (positional++)
                    {
                        case 0: o.Port = a; break;
                        case 1: o.Id = (byte)Number(a); break;
                        case 2: o.Version = Number(a); break;
                        default: throw new ArgumentException("too many arguments: " + a);
                    }
                    continue;
                }
                if (i + 1 >= args.Length)
                    throw new ArgumentException("missing value for " + a);
                string v = args[++i];
                switch (a)
                {
                    case "--port": o.Port = v; break;
                    case "--id": o.Id = (byte)Number(v); break;
                    case "--version": o.Version = Number(v); break;
                    case "--moc": o.MocVersion = Number(v); mocSet = true; break;
                    case "--variant": o.Variant = Number(v); break;
                    case "--iom": o.Iom = Number(v); break;
                    case "--aoc-boot": o.AocBoot = Number(v); break;
                    case "--moc-boot": o.MocBoot = Number(v); break;
                    case "--pid-address": o.PidAddress = Number(v); break;
                    case "--pid-password": o.PidPassword = Number(v); break;
                    case "--config-offset": o.ConfigOffset = Number(v); break;
                    case "--flash-file": o.FlashFile = v; break;
                    case "--alarm": o.Alarms.Add(Number(v)); break;
                    case "--test-mode": o.TestSeconds = double.Parse(v); break;
                    case "--purging": o.PurgeSeconds = double.Parse(v); break;
                    default: throw new ArgumentException("unknown option " + a);
                }
            }
            if (o.Id == 0 || o.Id >= Drive.BootId)
                throw new ArgumentException("the Modbus ID must be 1..247");
            if (!mocSet)
                o.MocVersion = o.Version;
            return o;
        }

        static ushort Number(string s)
        {
            return s.StartsWith("0x") ? Convert.ToUInt16(s.Substring(2), 16) : ushort.Parse(s);
        }
    }

    internal static class Program
    {
        const int IdleMs = 50;

        static int Main(string[] args)
        {
            Options options;
            try
            {
                options = Options.Parse(args);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message + "\n" + Options.Usage);
                return 2;
            }

            Drive drive = new Drive(options);
            using (SerialPort port = new SerialPort(options.Port, drive.Baud, drive.Parity, 8, drive.StopBits))
            {
                port.ReadTimeout = 20;
                try
                {
                    port.Open();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Can't open " + options.Port + ": " + e.Message);
                    return 1;
                }
                WarmUp(drive, options.Id);
                Console.WriteLine("DRHX stand-in ready on {0}: Modbus ID {1}, version {2}", options.Port, options.Id, options.Version);
                Serve(port, drive, options.Verbose);
            }
            return 0;
        }

        /// <summary>
        /// Runs each read function once before the line is served, so the first real request is not
        /// delayed by the JIT beyond the tool's 20 ms probe timeout.
        /// </summary>
        static void WarmUp(Drive drive, byte id)
        {
            for (byte fc = 1; fc <= 4; fc++)
            {
                byte[] frame = AddCrc(new byte[] { id, fc, 0, 0, 0, 1 });
                if (Crc(frame, frame.Length) == 0)
                    AddCrc(drive.Handle(frame));
            }
        }

        static void Serve(SerialPort port, Drive drive, bool verbose)
        {
            List<byte> rx = new List<byte>();
            byte[] chunk = new byte[512];
            Stopwatch idle = Stopwatch.StartNew();
            while (true)
            {
                int n = 0;
                try
                {
                    n = port.Read(chunk, 0, chunk.Length);
                }
                catch (TimeoutException)
                {
                }

                if (n > 0)
                {
                    for (int i = 0; i < n; i++)
                        rx.Add(chunk[i]);
                    idle.Restart();
                }
                else
                {
                    drive.Tick();
                    ApplySettings(port, drive, 0);
                    // A silence ends a frame whose length can't be told from its header; any other
                    // unfinished frame is dropped.
                    if (rx.Count > 0 && idle.ElapsedMilliseconds > IdleMs)
                    {
                        if (rx.Count >= 3 && RequestLength(rx) < 0)
                            Process(port, drive, rx.ToArray(), verbose);
                        else if (verbose)
                            Console.Error.WriteLine("drop " + Hex(rx.ToArray()));
                        rx.Clear();
                    }
                }

                int length;
                while ((length = RequestLength(rx)) > 0 && rx.Count >= length)
                {
                    byte[] frame = rx.GetRange(0, length).ToArray();
                    rx.RemoveRange(0, length);
                    if (!Process(port, drive, frame, verbose))
                        rx.Clear();
                }
            }
        }

        /// <summary>
        /// Length of the request at the head of the buffer: the frame length, 0 while more bytes are
        /// needed to tell, -1 for a function code whose length is unknown (ended by silence).
        /// </summary>
        static int RequestLength(List<byte> b)
        {
            if (b.Count < 3)
                return 0;
            switch (b[1])
            {
                case 0x01:
                case 0x02:
                case 0x03:
                case 0x04:
                case 0x05:
                case 0x06:
                    return 8;
                case 0x0F:
                case 0x10:
                    return b.Count < 7 ? 0 : 9 + b[6];
                case 0x42:
                    return b[2] == 0 ? 5 : 5 + b[2];
                case 0x43:
                    switch (b[2])
                    {
                        case 0xE8:
                        case 0xE9:
                            return 7;
                        case 0xE0:
                        case 0xE2:
                        case 0xE4:
                        case 0xF0:
                            return b.Count < 4 ? 0 : 6 + b[3];
                        default:
                            return 5;
                    }
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Answers one frame. Returns false when its CRC is wrong (the caller drops what follows).
        /// </summary>
        static bool Process(SerialPort port, Drive drive, byte[] frame, bool verbose)
        {
            if (Crc(frame, frame.Length) != 0)
            {
                if (verbose)
                    Console.Error.WriteLine("crc! " + Hex(frame));
                return false;
            }
            byte[] reply = drive.Handle(frame);
            if (verbose)
                Console.Error.WriteLine("rx   " + Hex(frame));
            if (reply != null)
            {
                reply = AddCrc(reply);
                port.Write(reply, 0, reply.Length);
                if (verbose)
                    Console.Error.WriteLine("tx   " + Hex(reply));
            }
            if (drive.AfterReply != null)
            {
                drive.AfterReply();
                drive.AfterReply = null;
            }
            ApplySettings(port, drive, reply == null ? 0 : reply.Length);
            return true;
        }

        /// <summary>
        /// Takes the drive's serial settings onto the port once the last reply has left the line.
        /// </summary>
        static void ApplySettings(SerialPort port, Drive drive, int sentBytes)
        {
            if (port.BaudRate == drive.Baud && port.Parity == drive.Parity && port.StopBits == drive.StopBits)
                return;
            Thread.Sleep(2 + sentBytes * 12000 / port.BaudRate);
            try
            {
                port.BaudRate = drive.Baud;
                port.Parity = drive.Parity;
                port.StopBits = drive.StopBits;
                Console.WriteLine("serial settings now {0} {1} {2}", drive.Baud, drive.Parity, drive.StopBits);
            }
            catch (System.IO.IOException e)
            {
                // The drive keeps answering; the line stays at what it took.
                Console.WriteLine("serial settings {0} {1} {2} not taken by the line: {3}", drive.Baud, drive.Parity, drive.StopBits, e.Message);
                drive.Baud = port.BaudRate;
                drive.Parity = port.Parity;
                drive.StopBits = port.StopBits;
            }
        }

        /// <summary>
        /// Modbus RTU CRC-16: initial value 0xFFFF, reflected polynomial 0xA001. Run over a frame that
        /// ends in its CRC it gives 0.
        /// </summary>
        public static ushort Crc(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }

        /// <summary>
        /// Appends the CRC, low byte first.
        /// </summary>
        static byte[] AddCrc(byte[] frame)
        {
            ushort crc = Crc(frame, frame.Length);
            byte[] result = new byte[frame.Length + 2];
            frame.CopyTo(result, 0);
            result[frame.Length] = (byte)crc;
            result[frame.Length + 1] = (byte)(crc >> 8);
            return result;
        }

        static string Hex(byte[] data)
        {
            return BitConverter.ToString(data).Replace('-', ' ');
        }
    }
}
