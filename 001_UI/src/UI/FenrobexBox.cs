using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI;

namespace GLib.UI
{
    /// <summary>
    /// PictureBox that paints its GControls over its Image in one offscreen pass. It routes mouse
    /// input to them or, while a modal panel is shown, only to the last panel pushed.
    /// </summary>
    public class FenrobexBox : PictureBox
    {
        #region Variables
        //Contains the list of controls painted on the box.
        private List<GControl> m_controlList;

        //Number of graphics changes
        private int m_count;

        //Contains a list of controls that can be focused (not all controls, but just those that take user input)
        private List<GControl> m_focusableControl;

        //The current modal panel (usually used for pause or message boxes). Only the last panel added to the list is considered at any one time.
        private List<GPanel> m_modalPanel;

        //Contains whether the graphics were changed during rendering
        private bool m_graphicsChanged;

        //Contains the screenshot touch zone
        private Rectangle m_screenShotTouchZone;

        //Contains whether or not to take a screenshot and at what location
        private bool m_takeScreenShot;
        private string m_screenShotFilePath = "";

        //Simulates a screen flash effect for taking a picture
        private bool m_screenShotWhiteScreen;
        private Timer m_screenShotTimer;

        //Invalidate control functionality
        private bool m_doInvalidate;
        #endregion

        #region Constructor
        public FenrobexBox()
        {
            m_controlList = new List<GControl>();
            m_focusableControl = new List<GControl>();
            m_modalPanel = new List<GPanel>();
            m_graphicsChanged = false;
            m_count = 0;

            // Create the screenshot flashing simulation timer
            m_screenShotTimer = new Timer();
            m_screenShotTimer.Interval = 500;
            m_screenShotTimer.Enabled = false;
            m_screenShotTimer.Tick += new EventHandler(ScreenShotTimer_Tick);
        }
        #endregion

        #region Functions
        /// <summary>
        /// Adds a GControl to the FenrobexBox.
        /// </summary>
        /// <param name="control">GControl to add.</param>
        public void Add(GControl control)
        {
            // Controls added here are top-level, with no parent and this box as master. Nothing
            // checks for duplicates, so a control added twice is painted and fed input twice.
            control.Parent = null;
            control.Master = this;
            m_controlList.Add(control);
            AddFocusableControl(control);
        }

        /// <summary>
        /// Asks the FenrobexBox to take a screenshot on the next render.
        /// </summary>
        public void TakeScreenshot()
        {
            // Handle screenshot mechanism
            if (!m_takeScreenShot)
            {
                // Only flags the request. The capture happens in the next OnPaint, so a repaint is
                // needed before any file is written.
                m_takeScreenShot = true;
            }
        }

        /// <summary>
        /// Called from the screenshot timer for the flashing effect.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenShotTimer_Tick(object sender, EventArgs e)
        {
            // Ends the white flash 500 ms after the capture and repaints without it.
            m_screenShotTimer.Enabled = false;
            m_screenShotWhiteScreen = false;
            Invalidate();
        }

        /// <summary>
        /// Attempts to save the passed image to the screenshot directory.
        /// </summary>
        /// <param name="screen">Bitmap image to save.</param>
        private void SaveScreenshot(Bitmap screen)
        {
            // Nothing is saved, and no error is raised, unless ScreenShotFilePath names an
            // existing directory.
            if (!System.IO.Directory.Exists(m_screenShotFilePath))
                return;

            // Named by local time down to milliseconds. A second shot in the same millisecond
            // overwrites the first, since the file is opened with FileMode.Create.
            string screenshotOnly = "screenshot_" + System.DateTime.Now.ToString("yyyyMMdd_HHmmssfff");
            string filePath = m_screenShotFilePath + "\\" + screenshotOnly + ".jpg";

            // Save the screenshot to the given directory
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                // Encoded to JPEG in memory first, then copied to the file in one write.
                screen.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                using (var outStream = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
                {
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    stream.WriteTo(outStream);
                }
            }
        }

        /// <summary>
        /// Handles whether or not to invalidate the control.
        /// </summary>
        public void HandleInvalidate()
        {
            // Mouse handlers only set the flag. The box repaints when HandleInvalidate is called,
            // at most once per batch of input.
            if (m_doInvalidate)
            {
                Invalidate();
                m_doInvalidate = false;
            }
        }

        /// <summary>
        /// Flags the control for invalidation.
        /// </summary>
        public void DoInvalidate()
        {
            m_doInvalidate = true;
        }

        /// <summary>
        /// Adds a focusable control to the list of GControls that take user input.
        /// </summary>
        /// <param name="control">GControl to add.</param>
        public void AddFocusableControl(GControl control)
        {
            // Add the control to the focus list.
            if (control.CanFocus)
            {
                // Only controls with CanFocus join the list and get the handler that keeps at most
                // one of them focused.
                m_focusableControl.Add(control);
                // Handle the focus changing events
                control.FocusedChanged += new EventHandler(Control_FocusedChanged);
            }
        }

        /// <summary>
        /// Event handler for when a button gains focus.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event data.</param>
        private void Control_FocusedChanged(object sender, EventArgs e)
        {
            GControl focusedControl = (GControl)sender;
            if (focusedControl.Focused)
            {
                // Unfocusing the others raises their FocusedChanged and re-enters this handler,
                // which does nothing for a control that lost focus.
                foreach(GControl control in m_focusableControl)
                {
                    if (!control.Equals(focusedControl))
                        control.Focused = false;
                }
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Event handler for when a screenshot has finished being taken.
        /// </summary>
        public event EventHandler ScreenShotReady;

        /// <summary>
        /// Virtual event method for when a screenshot has finished being taken.
        /// </summary>
        /// <param name="e">Event Arguments.</param>
        protected virtual void OnScreenShotReady(EventArgs e)
        {
            // Handle the event.
            if (ScreenShotReady != null) 
            {
                ScreenShotReady(this, e);
            }
        }

        /// <summary>
        /// Graphics horse. Handles all the painting and positioning for every control. 
        /// </summary>
        /// <param name="e">Event Args.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // With no controls, the PictureBox paints itself as usual.
            if (m_controlList.Count == 0)
            {
                base.OnPaint(e);
                return;
            }

            // Setup the global bitmap.
            using (Bitmap backup = new Bitmap(Width, Height))
            {
                // Fast Draw + no flickering is enabled by using an offscreen bitmap.
                using (Graphics g = Graphics.FromImage(backup))
                {
                    // Everything is composed on a new bitmap the size of the box and copied to the
                    // screen once, so no half-drawn frame shows.
                    g.DrawImage(Image, 0, 0);
                    //Draw the control list.
                    Rectangle controlRect;
                    // Controls are painted in the order they were added, so later ones cover
                    // earlier ones. Only those meeting the clip rectangle are painted; the others
                    // keep the paint area and painted flag from their last paint.
                    foreach (GControl control in m_controlList)
                    {
                        controlRect = new Rectangle(control.X, control.Y, control.Width, control.Height);
                        if (e.ClipRectangle.IntersectsWith(controlRect))
                            control.OnPaint(new PaintEventArgs(g, controlRect));
                    }

                    // Draw the modal panel, if it exists.
                    if (m_modalPanel.Count > 0)
                    {
                        // Only the topmost modal panel is drawn, and after all controls, so it
                        // covers them.
                        Rectangle modalRect = new Rectangle(ModalPanel.X, ModalPanel.Y, ModalPanel.Width, ModalPanel.Height);
                        m_modalPanel.Last().OnPaint(new PaintEventArgs(g, modalRect));
                    }

                    // Take screenshot if the system has requested a screenshot to be taken.
                    if (m_takeScreenShot)
                    {
                        // Cleared first, so one request writes at most one file.
                        m_takeScreenShot = false;

                        // Tell the system to stimulate a photograph.
                        m_screenShotWhiteScreen = true;
                        // Enable the screenshot toggleTimer
                        m_screenShotTimer.Enabled = true;
                        // Saved before the white fill below is drawn, so the file holds the screen
                        // without the flash.
                        SaveScreenshot(backup);

                        // Raise the image has been taken event
                        OnScreenShotReady(new EventArgs());
                    }

                    // Draw the photograph effect.
                    if (m_screenShotWhiteScreen)
                    {
                        // Every paint until the timer ticks is white over the whole box.
                        Rectangle rect = new Rectangle(0, 0, backup.Width, backup.Height);
                        g.FillRectangle(
                            Brushes.White,
                            rect);
                    }

                    // The whole bitmap is copied, whatever the clip rectangle.
                    e.Graphics.DrawImage(backup, 0, 0);
                }
            }
        }

        /// <summary>
        /// Paints the background of FenrobexBox.
        /// </summary>
        /// <param name="e">Event Args.</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Called when the size of FenrobexBox has changed. Store the screen shot touch zone in the lower right corner.
        /// </summary>
        /// <param name="e">Event Args.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A 20 x 20 square in the bottom-right corner, recomputed on every resize.
            m_screenShotTouchZone = new Rectangle(Width - 20, Height - 20, 20, 20);
        }

        /// <summary>
        /// Performs mouse move events.
        /// </summary>
        /// <param name="e">MouseEvent Args.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Modal panel 
            if (m_modalPanel.Count > 0)
            {
                // Pass event on controls.
                m_modalPanel.Last().OnMouseEvent(e);
            }
            else
            {
                // Pass event on controls.
                foreach (GControl control in m_controlList)
                {
                    // Every enabled control gets the move without a hit test, because a control
                    // needs moves outside itself to notice the pointer leaving. While a modal
                    // panel is shown, it gets all moves instead.
                    if (control.Enable)
                        control.OnMouseEvent(e);
                }
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Performs mouse up events.
        /// </summary>
        /// <param name="e">MouseEvent Args.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Modal panel  
            if (m_modalPanel.Count > 0)
            {
                // Pass event on controls
                m_modalPanel.Last().OnMouseUp(e);
            }
            else
            {
                // Pass event on controls.
                foreach (GControl control in m_controlList)
                {
                    // Only enabled controls under the pointer get the release, while a modal panel
                    // gets it wherever it happens.
                    if (control.Enable)
                        if (control.HitTest(new Point(e.X, e.Y)))
                            control.OnMouseUp(e);
                }
            }

            // Only flags a repaint, which HandleInvalidate carries out.
            DoInvalidate();

            base.OnMouseUp(e);
        }

        /// <summary>
        /// Performs mouse down events.
        /// </summary>
        /// <param name="e">MouseEvent Args.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Modal panel  
            if (m_modalPanel.Count > 0)
            {
                // Pass event on controls
                m_modalPanel.Last().OnMouseDown(e);
            }
            else
            {
                // Pass event on controls.
                foreach (GControl control in m_controlList)
                {
                    if (control.Enable)
                        if (control.HitTest(new Point(e.X, e.Y)))
                            control.OnMouseDown(e);
                }
            }

            DoInvalidate();
            
            base.OnMouseDown(e);
        }
        
        /// <summary>
        /// Performs click events.
        /// </summary>
        /// <param name="e">Event Args.</param>
        protected override void OnClick(EventArgs e)
        {
            // Click carries no position, so the pointer is read now and turned into client
            // coordinates, and controls get it with no button and a click count of 0. A click
            // outside the modal panel is dropped, and nothing beneath the panel receives it.
            Point pos = PointToClient(MousePosition);

            // Modal panel  
            if (m_modalPanel.Count > 0)
            {
                // Check and pass event on all focused controls
                if (m_modalPanel.Last().HitTest(pos))
                    m_modalPanel.Last().OnClick(new MouseEventArgs(MouseButtons.None, 0, pos.X, pos.Y, 0));
            }
            else
            {
                // Pass event on controls.
                foreach (GControl control in m_controlList)
                {
                    // Every enabled control under the pointer gets the click, so overlapping
                    // controls all receive it.
                    if (control.Enable)
                        if (control.HitTest(pos))
                            control.OnClick(new MouseEventArgs(MouseButtons.None, 0, pos.X, pos.Y, 0));
                }
            }

            DoInvalidate();
            
            base.OnClick(e);
        }

        /// <summary>
        /// Performs double click events.
        /// </summary>
        /// <param name="e">Event Args.</param>
        protected override void OnDoubleClick(EventArgs e)
        {
            Point pos = PointToClient(MousePosition);

            // Modal panel  
            if (m_modalPanel.Count > 0)
            {
                // Check and pass event on all focused controls
                if (m_modalPanel.Last().HitTest(pos))
                    m_modalPanel.Last().OnDoubleClick(new MouseEventArgs(MouseButtons.None, 0, pos.X, pos.Y, 0));
            }
            else
            {
                // Pass event on controls.
                foreach (GControl control in m_controlList)
                {
                    if (control.Enable)
                        if (control.HitTest(pos))
                            control.OnDoubleClick(new MouseEventArgs(MouseButtons.None, 0, pos.X, pos.Y, 0));
                }
            }

            DoInvalidate();

            base.OnDoubleClick(e);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets/sets whether or not the graphics were changed since the last rendering.
        /// </summary>
        public bool GraphicsChanged
        {
            set
            {
                // m_count goes up on every true written, repeated or not.
                m_graphicsChanged = value;
                if (m_graphicsChanged)
                    m_count++;
            }
            get
            {
                return m_graphicsChanged;
            }
        }
        /// <summary>
        /// Gets/sets the modal panel.
        /// </summary>
        public GPanel ModalPanel
        {
            get
            {
                // Last() throws when no modal panel is shown, so read this only while one is.
                return m_modalPanel.Last();
            }
            set
            {
                // Acts as a stack: a panel pushes, null pops the top one, and popping an empty
                // stack does nothing. A panel pushed twice must be popped twice.
                if (value == null)
                {
                    if (m_modalPanel.Count > 0)
                        m_modalPanel.RemoveAt(m_modalPanel.Count - 1);
                }
                else
                {
                    // Add the last panel to the list.
                    m_modalPanel.Add(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the screenshot file path.
        /// </summary>
        public string ScreenShotFilePath
        {
            get { return m_screenShotFilePath; }
            set { m_screenShotFilePath = value; }
        }
        #endregion
    }
}
