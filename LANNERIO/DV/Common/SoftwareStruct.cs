/*
 * Describes one firmware image identified by its file name. Parse strips a known ending, reads a
 * four-digit product number and a variant character, and looks up the MCU and hardware type in the
 * static SoftwareMatrix. It then either decodes a three-digit version or marks the image as a
 * debug build. The result links to the Product table through GetProduct, which both IsSoftware and
 * CompareTo depend on. ToStringFilename rebuilds the stem Parse read: product DV, variant A,
 * version 123 prints as "1014A123". File contents are read lazily through Data from FileName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANNERIO.DV.Common;
using LANNERIO.CRC;

namespace LANNERIO.DV.Common
{
    public class SoftwareStruct : IComparable
    {
        /// <summary>
        /// Rows are keyed by product number plus variant letter. GetMCU and GetHWtype return the
        /// first matching row, so a repeated key would shadow later rows. Rows that omit the
        /// bootloader bounds keep the default Version_t, RAW 0. This table is separate from
        /// Product's matrix: a variant listed here without a Product row, such as DV "E", still
        /// parses, but IsSoftware returns false for it.
        /// </summary>
        static readonly SoftwareStruct[] SoftwareMatrix = new SoftwareStruct[]
        {
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DV,
                Variant = "A",
                MCU = MCU.AOC,
                HWType = HWType.All_DV,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DV,
                Variant = "B",
                MCU = MCU.MOC,
                HWType = HWType.All_DV,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DV,
                Variant = "F",
                MCU = MCU.MOC,
                HWType = HWType.All_DV,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },

            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DV,
                Variant = "C",
                MCU = MCU.HMI,
                HWType = HWType.IOM,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },

            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DV,
                Variant = "E",
                MCU = MCU.AOC,
                HWType = HWType.ULH
            },

            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DRHX,
                Variant = "A",
                MCU = MCU.AOC,
                HWType = HWType.All_DV,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.ML,
                Variant = "A",
                MCU = MCU.AOC,
                HWType = HWType.All_DV,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DV,
                Variant = "G",
                MCU = MCU.AOC,
                HWType = HWType.All_DV,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DRHX,
                Variant = "B",
                MCU = MCU.MOC,
                HWType = HWType.All_H1,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DRHX,
                Variant = "C",
                MCU = MCU.AOC,
                HWType = HWType.H0_Constant_Speed | HWType.H0_modbus_analog,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DRHX,
                Variant = "D",
                MCU = MCU.MOC,
                HWType = HWType.All_H0,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DRHX,
                Variant = "F",
                MCU = MCU.MOC,
                HWType = HWType.All_H0,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },

            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DVI,
                Variant = "A",
                MCU = MCU.AOC,
                HWType = HWType.DVI_3_5kW,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DVI,
                Variant = "B",
                MCU = MCU.MOC,
                HWType = HWType.DVI_3_5kW,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },

            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DV_HMI,
                Variant = "P",
                MCU = MCU.HMI,
                HWType = HWType.HMI_3_5,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DV_HMI,
                Variant = "Q",
                MCU = MCU.HMI,
                HWType = HWType.HMI_3_5,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.GOC,
                Variant = "G",
                MCU = MCU.GOC,
                HWType = HWType.ULH,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.ML,
                Variant = "B",
                MCU = MCU.MOC,
                HWType = HWType.All_DV
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DV,
                Variant = "H",
                MCU = MCU.MOC,
                HWType = HWType.All_DV,
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DVI,
                Variant = "F",
                MCU = MCU.MOC,
                HWType = HWType.DVI_3_5kW,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
            new SoftwareStruct()
            {
                ProductNumber = ProductNumbers.DV,
                Variant = "I",
                MCU = MCU.MOC,
                HWType = HWType.All_DV,
                minBootloaderVer = Version_t.MinValue,
                maxBootloaderVer = Version_t.MaxValue
            },
        };

        private string[] _Data;
        public string[] Data
        {
            get
            {
                // Loaded on first access from FileName through CommonFunction.ReadAllLines and
                // then cached. Assigning null makes the next get read the file again.
                if (_Data == null)
                    _Data = CommonFunction.ReadAllLines(FileName);
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }
      
        /// <summary>
        /// Holds the name exactly as passed to Parse, before GetNomelizedFileName is applied.
        /// </summary>
        public string FileName { get; private set; }

        public HWType HWType
        {
            get;
            private set;
        }

        public MCU MCU
        {
            get;
            private set;
        }

        public ProductNumbers ProductNumber
        {
            get;
            private set;
        }

        public string Variant
        {
            get;
            private set;
        }

        /// <summary>
        /// Bootloader bounds are set only on the static matrix rows. Parse never copies them, so
        /// parsed instances keep the default.
        /// </summary>
        public Version_t minBootloaderVer
        {
            get;
            private set;
        }
        public Version_t maxBootloaderVer
        {
            get;
            private set;
        }
        public Version_t Version
        {
            get;
            private set;
        }
        /// <summary>
        /// Parse sets this for the exact name 1024P.SREC, for names equal to the build form, and
        /// for any version below 100.
        /// </summary>
        public bool DebugBuild
        {
            get;
            private set;
        }

        /// <summary>
        /// Looks in the Product table, not SoftwareMatrix, so it returns null when the product
        /// number and variant have no Product row.
        /// </summary>
        public Product GetProduct()
        {
            return Product.GetProduct(ProductNumber, Variant);
        }

        /// <summary>
        /// The first matching row wins; returns MCU.None when the pair is not in SoftwareMatrix.
        /// </summary>
        private static MCU GetMCU(ProductNumbers productNumber, string variant)
        {
            foreach (var item in SoftwareMatrix)
            {
                if (item.ProductNumber == productNumber &&
                    item.Variant == variant)
                {
                    return item.MCU;
                }
            }

            return MCU.None;
        }

        /// <summary>
        /// Used for names whose variant is "_". It collects every MCU name that appears as a
        /// substring of the upper-cased text and accepts one only when exactly one matches.
        /// "1014_MOC" gives MOC; text holding both AOC and MOC, or neither, gives MCU.None. "NONE"
        /// is also a candidate, so text containing it counts as a match.
        /// </summary>
        private static MCU GetMCUFromString(string mcu)
        {
            mcu = mcu.ToUpper();

            var ret = new List<MCU>();
            ret.AddRange((MCU[])Enum.GetValues(typeof(MCU)));
            ret = ret.Where(m => mcu.Contains(m.ToString().ToUpper())).ToList();

            if (ret.Count == 1)
                return ret[0];

            return MCU.None;
        }

        /// <summary>
        /// Same first-match lookup as GetMCU; returns HWType.Unknown when the pair is not listed.
        /// </summary>
        private static HWType GetHWtype(ProductNumbers productNumber, string variant)
        {
            foreach (var item in SoftwareMatrix)
            {
                if (item.ProductNumber == productNumber &&
                    item.Variant == variant)
                {
                    return item.HWType;
                }
            }

            return HWType.Unknown;
        }


        /// <summary>
        /// PC build names carry no version digits, so Parse swaps these endings for "000".
        /// </summary>
        const string HARDWARE_PC_BUILD_ENDING = "_DHX_MOC.APP.S";
        const string HARDWARE_PC_BUILD_ENDING_MCV = "_MCV_MOC.APP.S";
        const string HARDWARE_PC_BUILD_ENDING_DC = "_DC_MOC.APP.S";

        /// <summary>
        /// Any exception from Parse, such as a bad ending or non-numeric digits, becomes false with
        /// a null config. Success does not require the MCU or HWType lookups to have found a row.
        /// </summary>
        public static bool TryParse(string fileName, out SoftwareStruct config)
        {
            try
            {
                config = Parse(fileName);
                return true;
            }
            catch
            {
            }
            config = null;
            return false;
        }


        public static SoftwareStruct Parse(string fileName)
        {
            // FileName is set before normalisation, so Data later reads the name as it was passed
            // in.
            SoftwareStruct ret = new SoftwareStruct();
            ret.FileName = fileName;

            fileName = CommonFunction.GetNomelizedFileName(fileName);

            if (fileName == null) throw new ArgumentNullException("fileName");
            if (fileName.Length == 0) throw new ArgumentException("Empty fileName is not allowed", "fileName");

            // The three PC build endings must be tested before the generic .APP.S case, because
            // they also end with .APP.S. Their stem gets "000" appended; the {0:0000} format has
            // no effect on a string argument, so this is plain concatenation. Example:
            // "1014A_DHX_MOC.APP.S" becomes "1014A000", which later parses as version 0, a debug
            // build.
            if (fileName.EndsWith(HARDWARE_PC_BUILD_ENDING))
            {
                fileName = fileName.Substring(0, fileName.Length - HARDWARE_PC_BUILD_ENDING.Length);
                fileName = string.Format("{0:0000}{1}", fileName, "000");
            }
            else if (fileName.EndsWith(HARDWARE_PC_BUILD_ENDING_MCV))
            {
                fileName = fileName.Substring(0, fileName.Length - HARDWARE_PC_BUILD_ENDING_MCV.Length);
                fileName = string.Format("{0:0000}{1}", fileName, "000");
            }
            else if (fileName.EndsWith(HARDWARE_PC_BUILD_ENDING_DC))
            {
                fileName = fileName.Substring(0, fileName.Length - HARDWARE_PC_BUILD_ENDING_DC.Length);
                fileName = string.Format("{0:0000}{1}", fileName, "000");
            }
            else if (fileName.EndsWith(".APP.S"))
            {
                // Drops the six characters of ".APP.S"; the ".APP.SREC" branch below drops nine.
                fileName = fileName.Substring(0, fileName.Length - 6);
            }
            else if (fileName.EndsWith(".APP.SREC"))
            {
                fileName = fileName.Substring(0, fileName.Length - 9);
            }
            else if (fileName.Equals("1024P.SREC"))
            {
                // Only this exact name is accepted with a bare .SREC ending. Removing five
                // characters leaves "1024P", which later equals the HMI build form and so gets
                // version 0.
                fileName = fileName.Substring(0, fileName.Length - 5);
                ret.DebugBuild = true;
            }
            else
            {
                throw new Exception("Invalid filename ending");
            }

            // The first four characters must parse as an integer, and the name must have at least
            // five characters, or Parse throws. The enum cast does not check that the number is
            // defined.
            ret.ProductNumber = (ProductNumbers)int.Parse(fileName.Substring(0, 4));

            ret.Variant = fileName[4].ToString();

            // A "_" in the variant position means the name carries an MCU name instead of a
            // letter, so the MCU is found by substring search. The HWType lookup with variant "_"
            // then finds no row and gives Unknown.
            if (ret.Variant != "_")
                ret.MCU = GetMCU(ret.ProductNumber, ret.Variant);
            else
                ret.MCU = GetMCUFromString(fileName);

            ret.HWType = GetHWtype(ret.ProductNumber, ret.Variant);

            // A name that exactly equals the build form, such as "1014A_AOC", or "1024P" for an
            // HMI variant, has no version digits. It is therefore treated as version 0 and a debug
            // build.
            if (fileName == ret.ToStringFilenameBuild())
            {
                ret.Version = 0;
                ret.DebugBuild = true;
            }
            else
            {
                // Underscores are removed before taking characters 5 to 7 as the version:
                // "1014A123" gives 123, shown as 1.23. Fewer than three characters after the
                // variant, or text that ushort.Parse rejects, throws.
                fileName = fileName.Replace("_", "");
                string ver = fileName.Substring(5, 3);
                ret.Version = new Version_t(ushort.Parse(ver));
            }

            // Versions below 100 count as debug builds even when the name carries a version, for
            // example 050. The flag is OR-ed so that earlier settings stay.
            ret.DebugBuild |= ret.Version.IsDebugVersion;

            return ret;
        }

        /// <summary>
        /// Inverse of the versioned case in Parse: a four-digit product number, the variant, then a
        /// three-digit version. DV, "A", 123 gives "1014A123".
        /// </summary>
        public string ToStringFilename()
        {
            return string.Format("{0:0000}{1}{2}", (int)ProductNumber, Variant, Version.ToStringFilename());
        }

        public string ToStringFilenameBuild()
        {
            return ToStringFilenameBuild(ProductNumber, Variant, MCU);
        }

        /// <summary>
        /// HMI images use the bare form, such as "1024P"; every other MCU gets an underscore and
        /// the MCU name, such as "1014A_AOC". Parse compares against this string to detect
        /// unversioned builds.
        /// </summary>
        public static string ToStringFilenameBuild(ProductNumbers productNumbers, string variant, MCU mcu)
        {
            if (mcu == MCU.HMI)
                return string.Format("{0:0000}{1}", (int)productNumbers, variant);
            return string.Format("{0:0000}{1}_{2}", (int)productNumbers, variant, mcu);
        }

        public override string ToString()
        {
            return ToStringFilename();
        }

        public string ToStringLong()
        {
            // The enum is compared by numeric value, so every MCU except None gets its name as a
            // prefix.
            if (MCU > MCU.None)
                return string.Format("{0} {1}", MCU, ToString());
            return ToString();
        }

        /// <summary>
        /// Every field, including the last, is followed by the separator, so the result ends with
        /// it.
        /// </summary>
        public String ToStringUser(string seperator = " ")
        {
            string ret = "";

            ret += "Hardware : " + this.HWType + seperator;
            ret += "MCU : " + this.MCU + seperator;
            ret += "Product number : " + this.ProductNumber + seperator;
            ret += "Variant : " + this.Variant + seperator;
            ret += "Version : " + this.Version + seperator;

            return ret;
        }

        /// <summary>
        /// Sorts first by the hardware type of the matching Product row, then by MCU number, then
        /// by version. Null sorts below every instance.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            SoftwareStruct other = obj as SoftwareStruct;
            if (other != null)
            {
                //Handles releas =1 vs debug=99
                int compVersion = Version_t.CompareDebugVersionHigher(this.Version, other.Version);
                Product myProduct = this.GetProduct();
                Product otherProduct = other.GetProduct();
                // Uses Product.HwType rather than this.HWType, so both instances need a Product
                // row.
                int compHw = ((int)myProduct.HwType).CompareTo((int)otherProduct.HwType);
                int compMcu = ((int)this.MCU).CompareTo((int)other.MCU);

                if (compHw != 0)
                    return compHw;
                if (compMcu != 0)
                    return compMcu;
                // Version decides only when hardware and MCU tie. A debug version ranks above a
                // release, so 50 against 123 gives 1; two releases compare by raw difference.
                return compVersion;
            }
            else
                throw new ArgumentException("Object is not a SoftwareStruct");
        }

        /// <summary>
        /// True only when the name parses and a Product row exists for its product number and
        /// variant; TryParse swallows parse failures.
        /// </summary>
        public static bool IsSoftware(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return false;

            fileName = CommonFunction.GetNomelizedFileName(fileName);

            SoftwareStruct ss;
            if (TryParse(fileName, out ss) && ss.GetProduct() != null)
                return true;
            return false;
        }
    }
}
