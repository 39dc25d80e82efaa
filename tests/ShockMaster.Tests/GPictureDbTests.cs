/*
 * Checks that a GPictureDb built over a folder of PNG files named key_state finds each picture by
 * its key in any letter case and by the enum state, and returns null for an unknown key.
 */
using System.Drawing;
using System.IO;
using GLib.Util;
using Xunit;

namespace ShockMaster.Tests
{
    public class GPictureDbTests
    {
        enum State { Normal, Pressed }

        [Fact]
        public void ReturnsEachPictureByKeyInAnyCaseAndState()
        {
            // A fresh random temp folder keeps these pictures apart from any other run, and the
            // two bitmaps differ in size so each lookup can be told apart by its Size.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (Bitmap normal = new Bitmap(3, 2)) normal.Save(Path.Combine(dir, "NavHome_Normal.png"));
            using (Bitmap pressed = new Bitmap(5, 4)) pressed.Save(Path.Combine(dir, "NavHome_Pressed.png"));

            GPictureDb db = new GPictureDb(State.Normal, dir);

            Assert.Equal(new Size(3, 2), db.GetImage("navhome", State.Normal).Size);
            Assert.Equal(new Size(5, 4), db.GetImage("NAVHOME", State.Pressed).Size);
            Assert.Null(db.GetImage("NavSave", State.Normal));
        }
    }
}
