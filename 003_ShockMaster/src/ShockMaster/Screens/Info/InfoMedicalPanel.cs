/*
 * Shows one medical indication row as a 700x400 dialog titled with its name: one multi-line text
 * area fills the space between the header and a centered Cancel button, which hides the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ShockMaster;
using GLib.UI;
using GLib.UI.Layout;

namespace ShockMaster.Screens.Info
{
	public class InfoMedicalPanel : GPanel
	{
		private ShockMaster.Datafiles.MedicalInfo.IndicationRow m_indication;

		private GButton m_cancel = new GButton();
		private GText m_info = new GText();

		public InfoMedicalPanel(ShockMaster.Datafiles.MedicalInfo.IndicationRow indication, FenrobexBox master) : base(master)
		{
			m_indication = indication;
			this.Title = m_indication.Name;

			this.Size = new System.Drawing.Size(700, 400);
			this.BackColor = Application.Style.BackGrndColor2;
			this.ForeColor = Application.Style.BackGrndColor4;
			this.BorderColor = Application.Style.BackGrndColor2;
			this.Font = Globals.Font_Size_3;

			// Layout reads the size and ForeColor set above, so this call must stay after them.
			InitializeComponents();
			m_info.Text = indication.Info;
		}

		private void InitializeComponents()
		{
			m_cancel.Style = Application.Style.ButtonCancel;
			m_cancel.X = (this.Width - m_cancel.Width)/2;
			m_cancel.Y = this.Height - 10 - m_cancel.Height;
			m_cancel.PushButton = true;
			m_cancel.Click += new MouseEventHandler(m_cancel_Click);
			this.Add(m_cancel);

			// The area runs 10 px in from each side (680 wide) and starts 10 px below the header.
			m_info.Location = new Point(10, HeaderHeight+10);
			m_info.Width = this.Width - 20;
			// The height ends 10 px above Cancel: HeaderHeight + 10 + (400 - HeaderHeight - 30 -
			// button height) = 390 - button height - 10.
			m_info.Height = this.Height - HeaderHeight - 10 - 10 - m_cancel.Height - 10;
			m_info.Font = Globals.Font_Size_1;
			m_info.ForeColor = this.ForeColor;
			m_info.MultiLine = true;	
			this.Add(m_info);					
		}

		private void m_cancel_Click(Object sender, MouseEventArgs e)
		{
			this.Hide();
		}
	}
}
