/*
 * Draws a button as an icon beside a text label and switches image, back color and text colors
 * between a normal and a clicked look taken from an IconButtonStyle. The flag m_state selects the
 * look, and UpdateControl applies it through the Icon property, so OnIconChanged refreshes the
 * picture box. In toggle mode each click flips the state. In push mode, pressing the button or
 * re-entering it with a mouse button held sets the state; releasing, leaving or moving outside
 * clears it, and the click is raised on mouse up.
 */
using System;
using GLib.UI.Layout;
using GLib.UI;
using System.Drawing;
using System.Windows.Forms;

namespace ShockMaster.Screens.Controls
{
    /// <summary>
    /// 图标按钮
    /// </summary>
    public class IconButton : GHLayout
    {
        private GPictureBox m_pictureBox; //图片
        private GText m_text; //文字
        private Image m_icon; //当前图标
        private IconButtonStyle m_style;//皮肤
        /// <summary>
        /// When true, the button acts as press-and-release rather than toggling. Every mouse
        /// handler reads it, and changing it does not redraw.
        /// </summary>
        private bool m_pushButton; //是否是按下型按钮
        /// <summary>
        /// True selects the clicked image and colors in UpdateControl; false selects the normal
        /// ones.
        /// </summary>
        private bool m_state; //按钮状态

        public IconButton(IconButtonStyle style, string text)
        {
            // Assigning Style checks both images and sets m_icon, but skips UpdateControl because
            // m_text is still null here. That is why the constructor applies the normal image and
            // fore color to the children itself. A null style, or one missing an image, fails at
            // this point.
            Style = style;

            m_pictureBox = new GPictureBox();
            m_pictureBox.Image = m_style.NormalImage;
            m_pictureBox.MarginLeft = 10;
            m_pictureBox.MarginRight = 10;

            Add(m_pictureBox);

            m_text = new GText();
            m_text.Text = text;
            m_text.ForeColor = m_style.NormalForeColor;
            m_text.TextAlignment = GContentAlignment.MiddleCenter;
            m_text.Truncate = true;

            Add(m_text);
        }

        /// <summary>
        /// 改变风格事件
        /// </summary>
        public event EventHandler StyleChanged;

        /// <summary>
        /// 处理改变风格事件.
        /// </summary>
        protected virtual void OnStyleChanged(EventArgs e)
        {
            // Both images are required because UpdateControl may switch to either one.
            if (m_style.NormalImage == null)
            {
                throw new ArgumentException("Image can't be null", "GButtonStyle.NormalImage");

            }

            if (m_style.ClickedImage == null)
            {
                throw new ArgumentException("Image can't be null", "GButtonStyle.ClickedImage");
            }

            m_icon = m_style.NormalImage;
            // m_text is null only during construction; after that, a new style is applied at once
            // for the current state.
            if (m_text != null)
                UpdateControl();

            if (StyleChanged != null)
            {
                StyleChanged(this, e);
            }
        }

        /// <summary>
        /// 改变图标事件
        /// </summary>
        public event EventHandler IconChanged;

        /// <summary>
        /// 处理改变图标事件
		/// </summary>
        protected virtual void OnIconChanged(EventArgs e)
        {
            m_pictureBox.Image = m_icon;

            if (IconChanged != null)
            {
                IconChanged(this, e);
            }
        }

        /// <summary>
        /// 处理Resize事件
		/// </summary>
        protected override void OnControlSizeChanged(object sender, EventArgs e)
        {
            //do not call base.OnControlSizeChanged(sender, e);
        }

        /// <summary>
        /// 处理Resize事件
		/// </summary>
        public override void OnSizeChanged(EventArgs e)
        {
            if ((m_text != null) && (m_pictureBox != null))
            {
                // The label gets the width the picture box leaves: a button 120 wide with a
                // 32-wide picture gives text 88 wide, as tall as the button.
                m_text.Width = Width - m_pictureBox.Width;
                m_text.Height = Height;
            }

            base.OnSizeChanged(e);
        }


        /// <summary>
        /// 处理单击事件
		/// </summary>
        public override void OnClick(MouseEventArgs e)
        {

            // Only toggle buttons react here; push buttons raise their click from OnMouseUp
            // instead.
            if (!m_pushButton)
            {
                m_state = !m_state;
                UpdateControl();
                base.OnClick(e);
            }
        }

        /// <summary>
        /// 处理Leave事件
		/// </summary>
        public override void OnMouseLeave(MouseEventArgs e)
        {
            // A push button that the pointer leaves while pressed returns to its normal look.
            if (m_pushButton)
            {
                m_state = false;
                UpdateControl();
            }

            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 处理鼠标事件
		/// </summary>
        public override void OnMouseEvent(MouseEventArgs e)
        {
            // Events outside the bounds are not forwarded. Instead, a leave is raised here, and
            // m_mouseEnter is cleared so that later outside events do not call OnMouseLeave again.
            if (HitTest(new Point(e.X, e.Y)))
            {

                base.OnMouseEvent(e);
            }
            else
            {

                if (m_mouseEnter)
                {
                    this.OnMouseLeave(e);
                }

                m_mouseEnter = false;

                // Disabled push buttons keep their state here.
                if (m_pushButton && m_enable)
                {
                    m_state = false;
                    UpdateControl();
                }
            }

        }

        /// <summary>
        /// 处理MouseEnter事件
		/// </summary>
        public override void OnMouseEnter(MouseEventArgs e)
        {

            // Re-entering with a mouse button still held shows the pressed look again, undoing the
            // reset done on leave.
            if (m_pushButton && e.Button != MouseButtons.None)
            {
                m_state = true;
                UpdateControl();
            }

            base.OnMouseEnter(e);
        }


        /// <summary>
        /// 处理MouseDown事件
		/// </summary>
        public override void OnMouseDown(MouseEventArgs e)
        {
            // Push buttons show the clicked look only while held down.
            if (m_pushButton)
            {
                m_state = true;
                UpdateControl();
            }

            base.OnMouseDown(e);
        }


        /// <summary>
        /// 处理MouseUp事件
		/// </summary>
        public override void OnMouseUp(MouseEventArgs e)
        {

            // Releasing a push button restores the normal look and raises the click through the
            // base class, because OnClick ignores push buttons.
            if (m_pushButton)
            {
                m_state = false;
                UpdateControl();

                base.OnMouseUp(e);
                base.OnClick(e);
            }
            else
            {
                base.OnMouseUp(e);
            }
        }

        /// <summary>
        /// 更新控件
		/// </summary>
        private void UpdateControl()
        {
            // Going through the Icon property rather than m_icon makes OnIconChanged copy the
            // image into the picture box and raise IconChanged.
            if (m_state)
            {
                Icon = m_style.ClickedImage;
                BackColor = m_style.ClickedBackColor;
                m_text.BackColor = m_style.ClickedBackColor;
                m_text.ForeColor = m_style.ClickedForeColor;
            }
            else
            {
                Icon = m_style.NormalImage;
                BackColor = m_style.NormalBackColor;
                m_text.BackColor = m_style.NormalBackColor;
                m_text.ForeColor = m_style.NormalForeColor;
            }

        }

        /// <summary>
        /// 获取或设置按钮皮肤
		/// </summary>
        public IconButtonStyle Style
        {
            get
            {
                return m_style;
            }
            set
            {
                // The value is stored before it is checked, so an exception from OnStyleChanged
                // still leaves the new style in place.
                m_style = value;
                OnStyleChanged(new EventArgs());
            }
        }

        /// <summary>
        /// 获取或设置图标，可以动态更改图标，以实现按钮Animation
        /// </summary>
        public Image Icon
        {
            get
            {
                return m_icon;
            }
            set
            {
                // An icon set here lasts until the next UpdateControl replaces it with the style
                // image for the current state.
                m_icon = value;
                OnIconChanged(new EventArgs());
            }
        }

        /// <summary>
        /// 获取或设置按钮文字
        /// </summary>
        public string Text
        {
            get
            {
                return m_text.Text;
            }
            set
            {
                // The label truncates text that is wider than the space left beside the icon.
                m_text.Text = value;
            }
        }

        /// <summary>
        /// 获取或设置按钮字体
        /// </summary>
        public Font Font
        {
            get
            {
                return m_text.Font;
            }
            set
            {
                m_text.Font = value;
            }
        }

        /// <summary>
        /// 获取或设置是否是按下型按钮
        /// Gets or sets whether to use push button style.
		/// </summary>
        public bool PushButton
        {
            get
            {
                return m_pushButton;
            }
            set
            {
                // Changing the mode neither resets m_state nor redraws.
                m_pushButton = value;
            }
        }

        /// <summary>
        /// 获取或设置按钮状态
        /// </summary>
        public bool State
        {
            get
            {
                return m_state;
            }
            set
            {
                // Changes the look directly without raising a click, for example to preselect a
                // toggle button.
                m_state = value;
                UpdateControl();
            }
        }
    }
}
