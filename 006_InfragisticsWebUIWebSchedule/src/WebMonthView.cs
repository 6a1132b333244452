/*
 * Server control that draws a scheduling month as a grid of 42 days and keeps that grid in step
 * with the active day of its connected WebScheduleInfo. State comes in from three places: the
 * connected event and the active-day-changed handler, posted control state that restores the shown
 * month, and the Render callback entry point, which returns HTML, JSON or style data for partial
 * updates. CurrentMonth, FirstVisibleDay and SetFrameInterval are built on one another: the month
 * fixes the first visible day, and that day fixes the shown days and the wider data frame.
 * Appearance comes from Style sub-objects that are created on first use and stored under string
 * ids, each with a designer ShouldSerialize/Reset pair.
 */
#region Using directives

using System;
using System.Collections;

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

 

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Serialization;
using Infragistics.WebUI.WebSchedule.Serialization;
using Infragistics.WebUI.UltraWebSchedule;
using System.Web.SessionState;
using Infragistics.WebUI.Misc;
#endregion

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Infragistics WebControl that represents WebMonthView.
	/// </summary>
    [ParseChildren(true)]
    [DefaultProperty("WebScheduleInfoID")]
	[DefaultEvent("")]
	[ToolboxData("<{0}:WebMonthView runat='server'></{0}:WebMonthView>")]
	[ToolboxBitmap(typeof(WebMonthView), "WebMonthView.png")]
	[Designer ("Infragistics.WebUI.WebSchedule.Design.DayOrientedScheduleViewDesigner," + AssemblyRef.Design)]
    [UltraLicense("WebMonthView")]
    public class WebMonthView : DayOrientedScheduleView, ISmartCallbackRender
    {
        #region Member variables

        /// <summary>
        /// Set by OnPreRender. In design mode RenderContents reads it so that OnPreRender runs once
        /// before drawing, even when the page lifecycle never called it.
        /// </summary>
        private bool preRenderCalled = false;
        /// <summary>
        /// Internal cache slot, open to other types in the assembly; nothing in this class reads or
        /// writes it.
        /// </summary>
        internal string cachedFirstDayNumberFmtStr = null;

        #region Backing Property members

        private const string DefaultJavaScriptFileName = "";
        private const string DefaultStyleSheetFileName = "";
        private const string DayOfWeekHeaderFormatId = "DayOfWeekHeaderFormat";
        private const string DayOfWeekHeadersVisibleId = "DayOfWeekHeadersVisible";
        private const string WeekNumbersVisibleId = "WeekNumbersVisible";
        /// <summary>
        /// Date whose month is shown. It stays null until the CurrentMonth getter or
        /// CalculateCurrentMonth fills it. CalculateCurrentMonth changes its Value and Day in
        /// place, so every holder of this reference sees those changes.
        /// </summary>
        internal SmartDate _currentMonth = null;
        /// <summary>
        /// Set only when posted control state restored _currentMonth. During a postback, before the
        /// schedule info is initialized, CalculateCurrentMonth then leaves the restored month
        /// alone.
        /// </summary>
        internal bool _currentMonthInitialized = false;
        /// <summary>
        /// State-bag key for an explicitly set first visible day. When nothing is stored under it,
        /// the FirstVisibleDay getter computes the day from CurrentMonth.
        /// </summary>
        private const string FirstVisibleDayId = "FirstVisibleDay";
        private const string WeekendDisplayFormatId = "WeekendDisplayFormat";
        private const string CurrentMonthId = "CurrentMonthId";
        private const string FirstDayHeaderFormatStringId = "FirstDayHeaderFormatString";
        private const string DocTypeId = "DocType";
        /// <summary>
        /// State-bag keys for the two multi-day arrow captions. Both getters fall back to an empty
        /// string.
        /// </summary>
        private const string MultiDayEventFromArrowCaptionId = "MDEFACDV9.2";
        private const string MultiDayEventToArrowCaptionId = "MDETACDV9.2";

        /// <summary>
        /// Fallback values handed to GetValue by the property getters. Each matches the
        /// DefaultValue attribute on its property.
        /// </summary>
        private DocType defaultDocType = DocType.NotSet;
        private WeekendDisplayFormat defaultWeekendDisplayFormat = WeekendDisplayFormat.Compressed;

        private DayNameFormat defaultDayOfWeekHeaderFormat = DayNameFormat.Short;
        private bool defaultDayOfWeekHeadersVisible = true;
        private bool defaultWeekNumbersVisible = true;

        #endregion Backing Property members

        /// <summary>
        /// Becomes true in the connected handler, which is where the first active-day subscription
        /// is made. Until then the WebScheduleInfo setter only assigns the value and moves no
        /// subscription.
        /// </summary>
        internal bool _scheduleInfoInitialized = false;

        /// <summary>
        /// Tokens in angle brackets are placeholders. They are joined by non-breaking space
        /// entities, so the rendered HTML keeps them apart without allowing a line break between
        /// them.
        /// </summary>
        private const string DefaultAppointmentFormatString = "<START_DATE_TIME>&nbsp;<REMINDER_IMAGE>&nbsp;<RECURRENCE_IMAGE>&nbsp;"
                                            + "<VARIANCE_IMAGE>&nbsp;<SUBJECT> (<LOCATION>)";

        /// <summary>
        /// Each id is used three ways: as the sub-object key in GetSubObject/SetSubObject, as the
        /// name passed to InitializeStyle, and as the lookup key in CreateSubObject.
        /// </summary>
        private const string MonthStyleId = "MonthStyle";
        private const string MonthDayOfWeekHeaderStyleId = "MonthDayOfWeekHeaderStyle";
        private const string CompressedDayStyleId = "CompressedDayStyle";
        private const string OtherCompressedDayStyleId = "OtherCompressedDayStyle";
        private const string OtherMonthDayStyleId = "OtherMonthDayStyle";
        private const string OtherMonthDayHeaderStyleId = "OtherMonthDayHeaderStyle";
        private const string WeekNumberStyleId = "WeekNumberStyle";
        private const string NavigationButtonNextStyleId = "NavigationButtonNextStyle";
        private const string NavigationButtonPrevStyleId = "NavigationButtonPrevStyle";

        /// <summary>
        /// Internal string constants that other types in the assembly can share. None of them is
        /// read inside this class.
        /// </summary>
        internal const string ClientAttrID = "uie";

        internal const string ClientDateID = "date";
        internal const string ClientButtonNext = "NEXT";
        internal const string ClientButtonPrev = "PREV";
        internal const string ClientDay = "DAY";
        internal const string ClientCompressedDay = "COMPDAY";
        internal const string ClientDayHeader = "DAYHEADER";
        internal const string ClientComprressedDayHeader = "COMPDAYHEADER";
        internal const string ClientDayHeaders = "DAYHEADERS";
        internal const string ApptArea = "APPTAREA";

        #endregion // Member variables

        #region Constructor

        /// <summary>
        /// Initializes a new WebMonthView instance.
        /// </summary>
        public WebMonthView() : base()
        {
            // The script resource name is built from the file name, which gives
            // "Infragistics.WebUI.WebSchedule.js.ig_webmonthview.js". Both default file names are
            // empty strings.
            this.clientScriptRegisterKey = "ig_webmonthview";
            this.defaultJavaScriptFileName = WebMonthView.DefaultJavaScriptFileName;
            this.defaultStyleSheetFileName = WebMonthView.DefaultStyleSheetFileName;
            this.styleInfoName = Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.WebMonthView;
            this.javaScriptFile = "ig_webmonthview.js";
            this.resourceJavaScript = "Infragistics.WebUI.WebSchedule.js." + this.javaScriptFile;
        }
        #endregion // Constructor

                
        #region InitializeStyles

        /// <summary>
        /// Initializes the WebAgent Appearances and Style Sheet. This method is called for to generate the stylesheet 
        /// classes. If overriden, don't forget to call base.InitializeStyles()
        /// </summary>
        protected override void InitializeStyles()
        {
            // The month-specific styles are initialized here only in design mode with AppStyling
            // not resolved. In every case base.InitializeStyles runs afterwards.
            if (!this.WebAgent.EnableAppStylingResolved && 
                this.WebAgent.IsDesignMode)
            {
                this.InitializeStyle(MonthStyleId, MonthStyle);
                this.InitializeStyle(MonthDayOfWeekHeaderStyleId, MonthDayOfWeekHeaderStyle);
                this.InitializeStyle(WeekNumberStyleId, WeekNumberStyle);
                this.InitializeStyle(OtherMonthDayHeaderStyleId, OtherMonthDayHeaderStyle);
                this.InitializeStyle(OtherMonthDayStyleId, OtherMonthDayStyle);
                this.InitializeStyle(MonthDayOfWeekHeaderStyleId, MonthDayOfWeekHeaderStyle);
            }
            base.InitializeStyles();
        }
        #endregion InitializeStyles	
        #region OnInit
        // The WebScheduleInfo reference is hooked up within the handler passed to the
        // connected event.
        protected override void OnInit(System.EventArgs e) {
            // GetType().IsAssignableFrom(typeof(WebMonthView)) holds only when the runtime type is
            // exactly WebMonthView, because a subclass type cannot hold a plain WebMonthView.
            // Derived controls therefore do not get this connected handler from here.
            if ( this.GetType().IsAssignableFrom(typeof(Infragistics.WebUI.WebSchedule.WebMonthView)))
            {
                this.WebScheduleInfoConnected += new 
                    Infragistics.WebUI.WebSchedule.WebScheduleInfoConnectedEventHandler(this.WebMonthView_OnWebScheduleInfoConnected);
            }
            
            // The handler is attached before base.OnInit runs, so a connection raised during base
            // initialization already reaches WebMonthView_OnWebScheduleInfoConnected.
            base.OnInit(e);				
        }
        #endregion OnInit
        #region CreateSubObject

        /// <summary>
        /// Method used by designer to get the sub objects in the control.
        /// </summary>
        /// <param name="id">Id of the child object</param>
        /// <returns></returns>
        protected override IStateManager CreateSubObject(string id) {
            // Each branch returns the matching property. Its getter creates, initializes and
            // stores the style on first access, so the designer and later callers share one
            // instance. Ids with no branch here, including "ClientEvents", go to
            // base.CreateSubObject.
            if (id == MonthStyleId) {
                return this.MonthStyle;
            }
            else if (id == MonthDayOfWeekHeaderStyleId) {
                return this.MonthDayOfWeekHeaderStyle;
            }
            else if (id == OtherMonthDayStyleId) {
                return this.OtherMonthDayStyle;
            }
            else if (id == OtherCompressedDayStyleId) {
                return this.OtherCompressedDayStyle;
            }
            else if (id == NavigationButtonNextStyleId) {
                return this.NavigationButtonNextStyle;
            }
            else if (id == NavigationButtonPrevStyleId) {
                return this.NavigationButtonPrevStyle;
            }
            else if (id == CompressedDayStyleId) {
                return this.CompressedDayStyle;
            }
            else if (id == OtherMonthDayHeaderStyleId) {
                return this.OtherMonthDayHeaderStyle;
            }
            else if (id == WeekNumberStyleId) {
                return this.WeekNumberStyle;
            }
            return base.CreateSubObject(id);
        }
        #endregion CreateSubObject
        #region ControlPrefix

        /// <summary>
        /// Prefix for this control type
        /// </summary>
        protected override string ControlPrefix {
            get { return "igmv_"; }
        }
        #endregion ControlPrefix
        #region PreferredSize

        /// <summary>
        /// Preferred size for this control
        /// </summary>
        protected override Size PreferredSize {
            // A fixed 500 by 500 size, whatever the property values are.
            get { return new Size(500, 500); }
        }
        #endregion PreferredSize	
        #region	FirstDayHeaderFormatString
        /// <summary>
        /// Gets/Sets the string used in the Day header for the first visible 
        /// day of the month
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebMonthView_P_FirstDayHeaderFormatString")]
        [PersistenceMode(PersistenceMode.Attribute)]
		[DefaultValue("")]
        public string FirstDayHeaderFormatString {
            // Stored through the base state bag. An empty string is returned when nothing has been
            // set.
            get { return (string)base.GetValue(FirstDayHeaderFormatStringId, string.Empty); }
            set { base.SetValue(FirstDayHeaderFormatStringId, value); }
        }
        #endregion //FirstDayHeaderFormatString
        #region WebScheduleInfo
        /// <summary>
        /// Only a setter is overridden, so reading the property goes to the base getter.
        /// </summary>
        public override WebScheduleInfo WebScheduleInfo {
            set {
                // After the connected handler has run, a new non-null value moves the active-day
                // subscription: it is removed from the current info and added to the new one,
                // which leaves a single subscription. The month is then recomputed against the new
                // info. Assigning the same instance removes and re-adds the same handler, which
                // changes nothing and still recomputes the month.
                if ( _scheduleInfoInitialized && webScheduleInfo != null && value != null)
                {
                    this.WebScheduleInfo.InternalActiveDayChanged -= new
                        ActiveDayChangedEventHandler(this.WebMonthView_OnActiveDayChanged);
                    value.InternalActiveDayChanged += new
                        ActiveDayChangedEventHandler(this.WebMonthView_OnActiveDayChanged);
                    base.WebScheduleInfo = value;
                    this.CalculateCurrentMonth();
                }
                else
                {
                    // Before connection, or when either side is null, the value is only stored and
                    // no handler is touched.
                    base.WebScheduleInfo = value;
                }
            }
        }
        #endregion WebScheduleInfo

        #region StyleSheetFileName

        /// <summary>
        /// Gets/sets the StyleSheetFileName property value. If WebAgent.StyleSheetFileName is not set (at design 
        /// time (in property window) or in code (set StyleSheetFileName first before WebAgent.StyleSheetFileName) 
        /// and WebAgent.EnableAppStyling is set to false then this property's value is used.</summary><remarks>Note: 
        /// If WebAgent.StyleSheetFileName is set to "default" then this property's value will still be used.<br/><br/>
        /// Note: If WebAgent.EnableAppStyling is set to true then this property's value is <b>NOT</b> used but rather 
        /// the AppStyling.WebAgent.StyleSetName and AppStyling.WebAgent.TaskFileName properties are used.<br/></remarks>
        [System.ComponentModel.DefaultValue("")] 
        public override string StyleSheetFileName {
            get {
                // A null from the base becomes an empty string, so callers can test Length or
                // Equals without a null check.
                string retVal =  base.StyleSheetFileName;
                if ( retVal == null )
                    retVal = String.Empty;
                return retVal;
            }
            set {
                base.StyleSheetFileName = value;
            }
        }
        #endregion StyleSheetFileName
        #region JavaScriptFileName

        /// <summary>
        /// Gets/sets the JavaScriptFileName property value. If WebAgent.JavaScriptFileName is not set (at design time 
        /// (in property window) or in code (set JavaScriptFileName first before WebAgent.JavaScriptFileName)) then 
        /// this property's value is used.</summary>
        /// <remarks>Note: If WebAgent.JavaScriptFileName is set to "default" then this property's value will still 
        /// be used.</remarks>
        [System.ComponentModel.DefaultValue("")] 
        public override string JavaScriptFileName {
            get {
                // Forwards to the base with no change. The override exists only to carry the
                // empty-string DefaultValue attribute.
                return base.JavaScriptFileName;
            }
            set {
                base.JavaScriptFileName = value;
            }
        }
        #endregion JavaScriptFileName
        #region OnRaisePostBackEvent
        protected override void OnRaisePostBackEvent(string eventArgument) {
            // Forwards the argument unchanged to the base handling.
            base.OnRaisePostBackEvent(eventArgument);
        }
        #endregion // OnRaisePostBackEvent

        protected override void OnLoadPostControlState(XmlNode xmlNode, object targetObject, System.Collections.ArrayList eventList)
        {
            // Only a node named ControlState is read. Any other node, and any node without a
            // CurrentMonth attribute, leaves the month state untouched.
            if (xmlNode.Name == "ControlState")
            {
                if (xmlNode.Attributes["CurrentMonth"] != null )
                {
                    XmlAttribute currentMonthAttr = xmlNode.Attributes["CurrentMonth"];
                    // The attribute is URL-decoded with UTF-7, then split on colons into three
                    // integer parts for the SmartDate constructor. Fewer than three parts, or a
                    // part that is not a number, throws while parsing.
                    string decodevalue = System.Web.HttpUtility.UrlDecode(currentMonthAttr.Value, System.Text.Encoding.UTF7);
                    string[] splitdate = decodevalue.Split(new char[]{':'});
                    _currentMonth = new SmartDate(Int32.Parse(splitdate[0]), Int32.Parse(splitdate[1]), 
                        Int32.Parse(splitdate[2]));
                    // This flag lets CalculateCurrentMonth keep the restored month during a
                    // postback that comes before the schedule info is initialized.
                    _currentMonthInitialized = true;
                }
            }
        }

        #region CreateRenderer
        protected override Infragistics.WebUI.WebControls.SmartRenderer CreateRenderer()
        {
            // Render and RenderContents cast this.renderer to WebMonthViewRenderer, which depends
            // on this override returning that type.
            return new WebMonthViewRenderer(this, this.WebAgent);
        }
        #endregion // CreateRenderer

        #region OnPreRender
        protected override void OnPreRender(EventArgs e)
        {
            if (!this.IsDesignMode)
            {
                // Assigning the property to itself runs the overridden setter. Once connected,
                // that re-subscribes and recomputes the current month from the active day before
                // anything renders. Design mode skips this step.
                this.WebScheduleInfo = this.WebScheduleInfo;
            }
            // The counter is raised on every pre-render, callbacks included, before the early
            // return below.
            this.WebScheduleInfo._scriptManagerCountrolCount++;
            this.preRenderCalled = true;
            // During a callback the base pre-render is skipped, and output is produced through the
            // Render(Hashtable) entry point instead.
            if (this.WebScheduleInfo.IsCallBack)
                return;
            base.OnPreRender(e);
        }
        #endregion //OnPreRender

        #region RenderContents
        protected override void RenderContents(HtmlTextWriter writer)
        {
            // EnsureRenderer creates the renderer when needed. If it is still null, nothing is
            // written.
            this.EnsureRenderer();
            if (this.renderer != null)
            {
                // Call OnPreRender so we can ensure all the sub-objects have been set up correctly
                if (this.IsDesignMode)
                {
                    // The designer can render without the normal lifecycle, so OnPreRender is
                    // forced here once to set up the sub-objects.
                    if (!preRenderCalled)
                        this.OnPreRender(new EventArgs());
                    this.renderer.RenderContents(writer);
                }
                else
                {
                    // At runtime the order is: markup, then the client script block registered
                    // through WebScheduleInfo, then the hidden post data field that carries state
                    // back on postback.
                    this.renderer.RenderContents(writer);
                    this.WebScheduleInfo.RegisterScriptBlock(
                        this.renderer.RenderControlScript("WebMonthView").ToString(), false, writer);
                    this.renderer.RenderPostDataField(writer);
                }
            }
        }
        #endregion // RenderContents

        #region DayOfWeekHeaderFormat
        /// <summary>
		/// Gets or sets the <see cref="DayNameFormat"/> used in the day header.
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WebMonthView_P_DayOfWeekHeaderFormat")]
        [PersistenceMode(PersistenceMode.Attribute)]
		[DefaultValue(DayNameFormat.Short)]
		public DayNameFormat DayOfWeekHeaderFormat {
            // Falls back to Short when no value is stored.
            get { return (DayNameFormat)base.GetValue(DayOfWeekHeaderFormatId, this.defaultDayOfWeekHeaderFormat); }
            set { base.SetValue(DayOfWeekHeaderFormatId, value); }
		}
        #endregion //DayOfWeekHeaderFormat

        #region DayOfWeekHeadersVisible
        /// <summary>
		/// Returns/Set a bool that indictates if the header containing the days of week should be displayed.
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WebMonthView_P_DayOfWeekHeadersVisible")]
        [PersistenceMode(PersistenceMode.Attribute)]
		[DefaultValue(true)]
		public bool DayOfWeekHeadersVisible {
            // Falls back to true, so the day-of-week header row is shown unless turned off.
            get { return (bool)base.GetValue(DayOfWeekHeadersVisibleId, this.defaultDayOfWeekHeadersVisible); }
			set { base.SetValue(DayOfWeekHeadersVisibleId, value); }
		}
        #endregion //DayOfWeekHeadersVisible

        #region WeekNumbersVisible
        /// <summary>
		/// Returns/Set a bool that indictates if the header containing the day week numbers should be displayed.
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WebMonthView_P_WeekNumbersVisible")]
        [PersistenceMode(PersistenceMode.Attribute)]
		[DefaultValue(true)]
		public bool WeekNumbersVisible {
            // Falls back to true when no value is stored.
            get { return (bool)base.GetValue(WeekNumbersVisibleId, this.defaultWeekNumbersVisible); }
            set {  base.SetValue(WeekNumbersVisibleId, value); }
		}
        #endregion //WeekNumbersVisible

        #region FirstVisibleDay

        internal SmartDate FirstVisibleDay
        {
            get
            {
                // SmartDate.Empty acts as the "not set" marker. When nothing is stored, the day is
                // recomputed from CurrentMonth on every read, so changing CurrentMonth moves it
                // too.
                SmartDate date = (SmartDate)this.GetValue(FirstVisibleDayId, SmartDate.Empty);
                if (date == SmartDate.Empty)
                    date = this.CalculateFirstVisibleDay(this.CurrentMonth);
                return date;
            }
            // Storing a value pins the first visible day, and the getter then no longer follows
            // CurrentMonth.
            set { this.SetValue(FirstVisibleDayId, value); }
        }
        #endregion //FirstVisibleDay
      #region CalculateFirstVisibleDay
        /// <summary>
        /// Calculates the first visible date based on the passed in day whose month is to be displayed.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        internal SmartDate CalculateFirstVisibleDay(SmartDate date)
        {
            // The date's Value is copied into a new SmartDate and Day is set to 1 on the copy, so
            // the date passed in, often _currentMonth, is not changed.
            SmartDate firstVisibleDate = new SmartDate();
            firstVisibleDate.Value = date.Value;
            firstVisibleDate.Day = 1;
            // The method steps back 10 days from the 1st, then forward at most 6 days to reach the
            // start of a week. The result is 4 to 10 days before the 1st, so the 1st always falls
            // in the first or second row. Example: the 1st is a Wednesday and weeks start on
            // Monday. Ten days back is a Sunday, one step forward gives the Monday 9 days before
            // the 1st, and the 1st sits in row two.
            firstVisibleDate = firstVisibleDate.AddDays(-10);
            
            System.DayOfWeek firstDayOfWeek = this.WebScheduleInfo.FirstDayOfWeekResolved;
            // When the week starts on Sunday and weekends are Compressed, the grid starts on
            // Monday instead.
            if (firstDayOfWeek == System.DayOfWeek.Sunday && this.WeekendDisplayFormat == WeekendDisplayFormat.Compressed)
                firstDayOfWeek = System.DayOfWeek.Monday;
            // This loop ends within six steps, because DayOfWeek takes all seven values over seven
            // consecutive days.
            while (firstVisibleDate.DayOfWeek != firstDayOfWeek)
                firstVisibleDate = firstVisibleDate.AddDays(1);

            return firstVisibleDate;
        }
        #endregion //CalculateFirstVisibleDay
        #region CurrentMonth
        internal SmartDate CurrentMonth
        {
            get
            {
                // Filled lazily from the active day converted to the schedule's time zone. Day is
                // not forced to 1 here; CalculateFirstVisibleDay does that on its own copy, so
                // only the month and year of this value affect the grid.
                if (this._currentMonth == null)
                    this._currentMonth = this.WebScheduleInfo.ConvertUtcToTimeZoneTime(this.WebScheduleInfo.ActiveDayUtc);
                return _currentMonth;
            }
            set
            {
                // Replaces the reference. FirstVisibleDay follows the new value unless a first
                // visible day has been stored.
                this._currentMonth = value;
            }
        }
        #endregion CurrentMonth
        
        #region WeekendDisplayFormat
        /// <summary>
        /// Gets/Sets the display style of the weekends.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WebMonthView_P_WeekendDisplayFormat")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [DefaultValue(WeekendDisplayFormat.Compressed)]
        public WeekendDisplayFormat WeekendDisplayFormat
        {
            // Compressed is the fallback. It also makes CalculateFirstVisibleDay move a Sunday
            // week start to Monday.
            get { return (WeekendDisplayFormat)base.GetValue(WebMonthView.WeekendDisplayFormatId, this.defaultWeekendDisplayFormat); }
            set { base.SetValue(WeekendDisplayFormatId, value); }
        }
        #endregion //WeekendDisplayFormat
        #region AppointmentFormatString

        /// <summary>
        /// Gets or sets the format string used for the text of an appointment.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LC_WebScheduleView_P_AppointmentFormatString")]
        [DefaultValue(WebMonthView.DefaultAppointmentFormatString)]
        public string AppointmentFormatString
        {
            // Uses the shared key from WebScheduleViewBase but this class's own default format.
            get { return (string)base.GetValue(WebScheduleViewBase.AppointmentFormatStringId, WebMonthView.DefaultAppointmentFormatString); }
            set { base.SetValue(WebScheduleViewBase.AppointmentFormatStringId, value); }
        }
        #endregion //AppointmentFormatString

        #region AppointmentTooltipFormatString

        /// <summary>
        /// Gets or sets the format string used for the tooltip of an appointment.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LC_WebScheduleView_P_AppointmentTooltipFormatString")]
        [DefaultValue("<START_DATE_TIME> - <END_DATE_TIME><NEW_LINE><SUBJECT><NEW_LINE>(<LOCATION>)")]
        public string AppointmentTooltipFormatString
        {
            // Both the key and the default come from WebScheduleViewBase.
            get { return (string)base.GetValue(WebScheduleViewBase.AppointmentTooltipFormatStringId, WebScheduleViewBase.DefaultAppointmentTooltipFormatString); }
            set { base.SetValue(WebScheduleViewBase.AppointmentTooltipFormatStringId, value); }
        }
        #endregion //AppointmentTooltipFormatString

        #region DocType
        /// <summary>
		/// Gets/Sets the DOCTYPE declaration to be output above the table tag.
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LC_WebScheduleView_P_DocType")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(DocType.NotSet)]
		public DocType DocType
        {
            // Hidden from the property grid and from IntelliSense. It falls back to NotSet, which
            // ResolveDocType treats as XHTML.
            get { return (DocType)base.GetValue(DocTypeId, this.defaultDocType); }
            set { base.SetValue(DocTypeId, value); }
        }
        #endregion //DocType

        #region MultiDayEventFromArrowCaption

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_WebMonthView_P_MultiDayEventFromArrowCaption")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string MultiDayEventFromArrowCaption
        {
            get
            {
                // Returns an empty string when no caption is stored.
                return (string)this.GetValue(MultiDayEventFromArrowCaptionId, string.Empty);
            }
            set
            {
                this.SetValue(MultiDayEventFromArrowCaptionId, value);
            }
        }
        #endregion //MultiDayEventFromArrowCaption

        #region MultiDayEventToArrowCaption

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_WebMonthView_P_MultiDayEventToArrowCaption")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string MultiDayEventToArrowCaption
        {
            get 
            {
                // Returns an empty string when no caption is stored.
                return (string)this.GetValue(MultiDayEventToArrowCaptionId,string.Empty);
            }
            set
            {
                this.SetValue(MultiDayEventToArrowCaptionId, value);
            }
        }
        #endregion //MultiDayEventToArrowCaption

        /// <summary>
        /// Gets the DocType to use during rendering
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public DocType ResolveDocType()
		{
            // NotSet resolves to XHTML. The Render callback uses the result to choose between the
            // MonthFrameUIElement path (HTML) and the WebMonthViewFrame path (XHTML).
            DocType docType = this.DocType;
			if (docType == DocType.NotSet)
			{
				docType = DocType.XHTML;
			}
			return docType;
		}
        #region MonthStyle
        /// <summary>
        /// Gets the style applied to the month area.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WebMonthView_P_MonthStyle")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Infragistics.WebUI.Shared.Style MonthStyle
        {
            get
            {
                // The style is created, initialized and stored on first read, and every later read
                // returns that same stored instance.
                Infragistics.WebUI.Shared.Style style = this.GetSubObject(MonthStyleId) as Infragistics.WebUI.Shared.Style;
                if (style == null)
                {
                    style = new Infragistics.WebUI.Shared.Style();
                    this.InitializeStyle(MonthStyleId, style);
                    this.SetSubObject(MonthStyleId, style);
                }
                return style;
            }
        }
        /// <summary>
        /// Found by name through the ComponentModel ShouldSerialize&lt;Property&gt; pattern. The
        /// argument is null when the style was never accessed, and HasData decides the result in
        /// that case.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeMonthStyle()
        {
            return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(MonthStyleId) as Infragistics.WebUI.Shared.Style);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetMonthStyle()
        {
            // Resetting does nothing when the style was never created. Otherwise the style is
            // reset and the designer is told that this id changed.
            Infragistics.WebUI.Shared.Style style = this.GetSubObject(MonthStyleId) as Infragistics.WebUI.Shared.Style;
            if (style != null)
            {
                style.Reset();
                this.UpdateDesigner(MonthStyleId);
            }
        }
        #endregion MonthStyle

        #region MonthDayOfWeekHeaderStyle
        /// <summary>
        /// Gets/sets the style applied to the days of week header area.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WebMonthView_P_MonthDayOfWeekHeaderStyle")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Infragistics.WebUI.Shared.Style MonthDayOfWeekHeaderStyle
        {
            get
            {
                // Created and registered lazily, like MonthStyle, under its own id.
                Infragistics.WebUI.Shared.Style style = this.GetSubObject(MonthDayOfWeekHeaderStyleId) as Infragistics.WebUI.Shared.Style;
                if (style == null)
                {
                    style = new Infragistics.WebUI.Shared.Style();
                    this.InitializeStyle(MonthDayOfWeekHeaderStyleId, style);
                    this.SetSubObject(MonthDayOfWeekHeaderStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeMonthDayOfWeekHeaderStyle()
        {
            // Designer serialization check for the day-of-week header style. It reads the stored
            // sub-object without creating one.
            return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(MonthDayOfWeekHeaderStyleId) as Infragistics.WebUI.Shared.Style);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetMonthDayOfWeekHeaderStyle()
        {
            // Reads the stored sub-object directly, so a reset never creates a style only to clear
            // it.
            Infragistics.WebUI.Shared.Style style = this.GetSubObject(MonthDayOfWeekHeaderStyleId) as Infragistics.WebUI.Shared.Style;
            if (style != null)
            {
                style.Reset();
                this.UpdateDesigner(MonthDayOfWeekHeaderStyleId);
            }
        }
        #endregion MonthDayOfWeekHeaderStyle

        #region OtherMonthDayStyle
        /// <summary>
        /// Gets/sets the style applied to the day areas of the nonactive months displayed.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WebMonthView_P_OtherMonthDayStyle")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Infragistics.WebUI.Shared.Style OtherMonthDayStyle
        {
            get
            {
                // Created lazily on first read, under OtherMonthDayStyleId.
                Infragistics.WebUI.Shared.Style style = this.GetSubObject(OtherMonthDayStyleId) as Infragistics.WebUI.Shared.Style;
                if (style == null)
                {
                    style = new Infragistics.WebUI.Shared.Style();
                    this.InitializeStyle(OtherMonthDayStyleId, style);
                    this.SetSubObject(OtherMonthDayStyleId, style);
                }
                return style;
            }
        }
        #endregion //OtherMonthDayStyle

        #region CompressedDayStyle
        /// <summary>
		/// Gets/sets the style applied to the weekends when the WeekendDisplayFormat is set to Compressed.
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WebMonthView_P_CompressedDayStyle")]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Infragistics.WebUI.Shared.Style CompressedDayStyle
        {
            get
            {
                // Created lazily on first read, under CompressedDayStyleId.
                Infragistics.WebUI.Shared.Style style = this.GetSubObject(CompressedDayStyleId) as Infragistics.WebUI.Shared.Style;
                if ( style == null )
                {
                    style = new Infragistics.WebUI.Shared.Style();
                    this.InitializeStyle(CompressedDayStyleId, style);
                    this.SetSubObject( CompressedDayStyleId, style );
                }
                return style;
            }
		}
        #endregion //CompressedDayStyle

        #region NavigationButtonNextStyle
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public Infragistics.WebUI.Shared.Style NavigationButtonNextStyle
        {
            get
            {
                // Hidden from the designer grid, but still created lazily and reachable through
                // CreateSubObject.
                Infragistics.WebUI.Shared.Style style = this.GetSubObject(NavigationButtonNextStyleId) as Infragistics.WebUI.Shared.Style;
                if (style == null)
                {
                    style = new Infragistics.WebUI.Shared.Style();
                    this.InitializeStyle(NavigationButtonNextStyleId, style);
                    this.SetSubObject(NavigationButtonNextStyleId, style);
                }
                return style;
            }
        }
        #endregion //NavigationButtonNextStyle

        #region NavigationButtonPrevStyle
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public Infragistics.WebUI.Shared.Style NavigationButtonPrevStyle
        {
            get
            {
                // Same lazy creation as the Next button style, under its own id.
                Infragistics.WebUI.Shared.Style style = this.GetSubObject(NavigationButtonPrevStyleId) as Infragistics.WebUI.Shared.Style;
                if (style == null)
                {
                    style = new Infragistics.WebUI.Shared.Style();
                    this.InitializeStyle(NavigationButtonPrevStyleId, style);
                    this.SetSubObject(NavigationButtonPrevStyleId, style);
                }
                return style;
            }
        }
        #endregion //NavigationButtonPrevStyle

        #region NavigationButton ShouldSerialize/Reset

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeNavigationButtonNextStyle()
        {
            // A separate ShouldSerialize pair for each navigation style, because the designer
            // looks these up per property name.
            return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(NavigationButtonNextStyleId) as Infragistics.WebUI.Shared.Style);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeNavigationButtonPrevStyle()
        {
            return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(NavigationButtonPrevStyleId) as Infragistics.WebUI.Shared.Style);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetNavigationButtonNextStyle()
        {
            // Resets the Next button style only if it exists, then refreshes the designer for that
            // id.
            Infragistics.WebUI.Shared.Style style = this.GetSubObject(NavigationButtonNextStyleId) as Infragistics.WebUI.Shared.Style;
            if (style != null)
            {
                style.Reset();
                this.UpdateDesigner(NavigationButtonNextStyleId);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetNavigationButtonPrevStyle()
        {
            // Resets the Prev button style only if it exists, then refreshes the designer for that
            // id.
            Infragistics.WebUI.Shared.Style style = this.GetSubObject(NavigationButtonPrevStyleId) as Infragistics.WebUI.Shared.Style;
            if (style != null)
            {
                style.Reset();
                this.UpdateDesigner(NavigationButtonPrevStyleId);
            }
        }
        #endregion //NavigationButton ShouldSerialize/Reset

        #region OtherCompressedDayStyle
        /// <summary>
		/// Gets/sets the style applied to the compressed day areas for the non active months displayed.
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WebMonthView_P_OtherCompressedDayStyle")]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Infragistics.WebUI.Shared.Style OtherCompressedDayStyle
        {
            get
            {
                // Created lazily on first read, under OtherCompressedDayStyleId.
                Infragistics.WebUI.Shared.Style style = this.GetSubObject(OtherCompressedDayStyleId) as Infragistics.WebUI.Shared.Style;
                if ( style == null )
                {
                    style = new Infragistics.WebUI.Shared.Style();
                    this.InitializeStyle(OtherCompressedDayStyleId, style);
                    this.SetSubObject( OtherCompressedDayStyleId, style );
                }
                return style;
            }
		}
        #endregion //OtherCompressedDayStyle

        #region ShouldSerialize[Property]

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeOtherMonthDayStyle()
        {
            // Each check passes the stored sub-object, possibly null, to HasData without creating
            // the style.
            return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(OtherMonthDayStyleId) as Infragistics.WebUI.Shared.Style);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeOtherCompressedDayStyle()
        {
            return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(OtherCompressedDayStyleId) as Infragistics.WebUI.Shared.Style);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCompressedDayStyle()
        {
            return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(CompressedDayStyleId) as Infragistics.WebUI.Shared.Style);
        }
        #endregion //ShouldSerialize[Property]

        #region Reset[Property]

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetOtherCompressedDayStyle()
        {
            // Each reset touches only a style already stored and then refreshes the designer entry
            // for that id.
            Infragistics.WebUI.Shared.Style style = this.GetSubObject(OtherCompressedDayStyleId) as Infragistics.WebUI.Shared.Style;
            if (style != null)
            {
                style.Reset();
                this.UpdateDesigner(OtherCompressedDayStyleId);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetCompressedDayStyle()
        {
            Infragistics.WebUI.Shared.Style style = this.GetSubObject(CompressedDayStyleId) as Infragistics.WebUI.Shared.Style;
            if (style != null)
            {
                style.Reset();
                this.UpdateDesigner(CompressedDayStyleId);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetOtherMonthDayStyle()
        {
            Infragistics.WebUI.Shared.Style style = this.GetSubObject(OtherMonthDayStyleId) as Infragistics.WebUI.Shared.Style;
            if (style != null)
            {
                style.Reset();
                this.UpdateDesigner(OtherMonthDayStyleId);
            }
        }

        #endregion //Reset[Property]

        #region OtherMonthDayHeaderStyle

        /// <summary>
        /// Gets/sets the style applied to the day header areas of the nonactive months displayed.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WebMonthView_P_OtherMonthDayHeaderStyle")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Infragistics.WebUI.Shared.Style OtherMonthDayHeaderStyle
        {
            get
            {
                // Created lazily on first read, under OtherMonthDayHeaderStyleId.
                Infragistics.WebUI.Shared.Style style = this.GetSubObject(OtherMonthDayHeaderStyleId) as Infragistics.WebUI.Shared.Style;
                if (style == null)
                {
                    style = new Infragistics.WebUI.Shared.Style();
                    this.InitializeStyle(OtherMonthDayHeaderStyleId, style);
                    this.SetSubObject(OtherMonthDayHeaderStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeOtherMonthDayHeaderStyle()
        {
            // Same ShouldSerialize pattern as the other styles, keyed by
            // OtherMonthDayHeaderStyleId.
            return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(OtherMonthDayHeaderStyleId) as Infragistics.WebUI.Shared.Style);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetOtherMonthDayHeaderStyle()
        {
            // Resets the header style only when it exists, then updates the designer.
            Infragistics.WebUI.Shared.Style style = this.GetSubObject(OtherMonthDayHeaderStyleId) as Infragistics.WebUI.Shared.Style;
            if (style != null)
            {
                style.Reset();
                this.UpdateDesigner(OtherMonthDayHeaderStyleId);
            }
        }
        #endregion OtherMonthDayHeaderStyle

        #region WeekNumberStyle
        /// <summary>
        /// Gets/sets the style applied to the week number areas.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WebMonthView_P_WeekNumberStyle")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Infragistics.WebUI.Shared.Style WeekNumberStyle
        {
            get
            {
                // Created lazily on first read, under WeekNumberStyleId.
                Infragistics.WebUI.Shared.Style style = this.GetSubObject(WeekNumberStyleId) as Infragistics.WebUI.Shared.Style;
                if (style == null)
                {
                    style = new Infragistics.WebUI.Shared.Style();
                    this.InitializeStyle(WeekNumberStyleId, style);
                    this.SetSubObject(WeekNumberStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeWeekNumberStyle()
        {
            // Same ShouldSerialize pattern, keyed by WeekNumberStyleId.
            return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(WeekNumberStyleId) as Infragistics.WebUI.Shared.Style);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetWeekNumberStyle()
        {
            // Resets the week number style only when it exists, then updates the designer.
            Infragistics.WebUI.Shared.Style style = this.GetSubObject(WeekNumberStyleId) as Infragistics.WebUI.Shared.Style;
            if (style != null)
            {
                style.Reset();
                this.UpdateDesigner(WeekNumberStyleId);
            }
        }
        #endregion WeekNumberStyle

        #region Client Event
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_WebMonthView_P_ClientEvents")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public WebMonthViewClientEvents ClientEvents
        {
            get 
            {
                // Stored under the literal key "ClientEvents". The tracking flag passed to the
                // constructor is this control's IsTrackingViewState at the moment of first access.
                WebMonthViewClientEvents clientEvents = this.GetSubObject("ClientEvents") as WebMonthViewClientEvents;
                if (clientEvents == null)
                {
                    clientEvents = new WebMonthViewClientEvents(this, this.IsTrackingViewState);
					SetSubObject( "ClientEvents", clientEvents );
                }
                return clientEvents;
            }
        }
        #endregion //Client Event
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal bool IsAlternateMonth(int month)
        {
            // Returns false for any month argument.
            return false;
        }
        #region GetVisibleMonth
        private int GetVisibleMonth()
        {
            // The arithmetic wraps past December: month 5 gives 7, month 11 gives 1 and month 12
            // gives 2.
            SmartDate date = this.FirstVisibleDay;
            return (date.Month + 1) % 12 + 1;
        }
        #endregion GetVisibleMonth

        /// <summary>
        /// Returns the framinterval for this view
        /// </summary>
        /// <param name="frameInterval"></param>
        /// <returns></returns>
        protected override bool SetFrameInterval(FrameInterval frameInterval)
        {
            // The frame runs from 14 days before the first visible day to 42 days after it, beyond
            // both ends of the 42-day grid. Returning true tells the caller the interval was
            // filled.
            frameInterval.StartDate = this.FirstVisibleDay.AddDays(-14);
            frameInterval.EndDate = this.FirstVisibleDay.AddDays(6 * 7);
            return true;
        }
        private void CalculateCurrentMonth()
        {
            if (this.WebScheduleInfo == null)
            {
                this._currentMonth.Value = this.WebScheduleInfo.ActiveDayUtc.Value;
                this._currentMonth.Day = 1;
            }
            // Views in callback mode must not disturb the viewstate value of _currentMonth,
            // but they can go ahead when that value is not yet initialized.
            if (!this.WebScheduleInfo._webScheduleInitialized &&
                this.Page.IsPostBack && 
                this._currentMonthInitialized )
            {
                return;
            }
            // When nothing has been restored or set yet, the month starts from today converted to
            // the schedule's time zone.
            if (this._currentMonth == null)
                this._currentMonth = this.WebScheduleInfo.ConvertUtcToTimeZoneTime(this.WebScheduleInfo.UtcToday);
            // The ActiveDayUtc is converted to time zone time before its .Value is taken so
            // the value does not shift each time this method runs.
            DateTime activeDay = this.WebScheduleInfo.ConvertUtcToTimeZoneTime(this.WebScheduleInfo.ActiveDayUtc).Value;
            // The visible window is 42 days: the first visible day plus 41.
            DateTime firstVisibleDay = this.CalculateFirstVisibleDay(this._currentMonth).Value;
            DateTime lastVisibleDay = firstVisibleDay.AddDays(6 * 7 - 1);
            // The month moves only when the active day falls outside the grid. Example: a 31-day
            // month whose grid starts 9 days before the 1st ends 32 days after the 1st, which is
            // the next month's 2nd. An active day on the next month's 3rd moves the month; the 2nd
            // does not.
            if (activeDay.Date < firstVisibleDay.Date || activeDay.Date > lastVisibleDay.Date)
            {
                // Value and Day are set on the existing object, so FirstVisibleDay and any other
                // holder of this reference see the new month at once.
                this._currentMonth.Value = activeDay;
                this._currentMonth.Day = 1;
            }
        }

        #region Event Handlers
        private void WebMonthView_OnWebScheduleInfoConnected(object sender, 
            WebScheduleInfoConnectedEventArgs e)
        {
            // Marks the connection so the WebScheduleInfo setter may move the subscription from
            // now on. The handler is attached to the info already assigned at connect time.
            this._scheduleInfoInitialized = true;
            this.WebScheduleInfo.InternalActiveDayChanged += new
                ActiveDayChangedEventHandler(this.WebMonthView_OnActiveDayChanged);
        }
        private void WebMonthView_OnActiveDayChanged(object sender, ActiveDayChangedEventArgs  e)
        {
            // Every active-day change re-runs the month calculation, which keeps the grid around
            // the new active day.
            this.CalculateCurrentMonth();
        }
        #endregion //Event Handlers
        protected override string GetResourceCss(string cssStyleSheetName) 
        {
            // A non-empty name is accepted only when it equals the default embedded sheet, and any
            // other name gets null. An empty name also resolves to the default sheet.
            if (cssStyleSheetName.Length > 0 && 
                !cssStyleSheetName.Equals("Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webmonthview.css"))
                return null;

            return "Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webmonthview.css";
        }

        #region GetControlType
        public override System.Type GetControlType()
        {
            // Reports exactly WebMonthView, even for derived instances.
            return typeof(WebMonthView);
        }
        #endregion // GetControlType

        public System.IO.StringWriter Render(System.Collections.Hashtable context)
        {
            // The context keys "operation" and "requestType" select the output. Combinations not
            // handled below return the empty writer created here.
            string operation = (string)context["operation"];
            System.IO.StringWriter sw = new System.IO.StringWriter();
            
			string requestType = (string)context["requestType"];
            // A styles request returns the style array from SmartCallback, whatever the operation
            // is.
            if (requestType == "styles")
            {
			    // ensure the class names do not conflict when multiple controls are rendered on the page
                sw = Infragistics.WebUI.Shared.SmartCallback.GetStylesArray(
                    this, this.WebAgent);
			}
            else if (operation == "Navigate" || operation == "ActiveDaySync" || operation == "ActivityUpdate" || operation == "SetActiveResource")
            {
			    // For the four sync operations, "html" re-renders the grid and "json" returns only
			    // the control properties.
			    if (requestType == "html")
			    {
				    if (context["CurrentMonth"] != null)
				    {
                        // Parsed the same way as posted control state: three colon-separated
                        // integers, and a missing or non-numeric part throws.
                        string currentMonth = (string)context["CurrentMonth"];
                        string[] splitdate = currentMonth.Split(new char[]{':'});
                        SmartDate tmpCurrentMonth = new SmartDate(Int32.Parse(splitdate[0]), Int32.Parse(splitdate[1]), 
                            Int32.Parse(splitdate[2]));			
                        // The requested month is kept only when it lies well inside the loaded
                        // frame. The frame starts 14 days before the first visible day and ends 42
                        // days after it, so the date plus 2 days must pass the frame start and the
                        // date plus 40 days must come before the frame end. Otherwise the current
                        // month is left as it was.
                        if (tmpCurrentMonth.AddDays(2 ) > this.webScheduleInfo.FrameInterval.StartDate
                            && tmpCurrentMonth.AddDays(40) < this.webScheduleInfo.FrameInterval.EndDate)
                        {
                            this.CurrentMonth = tmpCurrentMonth;			
                        }
				    }
				
				    System.Web.UI.HtmlTextWriter htmlWriter = new System.Web.UI.HtmlTextWriter(sw);
				    this.EnsureRenderer();

				    SetupFixedImageNames();

						
				    // The cast relies on CreateRenderer returning a WebMonthViewRenderer. Its
				    // styles are initialized before any frame reads renderer.styleContext.
				    WebMonthViewRenderer renderer = (WebMonthViewRenderer)this.renderer;
				    renderer.initStyles(this.WebAgent);

				    DocType docType = this.ResolveDocType();
				    // HTML builds a MonthFrameUIElement tree from FirstVisibleDay, while XHTML
				    // uses WebMonthViewFrame. Any other doc type writes nothing.
				    if (docType == DocType.HTML)
				    {
					    Infragistics.WebUI.Shared.Render.IUIHierarchyNode rootNode = null;
					    MonthRenderContext ctx = new MonthRenderContext(this, this.WebScheduleInfo, renderer, renderer.styleContext);
					    MonthFrameUIElement frame = new MonthFrameUIElement(ctx, this.FirstVisibleDay, out rootNode);
					    frame.Render(htmlWriter);
				    }
				    else if (docType == DocType.XHTML)
				    {
					    MonthRenderContext ctx = new MonthRenderContext(this, this.WebScheduleInfo, renderer, renderer.styleContext);
					    WebMonthViewFrame frame = new WebMonthViewFrame(ctx, null);
					    frame.Render(htmlWriter);
				    }
			    }
			    else if (requestType == "json")			
			    {
				    // The JSON path needs only the renderer, so no month parsing or style setup
				    // happens here.
				    this.EnsureRenderer();
				    sw.Write( ((WebMonthViewRenderer)this.renderer).GetControlProps() );
			    }
            }
            // The same writer is returned on every path; for the styles request it is the one
            // GetStylesArray returned.
            return sw;
        }

    }
}
