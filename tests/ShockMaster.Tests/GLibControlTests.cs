/*
 * Tests GLib controls placed in a test box: list view selection and scrolling, the order of push
 * and toggle button events, message box buttons, label painting, a text box outside a form, combo
 * box width, the timing of the screenshot flash, and how horizontal and vertical layouts place
 * their children. The helpers make blank bitmaps and a button style whose three images are all 40
 * by 30.
 */
using System.Collections.Generic;
using System.Drawing;
using GLib.UI;
using GLib.UI.Layout;
using Xunit;

namespace ShockMaster.Tests
{
    public class GLibControlTests
    {
        static Image Picture(int width, int height)
        {
            // A blank bitmap of the given size; only its size matters to the controls.
            return new Bitmap(width, height);
        }

        static GButtonStyle ButtonStyle()
        {
            // A button takes the size of its images, as the 40 by 30 push button below shows.
            return new GButtonStyle { NormalImage = Picture(40, 30), ClickedImage = Picture(40, 30), DisabledImage = Picture(40, 30) };
        }

        [Fact]
        public void ListViewSelectsByClickAndByCodeAndItsSliderScrollsALongList()
        {
            FenrobexBox box = Ui.NewBox();
            GCanvas screen = new GCanvas();
            // The canvas starts at y 53, so each click in the box adds 53 to the list's own y.
            screen.Location = new Point(0, 53);
            screen.Size = new Size(800, 427);
            GListView list = new GListView();
            list.Size = new Size(300, 100);
            GVSlider slider = new GVSlider(new GSliderStyle { UpButton = Picture(20, 20), DownButton = Picture(20, 20), Background = Picture(20, 10), Slider = Picture(20, 10) });
            slider.Location = new Point(300, 0);
            slider.SetHeight(100);
            screen.Add(list);
            screen.Add(slider);
            box.Add(screen);
            // Linking the slider lets its buttons scroll the list.
            list.SliderControl = slider;
            List<string> clicked = new List<string>();
            for (int i = 0; i < 6; i++)
            {
                GListViewItem item = new GListViewItem();
                item.Control = new GText("item " + i, 300, 25);
                item.Control.Click += delegate(object sender, System.Windows.Forms.MouseEventArgs e) { clicked.Add(((GText)sender).Text); };
                list.Add(item);
            }
            int changes = 0;
            list.SelectedIndexChanged += delegate { changes++; };

            // Items are 25 high, so y 30 inside the list falls on item 1, which spans 25 to 50.
            Ui.Click(box, 10, 53 + 30);
            Assert.Equal(1, list.SelectedIndex);
            Assert.True(list.SelectedItem.Selected);
            Assert.Equal(new[] { "item 1" }, clicked);
            // Clicking the item that is already selected raises no second change.
            Ui.Click(box, 10, 53 + 30);
            Assert.Equal(1, changes);

            list.SelectedIndex = 3;
            Assert.False(list.SelectedItem == null || !list.SelectedItem.Selected);
            list.SelectedIndex = -1;
            // Setting index 3 and then -1 in code each raise one change, three in all, and -1
            // clears the selection.
            Assert.Equal(3, changes);
            Assert.Null(list.SelectedItem);

            // Four items fit: the down button scrolls the two others into view.
            Ui.Click(box, 310, 53 + 90);
            Ui.Click(box, 310, 53 + 90);
            Ui.Click(box, 10, 53 + 80);
            Assert.Equal(5, list.SelectedIndex);
            Assert.Equal("item 5", clicked[clicked.Count - 1]);
        }

        [Fact]
        public void PushButtonClicksOnReleaseToggleFlipsStateFirstAndALongPressClicksNot()
        {
            FenrobexBox box = Ui.NewBox();
            GButton push = new GButton(ButtonStyle());
            push.PushButton = true;
            GButton toggle = new GButton(ButtonStyle());
            toggle.Location = new Point(100, 0);
            box.Add(push);
            box.Add(toggle);
            List<string> events = new List<string>();
            push.Click += delegate { events.Add("push click"); };
            push.LongClick += delegate { events.Add("push long"); };
            toggle.Click += delegate { events.Add("toggle click " + toggle.State); };
            toggle.StateChanged += delegate { events.Add("toggle state " + toggle.State); };

            Assert.Equal(new Size(40, 30), push.Size);
            // Pressing a push button raises nothing; its Click comes only when the button is
            // released.
            Ui.Down(box, new Point(5, 5));
            Assert.Empty(events);
            Ui.Up(box, new Point(5, 5));
            Assert.Equal(new[] { "push click" }, events);

            events.Clear();
            // A toggle click flips State before Click fires, so Click sees True, while setting
            // State in code raises only StateChanged.
            Ui.Click(box, 105, 5);
            toggle.State = false;
            Assert.Equal(new[] { "toggle state True", "toggle click True", "toggle state False" }, events);

            events.Clear();
            Ui.Down(box, new Point(5, 5));
            // Held for 1.3 s, the press becomes a long click, and the release then raises no
            // Click.
            Ui.Wait(1300);
            Ui.Up(box, new Point(5, 5));
            Assert.Equal(new[] { "push long" }, events);
        }

        [Fact]
        public void MessageBoxRaisesOkAndCancelWithItselfAsSender()
        {
            FenrobexBox box = Ui.NewBox();
            box.Add(new GCanvas());
            GMessageBox message = new GMessageBox(box, "Title", "Delete?", ButtonStyle(), ButtonStyle(), null);
            message.Size = new Size(400, 200);
            List<string> events = new List<string>();
            // Each handler records its sender, so any sender other than the message box would show
            // up as "?".
            message.OkClicked += delegate(object sender, System.Windows.Forms.MouseEventArgs e) { events.Add(sender == message ? "ok" : "?"); };
            message.CancelClicked += delegate(object sender, System.Windows.Forms.MouseEventArgs e) { events.Add(sender == message ? "cancel" : "?"); };
            message.Show();

            // Centred: (200,140)-(600,340); the buttons stand 10 above the bottom, each side of the middle.
            Ui.Click(box, 400 - 20 - 20, 340 - 10 - 15);
            // x 360 and x 440 lie 40 either side of the middle, and y 315 lies half a button
            // height above the buttons' bottom edge.
            Ui.Click(box, 400 + 20 + 20, 340 - 10 - 15);
            Assert.Equal(new[] { "ok", "cancel" }, events);
        }

        [Fact]
        public void ALabelPaintsItsTextWithinItselfAndATextBox2TakesABoxOutsideAForm()
        {
            FenrobexBox box = Ui.NewBox();
            GLabel label = new GLabel();
            label.Location = new Point(100, 300);
            label.Size = new Size(200, 40);
            label.Text = "Label";
            box.Add(label);
            using (Bitmap screen = Ui.Snapshot(box))
            {
                int white = 0;
                for (int y = 300; y < 340; y++)
                    for (int x = 100; x < 300; x++)
                        if (screen.GetPixel(x, y).ToArgb() == Color.White.ToArgb())
                            white++;
                Assert.True(white > 0);
            }

            // A bare FenrobexBox, not made by Ui.NewBox, stands for a box without a form, and the
            // text given to the constructor must survive the Add.
            GTextBox2 field = new GTextBox2("kept", 100, 30);
            new FenrobexBox().Add(field);
            Assert.Equal("kept", field.Text);
        }

        [Fact]
        public void AComboBoxKeepsItsWidthAndTakesAnEmptyItem()
        {
            FenrobexBox box = Ui.NewBox();
            GComboBox combo = new GComboBox();
            combo.Size = new Size(150, 30);
            box.Add(combo);
            // Painting both before and after the items are added checks that neither painting nor
            // an empty item changes the width.
            Ui.Paint(box);
            combo.AddItem("");
            combo.AddItem("first");
            Ui.Paint(box);
            Assert.Equal(150, combo.Width);
        }

        [Fact]
        public void AScreenshotFlashEndsHalfASecondAfterTheRenderThatTookIt()
        {
            FenrobexBox box = Ui.NewBox();
            box.Add(new GCanvas());
            // The test waits 200 ms before taking the screenshot. 700 ms after the call the pixel
            // at (400,400) is still white, and 700 ms later it no longer is.
            Ui.Wait(200);
            box.TakeScreenshot();
            Ui.Wait(700);
            using (Bitmap screen = Ui.Snapshot(box))
                Assert.Equal(Color.White.ToArgb(), screen.GetPixel(400, 400).ToArgb());
            Ui.Wait(700);
            using (Bitmap screen = Ui.Snapshot(box))
                Assert.NotEqual(Color.White.ToArgb(), screen.GetPixel(400, 400).ToArgb());
        }

        [Fact]
        public void LayoutsStackTheirChildrenWithTheirMargins()
        {
            GHLayout row = new GHLayout();
            row.Height = 50;
            GText a = new GText("a", 30, 20);
            a.MarginLeft = 5;
            a.MarginRight = 5;
            GText b = new GText("b", 40, 10);
            row.Add(a);
            row.Add(b);
            row.Location = new Point(100, 200);
            // a sits at x 100 + its margin of 5, and its y centres the 20-high text in the 50-high
            // row (200 + 15). b starts after a's right margin, at 100 + 5 + 30 + 5 = 140, with y
            // 200 + 20. The row width of 80 is 5 + 30 + 5 + 40.
            Assert.Equal(new Point(105, 215), a.Location);
            Assert.Equal(new Point(140, 220), b.Location);
            Assert.Equal(80, row.Width);

            GVLayout column = new GVLayout();
            column.Width = 40;
            GText c = new GText("c", 40, 20);
            c.MarginTop = 10;
            GText d = new GText("d", 20, 30);
            column.Add(c);
            column.Add(d);
            column.Location = new Point(10, 10);
            // c starts 10 down for its MarginTop. d is centred in the 40-wide column at x 10 + 10
            // and starts below c, at y 10 + 10 + 20 = 40. The column height of 60 is 10 + 20 + 30.
            Assert.Equal(new Point(10, 20), c.Location);
            Assert.Equal(new Point(20, 40), d.Location);
            Assert.Equal(60, column.Height);
        }
    }
}
