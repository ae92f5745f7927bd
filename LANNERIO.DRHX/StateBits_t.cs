/*
 * Holds one device status word as a bool array indexed by StateBits positions, sized by the bit
 * count that DRHX gives for a firmware version. Constructors create it empty, wrap a bool array,
 * copy and resize another instance, or unpack a received byte bitmap. Each query walks the
 * StateBits values in ascending order up to that count, classes each bit through
 * getStateBitSignalType, and reports whether a warning or alarm is set, the names of active bits,
 * or CSV header and row text. A Version that casts to 200 or 201 swaps the labels and classes of
 * bits 9 and 11.
 */
using System;
using System.Linq;

namespace LANNERIO.DRHX
{
    public class StateBits_t
    {
        #region Fields
        /// <summary>
        /// One flag per bit position, where the index is the StateBits value; its length comes from
        /// the constructor used, and the indexer throws IndexOutOfRangeException for positions at
        /// or beyond it.
        /// </summary>
        bool[] data;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Gets the version of the MOC FW
        /// </summary>
        public DV.Common.Version_t Version { get; private set; }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="StateBits_t"/> class.
        /// </summary>
        public StateBits_t()
        {
            // Sized by GetStateBitCountMax rather than by a version; Version keeps its default
            // value, and the query loops take their bound from GetStateBitCount for that default,
            // not from this array's length.
            data = new bool[DRHX.GetStateBitCountMax()];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StateBits_t"/> class.
        /// </summary>
        /// <param name="ver">The version.</param>
        public StateBits_t(DV.Common.Version_t ver)
        {
            Version = ver;
            // All bits start false, and the length matches what the query loops use as their bound
            // for this version.
            data = new bool[DRHX.GetStateBitCount(Version, 0)];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StateBits_t"/> class.
        /// </summary>
        /// <param name="ver">The version.</param>
        /// <param name="data">The data.</param>
        public StateBits_t(DV.Common.Version_t ver, bool[] data)
        {
            // Keeps the caller's array itself rather than a copy, so writes through the indexer
            // show up in the caller's array and the reverse; its length is not checked against the
            // version's count.
            this.data = data;
            this.Version = ver;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StateBits_t"/> class.
        /// </summary>
        /// <param name="ver">The version.</param>
        /// <param name="stateBits">The state bits.</param>
        public StateBits_t(DV.Common.Version_t ver, StateBits_t stateBits)
        {
            if (stateBits != null)
            {
                // The source array is copied and then resized, so the new instance never shares
                // its bits with the source, also when the length stays the same.
                this.data = (bool[])stateBits.data.Clone();
                //increases or decreases the size of the array
                Array.Resize(ref this.data, DRHX.GetStateBitCount(ver, 0));
            } 
            // The new instance takes ver, not the source's Version, so its labels and classes
            // follow ver.
            this.Version = ver;
        }

        /// <summary>
        /// Gives the posibility to map the data correct to the received version.
        /// </summary>
        /// <param name="ver">The version.</param>
        /// <param name="data">The data.</param>
        public StateBits_t(DV.Common.Version_t ver, byte[] data)
            : this(ver, LANNERIO.ModBus.ByteArrayHelpers.GetBoolArrayFromBitMap(data, 0, DRHX.GetStateBitCount(ver, 0)))
        { }
        #endregion Constructors

        #region Indexer
        /// <summary>
        /// Gets or sets the <see cref="System.Boolean"/> with the specified register.
        /// </summary>
        public bool this[StateBits register]
        {
            // Casts the enum to its position, so named and raw access reach the same slot.
            get { return this[(int)register]; }
            set { this[(int)register] = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="System.Boolean"/> with the specified register.
        /// </summary>
        public bool this[int register]
        {
            get { return data[register]; }
            set { data[register] = value; }
        }
        #endregion Indexer

        #region Methodes
        /// <summary>
        /// Groups the bits for the queries: ThereIsAnWarning and ThereIsAnAlarm test only Warning
        /// and Alarm, and GetStatus leaves out Pulse, Info and DigitalInputState.
        /// </summary>
        private enum StatusBitSignalType
        {
            Warning,
            Alarm, 
            Pulse,
            Info,
            AlarmStop,
            DigitalInputState,
            Overloade,
            Error
        }

        private bool CheckPresentceOfStatus(StatusBitSignalType type)
        {
            var bitList = (StateBits[])Enum.GetValues(typeof(StateBits));
            // Enum.GetValues returns values in ascending order, so the loop can stop at the first
            // value not below the count; with a count of 16 it checks the declared values 0 to 15
            // and stops at DIGITAL_IN_1.
            for (int i = 0;
                bitList.Length > i && (ushort)bitList[i] < DRHX.GetStateBitCount(Version, 0);
                    i++)
            {
                if (getStateBitSignalType(bitList[i]) == type)
                {
                    // Returns on the first set bit of the wanted class; the result is false when
                    // no such bit is set or the count is zero.
                    if (this[bitList[i]])
                        return true;
                }
            }

            return false;
        }

        public bool ThereIsAnWarning()
        {
            return CheckPresentceOfStatus(StatusBitSignalType.Warning);
        }

        public bool ThereIsAnAlarm()
        {
            return CheckPresentceOfStatus(StatusBitSignalType.Alarm);
        }

        public string[] GetStatus()
        {
            var statusList = new System.Collections.Generic.List<string>();
            //go though all posible status bits listet in the enum
            var bitList = (StateBits[])Enum.GetValues(typeof(StateBits));
            for (int i = 0;
                bitList.Length > i && (UInt16)bitList[i] < DRHX.GetStateBitCount(Version, 0);
                    i++)
            {
                // don't those bits that indicate a pulse or a info only, read them with there specific methode
                if (getStateBitSignalType(bitList[i]) != StatusBitSignalType.Pulse &&
                     getStateBitSignalType(bitList[i]) != StatusBitSignalType.Info &&
                     getStateBitSignalType(bitList[i]) != StatusBitSignalType.DigitalInputState)
                {
                    if (this[bitList[i]] == true)
                    {
                        statusList.Add(StateBitsToString(bitList[i]));
                    }
                }
            }
            // Returns an empty array, not null, when no listed bit is set.
            return statusList.ToArray();
        }

        public override string ToString()
        {
            // Joins the same names with commas, giving an empty string when GetStatus returns
            // none.
            return string.Join(",", GetStatus());
        }

        public string GetCSVHeader()
        {
            var sb = new System.Text.StringBuilder();
            var bitList = (UInt16[])Enum.GetValues(typeof(StateBits));
            // Labels are built for every member, also those past the version's count, but only the
            // ones below the count are used, and index i here matches bitList[i].
            var bitListInString = bitList.Select(value => StateBitsToString((StateBits)value)).ToArray();
            for (int i = 0; bitList.Length > i && bitList[i] < DRHX.GetStateBitCount(Version, 0); i++)
            {
                sb.Append(bitListInString[i]);
                // A separator is added only when the next value is also inside the bound, so there
                // is no trailing semicolon: with a count of 3 the header is three names with two
                // semicolons.
                if (bitList.Length > i + 1 && bitList[i + 1] < DRHX.GetStateBitCount(Version, 0))
                {
                    sb.Append(';');
                }
            }

            return sb.ToString();
        }

        public string GetCSV()
        {
            var sb = new System.Text.StringBuilder();
            var bitList = (UInt16[])Enum.GetValues(typeof(StateBits));
            for (int i = 0; bitList.Length > i && bitList[i] < DRHX.GetStateBitCount(Version, 0); i++)
            {
                // Uses the same loop and bound as GetCSVHeader, so each 1 or 0 sits under its
                // header name; unlike GetStatus, the CSV covers every class of bit.
                sb.Append(this[(StateBits)bitList.GetValue(i)] ? '1' : '0');
                if (bitList.Length > i + 1 && bitList[i + 1] < DRHX.GetStateBitCount(Version, 0))
                {
                    sb.Append(';');
                }
            }

            return sb.ToString();
        }

        public string StateBitsToString(StateBits stateBit)
        {
            string result = Enum.GetName(typeof(StateBits), stateBit);
            //replace the typo name for the bit9
            if (((UInt16)Version == 200) || ((UInt16)Version == 201))
            {
                if (stateBit == StateBits.OVERLOAD__ROTOR_BLOCKED)
                {
                    result = "OVERLOAD";
                }
                else if (stateBit == StateBits.I_LIMIT)
                {
                    result = "ROTOR_BLOCKED";
                }
            }

            if(stateBit == StateBits.IO_CONFIG_MISMATCH)
            { 
                result =  "IO Config Mismatch"; 
            }
            else
            {
                //titelcase the result
                result = LANNERIO.StaticExtentionClass.ToTitelCase(result.Replace("__", "/").Replace("_", " "));
            }

            return result;
        }

        private StatusBitSignalType getStateBitSignalType(StateBits stateBit)
        {
            switch(stateBit)
            {
                case StateBits.ROTORGUARD_ALARM:
                        return StatusBitSignalType.Alarm;
                case StateBits.V_LO_Alarm:
                        return StatusBitSignalType.Alarm;
                case StateBits.V_HI_Alarm:
                        return StatusBitSignalType.Alarm;
                case StateBits.I_HI_Alarm:
                        return StatusBitSignalType.Alarm;
                case StateBits.TEMPERATURE_HIGH:
                        return StatusBitSignalType.Warning;
                case StateBits.ROTORGUARD_SIGNAL:
                        return StatusBitSignalType.Pulse;
                case StateBits.OVERLOAD__ROTOR_BLOCKED:
                        // For 200 and 201 bit 9 counts as a warning and bit 11 below as an alarm;
                        // for other versions the classes are reversed.
                        if ((UInt16)this.Version >= 200 && (UInt16)this.Version <= 201)
                        {
                            return StatusBitSignalType.Warning;
                        }
                        return StatusBitSignalType.Alarm;
                case StateBits.INTERNAL_STOP:
                        return StatusBitSignalType.AlarmStop;
                case StateBits.I_LIMIT:
                        if ((UInt16)this.Version >= 200 && (UInt16)this.Version <= 201)
                        { // changed by FW, old device belive only to versions till 2.01
                            return StatusBitSignalType.Alarm;
                        }
                        return StatusBitSignalType.Warning;
                case StateBits.EEPROM_ERROR:
                        return StatusBitSignalType.Warning;
                case StateBits.COMM_ERROR_MOC:
                        return StatusBitSignalType.Alarm;
                case StateBits.MOTOR_PHASE_ERROR:
                        return StatusBitSignalType.Alarm;
                case StateBits.RIPPLE:
                        return StatusBitSignalType.Warning;
                case StateBits.DIGITAL_IN_1:
                        return StatusBitSignalType.DigitalInputState;
                case StateBits.DIGITAL_IN_2:
                        return StatusBitSignalType.DigitalInputState;
                case StateBits.EXT_24V_OVERLOAD:
                        return StatusBitSignalType.Overloade;
                case StateBits.MOC_IN_BOOTLOADER:
                        return StatusBitSignalType.Alarm;
                case StateBits.DIGITAL_IN_3:
                        return StatusBitSignalType.DigitalInputState;
                case StateBits.DIGITAL_IN_4:
                        return StatusBitSignalType.DigitalInputState;
                case StateBits.COMM_ERROR_IOM:
                        return StatusBitSignalType.Warning;
                case StateBits.ROTATION_OK:
                        return StatusBitSignalType.Info;
                case StateBits.TEST_FUNCTION_ACTIVE:
                        return StatusBitSignalType.Info;
                case StateBits.PURGING_ACTIVE:
                        return StatusBitSignalType.Info;
                case StateBits.IO_CONFIG_MISMATCH:
                    return StatusBitSignalType.Warning;
                case StateBits.FIXED_SPEED_ACTIVE:
                    return StatusBitSignalType.Info;
                case StateBits.MOTOR_OVERHEAT:
                    return StatusBitSignalType.Alarm;
                default:
                    // Any StateBits value without a case lands here, and since the query loops
                    // call this for each member below the count, a new member without a case makes
                    // them throw.
                    throw new ArgumentOutOfRangeException("stateBit");
            }
        }

        #endregion Methodes
    }

}
