/*
 * Holds an integer value kept between m_minimum and m_maximum, plus three child pictures added in
 * the order up, track, down. A click on the up picture lowers the value by one step and a click on
 * the down picture raises it. Holding either starts a Windows Forms timer that repeats the step,
 * first after 500 ms and then every 100 ms, until the button is released, the pointer leaves it or
 * the limit is reached. Every change goes through OnValueChanged, which asks the Master to repaint
 * the slider's area and raises ValueChanged. Style supplies the four images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using GLib.UI.Layout;

namespace GLib.UI
{
	public class GSlider : GLayout 
	{
		#region Attributes
		
			#region Parameters

			protected int				m_value;
			protected int				m_minimum;
			/// <summary>
			/// The default range is 0 to 100 in steps of 5.
			/// </summary>
			protected int				m_maximum			= 100;
			protected int				m_step				= 5;
			protected GSliderStyle		m_style;

			#endregion Parameters

			#region Controls

			protected GPictureBox		m_upImage			= new GPictureBox();
			protected GPictureBox		m_downImage			= new GPictureBox();
			protected GPictureBox		m_sliderImage		= new GPictureBox();
			protected GPictureBox		m_backgroundImage	= new GPictureBox();
			
			#endregion Controls

			#region Timers

			/// <summary>
			/// Its ticks call ScrollUp, so it repeats the down picture's step; m_scrollUpTimer
			/// likewise repeats the up picture's ScrollDown.
			/// </summary>
			Timer						m_scrollDownTimer;
			Timer						m_scrollUpTimer;
			
			#endregion Timers

		#endregion Attributes

		#region Methods

			#region Constructors

			public GSlider() : base()
			{
				InitializeComponents();
			}

			public GSlider(GSliderStyle style)
			{
				// Style is set before the children are added, so OnStyleChanged, including any
				// subclass override, runs on pictures not yet in the layout.
				Style = style;
				InitializeComponents();
			}

			#endregion Constructors

            #region component initialization
			/// <summary>
			/// The three Add calls fix the child order up, track, down, which GHSlider relies on
			/// when laying out.
			/// </summary>
			private void InitializeComponents()
			{
				// Scroll Down Timer

				m_scrollDownTimer				= new Timer();
				m_scrollDownTimer.Tick			+= new EventHandler(ScrollDownTimer_Tick);
				m_scrollDownTimer.Enabled		= false;
				m_scrollDownTimer.Interval		= 500;

				// Scroll Up Timer

				m_scrollUpTimer				= new Timer();
				m_scrollUpTimer.Tick		+= new EventHandler(ScrollUpTimer_Tick);
				m_scrollUpTimer.Enabled		= false;
				m_scrollUpTimer.Interval	= 500;

				// Up Image

				m_upImage.Click				+= new MouseEventHandler(UpImage_Click);
				m_upImage.MouseDown			+= new MouseEventHandler(UpImage_MouseDown);
				m_upImage.MouseUp			+= new MouseEventHandler(UpImage_MouseUp);
				m_upImage.MouseLeave		+= new MouseEventHandler(UpImage_MouseLeave);
				Add(m_upImage);

				// Background Image
				m_backgroundImage.Click				+= new MouseEventHandler(BackgroundImage_Click);
				m_backgroundImage.MouseDown			+= new MouseEventHandler(BackgroundImage_MouseDown);
				m_backgroundImage.MouseUp			+= new MouseEventHandler(BackgroundImage_MouseUp);
				m_backgroundImage.MouseLeave		+= new MouseEventHandler(BackgroundImage_MouseLeave);
				Add(m_backgroundImage);

				// Down Image

				m_downImage.Click			+= new MouseEventHandler(DownImage_Click);
				m_downImage.MouseDown		+= new MouseEventHandler(DownImage_MouseDown);
				m_downImage.MouseUp			+= new MouseEventHandler(DownImage_MouseUp);
				m_downImage.MouseLeave		+= new MouseEventHandler(DownImage_MouseLeave);
				Add(m_downImage);
			}

			#endregion component initialization

			#region UpImage Events

			private void UpImage_MouseDown(object sender, MouseEventArgs e)
			{
				// Pressing only arms the timer, whose first repeat comes after 500 ms; the single
				// step for a plain click comes from UpImage_Click.
				m_scrollUpTimer.Enabled     = true;
				m_scrollUpTimer.Interval    = 500;
			}

			private void UpImage_MouseUp(object sender, MouseEventArgs e)
			{
				m_scrollUpTimer.Enabled     = false;
				m_scrollUpTimer.Interval    = 500;
			}

			private void UpImage_MouseLeave(object sender, MouseEventArgs e)
			{
				m_scrollUpTimer.Enabled     = false;
				m_scrollUpTimer.Interval    = 500;
			}
			#endregion UpImage Events

			#region BackgroundImage Events

			/// <summary>
			/// Any interaction with the track stops both repeat timers and restores their 500 ms
			/// first delay.
			/// </summary>
			private void BackgroundImage_MouseLeave(object sender, MouseEventArgs e)
			{
				m_scrollUpTimer.Enabled     = false;
				m_scrollUpTimer.Interval    = 500;

				m_scrollDownTimer.Enabled   = false;
				m_scrollDownTimer.Interval  = 500;
			}

			private void BackgroundImage_MouseUp(object sender, MouseEventArgs e)
			{
				m_scrollUpTimer.Enabled     = false;
				m_scrollUpTimer.Interval    = 500;

				m_scrollDownTimer.Enabled   = false;
				m_scrollDownTimer.Interval  = 500;
			}

			private void BackgroundImage_MouseDown(object sender, MouseEventArgs e)
			{
				m_scrollUpTimer.Enabled     = false;
				m_scrollUpTimer.Interval    = 500;

				m_scrollDownTimer.Enabled   = false;
				m_scrollDownTimer.Interval  = 500;
			}

			private void BackgroundImage_Click(object sender, MouseEventArgs e)
			{
				m_scrollUpTimer.Enabled     = false;
				m_scrollUpTimer.Interval    = 500;

				m_scrollDownTimer.Enabled   = false;
				m_scrollDownTimer.Interval  = 500;
			}

			#endregion BackgroundImage Events

			#region DownImage Events

			private void DownImage_MouseDown(object sender, MouseEventArgs e)
			{
				m_scrollDownTimer.Enabled     = true;
				m_scrollDownTimer.Interval    = 500;
			}

			private void DownImage_MouseUp(object sender, MouseEventArgs e)
			{
				m_scrollDownTimer.Enabled     = false;
				m_scrollDownTimer.Interval    = 500;
			}

			private void DownImage_MouseLeave(object sender, MouseEventArgs e)
			{
				m_scrollDownTimer.Enabled     = false;
				m_scrollDownTimer.Interval    = 500;
			}

			/// <summary>
			/// Stops the repeat and steps once; the up picture lowers the value.
			/// </summary>
			private void UpImage_Click(object sender, MouseEventArgs e)
			{
				m_scrollUpTimer.Enabled     = false;
				m_scrollUpTimer.Interval    = 500;

				ScrollDown();
			}

			private void DownImage_Click(object sender, MouseEventArgs e)
			{
				m_scrollDownTimer.Enabled   = false;
				m_scrollDownTimer.Interval  = 500;

				ScrollUp();
			}

			#endregion DownImage Events

            #region private methods
			private void ScrollDownTimer_Tick(object sender, EventArgs e)
			{
				bool valueChanged = ScrollUp();
				if (valueChanged)
				{
					// After the first successful repeat the interval drops to 100 ms, giving a
					// slow first delay followed by fast repetition.
					if (m_scrollDownTimer.Interval == 500)
						m_scrollDownTimer.Interval = 100;
				}
				else
				{
					// At the limit nothing changed, so the timer stops and gets its 500 ms delay
					// back for the next press.
					m_scrollDownTimer.Enabled		= false;
					m_scrollDownTimer.Interval	= 500;
				}
			}

			private void ScrollUpTimer_Tick(object sender, EventArgs e)
			{
				bool valueChanged = ScrollDown();
				if (valueChanged)
				{
					if (m_scrollUpTimer.Interval == 500)
						m_scrollUpTimer.Interval = 100;
				}
				else
				{
					m_scrollUpTimer.Enabled		= false;
					m_scrollUpTimer.Interval	= 500;
				}
			}


			protected bool ScrollUp() 
			{
				bool valueChanged = false;
				int previous= m_value;
				// Steps toward the maximum and clamps: value 97, step 5, max 100 gives 100 and
				// returns true; a second call leaves 100, raises nothing and returns false.
				if (m_value < m_maximum)
				{
					m_value     += m_step;
					if (m_value > m_maximum)
						m_value     = m_maximum;
				}

				if (previous != m_value)
				{
					valueChanged    = true;
					OnValueChanged(new EventArgs());
				}
				return valueChanged;
			}
			
			protected bool ScrollDown() 
			{
				bool valueChanged = false;
				int previous = m_value;
				// Mirror of ScrollUp toward the minimum; the event is raised only when the value
				// moved.
				if (m_value > m_minimum)
				{
					m_value     -= m_step;
					if (m_value < m_minimum)
						m_value     = m_minimum;
				}

				if (previous != m_value)
				{
					valueChanged    = true;
				    OnValueChanged(new EventArgs());
				}
				return valueChanged;
			
			}

			#region helper
			/// <summary>
			/// Calculates the value for the f(x) where all attributes are known except y
			/// </summary>
			/// <param name="x">the only known attribute on the x axis</param>
			/// <param name="x1">bottom limit on the x axis</param>
			/// <param name="x2">top limit on the x axis</param>
			/// <param name="y1">bottom limit on the y axis</param>
			/// <param name="y2">top limit on the y axis</param>
			/// <returns>the value of the y axis in function of the other know attributes</returns>
			protected double FirstDegreeFnc(double x, double x1, double x2, double y1, double y2) 
			{
				// Straight line through (x1,y1) and (x2,y2): for x1 0, x2 100, y1 10, y2 210 the
				// slope is 2, b is 10, and x 50 gives 110. x1 must differ from x2.
				double a			= (y2 - y1) / (x2 - x1);
				double b			= y1 - a * x1;
				return a * x + b;
			}
			#endregion
			#endregion private methods

			#region events

				#region ValueChanged

				public event EventHandler ValueChanged;
       
				protected virtual void OnValueChanged(EventArgs e) 
				{
					// Only the slider's own paint area is invalidated, and only with a Master
					// attached.
					if(Master != null)
						Master.Invalidate(PaintArea);

					if (ValueChanged != null) 
						ValueChanged(this, EventArgs.Empty);
				}

				#endregion ValueChanged

				#region StyleChanged

				public event EventHandler StyleChanged;
				
				/// <summary>
				/// m_style must be set, as all four images are read from it.
				/// </summary>
				protected virtual void OnStyleChanged(EventArgs e) 
				{
					m_upImage.Image					= m_style.UpButton;
					m_downImage.Image				= m_style.DownButton;
					m_backgroundImage.Image			= m_style.Background;
					m_sliderImage.Image				= m_style.Slider;
					
					if (StyleChanged != null) 
						StyleChanged(this, EventArgs.Empty);
				}
				#endregion StyleChanged
					
			
			#endregion events

		#endregion Methods

		#region Properties

			#region Scroll Values

			public int Maximum
			{
				get 
				{
					return m_maximum;					
				}

				set 
				{
					// Negative limits become 0, and the current value is pulled inside the new
					// limit without raising ValueChanged.
					m_maximum           = (value < 0) ? 0 : value;
					m_value             = (m_value > m_maximum) ? m_maximum : m_value;
				}
			}

			public int Minimum
			{
				get 
				{
					return m_minimum;					
				}

				set 
				{ 
					m_minimum           = (value < 0) ? 0 : value;
					m_value             = (m_value < m_minimum) ? m_minimum : m_value;
				}
			}

			public int Value
			{
				get 
				{
					return m_value;					
				}

				set 
				{ 
					// Clamps into the range and raises ValueChanged even when the clamped value
					// equals the old one.
					m_value             = (value > m_maximum) ? m_maximum : (value < m_minimum) ? m_minimum : value;
					OnValueChanged(new EventArgs());
				}
			}

			public int Step
			{
				get 
				{
					return m_step;					
				}

				set 
				{ 
					// Stored as given; ScrollUp and ScrollDown clamp any overshoot at the limits.
					m_step              = value;
				}
			}

			#endregion Scroll Values

			#region Additional Controls

			public GSliderStyle Style
			{
				get 
				{
					return m_style;					
				}

				set 
				{ 
					m_style = value;
					OnStyleChanged(new EventArgs());
				}
			} 

			#endregion Additional Controls
		#endregion Properties

	}
}
