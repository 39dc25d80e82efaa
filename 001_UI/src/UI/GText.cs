/*
 * Displays a text string as either one line or word-wrapped lines, with optional scrolling.
 * Setting the text, font, truncation, multi-line mode, size or master runs UpdateComponent. That
 * method rebuilds the cached display text: m_singleLineText, possibly truncated, or the wrapped
 * array m_multiLineText. It measures against Master.Image, so without a master no wrapping or
 * truncation happens. OnPaint draws from those caches and decides each time whether the scroll
 * arrows are needed, which sets m_scrollActive. The mouse handlers and two auto-repeat timers read
 * m_scrollActive to move m_index, the first wrapped line drawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace GLib.UI
{
    /// <summary>
    /// Text control that caches a measured display form of its text and paints it at one of nine
    /// alignments, with arrow buttons for scrolling wrapped text that is taller than the control.
    /// </summary>
    public class GText : GControl
    {
        #region Constants
        /// <summary>
        /// Side length in pixels of the square up and down arrow areas; wrapping also reserves this
        /// width plus 10 pixels when ScrollBars is on.
        /// </summary>
        protected const int m_scrollButtonSize = 25;
        #endregion

        #region Fields
        /// <summary>
        /// Raw text as set through Text; newlines in it mark forced line breaks in multi-line mode
        /// and are stripped in single-line mode.
        /// </summary>
        protected string m_text;
        /// <summary>
        /// Wrapped lines built by UpdateComponent in multi-line mode; stays null until the first
        /// multi-line update.
        /// </summary>
        protected string[] m_multiLineText;
        /// <summary>
        /// Single-line form of m_text with newlines removed and, when Truncate is on, cut to fit
        /// with an ellipsis.
        /// </summary>
        protected string m_singleLineText;
        protected Font m_font;
        GContentAlignment m_textAlignment;
        protected bool m_multiLine;
        protected bool m_truncate;
        /// <summary>
        /// Result of the last TruncateText call; it is false whenever truncation is off or no
        /// master is set.
        /// </summary>
        protected bool m_isTruncated;
        protected bool m_autoSize = false;
        protected int m_padding;
        /// <summary>
        /// Screen bounds of each row computed during the last paint, indexed by row on screen, not
        /// by line number.
        /// </summary>
        protected Rectangle[] m_textRectangle;
        protected bool m_scrollActive;
        /// <summary>
        /// Index into m_multiLineText of the first line drawn; PaintMultiLine starts from it and
        /// the scroll handlers keep it between 0 and the line count minus visible lines.
        /// </summary>
        protected int m_index;
        protected bool m_scrollBars = true;
        /// <summary>
        /// Hit areas of the up and down arrows; their size is fixed in the constructors and their
        /// position is recomputed in OnPaint each time scrolling is active.
        /// </summary>
        protected Rectangle m_scrollUpRectangle = new Rectangle();
        protected Rectangle m_scrollDownRectangle = new Rectangle();
        /// <summary>
        /// Auto-repeat timers started while an arrow is held down; see the tick handlers for the
        /// repeat rate.
        /// </summary>
        Timer m_scrollDownTimer;
        Timer m_scrollUpTimer;
        #endregion

        #region Constructors
        /// <summary>
        /// Every constructor sets the same defaults: a 12-point generic serif font, top-left
        /// alignment and 25-pixel arrow areas. No text is measured here, because UpdateComponent is
        /// not called until a property or the master changes.
        /// </summary>
        public GText()
        {
            m_font = new Font(FontFamily.GenericSerif, 12.0f, FontStyle.Regular);
            m_textAlignment = GContentAlignment.TopLeft;
            this.m_text = "";
            m_scrollUpRectangle.Width = m_scrollButtonSize;
            m_scrollUpRectangle.Height = m_scrollButtonSize;
            m_scrollDownRectangle.Width = m_scrollButtonSize;
            m_scrollDownRectangle.Height = m_scrollButtonSize;
            InitializeTimers();
        }
        public GText(string text)
        {
            m_font = new Font(FontFamily.GenericSerif, 12.0f, FontStyle.Regular);
            m_textAlignment = GContentAlignment.TopLeft;
            this.m_text = text;
            m_scrollUpRectangle.Width = m_scrollButtonSize;
            m_scrollUpRectangle.Height = m_scrollButtonSize;
            m_scrollDownRectangle.Width = m_scrollButtonSize;
            m_scrollDownRectangle.Height = m_scrollButtonSize;
            InitializeTimers();
        }
        /// <summary>
        /// Assigns Width and Height after the text, so a size-change handler that runs here already
        /// sees the new text.
        /// </summary>
        public GText(string text, int Width, int Height)
        {
            m_font = new Font(FontFamily.GenericSerif, 12.0f, FontStyle.Regular);
            m_textAlignment = GContentAlignment.TopLeft;
            this.m_text = text;
            this.Width = Width;
            this.Height = Height;
            m_scrollUpRectangle.Width = m_scrollButtonSize;
            m_scrollUpRectangle.Height = m_scrollButtonSize;
            m_scrollDownRectangle.Width = m_scrollButtonSize;
            m_scrollDownRectangle.Height = m_scrollButtonSize;
            InitializeTimers();

        }
        /// <summary>
        /// Both timers start disabled with a 500 ms interval, which is the delay before a held
        /// arrow begins repeating.
        /// </summary>
        private void InitializeTimers()
        {
            this.m_scrollDownTimer = new Timer();
            this.m_scrollDownTimer.Tick += new EventHandler(ScrollDownTimer_Tick);
            this.m_scrollDownTimer.Enabled = false;
            this.m_scrollDownTimer.Interval = 500;
            this.m_scrollUpTimer = new Timer();
            this.m_scrollUpTimer.Tick += new EventHandler(ScrollUpTimer_Tick);
            this.m_scrollUpTimer.Enabled = false;
            this.m_scrollUpTimer.Interval = 500;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Rebuilds the cached display text for the current mode. Multi-line mode greedily packs
        /// space-separated words into lines that fit the width, one paragraph per '\n'. Single-line
        /// mode strips newlines, optionally auto-sizes the control to the text and optionally
        /// truncates.
        /// </summary>
        void UpdateComponent()
        {
            if (m_multiLine)
            {
                List<string> tempLines = new List<string>();
                // Graph stays null without a master; the word loop below then breaks before
                // measuring, so each paragraph yields no lines and m_multiLineText ends up empty.
                Graphics Graph = (Master == null) ? null : Graphics.FromImage(Master.Image);
                foreach (string Line in m_text.Split('\n'))
                {
                    string[] Words = Line.Split(' ');
                    string TempWord = "";
                    for (int i = 0; i < Words.Length; i++)
                    {
                        // Only the first word of a line is added without a leading space.
                        string stringToAdd = (TempWord.Length == 0) ? Words[i] : " " + Words[i];
                        if (Master == null) { break; }
                        // Measures the candidate line as it would look with this word added, not
                        // the word alone.
                        SizeF WordSize = Graph.MeasureString(TempWord + stringToAdd, this.m_font);
                        // With ScrollBars on, lines are wrapped narrower to leave room for the
                        // arrows: Width 200 gives 200 - 25 - 10 = 165 pixels.
                        int WidthRequired = (m_scrollBars) ? this.Width - GText.m_scrollButtonSize - 10 : this.Width;
                        // Overflow: the line built so far is emitted and this word starts the next
                        // line.
                        if (WordSize.Width > WidthRequired)
                        {
                            tempLines.Add(TempWord);
                            TempWord = Words[i];
                        }
                        else if (i == Words.Length - 1)
                        {
                            TempWord += stringToAdd;
                            tempLines.Add(TempWord);
                            TempWord = "";
                        }
                        else
                        {
                            TempWord += stringToAdd;
                        }
                    }
                    // Catches the case where the last word overflowed and was left alone in
                    // TempWord. An empty paragraph never gets here: "" measures within the width
                    // and is emitted at the last-word branch, so blank lines stay as empty
                    // entries.
                    if (TempWord.Length > 0) { tempLines.Add(TempWord); }
                }
                if (Graph != null) { Graph.Dispose(); }
                m_multiLineText = tempLines.ToArray();
            }
            else
            {
                // A null m_text passes through as null in this branch.
                string singleLineText = m_text;
                if (m_text != null)
                {
                    singleLineText = m_text.Replace("\n", "");
                }
                if (Master != null)
                {
                    // AutoSize only has an effect in single-line mode with a master. It sizes the
                    // control to the measured text plus one m_padding on each axis: text 80x18
                    // with padding 4 gives 84x22.
                    if (m_autoSize )
                    {
                        SizeF size;
                        using (Graphics g = Graphics.FromImage(Master.Image)) { size = g.MeasureString(singleLineText, m_font); }
                        Width = (int)size.Width + m_padding;
                        Height = (int)size.Height + m_padding;
                        
                    }
                }
                if (m_truncate)
                {
                    // The trimmed text is written straight into m_singleLineText through the out
                    // parameter.
                    m_isTruncated = TruncateText(singleLineText, out m_singleLineText);
                }
                else
                {
                    m_isTruncated = false;
                    m_singleLineText = singleLineText;
                }
            }

        }
        /// <summary>
        /// Places one line of text inside m_paintArea by alignment and records its bounds in
        /// m_textRectangle[0]. The height comes from measuring "A", so the row height does not
        /// depend on which characters the text contains.
        /// </summary>
        protected virtual void PaintSingleLine(Graphics graph)
        {
            int X = 0, Y = 0;
            m_textRectangle = new Rectangle[1];
            m_textRectangle[0] = new Rectangle();
            m_textRectangle[0].Width = (int)(graph.MeasureString(m_singleLineText, m_font).Width);
            m_textRectangle[0].Height = (int)(graph.MeasureString("A", m_font).Height);
            switch (m_textAlignment)
            {
                case GContentAlignment.BottomCenter:
                    // Centred alignments ignore m_padding: paint width 200 and text width 80 give
                    // X = 60. Left and right alignments inset the text by m_padding from that
                    // edge.
                    X = (m_paintArea.Width - m_textRectangle[0].Width) / 2;
                    Y = m_paintArea.Height - m_textRectangle[0].Height;
                    break;
                case GContentAlignment.BottomLeft:
                    X = m_padding;
                    Y = m_paintArea.Height - m_textRectangle[0].Height;
                    break;
                case GContentAlignment.BottomRight:
                    X = m_paintArea.Width - m_textRectangle[0].Width - m_padding;
                    Y = m_paintArea.Height - m_textRectangle[0].Height;
                    break;
                case GContentAlignment.MiddleCenter:
                    X = (m_paintArea.Width - m_textRectangle[0].Width) / 2;
                    Y = (m_paintArea.Height - m_textRectangle[0].Height) / 2;
                    break;
                case GContentAlignment.MiddleLeft:
                    X = m_padding;
                    Y = (m_paintArea.Height - m_textRectangle[0].Height) / 2;
                    break;
                case GContentAlignment.MiddleRight:
                    X = (m_paintArea.Width - m_textRectangle[0].Width) - m_padding;
                    Y = (m_paintArea.Height - m_textRectangle[0].Height) / 2;
                    break;
                case GContentAlignment.TopCenter:
                    X = (m_paintArea.Width - m_textRectangle[0].Width) / 2;
                    Y = 0;
                    break;
                case GContentAlignment.TopLeft:
                    X = m_padding;
                    Y = 0;
                    break;
                case GContentAlignment.TopRight:
                    X = m_paintArea.Width - m_textRectangle[0].Width - m_padding;
                    Y = 0;
                    break;
            }
            m_textRectangle[0].X = m_paintArea.X + X;
            m_textRectangle[0].Y = m_paintArea.Y + Y;
            using (SolidBrush brush = new SolidBrush(this.ForeColor)) { graph.DrawString(m_singleLineText, m_font, brush, m_textRectangle[0].X, m_textRectangle[0].Y); }
        }
        /// <summary>
        /// Draws the wrapped lines from m_index downward, one case per horizontal and vertical
        /// alignment. Each row's bounds are recorded in m_textRectangle. A line is drawn only if
        /// its bottom is above the paint area's bottom. Because y only advances when a line is
        /// drawn, and all rows share one height, the first line that does not fit stops all later
        /// lines from being drawn.
        /// </summary>
        protected virtual void PaintMultiLine(Graphics graph)
        {
            // Returns without drawing before the text has ever been wrapped in multi-line mode.
            if (m_multiLineText == null) { return; }
            m_textRectangle = new Rectangle[m_multiLineText.Length];
            SolidBrush brush = new SolidBrush(this.ForeColor);
            switch (m_textAlignment)
            {
                // The Top and Bottom variants share one case, so bottom alignment still stacks
                // lines from the top of the paint area.
                case GContentAlignment.BottomLeft:
                case GContentAlignment.TopLeft:
                {
                    int x = m_padding;
                    int y = 0;
                    int row = 0;
                    // row counts from 0 while line starts at m_index, so m_textRectangle is filled
                    // from its start and its tail stays unused when scrolled.
                    for (int line = m_index; line < m_multiLineText.Length; line++)
                    {
                        string text = m_multiLineText[line];
                        m_textRectangle[row].Width = (int)(graph.MeasureString(text, m_font).Width);
                        m_textRectangle[row].Height = (int)(graph.MeasureString("A", m_font).Height);
                        m_textRectangle[row].X = m_paintArea.X + x;
                        m_textRectangle[row].Y = m_paintArea.Y + y;
                        if (m_paintArea.Bottom > m_textRectangle[row].Bottom)
                        {
                            graph.DrawString(text, m_font, brush, m_paintArea.X + x, m_paintArea.Y + y);
                            y += m_textRectangle[row].Height;
                        }
                        row++;
                    }
                    break;
                }

                case GContentAlignment.MiddleLeft:
                {
                    // Vertical centring uses the height of all lines, not just the visible ones,
                    // and the control's Height rather than the paint area's. Height 100 with 3
                    // lines of 20 pixels gives y = (100 - 60) / 2 = 20. While scrolling is active
                    // y is 0, so the text starts at the top.
                    int total = m_multiLineText.Length * (int)graph.MeasureString("A", m_font).Height;
                    int x = m_padding;
                    int y = m_scrollActive ? 0 : (Height - total) / 2;
                    int row = 0;
                    for (int line = m_index; line < m_multiLineText.Length; line++)
                    {
                        string text = m_multiLineText[line];
                        m_textRectangle[row].Width = (int)(graph.MeasureString(text, m_font).Width);
                        m_textRectangle[row].Height = (int)(graph.MeasureString("A", m_font).Height);
                        m_textRectangle[row].X = m_paintArea.X + x;
                        m_textRectangle[row].Y = m_paintArea.Y + y;
                        if (m_paintArea.Bottom > m_textRectangle[row].Bottom)
                        {
                            graph.DrawString(text, m_font, brush, m_paintArea.X + x, m_paintArea.Y + y);
                            y += m_textRectangle[row].Height;
                        }
                        row++;
                    }
                    break;
                }

                case GContentAlignment.BottomCenter:
                case GContentAlignment.TopCenter:
                {
                    // The initial x is overwritten for each line, so centred multi-line text
                    // ignores m_padding.
                    int x = m_padding;
                    int y = 0;
                    int row = 0;
                    for (int line = m_index; line < m_multiLineText.Length; line++)
                    {
                        string text = m_multiLineText[line];
                        // Each line is centred on its own width: paint width 200 and a 120-pixel
                        // line give x = 40.
                        x = (m_paintArea.Width - (int)(graph.MeasureString(text, m_font).Width)) / 2;
                        m_textRectangle[row].Width = (int)(graph.MeasureString(text, m_font).Width);
                        m_textRectangle[row].Height = (int)(graph.MeasureString("A", m_font).Height);
                        m_textRectangle[row].X = m_paintArea.X + x;
                        m_textRectangle[row].Y = m_paintArea.Y + y;
                        if (m_paintArea.Bottom > m_textRectangle[row].Bottom)
                        {
                            graph.DrawString(text, m_font, brush, m_paintArea.X + x, m_paintArea.Y + y);
                            y += m_textRectangle[row].Height;
                        }
                        row++;
                    }
                    break;
                }
                case GContentAlignment.MiddleCenter:
                {
                    int total = m_multiLineText.Length * (int)graph.MeasureString("A", m_font).Height;
                    int x = m_padding;
                    int y = m_scrollActive ? 0 : (Height - total) / 2;
                    int row = 0;
                    for (int line = m_index; line < m_multiLineText.Length; line++)
                    {
                        string text = m_multiLineText[line];
                        x = (m_paintArea.Width - (int)(graph.MeasureString(text, m_font).Width)) / 2;
                        m_textRectangle[row].Width = (int)(graph.MeasureString(text, m_font).Width);
                        m_textRectangle[row].Height = (int)(graph.MeasureString("A", m_font).Height);
                        m_textRectangle[row].X = m_paintArea.X + x;
                        m_textRectangle[row].Y = m_paintArea.Y + y;
                        if (m_paintArea.Bottom > m_textRectangle[row].Bottom)
                        {
                            graph.DrawString(text, m_font, brush, m_paintArea.X + x, m_paintArea.Y + y);
                            y += m_textRectangle[row].Height;
                        }
                        row++;
                    }
                    break;
                }
                case GContentAlignment.BottomRight:
                case GContentAlignment.TopRight:
                {
                    int x = m_padding;
                    int y = 0;
                    int row = 0;
                    for (int line = m_index; line < m_multiLineText.Length; line++)
                    {
                        string text = m_multiLineText[line];
                        // Right alignment is per line: paint width 200, a 120-pixel line and
                        // padding 4 give x = 76.
                        x = m_paintArea.Width - (int)(graph.MeasureString(text, m_font).Width) - m_padding;
                        m_textRectangle[row].Width = (int)(graph.MeasureString(text, m_font).Width);
                        m_textRectangle[row].Height = (int)(graph.MeasureString("A", m_font).Height);
                        m_textRectangle[row].X = m_paintArea.X + x;
                        m_textRectangle[row].Y = m_paintArea.Y + y;
                        if (m_paintArea.Bottom > m_textRectangle[row].Bottom)
                        {
                            graph.DrawString(text, m_font, brush, m_paintArea.X + x, m_paintArea.Y + y);
                            y += m_textRectangle[row].Height;
                        }
                        row++;
                    }
                    break;
                }

                case GContentAlignment.MiddleRight:
                {
                    int total = m_multiLineText.Length * (int)graph.MeasureString("A", m_font).Height;
                    int x = m_padding;
                    int y = m_scrollActive ? 0 : (Height - total) / 2;
                    int row = 0;
                    for (int line = m_index; line < m_multiLineText.Length; line++)
                    {
                        string text = m_multiLineText[line];
                        x = m_paintArea.Width - (int)(graph.MeasureString(text, m_font).Width) - m_padding;
                        m_textRectangle[row].Width = (int)(graph.MeasureString(text, m_font).Width);
                        m_textRectangle[row].Height = (int)(graph.MeasureString("A", m_font).Height);
                        m_textRectangle[row].X = m_paintArea.X + x;
                        m_textRectangle[row].Y = m_paintArea.Y + y;
                        if (m_paintArea.Bottom > m_textRectangle[row].Bottom)
                        {
                            graph.DrawString(text, m_font, brush, m_paintArea.X + x, m_paintArea.Y + y);
                            y += m_textRectangle[row].Height;
                        }
                        row++;
                    }
                    break;
                }
            }
            // The brush is disposed by hand because it is shared by all the cases of the switch
            // above.
            brush.Dispose();
        }
        /// <summary>
        /// Fills an upward arrow in the up-arrow area: the apex is at the top centre, two feet are
        /// at the bottom corners inset by 10% of the width, and a notch rises 20% of the height
        /// from the bottom centre. The horizontal centre uses Height / 2, which is the same as
        /// Width / 2 only while the area stays square.
        /// </summary>
        protected virtual void PaintScrollUp(Graphics g)
        {
            Point[] polygon = new Point[] {
                new Point(m_scrollUpRectangle.X + m_scrollUpRectangle.Height / 2, m_scrollUpRectangle.Y),
                new Point(m_scrollUpRectangle.Right - (int)(m_scrollUpRectangle.Width * 0.1), m_scrollUpRectangle.Bottom),
                new Point(m_scrollUpRectangle.X + m_scrollUpRectangle.Height / 2, m_scrollUpRectangle.Bottom - (int)(m_scrollUpRectangle.Height * 0.2)),
                new Point(m_scrollUpRectangle.Left + (int)(m_scrollUpRectangle.Width * 0.1), m_scrollUpRectangle.Bottom)
            };
            using (SolidBrush brush = new SolidBrush(this.ForeColor)) { g.FillPolygon(brush, polygon); }

        }
        /// <summary>
        /// Mirror image of the up arrow: two top corners inset by 10%, a notch 20% down from the
        /// top centre, and the apex at the bottom centre.
        /// </summary>
        protected virtual void PaintScrollDown(Graphics g)
        {
            Point[] polygon = new Point[] {
                new Point(m_scrollDownRectangle.Left + (int)(m_scrollDownRectangle.Width*0.1), m_scrollDownRectangle.Top),
                new Point(m_scrollDownRectangle.Left + m_scrollDownRectangle.Width/2 ,m_scrollDownRectangle.Top + (int)(m_scrollDownRectangle.Height*0.2)),
                new Point(m_scrollDownRectangle.Right - (int)(m_scrollDownRectangle.Width*0.1), m_scrollDownRectangle.Top),
                new Point(m_scrollDownRectangle.Left + m_scrollDownRectangle.Width/2 ,m_scrollDownRectangle.Bottom)
            };
            using (SolidBrush brush = new SolidBrush(this.ForeColor)) { g.FillPolygon(brush, polygon); }
        }
        /// <summary>
        /// Jumps straight to the first line; it does not step one line at a time.
        /// </summary>
        public virtual void ScrollUp()
        {
            m_index = 0;
        }
        /// <summary>
        /// Jumps to the last full page: 10 lines with 4 visible gives m_index = 6, and fewer lines
        /// than fit are clamped to 0. It does nothing before the text has been wrapped.
        /// </summary>
        public virtual void ScrollDown()
        {
            if (m_multiLineText != null)
            {
                int i = m_multiLineText.Length - this.CalcNumOfLines();
                m_index = (i < 0) ? 0 : i;
            }
        }
        /// <summary>
        /// Number of whole lines that fit in Height, using the height of "A" in the current font:
        /// Height 100 with 18-pixel lines gives 5. Without a master it returns 1, so scrolling
        /// limits assume a single visible line.
        /// </summary>
        protected int CalcNumOfLines()
        {
            if (Master == null) { return 1; }
            SizeF Size;
            using (Graphics graphics = Graphics.FromImage(Master.Image)) { Size = graphics.MeasureString("A", this.Font); }
            return (Height / (int)Size.Height);
        }
        /// <summary>
        /// Fits text to Width by adding whole words while the text plus " ..." still fits, and
        /// returns true when anything was cut. The ellipsis is counted even for the final word, so
        /// text that fits only without the ellipsis still counts as truncated. Without a master the
        /// text is returned unchanged and false.
        /// </summary>
        private bool TruncateText(string text, out string result)
        {
            if (Master == null) {
                result = text;
                return false;
            }
            Graphics graphics = Graphics.FromImage(Master.Image);
            char[] seperator = { ' ' };
            string[] splittedtext;
            string final = "";
            splittedtext = text.Split(seperator);
            foreach (string piece in splittedtext)
            {
                // Candidate line: the words accepted so far, the next word, and the ellipsis that
                // would follow it.
                string sumstring = final + piece + " ...";
                SizeF sumsize = graphics.MeasureString(sumstring, Font);
                if (sumsize.Width > this.Width)
                {
                    // Not even the first word fits, so the word is cut character by character
                    // until one more character plus " ..." would be too wide.
                    if (final == "")
                    {
                        foreach (char tempchar in piece)
                        {
                            string tempstring = final + tempchar + " ...";
                            sumsize = graphics.MeasureString(tempstring, Font);
                            if (sumsize.Width > this.Width)
                            {
                                graphics.Dispose();
                                result = final + " ...";
                                return true;
                            }
                            else
                            {
                                final = final + tempchar;
                            }
                        }
                    }
                    graphics.Dispose();
                    // At least one word fitted: for "alpha beta gamma", where only "alpha beta
                    // ..." fits, the result is "alpha beta ... ".
                    result = final + " ... ";
                    return true;
                }
                else
                {
                    if (final == "")
                    {
                        final = piece;
                    }
                    else
                    {
                        final = final + " " + piece;
                    }
                }
            }
            graphics.Dispose();
            // Every word fitted together with the ellipsis, so the text is returned without it.
            result = final;
            return false;
        }
        #region Events and Eventhandlers
        #region ScrollTimer eventhandlers

        /// <summary>
        /// Auto-repeat for a held down arrow. Each tick moves one line while the last page is not
        /// yet reached, then shortens the interval to 100 ms so repeating speeds up after the first
        /// 500 ms delay. At the limit the timer stops and is reset to 500 ms for the next press.
        /// </summary>
        void ScrollDownTimer_Tick(object sender, EventArgs e)
        {
            if (m_index < m_multiLineText.Length - CalcNumOfLines())
            {
                m_index++;
                Invalidate();
                this.m_scrollDownTimer.Interval = 100;
                this.m_scrollDownTimer.Enabled = true;
            }
            else
            {
                this.m_scrollDownTimer.Interval = 500;
                this.m_scrollDownTimer.Enabled = false;
            }
        }
        void ScrollUpTimer_Tick(object sender, EventArgs e)
        {
            if (m_index > 0)
            {
                m_index--;
                Invalidate();
                this.m_scrollUpTimer.Interval = 100;
                this.m_scrollUpTimer.Enabled = true;
            }
            else
            {
                this.m_scrollUpTimer.Interval = 500;
                this.m_scrollUpTimer.Enabled = false;
            }
        }

        #endregion
        /// <summary>
        /// Chooses between the single-line and multi-line painters. In multi-line mode it decides
        /// on every paint whether scrolling is needed, and that decision drives both the arrows and
        /// the mouse handlers.
        /// </summary>
        public override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Visible)
            {
                if (!m_multiLine)
                {
                    PaintSingleLine(e.Graphics);
                }
                else
                {
                    SizeF Size = e.Graphics.MeasureString("A", this.Font);
                    // Scrolling turns on only when ScrollBars is set and all wrapped lines
                    // together are taller than the control. For example, 6 lines of 18 pixels need
                    // 108 pixels, so a control 100 pixels high gets arrows.
                    if (this.m_scrollBars && this.Height < (this.m_multiLineText.Length * Size.Height))
                    {
                        m_scrollActive = true;
                        // The arrows sit 5 pixels inside the right edge, using the control's
                        // Right, Top and Bottom; the up arrow is at the top and the down arrow is
                        // flush with the bottom.
                        m_scrollUpRectangle.X = Right - (m_scrollUpRectangle.Width + 5);
                        m_scrollUpRectangle.Y = Top;
                        m_scrollDownRectangle.X = Right - (m_scrollDownRectangle.Width + 5);
                        m_scrollDownRectangle.Y = Bottom - m_scrollDownRectangle.Height;
                        // The arrows are drawn before the text, so the text is painted over them
                        // wherever the two overlap.
                        PaintScrollUp(e.Graphics);
                        PaintScrollDown(e.Graphics);
                    }
                    else
                    {
                        m_scrollActive = false;
                        // Once everything fits, any earlier scroll offset is dropped so the text
                        // is shown from its first line.
                        m_index = 0;
                    }
                    PaintMultiLine(e.Graphics);
                }
            }
        }
        /// <summary>
        /// The text is re-wrapped or re-truncated for the new width before the base handler runs.
        /// </summary>
        public override void OnSizeChanged(EventArgs e)
        {
            UpdateComponent();
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// Measuring needs Master.Image, so the display text can only be built properly once a
        /// master is set.
        /// </summary>
        public override void OnMasterChanged(EventArgs e)
        {
            UpdateComponent();
            base.OnMasterChanged(e);
        }
        /// <summary>
        /// A click on an arrow moves one line, within 0 and the line count minus visible lines;
        /// clicks elsewhere only reach the base handler.
        /// </summary>
        public override void OnClick(MouseEventArgs e)
        {
            if (m_scrollActive)
            {
                if (m_scrollUpRectangle.Contains(new Point(e.X, e.Y)))
                {
                    if (m_index > 0) { m_index--; }
                }
                else if (m_scrollDownRectangle.Contains(new Point(e.X, e.Y)))
                {
                    if (m_index < m_multiLineText.Length - CalcNumOfLines()) { m_index++; }
                }
            }
            base.OnClick(e);
        }
        /// <summary>
        /// Pressing on an arrow only starts its timer, and the first timed step comes after 500 ms.
        /// A quick press and release is handled by OnClick and OnMouseUp instead.
        /// </summary>
        public override void OnMouseDown(MouseEventArgs e)
        {
            if (m_scrollActive)
            {
                if (m_scrollUpRectangle.Contains(new Point(e.X, e.Y)))
                {
                    this.m_scrollUpTimer.Interval = 500;
                    this.m_scrollUpTimer.Enabled = true;
                }
                else if (m_scrollDownRectangle.Contains(new Point(e.X, e.Y)))
                {
                    this.m_scrollDownTimer.Interval = 500;
                    this.m_scrollDownTimer.Enabled = true;
                }
            }
            base.OnMouseDown(e);
        }
        /// <summary>
        /// Releasing over an arrow moves one line. Both timers are then stopped and reset to 500 ms
        /// wherever the mouse is released, which ends any auto-repeat.
        /// </summary>
        public override void OnMouseUp(MouseEventArgs e)
        {
            if (m_scrollActive)
            {
                if (m_scrollUpRectangle.Contains(new Point(e.X, e.Y)))
                {
                    if (m_index > 0) { m_index--; }
                }
                else if (m_scrollDownRectangle.Contains(new Point(e.X, e.Y)))
                {
                    if (m_index < m_multiLineText.Length - CalcNumOfLines()) { m_index++; }
                }
            }
            m_scrollDownTimer.Enabled = false;
            m_scrollDownTimer.Interval = 500;
            m_scrollUpTimer.Enabled = false;
            m_scrollUpTimer.Interval = 500;
            base.OnMouseUp(e);
        }

        public event EventHandler TextChanged;
        /// <summary>
        /// Rebuilds the cached display text before raising TextChanged, so handlers see the updated
        /// lines.
        /// </summary>
        protected virtual void OnTextChanged(EventArgs e)
        {
            UpdateComponent();
            if (TextChanged != null)
            {
                TextChanged(this, e);
            }
        }
        public event EventHandler TruncateChanged;
        /// <summary>
        /// Re-runs the update so m_singleLineText and IsTruncated reflect the new Truncate setting.
        /// </summary>
        protected virtual void OnTruncateChanged(EventArgs e)
        {
            UpdateComponent();
            if (TruncateChanged != null)
            {
                TruncateChanged(this, e);
            }
        }
        public event EventHandler FontChanged;
        /// <summary>
        /// A new font changes every measurement, so wrapping and truncation are recomputed before
        /// FontChanged is raised.
        /// </summary>
        protected virtual void OnFontChanged(EventArgs e)
        {
            UpdateComponent();
            if (FontChanged != null)
            {
                FontChanged(this, e);
            }
        }
        #endregion
        #endregion

        #region Properties
        // Text handling
        public string Text
        {
            get { return m_text; }
            // Each assignment re-measures the text, even when the value has not changed.
            set { m_text = value; OnTextChanged(new EventArgs()); }
        }
        // Font handling
        public Font Font
        {
            get { return m_font; }
            set
            {
                // The new font is stored as it is; the old font object is not disposed here.
                m_font = value;
                OnFontChanged(new EventArgs());
            }
        }
        public GContentAlignment TextAlignment
        {
            get { return m_textAlignment; }
            // Alignment is only read at paint time, so changing it needs no re-wrap.
            set { m_textAlignment = value; }
        }
        public bool MultiLine
        {
            get { return m_multiLine; }
            // Goes through OnTextChanged, so switching modes rebuilds the other cache and also
            // raises TextChanged.
            set { m_multiLine = value; OnTextChanged(new EventArgs()); }
        }
        public bool Truncate
        {
            get { return m_truncate; }
            set { m_truncate = value; OnTruncateChanged(new EventArgs()); }
        }
        public bool IsTruncated
        {
            get { return m_isTruncated; }
        }
        public bool AutoSize
        {
            get { return m_autoSize; }
            // Takes effect on the next update (text, font, truncation, size or master change), not
            // at the moment it is set.
            set { m_autoSize = value; }
        }
        public int Padding
        {
            get { return m_padding; }
            // Padding is read at paint time and by AutoSize, but a new value does not trigger an
            // update on its own.
            set { m_padding = value; }
        }
        public bool ScrollBars
        {
            get { return m_scrollBars; }
            // ScrollBars changes the wrap width, but the lines are only re-wrapped on the next
            // update, so existing lines keep the old width until then.
            set { m_scrollBars = value; }
        }
        #endregion
    }
}
