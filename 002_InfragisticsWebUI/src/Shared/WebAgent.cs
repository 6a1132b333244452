using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.Caching;
using System.Globalization;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.Shared.AppStyling;
using System.ComponentModel.Design;
using System.Reflection;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace Infragistics.WebUI.Shared
{
    #region WebAgent class
    /// <summary>
    /// A web agent is a class that manages Infragistics style and theme information in an Infragistics 
    /// control. A web agent is standard for all Infragistics controls.
    /// </summary>
    public class WebAgent
    {
        /// <summary>
        /// Leading part of the shared class names built from the style set name and base role, for
        /// example "ig_" + set name + base role.
        /// </summary>
        private const string Prefix = "ig_";
        private const string ImageDirectoryDefault = "/ig_common/images/";
        private const string ImageSubDirectoryDefault = "images/";
        private System.Web.UI.Control control; // tie for agent
        private CssBuilder styleRepo;
        /// <summary>
        /// Tri-state cache for IsDesignMode: 0 means not yet checked, 1 means design mode, -1 means
        /// not design mode.
        /// </summary>
        private int designMode = 0;
        /// <summary>
        /// Once true, StyleSetNameResolved and the app style path return their cached values
        /// instead of resolving again.
        /// </summary>
        private bool afterPreRender = false;
        private string appStylePathResolved;

        /// <summary>
        /// These four fields exist only between HandleInitRender and HandlePostRender in design
        /// mode, where control output is captured into memory so styles can be inlined before it
        /// reaches the real writer.
        /// </summary>
        private System.IO.MemoryStream _stream;
        private System.IO.StreamWriter _streamWriter;
        private System.Web.UI.HtmlTextWriter _htmlWriter;
        private System.Web.UI.HtmlTextWriter _targetWriter;
        /// <summary>
        /// Shared across all agents and keyed by stylesheet path, so each design-time stylesheet is
        /// parsed only once per process; entries are never removed here.
        /// </summary>
        internal static Hashtable designCssFiles;

        internal static Hashtable GetDesignCssFiles()
        {
            return designCssFiles;
        }

        /// <summary>
        /// Creates a new instance of WebAgent and associates it with the specified 
        /// <see cref="System.Web.UI.Control"/>.
        /// </summary>
        /// <param name="control">
        /// An object that inherits from <see cref="System.Web.UI.Control"/> 
        /// for which to return a WebAgent</param>
        public WebAgent(System.Web.UI.Control control)
        {
            this.control = control;
        }
		/// <summary>
		/// Creates a new instance of WebAgent and associates it with the specified 
		/// <see cref="System.Web.UI.Control"/> and <see cref="AppStyling.StyleInfoNames"/>.
		/// </summary>
		/// <param name="control">An object that inherits from <see cref="System.Web.UI.Control"/> 
		/// for which to return a WebAgent</param>
		/// <param name="styleInfoName">This name indicates the available or required stylable pieces for 
		/// the control, i.e. roles</param>
		public WebAgent(System.Web.UI.Control control, 
            Infragistics.WebUI.Shared.AppStyling.StyleInfoNames styleInfoName)
        {
            this.control = control;
            this.styleInfoName = styleInfoName;
        }

        /// <summary>
        /// Returns the control as System.Web.UI.Control.
        /// </summary>
        public System.Web.UI.Control Control { get { return control; } }

        private bool compatibilityMode;

        /// <summary>
        /// Returns true if the agent is operating in compatibility mode.
        /// </summary>
        public bool CompatibilityMode { get { return compatibilityMode; } set { compatibilityMode = value; } }

        private Infragistics.WebUI.Shared.AppStyling.StyleInfoNames styleInfoName = 
			Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.NotSet;

        /// <summary>
        /// Gets/sets the StyleInfoName. The StyleInfoName is a property that represents a set of information
        /// that can be associated with a control. The StyleInfojs folder in Documents and Tutorials
        /// has more information.
        /// </summary>
        public Infragistics.WebUI.Shared.AppStyling.StyleInfoNames StyleInfoName
        {
            get { return styleInfoName; }
            // Clearing the cached StyleInfo makes the next read look it up again for the new name.
            set { styleInfoName = value; styleInfo = null; }
        }

        private Infragistics.WebUI.Shared.AppStyling.AppStyleInfo styleInfo;
        /// <summary>
        /// Returns an <see cref="Infragistics.WebUI.Shared.AppStyling.AppStyleInfo"/> object, which stores
        /// information about a particular control. StyleInfo objects are defined in the framework,
        /// and control developers set the StyleInfoName in the control's WebAgent.
        /// </summary>
        public Infragistics.WebUI.Shared.AppStyling.AppStyleInfo StyleInfo
        {
            // Looked up lazily on first access; throws when the current StyleInfoName has no entry
            // in the catalog, including the default NotSet value.
            get
            {
                if (styleInfo == null)
                {
                    styleInfo = Infragistics.WebUI.Shared.AppStyling.StyleInfoCatalog.GetAppStyleInfo(styleInfoName);
                    if (styleInfo == null)
                        throw new MemberAccessException("StyleInfo in WebAgent is undefined. Please set valid StyleInfoName before any access to AppStyleInfo.");
                }
                return styleInfo;
            }
        }

        /// <summary>
        /// Gets the <see cref="Infragistics.WebUI.Shared.AppStyling.AppStylingManager"/> for the Control.
        /// The AppStylingManager performs services for the control, based on AppStyling changes. These
        /// services include controlling the style set, images, and precedence of styles for the control.
        /// </summary>
        public Infragistics.WebUI.Shared.AppStyling.AppStylingManager AppStylingManager
        {
            get 
            {
                CssBuilder styleRepo = StyleRepo; 
                if (styleRepo == null)
                    return null;

                // In design mode the manager is initialized for this control on every access,
                // because no page lifecycle sets it up in the designer.
                if (IsDesignMode) // PL if in designer mode
                    styleRepo.Asm.EnsureInitialized(Control); 

                return styleRepo.Asm; 
            }
        }

        private CssBuilder StyleRepo
        {
            get
            {
                // Created on first use; design mode is part of the lookup, so the builder obtained
                // depends on whether the control is sited in a designer at that moment.
                if (styleRepo == null)
                    styleRepo = CssBuilder.GetCssBuilder(control, IsDesignMode);

                return styleRepo;
            }
        }
		/// <summary>
		/// This overload takes the priority from the applicable online guide from Appstyle.json file. 
		/// This is recommended for most purposes. The style is given a cssKey 
		/// of "r" plus its roleIndex. "r0", "r1", etc.
		/// This method remaps the StyleInfo Priority to the online guide priority.
		/// 
		/// On PreRender, all registered styles in the control's styles collection 
		/// are concatenated across a sorted list of priorities, and the result is 
		/// output to a style element which is then mounted to the document head.
		/// </summary>
		/// <param name="style">A Style object to be registered</param>
		/// <param name="roleIndex">An index into the <see cref="AppStyleInfo"/> object's RoleInfo structure</param>
        public void InitializeStyleRole(Style style, int roleIndex)
        {
            InitializeStyleRole(style, roleIndex, "r");
        }
		/// <summary>
		/// This overload takes the priority from the applicable online guide from Appstyle.json file. 
		/// This is recommended for most purposes.
		/// This method remaps the StyleInfo Priority to the online guide priority.
		/// 
		/// On PreRender, all registered styles in the control's styles collection 
		/// are concatenated across a sorted list of priorities, and the result is 
		/// output to a style element which is then mounted to the document head.
		/// 
		/// The cssKey uses the passed-in key plus its roleIndex;
		/// key + "0", key + "1", etc.
		/// </summary>
		/// <param name="style">A Style object to be registered</param>
		/// <param name="roleIndex">An index into the <see cref="AppStyleInfo"/> object's RoleInfo structure</param>
		/// <param name="key">This key will be appended with the roleIndex to register the style</param>
		public void InitializeStyleRole(Style style, int roleIndex, string key)
        {
            Infragistics.WebUI.Shared.AppStyling.RoleInfo[] roleArray = StyleInfo.RoleInfo;
            // An index past the end of the role table is ignored, leaving the style unregistered;
            // a negative index is not checked and fails on the array access.
            if (roleIndex >= roleArray.Length)
                return;

            // For example key "r" and roleIndex 3 give the cssKey "r3".
            style.cssKey = String.Format(CultureInfo.InvariantCulture, "{0}{1}", key, roleIndex);

            Infragistics.WebUI.Shared.AppStyling.RoleInfo role = roleArray[roleIndex];
            string baseRole = StyleInfoCatalog.GetBaseRoleName(role.BaseRoleName);
            InitializeStyle(style, role.RoleName, baseRole, role.Selector, role.Priority);
        }

        /// <summary>
		/// This overload is reserved for special cases, and takes the priority as an integer. It is
		/// recommended that you use the overload that uses the priority from Appstyle.json file. 
		/// This is recommended for most purposes.
		/// 
		/// On PreRender, all registered styles in the control's styles collection 
        /// are concatenated across a sorted list of priorities, and the result is 
        /// output to a style element which is then mounted to the document head.
        /// </summary>
        /// <param name="style">The Style object to be registered.</param>
        /// <param name="localAndSharedStyle">
		/// Used to find the rule in the style sheet. This name will be applied twice to elements in HTML
        /// as the appProvided style and the appStylePath+names styles.
        /// </param>
        /// <param name="priority">The priority (presidence) of the style being applied.</param>
        public void InitializeStyle(Style style, string localAndSharedStyle, int priority)
        {
            InitializeStyle(style, localAndSharedStyle, localAndSharedStyle, priority);
        }

        /// <summary>
        /// This overload is reserved for special cases, and takes the priority as an integer. It is
        /// recommended that you use the overload that uses the priority from Appstyle.json file. 
        /// It is recommended that you use the overload
        /// that uses the priority from Appstyle.json file.
		/// This is recommended for most purposes.
		/// 
		/// On PreRender, all registered styles in the control's styles collection 
        /// are concatenated across a sorted list of priorities, and the result is 
        /// output to a style element which is then mounted to the document head.
        /// </summary>
        /// <param name="style">The Style object to be registered</param>
        /// <param name="roleName">
		/// 
		/// - The role is used to find the rule in the style sheet. The role is added as a second value
        /// to the appStylePath+names styles. See the definition of the handle value below for more information.
		/// </param>
        /// <param name="baseRoleName">
		/// - The base role is combined with the roleName and the theme to make an 
        /// added string value to the appStylePath+names styles. The base role is also
        /// combined with the theme will be applied as the appProvided style.
        /// </param>
        /// <param name="priority">The priority (presidence) of the style being applied</param>
        public virtual void InitializeStyle(Style style, string roleName, string baseRoleName, int priority)
        {
            // Null styles are ignored.
            if (style == null)
                return;

            // Reset first so a style that is registered again does not keep a class from an
            // earlier call when app styling is now off or the names are empty.
            style.internalClassDefault = null;
            if (EnableAppStylingResolved)
            {
                // A null base role is treated as empty so the later length test cannot throw.
                if (baseRoleName == null)
                    baseRoleName = String.Empty;
                else if (baseRoleName.Length > 0)
                    style.internalClassDefault = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}",
                        Prefix, StyleSetNameResolved, baseRoleName);

                // With set name "Blue", base role "Button" and role "Header", the class becomes
                // "ig_BlueButton" followed by the control's StylePrefix + "BlueHeader".
                if (roleName != null && roleName.Length > 0)
                {
                    if (baseRoleName.Length > 0)
                        style.internalClassDefault = String.Format(CultureInfo.InvariantCulture, "{0} {1}{2}{3}",
                            style.internalClassDefault, ((IProvideAppStyling)Control).StylePrefix, StyleSetNameResolved, roleName);
                    else
                        style.internalClassDefault = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}",
                            ((IProvideAppStyling)Control).StylePrefix, StyleSetNameResolved, roleName);
                }
            }

            // A negative priority sets the class names only and skips registration; the field is
            // read directly, so nothing is registered until something has created the builder
            // through StyleRepo.
            if (priority >= 0 && styleRepo != null)
                styleRepo.AddStyle(control, style, priority);
        }

        /// <summary>
        /// This overload is reserved for special cases, and takes the priority as an integer. It is
        /// recommended that you use the overload that uses the priority from Appstyle.json file. 
		/// This is recommended for most purposes.
        /// 
        /// On PreRender, all registered styles in the control's styles collection 
        /// are concatenated across a sorted list of priorities, and the result is 
        /// output to a style element which is then mounted to the document head.
        /// </summary>
        /// <param name="style">The Style object to be registered</param>
        /// <param name="roleName">
		/// - The role is used to find the rule in the style sheet. The role is added as a second value
        /// to the appStylePath+names styles. See the definition of the handle value below for more information.
		/// 
		/// </param>
        /// <param name="baseRoleName">- The base role is combined with the roleName and the theme to make an 
        /// added string value to the appStylePath+names styles. The base role is also
        /// combined with the theme will be applied as the appProvided style.</param>
        /// <param name="literalSelector">An unadorned selector applied to the web page. This selector is not 
        /// affected by any design guide changes and also is used to find the rule in 
        /// the style sheet.</param>
        /// <param name="priority">The priority (presidence) of the style being applied.</param>
        public virtual void InitializeStyle(Style style, string roleName, string baseRoleName, 
			string literalSelector, int priority)
        {
            // The literal selector is set after the base call, whereas the overload taking a key
            // sets it before; either way it ends on the style.
            InitializeStyle(style, roleName, baseRoleName, priority);
            style.internalLiteralSelector = literalSelector;
        }

        /// <summary>
        /// This overload is reserved for special cases, and takes the priority as an integer. It is
        /// recommended that you use the overload that uses the priority from Appstyle.json file. 
		/// This is recommended for most purposes.
        /// 
        /// On PreRender, all registered styles in the control's styles collection 
        /// are concatenated across a sorted list of priorities, and the result is 
        /// output to a style element which is then mounted to the document head.
        /// </summary>
        /// <param name="style">The Style object to be registered</param>
        /// <param name="roleName">
		/// - The role is used to find the rule in the style sheet. The role is added as a second value
        /// to the appStylePath+names styles. See the definition of the handle value below for more information.
		/// </param>
        /// <param name="baseRoleName">- The base role is combined with the roleName and the theme to make an 
        /// added string value to the appStylePath+names styles. The base role is also
        /// combined with the theme will be applied as the appProvided style.</param>
        /// <param name="literalSelector">An unadorned selector applied to the web page. This selector is not 
        /// affected by any design guide changes and also is used to find the rule in 
        /// the style sheet.</param>
        /// <param name="priority">The priority (presidence) of the style being applied.</param>
        /// <param name="key">A string value used as the cssKey of the style. The cssKey is used to uniquely 
        /// identify the style when it is applied on a web page.</param>
        public virtual void InitializeStyle(Style style, string roleName, string baseRoleName, 
			string literalSelector, int priority, string key)
        {
            style.internalLiteralSelector = literalSelector;
            style.cssKey = key;
            InitializeStyle(style, roleName, baseRoleName, priority);
        }
		/// <summary>
		/// This overload is reserved for special cases, and takes the priority as an integer. It is
		/// recommended that you use the overload that uses the priority from Appstyle.json file. 
		/// This is recommended for most purposes.
		///        
		/// On PreRender, all registered styles in the control's styles collection 
		/// are concatenated across a sorted list of priorities, and the result is 
		/// output to a style element which is then mounted to the document head.
		/// </summary>
		/// <param name="style">The Style object to be registered</param>
		/// <param name="priority">The priority (presidence) of the style being applied.</param>
		public void InitializeStyle(Style style, int priority)
        {
            // Uses the builder field without creating it, so the call does nothing before the
            // builder exists.
            if (style != null && styleRepo != null)
                styleRepo.AddStyle(control, style, priority);
        }
		/// <summary>
		/// This overload is reserved for special cases, and takes the priority as an integer. It is
		/// recommended that you use the overload that uses the priority from Appstyle.json file. 
		/// This is recommended for most purposes.
		/// 
		/// On PreRender, all registered styles in the control's styles collection 
		/// are concatenated across a sorted list of priorities, and the result is 
		/// output to a style element which is then mounted to the document head.
		/// </summary>
		/// <param name="style">The Style object to be registered</param>
		/// <param name="priority">The priority (presidence) of the style being applied.</param>
		/// <param name="key">A string value used as the cssKey of the style. The cssKey is used to uniquely 
		/// identify the style when it is applied on a web page.</param>
		public void InitializeStyle(Style style, int priority, string key)
        {
            if (style != null && styleRepo != null)
            {
                style.cssKey = key;
                styleRepo.AddStyle(control, style, priority);
            }
        }
		/// <summary>
		/// Adds a style block to the head of the HTML page.
		/// 
		/// On PreRender, all registered styles in the control's styles collection 
		/// are concatenated across a sorted list of priorities, and the result is 
		/// output to a style element which is then mounted to the document head.
		/// 
		/// Use the Style registration methods to register a series of styles into a 
		/// Style each method has a key (the position in the RoleInfo array) 
		/// or a priority, which is used to 
		/// order the Style in the final CSS construct.
		/// </summary>
		/// <param name="formattedCss">A string containing the css to be added.</param>
        public void AddExtraCssBlock(string formattedCss)
        {
            // Dropped without notice when no builder has been created yet.
            if (styleRepo != null)
                styleRepo.AddExtraCss(formattedCss);
        }
		/// <summary>
		/// Adds a &lt;link&gt; element to the Page.
		/// </summary>
		/// <param name="href">A string containing the path to load
		/// 
		/// On PreRender, all registered styles in the control's styles collection 
		/// are concatenated across a sorted list of priorities, and the result is 
		/// output to a style element which is then mounted to the document head.
		/// </param>
		/// <param name="highPriority">A boolean indicating whether the caller believes its
		/// priority is higher for cascading styles than the path indicated by slinkPath.
		/// </param>
        public void AddCssLink(string href, bool highPriority)
        {
            // Unlike the other registration methods, this goes through StyleRepo and creates the
            // builder if needed.
            StyleRepo.AddCssLink(href, highPriority);
        }
		/// <summary>
		/// This method is reserved for internal use. 
		/// 
		/// On PreRender, all registered styles in the control's styles collection 
		/// are concatenated across a sorted list of priorities, and the result is 
		/// output to a style element which is then mounted to the document head.
		/// 
		/// Use the Style registration methods to register a series of styles into a 
		/// Style each method has a key (the position in the RoleInfo array) 
		/// or a priority, which is used to 
		/// order the Style in the final CSS construct.
		/// </summary>
		/// <returns>Returns the StyleBlock. The <see cref="IProvideStyleSheet"/> render
		/// method will then insert a style element containing the StyleBlock in the head
		/// of the document.
		/// </returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public StringBuilder GetStyleBlock()
        {
            return GetStyleBlock(true);
        }
		/// <summary>
		/// This method is reserved for internal use. 
		/// 
		/// On PreRender, all registered styles in the control's styles collection 
		/// are concatenated across a sorted list of priorities, and the result is 
		/// output to a style element which is then mounted to the document head.
		/// 
		/// Use the Style registration methods to register a series of styles into a 
		/// Style each method has a key (the position in the RoleInfo array) 
		/// or a priority, which is used to 
		/// order the Style in the final CSS construct.
		/// </summary>
		/// <param name="clearStyles">Indicates whether to clear the styles from the 
		/// collection after adding them to the style block</param>
		/// <returns>Returns the StyleBlock. The <see cref="IProvideStyleSheet"/> render
		/// method will then insert a style element containing the StyleBlock in the head
		/// of the document.
		/// </returns>
        public StringBuilder GetStyleBlock(bool clearStyles)
        {
            // Returns null rather than an empty builder when nothing has created a style builder.
            if (styleRepo != null)
                return styleRepo.AppendStyles(clearStyles);

            return null;
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
		public void SetUseRender()
        {
            if (styleRepo != null)
                styleRepo.useRender = true;
        }

        /// <summary>
		/// Returns whether the host control is sited. An IProvideAppStyling object cannot 
        /// access the Site until Page.Init completes.
		/// </summary>
        public virtual bool IsDesignMode
        {
            get
            {
                // Results are cached only once set to 1 or -1; while the control is null the value
                // stays 0 and is checked again on the next read.
                if (designMode == -1 || designMode == 0)
                {
                    if (control != null)
                    {
                        // the control's own site may not be available, so the Page.Site is checked as well
                        designMode = (((control.Site != null) && control.Site.DesignMode == true) ||
                            (control.Page != null && control.Page.Site != null && control.Page.Site.DesignMode)) ? 1 : -1;
                    }
                }
                return designMode > 0;
            }
        }

        /// <summary>
		/// Called by a control during its OnInit event to prepare for insertion of a stylesheet. 
		/// To handle appStyling stylesheets, must be called after the host control applies its 
		/// styles to the same table properties (for example, style.BackColor versus  
		/// CssClass).
		/// 
		/// It also must be called before the host control processes 
		/// child controls, since the host control will usually cascade appStyling properties to 
		/// its child controls, 
		/// 
		/// Also does a number of other things to set up the HandleAppStylingRender call
		/// </summary>
		/// <param name="control">A WebControl object on which MakeStylable was called at 
		/// construction time and is now at Init time, used by the agent to manage the
		/// cascade of parameters.</param>
        public virtual void HandleAppStylingOnInit(System.Web.UI.WebControls.WebControl control)
        {
			if (control == null)
				return;

			// The agent is rebound to the control passed here, replacing the one given to the
			// constructor.
			this.control = control;
			CssBuilder styleRepo = this.styleRepo;
			bool designMode = IsDesignMode;

			//	If we have a style repository created prior to OnInit that does not belong
			//	to the control's current page, get a new one for that page.
			//
			if (!designMode && styleRepo != null && control.Page != null && !styleRepo.IsPageCorrect(control.Page))
			{
				// Only replaced outside design mode; in the designer the existing builder is kept
				// even if it belongs to another page.
				this.styleRepo = CssBuilder.GetCssBuilder(control, false);
			}

			styleRepo = StyleRepo;
			if (styleRepo != null)
			{
				styleRepo.OnInit(control);
				// The flag on the builder ensures the PreRenderComplete handler is attached once
				// per builder even when many controls share it.
				if (!styleRepo.HasPreRenderComplete && !designMode && control.Page != null)
				{ 
					styleRepo.HasPreRenderComplete = true;
					control.Page.PreRenderComplete += new EventHandler(styleRepo.OnPreRenderComplete);
				}
			}

			if (designMode)
			{
				// In the designer the design assembly is loaded by name and the control is added
				// to the design-time manager through reflection; a missing assembly, type or
				// method ends in a null reference exception.
				Assembly uiDesign = Assembly.LoadWithPartialName(AssemblyRef.Design);
				Type appStyleType = uiDesign.GetType("Infragistics.WebUI.Shared.AppStyling.AppStylingManagerDesign");

				MethodInfo mi = appStyleType.GetMethod("AddControl", 
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, 
					null, new Type[] { typeof(IProvideAppStyling) }, null);

				mi.Invoke(this.AppStylingManager, new object[] { control as IProvideAppStyling });

			}

			// Resetting these makes paths and the set name resolve again for the new page cycle
			// instead of using values cached in an earlier one.
			afterPreRender = false;
			appStylePathResolved = null;
            styleSetName = null;
        }

		/// <summary>
		/// This method must be called after the host control applies its default styles. 
		/// 
		/// It also registers the style file URL for the control(s) for its short-path, link
		/// first stylemanager approach, or if the old AppStylingManager is used and
		/// the property is set to use it, it will register the css link for that CSS.
		/// </summary>
		public virtual void HandleAppStylingPreRender()
        {
			// set afterPreRender so paths are locked in now.
			afterPreRender = true;
			// Reads the field, so a control that never created a builder gets no pre-render work.
			CssBuilder styleRepo = this.styleRepo;
            if (styleRepo != null)
                styleRepo.OnPreRender(control, false);
        }
		/// <summary>
		/// Called by the host control and sub-controls during its initialize (InitalRender) 
		/// to register the cascade path. In the IProvideAppStyling when there is no 
		/// host control, the page control itself calls this method.
		/// </summary>
        public virtual void HandleAppStylingInitializeStyles()
        {
			//reset style set name
			styleSetName = null;

			// The link is registered only when app styling is enabled and a builder exists.
			if (styleRepo == null || !EnableAppStylingResolved) 
		    	return;

			RegisterCssLinkFiles();
		}

        public virtual void RegisterCssLinkFiles()
        {
			if (styleRepo == null)
				return;

			string cssFile = FullStyleSheetPath;
			// Paths already resolved by the styling manager are used as they are; others are made
			// client-relative through the page.
			if (urlWasResolvedByAllStyleManager == false)
				cssFile = Control.Page.ResolveClientUrl(cssFile);

			if (cssFile == null || cssFile.Length == 0)
				return;

			// The control's own sheet is linked at high priority, then the shared sheet in the
			// same directory at low priority; for "/styles/Blue/ig_grid.css" the second link is
			// "/styles/Blue/ig_shared.css".
			styleRepo.AddCssLink( cssFile, true );

			string highLevelFile = Path.GetFileName(cssFile);
			// Replace swaps every occurrence of the file name, so a directory containing the same
			// text is changed as well.
			cssFile = cssFile.Replace(highLevelFile, "ig_shared.css");
			styleRepo.AddCssLink( cssFile, false );
		}

        public virtual void HandleAppStylingRender(System.Web.UI.HtmlTextWriter htmlWriter)
        {
            if (IsDesignMode)
            {
                // In design mode the builder is created on demand so the designer always gets
                // output; at run time rendering is skipped if no builder exists.
                StyleRepo.OnRender(control, htmlWriter);
            }
            else
            {
                CssBuilder styleRepo = this.styleRepo;
                if (styleRepo != null)
                    styleRepo.OnRender(control, htmlWriter);
            }
        }
		/// <summary>
		/// Gets a class to be applied to an element that represents the internal class string.
		/// StyleLayout for instance uses this to render with renders within it. The internal classes are necessary
		/// when both the internal and control themes resolve to CS3, and in that case, both classes need to be applied.
		/// In the case where there is no CS3 resolution, the GetStyleClassString method should 
		/// be used rather than this one. This method may return an empty string and requires the HandleAppStylingRender method
		/// call to generate CSS text for the stylesheet.
		/// </summary>
		/// <param name="style">A Style object which holds the name value of the class, usually
		/// passed into the <see cref="WebAgent.InitializeStyle"/> methods.
		/// </param>
		/// <returns>A string containing the the <see cref="Style"/>'s internal class name </returns>
		public virtual string GetStyleInternalClassString(Style style)
        {
            if (style == null)
                return string.Empty;

            return style.internalClass;
        }
		/// <summary>
		/// Gets the class to be applied to an element that represents the internal theme,
		/// the control default theme (Default, Windows7, and the like) and the CssClass for that 
		/// control instance. This may return an empty string and requires the 
		/// HandleAppStylingRender method call to generate CSS text for the stylesheet. 
		/// </summary>
		/// <param name="style">A Style object which holds the name value of the class, usually
		/// passed into the <see cref="WebAgent.InitializeStyle"/> methods. </param>
		/// <returns>A string containing the class of the specified style.</returns>
		public virtual string GetStyleClassString(Style style)
        {
            if (style == null)
                return string.Empty;

            // Theme classes are applied only when app styling or compatibility mode is on;
            // otherwise only the internal class and CssClass are combined.
            string internalClassDefault = (EnableAppStylingResolved || CompatibilityMode) ? style.internalClassDefault : null;
            string internalClass = style.internalClass;
            string cssClass = style.CssClass;

            // Order of the result is always default class, then internal class, then CssClass,
            // with empty parts and their spaces left out.
            if (internalClassDefault == null || internalClassDefault.Length == 0)
            {
                if (internalClass == null || internalClass.Length == 0)
                    return cssClass;

                if (cssClass.Length == 0)
                    return internalClass == null ? string.Empty : internalClass;

                return string.Format(CultureInfo.InvariantCulture, "{0} {1}", internalClass, cssClass);
            }

            if (internalClass == null || internalClass.Length == 0)
            {
                if (cssClass.Length != 0)
                    return String.Format(CultureInfo.InvariantCulture, "{0} {1}", internalClassDefault, cssClass);

                return internalClassDefault;
            }

            if (cssClass.Length == 0)
                return String.Format(CultureInfo.InvariantCulture, "{0} {1}", internalClassDefault, internalClass);

            return String.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", internalClassDefault, internalClass, cssClass);
        }

        /// <summary>
		/// Gets the class to be applied to an element that represents the internal theme,
        /// string. StyleLayout for instance uses this to render with renders within it. The internal classes
        /// are combined with the control theme to produce the value returned by GetStyleClassString.
        /// </summary>
        /// <param name="style">A string containing the class of the specified style.</param>
        /// <returns>Returns a string containing the class to be applied to an element that represents the control theme.</returns>
        public string GetStyleClassString(string style)
        {
            return GetStyleClassString(style, null);
        }

        /// <summary>
        /// Returns the correct style class for a given internal role from the Infragistics stylesheet.
        /// This method may return an empty string and requires the HandleAppStylingRender method
        /// call to generate CSS text for the stylesheet. 
		/// </summary>
        /// <param name="localStyle">A string containing the html class for a control's internal style.</param>
        /// <param name="sharedStyle">A string containing the html class for a control instance's internal style.</param>
        /// <returns>A string containing the html class of the specified parameters.</returns>
        public string GetStyleClassString(string localStyle, string sharedStyle)
        {
            if (sharedStyle == null || sharedStyle.Length == 0)
            {
                // With no shared style only the control-prefixed class is returned, even when
                // localStyle is empty.
                return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}",
                    ((IProvideAppStyling)Control).StylePrefix, StyleSetNameResolved, localStyle);
            }

            // For example set "Blue", shared "Button", local "Header" gives "ig_BlueButton" plus
            // the StylePrefix + "BlueHeader".
            if (localStyle == null || localStyle.Length == 0)
                return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", Prefix, StyleSetNameResolved, sharedStyle);

            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2} {3}{4}{5}",
                Prefix, StyleSetNameResolved, sharedStyle, ((IProvideAppStyling)Control).StylePrefix, StyleSetNameResolved, localStyle);
        }

        /// <summary>
        /// Gets the correct style class for a given internal role from the Infragistics stylesheet. This method may return an empty string and requires the HandleAppStylingRender method
        /// call to generate CSS text for the stylesheet. 
		/// </summary>
        /// <param name="roleIndex">Returns the class of the style role of the StyleInfo property</param>
        /// <returns> The class of the style tole of the StyleInfo property</returns>
        public string GetStyleClassString(int roleIndex)
        {
            Infragistics.WebUI.Shared.AppStyling.RoleInfo[] roleArray = StyleInfo.RoleInfo;
            // Out-of-range indexes give an empty class rather than an exception; negative ones
            // still throw on the array access.
            if (roleIndex >= roleArray.Length)
                return string.Empty;

            Infragistics.WebUI.Shared.AppStyling.RoleInfo role = roleArray[roleIndex];
            string baseRole = StyleInfoCatalog.GetBaseRoleName(role.BaseRoleName);
            return GetStyleClassString(role.RoleName, baseRole);
        }

        public virtual System.Web.UI.HtmlTextWriter HandleInitRender(System.Web.UI.HtmlTextWriter targetWriter)
        {
            // Outside the designer the target writer is returned unchanged, so rendering goes
            // straight to the response.
            if (control == null || !IsDesignMode)
                return targetWriter;

            _targetWriter = targetWriter;
            _stream = new System.IO.MemoryStream();
            _streamWriter = new System.IO.StreamWriter(_stream);
            _htmlWriter = new System.Web.UI.HtmlTextWriter(_streamWriter);
            return _htmlWriter;
        }

        /// <summary>
        /// Must follow HandleInitRender in design mode: it reads the captured output, inlines the
        /// registered styles as style attributes and writes the result to the original writer.
        /// </summary>
        public void HandlePostRender()
        {
            if (control == null || !IsDesignMode)
                return;

            // Cleared so the next design render picks up set name changes made in the designer.
            styleSetName = null;
			ArrayList styles = null;
            if (styleRepo != null)
			    styles = styleRepo.GetControlDesignStyles(control);

            IProvideAppStyling ip = control as IProvideAppStyling;
            if (ip == null || _targetWriter == null)
                return;

            // All three writers are flushed before rewinding, or buffered output would be missing
            // from the text read back.
            _htmlWriter.Flush();
            _streamWriter.Flush();
            _stream.Flush();
            _stream.Seek(0, SeekOrigin.Begin);

			// get locals out of defaults
            if (ip.ParsedStyles == null)
			{
				string cssFile = FullStyleSheetPath;
				string highLevelFile = Path.GetFileName(cssFile);
				string targetFileName = cssFile.Replace(highLevelFile, "ig_shared.css");
				if (WebAgent.designCssFiles == null)
					WebAgent.designCssFiles = new Hashtable();

				ParsedStyleCollection parsedStyles = WebAgent.designCssFiles[targetFileName] as ParsedStyleCollection;
				CSSParser parser;
				if (parsedStyles == null)
				{
					parser = new CSSParser();
					parser.LoadStyleFile(GetSite(control), targetFileName);
					WebAgent.designCssFiles[targetFileName] = parsedStyles = parser.ParsedItems;
				}
				ip.ParsedStyles = new ParsedStyleCollection();
				ip.ParsedStyles.AddRange(parsedStyles);

				parsedStyles = WebAgent.designCssFiles[cssFile] as ParsedStyleCollection;
				if (parsedStyles == null)
				{
					string fileName = cssFile;
					SmartWebControl smart = control as SmartWebControl;
					// Without app styling the SmartWebControl's own CssFile value is parsed, but
					// the result is stored under the resolved path key.
					if (smart != null && !EnableAppStylingResolved) 
						fileName = smart.GetValue("CssFile", string.Empty) as string;

					parser = new CSSParser();
					parser.LoadStyleFile(control as IProvideStyleSheet, GetSite(control), fileName);
					WebAgent.designCssFiles[cssFile] = parsedStyles = parser.ParsedItems;
				}
				ip.ParsedStyles.AddRange(parsedStyles);
			}

			StreamReader sr = new StreamReader(_stream);
            string text = sr.ReadToEnd();

			text = ReplaceCssByInlineStyle(text, styles, ip.ParsedStyles);
            // Registered design styles are cleared after use so the next render does not inline
            // them twice.
            if (styles != null && styles.Count > 0)
                styles.Clear();

            _targetWriter.Write(text);

            _htmlWriter.Close();
            _streamWriter.Close();
            _stream.Close();
        }

        #region app styling resolution methods

        /// <summary>
		/// This method indicates whether the style will be used either from the dll or the file.
        /// </summary>
        public virtual bool EnableAppStylingResolved
        {
            get
            {
                // check if user is dynamically using all style
                IProvideAppStyling provider = control as IProvideAppStyling;
                if (provider == null)
                    return false;

				// Precedence is the control's own setting, then the page control's, then the
				// styling manager; the first one that is set decides.
				if (provider.EnableAppStyling != DefaultableBoolean.NotSet)
					return provider.EnableAppStyling == DefaultableBoolean.True;

				// check the page level
				IProvideAppStyling pageProvider = GetPageControl(control);
				if (pageProvider != null)
				{
					switch (pageProvider.EnableAppStyling)
					{
						case DefaultableBoolean.NotSet:
							break;
						case DefaultableBoolean.True:
							return true;
						default:
							return false;
					}
				}

				// check the manager if we are using all style - either defaultAllStyle file or aspx
                if (styleRepo != null && AppStylingManager != null && AppStylingManager.EnableAppStyling)
                    return true;

                return false;
            }
        }
		
		private string styleSetName;

		/// <summary>
		/// This provides the name of the style set directory set by the web control or the 
		/// style manager. For a given style set name, the plain sheet will be ultraXXCss.css and 
		/// the CS3 sheet will be ultraXXCss3.css.
		/// </summary>
		public virtual string StyleSetNameResolved
		{
			get
			{
				// Cached only after pre-render; before that it is resolved on every read so
				// settings made during the lifecycle still apply.
				if (afterPreRender && styleSetName != null)
					return styleSetName;

				// control setting
				IProvideAppStyling provider = control as IProvideAppStyling;
				string name = provider.StyleSetName;
				if (name != null && name.Length > 0)
				{
					// The name "default" in any case maps to the empty set name, so no set name
					// appears in class names.
					if (name.ToLower(CultureInfo.InvariantCulture).Equals("default"))
						name = string.Empty;

					styleSetName = name;
					return name;
				}

				// page level setting
				IProvideAppStyling pageProvider = GetPageControl(control);
				if (pageProvider != null)
				{
					name = pageProvider.StyleSetName;
					// A page-level name is cached even when empty, but an empty one falls through
					// to the manager, which then replaces it.
					if (name.ToLower(CultureInfo.InvariantCulture).Equals("default"))
						name = string.Empty;

					styleSetName = name;
					if (name.Length > 0)
						return name;
				}

				// final, or last level
				if (styleRepo != null)
					styleSetName = AppStylingManager.StyleSetName;
				else
					styleSetName = string.Empty;

				return styleSetName;
			}
		}
		public  string StyleSetPathResolved
		{
			get
			{
				// control setting
				IProvideAppStyling provider = control as IProvideAppStyling;
				if (provider != null && provider.StyleSetPath != null && provider.StyleSetPath.Length > 0)
					return provider.StyleSetPath;

				// page level setting
				IProvideAppStyling pageProvider = GetPageControl(control);
				if (pageProvider != null)
				{
					string name = pageProvider.StyleSetPath;
					if (name.Length > 0)
						return name;
				}

				// final, or last level
				if (styleRepo != null && AppStylingManager.StyleSetPath != null && AppStylingManager.StyleSetPath.Length > 0)
					return AppStylingManager.StyleSetPath;

				return string.Empty;
			}
		}
		
		private string AppStylePathResolved
        {
            get 
            {
                return GetAppStylePath(false);
            }
        }
		
		public string FullStyleSheetPath
        {
            get
            {
                return GetAppStylePath(true);
            }
        }
		/// <summary>
		/// The webagent resolves appstyling's file load path using a number of levels. 
		/// </summary>
		/// <param name="css">boolean, false if you want appstylepath, true if you want the css file name</param>
		private string GetAppStylePath(bool css)
        {
            // Only the directory form is cached; the full sheet path is always worked out again.
            if (!css && appStylePathResolved != null)
                return appStylePathResolved;

			IProvideAppStyling provider = control as IProvideAppStyling;
			if (provider == null)
				return null;

			SmartWebControl smartControl = control as SmartWebControl;
            // if in smart mode  (or SSC without AppStyling) we use local css if it is local
            if (smartControl != null && !EnableAppStylingResolved)
            {
				// For directory "/styles/" and file "a.css" this gives "/styles//a.css", then
				// "/styles/a.css"; when both are empty the lone "/" becomes "".
				string smartFilePath = smartControl.StyleSheetDirectory + "/" + smartControl.StyleSheetFileName;
				smartFilePath = smartFilePath.Replace("//", "/");

                if (smartFilePath == "/")
                    smartFilePath = "";

				// get the full css or just the directory path
                if (css)
                {
                    if (smartFilePath != null && smartFilePath.Length != 0)
                        return smartFilePath;
                }
                else
                {
                    if (smartFilePath != null && smartFilePath.EndsWith(".css"))
                    {
                        if (smartFilePath.IndexOf('\\') >= 0)
                            smartFilePath = smartFilePath.Replace("\\", "/");

                        int slashPos = smartFilePath.LastIndexOf('/');
                        // Keeps everything through the last slash; a path with no slash gives the
                        // empty string.
                        return smartFilePath.Substring(0, slashPos + 1);
                    }
                }
            }

            string fileName = provider.StyleSetPath;
			// A StyleSetPath naming a .css file is used directly; without any slash it is ignored
			// and resolution continues with the set directory.
			if (fileName != null && fileName.EndsWith(".css"))
            {
				if (fileName.IndexOf('\\') >= 0)
					fileName = fileName.Replace("\\", "/");

				int slashPos = fileName.LastIndexOf('/');
				if (slashPos < 0)
					fileName = null;
				else
				{
					// The directory is locked in only once pre-render has run, so earlier calls
					// cannot fix a path that later settings would change.
					if (appStylePathResolved == null && afterPreRender)
						appStylePathResolved = fileName.Substring(0, slashPos + 1);

					if (css)
						return fileName;

					if (appStylePathResolved != null)
						return appStylePathResolved;

					return fileName.Substring(0, slashPos + 1);
				}
			}

			string pageOrSet = fileName;
			fileName = provider.StyleSheetFileName;
            if (appStylePathResolved != null)
            {
                if (!css)
                    return appStylePathResolved;
                else
                    return appStylePathResolved + fileName;
            }

            #region bug 4268
            // if the control has no style set path, the page level path is used, then the manager's
			if (pageOrSet == null || pageOrSet.Length == 0)
			{
				// page level import
				IProvideAppStyling pageControl = GetPageControl(control);
				if (pageControl != null)
				{
					pageOrSet = pageControl.StyleSetPath;
					if (pageOrSet.Length == 0)
        				pageOrSet = AppStylingManager.StyleSetPath;
                }
                else
					pageOrSet = AppStylingManager.StyleSetPath; // depends on manager to get right default
            }

            // fix ending with forward slash
			if (!pageOrSet.EndsWith("/"))
				pageOrSet += "/";

			// An empty set name maps to the "Default" directory, for example "/ig_res/" +
			// "Default" + "/" + the sheet file name.
			string setName = StyleSetNameResolved;
			if (setName.Length == 0)
				setName = "Default";

			pageOrSet = AppStylingManager.ResolveUrlPath(pageOrSet + setName + '/' + fileName, Control);
			// Marks the result as already resolved so callers skip ResolveClientUrl; this flag is
			// never reset to false.
			urlWasResolvedByAllStyleManager = true;

			if (pageOrSet.IndexOf('\\') >= 0)
				pageOrSet = pageOrSet.Replace("\\", "/");

			int pathSlashPos = pageOrSet.LastIndexOf('/');
				if (appStylePathResolved == null && afterPreRender)
					appStylePathResolved = pageOrSet.Substring(0, pathSlashPos + 1);

            if (css)
                return pageOrSet;
            else
            {
                if (appStylePathResolved != null)
                    return appStylePathResolved;
				else
                {
                    return pageOrSet.Substring(0, pathSlashPos + 1);
                }
            }
            #endregion
        }
		/// <summary>
		/// This method is used to communicate the date from the design-time control to AppStyling. 
		/// </summary>
		/// <param name="enableAppStyling">boolean: enableAppStyling. 
		/// True: Enables all styling, other more specific enableAllStyleXXX properties in the WebAgent may be necessary to
		/// enable all style aspects.
		/// False: Default behavior.</param>
		/// <param name="styleSetName">The name of the style set directory set by the web control or the 
		/// style manager. For a given style set name, the plain sheet will be ultraXXCss.css and 
		/// the CS3 sheet will be ultraXXCss3.css.</param>
		/// <param name="styleSetPath">The path to the location of the corresponding style.</param>
		public void HandleDesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
        {
            IProvideAppStyling ip = control as IProvideAppStyling;
            if (ip != null)
				ip.ParsedStyles = null;

			// The caches are cleared before the manager values change so the next render resolves
			// names and paths from the new settings.
			this.styleSetName = null;
            appStylePathResolved = null;

			if (StyleRepo != null)
			{
				AppStylingManager.EnableAppStyling = enableAppStyling;
				AppStylingManager.StyleSetName = styleSetName;
				AppStylingManager.StyleSetPath = styleSetPath;
			}

			RefreshDesignTimeControl();
		}
		/// <summary>
		/// This method is used by the control developer in the designer to reload the CSS
		/// of the current control. 
		/// </summary>
		public void RefreshDesignTimeControl()
        {
            ISite site = GetSite(control);
            if (site == null)
                return;

            IDesignerHost designerHost = site.GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (designerHost != null)
            {
                Type htype = designerHost.GetType();
                Type controltype = DesignerProxy.GetControlDesignerType();

                // The update is invoked by reflection only when the host is a control designer, so
                // the host type needs no compile-time reference.
                if (controltype.IsAssignableFrom(htype))
                {
                    MethodInfo viewmi = controltype.GetMethod("UpdateDesignTimeHtml",
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                        null, Type.EmptyTypes, null);
                    viewmi.Invoke(designerHost, null);
                }
            }
        }
		/// <summary>
		/// Refreshes css content on all design controls in the page by having them reset
		/// </summary>
		/// <param name="page">The target page</param>
		public void RefreshDesignTimeControls(Page page)
		{
			if (IsDesignMode == false) return;
			Assembly uiDesign = 
				Assembly.LoadWithPartialName(AssemblyRef.Design);
			Type appStyleType = 
				uiDesign.GetType("Infragistics.WebUI.Shared.AppStyling.AppStylingManagerDesign");
			MethodInfo mi = appStyleType.GetMethod("UpdateAllDesignControls",
				BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] { typeof(Page) }, null);
			mi.Invoke(null, new object[] { page });

		}
		/// <summary>
		/// This method overrides the use of the default directory for image access for 
		/// all controls used on a given page, i.e. WebSchedule and WebCalendar. The property is
		/// only used if EnableAllStyle is false.
		/// 
		/// <para></para>
		/// 
		/// This should be the actual physical directory on the server. This property is used by controls 
		/// which must respond to image resolution calls on their own, for instance, the WebCalendar's DayPicker. 
		/// Directories should end with a '/'. TableLayout manages this automatically, rewriting any slash 
		/// variety to '/' and appending a trailing '/' if not supplied.
		/// <seealso cref="Infragistics.WebUI.Shared.WebAgent.ResolveImageUrl(string)"/>
		/// </summary>
		public string ImageDirectoryOverride
        {
            get
            {
                return AppStylingManager.ImageDirectoryOverride;
            }
        }
		/// <summary>
		/// This method is used by most Infragistics controls to resolve a URL for an image.
		/// </summary>
		/// <seealso cref="Infragistics.WebUI.Shared.WebAgent.ResolveImageUrl(string)"/>
		public string ImageDirectoryResolved()
        {
            IProvideAppStyling provider = control as IProvideAppStyling;
            // first Image directory of smartwebcontrol or IProvideAppStyling control takes highest precidence
			if (provider != null && provider.ImageDirectory != null && provider.ImageDirectory.Length > 0)
				return control.Page.ResolveClientUrl(provider.ImageDirectory);

			if (EnableAppStylingResolved == false)
				if (ImageDirectoryOverride != null && ImageDirectoryOverride.Length > 0)
					return control.Page.ResolveClientUrl(ImageDirectoryOverride);

			if (EnableAppStylingResolved == false)
				return control.Page.ResolveUrl(ImageDirectoryDefault);

			return GetAppStylePath(false) + ImageSubDirectoryDefault;
		}
		/// <summary>
		/// This method is used by Infragistics controls that must return an image's Url - this applies 
		/// all of the necessary rules for precedence on the resolution of the image directory, and also 
		/// does basic Url fixing for the image path, e.g. fixing slashes.
		/// </summary>
		public string ResolveImageUrl(string imageUrl)
        {
            if (imageUrl == null || imageUrl.Length == 0)
                return imageUrl;

            // for URIS with protocol  identifiers, absolute paths or relative paths, just take the image path as given
            if (imageUrl.StartsWith("~") || imageUrl.StartsWith("/") || imageUrl.StartsWith("\\") || imageUrl.StartsWith(".") || imageUrl.IndexOf(":") != -1)
                return AppStylingManager.ResolveUrlPath(imageUrl, control);

            string dir = ImageDirectoryResolved();
			// Prevents the directory being added twice when the URL already starts with it.
			if (imageUrl.StartsWith(dir))
				return imageUrl;

			return dir + imageUrl;
		}

		private string ReplaceCssByInlineStyle(string html, ArrayList styles, 
			ParsedStyleCollection parsedStyles)
		{
			// close tag '>' of the smallest element is the 10th char, we don't need to go further
			int length = html.Length;
			// Inputs under 10 characters are returned unchanged, since they cannot hold a tag with
			// a class attribute.
			if (styles == null || length < 10)
				return html;

			int lastSearch = length;
			StringBuilder builder = new StringBuilder(html);
			Hashtable table = GetAllCss(styles, parsedStyles);
			int i, m, ct;
			ArrayList addOrder = new ArrayList();

			// The search runs backwards so inserts into the builder at later offsets never move
			// the positions still to be visited earlier in the text.
			while (length > 7 && (lastSearch = html.LastIndexOf(" class=\"", lastSearch - 10)) > 0)
			{
				int classClose = html.IndexOf('"', lastSearch + 8);
				if (classClose < lastSearch + 8)
					continue;

				int startTag = html.LastIndexOf('<', lastSearch - 2);
				// if < is not available the class attribute is not in a tag
				if (startTag < 0)
					break;

				int closeTag = html.IndexOf('>', classClose, length - classClose);
				// Later searches are limited to the text before this tag, so each tag is handled
				// once.
				length = startTag;
				if (closeTag < startTag)
					continue;

				DesignCssItem item;
				string[] classes = html.Substring(lastSearch + 8, classClose - lastSearch - 8).Split(' ');
				addOrder.Clear();
				ct = 0;

				// sort and get styles that are to be css replaced
				for (i = 0; i < classes.Length; i++)
				{
					if (classes[i].Length == 0)
						continue;

					if ((item = table[classes[i]] as DesignCssItem) == null)
						continue;

					// Insertion sort by Order, giving ascending order: sheet rules come first and
					// registered styles later, so later declarations win.
					int j = ct;
					while (j-- > 0)
					{
						if (((DesignCssItem)addOrder[j]).Order < item.Order)
							break;
					}

					if ((++j) == ct)
						addOrder.Add(item);
					else
						addOrder.Insert(j, item);

					ct++;
				}

				if (ct < 1)
					continue;

				m = html.IndexOf(" style=\"", startTag + 2, closeTag - startTag - 9);
				if (m < startTag)
				{
					// add an empty style attribute
					builder.Insert(lastSearch, " style=\"\"");
					m = lastSearch;
				}

				// Items are inserted at the same position from last to first, which leaves them in
				// ascending Order in the final attribute.
				for (--ct; ct >= 0; ct--)
					builder.Insert(m + 8, ((DesignCssItem)addOrder[ct]).Value);
			}

			return builder.ToString();
		}

		private string FixImageUrl(string css, string cssPath)
		{
			int slength = css.Length;
			int i = slength;
			// Walks the url( occurrences from the end so the replacements do not shift the
			// positions still to be visited.
			while ((i = css.LastIndexOf("url(", i - 4)) > 0)
			{
				int urlClose = css.IndexOf(')', i + 4);
				if (urlClose < i + 2)
					continue;

				string url = css.Substring(i + 4, urlClose - i - 4).Trim(new char[] { ' ', '\'', '"' });
				// if already in the right format we are done
				if (url.StartsWith(cssPath))
					continue;

				bool appStylePath = false;
				if (EnableAppStylingResolved)
				{
					// these are predefined images
					if (url.IndexOf("./images/") == 0)
					{
						url = url.Substring(2);
						appStylePath = true;
					}
						// these need resolution but with the app styling resolved appstylepath rule
					else if (url[0] == '_' || (char.IsLetter(url[0]) && url.IndexOf(':') < 0))
						appStylePath = true;
				}
				else
				{
					// for a UWCxxx control use the image url from the cs2 file
					if (control is SmartWebControl)
					{
						if (url.IndexOf("./images/") == 0)
							url = url.Substring(2);

						if (url.IndexOf(ImageSubDirectoryDefault) == 0)
							appStylePath = true;
					}
				}
				if (appStylePath)
					url = GetAppStylePath(false) + url;
				else
					url = ResolveImageUrl(url);

				css = css.Substring(0, i + 4) + url + css.Substring(urlClose);
			}

			// Double quotes become single quotes so the CSS can sit inside a double-quoted style
			// attribute.
			return css.Replace('"', '\'');
		}
		
		private Hashtable GetAllCss(ArrayList styles, ParsedStyleCollection parsedStyles)
		{
            Hashtable table = new Hashtable();

            // get all part style order
            int ct = 0;
            string css;
			string cssPath = GetAppStylePath(false);

			if (parsedStyles != null)
			{
				foreach (ParsedStyle ps in parsedStyles)
				{
					css = ps.Value;
					if (css == null)
						continue;

					css = css.Trim();
					if (css.Length <= 0)
						continue;

					// The first rule with a given name wins; later duplicates from the parsed
					// sheets are ignored.
					if (!table.Contains(ps.Name))
						table.Add(ps.Name, new DesignCssItem(FixImageUrl(css, cssPath), ct++));
				}
			}

            // get styles registered
			ct += 10; // can not be smaller than any style part in html/css
			int i = -1;
            int length = styles == null ? 0 : styles.Count;
            while (++i < length)
            {
				StyleWrapper wrapper = styles[i] as StyleWrapper;
				if (wrapper == null)
					continue;

				Style style = wrapper.Style;
                StringBuilder builder = new StringBuilder();
                style.AppendStyle(builder, control);
                if (builder.Length == 0)
                    continue;

                css = builder.ToString().Trim();
                if (css.Length <= 0)
                    continue;

                // Order grows with priority: for 4 styles, priority 0 at index 1 gets ct + 1 + 20;
                // Add throws if two registered styles share an internal class or it is already in
                // the table from the sheets.
                table.Add(style.internalClass, new DesignCssItem(FixImageUrl(css, cssPath), ct + i + (wrapper.Priority + 5) * length));
            }

			return table;
        }

		#endregion app styling resolution methods

		internal static AppStylingManager GetRuntimeAppStylingManager()
		{
			CssBuilder rtCssBuilder = CssBuilder.GetRuntimeCssBuilder();
			if (rtCssBuilder == null)
				return null;

			return rtCssBuilder.Asm;
		}

		private ISite GetSite(Control control)
		{
			if (control == null)
				return null;

			ISite site = control.Site;
			try
			{
				// The page site is tried when the control has none, and any exception while
				// reading it leaves the site null.
				if (site == null && control.Page != null)
					site = control.Page.Site;
			}
			catch
			{
			}
			return site;
		}

		/// <summary>
		/// Returns the page level control registered with the AppStylingManager.
		/// </summary>
		/// <param name="control">The control for which to return the page level control</param>
		/// <returns>Returns a PageControl</returns>
		private IProvideAppStyling GetPageControl(Control control)
		{
			// Any failure while getting the manager or its page control is treated as there being
			// no page control.
			try
			{
				AppStylingManager asm = AppStylingManager;
				if (asm == null)
					return null;

				return asm.PageControl;
			}
			catch (Exception)
			{
			}

			return null;
		}

		///<summary>
		///Registers the passed-in WebControl as a page-level IProvideAppStyling control
		///</summary>
		///<param name="control">Returns a control that needs to be registered with the AllStyle Manager</param>
		public void RegisterPageControl(WebControl control)
		{
            AppStylingManager.PageControl = control as IProvideAppStyling;
		}

		#region Control Themes

		bool urlWasResolvedByAllStyleManager = false;

		/// <summary>
		/// Ensures that the registered cascading style sheet url of the WebAgent controlling this control
		/// has a higher priority on the client then styles with the given literalSelector.
		/// </summary>
		/// <param name="cssFile">The URI of the CSS file to use. If the URI is not passed in, the WebAgent 
		/// sets it to the value provided by FullStyleSheetPath</param>	
		public void PrioritizeCssLink(string cssFile)
		{
			if (styleRepo == null)
				return;

			if (string.IsNullOrEmpty(cssFile))
			{
				cssFile = FullStyleSheetPath;
				if (urlWasResolvedByAllStyleManager == false)
					cssFile = Control.Page.ResolveClientUrl(cssFile);

				if (cssFile == null || cssFile.Length == 0)
					return;
			}

			styleRepo.PrioritizeCssLink(cssFile);
		}

		#endregion Control Themes

		private static readonly object pageControlsLock = new object();
	}
	#endregion //WebAgent class

    internal class DesignCssItem
    {
        internal string Value;
        internal int Order;

        internal DesignCssItem(string val, int order)
        {
            // A semicolon is added so several declarations can be joined in one style attribute;
            // an empty value throws here.
            if (val[val.Length - 1] != ';')
                val += ";";

            Value = val;
            Order = order;
        }
    }
}
