/*
 * Builds a navigation bar: a home button and an initially hidden save button on the left, a title
 * text after them, and info, settings, search, filter and archive buttons stacked leftward from
 * the right edge. Each button gets normal, pressed and disabled images from the bitmap store. Any
 * button's visibility change, or a size or location change of the bar, calls UpdateControls, which
 * re-stacks the right-side buttons and stretches the title over the gap between the two groups.
 * Clicks and long clicks on the inner buttons are re-raised as the bar's own Click and LongClick
 * events, each carrying a Button value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI;
using GLib.UI.Layout;

namespace ShockMaster.Screens.Controls
{
	public class Navbar : GCanvas
	{
		// --- Members ---
		
		private GButton m_homeButton; 
		private GButton m_saveButton;
		private GText m_titleText;
        private GButton m_archiveButton;
		private GButton m_filterButton;
		private GButton m_searchButton;
		private GButton m_settingsButton;		
		private GButton m_infoButton;
		
		// --- Constructor / Destructor ---
		 
		public Navbar()
		{
			BackColor = Application.Style.BackGrndColor4;
			
			// Runs after BackColor is set and reads the bar's current Height and Right, so the
			// first positions here depend on the size the bar has at construction; UpdateControls
			// recomputes them later.
			InitializeComponents();
		}
		
		private void InitializeComponents()
		{
			// Home Button
			GButtonStyle homeBs = new GButtonStyle();
			homeBs.NormalImage = Bitmaps.MainPDB.GetImage("NavHome", Bitmaps.ButtonState.Normal);
			homeBs.ClickedImage = Bitmaps.MainPDB.GetImage("NavHome", Bitmaps.ButtonState.Pressed);
			homeBs.DisabledImage = Bitmaps.MainPDB.GetImage("NavHome", Bitmaps.ButtonState.Disabled);
			m_homeButton = new GButton(homeBs);
			m_homeButton.Location = new Point(0, 0);
			m_homeButton.PushButton = true;
			m_homeButton.Click += new MouseEventHandler(Button_Click);
			m_homeButton.VisibleChanged += new EventHandler(Button_VisibleChanged);
			Add(m_homeButton);
			
			// Save Button
			GButtonStyle saveBs = new GButtonStyle();
			saveBs.NormalImage = Bitmaps.MainPDB.GetImage("NavSave", Bitmaps.ButtonState.Normal);
			saveBs.ClickedImage = Bitmaps.MainPDB.GetImage("NavSave", Bitmaps.ButtonState.Pressed);
			saveBs.DisabledImage = Bitmaps.MainPDB.GetImage("NavSave", Bitmaps.ButtonState.Disabled);
			m_saveButton = new GButton(saveBs);
			m_saveButton.Left = m_homeButton.Right;
			// The save button starts hidden, so the title is first placed right after the home
			// button.
			m_saveButton.Visible = false;
			m_saveButton.PushButton = true;
			m_saveButton.Click += new MouseEventHandler(Button_Click);
			m_saveButton.VisibleChanged += new EventHandler(Button_VisibleChanged);
			Add(m_saveButton);
			 			
			// Title Text 
			m_titleText = new GText("TODO");
			// Height is the bar's height at construction time; UpdateControls resets the title
			// height whenever the layout is recomputed.
			m_titleText.Size = new Size(400, Height);
			m_titleText.Left = m_homeButton.Right + 5;
			m_titleText.Font = Globals.Font_Size_2;
			m_titleText.TextAlignment = GContentAlignment.MiddleLeft;
			m_titleText.Truncate = true;
			Add(m_titleText);
			
			// Info Button
			GButtonStyle infoBs = new GButtonStyle();
			infoBs.NormalImage = Bitmaps.MainPDB.GetImage("NavInfo", Bitmaps.ButtonState.Normal);
			infoBs.ClickedImage = Bitmaps.MainPDB.GetImage("NavInfo", Bitmaps.ButtonState.Pressed);
			infoBs.DisabledImage = Bitmaps.MainPDB.GetImage("NavInfo", Bitmaps.ButtonState.Disabled);
			m_infoButton = new GButton(infoBs);
			// The right-hand stack is built outward from the bar's own Right: info first, then
			// each later button is placed against the Left of the one before it.
			m_infoButton.Right = Right;
			m_infoButton.PushButton = true;
			m_infoButton.Click += new MouseEventHandler(Button_Click);
			// Only the info, settings, search, filter and archive buttons subscribe to
			// Button_LongClick, so home and save never raise the bar's LongClick.
			m_infoButton.LongClick += new MouseEventHandler(Button_LongClick);
			m_infoButton.VisibleChanged += new EventHandler(Button_VisibleChanged);
			Add(m_infoButton);
		
			// Settings Button
			GButtonStyle settingsBs = new GButtonStyle();
			settingsBs.NormalImage = Bitmaps.MainPDB.GetImage("NavSettings", Bitmaps.ButtonState.Normal);
			settingsBs.ClickedImage = Bitmaps.MainPDB.GetImage("NavSettings", Bitmaps.ButtonState.Pressed);
			settingsBs.DisabledImage = Bitmaps.MainPDB.GetImage("NavSettings", Bitmaps.ButtonState.Disabled);
			m_settingsButton = new GButton(settingsBs);
			m_settingsButton.Right = m_infoButton.Left;
			m_settingsButton.PushButton = true; 
			m_settingsButton.Click += new MouseEventHandler(Button_Click);
			m_settingsButton.LongClick += new MouseEventHandler(Button_LongClick);
			m_settingsButton.VisibleChanged += new EventHandler(Button_VisibleChanged);
			Add(m_settingsButton);
																
			// Search Button
			GButtonStyle searchBs = new GButtonStyle();
            searchBs.NormalImage = Bitmaps.MainPDB.GetImage("NavSearch", Bitmaps.ButtonState.Normal);
			searchBs.ClickedImage = Bitmaps.MainPDB.GetImage("NavSearch", Bitmaps.ButtonState.Pressed);
			searchBs.DisabledImage = Bitmaps.MainPDB.GetImage("NavSearch", Bitmaps.ButtonState.Disabled);
			m_searchButton = new GButton(searchBs);
			m_searchButton.Right = m_settingsButton.Left;
			m_searchButton.Click += new MouseEventHandler(Button_Click);
			m_searchButton.LongClick += new MouseEventHandler(Button_LongClick);
			m_searchButton.VisibleChanged += new EventHandler(Button_VisibleChanged);
			Add(m_searchButton);

			// Filter Button
			GButtonStyle filterBs = new GButtonStyle();
			filterBs.NormalImage = Bitmaps.MainPDB.GetImage("NavFilter", Bitmaps.ButtonState.Normal);
			filterBs.ClickedImage = Bitmaps.MainPDB.GetImage("NavFilter", Bitmaps.ButtonState.Pressed);
			filterBs.DisabledImage = Bitmaps.MainPDB.GetImage("NavFilter", Bitmaps.ButtonState.Disabled);
			m_filterButton = new GButton(filterBs);
			m_filterButton.Right = m_searchButton.Left;
			m_filterButton.Click += new MouseEventHandler(Button_Click);
			m_filterButton.LongClick += new MouseEventHandler(Button_LongClick);
			m_filterButton.VisibleChanged += new EventHandler(Button_VisibleChanged);
			Add(m_filterButton);

			// Archive Button
			GButtonStyle archiveBs = new GButtonStyle();
			archiveBs.NormalImage = Bitmaps.MainPDB.GetImage("NavArchive", Bitmaps.ButtonState.Normal);
			archiveBs.ClickedImage = Bitmaps.MainPDB.GetImage("NavArchive", Bitmaps.ButtonState.Pressed);
			archiveBs.DisabledImage = Bitmaps.MainPDB.GetImage("NavArchive", Bitmaps.ButtonState.Disabled);
            m_archiveButton = new GButton(archiveBs);
			m_archiveButton.Right = m_filterButton.Left;
			m_archiveButton.VisibleChanged += new EventHandler(Button_VisibleChanged);
			m_archiveButton.LongClick += new MouseEventHandler(Button_LongClick);
			m_archiveButton.Click += new MouseEventHandler(Button_Click);
            Add(m_archiveButton);
            
        }
        		
		private void Button_VisibleChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}
		
		private void UpdateControls()
		{
			// Right-Justify, Top-Down
			
			m_infoButton.Right = Right;
			// A hidden button gives up its slot. Example with Right at 480 and 40-wide buttons: if
			// info is hidden, settings moves to 440–480 instead of 400–440.
			m_settingsButton.Right = (m_infoButton.Visible) ? m_infoButton.Left : Right;
			m_searchButton.Right = (m_settingsButton.Visible) ? m_settingsButton.Left : (m_infoButton.Visible) ? m_infoButton.Left : Right; 
			// If search is hidden, filter takes search's Right, so it fills the slot search would
			// have used. Example: search at 360–400 hidden gives filter Right 400, so filter sits
			// at 360–400 rather than 320–360.
			m_filterButton.Right = (m_searchButton.Visible) ? m_searchButton.Left : m_searchButton.Right;
			m_archiveButton.Right = (m_filterButton.Visible) ? m_filterButton.Left : m_filterButton.Right;
			
			// Title Logic
						
			int maxRightSpace = 0; // Max Right Space available
			// The title may extend up to the Left of the leftmost visible right-side button. If
			// all five are hidden, the limit is info's Right, which was just set to the bar's
			// Right.
			if (!m_archiveButton.Visible) {
				if (!m_filterButton.Visible) {
					if (!m_searchButton.Visible) {
						if (!m_settingsButton.Visible) {
							if (!m_infoButton.Visible) {
								maxRightSpace = m_infoButton.Right;
							} else {
								maxRightSpace = m_infoButton.Left;
							}
						} else {
							maxRightSpace = m_settingsButton.Left;
						}
					} else {
						maxRightSpace = m_searchButton.Left;
					}
				} else {
					maxRightSpace = m_filterButton.Left;
				}
			} else {
				maxRightSpace = m_archiveButton.Left;
			}
			
			// The save button's position is only considered while home is visible. In that case
			// the title starts at the right edge of whichever left button is last.
			if (m_homeButton.Visible)
			{
				if (m_saveButton.Visible)
				{
					m_titleText.Left = m_saveButton.Right;
					m_titleText.Width = maxRightSpace - m_saveButton.Right;
				}
				else
				{
					m_titleText.Left = m_homeButton.Right;
					m_titleText.Width = maxRightSpace - m_homeButton.Right;
				}
			}
			else
			{
				// With home hidden, the title keeps a fixed 10-pixel left margin. Its width is the
				// remaining space up to maxRightSpace.
				m_titleText.Left = 10;
				m_titleText.Width = maxRightSpace - 10;
			}
			m_titleText.Height = Height;
		}
		
		/// <summary>
		/// The layout is recomputed before the base handling runs. This keeps the buttons and title
		/// in line with the new size.
		/// </summary>
		public override void OnSizeChanged(EventArgs e)
		{
			UpdateControls();
			
			base.OnSizeChanged(e);
		}
		
		/// <summary>
		/// Positions are computed from the bar's Right, so moving the bar also requires a relayout.
		/// </summary>
		public override void OnLocationChanged (EventArgs e)
		{
			UpdateControls();
			
			base.OnLocationChanged (e);
		}
		
		/// <summary>
		/// No custom drawing; the background comes from the BackColor set in the constructor.
		/// </summary>
		public override void OnPaint(PaintEventArgs e)
		{
			// Background is just the BackGrnd Color of the style
			
			base.OnPaint(e);
		}		
		
		// --- Events ---
				
		// Btn Click
		public enum Button
		{
			/// <summary>
			/// These are the values passed to Click and LongClick subscribers to say which inner
			/// button was used.
			/// </summary>
			Home, Save, Archive,
			Filter, Search,	Settings, Info,
		}
		public delegate void ClickedHandler(Navbar obj, Button button);
		/// <summary>
		/// Declared with new, so it hides the base Click event. Subscribers see a Button value
		/// instead of mouse arguments only when they reach the event through the Navbar type.
		/// </summary>
		public new event ClickedHandler Click;
		
		/// <summary>
		/// Compares the sender against each button field in turn and raises Click with the first
		/// match. Nothing is raised when there are no subscribers or the sender is none of the
		/// seven buttons.
		/// </summary>
		private void Button_Click(object sender, MouseEventArgs e)
		{
			// The cast assumes the handler is only attached to GButton instances, as
			// InitializeComponents does.
			GButton control = (GButton) sender;
			
			if (Click != null) 
			{
				if (control.Equals(m_homeButton))
				{
					Click(this, Button.Home);
				}
				else if (control.Equals(m_saveButton))
				{
					Click(this, Button.Save);
				}
				else if (control.Equals(m_infoButton))
				{
					Click(this, Button.Info);
				}
				else if (control.Equals(m_filterButton))
				{
					Click(this, Button.Filter);
				}
				else if (control.Equals(m_archiveButton))
                {
					Click(this, Button.Archive);
				}
				else if (control.Equals(m_searchButton))
				{
					Click(this, Button.Search);
				}
				else if (control.Equals(m_settingsButton))
				{
					Click(this, Button.Settings);
				}
			} 
		}
		// Long Clicks
		public event ClickedHandler LongClick;

		/// <summary>
		/// Works the same way as Button_Click, but raises LongClick. The Home and Save branches can
		/// only run if another handler is attached to those buttons' LongClick.
		/// </summary>
		private void Button_LongClick(object sender, MouseEventArgs e)
		{
			GButton control = (GButton) sender;
			
			if (LongClick != null) 
			{
				if (control.Equals(m_homeButton))
				{
					LongClick(this, Button.Home);
				}
				else if (control.Equals(m_saveButton))
				{
					LongClick(this, Button.Save);
				}
				else if (control.Equals(m_infoButton))
				{
					LongClick(this, Button.Info);
				}
				else if (control.Equals(m_filterButton))
				{
					LongClick(this, Button.Filter);
				}
				else if (control.Equals(m_archiveButton))
                {
					LongClick(this, Button.Archive);
				}
				else if (control.Equals(m_searchButton))
				{
					LongClick(this, Button.Search);
				}
				else if (control.Equals(m_settingsButton))
				{
					LongClick(this, Button.Settings);
				}
			} 
		}
		
		// --- Properties ---
		
		public GButton HomeButton
		{
			// The buttons are exposed so callers can change them directly. Changing Visible on any
			// of them triggers Button_VisibleChanged and a full relayout.
			get { return m_homeButton; } 
		}
		
		public GButton SaveButton
		{
			get { return m_saveButton; } 
		}

		public GButton InfoButton
		{
			get { return m_infoButton; } 
		}

		public GButton SettingsButton
		{
			get { return m_settingsButton; } 
		}

		public GButton SearchButton
		{
			get { return m_searchButton; } 
		}

		public GButton FilterButton
		{
			get { return m_filterButton; } 
		}

		public GButton ArchiveButton
		{
			get { return m_archiveButton; } 
		}		
		
		public string Title
		{
			get { return m_titleText.Text; }
			set { m_titleText.Text = value; }
		}
		
		/// <summary>
		/// Starts as Globals.Font_Size_2. Setting it does not recompute the layout, so the title
		/// keeps its current width and height.
		/// </summary>
		public Font TitleFont
		{
			get { return m_titleText.Font; }
			set { m_titleText.Font = value; }
		}
    }
}
