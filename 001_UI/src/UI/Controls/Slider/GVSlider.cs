/*
 * Turns presses and drags on the background image into values, and draws the slider image at the
 * current value's position. A press outside the slider image jumps straight to the pressed
 * position. While the button stays down, moves follow the pointer, and a release or leaving the
 * background ends the drag. Height follows the child controls, and width follows the up button
 * image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI
{
	/// <summary>
	/// Vertical slider: the up button on top, the background in the middle, the down button below.
	/// </summary>
	public class GVSlider : GSlider
	{
		#region Attributes

		/// <summary>
		/// True between a press on the background and the release or leave that ends the drag.
		/// </summary>
		private bool			m_sliderClicked;

		#endregion Attributes

		#region methods

		#region Constructors

		public GVSlider() : base()
		{
			InitializeBackgroundEvents();
		}

		public GVSlider(GSliderStyle style) : base(style)
		{
			InitializeBackgroundEvents();
		}

		private void InitializeBackgroundEvents()
		{
			m_backgroundImage.MouseDown += new MouseEventHandler(BackgroundImage_MouseDown);
			m_backgroundImage.MouseMove += new MouseEventHandler(BackgroundImage_MouseMove);
			m_backgroundImage.MouseUp += new MouseEventHandler(BackgroundImage_MouseUp);
			m_backgroundImage.MouseLeave += new MouseEventHandler(BackgroundImage_MouseUp);
		}

		#endregion Constructors

		#region Events
		private void BackgroundImage_MouseDown(object sender, MouseEventArgs e)
		{
			m_sliderClicked = true;
			// A press on the slider image itself only starts the drag, so the value does not jump.
			if (!m_sliderImage.HitTest(new Point(e.X, e.Y)))
				Value = Convert.ToInt16(FirstDegreeFnc(e.Y, m_backgroundImage.Top, m_backgroundImage.Bottom, m_minimum, m_maximum));
		}
		private void BackgroundImage_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_sliderClicked)
				Value = Convert.ToInt16(FirstDegreeFnc(e.Y, m_backgroundImage.Top, m_backgroundImage.Bottom, m_minimum, m_maximum));
		}
		private void BackgroundImage_MouseUp(object sender, MouseEventArgs e)
		{
			m_sliderClicked = false;
		}
		#endregion Events

		public void SetHeight(int height)
		{
			this.Height						= height;
			// The background takes whatever height the two buttons leave.
			m_backgroundImage.Height		= Height - m_upImage.Height - m_downImage.Height;
		}

		#region Overridden methods
		protected override void OnControlSizeChanged(object sender, EventArgs e)
		{
			int height = 0;
			foreach (GControl control in m_controlList)
				height += control.ClientArea.Height;
			this.Height = height;
		}

		public override void Add(GControl control)
		{
			this.Height					+= control.ClientArea.Height;
			base.Add(control);
		}

		protected override void OnStyleChanged(EventArgs e)
		{
			base.OnStyleChanged(e);
			this.Width					= m_style.UpButton.Width;
		}

		public override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Visible == true)
			{
				// Paint the up button, the background and the down button from the top
				int y = m_paintArea.Y;
				// Expects the first three children to be the up button, the background and the
				// down button, in that order.
				for (int index = 0; index < 3; index++)
				{
					GControl control = m_controlList[index];
					int x = m_paintArea.X + (m_paintArea.Width - control.ClientArea.Width) / 2;
					control.Location = new Point(x, y);
					control.OnPaint(e);
					y += control.ClientArea.Height;
				}

				// The slider image's center is kept half its height plus 2 pixels inside the
				// background. Example: a background from 20 to 120 with a 10 pixel image gives
				// centers from 27 to 113.
				int backgroundToplimit = (m_backgroundImage.Top + m_sliderImage.Height / 2) + 2;
				int backgroundBottomlimit = (m_backgroundImage.Bottom - m_sliderImage.Height / 2) - 2;

				// With no range, the image stays at the top limit instead of being mapped over an
				// empty range.
				int sliderPosition = (m_maximum > m_minimum) ? Convert.ToInt16(FirstDegreeFnc(Value, m_minimum, m_maximum, backgroundToplimit, backgroundBottomlimit)) : backgroundToplimit;
				m_sliderImage.Y = sliderPosition - m_sliderImage.Height / 2;
				m_sliderImage.X = m_backgroundImage.X + (m_backgroundImage.Width - m_sliderImage.Width) / 2;
				m_sliderImage.OnPaint(e);
			}
		}
		#endregion Overridden methods
		#endregion methods
	}
}
