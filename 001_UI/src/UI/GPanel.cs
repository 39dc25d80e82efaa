using GLib.UI.Layout;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI
{
    /// <summary>
    /// Modal popup panel: a header with the title, shown centred on its box above every other control.
    /// </summary>
    public class GPanel : GCanvas
    {
        #region Variables

        // Panel member variables.
        private const int m_headerHeight = 40;
        /// <summary>
        /// Keeps the box after Hide sets Master to null, so Show can attach to the same box again.
        /// </summary>
        private GCanvas m_header;
        /// <summary>
        /// The title uses the panel's colours the other way round: its background follows ForeColor
        /// and its text follows BackColor.
        /// </summary>
        private GText m_title;
        /// <summary>
        /// Set only by Show, Hide and the Active setter. Nothing here reads it.
        /// </summary>
        private bool m_active;
        private FenrobexBox m_box;

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="master">Contains a reference to the master picture box.</param>
        public GPanel(FenrobexBox master)
        {
            // Check for master.
            if (master == null) return;

            // Assign variables as provided.
            Master = master;
            // A second reference to the box, so it survives Hide clearing Master.
            m_box = master;

            // Create the header.
            m_header = new GCanvas();
            m_header.Location = new Point(0, 0);
            // The header is sized before the default size is applied. OnSizeChanged keeps its
            // width equal to the panel's width afterwards.
            m_header.Width = Width;
            m_header.Height = m_headerHeight;
            Add(m_header);

            // Create the title text.
            m_title = new GText();
            // The title shares the header's origin and its 40-pixel height, so MiddleLeft centres
            // it vertically in the strip.
            m_title.Location = new Point(0, 0);
            m_title.Height = m_headerHeight;
            m_title.MarginLeft = 5;
            m_title.TextAlignment = GContentAlignment.MiddleLeft;
            m_title.Text = "Title";
            Add(m_title);

            // Set the borders.
            BorderStyle = BorderStyle.FixedSingle;//call before you set the designer width/height for the panel

            // Default size.
            Width = 100;
            Height = 50;
        }

        /// <summary>
        /// Shows the popup window.
        /// </summary>
        public void Show()
        {
            // Take back the master that Hide released.
            if (Master == null)
                Master = m_box;

            // Centre the panel on the box.
            X = (Master.Width - Width) / 2;
            // Centred on the box. For example, a box 400 wide and a panel 100 wide give X = 150. A
            // panel wider than the box gets a negative X.
            Y = (Master.Height - Height) / 2;


            // Set the modal panel as this one.
            Master.ModalPanel = this;
            // The box holds one modal panel at a time. Showing this panel replaces any other.
            m_active = true;
        }

        /// <summary>
        /// Hides the popup window.
        /// </summary>
        public void Hide()
        {
            // Hide panel.
            if (Master != null)
            {
                // Reference and disable the modal panel.
                Master.ModalPanel = null;

                // Set master.
                Master = null;

                // Flag the panel as inactive.
                m_active = false;
            }
        }

        #region Event Handlers
        /// <summary>
        /// Font changed event handler.
        /// </summary>
        public event EventHandler FontChanged;

        /// <summary>
        /// Virtual font changed event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        public virtual void OnFontChanged(EventArgs e)
        {
            // Handle the event.
            if (FontChanged != null)
            {
                FontChanged(this, e);
            }
        }

        /// <summary>
        /// Called when size changes.
        /// </summary>
        /// <param name="e">Event datas.</param>
        public override void OnSizeChanged(EventArgs e)
        {
            // Set the header width.
            m_header.Width = Width;

            // Process background behavior.
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Called when the foreground color has changed.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        public override void OnForeColorChanged(EventArgs e)
        {
            // Change the header color.
            m_header.BackColor = ForeColor;

            // Change the title color.
            m_title.BackColor = ForeColor;

            // Process foreground behavior.
            base.OnForeColorChanged(e);
        }

        /// <summary>
        /// Called when the background color has changed.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        public override void OnBackColorChanged(EventArgs e)
        {
            // Change the background of the title color.
            m_title.ForeColor = BackColor;

            // Process background behavior.
            base.OnBackColorChanged(e);
        }

        /// <summary>
        /// Called when graphics are needed to paint.
        /// </summary>
        /// <param name="e">Event datas.</param>
        public override void OnPaint(PaintEventArgs e)
        {
            // Parent behavior.
            base.OnPaint(e);

            // Draw an extra line if we need to.
            if (BorderStyle != BorderStyle.None && ForeColor != Color.Transparent)
                using (Pen pen = new Pen(ForeColor))
                    e.Graphics.DrawRectangle(pen, m_paintArea);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        public Font Font
        {
            get { return m_title.Font; }
            // The font belongs to the title. Setting it lets the title re-layout and also raises
            // this panel's FontChanged.
            set { m_title.Font = value; OnFontChanged(new EventArgs()); }
        }

        /// <summary>
        /// Gets or sets the title caption.
        /// </summary>
        public string Title
        {
            get { return m_title.Text; }
            set { m_title.Text = value; }
        }

        /// <summary>
        /// Gets or sets the header height.
        /// </summary>
        public int HeaderHeight
        {
            get { return m_header.Height; }
            // Resizes only the header. The title keeps the 40-pixel height set in the constructor.
            set { m_header.Height = value; }
        }

        /// <summary>
        /// Gets whether or not this panel is active and visible.
        /// </summary>
        public bool Active
        {
            get { return m_active; }
            // Writes the flag without touching Master.ModalPanel. Show and Hide change both
            // together.
            set { m_active = value; }
        }
        #endregion
    }
}
