/*
 * A Windows Forms dialog that maps seven button slots, seven LED slots and an FRO number with
 * min/max range to DRO entries, finds PendSrvUDP devices over UDP, and can change a device's IP
 * settings or flash its firmware. The constructor fills the combo boxes, and LoadConfig then
 * pushes a PendConfig into them; GetDevConfig reads the controls back into a new PendConfig.
 * Selecting a device runs SelectDevice, then CheckDevice, which calls ProgramFirmware when the
 * version check fails or a second flash pass is pending. Flasher_Completed refreshes the list and
 * reselects the device, which closes that loop through the shared reflashPending flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PLLib.Devices;
using IPAddressControlLib;
using System.Collections.Generic;
using System.Reflection;
using PLLib.Flashers;
using PLLib.Tools;
using Firmware.Verification;
using ObneVik;

namespace ObneVik
{
    public class BelteRo : Form
    {
        /// <summary>
        /// Config text used when the constructor receives an empty string and when the defaults
        /// button is pressed; it is parsed only through PendConfig inside LoadConfig.
        /// </summary>
        private const string DefaultConfigString = "LDRO = 0,2,0,0,0,0,0,0\r\nRDRO = 0,2,0,0,0,0,0,0\r\nLD0  = 26,LDRO,0\r\nLD1  = 25,LDRO,0\r\nLD2  = 24,LDRO\r\nLD3  = 28,LDRO\r\nLD4  = 29,LDRO\r\nLD5  = 27,LDRO\r\nLD6  = 30,LDRO,0\r\n\r\nRD0  = 3,RDRO,0\r\nRD1  = 0,RDRO,0\r\nRD2  = 5,RDRO\r\nRD3  = 2,RDRO\r\nRD4  = 4,RDRO\r\nRD5  = 6,RDRO\r\nRD6  = 1,RDRO,0\r\n\r\nFRO  = 1\r\nFROMin = -255\r\nFROMax = 255\r\nLogging = False\r\n\r\nDELAY = 0\r\nBRAKE = 0";

        public BelteRo(string aConfigString, DevDescr aDevice, string aVersion, Assembly callingAssembly)
        {
            DRODescr[] dros;

            // Must run before InitializeComponent, which reads resourceManager to apply every
            // control's resources; without it the designer code would work on a null manager.
            resourceManager = new CustomComponentRM(callingAssembly, typeof(BelteRo).Assembly, typeof(BelteRo));
            InitializeComponent();
            reflashPending = false;
            // Appends a looked-up resource string and the caller's version text to the title set
            // by the resources.
            Text = Text + GetString(22174) + aVersion;

            // All fourteen highlight boxes are kept in one array so the mouse-move handler can
            // test each of them; their order in the array does not matter because every entry is
            // visited.
            highlightPictures = new PictureBox[14];
            highlightPictures[0] = buttonPicture0;
            highlightPictures[1] = buttonPicture1;
            highlightPictures[2] = buttonPicture2;
            highlightPictures[3] = buttonPicture3;
            highlightPictures[4] = buttonPicture6;
            highlightPictures[5] = buttonPicture4;
            highlightPictures[6] = buttonPicture5;
            highlightPictures[7] = ledPicture0;
            highlightPictures[8] = ledPicture1;
            highlightPictures[9] = ledPicture2;
            highlightPictures[10] = ledPicture3;
            highlightPictures[11] = ledPicture6;
            highlightPictures[12] = ledPicture4;
            highlightPictures[13] = ledPicture5;

            // The same button array and the same LED array are added to seven combos each, so all
            // button combos offer identical choices.
            froCombo.Items.AddRange(DROLister.GetDROs());
            dros = DROLister.GetButtons();
            buttonCombo0.Items.AddRange(dros);
            buttonCombo1.Items.AddRange(dros);
            buttonCombo2.Items.AddRange(dros);
            buttonCombo3.Items.AddRange(dros);
            buttonCombo6.Items.AddRange(dros);
            buttonCombo4.Items.AddRange(dros);
            buttonCombo5.Items.AddRange(dros);
            dros = DROLister.GetLEDs();
            ledCombo0.Items.AddRange(dros);
            ledCombo1.Items.AddRange(dros);
            ledCombo2.Items.AddRange(dros);
            ledCombo3.Items.AddRange(dros);
            ledCombo6.Items.AddRange(dros);
            ledCombo4.Items.AddRange(dros);
            ledCombo5.Items.AddRange(dros);
            progressBar.Visible = false;

            // Runs only after the combos are filled, because SelectDroInCombo can only pick items
            // already in a combo's list; an empty string falls back to the defaults.
            LoadConfig(aConfigString == "" ? DefaultConfigString : aConfigString);
            // Kept until the Load event, when the device list has been discovered and the device
            // can be matched against it.
            this.initialDevice = aDevice;
        }

        private PictureBox[] highlightPictures;
        private CustomComponentRM resourceManager;
        private bool reflashPending;
        private DevDescr initialDevice;

        /// <summary>
        /// Resolves a numeric id through the shared resource string table.
        /// </summary>
        private static string GetString(int id)
        {
            return ResourceLookup.ResourceStrings.GetString(id);
        }

        /// <summary>
        /// Selects the first list item that the given DRO reports as equal; if none matches, both
        /// the typed text and the selection are cleared, so stale values from an earlier config
        /// never remain.
        /// </summary>
        private void SelectDroInCombo(ComboBox combo, DRODescr dro)
        {
            foreach (object item in combo.Items)
            {
                if (dro.Equals(item))
                {
                    combo.SelectedItem = item;
                    return;
                }
            }

            combo.Text = "";
            combo.SelectedItem = null;
        }
        /// <summary>
        /// Copies a parsed config into the controls: slots 0 to 6 of ButDROs and LedDROs go to the
        /// matching combos tagged as button or LED types, FRONum goes to froCombo, and FROMin and
        /// FROMax go to the text boxes as text. Other settings in the config are not shown in this
        /// dialog.
        /// </summary>
        private void LoadConfig(string configString)
        {
            PendConfig config;

            config = new PendConfig(configString);
            SelectDroInCombo(buttonCombo0, new DRODescr(config.ButDROs[0], DROTypes.typeButton));
            SelectDroInCombo(buttonCombo1, new DRODescr(config.ButDROs[1], DROTypes.typeButton));
            SelectDroInCombo(buttonCombo2, new DRODescr(config.ButDROs[2], DROTypes.typeButton));
            SelectDroInCombo(buttonCombo3, new DRODescr(config.ButDROs[3], DROTypes.typeButton));
            SelectDroInCombo(buttonCombo4, new DRODescr(config.ButDROs[4], DROTypes.typeButton));
            SelectDroInCombo(buttonCombo5, new DRODescr(config.ButDROs[5], DROTypes.typeButton));
            SelectDroInCombo(buttonCombo6, new DRODescr(config.ButDROs[6], DROTypes.typeButton));
            SelectDroInCombo(ledCombo0, new DRODescr(config.LedDROs[0], DROTypes.typeLED));
            SelectDroInCombo(ledCombo1, new DRODescr(config.LedDROs[1], DROTypes.typeLED));
            SelectDroInCombo(ledCombo2, new DRODescr(config.LedDROs[2], DROTypes.typeLED));
            SelectDroInCombo(ledCombo3, new DRODescr(config.LedDROs[3], DROTypes.typeLED));
            SelectDroInCombo(ledCombo4, new DRODescr(config.LedDROs[4], DROTypes.typeLED));
            SelectDroInCombo(ledCombo5, new DRODescr(config.LedDROs[5], DROTypes.typeLED));
            SelectDroInCombo(ledCombo6, new DRODescr(config.LedDROs[6], DROTypes.typeLED));
            SelectDroInCombo(froCombo, new DRODescr(config.FRONum, DROTypes.typeDRO));
            froMinTextBox.Text = config.FROMin.ToString();
            froMaxTextBox.Text = config.FROMax.ToString();
        }
        private void BelteRo_Load(object sender, EventArgs e)
        {
            // Discovery comes first so that SelectDevice has items to match initialDevice against.
            RefreshDevices();
            SelectDevice(initialDevice);
        }
        /// <summary>
        /// Shows a highlight box only while the cursor is over it. The pointer position is
        /// converted from pendant-picture coordinates to screen coordinates and then into each
        /// box's own client coordinates before the rectangle test, so boxes at any offset are
        /// tested correctly.
        /// </summary>
        private void pendantPicture_MouseMove(object sender, MouseEventArgs e)
        {
            Point point;

            foreach (PictureBox picture in highlightPictures)
            {
                point = pendantPicture.PointToScreen(e.Location);
                point = picture.PointToClient(point);
                picture.Visible = picture.ClientRectangle.Contains(point);
            }
        }
        /// <summary>
        /// A selected DRODescr gives its Number as a short. Otherwise typed text is parsed: "12"
        /// gives 12, while "abc" or "40000" (beyond the short range) give defaultValue.
        /// </summary>
        private short GetComboValue(ComboBox combo, short defaultValue)
        {
            object item;
            string text;
            short value;

            item = combo.SelectedItem;
            if (item is DRODescr)
                return (short)((DRODescr)item).Number;

            text = combo.Text;
            if (short.TryParse(text, out value))
                return value;

            return defaultValue;
        }
        /// <summary>
        /// Rebuilds the device list from a UDP search, keeping only PendSrvUDP devices, and then
        /// restores the earlier selection by equality. The restore goes through SelectDevice, so a
        /// refresh can start a firmware flash.
        /// </summary>
        private void RefreshDevices()
        {
            DevDescr selected;
            DevDescr[] devices;

            progressBar.Visible = false;
            // The selection is saved before the list is cleared, because clearing drops
            // SelectedItem.
            selected = GetSelectedDevice();
            deviceCombo.Items.Clear();
            new DevMediaUDP();
            devices = DiscoveryUDP.Search(DevFamily.UDP).ToArray();

            foreach (DevDescr device in devices)
            {
                if (device.Type == DevTypes.PendSrvUDP)
                    deviceCombo.Items.Add(device);
            }
            SelectDevice(selected);
        }
        /// <summary>
        /// Returns null when nothing is selected or when the selected item is not a DevDescr.
        /// </summary>
        public DevDescr GetSelectedDevice()
        {
            object item = deviceCombo.SelectedItem;

            if (item is DevDescr)
                return item as DevDescr;

            return null;
        }
        /// <summary>
        /// When the device's version does not match, or a second flash pass is pending, flashing
        /// starts at once and the label is left to ProgramFirmware. For a device that passes, the
        /// label is hidden. For a null item, the label mirrors reflashPending.
        /// </summary>
        private void CheckDevice(object item)
        {
            bool needsUpdate;
            var device = item as DevDescr;

            needsUpdate = false;
            if (device != null)
            {
                needsUpdate = !VersionChecker.IsVersionMatch(device);
                if (needsUpdate || reflashPending)
                {
                    ProgramFirmware(this, EventArgs.Empty);
                    return;
                }
            }
            updateFirmwareLabel.Visible = needsUpdate | reflashPending;
        }
        /// <summary>
        /// Returns true only when aDevice equals an item in the list; otherwise it clears the
        /// selection and returns false. The warning and firmware labels are reset first, so they
        /// reflect only the newly chosen device.
        /// </summary>
        public bool SelectDevice(DevDescr aDevice)
        {
            DevDescr selected;

            ipWarningLabel.Visible = false;
            updateFirmwareLabel.Visible = false;
            if (aDevice != null)
                foreach (object item in deviceCombo.Items)
                {
                    if (!aDevice.Equals(item))
                        continue;

                    // The change handler is detached while the selection is set in code. Otherwise
                    // deviceCombo_SelectedIndexChanged would call SelectDevice again and run
                    // CheckDevice twice.
                    deviceCombo.SelectedIndexChanged -= new EventHandler(deviceCombo_SelectedIndexChanged);
                    deviceCombo.SelectedItem = item;
                    deviceCombo.SelectedIndexChanged += new EventHandler(deviceCombo_SelectedIndexChanged);
                    CheckDevice(item);
                    selected = deviceCombo.SelectedItem as DevDescr;
                    if (HasAddressConflict(item as IPDevDescr))
                        ipWarningLabel.Visible = true;
                    return selected != null;
                }

            deviceCombo.SelectedItem = null;
            deviceCombo.Text = "";
            return false;
        }
        /// <summary>
        /// Builds a config from the controls, starting from a PendConfig built from an empty
        /// string. Slots with no DRO and no numeric text get -100. Min or max text that is not a
        /// valid short becomes 100: for example "300" stays 300, while "x" becomes 100. Logging is
        /// always set to true.
        /// </summary>
        public PendConfig GetDevConfig()
        {
            PendConfig config = new PendConfig("");
            short value = -100;

            config.ButDROs[0] = GetComboValue(buttonCombo0, -100);
            config.ButDROs[1] = GetComboValue(buttonCombo1, -100);
            config.ButDROs[2] = GetComboValue(buttonCombo2, -100);
            config.ButDROs[3] = GetComboValue(buttonCombo3, -100);
            config.ButDROs[4] = GetComboValue(buttonCombo4, -100);
            config.ButDROs[5] = GetComboValue(buttonCombo5, -100);
            config.ButDROs[6] = GetComboValue(buttonCombo6, -100);
            config.LedDROs[0] = GetComboValue(ledCombo0, -100);
            config.LedDROs[1] = GetComboValue(ledCombo1, -100);
            config.LedDROs[2] = GetComboValue(ledCombo2, -100);
            config.LedDROs[3] = GetComboValue(ledCombo3, -100);
            config.LedDROs[4] = GetComboValue(ledCombo4, -100);
            config.LedDROs[5] = GetComboValue(ledCombo5, -100);
            config.LedDROs[6] = GetComboValue(ledCombo6, -100);
            config.FRONum = GetComboValue(froCombo, -100);
            if (!short.TryParse(froMaxTextBox.Text, out value))
                config.FROMax = 100;
            else
                config.FROMax = value;
            if (!short.TryParse(froMinTextBox.Text, out value))
                config.FROMin = 100;
            else
                config.FROMin = value;
            config.Logging = true;
            return config;
        }
        /// <summary>
        /// Each picture click handler focuses its paired combo and opens its drop-down, so clicking
        /// a spot on the picture edits that slot.
        /// </summary>
        private void buttonPicture0_Click(object sender, EventArgs e)
        {
            buttonCombo0.Select();
            buttonCombo0.DroppedDown = true;
        }
        private void buttonPicture1_Click(object sender, EventArgs e)
        {
            buttonCombo1.Select();
            buttonCombo1.DroppedDown = true;
        }
        private void buttonPicture2_Click(object sender, EventArgs e)
        {
            buttonCombo2.Select();
            buttonCombo2.DroppedDown = true;
        }
        private void buttonPicture3_Click(object sender, EventArgs e)
        {
            buttonCombo3.Select();
            buttonCombo3.DroppedDown = true;
        }
        private void buttonPicture4_Click(object sender, EventArgs e)
        {
            buttonCombo4.Select();
            buttonCombo4.DroppedDown = true;
        }
        private void buttonPicture5_Click(object sender, EventArgs e)
        {
            buttonCombo5.Select();
            buttonCombo5.DroppedDown = true;
        }
        private void buttonPicture6_Click(object sender, EventArgs e)
        {
            buttonCombo6.Select();
            buttonCombo6.DroppedDown = true;
        }
        private void ledPicture0_Click(object sender, EventArgs e)
        {
            ledCombo0.Select();
            ledCombo0.DroppedDown = true;
        }
        private void ledPicture1_Click(object sender, EventArgs e)
        {
            ledCombo1.Select();
            ledCombo1.DroppedDown = true;
        }
        private void ledPicture2_Click(object sender, EventArgs e)
        {
            ledCombo2.Select();
            ledCombo2.DroppedDown = true;
        }
        private void ledPicture3_Click(object sender, EventArgs e)
        {
            ledCombo3.Select();
            ledCombo3.DroppedDown = true;
        }
        private void ledPicture4_Click(object sender, EventArgs e)
        {
            ledCombo4.Select();
            ledCombo4.DroppedDown = true;
        }
        private void ledPicture5_Click(object sender, EventArgs e)
        {
            ledCombo5.Select();
            ledCombo5.DroppedDown = true;
        }
        private void ledPicture6_Click(object sender, EventArgs e)
        {
            ledCombo6.Select();
            ledCombo6.DroppedDown = true;
        }
        /// <summary>
        /// Resets only the controls; no device is contacted.
        /// </summary>
        private void defaultsButton_Click(object sender, EventArgs e)
        {
            LoadConfig(DefaultConfigString);
        }
        private void refreshButton_Click(object sender, EventArgs e)
        {
            RefreshDevices();
        }
        /// <summary>
        /// Opens the IP dialog prefilled with the selected device's static flag (the inverse of
        /// DHCP), address and subnet mask, plus a gateway of 0.0.0.0. On OK it connects, sends the
        /// new settings and disconnects. The list is refreshed whether or not the dialog was
        /// accepted.
        /// </summary>
        private void ipConfigButton_Click(object sender, EventArgs e)
        {
            IPDevDescr device;
            IPData data;
            IPConfig dialog;
            PendCtl ctl;

            if (deviceCombo.SelectedItem is DevDescr)
            {
                device = deviceCombo.SelectedItem as IPDevDescr;
                data = new IPData(!device.DHCP, device.Address, device.DevSubnetMask, new IPAddress(0L));
                dialog = new IPConfig(data);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ctl = new PendCtl();
                    ctl.Connect(device);
                    ctl.SetIP(dialog.GetConfig());
                    ctl.Disconnect();
                }
                RefreshDevices();
            }
        }
        private bool HasAddressConflict(IPDevDescr device)
        {
            // Each address is read as a 32-bit integer in the machine's byte order. The AND with
            // the mask works byte by byte, so the network and host split is the same whichever
            // order is used.
            uint address = BitConverter.ToUInt32(device.Address.GetAddressBytes(), 0);
            uint mask = BitConverter.ToUInt32(device.DevSubnetMask.GetAddressBytes(), 0);
            uint interfaceAddress = BitConverter.ToUInt32(device.Interface.GetAddressBytes(), 0);
            uint interfaceMask = BitConverter.ToUInt32(device.InterfaceSubnetMask.GetAddressBytes(), 0);
            uint interfaceNetwork = interfaceAddress & interfaceMask;
            // The interface's host part uses the interface mask, while the device's host part
            // below uses the device's own mask.
            uint interfaceHost = interfaceAddress & ~interfaceMask;
            uint deviceNetwork = address & mask;
            uint deviceHost = address & ~mask;

            if (interfaceNetwork != deviceNetwork)
                return true;
            if (interfaceHost == deviceHost)
                return true;
            if (mask == interfaceMask)
                return false;
            return true;
        }
        /// <summary>
        /// Flashes the selected device and is also the click handler of the firmware label. It
        /// clears reflashPending first, picks the primary image, and sends a device that is not yet
        /// in bootloader mode into it. It then waits for the bootloader to appear and hands the
        /// image to a flasher whose events report back to this form.
        /// </summary>
        private void ProgramFirmware(object sender, EventArgs e)
        {
            DevDescr device;
            PendCtl ctl;
            byte[] image;

            if (deviceCombo.SelectedItem is DevDescr)
            {
                reflashPending = false;
                device = deviceCombo.SelectedItem as DevDescr;
                ctl = new PendCtl();
                image = VersionChecker.GetPrimaryImage(device);
                Cursor = Cursors.WaitCursor;
                progressBar.Visible = true;
                progressBar.Value = 0;
                if (!device.BLMode)
                {
                    ctl.Connect(device);
                    ctl.StartBootloader();
                    ctl.Disconnect();
                }
                try
                {
                    try
                    {
                        IFlasherFactory factory = new FlasherFactory();
                        DevDescr bootDevice = factory.WaitForBootloader(device, device.MediaType);

                        if (bootDevice == null || !bootDevice.BLMode)
                            throw new Exception("Bootloader not found on " + (bootDevice ?? device).ToString());

                        // If the bootloader is older than required, the secondary image is flashed
                        // instead and reflashPending is set. The next CheckDevice on this device
                        // then starts another ProgramFirmware pass with the primary image.
                        if (!VersionChecker.IsVersionAtLeast(bootDevice))
                        {
                            image = VersionChecker.GetSecondaryImage(bootDevice);
                            reflashPending = true;
                        }

                        IFlasher flasher = factory.CreateFlasher(bootDevice);
                        if (flasher != null)
                        {
                            flasher.OnCompeleted += new FlasherCompleted(Flasher_Completed);
                            flasher.OnProgress += new FlasherProgress(Flasher_Progress);
                            flasher.Program(image);
                        }
                    }
                    catch (Exception ex)
                    {
                        progressBar.Value = 0;
                        progressBar.Visible = false;
                        MessageBox.Show(ex.Message, "Cannot program");
                    }
                }
                finally
                {
                    // The cursor is restored on both the success path and the error path.
                    Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Moves itself onto the UI thread when raised from another thread. The bar shows the work
        /// already done: total 1000 with 250 remaining gives a value of 750.
        /// </summary>
        private void Flasher_Progress(int total, int remaining)
        {
            if (progressBar.InvokeRequired == false)
            {
                progressBar.Maximum = total;
                progressBar.Value = total - remaining;
                progressBar.Visible = true;
            }
            else
                progressBar.Invoke(new FlasherProgress(Flasher_Progress), new object[] { total, remaining });
        }
        /// <summary>
        /// Runs on the UI thread. On a non-null error, it shows the firmware label and stops. After
        /// a success, it keeps refreshing for up to 15000 ms until the list again holds a selected
        /// device, because the device may take time to reappear after flashing. That reselection
        /// runs CheckDevice, which starts any pending second pass.
        /// </summary>
        private void Flasher_Completed(DevDescr device, bool success, string error)
        {
            DevDescr selected;
            DateTime deadline;

            if (deviceCombo.InvokeRequired)
            {
                deviceCombo.Invoke(new FlasherCompleted(Flasher_Completed), new object[] { device, success, error });
                return;
            }
            progressBar.Visible = false;
            if (error != null)
            {
                updateFirmwareLabel.Visible = true;
                return;
            }
            updateFirmwareLabel.Visible = false;
            selected = deviceCombo.SelectedItem as DevDescr;
            if (selected == null)
                return;
            deadline = DateTime.Now.AddMilliseconds(15000);
            do
            {
                RefreshDevices();
            }
            while (deadline > DateTime.Now && GetSelectedDevice() == null && !SelectDevice(selected));
        }
        /// <summary>
        /// Handles selections made by the user; selections made in code detach this handler first.
        /// </summary>
        private void deviceCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectDevice(deviceCombo.SelectedItem as DevDescr);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Owns designer-created components that are released in Dispose.
        /// </summary>
        private IContainer components = null;
        private Label label1;
        private ComboBox ledCombo0;
        private PictureBox pendantPicture;
        private Button okButton;
        private ComboBox buttonCombo0;
        private Label label2;
        private Button cancelButton;
        private Button defaultsButton;
        private ComboBox deviceCombo;
        private Label label3;
        private Button refreshButton;
        private ComboBox buttonCombo1;
        private Label label4;
        private ComboBox ledCombo1;
        private Label label5;
        private ComboBox buttonCombo3;
        private Label label6;
        private ComboBox ledCombo3;
        private Label label7;
        private ComboBox buttonCombo2;
        private Label label8;
        private ComboBox ledCombo2;
        private Label label9;
        private ComboBox buttonCombo6;
        private Label label10;
        private ComboBox ledCombo6;
        private Label label11;
        private ComboBox buttonCombo5;
        private Label label12;
        private ComboBox ledCombo5;
        private Label label13;
        private ComboBox buttonCombo4;
        private Label label14;
        private ComboBox ledCombo4;
        private Label label15;
        private ComboBox froCombo;
        private Label label16;
        private PictureBox buttonPicture0;
        private PictureBox ledPicture0;
        private PictureBox buttonPicture1;
        private PictureBox buttonPicture6;
        private PictureBox buttonPicture2;
        private PictureBox buttonPicture3;
        private PictureBox buttonPicture4;
        private PictureBox buttonPicture5;
        private PictureBox ledPicture1;
        private PictureBox ledPicture2;
        private PictureBox ledPicture3;
        private PictureBox ledPicture4;
        private PictureBox ledPicture5;
        private PictureBox ledPicture6;
        private TextBox froMinTextBox;
        private TextBox froMaxTextBox;
        private Label label17;
        private Button ipConfigButton;
        /// <summary>
        /// Shown when a firmware update is needed or pending; clicking it starts ProgramFirmware.
        /// </summary>
        private Label updateFirmwareLabel;
        private ProgressBar progressBar;
        /// <summary>
        /// Shown when HasAddressConflict reports that the selected device's addressing does not fit
        /// the local interface.
        /// </summary>
        private Label ipWarningLabel;
        #endregion
        /// <summary>
        /// Creates every control, applies each control's resources under a key that also becomes
        /// its Name, and wires the click, mouse-move, selection-change and Load handlers. It reads
        /// resourceManager, so it must run after that field is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = resourceManager;
            label1 = new System.Windows.Forms.Label();
            ledCombo0 = new System.Windows.Forms.ComboBox();
            okButton = new System.Windows.Forms.Button();
            buttonCombo0 = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            cancelButton = new System.Windows.Forms.Button();
            defaultsButton = new System.Windows.Forms.Button();
            deviceCombo = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            refreshButton = new System.Windows.Forms.Button();
            buttonCombo1 = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            ledCombo1 = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            buttonCombo3 = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            ledCombo3 = new System.Windows.Forms.ComboBox();
            label7 = new System.Windows.Forms.Label();
            buttonCombo2 = new System.Windows.Forms.ComboBox();
            label8 = new System.Windows.Forms.Label();
            ledCombo2 = new System.Windows.Forms.ComboBox();
            label9 = new System.Windows.Forms.Label();
            buttonCombo6 = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            ledCombo6 = new System.Windows.Forms.ComboBox();
            label11 = new System.Windows.Forms.Label();
            buttonCombo5 = new System.Windows.Forms.ComboBox();
            label12 = new System.Windows.Forms.Label();
            ledCombo5 = new System.Windows.Forms.ComboBox();
            label13 = new System.Windows.Forms.Label();
            buttonCombo4 = new System.Windows.Forms.ComboBox();
            label14 = new System.Windows.Forms.Label();
            ledCombo4 = new System.Windows.Forms.ComboBox();
            label15 = new System.Windows.Forms.Label();
            froCombo = new System.Windows.Forms.ComboBox();
            label16 = new System.Windows.Forms.Label();
            froMinTextBox = new System.Windows.Forms.TextBox();
            froMaxTextBox = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            ipConfigButton = new System.Windows.Forms.Button();
            updateFirmwareLabel = new System.Windows.Forms.Label();
            ledPicture6 = new System.Windows.Forms.PictureBox();
            ledPicture5 = new System.Windows.Forms.PictureBox();
            ledPicture4 = new System.Windows.Forms.PictureBox();
            ledPicture3 = new System.Windows.Forms.PictureBox();
            ledPicture2 = new System.Windows.Forms.PictureBox();
            ledPicture1 = new System.Windows.Forms.PictureBox();
            buttonPicture5 = new System.Windows.Forms.PictureBox();
            buttonPicture4 = new System.Windows.Forms.PictureBox();
            buttonPicture3 = new System.Windows.Forms.PictureBox();
            buttonPicture2 = new System.Windows.Forms.PictureBox();
            buttonPicture6 = new System.Windows.Forms.PictureBox();
            buttonPicture1 = new System.Windows.Forms.PictureBox();
            ledPicture0 = new System.Windows.Forms.PictureBox();
            buttonPicture0 = new System.Windows.Forms.PictureBox();
            pendantPicture = new System.Windows.Forms.PictureBox();
            progressBar = new System.Windows.Forms.ProgressBar();
            ipWarningLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)ledPicture6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture0).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture0).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pendantPicture).BeginInit();
            SuspendLayout();
            resources.ApplyResources(label1, "DNVW2fdUlb");
            label1.Name = "DNVW2fdUlb";
            resources.ApplyResources(ledCombo0, "ld0Wplnr02");
            ledCombo0.FormattingEnabled = true;
            ledCombo0.Name = "ld0Wplnr02";
            resources.ApplyResources(okButton, "WH8WI1AWtq");
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "WH8WI1AWtq";
            okButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(buttonCombo0, "wAGW794pOy");
            buttonCombo0.FormattingEnabled = true;
            buttonCombo0.Name = "wAGW794pOy";
            resources.ApplyResources(label2, "eu3WBSgMfH");
            label2.Name = "eu3WBSgMfH";
            resources.ApplyResources(cancelButton, "RYtWUYi8mM");
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "RYtWUYi8mM";
            cancelButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(defaultsButton, "IlEW81O6UC");
            defaultsButton.Name = "IlEW81O6UC";
            defaultsButton.UseVisualStyleBackColor = true;
            defaultsButton.Click += new EventHandler(defaultsButton_Click);
            resources.ApplyResources(deviceCombo, "Ff1WOyrsGO");
            deviceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            deviceCombo.FormattingEnabled = true;
            deviceCombo.Name = "Ff1WOyrsGO";
            deviceCombo.SelectedIndexChanged += new EventHandler(deviceCombo_SelectedIndexChanged);
            resources.ApplyResources(label3, "ywaWcOERIA");
            label3.Name = "ywaWcOERIA";
            resources.ApplyResources(refreshButton, "KoIWodqZnj");
            refreshButton.Name = "KoIWodqZnj";
            refreshButton.UseVisualStyleBackColor = true;
            refreshButton.Click += new EventHandler(refreshButton_Click);
            resources.ApplyResources(buttonCombo1, "pBnWnB4JuB");
            buttonCombo1.FormattingEnabled = true;
            buttonCombo1.Name = "pBnWnB4JuB";
            resources.ApplyResources(label4, "kZyWbK9pW2");
            label4.Name = "kZyWbK9pW2";
            resources.ApplyResources(ledCombo1, "q8VWFPBWVE");
            ledCombo1.FormattingEnabled = true;
            ledCombo1.Name = "q8VWFPBWVE";
            resources.ApplyResources(label5, "VueWuUShre");
            label5.Name = "VueWuUShre";
            resources.ApplyResources(buttonCombo3, "DdUWYQBP3V");
            buttonCombo3.FormattingEnabled = true;
            buttonCombo3.Name = "DdUWYQBP3V";
            resources.ApplyResources(label6, "CChWAY8pfp");
            label6.Name = "CChWAY8pfp";
            resources.ApplyResources(ledCombo3, "MTuWfVF3qP");
            ledCombo3.FormattingEnabled = true;
            ledCombo3.Name = "MTuWfVF3qP";
            resources.ApplyResources(label7, "P5SWTBJ1y7");
            label7.Name = "P5SWTBJ1y7";
            resources.ApplyResources(buttonCombo2, "WnFWk6TM54");
            buttonCombo2.FormattingEnabled = true;
            buttonCombo2.Name = "WnFWk6TM54";
            resources.ApplyResources(label8, "OB5WJnyGZw");
            label8.Name = "OB5WJnyGZw";
            resources.ApplyResources(ledCombo2, "rSDWCGspHU");
            ledCombo2.FormattingEnabled = true;
            ledCombo2.Name = "rSDWCGspHU";
            resources.ApplyResources(label9, "fdOWDiN2lR");
            label9.Name = "fdOWDiN2lR";
            resources.ApplyResources(buttonCombo6, "itDWXiAgpU");
            buttonCombo6.FormattingEnabled = true;
            buttonCombo6.Name = "itDWXiAgpU";
            resources.ApplyResources(label10, "SDnW0aOplp");
            label10.Name = "SDnW0aOplp";
            resources.ApplyResources(ledCombo6, "DTgWEUZTkV");
            ledCombo6.FormattingEnabled = true;
            ledCombo6.Name = "DTgWEUZTkV";
            resources.ApplyResources(label11, GetString(22858));
            label11.Name = GetString(22858);
            resources.ApplyResources(buttonCombo5, "o3CWxBGwqX");
            buttonCombo5.FormattingEnabled = true;
            buttonCombo5.Name = "o3CWxBGwqX";
            resources.ApplyResources(label12, "TUKW4VwgZH");
            label12.Name = "TUKW4VwgZH";
            resources.ApplyResources(ledCombo5, "RISWQMD8kW");
            ledCombo5.FormattingEnabled = true;
            ledCombo5.Name = "RISWQMD8kW";
            resources.ApplyResources(label13, "Cb0W6lujLs");
            label13.Name = "Cb0W6lujLs";
            resources.ApplyResources(buttonCombo4, "mOMWVnFhnS");
            buttonCombo4.FormattingEnabled = true;
            buttonCombo4.Name = "mOMWVnFhnS";
            resources.ApplyResources(label14, "eNXW9hltZB");
            label14.Name = "eNXW9hltZB";
            resources.ApplyResources(ledCombo4, "L7tWZulZL5");
            ledCombo4.FormattingEnabled = true;
            ledCombo4.Name = "L7tWZulZL5";
            resources.ApplyResources(label15, GetString(23014));
            label15.Name = GetString(23014);
            resources.ApplyResources(froCombo, "mCoWsUAMiK");
            froCombo.FormattingEnabled = true;
            froCombo.Name = "mCoWsUAMiK";
            resources.ApplyResources(label16, "oLxWGVMpEL");
            label16.Name = "oLxWGVMpEL";
            resources.ApplyResources(froMinTextBox, "BowW5Z4AH9");
            froMinTextBox.Name = "BowW5Z4AH9";
            resources.ApplyResources(froMaxTextBox, "XH6Wt9o7NQ");
            froMaxTextBox.Name = "XH6Wt9o7NQ";
            resources.ApplyResources(label17, "jEkWyE3gkK");
            label17.Name = "jEkWyE3gkK";
            resources.ApplyResources(ipConfigButton, "mDRWzJ8s9w");
            ipConfigButton.Name = "mDRWzJ8s9w";
            ipConfigButton.UseVisualStyleBackColor = true;
            ipConfigButton.Click += new EventHandler(ipConfigButton_Click);
            resources.ApplyResources(updateFirmwareLabel, "QsfL3yp6Wp");
            updateFirmwareLabel.ForeColor = System.Drawing.Color.Maroon;
            updateFirmwareLabel.Name = "QsfL3yp6Wp";
            updateFirmwareLabel.Click += new EventHandler(ProgramFirmware);
            resources.ApplyResources(ledPicture6, "U7tWMLehoX");
            ledPicture6.BackColor = System.Drawing.Color.Black;
            ledPicture6.Image = global::BelteRo.Properties.Resources.GetLedHighlight();
            ledPicture6.Name = "U7tWMLehoX";
            ledPicture6.TabStop = false;
            ledPicture6.Click += new EventHandler(ledPicture6_Click);
            resources.ApplyResources(ledPicture5, "KQbW1oEDTh");
            ledPicture5.BackColor = System.Drawing.Color.Black;
            ledPicture5.Image = global::BelteRo.Properties.Resources.GetLedHighlight();
            ledPicture5.Name = "KQbW1oEDTh";
            ledPicture5.TabStop = false;
            ledPicture5.Click += new EventHandler(ledPicture5_Click);
            resources.ApplyResources(ledPicture4, "hefWm6RGkW");
            ledPicture4.BackColor = System.Drawing.Color.Black;
            ledPicture4.Image = global::BelteRo.Properties.Resources.GetLedHighlight();
            ledPicture4.Name = "hefWm6RGkW";
            ledPicture4.TabStop = false;
            ledPicture4.Click += new EventHandler(ledPicture4_Click);
            resources.ApplyResources(ledPicture3, "A3pWgTYx32");
            ledPicture3.BackColor = System.Drawing.Color.Black;
            ledPicture3.Image = global::BelteRo.Properties.Resources.GetLedHighlight();
            ledPicture3.Name = "A3pWgTYx32";
            ledPicture3.TabStop = false;
            ledPicture3.Click += new EventHandler(ledPicture3_Click);
            resources.ApplyResources(ledPicture2, "kPlWlwK8q2");
            ledPicture2.BackColor = System.Drawing.Color.Black;
            ledPicture2.Image = global::BelteRo.Properties.Resources.GetLedHighlight();
            ledPicture2.Name = "kPlWlwK8q2";
            ledPicture2.TabStop = false;
            ledPicture2.Click += new EventHandler(ledPicture2_Click);
            resources.ApplyResources(ledPicture1, "cOoWq4eLjc");
            ledPicture1.BackColor = System.Drawing.Color.Black;
            ledPicture1.Image = global::BelteRo.Properties.Resources.GetLedHighlight();
            ledPicture1.Name = "cOoWq4eLjc";
            ledPicture1.TabStop = false;
            ledPicture1.Click += new EventHandler(ledPicture1_Click);
            resources.ApplyResources(buttonPicture5, "CpEWw2iqrB");
            buttonPicture5.BackColor = System.Drawing.Color.Black;
            buttonPicture5.Image = global::BelteRo.Properties.Resources.GetButtonHighlight();
            buttonPicture5.Name = "CpEWw2iqrB";
            buttonPicture5.TabStop = false;
            buttonPicture5.Click += new EventHandler(buttonPicture5_Click);
            resources.ApplyResources(buttonPicture4, "tBiWek7HhS");
            buttonPicture4.BackColor = System.Drawing.Color.Black;
            buttonPicture4.Image = global::BelteRo.Properties.Resources.GetButtonHighlight();
            buttonPicture4.Name = "tBiWek7HhS";
            buttonPicture4.TabStop = false;
            buttonPicture4.Click += new EventHandler(buttonPicture4_Click);
            resources.ApplyResources(buttonPicture3, "wxyWHUuPCI");
            buttonPicture3.BackColor = System.Drawing.Color.Black;
            buttonPicture3.Image = global::BelteRo.Properties.Resources.GetButtonHighlight();
            buttonPicture3.Name = "wxyWHUuPCI";
            buttonPicture3.TabStop = false;
            buttonPicture3.Click += new EventHandler(buttonPicture3_Click);
            resources.ApplyResources(buttonPicture2, "HQnWiQnwl2");
            buttonPicture2.BackColor = System.Drawing.Color.Black;
            buttonPicture2.Image = global::BelteRo.Properties.Resources.GetButtonHighlight();
            buttonPicture2.Name = "HQnWiQnwl2";
            buttonPicture2.TabStop = false;
            buttonPicture2.Click += new EventHandler(buttonPicture2_Click);
            resources.ApplyResources(buttonPicture6, "BtLWPxpXAb");
            buttonPicture6.BackColor = System.Drawing.Color.Black;
            buttonPicture6.Image = global::BelteRo.Properties.Resources.GetButtonHighlight();
            buttonPicture6.Name = "BtLWPxpXAb";
            buttonPicture6.TabStop = false;
            buttonPicture6.Click += new EventHandler(buttonPicture6_Click);
            resources.ApplyResources(buttonPicture1, "c3QWdyjy9L");
            buttonPicture1.BackColor = System.Drawing.Color.Black;
            buttonPicture1.Image = global::BelteRo.Properties.Resources.GetButtonHighlight();
            buttonPicture1.Name = "c3QWdyjy9L";
            buttonPicture1.TabStop = false;
            buttonPicture1.Click += new EventHandler(buttonPicture1_Click);
            resources.ApplyResources(ledPicture0, "QNIWvpYDRL");
            ledPicture0.BackColor = System.Drawing.Color.Black;
            ledPicture0.Image = global::BelteRo.Properties.Resources.GetLedHighlight();
            ledPicture0.Name = "QNIWvpYDRL";
            ledPicture0.TabStop = false;
            ledPicture0.Click += new EventHandler(ledPicture0_Click);
            resources.ApplyResources(buttonPicture0, "SoLWSnIk2g");
            buttonPicture0.BackColor = System.Drawing.Color.Black;
            buttonPicture0.Image = global::BelteRo.Properties.Resources.GetFirstButtonHighlight();
            buttonPicture0.Name = "SoLWSnIk2g";
            buttonPicture0.TabStop = false;
            buttonPicture0.Click += new EventHandler(buttonPicture0_Click);
            resources.ApplyResources(pendantPicture, "RECWRRV4ch");
            pendantPicture.Name = "RECWRRV4ch";
            pendantPicture.TabStop = false;
            pendantPicture.MouseMove += new MouseEventHandler(pendantPicture_MouseMove);
            resources.ApplyResources(progressBar, "btFLWtK62R");
            progressBar.Name = "btFLWtK62R";
            resources.ApplyResources(ipWarningLabel, "XHlLLngCQK");
            ipWarningLabel.ForeColor = System.Drawing.Color.Maroon;
            ipWarningLabel.Name = "XHlLLngCQK";
            this.AcceptButton = okButton;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = cancelButton;
            Controls.Add(ipWarningLabel);
            Controls.Add(progressBar);
            Controls.Add(updateFirmwareLabel);
            Controls.Add(ipConfigButton);
            Controls.Add(label17);
            Controls.Add(froMaxTextBox);
            Controls.Add(froMinTextBox);
            Controls.Add(ledPicture6);
            Controls.Add(ledPicture5);
            Controls.Add(ledPicture4);
            Controls.Add(ledPicture3);
            Controls.Add(ledPicture2);
            Controls.Add(ledPicture1);
            Controls.Add(buttonPicture5);
            Controls.Add(buttonPicture4);
            Controls.Add(buttonPicture3);
            Controls.Add(buttonPicture2);
            Controls.Add(buttonPicture6);
            Controls.Add(buttonPicture1);
            Controls.Add(ledPicture0);
            Controls.Add(buttonPicture0);
            Controls.Add(buttonCombo6);
            Controls.Add(label10);
            Controls.Add(ledCombo6);
            Controls.Add(label11);
            Controls.Add(buttonCombo5);
            Controls.Add(label12);
            Controls.Add(ledCombo5);
            Controls.Add(label13);
            Controls.Add(buttonCombo4);
            Controls.Add(label14);
            Controls.Add(ledCombo4);
            Controls.Add(label15);
            Controls.Add(froCombo);
            Controls.Add(label16);
            Controls.Add(buttonCombo3);
            Controls.Add(label6);
            Controls.Add(ledCombo3);
            Controls.Add(label7);
            Controls.Add(buttonCombo2);
            Controls.Add(label8);
            Controls.Add(ledCombo2);
            Controls.Add(label9);
            Controls.Add(buttonCombo1);
            Controls.Add(label4);
            Controls.Add(ledCombo1);
            Controls.Add(label5);
            Controls.Add(refreshButton);
            Controls.Add(deviceCombo);
            Controls.Add(label3);
            Controls.Add(defaultsButton);
            Controls.Add(cancelButton);
            Controls.Add(buttonCombo0);
            Controls.Add(label2);
            Controls.Add(okButton);
            Controls.Add(ledCombo0);
            Controls.Add(label1);
            Controls.Add(pendantPicture);
            Name = GetString(23678);
            Load += new EventHandler(BelteRo_Load);
            ((System.ComponentModel.ISupportInitialize)ledPicture6).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture5).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture4).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture3).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture2).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture1).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture5).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture4).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture3).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture2).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture6).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledPicture0).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonPicture0).EndInit();
            ((System.ComponentModel.ISupportInitialize)pendantPicture).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
