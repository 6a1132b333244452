using System.DirectoryServices;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// One virtual directory of the web server: its virtual name and its physical folder.
	/// </summary>
	public class PathData
	{
		public string LocalPath;
		public string Name;

		/// <summary>
		/// From a registry entry, whose value is the folder followed by comma-separated flags.
		/// </summary>
		public PathData(string localPath, string name)
		{
			LocalPath = localPath.Split(',')[0];
			Name = name;
		}

		/// <summary>
		/// From a metabase entry; the site root is "/".
		/// </summary>
		public PathData(DirectoryEntry entry)
		{
			LocalPath = (string)entry.Properties["Path"].Value;
			Name = entry.Name == "root" ? "/" : "/" + entry.Name;
		}
	}
}
