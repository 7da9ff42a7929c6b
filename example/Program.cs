// The host program's part, and no more: creates the dialog, shows it, and on OK prints what it reads back.
// Usage: Example.exe [config file]
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ObneVik;
using PLLib.Devices;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Assembly host = Assembly.GetExecutingAssembly();
        string config = args.Length > 0 ? File.ReadAllText(args[0]) : "";

        new DevMediaUDP();
        DevDescr device = DiscoveryUDP.Search(DevFamily.UDP).Find(d => d.Type == DevTypes.PendSrvUDP);
        ObneVik.BelteRo dialog = new ObneVik.BelteRo(config, device, host.GetName().Version.ToString(), host);
        if (dialog.ShowDialog() != DialogResult.OK)
            return;

        PendConfig result = dialog.GetDevConfig();
        Console.WriteLine("Buttons: " + string.Join(", ", result.ButDROs));
        Console.WriteLine("LEDs: " + string.Join(", ", result.LedDROs));
        Console.WriteLine("FRO: " + result.FRONum + ", min " + result.FROMin + ", max " + result.FROMax);
        Console.WriteLine("Logging: " + result.Logging);
        Console.WriteLine("Device: " + dialog.GetSelectedDevice());
    }
}
