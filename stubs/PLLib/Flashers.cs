// Stand-in for PLLib.Flashers, the pendant maker's firmware flashers, which are not to be had: only the
// members that the dialog calls, flashing a device's bootloader over DESIGN.md's UDP protocol.
using System;
using System.Threading;
using PLLib.Devices;

namespace PLLib.Flashers
{
    public delegate void FlasherCompleted(DevDescr device, bool success, string error);

    public delegate void FlasherProgress(int total, int remaining);

    public interface IFlasher
    {
        event FlasherCompleted OnCompeleted;
        event FlasherProgress OnProgress;
        void Program(byte[] image);
    }

    public interface IFlasherFactory
    {
        DevDescr WaitForBootloader(DevDescr device, DevMediaUDP media);
        IFlasher CreateFlasher(DevDescr device);
    }

    public class FlasherFactory : IFlasherFactory
    {
        // Repeats discovery until the device shows in its bootloader, for some seconds.
        public DevDescr WaitForBootloader(DevDescr device, DevMediaUDP media)
        {
            DateTime deadline = DateTime.Now.AddSeconds(5);

            do
            {
                DevDescr found = DiscoveryUDP.Search(media).Find(d => d.Equals(device) && d.BLMode);
                if (found != null)
                    return found;
            }
            while (deadline > DateTime.Now);
            return null;
        }

        // A flasher for a device in its bootloader, else null.
        public IFlasher CreateFlasher(DevDescr device)
        {
            return device.BLMode ? new UDPFlasher((IPDevDescr)device) : null;
        }
    }

    internal class UDPFlasher : IFlasher
    {
        private const int BlockSize = 64;
        private readonly IPDevDescr device;

        public event FlasherCompleted OnCompeleted;
        public event FlasherProgress OnProgress;

        public UDPFlasher(IPDevDescr aDevice)
        {
            device = aDevice;
        }

        public void Program(byte[] image)
        {
            new Thread(() => Run(image)) { IsBackground = true }.Start();
        }

        private void Run(byte[] image)
        {
            string error = null;

            for (int offset = 0; error == null && offset < image.Length; offset += BlockSize)
            {
                string block = Convert.ToBase64String(image, offset, Math.Min(BlockSize, image.Length - offset));
                error = Send("WRITE " + offset + " " + block);
                if (error == null && OnProgress != null)
                    OnProgress(image.Length, Math.Max(0, image.Length - offset - BlockSize));
            }
            if (error == null)
                error = Send("END " + image.Length);
            if (OnCompeleted != null)
                OnCompeleted(device, error == null, error);
        }

        // Null when the device answered OK, else what went wrong.
        private string Send(string command)
        {
            string answer = device.MediaType.Request(device.Address, device.Serial + " " + command);
            return answer == "OK" ? null : answer ?? "No answer from " + device;
        }
    }
}
