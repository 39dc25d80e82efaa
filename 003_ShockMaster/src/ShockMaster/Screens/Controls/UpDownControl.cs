/*
 * Shows a number and its unit in a column between a down button and an up button, and steps the
 * number by a fixed amount within a minimum and a maximum. Pressing either button starts a repeat
 * timer. If the button is released before the first tick, its Click handler steps once; if it is
 * held, the timer steps instead and the Click that follows is ignored. Every step goes through the
 * virtual OnBeforeIncrement or OnBeforeDecrement, which raises its event first. Every real change
 * of Value refreshes the label, repaints and raises ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI;
using GLib.UI.Layout;

namespace ShockMaster.Screens.Controls
{
    /// <summary>
    /// A value with its unit between a down and an up button; the buttons step the value within its minimum
    /// and maximum, and repeat while held.
    /// </summary>
    public class UpDownControl : GHLayout
    {
        #region Membervariablen
        protected GButton m_down;
        protected GButton m_up;
        protected GVLayout m_labels;
        protected GText m_valueLabel;
        protected GText m_unitLabel;

        /// <summary>
        /// Holds the raw value; subclasses read and write it directly, and the Value getter rounds
        /// it to two decimals.
        /// </summary>
        protected double m_curValue;
        protected double m_minValue;
        protected double m_maxValue = 100;
        protected double m_stepValue = 1;
        /// <summary>
        /// Standard numeric format with no decimal places, so a value such as 12.5 shows as a whole
        /// number until ValueFormat is changed.
        /// </summary>
        protected string m_valueFormat = "N0";
        protected string m_unit = "";

        private bool m_drawBottomLine;
        private bool m_blocked;
        private Timer m_repeatTimer;
        /// <summary>
        /// m_repeatUp is the direction of the held button; m_repeated turns true once the timer has
        /// ticked since the last press.
        /// </summary>
        private bool m_repeatUp;
        private bool m_repeated;
        #endregion

        #region Konstruktor
        public UpDownControl()
        {
            m_repeatTimer = new Timer();
            m_repeatTimer.Enabled = false;
            m_repeatTimer.Tick += new EventHandler(RepeatTimer_Tick);

            // Because it is virtual and called here, an override runs before the subclass
            // constructor body, with only the subclass field initializers applied.
            InitializeComponents();
        }

        protected virtual void InitializeComponents()
        {
            m_down = new GButton(Application.Style.ButtonValueDown);
            m_down.PushButton = true;
            m_down.MarginLeft = 10;
            m_down.MarginRight = 10;
            m_down.Click += new MouseEventHandler(m_down_Click);
            m_down.MouseDown += new MouseEventHandler(m_down_MouseDown);
            m_down.MouseUp += new MouseEventHandler(m_down_MouseUp);
            m_down.MouseLeave += new MouseEventHandler(m_down_MouseLeave);
            // The children are added in the order down button, label column, up button.
            this.Add(m_down);

            m_labels = new GVLayout();
            m_labels.Width = 200;
            this.Add(m_labels);

            m_valueLabel = new GText(m_curValue.ToString(m_valueFormat));
            m_valueLabel.Size = new Size(m_labels.Width, 60);
            m_valueLabel.Font = Globals.Font_Size_4;
            m_valueLabel.ForeColor = Application.Style.BackGrndColor4;
            m_valueLabel.TextAlignment = GContentAlignment.MiddleCenter;
            m_labels.Add(m_valueLabel);

            m_unitLabel = new GText(m_unit);
            m_unitLabel.Size = new Size(m_labels.Width, 20);
            m_unitLabel.Font = Globals.Font_Size_3;
            m_unitLabel.ForeColor = Application.Style.BackGrndColor4;
            m_unitLabel.TextAlignment = GContentAlignment.MiddleCenter;
            m_labels.Add(m_unitLabel);

            m_up = new GButton(Application.Style.ButtonValueUp);
            m_up.PushButton = true;
            m_up.MarginLeft = 10;
            m_up.MarginRight = 10;
            m_up.Click += new MouseEventHandler(m_up_Click);
            m_up.MouseDown += new MouseEventHandler(m_up_MouseDown);
            m_up.MouseUp += new MouseEventHandler(m_up_MouseUp);
            m_up.MouseLeave += new MouseEventHandler(m_up_MouseLeave);
            this.Add(m_up);
        }
        #endregion

        #region Buttons
        protected void m_down_Click(object sender, MouseEventArgs e)
        {
            // After a held repeat, the release Click must not add one more step.
            if (!m_repeated)
                OnBeforeDecrement(e);
        }

        protected void m_down_MouseDown(object sender, MouseEventArgs e)
        {
            StartRepeat(false);
        }

        protected void m_down_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button or moving off it stops the repeat; m_repeated stays set until
            // the next press.
            m_repeatTimer.Enabled = false;
        }

        protected void m_down_MouseLeave(object sender, MouseEventArgs e)
        {
            m_repeatTimer.Enabled = false;
        }

        protected void m_up_Click(object sender, MouseEventArgs e)
        {
            if (!m_repeated)
                OnBeforeIncrement(e);
        }

        protected void m_up_MouseDown(object sender, MouseEventArgs e)
        {
            StartRepeat(true);
        }

        protected void m_up_MouseUp(object sender, MouseEventArgs e)
        {
            m_repeatTimer.Enabled = false;
        }

        protected void m_up_MouseLeave(object sender, MouseEventArgs e)
        {
            m_repeatTimer.Enabled = false;
        }

        private void StartRepeat(bool up)
        {
            m_repeatUp = up;
            // Cleared on each press so that a short press still gets its single step from the
            // Click handler.
            m_repeated = false;
            // The first repeat waits 500 ms and each later one waits 100 ms. Held for one second,
            // this gives one step at 500 ms and one every 100 ms after it, six in all.
            m_repeatTimer.Interval = 500;
            m_repeatTimer.Enabled = true;
        }

        private void RepeatTimer_Tick(object sender, EventArgs e)
        {
            m_repeated = true;
            m_repeatTimer.Interval = 100;
            if (m_repeatUp)
                OnBeforeIncrement(e);
            else
                OnBeforeDecrement(e);
        }
        #endregion

        #region Events
        public event EventHandler BeforeIncrement;

        /// <summary>
        /// Called on a step up: raises BeforeIncrement, then steps the value up to at most the maximum.
        /// </summary>
        protected virtual void OnBeforeIncrement(EventArgs e)
        {
            // Handlers run before the step and still see the old value.
            if (BeforeIncrement != null)
                BeforeIncrement(this, e);

            // The value is rounded to two decimals to drop floating-point drift and is then
            // clamped. Example: with a step of 1 and a maximum of 100, 98.5 becomes 99.5, the next
            // step gives 100.5 clamped to 100, and after that nothing changes.
            if (m_curValue < m_maxValue)
                Value = Math.Min(Math.Round(m_curValue + m_stepValue, 2), m_maxValue);
        }

        public event EventHandler BeforeDecrement;

        /// <summary>
        /// Called on a step down: raises BeforeDecrement, then steps the value down to at least the minimum.
        /// </summary>
        protected virtual void OnBeforeDecrement(EventArgs e)
        {
            if (BeforeDecrement != null)
                BeforeDecrement(this, e);

            // This mirrors the increment: 0.4 with a step of 1 and a minimum of 0 gives -0.6,
            // which is clamped to 0.
            if (m_curValue > m_minValue)
                Value = Math.Max(Math.Round(m_curValue - m_stepValue, 2), m_minValue);
        }

        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs e)
        {
            // The label is formatted with the application culture, in the same way as the
            // ValueFormat setter.
            m_valueLabel.Text = m_curValue.ToString(m_valueFormat, Globals.CurrentCulture);
            this.Invalidate();

            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        /// <summary>
        /// Fits the value column between the buttons.
        /// </summary>
        protected virtual void UpdateWidth()
        {
            // The label column gets what the two buttons leave: a width of 500 with 100-pixel
            // buttons gives 300, and both labels follow it.
            m_labels.Width = Width - m_up.ClientArea.Width - m_down.ClientArea.Width;
            m_valueLabel.Width = m_labels.Width;
            m_unitLabel.Width = m_labels.Width;
        }

        public override void OnSizeChanged(EventArgs e)
        {
            // A size change can come before InitializeComponents has created the children, so
            // UpdateWidth runs only once all three exist.
            if (m_up != null && m_down != null && m_labels != null)
                UpdateWidth();
            base.OnSizeChanged(e);
        }

        public override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Visible && m_drawBottomLine)
                e.Graphics.DrawLine(new Pen(Application.Style.BackGrndColor3, 1), Left, Bottom - 1, Right, Bottom - 1);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the value; the buttons keep it within the minimum and maximum.
        /// </summary>
        public double Value
        {
            get { return Math.Round(m_curValue, 2); }
            set
            {
                // The setter compares against the raw value and does not clamp; only the button
                // steps keep the value within MinValue and MaxValue. Setting the same value again
                // raises nothing.
                if (m_curValue != value)
                {
                    m_curValue = value;
                    OnValueChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Changing the limits does not move a current value that now lies outside them.
        /// </summary>
        public double MinValue
        {
            get { return m_minValue; }
            set { m_minValue = value; }
        }

        public double MaxValue
        {
            get { return m_maxValue; }
            set { m_maxValue = value; }
        }

        public double StepValue
        {
            get { return m_stepValue; }
            set { m_stepValue = value; }
        }

        public string Unit
        {
            get { return m_unit; }
            set
            {
                m_unit = value;
                m_unitLabel.Text = value;
            }
        }

        public string ValueFormat
        {
            get { return m_valueFormat; }
            set
            {
                m_valueFormat = value;
                // The label is reformatted at once, so a new format shows without waiting for a
                // change of value.
                m_valueLabel.Text = m_curValue.ToString(m_valueFormat, Globals.CurrentCulture);
            }
        }

        public bool DrawBottomLine
        {
            get { return m_drawBottomLine; }
            set { m_drawBottomLine = value; }
        }

        /// <summary>
        /// Gets or sets whether the buttons are locked.
        /// </summary>
        public bool Blocked
        {
            get { return m_blocked; }
            set
            {
                m_blocked = value;
                // Blocking disables both buttons together; unblocking enables both.
                m_up.Enable = !value;
                m_down.Enable = !value;
            }
        }
        #endregion
    }
}
