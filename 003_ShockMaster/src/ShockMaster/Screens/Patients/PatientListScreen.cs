/*
 * Shows the live patient list and an archive list side by side, and moves patient rows between the
 * live and archived XML datasets. Button and list handlers either open the shared patient edit
 * screen, whose New, Edit and Cancel events come back into this class, or open message boxes that
 * carry the chosen row in their Object property to their OK and Cancel handlers. Archiving and
 * restoring deep-copy a patient with its treatments, sequences and pictures into the other
 * dataset, delete the source, and rebuild both lists through UpdateFilter. Selecting a row in one
 * list clears the other list, and that choice decides whether the archive button archives or
 * restores.
 */
using System;
using System.Windows.Forms;
using GLib;
using GLib.UI;
using ShockMaster.Screens;
using ShockMaster.Datafiles;
using ShockMaster.Screens.Controls;
using ShockMaster.Screens.Controls.ListItems;

namespace ShockMaster.Screens.Patients
{
    using Patients = ShockMaster.Datafiles.Patients;

    public class PatientListScreen : ListScreen
    {
        /// <summary>
        /// Live patient dataset bound by LoadPatients. UpdateFilter lists its rows, and the load,
        /// double-click and panel handlers keep the current patient in its SelectedPatient.
        /// </summary>
        private Patients m_patients = null;               // List of patients
        /// <summary>
        /// Row being edited. The Edit button sets it, New clears it, and
        /// PatientEditScreen_EditOkClicked writes back into it, so an Edit OK needs an earlier Edit
        /// button press.
        /// </summary>
        private Patients.PatientRow m_patientData = null; // XmlData.Patient.PatientRow - current selected patient from XmlData.DB_Patient_Data

        /// <summary>
        /// Starts with only New enabled; the other row buttons stay disabled until
        /// m_list_SelectedIndexChanged sees a selection. The edit screen is shared, so its OK for
        /// new patients, its OK for edited patients and its Cancel all come back to handlers in
        /// this class.
        /// </summary>
        public PatientListScreen(MainScreen Main) : base(Main)
        {
            // initialise
            base.Location = Application.Style.MainScreen.Location;
            base.Size     = Application.Style.MainScreen.Size;

            m_newButton.Enable = true;
            m_newButton.Click += new MouseEventHandler(m_newButton_Click);
            m_loadButton.Enable = false;
            m_loadButton.Click += new MouseEventHandler(m_loadButton_Click);
            m_infoButton.Enable = false;
            m_infoButton.Click += new MouseEventHandler(m_infoButton_Click);
            m_editButton.Enable = false;
            m_editButton.Click += new MouseEventHandler(m_editButton_Click);
            m_deleteButton.Enable = false;
            m_deleteButton.Click += new MouseEventHandler(m_deleteButton_Click);

            m_list.SelectedIndexChanged += new EventHandler(m_list_SelectedIndexChanged);
            m_archiveList.SelectedIndexChanged += new EventHandler(m_archiveList_SelectedIndexChanged);

            // Events patient edit screen
            MainScreen.PatientEditScreen.NewOkClicked    += new EventHandler(PatientEditScreen_NewOkClicked);
            MainScreen.PatientEditScreen.EditOkClicked   += new EventHandler(PatientEditScreen_EditOkClicked);
            MainScreen.PatientEditScreen.CancelClicked   += new EventHandler(PatientEditScreen_CancelClicked);

            // Binds m_patients to XmlData.XMLPatients, the same dataset that the add, restore and
            // duplicate-check code reaches directly.
            LoadPatients(XmlData.XMLPatients);
        }


        /// <summary>
        /// Only stores the reference; UpdateFilter fills the list later.
        /// </summary>
        private void LoadPatients(Patients patients)
        {
            m_patients = patients;              
        }

        /// <summary>
        /// Copies the patient and its whole tree into the archive dataset, then removes it from the
        /// live data. Each child row is added under its newly copied parent, so the archived tree
        /// keeps the same shape: treatments under the copied patient, sequences under each copied
        /// treatment, pictures under each copied sequence. The patient's own FileVersion is kept
        /// unchanged.
        /// </summary>
        private void ArchivePatient(Patients.PatientRow patient)
        {
            // Add to archiv
            Patients.PatientRow archivedPatient = XmlData.XMLArchivedPatients.Patient.AddPatientRow(patient.First_Name, patient.Last_Name, patient.BirthDay, 
                patient.Tel, patient.Street, patient.Number, patient.Town, patient.Postcode, patient.Country, patient.Remarks, patient.Other, patient.FileVersion);
            // The loops nest in parent-to-child order because each Add call needs the archived
            // parent row created one level up.
            foreach (Patients.TreatmentRow treatment in patient.GetTreatmentRows())
            {
                Patients.TreatmentRow archivedTreatment = XmlData.XMLArchivedPatients.Treatment.AddTreatmentRow(archivedPatient, treatment.Name, treatment.Date, treatment.MusclePicPath, treatment.Vas, treatment.Free_Mode, treatment.LeftSide);

                foreach (Patients.SequenceRow sequence in treatment.GetSequenceRows())
                {
                    Patients.SequenceRow archivedSequence = XmlData.XMLArchivedPatients.Sequence.AddSequenceRow(archivedTreatment, sequence.Name, sequence.Applicator1, sequence.Pressure, sequence.Shocks, sequence.Frequency, sequence.Finished, sequence.HpRestriction, sequence.Applicator2);

                    foreach (Patients.TreatmentPicRow treatmentPic in sequence.GetTreatmentPicRows())
                    {
                        XmlData.XMLArchivedPatients.TreatmentPic.AddTreatmentPicRow(archivedSequence, treatmentPic.TreatmentPicPath);
                    }
                }
            }
            // The copy is finished and sorted before the live row is deleted, and UpdateFilter
            // then rebuilds both lists.
            XmlData.Archive_Patient(archivedPatient);
            XmlData.XMLArchivedPatients.Sort();

            // Delete Patient
            XmlData.Delete_Patient(patient.ID);

            // Update List
            UpdateFilter();
        }

        /// <summary>
        /// Reverses ArchivePatient: it rebuilds the archived patient and its treatments, sequences
        /// and pictures in the live dataset, then deletes the archived copy. The restored row gets
        /// the current XmlData.PatientsVersion instead of its archived FileVersion.
        /// </summary>
        private void RestorePatient(Patients.PatientRow patient)
        {
            // Add to patient data
            int new_ID = XmlData.XMLPatients.Patient.AddPatientRow(patient.First_Name, patient.Last_Name, patient.BirthDay, 
                patient.Tel, patient.Street, patient.Number, patient.Town, patient.Postcode, patient.Country, patient.Remarks, patient.Other, XmlData.PatientsVersion).ID;
            // IDs under 100 are raised by 100 before any child row is added. For example, a new ID
            // of 7 becomes 107, and new_ID follows the change so the FindByID below still finds
            // the row. IDs of 100 or more are kept as they are.
            if (new_ID < 100)
            {
                XmlData.XMLPatients.Patient.FindByID(new_ID).ID = new_ID + 100;
                new_ID = new_ID + 100;
            }

            // The row is looked up again by ID because it may have just been renumbered.
            Patients.PatientRow restoredPatient = XmlData.XMLPatients.Patient.FindByID(new_ID);
            foreach (Patients.TreatmentRow treatment in patient.GetTreatmentRows())
            {
                Patients.TreatmentRow restoredTreatment = XmlData.XMLPatients.Treatment.AddTreatmentRow(restoredPatient, treatment.Name, treatment.Date, treatment.MusclePicPath, treatment.Vas, treatment.Free_Mode, treatment.LeftSide);

                foreach (Patients.SequenceRow sequence in treatment.GetSequenceRows())
                {
                    Patients.SequenceRow restoredSequence = XmlData.XMLPatients.Sequence.AddSequenceRow(restoredTreatment, sequence.Name, sequence.Applicator1, sequence.Pressure, sequence.Shocks, sequence.Frequency, sequence.Finished, sequence.HpRestriction, sequence.Applicator2);

                    foreach (Patients.TreatmentPicRow treatmentPic in sequence.GetTreatmentPicRows())
                    {
                        XmlData.XMLPatients.TreatmentPic.AddTreatmentPicRow(restoredSequence, treatmentPic.TreatmentPicPath);
                    }
                }
            }
            // Commits the added rows before Write_Patient_Data receives the restored patient.
            XmlData.XMLPatients.AcceptChanges();
            XmlData.Write_Patient_Data(restoredPatient);     

            // Delete archived patient
            XmlData.Delete_Archived_Patient(patient.ID);

            // update
            XmlData.XMLPatients.Sort();
            UpdateFilter();
        }

        
        #region patient edit screen events
        /// <summary>
        /// Adds a new patient from the edit screen's fields unless a live patient already has the
        /// same first and last name, compared case-insensitively. For example, "anna" "Meier"
        /// matches "Anna" "MEIER". On a match, a one-button warning appears, nothing is added and
        /// this screen's Show is not called.
        /// </summary>
        private void PatientEditScreen_NewOkClicked(object sender, EventArgs e)
        {
            // First check if patient already exists
            foreach (Patients.PatientRow patient in XmlData.XMLPatients.Patient)
            {
                if (patient.Last_Name.ToLower() == MainScreen.PatientEditScreen.LastName.ToLower() &&
                    patient.First_Name.ToLower() == MainScreen.PatientEditScreen.FirstName.ToLower())
                {
                    // This single Cancel-image style becomes the box's only button, and its OK
                    // event just closes the box.
                    GButtonStyle buttonStyle = new GButtonStyle();
                    buttonStyle.NormalImage   = Bitmaps.MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Normal);
                    buttonStyle.DisabledImage = Bitmaps.MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Disabled);
                    buttonStyle.ClickedImage  = Bitmaps.MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Pressed);
                    GMessageBox messageBox = new GMessageBox(base.Master, 
                        XmlData.SelectedLanguage.New_txt,
                        XmlData.SelectedLanguage.PatientAlreadyExists_txt,
                        buttonStyle,
                        Bitmaps.MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Pressed));
                    messageBox.Width = 500; 
                    messageBox.Height = 200;
                    messageBox.ForeColor = Application.Style.BackGrndColor4;
                    messageBox.BackColor = Application.Style.BackGrndColor2;
                    messageBox.BorderColor = Application.Style.BackGrndColor2;
                    messageBox.Font = Globals.Font_Size_1;
                    messageBox.OkClicked += new MouseEventHandler(PatientAlreadyExists_OkClicked);
                    messageBox.Show();
                    return;
                }
            }

            // add patient
            Patients.PatientRow patientData = XmlData.XMLPatients.Patient.AddPatientRow(MainScreen.PatientEditScreen.FirstName,
                MainScreen.PatientEditScreen.LastName, MainScreen.PatientEditScreen.Birthday, MainScreen.PatientEditScreen.Telephone,
                MainScreen.PatientEditScreen.Street, MainScreen.PatientEditScreen.Number, MainScreen.PatientEditScreen.Town,
                MainScreen.PatientEditScreen.Postalcode, MainScreen.PatientEditScreen.Country, MainScreen.PatientEditScreen.Remarks,
                MainScreen.PatientEditScreen.Other, XmlData.PatientsVersion);
            // The new row carries the current PatientsVersion. It is written, the dataset is
            // re-sorted, and this screen is shown again.
            XmlData.Write_Patient_Data(patientData);

            XmlData.XMLPatients.Sort();
            Show();
        }

        /// <summary>
        /// Both duplicate warnings share this handler. It only hides the box and leaves the edit
        /// screen's entries as they are.
        /// </summary>
        private void PatientAlreadyExists_OkClicked(object sender, MouseEventArgs e)
        {
            GMessageBox messageBox = (GMessageBox)sender;
            messageBox.Hide();
        }

        /// <summary>
        /// Saves edits into m_patientData. The duplicate check skips the row being edited, found by
        /// reference through the edit screen's PatientData. Keeping your own name is therefore
        /// allowed, but taking another patient's name brings up the same warning as for new
        /// patients.
        /// </summary>
        private void PatientEditScreen_EditOkClicked(object sender, EventArgs e)
        {
            // First check if patient already exists
            foreach (Patients.PatientRow patient in XmlData.XMLPatients.Patient)
            {
                if (patient != MainScreen.PatientEditScreen.PatientData &&
                    patient.Last_Name.ToLower() == MainScreen.PatientEditScreen.LastName.ToLower() &&
                    patient.First_Name.ToLower() == MainScreen.PatientEditScreen.FirstName.ToLower())
                {
                    GButtonStyle buttonStyle = new GButtonStyle();
                    buttonStyle.NormalImage   = Bitmaps.MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Normal);
                    buttonStyle.DisabledImage = Bitmaps.MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Disabled);
                    buttonStyle.ClickedImage  = Bitmaps.MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Pressed);
                    GMessageBox messageBox = new GMessageBox(base.Master, 
                        XmlData.SelectedLanguage.New_txt,
                        XmlData.SelectedLanguage.PatientAlreadyExists_txt,
                        buttonStyle,
                        Bitmaps.MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Pressed));
                    messageBox.Width = 500; 
                    messageBox.Height = 200;
                    messageBox.ForeColor = Application.Style.BackGrndColor4;
                    messageBox.BackColor = Application.Style.BackGrndColor2;
                    messageBox.BorderColor = Application.Style.BackGrndColor2;
                    messageBox.Font = Globals.Font_Size_1;
                    messageBox.OkClicked += new MouseEventHandler(PatientAlreadyExists_OkClicked);
                    messageBox.Show();
                    return;
                }
            }

            // save
            m_patientData.First_Name = MainScreen.PatientEditScreen.FirstName;
            m_patientData.Last_Name  = MainScreen.PatientEditScreen.LastName;
            m_patientData.BirthDay   = MainScreen.PatientEditScreen.Birthday;
            m_patientData.Tel        = MainScreen.PatientEditScreen.Telephone;
            m_patientData.Street     = MainScreen.PatientEditScreen.Street;
            m_patientData.Number     = MainScreen.PatientEditScreen.Number;
            m_patientData.Town       = MainScreen.PatientEditScreen.Town;
            m_patientData.Postcode   = MainScreen.PatientEditScreen.Postalcode;
            m_patientData.Country    = MainScreen.PatientEditScreen.Country;
            m_patientData.Remarks    = MainScreen.PatientEditScreen.Remarks;
            m_patientData.Other      = MainScreen.PatientEditScreen.Other;
            // Every field was copied back, changed or not; the row's changes are then accepted and
            // the row is written.
            m_patientData.AcceptChanges();
            XmlData.Write_Patient_Data(m_patientData);

            Show();
        }

        /// <summary>
        /// Returns through MainScreen.PatientListScreen rather than this instance, and nothing is
        /// saved.
        /// </summary>
        private void PatientEditScreen_CancelClicked(object sender, EventArgs e)
        {
            MainScreen.PatientListScreen.Show();
        }
        #endregion

        #region ...List Events
        /// <summary>
        /// Works like the Load button: the double-clicked row becomes the selected patient and its
        /// panel opens. Ignored when nothing is selected.
        /// </summary>
        private void ListItem_DoubleClick(object sender, MouseEventArgs e)
        {
            if (m_list.SelectedIndex == -1) return;
            m_patients.SelectedPatient = ((PatientItem)m_list.SelectedItem).Patient;

            ShowPatientPanel();
        }
        #endregion

        #region ...Button Clicked
        /// <summary>
        /// Acts as both Archive and Restore. A selection in the live list is archived; otherwise a
        /// selection in the archive list is restored; with neither, nothing happens. This matches
        /// the Archive or Restore image that the selection handlers set on the button.
        /// </summary>
        protected override void OnArchiveButtonClicked(object sender, MouseEventArgs e)
        {
            if (m_list.SelectedIndex != -1)
            {
                Patients.PatientRow patient = ((PatientItem)m_list.SelectedItem).Patient;
                ArchivePatient(patient);
            }
            else if (m_archiveList.SelectedIndex != -1)
            {
                // Archive list items hold the patient row in Object, as set in UpdateArchiveList.
                Patients.PatientRow patient = (Patients.PatientRow)m_archiveList.SelectedItem.Object;
                RestorePatient(patient);
            }
        }

        /// <summary>
        /// Asks for confirmation before deleting an archived patient for good. The row travels in
        /// the box's Object to the OK handler.
        /// </summary>
        protected override void OnDeleteArchiveButtonClicked(object sender, MouseEventArgs e)
        {
            if (m_archiveList.SelectedIndex != -1)
            {
                Patients.PatientRow patient = (Patients.PatientRow)m_archiveList.SelectedItem.Object;
                GMessageBox messageBox = new GMessageBox(Master, 
                    XmlData.SelectedLanguage.Delete_txt,
                    XmlData.SelectedLanguage.DeletePatient_msg +"\n"+ patient.First_Name + " " + patient.Last_Name,
                    Application.Style.ButtonConfirm,
                    Application.Style.ButtonCancel,
                    Bitmaps.MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Normal));
                messageBox.Width = 500; 
                messageBox.Height = 250;
                messageBox.ForeColor = Application.Style.BackGrndColor4;
                messageBox.BackColor = Application.Style.BackGrndColor2;
                messageBox.BorderColor = Application.Style.BackGrndColor2;
                messageBox.Font = Globals.Font_Size_1;                
                messageBox.Object = patient;
                messageBox.OkClicked += new MouseEventHandler(DeleteArchivedMessageBoxOk_Clicked);
                messageBox.CancelClicked += new MouseEventHandler(DeleteArchivedMessageBoxCancel_Clicked);
                messageBox.Show();
            }
        }

        /// <summary>
        /// Removes the archived row and rebuilds both lists before closing the box.
        /// </summary>
        private void DeleteArchivedMessageBoxOk_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox messageBox = (GMessageBox)sender;
            Patients.PatientRow patient = (Patients.PatientRow)messageBox.Object;
            XmlData.Delete_Archived_Patient(patient.ID);
            UpdateFilter();
            messageBox.Hide();
        }

        private void DeleteArchivedMessageBoxCancel_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox messageBox = (GMessageBox)sender;
            messageBox.Hide();
        }

        /// <summary>
        /// Clears m_patientData, the edit screen's PatientData and every edit field, so the edit
        /// screen opens empty in New mode.
        /// </summary>
        private void m_newButton_Click(object sender, MouseEventArgs e)
        {
            m_patientData = null;
            MainScreen.PatientEditScreen.PatientData = null;
            MainScreen.PatientEditScreen.FirstName   = "";
            MainScreen.PatientEditScreen.LastName    = "";
            MainScreen.PatientEditScreen.Birthday    = "";
            MainScreen.PatientEditScreen.Telephone   = "";
            MainScreen.PatientEditScreen.Street      = "";
            MainScreen.PatientEditScreen.Number      = "";
            MainScreen.PatientEditScreen.Town        = "";
            MainScreen.PatientEditScreen.Postalcode  = "";
            MainScreen.PatientEditScreen.Country     = "";
            MainScreen.PatientEditScreen.Remarks     = "";
            MainScreen.PatientEditScreen.Other       = "";
            MainScreen.PatientEditScreen.Mode        = PatientEditScreen.PatientEditMode.New;
            MainScreen.PatientEditScreen.Show();
        }

        /// <summary>
        /// Needs a selected row. That row becomes SelectedPatient, which ShowPatientPanel reads.
        /// </summary>
        private void m_loadButton_Click(object sender, MouseEventArgs e)
        {
            if (m_list.SelectedIndex == -1) return;
            m_patients.SelectedPatient = ((PatientItem)m_list.SelectedItem).Patient;
            ShowPatientPanel();
        }

        /// <summary>
        /// Opens a panel for m_patients.SelectedPatient, titled with its first and last name.
        /// SelectedPatient must already be set, as the Load button and double-click do.
        /// </summary>
        public void ShowPatientPanel()
        {            
            var panel = new PatientPanel(m_patients.SelectedPatient, Master);
            panel.Width         = 650;
            panel.Height        = 400;
            panel.ForeColor     = Application.Style.BackGrndColor4;
            panel.BackColor     = Application.Style.BackGrndColor2;
            panel.BorderColor   = Application.Style.BackGrndColor2;
            panel.Title         = m_patients.SelectedPatient.First_Name + " " + m_patients.SelectedPatient.Last_Name;
            panel.OkClicked += new EventHandler(panel_OkClicked);
            panel.CancelClicked += new EventHandler(panel_CancelClicked);
            panel.Show();
        }

        /// <summary>
        /// Routes the panel's choice: -1 does nothing, 0 opens the patient library, 1 the body
        /// screen and 2 the treatment screen. Any higher index makes panel.SelectedItem the
        /// selected treatment and opens it with its LeftSide flag. The panel is hidden in every
        /// case.
        /// </summary>
        private void panel_OkClicked(object sender, EventArgs e)
        {
            PatientPanel panel = (PatientPanel)sender;
            switch (panel.SelectedIndex)
            {
                case -1: break;
                case 0:
                    MainScreen.LibraryListScreen.ShowPatientLibrary();
                    break;

                case 1: // patient's muscle
                    MainScreen.BodyScreen.ShowPatientLibrary();
                    break;

                case 2: // treatment
                    MainScreen.TreatmentScreen.ShowPatientTreatment();
                    break;                    

                default:
                    // Set on XmlData.XMLPatients, the dataset m_patients was bound to in the
                    // constructor.
                    XmlData.XMLPatients.SelectedPatient.SelectedTreatment = panel.SelectedItem;
                    MainScreen.TreatmentScreen.ShowPatientTreatment(panel.SelectedItem.LeftSide);
                    break;
            }
            panel.Hide();
        }

        /// <summary>
        /// Clears the selected treatment before the patient, because once SelectedPatient is null
        /// its treatment can no longer be reached.
        /// </summary>
        private void panel_CancelClicked(object sender, EventArgs e)
        {
            PatientPanel panel = (PatientPanel)sender;
            if (m_patients.SelectedPatient != null)
            {
                m_patients.SelectedPatient.SelectedTreatment = null;
                m_patients.SelectedPatient = null;
            }
            panel.Hide();
        }

        /// <summary>
        /// Opens an info panel for the selected row; does nothing without a selection.
        /// </summary>
        private void m_infoButton_Click(object sender, MouseEventArgs e)
        {
            if (m_list.SelectedIndex == -1) return;
            Patients.PatientRow patient = ((PatientItem)m_list.SelectedItem).Patient;
            PatientInfoPanel patientInfoPanel = new PatientInfoPanel(patient, Master);
            patientInfoPanel.Show();
        }

        /// <summary>
        /// Loads the selected row into the edit screen in Edit mode. It also keeps the row in
        /// m_patientData, which PatientEditScreen_EditOkClicked writes back to.
        /// </summary>
        private void m_editButton_Click(object sender, MouseEventArgs e)
        {
            if (m_list.SelectedIndex == -1) return;
            m_patientData = ((PatientItem)m_list.SelectedItem).Patient;
            MainScreen.PatientEditScreen.PatientData = m_patientData;
            MainScreen.PatientEditScreen.FirstName   = m_patientData.First_Name;
            MainScreen.PatientEditScreen.LastName    = m_patientData.Last_Name;
            MainScreen.PatientEditScreen.Birthday    = m_patientData.BirthDay;
            MainScreen.PatientEditScreen.Telephone   = m_patientData.Tel;
            MainScreen.PatientEditScreen.Street      = m_patientData.Street;
            MainScreen.PatientEditScreen.Number      = m_patientData.Number;
            MainScreen.PatientEditScreen.Town        = m_patientData.Town;
            MainScreen.PatientEditScreen.Postalcode  = m_patientData.Postcode;
            MainScreen.PatientEditScreen.Country     = m_patientData.Country;
            MainScreen.PatientEditScreen.Remarks     = m_patientData.Remarks;
            MainScreen.PatientEditScreen.Other       = m_patientData.Other;
            MainScreen.PatientEditScreen.Mode        = PatientEditScreen.PatientEditMode.Edit;
            MainScreen.PatientEditScreen.Show();
        }

        /// <summary>
        /// First step of a two-step delete: it confirms the delete, and on OK,
        /// deleteMessagBoxOk_Clicked asks whether to archive. Cancel on this box leaves the patient
        /// untouched.
        /// </summary>
        private void m_deleteButton_Click(object sender, MouseEventArgs e)
        {
            if (m_list.SelectedIndex == -1) return;
            Patients.PatientRow patient = ((PatientItem)m_list.SelectedItem).Patient;
            GMessageBox messageBox = new GMessageBox(Master, 
                XmlData.SelectedLanguage.Delete_txt,
                XmlData.SelectedLanguage.DeletePatient_msg + " "+ patient.First_Name + " " + patient.Last_Name,
                Application.Style.ButtonConfirm,
                Application.Style.ButtonCancel,
                Bitmaps.MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Pressed));
            

            messageBox.Width = 450; 
            messageBox.Height = 250;
            messageBox.ForeColor = Application.Style.BackGrndColor4;
            messageBox.BackColor = Application.Style.BackGrndColor2;
            messageBox.BorderColor = Application.Style.BackGrndColor2;
            messageBox.Font = Globals.Font_Size_1;                
            messageBox.Object = patient;
            messageBox.OkClicked += new MouseEventHandler(deleteMessagBoxOk_Clicked);
            messageBox.CancelClicked += new MouseEventHandler(deleteMessagBoxCancel_Clicked);
            messageBox.Show();
        }

        /// <summary>
        /// Closes the first box and opens the archive question, passing the same row on through
        /// Object. On the second box, OK archives the patient and Cancel deletes it with no archive
        /// copy.
        /// </summary>
        private void deleteMessagBoxOk_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox messageBox = (GMessageBox)sender;
            messageBox.Hide();
            Patients.PatientRow patient = (Patients.PatientRow)messageBox.Object;              

            GMessageBox mBoxArchive = new GMessageBox(Master, 
                XmlData.SelectedLanguage.Archive_txt,
                XmlData.SelectedLanguage.Archive_Pat_txt + " "+ patient.First_Name + " " + patient.Last_Name,
                Application.Style.ButtonConfirm,
                Application.Style.ButtonCancel,
                Bitmaps.MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Pressed));
            mBoxArchive.Width = 450; 
            mBoxArchive.Height = 250;
            mBoxArchive.ForeColor = Application.Style.BackGrndColor4;
            mBoxArchive.BackColor = Application.Style.BackGrndColor2;
            mBoxArchive.BorderColor = Application.Style.BackGrndColor2;
            mBoxArchive.Font = Globals.Font_Size_1;                                          
            mBoxArchive.Object = patient;
            mBoxArchive.OkClicked += new MouseEventHandler(archiveMessagBoxOk_Clicked);
            mBoxArchive.CancelClicked += new MouseEventHandler(archiveMessagBoxCancel_Clicked);
            mBoxArchive.Show();
        }

        private void deleteMessagBoxCancel_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox messageBox = (GMessageBox)sender;
            messageBox.Hide();
        }

        /// <summary>
        /// ArchivePatient also removes the live row, so archiving completes the delete.
        /// </summary>
        private void archiveMessagBoxOk_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox messageBox = (GMessageBox)sender;
            Patients.PatientRow patient = (Patients.PatientRow)messageBox.Object;
           
            ArchivePatient(patient);            
            messageBox.Hide();
        }

        /// <summary>
        /// Cancel on the archive question still completes the delete confirmed earlier: the live
        /// row is removed and no archive copy is made.
        /// </summary>
        private void archiveMessagBoxCancel_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox messageBox = (GMessageBox)sender;
            Patients.PatientRow patient = (Patients.PatientRow)messageBox.Object;
            XmlData.Delete_Patient(patient.ID);
            UpdateFilter();
            messageBox.Hide();
        }

        /// <summary>
        /// Keeps the two lists exclusive. A live selection clears the archive selection, sets the
        /// Archive image and enables the row buttons; no selection disables every button except
        /// New. Any change of selection also closes an open search panel.
        /// </summary>
        private void m_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_list.SelectedIndex != -1)
            {
                m_archiveList.SelectedIndex = -1;
                m_archiveButton.Image = Bitmaps.Archive();
                m_newButton.Enable = true;
                m_loadButton.Enable = true;
                m_infoButton.Enable = true;
                m_editButton.Enable = true;
                m_deleteButton.Enable = true;
            }
            else
            { 
                m_newButton.Enable = true;
                m_loadButton.Enable = false;
                m_infoButton.Enable = false;
                m_editButton.Enable = false;
                m_deleteButton.Enable = false;
            }


            // Hide search panel
            if (MainScreen.NavBar.SearchButton.State)
            {
                MainScreen.NavBar.SearchButton.State = false;
                HideSearchPanel();
            }
        }

        /// <summary>
        /// Only acts on a real selection, so clearing the archive list from the other handler
        /// changes nothing here. Picking an archived row clears the live selection and switches the
        /// archive button to the Restore image.
        /// </summary>
        private void m_archiveList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selected an archive
            if (m_archiveList.SelectedIndex != -1)
            {
                m_list.SelectedIndex = -1;
                m_archiveButton.Image = Bitmaps.Restore();
            }
        }
        #endregion

        #region ...Filter, Search, Archive Lists
        /// <summary>
        /// Rebuilds the live list from every row whose last name starts with the search text,
        /// ignoring case, then rebuilds the archive list. The last name is cut to the search length
        /// before comparing. For example, "sm" against "Smith" compares "sm" and matches, while
        /// "smithson" compares "smith" and fails. An empty search matches every row.
        /// </summary>
        protected override void UpdateFilter()
        {
            int i=0;
            m_list.Clear();          
            string searchText = m_searchPanelText.Text;
            foreach (Patients.PatientRow patient in m_patients.Patient.Rows)
            {
                string lastName = patient.Last_Name;

                string lastNamePart;
                if (searchText.Length < lastName.Length)
                    lastNamePart = lastName.Substring(0, searchText.Length).ToLower();
                else
                    lastNamePart = lastName.Substring(0, lastName.Length).ToLower();

                if (lastNamePart == searchText.ToLower())
                {
                    PatientItem item = new PatientItem(patient);
                    // Controls are named by their position among the matched items (0, 1, 2 and so
                    // on), not by patient ID.
                    item.Control.Name = i.ToString();
                    i++;
                    item.Control.DoubleClick += new MouseEventHandler(ListItem_DoubleClick);
                    m_list.Add(item);
                }
            }

            // Add archived patients
            UpdateArchiveList();
        }

        /// <summary>
        /// Lists every archived patient as "Last First" and stores the row in Object for the
        /// restore and delete handlers.
        /// </summary>
        protected override void UpdateArchiveList()
        {
            m_archiveList.Clear();                      
            foreach (Patients.PatientRow patient in XmlData.XMLArchivedPatients.Patient)
            {
                TextItem item = new TextItem(patient.Last_Name + " " + patient.First_Name);
                item.Object = patient;
                m_archiveList.Add(item);
            }
        }

        #endregion

        #region ...Container

        /// <summary>
        /// The filter button is disabled after base.Show each time this screen is shown.
        /// </summary>
        public override void Show()
        {
            base.Show();
            MainScreen.NavBar.FilterButton.Enable = false;
        }

        /// <summary>
        /// Search, Filter and Archive work as exclusive toggles: switching one on turns the other
        /// two off and shows its panel, and switching it off hides its panel. The base handler then
        /// runs for every button.
        /// </summary>
        protected override void OnNavBarClicked(Navbar.Button button)
        {
            switch (button)
            {
                case Navbar.Button.Search:
                    if (MainScreen.NavBar.SearchButton.State)
                    {
                        MainScreen.NavBar.FilterButton.State = false;
                        MainScreen.NavBar.ArchiveButton.State = false;
                        ShowSearchPanel();
                    }
                    else
                    {
                        HideSearchPanel();
                    }
                    break;

                case Navbar.Button.Filter:
                    if (MainScreen.NavBar.FilterButton.State)
                    {
                        MainScreen.NavBar.SearchButton.State = false;
                        MainScreen.NavBar.ArchiveButton.State = false;
                        ShowFilterPanel();
                    }
                    else
                    {
                        HideFilterPanel();
                    }
                    break;

                case Navbar.Button.Archive:
                    if (MainScreen.NavBar.ArchiveButton.State)
                    {
                        MainScreen.NavBar.FilterButton.State = false;
                        MainScreen.NavBar.SearchButton.State = false;
                        ShowArchivePanel();
                    }
                    else
                    {
                        HideArchivePanel();
                    }
                    break;
            }
            base.OnNavBarClicked(button); 
        }


        #endregion

    }
}
