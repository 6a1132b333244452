/*
 * Supplies design-time app styling for a control. It finds the folder holding web.config by
 * climbing up from the active document's path, reads the infragistics.web element for style
 * settings, and resolves the folder holding the style set's CSS. A shared ConfigFileManager keeps
 * one ConfigFile per config folder, pairing the first manager registered there with a
 * ConfigFileWatcher, whose settings later managers copy. Watchers on web.config and on CSS files
 * clear cached design CSS entries and queue a refresh of registered controls onto a hidden form's
 * thread. Outside design mode the settings come from the runtime configuration section instead.
 */
using System;
using Microsoft.Win32;
using System.Reflection;
using System.Xml;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.UI.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using Infragistics.WebUI.Design;
using static Infragistics.WebUI.Shared.DesignerProxy;

namespace Infragistics.WebUI.Shared.AppStyling
{
    /// <summary>
    /// This class is for internal use only.
    /// </summary>
    public class AppStylingManagerDesign : AppStylingManager
    {
        /// <summary>
        /// Shared by every design manager in the process and created by the first Initialize that
        /// takes the design branch; until then UpdateAllDesignControls and AddControl do nothing.
        /// </summary>
        internal static ConfigFileManager configFileManager = null;
        System.Web.UI.WebControls.WebControl webControl = null;
        string imageDirectoryOverride = string.Empty;
		string appRoot = string.Empty;
		System.IServiceProvider serviceProvider = null;
        /// <summary>
        /// Hidden form whose handle gives the file watchers a thread to queue refreshes onto with
        /// BeginInvoke. It is created once, by the first constructor that runs with no HttpContext.
        /// </summary>
        internal static Form uiForm = null;
        static Type envType = null;
        /// <summary>
        /// Cached by GetDTE after the first successful lookup; while the lookup returns null, each
        /// call tries again.
        /// </summary>
        static object envDte = null;
		/// <summary>
		/// Only one CSS watcher exists for the process, and each design initialization points it at
		/// the latest style set folder.
		/// </summary>
		static DesignCssFileWatcher designCssFileWatcher = null;

        /// <summary>
        /// Refresh all design controls registered with the app styling configuration file manager.
        /// </summary>
        public static void UpdateAllDesignControls(Page page)
        {
            if ( configFileManager != null )
                AppStylingManagerDesign.configFileManager.UpdateAllDesignControls(page);
        }

		#region Constructors

		/// <summary>
		/// Creates a design time app styling manager for the specified control.
		/// </summary>
		public AppStylingManagerDesign(WebControl control) : base(control)
		{
			webControl = control;

            // Built only when there is no current HttpContext, and only once per process.
            if ( uiForm == null && HttpContext.Current == null )
            {
                uiForm = new Form();

                Form f = uiForm;
                f.Left = -100; f.Top = -100; f.Width = 0; f.Height = 0;
                f.ControlBox = false;
                f.ShowInTaskbar = false;

                // Show followed by Hide makes the window handle exist, which BeginInvoke needs.
                // The form is placed off-screen at zero size, with no control box and no taskbar
                // entry.
                f.Show();
                f.Hide();
            }

			// Passing true sends every instance built here down the design branch with a forced
			// reload of web.config, whatever its site reports.
			Initialize((System.Web.UI.Control)control, true);
		}
		#endregion

		/// <summary>
		/// Falls back to the page's site when the control has none. An exception from reading Page
		/// is swallowed and the control's own site, which may be null, is returned.
		/// cleanRefreshList drops a control for which this returns null.
		/// </summary>
		internal ISite GetSite(System.Web.UI.Control control)
		{
			if ( control == null )
				return null;

			ISite site = control.Site;

			try
			{
                if (site == null && control.Page != null)
                    site = control.Page.Site;
			}
			catch
			{
			}

			return site;
		}

		/// <summary>
		/// A control counts as in design mode if its own site or its page's site says so. An error
		/// while reading Page counts as not design.
		/// </summary>
		private bool IsDesign(System.Web.UI.Control control)
		{
			if (control == null)
				return false;
			
			if ( control.Site != null && control.Site.DesignMode)
				return true;

			try
			{
				Page page = control.Page;
				
				if (page != null && page.Site != null && page.Site.DesignMode)
					return true;
			}
			catch
			{
			}

			return false;
		}

		#region Private Methods

		/// <summary>
		/// This method initializes using the config file.
		/// </summary>
		protected override void Initialize(System.Web.UI.Control control, bool bForceLoadConfig)
		{
			if ( bForceLoadConfig || IsDesign(control) )
			{
				DesignMode = true;

                if ( configFileManager == null )
                    configFileManager = new ConfigFileManager();

                ISite site = GetSite(control);

                serviceProvider = site;

                // Yields the folder that holds web.config, or an empty string when none is found.
                string globalConfigPath = getConfigFilePath(serviceProvider, "web.config");

                if ( globalConfigPath == null )
                    return;

                // Backslashes become forward slashes so later joins can use '/'. For example,
                // C:\Site becomes C:/Site.
                globalConfigPath = globalConfigPath.Replace("\\", "/");

                string appBasePath = globalConfigPath;

                // appBasePath is the same folder without a trailing slash, so that '/web.config'
                // or the rest of a '~' path can be appended; C:/Site/ becomes C:/Site.
                if ( appBasePath.EndsWith("/") )
                    appBasePath = appBasePath.Substring(0, globalConfigPath.Length-1);

				// GetSettings either copies settings from a manager already registered for this
				// folder and returns true, or registers this manager and returns false. A forced
				// load reads web.config into this manager in both cases.
				if ( !configFileManager.GetSettings(this, globalConfigPath) || bForceLoadConfig )
				{
					// if no values retrieved, load the global web.config
					LoadConfig(appBasePath + "/web.config");
				}

				WebConfigPath = globalConfigPath;

                // The CSS folder is StyleSetPath followed by the set name, with an empty name read
                // as Default. For example, ~/ig_res/ with an empty name gives ~/ig_res/Default.
                string csspath = StyleSetPath;
                string stylesetname = StyleSetName;

                if ( stylesetname.Length == 0 )
                    stylesetname = "Default";

                csspath += stylesetname;

                // A leading ~ is replaced by the application folder, so ~/ig_res/Default under
                // C:/Site becomes C:/Site/ig_res/Default. A value that starts with neither ~ nor /
                // is appended directly to the config folder path.
                if ( csspath.StartsWith("~") )
                {
                    csspath = csspath.Substring(1);
                    csspath = appBasePath + csspath;
                }
				else if ( csspath.StartsWith("/") )
				{
					// when the stylepath value is only a relative folder of ig_res
					// we'll take a guess and say its on disk c:\inetpub\wwwroot
					//
					// if this guess is right, then the design time version of the control will
					// also use css from this disk location.
					// if this guess is wrong, the design time version will have no css but the control
					// should still serialize correctly.
					csspath = "/Inetpub/wwwroot" + csspath;
				}
                else
                    csspath = globalConfigPath + csspath;

				// The shared CSS watcher is pointed at the resolved folder; see
				// ResetDesignCssFileWatcher for what happens when that fails.
				ResetDesignCssFileWatcher(this, csspath);

                IWebFormsDocumentService host = null;
                
                if ( site != null )
                    host = site.GetService(typeof(IWebFormsDocumentService)) as IWebFormsDocumentService;
            }
            else
            {
                // Reads the infragistics.web section of the runtime configuration as a Hashtable.
                // A missing section leaves every setting at its default.
                System.Collections.Hashtable cfg = System.Configuration.ConfigurationSettings.GetConfig("infragistics.web") as System.Collections.Hashtable;

                if ( cfg != null )
                {
                    string s = cfg[ "enableAppStyling" ] as string;

                    // Only "true" in any casing turns styling on. The set name and path are read
                    // only in that case, while imageDirectory is read whenever the section exists.
                    if ( s != null && s.ToLower() == "true" )
                    {
                        this.EnableAppStyling = true;

                        string stylesetname = cfg[ "styleSetName" ] as string;

                        // "default" in any casing is stored as an empty set name.
                        if ( stylesetname != null )
                            this.StyleSetName = ( stylesetname.ToLower(System.Globalization.CultureInfo.InvariantCulture).Equals("default")
                                                    ? string.Empty : stylesetname );

                        string stylesetpath = cfg[ "styleSetPath" ] as string;

                        if (stylesetpath != null && stylesetpath.Length > 0 )
                        {
                            // A trailing '/' is added so the set name can be appended directly; an
                            // empty path value is ignored.
                            if (stylesetpath[stylesetpath.Length-1] != '/' )
                                stylesetpath += "/";

                            this.StyleSetPath = stylesetpath;
                        }
                    }

                    this.imageDirectoryOverride = cfg["imageDirectory"] as string;
                }
            }
            // Reached by both branches, unless the design branch returned early for a null config
            // path.
            this.bInitialized = true;
        }

		/// <summary>
		/// Adds a control to the app styling manager. The control needs a refresh if the app styling settings change at design time.
		/// </summary>
		/// <param name="control">A control that can support app styling.</param>
		public void AddControl(IProvideAppStyling control)
		{
			// Registers the control with the watcher for this manager's config folder so it is
			// refreshed on web.config changes. Nothing happens when no ConfigFile exists for that
			// path.
			if (configFileManager != null)
				configFileManager.AddControl(control, this.WebConfigPath);
		}


		/// <summary>
		/// Reads the first infragistics.web element in the XML file at uri. A missing or non-exact
		/// "true" enableAppStyling turns styling off, a missing styleSetName gives an empty name,
		/// and a missing styleSetPath gives ~/ig_res/. Returns true only when the file parsed and
		/// contained that element. A failed parse makes the second block fail or find nothing, and
		/// the method returns false.
		/// </summary>
		private bool LoadConfig(string uri)
		{
            XmlTextReader reader = null;
            XmlDocument document = null;

            bool loadedOk = true;

			try
			{
				reader = new XmlTextReader(uri);
				// With no resolver, the reader does not fetch external entities or DTDs.
				reader.XmlResolver = null;
				reader.WhitespaceHandling = WhitespaceHandling.All;
				document = new XmlDocument();
				document.Load(reader);
			}
			catch ( System.Exception )
			{
                loadedOk = false;
			}
			finally
			{
				if ( reader != null )
				{
					reader.Close();
					reader = null;
				}
			}

			try
			{
				XmlNode node = document.SelectSingleNode("//infragistics.web");

				if ( node == null )
					return false;
				

				XmlAttribute attribute = node.Attributes["enableAppStyling"];
            
				if ( attribute != null && attribute.Value == "true" )
					this.EnableAppStyling = true;
				else
					this.EnableAppStyling = false;

				string str;

				attribute = node.Attributes["styleSetName"];

				if ( attribute != null )
				{
					str = attribute.Value;
					// lowercase "Default" should be lowercase empty string, or anything alternate.
					str = ( str == null || str.ToLower(System.Globalization.CultureInfo.InvariantCulture).Equals("default") ? string.Empty : str );
				}
				else
					str = string.Empty;

				this.StyleSetName = str;

				attribute = node.Attributes["styleSetPath"];

				if ( attribute != null )
					this.StyleSetPath = attribute.Value; // not checking for trailing '/'
				else
					this.StyleSetPath = "~/ig_res/";

				attribute = node.Attributes["imageDirectory"];

				// ImageDirectoryOverride keeps its previous value when the attribute is absent.
				if ( attribute != null )
					this.ImageDirectoryOverride = attribute.Value;
			}
			catch (System.Exception)
			{
			}

            return loadedOk;
		}

        /// <summary>
        /// Looks up an automation object through the service provider by a fixed CLSID and caches
        /// it in envDte; envType is refreshed on each uncached call.
        /// </summary>
        private static object GetDTE(System.IServiceProvider provider)
        {
            if (null != envDte)
                return envDte;

            Guid serviceId = new Guid("04a72314-32e9-48e2-9b87-a63603454f3e");
            envType = System.Type.GetTypeFromCLSID(serviceId, false);

            if (envType != null && provider != null)
            {
                envDte = provider.GetService(envType);
                if (null != envDte)
                    return envDte;
            }

            return null;
        }

        /// <summary>
        /// Returns the full path of the active document.
        /// </summary>
        /// <param name="provider">A service provider.</param>
        /// <returns>String value containing the active document's file path.</returns>
        public static string GetActiveDocumentPath( System.IServiceProvider provider )
        {
            string retval = null;

            if (null != GetDTE(provider))
            {
                // ActiveDocument and then its Path are read by reflection, so no compile-time
                // reference to the automation types is needed. An empty string, never null, is
                // returned when there is no object, no active document or no path.
                object activedocument = envDte.GetType().InvokeMember("ActiveDocument", System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, envDte, new object[0]);

                if (null != activedocument)
                {
                    object path = activedocument.GetType().InvokeMember("Path", System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, activedocument, new object[0]);
                    retval = path as string;
                    if (null == retval || retval.Length == 0)
                        return string.Empty;

                    return retval;
                }
            }
            return string.Empty;
        }

		/*
		 * @return The parent folder where the web.config is located.
		 */
		private string getConfigFilePath(System.IServiceProvider provider, string webConfigName)
		{
			// Starts at the active document's folder and moves up through parent folders until one
			// contains the named file, then returns that folder. For example, a document in
			// C:\Site\Pages\ with web.config in C:\Site returns C:\Site. Each step also changes
			// the process's current directory. At a drive root GetParent yields null, the
			// resulting exception ends the search, and an empty string is returned.
			string path = GetActiveDocumentPath(provider);

			if ( path.Length > 0 )
			{
                if (File.Exists(path + webConfigName))
                    return path;

				Directory.SetCurrentDirectory(path);
				
				while (path.Length > 0)
				{
					try
					{
						if ( File.Exists(path + Path.AltDirectorySeparatorChar + webConfigName) )
							return path;
						
						DirectoryInfo dinfo = Directory.GetParent(path);
						
						path = dinfo.FullName;
                        Directory.SetCurrentDirectory(path);
					}
					catch ( System.Exception )
					{
						break;
					}
				}
			}
			
			return string.Empty;
		}

		/// <summary>
		/// Resolves the relative URL path like Web.UI.Utilities.ResolveUrlPath()
		/// </summary>
		public override string ResolveUrlPath(string urlPath, System.Web.UI.Control control)
		{
			// At design time, /ig_common/images paths get a local web server prefix and are
			// returned at once. With any non-null control, a path starting with ~ has every ~ (or
			// ~/ when WebConfigPath ends in '/') replaced by WebConfigPath. For example, C:/Site
			// and ~/img/a.gif give C:/Site/img/a.gif. Without a control, the application's virtual
			// root is used instead.
			string asAppRelativePath = string.Empty;
        
			if (control != null)
			{
				if ( IsDesign(control) == true && urlPath != null && urlPath.Length > 0 )
				{
					// Design Tiime Specific overrides
					if ( urlPath.ToLower(System.Globalization.CultureInfo.InvariantCulture).StartsWith("/ig_common/images/") ||
						urlPath.ToLower(System.Globalization.CultureInfo.InvariantCulture).CompareTo("/ig_common/images") == 0 )
					{
						// this format is needed for the designer html text to render the image properly.
						urlPath = "http://localhost" + urlPath;
						return urlPath;
					}
				}

				if ( urlPath == null || urlPath.Length <= 0 || urlPath[0] != '~' )
					return urlPath;

				if (WebConfigPath != null && WebConfigPath.EndsWith("/"))
					return urlPath.Replace("~/",WebConfigPath) ;

				return urlPath.Replace("~",WebConfigPath) ;
			}
			else
			{
				if (urlPath != null && urlPath.Length > 0 && urlPath[0] == '~')
				{
					//
					// This is the default implementation from Web.UI.Utilities
					//
					string appRoot = HttpRuntime.AppDomainAppVirtualPath;
					// For example, app root /App and ~/img/a.gif give /App/img/a.gif.
					return appRoot + urlPath.Substring(1, urlPath.Length - 1);
				}
				else
					return urlPath;
			}
		}

		/// <summary>
		/// Prefixes appRoot to a path starting with ~ and then collapses every '//' to '/'. For
		/// example, /App/ and ~/a.css give /App//a.css and then /App/a.css. An empty or null
		/// appRoot leaves the url as it is.
		/// </summary>
		private string ResolveUrlDesignTime( string url, System.Web.UI.Control control )
		{
			if (url.IndexOf('~') == 0)  // "starts with"
			{
				if ( appRoot == null || appRoot.Length <= 0 )
					return url;

				string resolvedUrl = appRoot + url.Substring(1);

				resolvedUrl = resolvedUrl.Replace("//", "/");

				return resolvedUrl;
			}
			else
				return url;
		}

		/// <summary>
		/// Raising is turned off while Path changes and then turned back on. The existing watcher
		/// keeps the manager it was built with; only its folder changes. If repointing throws, the
		/// shared watcher is cleared, so the next call builds a new one.
		/// </summary>
		private void ResetDesignCssFileWatcher( AppStylingManager asm, string styleSetPath )
		{
			try
			{
				// create a file system watcher for style set files.  
				if ( designCssFileWatcher == null )
				{
					designCssFileWatcher = new DesignCssFileWatcher( asm, styleSetPath );
				}
				else
				{
					designCssFileWatcher.EnableRaisingEvents = false;
					designCssFileWatcher.Path = styleSetPath;
					designCssFileWatcher.EnableRaisingEvents = true;
				}
			}
			catch ( System.Exception )
			{
				// just in case ...
				designCssFileWatcher = null;
			}
		}
		#endregion

    }

    /// <summary>
    /// One entry per config folder path: the manager that other managers copy settings from, plus
    /// the watcher for that folder.
    /// </summary>
    class ConfigFile
    {
        internal ConfigFile( string path, AppStylingManager asm, ConfigFileWatcher cfw )
        {
            Path = path;
            StyleManager = asm;
            FileWatcher = cfw;
        }

        string path;

        internal string Path
        {
            get { return path; }
            set { path = value; }
        }

        AppStylingManager styleManager;

        internal AppStylingManager StyleManager
        {
            get { return styleManager; }
            set { styleManager = value; }
        }

        ConfigFileWatcher fileWatcher;

        internal ConfigFileWatcher FileWatcher
        {
            get { return fileWatcher; }
            set { fileWatcher = value; }
        }
    }

    /// <summary>
    /// Paths are matched by exact string equality, so the same folder spelled with different case
    /// or slashes gets separate entries.
    /// </summary>
    class ConfigFileManager
    {
        ArrayList configFiles = new ArrayList();

        internal bool GetSettings(AppStylingManager styleManager, string path)
        {
            ConfigFile cf = GetConfigFile(path);

            if ( cf != null )
            {
                AppStylingManager cfStyleManager = cf.StyleManager;

                // copy settings
                styleManager.EnableAppStyling   = cfStyleManager.EnableAppStyling;
                styleManager.StyleSetName       = cfStyleManager.StyleSetName;
                styleManager.StyleSetPath       = cfStyleManager.StyleSetPath;
                styleManager.ImageDirectoryOverride = cfStyleManager.ImageDirectoryOverride;
                return true;
            }

            // if the config file isn't found, add it to the settings.
            AddConfig(styleManager, path);

            return false;
        }

        /// <summary>
        /// If the watcher cannot be created, for example because the folder does not exist, nothing
        /// is registered and the next GetSettings for that path tries again.
        /// </summary>
        internal void AddConfig(AppStylingManager styleManager, string path)
        {
            try
            {
                ConfigFileWatcher cfw = new ConfigFileWatcher(styleManager as AppStylingManagerDesign, path);
                configFiles.Add(new ConfigFile(path, styleManager, cfw));
            }
            catch (System.Exception)
            {
            }
        }

        internal void AddControl(IProvideAppStyling control, string path)
        {
            ConfigFile cf = GetConfigFile(path);

            if ( cf != null )
            {
                cf.FileWatcher.AddControl(control);
            }
        }

        internal ConfigFile GetConfigFile( string path )
        {
            int count = configFiles.Count;

            foreach ( ConfigFile cf in configFiles )
            {
                if ( cf.Path == path )
                    return cf;
            }

            return null;
        }

        internal void UpdateAllDesignControls()
        {
            UpdateAllDesignControls(null);
        }

        /// <summary>
        /// Empties the shared design CSS table, then asks each folder's watcher to refresh its
        /// controls. A null page refreshes every registered control; otherwise only controls on
        /// that page are refreshed.
        /// </summary>
        internal void UpdateAllDesignControls( System.Web.UI.Page page )
        {
            Hashtable cssFiles = WebAgent.GetDesignCssFiles();

            if ( cssFiles != null )
                cssFiles.Clear();

            foreach ( ConfigFile cf in configFiles )
            {
                cf.FileWatcher.UpdateAllDesignControls(page);
            }
        }
    }

    /// <summary>
    /// Watches one config folder for writes. refreshList holds the controls added through
    /// AddControl, with no duplicates.
    /// </summary>
    class ConfigFileWatcher : System.IO.FileSystemWatcher
    {
        AppStylingManagerDesign asm;
        System.Collections.ArrayList refreshList;
        DateTime timeStamp = DateTime.Now;
		System.Windows.Forms.TextBox _invokerControl = new System.Windows.Forms.TextBox();

        public ConfigFileWatcher( AppStylingManagerDesign asm, string path )
        {
            this.asm = asm;
            // Only last-write changes raise events, and the handler further filters by the
            // web.config name.
            this.NotifyFilter = NotifyFilters.LastWrite;
            this.Path = path;
            this.EnableRaisingEvents = true;
            this.Changed += new System.IO.FileSystemEventHandler(OnConfigChanged);
            refreshList = new ArrayList();
        }

        internal void AddControl(IProvideAppStyling control)
        {
            if (!refreshList.Contains(control))
                refreshList.Add(control);
        }

        /// <summary>
        /// Events within one second of the last accepted one are ignored; an edit at 10.0 s and
        /// another at 10.4 s pass only once, and one at 11.2 s passes again. timeStamp starts at
        /// construction, so changes in the first second are skipped too. After pruning, the manager
        /// is re-initialized from the first remaining control. The refresh is then queued on the
        /// hidden form's thread because this handler runs on a watcher thread. A failure to queue,
        /// such as a null form, is ignored.
        /// </summary>
        protected void OnConfigChanged(object source, FileSystemEventArgs e)
        {
            if ( e.Name.ToLower() == "web.config" )
            {
                DateTime now = DateTime.Now;

                // this is a HACK!!!  this catches the changed event multiple times
                // If changed multiple times, don't do anything.
                TimeSpan timeSpan = now - timeStamp;

                if ( timeSpan < TimeSpan.FromSeconds(1.0) )
                    return;

                timeStamp = now;

                // clean out all the old items from the refresh list
                cleanRefreshList();

                // This is a hack.  If there are 5 controls using this app styling and the
                // value in the web.config changes, then only need to re-initialize one
                // control.
                if ( refreshList.Count > 0 )
                {
                    object control = refreshList[0];

                    WebControl webControl = control as WebControl;

                    AppStylingManager.Initialize(asm, webControl, true);
                }

                try
                {
					MethodInvoker d=new MethodInvoker(UpdateAllDesignControls);

					AppStylingManagerDesign.uiForm.BeginInvoke(d);
                }
                catch (System.Exception)
                {}
            }
        }

        /// <summary>
        /// Works on a copy so that removal does not disturb the enumeration. Controls for which
        /// GetSite returns null are removed.
        /// </summary>
        private void cleanRefreshList()
        {
            // clean out all the old items from the refresh list
            ArrayList toRemove = new ArrayList();

            object[] refreshArray = refreshList.ToArray();

            foreach ( IProvideAppStyling aas in refreshArray )
            {
                WebControl webControl = aas as WebControl;

                // keep a list of controls to remove
                if ( this.asm.GetSite(webControl) == null )
                    toRemove.Add(webControl);
            }

            // now remove everything in the remove list from the refresh list
            foreach ( object rem in toRemove )
            {
                refreshList.Remove(rem);
            }
        }

        /// <summary>
        /// Works on a snapshot of the list. Each refreshed control receives this watcher's
        /// manager's current enable flag, set name and path.
        /// </summary>
        internal void UpdateAllDesignControls( System.Web.UI.Page page )
        {
            // go through and update the app styling for all controls.
            object[] refreshArray = refreshList.ToArray();

            foreach ( IProvideAppStyling aas in refreshArray )
            {
                if (page != null)
                {
                    WebControl webControl = aas as WebControl;
                    if (page == webControl.Page)
                        aas.DesignRefresh(this.asm.EnableAppStyling, this.asm.StyleSetName, this.asm.StyleSetPath);
                }
                else
                    aas.DesignRefresh(this.asm.EnableAppStyling, this.asm.StyleSetName, this.asm.StyleSetPath);
            }
        }

        internal void UpdateAllDesignControls()
        {
            UpdateAllDesignControls(null);
        }

    }

    /// <summary>
    /// Constructor errors are swallowed. If the folder cannot be set, the watcher never raises
    /// events.
    /// </summary>
    class DesignCssFileWatcher : System.IO.FileSystemWatcher
    {
        AppStylingManager asm;
        DateTime timeStamp = DateTime.Now;

        public DesignCssFileWatcher( AppStylingManager asm, string path )
        {
            this.asm = asm;
            try
            {
                this.Path = path;
                this.NotifyFilter = NotifyFilters.LastWrite;
                this.EnableRaisingEvents = true;
                this.Changed += new System.IO.FileSystemEventHandler(OnCssChanged);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Reacts only to names ending in .css, with the same one-second debounce as the config
        /// watcher. The name is lowercased and then matched case-sensitively against the ends of
        /// cached keys, after a '/' or '\'. A change to grid.css drops .../Default/grid.css but not
        /// .../mygrid.css.
        /// </summary>
        protected void OnCssChanged(object source, FileSystemEventArgs e)
        {
            string name = e.Name;
            Hashtable cssFiles = WebAgent.GetDesignCssFiles();

            if (name == null || cssFiles == null)
                return;

            name = name.ToLower(System.Globalization.CultureInfo.InvariantCulture);
            if (!name.EndsWith(".css"))
                return;
                
            DateTime now = DateTime.Now;

            // this is a HACK!!!  this catches the changed event multiple times
            // If changed multiple times, don't do anything.
            TimeSpan timeSpan = now - timeStamp;

            if (timeSpan < TimeSpan.FromSeconds(1.0))
                return;

            timeStamp = now;

            string testName1 = "\\" + name;
            string testName2 = "/" + name;

            System.Collections.ArrayList toRemove = null;

            // Matches are collected first and removed afterwards because a Hashtable cannot change
            // while its keys are being enumerated.
            foreach (string s in cssFiles.Keys)
            {
                if ( s == null )
                    continue;

                if ( s.EndsWith(testName2) || s.EndsWith(testName1) )
                {
                    if (toRemove == null )
                        toRemove = new ArrayList();

                    toRemove.Add(s);
                }
            }

            // When no cached key matched, no refresh is queued.
            if ( toRemove == null )
                return;

            foreach (string rem in toRemove)
            {
                cssFiles.Remove(rem);
            }

            try
            {
				// The refresh runs on the hidden form's thread. A null manager or form makes this
				// throw, and the refresh is skipped.
				MethodInvoker d=new MethodInvoker(AppStylingManagerDesign.configFileManager.UpdateAllDesignControls);

				AppStylingManagerDesign.uiForm.BeginInvoke(d);
            }
            catch (System.Exception)
            {}
        }
    }
}
