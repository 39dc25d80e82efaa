/*
 * A numeric up-down control for a shock count. It steps by 1, 10 or 100 depending on the current
 * value, and pressing up at the maximum switches it into an infinite mode. InitializeComponents
 * adds a down button, a label column and an up button, in that order. The column holds a canvas
 * where the value text and an infinite-shock picture sit over each other, with the unit text
 * beneath. The increment and decrement hooks either pick a step and pass on to the base class, or
 * toggle infinite mode instead. Setting InfiniteShocks swaps which overlay is shown, sets the
 * value to -1 while infinite, repaints and raises InfiniteShocksChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using GLib.UI;
using GLib.UI.Layout;

using ShockMaster.Screens.Library;

namespace ShockMaster.Screens.Controls
{
    public class ShockControl : UpDownControl
    {
        /// <summary>
        /// Holds the value text and the infinite picture in the same 60-pixel area; only one of the
        /// two is visible at a time.
        /// </summary>
        private GCanvas  m_canvas;
        private GPictureBox m_maxShocks;
        private bool m_infiniteShocks;

        public ShockControl()
        {
        }

        protected override void InitializeComponents()
        {
            m_down                  = new GButton(Application.Style.ButtonValueDown);
            m_down.PushButton       = true;
            m_down.MarginLeft       = 10;
            m_down.MarginRight      = 10;
            m_down.Click           += new MouseEventHandler(m_down_Click);
            m_down.MouseDown       += new MouseEventHandler(m_down_MouseDown);
            m_down.MouseUp         += new MouseEventHandler(m_down_MouseUp);
            m_down.MouseLeave      += new MouseEventHandler(m_down_MouseLeave);
            this.Add(m_down);

            m_labels                = new GVLayout();
            m_labels.Width          = 200;
            this.Add(m_labels);

            m_canvas                = new GCanvas();
			m_canvas.Size			= new Size(m_labels.Width, 60);
            m_labels.Add(m_canvas);

            m_valueLabel            = new GText(m_curValue.ToString(m_valueFormat));
            m_valueLabel.Location   = new Point(0,0);
            m_valueLabel.Size       = new Size(m_labels.Width, 60);
            m_valueLabel.Font       = Globals.Font_Size_4;
            m_valueLabel.ForeColor  = Application.Style.BackGrndColor4;
            m_valueLabel.TextAlignment = GContentAlignment.MiddleCenter;
            m_canvas.Add(m_valueLabel);

            // Starts hidden and is only shown by OnInfiniteShocksChanged when infinite mode turns
            // on.
            m_maxShocks = new GPictureBox("InfiniteShock", Bitmaps.ButtonState.Normal, Bitmaps.MainPDB);
            m_maxShocks.X = (m_labels.Width - m_maxShocks.Width)/2;
            m_maxShocks.Y = (m_labels.Height - m_maxShocks.Height)/2;
            m_maxShocks.Visible = false;
            m_canvas.Add(m_maxShocks);


            m_unitLabel                 = new GText(m_unit);
            m_unitLabel.Size            = new Size(m_labels.Width, 20);
            m_unitLabel.Font            = Globals.Font_Size_3;
            m_unitLabel.ForeColor       = Application.Style.BackGrndColor4;
            m_unitLabel.TextAlignment   = GContentAlignment.MiddleCenter;
            m_labels.Add(m_unitLabel);

            m_up                    = new GButton(Application.Style.ButtonValueUp);
            m_up.PushButton         = true;
            m_up.MarginLeft         = 10;
            m_up.MarginRight        = 10;
            m_up.Click             += new MouseEventHandler(m_up_Click);
            m_up.MouseDown         += new MouseEventHandler(m_up_MouseDown);
            m_up.MouseUp           += new MouseEventHandler(m_up_MouseUp);
            m_up.MouseLeave        += new MouseEventHandler(m_up_MouseLeave);
            this.Add(m_up);
        }

        protected override void UpdateWidth()
        {
            // The column gets whatever width the two buttons leave, and each child is then given
            // that width. The picture is re-centred over the resized canvas.
            m_labels.Width = Width - m_up.ClientArea.Width - m_down.ClientArea.Width;
            m_canvas.Width = m_labels.Width;
            m_valueLabel.Width = m_labels.Width;
            m_unitLabel.Width = m_labels.Width;

            m_maxShocks.X = (m_labels.Width - m_maxShocks.Width)/2;
            m_maxShocks.Y = (m_canvas.Height - m_maxShocks.Height)/2;
        }
        
        //Called before value is changed
        protected override void OnBeforeIncrement(EventArgs e)
        {
            // At or above the maximum, an up press enters infinite mode instead of changing the
            // value, and the base increment is not called. Once infinite, further up presses do
            // nothing.
            if (m_curValue >= this.m_maxValue && !this.InfiniteShocks)
            {
                this.InfiniteShocks = true;
            }
            else if(!this.InfiniteShocks)
            {
           
                // The step depends on the value before the press. From 1–9 it is 1, from 10–99 it
                // is 10, and otherwise it is 100, so pressing up at 10 asks for a step of 10.
                if(m_curValue >=1 && m_curValue < 10)
                {
                    m_stepValue = 1;
                }
                else if(m_curValue >= 10 && m_curValue < 100)
                {
                    m_stepValue = 10;
                }
                else
                {
                    m_stepValue = 100;
                }

                base.OnBeforeIncrement(e);
            }

        }

        //Called before value is changed
        protected override void OnBeforeDecrement(EventArgs e)
        {
            // A down press in infinite mode brings the value back to the maximum rather than
            // decrementing it. ValueChanged is raised explicitly here because the base decrement
            // is skipped.
            if(this.InfiniteShocks)
            {
                this.Value = m_maxValue;
                this.InfiniteShocks = false;
                this.OnValueChanged(new EventArgs());
            }
            else
            {
                // The ranges are shifted one up from the increment's, so a press from 10 uses step
                // 1 (towards 9) and one from 100 uses step 10 (towards 90). This mirrors the
                // decades on the way up.
                if(m_curValue > 1 && m_curValue <= 10)
                {
                    m_stepValue = 1;
                }
                else if(m_curValue > 10 && m_curValue <= 100)
                {
                    m_stepValue = 10;
                }
                else
                {
                    m_stepValue = 100;
                }
                base.OnBeforeDecrement(e);
            }

        }

        public event EventHandler InfiniteShocksChanged;
        protected virtual void OnInfiniteShocksChanged(EventArgs e)
        {
            // The flag is read only after the setter has stored it. Value -1 marks the infinite
            // state in the numeric value while the picture replaces the number.
            if(this.m_infiniteShocks)
            {
                m_maxShocks.Visible = true;
                m_valueLabel.Visible = false;
                Value = -1;
            }
            else
            {
                m_maxShocks.Visible = false;
                m_valueLabel.Visible = true;
            }

            this.Invalidate(PaintArea);

            if(InfiniteShocksChanged != null)
            {
                InfiniteShocksChanged(this, e);
            }
        }
        public bool InfiniteShocks
        {
            get
            {
                return this.m_infiniteShocks;
            }
            set
            {
                // The change handler runs on every set, even when the value is unchanged, so
                // listeners may receive repeated notifications.
                m_infiniteShocks = value;
                OnInfiniteShocksChanged(new EventArgs());
            }
        }
    }
}
