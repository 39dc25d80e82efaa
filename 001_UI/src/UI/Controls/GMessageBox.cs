/*
 * Builds the panel's picture, text and buttons, and lays them out again whenever the size changes.
 * The two-button constructor first runs the one-button one, then adds Cancel and lays out again,
 * so Ok moves from the center to the left of the pair. Button clicks are passed on as OkClicked
 * and CancelClicked, with this panel as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI
{
	/// <summary>
	/// Modal message panel: a title, an optional icon, a message and an Ok button, with an optional Cancel button.
	/// </summary>
	public class GMessageBox : GPanel
	{
		#region attributes
		private GPictureBox		m_icon		= new GPictureBox();
		private GText			m_message	= new GText();
		private GButton			m_ok		= new GButton();
		private GButton			m_cancel;
		#endregion

		#region methods
		public GMessageBox(FenrobexBox master, string title, string message, GButtonStyle ok, GButtonStyle cancel, Image icon)
			: this(master, title, message, ok, icon)
		{
			m_cancel				= new GButton(cancel);
			m_cancel.PushButton		= true;
			m_cancel.Click			+= new MouseEventHandler(Cancel_Click);
			Add(m_cancel);
			LayoutControls();
		}

		public GMessageBox(FenrobexBox master, string title, string message, GButtonStyle ok, Image icon)
			: base(master)
		{
			Title					= title;

			m_icon.Image			= icon;
			Add(m_icon);

			m_message.MultiLine		= true;
			m_message.ScrollBars	= false;
			m_message.TextAlignment	= GContentAlignment.MiddleLeft;
			m_message.Text			= message;
			Add(m_message);

			m_ok.Style				= ok;
			m_ok.PushButton			= true;
			m_ok.Click				+= new MouseEventHandler(Ok_Click);
			Add(m_ok);
			LayoutControls();
		}

		/// <summary>
		/// Places the icon and the message under the header and the buttons at the bottom.
		/// </summary>
		private void LayoutControls()
		{
			// Content starts 10 pixels under the header and the buttons sit 10 pixels above the
			// bottom. The message fills the space between them, and its size never goes below
			// zero.
			int top = HeaderHeight + 10;
			int buttonTop = Height - m_ok.Height - 10;

			m_icon.X			= 10;
			m_icon.Y			= top;

			m_message.X			= m_icon.Right - X + 10;
			m_message.Y			= top;
			m_message.Size		= new Size(Math.Max(0, Width - m_message.X - 10), Math.Max(0, buttonTop - top - 10));

			if (m_cancel == null)
			{
				// Example: a Width of 300 and an Ok button 80 wide put Ok at X 110 when it is
				// alone. When both buttons show, Ok is at 50 and Cancel at 170, 40 pixels apart
				// across the middle.
				m_ok.X			= (Width - m_ok.Width) / 2;
			}
			else
			{
				m_ok.X			= Width / 2 - m_ok.Width - 20;
				m_cancel.X		= Width / 2 + 20;
				m_cancel.Y		= buttonTop;
			}
			m_ok.Y				= buttonTop;
		}

		private void Ok_Click(object sender, MouseEventArgs e)
		{
			if (OkClicked != null)
				OkClicked(this, e);
		}

		private void Cancel_Click(object sender, MouseEventArgs e)
		{
			if (CancelClicked != null)
				CancelClicked(this, e);
		}
		#endregion

		#region events
		public event MouseEventHandler OkClicked;
		public event MouseEventHandler CancelClicked;

		public override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (m_message != null)
				LayoutControls();
		}

		public override void OnFontChanged(EventArgs e)
		{
			// Keeps the message text in the panel's font; the color handler below does the same
			// for the fore color.
			m_message.Font = Font;
			base.OnFontChanged(e);
		}

		public override void OnForeColorChanged(EventArgs e)
		{
			m_message.ForeColor = ForeColor;
			base.OnForeColorChanged(e);
		}
		#endregion

		#region properties
		public string Message
		{
			get { return m_message.Text; }
			set { m_message.Text = value; }
		}
		#endregion
	}
}
