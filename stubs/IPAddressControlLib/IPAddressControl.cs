// Stand-in for IPAddressControlLib, a third-party IP address box that NuGet does not serve: a text box
// holding a dotted IPv4 address, with the members that the IP configuration dialog uses.
using System.Net;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public bool AllowInternalTab { get; set; }

        public bool AutoHeight { get; set; }

        public void SetAddressBytes(byte[] bytes)
        {
            Text = new IPAddress(bytes).ToString();
        }

        // The address typed in; 0.0.0.0 where the text is not an address.
        public byte[] GetAddressBytes()
        {
            IPAddress address;
            return IPAddress.TryParse(Text, out address) ? address.GetAddressBytes() : new byte[4];
        }
    }
}
