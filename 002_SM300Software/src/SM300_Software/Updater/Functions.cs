/*
 * File-system and parameter helpers for the updater that share two static fields with Form1.
 * FileCount, filled by a recursive walk in GetFilesList and GetChildDetails, sizes the progress
 * bar, and UpdateProgress decides whether CopyDirectory advances that bar. RecursiveDelete clears
 * read-only and system attributes before deleting and skips items that raise IOException, and
 * Clean_Backup uses it to empty the USB Backup folder. Convert_Backup_Params detects a saved
 * params file's format with GetParamsVersion, which relies on the plain string search in
 * Get_Node_Value, and writes the values in the version 5 layout.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Updater
{
    static class Auxiliary_Functions
    {
        /// <summary>
        /// Total number of files under the folder last passed to GetFilesList; it is only
        /// meaningful after that call.
        /// </summary>
        public static int FileCount;
        /// <summary>
        /// When true, CopyDirectory adds one to Form1.progressBar for each copied file and repaints
        /// the form.
        /// </summary>
        public static bool UpdateProgress;
        /// <summary>
        /// Copies files first and then recurses into subfolders. FileInfo.CopyTo is called without
        /// overwrite, so an existing target file throws, and the exception leaves the copy
        /// unfinished and reaches the caller.
        /// </summary>
        public static void CopyDirectory(DirectoryInfo source, DirectoryInfo destination, Form1 Form)
        {
            // If the destination directory doesn't exist, create it
            if (!destination.Exists)
            {
                destination.Create();
            }

            // Get the files in the directory and copy them to the new location           
            FileInfo[] files = source.GetFiles();
            foreach (FileInfo file in files)
            {
                file.CopyTo(Path.Combine(destination.FullName, file.Name));
                // Update the progress bar
                if (UpdateProgress == true)
                {
                    try
                    {
                        // Setting Value above Maximum throws; that error is swallowed so the bar
                        // stays full and copying continues.
                        Form.progressBar.Value += 1;
                    }
                    catch { }
                    // Repaints after every file, because the caller blocks the UI thread for the
                    // whole copy.
                    Form.Refresh();
                }
            }

            // Copy directories recursively
            DirectoryInfo[] dirs = source.GetDirectories();
            foreach (DirectoryInfo dir in dirs)
            {
                string destinationDir = Path.Combine(destination.FullName, dir.Name);
                // Each subfolder is created by the Create call at the top of the recursive call.
                CopyDirectory(dir, new DirectoryInfo(destinationDir), Form);
            }
        }

        /// <summary>
        /// Resets FileCount by assignment and then adds each subtree. For example, 3 root files
        /// plus a subfolder with 2 files whose child holds 4 gives 9. A missing strPath throws from
        /// GetFiles.
        /// </summary>
        public static void GetFilesList(string strPath)
        {
            DirectoryInfo rootDir = new DirectoryInfo(strPath);
            // Get all the files in the current directory
            FileInfo[] fleInfo = rootDir.GetFiles();
            FileCount = fleInfo.Length;

            // Get all the directories in the current directory and look
            // Through each one for the files and (more importantly!) further sub directories
            DirectoryInfo[] dirInRoot = rootDir.GetDirectories();
            foreach (DirectoryInfo dir in dirInRoot)
            {
                GetChildDetails(dir.FullName);
            }
        }
        /// <summary>
        /// Adds this folder's files to the running FileCount and recurses, so it must follow
        /// GetFilesList's reset.
        /// </summary>
        public static void GetChildDetails(string strPath)
        {
            DirectoryInfo rootDir = new DirectoryInfo(strPath);
            FileInfo[] fleInfo = rootDir.GetFiles();
            FileCount += fleInfo.Length;

            // Get further child details
            DirectoryInfo[] dirInRoot = rootDir.GetDirectories();
            foreach (DirectoryInfo childDir in dirInRoot)
            {
                GetChildDetails(childDir.FullName);
            }
        }
        /// <summary>
        /// Removes only the read-only and system flags and keeps the other attributes, so that a
        /// following File.Delete is not refused.
        /// </summary>
        public static void EnableFileAccess(string FileName)
        {
            FileInfo fInfo = new FileInfo(FileName);
            fInfo.Attributes = fInfo.Attributes & ~FileAttributes.ReadOnly;
            fInfo.Attributes = fInfo.Attributes & ~FileAttributes.System;
        }

        /// <summary>
        /// Does the same for a folder before Directory.Delete, which also requires the folder to be
        /// empty.
        /// </summary>
        public static void EnableDirAccess(string DirName)
        {
            DirectoryInfo fInfo = new DirectoryInfo(DirName);
            fInfo.Attributes = fInfo.Attributes & ~FileAttributes.ReadOnly;
            fInfo.Attributes = fInfo.Attributes & ~FileAttributes.System;
        }

        /// <summary>
        /// Depth-first: each subfolder is emptied before it is deleted, and files come after
        /// subfolders. The folder passed in is kept. Folders or files that throw IOException stay
        /// in place, while other exceptions reach the caller.
        /// </summary>
        public static void RecursiveDelete(string dir)
        {
            string[] dirs = Directory.GetDirectories(dir);

            //Delete all files/subdirs within.
            for (int i = 0; i < dirs.Length; i++)
            {
                Auxiliary_Functions.RecursiveDelete(dirs[i]);

                try
                {
                    EnableDirAccess(dirs[i]);
                    Directory.Delete(dirs[i]);
                }
                catch (IOException)
                {
                    ;
                }
            }

            string[] fileNames = Directory.GetFiles(dir);

            foreach (string filePath in fileNames)
            {
                try
                {
                    EnableFileAccess(filePath);
                    File.Delete(filePath);
                }
                catch (IOException)
                {
                    ;
                }
            }
        }

        /// <summary>
        /// Empties the USB Backup folder if present but leaves the folder itself, so later copies
        /// into it still have a target.
        /// </summary>
        public static void Clean_Backup()
        {
            if (Directory.Exists(Program.USBFolder + "\\Backup"))
            {
                RecursiveDelete(Program.USBFolder + "\\Backup");
            }
            if (File.Exists(Program.USBFolder + "\\Backup\\Params.xml"))
                File.Delete(Program.USBFolder + "\\Backup\\Params.xml");
            if (File.Exists(Program.USBFolder + "\\Backup\\NonResettableParams.xml"))
                File.Delete(Program.USBFolder + "\\Backup\\NonResettableParams.xml");
        }

        /// <summary>
        /// Checks tags in a fixed order. FileVersion gives 5 only for the exact text "5"; any other
        /// value, including an empty or self-closing tag, gives 4. Otherwise VersionNr gives 3 and
        /// PCBVersion gives 1, and a file with none of these is treated as version 2.
        /// </summary>
        public static int GetParamsVersion(string XMLFile)
        {
            string nodeValue;
            // Reads the whole file into memory and closes it before any tag search.
            StreamReader Read_XMLFile = new StreamReader(XMLFile);
            string XMLFileContent = Read_XMLFile.ReadToEnd();
            Read_XMLFile.Close();

            // Params File Version 4 or 5
            nodeValue = Auxiliary_Functions.Get_Node_Value(XMLFileContent, "FileVersion");
            if (nodeValue != "INVALID")
            {
                if (nodeValue == "5")
                {
                    return 5;
                }
                else
                {
                    return 4;
                }
            }

            // Params File Version 3
            nodeValue = Get_Node_Value(XMLFileContent, "VersionNr");
            if (nodeValue != "INVALID")
            {
                return 3;
            }

            // Params File Version 1
            nodeValue = Get_Node_Value(XMLFileContent, "PCBVersion");
            if (nodeValue != "INVALID")
            {
                return 1;
            }

            // Params File Version 2
            return 2;
        }

        // Converts the backed-up params to the current version; false when they could not be, and then they are kept
        public static bool Convert_Backup_Params()
        {
            // An empty string marks that no pre-update params file was saved, in which case
            // nothing is converted and true is returned.
            string stSource = "";

            if (File.Exists(Program.USBFolder + "\\Backup\\Params-pre.xml"))
                stSource = Program.USBFolder + "\\Backup\\Params-pre.xml";
            // Each branch fills this dataset with a single row in the version 5 layout and writes
            // it as Params.xml.
            Datafiles.Params.Params_V5 Backup_Params_V5 = new Updater.Datafiles.Params.Params_V5();
            if (stSource != "")
            {
                switch (GetParamsVersion(stSource))
                {
                    case 1:
                        // Get Params File Version 1
                        try
                        {
                            Datafiles.Params.Params_V1 Params_V1 = new Updater.Datafiles.Params.Params_V1();
                            Params_V1.ReadXml(stSource);
                            // Version 1 has no device counter, so the three total counters are
                            // summed into that position: for example, 100 + 200 + 50 gives 350. A
                            // counter that Convert.ToInt32 cannot convert throws, and the method
                            // returns false.
                            Backup_Params_V5.Params.AddParamsRow(Params_V1.Params[0].LanguageID,
                                System.Convert.ToInt32(Params_V1.Params[0].HandpieceCounter1),
                                System.Convert.ToInt32(Params_V1.Params[0].HandpieceCounter2),
                                System.Convert.ToInt32(Params_V1.Params[0].VActorCounter),
                                System.Convert.ToInt32(Params_V1.Params[0].HandpieceCounter1Total) +
                                System.Convert.ToInt32(Params_V1.Params[0].HandpieceCounter2Total) +
                                System.Convert.ToInt32(Params_V1.Params[0].VActorCounterTotal),
                                5,
                                5,
                                true, false, false, true);
                            Backup_Params_V5.WriteXml(Program.USBFolder + "\\Backup\\Params.xml");
                        }
                        catch { return false; }
                        break;
                    case 2:
                        // Get Params File Version 2
                        try
                        {
                            Datafiles.Params.Params_V2 Params_V2 = new Updater.Datafiles.Params.Params_V2();
                            Params_V2.ReadXml(stSource);
                            // Version 2 carries DeviceCounter directly, and the fade-in position
                            // gets the constant 5.
                            Backup_Params_V5.Params.AddParamsRow(Params_V2.Params[0].LanguageID,
                                System.Convert.ToInt32(Params_V2.Params[0].HandpieceCounter1),
                                System.Convert.ToInt32(Params_V2.Params[0].HandpieceCounter2),
                                System.Convert.ToInt32(Params_V2.Params[0].VactorCounter),
                                System.Convert.ToInt32(Params_V2.Params[0].DeviceCounter),
                                5,
                                5,
                                true, false, false, true);
                            Backup_Params_V5.WriteXml(Program.USBFolder + "\\Backup\\Params.xml");
                        }
                        catch { return false; }
                        break;
                    case 3:
                        // Get Params File Version 3
                        try
                        {
                            Datafiles.Params.Params_V3 Params_V3 = new Updater.Datafiles.Params.Params_V3();
                            Params_V3.ReadXml(stSource);
                            // Versions 3 and 4 also keep their FadeInSpeed in the sixth position
                            // instead of the constant.
                            Backup_Params_V5.Params.AddParamsRow(Params_V3.Params[0].LanguageID,
                            System.Convert.ToInt32(Params_V3.Params[0].HandpieceCounter1),
                            System.Convert.ToInt32(Params_V3.Params[0].HandpieceCounter2),
                            System.Convert.ToInt32(Params_V3.Params[0].VactorCounter),
                            System.Convert.ToInt32(Params_V3.Params[0].DeviceCounter),
                            Params_V3.Params[0].FadeInSpeed,
                            5,
                            true, false, false, true);
                            Backup_Params_V5.WriteXml(Program.USBFolder + "\\Backup\\Params.xml");
                        }
                        catch { return false; }
                        break;
                    case 4:
                        // Get Params File Version 4
                        try
                        {
                            Datafiles.Params.Params_V4 Params_V4 = new Updater.Datafiles.Params.Params_V4();
                            Params_V4.ReadXml(stSource);
                            Backup_Params_V5.Params.AddParamsRow(Params_V4.Params[0].LanguageID,
                                System.Convert.ToInt32(Params_V4.Params[0].HandpieceCounter1),
                                System.Convert.ToInt32(Params_V4.Params[0].HandpieceCounter2),
                                System.Convert.ToInt32(Params_V4.Params[0].VactorCounter),
                                System.Convert.ToInt32(Params_V4.Params[0].DeviceCounter),
                                Params_V4.Params[0].FadeInSpeed,
                                5,
                                true, false, false, true);
                            Backup_Params_V5.WriteXml(Program.USBFolder + "\\Backup\\Params.xml");
                        }
                        catch { return false; }
                        break;
                    case 5:
                        try
                        {
                            // Version 5 needs no conversion; File.Copy runs without overwrite, so
                            // an existing Params.xml makes this return false.
                            File.Copy(stSource, Program.USBFolder + "\\Backup\\Params.xml");
                        }
                        catch { return false; }
                        break;
                }
                // Delete the PRE Params
                if (File.Exists(stSource))
                {
                    // This is reached only after a branch succeeded, since each catch returns
                    // first; on failure Params-pre.xml stays and Form1 copies it into Datafiles.
                    try
                    {
                        EnableFileAccess(stSource);
                        File.Delete(stSource);
                    }
                    catch (IOException)
                    {

                    }
                }
            }
            return true;
        }

        // Helper Function that extracts the value of an XML Node
        public static string Get_Node_Value(string fileContent, string nodeName)
        {
            string nodeValue;

            // Returns INVALID when neither the open tag nor the self-closing form occurs, and NONE
            // when the tag is present but no value can be cut out.
            if (fileContent.IndexOf("<" + nodeName + ">") >= 0 || fileContent.IndexOf("<" + nodeName + " />") >= 0)
            {
                nodeValue = "NONE";

                int posStart = fileContent.IndexOf("<" + nodeName + ">");
                int posEnd = fileContent.IndexOf("</" + nodeName + ">");
                // A value is cut out only when both the first open tag and the first closing tag
                // sit above position zero. For example, "<a><FileVersion>5</FileVersion>" yields
                // "5", with any surrounding whitespace kept.
                if (posStart > 0 && posEnd > 0)
                {
                    string tagNodeName = "<" + nodeName + ">";
                    posStart = posStart + tagNodeName.Length;
                    nodeValue = fileContent.Substring(posStart, posEnd - posStart);
                }
            }
            else
            {
                nodeValue = "INVALID";
            }

            return (nodeValue);
        }

    }


}
