using GLib.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI.Layout
{
    /// <summary>
    /// Canvas panel for control placement by absolute position.
    /// </summary>
    public class GCanvas : GLayout
    {
        // Parent layout location. Must be managed by the parent during LocationChanged event.
        protected List<Point> m_controlLocations = new List<Point>();

        // Internal loop prevention while propagating absolute location.
        protected bool m_ignoreLocationChange;

        /// <summary>
        /// Clean memory.
        /// </summary>
        public override void Clear()
        {
            // Both lists are indexed together, so stored locations are emptied along with the
            // control list that base.Clear empties.
            m_controlLocations.Clear();
            base.Clear();
        }

        /// <summary>
        /// Add a control.
        /// </summary>
        /// <param name="control">Control to add.</param>
        public override void Add(GControl control)
        {
            // Store the control parent  location.
            m_controlLocations.Add(control.Location);

            // Compute the control absolute location.
            control.Location = new Point(control.X + X, control.Y + Y);

            // Detect location changes.
            control.LocationChanged += new EventHandler(Control_LocationChanged);

            // Call parent.
            base.Add(control);
        }

        /// <summary>
        /// Called when a control location is changed.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event datas.</param>
        private void Control_LocationChanged(object sender, EventArgs e)
        {
            // Ignore internal location change.
            if (m_ignoreLocationChange)
                return;

            // Find control location changed
            GControl ctrl = (GControl)sender;

            // Ignore next location changes.
            m_ignoreLocationChange = true;

            // Search control 
            for (int i = 0; i < m_controlList.Count; i++)
            {
                // Index i is also valid in m_controlLocations because Add appends to both lists
                // together. A sender not in this canvas changes nothing.
                if (m_controlList[i].Equals(ctrl))
                {
                    // Update
                    m_controlLocations[i] = ctrl.Location;
                    // This assignment raises LocationChanged again. The flag set above makes that
                    // call return, so the canvas offset is added only once.
                    ctrl.Location = new Point(ctrl.X + X, ctrl.Y + Y);
                    break;
                }
            }

            // Re-start detection location changes.
            m_ignoreLocationChange = false;
        }

        /// <summary>
        /// Called when canvas location has changed.
        /// </summary>
        /// <param name="e">Event datas.</param>
        public override void OnLocationChanged(EventArgs e)
        {
            // Ignore next location changes.
            m_ignoreLocationChange = true;

            // Compute absolute locations of each control.
            for (int i = 0; i < m_controlList.Count; i++)
            {
                GControl control = m_controlList[i];
                Point location = m_controlLocations[i];
                // The stored relative location plus the canvas position gives the absolute one: a
                // child stored at (10,5) on a canvas at (100,50) goes to (110,55).
                control.Location = new Point(location.X + X, location.Y + Y);
            }

            // Parent behavior.
            base.OnLocationChanged(e);

            // Re-enable location changes. 
            m_ignoreLocationChange = false;
        }


        /// <summary>
        /// Called when the drawing surface is created.
        /// </summary> 
        /// <param name="e">Painting datas.</param>
        public override void OnPaint(PaintEventArgs e)
        {
            // Ignore next location changes.
            m_ignoreLocationChange = true;

            // Parent behavior.
            base.OnPaint(e);

            // Refresh control list.
            if (Visible)
            {
                // The flag stays set while children paint, so any location change during painting
                // is not saved as a new relative position.
                foreach (GControl control in m_controlList)
                    control.OnPaint(e);
            }

            // Re-enable location changes. 
            m_ignoreLocationChange = false;
        }
    }
}
