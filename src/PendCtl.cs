using System.Net;
using PLLib.Devices;

namespace ObneVik
{
	// Commands to a pendant through the PLLib UDP media; a missing answer shows in the next discovery.
	public class PendCtl
	{
		private IPDevDescr device;

		public void Connect(DevDescr aDevice)
		{
			device = (IPDevDescr)aDevice;
		}

		public void StartBootloader()
		{
			Send("BOOT");
		}

		public void SetIP(IPData aData)
		{
			Send("SETIP " + (aData.Static ? 1 : 0) + " " + new IPAddress(aData.AddrBytes) + " " + new IPAddress(aData.MaskBytes)
				+ " " + new IPAddress(aData.GateBytes) + " " + (aData.ResetIP ? 1 : 0));
		}

		public void Disconnect()
		{
			device = null;
		}

		private void Send(string command)
		{
			device.MediaType.Request(device.Address, device.Serial + " " + command);
		}
	}
}
