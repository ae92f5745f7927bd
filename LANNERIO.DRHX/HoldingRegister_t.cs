/*
 * Wraps an array of 16-bit holding register words and offers typed views over it: baud rate, stop
 * bits, parity, switch mode, digital and analog I/O, relay and thermistor settings, retry count, a
 * BACnet instance number spread over two words, and the drive type. Each typed property reads and
 * writes through the int indexer, so the typed views and raw register access share one array and
 * always see each other's changes. Static helpers turn each configuration enum into display text
 * and map a raw drive type word to DriveTypeEnum. Register positions come from the HoldingRegister
 * enum, and array sizes come from DRHX.
 */
using System;
using System.Resources;
using System.IO.Ports; //for StopBits used in StopBit property

namespace LANNERIO.DRHX
{
    public class HoldingRegister_t
    {
        public const ushort LastPublic = 4095;
        /// <summary>
        /// Backing words indexed by register number; its length is set once by the constructor and
        /// never changes. The accessors do no bounds check of their own, so an index past the end
        /// throws IndexOutOfRangeException from the array.
        /// </summary>
        ushort[] data;
        public LANNERIO.DV.Common.Version_t Version { get; private set; }       
        /// <summary>
        /// Sizes the array for the largest holding register count and leaves Version at its
        /// default, so any register the enum names fits whatever the firmware turns out to be.
        /// </summary>
        public HoldingRegister_t()
        {
            data = new ushort[DRHX.GetHoldingRegisterCountMax()];
        }
        /// <summary>
        /// Sizes the array to exactly the register count for the given version, so registers above
        /// that count cannot be read or written.
        /// </summary>
        public HoldingRegister_t(LANNERIO.DV.Common.Version_t ver)
        {
            data = new ushort[DRHX.GetHoldingRegisterCount(ver)];
            Version = ver;
        }
        /// <summary>
        /// Keeps the caller's array as is, with no copy and no length check against ver. Writes
        /// through this object show up in the caller's array, and the reverse is also true.
        /// </summary>
        public HoldingRegister_t(LANNERIO.DV.Common.Version_t ver, ushort[] data)
        {
            this.data = data;
            Version = ver;
        }
        /// <summary>
        /// Casts the register to its number and defers to the int indexer, so both indexers share
        /// the same bounds behaviour.
        /// </summary>
        public ushort this[HoldingRegister register]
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
        public ushort this[int register]
        { 
            get
            {
                return data[register];
            }
            set
            {
                data[register] = value;
            }
        }
        public int Baudrate
        {
            get
            {
                // The register holds an index into BaudRateList, not a rate: a stored 2 reads as
                // 38400, and a stored 5 or more reads as -1 instead of throwing.
                int baudrate = -1;               
                if (this[HoldingRegister.BaudRate] < BaudRateList().Length)
                {
                    baudrate = BaudRateList()[this[HoldingRegister.BaudRate]];
                }
                return baudrate;
            }
            set
            {
                // Writing 19200 stores index 1. A rate missing from the list, such as 14400,
                // throws ArgumentOutOfRangeException and leaves the register unchanged.
                int baudrate_index = BaudRateToIndex(value);
                if (baudrate_index != -1)
                {
                    this[HoldingRegister.BaudRate] = (ushort) baudrate_index;
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                } 
            }
        }
        /// <summary>
        /// Returns a new array on each call, so a caller that edits the result does not affect
        /// later calls. The order of the list defines the index stored in the register.
        /// </summary>
        public static int[] BaudRateList()
        {
            return new int[] { 9600, 19200, 38400, 57600, 115200 };
        }
        /// <summary>
        /// Returns the rate's position in BaudRateList, or -1 when it is absent: 57600 gives 3 and
        /// 14400 gives -1.
        /// </summary>
        public static int BaudRateToIndex(int baudrate)
        {
            return Array.IndexOf(BaudRateList(), baudrate);
        }
        /// <summary>
        /// Parses text input first: "115200" gives 4, while text that Int32.TryParse rejects, such
        /// as "fast" or null, gives -1, the same as an unlisted rate.
        /// </summary>
        public static int BaudRateToIndex(string baudrate)
        {
            int baudrate_int;
            if (Int32.TryParse(baudrate, out baudrate_int))
            {
                return BaudRateToIndex(baudrate_int);
            }
            else
            {
                return -1;
            }
        }
        public StopBits StopBit 
        {
            get
            {
                // Register value 1 reads as One and 2 reads as Two. Any other word, including 0,
                // also reads as One, so the getter never fails on an unexpected value.
                if (this[HoldingRegister.StopBits] == 1)
                {
                    return StopBits.One;
                }
                else if (this[HoldingRegister.StopBits] == 2)
                {
                    return StopBits.Two;
                }
                else
                { 
                  return StopBits.One;
                }
            }
            set
            {
                // Only One and Two have a register code. None and OnePointFive throw
                // ArgumentOutOfRangeException, and the register keeps its old value.
                if (value == StopBits.One)
                {
                    this[HoldingRegister.StopBits] = 1;
                }
                else if (value == StopBits.Two)
                {
                    this[HoldingRegister.StopBits] = 2;
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException();
                }              
            }
        }
        public Parity Parity
        {
            get
            { 
                // Register codes 0, 1 and 2 map to None, Odd and Even. Any other word falls to the
                // default branch and reads as None.
                switch (this[HoldingRegister.Parity])
                {
                    case 0:
                        return Parity.None;
                    case 1:
                        return Parity.Odd;
                    case 2:
                        return Parity.Even;
                    default:
                        return Parity.None;
                }            
            }
            set
            {
                // Mark and Space have no register code and throw ArgumentOutOfRangeException, with
                // the register left unchanged.
                if (value == Parity.None)
                {
                    this[HoldingRegister.Parity] = 0;
                }
                else if (value == Parity.Odd)
                {
                    this[HoldingRegister.Parity] = 1;
                }
                else if (value == Parity.Even)
                {
                    this[HoldingRegister.Parity] = 2;
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException();
                }            
            }
        }
        /// <summary>
        /// Member values are the raw register codes, so the setter below can store them with a
        /// plain cast.
        /// </summary>
        public enum SwitchMode_t : ushort
        { 
            AutoFreq = 0,
            freq8khz = 1,
            freq10khz = 2,
        }
        public SwitchMode_t SwitchMode
        {
            get
            {
                // The raw word goes to ParseEnum together with AutoFreq as the second argument.
                // The setter stores the enum's numeric value with no range check, so any value
                // cast to the enum is written as is.
                return StaticExtentionClass.ParseEnum<SwitchMode_t>(this[HoldingRegister.SwitchMode],SwitchMode_t.AutoFreq);
            }
            set
            {
                this[HoldingRegister.SwitchMode] = (ushort)value;
            }
        }
        /// <summary>
        /// Codes shared by the four digital input registers. The same code may be set on several
        /// inputs at once; IsFixedSpeedSelected looks across all four.
        /// </summary>
        public enum DigitalInputConfig : ushort
        {
            Disabled = 0,
            Start_Stop = 1,
            AlarmReset = 2,
            RotationDerection = 3,
            TestFunction = 4, //reserved
            ExternalRotorGuardSignal = 5,
            EnableExternalRotorGuard = 6,
            FixedSpeed = 7,
            MotorOverHeat = 8
        }

        /// <summary>
        /// The four digital input properties are the same apart from the register each reads and
        /// writes, and each passes Disabled to ParseEnum as the second argument.
        /// </summary>
        public DigitalInputConfig DigitalInputConfig1
        {
            get
            {
                return StaticExtentionClass.ParseEnum<DigitalInputConfig>(this[HoldingRegister.DigitalInConfig_1], DigitalInputConfig.Disabled);
            }
            set
            {
                this[HoldingRegister.DigitalInConfig_1] = (ushort)value;
            }
        }
        public DigitalInputConfig DigitalInputConfig2
        {
            get
            {
                return StaticExtentionClass.ParseEnum<DigitalInputConfig>(this[HoldingRegister.DigitalInConfig_2], DigitalInputConfig.Disabled);
            }
            set
            {
                this[HoldingRegister.DigitalInConfig_2] = (ushort)value;
            }
        }
        public DigitalInputConfig DigitalInputConfig3
        {
            get
            {
                return StaticExtentionClass.ParseEnum<DigitalInputConfig>(this[HoldingRegister.DigitalInConfig_3], DigitalInputConfig.Disabled);
            }
            set
            {
                this[HoldingRegister.DigitalInConfig_3] = (ushort)value;
            }
        }
        public DigitalInputConfig DigitalInputConfig4
        {
            get
            {
                return StaticExtentionClass.ParseEnum<DigitalInputConfig>(this[HoldingRegister.DigitalInConfig_4], DigitalInputConfig.Disabled);
            }
            set
            {
                this[HoldingRegister.DigitalInConfig_4] = (ushort)value;
            }
        }

        /// <summary>
        /// Codes stored in the DigitalOutConfig register; the single output property below casts
        /// them directly.
        /// </summary>
        public enum DigitalOutputConfig : ushort
        { 
            Disabled = 0,
            TachoOut = 1,
            RunningState = 2,
            AlarmOut = 3,
            RunningSpin = 4
        }
        public DigitalOutputConfig DigitalOutputConfig1
        {
            get
            {
                return StaticExtentionClass.ParseEnum<DigitalOutputConfig>(this[HoldingRegister.DigitalOutConfig], DigitalOutputConfig.Disabled);
            }
            set
            {
                this[HoldingRegister.DigitalOutConfig] = (ushort)value;
            }
        }
        /// <summary>
        /// Relay codes as stored in the register. The numbering goes from 0 straight to 2, so a
        /// stored 1 is not a named member of this enum.
        /// </summary>
        public enum RelayConfig : ushort
        { 
            Disabled = 0,
            RunningStart = 2,
            AlarmOut = 3,
            RunningSpinning = 4, 
        }
        /// <summary>
        /// Relay1 and Relay2 use the same enum and differ only in their register; Disabled is the
        /// second argument to ParseEnum.
        /// </summary>
        public RelayConfig Relay1 
        {
            get
            {
                return StaticExtentionClass.ParseEnum<RelayConfig>(this[HoldingRegister.RelayConfig_1], RelayConfig.Disabled);
            }
            set
            {
                this[HoldingRegister.RelayConfig_1] = (ushort)value;
            }
        }
        public RelayConfig Relay2
        {
            get
            {
                return StaticExtentionClass.ParseEnum<RelayConfig>(this[HoldingRegister.RelayConfig_2], RelayConfig.Disabled);
            }
            set
            {
                this[HoldingRegister.RelayConfig_2] = (ushort)value;
            }
        }

        public enum AnalogOutConfig : ushort
        {
            Disabled = 0,
            ActualSpeed = 1
        }
        /// <summary>
        /// The analog output, analog input and thermistor properties follow the same pattern:
        /// ParseEnum on read with Disabled as the second argument, and a raw cast on write.
        /// </summary>
        public AnalogOutConfig AnalogOut1
        {
            get
            {
                return StaticExtentionClass.ParseEnum<AnalogOutConfig>(this[HoldingRegister.AnalogOutConfig_1_IOM], AnalogOutConfig.Disabled);
            }
            set
            {
                this[HoldingRegister.AnalogOutConfig_1_IOM] = (ushort)value;
            }
        }
        public enum AnalogInConfig : ushort 
        {
            Disabled = 0,
            EnableExternRotorGuard = 1,
            SpeedControl = 2
        }
        public AnalogInConfig AnalogIn2
        {
            get
            {
                return StaticExtentionClass.ParseEnum<AnalogInConfig>(this[HoldingRegister.AnalogInConfig_2_IOM], AnalogInConfig.Disabled);
            }
            set
            {
                this[HoldingRegister.AnalogInConfig_2_IOM] = (ushort)value;
            }
        }
        public enum ThermistorConfig : ushort
        {
            Disabled = 0,
            MotorOverheat_PTC = 1        
        }
        public ThermistorConfig Thermistor
        {
            get
            {
                return StaticExtentionClass.ParseEnum<ThermistorConfig>(this[HoldingRegister.ThermistorConfig_IOM], ThermistorConfig.Disabled);
            }
            set
            {
                this[HoldingRegister.ThermistorConfig_IOM] = (ushort)value;
            }
        }
        /// <summary>
        /// Reinterprets the 16-bit word as signed: a stored 65535 reads as -1, and setting -1
        /// stores 65535.
        /// </summary>
        public short NumberOfRetries
        {
            get
            {
                return (short)this[HoldingRegister.NumberOfRetries];
            }
            set
            {
                this[HoldingRegister.NumberOfRetries] = (ushort)value;
            }
        }
        /// <summary>
        /// Display text for the three switch modes. Any other value, such as 7 cast to the enum,
        /// throws a plain Exception.
        /// </summary>
        public static string SwitchMode_tToString(SwitchMode_t type)
        {
            switch (type)
            {
                case SwitchMode_t.AutoFreq:
                    return "Auto";
                case SwitchMode_t.freq8khz:
                    return "8kHz";
                case SwitchMode_t.freq10khz:
                    return "10kHz";
                default:
                    throw new Exception();
            }
        }
        /// <summary>
        /// A value with no case, such as 12 cast to the enum, goes to the default branch and, since
        /// it is undefined, returns "Unknown [12]" instead of throwing.
        /// </summary>
        public static string DigitalInputConfigToString(DigitalInputConfig type)
        {
            string type_string = "";
            switch (type)
            {
                case DigitalInputConfig.Disabled:
                    type_string = "Disabled";
                    break;
                case DigitalInputConfig.Start_Stop:
                    type_string = "Start/Stop";
                    break;
                case DigitalInputConfig.AlarmReset:
                    type_string = "Alarm Reset";
                    break;
                case DigitalInputConfig.RotationDerection:
                    type_string = "Rotation direction";
                    break;
                case DigitalInputConfig.TestFunction:
                    type_string = "TestFunction";
                    break;
                case DigitalInputConfig.ExternalRotorGuardSignal:
                    type_string = "External rotor guard signal";
                    break;
                case DigitalInputConfig.EnableExternalRotorGuard:
                    type_string = "Enable external rotor guard";
                    break;
                case DigitalInputConfig.FixedSpeed:
                    type_string = "Fixed speed";
                    break;
                case DigitalInputConfig.MotorOverHeat:
                    type_string = "Motor overheat";
                    break;
                default:
                    if (Enum.IsDefined(typeof(DigitalInputConfig), type))
                    {
                        type_string = Enum.GetName(typeof(DigitalInputConfig), type);
                    }
                    else
                    {
                        type_string = "Unknown [" + type + "]";
                    }
                    break;
            }
            return type_string;
        }
        /// <summary>
        /// Unlike the input version, a value with no case throws NotImplementedException instead of
        /// returning placeholder text.
        /// </summary>
        public static string DigitalOutputConfigToString(DigitalOutputConfig type)
        {
            switch (type)
            {
                case DigitalOutputConfig.Disabled:
                    return "Disabled";
                case DigitalOutputConfig.TachoOut:
                    return "Tacho out";
                case DigitalOutputConfig.RunningState:
                    return "Running state";
                case DigitalOutputConfig.AlarmOut:
                    return "Alarm out";
                case DigitalOutputConfig.RunningSpin:
                    return "Running spin";
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Display text for the relay states. A stored 1, which has no member, or any other value
        /// without a case throws a plain Exception.
        /// </summary>
        public static string RelayConfigToString(RelayConfig type)
        {
            switch (type)
            {
                case RelayConfig.Disabled:
                    return "Disabled";
                case RelayConfig.RunningStart:
                    return "Started";
                case RelayConfig.AlarmOut:
                    return "Alarm";
                case RelayConfig.RunningSpinning:
                    return "Running";
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Display text for the two analog output codes; any other value throws a plain Exception.
        /// </summary>
        public static string AnalogOutConfigToString(AnalogOutConfig type)
        {
            switch (type)
            {
                case AnalogOutConfig.Disabled:
                    return "Disabled";
                case AnalogOutConfig.ActualSpeed:
                    return "Actual speed";      
                default:
                    throw new Exception();
            }
        }
        /// <summary>
        /// Undefined values such as 5 cast to the enum return "Unknown [5]" and do not throw.
        /// </summary>
        public static string ThermistorConfigToString(ThermistorConfig type)
        {
            string type_string = "";
            switch (type)
            {
                case ThermistorConfig.Disabled:
                    type_string = "Disabled";
                    break;
                case ThermistorConfig.MotorOverheat_PTC:
                    type_string = "Enable motor overheat";
                    break;
                default:
                    if (Enum.IsDefined(typeof(ThermistorConfig), type))
                    {
                        type_string = Enum.GetName(typeof(DigitalInputConfig), type);
                    }
                    else
                    {
                        type_string = "Unknown [" + type + "]";
                    }
                    break;
            }
            return type_string;
        }
        /// <summary>
        /// Display text for the three analog input codes; any other value throws a plain Exception.
        /// </summary>
        public static string AnalogInConfigToString(AnalogInConfig type)
        {
            switch (type)
            {
                case AnalogInConfig.Disabled:
                    return "Disabled";
                case AnalogInConfig.EnableExternRotorGuard:
                    return "Enable extern rotor guard";
                case AnalogInConfig.SpeedControl:
                    return "Speed control 0/4-20mA"; 
                default:
                    throw new Exception();
            }
        }

        public int BACnetDeviceObjectInstance
        {
            get 
            {
                // The instance number spans two registers with HIGH holding the high word: HIGH = 1
                // and LOW = 2 read as 65538.
                int objectInstance = this[HoldingRegister.BACnetDeviceObjectInstanceHIGH];
                // The int result can hold 32 bits, so a HIGH word of 0x8000 or more makes the value
                // negative.
                objectInstance = (objectInstance << 16) + this[HoldingRegister.BACnetDeviceObjectInstanceLOW];
                return objectInstance;
            }
            set
            {                
                // LOW takes the low 16 bits and HIGH the next 16, the reverse order of the getter's
                // shift, so a set then get returns the same value.
                this[HoldingRegister.BACnetDeviceObjectInstanceLOW] = (ushort)(value & 0xFFFF);
                this[HoldingRegister.BACnetDeviceObjectInstanceHIGH] = (ushort)(value >> 16 & 0xFFFF);
            }
        }
        /// <summary>
        /// The members are internal codes, not the raw DRHX_Type word; GetDriveType does the
        /// mapping from the word.
        /// </summary>
        public enum DriveTypeEnum : int{
            PM = 0,
            AC_MotorOpenLoop = 1         
        }
 
        /// <summary>
        /// Read-only view built from the DRHX_Type register through GetDriveType, so it can only
        /// ever be PM or AC_MotorOpenLoop.
        /// </summary>
        public DriveTypeEnum DriveType
        {
            get
            {
                return GetDriveType(this[HoldingRegister.DRHX_Type]);
            }
        }

        /// <summary>
        /// True only when DRHX_Type holds 100, because that is the only word that maps to
        /// AC_MotorOpenLoop.
        /// </summary>
        public bool RotationsInHz()
        {
            return RotationsInHz(DriveType);
        }
        /// <summary>
        /// Same test as RotationsInHz: both are true only for the AC open-loop drive type.
        /// </summary>
        public bool IsACMotor()
        {
            return (DriveType == DriveTypeEnum.AC_MotorOpenLoop);
        }

        public static DriveTypeEnum GetDriveType(ushort driveType)
        {
            // Only 100 maps to AC_MotorOpenLoop. Every other word, including 0 and unknown codes,
            // is treated as PM.
            if (driveType == 100)
            {
                return DriveTypeEnum.AC_MotorOpenLoop;
            }
            else
            {
                return DriveTypeEnum.PM;
            }
        }

        /// <summary>
        /// Display text for the two drive types. An undefined value such as 5 cast to the enum
        /// falls to the default branch and returns its number in brackets.
        /// </summary>
        public static string DriveTypeToString(DriveTypeEnum value)
        {
            string retVal = "";
            switch (value)
            {
                case DriveTypeEnum.PM:
                    retVal = "PM Motor";
                    break;
                case DriveTypeEnum.AC_MotorOpenLoop:
                    retVal = "IM/AC Motor, Open loop";
                    break;
                default:
                    if (Enum.IsDefined(typeof(DriveTypeEnum), value))
                    {
                        retVal = Enum.GetName(typeof(DriveTypeEnum), value);
                    }
                    else
                    {
                        retVal = ("Unknowen [" + value + "]");
                    }
                    break;
            }
            return retVal;
        }

        public static bool RotationsInHz(DriveTypeEnum value)
        {
            return (value == DriveTypeEnum.AC_MotorOpenLoop);
        }
        /// <summary>
        /// Overload for a raw register word: 100 gives true, and any other word gives false.
        /// </summary>
        public static bool RotationsInHz(ushort value)
        {
            return RotationsInHz(GetDriveType(value));            
        }


        public bool IsFixedSpeedSelected()
        {
            // True when at least one of the four digital inputs reads as FixedSpeed. Each getter
            // goes through ParseEnum, so this check sees the same values the individual properties
            // return.
            return DigitalInputConfig1.Equals(DigitalInputConfig.FixedSpeed) || DigitalInputConfig2.Equals(DigitalInputConfig.FixedSpeed) || DigitalInputConfig3.Equals(DigitalInputConfig.FixedSpeed) || DigitalInputConfig4.Equals(DigitalInputConfig.FixedSpeed);        
        }

      
    
    }
}
