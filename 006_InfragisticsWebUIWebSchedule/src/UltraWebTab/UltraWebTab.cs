using System;
using System.Web; 
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Xml;
using System.Reflection;
using Infragistics.WebUI.Shared;
using BrowserTarget = Infragistics.WebUI.WebControls.BrowserTarget;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Util.Serialization;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
    /// <summary>
    /// ASP.NET web server control that enables you to create tab strips.
    /// </summary>
    [ToolboxItem(false)]
    [UltraLicenseAttribute("UltraWebTab")]
	[DefaultProperty("Tabs"),
	DefaultEvent("TabClick"),
	IntellisenseTargetNamespaceAttribute("http://schemas.infragistics.com/ASPNET/WebControls/UltraWebTab")]
	public class UltraWebTab : WebControl, IPostBackDataHandler, IPostBackEventHandler, IUltraLicensedComponent, INamingContainer, IGetClientSideEvents, IGlobalCssRegistration, ISupportPresetSerialization, ICallBackResponseRenderer, IProvideAppStyling
	{
		XmlDocument filterDoc = null;
        /// <summary>
        /// Cached after the first successful load. A missing resource returns null. A load failure
        /// is swallowed and leaves the cache null, so the next call tries again. The reader and
        /// stream are closed in both cases.
        /// </summary>
        XmlDocument ISupportPresetSerialization.FilterDocument
        {
            get
            {
                if (this.filterDoc != null)
                    return this.filterDoc;   
         
                XmlDocument doc = null;                
                System.IO.Stream s = null;
                XmlTextReader xmlreader = null;
                try
                {
                    s = typeof(UltraWebTab).Assembly.GetManifestResourceStream("Infragistics.WebUI.WebSchedule.UltraWebTab.UltraWebTabPresetMask.xml");
                    if (s == null)                    
                        return null;
                    xmlreader = new XmlTextReader(s);
                    if (xmlreader != null)
                    {
                        doc = new XmlDocument();
                        doc.Load(xmlreader);
                    }
                    this.filterDoc = doc;
                }
                catch (Exception)
                {
                }
                finally
                {
                    if( xmlreader != null)
                        xmlreader.Close();
                    xmlreader = null;
                    if (s != null)
                        s.Close();
                    s = null;
                }
                return this.filterDoc;
            }
        }
        public void SavePreset(string filePath, string name, string desc, PresetType presetType)
        {
            Serializer.SavePreset(this, filePath, name, desc, presetType);
        }
        public void SavePreset(System.IO.TextWriter textWriter, string name, string desc, PresetType presetType)
        {
            Serializer.SavePreset(this, textWriter, name, desc, presetType);
        }

		public void SavePreset(System.IO.Stream stream, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset(this,stream,name,desc,presetType);
		}

		public void LoadPreset(string filePath, bool reset)
        {
            Serializer.LoadPreset(this, filePath, reset);
        }

		public void LoadPreset(System.IO.Stream stream, bool reset)
		{
			Serializer.LoadPreset(this,stream,reset);
		}

		public void LoadPreset(System.IO.TextReader reader, bool reset)
		{
			Serializer.LoadPreset(this,reader,reset);
		}

		#region TabClick event
		
		/// <summary>The event that occurs after the server receives post back data from the current state and then raises the <see cref="Tab.Active"/> event if a new <see cref="Tab"/> is selected; otherwise, use the <see cref="Active"/> event to handle the appropriate <b>Tab</b>'s logic.</summary>
		/// <p><b>Note: </b> Set the <b><see cref="Tab.AsyncTargetUrl"/></b> to the URL of a Web Forms page  that contains the control's <b>TabClick</b> event handler when using asynchronous loading.</p>
		public event TabClickEventHandler TabClick;
		
		#endregion
		
		#region Members
		internal RenderProps rp;
		internal bool tabsModified;
		internal bool isMac;
		private RendererBase renderer;
		private UltraLicense license;
		private PostChange postChangeValidate;
		private Tab postChangeSelectedTabObject;
		private Tab previousSelectedTab;
		private PostChange postChangeSelectedTab;
		internal bool allowAutoAdd;
		private CallBackManager callBackManager;
		private int[] callBackTabs;
		internal AsyncOptions asyncOptions;
		internal WebAgent agent;
		internal string[] cssStrings;
		private int isAppStyling;
		internal bool globalCssRendered;
		private bool viewStateLoaded;
		/// <summary>
		/// 0 before OnInit, 1 after OnInit, 2 after OnPreRender.
		/// </summary>
		internal int _init1PreRender2;
		private bool checkOldOnce = true;
		internal bool templateModified = true;
		internal bool createdAtDesignTime = true;
		private int iOldTab = -1;
		private int enabled0 = 0;
		internal int orient = -1;
		private Unit _widthOfControl = Unit.Empty;
		private Unit _heightOfControl = Unit.Empty;		
		#endregion

		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="Infragistics.WebUI.WebSchedule.UltraWebTab.UltraWebTab"/> class.</summary>
		public UltraWebTab()
		{
            this.license = LicenseManager.Validate(typeof(UltraWebTab), this) as UltraLicense;
			this.rp = new RenderProps(this);
		}

		#endregion //Constructors

		#region Public Properties/Methods

		private bool _widthHeightOnceCalculated = false;

		private bool _isWidthEmpty;
		
		/// <summary>
		/// Creates the style to be used by this control.
		/// </summary>
		/// <returns>The style to be used by this control.</returns>
		protected override System.Web.UI.WebControls.Style CreateControlStyle() 
		{
			// The control and rp share this one Style object, which is what lets the ControlStyle
			// casts to Style work.
			return this.rp.ControlStyle;
		}

		/// <summary>Gets the default <see cref="Style"/> for the <see cref="Tab"/> elements in the tab strip.</summary>
		/// <remarks>Use this property to specify the <see cref="Style"/> attributes specified by the <b><see cref="Style"/></b> object set for each tab that does not have an individual <b><see cref="Style"/></b> defined.</remarks>
		/// <seealso cref="Tab.Style"/>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_DefaultTabStyle"),
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public Style DefaultTabStyle
		{
			get 
            { 
                return this.rp.DefaultTabStyle; 
            }
			set 
			{
                this.rp.DefaultTabStyle =  value; 
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDefaultTabStyle()
        {
            return Infragistics.WebUI.Shared.Style.HasData(this.rp.defaultTabStyle);
        }
		
		/// <summary>Resets the <b><see cref="DefaultTabStyle"/></b> to the default setting.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetDefaultTabStyle()
		{
			// The reset and designer refresh happen only when the style holds data; the other
			// style resets follow the same rule.
			if (ShouldSerializeDefaultTabStyle())
			{
                ((System.Web.UI.WebControls.Style)this.rp.DefaultTabStyle).Reset();
                this.rp.UpdateDesigner("DefaultTabStyle");
			}
		}

		/// <summary>Gets the <b><see cref="Style"/></b> elements for a <see cref="Tab"/> when the mouse pointer is over the <b><see cref="Tab"/></b>.</summary>
		/// <remarks> If this property is not specified, the <see cref="Style"/> attributes specified by the <b><see cref="DefaultTabStyle"/></b> object are used when the mouse pointer is over a tab.</remarks>
		/// <seealso cref="DefaultTabStyle"/>
		/// <seealso cref="SelectedTabStyle"/>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_HoverTabStyle"),
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public Style HoverTabStyle
		{
			get 
            {
                return this.rp.HoverTabStyle; 
            }
			set 
			{
				this.rp.HoverTabStyle = value; 
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHoverTabStyle()
        {
            return Infragistics.WebUI.Shared.Style.HasData(this.rp.hoverTabStyle);
        }
		
		/// <summary>Resets the <b><see cref="HoverTabStyle"/></b> to the default setting.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetHoverTabStyle()
		{
			if (ShouldSerializeHoverTabStyle()) 
			{
                ((System.Web.UI.WebControls.Style)this.rp.HoverTabStyle).Reset();
                this.rp.UpdateDesigner("HoverTabStyle");
			}
		}

		/// <summary>Gets the <see cref="Style"/> elements for a <see cref="Tab"/> when it is selected.</summary>
		/// <remarks>If this property is not specified, the <see cref="Style"/> attributes specified by the <b><see cref="DefaultTabStyle"/></b> object are used when a tab is selected.</remarks>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_SelectedTabStyle"),
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public Style SelectedTabStyle
		{
			get 
            { 
                return this.rp.SelectedTabStyle; 
            }
			set 
			{ 
                this.rp.SelectedTabStyle = value; 
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSelectedTabStyle()
        {
            return Infragistics.WebUI.Shared.Style.HasData(this.rp.selectedTabStyle);
        }
		
		/// <summary>Resets the <b><see cref="SelectedTabStyle"/></b> to the default setting.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetSelectedTabStyle()
		{
			if (ShouldSerializeSelectedTabStyle()) 
			{
                ((System.Web.UI.WebControls.Style)this.rp.SelectedTabStyle).Reset();
                this.rp.UpdateDesigner("SelectedTabStyle");
			}
		}

		/// <summary>Gets the default style of the disabled tab.</summary>
		/// <remarks> If specified, overrides the style set by <b><see cref="DefaultTabStyle"/></b>. </remarks>
		/// <seealso cref="DefaultTabStyle"/>
		/// <seealso cref="SelectedTabStyle"/>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_DisabledTabStyle"),
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public Style DisabledTabStyle
		{
			get 
            { 
                return this.rp.DisabledTabStyle; 
            }
			set 
			{ 
                this.rp.DisabledTabStyle = value; 
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDisabledTabStyle()
        {
            return Infragistics.WebUI.Shared.Style.HasData(this.rp.disabledTabStyle);
        }
		
		/// <summary>Resets the <b><see cref="DisabledTabStyle"/></b> to the default setting.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetDisabledTabStyle()
		{
			if (ShouldSerializeDisabledTabStyle()) 
			{
                ((System.Web.UI.WebControls.Style)this.rp.DisabledTabStyle).Reset();
                this.rp.UpdateDesigner("DisabledTabStyle");
			}
		}

		/// <summary>Gets the default style for the separators between tabs.</summary>
		/// <remarks>
		/// <para>If a <b><see cref="TabSeparator"/></b> element lacks an inline style, it uses the styling indicated by this property to set its default appearance. As such, this property cannot impose a style on any <b>TabSeparator</b> whose <b><see cref="TabSeparator.Style"/></b> contains an inline style.</para>
		/// <p>You can only size <b>TabSeparator</b> objects.</p>
		/// </remarks>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_DefaultTabSeparatorStyle"),
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public Style DefaultTabSeparatorStyle
		{
			get 
            { 
                return this.rp.DefaultTabSeparatorStyle; 
            }
			set 
			{ 
                this.rp.DefaultTabSeparatorStyle =  value; 
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDefaultTabSeparatorStyle()
        {
            return Infragistics.WebUI.Shared.Style.HasData(this.rp.defaultTabSeparatorStyle);
        }
		
		/// <summary>Resets the <b><see cref="DefaultTabSeparatorStyle"/></b> to the default setting.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetDefaultTabSeparatorStyle()
		{
			if (ShouldSerializeDefaultTabSeparatorStyle()) 
			{
                ((System.Web.UI.WebControls.Style)this.rp.DefaultTabSeparatorStyle).Reset();
                this.rp.UpdateDesigner("DefaultTabSeparatorStyle");
			}
		}

		/// <summary>Gets the collection of <see cref="TabItem"/> objects in the <see cref="UltraWebTab"/> control.</summary>
		[LocalizedCategoryAttribute("LC_Data"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_Tabs"),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public Tabs Tabs
		{
			get
			{
				// The owner is set on every read, so the collection always points back at this
				// control.
				Tabs tabs = this.rp.Tabs;
				tabs.SetOwner(this);
				return tabs;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTabs()
        {
            return this.Tabs.Count > 0;
        }

		/// <summary>Resets the <b><see cref="Tabs"/></b> to the default setting.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetTabs()
		{
            this.rp.Tabs.Clear();
            this.rp.UpdateDesigner("Tabs");
		}

		/// <summary>Gets the client-side events for the <see cref="UltraWebTab"/> object.</summary>
		/// <remarks>
		/// <para>
		/// This property links events of both the main <b>UltraWebTab</b> object and its <b><see cref="Tabs"/></b> to JavaScript functions.
		/// </para>
		/// <p><b>Note: </b> Client-side events can degrade the performance of the control as they can increase the volume of traffic between the client and the server.</p>
		/// </remarks>
		[TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedCategoryAttribute("LC_Behavior"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_ClientSideEvents")]
		public ClientSideEvents ClientSideEvents
		{
			get 
			{
                return this.rp.ClientSideEvents;
			}
			set 
			{ 
                this.rp.ClientSideEvents =  value; 
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeClientSideEvents()
        {
            return ClientSideEvents.HasData(this.rp.clientSideEvents);
        }
		
		/// <summary>Resets the <b><see cref="ClientSideEvents"/></b> to the default setting.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetClientSideEvents()
		{
            this.rp.ClientSideEvents.Reset();
            this.rp.UpdateDesigner("ClientSideEvents");
		}

		/// <summary>Gets info about images with rounded corners used for tabs.</summary>
		[TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_RoundedImage"),
		UrlProperty]
		public RoundedImage RoundedImage
		{
			get 
            { 
                return this.rp.RoundedImage; 
            }
			set 
			{ 
                this.rp.RoundedImage = value; 
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeRoundedImage()
        {
            return RoundedImage.HasData(this.rp.roundedImage);
        }
		
		/// <summary>Resets the <b><see cref="RoundedImage"/></b> to the default setting.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetRoundedImage()
		{
            this.rp.RoundedImage.Reset();
            this.rp.UpdateDesigner("RoundedImage");
		}

		/// <summary>Gets an object that represents the border decoration for the <b>UltraWebTab</b> control.</summary>
		///<remarks>
		///<p>This property is used in conjunction with the <b><see cref="BorderWidth"/></b> and <b><see cref="BorderStyle"/></b> properties.</p>
		///<p>The border is drawn around the edge of the control, not its content, unless an event, such as a post back, forces the control to redraw itself.  At that point, you will see the border drawn around the content as well as the edge of the control.</p>
		///</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_Style_P_BorderDetails")]
        public BorderDetails BorderDetails
        {
            get
            {
                return ((Style)this.ControlStyle).BorderDetails;
            }
        }

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBorderDetails()
        {
            return !this.BorderDetails.IsEmpty( );
        }
		
		/// <summary>Resets the <b><see cref="BorderDetails"/></b> to the default setting.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetBorderDetails()
		{
            ((Style)this.ControlStyle).BorderDetails.Reset();
            this.rp.UpdateDesigner("BorderDetails");
		}

		/// <summary>Provides a collection of custom scroll <see cref="Image"/> objects for the tab buttons in the <see cref="UltraWebTab"/> control.</summary>
		[TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_ScrollButtons")]
		public ScrollButtons ScrollButtons
		{
            get { return this.rp.ScrollButtons; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeScrollButtons()
        {
            return this.rp.scrollButtons != null && !this.rp.scrollButtons.IsEmpty();
        }

		/// <summary>Resets the <b><see cref="ScrollButtons"/></b> to the default setting.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetScrollButtons()
		{
			this.rp.ScrollButtons.Reset();
			this.rp.UpdateDesigner("ScrollButtons");
		}
		
		/// <summary>Gets or sets how and when data for this control is downloaded to the client browser.</summary>
		[LocalizedCategoryAttribute("LC_PerformanceOptions"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_AsyncMode"),
		DefaultValue(AsyncMode.NotSet)]
		public AsyncMode AsyncMode
		{
			// Stored under "ig2"; a stored value of any other type reads as NotSet.
			get
			{
				object o = this.ViewState != null? this.ViewState["ig2"]: null;
				return o is AsyncMode? (AsyncMode) o: AsyncMode.NotSet;
			}
			set
			{
				if (this.ViewState != null)
					this.ViewState["ig2"] = value;
			}
		}

		/// <summary>Gets properities for asynchronously loading the tab contents.</summary>
		[TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedCategoryAttribute("LC_PerformanceOptions"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_AsyncOptions")]
		public AsyncOptions AsyncOptions
		{
			get
			{
				// Created on demand over the control's ViewState, so its values persist with it.
				// ShouldSerializeAsyncOptions checks the field so it does not create the object.
				if (this.asyncOptions == null)
					this.asyncOptions = new AsyncOptions(this.ViewState);
				return asyncOptions;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAsyncOptions()
        {
            return this.asyncOptions != null && !this.AsyncOptions.IsEmpty();
        }

		/// <summary>Resets the <b><see cref="AsyncOptions"/></b> to the default setting.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAsyncOptions()
		{
			if (ShouldSerializeAsyncOptions())
			{
				this.AsyncOptions.Reset();
				this.UpdateDesigner("AsyncOptions");
			}
		}
		
		/// <summary>Gets an object with a modal dialog box that contains version and license information for the control.</summary>
		[DesignOnly(true),
		LocalizedCategoryAttribute("LC_Design"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_About"),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ParenthesizePropertyName(true),
		Editor("Infragistics.WebUI.Shared.AboutDialogEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public object About
		{
			get 
			{
				return null;
			}
		}

		
		UltraLicense IUltraLicensedComponent.License { get { return this.license; } }

		/// <summary>
		/// Determines if 3D effect will be drawn for the tabs at design/run-time using engraved/embossed borders of the tab strip.  Default is false.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_ThreeDEffect"),
		DefaultValue(true)]
		public bool ThreeDEffect
		{
			get { return this.rp.ThreeDEffect; }
			set { this.rp.ThreeDEffect = value; }
		}

		/// <summary>
		/// Gets/Sets the height of the active tab bar in pixels. Default value is 3 pixels.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_BarHeight"),
		DefaultValue(3)]
		public int BarHeight
		{
			get { return this.rp.BarHeight; }
			set { this.rp.BarHeight = value; }
		}

		/// <summary>
		/// Gets/Sets the URL to the directory where custom scroll buttons are stored. Default value is empty meaning buttons are part of resources.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Images"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_ImageDirectory"),
		DefaultValue(""), 
		UrlProperty]
		public string ImageDirectory
		{
			get { return this.rp.ImageDirectory; }
			set { this.rp.ImageDirectory = value; }
		}

		/// <summary>
		/// Gets/Sets the position of tabs inside UltraWebTab. Defaults to left&lt;-&gt;right.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_TabOrientation"),
		DefaultValue(TabOrientation.TopLeft)]
		public TabOrientation TabOrientation
		{
			get { return this.rp.TabOrientation; }
			set 
			{ 
				this.rp.TabOrientation = value; 
				// Integer division pairs consecutive enum values: 0 and 1 give 0, and 2 and 3 give
				// 1. Preset and the renderers read the result.
				this.orient = (int) value / 2;
			}
		}

		/// <summary>
		/// Gets/Sets the position of the text inside tabs - horizontal or vertical.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_TextOrientation"),
		DefaultValue(TextOrientation.Horizontal)]
		public TextOrientation TextOrientation
		{
			get { return this.rp.TextOrientation; }
			set { this.rp.TextOrientation = value; }
		}

		/// <summary>
		/// Gets/Sets the name of the not common JavaScript file. Defaults to empty meaning no JavaScript will be used
		/// </summary>
		[LocalizedCategoryAttribute("LC_JavaScriptFiles"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_JavaScriptFileName"),
		DefaultValue("")]
		public string JavaScriptFileName
		{
			get { return this.rp.JavaScript; }
			set { this.rp.JavaScript = value; }
		}

		/// <summary>
		/// Gets/Sets the name of the common JavaScript file. Defaults to an empty string. Setting to empty string or a string that cannot be interpreted as a URL disables rendering the script to the client.
		/// </summary>
		[LocalizedCategoryAttribute("LC_JavaScriptFiles"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_JavaScriptFileNameCommon"),
		DefaultValue("")]
		public string JavaScriptFileNameCommon
		{
			get { return StyleHelper.GetProp(this.ViewState, "igY", ""); }
			set { StyleHelper.SetProp(this.ViewState, "igY", value, ""); }
		}

		/// <summary>
		/// Gets or sets a value indicating the client browser type for which to customize browser compatibility.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_BrowserTarget"),
		DefaultValue(BrowserTarget.Auto)]
		public BrowserTarget BrowserTarget
		{
			get { return this.rp.BrowserTarget; }
			set 
			{ 
				// Only a switch to or from DownLevel can change the renderer class, so only then
				// is the cached renderer dropped.
				if (this.rp.BrowserTarget == BrowserTarget.DownLevel || value == BrowserTarget.DownLevel)
					this.renderer = null;
				this.rp.BrowserTarget = value; 
			}
		}

		/// <summary>
		/// Gets/Sets the value which defines the automatic post back when the 'TabClick' event occurs. Defaults to false.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_AutoPostBack"),
		DefaultValue(false)]
		public bool AutoPostBack
		{
			get { return StyleHelper.GetProp(this.ViewState, "igW", false); }
			set { StyleHelper.SetProp(this.ViewState, "igW", value, false); }
		}
		
		[DefaultValue(false)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ViewStateBias
		{
			get { return false; }
			set { }
		}

		/// <summary>
		/// Gets/Sets the currently selected tab, you can only select tabs which are visible and enabled.  
		/// Note that in a 'Creating' handler, the selected tab property will index into the collection of tabs based on position, not visibility.
		/// To get equivalent value based only on visible tabs, use SelectedTabIndex.
		/// </summary>
		/// <example>
		/// 	You can use "Choose Custom Event" to change the property
		/// </example>
		[DefaultValue(0),
		Browsable(false)]
		public int SelectedTab
		{
			get 
            { 
                return this.rp.SelectedIndex;;
            }
			set
			{
				if (this.postChangeValidate == PostChange.On)
				{
					// Values from 9999 up carry an offset of 10000. For example, 10002 selects
					// index 2 and 9999 selects -1. In that case postChangeSelectedTab is Off, so
					// LoadPostData returns false.
					if (value >= 9999)
					{
						this.postChangeSelectedTab = PostChange.Off;
						value -= 10000;
					}
					else
						this.postChangeSelectedTab = PostChange.On;
					// A value below -1, or one equal to the current index, counts as no change
					// (None). This is checked after the offset is removed.
					if (value < -1 || value == this.rp.SelectedIndex)
						this.postChangeSelectedTab = PostChange.None;
				}
				this.rp.SelectedIndex = value;
				// Read after the assignment, so the captured object is the newly selected tab that
				// TabClick will receive.
				if (this.postChangeValidate ==  PostChange.On && this.postChangeSelectedTab != PostChange.None)
					this.postChangeSelectedTabObject = this.SelectedTabObject;
			}
		}

		/// <summary>
		/// Gets/Sets the currently selected tab index.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Data"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_SelectedTab"),
		DefaultValue(0),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedTabIndex
		{
			get { return this.rp.SelectedIndexAbsolute; }
			set 
			{
				int iTab = -1;
				// Converts a collection position, separators included, into a position among tabs
				// only. For [Tab, Separator, Tab], 2 becomes 1, and -1 stays -1.
				for (int i = 0; i <= value; i++)
				{
					if (this.Tabs[i] is Tab)
						iTab++;
				}
				this.SelectedTab = iTab;
				this.UpdateDesigner("SelectedTab"); 
			}
		}

		/// <summary>
		/// Gets/Sets the currently selected tab object.
		/// </summary>
		/// <example>
		/// 	You can use "Choose Custom Event" to change the property
		/// </example>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Tab SelectedTabObject
		{
			get { return this.rp.SelectedTabReference; }
			set { this.SelectedTabIndex = this.Tabs.GetTabIndex(value); }
		}

		/// <summary>
		/// Gets/Sets the flag which defines whether all the tab's target urls need to be loaded into memory when the tab is changed. Defaults to true (all target urls need to be downloaded). If target urls are to be loaded dynamically from the server then this property should be set to false.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_LoadAllTargetUrls"),
		DefaultValue(true)]
		public bool LoadAllTargetUrls
		{
			get { return this.rp.LoadAllTargetUrls; }
			set { this.rp.LoadAllTargetUrls = value; }
		}

		/// <summary>
		/// Gets/Sets the custom CSS styles which affect the primary element - only rules which can be used on divs. Default is empty meaning no custom styles.
		/// </summary>
		[LocalizedDescriptionAttribute("LD_Style_P_CustomRules"),
		DefaultValue(""),
		LocalizedCategoryAttribute("LC_Appearance")]
		public string CustomRules
		{
			get { return ((Style) this.ControlStyle).CustomRules; }
			set { ((Style) this.ControlStyle).CustomRules = value; }
		}

		/// <summary>
		/// Gets/Sets the target url whose effect is visible when the postbacks are occuring. Defaults to javascript:'' empty page.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_DummyTargetUrl"),
		DefaultValue("javascript:''")]
		public string DummyTargetUrl
		{
			get { return StyleHelper.GetProp(this.ViewState, "igZ", "javascript:''").Trim(); }
			set { StyleHelper.SetProp(this.ViewState, "igZ", value, "javascript:''"); }
		}

		/// <summary>
		/// Determines whether tabs are rendered based on the associated collection with control / target url rather than internal arrays. Defaults to true.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_DynamicTabs"),
		DefaultValue(true)]
		public bool DynamicTabs
		{
			get { return this.rp.DynamicTabs; }
			set { this.rp.DynamicTabs = value; }
		}

		/// <summary>
		/// Gets/Sets the display mode of the tabs which can be: single row, multi row, scrollable. Defaults to single row.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_DisplayMode"),
		DefaultValue(DisplayMode.SingleRow)]
		public DisplayMode DisplayMode
		{
			get { return this.rp.DisplayMode; }
			set { this.rp.DisplayMode = value; }
		}

		/// <summary>
		/// Sets the amount of space between the tab and the edge of the tabstrip on the right hand side of the tab. Applies only in multi-row mode. Defaults to 2 pixels.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_SpaceOnRight"),
		DefaultValue(2)]
		public int SpaceOnRight
		{
			get { return this.rp.SpaceOnRight; }
			set { this.rp.SpaceOnRight = value; }
		}

		/// <summary>
		/// Sets the amount of space between the tab and the edge of the tabstrip on the left hand side of the tab. Applies only in multi-row mode. Defaults to 0 pixels.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_SpaceOnLeft"),
		DefaultValue(0)]
		public int SpaceOnLeft
		{
			get { return this.rp.SpaceOnLeft; }
			set { this.rp.SpaceOnLeft = value; }
		}

		/// <summary>
		/// Gets/Sets whether tab text width will be calculated based on its content or width of each tab. If set, each tab needs to have width set on its element. Defaults to false.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Appearance"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_FixedLayout"),
		DefaultValue(false)]
		public bool FixedLayout
		{
			get { return this.rp.FixedLayout; }
			set { this.rp.FixedLayout = value; }
		}

		/// <summary>
		/// Gets/Sets whether UltraWebTab will be Section 508 compliant. Defaults to false.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_Section508Compliant"),
		DefaultValue(false)]
		public bool Section508Compliant
		{
			get { return this.rp.Section508Compliant; }
			set { this.rp.Section508Compliant = value; }
		}

		/// <summary>
		/// Defines the tab order of the UltraWebTab control itself.
		/// </summary>
		[LocalizedDescriptionAttribute("LD_UltraWebTab_P_TabIndex")]
		public override short TabIndex
		{
			get { return base.TabIndex; }
			set { base.TabIndex = value; }
		}

		/// <summary>
		/// Defines the AccessKey property, which is not supported by this control otherwise.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override string AccessKey
		{
			get { return base.AccessKey; }
			set { base.AccessKey = value; }
		}

		internal Unit WidthOfControl
		{
			get
			{
				if( !this._widthHeightOnceCalculated)
				{
					this.CalculateWidthHeight();
				}
				return this._widthOfControl;
			}
		}
		internal Unit HeightOfControl
		{
			get
			{
				if( !this._widthHeightOnceCalculated)
				{
					this.CalculateWidthHeight();
				}
				return this._heightOfControl;
			}
		}

		internal bool IsWidthEmpty
		{
			get
			{
				return this._isWidthEmpty;
			}
		}

		/// <summary>
		/// Width and Height take precedence. Otherwise an inline width or height style is parsed
		/// with the invariant culture, checking lower case and then upper case. An unparsable value
		/// leaves the Unit empty. Render recomputes this every time; the getters compute it only if
		/// nothing has yet.
		/// </summary>
		internal void CalculateWidthHeight()
		{
			this._widthHeightOnceCalculated = true;
			this._widthOfControl = this.Width;
			string tempWidth;
			if (this._widthOfControl.IsEmpty)
			{
				tempWidth = this.Attributes.CssStyle["width"];
				if (tempWidth == null || tempWidth.Length == 0)
					tempWidth = this.Attributes.CssStyle["WIDTH"];
				if (tempWidth != null && tempWidth.Length > 0)
				{
					try
					{
						this._widthOfControl = Unit.Parse(tempWidth, System.Globalization.CultureInfo.InvariantCulture);
					}
					catch (Exception)
					{
					}
				}
			}
			this._heightOfControl = this.Height;
			if (this._heightOfControl.IsEmpty)
			{
				tempWidth = this.Attributes.CssStyle["height"];
				if (tempWidth == null || tempWidth.Length == 0)
					tempWidth = this.Attributes.CssStyle["HEIGHT"];
				if (tempWidth != null && tempWidth.Length > 0)
				{
					try
					{
						this._heightOfControl = Unit.Parse(tempWidth, System.Globalization.CultureInfo.InvariantCulture);
					}
					catch (Exception)
					{
					}
				}
			}
			this._isWidthEmpty = this._widthOfControl.IsEmpty;
		}		
	
		StylePreset stylePreset = StylePreset.NoChange;
		/// <summary>
		/// Determines which preset to apply to the object. Also known as a theme.
		/// </summary>
		[DefaultValue(StylePreset.NoChange),
		LocalizedCategoryAttribute("LC_Appearance"),
        LocalizedDescriptionAttribute("LD_UltraWebTab_P_StylePreset"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public StylePreset StylePreset 
		{ 
			get { return this.stylePreset; }
			set 
			{
				// The assignment inside the test stores NoChange too. Only other values apply a
				// preset, with reset, and refresh the designer.
				if ((this.stylePreset = value) == StylePreset.NoChange)
					return;
				this.Preset(value, true);
				this.UpdateDesigner("Font");
				this.UpdateDesigner("RoundedImage");
				this.UpdateDesigner("DefaultTabStyle");
				this.UpdateDesigner("SelectedTabStyle");
				this.UpdateDesigner("HoverTabStyle");
				this.UpdateDesigner("DisabledTabStyle");
				this.UpdateDesigner("DefaultTabSeparatorStyle");
				this.UpdateDesigner("TabOrientation");
				this.UpdateDesigner("BorderDetails");
                this.UpdateDesigner("BorderColor");
                this.UpdateDesigner("BorderStyle");
                this.UpdateDesigner("BorderWidth");
                this.UpdateDesigner("BackColor");
                this.UpdateDesigner("ThreeDEffect");
                this.UpdateDesigner("ForeColor");
                this.UpdateDesigner("Tabs");
            }
		}

		/// <summary>
		/// enabled0 is a cache: 0 unknown, 1 enabled, -1 disabled. The walk climbs parents until it
		/// finds a disabled WebControl or reaches the top.
		/// </summary>
		internal bool Enabled0
		{
			get
			{
				System.Web.UI.Control co = this;
				while (this.enabled0 == 0)
				{
					if (co == null)
					{
						this.enabled0 = 1;
						break;
					}
					WebControl wc = co as WebControl;
					if (wc != null && !wc.Enabled)
						this.enabled0 = -1;
					else
						co = co.Parent;
				}
				return this.enabled0 >= 0;
			}
		}

		/// <summary>
		/// Gets the collection of child controls. The <see cref="Controls"/> property allows you to access any child content or template object that is declared within the control tags of the custom control.
		/// </summary>
		/// <example>
		/// 	You can use "Choose Custom Event" to change the property
		/// </example>
		public override ControlCollection Controls
		{
			get
			{
				// Reading Controls builds the children first, so callers always see the tab panes.
				this.EnsureChildControls();
				return base.Controls;
			}
		}
#endregion //Public Properties/Methods

#region Private Methods

		#region CreateChildControls, RevalidateChildControls, RecreateChildControls

		/// <summary>
		/// Generates the structure of the tabs (<i>for internal framework use</i>).
		/// </summary>
		protected override void CreateChildControls()
		{
			// Clearing the tree and resetting oldPane first makes the rebuild start from an empty
			// control tree.
			this.Controls.Clear();
			this.rp.oldPane = false;
			this.RevalidateChildControls(true);
		}

		/// <summary>
		/// Generates the structure of the TabItems or re-creates the ChildStructure (<i>for internal framework use</i>).
		/// </summary>
		/// <remarks>Invoking this method indicates that the TabItems for the UltraWebTab need to be created and and associated with the UltraWebTab control.</remarks>
		public override void DataBind()
		{
			// Once children exist, only changed templates are redone. Otherwise the whole tree is
			// built and marked as created, so EnsureChildControls does not build it again.
			if (this.ChildControlsCreated)
				this.RevalidateChildControls(false);
			else
				this.RecreateChildControls();
			base.DataBind();
		}

		/// <summary>
		/// Called when the control is about to bind to the data source (<i>for internal framework use</i>).
		/// </summary>
		/// <param name="e">
		/// The <see cref="EventArgs"/> object, which is always EventArgs.Empty for this event.
		/// </param>
		protected override void OnDataBinding(EventArgs e)
		{
			this.EnsureChildControls();
			base.OnDataBinding(e);
		}

		/// <summary>Determines whether the control contains child controls.</summary>		
		protected override void EnsureChildControls()
		{
			base.EnsureChildControls();
			// Picks up tabs or templates changed since the last pass. Recursion stops because
			// allowAutoAdd is false while RevalidateChildControls runs.
			if (this.allowAutoAdd && this.templateModified)
				this.RevalidateChildControls(false);
		}

		/// <summary>
		/// Maintains performance while the framework controls the rendering of the elements.
		/// </summary>
		internal void EnsureChildren()
		{
			this.EnsureChildControls();
		}

		/// <summary>Forcefully recreates the structure of the tabs.</summary>
		/// <remarks>Invoking this method executes the <b>CreateChildControls</b> method.</remarks>
		public void RecreateChildControls()
		{
			this.CreateChildControls();
			// Marking the children as created stops the base EnsureChildControls from calling
			// CreateChildControls a second time.
			this.ChildControlsCreated = true;
		}

		/// <summary>
		/// Gives each Tab a content pane in Controls, assigns IDs and instantiates templates. With
		/// rebuild, every template is instantiated again; without it, only tabs with
		/// templateModified are redone, and the method returns at once when nothing changed.
		/// </summary>
		private void RevalidateChildControls(bool rebuild)
		{
			if (!rebuild && !this.templateModified)
				return;
			int c;
			int count = this.Tabs.Count;
			int tab = -1;
			int newid = -1;
			string[] ids = null;
			// allowAutoAdd stays false until the end. Reading Controls below calls
			// EnsureChildControls, which would otherwise re-enter this method while
			// templateModified is still set.
			this.allowAutoAdd = false;
			// IDs are collected and generated only at run time. A control still marked as created
			// at design time with no view state is left out.
			if (!this.IsDesign && !(this.createdAtDesignTime && (!this.EnableViewState || this.ViewState == null || this.ViewState.Count <= 0)))
			{
				ids = new string[count];
				while (++tab < count)
				{
					object o = this.Tabs[tab];
					if (!(o is Tab))
						continue;
					Tab t = (Tab) o;
					// A pane's BaseID takes precedence; a tab without one lends its own ID. ids is
					// indexed by collection position, leaving null at separators.
					string idx = t.ContentPane.BaseID;
					if (idx == null || idx.Length == 0)
					{
						idx = t.ID;
						if (idx.Length > 0)
							t.ContentPane.BaseID = idx;
					}
					ids[tab] = idx;
				}
				tab = -1;
			}
			while (++tab < count)
			{
				object o = this.Tabs[tab];
				if (!(o is Tab))
					continue;
				Tab t = (Tab) o;
				if (ids != null)
				{
					string idx = ids[tab];
					if (idx.Length == 0)
					{
						// A generated ID is "_ctl" plus a counter over blank tabs, with 'x'
						// appended until no other entry uses it. If "_ctl0" is taken, the first
						// blank tab gets "_ctl0x".
						newid++;
						StringBuilder idb = new StringBuilder("_ctl").Append(newid);
						do
						{
							idx = idb.ToString();
							for (c = 0; c < count; c++)
							{
								if (idx.Equals(ids[c]))
								{
									idb.Append('x');
									break;
								}
							}
						} while (c != count);
						t.ID = ids[tab] = idx;
						t.ContentPane.BaseID = idx;
					}
				}
				else if (t.ID.Length > 0 && !t.ID.Equals(t.ContentPane.BaseID))
					t.ContentPane.BaseID = t.ID;
				// Each pane is added only once. An HttpException from adding is swallowed, and the
				// pane is then left out of Controls.
				if (!this.HasControls() || this.Controls.IndexOf(t.ContentPane) < 0)
				{
					try
					{
						this.Controls.Add(t.ContentPane);
					}
					catch (HttpException)
					{
					}
				}
				if (rebuild || t.templateModified)
				{
					ITemplate pt = null;
					string path = t.UserControlUrl;
					// A UserControlUrl shorter than five characters counts as unset, and the
					// inline ContentTemplate is used. Otherwise the page loads the user control,
					// which needs both a Page and a Context.
					if (path.Length < 5)
						pt = t.ContentTemplate;
					else if (this.Page != null && this.Context != null)
					{
						try
						{
							pt = this.Page.LoadTemplate(path);
						}
						catch (NullReferenceException)
						{ 
						}
						catch (HttpException)
						{
						}
					}
					// Old content is cleared before a new template is instantiated. It is also
					// cleared when the tab's template changed but produced nothing.
					if (pt != null || t.templateModified)
					{
						if (t.ContentPane.HasControls())
							t.ContentPane.Controls.Clear();
					}
					if (pt != null)
					{
						try
						{
							pt.InstantiateIn(t.ContentPane);
						}
						catch (System.NullReferenceException)
						{
						}
					}
					// A pane that has controls but no template sets rp.oldPane, checked on the
					// first pass only. CreateChildControls clears the flag before rebuilding.
					if (pt == null && this.checkOldOnce && t.ContentPane.HasControls())
						this.rp.oldPane = true;
				}
				t.templateModified = false;
			}
			this.allowAutoAdd = true;
			this.checkOldOnce = false;
			this.templateModified = false;
		}
		#endregion //CreateChildControls, RevalidateChildControls, RecreateChildControls

		#region GetSelectedTabReference, SetSelectedTabReference

		/// <summary>
		/// Gets the TabItem object associated with the selected tab (<i>for internal framework purposes</i>).
		/// </summary>
		/// <remarks><p class='body'>This method is used internally by the infragistics framework to obtain a reference to the selected TabItem object.</p></remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Tab GetSelectedTabReference()
		{
            return this.rp.SelectedTabReference;
		}

		/// <summary>
		/// Sets the selected tab based on a reference to the TabItem object (<i>for internal framework purposes</i>).
		/// </summary>
		/// <param name="tab">The selected TabItem object.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void SetSelectedTabReference(Tab tab)
		{
            this.SelectedTab = this.Tabs.GetTabIndex(tab);
		}

		/// <summary>
		/// Gets a reference to the specified TabItem object (<i>for internal framework purposes</i>).
		/// </summary>
		/// <param name="index">The specified TabItem object.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Tab GetTab(int index)
		{
			return this.Tabs.GetTab(index);
		}
		#endregion //GetSelectedTabReference, SetSelectedTabReference
		
		/// <summary>Searches the specified naming container by ID.</summary>
		/// <param name="id"></param>
		/// <returns>A <see cref="T:System.Web.UI.Control"/> with the specified ID.</returns>
		public override Control FindControl(string id)
		{
			if (this.IsDesign)
				return base.FindControl(id);
			// At run time the children are built first, and each tab's FindControl is tried after
			// the control's own lookup.
			this.EnsureChildControls();
			Control c = base.FindControl(id);
			if (c != null)
				return c;
			foreach (object o in this.Tabs)
			{
				if (!(o is Tab))
					continue;
				if ((c = ((Tab) o).FindControl(id)) != null)
					return c;
			}
			return null;
		}

		/// <summary>
		/// Processes the postback event.
		/// </summary>
		/// <param name="eventArgument"></param>
		/// <see cref="IPostBackEventHandler.RaisePostBackEvent"/>
		public void RaisePostBackEvent(string eventArgument)
		{
			// On means the change was already reported through LoadPostData and
			// RaisePostDataChangedEvent. Returning here keeps TabClick from firing twice.
			if (this.postChangeSelectedTab == PostChange.On)
				return;
			// The event argument selects a tab only when post data carried no selection. -2 marks
			// an argument that did not parse, and it fails the range check; -1 is accepted as no
			// selection.
			if (this.postChangeSelectedTab == PostChange.None && this.postChangeSelectedTabObject == null && eventArgument != null && eventArgument.Length > 0)
			{
				int selTab = -2;
				try
				{
					selTab = Convert.ToInt32(eventArgument);
				}
				catch (ArgumentException)
				{
				}
				catch (FormatException)
				{
				}
				if (selTab >= -1 && selTab < this.Tabs.Count)
				{
					this.SelectedTab = selTab;
					this.postChangeSelectedTabObject = this.SelectedTabObject;
				}
			}
			// Raised even when the argument selected nothing, so the tab passed may be null.
			this.OnTabClick(this.postChangeSelectedTabObject);
		}

		/// <summary>
		/// "Pseudo" post back event.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="names"></param>
		/// <returns></returns>
		/// <see cref="IPostBackDataHandler.LoadPostData"/>
		public bool LoadPostData(string key, NameValueCollection names)
		{
            // InitID must run first, because the posted field is looked up by rp.htmlID.
            this.InitID();
			// Captures the tab selected before this post is applied, so TabClick can report it as
			// the previous tab. viewStateLoaded limits this capture to the first of LoadViewState,
			// LoadControlState, LoadPostData and OnTabClick to run.
			if (!this.viewStateLoaded)
			{
				this.viewStateLoaded = true;
				this.previousSelectedTab = this.SelectedTabObject;
			}
			// iOldTab keeps the index from before the post; FillCallBackTabs treats it as the tab
			// being left.
			this.iOldTab = this.SelectedTabIndex;
			string data = names[this.rp.htmlID];
			if (data == null || data.Length == 0)
				return false;
			// A posted value shorter than ten characters is read as a bare selected-tab number.
			// Anything longer must be URL-encoded XML that describes changed properties.
			if (data.Length < 10)
			{
				try
				{
					int iNew = Convert.ToInt32(data);
					// SelectedTab records whether the selection changed only while
					// postChangeValidate is On. The flag is switched on just around this
					// assignment and off right after it.
					this.postChangeValidate = PostChange.On;
					this.SelectedTab = iNew;
					this.postChangeValidate = PostChange.Off;
					// Returning true makes the page call RaisePostDataChangedEvent, which raises
					// TabClick.
					return this.postChangeSelectedTab == PostChange.On;
				}
				catch (ArgumentException)
				{
				}
				catch (FormatException)
				{
				}
				return false;
			}

			XmlDocument doc = new XmlDocument();
			// With no resolver, the posted document cannot make the parser load external DTDs or
			// entities.
			doc.XmlResolver = null;
			// UrlDecode turns '+' into a space, and attribute values are decoded a second time in
			// ProcessXmlData. Writing '+' as "%252b" lets it survive both passes: "a+b" becomes
			// "a%252bb", then "a%2bb" after this decode, then "a+b" when the attribute is read.
			data = data.Replace("+", "%252b");
			try
			{
				doc.LoadXml(HttpUtility.UrlDecode(data).Trim());
			}
			catch (XmlException)
			{
				return false; 
			}
			if (!doc.HasChildNodes)
				return false;
			// Uses the same On/Off bracket, so any SelectedTab written from the XML is tracked as
			// a posted change.
			this.postChangeValidate = PostChange.On;
			ProcessXmlData(doc.FirstChild, this);
			this.postChangeValidate = PostChange.Off;
			return this.postChangeSelectedTab == PostChange.On;
		}

		/// <summary>
		/// Raises post-processing event.
		/// </summary>
		/// <see cref="IPostBackDataHandler.RaisePostDataChangedEvent"/>
		public void RaisePostDataChangedEvent()
		{
			if (this.postChangeSelectedTab == PostChange.On)
				this.OnTabClick(this.postChangeSelectedTabObject);
		}

		/// <summary>
		/// Fires the TabClick event (<i>for internal framework use</i>).
		/// </summary>
		/// <param name="tab">The tab that has been clicked.</param>
		protected virtual void OnTabClick(Tab tab)
		{
			if (this.TabClick != null)
			{
				if (!this.viewStateLoaded)
				{
					this.viewStateLoaded = true;
					this.previousSelectedTab = this.SelectedTabObject;
				}
				this.TabClick(this, new WebTabEvent(tab, this.previousSelectedTab));
			}
			// Set even when there is no handler, so RaisePostBackEvent returns without raising the
			// event again.
			this.postChangeSelectedTab = PostChange.On;
		}

		/// <summary>
		/// Applies posted XML to obj by reflection. For a list, each child element names an index
		/// by its trailing digits. For any other object, attributes set properties of the same name
		/// and child elements recurse into property values. A null node or object ends the walk, so
		/// unknown names are ignored.
		/// </summary>
		private static void ProcessXmlData(XmlNode node, object obj)
		{
			if (node == null || obj == null)
				return;
			if (obj is IList)
			{
				foreach (XmlNode child in node.ChildNodes)
				{
					string name = child.Name;
					int iNum = -1;
					int ilen = (name == null? 0: name.Length);
					// Everything from the first digit onward must parse: "Tab12" gives 12, "Tab1x"
					// fails and is skipped, and a name with no digit is skipped.
					while (++iNum < ilen)
						if (Char.IsDigit(name, iNum))
							break;
					if (iNum >= ilen)
						continue;
					try
					{
						iNum = Convert.ToInt32(name.Substring(iNum));
					}
					catch (ArgumentException)
					{
						iNum = -1;
					}
					catch (FormatException)
					{
						iNum = -1;
					}
					if (obj is Tabs)
						iNum = ((Tabs) obj).ConvertTabIndexToCollectionIndex(iNum);
					if (iNum >= 0 && iNum < ((IList) obj).Count)
						ProcessXmlData(child, ((IList) obj)[iNum]);
				}
				return;
			}
			if (node.Attributes != null)
			{
				foreach (XmlAttribute attr in node.Attributes)
				{
					// The name match is case-sensitive. Read-only properties, and reference-typed
					// properties other than object, are never set from post data.
					PropertyDescriptor pd = TypeDescriptor.GetProperties(obj).Find(attr.Name, false);
					if (pd == null || pd.IsReadOnly || !(pd.PropertyType.IsValueType || pd.PropertyType == typeof(object)))
						continue;
					// This is the second decode of the value, pairing with the '+' escape in
					// LoadPostData.
					object val = HttpUtility.UrlDecode(attr.Value);
					if (pd.Converter.CanConvertFrom(typeof(string)))
						val = pd.Converter.ConvertFromString((string) val);
					else if (pd.PropertyType != typeof(object))
						continue;
					pd.SetValue(obj, val);
				}
			}
			if (node.ChildNodes != null)
			{
				foreach (XmlNode child in node.ChildNodes)
				{
					PropertyDescriptor pd = TypeDescriptor.GetProperties(obj).Find(child.Name, false);
					ProcessXmlData(child, pd == null? null: pd.GetValue(obj));
				}
			}
		}

		string IGetClientSideEvents.GetClientSideControlName()
		{
			return this.ID;
		}

		object IGetClientSideEvents.GetClientSideEvents()
		{
			return this.ClientSideEvents; 
		}

		/// <summary>
		/// Raises the Init event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			this._init1PreRender2 = 1;
			// OnInit(null) is the catch-up call from Render, OnPreRender or InitializeStyles. It
			// skips base.OnInit and control-state registration, which belong to the real Init.
			if (e != null)
				base.OnInit(e);
			// Recomputed here because the orientation can reach rp without passing through the
			// setter.
			this.orient = (int) this.TabOrientation / 2;
			this.EnsureChildControls();
			System.Web.UI.Page page = this.Page;
			if (page == null)
				return;
			if (!this.IsDesign)
			{
				// Page Init clears createdAtDesignTime, as OnLoad does. Until then
				// RevalidateChildControls skips ID generation for a control without view state.
				page.Init += new EventHandler(this.PageOnInit);
				if (e != null)
					page.RegisterRequiresControlState(this);
				this.callBackManager = CallBackManager.Initialize(this, this.Context);
				this.callBackTabs = null;
			}
			if (this.agent == null)
				this.agent = new WebAgent(this);
			this.agent.HandleAppStylingOnInit(this);
		}

		private void PageOnInit(object sender, EventArgs e)
		{
			this.createdAtDesignTime = false;
		}

		/// <summary>
		/// Loads the saved Control state
		/// </summary>
		/// <param name="savedState"></param>
		protected override void LoadControlState(object savedState)
		{
			// Any saved value that is not an int is ignored.
			if (savedState is int)
			{
				this.rp.SelectedIndex = (int) savedState;
				if (!this.viewStateLoaded)
				{
					this.viewStateLoaded = true;
					this.previousSelectedTab = this.SelectedTabObject;
				}
			}
		}

		/// <summary>
		/// Saves the controls state
		/// </summary>
		protected override object SaveControlState()
		{
			// Control state carries the selected index only when view state is off; otherwise rp
			// saves it with the view state.
			return this.EnableViewState? null: (object) this.rp.selectedIndex;
		}

		/// <summary>
		/// Raises the Load event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			this.createdAtDesignTime = false;
			base.OnLoad(e);
			this.InitID();
			this.EnsureChildControls();
		}

		/// <summary>
		/// Runs once per control and is skipped at design time. postMethod keeps the postback call
		/// up to and including its first comma: "__doPostBack('T1','T1')" gives
		/// "__doPostBack('T1',". The comma must lie past position 6; if none is found, the fallback
		/// builds the same form.
		/// </summary>
		private void InitID()
		{
			if (this.rp.htmlID != null && this.rp.htmlID.Length > 0)
				return;
			if (this.IsDesign)
				return;
			this.Client.FillValues(this);
			System.Web.UI.Page page = this.Page;
			int iend;
			string post = page.ClientScript.GetPostBackEventReference(this, this.UniqueID);
			if (post != null)
				if ((iend = post.IndexOf(',')) > 6)
					this.rp.postMethod = post.Substring(0, iend + 1);
			if (this.rp.postMethod == null)
				this.rp.postMethod = "__doPostBack('" + this.UniqueID + "',";
			// The CSS id must begin with a letter, so "1tab" becomes "x1tab". An empty ClientID
			// becomes "x" for both ids.
			this.rp.cssID = this.rp.htmlID = this.ClientID;
			iend = this.rp.htmlID.Length;
			if (iend == 0)
				this.rp.cssID = this.rp.htmlID = "x";
			else if (!Char.IsLetter(this.rp.cssID[0]))
				this.rp.cssID = "x" + this.rp.cssID;
		}

		internal StateBag GetBag()
		{
			return this.ViewState;
		}

		internal bool GetTrack()
		{
			return this.IsTrackingViewState;
		}

		/// <summary>
		/// All controls that maintain state must override this method.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			this.rp.TrackState();
		}

		/// <summary>
		/// Saves view state (<i>for internal framework use</i>).
		/// </summary>
		/// <returns></returns>
		protected override object SaveViewState()
		{
			// Children must exist before rp saves its state.
			this.EnsureChildControls();
			Object baseState = base.SaveViewState();
			return this.rp.SaveState(baseState);
		}

		/// <summary>
		/// Loads view state (<i>for internal framework use</i>).
		/// </summary>
		/// <param name="savedState"></param>
		protected override void LoadViewState(Object savedState)
		{
			// rp unwraps its own part first and hands the rest to the base. The previous tab is
			// read after both, so it reflects the restored selection.
			Object baseState = rp.LoadState(savedState);
			base.LoadViewState(baseState);
			this.previousSelectedTab = this.SelectedTabObject;
			if (this.templateModified && this.ChildControlsCreated)
				this.RevalidateChildControls(false);
			this.viewStateLoaded = true;
		}

		#region Render

		/// <summary>
		/// Renders the Control to the specified HtmlTextWriter..
		/// </summary>
		/// <param name="output">The HTmlTextWriter object that receives the control content.</param>
		protected override void Render(HtmlTextWriter output)
		{
			this.CalculateWidthHeight();
			// Covers rendering outside the normal lifecycle, where OnInit never ran.
			if (this._init1PreRender2 == 0)
				this.OnInit(null);
			// Null rendering writes only the pane contents and leaves out the strip.
			if (Infragistics.WebUI.Shared.Util.ClientScript.IsNullRendering(this, output))
			{
				foreach (TabItem tab in this.Tabs)
				{
					try
					{
						Tab t = tab as Tab;
						if (t != null && t.ContentPane.HasControls())
							t.ContentPane.RenderControl(output);
					}
					catch (NullReferenceException)
					{
					}
					catch (HttpException)
					{
					}
				}
				return;
			}
			// The callback manager is released before a normal render.
			if (this.callBackManager != null)
				this.callBackManager.Destroy();
			System.Web.UI.Page page = (this.IsDesign? null: this.Page);
			if (page != null)
				this.Page.UnregisterRequiresControlState(this);
			if (!this.Visible)
				return;
			// Cleared on every render, so Enabled0 checks the parent chain again.
			this.enabled0 = 0;
			if (this.designModeFlag == 0 && !this.IsDesign)
				this.designModeFlag = -1;
			bool usesappstyling = false;
			usesappstyling = this.IsAppStyling;
			// At design time with app styling, the agent wraps the output, and the wrapper is
			// closed after the renderer finishes.
			bool renderInitScript = this.IsDesign && usesappstyling;
			if (renderInitScript)
				output = this.agent.HandleInitRender(output);
			
			if (usesappstyling)
				this.agent.HandleAppStylingRender(output);

			// Global CSS is used only when app styling is off.
			if (!usesappstyling && !IsDesign)
				GlobalCssHelper.OnRender(output, this, null);

			this.GetRenderer().Render(output);

			if (renderInitScript) 
				this.agent.HandlePostRender();
		}

		/// <summary>
		/// Registers the client-side script for rendering.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(EventArgs e)
		{
			// Runs the setup here when OnInit was skipped, or when an earlier PreRender already
			// moved the state to 2.
			if (this._init1PreRender2 != 1)
				this.OnInit(null);
			this._init1PreRender2 = 2;
			base.OnPreRender(e);
			System.Web.UI.Page page = (this.IsDesign? null: this.Page);
			if (page == null)
				return;
			if (this.designModeFlag == 0)
				this.designModeFlag = -1;
			string js = this.JSFile();

			bool usesappstyling = false;
			usesappstyling = this.IsAppStyling;

			if (usesappstyling)
				this.agent.HandleAppStylingPreRender();

			if (!usesappstyling)
			{
				this.globalCssRendered = GlobalCssHelper.OnInit(this, page);
				GlobalCssHelper.OnPreRender(this, null);
			}

			// Registered so LoadPostData and RaisePostBackEvent run on every postback, even when
			// no posted field carries the UniqueID.
			page.RegisterRequiresRaiseEvent(this);
			page.RegisterRequiresPostBack(this);
			string postevent = page.ClientScript.GetPostBackEventReference(this, this.UniqueID);
			// Without script, the form name is recorded instead.
			if (js.Length == 0)
			{
				if (rp.formID.Length == 0)
				{
					HtmlForm form = this.GetHtmlForm(page);
					if (form != null)
						rp.formID = form.Name;
				}
			}
			else
			{
				string jsCommon = this.JavaScriptFileNameCommon;
				// A name of fewer than three characters counts as no common script.
				if (jsCommon.Length < 3)
					jsCommon = "";
				Infragistics.WebUI.Shared.Util.ClientScript.RegisterCommonScriptResource(this, page, jsCommon);
				Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude("", "Infragistics.WebUI.WebSchedule.WebTab.ig_webtab.js", js, "ig_webtab.js", this, "IG_TAB", typeof(UltraWebTab));
			}
			this.rp.doPostBack = this.AutoPostBack;
            this.InitID();
			this.EnsureChildControls();
			if (this.callBackManager != null)
				this.callBackManager.OnPreRender();
		}

		private HtmlForm GetHtmlForm(System.Web.UI.Page page)
		{
			return page.Form;
		}

		/// <summary>
		/// The result is cached. DHTML is chosen when UpLevel is forced, or when the client is
		/// uplevel, not IE4, and DownLevel is not forced.
		/// </summary>
		private RendererBase GetRenderer()
		{
			if (this.renderer != null)
				return this.renderer;
			this.InitID();
			if (this.BrowserTarget == BrowserTarget.UpLevel || (this.Client.IsUpLevel && this.BrowserTarget != BrowserTarget.DownLevel && !this.Client.IsIE4))
				this.renderer = new DhtmlRenderer(this.rp);
			else
				this.renderer = new DownLevelRenderer(this.rp);
			return this.renderer;
		}
        #endregion // Render

		/// <summary>
		/// The result is cached in _js. It is empty at design time or with the downlevel renderer,
		/// which turns script off. An empty JavaScriptFileName selects the embedded resource, and
		/// any other name shorter than three characters also disables script.
		/// </summary>
		private string JSFile()
		{
			if (this._js != null)
				return this._js;
			if (this.IsDesign || !this.GetRenderer().upLevel)
			{
				this._js = String.Empty;
				return this._js;
			}
			string js = this.rp.JavaScript;
			if (js.Length == 0)
				js = "";
			if ("".Equals(js))
				js = "Infragistics.WebUI.WebSchedule.WebTab.ig_webtab.js";
			if (js.Length < 3)
				js = String.Empty;
            return this._js = js;
		}

		internal bool hasScript
		{
			get 
			{ 
				if (this._js == null)
					this._js = this.JSFile();
				return this._js.Length > 0; 
			}
		}

		internal string _js = null;

		/// <summary>
		/// Returns the collection index where each row starts, and only for orientations up to
		/// BottomRight. Scrollable gives an empty array, or null when there is no script outside
		/// design. MultiRow always starts with 0. Every other case gives null.
		/// </summary>
		internal int[] FillRows()
		{
			if (this.TabOrientation <= TabOrientation.BottomRight)
			{
				if (this.rp.DisplayMode == DisplayMode.Scrollable)
				{
					if (!this.hasScript && !IsDesign)
						return null;
					return new int[0];
				}
				if (this.rp.DisplayMode == DisplayMode.MultiRow)
				{
					ArrayList rows = new ArrayList();
					for (int i = 1; i < Tabs.Count; i++)
					{
						if (this.Tabs[i].NextRow)
						{
							// A NextRow item starts a row unless the item before it is a separator
							// that already has NextRow, so a flagged separator and the tab after
							// it make one break. For example, [T0, T1, S2*, T3*], with * marking
							// NextRow, gives {0, 2}.
							if (this.Tabs[i - 1].isTab || !this.Tabs[i - 1].NextRow)
								rows.Add(i);
						}
					}
					rows.Insert(0, 0);
					return (int[]) rows.ToArray(typeof(int));
				}
			}
			return null;
		}

		public override void Dispose()
		{
			// Per-request state is cleared only if a renderer was created. createdAtDesignTime
			// goes back to true, and the page Init handler is detached.
			if (license != null) ((IDisposable)license).Dispose();
			license = null;
			System.Web.UI.Page page = (this.IsDesign ? null : this.Page);
			if (page != null)
			{
				this.createdAtDesignTime = true;
				page.Init -= new EventHandler(this.PageOnInit);
				if (this.renderer != null)
				{
					this.renderer = null;
					this.callBackManager = null;
					this.callBackTabs = null;
					this.iOldTab = -1;
					this.cssStrings = null;
					this.isAppStyling = 0;
					this.globalCssRendered = false;
					this._js = null;
					this.postChangeSelectedTabObject = null;
					this.previousSelectedTab = null;
					this.postChangeValidate = PostChange.None;
					this.postChangeSelectedTab = PostChange.None;
					this.agent = null;
					this.parsedStyles = null;
				}
			}
			base.Dispose();
		}

		/// <summary>
		/// Allows to preset defaults (<i>for internal framework use</i>).
		/// </summary>
		/// <param name="style"></param>
		/// <param name="reset"></param>
		public void Preset(StylePreset style, bool reset)
		{
			// With reset, styles are stripped and separators tagged "preset" are removed before
			// the new preset is applied. Default only restores the plain look.
			Style s;
			if (reset)
			{
				this.rp.DefaultTabStyle.Reset();
				this.rp.HoverTabStyle.Reset();
				this.rp.SelectedTabStyle.Reset();
				this.rp.DisabledTabStyle.Reset();
				this.rp.DefaultTabSeparatorStyle.Reset();
				this.rp.RoundedImage.Reset();
				this.rp.ThreeDEffect = false;
				s = this.rp.ControlStyle;
				StyleHelper.ResetFont(s);
				s.BorderDetails.Reset();
				s.BackColor = System.Drawing.Color.Empty;
				s.ForeColor = System.Drawing.Color.Empty;
				s.BorderColor = System.Drawing.Color.Empty;
				s.BorderWidth = Unit.Empty;
				s.BorderStyle = BorderStyle.NotSet;
				// Walks backwards so removing a separator does not shift items still to be
				// visited.
				for (int i = this.rp.Tabs.Count; i-- > 0; )
				{
					TabItem tab = this.rp.Tabs[i];
					if (tab is TabSeparator && "preset".Equals(tab.Tag))
					{                        
						this.rp.Tabs.Remove(tab);
						tab = null;
					}
					// tab is null after a removal, so this check skips it. The image-name prefix
					// identifies backgrounds set by DoMsn.
					if(tab != null && tab.Style.BackgroundImage.StartsWith("ig_tab_msn"))
					{ 
						s = tab.Style;
						s.Padding.Left = Unit.Empty;
						s.BackgroundImage = String.Empty;
						s.CustomRules = String.Empty;
					}
				}
			}
			if (style == StylePreset.NoChange)
				return;
			if (style == StylePreset.Default)
			{
				this.DoDefault();
				return;
			}
			// Every preset except DefaultRounded falls back to TopLeft on reset when the
			// orientation is past BottomRight.
			if (reset && style != StylePreset.DefaultRounded && this.rp.TabOrientation > TabOrientation.BottomRight)
				this.rp.TabOrientation = TabOrientation.TopLeft;

			s = this.rp.DefaultTabStyle;
			// Font defaults fill in only what is unset. A null font name is left alone.
			if (s.Font.Name != null && s.Font.Name.Length == 0)
				s.Font.Name = "Microsoft Sans Serif";
			if (s.Font.Size.IsEmpty)
				s.Font.Size = new FontUnit("8pt");
			if (s.ForeColor.IsEmpty)
				s.ForeColor = System.Drawing.Color.Black;
			// orient 1 selects the image names with a "Y" suffix.
			string orient = (this.orient == 1? "Y": "");
			switch (style)
			{
				case StylePreset.Windows2000:
					this.DoWindows2000(orient);
					break;
				case StylePreset.WindowsXP:
					this.DoWindowsXP(orient, string.Empty);
					break;
				case StylePreset.DefaultRounded:
					this.DoDefaultRounded();
					break;
			}
		}

		private void DoWindows2000(string orient)
		{
			Style s = this.rp.DefaultTabStyle;
			if (orient.Length == 0)
			{
				s.Padding.Top = Unit.Pixel(1);
				s.Padding.Bottom = Unit.Pixel(0);
			}

			s.Height = Unit.Pixel(19);
			s.BackColor = System.Drawing.Color.FromArgb(13816012);
			s = this.rp.SelectedTabStyle;
			if (orient.Length == 0)
			{
				s.Padding.Bottom = Unit.Pixel(1);
				s.Padding.Top = Unit.Pixel(0);
			}
			s = this.rp.ControlStyle;
			s.BackColor = System.Drawing.Color.FromArgb(13816012);
			s.BorderStyle = BorderStyle.Ridge;
			s.BorderWidth = Unit.Pixel(2);
			s.BorderColor = System.Drawing.Color.FromArgb(10526880);
			s.BorderDetails.ColorTop = System.Drawing.Color.White;
			s.BorderDetails.ColorLeft = System.Drawing.Color.White;
			s.BorderDetails.WidthLeft = Unit.Pixel(1);
			s.BorderDetails.WidthTop = Unit.Pixel(1);
			s.BorderDetails.StyleTop = BorderStyle.Solid;
			s.BorderDetails.StyleLeft = BorderStyle.Solid;

			if (orient.Length == 0)
				this.rp.RoundedImage.ShiftOfImages = 2;
			this.rp.RoundedImage.RightSideWidth = 10;
			this.rp.RoundedImage.LeftSideWidth = 10;

			// Builds "[ig_tab_win2000.gif]", or "[ig_tab_win2000Y.gif]" when orient is "Y".
			StringBuilder sb = new StringBuilder("ig_tab_win2000");
			sb.Append(orient).Append(".gif");
			sb.Insert(0, "[").Append("]");
			this.rp.RoundedImage.NormalImage = sb.ToString();
			this.rp.RoundedImage.FillStyle = RoundedImageStyle.LeftMergedWithCenter;
		}

		private void DoWindowsXP(string orient, string color)
		{
			Style s = this.rp.DefaultTabStyle;
			int back = 0xFEFCFD;
			// A color is honoured only for the plain orientation and dropped with "Y". Preset
			// always passes an empty color.
			if (color.Length > 0)
			{
				if (orient.Length > 0)
					color = String.Empty;
				else
					back = (color.Equals("o")? 0xFFFFFF: 0xF8F8FF);
			}
			s.BackColor = System.Drawing.Color.FromArgb(back);
			if (orient.Length == 0)
			{
				s.Padding.Top = Unit.Pixel(1);
				s.Padding.Bottom = Unit.Pixel(0);
			}
			s.Height = Unit.Pixel(21);
			s = this.rp.SelectedTabStyle;
			if (orient.Length == 0)
			{
				s.Padding.Bottom = Unit.Pixel(1);
				s.Padding.Top = Unit.Pixel(0);
			}
			s = this.rp.ControlStyle;
			s.BorderStyle = BorderStyle.Solid;
			s.BorderWidth = Unit.Pixel(1);
			int border = 0x949878;
			if (color.Length > 0)
				border = (color.Equals("o")? 0xA0A0A4: 0x949C9C);
			s.BorderColor = System.Drawing.Color.FromArgb(border);


			// The three image names differ only by their digit: normal 3, hover 2, selected 1.
			// With orient "Y" and no color, the normal image is "[ig_tab_winXPY3.gif]".
			StringBuilder sb = new StringBuilder("ig_tab_winXP");
			sb.Append(color).Append(orient).Append("3.gif");
			sb.Insert(0, "[").Append("]");
			this.rp.RoundedImage.NormalImage = sb.ToString();
			sb.Length = 0;
			sb.Append("ig_tab_winXP").Append(color).Append(orient).Append("2.gif");
			sb.Insert(0, "[").Append("]");
			this.rp.RoundedImage.HoverImage = sb.ToString();
			sb.Length = 0;
			sb.Append("ig_tab_winXP").Append(color).Append(orient).Append("1.gif");
			sb.Insert(0, "[").Append("]");
			this.rp.RoundedImage.SelectedImage = sb.ToString();

			if (orient.Length == 0)
				this.rp.RoundedImage.ShiftOfImages = 2;
			this.rp.RoundedImage.RightSideWidth = 6;
			this.rp.RoundedImage.LeftSideWidth = 7;
			this.rp.RoundedImage.FillStyle = RoundedImageStyle.LeftMergedWithCenter;

			// Walks backwards so insertions do not move items not yet visited. Since `|` binds
			// tighter than `&&`, a separator 2 pixels wide goes before the first item when it is a
			// tab, and before every tab that starts a row; the separator takes NextRow as well.
			// [T0, T1, T2*] becomes [S, T0, T1, S*, T2*], which FillRows turns into {0, 3}.
			for (int i = this.rp.Tabs.Count; i-- > 0; )
			{
				TabItem tab = this.rp.Tabs[i];
				bool nr = tab.NextRow;
				if (tab.isTab && i == 0 | nr)
				{
					tab = new TabSeparator(null, false);
					// The tag marks the separator for removal by the next reset in Preset.
					tab.Tag = "preset";
                    tab.Style.Width = Unit.Pixel(2);
                    if (nr)
						tab.NextRow = true;
					this.rp.Tabs.Insert(i, tab);
				}
			}
		}

		/// <summary>
		/// These image names carry no brackets. An img of "x" with no orient gives "ig_tab_x2.gif"
		/// for selected and "ig_tab_x1.gif" for normal. The border is applied only when a border
		/// color is given.
		/// </summary>
		private void DoColor(string orient, string img, System.Drawing.Color back, System.Drawing.Color border, System.Drawing.Color backControl)
		{
			StringBuilder sb = new StringBuilder("ig_tab_");
			sb.Append(img).Append(orient).Append("2.gif");
			this.rp.RoundedImage.SelectedImage = sb.ToString();
			sb.Length = 0;
			sb.Append("ig_tab_").Append(img).Append(orient).Append("1.gif");
			this.rp.RoundedImage.NormalImage = sb.ToString();
			this.rp.RoundedImage.FillStyle = RoundedImageStyle.LeftMergedWithCenter;

			Style s = this.rp.DefaultTabStyle;
			s.Height = Unit.Pixel(20);
			s.BackColor = back;
			s = this.rp.ControlStyle;
			s.BackColor = backControl;
			if (!border.IsEmpty)
			{
				s.BorderStyle = BorderStyle.Solid;
				s.BorderWidth = Unit.Pixel(1);
				s.BorderColor = border;
			}
		}

		private void DoDefaultRounded()
		{
			Style s = this.rp.DefaultTabStyle;
			s.BackColor = System.Drawing.Color.FromArgb(127, 127, 127);
			s.Height = Unit.Pixel(18);
			s = this.rp.SelectedTabStyle;
			s.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
			s = this.rp.ControlStyle;
			s.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
			s.BorderStyle = BorderStyle.Solid;
			s.BorderWidth = Unit.Pixel(1);
			s.BorderColor = System.Drawing.Color.Black;
			s.BorderDetails.ColorTop = System.Drawing.Color.White;
			s.BorderDetails.ColorLeft = System.Drawing.Color.White;
			this.rp.RoundedImage.FillStyle = RoundedImageStyle.LeftMergedWithCenter;
		}

		private void DoDefault()
		{
			Style s = this.rp.ControlStyle;
			s.BackColor = System.Drawing.Color.Empty;
			s.ForeColor = System.Drawing.Color.Empty;
			StyleHelper.ResetFont(s);
			this.rp.ThreeDEffect = true;
		}

		/// <summary>
		/// Works on the tab from GetTab(0) and on the last item. For left orientations, a 20 pixel
		/// separator goes in front when that tab sits at position 0. The last item is turned into a
		/// tagged separator if it is not one already. The "ig_tab_msn" images set here are the ones
		/// Preset's reset clears.
		/// </summary>
		private void DoMsn(string orient)
		{
			Style s = this.rp.DefaultTabStyle;
			s.Font.Name = "Arial";
			s.Font.Size = new FontUnit("9pt");
			s.Font.Bold = true;
			s.ForeColor = System.Drawing.Color.White;
			s.BackColor = System.Drawing.Color.Transparent;
			s.Padding.Left = Unit.Pixel(20);
			s.Padding.Right = Unit.Pixel(3);
			s.Height = Unit.Pixel(34);
			s.BackgroundImage = "ig_tab_msn" + orient + "2.gif";
			s.BorderStyle = BorderStyle.None;
			s.CustomRules = "background-repeat:no-repeat";
			if (orient.Length > 0)
				s.CustomRules += ";background-position:left bottom";
			s = this.rp.SelectedTabStyle;
			s.BackgroundImage = "ig_tab_msn" + orient + "1.gif";
			s = this.rp.ControlStyle;
			s.BackColor = System.Drawing.Color.FromArgb(4875173);
			s.BorderStyle = BorderStyle.Solid;
			s.BorderWidth = Unit.Pixel(1);
			s.BorderColor = System.Drawing.Color.FromArgb(8495021);
			s.BorderDetails.ColorRight = System.Drawing.Color.FromArgb(90, 120, 160);
			s.BorderDetails.ColorBottom = System.Drawing.Color.FromArgb(90, 120, 160);
			TabItem  tab = this.rp.Tabs.GetTab(0);
			s = tab.Style;
			s.Padding.Left = Unit.Pixel(45);
			s.BackgroundImage = "ig_tab_msn" + orient + "0.gif";
			if (this.rp.TabOrientation == TabOrientation.TopLeft || this.rp.TabOrientation ==  TabOrientation.BottomLeft)
			{
				int idx = this.rp.Tabs.IndexOf(tab) - 1;
				if (idx < 0)
				{
					tab = new TabSeparator(null, false);
					tab.Tag = "preset";
                    s = tab.Style;
					s.Width = Unit.Pixel(20);
					this.rp.Tabs.Insert(0, tab);
				}
			}
			tab = this.rp.Tabs[this.rp.Tabs.Count - 1] as TabSeparator;
			if (tab == null)
			{
				tab = new TabSeparator(null, false);
				tab.Tag = "preset";
				this.rp.Tabs.Add(tab);
			}
            s = tab.Style;
			s.BackgroundImage = "ig_tab_msn" + orient + "4.gif";
			s.CustomRules = "background-repeat:no-repeat";
			if (orient.Length > 0)
				s.CustomRules += ";background-position:left bottom";
			s.Width = Unit.Pixel(10);
		}

		internal void UpdateDesigner(string propName)
		{
			if (IsDesign)
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, propName);
		}

		/// <summary>
		/// designModeFlag is 0 when not known yet, positive for design and negative for run time.
		/// Only the positive answer is cached here; the negative one is set in OnPreRender and
		/// Render.
		/// </summary>
		internal bool IsDesign
		{
			get
			{
				if (this.designModeFlag != 0)
					return this.designModeFlag > 0;
				ISite site = this.Site;
				if (site != null && site.DesignMode)
					return (this.designModeFlag = 1) > 0;
				else if (this.DesignMode)
					return (this.designModeFlag = 1) > 0;
				System.Web.UI.Page page = this.Page;
				if (page != null && page.Site != null && page.Site.DesignMode)
					return (this.designModeFlag = 1) > 0;
				return false;
			}
		}
		int designModeFlag = 0;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Infragistics.WebUI.WebControls.ClientMachine Client
		{
			get
			{
				if (this.client == null)
					this.client = new Infragistics.WebUI.WebControls.ClientMachine();
				if (!this.client.IsReady)
				{
					if (this.IsDesign == false || this.designModeFlag == -1)
					{
						// Doubling keeps the sign, so IsDesign is unaffected, but -1 becomes -2
						// and no longer passes the check above.
						this.designModeFlag *= 2;
						this.client.FillValues(this);
					}
				}
				return this.client;
			}
		}
		Infragistics.WebUI.WebControls.ClientMachine client = null;

        /// <summary>
        /// A tab counts as rendered when it was written earlier and this is a dummy render, or when
        /// its index is in callBackTabs.
        /// </summary>
        internal bool WasTabRendered(int iTab, Tab t)
        {
            // Always write out loaded tabs or tabs that we are updating in response to a call back.
            if (t.wasRendered && CallBackManager.IsDummyRendering(this))
                return true;

            if (this.callBackTabs == null)
                return false;
            for (int i = 0; i < this.callBackTabs.Length; i++)
            {
                if (this.callBackTabs[i] == iTab)
                    return true;
            }
            return false;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsAsyncPostBack
        {
            get { return this.callBackManager != null; }
        }

        internal bool IsCallBackTab(Tab tab)
        {
            bool selected = this.Tabs.IndexOf(tab) == this.SelectedTabIndex;
            return this.IsCallBackTab(-1, selected, !selected, this.AsyncOptions, (int)this.AsyncOptions.ResponseContext, tab);
        }

        /// <summary>
        /// ResponseContext is read as flags. A value of 4 or more includes every eligible tab; bit
        /// 2 includes the newly selected tab, and bit 1 the tab being left. Tabs with a TargetUrl
        /// or with AsyncOption Excluded are never included. Below 4, under load-on-demand, a tab
        /// must be the selected or the unselected one.
        /// </summary>
        private bool IsCallBackTab(int iTabItem, bool selected, bool unselected, AsyncOptions options, int response, Tab tab)
        {
            if (tab == null)
            {
                if (iTabItem < 0)
                    return false;
                tab = this.Tabs[iTabItem] as Tab;
                if (tab == null)
                    return false;
            }

            if (tab.TargetUrl.Length > 0)
                return false;

            AsyncTabOption ao = tab.AsyncOption;
            if (ao == AsyncTabOption.Excluded)
                return false;

            if (response >= 4)
                return true;

            if (options.EnableLoadOnDemand || ao == AsyncTabOption.LoadOnDemand)
            {
                if (!selected && !unselected)
                    return false;
            }

            if (selected && (response & 2) != 0)
                return true;

            if (unselected && (response & 1) != 0)
                return true;

            return false;
        }

        /// <summary>
        /// Builds the list of collection indexes whose panes a callback renders. With
        /// ResponseContext 3, old tab 1 and new tab 3, both qualify and the list is {1, 3}. When
        /// the old and new tabs match, only that index is sent. When neither qualifies, the list
        /// holds the selected tab, else the old one, else nothing.
        /// </summary>
        private void FillCallBackTabs()
        {
            AsyncOptions options = this.AsyncOptions;
            int selected = this.SelectedTabIndex;
            int unselected = this.iOldTab;
            int iTabItem = -1;
            int count = this.Tabs.Count;
            int response = (int)options.ResponseContext;

            if (response >= 4)
            {
                while (++iTabItem < count)
                {
                    if (this.IsCallBackTab(iTabItem, false, false, options, response, null))
                    {
                        if (this.callBackTabs == null)
                            this.callBackTabs = new int[] { iTabItem };
                        else
                        {
                            // The array grows by one per match, so its length always equals the
                            // match count that GetNumberOfHtmls reports.
                            int[] arData = this.callBackTabs;
                            int icd = arData.Length;
                            this.callBackTabs = new int[icd + 1];
                            Array.Copy(arData, this.callBackTabs, icd);
                            this.callBackTabs[icd] = iTabItem;
                        }
                    }
                }

                return;
            }

            if (unselected == selected && selected >= 0)
            {
                this.callBackTabs = new int[] { selected };
                return;
            }

            if (unselected >= 0 && this.IsCallBackTab(unselected, false, unselected != selected, options, response, null))
                this.callBackTabs = new int[] { unselected };

            if (selected >= 0 && this.IsCallBackTab(selected, unselected != selected, false, options, response, null))
                this.callBackTabs = this.callBackTabs == null
                    ? new int[] { selected }
                    : new int[] { unselected, selected };

            // if it wasn't selected or unselected, then let's just call back with the unselectedTab
            if (this.callBackTabs == null)
            {
                if (selected < 0)
                    selected = unselected;
                if (selected >= 0)
                    this.callBackTabs = new int[] { selected };
                else
                    this.callBackTabs = new int[0];
            }
        }

        string ICallBackResponseRenderer.RenderHtmlAtIndex(HtmlTextWriter writer, int index)
        {
            if (this.callBackTabs == null)
                this.FillCallBackTabs();

            // Index -1 is the header. It writes the number of panes and returns a script
            // expression that finds the client tab object by UniqueID.
            if (index == -1)
            {
                writer.Write(this.callBackTabs == null ? "0" : this.callBackTabs.Length.ToString());
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "igtab_getTabById('{0}')", this.UniqueID);
            }

            if (this.callBackTabs == null)
                return null;
            if (index >= this.callBackTabs.Length)
                return null;

            Tab t = this.Tabs[this.callBackTabs[index]] as Tab;

            int iout = this.Tabs.GetTabIndex(t);
            // The entry stays -1 unless rendering completes, so WasTabRendered does not count a
            // pane whose render threw. The index string is returned in both cases.
            this.callBackTabs[index] = -1;

            if (iout < 0)
                return string.Empty;

            try
            {
                if (t.ContentPane.HasControls())
                {
                    t.ContentPane.RenderControl(writer);

                    t.wasRendered = true;
                }

                this.callBackTabs[index] = iout;
            }
            catch (NullReferenceException)
            {
            }
            catch (HttpException)
            {
            }

            return iout.ToString();
        }

        int ICallBackResponseRenderer.GetNumberOfHtmls()
        {
            if (this.callBackTabs == null)
                this.FillCallBackTabs();

            if (this.callBackTabs == null)
                return 0;

            return this.callBackTabs.Length;
        } 
        #endregion //Private Methods

        #region App Styling

        #region EnableAppStyling

        /// <summary>
		/// Indicates whether the control supports app styling.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// When set to true, it tells the control that it should get styling information from a designated style library. The style tag that the control will look for is specified in the <see cref="StyleSetName"/> property of the control. This information will be retrieved from the style library specified by the <see cref="StyleSetPath"/> property. These two methods can be specified at design time.
		/// </p>
        /// <p class="body">
		/// NOTE: App Styling is a runtime-only feature, hence the control will not render properly in design mode if this property is set to true.
		/// NOTE: This control will not support IE4 and lower when using design styling.
        /// </p>
		/// </remarks>
		/// <seealso cref="StyleSetName"/>
		/// <seealso cref="StyleSetPath"/>
		/// <seealso cref="Infragistics.WebUI.Shared.AppStylingHelper"/>
		/// <seealso cref="WebControl.CssClass"/>
		[LocalizedCategoryAttribute("LC_AppStyling"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_EnableAppStyling"),
		DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean EnableAppStyling
		{
			get
			{
				object objEnableAppStyl = this.ViewState[EnableAppStylingID];
				return objEnableAppStyl is DefaultableBoolean ? (DefaultableBoolean)objEnableAppStyl : DefaultableBoolean.Default;
			}
			set
			{
				this.ViewState[EnableAppStylingID] = value;
				// Cached class strings and the app styling flag depend on this value, so both are
				// cleared.
				this.cssStrings = null;
				this.isAppStyling = 0;
			}
		}

        #endregion //EnableAppStyling

        #region StyleSetName

        /// <summary>
		/// Gets or sets the name of the tag that contains the named styles in the <see cref="StyleSetPath"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property specifies the name of the tag that the control should look for in the <see cref="StyleSetPath"/>. Style sets usually have a root element called stylesets that contain other tag names that relate to various controls. This style tag is the one in that hierarchy that the control will use to look for named styles in the given style library.
		/// </p>
		/// </remarks>
		/// <seealso cref="Infragistics.WebUI.Shared.AppStylingHelper"/>
		/// <seealso cref="StyleSetPath"/>
		/// <seealso cref="EnableAppStyling"/>
		[LocalizedCategoryAttribute("LC_AppStyling"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_StyleSetName"),
		DefaultValue(""),
		Editor("Infragistics.WebUI.Design.StyleSetNameEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string StyleSetName
		{
			get
			{
				string name = this.ViewState[StyleSetNameID] as string;
				return name != null ? name : string.Empty;
			}
			set
			{
				// Parsed styles are dropped only on an actual change.
				if (this.StyleSetName == value)
					return;

                this.parsedStyles = null;
				this.ViewState[StyleSetNameID] = value;
			}
		}

        #endregion //StyleSetName

        #region StyleSetPath

        /// <summary>
		/// Gets or sets the relative or absolute path that points to an application stylesheet.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property specifies where the place where the the <see cref="StyleSetName"/> is located. You can set this property at design time, and since app styling is a runtime-only feature the value can be altered during runtime to make for dynamic style sets.
		/// <b>Note</b>: To get style lookup  information, follow the style inheritence chain starting with the control's specific styles, then the common styles, then the control's style resolution base.<br />
		/// </p>
		/// <p class="code">
		///     GridView.CommonStyles => GridView.ResolutionBaseStyles => Common.CommonStyles => Common.ResolutionBaseStyles<br />
		///     ResolutionBaseStyles =>  ResolutionBaseStyles_RootTag =>
		///         ResolutionBaseStyles_ControlState =>  ResolutionBaseStyles_IgControlTypeTag =>
		///         ResolutionBaseStyles_CssClass => ResolutionBaseStyles_ApplicationState =>
		///         ResolutionBaseStyles_ResolvedValue<br />
		/// </p>
		/// <p class="body">
		/// For example, the GridView control checks to see if the style should come from GridView's CommonStyles, followed by the GridView's ResolutionBaseStyles tag.If that fails, it  then checks in the Common section's CommonStyles tag, followed by the resolution base found under the Common tag.
		/// </p>
		/// <p class="body">
		/// <b>Note</b>: The control will follow the style library resolution base pattern which ranks a particular style attribute based on which style class is specified. For example, if you have an <b>HeaderStyle</b> defined specifying a <b>ForeColor</b> of Red, and it specifies a CssClass of <b>HeaderStyle_WebSilver</b>, while there exists a style class <b>HeaderStyle_WebGold</b> with a <b>ForeColor</b> of Blue, the <b>HeaderStyle</b> will use the color Red and not Blue.
		/// </p>
		/// </remarks>
		/// <seealso cref="EnableAppStyling"/>
		/// <seealso cref="StyleSetName"/>
		/// <seealso cref="Infragistics.WebUI.Shared.AppStylingHelper"/>
		[LocalizedCategoryAttribute("LC_AppStyling"),
		LocalizedDescriptionAttribute("LD_UltraWebTab_P_StyleSetPath"),
		DefaultValue("")]
		public string StyleSetPath
		{
			get
			{
				string path = this.ViewState[StyleSetPathID] as string;
				return path != null ? path : string.Empty;
			}
			set
			{
				if (this.StyleSetPath == value)
					return;

				this.parsedStyles = null;
				this.ViewState[StyleSetPathID] = value;
			}
		} 

        #endregion //StyleSetPath

		#region Private Members

		const string EnableAppStylingID	=	"A1";
		const string StyleSetNameID		=	"B1";
		const string StyleSetPathID		=	"C1";

        const string DefaultStyleSheetFileName = "ig_tab.css";
        string IProvideAppStyling.StyleSheetFileName	{ get { return DefaultStyleSheetFileName; } set { /*ignored*/ } }

        ParsedStyleCollection parsedStyles;
        ParsedStyleCollection IProvideAppStyling.ParsedStyles { get { return this.parsedStyles; } set { this.parsedStyles = value; } }
        const string StylePrefixStr = "igtab_";
        string IProvideAppStyling.StylePrefix { get { return StylePrefixStr; } set { /*ignored*/ } }

		#endregion //Private Members

		/// <summary>
		/// Method that should be called after a change in app styling-related property happens. 
		/// Updates the styling in the style library manager (in-memory if other app styling properties were changed).
		/// </summary>
		/// <param name="enableAppStyling">Whether app styling should be enabled or disabled.</param>
		/// <param name="styleSetName">The name of the style set to use.</param>
		/// <param name="styleSetPath">The path to the style sheet to use.</param>
        void IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
        {
            if (this.agent != null)
                this.agent.HandleDesignRefresh(enableAppStyling, styleSetName, styleSetPath);
        }

		/// <summary>
		/// Resolves an image url with webagent's resolve image URL function
		/// </summary>
        /// <param name="url">The url to resolve.</param>
        /// <returns>the resvoled image URL</returns>
        string IProvideAppStyling.ResolveImageUrl(string url)
        {
            if (this.agent == null)
                return "";

            return this.agent.ResolveImageUrl(url);
        }
       
        /// <summary>
		/// Return the resolved style set path
		/// </summary>
        string IProvideAppStyling.StyleSetPathResolved
        {
            get
            {
                if (this.agent == null)
                    return "";

                return this.agent.StyleSetPathResolved;
            }
        }
        
		/// <summary>
		/// Called when the component is initialized and registered for app styling.
		/// </summary>
        void IProvideAppStyling.InitializeStyles()
        {
            // Catch-up init, as in Render, because styles can be requested before OnInit.
            if (this._init1PreRender2 == 0)
                this.OnInit(null);

            if (this.agent == null || !this.IsAppStyling)
                return;

            this.agent.HandleAppStylingInitializeStyles();

            RendererBase base_renderer = this.GetRenderer();

            base_renderer.InitStyles();

            // The style info name is offset by the renderer's orient value.
            this.agent.StyleInfoName = (Shared.AppStyling.StyleInfoNames)(((int)Shared.AppStyling.StyleInfoNames.WebTab) + base_renderer.orient);

            // Role numbers: 0 is the root; the tab roles start at 2 (7 with rounded images) for
            // normal, hover, selected and disabled; 6 is separators; 12–15 are scroll buttons.
            // Per-tab styles use StyleID*10+1, that is 1, 11, 21 and 31.
            int roleIdx = 2;
            ArrayList appStyleItems;

            if (base_renderer.rounded != 0)
            {
                roleIdx = 7;

                string sImagePath = this.rp.RoundedImage.NormalImage;
                // With rounded images, each image becomes an internal rule on the matching style,
                // e.g. "background-image:url(path);".
                if (sImagePath.Length > 0)
                    this.rp.DefaultTabStyle.InternalRules = string.Format(System.Globalization.CultureInfo.InvariantCulture, "background-image:url({0});", base_renderer.ImagePath(sImagePath, null));

                sImagePath = this.rp.RoundedImage.HoverImage;
                if (sImagePath.Length > 0)
                    this.rp.HoverTabStyle.InternalRules = string.Format(System.Globalization.CultureInfo.InvariantCulture, "background-image:url({0});", base_renderer.ImagePath(sImagePath, null));

                sImagePath = this.rp.RoundedImage.SelectedImage;
                if (sImagePath.Length > 0)
                    this.rp.SelectedTabStyle.InternalRules = string.Format(System.Globalization.CultureInfo.InvariantCulture, "background-image:url({0});", base_renderer.ImagePath(sImagePath, null));

                sImagePath = this.rp.RoundedImage.DisabledImage;
                if (sImagePath.Length > 0)
                    this.rp.DisabledTabStyle.InternalRules = string.Format(System.Globalization.CultureInfo.InvariantCulture, "background-image:url({0});", base_renderer.ImagePath(sImagePath, null));
            }

            appStyleItems = new ArrayList();
            foreach (TabItem tab in this.Tabs)
            {
                Style testStyle = tab.style;
                // cssNames are cleared on every call, so names from an earlier run do not stay on
                // tabs without data.
                tab.cssNames = null;

                if (Infragistics.WebUI.Shared.Style.IsDataPossible(testStyle))
                    appStyleItems.Add(new AppStyleItem(tab, testStyle, 0));

                Tab subTab2 = tab as Tab;
                if (subTab2 != null)
                {
                    testStyle = subTab2.hoverStyle;
                    if (Infragistics.WebUI.Shared.Style.IsDataPossible(testStyle))
                        appStyleItems.Add(new AppStyleItem(tab, testStyle, 1));

                    testStyle = subTab2.selectedStyle;
                    if (Infragistics.WebUI.Shared.Style.IsDataPossible(testStyle))
                        appStyleItems.Add(new AppStyleItem(tab, testStyle, 2));

                    testStyle = subTab2.disabledStyle;
                    if (Infragistics.WebUI.Shared.Style.IsDataPossible(testStyle))
                        appStyleItems.Add(new AppStyleItem(tab, testStyle, 3));
                }
            }
            
            // A copy is styled, so role initialisation does not alter the control's own style.
            Style rootStyle = new Style(false); 
            rootStyle.CopyFrom(this.ControlStyle);
            this.agent.InitializeStyleRole(rootStyle, 0);

            this.agent.InitializeStyleRole(this.DefaultTabStyle, roleIdx + 0);
            this.agent.InitializeStyleRole(this.HoverTabStyle, roleIdx + 1);
            this.agent.InitializeStyleRole(this.SelectedTabStyle, roleIdx + 2);
            this.agent.InitializeStyleRole(this.DisabledTabStyle, roleIdx + 3);
            this.agent.InitializeStyleRole(this.DefaultTabSeparatorStyle, 6);

            if (base_renderer.buttonStyles > 0)
            {
                this.agent.InitializeStyleRole(this.ScrollButtons.Style, 12);
                this.agent.InitializeStyleRole(this.ScrollButtons.HoverStyle, 13);
                this.agent.InitializeStyleRole(this.ScrollButtons.PressedStyle, 14);
				this.agent.InitializeStyleRole(this.ScrollButtons.DisabledStyle, 15);
            }

            foreach (AppStyleItem appStyleItem in appStyleItems)
                this.agent.InitializeStyle(appStyleItem.Style, appStyleItem.StyleID * 10 + 1);

            // cssStrings slots: 0 root, 1 role 1, 2–5 tab states, 6 separator, 7 only with rounded
            // images, 8–11 scroll buttons when present.
            if (this.cssStrings == null)
                this.cssStrings = new string[12];

            this.cssStrings[1] = this.agent.GetStyleClassString(1);

            this.cssStrings[0] = this.agent.GetStyleClassString(rootStyle);
            this.cssStrings[2] = this.agent.GetStyleClassString(this.DefaultTabStyle);
            this.cssStrings[3] = this.agent.GetStyleClassString(this.HoverTabStyle);
            this.cssStrings[4] = this.agent.GetStyleClassString(this.SelectedTabStyle);
            this.cssStrings[5] = this.agent.GetStyleClassString(this.DisabledTabStyle);

            this.cssStrings[6] = this.agent.GetStyleClassString(this.DefaultTabSeparatorStyle);

            if (base_renderer.rounded != 0)
                this.cssStrings[7] = this.agent.GetStyleClassString(11);

            if (base_renderer.buttonStyles > 0)
            {
                this.cssStrings[8] = this.agent.GetStyleClassString(this.ScrollButtons.Style);
                this.cssStrings[9] = this.agent.GetStyleClassString(this.ScrollButtons.HoverStyle);
                this.cssStrings[10] = this.agent.GetStyleClassString(this.ScrollButtons.PressedStyle);
				this.cssStrings[11] = this.agent.GetStyleClassString(this.ScrollButtons.DisabledStyle);
            }

            foreach (AppStyleItem appStyleItem in appStyleItems)
            {
                TabItem subTab = appStyleItem.Item;
                if (subTab.cssNames == null)
                    subTab.cssNames = new string[4];

                // cssNames is indexed by StyleID: 0 normal, 1 hover, 2 selected, 3 disabled.
                subTab.cssNames[appStyleItem.StyleID] = this.agent.GetStyleClassString(appStyleItem.Style);
            }
        } 

        /// <summary>
		/// App Styling Flag
		/// </summary>
        internal bool IsAppStyling
        {
            get
            {
                // Cached as 1 or -1; setting EnableAppStyling and Dispose reset it to 0 for a new
                // check. App styling needs an agent, EnableAppStyling not False, the agent
                // resolving it on, and the DHTML renderer.
                if (this.isAppStyling == 0)
                {
                    RendererBase base_renderer = this.GetRenderer();
                    if (this.agent != null && EnableAppStyling != DefaultableBoolean.False && this.agent.EnableAppStylingResolved && base_renderer is DhtmlRenderer)
                        this.isAppStyling = 1;
                    else
                        this.isAppStyling = -1;
                }

                return this.isAppStyling > 0;
            }
        }
        #endregion //App Styling
        void IGlobalCssRegistration.GlobalCssAppend(StringBuilder cssItems)
        {
            // Appends at most once, and is skipped when app styling is on or its class strings
            // exist. The flag is set before the renderer check, so a downlevel renderer also
            // blocks later calls.
            if (this.globalCssRendered || this.cssStrings != null || this.IsAppStyling)
                return;

            this.globalCssRendered = true;

            object renderer = this.GetRenderer();
            DhtmlRenderer dhtml_renderer = renderer as DhtmlRenderer;
            if (dhtml_renderer == null)
                return;

            dhtml_renderer.InitStyles();

            dhtml_renderer.AppendStyles(cssItems);
        }
	}//end public class
}
