/*
 * Moves patient records, custom indications and their archives from the USB folder in
 * Globals.USBFolder into the program's data folders, converting older XML layouts into the current
 * Patients and Indications datasets on the way. Each of the four patient and indication import
 * methods empties its destination folder (ImportArchivedPatients only when the USB folder exists),
 * finds the source files by name pattern and asks GetPatientsVersion or GetIndicationsVersion for
 * each file's layout number. It then either copies a layout-5 file unchanged or rebuilds the rows
 * through a per-version conversion that writes one XML file per patient or indication. Running ID
 * counters are passed by ref into the patient converters, so IDs keep rising across all files of
 * one import run instead of restarting per file. Treatment picture names are renamed through a
 * lookup table filled in the constructor, and ImportParams reads single values from a settings XML
 * file into the m_paramsImport table by XPath.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Data;
using System.Windows.Forms;

using ShockMaster.Datafiles;
using ShockMaster.Datafiles.Import;
using System.Resources;

namespace ShockMaster
{
    /// <summary>
    /// Class for data import
    /// </summary>
    public class Import
    {
        #region Data import parametervalues
        //Here all parameters wich are imported for the old version.
        protected readonly ImportData[] m_paramsImport = new ImportData[]{
            //path last version,path version,path old Version, default value, type
            new ImportData{PathV4 = "//ns:LanguageID",PathV3 = "",PathV2 = "",PathV1 = "",DefaultValue = 0, ValueType = typeof(int)},
            new ImportData{PathV4 = "//ns:HandpieceCounter1",PathV3 = "",PathV2 = "",PathV1 = "",DefaultValue = 0, ValueType = typeof(int)},
            new ImportData{PathV4 = "//ns:HandpieceCounter2",PathV3 = "",PathV2 = "",PathV1 = "",DefaultValue = 0, ValueType = typeof(int)},
            new ImportData{PathV4 = "//ns:VactorCounter",PathV3 = "",PathV2 = "",PathV1 = "",DefaultValue = 0, ValueType = typeof(int)},
            new ImportData{PathV4 = "//ns:DeviceCounter",PathV3 = "",PathV2 = "",PathV1 = "",DefaultValue = 0, ValueType = typeof(int)},
            new ImportData{PathV4 = "//ns:FadeInSpeed",PathV3 = "",PathV2 = "",PathV1 = "",DefaultValue = 5, ValueType = typeof(int)},
            new ImportData{PathV4 = "//ns:FileVersion",PathV3 = "",PathV2 = "",PathV1 = "",DefaultValue = 5, ValueType = typeof(int)},
            new ImportData{PathV4 = "//ns:HandpieceOutput2",PathV3 = "",PathV2 = "",PathV1 = "",DefaultValue = false, ValueType = typeof(bool)},
            new ImportData{PathV4 = "//ns:Hp1RevisionComfirmed",PathV3 = "",PathV2 = "",PathV1 ="",DefaultValue = false, ValueType = typeof(bool)},
            new ImportData{PathV4 = "//ns:Hp2RevisionComfirmed",PathV3 = "",PathV2 = "",PathV1 ="",DefaultValue = false, ValueType = typeof(bool)},
            new ImportData{PathV4 = "//ns:DisplayBarEff",PathV3 = "",PathV2 = "",PathV1 ="",DefaultValue = false, ValueType = typeof(bool)}
        };

        //here all patient parameter values are stored for import
        protected readonly ImportData[] m_patientImport = new ImportData[]{
            //path last version,path version,path old Version, default value, type
            new ImportData{PathV4 = "//ns:",PathV3 = "",PathV2 = "",PathV1 = "",DefaultValue = 0, ValueType = typeof(int)},
        };
        #endregion //Data import parametervalues
        protected int m_indicationID;
        /// <summary>
        /// Fills the table that ConvertTreatmentPic uses to rename treatment pictures during V3 and
        /// V4 patient conversion; as the only constructor it runs before any of those conversions
        /// can happen.
        /// </summary>
        public Import()
        {
            // Keys use the default comparer, so a lookup matches only the exact spelling, case and
            // spacing of the old name; Add throws ArgumentException on a repeated key, so each new
            // entry needs a name not already listed.
            m_treatmentPicTranslate = new Dictionary<string, string>();

            // Target names are numbered in blocks with gaps between them (1–37, 50–55, 70–99,
            // 110–122, 135–150, 160–174, 190–215); the picture path read from an old sequence is
            // looked up exactly as stored, with no folder part removed.
            m_treatmentPicTranslate.Add("PF-standaard.jpg","1.jpg");
            m_treatmentPicTranslate.Add("FP_15mm-glance.jpg","2.jpg");
            m_treatmentPicTranslate.Add("FP_DA-glance.jpg","3.jpg");
            m_treatmentPicTranslate.Add("Achillo-DA-A-glance.jpg","4.jpg");
            // These two keys differ only by a space before 'glance' and map to different numbers:
            // 'Achillo-DA-B- glance.jpg' becomes 5.jpg and 'Achillo-DA-B-glance.jpg' becomes
            // 6.jpg.
            m_treatmentPicTranslate.Add("Achillo-DA-B- glance.jpg","5.jpg");
            m_treatmentPicTranslate.Add("Achillo-DA-B-glance.jpg","6.jpg");
            m_treatmentPicTranslate.Add("Achillo-ins-boven-glance.jpg","7.jpg");
            m_treatmentPicTranslate.Add("Achillo-ins-lat-glance.jpg","8.jpg");
            m_treatmentPicTranslate.Add("Achillo-ins-med-glance.jpg","9.jpg");
            m_treatmentPicTranslate.Add("Achillo-mid-boven-glance.jpg","10.jpg");
            m_treatmentPicTranslate.Add("Achillo-mid-lat-glance.jpg","11.jpg");
            m_treatmentPicTranslate.Add("Achillo-mid-lat.jpg","12.jpg");
            m_treatmentPicTranslate.Add("Achillo-mid-med - glance.jpg","13.jpg");
            m_treatmentPicTranslate.Add("Achillo-musc-glance.jpg","14.jpg");
            m_treatmentPicTranslate.Add("Achillo_insert_new.jpg","15.jpg");
            m_treatmentPicTranslate.Add("FP_V-Actor-glance.jpg","16.jpg");
            m_treatmentPicTranslate.Add("Kuit-TRP-Dactor.jpg","17.jpg");
            m_treatmentPicTranslate.Add("Kuit-TRP-Vactor.jpg","18.jpg");
            m_treatmentPicTranslate.Add("Kuit-TRP1.jpg","19.jpg");
            m_treatmentPicTranslate.Add("Kuit-TRP2.jpg","20.jpg");
            m_treatmentPicTranslate.Add("Mtss-standaard1.jpg","21.jpg");
            m_treatmentPicTranslate.Add("Mtss-standaard2.jpg","22.jpg");
            m_treatmentPicTranslate.Add("Peroneus_Dactor.jpg","23.jpg");
            m_treatmentPicTranslate.Add("Peroneus_standaard.jpg","24.jpg");
            m_treatmentPicTranslate.Add("Peroneus_Vactor.jpg","25.jpg");
            m_treatmentPicTranslate.Add("Shin-15mm bewerkt-glance.jpg","26.jpg");
            m_treatmentPicTranslate.Add("Shin-15mm-glance.jpg","27.jpg");
            m_treatmentPicTranslate.Add("Shin-DA bewerkt-glance.jpg","28.jpg");
            m_treatmentPicTranslate.Add("Trp1_MSoleus_A.jpg","29.jpg");
            m_treatmentPicTranslate.Add("TrP_MPerLong_A.jpg","30.jpg");
            m_treatmentPicTranslate.Add("TrP_MPeronBrev_A.jpg","31.jpg");
            m_treatmentPicTranslate.Add("TrP_MTibialisPost_A.jpg","32.jpg");
            m_treatmentPicTranslate.Add("Fenrobex_9267.jpg","33.jpg");
            m_treatmentPicTranslate.Add("Fenrobex_9275.jpg","34.jpg");
            m_treatmentPicTranslate.Add("Fenrobex_9276.jpg","35.jpg");
            m_treatmentPicTranslate.Add("Fenrobex_9299.1.jpg","36.jpg");
            m_treatmentPicTranslate.Add("Fenrobex_9299.jpg","37.jpg");
            m_treatmentPicTranslate.Add("Infrapat-boven-glance.jpg", "50.jpg");
            m_treatmentPicTranslate.Add("Infrapat-onder-glance.jpg","51.jpg");
            m_treatmentPicTranslate.Add("Knie-jumpers-standaard.jpg","52.jpg");
            m_treatmentPicTranslate.Add("Knie-osgood-standaard.jpg","53.jpg");
            m_treatmentPicTranslate.Add("suprapat-15mm-glance.jpg","54.jpg");
            m_treatmentPicTranslate.Add("suprapat-DA-glance.jpg","55.jpg");
            m_treatmentPicTranslate.Add("Adductor-Dactor1.jpg","70.jpg");
            m_treatmentPicTranslate.Add("Adductor-Dactor2.jpg","71.jpg");
            m_treatmentPicTranslate.Add("Adductor-Vactor1.jpg","72.jpg");
            m_treatmentPicTranslate.Add("Adductor-Vactor2.jpg","73.jpg");
            m_treatmentPicTranslate.Add("Hamstrings-DActor1.jpg","74.jpg");
            m_treatmentPicTranslate.Add("Hamstrings-DActor2.jpg","75.jpg");
            m_treatmentPicTranslate.Add("Hamstrings-standaard1.jpg","76.jpg");
            m_treatmentPicTranslate.Add("Hamstrings-standaard2.jpg","77.jpg");
            m_treatmentPicTranslate.Add("Hamstrings-standaard3.jpg","78.jpg");
            m_treatmentPicTranslate.Add("Hamstrings-VActor1.jpg","79.jpg");
            m_treatmentPicTranslate.Add("Hamstrings-VActor2.jpg","80.jpg");
            m_treatmentPicTranslate.Add("ITBS_latepic_A.jpg","81.jpg");
            m_treatmentPicTranslate.Add("Quadriceps_Dactor3.jpg","82.jpg");
            m_treatmentPicTranslate.Add("Quaqdriceps_Dactor.jpg","83.jpg");
            m_treatmentPicTranslate.Add("TRP-14-1_Quadriceps-B-glance.jpg","84.jpg");
            m_treatmentPicTranslate.Add("TRP-1_Quadriceps-A-glance.jpg","85.jpg");
            m_treatmentPicTranslate.Add("TRP-1_Quadriceps-B-glance.jpg","86.jpg");
            m_treatmentPicTranslate.Add("TRP-4_Quadriceps-glance.jpg","87.jpg");
            m_treatmentPicTranslate.Add("TRP-D_Quadriceps-A-afgebakend-glance.jpg","88.jpg");
            m_treatmentPicTranslate.Add("TRP-D_Quadriceps-A-glance.jpg","89.jpg");
            m_treatmentPicTranslate.Add("TRP-D_Quadriceps-C-glance.jpg","90.jpg");
            m_treatmentPicTranslate.Add("TRP-D_Quadriceps-D-glance.jpg","91.jpg");
            m_treatmentPicTranslate.Add("TRP-V_Quadriceps-A-afgebakend-glance.jpg","92.jpg");
            m_treatmentPicTranslate.Add("TRP-V_Quadriceps-A-glance.jpg","93.jpg");
            m_treatmentPicTranslate.Add("TRP-V_Quadriceps-B-glance.jpg","94.jpg");
            m_treatmentPicTranslate.Add("TRP-V_Quadriceps-C-afgebakend-glance.jpg","95.jpg");
            m_treatmentPicTranslate.Add("TRP-V_Quadriceps-C-glance.jpg","96.jpg");
            m_treatmentPicTranslate.Add("TRP-V_Quadriceps-D-glance.jpg","97.jpg");
            m_treatmentPicTranslate.Add("TrP1_VastMed_A.jpg","98.jpg");
            m_treatmentPicTranslate.Add("TrP2_VasMed_A.jpg","99.jpg");
            m_treatmentPicTranslate.Add("Heup-gluteus-15mm-glance (2).jpg","110.jpg");
            m_treatmentPicTranslate.Add("Heup-gluteus-15mm-glance.jpg","111.jpg");
            m_treatmentPicTranslate.Add("Heup-gluteus-DA-bewerkt-glance.jpg","112.jpg");
            m_treatmentPicTranslate.Add("Heup-gluteus-DA-glance.jpg","113.jpg");
            m_treatmentPicTranslate.Add("Heup-gluteus-V-bewerkt-glance.jpg","114.jpg");
            m_treatmentPicTranslate.Add("Heup-gluteus-V-glance.jpg","115.jpg");
            m_treatmentPicTranslate.Add("Heup-TFL-15mm-glance.jpg","116.jpg");
            m_treatmentPicTranslate.Add("Heup-TFL-DA-glance.jpg","117.jpg");
            m_treatmentPicTranslate.Add("Heup-TFL-V-glance.jpg","118.jpg");
            m_treatmentPicTranslate.Add("Heup-tractus-DA copy-glance.jpg","119.jpg");
            m_treatmentPicTranslate.Add("TrP_MGlutMin_A.jpg","120.jpg");
            m_treatmentPicTranslate.Add("TrP_MGlutMin_Dact_A.jpg","121.jpg");
            m_treatmentPicTranslate.Add("TrP_MGlutMin_Vact_A.jpg","122.jpg");
            m_treatmentPicTranslate.Add("LageRug-Vactor.jpg","135.jpg");
            m_treatmentPicTranslate.Add("Rug-infra-V-glance.jpg","136.jpg");
            m_treatmentPicTranslate.Add("Rug-levator-glance.jpg","137.jpg");
            m_treatmentPicTranslate.Add("Rug-Livator_V-glance.jpg","138.jpg");
            m_treatmentPicTranslate.Add("Rug-multifidi-15mm-glance.jpg","139.jpg");
            m_treatmentPicTranslate.Add("Rug-multifidi-DA-glance.jpg","140.jpg");
            m_treatmentPicTranslate.Add("Rug-Qaudratus-15mm-bewerkt-glance.jpg","141.jpg");
            m_treatmentPicTranslate.Add("Rug-Qaudratus-15mm-bewerkt.jpg","142.jpg");
            m_treatmentPicTranslate.Add("Rug-Supra-V-glance.jpg","143.jpg");
            m_treatmentPicTranslate.Add("Rug-trapezius-2-glance.jpg","144.jpg");
            m_treatmentPicTranslate.Add("Rug-trapezius-3-glance.jpg","145.jpg");
            m_treatmentPicTranslate.Add("Rug-trapezius-4-glance.jpg","146.jpg");
            m_treatmentPicTranslate.Add("Rug-trapezius1-15mm-glance.jpg","147.jpg");
            m_treatmentPicTranslate.Add("Rug-trapezius1-DA-glance.jpg","148.jpg");
            m_treatmentPicTranslate.Add("Rug-trapezius1-V-glance.jpg","149.jpg");
            m_treatmentPicTranslate.Add("TrP_MQuadrLumb_A.jpg","150.jpg");
            m_treatmentPicTranslate.Add("Delto-DA(2)-glance.jpg","160.jpg");
            m_treatmentPicTranslate.Add("Delto-DA-glance.jpg","161.jpg");
            m_treatmentPicTranslate.Add("Rug-Delto-V-glance.jpg","162.jpg");
            m_treatmentPicTranslate.Add("Infrasp-15mm-glance.jpg","163.jpg");
            m_treatmentPicTranslate.Add("Infraspin_insert_A.jpg","164.jpg");
            m_treatmentPicTranslate.Add("Subdeltoidea 15mm-glance.jpg","165.jpg");
            m_treatmentPicTranslate.Add("Subscap-1-glance.jpg","166.jpg");
            m_treatmentPicTranslate.Add("Subscap-2-glance.jpg","167.jpg");
            m_treatmentPicTranslate.Add("Subscapularis-15mm-glance.jpg","168.jpg");
            m_treatmentPicTranslate.Add("SupraLig-standaard.jpg","169.jpg");
            m_treatmentPicTranslate.Add("Suprasp-15mm-glance.jpg","170.jpg");
            m_treatmentPicTranslate.Add("Suprasp-DA-glance.jpg","171.jpg");
            m_treatmentPicTranslate.Add("SupraZit-standaard.jpg","172.jpg");
            m_treatmentPicTranslate.Add("TrP_MInfraspin_A.jpg","173.jpg");
            m_treatmentPicTranslate.Add("TrP_MSupraspin_A.jpg","174.jpg");

            m_treatmentPicTranslate.Add("Elleboog-biceps-V-glance.jpg","190.jpg");
            m_treatmentPicTranslate.Add("Elleboog-biceps_DA-glance.jpg","191.jpg");
            m_treatmentPicTranslate.Add("Elleboog-brachiorad-glance.jpg","192.jpg");
            m_treatmentPicTranslate.Add("Elleboog-brevis-ins-glance.jpg","193.jpg");
            m_treatmentPicTranslate.Add("Elleboog-brevis-mus-glance.jpg","194.jpg");
            m_treatmentPicTranslate.Add("Elleboog-ext-c-brevis_spierTRP-glance.jpg","195.jpg");
            m_treatmentPicTranslate.Add("Elleboog-ext-c-longus-glance.jpg","196.jpg");
            m_treatmentPicTranslate.Add("Elleboog-ext-DA-glance.jpg","197.jpg");
            m_treatmentPicTranslate.Add("Elleboog-ext-digitorom-glance.jpg","198.jpg");
            m_treatmentPicTranslate.Add("Elleboog-ext-uln-glance.jpg","199.jpg");
            m_treatmentPicTranslate.Add("Elleboog-ext-V-glance.jpg","200.jpg");
            m_treatmentPicTranslate.Add("Elleboog-flex-ins-glance.jpg","201.jpg");
            m_treatmentPicTranslate.Add("Elleboog-flex-mus-glance.jpg","202.jpg");
            m_treatmentPicTranslate.Add("Elleboog-longus-ins-glance.jpg","203.jpg");
            m_treatmentPicTranslate.Add("Flexoren-Dactor.jpg","204.jpg");
            m_treatmentPicTranslate.Add("Flexoren-Vactor.jpg","205.jpg");
            m_treatmentPicTranslate.Add("Flexor_uln_rad_A.jpg","206.jpg");
            m_treatmentPicTranslate.Add("Flex_uln_rad_interossei_Vactor_A.jpg","207.jpg");
            m_treatmentPicTranslate.Add("Interossei_A.jpg","208.jpg");
            m_treatmentPicTranslate.Add("N_Medianus_A.jpg","209.jpg");
            m_treatmentPicTranslate.Add("TrP_MSupin_A.jpg","210.jpg");
            m_treatmentPicTranslate.Add("Fenrobex_8692.jpg","211.jpg");
            m_treatmentPicTranslate.Add("Fenrobex_9306.jpg","212.jpg");
            m_treatmentPicTranslate.Add("Fenrobex_9309.jpg","213.jpg");
            m_treatmentPicTranslate.Add("Fenrobex_9311.jpg","214.jpg");
            // This key has no .jpg extension, so it matches only a picture name stored exactly as
            // Fenrobex_ED.
            m_treatmentPicTranslate.Add("Fenrobex_ED","215.jpg");
        }
        /// <summary>
        /// Import the patients from USB-stick to disk
        /// </summary>
        public int ImportPatients()
        {
            // Returns -1 when the USB folder is missing or a layout-5 copy fails, and 0 otherwise;
            // errors inside ImportPatientsV1 to V4 are swallowed there and do not change the
            // result. archiveFound, patientSearchPath and patientMask describe a folder of
            // per-patient files, while patientFile is set only for a single root Patients.xml.
            bool archiveFound = false;
            string patientSearchPath = "";
            string patientMask="";
            string patientFile = "";
            int result = 0;

            //First check if the device is connected
            if (!Directory.Exists(Globals.USBFolder))
            {
                // Returning before any deletion keeps the existing patient files when no stick is
                // present.
                return -1;
            }

            //Check destination folder is existent, if yes remove old files
            if (Directory.Exists(Globals.PatientsDir))
            {
                // Only files directly inside PatientsDir are deleted, subfolders remain; this runs
                // before the source is checked, so an import that then finds no patient files
                // still leaves PatientsDir empty.
                foreach (string fileToRemove in Directory.GetFiles(Globals.PatientsDir))
                {
                    File.Delete(fileToRemove);
                }
            }

            //Check if destination folder is existent, if not create
            if (!Directory.Exists(Globals.PatientsDir))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(Globals.PatientsDir);
            }

            //Check first if a Patient file is found
            if (File.Exists(Globals.USBFolder + "\\Patients.xml"))
            {
                // A root Patients.xml takes priority over every other source; when it exists, the
                // per-patient files on the stick are not looked at.
                patientFile = Globals.USBFolder + "\\Patients.xml";
            }

            //Check if old number files are found
            else if (Directory.Exists(Globals.USBFolder + "\\Patients\\"))
            {
                // This layout stores one file per patient, named Patient_*.xml, in a Patients
                // subfolder.
                if (Directory.GetFiles(Globals.USBFolder + "\\Patients\\", "Patient_*.xml").Length > 0)
                {

                    archiveFound = true;
                    patientSearchPath = Globals.USBFolder + "\\Patients\\";
                    // The same path and mask are handed to Directory.GetFiles again below, so the
                    // files read there are the ones this check counted.
                    patientMask = "Patient_*.xml";
                }
            }
            //Else search for version two patient files
            else if (Directory.Exists(Globals.USBFolder))
            {
                // This branch is reached only when the Patients subfolder does not exist; its
                // condition always holds here because a missing USB folder returned earlier. If
                // the subfolder exists but holds no Patient_*.xml files, the root Patients_*.xml
                // files are not searched and nothing is imported.
                if (Directory.GetFiles(Globals.USBFolder, "Patients_*.xml").Length > 0)
                {
                    archiveFound = true;
                    patientSearchPath = Globals.USBFolder;
                    patientMask = "Patients_*.xml";
                }
            }

            //If the arcive is not an old Patients.xml file, convert and copy the all 
            //found patient files
            if (patientFile=="")
            {
                // With neither a root file nor matching files, archiveFound stays false and the
                // method returns 0 with PatientsDir emptied.
                if (archiveFound)
                {
                    //Read all patient files names
                    string[] PatientFiles = Directory.GetFiles(patientSearchPath, patientMask);

                    //Convert all patients that are found
                    int patientID = 0;
                    // These four counters are shared by ref with every converter called below, so
                    // IDs keep increasing across files: if the first file holds two patients
                    // written as Patient_0.xml and Patient_1.xml, the next file's first patient
                    // becomes Patient_2.xml.
                    int treatmentID = 0;
                    int treatmentSequenceID=0;
                    int treatmentPicID = 0;

                    // Files are processed in the order Directory.GetFiles returns them, which is
                    // not guaranteed to be sorted, so the new numbering need not follow the old
                    // file names.
                    foreach (string currentFileName in PatientFiles)
                    {
                        //Check for the file version
                        int version = GetPatientsVersion(currentFileName);

                        //Do depending on the version the importing and translation
                        switch (version)
                        {
                            // Versions 2, 3 and 4 are rebuilt into the current Patients dataset; a
                            // file detected as 1, -1 or any other value matches no case and is
                            // skipped without changing the result.
                            case 2:
                                ImportPatientsV2(currentFileName, Globals.PatientsDir, ref patientID, ref treatmentID, ref treatmentSequenceID, ref treatmentPicID);
                                break;
                            case 3:
                                ImportPatientsV3(currentFileName, Globals.PatientsDir, ref patientID, ref treatmentID, ref treatmentSequenceID, ref treatmentPicID);
                                break;
                            case 4:
                                ImportPatientsV4(currentFileName, Globals.PatientsDir, ref patientID, ref treatmentID, ref treatmentSequenceID, ref treatmentPicID);
                                break;
                            // Layout 5 is copied byte for byte under its own file name.
                            case 5:
                                try
                                {
                                    string lookForDir = Globals.USBFolder + "\\Patients\\";
                                    // The file name is obtained by cutting the length of the USB
                                    // Patients folder path off the front of the full path;
                                    // Globals.PatientsDir is then concatenated directly, so it
                                    // must end with a path separator for the copy to land inside
                                    // that folder.
                                    string fileName = currentFileName.Substring(lookForDir.Length);
                                    // File.Copy without the overwrite flag throws when the target
                                    // already exists; any exception here sets result to -1 and the
                                    // loop continues with the next file.
                                    File.Copy(currentFileName, Globals.PatientsDir + fileName);
                                }
                                catch { result = -1; }
                                    break;
                        }
                        
                    }
                }
            }
            else //if the file is the old Patients.xml file
            {
                // The single-file layout is converted only when it is detected as version 1; any
                // other result leaves PatientsDir empty and still returns 0.
                if (GetPatientsVersion(patientFile) == 1)
                    ImportPatientsV1(patientFile, Globals.PatientsDir);

            }

            return result;
        }

        /// <summary>
        /// Import the archived patients from USB-stick to disk
        /// </summary>
        public int ImportArchivedPatients()
        {
            // Returns -1 only when copying a layout-5 file fails, and 0 otherwise, including when
            // no USB folder is present.
            string patientSearchPath="";
            string patientMask="";
            int result = 0;

            //First check if device is connected
            if (Directory.Exists(Globals.USBFolder) && Directory.Exists(Globals.PatientsArchiveDir))
            {
                // Old archive files are removed only when both the USB folder and the archive
                // folder exist, so a missing stick leaves the current archive untouched.
                foreach (string fileToRemove in Directory.GetFiles(Globals.PatientsArchiveDir))
                {
                    File.Delete(fileToRemove);
                }
            }

            //Destination folder anyway if it not already exsists
            if (!Directory.Exists(Globals.PatientsArchiveDir))
            {
                // The archive folder is created even when no stick is connected.
                Directory.CreateDirectory(Globals.PatientsArchiveDir);
            }

            //Check if version 2 archive is found
            if (Directory.Exists(Globals.USBFolder + "\\Patients\\Archive\\"))
            {
                // Only Patient_*.xml files in Patients\Archive are considered; without them
                // patientSearchPath stays empty and the import is skipped.
                if (Directory.GetFiles(Globals.USBFolder + "\\Patients\\Archive\\", "Patient_*.xml").Length > 0)
                {
                    patientSearchPath = Globals.USBFolder + "\\Patients\\Archive\\";
                    patientMask = "Patient_*.xml";
                }
            }

            if (patientSearchPath != "")
            {
                //Read all patient files names
                string[] PatientFiles = Directory.GetFiles(patientSearchPath, patientMask);

                //Convert all patients that are found
                int patientID = 0;
                // These counters start at 0, independent of those used by ImportPatients, so
                // archive files are numbered from Patient_0.xml upward in PatientsArchiveDir.
                int treatmentID = 0;
                int treatmentSequenceID = 0;
                int treatmentPicID = 0;

                foreach (string currentFileName in PatientFiles)
                {
                    //Check for the file version
                    int version = GetPatientsVersion(currentFileName);

                    //Do depending on the version the importing and translation
                    switch (version)
                    {
                        // Only layouts 3, 4 and 5 are handled for the archive; files detected as
                        // 1, 2 or -1 are skipped.
                        case 3:
                            ImportPatientsV3(currentFileName, Globals.PatientsArchiveDir, ref patientID, ref treatmentID, ref treatmentSequenceID, ref treatmentPicID);
                            break;
                        case 4:
                            ImportPatientsV4(currentFileName, Globals.PatientsArchiveDir, ref patientID, ref treatmentID, ref treatmentSequenceID, ref treatmentPicID);
                            break;
                        case 5:
                            try
                            {
                                string lookForDir = Globals.USBFolder + "\\Patients\\Archive\\";
                                // The file name is cut from the full path by the length of the USB
                                // archive folder path and appended to PatientsArchiveDir as it is.
                                string fileName = currentFileName.Substring(lookForDir.Length);
                                File.Copy(currentFileName, Globals.PatientsArchiveDir + fileName);
                            }
                            catch { result = -1; }
                            break;
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// Converts the single-file layout, where all patients sit in one Patients_V1 dataset, into
        /// one Patients XML file per patient in destinationDir. Its ID counters are local and start
        /// at 0, since ImportPatients calls it only when the root file is the sole source. Any
        /// exception ends the conversion silently, and files already written stay on disk.
        /// </summary>
        private void ImportPatientsV1(string patientFile,string destinationDir)
        {
            int patientID = 0,treatmentID=0,treatmentSequenceID=0;
            string patientImportTreatmentTranslatedName;
            bool patientImportTreatmentLeftSide;
            int foundIndex;
            // Only trailing spaces are trimmed from the base treatment name; other whitespace
            // stays.
            char[] charsToTrim={' '};
            try
            {
                // Source and target are separate typed datasets: the source stays loaded for the
                // whole file, while the target holds one patient at a time.
                Patients_V1 patientImport = new Patients_V1();
                Patients patient = new Patients();

                patientImport.ReadXml(patientFile);

                
                // Each source patient becomes its own output file, so the target dataset is
                // emptied after every patient.
                foreach (Patients_V1.PatientRow importPatient in patientImport.Patient)
                {
                    //Copy all patients with their treatments in the new format
                    patient.Patient.AddPatientRow(importPatient.Name, "", importPatient.BirthDay, importPatient.Tel,
                        importPatient.Address, "", "", "", "", importPatient.Remarks, "",4).ID = patientID;
                    // The source patient is looked up again by ID on each pass; index i is also
                    // used below to find the matching treatment in the target, which works because
                    // treatments are added in the same order they are read.
                    for (int i = 0; i < patientImport.Patient.FindByID(importPatient.ID).GetTreadmentRows().Length; i++)
                    {
                        Patients_V1.TreadmentRow importTreatment = patientImport.Patient.FindByID(importPatient.ID).GetTreadmentRows()[i];
                        patientImportTreatmentTranslatedName = importTreatment.Name;
                        patientImportTreatmentLeftSide = false;
                        // A name like 'Achilles - left' is split at its last '-': with the dash at
                        // index 9, the text before it trimmed gives 'Achilles', and the treatment
                        // is marked left when the part from the dash on contains the selected
                        // language's Left text. A dash at index 0 or no dash keeps the full name
                        // with the left flag false.
                        foundIndex = importTreatment.Name.LastIndexOf('-');
                        if (foundIndex > 0)
                        {
                            patientImportTreatmentTranslatedName = importTreatment.Name.Substring(0, foundIndex).TrimEnd(charsToTrim);
                            patientImportTreatmentLeftSide = importTreatment.Name.Substring(foundIndex).Contains(XmlData.SelectedLanguage.Left);
                        }
                        // Patient[0] is always the patient just added, because the dataset is
                        // cleared after each patient; the empty string and false fill the slots
                        // that the V3 and V4 converters fill with MusclePicPath and Free_Mode.
                        patient.Treatment.AddTreatmentRow(patient.Patient[0], patientImportTreatmentTranslatedName, importTreatment.Date, "", importTreatment.Vas, false, patientImportTreatmentLeftSide).ID = treatmentID;
                        // Each old treatment has one set of bar, shock and frequency values, so it
                        // becomes a single sequence named Seq. 1 with the other arguments fixed;
                        // the sequence and treatment counters both grow by one per treatment.
                        patient.Sequence.AddSequenceRow(patient.Patient[0].GetTreatmentRows()[i], "Seq. 1", 0, importTreatment.Bar, importTreatment.Shocks, importTreatment.Freq, true,1, 0).ID = treatmentSequenceID;
                        treatmentSequenceID++;
                        treatmentID++;
                    }

                    //save and empty dataset
                    patient.AcceptChanges();
                    // AcceptChanges commits the rows before writing; the file name uses the new
                    // patient ID, for example Patient_0.xml, and destinationDir is concatenated
                    // directly, so it must end with a separator.
                    patient.WriteXml(destinationDir + "Patient_" + patientID + ".xml");
                    // Clear followed by AcceptChanges empties the dataset so that Patient[0]
                    // refers to the next patient on the following pass; the ID counters are not
                    // reset, so numbering continues.
                    patient.Clear();
                    patient.AcceptChanges();
                    patientID++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Performs the same conversion as ImportPatientsV1 for one version-2 file, except that the
        /// ID counters come by ref from the caller, so several files converted in one run get
        /// rising IDs.
        /// </summary>
        private void ImportPatientsV2(string patientFile, string destinationDir,
            ref int PatientID, ref int TreatmentID,ref int TreatmentSequenceID, ref int TreatmentPicID)
        {
            try
            {
                Patients_V2 patientImport = new Patients_V2();
                Patients patient = new Patients();
                string patientImportTreatmentTranslatedName;
                bool patientImportTreatmentLeftSide;
                int foundIndex;
                char[] charsToTrim = { ' ' };
                patientImport.ReadXml(patientFile);

                //Copy all patients with their treatments in the new format
                foreach (Patients_V2.PatientRow patient_import in patientImport.Patient)
                {
                    // Name fills the slot that V3 fills with First_Name and Address the Street
                    // slot; fields this layout lacks get empty strings, and the final argument is
                    // 4, as in V1 and V3.
                    patient.Patient.AddPatientRow(patient_import.Name, "", patient_import.BirthDay, patient_import.Tel, 
                        patient_import.Address, "", "", "", "", 
                        patient_import.Remarks, "", 4).ID = PatientID;
                    for (int i = 0; i < patientImport.Patient.FindByID(patient_import.ID).GetTreatmentRows().Length; i++)
                    {
                        Patients_V2.TreatmentRow patientImportTreatment = patientImport.Patient.FindByID(patient_import.ID).GetTreatmentRows()[i];
                        patientImportTreatmentTranslatedName = patientImportTreatment.Name;
                        patientImportTreatmentLeftSide = false;
                        // The name is split into base name and left flag exactly as in
                        // ImportPatientsV1.
                        foundIndex = patientImportTreatment.Name.LastIndexOf('-');
                        if (foundIndex > 0)
                        {
                            patientImportTreatmentTranslatedName = patientImportTreatment.Name.Substring(0, foundIndex).TrimEnd(charsToTrim);
                            patientImportTreatmentLeftSide = patientImportTreatment.Name.Substring(foundIndex).Contains(XmlData.SelectedLanguage.Left);
                        }
                        patient.Treatment.AddTreatmentRow(patient.Patient[0], patientImportTreatmentTranslatedName, patientImportTreatment.Date, 
                            "", patientImportTreatment.Vas, false, patientImportTreatmentLeftSide).ID = TreatmentID;
                        // One sequence named Seq. 1 per treatment, as in V1.
                        patient.Sequence.AddSequenceRow(patient.Patient[0].GetTreatmentRows()[i], "Seq. 1", 0, 
                            patientImportTreatment.Bar, patientImportTreatment.Shocks, patientImportTreatment.Freq, true,1,0).ID = TreatmentSequenceID;
                        TreatmentSequenceID++;
                        TreatmentID++;
                    }

                    //save and empty dataset
                    patient.AcceptChanges();
                    // Files are named from the running PatientID, so a second V2 file continues
                    // where the first one stopped.
                    patient.WriteXml(destinationDir + "Patient_" +PatientID + ".xml");
                    patient.Clear();
                    patient.AcceptChanges();
                    PatientID++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts one version-3 file, whose treatments carry several sequences and each sequence
        /// its own pictures, into the Patients layout. Patient fields map one to one, pictures are
        /// renamed through ConvertTreatmentPic, and all four counters advance by ref: per patient,
        /// per treatment, per sequence and per picture.
        /// </summary>
        private void ImportPatientsV3(string patientFile, string destinationDir,
            ref int PatientID, ref int TreatmentID, ref int TreatmentSequenceID, ref int TreatmentPicID)
        {
            try
            {
                Patients_V3 patientImport = new Patients_V3();
                Patients patient = new Patients();
                string patientImportTreatmentTranslatedName;
                bool patientImportTreatmentLeftSide;
                int foundIndex;
                char[] charsToTrim = { ' ' };

                patientImport.ReadXml(patientFile);

                //Copy all patients with their treatments in the new format
                foreach (Patients_V3.PatientRow patientImportPatient in patientImport.Patient)
                {
                    // Address parts are copied field by field; the final argument is 4, the same
                    // value the V1 and V2 converters pass.
                    patient.Patient.AddPatientRow(patientImportPatient.First_Name,patientImportPatient.Last_Name, patientImportPatient.BirthDay, patientImportPatient.Tel,
                        patientImportPatient.Street, patientImportPatient.Number, patientImportPatient.Town, patientImportPatient.Postcode,patientImportPatient.Country,
                        patientImportPatient.Remarks, patientImportPatient.Other,4).ID = PatientID;
                    for (int i = 0; i < patientImport.Patient.FindByID(patientImportPatient.ID).GetTreatmentRows().Length; i++)
                    {
                        Patients_V3.TreatmentRow patientImportTreatment = patientImport.Patient.FindByID(patientImportPatient.ID).GetTreatmentRows()[i];

                        patientImportTreatmentTranslatedName = patientImportTreatment.Name;
                        patientImportTreatmentLeftSide = false;
                        foundIndex = patientImportTreatment.Name.LastIndexOf('-');
                        if (foundIndex > 0)
                        {
                            patientImportTreatmentTranslatedName = patientImportTreatment.Name.Substring(0, foundIndex).TrimEnd(charsToTrim);
                            patientImportTreatmentLeftSide = patientImportTreatment.Name.Substring(foundIndex).Contains(XmlData.SelectedLanguage.Left);
                        }

                        // Unlike V1 and V2, the picture path and free mode flag are taken from the
                        // source treatment.
                        patient.Treatment.AddTreatmentRow(patient.Patient[0], patientImportTreatmentTranslatedName, patientImportTreatment.Date, 
                            patientImportTreatment.MusclePicPath, patientImportTreatment.Vas, patientImportTreatment.Free_Mode, patientImportTreatmentLeftSide).ID = TreatmentID;
                        // Sequences are read by index j and attached to target treatment i, which
                        // matches because that treatment was added earlier in the same pass.
                        for (int j = 0; j < patientImport.Patient.FindByID(patientImportPatient.ID).GetTreatmentRows()[i].GetSequenceRows().Length; j++)
                        {
                            Patients_V3.SequenceRow patientImportSequence = patientImport.Patient.FindByID(patientImportPatient.ID).GetTreatmentRows()[i].GetSequenceRows()[j];
                            HpRestrictions hpRestriction;

                            // Applicator 7 gets the VActor restriction and every other applicator
                            // value, including 0, gets StandardOrShort; the enum is stored as a
                            // byte, so its numeric value ends up in the file.
                            if (patientImportSequence.Applicator == 7) //Vactor
                                hpRestriction = HpRestrictions.VActor;
                            else
                                hpRestriction = HpRestrictions.StandardOrShort;

                            // The sequence receives TreatmentSequenceID before its pictures are
                            // added, because FindByID below looks it up by that ID.
                            patient.Sequence.AddSequenceRow(patient.Patient[0].GetTreatmentRows()[i], patientImportSequence.Name, patientImportSequence.Applicator,
                                patientImportSequence.Pressure, patientImportSequence.Shocks, patientImportSequence.Frequency, patientImportSequence.Finished, (byte)hpRestriction, 0).ID = TreatmentSequenceID;

                            for (int k = 0; k < patientImport.Patient.FindByID(patientImportPatient.ID).GetTreatmentRows()[i].GetSequenceRows()[j].GetTreatmentPicRows().Length; k++)
                            {
                                // Each picture path is renamed, so 'Kuit-TRP1.jpg' becomes
                                // '19.jpg', while a name missing from the table is kept as it is.
                                patient.TreatmentPic.AddTreatmentPicRow(patient.Sequence.FindByID(TreatmentSequenceID),
                                    ConvertTreatmentPic(patientImportSequence.GetTreatmentPicRows()[k].TreatmentPicPath)
                                    ).ID = TreatmentPicID;
                                TreatmentPicID++;
                            }
                            // The sequence counter moves on only after all its pictures are
                            // linked; advancing it earlier would make FindByID look for an ID with
                            // no row yet.
                            TreatmentSequenceID++;
                        }
                        TreatmentID++;
                    }

                    //save and empty dataset
                    patient.AcceptChanges();
                    patient.WriteXml(destinationDir + "Patient_" + PatientID + ".xml");
                    patient.Clear();
                    patient.AcceptChanges();
                    PatientID++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the same mapping as ImportPatientsV3 to the version-4 layout and shares the
        /// caller's counters in the same way.
        /// </summary>
        private void ImportPatientsV4(string patientFile, string destinationDir,
            ref int PatientID, ref int TreatmentID, ref int TreatmentSequenceID, ref int TreatmentPicID)
        {
            try
            {
                Patients_V4 patientImport = new Patients_V4();
                Patients patient = new Patients();
                string patientImportTreatmentTranslatedName;
                bool patientImportTreatmentLeftSide;
                int foundIndex;
                char[] charsToTrim = { ' ' };

                patientImport.ReadXml(patientFile);

                //Copy all patients with their treatments in the new format
                foreach (Patients_V4.PatientRow patientImportPatient in patientImport.Patient)
                {
                    // The last argument is 5 here, while the V1, V2 and V3 converters pass 4.
                    patient.Patient.AddPatientRow(patientImportPatient.First_Name, patientImportPatient.Last_Name, patientImportPatient.BirthDay, patientImportPatient.Tel,
                        patientImportPatient.Street, patientImportPatient.Number, patientImportPatient.Town, patientImportPatient.Postcode, patientImportPatient.Country,
                        patientImportPatient.Remarks, patientImportPatient.Other, 5).ID = PatientID;
                    for (int i = 0; i < patientImport.Patient.FindByID(patientImportPatient.ID).GetTreatmentRows().Length; i++)
                    {
                        Patients_V4.TreatmentRow patientImportTreatment = patientImport.Patient.FindByID(patientImportPatient.ID).GetTreatmentRows()[i];

                        patientImportTreatmentTranslatedName = patientImportTreatment.Name;
                        patientImportTreatmentLeftSide = false;
                        foundIndex = patientImportTreatment.Name.LastIndexOf('-');
                        if (foundIndex > 0)
                        {
                            patientImportTreatmentTranslatedName = patientImportTreatment.Name.Substring(0, foundIndex).TrimEnd(charsToTrim);
                            patientImportTreatmentLeftSide = patientImportTreatment.Name.Substring(foundIndex).Contains(XmlData.SelectedLanguage.Left);
                        }

                        patient.Treatment.AddTreatmentRow(patient.Patient[0], patientImportTreatmentTranslatedName, patientImportTreatment.Date, 
                            patientImportTreatment.MusclePicPath, patientImportTreatment.Vas, patientImportTreatment.Free_Mode, patientImportTreatmentLeftSide).ID = TreatmentID;
                        for (int j = 0; j < patientImport.Patient.FindByID(patientImportPatient.ID).GetTreatmentRows()[i].GetSequenceRows().Length; j++)
                        {
                            Patients_V4.SequenceRow patientImportSequence = patientImport.Patient.FindByID(patientImportPatient.ID).GetTreatmentRows()[i].GetSequenceRows()[j];
                            HpRestrictions hpRestriction;

                            // The applicator rule matches V3: only 7 maps to VActor.
                            if (patientImportSequence.Applicator == 7) //Vactor
                                hpRestriction = HpRestrictions.VActor;
                            else
                                hpRestriction = HpRestrictions.StandardOrShort;

                            patient.Sequence.AddSequenceRow(patient.Patient[0].GetTreatmentRows()[i], patientImportSequence.Name, patientImportSequence.Applicator,
                                patientImportSequence.Pressure, patientImportSequence.Shocks, patientImportSequence.Frequency, patientImportSequence.Finished, (byte)hpRestriction, 0).ID = TreatmentSequenceID;

                            for (int k = 0; k < patientImport.Patient.FindByID(patientImportPatient.ID).GetTreatmentRows()[i].GetSequenceRows()[j].GetTreatmentPicRows().Length; k++)
                            {
                                // Pictures go through ConvertTreatmentPic as in V3 and are linked
                                // to the sequence whose ID was just assigned.
                                patient.TreatmentPic.AddTreatmentPicRow(patient.Sequence.FindByID(TreatmentSequenceID),
                                    ConvertTreatmentPic(patientImportSequence.GetTreatmentPicRows()[k].TreatmentPicPath)).ID = TreatmentPicID;
                                TreatmentPicID++;
                            }
                            TreatmentSequenceID++;
                        }
                        TreatmentID++;
                    }

                    //save and empty dataset
                    patient.AcceptChanges();
                    // Written with the running PatientID; when version 2, 3 and 4 files are mixed
                    // in one run, they all share one numbering.
                    patient.WriteXml(destinationDir + "Patient_" + PatientID + ".xml");
                    patient.Clear();
                    patient.AcceptChanges();
                    PatientID++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Import the indications from USB-stick to disk
        /// </summary>
        public int ImportIndications()
        {
            // Returns -1 only when the USB folder is missing; every other outcome, including
            // failed conversions or copies, returns 0 because each try block swallows its
            // exception.
            bool archiveV2Found = false;
            string indicationFile = "";

            //First check if device is connected
            if (!Directory.Exists(Globals.USBFolder))
            {
                return -1;
            }

            //Check destination folder is existent, if yes remove old files
            if (Directory.Exists(Globals.CustomIndicationsDir))
            {
                // Only top-level files of CustomIndicationsDir are removed, and this happens
                // before the source is checked, so an import without indication files still
                // empties it.
                foreach (string fileToRemove in Directory.GetFiles(Globals.CustomIndicationsDir))
                {
                    File.Delete(fileToRemove);
                }
            }

            //Check if destination folder is existent, if not create
            if (!Directory.Exists(Globals.CustomIndicationsDir))
            {
                Directory.CreateDirectory(Globals.CustomIndicationsDir);
            }

            //Check first if a custom indications file is found
            if (File.Exists(Globals.USBFolder + "\\Custom_Indications.xml"))
            {
                // A root Custom_Indications.xml takes priority over the Indications folder, which
                // is then ignored.
                indicationFile = Globals.USBFolder + "\\Custom_Indications.xml";
            }
            //Else search for version two indication files
            else if (Directory.Exists(Globals.USBFolder + "\\Indications\\"))
            {
                // Per-indication files in the Indications subfolder are used only when no root
                // file exists.
                if (Directory.GetFiles(Globals.USBFolder + "\\Indications\\", "Custom_Indication_*.xml").Length > 0)
                    archiveV2Found = true;
            }

            // New indication IDs start at 100, so the first converted indication is written as
            // Custom_Indication_100.xml; the sequence and picture counters start at 0 and run
            // across all files of this call.
            int indicationID = 100;
            int sequenceID = 0;
            int treatmentPicID = 0;
   
            //If not old file that needs only converting
            if (indicationFile=="")
            {
                if (archiveV2Found)
                {
                    string[] indicationFiles = Directory.GetFiles(Globals.USBFolder + "\\Indications\\", "Custom_Indication_*.xml");
                    //Try eevery indication file and check the version of it
                    foreach (string currentFileName in indicationFiles)
                    {
                        // Only versions 4 and 5 are handled for per-indication files; any other
                        // value skips the file.
                        int version = GetIndicationsVersion(currentFileName);
                        switch (version)
                        {
                            case 4:
                                try
                                {
                                    Indications_V4 indicationImport = new Indications_V4();
                                    Indications indicationsNew = new Indications();
                                    indicationImport.ReadXml(currentFileName);

                                    foreach (Indications_V4.IndicationRow importIndication in indicationImport.Indication)
                                    {
                                        // Each source indication gets its own dataset contents and
                                        // file; the literal arguments 3, false, 6 and 0 are the
                                        // same for every converted V4 indication.
                                        indicationsNew.Indication.AddIndicationRow(importIndication.Name, importIndication.MusclePicPath,
                                            importIndication.Remarks, 3, false, 6, 0).ID = indicationID;
                                        // Target sequences are found by index i through
                                        // indicationsNew.Sequence[i], which works because the
                                        // dataset is cleared per indication and holds only this
                                        // indication's sequences, in the order they were added.
                                        for (int i = 0; i < indicationImport.Indication.FindByID(importIndication.ID).GetSequenceRows().Length; i++)
                                        {
                                            Indications_V4.SequenceRow importSequence = indicationImport.Indication.FindByID(importIndication.ID).GetSequenceRows()[i];
                                            indicationsNew.Sequence.AddSequenceRow(indicationsNew.Indication[0], importSequence.Name, importSequence.Info,
                                                importSequence.Applicator1, importSequence.Applicator2,
                                                importSequence.Pressure_Min, importSequence.Shocks_Min, importSequence.Frequency_Min,
                                                importSequence.Pressure_Default, importSequence.Shocks_Default, importSequence.Frequency_Default,
                                                importSequence.Pressure_Max, importSequence.Shocks_Max, importSequence.Frequency_Max, 0).ID = sequenceID;
                                            // Picture paths are copied as they stand; unlike
                                            // patient pictures, they are not passed through
                                            // ConvertTreatmentPic.
                                            for (int k = 0; k < importSequence.GetTreatmentPicRows().Length; k++)
                                            {
                                                // The picture ID is passed as an argument here
                                                // instead of being set on the returned row.
                                                indicationsNew.TreatmentPic.AddTreatmentPicRow(treatmentPicID, indicationsNew.Sequence[i],
                                                    importSequence.GetTreatmentPicRows()[k].TreatmentPicPath);
                                                treatmentPicID++;
                                            }
                                            sequenceID++;
                                        }

                                        //save and empty dataset
                                        indicationsNew.AcceptChanges();
                                        // Converted V4 indications are written to the Indications
                                        // folder under Globals.DatafilesDir, while copied
                                        // version-5 files go to CustomIndicationsDir.
                                        indicationsNew.WriteXml(Globals.DatafilesDir + "\\Indications\\Custom_Indication_" + indicationID + ".xml");
                                        indicationsNew.Clear();
                                        indicationsNew.AcceptChanges();
                                        // indicationID advances per indication, so one file
                                        // holding three indications produces files numbered 100,
                                        // 101 and 102.
                                        indicationID++;
                                    }
                                }
                                catch { }
                                break;
                            case 5:
                                try
                                {
                                    string lookForDir = Globals.USBFolder + "\\Indications\\";
                                    string fileName = currentFileName.Substring(lookForDir.Length);
                                    // The file keeps its name; CustomIndicationsDir is
                                    // concatenated directly, so it needs a trailing separator.
                                    File.Copy(currentFileName, Globals.CustomIndicationsDir + fileName);
                                }
                                catch { }
                                break;
                        }
                    }
                }
            }
            else//If it is the old file then take that one
            {
                // The root file is read as an untyped DataSet, so tables and columns are looked up
                // by name; versions 1 and 2 share one conversion, 3 has its own, and 4, 5 or -1
                // import nothing.
                int version = GetIndicationsVersion(indicationFile);
                switch (version)
                {
                    case 1:
                    case 2:
                        try
                        {
                            DataSet indicationImport = new DataSet();
                            Indications indicationsNew = new Indications();
                            indicationImport.ReadXml(indicationFile);

                            // Versions 1 and 2 keep their rows in a table named Indications; if
                            // that table is missing, Tables returns null and the loop throws,
                            // which the catch swallows.
                            foreach (DataRow importIndication in indicationImport.Tables["Indications"].Rows)
                            {
                                // Name and Remarks are cast to string, so a row where either is
                                // DBNull throws and ends the conversion; files already written
                                // stay.
                                indicationsNew.Indication.AddIndicationRow((string)importIndication["Name"], "",
                                    (string)importIndication["Remarks"], 3, false, 5, 0).ID = indicationID;
                                // Each old indication becomes one sequence named Seq. 1: its Ph1
                                // pressure, shocks and frequency become the default values, the
                                // minimums are 0 and the maximums are fixed at 50, 9999 and 35.
                                // Convert.ToInt16 throws on values outside -32768 to 32767, which
                                // ends the loop.
                                indicationsNew.Sequence.AddSequenceRow(indicationsNew.Indication[0], "Seq. 1", "", 1, 0,
                                    0, 0, 0,
                                    Convert.ToInt16(importIndication["PressurePh1"]), Convert.ToInt16(importIndication["ShocksPh1"]), Convert.ToInt16(importIndication["FrequencyPh1"]),
                                    50, 9999, 35, 0).ID = sequenceID;
                                sequenceID++;

                                //save and empty dataset
                                indicationsNew.AcceptChanges();
                                indicationsNew.WriteXml(Globals.DatafilesDir + "\\Indications\\Custom_Indication_" + indicationID + ".xml");
                                indicationsNew.Clear();
                                indicationsNew.AcceptChanges();
                                indicationID++;
                            }
                        }
                        catch { }
                        break;
                    case 3:
                        try
                        {
                            DataSet indicationImport = new DataSet();
                            Indications indicationsNew = new Indications();
                            indicationImport.ReadXml(indicationFile);

                            // Version 3 names its table Indication but uses the same columns and
                            // mapping as versions 1 and 2.
                            foreach (DataRow importIndication in indicationImport.Tables["Indication"].Rows)
                            {
                                indicationsNew.Indication.AddIndicationRow((string)importIndication["Name"], "",
                                    (string)importIndication["Remarks"], 3, false, 5, 0).ID = indicationID;
                                indicationsNew.Sequence.AddSequenceRow(indicationsNew.Indication[0], "Seq. 1", "", 1, 0,
                                    0, 0, 0,
                                    Convert.ToInt16(importIndication["PressurePh1"]), Convert.ToInt16(importIndication["ShocksPh1"]), Convert.ToInt16(importIndication["FrequencyPh1"]),
                                    50, 9999, 35, 0).ID = sequenceID;
                                sequenceID++;

                                //save and empty dataset
                                indicationsNew.AcceptChanges();
                                indicationsNew.WriteXml(Globals.DatafilesDir + "\\Indications\\Custom_Indication_" + indicationID + ".xml");
                                indicationsNew.Clear();
                                indicationsNew.AcceptChanges();
                                indicationID++;
                            }
                        }
                        catch { }
                        break;
                }
            }
           
            return 0;
        }

        /// <summary>
        /// Import the archived indications from USB-stick to disk
        /// </summary>
        public int ImportArchivedIndications()
        {
            // Returns -1 when the USB folder is missing and 0 otherwise, whatever happens to
            // individual files.
            bool archiveV2Found = false;

            //First check if device is connected
            if (!Directory.Exists(Globals.USBFolder))
            {
                return -1;
            }

            //Check destination folder is existent, if yes remove old files
            if (Directory.Exists(Globals.IndicationsArchiveDir))
            {
                // The archive is emptied only after the USB check, so a missing stick keeps it.
                foreach (string fileToRemove in Directory.GetFiles(Globals.IndicationsArchiveDir))
                {
                    File.Delete(fileToRemove);
                }
            }

            //Check if destination folder is existent, if not create
            if (!Directory.Exists(Globals.IndicationsArchiveDir))
            {
                Directory.CreateDirectory(Globals.IndicationsArchiveDir);
            }

            //Search for version two indication files
            if (Directory.Exists(Globals.USBFolder + "\\Indications\\Archive\\"))
            {
                // Only Custom_Indication_*.xml files inside Indications\Archive are imported; the
                // archive has no single-file layout.
                if (Directory.GetFiles(Globals.USBFolder + "\\Indications\\Archive\\", "Custom_Indication_*.xml").Length > 0)
                    archiveV2Found = true;
            }

            // Counters start again at 100 and 0, independent of ImportIndications, so archive
            // files are numbered from Custom_Indication_100.xml.
            int indicationID = 100;
            int sequenceID = 0;
            int treatmentPicID = 0;

            //As not old file that needs only converting, better save every file independant
            if (archiveV2Found)
            {
                string[] indicationFiles = Directory.GetFiles(Globals.USBFolder + "\\Indications\\Archive\\", "Custom_Indication_*.xml");
                //Try eevery indication file and check the version of it
                foreach (string currentFileName in indicationFiles)
                {
                    int version = GetIndicationsVersion(currentFileName);
                    switch (version)
                    {
                        // Version-4 files are converted with the same mapping as in
                        // ImportIndications, but the result is written to IndicationsArchiveDir.
                        case 4:
                            try
                            {
                                Indications_V4 indicationImport = new Indications_V4();
                                Indications indicationsNew = new Indications();
                                indicationImport.ReadXml(currentFileName);

                                foreach (Indications_V4.IndicationRow importIndication in indicationImport.Indication)
                                {
                                    indicationsNew.Indication.AddIndicationRow(importIndication.Name, importIndication.MusclePicPath,
                                        importIndication.Remarks, 3, false, 6, 0).ID = indicationID;
                                    for (int i = 0; i < indicationImport.Indication.FindByID(importIndication.ID).GetSequenceRows().Length; i++)
                                    {
                                        Indications_V4.SequenceRow importSequence = indicationImport.Indication.FindByID(importIndication.ID).GetSequenceRows()[i];
                                        indicationsNew.Sequence.AddSequenceRow(indicationsNew.Indication[0], importSequence.Name, importSequence.Info,
                                            importSequence.Applicator1, importSequence.Applicator2,
                                            importSequence.Pressure_Min, importSequence.Shocks_Min, importSequence.Frequency_Min,
                                            importSequence.Pressure_Default, importSequence.Shocks_Default, importSequence.Frequency_Default,
                                            importSequence.Pressure_Max, importSequence.Shocks_Max, importSequence.Frequency_Max, 0).ID = sequenceID;
                                        for (int k = 0; k < importSequence.GetTreatmentPicRows().Length; k++)
                                        {
                                            indicationsNew.TreatmentPic.AddTreatmentPicRow(treatmentPicID, indicationsNew.Sequence[i],
                                                importSequence.GetTreatmentPicRows()[k].TreatmentPicPath);
                                            treatmentPicID++;
                                        }
                                        sequenceID++;
                                    }

                                    //save and empty dataset
                                    indicationsNew.AcceptChanges();
                                    indicationsNew.WriteXml(Globals.IndicationsArchiveDir + "\\Custom_Indication_" + indicationID + ".xml");
                                    indicationsNew.Clear();
                                    indicationsNew.AcceptChanges();
                                    indicationID++;
                                }
                            }
                            catch { }
                            break;
                        case 5:
                            try
                            {
                                string lookForDir = Globals.USBFolder + "\\Indications\\Archive\\";
                                string fileName = currentFileName.Substring(lookForDir.Length);
                                // Version-5 files are copied under their own name; a copy failure
                                // is ignored and does not change the return value.
                                File.Copy(currentFileName, Globals.IndicationsArchiveDir + fileName);
                            }
                            catch { }
                            break;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Imports the parameter (xml file) from indicated param file and returns value
        /// </summary>
        /// <param name="file">File that needs to be searched</param>
        public int ImportParams(string file)
        {
            // Load throws on a missing file or malformed XML and nothing here catches it, so the
            // caller receives the exception; otherwise the method returns 0 and the results are
            // left in m_paramsImport.
            XmlDocument doc = new XmlDocument();
            doc.Load(file);

            // Setup the namespace manager and add the necessary prefix for the  
            // namespace being used 
            XmlNamespaceManager nsManager = new XmlNamespaceManager(doc.NameTable);

            XmlElement root = doc.DocumentElement;
            if (root.NamespaceURI != "")
            {
                // The ns prefix is registered only when the root element has a namespace; every
                // path in m_paramsImport is written with ns:, so those lookups rely on it.
                nsManager.AddNamespace("ns", root.NamespaceURI);
            }

            // Arrays are reference types, so this copies only the reference: FindElements writes
            // the found values into m_paramsImport itself, and a later call starts from the
            // earlier call's values, since readonly only prevents assigning a new array.
            ImportData[] params_import = m_paramsImport;

            //Find the wanted values and put them in a list
            FindElements(doc, nsManager, ref params_import);

            return 0;
        }

        /// <summary>
        /// Describes one entry of an import table: up to four XPath expressions, one per file
        /// layout, the value kept when nothing is found, and the type that the node text is
        /// converted to. An empty string marks a layout without a path, and after FindElements
        /// DefaultValue holds the imported value.
        /// </summary>
        protected struct ImportData
        {
            public string PathV4;
            public string PathV3;
            public string PathV2;
            public string PathV1;
            public object DefaultValue;
            public Type ValueType;
        }

        /// <summary>
        /// Walks the table in order and for each entry uses only the first non-empty path, checked
        /// from PathV1 to PathV4; if that path finds no node, the entry keeps its current
        /// DefaultValue and later paths are not tried. In m_paramsImport only PathV4 is set, so a
        /// FadeInSpeed element with text '7' turns the default 5 into 7. The return value is 0
        /// whenever no exception occurs.
        /// </summary>
        private int FindElements(XmlDocument doc, XmlNamespaceManager ns, ref ImportData[] reference)
        {
            for (int i = 0; i < reference.Length; i++)
            {
                // nodeData is a copy of the struct, so results are written through reference[i] to
                // change the array element itself.
                ImportData nodeData = reference[i];
                if (nodeData.PathV1 != "")
                {
                    XmlNode node = doc.SelectSingleNode(nodeData.PathV1, ns);
                    if (node != null)
                    {
                        // Convert.ChangeType parses the node text with the current culture; text
                        // that cannot be converted, such as '1' for a bool entry, throws
                        // FormatException, which is not caught here.
                        reference[i].DefaultValue = Convert.ChangeType(node.InnerText, nodeData.ValueType);
                    }
                }
                else if(nodeData.PathV2 !="")
                {
                    XmlNode node = doc.SelectSingleNode(nodeData.PathV2, ns);
                    if (node != null)
                    {
                        reference[i].DefaultValue = Convert.ChangeType(node.InnerText, nodeData.ValueType);
                    }
                }
                else if (nodeData.PathV3 != "")
                {
                    XmlNode node = doc.SelectSingleNode(nodeData.PathV3, ns);
                    if (node != null)
                    {
                        reference[i].DefaultValue = Convert.ChangeType(node.InnerText, nodeData.ValueType);
                    }
                }
                else if (nodeData.PathV4 != "")
                {
                    XmlNode node = doc.SelectSingleNode(nodeData.PathV4, ns);
                    if (node != null)
                    {
                        reference[i].DefaultValue = Convert.ChangeType(node.InnerText, nodeData.ValueType);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Wraps one loaded XML document and its namespace manager so that nodes can be fetched by
        /// element name alone; OpenFile must succeed before GetNode can find anything, and each
        /// OpenFile call replaces the previous document.
        /// </summary>
        public class XmlImport
        {
            /// <summary>
            /// Leaves the instance without a document, so GetNode returns null until OpenFile is
            /// called.
            /// </summary>
            public XmlImport()
            {
            }

            /// <summary>
            /// Loads the file at once; this constructor does not keep the result code of OpenFile.
            /// </summary>
            public XmlImport(string xmlFile)
            {
                OpenFile(xmlFile);
            }

            /// <summary>
            /// Opens the given xml file and searches for namespace information
            /// </summary>
            /// <param name="xmlFile">Path of the xml file to open</param>
            /// <returns>Result, 0 = succeeded else error</returns>
            public int OpenFile(string xmlFile)
            {
                int Result = 0;
                try
                {
                    // The field is replaced before loading, so a failed Load still leaves a new,
                    // empty document in m_document and the method returns -1.
                    m_document = new XmlDocument();
                    m_document.Load(xmlFile);

                    // Setup the namespace manager and add the necessary prefix for the  
                    // namespace being used 
                    m_nsManger = new XmlNamespaceManager(m_document.NameTable);

                    XmlElement root = m_document.DocumentElement;
                    // As in ImportParams, the ns prefix exists only for a root with a namespace,
                    // and GetNode always builds its path with that prefix.
                    if (root.NamespaceURI != "")
                    {
                        m_nsManger.AddNamespace("ns", root.NamespaceURI);
                    }
                }
                catch (Exception)
                {
                    Result = -1;
                }

                return Result;
            }

            /// <summary>
            /// Public method to find a xml node by name
            /// </summary>
            /// <param name="name">Name of the node to search</param>
            /// <returns>XmlNode or Null</returns>
            public XmlNode GetNode(string name)
            {
                if (m_document == null)
                    return null;

                // The '//ns:' path searches the whole document, so GetNode("Country") returns the
                // first Country element at any depth in the root's namespace, or null when there
                // is none.
                return m_document.SelectSingleNode(@"//ns:" + name, m_nsManger);
            }

            /// <summary>
            /// Document that holds the import data
            /// </summary>
            private XmlDocument m_document;

            /// <summary>
            /// Namespace of the import file
            /// </summary>
            private XmlNamespaceManager m_nsManger;
        }

        /// <summary>
        /// Numbering starts at 0, from V1 = 0 to V4 = 3, while the version checks in this class
        /// return plain ints starting at 1, so the two cannot be compared directly.
        /// </summary>
        public enum Version
        {
            V1 = 0,
            V2 = 1,
            V3 = 2,
            V4 = 3
        }

        /// <summary>
        /// Works out the patient file layout from nodes found by element name: an explicit
        /// FileVersion wins, otherwise a Patient node with a Country node means 3, one with a
        /// Treadment node means 1, and a Patient node with neither means 2; no Patient node gives
        /// -1. Country is checked first, so a file with both counts as 3.
        /// </summary>
        private int GetPatientsVersion(XmlImport data)
        {
            //Get version of the file, at version uneven or not found
            XmlNode version = data.GetNode("FileVersion");
            // int.Parse throws when FileVersion holds no whole number, and this method does not
            // catch it.
            if(version != null)
                return int.Parse(version.InnerText);
            
            //Check for the older versions
            XmlNode omschrijving = data.GetNode("Patient");
            if (omschrijving != null)
            {
                XmlNode patientExtraInfo = data.GetNode("Country");
                if (patientExtraInfo != null)
                    return 3;

                XmlNode patientIndication = data.GetNode("Treadment");
                if (patientIndication != null)
                    return 1;

                return 2;
            }
            else
                return -1;
        }

        /// <summary>
        /// Makes the same decision as the XmlImport overload, but by plain text search over the
        /// whole file read into memory, so namespaces and XML structure play no part and tags must
        /// appear exactly as searched, without attributes or extra spacing.
        /// </summary>
        private int GetPatientsVersion(string XMLFile)
        {
            //Open file
            StreamReader sr = new StreamReader(XMLFile);
            string text = sr.ReadToEnd();
            sr.Close();

            //Get version of the file, at version uneven or not found
            if (text.IndexOf("<FileVersion>") >= 0 || text.IndexOf("<FileVersion />") >=0)
            {
                int startIndex = text.IndexOf("<FileVersion>");
                int endIndex = text.IndexOf("</FileVersion>");
                if (startIndex > 0 && endIndex > 0)
                {
                    startIndex = startIndex + "<FileVersion>".Length;
                    string versionString = text.Substring(startIndex, endIndex - startIndex);
                    return int.Parse(versionString);
                }
                else
                {
                    return 4;
                }
            }

            //Check for the older versions
            if (text.IndexOf("<Patient>") >= 0)
            {
                // Country is checked before Treadment, so a file containing both tags counts as
                // version 3.
                if (text.IndexOf("<Country>") >= 0 || text.IndexOf("<Country />")>=0)
                    return 3;

                if (text.IndexOf("<Treadment>") >= 0 || text.IndexOf("<Treadment />") >= 0)
                    return 1;

                return 2;
            }
            else
                return -1;
        }

        /// <summary>
        /// Detects the indication file layout by text search in the same way, except that a
        /// FileVersion tag without a readable opening and closing pair means 5 here, not 4.
        /// </summary>
        private int GetIndicationsVersion(string XMLFile)
        {
            //Open file
            StreamReader sr = new StreamReader(XMLFile);
            string text = sr.ReadToEnd();
            sr.Close();

            //Get version of the file, at version uneven or not found
            if (text.IndexOf("<FileVersion>") >= 0 || text.IndexOf("<FileVersion />") >= 0)
            {
                int startIndex = text.IndexOf("<FileVersion>");
                int endIndex = text.IndexOf("</FileVersion>");
                if (startIndex > 0 && endIndex > 0)
                {
                    startIndex = startIndex + "<FileVersion>".Length;
                    string versionString = text.Substring(startIndex, endIndex - startIndex);
                    return int.Parse(versionString);
                }
                else
                {
                    return 5;
                }
            }

            //Check for the older versions
            if (text.IndexOf("<Indications>") >= 0)
            {
                // A root Indications element marks versions 1 and 2, which are told apart by the
                // presence of a MusclePicPath tag.
                if (text.IndexOf("<MusclePicPath>") >= 0 || text.IndexOf("<MusclePicPath />") >= 0)
                    return 2;

                return 1;
            }
            // The search string includes the closing bracket, so '<Indication>' does not match
            // '<Indications>'; a Triggerpoint tag then separates version 4 from version 3.
            if (text.IndexOf("<Indication>") >= 0)
            {
                if (text.IndexOf("<Triggerpoint>") >= 0 || text.IndexOf("<Triggerpoint />") >=0)
                    return 4;

                return 3;
            }
            else
                return -1;
        }

        /// <summary>
        /// Maps old treatment picture file names to the numbered names used now; it is filled once
        /// in the constructor and only read afterwards.
        /// </summary>
        private Dictionary<string, string> m_treatmentPicTranslate;
        /// <summary>
        /// Returns the mapped name, or the input unchanged when it is not in the table:
        /// 'Shin-15mm-glance.jpg' gives '27.jpg', while 'other.jpg' stays 'other.jpg'. The
        /// indexer's KeyNotFoundException, or its ArgumentNullException for a null input, is
        /// caught, so a null input comes back as null.
        /// </summary>
        private string ConvertTreatmentPic(string treatmentPic)
        {
            string result = treatmentPic;

            try
            {
                result = m_treatmentPicTranslate[treatmentPic];
            }
            catch
            {
            }

            return result;
        }
    }
}
