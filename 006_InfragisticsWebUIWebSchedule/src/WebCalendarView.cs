using System;
using System.Web;
using System.Web.UI;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Globalization;
using System.IO;

using Infragistics.WebUI.Shared;

using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// WebCalendarView is a control similiar to a Microsoft Calendar.
	/// </summary>
	[UltraLicense( "WebCalendarView" )]
	[ToolboxData( "<{0}:WebCalendarView runat=server></{0}:WebCalendarView>" )]
	[ToolboxBitmap( typeof( WebCalendarView ), "WebCalendarView.png" )]
	[Designer("Infragistics.WebUI.WebSchedule.Design.DayOrientedScheduleViewDesigner," + Infragistics.WebUI.Shared.AssemblyRef.Design)]
	[ DefaultProperty( "WebScheduleInfoID" )]
	public class WebCalendarView : WebScheduleViewBase,
		INamingContainer,
		ISmartCallbackRender
	{
		#region Private Data Members

		internal DateTime            visibleMonth;
		internal DateTime            activeDay;
        private ITemplate            footerTemplate;

        internal IList activityDays;
		internal DayOfWeek firstDayOfWeek;

		#endregion // Private Data Members
	
		#region Constants

		internal const string            DefaultJavaScriptFileName = "";
		internal const string            DefaultStyleSheetFileName = "";
		internal const string  StylePrefix = "igcv_";

		internal const string  CellPaddingID = "A";
		internal const string  CellSpacingID = "B";
		internal const string  DayNameFormatID = "C";
		internal const string  MonthDropDownVisibleID = "G";
		internal const string  YearDropDownVisibleID = "H";
		internal const string  FooterVisibleID = "K";
		internal const string  FooterFormatID = "S";
		internal const string  DayNamesVisibilityID = "V";
		internal const string  MaxDateID = "W";
		internal const string  MinDateID = "X";
		internal const string  DropDownYearsNumberID = "B1";
		internal const string  ChangeMonthToDateClickedID = "C1";
		internal const string  MonthSelectorWidthID = "D1";
		internal const string  YearSelectorWidthID = "E1";
        internal const string  BorderCollapseID = "F1";

		internal const string DefaultFooterFormat = "Today: {0:d}";
		internal const int DefaultDropDownYearsNumber = 20;

		internal const int   DefaultCellSpacing = 0;
		internal const int   DefaultCellPadding = 2;
		internal const bool  DefaultFooterVisible = true;
		internal const bool  DefaultYearDropDownVisible = true;
		internal const bool  DefaultMonthDropDownVisible = true;
		internal const bool  DefaultChangeMonthToDateClicked = false;
		internal const bool  DefaultBorderCollapse = true;
		internal const DayNameFormat DefaultDayNameFormat = DayNameFormat.Short;
        internal const DayNamesVisibility DefaultDayNamesVisibility = DayNamesVisibility.AllDays;


		internal const string DayHeaderStyleId = "DayHeaderStyle";
		internal const string DayStyleId = "DayStyle";
		internal const string OtherMonthDayStyleId = "OtherMonthDayStyle";
		internal const string ActiveDayStyleId = "ActiveDayStyle" ;
		internal const string CaptionHeaderStyleId = "CaptionHeaderStyle";
		internal const string TodayDayStyleId = "TodayDayStyle";
		internal const string WeekendDayStyleId = "WeekendDayStyle";
		internal const string FooterStyleId = "FooterStyle";
		internal const string DropDownStyleId = "DropDownStyle";
		internal const string ActivityDayStyleId = "ActivityDayStyle";


		#endregion // Constants

        #region Constructor

        public WebCalendarView()
		{
			// Today is converted to UTC and then cut back to the date, so visibleMonth holds a UTC
			// midnight value and is not restored from serialized state.
			this.visibleMonth = DateTime.Today;

			// This is done here since we no longer serialize this property
			visibleMonth = visibleMonth.ToUniversalTime();
			visibleMonth = visibleMonth.Date;

			// DateTime.MinValue means "no active day"; GetValidatedDay sets it from
			// WebScheduleInfo.
			this.activeDay = DateTime.MinValue;

			this.clientScriptRegisterKey		= "ig_webcalendarview";
			this.defaultJavaScriptFileName		= WebCalendarView.DefaultJavaScriptFileName;
			this.defaultStyleSheetFileName		= WebCalendarView.DefaultStyleSheetFileName;
			this.styleInfoName					= Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.CalendarView;
			javaScriptFile						= "ig_webcalendarview.js";
			resourceJavaScript					= "Infragistics.WebUI.WebSchedule.js.ig_webcalendarview.js";
		}

		#endregion //Constructor

		#region Methods

		#region CreateControlStyle

		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			// The style tracks view state from creation when the control is already tracking, so
			// changes made after that point are persisted.
			Style style = new Style(this.IsTrackingViewState);

			this.InitializeStyle("CalendarViewFrame", style);

			return style;
		}

		#endregion //CreateControlStyle

		#region OnPreRender

		protected override void OnPreRender(EventArgs e)
		{
			// The counter goes up before the callback check, so every calendar on the page is
			// counted even when pre-render is cut short.
			this.WebScheduleInfo._scriptManagerCountrolCount++;

			// During a callback the base pre-render is skipped; Render builds the callback output
			// instead.
			if (this.WebScheduleInfo.IsCallBack)
				return;


			base.OnPreRender(e);

		}

		#endregion // OnPreRender

		#region CreateRenderer

		protected override Infragistics.WebUI.WebControls.SmartRenderer CreateRenderer()
		{
			return new WebCalendarViewRenderer( this, this.WebAgent );			
		}

		#endregion // CreateRenderer

		#region RenderContents

		/// <summary>
		/// RenderContents
		/// </summary>
		/// <param name="writer"></param>
		protected override void RenderContents( System.Web.UI.HtmlTextWriter writer )
		{
			EnsureRenderer();

			if ( !this.IsDesignMode )
			{
				// The control script and the post-data field are written inline with the markup,
				// so the client state exists when later callbacks refresh only the grid.
				this.WebScheduleInfo.RegisterScriptBlock( renderer.RenderControlScript("Calendar").ToString(), false, writer);
				// We need to render this on the server so it's available for callbacks.
				renderer.RenderPostDataField(writer);
				
			}
			else
			{	// don't dirty SmartRenderer but still need
				// call-back initialization occur at Design-Time
				((WebCalendarViewRenderer)renderer).InitMembers();
			}

            renderer.RenderContents( writer );
		}

		#endregion //RenderContents

		#region SetFrameInterval
		protected override bool SetFrameInterval( FrameInterval frameInterval )
		{
			// The clamped day, not the raw active day, picks the month, so a MinDate or MaxDate
			// limit decides which month's frame is loaded.
			DateTime max = GetValidatedDay();
			DateTime firstDate = new DateTime( max.Year , max.Month , 1 ); // get beginning of visible month

			// The frame starts one week before the 1st so appointments in leading other-month days
			// are loaded; e.g. for the 1st of March the start is 22 February.
			frameInterval.StartDate = new SmartDate( firstDate.AddDays( -7 ));
			// 42 days after the 1st covers a six-week grid plus the leading week; e.g. from 1
			// March the end is 12 April, so trailing other-month days fall inside the frame.
			frameInterval.EndDate = new SmartDate(firstDate.AddDays( 42 )); // 6 weeks

			return true;
		}

		#endregion //SetFrameInterval

		/// <summary>
		/// Returns the active day converted to the schedule's time zone, clamped to MinDate and
		/// MaxDate. When clamping happens, activeDay is set to DateTime.MinValue so no day is
		/// marked active outside the allowed range.
		/// </summary>
		internal DateTime GetValidatedDay()
		{
			DateTime day;

			//validate active day and use it if needed for starting date.
			this.activeDay = day = this.WebScheduleInfo.ConvertUtcToTimeZoneTime( this.WebScheduleInfo.ActiveDayUtc ).Value;

			DateTime min = MinDate;
			// DateTime.MinValue is the "no limit" value, because the MinDate getter returns it
			// when nothing is stored.
			if ( !min.Equals( DateTime.MinValue ) && day.CompareTo( min ) < 0 )
			{
				day = min;
				this.activeDay = DateTime.MinValue;
			}

			DateTime max = MaxDate;
			// Both DateTime.MinValue (unset) and DateTime.MaxValue are treated as "no upper
			// limit". If MinDate is later than MaxDate, the MaxDate check runs last and wins.
			if ( !max.Equals( DateTime.MinValue ) && !max.Equals( DateTime.MaxValue ) && day.CompareTo( max ) > 0 )
			{
				day = max;
				this.activeDay = DateTime.MinValue;
			}
			return day;
		}
		#endregion // Methods

		#region Properties


		internal string htmlID
		{
			get{ return this.ClientID; }
		}

		#region Controls

		public override ControlCollection Controls
		{
			get
			{
				// The framework will automatically recreate the control probably when building the
				// site for design-time. To help protect against this situation where something like 
				// a custom attribute references the Controls collection, we'll conditionally ensure
				// the child controls.
				this.EnsureChildControls();
				// Reading Controls always creates the child controls first, so a lookup never sees
				// an empty collection just because the children were not yet built.
				return base.Controls;
			}
		}

		/// <summary>
		/// Creates the child controls for the header and footer
		/// </summary>
		protected override void CreateChildControls()
		{
			// Now retrieve the template and instantiate it into the control
			// That will allow the user to add controls and such at desgin-time
			ITemplate	template = this.FooterTemplate;

			if ( template != null )
			{
                // Existing children are cleared before the template is instantiated, so repeated
                // calls from DataBind and EnsureChildControls do not add a second footer.
                this.Controls.Clear();

                // The footer template may not be able to instantiate itself
                // (throws a null ref exception) so just catching the exception and leaving the normal template 
                // settings.
                try
                {
                    // A NullReferenceException from the template is swallowed, and the control
                    // keeps whatever children it has, which may be none after the Clear above.
                    template.InstantiateIn( this );
                }catch (System.NullReferenceException)
                {
                    // do nothing just leave the default settings                  
                }
			}
		}

		public override void DataBind()
		{
			// DataBind must occur after the child controls are created because intrinsic templates won't exist
			// otherwise.
			this.CreateChildControls();
			this.ChildControlsCreated = true;

			base.DataBind();
		}

		protected override void OnDataBinding( EventArgs e )
		{
            this.EnsureChildControls();
			base.OnDataBinding (e);
		}

		public override System.Web.UI.Control FindControl( string id )
		{
			// A null or empty id always returns null, without searching.
			if ( id == null || id.Length == 0 )
				return null;

			// Make sure the child controls are created since we want to search them too.
			EnsureChildControls();

            // the id is case insensitive
			return FindControl( this, id.ToLower(), false );
		}

		/// <summary>
		/// Depth-first search that returns the first control whose ID equals id or whose name ends
		/// in ":" followed by that ID. The root is not tested itself because doTest is false for
		/// it.
		/// </summary>
		private static Control FindControl(Control cc, string id, bool doTest)
		{
			// First check o see if the id is ours
			if (doTest)
			{
                // again, the id is case insensitive
                // the id here is ID not UniqueID, so need to convert it here
                string ccID = cc.ID;
                // A control with a null ID is not tested itself, but its children are still
                // searched below.
                if ( ccID != null ) // may be null when it's a panel with id=""
                {
                ccID = ccID.ToLower();
				// The ":" suffix match lets a name qualified with ":" separators find the child by
				// its own ID.
				if (id.Equals(ccID) || id.EndsWith(":" + ccID))
				{
					return cc;
				}
                }
			}

			// Now check each child control
			if (cc.HasControls())
			{
				foreach ( Control c in cc.Controls )
				{
					Control controlFound = FindControl(c, id, true);
					if (controlFound != null)
					{
						return controlFound;
					}
				}
			}

			// If we got here it means we didn't find the control
			return null;
		}

		#endregion //Controls


		
		#region InitializeStyles

		/// <summary>
		/// InitializeStyle
		/// </summary>
		protected override void InitializeStyles()
		{
			// Initialize the element instances as they will be used for designtime display
			//
			if ( this.WebAgent.EnableAppStylingResolved == false && this.WebAgent.IsDesignMode )
			{
				this.InitializeStyle( "CalendarViewFrame", this.ControlStyle as Style );
				this.InitializeStyle( CaptionHeaderStyleId, this.CaptionHeaderStyle );
				this.InitializeStyle( DayHeaderStyleId, this.DayHeaderStyle );
				this.InitializeStyle( DayStyleId, this.DayStyle );
				this.InitializeStyle( OtherMonthDayStyleId, this.OtherMonthDayStyle );
				this.InitializeStyle( ActiveDayStyleId, this.ActiveDayStyle );
				this.InitializeStyle( TodayDayStyleId, this.TodayDayStyle );
				this.InitializeStyle( WeekendDayStyleId, this.WeekendDayStyle );
				this.InitializeStyle( FooterStyleId, this.FooterStyle );
				this.InitializeStyle( DropDownStyleId, this.DropDownStyle );
				this.InitializeStyle( ActivityDayStyleId, this.ActivityDayStyle );
			}

			base.InitializeStyles();
		}

		#endregion // InitializeStyles

		#region StyleSheetFileName

		/// <summary>
		/// Specifies the name of a style sheet to use. Changing this property causes an update to the
		/// properties on the control to match the information in the style sheet. If a StyleSheet
		/// was already assigned, the properties will change to match the new Style Sheet after the 
		/// change is applied. Settable at DesignTime, Default is an empty String.
		/// </summary>
		[DefaultValue("")]
		public override string StyleSheetFileName
		{
			get
			{
				string s = base.StyleSheetFileName;
				// Null from the base class is turned into an empty string, so callers can compare
				// or measure the value without a null check.
				if ( s == null )
					s = "";
				return s;
			}
			set	{ base.StyleSheetFileName = value; }
		}

		#endregion // StyleSheetFileName

		#region JavaScriptFileName

		/// <summary>
		/// Specifies the name of the javascript file to use. Settable at DesignTime, Default is an empty String.
		/// </summary>
		[DefaultValue("")]
		public override string JavaScriptFileName 
		{
			get
			{
				return base.JavaScriptFileName;
			}
			set	{ base.JavaScriptFileName = value; }
		}

		#endregion // JavaScriptFileName

		#region FooterTemplate

		/// <summary>
		/// A template which provides the Footer for the WebCalendarView.
		/// 
		/// </summary>
		[ DefaultValue( null )]
		[ PersistenceMode( PersistenceMode.InnerProperty )]
		[ TemplateContainer( typeof(WebCalendarView) )]
		[Browsable(false)]
		public ITemplate FooterTemplate
		{
			get{ return this.footerTemplate; }
			set{ this.footerTemplate = value; }
		}

		#endregion //FooterTemplate

		#region MaxDate

		/// <summary>
		/// Gets/Sets the valid maximum date in the date character.
		/// </summary>
		[ DefaultValue(typeof(DateTime), "")]
		[LocalizedDescription("LD_WebCalendarView_MaxDate")]
		[LocalizedCategory("LC_Behavior")]
		public System.DateTime MaxDate
		{
			get
			{
				object o = this.ViewState[ WebCalendarView.MaxDateID ];
				// A missing or wrongly typed view state entry reads as DateTime.MinValue, which
				// GetValidatedDay treats as "no upper limit".
				if ( !(o is DateTime) )
					return DateTime.MinValue;
				return (DateTime)o;
			}

			set
			{
				this.ViewState[ WebCalendarView.MaxDateID ] = value;
			}
		}
		#endregion //MaxDate

		#region MinDate

		/// <summary>
		/// Gets/Sets the valid minnimum date in the date character.
		/// </summary>
		[ DefaultValue(typeof(DateTime), "")]
		[LocalizedDescription("LD_WebCalendarView_MinDate")]
		[LocalizedCategory("LC_Behavior")]
		public System.DateTime MinDate
		{
			get
			{
				object o = this.ViewState[ WebCalendarView.MinDateID ];
				// A missing entry reads as DateTime.MinValue, which GetValidatedDay treats as "no
				// lower limit".
				if ( !(o is DateTime) )
					return DateTime.MinValue;
				return (DateTime)o;
			}

			set
			{
				this.ViewState[ WebCalendarView.MinDateID ] = value;
			}
		}
		#endregion //MinDate

		#region CellSpacing

		/// <summary>
		/// Gets/Sets the CellSpacing for the calendar layout table
		/// </summary>
		[ DefaultValue( WebCalendarView.DefaultCellSpacing )]
		[LocalizedDescription("LD_WebCalendarView_CellSpacing")]
		[LocalizedCategory("LC_Appearance")]
		public int CellSpacing
		{
			get { return this.GetValue( WebCalendarView.CellSpacingID, WebCalendarView.DefaultCellSpacing ); }
			set { this.SetValue( WebCalendarView.CellSpacingID, value ); }
		}
		#endregion // CellSpacing

		#region CellPadding

		/// <summary>
		/// Gets/Sets the CellPadding for the calendar layout table
		/// </summary>
		[ DefaultValue( WebCalendarView.DefaultCellPadding )]
		[LocalizedDescription("LD_WebCalendarView_CellPadding")]
		[LocalizedCategory("LC_Appearance")]
		public int CellPadding
		{
			get { return this.GetValue( WebCalendarView.CellPaddingID, WebCalendarView.DefaultCellPadding ); }
			set { this.SetValue( WebCalendarView.CellPaddingID, value ); }
		}
		#endregion //CellPadding

		#region DropDownYearsNumber

		/// <summary>
		/// Gets/Sets the number of year to be displayed in the years drop down
		/// </summary>
		[ DefaultValue( WebCalendarView.DefaultDropDownYearsNumber )]
		[LocalizedDescription("LD_WebCalendarView_DropDownYearsNumber")]
		[LocalizedCategory("LC_Behavior")]
		public int DropDownYearsNumber
		{
			get { return this.GetValue( WebCalendarView.DropDownYearsNumberID, DefaultDropDownYearsNumber ); }
			set { this.SetValue( WebCalendarView.DropDownYearsNumberID, value ); }
		}
		#endregion // DropDownYearsNumber

		#region FooterFormat

		/// <summary>
		/// Gets/Sets the footer format for the calendar
		/// </summary>
		[LocalizedDescription("LD_WebCalendarView_FooterFormat")]
		[LocalizedCategory("LC_Appearance")]
		public string FooterFormat
		{
			get 
			{ 
				return this.GetValue( WebCalendarView.FooterFormatID, FooterFormatDefault ); 
			}
			set { this.SetValue( WebCalendarView.FooterFormatID, value ); }
		}

		/// <summary>
		/// Returns true if the FooterFormat property should be persisted.
		/// </summary>
		/// <returns>True if collection needs to be persisted.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeFooterFormat( )
		{
			// The property is serialized only when it differs from the localized default, so a
			// page keeps following the resource string until a different value is set.
			return !this.FooterFormat.Equals( this.FooterFormatDefault );
		}

		/// <summary>
		/// Resets the FooterFormat property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetFooterFormat( )
		{
			this.FooterFormat = this.FooterFormatDefault;
		}

		/// <summary>
		/// The resource string is preferred; DefaultFooterFormat is used when the resource is
		/// missing, null or empty.
		/// </summary>
		private string FooterFormatDefault
		{
			get 
			{
                string format = String.Empty;

                try
				{
                    format = SR.GetString("LD_WebCalendarView_FooterFormat_Default");
				}
				catch ( System.Resources.MissingManifestResourceException ) 
				{
				}

				if ( format == null || format.Length == 0 )
					return WebCalendarView.DefaultFooterFormat;

				return format;	
			}
		}


		#endregion // FooterFormat

		#region MonthDropDownVisible

		/// <summary>
		/// Gets/Sets the visibility of the month drop down controls.
		/// </summary>
		[ DefaultValue( WebCalendarView.DefaultMonthDropDownVisible )]
		[LocalizedDescription("LD_WebCalendarView_MonthDropDownVisible")]
		[LocalizedCategory("LC_Appearance")]
		public bool MonthDropDownVisible
		{
			get { return this.GetValue( WebCalendarView.MonthDropDownVisibleID, true ); }
			set { this.SetValue( WebCalendarView.MonthDropDownVisibleID, value ); }
		}
		#endregion // MonthDropDownVisible

		#region YearDropDownVisible

		/// <summary>
		/// Gets/Sets the visibility of the year drop down controls.
		/// </summary>
		[ DefaultValue( WebCalendarView.DefaultYearDropDownVisible )]
		[LocalizedDescription("LD_WebCalendarView_YearDropDownVisible")]
		[LocalizedCategory("LC_Appearance")]
		public bool YearDropDownVisible
		{
			get { return this.GetValue( WebCalendarView.YearDropDownVisibleID, true ); }
			set { this.SetValue( WebCalendarView.YearDropDownVisibleID, value ); }
		}
		#endregion // YearDropDownVisible

		#region FooterVisible

		/// <summary>
		/// Gets/Sets the visibility of the footer.
		/// </summary>
		[ DefaultValue( WebCalendarView.DefaultFooterVisible )]
		[LocalizedDescription("LD_WebCalendarView_FooterVisible")]
		[LocalizedCategory("LC_Appearance")]
		public bool FooterVisible
		{
			get { return this.GetValue( WebCalendarView.FooterVisibleID, true ); }
			set { this.SetValue( WebCalendarView.FooterVisibleID, value ); }
		}
		#endregion // FooterVisible

		#region ChangeMonthToDateClicked

		/// <summary>
		/// Gets/Sets whether when a day is clicked the calendar should be navigated to the date's month.
		/// </summary>
		[ DefaultValue( WebCalendarView.DefaultChangeMonthToDateClicked )]
		[LocalizedDescription("LD_WebCalendarView_ChangeMonthToDateClicked")]
		[LocalizedCategory("LC_Behavior")]
		public bool ChangeMonthToDateClicked
		{
			get { return this.GetValue( WebCalendarView.ChangeMonthToDateClickedID, false ); }
			set { this.SetValue( WebCalendarView.ChangeMonthToDateClickedID, value ); }
		}
		#endregion //ChangeMonthToDateClicked

		#region BorderCollapse

		/// <summary>
		/// Gets/Sets whether border around days should be collapsed.
		/// </summary>
		[ DefaultValue( WebCalendarView.DefaultBorderCollapse )]
		[LocalizedDescription("LD_WebCalendarView_BorderCollapse")]
		[LocalizedCategory("LC_Appearance")]
		public bool BorderCollapse
		{
			get { return this.GetValue( WebCalendarView.BorderCollapseID, true ); }
			set { this.SetValue( WebCalendarView.BorderCollapseID, value ); }
		}
		#endregion // BorderCollapse

		#region DayNameFormat

		/// <summary>
		/// Gets or sets a value that specifies the format of weekdays in the WebCalendarView control.
		/// </summary>
		[DefaultValue(WebCalendarView.DefaultDayNameFormat)]
		[LocalizedDescription("LD_WebCalendarView_DayNameFormat")]
		[LocalizedCategory("LC_Appearance")]
		public DayNameFormat DayNameFormat
		{
			get
			{
				object o =  this.ViewState[ WebCalendarView.DayNameFormatID ];

				// A missing entry falls back to Short, which matches DefaultDayNameFormat.
				if ( !(o is DayNameFormat) )
					return DayNameFormat.Short;

				return (DayNameFormat)o;
			}

			set 
			{ 
				this.SetValue( WebCalendarView.DayNameFormatID, value ); 
			}
		}
		
		#endregion // DayNameFormat

		#region DayNamesVisibility

		/// <summary>
		/// Gets or sets a value that specifies the visibility of weekday names in the WebCalendarView control.
		/// </summary>

		[DefaultValue(WebCalendarView.DefaultDayNamesVisibility)]
		[LocalizedDescription("LD_WebCalendarView_DayNamesVisibility")]
		[LocalizedCategory("LC_Appearance")]
		public DayNamesVisibility DayNamesVisibility
		{
			get
			{
				object o =  this.ViewState[ WebCalendarView.DayNamesVisibilityID ];

				// A missing entry falls back to AllDays, which matches DefaultDayNamesVisibility.
				if ( !(o is DayNamesVisibility) )
					return DayNamesVisibility.AllDays;

				return (DayNamesVisibility)o;
			}

			set 
			{ 
				this.SetValue( WebCalendarView.DayNamesVisibilityID, value ); 
			}
		}

		#endregion // DayNamesVisibility

		#region MonthSelectorWidth

		/// <summary>
		/// Gets or sets the width of the month selector combo box in the WebCalendarView control.
		/// </summary>
		[ DefaultValue( typeof( Unit ), "" ) ]
		[LocalizedDescription("LD_WebCalendarView_MonthSelectorWidth")]
		[LocalizedCategory("LC_Appearance")]
		public System.Web.UI.WebControls.Unit MonthSelectorWidth 
		{ 
			get
			{
				object o = this.ViewState[ MonthSelectorWidthID ];

				if ( !(o is Unit) )
					return System.Web.UI.WebControls.Unit.Empty;

				return (Unit)o;
			}

			set
			{
				this.SetValue( MonthSelectorWidthID, value );
			}
 
		}
		#endregion //MonthSelectorWidth
		
		#region YearSelectorWidth

		/// <summary>
		/// Gets or sets the width of the year selector combo box in the WebCalendarView control.
		/// </summary>
		[ DefaultValue( typeof( Unit ), "" ) ]
		[LocalizedDescription("LD_WebCalendarView_YearSelectorWidth")]
		[LocalizedCategory("LC_Appearance")]
		public System.Web.UI.WebControls.Unit YearSelectorWidth 
		{ 
			get
			{
				object o = this.ViewState[ YearSelectorWidthID ];

				if ( !(o is Unit) )
					return System.Web.UI.WebControls.Unit.Empty;

				return (Unit)o;
			}

			set
			{
				this.SetValue( YearSelectorWidthID, value );
			}
 
		}
		#endregion // YearSelectorWidth

		#region AccessKey

		/// <summary>
		/// Gets or sets the access key that allows you to quickly navigate to the Web server control. 
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never)]
		[Browsable(false)]
		public override string AccessKey
		{
			get { return base.AccessKey; }
			set	{ base.AccessKey = value; }
		}

		#endregion // AccessKey
	

		#region AppointmentStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for an appointment. To reset
		/// to null, use ResetAppointmentStyle. A WebSchedule control looks for
		/// this object and applies the attributes each time an appointment is rendered unless
		/// further overridden by another Style or CSS setting in the hierarchy. An appointment
		/// style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
        /// <remarks>
        /// <p class="body">
        /// Use this property to apply supplemental styles to one or more appointments at the WebSchedule level.  Use the AppointmentStyle property
        /// on the specific Appointment if you wish to style only that Appointment.
        /// </p>
        /// <p class="body">
        /// Although the AppointmentStyle property is available on the WebCalendarView, it is not supported by this control.
        /// </p>
		///<p class="body">
		///If the <b>EnableAppStyling</b> property of the WebScheduleInfo is set to true, this property is set from the
		///Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/. 
		///</p>
		///<p class="body">
		///          <table border="0">
		///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
		///            <tr><td class="td">appointment</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .date</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .recur</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .reminder</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .selected</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .selected</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .scheduled label</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .scheduled time</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .regular label</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .regular time</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .label</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .label</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .time</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment .description</td><td class="td">(any)</td></tr>
		///          </table>
		///          </p>
        /// </remarks>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Infragistics.WebUI.Shared.Style AppointmentStyle
		{
			get
			{
				return base.AppointmentStyle;
			}
		}

		#endregion //AppointmentStyle

		#region SelectedAppointmentStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for a selected appointment. To reset
		/// to null, use ResetSelectedAppointmentStyle. A WebSchedule control looks for
		/// this object and applies the attributes each time an appointment is rendered unless
		/// further overridden by another Style or CSS setting in the hierarchy. An appointment
		/// style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
        /// <remarks>
        /// <p class="body">
        /// Use this property to apply supplemental styles to selected appointments at the WebSchedule level.  Use the AppointmentStyle property
        /// on the specific Appointment if you wish to style that Appointment when it is selected.
        /// </p>
        /// <p class="body">
        /// Although the SelectedAppointmentStyle property is available on the WebCalendarView, it is not supported by this control.
        /// </p>
        /// <p class="body">
        /// If the <b>EnableAppStyling</b> property is set to true, this property is set from the
        /// Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/. 
        /// </p>
		/// <p class="body">
		///          <table border="0">
		///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
		///            <tr><td class="td">appointment selected</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected date</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected recur</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected reminder</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected scheduled label</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected scheduled time</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected regular label</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected regular time</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected label</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected label</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected time</td><td class="td">(any)</td></tr>
		///            <tr><td class="td">appointment selected description</td><td class="td">(any)</td></tr>
		///          </table>
		///          </p>
        /// </remarks>
        [Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Infragistics.WebUI.Shared.Style SelectedAppointmentStyle
		{
			get { return base.SelectedAppointmentStyle; }
		}

		#endregion //SelectedAppointmentStyle
		

		#region DayHeaderStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for a day header style. To reset
		/// to null, use ResetDayHeaderStyle. A WebSchedule control looks for
		/// this object and applies the attributes unless
		/// further overridden by another Style or CSS setting in the hierarchy.
		/// The day header style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
		/// <remarks>
		/// Specifies the style attributes of the day header, the header containing the weekday names Sun through Sat
		/// Older browsers that do not support this CSS feature will ignore the attributes.  
		/// </remarks>
        ///  <p class="body">
        /// If the EnableAppStyling property is set to true, this property is set from the
        /// Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/
        /// </p>
        /// <p class="body">
        ///          <table border="0">
        ///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
        ///            <tr><td class="td">calendarview day_header</td><td class="td">(any)</td></tr>
        ///          </table>
        ///          </p>
		[LocalizedDescription("LD_WebCalendarView_DayHeaderStyle")]
		[LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.WebUI.Shared.Style DayHeaderStyle 
		{
			get
			{
                // The style is created only when first read and then stored as a sub-object, so it
                // is built once per control. The other style properties below follow the same
                // pattern.
                Style style = this.GetSubObject( DayHeaderStyleId ) as Style;

				if ( style == null )
				{
					style = new Style();
					InitializeStyle( DayHeaderStyleId , style );		
					this.SetSubObject( DayHeaderStyleId , style );
				}

				return style;
			}
		}

		/// <summary>
		/// Returns true if the DayHeaderStyle property should be persisted.
		/// </summary>
		/// <returns>True if instance needs to be persisted.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeDayHeaderStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( DayHeaderStyleId ) as Style );
		}

		/// <summary>
		/// Resets the DayHeaderStyle property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetDayHeaderStyle()
		{
			Style style = this.GetSubObject( DayHeaderStyleId ) as Style;
			// Resetting a style that was never created does nothing, and it is not created just to
			// be reset.
			if (null == style)
				return;

			style.Reset( );
			this.UpdateDesigner( DayHeaderStyleId );
		}
		#endregion // DayHeaderStyle

		#region DayStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for a day style. To reset
		/// to null, use ResetDayStyle. A WebSchedule control looks for
		/// this object and applies the attributes unless
		/// further overridden by another Style or CSS setting in the hierarchy.
		/// The day style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
		/// <remarks>
		/// Specifies the style attributes of days within the control that are not the first day of the month.
		/// This setting is overridden by the settings for activity days, ToDay, ActiveDay, or Weekends.
		/// Older browsers that do not support this CSS feature will ignore the attributes.  
		/// </remarks>
        ///  <p class="body">
        /// If the EnableAppStyling property is set to true, this property is set from the
        /// Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/
        /// </p>
        /// <p class="body">
        ///          <table border="0">
        ///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
        ///            <tr><td class="td">calendarview day</td><td class="td">(any)</td></tr>
        ///          </table>
        ///          </p>
		[LocalizedDescription("LD_WebCalendarView_DayStyle")]
		[LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.WebUI.Shared.Style DayStyle 
		{
			get
			{
                Style style = this.GetSubObject( DayStyleId ) as Style;

				if ( style == null )
				{
					style = new Style();
					InitializeStyle( DayStyleId , style );		
					this.SetSubObject( DayStyleId , style );
				}

				return style;
			}
		}

		/// <summary>
		/// Returns true if the DayStyle property should be persisted.
		/// </summary>
		/// <returns>True if instance needs to be persisted.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeDayStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( DayStyleId ) as Style );
		}

		/// <summary>
		/// Resets the DayStyle property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetDayStyle()
		{
			Style style = this.GetSubObject( DayStyleId ) as Style;
			if (null == style)
				return;

			style.Reset( );
			this.UpdateDesigner( DayStyleId );
		}
		#endregion // DayStyle

		#region OtherMonthDayStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for an other month day style. To reset
		/// to null, use ResetOtherMonthDayStyle. A WebSchedule control looks for
		/// this object and applies the attributes unless
		/// further overridden by another Style or CSS setting in the hierarchy.
		/// The other month day style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
		/// <remarks>
		/// Specifies the style attributes of days within the control that are not in the visible month.
		/// This setting is overridden by the settings for Activity Days, Weekends, ToDay, or ActiveDay.
		/// Older browsers that do not support these CSS features will ignore the attributes.  
		/// </remarks>
        ///  <p class="body">
        /// If the EnableAppStyling property is set to true, this property is set from the
        /// Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/
        /// </p>
        /// <p class="body">
        ///          <table border="0">
        ///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
        ///            <tr><td class="td">calendarview other_month</td><td class="td">(any)</td></tr>
        ///          </table>
        ///          </p>
		[LocalizedDescription("LD_WebCalendarView_OtherMonthDayStyle")]
		[LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.WebUI.Shared.Style OtherMonthDayStyle 
		{
			get
			{
                Style style = this.GetSubObject( OtherMonthDayStyleId ) as Style;

				if ( style == null )
				{
					style = new Style();
					InitializeStyle( OtherMonthDayStyleId , style );		
					this.SetSubObject( OtherMonthDayStyleId , style );
				}

				return style;
			}
		}

		/// <summary>
		/// Returns true if the OtherMonthDayStyle property should be persisted.
		/// </summary>
		/// <returns>True if instance needs to be persisted.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeOtherMonthDayStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( OtherMonthDayStyleId ) as Style );
		}

		/// <summary>
		/// Resets the OtherMonthDayStyle property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetOtherMonthDayStyle()
		{
			Style style = this.GetSubObject( OtherMonthDayStyleId ) as Style;
			if (null == style)
				return;

			style.Reset( );
			this.UpdateDesigner( OtherMonthDayStyleId );
		}
		#endregion // OtherMonthDayStyle

		#region ActiveDayStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for an active day style. To reset
		/// to null, use ResetActiveDayStyle. A WebSchedule control looks for
		/// this object and applies the attributes unless
		/// further overridden by another Style or CSS setting in the hierarchy.
		/// The active day style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
		/// <remarks>
		/// Specifies a style applied to the day that is active, by means of clicking on it.
		/// This setting overrides those for OtherMonthDay, Day, Activity Days or Weekends.
		/// The active day in a WebScheduler is the currently selected day, which may change if
		/// the user clicks another day.
		/// Older browsers that do not support these CSS features will ignore the attributes.  
		/// </remarks>
        ///  <p class="body">
        /// If the EnableAppStyling property is set to true, this property is set from the
        /// Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/
        /// </p>
        /// <p class="body">
        ///          <table border="0">
        ///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
        ///            <tr><td class="td">calendarview active_day</td><td class="td">(any)</td></tr>
        ///          </table>
        ///          </p>
		[LocalizedDescription("LD_WebCalendarView_ActiveDayStyle")]
		[LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.WebUI.Shared.Style ActiveDayStyle 
		{
			get
			{
                Style style = this.GetSubObject( ActiveDayStyleId ) as Style;

				if ( style == null )
				{
					style = new Style();
					InitializeStyle( ActiveDayStyleId , style );		
					this.SetSubObject( ActiveDayStyleId , style );
				}

				return style;
			}
		}

		/// <summary>
		/// Returns true if the ActiveDayStyle property should be persisted.
		/// </summary>
		/// <returns>True if instance needs to be persisted.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeActiveDayStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( ActiveDayStyleId ) as Style );
		}

		/// <summary>
		/// Resets the ActiveDayStyle property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetActiveDayStyle()
		{
			Style style = this.GetSubObject( ActiveDayStyleId ) as Style;
			if (null == style)
				return;

			style.Reset( );
			this.UpdateDesigner( ActiveDayStyleId );
		}
		#endregion // ActiveDayStyle

		#region CaptionHeaderStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for a caption header style. To reset
		/// to null, use ResetCaptionHeaderStyle. A WebSchedule control looks for
		/// this object and applies the attributes unless
		/// further overridden by another Style or CSS setting in the hierarchy.
		/// The caption header style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
		/// <remarks>
		/// Specifies the style attributes of the caption band, the header containing the active month and year.
		/// Older browsers that do not support this CSS feature will ignore the attributes.  
		/// </remarks>
        ///  <p class="body">
        /// If the EnableAppStyling property is set to true, this property is set from the
        /// Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/
        /// </p>
        /// <p class="body">
        ///          <table border="0">
        ///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
        ///            <tr><td class="td">calendarview caption</td><td class="td">(any)</td></tr>
        ///          </table>
        ///          </p>
		[LocalizedDescription("LD_WebCalendarView_CaptionHeaderStyle")]
		[LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.WebUI.Shared.Style CaptionHeaderStyle 
		{
			get
			{
                Style style = this.GetSubObject( CaptionHeaderStyleId ) as Style;

				if ( style == null )
				{
					style = new Style();
					InitializeStyle( CaptionHeaderStyleId , style );		
					this.SetSubObject( CaptionHeaderStyleId , style );
				}

				return style;
			}
		}

		/// <summary>
		/// Returns true if the CaptionHeaderStyle property should be persisted.
		/// </summary>
		/// <returns>True if instance needs to be persisted.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeCaptionHeaderStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( CaptionHeaderStyleId ) as Style );
		}

		/// <summary>
		/// Resets the CaptionHeaderStyle property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetCaptionHeaderStyle()
		{
			Style style = this.GetSubObject( CaptionHeaderStyleId ) as Style;
			if (null == style)
				return;

			style.Reset( );
			this.UpdateDesigner( CaptionHeaderStyleId );
		}
		#endregion // CaptionHeaderStyle

		#region TodayDayStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for a today day style. To reset
		/// to null, use ResetTodayDayStyle. A WebSchedule control looks for
		/// this object and applies the attributes unless
		/// further overridden by another Style or CSS setting in the hierarchy.
		/// The today day style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
		/// <remarks>
		/// Specifies the style attributes of the day that is today.
		/// This setting overrides the ones for Day, Weekends, or OtherMonthDay.
		/// This implementation does not sync itself with the current date and is therefore more like a 
		/// static date attribute. This means that the TodayDay represents the date of when 
		/// the calendar was generated (the rendering of HTML). If e.g. the page stays open for
		/// multiple days this means that the TodayDay will be updated only the next time the 
		/// page is generated.
		/// Older browsers that do not support these CSS features will ignore the attributes.  
		/// </remarks>
        ///  <p class="body">
        /// If the EnableAppStyling property is set to true, this property is set from the
        /// Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/
        /// </p>
        /// <p class="body">
        ///          <table border="0">
        ///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
        ///            <tr><td class="td">calendarview today</td><td class="td">(any)</td></tr>
        ///          </table>
        ///          </p>
		[LocalizedDescription("LD_WebCalendarView_TodayDayStyle")]
		[LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.WebUI.Shared.Style TodayDayStyle 
		{
			get
			{
                Style style = this.GetSubObject( TodayDayStyleId ) as Style;

				if ( style == null )
				{
					style = new Style();
					InitializeStyle( TodayDayStyleId , style );		
					this.SetSubObject( TodayDayStyleId , style );
				}

				return style;
			}
		}

		/// <summary>
		/// Returns true if the TodayDayStyle property should be persisted.
		/// </summary>
		/// <returns>True if instance needs to be persisted.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeTodayDayStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( TodayDayStyleId ) as Style );
		}

		/// <summary>
		/// Resets the TodayDayStyle property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetTodayDayStyle()
		{
			Style style = this.GetSubObject( TodayDayStyleId ) as Style;
			if (null == style)
				return;

			style.Reset( );
			this.UpdateDesigner( TodayDayStyleId );
		}
		#endregion // TodayDayStyle

		#region WeekendDayStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for a weekend day style. To reset
		/// to null, use ResetWeekendDayStyle. A WebSchedule control looks for
		/// this object and applies the attributes unless
		/// further overridden by another Style or CSS setting in the hierarchy.
		/// The weekend day style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
		/// <remarks>
		/// Specifies the style attributes of days within the control that fall on the weekend.
		/// This setting is overridden by those for Activity Days, ToDay, or ActiveDay.
		/// Older browsers that do not support these CSS features will ignore the attributes.  
		/// </remarks>
        ///  <p class="body">
        /// If the EnableAppStyling property is set to true, this property is set from the
        /// Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/
        /// </p>
        /// <p class="body">
        ///          <table border="0">
        ///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
        ///            <tr><td class="td">calendarview weekend</td><td class="td">(any)</td></tr>
        ///          </table>
        ///          </p>
		[LocalizedDescription("LD_WebCalendarView_WeekendDayStyle")]
		[LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.WebUI.Shared.Style WeekendDayStyle 
		{
			get
			{
                Style style = this.GetSubObject( WeekendDayStyleId ) as Style;

				if ( style == null )
				{
					style = new Style();
					InitializeStyle( WeekendDayStyleId , style );		
					this.SetSubObject( WeekendDayStyleId , style );
				}

				return style;
			}
		}

		/// <summary>
		/// Returns true if the WeekendDayStyle property should be persisted.
		/// </summary>
		/// <returns>True if instance needs to be persisted.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeWeekendDayStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( WeekendDayStyleId ) as Style );
		}

		/// <summary>
		/// Resets the WeekendDayStyle property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetWeekendDayStyle()
		{
			Style style = this.GetSubObject( WeekendDayStyleId ) as Style;
			if (null == style)
				return;

			style.Reset( );
			this.UpdateDesigner( WeekendDayStyleId );
		}
		#endregion // WeekendDayStyle

		#region FooterStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for a footer style. To reset
		/// to null, use ResetFooterStyle. A WebSchedule control looks for
		/// this object and applies the attributes unless
		/// further overridden by another Style or CSS setting in the hierarchy.
		/// The footer style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
		/// <remarks>
		/// Specifies the CalendarViewFooterStyle of the footer at the bottom of the control.
		/// This is "empty" except for the ToDay indicator.
		/// Older browsers that do not support these CSS features will ignore the attributes.  
		/// </remarks>
        /// <p class="body">
        /// If the EnableAppStyling property is set to true, this property is set from the
        /// Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/
        /// </p>
		/// <p class="body">
		///          <table border="0">
		///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
		///            <tr><td class="td">calendarview footer</td><td class="td">(any)</td></tr>
		///          </table>
		///          </p>
		[LocalizedDescription("LD_WebCalendarView_FooterStyle")]
		[LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.WebUI.Shared.Style FooterStyle 
		{
			get
			{
                Style style = this.GetSubObject( FooterStyleId ) as Style;

				if ( style == null )
				{
					style = new Style();
					InitializeStyle( FooterStyleId , style );		
					this.SetSubObject( FooterStyleId , style );
				}

				return style;
			}
		}

		/// <summary>
		/// Returns true if the FooterStyle property should be persisted.
		/// </summary>
		/// <returns>True if instance needs to be persisted.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeFooterStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( FooterStyleId ) as Style );
		}

		/// <summary>
		/// Resets the FooterStyle property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetFooterStyle()
		{
			Style style = this.GetSubObject( FooterStyleId ) as Style;
			if (null == style)
				return;

			style.Reset( );
			this.UpdateDesigner( FooterStyleId );
		}
		#endregion // FooterStyle

		#region DropDownStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for a drop down style. To reset
		/// to null, use ResetDropDownStyle. A WebSchedule control looks for
		/// this object and applies the attributes unless
		/// further overridden by another Style or CSS setting in the hierarchy.
		/// The drop down style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
		/// <remarks>
		/// Specifies the CalendarViewDropStyle of the drop downs (Month and Year Selector).
		/// Older browsers that do not support these CSS features will ignore the attributes.  
		/// </remarks>
        /// <p class="body">
        /// If the EnableAppStyling property is set to true, this property is set from the
        /// Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/
        /// </p>
		/// <p class="body">
		///          <table border="0">
		///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
		///            <tr><td class="td">calendarview dropdown</td><td class="td">(any)</td></tr>
		///          </table>
		///          </p>
		[LocalizedDescription("LD_WebCalendarView_DropDownStyle")]
		[LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.WebUI.Shared.Style DropDownStyle 
		{
			get
			{
                Style style = this.GetSubObject( DropDownStyleId ) as Style;

				if ( style == null )
				{
					style = new Style();
					InitializeStyle( DropDownStyleId , style );		
					this.SetSubObject( DropDownStyleId , style );
				}

				return style;
			}
		}

		/// <summary>
		/// Returns true if the DropDownStyle property should be persisted.
		/// </summary>
		/// <returns>True if instance needs to be persisted.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeDropDownStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( DropDownStyleId ) as Style );
		}

		/// <summary>
		/// Resets the DropDownStyle property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetDropDownStyle()
		{
			Style style = this.GetSubObject( DropDownStyleId ) as Style;
			if (null == style)
				return;

			style.Reset( );
			this.UpdateDesigner( DropDownStyleId );
		}
		#endregion // DropDownStyle

		#region ActivityDayStyle

		/// <summary>
		/// A Style object where you can set custom style attributes for an activity day style. To reset
		/// to null, use ResetActivityDayStyle. A WebSchedule control looks for
		/// this object and applies the attributes unless
		/// further overridden by another Style or CSS setting in the hierarchy.
		/// The activity day style might be set in multiple places, such as the main WebScheduleInfo object, 
		/// a WebSchedule control, the base view, or another object.
		/// </summary>
		/// <remarks>
		/// Specifies the style attributes of days in the current calendar for which an activity (Appointment) is scheduled.
		/// This overrides the attributes of Day, Weekend, Other Month Day and OtherMonthDayActivity.
		/// Older browsers that do not support these CSS features will ignore the attributes.  
		/// </remarks>
        /// <p class="body">
        /// If the EnableAppStyling property is set to true, this property is set from the
        /// Calendar View tags, at the bottom of appstyling.config file, at /StyleSet/Styles[StyleSetName=...]/
        /// </p>
        /// <p class="body">
        ///          <table border="0">
        ///            <tr><th class="td">Html Element</th><th class="td">CSS Attribute</th></tr>
        ///            <tr><td class="td">calendarview activity</td><td class="td">(any)</td></tr>
        ///          </table>
        ///          </p>
		[LocalizedDescription("LD_WebCalendarView_ActivityDayStyle")]
		[LocalizedCategory("LC_Appearance")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.WebUI.Shared.Style ActivityDayStyle 
		{
			get
			{
                Style style = this.GetSubObject( ActivityDayStyleId ) as Style;

				if ( style == null )
				{
					style = new Style();
					InitializeStyle( ActivityDayStyleId , style );		
					this.SetSubObject( ActivityDayStyleId , style );
				}

				return style;
			}
		}

		/// <summary>
		/// Returns true if the ActivityDayStyle property should be persisted.
		/// </summary>
		/// <returns>True if instance needs to be persisted.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeActivityDayStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( ActivityDayStyleId ) as Style );
		}

		/// <summary>
		/// Resets the ActivityDayStyle property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetActivityDayStyle()
		{
			Style style = this.GetSubObject( ActivityDayStyleId ) as Style;
			if (null == style)
				return;

			style.Reset( );
			this.UpdateDesigner( ActivityDayStyleId );
		}

		#endregion // ActivityDayStyle

		#region EnableAutoActivityDialog

		/// <summary>
		/// Gets or sets whether the dialog to show, etc, etc should be shown automatically.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable(false)]
		public override bool EnableAutoActivityDialog
		{
			get { return base.EnableAutoActivityDialog; }
			// Assignments are silently ignored, so the getter always reports the base class value.
			set
			{			
				// This control doesn't yet support a relevant value for this property.
				return;
			}
		}

		#endregion EnableAutoActivityDialog

		#region ReminderImage

		/// <summary>
		/// Returns an Image object with a number of properties.
		/// </summary>
		/// <remarks>
		/// This property is not supported by the WebCalendarView control.
		/// However, if you click the "..." button next to the ReminderImage property 
		/// in the Property Browser at design-time you will see a number of properties 
		/// not related to this functionality that will be persisted in the Web Page.
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Infragistics.WebUI.WebControls.Image ReminderImage
		{
			get
			{
				return base.ReminderImage;
			}
		}

		#endregion //ReminderImage

		#region ClientEvents

		/// <summary>
		/// Gets a reference to the client side events.
		/// </summary>
		[ LocalizedDescription("LC_WebCalendarView_ClientEvents")]
		[ LocalizedCategory("LC_Behavior")]
		[ TypeConverter(typeof(ExpandableObjectConverter))]
		[ PersistenceMode( PersistenceMode.InnerProperty )]
		public WebCalendarViewClientEvents ClientEvents
		{
			get 
			{ 
				// Only create the object when it is requested
				WebCalendarViewClientEvents clientEvents = this.GetSubObject( "ClientEvents" ) as WebCalendarViewClientEvents;

				if ( clientEvents == null )
				{
					clientEvents = new WebCalendarViewClientEvents( this, this.IsTrackingViewState );
					this.SetSubObject( "ClientEvents", clientEvents);
				}

				return clientEvents;
			}
		}

		#endregion ClientEvents

        #region CreateSubObject

        /// <summary>
        /// Constructs and returns a stateful object using the specified ID.
        /// </summary>
        /// <param name="id">Name of the constructed stateful object.</param>
        /// <returns>A IStateManager implementing object.</returns>
        protected override IStateManager CreateSubObject( String id )
        {
            // Each known style id is routed through its property getter, so a style restored from
            // view state is created and initialized the same way as one made on first use.
            if ( id == DayHeaderStyleId )
                return this.DayHeaderStyle;
            if ( id == DayStyleId )
                return this.DayStyle;
            if ( id == OtherMonthDayStyleId )
                return this.OtherMonthDayStyle;
            if ( id == ActiveDayStyleId )
                return this.ActiveDayStyle;
            if ( id == CaptionHeaderStyleId )
                return this.CaptionHeaderStyle;
            if ( id == TodayDayStyleId )
                return this.TodayDayStyle;
            if ( id == WeekendDayStyleId )
                return this.WeekendDayStyle;
            if ( id == FooterStyleId )
                return this.FooterStyle;
            if ( id == DropDownStyleId )
                return this.DropDownStyle;
            if ( id == ActivityDayStyleId )
                return this.ActivityDayStyle;

            return base.CreateSubObject( id );
        }

        #endregion // CreateSubObject

        #region ActivityDays

		/// <summary>
		/// Gets/sets a collection of an Appointment.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public IList ActivityDays 
		{
			get
			{
				return this.activityDays;
			}
			set
			{
                this.activityDays = value;
			}
		}

		#endregion //ActivityDays

		#endregion // Properties

		#region Static methods

		/// <summary>
		/// Compares calendar date parts only and ignores time and Kind, so a UTC value and a local
		/// value on the same date compare equal.
		/// </summary>
		internal static bool EqualDay( DateTime d1 , DateTime d2 )
		{
			return WebCalendarView.EqualMonth(d1, d2) && d1.Day == d2.Day;
		}

		internal static bool EqualMonth( DateTime d1 , DateTime d2 )
		{
			return d1.Month == d2.Month && d1.Year == d2.Year;
		}

		#endregion //Static methods

		#region Overrides

		#region ControlPrefix
        protected override string ControlPrefix
        {
            get { return WebCalendarView.StylePrefix; }
        } 
		#endregion // ControlPrefix

		#region Enabled
		/// <summary>
		/// Gets or sets a value indicating whether to enable client side features provided with the control. The default value is true.
		///  <b>Note :- </b>This property is not suported by this control.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override bool Enabled
		{
			get{ return base.Enabled; }
			set{ base.Enabled = value; }
		}
		#endregion // Enabled

        #region GetResourceCss

		/// <summary>
		/// Gets the captilized csspath taking into account what
		/// dataformat that should be used for resources with this renderer.
		/// </summary>
		/// <param name="cssStyleSheetName"></param>
		/// <returns></returns>
		protected override string GetResourceCss( string cssStyleSheetName )
		{
			//we only support Default/ig_webcalendarview.css
			if ( cssStyleSheetName.Length <= 0 || "Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webcalendarview.css".Equals( cssStyleSheetName ) )
				return "Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webcalendarview.css";

			return null;
		}		

		#endregion GetResourceCss
		#endregion // Overrides


		#region Internal related


		/// <summary>
		/// This can be a string that will be shown in the callback footer always. Can have style BOLD etc. If this is string is empty then it is the templated version of the footer that will be shown
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public string GetInternalFooterText( )
		{
			string footerText = this.FooterFormat;
			// An empty format falls back to the short date pattern so the footer still shows the
			// current date.
			if ( footerText.Length == 0 ) footerText = "{0:d}"; // use the format provided as indicated by the resources if we don't have anything here
			// Only strings containing a "{0" placeholder are formatted. Plain text is passed
			// through untouched, so literal braces in it do not make String.Format throw.
			if ( footerText.IndexOf( "{0" ) >= 0 )
				footerText = String.Format( this.CultureInfoResolved, footerText, this.WebScheduleInfo.TimeZoneNow.Value );
			// The text is run through ToInnerText after formatting, so the inserted date is
			// handled the same way as the rest of the footer text.
			footerText = WebScheduleInfo.ToInnerText( footerText, false );
			return footerText;
		}



		#endregion // Internal related 


        #region ISmartControl Members

        /// <summary>
        /// Gets the derived control's type
        /// </summary>
        /// <returns></returns>
        public override Type GetControlType()
        {
            return typeof(WebCalendarView);
        }

        #endregion
        #region ISmartCallbackRender Members

        /// <summary>
        /// Answers page callbacks. A "styles" request returns the style array whatever the
        /// operation. For Navigate, ActiveDaySync and ActivityUpdate, an "html" request re-renders
        /// the grid and a "json" request returns the control properties. Any other combination
        /// returns an empty writer.
        /// </summary>
        public StringWriter Render(Hashtable context )
        {
            string operation = (string) context["operation"];

			StringWriter output = new StringWriter( );
			string requestType = (string) context["requestType"];
			if ( requestType == "styles" )
				return SmartCallback.GetStylesArray( this , this.WebAgent );
			          
			if (operation == "Navigate" || operation == "ActiveDaySync" || operation == "ActivityUpdate")
            {

				if ( requestType == "html" )
				{
                    HtmlTextWriter writer = new HtmlTextWriter( output );
					EnsureRenderer();

                    ((WebCalendarViewRenderer)renderer).initStyles(this.WebAgent);

					this.renderer.RenderContents( writer );
				}
				else if ( requestType == "json" )
				{

					EnsureRenderer();
					output.Write(((WebCalendarViewRenderer)renderer).GetControlProps());
				}
			}
			return output;

        }

        #endregion
    }
}
