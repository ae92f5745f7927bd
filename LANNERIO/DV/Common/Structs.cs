/*
 * Value types that pack identifiers and version numbers into 16-bit RAW fields, plus the enums the
 * firmware and product tables are keyed on. They convert between the raw number, display text and
 * the short forms used in file names. UserConfigVariant maps 1 to 65534 to five-digit text and,
 * for small values, to a two-letter code. Version3_t and Version_t split a decimal RAW into dotted
 * parts and treat small values as debug builds; their comparison helpers rank debug above release.
 * HWType is a flag set whose All_ members and aliases are unions of single bits.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace LANNERIO.DV.Common
{
    /// <summary>
    /// A plain pair of 16-bit fields with no checks.
    /// </summary>
    public struct VariantConfigInfo_t
    {
        public UInt16 Variant { get; set; }
        public UInt16 Version { get; set; }
    }

    #region UserConfigVariant

    [Serializable]
    public struct UserConfigVariant : IComparable, IComparable<UserConfigVariant>
    {
        private const string empty_string = "Empty";
        private const string invalid_string = "Invalid";

        /// <summary>
        /// RAW 0 and 65535 are reserved for Empty and Invalid, leaving 1 to 65534 as real variants.
        /// Default equals MinValue.
        /// </summary>
        public static readonly UserConfigVariant Default = new UserConfigVariant(1);
        public static readonly UserConfigVariant MinValue = new UserConfigVariant(1);
        public static readonly UserConfigVariant MaxValue = new UserConfigVariant(65534);
        public static readonly UserConfigVariant Invalid = new UserConfigVariant(65535);
        public static readonly UserConfigVariant Empty = new UserConfigVariant(0);

        /// <summary>
        /// Public and mutable; equality, hashing and ordering all use only this value.
        /// </summary>
        public UInt16 RAW;

        public UserConfigVariant(UInt16 rawValue)
        {
            RAW = rawValue;
        }

        public override string ToString()
        {
            if (RAW == Empty.RAW) return empty_string;
            if (RAW == Invalid.RAW) return invalid_string;
            // Five digits with leading zeros: 27 gives "00027".
            return RAW.ToString("00000");
        }

        public string ToStringFilename()
        {
            // Encodes RAW minus one in base 26, with the first letter counting from 'U' and the
            // second from 'A'. RAW 1 gives "UA" and 27 gives "VA". Only first letters U to Z parse
            // back, so values 1 to 156 round-trip through Parse.
            char p1 = (char)(((RAW - 1) / 26) + 85);
            char p2 = (char)(((RAW - 1) % 26) + 65);
            return p1.ToString() + p2.ToString();
        }

        public string ToStringLong()
        {
            return string.Format("{0} ({1})", ToString(), ToStringFilename());
        }

        private static bool ValidLetter(char c, bool upper)
        {
            if (upper)
                return (c >= 'U') && (c <= 'Z');
            else
                return (c >= 'A') && (c <= 'Z');
        }

        /// <summary>
        /// Checks a two-character code packed into 16 bits: the high byte must be a first letter U
        /// to Z, the low byte a second letter A to Z.
        /// </summary>
        private static bool ValidLetter(UInt16 value)
        {
            return ValidLetter((char)(value >> 8), true) && ValidLetter((char)(value & 0xFF), false);
        }

        /// <summary>
        /// A code is valid only when it has exactly two letters, the first U to Z and the second A
        /// to Z.
        /// </summary>
        private static bool ValidFilenameVariant(string value)
        {
            return (value != null) && value.Length == 2 && ValidLetter(value[0], true) && ValidLetter(value[1], false);
        }

        public static bool operator ==(UserConfigVariant a, UserConfigVariant b)
        {
            return (a.RAW == b.RAW);
        }

        public static bool operator !=(UserConfigVariant a, UserConfigVariant b)
        {
            return (a.RAW != b.RAW);
        }

        public static explicit operator UInt16(UserConfigVariant value)
        {
            return value.RAW;
        }

        public static explicit operator UserConfigVariant(UInt16 value)
        {
            return new UserConfigVariant(value);
        }

        public override bool Equals(object obj)
        {
            return ((obj is UserConfigVariant) && (this == (UserConfigVariant)obj));
        }

        public override int GetHashCode()
        {
            return RAW.GetHashCode();
        }

        /// <summary>
        /// Tries, in order, a decimal number, the words Invalid and Empty in any case, and then a
        /// two-letter code; anything else throws ArgumentOutOfRangeException. Numbers are tried
        /// first, so "00027" gives 27, and "VA" also gives 27.
        /// </summary>
        public static UserConfigVariant Parse(string s)
        {
            UInt16 value = 0;
            s = s.ToUpper();
            if (!UInt16.TryParse(s, out value))
            {
                if (s == invalid_string.ToUpper())
                {
                    value = Invalid.RAW;
                }
                else if (s == empty_string.ToUpper())
                {
                    value = Empty.RAW;
                }
                else if (ValidFilenameVariant(s))
                {
                    // Inverse of ToStringFilename: "VA" gives (86-85)*26 + (65-65+1) = 27.
                    int p1 = s[0] - 85;
                    int p2 = s[1] - 65 + 1;
                    value = (UInt16)(p1 * 26 + p2);
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }

            return new UserConfigVariant(value);
        }

        public static bool TryParse(string s, out UserConfigVariant var)
        {
            bool res = false;
            // On failure the output is Default (RAW 1), not Empty. Null or empty input returns
            // false without calling Parse.
            var = Default;
            if (s != null && s.Length != 0)
            {
                try
                {
                    var = UserConfigVariant.Parse(s);
                    res = true;
                }
                catch
                {
                    res = false;
                }

            }
            return res;
        }

        public int CompareTo(UserConfigVariant other)
        {
            return RAW.CompareTo(other.RAW);
        }

        public int CompareTo(object obj)
        {
            // Returns the RAW difference, computed as int so it cannot overflow. Returns -1 for
            // anything that is not a UserConfigVariant, including null.
            if (obj is UserConfigVariant)
                return RAW - ((UserConfigVariant)obj).RAW;
            return -1;
        }
    }

    #endregion

    #region Version3_t

    [Serializable]
    public struct Version3_t
    {
        /// <summary>
        /// Default and MinValue are RAW 0, which IsDebugVersion treats as a debug version.
        /// </summary>
        public static readonly Version3_t Default = new Version3_t();
        public static readonly Version3_t MinValue = new Version3_t();
        public static readonly Version3_t MaxValue = new Version3_t(65535);

        public UInt16 RAW;

        public bool IsDebugVersion
        {
            get { return GetIsDebugVersion(this); }
        }

        public Version3_t(UInt16 ver)
        {
            RAW = ver;
        }

        public string ToStringFilename()
        {
            return ToStringFilename(RAW);
        }

        public override string ToString()
        {
            return ToString(RAW);
        }

        public static implicit operator Version3_t(UInt16 value)
        {
            return new Version3_t(value);
        }

        public static implicit operator UInt16(Version3_t value)
        {
            return value.RAW;
        }

        /// <summary>
        /// A dot is required, but all dots are then removed and the digits read as one number:
        /// "1.23.45" gives 12345. The digit groups are not checked against the split that ToString
        /// uses.
        /// </summary>
        public static Version3_t Parse(string s)
        {
            if (!s.Contains(".")) throw new ArgumentException();
            s = s.Replace(".", "");
            return new Version3_t(UInt16.Parse(s));
        }

        public static bool TryParse(string s, out Version3_t ver)
        {
            try
            {
                ver = Version3_t.Parse(s);
                return true;
            }
            catch
            {
            }
            // On failure RAW is 0.
            ver = new Version3_t() { RAW = 0 };
            return false;
        }

        public static string ToStringFilename(UInt16 ver)
        {
            return ver.ToString("00000");
        }

        public static string ToString(UInt16 ver)
        {
            // Splits the decimal digits into major, two-digit minor and two-digit revision: 12345
            // gives "1.23.45", and 505 gives "0.05.05".
            var major = ver / 10000;
            var minor = (ver % 10000) / 100;
            var revision = ver % 100;
            return string.Format("{0}.{1:D2}.{2:D2}", major, minor, revision);
        }

        public static bool GetIsDebugVersion(Version3_t ver)
        {
            // Any value with major part 0, that is below 10000, counts as debug.
            return (UInt16)ver < 10000;
        }

        /// <summary>
        /// Ranks a debug version above a release regardless of number. Otherwise it returns the RAW
        /// difference, so 20000 against 10000 gives 10000 rather than 1.
        /// </summary>
        public static int CompareDebugVSRelease(Version3_t a, Version3_t b)
        {
            if (a.IsDebugVersion && !b.IsDebugVersion)
                return 1;

            if (!a.IsDebugVersion && b.IsDebugVersion)
                return -1;

            return (UInt16)a - (UInt16)b;
        }
    }

    #endregion

    #region CompilerVersion

    [Serializable]
    public struct Version_t : System.Collections.IComparer, IComparable
    {
        public static readonly Version_t Default = new Version_t();
        public static readonly Version_t MinValue = new Version_t();
        /// <summary>
        /// MaxValue, RAW 65535, prints as "655.35". Default and MinValue are RAW 0, a debug
        /// version.
        /// </summary>
        public static readonly Version_t MaxValue = new Version_t(65535);

        public UInt16 RAW;

        public bool IsDebugVersion
        {
            get { return GetIsDebugVersion(this); }
        }

        public Version_t(UInt16 ver)
        {
            RAW = ver;
        }

        public string ToStringFilename()
        {
            return ToStringFilename(RAW);
        }

        public override string ToString()
        {
            return ToString(RAW);
        }

        public static implicit operator Version_t(UInt16 value)
        {
            return new Version_t(value);
        }

        public static implicit operator UInt16(Version_t value)
        {
            return value.RAW;
        }

        public static Version_t Parse(string s)
        {
            if (!s.Contains(".")) throw new ArgumentException();
            s = s.Replace(".", "");
            return new Version_t(UInt16.Parse(s));
        }

        public static bool TryParse(string s, out Version_t ver)
        {
            try
            {
                ver = Version_t.Parse(s);
                return true;
            }
            catch
            {
            }
            ver = new Version_t() { RAW = 0 };
            return false;
        }

        public static string ToStringFilename(UInt16 ver)
        {
            // Three digits with leading zeros, matching the version slot SoftwareStruct.Parse
            // reads. Values above 999 give more digits.
            return ver.ToString("000");
        }

        public static string ToString(UInt16 ver)
        {
            // Hundreds become the major part and the last two digits the minor: 123 gives "1.23",
            // and 5 gives "0.05".
            return string.Format("{0}.{1:D2}", ver / 100, ver % 100);
        }

        public static bool GetIsDebugVersion(Version_t ver)
        {
            // Values below 100, that is with major part 0, are debug versions.
            return (UInt16)ver < 100;
        }


        /// <summary>
        /// Used as the last sort key in SoftwareStruct.CompareTo. A debug version sorts above a
        /// release (50 against 123 gives 1); otherwise the RAW difference is returned.
        /// </summary>
        public static int CompareDebugVersionHigher(Version_t a, Version_t b)
        {
            if (a.IsDebugVersion && !b.IsDebugVersion)
                return 1;

            if (!a.IsDebugVersion && b.IsDebugVersion)
                return -1;

            return (UInt16)a - (UInt16)b;
        }

        #region IComparable Members

        public int CompareTo(object x)
        {
            // Unboxing requires x to be a boxed Version_t; anything else, including null, throws.
            // The comparison goes through the implicit conversion to UInt16.
            Version_t version_to_compare = (Version_t)x;
            return this.RAW.CompareTo(version_to_compare);
        }

        #endregion

        #region IComparer Members

        /// <summary>
        /// Ignores the instance and compares the two boxed arguments by RAW, with the same cast
        /// rule as CompareTo.
        /// </summary>
        public int Compare(object x, object y)
        {
            Version_t versionX = (Version_t)x;
            Version_t versionY = (Version_t)y;
            return versionX.RAW.CompareTo(versionY);
        }

        #endregion
    }

    #endregion

    public enum ConfigType_t : byte
    {
        Unknown = 0,
        MotorConfig = 1,
        FanConfig = 2,
        ControllerConfig = 3,
        UserConfig = 4,
        RotorConfig = 5,
        GridConfig = 6,
        CompressorConfig = 7
    }

    /// <summary>
    /// Each base member is a single bit, and the All_ members and aliases are unions of them:
    /// All_H0 is 0x7 and All_DV is 0x1078.
    /// </summary>
    [Flags]
    public enum HWType
    {
        // Unknown
        Unknown = 0x00,
        // F0 HW1 DN0-DN15
        H0_modbus_analog = 0x1,
        // F0 HW1 DN21-DN25
        H0_modbus = 0x2,
        // F0 HW0 DN0-DN2
        H0_Constant_Speed = 0x4,
        // F1024 DN40 DN41 DN42
        H1 = 0x08,
        /// <summary>
        /// Same bit as H1, so the two cannot be told apart and All_DV contains the bit only once.
        /// </summary>
        H1x = 0x08,
        // F1024 DN31-DN37
        H3 = 0x10,
        // F1024 DN50 DN51 DN52
        H4 = 0x20,
        // F1024 DN71 DN72
        H5 = 0x40,
        // F10+ Original DVI-SW
        DVI_3_5kW = 0x80,
        // 8kW ect.
        DVI_8kW = 0x100,
        // I/O module     
        IOM = 0x200,
        // F2010 3.5" blue HMI       
        HMI_3_5 = 0x400,
        // ULH                       
        ULH = 0x00000800,
        // Misc H1B (F1040 DN=3002)  
        H1B = 0x1000,
        All_H1 = H1 | H1B,
        All_H0 = H0_Constant_Speed | H0_modbus | H0_modbus_analog,

        ALL_DVI_3_5kW = DVI_3_5kW,

        All_DV = H1 | H1x | H3 | H4 | H5 | H1B,
        All_DVI = DVI_8kW | DVI_3_5kW,

        All_ULH = ULH,
        
        All_DV_DVI = All_DV | All_DVI,
        
        /// <summary>
        /// The union of every DV, DVI and ULH bit, 0x19F8; Product uses it for the GOC row.
        /// </summary>
        All_DV_DVI_ULH = All_DV_DVI | All_ULH,

        // Names the drive and the firmware checks use for the same bits
        // Any hardware: every value has the flag 0
        Default = Unknown,
        // Controller variants 100-149: AOC, digital input 3
        HZH1_Basic = H0_modbus_analog,
        // Controller variants 150-199: AOC, Modbus password
        HZH1_ModbusProtected = H0_Constant_Speed,
        // Controller variants 200-299: no AOC
        HZH1_NoAOC = H0_modbus,
        // Bootloader reports H0 (variants 100-299)
        HZH1_HeatingCntroller = All_H0,
        // Controller variants 300-399, bootloader reports H1
        HZH2_HeatingController = H1,
        // Firmware file groups: G1REV1 | G1 | G2REV1 is All_H0
        G1REV1 = HZH1_Basic,
        G2REV1 = HZH1_ModbusProtected,
        G1 = HZH1_NoAOC,
        G2 = HZH2_HeatingController
    }

    public enum MCU
    {
        /// <summary>
        /// Unknown (BOO.*, .S)
        /// </summary>
        None = 0,
        /// <summary>
        /// (D|SPK|M|MD_)7055_|*____ESS.S
        /// </summary>
        MOC = 1,
        /// <summary>
        /// SoftwareStruct.GetMCUFromString matches these names as substrings of file names, and the
        /// numbers give the second sort key in SoftwareStruct.CompareTo.
        /// </summary>
        AOC = 2,
        GOC = 3,
        IOM = 4,
        HMI = 5
    }

    /// <summary>
    /// 16-bit ids stored in Product.BootloaderHWId. A product row may accept several, as the DV_HMI
    /// row with variant P does.
    /// </summary>
    public enum BootloaderProductId : ushort
    {
        DV = 0x0036,

        VCH_HMI35 = 0x00F3,
        DV_HMI35 = 0x00F4,

        OJ2AIR_HMI35 = 0x0041,

        DHX_H0_Analog = 0x004F,
        DHX_H0_Mod = 0x004E,
        DHX_H1 = 0x004B
    }

    public enum ProductNumbers
    {
        NON = 0,
        /// <summary>
        /// Values are the four-digit prefix of product strings and firmware names. DV, ULH and DC
        /// share 1014, so casting 1014 gives one value whose ToString may show any of those names,
        /// and Enum.GetValues lists it once per name.
        /// </summary>
        DV = 1014,
        // Deprecated lets use DV insted
        ULH = 1014,
        // Deprecated lets use DV insted
        DC = 1014,

        DV_HMI = 1024,
        DRHX = 1034,
        DVI = 1040,
        // Deprecated lets use DV insted
        GOC = 1042,
        // ML (Module lesss)
        ML = 1048
    }

    /// <summary>
    /// Product.CheckIntegretyOfProductMatrix requires each value other than None to appear on at
    /// most one Product row.
    /// </summary>
    public enum Product_ID : ushort
    {
        None = 0,
        DV_B = 66,
        DV_E = 69,
        DV_F = 70,
        DV_N = 78,
        DV_R = 82,
        DV_S = 83,

        DRHX_H0 = 100,

        DVI = 200,

        DRHX_H1 = 300
    }
}
