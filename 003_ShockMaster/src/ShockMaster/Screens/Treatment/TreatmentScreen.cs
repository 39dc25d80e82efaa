/*
 * Hosts one treatment session as a sub-screen that moves the user through three stacked left-hand
 * panels: side selection, then VAS score entry, then the treatment panel, with a control panel
 * fixed on the right. ShowPatientTreatment opens a new treatment row for the selected patient,
 * blocks therapy and the control panel, and shows the side step. The side and VAS "next" handlers
 * write the choices into that row and lift the blocks. Events from the shockwave module and
 * control panel copy delivered values into the selected sequence. Home and Save on the nav bar
 * open confirm dialogs that either remove the row or save it and return to the menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib;
using GLib.UI;
using GLib.UI.Layout;
using static ShockMaster.Datafiles.Patients;
using static ShockMaster.Datafiles.Indications;

namespace ShockMaster.Screens.Treatment
{
    public class TreatmentScreen : SubScreen
    {
        TreatmentPanel m_treatmentPanel;
        SideSelectPanel m_sideSelectPanel;
        VasScorePanel m_vasScorePanel;
        Controls.ControlPanel m_controlPanel;
        /// <summary>
        /// Holds the most recently built exit dialog; its handlers work on the sender they receive
        /// rather than on this field.
        /// </summary>
        GMessageBox m_messageBox;

        public TreatmentScreen(MainScreen Main)
            : base(Main)
        {
            
            m_treatmentPanel = new TreatmentPanel();
            m_sideSelectPanel = new SideSelectPanel();
            m_vasScorePanel = new VasScorePanel();
            m_controlPanel = new Controls.ControlPanel();

            this.Location = Application.Style.MainScreen.Location;
            this.Size = Application.Style.MainScreen.Size;
            this.BackColor = Application.Style.BackGrndColor1;

            InitializeComponents();
            // Subscribed once per screen instance, so each finished sequence is written into
            // whichever treatment is selected at that moment.
            ShockwaveModule.SequenceFinished += new EventHandler(ShockwaveModule_SequenceFinished);
        }

        void InitializeComponents()
        {
            // The three left panels share the same origin and size and overlap, so the step
            // handlers must keep exactly one of them visible.
            m_treatmentPanel.Location = new Point(0, 0);
            m_treatmentPanel.Size = new Size(Application.Style.LeftPanel.Width, Application.Style.LeftPanel.Height);
            Add(m_treatmentPanel);

            m_vasScorePanel.Location = new Point(0, 0);
            m_vasScorePanel.Size = new Size(Application.Style.LeftPanel.Width, Application.Style.LeftPanel.Height);
            m_vasScorePanel.NextStepClicked += new EventHandler(m_vasScorePanel_NextStepClicked);
            m_vasScorePanel.PrevStepClicked += new EventHandler(m_vasScorePanel_PrevStepClicked);
            Add(m_vasScorePanel);

            

            m_sideSelectPanel.Location = new Point(0, 0);
            m_sideSelectPanel.Size = new Size(Application.Style.LeftPanel.Width, Application.Style.LeftPanel.Height);
            m_sideSelectPanel.NextStepClicked += new EventHandler(m_sideSelectPanel_NextStepClicked);
            m_sideSelectPanel.PrevStepClicked += new EventHandler(m_sideSelectPanel_PrevStepClicked);
            Add(m_sideSelectPanel);

            m_controlPanel.Location = new Point(Application.Style.LeftPanel.Right, 0);
            // Takes the width the left panel leaves over; with a main screen 800 wide and a left
            // panel 550 wide, this is 250.
            m_controlPanel.Width = Application.Style.MainScreen.Width - Application.Style.LeftPanel.Width;
            m_controlPanel.TreatmentRunningChanged += new EventHandler(m_controlPanel_TreatmentRunningChanged);
            m_controlPanel.ShockChanged += new EventHandler(m_controlPanel_ShockChanged);
            Add(m_controlPanel);
        }

        void m_controlPanel_TreatmentRunningChanged(object sender, EventArgs e)
        {
            // While a treatment runs, both the nav bar and the treatment panel are disabled, so
            // the user cannot leave or change the setup mid-run; stopping re-enables both.
            MainScreen.NavBar.Enable = !m_controlPanel.TreatmentRunning;
            m_treatmentPanel.Enable = !m_controlPanel.TreatmentRunning;
        }

        #region Patient related methodsw

        public void ShowVas()
        {
            // Show clears BlockTherapy, so this method sets it to true again at the end, after
            // Show.
            Show();

            m_vasScorePanel.Visible = false;
            m_sideSelectPanel.Visible = false;
            m_treatmentPanel.Visible = true;
            m_controlPanel.Visible = true;

            MainScreen.NavBar.HomeButton.Visible = true;
            MainScreen.NavBar.SaveButton.Visible = false;
            MainScreen.NavBar.ArchiveButton.Visible = false;
            MainScreen.NavBar.SearchButton.Visible = false;
            MainScreen.NavBar.FilterButton.Visible = false;
            MainScreen.NavBar.InfoButton.Visible = false;
            MainScreen.NavBar.SettingsButton.Visible = false;

            // Reads the selected indication's name without a null check, so callers must have an
            // indication selected.
            MainScreen.NavBar.Title = XmlData.XMLMergedIndications.SelectedIndication.Name;

            Controls.VASScore v = new ShockMaster.Screens.Controls.VASScore(Master);
            v.Width = 650;
            v.Height = 250;
            v.ForeColor = Application.Style.BackGrndColor4;
            v.BackColor = Application.Style.BackGrndColor2;
            v.BorderColor = Application.Style.BackGrndColor2;
            v.Title = XmlData.SelectedLanguage.UseVasScore_title_txt;
            v.OkClicked += new MouseEventHandler(vasScore_OkClicked);
            v.Show();

            // Therapy stays blocked until OK on the VAS dialog stores the score and lifts the
            // block in vasScore_OkClicked.
            ShockwaveModule.BlockTherapy = true;
        }

        void vasScore_OkClicked(object sender, MouseEventArgs e)
        {
            Controls.VASScore v = (Controls.VASScore)sender;
            m_treatmentPanel.VasScore = v.Score;
            ShockwaveModule.BlockTherapy = false;
            v.Hide();
        }

        public void ShowPatientTreatment()
        {
            ShowPatientTreatment(SideSelectPanel.Side.None);
        }

        /// <summary>
        /// Maps true to Left and false to Right, then locks the side panel's choice.
        /// </summary>
        public void ShowPatientTreatment(Boolean LeftSide)
        {
            if (LeftSide)
            {
                ShowPatientTreatment(SideSelectPanel.Side.Left);
            }
            else
            {
                ShowPatientTreatment(SideSelectPanel.Side.Right);
            }

            // Set after the delegated call, because that call resets the side panel.
            m_sideSelectPanel.FixedSide = true;
        }

        /// <summary>
        /// Order matters: Show resets the panels and clears BlockTherapy, so the block and the
        /// control-panel lock are applied afterwards; both stay on until the VAS step's next
        /// handler clears them.
        /// </summary>
        public void ShowPatientTreatment(SideSelectPanel.Side side)
        {
            Show();

            ShockwaveModule.BlockTherapy = true;

            m_controlPanel.Blocked = true;

            m_sideSelectPanel.Visible = true;
            m_sideSelectPanel.Reset();
            m_sideSelectPanel.SelectedSide = side;
            m_vasScorePanel.Visible = false;
            m_vasScorePanel.Reset();
            m_treatmentPanel.Visible = false;
            m_treatmentPanel.Reset();
            m_controlPanel.Visible = true;
            m_controlPanel.Reset();

            MainScreen.NavBar.HomeButton.Visible = true;
            MainScreen.NavBar.SaveButton.Visible = true;
            MainScreen.NavBar.ArchiveButton.Visible = false;
            MainScreen.NavBar.SearchButton.Visible = false;
            MainScreen.NavBar.FilterButton.Visible = false;
            MainScreen.NavBar.InfoButton.Visible = false;
            MainScreen.NavBar.SettingsButton.Visible = false;

            // Three cases choose the new treatment row: an indication is selected, an earlier
            // treatment is selected with no indication, or neither is selected, giving a free
            // treatment.
            if (XmlData.XMLMergedIndications.SelectedIndication != null)
            {

                MainScreen.NavBar.Title = (XmlData.XMLPatients.SelectedPatient.First_Name + " "
                    + XmlData.XMLPatients.SelectedPatient.Last_Name + " - "
                    + XmlData.XMLMergedIndications.SelectedIndication.Name);


                PatientRow patient = XmlData.XMLPatients.SelectedPatient;
                IndicationRow indication = XmlData.XMLMergedIndications.SelectedIndication;

                // Creates a fresh row named after the indication, with Free_Mode false, and makes
                // it the patient's selected treatment.
                patient.SelectedTreatment = XmlData.XMLPatients.Treatment.AddTreatmentRow(patient,
                    indication.Name,
                    DateTime.Now,
                    "",
                    5,
                    false,
                    false);

                // Copies each sequence defined by the indication into the new treatment, so the
                // run follows the indication's plan.
                foreach (Datafiles.Indications.SequenceRow seq in indication.GetSequenceRows())
                {
                    patient.SelectedTreatment.AddSequence(seq);
                }
            }
            else
            {
                if (XmlData.XMLPatients.SelectedPatient.SelectedTreatment != null)
                {

                    MainScreen.NavBar.Title = (XmlData.XMLPatients.SelectedPatient.First_Name + " "
                        + XmlData.XMLPatients.SelectedPatient.Last_Name + " - "
                        + XmlData.XMLPatients.SelectedPatient.SelectedTreatment.Name);

                    // Keeps the old treatment so its sequences can still be read after
                    // SelectedTreatment is replaced on the next statement.
                    TreatmentRow t = XmlData.XMLPatients.SelectedPatient.SelectedTreatment;

                    // Repeats the earlier treatment as a new row with the same name and Free_Mode.
                    XmlData.XMLPatients.SelectedPatient.SelectedTreatment = XmlData.XMLPatients.Treatment.AddTreatmentRow(XmlData.XMLPatients.SelectedPatient,
                        XmlData.XMLPatients.SelectedPatient.SelectedTreatment.Name,
                        DateTime.Now,
                        "",
                        5,
                        XmlData.XMLPatients.SelectedPatient.SelectedTreatment.Free_Mode,
                        false);

                    // Copies the old treatment's sequences into the new row; the old row itself is
                    // left unchanged.
                    foreach (Datafiles.Patients.SequenceRow seq in t.GetSequenceRows())
                    {
                        XmlData.XMLPatients.SelectedPatient.SelectedTreatment.AddSequence(seq);
                    }
                }
                else
                {

                    MainScreen.NavBar.Title = (XmlData.XMLPatients.SelectedPatient.First_Name + " "
                        + XmlData.XMLPatients.SelectedPatient.Last_Name + " - "
                        + XmlData.SelectedLanguage.Free_txt +" "
                        + XmlData.SelectedLanguage.Indication_txt);

                    PatientRow patient = XmlData.XMLPatients.SelectedPatient;
                    IndicationRow indication = XmlData.XMLMergedIndications.SelectedIndication;

                    // A free treatment gets the localized "free indication" name, Free_Mode true,
                    // and one free sequence that the user's settings fill in later.
                    patient.SelectedTreatment = XmlData.XMLPatients.Treatment.AddTreatmentRow(patient,
                        XmlData.SelectedLanguage.Free_txt + " " + XmlData.SelectedLanguage.Indication_txt,
                        DateTime.Now,
                        "",
                        5,
                        true,
                        false);

                    patient.SelectedTreatment.AddFreeSequence();
                }
            }
        }

        /// <summary>
        /// Unlike ShowPatientTreatment, this opens straight on the treatment panel and creates no
        /// treatment row; it reads the selected indication without a null check.
        /// </summary>
        public void ShowTreatment()
        {
            Show();

            m_treatmentPanel.Visible = true;
            m_treatmentPanel.Reset();
            m_vasScorePanel.Visible = false;
            m_vasScorePanel.Reset();
            m_sideSelectPanel.Visible = false;
            m_sideSelectPanel.Reset();
            m_controlPanel.Visible = true;
            m_controlPanel.Reset();

            MainScreen.NavBar.HomeButton.Visible = true;
            MainScreen.NavBar.SaveButton.Visible = false;
            MainScreen.NavBar.ArchiveButton.Visible = false;
            MainScreen.NavBar.SearchButton.Visible = false;
            MainScreen.NavBar.FilterButton.Visible = false;
            MainScreen.NavBar.InfoButton.Visible = false;
            MainScreen.NavBar.SettingsButton.Visible = false;

            MainScreen.NavBar.Title = XmlData.XMLMergedIndications.SelectedIndication.Name;
        }

        void m_sideSelectPanel_PrevStepClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The second step: hides the side panel, shows the VAS panel, and stores the chosen side.
        /// Any choice other than Left, including None, is stored as LeftSide false.
        /// </summary>
        void m_sideSelectPanel_NextStepClicked(object sender, EventArgs e)
        {
            m_sideSelectPanel.Visible = false;
            m_vasScorePanel.Visible = true;
            m_treatmentPanel.Visible = false;

            if (XmlData.XMLPatients.SelectedPatient != null)
            {
                if (XmlData.XMLPatients.SelectedPatient.SelectedTreatment != null)
                {
                    if (m_sideSelectPanel.SelectedSide == SideSelectPanel.Side.Left)
                    {
                        XmlData.XMLPatients.SelectedPatient.SelectedTreatment.LeftSide = true;
                    }
                    else
                    {
                        XmlData.XMLPatients.SelectedPatient.SelectedTreatment.LeftSide = false;
                    }
                }
            }
        }
                

        void m_vasScorePanel_PrevStepClicked(object sender, EventArgs e)
        {
            m_sideSelectPanel.Visible = true;
            m_vasScorePanel.Visible = false;
            m_treatmentPanel.Visible = false;
        }

        /// <summary>
        /// The last setup step: shows the treatment panel, passes the VAS score to it, and lifts
        /// both the therapy block and the control-panel lock set in ShowPatientTreatment.
        /// </summary>
        void m_vasScorePanel_NextStepClicked(object sender, EventArgs e)
        {
            m_sideSelectPanel.Visible = false;
            m_vasScorePanel.Visible = false;
            m_treatmentPanel.Visible = true;

            m_treatmentPanel.VasScore = m_vasScorePanel.VasScore;

            ShockwaveModule.BlockTherapy = false;

            m_controlPanel.Blocked = false;

            if (XmlData.XMLPatients.SelectedPatient != null)
            {
                if (XmlData.XMLPatients.SelectedPatient.SelectedTreatment != null)
                {
                    // The score is narrowed to short before it is stored in the treatment row.
                    XmlData.XMLPatients.SelectedPatient.SelectedTreatment.Vas = (short)m_vasScorePanel.VasScore;
                }
            }
        }

        void m_freeAppPanel_PrevStepClicked(object sender, EventArgs e)
        {
            m_sideSelectPanel.Visible = false;
            m_vasScorePanel.Visible = true;
            m_treatmentPanel.Visible = false;
        }

        void ExitWithoutSave()
        {
            m_messageBox = new GMessageBox(Master,
                    XmlData.SelectedLanguage.Exit_txt,
                    XmlData.SelectedLanguage.Exit_Without_Save_txt,
                    Application.Style.ButtonConfirm,
                    Application.Style.ButtonCancel,
                    Bitmaps.MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Pressed));

            m_messageBox.Width = 450;
            m_messageBox.Height = 250;
            m_messageBox.ForeColor = Application.Style.BackGrndColor4;
            m_messageBox.BackColor = Application.Style.BackGrndColor2;
            m_messageBox.BorderColor = Application.Style.BackGrndColor2;
            m_messageBox.Font = Globals.Font_Size_1;
            m_messageBox.OkClicked += new MouseEventHandler(ExitWithoutSave_OkClicked);
            m_messageBox.CancelClicked += new MouseEventHandler(ExitWithoutSave_CancelClicked);

            m_messageBox.Show();
        }

        void ExitWithoutSave_OkClicked(object sender, MouseEventArgs e)
        {
            GMessageBox gm = (GMessageBox)sender;
            // Dropping the selected treatment row discards the session; this assumes a selected
            // patient, which OnNavBarClicked checks before it opens this dialog.
            XmlData.XMLPatients.SelectedPatient.RemoveTreatment(XmlData.XMLPatients.SelectedPatient.SelectedTreatment);

            gm.Hide();

            MainScreen.MenuScreen.Show();
        }

        void ExitWithoutSave_CancelClicked(object sender, MouseEventArgs e)
        {
            GMessageBox gm = (GMessageBox)sender;
            gm.Hide();
        }

        void ExitWithSave()
        {
            m_messageBox = new GMessageBox(Master,
                XmlData.SelectedLanguage.Exit_txt,
                XmlData.SelectedLanguage.Exit_With_Save_txt,
                Application.Style.ButtonConfirm,
                Application.Style.ButtonCancel,
                Bitmaps.MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Pressed));

            m_messageBox.Width = 450;
            m_messageBox.Height = 250;
            m_messageBox.ForeColor = Application.Style.BackGrndColor4;
            m_messageBox.BackColor = Application.Style.BackGrndColor2;
            m_messageBox.BorderColor = Application.Style.BackGrndColor2;
            m_messageBox.Font = Globals.Font_Size_1;
            m_messageBox.OkClicked += new MouseEventHandler(ExitWithSave_OkClicked);
            m_messageBox.CancelClicked += new MouseEventHandler(ExitWithSave_CancelClicked);

            m_messageBox.Show();
        }

        void ExitWithSave_OkClicked(object sender, MouseEventArgs e)
        {
            GMessageBox gm = (GMessageBox)sender;
            if (XmlData.XMLPatients.SelectedPatient != null)
            {
                TreatmentRow treatment = XmlData.XMLPatients.SelectedPatient.SelectedTreatment;

                if (treatment != null)
                {
                    // In free mode, the values currently set on the shockwave module are saved
                    // into the selected sequence and it is marked finished, as
                    // ShockwaveModule_SequenceFinished does when a sequence completes.
                    if (treatment.Free_Mode)
                    {
                        treatment.SelectedSequence.Finished = true;
                        treatment.SelectedSequence.Pressure = ShockwaveModule.Set_Pressure;
                        treatment.SelectedSequence.Shocks = (short)ShockwaveModule.Current_Shocks;
                        treatment.SelectedSequence.Frequency = (short)ShockwaveModule.Set_Frequency;
                        treatment.SelectedSequence.HpRestriction = (byte)ShockwaveModule.HpRestriction;

                    }


                    // Every sequence not marked finished is saved with a shock count of 0; for
                    // example, a three-sequence plan where only the first completed keeps shocks
                    // only on the first.
                    foreach (Datafiles.Patients.SequenceRow s in treatment.GetSequenceRows())
                    {
                        if (s.Finished == false)
                        {
                            s.Shocks = 0;
                        }
                    }
                }
            }
            // Writes the selected patient's data even when the treatment checks above were
            // skipped.
            XmlData.Write_Patient_Data(XmlData.XMLPatients.SelectedPatient);

            gm.Hide();

            MainScreen.MenuScreen.Show();
        }

        void ExitWithSave_CancelClicked(object sender, MouseEventArgs e)
        {
            GMessageBox gm = (GMessageBox)sender;
            gm.Hide();
        }

        /// <summary>
        /// Records the set pressure, frequency and HP restriction, and the delivered shock count,
        /// in the selected sequence and marks it finished; in free mode it then shows the treatment
        /// panel's next-sequence control and redraws.
        /// </summary>
        void ShockwaveModule_SequenceFinished(object sender, EventArgs e)
        {
            if (XmlData.XMLPatients.SelectedPatient != null)
            {
                TreatmentRow treatment = XmlData.XMLPatients.SelectedPatient.SelectedTreatment;

                if (treatment != null)
                {
                    treatment.SelectedSequence.Finished = true;
                    treatment.SelectedSequence.Pressure = ShockwaveModule.Set_Pressure;
                    treatment.SelectedSequence.Shocks = (short)ShockwaveModule.Current_Shocks;
                    treatment.SelectedSequence.Frequency = (short)ShockwaveModule.Set_Frequency;
                    treatment.SelectedSequence.HpRestriction = (byte)ShockwaveModule.HpRestriction;

                    if (treatment.Free_Mode)
                    {
                        m_treatmentPanel.NextSequenceVisible = true;
                        Invalidate();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// In free mode only, the selected sequence's shock count follows the control panel's value
        /// each time it changes; planned sequences keep their defined counts.
        /// </summary>
        void m_controlPanel_ShockChanged(object sender, EventArgs e)
        {
            if (XmlData.XMLPatients.SelectedPatient != null)
            {
                TreatmentRow treatment = XmlData.XMLPatients.SelectedPatient.SelectedTreatment;

                if (treatment != null)
                {
                    if (treatment.Free_Mode)
                    {
                        treatment.SelectedSequence.Shocks = (short)m_controlPanel.Shocks;
                    }
                }
            }
        }

        #region GCanvas overrides

        /// <summary>
        /// The base hides the screen first, then each child panel is hidden so that none stays
        /// visible when the screen is shown again.
        /// </summary>
        public override void Hide()
        {
            base.Hide();

            m_controlPanel.Visible = false;
            m_treatmentPanel.Visible = false;
            m_sideSelectPanel.Visible = false;
            m_vasScorePanel.Visible = false;
        }

        /// <summary>
        /// Resets the treatment and control panels and clears the therapy block before showing;
        /// callers that need therapy blocked set it after calling Show.
        /// </summary>
        public override void Show()
        {
            m_treatmentPanel.Reset();
            m_controlPanel.Reset();

            ShockwaveModule.BlockTherapy = false;

            base.Show();
        }

        /// <summary>
        /// Home with a patient selected asks to exit without saving; without a patient it goes
        /// straight to the menu. Save only does something when a patient is selected. The base
        /// handler runs in every case.
        /// </summary>
        protected override void OnNavBarClicked(Controls.Navbar.Button button)
        {
            if (button == Controls.Navbar.Button.Home)
            {
                if (XmlData.XMLPatients.SelectedPatient != null)
                {
                    ExitWithoutSave();
                }
                else
                {
                    MainScreen.MenuScreen.Show();
                }
            }
            if (button == Controls.Navbar.Button.Save)
            {
                if (XmlData.XMLPatients.SelectedPatient != null)
                {
                    ExitWithSave();
                }
            }

            base.OnNavBarClicked(button);
        }

        #endregion
    }
}
