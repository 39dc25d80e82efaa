/*
 * Draws a drop-down list on top of the GText box: clicking the box opens a popup under it, the
 * popup shows a window of items starting at m_scrollIndex, and two arrow buttons on its right edge
 * move that window. OnPaint draws the popup and records each item's Bounds and Visible flag.
 * OnClick uses exactly those recorded values to find the picked item, so a click can only select
 * what the last paint showed. UpdatePopupSize measures item text through the Master's image, so
 * popup sizes stay unset until a Master exists; it reruns when items are added, the font changes
 * or the Master changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI
{
	public class GComboBox : GText
	{
        #region Structs

        /// <summary>
        /// Value type: a copy taken from m_items must be written back to the list for changes to
        /// Visible or Bounds to stick, as OnPaint does.
        /// </summary>
        public struct ItemData
        {
            public int Index;
            public string Text;
            public object Data;
            /// <summary>
            /// Screen area the item was last drawn in, only meaningful while Visible is true.
            /// </summary>
            public Rectangle Bounds;
            public bool Visible;

            public ItemData(string text, object data, int index)
            {
                Index       = index;
                Text        = text;
                Data        = data;
                Visible     = false;
                Bounds      = new Rectangle();
            }
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Index of the first item drawn in the popup; items before it are hidden. Opening the
        /// popup resets it to 0.
        /// </summary>
        private int                     m_scrollIndex;

        /// <summary>
        /// Widest measured item text in pixels; UpdatePopupSize only ever raises it and ClearItems
        /// sets it back to 0. It sets the popup width only when AutoSize is on.
        /// </summary>
        private int                     m_popupWidth;
        /// <summary>
        /// Number of text lines that fit in m_popupHeight, e.g. 100 / 16 = 6 with a 16-pixel line;
        /// it limits how far the down button scrolls.
        /// </summary>
        private int                     m_popupTotalItems;

        private bool                    m_popupVisible;

        /// <summary>
        /// Control width captured the first time AddItem or OnPaint runs while this is still 0;
        /// OnPaint never shrinks the box below it.
        /// </summary>
        private int                     m_initialWidth = 0;

        private bool                    m_autoSize;

        /// <summary>
        /// Copied into both button rectangles only in InitializeComponents.
        /// </summary>
        private Size                    m_scrollButtonSize      = new Size(20, 20);

        private Rectangle               m_scrollButtonUp        = new Rectangle();
        private Rectangle               m_scrollButtonDown      = new Rectangle();

        private ItemData                m_selectedItem;

        private List<ItemData>          m_items                 = new List<ItemData>();

        private int                     m_popupHeight           = 100;

        #endregion Attributes

        #region Constructors

        public GComboBox()
        {
            InitializeComponents();
        }
        #endregion

        #region methods
        private void InitializeComponents()
        {
            m_scrollButtonUp.Size   = m_scrollButtonSize;
            m_scrollButtonDown.Size = m_scrollButtonSize;
        }

        public void AddItem(string item)
        {
            AddItem(item, null);
        }

        public void AddItem(string item, object data)    
        {
            // Index is the list count before the add, so it equals the item's position while items
            // are only appended.
            m_items.Add(new ItemData(item, data, m_items.Count));

            if (m_initialWidth == 0)
            {
                m_initialWidth = this.Width;
            }

            UpdatePopupSize();
        }

        public void ClearItems()
        {
            m_items.Clear();
            // With the default struct, SelectedIndex reads 0 and SelectedItem.Text is null until a
            // new selection is made.
            m_selectedItem = new ItemData();
            m_scrollIndex = 0;
            m_popupWidth = 0;
        }

        private void PaintScrollBar(Graphics g)
        {
            PaintScrollBackground(g);
            PaintScrollUp(g);
            PaintScrollDown(g);
        }

        private void PaintScrollBackground(Graphics g) 
        {
            // Spans from the control's left edge to the right of the up button, and from the top
            // of the up button to the bottom of the down button, so the strip covers the popup and
            // both buttons.
            int width = m_scrollButtonUp.Right - Left;
            int height = m_scrollButtonDown.Bottom - m_scrollButtonUp.Top;

            using (SolidBrush brush = new SolidBrush(this.BackColor)) g.FillRectangle(brush, this.Left, this.Bottom, width, height);
            using (Pen pen = new Pen(this.BorderColor)) g.DrawRectangle(pen, this.Left - 1, this.Bottom, width + 2, height);
        }

        private void PaintScrollUp(Graphics g)
        {
            Point[] points = new Point[4];
            
            // Arrowhead pointing up: apex at top centre, bottom corners inset 10% of the width,
            // and a notch 20% of the height above the bottom middle. For a 20x20 button at
            // (100,50) the points are (110,50), (118,70), (110,66), (102,70). Height/2 serves as
            // the horizontal offset, which is the centre only for a square button.
            points[0] = new Point((m_scrollButtonUp.X) + (m_scrollButtonUp.Height / 2), m_scrollButtonUp.Y);
            points[1] = new Point(m_scrollButtonUp.Right - (int)(m_scrollButtonUp.Width * 0.1), m_scrollButtonUp.Bottom);
            points[2] = new Point((m_scrollButtonUp.X) +(m_scrollButtonUp.Height / 2), m_scrollButtonUp.Bottom - (int)(m_scrollButtonUp.Height * 0.2));
            points[3] = new Point(m_scrollButtonUp.Left + (int)(m_scrollButtonUp.Width * 0.1), m_scrollButtonUp.Bottom);
            
            using (SolidBrush brush = new SolidBrush(this.ForeColor)) g.FillPolygon(brush, points);
        }

        private void PaintScrollDown(Graphics g)
        {            
            Point[] points = new Point[4];

            // Mirror of the up arrow: top corners inset 10%, a notch 20% below the top middle, and
            // the apex at bottom centre.
            points[0] = new Point(m_scrollButtonDown.Left + (int)(m_scrollButtonDown.Width * 0.1), m_scrollButtonDown.Top);
            points[1] = new Point(m_scrollButtonDown.Left + m_scrollButtonDown.Width / 2, m_scrollButtonDown.Top + (int)(m_scrollButtonDown.Height * 0.2));
            points[2] = new Point(m_scrollButtonDown.Right - (int)(m_scrollButtonDown.Width * 0.1), m_scrollButtonDown.Top);
            points[3] = new Point(m_scrollButtonDown.Left + m_scrollButtonDown.Width / 2, m_scrollButtonDown.Bottom);
            
            using (SolidBrush brush = new SolidBrush(this.ForeColor)) g.FillPolygon(brush, points);
        }

        private void PaintNavBar(Graphics g, int height, Point location)
        {
            // Paint Nav Rectangle
            Rectangle navBar = new Rectangle(location.X, location.Y, 10, height);

            int rectangleSize = 5;

            int width = 2 * rectangleSize;
            Size navButtonSize = new Size(width, width);

            Point point = navBar.Location;

            
            Rectangle navButton = new Rectangle(point.X, navBar.Location.Y, navButtonSize.Width, navButtonSize.Height);
        }

        /// <summary>
        /// Update the width of the popup
        /// </summary>
        private void UpdatePopupSize()
        {
            if (Master == null)
                return;

            // Measuring needs a Graphics, taken here from the Master's backing image and disposed
            // at the end.
            Graphics g          = Graphics.FromImage(Master.Image);
            // Height of one line in the current font, used as the row height for
            // m_popupTotalItems.
            int lineHeight      = (int)g.MeasureString("A", m_font).Height;
            foreach (ItemData item in m_items)
            {
                SizeF size      = g.MeasureString(item.Text, m_font);
                int width       = (int)size.Width;

                if (width > m_popupWidth)
                {
                    m_popupWidth = width;
                }

                // Computed inside the loop, so with no items m_popupTotalItems keeps its previous
                // value.
                m_popupTotalItems = m_popupHeight / lineHeight;
            }
            g.Dispose();
        }

        protected override void OnFontChanged(System.EventArgs e)
        {
            UpdatePopupSize();
        }
        #endregion methods

        #region events
        public event EventHandler SelectedItemChanged;

        protected virtual void OnSelectedItemChanged(EventArgs e)
        {
            if (SelectedItemChanged != null)
                SelectedItemChanged(this, e);
        }

        #endregion events

        #region overridden
        /// <summary>
        /// Three cases. A closed popup opens at the top of the list. An open popup closes when the
        /// click lands on the box itself. Any other click picks the visible item under the pointer,
        /// sets Text, closes the popup and raises SelectedItemChanged. A click on no item leaves
        /// the popup open.
        /// </summary>
        public override void OnClick(MouseEventArgs e)
        {
            if (!m_popupVisible)
            {
                m_popupVisible      = true;
                m_scrollIndex       = 0;
            }
            else if (m_paintArea.Contains(new Point(e.X, e.Y)))
            {
                m_popupVisible = false;
            }
            else
            {
                foreach (ItemData item in m_items)
                {
                    if(item.Visible)
                    {
                        if(item.Bounds.Contains(new Point(e.X, e.Y)))
                        {
                            m_selectedItem          = item;
                            this.Text               = item.Text;
                            m_popupVisible          = false;

                            OnSelectedItemChanged(new EventArgs());
                            break;
                        }
                    }
                }
            }
            base.OnClick(e);
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            if (m_scrollButtonUp.Contains(new Point(e.X, e.Y)))
            {
                if (m_scrollIndex > 0)
                {
                    m_scrollIndex--;
                }
            }
            else if (m_scrollButtonDown.Contains(new Point(e.X, e.Y)))
            {
                // The last useful start index is Count minus the lines that fit: 10 items with 6
                // fitting allow m_scrollIndex 0 to 4.
                if(m_scrollIndex < m_items.Count - m_popupTotalItems)
                {
                    m_scrollIndex++;
                }
            }

            base.OnMouseDown(e);
        }

        public override void OnMasterChanged(EventArgs e)
        {
            // Update the popup width & height
            UpdatePopupSize();

            base.OnMasterChanged(e);
        }
        
        public override void OnPaint(PaintEventArgs e)
        {
            Graphics g      = e.Graphics;

            SizeF size      = g.MeasureString(SelectedItem.Text, m_font);
            int width       = (int)size.Width;

            if (m_initialWidth == 0)
            {
                m_initialWidth = this.Width;
            }

            // Box width follows the selected text: with m_initialWidth 80, a 95-pixel text makes
            // Width 105 (10 pixels of padding), while a 60-pixel text keeps 80.
            if (width > m_initialWidth)
            {
                this.Width = width + 10;
            }
            else
            {
                this.Width = m_initialWidth;
            }

            base.OnPaint(e);

            if (!m_popupVisible)
                return;

            // With AutoSize the popup is as wide as the widest item plus 10 pixels, otherwise as
            // wide as the box; the scroll buttons sit just right of that width.
            int popupWidth = m_autoSize ? m_popupWidth + 10 : this.Width;

            m_scrollButtonUp.X   = m_paintArea.Left   + popupWidth;
            m_scrollButtonUp.Y   = m_paintArea.Bottom;
            
            m_scrollButtonDown.X = m_paintArea.Left   + popupWidth;
            // The down button's top lies m_popupHeight below the popup top, so the item area ends
            // at its bottom.
            m_scrollButtonDown.Y = m_paintArea.Bottom + m_popupHeight;
                        
            PaintScrollBar(g);

            int borderMargin = 5;
            int x            = m_paintArea.Left + borderMargin;
            int y            = m_paintArea.Bottom + borderMargin;

            // Every item is revisited on each paint so the Visible and Bounds values that OnClick
            // relies on match what is on screen.
            for (int index = 0; index < m_items.Count; index++)
            {
                ItemData item   = m_items[index];

                SizeF itemSize  = g.MeasureString(m_items[index].Text, m_font);

                if (index < m_scrollIndex)
                {
                    item.Visible = false;
                }
                else if ( y + (int)itemSize.Height > m_scrollButtonDown.Bottom)
                {
                    // Items that would extend past the bottom of the down button are hidden; y
                    // advances only for drawn items.
                    item.Visible = false;
                }
                else
                {
                    item.Visible = true;
                    // The hit area spans the box's paint width, starting at the item's left
                    // margin.
                    item.Bounds  = new Rectangle(x, y, m_paintArea.Width, (int)itemSize.Height);

                    using (SolidBrush brush = new SolidBrush(this.ForeColor)) g.DrawString(item.Text, m_font, brush, x, y);

                    y += (int)(g.MeasureString(item.Text, m_font).Height);
                }
                // Writes the modified copy back, since ItemData is a struct.
                m_items[index] = item;
            }
        }

        public override bool HitTest(Point point)
        {
            // While the popup is open it reports a hit for every point, so points over the popup,
            // outside the box itself, count as this control's.
            if (m_popupVisible)
                return true;

            return base.HitTest(point);
        }
        #endregion overridden

        #region properties

        public bool AutoSize
        {
            get { return m_autoSize; }
            set { m_autoSize = value; }
        } 

        public Size ButtonSize
        {
            get { return m_scrollButtonSize; }
            set { m_scrollButtonSize = value; }
        }

        /// <summary>
        /// Returns the live list; items added through it bypass AddItem, so their Index and the
        /// popup width are not set for them.
        /// </summary>
        public List<ItemData> Items
        {
            get { return m_items; }
        }

        public int SelectedIndex
        {
            get { return m_selectedItem.Index; }
            set 
            {
                // Out-of-range values are ignored. Setting the index updates Text but does not
                // raise SelectedItemChanged.
                if (value >= 0 && value < m_items.Count)
                {
                    m_selectedItem = m_items[value];
                    this.Text = m_selectedItem.Text;
                }
            }
        }

        public ItemData SelectedItem
        {
            get { return m_selectedItem; }
        }

        /// <summary>
        /// Changing it moves the down button on the next paint, but m_popupTotalItems is recomputed
        /// only when UpdatePopupSize next runs.
        /// </summary>
        public int PopupHeigth
        {
            get { return m_popupHeight; }
            set { m_popupHeight = value; }
        }

        public bool PopupVisible
        {
            get { return m_popupVisible; }
            set { m_popupVisible = value; }
        }

        #endregion properties

    }
}
