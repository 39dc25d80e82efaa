/*
 * A treatment-screen panel that lets the user pick the left or right side on a body picture and
 * step back or forward with two arrow buttons. A tap on the picture sets SelectedSide by comparing
 * the tap's X with the picture's mid-line, unless FixedSide is set. Each assignment to
 * SelectedSide runs OnSelectedSideChanged, which swaps the picture, hides the label of the side
 * not chosen, shows the next arrow and raises SelectedSideChanged. Reset returns the panel to no
 * side with both arrows hidden, and the arrows only forward their clicks as PrevStepClicked and
 * NextStepClicked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GLib;
using GLib.UI.Layout;
using GLib.UI;

namespace ShockMaster.Screens.Treatment
{
    public class SideSelectPanel : GCanvas
    {
        public enum Side { None, Left, Right };

        GPictureBox m_picture = new GPictureBox();
        GPictureBox m_prevStep = new GPictureBox();
        GPictureBox m_nextStep = new GPictureBox();
        GText m_label = new GText();
        GText m_leftLabel = new GText();
        GText m_rightLabel = new GText();

        Side m_side;

        Boolean m_fixedSide;

        public SideSelectPanel()
        {
            InitializeComponents();
        }

        void InitializeComponents()
        {
            m_prevStep.Location = new Point(20, 10);
            m_prevStep.Size = new Size(30, 30);   
            m_prevStep.Image = Bitmaps.MainPDB.GetImage("PrevSeq", Bitmaps.ButtonState.Normal);
            m_prevStep.Click += new MouseEventHandler(PrevStep_Click);
            m_prevStep.Visible = false;
            Add(m_prevStep);
            
            // Mirrors the previous arrow's 20 px margin from the right edge of the left panel,
            // less the 30 px button width; with a panel width of 300 the arrow sits at X 250.
            m_nextStep.Location = new Point(Application.Style.LeftPanel.Width - 20 - 30, 10);
            m_nextStep.Size = new Size(30, 30);
            m_nextStep.Image = Bitmaps.MainPDB.GetImage("NextSeq", Bitmaps.ButtonState.Normal);
            m_nextStep.Click += new MouseEventHandler(NextStep_Click);
            m_nextStep.Visible = false;
            Add(m_nextStep);

            m_label.Location = new Point(0, 10);
            m_label.Size = new Size(Application.Style.LeftPanel.Width , 30);
            m_label.Font = Globals.Font_Size_0;
            m_label.Truncate = true;
            m_label.ForeColor = Application.Style.BackGrndColor4;
            m_label.TextAlignment = GContentAlignment.MiddleLeft;
            m_label.Text = XmlData.SelectedLanguage.Side;
            Add(m_label);

            // Starts at Y 50, just below the title, which spans Y 10 to 40.
            m_picture.Location = new Point(0, 50);
            m_picture.Image = Bitmaps.Body();
            m_picture.Click += new MouseEventHandler(m_side_Click);
            Add(m_picture);

            // The right label covers the left half of the picture and the left label the right
            // half, which matches m_side_Click, where a tap right of the mid-line selects Left.
            // Its height is 70% of the picture's, so a 200 px picture gives 140 px.
            m_rightLabel.Location = new Point(0, 50);
            m_rightLabel.Height = (int)(m_picture.Height * 0.7f);
            m_rightLabel.Width = m_picture.Width / 2;
            m_rightLabel.Font = Globals.Font_Size_1_Bold;
            m_rightLabel.ForeColor = Application.Style.BackGrndColor4;
            m_rightLabel.TextAlignment = GContentAlignment.MiddleLeft;
            m_rightLabel.Text = XmlData.SelectedLanguage.Right;
            Add(m_rightLabel);

            // Starts where the right label ends, so the two labels split the picture width between
            // them.
            m_leftLabel.Location = new Point(m_rightLabel.Right, 50);
            m_leftLabel.Height = (int)(m_picture.Height * 0.7f);
            m_leftLabel.Width = m_picture.Width / 2;
            m_leftLabel.Font = Globals.Font_Size_1_Bold;
            m_leftLabel.ForeColor = Application.Style.BackGrndColor4;
            m_leftLabel.TextAlignment = GContentAlignment.MiddleLeft;
            m_leftLabel.Text = XmlData.SelectedLanguage.Left;
            Add(m_leftLabel);

        }

        void m_side_Click(object sender, MouseEventArgs e)
        {
            Int32 vlineLocation;

            // Mid-line of the picture: with a client area at X 0 and width 200 this is 100. A tap
            // at 150 selects Left, and a tap at 100 or less selects Right, so a tap exactly on the
            // line counts as Right.
            vlineLocation = m_picture.ClientArea.Location.X + m_picture.ClientArea.Width / 2;

            // While the side is fixed, taps on the picture change nothing.
            if (!m_fixedSide)
            {
                if (vlineLocation < e.X)
                {
                    SelectedSide = Side.Left;
                }
                else
                {
                    SelectedSide = Side.Right;
                }
            }
        }

        void PrevStep_Click(object sender, MouseEventArgs e)
        {
            OnPrevStepClicked(new EventArgs());
        }

        void NextStep_Click(object sender, MouseEventArgs e)
        {
            OnNextStepClicked(new EventArgs());
        }

        public void Reset()
        {
            m_prevStep.Visible = false;
            m_nextStep.Visible = false;
            
            m_picture.Image = Bitmaps.Body();

            // Going through the property reruns OnSelectedSideChanged, which shows both labels
            // again and raises SelectedSideChanged to listeners.
            SelectedSide = Side.None;

            m_fixedSide = false;

        }

        protected void OnPrevStepClicked(EventArgs e)
        {
            if (PrevStepClicked != null)
            {
                PrevStepClicked(this, e);
            }
        }

        public event EventHandler PrevStepClicked;

        protected void OnNextStepClicked(EventArgs e)
        {
            if (NextStepClicked != null)
            {
                NextStepClicked(this, e);
            }
        }

        public event EventHandler NextStepClicked;

        protected void OnSelectedSideChanged(EventArgs e)
        {

            // Next is offered only once a side is chosen. The chosen side's label stays visible
            // and the other is hidden.
            switch (m_side)
            {
                case Side.None:
                    m_nextStep.Visible = false;
                    m_rightLabel.Visible = true;
                    m_leftLabel.Visible = true;
                    m_picture.Image = Bitmaps.Body();
                    break;
                case Side.Left:
                    m_nextStep.Visible = true;
                    m_rightLabel.Visible = false;
                    m_leftLabel.Visible = true;                    
                    m_picture.Image = Bitmaps.Body_Left();
                    break;
                case Side.Right:
                    m_nextStep.Visible = true;
                    m_rightLabel.Visible = true;
                    m_leftLabel.Visible = false;
                    m_picture.Image = Bitmaps.Body_Right();
                    break;
            }

            if (SelectedSideChanged != null)
            {
                SelectedSideChanged(this, e);
            }
        }

        public event EventHandler SelectedSideChanged;

        /// <summary>
        /// The setter has no equality check, so assigning the current side again still raises
        /// SelectedSideChanged. It also ignores FixedSide, which only blocks taps on the picture.
        /// </summary>
        public Side SelectedSide
        {
            set
            {
                m_side = value;
                OnSelectedSideChanged(new EventArgs());

            }
            get
            {
                return m_side;
            }
        }

        public Boolean FixedSide
        {
            set { m_fixedSide = value; }
            get { return m_fixedSide; }
        }
    }
}
