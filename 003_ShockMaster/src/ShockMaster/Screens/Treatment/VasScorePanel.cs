/*
 * Shows a panel where the user picks a score from 0 to 10 on a horizontal slider, with previous
 * and next arrow images whose clicks are re-raised as the panel's PrevStepClicked and
 * NextStepClicked events. The next arrow starts visible, Reset hides it, and clicking or changing
 * the slider shows it again, so a caller can require a choice before moving on. VasScore reads the
 * slider's current value.
 */
using System;
using System.Drawing;
using GLib.UI;
using GLib.UI.Layout;
using System.Windows.Forms;

namespace ShockMaster.Screens.Treatment
{
    public class VasScorePanel : GCanvas
    {
        #region VARIABLES

        private GPictureBox m_prevStep = new GPictureBox();
        private GPictureBox m_nextStep = new GPictureBox();

        private GText m_label = new GText();
        private GHSlider m_slider = new GHSlider();

        #endregion \ VARIABLES

        public VasScorePanel()
        {
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            this.m_prevStep.Location = new Point(20, 10);
            this.m_prevStep.Size = new Size(30, 30);
            this.m_prevStep.Image = Bitmaps.MainPDB.GetImage("PrevSeq", Bitmaps.ButtonState.Normal);
            this.m_prevStep.Click += new MouseEventHandler(PrevStep_Click);
            this.m_prevStep.Visible = true;
            this.Add(this.m_prevStep);

            // Mirrors the previous button's 20-pixel margin from the right edge: with a panel
            // width of 300, x is 300 - 20 - 30 = 250, so the button ends at 280.
            this.m_nextStep.Location = new Point(Application.Style.LeftPanel.Width - 20 - 30, 10);
            this.m_nextStep.Size = new Size(30, 30);
            this.m_nextStep.Image = Bitmaps.MainPDB.GetImage("NextSeq", Bitmaps.ButtonState.Normal);
            this.m_nextStep.Click += new MouseEventHandler(NextStep_Click);
            this.m_nextStep.Visible = true;
            this.Add(this.m_nextStep);

            // The label spans the full panel width from x 0, so its centered text lies between the
            // two buttons on the same row.
            this.m_label.Location = new Point(0, 10);
            this.m_label.Size = new Size(Application.Style.LeftPanel.Width, 30);
            this.m_label.Font = Globals.Font_Size_0;
            this.m_label.Truncate = true;
            this.m_label.ForeColor = Application.Style.BackGrndColor4;
            this.m_label.TextAlignment = GContentAlignment.MiddleCenter;
            this.m_label.Text = XmlData.SelectedLanguage.VasScore_txt;
            this.Add(this.m_label);

            GSliderStyle style = new GSliderStyle();
            style.UpButton = Bitmaps.HSlider_White_Up();
            style.DownButton = Bitmaps.HSlider_White_Down();
            style.Background = Bitmaps.HSlider_White_Background();
            style.Slider = Bitmaps.HSlider_White_Slider();

            this.m_slider.Location = new Point(20, 150);
            this.m_slider.Minimum = 0;
            this.m_slider.Maximum = 10;
            // Starts at the midpoint of the 0–10 range; Reset restores this same value.
            this.m_slider.Value = 5;
            this.m_slider.Step = 1;
            this.m_slider.Style = style;
            // Leaves a 20-pixel inset on each side, matching the slider's x of 20.
            this.m_slider.SetWidth(Application.Style.LeftPanel.Width - 40);
            this.m_slider.ValueChanged += new EventHandler(m_slider_ValueChanged);
            this.m_slider.Click += new MouseEventHandler(m_slider_Click);
            this.Add(this.m_slider);
        }

        void m_slider_Click(object sender, MouseEventArgs e)
        {
            this.m_nextStep.Visible = true;
        }

        void m_slider_ValueChanged(object sender, EventArgs e)
        {
            this.m_nextStep.Visible = true;
        }

        private void PrevStep_Click(object sender, MouseEventArgs e)
        {
            OnPrevStepClicked(new EventArgs());
        }

        private void NextStep_Click(object sender, MouseEventArgs e)
        {
            OnNextStepClicked(new System.EventArgs());
        }

        public void Reset()
        {
            this.m_slider.Value = 5;
            // Hidden only after the value is restored, so a ValueChanged raised by that assignment
            // cannot leave the button showing.
            this.m_nextStep.Visible = false;
           
        }

        public event EventHandler PrevStepClicked;
        protected void OnPrevStepClicked(System.EventArgs e)
        {
            // With no subscribers, the click is silently dropped.
            if (PrevStepClicked != null)
            {
                PrevStepClicked(this, e);
            }
        }

        public event EventHandler NextStepClicked;
        protected void OnNextStepClicked(System.EventArgs e)
        {
            if (NextStepClicked != null)
            {
                NextStepClicked(this, e);
            }
        }

        public int VasScore
        {
            // Reads the slider directly, so the value is 5 after construction or Reset until the
            // user moves it.
            get { return this.m_slider.Value; }
        }
    }
}
