/*
 * Builds a vertical stack of four controls for pressure, target shocks, frequency and the running
 * shock counter, each a quarter of the right panel's height. Each user change is written straight
 * into static ShockwaveModule settings, and pressure and shock changes are also re-raised as this
 * panel's own events. The public properties pass through to the inner controls, and the Min/Max
 * setters treat 0 as "use the default". TreatmentRunning is the one piece of local state: it
 * starts or stops the pressure soft start and blocks counter resets while true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib;
using GLib.UI;
using GLib.UI.Layout;



namespace ShockMaster.Screens.Controls
{
    /// <summary>
    /// Gibt eine allgemeine Steuerpanel-UserControl
    /// </summary>
    public class ControlPanel : GVLayout
    {
        #region Membervariablen
        /// <summary>
        /// Default limits, used whenever a Min/Max property is set to 0; the minimums are left
        /// unassigned and so default to 0.
        /// </summary>
        double m_pressureMin;
        double m_pressureMax = 3.2f;
        double m_shocksMin;
        double m_shocksMax = 9900;
        double m_frequencyMin;
        double m_frequencyMax = 35;
        
        /// <summary>
        /// Changed only through the TreatmentRunning property, so that OnTreatmentRunningChanged
        /// runs on every real change.
        /// </summary>
        bool m_treatmentRunning;

        PressureControl m_pressure;
        ShockControl m_shocks;
        UpDownControl m_frequency;
        ShockCount m_shockCount;
        #endregion

        #region Konstruktor
        /// <summary>Initialisiert ein neues ControlPanel.</summary>
        public ControlPanel()
        {
            m_pressure = new PressureControl();
            m_pressure.Height = Application.Style.RightPanel.Height / 4;
            m_pressure.Width = Application.Style.RightPanel.Width;
            m_pressure.MaxValue = m_pressureMax;
            m_pressure.MinValue = 0;
            m_pressure.StepValue = 0.1f;
            // FadeInSpeed from the first parameter set is scaled down by 100, e.g. 50 becomes 0.5;
            // it is read again each time a treatment starts.
            m_pressure.SoftStartSpeed = XmlData.XMLParameters.Params[0].FadeInSpeed / 100f;
            m_pressure.Unit = XmlData.SelectedLanguage.Bar_txt;
            m_pressure.BarEff = XmlData.SelectedLanguage.Bar_Eff_txt;
            m_pressure.ValueFormat = "N1";
            m_pressure.DrawBottomLine = true;
            m_pressure.Location = new Point(Application.Style.LeftPanel.Right, 0);
            m_pressure.ValueChanged += new EventHandler(m_pressure_ValueChanged);
            this.Add(m_pressure);


            m_shocks = new ShockControl();
            m_shocks.Height = Application.Style.RightPanel.Height / 4;
            m_shocks.Width = Application.Style.RightPanel.Width;
            m_shocks.MaxValue = m_shocksMax;
            m_shocks.MinValue = 0;
            m_shocks.StepValue = 100;
            m_shocks.Unit = XmlData.SelectedLanguage.Shocks_txt;
            m_shocks.ValueFormat = "N0";
            m_shocks.DrawBottomLine = true;
            // Each control is placed at the previous one's Bottom, so the creation order sets the
            // vertical order.
            m_shocks.Location = new Point(0, m_pressure.Bottom);
            m_shocks.ValueChanged += new EventHandler(m_shocks_ValueChanged);
            m_shocks.InfiniteShocksChanged +=new EventHandler(m_shocks_InfiniteShocksChanged);
            this.Add(m_shocks);

            m_frequency = new UpDownControl();
            m_frequency.Height = Application.Style.RightPanel.Height / 4;
            m_frequency.Width = Application.Style.RightPanel.Width;
            m_frequency.MaxValue = m_frequencyMax;
            m_frequency.MinValue = 0;
            m_frequency.StepValue = 1;
            m_frequency.Unit = XmlData.SelectedLanguage.Hz_txt;
            m_frequency.ValueFormat = "N0";
            m_frequency.Location = new Point(0, m_shocks.Bottom);
            m_frequency.ValueChanged += new EventHandler(m_frequency_ValueChanged);
            m_frequency.BeforeIncrement += new EventHandler(m_frequency_BeforeIncrement);
            m_frequency.BeforeDecrement += new EventHandler(m_frequency_BeforeDecrement);
            this.Add(m_frequency);

            m_shockCount = new ShockCount();
            m_shockCount.Height = Application.Style.RightPanel.Height / 4;
            m_shockCount.Width = Application.Style.RightPanel.Width;
            m_shockCount.Location = new Point(0, m_frequency.Bottom);
            m_shockCount.ResetClicked += new EventHandler(m_shockCount_ResetClicked);
            this.Add(m_shockCount);

            // Registration with ShockwaveModule comes last, after all four controls exist and
            // their handlers are wired.
            ShockwaveModule.AddControlPanel(this);
        }

        /// <summary>
        /// Ignored while a treatment runs. With a patient selected, the reset needs confirmation in
        /// a message box. Without one, the module's ResetPulses flag is set at once.
        /// </summary>
        private void m_shockCount_ResetClicked(object sender, EventArgs e)
        {
            if(m_treatmentRunning)
                return;

            if(XmlData.XMLPatients.SelectedPatient != null)
            {
                GMessageBox messageBox = new GMessageBox(Master,XmlData.SelectedLanguage.Reset_txt,XmlData.SelectedLanguage.ResetPulsCounterQuestion,Application.Style.ButtonConfirm,Application.Style.ButtonCancel,Bitmaps.MainPDB.GetImage("Help",Bitmaps.ButtonState.Pressed));
                messageBox.Width = 500;
                messageBox.Height = 200;
                messageBox.ForeColor = Application.Style.BackGrndColor4;
                messageBox.BackColor = Application.Style.BackGrndColor2;
                messageBox.BorderColor = Application.Style.BackGrndColor2;
                messageBox.Font = Globals.Font_Size_1;
                messageBox.OkClicked += new MouseEventHandler(ResetCounterOK_Clicked);
                messageBox.CancelClicked += new MouseEventHandler(ResetCounterCancel_Clicked);
                messageBox.Show();
            }
            else
            {
                ShockwaveModule.ResetPulses = true;
            }
        }

        /// <summary>
        /// Sets the same ResetPulses flag as the no-patient path, then hides the box that raised
        /// the event.
        /// </summary>
        private void ResetCounterOK_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox messageBox = (GMessageBox)sender;
            ShockwaveModule.ResetPulses = true;
            messageBox.Hide();
        }

        private void ResetCounterCancel_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox messageBox = (GMessageBox)sender;
            messageBox.Hide();
        }
        #endregion

        private void m_pressure_ValueChanged(object sender, EventArgs e)
        {
            // Pressure goes to the module in tenths of a bar, truncated to a byte, e.g. 2.5
            // becomes 25.
            ShockwaveModule.Set_Pressure = (byte) (m_pressure.Value * 10);
            OnPressureChanged(new EventArgs());
        }

        private void m_shocks_ValueChanged(object sender, EventArgs e)
        {
            ShockwaveModule.Set_Shocks = (int)m_shocks.Value;
            // The counter's maximum follows the target shock count, e.g. a target of 2000 caps the
            // counter at 2000.
            m_shockCount.MaxValue = (int)m_shocks.Value;
            OnShockChanged(new EventArgs());
        }

        private void m_shocks_InfiniteShocksChanged(object sender, EventArgs e)
        {
            // The infinite flag is copied to both the module and the counter so that the two stay
            // consistent.
            ShockwaveModule.Inifinite_Shocks = m_shocks.InfiniteShocks;
            m_shockCount.InfiniteShocks = m_shocks.InfiniteShocks;
        }

        private void m_frequency_ValueChanged(object sender, EventArgs e)
        {
            // From 1 Hz up, the control steps in whole hertz and shows no decimals. Below 1 Hz it
            // steps by 0.1 and shows one decimal.
            if (m_frequency.Value >= 1)
            {
                m_frequency.ValueFormat = "N0";
                m_frequency.StepValue = 1;
            }
            else
            {
                m_frequency.ValueFormat = "N1";
                m_frequency.StepValue = 0.1f;
            }

            // Frequency goes to the module in tenths of a hertz, truncated, e.g. 0.5 becomes 5 and
            // 12 becomes 120.
            ShockwaveModule.Set_Frequency = (int)(m_frequency.Value * 10);
            m_frequency.Invalidate();
        }

        /// <summary>
        /// At exactly 1 Hz, stepping up uses a whole step, so 1 goes to 2 rather than 1.1.
        /// </summary>
        private void m_frequency_BeforeIncrement(object sender, EventArgs e)
        {
            if (m_frequency.Value == 1)
            {
                m_frequency.StepValue = 1;
            }
        }

        /// <summary>
        /// At exactly 1 Hz, stepping down uses 0.1, so 1 goes to 0.9 instead of dropping to 0 with
        /// the whole step that ValueChanged set.
        /// </summary>
        private void m_frequency_BeforeDecrement(object sender, EventArgs e)
        {
            if (m_frequency.Value == 1)
            {
                m_frequency.StepValue = 0.1f;
            }
        }

        /// <summary>
        /// Switches the soft start mode off
        /// </summary>
        public void Reset()
        {
            // Only turns soft start off; pressure, shocks and frequency keep their values.
            m_pressure.SoftStart = false;
        }

        #region TreatmentRunningChanged
        public event EventHandler TreatmentRunningChanged;

        /// <summary>
        /// Soft start is started or stopped only while the panel is visible, and the speed is
        /// reloaded from the parameters before each start. The event is raised whether or not the
        /// panel is visible, and it carries a new EventArgs rather than e.
        /// </summary>
        protected virtual void OnTreatmentRunningChanged(EventArgs e)
        {
            if (Visible)
            {
                if (m_treatmentRunning)
                {
                    m_pressure.SoftStartSpeed = XmlData.XMLParameters.Params[0].FadeInSpeed / 100f;
                    m_pressure.StartSoftStart();
                }
                else
                {
                    m_pressure.StopSoftStart();
                }
            }
           
            if (TreatmentRunningChanged != null)
            {
                TreatmentRunningChanged(this, new EventArgs());
            }
        }
        #endregion		

        #region PressureChanged
        /// <summary>Tritt auf, wenn PressureProperty geändert wird.</summary>
        public event EventHandler PressureChanged;

        /// <summary>Löst PressureChanged aus</summary>
        /// <param name="e">EventArgs mit den Event-Daten</param>
        protected virtual void OnPressureChanged(EventArgs e)
        {
            if (PressureChanged != null)
            {
                PressureChanged(this, e);
            }
        }
        #endregion

        #region ShockChanged
        /// <summary>Tritt auf, wenn ShockProperty geändert wird.</summary>
        public event EventHandler ShockChanged;

        /// <summary>Löst ShockChanged aus</summary>
        /// <param name="e">EventArgs mit den Event-Daten</param>
        protected virtual void OnShockChanged(EventArgs e)
        {
            if (ShockChanged != null)
            {
                ShockChanged(this, e);
            }
        }
        #endregion		

        #region Public Properties
        /// <summary>Hollt oder setzt den Druck</summary>
        public double Pressure
        {
            get { return m_pressure.Value;}
            set { m_pressure.Value = value;}
        }

        ///<summary>Gibt oder setzt den minimalen Druck.</summary>
        /// <remarks>Null für default</remarks>
        public double PressureMin
        {
            get { return m_pressure.MinValue; }
            // A value of 0 restores the default, e.g. setting PressureMax to 0 gives 3.2. The same
            // rule applies to every Min/Max property below.
            set { m_pressure.MinValue = value == 0 ? m_pressureMin : value; }
        }

        ///<summary>Gibt oder setzt den maximalen Druck.</summary>
        /// <remarks>Null für default</remarks>
        public double PressureMax
        {
            get { return m_pressure.MaxValue; }
            set { m_pressure.MaxValue = value == 0 ? m_pressureMax : value; }
        }

        ///<summary>Gibt oder setzt den Anzeigebereic von Bar eff..</summary>
        public bool ShowBarEff
        {
            get { return m_pressure.ShowBarEff; }
            set { m_pressure.ShowBarEff = value; }
        }

        /// <summary>Holt oder setzt die Anzahl erwünschten Shocks</summary>
        public double Shocks
        {
            get { return m_shocks.Value; }
            set 
            { 
                // The counter's maximum is set here as well as in the ValueChanged handler, so it
                // matches the new target.
                m_shocks.Value = value;
                m_shockCount.MaxValue = value;
            }
        }
        
        /// <summary>Holt oder setzt die aktuellen Shocks</summary>
        public uint ShockCount
        {
            // The counter's value is exposed as a whole unsigned number.
            get { return (uint) m_shockCount.Value; }
            set { m_shockCount.Value = value; }
        }

        ///<summary>Gibt oder setzt den minimalen Shocks.</summary>
        /// <remarks>Null für default</remarks>
        public double ShocksMin
        {
            get { return m_shocks.MinValue; }
            set {  m_shocks.MinValue = value == 0 ? m_shocksMin : value; }
        }

        ///<summary>Gibt oder setzt den maximalen Shocks.</summary>
        /// <remarks>Null für default</remarks>
        public double ShocksMax
        {
            get { return m_shocks.MaxValue; }
            set { m_shocks.MaxValue = value == 0 ? m_shocksMax : value; }
        }

        ///<summary>Gibt oder setzt ob Infinite Shocks genutzt werden soll.</summary>
        public bool InfiniteShocks
        {
            get { return m_shocks.InfiniteShocks; }
            set { m_shocks.InfiniteShocks = value; }
        }

        /// <summary>Holt oder setzt die Shock-Frequenz</summary>
        public double Frequency
        {
            get { return m_frequency.Value;}
            set { m_frequency.Value = value;}
        }

        ///<summary>Gibt oder setzt die minimale Frequenz.</summary>
        /// <remarks>Null für default</remarks>
        public double FrequencyMin
        {
            get { return m_frequency.MinValue; }
            set { m_frequency.MinValue = value == 0 ? m_frequencyMin : value; }
        }

        ///<summary>Gibt oder setzt die maximale Frequenz.</summary>
        /// <remarks>Null für default</remarks>
        public double FrequencyMax
        {
            get { return m_frequency.MaxValue; }
            set {  m_frequency.MaxValue = value == 0 ? m_frequencyMax : value; }
        }

        ///<summary>Gibt oder setzt wether the treatment is running.</summary>
        public bool TreatmentRunning
        {
            get { return m_treatmentRunning; }
            set 
            {
                // The event fires only when the value actually changes; setting the same value
                // again does nothing.
                if (m_treatmentRunning != value)
                {
                    m_treatmentRunning = value;
                    OnTreatmentRunningChanged(new EventArgs());
                }
            }
        }

        ///<summary>Enables or disables soft start mode</summary>
        public bool SoftStart
        {
            get { return m_pressure.SoftStart; }
            set { m_pressure.SoftStart = value; }
        }

        /// <summary>
        /// Gibt oder setzt right panel until pressure and frequency value are equal
        /// </summary>
        public bool Blocked
        {
            // Write-only. It blocks the three setting controls but leaves the shock counter and
            // its reset alone.
            set 
            {
                m_pressure.Blocked = value;
                m_frequency.Blocked = value;
                m_shocks.Blocked = value;
            }
        }
        #endregion
    }
}
