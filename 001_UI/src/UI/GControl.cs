/*
 * Base for controls that have no window of their own and are painted on a FenrobexBox master, in
 * the master's client coordinates. Property setters store the value, call the matching On... hook
 * and then ask the master to repaint; without a master, repaint requests are dropped. OnPaint,
 * OnLocationChanged and OnSizeChanged keep the cached paint area equal to the location and size,
 * so overrides must call the base. OnMouseEvent, given each mouse move, uses HitTest to raise
 * enter, MouseMove and leave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI.Layout;

namespace GLib.UI
{
    /// <summary>
    /// Base of every control painted on a FenrobexBox. Coordinates are absolute (FenrobexBox client coordinates).
    /// </summary>
    public class GControl
    {
        #region Variables
        // Absolute drawing area, refreshed on every move, resize and paint.
        protected Rectangle m_paintArea;

        // Whether the control was visible when it was last painted (layouts route input only then).
        protected bool m_painted;

        /// <summary>
        /// Both default to true; Enable only changes how subclasses paint, and HitTest does not
        /// check it.
        /// </summary>
        protected bool m_visible = true;
        protected bool m_enable = true;

        // Whether the pointer is currently inside the control.
        protected bool m_mouseEnter;

        /// <summary>
        /// Parent is only stored here; X and Y consult it to tell whether the control sits in a
        /// GCanvas.
        /// </summary>
        private GControl m_parent;
        private FenrobexBox m_master;
        private bool m_focused;
        private Point m_location;
        private Size m_size;
        private Color m_backColor = Color.Transparent;
        private Color m_foreColor = Color.Black;
        private Color m_borderColor = Color.Black;
        private BorderStyle m_borderStyle = BorderStyle.None;
        private string m_name = "";
        private object m_object;
        /// <summary>
        /// Margins only widen ClientArea; they neither move nor resize the control, and changing
        /// them neither repaints nor raises events.
        /// </summary>
        private int m_marginLeft;
        private int m_marginRight;
        private int m_marginTop;
        private int m_marginBottom;
        #endregion

        #region Functions
        /// <summary>
        /// Clean memory.
        /// </summary>
        public virtual void Clear()
        {
        }

        /// <summary>
        /// Asks the master to repaint.
        /// </summary>
        public void Invalidate()
        {
            // Repaints the whole master rather than just this control; a control with no master
            // ignores the call.
            if (m_master != null)
                m_master.Invalidate();
        }

        /// <summary>
        /// Asks the master to repaint the given area.
        /// </summary>
        public void Invalidate(Rectangle area)
        {
            if (m_master != null)
                m_master.Invalidate(area);
        }

        /// <summary>
        /// Performs hit test.
        /// </summary>
        /// <param name="point">Point in FenrobexBox client coordinates.</param>
        public virtual bool HitTest(Point point)
        {
            // Tests location and size rather than the cached paint area, and fails for invisible
            // controls. Rectangle.Contains excludes the right and bottom edges: a control at
            // (10,10) of size 20x20 is hit at (29,29) but not at (30,10).
            return m_visible && new Rectangle(m_location, m_size).Contains(point);
        }

        private void UpdatePaintArea()
        {
            // The same rectangle HitTest uses, kept so that painting reads it without rebuilding
            // it.
            m_paintArea = new Rectangle(m_location, m_size);
        }
        #endregion

        #region Event Handlers
        public event MouseEventHandler Click;
        public event MouseEventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseLeave;
        public event EventHandler LocationChanged;
        public event EventHandler SizeChanged;
        public event EventHandler VisibleChanged;
        public event EventHandler FocusedChanged;

        /// <summary>
        /// Paints the background and the border.
        /// </summary>
        public virtual void OnPaint(PaintEventArgs e)
        {
            // Refreshed first so that subclasses painting after base.OnPaint see the current area.
            UpdatePaintArea();
            // Recorded even when invisible, so it always reflects the latest paint.
            m_painted = m_visible;
            if (!m_visible)
                return;

            // Transparent, the default, and Empty both mean no fill.
            if (m_backColor != Color.Transparent && m_backColor != Color.Empty)
                using (SolidBrush brush = new SolidBrush(m_backColor))
                    e.Graphics.FillRectangle(brush, m_paintArea);

            if (m_borderStyle != BorderStyle.None)
                using (Pen pen = new Pen(m_borderColor))
                    e.Graphics.DrawRectangle(pen, m_paintArea);
        }

        public virtual void OnClick(MouseEventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        public virtual void OnDoubleClick(MouseEventArgs e)
        {
            if (DoubleClick != null)
                DoubleClick(this, e);
        }

        public virtual void OnMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null)
                MouseDown(this, e);
        }

        public virtual void OnMouseUp(MouseEventArgs e)
        {
            if (MouseUp != null)
                MouseUp(this, e);
        }

        /// <summary>
        /// Called on every mouse move: tracks enter and leave, raises MouseMove while inside.
        /// </summary>
        public virtual void OnMouseEvent(MouseEventArgs e)
        {
            // The first move inside raises OnMouseEnter before MouseMove, and the first move
            // outside raises OnMouseLeave once. A control that turns invisible fails HitTest, so
            // the next move sends it a leave.
            if (HitTest(new Point(e.X, e.Y)))
            {
                if (!m_mouseEnter)
                {
                    m_mouseEnter = true;
                    OnMouseEnter(e);
                }
                if (MouseMove != null)
                    MouseMove(this, e);
            }
            else if (m_mouseEnter)
            {
                m_mouseEnter = false;
                OnMouseLeave(e);
            }
        }

        public virtual void OnMouseEnter(MouseEventArgs e)
        {
        }

        public virtual void OnMouseLeave(MouseEventArgs e)
        {
            if (MouseLeave != null)
                MouseLeave(this, e);
        }

        public virtual void OnLocationChanged(EventArgs e)
        {
            // The paint area is updated before handlers run, so LocationChanged handlers already
            // see the new area.
            UpdatePaintArea();
            if (LocationChanged != null)
                LocationChanged(this, e);
        }

        public virtual void OnSizeChanged(EventArgs e)
        {
            UpdatePaintArea();
            if (SizeChanged != null)
                SizeChanged(this, e);
        }

        public virtual void OnVisibleChanged(EventArgs e)
        {
            if (VisibleChanged != null)
                VisibleChanged(this, e);
        }

        protected virtual void OnFocusedChanged(EventArgs e)
        {
            if (FocusedChanged != null)
                FocusedChanged(this, e);
        }

        public virtual void OnBackColorChanged(EventArgs e)
        {
        }

        public virtual void OnForeColorChanged(EventArgs e)
        {
        }

        public virtual void OnBorderColorChanged(EventArgs e)
        {
        }

        public virtual void OnMasterChanged(EventArgs e)
        {
        }
        #endregion

        #region Properties
        public GControl Parent
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        /// <summary>
        /// Gets or sets the FenrobexBox the control is painted on.
        /// </summary>
        public FenrobexBox Master
        {
            get { return m_master; }
            set
            {
                // OnMasterChanged runs only on a real change, after the new master is stored.
                if (m_master != value)
                {
                    m_master = value;
                    OnMasterChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The Focused setter does not check this, so focus can still be set on a control that
        /// reports false.
        /// </summary>
        public virtual bool CanFocus
        {
            get { return false; }
        }

        public bool Focused
        {
            get { return m_focused; }
            set
            {
                if (m_focused != value)
                {
                    m_focused = value;
                    OnFocusedChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        public Point Location
        {
            get { return m_location; }
            set
            {
                // Assigning the same point does nothing; otherwise the hook runs and then the
                // repaint is requested.
                if (m_location != value)
                {
                    m_location = value;
                    OnLocationChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets X. Inside a canvas the other axis is handed on relative to the canvas, as the canvas expects.
        /// </summary>
        public int X
        {
            get { return m_location.X; }
            // Inside a GCanvas, the Y passed on is the current Y minus the canvas's Y: with a
            // canvas Y of 50 and a control Y of 80, the new location is (value, 30). Elsewhere Y
            // is kept as is.
            set { Location = new Point(value, (m_parent is GCanvas) ? m_location.Y - m_parent.Y : m_location.Y); }
        }

        public int Y
        {
            get { return m_location.Y; }
            // Mirror of X: inside a GCanvas, the X passed on is the control's X minus the canvas's
            // X.
            set { Location = new Point((m_parent is GCanvas) ? m_location.X - m_parent.X : m_location.X, value); }
        }

        public int Left
        {
            get { return X; }
            set { X = value; }
        }

        public int Top
        {
            get { return Y; }
            set { Y = value; }
        }

        public int Right
        {
            get { return X + Width; }
            // Moves the control so that its right edge lands on value; the width is unchanged.
            set { X = value - Width; }
        }

        /// <summary>
        /// Read-only, unlike Left, Top and Right.
        /// </summary>
        public int Bottom
        {
            get { return Y + Height; }
        }

        /// <summary>
        /// Sets both dimensions, then raises one size change, even for the same size: a container lays its
        /// children out again.
        /// </summary>
        public Size Size
        {
            get { return m_size; }
            set
            {
                // No equality check: assigning the current size still raises SizeChanged and
                // repaints.
                m_size = value;
                OnSizeChanged(EventArgs.Empty);
                Invalidate();
            }
        }

        public virtual int Width
        {
            get { return m_size.Width; }
            set
            {
                // Unlike Size, an equal value does nothing; changing Width and then Height raises
                // SizeChanged twice, where Size raises it once.
                if (m_size.Width != value)
                {
                    m_size.Width = value;
                    OnSizeChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        public virtual int Height
        {
            get { return m_size.Height; }
            set
            {
                if (m_size.Height != value)
                {
                    m_size.Height = value;
                    OnSizeChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        public bool Enable
        {
            get { return m_enable; }
            set
            {
                // Enable has no change event; a change only repaints.
                if (m_enable != value)
                {
                    m_enable = value;
                    Invalidate();
                }
            }
        }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                if (m_visible != value)
                {
                    // VisibleChanged is raised before the repaint; the paint area and m_painted
                    // catch up at the next paint.
                    m_visible = value;
                    OnVisibleChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Gets or sets user data.
        /// </summary>
        public object Object
        {
            get { return m_object; }
            set { m_object = value; }
        }

        public Color BackColor
        {
            get { return m_backColor; }
            set
            {
                if (m_backColor != value)
                {
                    m_backColor = value;
                    OnBackColorChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        public Color ForeColor
        {
            get { return m_foreColor; }
            set
            {
                if (m_foreColor != value)
                {
                    m_foreColor = value;
                    OnForeColorChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        public Color BorderColor
        {
            get { return m_borderColor; }
            set
            {
                if (m_borderColor != value)
                {
                    m_borderColor = value;
                    OnBorderColorChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        public BorderStyle BorderStyle
        {
            get { return m_borderStyle; }
            // Always repaints, even when the style is the same.
            set { m_borderStyle = value; Invalidate(); }
        }

        public Rectangle PaintArea
        {
            // The rectangle cached at the last paint, move or resize.
            get { return m_paintArea; }
        }

        /// <summary>
        /// Gets the outer box of the control: its area with its margins.
        /// </summary>
        public Rectangle ClientArea
        {
            // Example: a control at (10,20) of size 100x30, with margins left 5, right 5, top 2
            // and bottom 2, gives (5,18,110,34).
            get { return new Rectangle(X - m_marginLeft, Y - m_marginTop, Width + m_marginLeft + m_marginRight, Height + m_marginTop + m_marginBottom); }
        }

        public int MarginLeft
        {
            get { return m_marginLeft; }
            set { m_marginLeft = value; }
        }

        public int MarginRight
        {
            get { return m_marginRight; }
            set { m_marginRight = value; }
        }

        public int MarginTop
        {
            get { return m_marginTop; }
            set { m_marginTop = value; }
        }

        public int MarginBottom
        {
            get { return m_marginBottom; }
            set { m_marginBottom = value; }
        }
        #endregion
    }
}
