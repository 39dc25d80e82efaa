/*
 * Pairs a horizontal 0–10 slider with a confirm button so a score can be picked and submitted. The
 * slider starts at 5 and moves in steps of 1. Its images and the button's pressed, normal and
 * disabled images come from Bitmaps. Nothing is positioned at construction; OnSizeChanged centres
 * the slider and puts the button at the bottom. OK raises OkClicked with the mouse arguments,
 * after which Score returns the slider's current value.
 */
using System;
using System.Windows.Forms;

using GLib;
using GLib.UI;

namespace ShockMaster.Screens.Controls
{
    public class VASScore : GPanel
    {
        protected GHSlider m_slider = new GHSlider();
        protected GButton  m_ok     = new GButton();

        public VASScore(FenrobexBox master):base(master)
        {
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            GSliderStyle sliderStyle	   = new GSliderStyle();
            sliderStyle.UpButton		   = Bitmaps.HSlider_Up();
            sliderStyle.DownButton		   = Bitmaps.HSlider_Down();
            sliderStyle.Background		   = Bitmaps.HSlider_Background();
            sliderStyle.Slider			   = Bitmaps.HSlider_Slider();
            
            m_slider.Minimum               = 0;
            m_slider.Maximum               = 10;
            m_slider.Value                 = 5;
            m_slider.Step                  = 1;
            m_slider.Style                 = sliderStyle;
            
            this.Add(m_slider);

            GButtonStyle buttonStyle	   = new GButtonStyle();
            buttonStyle.ClickedImage       = Bitmaps.MainPDB.GetImage("Confirm", Bitmaps.ButtonState.Pressed);
            buttonStyle.NormalImage		   = Bitmaps.MainPDB.GetImage("Confirm", Bitmaps.ButtonState.Normal);
            buttonStyle.DisabledImage	   = Bitmaps.MainPDB.GetImage("Confirm", Bitmaps.ButtonState.Disabled);

            m_ok.Style                     = buttonStyle;
            m_ok.PushButton                = true;
            m_ok.Click                    += new MouseEventHandler(Ok_Clicked);

            this.Add(m_ok);
        }

        public override void OnSizeChanged(EventArgs e)
        {
            // The slider is centred on both axes; for example, Width 300 and a slider width of 200
            // give X 50. The button is centred horizontally with its bottom 10 pixels above the
            // panel's bottom, and both positions are set before the base handler runs.
            m_slider.X = (Width - m_slider.Width) / 2;
            m_slider.Y = (Height - m_slider.Height) / 2;

            m_ok.X = (Width - m_ok.Width) / 2;
            m_ok.Y = Height - 10 - m_ok.Height;

            base.OnSizeChanged(e);
        }

        private void Ok_Clicked(object sender, MouseEventArgs e)
        {
            OnOkClicked(e);
        }

        public event MouseEventHandler OkClicked;

        protected virtual void OnOkClicked(MouseEventArgs e)
        {
            if (OkClicked != null)
            {
                OkClicked(this, e);
            }
        }

        public int Score
        {
            get
            {
                return m_slider.Value;
            }
        }
    }
}
