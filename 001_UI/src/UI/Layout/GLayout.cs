using GLib.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI.Layout
{
    public class GLayout : GControl
    {
        // Control List.
        protected List<GControl> m_controlList;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GLayout()
        {
            // Init listes.
            m_controlList = new List<GControl>();
        }

        /// <summary>
        /// Default destructor.
        /// </summary>
        ~GLayout()
        {
            // The finalizer runs Clear, so the children are cleared when the layout is collected.
            Clear();
        }

        /// <summary>
        /// Clean memory.
        /// </summary>
        public override void Clear()
        {
            // Each child is cleared and its slot nulled before the list itself is emptied.
            for (int i = 0; i < m_controlList.Count; i++)
            {
                m_controlList[i].Clear();
                m_controlList[i] = null;
            }

            // Clean list.
            m_controlList.Clear();

            // Clean surfaces.
            base.Clear();
        }

        /// <summary>
        /// Add a GControl child to the layout.
        /// </summary>
        /// <param name="control">Control to add.</param>
        public virtual void Add(GControl control)
        {
            // Update layout reference.
            control.Parent = this;

            // Sync master.
            control.Master = Master;

            // Subclasses override OnControlSizeChanged to react to a child's resize; GHLayout uses
            // it to refit.
            control.SizeChanged += new EventHandler(OnControlSizeChanged);

            // Add the control to the list.
            m_controlList.Add(control);

            // Update master focusable control list.
            if (Master != null)
                Master.AddFocusableControl(control);
        }

        /// <summary>
        /// Only direct children get a border; children of nested layouts are left unchanged.
        /// </summary>
        public void ShowControlBorders()
        {
            ShowControlBorders(Color.Red);
        }

        public void ShowControlBorders(Color color)
        {
            for (int i = 0; i < m_controlList.Count; i++)
            {
                m_controlList[i].BorderColor = color;
                m_controlList[i].BorderStyle = BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// This does nothing by default, so a plain GLayout ignores child size changes.
        /// </summary>
        protected virtual void OnControlSizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when a mouse button is pressed.
        /// </summary>
        /// <param name="e">Mouse event datas.</param>
        public override void OnMouseDown(MouseEventArgs e)
        {
            // Pass event on controls.
            if (Enable && m_painted)
            {
                // Clicks reach children only once this layout is enabled and has been painted.
                // Every enabled child whose HitTest holds receives the event, in the order they
                // were added, so overlapping children all get it.
                foreach (GControl control in m_controlList)
                {
                    if (control.Enable)
                        if (control.HitTest(new Point(e.X, e.Y)))
                            control.OnMouseDown(e);
                }
            }
            // The layout's own handling runs even when the children were skipped.
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Called when a mouse button is released.
        /// </summary>
        /// <param name="e">Mouse event datas.</param>
        public override void OnMouseUp(MouseEventArgs e)
        {
            // Pass event on controls.
            if (Enable && m_painted)
            {
                foreach (GControl control in m_controlList)
                {
                    if (control.Enable)
                        if (control.HitTest(new Point(e.X, e.Y)))
                            control.OnMouseUp(e);
                }
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Called when a single click event occurs
        /// </summary>
        /// <param name="e">Mouse event datas.</param>
        public override void OnClick(MouseEventArgs e)
        {
            // Pass event on controls.
            if (Enable && m_painted)
            {
                foreach (GControl control in m_controlList)
                {
                    if (control.Enable)
                        if (control.HitTest(new Point(e.X, e.Y)))
                            control.OnClick(e);
                }
            }
            base.OnClick(e);
        }

        /// <summary>
        /// Called whene button is (double) clicked.
        /// </summary>
        /// <param name="e">Mouse event datas.</param>
        public override void OnDoubleClick(MouseEventArgs e)
        {
            // Pass event on controls.
            if (Enable && m_painted)
            {
                foreach (GControl control in m_controlList)
                {
                    if (control.Enable)
                        if (control.HitTest(new Point(e.X, e.Y)))
                            control.OnDoubleClick(e);
                }
            }
            base.OnDoubleClick(e);
        }

        /// <summary>
        /// Called when the mouse pointer is over the control
        /// </summary>
        /// <param name="e">Mouse event datas.</param>
        public override void OnMouseEvent(MouseEventArgs e)
        {
            // Pass event on controls.
            if (Enable && m_painted)
            {
                // No hit test is done here, so every enabled child receives pointer events even
                // when the pointer is outside it.
                foreach (GControl control in m_controlList)
                {
                    if (control.Enable)
                        control.OnMouseEvent(e);
                }
            }
            base.OnMouseEvent(e);
        }

        /// <summary>
        /// Performs hit test.
        /// </summary>
        /// <param name="point">Point position.</param>
        /// <returns>True if point is insinde the control.</returns>
        public override bool HitTest(Point point)
        {
            // The point is tested directly against ClientArea, in the same coordinates used for
            // the children's locations.
            return ClientArea.Contains(point);
        }

        /// <summary>
        /// Performs management of master change.
        /// </summary>
        /// <param name="e">Event datas.</param>
        public override void OnMasterChanged(EventArgs e)
        {
            // Every child takes the new master, and is registered with it only when that master is
            // not null.
            foreach (GControl control in m_controlList)
            {
                // Synchronize with layout
                control.Master = Master;

                // Register the focusable controls with the master.
                if (Master != null) Master.AddFocusableControl(control);
            }
            base.OnMasterChanged(e);
        }
    }
}
