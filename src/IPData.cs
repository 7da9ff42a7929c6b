/*
 * Carries IP settings as raw address bytes plus static and reset flags; PendCtl.SetIP turns the
 * bytes back into addresses.
 */
using System.Net;

namespace ObneVik
{
  public class IPData
  {
    public bool Static;
    public byte[] AddrBytes;
    public byte[] MaskBytes;
    public byte[] GateBytes;
    public bool ResetIP;

    /// <summary>
    /// Leaves the byte arrays null and both flags false.
    /// </summary>
    public IPData()
    {
    }

    public IPData(bool aStatic, IPAddress aAddress, IPAddress aMask, IPAddress aGateway)
    {
      Static = aStatic;
      AddrBytes = aAddress.GetAddressBytes();
      MaskBytes = aMask.GetAddressBytes();
      GateBytes = aGateway.GetAddressBytes();
    }
  }
}
