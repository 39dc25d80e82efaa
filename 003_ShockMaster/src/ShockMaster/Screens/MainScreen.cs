/*
 * Builds and owns the application's top-level canvas: a nav bar plus nine child screens, each
 * created with a reference to this canvas and added as a child. The constructor builds everything
 * through IntializeScreens and then shows the menu screen. HideAll hides every screen and two nav
 * bar buttons at once. The properties hand out the current instances, so IntializeScreens must
 * have run before HideAll or any property is used, or they would hit or return null.
 */
using System.Drawing;

using GLib.UI;
using GLib.UI.Layout;
using ShockMaster.Screens.Controls;
using ShockMaster.Screens.Menu;
using ShockMaster.Screens.Library;
using ShockMaster.Screens.Patients;
using ShockMaster.Screens.Settings;
using ShockMaster.Screens.Info;
using ShockMaster.Screens.Treatment;
using ShockMaster.Screens.Body;

namespace ShockMaster.Screens
{
    // The main screen that contains all the other screens, along with the navigation bar
    public class MainScreen : GCanvas
    {
        /// <summary>
        /// Created anew on every IntializeScreens call and placed using the size and location from
        /// the application style.
        /// </summary>
        private Navbar                  m_navBar;

        private MenuScreen              m_menuScreen;
        private TreatmentScreen         m_treatmentScreen;
        private LibraryListScreen       m_libraryListScreen;
        private LibraryEditScreen       m_libraryEditScreen;
        private PatientListScreen       m_patientListScreen;
        private PatientEditScreen       m_patientEditScreen;
        private SettingsScreen          m_settingsScreen;
        private InfoScreen              m_infoScreen;
        private BodyScreen              m_bodyScreen;

        /// <summary>
        /// Kept only to be handed out through the MainForm property.
        /// </summary>
        private FormMain                m_mainForm;

        //* Constructor *//
        public MainScreen(FormMain mainForm)
        {
            m_mainForm = mainForm;

            // The background comes from the shared application style, not from the form.
            BackColor = Application.Style.BackGrndColor1;

            // Initialize all screens
            IntializeScreens();

            // Show the menu screen to start
            m_menuScreen.Show();
        }

        /// <summary>
        /// Rebuilds the whole canvas from scratch. Clear() first removes every child, including the
        /// old nav bar, and each old screen is then cleared and replaced by a new instance. The
        /// method is public and can run again after construction, so any screen reference taken
        /// before a rebuild points to a discarded instance.
        /// </summary>
        public void IntializeScreens()
        {
            // Clear existing elements
            Clear();

            // Initialize the nav bar elements
            InitializeNavBar();

            // Initialize screens
            if (m_menuScreen != null)
            {
                // Empties the old screen's own children before the reference is dropped, so
                // nothing stays attached to it.
                m_menuScreen.Clear(); m_menuScreen = null;
            }
            m_menuScreen = new MenuScreen(this);
            Add(m_menuScreen);

            if (m_libraryEditScreen != null)
            {
                m_libraryEditScreen.Clear(); m_libraryEditScreen = null;
            }
            m_libraryEditScreen = new LibraryEditScreen(this);
            Add(m_libraryEditScreen);

            if (m_libraryListScreen != null)
            {
                m_libraryListScreen.Clear(); m_libraryListScreen = null;
            }
            m_libraryListScreen = new LibraryListScreen(this);
            Add(m_libraryListScreen);

            if (m_treatmentScreen != null)
            {
                m_treatmentScreen.Clear(); m_treatmentScreen = null;
            }
            m_treatmentScreen = new TreatmentScreen(this);
            Add(m_treatmentScreen);

            // The old patient list is cleared here, but its new instance is only created further
            // down. That places it after PatientEditScreen and before BodyScreen in the child
            // order.
            if (m_patientListScreen != null)
            {
                m_patientListScreen.Clear(); m_patientListScreen = null;
            }
            if (m_patientEditScreen != null)
            {
                m_patientEditScreen.Clear(); m_patientEditScreen = null;
            }
            m_patientEditScreen = new PatientEditScreen(this);
            Add(m_patientEditScreen);

            if (m_bodyScreen != null)
            {
                m_bodyScreen.Clear(); m_bodyScreen = null;
            }
            
            m_patientListScreen = new PatientListScreen(this);
            Add(m_patientListScreen);

            m_bodyScreen = new BodyScreen(this);
            Add(m_bodyScreen);

            if (m_settingsScreen != null)
            {
                m_settingsScreen.Clear(); m_settingsScreen = null;
            }
            m_settingsScreen = new SettingsScreen(this);
            Add(m_settingsScreen);

            if (m_infoScreen != null)
            {
                m_infoScreen.Clear(); m_infoScreen = null;
            }
            m_infoScreen = new InfoScreen(this);
            Add(m_infoScreen);
        }

        private void InitializeNavBar()
        {
            // A new bar is needed each time because the Clear() in IntializeScreens has already
            // removed the previous one.
            m_navBar = new Navbar();
            m_navBar.Location = Application.Style.NavBar.Location;
            m_navBar.Size = Application.Style.NavBar.Size;
            Add(m_navBar);
        }

        /// <summary>
        /// Hides all nine screens together so that only the one shown next is visible.
        /// </summary>
        public void HideAll()
        {
            m_menuScreen.Hide();
            m_libraryListScreen.Hide();
            m_libraryEditScreen.Hide();
            m_treatmentScreen.Hide();
            m_patientListScreen.Hide();
            m_patientEditScreen.Hide();
            m_bodyScreen.Hide();
            m_settingsScreen.Hide();
            m_infoScreen.Hide();

            // These two nav bar buttons are hidden along with the screens. Any screen that needs
            // them must set them visible again after HideAll.
            m_navBar.SettingsButton.Visible = false;
            m_navBar.InfoButton.Visible = false;
        }

        /// <summary>
        /// Each of these properties returns the instance built by the most recent IntializeScreens
        /// call.
        /// </summary>
        public MenuScreen MenuScreen
        {
            get { return m_menuScreen; }
        }

        public LibraryListScreen LibraryListScreen
        {
            get { return m_libraryListScreen; }
        }

        public LibraryEditScreen LibraryEditScreen
        {
            get { return m_libraryEditScreen; }
        }

        public TreatmentScreen TreatmentScreen
        {
            get { return m_treatmentScreen; }
        }

        public PatientListScreen PatientListScreen
        {
            get { return m_patientListScreen; }
        }

        public PatientEditScreen PatientEditScreen
        {
            get { return m_patientEditScreen; }
        }

        public BodyScreen BodyScreen
        {
            get { return m_bodyScreen; }
        }

        public SettingsScreen SettingsScreen
        {
            get { return m_settingsScreen; }
        }

        public InfoScreen InfoScreen
        {
            get { return m_infoScreen; }
        }

        public Navbar NavBar
        {
            get { return m_navBar; }
        }

        public FormMain MainForm
        {
            get { return m_mainForm; }
        }
    }
}
