/*
 * Loads, checks, merges and saves the program's XML data files and keeps the results in static
 * fields that the rest of the program reads directly. Settings files are checked against embedded
 * schemas first: a valid file is copied to the backup folder, and an invalid one is replaced by
 * the backup or an embedded template before it is loaded. The language file must be read after the
 * parameters, because its selected row feeds the name patterns of the treatment, medical,
 * anatomical, contra-indication and indication readers. Fixed and custom indications are combined
 * by Merge_Sort_Indications. Patients and custom indications live one per file, named by ID, and
 * are read by merging every matching file into one in-memory set.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using ShockMaster.Datafiles;

namespace ShockMaster
{
    /// <summary>
    /// Holds only static state, so every caller shares one copy of each loaded data set, and each
    /// Read method replaces or clears its set before filling it again.
    /// </summary>
    public static class XmlData
    {
        
        #region DataFields

        /// <summary>
        /// Written into the FileVersion of the first Params row on every load, overriding whatever
        /// number the file held.
        /// </summary>
        public static short ParamsVersion = 4;
        /// <summary>
        /// Stamped as FileVersion on each merged fixed indication; custom indications keep the
        /// version from their own file.
        /// </summary>
        public static short IndicationsVersion = 5;
        public static short PatientsVersion = 5;


        public static _Params XMLParameters; //Converted and stored using the course xml file.

        public static NonResettableSoftwareParams XMLNonResettableParameters;

        public static LanguageStrings XMLLanguageStrings; //Converted and stored using the specified language xml file.

        /// <summary>
        /// Holds the translated indications; only names, remarks and sequence names and info are
        /// taken from it during the merge.
        /// </summary>
        public static Indications XMLLanguageIndications = new Indications();
        /// <summary>
        /// Holds the English indications that supply the language-independent values, such as
        /// picture paths, types, applicators and pressure, shock and frequency limits.
        /// </summary>
        public static Indications XMLFixedIndications = new Indications();
        public static Indications XMLCustomIndications = new Indications();
        /// <summary>
        /// Rebuilt from scratch by Merge_Sort_Indications; it is the set Delete_Custom_Indication
        /// removes rows from.
        /// </summary>
        public static Indications XMLMergedIndications = new Indications();
        public static Indications XMLArchivedIndications = new Indications();
        public static int Max_Indication_Archive_ID = 0;

        public static Patients XMLPatients = new Patients();
        public static Patients XMLArchivedPatients = new Patients();
        public static int Max_Patient_ID = 0;
        public static int Max_Patient_Archive_ID = 0;
        

        public static TreatmentInfo XMLTreatment;

        public static MedicalInfo XMLMedical;

        public static AnatomicalLib XMLAnatomical;

        public static ContraIndications XMLContraIndications;

        public static Process CurrentProcess;

        /// <summary>
        /// Also read by Recover_Xml_File right after it calls Validate_XML_File, and set false by
        /// HandleValidationEvent for any schema error or warning.
        /// </summary>
        public static bool XMLValid; //Checked true by Validated Xml when XML file was valid.

        public static int XMLSelectedIndicationID = -1; //Filled by PatientInfo or Indications
        public static int XMLSelectedPatientID = -1; //Filled by Patients

        /// <summary>
        /// Stays null until Read_Language_File runs, and the readers of language-specific files
        /// dereference it.
        /// </summary>
        public static LanguageStrings.StringRow SelectedLanguage; //Based on selected Language in XMLParams, localized based on language selected.

        public static Byte Current_Patient_Vas_Score = 0;

       

        #endregion

        #region Parameters

        /// <summary>
        /// Params.xml is checked before it is read so that ReadXml always gets either the checked
        /// file, a restored backup or the embedded default.
        /// </summary>
        public static void Read_Parameter_File()
        {
            XMLParameters = new _Params();

            // The schema comes from the assembly, so a damaged copy on disk can't affect the
            // check.
            bool Valid = Validate_XML_File(LoadEmbeddedResource("Params.xsd"), Globals.DatafilesDir + "Params.xml");
            if (Valid)
            {
                // Only a file that passed the schema check becomes the new backup, so a broken
                // file never overwrites a good backup.
                Backup_XML_File(Globals.DatafilesDir, Globals.BackupDir, "Params.xml");
            }
            else
            {
                // Restores from the backup when that one passes the schema, otherwise writes the
                // embedded Params.xml template over the file.
                Recover_Xml_File(LoadEmbeddedResource("Params.xsd"), Globals.DatafilesDir + "Params.xml", Globals.BackupDir + "Params.xml", LoadEmbeddedResource("Params.xml"));
            }


            // Reads from the disk path again, because Recover_Xml_File may just have rewritten
            // that file.
            XMLParameters.ReadXml(Globals.DatafilesDir + "Params.xml");

            // Assumes the file holds at least one Params row; only row 0 is used anywhere in this
            // class.
            XMLParameters.Params[0].FileVersion = ParamsVersion;

            // Marks the version stamp as the saved state, so the data set reports no pending
            // changes after loading.
            XMLParameters.AcceptChanges();
        }

        /// <summary>
        /// Uses the same validate, back up or recover steps as Read_Parameter_File, but with no
        /// version stamp and no AcceptChanges.
        /// </summary>
        public static void Read_NonResettable_Parameter_File()
        {
            XMLNonResettableParameters = new NonResettableSoftwareParams();

            bool Valid = Validate_XML_File(LoadEmbeddedResource("NonResettableParams.xsd"), Globals.DatafilesDir + "NonResettableParams.xml");
            if (Valid)
            {
                Backup_XML_File(Globals.DatafilesDir, Globals.BackupDir, "NonResettableParams.xml");
            }
            else
            {
                Recover_Xml_File(LoadEmbeddedResource("NonResettableParams.xsd"), Globals.DatafilesDir + "NonResettableParams.xml", Globals.BackupDir + "NonResettableParams.xml", LoadEmbeddedResource("NonResettableParams.xml"));
            }

            XMLNonResettableParameters.ReadXml(Globals.DatafilesDir + "NonResettableParams.xml");
        }

        /// <summary>
        /// Any exception from the write is caught and discarded, so the caller gets no sign whether
        /// the file was saved.
        /// </summary>
        public static void Write_NonResettable_Parameter_File()
        {
            try
            {
                XMLNonResettableParameters.WriteXml(Globals.DatafilesDir + "NonResettableParams.xml");
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the current XMLParameters as they are; a failure is caught and dropped as in
        /// Write_NonResettable_Parameter_File.
        /// </summary>
        public static void Write_Parameter_File()
        {
            try
            {
                XMLParameters.WriteXml(Globals.DatafilesDir + "Params.xml");
            }
            catch
            { }
        }

        #endregion

        #region Language

        /// <summary>
        /// XMLParameters must be loaded first, since the selected language index is read from its
        /// first row.
        /// </summary>
        public static void Read_Language_File()
        {
            XMLLanguageStrings = new LanguageStrings();

            string[] Filenames = new string[0];

            try
            {
                // With no matching file the array is empty, and the index Length - 1 becomes -1,
                // which throws and leads to the warning below.
                Filenames = Directory.GetFiles(Globals.DatafilesDir, "LanguageStrings*.*"); //Open all files who meet the search parameter.

                // Loads only the last name in the returned array, even when several files match
                // the pattern.
                XMLLanguageStrings.ReadXml(Filenames[Filenames.Length - 1]);
                // Each String row is one language, so with 3 rows a stored LanguageID of 3 is out
                // of range and is set back to 0, while 2 is kept.
                if (XMLLanguageStrings.String.Count <= XMLParameters.Params[0].LanguageID) //Reset to English if the selected Language is not yet available.
                    XMLParameters.Params[0].LanguageID = 0;              
            }
            catch
            {
                
                // The process is terminated once the user closes the message with OK, since the
                // later readers rely on the language data.
                if (MessageBox.Show("Unable to load the text elements. \nUse the recovery stick to solve this problem.", "Loading text elements failed!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    CurrentProcess = Process.GetCurrentProcess();
                    CurrentProcess.Kill();
                }
                               
            }
            // The language row chosen here provides the file name prefixes used by every other
            // language-specific reader in this class.
            SelectedLanguage = XMLLanguageStrings.String[XMLParameters.Params[0].LanguageID]; //Fill global container with the selected language.




        }

        #endregion

        #region Treatment Info

        /// <summary>
        /// Builds XMLTreatment from the file of language row 0 and then overwrites its text fields
        /// with the selected language, keeping the row structure of the row 0 file.
        /// </summary>
        public static void Read_Treatment_Info_File()
        {
            XMLTreatment = new TreatmentInfo();

            string[] Filenames = new string[0];

            try
            {
                // Row 0 of the String table gives the base file name, whatever language is
                // selected.
                Filenames = Directory.GetFiles(Globals.DatafilesDir, XMLLanguageStrings.String[0].TreatmentInfoXML_Name + "*.*"); //Get English info file first, to be able to check for info file activation.

                // Takes the first matching file; an empty match list throws and ends in the
                // warning below.
                XMLTreatment.ReadXml(Filenames[0]);

                // When the selected language is row 0, this finds the same file again and the copy
                // below changes nothing.
                Filenames = Directory.GetFiles(Globals.DatafilesDir, SelectedLanguage.TreatmentInfoXML_Name + "*.*"); //Open the version related to the selected language.

                TreatmentInfo LanguageInfo = new TreatmentInfo();

                LanguageInfo.ReadXml(Filenames[0]);

                //Fill all files with the info of the selected language (for non English)
                foreach (TreatmentInfo.ApplicatorRow Ap in XMLTreatment.Applicator)
                {
                    // Rows are matched by ID; an ID missing from the translated file gives null,
                    // and the next line then throws into the catch block.
                    TreatmentInfo.ApplicatorRow LanguageAp = LanguageInfo.Applicator.FindByID(Ap.ID);

                    // Only the text fields are replaced; every other column keeps the value from
                    // the row 0 file.
                    Ap.Name = LanguageAp.Name;
                    Ap.Application = LanguageAp.Application;
                }

                foreach (TreatmentInfo.ApplicationRow Apr in XMLTreatment.Application)
                {
                    TreatmentInfo.ApplicationRow LanguageApr = LanguageInfo.Application.FindByID(Apr.ID);

                    Apr.Info = LanguageApr.Info;
                }

                foreach (TreatmentInfo.SettingParametersRow Par in XMLTreatment.SettingParameters)
                {
                    TreatmentInfo.SettingParametersRow LanguagePar = LanguageInfo.SettingParameters.FindByID(Par.ID);

                    Par.Info = LanguagePar.Info;
                }
                











            }
            catch
            {

                // The same warning and termination are used for any failure in the try block,
                // including a missing translated row.
                if (MessageBox.Show("Unable to load the Treatment info file. \nUse the recovery stick to solve this problem.", "Loading Treatment info file failed!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    CurrentProcess = Process.GetCurrentProcess();
                    CurrentProcess.Kill();
                }

            }
        }

        #endregion

        #region Medical Info

        /// <summary>
        /// Depends on SelectedLanguage already being set, since the file name prefix comes from it.
        /// </summary>
        public static void Read_Medical_Info_File()
        {
            XMLMedical = new MedicalInfo();

            string[] Filenames = new string[0];

            try
            {
                Filenames = Directory.GetFiles(Globals.DatafilesDir, SelectedLanguage.MedicalInfoXML_Name + "*.*"); //Open all files who meet the search parameter.

                // Only the first matching file is read; later matches are ignored.
                XMLMedical.ReadXml(Filenames[0]);
                              
            }
            catch
            {

                if (MessageBox.Show("Unable to load the Medical info file. \nUse the recovery stick to solve this problem.", "Loading Medical info file failed!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    CurrentProcess = Process.GetCurrentProcess();
                    CurrentProcess.Kill();
                }

            }
           
        }

        #endregion

        #region Anatomical File

        /// <summary>
        /// Reads the anatomical data for the selected language, with the same first-match rule and
        /// failure handling as the medical reader.
        /// </summary>
        public static void Read_Anatomical_File()
        {
            XMLAnatomical = new AnatomicalLib();

            string[] Filenames = new string[0];

            try
            {
                Filenames = Directory.GetFiles(Globals.DatafilesDir, SelectedLanguage.AnatomicalXML_Name + "*.*"); //Open all files who meet the search parameter.

                XMLAnatomical.ReadXml(Filenames[0]);
            }
            catch
            {

                if (MessageBox.Show("Unable to load the Anatomical file. \nUse the recovery stick to solve this problem.", "Loading Anatomical file failed!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    CurrentProcess = Process.GetCurrentProcess();
                    CurrentProcess.Kill();
                }

            }
        }
        #endregion

        #region Contra indications

        /// <summary>
        /// Same pattern as the medical reader, using the contra-indications file name of the
        /// selected language.
        /// </summary>
        public static void Read_Contra_Indications_File()
        {
            XMLContraIndications = new ContraIndications();

            string[] Filenames = new string[0];

            try
            {
                Filenames = Directory.GetFiles(Globals.DatafilesDir, SelectedLanguage.ContraIndicationsXML_Name + "*.*"); //Open all files who meet the search parameter.

                XMLContraIndications.ReadXml(Filenames[0]);
            }
            catch
            {

                if (MessageBox.Show("Unable to load the Contra Indications info file. \nUse the recovery stick to solve this problem.", "Loading Contra Indications file failed!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    CurrentProcess = Process.GetCurrentProcess();
                    CurrentProcess.Kill();
                }
            }

        }
        #endregion

        #region Fixed Indications

        /// <summary>
        /// Both sets are cleared first, so calling this again reloads rather than merges, and
        /// Merge_Sort_Indications combines them afterwards.
        /// </summary>
        public static void Read_Fixed_Indications()
        {
            XMLLanguageIndications.Clear();
            XMLFixedIndications.Clear();

            string[] Filenames = new string[0];

            try
            {
                Filenames = Directory.GetFiles(Globals.DatafilesDir, SelectedLanguage.IndicationsXML_Name + "*.*"); //Open the selected translation of the indications

                // Takes the last matching file, like Read_Language_File, not the first as the info
                // file readers do.
                XMLLanguageIndications.ReadXml(Filenames[Filenames.Length - 1]);

                // Always the English set, whatever the selected language, because it carries the
                // values that translation must not change.
                Filenames = Directory.GetFiles(Globals.DatafilesDir, "English_Indications*.*"); //Open the English indications for the non-translatable options (picture path, file version etc)

                XMLFixedIndications.ReadXml(Filenames[Filenames.Length - 1]);
            }
            catch
            {

                if (MessageBox.Show("Unable to load the Indications file. \nUse the recovery stick to solve this problem.", "Loading Indications file failed!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    CurrentProcess = Process.GetCurrentProcess();
                    CurrentProcess.Kill();
                }

            }
           
        }

 

        #endregion

        #region Custom Indications

        /// <summary>
        /// Each file in the custom folder holds one indication and its sequences, and all readable
        /// files are merged into XMLCustomIndications.
        /// </summary>
        public static void Read_Custom_Indications()
        {
            XMLCustomIndications.Clear();

            // One scratch set is reused for every file, so it is cleared after each merge to keep
            // rows from one file out of the next.
            Indications temp = new Indications();

            // A missing folder is not an error; the result is an empty set.
            if (Directory.Exists(Globals.CustomIndicationsDir))
            {
                string[] TempStrings = Directory.GetFiles(Globals.CustomIndicationsDir, "Custom_Indication_*");

                foreach (string TempString in TempStrings)
                {
                    try
                    {
                        // A file that fails to load is skipped; clearing in the catch block drops
                        // whatever rows were read before the error.
                        temp.ReadXml(TempString);
                        XMLCustomIndications.Merge(temp);
                        temp.Clear();
                    }
                    catch
                    {
                        //continue with the next file, without the rows of this one
                        temp.Clear();
                    }
                }
            }
            temp.Dispose();
        }

        /// <summary>
        /// Same loading loop as Read_Custom_Indications, but reading from the archive folder and
        /// sorting the result at the end.
        /// </summary>
        public static void Read_Archived_Indications()
        {
            XMLArchivedIndications.Clear();

            Indications temp = new Indications();

            if (Directory.Exists(Globals.IndicationsArchiveDir))
            {
                string[] TempStrings = Directory.GetFiles(Globals.IndicationsArchiveDir, "Custom_Indication_*");

                foreach (string TempString in TempStrings)
                {
                    try
                    {
                        temp.ReadXml(TempString);
                        XMLArchivedIndications.Merge(temp);
                        temp.Clear();
                    }
                    catch
                    {
                        //continue with the next file, without the rows of this one
                        temp.Clear();
                    }
                }
            }

            temp.Dispose();

            XMLArchivedIndications.Sort();
        }

        /// <summary>
        /// Copies the indication row and its child sequence rows into a new data set, so the file
        /// holds just this one indication.
        /// </summary>
        public static void Write_Custom_Indication(Indications.IndicationRow indicationData)
        {
            if (!Directory.Exists(Globals.CustomIndicationsDir))
            {
                Directory.CreateDirectory(Globals.CustomIndicationsDir);
            }

            Indications temp = new Indications();
            // ImportRow copies the row into the new set, so the written file doesn't change the
            // set the row came from.
            temp.Indication.ImportRow(indicationData);
            foreach (Indications.SequenceRow Sr in indicationData.GetSequenceRows()) temp.Sequence.ImportRow(Sr);

            // The file name holds the ID, which is how Read_Custom_Indications finds it and
            // Delete_Custom_Indication removes it; an existing file with that ID is replaced.
            temp.WriteXml(Globals.CustomIndicationsDir + "Custom_Indication_" + indicationData.ID.ToString() + ".xml");

        }

        /// <summary>
        /// Writes the same single-indication file as Write_Custom_Indication but into the archive
        /// folder, and leaves any file in the custom folder as it is.
        /// </summary>
        public static void Archive_Custom_Indication(Indications.IndicationRow indicationData)
        {
            if (!Directory.Exists(Globals.IndicationsArchiveDir))
            {
                Directory.CreateDirectory(Globals.IndicationsArchiveDir);
            }

            Indications temp = new Indications();
            temp.Indication.ImportRow(indicationData);
            foreach (Indications.SequenceRow Sr in indicationData.GetSequenceRows()) temp.Sequence.ImportRow(Sr);

            temp.WriteXml(Globals.IndicationsArchiveDir + "Custom_Indication_" + indicationData.ID.ToString() + ".xml");
        }

        /// <summary>
        /// The ID must exist in XMLMergedIndications, since FindByID returns null otherwise and the
        /// Delete call then throws.
        /// </summary>
        public static void Delete_Custom_Indication(int ID)
        {
            XMLMergedIndications.Indication.FindByID(ID).Delete();
            // AcceptChanges removes the deleted row from the table at once instead of keeping it
            // as a pending deletion.
            XMLMergedIndications.Indication.AcceptChanges();
            // The file is deleted only if it exists, so a fixed indication ID just leaves the disk
            // unchanged.
            if (File.Exists(Globals.CustomIndicationsDir + "Custom_Indication_" + ID.ToString() + ".xml")) File.Delete(Globals.CustomIndicationsDir + "Custom_Indication_" + ID.ToString() + ".xml");
        }

        /// <summary>
        /// Same steps as Delete_Custom_Indication, applied to the archived set and the archive
        /// folder.
        /// </summary>
        public static void Delete_Archived_Indication(int ID)
        {
            XMLArchivedIndications.Indication.FindByID(ID).Delete();
            XMLArchivedIndications.Indication.AcceptChanges();
            if (File.Exists(Globals.IndicationsArchiveDir + "Custom_Indication_" + ID.ToString() + ".xml")) File.Delete(Globals.IndicationsArchiveDir + "Custom_Indication_" + ID.ToString() + ".xml");
        }

        #endregion

        #region Merged Indications

        /// <summary>
        /// Read_Fixed_Indications and Read_Custom_Indications must have run, because the merged set
        /// is built only from their contents.
        /// </summary>
        public static void Merge_Sort_Indications()
        {
            XMLMergedIndications.Clear();

            foreach (Indications.IndicationRow Fixed_IR in XMLFixedIndications.Indication.Rows) //Add Fixed indications by getting translated parameters from XMLLanguage indications too
            {
                // Every fixed indication needs a translated row with the same ID; the exception
                // below is not caught here.
                Indications.IndicationRow Language_IR = XMLLanguageIndications.Indication.FindByID(Fixed_IR.ID);

                if (Language_IR == null) throw new System.ArgumentException("Indication ID (" + Fixed_IR.ID.ToString() + ") not found in translated indication");

                // The merged row takes name and remarks from the translation and all other values
                // from the English set; the ID is set on the returned row so it matches the source
                // ID.
                XMLMergedIndications.Indication.AddIndicationRow(Language_IR.Name, Fixed_IR.MusclePicPath, Language_IR.Remarks, Fixed_IR.Type, Fixed_IR.FreeMode, IndicationsVersion, Fixed_IR.BodyArea).ID = Fixed_IR.ID; //Construct the merged indication row;

                Indications.SequenceRow[] Fixed_SRs = Fixed_IR.GetSequenceRows();
                Indications.SequenceRow[] Language_SRs = Language_IR.GetSequenceRows();

                // Sequences are paired by position, not by ID, so counts must agree: 3 English
                // sequences and 2 translated ones stop the merge with this exception.
                if (Fixed_SRs.Length != Language_SRs.Length) throw new System.ArgumentException("Translated indication ID (" + Fixed_IR.ID.ToString() + ") doesn't have the same number of sequences as the English translation");

                for (int Sequence = 0; Sequence < Fixed_SRs.Length; Sequence++)
                {
                    Indications.SequenceRow SR_fixed = Fixed_SRs[Sequence];

                    Indications.SequenceRow SR_Language = Language_SRs[Sequence];

                    // Name and info come from the translated sequence, while applicators, limits,
                    // defaults and the restriction value come from the English one.
                    Indications.SequenceRow SR_merged = XMLMergedIndications.Sequence.AddSequenceRow(Fixed_IR, SR_Language.Name, SR_Language.Info, SR_fixed.Applicator1, SR_fixed.Applicator2, SR_fixed.Pressure_Min, SR_fixed.Shocks_Min, SR_fixed.Frequency_Min, SR_fixed.Pressure_Default, SR_fixed.Shocks_Default, SR_fixed.Frequency_Default, SR_fixed.Pressure_Max, SR_fixed.Shocks_Max, SR_fixed.Frequency_Max, SR_fixed.HpRestriction);

                    //Now add the pictures of every sequence.

                    foreach (Indications.TreatmentPicRow TPR in SR_fixed.GetTreatmentPicRows())
                    {
                        // Pictures are taken only from the English sequence and attached to the
                        // new merged sequence.
                        XMLMergedIndications.TreatmentPic.AddTreatmentPicRow(TPR.ID, SR_merged, TPR.TreatmentPicPath);

                    }

                }


            }

            //All custom indications get the hp restriction parameters.
            foreach (Indications.IndicationRow Custom_IR in XMLCustomIndications.Indication.Rows)
            {
                // Custom indications are copied as they are, keeping their own FileVersion instead
                // of IndicationsVersion.
                XMLMergedIndications.Indication.AddIndicationRow(Custom_IR.Name, Custom_IR.MusclePicPath, Custom_IR.Remarks, Custom_IR.Type, Custom_IR.FreeMode, Custom_IR.FileVersion, Custom_IR.BodyArea).ID = Custom_IR.ID; //Construct the merged indication row;

                //Repeat for all sequences

                foreach(Indications.SequenceRow Seq in Custom_IR.GetSequenceRows())
                {
                    // Sequences whose Applicator1 equals 7 get VActor, all others get
                    // StandardOrShort.
                    HpRestrictions Hp = Seq.Applicator1 == 7 ? HpRestrictions.VActor : HpRestrictions.StandardOrShort; 

                    // This writes the value into the row of XMLCustomIndications itself, not only
                    // into the merged copy.
                    Seq.HpRestriction = (byte) Hp;

                    XMLMergedIndications.Sequence.AddSequenceRow(Custom_IR, Seq.Name, Seq.Info, Seq.Applicator1, Seq.Applicator2, Seq.Pressure_Min, Seq.Shocks_Min, Seq.Frequency_Min, Seq.Pressure_Default, Seq.Shocks_Default, Seq.Frequency_Default, Seq.Pressure_Max, Seq.Shocks_Max, Seq.Frequency_Max, Seq.HpRestriction);
                }

            }

            // Sorting is the final step, after both fixed and custom rows have been added.
            XMLMergedIndications.Sort();

        }

        #endregion

        #region Patients

        /// <summary>
        /// Merges every readable patient file from the archive folder into XMLArchivedPatients and
        /// sorts the result.
        /// </summary>
        public static void Read_Archived_Patients()
        {
            XMLArchivedPatients.Clear();

            Patients temp = new Patients();

            if (Directory.Exists(Globals.PatientsArchiveDir))
            {
                // Matches any file whose name starts with Patient_, as written by Archive_Patient.
                string[] TempStrings = Directory.GetFiles(Globals.PatientsArchiveDir, "Patient_*");
                foreach (string TempString in TempStrings)
                {
                    try
                    {
                        temp.ReadXml(TempString);
                        XMLArchivedPatients.Merge(temp);
                        temp.Clear();
                    }
                    catch
                    {
                        continue;
                    }
                }
            }

            temp.Dispose();

            XMLArchivedPatients.Sort();
        }

        /// <summary>
        /// Unlike the archived reader, a new scratch set is made for each file, so a file that
        /// fails leaves nothing behind for the next.
        /// </summary>
        public static void Read_Patients()
        {
            XMLPatients.Clear();

            if (Directory.Exists(Globals.PatientsDir))
            {
                string[] TempStrings = Directory.GetFiles(Globals.PatientsDir, "Patient_*");

                foreach (string TempString in TempStrings)
                {
                    try
                    {
                        Patients temp = new Patients();
                        temp.ReadXml(TempString);
                        XMLPatients.Merge(temp);
                    }
                    catch
                    {
                        //continue
                    }
                }
            }

            XMLPatients.Sort();
        }

        /// <summary>
        /// Copies the patient with all its treatments, their sequences and their pictures into a
        /// new set, so the file contains just this patient's tree.
        /// </summary>
        public static void Write_Patient_Data(Patients.PatientRow patientData)
        {
            if (!Directory.Exists(Globals.PatientsDir))
            {
                Directory.CreateDirectory(Globals.PatientsDir);
            }

            Patients temp = new Patients();
            temp.Patient.ImportRow(patientData);
            foreach (Patients.TreatmentRow TR in patientData.GetTreatmentRows())
            {
                temp.Treatment.ImportRow(TR);
                foreach (Patients.SequenceRow SR in TR.GetSequenceRows())
                {
                    temp.Sequence.ImportRow(SR);
                    foreach (Patients.TreatmentPicRow TPR in SR.GetTreatmentPicRows())
                    {
                        temp.TreatmentPic.ImportRow(TPR);
                    }
                }
            }
            // One file per patient, named by ID; saving the same patient again replaces its
            // earlier file.
            temp.WriteXml(Globals.PatientsDir  + "Patient_" + patientData.ID.ToString() + ".xml");

        }

        /// <summary>
        /// Writes the same patient tree as Write_Patient_Data, but into the archive folder.
        /// </summary>
        public static void Archive_Patient(Patients.PatientRow patientData)
        {
            if (!Directory.Exists(Globals.PatientsArchiveDir))
            {
                Directory.CreateDirectory(Globals.PatientsArchiveDir);
            }

            Patients temp = new Patients();
            temp.Patient.ImportRow(patientData);
            foreach (Patients.TreatmentRow TR in patientData.GetTreatmentRows())
            {
                temp.Treatment.ImportRow(TR);
                foreach (Patients.SequenceRow SR in TR.GetSequenceRows())
                {
                    temp.Sequence.ImportRow(SR);
                    foreach (Patients.TreatmentPicRow TPR in SR.GetTreatmentPicRows())
                    {
                        temp.TreatmentPic.ImportRow(TPR);
                    }
                }
            }
            temp.WriteXml(Globals.PatientsArchiveDir + "Patient_" + patientData.ID + ".xml");

        }

        /// <summary>
        /// The ID must be in XMLPatients, since FindByID returns null otherwise and the Delete call
        /// throws.
        /// </summary>
        public static void Delete_Patient(int ID)
        {
            XMLPatients.Patient.FindByID(ID).Delete();
            XMLPatients.Patient.AcceptChanges();
            if (File.Exists(Globals.PatientsDir  + "Patient_" + ID.ToString() + ".xml")) File.Delete(Globals.PatientsDir + "Patient_" + ID.ToString() + ".xml");
        }

        /// <summary>
        /// Removes the patient from the archived set and from the archive folder.
        /// </summary>
        public static void Delete_Archived_Patient(int ID)
        {
            XMLArchivedPatients.Patient.FindByID(ID).Delete();
            XMLArchivedPatients.Patient.AcceptChanges();
            if (File.Exists(Globals.PatientsArchiveDir + "Patient_" + ID.ToString() + ".xml")) File.Delete(Globals.PatientsArchiveDir + "Patient_" + ID.ToString() + ".xml");
        }

        #endregion

        #region XML Validting and Recovering

        /// <summary>
        /// Used only after a file has passed validation, so the backup folder keeps the last known
        /// good copy.
        /// </summary>
        public static void Backup_XML_File(string SourceDir, string DestinationDir, string FileName)
        {
            if (!Directory.Exists(DestinationDir)) Directory.CreateDirectory(DestinationDir);

            // File.Copy without overwrite throws when the target exists, so the old backup is
            // removed first.
            RemoveFile(DestinationDir + FileName);

            File.Copy(SourceDir + FileName, DestinationDir + FileName);
        }

        /// <summary>
        /// The result of validating the backup is read from XMLValid rather than from the return
        /// value of Validate_XML_File.
        /// </summary>
        public static void Recover_Xml_File(string XSD_Scheme_String, string XMLFile, string XMLBackupFile, string XMLTemplate)
        {
            Validate_XML_File(XSD_Scheme_String, XMLBackupFile);

            if (XMLValid)
            {
                RemoveFile(XMLFile);

                File.Copy(XMLBackupFile, XMLFile);
            }
            else
            {
                // The damaged file is removed in both branches, so the file is missing afterwards
                // when the template is null.
                RemoveFile(XMLFile);

                if (XMLTemplate != null)
                {
                    StreamWriter NewFile = File.CreateText(XMLFile);

                    // Writes the template text to the file unchanged.
                    foreach (char LineChar in XMLTemplate) NewFile.Write(LineChar);

                    NewFile.Close();
                }

            }
        }

        /// <summary>
        /// Returns true only when the file can be read, the schema loads, and the whole document
        /// parses with no schema error or warning; XMLValid is left holding the same result.
        /// </summary>
        public static bool Validate_XML_File(string XSDScheme, string XMLFile)
        {
            string XMLString = "";

            StreamReader XMLStream;

            // Reset first, so a file that can't be read reports false here and in XMLValid.
            XMLValid = false;

            try
            {
                XMLStream = new StreamReader(XMLFile);
                XMLString = XMLStream.ReadToEnd();
                XMLStream.Close();
            }
            catch (Exception)
            {
                return false;
            }

            // Set true before the schema and the reader are created, so the handler can turn it
            // false for errors found in either of them.
            XMLValid = true;

            // One handler serves both the schema load and the document check, so an error in the
            // schema also makes the result false.
            ValidationEventHandler validationHandler = new ValidationEventHandler(HandleValidationEvent);

            // XML Schema is read into an store
            StringReader schemaread = new StringReader(XSDScheme);
            XmlSchema schema = XmlSchema.Read(schemaread, validationHandler);

            //XML takes a setting store
            XmlReaderSettings settings = new XmlReaderSettings();

            //Settings are set
            settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            // Without Schema as the validation type the reader would only check well-formedness
            // and never raise schema events.
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler += validationHandler;
            // Warnings are reported too, because of the flag set above, so a warning alone also
            // makes the file count as invalid.
            settings.Schemas.Add(schema);

            //XMl is read into a string
            StringReader stringreader = new StringReader(XMLString);

            //XMLreader instance is instantiated
            XmlReader txtReader = XmlReader.Create(stringreader, settings);

            // Reading through to the end is what runs the validation, and any exception, such as
            // from malformed XML, is counted as invalid.
            try
            {
                while (txtReader.Read()) ;
            }
            catch
            {
                XMLValid = false;
                return false;
            }

            return XMLValid;
        }

        /// <summary>
        /// Any validation event, warning or error, sets the shared flag false; nothing resets it
        /// until the next Validate_XML_File call.
        /// </summary>
        static void HandleValidationEvent(object sender, ValidationEventArgs args)
        {
            XMLValid = false;
        }

        /// <summary>
        /// Does nothing when the file is absent, so callers can use it before File.Copy without
        /// checking.
        /// </summary>
        static void RemoveFile(string file)
        {
            if (File.Exists(file))
            {

                FileInfo FileToBeDeleted = new System.IO.FileInfo(file);

                // For each read only/hidden file found, 

                //    remove the hidden and read only attributes from it.

                FileToBeDeleted.Attributes &= ~FileAttributes.ReadOnly;

                // Read-only and hidden attributes are cleared before deleting, since File.Delete
                // refuses a read-only file.
                FileToBeDeleted.Attributes &= ~FileAttributes.Hidden;

                File.Delete(file);
            }
        }
   


        /// <summary>
        /// Deletes the files and subfolders under dir but never dir itself; files that are in use
        /// are skipped.
        /// </summary>
        public static void RecursiveDelete(string dir)
        {
            string[] Directories = Directory.GetDirectories(dir);

            // When there are no subfolders, only the files of dir itself are deleted.
            if (Directories.Length == 0)
            {
                string[] FileList = Directory.GetFiles(dir);
                foreach (string SingleFile in FileList)
                {
                    try
                    {
                        XmlData.EnableFileAccess(SingleFile);
                        File.Delete(SingleFile);
                    }
                    catch(IOException)
                    {
                        //File in use, continue
                    }                  
                }
            }
            // Each pass deletes the files of dir, then those of subfolder i, then recurses into
            // every subfolder, so later passes find folders already emptied.
            for (int i = 0; i < Directories.Length; i++)
            {
                string[] SubdirFiles = Directory.GetFiles(Directories[i]);
                string[] Files = Directory.GetFiles(dir);

                //delete files

                foreach (string CurFile in Files)
                {
                    try
                    {
                        XmlData.EnableFileAccess(CurFile);
                        File.Delete(CurFile);
                    }
                    catch(IOException)
                    {
                        //File or directory in use, continue
                    }
                        
                }

                foreach (string SubFile in SubdirFiles)
                {
                    try
                    {
                        XmlData.EnableFileAccess(SubFile);
                        File.Delete(SubFile);
                    }
                    catch (IOException)
                    {
                        //File or directory in use, continue
                    }                   
                }

                // Recursion runs before the subfolders are removed below, since Directory.Delete
                // fails on a folder that still has content.
                foreach (string SubDir in Directories) RecursiveDelete(SubDir);
            }

            //delete subdirs

            foreach (string SubDir in Directories)
            {
                // A subfolder that still holds a file in use can't be deleted; the IOException is
                // caught and the next subfolder is tried.
                try
                {
                    XmlData.EnableDirAccess(SubDir);
                    Directory.Delete(SubDir);
                }
                catch (IOException)
                {
                    //File or directory in use, continue
                }
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Removes both the read-only and hidden file attributes from the selected file.
        /// </summary>
        /// <param name="FileName">Full file path of the file to unlock.</param>
        public static void EnableFileAccess(string FileName)
        {
            // Each attribute is removed with its own write, leaving every other attribute as it
            // is.
            FileInfo File = new FileInfo(FileName);

            File.Attributes &= ~FileAttributes.ReadOnly;

            File.Attributes &= ~FileAttributes.Hidden;
        }

        /// <summary>
        /// Removes both the read-only and hidden directory attributes from the selected directory.
        /// </summary>
        /// <param name="DirName">Full file path of the directory to unlock.</param>
        public static void EnableDirAccess(string DirName)
        {
            // Same attribute clearing as EnableFileAccess, applied to a folder before
            // Directory.Delete.
            DirectoryInfo File = new DirectoryInfo(DirName);

            File.Attributes &= ~FileAttributes.ReadOnly;

            File.Attributes &= ~FileAttributes.Hidden;
        }



        /// <summary>
        /// Loads an embedded data file (backup XML or schema) as a string. Returns an empty string when it can't be read.
        /// </summary>
        /// <param name="Name">File name of the embedded resource in the Datafiles folder.</param>
        /// <returns></returns>
        public static string LoadEmbeddedResource(string Name)
        {
            string File = "";

            // Embedded resources are addressed with a namespace prefix, so Params.xsd becomes
            // ShockMaster.Datafiles.Params.xsd.
            string ResourceName = "ShockMaster.Datafiles." + Name;

            try
            {
                Assembly _assembly = Assembly.GetExecutingAssembly();

                // For an unknown name this stream is null, and the StreamReader constructor then
                // throws into the empty catch block.
                Stream ManifestStream = _assembly.GetManifestResourceStream(ResourceName);

                StreamReader Reader = new StreamReader(ManifestStream);

                File = Reader.ReadToEnd();
                Reader.Close();
            }
            catch { }

            return File;
        }

        #endregion

    }
}
