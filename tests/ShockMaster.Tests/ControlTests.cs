/*
 * Tests three screen controls placed in a test box and driven through the Ui helpers: how the
 * up-down control steps within its limits, how the pressure control's soft start ramps and stops,
 * and when a library item pops up its full, truncated name. The constructor runs before each test
 * and loads the data and the fonts that the controls draw with.
 */
using System.Drawing;
using System.Reflection;
using GLib.UI;
using ShockMaster.Screens.Controls;
using ShockMaster.Screens.Library;
using Xunit;

namespace ShockMaster.Tests
{
    public class ControlTests
    {
        public ControlTests()
        {
            // The fonts of the screens, as the start sets them.
            Program.ResetData();
            XmlData.Read_Parameter_File();
            Globals.SetFontType();
        }

        [Fact]
        public void UpDownStepsByItsStepWithinItsMinimumAndMaximum()
        {
            FenrobexBox box = Ui.NewBox();
            UpDownControl control = new UpDownControl();
            control.Height = 100;
            control.MinValue = 1;
            control.MaxValue = 2;
            control.StepValue = 0.4;
            control.Value = 1.5;
            box.Add(control);
            // Down is pressed near the left edge and up near the right edge, both at half the
            // 100-pixel height.
            Point down = new Point(40, 50), up = new Point(control.Width - 40, 50);

            Ui.Click(box, up);
            // 1.5 + 0.4 gives 1.9.
            Assert.Equal(1.9, control.Value);
            Ui.Click(box, up);
            Ui.Click(box, up);
            // Two more steps would reach 2.7, but the value stops at MaxValue 2.
            Assert.Equal(2, control.Value);
            Ui.Click(box, down);
            Ui.Click(box, down);
            Ui.Click(box, down);
            // Three steps down from 2 would reach 0.8, but the value stops at MinValue 1.
            Assert.Equal(1, control.Value);
        }

        [Fact]
        public void SoftStartRaisesThePressureAtItsSpeedAndStopsWithTheTreatment()
        {
            PressureControl pressure = new PressureControl();
            pressure.MinValue = 1;
            pressure.MaxValue = 4;
            pressure.Value = 2;
            pressure.SoftStartSpeed = 2;

            pressure.StartSoftStart();
            // Soft start drops the value to MinValue at once and then ramps it back up towards the
            // set value of 2.
            Assert.Equal(1, pressure.Value);
            Ui.Wait(250);
            // A quarter second into the ramp the value lies between its start and its end, and the
            // wide range leaves room for timer jitter.
            Assert.InRange(pressure.Value, 1.2, 1.8);
            Ui.Wait(600);
            Assert.Equal(2, pressure.Value);
            // Once the ramp reaches the set value, SoftStart turns false by itself.
            Assert.False(pressure.SoftStart);

            pressure.StartSoftStart();
            Ui.Wait(150);
            Assert.True(pressure.SoftStart);
            pressure.StopSoftStart();
            Assert.False(pressure.SoftStart);
            // Stopping in the middle of the ramp puts back the set value at once, not the partly
            // raised value.
            Assert.Equal(2, pressure.Value);

            // Started again while it runs, the ramp still ends at the set value.
            pressure.StartSoftStart();
            Ui.Wait(250);
            pressure.StartSoftStart();
            Ui.Wait(1000);
            Assert.False(pressure.SoftStart);
            Assert.Equal(2, pressure.Value);
        }

        [Fact]
        public void ATruncatedLibraryItemShowsItsWholeNameOnlyWhileSelected()
        {
            FenrobexBox box = Ui.NewBox();
            LibraryItemLayout item = new LibraryItemLayout();
            box.Add(item);
            item.Size = new Size(200, 50);
            item.Text = "A name far too long for the width of this item";
            // The popup text is a private field, so the test reads m_popupText through reflection.
            GText popup = (GText)typeof(LibraryItemLayout).GetField("m_popupText", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item);

            item.Selected = true;
            // The popup is given 1.2 s to appear after the item is selected.
            Ui.Wait(1200);
            Assert.True(popup.Visible);
            Assert.Equal(item.Text, popup.Text);

            // The selection flips several times and ends deselected, so the select that came
            // before the wait must not leave a popup showing.
            item.Selected = false;
            item.Selected = true;
            item.Selected = true;
            item.Selected = false;
            Ui.Wait(1200);
            Assert.False(popup.Visible);
        }
    }
}
