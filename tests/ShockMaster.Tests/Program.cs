/*
 * Helpers the test classes share to put the application into a known state. ResetData restores the
 * data folder from a pristine copy, Start builds and shows the main form and hands back its
 * private box and main screen, and StartModule launches the external module program. Tests call
 * ResetData before Start so the form reads restored files.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using GLib.UI;
using ShockMaster.Screens;

namespace ShockMaster.Tests
{
    /// <summary>
    /// Starts ShockMaster as Main does, on a fresh copy of the data files shipped beside it.
    /// </summary>
    static class Program
    {
        public static string Dir = Path.GetDirectoryName(typeof(FormMain).Assembly.Location);

        public static void ResetData()
        {
            string data = Path.Combine(Dir, "Datafiles"), shipped = Path.Combine(Dir, "Datafiles.shipped");
            // On the first call the data folder as shipped is copied to Datafiles.shipped. Later
            // calls restore from that copy, so changes a test makes never carry over. A former
            // Backup folder is removed as well.
            if (!Directory.Exists(shipped))
                Copy(data, shipped);
            Directory.Delete(data, true);
            Copy(shipped, data);
            if (Directory.Exists(Path.Combine(Dir, "Backup")))
                Directory.Delete(Path.Combine(Dir, "Backup"), true);
        }

        /// <summary>
        /// Copies recursively. File.Copy here does not overwrite, so the target must not already
        /// hold the files, which is why ResetData deletes the data folder first.
        /// </summary>
        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        /// <summary>Starts the shockwave module stand-in on "COM1:" in the folder, commanded through module.ctl there.</summary>
        public static Process StartModule(string folder)
        {
            // Runs the module program in the given folder with the port and control file names as
            // arguments, then polls every 20 ms until module.ctl appears. Callers therefore only
            // proceed once the module has created it, and the wait has no time limit.
            Process module = Process.Start(new ProcessStartInfo(Path.Combine(Dir, "shockwave_module"), "COM1: module.ctl") { UseShellExecute = false, WorkingDirectory = folder, RedirectStandardError = true });
            while (!File.Exists(Path.Combine(folder, "module.ctl")))
                System.Threading.Thread.Sleep(20);
            return module;
        }

        public static FormMain Start(out FenrobexBox box, out MainScreen main)
        {
            // The machine type is read from the system setting before the form is built.
            Application.Current_UController_Type = Application.GetSystemSetting(Application.SystemSetting.SYSTEM_MACHINETYPE);
            FormMain form = new FormMain();
            form.Show();
            // The box and main screen are private fields of the form, so they are taken by
            // reflection.
            box = (FenrobexBox)typeof(FormMain).GetField("m_box", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            main = (MainScreen)typeof(FormMain).GetField("m_mainScreen", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            return form;
        }
    }
}
