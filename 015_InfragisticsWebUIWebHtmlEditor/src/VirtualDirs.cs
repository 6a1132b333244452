using System;
using System.Collections;
using System.Web;
using Microsoft.Win32;
using System.DirectoryServices;
using System.Globalization;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// A utility class to provide mapping between the virtual paths and the physical
	/// paths on the web server.
	/// </summary>
	public class VirtualDirectoryInfo
	{
		/// <summary>
		/// This code gets all virtual directories from IIS.  It'll try to use the
		/// DirectoryServices from the IIS5 metababse... but only if it has rights to
		/// do so.  If it doesn't, then it'll read it directory from the Registry.  This
		/// is easier to do but has problems if ever MS changes the registry location for the
		/// virtual directory mappings (as has happened between IIS4/PWS/MCIS4 and IIS5)
		/// </summary>
		/// <returns></returns>
		public static ArrayList GetVirtualDirectories()
		{
			ArrayList Result = new ArrayList();
			try
			{
				// The metabase walk may throw, for example when there are no rights to IIS. In
				// that case the registry list is used, appended to whatever entries were already
				// collected.
				GetVirtualDirectories(null, Result, true);
			}
			catch
			{
				GetVirtualDirectories(Result);
			}
			return Result;
		}
		/// <summary>
		/// Virtual paths kept in the registry
		/// </summary>
		/// <param name="Result">A structure that'll hold all the discovered virtual directories.</param>
		private static void GetVirtualDirectories(ArrayList Result)
		{
			RegistryKey VDRegKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\W3SVC\Parameters\Virtual Roots");
			if (VDRegKey == null)
				return;
			foreach(string Virt in VDRegKey.GetValueNames())
			{
				Result.Add(new PathData(VDRegKey.GetValue(Virt).ToString(), Virt));
			}
		}
		/// <summary>
		/// Virtual Pazths kept in the metabase
		/// </summary>
		/// <param name="Root">The metabase root to start searching at.</param>
		/// <param name="Result">A structure that'll hold all the discovered virtual directories.</param>
		/// <param name="Recursive">Whether to search this directory recursively.</param>
		private static void GetVirtualDirectories(DirectoryEntry Root, ArrayList Result, bool Recursive)
		{
			// If there is no rood provided, start at the default IIS virtual directory
			if (Root==null)
			{
				// The default web site root is added first as the root entry itself, ahead of its
				// children.
				Root = new DirectoryEntry("IIS://localhost/W3svc/1/root");
				Result.Add(new PathData(Root));
			}
			// Refresh the cache to ensure it has the latest information from disk
			Root.RefreshCache();
			// Search through all the children in the metabase, specifically looking for virtual directories
			foreach (DirectoryEntry Child in Root.Children)
			{
				// Web directories are only walked into, not added; virtual directories are added,
				// but their own children are not searched.
				if (Child.SchemaClassName == "IIsWebDirectory" & Recursive)
					GetVirtualDirectories(Child, Result, Recursive);
				if (Child.SchemaClassName == "IIsWebVirtualDir")
					Result.Add(new PathData(Child));
			}
			Root.Close();
		}
		/// <summary>
		/// Returns a relative path from the given virtual path and physical path
		/// </summary>
		/// <param name="relativeTo">the virtual path to return the relative path for</param>
		/// <param name="path">the associated physical path</param>
		/// <returns></returns>
		public static string GetRelativePath(string relativeTo, string path)
		{
			// This is the result if both paths are on the same root
			string Result="";
			// This is an ordinal, case-sensitive test. For example, relativeTo "c:\web" and path
			// "c:\web\img\a.gif" give "img\a.gif".
			if (path.StartsWith(relativeTo)==true && (relativeTo.Length==0 || path.Length==relativeTo.Length || relativeTo.EndsWith(@"\") || path[relativeTo.Length]=='\\'))
			{
				Result = path.Substring(relativeTo.Length);
				if (Result.StartsWith(@"\"))
					Result = Result.Substring(1);
			}
			else
			{
				// check if paths are local and are on different roots
				try
				{
					// The first three characters, such as "c:\", decide whether both paths are on
					// the same drive. A different drive, or a path shorter than three characters,
					// gives "".
					if (
						relativeTo.Substring(0, 3).ToLower(CultureInfo.InvariantCulture) !=
						path.Substring(0, 3).ToLower(CultureInfo.InvariantCulture))
					{
						return "";
					}
				}
				catch
				{
					return "";
				}
				// divide the relativeTo path into subdirectories
				int i = relativeTo.IndexOf(@"\");
				// A trailing backslash is added so the last folder of path can match a whole
				// leading segment of relativeTo.
				path+=@"\";
				// Matching leading segments are stripped one by one, ignoring case. For example,
				// relativeTo "c:\a\b\" and path "c:\a\c" leave "b\" and "c\".
				while ( path.Length>i && i>-1 && 
					relativeTo.Substring(0, i+1).ToLower(CultureInfo.InvariantCulture) ==
						path.Substring(0, i+1).ToLower(CultureInfo.InvariantCulture))
				{
					// if the virtual directories are the same strip them off
					relativeTo = relativeTo.Remove(0, i+1);
					path = path.Remove(0, i+1);
					i = relativeTo.IndexOf(@"\");
				}
				// sets to "" if both on the same root
				foreach (string temp in relativeTo.Split('\\'))
				{
					// One "..\" is added for each remaining non-empty segment. In the example
					// above this gives "..\c".
					if (temp.Length>0)
						Result+=@"..\";
				}
				if (path.EndsWith(@"\"))
					path = path.Remove(path.Length-1, 1);
				Result+=path;
			}
			return Result;
		}

		public static string GetLocalPath(string RemotePath)
		{
			ArrayList vDirs = GetVirtualDirectories();
			// The lookup is a whole-string, case-insensitive match against the virtual names. When
			// there is no match the result is "".
			foreach (PathData pd in vDirs)
			{
				if (RemotePath.ToLower(CultureInfo.InvariantCulture) == pd.Name.ToLower(CultureInfo.InvariantCulture))
				{
					return pd.LocalPath;
				}
			}
			return "";
		}
		/// <summary>
		/// Returns the relative virtual path for a given physical path.
		/// </summary>
		/// <param name="path">The physical path to convert to a virtual path.</param>
		/// <returns>The string that cpontains the virtual path.</returns>
		public static string ConvertPhysicalToVirtualPath(string path)
		{
			string result = "";
			// Retrieve the virtual file paths
			ArrayList vDirs = GetVirtualDirectories();
			// check while path is not the root directory
			while (path.IndexOf(@"\")>-1)
			{
				// go through the directory paths and check if it is a virtual directory
				foreach(PathData pd in vDirs)
				{
					// This compares the physical path with pd.LocalPath, the physical folder.
					if (path.ToLower(CultureInfo.InvariantCulture) == pd.LocalPath.ToLower(CultureInfo.InvariantCulture))
					{
						// if it is return the path; the site root "/" adds no segment of its own
						return (pd.Name=="/" && result.Length>0) ? result : pd.Name + result;
					}
				}
				// if no virtual direcory append the folder and move up one
				result = path.Substring(path.LastIndexOf(@"\"), path.Length-path.LastIndexOf(@"\")) + result;
				result = result.Replace(@"\", @"/");
				path = path.Substring(0, path.LastIndexOf(@"\"));
			}
			// if no virtual dirs are found return the root
			return "/";
		}
		/// <summary>
		/// Returns a physical path for a given virtua path
		/// </summary>
		/// <param name="path">The virtual path to convert.</param>
		/// <returns>The assoceated physical path.</returns>
		public static string ConvertVirtualToPhysicalPath(string path)
		{
			// check if path maps directly to a virtual path
			if (path.Substring(1).IndexOf("/")==-1)
			{
				// go through the virtual paths
				foreach(PathData pd in GetVirtualDirectories())
				{
					if (path.ToLower(CultureInfo.InvariantCulture) == pd.Name.ToLower(CultureInfo.InvariantCulture))
					{
						return pd.LocalPath;
					}
				}
			}
			else
			{
				// strip off first "/"
				path = path.Substring(1);
				// determine the subpaths
				string subPath = path.Substring(0, path.IndexOf("/"));
				// remainPath keeps its leading "/". For example, "/img/a/b.gif" gives subPath
				// "img" and remainPath "/a/b.gif".
				string remainPath = path.Substring(path.IndexOf("/"), path.Length - path.IndexOf("/"));
				// check if the seubpath is a virtual path
				foreach(PathData pd in GetVirtualDirectories())
				{
					if (@"/"+subPath.ToLower(CultureInfo.InvariantCulture) == pd.Name.ToLower(CultureInfo.InvariantCulture))
					{
						// if found return
						return pd.LocalPath + remainPath.Replace(@"/", @"\");
					}
				}
				path = @"/" + path;
			}
			// if no virtual match the return the root path and use the rest to create the file/folder path
			return GetLocalPath(@"/")+path.Replace(@"/", @"\");
		}
	}

	/// <summary>
	/// Another unitilty class used to map between virutal and physical paths
	/// </summary>
	public class VirtualPathConversion
	{
		/// <summary>
		/// the constructor.
		/// </summary>
		public VirtualPathConversion()
		{}

		/// <summary>
		/// Returns a relative path from the given virtual path and physical path
		/// </summary>
		/// <param name="relativeTo">the virtual path to return the relative path for</param>
		/// <param name="path">the associated physical path</param>
		/// <returns></returns>
		public string GetRelativePath(string relativeTo, string path)
		{
			// This is the result if both paths are on the same root
			string Result="";
			if (path.StartsWith(relativeTo)==true && (relativeTo.Length==0 || path.Length==relativeTo.Length || relativeTo.EndsWith(@"\") || path[relativeTo.Length]=='\\'))
			{
				Result = path.Substring(relativeTo.Length);
				if (Result.StartsWith(@"\"))
					Result = Result.Substring(1);
			}
			else
			{
				// check if paths are local and are on different roots
				try
				{
					if (
						relativeTo.Substring(0, 3).ToLower(CultureInfo.InvariantCulture) !=
						path.Substring(0, 3).ToLower(CultureInfo.InvariantCulture))
					{
						return "";
					}
				}
				catch
				{
					return "";
				}
				// divide the relativeTo path into subdirectories
				int i = relativeTo.IndexOf(@"\");
				path+=@"\";
				while ( path.Length>i && i>-1 && 
					relativeTo.Substring(0, i+1).ToLower(CultureInfo.InvariantCulture) ==
					path.Substring(0, i+1).ToLower(CultureInfo.InvariantCulture))
				{
					// if the virtual directories are the same strip them off
					relativeTo = relativeTo.Remove(0, i+1);
					path = path.Remove(0, i+1);
					i = relativeTo.IndexOf(@"\");
				}
				// sets to "" if both on the same root
				foreach (string temp in relativeTo.Split('\\'))
				{
					if (temp.Length>0)
						Result+=@"..\";
				}
				if (path.EndsWith(@"\"))
					path = path.Remove(path.Length-1, 1);
				Result+=path;
			}
			return Result;
		}

		/// <summary>
		/// Returns the relative virtual path for a given physical path.
		/// </summary>
		/// <param name="path">The physical path to convert to a virtual path.</param>
		/// <returns>The string that cpontains the virtual path.</returns>
		public string ConvertPhysicalToVirtualPath(string path)
		{
			// This class reads only the registry, so there is no metabase lookup here.
			RegistryKey VDRegKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\W3SVC\Parameters\Virtual Roots");
			if (VDRegKey == null)
				return "";
			string result = "";
			// check while path is not the root directory
			while (path.IndexOf(@"\")>-1)
			{
				// go through the directory paths and check if it is a virtual directory
				foreach(string Virt in VDRegKey.GetValueNames())
				{
					if (path.ToLower(CultureInfo.InvariantCulture) == ExtractPathFromRegEntry(VDRegKey.GetValue(Virt).ToString().ToLower(CultureInfo.InvariantCulture)))
					{
						// if it is return the path
						if (Virt=="/")
							return result;
						return Virt + result;
					}
				}
				// if no virtual direcory append the folder and move up one
				result = path.Substring(path.LastIndexOf(@"\"), path.Length-path.LastIndexOf(@"\")) + result;
				result = result.Replace(@"\", @"/");
				path = path.Substring(0, path.LastIndexOf(@"\"));
			}
			// if no virtual dirs are found return the root
			return "/";
		}

		/// <summary>
		/// Returns a physical path for a given virtua path
		/// </summary>
		/// <param name="path">The virtual path to convert.</param>
		/// <param name="context">The current HTTP context, or null to read the mappings from the registry.</param>
		/// <returns>The assoceated physical path.</returns>
		public string ConvertVirtualToPhysicalPath(string path, HttpContext context)
		{
			// With an HttpContext, ASP.NET's MapPath is used and the registry is never read.
			if (context == null)
			{
				RegistryKey VDRegKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\W3SVC\Parameters\Virtual Roots");
				if (VDRegKey == null)
					return "";
				// check if path maps directly to a virtual path
				if (path.Substring(1).IndexOf("/")==-1)
				{
					// go through the virtual paths
					foreach(string Virt in VDRegKey.GetValueNames())
					{
						if (path.ToLower(CultureInfo.InvariantCulture) == Virt.ToLower(CultureInfo.InvariantCulture))
						{
							return ExtractPathFromRegEntry(VDRegKey.GetValue(Virt).ToString());
						}
					}
				}
				else
				{
					// strip off first "/"
					path = path.Substring(1);
					// determine the subpaths
					string subPath = path.Substring(0, path.IndexOf("/"));
					string remainPath = path.Substring(path.IndexOf("/"), path.Length - path.IndexOf("/"));
					// check if the seubpath is a virtual path
					foreach(string Virt in VDRegKey.GetValueNames())
					{
						if (@"/"+subPath.ToLower(CultureInfo.InvariantCulture) == Virt.ToLower(CultureInfo.InvariantCulture))
						{
							// if found return
							return ExtractPathFromRegEntry(VDRegKey.GetValue(Virt).ToString()) + remainPath.Replace(@"/", @"\");
						}
					}
					path = @"/" + path;
				}
				// if no virtual match the return the root path and use the rest to create the file/folder path
				return ExtractPathFromRegEntry(VDRegKey.GetValue("/").ToString()) + path.Replace(@"/", @"\");
			}
			else
				return context.Server.MapPath(path);
		}

		/// <summary>
		/// After a Registry.GetValue, this code removes the Registry Type information
		/// </summary>
		/// <param name="s">The string from which the path is to be extracted.</param>
		/// <returns>The string containing the path.</returns>
		private string ExtractPathFromRegEntry(string s)
		{
			// The last two comma-separated fields are dropped and the rest are joined without
			// their commas. For example, "c:\web,,1" becomes "c:\web". A path that itself contains
			// commas loses those commas.
			string[] dataArray = s.Split(',');
			string data = "";
			for (int i=0; i<dataArray.Length-2; i++)
			{
				data+=dataArray[i];
			}
			return data;
		}
	}
}
