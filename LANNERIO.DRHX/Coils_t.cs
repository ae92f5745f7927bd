using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANNERIO.DV.Common;
using LANNERIO.ModBus;
using log4net;
using System.Reflection;

namespace LANNERIO.DRHX
{
    /// <summary>
    /// Data structure that holds BIT/Coil values.
    /// </summary>
    public class Coils_t
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private bool[] data;

        /// <summary>
        /// Firmware version of DRHX registers.
        /// </summary>
        public Version_t Version { get; private set; }

        /// <summary>
        /// Raw data.
        /// </summary>
        public bool[] Data { get { return data; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public Coils_t()
        {
            // This constructor sizes the array for the largest coil count and leaves Version
            // unset.
            data = new bool[DRHX.GetCoilCountMax()];
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="version">Firmware version of driving controler</param>
        public Coils_t(Version_t version)
        {
            data = new bool[DRHX.GetCoilCount(version)];
            Version = version;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="version">Firmware version of driving controler</param>
        /// <param name="data">Intput boolean array</param>
        public Coils_t(Version_t version, bool[] data)
        {
            this.data = data;

            // The array is adopted without copying and then resized to the coil count for this
            // version. Array.Resize pads with false or truncates, and it replaces the reference,
            // so the caller's array is no longer shared after a resize.
            if (this.data.Length != DRHX.GetCoilCount(version))
            {
                System.Array.Resize(ref this.data, DRHX.GetCoilCount(version));
            }

            Version = version;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="version">Firmware version of driving controler</param>
        /// <param name="data">Input byte array</param>
        public Coils_t(Version_t version, byte[] data) :
            this(version, data.GetBoolArrayFromBitMap(0, DRHX.GetCoilCount(version)))
        {
        }

        /// <summary>
        /// Converts speed to raw speed.
        /// </summary>
        /// <param name="speed">Speed in RPM</param>
        /// <param name="HighSpeedResolution">Register State</param>
        /// <returns>16 bit speed value to be sent to the speed controller</returns>
        public static ushort ConvertSpeedToRaw(double speed, bool HighSpeedResolution)
        {
            if (!HighSpeedResolution) // High speed resolution bit not enabled.
            {
                // Rounded to the nearest step, so 12.34 RPM becomes 123. Speeds above 6553.5 RPM
                // do not fit in 16 bits.
                return (ushort)Math.Round(speed * 10);
            }
            else
            {
                // Rounded as well: 0.29 RPM gives 28.999... and becomes 29. The 16-bit limit drops
                // to 655.35 RPM in this mode.
                return (ushort)Math.Round(speed * 100);
            }
        }

        /// <summary>
        /// Converts speed to raw speed.
        /// Used in communication with the driving controller.
        /// Low resolution : real value * 10
        /// High resolution : real value * 100
        /// </summary>
        /// <param name="speed">Speed in RPM</param>
        /// <returns>16 bit speed value to be sent to the speed controller</returns>
        public ushort ConvertSpeedToRaw(double speed)
        {
            // Firmware below 203 is always treated as low resolution, whatever the
            // HighSpeedResolution_Enable coil holds.
            if ((ushort)Version >= 203)
            {
                return ConvertSpeedToRaw(speed, this[CoilBits.HighSpeedResolution_Enable]);
            }
            else
            {
                return ConvertSpeedToRaw(speed, false);
            }
        }

        /// <summary>
        /// Converts speed to real speed.
        /// 
        /// </summary>
        /// <param name="speed">Speed in RPM</param>
        /// <param name="HighSpeedResolution">Has Hight speed resolution bit bit set?</param>
        /// <returns>Real speed value</returns>
        public static double ConvertSpeedToReal(ushort speed, bool HighSpeedResolution)
        {
            if (!HighSpeedResolution) // High speed resolution bit not enabled.
            {
                // Inverse of the low-resolution scaling: 123 gives 12.3 RPM.
                return speed / 10.0;
            }
            else
            {
                // 1234 gives 12.34 RPM.
                return speed / 100.0;
            }
        }

        /// <summary>
        /// Converts speed to real speed.
        /// </summary>
        /// <param name="speed">Speed in RPM</param>
        /// <returns>Real speed value</returns>
        public double ConvertSpeedToReal(ushort speed)
        {
            // Must use the same version threshold as ConvertSpeedToRaw so that a round trip scales
            // consistently.
            if ((ushort)Version >= 203)
            {
                return ConvertSpeedToReal(speed, this[CoilBits.HighSpeedResolution_Enable]);
            }
            else
            {
                return ConvertSpeedToReal(speed, false);
            }
        }

        /// <summary>
        /// Returns the value of the addressed coil/input bit. 
        /// </summary>
        /// <param name="register">Starts with 0.</param>
        public bool this[CoilBits register]
        {
            get
            {
                return this[(int)register];
            }
            set
            {
                this[(int)register] = value;
            }
        }

        /// <summary>
        /// Returns the value of the addressed coil/input bit. 
        /// </summary>
        /// <param name="register">Starts with 0.</param>
        public bool this[int register]
        {
            get
            {
                // Reads past the end of the array return false, so coils missing on older firmware
                // read as off. Writes are not range-checked this way, and an index past the end
                // throws.
                if (register >= data.Length)
                {
                    return false;
                }
                return data[register];
            }
            set
            {
                data[register] = value;
            }
        }

        /// <summary>
        /// RotorGuard modes.
        /// Possible values are:
        /// • Protection disabled
        /// • Internal protection
        /// • External protection
        /// • Internal and external protection
        /// </summary>
        [Flags]
        public enum RotorGuardMode_t : byte
        {
            /// <summary>
            /// These are bit flags: bit 0 is internal and bit 1 is external, and 3 means both.
            /// </summary>
            Disabled = 0,
            Internal = 1,
            External = 2,
            Internal_and_External = 3
        }

        /// <summary>
        /// RotorGuard modes.
        /// Possible values are:
        /// • Protection disabled
        /// • Internal protection
        /// • External protection
        /// • Internal and external protection
        /// </summary>
        /// <remarks>
        /// Register contains inverted values. To simplify logic of access, inverted values handled in this class.
        /// </remarks>
        public RotorGuardMode_t RotorGuardMode
        {
            get
            {
                // Combines the two coils into bit 0 (internal) and bit 1 (external). Both coils
                // clear gives Internal (1), and both set gives External (2).
                return (RotorGuardMode_t)(
                    (this[CoilBits.RotorGuardInternalEnableInverted] ? 0 : 1) |
                    (this[CoilBits.RotorGuardExternalEnableInverted] ? 2 : 0));
            }
            set
            {
                // The internal coil is stored inverted: it is cleared to enable internal
                // protection.
                this[CoilBits.RotorGuardInternalEnableInverted] = ((byte)value & 0x01) != 1;
                // Unlike the internal coil, this coil is read and written non-inverted. When it is
                // set, the getter reports external protection.
                this[CoilBits.RotorGuardExternalEnableInverted] = ((byte)value & 0x02) == 2;
            }
        }

        /// <summary>
        /// Converter from enum to user readable string.
        /// </summary>
        /// <param name="RotorGuardMode">Enum to convert</param>
        /// <returns>User readable settings</returns>
        public static string RotorGuardModeToString(RotorGuardMode_t RotorGuardMode)
        {
            switch (RotorGuardMode)
            {
                case RotorGuardMode_t.Disabled: return "Disabled";
                case RotorGuardMode_t.External: return "External";
                case RotorGuardMode_t.Internal: return "Internal";
                case RotorGuardMode_t.Internal_and_External: return "Internal and External";
                // Values outside the four defined combinations throw, for example a cast byte of 4
                // or more.
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Rotation direction enum.
        /// </summary>
        public enum RotationDirection_t
        {
            CW,
            CCW
        }

        /// <summary>
        /// Rotation direction.
        /// </summary>
        public RotationDirection_t RotationDirection
        {
            get
            {
                // A cleared direction coil means clockwise.
                if (this[CoilBits.DirectionSwitch] == false)
                {
                    return RotationDirection_t.CW;
                }
                return RotationDirection_t.CCW;
            }
            set
            {
                // Only CCW sets the coil, so any other value writes clockwise.
                this[CoilBits.DirectionSwitch] = value == RotationDirection_t.CCW;
            }
        }
        /// <summary>
        /// Converter from enum to user readable string.
        /// </summary>
        /// <param name="r">Enum to convert</param>
        /// <returns>User readable settings</returns>
        public static string RotationDirectionToString(RotationDirection_t r)
        {
            switch (r)
            {
                case RotationDirection_t.CW: return "Clockwise";
                case RotationDirection_t.CCW: return "Counter Clockwise";
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Speed control source enum.
        /// </summary>
        public enum SpeedControlSource_t
        {
            Protocol,
            Analog,
            Auto,
        }


        /// <summary>
        /// Converter from enum to user readable string.
        /// </summary>
        /// <param name="r">Enum to convert</param>
        /// <returns>User readable settings</returns>
        public static string SpeedControlSourceToString(SpeedControlSource_t r)
        {
            switch (r)
            {
                case SpeedControlSource_t.Protocol: return "Communication Protocol";
                case SpeedControlSource_t.Analog: return "Analog input";
                case SpeedControlSource_t.Auto: return "Autodetect";
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Handle values of register to make interpretation of those values simpler.
        /// Analog bit is only meaningfull when autodetection of control source is disabled.
        /// </summary>
        /// <param name="AUTODETECT_CONTROL_MODE">Autodetect control source</param>
        /// <param name="CONTROL_ANALOG_INPUT">Analog control source</param>
        /// <returns>Enum that simplify queries about settings</returns>
        public static SpeedControlSource_t SpeedControlSourceFromCoils(bool AUTODETECT_CONTROL_MODE, bool CONTROL_ANALOG_INPUT)
        {
            // Autodetect takes precedence, so the analog coil is meaningless while autodetect is
            // set.
            if (AUTODETECT_CONTROL_MODE)
            {
                return SpeedControlSource_t.Auto;
            }
            else
            {
                if (CONTROL_ANALOG_INPUT)
                {
                    return SpeedControlSource_t.Analog;
                }
                else
                {
                    return SpeedControlSource_t.Protocol;
                }
            }
        }

        /// <summary>
        /// Speed control source.
        /// </summary>
        public SpeedControlSource_t SpeedControlSource
        {
            get
            {
                return SpeedControlSourceFromCoils(this[CoilBits.AUTODETECT_CONTROL_MODE], this[CoilBits.CONTROL_ANALOG_INPUT]);
            }
            set
            {
                // Selecting Auto clears the analog coil, so any earlier Analog choice is lost.
                this[CoilBits.AUTODETECT_CONTROL_MODE] = value == SpeedControlSource_t.Auto;
                this[CoilBits.CONTROL_ANALOG_INPUT] = value == SpeedControlSource_t.Analog;
            }
        }

        /// <summary>
        /// Start voltage choice.
        /// </summary>
        public enum StartVoltage_t
        {
            /// <summary>
            /// 2VDC
            /// </summary>
            _2V,
            /// <summary>
            /// 1VDC
            /// </summary>
            _1V
        }

        /// <summary>
        /// Converter from enum to user readable string.
        /// </summary>
        /// <param name="r">Enum to convert</param>
        /// <returns>User readable settings</returns>
        public static string AnalogStartVoltageToString(StartVoltage_t r)
        {
            switch (r)
            {
                case StartVoltage_t._1V: return "1V";
                case StartVoltage_t._2V: return "2V";
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Start voltage for analog control.
        /// </summary>
        public StartVoltage_t StartVoltage
        {
            get
            {
                // Firmware up to 210 has no start-voltage coil, so it always reports 2V.
                if ((ushort)this.Version <= 210)
                {
                    return StartVoltage_t._2V;
                }

                if (this[CoilBits.StartVoltage_1or2VDC] == false)
                {
                    return StartVoltage_t._2V;
                }

                return StartVoltage_t._1V;
            }
            set
            {
                // On firmware up to 210 the write is silently ignored, and reading back still
                // gives 2V.
                if ((ushort)this.Version > 210)
                {
                    this[CoilBits.StartVoltage_1or2VDC] = value == StartVoltage_t._1V;
                }
            }
        }

        /// <summary>
        /// Resolution of speed control.
        /// </summary>
        public enum HighSpeedResolution_t
        {
            /// <summary>
            /// Spped resolution is 0.1RPM
            /// </summary>
            LowResolution,
            /// <summary>
            /// Spped resolution is 0.01RPM
            /// </summary>
            HighResolution
        }

        /// <summary>
        /// High speed resolution.
        /// </summary>
        public HighSpeedResolution_t HighSpeedResolution
        {
            get
            {
                // This reports the coil as stored, even on firmware below 203, where the speed
                // conversions ignore it.
                if (this[CoilBits.HighSpeedResolution_Enable] == false)
                {
                    return HighSpeedResolution_t.LowResolution;
                }

                return HighSpeedResolution_t.HighResolution;
            }
            set
            {
                this[CoilBits.HighSpeedResolution_Enable] = value == HighSpeedResolution_t.HighResolution;
            }
        }

        /// <summary>
        /// Converter from enum to user readable string.
        /// </summary>
        /// <param name="r">Enum to convert</param>
        /// <returns>User readable settings</returns>
        public static string HighSpeedResolution_tToString(HighSpeedResolution_t r)
        {
            switch (r)
            {
                case HighSpeedResolution_t.LowResolution: return "Low Resolution(1 digit after dot)";
                case HighSpeedResolution_t.HighResolution: return "High Resolution(2 digit after dot)";
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Start stop start stop coils enum definition
        /// </summary>
        public enum StartStopSource_t
        {
            /// <summary>
            /// Basic digital input.
            /// </summary>
            Digital,
            /// <summary>
            /// Analog input.
            /// 1.1v - stop
            /// 1.9v - run
            /// </summary>
            Analog
        }

        /// <summary>
        /// Converter from enum to user readable string.
        /// </summary>
        /// <param name="r">Enum to convert</param>
        /// <returns>User readable settings</returns>
        public static string StartStopSourceToString(StartStopSource_t r)
        {
            switch (r)
            {
                case StartStopSource_t.Digital: return "Digital input";
                case StartStopSource_t.Analog: return "Analog input > 1,1V";
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Start Stop source.
        /// </summary>
        public StartStopSource_t StartStopSource
        {
            get
            {
                if (this[CoilBits.ANALOG_START_STOP_MODE] == false)
                {
                    return StartStopSource_t.Digital;
                }
                else
                {
                    return StartStopSource_t.Analog;
                }
            }
            set
            {
                this[CoilBits.ANALOG_START_STOP_MODE] = value == StartStopSource_t.Analog;
            }
        }

        /// <summary>
        /// Speed compensation enum.
        /// </summary>
        public enum SpeedCompensation_t
        {
            Linear,
            Nonlinear
        }
        /// <summary>
        /// Converter from enum to user readable string.
        /// </summary>
        /// <param name="r">Enum to convert</param>
        /// <returns>User readable settings</returns>
        public static string SpeedCompensation_tToString(SpeedCompensation_t r)
        {
            switch (r)
            {
                case SpeedCompensation_t.Linear: return "Linear (Modbus Control)";
                case SpeedCompensation_t.Nonlinear: return "Non Linear (Modbus Control)";
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Speed compensation
        /// </summary>
        public SpeedCompensation_t SpeedCompensation
        {
            get
            {
                // A set SPEED_COMP coil means Linear and a cleared coil means Nonlinear.
                if (this[CoilBits.SPEED_COMP] == true)
                {
                    return SpeedCompensation_t.Linear;
                }
                else
                {
                    return SpeedCompensation_t.Nonlinear;
                }
            }
            set
            {
                this[CoilBits.SPEED_COMP] = value == SpeedCompensation_t.Linear;
            }
        }
        /// <summary>
        /// Protocols
        /// </summary>
        public enum Protocol_t : byte
        {
            /// <summary>
            /// The numeric values are separate from the ProtocolAutodetect_t flags. Convert with
            /// ProtocolToProtocolAutodetectFlag rather than casting.
            /// </summary>
            ModbusOJ = 0,
            ModbusAlternative = 1,
            BACnet = 2
        }

        /// <summary>
        /// Converter from enum to user readable string.
        /// </summary>
        /// <param name="r">Enum to convert</param>
        /// <returns>User readable settings</returns>
        public static string ProtocolToString(Protocol_t r)
        {
            switch (r)
            {
                case Protocol_t.ModbusOJ: return "LANNERIO Default";
                case Protocol_t.ModbusAlternative: return "Alternative Modbus";
                case Protocol_t.BACnet: return "BACnet";
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Current protocol
        /// </summary>
        public Protocol_t ActiveProtocol
        {
            get
            {
                // On BACnet-capable firmware, BACnet is reported only when both coils are set.
                // BACnet_Enable set on its own reads as ModbusOJ, and the setter writes both coils
                // to match.
                if (DRHX.HasBACnet(Version))
                {
                    if (this[CoilBits.ALTERNATIVE_MODBUS_MODE] == false && this[CoilBits.BACnet_Enable] == false)
                    {
                        return Protocol_t.ModbusOJ;
                    }
                    else if (this[CoilBits.ALTERNATIVE_MODBUS_MODE] == true && this[CoilBits.BACnet_Enable] == false)
                    {
                        return Protocol_t.ModbusAlternative;
                    }
                    else if (this[CoilBits.ALTERNATIVE_MODBUS_MODE] == false && this[CoilBits.BACnet_Enable] == true)
                    {
                        return Protocol_t.ModbusOJ;

                    }
                    // Dirty stuff because of weired implementation of firmware
                    else if (this[CoilBits.ALTERNATIVE_MODBUS_MODE] == true && this[CoilBits.BACnet_Enable] == true)
                    {
                        return Protocol_t.BACnet;
                    }
                    else
                    {
                        return Protocol_t.ModbusOJ;
                    }
                }
                else
                {
                    if (this[CoilBits.ALTERNATIVE_MODBUS_MODE] == true)
                    {
                        return Protocol_t.ModbusAlternative;
                    }
                    else
                    {
                        return Protocol_t.ModbusOJ;
                    }
                }
            }
            set
            {
                if (DRHX.HasBACnet(Version))
                {
                    switch (value)
                    {
                        case Protocol_t.ModbusOJ:
                            this[CoilBits.ALTERNATIVE_MODBUS_MODE] = false;
                            this[CoilBits.BACnet_Enable] = false;
                            break;
                        case Protocol_t.ModbusAlternative:
                            this[CoilBits.ALTERNATIVE_MODBUS_MODE] = true;
                            this[CoilBits.BACnet_Enable] = false;
                            break;
                        // BACnet needs ALTERNATIVE_MODBUS_MODE set as well, which mirrors the
                        // getter's mapping.
                        case Protocol_t.BACnet:
                            this[CoilBits.ALTERNATIVE_MODBUS_MODE] = true;
                            this[CoilBits.BACnet_Enable] = true;
                            break;
                        default:
                            throw new NotImplementedException("Protocol: " + value + " is not implemented");
                    }
                }
                else
                {
                    // Without BACnet only the alternative-mode coil exists. Any value other than
                    // ModbusOJ, including BACnet, selects ModbusAlternative.
                    if (value == Protocol_t.ModbusOJ)
                    {
                        this[CoilBits.ALTERNATIVE_MODBUS_MODE] = false;
                    }
                    else
                    {
                        this[CoilBits.ALTERNATIVE_MODBUS_MODE] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Convers protocol autodetect flag to a protocol
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static Protocol_t ProtocolAutodetectFlagToProtocol(ProtocolAutodetect_t r)
        {
            switch (r)
            {
                // None has no protocol of its own and maps to ModbusOJ, the same as a cleared
                // active-protocol setting.
                case ProtocolAutodetect_t.None:
                case ProtocolAutodetect_t.ModbusOJ: return Protocol_t.ModbusOJ;
                case ProtocolAutodetect_t.ModbusAlternative: return Protocol_t.ModbusAlternative;
                case ProtocolAutodetect_t.BACnet: return Protocol_t.BACnet;
                // Combined flags are not accepted here; pass a single flag only.
                default: throw new ArgumentException("Unknown protocol:" + r, "r");
            }
        }

        /// <summary>
        /// Convers protocol to a protocol autodetect flag
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static ProtocolAutodetect_t ProtocolToProtocolAutodetectFlag(Protocol_t r)
        {
            switch (r)
            {
                case Protocol_t.ModbusOJ: return ProtocolAutodetect_t.ModbusOJ;
                case Protocol_t.ModbusAlternative: return ProtocolAutodetect_t.ModbusAlternative;
                case Protocol_t.BACnet: return ProtocolAutodetect_t.BACnet;
                default: throw new ArgumentException("Unknown protocol:" + r, "r");
            }
        }

        /// <summary>
        /// Converter from enum to user readable string.
        /// </summary>
        /// <param name="r">Enum to convert</param>
        /// <returns>User readable settings</returns>
        public static string ProtocolAutodetectToString(ProtocolAutodetect_t r)
        {
            StringBuilder sb = new StringBuilder();
            bool showcomma = false;

            // None is handled first because HasFlag(None) is true for every value.
            if (r == ProtocolAutodetect_t.None)
            {
                return "None";
            }

            // Enum.GetValues returns the flags in ascending order, so the text always lists
            // ModbusOJ, then Alternative, then BACnet.
            List<ProtocolAutodetect_t> p = Enum.GetValues(typeof(ProtocolAutodetect_t)).Cast<ProtocolAutodetect_t>().ToList();
            p.Remove(ProtocolAutodetect_t.None);

            foreach (ProtocolAutodetect_t a in p)
            {
                // Each flag in the combination is listed once. For example, 5 gives "LANNERIO
                // Default, BACnet".
                if (r.HasFlag(a))
                {
                    if (showcomma) sb.Append(", ");
                    sb.Append(ProtocolToString(ProtocolAutodetectFlagToProtocol(a)));
                    showcomma = true;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns avariable protocols modes for particular version
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static ProtocolAutodetect_t GetAvariableProtocolAutodetectModes(Version_t version)
        {
            // Both Modbus variants are always offered, and BACnet is added only on firmware that
            // supports it.
            ProtocolAutodetect_t p = ProtocolAutodetect_t.ModbusOJ | ProtocolAutodetect_t.ModbusAlternative;

            if (DRHX.HasBACnet(version))
            {
                p |= ProtocolAutodetect_t.BACnet;
            }

            return p;
        }

        /// <summary>
        /// Returns list of combinations of protocol autodetect modes
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static ProtocolAutodetect_t[] GetListOfCombinationsOfProtocolAutodetectModes(Version_t version)
        {
            List<ProtocolAutodetect_t> protocols = new List<ProtocolAutodetect_t>();
            ProtocolAutodetect_t p = GetAvariableProtocolAutodetectModes(version);
            // The highest flag is 4, so doubling it gives 8. The loop then walks every bit pattern
            // from 1 to 7, which covers all combinations of the three flags.
            byte max = (byte)Enum.GetValues(typeof(ProtocolAutodetect_t)).Cast<ProtocolAutodetect_t>().Max();
            max *= 2;

            for (ProtocolAutodetect_t i = ProtocolAutodetect_t.ModbusOJ; (byte)i < max; i++)
            {
                // Masking with the available modes folds each unsupported combination onto a
                // supported one. Without BACnet the available set is 3, so the patterns 1 to 7
                // become 1,2,3,0,1,2,3. Distinct() later drops the repeats.
                ProtocolAutodetect_t mask = (ProtocolAutodetect_t)((byte)i & (byte)p);

                // A single non-zero protocol is always kept as a fixed choice. A combination is
                // kept only if it includes ModbusOJ, because the ProtocolAutodetect getter always
                // reports ModbusOJ whenever autodetection is on. With BACnet, 6 (ModbusAlternative
                // | BACnet) is dropped, so the result is 1,2,3,4,5,7.
                if (((AutoDetectEnable(mask) == false) && ((byte)mask != 0)) ||
                    (AutoDetectEnable(mask) && mask.HasFlag(ProtocolAutodetect_t.ModbusOJ)))
                {
                    protocols.Add(mask);
                }
            }

            // Distinct keeps the first occurrence, so the order follows the ascending loop
            // counter.
            return protocols.Distinct().ToArray();
        }

        /// <summary>
        /// Protocol autodetect mode byte
        /// </summary>
        [Flags]
        public enum ProtocolAutodetect_t : byte
        {
            /// <summary>
            /// These are bit flags, so combinations mean that autodetection chooses among the
            /// flagged protocols.
            /// </summary>
            None = 0,
            ModbusOJ = 1,
            ModbusAlternative = 2,
            BACnet = 4
        }

        /// <summary>
        /// Protocol autodetect mode
        /// </summary>
        public ProtocolAutodetect_t ProtocolAutodetect
        {
            get
            {
                // On firmware with BACnet, the two coils select one of four fixed sets, and every
                // non-None set includes ModbusOJ. A value written through the setter therefore
                // does not always read back unchanged.
                if (DRHX.HasBACnet(Version))
                {
                    if (this[CoilBits.ADAPTIVE_MODBUS_MODE] == false && this[CoilBits.BACnet_Auto_Enable] == false)
                    {
                        return ProtocolAutodetect_t.None;
                    }
                    else if (this[CoilBits.ADAPTIVE_MODBUS_MODE] == true && this[CoilBits.BACnet_Auto_Enable] == false)
                    {
                        return ProtocolAutodetect_t.ModbusOJ | ProtocolAutodetect_t.ModbusAlternative;
                    }
                    else if (this[CoilBits.ADAPTIVE_MODBUS_MODE] == false && this[CoilBits.BACnet_Auto_Enable] == true)
                    {
                        return ProtocolAutodetect_t.ModbusOJ | ProtocolAutodetect_t.BACnet;
                    }
                    else
                    {
                        return ProtocolAutodetect_t.ModbusOJ | ProtocolAutodetect_t.ModbusAlternative | ProtocolAutodetect_t.BACnet;
                    }
                }
                else
                {
                    if (this[CoilBits.ADAPTIVE_MODBUS_MODE] == false)
                    {
                        return ProtocolAutodetect_t.None;
                    }
                    else
                    {
                        return ProtocolAutodetect_t.ModbusOJ | ProtocolAutodetect_t.ModbusAlternative;
                    }
                }
            }
            set
            {
                if (DRHX.HasBACnet(Version))
                {
                    // The ModbusOJ flag is ignored here. Only the ModbusAlternative and BACnet
                    // flags pick the two coils, so the getter returns ModbusOJ added to whatever
                    // was written. For example, writing 2 reads back as 3.
                    if (value.HasFlag(ProtocolAutodetect_t.ModbusAlternative) == false && value.HasFlag(ProtocolAutodetect_t.BACnet) == false)
                    {
                        this[CoilBits.ADAPTIVE_MODBUS_MODE] = false;
                        this[CoilBits.BACnet_Auto_Enable] = false;
                    }
                    else if (value.HasFlag(ProtocolAutodetect_t.ModbusAlternative) == true && value.HasFlag(ProtocolAutodetect_t.BACnet) == false)
                    {
                        this[CoilBits.ADAPTIVE_MODBUS_MODE] = true;
                        this[CoilBits.BACnet_Auto_Enable] = false;
                    }
                    else if (value.HasFlag(ProtocolAutodetect_t.ModbusAlternative) == false && value.HasFlag(ProtocolAutodetect_t.BACnet) == true)
                    {
                        this[CoilBits.ADAPTIVE_MODBUS_MODE] = false;
                        this[CoilBits.BACnet_Auto_Enable] = true;
                    }
                    else
                    {
                        this[CoilBits.ADAPTIVE_MODBUS_MODE] = true;
                        this[CoilBits.BACnet_Auto_Enable] = true;
                    }
                }
                else
                {
                    if (value.HasFlag(ProtocolAutodetect_t.ModbusAlternative))
                    {
                        this[CoilBits.ADAPTIVE_MODBUS_MODE] = true;
                    }
                    else
                    {
                        this[CoilBits.ADAPTIVE_MODBUS_MODE] = false;
                    }
                }
            }
        }

        /// <summary>
        /// check if autodetection needs to be enabled in this state
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static bool AutoDetectEnable(ProtocolAutodetect_t r)
        {
            int quantity = 0;

            // Counts the set bits of the flag byte. More than one protocol means the drive must
            // autodetect, so 3 (ModbusOJ | ModbusAlternative) gives true and a single flag such as
            // 4 gives false. None gives zero bits, so it is false as well.
            for (int i = (byte)r; i != 0; i >>= 1)
            {
                if ((i & 1) != 0)
                {
                    quantity++;
                }
            }

            return quantity > 1;
        }

                
        /// <summary>
        /// Sets active procotol and autodetect procotol
        /// </summary>
        /// <param name="p">Protocol</param>
        public void SetActiveProtocolAndAutodetection(ProtocolAutodetect_t p)
        {
            // With more than one protocol, only the autodetect coils change and the
            // active-protocol coils keep their previous values. With a single protocol,
            // autodetection is turned off first and then the active protocol is set. None maps to
            // ModbusOJ in that case.
            if (AutoDetectEnable(p))
            {
                this.ProtocolAutodetect = p;
            }
            else
            {
                this.ProtocolAutodetect = ProtocolAutodetect_t.None;
                this.ActiveProtocol = ProtocolAutodetectFlagToProtocol(p);
            }
        }

        /// <summary>
        /// Returns active procotol and autodetect procotol
        /// </summary>
        /// <returns></returns>
        public ProtocolAutodetect_t GetActiveProtocolAndAutodetection()
        {
            // This is the inverse of SetActiveProtocolAndAutodetection. When autodetection is off,
            // the active protocol is returned as a single flag, so None is never returned.
            if (AutoDetectEnable(this.ProtocolAutodetect))
            {
                return this.ProtocolAutodetect;
            }
            else
            {
                return ProtocolToProtocolAutodetectFlag(this.ActiveProtocol);
            }
        }
    }
}
