/*
 * Turns a config text into button and LED numbers, FRO settings and a logging flag; unset entries
 * keep zero or false.
 */
namespace ObneVik
{
	public class PendConfig
	{
		public short[] ButDROs = new short[7];
		public short[] LedDROs = new short[7];
		public short FRONum;
		public short FROMin;
		public short FROMax;
		public bool Logging;

		// Reads the "Key = value[,value...]" lines of a config string; other keys are ignored.
		public PendConfig(string aConfigString)
		{
			foreach (string line in aConfigString.Split('\n'))
			{
				string[] pair = line.Split('=');
				// Lines without exactly one '=' are skipped.
				if (pair.Length != 2) continue;

				string key = pair[0].Trim();
				// Trim also drops a Windows '\r'; only the first comma value counts, so "RD3 = 12,
				// 5" stores 12 in ButDROs[3].
				string value = pair[1].Split(',')[0].Trim();

				if (key.Length == 3 && (key.StartsWith("RD") || key.StartsWith("LD")) && key[2] >= '0' && key[2] <= '6')
					(key[0] == 'R' ? ButDROs : LedDROs)[key[2] - '0'] = short.Parse(value);
				else if (key == "FRO") FRONum = short.Parse(value);
				else if (key == "FROMin") FROMin = short.Parse(value);
				else if (key == "FROMax") FROMax = short.Parse(value);
				else if (key == "Logging") Logging = bool.Parse(value);
			}
		}
	}
}
