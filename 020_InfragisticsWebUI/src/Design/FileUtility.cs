using System;
using System.IO;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Summary description for FileUtility.
	/// </summary>
	public class FileUtility
	{
		public static void CopyDirectory(string from, string to)
		{
			FileUtility.CopyDirectory(from,to,null,null);
		}

		public static void CopyDirectory(string from, string to, ConfirmMethod confirmMethod, ConfirmMethod confirmReadOnly)
		{
			// A missing target is created without asking; an existing one is only overwritten if
			// confirmMethod agrees.
			if(Directory.Exists(to) == false)
			{
				Directory.CreateDirectory(to);
			}
			else if(confirmMethod != null)
			{
				// If the method returns false, they chose cancel.
				if(confirmMethod(to) == false)
					return;
			}
			string[] files = Directory.GetFiles(from);
			
			foreach(string sourceFile in files)
			{
				string fileName = Path.GetFileName(sourceFile);
				string destFile = to + (char)Path.DirectorySeparatorChar + fileName;
				bool copyFile = true;

				// An existing read-only target is made writable first, because File.Copy with
				// overwrite cannot replace a read-only file.
				if(File.Exists(destFile))
				{
					FileAttributes fa; 
					fa = File.GetAttributes(destFile);
					if( (fa & FileAttributes.ReadOnly) == FileAttributes.ReadOnly )
					{
						if(confirmReadOnly != null)
						{
							// A refusal skips just this file; the rest of the copy continues.
							if(confirmReadOnly(destFile))
								RemoveReadOnlyFromFile(destFile);
							else
								copyFile = false;
						}
						else
							RemoveReadOnlyFromFile(destFile);
					}
				}
				if(copyFile == true)
					File.Copy(sourceFile, destFile,true);
			}

			string[] directories = Directory.GetDirectories(from);
			foreach(string dir in directories)
			{
				string dirName = Path.GetFileName(dir);
				Directory.CreateDirectory(to +(char)Path.DirectorySeparatorChar+dirName);
				// The recursive call passes no confirm delegates, so subfolders are copied without
				// prompts and read-only targets are cleared.
				CopyDirectory(dir, to + (char)Path.DirectorySeparatorChar+dirName);
				
			}
		}

		public static void RemoveReadOnlyFromDirectory(string dir)
		{
			string[] files = Directory.GetFiles(dir);
			
			foreach(string file in files)
			{
				// Remove read only attributes for all files
				RemoveReadOnlyFromFile(file);
			}

			string[] directories = Directory.GetDirectories(dir);
			foreach(string directory in directories)
			{
				RemoveReadOnlyFromDirectory(directory);
			}
		}

		public static void RemoveReadOnlyFromFile(string file)
		{
			// Attribute failures are ignored, so a later copy or delete may still fail on the
			// file.
			try
			{
				
				FileInfo fi = new FileInfo(file);
                
				fi.Attributes = fi.Attributes & ~FileAttributes.ReadOnly;
				fi.Attributes = fi.Attributes & ~FileAttributes.Archive;
				// Normal replaces every attribute, so the file ends with no read-only, hidden or
				// system flags.
				fi.Attributes = FileAttributes.Normal;
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Truncate the string and reappend some ...s along
		/// with the end of the directory to name as much
		/// as possible.  Useful for displaying file directories
		/// in limited width run-controls.
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="lengthToDisplay"></param>
		/// <returns></returns>
		public static string GetShortPath(string filePath, int lengthToDisplay)
		{
			// Paths that already fit come back unchanged.
			if(filePath.Length > 0 && filePath.Length > lengthToDisplay)
			{
				string fileName = "\\" + Path.GetFileName(filePath);
				lengthToDisplay -= fileName.Length;
				// If the name leaves room for at most three characters, only the backslash and
				// name are returned.
				if(lengthToDisplay <= 3)
					return fileName;

				string newString = filePath.Remove(filePath.Length - fileName.Length,fileName.Length);
				// For a limit of 20 and a name \file.txt of 9 characters, 11 remain: 8 path
				// characters then "...".
				newString = newString.Substring(0, lengthToDisplay - 3);
				return newString + "..." + fileName;
			}
			return filePath;
		}
		/// <summary>
		/// Deletes the files in the folder first, then calls itself
		/// recursively for each subdirectory.  Once all files and subdirectories
		/// have been deleted, deletes the folder.
		/// </summary>
		/// <param name="folderPath">Path of the folder to be deleted.</param>
		public static void DeleteDirectory(string folderPath)
		{
			if(System.IO.Directory.Exists(folderPath) == true)
			{
				// Files that cannot be deleted are skipped, so the final folder delete may fail
				// and be ignored too.
				string[] filePaths = System.IO.Directory.GetFiles(folderPath);

				foreach(string filePath in filePaths)
				{
					try
					{
						DeleteFile(filePath);						
					}
					catch(System.Exception)
					{
					}
				}
				string[] dirPaths = System.IO.Directory.GetDirectories(folderPath);
				foreach(string subFolder in dirPaths)
				{
					DeleteDirectory(subFolder);
				}
				// Deleting the actual folder.
				try
				{
					System.IO.Directory.Delete(folderPath);					
				}
				catch(System.Exception)
				{
				}
			}
		}
		public static void DeleteFolder(string folderPath)
		{
			if(System.IO.Directory.Exists(folderPath))
			{
				// Read-only flags are cleared first because a recursive Directory.Delete throws on
				// read-only files.
				RemoveReadOnlyFromDirectory(folderPath);
				System.IO.Directory.Delete(folderPath,true);
			}

		}
		/// <summary>
		/// Used to create the given directory if it does not exist.
		/// </summary>
		public static DirectoryInfo CreateDirectory(string folderPath)
		{
			if(System.IO.Directory.Exists(folderPath) == false)
			{
				return System.IO.Directory.CreateDirectory(folderPath);	
			}
			// Returns null when the folder already exists, not its DirectoryInfo.
			return null;
		}
		/// <summary>
		/// Used to extract the file name from the given path.
		/// Example: if the path is "C:\Documents and Settings\Default
		/// User\Application Data\Sample App\data.xml", it will return
		/// "data.xml".
		/// </summary>
		public static string GetFileNameFromPath(string path)
		{
			return Path.GetFileName(path);
		}
		/// <summary>
		/// Used to extract the directory path from the full file path.
		/// Example: if the path is "C:\Documents and Settings\Default
		/// User\Application Data\Sample App\data.xml", it will return
		/// "C:\Documents and Settings\Default User\Application Data\Sample App".
		/// </summary>
		public static string GetDirectoryFromFilePath(string path)
		{
			return Path.GetDirectoryName(path);
		}
		/// <summary>
		/// Deletes the file at the path, provided it exists.
		/// </summary>
		public static void DeleteFile(string filePath)
		{
			if(System.IO.File.Exists(filePath))
			{
				RemoveReadOnlyFromFile(filePath);
				System.IO.File.Delete(filePath);
			}
		}

		/// <summary>
		/// Returns true if the strings are equal, while taking 
		/// trailing \'s into account as well.
		/// </summary>
		/// <returns></returns>
		public static bool DirectoryPathsEqual(string dir1, string dir2)
		{
			// Both paths must be non-empty; an empty path, or one that becomes empty after
			// trimming slashes, throws an index error.
			dir1 = dir1.ToLower();
			dir2 = dir2.ToLower();

			while(dir1[dir1.Length - 1] == '\\' || dir1[dir1.Length -1] == '/')
				dir1 = dir1.Remove(dir1.Length - 1, 1);

			while(dir2[dir2.Length - 1] == '\\' || dir2[dir2.Length -1] == '/')
				dir2 = dir2.Remove(dir2.Length - 1, 1);

			return dir1 == dir2;
		}

		/// <summary>
		///  Returns the path to the installed resource files. 
		/// Returns "" if the resources are not installed.
		/// </summary>
		/// <returns></returns>
		public static string GetStyleInstalPath()
		{
			string path = "";
			string className="";

			className = "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\";
			// Generate the Web Style Library Path
			RegistryKey rk  = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders");
			if(rk != null)
			{
				String installPath = String.Empty;
				String commonFolder = String.Empty;			
				String slnPath = String.Empty;
				
				// Check if ASP.NET class is installed
				RegistryKey aspClsKey = Registry.ClassesRoot.OpenSubKey(className);
				if(aspClsKey == null)
					return "";
				string[] keys = aspClsKey.GetSubKeyNames();
				// The last subkey name is taken, relying on the registry's sorted order.
				string lastKey = keys[aspClsKey.SubKeyCount - 1] ;
				className = className.Remove(className.IndexOf("\\ASP.NET\\"));

				RegistryKey clsKey = Registry.ClassesRoot.OpenSubKey(className);
				Regex r = new Regex("\\d*");
				// The pattern also matches empty runs, so a name starting with a non-digit yields
				// an empty first match and int.Parse throws.
				int clrVersion = int.Parse(r.Matches(lastKey,3)[0].ToString());
				if(clsKey != null)
				{
					//Check if component is installed
					RegistryKey versionKey = clsKey.OpenSubKey("CLR" + clrVersion + "x\\Version16.2");
					// Counts the CLR number down until a Version16.2 key is found or 0 is passed.
					while(versionKey == null && clrVersion > 0)
					{
						--clrVersion;
						versionKey = clsKey.OpenSubKey("CLR" + clrVersion + "x\\Version16.2");
					}

					if(versionKey != null)
					{
						RegistryKey key = versionKey.OpenSubKey("ProductFolderName");
						RegistryKey pathKey = versionKey.OpenSubKey("AssetsLocation");					
						
						if(key != null)
						{
							installPath = key.GetValue(String.Empty).ToString();
							key.Close();
						}
						if(pathKey != null) 
						{
							// Take the dynamic value from the registry
							slnPath = pathKey.GetValue(String.Empty).ToString(); // Put the default value if not
							pathKey.Close();
						}
						else
						{
							slnPath = (String)rk.GetValue("Common Documents") + @"\";
						}
						versionKey.Close();
					}
				}
				// clsKey is closed outside its null check, so a missing key throws here.
				clsKey.Close();
				// If no version key is found both parts stay empty and the result is an empty
				// string.
				path = slnPath+installPath;
				return path;
			}

			return "";
		}

		/// <summary>
		///  Returns the path to the installed Stagelib. Returns "" if the library is not installed
		/// </summary>
		/// <returns></returns>
		public static string GetAppStylePath()
		{
			string installPath = GetStyleInstalPath();
			// An empty install path gets no suffix, so the File.Exists check fails and "" is
			// returned.
			if(!String.IsNullOrWhiteSpace(installPath))
				installPath += @"\ASP.NET\StyleLibraries\InfragisticsStyleLibrary.wsl";
			if(File.Exists(installPath))
				return installPath;
			return "";
		}
	}
}
