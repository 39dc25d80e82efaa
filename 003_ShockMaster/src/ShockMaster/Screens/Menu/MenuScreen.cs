/*
 * Builds the start screen from three menu items in a horizontal row, centred on the screen, each
 * of which opens another screen of MainScreen when clicked. Show resets the state of every item,
 * sets which nav bar buttons appear and clears the selected patient, its treatment and the
 * selected indication, so each visit to the menu starts a new choice. A nav bar click goes to the
 * settings or the info screen, and a long click on settings opens the debug form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI.Layout;
using ShockMaster.Screens.Controls;
using MenuItem = ShockMaster.Screens.Controls.MenuItem;

namespace ShockMaster.Screens.Menu
{
    /// <summary>
    /// The start screen: opens the patients, the indication library and the body areas; the nav bar opens the
    /// settings and the info, and a long click on settings the debug window.
    /// </summary>
    public class MenuScreen : SubScreen
    {
        private GHLayout m_items;
        /// <summary>
        /// Kept beside the layout so that Show can reset the state of each item without walking the
        /// layout's children.
        /// </summary>
        private List<MenuItem> m_menuItems = new List<MenuItem>();

        public MenuScreen(MainScreen main)
            : base(main)
        {
            m_items = new GHLayout();
            AddItem("MenuPatients", XmlData.SelectedLanguage.Patients_txt, new MouseEventHandler(Patients_Click));
            AddItem("MenuIndications", XmlData.SelectedLanguage.Indications_txt, new MouseEventHandler(Indications_Click));
            AddItem("MenuBodyArea", XmlData.SelectedLanguage.Body_Area, new MouseEventHandler(BodyArea_Click));
            // Centred only once all three items are added, because only then are the row's width
            // and height final; a row 600 wide in a screen 800 wide would start at x 100.
            m_items.Location = new Point((Width - m_items.Width) / 2, (Height - m_items.Height) / 2);
            Add(m_items);
        }

        private void AddItem(string key, string label, MouseEventHandler click)
        {
            MenuItem item = new MenuItem(key, Bitmaps.MainPDB);
            item.Label = label;
            item.MarginLeft = 40;
            item.MarginRight = 40;
            item.Click += click;
            m_items.Add(item);
            m_menuItems.Add(item);
            // The row takes the height of its tallest item, so the centring in the constructor
            // uses the full height of the items.
            m_items.Height = Math.Max(m_items.Height, item.Height);
        }

        private void Patients_Click(object sender, MouseEventArgs e)
        {
            MainScreen.PatientListScreen.Show();
            // The nav bar title follows the list just opened, while the body area click below
            // leaves the title as it is.
            m_navBar.Title = XmlData.SelectedLanguage.Patients_txt;
        }

        private void Indications_Click(object sender, MouseEventArgs e)
        {
            MainScreen.LibraryListScreen.Show();
            m_navBar.Title = XmlData.SelectedLanguage.Indications_txt;
        }

        private void BodyArea_Click(object sender, MouseEventArgs e)
        {
            MainScreen.BodyScreen.Show();
        }

        public override void Show()
        {
            base.Show();
            foreach (MenuItem item in m_menuItems)
                item.State = false;

            m_navBar.HomeButton.Visible = false;
            m_navBar.SaveButton.Visible = false;
            m_navBar.SearchButton.Visible = false;
            m_navBar.FilterButton.Visible = false;
            m_navBar.ArchiveButton.Visible = false;
            m_navBar.SettingsButton.Visible = true;
            m_navBar.InfoButton.Visible = true;
            m_navBar.Title = "ShockMaster";

            // A new treatment starts with no patient and no indication chosen.
            if (XmlData.XMLPatients.SelectedPatient != null)
            {
                // The treatment is cleared before the patient, because once SelectedPatient is
                // null its treatment can no longer be reached this way.
                XmlData.XMLPatients.SelectedPatient.SelectedTreatment = null;
                XmlData.XMLPatients.SelectedPatient = null;
            }
            // Cleared whether or not a patient was selected.
            XmlData.XMLMergedIndications.SelectedIndication = null;
        }

        protected override void OnNavBarClicked(Navbar.Button button)
        {
            if (button == Navbar.Button.Settings)
                MainScreen.SettingsScreen.Show();
            else if (button == Navbar.Button.Info)
                MainScreen.InfoScreen.Show();
        }

        protected override void OnNavBarLongClicked(Navbar.Button button)
        {
            if (button == Navbar.Button.Settings)
                MainScreen.MainForm.ShowDebugForm();
        }
    }
}
