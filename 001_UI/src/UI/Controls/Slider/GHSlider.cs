/*
 * Horizontal version of GSlider: lays the up picture, the background track and the down picture
 * out left to right, and draws the slider thumb over the track at the position matching Value.
 * Dragging runs through m_sliderClicked: pressing on the track sets it, moving while it is set
 * maps the mouse X back to a value, and releasing or leaving the track clears it. These handlers
 * are added to the track alongside the ones the base constructor attaches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib.Util;

namespace GLib.UI
{
	public class GHSlider : GSlider
	{
		#region Attributes

		private bool			m_sliderClicked;

		#endregion Attributes

		#region methods

		#region Constructors

		public GHSlider() : base()
		{
			m_backgroundImage.Click += new MouseEventHandler(BackgroundImage_Click);
			m_backgroundImage.MouseDown += new MouseEventHandler(BackgroundImage_MouseDown);
			m_backgroundImage.MouseMove += new MouseEventHandler(BackgroundImage_MouseMove);
			m_backgroundImage.MouseUp += new MouseEventHandler(BackgroundImage_MouseUp);
			m_backgroundImage.MouseLeave += new MouseEventHandler(BackgroundImage_MouseLeave);
		}

		public GHSlider(GSliderStyle style) : base (style)
		{
			m_backgroundImage.Click += new MouseEventHandler(BackgroundImage_Click);
			m_backgroundImage.MouseDown += new MouseEventHandler(BackgroundImage_MouseDown);
			m_backgroundImage.MouseMove += new MouseEventHandler(BackgroundImage_MouseMove);
			m_backgroundImage.MouseUp += new MouseEventHandler(BackgroundImage_MouseUp);
			m_backgroundImage.MouseLeave += new MouseEventHandler(BackgroundImage_MouseLeave);
		}

		#endregion Constructors

		#region Events
		private void BackgroundImage_Click(object sender, MouseEventArgs e)
		{}
		private void BackgroundImage_MouseDown(object sender, MouseEventArgs e)
		{
			// A press on the thumb only starts a drag; a press elsewhere on the track first jumps
			// Value to the clicked X. With the track from 20 to 220 and range 0..100, a click at X
			// 120 maps to 50, and Value clamps any result outside the range.
			if (m_sliderImage.HitTest(new Point(e.X, e.Y)))
			{
				m_sliderClicked         = true;
				return;
			}
            //set the value to be the one where the user clicked
			Value = Convert.ToInt16(FirstDegreeFnc(e.X, m_backgroundImage.Left, m_backgroundImage.Right, m_minimum, m_maximum));
			m_sliderClicked         = true;
		}
		private void BackgroundImage_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_sliderClicked == true)
			{
                //set the value to be the one where the mouse is going
				Value = Convert.ToInt16(FirstDegreeFnc(e.X, m_backgroundImage.Left, m_backgroundImage.Right, m_minimum, m_maximum));
			}
		}
		private void BackgroundImage_MouseUp(object sender, MouseEventArgs e)
		{
			m_sliderClicked = false;
		}
		private void BackgroundImage_MouseLeave(object sender, MouseEventArgs e)
		{
			m_sliderClicked = false;
		}
		#endregion Events

		public void SetWidth(int width)
		{
			this.Width						= width;
			// The track takes whatever width the two end pictures leave: 300 minus 20 and 20
			// leaves 260.
			m_backgroundImage.Width			= Width - m_upImage.Width - m_downImage.Width;
		}

		#region Overridden methods
		/// <summary>
		/// Call this method to notify the control which contains the GSlider control that 
		/// the control state or paint area has been changed.
		/// </summary>
		protected override void OnControlSizeChanged(object sender, EventArgs e)
		{
			this.Width = 0;
			foreach(GControl control in m_controlList)
			{
				this.Width += control.ClientArea.Width;
			}
		}

		public override void Add(GControl control)
		{
			// The base constructor calls Add for each of its three pictures, so Width grows to
			// their combined width during construction.
			this.Width					+= control.ClientArea.Width;
			base.Add(control);
		}

		protected override void OnStyleChanged(EventArgs e) 
		{
			base.OnStyleChanged(e);
			this.Height					= m_style.UpButton.Height;
		}

		/// <summary>
		/// Each control in the event of the master control being painted paint itself inside 
		/// the allowable paint area of the master control.
		/// </summary>
		public override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Visible == true)
			{
				//Paint all Items
				int x = m_paintArea.X;
				int width = 0;
				// Takes the first three children, which the base adds as up, track, down, and
				// places each right after the previous one, vertically centred.
				for(int index = 0; index < 3; index++)
				{
					GControl control = m_controlList[index];
					x += width;
					int y = m_paintArea.Y + (m_paintArea.Height - control.ClientArea.Height) / 2;
					control.Location = new Point(x, y);
					control.OnPaint(e);
					width = control.ClientArea.Width;
				}

				// The thumb's centre stays half its width plus 2 pixels inside each track end.
				// With the track at 20..220 and a 10-pixel thumb the limits are 27 and 213, so
				// Value 50 puts the centre at 120 and the thumb's X at 115.
				int backgroundLeftLimit = (m_backgroundImage.Left + m_sliderImage.Width / 2) + 2;
				int backgroundRightLimit = (m_backgroundImage.Right - m_sliderImage.Width / 2) - 2;

				int sliderPosition = Convert.ToInt16(FirstDegreeFnc(Value, m_minimum, m_maximum, backgroundLeftLimit, backgroundRightLimit));
				m_sliderImage.X = sliderPosition - m_sliderImage.Width / 2;
				m_sliderImage.Y = m_backgroundImage.Y + (m_backgroundImage.Height - m_sliderImage.Height) / 2;
				m_sliderImage.OnPaint(e);
			}
		}	
		#endregion Overridden methods
		#endregion methods

	}
}
