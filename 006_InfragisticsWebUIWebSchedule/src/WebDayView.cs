using System;
using System.Web;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Infragistics.WebUI;
using Infragistics.WebUI.Shared;
using Style = Infragistics.WebUI.Shared.Style;


namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// WebDayView is a control used to display WebSchedule in a DayView format.
	/// <seealso cref="Infragistics.WebUI.WebSchedule.WebDayView"/>
	/// <seealso cref="Infragistics.WebUI.WebSchedule.WebScheduleView"/>
	/// <seealso cref="Infragistics.WebUI.WebSchedule.WebScheduleManager"/>
	/// <seealso cref="Infragistics.WebUI.WebSchedule.WebSchedule"/>
	/// </summary>
	[Infragistics.WebUI.Shared.UltraLicense("WebDayView")]
	[DefaultProperty("WebScheduleInfoID")]
	[DefaultEvent("")]
	[ParseChildren(true)]
	[Designer("Infragistics.WebUI.WebSchedule.Design.DayOrientedScheduleViewDesigner," + Infragistics.WebUI.Shared.AssemblyRef.Design)]
	[ToolboxData("<{0}:WebDayView runat=server></{0}:WebDayView>")]
	[ToolboxBitmap(typeof(WebDayView), "WebDayView.png")]
	public class WebDayView : WebScheduleViewBase,
		Infragistics.WebUI.Shared.ISmartCallbackRender
	{
		#region Private Consts
		private const string DefaultJavaScriptFileName = "";
		private const string DefaultStyleSheetFileName = "";
		// Data Managed Properties
		private const string TimeSlotIntervalId = "TimeSlotInterval";
		private const string DayHeaderFormatStringId = "DayHeaderFormatString";
		private const string CaptionHeaderTextId = "CaptionHeaderText";
		private const string VisibleDaysId = "VisibleDays";
		private const string ActivityWidthMinimumId = "ActivityWidthMinimum";
		private const string ActivityHeightMinimumId = "ActivityHeightMinimum";
		private const string TimeSlotLabelTypeId = "TimeSlotLabelType";
		private const string EnableInPlaceActivityEditingId = "EnableInPlaceActivityEditing";
		private const string EnableActivityResizingId = "EnableActivityResizing";
		private const string EnableActivityMovingId = "EnableActivityMoving";
		private const string TimeSlotLabelAreaVisibleId = "TimeSlotLabelAreaVisible";
		private const string ScrollPositionId = "ScrollPosition";
		private const string TimeDisplayFormatId = "TimeDisplayFormat";
		private const string EnableMultiResourceCaptionId = "EMRCDV9.2";
		private const string MultiDayEventFromArrowCaptionId = "MDEFACDV9.2";
		private const string MultiDayEventToArrowCaptionId = "MDETACDV9.2";
		// <Defaults>
		private const TimeSlotInterval DefaultTimeSlotInterval = TimeSlotInterval.ThirtyMinutes;
		private const string DefaultDayHeaderFormatString = "";
		private const string DefaultCaptionHeaderText = "";
		private const int DefaultVisibleDays = 1;
		private const int DefaultActivityHeightMinimum = 0;
		private const int DefaultActivityWidthMinimum = 15;
		private const TimeSlotLabelType DefaultTimeSlotLabelType = TimeSlotLabelType.Default;
		private const bool DefaultCaptionHeaderVisible = true;
		private const bool DefaultEnableAutoActivityDialog = true;
		private const bool DefaultEnableInPlaceActivityEditing = false;
		private const bool DefaultEnableActivityResizing = true;
		private const bool DefaultEnableActivityMoving = true;
		private const bool DefaultTimeSlotLabelAreaVisible = true;
		// </Defaults>
		internal const int DefaultHeightForPercentInNotIE = 300;
		internal const int DefaultWidthPerDay = 360;
		/// <summary>
		/// This is the upper limit used by the VisibleDays setter.
		/// </summary>
		internal const int MaximumNumberOfDays = 14;
		private const string StylePrefix = "igdv_";
		private const TimeDisplayFormat DefaultTimeDisplayFormat = TimeDisplayFormat.Default;
		private const string DefaultAppointmentFormatString = "<REMINDER_IMAGE>&nbsp;<RECURRENCE_IMAGE>&nbsp;<VARIANCE_IMAGE>&nbsp;<SUBJECT> (<LOCATION>)";

		/// <summary>
		/// This is the attribute name written on elements so that the parent day div can be found
		/// from a clicked activity.
		/// </summary>
		internal const string ClientAttrDayID = "day"; // we use this attribute for retrieving parent day div (click on Activity)

		internal const string ClientAttrID = "uie";
		internal const string ClientMain = "MAIN";					//div
		internal const string ClientMainFullHeight = "FULL";		//attribute for MAIN
		internal const string ClientTopPart0 = "MRC";				// inner div0
		internal const string ClientTopPart1 = "TOP1";				// inner div1 (CAPT, (DAY))
		internal const string ClientTopPart2 = "TOP2";				// inner div1 (All-Day Event Area)
		internal const string ClientBottomPart = "BOTT";				// inner div1 (TIME,SLOT)
		internal const string ClientScrollDIV = "SCRL";				// inner div2 of top
		internal const string ClientBottomPartScrollDIV = "SCRL1";	// inner div2 of bottom
		internal const string ClientRowsTABLE = "ROWS";				// inner div2 is table
		internal const string ClientCaptionTD = "CAPT";				// inner td
		internal const string ClientAllDayEventApp = "_ADE";			// application of Day View
		internal const string ClientAllDayEventArea = "_ADA";			// application of Day View
		internal const string ClientSlot = "SLOT";					// each td(in each column) of right part of day view
		internal const string ClientSlotLabel = "LABL";				// each td(in each column) of left part of day view =TimeSlotLabel
		internal const string ClientButton1 = "BUT1";				// inner div of activity on day view
		internal const string ClientButton2 = "BUT2";				// inner div of activity on day view
		internal const string ClientFixWidthForScrollbar0 = "FIX0";	// inner div to fix width for possible scroll bar
		internal const string ClientFixWidthForScrollbar1 = "FIX1";	// "

		internal const string ClientAppAttrKey = "key";				// activity key

		internal const string ClientAppTABLE = "ATBL";				// table that encloses activity
		internal const string ClientAppTD = "A_TD";				// td that encloses activity
		internal const string ClientAppDIV = "ADIV";				// one of divisions of activity
		internal const string ClientAppTextTD = "ATXT";				// one of td of activity
		internal const string ClientAppImageRemindIMG = "AIMA";		// reminder image of activity
		internal const string ClientAppImageCancelIMG = "AIMC";		// cancel image of activity
		internal const string ClientAppImageRecurIMG = "AIMR";		// recurrence image of activity
		internal const string ClientAppImageVarianceIMG = "AIMV";	// variance image of activity
		internal const string ClientAppLeftTD = "ALEF";				// left td (for resizing activity)
		internal const string ClientAppTopTD = "ATOP";				// top td (for showing Top border)
		internal const string ClientAppBottomTD = "ABOT";				// bottom td (for showing bottom border)

		// Style sub object ids
		private const string CaptionHeaderStyleId = "CaptionHeaderStyle";
		private const string DayHeaderStyleId = "DayHeaderStyle";
		private const string WorkingTimeSlotStyleId = "WorkingTimeSlotStyle";
		private const string NonWorkingTimeSlotStyleId = "NonWorkingTimeSlotStyle";
		private const string TodayHeaderStyleId = "TodayHeaderStyle";
		private const string TimeSlotLabelStyleId = "TimeSlotLabelStyle";
		private const string TimeSlotLabelMinutesStyleId = "TimeSlotLabelMinutesStyle";
		private const string AllDayEventAreaStyleId = "AllDayEventAreaStyle";
		private const string AllDayEventAreaSelectedStyleId = "AllDayEventAreaSelectedStyle";
		private const string AllDayEventStyleId = "AllDayEventStyle";
		private const string AllDayEventSelectedStyleId = "AllDayEventSelectedStyle";
		private const string ActivityEdgeStyleId = "ActivityEdgeStyle";
		private const string ActivityEdgeLeftStyleId = "ActivityEdgeLeftStyle";
		private const string ActivityHoverStyleId = "ActivityHoverStyle";
		private const string ActivityEdgeBusyStyleId = "ActivityEdgeBusyStyle";
		private const string ActivityEdgeTentativeStyleId = "ActivityEdgeTentativeStyle";
		private const string ActivityEdgeOutofOfficeStyleId = "ActivityEdgeOutofOfficeStyle";
		private const string ActivityEdgeFreeStyleId = "ActivityEdgeFreeStyle";
		private const string MultiDayEventArrowLeftStyleId = "MultiDayEventArrowLeft";
		private const string MultiDayEventArrowRightStyleId = "MultiDayEventArrowRight";
		#endregion Private Cosnts


		#region Variables

		internal bool twoDigitHour = false;
		internal bool twelveHours = true;
		#endregion Variables

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the WebDayView class.
		/// </summary>
		public WebDayView()
		{
			// This key, the script file name and the resource path identify the client script
			// registered for this control.
			clientScriptRegisterKey = "ig_webdayview";

			this.defaultJavaScriptFileName = DefaultJavaScriptFileName;
			this.defaultStyleSheetFileName = DefaultStyleSheetFileName;
			this.styleInfoName = Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.WebDayView;
			this.javaScriptFile = "ig_webdayview.js";
			this.resourceJavaScript = "Infragistics.WebUI.WebSchedule.js.ig_webdayview.js";
		}
		#endregion Constructor

		#region Public Overrides


		#region CreateControlStyle

		/// <summary>
		/// Creates the style that will be used to render the html element that will represent the <see cref="WebDayView"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method creates a <b>Style</b> object that will be used to render the <b>WebDayView</b> when it is being put
		/// into browser.  The style is configured with the values stored in the <b>WebDayView's</b> or for the style defined in Style Library.</p>
		/// </remarks>
		/// <value>A <b>Style</b> object to be used for rendering purposes on the application server. It is used to create the final html for the control
		/// which is rendered on the client in the browser.</value>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			Style style = new Style(base.IsTrackingViewState);
			// The class list becomes "Control igdv_DayViewFrame", built from StylePrefix.
			// ControlPrefix returns the same prefix.
			base.InitializeStyle("Control " + StylePrefix + "DayViewFrame", style);

			return style;
		}
		#endregion CreateControlStyle

		#region CreateSubObject
		/// <summary>
		/// Override that allows creating the sub objects for this object.
		/// </summary>
		/// <remarks>
		/// <p class="body">This override the base class of CreateSubObject to handle the loading of the sub objects for this control. Any class that derives from <see cref="StateManager"/> needs
		/// to override this and handle the loading of its sub objects in this method.</p>
		/// </remarks>
		/// <param name="id">The ID of the sub object to create</param>
		/// <returns>The sub object created or null if the id was not matched</returns>
		protected override System.Web.UI.IStateManager CreateSubObject(string id)
		{
			#region Sub Objects

			// Each id maps to the lazy getter of the matching property. This way, state loading
			// creates and registers the sub-object under the same id the getters use. An unknown
			// id falls through to the base.
			if (id == CaptionHeaderStyleId)
				return this.CaptionHeaderStyle;
			else if (id == DayHeaderStyleId)
				return this.DayHeaderStyle;
			else if (id == WorkingTimeSlotStyleId)
				return this.WorkingTimeSlotStyle;
			else if (id == NonWorkingTimeSlotStyleId)
				return this.NonWorkingTimeSlotStyle;
			else if (id == TodayHeaderStyleId)
				return this.TodayHeaderStyle;
			else if (id == TimeSlotLabelStyleId)
				return this.TimeSlotLabelStyle;
			else if (id == TimeSlotLabelMinutesStyleId)
				return this.TimeSlotLabelMinutesStyle;
			else if (id == AllDayEventAreaStyleId)
				return this.AllDayEventAreaStyle;
			else if (id == AllDayEventAreaSelectedStyleId)
				return this.AllDayEventAreaSelectedStyle;
			else if (id == AllDayEventStyleId)
				return this.AllDayEventStyle;
			else if (id == AllDayEventSelectedStyleId)
				return this.AllDayEventSelectedStyle;
			else if (id == ActivityEdgeStyleId)
				return this.ActivityEdgeStyle;
			else if (id == ActivityEdgeLeftStyleId)
				return this.ActivityEdgeLeftStyle;
			else if (id == ActivityHoverStyleId)
				return this.ActivityHoverStyle;
			else if (id == ActivityEdgeBusyStyleId)
				return this.ActivityEdgeBusyStyle;
			else if (id == ActivityEdgeTentativeStyleId)
				return this.ActivityEdgeTentativeStyle;
			else if (id == ActivityEdgeOutofOfficeStyleId)
				return this.ActivityEdgeOutofOfficeStyle;
			else if (id == ActivityEdgeFreeStyleId)
				return this.ActivityEdgeFreeStyle;
			else if (id == MultiDayEventArrowLeftStyleId)
				return this.MultiDayEventArrowLeftStyle;
			else if (id == MultiDayEventArrowRightStyleId)
				return this.MultiDayEventArrowRightStyle;
			else if (id == "ClientEvents")
				return this.ClientEvents;
			#endregion //Sub Objects

			// This point is reached only when no id above matched.
			return base.CreateSubObject(id);
		}
		#endregion //CreateSubObject

		#region OnPreRender



		/// <summary>
		/// Raises the <see cref="System.Web.UI.Control.PreRender"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		/// <seealso cref="System.Web.UI.Control.PreRender"/>
		protected override void OnPreRender(EventArgs e)
		{
			// The counter is raised before the callback check, so it counts this control on
			// callback requests too.
			this.WebScheduleInfo._scriptManagerCountrolCount++;

			// On a callback, base.OnPreRender is skipped entirely. The rendered output is produced
			// later through Render(Hashtable).
			if (this.WebScheduleInfo.IsCallBack)
				return;

			base.OnPreRender(e);
		}
		#endregion //OnPreRender

		#region CreateRenderer
		/// <summary>
		/// Creates the renderer that will be used to render the control
		/// </summary>
		protected override Infragistics.WebUI.WebControls.SmartRenderer CreateRenderer()
		{
			return new WebDayViewRenderer(this, this.WebAgent);
		}
		#endregion CreateRenderer

		#region RenderContents
		/// <summary>
		/// Override that causes the control to render its contents to the <see cref="HtmlTextWriter"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">This override will render the control contents, inside those tabs.</p>
		/// <p class="body"><b>Note</b>: The object's Style will be applied by the <see cref="RenderContents"/>.</p>
		/// </remarks>
		/// <param name="writer">The HtmlTextWriter to use to write the HTML.</param>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// The renderer is created lazily, so it must exist before any renderer call below.
			base.EnsureRenderer();

			// Register the script with the WebSchedule object.
			//
			if (!this.IsDesignMode)
			{
				WebScheduleInfo.RegisterScriptBlock(
					renderer.RenderControlScript("WebDayView").ToString(), false, writer);

				renderer.RenderPostDataField(writer);
			}

			renderer.RenderContents(writer);
		}
		#endregion //RenderContents

		#region InitializeStyles


		/// <summary>
		/// Used to initialize the style properties of the control from the style library
		/// </summary>
		protected override void InitializeStyles()
		{
			// These styles are filled here only at design time with app styling off. In every
			// other case, only base.InitializeStyles applies them.
			if (!this.WebAgent.EnableAppStylingResolved && this.WebAgent.IsDesignMode)
			{
				this.InitializeStyle("Control", this.ControlStyle as Style);
				this.InitializeStyle(CaptionHeaderStyleId, this.CaptionHeaderStyle);
				this.InitializeStyle(DayHeaderStyleId, this.DayHeaderStyle);
				this.InitializeStyle(WorkingTimeSlotStyleId, this.WorkingTimeSlotStyle);
				this.InitializeStyle(NonWorkingTimeSlotStyleId, this.NonWorkingTimeSlotStyle);
				this.InitializeStyle(TodayHeaderStyleId, this.TodayHeaderStyle);
				this.InitializeStyle(TimeSlotLabelStyleId, this.TimeSlotLabelStyle);
				this.InitializeStyle(TimeSlotLabelMinutesStyleId, this.TimeSlotLabelMinutesStyle);
				this.InitializeStyle(AllDayEventAreaStyleId, this.AllDayEventAreaStyle);
				this.InitializeStyle(AllDayEventAreaSelectedStyleId, this.AllDayEventAreaSelectedStyle);
				this.InitializeStyle(AllDayEventStyleId, this.AllDayEventStyle);
				this.InitializeStyle(AllDayEventSelectedStyleId, this.AllDayEventSelectedStyle);
				this.InitializeStyle(ActivityEdgeStyleId, this.ActivityEdgeStyle);
				this.InitializeStyle(ActivityEdgeLeftStyleId, this.ActivityEdgeLeftStyle);
				this.InitializeStyle(ActivityHoverStyleId, this.ActivityHoverStyle);
				this.InitializeStyle(ActivityEdgeBusyStyleId, this.ActivityEdgeBusyStyle);
				this.InitializeStyle(ActivityEdgeTentativeStyleId, this.ActivityEdgeTentativeStyle);
				this.InitializeStyle(ActivityEdgeOutofOfficeStyleId, this.ActivityEdgeOutofOfficeStyle);
				this.InitializeStyle(ActivityEdgeFreeStyleId, this.ActivityEdgeFreeStyle);
				this.InitializeStyle(MultiDayEventArrowLeftStyleId, this.MultiDayEventArrowLeftStyle);
				this.InitializeStyle(MultiDayEventArrowRightStyleId, this.MultiDayEventArrowRightStyle);
			}

			base.InitializeStyles();
		}
		#endregion //InitializeStyles
		#endregion Public Overrides

		#region Public Properties

		#region StyleSheetFileName override


		/// <summary>
		/// Returns or sets the style Cascaded StyleSheet name.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>StyleSheetFileName</b> property of the <see cref="WebUIControl"/> is used to determine which cascaded stylesheet (CSS) to use. The value can be a relative url or it 
		/// can be an absolute url and it is assumed to be relative to the <b>Web</b> project. If the <b>StyleSheetFileName</b> property is an empty string, then the <see cref="Page"/> will be searched 
		/// for the appropriate stylesheet.
		/// </p>
		/// </remarks>
		[DefaultValue(DefaultStyleSheetFileName)]
		public override string StyleSheetFileName
		{
			get
			{
				string h = base.StyleSheetFileName;
				// A null from the base is turned into the default name, so callers get a string,
				// not null.
				if (h == null)
				{
					h = DefaultStyleSheetFileName;
				}
				return h;
			}
			set
			{
				base.StyleSheetFileName = value;
			}
		}
		#endregion StyleSheetFileName override

		#region JavaScriptFileName override
		/// <summary>
		/// Returns or sets the javascript file path and file name to use for this <see cref="WebUIControl"/> at run time.
		/// </summary>
		/// <remarks>
		/// <p class="body">When a new instance of the <b>WebUIControl</b> is created, the <b>JavaScriptFileName</b> property is populated unless it has already been set. The <b>WebUIControl</b> process the JavaScriptFileName
		/// as follows:
		/// <ol>
		/// <li>If the JavaScriptFileName is an URL (http:, https:, etc), then use it as is (but see Note below).</li>
		/// <li>If the file starts with a '/', retrieve the root of the application and append the JavaScriptFileName to locate the file. For example, if the config
		/// setting is defined as '/MyJsFolder/ig_csom.js' and <see cref="Page"/> request is at the root, then the <b>JavaScriptFileName</b> will be set at run time to
		/// http:localhost/MyJsFolder/ig_csom.js.</li>
		/// <li>If the file starts with a '.' or the file does NOT contain a separator ('/'), then use the start page path with the JavaScriptFileName. For example, if the 
		/// the config setting is defined as './ig_csom.js' and the page is located at '/MyPage/page1.aspx', then the <b>JavaScriptFileName</b> will be set at run time to 
		/// http://localhost/MyPage/ig_csom.js.</li>
		/// <li>If the file starts with a known resource prefix, treat it as a resource file and ignore the rest of the path. For example, if the
		/// config setting is defined as 'res:///Infragistics/scripts/ig_csom.js' and the <see cref="Page"/> request is at the root, then the <b>JavaScriptFileName</b>
		/// will be the value of the <see cref="Shared.AppStyling.JavaScriptRenderingType"/> in the web.config (by default it will render as a scriptresource.axd link). For more
		/// information on resource file prefixes, see <see cref="Shared.Resources"/> help topic.</li>
		/// <li>If the file starts with '~/' then no change will be needed as this is supported by the <see cref="System.Web.UI.Control"/> class out of the box.
		/// Copy the JavaScriptFileName as is to the rendered control, so at run time, the framework will set the correct path. It is recommended that the developer uses
		/// this path type as opposed to others because it works when referring to themes as well as the physical layout of the directory.</li>
		/// </ol>
		/// </p>
		/// <p class="body">If <see cref="Page"/> requests are being handled by cassini, then the above convention must be followed and there is NO notion of a relative URL
		/// (ex: '../images') since the FileDialog 'Browse' button will be missing.
		/// </p>
		/// </remarks>
		[DefaultValue(DefaultJavaScriptFileName)]
		public override string JavaScriptFileName
		{
			get
			{
				return base.JavaScriptFileName;
			}
			set
			{
				base.JavaScriptFileName = value;
			}
		}

		#endregion JavaScriptFileName override

		#region CaptionFormatString override



		/// <summary>
		/// Returns or sets a string that is used to format what will appear in the caption.
		/// </summary>
		/// <remarks>This property is not is use for this control.  Instead style the <see cref="CaptionHeaderStyle"/></remarks>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override string CaptionFormatString
		{
			get
			{
				return base.CaptionFormatString;
			}
			set
			{
				base.CaptionFormatString = value;
			}
		}
		#endregion CaptionFormatString override

		#region AccessKey override

		/// <summary>
		/// Gets or sets the accesskey property
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override string AccessKey
		{
			get
			{
				return base.AccessKey;
			}
			set
			{
				base.AccessKey = value;
			}
		}
		#endregion AccessKey override

		#region TimeSlotInterval


		/// <summary>
		/// Gets or sets the interval that each slot in the day view represents
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_TimeSlotInterval")]
		[DefaultValue(TimeSlotInterval.ThirtyMinutes)]
		public TimeSlotInterval TimeSlotInterval
		{
			get
			{
				return (TimeSlotInterval)GetValue(TimeSlotIntervalId, TimeSlotInterval.ThirtyMinutes);
			}
			set
			{
				SetValue(TimeSlotIntervalId, value);
			}
		}

		#endregion TimeSlotInterval

		#region DayHeaderFormatString

		/// <summary>
		/// Gets or sets the format string that will be applied to converting the ReferenceDate to a string to be displayed in the Day View Column Header
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_DayHeaderFormatString")]
		[DefaultValue("")]
		public string DayHeaderFormatString
		{
			get
			{
				return (string)GetValue(DayHeaderFormatStringId, DefaultDayHeaderFormatString);
			}
			set
			{
				SetValue(DayHeaderFormatStringId, value);
			}
		}
		#endregion DayHeaderFormatString

		#region CaptionHeaderText

		/// <summary>
		/// Gets or sets the text that appears before the dates in the column header
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_CaptionHeaderText")]
		[DefaultValue("")]
		public string CaptionHeaderText
		{
			get
			{
				return (string)GetValue(CaptionHeaderTextId, DefaultCaptionHeaderText);
			}
			set
			{
				SetValue(CaptionHeaderTextId, value);
			}
		}
		#endregion CaptionHeaderText

		#region VisibleDays

		/// <summary>
		/// Gets or sets the number of days that are visible at a given time
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_VisibleDays")]
		[DefaultValue(DefaultVisibleDays)]
		public int VisibleDays
		{
			get
			{
				return (int)GetValue(VisibleDaysId, DefaultVisibleDays);
			}
			set
			{
				// The value is clamped to the range 1 through MaximumNumberOfDays. For example, 0
				// is stored as 1 and 20 is stored as 14.
				if (value < 1)
				{
					value = 1;
				}

				if (value > WebDayView.MaximumNumberOfDays)
				{
					value = WebDayView.MaximumNumberOfDays;
				}
				SetValue(VisibleDaysId, value);
			}
		}
		#endregion VisibleDays

		#region ActivityHeightMinimum


		/// <summary>
		/// Gets or sets the minimum height of the activity
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LC_WebDayView_P_ActivityHeightMinimum")]
		[DefaultValue(DefaultActivityHeightMinimum)]
		public int ActivityHeightMinimum
		{
			get
			{
				return (int)GetValue(ActivityHeightMinimumId, DefaultActivityHeightMinimum);
			}
			set
			{
				// Negative heights are stored as 0. The same rule applies to ActivityWidthMinimum.
				if (value < 0)
				{
					value = 0;
				}
				SetValue(ActivityHeightMinimumId, value);
			}
		}
		#endregion ActivityHeightMinimum

		#region ActivityWidthMinimum

		/// <summary>
		/// Gets or sets the minimum width of the activity
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LC_WebDayView_P_ActivityWidthMinimum")]
		[DefaultValue(DefaultActivityWidthMinimum)]
		public int ActivityWidthMinimum
		{
			get
			{
				return (int)GetValue(ActivityWidthMinimumId, DefaultActivityWidthMinimum);
			}
			set
			{
				// Negative widths are stored as 0. The default stays at 15 until a value is set.
				if (value < 0)
				{
					value = 0;
				}
				SetValue(ActivityWidthMinimumId, value);
			}
		}
		#endregion ActivityWidthMinimum

		#region TimeSlotLabelType

		/// <summary>
		/// Gets or sets whether the slot label will appear as 12 hour or 24 hour time. 
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_TimeSlotLabelType")]
		[DefaultValue(DefaultTimeSlotLabelType)]
		public TimeSlotLabelType TimeSlotLabelType
		{
			get
			{
				return (TimeSlotLabelType)GetValue(TimeSlotLabelTypeId, DefaultTimeSlotLabelType);
			}
			set
			{
				SetValue(TimeSlotLabelTypeId, value);
			}
		}
		#endregion TimeSlotLabelType



		#region EnableInPlaceActivityEditing


		/// <summary>
		/// Gets or sets whether the activity can be editing in place rather than from the WebActivityDialog
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LC_WebDayView_P_EnableInPlaceActivityEditing")]
		[DefaultValue(DefaultEnableInPlaceActivityEditing)]
		public bool EnableInPlaceActivityEditing
		{
			get
			{
				return (bool)GetValue(EnableInPlaceActivityEditingId, DefaultEnableInPlaceActivityEditing);
			}
			set
			{
				SetValue(EnableInPlaceActivityEditingId, value);
			}
		}
		#endregion EnableInPlaceActivityEditing

		#region EnableActivityResizing



		/// <summary>
		/// Gets or sets whether the activity can be resized in the day view
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LC_WebDayView_P_EnableActivityResizing")]
		[DefaultValue(DefaultEnableActivityResizing)]
		public bool EnableActivityResizing
		{
			get
			{
				return (bool)GetValue(EnableActivityResizingId, DefaultEnableActivityResizing);
			}
			set
			{
				SetValue(EnableActivityResizingId, value);
			}
		}
		#endregion EnableActivityResizing

		#region EnableActivityMoving


		/// <summary>
		/// Gets or sets whether the activity can be moved in the day view
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LC_WebDayView_P_EnableActivityMoving")]
		[DefaultValue(DefaultEnableActivityMoving)]
		public bool EnableActivityMoving
		{
			get
			{
				return (bool)GetValue(EnableActivityMovingId, DefaultEnableActivityMoving);
			}
			set
			{
				SetValue(EnableActivityMovingId, value);
			}
		}
		#endregion EnableActivityMoving

		#region TimeSlotLabelAreaVisible


		/// <summary>
		/// Gets or sets whether the column that displays the slot label is visible
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_TimeSlotLabelAreaVisible")]
		[DefaultValue(DefaultTimeSlotLabelAreaVisible)]
		public bool TimeSlotLabelAreaVisible
		{
			get
			{
				return (bool)GetValue(TimeSlotLabelAreaVisibleId, DefaultTimeSlotLabelAreaVisible);
			}
			set
			{
				SetValue(TimeSlotLabelAreaVisibleId, value);
			}
		}
		#endregion TimeSlotLabelAreaVisible

		#region ScrollPosition



		/// <summary>
		/// Gets or sets the first visible time slot when the component is rendered. This is only relevant when the height of the control is larger than 0 pixels
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LC_WebDayView_P_ScrollPosition")]
		[DefaultValue(-1)]
		public int ScrollPosition
		{
			get
			{
				// -1 is the value returned while no position has been set.
				return (int)GetValue(ScrollPositionId, -1);
			}
			set
			{
				SetValue(ScrollPositionId, value);
			}
		}
		#endregion ScrollPosition

		#region TimeDisplayFormat



		/// <summary>
		/// Gets or sets an enumerated value indicating how the Time labels in the DayView are rendered.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebScheduleViewBase_P_TimeDisplayFormat")]
		[DefaultValue(DefaultTimeDisplayFormat)]
		public TimeDisplayFormat TimeDisplayFormat
		{
			get
			{
				Object timeDisplayFormat = GetValue(TimeDisplayFormatId, DefaultTimeDisplayFormat);
				// The stored state may hold something other than a TimeDisplayFormat. In that case
				// the default is returned instead of risking an invalid cast.
				if (!(timeDisplayFormat is TimeDisplayFormat))
					return DefaultTimeDisplayFormat;

				return (TimeDisplayFormat)timeDisplayFormat;
			}
			set
			{
				SetValue(TimeDisplayFormatId, value);
			}
		}
		#endregion TimeDisplayFormat

		#region AppointmentFormatString


		/// <summary>
		/// Gets or sets the format string used to display an Appointment.  
		/// See <see cref="WebScheduleView"/> in the Appendicies for a list of valid tokens.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LC_WebScheduleView_P_AppointmentFormatString")]
		[DefaultValue(DefaultAppointmentFormatString)]
		public string AppointmentFormatString
		{
			get { return (string)GetValue(AppointmentFormatStringId, DefaultAppointmentFormatString); }
			set { SetValue(AppointmentFormatStringId, value); }
		}
		#endregion AppointmentFormatString

		#region AppointmentTooltipFormatString

		/// <summary>
		/// Gets or sets the format string used to display the tooltip of an Appointment.  
		/// See WebScheduleView in the Appendicies for a list of valid tokens.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LC_WebScheduleView_P_AppointmentTooltipFormatString")]
		[DefaultValue(DefaultAppointmentTooltipFormatString)]
		public string AppointmentTooltipFormatString
		{
			get { return (string)GetValue(AppointmentTooltipFormatStringId, DefaultAppointmentTooltipFormatString); }
			set { SetValue(AppointmentTooltipFormatStringId, value); }
		}
		#endregion AppointmentTooltipFormatString

		#region EnableMultiResourceCaption
        /// <summary>
        /// Gets or sets whether the Caption of the DayView displays for multiple resources
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_WebDayView_P_EnableMultiResourceCaption")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool EnableMultiResourceCaption
        {
            get
            {
                // Until a value is set on this view, the setting follows WebScheduleInfo. Once
                // set, the local value wins.
                return (bool)GetValue(EnableMultiResourceCaptionId, this.WebScheduleInfo.EnableMultiResourceCaption);
            }
            set
            {
                SetValue(EnableMultiResourceCaptionId, value);
            }
        }
		#endregion EnableMultiResourceCaption

		#region MultiDayEventFromArrowCaption
		/// <summary>
		/// Gets or sets the caption used for the in the multi day event from arrow
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebDayView_P_MultiDayEventFromArrowCaption")]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string MultiDayEventFromArrowCaption
		{
			get
			{
				return (string)GetValue(MultiDayEventFromArrowCaptionId, "");
			}
			set
			{
				SetValue(MultiDayEventFromArrowCaptionId, value);
			}
		}
		#endregion MultiDayEventFromArrowCaption

		#region MultiDayEventToArrowCaption
		/// <summary>
		/// Gets or sets the caption used for the in the multi day event to arrow 
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebDayView_P_MultiDayEventToArrowCaption")]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string MultiDayEventToArrowCaption
		{
			get
			{
				return (string)GetValue(MultiDayEventToArrowCaptionId, "");
			}
			set
			{
				SetValue(MultiDayEventToArrowCaptionId, value);
			}
		}
		#endregion MultiDayEventToArrowCaption

		#region Style Properties

		#region Styles

		#region CaptionHeaderStyle


		/// <summary>
		/// Returns a reference to the CaptionHeaderStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_CaptionHeaderStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style CaptionHeaderStyle
		{
			get
			{
				// The style is created on first access, initialized from the style library, then
				// registered as a sub-object. Later reads return the same instance. Every style
				// property below follows this pattern.
				Style captionHeaderStyle = this.GetSubObject(CaptionHeaderStyleId) as Style;
				if (captionHeaderStyle == null)
				{
					captionHeaderStyle = new Style();
					base.InitializeStyle(CaptionHeaderStyleId, captionHeaderStyle);
					base.SetSubObject(CaptionHeaderStyleId, captionHeaderStyle);
				}
				return captionHeaderStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="CaptionHeaderStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCaptionHeaderStyle()
		{
			// A style is serialized only when it holds data. Reading the sub-object directly,
			// instead of the property, avoids creating an empty style just to check it.
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(CaptionHeaderStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="CaptionHeaderStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCaptionHeaderStyle()
		{
			// If the style was never created there is nothing to reset, and the designer is not
			// notified.
			Style captionHeaderStyle = this.GetSubObject(CaptionHeaderStyleId) as Style;
			if (null == captionHeaderStyle)
				return;

			captionHeaderStyle.Reset();
			this.UpdateDesigner(CaptionHeaderStyleId);
		}
		#endregion CaptionHeaderStyle

		#region DayHeaderStyle



		/// <summary>
		/// Returns a reference to the DayHeaderStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_DayHeaderStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style DayHeaderStyle
		{
			get
			{
				Style dayHeaderStyle = this.GetSubObject(DayHeaderStyleId) as Style;
				if (dayHeaderStyle == null)
				{
					dayHeaderStyle = new Style();
					base.InitializeStyle(DayHeaderStyleId, dayHeaderStyle);
					base.SetSubObject(DayHeaderStyleId, dayHeaderStyle);
				}
				return dayHeaderStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="DayHeaderStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDayHeaderStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(DayHeaderStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="DayHeaderStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDayHeaderStyle()
		{
			Style dayHeaderStyle = this.GetSubObject(DayHeaderStyleId) as Style;
			if (null == dayHeaderStyle)
				return;

			dayHeaderStyle.Reset();
			this.UpdateDesigner(DayHeaderStyleId);
		}
		#endregion DayHeaderStyle

		#region WorkingTimeSlotStyle


		/// <summary>
		/// Returns a reference to the WorkingTimeSlotStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_WorkingTimeSlotStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style WorkingTimeSlotStyle
		{
			get
			{
				Style workingTimeSlotStyle = this.GetSubObject(WorkingTimeSlotStyleId) as Style;
				if (workingTimeSlotStyle == null)
				{
					workingTimeSlotStyle = new Style();
					base.InitializeStyle(WorkingTimeSlotStyleId, workingTimeSlotStyle);
					base.SetSubObject(WorkingTimeSlotStyleId, workingTimeSlotStyle);
				}
				return workingTimeSlotStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="WorkingTimeSlotStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeWorkingTimeSlotStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(WorkingTimeSlotStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="WorkingTimeSlotStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetWorkingTimeSlotStyle()
		{
			Style workingTimeSlotStyle = this.GetSubObject(WorkingTimeSlotStyleId) as Style;
			if (null == workingTimeSlotStyle)
				return;

			workingTimeSlotStyle.Reset();
			this.UpdateDesigner(WorkingTimeSlotStyleId);
		}
		#endregion WorkingTimeSlotStyle

		#region NonWorkingTimeSlotStyle



		/// <summary>
		/// Returns a reference to the NonWorkingTimeSlotStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_NonWorkingTimeSlotStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style NonWorkingTimeSlotStyle
		{
			get
			{
				Style nonWorkingTimeSlotStyle = this.GetSubObject(NonWorkingTimeSlotStyleId) as Style;
				if (nonWorkingTimeSlotStyle == null)
				{
					nonWorkingTimeSlotStyle = new Style();
					base.InitializeStyle(NonWorkingTimeSlotStyleId, nonWorkingTimeSlotStyle);
					base.SetSubObject(NonWorkingTimeSlotStyleId, nonWorkingTimeSlotStyle);
				}
				return nonWorkingTimeSlotStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="NonWorkingTimeSlotStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNonWorkingTimeSlotStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(NonWorkingTimeSlotStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="NonWorkingTimeSlotStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetNonWorkingTimeSlotStyle()
		{
			Style nonWorkingTimeSlotStyle = this.GetSubObject(NonWorkingTimeSlotStyleId) as Style;
			if (null == nonWorkingTimeSlotStyle)
				return;

			nonWorkingTimeSlotStyle.Reset();
			this.UpdateDesigner(NonWorkingTimeSlotStyleId);
		}
		#endregion NonWorkingTimeSlotStyle

		#region TodayHeaderStyle


		/// <summary>
		/// Returns a reference to the TodayHeaderStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_TodayHeaderStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style TodayHeaderStyle
		{
			get
			{
				Style todayHeaderStyle = this.GetSubObject(TodayHeaderStyleId) as Style;
				if (todayHeaderStyle == null)
				{
					todayHeaderStyle = new Style();
					base.InitializeStyle(TodayHeaderStyleId, todayHeaderStyle);
					base.SetSubObject(TodayHeaderStyleId, todayHeaderStyle);
				}
				return todayHeaderStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="TodayHeaderStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTodayHeaderStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(TodayHeaderStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="TodayHeaderStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetTodayHeaderStyle()
		{
			Style TodayHeaderStyle = this.GetSubObject(TodayHeaderStyleId) as Style;
			if (null == TodayHeaderStyle)
				return;

			TodayHeaderStyle.Reset();
			this.UpdateDesigner(TodayHeaderStyleId);
		}
		#endregion TodayHeaderStyle

		#region TimeSlotLabelStyle


		/// <summary>
		/// Returns a reference to the TimeSlotLabelStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_TimeSlotLabelStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style TimeSlotLabelStyle
		{
			get
			{
				Style timeSlotLabelStyle = this.GetSubObject(TimeSlotLabelStyleId) as Style;
				if (timeSlotLabelStyle == null)
				{
					timeSlotLabelStyle = new Style();
					base.InitializeStyle(TimeSlotLabelStyleId, timeSlotLabelStyle);
					base.SetSubObject(TimeSlotLabelStyleId, timeSlotLabelStyle);
				}
				return timeSlotLabelStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="TimeSlotLabelStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTimeSlotLabelStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(TimeSlotLabelStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="TimeSlotLabelStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetTimeSlotLabelStyle()
		{
			Style timeSlotLabelStyle = this.GetSubObject(TimeSlotLabelStyleId) as Style;
			if (null == timeSlotLabelStyle)
				return;

			timeSlotLabelStyle.Reset();
			this.UpdateDesigner(TimeSlotLabelStyleId);
		}
		#endregion TimeSlotLabelStyle

		#region TimeSlotLabelMinutesStyle


		/// <summary>
		/// Returns a reference to the TimeSlotLabelMinutesStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_TimeSlotLabelMinutesStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style TimeSlotLabelMinutesStyle
		{
			get
			{
				Style timeSlotLabelMinutesStyle = this.GetSubObject(TimeSlotLabelMinutesStyleId) as Style;
				if (timeSlotLabelMinutesStyle == null)
				{
					timeSlotLabelMinutesStyle = new Style();
					base.InitializeStyle(TimeSlotLabelMinutesStyleId, timeSlotLabelMinutesStyle);
					base.SetSubObject(TimeSlotLabelMinutesStyleId, timeSlotLabelMinutesStyle);
				}
				return timeSlotLabelMinutesStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="TimeSlotLabelMinutesStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTimeSlotLabelMinutesStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(TimeSlotLabelMinutesStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="TimeSlotLabelMinutesStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetTimeSlotLabelMinutesStyle()
		{
			Style timeSlotLabelMinutesStyle = this.GetSubObject(TimeSlotLabelMinutesStyleId) as Style;
			if (null == timeSlotLabelMinutesStyle)
				return;

			timeSlotLabelMinutesStyle.Reset();
			this.UpdateDesigner(TimeSlotLabelMinutesStyleId);
		}
		#endregion TimeSlotLabelMinutesStyle

		#region AllDayEventAreaStyle


		/// <summary>
		/// Returns a reference to the AllDayEventAreaStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_AllDayEventAreaStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style AllDayEventAreaStyle
		{
			get
			{
				Style allDayEventAreaStyle = this.GetSubObject(AllDayEventAreaStyleId) as Style;
				if (allDayEventAreaStyle == null)
				{
					allDayEventAreaStyle = new Style();
					base.InitializeStyle(AllDayEventAreaStyleId, allDayEventAreaStyle);
					base.SetSubObject(AllDayEventAreaStyleId, allDayEventAreaStyle);
				}
				return allDayEventAreaStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="AllDayEventAreaStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAllDayEventAreaStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(AllDayEventAreaStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="AllDayEventAreaStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAllDayEventAreaStyle()
		{
			Style allDayEventAreaStyle = this.GetSubObject(AllDayEventAreaStyleId) as Style;
			if (null == allDayEventAreaStyle)
				return;

			allDayEventAreaStyle.Reset();
			this.UpdateDesigner(AllDayEventAreaStyleId);
		}
		#endregion AllDayEventAreaStyle

		#region AllDayEventAreaSelectedStyle



		/// <summary>
		/// Returns a reference to the AllDayEventAreaSelectedStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_AllDayEventAreaSelectedStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style AllDayEventAreaSelectedStyle
		{
			get
			{
				Style allDayEventAreaSelectedStyle = this.GetSubObject(AllDayEventAreaSelectedStyleId) as Style;
				if (allDayEventAreaSelectedStyle == null)
				{
					allDayEventAreaSelectedStyle = new Style();
					base.InitializeStyle(AllDayEventAreaSelectedStyleId, allDayEventAreaSelectedStyle);
					base.SetSubObject(AllDayEventAreaSelectedStyleId, allDayEventAreaSelectedStyle);
				}
				return allDayEventAreaSelectedStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="AllDayEventAreaSelectedStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAllDayEventAreaSelectedStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(AllDayEventAreaSelectedStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="AllDayEventAreaSelectedStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAllDayEventAreaSelectedStyle()
		{
			Style allDayEventAreaSelectedStyle = this.GetSubObject(AllDayEventAreaSelectedStyleId) as Style;
			if (null == allDayEventAreaSelectedStyle)
				return;

			allDayEventAreaSelectedStyle.Reset();
			this.UpdateDesigner(AllDayEventAreaSelectedStyleId);
		}
		#endregion AllDayEventAreaSelectedStyle
		#region AllDayEventStyle


		/// <summary>
		/// Returns a reference to the AllDayEventStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_AllDayEventStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style AllDayEventStyle
		{
			get
			{
				Style allDayEventStyle = this.GetSubObject(AllDayEventStyleId) as Style;
				if (allDayEventStyle == null)
				{
					allDayEventStyle = new Style();
					base.InitializeStyle(AllDayEventStyleId, allDayEventStyle);
					base.SetSubObject(AllDayEventStyleId, allDayEventStyle);
				}
				return allDayEventStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="AllDayEventStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAllDayEventStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(AllDayEventStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="AllDayEventStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAllDayEventStyle()
		{
			Style allDayEventStyle = this.GetSubObject(AllDayEventStyleId) as Style;
			if (null == allDayEventStyle)
				return;

			allDayEventStyle.Reset();
			this.UpdateDesigner(AllDayEventStyleId);
		}
		#endregion AllDayEventStyle

		#region AllDayEventSelectedStyle



		/// <summary>
		/// Returns a reference to the AllDayEventSelectedStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_AllDayEventSelectedStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style AllDayEventSelectedStyle
		{
			get
			{
				Style allDayEventSelectedStyle = this.GetSubObject(AllDayEventSelectedStyleId) as Style;
				if (allDayEventSelectedStyle == null)
				{
					allDayEventSelectedStyle = new Style();
					base.InitializeStyle(AllDayEventSelectedStyleId, allDayEventSelectedStyle);
					base.SetSubObject(AllDayEventSelectedStyleId, allDayEventSelectedStyle);
				}
				return allDayEventSelectedStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="AllDayEventSelectedStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAllDayEventSelectedStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(AllDayEventSelectedStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="AllDayEventSelectedStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAllDayEventSelectedStyle()
		{
			Style allDayEventSelectedStyle = this.GetSubObject(AllDayEventSelectedStyleId) as Style;
			if (null == allDayEventSelectedStyle)
				return;

			allDayEventSelectedStyle.Reset();
			this.UpdateDesigner(AllDayEventSelectedStyleId);
		}
		#endregion AllDayEventSelectedStyle
		#region ActivityEdgeStyle


		/// <summary>
		/// Returns a reference to the ActivityEdgeStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_ActivityEdgeStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ActivityEdgeStyle
		{
			get
			{
				Style activityEdgeStyle = this.GetSubObject(ActivityEdgeStyleId) as Style;
				if (activityEdgeStyle == null)
				{
					activityEdgeStyle = new Style();
					base.InitializeStyle(ActivityEdgeStyleId, activityEdgeStyle);
					base.SetSubObject(ActivityEdgeStyleId, activityEdgeStyle);
				}
				return activityEdgeStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="ActivityEdgeStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeActivityEdgeStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(ActivityEdgeStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="ActivityEdgeStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetActivityEdgeStyle()
		{
			Style activityEdgeStyle = this.GetSubObject(ActivityEdgeStyleId) as Style;
			if (null == activityEdgeStyle)
				return;

			activityEdgeStyle.Reset();
			this.UpdateDesigner(ActivityEdgeStyleId);
		}
		#endregion ActivityEdgeStyle

		#region ActivityEdgeLeftStyle


		/// <summary>
		/// Returns a reference to the ActivityEdgeLeftStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_ActivityEdgeLeftStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ActivityEdgeLeftStyle
		{
			get
			{
				Style activityEdgeLeftStyle = this.GetSubObject(ActivityEdgeLeftStyleId) as Style;
				if (activityEdgeLeftStyle == null)
				{
					activityEdgeLeftStyle = new Style();
					base.InitializeStyle(ActivityEdgeLeftStyleId, activityEdgeLeftStyle);
					base.SetSubObject(ActivityEdgeLeftStyleId, activityEdgeLeftStyle);
				}
				return activityEdgeLeftStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="ActivityEdgeLeftStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeActivityEdgeLeftStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(ActivityEdgeLeftStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="ActivityEdgeLeftStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetActivityEdgeLeftStyle()
		{
			Style activityEdgeLeftStyle = this.GetSubObject(ActivityEdgeLeftStyleId) as Style;
			if (null == activityEdgeLeftStyle)
				return;

			activityEdgeLeftStyle.Reset();
			this.UpdateDesigner(ActivityEdgeLeftStyleId);
		}
		#endregion ActivityEdgeLeftStyle

		#region ActivityHoverStyle


		/// <summary>
		/// Returns a reference to the ActivityHoverStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_ActivityHoverStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ActivityHoverStyle
		{
			get
			{
				Style activityHoverStyle = this.GetSubObject(ActivityHoverStyleId) as Style;
				if (activityHoverStyle == null)
				{
					activityHoverStyle = new Style();
					base.InitializeStyle(ActivityHoverStyleId, activityHoverStyle);
					base.SetSubObject(ActivityHoverStyleId, activityHoverStyle);
				}
				return activityHoverStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="ActivityHoverStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeActivityHoverStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(ActivityHoverStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="ActivityHoverStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetActivityHoverStyle()
		{
			Style activityHoverStyle = this.GetSubObject(ActivityHoverStyleId) as Style;
			if (null == activityHoverStyle)
				return;

			activityHoverStyle.Reset();
			this.UpdateDesigner(ActivityHoverStyleId);
		}
		#endregion ActivityHoverStyle

		#region ActivityEdgeBusyStyle


		/// <summary>
		/// Returns a reference to the ActivityEdgeBusyStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_ActivityEdgeBusyStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ActivityEdgeBusyStyle
		{
			get
			{
				Style activityEdgeBusyStyle = this.GetSubObject(ActivityEdgeBusyStyleId) as Style;
				if (activityEdgeBusyStyle == null)
				{
					activityEdgeBusyStyle = new Style();
					base.InitializeStyle(ActivityEdgeBusyStyleId, activityEdgeBusyStyle);
					base.SetSubObject(ActivityEdgeBusyStyleId, activityEdgeBusyStyle);
				}
				return activityEdgeBusyStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="ActivityEdgeBusyStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeActivityEdgeBusyStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(ActivityEdgeBusyStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="ActivityEdgeBusyStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetActivityEdgeBusyStyle()
		{
			Style activityEdgeBusyStyle = this.GetSubObject(ActivityEdgeBusyStyleId) as Style;
			if (null == activityEdgeBusyStyle)
				return;

			activityEdgeBusyStyle.Reset();
			this.UpdateDesigner(ActivityEdgeBusyStyleId);
		}
		#endregion ActivityEdgeBusyStyle

		#region ActivityEdgeTentativeStyle


		/// <summary>
		/// Returns a reference to the ActivityEdgeTentativeStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_ActivityEdgeTentativeStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ActivityEdgeTentativeStyle
		{
			get
			{
				Style activityEdgeTentativeStyle = this.GetSubObject(ActivityEdgeTentativeStyleId) as Style;
				if (activityEdgeTentativeStyle == null)
				{
					activityEdgeTentativeStyle = new Style();
					base.InitializeStyle(ActivityEdgeTentativeStyleId, activityEdgeTentativeStyle);
					base.SetSubObject(ActivityEdgeTentativeStyleId, activityEdgeTentativeStyle);
				}
				return activityEdgeTentativeStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="ActivityEdgeTentativeStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeActivityEdgeTentativeStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(ActivityEdgeTentativeStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="ActivityEdgeTentativeStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetActivityEdgeTentativeStyle()
		{
			Style activityEdgeTentativeStyle = this.GetSubObject(ActivityEdgeTentativeStyleId) as Style;
			if (null == activityEdgeTentativeStyle)
				return;

			activityEdgeTentativeStyle.Reset();
			this.UpdateDesigner(ActivityEdgeTentativeStyleId);
		}
		#endregion ActivityEdgeTentativeStyle

		#region ActivityEdgeOutofOfficeStyle


		/// <summary>
		/// Returns a reference to the ActivityEdgeOutofOfficeStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_ActivityEdgeOutofOfficeStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ActivityEdgeOutofOfficeStyle
		{
			get
			{
				Style activityEdgeOutofOfficeStyle = this.GetSubObject(ActivityEdgeOutofOfficeStyleId) as Style;
				if (activityEdgeOutofOfficeStyle == null)
				{
					activityEdgeOutofOfficeStyle = new Style();
					base.InitializeStyle(ActivityEdgeOutofOfficeStyleId, activityEdgeOutofOfficeStyle);
					base.SetSubObject(ActivityEdgeOutofOfficeStyleId, activityEdgeOutofOfficeStyle);
				}
				return activityEdgeOutofOfficeStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="ActivityEdgeOutofOfficeStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeActivityEdgeOutofOfficeStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(ActivityEdgeOutofOfficeStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="ActivityEdgeOutofOfficeStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetActivityEdgeOutofOfficeStyle()
		{
			Style activityEdgeOutofOfficeStyle = this.GetSubObject(ActivityEdgeOutofOfficeStyleId) as Style;
			if (null == activityEdgeOutofOfficeStyle)
				return;

			activityEdgeOutofOfficeStyle.Reset();
			this.UpdateDesigner(ActivityEdgeOutofOfficeStyleId);
		}
		#endregion ActivityEdgeOutofOfficeStyle

		#region ActivityEdgeFreeStyle


		/// <summary>
		/// Returns a reference to the ActivityEdgeFreeStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_ActivityEdgeFreeStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ActivityEdgeFreeStyle
		{
			get
			{
				Style activityEdgeFreeStyle = this.GetSubObject(ActivityEdgeFreeStyleId) as Style;
				if (activityEdgeFreeStyle == null)
				{
					activityEdgeFreeStyle = new Style();
					base.InitializeStyle(ActivityEdgeFreeStyleId, activityEdgeFreeStyle);
					base.SetSubObject(ActivityEdgeFreeStyleId, activityEdgeFreeStyle);
				}
				return activityEdgeFreeStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="ActivityEdgeFreeStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeActivityEdgeFreeStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(ActivityEdgeFreeStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="ActivityEdgeFreeStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetActivityEdgeFreeStyle()
		{
			Style activityEdgeFreeStyle = this.GetSubObject(ActivityEdgeFreeStyleId) as Style;
			if (null == activityEdgeFreeStyle)
				return;

			activityEdgeFreeStyle.Reset();
			this.UpdateDesigner(ActivityEdgeFreeStyleId);
		}
		#endregion ActivityEdgeFreeStyle

		#endregion

		#region MultiDayEventArrow Styles

		#region MultiDayEventArrowLeftStyle


		/// <summary>
		/// Returns a reference to the MultiDayEventArrowLeftStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_MultiDayEventArrowLeftStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style MultiDayEventArrowLeftStyle
		{
			get
			{
				Style multiDayEventArrowLeftStyle = this.GetSubObject(MultiDayEventArrowLeftStyleId) as Style;
				if (multiDayEventArrowLeftStyle == null)
				{
					multiDayEventArrowLeftStyle = new Style();
					base.InitializeStyle(MultiDayEventArrowLeftStyleId, multiDayEventArrowLeftStyle);
					base.SetSubObject(MultiDayEventArrowLeftStyleId, multiDayEventArrowLeftStyle);
				}
				return multiDayEventArrowLeftStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="MultiDayEventArrowLeftStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMultiDayEventArrowLeftStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(MultiDayEventArrowLeftStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="MultiDayEventArrowLeftStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetMultiDayEventArrowLeftStyle()
		{
			Style multiDayEventArrowLeftStyle = this.GetSubObject(MultiDayEventArrowLeftStyleId) as Style;
			if (null == multiDayEventArrowLeftStyle)
				return;

			multiDayEventArrowLeftStyle.Reset();
			// The designer is notified with a literal name rather than the id constant. That
			// constant's value is "MultiDayEventArrowLeft", without the "Style" suffix.
			this.UpdateDesigner("MultiDayEventArrowLeftStyle");
		}
		#endregion MultiDayEventArrowLeftStyle

		#region MultiDayEventArrowRightStyle

		/// <summary>
		/// Returns a reference to the MultiDayEventArrowRightStyle
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LC_WebDayView_P_MultiDayEventArrowRightStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style MultiDayEventArrowRightStyle
		{
			get
			{
				Style multiDayEventArrowRightStyle = this.GetSubObject(MultiDayEventArrowRightStyleId) as Style;
				if (multiDayEventArrowRightStyle == null)
				{
					multiDayEventArrowRightStyle = new Style();
					base.InitializeStyle(MultiDayEventArrowRightStyleId, multiDayEventArrowRightStyle);
					base.SetSubObject(MultiDayEventArrowRightStyleId, multiDayEventArrowRightStyle);
				}
				return multiDayEventArrowRightStyle;
			}
		}

		/// <summary>
		/// Returns true if <see cref="MultiDayEventArrowRightStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMultiDayEventArrowRightStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(MultiDayEventArrowRightStyleId) as Style);
		}

		/// <summary>
		/// Resets the <see cref="MultiDayEventArrowRightStyle"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetMultiDayEventArrowRightStyle()
		{
			Style multiDayEventArrowRightStyle = this.GetSubObject(MultiDayEventArrowRightStyleId) as Style;
			if (null == multiDayEventArrowRightStyle)
				return;

			multiDayEventArrowRightStyle.Reset();
			// Here too a literal name is passed. The id constant is "MultiDayEventArrowRight",
			// without the "Style" suffix.
			this.UpdateDesigner("MultiDayEventArrowRightStyle");
		}
		#endregion MultiDayEventArrowRightStyle

		#endregion MultiDayEventArrow Styles

		#endregion Style Properties

		#region ClientEvents

		/// <summary>
		/// Encapsulates the client side events
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LC_WebDayView_P_ClientEvents")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]

		public WebDayViewClientEvents ClientEvents
		{
			get
			{
				// This uses the same "ClientEvents" id that CreateSubObject matches, and it is
				// created on first access like the styles.
				WebDayViewClientEvents clientEvents = this.GetSubObject("ClientEvents") as WebDayViewClientEvents;
				if (null == clientEvents)
				{
					clientEvents = new WebDayViewClientEvents(this, this.IsTrackingViewState);
					this.SetSubObject("ClientEvents", clientEvents);
				}
				return clientEvents;
			}
		}
		#endregion
		#endregion Public Properties

		#region Protected Properties

		#region ControlPrefix

		/// <summary>
		/// Gets the prefix used when a custon style is specified for the control
		/// </summary>
		protected override string ControlPrefix
		{
			get
			{
				return StylePrefix;
			}
		}
		#endregion ControlPrefix

		#endregion Protected Properties

		#region Methods
		#region Protected Methods

		#region SetFrameInterval

		/// <summary>
		/// Sets the frame interval for client-side databinding. Returns true if new value is detected.
		/// </summary>
		/// <param name="frameInterval">FrameInterval object to modify.</param>
		/// <returns>Always true.</returns>
		protected override bool SetFrameInterval(FrameInterval frameInterval)
		{
			// The frame reaches 14 days before the active day and VisibleDays days after it. With
			// active day D and VisibleDays 3, it runs from D-14 to D+3, so the client holds two
			// earlier weeks of data. It always reports a change.
			frameInterval.StartDateUTC = this.WebScheduleInfo.ActiveDayUtc.AddDays(-14);
			// The end is measured in days from the active day, so a larger VisibleDays widens only
			// the end of the frame.
			frameInterval.EndDateUTC = this.WebScheduleInfo.ActiveDayUtc.AddDays(this.VisibleDays);
			return true;
		}
		#endregion SetFrameInterval
	
		#endregion Protected Methods

		#region Public Methods

		#region Enabled override

		/// <summary>
		/// <p class="notsupported">This property is not supported.</p>
		/// Gets or sets whether the control will behave as a normal html control.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		#endregion Enabled override

		#region GetResourceCss
		/// <summary>
		/// Returns the resource css
		/// </summary>
		/// <param name="cssStyleSheetName">The requested style sheet name, or an empty string for the default one.</param>
		/// <returns>The name of the embedded style sheet, or null if the requested name does not match it.</returns>
		protected override string GetResourceCss(string cssStyleSheetName)
		{
			// An empty name selects the embedded default sheet, and so does that sheet's exact
			// name. Any other name returns null.
			if (cssStyleSheetName.Length > 0 &&
				!"Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webdayview.css".Equals(cssStyleSheetName))
				return null;
			else
				return "Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webdayview.css";
		}
		#endregion GetResourceCss

		#region GetControlType

		/// <summary>
		/// Return this type
		/// </summary>
		/// <returns>The <see cref="WebDayView"/> type.</returns>
		public override Type GetControlType()
		{
			return typeof(WebDayView);
		}
		#endregion GetControlType

		#region Render
		/// <summary>
		/// Instructs the renderer control to render to the reponse stream using the context provided.
		/// </summary>
		/// <param name="context">The callback context holding the operation and the request type.</param>
		public System.IO.StringWriter Render(System.Collections.Hashtable context)
		{
			StringWriter sw = new StringWriter();

			string operation = (string)context["operation"];

			string requestType = (string)context["requestType"];
			// A "styles" request returns the style array at once, whatever the operation. It never
			// reaches the operation checks below.
			if (requestType == "styles")
			{
				StringWriter _sw = SmartCallback.GetStylesArray(this,this.WebAgent);
				return _sw;
			}

			// Only these four operations produce output. Any other operation, or a request type
			// other than "html" or "json", returns the empty writer.
			if (operation == "Navigate" || operation == "ActiveDaySync" || operation == "ActivityUpdate"
				|| operation == "SetActiveResource")
			{

				if (requestType == "html")
				{
					HtmlTextWriter htw = new HtmlTextWriter(sw);

					// The renderer has to exist before the image names and styles below are set on
					// it. The cast to WebDayViewRenderer holds because CreateRenderer always
					// builds that type.
					this.EnsureRenderer();

					// Image names and styles are set before rendering, because a callback skips
					// the normal pre-render path that would otherwise prepare them.
					SetupFixedImageNames();
					((WebDayViewRenderer)renderer).initStyles(this.WebAgent);

					renderer.RenderContents(htw);

					string s = sw.ToString();
					// The buffer is replaced so that only the trimmed markup is written back, not
					// the full render.
					sw = new StringWriter();
					// The div is always written out first; strip out the enclosing div.

					int divIndex = s.ToLower().IndexOf("div");
					// Both searches run on a lower-cased copy, so "DIV" and "Table" match too. The
					// indexes are still valid in s, because lower-casing these tags keeps their
					// length.
					int tableIndex = s.ToLower().IndexOf("table");

					// Strip div only when at least the first part is rendered within div.
					// providing the next tag is the "table" tag.
					if (divIndex < tableIndex)
					{
						// remove the beginning
						int _i = s.IndexOf(">");
						s = s.Remove(0, _i + 1);
						int _j = s.LastIndexOf("<");
						s = s.Remove(_j, s.Length - _j);
					}
					sw.Write(s);
				}

				else if (requestType == "json")
				{
					// A JSON request returns only the control properties from the renderer, with
					// no markup.
					this.EnsureRenderer();
					sw.Write(((WebDayViewRenderer)renderer).GetControlProps());
				}

			}

			return sw;
		}
		#endregion Render
		#endregion Public Methods
		#endregion Methods
	}
}
