namespace BelteRo.Properties
{
    using System.Drawing;
    using System.Resources;

    // The highlight pictures and the firmware images, from Properties/Resources.resx.
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("BelteRo.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap GetBitmapFirst()
        {
            return (Bitmap)resourceManager.GetObject("BitmapFirst");
        }

        internal static Bitmap GetBitmapSecond()
        {
            return (Bitmap)resourceManager.GetObject("BitmapSecond");
        }

        internal static Bitmap GetBitmapThird()
        {
            return (Bitmap)resourceManager.GetObject("BitmapThird");
        }

        internal static byte[] GetDataFirst()
        {
            return (byte[])resourceManager.GetObject("DataFirst");
        }

        internal static byte[] GetDataSecond()
        {
            return (byte[])resourceManager.GetObject("DataSecond");
        }
    }
}
