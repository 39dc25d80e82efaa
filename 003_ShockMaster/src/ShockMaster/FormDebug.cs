/*
 * A borderless, always-on-top Windows Forms screen showing live diagnostics: the bytes of the last
 * received serial message, readings held by ShockwaveModule, and the non-resettable device
 * counters from XmlData. Nothing refreshes on its own; the values change only when a caller runs
 * UpdateParameters. InitDebugForm must be called with the main form before Exit Application is
 * pressed, because that handler calls into FormMain. The other buttons hide this form, run touch
 * calibration or start explorer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ShockMaster
{
	public class FormDebug : System.Windows.Forms.Form
	{
		#region Fields

		private FormMain FormMain;
		private IContainer components;
		private TextBox TxtCurrentShocks;
		private TextBox TxtRHp2;
		private TextBox TxtRHp1;
		private TextBox TxtSWVersion;
		private TextBox TxtCurrentPressure;
		private Label label8;
		private Label label7;
		private Label label11;
		private Label label6;
		private Label label5;
		private Label label13;
		public TextBox TextRx;
		private Label label2;
		private Label label3;
		private Label label1;
		private Label label4;
		private Label label19;
		public CheckBox CheckValve1;
		public CheckBox CheckCompressor;
		public CheckBox CheckValve2;
		public CheckBox CheckCounting;
		public CheckBox CheckReset;
		public TextBox TxtFrequency;
		public TextBox TxtSetShocks;
		public TextBox TxtPulsLen;
		public TextBox TxtSetpressure;
		private TextBox TxtInputs;
		private Button ExitAppButton;
		private Button WindowsButton;
		private Button TouchCalButton;
		private Button ExitDebugButton;
		public TextBox TxtUpdateDevCount;
		private Label label10;
		private Label label9;
		public TextBox TxtDevCount;


		#endregion



        /// <summary>
        /// Imported from the Windows CE core library; its bool result is ignored by the button
        /// handler.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern bool TouchCalibrate();

        #region Contructor

		public FormDebug()
		{
			InitializeComponent();
		}

		#endregion

		#region Methodes

		/// <summary>
		/// Until this runs, the FormMain field is null.
		/// </summary>
		public void InitDebugForm(FormMain FormMain)
		{
			this.FormMain = FormMain;
		}





		public void UpdateParameters()
		{
			StringBuilder RxStringBuilder = new StringBuilder();
			// Only the first CurrentRXMessageLength bytes of the buffer are shown, each as one
			// char plus a space, so bytes 65 and 66 give "A B ".
			for (int i = 0; i < Globals.CurrentRXMessageLength; i++)
			{
				RxStringBuilder.Append(Convert.ToChar(Communication.RS232RxBuffer[i])).Append(" ");
			}

			this.TextRx.Text = RxStringBuilder.ToString();

			this.TxtInputs.Text = ShockwaveModule.Inputs.ToString();
			this.TxtCurrentPressure.Text = ShockwaveModule.Current_Pressure.ToString();
			this.TxtRHp1.Text = ShockwaveModule.ResistorHP1.ToString();
			this.TxtRHp2.Text = ShockwaveModule.ResistorHP2.ToString();
			this.TxtCurrentShocks.Text = ShockwaveModule.Current_Shocks.ToString();
			this.TxtSWVersion.Text = ShockwaveModule.SwVersion.ToString();

			// Only the first entry of Params is read, so an empty collection makes this call
			// throw.
			this.TxtDevCount.Text = XmlData.XMLNonResettableParameters.Params[0].DeviceCounter.ToString();
			this.TxtUpdateDevCount.Text = XmlData.XMLNonResettableParameters.Params[0].CounterAtSWUpdate.ToString();
		}

		private void ExitDebugButton_Click(object sender, EventArgs e)
		{
			// Hiding keeps the form and its controls alive, so it can be shown again without being
			// rebuilt.
			Hide();
		}

		private void ExitAppButton_Click(object sender, EventArgs e)
		{
			FormMain.CloseApplication();
		}

		private void TouchCalButton_Click(object sender, EventArgs e)
		{
			TouchCalibrate();
		}

		private void WindowsButton_Click(object sender, EventArgs e)
		{
			System.Diagnostics.ProcessStartInfo ExplorerStartInfo = new System.Diagnostics.ProcessStartInfo("explorer", "");
			System.Diagnostics.Process ExplorerProcess = new System.Diagnostics.Process();
			ExplorerProcess.StartInfo = ExplorerStartInfo;
			ExplorerProcess.Start();
			// Disposing frees only this Process object; the started explorer keeps running.
			ExplorerProcess.Dispose();
		}


        public void CloseApplication()
        {
            // CLOSING THE SERIAL PORT
            Communication.RS232Port.Close();
            // CLOSING THE APPLICATION
            Close();
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned in InitializeComponent, so it can be null here.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.TxtCurrentShocks = new TextBox();
            this.TxtRHp2 = new TextBox();
            this.TxtRHp1 = new TextBox();
            this.TxtSWVersion = new TextBox();
            this.TxtCurrentPressure = new TextBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label11 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label13 = new Label();
            this.TxtFrequency = new TextBox();
            this.TxtSetShocks = new TextBox();
            this.TxtPulsLen = new TextBox();
            this.TxtSetpressure = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.label4 = new Label();
            this.TextRx = new TextBox();
            this.label19 = new Label();
            this.CheckValve1 = new CheckBox();
            this.CheckCompressor = new CheckBox();
            this.CheckValve2 = new CheckBox();
            this.CheckCounting = new CheckBox();
            this.CheckReset = new CheckBox();
            this.TxtInputs = new TextBox();
            this.ExitAppButton = new Button();
            this.WindowsButton = new Button();
            this.TouchCalButton = new Button();
            this.ExitDebugButton = new Button();
            this.TxtUpdateDevCount = new TextBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.TxtDevCount = new TextBox();
            this.SuspendLayout();
            // 
            // TxtCurrentShocks
            // 
            this.TxtCurrentShocks.BackColor = Color.Gainsboro;
            this.TxtCurrentShocks.Location = new System.Drawing.Point(654, 145);
            this.TxtCurrentShocks.Name = "TxtCurrentShocks";
            this.TxtCurrentShocks.ReadOnly = true;
            this.TxtCurrentShocks.Size = new Size(101, 23);
            this.TxtCurrentShocks.TabIndex = 43;
            this.TxtCurrentShocks.TabStop = false;
            // 
            // TxtRHp2
            // 
            this.TxtRHp2.BackColor = Color.Gainsboro;
            this.TxtRHp2.Location = new System.Drawing.Point(654, 116);
            this.TxtRHp2.Name = "TxtRHp2";
            this.TxtRHp2.ReadOnly = true;
            this.TxtRHp2.Size = new Size(101, 23);
            this.TxtRHp2.TabIndex = 42;
            this.TxtRHp2.TabStop = false;
            // 
            // TxtRHp1
            // 
            this.TxtRHp1.BackColor = Color.Gainsboro;
            this.TxtRHp1.Location = new System.Drawing.Point(654, 87);
            this.TxtRHp1.Name = "TxtRHp1";
            this.TxtRHp1.ReadOnly = true;
            this.TxtRHp1.Size = new Size(101, 23);
            this.TxtRHp1.TabIndex = 41;
            this.TxtRHp1.TabStop = false;
            // 
            // TxtSWVersion
            // 
            this.TxtSWVersion.BackColor = Color.Gainsboro;
            this.TxtSWVersion.Location = new System.Drawing.Point(654, 175);
            this.TxtSWVersion.Name = "TxtSWVersion";
            this.TxtSWVersion.ReadOnly = true;
            this.TxtSWVersion.Size = new Size(101, 23);
            this.TxtSWVersion.TabIndex = 46;
            this.TxtSWVersion.TabStop = false;
            // 
            // TxtCurrentPressure
            // 
            this.TxtCurrentPressure.BackColor = Color.Gainsboro;
            this.TxtCurrentPressure.Location = new System.Drawing.Point(654, 57);
            this.TxtCurrentPressure.Name = "TxtCurrentPressure";
            this.TxtCurrentPressure.ReadOnly = true;
            this.TxtCurrentPressure.Size = new Size(101, 23);
            this.TxtCurrentPressure.TabIndex = 40;
            this.TxtCurrentPressure.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(482, 145);
            this.label8.Name = "label8";
            this.label8.Size = new Size(169, 23);
            this.label8.Text = "Current shocks";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(482, 116);
            this.label7.Name = "label7";
            this.label7.Size = new Size(169, 23);
            this.label7.Text = "R Handpiece 2";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(482, 175);
            this.label11.Name = "label11";
            this.label11.Size = new Size(169, 23);
            this.label11.Text = "SW Version";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(482, 87);
            this.label6.Name = "label6";
            this.label6.Size = new Size(169, 23);
            this.label6.Text = "R Handpiece 1";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(482, 58);
            this.label5.Name = "label5";
            this.label5.Size = new Size(169, 23);
            this.label5.Text = "Current Pressure (10...50)";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(482, 29);
            this.label13.Name = "label13";
            this.label13.Size = new Size(169, 23);
            this.label13.Text = "Inputs";
            // 
            // TxtFrequency
            // 
            this.TxtFrequency.Location = new System.Drawing.Point(369, 87);
            this.TxtFrequency.Name = "TxtFrequency";
            this.TxtFrequency.Size = new Size(47, 23);
            this.TxtFrequency.TabIndex = 66;
            this.TxtFrequency.Text = "5";
            // 
            // TxtSetShocks
            // 
            this.TxtSetShocks.Location = new System.Drawing.Point(369, 58);
            this.TxtSetShocks.Name = "TxtSetShocks";
            this.TxtSetShocks.Size = new Size(47, 23);
            this.TxtSetShocks.TabIndex = 65;
            this.TxtSetShocks.Text = "1";
            // 
            // TxtPulsLen
            // 
            this.TxtPulsLen.Location = new System.Drawing.Point(369, 116);
            this.TxtPulsLen.Name = "TxtPulsLen";
            this.TxtPulsLen.Size = new Size(47, 23);
            this.TxtPulsLen.TabIndex = 67;
            this.TxtPulsLen.Text = "4";
            // 
            // TxtSetpressure
            // 
            this.TxtSetpressure.Location = new System.Drawing.Point(369, 29);
            this.TxtSetpressure.Name = "TxtSetpressure";
            this.TxtSetpressure.Size = new Size(47, 23);
            this.TxtSetpressure.TabIndex = 64;
            this.TxtSetpressure.Text = "0";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(218, 57);
            this.label2.Name = "label2";
            this.label2.Size = new Size(145, 23);
            this.label2.Text = "Set Shocks (0...20000)";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(218, 86);
            this.label3.Name = "label3";
            this.label3.Size = new Size(145, 23);
            this.label3.Text = "Frequency (5...350)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(218, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(145, 23);
            this.label1.Text = "Set Pressure (10...50)";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(218, 115);
            this.label4.Name = "label4";
            this.label4.Size = new Size(145, 23);
            this.label4.Text = "PulsLen (0...25)";
            // 
            // TextRx
            // 
            this.TextRx.BackColor = SystemColors.ControlLight;
            this.TextRx.Location = new System.Drawing.Point(34, 277);
            this.TextRx.Multiline = true;
            this.TextRx.Name = "TextRx";
            this.TextRx.ReadOnly = true;
            this.TextRx.Size = new Size(721, 45);
            this.TextRx.TabIndex = 76;
            this.TextRx.TabStop = false;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(34, 253);
            this.label19.Name = "label19";
            this.label19.Size = new Size(259, 19);
            this.label19.Text = "rx:";
            // 
            // CheckValve1
            // 
            this.CheckValve1.Location = new System.Drawing.Point(34, 111);
            this.CheckValve1.Name = "CheckValve1";
            this.CheckValve1.Size = new Size(103, 24);
            this.CheckValve1.TabIndex = 91;
            this.CheckValve1.Text = "Valve1";
            // 
            // CheckCompressor
            // 
            this.CheckCompressor.Location = new System.Drawing.Point(34, 91);
            this.CheckCompressor.Name = "CheckCompressor";
            this.CheckCompressor.Size = new Size(103, 24);
            this.CheckCompressor.TabIndex = 90;
            this.CheckCompressor.Text = "Compressor";
            // 
            // CheckValve2
            // 
            this.CheckValve2.Location = new System.Drawing.Point(34, 71);
            this.CheckValve2.Name = "CheckValve2";
            this.CheckValve2.Size = new Size(103, 24);
            this.CheckValve2.TabIndex = 89;
            this.CheckValve2.Text = "Valve2";
            // 
            // CheckCounting
            // 
            this.CheckCounting.Location = new System.Drawing.Point(34, 51);
            this.CheckCounting.Name = "CheckCounting";
            this.CheckCounting.Size = new Size(103, 24);
            this.CheckCounting.TabIndex = 88;
            this.CheckCounting.Text = "Counting";
            // 
            // CheckReset
            // 
            this.CheckReset.Location = new System.Drawing.Point(34, 29);
            this.CheckReset.Name = "CheckReset";
            this.CheckReset.Size = new Size(103, 24);
            this.CheckReset.TabIndex = 87;
            this.CheckReset.Text = "Reset";
            // 
            // TxtInputs
            // 
            this.TxtInputs.BackColor = Color.Gainsboro;
            this.TxtInputs.Location = new System.Drawing.Point(654, 28);
            this.TxtInputs.Name = "TxtInputs";
            this.TxtInputs.ReadOnly = true;
            this.TxtInputs.Size = new Size(101, 23);
            this.TxtInputs.TabIndex = 47;
            this.TxtInputs.TabStop = false;
            // 
            // ExitAppButton
            // 
            this.ExitAppButton.Location = new System.Drawing.Point(628, 377);
            this.ExitAppButton.Name = "ExitAppButton";
            this.ExitAppButton.Size = new Size(144, 43);
            this.ExitAppButton.TabIndex = 116;
            this.ExitAppButton.Text = "Exit Application";
            this.ExitAppButton.Click += new System.EventHandler(ExitAppButton_Click);
            // 
            // WindowsButton
            // 
            this.WindowsButton.Location = new System.Drawing.Point(308, 377);
            this.WindowsButton.Name = "WindowsButton";
            this.WindowsButton.Size = new Size(164, 43);
            this.WindowsButton.TabIndex = 142;
            this.WindowsButton.Text = "Start Windows Explorer";
            this.WindowsButton.Click += new System.EventHandler(WindowsButton_Click);
            // 
            // TouchCalButton
            // 
            this.TouchCalButton.Location = new System.Drawing.Point(308, 328);
            this.TouchCalButton.Name = "TouchCalButton";
            this.TouchCalButton.Size = new Size(164, 43);
            this.TouchCalButton.TabIndex = 141;
            this.TouchCalButton.Text = "Calibrate Touch";
            this.TouchCalButton.Click +=  new System.EventHandler(TouchCalButton_Click);
            // 
            // ExitDebugButton
            // 
            this.ExitDebugButton.Location = new System.Drawing.Point(27, 377);
            this.ExitDebugButton.Name = "ExitDebugButton";
            this.ExitDebugButton.Size = new Size(144, 43);
            this.ExitDebugButton.TabIndex = 140;
            this.ExitDebugButton.Text = "Exit Debug Window";
            this.ExitDebugButton.Click += new System.EventHandler(ExitDebugButton_Click);
            // 
            // TxtUpdateDevCount
            // 
            this.TxtUpdateDevCount.Location = new System.Drawing.Point(234, 201);
            this.TxtUpdateDevCount.Name = "TxtUpdateDevCount";
            this.TxtUpdateDevCount.Size = new Size(182, 23);
            this.TxtUpdateDevCount.TabIndex = 169;
            this.TxtUpdateDevCount.Text = "0";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(34, 201);
            this.label10.Name = "label10";
            this.label10.Size = new Size(194, 23);
            this.label10.Text = "Device Counter @ SW Update\r\n";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(34, 178);
            this.label9.Name = "label9";
            this.label9.Size = new Size(194, 23);
            this.label9.Text = "Non Resettable Device Counter";
            // 
            // TxtDevCount
            // 
            this.TxtDevCount.Location = new System.Drawing.Point(234, 175);
            this.TxtDevCount.Name = "TxtDevCount";
            this.TxtDevCount.Size = new Size(182, 23);
            this.TxtDevCount.TabIndex = 168;
            this.TxtDevCount.Text = "0";
            // 
            // FormDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(800, 438);
            this.ControlBox = false;
            this.Controls.Add(this.TxtUpdateDevCount);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TxtDevCount);
            this.Controls.Add(this.WindowsButton);
            this.Controls.Add(this.TouchCalButton);
            this.Controls.Add(this.ExitDebugButton);
            this.Controls.Add(this.ExitAppButton);
            this.Controls.Add(this.CheckValve1);
            this.Controls.Add(this.CheckCompressor);
            this.Controls.Add(this.CheckValve2);
            this.Controls.Add(this.CheckCounting);
            this.Controls.Add(this.CheckReset);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.TextRx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TxtFrequency);
            this.Controls.Add(this.TxtSetShocks);
            this.Controls.Add(this.TxtPulsLen);
            this.Controls.Add(this.TxtSetpressure);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TxtCurrentShocks);
            this.Controls.Add(this.TxtRHp2);
            this.Controls.Add(this.TxtRHp1);
            this.Controls.Add(this.TxtSWVersion);
            this.Controls.Add(this.TxtCurrentPressure);
            this.Controls.Add(this.TxtInputs);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 42);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDebug";
            this.Text = "FormDebug";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

		#endregion

		#endregion
	}
}
