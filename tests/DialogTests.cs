/*
 * Drives the configuration dialog end to end in xUnit: each test plays pendants with a
 * PendantServer on a free UDP port, points a fresh DevMediaUDP at that port, opens the dialog on
 * the first device found and then works its private controls and handlers through reflection. The
 * server logs each request into a shared StringWriter, and some tests search that log for the
 * commands sent. The port travels through the PENDANT_UDP_PORT environment variable, and discovery
 * uses the last DevMediaUDP made; both are process-wide, so the assembly turns off parallel test
 * runs. Dispose, which xUnit runs after each test, closes the dialog and the server.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ObneVik;
using PendantDevice;
using PLLib.Devices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObneVik.Tests
{
    // What the dialog does, each through the dialog as a host creates and shows it, against the device stand-in.
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Sets button 0 to code 1000, button 1 to -3 and LED 6 to -8, along with the FRO code and
        /// limits. The tests expect -3 and -8 to show as "User function 3" and "User LED 8", and
        /// every slot the string leaves out to read back as -100.
        /// </summary>
        private const string Config = "RD0 = 1000\r\nRD1 = -3,RDRO\r\nLD6 = -8,LDRO,0\r\nFRO = 821\r\nFROMin = 10\r\nFROMax = 90";
        /// <summary>
        /// The server's thread fills this with one line per request, in the form "from: request
        /// -&gt; answers", and the test thread reads it.
        /// </summary>
        private readonly StringWriter log = new StringWriter();
        private PendantServer server;
        private BelteRo dialog;

        // Plays the devices on a free port and opens the dialog with the first one, as the example does.
        private BelteRo Open(string config, params string[] devices)
        {
            // Port 0 lets the system pick a free port, which is read back from server.Port. The
            // writer is synchronized because the server logs from its own background thread while
            // tests read it.
            server = new PendantServer(0, TextWriter.Synchronized(log), devices);
            server.Start();
            Environment.SetEnvironmentVariable("PENDANT_UDP_PORT", server.Port.ToString());
            new DevMediaUDP();
            DevDescr first = DiscoveryUDP.Search(DevFamily.UDP).Find(d => d.Type == DevTypes.PendSrvUDP);
            dialog = new BelteRo(config, first, "1.2", typeof(DialogTests).Assembly);
            // Show rather than ShowDialog, so the call returns and the test can go on against the
            // open form.
            dialog.Show();
            return dialog;
        }

        public void Dispose()
        {
            // Closing the server's socket makes its blocked Receive throw, which ends its thread.
            // Either field is null when a test built no dialog or opened no server.
            if (dialog != null)
                dialog.Dispose();
            if (server != null)
                server.Dispose();
        }

        internal static T Get<T>(object owner, string field)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null, and
            // the call then fails with a NullReferenceException rather than a clear message.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static object Call(object owner, string method, params object[] args)
        {
            // Invokes a private instance method. An exception thrown inside that method reaches
            // the test wrapped in a TargetInvocationException.
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        private static void WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            // Polls for up to 30 seconds and lets the open form handle its pending messages on
            // this thread between checks, so the dialog's own work can go on. The final Assert
            // fails the test if the condition never held.
            while (!condition() && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        private ComboBox Combo(string name)
        {
            return Get<ComboBox>(dialog, name);
        }

        private IPDevDescr Selected()
        {
            // Gives null when no device is selected, since the cast passes null through; callers
            // inside WaitFor check for that first.
            return (IPDevDescr)dialog.GetSelectedDevice();
        }

        [Fact]
        public void OpenShowsTitleListsAndTheConfigsCodes()
        {
            // Built with no device and never shown, so the test checks only what the constructor
            // does: the title carries the "1.2" version, and the combos are filled and set from
            // Config.
            dialog = new BelteRo(Config, null, "1.2", typeof(DialogTests).Assembly);

            Assert.Equal("Pendant Configuration - Version 1.2", dialog.Text);
            Assert.Equal(2, Combo("froCombo").Items.Count);
            Assert.Equal(22, Combo("buttonCombo6").Items.Count);
            Assert.Equal("Reset(1021)", Combo("buttonCombo6").Items[0].ToString());
            Assert.Equal(11, Combo("ledCombo0").Items.Count);
            Assert.Equal("Cycle Start(1000)", Combo("buttonCombo0").Text);
            Assert.Equal("User function 3", Combo("buttonCombo1").Text);
            Assert.Equal("User LED 8", Combo("ledCombo6").Text);
            Assert.Equal("Feed Rate Override(821)", Combo("froCombo").Text);
            Assert.Equal("10", Get<TextBox>(dialog, "froMinTextBox").Text);
        }

        [Fact]
        public void EditTakesPickedAndTypedCodesAndPicturesLeadToTheirCombos()
        {
            Open(Config);
            Combo("buttonCombo1").SelectedIndex = 1;
            Combo("ledCombo2").Text = "1234";
            Get<TextBox>(dialog, "froMaxTextBox").Text = "77";
            PictureBox picture = Get<PictureBox>(dialog, "buttonPicture4");
            PictureBox pendant = Get<PictureBox>(dialog, "pendantPicture");

            // The point is given in pendantPicture's coordinates. Subtracting the two pictures'
            // Left and Top and adding 2 lands 2 pixels inside buttonPicture4's top-left corner,
            // provided both pictures share a parent. Moving there should show that picture and
            // hide the others.
            Call(dialog, "pendantPicture_MouseMove", pendant, new MouseEventArgs(MouseButtons.None, 0, picture.Left - pendant.Left + 2, picture.Top - pendant.Top + 2, 0));
            Assert.True(picture.Visible);
            Assert.False(Get<PictureBox>(dialog, "buttonPicture0").Visible);
            Call(dialog, "buttonPicture4_Click", picture, EventArgs.Empty);
            Assert.True(Combo("buttonCombo4").DroppedDown);

            PendConfig config = dialog.GetDevConfig();
            // Index 1 of buttonCombo1 is expected to carry code 1003, while the text typed into
            // ledCombo2 and froMaxTextBox is read as a number.
            Assert.Equal(1003, config.ButDROs[1]);
            Assert.Equal(1234, config.LedDROs[2]);
            Assert.Equal(77, config.FROMax);
        }

        [Fact]
        public void DefaultsReloadTheBuiltInConfig()
        {
            Open(Config);

            // PerformClick raises the click handler as a user's click would. The -255 and 255 are
            // the limits of the built-in config that RuleTests reads.
            Get<Button>(dialog, "defaultsButton").PerformClick();

            Assert.Equal("-255", Get<TextBox>(dialog, "froMinTextBox").Text);
            Assert.Equal("255", Get<TextBox>(dialog, "froMaxTextBox").Text);
            // The built-in code for button 0 is expected to match no list item, so nothing is
            // selected.
            Assert.Null(Combo("buttonCombo0").SelectedItem);
        }

        [Fact]
        public void OkReturnsTheCodesAndFallsBackWhereNothingValidIsChosen()
        {
            dialog = new BelteRo(Config, null, "1.2", typeof(DialogTests).Assembly);
            // Clearing the index before setting the text leaves "abc", which names no code, and
            // the empty minimum box gives nothing to parse.
            Combo("froCombo").SelectedIndex = -1;
            Combo("froCombo").Text = "abc";
            Get<TextBox>(dialog, "froMinTextBox").Text = "";

            PendConfig config = dialog.GetDevConfig();

            // The expected fallbacks are -100 for every code slot and for the FRO code where
            // nothing valid is set, and 100 for the empty minimum. FROMax keeps Config's 90, and
            // Logging is expected to be true even though Config sets no Logging key.
            Assert.Equal(new short[] { 1000, -3, -100, -100, -100, -100, -100 }, config.ButDROs);
            Assert.Equal(new short[] { -100, -100, -100, -100, -100, -100, -8 }, config.LedDROs);
            Assert.Equal(-100, config.FRONum);
            Assert.Equal(100, config.FROMin);
            Assert.Equal(90, config.FROMax);
            Assert.True(config.Logging);
        }

        [Fact]
        public void DevicesAreListedAndRefreshKeepsTheSelection()
        {
            Open("", "1001", "127.0.0.2/255.0.0.0", "200", "150", "1002", "127.0.0.3/255.0.0.0", "200", "150");
            Assert.Equal(2, Combo("deviceCombo").Items.Count);
            Assert.Equal(1001u, Selected().Serial);

            Combo("deviceCombo").SelectedIndex = 1;
            // Refresh runs discovery again and builds new descriptors, which compare equal by
            // serial under the stub's Equals. The selection is expected to stay on serial 1002.
            Get<Button>(dialog, "refreshButton").PerformClick();

            Assert.Equal(2, Combo("deviceCombo").Items.Count);
            Assert.Equal(1002u, Selected().Serial);
        }

        [Fact]
        public void SelectingADeviceWarnsOfAnAddressThatDoesNotFit()
        {
            Open("", "1001", "127.0.0.2/255.0.0.0", "200", "150", "1002", "127.0.0.3/255.255.0.0", "200", "150");
            Label warning = Get<Label>(dialog, "ipWarningLabel");
            Assert.False(warning.Visible);

            Combo("deviceCombo").SelectedIndex = 1;
            Assert.True(warning.Visible);

            Combo("deviceCombo").SelectedIndex = 0;
            Assert.False(warning.Visible);
            // Version 200 equals the primary image's trailing version, so no update is offered and
            // no BOOT reaches the server.
            Assert.False(Get<Label>(dialog, "updateFirmwareLabel").Visible);
            Assert.DoesNotContain("BOOT", log.ToString());
        }

        [Fact]
        public void OlderFirmwareIsUpdatedToThePrimaryImage()
        {
            // Firmware 100 differs from the primary image's 200, while the bootloader's 150 meets
            // the minimum, so only the primary image is flashed. Pendant.End takes the new version
            // from the image's last four bytes, which is how the rediscovered device comes to
            // report 200.
            Open("", "1001", "127.0.0.2/255.0.0.0", "100", "150");

            WaitFor(() => Selected() != null && Selected().VerInt == 200);

            // 1024 is expected to be the primary image's length, the same length that its END
            // command carries in the next test.
            Assert.Equal(1024, Get<ProgressBar>(dialog, "progressBar").Maximum);
            Assert.False(Get<Label>(dialog, "updateFirmwareLabel").Visible);
            Assert.Equal(200u, server.Pendants[0].Version);
            // Matches log lines such as "...: 1001 BOOT -> OK"; the surrounding spaces match BOOT
            // only as a whole word of the request.
            Assert.Single(Array.FindAll(log.ToString().Split('\n'), line => line.Contains(" BOOT ")));
        }

        [Fact]
        public void AnOlderBootloaderGetsTheSecondaryImageFirstThenThePrimary()
        {
            // With the bootloader at 100, below the 150 minimum, the secondary image goes first.
            // Its END sets the pendant's Version to 150 and raises BootloaderVersion to max(100,
            // 150) = 150. A second BOOT and the primary image then bring the pendant to 200.
            Open("", "1001", "127.0.0.2/255.0.0.0", "100", "100");

            WaitFor(() => Selected() != null && Selected().VerInt == 200);

            string text = log.ToString();
            // IndexOf gives -1 for a missing entry, so this range requires END 512 to be in the
            // log and to come before END 1024.
            Assert.InRange(text.IndexOf("END 512"), 0, text.IndexOf("END 1024"));
            Assert.Equal(2, Array.FindAll(text.Split('\n'), line => line.Contains(" BOOT ")).Length);
            Assert.False(Get<Label>(dialog, "updateFirmwareLabel").Visible);
        }

        [Fact]
        public void IPConfigurationReachesTheDeviceAndResetBringsBackItsAddress()
        {
            Open("", "1001", "127.0.0.2/255.0.0.0", "200", "150");

            // ConfigureIP sends SETIP with the typed values. The pendant stores them, and the
            // dialog is expected to show the device under its new address and mask.
            ConfigureIP(ip =>
            {
                Get<Control>(ip, "addressControl").Text = "127.0.0.9";
                Get<Control>(ip, "maskControl").Text = "255.255.0.0";
            });
            Assert.Equal(IPAddress.Parse("127.0.0.9"), Selected().Address);
            Assert.Equal(IPAddress.Parse("255.255.0.0"), Selected().DevSubnetMask);

            ConfigureIP(ip =>
            {
                Get<RadioButton>(ip, "resetRadioButton").Checked = true;
                Assert.False(Get<Control>(ip, "addressControl").Enabled);
            });
            Assert.Equal(IPAddress.Parse("127.0.0.2"), Selected().Address);
            Assert.Equal(1001u, Selected().Serial);
        }

        // Clicks IP config, fills the IPConfig dialog that it opens, and clicks its OK.
        private void ConfigureIP(Action<IPConfig> fill)
        {
            // The timer is started before the click because, if the IPConfig form is shown
            // modally, PerformClick does not return until that form closes. Forms timer ticks run
            // on this thread's message loop, which a modal form keeps running, every 200 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form is IPConfig)
                    {
                        // Stopped first so that no further tick finds the form while it is being
                        // filled or closed.
                        timer.Stop();
                        fill((IPConfig)form);
                        Get<Button>(form, "okButton").PerformClick();
                        // Returns at once because clicking OK may close the form and change
                        // Application.OpenForms while the loop is still enumerating it.
                        return;
                    }
            };
            timer.Start();
            Get<Button>(dialog, "ipConfigButton").PerformClick();
            // Disposing also stops the timer in case no IPConfig form was ever found.
            timer.Dispose();
        }
    }
}
