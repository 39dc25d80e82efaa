/*
 * Shows a menu entry as a vertical stack: a picture from a picture database, chosen by key, above
 * a centered multi-line caption. Pointer events set a pressed flag, and each change to that flag
 * goes through UpdateImage, which switches the picture between its pressed and normal states. The
 * State setter lets callers drive the same flag.
 */
using System.Drawing;
using System.Windows.Forms;
using ShockMaster;
using GLib.UI;
using GLib.UI.Layout;
using GLib.Util;

namespace ShockMaster.Screens.Controls
{
    public class MenuItem : GVLayout
    {
        private Image m_normal;
        private Image m_pressed;

        private GPictureBox m_pictureBox;
        private GText m_text;

        private bool m_state;

        // Constructors
        public MenuItem(string key, GPictureDb db)
        {
            // The picture starts in the normal state, which matches the flag's default of false.
            m_pictureBox = new GPictureBox(key, Bitmaps.ButtonState.Normal, db);
            m_pictureBox.MarginBottom = 5;
            Add(m_pictureBox);

            m_text = new GText();
            // The caption is 45 wider than the picture. For example, a 100-wide picture gives a
            // 145-wide caption, while the item's own width is set to 100 below.
            m_text.Width = m_pictureBox.Width + 45;
            m_text.Height = 45;
            m_text.TextAlignment = GContentAlignment.MiddleCenter;
            m_text.ForeColor = Application.Style.BackGrndColor4;
            m_text.MultiLine = true;
            m_text.ScrollBars = false;
            m_text.Font = Globals.Font_Size_0;
            Add(m_text);

            // The item's width comes from the picture alone, not from the wider caption.
            this.Width = m_pictureBox.Width;
        }

        // Events
        public override void OnMouseDown(MouseEventArgs e)
        {
            // The flag and image change before the base handler runs, so the pressed image is
            // already showing when the event reaches the base class.
            m_state = true;
            UpdateImage();

            base.OnMouseDown(e);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            m_state = false;
            UpdateImage();

            base.OnMouseUp(e);
        }

        /// <summary>
        /// Leaving clears the pressed look, so an item dragged off while the button is held does
        /// not stay pressed.
        /// </summary>
        public override void OnMouseLeave(MouseEventArgs e)
        {
            m_state = false;
            UpdateImage();

            base.OnMouseLeave(e);
        }

        // Handlers
        private void UpdateImage()
        {
            if (m_state)
            {
                // Pressed color
                m_pictureBox.SetImageState(Bitmaps.ButtonState.Pressed);
            }
            else
            {
                // Normal color
                m_pictureBox.SetImageState(Bitmaps.ButtonState.Normal);
            }
        }

        public Image Normal
        {
            get { return m_normal; }
            set { m_normal = value; }
        }

        public Image Pressed
        {
            get { return m_pressed; }
            set { m_pressed = value; }
        }

        public string Label
        {
            get { return m_text.Text; }
            set { m_text.Text = value; }
        }

        public bool State
        {
            get { return m_state; }
            set 
            {
                m_state = value;
                UpdateImage();
            }
        }

        /// <summary>
        /// Setting this replaces the caption width chosen in the constructor.
        /// </summary>
        public int LabelWidth
        {
            get { return m_text.Width; }
            set { m_text.Width = value; }
        }
    }
}
