/*
 * Provides the design-time behavior for the HTML editor control: design-time and error HTML, a
 * smart-tag action list that opens the property builder, and change notification. Before
 * rendering, GetDesignTimeHtml copies the default toolbar image set into the web site when the
 * editor still uses the default image folder and that folder does not yet exist. To find the site
 * folder it uses the Visual Studio automation object obtained from the component's site.
 * GetSitePath asks GetActiveProjectPath for the folder of a project that holds web.config and
 * falls back to the active document's path. The automation object is cached in static fields
 * shared by every designer instance.
 */
namespace Infragistics.WebUI.WebHtmlEditor.Design
{
	using Infragistics.WebUI.Design;

	using System;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Web.UI.Design;
	using System.ComponentModel.Design;

	/// <summary>
	/// Summary description for WebHtmlEditorDesigner.
	/// </summary>
	public class WebHtmlEditorDesigner : DesignerBase
	{		
		/// <summary>
		/// Invoked by the smart-tag action list built in ActionLists, this opens the property
		/// builder on this designer's component.
		/// </summary>
		protected override void OnQuickDesignClick(object o, EventArgs e)
		{
			PropertyBuilder propertyBuilder = new PropertyBuilder();
			propertyBuilder.EditComponent(Component);
		}

		public override string GetDesignTimeHtml()
		{
			System.Web.UI.ControlCollection controls = ((System.Web.UI.Control)Component).Controls;
			// Only a WebHtmlEditor component gets the image copy step; any other component goes
			// straight to the base rendering.
			if(this.Component is WebHtmlEditor)
			{
				WebHtmlEditor wce = (WebHtmlEditor)this.Component;
				// when imageDirectory is not specified we need to copy the default theme here.
				string imageDirectory = wce.ImageDirectory;
				// This is an ordinal, case-sensitive comparison, so any other value, even one
				// differing only in case, skips the copy.
				if (imageDirectory == "./ig_common/Images/htmleditor/")
				{
					//first get the host server.
					IServiceProvider siteProvider = this.Component.Site;
					// Without a site there is no service provider to reach the automation object,
					// so nothing is copied.
					if (siteProvider != null)
					{
						string sPath = this.GetSitePath(siteProvider);
						if (!string.IsNullOrWhiteSpace(sPath))
						{
							// Combine joins the site root with the relative folder; for example, a
							// root of D:\Site gives D:\Site\./ig_common/Images/htmleditor/.
							sPath = System.IO.Path.Combine(sPath, wce.ImageDirectory);
							// The copy happens only when the target folder is absent, so an
							// existing folder in the site is never overwritten.
							if (!System.IO.Directory.Exists(sPath))
							{
								string stylePath = Infragistics.WebUI.Design.FileUtility.GetStyleInstalPath();

								if (!string.IsNullOrWhiteSpace(stylePath))
								{
									// The same folder is appended with backslashes to the
									// installed style path, forming the source of the copy.
									stylePath += "\\ig_common\\Images\\htmleditor\\";
								
									if (System.IO.Directory.Exists(stylePath) )
									{
										DialogResult dlgResult = DialogResult.Yes;
										// The dialog is shown only while displayMessage is true.
										// Afterwards displayMessage takes the dialog's
										// _showMessage, so later renders prompt again only if that
										// field is still true.
										if (displayMessage)
										{
											ImportDefaultStyleSet dlgImport = new ImportDefaultStyleSet(displayMessage);
											dlgResult = dlgImport.ShowDialog();
											displayMessage = dlgImport._showMessage;
										}

										// The copy runs whatever the dialog returned, and also
										// when no dialog is shown.
										FileUtility.CopyDirectory(stylePath, sPath);
									}
								}
							}
						}
					}
				}

				foreach (BaseToolbarItem ti in wce.Toolbar.Items)
				{

				}				
			}

			return base.GetDesignTimeHtml();
		}

		protected override string GetEmptyDesignTimeHtml()
		{
			return "empty string returned";
		}

		protected override string GetErrorDesignTimeHtml(Exception e)
		{
			string html = e.ToString();
			// Replacing CRLF with <br> keeps each line of the exception text and stack trace on
			// its own line when the HTML is rendered.
			html = html.Replace("\r\n", "<br>");
			return html;
		}

		public override void Initialize(System.ComponentModel.IComponent component)
		{
			// Throws only when the component is neither a Control nor an INamingContainer.
			if (! (component is System.Web.UI.Control) && ! (component is System.Web.UI.INamingContainer))
			{
				throw new System.ArgumentException("Component must be a container control.", "component");
			}
			
			// The cast also requires a WebHtmlEditor; any other type fails with
			// InvalidCastException before base.Initialize runs.
			WebHtmlEditor wControl = (WebHtmlEditor)component;
			base.Initialize(component);
		}

		//TechOps - BR15013 - Utility method need to support undo from QuickDesign Editor.
		internal void RaiseChanged()
		{
			// Passing nulls reports a change to the component as a whole, without naming a member
			// or giving old and new values.
			base.RaiseComponentChanged(null, null, null);
		}

		/// <summary>
		/// This per-designer flag controls whether the import dialog appears before the image copy,
		/// and it starts as true.
		/// </summary>
		private bool displayMessage = true;
		private DesignerActionListCollection actionLists;
		/// <summary>
		/// This action list wires the quick-design handler through its base class and reports
		/// EnableLoadPresets as false.
		/// </summary>
		internal class WebHtmlEditorActionList :  Infragistics.WebUI.Design.DesignerBaseDesignerActionList
		{

			internal WebHtmlEditorActionList(System.ComponentModel.IComponent component, EventHandler onQuickDesign) : base(component, onQuickDesign)
			{ }

			protected override bool EnableLoadPresets
			{
				get
				{
					return false;
				}
			}
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// The collection is built once on first access and reused, so every later call
				// returns the same collection.
				if (this.actionLists == null)
				{
					WebHtmlEditorActionList actionList = new WebHtmlEditorActionList(this.Component, new System.EventHandler(this.OnQuickDesignClick));
					this.actionLists = new DesignerActionListCollection(new DesignerActionList[] { actionList });
				}
				return actionLists;
			}
		}

		#region set useDefaultGrid = false for preview controls
		protected override bool UsePreviewControl
		{
			get
			{
				return true;
			}
		}
		#endregion

	#region Dynamic Project Find Path Internal Class

        static object GetSolution()
        {
            // As a side effect, this also stores the solution in the static field.
            solution = DTE.Solution;
            return solution;
        }
        // GetSitePath() helper methods for designer independency 
        static Type envType = null;
        /// <summary>
        /// This is cached across all designer instances; once it is set, every later GetDTE call
        /// returns it without asking the provider again.
        /// </summary>
        static object envDte = null;

        static EnvDTE.DTE DTE;
        static EnvDTE.Solution solution;

        static object GetDTE(IServiceProvider provider)
        {
            if (WebHtmlEditorDesigner.envDte != null)
            {
                return WebHtmlEditorDesigner.envDte;
            }
            // Looks up a COM type by this fixed CLSID; passing false means a missing registration
            // yields null instead of throwing.
            Guid clsid = new Guid("04a72314-32e9-48e2-9b87-a63603454f3e");
            WebHtmlEditorDesigner.envType = Type.GetTypeFromCLSID(clsid, false);
            if (WebHtmlEditorDesigner.envType != null)
            {
                // The type is used as the service key. If the provider has no such service,
                // nothing is cached and the next call tries again.
                WebHtmlEditorDesigner.envDte = provider.GetService(WebHtmlEditorDesigner.envType);
                if (WebHtmlEditorDesigner.envDte != null)
                {
                    // The cast and the solution lookup run only on the first successful lookup,
                    // and they fill the typed DTE and solution statics.
                    DTE = (EnvDTE.DTE)envDte;
                    GetSolution();
                    return WebHtmlEditorDesigner.envDte;
                }
            }
            return null;
        }


        /// <summary>
        /// Returns the folder of the first project, in enumeration order, whose top-level items
        /// include web.config, compared ignoring case; items nested inside folders are not
        /// searched. Returns null when there is no automation object or no project matches.
        /// </summary>
        static string GetActiveProjectPath(IServiceProvider provider)
        {
            string solutionPath = null;
            if (GetDTE(provider) != null)
            {
                foreach (EnvDTE.Project project in DTE.Solution.Projects)
                {


                string projectKind = project.Kind;

                EnvDTE.ProjectItems collProjectItems = project.ProjectItems;

                    if (collProjectItems != null)
                {
                    foreach (EnvDTE.ProjectItem projItem in collProjectItems)
                    {
                        string pitemName = projItem.Name;

                        if (pitemName.Equals("web.config", StringComparison.InvariantCultureIgnoreCase))
                        {
                            string projectFileName = project.FileName;

                                if (projectFileName.ToLower().StartsWith("http:"))
                            {
                                //In an Existing Virtual Directory, the Project name is returned in the form http://localhost/test.  
                                //This cannot be used to retreive the path of web.config
                                //For this case, the path of web.config will be retreived through DTE object.
                                //We will get the Path of the Active Document and then main location of web.config will be retreived from it.

                                projectFileName = GetActiveDocumentPath(provider);
                                // The value returned here is the whole document path, including
                                // its file name, and it may be an empty string.
                                return projectFileName;
                            }

                            // Strips the file name, so C:\Web\Site.csproj becomes C:\Web. Forward
                            // slashes are tried only when no backslash exists, and a name with
                            // neither is returned unchanged.
                            int iLastSlash = projectFileName.LastIndexOf('\\');
                            if (iLastSlash == -1)
                            {
                                iLastSlash = projectFileName.LastIndexOf('/');
                            }
                            if (iLastSlash != -1) // last slash found
                            {
                                projectFileName = projectFileName.Substring(0, iLastSlash);
                            }
                            return projectFileName;
                        }
                    }
                }
            }
        }
            return solutionPath;
        }

        /// <summary>
        /// Returns the full path of the active document (file name included).  If a file is not open for editing returns an empty string.
        /// </summary>
        /// <param name="provider"></param>
        /// <returns>In all cases, returns a string and never null.</returns>
        public static string GetActiveDocumentPath(IServiceProvider provider)
        {
            string activeDocumentPath = null;
            if (GetDTE(provider) != null)
            {
                // Late-bound reflection calls read ActiveDocument and then its Path, which relies
                // on envDte having been set by the GetDTE call just before.
                object docObject = envDte.GetType().InvokeMember("ActiveDocument", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, envDte, new object[] { });
                if (docObject != null)
                {
                    Type docObjectType = docObject.GetType();
                    object docPath = docObjectType.InvokeMember("Path", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, docObject, new object[] { });
                    activeDocumentPath = docPath as string;
                    // A null, non-string or empty path becomes string.Empty, so this method never
                    // returns null.
                    if (activeDocumentPath == null || activeDocumentPath.Length == 0)
                    {
                        return string.Empty;
                    }
                    return activeDocumentPath;
                }
            }
            return string.Empty;
        }

        private string GetSitePath(IServiceProvider provider)
        {
            string siteRootPath = GetActiveProjectPath(provider);
            // Only null triggers the fallback; the empty string from the http: case is returned as
            // it is, and the caller treats it as no path.
            if (siteRootPath == null)
            {
                // If the control is in a standalone instance of the editor, GetActiveProjecPath will return null;
                // return the active pages physical path instead
                siteRootPath = GetActiveDocumentPath(provider);
            }     
            return siteRootPath;
        }

	#endregion

    }
}
