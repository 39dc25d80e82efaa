/*
 * Base screen for lists. It puts a bordered list with a slider across the left panel. The right
 * panel holds a column of six styled push buttons and three hidden alternatives: a search keyboard
 * with its text box, a filter panel, and an archive list with two image buttons. ShowPanel keeps
 * one of these right-side controls visible and enabled at a time, with the button column as the
 * default. Subclasses fill in the content through the virtual UpdateFilter, UpdateArchiveList,
 * InitializeFilterPanel and the archive click hooks. Each keyboard change copies the text into the
 * search box and calls UpdateFilter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI;
using GLib.UI.Keyboard;
using GLib.UI.Layout;
using ShockMaster.Screens.Controls;

namespace ShockMaster.Screens
{
    /// <summary>
    /// Base of the patient and library lists: the list on the left, the buttons on the right, and in their place
    /// the search, filter and archive panels that the nav bar opens.
    /// </summary>
    public class ListScreen : SubScreen
    {
        protected GListView m_list;
        protected GListView m_archiveList;

        protected GButton m_newButton;
        protected GButton m_loadButton;
        protected GButton m_infoButton;
        protected GButton m_editButton;
        protected GButton m_deleteButton;
        protected GButton m_cancelButton;

        protected GPictureBox m_archiveButton;
        protected GPictureBox m_deleteArchiveButton;

        protected GVLayout m_filterPanel;
        protected GHLayout[] m_filterPanelLayout;
        protected GText[] m_filterPanelLabel;
        protected GButton[] m_filterPanelButton = new GButton[0];

        protected GTextBox m_searchPanelText;

        private GVLayout m_buttonPanel;
        private GCanvas m_searchPanel;
        private GKeyboard m_keyboard;
        private GCanvas m_archivePanel;

        public ListScreen(MainScreen main)
            : base(main)
        {
            Rectangle left = Application.Style.LeftPanel;
            // The button column starts where the left panel's width ends, counted from x 0.
            int right = left.Width;
            int rightWidth = Application.Style.RightPanel.Width;
            int height = Application.Style.MainScreen.Height;

            // NewList fits a slider inside the given width, so the list plus its slider span the
            // whole left panel.
            m_list = NewList(0, 0, left.Width, height, this);

            // Buttons
            m_buttonPanel = new GVLayout();
            m_buttonPanel.Location = new Point(right, 0);
            m_buttonPanel.Width = rightWidth;
            m_buttonPanel.Height = height;
            m_buttonPanel.BackColor = Application.Style.BackGrndColor2;
            Add(m_buttonPanel);
            // NewButton adds each button to m_buttonPanel, so the panel must exist first; the
            // buttons stack in the order they are created here.
            m_newButton = NewButton(XmlData.SelectedLanguage.New_txt);
            m_loadButton = NewButton(XmlData.SelectedLanguage.Load_txt);
            m_infoButton = NewButton(XmlData.SelectedLanguage.Info_txt);
            m_editButton = NewButton(XmlData.SelectedLanguage.Edit_txt);
            m_deleteButton = NewButton(XmlData.SelectedLanguage.Delete_txt);
            m_cancelButton = NewButton(XmlData.SelectedLanguage.Cancel_txt);

            // Search: the text typed on the keyboard
            m_searchPanel = NewPanel();
            m_searchPanelText = new GTextBox();
            m_searchPanelText.Location = new Point(10, 10);
            m_searchPanelText.Size = new Size(rightWidth - 20, 50);
            m_searchPanelText.Font = Globals.Font_Size_1;
            m_searchPanelText.TextAlignment = GContentAlignment.MiddleLeft;
            m_searchPanelText.ForeColor = Application.Style.BackGrndColor4;
            m_searchPanelText.BackColor = Application.Style.BackGrndColor1;
            m_searchPanelText.Cursor = true;
            m_searchPanel.Add(m_searchPanelText);

            GKeyboardStyle keyboardStyle = new GKeyboardStyle();
            keyboardStyle.Font = Globals.Font_Size_1;
            // Integer division over ten keys: with rightWidth 300, each key is (300 - 20 - 18) /
            // 10 = 26 pixels wide.
            keyboardStyle.KeySize = new Size((rightWidth - 20 - 18) / 10, 50);
            keyboardStyle.NormalBackColor = Application.Style.BackGrndColor4;
            keyboardStyle.PressedBackColor = Application.Style.BackGrndColor3;
            keyboardStyle.DisabledBackColor = Application.Style.BackGrndColor2;
            keyboardStyle.TextColor = Application.Style.BackGrndColor1;
            keyboardStyle.Shift = KeyStyle("KeybShift");
            keyboardStyle.Enter = KeyStyle("KeybEnter");
            keyboardStyle.Backspace = KeyStyle("KeybBackspace");
            keyboardStyle.Ok = KeyStyle("KeybOk");
            keyboardStyle.Cancel = KeyStyle("KeybCancel");
            m_keyboard = new GKeyboard(keyboardStyle);
            m_keyboard.Location = new Point(10, 80);
            m_keyboard.TextChanged += new EventHandler(Keyboard_TextChanged);
            m_keyboard.OkClicked += new EventHandler(Keyboard_OkClicked);
            m_keyboard.CancelClicked += new EventHandler(Keyboard_CancelClicked);
            m_searchPanel.Add(m_keyboard);

            // Archive: the archived entries, to restore or delete
            m_archivePanel = NewPanel();
            // The archive list stops 100 pixels above the bottom, and the two image buttons sit at
            // height - 90 below it.
            m_archiveList = NewList(10, 10, rightWidth - 20, height - 110, m_archivePanel);
            m_archiveButton = new GPictureBox();
            m_archiveButton.Image = Bitmaps.Archive();
            // The two images sit 20 pixels on either side of the panel's centre line.
            m_archiveButton.Location = new Point(rightWidth / 2 - m_archiveButton.Width - 20, height - 90);
            m_archiveButton.Click += new MouseEventHandler(ArchiveButton_Click);
            m_archivePanel.Add(m_archiveButton);
            m_deleteArchiveButton = new GPictureBox();
            m_deleteArchiveButton.Image = Bitmaps.Delete();
            m_deleteArchiveButton.Location = new Point(rightWidth / 2 + 20, height - 90);
            m_deleteArchiveButton.Click += new MouseEventHandler(DeleteArchiveButton_Click);
            m_archivePanel.Add(m_deleteArchiveButton);
        }

        /// <summary>
        /// The slider sits at the right edge of the given area and the list shrinks by the slider's
        /// width. With width 400 and a 20-pixel slider, the list is 380 wide and the slider is
        /// placed at x + 380.
        /// </summary>
        private GListView NewList(int x, int y, int width, int height, GCanvas canvas)
        {
            GVSlider slider = new GVSlider(Application.Style.VSliderStyle);
            slider.Location = new Point(x + width - slider.Width, y);
            slider.SetHeight(height);
            GListView list = new GListView();
            list.Location = new Point(x, y);
            list.Size = new Size(width - slider.Width, height);
            list.BorderColor = Application.Style.BackGrndColor4;
            list.BorderStyle = BorderStyle.FixedSingle;
            canvas.Add(list);
            canvas.Add(slider);
            // Linking the slider to the list lets it scroll the list.
            list.SliderControl = slider;
            return list;
        }

        private GButton NewButton(string label)
        {
            GButtonStyle style = new GButtonStyle();
            style.NormalBackColor = Application.Style.BackGrndColor4;
            style.NormalForeColor = Application.Style.BackGrndColor2;
            style.ClickedBackColor = Application.Style.BackGrndColor3;
            style.ClickedForeColor = Application.Style.BackGrndColor4;
            style.DisabledBackColor = Application.Style.BackGrndColor3;
            style.DisabledForeColor = Application.Style.BackGrndColor2;

            GButton button = new GButton(style);
            button.Size = new Size(250, 50);
            button.MarginTop = 12;
            button.Label = label;
            button.Font = Globals.Font_Size_2;
            button.PushButton = true;
            m_buttonPanel.Add(button);
            return button;
        }

        private GCanvas NewPanel()
        {
            GCanvas panel = new GCanvas();
            panel.Location = new Point(Application.Style.RightPanel.X, 0);
            panel.Size = new Size(Application.Style.RightPanel.Width, Application.Style.MainScreen.Height);
            panel.BackColor = Application.Style.BackGrndColor2;
            panel.Visible = false;
            panel.Enable = false;
            Add(panel);
            return panel;
        }

        /// <summary>
        /// Loads the three state images of one key from the image library, by name.
        /// </summary>
        private static GButtonStyle KeyStyle(string key)
        {
            GButtonStyle style = new GButtonStyle();
            style.NormalImage = Bitmaps.MainPDB.GetImage(key, Bitmaps.ButtonState.Normal);
            style.ClickedImage = Bitmaps.MainPDB.GetImage(key, Bitmaps.ButtonState.Pressed);
            style.DisabledImage = Bitmaps.MainPDB.GetImage(key, Bitmaps.ButtonState.Disabled);
            return style;
        }

        /// <summary>
        /// Shows one of the panels in place of the buttons; null shows the buttons.
        /// </summary>
        private void ShowPanel(GControl panel)
        {
            // m_filterPanel stays null until the filter panel is first shown, so null entries are
            // skipped.
            foreach (GControl control in new GControl[] { m_buttonPanel, m_searchPanel, m_filterPanel, m_archivePanel })
            {
                if (control != null)
                {
                    // Passing null selects the button column; passing any panel shows that one
                    // alone and hides the buttons.
                    bool shown = (control == panel) || (panel == null && control == m_buttonPanel);
                    control.Visible = shown;
                    control.Enable = shown;
                }
            }
        }

        #region Panels
        protected void ShowSearchPanel()
        {
            ShowPanel(m_searchPanel);
            // The keyboard starts from the current search text, so the user continues the search
            // instead of starting again.
            m_keyboard.Text = m_searchPanelText.Text;
            m_searchPanelText.Focused = true;
        }

        protected void HideSearchPanel()
        {
            ShowPanel(null);
        }

        protected void ShowFilterPanel()
        {
            // The filter panel is created on first use, so InitializeFilterPanel runs at most once
            // per screen.
            if (m_filterPanel == null)
                InitializeFilterPanel();
            ShowPanel(m_filterPanel);
        }

        protected void HideFilterPanel()
        {
            ShowPanel(null);
        }

        protected void ShowArchivePanel()
        {
            // The archive list is refreshed before it becomes visible.
            UpdateArchiveList();
            ShowPanel(m_archivePanel);
        }

        protected void HideArchivePanel()
        {
            ShowPanel(null);
        }

        /// <summary>
        /// Creates the empty filter panel; a list adds its filters to it. Called once, when it is first shown.
        /// </summary>
        protected virtual void InitializeFilterPanel()
        {
            // A subclass override is expected to call this first so that m_filterPanel exists and
            // is added before filters go into it.
            m_filterPanel = new GVLayout();
            m_filterPanel.Location = new Point(Application.Style.RightPanel.X, 0);
            m_filterPanel.Width = Application.Style.RightPanel.Width;
            m_filterPanel.Height = Application.Style.MainScreen.Height;
            m_filterPanel.BackColor = Application.Style.BackGrndColor2;
            Add(m_filterPanel);
        }

        protected virtual void UpdateFilter()
        {
        }

        protected virtual void UpdateArchiveList()
        {
        }
        #endregion

        #region Events
        private void Keyboard_TextChanged(object sender, EventArgs e)
        {
            // A null keyboard text becomes empty, so the search box never holds null.
            m_searchPanelText.Text = m_keyboard.Text ?? "";
            UpdateFilter();
        }

        private void Keyboard_OkClicked(object sender, EventArgs e)
        {
            // OK releases the search toggle on the nav bar and brings back the buttons; the typed
            // search stays applied.
            m_navBar.SearchButton.State = false;
            HideSearchPanel();
        }

        private void Keyboard_CancelClicked(object sender, EventArgs e)
        {
            // Cancel clears the keyboard text and calls the text handler directly, so the box
            // empties and the filter runs again.
            m_keyboard.Text = "";
            Keyboard_TextChanged(sender, e);
        }

        private void ArchiveButton_Click(object sender, MouseEventArgs e)
        {
            // The private handlers forward to virtual hooks that do nothing in this class.
            OnArchiveButtonClicked(sender, e);
        }

        private void DeleteArchiveButton_Click(object sender, MouseEventArgs e)
        {
            OnDeleteArchiveButtonClicked(sender, e);
        }

        protected virtual void OnArchiveButtonClicked(object sender, MouseEventArgs e)
        {
        }

        protected virtual void OnDeleteArchiveButtonClicked(object sender, MouseEventArgs e)
        {
        }

        protected override void OnNavBarClicked(Navbar.Button button)
        {
            // Only the Home button is handled here; every other nav bar button is ignored.
            if (button == Navbar.Button.Home)
                MainScreen.MenuScreen.Show();
        }
        #endregion

        public override void Show()
        {
            base.Show();

            // Each Show puts the nav bar in list mode: save is hidden, and search, filter and
            // archive are shown with their toggles released.
            m_navBar.HomeButton.Visible = true;
            m_navBar.SaveButton.Visible = false;
            m_navBar.SearchButton.Visible = true;
            m_navBar.FilterButton.Visible = true;
            m_navBar.FilterButton.Enable = true;
            m_navBar.ArchiveButton.Visible = true;
            m_navBar.SearchButton.State = false;
            m_navBar.FilterButton.State = false;
            m_navBar.ArchiveButton.State = false;

            ShowPanel(null);
            // Cancel is hidden and the other five buttons are shown again on every Show.
            foreach (GButton button in new GButton[] { m_newButton, m_loadButton, m_infoButton, m_editButton, m_deleteButton })
                button.Visible = true;
            m_cancelButton.Visible = false;

            // The search is cleared on both the keyboard and the box, and the filter is applied
            // again with an empty search.
            m_keyboard.Text = "";
            m_searchPanelText.Text = "";
            UpdateFilter();
        }
    }
}
