/*
 * Drives the patient jobs from end to end: the list, the new and edit screens with their on-screen
 * keyboard, the info panel with its VAS chart, delete with archiving, restore from the archive,
 * search, and saving a treatment. Store writes patient files before Start, so the application
 * finds them when it loads its data. Results are checked by reading the written XML back into a
 * Patients dataset and by inspecting XmlData. The constructor only resets the data; each test
 * calls Start, which sets the form that Dispose closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using GLib.UI;
using ShockMaster.Datafiles;
using ShockMaster.Screens;
using ShockMaster.Screens.Patients;
using Xunit;

namespace ShockMaster.Tests
{
    /// <summary>
    /// The patient jobs, from the menu, through the screens and the on-screen keyboard.
    /// </summary>
    public class PatientTests : IDisposable
    {
        FenrobexBox box;
        MainScreen main;
        FormMain form;
        /// <summary>
        /// Store writes patient files here, and the tests look here for Patient_&lt;id&gt;.xml
        /// files and for the Archive subfolder.
        /// </summary>
        string patients = Path.Combine(Program.Dir, "Datafiles", "Patients");

        // Screen positions: the menu, the nav bar, the list and its buttons, the message boxes.
        static readonly Point MenuPatients = new Point(170, 240), Home = new Point(30, 25), Save = new Point(90, 25);
        static readonly Point Search = new Point(770, 25), Archive = new Point(650, 25), FirstRow = new Point(100, 78);
        /// <summary>
        /// The list's buttons sit in one column at x 620, spaced 62 pixels apart from y 90 to y
        /// 338.
        /// </summary>
        static readonly Point New = new Point(620, 90), Load = new Point(620, 152), Info = new Point(620, 214), Edit = new Point(620, 276), Delete = new Point(620, 338);
        static readonly Point BoxOk = new Point(330, 330), BoxCancel = new Point(470, 330), NextStep = new Point(410, 80);

        public PatientTests()
        {
            Program.ResetData();
        }

        public void Dispose()
        {
            form.CloseApplication();
        }

        void Start()
        {
            // Tests call this after any Store, so the seeded files already exist when the
            // application reads its data.
            form = Program.Start(out box, out main);
            Ui.Click(box, MenuPatients);
        }

        /// <summary>Writes a patient with one treatment of the given VAS scores into the patients folder.</summary>
        void Store(int id, string first, string last, params short[] vas)
        {
            Patients data = new Patients();
            // All other text columns are left empty. The ID is then overwritten so that the row
            // and the file name written below agree.
            Patients.PatientRow patient = data.Patient.AddPatientRow(first, last, "", "", "", "", "", "", "", "", "", 5);
            patient.ID = id;
            for (int i = 0; i < vas.Length; i++)
            {
                // Adds one treatment per VAS value, each on a successive day, with one sequence
                // and one picture named 3.jpg that the restore test later expects back.
                Patients.TreatmentRow treatment = data.Treatment.AddTreatmentRow(patient, "Knee", new DateTime(2026, 1, 1 + i), "", vas[i], false, true);
                data.TreatmentPic.AddTreatmentPicRow(data.Sequence.AddSequenceRow(treatment, "Seq. 1", 1, 20, 2000, 80, true, 1, 0), "3.jpg");
            }
            Directory.CreateDirectory(patients);
            // Store(3, ...) writes Patient_3.xml, the name the other tests read back or expect to
            // see removed.
            data.WriteXml(Path.Combine(patients, "Patient_" + id + ".xml"));
        }

        /// <summary>Types lower-case text on the keyboard of the patient edit screen.</summary>
        void Type(string text)
        {
            // Key rows of the on-screen keyboard. Keys are 78 pixels apart from x 11 and rows 72
            // apart from y 183, and the 38 and 35 offsets land inside the key. For z in row 0,
            // column 1: x = 11 + 78 + 38 = 127 and y = 183 + 35 = 218.
            string[] rows = { "azertyuiop", "qsdfghjklm", " wxcvbn" };
            foreach (char c in text)
            {
                for (int row = 0; row < rows.Length; row++)
                {
                    int column = rows[row].IndexOf(c);
                    // Space is excluded here because it sits at column 0 of the last row yet is
                    // pressed at its own point below. A character found in no row types nothing.
                    if (c != ' ' && column >= 0)
                        Ui.Click(box, 11 + column * 78 + 38, 183 + row * 72 + 35);
                }
                if (c == ' ')
                    Ui.Click(box, 420, 434);
            }
        }

        void NewPatient(string first, string last)
        {
            Ui.Click(box, New);
            Type(first);
            // Moves to the last-name field between the two names; the click at 614,434 then
            // confirms the new patient.
            Ui.Click(box, 430, 118);
            Type(last);
            Ui.Click(box, 614, 434);
        }

        [Fact]
        public void ANewPatientIsWrittenAndADuplicateNameRefused()
        {
            Start();
            NewPatient("anna", "berg");

            // Single also asserts that exactly one patient exists in memory.
            Patients.PatientRow anna = XmlData.XMLPatients.Patient.Single();
            string file = Path.Combine(patients, "Patient_" + anna.ID + ".xml");
            Patients read = new Patients();
            read.ReadXml(file);
            Assert.Equal("berg", read.Patient[0].Last_Name);
            Assert.True(main.PatientListScreen.Visible);

            // Entering the same name a second time raises the already-exists message, and the
            // folder still holds only the first file.
            NewPatient("anna", "berg");
            Assert.Equal(XmlData.SelectedLanguage.PatientAlreadyExists_txt, ((GMessageBox)box.ModalPanel).Message);
            Assert.Single(Directory.GetFiles(patients));
        }

        [Fact]
        public void EditingAPatientRewritesItsFile()
        {
            Store(3, "carl", "dahl");
            Start();
            Ui.Click(box, FirstRow);
            Ui.Click(box, Edit);
            // Selects the first-name field; the typed o is appended to the existing name, as the
            // read-back value shows.
            Ui.Click(box, 430, 78);
            Type("o");
            Ui.Click(box, 614, 434);

            Patients read = new Patients();
            read.ReadXml(Path.Combine(patients, "Patient_3.xml"));
            Assert.Equal("carlo", read.Patient[0].First_Name);
        }

        [Fact]
        public void InfoShowsTheTreatmentHistoryAndItsVasChart()
        {
            Store(3, "carl", "dahl", 7, 4, 2);
            Start();
            Ui.Click(box, FirstRow);
            Ui.Click(box, Info);
            PatientInfoPanel panel = (PatientInfoPanel)box.ModalPanel;

            // These three taps lead to the chart, whose Y values are the stored VAS scores in
            // treatment order.
            Ui.Click(box, 380, 108);
            Ui.Click(box, 200, 153);
            Ui.Click(box, 640, 108);
            GChart chart = (GChart)typeof(PatientInfoPanel).GetField("m_chart22", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
            Assert.Equal(new[] { 7, 4, 2 }, chart.YValues);
        }

        [Fact]
        public void ADeletedPatientIsArchivedOrDeleted()
        {
            Store(3, "carl", "dahl", 5);
            Store(4, "eva", "falk");
            Start();
            // The first row is the seeded patient with ID 3. The first OK confirms the delete, and
            // the second OK moves the file into Archive rather than deleting it outright.
            Ui.Click(box, FirstRow);
            Ui.Click(box, Delete);
            Ui.Click(box, BoxOk);
            Ui.Click(box, BoxOk);
            string carl = Directory.GetFiles(Path.Combine(patients, "Archive")).Single();
            Assert.False(File.Exists(Path.Combine(patients, "Patient_3.xml")));

            Ui.Click(box, FirstRow);
            Ui.Click(box, Delete);
            Ui.Click(box, BoxOk);
            // Cancel on the second box deletes without archiving, which leaves the patients folder
            // and the in-memory list empty.
            Ui.Click(box, BoxCancel);
            // GetFiles lists only files, so the Archive subfolder does not count here.
            Assert.Empty(Directory.GetFiles(patients));
            Assert.Empty(XmlData.XMLPatients.Patient);

            // After a restart a new patient gets ID 3 again; the archive gives him its own IDs beside Carl.
            form.CloseApplication();
            // The new patient reuses file name Patient_3.xml, yet archiving it leaves two separate
            // files in Archive, and the earlier one is unchanged.
            Store(3, "cid", "eck", 7, 8);
            Start();
            Ui.Click(box, FirstRow);
            Ui.Click(box, Delete);
            Ui.Click(box, BoxOk);
            Ui.Click(box, BoxOk);
            string[] archived = Directory.GetFiles(Path.Combine(patients, "Archive"));
            Assert.Equal(2, archived.Length);
            Assert.Contains(carl, archived);
            // Each archived file is reduced to its first name followed by its VAS scores, and
            // sorting makes the check independent of the order in which the files are listed.
            Assert.Equal(new[] { "carl 5", "cid 7 8" }, archived.Select(file =>
            {
                Patients read = new Patients();
                read.ReadXml(file);
                Patients.PatientRow patient = read.Patient.Single();
                return patient.First_Name + " " + string.Join(" ", patient.GetTreatmentRows().Select(t => t.Vas));
            }).OrderBy(name => name));
        }

        [Fact]
        public void TheArchiveRestoresAPatientWithItsOwnTreatmentsAndDeletesAnother()
        {
            Store(3, "carl", "dahl", 6, 8);
            Store(4, "eva", "falk");
            Start();
            // Deletes and archives both seeded patients. Each round clicks the first row again
            // because the list shrinks after every delete, and the loop variable is unused.
            foreach (int i in new[] { 0, 0 })
            {
                Ui.Click(box, FirstRow);
                Ui.Click(box, Delete);
                Ui.Click(box, BoxOk);
                Ui.Click(box, BoxOk);
            }
            Ui.Click(box, Archive);
            // Picks the first archived patient and restores it; afterwards the patients folder
            // holds only that restored file.
            Ui.Click(box, 560, 88);
            Ui.Click(box, 570, 420);

            string restored = Directory.GetFiles(patients).Single();
            Patients read = new Patients();
            read.ReadXml(restored);
            Patients.PatientRow carl = read.Patient.Single();
            Assert.Equal("carl", carl.First_Name);
            // The VAS values and the pictures come back with their own treatments and are not
            // mixed with the other archived patient's.
            Assert.Equal(new short[] { 6, 8 }, carl.GetTreatmentRows().Select(t => t.Vas));
            Assert.All(carl.GetTreatmentRows(), t => Assert.Equal("3.jpg", t.GetSequenceRows().Single().GetTreatmentPicRows().Single().TreatmentPicPath));

            // The same row now holds the remaining archived patient; the button at 670,420 and OK
            // delete it from the archive for good.
            Ui.Click(box, 560, 88);
            Ui.Click(box, 670, 420);
            Ui.Click(box, BoxOk);
            Assert.Empty(Directory.GetFiles(Path.Combine(patients, "Archive")));
            Assert.Empty(XmlData.XMLArchivedPatients.Patient);
        }

        [Fact]
        public void SearchKeepsThePatientsWhoseLastNameStartsWithTheText()
        {
            Store(3, "carl", "dahl");
            Store(4, "eva", "falk");
            Store(5, "ida", "dorn");
            Start();
            Ui.Click(box, Search);
            // A single tap on the search keyboard leaves the two patients whose last names share
            // that initial, and the first row is the one that sorts first.
            Ui.Click(box, 536, 210);

            GListView list = (GListView)typeof(ListScreen).GetField("m_list", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main.PatientListScreen);
            Assert.Equal(2, list.Count);
            Ui.Click(box, FirstRow);
            Assert.Equal("dahl", ((PatientItem)list.SelectedItem).Patient.Last_Name);
        }

        [Fact]
        public void ATreatmentIsSavedIntoThePatientsFileOrLeftWithoutSaving()
        {
            Store(3, "carl", "dahl", 5);
            Start();
            Ui.Click(box, FirstRow);
            Ui.Click(box, Load);
            // From the patient's panel a new treatment is started and a library row is loaded into
            // it. The later taps choose the side and step through to the end, and Save with OK
            // writes the treatment into the patient's file.
            Ui.Click(box, 200, 124);
            Ui.Click(box, 300, 405);
            Ui.Click(box, 200, 178);
            Ui.Click(box, Load);
            Assert.True(main.TreatmentScreen.Visible);
            Ui.Click(box, 300, 250);
            Ui.Click(box, NextStep);
            Ui.Click(box, 100, 222);
            Ui.Click(box, NextStep);
            Ui.Click(box, Save);
            Ui.Click(box, BoxOk);

            Patients read = new Patients();
            read.ReadXml(Path.Combine(patients, "Patient_3.xml"));
            // Found by name, because the file also holds the seeded treatment.
            Patients.TreatmentRow saved = read.Patient[0].GetTreatmentRows().Single(t => t.Name == "Epicondylitis lateralis");
            Assert.True(saved.LeftSide);
            Assert.Equal(2, saved.GetSequenceRows().Length);
            Assert.True(main.MenuScreen.Visible);

            Ui.Click(box, MenuPatients);
            Ui.Click(box, FirstRow);
            Ui.Click(box, Load);
            // A different row leads to a free treatment, not one loaded from the library.
            Ui.Click(box, 200, 224);
            Ui.Click(box, 300, 405);
            // A free treatment: the applicator chosen sets its pressure limit.
            Ui.Click(box, 300, 250);
            Ui.Click(box, NextStep);
            Ui.Click(box, 100, 222);
            Ui.Click(box, NextStep);
            Ui.Click(box, 370, 380);
            // The pressure limit follows the applicator tapped just before.
            Assert.Equal(30, ShockwaveModule.Pressure_Max);
            // Home with OK leaves without saving, so the patient keeps two treatments: the seeded
            // one and the one saved above.
            Ui.Click(box, Home);
            Ui.Click(box, BoxOk);
            Assert.True(main.MenuScreen.Visible);
            Assert.Equal(2, XmlData.XMLPatients.Patient[0].GetTreatmentRows().Length);
        }
    }
}
