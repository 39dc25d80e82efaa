/*
 * Shows a read-only pop-up panel for one patient, with five tabbed canvases stacked in the same
 * area above a centred cancel button. The constructor stores the patient row, sizes the panel, and
 * then builds every control. Each tab's click handler shows its own canvas and hides the other
 * four. Selecting a treatment on the indication list refills the treatment list and the VAS chart
 * and enables the two tabs that show them. A treatment row picked in that list opens a separate
 * treatment panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GLib.UI;
using GLib.UI.Layout;
using ShockMaster.Screens.Controls.ListItems;
using static ShockMaster.Datafiles.Patients;
using System.Drawing;

namespace ShockMaster.Screens.Patients
{
    public class PatientInfoPanel : GPanel
    {
        /// <summary>
        /// Source of every value shown; set once in the constructor and read by the screen builders
        /// and the selection handler.
        /// </summary>
        private PatientRow m_patient;

        // Cancel button
        private GButton m_cancel = new GButton();

        // Tab
        private GButton m_tab10 = new GButton();
        /// <summary>
        /// Each tab button is paired with one canvas of the same number, and the click handlers
        /// keep exactly one pair selected and visible.
        /// </summary>
        private GCanvas m_canvas10 = new GCanvas();
        private GText m_firstNameLabel = new GText();
        private GText m_firstNameField = new GText();
        private GText m_lastNameLabel = new GText();
        private GText m_lastNameField = new GText();
        private GText m_birthdayLabel = new GText();
        private GText m_birthdayField = new GText();
        private GText m_streetLabel = new GText();
        private GText m_streetField = new GText();
        private GText m_postalLabel = new GText();
        private GText m_postalField = new GText();
        private GText m_countryLabel = new GText();
        private GText m_countryField = new GText();
        private GText m_telLabel = new GText();
        private GText m_telField = new GText();
        private GText m_numberLabel = new GText();
        private GText m_numberField = new GText();
        private GText m_townLabel = new GText();
        private GText m_townField = new GText();
        private GButton m_tab11 = new GButton();
        private GCanvas m_canvas11 = new GCanvas();
        private GText m_remarksLabel = new GText();
        private GText m_remarksField = new GText();
        private GText m_otherLabel = new GText();
        private GText m_otherField = new GText();
        private GButton m_tab20 = new GButton();
        private GCanvas m_canvas20 = new GCanvas();
        private GListView m_list20 = new GListView();
        private GVSlider m_slider20 = new GVSlider();
        private GButton m_tab21 = new GButton();
        private GCanvas m_canvas21 = new GCanvas();
        private GListView m_list21 = new GListView();
        private GVSlider m_slider21 = new GVSlider();
        private GButton m_tab22 = new GButton();
        private GCanvas m_canvas22 = new GCanvas();
        private GChart m_chart22 = new GChart();

        // Globals
        private Size m_tabButtonSize = new Size(120, 39);
        /// <summary>
        /// Shared by all five tab buttons; the Clicked colours go with a tab whose State is true
        /// and the Disabled colours with tabs 21 and 22 until a treatment is selected.
        /// </summary>
        private GButtonStyle m_tabStyle = new GButtonStyle()
        {
            NormalForeColor = Application.Style.BackGrndColor4,
            NormalBackColor = Application.Style.BackGrndColor3,
            ClickedForeColor = Application.Style.BackGrndColor2,
            ClickedBackColor = Application.Style.BackGrndColor4,
            DisabledForeColor = Application.Style.BackGrndColor3,
            DisabledBackColor = Application.Style.BackGrndColor1
        };

        ///////////////////////////////////////////////////////////////////
        #region Init Panel
        public PatientInfoPanel(PatientRow patient, FenrobexBox master)
            : base(master)
        {
            // Save
            m_patient = patient;

            // Panel
            this.Title = XmlData.SelectedLanguage.Info_txt + ": " + m_patient.First_Name + " " + patient.Last_Name;
            // All layout below is derived from this 700 by 400 size, so it must be set before
            // InitializeComponents runs.
            this.Size = new Size(700, 400);
            this.BackColor = Application.Style.BackGrndColor2;
            this.ForeColor = Application.Style.BackGrndColor4;
            this.BorderColor = Application.Style.BackGrndColor2;
            this.Font = Globals.Font_Size_3;

            // Components
            InitializeComponents();
            // Runs after the components exist; its body is currently empty.
            UpdateSequence();
        }
        #endregion
        #region Init Components
        private void InitializeComponents()
        {
            // Cancel
            m_cancel.Style = Application.Style.ButtonCancel;
            // Centres the button horizontally and keeps a 10 pixel margin below it; with a 700
            // pixel panel and a button 100 wide, X is 300.
            m_cancel.X = (this.Width - m_cancel.Width) / 2;
            m_cancel.Y = this.Height - 10 - m_cancel.Height;
            m_cancel.PushButton = true;
            m_cancel.Click += new MouseEventHandler(m_cancel_Click);
            // The cancel button is placed first because every canvas height below subtracts
            // m_cancel.Height.
            this.Add(m_cancel);

            // Tabs
            InitializeTabs();

            // Screen 1.0
            InitializeScreen10();

            // Screen 1.1
            InitializeScreen11();

            // Screen 2.0
            InitializeScreen20();

            // Screen 2.1
            InitializeScreen21();

            // Screen 2.2
            InitializeScreen22();

            // Screens
            m_canvas10.Visible = true;
            // Only the general info screen starts visible, matching m_tab10 being the only tab
            // with State true.
            m_canvas11.Visible = false;
            m_canvas20.Visible = false;
            m_canvas21.Visible = false;
            m_canvas22.Visible = false;
        }
        #endregion
        #region Tabs/Screens
        private void m_cancel_Click(object sender, MouseEventArgs e)
        {
            // Hides the panel rather than disposing it; the patient and all controls stay in this
            // instance.
            this.Hide();
        }
        private void InitializeTabs()
        {
            // Init
            int x = 9;
            // The 1 pixel lift leaves the tab bottom at HeaderHeight + 48, one pixel above each
            // canvas, which starts at HeaderHeight + 49.
            int y = base.HeaderHeight + 10 - 1;

            // Row 0
            {
                m_tab10.Style = m_tabStyle;
                m_tab10.Size = m_tabButtonSize;
                m_tab10.Location = new Point(x, y);
                // Each tab advances x by its 120 pixel width plus a 10 pixel gap, giving X
                // positions 9, 139, 269, 399 and 529, so the last tab ends at 649 inside the 700
                // pixel panel.
                x += m_tab10.Width + 10;
                m_tab10.Label = XmlData.SelectedLanguage.General_Info_txt;
                m_tab10.Font = Globals.Font_Size_1;
                m_tab10.Click += new MouseEventHandler(m_tab10_Click);
                // Marks the first tab as selected to match the one canvas left visible by
                // InitializeComponents.
                m_tab10.State = true;
                this.Add(m_tab10);
                m_tab11.Style = m_tabStyle;
                m_tab11.Size = m_tabButtonSize;
                m_tab11.Location = new Point(x, y);
                x += m_tab11.Width + 10;
                m_tab11.Label = XmlData.SelectedLanguage.Remarks_txt;
                m_tab11.Font = Globals.Font_Size_1;
                m_tab11.Click += new MouseEventHandler(m_tab11_Click);
                this.Add(m_tab11);
                m_tab20.Style = m_tabStyle;
                m_tab20.Size = m_tabButtonSize;
                m_tab20.Location = new Point(x, y);
                m_tab20.Style = m_tabStyle;
                x += m_tab20.Width + 10;
                m_tab20.Label = XmlData.SelectedLanguage.Indication_txt;
                m_tab20.Font = Globals.Font_Size_1;
                m_tab20.Click += new MouseEventHandler(m_tab20_Click);
                this.Add(m_tab20);
                m_tab21.Style = m_tabStyle;
                m_tab21.Size = m_tabButtonSize;
                m_tab21.Location = new Point(x, y);
                x += m_tab21.Width + 10;
                m_tab21.Label = XmlData.SelectedLanguage.Treatment_txt;
                m_tab21.Font = Globals.Font_Size_1;
                m_tab21.Click += new MouseEventHandler(m_tab21_Click);
                // Treatment and VAS tabs stay disabled until m_list20_SelectedIndexChanged sees a
                // selection, since their content depends on it.
                m_tab21.Enable = false;
                this.Add(m_tab21);
                m_tab22.Style = m_tabStyle;
                m_tab22.Size = m_tabButtonSize;
                m_tab22.Location = new Point(x, y);
                x += m_tab22.Width + 10;
                m_tab22.Label = XmlData.SelectedLanguage.VasScore_txt;
                m_tab22.Font = Globals.Font_Size_1;
                m_tab22.Click += new MouseEventHandler(m_tab22_Click);
                m_tab22.Enable = false;
                this.Add(m_tab22);
            }
        }
        private void m_tab10_Click(object sender, MouseEventArgs e)
        {
            m_tab10.State = true;
            m_canvas10.Visible = true;

            m_tab11.State = false;
            m_canvas11.Visible = false;

            m_tab20.State = false;
            m_canvas20.Visible = false;

            // The guard leaves a disabled tab's State unchanged and only clears it while the tab
            // is enabled.
            if (m_tab21.Enable)
                m_tab21.State = false;
            m_canvas21.Visible = false;

            if (m_tab22.Enable)
                m_tab22.State = false;
            m_canvas22.Visible = false;
        }
        private void m_tab11_Click(object sender, MouseEventArgs e)
        {
            m_tab10.State = false;
            m_canvas10.Visible = false;

            m_tab11.State = true;
            m_canvas11.Visible = true;

            m_tab20.State = false;
            m_canvas20.Visible = false;

            if (m_tab21.Enable)
                m_tab21.State = false;
            m_canvas21.Visible = false;

            if (m_tab22.Enable)
                m_tab22.State = false;
            m_canvas22.Visible = false;
        }
        private void m_tab20_Click(object sender, MouseEventArgs e)
        {
            m_tab10.State = false;
            m_canvas10.Visible = false;

            m_tab11.State = false;
            m_canvas11.Visible = false;

            m_tab20.State = true;
            m_canvas20.Visible = true;

            if (m_tab21.Enable)
                m_tab21.State = false;
            m_canvas21.Visible = false;

            if (m_tab22.Enable)
                m_tab22.State = false;
            m_canvas22.Visible = false;
        }
        /// <summary>
        /// No Enable guards here, unlike the handlers for tabs 10, 11 and 20; all other tabs are
        /// simply cleared.
        /// </summary>
        private void m_tab21_Click(object sender, MouseEventArgs e)
        {
            m_tab10.State = false;
            m_canvas10.Visible = false;

            m_tab11.State = false;
            m_canvas11.Visible = false;

            m_tab20.State = false;
            m_canvas20.Visible = false;

            m_tab21.State = true;
            m_canvas21.Visible = true;
            
            m_tab22.State = false;
            m_canvas22.Visible = false;
        }
        /// <summary>
        /// Same pattern as the other handlers, with this tab and canvas the only pair turned on.
        /// </summary>
        private void m_tab22_Click(object sender, MouseEventArgs e)
        {
            m_tab10.State = false;
            m_canvas10.Visible = false;

            m_tab11.State = false;
            m_canvas11.Visible = false;

            m_tab20.State = false;
            m_canvas20.Visible = false;

            m_tab21.State = false;
            m_canvas21.Visible = false;

            m_tab22.State = true;
            m_canvas22.Visible = true;
        }
        #endregion
        #region Screen 1.0 data
        /// <summary>
        /// Lays out the general info canvas as two columns of label/value pairs, each built by
        /// InitLabel.
        /// </summary>
        private void InitializeScreen10()
        {
            // Init
            int x = 10;
            int y = 10;

            // Canvas
            m_canvas10.Location = new Point(10, base.HeaderHeight + 10 + m_tabButtonSize.Height);
            m_canvas10.Width = this.Width - 20;
            m_canvas10.Height = this.Height - base.HeaderHeight - 10 - m_tabButtonSize.Height - 10 - m_cancel.Height - 10;
            m_canvas10.BorderColor = Application.Style.BackGrndColor4;
            m_canvas10.BorderStyle = BorderStyle.FixedSingle;
            this.Add(m_canvas10);

            // First row
            {
                // Rows step by 40 pixels, 30 for the text height plus a 10 pixel gap, so this
                // column uses Y values 10, 50, 90, 130 and 170.
                x = 10;
                y = 10;

                // FirstName
                InitLabel(ref m_canvas10, ref m_firstNameLabel, ref m_firstNameField, x, y, XmlData.SelectedLanguage.First_Name_txt, m_patient.First_Name);
                y += 40;

                // LastName
                InitLabel(ref m_canvas10, ref m_lastNameLabel, ref m_lastNameField, x, y, XmlData.SelectedLanguage.Last_Name_txt, m_patient.Last_Name);
                y += 40;

                // Street
                InitLabel(ref m_canvas10, ref m_streetLabel, ref m_streetField, x, y, XmlData.SelectedLanguage.Street_txt, m_patient.Street);
                y += 40;

                // Postcode
                InitLabel(ref m_canvas10, ref m_postalLabel, ref m_postalField, x, y, XmlData.SelectedLanguage.Postcode_txt, m_patient.Postcode);
                y += 40;

                // Country
                InitLabel(ref m_canvas10, ref m_countryLabel, ref m_countryField, x, y, XmlData.SelectedLanguage.Country_txt, m_patient.Country);
                y += 40;
            }

            // Second row
            {
                // The right column starts at X 345, where the left field ends (10 + 120 + 10 +
                // 205), and at Y 50, so its rows line up with rows two to five on the left; its
                // field ends at 345 + 130 + 205 = 680, the canvas width.
                x = 345;
                y = 50;

                // Birthday
                InitLabel(ref m_canvas10, ref m_birthdayLabel, ref m_birthdayField, x, y, XmlData.SelectedLanguage.Birthday_txt, m_patient.BirthDay);
                y += 40;

                // Number
                InitLabel(ref m_canvas10, ref m_numberLabel, ref m_numberField, x, y, XmlData.SelectedLanguage.Number_txt, m_patient.Number);
                y += 40;

                // Town
                InitLabel(ref m_canvas10, ref m_townLabel, ref m_townField, x, y, XmlData.SelectedLanguage.Town_txt, m_patient.Town);
                y += 40;

                // Tel
                InitLabel(ref m_canvas10, ref m_telLabel, ref m_telField, x, y, XmlData.SelectedLanguage.Tel_txt, m_patient.Tel);
                y += 40;
            }
        }
        #endregion
        #region Screen 1.1 data
        /// <summary>
        /// Builds the remarks screen: a tall multi-line remarks box and a single-line 'other' field
        /// below it.
        /// </summary>
        private void InitializeScreen11()
        {
            // Init
            int x = 10;
            int y = 10;

            // Canvas
            m_canvas11.Location = new Point(10, base.HeaderHeight + m_tabButtonSize.Height + 10);
            m_canvas11.Width = this.Width - 20;
            m_canvas11.Height = this.Height - base.HeaderHeight - 10 - m_tabButtonSize.Height - 10 - m_cancel.Height - 10;
            m_canvas11.BorderColor = Application.Style.BackGrndColor4;
            m_canvas11.BorderStyle = BorderStyle.FixedSingle;
            this.Add(m_canvas11);

            // Remarks
            InitLabel(ref m_canvas11, ref m_remarksLabel, ref m_remarksField, x, y, XmlData.SelectedLanguage.Remarks_txt, m_patient.Remarks);
            // After InitLabel the remarks field is reshaped: it moves down 3 pixels, wraps onto
            // several lines, and widens to 530 pixels. Its height of 140 puts its bottom at 153,
            // clear of the Other row at Y 160.
            m_remarksField.Y = y + 3;
            m_remarksField.MultiLine = true;
            m_remarksField.Truncate = false;
            m_remarksField.Width = 530;
            m_remarksField.Height = 140;
            m_remarksField.TextAlignment = GLib.UI.GContentAlignment.BottomLeft;
            m_remarksField.Text = m_patient.Remarks;

            // Other
            x = 10;
            y = 160;
            InitLabel(ref m_canvas11, ref m_otherLabel, ref m_otherField, x, y, XmlData.SelectedLanguage.Other_txt, m_patient.Other);
            // Widened from InitLabel's 205 pixels to match the remarks box; starting at X 140,
            // both end at 670 inside the 680 pixel canvas.
            m_otherField.Width = 530;
        }
        #endregion
        #region Screen 2.0 data
        /// <summary>
        /// Builds the indication screen, a scrolling list of the patient's filtered treatments,
        /// which drives the content of screens 2.1 and 2.2.
        /// </summary>
        private void InitializeScreen20()
        {
            // Screen
            m_canvas20.Location = new Point(10, base.HeaderHeight + 10 + m_tabButtonSize.Height);
            m_canvas20.Width = this.Width - 20;
            m_canvas20.Height = this.Height - base.HeaderHeight - 10 - m_tabButtonSize.Height - 10 - m_cancel.Height - 10;
            m_canvas20.BorderColor = Application.Style.BackGrndColor4;
            m_canvas20.BorderStyle = BorderStyle.FixedSingle;
            this.Add(m_canvas20);

            // Slider
            m_slider20.Style = Application.Style.VSliderStyle;

            // List
            {
                // Init
                m_list20.Location = new Point(0, 0);
                // The list fills the canvas width minus the slider, and the slider is placed at X
                // equal to the list width so the two sit side by side. m_canvas10 must already be
                // sized here because its width is read.
                m_list20.Size = new Size(m_canvas10.Width - m_slider20.Width, m_canvas20.Height);
                m_list20.SelectedIndexChanged += new EventHandler(m_list20_SelectedIndexChanged);
                m_canvas20.Add(m_list20);

                // Slider
                m_slider20.X = m_list20.Width;
                m_slider20.Y = 0;
                m_slider20.SetHeight(m_canvas20.Height);
                m_canvas20.Add(m_slider20);
                // Linking the slider to the list lets the list scroll through items that do not
                // fit the canvas height.
                m_list20.SliderControl = m_slider20;

                // Add
                foreach(TreatmentRow row in m_patient.GetFilteredTreatmentRows())
                {
                    // Init
                    TextItem item = new TextItem(row.NameSide);
                    // The row is stored on both the item and its control; the selection handler
                    // reads it from the item.
                    item.Object = row;
                    item.Control.Object = row;
                    m_list20.Add(item);
                }

            }
        }
        /// <summary>
        /// Rebuilds screens 2.1 and 2.2 from the chosen indication and enables or disables their
        /// tabs to match. It runs on every selection change, including loss of selection.
        /// </summary>
        private void m_list20_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Get
            TreatmentRow selectedTreatment = (m_list20.SelectedIndex == -1) ? null : (TreatmentRow)m_list20.SelectedItem.Object;

            // Clear
            m_list21.Clear();
            // Clearing both first avoids stacking entries from an earlier selection onto the new
            // one.
            m_chart22.YValues.Clear();

            // Fill treatment
            foreach(TreatmentRow treatmentRow in m_patient.GetTreatmentRows())
            {
                // Scans all treatment rows, not the filtered set, and keeps every row whose Name
                // and LeftSide both equal the selected one, so each session of that treatment on
                // that side appears.
                if (selectedTreatment != null && treatmentRow.Name == selectedTreatment.Name && treatmentRow.LeftSide == selectedTreatment.LeftSide)
                {
                    // Info
                    String info = "" + treatmentRow.Date.Day + "-" + treatmentRow.Date.Month + "-" + treatmentRow.Date.Year + "    " + treatmentRow.Date.ToString("HH:mm") + "    " + XmlData.SelectedLanguage.VasScore_txt + ": " + treatmentRow.Vas;

                    // Add
                    TextItem item = new TextItem(info);
                    item.Object = treatmentRow;
                    item.Control.Object = treatmentRow;
                    // The double-click handler reads the row from the item's control, which is why
                    // Control.Object is set on the line above.
                    item.Control.DoubleClick += new MouseEventHandler(m_listItem21_DoubleClick);
                    m_list21.Add(item);
                    // Chart values are added in the same order as the list items, so bar n and
                    // list entry n come from the same treatment row.
                    m_chart22.YValues.Add(treatmentRow.Vas);
                }
            }

            // Update tabs
            if (m_list20.SelectedIndex != -1)
            {
                m_tab21.Enable = true;
                m_tab22.Enable = true;
            }
            else
            {
                m_tab21.Enable = false;
                m_tab22.Enable = false;
            }
        }
        #endregion
        #region Screen 2.1 data
        /// <summary>
        /// Builds the treatment screen, a scrolling list with no items until an indication is
        /// selected on screen 2.0.
        /// </summary>
        private void InitializeScreen21()
        {
            // Screen
            m_canvas21.Location = new Point(10, base.HeaderHeight + 10 + m_tabButtonSize.Height);
            m_canvas21.Width = this.Width - 20;
            m_canvas21.Height = this.Height - base.HeaderHeight - 10 - m_tabButtonSize.Height - 10 - m_cancel.Height - 10;
            m_canvas21.BorderColor = Application.Style.BackGrndColor4;
            m_canvas21.BorderStyle = BorderStyle.FixedSingle;
            this.Add(m_canvas21);

            // Slider
            m_slider21.Style = Application.Style.VSliderStyle;

            // List
            {
                // Init
                m_list21.Location = new Point(0, 0);
                m_list21.Size = new Size(m_canvas21.Width - m_slider21.Width, m_canvas21.Height);
                m_list21.SelectedIndexChanged += new EventHandler(m_list21_SelectedIndexChanged);
                m_canvas21.Add(m_list21);

                // Slider
                m_slider21.X = m_list21.Width;
                m_slider21.Y = 0;
                // Canvas 11 has the same height as canvas 21, since both use the same height
                // formula, so the slider spans this canvas fully.
                m_slider21.SetHeight(m_canvas11.Height);
                m_canvas21.Add(m_slider21);
                m_list21.SliderControl = m_slider21;
            }
        }
        /// <summary>
        /// Opens the detail panel for the list entry that became selected.
        /// </summary>
        private void m_list21_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Get
            TreatmentRow treatment = (TreatmentRow)m_list21.SelectedItem.Object;

            // Show panel
            ShowTreatmentInfoPanel(treatment);
        }
        /// <summary>
        /// The sender is the item's layout control, whose Object was set to the treatment row in
        /// m_list20_SelectedIndexChanged.
        /// </summary>
        private void m_listItem21_DoubleClick(object sender, MouseEventArgs e)
        {
            // Get
            TextItemLayout itemLayout = (TextItemLayout)sender;
            TreatmentRow treatment = (TreatmentRow)itemLayout.Object;

            // Show panel
            ShowTreatmentInfoPanel(treatment);
        }
        /// <summary>
        /// A new detail panel is created on each call with this panel's Master, so repeated clicks
        /// open separate panels.
        /// </summary>
        private void ShowTreatmentInfoPanel(TreatmentRow treatment)
        {
            // Init
            PatientInfoTreatmentPanel panel = new PatientInfoTreatmentPanel(treatment, this.Master);

            // Show
            panel.Show();
        }
        #endregion
        #region Screen 2.2 data
        /// <summary>
        /// Builds the VAS screen: a chart inset 10 pixels inside its canvas, whose values are
        /// filled by m_list20_SelectedIndexChanged.
        /// </summary>
        private void InitializeScreen22()
        {
            // Screen
            m_canvas22.Location = new Point(10, base.HeaderHeight + 10 + m_tabButtonSize.Height);
            m_canvas22.Width = this.Width - 20;
            m_canvas22.Height = this.Height - base.HeaderHeight - 10 - m_tabButtonSize.Height - 10 - m_cancel.Height - 10;
            m_canvas22.BorderColor = Application.Style.BackGrndColor4;
            m_canvas22.BorderStyle = BorderStyle.FixedSingle;
            this.Add(m_canvas22);

            // Chart
            m_chart22.Location = new Point(10, 10);
            m_chart22.Width = m_canvas22.Width - 20;
            m_chart22.Height = m_canvas22.Height - 20;
            m_chart22.ForeColor = Application.Style.BackGrndColor4;
            m_chart22.Font = Globals.Font_Size_0;
            m_chart22.XStep = 2;
            m_chart22.BarColor = Application.Style.BackGrndColor3;
            m_canvas22.Add(m_chart22);
        }
        #endregion

        /// ///////////////////////////////////////////////////////////////
        #region Helper methods
        private void UpdateSequence()
        {
        }
        #endregion
        #region InitLabel
        /// <summary>
        /// Places a fixed 120 by 30 bold, centred label at (x, y) and a 205 by 30 value field 10
        /// pixels to its right, both added to the given canvas. Callers may resize or reposition
        /// the field afterwards. The method only sets properties on the objects passed and never
        /// replaces them.
        /// </summary>
        private void InitLabel(ref GCanvas canvas, ref GText label, ref GText field, int x, int y, string labelText, string fieldText)
        {
            // Label
            label.Font = Globals.Font_Size_1_Bold;
            label.Size = new Size(120, 30);
            label.Location = new Point(x, y);
            // Adding the label width plus a 10 pixel gap turns x into the field's start; with x =
            // 10 the field begins at 140.
            x += label.Width + 10;
            label.TextAlignment = GLib.UI.GContentAlignment.MiddleCenter;
            label.ForeColor = Application.Style.BackGrndColor4;
            label.Text = labelText;
            canvas.Add(label);

            // Field
            field.Font = Globals.Font_Size_1;
            field.Size = new Size(205, 30);
            field.Location = new Point(x, y);
            field.TextAlignment = GLib.UI.GContentAlignment.MiddleLeft;
            field.ForeColor = Application.Style.BackGrndColor4;
            field.Text = fieldText;
            field.Truncate = true;
            canvas.Add(field);
        }
        #endregion


    }
}
