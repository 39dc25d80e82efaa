using System;
using System.Windows.Forms;
using System.Drawing;

namespace GLib.UI.Layout
{
    /// <summary>
    /// Layout that stacks its children from top to bottom with their margins, centred horizontally.
    /// It grows to hold its children.
    /// </summary>
    public class GVLayout : GLayout
    {
        /// <summary>
        /// Add a control at the bottom.
        /// </summary>
        public override void Add(GControl control)
        {
            base.Add(control);
            FitControls();
        }

        /// <summary>
        /// Places the children from the top border.
        /// </summary>
        protected void PlaceControls()
        {
            int y = Y;
            foreach (GControl control in m_controlList)
            {
                // Centres the client area in the layout width, then shifts it by the left margin.
                // For example, Width 100, client width 60 and MarginLeft 4 give X + 24.
                control.Location = new Point(X + (Width - control.ClientArea.Width) / 2 + control.MarginLeft, y + control.MarginTop);
                // Each child advances y by its client-area height only, so margins move that child
                // but not the ones below it.
                y += control.ClientArea.Height;
            }
        }

        protected override void OnControlSizeChanged(object sender, EventArgs e)
        {
            FitControls();
        }

        /// <summary>
        /// Grows to hold the children, then places them.
        /// </summary>
        private void FitControls()
        {
            int height = 0;
            foreach (GControl control in m_controlList)
                height += control.ClientArea.Height;
            // Height only grows. A smaller total, including zero when there are no children,
            // leaves it unchanged.
            if (height > Height)
                Height = height;
            PlaceControls();
        }

        public override void OnLocationChanged(EventArgs e)
        {
            PlaceControls();
            base.OnLocationChanged(e);
        }

        public override void OnSizeChanged(EventArgs e)
        {
            PlaceControls();
            base.OnSizeChanged(e);
        }

        public override void OnPaint(PaintEventArgs e)
        {
            // Children paint after the layout, so they draw on top of it.
            base.OnPaint(e);
            if (Visible)
            {
                foreach (GControl control in m_controlList)
                    control.OnPaint(e);
            }
        }
    }
}
