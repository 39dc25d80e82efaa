/*
 * Loads every data file, opens the communication, builds the full-screen box with the main screen
 * and starts a 50 ms timer. Each tick exchanges one step with the module. Its outputs come from
 * the debug window while that window is visible, and otherwise from the module's own state, which
 * only then advances. The tick then clears a finished pulse reset, saves parameters when the
 * module asks, and redraws the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI;
using ShockMaster.Screens;

namespace ShockMaster
{
	/// <summary>
	/// The window of the device: loads the data, hosts the screens on one FenrobexBox and drives the shockwave
	/// module from its timer.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		#region Fields

		private const int TickInterval = 50;

		private FenrobexBox m_box;
		private MainScreen m_mainScreen;
		private FormDebug m_formDebug;
		private Timer m_timer;

		#endregion

		#region Contructor

		public FormMain()
		{
			// Relies on Main having stored the machine type before this form is built.
			Globals.USBFolder = (Application.Current_UController_Type == 68287497) ? @"\USB HD" : @"\Hard Disk";

			XmlData.Read_Parameter_File();
			XmlData.Read_NonResettable_Parameter_File();
			XmlData.Read_Language_File();
			Globals.SetFontType();
			XmlData.Read_Treatment_Info_File();
			XmlData.Read_Medical_Info_File();
			XmlData.Read_Anatomical_File();
			XmlData.Read_Contra_Indications_File();
			// All three indication files are read before Merge_Sort_Indications runs.
			XmlData.Read_Fixed_Indications();
			XmlData.Read_Custom_Indications();
			XmlData.Read_Archived_Indications();
			XmlData.Merge_Sort_Indications();
			XmlData.Read_Patients();
			XmlData.Read_Archived_Patients();

			// Needs the parameter file read above; the first parameter set decides the bar
			// display.
			ShockwaveModule.Show_Bar_Eff = XmlData.XMLParameters.Params[0].DisplayBarEff;
			Communication.CommunicationInit();

			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			Location = new Point(0, 0);
			ClientSize = Application.Style.DisplaySize;
			Text = "ShockMaster";

			m_box = new FenrobexBox();
			m_box.Location = new Point(0, 0);
			m_box.Size = Application.Style.DisplaySize;
			m_box.Image = new Bitmap(m_box.Width, m_box.Height);
			// Set before the main screen is built, so the module has its master box from the
			// start.
			ShockwaveModule.Master = m_box;

			m_mainScreen = new MainScreen(this);
			m_mainScreen.Location = new Point(0, 0);
			m_mainScreen.Size = Application.Style.DisplaySize;
			m_box.Add(m_mainScreen);
			Controls.Add(m_box);

			m_formDebug = new FormDebug();
			m_formDebug.StartPosition = FormStartPosition.Manual;
			// The debug window starts hidden; showing it switches the timer to manual mode.
			m_formDebug.InitDebugForm(this);

			m_timer = new Timer();
			// 50 ms gives about 20 ticks a second.
			m_timer.Interval = TickInterval;
			m_timer.Tick += new EventHandler(Timer_Tick);
			m_timer.Enabled = true;
		}

		#endregion

		#region Methodes

		/// <summary>
		/// Shows the debug window; while it is shown, its fields drive the module.
		/// </summary>
		public void ShowDebugForm()
		{
			m_formDebug.Show();
			m_formDebug.BringToFront();
		}

		public void CloseApplication()
		{
			// The timer stops first so no tick runs against the closed port, and the parameter
			// files are written before the forms close.
			m_timer.Enabled = false;
			if (Communication.RS232Port != null)
				Communication.RS232Port.Close();
			XmlData.Write_Parameter_File();
			XmlData.Write_NonResettable_Parameter_File();
			m_formDebug.Close();
			Close();
		}

		private static int FieldValue(TextBox field)
		{
			int value;
			// Text that does not parse as an integer gives 0. The byte casts in the tick keep only
			// the low 8 bits, so 300 becomes 44.
			int.TryParse(field.Text, out value);
			return value;
		}

		/// <summary>
		/// One exchange step with the module, then its state, the counters to save and the screen.
		/// </summary>
		private void Timer_Tick(object sender, EventArgs e)
		{
			bool manual = m_formDebug.Visible;

			if (Communication.RS232Port != null)
			{
				if (manual)
				{
					Communication.CommunicationHandle(m_formDebug.CheckValve1.Checked, m_formDebug.CheckValve2.Checked, m_formDebug.CheckCompressor.Checked,
						m_formDebug.CheckReset.Checked, m_formDebug.CheckCounting.Checked, (byte)FieldValue(m_formDebug.TxtSetpressure),
						FieldValue(m_formDebug.TxtSetShocks), FieldValue(m_formDebug.TxtFrequency), (byte)FieldValue(m_formDebug.TxtPulsLen), ShockwaveModule.CoorRead);
				}
				else
				{
					Communication.CommunicationHandle(ShockwaveModule.Valve1, ShockwaveModule.Valve2, ShockwaveModule.Fan, ShockwaveModule.ResetPulses,
						ShockwaveModule.CountEnable, ShockwaveModule.Actual_Pressure, ShockwaveModule.Set_Shocks, ShockwaveModule.Set_Frequency,
						ShockwaveModule.PulsLen, ShockwaveModule.CoorRead);
				}
			}

			if (!manual)
				ShockwaveModule.HandleShockwaveModuleState();

			// The reset request stays on until the module reports zero shocks.
			if (ShockwaveModule.ResetPulses && ShockwaveModule.Current_Shocks == 0)
				ShockwaveModule.ResetPulses = false;

			if (ShockwaveModule.ParamSave_Pending)
			{
				XmlData.Write_Parameter_File();
				XmlData.Write_NonResettable_Parameter_File();
				ShockwaveModule.ParamSave_Pending = false;
			}

			if (manual)
				m_formDebug.UpdateParameters();

			m_box.HandleInvalidate();
		}

		#endregion
	}
}
