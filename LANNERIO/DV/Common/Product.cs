/*
 * Maps a product number and a one-letter software variant to a static table of Product rows, each
 * holding a hardware type, an optional product id and the bootloader ids it accepts. Parse reads
 * the product number from the first four characters of a string and the variant from the fifth.
 * GetProduct then returns the first row whose number matches and whose variant list contains that
 * letter. CheckIntegretyOfProductMatrix can be called to confirm that product ids are unique and
 * that no variant letter is given to two rows of the same product number, which keeps the
 * first-match lookup unambiguous.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANNERIO.DV.Common;
using LANNERIO.CRC;

namespace LANNERIO.DV.Common
{
    public class Product
    {
        /// <summary>
        /// GetProduct returns the first matching row, so row order matters only if the integrity
        /// rules are broken. Rows that set no ProductId hold Product_ID.None, which the uniqueness
        /// check skips.
        /// </summary>
        static readonly Product[] ProductMatrix = new Product[]
        {
            // VLT B
            new Product() { ProductNumber = ProductNumbers.DV,         HwType = HWType.All_DV,    ProductId = Product_ID.DV_B,           ValidSWVariants = new string[] { "A", "B","F" }, BootloaderHWId = new BootloaderProductId[] { BootloaderProductId.DV } }, 
            new Product() { ProductNumber = ProductNumbers.DV,         HwType = HWType.IOM,       ValidSWVariants = new string[] { "C" } },

            // F0
            new Product() { ProductNumber = ProductNumbers.DRHX,       HwType = HWType.H1,        ValidSWVariants = new string[] { "A", "B" } },

            // F10
            new Product() { ProductNumber = ProductNumbers.DRHX,       HwType = HWType.All_H0,    ValidSWVariants = new string[] { "C","D"} },

            // DVI
            new Product() { ProductNumber = ProductNumbers.DVI,        HwType = HWType.DVI_3_5kW, ProductId = Product_ID.DVI,            ValidSWVariants = new string[] { "A" ,"B","F"}, BootloaderHWId = new BootloaderProductId[] { BootloaderProductId.DV } },
            
            // F20 New Panel
            new Product() { ProductNumber = ProductNumbers.DV_HMI,     HwType = HWType.HMI_3_5,   ValidSWVariants = new string[] { "P" },  BootloaderHWId = new BootloaderProductId[] { BootloaderProductId.DV_HMI35, BootloaderProductId.OJ2AIR_HMI35 }  },

            // F-2010 Products
            new Product() { ProductNumber = ProductNumbers.DV_HMI,HwType = HWType.HMI_3_5,   ValidSWVariants = new string[] { "Q" },  BootloaderHWId = new BootloaderProductId[] { BootloaderProductId.VCH_HMI35 }  },
            new Product() { ProductNumber = ProductNumbers.GOC,        HwType = HWType.All_DV_DVI_ULH,   ValidSWVariants = new string[] { "G" },        BootloaderHWId = new BootloaderProductId[] { BootloaderProductId.DV } }
        };

        public static void CheckIntegretyOfProductMatrix()
        {
            foreach (Product_ID pi in Enum.GetValues(typeof(Product_ID)))
            {
                if (pi != Product_ID.None)
                {
                    if (ProductMatrix.Count(p=>p.ProductId == pi)>1)
                        throw new Exception("More than one product is defined with same product id:+" + pi);
                }

            }

            foreach (ProductNumbers pn in Enum.GetValues(typeof(ProductNumbers)))
            {
                // Variants from every row with this number are pooled. The DV rows listing A, B, F
                // and C pass, but adding A to the second DV row would throw. Because the enum has
                // aliased names, the same number is checked more than once, with the same outcome
                // each time.
                var allvariants = ProductMatrix.Where(p => p.ProductNumber == pn).SelectMany(x => x.ValidSWVariants);
                if ( GetDuplicates(allvariants).Count() > 0)
                    throw new Exception("More than one ProductNumbers is defined with same variant");
            }
        }


        /// <summary>
        /// Lazily yields each value that occurs more than once, yielding it only once, at its
        /// second occurrence: A, B, A, A, B yields A then B. Uses the type's default equality, so
        /// strings compare case-sensitively.
        /// </summary>
        public static IEnumerable<T> GetDuplicates<T>(IEnumerable<T> source)
        {
            HashSet<T> itemsSeen = new HashSet<T>();
            HashSet<T> itemsYielded = new HashSet<T>();
            foreach (T item in source)
            {
                if (!itemsSeen.Add(item) && itemsYielded.Add(item))
                {
                    yield return item;
                }
            }
        }

        public ProductNumbers ProductNumber { get; set; }

        public HWType HwType { get; set; }

        public BootloaderProductId[] BootloaderHWId { get; set; }
        
        public Product_ID ProductId { get; set; }

        public string[] ValidSWVariants { get; set; }
        
        public static bool IsProduct(string s)
        {
            Product product;
            return TryParse(s, out product);
        }

        /// <summary>
        /// Returns false both when Parse throws and when no table row matches. Parse throws on
        /// null, empty, fewer than five characters or a non-numeric prefix.
        /// </summary>
        public static bool TryParse(string s, out Product product)
        {
            try
            {
                product = Parse(s);
                return product != null;
            }
            catch
            {
            }
            product = null;
            return false;
        }

        public static Product Parse(string product)
        {
            if (product == null) throw new ArgumentNullException("product");
            if (product.Length == 0) throw new ArgumentException("Empty product is not allowed", "product");

            // Upper-casing lets a lower-case variant letter match the upper-case table entries.
            // Example: "1014b" gives number 1014 and variant "B", which selects the DV row with
            // ProductId DV_B.
            product = product.ToUpper();
            
            // The cast does not check that the number is a defined ProductNumbers value; an
            // unknown number simply matches no row and yields null.
            ProductNumbers productNumber = (ProductNumbers)int.Parse(product.Substring(0, 4));

            string productVariant = product[4].ToString();

            return GetProduct(productNumber, productVariant);
        }

        /// <summary>
        /// Returns null rather than throwing when nothing matches. The variant comparison is exact
        /// and case-sensitive, so callers other than Parse must pass upper-case letters.
        /// </summary>
        public static Product GetProduct(ProductNumbers productNumber, string variant)
        {
            foreach (var item in ProductMatrix)
            {
                if (item.ProductNumber == productNumber &&
                    item.ValidSWVariants.Contains(variant))
                {
                    return item;
                }
            }

            return null;
        }
    }
}
