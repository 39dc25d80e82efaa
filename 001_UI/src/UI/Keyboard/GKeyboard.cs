/*
 * Builds an on-screen keyboard as a canvas of GKey controls in four rows, and collects the
 * characters the user taps into a text buffer. Letter, Space and Enter keys append to the buffer
 * and raise TextChanged. Backspace removes the last character and repeats on a timer while held.
 * Ok and Cancel only raise their events. The Shift and Numeric keys are toggles whose combined
 * State selects one of three layouts; UpdateKeyboardAzerty or UpdateKeyboardQwerty applies that
 * layout by changing each existing key's Character, without rebuilding the keys. Mouse events go
 * first to any key whose accent popup is open under the pointer, and only then to the canvas.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using GLib.UI.Layout;

namespace GLib.UI.Keyboard
{
    public class GKeyboard : GCanvas
    {
        #region Member Variables
        /// <summary>
        /// Selected layout. The Shift handler and the State setter read it to choose the AZERTY or
        /// QWERTY tables, and setting GKeyMapping redraws the keys.
        /// </summary>
        private GKeyboardMap m_keyMapping;
        /// <summary>
        /// Base style passed to every GKey when it is created. InitializeStyle fills its font and
        /// colors from the keyboard style, so a style must be set before InitializeKeys runs.
        /// </summary>
        private GKeyStyle m_keyStyle;
        /// <summary>
        /// Keyboard-wide style. KeySize drives all key and canvas geometry, and its Shift, Enter,
        /// Backspace, Ok and Cancel entries become the Button of those special keys.
        /// </summary>
        private GKeyboardStyle m_style;
        /// <summary>
        /// Ten keys at indexes 0-9. Both update methods overwrite their characters by index, so the
        /// creation order is the column order.
        /// </summary>
        private List<GKey> m_board1Row1Keys = new List<GKey>();    // holds row one of the first board
        private List<GKey> m_board1Row2Keys = new List<GKey>();    // holds row two of the first board
        /// <summary>
        /// Nine keys. Index 0 is Shift, 1-6 are letters, 7 is Enter and 8 is Backspace. The Shift
        /// handler and the update tables rely on these positions.
        /// </summary>
        private List<GKey> m_board1Row3Keys = new List<GKey>();    // holds row three of the first board
        /// <summary>
        /// Six keys. Index 0 is Numeric, 1 and 2 are punctuation, 3 is Space, 4 is Ok and 5 is
        /// Cancel.
        /// </summary>
        private List<GKey> m_board1Row4Keys = new List<GKey>();    // holds row four of the first board
        /// <summary>
        /// Starts null. In C#, appending a char to a null string yields a one-character string, so
        /// the first letter click needs no setup.
        /// </summary>
        private string m_text;                  // holds the text entered into the keyboard
        /// <summary>
        /// Replaced by a new timer on each Backspace press, so this first instance only meets the
        /// null checks in the release handlers.
        /// </summary>
        Timer m_backspaceTimer = new Timer();

        private bool m_popupVisible = false;

        /// <summary>
        /// Counts clicks that reach OnClick while the keyboard is visible and enabled.
        /// debug_stopwatch holds how long the base dispatch of the latest click took.
        /// </summary>
        public int debug_clickCount = 0;
        public Stopwatch debug_stopwatch = new Stopwatch();
        #endregion

        #region Constructors
        /// <summary>
        /// Uses the built-in default style. The style must be set first because InitializeKeys
        /// reads KeySize and the key style.
        /// </summary>
        public GKeyboard()
        {
            InitializeStyle();
            InitializeKeys();
        }

        /// <summary>
        /// Same as the default constructor, but the caller's KeySize sets every key and the canvas
        /// size.
        /// </summary>
        public GKeyboard(GKeyboardStyle style)
        {
            InitializeStyle(style);
            InitializeKeys();
        }
        #endregion

        #region DLL
        /// <summary>
        /// Native keybd_event from the Windows CE core library, which synthesizes a key press or
        /// release from a virtual-key code and flags.
        /// </summary>
        [DllImport("CoreDll.dll")]
        public static extern void keybd_event(int bVk, byte bScan, int dwFlags, int dwExtraInfo);
        #endregion

        #region Initialization
        /// <summary>
        /// Initializes the keys
        /// </summary>
        private void InitializeKeys()
        {
            // Key widths: normal, 1.5x for Enter, Backspace, Numeric, Ok and Cancel, and 3.5x plus
            // 2 for Space. With 40-pixel keys these are 40, 60 and 142.
            int x0 = m_style.KeySize.Width;
            int x0Large = (int)(m_style.KeySize.Width * 1.5f);
            int x0XLarge = (int)(m_style.KeySize.Width * 3.5f) + 2;

            int y0 = m_style.KeySize.Height;

            // Running top-left corner of the next key. With 40x40 keys the canvas set below is 418
            // by 166: ten keys plus nine 2-pixel gaps make 418, and four rows plus three gaps make
            // 166.
            Point loc = new Point(0, 0);

            // set the size of the canvas
            Size = new Size(10 * x0 + 18, 4 * y0 + 6);

            #region Keyboard A
            // ROW 1
            char[] row1Keys = new char[] { 'a', 'z', 'e', 'r', 't', 'y', 'u', 'i', 'o', 'p' };
            loc.X = 0;
            // Creates the AZERTY top row as the starting layout whatever GKeyMapping holds;
            // setting GKeyMapping later rewrites only the characters.
            for (int i = 0; i < row1Keys.Length; i++)
            {
                // Each key starts 2 pixels after the previous key's right edge. Because the
                // previous Width is used, wider special keys shift the keys after them.
                loc.X += i == 0 ? 0 : m_board1Row1Keys[i - 1].Width + 2;
                m_board1Row1Keys.Add(new GKey(row1Keys[i], m_keyStyle));
                m_board1Row1Keys[i].Name = row1Keys[i].ToString();
                m_board1Row1Keys[i].Size = new Size(x0, y0);
                m_board1Row1Keys[i].Location = loc;
                // Letter keys append their Character at click time, so changing layout only needs
                // a new Character, not new handlers.
                m_board1Row1Keys[i].Click += new MouseEventHandler(GKeyboard_Letter_Click);
                Add(m_board1Row1Keys[i]);
            }

            // ROW 2
            loc.X = 0;
            // The next row starts one key height plus a 2-pixel gap lower.
            loc.Y += y0 + 2;

            // Accent variants go on the keys at indexes 0, 2, 6, 7 and 8 (a, e, u, i, o). The
            // single border marks a key that has extra characters, and its popup changes are
            // forwarded to this keyboard's subscribers.
            char[] additionalRow1Key1 = new char[] { 'á', 'ä', 'â', 'à', 'æ', 'ã', 'å', 'ā' };
            m_board1Row1Keys[0].AddChar(additionalRow1Key1);
            m_board1Row1Keys[0].BorderStyle = BorderStyle.FixedSingle;
            m_board1Row1Keys[0].PopupVisibleChanged += new EventHandler(GKey_PopupVisibleChanged);

            char[] additionalRow1Key3 = new char[] { 'é', 'ë', 'ê', 'è', 'ę', 'ė', 'ē' };
            m_board1Row1Keys[2].AddChar(additionalRow1Key3);
            m_board1Row1Keys[2].BorderStyle = BorderStyle.FixedSingle;
            m_board1Row1Keys[2].PopupVisibleChanged += new EventHandler(GKey_PopupVisibleChanged);

            char[] additionalRow1Key7 = new char[] { 'ú', 'ü', 'û', 'ù', 'ū' };
            m_board1Row1Keys[6].AddChar(additionalRow1Key7);
            m_board1Row1Keys[6].BorderStyle = BorderStyle.FixedSingle;
            m_board1Row1Keys[6].PopupVisibleChanged += new EventHandler(GKey_PopupVisibleChanged);

            char[] additionalRow1Key8 = new char[] { 'í', 'ï', 'ì', 'î', 'į', 'ī' };
            m_board1Row1Keys[7].AddChar(additionalRow1Key8);
            m_board1Row1Keys[7].BorderStyle = BorderStyle.FixedSingle;
            m_board1Row1Keys[7].PopupVisibleChanged += new EventHandler(GKey_PopupVisibleChanged);

            char[] additionalRow1Key9 = new char[] { 'ó', 'ö', 'ô', 'ò', 'õ', 'œ', 'ø', 'ō', 'ő' };
            m_board1Row1Keys[8].AddChar(additionalRow1Key9);
            m_board1Row1Keys[8].BorderStyle = BorderStyle.FixedSingle;
            m_board1Row1Keys[8].PopupVisibleChanged += new EventHandler(GKey_PopupVisibleChanged);

            char[] row2Keys = new char[] { 'q', 's', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm' };
            for (int i = 0; i < row2Keys.Length; i++)
            {
                // Same placement rule as row 1, restarting from X = 0.
                loc.X += i == 0 ? 0 : m_board1Row2Keys[i - 1].Width + 2;
                m_board1Row2Keys.Add(new GKey(row2Keys[i], m_keyStyle));
                m_board1Row2Keys[i].Name = row2Keys[i].ToString();
                m_board1Row2Keys[i].Size = new Size(x0, y0);
                m_board1Row2Keys[i].Location = loc;
                m_board1Row2Keys[i].Click += new MouseEventHandler(GKeyboard_Letter_Click);
                Add(m_board1Row2Keys[i]);
            }
            // Also subscribed because in QWERTY this key becomes 'a' and carries the accent popup.
            m_board1Row2Keys[0].PopupVisibleChanged += new EventHandler(GKey_PopupVisibleChanged);

            // ROW 3
            loc.X = 0;
            loc.Y += y0 + 2;

            // The spaces at indexes 0, 7 and 8 are placeholders for Shift, Enter and Backspace,
            // which the switch sets up separately.
            char[] row3Keys = new char[] { ' ', 'w', 'x', 'c', 'v', 'b', 'n', ' ', ' ' };
            for (int i = 0; i < row3Keys.Length; i++)
            {
                loc.X += i == 0 ? 0 : m_board1Row3Keys[i - 1].Width + 2;
                m_board1Row3Keys.Add(new GKey(row3Keys[i], m_keyStyle));
                switch (i)
                {
                    // Shift key
                    case 0:
                        m_board1Row3Keys[i].Name = "Shift L";
                        m_board1Row3Keys[i].Size = new Size(x0, y0);
                        m_board1Row3Keys[i].Location = loc;
                        // Shift is not a push button. The shared Shift handler reads its State to
                        // decide the layout.
                        m_board1Row3Keys[i].PushButton = false;
                        m_board1Row3Keys[i].Click += new MouseEventHandler(GKeyboard_ShiftKey_Click);
                        // The key's style is read into a local, given the Shift button, and
                        // assigned back, so the change goes through the Style setter.
                        GKeyStyle shiftKeyStyle = m_board1Row3Keys[i].Style;
                        shiftKeyStyle.Button = m_style.Shift;
                        m_board1Row3Keys[i].Style = shiftKeyStyle;
                        m_board1Row3Keys[i].Character = ' ';
                        break;

                    // Enter key
                    case 7:
                        m_board1Row3Keys[i].Name = "Enter";
                        // Enter is 2 pixels wider than Backspace so that row 3 ends flush with row
                        // 1. With 40-pixel keys, Enter spans 294-356 and Backspace spans 358-418.
                        m_board1Row3Keys[i].Size = new Size(x0Large + 2, y0);
                        m_board1Row3Keys[i].Location = loc;
                        m_board1Row3Keys[i].PushButton = true;
                        m_board1Row3Keys[i].Click += new MouseEventHandler(GKeyboard_EnterKey_Click);
                        GKeyStyle enterKeyStyle = m_board1Row3Keys[i].Style;
                        enterKeyStyle.Button = m_style.Enter;
                        m_board1Row3Keys[i].Style = enterKeyStyle;
                        m_board1Row3Keys[i].Character = ' ';
                        break;

                    // Backspace key
                    case 8:
                        m_board1Row3Keys[i].Name = "Backspace";
                        m_board1Row3Keys[i].Size = new Size(x0Large, y0);
                        m_board1Row3Keys[i].Location = loc;
                        // A click removes one character. MouseDown starts the repeat timer, and
                        // MouseUp or MouseLeave stops it.
                        m_board1Row3Keys[i].Click += new MouseEventHandler(GKeyboard_Backspace_Click);
                        m_board1Row3Keys[i].MouseDown += new MouseEventHandler(Backspace_MouseDown);
                        m_board1Row3Keys[i].MouseUp += new MouseEventHandler(Backspace_MouseUp);
                        m_board1Row3Keys[i].MouseLeave += new MouseEventHandler(Backspace_MouseLeave);
                        GKeyStyle backspaceKeyStyle = m_board1Row3Keys[i].Style;
                        backspaceKeyStyle.Button = m_style.Backspace;
                        m_board1Row3Keys[i].Style = backspaceKeyStyle;
                        m_board1Row3Keys[i].Character = ' ';
                        break;


                    default:
                        // Plain letter keys take the same setup as rows 1 and 2.
                        m_board1Row3Keys[i].Name = row3Keys[i].ToString();
                        m_board1Row3Keys[i].Size = new Size(x0, y0);
                        m_board1Row3Keys[i].Location = loc;
                        m_board1Row3Keys[i].Click += new MouseEventHandler(GKeyboard_Letter_Click);
                        break;
                }
                Add(m_board1Row3Keys[i]);
            }

            // loc moves to row 4 here so that the row 4 loop starts from it.
            loc.X = 0;
            loc.Y += y0 + 2;

            // define additional keys
            char[] additionalRow3Key4 = new char[] { 'ç' };
            // Accents for the keys at indexes 3 and 6, which hold c and n in every layout table.
            m_board1Row3Keys[3].AddChar(additionalRow3Key4);
            m_board1Row3Keys[3].BorderStyle = BorderStyle.FixedSingle;
            m_board1Row3Keys[3].PopupVisibleChanged += new EventHandler(GKey_PopupVisibleChanged);

            char[] additionalRow3Key7 = new char[] { 'ñ', 'ń' };
            m_board1Row3Keys[6].AddChar(additionalRow3Key7);
            m_board1Row3Keys[6].BorderStyle = BorderStyle.FixedSingle;
            m_board1Row3Keys[6].PopupVisibleChanged += new EventHandler(GKey_PopupVisibleChanged);
            
            // ROW 4
            char[] row4Keys = new char[] { ' ', ',', '.', ' ', ' ', ' ' };
            // The spaces at indexes 0, 3, 4 and 5 stand for Numeric, Space, Ok and Cancel.
            for (int i = 0; i < row4Keys.Length; i++)
            {
                loc.X += i == 0 ? 0 : m_board1Row4Keys[i - 1].Width + 2;
                m_board1Row4Keys.Add(new GKey(row4Keys[i], m_keyStyle));
                switch (i)
                {
                    // Numeric key
                    case 0:
                        // Numeric shares the Shift handler. Its toggled State selects the Numbers
                        // layout.
                        m_board1Row4Keys[i].Name = "Numeric";
                        m_board1Row4Keys[i].Size = new Size(x0Large + 2, y0);
                        m_board1Row4Keys[i].Location = loc;
                        m_board1Row4Keys[i].PushButton = false;
                        // The label is shown instead of the blank Character.
                        m_board1Row4Keys[i].Label = "&123"; 
                        m_board1Row4Keys[i].Click += new MouseEventHandler(GKeyboard_ShiftKey_Click);
                        break;

                    // Space key
                    case 3:
                        // Space keeps Character ' ' and uses the letter handler, so a tap appends
                        // a space. Both update methods keep ' ' at this index.
                        m_board1Row4Keys[i].Name = "Space";
                        // With 40-pixel keys this is 144 wide, so row 4 totals 62+40+40+144+62+60
                        // plus five gaps, or 418, matching row 1.
                        m_board1Row4Keys[i].Size = new Size(x0XLarge + 2, y0);
                        m_board1Row4Keys[i].Location = loc;
                        m_board1Row4Keys[i].Click += new MouseEventHandler(GKeyboard_Letter_Click);
                        break;

                    // Ok key
                    case 4:
                        m_board1Row4Keys[i].Name = "Ok";
                        m_board1Row4Keys[i].Size = new Size(x0Large + 2, y0);
                        m_board1Row4Keys[i].Location = loc;
                        m_board1Row4Keys[i].Click += new MouseEventHandler(GKeyboard_Ok_Click);
                        GKeyStyle okKeyStyle = m_board1Row4Keys[i].Style;
                        okKeyStyle.Button = m_style.Ok;
                        m_board1Row4Keys[i].Style = okKeyStyle;
                        // Ok never types text; the blank Character only overwrites the
                        // placeholder.
                        m_board1Row4Keys[i].Character = ' ';
                        break;

                    // Cancel key
                    case 5:
                        m_board1Row4Keys[i].Name = "Cancel";
                        m_board1Row4Keys[i].Size = new Size(x0Large, y0);
                        m_board1Row4Keys[i].Location = loc;
                        m_board1Row4Keys[i].Click += new MouseEventHandler(GKeyboard_Cancel_Click);
                        GKeyStyle cancelKeyStyle = m_board1Row4Keys[i].Style;
                        cancelKeyStyle.Button = m_style.Cancel;
                        m_board1Row4Keys[i].Style = cancelKeyStyle;
                        m_board1Row4Keys[i].Character = ' ';
                        break;

                    default:
                        m_board1Row4Keys[i].Name = row4Keys[i].ToString();
                        m_board1Row4Keys[i].Size = new Size(x0, y0);
                        m_board1Row4Keys[i].Location = loc;
                        m_board1Row4Keys[i].Click += new MouseEventHandler(GKeyboard_Letter_Click);
                        break;
                }
                Add(m_board1Row4Keys[i]);
            }

            loc.X = 0;
            loc.Y += y0 + 2;
            #endregion
        }
        #endregion

        /// <summary>
        /// Dragging off Backspace stops the repeat, even while the button is still down.
        /// </summary>
        private void Backspace_MouseLeave(object sender, MouseEventArgs e)
        {
            if (m_backspaceTimer != null)
                m_backspaceTimer.Enabled = false;
        }

        /// <summary>
        /// Releasing stops the repeat. The timer is only disabled here; the next press disposes it.
        /// </summary>
        private void Backspace_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_backspaceTimer != null)
                m_backspaceTimer.Enabled = false;
        }        

        /// <summary>
        /// Each press disposes the previous timer and starts a new one at 250 ms. Tick handlers
        /// therefore do not pile up across presses, and the first repeat waits longer than later
        /// ones.
        /// </summary>
        private void Backspace_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_backspaceTimer != null)
                m_backspaceTimer.Dispose();
            m_backspaceTimer = new Timer();
            m_backspaceTimer.Interval = 250;
            m_backspaceTimer.Enabled = true;
            m_backspaceTimer.Tick += new EventHandler(BackspaceTimer_Tick);
        }

        /// <summary>
        /// Deletes one character per tick and shortens the interval to 150 ms after the first tick.
        /// Holding for 600 ms gives ticks at 250, 400 and 550 ms, which is three deletions.
        /// </summary>
        private void BackspaceTimer_Tick(object sender, EventArgs e)
        {
            DoBackspace();

            m_backspaceTimer.Interval = 150;
            // Repaints the keyboard after each timed deletion.
            this.Invalidate();
        }

        /// <summary>
        /// Fired when the OK key is clicked
        /// </summary>
        private void GKeyboard_Ok_Click(object sender, MouseEventArgs e)
        {
            // Only raises OkClicked; the buffer stays as it is.
            OnOkClicked(new EventArgs());
        }

        /// <summary>
        /// Fired when the CANCEL key is clicked
        /// </summary>
        private void GKeyboard_Cancel_Click(object sender, MouseEventArgs e)
        {
            // Only raises CancelClicked; the buffer is not cleared.
            OnCancelClicked(new EventArgs());
        }

        /// <summary>
        /// Fired when the BACKSPACE key is clicked
        /// </summary>
        private void GKeyboard_Backspace_Click(object sender, MouseEventArgs e)
        {
            // Resets both global debug chronometers before deleting. OnTextChanged stops
            // DebugChrono2 if the deletion changes the text.
            GLib.Globals.DebugChrono1.Clear();
            GLib.Globals.DebugChrono2.Clear();
            DoBackspace();
        }

        /// <summary>
        /// Fired when a letter key is clicked
        /// </summary>
        private void GKeyboard_Letter_Click(object sender, MouseEventArgs e)
        {
            // sender is the GKey that raised Click. Its current Character is appended, so the
            // Shift and Numbers layouts produce capitals or symbols.
            GKey key = (GKey)sender;
            m_text += key.Character;
            OnTextChanged(new EventArgs());
        }

        /// <summary>
        /// Fired when the SHIFT key is clicked
        /// </summary>
        private void GKeyboard_ShiftKey_Click(object sender, MouseEventArgs e)
        {
            // The toggles have already changed State when this runs, and the pair of States picks
            // the layout. Shift on and Numeric off gives Shift. Both on gives Numbers, and the
            // update then turns Shift off.
            if (m_keyMapping.Equals(GKeyboardMap.AZERTY))
            {
                if (!m_board1Row3Keys[0].State && !m_board1Row4Keys[0].State)
                {
                    UpdateKeyboardAzerty(GKeyboardState.Normal);
                    return;
                }
                if (m_board1Row3Keys[0].State && !m_board1Row4Keys[0].State)
                {
                    UpdateKeyboardAzerty(GKeyboardState.Shift);
                    return;
                }
                if (!m_board1Row3Keys[0].State && m_board1Row4Keys[0].State)
                {
                    UpdateKeyboardAzerty(GKeyboardState.Numbers);
                    return;
                }
                if (m_board1Row3Keys[0].State && m_board1Row4Keys[0].State)
                {
                    UpdateKeyboardAzerty(GKeyboardState.Numbers);
                    return;
                }
            }

            else
            {
                // Same decision table for any mapping other than AZERTY, using the QWERTY tables.
                if (!m_board1Row3Keys[0].State && !m_board1Row4Keys[0].State)
                {
                    UpdateKeyboardQwerty(GKeyboardState.Normal);
                    return;
                }
                if (m_board1Row3Keys[0].State && !m_board1Row4Keys[0].State)
                {
                    UpdateKeyboardQwerty(GKeyboardState.Shift);
                    return;
                }
                if (!m_board1Row3Keys[0].State && m_board1Row4Keys[0].State)
                {
                    UpdateKeyboardQwerty(GKeyboardState.Numbers);
                    return;
                }
                if (m_board1Row3Keys[0].State && m_board1Row4Keys[0].State)
                {
                    UpdateKeyboardQwerty(GKeyboardState.Numbers);
                    return;
                }
            }
        }

        /// <summary>
        /// Fired when the ENTER key is clicked
        /// </summary>
        private void GKeyboard_EnterKey_Click(object sender, MouseEventArgs e)
        {
            // Enter appends a line feed and raises TextChanged, like a letter.
            m_text += '\n';
            OnTextChanged(new EventArgs());
        }

        /// <summary>
        /// Forwards a key's popup change with the key itself as sender, so subscribers can tell
        /// which key opened or closed its popup.
        /// </summary>
        private void GKey_PopupVisibleChanged(object sender, EventArgs e)
        {
            if(PopupVisibleChanged != null)
                PopupVisibleChanged(sender, e);
        }

        /// <summary>
        /// Deletes a character from the input buffer
        /// </summary>
        private void DoBackspace()
        {
            // A null or empty buffer is left alone and raises no event. Otherwise the last char is
            // removed.
            if (m_text != null && m_text.Length > 0)
            {
                m_text = m_text.Substring(0, m_text.Length - 1);
                OnTextChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Initializes the style of the keyboard control
        /// </summary>
        private void InitializeStyle()
        {
            // Defaults give 40x40 keys, which produces the 418 by 166 keyboard.
            GKeyboardStyle style = new GKeyboardStyle();
            style.Font = new Font("Arial", 12, FontStyle.Bold);
            style.NormalBackColor = Color.WhiteSmoke;
            style.PressedBackColor = Color.LightBlue;
            style.DisabledBackColor = Color.LightGray;
            style.KeySize = new Size(40, 40);

            InitializeStyle(style);
        }

        /// <summary>
        /// Initializes the style of the keyboard control with a specified style definition
        /// </summary>
        private void InitializeStyle(GKeyboardStyle style)
        {
            // Copies only the font and colors into the shared key style. Button is assigned per
            // special key in InitializeKeys.
            m_style = style;
            m_keyStyle.Font = style.Font;
            m_keyStyle.TextColor = style.TextColor;
            m_keyStyle.NormalBackColor = style.NormalBackColor;
            m_keyStyle.PressedBackColor = style.PressedBackColor;
            m_keyStyle.DisabledBackColor = style.DisabledBackColor;
        }

        /// <summary>
        /// Updates the keyboard
        /// </summary>
        private void UpdateKeyboardQwerty(GKeyboardState state)
        {

            // ROW 1
            char[,] row1Keys = new char[,] { { 'q', 'w', 'e', 'r', 't', 'y', 'u', 'i', 'o', 'p' }, 
                                             { 'Q', 'W', 'E', 'R', 'T', 'Y', 'U', 'I', 'O', 'P' }, 
                                             { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' } };

            // (int)state is the table row, so Normal, Shift and Numbers must have the values 0, 1
            // and 2 in that order. Each key keeps its position and only its Character changes.
            for (int i = 0; i < row1Keys.GetLength(1); i++) m_board1Row1Keys[i].Character = row1Keys[(int)state, i];
            // Accent lists are added again only in the Normal state. In QWERTY the e, u, i and o
            // keys sit at the same indexes as in AZERTY.
            if (state == GKeyboardState.Normal)
            {
                char[] additionalRow1Key3 = new char[] { 'é', 'ë', 'ê', 'è', 'ę', 'ė', 'ē' };
                m_board1Row1Keys[2].AddChar(additionalRow1Key3);

                char[] additionalRow1Key7 = new char[] { 'ú', 'ü', 'û', 'ù', 'ū' };
                m_board1Row1Keys[6].AddChar(additionalRow1Key7);

                char[] additionalRow1Key8 = new char[] { 'í', 'ï', 'ì', 'î', 'į', 'ī' };
                m_board1Row1Keys[7].AddChar(additionalRow1Key8);

                char[] additionalRow1Key9 = new char[] { 'ó', 'ö', 'ô', 'ò', 'õ', 'œ', 'ø', 'ō', 'ő' };
                m_board1Row1Keys[8].AddChar(additionalRow1Key9);
            }

            // ROW 2
            char[,] row2Keys = new char[,] { { 'a', 's', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm' }, 
                                             { 'A', 'S', 'D', 'F', 'G', 'H', 'J', 'K', 'L', 'M' }, 
                                             { '`', '|', '_', '-', '%', '^', '*', '/', '&', '´' } };

            // In QWERTY the left key of row 2 is 'a', so it carries the a-accent list instead of
            // the top-left key.
            for (int i = 0; i < row2Keys.GetLength(1); i++) m_board1Row2Keys[i].Character = row2Keys[(int)state, i];
            if (state == GKeyboardState.Normal)
            {
                char[] additionalRow2Key1 = new char[] { 'á', 'ä', 'â', 'à', 'æ', 'ã', 'å', 'ā' };
                m_board1Row2Keys[0].AddChar(additionalRow2Key1);
            }
            // The accent border moves from the top-left key to row 2's first key.
            // UpdateKeyboardAzerty moves it back.
            m_board1Row1Keys[0].BorderStyle = BorderStyle.None;
            m_board1Row2Keys[0].BorderStyle = BorderStyle.FixedSingle;

            // ROW 3
            char[,] row3Keys = new char[,] { { ' ', 'z', 'x', 'c', 'v', 'b', 'n', ' ', ' '}, 
                                             { ' ', 'Z', 'X', 'C', 'V', 'B', 'N', ' ', ' '}, 
                                             { ' ', '(', ')', '!', '#', '@', '{', ' ', ' '} };

            // Starts at 1 to leave Shift untouched. Indexes 7 and 8 (Enter, Backspace) are written
            // with ' ', which they already hold.
            for (int i = 1; i < row3Keys.GetLength(1); i++) m_board1Row3Keys[i].Character = row3Keys[(int)state, i];
            if (state == GKeyboardState.Normal)
            {
                char[] additionalRow3Key4 = new char[] { 'ç' };
                m_board1Row3Keys[3].AddChar(additionalRow3Key4);

                char[] additionalRow3Key7 = new char[] { 'ñ', 'ń' };
                m_board1Row3Keys[6].AddChar(additionalRow3Key7);
            }

            // ROW 4
            char[,] row4Keys = new char[,] { { ' ', ',', '.', ' ', ' ', ' '}, 
                                             { ' ', ';', '.', ' ', ' ', ' '}, 
                                             { ' ', ':', '}', ' ', ' ', ' '} };

            // Starts at 1 to skip Numeric. Indexes 3-5 stay ' ', so Space still types a space in
            // every state.
            for (int i = 1; i < row4Keys.GetLength(1); i++) m_board1Row4Keys[i].Character = row4Keys[(int)state, i];

            // updates the Shift and Number key states
            switch (state)
            {
                // Sets the toggles to match the applied layout, so requesting Numbers clears Shift
                // and Normal clears both.
                case GKeyboardState.Normal:
                    m_board1Row3Keys[0].State = false;
                    m_board1Row4Keys[0].State = false;
                    break;
                case GKeyboardState.Shift:
                    m_board1Row3Keys[0].State = true;
                    m_board1Row4Keys[0].State = false;
                    break;
                case GKeyboardState.Numbers:
                    m_board1Row3Keys[0].State = false;
                    m_board1Row4Keys[0].State = true;
                    break;
            }
        }

        /// <summary>
        /// Updates the keyboard
        /// </summary>
        private void UpdateKeyboardAzerty(GKeyboardState state)
        {

            // ROW 1
            char[,] row1Keys = new char[,] {    {'a', 'z', 'e', 'r', 't', 'y', 'u', 'i', 'o', 'p'}, 
                                                {'A', 'Z', 'E', 'R', 'T', 'Y', 'U', 'I', 'O', 'P'}, 
                                                {'1', '2', '3', '4', '5', '6', '7', '8', '9', '0'} };


            // Same scheme as the QWERTY update, with the AZERTY letters in row 1.
            for (int i = 0; i < row1Keys.GetLength(1); i++) m_board1Row1Keys[i].Character = row1Keys[(int)state, i];
            if (state == GKeyboardState.Normal)
            {
                char[] additionalRow1Key1 = new char[] { 'á', 'ä', 'â', 'à', 'æ', 'ã', 'å', 'ā' };
                m_board1Row1Keys[0].AddChar(additionalRow1Key1);

                char[] additionalRow1Key3 = new char[] { 'é', 'ë', 'ê', 'è', 'ę', 'ė', 'ē' };
                m_board1Row1Keys[2].AddChar(additionalRow1Key3);

                char[] additionalRow1Key7 = new char[] { 'ú', 'ü', 'û', 'ù', 'ū' };
                m_board1Row1Keys[6].AddChar(additionalRow1Key7);

                char[] additionalRow1Key8 = new char[] { 'í', 'ï', 'ì', 'î', 'į', 'ī' };
                m_board1Row1Keys[7].AddChar(additionalRow1Key8);

                char[] additionalRow1Key9 = new char[] { 'ó', 'ö', 'ô', 'ò', 'õ', 'œ', 'ø', 'ō' };
                m_board1Row1Keys[8].AddChar(additionalRow1Key9);
            }

            // ROW 2
            char[,] row2Keys = new char[,] { { 'q', 's', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm' }, 
                                             { 'Q', 'S', 'D', 'F', 'G', 'H', 'J', 'K', 'L', 'M' }, 
                                             { '`', '|', '_', '-', '%', '^', '*', '/', '&', '´' } };

            for (int i = 0; i < row2Keys.GetLength(1); i++) m_board1Row2Keys[i].Character = row2Keys[(int)state, i];
            // 'a' is back at row 1 index 0, so the accent border returns there and leaves row 2.
            m_board1Row1Keys[0].BorderStyle = BorderStyle.FixedSingle;
            m_board1Row2Keys[0].BorderStyle = BorderStyle.None;

            // ROW 3
            char[,] row3Keys = new char[,] { { ' ', 'w', 'x', 'c', 'v', 'b', 'n', ' ', ' '}, 
                                             { ' ', 'W', 'X', 'C', 'V', 'B', 'N', ' ', ' '}, 
                                             { ' ', '(', ')', '!', '#', '@', '{', ' ', ' '} };

            // Starts at 1 so Shift keeps its own state and label.
            for (int i = 1; i < row3Keys.GetLength(1); i++) m_board1Row3Keys[i].Character = row3Keys[(int)state, i];
            if (state == GKeyboardState.Normal)
            {
                char[] additionalRow3Key4 = new char[] { 'ç' };
                m_board1Row3Keys[3].AddChar(additionalRow3Key4);

                char[] additionalRow3Key7 = new char[] { 'ñ', 'ń' };
                m_board1Row3Keys[6].AddChar(additionalRow3Key7);
            }

            // ROW 4
            char[,] row4Keys = new char[,] { { ' ', ',', '.', ' ', ' ', ' '}, 
                                             { ' ', ';', '.', ' ', ' ', ' '}, 
                                             { ' ', ':', '}', ' ', ' ', ' '} };

            // Starts at 1 so Numeric is not overwritten.
            for (int i = 1; i < row4Keys.GetLength(1); i++) m_board1Row4Keys[i].Character = row4Keys[(int)state, i];


            // updates the Shift and Number key states
            switch (state)
            {
                // Keeps the toggle States consistent with the layout just written.
                case GKeyboardState.Normal:
                    m_board1Row3Keys[0].State = false;
                    m_board1Row4Keys[0].State = false;
                    break;
                case GKeyboardState.Shift:
                    m_board1Row3Keys[0].State = true;
                    m_board1Row4Keys[0].State = false;
                    break;
                case GKeyboardState.Numbers:
                    m_board1Row3Keys[0].State = false;
                    m_board1Row4Keys[0].State = true;
                    break;
            }
        }
        #region Mouse Events
        /// <summary>
        /// Gives an open accent popup first claim on the event. The first GKey in child-list order
        /// with a visible popup under the pointer handles it, and the canvas dispatch is skipped.
        /// The exact type check accepts GKey only, not subclasses.
        /// </summary>
        public override void OnMouseEvent(MouseEventArgs e)
        {
            if (this.Visible && this.Enable)
            {
                foreach (GControl c in m_controlList)
                {
                    if (c.GetType().Equals(typeof(GKey)))
                    {
                        GKey key = (GKey)c;
                        if (key.PopupVisible && key.HitTest(new Point(e.X, e.Y)))
                        {
                            c.OnMouseEvent(e);
                            return;
                        }
                    }
                }
            }
            base.OnMouseEvent(e);
        }

        /// <summary>
        /// Same popup-first routing as OnMouseEvent, for button presses.
        /// </summary>
        public override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Visible && this.Enable)
            {
                foreach (GControl c in m_controlList)
                {
                    if (c.GetType().Equals(typeof(GKey)))
                    {
                        GKey key = (GKey)c;
                        if (key.PopupVisible && key.HitTest(new Point(e.X, e.Y)))
                        {
                            c.OnMouseDown(e);
                            return;
                        }
                    }

                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Same popup-first routing, for releases, so a release over an open popup goes to its key.
        /// </summary>
        public override void OnMouseUp(MouseEventArgs e)
        {
            if (this.Visible && this.Enable)
            {
                foreach (GControl c in m_controlList)
                {
                    if (c.GetType().Equals(typeof(GKey)))
                    {
                        GKey key = (GKey)c;
                        if (key.PopupVisible && key.HitTest(new Point(e.X, e.Y)))
                        {
                            c.OnMouseUp(e);
                            return;
                        }
                    }
                }
            }

            base.OnMouseUp(e);
        }

        /// <summary>
        /// Raised after the canvas has dispatched a click inside the keyboard.
        /// </summary>
        public event EventHandler Clicked;

        public override void OnClick(MouseEventArgs e)
        {
            // A hidden or disabled keyboard ignores clicks completely, including the Clicked
            // event.
            if (!this.Visible || !this.Enable)
                return;


            // Counts and times only the base dispatch. The stopwatch is reset each click, so it
            // holds the latest duration.
            debug_clickCount++;
            debug_stopwatch.Reset();
            debug_stopwatch.Start();
            base.OnClick(e);
            debug_stopwatch.Stop();

            if (Clicked != null)
                Clicked(this, new EventArgs());
        }
        #endregion

        /// <summary>
        /// True only on a key. Points in the 2-pixel gaps return false even though they lie inside
        /// the canvas.
        /// </summary>
        public override bool HitTest(Point point)
        {
            foreach (GKey key in m_board1Row1Keys)
                if (key.HitTest(point))
                    return true;

            foreach (GKey key in m_board1Row2Keys)
                if (key.HitTest(point))
                    return true;

            foreach (GKey key in m_board1Row3Keys)
                if (key.HitTest(point))
                    return true;

            foreach (GKey key in m_board1Row4Keys)
                if (key.HitTest(point))
                    return true;

            return false;
        }

        #region Events & Delegates
        /// <summary>
        /// Gets or sets the acutall keyboard mapping
        /// </summary>
        public GKeyboardMap GKeyMapping
        {
            get { return m_keyMapping; }
            set
            {
                // Setting always redraws the Normal layout, even for the same value, so Shift and
                // Numeric are cleared.
                m_keyMapping = value;
                OnKeyMappingChange(new EventArgs());
            }
        }

        public override void OnBorderColorChanged(EventArgs e)
        {
            // Pushes the keyboard's border color onto every key in all four rows before the base
            // handling.
            foreach (GKey key in m_board1Row1Keys)
                key.BorderColor = this.BorderColor;

            foreach (GKey key in m_board1Row2Keys)
                key.BorderColor = this.BorderColor;

            foreach (GKey key in m_board1Row3Keys)
                key.BorderColor = this.BorderColor;

            foreach (GKey key in m_board1Row4Keys)
                key.BorderColor = this.BorderColor;

            base.OnBorderColorChanged(e);
        }

        public event EventHandler TextChanged;
        /// <summary>
        /// Fires when the text in the input buffer changes
        /// </summary>
        public virtual void OnTextChanged(EventArgs e)
        {
            // Stops the global DebugChrono2 on every text change, including Backspace, before
            // notifying subscribers.
            GLib.Globals.DebugChrono2.Stop();

            if (this.TextChanged != null)
                this.TextChanged(this, e);
        }

        public event EventHandler OkClicked;
        /// <summary>
        /// Fires when the OK key is clicked
        /// </summary>
        public virtual void OnOkClicked(EventArgs e)
        {
            if (this.OkClicked != null)
                this.OkClicked(this, e);
        }

        public event EventHandler CancelClicked;
        /// <summary>
        /// Fires when the CANCEL key is clicked
        /// </summary>
        public virtual void OnCancelClicked(EventArgs e)
        {
            if (this.CancelClicked != null)
                this.CancelClicked(this, e);
        }

        public event EventHandler PopupVisibleChanged;
        protected virtual void OnPopupVisibleChanged(EventArgs e)
        {
            if (this.PopupVisibleChanged != null)
                this.PopupVisibleChanged(this, e);
        }

        public event EventHandler KeyMappingChanged;
        protected virtual void OnKeyMappingChange(EventArgs e)
        {
            // Values other than AZERTY and QWERTY fall back to the AZERTY layout.
            switch (m_keyMapping)
            {
                case GKeyboardMap.AZERTY:
                    UpdateKeyboardAzerty(GKeyboardState.Normal);
                    break;
                case GKeyboardMap.QWERTY:
                    UpdateKeyboardQwerty(GKeyboardState.Normal);
                    break;
                default:
                    UpdateKeyboardAzerty(GKeyboardState.Normal);
                    break;
            }

            if (this.KeyMappingChanged != null)
                this.KeyMappingChanged(this, e);
        }
        #endregion

        #region Attributes
        /// <summary>
        /// Gets the text in the keyboard's input buffer
        /// Sets a text into the keyboard's input buffer
        /// </summary>
        public string Text
        {
            get { return m_text; }
            // Replaces the buffer without raising TextChanged. Later keys append to or trim the
            // new value.
            set { m_text = value; }
        }

        /// <summary>
        /// Sets the state of the keyboard
        /// </summary>
        public GKeyboardState State
        {
            set
            {
                // Applies the requested layout at once for the current mapping. Any mapping other
                // than AZERTY uses the QWERTY tables here.
                if (m_keyMapping.Equals(GKeyboardMap.AZERTY))
                    UpdateKeyboardAzerty(value);
                else
                    UpdateKeyboardQwerty(value);
            }
        }
        #endregion
    }
}
