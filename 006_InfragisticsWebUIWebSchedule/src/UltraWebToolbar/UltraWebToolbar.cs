namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Linq;
    using System.Text;

    using System.Xml;
    using System.IO;
    using Infragistics.WebUI.Util.Serialization;

    using System.Collections.Specialized;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web;
    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.Shared.AppStyling;
    using Infragistics.Shared.Serialization;
    using Infragistics.WebUI.WebControls;
    using System.Text.RegularExpressions;
    


    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// A client side web control that is virtual analog of a Toolbar as defined in Microsoft Win32 Interface Guidlines
    /// </summary>
    [Infragistics.WebUI.Shared.UltraLicense("UltraWebToolbar")]
    [DefaultProperty("Items")]
    [ToolboxItem(false)]
    [DefaultEvent("ButtonClicked")]
    [Infragistics.WebUI.Design.IntellisenseTargetNamespace("http://schemas.infragistics.com/ASPNET/WebControls/UltraWebToolbar")]
    public class UltraWebToolbar : WebControl, IPostBackEventHandler, IPostBackDataHandler, IUltraLicensedComponent, IProvideAppStyling, IProvideStyleSheet, Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution,
        Infragistics.WebUI.Design.IProvideDesignTimeHtml, Infragistics.WebUI.ISupportPresetSerialization, IUrlResolutionFilter, 
         Infragistics.WebUI.Design.IGetClientSideEvents, IButtonFactory
    {
        /// <summary>
        /// Cached preset filter mask, filled by FilterDocument after the embedded XML resource
        /// loads successfully.
        /// </summary>
        private System.Xml.XmlDocument filterDoc;

        /// <summary>
        /// Loads the embedded preset mask XML on first use and caches it in filterDoc. A missing
        /// resource returns null without caching, so a later call looks again; any exception during
        /// loading is swallowed and the cached value, null if nothing ever loaded, is returned. The
        /// finally block closes the reader and the stream on every path, including the early
        /// return.
        /// </summary>
        System.Xml.XmlDocument ISupportPresetSerialization.FilterDocument {
            get {
                if( this.filterDoc != null ) {
                    return this.filterDoc;
                }
                System.Xml.XmlDocument doc = null;
                System.IO.Stream resourceStream = null;
                System.Xml.XmlTextReader textReader = null;
                try {
                    resourceStream = typeof(UltraWebToolbar).Assembly.GetManifestResourceStream("Infragistics.WebUI.WebSchedule.UltraWebToolbar.UltraWebToolbarPresetMask.xml");
                    if( resourceStream == null ) {
                        return null;
                    }
                    textReader = new System.Xml.XmlTextReader(resourceStream );
                    if( textReader != null ) {
                        doc = new System.Xml.XmlDocument();
                        doc.Load(textReader);
                        
                    }
                    // Reached only when Load did not throw, so a failed parse leaves filterDoc
                    // null and the next access tries again.
                    this.filterDoc = doc;
                }
                catch( System.Exception ) {
                    // ignore and return null
                }
                finally {
                    if(textReader != null ) {
                        textReader.Close();
                    }
                    textReader = null;
                    if( resourceStream != null ) {
                        resourceStream.Close();
                    }
                    resourceStream = null;
                }

                return this.filterDoc;
            }
        }
        
        /// <summary>
        /// The SavePreset and LoadPreset overloads all pass this control to Serializer and differ
        /// only in the destination or source (file path, writer, stream or reader); the reset flag
        /// is forwarded unchanged when loading.
        /// </summary>
        public void SavePreset( string filePath, string name, string desc, PresetType presetType ) {
            Serializer.SavePreset( this, filePath, name, desc, presetType );
        }

        public void SavePreset( TextWriter textWriter, string name, string desc, PresetType presetType ) {
            Serializer.SavePreset( this, textWriter, name, desc, presetType );
        }

        public void SavePreset( Stream stream, string name, string desc, PresetType presetType ) {
            Serializer.SavePreset( this, stream, name, desc, presetType );
        }

        public void LoadPreset( string filePath, bool reset ) {
            Serializer.LoadPreset( this, filePath, reset );
        }

        public void LoadPreset( Stream stream, bool reset ) {
            Serializer.LoadPreset( this, stream, reset );
        }

        public void LoadPreset( TextReader reader, bool reset ) {
            Serializer.LoadPreset( this, reader, reset );
        }

        #region Internal Properties (application styling)

        /// <summary>
        /// Created on first use by Agent. Several members test this field directly instead of
        /// calling Agent, so they see no agent until something has touched Agent; OnInit does so on
        /// every request.
        /// </summary>
        private WebAgent _webAgent;
        /// <summary>
        /// Control handed to the agent in OnInit: the toolbar itself by default, or its
        /// WebNavBar-derived parent once GraduateAgent has run.
        /// </summary>
        private WebControl _controlRegisteredWithAgent;

        /// <summary>
        /// Creates the agent on first access, using the NavToolbar style info when Parent's type
        /// chain contains a type named WebNavBar and the Toolbar style info otherwise. The choice
        /// is fixed after that first access, so Parent has to be set by then for the nav bar case
        /// to be detected.
        /// </summary>
        protected internal WebAgent Agent {
            get {
                if (this._webAgent == null) {
                    if (IsInsideNavBar(Parent)) {
                        this._webAgent = new WebAgent(this, StyleInfoNames.NavToolbar);
                    }
                    else {
                        this._webAgent = new WebAgent(this, StyleInfoNames.Toolbar);
                    }
                }
                return this._webAgent;
            }
        }


        #endregion Internal Properties

        #region IProvideAppStyling members

        /// <summary>
        /// Caches a tri-state in _isAppStyling. The first read after a reset resolves to Active
        /// only when EnableAppStyling is not False, an agent already exists and the agent reports
        /// app styling enabled; every other case resolves to Disabled. OnInit and the
        /// EnableAppStyling setter reset it to Unknown so it is evaluated again.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public bool IsAppStyling {
            get {
                if ( _isAppStyling == AppStylingStatus.Unknown ) {
                    if (this.EnableAppStyling != DefaultableBoolean.False && this._webAgent != null && this._webAgent.EnableAppStylingResolved) {
                        _isAppStyling = AppStylingStatus.Active;
                    }
                    else {
                        _isAppStyling = AppStylingStatus.Disabled;
                    }
                }
                return _isAppStyling == AppStylingStatus.Active;
            }
        }

        /// <summary>
        /// Unknown is 0, the default value of an enum field, so a newly created control starts with
        /// its styling status undetermined.
        /// </summary>
        internal enum AppStylingStatus
        {
            Disabled = -1,
            Unknown = 0,
            Active,
        }

        /// <summary>
        /// Used by OnInit to force IsAppStyling to recompute on the next read.
        /// </summary>
        private void SetIsAppStyling( AppStylingStatus state ) {
            this._isAppStyling = state;
        }
        #endregion

        #region Event Delegates
		/// <summary>
		/// Handler signatures for the four server events; each argument object wraps the button,
		/// group, location or visibility data passed by the matching On... method.
		/// </summary>
		public delegate void ButtonClickedEventHandler(object sender, ButtonEvent be);
		public delegate void LocationChangedEventHandler(object sender, LocationChangedEvent lce);
        public delegate void GroupButtonClickedEventHandler(object sender, GroupButtonEvent e);
		public delegate void VisibleChangingEventHandler(object sender, VisibleChangingEvent vce);
        #endregion Event Delegates

        #region Events
		/// <summary>
		/// Attaching a ButtonClicked or GroupButtonClicked handler also changes the client output:
		/// PostBackButton and PostBackGroupButton report whether a handler exists, and those flags
		/// are written into the init-script properties array.
		/// </summary>
		public event ButtonClickedEventHandler ButtonClicked;
		public event LocationChangedEventHandler LocationChanged;
	    public event GroupButtonClickedEventHandler GroupButtonClicked;
		public event VisibleChangingEventHandler VisibleChanging;
	    #endregion Events

        #region Construction, Destruction

        /// <summary>
        /// Creates an instance of UltraWebToolbar
        /// </summary>
        public UltraWebToolbar()
        {
	        // The license is kept so Dispose can release it and IUltraLicensedComponent.License
	        // can expose it.
	        this.license = LicenseManager.Validate(typeof(UltraWebToolbar), this) as Infragistics.WebUI.Shared.UltraLicense;
            
            // rp holds nearly all toolbar settings and the Items collection; the Items instance is
            // bound to this toolbar and the toolbar style starts with a pointer cursor.
            if (rp == null)
            {
                rp = new RenderProps();
                rp.items = new Items(this);
                rp.toolbarStyle.Cursor = Cursors.Pointer;
            }
            // Back-reference read by rp-based code such as the init-script methods, which reach
            // the toolbar through rp.tbar.
            rp.tbar = this;

            // The toolbar serves as its own style sheet provider through IProvideStyleSheet.
            this.styleSheetProvider = this;

            // Registered with the styling agent by default; GraduateAgent may later replace this
            // with a nav bar parent.
            this._controlRegisteredWithAgent = this;
        }

        /// <summary>
        /// Called before the PreRender phase of the page
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Registers the control for postback data and raise-event calls on every request
            // before any renderer-specific fields are built.
            PreRenderToolbar3(this, e);
            // Agent pre-render styling runs only when app styling resolved to Active.
            if (this.IsAppStyling) {
                this.Agent.HandleAppStylingPreRender();
            }
            if (this.Page != null)
            {
                // The hidden field markup is built only at run time; inside a designer site
                // hiddenField and locationField stay unset.
                if (this.Site == null || !this.Site.DesignMode)
                {
                    // getRenderer also stores its choice in the renderer field on this path, so
                    // Render reuses it.
                    ToolBarRendererBase toolbar = this.getRenderer() as ToolBarRendererBase;
                    if (toolbar is RenderUpLevelToolBar)
                    {
                        string id = this.ClientID;
                        // The hidden input named '<ClientID>_hidden' is the field LoadPostData
                        // reads back on the next postback.
                        this.hiddenField = string.Format("<input type=\"hidden\" name=\"{0}_hidden\" id=\"{0}_hidden\" value=\"\" />", id);
                        // position for moveable toolbars
                        if (this.Movable)
                        {
                            // The current CSS LEFT and TOP, which the Position setter may have
                            // written on a previous postback, seed the position field; missing or
                            // empty values become '0'. The value is written as 'top,left', e.g.
                            // TOP '45px' and LEFT '120px' give '45px,120px'.
                            string left = this.Attributes.CssStyle["LEFT"];
                            string top = this.Attributes.CssStyle["TOP"];
                            left = (left != null && left.Length > 0) ? left : "0";
                            top = (top != null && top.Length > 0) ? top : "0";
                            this.locationField = string.Format("<input type=\"hidden\" name=\"{0}_position\" id=\"{0}_position\" value=\"{1},{2}\" />", id, top, left);
                        }
                    }
                }
            }

            // Registers the shared common script and then the toolbar script, passing the
            // configured file names from rp together with the embedded resource path and the
            // default file name.
            string embeddedResourceJS = JS_EmbeddedResourcePath;

            Infragistics.WebUI.Shared.Util.ClientScript.RegisterCommonScriptResource(this, this.Page, this.rp.JavaScriptFileNameCommon);
            Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude(null, embeddedResourceJS, this.rp.JavaScriptFileName, JS_FileNameDef, this, "IGToolbar", typeof(UltraWebToolbar));
        }

        string Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideControlName()
        {
            return ID; // don't use ClientID cos it's not set yet
        }

        object Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideEvents()
        {
            return this.ClientSideEvents;
        }

        /// <summary>
        /// Creates the control style with a left text alignment
        /// </summary>
        /// <returns>The control style</returns>
        protected override System.Web.UI.WebControls.Style CreateControlStyle() 
        {
            // The toolbar uses its own Style type, created with left text alignment; the cast in
            // ControlStyle depends on this override.
            Style style = new Style();
            style.TextAlign = Infragistics.WebUI.WebSchedule.UltraWebToolbar.TextAlign.Left;
            return style;
        }

        /// <summary>
        /// Provides access to the <see cref="Style" /> object of the toolbar.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Style ControlStyle 
        {
            // Hides the base property to return the toolbar Style; the cast holds because
            // CreateControlStyle creates that type.
            get 
            {
                return (Style)base.ControlStyle;
            }
        }

        /// <summary>
        /// Dispose this instance and clean up any resorces, such as licenses that may have been allocated
        /// to this control
        /// </summary>
        public override void Dispose()
        {
            // Releases the license obtained in the constructor and clears the field, so a second
            // Dispose skips it.
            if (this.license != null) 
            {
                ((System.ComponentModel.License)this.license).Dispose();
                this.license = null;
            }
            base.Dispose();
        }

        Infragistics.WebUI.Shared.UltraLicense IUltraLicensedComponent.License
        {
            get
            {
                return this.license;
            }
        }
        #endregion Construction, Destruction

        #region Properties
        #region Design

        /// <summary>
        /// About
        /// </summary>
        [LocalizedDescription("LD_UltraWebToolbar_P_Aboutgetreturn")]
        [LocalizedCategory("LC_Design")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ParenthesizePropertyName(true)]
        [DesignOnly(true)]
        public object About
        {
            // Design-time placeholder for the About entry in the property grid; it returns null at
            // run time.
            get
            {
                return null;
            }
        }

        #endregion Design

        #region Behavior
        /// <summary>
        /// Gets or sets if the toolbar can be moved by the user
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraWebToolbar_P_Movable")]
        [DefaultValue(false)]
        public bool Movable
        {
            // Movable and the other simple options below read and write rp, so their values are
            // saved with rp's view state and are what the renderers see.
            get
            {
                return rp.Movable;
            }
            set
            {
                rp.Movable = value;
            }
        }

        /// <summary>
        /// reset the Movable property
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetMovable()
        {
            // Each Reset method restores the value named in the matching DefaultValue attribute.
            rp.Movable = false;
        }

        /// <summary>
        /// gets/sets whether or not to merge the styles
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraWebToolbar_P_MergeStyles")]
        [DefaultValue(true)]
        public bool MergeStyles
        {
            get
            {
                return rp.MergeStyles;
            }
            set
            {
                rp.MergeStyles = value;
            }
        }

        /// <summary>
        /// reset merge styles
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetMergeStyles()
        {
            rp.MergeStyles = true;
        }

        /// <summary>
        /// gets/sets whether or not to render anchor tags to give tab navigation support to toolbar
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraWebToolbar_P_RenderAnchors")]
        [DefaultValue(false)]
        public bool RenderAnchors
        {
            get
            {
                return rp.RenderAnchors;
            }
            set
            {
                rp.RenderAnchors = value;
            }
        }

        /// <summary>
        /// reset it
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetRenderAnchors()
        {
            rp.RenderAnchors = false;
        }


        /// <summary>
        /// Gets or sets the default width of all the buttons of a particular
        /// toolbar.  text alignment may cause the length of the buttons not to
        /// be exactly the number specified.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraWebToolbar_P_ItemWidthDefault")]
        [DefaultValue("")]
        public Unit ItemWidthDefault
        {
            get
            {
                return rp.ItemWidthDefault;
            }
            set
            {
                rp.ItemWidthDefault = value;
            }
        }

        /// <summary>
        /// reset it
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetItemWidthDefault()
        {
            // An empty Unit string gives Unit.Empty, matching the declared default of ''.
            rp.ItemWidthDefault = new Unit("");
        }

        /// <summary>
        /// Gets or sets whether or not to have the text fill up the 
        /// remainder of the button, non-horizontally.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraWebToolbar_P_ItemPadding")]
        [DefaultValue(0)]
        public int ItemPadding
        {
            get
            {
                return rp.ItemPadding;
            }
            set
            {
                rp.ItemPadding = value;
            }
        }

        /// <summary>
        /// reset it
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetItemPadding()
        {
            rp.ItemPadding = 0;
        }

        /// <summary>
        /// Gets or sets wether or not to add extra spacing to the right or bottom of 
        /// each button (depending on whether the toolbar is horizontal or vertical)
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraWebToolbar_P_ItemSpacing")]
        [DefaultValue(1)]
        public int ItemSpacing
        {
            get
            {
                return rp.ItemSpacing;
            }
            set
            {
                rp.ItemSpacing = value;
            }
        }

        /// <summary>
        /// reset it
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetItemSpacing()
        {
            rp.ItemSpacing = 1;
        }

        /// <summary>
        /// Gets or sets the text alignment of the toolbar
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(Infragistics.WebUI.WebSchedule.UltraWebToolbar.TextAlign.Left)]
        [LocalizedDescription("LD_UltraWebToolbar_P_TextAlign")]
        public TextAlign TextAlign
        {
            get
            {
                
                // Text alignment lives in ControlStyle rather than rp; Render copies ControlStyle
                // into rp.toolbarStyle before drawing.
                Style s = this.ControlStyle;
                return s.TextAlign;
            }
            set
            {
                Style s = this.ControlStyle;
                s.TextAlign = value;
            }
        }

        /// <summary>
        /// reset it
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetTextAlign()
        {
            this.TextAlign = Infragistics.WebUI.WebSchedule.UltraWebToolbar.TextAlign.Left;
        }

        /// <summary>
        /// Gets or sets the background image that will appear behind all
        /// the toolbar items.  This image will not tile, and if it is smaller
        /// than the toolbar it will be surrounded by the standard toolbar background
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_UltraWebToolbar_P_BackgroundImage")]
        public string BackgroundImage
        {
            get
            {
                Style s = this.ControlStyle;
                return s.BackgroundImage;
            }
            set
            {
                Style s = this.ControlStyle;
                s.BackgroundImage = value;
            }
        }

        /// <summary>
        /// resets the value of the background image
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetBackgroundImage()
        {
            // Resets to the string 'none' rather than to null or an empty string.
            this.BackgroundImage = "none";
        }

        internal bool PostBackButton
        {
            get
            {
                // True when a server ButtonClicked handler is attached; rendered into the client
                // init properties.
                return this.ButtonClicked != null;
            }
        }

        internal bool PostBackGroupButton
        {
            get
            {
                // True when a server GroupButtonClicked handler is attached; rendered into the
                // client init properties.
                return this.GroupButtonClicked != null;
            }
        }
		/// <summary>
		/// Getor or Setor for Enabled.  From WebControl this property is not overridable
		/// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraWebToolbar_P_Enabled")]
        public override bool Enabled
        {
            get
            {   
                return base.Enabled;
            }
            set
            {
                // Disabling snapshots each button's Enabled state (SetItemsEnabled(true) saves),
                // and enabling restores the snapshots (false loads). ResetEnabled sets
                // base.Enabled directly and so restores nothing.
                base.Enabled = value;
				this.SetItemsEnabled(!value);
            }
        }
        /// <summary>
		/// Resets the Enabled property back to true
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetEnabled()
        {
			base.Enabled = true;
		}
		/// <summary>
		/// Saves the enabled state of the passed in button
		/// </summary>
		/// <param name="btn">The TBarButton that will have its Enabled property saved</param>
		private void SaveButtonEnabled(TBarButton btn)
		{
			btn.SaveEnabled();
		}
		/// <summary>
		/// Loads the enabled state of the passed in button
		/// </summary>
		/// <param name="btn">The Enabled property of the TBarButton to load</param>
		private void LoadButtonEnabled(TBarButton btn)
		{
			btn.LoadEnabled();
		}
        /// <summary>
        /// A delegate that points to the button enabled function that will be called
        /// </summary>
        /// <param name="btn">The TBarButton that will have its Enabled property saved or loaded</param>
        private delegate void SnapshotPropertyDelegate(TBarButton btn);
		/// <summary>
		/// Loops through the buttons and calls the corresponding Save or LoadEnabled method
		/// </summary>
		/// <param name="shouldSave">Should we save or load the button Enabled state</param>
		private void SetItemsEnabled(bool shouldSave)
		{
			// Chooses Save or Load once, then applies it to each top-level button and to every
			// button inside each button group; other item types are skipped and a null Items
			// collection does nothing.
			Items items = this.Items;
			if ( items != null)
			{
				SnapshotPropertyDelegate enableButtonMethod = (shouldSave) ? new SnapshotPropertyDelegate(this.SaveButtonEnabled) : new SnapshotPropertyDelegate(this.LoadButtonEnabled);
				for ( int index = 0, items_Count = items.Count; index < items_Count; index++ )
				{
					object obj = items[index];
					if ( obj is TBarButton )
					{
						enableButtonMethod( obj as TBarButton );
					}
					else if (obj is TBButtonGroup)
					{
						TBButtonGroup group = obj as TBButtonGroup;
						CheckItems groupButtons = group.Buttons;
						if ( groupButtons != null )
						{
							for ( int groupIndex = 0, groupButtons_Count = groupButtons.Count; groupIndex < groupButtons_Count; groupIndex++ )
							{
								enableButtonMethod( groupButtons[groupIndex] );
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Gets or sets if it acts as an overlay
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        [LocalizedDescription("LD_UltraWebToolbar_P_OnTop")]
        public bool OnTop
        {
            get
            {
                // First value in the init-script properties array.
                return rp.ontop;
            }
            set
            {
                rp.ontop = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the Toolbar causes validation. Maps to the OnClientClick anchor tags 
        /// that are generated for the buttons.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        [LocalizedDescription("LD_UltraWebToolbar_P_CausesValidation")]
        public bool CausesValidation
        {
            // Also feeds PostBackOptions.PerformValidation in PreRenderToolbar3 and is the last
            // value in the init-script properties array.
            get { return this.rp.CausesValidation; }
            set { this.rp.CausesValidation = value; }
        }

        /// <summary>
        /// reset it
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetOnTop()
        {
            rp.ontop = true;
        }

        /// <summary>
        /// Gets or sets what browser to output written for
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(BrowserTarget.Auto)]
        [LocalizedDescription("LD_UltraWebToolbar_P_BrowserTarget")]
        public BrowserTarget BrowserTarget
        {
            get
            {
                // Auto lets getRenderer inspect the request; DownLevel and UpLevel force the
                // renderer regardless of the browser.
                return rp.browserTarget;
            }
            set
            {
                rp.browserTarget = value;
            }
        }

        /// <summary>
        /// resets the value of the BrowserTarget
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetBrowserTarget()
        {
            rp.browserTarget = BrowserTarget.Auto;
        }

        /// <summary>
        /// Gets or sets the image to use as the moving figure when the
        /// toolbar is moved.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraWebToolbar_P_MovableImage")]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ UrlProperty
        ]
        public string MovableImage
        {
            get
            {
                // Marked UrlProperty, so IsPostSettable keeps posted XML from changing it.
                return rp.MovableImageUrl;
            }
            set
            {
                rp.MovableImageUrl = value;
            }
        }

        /// <summary>
        /// reset it
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetMovableImage()
        {
            rp.MovableImageUrl = null;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Style SelectedStyleMerged
        {
            get
            {
                // With MergeStyles off, returns the stored SelectedStyle object itself; otherwise
                // returns a new copy with DefaultStyle merged in, so callers can change the result
                // without touching rp.
                if (!this.rp.MergeStyles)
                {
                    return this.rp.SelectedStyle;
                }
                Style merged = new Style();
                merged.CopyFrom(rp.SelectedStyle);

                if (this.HasSelectedStyle)
                {
                    merged.MergeWith(rp.DefaultStyle, true);
                }
                return merged;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Style HoverStyleMerged
        {
            get
            {
                // Same pattern as SelectedStyleMerged, applied to HoverStyle.
                if (!this.rp.MergeStyles)
                {
                    return this.rp.HoverStyle;
                }
                Style merged = new Style();
                merged.CopyFrom(rp.HoverStyle);

                if (this.HasHoverStyle)
                {
                    merged.MergeWith(rp.DefaultStyle, true);
                }
                return merged;
            }
        }

        /// <summary>
        /// Gets or sets the default style to apply to the buttons in the toolbar
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_UltraWebToolbar_P_DefaultStyle")]
        [LocalizedCategory("LC_Styles")]
        public Style DefaultStyle
        {
            get
            {
                // Item default style; GlobalCss, the merged hover and selected styles, and the
                // styling agent's Item role all read it.
                return rp.defaultStyle;
            }
            set
            {
                rp.defaultStyle = value;
            }
        }

        private bool HasDefaultStyle
        {
            get
            {
                return rp.DefaultStyle != null;
            }
        }

        /// <summary>
        /// The style to apply when the mouse is hovering over a button that does not have a NotDepressed or Depressed style
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_UltraWebToolbar_P_HoverStyle")]
        [LocalizedCategory("LC_Styles")]
        public Style HoverStyle
        {
            get
            {
                return rp.hoverStyle;
            }
            set
            {
                rp.hoverStyle = value;
            }
        }

        private bool HasHoverStyle
        {
            get
            {
                return rp.HoverStyle != null;
            }
        }

        /// <summary>
        /// Gets or sets the style to apply when a button is selected (ie, pressed)
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_UltraWebToolbar_P_SelectedStyle")]
        [LocalizedCategory("LC_Styles")]
        public Style SelectedStyle
        {
            get
            {
                return rp.selectedStyle;
            }
            set
            {
                rp.selectedStyle = value;
            }
        }

        private bool HasSelectedStyle
        {
            get
            {
                return rp.SelectedStyle != null;
            }
        }

        private string getClsName(string cssClass, string suffix)
        {
            // Uses the style's own CssClass when one is set; otherwise builds a name from ClientID
            // plus a suffix, e.g. ClientID 'tb1' with suffix 'def' gives 'tb1def'.
            return (cssClass == null || 0 >= cssClass.Length) ? this.ClientID + suffix : cssClass;
        }

        internal string GetDefStyleClsName()
        {
            // These three read CssClass directly, so DefaultStyle, HoverStyle and SelectedStyle
            // must be non-null when they are called.
            return getClsName(DefaultStyle.CssClass, "def");
        }

        internal string GetHovStyleClsName()
        {
            return getClsName(HoverStyle.CssClass, "hov");
        }

        internal string GetSelStyleClsName()
        {
            return getClsName(SelectedStyle.CssClass, "sel");
        }
        #endregion Behavior

        #region Javascript
        /// <summary>
        /// Gets or sets the AbsolutePath of the JS file. This will be resolved internally with the UrlResolutionFilter if it is set.
        /// </summary>
        [DefaultValue(null)]
        [LocalizedCategory("LC_JavaScript")]
        [LocalizedDescription("LD_UltraWebToolbar_P_JavaScriptFN")]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string JavaScriptFileName
        {
            get
            {
                return rp.JavaScriptFileName;
            }
            set
            {
                // Assigning exactly this path stores null, the 'not set' marker described on
                // JavaScriptFileNameDefault, so the property reads back as not set.
                if (value == "/ig_webbars2_scripts/ig_webtoolbar.js")
                    rp.JavaScriptFileName = null;
                else
                    rp.JavaScriptFileName = value;
            }
        }

        /// <summary>
        /// Gets or sets the AbsolutePath of the common JS file. This will be resolved internally with the UrlResolutionFilter if it is set.
        /// </summary>
        [DefaultValue(null)]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_JavaScript")]
        [LocalizedDescription("LD_UltraWebToolbar_P_JavaScriptFNCommon")]
        public string JavaScriptFileNameCommon
        {
            get
            {
                return rp.JavaScriptFileNameCommon;
            }
            set
            {
                rp.JavaScriptFileNameCommon = value;
            }
        }
        #endregion Javascript

        #region Appearance

        /// <summary>
        /// The url to prefix to all images used in the toolbar that
        /// are referenced with only a relative path.  If an image is
        /// referenced with an absolute path, then the ImageDirectory
        /// will not be used
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraWebToolbar_P_ImageDirectory")]
        [DefaultValue("./")]
        [UrlProperty
        ]
        public string ImageDirectory
        {
            get
            {
                return rp.ImageDirectory;
            }
            set
            {
                rp.ImageDirectory = value;
            }
        }

        /// <summary>
        /// Default toolbar script file name; JS_EmbeddedResourcePath is the manifest resource name
        /// built from it.
        /// </summary>
        internal const string JS_FileNameDef = "ig_webtoolbar2_2.js";
        internal const string JS_EmbeddedResourcePath = "Infragistics.WebUI.WebSchedule.WebToolbar.js." + JS_FileNameDef;
        internal const string JavaScriptFileNameDefault = null;  // the default value is used to notify that this property has not been set
        internal const string JavaScriptFileNameCommonDef = null;  // the default value is used to notify that this property has not been set

        /// <summary>
        /// reset it
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetImageDirectory()
        {
            // Restores './', the value the DefaultValue attribute declares.
            rp.ImageDirectory = "./";
        }

        internal const string ImageDirectoryDef = null;
        /// <summary>
        /// The collection of buttons which define the contents of the
        /// toolbar.
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_UltraWebToolbar_P_Items")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Items Items
        {
            get
            {
                // Items is owned by rp; its entries are tested by type throughout this class as
                // TBarButton, TBButtonGroup, TBCustom, TBLabel or TBTextBox.
                return rp.items;
            }
        }

        /// <summary>
        /// Gets or sets whether the toolbar is overridden
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsOverriden
        {
            get
            {
                // Only backs a private field; nothing else in this class reads it.
                return isOverriden;
            }
            set
            {
                isOverriden = value;
            }
        }

        #endregion Appearance

        #region Action

        /// <summary>
        /// Object that defines the client-side events you can capture.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraWebToolbar_P_ClientSideEvents")]
        public ClientSideEvents ClientSideEvents
        {
            get
            {
                // Excluded from posted updates by IsPostSettable; its Click, InitializeToolbar,
                // MouseOut, MouseOver and Move handler names are written in that order into the
                // init script.
                return rp.clientSideEvents;
            }
            set
            {
                rp.clientSideEvents = value;
            }
        }

        /// <summary>
        /// When enabled the toolbar writes out markup that makes it 508 compliant. For 508 compliance, 
        /// it is necessary that the postback button and group buttons have their CausesValidation properties set appropriately
        /// since all postbacks in a Section508 compliant environment are caused by anchor tags.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraWebToolbar_P_Section508Compliant")]
        [DefaultValue(false)]
        public bool Section508Compliant
        {
            get
            {
                // Stored in rp like the other behavior options and saved with rp's state.
                return this.rp.Section508Compliant;
            }
            set
            {
                this.rp.Section508Compliant = value;
            }
        }

        /// <summary>
        /// Provides reset support for the Section508Compliance property
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetSection508Compliant()
        {
            this.rp.Section508Compliant = false;
        }

        /// <summary>
        /// View-state key for TabIndex; the getter treats a missing or non-short entry as -1.
        /// </summary>
        private const string TabIndexID = "T_I";

        /// <summary>
        /// Causes the toolbar to render its own anchor tags to acheive tabindex support.
        /// You must set this property if you need tabindex support in the toolbar.
        /// </summary>
        [DefaultValue( (short)-1 )]
        public override short TabIndex
        {
            get
            {
                // Unlike most options, TabIndex is kept in this control's own ViewState rather
                // than in rp.
                object v = ViewState[TabIndexID];
                if( !(v is short) )
                    return (short)-1;
                return (short)v;
            }
            set
            {
                ViewState[TabIndexID] = value;
            }
        }

        /// <summary>
        /// reset it
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetTabIndex()
        {
            // Removing the entry makes the getter fall back to -1.
            ViewState[TabIndexID] = null;
        }

        /// <summary>
        /// Gets or sets the access key that allows you to quickly navigate to the web toolbar that you want to access.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string AccessKey
        {
            get
            {
                // Passes straight through to the base property; only the designer attributes
                // change.
                return base.AccessKey;
            }
            set
            {
                base.AccessKey = value;
            }
        }

        /// <summary>
        /// reset it
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetAccessKey()
        {
            AccessKey = string.Empty;
        }
        #endregion Action
#endregion Properties

#region Private_Methods
        /// <summary>
        /// Returns a renderer for the current toolbar
        /// </summary>
        /// <returns>A tool bar renderer</returns>
        private ToolBarRendererBase getRenderer()
        {
            // Without a page, or inside a designer, the request cannot be inspected: DownLevel
            // forces the down-level renderer and every other target gets up-level. This path
            // returns a new renderer without storing it in the renderer field.
            if ( this.Page == null || ( this.Page != null && this.Page.Site != null && this.Page.Site.DesignMode ) )
            {

                if( this.BrowserTarget == BrowserTarget.DownLevel )
                {
                    this.rp.Browser = "Nav4";
                    return new RenderDownLevelToolbar(this.rp);
                }

                return new RenderUpLevelToolBar(this.rp);
            }

            // The browser data comes from the current request; the user agent is also handed to
            // the chosen renderer at the end.
            string ua = this.Page.Request.UserAgent;
            // varaibles used for inner calculations
            string browser = this.Page.Request.Browser.Browser;
			// The version is split on '.', e.g. '11.0' gives major 11 and minor 0; unparsable
			// parts stay 0, and a version with no minor part is caught as an index error.
			string[] ver = this.Page.Request.Browser.Version.Split('.');
			string platform = this.Page.Request.Browser.Platform;
			int verMajor = 0, verMinor = 0;
			try{verMajor = Convert.ToInt32(ver[0]);}catch(System.ArgumentException){}
			catch(System.FormatException){}
			try{verMinor = Convert.ToInt32(ver[1]);}catch(System.ArgumentException){}
			catch(System.FormatException){}catch(System.IndexOutOfRangeException){}

			// For IE11 we will have to check UserAgent
			// We will consider "IE" as supported up-level browser
            if ( !string.IsNullOrEmpty( ua ) )
            {
                // A 'Trident' token in the user agent marks the browser as 'IE' whatever the
                // reported browser name was.
                if ( ua.IndexOf( "Trident" ) >= 0 )
                {
                    browser = "IE";
                }
                // When the major version is below 5, the digits and dots after 'rv:' replace it:
                // 'rv:11.0)' scans '11.0', stops at ')' and parses 11. More than one character
                // must come before the stop (idx > 1), so a single digit such as 'rv:9)' is left
                // alone.
                if ( verMajor < 5 )
                {
                    int idx = ua.IndexOf( "rv:" );
                    if ( idx >= 0 )
                    {
                        string version = ua.Substring( idx + 3 );
                        idx = -1;
                        while ( ++idx < version.Length )
                        {
                            if (   !Char.IsDigit(version[idx])
                                && ( version[idx] != '.' ) )
                            {
                                break;
                            }
                        }
                        if ( idx > 1 )
                        {
                            double fv;
                            if ( Double.TryParse( version.Substring(0, idx), out fv ) )
                            {
                                verMajor = (int)fv;
                            }
                        }
                    }
                }
            }
            
            // IsIE is a substring test, so any browser name containing 'IE' sets it.
            this.rp.IsIE = ( browser.IndexOf("IE") >= 0 );

            // Other browsers get a key of name plus major and minor digits, e.g. name 'Foo' with
            // version 3.6 gives 'Foo36'; 'IE' on a platform starting with 'Mac' gets 'Mac/IE', and
            // any other 'IE' keeps whatever rp.Browser already held.
            if( browser != "IE" )
            {
                this.rp.Browser = browser + verMajor.ToString() + verMinor.ToString();
            }
            else if( platform.StartsWith("Mac") )
            {
                this.rp.Browser = "Mac/IE";
            }

            // An explicit BrowserTarget overrides the browser check; DownLevel also forces the
            // browser key to 'Nav4'.
            if( this.BrowserTarget == BrowserTarget.DownLevel )
            {
                this.rp.Browser = "Nav4";
                this.renderer = new RenderDownLevelToolbar(this.rp);
            }
            else if( this.BrowserTarget == BrowserTarget.UpLevel )
            {
                this.renderer = new RenderUpLevelToolBar(this.rp);
            }
            else
            {
                // DO NOT USE THE Page.Request.Browser PROPERTIES AT DESIGN-TIME
				if ( this.Page == null || ( this.Page != null && this.Page.Site != null && this.Page.Site.DesignMode ) )
				{
					return this.renderer = new RenderUpLevelToolBar(this.rp);
				}
				else
				{
					// For the Auto target, 'IE' and 'Netscape' need a major version of 5 or more
					// for up-level; the other listed browser names get up-level, and any name not
					// listed gets down-level.
					if(browser=="IE" || browser=="Netscape") {
						if(verMajor >= 5) {
							this.renderer = new RenderUpLevelToolBar(this.rp);
						} else {
							this.renderer = new RenderDownLevelToolbar(this.rp);
						}
					}
					else if(browser=="Firefox" || browser.IndexOf("Safari")!=-1 || browser.IndexOf("Chrome")!=-1 || browser.IndexOf("Opera")!=-1 )
					{
						this.renderer = new RenderUpLevelToolBar(this.rp);
					}
					else
					{
						this.renderer = new RenderDownLevelToolbar(this.rp);
					}
				}
            }

            // The chosen renderer receives the raw user agent string.
            this.renderer.UserAgent = ua;

            return this.renderer;
        }

        internal RenderDtdType DocumentType
        {
            get
            { 
                return this.documentType;
            }
        }

        /// <summary>
        /// Classifies the page DOCTYPE from the text of the first LiteralControl: the page's first
        /// control, or the first child of a MasterPage when the page is wrapped in one. The result
        /// stays Unknown without such a literal, becomes DefaultMissing when the literal has no
        /// '&lt;!DOCTYPE html', and becomes Other for any public identifier not recognised below.
        /// </summary>
        internal void IdentifyDocumentType(System.Web.UI.Page p)
        {
            this.documentType = RenderDtdType.Unknown;

            LiteralControl lit = null;
            if (p != null)
            {
                if (p.Controls != null && p.Controls.Count > 0)
                {
                    if (p.Controls[0] is MasterPage)
                    {
                        // Assumes the master page has at least one child control.
                        lit = p.Controls[0].Controls[0] as LiteralControl;
                    }
                    else
                    {
                        lit = p.Controls[0] as LiteralControl;
                    }
                    if (lit != null)
                    {
                        string page = lit.Text;
                        // Both the page text and each search string are lowercased, so all
                        // matching ignores case.
                        int i = page.ToLower().IndexOf("<!DOCTYPE html".ToLower());
                        if (i > -1)
                        {
                            // The '-//W3C//DTD ' marker is searched from the DOCTYPE onward; it is
                            // 12 characters long, hence idx + 12 in the searches below.
                            int idx = page.ToLower().IndexOf("-//W3C//DTD ".ToLower(), i);
                            if (idx > -1)
                            {
                                int j = -1;

                                // xhtml
                                j = page.ToLower().IndexOf("XHTML 1.0".ToLower(), idx + 12);
                                if (j > -1)
                                {
                                    // 'XHTML 1.0' and 'HTML 4.01' are each 9 characters, so j + 9
                                    // searches after the version text; e.g. '-//W3C//DTD XHTML 1.0
                                    // Transitional//EN' yields Xhtml10Transitional, while Strict
                                    // or any other XHTML 1.0 variant yields Other.
                                    if (page.ToLower().IndexOf("Transitional".ToLower(), j + 9) != -1)
                                    {
                                        this.documentType = RenderDtdType.Xhtml10Transitional;
                                    }
                                    else if (page.ToLower().IndexOf("Strict".ToLower(), j + 9) != -1)
                                    {
                                        this.documentType = RenderDtdType.Other;
                                    }
                                    else
                                    {
                                        // old behavior:
                                        this.documentType = RenderDtdType.Other;
                                    }
                                    return;
                                }

                                // html 4.01
                                j = page.ToLower().IndexOf("HTML 4.01".ToLower(), idx + 12);
                                // For HTML 4.01, Transitional and Frameset are checked first; any
                                // remaining '//' after the version, as in '-//W3C//DTD HTML
                                // 4.01//EN', is taken as Strict.
                                if (j > -1)
                                {
                                    if (page.ToLower().IndexOf("Transitional".ToLower(), j + 9) != -1)
                                    {
                                        this.documentType = RenderDtdType.Html40Transitional;
                                    }
                                    else if (page.ToLower().IndexOf("Frameset".ToLower(), j + 9) != -1)
                                    {
                                        this.documentType = RenderDtdType.Html40Frameset;
                                    }
                                    else if (page.ToLower().IndexOf("//".ToLower(), j + 9) != -1)
                                    {
                                        this.documentType = RenderDtdType.Html40Strict;
                                    }
                                    else
                                    {
                                        // old behavior:
                                        this.documentType = RenderDtdType.Other;
                                    }
                                    return;
                                }

                                // default
                                this.documentType = RenderDtdType.Other;
                            }
                            else
                            {
                                // old behavior:
                                this.documentType = RenderDtdType.Other;
                            }
                        }
                        else   // no doctype on the page
                        {
                            this.documentType = RenderDtdType.DefaultMissing;
                        }
                    }
                }
            }
        }
#endregion Private_Methods

		#region Protected_Methods_Hiding
		/// <summary>
		/// Pre render the toolbar
		/// </summary>
		/// <param name="sender">The object that triggered the event</param>
		/// <param name="e">Event arguments</param>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method should not be used from applications.")]
        public void PreRenderToolbar( object sender, EventArgs e)
		{
			// Public entry that OnLoad attaches to Page.SaveStateComplete; it forwards to
			// PreRenderToolbar2.
			this.PreRenderToolbar2(sender,e);
		}

		/// <summary>
		/// Pre-render the toolbar
		/// </summary>
		/// <param name="sender">The object that triggered the event</param>
		/// <param name="e">Event arguments</param>
		private void PreRenderToolbar2(object sender, EventArgs e)
		{
			// Runs after view state has been saved, so items removed here change only what is
			// rendered, not the state already saved for this request.
			if (this.Page == null) return;

            // The document type is detected here, before rendering, so renderers can read
            // DocumentType.
            this.IdentifyDocumentType(this.Page);

            if ( this.renderer == null )
            {
                // Chooses a renderer only if none was chosen earlier in this request.
                this.renderer = this.getRenderer();
            }

			// Empty TBCustom items are collected first and removed afterwards, because removing
			// from Items while enumerating it would break the foreach.
			ArrayList removeItems = new ArrayList();
			foreach (object item in this.Items)
			{
				if ( item is TBCustom )
				{
					TBCustom obj = (TBCustom) item;
					if ( obj.Children.Count == 0 )
					{
						removeItems.Add( obj );
					}
				}
			}

			if ( removeItems != null )
			{
				foreach ( TBCustom item in removeItems )
				{
					this.Items.Remove( item );
				}
			}
		}

		/// <summary>
		/// Pre-render the toolbar
		/// </summary>
		/// <param name="sender">The object that triggered the event</param>
		/// <param name="e">Event arguments</param>
		private void PreRenderToolbar3(object sender, EventArgs e)
		{   
			// RegisterRequiresRaiseEvent makes the page call this control's RaisePostBackEvent,
			// and RegisterRequiresPostBack makes it call LoadPostData even though no form field is
			// named after the control's UniqueID.
			this.Page.RegisterRequiresRaiseEvent(this);
			this.Page.RegisterRequiresPostBack(this);
            
			// The returned reference is discarded; requesting it makes the page emit its postback
			// script, with validation following CausesValidation.
			PostBackOptions options = new PostBackOptions(this, "");
			options.PerformValidation = this.CausesValidation;
			this.Page.ClientScript.GetPostBackEventReference(options);
		}
		#endregion Protected_Methods_Hiding

		#region Protected_Methods_Overrides
		/// <summary>
		/// Render the toolbar
		/// </summary>
		/// <param name="output">An HTML text writer to write output to</param>
		protected override void Render(HtmlTextWriter output)
		{
			// Render falls back to choosing a renderer when neither pre-render step did.
			if ( this.renderer == null )
			{
				this.renderer = this.getRenderer();
			}

			// copy toolbarStyle from ControlStyle
			this.rp.toolbarStyle.CopyFrom( this.ControlStyle );
			// ControlStyle was copied into rp.toolbarStyle first because the renderer reads the
			// toolbar style from rp.
			this.renderer.Render( output );
		}
		#endregion Protected_Methods_Overrides

		#region Protected_Methods_EventFire

        /// <summary>
        /// Fires the GroupButtonClicked event
        /// </summary>
        /// <param name="group">The group that has a button checked</param>
		/// <param name="button">The group's button</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2")]
        protected virtual void OnGroupButtonClicked(TBButtonGroup group, TBarButton button)
		{
		    // Raised from RaisePostBackEvent and RaisePostDataChangedEvent; derived classes can
		    // override it to act before or instead of the event.
		    if ( GroupButtonClicked != null )
				GroupButtonClicked(this, new GroupButtonEvent(group, button));
		}

		/// <summary>
		/// Fires the ButtonClicked event
		/// </summary>
		/// <param name="button">The button that was pressed</param>
		/// <param name="bDepressed">Was the button pressed or--in the case of a toggle button--
		/// depressed</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected virtual void OnButtonClicked(TBarButton button, bool bDepressed)
		{
		    // Raised for standalone buttons; bDepressed is true for DOWN and, in post-data
		    // reporting, the button's Selected value.
		    if ( ButtonClicked != null )
				ButtonClicked(this, new ButtonEvent(button, bDepressed));
		}

		/// <summary>
		/// Fires the LocationChanged event
		/// </summary>
		/// <param name="newLocation">The new location of the toolbar</param>
		protected virtual void OnLocationChanged(Point newLocation)
		{
		    // Raised only from RaisePostDataChangedEvent when a position was posted.
		    if ( LocationChanged != null )
				LocationChanged(this, new LocationChangedEvent(newLocation));
		}

        /// <summary>
        /// Fires the VisibleChanging event
        /// </summary>
        /// <param name="source">The button that is changing visibility</param>
        /// <param name="proposedVisibility">New visibility</param>
        /// <returns>True if the event was not cancelled</returns>
		internal bool OnVisibleChanging( TBarButton source, bool proposedVisibility )
		{
			// Returns true when no handler is attached or no handler set Cancel; a cancelling
			// handler makes the result false.
			bool result = true;
		    if ( VisibleChanging != null )
		    {
                VisibleChangingEvent vce = new VisibleChangingEvent(source, proposedVisibility);
                VisibleChanging( this, vce);
                result = !vce.Cancel;
		    }
			return result;
		}
#endregion Protected_Methods_EventFire

		#region Private_Implementation
		/// <summary>
		/// Gets a reference to the TBarButton that has an id equal to the passed-in id
		/// </summary>
		/// <param name="id">The id of the Tbar button to find</param>
		/// <returns>The button associated with the passed-in id</returns>
		private TBarButton getButtonFromID(string id)
		{
		    // The third '_' segment is the item index, e.g. 'A_B_3' selects Items[3]; GetClientID
		    // turns '_' into 'x', so the client id part adds no extra segments. A non-button at
		    // that index throws InvalidCastException.
		    string[] idSplit = id.Split('_');
			return (TBarButton)this.Items[short.Parse(idSplit[2])];
		}

		/// <summary>
		/// Gets a reference to the TBarButton that has an id equal to the passed-in id
		/// </summary>
		/// <param name="id">The id of the Tbar button to find</param>
		/// <returns>The button associated with the passed-in id</returns>
		private TBarButton getGroupButtonFromID(string id)
		{
		    // A fourth segment picks the button inside the group, e.g. 'A_B_3_1' gives button 1 of
		    // the group at Items[3].
		    string[] idSplit = id.Split('_');
			TBButtonGroup tb = (TBButtonGroup)this.Items[short.Parse(idSplit[2])];
			return tb.Buttons[short.Parse(idSplit[3])];
		}
		#endregion Private_Implementation

		#region IPostBackEventHandler Members

		/// <summary>
		/// Fires the necessary events based on whether a button was pressed
		/// </summary>
		/// <param name="eventArgument">The data that tells us which event occured and which button did it</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void RaisePostBackEvent(string eventArgument)
		{
		    // The argument is colon-separated: 'id:GROUP:UP' or 'id:GROUP:DOWN' for group buttons,
		    // 'id:UP' or 'id:DOWN' for standalone buttons. Split never produces null entries, so
		    // the null test always passes once two parts exist.
		    string[] args = eventArgument.Split(':');
			if (args[0] != null && args[1] != null)
			{
			    switch (args[1])
				{
					// Group clicks are ignored unless the group's postChangeState is Off. UP on a
					// toggle button clears the group's selection while UP on a plain button
					// selects it, and DOWN always selects it; GroupButtonClicked fires after the
					// selection is updated.
					case "GROUP" :
					{
						TBarButton button = getGroupButtonFromID(args[0]);
						if (button == null)
							break;
						TBButtonGroup group = (TBButtonGroup)button.Parent;
						if (group == null ||
							group.postChangeState != PostChange.Off)
							break;
						switch (args[2])
						{
							case "UP" :
							{
								if (button.ToggleButton)
									group.SelectedButton = null;
								else
									group.SelectedButton = button;
							}
							break;
							case "DOWN" :
							{
								group.SelectedButton = button;
							}
							break;
						}
						if (this.GroupButtonClicked != null)
							this.OnGroupButtonClicked(group, button);
					}
						break;
					// Buttons inside a group are not handled here, nor toggle buttons whose
					// postChangeState is not Off; UP clears Selected and reports the button as not
					// depressed.
					case "UP" :
					{
						TBarButton button = getButtonFromID(args[0]);
						if (button == null)
							break;
						if ((button.Parent is TBButtonGroup) ||
							(button.ToggleButton &&
							button.postChangeState != PostChange.Off))
							break;
						button.Selected = false;
						if (this.ButtonClicked != null)
							this.OnButtonClicked(button, false);
					}
						break;
					case "DOWN" :
					{
						TBarButton button = getButtonFromID(args[0]);
						if (button == null)
							break;
						if ((button.Parent is TBButtonGroup) ||
							(button.ToggleButton &&
							button.postChangeState != PostChange.Off))
							break;
						// DOWN marks only toggle buttons as Selected but always reports the button
						// as depressed.
						if (button.ToggleButton)
							button.Selected = true;
						if (this.ButtonClicked != null)
							this.OnButtonClicked(button, true);
					}
						break;
				}
			}
		}
		#endregion IPostBackEventHandler Members

		#region IPostBackDataHandler Interface Methods

        /// <summary>
        /// <see cref="System.Web.UI.IPostBackDataHandler.RaisePostDataChangedEvent"/> documentation
        /// </summary>
        public virtual void RaisePostDataChangedEvent()
        {
			// (-11111, -11111) is the field's initial value, and only the Position setter changes
			// it, during LoadPostData; LocationChanged fires only when both coordinates differ
			// from it.
			if (this.postChangePosition.X != -11111 && this.postChangePosition.Y != -11111)
                this.OnLocationChanged(this.postChangePosition);

			// When the toolbar's postChangeState is On, each item not Off is reported: a group
			// whose own state is On raises GroupButtonClicked for its first button that is not
			// Off, and a standalone button raises ButtonClicked with its Selected value.
			if (this.postChangeState == PostChange.On)
			{
				foreach (object obj in this.Items)
				{
					if (obj is TBObject && ((TBObject)obj).postChangeState != PostChange.Off)
					{
						if (obj is TBButtonGroup)
						{
							if (((TBObject)obj).postChangeState == PostChange.On)
							{
								foreach (TBarButton button in ((TBButtonGroup)obj).Buttons)
								{
									if (button.postChangeState != PostChange.Off)
									{
										this.OnGroupButtonClicked((TBButtonGroup)obj, button);
										break;
									}
								}
							}
						}
						else if (obj is TBarButton)
							this.OnButtonClicked((TBarButton)obj, ((TBarButton)obj).Selected);
					}
				}
			}
		}

        /// <summary>
        /// <see cref="System.Web.UI.IPostBackDataHandler.LoadPostData"/> documentation
        /// </summary>
        [SuppressMessage("Microsoft.Security.Xml", "CA3057:DocumentElementMustMatchSpecifiedType", Justification="Structure of serialized data is well known.")]
        public bool LoadPostData(string postDataKey, NameValueCollection values) 
        {
			// Reads the '<ClientID>_hidden' field written out in OnPreRender; a value of 0 or 1
			// characters counts as nothing posted.
			string postedData = values[this.ClientID+"_hidden"];

			if (postedData != null && postedData.Length > 1)
			{
				XmlDocument xmldoc = new XmlDocument();
				// With XmlResolver null, external resources referenced by the posted XML are not
				// fetched.
				xmldoc.XmlResolver = null;
				try
				{
                    // Before URL-decoding, each '%25' followed by two hex digits becomes an XML
                    // character reference '&#x..;', so the XML parser yields the character itself
                    // instead of UrlDecode leaving a literal '%..' sequence.
                    string data = Regex.Replace(postedData, "%25([0-9A-Fa-f]{2})", "&#x${1};");
                    string postedData2 = HttpUtility.UrlDecode(data).Trim();
					// ignore any XML errors that could occur
					xmldoc.LoadXml(postedData2);
				}
                catch (XmlException)
				{
					// Malformed XML is treated as no change and no changed event is requested.
					return false;
				}
                if (xmldoc.HasChildNodes)
                {
                    // postChangeValidate is On only for the duration of ProcessXmlData, marking
                    // property sets made from posted data.
                    this.postChangeValidate = PostChange.On;

                    // The root element's attributes and child elements map onto this toolbar's own
                    // properties.
                    XmlNode xnodes = xmldoc.FirstChild;
                    ProcessXmlData(xnodes, this);

                    this.postChangeValidate = PostChange.Off;
                    // Returning true makes the page call RaisePostDataChangedEvent later in the
                    // request.
                    return true;
                }
			}
			return false;
		}

        /// <summary>
        /// Applies posted XML to an object graph recursively. List targets are indexed by the
        /// number in each child element's name; other targets get their attributes assigned to
        /// same-named properties through TypeDescriptor, and their child elements recurse into the
        /// current value of the same-named property. Names matching no property, and properties
        /// rejected by IsPostSettable, are skipped, and a null node or target does nothing.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        private static void ProcessXmlData(XmlNode node, object obj) 
        {
			if (node == null || obj == null)
			{
				return;
			}

			if (obj is IList)
			{
				foreach (XmlNode child in node.ChildNodes)
				{
					// The index is the text from the first digit onward, e.g. element 'Item12'
					// gives 12; names with no digit, a tail that is not a number such as 'a1b', or
					// an index outside the list are ignored.
					string name = child.Name;
					int indexStart = -1;
					int length = (name == null) ? 0 : name.Length;
					while (++indexStart < length)
					{
						if (char.IsDigit(name, indexStart))
						{
							break;
						}
					}
					if (indexStart < length)
					{
						try
						{
							indexStart = Convert.ToInt32(name.Substring(indexStart));
						}
						catch(ArgumentException)
						{
							indexStart = -1;
						}
						catch(FormatException)
						{
							indexStart = -1;
						}

						if (indexStart >= 0 && indexStart < ((IList)obj).Count)
							ProcessXmlData(child, ((IList)obj)[indexStart]);
					}
				}
				return;
			}

			if (node.Attributes != null)
			{
                // A new GUID string stands in for '+' during UrlDecode, which would otherwise turn
                // it into a space; e.g. 'a+b%20c' comes out as 'a+b c'.
                string addP = Guid.NewGuid().ToString("N");

				foreach (XmlAttribute at in node.Attributes)
				{
					PropertyDescriptor pd = TypeDescriptor.GetProperties(obj).Find(at.Name, false);
					if (pd != null && IsPostSettable(pd))
					{
                        string s = at.Value;
                        s = s.Replace("+", addP);
                        object val = HttpUtility.UrlDecode(s).Replace(addP, "+");

						// The string goes through the property's TypeConverter when it accepts
						// strings; without such a conversion the raw string is assigned only to
						// object-typed properties and the attribute is otherwise skipped.
						if (pd.Converter.CanConvertFrom(typeof(string)))
						{
							val = pd.Converter.ConvertFromString((string)val);
						}
						else if (pd.PropertyType != typeof(object))
						{
							continue;
						}
						pd.SetValue(obj, val);
					}
				}
			}

			if (node.ChildNodes != null)
			{
				foreach (XmlNode child in node.ChildNodes)
				{
					// Child elements name a property whose current value is updated in place, such
					// as DefaultStyle or Items; the property itself is not replaced.
					PropertyDescriptor pd = TypeDescriptor.GetProperties(obj).Find(child.Name, false);
					if (pd != null && IsPostSettable(pd))
					{
						ProcessXmlData(child, pd.GetValue(obj));
					}
				}
			}
		}

		private static bool IsPostSettable(PropertyDescriptor pd)
		{
			// Posted XML may not set URL properties, properties with a designer editor (file
			// paths, the style set name), or ClientSideEvents, so script file paths and client
			// handler names stay as configured on the server.
			return pd.Attributes[typeof(UrlPropertyAttribute)] == null
				&& pd.Attributes[typeof(EditorAttribute)] == null
				&& !typeof(ClientSideEvents).IsAssignableFrom(pd.PropertyType);
		}
		#endregion IPostBackDataHandler Members

		#region Internal Properties

		/// <summary>
		/// Internal sets the position of the toolbar when the toolbar is moved by the end user 
		/// </summary>
		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Position
		{
			// The getter always returns empty; the setter is reached through posted XML, since
			// Position passes IsPostSettable.
			get { return string.Empty; }
			set
            {

				// Values shorter than 3 characters, 'NaN', or without an 'i' separator are
				// ignored.
				if (value == null || value.Length < 3 ||
					value.Length == 3 && value == "NaN")
				{
					return;
				}

				// The value is 'XiY', e.g. '120i45' gives x 120 and y 45; an unparsable part
				// returns before anything changes.
				string[] position = value.Split('i');
				if(position.Length<2)
				{
					return;
				}

				int x = 0, y = 0;
				try
				{
					x = Convert.ToInt32(position[0]);
				}catch(ArgumentException){return;}
				catch(FormatException){return;}

				try
				{
					y = Convert.ToInt32(position[1]);
				}catch(ArgumentException){return;}
				catch(FormatException){return;}

				// The point is recorded so RaisePostDataChangedEvent fires LocationChanged, and
				// the CSS makes the toolbar render at that absolute spot, e.g. LEFT '120px' and
				// TOP '45px'.
				this.postChangePosition.X = x;
				this.postChangePosition.Y = y;

				this.Attributes.CssStyle["LEFT"] = x.ToString() + "px";
				this.Attributes.CssStyle["TOP"] = y.ToString() + "px";
				this.Attributes.CssStyle["POSITION"] = "absolute";

		    }
		}

        /// <summary>
        /// Returns the given string - or a modified version of it - in order
        /// to guarantee that it is a valid HTML element id. This method is public
        /// since it is also used by the UltraWebTab and UltraWebSplitter controls.
        /// </summary>
        /// <param name="candidateID">Proposed id for the element.</param>
        /// <returns>A valif id for the HTML element.</returns>
        /// <remarks>
        /// <para style="padding-bottom: 0.5em;"><b>This method is public for supporting the UltraTab
        /// and UltraSplitter controls. It is unlikely that you will have to use it directly in your
        /// applications.</b></para>
        /// </remarks>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string GetClientID(string candidateID)
        {
            // Replaces '$', '_' and ':' with 'x', e.g. 'ctl00$Main$tb_1' becomes
            // 'ctl00xMainxtbx1', so the result contains none of the separators that
            // getButtonFromID splits on.
            candidateID = candidateID.Replace('$', 'x');
            return candidateID.Replace('_', 'x').Replace(':', 'x');
        }

        /// <summary>
        /// Overrides the ClientID property so one may have server controls
        /// nested inside eachother and still make each uniquely identifiable.
        /// For example make a tabstrip inside a tabstrip without getting
        /// duplicate control ids.
        /// </summary>
        public override string ClientID
        {
			get 
			{
				// Computed from UniqueID on first read and then cached in the clientID field for
				// the control's lifetime.
				if (this.clientID == null)
				{
					this.clientID = UltraWebToolbar.GetClientID(this.UniqueID);
				}
				return this.clientID;
			}
        }
		#endregion Internal Properties

        #region View State Hooks

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override void TrackViewState()
        {
            // rp tracks changes together with the control, so values set after this point are
            // included in its saved state.
            base.TrackViewState();
            ((IStateManager)this.rp).TrackViewState();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override object SaveViewState()
        {
            object baseState = base.SaveViewState();
            object rpState;

            // Only on a request that is not a postback: each selected top-level button, and each
            // group's selected button, has Selected assigned true again before rp's state is
            // saved.
            if (this.Page != null && !this.Page.IsPostBack)
            {
                foreach (object obj in this.Items)
                {
                    TBarButton btn = obj as TBarButton;
                    if (btn == null && obj is TBButtonGroup)
                        btn = ((TBButtonGroup)obj).SelectedButton;

                    if (btn != null && btn.Selected)
                        btn.Selected = true; // ensure this gets saved as selected
                }
            }
            
            // The saved state is a three-slot array of base, rp and ControlStyle state, a layout
            // LoadViewState depends on; when all three are null nothing is saved.
            rpState = ((IStateManager)this.rp).SaveViewState();
            Style style = this.ControlStyle;
            object stylestate = ((IStateManager)style).SaveViewState();
            
            if(baseState != null || rpState != null || stylestate != null)
            {
                object[] state = new Object[3];
                state[0] = baseState;
                state[1] = rpState;
                state[2] = stylestate;
                return state;
            }
            return null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override void LoadViewState(object savedState)
        {
            // Items is read before rp's state loads; afterwards each TBCustom pair at the same
            // index gets the Tag of the entry now in Items.
            Items viewStateItems = this.Items;

            object baseState = null;
            object[] state = null;
            if (savedState != null)
            {
                state = (object[])savedState;
                // Any other array length throws, because the slots are read by position.
                if (state.Length != 3)
                    throw new ArgumentException(SR.GetString("LE_V2_Exception_3"));
                baseState = state[0];
            }
            
            base.LoadViewState(baseState);

            if (state?[1] != null)
                ((IStateManager)this.rp).LoadViewState(state[1]);
            if (state?[2] != null)
                ((IStateManager)this.ControlStyle).LoadViewState(state[2]);

            for (int index = 0, length = viewStateItems.Count; index < length; index++)
            {
                if (viewStateItems[index] is TBCustom && this.Items[index] is TBCustom)
                {
                    TBCustom tbc = viewStateItems[index] as TBCustom;
                    tbc.Tag = (this.Items[index] as TBCustom).Tag;
                }
            }

            // Once state is loaded, rp re-links its contents to this toolbar, and then a
            // registered container is told loading finished.
            this.rp.setReferences(this);

            if(this.loadViewStateListener != null)
                this.loadViewStateListener.ViewStateLoaded();
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IToolbarContainer LoadViewStateListener
        {
            set
            {
                // Only containers that are also licensed components are kept as listeners, but any
                // non-null container is still passed to GraduateAgent, which hands styling
                // registration to a WebNavBar-derived parent.
                if(value as IUltraLicensedComponent != null)
                    this.loadViewStateListener = value; // only listen to licenced containers

                if (value != null)
                {
                    this.GraduateAgent(value as Control);
                }
            }
        }

        #endregion

        #region IButtonFactory Members
        private IButtonFactoryPlugIn buttonFactory;

        /// <summary>
        /// Reports no cache when no factory plug-in is set.
        /// </summary>
        bool IButtonFactory.HasCache
        {
            get
            {
                if (this.buttonFactory == null)
                    return false;
                return this.buttonFactory.HasCache;
            }
        }

        /// <summary>
        /// Without a plug-in the factory builds plain TBarButton instances; with one, creation is
        /// delegated to it entirely.
        /// </summary>
        ITBarButton IButtonFactory.Create()
        {
            if (this.buttonFactory == null)
            {
                TBarButton btn = new TBarButton();
                return btn;
            }
            return this.buttonFactory.Create();
        }

        ITBarButton IButtonFactory.Create(string text)
        {
            if (this.buttonFactory == null)
            {
                TBarButton btn = new TBarButton(text);
                return btn;
            }
            return this.buttonFactory.Create(text);
        }

        ITBarButton IButtonFactory.Create(string key, bool useCache)
        {
            if (this.buttonFactory != null)
            {
                return this.buttonFactory.Create(key, useCache);
            }
            else
            {
                TBarButton btn = new TBarButton();
                // Keys beginning with '#cache:' are not stored as the button key when no plug-in
                // handles caching.
                if (!key.StartsWith("#cache:"))
                {
                    btn.Key = key;
                }
                return btn;
            }
        }

        IButtonFactoryPlugIn IButtonFactory.FactoryMethod
        {
            // Setting the plug-in switches every later Create call to it; null restores plain
            // construction.
            set { this.buttonFactory = value; }
        }

        #endregion IButtonFactory Members

        #region Methods for Rendering Designtime Html

        /// <summary>
        /// Called when control is intialized
        /// </summary>
        /// <param name="e">The event arguments</param>
        protected override void OnInit(EventArgs e)
        {
            // ValidateOwners runs before items get their view lifetime; cached CSS strings, parsed
            // styles and the styling status are cleared so each request recomputes them, and only
            // after that is the agent, created on first use, given the registered control.
            base.OnInit(e);
            this.ValidateOwners();
            this.HasNotInitialized = false;
            this.Items.InitializeLifetime(ItemLifetime.View);
            this.cssStrings = null;
            this.SetIsAppStyling(AppStylingStatus.Unknown);
            this.globalCssRendered = false;
            this.parsedStyles = null;

            this.Agent.HandleAppStylingOnInit(this._controlRegisteredWithAgent);
        }

        #region Methods for Registering Child Agents

        /// <summary>
        /// Walks the control's runtime type and its base types looking for a simple type name of
        /// 'WebNavBar'; a null control gives false.
        /// </summary>
        private bool IsInsideNavBar(Control parentControl) {
            bool returnValue = false;
            if (parentControl != null) {
                Type controlType = parentControl.GetType();
                bool found = false;
                while (controlType != typeof(object) && !found) {
                    if (controlType.Name == "WebNavBar") {
                        returnValue = true;
                        found = true;
                    }
                    else {
                        controlType = controlType.BaseType;
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Only a parent found by IsInsideNavBar replaces the control registered with the agent.
        /// </summary>
        private void GraduateAgent(Control parentControl) {
            if (parentControl != null) {
                if (IsInsideNavBar(parentControl)) {
                    this._controlRegisteredWithAgent = parentControl as WebControl;
                }
            }
        }


        #endregion

        /// <summary>
        /// Called when control is loaded
        /// </summary>
        /// <param name="e">The event arguments</param>
        protected override void OnLoad(EventArgs e)
        {
            // Repeats the owner check at load, then hooks SaveStateComplete so the removal of
            // empty custom items happens after view state is saved.
            this.ValidateOwners();
            base.OnLoad(e);
            if (this.Page != null)
            {
                this.Page.SaveStateComplete += new EventHandler(this.PreRenderToolbar);
            }
        }

        /// <summary>
        /// Validate owners of all my items to fix an optimizing bug.
        /// </summary>
        private void ValidateOwners()
        {
            // Each TBCustom item gets this page and is added to Controls if absent, making it part
            // of the control tree; when it has child controls, each of its Children also gets the
            // page.
            for (int j = 0; j < this.Items.Count; j++)
            {
                object sy = this.Items[j];
                if (sy is TBCustom)
                {
                    TBCustom myItem = (TBCustom)sy;
                    myItem.Page = this.Page;
                    if (!this.Controls.Contains(myItem))
                        this.Controls.Add(myItem);

                    if (myItem.HasControls())
                    {
                        for (int i = 0; i < myItem.Children.Count; i++)
                        {
                            myItem.Children[i].Page = this.Page;
                        }
                    }
                }
            }
        }

        string Infragistics.WebUI.Design.IProvideDesignTimeHtml.GetDesignTimeHtml()
        {
            // The design-time provider is created once, and styles are initialized at that moment
            // so the first design-time HTML already reflects app styling.
            if (this.dthp == null)
            {
                this.dthp = new DesignTimeHtmlProvider(this);
                ((IProvideAppStyling)this).InitializeStyles();
            }
            return ((Infragistics.WebUI.Design.IProvideDesignTimeHtml)this.dthp).GetDesignTimeHtml();
        }

        #endregion

        #region Methods for Rendering COS Initialization Script

        /// <summary>
        /// Get the value of the WebToolBar.Items collection as a JavaScript array
        /// </summary>
        /// <param name="s">A StringBuilder to render script into.</param>
        /// <param name="terminationChar">Enter an optional termination character to append to the rendered string, </param>
        /// or pass an empty character if you don't need it.
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string RenderInitScriptItems(StringBuilder s, char terminationChar)
        {
            // Writes '[item0,item1,...]' using the up-level renderer's item formatter for every
            // item, then the optional terminator, where '\0' means none. The return value is the
            // whole builder, including any text it held before.
            s.Append("[");
            for (int j = 0; j < this.rp.tbar.Items.Count; j++)
            {
                s.Append(RenderUpLevelToolBar.RenderItemProps(this.rp, null, this.rp.tbar.Items[j], ""));
                if (j < this.rp.tbar.Items.Count - 1) 
                    s.Append(",");
            }
            s.Append("]");

            if (terminationChar != '\0')
            {
                s.Append(terminationChar);
            }

            return s.ToString();
        }

        /// <summary>
        /// Write out the JavaScript array that contains all of the
        /// properties of the property bag that we pass to InitScript.
        /// </summary>
        /// <param name="s">A StringBuilder to render script into.</param>
        /// <param name="terminationChar">Enter an optional termination character to append to the rendered string, </param>
        /// or pass an empty character if you don't need it.
        /// <returns>The rendered js property array</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string RenderInitScriptProps(StringBuilder s, char terminationChar)
        {
            // Order is OnTop, Enabled, PostBackButton, PostBackGroupButton, CausesValidation,
            // lowercased; e.g. a toolbar on top, enabled, with a ButtonClicked handler, no group
            // handler and validation on gives '[true,true,true,false,true]'.
            s.Append("[");
            s.Append(this.rp.ontop.ToString().ToLower() + ",");
            s.Append(this.rp.tbar.Enabled.ToString().ToLower() + ",");
            s.Append(this.rp.tbar.PostBackButton.ToString().ToLower() + ",");
            s.Append(this.rp.tbar.PostBackGroupButton.ToString().ToLower() + ",");
            s.Append(this.rp.tbar.CausesValidation.ToString().ToLower() );
            s.Append("]");

            if (terminationChar != '\0')
            {
                s.Append(terminationChar);
            }

            return s.ToString();
        }

        /// <summary>
        /// Get the client side events of the toolbar as a JavaScript array
        /// </summary>
        /// <param name="s">A StringBuilder to render script into.</param>
        /// <param name="terminationChar">Enter an optional termination character to append to the rendered string, </param>
        /// or pass an empty character if you don't need it.
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string RenderInitScriptEvents(StringBuilder s, char terminationChar)
        {
            // Five quoted handler names in the fixed order Click, InitializeToolbar, MouseOut,
            // MouseOver, Move, followed by the optional terminator.
            s.Append("[");
            s.Append("\"" + this.rp.ClientSideEvents.Click + "\",");
            s.Append("\"" + this.rp.ClientSideEvents.InitializeToolbar + "\",");
            s.Append("\"" + this.rp.ClientSideEvents.MouseOut + "\",");
            s.Append("\"" + this.rp.ClientSideEvents.MouseOver + "\",");
            s.Append("\"" + this.rp.ClientSideEvents.Move + "\"");
            s.Append("]");

            if (terminationChar != '\0')
            {
                s.Append(terminationChar);
            }

            return s.ToString();
        }

        /// <summary>
        /// Builds "'clientId',[props],[items],[events]" in one builder; the helper return values
        /// are ignored because each helper appends to that same builder.
        /// </summary>
        private string RenderInitScriptArguments()
        {
            System.Text.StringBuilder scriptArguments = new StringBuilder(1024);

            scriptArguments.Append("'");
            scriptArguments.Append(this.rp.tbar.ClientID);
            scriptArguments.Append("',");
            this.RenderInitScriptProps(scriptArguments, ',');
            this.RenderInitScriptItems(scriptArguments, ',');

            scriptArguments.Append("[");
            scriptArguments.Append("\"" + this.rp.ClientSideEvents.Click + "\",");
            scriptArguments.Append("\"" + this.rp.ClientSideEvents.InitializeToolbar + "\",");
            scriptArguments.Append("\"" + this.rp.ClientSideEvents.MouseOut + "\",");
            scriptArguments.Append("\"" + this.rp.ClientSideEvents.MouseOver + "\",");
            scriptArguments.Append("\"" + this.rp.ClientSideEvents.Move + "\"");
            scriptArguments.Append("]");

            return scriptArguments.ToString();
        }

        #endregion

        System.Web.UI.IUrlResolutionService IUrlResolutionFilter.UrlResolutionFilter
        {
            get
            {
                // Stored for the IUrlResolutionFilter interface; this class only keeps and returns
                // it.
                return this._UrlResolutionFilter;
            }
            set
            {
                this._UrlResolutionFilter = value;
            }
        }

        #region IProvideAppStyling implementation
        [LocalizedCategoryAttribute("LC_AppStyling")]
        [LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_EnableAppStyling")]
        [DefaultValue(Infragistics.WebUI.Shared.DefaultableBoolean.NotSet)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)]
        public Infragistics.WebUI.Shared.DefaultableBoolean EnableAppStyling
        {
            get
            {
                // Stored in ViewState, so it is kept across postbacks without going through rp.
                object obj = this.ViewState[EnableAppStylingID];
                if (obj is Infragistics.WebUI.Shared.DefaultableBoolean)
                {
                    return (Infragistics.WebUI.Shared.DefaultableBoolean)obj;
                }
                else
                {
                    return Infragistics.WebUI.Shared.DefaultableBoolean.NotSet;
                }
            }
            set
            {
                // NotSet is stored by removing the key, so the getter's fallback supplies it;
                // every set also clears cssStrings and resets the styling status so IsAppStyling
                // recomputes.
                if (value == Infragistics.WebUI.Shared.DefaultableBoolean.NotSet && this.ViewState[EnableAppStylingID] != null)
                {
                    this.ViewState.Remove(EnableAppStylingID);
                }
                else
                {
                    this.ViewState[EnableAppStylingID] = value;
                }
                this.cssStrings = null;
                this._isAppStyling = AppStylingStatus.Unknown;
            }
        }

        /// <summary>
        /// ViewState keys for the app-styling properties.
        /// </summary>
        private const string EnableAppStylingID = "A3";
        
        [LocalizedCategoryAttribute("LC_AppStyling")]
        [LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_StyleSetName")]
        [DefaultValue("")]
        [Editor("Infragistics.WebUI.Design.StyleSetNameEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string StyleSetName
        {
            get
            {
                object obj = this.ViewState[StyleSetNameID];
                if (obj is string)
                {
                    return (string)obj;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                // An unchanged value returns early and keeps parsedStyles; a change drops
                // parsedStyles so styles are parsed again, and an empty name removes the key.
                if (this.StyleSetName == value)
                    return;

                this.parsedStyles = null;
                if (value == string.Empty && this.ViewState[StyleSetNameID] != null)
                {
                    this.ViewState.Remove(StyleSetNameID);
                }
                else
                {
                    this.ViewState[StyleSetNameID] = value;
                }
            }
        }

        private const string StyleSetNameID = "B5";

        [LocalizedCategoryAttribute("LC_AppStyling")]
        [LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_StyleSetPath")]
        [DefaultValue("")]
        public string StyleSetPath
        {
            get
            {
                object obj = this.ViewState[StyleSetPathID];
                if (obj is string)
                {
                    return (string)obj;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                // Same rules as StyleSetName: no-op when unchanged, otherwise parsedStyles is
                // dropped and an empty path removes the key.
                if (this.StyleSetPath == value)
                    return;

                this.parsedStyles = null;
                if (value == string.Empty && this.ViewState[StyleSetPathID] != null)
                {
                    this.ViewState.Remove(StyleSetPathID);
                }
                else
                {
                    this.ViewState[StyleSetPathID] = value;
                }
            }
        }

        private const string StyleSetPathID = "C5";

        /// <summary>
        /// Fixed style sheet file name reported through both IProvideAppStyling and
        /// IProvideStyleSheet; both setters throw.
        /// </summary>
        private const string DefaultStyleSheetFileName = "ig_toolbar.css";

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        string IProvideAppStyling.StyleSheetFileName
        {
            get { return UltraWebToolbar.DefaultStyleSheetFileName; }
            set { throw new NotSupportedException(); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        ParsedStyleCollection IProvideAppStyling.ParsedStyles
        {
            get { return this.parsedStyles; }
            set { this.parsedStyles = value; }
        }

        // Local variables
        private IProvideStyleSheet styleSheetProvider;
        private AppStylingStatus _isAppStyling;

        // Serializable local variables
        internal ParsedStyleCollection parsedStyles;

        /// <summary>
        /// Reset to false in OnInit on every request.
        /// </summary>
        internal bool globalCssRendered;

        /// <summary>
        /// Cleared in OnInit and whenever EnableAppStyling is set.
        /// </summary>
        internal string[] cssStrings;

        private const string StylePrefixStr = "igtb_";

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string StylePrefix
        {
            // Fixed prefix; assigning StylePrefix throws NotSupportedException.
            get { return StylePrefixStr; }
            set { throw new NotSupportedException(); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        void IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
        {
            // Design-time refresh is handled entirely by the agent.
            this.Agent.HandleDesignRefresh(enableAppStyling, styleSetName, styleSetPath);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        string IProvideAppStyling.ResolveImageUrl(string url)
        {
            // Without an agent the url is returned unchanged; this path does not create one.
            if (this._webAgent == null) {
                return url;
            }
            return this.Agent.ResolveImageUrl(url);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string IProvideAppStyling.StyleSetPathResolved
        {
            get {
                // Reading this creates the agent if it does not exist yet.
                return this.Agent.StyleSetPathResolved;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        void IProvideAppStyling.InitializeStyles()
        {
            // Runs only with an existing agent and active app styling. Order matters: toolbar
            // roles are registered before item styles, and item classes are received last because
            // their merge reads the toolbar class names set by ReceiveGlobalClassesFromRepository.
            if (this._webAgent != null && this.IsAppStyling) {
                this.Agent.HandleAppStylingInitializeStyles();
                SendGlobalStylesToRepository(this.Agent, this);
                SendItemStylesToRepository(this.Agent, this.Items);
                ReceiveGlobalClassesFromRepository(this.Agent, this);
                ReceiveItemClassesFromRepository(this.Agent, this.Items);
            }
        }

        /// <summary>
        /// Registers each style the button defines, with a role name and a parent role: the default
        /// under 'Item', hover and pressed under 'Button'; the numeric arguments are passed through
        /// as given.
        /// </summary>
        private static void InitializeButtonStyle(WebAgent agent, TBarButton btn) {
            if (btn.HasDefaultStyle) {
                agent.InitializeStyle(btn.DefaultStyle, "Button", "Item", 7);
            }
            if (btn.HasHoverStyle) {
                agent.InitializeStyle(btn.HoverStyle, "ButtonHover", "Button", 17);
            }
            if (btn.HasSelectedStyle) {
                agent.InitializeStyle(btn.SelectedStyle, "ButtonPressed", "Button", 27);
            }
        }

        /// <summary>
        /// Reads back the class string the agent assigned to each style the button has; a style the
        /// button lacks leaves that class name as it was.
        /// </summary>
        private static void ReceiveButtonClass(WebAgent agent, TBarButton btn) {
            if (btn.HasDefaultStyle) {
                btn.DefaultClassName = agent.GetStyleClassString(btn.DefaultStyle);
            }
            if (btn.HasHoverStyle) {
                btn.HoverClassName = agent.GetStyleClassString(btn.HoverStyle);
            }
            if (btn.HasSelectedStyle) {
                btn.SelectedClassName = agent.GetStyleClassString(btn.SelectedStyle);
            }
        }

        /// <summary>
        /// Registers the eight toolbar-level styles under their roles: control, item default,
        /// button, label, text box, separator, selected and hover.
        /// </summary>
        private static void SendGlobalStylesToRepository(WebAgent agent, UltraWebToolbar toolbar) {
            if (toolbar == toolbar._controlRegisteredWithAgent) {
                agent.InitializeStyleRole(toolbar.ControlStyle, StyleInfoRoles.Default);
                agent.InitializeStyleRole(toolbar.DefaultStyle, StyleInfoRoles.Item);
                agent.InitializeStyleRole(toolbar.ButtonStyle, StyleInfoRoles.Button);
                agent.InitializeStyleRole(toolbar.LabelStyle, StyleInfoRoles.Label);
                agent.InitializeStyleRole(toolbar.TextBoxStyle, StyleInfoRoles.TextBox);
                agent.InitializeStyleRole(toolbar.SeparatorStyle, StyleInfoRoles.Separator);
                agent.InitializeStyleRole(toolbar.SelectedStyle, StyleInfoRoles.ItemSelected);
                agent.InitializeStyleRole(toolbar.HoverStyle, StyleInfoRoles.ItemHover);
            }
            else {
                agent.InitializeStyleRole(toolbar.ControlStyle, StyleInfoRoles.Default);
                agent.InitializeStyleRole(toolbar.DefaultStyle, StyleInfoRoles.Item);
                agent.InitializeStyleRole(toolbar.ButtonStyle, StyleInfoRoles.Button);
                agent.InitializeStyleRole(toolbar.LabelStyle, StyleInfoRoles.Label);
                agent.InitializeStyleRole(toolbar.TextBoxStyle, StyleInfoRoles.TextBox);
                agent.InitializeStyleRole(toolbar.SeparatorStyle, StyleInfoRoles.Separator);
                agent.InitializeStyleRole(toolbar.SelectedStyle, StyleInfoRoles.ItemSelected);
                agent.InitializeStyleRole(toolbar.HoverStyle, StyleInfoRoles.ItemHover);
            }
        }

        /// <summary>
        /// Buttons inside groups are registered one by one; labels and text boxes register only a
        /// default style, and entries that are not TBObject are skipped.
        /// </summary>
        private static void SendItemStylesToRepository(WebAgent agent, Items toolbarItems) {
            for (int index = 0, indexLimit = toolbarItems.Count; index < indexLimit; index++) {
                TBObject tbObject = toolbarItems[index] as TBObject;
                if (tbObject == null) {
                    continue;
                }
                if (tbObject is TBButtonGroup) {
                    TBButtonGroup group = (TBButtonGroup) tbObject;
                    for (int buttonIndex = 0, buttonIndexLimit = group.Buttons.Count; buttonIndex < buttonIndexLimit; buttonIndex++) {
                        InitializeButtonStyle(agent, group.Buttons[buttonIndex]);
                    }
                }
                else if (tbObject is TBarButton) {
                    InitializeButtonStyle(agent, (TBarButton) tbObject);
                }
                else if (tbObject is TBLabel) {
                    TBLabel label = (TBLabel) tbObject;
                    if (label.HasDefaultStyle) {
                        agent.InitializeStyle(label.DefaultStyle, "Label", "Item", 7);
                    }
                }
                else if (tbObject is TBTextBox) {
                    TBTextBox textBox = (TBTextBox) tbObject;
                    if (textBox.HasDefaultStyle) {
                        agent.InitializeStyle(textBox.DefaultStyle, "TextBox", "Item", 7);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the agent's class string for each toolbar-level style; the item merge step reads
        /// these fields.
        /// </summary>
        private static void ReceiveGlobalClassesFromRepository(WebAgent agent, UltraWebToolbar toolbar) {
            toolbar.ControlClassName = agent.GetStyleClassString(toolbar.ControlStyle);
            toolbar.DefaultClassName = agent.GetStyleClassString(toolbar.DefaultStyle);
            toolbar.ButtonClassName = agent.GetStyleClassString(toolbar.ButtonStyle);
            toolbar.LabelClassName = agent.GetStyleClassString(toolbar.LabelStyle);
            toolbar.TextBoxClassName = agent.GetStyleClassString(toolbar.TextBoxStyle);
            toolbar.SeparatorClassName = agent.GetStyleClassString(toolbar.SeparatorStyle);
            toolbar.SelectedClassName = agent.GetStyleClassString(toolbar.SelectedStyle);
            toolbar.HoverClassName = agent.GetStyleClassString(toolbar.HoverStyle);
        }

        /// <summary>
        /// Builds a space-separated class list that starts with the item's classes and appends each
        /// global class not yet present; nulls count as empty. E.g. item null, base 'b', derived
        /// 'c': the list is ['', 'b', 'c'], the builder grows to '  b c', and the trimmed result is
        /// 'b c'.
        /// </summary>
        private static string ExtractMergedItemClass(string itemBaseClass, string globalBaseClass, string globalDerivedClass) {
            itemBaseClass = itemBaseClass == null ? "" : itemBaseClass;
            globalBaseClass = globalBaseClass == null ? "" : globalBaseClass;
            globalDerivedClass = globalDerivedClass == null ? "" : globalDerivedClass;

            // create list interface in order to execute .Contains() method
            IList itemBaseClasses = new ArrayList(itemBaseClass.Split(' '));
            string[] globalBaseClassAndDerivedClass = string.Format("{0} {1}", globalBaseClass, globalDerivedClass).Split(' ');
            StringBuilder builder;
            for (int index = 0, indexLimit = itemBaseClasses.Count; index < indexLimit; index++) {
                string trimEmUp = itemBaseClasses[index] as string;
                if (trimEmUp != null) {
                    trimEmUp = trimEmUp.Trim();
                    itemBaseClasses[index] = trimEmUp;
                }
            }

            // Each global name is trimmed before the duplicate check, so surrounding spaces do not
            // create repeats.
            for (int index = 0; index < globalBaseClassAndDerivedClass.Length; index++) {
                string classToAdd = globalBaseClassAndDerivedClass[index].Trim();
                if (!itemBaseClasses.Contains(classToAdd)) {
                    itemBaseClasses.Add(classToAdd);
                }
            }

            builder = new StringBuilder(itemBaseClass);
            foreach (string classToAdd in itemBaseClasses) {
                builder.Append(' ');
                // The presence test is a substring search over the text built so far.
                if (builder.ToString().Contains(classToAdd) == false) {
                    builder.Append(classToAdd);
                }
            }

            return builder.ToString().Trim();
        }

        /// <summary>
        /// The four-argument form joins both derived lists with a space and merges them as one
        /// derived list.
        /// </summary>
        private static string ExtractMergedItemClass(string itemBaseClass, string globalBaseClass, string globalDerivedClass, string globalDerivedClass2) {
            globalDerivedClass = globalDerivedClass == null ? "" : globalDerivedClass;
            globalDerivedClass2 = globalDerivedClass2 == null ? "" : globalDerivedClass2;

            return ExtractMergedItemClass(itemBaseClass, globalBaseClass, string.Format("{0} {1}", globalDerivedClass, globalDerivedClass2));
        }

        /// <summary>
        /// A button's default classes merge the toolbar default and button classes; hover and
        /// selected add their own toolbar class plus the button and default classes.
        /// </summary>
        private static void MergeItemClassesWithGlobals(TBarButton btn, UltraWebToolbar toolbar) {
            btn.DefaultClassName = ExtractMergedItemClass(btn.DefaultClassName, toolbar.DefaultClassName, toolbar.ButtonClassName);
            btn.HoverClassName = ExtractMergedItemClass(btn.HoverClassName, toolbar.HoverClassName, toolbar.ButtonClassName, toolbar.DefaultClassName);
            btn.SelectedClassName = ExtractMergedItemClass(btn.SelectedClassName, toolbar.SelectedClassName, toolbar.ButtonClassName, toolbar.DefaultClassName);
        }

        private static void MergeItemClassesWithGlobals(TBLabel label, UltraWebToolbar toolbar) {
            // A label merges the toolbar default and label classes.
            label.DefaultClassName = ExtractMergedItemClass(label.DefaultClassName, toolbar.DefaultClassName, toolbar.LabelClassName);
        }

        private static void MergeItemClassesWithGlobals(TBTextBox textBox, UltraWebToolbar toolbar) {
            // A text box merges the toolbar default and text box classes.
            textBox.DefaultClassName = ExtractMergedItemClass(textBox.DefaultClassName, toolbar.DefaultClassName, toolbar.TextBoxClassName);
        }

        /// <summary>
        /// Merges use tbObject.ToolBar, the item's owning toolbar, for the global class names;
        /// labels and text boxes without a default style start from an empty class.
        /// </summary>
        private static void ReceiveItemClassesFromRepository(WebAgent agent, Items toolbarItems) {
            for (int index = 0, indexLimit = toolbarItems.Count; index < indexLimit; index++) {
                TBObject tbObject = toolbarItems[index] as TBObject;
                if (tbObject == null) {
                    continue;
                }
                if (tbObject is TBButtonGroup) {
                    TBButtonGroup group = (TBButtonGroup) tbObject;
                    for (int buttonIndex = 0, buttonIndexLimit = group.Buttons.Count; buttonIndex < buttonIndexLimit; buttonIndex++) {
                        ReceiveButtonClass(agent, group.Buttons[buttonIndex]);
                        MergeItemClassesWithGlobals(group.Buttons[buttonIndex], tbObject.ToolBar);
                    }
                }
                else if (tbObject is TBarButton) {
                    ReceiveButtonClass(agent, (TBarButton)tbObject);
                    MergeItemClassesWithGlobals((TBarButton)tbObject, tbObject.ToolBar);
                }
                else if (tbObject is TBLabel) {
                    TBLabel label = (TBLabel) tbObject;
                    label.DefaultClassName = label.HasDefaultStyle ? agent.GetStyleClassString(label.DefaultStyle) : "";
                    MergeItemClassesWithGlobals(label, tbObject.ToolBar);
                }
                else if (tbObject is TBTextBox) {
                    TBTextBox textBox = (TBTextBox) tbObject;
                    textBox.DefaultClassName = textBox.HasDefaultStyle ? agent.GetStyleClassString(textBox.DefaultStyle) : "";
                    MergeItemClassesWithGlobals(textBox, tbObject.ToolBar);
                }
            }
        }
    #endregion // IProvideAppStyling implementation

        #region IProvideImageDirectoryResolution Members

        string Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution.ImageDirectoryResolved
        {
            get
            {
                // Resolves ImageDirectory against this control through the shared client-script
                // helper.
                return Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(this.ImageDirectory, this);
            }
        }

        string Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution.ImageDirectory
        {
            get 
            {
                return this.ImageDirectory; 
            }
        }

        string Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution.ResolveImageUrl(string url)
        {
            // With app styling active the agent resolves every url. Otherwise null or empty is
            // returned as is, urls starting with '~' or '.' or an empty ImageDirectory go to
            // ResolveUrl, and other urls are first offered to GetEmbeddedImage and then joined to
            // the resolved directory.
            if (this.IsAppStyling) {
                return this.Agent.ResolveImageUrl(url);
            }
            else
            {
                if (url == null || url.Length == 0)
                    return url;

                string retVal = url;

                string imgDir = this.ImageDirectory;

                char ch = retVal[0];

                if (imgDir != null && imgDir.Length > 0 && ch != '~' && ch != '.')
                {
                    //---------  1. Chk if Embedded Image
                    retVal = this.GetEmbeddedImage(url);

                    if (retVal != null)
                        return retVal;

                    //---------  2. Resolve image
                    imgDir = Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(imgDir, this);

                    // Backslashes become slashes and one leading '/' is dropped before joining,
                    // e.g. url '\icons\a.gif' with resolved directory D gives D + 'icons/a.gif'.
                    retVal = url.Replace("\\", "/");

                    if (retVal[0] == '/')
                        retVal = retVal.Substring(1);

                    return imgDir + retVal;
                }
                else
                {
                    return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(url, this);
                }
            }
        }

        string Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution.ResolveImageResourceUrl(string path)
        {
            // Without a page no resource URL can be built, so the path is returned as given.
            if (this.Page == null)
                return path;
			return Infragistics.WebUI.Shared.Util.ClientScript.GetWebResourceUrl(this.Page, this.GetType(), path);
        }

		string Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution.ResolveImageResourceUrl(Type type, string path)
		{
            if (this.Page == null)
                return path;
			// Same as the overload above but resolves the resource against the given type instead
			// of this control's type.
			return Infragistics.WebUI.Shared.Util.ClientScript.GetWebResourceUrl(this.Page, type, path);
		}

        /// <summary>
        /// Allows a derived class to supply the url of an image to use in place of the original image.
        /// </summary>
        /// <param name="imageUrl">Path of the original image url.</param>
        /// <returns>String of the new image url, or null to resolve the original image.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual string GetEmbeddedImage(string imageUrl)
        {
            // The base version returns null, so every relative image goes through ImageDirectory
            // unless a derived class supplies a replacement.
            return null;
        }

        #endregion

        #region IProvideStyleSheet Members

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        string IProvideStyleSheet.StyleSheetFileName
        {
            get { return UltraWebToolbar.DefaultStyleSheetFileName; }
            set { throw new NotSupportedException(); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        string IProvideStyleSheet.StyleSheetDirectory
        {
            // The style sheet directory is the StyleSetPath value; assigning it through this
            // interface throws.
            get { return StyleSetPath; }
            set { throw new NotSupportedException(); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        ParsedStyleCollection IProvideStyleSheet.ParsedStyles
        {
            get { return this.parsedStyles; }
            set { this.parsedStyles = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        string IProvideStyleSheet.GetResourceCssInternal(string cssStyleSheetName)
        {
            // No embedded CSS is supplied through this interface.
            return null;
        }

        #endregion

        #region Desktop Only Miscellaneous Properties
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_UltraWebToolbar_P_ButtonStyle")]
        [LocalizedCategory("LC_Styles")]
        public Style ButtonStyle
        {
            get
            {
                // Button, label, text box and separator styles are registered with the styling
                // agent as toolbar-level roles, and their class names end up in the matching
                // ...ClassName fields.
                return rp.buttonStyle;
            }
            set
            {
                rp.buttonStyle = value;
            }
        }

        private bool HasButtonStyle
        {
            get
            {
                return rp.ButtonStyle != null;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_UltraWebToolbar_P_LabelStyle")]
        [LocalizedCategory("LC_Styles")]
        public Style LabelStyle
        {
            get
            {
                return rp.labelStyle;
            }
            set
            {
                rp.labelStyle = value;
            }
        }

        private bool HasLabelStyle
        {
            get
            {
                return rp.LabelStyle != null;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_UltraWebToolbar_P_TextBoxStyle")]
        [LocalizedCategory("LC_Styles")]
        public Style TextBoxStyle
        {
            get
            {
                return rp.textBoxStyle;
            }
            set
            {
                rp.textBoxStyle = value;
            }
        }

        private bool HasTextBoxStyle
        {
            get
            {
                return rp.TextBoxStyle != null;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_UltraWebToolbar_P_SeparatorStyle")]
        [LocalizedCategory("LC_Styles")]
        public Style SeparatorStyle
        {
            get
            {
                return rp.separatorStyle;
            }
            set
            {
                rp.separatorStyle = value;
            }
        }

        private bool HasSeparatorStyle
        {
            get
            {
                return rp.SeparatorStyle != null;
            }
        }

        /// <summary>
        /// Renders the script specific to the up-level renderer
        /// </summary>
        /// <param name="str">A StringBuilder to render script into.</param>
        public void RenderSpecificJavaScript(StringBuilder str)
        {
            // Only an up-level renderer writes script; with a down-level renderer, or none chosen
            // yet, nothing is appended.
            if (this.renderer is RenderUpLevelToolBar)
            {
                ((RenderUpLevelToolBar)this.renderer).RenderSpecificJavaScript(str);
            }
        }
        #endregion Desktop Only Miscellaneous Properties

        #region Private instance variables
        internal string _value = string.Empty;

        /// <summary>
        /// Set to false in OnInit.
        /// </summary>
        internal bool HasNotInitialized = true;

        private Infragistics.WebUI.Shared.UltraLicense license;
        /// <summary>
        /// Shared settings and items used by the renderers and saved as the second view-state slot.
        /// </summary>
        internal RenderProps rp;
        /// <summary>
        /// Chosen once per request by getRenderer: first in OnPreRender or PreRenderToolbar2, else
        /// in Render.
        /// </summary>
        private ToolBarRendererBase renderer;
        private IToolbarContainer loadViewStateListener;
        /// <summary>
        /// Markup strings built in OnPreRender for the up-level renderer; they stay null otherwise.
        /// </summary>
        internal string hiddenField;
        internal string locationField;
        /// <summary>
        /// Toolbar CSS classes cached by GlobalCss for the default, selected and hover kinds; null
        /// means not looked up yet.
        /// </summary>
        private string _defCss;
        private string _selCss;
        private string _hovCss;
        internal bool TrialShown;
        /// <summary>
        /// Class names received from the styling agent and merged into item classes.
        /// </summary>
        internal string ControlClassName;
        internal string DefaultClassName;
        internal string ButtonClassName;
        internal string LabelClassName;
        internal string TextBoxClassName;
        internal string SeparatorClassName;
        internal string SelectedClassName;
        internal string HoverClassName;
        /// <summary>
        /// postChangeValidate is On only while LoadPostData applies posted XML; postChangeState
        /// gates reporting in RaisePostDataChangedEvent.
        /// </summary>
        internal PostChange postChangeValidate;
        internal PostChange postChangeState;
        public object toolbarDesigner;
        private bool isOverriden;
        private bool designTimeOverrideCheck;
        /// <summary>
        /// Set by IdentifyDocumentType and read through DocumentType.
        /// </summary>
        private RenderDtdType documentType;
        private string clientID;
        private DesignTimeHtmlProvider dthp;
        private System.Web.UI.IUrlResolutionService _UrlResolutionFilter;
        /// <summary>
        /// Sentinel meaning no posted position; RaisePostDataChangedEvent compares against it.
        /// </summary>
        private System.Drawing.Point postChangePosition = new System.Drawing.Point(-11111, -11111);
        #endregion

        /// <summary>
        /// Appends the toolbar's default, selected (sel) or hover (hov) CssClass to css unless it
        /// is already one of its space-separated names; sel wins over hov. The toolbar class is
        /// looked up once and cached, and an empty one returns css unchanged. E.g. with class 'tb':
        /// '' gives 'tb', 'x' gives 'x tb', and 'x tb' is returned as is.
        /// </summary>
        internal string GlobalCss(string css, bool sel, bool hov)
        {
            string defCss = sel ? _selCss : hov ? _hovCss : _defCss;
            if (defCss == null)
            {
                Style style = sel ? SelectedStyle : hov ? HoverStyle : DefaultStyle;
                defCss = style != null ? style.CssClass : null;
                if (defCss == null)
                {
                    defCss = string.Empty;
                }
                if (sel)
                {
                    _selCss = defCss;
                }
                else if (hov)
                {
                    _hovCss = defCss;
                }
                else
                {
                    _defCss = defCss;
                }
            }
            if (defCss.Length == 0) return css;
            if (string.IsNullOrEmpty(css))
            {
                return defCss;
            }
            // IndexOf is only a quick filter; the split then requires an exact whole-name match,
            // so 'tbx' alone becomes 'tbx tb'.
            if (css.IndexOf(defCss) >= 0)
            {
                string[] names = css.Split(' ');
                int i = names.Length;
                while (i-- > 0)
                {
                    if (names[i].Equals(defCss))
                    {
                        return css;
                    }
                }
            }

            return css + ' ' + defCss;
        }
    }
}
