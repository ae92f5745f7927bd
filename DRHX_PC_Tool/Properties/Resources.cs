using System.Drawing;
using System.Globalization;
using System.Resources;

namespace DRHX_PC_Tool.Properties
{
    /// <summary>
    /// The tool's resources. The logo images are not part of this source: the three logos the
    /// About tab reads come back as blank placeholder images drawn here.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new PlaceholderImages();
                }
                return resourceManager;
            }
        }

        private class PlaceholderImages : ResourceManager
        {
            private static readonly string[] logoNames = { "OJ_Electronics_logo_Highres", "OJ_Comfort_logo_Highres_Black", "OJ_Energy_logo_Highres_Black" };

            public override object GetObject(string name)
            {
                return GetObject(name, null);
            }

            /// <summary>
            /// A blank (transparent) 200 x 60 image for each logo name, null for any other name.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture)
            {
                if (System.Array.IndexOf(logoNames, name) < 0)
                {
                    return null;
                }
                return new Bitmap(200, 60);
            }
        }
    }
}
