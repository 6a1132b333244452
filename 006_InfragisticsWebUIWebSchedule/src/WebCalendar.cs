/*
 * Renders a month calendar as an ASP.NET server control and turns the values the browser posts
 * back into a selected date and a visible month. Settings sit in ViewState under short letter
 * keys, and layout and client-event settings sit in sub-objects whose state is saved alongside. On
 * each request, OnInit registers control state. LoadPostData or RaisePostBackEvent then pass
 * posted text to ProcessPostValues, which compares it with the values captured before the post and
 * raises ValueChanged and VisibleMonthChanged. OnPreRender registers scripts and builds the
 * post-back call, and Render hands output to an up-level or down-level renderer picked from the
 * browser target. When an owning WebDateChooser is set, styling, design mode, enabled state and
 * the starting date come from it.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;
using System.Drawing.Design;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.WebSchedule.Util;
using Infragistics.WebUI.Util.Serialization;

namespace Infragistics.WebUI.WebSchedule
{
[ToolboxItem(false)]
[UltraLicenseAttribute("WebCalendar")]
[DefaultProperty("Layout")]
[DefaultEvent("ValueChanged")]
[IntellisenseTargetNamespace("http://schemas.infragistics.com/ASPNET/WebControls/WebSchedule")]
public class WebCalendar : CalendarBase,
	IPostBackDataHandler, IPostBackEventHandler, INamingContainer,
	IGetClientSideEvents, IGlobalCssRegistration, IUltraLicensedComponent, ISupportPresetSerialization, IWebPartField, IProvideAppStyling
{    

	#region Variables
	
		internal CalendarStylePreset preset = CalendarStylePreset.Default;
		/// <summary>
		/// Element id written into the page, and the id used in CSS names. InitID fills both from
		/// ClientID, and an empty htmlID means they have not been set yet.
		/// </summary>
		internal string htmlID = String.Empty;
		internal string cssID = String.Empty;
		/// <summary>
		/// Script fragment that starts a post back. OnPreRender builds it on each request, and for
		/// down-level browsers it is cut to a call prefix that is missing its last argument.
		/// </summary>
		internal string postMethod = String.Empty;
		internal Unit width = Unit.Empty;
		internal Unit height = Unit.Empty;
		internal CalendarLayout layout;
		CalendarAutoPostBack autoPostBack;
		CalendarClientSideEvents clientSideEvents;
		internal CalendarRendererBase renderer;
		/// <summary>
		/// These four hold MinValue until ProcessPostValues captures them. The old pair holds the
		/// state before the post and the post pair holds the state posted by the browser. The
		/// events compare the two pairs.
		/// </summary>
		DateTime postValue = DateTime.MinValue;
		DateTime oldValue = DateTime.MinValue;
		DateTime postVisMonth = DateTime.MinValue;
		DateTime oldVisMonth = DateTime.MinValue;
		/// <summary>
		/// Set when this calendar sits inside a date chooser. That owner then supplies the starting
		/// date, app styling settings, design mode and enabled state.
		/// </summary>
		internal WebDateChooser owner;
		private UltraLicense license;

		/// <summary>
		/// Tri-state cache for IsDesign: 0 not known yet, positive for design time, negative for
		/// run time. Render and OnPreRender set it to -1.
		/// </summary>
		internal int designModeFlag = 0;
		internal bool autoPostValue = false;
		internal bool autoPostMonth = false;
		/// <summary>
		/// Post-back progress for each event. None means this request is not processed yet,
		/// Prepared means posted data was read, On means a change waits to be raised, and Off means
		/// it was raised.
		/// </summary>
		private PostChange postChangeValue = PostChange.None;
		private PostChange postChangeVisibleMonth = PostChange.None;
		/// <summary>
		/// Comes from the sixth part of PostData. A value of 1 keeps ValueChanged from firing and 2
		/// keeps VisibleMonthChanged from firing. RaisePostBackEvent resets it to 0.
		/// </summary>
		private int postChangeSuspendFire = 0;
		private Unit _widthOfControl = Unit.Empty;
		private Unit _heightOfControl = Unit.Empty;
		private ClientMachine client;
		private WebAgent agent;
		private ParsedStyleCollection parsedStyles;
		/// <summary>
		/// CSS class strings that InitializeStyles produces under app styling. While this is
		/// non-null, GlobalCssAppend writes nothing.
		/// </summary>
		internal string[] cssStrings;
		/// <summary>
		/// Cached IsAppStyling result: 0 not computed, 1 yes, -1 no. Setting EnableAppStyling
		/// resets it to 0.
		/// </summary>
		private int isAppStyling = 0;

		internal bool globalCssRendered = false;
		/// <summary>
		/// Cached Enabled0 result: 0 not computed, 1 enabled, -1 disabled by some ancestor.
		/// </summary>
		internal int enabled0 = 0;
		private XmlDocument filterDoc;
		private bool _widthHeightOnceCalculated = false;
		
		/// <summary>
		/// ViewState keys for the simple properties. Each key must stay unique within this
		/// control's ViewState.
		/// </summary>
		internal const string BrowserTargetID = "A";
		internal const string JavaScriptID = "B";
		internal const string JavaScriptCommonID = "C";
		internal const string ImageDirectoryID = "D";		
		internal const string EnableKeyboardNavigationID = "F";
		internal const string EnableAppStylingID = "E";
		internal const string StyleSetNameID = "G";
		internal const string StyleSetPathID = "K";
		private const string Section508CompliantID = "L";


		//default values
		internal const string DefJavaScriptFile		  = "ig_calendar.js";
		/// <summary>
		/// Directory used when ImageDirectory is left at its empty property default. ImagePath maps
		/// the empty value to this directory.
		/// </summary>
		internal const string DefImageDirectory		  = "/ig_common/images/";
		internal const string DefImageDirectory_Property = "";
		internal const string DefJavaScript			  = "";
		internal const string DefJavaScriptCommon	  = "";
		/// <summary>
		/// Name of the embedded script used when no JavaScriptFileName is set.
		/// </summary>
		internal const string ResJavaScript			  = "Infragistics.WebUI.WebSchedule.DateChooser.ig_calendar.js";

		

		internal const bool DefaultEnableKeyboardNavigation					= false;
		
		private const string DefaultStyleSheetFileName = "ig_calendar.css";
		private const string StylePrefixStr = "igcal_";

		internal const string DefNextMonthImage			= "ig_cal_next.gif";
		internal const string DefPrevMonthImage			= "ig_cal_prev.gif";


		#endregion

        #region ISupportPresetSerialization Members
        
        /// <summary>
        /// Loads the embedded preset mask XML once and caches it in filterDoc. A missing resource
        /// returns null without caching, so the next call tries again. Any exception during loading
        /// leaves the cache as it was.
        /// </summary>
        XmlDocument ISupportPresetSerialization.FilterDocument
        {
            get
            {
                if (this.filterDoc != null)
                    return this.filterDoc;
                
                XmlDocument presetSchemaDoc = null;
                Stream stream = null;
                XmlTextReader xmlTextReader = null;

                try
                {
                    stream = typeof(WebCalendar).Assembly.GetManifestResourceStream("Infragistics.WebUI.WebSchedule.WebCalendarPresetMask.xml");

                    if (stream == null)
                        return null;

                    xmlTextReader = new XmlTextReader(stream);
                    if (xmlTextReader != null)
                    {
                        presetSchemaDoc = new XmlDocument();
                        presetSchemaDoc.Load(xmlTextReader);
                    }

                    // Assigned only after Load succeeded, so a failed parse never stores a
                    // half-loaded document.
                    this.filterDoc = presetSchemaDoc;
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    // The reader is closed before the stream it reads from. Both are nulled so the
                    // finally block leaves no handle.
                    if (xmlTextReader != null)
                        xmlTextReader.Close();
                    xmlTextReader = null;

                    if (stream != null)
                        stream.Close();
                    stream = null;
                }

                return this.filterDoc;
            }
        }

       
        /// <summary>
        /// This overload and the five after it pass the control straight to Serializer with the
        /// same arguments.
        /// </summary>
        public void SavePreset(String filePath, String name, String desc, PresetType presetType)
        {
            Serializer.SavePreset(this, filePath, name, desc, presetType);
        }

        public void SavePreset(TextWriter textWriter, String name, String desc, PresetType presetType)
        {
            Serializer.SavePreset(this, textWriter, name, desc, presetType);
        }

        public void SavePreset(Stream stream, String name, String desc, PresetType presetType)
        {
            Serializer.SavePreset(this, stream, name, desc, presetType);
        }

        public void LoadPreset(String filePath, bool reset)
        {
            Serializer.LoadPreset(this, filePath, reset);
        }

        public void LoadPreset(Stream stream, bool reset)
        {
            Serializer.LoadPreset(this, stream, reset);
        }

        public void LoadPreset(TextReader reader, bool reset)
        {
            Serializer.LoadPreset(this, reader, reset);
        }

        #endregion

        #region Events

        
        [ LocalizedDescription( "LD_Calendar_ValueChanged" ) ]
		public event ValueChangedHandler ValueChanged;
		
		
        [ LocalizedDescription( "LD_Calendar_VisibleMonthChanged" ) ]
		public event VisibleMonthChangedHandler VisibleMonthChanged;

		#endregion

		#region Ctor
		
		public WebCalendar()
		{
			// The license lookup and the app styling agent are set up once per instance. OnInit
			// builds a fresh agent when the instance is reused.
			license = LicenseManager.Validate(typeof(WebCalendar), this) as UltraLicense;
			agent = new WebAgent(this, Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.OBJWebCalendar);
		}

        UltraLicense IUltraLicensedComponent.License
        {
			get { return license; }
		}

		#endregion
		
		#region Control style
		
		/// <summary>
		/// The control's base style is the layout's calendar style, so WebControl style members
		/// read and write Layout.CalendarStyle.
		/// </summary>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			return this.Layout.CalendarStyle;
		}
		
		#region Style Properties that hide base properties

		/// <summary>
		/// These overrides forward to Layout.CalendarStyle and are hidden from the property grid
		/// and serializer, because the values are persisted as part of Layout.
		/// </summary>
		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public override FontInfo Font
		{
			get
			{
				return this.Layout.CalendarStyle.Font;
			}
		}
		
		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public override Color BackColor
		{
			get
			{
				return this.Layout.CalendarStyle.BackColor;
			}
			set
			{
				this.Layout.CalendarStyle.BackColor = value;
			}
		}

		
		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public override Color ForeColor
		{
			get
			{
				return this.Layout.CalendarStyle.ForeColor;
			}
			set
			{
				this.Layout.CalendarStyle.ForeColor = value;
			}
		}
		
		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public override Color BorderColor
		{
			get
			{
				return this.Layout.CalendarStyle.BorderColor;
			}
			set
			{
				this.Layout.CalendarStyle.BorderColor = value;
			}
		}

		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public override Unit BorderWidth
		{
			get
			{
				return this.Layout.CalendarStyle.BorderWidth;
			}
			set
			{
				this.Layout.CalendarStyle.BorderWidth = value;
			}
		}

		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public override BorderStyle BorderStyle
		{
			get
			{
				return this.Layout.CalendarStyle.BorderStyle;
			}
			set
			{
				this.Layout.CalendarStyle.BorderStyle = value;
			}
		}

		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public override string CssClass
		{
			get
			{
				return this.Layout.CalendarStyle.CssClass;
			}
			set
			{
				this.Layout.CalendarStyle.CssClass = value;
			}
		}
		#endregion
		#endregion
		#region Control properties

		public override Unit Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				// After storing the size, the designer is told that Layout changed, so the design
				// surface redraws.
				base.Width = value;
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "Layout");
			}
		}

		public override Unit Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "Layout");
			}
		}


		#endregion

		#region Appearance
		
		[ DesignOnly(true), 
		Editor("Infragistics.WebUI.Shared.AboutDialogEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedDescription("LD_Calendar_About"),
		LocalizedCategory("LC_Design"),
		ParenthesizePropertyName(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never) 
		]
		public object About
		{
			get { return null; }
		}
		
		
		#endregion
		
	
		#region BrowserTarget

		[ 
		LocalizedDescription("LD_Calendar_BrowserTarget" ), 
		LocalizedCategory("LC_Behavior"),
		DefaultValue(BrowserTarget.Automatic) 
		]
		public BrowserTarget BrowserTarget
		{
			get
			{
				object o = this.ViewState[BrowserTargetID];
				return o is BrowserTarget ? (BrowserTarget)o : BrowserTarget.Automatic;
			}
			set
			{
				// The cached renderer is dropped because GetRenderer picks its class from this
				// value.
				this.ViewState[BrowserTargetID] = value;
				this.renderer = null;
			}
		}
		#endregion

		#region JavaScriptFileName

		[ LocalizedCategory("LC_JavaScript_Files") ]
		[ LocalizedDescription("LD_Calendar_JavaScriptFileName") ]
		[ DefaultValue ("")]
		public string JavaScriptFileName
		{
			get
			{
				object o = this.ViewState[JavaScriptID];
				return o is string ? (string)o : DefJavaScript;
			}
			set {	this.ViewState[JavaScriptID] = value; }
		}
		#endregion
		
		#region JavaScriptFileNameCommon

		[ LocalizedCategory("LC_JavaScript_Files") ]
		[ LocalizedDescription("LD_Calendar_JavaScriptFileNameCommon") ]
		[ DefaultValue ("")]
		public string JavaScriptFileNameCommon
		{
			get
			{
				object o = this.ViewState[JavaScriptCommonID];
				return o is string ? (string)o : DefJavaScriptCommon;
			}
			set {	this.ViewState[JavaScriptCommonID] = value; }
		}

		#endregion

		#region ImageDirectory

		[ LocalizedCategory("LC_Images") ]
		[ LocalizedDescription("LD_Calendar_ImageDirectory") ]
		[ DefaultValue (DefImageDirectory_Property),
		UrlProperty() 
		]
		public string ImageDirectory
		{
			get
			{
				object o = this.ViewState[ImageDirectoryID];
				return o is string ? (string)o : DefImageDirectory_Property;
			}
			set {	this.ViewState[ImageDirectoryID] = value; }
		}

		#endregion
		
		#region Layout

		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_Calendar_Layout") ]
		[
		TypeConverter(typeof(ExpandableObjectConverter)),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public CalendarLayout Layout
		{
			get 
			{
				// Created on first use with the current tracking flag, so a layout made after
				// TrackViewState still records changes.
				if ( this.layout == null )
					this.layout = new CalendarLayout( this, this.IsTrackingViewState );

				return this.layout;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLayout()
		{
			return this.layout != null && this.layout.HasData();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLayout()
		{
			if (this.layout != null)
			{
				this.layout.Reset();
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "Layout");
			}
		}
		#endregion
		
		#region ClientSideEvents

		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_Calendar_ClientSideEvents") ]
		[
		TypeConverter(typeof(ExpandableObjectConverter)),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public CalendarClientSideEvents ClientSideEvents
		{
			get 
			{
				if ( this.clientSideEvents == null )
					this.clientSideEvents = new CalendarClientSideEvents( this.IsTrackingViewState );

				return this.clientSideEvents;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeClientSideEvents()
		{
			return this.clientSideEvents != null && this.clientSideEvents.HasData();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetClientSideEvents()
		{
			if (this.clientSideEvents != null)
			{
				this.clientSideEvents.Reset();
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "ClientSideEvents");
			}
		}
		#endregion

		#region AutoPostBack

		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_Calendar_AutoPostBack") ]
		[
		TypeConverter(typeof(ExpandableObjectConverter)),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public CalendarAutoPostBack AutoPostBack
		{
			get 
			{
				if ( this.autoPostBack == null )
					this.autoPostBack = new CalendarAutoPostBack( this );

				return this.autoPostBack;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAutoPostBack()
		{
			return this.autoPostBack != null && this.autoPostBack.HasData();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAutoPostBack()
		{
			if (this.autoPostBack != null)
			{
				this.autoPostBack.Reset();
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "AutoPostBack");
			}
		}
		#endregion
		
		#region SelectedDate
		
		public override DateTime SelectedDate
		{
			get
			{
				return this.Layout.SelectedDate;
			}
			set
			{
				this.Layout.SelectedDate = value;
			}
		}
		
		#endregion

		#region EnableKeyboardNavigation

		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_Calendar_EnableKeyboardNavigation") ]
		[ DefaultValue (DefaultEnableKeyboardNavigation) ]
		public bool EnableKeyboardNavigation
		{
			get
			{
				object o = this.ViewState[EnableKeyboardNavigationID];
				return o is bool ? (bool)o : DefaultEnableKeyboardNavigation;
			}
			set {	this.ViewState[EnableKeyboardNavigationID] = value; }
		}

		#endregion
		
		#region WidthOfControl & HeightOfControl

		/// <summary>
		/// Walks up from the owner, or from this control when there is no owner, through every
		/// parent. One disabled WebControl makes the result false. The answer is cached until
		/// Render resets enabled0.
		/// </summary>
		internal bool Enabled0
		{
			get
			{
				if ( this.enabled0 == 0 )
				{
					Control c = this.owner;
					if ( c == null ) c = this;

					while ( c != null )
					{
						WebControl wc = c as WebControl;
						if ( wc != null && !wc.Enabled )
						{
							this.enabled0 = -1;
							break;
						}

						c = c.Parent;
					}

					if ( this.enabled0 == 0 ) this.enabled0 = 1;
				}

				return this.enabled0 >= 0;
			}
		}
		

        internal Unit WidthOfControl
		{
			get { if (!this._widthHeightOnceCalculated) this.CalculateWidthHeight(); return this._widthOfControl; }
		}
		
		
        internal Unit HeightOfControl
		{
			get { if (!this._widthHeightOnceCalculated) this.CalculateWidthHeight(); return this._heightOfControl; }
		}

		/// <summary>
		/// An inline CSS width or height in Attributes wins over the Width or Height property. With
		/// style width:200px and Width 300px, the result is 200px. A value that fails to parse
		/// leaves Unit.Empty, and the property value is used instead.
		/// </summary>
		private void CalculateWidthHeight()
		{
			this._widthHeightOnceCalculated = true;

			this._widthOfControl = this._heightOfControl = Unit.Empty;
			
			string wString = this.Attributes.CssStyle["width"];

			// The style key is tried in lower case and then in upper case, since attribute keys
			// may come in either case.
			if (wString == null || wString.Length == 0)
				wString = this.Attributes.CssStyle["WIDTH"];

			if (wString != null && wString.Length>0)
			{
				try
				{
					this._widthOfControl = Unit.Parse(wString, CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
				}
			}

			if (this._widthOfControl.IsEmpty)
				this._widthOfControl = this.Width;

			wString = this.Attributes.CssStyle["height"];

			if (wString == null || wString.Length == 0)
				wString = this.Attributes.CssStyle["HEIGHT"];

			if (wString != null && wString.Length>0)
			{
				try
				{
					this._heightOfControl = Unit.Parse(wString, CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
				}
			}

			if (this._heightOfControl.IsEmpty)
				this._heightOfControl = this.Height;
		}

		#endregion

		#region Saving view state

		/// <summary>
		/// Expects the array produced by SaveViewState: slot 0 for base state, slot 1 for Layout,
		/// slot 2 for ClientSideEvents. Missing or null slots are skipped. A value that is not an
		/// array is treated as base state alone.
		/// </summary>
		protected override void LoadViewState( object savedState )
		{
			if ( savedState is object[] )
			{
				object[] state = (object[])savedState;

				if ( state.Length > 0 )
				{
					savedState = state[0];
				}

				if ( state.Length > 1 && state[1] != null )
				{
					((IStateManager)this.Layout).LoadViewState( state[1] );
				}

				if ( state.Length > 2 && state[2] != null )
				{
					((IStateManager)this.ClientSideEvents).LoadViewState( state[2] );
				}
			}

			base.LoadViewState( savedState );
		}

		/// <summary>
		/// Keeps the state small. It returns three slots when client events hold data, two when
		/// only the layout has state, and otherwise the bare base state. A null layout state in the
		/// three-slot form is skipped on load.
		/// </summary>
		protected override object SaveViewState()
		{
			object view = base.SaveViewState();
			object vlayout = ((IStateManager)this.Layout).SaveViewState();
			object vclivents = CalendarClientSideEvents.IsDataPossible(this.clientSideEvents) ? ((IStateManager)this.clientSideEvents).SaveViewState() : null;
			
			if (vclivents != null)
				return new object[] {view, vlayout, vclivents} ;
				
			if ( vlayout != null )
				return new object[] { view, vlayout };
			
			return view;
		}

		/// <summary>
		/// Only sub-objects that already exist are switched to tracking. Ones created later pick up
		/// IsTrackingViewState in their constructors.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();

			if ( this.layout != null )
				((IStateManager)this.layout).TrackViewState();

			if ( this.clientSideEvents != null )
				((IStateManager)this.clientSideEvents).TrackViewState();
		}

		#endregion

		#region ViewState Accessor

		internal StateBag GetBag()
		{
			return this.ViewState;
		}

		#endregion
		#region Render 
		
		protected override void Render( HtmlTextWriter output )
		{
			// When nothing should be rendered for the calendar itself, only the child controls
			// from the footer template are written. Null reference and HTTP errors from a child
			// are swallowed so the others still render.
			if (Infragistics.WebUI.Shared.Util.ClientScript.IsNullRendering(this, output))
			{
				if (this.HasControls())
				{
					foreach (System.Web.UI.Control child in this.Controls)
					{
						try
						{
							child.RenderControl(output);
						}
						catch (System.NullReferenceException e)
						{
						}
						catch (System.Web.HttpException e)
						{
						}
					}
				}
				return;
			}

			
			// Called directly rather than through WidthOfControl, so the size is recomputed from
			// the current attributes on every render.
			this.CalculateWidthHeight();

			// Marks run time, so later IsDesign checks return false at once.
			if (this.designModeFlag == 0 && !this.IsDesign)
				this.designModeFlag = -1;

			// Forces Enabled0 to walk the parent chain again for this render.
			this.enabled0 = 0;
			this.InitID();

			// Copied into fields because the renderers read autoPostValue and autoPostMonth.
			this.autoPostValue = this.AutoPostBack.ValueChanged;
			this.autoPostMonth = this.AutoPostBack.VisibleMonthChanged;

			this.width = this.WidthOfControl;
			this.height = this.HeightOfControl;

			bool isAppStyling = false;
			isAppStyling = this.IsAppStyling;
			bool appStylingApplied = this.IsDesign && isAppStyling;

			// In design mode with app styling, the agent may replace the writer, and
			// HandlePostRender must then follow the renderer call.
			if (appStylingApplied) output = agent.HandleInitRender(output);
			agent.HandleAppStylingRender(output);

			// Global CSS is written here only at run time without app styling. App styling
			// supplies its own classes.
			if (!isAppStyling && !this.IsDesign)
				Infragistics.WebUI.Shared.GlobalCssHelper.OnRender(output, this, null);

			this.GetRenderer().Render(output);
			
			if (appStylingApplied) 	agent.HandlePostRender();
		}
	
		protected override void OnPreRender( System.EventArgs e )
		{
			base.OnPreRender( e );
			if ( this.IsDesign ) 
				return;
			
			// Down-level unless the target is forced to UpLevel or detection says up-level. This
			// matches the renderer choice in GetRenderer.
			bool downlevel = this.BrowserTarget == BrowserTarget.DownLevel
				|| ( this.BrowserTarget != BrowserTarget.UpLevel && !this.IsUpLevel );

			this.designModeFlag = -1;
			
			Page page = Page;
			if ( page == null || this.IsDesign ) return;

			this.InitID();

			bool isAppStyling = false;
			isAppStyling = this.IsAppStyling;

			if (isAppStyling)
				agent.HandleAppStylingPreRender();

			
			if (!isAppStyling)
			{
				this.globalCssRendered = Infragistics.WebUI.Shared.GlobalCssHelper.OnInit(this, page);
				Infragistics.WebUI.Shared.GlobalCssHelper.OnPreRender(this, null);
			}
			// Both registrations are repeated on each request so LoadPostData and
			// RaisePostBackEvent are called for this control.
			page.RegisterRequiresRaiseEvent( this );
			page.RegisterRequiresPostBack( this );
			this.postMethod = page.ClientScript.GetPostBackEventReference( this, String.Empty );

			if (downlevel)
			{
				int i = 0;
				
				// Keeps the reference up to and including its first comma. For
				// __doPostBack('Cal1','') the comma is at index 19, giving __doPostBack('Cal1',. A
				// comma before index 7, or no comma at all, yields null and the call prefix is
				// built by hand.
				if ( this.postMethod != null )
					this.postMethod = (i=this.postMethod.IndexOf(',')) < 7 ? null : this.postMethod.Substring(0, i+1);
				
				if ( this.postMethod == null )
					this.postMethod = "__doPostBack('" + this.UniqueID + "',";
				// The result starts with a double quote followed by the javascript: scheme.
				this.postMethod = "\"javascript:" + this.postMethod;
			}
			else
			{
				string js = this.JSFile;
				// An empty JSFile means no script is wanted, so nothing is registered.
				if (js.Length == 0) return;
				
				// The common script is registered only for a standalone calendar, with names
				// shorter than 3 characters replaced by the default.
				if ( this.owner == null )
				{
					string js2 = this.JavaScriptFileNameCommon;
					if (js2.Length < 3) 
						js2 = DefJavaScriptCommon;
					Infragistics.WebUI.Shared.Util.ClientScript.RegisterCommonScriptResource( this, page, js2 );
				}
				Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude( "", ResJavaScript, js, DefJavaScriptFile, this, "IGCal", typeof(WebCalendar));
			}
		}

		/// <summary>
		/// Returns the cached renderer or creates one. A forced UpLevel or DownLevel target
		/// decides, and Automatic follows client detection. Setting BrowserTarget clears the cache.
		/// </summary>
		internal CalendarRendererBase GetRenderer() 
		{
			if ( this.renderer != null ) 
				return this.renderer;

			if ( this.BrowserTarget == BrowserTarget.UpLevel || ( this.BrowserTarget != BrowserTarget.DownLevel && this.IsUpLevel ) )
				this.renderer = new CalendarRenderUpLevel( this );
			else
				this.renderer = new CalendarRenderDownLevel( this );

			return this.renderer;
		}

		#endregion
		
		#region Used by renderers
		private bool IsUpLevel
		{
			get { return this.Client.IsUpLevel; }
		}
		
		internal bool IsIE
		{
			get { return this.Client.IsIE;	}
		}

		/// <summary>
		/// An empty name, which equals the default, maps to the embedded resource name. A set name
		/// of 1 to 3 characters yields an empty string, meaning no script.
		/// </summary>
		internal string JSFile
		{
			get 
			{ 
				string js = this.JavaScriptFileName;
				if (js.Length==0) js = DefJavaScript;
				if ( DefJavaScript.Equals(js) ) js = ResJavaScript;

				return js.Length < 4 	? String.Empty : js;
			}
		}

		#endregion

		#region Page event handlers
		
		/// <summary>
		/// A non-null renderer means this instance has rendered before. Every per-request field is
		/// then returned to its initial value and a new styling agent is built, so nothing carries
		/// over into the new request.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			if ( this.renderer != null ) 
			{
				this.renderer = null;
				this.autoPostValue = false;
				this.autoPostMonth = false;
				this.postChangeValue		= PostChange.None;
				this.postChangeVisibleMonth = PostChange.None;
				this.postChangeSuspendFire			   = 0;

				this.postValue		   = DateTime.MinValue;
				this.oldValue		   = DateTime.MinValue;
				this.postVisMonth	   = DateTime.MinValue;
				this.oldVisMonth	   = DateTime.MinValue;

				this.isAppStyling  = 0;
				this.globalCssRendered = false;
				this.cssStrings        = null;
				
				this.agent = new WebAgent(this, Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.OBJWebCalendar);
				this.parsedStyles = null;
			}
			
			Page page = Page;

			if ( page == null ) return;

			// Control state keeps the selected date and visible month even when view state is
			// turned off.
			page.RegisterRequiresControlState(this);
			agent.HandleAppStylingOnInit(this);
		}

		#region ControlState

		/// <summary>
		/// Accepts only a two-element array, in the order SaveControlState writes it. It sets the
		/// layout fields directly rather than through the property setters.
		/// </summary>
		protected override void LoadControlState(object savedState)
		{
			object[] state = savedState as object[];
			if (state == null || state.Length != 2) return;

			if (state[0] is System.DateTime)
				this.Layout.selectedDate	 = (DateTime)state[0];
			if (state[1] is System.DateTime)
				this.Layout.visibleMonth	 = (DateTime)state[1];
		}

		protected override object SaveControlState()
		{
			// While view state is on, the layout's view state already carries both dates, so no
			// control state is saved.
			if (this.EnableViewState)
				return null;

			return new object[] { this.Layout.SelectedDate, this.Layout.VisibleMonth };
		}
		
		#endregion ControlState
		
		#region InitID

		/// <summary>
		/// Runs once per request, because a non-empty htmlID returns at once. It does nothing in
		/// design mode. An empty ClientID becomes x for both ids.
		/// </summary>
		private void InitID()
		{
			if ( this.htmlID.Length > 0 || this.IsDesign )
				return;
			
			Page page = this.Page;

			this.cssID = this.htmlID = this.ClientID;
			
			int length = this.htmlID.Length;
			if ( length == 0 )
			{
				this.cssID = this.htmlID = "x";
				return;
			}

			// The CSS id must start with a letter or digit. For example, _ctl0_Cal becomes
			// x_ctl0_Cal, while htmlID keeps the raw client id.
			if ( !char.IsLetterOrDigit(this.cssID[0]) )
				this.cssID = "x" + this.cssID;
		}
		#endregion InitID

		#endregion Page event handlers
		
		
		#region IPostBackDataHandler

		/// <summary>
		/// A post-back event clears any suppression and processes its argument with raise set to
		/// true, so changes fire at once.
		/// </summary>
		void IPostBackEventHandler.RaisePostBackEvent( string eventArgument )
		{
			this.postChangeSuspendFire = 0;

			this.ProcessPostValues( eventArgument, true );
		}
		
		bool IPostBackDataHandler.LoadPostData( string key, NameValueCollection names )
		{
			this.InitID();

			// Reads the hidden field that RenderField writes under htmlID.
			return this.ProcessPostValues( names[this.htmlID], false );
		}

		/// <summary>
		/// Visible-month first, then value. Each event fires only from state On and moves to Off
		/// afterwards, so a second call in the same request fires nothing. A suppression flag of 2
		/// or 1 skips the matching event.
		/// </summary>
		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			if( this.postChangeVisibleMonth == PostChange.On && this.postChangeSuspendFire != 2 )
			{
				this.OnVisibleMonthChanged();
				this.postChangeVisibleMonth = PostChange.Off;
			}
			if( this.postChangeValue == PostChange.On && this.postChangeSuspendFire != 1 )
			{
				this.OnValueChanged();
				this.postChangeValue = PostChange.Off;
			}
		}

		/// <summary>
		/// Returns whether a change should later be raised. With raise true it fires events itself
		/// and returns true only if changes were found. When this request was already processed, it
		/// only fires pending events (if raise) and returns false.
		/// </summary>
		private bool ProcessPostValues( string values, bool raise )
		{
			WebDateChooser owner;

			if ( this.postChangeValue != PostChange.None )
			{
				if ( raise ) ((IPostBackDataHandler)this).RaisePostDataChangedEvent();
				return false;
			}

			DateTime dt0 = DateTime.MinValue;
			// An unset oldVisMonth means the pre-post state is not captured yet. SelectedDate
			// becomes the old value, or the owner's oldValue when SelectedDate is still MinValue
			// and the owner has a DateTime.
			if ( dt0.Equals(this.oldVisMonth) )
			{
				this.oldValue = this.Layout.SelectedDate;
				if ( dt0.Equals(this.oldValue) && null != (owner = this.owner) )
				{
					object o = owner.oldValue;
					if ( o is DateTime )
						this.Layout.SelectedDate = this.oldValue = (DateTime)o;
				}
				
				this.oldVisMonth = this.Layout.GetVisibleMonth( false );
			}
			else
			{
				// Later calls still fill an empty old value from the owner.
				if ( dt0.Equals(this.oldValue) && null != (owner = this.owner) )
				{
					object o = owner.oldValue;
					if ( o is DateTime )
						this.Layout.SelectedDate = this.oldValue = (DateTime)o;
				}
			}
			// The post values start equal to the current ones. Parsing below overwrites only what
			// the browser changed.
			this.postValue    = this.Layout.SelectedDate;
			this.postVisMonth = this.Layout.GetVisibleMonth( false );

			// Empty input leaves the state at None, so a later call in this request processes
			// again.
			if ( values == null || values.Length == 0 ) 
				return false;

			// Marks the request as processed, so a second call takes the early exit at the top.
			this.postChangeValue = this.postChangeVisibleMonth = PostChange.Prepared;

			// Input longer than 10 characters is URL-encoded XML client state. Shorter input is a
			// single numeric navigation code for ProcessPostInt.
			if ( values.Length > 10 )
			{
				try
				{
					values = HttpUtility.UrlDecode(values);
					if (values == null) return false;
					values = values.Trim();
				}
				catch (Exception ex)
				{
					return false;
				}
				
				XmlDocument xmlDoc = null;
				try
				{
					xmlDoc = new XmlDocument();
					// No resolver, so external entities and DTDs referenced in the posted XML are
					// not fetched.
					xmlDoc.XmlResolver = null;
					xmlDoc.LoadXml(values);
				}
				catch (Exception ex) {}

				if ( xmlDoc == null || !xmlDoc.HasChildNodes )
					return false;

				try
				{
					// Only the first top-level node named x is passed to ClientStateXmlParser,
					// together with this control. Parser exceptions are ignored and processing
					// continues with the values held so far.
					for ( XmlNode node = xmlDoc.FirstChild; node != null; node = node.NextSibling )
					{
						if ( "x".Equals(node.Name) )
						{
							ClientStateXmlParser.ProcessXmlData(this, node, (object)this, true);
							break;
						}
					}
				}
				catch (Exception ex) {}
			}
			else
			{
				if ( !this.ProcessPostInt( values ) )
					return false;
			}

			// The posted day and month are pushed into Layout only when they differ at day or
			// month precision.
			if (!CalendarLayout.EqualDay( this.Layout.SelectedDate, this.postValue ))
				this.Layout.SelectedDate = this.postValue;
				
			if ( !CalendarLayout.EqualMonth(this.Layout.GetVisibleMonth(false), this.postVisMonth ) )
				this.Layout.VisibleMonth = this.postVisMonth;
			
			if ( raise )
			{
				// A postback event fires the events of what it changed at once.
				if ( !CalendarLayout.EqualDay(this.postValue, this.oldValue) )
					this.postChangeValue = PostChange.On;
				if ( !CalendarLayout.EqualMonth(this.postVisMonth, this.oldVisMonth) )
					this.postChangeVisibleMonth = PostChange.On;
				((IPostBackDataHandler)this).RaisePostDataChangedEvent();
			}
			else
			{
				// In data-load mode events are only marked On. Returning true makes the page call
				// RaisePostDataChangedEvent later.
				if ( !CalendarLayout.EqualDay(this.postValue, this.oldValue) )
				{
					this.postChangeValue = PostChange.On;
					raise = true;
				}

				if ( !CalendarLayout.EqualMonth(this.postVisMonth, this.oldVisMonth) )
				{
					this.postChangeVisibleMonth = PostChange.On;
					raise = true;
				}
			}

			return raise;
		}

		/// <summary>
		/// Decodes a navigation code. 1 to 31 picks a day in the previous month, 101 to 131 in the
		/// current month and 201 to 231 in the next month. 300 to 311 pick a month, 350 and 351
		/// step back and forward, 352 goes to today's month, and 1701 to 9998 pick a year. Any
		/// other value returns false.
		/// </summary>
		private bool ProcessPostInt( string intValue )
		{
			int i = -1;
			if ( intValue.Length > 0 )
			{
				try
				{
					// Text that does not parse leaves i at -1, so the method returns false.
					i = Convert.ToInt16( intValue );
				}
				catch (ArgumentException) {}
				catch (FormatException) {}
			}
			if ( i <= 0 ) 
				return false;

			DateTime dt = this.Layout.GetVisibleMonth( false );
			int year  = dt.Year;
			int month = dt.Month;
			int day   = dt.Day;

			if ( i < 300 )
			{	// days
				// When the visible month is January, code 5 gives day 5 of December of the
				// previous year, and the visible month also moves to December below.
				if ( i < 32 ) 
				{	// previous month
					if ( (month -= 1) < 1 ) { month = 12; year -= 1; }
					day = i;
				}	
				else if ( i > 100 && i < 132 ) 
				{	// current month
					// Code 115 becomes day 15 of the visible month.
					i -= 100;
					// Clicking the day that is already selected in the visible month changes
					// nothing, so no change is reported.
					if ( CalendarLayout.EqualMonth(this.Layout.SelectedDate, dt) && i == this.Layout.SelectedDate.Day ) 
						return false;
					day = i;
				}
				else if ( i > 200 && i < 232 ) 
				{	// next month
					i -= 200;
					// When the visible month is December, code 205 gives day 5 of January of the
					// next year.
					if ( (month += 1) > 12 ) { month = 1; year += 1; }
					day = i;
				}
				else return false;

				// A day that does not exist in that month, such as 31 in a 30-day month, throws
				// from the DateTime constructor.
				this.postValue = new DateTime( year, month, day );
			}
			else if ( i == 350 ) 
			{	// previous visible month
				if ( (month -= 1) < 1 ) { month = 12; year -= 1; }
			}
			else if ( i == 351 ) 
			{	// next visible month
				if ( (month += 1) > 12 ) { month = 1; year += 1; }
			}
			else if ( i == 352 ) 
			{	// Today
				month = DateTime.Today.Month;
				year = DateTime.Today.Year;
			}
			else if ( i >= 300 && i <= 311 ) 
			{	// month
				// Subtracting 299 maps 300 to January and 311 to December, keeping the year.
				month = i - 299;
			}
			else if ( i > 1700 && i <= 9998 ) 
			{	// year
				// Keeps the month and only changes the year.
				year = i;
			}
			else return false;

			// Every code that gets this far, day codes included, sets the visible month, always on
			// day 1.
			this.postVisMonth = new DateTime( year, month, 1 );

			return true;
		}
		
		
		#region ISerializable data interchange

		/// <summary>
		/// Write-only channel, since the getter always returns null. The value is split on x into
		/// integers: parts 0 and 1 give the visible year and month, parts 2 to 4 the selected year,
		/// month and day, and part 5 the suppression flag.
		/// </summary>
		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		EditorBrowsable( EditorBrowsableState.Never ) ]
		public string PostData
		{
			get { return null; }
			set
			{
				// Values shorter than 6 characters, or with fewer than 2 parts, are ignored. Parts
				// that fail to convert stay 0.
				if ( value == null || value.Length < 6 )
					return;

				string[] values = value.Trim().Split(new char[] {'x'});
				int l = values.Length;
				if ( l < 2 ) 
					return;

				int[] vals = new int[l];
				for ( int i=l; i-- > 0; )
				{
					try
					{
						if ( values[i].Length > 0 )
							vals[i] = Convert.ToInt16( values[i] );
					}
					catch (ArgumentException) {}
					catch (FormatException) {}
				}

				this.postVisMonth = vals[0] > 1 && vals[0] > 0 ? new DateTime( vals[0], vals[1], 1 ) : DateTime.MinValue;
				if ( l >= 5 )
					this.postValue = vals[0] > 1 && vals[1] > 0 && vals[2] > 0 ? new DateTime( vals[2], vals[3], vals[4] ) : DateTime.MinValue;

				if ( l >= 6 )
				{
					this.postChangeSuspendFire = vals[5];
				}
			}
		}

		#endregion
		
		#region Notifying of events

		/// <summary>
		/// With no handlers this does nothing. Otherwise handlers get the posted and old values,
		/// and setting Cancel restores the old selected date.
		/// </summary>
		protected virtual void OnValueChanged()
		{
			if ( this.ValueChanged == null ) 
				return;

			ValueChangedEventArgs e = new ValueChangedEventArgs( this, this.postValue, this.oldValue );
			this.ValueChanged( this, e );
			if ( e.Cancel )
				this.SelectedDate = this.oldValue;
		}
		
		/// <summary>
		/// Same pattern for the visible month. Cancel restores the month held before the post.
		/// </summary>
		protected virtual void OnVisibleMonthChanged()
		{
			if ( this.VisibleMonthChanged == null ) 
				return;

			VisibleMonthChangedEventArgs e = new VisibleMonthChangedEventArgs( this, this.postVisMonth, this.oldVisMonth );
			this.VisibleMonthChanged( this, e );
			if ( e.Cancel )
				this.Layout.VisibleMonth = this.oldVisMonth;
		}

		#endregion Notifying of events

		#endregion IPostBackDataHandler
		
		#region Iteration through child controls

		public override ControlCollection Controls
		{
			get 
			{
				// Makes sure footer template children exist before anyone walks the collection.
				base.EnsureChildControls();
				return base.Controls;
			}
		}

		/// <summary>
		/// Children come only from the layout's footer template. Without a template the collection
		/// is left untouched. With one it is cleared and filled again, and null reference errors
		/// from the template are ignored.
		/// </summary>
		protected override void CreateChildControls()
		{
			ITemplate template = this.Layout.FooterTemplate;
			if (template == null)
			{
				return;
			}

			this.Controls.Clear();
			
			try
			{
				template.InstantiateIn(this as Control);
			}
			catch (System.NullReferenceException e)
			{ }
		}

		public override void DataBind()
		{
			// Rebuilds the children and marks them created, so EnsureChildControls does not build
			// them a second time during data binding.
			this.CreateChildControls();
			this.ChildControlsCreated = true;
			base.DataBind();
		}

		protected override void OnDataBinding(EventArgs e)
		{
			// ensure child controls are created
			base.EnsureChildControls();

			// raise the DataBinding event
			base.OnDataBinding(e);
		}


		/// <summary>
		/// Searches descendants depth-first without case. The top control is not tested itself. A
		/// descendant matches when its ID equals the lowered search id, or the id ends with that ID
		/// after ':' or '$'; for example, Footer$Label1 finds a child with ID label1.
		/// </summary>
		public override Control FindControl(string id)
		{
			if ( id == null || id.Length == 0 ) 
				return null;
			
			base.EnsureChildControls();
			return FindControl( this, id.ToLower(CultureInfo.InvariantCulture), false );
		}

		private static Control FindControl( Control cc, string id, bool doTest )
		{
			if ( doTest )
			{
				string s = cc.ID;
				if ( s == null ) return null;

				s = s.ToLower(CultureInfo.InvariantCulture);
				if ( id.Equals(s) || id.EndsWith( ":" + s ) || id.EndsWith( "$" + s ) )
					return cc;
			}

			if ( cc.HasControls() )
			{
				foreach ( Control c in cc.Controls )
				{
					Control c0 = FindControl( c, id, true );
					if ( c0 != null ) 
						return c0;
				}
			}

			return null;
		}
		#endregion

		#region IGetClientSideEvents

		object IGetClientSideEvents.GetClientSideEvents() 
		{ 
			return this.ClientSideEvents; 
		}

		string IGetClientSideEvents.GetClientSideControlName() 
		{ 
			return this.ID; 
		}
		#endregion

		#region StylePresets

		public void SetStylePresets(CalendarStylePreset preset, CalendarPresetNextPrevFormat nextPrevMonthFormat, bool reset)
        {
            CalendarStylePresets.Preset( this, preset, nextPrevMonthFormat, reset );
		}

		#endregion

		#region Common support methods

		internal void RenderField(HtmlTextWriter writer)
		{
			// The name and id match htmlID, which LoadPostData reads back.
			writer.Write("\r\n<input type=\"hidden\" name=\"{0}\" id=\"{0}\"/>", this.htmlID);
		}

		/// <summary>
		/// Resolves an image name to a URL, returning null for names shorter than 3 characters
		/// after trimming. Paths starting with '.' or '/' or holding a colon are kept, and '~'
		/// paths are resolved. Bracketed names become embedded resources, app styling lets the
		/// agent resolve, and other names get the image directory prepended. Spaces become %20.
		/// </summary>
		internal static string ImagePath(string img, WebControl ctrl)
		{
			if ( img == null )
				return null;
			
			img = img.Trim();
			// Taken before the bracket check below. Replacing backslashes keeps the length, so l
			// still indexes the last character.
			int l = img.Length;

			if ( img.Length < 3 ) 
				return null;

			WebCalendar owner = null;
			bool isOwnerCalendar = ctrl is WebCalendar;
			Infragistics.WebUI.Shared.WebAgent agent = null;
			if (isOwnerCalendar) 
			{
				owner = (WebCalendar)ctrl;
				if (owner.IsAppStyling)
					agent = owner.agent;
			}
			else if ( ctrl is WebDateChooser ) 
			{
				owner = ((WebDateChooser)ctrl).calendar;
				if (((WebDateChooser)ctrl).IsAppStyling)
					agent = ((WebDateChooser)ctrl).agent;
			}

			img = img.Replace( "\\", "/" );
			if ( img[0] == '.' || img[0] == '/' || img.IndexOf(':') > 0 )
				return img.Replace( " ", "%20" );

			if ( img[0] == '~' )
			{
				if (agent != null)
					return agent.ResolveImageUrl(img);
				
				return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl( img, ctrl ).Replace( " ", "%20" );
			}

			if ( owner == null )
				return img.Replace( " ", "%20" );

			string imgDir = owner.ImageDirectory;

			// For example, [ig_cal_next.gif] loses its brackets and gets the resource namespace
			// prefix, then is served as a web resource. Without a page the result is null.
			if ( img[0] == '[' && img[l-1] == ']' )
			{
				img = img.Substring( 1, img.Length - 2 );
				img = "Infragistics.WebUI.WebSchedule.Res." + img;
			}
			if ( img.StartsWith( "Infragistics.WebUI.WebSchedule.Res.", true, System.Globalization.CultureInfo.InvariantCulture  ) )
			{
				if ( ctrl.Page != null )
					return Infragistics.WebUI.Shared.Util.ClientScript.GetWebResourceUrl( ctrl.Page, typeof(WebCalendar), img );
				return null;
			}
			if (agent != null)
				return agent.ResolveImageUrl(img);

			// The empty property default maps to the default directory, which is then resolved. A
			// directory from the site configuration also triggers that resolution. Other
			// app-relative directories are resolved with ResolveUrl.
			if (imgDir.Equals(DefImageDirectory_Property))
				imgDir = DefImageDirectory;

			if ( DefImageDirectory.Equals(imgDir) || Infragistics.WebUI.Shared.Util.ClientScript.GetImageDirectoryFromWebConfig(ctrl).Length > 0 )
				imgDir = Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory( imgDir, ctrl );
			else if ( imgDir.Length > 0 && imgDir[0] == '~' )
				imgDir = Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl( imgDir, ctrl );

			imgDir += img;
			return imgDir.Replace( " ", "%20" );
		}

		/// <summary>
		/// Only a design-time answer is cached here. A false result is recomputed on each call
		/// until Render or OnPreRender sets the flag negative. The host site, the page's site, the
		/// owner and DesignMode are checked in that order.
		/// </summary>
		internal bool IsDesign 
		{
			get 
			{ 
				if ( this.designModeFlag != 0 )
					return this.designModeFlag > 0;
				
				if ( this.Site != null && this.Site.DesignMode || this.Page != null && this.Page.Site != null && this.Page.Site.DesignMode ) 
					return (this.designModeFlag=1) > 0;

				if (this.owner !=null && this.owner.IsDesign)
					return (this.designModeFlag=1) > 0;

				if ( this.DesignMode )
					return (this.designModeFlag=1) > 0;
				
				return false; 
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		Browsable(false), 
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		internal ClientMachine Client
		{
			// Creates the client description on first use and fills it once detection is allowed,
			// falling back to the owner's request data when filling from this control is not
			// enough. Doubling keeps the flag's sign, so IsDesign still answers the same.
			get 
			{
				ClientMachine c = this.client;

				if (c==null)
				{
					this.client = c = new ClientMachine();
				}

                if (!c.IsReady)
				{
					if ( !this.IsDesign || this.designModeFlag == -1 )
					{
						this.designModeFlag *= 2;
						c.FillValues(this);
						if ((!c.IsReady) && (this.owner != null) && (!this.IsDesign) )
						{
							c.FillValues(this.owner);
						}
					}
				}

				return c;
			}
		}

		#endregion
		/// <summary>
		/// Web parts connection point that offers SelectedDate as a field value, with the schema
		/// taken from that property's descriptor.
		/// </summary>
		[ConnectionProvider("Selected Date")]
		IWebPartField GetValueProvider()
		{
			return this;
		}

		void IWebPartField.GetFieldValue(FieldCallback callBack)
		{
			callBack(this.SelectedDate);
		}

		PropertyDescriptor IWebPartField.Schema
		{
			get
			{
				return TypeDescriptor.GetProperties(this)["SelectedDate"];
			}
		}

		/// <summary>
		/// When FooterFormat holds a {0 placeholder, it is formatted with today's date in the
		/// control culture; for example, Today: {0:d} shows the short date. Other text is returned
		/// unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string GetInternalFooterText()
		{
			string fmt = this.Layout.FooterFormat;
			if (fmt.IndexOf("{0") >= 0)
				fmt = string.Format(this.Culture, fmt, DateTime.Today);
			return fmt;
		}

		#region CommonProperties

	    /// <summary>
	    /// Uses the culture cached on the layout first. Otherwise it takes the layout's Culture
	    /// property, falling back to the thread culture. The result is cached only at run time once
	    /// a renderer exists, so design-time values are never stored.
	    /// </summary>
	    internal CultureInfo Culture
        {
            get
            {
                CultureInfo c = this.Layout.culture;
                if (c == null)
                {            
                    c = this.Layout.Culture;
                    if (!this.IsDesign && this.renderer != null)
                    {
                        this.Layout.culture = c;
                        if ( c == null && Thread.CurrentThread != null ) 
                            this.Layout.culture = c = Thread.CurrentThread.CurrentCulture;
                    }

                    if (c == null)
                    {
                        if ( Thread.CurrentThread != null )
                            return Thread.CurrentThread.CurrentCulture;
                        return CultureInfo.CurrentCulture;
                    }
                }
                return c;
            }
        }

		#endregion
        
        
        #region Section508Compliant

		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_WebDateChooser_P_Section508Compliant") ]
		[ DefaultValue (false) ]
		public bool Section508Compliant
		{
			get
			{
				object o = this.ViewState[Section508CompliantID];
				// An explicit value on this control wins. When unset, the owner's setting is used,
				// and false when there is no owner.
				return o is bool ? (bool)o : (this.owner != null && this.owner.Section508Compliant);
			}
			set 
			{
				this.ViewState[Section508CompliantID] = value;
			}
		}

		#endregion

		#region AppStyling

		[ LocalizedCategory("LC_AppStyling"),
		DefaultValue(DefaultableBoolean.Default),
		LocalizedDescription("LD_Calendar_EnableAppStyling")
		]
		public DefaultableBoolean EnableAppStyling
		{
			get 
			{ 
				// The owner's setting always wins, even over a value stored here. The setter also
				// clears the cached CSS strings and the styling decision.
				if ( this.owner != null )
					return this.owner.EnableAppStyling;
					
				object v = this.ViewState[EnableAppStylingID];
				return v is DefaultableBoolean ? (DefaultableBoolean)v : DefaultableBoolean.Default;
			}

			set 
			{
				this.ViewState[EnableAppStylingID] = value;
				cssStrings = null;
				isAppStyling = 0;
			}
		}

		[ LocalizedCategory("LC_AppStyling"),
		DefaultValue(""),
		LocalizedDescription("LD_Calendar_StyleSetName"),
		Editor("Infragistics.WebUI.Design.StyleSetNameEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))
		]
		public string StyleSetName
		{
			get 
			{ 
				if (this.owner != null)
					return this.owner.StyleSetName;
				
				object s = this.ViewState[StyleSetNameID];
				return s is string ? (string)s : string.Empty;
			}
			set 
			{
				// An unchanged name returns early. A real change drops the parsed style set so it
				// is parsed again.
				if (StyleSetName==value) return;
				
				parsedStyles = null;
				this.ViewState[StyleSetNameID] = value;
			}
		}

		[ 
		LocalizedCategory("LC_AppStyling"),
		LocalizedDescription("LD_Calendar_StyleSetPath"),
		DefaultValue("") 
		]
		public string StyleSetPath
		{
			get 
			{ 
				if (this.owner != null)
					return this.owner.StyleSetPath;
				
				object s = this.ViewState[StyleSetPathID];
				return s is string ? (string)s : string.Empty;
			}
			set 
			{
				// Same rule as StyleSetName: only a real change clears the parsed styles.
				if (StyleSetPath == value) return;

				parsedStyles = null;
				this.ViewState[StyleSetPathID] = value;
			}
		}


		#region IProvideAppStyling

		string IProvideAppStyling.StyleSheetFileName
		{
			get { return WebCalendar.DefaultStyleSheetFileName; }
			set { }
		}

		ParsedStyleCollection IProvideAppStyling.ParsedStyles
		{
			get { return parsedStyles; }
			set { parsedStyles = value; }
		}

		string IProvideAppStyling.StylePrefix
		{
			get { return WebCalendar.StylePrefixStr; }
			set {}
		}

		void IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
		{
			agent.HandleDesignRefresh(enableAppStyling, styleSetName, styleSetPath);
		}

		string IProvideAppStyling.ResolveImageUrl(string url)
		{
			return agent.ResolveImageUrl(url);
		}

		string IProvideAppStyling.StyleSetPathResolved
		{
			get { return agent.StyleSetPathResolved; }
		}

		/// <summary>
		/// Runs only under app styling. Each layout style is bound to an app styling role, with the
		/// weekend role chosen by WeekendStylePriority. The resulting class strings are stored in
		/// cssStrings, indexed by the renderer's CssStrings enumeration.
		/// </summary>
		void IProvideAppStyling.InitializeStyles()
		{
			if (agent == null || !this.IsAppStyling)
				return;

			agent.HandleAppStylingInitializeStyles();

			CalendarLayout l = this.Layout;
			
			agent.InitializeStyleRole(l.CalendarStyle, Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_OverAll);
			agent.InitializeStyleRole(l.DayHeaderStyle, Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_Header);
			agent.InitializeStyleRole(l.DropDownStyle, Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_DropDown);
			agent.InitializeStyleRole(l.DayStyle, Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_Day);
			agent.InitializeStyleRole(l.FooterStyle, Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_Footer);
			agent.InitializeStyleRole(l.NextPrevStyle, Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_NextPrev);
			agent.InitializeStyleRole(l.OtherMonthDayStyle, Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_DayNotInMonth);
			agent.InitializeStyleRole(l.SelectedDayStyle, Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_SelectedDay);
			agent.InitializeStyleRole(l.TitleStyle, Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_Year);
			agent.InitializeStyleRole(l.TodayDayStyle, Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_CurrentDay);
			agent.InitializeStyleRole(l.WeekendDayStyle, (l.WeekendStylePriority) ? Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_WeekendClass : Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_WeekendDay);
			agent.InitializeStyleRole(l.WeekNumberStyle, Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_WeekNumbers);

			// Fourteen slots are allocated; thirteen are filled below.
			if (this.cssStrings == null) this.cssStrings = new string[14];

            this.cssStrings[(int)CalendarRendererBase.CssStrings.CalendarStyleClassName] = agent.GetStyleClassString(l.CalendarStyle);
			this.cssStrings[(int)CalendarRendererBase.CssStrings.FooterClassBox] = agent.GetStyleClassString(Infragistics.WebUI.Shared.AppStyling.StyleInfoRole.OBJWC_FooterBox);

			this.cssStrings[(int)CalendarRendererBase.CssStrings.DayStyle] = agent.GetStyleClassString(l.DayStyle);
			this.cssStrings[(int)CalendarRendererBase.CssStrings.HeaderStyle] = agent.GetStyleClassString(l.DayHeaderStyle);
			this.cssStrings[(int)CalendarRendererBase.CssStrings.TodayDayStyle] = agent.GetStyleClassString(l.TodayDayStyle);
			this.cssStrings[(int)CalendarRendererBase.CssStrings.DropDownStyle] = agent.GetStyleClassString(l.DropDownStyle);
			this.cssStrings[(int)CalendarRendererBase.CssStrings.NextPrevStyle] = agent.GetStyleClassString(l.NextPrevStyle);
			this.cssStrings[(int)CalendarRendererBase.CssStrings.FooterStyle] = agent.GetStyleClassString(l.FooterStyle);
			this.cssStrings[(int)CalendarRendererBase.CssStrings.TitleStyle] = agent.GetStyleClassString(l.TitleStyle);
			this.cssStrings[(int)CalendarRendererBase.CssStrings.SelectedDayStyle] = agent.GetStyleClassString(l.SelectedDayStyle);
			this.cssStrings[(int)CalendarRendererBase.CssStrings.OtherMonthDayStyle] = agent.GetStyleClassString(l.OtherMonthDayStyle);
			this.cssStrings[(int)CalendarRendererBase.CssStrings.WeekendDayStyle] = agent.GetStyleClassString(l.WeekendDayStyle);
			this.cssStrings[(int)CalendarRendererBase.CssStrings.WeekNumberStyle] = agent.GetStyleClassString(l.WeekNumberStyle);
		}

		#endregion

		/// <summary>
		/// The owner decides when present. Otherwise app styling needs EnableAppStyling not set to
		/// False, the agent reporting it on, and an up-level client. The result is cached in
		/// isAppStyling.
		/// </summary>
		internal bool IsAppStyling
		{
			get 
			{
				if (this.owner != null)
					return this.owner.IsAppStyling;

				if (isAppStyling == 0)
				{
					if (this.EnableAppStyling != DefaultableBoolean.False && this.agent.EnableAppStylingResolved && this.IsUpLevel)
						isAppStyling = 1;
					else
						isAppStyling = -1;
				}
				return isAppStyling > 0;
			}
		}

		#endregion

		#region IGlobalCssRegistration Members

		/// <summary>
		/// Writes this calendar's generated CSS into the shared builder at most once per request.
		/// It is skipped when already rendered, when app styling class strings exist, or when app
		/// styling is active.
		/// </summary>
		void IGlobalCssRegistration.GlobalCssAppend(StringBuilder cssItems)
		{
			if (this.globalCssRendered || this.cssStrings != null || this.IsAppStyling)
				return;

			this.InitID();
			this.globalCssRendered = true;

			CalendarRendererBase r = this.GetRenderer();
			r.InitStyles();

			r.AppendStyles(cssItems);
		}

		#endregion
	}
}
