using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Reflection;
using System.IO;
using System.Xml.Xsl;
using System.Resources;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Summary description for WebConfig.
	/// </summary>
	public class WebConfig
	{
		private string filename;
		private string uri;
		private string appDir;

		/// <summary>
		/// Falls back to the process's current directory when the component has no site or no
		/// config path is found, so appDir is never empty.
		/// </summary>
		public WebConfig(IServiceProvider designer, IComponent webComponent, string filename)
		{
			ISite s = webComponent.Site;
			string aDir = String.Empty;

			if (s != null)
			{
				aDir = getConfigFilePath(s, filename);
			}

			string curDir = Directory.GetCurrentDirectory();

			if ((aDir == null ) || ( aDir.Length == 0 ))
				aDir = curDir;

			appDir = aDir;
			this.filename = filename;
			// appDir and filename are joined with no separator, so appDir must already end in one
			// for uri to name a file.
			this.uri=appDir+filename;
		}

		public void EnsureSharedInWebConfig()
		{
			// Load always returns false here, so Verify is never reached from this method.
			if (Load())
			{
				Verify(
					"Infragistics2.WebUI.Shared.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
					"Infragistics2.WebUI.Shared."
					);
			}
		}

		public bool Load()
		{
			return false;
		}

		public void Verify(string targetAssembly, string targetAssemblyPartial)
		{
		}

		public void Save()
		{
		}


		private String getConfigFilePath(IServiceProvider provider, string webConfigName)
		{
			string path = null;

			Guid CLSID_DTE = new Guid("04a72314-32e9-48e2-9b87-a63603454f3e");
			
			// Convert that CLSID into a type
			Type t = Type.GetTypeFromCLSID(CLSID_DTE, false);
			
			// See if the type is NULL or not.
			// Sometimes it can be null because the user
			// does not have VSDotNet installed.
			if (t != null)
			{
				// Use the DTE Type to ask the provider for 
				// an instance of the DTE.  You have to
				// ask the static GetTypeFromCLSID
				// method because you can not cast the ComObject
				// as a DTE type, because the DTE Type
				// is not defined anywhere yet.
				object service = provider.GetService(t);
				if (service != null)
				{
					// Finally we can Invoke the members
					// we want to on the object using BindingFlags just
					// like normal .NET reflection
					object result = service.GetType().InvokeMember("ActiveDocument", BindingFlags.GetProperty |BindingFlags.Instance| BindingFlags.Public ,null, service, new object[0]);
					if (result != null) 
					{
						Type f = result.GetType();
						object a2 = f.InvokeMember("Path", BindingFlags.GetProperty | 
							BindingFlags.Instance| BindingFlags.Public, 
							null, result, new object[0]);

						path = a2 as string;

						if ((path == null) || ( path.Length == 0 ))
							return String.Empty;

						// This first check joins path and name with no separator, so it only
						// matches when the document path already ends in one; the loop below adds
						// the separator.
						if ( File.Exists(path + webConfigName ) )
							return path;

						// Changes the process-wide current directory, which stays changed after
						// the method returns.
						Directory.SetCurrentDirectory(path);

						// Walks up one parent directory at a time until the file is found; at a
						// root, GetParent returns null, so the FullName access throws and the
						// catch returns an empty string.
						while ( path.Length > 0 )
						{
							try
							{
								if (File.Exists(path + Path.DirectorySeparatorChar + webConfigName) )
									return path;

								DirectoryInfo getParent = Directory.GetParent(path);
								path = getParent.FullName;

								Directory.SetCurrentDirectory(path);
							}
							catch (Exception ) {
								return String.Empty;
							}
						}
					}
				}
			}

			return string.Empty;

		}


	}
}
