/*
 * Builds a fixed-size, read-only panel for one treatment record, with the treatment's date and
 * time in the title. The constructor sets size and colors first, then builds the child controls.
 * For each of the treatment's sequence rows, up to five, it lays out a bold header line followed
 * by one line holding pressure, shock count, frequency and applicator name, moving down the panel.
 * The cancel button only hides the panel.
 */
using System.Windows.Forms;
using System.Drawing;

using GLib.UI;
using ShockMaster.Datafiles;
using static ShockMaster.Datafiles.Patients;


namespace ShockMaster.Screens.Patients
{
    public class PatientInfoTreatmentPanel : GPanel
    {
        private TreatmentRow m_treatment;

        private GButton m_cancel = new GButton();


        public PatientInfoTreatmentPanel(TreatmentRow treatment, FenrobexBox master)
            : base(master)
        {
            string date;

            m_treatment = treatment;

            // Day and month are not zero-padded, so day 5 of month 3 gives "5-3-", then the year,
            // two spaces and 24-hour "HH:mm".
            date = m_treatment.Date.Day.ToString() + "-" +
                m_treatment.Date.Month.ToString() + "-" +
                m_treatment.Date.Year.ToString() + "  " +
                m_treatment.Date.ToString("HH:mm");


            // GPanel parameters

            Title = XmlData.SelectedLanguage.Treatment_txt + " - " + date;

            // Must be set before InitializeComponents, because the button position and the header
            // widths are computed from Width and Height.
            Size = new System.Drawing.Size(750, 450);

            BackColor = Application.Style.BackGrndColor2;
            ForeColor = Application.Style.BackGrndColor4;
            BorderColor = Application.Style.BackGrndColor2;

            Font = Globals.Font_Size_3;

            InitializeComponents();
        }

        private void InitializeComponents()
        {
            // Cancel button

            m_cancel.Style = Application.Style.ButtonCancel;

            // This centers the button horizontally and puts its bottom edge 10 pixels above the
            // panel's bottom. With Width 750 and a button 150 wide, X = (750 - 150) / 2 = 300.
            m_cancel.X = (Width - m_cancel.Width) / 2;
            m_cancel.Y = Height - 10 - m_cancel.Height;

            m_cancel.PushButton = true;

            m_cancel.Click += new MouseEventHandler(m_cancel_Click);
            Add(m_cancel);


            // x and y act as a layout cursor starting below the header. Each sequence uses 30
            // pixels for its header, 30 for its values and a 10-pixel gap, which is 70 pixels per
            // sequence.
            int x = 10, y = HeaderHeight + 10;
            int i = 1;

            foreach (SequenceRow sequence in m_treatment.GetSequenceRows())
            {
                // Sequence header
                GText txt = new GText();
                txt.Height = 30;
                txt.Width = this.Width - 20;
                txt.Location = new System.Drawing.Point(x, y);
                y += txt.Height;

                txt.ForeColor = Application.Style.BackGrndColor4;
                txt.Font = Globals.Font_Size_1_Bold;
                txt.Text = XmlData.SelectedLanguage.Sequence + " " + i.ToString();

                Add(txt);


                // Sequence parameters

                double pressure = sequence.Pressure / 10.0;
                int shocks = sequence.Shocks;
                double frequency = sequence.Frequency / 10.0;

                GText txt_pressure = new GText();
                txt_pressure.Height = 30;
                txt_pressure.Width = 150;
                txt_pressure.Location = new System.Drawing.Point(x, y);
                // Each value box advances x by its width plus 10. Pressure starts at x=10, shocks
                // at 170, frequency at 280 and the applicator at 440.
                x += txt_pressure.Width + 10;

                txt_pressure.ForeColor = Application.Style.BackGrndColor4;
                txt_pressure.Font = Globals.Font_Size_1;
                txt_pressure.TextAlignment = GContentAlignment.MiddleCenter;
                txt_pressure.Text = pressure.ToString("N1", Globals.CurrentCulture) + " " + XmlData.SelectedLanguage.Bar_txt;

                Add(txt_pressure);


                GText txt_shots = new GText();
                txt_shots.Height = 30;
                txt_shots.Width = 100;
                txt_shots.Location = new System.Drawing.Point(x, y);
                x += txt_shots.Width + 10;

                txt_shots.ForeColor = Application.Style.BackGrndColor4;
                txt_shots.Font = Globals.Font_Size_1;
                txt_shots.TextAlignment = GContentAlignment.MiddleCenter;
                txt_shots.Text = shocks.ToString("N0", Globals.CurrentCulture) + " " + XmlData.SelectedLanguage.Shocks_txt;

                Add(txt_shots);


                GText txt_frequency = new GText();
                txt_frequency.Height = 30;
                txt_frequency.Width = 150;
                txt_frequency.Location = new System.Drawing.Point(x, y);
                x += txt_frequency.Width + 10;

                txt_frequency.ForeColor = Application.Style.BackGrndColor4;
                txt_frequency.Font = Globals.Font_Size_1;
                txt_frequency.TextAlignment = GContentAlignment.MiddleCenter;
                txt_frequency.Text = frequency.ToString("N1", Globals.CurrentCulture) + " " + XmlData.SelectedLanguage.Hz_txt;

                Add(txt_frequency);

                
                // This stays empty when no applicator's SoftwareIndex equals the sequence's
                // Applicator1. When several match, the first one found wins.
                string applicator_name = "";

                foreach (TreatmentInfo.ApplicatorRow applicator in XmlData.XMLTreatment.Applicator)
                {
                    if (applicator.SoftwareIndex == sequence.Applicator1)
                    {
                        applicator_name = applicator.Name;

                        break;
                    }
                }

                GText txt_applicator = new GText();
                txt_applicator.Height = 30;
                txt_applicator.Width = 150;
                txt_applicator.Location = new System.Drawing.Point(x, y);
                // Resets x to the left margin and moves y down 40 pixels (a 30-pixel line plus a
                // 10-pixel gap) for the next sequence.
                x = 10;
                y += txt_applicator.Height + 10;

                txt_applicator.ForeColor = Application.Style.BackGrndColor4;
                txt_applicator.TextAlignment = GContentAlignment.MiddleLeft;
                txt_applicator.Font = Globals.Font_Size_1;
                txt_applicator.Text =applicator_name;

                Add(txt_applicator);

                i++;


                // i starts at 1 and is incremented after each sequence, so it reaches 6 after the
                // fifth one. The loop then stops, and any further sequence rows are not shown.
                if (i > 5)
                {
                    break;
                }
            }
        }

        private void m_cancel_Click(object sender, MouseEventArgs e)
        {
            // Hiding is the whole action; the panel displays data and has nothing to save.
            Hide();
        }
    }
}
