using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// The framework's resource string loader: looks a name up in each resource that
	/// FrameworkAssemblyRef.BaseResourceName lists and this assembly holds, and gives "" when none has it.
	/// </summary>
	internal static class SR
	{
		private static ResourceManager[] resources;

		public static string GetString(string name, params object[] args)
		{
			if (resources == null)
			{
				Assembly assembly = typeof(SR).Assembly;
				List<ResourceManager> found = new List<ResourceManager>();
				foreach (string baseName in FrameworkAssemblyRef.BaseResourceName.Split(';'))
				{
					if (baseName.Length > 0 && assembly.GetManifestResourceInfo(baseName + ".resources") != null)
						found.Add(new ResourceManager(baseName, assembly));
				}
				resources = found.ToArray();
			}
			foreach (ResourceManager manager in resources)
			{
				string text = manager.GetString(name);
				if (text != null)
					return args != null && args.Length > 0 ? string.Format(text, args) : text;
			}
			return string.Empty;
		}
	}
}
