using System;

namespace LANNERIO.DV.Common
{
    /// <summary>
    /// The 16-bit controller configuration variant (register DRIVE_VARIANT), the sibling of
    /// UserConfigVariant. 0 means Empty and 65535 means Invalid; 1 to 65534 are ordinary values,
    /// shown as five digits. RAW is the only field, so descriptor XML files store it as RAW.
    /// </summary>
    [Serializable]
    public struct ControllerConfigVariant : IComparable
    {
        private const string empty_string = "Empty";
        private const string invalid_string = "Invalid";

        public static readonly ControllerConfigVariant MinValue = new ControllerConfigVariant(1);
        public static readonly ControllerConfigVariant MaxValue = new ControllerConfigVariant(65534);
        public static readonly ControllerConfigVariant Invalid = new ControllerConfigVariant(65535);
        public static readonly ControllerConfigVariant Empty = new ControllerConfigVariant(0);

        public UInt16 RAW;

        public ControllerConfigVariant(UInt16 rawValue)
        {
            RAW = rawValue;
        }

        public ControllerConfigVariant(string s)
        {
            RAW = Parse(s).RAW;
        }

        public override string ToString()
        {
            if (RAW == Empty.RAW) return empty_string;
            if (RAW == Invalid.RAW) return invalid_string;
            return RAW.ToString("00000");
        }

        /// <summary>
        /// The reverse of ToString: decimal text, "EMPTY" or "INVALID", without regard to case.
        /// Anything else throws ArgumentOutOfRangeException.
        /// </summary>
        public static ControllerConfigVariant Parse(string s)
        {
            UInt16 value = 0;
            s = s.ToUpper();
            if (!UInt16.TryParse(s, out value))
            {
                if (s == invalid_string.ToUpper())
                    value = Invalid.RAW;
                else if (s == empty_string.ToUpper())
                    value = Empty.RAW;
                else
                    throw new ArgumentOutOfRangeException("s");
            }
            return new ControllerConfigVariant(value);
        }

        public static bool operator ==(ControllerConfigVariant a, ControllerConfigVariant b)
        {
            return (a.RAW == b.RAW);
        }

        public static bool operator !=(ControllerConfigVariant a, ControllerConfigVariant b)
        {
            return (a.RAW != b.RAW);
        }

        public override bool Equals(object obj)
        {
            return ((obj is ControllerConfigVariant) && (this == (ControllerConfigVariant)obj));
        }

        public override int GetHashCode()
        {
            return RAW.GetHashCode();
        }

        /// <summary>
        /// A non-ControllerConfigVariant argument, including null, returns -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is ControllerConfigVariant)
                return RAW.CompareTo(((ControllerConfigVariant)obj).RAW);
            return -1;
        }
    }

    /// <summary>
    /// The 16-bit variant of a motor or fan (rotor) configuration block, shown as five digits.
    /// 1 to 65534 are valid; 0 is refused before a config is sent. RAW is the only field, so
    /// descriptor XML files store it as RAW.
    /// </summary>
    [Serializable]
    public struct MotorFanConfigVariant : IComparable
    {
        public static readonly MotorFanConfigVariant MinValue = new MotorFanConfigVariant(1);
        public static readonly MotorFanConfigVariant MaxValue = new MotorFanConfigVariant(65534);

        public UInt16 RAW;

        public MotorFanConfigVariant(UInt16 rawValue)
        {
            RAW = rawValue;
        }

        public override string ToString()
        {
            return RAW.ToString("00000");
        }

        /// <summary>
        /// The reverse of ToString: decimal text from 0 to 65535; anything else throws.
        /// </summary>
        public static MotorFanConfigVariant Parse(string s)
        {
            return new MotorFanConfigVariant(UInt16.Parse(s));
        }

        public static explicit operator UInt16(MotorFanConfigVariant value)
        {
            return value.RAW;
        }

        /// <summary>
        /// A non-MotorFanConfigVariant argument, including null, returns -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is MotorFanConfigVariant)
                return RAW.CompareTo(((MotorFanConfigVariant)obj).RAW);
            return -1;
        }
    }
}
