/*
 * Implements one key of an on-screen keyboard, drawn from its style and raising Click when it
 * should type. Push keys, the default, look pressed while held and click on release; toggle keys
 * flip State on click. A key with alternates arms an 800 ms timer on press. If the timer ticks, a
 * row of alternate cells opens above the key, HitTest grows to cover the row, and a later release
 * on a cell types that alternate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI.Keyboard
{
    /// <summary>
    /// A key of the on-screen keyboard. A long press shows its accented alternates in a popup above it.
    /// </summary>
    public class GKey : GControl
    {
        #region Member Variables
        private char m_character;
        private string m_label;
        private GKeyStyle m_style;
        private Font m_font;
        private bool m_pushButton = true;
        private bool m_state;
        private bool m_pressed;
        private char[] m_alternates;
        private bool m_popupVisible;
        /// <summary>
        /// Marks the release that ends the long press, so that this release leaves the popup open.
        /// </summary>
        private bool m_popupJustShown;
        private Timer m_longPressTimer;
        private static readonly Font m_defaultFont = new Font(FontFamily.GenericSansSerif, 12.0f);
        #endregion

        #region Constructors
        public GKey(char c, GKeyStyle style)
        {
            m_character = c;
            m_style = style;
            m_longPressTimer = new Timer();
            // Milliseconds a key with alternates must be held before the popup opens.
            m_longPressTimer.Interval = 800;
            m_longPressTimer.Enabled = false;
            m_longPressTimer.Tick += new EventHandler(LongPressTimer_Tick);
        }
        #endregion

        #region Functions
        /// <summary>
        /// Sets the alternates shown on a long press.
        /// </summary>
        public void AddChar(char[] alts)
        {
            m_alternates = alts;
        }

        private Rectangle AlternateArea(int index)
        {
            // Cell i sits i key widths to the right of the key, one key height above it with a 2
            // px gap: a 40x40 key at (100,200) puts cell 1 at (140,158).
            return new Rectangle(X + index * Width, Y - Height - 2, Width, Height);
        }

        private int HitAlternate(Point point)
        {
            if (m_alternates != null)
                for (int i = 0; i < m_alternates.Length; i++)
                    if (AlternateArea(i).Contains(point))
                        return i;
            // Returns -1 when the point is on no cell or the key has no alternates.
            return -1;
        }

        private void SetPopupVisible(bool visible)
        {
            if (m_popupVisible != visible)
            {
                m_popupVisible = visible;
                OnPopupVisibleChanged(EventArgs.Empty);
                // Repaints the whole master, which also covers the cells drawn outside the key's
                // own area.
                Invalidate();
            }
        }

        private void LongPressTimer_Tick(object sender, EventArgs e)
        {
            m_longPressTimer.Enabled = false;
            // Cleared so that the release ending the long press does not also type the key's own
            // character.
            m_pressed = false;
            m_popupJustShown = true;
            SetPopupVisible(true);
        }

        private void DrawCell(Graphics g, Rectangle area, string text, Color back)
        {
            using (SolidBrush backBrush = new SolidBrush(back))
                g.FillRectangle(backBrush, area);
            // An Empty style colour falls back to black. The font falls back from the key's own
            // font to the style's, then to a shared 12 pt sans serif.
            Color textColor = (m_style.TextColor == Color.Empty) ? Color.Black : m_style.TextColor;
            Font font = m_font ?? m_style.Font ?? m_defaultFont;
            using (StringFormat format = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(textColor))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                g.DrawString(text, font, textBrush, area, format);
            }
        }
        #endregion

        #region Event Handlers
        public event EventHandler PopupVisibleChanged;

        protected virtual void OnPopupVisibleChanged(EventArgs e)
        {
            if (PopupVisibleChanged != null)
                PopupVisibleChanged(this, e);
        }

        public override bool HitTest(Point point)
        {
            // While the popup is open, points on its cells count as hits on this key.
            return base.HitTest(point) || (m_popupVisible && HitAlternate(point) >= 0);
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            // With the popup open, a press neither shows the key pressed nor starts the timer;
            // only the following release acts.
            if (!m_popupVisible)
            {
                // Toggle keys never look pressed from holding; their down look comes from State.
                m_pressed = m_pushButton;
                if (m_alternates != null && m_alternates.Length > 0)
                    m_longPressTimer.Enabled = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            m_longPressTimer.Enabled = false;
            Point point = new Point(e.X, e.Y);

            // A release on a cell types that alternate. Otherwise, the release that ended the long
            // press keeps the popup open, and a later release closes it and raises Click with the
            // key's own character if it lands on the key.
            if (m_popupVisible)
            {
                int index = HitAlternate(point);
                if (index >= 0)
                {
                    // Type the chosen alternate.
                    char character = m_character;
                    // The field is written rather than Character, because that setter would drop
                    // the alternates. Click handlers see the alternate, and the key's own
                    // character is restored afterwards; the popup is hidden before Click is
                    // raised.
                    m_character = m_alternates[index];
                    SetPopupVisible(false);
                    // Called on the base to skip the toggle flip in the override.
                    base.OnClick(e);
                    m_character = character;
                }
                else if (!m_popupJustShown)
                {
                    SetPopupVisible(false);
                    if (base.HitTest(point))
                        base.OnClick(e);
                }
                m_popupJustShown = false;
                base.OnMouseUp(e);
                return;
            }

            // Captured before clearing: leaving the key or a long press clears m_pressed, so such
            // releases type nothing.
            bool wasPressed = m_pressed;
            m_pressed = false;
            Invalidate();
            base.OnMouseUp(e);
            if (m_pushButton && wasPressed)
                base.OnClick(e);
        }

        public override void OnClick(MouseEventArgs e)
        {
            // Push keys raise Click on release; toggles flip their state before Click.
            if (!m_pushButton)
            {
                m_state = !m_state;
                Invalidate();
                base.OnClick(e);
            }
        }

        public override void OnMouseLeave(MouseEventArgs e)
        {
            m_longPressTimer.Enabled = false;
            if (m_pressed)
            {
                m_pressed = false;
                Invalidate();
            }
            base.OnMouseLeave(e);
        }

        public override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!Visible)
                return;

            Graphics g = e.Graphics;
            // Push keys look down while held, and toggle keys while State is on.
            bool down = m_pressed || m_state;
            GButtonStyle button = m_style.Button;
            if (button.NormalImage != null)
            {
                Image image = button.NormalImage;
                if (!Enable && button.DisabledImage != null)
                    image = button.DisabledImage;
                else if (down && button.ClickedImage != null)
                    image = button.ClickedImage;
                g.DrawImage(image, m_paintArea);
            }
            else
            {
                Color back = !Enable ? m_style.DisabledBackColor : (down ? m_style.PressedBackColor : m_style.NormalBackColor);
                DrawCell(g, m_paintArea, m_label ?? m_character.ToString(), back);
            }

            // Drawn again after the face so that the border stays over the image or fill.
            if (BorderStyle != BorderStyle.None)
                using (Pen border = new Pen(BorderColor))
                    g.DrawRectangle(border, m_paintArea);

            if (m_popupVisible)
            {
                // Cells use the pressed colour and the key's border colour.
                for (int i = 0; i < m_alternates.Length; i++)
                {
                    DrawCell(g, AlternateArea(i), m_alternates[i].ToString(), m_style.PressedBackColor);
                    using (Pen border = new Pen(BorderColor))
                        g.DrawRectangle(border, AlternateArea(i));
                }
            }
        }
        #endregion

        #region Properties
        public GKeyStyle Style
        {
            get { return m_style; }
            set { m_style = value; Invalidate(); }
        }

        /// <summary>
        /// Gets or sets the character typed by the key; setting it drops the alternates.
        /// </summary>
        public char Character
        {
            get { return m_character; }
            set
            {
                m_character = value;
                m_alternates = null;
                Invalidate();
            }
        }

        /// <summary>
        /// Sets a text shown in place of the character.
        /// </summary>
        public string Label
        {
            get { return m_label; }
            set { m_label = value; Invalidate(); }
        }

        public Font Font
        {
            get { return m_font; }
            set { m_font = value; Invalidate(); }
        }

        public bool PushButton
        {
            get { return m_pushButton; }
            set { m_pushButton = value; }
        }

        public bool State
        {
            get { return m_state; }
            // Setting State repaints but, unlike a toggle click, raises no Click.
            set { m_state = value; Invalidate(); }
        }

        public bool PopupVisible
        {
            get { return m_popupVisible; }
        }
        #endregion
    }
}
