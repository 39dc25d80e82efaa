using System;
using System.Windows.Forms;
using System.Drawing;

namespace GLib.UI.Layout
{
    /// <summary>
    /// Layout that stacks its children from left to right with their margins, centred vertically.
    /// It grows to hold its children.
    /// </summary>
    public class GHLayout : GLayout
    {
        /// <summary>
        /// Add a control at the right end.
        /// </summary>
        public override void Add(GControl control)
        {
            base.Add(control);
            // Fitting runs after base.Add so the new child is already in the list and counted in
            // the width.
            FitControls();
        }

        /// <summary>
        /// Places the children from the left border.
        /// </summary>
        protected void PlaceControls()
        {
            int x = X;
            foreach (GControl control in m_controlList)
            {
                // The child is centred vertically, then shifted by MarginTop: Height 40 with a
                // child height of 20 gives Y + 10 + MarginTop.
                control.Location = new Point(x + control.MarginLeft, Y + (Height - control.ClientArea.Height) / 2 + control.MarginTop);
                // The next child starts after this child's ClientArea width.
                x += control.ClientArea.Width;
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
            int width = 0;
            foreach (GControl control in m_controlList)
                width += control.ClientArea.Width;
            // The layout only grows to fit; it never shrinks when children get smaller or
            // narrower.
            if (width > Width)
                Width = width;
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
            base.OnPaint(e);
            if (Visible)
            {
                foreach (GControl control in m_controlList)
                    control.OnPaint(e);
            }
        }
    }
}
