/*
 * Checks start-up. With LanguageID set to 1 in Params.xml, the application writes a backup of
 * Params.xml, loads German texts and the merged indications with their sequences and pictures, and
 * the menu and nav bar open every main screen. A second test reads a corrupt Params.xml and checks
 * which values are recovered: first from a readable backup, then, with both files unusable, the
 * defaults.
 */
using System.IO;
using System.Linq;
using GLib.UI;
using ShockMaster.Screens;
using Xunit;

namespace ShockMaster.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartUpReadsTheShippedFilesAndTheMenuOpensEachScreen()
        {
            Program.ResetData();
            // The replacement matches the exact text, so the shipped file must hold LanguageID 0
            // written that way for the switch to happen.
            File.WriteAllText(Path.Combine(Program.Dir, "Datafiles", "Params.xml"),
                File.ReadAllText(Path.Combine(Program.Dir, "Datafiles", "Params.xml")).Replace("<LanguageID>0</LanguageID>", "<LanguageID>1</LanguageID>"));
            FenrobexBox box;
            MainScreen main;
            FormMain form = Program.Start(out box, out main);

            Assert.True(File.Exists(Path.Combine(Program.Dir, "Backup", "Params.xml")));
            Assert.Equal("Deutsch", XmlData.SelectedLanguage.Lang_Name);
            Assert.Equal("Kurzer Applikator", XmlData.XMLTreatment.Applicator.FindByID(4).Name);
            Datafiles.Indications.IndicationRow tennisElbow = XmlData.XMLMergedIndications.Indication.FindByID(1);
            Assert.Equal("Epicondylitis lateralis", tennisElbow.Name);
            Assert.Equal(new[] { "Sehnenansatz", "Extensoren" }, tennisElbow.GetSequenceRows().Select(s => s.Name));
            Assert.Equal("1.jpg", tennisElbow.TreatmentPictures.Single().TreatmentPicPath);
            Assert.Equal("Bindegewebe", XmlData.SelectedLanguage.Connective_txt);

            Assert.True(main.MenuScreen.Visible);
            Ui.Click(box, 170, 240);
            Assert.True(main.PatientListScreen.Visible);
            // The point 30,25 returns to the menu between screens.
            Ui.Click(box, 30, 25);
            Ui.Click(box, 400, 240);
            Assert.True(main.LibraryListScreen.Visible);
            Ui.Click(box, 30, 25);
            Ui.Click(box, 630, 240);
            Assert.True(main.BodyScreen.Visible);
            Ui.Click(box, 30, 25);
            Ui.Click(box, 710, 25);
            Assert.True(main.SettingsScreen.Visible);
            Ui.Click(box, 30, 25);
            Ui.Click(box, 770, 25);
            Assert.True(main.InfoScreen.Visible);
            Ui.Click(box, 30, 25);
            Assert.True(main.MenuScreen.Visible);
            form.CloseApplication();
        }

        [Fact]
        public void ACorruptParamsFileIsRecoveredFromTheBackupOrElseFromTheTemplate()
        {
            Program.ResetData();
            string data = Path.Combine(Program.Dir, "Datafiles", "Params.xml"), backup = Path.Combine(Program.Dir, "Backup", "Params.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(backup));
            // The backup carries a distinct counter, 1234, so its use is visible after the read.
            File.WriteAllText(backup, File.ReadAllText(data).Replace("<DeviceCounter>0</DeviceCounter>", "<DeviceCounter>1234</DeviceCounter>"));
            File.WriteAllText(data, "<Params><broken");

            XmlData.Read_Parameter_File();
            Assert.Equal(1234, XmlData.XMLParameters.Params[0].DeviceCounter);

            File.WriteAllText(backup, "not xml");
            // The data file is valid XML in the dataset's namespace but holds only an unknown
            // element, and the backup is unreadable. The expected values are then DeviceCounter 0
            // and FadeInSpeed 5.
            File.WriteAllText(data, "<Params xmlns=\"http://tempuri.org/Params.xsd\"><Params><Unknown>1</Unknown></Params></Params>");
            XmlData.Read_Parameter_File();
            Assert.Equal(0, XmlData.XMLParameters.Params[0].DeviceCounter);
            Assert.Equal(5, XmlData.XMLParameters.Params[0].FadeInSpeed);
        }
    }
}
