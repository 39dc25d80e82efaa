using System;
using System.Windows.Forms;

namespace ShockMaster.Screens.Controls
{
    /// <summary>
    /// The pressure of the control panel. Its soft start raises the pressure from the minimum to the set value
    /// at SoftStartSpeed bar per second when a treatment starts.
    /// </summary>
    public class PressureControl : UpDownControl
    {
        #region Membervariablen
        /// <summary>
        /// The tick period in ms. Each tick adds SoftStartSpeed * 0.1 bar, e.g. 2 bar/s adds 0.2
        /// per tick.
        /// </summary>
        private const int m_softStartInterval = 100;

        private float m_softStartSpeed;
        private bool m_softStart;
        private double m_softStartTarget;
        private double m_softStartLevel;
        private string m_barEff = "";
        private bool m_showBarEff;
        private Timer m_softStartTimer;
        #endregion

        #region Konstruktor
        public PressureControl()
        {
            m_softStartTimer = new Timer();
            m_softStartTimer.Interval = m_softStartInterval;
            m_softStartTimer.Enabled = false;
            m_softStartTimer.Tick += new EventHandler(SoftStartTimer_Tick);
        }
        #endregion

        #region Soft start
        /// <summary>
        /// Starts the ramp from the minimum up to the present value.
        /// </summary>
        public void StartSoftStart()
        {
            // No ramp is started when the set value is at or below the minimum.
            if (m_minValue >= m_curValue)
                return;

            // Started again while running, the ramp keeps the value that was set.
            if (!m_softStart)
                m_softStartTarget = m_curValue;
            // A restart always begins again from the minimum.
            m_softStartLevel = m_minValue;
            m_softStart = true;
            // Value raises ValueChanged, so listeners see the ramp begin at the minimum.
            Value = m_minValue;
            m_softStartTimer.Enabled = true;
        }

        /// <summary>
        /// Stops the ramp; the value returns to the one that was set.
        /// </summary>
        public void StopSoftStart()
        {
            if (m_softStart)
                SoftStart = false;
        }

        private void SoftStartTimer_Tick(object sender, EventArgs e)
        {
            // The pressure is set in steps of 0.1 bar.
            m_softStartLevel += m_softStartSpeed * m_softStartInterval / 1000.0;
            // Reaching the target ends the ramp through SoftStart, which sets Value to the exact
            // target.
            if (m_softStartLevel >= m_softStartTarget)
            {
                SoftStart = false;
            }
            else
            {
                // The 0.0001 absorbs float error: a level of 1.3 held as 1.2999999 becomes 13.0000
                // before flooring and gives 1.3, not 1.2.
                Value = Math.Floor(m_softStartLevel * 10 + 0.0001) / 10;
            }
        }

        private void UpdateUnit()
        {
            // With ShowBarEff set, the unit and BarEff are joined by one space.
            m_unitLabel.Text = m_showBarEff ? m_unit + " " + m_barEff : m_unit;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the speed of the soft start in bar per second.
        /// </summary>
        public float SoftStartSpeed
        {
            get { return m_softStartSpeed; }
            // With zero or negative speed the level never reaches the target, so the ramp runs
            // until it is stopped.
            set { m_softStartSpeed = value; }
        }

        /// <summary>
        /// Gets whether the soft start is raising the pressure; setting it off stops the ramp at the set value.
        /// </summary>
        public bool SoftStart
        {
            get { return m_softStart; }
            set
            {
                if (value)
                {
                    // This behaves like StartSoftStart, so it does nothing when the value is at or
                    // below the minimum.
                    StartSoftStart();
                }
                else if (m_softStart)
                {
                    m_softStartTimer.Enabled = false;
                    m_softStart = false;
                    // The target is restored even when the ramp is stopped partway.
                    Value = m_softStartTarget;
                }
            }
        }

        public string BarEff
        {
            get { return m_barEff; }
            set { m_barEff = value; UpdateUnit(); }
        }

        /// <summary>
        /// Gets or sets whether the unit reads as effective bar.
        /// </summary>
        public bool ShowBarEff
        {
            get { return m_showBarEff; }
            set
            {
                if (m_showBarEff != value)
                {
                    m_showBarEff = value;
                    UpdateUnit();
                }
            }
        }
        #endregion
    }
}
