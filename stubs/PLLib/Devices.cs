// Stand-in for PLLib.Devices, the pendant maker's device library, which is not to be had: only the
// members that the dialog calls, doing the real UDP work of DESIGN.md's protocol on this machine.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace PLLib.Devices
{
    public enum DevFamily { UDP }

    public enum DevTypes { PendSrvUDP }

    public class DevDescr
    {
        public uint Serial;
        public uint VerInt;
        public DevTypes Type;
        public bool BLMode;
        public DevMediaUDP MediaType;

        public override bool Equals(object obj)
        {
            DevDescr d = obj as DevDescr;
            return d != null && d.Serial == Serial;
        }

        public override int GetHashCode()
        {
            return Serial.GetHashCode();
        }

        public override string ToString()
        {
            return "Pendant " + Serial + " v" + VerInt + (BLMode ? " (bootloader)" : "");
        }
    }

    public class IPDevDescr : DevDescr
    {
        public bool DHCP;
        public IPAddress Address;
        public IPAddress DevSubnetMask;
        public IPAddress Interface;
        public IPAddress InterfaceSubnetMask;

        public override string ToString()
        {
            return base.ToString() + " " + Address + "/" + DevSubnetMask + (DHCP ? " DHCP" : "");
        }
    }

    // The UDP media: the port and the discovery address come from PENDANT_UDP_PORT and
    // PENDANT_DISCOVERY_ADDRESS; the last one made is the one that discovery sends through.
    public class DevMediaUDP
    {
        internal static DevMediaUDP Current;
        internal readonly int Port;
        internal readonly IPAddress DiscoveryAddress;

        public DevMediaUDP()
        {
            Port = int.Parse(Environment.GetEnvironmentVariable("PENDANT_UDP_PORT") ?? "20100");
            DiscoveryAddress = IPAddress.Parse(Environment.GetEnvironmentVariable("PENDANT_DISCOVERY_ADDRESS") ?? "127.0.0.1");
            Current = this;
        }

        // Sends one request to a device and returns its answer, or null when none comes in time.
        public string Request(IPAddress address, string message)
        {
            List<string> answers = Exchange(address, message, 1000, true);
            return answers.Count > 0 ? answers[0] : null;
        }

        internal List<string> Exchange(IPAddress address, string message, int milliseconds, bool firstOnly)
        {
            List<string> answers = new List<string>();
            byte[] data = Encoding.ASCII.GetBytes(message);
            DateTime deadline = DateTime.Now.AddMilliseconds(milliseconds);

            using (UdpClient client = new UdpClient(0))
            {
                client.Send(data, data.Length, new IPEndPoint(address, Port));
                try
                {
                    while (!(firstOnly && answers.Count > 0) && deadline > DateTime.Now)
                    {
                        IPEndPoint from = null;
                        client.Client.ReceiveTimeout = Math.Max(1, (int)(deadline - DateTime.Now).TotalMilliseconds);
                        answers.Add(Encoding.ASCII.GetString(client.Receive(ref from)));
                    }
                }
                catch (SocketException)
                {
                }
            }
            return answers;
        }
    }

    public static class DiscoveryUDP
    {
        // Sends DISCOVER and gathers the answers for a short while.
        public static List<DevDescr> Search(DevFamily family)
        {
            return Search(DevMediaUDP.Current);
        }

        internal static List<DevDescr> Search(DevMediaUDP media)
        {
            List<DevDescr> devices = new List<DevDescr>();
            IPAddress local;
            IPAddress localMask = IPAddress.Any;

            using (UdpClient probe = new UdpClient())
            {
                probe.Connect(media.DiscoveryAddress, media.Port);
                local = ((IPEndPoint)probe.Client.LocalEndPoint).Address;
            }
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                foreach (UnicastIPAddressInformation unicast in nic.GetIPProperties().UnicastAddresses)
                    if (unicast.Address.Equals(local))
                        localMask = unicast.IPv4Mask;

            foreach (string answer in media.Exchange(media.DiscoveryAddress, "DISCOVER", 300, false))
            {
                string[] f = answer.Split(' ');
                if (f.Length != 8 || f[0] != "DEVICE")
                    continue;
                devices.Add(new IPDevDescr
                {
                    Serial = uint.Parse(f[1]),
                    Type = (DevTypes)Enum.Parse(typeof(DevTypes), f[2]),
                    VerInt = uint.Parse(f[3]),
                    BLMode = f[4] == "1",
                    DHCP = f[5] == "1",
                    Address = IPAddress.Parse(f[6]),
                    DevSubnetMask = IPAddress.Parse(f[7]),
                    Interface = local,
                    InterfaceSubnetMask = localMask,
                    MediaType = media,
                });
            }
            return devices;
        }
    }
}
