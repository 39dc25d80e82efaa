/*
 * Base for full-screen pages that share the main screen's navigation bar. Each instance subscribes
 * to the bar's click and long-click events, and only an enabled screen passes them on to its
 * overridable handlers. Show and Hide set Visible and Enable together, which keeps that gating in
 * step with the screen's visibility.
 */
using ShockMaster.Screens.Controls;
using GLib;
using GLib.UI.Layout;

namespace ShockMaster.Screens
{
	public class SubScreen : GCanvas
	{
        protected MainScreen m_mainScreen;
        protected Navbar m_navBar;

		public SubScreen( MainScreen Main )
		{
            m_mainScreen = Main;
            m_navBar = Main.NavBar;
            // Every subscreen receives every navbar event, so the Enable checks in the handlers
            // decide which screens react.
            m_mainScreen.NavBar.Click += new Navbar.ClickedHandler( NavBar_Click );
            m_mainScreen.NavBar.LongClick += new Navbar.ClickedHandler(NavBar_LongClick);
            BackColor = Application.Style.BackGrndColor1;
            Location = Application.Style.MainScreen.Location;
            Size = Application.Style.MainScreen.Size;
		}

        public virtual void Show()
        {
            // HideAll runs before the flags are set, so this screen ends up visible and enabled
            // afterwards.
            m_mainScreen.HideAll();
            Visible = true;
            Enable = true;
        }

        public virtual void Hide()
        {
            Visible = false;
            Enable = false;
        }

        private void NavBar_Click(Navbar obj, Navbar.Button button)
        {
            if (Enable)
                OnNavBarClicked( button );
        }

        protected virtual void OnNavBarClicked(Navbar.Button button)
        {
        }

        private void NavBar_LongClick(Navbar obj, Navbar.Button button)
        {
            if (Enable)
                OnNavBarLongClicked( button );
        }

        protected virtual void OnNavBarLongClicked(Navbar.Button button)
        {
        }

        public MainScreen MainScreen
        {
            get { return m_mainScreen; }
        }
    }
}
