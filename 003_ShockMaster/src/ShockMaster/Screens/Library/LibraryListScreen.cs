/*
 * Lists treatment indications from the merged library, narrowed by per-type on/off toggles and a
 * case-insensitive name-prefix search, beside a second list of archived indications. New and
 * edited custom indications are entered on the shared library edit screen; its OK and Cancel
 * events come back here, and SaveIndication writes the name, remarks and sequence rows into the
 * merged data and persists them. Deleting a custom indication offers to archive it instead, and
 * archived ones can be restored or removed for good. Loading an indication goes straight to
 * patient treatment when the screen was opened through ShowPatientLibrary, and otherwise first
 * asks whether to record a VAS score.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static ShockMaster.Bitmaps;
using GLib.UI;
using GLib.UI.Layout;
using ShockMaster.Datafiles;
using ShockMaster.Screens.Controls;
using ShockMaster.Screens.Controls.ListItems;

namespace ShockMaster.Screens.Library
{
    public class LibraryListScreen : ListScreen
    {
        /// <summary>
        /// The indication set this screen lists and filters, set by LoadIndications. The add, save,
        /// archive and restore paths work on XmlData.XMLMergedIndications directly, not on this
        /// field.
        /// </summary>
        private Indications               m_indications;
        /// <summary>
        /// Row chosen with the edit button. LibraryEditScreen_EditOkClicked saves the edit screen's
        /// values into it, so it must be set before the edit screen can report OK in Edit mode.
        /// </summary>
        private Indications.IndicationRow m_editIndication;
        /// <summary>
        /// Holds which indication types are on. UpdateFilter reads it both to pick rows and to set
        /// the filter toggle buttons.
        /// </summary>
        private IndicationFilter          m_filter;
        /// <summary>
        /// Chooses where GoToTreatment leads. Only ShowPatientLibrary sets it to true, and every
        /// call to Show sets it back to false.
        /// </summary>
        private bool m_goToPatientTreatment;

        /// <summary>
        /// Needs MainScreen.LibraryEditScreen to exist already, because the edit screen's three
        /// events are subscribed here, once, for the lifetime of this screen.
        /// </summary>
        public LibraryListScreen(MainScreen Main)
            : base(Main)
        {
            m_filter = new IndicationFilter();

            // My screen
            Location = Application.Style.MainScreen.Location;
            Size     = Application.Style.MainScreen.Size;

            // Nothing is selected yet, so only New starts enabled. The other buttons are switched
            // on by m_list_SelectedIndexChanged.
            m_newButton.Enable = true;
            m_newButton.Click += m_newButton_Click;

            m_loadButton.Enable = false;
            m_loadButton.Click += m_loadButton_Click;

            m_infoButton.Enable = false;
            m_infoButton.Click += m_infoButton_Click;

            m_editButton.Enable = false;
            m_editButton.Click += m_editButton_Click;

            m_deleteButton.Enable = false;
            m_deleteButton.Click += m_deleteButton_Click;

            m_cancelButton.Enable = false;
            m_cancelButton.Click += m_cancelButton_Click;

            m_list.SelectedIndexChanged += m_list_SelectedIndexChanged;
            m_archiveList.SelectedIndexChanged += m_archiveList_SelectedIndexChanged;

            MainScreen.LibraryEditScreen.EditOkClicked += LibraryEditScreen_EditOkClicked;
            MainScreen.LibraryEditScreen.NewOkClicked += LibraryEditScreen_NewOkClicked;
            MainScreen.LibraryEditScreen.CancelClicked += LibraryEditScreen_CancelClicked;

            // Fills the list at construction time with every type turned on.
            LoadIndications(XmlData.XMLMergedIndications);
        }

		/// <summary>
		/// Swaps in a new indication set and resets the filter to all types, so a type hidden
		/// earlier can't silently hide rows of the new set.
		/// </summary>
		public void LoadIndications(Indications indications)
		{
            // Start out with every type on
			m_indications = indications;
			m_filter.SetAll();
			UpdateFilter();
		}

		/// <summary>
		/// Each filter toggle carries its IndicationType in button.Object, set in
		/// InitializeFilterPanel. The button's current State becomes that type's filter state, and
		/// the list is rebuilt.
		/// </summary>
		private void FilterButtons_Click(object sender, MouseEventArgs e)
		{
			GButton button = (GButton)sender;
			IndicationType type = (IndicationType)button.Object;

			m_filter.SetState(type, button.State);
            
			// UpdateFilter also copies the filter back onto every toggle, so buttons and filter
			// stay in step.
			UpdateFilter();
		}

		/// <summary>
		/// Opens the library for choosing a treatment for a patient. Only Load and Cancel stay
		/// usable, and Home and Archive are hidden.
		/// </summary>
		public void ShowPatientLibrary()
		{
            m_filter.SetAll();
            UpdateFilter();

			// Show must run before the buttons and the flag below are set, because Show resets
			// these same buttons and clears m_goToPatientTreatment.
			Show();

			m_newButton.Visible = false;
			m_loadButton.Visible = true;
			m_loadButton.Enable = true;
			m_infoButton.Visible = false;
			m_editButton.Visible = false;
			m_deleteButton.Visible = false;
            m_cancelButton.Visible = true;
            m_cancelButton.Enable = true;
			MainScreen.NavBar.HomeButton.Visible = false;
            MainScreen.NavBar.ArchiveButton.Visible = false;
            MainScreen.NavBar.ArchiveButton.State = false;

			// Makes Load and double-click go straight to patient treatment, skipping the VAS
			// question.
			m_goToPatientTreatment = true;
		}	

		/// <summary>
		/// The name check compares exactly and is case-sensitive, across every merged indication.
		/// On a duplicate, a message is shown and nothing is added, and the edit screen stays open.
		/// </summary>
		private void LibraryEditScreen_NewOkClicked(object sender, EventArgs e)
		{
			// Check if name doesn't already exist
			foreach(Indications.IndicationRow indication in XmlData.XMLMergedIndications.Indication)
			{
				if(indication.Name == MainScreen.LibraryEditScreen.IndicationName)
				{
					GLib.UI.GMessageBox msgBox = new GMessageBox(Master, XmlData.SelectedLanguage.New_txt, XmlData.SelectedLanguage.IndicationAlreadyExists_txt, new GButtonStyle { NormalImage = MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Normal), DisabledImage = MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Disabled), ClickedImage = MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Pressed) }, MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Pressed));
					msgBox.Width = 500;
					msgBox.Height = 200;
					msgBox.ForeColor = ShockMaster.Application.Style.BackGrndColor4;
					msgBox.BackColor = ShockMaster.Application.Style.BackGrndColor2;
					msgBox.BorderColor = ShockMaster.Application.Style.BackGrndColor2;
					msgBox.Font = Globals.Font_Size_1;
					msgBox.OkClicked += IndicationAlreadyExists_OkClicked;
					msgBox.Show();
					return;
				}
			}

			// The new row is created as type Custom with body area 0. SaveIndication then
			// overwrites its name and remarks with the edit screen's values and adds its
			// sequences.
			Indications.IndicationRow IndicationOut = XmlData.XMLMergedIndications.Indication.AddIndicationRow(MainScreen.LibraryEditScreen.Name, "", MainScreen.LibraryEditScreen.Remarks, (byte)IndicationType.Custom, false, XmlData.IndicationsVersion, 0);
			// IDs of new custom indications are lifted to at least 100. For example, a row that
			// gets ID 12 is changed to 100.
			if(IndicationOut.ID < 100)
				IndicationOut.ID = 100;
			SaveIndication(IndicationOut);
			// Sorting runs after the save so the new entry takes its ordered place before the list
			// is shown again.
			XmlData.XMLMergedIndications.Sort();
			Show();
		}

		/// <summary>
		/// Only closes the duplicate-name message. The edit screen behind it stays open so the name
		/// can be changed.
		/// </summary>
		private void IndicationAlreadyExists_OkClicked(object sender, MouseEventArgs e)
		{
			GMessageBox msgBox = (GMessageBox)sender;
			msgBox.Hide();
		}

		/// <summary>
		/// Works on m_editIndication, so it only makes sense after m_editButton_Click has filled
		/// that field.
		/// </summary>
		private void LibraryEditScreen_EditOkClicked(object sender, EventArgs e)
		{
			SaveIndication(m_editIndication);
			Show();
		}

		/// <summary>
		/// Calling Show hides the edit screen and resets this screen's buttons, and nothing is
		/// saved.
		/// </summary>
		private void LibraryEditScreen_CancelClicked(object sender, EventArgs e)
		{
			Show();
		}

		/// <summary>
		/// Copies the edit screen's name and remarks into the row and forces its type to Custom,
		/// even if it was a built-in type before. It then replaces every sequence row and writes
		/// the indication out.
		/// </summary>
		private void SaveIndication(Indications.IndicationRow indication)
		{
			indication.Name = MainScreen.LibraryEditScreen.IndicationName;
			indication.Remarks = MainScreen.LibraryEditScreen.Remarks;
			indication.Type = (byte)IndicationType.Custom;

			// first remove all sequences before re adding these!
			Indications.SequenceRow[] sequenceRows = indication.GetSequenceRows();
			foreach(Indications.SequenceRow sequencerow in sequenceRows)
			{
				XmlData.XMLMergedIndications.Sequence.FindByID(sequencerow.ID).Delete();
			}
			foreach(var sequence in MainScreen.LibraryEditScreen.Sequences)
			{
				// Only Applicator1 and the three default values are filled; applicator 2 and all
				// minimum and maximum values are 0. Pressure and frequency are stored as tenths in
				// a short. For example, 2.5 becomes 25 and 15.0 becomes 150, and
				// m_editButton_Click divides by 10 to reverse this.
				XmlData.XMLMergedIndications.Sequence.AddSequenceRow(indication,"","",(ushort)sequence.Applicator,0,0,0,0,(short)(sequence.Pressure * 10),(short)sequence.Shocks,(short)(sequence.Frequency * 10),0,0,0,sequence.HpRestriction);
			}
			indication.AcceptChanges();

			XmlData.Write_Custom_Indication(indication);

			Show();
		}

		/// <summary>
		/// Moves a custom indication out of the merged set into the archive. The indication row is
		/// imported, its sequences are copied, the archive is saved and sorted, and the custom
		/// indication is deleted by ID.
		/// </summary>
		private void ArchiveIndication(Indications.IndicationRow indication)
		{
			// DataTable.ImportRow copies just this one row, so its sequence rows are copied by
			// hand below.
			XmlData.XMLArchivedIndications.Indication.ImportRow(indication);
			// The imported row is taken as the table's last row. This only holds because the
			// archive isn't sorted until the sequences have been attached.
			Indications.IndicationRow archivedRow = XmlData.XMLArchivedIndications.Indication[XmlData.XMLArchivedIndications.Indication.Count-1];
			Indications.SequenceRow[] sequences = indication.GetSequenceRows();

			foreach(var sequence in sequences)
			{
				XmlData.XMLArchivedIndications.Sequence.AddSequenceRow(archivedRow, 
				                                   sequence.Name,
				                                   sequence.Info,
				                                   sequence.Applicator1,
				                                   sequence.Applicator2,
				                                   sequence.Pressure_Min,
				                                   sequence.Shocks_Min,
				                                   sequence.Frequency_Min,
				                                   sequence.Pressure_Default,
				                                   sequence.Shocks_Default,
				                                   sequence.Frequency_Default,
				                                   sequence.Pressure_Max,
				                                   sequence.Shocks_Max,
				                                   sequence.Frequency_Max,
				                                   sequence.HpRestriction );
			}
			indication.AcceptChanges();
			XmlData.Archive_Custom_Indication(indication);
			XmlData.XMLArchivedIndications.Sort();
			XmlData.Delete_Custom_Indication(indication.ID);
		}

        /// <summary>
        /// The reverse of ArchiveIndication. It adds a fresh merged row with a new ID, copies every
        /// sequence field into it, writes it out, and removes the archived copy by its own ID.
        /// </summary>
        private void RestoreIndication(Indications.IndicationRow indication)
        {
            int newID = XmlData.XMLMergedIndications.Indication.AddIndicationRow(indication.Name, "", indication.Remarks, indication.Type, indication.FreeMode, XmlData.IndicationsVersion, indication.BodyArea).ID;
            // Restored indications are kept at ID 100 or above. For example, a new ID of 7 becomes
            // 107, and newID is moved along with it so the FindByID below finds the renamed row.
            if (newID < 100)
            {
                XmlData.XMLMergedIndications.Indication.FindByID(newID).ID = newID + 100;
                newID += 100;
            }

            Indications.IndicationRow restoredRow = XmlData.XMLMergedIndications.Indication.FindByID(newID);
            Indications.SequenceRow[] sequences = indication.GetSequenceRows();

            foreach (var sequence in sequences)
            {
                XmlData.XMLMergedIndications.Sequence.AddSequenceRow(restoredRow,
                                                   sequence.Name,
                                                   sequence.Info,
                                                   sequence.Applicator1,
                                                   sequence.Applicator2,
                                                   sequence.Pressure_Min,
                                                   sequence.Shocks_Min,
                                                   sequence.Frequency_Min,
                                                   sequence.Pressure_Default,
                                                   sequence.Shocks_Default,
                                                   sequence.Frequency_Default,
                                                   sequence.Pressure_Max,
                                                   sequence.Shocks_Max,
                                                   sequence.Frequency_Max,
                                                   sequence.HpRestriction);
            }
            // Changes are accepted on the whole merged data set before the indication is written
            // out.
            XmlData.XMLMergedIndications.AcceptChanges();
            XmlData.Write_Custom_Indication(restoredRow);
            // The archived row is deleted by the old archive ID, not the new merged ID.
            XmlData.Delete_Archived_Indication(indication.ID);
            XmlData.XMLMergedIndications.Sort();
        }

		/// <summary>
		/// Rebuilds the visible list from m_indications in table order. A row is kept when its type
		/// is on and its name starts with the search text, ignoring case.
		/// </summary>
		protected override void UpdateFilter()
		{
			int index = 0;
			m_list.Clear();

            string searchOperatorText = m_searchPanelText.Text;

			foreach (Indications.IndicationRow indication in m_indications.Indication.Rows)
			{
				if(m_filter.IsActive(indication.TypeNamed))
				{
					string indicationName = indication.Name;
					string substringIndicationText;

					// Both sides are cut to the shorter length, then compared in lower case. With
					// search "ten", "Tendinitis" gives "ten" and matches. With search "tendons",
					// "Tendon" gives "tendon", which differs from "tendons", so the row is left
					// out. An empty search matches every row.
					if(searchOperatorText.Length < indicationName.Length)
					{
						substringIndicationText = indicationName.Substring(0,searchOperatorText.Length).ToLower();
					}
					else
					{
						substringIndicationText = indicationName.Substring(0,indicationName.Length).ToLower();
					}

					if(substringIndicationText == searchOperatorText.ToLower())
					{
						LibraryItem item = new LibraryItem(indication);
						// Each shown item's control is named after its position among the shown
						// items, not its row position in the table.
						item.Control.Name = index.ToString();
						++index;
						item.Control.DoubleClick += ListItem_DoubleClick;
						m_list.Add(item);
					}
				}
			}

            // The toggle states are taken from the filter here, so a filter reset by
            // LoadIndications or ShowPatientLibrary also shows on the buttons.
            for (int i = 0; i < m_filterPanelButton.Length; ++i)
			{
				m_filterPanelButton[i].State = 
					m_filter.IsActive((IndicationType)m_filterPanelButton[i].Object);
			}
            // The archive list is rebuilt on every refresh, which lets archive and restore actions
            // reach both lists with one call.
            UpdateArchiveList();
		}

		/// <summary>
		/// Lists every archived indication by name, with no filtering. Each item keeps its row in
		/// Object for the restore and delete handlers.
		/// </summary>
		protected override void UpdateArchiveList()
		{
			m_archiveList.Clear();
			foreach (Indications.IndicationRow item in XmlData.XMLArchivedIndications.Indication)
			{
                TextItem li = new TextItem(item.Name);
                li.Object = item;
                m_archiveList.Add(li);
			}
		}

		/// <summary>
		/// Builds one row per filter entry, each a horizontal layout with a label and an on/off
		/// button. The row's type is stored in the button's Object for FilterButtons_Click.
		/// </summary>
		protected override void InitializeFilterPanel()
		{
            base.InitializeFilterPanel();
			// The three arrays share one length, and the loop below runs over
			// m_filterPanelLayout.Length, so all three must be changed together.
			m_filterPanelLayout = new GHLayout[5];
			m_filterPanelLabel = new GText[5];
			m_filterPanelButton = new GButton[5];

			// The disabled image reuses the normal image, so a disabled toggle looks the same as
			// one that is off.
			GButtonStyle style = new GButtonStyle {
				ClickedImage = MainPDB.GetImage("OnOff", Bitmaps.ButtonState.Pressed),
				NormalImage = MainPDB.GetImage("OnOff", Bitmaps.ButtonState.Normal),
				DisabledImage = MainPDB.GetImage("OnOff", Bitmaps.ButtonState.Normal)
			};

			for (int index = 0; index < m_filterPanelLayout.Length; ++index)
			{
				m_filterPanelLayout[index] = new GHLayout();
				m_filterPanelLayout[index].MarginTop = 15;
				m_filterPanelLayout[index].MarginBottom = 15;
				m_filterPanelLayout[index].Height = 40;

				m_filterPanelLabel[index] = new GText();
				m_filterPanelLabel[index].Size = new Size(120, 60);
				m_filterPanelLabel[index].ForeColor = Application.Style.BackGrndColor4;
				m_filterPanelLabel[index].Font = Globals.Font_Size_1;
                m_filterPanelLabel[index].MultiLine = true;
                m_filterPanelLabel[index].ScrollBars = false;
                m_filterPanelLabel[index].TextAlignment = GContentAlignment.MiddleCenter;
				m_filterPanelLayout[index].Add(m_filterPanelLabel[index]);

				m_filterPanelButton[index] = new GButton(style);
				m_filterPanelButton[index].Click += FilterButtons_Click;
				m_filterPanelLayout[index].Add(m_filterPanelButton[index]);

				// The index decides which IndicationType, label text and starting filter state a
				// row gets.
				switch(index)
				{
					case 0:
						m_filterPanelLabel[index].Text = XmlData.SelectedLanguage.Tendon_txt;
						m_filterPanelButton[index].Object = IndicationType.Tendon;
						m_filterPanelButton[index].State = m_filter.Tendon;
						break;
					case 1:
						m_filterPanelLabel[index].Text = XmlData.SelectedLanguage.Muscle_txt;
						m_filterPanelButton[index].Object = IndicationType.Muscle;
						m_filterPanelButton[index].State = m_filter.Muscle;
						break;
					case 2:
						m_filterPanelLabel[index].Text = XmlData.SelectedLanguage.Bone_txt;
						m_filterPanelButton[index].Object = IndicationType.Bone;
						m_filterPanelButton[index].State = m_filter.Bone;
						break;
					case 3:
						m_filterPanelLabel[index].Text = XmlData.SelectedLanguage.Connective_txt;
						m_filterPanelButton[index].Object = IndicationType.Connective;
						m_filterPanelButton[index].State = m_filter.Connective;
						break;
					case 4:
						m_filterPanelLabel[index].Text = XmlData.SelectedLanguage.Neurological_txt;
						m_filterPanelButton[index].Object = IndicationType.Neurological;
						m_filterPanelButton[index].State = m_filter.Neurological;
						break;
                    case 5:
                        m_filterPanelLabel[index].Text = XmlData.SelectedLanguage.Custom_txt;
                        m_filterPanelButton[index].Object = IndicationType.Custom;
                        m_filterPanelButton[index].State = m_filter.Custom;
                        break;
				}
				
				m_filterPanel.Add(m_filterPanelLayout[index]);
			}
		}

		/// <summary>
		/// Search, Filter and Archive act as exclusive state buttons. Turning one on clears the
		/// other two states before its panel opens, and turning it off just hides its panel.
		/// </summary>
		protected override void OnNavBarClicked(ShockMaster.Screens.Controls.Navbar.Button button)
		{
			switch (button)
			{
				// Let the buttons behave like a 'state button' (active or not active)
				case ShockMaster.Screens.Controls.Navbar.Button.Search:
					if(MainScreen.NavBar.SearchButton.State)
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
				case ShockMaster.Screens.Controls.Navbar.Button.Filter:
					if(MainScreen.NavBar.FilterButton.State)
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
                case ShockMaster.Screens.Controls.Navbar.Button.Archive:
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
			// The base handler runs after the panels have been switched here.
			base.OnNavBarClicked (button);
		}
        /// <summary>
        /// Returns the screen to its default library state. The flag is cleared and the
        /// selection-dependent buttons are disabled, and the edit screen is hidden. New, Edit,
        /// Delete and the Archive nav button are hidden too.
        /// </summary>
        public override void Show()
        {
            base.Show();
			m_goToPatientTreatment = false;
			m_newButton.Enable = true;
			m_loadButton.Enable = false;
			m_infoButton.Enable = false;
			m_editButton.Enable = false;
			m_deleteButton.Enable = false;
            MainScreen.LibraryEditScreen.Hide();
            m_newButton.Visible = false;
            m_editButton.Visible = false;
            m_deleteButton.Visible = false;
            MainScreen.NavBar.ArchiveButton.Visible = false;
        }


        /// <summary>
        /// One button both archives and restores, depending on which list has a selection. The
        /// selection handlers keep at most one list selected and swap the button image to match.
        /// Only Custom indications are archived; other types do nothing.
        /// </summary>
        protected override void OnArchiveButtonClicked(object sender, MouseEventArgs e)
        {
            if (m_list.SelectedIndex != -1)
            {
                Indications.IndicationRow indication = ((LibraryItem)m_list.SelectedItem).Indication;
                if ((IndicationType)indication.Type == IndicationType.Custom)
                {
                    ArchiveIndication(indication);
                    UpdateFilter();
                }
            }
            else if (m_archiveList.SelectedIndex != -1)
            {
                Indications.IndicationRow indication = (Indications.IndicationRow)m_archiveList.SelectedItem.Object;
                RestoreIndication(indication);
                UpdateFilter();
            }
        }

        /// <summary>
        /// Asks for confirmation before removing an archived indication for good. The row travels
        /// to the OK handler in the message box's Object.
        /// </summary>
        protected override void OnDeleteArchiveButtonClicked(object sender, MouseEventArgs e)
        {
            if (m_archiveList.SelectedIndex != -1)
            {
                Indications.IndicationRow indication = (Indications.IndicationRow)m_archiveList.SelectedItem.Object;
                GMessageBox deleteArchivedMessageBox = new GMessageBox(Master, XmlData.SelectedLanguage.Delete_txt, XmlData.SelectedLanguage.DeleteIndication_msg + "\n" + indication.Name, ShockMaster.Application.Style.ButtonConfirm, ShockMaster.Application.Style.ButtonCancel, MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Normal));
                deleteArchivedMessageBox.Width = 500;
                deleteArchivedMessageBox.Height = 250;
                deleteArchivedMessageBox.ForeColor = ShockMaster.Application.Style.BackGrndColor4;
                deleteArchivedMessageBox.BackColor = ShockMaster.Application.Style.BackGrndColor2;
                deleteArchivedMessageBox.BorderColor = ShockMaster.Application.Style.BackGrndColor2;
                deleteArchivedMessageBox.Font = Globals.Font_Size_1;

                deleteArchivedMessageBox.Object = indication;
                deleteArchivedMessageBox.OkClicked += DeleteArchivedMessageBoxOk_Clicked;
                deleteArchivedMessageBox.CancelClicked += DeleteArchivedMessageBoxCancel_Clicked;
                deleteArchivedMessageBox.Show();
            }
        }

        /// <summary>
        /// Deletes the archived indication by ID and refreshes both lists before closing the box.
        /// </summary>
        private void DeleteArchivedMessageBoxOk_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox deleteArchivedMessageBox = (GMessageBox)sender;
            Indications.IndicationRow indication = (Indications.IndicationRow)deleteArchivedMessageBox.Object;
            XmlData.Delete_Archived_Indication(indication.ID);
            UpdateFilter();
            deleteArchivedMessageBox.Hide();
        }

        private void DeleteArchivedMessageBoxCancel_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox deleteArchivedMessageBox = (GMessageBox)sender;
            deleteArchivedMessageBox.Hide();
        }


		/// <summary>
		/// Does the same as the Load button, so the row can also be picked by double-clicking it.
		/// </summary>
		private void ListItem_DoubleClick(object sender, MouseEventArgs e)
		{
			if(m_list.SelectedIndex == -1)
				return;

			m_indications.SelectedIndication = ((LibraryItem)m_list.SelectedItem).Indication;
			GoToTreatment();
		}


		/// <summary>
		/// Reset comes before the mode change and Show, so the edit screen opens empty in New mode.
		/// Its OK then goes to LibraryEditScreen_NewOkClicked.
		/// </summary>
		private void m_newButton_Click(object sender, MouseEventArgs e)
		{
			MainScreen.LibraryEditScreen.Reset();
			MainScreen.LibraryEditScreen.Mode = LibraryEditScreen.LibraryEditMode.New;
			MainScreen.LibraryEditScreen.Show();
        }
		
        private void m_loadButton_Click(object sender, MouseEventArgs e)
		{
			if(m_list.SelectedIndex == -1)
				return;

			m_indications.SelectedIndication = ((LibraryItem)m_list.SelectedItem).Indication;
			GoToTreatment();
		}

		/// <summary>
		/// Closes the VAS question passed as sender, then opens the treatment screen on the VAS
		/// entry.
		/// </summary>
		private void VasOk_Clicked(object sender, MouseEventArgs e)
		{
			GPanel panel = (GPanel)sender;
			panel.Hide();
			MainScreen.TreatmentScreen.ShowVas();
		}
		
		/// <summary>
		/// Closes the VAS question and goes to treatment without a VAS entry.
		/// </summary>
		private void VasCancel_Clicked(object sender, MouseEventArgs e)
		{
			GPanel panel = (GPanel)sender;
			panel.Hide();
			MainScreen.TreatmentScreen.ShowTreatment();
		}

        /// <summary>
        /// FirstSequence is called on the row before the info panel is built from it.
        /// </summary>
        private void m_infoButton_Click(object sender, MouseEventArgs e)
        {
            if (m_list.SelectedIndex == -1)
                return;

            Indications.IndicationRow indication = ((LibraryItem)m_list.SelectedItem).Indication;
            indication.FirstSequence();
            LibraryInfoPanel panel = new LibraryInfoPanel(indication, Master);
            panel.Size = new Size(700, 400);

            panel.OkClicked += infoPanel_OkClicked;
            panel.Show();
        }

        private void infoPanel_OkClicked(object sender, EventArgs e)
        {
            LibraryInfoPanel panel = (LibraryInfoPanel)sender;
            panel.Hide();
        }

        /// <summary>
        /// Copies the selected row into the edit screen. Stored tenths are turned back into values,
        /// so Pressure_Default 25 becomes 2.5. The edit screen's default sequences are cleared only
        /// when the row has sequences, so a row without any keeps what Reset left.
        /// </summary>
        private void m_editButton_Click(object sender, MouseEventArgs e)
        {
            if (m_list.SelectedIndex == -1)
                return;

            m_editIndication = ((LibraryItem)m_list.SelectedItem).Indication;
            
            Indications.SequenceRow[] sequenceRows = m_editIndication.GetSequenceRows();

            MainScreen.LibraryEditScreen.Reset();
            MainScreen.LibraryEditScreen.IndicationName =m_editIndication.Name;
            MainScreen.LibraryEditScreen.Remarks = m_editIndication.Remarks;
            if (sequenceRows.Length != 0)
            {
                MainScreen.LibraryEditScreen.Sequences.Clear();
            }
            for (int i = 0; i < sequenceRows.Length; i++)
            {
                var sequence = new LibraryEditScreen.Sequence();
                sequence.Pressure = (double)sequenceRows[i].Pressure_Default / 10;
                sequence.Shocks = (uint)sequenceRows[i].Shocks_Default;
                sequence.Frequency = (double)sequenceRows[i].Frequency_Default / 10;
                sequence.Applicator =  sequenceRows[i].Applicator1;

                MainScreen.LibraryEditScreen.Sequences.Add(sequence);
            }

			MainScreen.LibraryEditScreen.Mode = LibraryEditScreen.LibraryEditMode.Edit;
            MainScreen.LibraryEditScreen.Show();
        }

        /// <summary>
        /// Starts a two-step removal, passing the row through the message box's Object. This
        /// handler reads SelectedItem without checking the index, so it relies on the Delete button
        /// being enabled only while a Custom row is selected.
        /// </summary>
        private void m_deleteButton_Click(object sender, MouseEventArgs e)
        {
            Indications.IndicationRow indication = ((LibraryItem)m_list.SelectedItem).Indication;

            GMessageBox deleteMessageBox = new GMessageBox(Master, XmlData.SelectedLanguage.Delete_txt, XmlData.SelectedLanguage.DeleteIndication_msg + " " + indication.Name, ShockMaster.Application.Style.ButtonConfirm, ShockMaster.Application.Style.ButtonCancel, MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Pressed));
            deleteMessageBox.Width = 450;
            deleteMessageBox.Height = 250;
            deleteMessageBox.ForeColor = ShockMaster.Application.Style.BackGrndColor4;
            deleteMessageBox.BackColor = ShockMaster.Application.Style.BackGrndColor2;
            deleteMessageBox.BorderColor = ShockMaster.Application.Style.BackGrndColor2;
            deleteMessageBox.Font = Globals.Font_Size_1;

            deleteMessageBox.Object = indication;
            deleteMessageBox.OkClicked += deleteMessagBoxOk_Clicked;
            deleteMessageBox.CancelClicked += deleteMessagBoxCancel_Clicked;
            deleteMessageBox.Show();
        }

        /// <summary>
        /// After Delete is confirmed, a second box offers archiving. Its OK archives the
        /// indication, and its Cancel deletes it outright.
        /// </summary>
        private void deleteMessagBoxOk_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox deleteMessageBox = (GMessageBox)sender;
            deleteMessageBox.Hide();
            Indications.IndicationRow indication = (Indications.IndicationRow)deleteMessageBox.Object;

            GMessageBox archiveMessageBox = new GMessageBox(Master, XmlData.SelectedLanguage.Archive_txt, XmlData.SelectedLanguage.Archive_Ind_txt + " " + indication.Name, ShockMaster.Application.Style.ButtonConfirm, ShockMaster.Application.Style.ButtonCancel, MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Pressed));
            archiveMessageBox.Width = 450;
            archiveMessageBox.Height = 250;
            archiveMessageBox.ForeColor = ShockMaster.Application.Style.BackGrndColor4;
            archiveMessageBox.BackColor = ShockMaster.Application.Style.BackGrndColor2;
            archiveMessageBox.BorderColor = ShockMaster.Application.Style.BackGrndColor2;
            archiveMessageBox.Font = Globals.Font_Size_1;
            archiveMessageBox.Object = indication;
            archiveMessageBox.OkClicked += archiveMessagBoxOk_Clicked;
            archiveMessageBox.CancelClicked += archiveMessagBoxCancel_Clicked;
            archiveMessageBox.Show();
        }

        private void deleteMessagBoxCancel_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox deleteMessageBox = (GMessageBox)sender;
            deleteMessageBox.Hide();
        }

        private void archiveMessagBoxOk_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox archiveMessageBox = (GMessageBox)sender;
            Indications.IndicationRow indication = (Indications.IndicationRow)archiveMessageBox.Object;
			ArchiveIndication(indication);
            UpdateFilter();
            archiveMessageBox.Hide();
        }

        /// <summary>
        /// Declining to archive here removes the custom indication permanently.
        /// </summary>
        private void archiveMessagBoxCancel_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox archiveMessageBox = (GMessageBox)sender;
            Indications.IndicationRow indication = (Indications.IndicationRow)archiveMessageBox.Object;
            
			XmlData.Delete_Custom_Indication(indication.ID);
			UpdateFilter();

			archiveMessageBox.Hide();
        }

		/// <summary>
		/// Leaves the patient library without choosing, and goes back to the patient list with its
		/// patient panel open.
		/// </summary>
		private void m_cancelButton_Click(object sender, MouseEventArgs e)
		{
			MainScreen.PatientListScreen.Show();
			MainScreen.PatientListScreen.ShowPatientPanel();
		}		

		/// <summary>
		/// Selecting a library row clears the archive selection and sets the archive button to
		/// Archive. Edit and Delete are enabled only for Custom rows. Any open filter or search
		/// panel is closed so the selection stays in view.
		/// </summary>
		private void m_list_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(m_list.SelectedIndex != -1)
			{
				m_archiveList.SelectedIndex = -1;
				m_archiveButton.Image = Bitmaps.Archive();

				Indications.IndicationRow indication = ((LibraryItem)m_list.SelectedItem).Indication;
				if(indication != null && indication.TypeNamed == IndicationType.Custom)
				{
					m_newButton.Enable = true;
					m_loadButton.Enable = true;
					m_infoButton.Enable = true;
					m_editButton.Enable = true;
					m_deleteButton.Enable = true;
				}
				else
				{
					m_newButton.Enable = true;
					m_loadButton.Enable = true;
					m_infoButton.Enable = true;
					m_editButton.Enable = false;
					m_deleteButton.Enable = false;
				}
				if(MainScreen.NavBar.FilterButton.State)
				{
					MainScreen.NavBar.FilterButton.State = false;
					HideFilterPanel();
				}
				if(MainScreen.NavBar.SearchButton.State)
				{
					MainScreen.NavBar.SearchButton.State = false;
					HideSearchPanel();
				}
			}
			else
			{
				m_newButton.Enable = true;
				m_loadButton.Enable = false;
				m_infoButton.Enable = false;
				m_editButton.Enable = false;
				m_deleteButton.Enable = false;
			}
		}

		/// <summary>
		/// Keeps the two lists from both having a selection and switches the shared button to
		/// Restore. Clearing the archive selection changes nothing here.
		/// </summary>
		private void m_archiveList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(m_archiveList.SelectedIndex != -1)
			{
				m_list.SelectedIndex = -1;
				m_archiveButton.Image = Bitmaps.Restore();
			}
		}

		/// <summary>
		/// In patient mode, the patient treatment screen opens directly. Otherwise the user is
		/// asked about a VAS score, and VasOk_Clicked or VasCancel_Clicked carry on from the
		/// answer.
		/// </summary>
		private void GoToTreatment()
		{
			if(m_goToPatientTreatment)
			{
				MainScreen.TreatmentScreen.ShowPatientTreatment();
				return;
			}

			GMessageBox useVas = new GMessageBox(Master, XmlData.SelectedLanguage.UseVasScore_title_txt, XmlData.SelectedLanguage.UseVasScore_msg_txt, ShockMaster.Application.Style.ButtonConfirm, ShockMaster.Application.Style.ButtonCancel, MainPDB.GetImage("Help", Bitmaps.ButtonState.Pressed));
			useVas.Width = 500;
			useVas.Height = 250;
			useVas.ForeColor = ShockMaster.Application.Style.BackGrndColor4;
			useVas.BackColor = ShockMaster.Application.Style.BackGrndColor2;
			useVas.BorderColor = ShockMaster.Application.Style.BackGrndColor2;
			useVas.Font = Globals.Font_Size_1;
			useVas.OkClicked += VasOk_Clicked;
			useVas.CancelClicked += VasCancel_Clicked;
			useVas.Show();
		}
		
		/// <summary>
		/// Replacing the filter doesn't refresh the list. Call UpdateFilter or LoadIndications
		/// afterwards for the change to show.
		/// </summary>
		public IndicationFilter Filter
		{
			get { return m_filter; }
			set { m_filter = value; }
		}		
	}
}
