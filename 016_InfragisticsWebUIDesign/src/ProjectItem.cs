/*
 * Holds one project's name, folder path and web.config path, plus an Active flag marking the
 * project that holds the active document.
 */
namespace Infragistics.Web.UI.Design
{
	internal class ProjectItem
	{
		private bool active = false;
		private string projectName = "";
		private string projectPath = "";
		private string configPath = "";

		/// <summary>
		/// Arguments replace the "" defaults as given, null included.
		/// </summary>
		internal ProjectItem ( string projectName, string projectPath, string configPath )
		{
			this.projectName = projectName;
			this.projectPath = projectPath;
			this.configPath = configPath;
		}

		internal string ProjectName
		{
			get { return projectName; }
			set { projectName = value; }
		}

		internal string ProjectPath
		{
			get { return projectPath; }
			set { projectPath = value; }
		}

		internal string ConfigPath
		{
			get { return configPath; }
			set { configPath = value; }
		}

		internal bool Active
		{
			get { return active; }
			set { active = value; }
		}

		public override string ToString()
		{
			// Returns the name, so an item shows by project name wherever it is displayed as text.
			return this.ProjectName;
		}
	}
}
