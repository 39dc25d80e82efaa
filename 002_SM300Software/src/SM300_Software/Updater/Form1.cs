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
        public ProgressBar progressBar;
        private Timer StartUpTimer;

        public Form1()
        {
            this.InitializeComponent();
            this.StartUpTimer.Enabled = true;
            if (Program.Current_UController_Type == 0x411fc09)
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
            base.SuspendLayout();
            this.progressBar.Location = new Point(150, 0xb2);
            this.progressBar.Maximum = 10;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(0xe5, 14);
            this.progressBar.Visible = false;
            this.Background.Image = (Image) resources.GetObject("Background.Image");
            this.Background.Location = new Point(15, 15);
            this.Background.Name = "Background";
            this.Background.Size = new Size(370, 190);
            this.Title.BackColor = Color.FromArgb(0x4a, 0x55, 0x6f);
            this.Title.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.Title.ForeColor = Color.White;
            this.Title.Location = new Point(0x15, 0x15);
            this.Title.Name = "Title";
            this.Title.Size = new Size(0x132, 20);
            this.Title.Text = "Shockmaster 500    V6.0.3";
            this.Label.BackColor = Color.White;
            this.Label.Font = new Font("Tahoma", 14f, FontStyle.Regular);
            this.Label.ForeColor = Color.FromArgb(50, 0x40, 5);
            this.Label.Location = new Point(150, 0x37);
            this.Label.Name = "Label";
            this.Label.Size = new Size(0xe5, 120);
            this.StartUpTimer.Interval = 0x3e8;
            this.StartUpTimer.Tick += new EventHandler(this.StartupTimer_Tick);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            base.ClientSize = new Size(400, 220);
            base.ControlBox = false;
            base.Controls.Add(this.Label);
            base.Controls.Add(this.Title);
            base.Controls.Add(this.progressBar);
            base.Controls.Add(this.Background);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Location = new Point(230, 100);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form1";
            this.Text = "Form1";
            base.TopMost = true;
            base.ResumeLayout(false);
        }

        [DllImport("GPIOLib.dll", EntryPoint = "SetPinAltFn", CharSet = CharSet.Auto)]
        public static extern bool SetPinAltFn(int pinNum, int altFn, bool dirOut);
        [DllImport("GPIOLib.dll", EntryPoint = "SetPinLevel", CharSet = CharSet.Auto)]
        public static extern bool SetPinLevel(int gpioNum, int val);
        private void StartupTimer_Tick(object sender, EventArgs e)
        {
            this.StartUpTimer.Enabled = false;
            this.Label.Text = "Please wait...";
            this.Refresh();
            if (System.IO.File.Exists(Program.FlashFolder + @"\Shockmaster300\Shockmaster300.exe") || System.IO.File.Exists(Program.FlashFolder + @"\Shockmaster300\Shockmaster.exe"))
            {
                this.Label.Text = "UPDATE FAILED !\nThis Software is not compatible with the device";
                this.Refresh();
            }
            else if (System.IO.Directory.Exists(Program.FlashFolder + @"\Autorun"))
            {
                if (System.IO.Directory.Exists(Program.FlashFolder + @"\DELETEME"))
                {
                    Auxiliary_Functions.RecursiveDelete(Program.FlashFolder + @"\DELETEME");
                    string[] fileNames = System.IO.Directory.GetFiles(Program.FlashFolder + @"\DELETEME");
                    foreach (string filePath in fileNames)
                    {
                        Auxiliary_Functions.EnableFileAccess(filePath);
                    }
                    System.IO.Directory.Delete(Program.FlashFolder + @"\DELETEME", true);
                }
                Directory.Move(Program.FlashFolder + @"\Autorun", Program.FlashFolder + @"\DELETEME");
                Auxiliary_Functions.Clean_Backup();
                if (!System.IO.Directory.Exists(Program.USBFolder + @"\Backup"))
                {
                    System.IO.Directory.CreateDirectory(Program.USBFolder + @"\Backup");
                }
                if (System.IO.File.Exists(Program.FlashFolder + @"\Shockmaster500\Datafiles\NonResettableParams.xml"))
                {
                    System.IO.File.Copy(Program.FlashFolder + @"\Shockmaster500\Datafiles\NonResettableParams.xml", Program.USBFolder + @"\Backup\NonResettableParams.xml");
                }
                if (System.IO.File.Exists(Program.FlashFolder + @"\Shockmaster500\Datafiles\Params.xml"))
                {
                    System.IO.File.Copy(Program.FlashFolder + @"\Shockmaster500\Datafiles\Params.xml", Program.USBFolder + @"\Backup\Params-pre.xml");
                }
                if (Program.Current_UController_Type == 0x11)
                {
                    this.Label.Text = "1.Remove the USB stick\n2.Restart the device\n3.Wait 1 minute\n4.Insert USB stick again";
                }
                else
                {
                    this.Label.Text = "\nRestart the device \nDo NOT remove the USB stick !";
                }
                this.Refresh();
            }
            else if ((Environment.OSVersion.Version.Major == 6) && (Program.Current_UController_Type == 0x411fc09))
            {
                try
                {
                    ProcessStartInfo start = new ProcessStartInfo(@"\usb hd\TEGRA2_Files\UpdateTool.exe", "/u \\usb hd\\TEGRA2_Files\\FlashBackup.cfg");
                    Process updatePorcess = new Process();
                    updatePorcess.StartInfo = start;
                    updatePorcess.Start();
                    this.Label.Text = "TEGRA 2 --> Updating WINCE image...\n\nDo not switch off the device !!!";
                    this.Refresh();
                    while (!updatePorcess.HasExited)
                    {
                        System.Threading.Thread.Sleep(0x3e8);
                    }
                    updatePorcess.Dispose();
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
                if (Program.Current_UController_Type == 0x411fc09)
                {
                    SetPinAltFn(0x19, -1, true);
                    SetPinAltFn(0x1b, -1, true);
                    SetPinLevel(0x19, 0);
                    SetPinLevel(0x1b, 0);
                    SetPinAltFn(0x20, -1, true);
                    SetPinAltFn(0x22, -1, true);
                    SetPinLevel(0x20, 0);
                    SetPinLevel(0x22, 0);
                }
                this.Label.Text = "Please wait...\nDo NOT switch off the device or remove the USB stick !!!";
                this.Refresh();
                try
                {
                    Auxiliary_Functions.GetFilesList(Program.USBFolder + @"\Flash");
                }
                catch
                {
                    MessageBox.Show("Check your USB stick.\n Can not find the Flash folder with the software update");
                    return;
                }
                Auxiliary_Functions.RecursiveDelete(Program.FlashFolder);
                this.progressBar.Maximum = Auxiliary_Functions.FileCount + 10;
                DirectoryInfo source = new DirectoryInfo(Program.USBFolder + @"\Flash");
                DirectoryInfo destination = new DirectoryInfo(Program.FlashFolder);
                this.Label.Text = "Update in progress...\nDo NOT switch off the device or remove the USB stick !!!";
                this.progressBar.Visible = true;
                this.Refresh();
                Auxiliary_Functions.UpdateProgress = true;
                Auxiliary_Functions.CopyDirectory(source, destination, this);
                bool paramsConverted = Auxiliary_Functions.Convert_Backup_Params();
                Auxiliary_Functions.UpdateProgress = false;
                Auxiliary_Functions.CopyDirectory(new DirectoryInfo(Program.USBFolder + @"\Backup\"), new DirectoryInfo(Program.FlashFolder + @"\Shockmaster500\Datafiles\"), this);
                Auxiliary_Functions.Clean_Backup();
                this.Label.Text = paramsConverted ? "Update finished.\nRemove the USB stick and restart the device" : "Update finished.\nParams NOT converted !\nRemove the USB stick and restart the device";
                this.progressBar.Visible = false;
                this.Refresh();
            }
        }
    }
}
