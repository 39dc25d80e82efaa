/*
 * Shows a body picture with ten tappable area buttons, five down each side, each with a localized
 * label, and lets the user pick a treatment indication for the tapped area. A tap opens a
 * BodyPanel for that area. Confirming it stores the choice in XmlData.XMLMergedIndications and
 * then either goes straight to patient treatment or shows the treatment screen and asks about a
 * VAS score. The path taken depends on m_goToPatientTreatment, which ShowPatientLibrary sets and
 * Show clears, so whichever entry method was called last decides the flow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI;
using ShockMaster.Datafiles;
using ShockMaster.Screens.Body;
using ShockMaster.Screens.Controls;

namespace ShockMaster.Screens.Body
{
	public class BodyScreen : SubScreen
	{
        private GPictureBox m_body;
        private GButton[] m_areaButton;
        private GButton m_backButton;
        private GText[] m_areaText;
        private bool m_goToPatientTreatment;
        /// <summary>
        /// Vertical offsets of each area's centre from the top of the body picture; indexes 0-4 are
        /// the left column and 5-9 the right, and both columns use the same five heights.
        /// </summary>
        private int[] m_cords;
        /// <summary>
        /// m_cords, m_labels and m_areas are parallel arrays indexed by button number, so all three
        /// must keep the same order and length 10.
        /// </summary>
        private string[] m_labels;
        private BodyAreaIndication[] m_areas;
        
		public BodyScreen( MainScreen Main )
            : base( Main )
		{
            m_body = new GPictureBox();
            m_areaButton = new GButton[ 10 ];
            m_backButton = new GButton();
            m_areaText = new GText[ 10 ];
            m_cords = new int[] { 29, 96, 167, 240, 307, 29, 96, 167, 240, 307};
            m_labels = new string[] { XmlData.SelectedLanguage.Area_Elbow, XmlData.SelectedLanguage.Area_Hand_Wrist, XmlData.SelectedLanguage.Area_Genitalia, XmlData.SelectedLanguage.Area_Ankle_Foot, XmlData.SelectedLanguage.Area_Others, XmlData.SelectedLanguage.Area_Shoulder, XmlData.SelectedLanguage.Area_Hip, XmlData.SelectedLanguage.Area_Leg_Upper, XmlData.SelectedLanguage.Area_Knee, XmlData.SelectedLanguage.Area_Leg_Under };
            m_areas = new BodyAreaIndication[] { BodyAreaIndication.Elbow, BodyAreaIndication.Hand_Wrist, BodyAreaIndication.Genitalia, BodyAreaIndication.Ankle_Foot, BodyAreaIndication.Other, BodyAreaIndication.Shoulder, BodyAreaIndication.Hip_Back, BodyAreaIndication.Thight, BodyAreaIndication.Knee, BodyAreaIndication.Lower_Leg };
            Location = Application.Style.MainScreen.Location;
            Size = Application.Style.MainScreen.Size;
            BackColor = Application.Style.BackGrndColor1;
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            m_body.Image = Bitmaps.BodyArea();
            // Centres the body picture on the screen; every button and label position below is
            // derived from this placement.
            m_body.X = (Application.Style.MainScreen.Width - m_body.Width) / 2;
            m_body.Y = (Application.Style.MainScreen.Height - m_body.Height) / 2;
            Add(m_body);

            m_backButton = new GButton(Application.Style.ButtonPrevSeq);
            m_backButton.X = 20;
            m_backButton.Y = Application.Style.MainScreen.Height - m_backButton.Height - 20;
            m_backButton.PushButton = true;
            m_backButton.Click += new MouseEventHandler(m_backButton_Click);
            Add(m_backButton);

            for (int i = 0; i < 10; i++)
            {
                // The top edge of the body picture, which turns the m_cords offsets into screen
                // coordinates.
                int bodyY = (Application.Style.MainScreen.Height - m_body.Height) / 2; 
                m_areaButton[i] = new GButton(new GButtonStyle
                {
                    NormalImage = Bitmaps.MainPDB.GetImage("BodyArea", Bitmaps.ButtonState.Normal),
                    ClickedImage = Bitmaps.MainPDB.GetImage("BodyArea", Bitmaps.ButtonState.Pressed),
                    DisabledImage = Bitmaps.MainPDB.GetImage("BodyArea", Bitmaps.ButtonState.Normal),
                });
                // Left-column buttons are centred on the picture's left edge and right-column ones
                // on its right edge, so each button straddles the outline.
                m_areaButton[i].X = i < 5 ? m_body.Left - m_areaButton[i].Width / 2 : m_body.Right - m_areaButton[i].Width / 2;
                // Centres the button vertically on its offset: for i = 2 the centre is bodyY +
                // 167, so the top is bodyY + 167 minus half the button height.
                m_areaButton[i].Y = bodyY + m_cords[i] - m_areaButton[i].Height / 2;
                m_areaButton[i].PushButton = true;
                m_areaButton[i].Click += new MouseEventHandler(BodyArea_Click);
                // The area is stored on the button so the shared click handler can tell which one
                // was pressed.
                m_areaButton[i].Object = m_areas[i];
                Add(m_areaButton[i]);

                m_areaText[i] = new GText();
                m_areaText[i].Height = 20;
                m_areaText[i].ForeColor = Application.Style.BackGrndColor4;
                m_areaText[i].BackColor = Application.Style.BackGrndColor1;
                m_areaText[i].Font = Globals.Font_Size_1;
                m_areaText[i].Text = m_labels[i];
                // With the fixed height of 20, the label's top is 10 above the point the button is
                // centred on.
                m_areaText[i].Y = bodyY + m_cords[i] - m_areaText[i].Height / 2;
                if (i < 5)
                {
                    m_areaText[i].X = m_body.Left + 30;
                    m_areaText[i].TextAlignment = GContentAlignment.MiddleLeft;
                }
                else
                {
                    // Right-column labels end 30 pixels inside the right edge, so their X depends
                    // on the text width, which OnMasterChanged measures and applies again.
                    m_areaText[i].X = m_body.Right - 30 - m_areaText[i].Width;
                    m_areaText[i].TextAlignment = GContentAlignment.MiddleRight;
                }
                Add(m_areaText[i]);
            }
        }

        private void m_backButton_Click(object sender, MouseEventArgs e)
        {
            // Back is only made visible in patient mode, and it returns to the patient list with
            // its patient panel open.
            MainScreen.PatientListScreen.Show();
            MainScreen.PatientListScreen.ShowPatientPanel();
        }

        private void BodyArea_Click(object sender, MouseEventArgs e)
        {
            GButton button = (GButton) sender;
            BodyAreaIndication area = (BodyAreaIndication) button.Object;
            BodyPanel p = new BodyPanel(area, Master);
            // Finds the label of the tapped area for the panel title; the areas are all distinct,
            // so at most one index matches.
            for (int i = 0; i < m_areas.Length; i++)
            {
                if (area == m_areas[i])
                {
                    p.Title = m_labels[i];
                }
            }
            p.OkClicked += new EventHandler(panel_OkClicked);
            p.CancelClicked += new EventHandler(panel_CancelClicked);
            p.Show();
        }

        private void panel_OkClicked(object sender, EventArgs e)
        {
            BodyPanel p = (BodyPanel)sender;
            XmlData.XMLMergedIndications.SelectedIndication = p.SelectedItem;
            p.Hide();
            // In patient mode the VAS prompt is skipped and the method returns right after opening
            // the patient treatment view.
            if (m_goToPatientTreatment)
            {
                MainScreen.TreatmentScreen.ShowPatientTreatment();
                return;
            }
            MainScreen.TreatmentScreen.ShowTreatment();
            // Outside patient mode the treatment screen is shown first and then the VAS question;
            // confirming goes to the VAS screen, cancelling stays on treatment.
            GMessageBox box = new GMessageBox(Master, XmlData.SelectedLanguage.UseVasScore_title_txt, XmlData.SelectedLanguage.UseVasScore_msg_txt, Application.Style.ButtonConfirm, Application.Style.ButtonCancel, Bitmaps.MainPDB.GetImage("Help", Bitmaps.ButtonState.Pressed));
            box.Width = 500;
            box.Height = 250;
            box.ForeColor = Application.Style.BackGrndColor4;
            box.BackColor = Application.Style.BackGrndColor2;
            box.BorderColor = Application.Style.BackGrndColor2;
            box.Font = Globals.Font_Size_1;
            box.OkClicked += new MouseEventHandler(VasOk_Clicked);
            box.CancelClicked += new MouseEventHandler(VasCancel_Clicked);
            box.Show();
        }

        private void VasOk_Clicked(object sender, MouseEventArgs e)
        {
            GPanel p = (GPanel)sender;
            p.Hide();
            MainScreen.TreatmentScreen.ShowVas();
        }

        private void VasCancel_Clicked(object sender, MouseEventArgs e)
        {
            GPanel p = (GPanel)sender;
            p.Hide();
            MainScreen.TreatmentScreen.ShowTreatment();
        }

        private void panel_CancelClicked(object sender, EventArgs e)
        {
            BodyPanel p = (BodyPanel)sender;
            // Cancel only closes the panel; the selected indication is left unchanged.
            p.Hide();
        }

        public void ShowPatientLibrary()
        {
            // Calls the base Show rather than the override, so the Home button and Body_Area title
            // set there are not applied; this path hides Home and shows the back button instead.
            base.Show();
            m_goToPatientTreatment = true;
            m_backButton.Visible = true;
            MainScreen.NavBar.HomeButton.Visible = false;
            MainScreen.NavBar.Title = XmlData.SelectedLanguage.Patient_txt;
        }

        public override void Show()
        {
            base.Show();
            MainScreen.NavBar.HomeButton.Visible = true;
            MainScreen.NavBar.Title = XmlData.SelectedLanguage.Body_Area;
            // Clearing the flag means a plain Show leads to the VAS prompt path after a selection.
            m_goToPatientTreatment = false;
            m_backButton.Visible = false;
        }

        public override void OnMasterChanged(EventArgs e)
        {
            // Label widths are measured only once a Master image exists to measure against; each
            // label is resized to its text, and since the right column's X depends on that width,
            // X is set again.
            if (Master != null) 
            { for (int i = 0; i < 10; i++) 
                    { Graphics g = Graphics.FromImage(Master.Image); 
            int bodyY = (Application.Style.MainScreen.Height - m_body.Height) / 2; 
            m_areaText[i].Width = (int)g.MeasureString(m_areaText[i].Text, m_areaText[i].Font).Width;
            g.Dispose();
            m_areaText[i].Y = m_cords[i] - bodyY + 14; 
                        if (i < 5) 
                        { 
                            m_areaText[i].X = m_body.Left + 30; 
                        } 
                        else 
                        { 
                            m_areaText[i].X = m_body.Right - 30 - m_areaText[i].Width; 
                        } 
                    } 
            } 
            base.OnMasterChanged(e); 
        }

		protected override void OnNavBarClicked(Navbar.Button button)
		{
            // Home switches to the menu screen and hides this one; the base handler is still
            // called afterwards.
            if (button == Navbar.Button.Home)
            {
                MainScreen.MenuScreen.Show();
                Hide();
            }
            base.OnNavBarClicked(button);
		}
    }
}
