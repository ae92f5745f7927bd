/*
 * Wraps the drive's input register words and offers typed views of them: software, boot and
 * configuration versions, configuration variant, drive type, temperature, operating time and
 * hardware variant info. For some software version and variant words, the AOC and MOC software
 * version registers hold each other's values, so AOC_SW_AtReg2 decides which register each of
 * those two properties uses. InputRegisterGetName swaps their column names for a range of Version
 * values. The CSV and text methods walk the InputRegister enum in value order, stopping at the
 * register count for Version, to build a header row, a value row and version reports.
 */
using System.Text;
using System;

namespace LANNERIO.DRHX
{
    public class InputRegister_t
    {
        /// <summary>
        /// Backing words indexed by input register number; the accessors index it directly, so an
        /// out-of-range register throws IndexOutOfRangeException.
        /// </summary>
        ushort[] data;
        public LANNERIO.DV.Common.Version_t Version { get; private set; }
        /// <summary>
        /// Sized for the largest input register count, with Version left at its default.
        /// </summary>
        public InputRegister_t()
        {
            data = new ushort[DRHX.GetInputRegisterCountMax()];
        }
        public InputRegister_t(LANNERIO.DV.Common.Version_t ver)
        {
            data = new ushort[DRHX.GetInputRegisterCount(ver)];
            Version = ver;
        }
        /// <summary>
        /// Keeps the caller's array without copying or checking its length against ver, so both
        /// sides see each other's writes.
        /// </summary>
        public InputRegister_t(LANNERIO.DV.Common.Version_t ver, ushort[] data)
        {
            this.data = data;
            Version = ver;
        }
        public InputRegister_t(LANNERIO.DV.Common.Version_t ver, InputRegister_t inputRegister)
        {
            // Clones and then resizes the array to the count for ver, so a longer array is cut
            // short and a shorter one is padded with zero words. When inputRegister is null, data
            // stays null and any later indexer access throws NullReferenceException.
            if (inputRegister != null)
            {
                data = (ushort[])inputRegister.data.Clone();
                Array.Resize(ref data, DRHX.GetInputRegisterCount(ver));
            }
            Version = ver;
        }
        public ushort this[InputRegister register]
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

        //firmweare 3.2.23 AC needs this redconfiguration...
        public static bool AOC_SW_AtReg2(ushort swVersion, ushort swVariant)
        {
            // True only for variant 100 or 300 together with version word 200 or 201. For example,
            // variant 300 with version 201 gives true, and variant 100 with version 202 gives
            // false.
            return ((swVariant == 100 || swVariant == 300) && (swVersion == 200 || (swVersion == 201)));
        }
        public LANNERIO.DV.Common.Version_t AOC_SW_Version
        {
            get 
            {
                // When the test holds for the words now in the AOC version and variant registers,
                // the AOC version comes from AOC_SW_VERSION. Otherwise it comes from
                // MOC_SW_VERSION, and MOC_SW_Version does the mirror image.
                if (AOC_SW_AtReg2(this[InputRegister.AOC_SW_VERSION], this[InputRegister.AOC_SW_VARIANT]))
                {
                    return (LANNERIO.DV.Common.Version_t)this[InputRegister.AOC_SW_VERSION];
                }
                else 
                {
                    return (LANNERIO.DV.Common.Version_t)this[InputRegister.MOC_SW_VERSION];
                }
            }
            set
            {
                // The test reads the current AOC_SW_VERSION word, so a write can change which
                // register later calls use. With variant 100 and a stored AOC word of 200, setting
                // AOC_SW_Version to 300 makes the test false, and from then on AOC reads come from
                // MOC_SW_VERSION.
                if (AOC_SW_AtReg2(this[InputRegister.AOC_SW_VERSION], this[InputRegister.AOC_SW_VARIANT]))
                {
                    this[InputRegister.AOC_SW_VERSION] = (ushort)value;
                }
                else
                {
                    this[InputRegister.MOC_SW_VERSION] = (ushort)value;
                }
            }
        }
        public LANNERIO.DV.Common.Version_t MOC_SW_Version
        {
            get
            {
                if (AOC_SW_AtReg2(this[InputRegister.AOC_SW_VERSION], this[InputRegister.AOC_SW_VARIANT]))
                {
                    return (LANNERIO.DV.Common.Version_t)this[InputRegister.MOC_SW_VERSION];
                }
                else 
                {
                    return (LANNERIO.DV.Common.Version_t)this[InputRegister.AOC_SW_VERSION];
                }
            }
            set
            {
                // Mirror of the AOC setter: when the test holds the MOC version goes to
                // MOC_SW_VERSION, and otherwise it goes to AOC_SW_VERSION. Writing AOC_SW_VERSION
                // this way can also flip the test for later calls.
                if (AOC_SW_AtReg2(this[InputRegister.AOC_SW_VERSION], this[InputRegister.AOC_SW_VARIANT]))
                {
                    this[InputRegister.MOC_SW_VERSION] = (ushort)value;
                }
                else
                {
                    this[InputRegister.AOC_SW_VERSION] = (ushort)value;
                }
            }
        }
        public LANNERIO.DV.Common.Version_t IOM_SW_Version
        {
            get
            {
                return (LANNERIO.DV.Common.Version_t)this[InputRegister.IOM_SW_VERSION];
            }
            set
            {
                this[InputRegister.IOM_SW_VERSION] = (ushort)value;
            }
        }

        public LANNERIO.DV.Common.Version_t ControllerConfigVersion
        {
            get
            {
                return (LANNERIO.DV.Common.Version_t)this[InputRegister.CONTROLLER_CONFIG_VERSION];
            }
            set
            {
                this[InputRegister.CONTROLLER_CONFIG_VERSION] = (ushort)value;
            }
        }

        public LANNERIO.DV.Common.Version_t AOC_BootVersion
        {
            get
            { 
                return (LANNERIO.DV.Common.Version_t)this[InputRegister.AOC_BOOT_VERSION];
            }
            set
            {
                this[InputRegister.AOC_BOOT_VERSION] = (ushort)value;
            }
        }

        public LANNERIO.DV.Common.Version_t MOC_BootVersion
        {
            get
            {
                return (LANNERIO.DV.Common.Version_t)this[InputRegister.MOC_BOOT_VERSION];
            }
            set
            {
                this[InputRegister.MOC_BOOT_VERSION] = (ushort)value;
            }
        }

        public LANNERIO.DV.Common.Version_t MotorConfigVersion
        {
            get
            {
                return (LANNERIO.DV.Common.Version_t)this[InputRegister.MOTOR_CONFIG_VERSION];
            }
            set
            {
                this[InputRegister.MOTOR_CONFIG_VERSION] = (ushort)value;
            }
        }

        public LANNERIO.DV.Common.Version_t RotorConfigVersion
        {
            get
            {
                return (LANNERIO.DV.Common.Version_t)this[InputRegister.ROTOR_CONFIG_VERSION];
            }
            set
            {
                this[InputRegister.ROTOR_CONFIG_VERSION] = (ushort)value;
            }
        }

        public LANNERIO.DV.Common.Version_t UserConfigVersion
        {
            get
            {
                return (LANNERIO.DV.Common.Version_t)this[InputRegister.USER_DATA_VERSION];
            }
            set
            {
                this[InputRegister.USER_DATA_VERSION] = (ushort)value;
            }
        }

        public LANNERIO.DV.Common.Version3_t BACnetSoftwareVersion//Hexidecimal (i.e. X3 X2 X1 X0.X3 X2 X1 X0) where X3.X2X1X0 is the main release version = 1.2.3
        {
            get
            {
                return (LANNERIO.DV.Common.Version3_t)this[InputRegister.BACNET_VERSION];
            }
            set
            {
                this[InputRegister.BACNET_VERSION] = (ushort)value;
            }
        }





        public LANNERIO.DV.Common.ControllerConfigVariant ControllerConfigVariant
        {
            get
            {
                // Builds a new wrapper from the raw word on each read; the setter stores only the
                // wrapper's RAW word.
                return new LANNERIO.DV.Common.ControllerConfigVariant(this[InputRegister.CONTROLLER_CONFIG_VARIANT]);
            }
            set
            {
                this[InputRegister.CONTROLLER_CONFIG_VARIANT] = value.RAW;
            }
        }

        public ushort DRHXTYPE
        {
            get
            {
                // Raw drive type word with no mapping; on the holding side, GetDriveType turns 100
                // into the AC drive type.
                return this[InputRegister.DRHX_TYPE];
            }
        }

        public float Temperature
        {
            get
            {
                // Reads the word as signed and scales it by 0.01: a stored 2150 gives 21.5, and
                // 0xFF38, which is -200 as a short, gives -2.0.
                return ((Int16)this[InputRegister.INT_TEMPERATURE]) * 0.01f;
            }
        }
        public TimeSpan OperatingTime
        {
            get
            {
                // Days and minutes come from separate registers; seconds are always zero.
                return new TimeSpan(this[InputRegister.OPERATION_DAYS], 0, this[InputRegister.OPERATION_MIN], 0);
            }
        }

        public DRHX.HWVariantInfo_c HWVariantInfo
        {
            get
            {
                // The variant comes from AOC_SW_VARIANT, not the configuration variant register,
                // and the versions use the swapped AOC and MOC getters.
                return new DRHX.HWVariantInfo_c(new LANNERIO.DV.Common.ControllerConfigVariant(this[InputRegister.AOC_SW_VARIANT]),
                    (LANNERIO.DV.Common.Version_t)this[InputRegister.IOM_SW_VERSION],
                    AOC_SW_Version, MOC_SW_Version);
            }
        }
        public string GetCSV_vHeader()
        {
            StringBuilder stringBuilder = new StringBuilder();
            InputRegister[] regvalues = (InputRegister[])Enum.GetValues(typeof(InputRegister));
            // Enum.GetValues returns the members sorted by value, and the loop stops at the first
            // register whose number is not below the count for Version. The look-ahead applies the
            // same limit to the next member, so semicolons go between names and never after the
            // last one.
            for (int i = 0; (regvalues.Length > i) && ((ushort)regvalues[i]) < DRHX.GetInputRegisterCount(Version); ++i)
            {
                stringBuilder.Append(InputRegisterGetName(regvalues[i]));
                if ((regvalues.Length > (i + 1)) && ((ushort)regvalues[i+1]) < DRHX.GetInputRegisterCount(Version))
                {
                    stringBuilder.Append(';');
                }

            }
            return stringBuilder.ToString();
        }
        
        public string InputRegisterGetName(InputRegister reg)
        {
            string retName = Enum.GetName(typeof(InputRegister), reg);
            // For Version words from 100 up to 201, the names of MOC_SW_VERSION and AOC_SW_VERSION
            // are exchanged. All other registers, and all other versions, use the plain enum name.
            if ((ushort)Version >= 100 && (ushort)Version < 202)//Firmware 3.2.23
            {
                if (reg == InputRegister.MOC_SW_VERSION)
                {
                    retName = Enum.GetName(typeof(InputRegister), InputRegister.AOC_SW_VERSION);
                }
                else if (reg == InputRegister.AOC_SW_VERSION)
                {
                    retName = Enum.GetName(typeof(InputRegister), InputRegister.MOC_SW_VERSION);
                }
            }
            return retName;        
        }
        
        public string GetCSV()
        {

            StringBuilder stringBuilder = new StringBuilder();
            InputRegister[] regvalues = (InputRegister[])Enum.GetValues(typeof(InputRegister));
            // Walks the same registers in the same order and with the same limit as
            // GetCSV_vHeader, so each value lines up with its header column.
            for (int i = 0; (regvalues.Length > i) && ((ushort)regvalues[i]) < DRHX.GetInputRegisterCount(Version); ++i)
            {
                ushort val = this[regvalues[i]];
                // Only INT_TEMPERATURE is printed as signed, so a stored 65336 appears as -200;
                // every other register is printed as an unsigned word.
                if (SignedDataType(regvalues[i])) //adding redconfiguration because of temperature being sometimes read as signed sometimes unsigned
                {
                    stringBuilder.Append((short)(val));  
                }
                else
                {
                    stringBuilder.Append((val)); 
                }
                if ((regvalues.Length > (i + 1)) && ((ushort)regvalues[i + 1]) < DRHX.GetInputRegisterCount(Version))
                {
                    stringBuilder.Append(';');
                }
            }
            return stringBuilder.ToString();


        }

        public string GetVersionInfoCSV()
        {
            // Writes one "label;value" line per item, each ending in \n. Every use of
            // HWVariantInfo builds a new object from the registers. Without an AOC processor, the
            // MOC versions are labelled as drive versions, and the IOM and BACnet lines appear
            // only when their checks pass.
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("Drive Type;{0}\n", this[InputRegister.DRHX_TYPE]);
            sb.AppendFormat("Drive Variant;{0}\n", this[InputRegister.AOC_SW_VARIANT]);
            if (HWVariantInfo.HasAOCProcessor)
            {
                sb.AppendFormat("AOC SW Version;{0}\n", AOC_SW_Version);
                sb.AppendFormat("AOC Boot SW Version;{0}\n",AOC_BootVersion);
                sb.AppendFormat("MOC SW Version;{0}\n", MOC_SW_Version);
                sb.AppendFormat("MOC Boot SW Version;{0}\n", MOC_BootVersion);
            }
            else
            {
                sb.AppendFormat("Drive SW Version;{0}\n", MOC_SW_Version);
                sb.AppendFormat("Drive Boot SW Version;{0}\n", MOC_BootVersion);
            }
            sb.AppendFormat("Drive Config Variant;{0}\n", ControllerConfigVariant);
            sb.AppendFormat("Drive Config Version;{0}\n", ControllerConfigVersion);
            sb.AppendFormat("Motor Config Variant;{0}\n", this[InputRegister.MOTOR_CONFIG_VARIANT]);
            sb.AppendFormat("Motor Config Version;{0}\n", MotorConfigVersion);
            sb.AppendFormat("Rotor Config Variant;{0}\n", this[InputRegister.ROTOR_CONFIG_VARIANT]);
            sb.AppendFormat("Rotor Config Version;{0}\n", RotorConfigVersion);
            sb.AppendFormat("User Config Variant;{0}\n", this[InputRegister.USER_DATA_VARIANT]);
            sb.AppendFormat("User Config Version;{0}\n", UserConfigVersion);
            if (HWVariantInfo.HasIOMInstalled)
            {
                sb.AppendFormat("IOM SW Version;{0}\n", IOM_SW_Version);
            }

            if (DRHX.HasBACnet(Version))
            {
                sb.AppendFormat("BACnet SW Version;{0}\n", BACnetSoftwareVersion);
            }

            return sb.ToString();
        }
        public string GetVersionInfoText()
        {
            // Same lines and conditions as GetVersionInfoCSV, but with labels padded to a column
            // ending in a colon instead of followed by a semicolon. The two reports need the same
            // changes to stay in line.
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Drive Type             : {0}\n", this[InputRegister.DRHX_TYPE]);
            sb.AppendFormat("Drive Variant          : {0}\n", this[InputRegister.AOC_SW_VARIANT]);
            if (HWVariantInfo.HasAOCProcessor)
            {
                sb.AppendFormat("AOC SW Version         : {0}\n", AOC_SW_Version);
                sb.AppendFormat("AOC Boot SW Version    : {0}\n", AOC_BootVersion);
                sb.AppendFormat("MOC SW Version         : {0}\n", MOC_SW_Version);
                sb.AppendFormat("MOC Boot SW Version    : {0}\n", MOC_BootVersion);
            }
            else
            {
                sb.AppendFormat("Drive SW Version       : {0}\n", MOC_SW_Version);
                sb.AppendFormat("Drive Boot SW Version  : {0}\n", MOC_BootVersion);
            }
          
            sb.AppendFormat("Drive Config Variant   : {0}\n", ControllerConfigVariant);
            sb.AppendFormat("Drive Config Version   : {0}\n", ControllerConfigVersion);
            sb.AppendFormat("Motor Config Variant   : {0}\n", this[InputRegister.MOTOR_CONFIG_VARIANT]);
            sb.AppendFormat("Motor Config Version   : {0}\n", MotorConfigVersion);
            sb.AppendFormat("Rotor Config Variant   : {0}\n", this[InputRegister.ROTOR_CONFIG_VARIANT]);
            sb.AppendFormat("Rotor Config Version   : {0}\n", RotorConfigVersion);
            sb.AppendFormat("User Config Variant    : {0}\n", this[InputRegister.USER_DATA_VARIANT]);
            sb.AppendFormat("User Config Version    : {0}\n", UserConfigVersion);
            if (HWVariantInfo.HasIOMInstalled)
            {
                sb.AppendFormat("IOM SW Version         : {0}\n", IOM_SW_Version);
            }

            if (DRHX.HasBACnet(Version))
            {
                sb.AppendFormat("BACnet SW Version      : {0}\n", BACnetSoftwareVersion);
            }

            return sb.ToString();
        }


        public static bool SignedDataType(InputRegister reg)
        {
            // GetCSV uses this to choose between short and ushort formatting; only INT_TEMPERATURE
            // returns true.
            if (reg == InputRegister.INT_TEMPERATURE)
            {
                return true;
            }
            else return false;
        }
    }

}
