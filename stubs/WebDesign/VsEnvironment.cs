// Stand-in for Visual Studio's automation object (EnvDTE) and web application service, which
// Visual Studio gives the designers as services. Compiled into the library beside the EnvDTE
// declarations it implements; the design host registers them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Web.UI.Design;

namespace VisualStudio
{
	/// <summary>
	/// The automation object: a solution of projects, each a folder of files, and the document open
	/// in the designer. There is one, as there is one Visual Studio.
	/// </summary>
	public class VsEnvironment : EnvDTE.DTE
	{
		/// <summary>The type that designers ask the host's services for: the automation object's class id.</summary>
		public static readonly Type ServiceType = Type.GetTypeFromCLSID(new Guid("04A72314-32E9-48E2-9B87-A63603454F3E"), false);

		public static readonly VsEnvironment Instance = new VsEnvironment();

		private readonly ProjectFolders solution = new ProjectFolders();

		/// <summary>Opens a file in the designer; its folder joins the solution as a project.</summary>
		public void Open(string file)
		{
			solution.Add(Path.GetDirectoryName(Path.GetFullPath(file)));
			ActiveDocument = new Document(Path.GetFullPath(file));
		}

		public EnvDTE.Document ActiveDocument { get; private set; }

		public EnvDTE.Solution Solution { get { return solution; } }

		public class Document : EnvDTE.Document
		{
			internal Document(string file) { FullName = file; }

			public string FullName { get; private set; }

			/// <summary>The document's folder, ending with a separator.</summary>
			public string Path { get { return System.IO.Path.GetDirectoryName(FullName) + System.IO.Path.DirectorySeparatorChar; } }
		}

		private class ProjectFolders : EnvDTE.Solution, EnvDTE.Projects
		{
			private readonly List<FolderProject> projects = new List<FolderProject>();

			internal void Add(string folder)
			{
				if (!projects.Exists(p => p.Folder == folder))
					projects.Add(new FolderProject(folder));
			}

			public EnvDTE.Projects Projects { get { return this; } }

			/// <summary>By position from 1, as the automation collections count, or by name.</summary>
			public EnvDTE.Project Item(object index)
			{
				return index is int ? projects[(int)index - 1] : projects.Find(p => p.Name == (string)index);
			}

			public IEnumerator GetEnumerator() { return projects.GetEnumerator(); }
		}

		/// <summary>A web project: a folder whose files and subfolders are its items.</summary>
		private class FolderProject : EnvDTE.Project, EnvDTE.ProjectItems
		{
			internal readonly string Folder;

			internal FolderProject(string folder)
			{
				Folder = folder;
				Name = System.IO.Path.GetFileName(folder);
			}

			public string Name { get; set; }

			public string FileName { get { return System.IO.Path.Combine(Folder, Name + ".csproj"); } }

			/// <summary>The kind of a web site project.</summary>
			public string Kind { get { return "{E24C65DC-7377-472B-9ABA-BC803B73C61A}"; } }

			public EnvDTE.ProjectItems ProjectItems { get { return this; } }

			public EnvDTE.ProjectItem Item(object index)
			{
				return index is int ? Items()[(int)index - 1] : Items().Find(i => i.Name == (string)index);
			}

			public IEnumerator GetEnumerator() { return Items().GetEnumerator(); }

			private List<EnvDTE.ProjectItem> Items()
			{
				return new List<string>(Directory.GetFileSystemEntries(Folder)).ConvertAll(f => (EnvDTE.ProjectItem)new FileItem(f));
			}
		}

		private class FileItem : EnvDTE.ProjectItem
		{
			private readonly string file;

			internal FileItem(string file)
			{
				this.file = file;
				Name = System.IO.Path.GetFileName(file);
			}

			public string Name { get; set; }

			public string get_FileNames(short index) { return file; }
		}
	}

	/// <summary>
	/// The web application of the project that holds the active document: its folder and its
	/// web.config.
	/// </summary>
	public class WebApplication : IWebApplication
	{
		public static readonly WebApplication Instance = new WebApplication();

		private static string Folder
		{
			get { return Path.GetDirectoryName(VsEnvironment.Instance.ActiveDocument.FullName); }
		}

		public IProjectItem RootProjectItem
		{
			get { return new Item(Folder, "~/"); }
		}

		public IProjectItem GetProjectItemFromUrl(string appRelativeUrl)
		{
			string path = Path.Combine(Folder, appRelativeUrl.TrimStart('~', '/'));
			return File.Exists(path) || Directory.Exists(path) ? new Item(path, appRelativeUrl) : null;
		}

		public Configuration OpenWebConfiguration(bool isReadOnly)
		{
			// With no document open there is no web site, so no web.config.
			if (VsEnvironment.Instance.ActiveDocument == null)
				return null;
			return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(Folder, "web.config") }, ConfigurationUserLevel.None);
		}

		public object GetService(Type serviceType)
		{
			return serviceType == typeof(IWebApplication) ? this : null;
		}

		private class Item : IProjectItem
		{
			internal Item(string path, string url)
			{
				PhysicalPath = path;
				AppRelativeUrl = url;
			}

			public string AppRelativeUrl { get; private set; }

			public string Name { get { return Path.GetFileName(PhysicalPath.TrimEnd(Path.DirectorySeparatorChar)); } }

			public IProjectItem Parent
			{
				get
				{
					string url = AppRelativeUrl.TrimEnd('/');
					return AppRelativeUrl == "~/" ? null : new Item(Path.GetDirectoryName(PhysicalPath.TrimEnd(Path.DirectorySeparatorChar)), url.Substring(0, url.LastIndexOf('/') + 1));
				}
			}

			public string PhysicalPath { get; private set; }
		}
	}
}
