/*
 * Runs the Updater's form and its backup conversion against a temp root holding a flash folder and
 * a stick folder, and checks the files left in each. Run builds Form1, points Updater.Program at
 * the two folders, shows the form and pumps messages until its private label shows an expected
 * message. ConvertBackupParams calls the conversion by reflection, which turns Params-pre.xml into
 * Params.xml on the stick. Each test writes its own starting files, and Dispose deletes the whole
 * root.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Updater;
using Updater.Datafiles.Params;
using Xunit;

namespace ShockMaster.Tests
{
    /// <summary>
    /// The Updater, run on a flash folder and a USB stick folder of its own.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// One random root per test instance holds both folders, so Dispose removes everything with
        /// one recursive delete.
        /// </summary>
        string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string flash, stick;
        Form1 form;

        /// <summary>
        /// Version 1 has no DeviceCounter or FadeInSpeed but three totals, 5000 + 2000 + 700 =
        /// 7700, the DeviceCounter the version-5 check expects; it spells VActorCounter with a
        /// capital A.
        /// </summary>
        const string ParamsV1 = "<Params xmlns=\"http://tempuri.org/Params.xsd\"><Params><LanguageID>1</LanguageID>" +
            "<HandpieceCounter1>1200</HandpieceCounter1><HandpieceCounter2>300</HandpieceCounter2><VActorCounter>40</VActorCounter>" +
            "<HandpieceCounter1Total>5000</HandpieceCounter1Total><HandpieceCounter2Total>2000</HandpieceCounter2Total>" +
            "<VActorCounterTotal>700</VActorCounterTotal><PCBVersion>2</PCBVersion></Params></Params>";
        /// <summary>
        /// Version 4 carries DeviceCounter 7700 and FadeInSpeed 30 directly.
        /// </summary>
        const string ParamsV4 = "<Params xmlns=\"http://tempuri.org/Params.xsd\"><Params><LanguageID>1</LanguageID>" +
            "<HandpieceCounter1>1200</HandpieceCounter1><HandpieceCounter2>300</HandpieceCounter2><VactorCounter>40</VactorCounter>" +
            "<DeviceCounter>7700</DeviceCounter><FadeInSpeed>30</FadeInSpeed><FileVersion>4</FileVersion><HandpieceOutput2>false</HandpieceOutput2>" +
            "<Hp1RevisionComfirmed>true</Hp1RevisionComfirmed><Hp2RevisionComfirmed>true</Hp2RevisionComfirmed><DisplayBarEff>false</DisplayBarEff></Params></Params>";

        public UpdaterTests()
        {
            flash = Path.Combine(root, "NAND_Flash2");
            stick = Path.Combine(root, "Hard Disk");
            Directory.CreateDirectory(flash);
            Directory.CreateDirectory(stick);
            Updater.Program.Current_UController_Type = 17;
            Updater.Program.USBFolder = stick;
        }

        public void Dispose()
        {
            if (form != null)
                form.Dispose();
            Directory.Delete(root, true);
        }

        void Write(string path, string text)
        {
            // Missing folders are made first, so a test can write a deep path in one call.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        static bool ConvertBackupParams()
        {
            // Auxiliary_Functions is looked up by name in the Updater assembly;
            // Convert_Backup_Params is found with default binding, so it must be public, and
            // static with no parameters, since it is invoked with no target and no arguments.
            return (bool)typeof(Form1).Assembly.GetType("Updater.Auxiliary_Functions").GetMethod("Convert_Backup_Params").Invoke(null, null);
        }

        /// <summary>Runs the Updater as the device starts it, on this test's folders, until its last message.</summary>
        string Run(string lastMessage)
        {
            form = new Form1();
            // The folders are set after Form1 is built and before Show, overwriting anything its
            // constructor assigns.
            Updater.Program.FlashFolder = flash;
            Updater.Program.USBFolder = stick;
            form.Show();
            // The private Label field is read by reflection; its text is the Updater's current
            // message.
            Label label = (Label)typeof(Form1).GetField("Label", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 50 ms while pumping messages, for at most 10 seconds; the text is
            // returned even on timeout, so the caller's StartsWith assert shows the last message.
            while (!label.Text.StartsWith(lastMessage) && watch.ElapsedMilliseconds < 10000)
                Ui.Wait(50);
            return label.Text;
        }

        [Fact]
        public void BackedUpParamsOfVersion1And4BecomeVersion5WithTheirCounters()
        {
            string pre = Path.Combine(stick, "Backup", "Params-pre.xml"), converted = Path.Combine(stick, "Backup", "Params.xml");
            Write(pre, ParamsV1);
            ConvertBackupParams();
            Params_V5 v5 = new Params_V5();
            v5.ReadXml(converted);
            Params_V5.ParamsRow row = v5.Params[0];
            // For version 1, FadeInSpeed has no source value and is expected as 5, while
            // DeviceCounter 7700 matches the sum of the three totals.
            Assert.Equal(new[] { 1, 1200, 300, 40, 7700, 5 }, new[] { row.LanguageID, row.HandpieceCounter1, row.HandpieceCounter2, row.VactorCounter, row.DeviceCounter, row.FadeInSpeed });
            Assert.Equal(5, row.FileVersion);
            // A successful conversion deletes Params-pre.xml.
            Assert.False(File.Exists(pre));

            // The converted file is deleted before the next case so ReadXml only sees that case's
            // output.
            File.Delete(converted);
            Write(pre, ParamsV4);
            ConvertBackupParams();
            v5 = new Params_V5();
            v5.ReadXml(converted);
            row = v5.Params[0];
            Assert.Equal(new[] { 1, 1200, 300, 40, 7700, 30 }, new[] { row.LanguageID, row.HandpieceCounter1, row.HandpieceCounter2, row.VactorCounter, row.DeviceCounter, row.FadeInSpeed });
            Assert.Equal(new[] { true, false, false, true }, new[] { row.HandpieceOutput2, row.Hp1RevisionComfirmed, row.Hp2RevisionComfirmed, row.DisplayBarEff });

            // A backup that cannot be read is kept, and the conversion says so.
            File.Delete(converted);
            // Unclosed XML: the conversion returns false.
            Write(pre, "<Params><FileVersion>4</FileVersion>");
            Assert.False(ConvertBackupParams());
            Assert.True(File.Exists(pre));
        }

        [Fact]
        public void AShockMaster300IsRefused()
        {
            Write(Path.Combine(flash, "Shockmaster300", "Shockmaster300.exe"), "SM300");
            Directory.CreateDirectory(Path.Combine(flash, "Autorun"));

            Assert.StartsWith("UPDATE FAILED !", Run("UPDATE FAILED"));
            // Autorun still exists and no Backup folder is made, so the refusal leaves the flash's
            // start entry and the stick as they were.
            Assert.True(Directory.Exists(Path.Combine(flash, "Autorun")));
            Assert.False(Directory.Exists(Path.Combine(stick, "Backup")));
        }

        [Fact]
        public void StageOneRetiresAutorunAndBacksUpTheParams()
        {
            Write(Path.Combine(flash, "Autorun", "ShockMaster.lnk"), "start");
            Write(Path.Combine(flash, "DELETEME", "Old.lnk"), "old");
            Write(Path.Combine(flash, "Shockmaster500", "Datafiles", "Params.xml"), ParamsV4);
            Write(Path.Combine(flash, "Shockmaster500", "Datafiles", "NonResettableParams.xml"), "device counters");
            // A stale Params.xml on the stick is expected to be gone after stage one.
            Write(Path.Combine(stick, "Backup", "Params.xml"), "stale");

            Assert.StartsWith("1.Remove the USB stick", Run("1.Remove"));
            Assert.False(Directory.Exists(Path.Combine(flash, "Autorun")));
            // Afterwards DELETEME holds only ShockMaster.lnk; Old.lnk is gone.
            Assert.Equal(new[] { Path.Combine(flash, "DELETEME", "ShockMaster.lnk") }, Directory.GetFiles(Path.Combine(flash, "DELETEME")));
            // Params.xml is backed up unchanged as Params-pre.xml, while NonResettableParams.xml
            // keeps its name.
            Assert.Equal(ParamsV4, File.ReadAllText(Path.Combine(stick, "Backup", "Params-pre.xml")));
            Assert.Equal("device counters", File.ReadAllText(Path.Combine(stick, "Backup", "NonResettableParams.xml")));
            Assert.False(File.Exists(Path.Combine(stick, "Backup", "Params.xml")));
        }

        [Fact]
        public void TheNormalUpdateInstallsThePackageAndRestoresTheConvertedParams()
        {
            Write(Path.Combine(flash, "Shockmaster500", "Old.dll"), "old");
            Write(Path.Combine(stick, "Flash", "Autorun", "ShockMaster.lnk"), "start");
            Write(Path.Combine(stick, "Flash", "Shockmaster500", "ShockMaster.exe"), "new program");
            Write(Path.Combine(stick, "Flash", "Shockmaster500", "Datafiles", "LanguageStrings.xml"), "strings");
            // The stick holds the package under Flash and a version-4 backup; the update installs
            // the one and converts and restores the other.
            Write(Path.Combine(stick, "Backup", "Params-pre.xml"), ParamsV4);
            Write(Path.Combine(stick, "Backup", "NonResettableParams.xml"), "device counters");

            Assert.StartsWith("Update finished.", Run("Update finished."));
            string program = Path.Combine(flash, "Shockmaster500");
            Assert.False(File.Exists(Path.Combine(program, "Old.dll")));
            Assert.Equal("new program", File.ReadAllText(Path.Combine(program, "ShockMaster.exe")));
            Assert.True(File.Exists(Path.Combine(flash, "Autorun", "ShockMaster.lnk")));
            Assert.Equal("device counters", File.ReadAllText(Path.Combine(program, "Datafiles", "NonResettableParams.xml")));
            Params_V5 restored = new Params_V5();
            restored.ReadXml(Path.Combine(program, "Datafiles", "Params.xml"));
            Assert.Equal(7700, restored.Params[0].DeviceCounter);
            Assert.Equal(5, restored.Params[0].FileVersion);
            // After restoring, the stick's Backup folder is empty and the progress bar ends at 3.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(stick, "Backup")));
            Assert.Equal(3, form.progressBar.Value);
        }

        [Fact]
        public void AStickWithoutTheFlashFolderLeavesTheFlashAsItWas()
        {
            Write(Path.Combine(flash, "Shockmaster500", "ShockMaster.exe"), "installed program");
            Write(Path.Combine(stick, "Backup", "Params-pre.xml"), ParamsV4);
            // The Updater says so in a message box; OK is pressed on it.
            bool said = false;
            // A WinForms timer ticks on the UI thread while Run pumps messages; it closes any open
            // form whose type name contains MessageBox and records that one appeared.
            Timer ok = new Timer { Interval = 100, Enabled = true };
            ok.Tick += delegate
            {
                foreach (Form open in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
                    if (open.GetType().Name.Contains("MessageBox"))
                    {
                        said = true;
                        open.Close();
                    }
            };
            // Run stops at the wait message; the installed program must still be unchanged
            // afterwards.
            Run("Please wait...\nDo NOT");
            ok.Dispose();

            Assert.True(said);
            Assert.Equal("installed program", File.ReadAllText(Path.Combine(flash, "Shockmaster500", "ShockMaster.exe")));
        }
    }
}
