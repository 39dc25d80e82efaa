using System;
using System.Windows.Forms;
using System.Drawing;

namespace GLib.UI.Layout
{
    /// <summary>
    /// Layout that stacks its children from left to right with their margins, centred vertically.
    /// Its width grows with its children.
    /// </summary>
    public class GHLayout : GLayout
    {
        /// <summary>
        /// Add a control at the right end.
        /// </summary>
        public override void Add(GControl control)
        {
            Width += control.ClientArea.Width;
            base.Add(control);
            PlaceControls();
        }

        /// <summary>
        /// Places the children from the left border.
        /// </summary>
        protected void PlaceControls()
        {
            int x = X;
            foreach (GControl control in m_controlList)
            {
                control.Location = new Point(x + control.MarginLeft, Y + (Height - control.ClientArea.Height) / 2 + control.MarginTop);
                x += control.ClientArea.Width;
            }
        }

        protected override void OnControlSizeChanged(object sender, EventArgs e)
        {
            int width = 0;
            foreach (GControl control in m_controlList)
                width += control.ClientArea.Width;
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
