/*
 * Draws a button either from its style's images or as a centred label on its style's colours, and
 * turns mouse input into clicks, long clicks and a state. In push mode the state is true only
 * while the button is held, and Click is raised from mouse up. Otherwise each click flips State.
 * Mouse down arms a one-second timer that mouse up and mouse leave stop; if it ticks first,
 * LongClick fires and the Click that would follow the press is dropped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI
{
	/// <summary>
	/// Button drawn from the images of its style, or as a label on the colours of its style.
	/// A push button is pressed while held and clicks on release; otherwise a click toggles its state.
	/// </summary>
	public class GButton : GControl
	{
		#region attributes
		private GButtonStyle	m_style;
		private string			m_label;
		private Font			m_font;
		private bool			m_pushButton;
		private bool			m_state;
		/// <summary>
		/// Set when the long-click timer ticks; it suppresses the Click of the same press in both
		/// modes and is cleared on the next mouse down.
		/// </summary>
		private bool			m_longClicked;
		private Timer			m_longClickTimer;
		private MouseEventArgs	m_longClickArgs;
		private static readonly Font m_defaultFont = new Font(FontFamily.GenericSansSerif, 12.0f);
		#endregion

		#region methods
		public GButton()
		{
			m_longClickTimer			= new Timer();
			// Interval in milliseconds: a press held for one second becomes a long click.
			m_longClickTimer.Interval	= 1000;
			m_longClickTimer.Enabled	= false;
			m_longClickTimer.Tick		+= new EventHandler(LongClickTimer_Tick);
		}

		public GButton(GButtonStyle style) : this()
		{
			Style = style;
		}

		private void LongClickTimer_Tick(object sender, EventArgs e)
		{
			// Stopped first so that a press held longer still yields a single LongClick.
			m_longClickTimer.Enabled = false;
			m_longClicked = true;
			if (m_pushButton)
			{
				// A push button is drawn released when the long click fires, because its release
				// will not raise Click.
				m_state = false;
				Invalidate();
			}
			OnLongClick(m_longClickArgs);
		}
		#endregion

		#region events
		public event EventHandler StateChanged;

		protected virtual void OnStateChanged(EventArgs e)
		{
			if (StateChanged != null)
				StateChanged(this, e);
		}

		public event MouseEventHandler LongClick;

		protected virtual void OnLongClick(MouseEventArgs e)
		{
			if (LongClick != null)
				LongClick(this, e);
		}
		#endregion

		#region overridden
		public override void OnMouseDown(MouseEventArgs e)
		{
			// Cleared on every press so that a long click from an earlier press cannot swallow
			// this press's click.
			m_longClicked		= false;
			m_longClickArgs		= e;
			m_longClickTimer.Enabled = true;
			if (m_pushButton)
			{
				// Push state is written to the field directly, so holding a push button raises no
				// StateChanged.
				m_state = true;
				Invalidate();
			}
			base.OnMouseDown(e);
		}

		public override void OnMouseUp(MouseEventArgs e)
		{
			m_longClickTimer.Enabled = false;
			base.OnMouseUp(e);
			if (m_pushButton)
			{
				m_state = false;
				Invalidate();
				// Push buttons raise Click here, through the base, which bypasses the override
				// that ignores push clicks; a press that already fired LongClick raises nothing.
				if (!m_longClicked)
					base.OnClick(e);
			}
		}

		public override void OnClick(MouseEventArgs e)
		{
			if (m_pushButton)
				return;

			// A toggle click that ends a long press is swallowed once and the flag is cleared, so
			// State stays unchanged.
			if (m_longClicked)
			{
				m_longClicked = false;
				return;
			}
			State = !m_state;
			base.OnClick(e);
		}

		public override void OnMouseLeave(MouseEventArgs e)
		{
			m_longClickTimer.Enabled = false;
			if (m_pushButton && m_state)
			{
				m_state = false;
				Invalidate();
			}
			base.OnMouseLeave(e);
		}

		public override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!Visible)
				return;

			Graphics g = e.Graphics;
			if (m_style.NormalImage != null)
			{
				Image image = m_style.NormalImage;
				// Disabled takes priority over clicked; a missing alternate image falls back to
				// the normal one, which is stretched to the paint area.
				if (!Enable && m_style.DisabledImage != null)
					image = m_style.DisabledImage;
				else if (Enable && m_state && m_style.ClickedImage != null)
					image = m_style.ClickedImage;
				g.DrawImage(image, m_paintArea);
			}
			else
			{
				Color back = !Enable ? m_style.DisabledBackColor : (m_state ? m_style.ClickedBackColor : m_style.NormalBackColor);
				Color fore = !Enable ? m_style.DisabledForeColor : (m_state ? m_style.ClickedForeColor : m_style.NormalForeColor);
				// Color.Empty means no background fill.
				if (back != Color.Empty)
					using (SolidBrush backBrush = new SolidBrush(back))
						g.FillRectangle(backBrush, m_paintArea);
				if (m_label != null)
				{
					using (StringFormat format = new StringFormat())
					using (SolidBrush foreBrush = new SolidBrush(fore))
					{
						format.Alignment = StringAlignment.Center;
						format.LineAlignment = StringAlignment.Center;
						g.DrawString(m_label, m_font ?? m_defaultFont, foreBrush, m_paintArea, format);
					}
				}
			}
		}
		#endregion

		#region properties
		/// <summary>
		/// Gets or sets the style; the button takes the size of its normal image.
		/// </summary>
		public GButtonStyle Style
		{
			get { return m_style; }
			set
			{
				m_style = value;
				if (m_style.NormalImage != null)
					Size = m_style.NormalImage.Size;
				Invalidate();
			}
		}

		public string Label
		{
			get { return m_label; }
			set { m_label = value; Invalidate(); }
		}

		public Font Font
		{
			get { return m_font; }
			set { m_font = value; Invalidate(); }
		}

		public bool PushButton
		{
			get { return m_pushButton; }
			set { m_pushButton = value; }
		}

		public bool State
		{
			get { return m_state; }
			set
			{
				// Only a real change repaints and raises StateChanged.
				if (m_state != value)
				{
					m_state = value;
					Invalidate();
					OnStateChanged(EventArgs.Empty);
				}
			}
		}
		#endregion
	}
}
