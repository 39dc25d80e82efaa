/*
 * File-system helpers for moving data to and from a USB folder. They copy a directory tree, count
 * its files into the shared static FileCount, clear read-only and hidden flags, and empty a tree
 * by deleting from the leaves up. They also clean the Backup folder and guess the format version
 * of params, indications and patient XML files. The version guesses come from searching the raw
 * text for tag strings, in a fixed order.
 */
using System;
using System.IO;

namespace ShockMaster
{
	public class Import2
	{
		static Import2()
		{
		}

		/// <summary>
		/// Static, so every instance shares one count. GetFilesList sets it and GetChildDetails
		/// adds to it: a root with 3 files and one subfolder with 2 gives 5.
		/// </summary>
		public static int FileCount=0;
		public static bool UpdateProgress=false;

		/// <summary>
		/// Copies depth-first and creates each destination folder first. FileInfo.CopyTo without
		/// overwrite throws if a target file already exists.
		/// </summary>
		public void CopyDirectory(DirectoryInfo source, DirectoryInfo destination)
		{
			if (!destination.Exists)
			{
				destination.Create();
			}
			
			FileInfo[] f = source.GetFiles();
			
			foreach (FileInfo fi in f)
				fi.CopyTo(System.IO.Path.Combine(destination.FullName,fi.Name));
			
			DirectoryInfo[] d = source.GetDirectories();
			
			foreach (DirectoryInfo di in d)
				this.CopyDirectory(di, new DirectoryInfo(System.IO.Path.Combine(destination.FullName,di.Name)));
		}

		public void GetFilesList(string strPath)
		{
			DirectoryInfo mydir=new DirectoryInfo(strPath);
			FileInfo[] files=mydir.GetFiles();
			// Plain assignment, so each call starts the count again from this folder's own files.
			FileCount=files.Length;

			DirectoryInfo[] childDirs=mydir.GetDirectories();

			for(int i=0; i<childDirs.Length; i++)
				this.GetChildDetails(childDirs[i].FullName);

		}

		public void GetChildDetails(string strPath)
		{
			DirectoryInfo mydir=new DirectoryInfo(strPath);
			FileInfo[] files=mydir.GetFiles();
			FileCount+=files.Length;

			DirectoryInfo[] childDirs=mydir.GetDirectories();

			for(int i=0; i<childDirs.Length; i++)
				this.GetChildDetails(childDirs[i].FullName);
				
		}

		public void EnableFileAccess(string FileName)
		{
			FileInfo fi=new FileInfo(FileName);
			// Clearing the flags with &= ~ keeps the file's other attributes unchanged.
			fi.Attributes &= ~FileAttributes.ReadOnly;
			fi.Attributes &= ~FileAttributes.Hidden;
		}

		public void EnableDirAccess(string DirName)
		{
			DirectoryInfo di = new DirectoryInfo(DirName);
			di.Attributes &= ~FileAttributes.ReadOnly;
			di.Attributes &= ~FileAttributes.Hidden;
		}

		public void RecursiveDelete(string dir) 
		{
			// Delete all subdirectories and
			// their contained elements and the subdirectories themselves
			string[] children =	Directory.GetDirectories(dir);	//subfolders of the current folder
			// A leaf folder only needs its own files deleted. Only IOException is skipped; any
			// other exception leaves the method.
			if (children.Length == 0)
			{
				// No subdirectories: delete the files of this directory
				string[] dirFiles = Directory.GetFiles(dir);
				for (int j = 0; j < dirFiles.Length; ++j)
				{
					try
					{
						EnableFileAccess(dirFiles[j]);
						File.Delete(dirFiles[j]);
					}
					catch (IOException)
					{
						continue; //Try to delete the next file
					}
				}
			}
			// For each child, this pass deletes the files of dir and of that child, then recurses
			// into every child. Later passes find those folders already emptied.
			for (int i=0; i < children.Length; i++)
			{

				// First, delete all files in this directory
				string[] childFiles = Directory.GetFiles(children[i]);
				string[] dirFiles = Directory.GetFiles(dir);

				for(int j=0;j<dirFiles.Length;++j)
				{
					try
					{
						EnableFileAccess(dirFiles[j]);
						File.Delete( dirFiles[j] );
					}
					catch(IOException)
					{
						continue; //Try to delete the next file
					}


				}
				//Delete all files in subfolder
				for (int j=0; j < childFiles.Length; j++)
				{
					try
					{
						EnableFileAccess(childFiles[j]);
						File.Delete( childFiles[j] );
					}
					catch(IOException)
					{
						continue; //Try to delete the next file
					}
				}

				for (int j=0; j < children.Length ; j++)

				{
					this.RecursiveDelete(children[j]);
				}
				
			}

			// Repeat process for each subdirectory
			for (int j=0; j < children.Length ; j++)
			{
				//Delete subfolder
				try
				{
					EnableDirAccess(children[j]);
					Directory.Delete(children[j]);
				}
				catch(IOException)
				{
					continue; //Try to delete the next file
				}
			}
				
		}


		public void Copy_DeviceCounter()
		{
		}

		public void Clean_Backup()
		{
			// RecursiveDelete empties Backup but keeps the folder. The two checks after it remove
			// the named XML files if they are still there.
			if(Directory.Exists(Globals.USBFolder + "\\Backup"))
				RecursiveDelete(Globals.USBFolder + "\\Backup");

			if(File.Exists(Globals.USBFolder + "\\Backup\\Params.xml"))
				File.Delete(Globals.USBFolder + "\\Backup\\Params.xml");

			if(File.Exists(Globals.USBFolder + "\\Backup\\NonResettableParams.xml"))
				File.Delete(Globals.USBFolder + "\\Backup\\NonResettableParams.xml");
		}


		//Detect the param file version
		public int GetParamsVersion(string XMLFile)
		{
			StreamReader sr=new StreamReader(XMLFile);
			string TempReadData=sr.ReadToEnd();
			sr.Close();

			// A FileVersion tag, whether open or empty, wins over every other check. Otherwise, a
			// Params file with FadeInSpeed but no Min and no VersionNr gives -1, and one with
			// neither Min nor FadeInSpeed gives 2.
			if ((TempReadData.IndexOf("<FileVersion>") >=0)||(TempReadData.IndexOf("<FileVersion />")>=0))
				return 4;

			if(! (TempReadData.IndexOf("<Params>") <0))
			{
				if((TempReadData.IndexOf("<Min>") >=0)||(TempReadData.IndexOf("<Min />")>=0))
					return 1;
				else if(TempReadData.IndexOf("<FadeInSpeed>") >= 0)
				{
					if(!(TempReadData.IndexOf("<VersionNr>") < 0))
						return 3;
				}
				else 
					return 2;

			}
			return -1;
		}

		//Detect the indication file version
		public int GetIndicationsVersion(string XMLFile)
		{
			StreamReader sr=new StreamReader(XMLFile);
			string TempReadData=sr.ReadToEnd();
			sr.Close();

			if ((TempReadData.IndexOf("<FileVersion>") >=0)||(TempReadData.IndexOf("<FileVersion />")>=0))
				return 5;

			// The plural root tag is tested first. Its text does not contain "<Indication>",
			// because an "s" comes before the closing bracket.
			if(! (TempReadData.IndexOf("<Indications>") < 0))
			{
				if((TempReadData.IndexOf("<MusclePicPath>") >=0)||(TempReadData.IndexOf("<MusclePicPath />")>=0))
					return 2;
				else
					return 1;
			}
			else if(! (TempReadData.IndexOf("<Indication>") < 0))
			{
				if((TempReadData.IndexOf("<Triggerpoint>") >=0)||(TempReadData.IndexOf("<Triggerpoint />")>=0))
					return 4;
				else
					return 3;
			}
			return -1;
		}

		//Detect the patient file version
		public int GetPatientsVersion(string XMLFile)
		{
			StreamReader sr=new StreamReader(XMLFile);
			string TempReadData="";
			// Only a failed read is caught, giving -1; a file that cannot be opened still throws
			// from the constructor.
			try
			{
				TempReadData=sr.ReadToEnd();
			}
			catch
			{
				sr.Close();
				return -1;
			}
			
			sr.Close();

			if ((TempReadData.IndexOf("<FileVersion>") >=0)||(TempReadData.IndexOf("<FileVersion />")>=0))
				return 4;

			if(! (TempReadData.IndexOf("<Patient>") <0))
			{
				// Country is tested before Treadment, so a file with both tags gives 3.
				if((TempReadData.IndexOf("<Country>") >=0)||(TempReadData.IndexOf("<Country />")>=0))
					return 3;
				else if((TempReadData.IndexOf("<Treadment>") >=0)||(TempReadData.IndexOf("<Treadment />")>=0))
					return 1;
				else return 2;
			}
			return -1;
		}



	}
}
