/*
 * A list row canvas with an icon on the left, a single-line truncating label, and optional
 * separator lines above and below. When the row is selected and its text does not fit, a
 * one-second timer shows a popup with the full text. Any mouse event on the row or deselection
 * hides the popup. Size and icon changes re-run UpdateControl, which lays out the icon and label.
 * Colour, master and font changes are passed through to the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib;
using GLib.UI;
using GLib.UI.Layout;

namespace ShockMaster.Screens.Library
{
    public class LibraryItemLayout : GCanvas
    {
        private GPictureBox m_picture;
        private GText       m_text;
        private GText       m_popupText;
        
        private bool        m_drawBottomLine;
        private bool        m_drawTopLine;
        private bool        m_selected;
        private Timer       m_popupTimer;
        
        public LibraryItemLayout()
        {
            m_picture   = new GPictureBox();
            m_picture.Location = new Point(15,0);
            this.Add(m_picture);

            m_text      = new GText();
            m_text.ForeColor = Application.Style.BackGrndColor4;
            m_text.Font = Globals.Font_Size_2;
            // The height here is only provisional; UpdateControl resets it to the row height
            // whenever the size changes.
            m_text.Height = this.Height;
            m_text.TextAlignment = GContentAlignment.MiddleLeft;
            m_text.Width = 500;
            m_text.Truncate = true;
            this.Add(m_text);

            m_popupText = new GText();
            // The negative Y puts the auto-sized, padded popup partly above the row's top edge.
            m_popupText.Location = new Point(50,-10);
            m_popupText.ForeColor = Application.Style.BackGrndColor4;
            m_popupText.BackColor = Application.Style.BackGrndColor3;

            m_popupText.Font = Globals.Font_Size_1;
            m_popupText.Visible = false;
            m_popupText.AutoSize = true;
            m_popupText.Padding = 20;
            m_popupText.TextAlignment = GContentAlignment.TopLeft;
            this.Add(m_popupText);
        }

        private void m_popupTimer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the popup appear only once per selection. The full
            // text is copied at tick time, so it reflects any change made during the wait.
            m_popupTimer.Enabled = false;

            m_popupText.Text = m_text.Text;
            m_popupText.Visible = true;
            this.Invalidate();
        }

        private void UpdateControl()
        {
            // Centres the icon vertically and starts the label after a 15-pixel margin, the icon
            // and another 15 pixels. With a 40-pixel icon in a 600-pixel row, the label sits at X
            // 70 and is 530 pixels wide.
            m_picture.Y = (this.Height - m_picture.Height)/2;
            m_text.X = 15 + m_picture.Width + 15;
            m_text.Y = 0;
            m_text.Height = this.Height;
            m_text.Width = this.Width - 15 - m_picture.Width - 15;
        }

        public override void OnPaint(PaintEventArgs e)
        {
            // The separator lines use BackGrndColor3 at 1 pixel along the client area's top and
            // bottom edges. They are drawn before base.OnPaint is called.
            if (m_visible)
            {
                if (m_drawTopLine)
                {
                    int left = this.ClientArea.Left;
                    int right = this.ClientArea.Right;
                    int top = this.ClientArea.Top;
                    int y = this.ClientArea.Top;
                    
                    using (Pen pen = new Pen(Application.Style.BackGrndColor3, 1))
                        e.Graphics.DrawLine(pen, left, top, right, y);
                }
                if (m_drawBottomLine)
                {
                    int left = this.ClientArea.Left;
                    int right = this.ClientArea.Right;
                    int y = this.ClientArea.Bottom;
                    int bottom = this.ClientArea.Bottom;

                    using (Pen pen = new Pen(Application.Style.BackGrndColor3, 1))
                        e.Graphics.DrawLine(pen, left, y, right, bottom);
                }
            }

            base.OnPaint(e);
        }

        public override void OnForeColorChanged(EventArgs e)
        {
            m_text.ForeColor = this.ForeColor;
            base.OnForeColorChanged (e);
        }

        public override void OnBackColorChanged(EventArgs e)
        {
            m_text.BackColor = this.BackColor;
            base.OnBackColorChanged (e);
        }

        public override void OnMasterChanged(EventArgs e)
        {
            // Only the label is given the new master and notified; the picture and popup are not.
            m_text.Master = Master;
            m_text.OnMasterChanged (e);
            base.OnMasterChanged (e);
        }

        public override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged (e);
            UpdateControl();
        }

        public override void OnMouseEvent(MouseEventArgs e)
        {
            // Any mouse activity on the row dismisses an open popup, but it does not stop a
            // pending timer.
            m_popupText.Visible = false;
            base.OnMouseEvent (e);
        }

        public virtual void OnSelectedChanged(EventArgs e)
        {
            // A popup is only scheduled when the row is selected and the label reports its text as
            // truncated. An earlier timer is disposed before a new one is created, so reselecting
            // never leaves two timers running.
            if (m_selected && m_text.IsTruncated)
            {
                if (m_popupTimer != null)
                    m_popupTimer.Dispose();
                m_popupTimer = new Timer();
                m_popupTimer.Interval = 1000;
                m_popupTimer.Enabled = true;
                m_popupTimer.Tick += new EventHandler(m_popupTimer_Tick);
            }
            else
            {
                // The timer may still be null here if the row was never selected with truncated
                // text.
                if(m_popupTimer != null)
                {
                    m_popupTimer.Enabled = false;                   
                }
                m_popupText.Visible = false;
            }
        }

        public virtual void OnPictureChanged(EventArgs e)
        {
            UpdateControl();
        }


        public bool BottomLine
        {
            get{ return m_drawBottomLine;  }
            // Setting this only changes what the next paint draws; it does not trigger a repaint.
            set{ m_drawBottomLine = value; }
        }

        public bool TopLine
        {
            get{ return m_drawTopLine;  }
            set{ m_drawTopLine = value; }
        }
 
        public bool Selected 
        {
            get{ return m_selected;  }
            // Every set reruns the popup logic, so setting true again restarts the one-second
            // wait.
            set
            {
                m_selected = value;
                OnSelectedChanged(new EventArgs());
            }
        }

        public Image Icon
        {
            get{ return m_picture.Image;  }
            set
            {
                // Replacing the icon re-lays out the row, because the label's position and width
                // depend on the icon's width.
                m_picture.Image = value;
                OnPictureChanged(new EventArgs());
            }
        }

        public string Text
        {
            get{ return m_text.Text;  }
            // Changing the text does not recheck truncation; the popup decision is only made when
            // Selected is set.
            set{ m_text.Text = value;  }
        }

        public Font Font
        {
            get{ return m_text.Font;  }
            set{ m_text.Font = value;  }
        }

        public override int Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
            }
        }
    }
}
