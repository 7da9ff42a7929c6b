// Stand-in for the pendant server devices, hardware that is not to be had: plays the pendants given on
// the command line on one UDP port of all this machine's addresses, by DESIGN.md's protocol, and prints
// each request it handles. Usage: PendantDevice.exe (serial address/mask version bootloaderVersion)...
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PendantDevice
{
    public class Pendant
    {
        public uint Serial;
        public uint Version;
        public uint BootloaderVersion;
        public bool Bootloader;
        public bool Dhcp;
        public string Address;
        public string Mask;
        private readonly string startAddress;
        private readonly string startMask;
        private readonly Dictionary<int, byte[]> blocks = new Dictionary<int, byte[]>();

        public Pendant(string serial, string addressMask, string version, string bootloaderVersion)
        {
            Serial = uint.Parse(serial);
            Address = startAddress = addressMask.Split('/')[0];
            Mask = startMask = addressMask.Split('/')[1];
            Version = uint.Parse(version);
            BootloaderVersion = uint.Parse(bootloaderVersion);
        }

        public string Describe()
        {
            return "DEVICE " + Serial + " PendSrvUDP " + (Bootloader ? BootloaderVersion : Version) + " "
                + (Bootloader ? 1 : 0) + " " + (Dhcp ? 1 : 0) + " " + Address + " " + Mask;
        }

        public string Handle(string[] f)
        {
            switch (f[1])
            {
                case "BOOT":
                    if (!Bootloader)
                        blocks.Clear();
                    Bootloader = true;
                    return "OK";
                case "SETIP":
                    Dhcp = f[2] == "0";
                    if (f[6] == "1")
                    {
                        Address = startAddress;
                        Mask = startMask;
                    }
                    else if (!Dhcp)
                    {
                        Address = IPAddress.Parse(f[3]).ToString();
                        Mask = IPAddress.Parse(f[4]).ToString();
                    }
                    return "OK";
                case "WRITE":
                    if (!Bootloader)
                        return "ERR not in bootloader";
                    blocks[int.Parse(f[2])] = Convert.FromBase64String(f[3]);
                    return "OK";
                case "END":
                    if (!Bootloader)
                        return "ERR not in bootloader";
                    return End(int.Parse(f[2]));
                default:
                    return "ERR unknown command " + f[1];
            }
        }

        private string End(int length)
        {
            MemoryStream image = new MemoryStream();
            byte[] block;

            while (image.Length < length && blocks.TryGetValue((int)image.Length, out block))
                image.Write(block, 0, block.Length);
            if (image.Length != length)
                return "ERR image not whole";
            byte[] data = image.ToArray();
            Version = BitConverter.ToUInt32(data, length - 4);
            BootloaderVersion = Math.Max(BootloaderVersion, Version);
            Bootloader = false;
            return "OK";
        }
    }

    public class PendantServer : IDisposable
    {
        public readonly List<Pendant> Pendants = new List<Pendant>();
        private readonly UdpClient socket;
        private readonly TextWriter log;

        public PendantServer(int port, TextWriter aLog, string[] args)
        {
            for (int i = 0; i + 3 < args.Length; i += 4)
                Pendants.Add(new Pendant(args[i], args[i + 1], args[i + 2], args[i + 3]));
            socket = new UdpClient(new IPEndPoint(IPAddress.Any, port));
            log = aLog;
        }

        public int Port
        {
            get { return ((IPEndPoint)socket.Client.LocalEndPoint).Port; }
        }

        public void Start()
        {
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Run()
        {
            IPEndPoint from = null;

            try
            {
                while (true)
                {
                    string request = Encoding.ASCII.GetString(socket.Receive(ref from));
                    List<string> answers = Answer(request.Split(' '));
                    log.WriteLine(from + ": " + request + " -> " + string.Join(" | ", answers));
                    foreach (string answer in answers)
                    {
                        byte[] data = Encoding.ASCII.GetBytes(answer);
                        socket.Send(data, data.Length, from);
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        private List<string> Answer(string[] f)
        {
            if (f[0] == "DISCOVER")
                return Pendants.ConvertAll(p => p.Describe());
            Pendant pendant = Pendants.Find(p => p.Serial.ToString() == f[0]);
            return new List<string> { pendant == null ? "ERR no device " + f[0] : pendant.Handle(f) };
        }

        public void Dispose()
        {
            socket.Close();
        }

        public static void Main(string[] args)
        {
            int port = int.Parse(Environment.GetEnvironmentVariable("PENDANT_UDP_PORT") ?? "20100");

            if (args.Length == 0 || args.Length % 4 != 0)
            {
                Console.WriteLine("Usage: PendantDevice.exe (serial address/mask version bootloaderVersion)...");
                return;
            }
            using (PendantServer server = new PendantServer(port, Console.Out, args))
            {
                foreach (Pendant pendant in server.Pendants)
                    Console.WriteLine("Playing " + pendant.Describe() + " on UDP port " + port);
                server.Run();
            }
        }
    }
}
