/*
 * Compares a device's VerInt with a version read from the last four bytes of an embedded firmware
 * image. IsVersionMatch needs it to equal the primary image's version. IsVersionAtLeast needs it
 * to be no lower than the secondary image's version. Both return true early when the serial's low
 * 24 bits are all ones or the image version reads as zero.
 */
using PLLib.Devices;
using BelteRo.Properties;

namespace Firmware.Verification
{
	internal static class VersionChecker
	{
		public static byte[] GetPrimaryImage(object device)
		{
			return Resources.GetPrimaryFirmware();
		}

		public static byte[] GetSecondaryImage(object device)
		{
			return Resources.GetSecondaryFirmware();
		}

		public static uint ReadTrailingVersion(object image)
		{
			byte[] data;
			int len;

			if (image == null) return 0;

			data = (byte[]) image;
			len = data.Length;
			// The bytes are little-endian, so trailing bytes 04 03 02 01 give 0x01020304.
			return data[len - 4] + 256u * data[len - 3] + 65536u * data[len - 2] + 16777216u * data[len - 1];
		}

		public static bool IsVersionMatch(object device)
		{
			DevDescr dev = (DevDescr) device;
			uint devVersion;
			uint imageVersion;

			if ((dev.Serial & 0xFFFFFFu) == 0xFFFFFFu) return true;

			devVersion = dev.VerInt;
			imageVersion = ReadTrailingVersion(GetPrimaryImage(device));
			// A null image also reads as zero and passes here.
			if (imageVersion == 0) return true;

			return devVersion == imageVersion;
		}

		public static bool IsVersionAtLeast(object device)
		{
			DevDescr dev = (DevDescr) device;
			uint devVersion;
			uint imageVersion;

			if ((dev.Serial & 0xFFFFFFu) == 0xFFFFFFu) return true;

			devVersion = dev.VerInt;
			imageVersion = ReadTrailingVersion(GetSecondaryImage(device));
			if (imageVersion == 0) return true;

			return devVersion >= imageVersion;
		}
	}
}
