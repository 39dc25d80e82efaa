/*
 * Tests the typed data sets for patients, indications, language strings and version 4 patient
 * files. It covers XML round trips, sorting, stepping through sequences, filtering treatments,
 * checking the shipped data files against each other, and refusing a language file that lacks a
 * column. Two helpers make a random temp file path and an indication with a given number of
 * sequences, each with one picture.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ShockMaster.Datafiles;
using ShockMaster.Datafiles.Import;
using Xunit;

namespace ShockMaster.Tests
{
    public class DataSetTests
    {
        static string TempFile()
        {
            // A random name on each call, so each test writes to its own file.
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        }

        static Indications.IndicationRow Indication(Indications indications, string name, int sequences)
        {
            // Only the name and the number of sequences matter to the tests; the other values are
            // fixed.
            Indications.IndicationRow indication = indications.Indication.AddIndicationRow(name, "", "", (byte)IndicationType.Tendon, false, 5, 0);
            for (int i = 0; i < sequences; i++)
            {
                // Each sequence is named after the indication plus its index, and its pressure is
                // 20 plus the index, so sequence 1 has pressure 21.
                Indications.SequenceRow sequence = indications.Sequence.AddSequenceRow(indication, name + " " + i, "", 1, 0, 10, 500, 50, (short)(20 + i), 2000, 80, 40, 9900, 170, 1);
                // The picture ID is the table's current row count, so IDs keep counting up across
                // indications; the path is the index followed by .jpg.
                indications.TreatmentPic.AddTreatmentPicRow(indications.TreatmentPic.Count, sequence, i + ".jpg");
            }
            return indication;
        }

        [Fact]
        public void APatientWithTreatmentSequencesAndPicturesIsWrittenAndReadBack()
        {
            Indications indications = new Indications();
            Indications.IndicationRow indication = Indication(indications, "Epicondylitis", 2);
            Patients patients = new Patients();
            // An extra first patient, so that the patient being checked is not the only row.
            patients.Patient.AddPatientRow("Anna", "Berg", "1970-01-01", "", "", "", "", "", "", "", "", 5);
            Patients.PatientRow patient = patients.Patient.AddPatientRow("Carl", "Dahl", "1980-02-02", "", "", "", "", "", "", "", "", 5);
            Patients.TreatmentRow treatment = patients.Treatment.AddTreatmentRow(patient, indication.Name, new DateTime(2026, 1, 2), "", 5, false, true);
            foreach (Indications.SequenceRow sequence in indication.GetSequenceRows())
                treatment.AddSequence(sequence);
            string file = TempFile();
            patients.WriteXml(file);

            Patients read = new Patients();
            read.ReadXml(file);

            Patients.PatientRow readPatient = read.Patient.FindByID(patient.ID);
            Assert.Equal("Dahl", readPatient.Last_Name);
            Patients.TreatmentRow readTreatment = readPatient.GetTreatmentRows().Single();
            Assert.Equal(treatment.ID, readTreatment.ID);
            Assert.True(readTreatment.LeftSide);
            Assert.Equal(new[] { "Epicondylitis 0", "Epicondylitis 1" }, readTreatment.GetSequenceRows().Select(s => s.Name));
            // Index 1 holds "Epicondylitis 1", whose pressure is 20 + 1.
            Assert.Equal(21, readTreatment.GetSequenceRows()[1].Pressure);
            Assert.Equal("1.jpg", readTreatment.GetSequenceRows()[1].GetTreatmentPicRows().Single().TreatmentPicPath);
            // The first patient, ID 0, still has no treatments after the round trip.
            Assert.Empty(read.Patient.FindByID(0).GetTreatmentRows());
        }

        [Fact]
        public void SortOrdersByNameAndKeepsChildrenAndSelection()
        {
            Patients patients = new Patients();
            patients.Patient.AddPatientRow("Zoe", "Berg", "", "", "", "", "", "", "", "", "", 5);
            Patients.PatientRow alma = patients.Patient.AddPatientRow("Alma", "Berg", "", "", "", "", "", "", "", "", "", 5);
            patients.Patient.AddPatientRow("Carl", "Adler", "", "", "", "", "", "", "", "", "", 5);
            patients.Treatment.AddTreatmentRow(alma, "Knee", DateTime.Now, "", 5, false, false);
            patients.SelectedPatient = alma;

            // Sort orders by last name and then by first name: Adler Carl, Berg Alma, Berg Zoe.
            patients.Sort();

            Assert.Equal(new[] { "Adler Carl", "Berg Alma", "Berg Zoe" }, patients.Patient.Select(p => p.Last_Name + " " + p.First_Name));
            // The selected patient and its treatment rows survive the reorder.
            Assert.Equal("Alma", patients.SelectedPatient.First_Name);
            Assert.Equal("Knee", patients.SelectedPatient.GetTreatmentRows().Single().Name);

            Indications indications = new Indications();
            Indication(indications, "Tendinitis", 1);
            Indication(indications, "Bursitis", 3);
            indications.Sort();
            Assert.Equal(new[] { "Bursitis", "Tendinitis" }, indications.Indication.Select(i => i.Name));
            // Bursitis moves to the front and keeps all three of its sequences.
            Assert.Equal(3, indications.Indication[0].NumberOfSequences);
        }

        [Fact]
        public void SequenceSteppingStopsAtBothEnds()
        {
            Indications indications = new Indications();
            Indications.IndicationRow indication = Indication(indications, "Shoulder", 3);
            // Stepping back from the first sequence stays at index 0.
            indication.PreviousSequence();
            Assert.Equal(0, indication.SequencesIndex);
            indication.NextSequence();
            indication.NextSequence();
            indication.NextSequence();
            // Three steps forward from index 0 stop at index 2, the last of three sequences.
            Assert.Equal(2, indication.SequencesIndex);
            // TreatmentPictures follows the selected sequence, so it holds only that sequence's
            // picture.
            Assert.Equal("2.jpg", indication.TreatmentPictures.Single().TreatmentPicPath);
            indication.FirstSequence();
            Assert.Equal("Shoulder 0", indication.SelectedSequence.Name);

            Patients patients = new Patients();
            Patients.TreatmentRow treatment = patients.Treatment.AddTreatmentRow(patients.Patient.AddPatientRow("A", "B", "", "", "", "", "", "", "", "", "", 5), "Shoulder", DateTime.Now, "", 5, false, false);
            foreach (Indications.SequenceRow sequence in indication.GetSequenceRows())
                treatment.AddSequence(sequence);
            // The treatment steps through the sequences added to it in the same way, stopping at
            // both ends.
            treatment.NextSequence();
            treatment.NextSequence();
            treatment.NextSequence();
            Assert.Equal(2, treatment.SequencesIndex);
            treatment.PreviousSequence();
            treatment.PreviousSequence();
            treatment.PreviousSequence();
            Assert.Equal(0, treatment.SequencesIndex);
        }

        [Fact]
        public void FilteredTreatmentsKeepTheLatestOfEachNameAndSide()
        {
            Patients patients = new Patients();
            Patients.PatientRow patient = patients.Patient.AddPatientRow("A", "B", "", "", "", "", "", "", "", "", "", 5);
            patients.Treatment.AddTreatmentRow(patient, "Knee", new DateTime(2026, 1, 1), "", 5, false, true);
            Patients.TreatmentRow latestLeftKnee = patients.Treatment.AddTreatmentRow(patient, "Knee", new DateTime(2026, 3, 1), "", 5, false, true);
            Patients.TreatmentRow rightKnee = patients.Treatment.AddTreatmentRow(patient, "Knee", new DateTime(2026, 2, 1), "", 5, false, false);
            Patients.TreatmentRow hip = patients.Treatment.AddTreatmentRow(patient, "Hip", new DateTime(2025, 1, 1), "", 5, false, true);

            // The January left knee gives way to the March left knee; the right knee and the hip
            // are each the only ones of their name and side, so both stay.
            Assert.Equal(new[] { latestLeftKnee, rightKnee, hip }, patient.GetFilteredTreatmentRows());
        }

        [Fact]
        public void EveryApplicatorAShippedIndicationNamesIsInTheTreatmentInfoOfItsLanguage()
        {
            Program.ResetData();
            foreach (string language in new[] { "English", "German" })
            {
                Indications indications = new Indications();
                indications.ReadXml(Path.Combine(Program.Dir, "Datafiles", language + "_Indications.xml"));
                TreatmentInfo treatment = new TreatmentInfo();
                treatment.ReadXml(Path.Combine(Program.Dir, "Datafiles", language + "_TreatmentInfo.xml"));
                // SoftwareIndex is the number that sequences store in Applicator1 and Applicator2.
                int[] applicators = treatment.Applicator.Select(a => a.SoftwareIndex).ToArray();
                foreach (Indications.SequenceRow sequence in indications.Sequence)
                {
                    Assert.True(applicators.Contains((int)sequence.Applicator1), language + ": " + sequence.Name);
                    // An Applicator2 of 0 passes without a match, whereas Applicator1 must always
                    // name a known applicator.
                    Assert.True(sequence.Applicator2 == 0 || applicators.Contains((int)sequence.Applicator2), language + ": " + sequence.Name);
                }
            }
        }

        [Fact]
        public void ALanguageFileMissingARequiredColumnDoesNotLoad()
        {
            LanguageStrings strings = new LanguageStrings();
            LanguageStrings.StringRow row = strings.String.NewStringRow();
            // Each string column gets its own name as its value, so the written XML holds elements
            // such as <Bar_txt>Bar_txt</Bar_txt>.
            foreach (DataColumn column in strings.String.Columns)
                if (column.DataType == typeof(string))
                    row[column] = column.ColumnName;
            strings.String.AddStringRow(row);
            string file = TempFile();
            strings.WriteXml(file);

            LanguageStrings read = new LanguageStrings();
            read.ReadXml(file);
            // The full file reads back with its values intact.
            Assert.Equal("Bar_txt", read.String[0].Bar_txt);

            // Removing that one element leaves the row without Bar_txt, and reading the file must
            // then throw a DataException.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<Bar_txt>Bar_txt</Bar_txt>", ""));
            Assert.ThrowsAny<DataException>(() => new LanguageStrings().ReadXml(file));
        }

        [Fact]
        public void AVersion4PatientFileReadsIntoPatientsV4()
        {
            string file = TempFile();
            // The XML is written by hand in the version 4 shape: one Applicator per sequence and a
            // FileVersion of 4 on the patient.
            File.WriteAllText(file,
                "<Patients xmlns=\"http://tempuri.org/Patients.xsd\">" +
                "<Patient><ID>3</ID><First_Name>Eva</First_Name><Last_Name>Falk</Last_Name><BirthDay>1960</BirthDay><Tel /><Street /><Number /><Town /><Postcode /><Country>NL</Country><Remarks /><Other /><FileVersion>4</FileVersion></Patient>" +
                "<Treatment><ID>7</ID><Patient_ID>3</Patient_ID><Name>Knee - Left</Name><Date>2012-05-01T10:00:00</Date><MusclePicPath /><Vas>6</Vas><Free_Mode>false</Free_Mode></Treatment>" +
                "<Sequence><ID>9</ID><Treatment_ID>7</Treatment_ID><Name>Seq. 1</Name><Applicator>7</Applicator><Pressure>20</Pressure><Shocks>2000</Shocks><Frequency>80</Frequency><Finished>true</Finished></Sequence>" +
                "<TreatmentPic><ID>1</ID><Sequence_ID>9</Sequence_ID><TreatmentPicPath>Kuit-TRP1.jpg</TreatmentPicPath></TreatmentPic>" +
                "</Patients>");

            Patients_V4 patients = new Patients_V4();
            patients.ReadXml(file);

            // FindByID(3) and the two Single calls show that Patient_ID, Treatment_ID and
            // Sequence_ID link the rows as one chain.
            Patients_V4.SequenceRow sequence = patients.Patient.FindByID(3).GetTreatmentRows().Single().GetSequenceRows().Single();
            Assert.Equal(7, sequence.Applicator);
            Assert.Equal("Kuit-TRP1.jpg", sequence.GetTreatmentPicRows().Single().TreatmentPicPath);
            Assert.Equal(4, patients.Patient[0].FileVersion);
        }
    }
}
