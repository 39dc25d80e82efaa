/*
 * Tests input and text handling in GLib controls: which control a click reaches, how GText wraps,
 * truncates and scrolls its text, and how the on-screen keyboard types. WrapProbe subclasses GText
 * only to expose the split lines, the drawn rectangles and the scroll index for the asserts.
 */
using System.Collections.Generic;
using System.Drawing;
using GLib.UI;
using GLib.UI.Keyboard;
using GLib.UI.Layout;
using Xunit;

namespace ShockMaster.Tests
{
    public class GLibInputTests
    {
        class WrapProbe : GText
        {
            public string[] Lines { get { return m_multiLineText; } }
            public Rectangle[] Drawn { get { return m_textRectangle; } }
            public int Index { get { return m_index; } }
        }

        [Fact]
        public void ClickReachesOnlyTheEnabledVisibleControlHitAndAShownModalPanelTakesAll()
        {
            FenrobexBox box = Ui.NewBox();
            GCanvas screen = new GCanvas();
            screen.Location = new Point(0, 53);
            screen.Size = new Size(800, 427);
            List<string> clicks = new List<string>();
            GText left = new GText("left", 100, 40);
            left.Location = new Point(10, 10);
            left.Click += delegate { clicks.Add("left"); };
            GText right = new GText("right", 100, 40);
            right.Location = new Point(200, 10);
            right.Click += delegate { clicks.Add("right"); };
            screen.Add(left);
            screen.Add(right);
            box.Add(screen);

            // The canvas starts at y 53, so y 73 lies 20 pixels into it, inside the 40-high left
            // text.
            Ui.Click(box, 20, 73);
            Assert.Equal(new[] { "left" }, clicks);

            // Neither a hidden control nor a disabled one takes the click.
            right.Visible = false;
            Ui.Click(box, 210, 73);
            right.Visible = true;
            right.Enable = false;
            Ui.Click(box, 210, 73);
            Assert.Equal(new[] { "left" }, clicks);

            GPanel panel = new GPanel(box);
            panel.Size = new Size(300, 200);
            panel.Show();
            // While the panel is shown, the click on the left text does not reach it.
            Ui.Click(box, 20, 73);
            Assert.Equal(new[] { "left" }, clicks);
            panel.Hide();
            Ui.Click(box, 20, 73);
            // Once the panel is hidden, the click reaches the left text again.
            Assert.Equal(new[] { "left", "left" }, clicks);

            // Shown again after Hide, it takes the clicks again.
            panel.Show();
            Ui.Click(box, 20, 73);
            panel.Hide();
            Assert.Equal(new[] { "left", "left" }, clicks);
        }

        [Fact]
        public void TextWrapsWordsToItsWidthAndTruncatesALongLine()
        {
            FenrobexBox box = Ui.NewBox();
            WrapProbe wrapped = new WrapProbe();
            wrapped.Size = new Size(120, 200);
            wrapped.ScrollBars = false;
            wrapped.MultiLine = true;
            box.Add(wrapped);
            wrapped.Text = "one two three four five six seven eight nine ten";

            Assert.True(wrapped.Lines.Length > 2);
            // Joining the lines with spaces gives back the full text, so wrapping drops only the
            // spaces at which it breaks.
            Assert.Equal(wrapped.Text, string.Join(" ", wrapped.Lines));
            Graphics g = Graphics.FromImage(box.Image);
            // Each wrapped line, measured in the control's font, is no wider than the control's
            // 120 pixels.
            foreach (string line in wrapped.Lines)
                Assert.True(g.MeasureString(line, wrapped.Font).Width <= 120, line);

            GText truncated = new GText("", 120, 30);
            truncated.Truncate = true;
            box.Add(truncated);
            truncated.Text = "short";
            Assert.False(truncated.IsTruncated);
            truncated.Text = "a rather long line of text that does not fit";
            // IsTruncated turns true only once the text is too wide for the 120-pixel control.
            Assert.True(truncated.IsTruncated);

            // Right-aligned, the shortened text is placed by its own width.
            WrapProbe right = new WrapProbe();
            right.Size = new Size(120, 30);
            right.Location = new Point(0, 300);
            right.TextAlignment = GContentAlignment.TopRight;
            right.Truncate = true;
            box.Add(right);
            right.Text = truncated.Text;
            Ui.Paint(box);
            // The first drawn rectangle must start inside the control's width of 0 to 120.
            Assert.InRange(right.Drawn[0].X, 0, 120);

            // Line breaks set before MultiLine is switched on are kept.
            WrapProbe breaks = new WrapProbe();
            breaks.Size = new Size(200, 100);
            breaks.ScrollBars = false;
            box.Add(breaks);
            breaks.Text = "one\ntwo";
            // Turning MultiLine on afterwards splits the text at its existing line break and
            // leaves Text unchanged.
            breaks.MultiLine = true;
            Assert.Equal("one\ntwo", breaks.Text);
            Assert.Equal(new[] { "one", "two" }, breaks.Lines);
        }

        [Fact]
        public void ScrollingMovesCentredLinesAsItMovesLeftAlignedOnes()
        {
            FenrobexBox box = Ui.NewBox();
            WrapProbe text = new WrapProbe();
            text.Size = new Size(300, 60);
            text.TextAlignment = GContentAlignment.MiddleCenter;
            text.MultiLine = true;
            box.Add(text);
            text.Text = "a\nbb\nccc\ndddd\neeeee\nffffff\nggggggg";
            // The text is painted both before and after ScrollDown, so the drawn rectangles show
            // the scrolled view.
            Ui.Paint(box);
            text.ScrollDown();
            Ui.Paint(box);

            Assert.True(text.Index > 0);
            Graphics g = Graphics.FromImage(box.Image);
            // The first drawn line is the line at Index. Its rectangle is exactly as wide as that
            // line measures, and it sits at the top of the paint area.
            Assert.Equal((int)g.MeasureString(text.Lines[text.Index], text.Font).Width, text.Drawn[0].Width);
            Assert.Equal(text.PaintArea.Y, text.Drawn[0].Y);
        }

        [Fact]
        public void KeyboardTypesLettersShiftedLettersAndNumbers()
        {
            FenrobexBox box = Ui.NewBox();
            GKeyboard keyboard = new GKeyboard();
            keyboard.Location = new Point(100, 200);
            box.Add(keyboard);
            // Default keys are 40x40 with a gap of 2: row 1 is a z e r t..., row 3 starts with Shift, row 4 with &123.
            Point key1 = new Point(105, 205), key2 = new Point(147, 205), shift = new Point(105, 289), numbers = new Point(105, 331);

            // key1 at x 105 is 5 pixels into the first key, and key2 at 147 = 100 + 42 + 5 is 5
            // into the second. Shift at y 289 = 200 + 2 × 42 + 5 and &123 at y 331 = 200 + 3 × 42
            // + 5 fall on rows 3 and 4.
            Ui.Click(box, key1);
            Ui.Click(box, key2);
            Ui.Click(box, shift);
            Ui.Click(box, key1);
            Ui.Click(box, shift);
            Ui.Click(box, numbers);
            Ui.Click(box, key2);
            // a and z come from the first two clicks, A from key1 after Shift, and 2 from key2
            // after &123; the second Shift adds no character.
            Assert.Equal("azA2", keyboard.Text);
        }
    }
}
