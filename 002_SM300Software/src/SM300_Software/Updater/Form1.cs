/*
 * Runs a one-shot update routine on a borderless, topmost splash form. The constructor chooses the
 * flash and USB root folders from the machine type stored by Program.Main, and a timer tick about
 * a second later picks one of four paths. It refuses to run when an older application executable
 * is present. When an Autorun folder exists it does a first-stage preparation. On one OS and
 * machine combination it runs an external image update tool. Otherwise it copies the USB Flash
 * folder onto the wiped flash folder while showing progress, and Label tells the user what to do
 * next.
 */
namespace Updater
{
    using Datafiles.Params;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class Form1 : Form
    {
        private Label Label;
        private Label Title;
        private PictureBox Background;
        private IContainer components;
        private Params_V3 Backup_Params = new Params_V3();
        /// <summary>
        /// Public so that Auxiliary_Functions.CopyDirectory can advance it and refresh this form
        /// during the copy.
        /// </summary>
        public ProgressBar progressBar;
        private Timer StartUpTimer;

        /// <summary>
        /// Program.Current_UController_Type must already be set, because the folder choice below
        /// reads it; any value other than 68287497 selects the second pair of folders.
        /// </summary>
        public Form1()
        {
            this.InitializeComponent();
            // InitializeComponent sets the interval to 1000 ms, so the handler runs about a second
            // after the message loop starts rather than inside the constructor.
            this.StartUpTimer.Enabled = true;
            if (Program.Current_UController_Type == 68287497)
            {
                Program.FlashFolder = @"\FlashDisk";
                Program.USBFolder = @"\USB HD";
            }
            else
            {
                Program.FlashFolder = @"\NAND_Flash2";
                Program.USBFolder = @"\Hard Disk";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.progressBar = new ProgressBar();
            this.Background = new PictureBox();
            this.Title = new Label();
            this.Label = new Label();
            this.StartUpTimer = new Timer();
            this.SuspendLayout();
            this.progressBar.Location = new Point(150, 178);
            this.progressBar.Maximum = 10;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(229, 14);
            this.progressBar.Visible = false;
            this.Background.Image = (Image) resources.GetObject("Background.Image");
            this.Background.Location = new Point(15, 15);
            this.Background.Name = "Background";
            this.Background.Size = new Size(370, 190);
            this.Title.BackColor = Color.FromArgb(74, 85, 111);
            this.Title.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.Title.ForeColor = Color.White;
            this.Title.Location = new Point(21, 21);
            this.Title.Name = "Title";
            this.Title.Size = new Size(306, 20);
            this.Title.Text = "Shockmaster 500    V6.0.3";
            this.Label.BackColor = Color.White;
            this.Label.Font = new Font("Tahoma", 14f, FontStyle.Regular);
            this.Label.ForeColor = Color.FromArgb(50, 64, 5);
            this.Label.Location = new Point(150, 55);
            this.Label.Name = "Label";
            this.Label.Size = new Size(229, 120);
            this.StartUpTimer.Interval = 1000;
            this.StartUpTimer.Tick += new EventHandler(this.StartupTimer_Tick);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 220);
            this.ControlBox = false;
            this.Controls.Add(this.Label);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.Background);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Location = new Point(230, 100);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Form1";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        [DllImport("GPIOLib.dll", EntryPoint = "SetPinAltFn", CharSet = CharSet.Auto)]
        public static extern bool SetPinAltFn(int pinNum, int altFn, bool dirOut);
        [DllImport("GPIOLib.dll", EntryPoint = "SetPinLevel", CharSet = CharSet.Auto)]
        public static extern bool SetPinLevel(int gpioNum, int val);
        private void StartupTimer_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the routine run only once, since the handler blocks the UI
            // thread for the whole update.
            this.StartUpTimer.Enabled = false;
            this.Label.Text = "Please wait...";
            // Refresh repaints immediately, because the handler keeps the message loop busy and
            // normal painting would wait until it returns.
            this.Refresh();
            if (File.Exists(Program.FlashFolder + @"\Shockmaster300\Shockmaster300.exe") || File.Exists(Program.FlashFolder + @"\Shockmaster300\Shockmaster.exe"))
            {
                this.Label.Text = "UPDATE FAILED !\nThis Software is not compatible with the device";
                this.Refresh();
            }
            else if (Directory.Exists(Program.FlashFolder + @"\Autorun"))
            {
                // Directory.Move fails when the target exists, so a DELETEME folder left by an
                // earlier run is emptied and removed first.
                if (Directory.Exists(Program.FlashFolder + @"\DELETEME"))
                {
                    Auxiliary_Functions.RecursiveDelete(Program.FlashFolder + @"\DELETEME");
                    string[] fileNames = Directory.GetFiles(Program.FlashFolder + @"\DELETEME");
                    foreach (string filePath in fileNames)
                    {
                        Auxiliary_Functions.EnableFileAccess(filePath);
                    }
                    Directory.Delete(Program.FlashFolder + @"\DELETEME", true);
                }
                // Renaming Autorun means the next start finds no Autorun folder and moves on to
                // one of the later branches.
                Directory.Move(Program.FlashFolder + @"\Autorun", Program.FlashFolder + @"\DELETEME");
                // The backup folder is emptied before new copies go in, so it holds only files
                // saved in this pass.
                Auxiliary_Functions.Clean_Backup();
                if (!Directory.Exists(Program.USBFolder + @"\Backup"))
                {
                    Directory.CreateDirectory(Program.USBFolder + @"\Backup");
                }
                if (File.Exists(Program.FlashFolder + @"\Shockmaster500\Datafiles\NonResettableParams.xml"))
                {
                    File.Copy(Program.FlashFolder + @"\Shockmaster500\Datafiles\NonResettableParams.xml", Program.USBFolder + @"\Backup\NonResettableParams.xml");
                }
                if (File.Exists(Program.FlashFolder + @"\Shockmaster500\Datafiles\Params.xml"))
                {
                    // Saved as Params-pre.xml because Convert_Backup_Params reads that name and
                    // writes the converted result as Params.xml.
                    File.Copy(Program.FlashFolder + @"\Shockmaster500\Datafiles\Params.xml", Program.USBFolder + @"\Backup\Params-pre.xml");
                }
                // Machine type 17 gets a different set of restart instructions from all other
                // types.
                if (Program.Current_UController_Type == 17)
                {
                    this.Label.Text = "1.Remove the USB stick\n2.Restart the device\n3.Wait 1 minute\n4.Insert USB stick again";
                }
                else
                {
                    this.Label.Text = "\nRestart the device \nDo NOT remove the USB stick !";
                }
                this.Refresh();
            }
            else if ((Environment.OSVersion.Version.Major == 6) && (Program.Current_UController_Type == 68287497))
            {
                try
                {
                    ProcessStartInfo start = new ProcessStartInfo(@"\usb hd\TEGRA2_Files\UpdateTool.exe", "/u \\usb hd\\TEGRA2_Files\\FlashBackup.cfg");
                    Process updateProcess = new Process();
                    updateProcess.StartInfo = start;
                    updateProcess.Start();
                    this.Label.Text = "TEGRA 2 --> Updating WINCE image...\n\nDo not switch off the device !!!";
                    this.Refresh();
                    // Polls once a second until the tool exits; the form stays frozen meanwhile,
                    // and a failure to start lands in the catch below.
                    while (!updateProcess.HasExited)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    updateProcess.Dispose();
                    this.Label.Text = "\nRestart the device \nDo NOT remove the USB stick !";
                    this.Refresh();
                }
                catch
                {
                    this.Label.Text = "\nWinCE image update failed!";
                    this.Refresh();
                }
            }
            else
            {
                if (Program.Current_UController_Type == 68287497)
                {
                    // Only on machine type 68287497, pins 25, 27, 32 and 34 are set as outputs and
                    // driven low before the copy begins.
                    SetPinAltFn(25, -1, true);
                    SetPinAltFn(27, -1, true);
                    SetPinLevel(25, 0);
                    SetPinLevel(27, 0);
                    SetPinAltFn(32, -1, true);
                    SetPinAltFn(34, -1, true);
                    SetPinLevel(32, 0);
                    SetPinLevel(34, 0);
                }
                this.Label.Text = "Please wait...\nDo NOT switch off the device or remove the USB stick !!!";
                this.Refresh();
                try
                {
                    // Besides filling FileCount, this throws when the USB Flash folder is missing;
                    // returning here leaves flash untouched, because the deletion comes after this
                    // check.
                    Auxiliary_Functions.GetFilesList(Program.USBFolder + @"\Flash");
                }
                catch
                {
                    MessageBox.Show("Check your USB stick.\n Can not find the Flash folder with the software update");
                    return;
                }
                // Clears the contents of the flash folder but keeps the folder itself; items that
                // raise IOException are left in place.
                Auxiliary_Functions.RecursiveDelete(Program.FlashFolder);
                // One step per file plus ten spare steps: for example, 120 files gives a maximum
                // of 130.
                this.progressBar.Maximum = Auxiliary_Functions.FileCount + 10;
                DirectoryInfo source = new DirectoryInfo(Program.USBFolder + @"\Flash");
                DirectoryInfo destination = new DirectoryInfo(Program.FlashFolder);
                this.Label.Text = "Update in progress...\nDo NOT switch off the device or remove the USB stick !!!";
                this.progressBar.Visible = true;
                this.Refresh();
                // Progress counting is on only for the main copy; it is switched off before the
                // backup files are copied back, so those files do not move the bar.
                Auxiliary_Functions.UpdateProgress = true;
                Auxiliary_Functions.CopyDirectory(source, destination, this);
                // Conversion runs after the main copy and before the restore, because it writes
                // Params.xml into the USB Backup folder that the next copy reads.
                bool paramsConverted = Auxiliary_Functions.Convert_Backup_Params();
                Auxiliary_Functions.UpdateProgress = false;
                // Restores the first-stage backup into the new Datafiles folder; if conversion
                // failed, Params-pre.xml is still in Backup and is copied along.
                Auxiliary_Functions.CopyDirectory(new DirectoryInfo(Program.USBFolder + @"\Backup\"), new DirectoryInfo(Program.FlashFolder + @"\Shockmaster500\Datafiles\"), this);
                // The backup folder on the USB stick is emptied only after its files have been
                // restored.
                Auxiliary_Functions.Clean_Backup();
                this.Label.Text = paramsConverted ? "Update finished.\nRemove the USB stick and restart the device" : "Update finished.\nParams NOT converted !\nRemove the USB stick and restart the device";
                this.progressBar.Visible = false;
                this.Refresh();
            }
        }
    }
}
