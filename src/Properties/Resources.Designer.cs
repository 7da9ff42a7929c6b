namespace BelteRo.Properties
{
    using System.Drawing;
    using System.Resources;

    // The highlight pictures and the firmware images, from Properties/Resources.resx.
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("BelteRo.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap GetFirstButtonHighlight()
        {
            return (Bitmap)resourceManager.GetObject("FirstButtonHighlight");
        }

        internal static Bitmap GetButtonHighlight()
        {
            return (Bitmap)resourceManager.GetObject("ButtonHighlight");
        }

        internal static Bitmap GetLedHighlight()
        {
            return (Bitmap)resourceManager.GetObject("LedHighlight");
        }

        internal static byte[] GetPrimaryFirmware()
        {
            return (byte[])resourceManager.GetObject("PrimaryFirmware");
        }

        internal static byte[] GetSecondaryFirmware()
        {
            return (byte[])resourceManager.GetObject("SecondaryFirmware");
        }
    }
}
