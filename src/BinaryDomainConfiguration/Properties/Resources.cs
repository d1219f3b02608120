using System.Drawing;

namespace BinaryDomainConfiguration.Properties
{
    /// <summary>
    /// The pages' background images, embedded in the program. They are blank placeholders.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap sheet1_1
        {
            get { return GetBitmap("sheet1_1.png"); }
        }

        internal static Bitmap sheet2_1
        {
            get { return GetBitmap("sheet2_1.png"); }
        }

        internal static Bitmap sheet3_1
        {
            get { return GetBitmap("sheet3_1.png"); }
        }

        static Bitmap GetBitmap(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream(name));
        }
    }
}
