/*
 * Drives a FenrobexBox from test code by calling its protected paint and mouse handlers through
 * reflection, and pumps the WinForms message loop so timers and queued events run on the test
 * thread. Down, Up, Click and DoubleClick build on one another, moving the real cursor where
 * needed before a handler runs. Exceptions raised in event handlers are caught by a
 * ThreadException handler and thrown again from the next DoEvents, so they fail the running test.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GLib.UI;

namespace ShockMaster.Tests
{
    /// <summary>
    /// Drives a FenrobexBox as a user does: paints it and sends it mouse input at a point.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Holds at most one pending handler exception; a later one overwrites an earlier one not
        /// yet thrown.
        /// </summary>
        static Exception s_eventException;

        // An exception in an event handler fails the test that raised it, instead of closing every form.
        static Ui()
        {
            System.Windows.Forms.Application.ThreadException += delegate(object s, System.Threading.ThreadExceptionEventArgs e) { s_eventException = e.Exception; };
        }

        static void DoEvents()
        {
            System.Windows.Forms.Application.DoEvents();
            // The exception is taken and cleared before it is thrown, so it fails only one test.
            Exception exception = s_eventException;
            s_eventException = null;
            if (exception != null)
                throw new Exception("event handler failed", exception);
        }

        public static FenrobexBox NewBox()
        {
            // A borderless form at the screen origin with an 800 by 480 client area holds the box,
            // so box points start at the form's client corner.
            Form form = new Form();
            form.FormBorderStyle = FormBorderStyle.None;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(0, 0);
            form.ClientSize = new Size(800, 480);
            FenrobexBox box = new FenrobexBox();
            box.Image = new Bitmap(800, 480);
            box.Size = new Size(800, 480);
            form.Controls.Add(box);
            form.Show();
            return box;
        }

        public static void Paint(FenrobexBox box)
        {
            // Only what OnPaint does to the box matters here; the bitmap is thrown away.
            Snapshot(box).Dispose();
        }

        /// <summary>Paints the box as the screen shows it.</summary>
        public static Bitmap Snapshot(FenrobexBox box)
        {
            Bitmap bitmap = new Bitmap(box.Width, box.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
                Invoke(box, "OnPaint", new PaintEventArgs(g, box.ClientRectangle));
            return bitmap;
        }

        public static void Down(FenrobexBox box, Point p)
        {
            // The pointer moves there first, as a finger does.
            Cursor.Position = box.PointToScreen(p);
            DoEvents();
            Paint(box);
            Invoke(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        public static void Up(FenrobexBox box, Point p)
        {
            Invoke(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Invoke(box, "OnClick", EventArgs.Empty);
        }

        public static void Click(FenrobexBox box, Point p)
        {
            Down(box, p);
            Up(box, p);
        }

        public static void Click(FenrobexBox box, int x, int y)
        {
            Click(box, new Point(x, y));
        }

        public static void DoubleClick(FenrobexBox box, Point p)
        {
            Click(box, p);
            Cursor.Position = box.PointToScreen(p);
            Invoke(box, "OnDoubleClick", EventArgs.Empty);
        }

        /// <summary>Lets the WinForms timers run for the given time.</summary>
        public static void Wait(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // WinForms timers only tick while messages are pumped on this thread, so the loop
            // pumps every 10 ms until the time has passed, possibly one round longer.
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        static void Invoke(FenrobexBox box, string method, EventArgs e)
        {
            // The On* handlers are protected, hence NonPublic; the parameter type looked up is the
            // argument's runtime type, so PaintEventArgs finds OnPaint and MouseEventArgs the
            // mouse handlers. If no such method exists, GetMethod returns null and the call
            // throws.
            typeof(FenrobexBox).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() == typeof(EventArgs) ? typeof(EventArgs) : e.GetType() }, null)
                .Invoke(box, new object[] { e });
        }
    }
}
