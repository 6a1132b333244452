/*
 * Renders a scheduling day view and the data types its month and week views use.
 * WebDayViewClientEvents holds script handler names under a fixed list of event names.
 * WebDayViewRenderer assigns styles to roles, writes the view's settings as a positional property
 * list, and draws the view through a DayViewFrameUie built from a lazily created
 * DayViewRenderContext. ActivityProxy is a read-only snapshot of one activity. The month contexts
 * form a chain: MonthRenderContext loads the activities once and makes week contexts, each week
 * makes day contexts, and each day filters the shared activities down to those it shows.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing.Design;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Collections;

using Infragistics.Shared;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;
using Infragistics.WebUI.Shared.UIElements;

using Infragistics.WebUI.WebSchedule.Render;
using Infragistics.WebUI.WebSchedule.Printing;

using Infragistics.WebUI.WebSchedule.Localization;

using Style = Infragistics.WebUI.Shared.Style;
#endregion






namespace Infragistics.WebUI.WebSchedule
{
    /// <summary>
    /// Client side events for the WebDayView
    /// </summary>
    public class WebDayViewClientEvents : Infragistics.WebUI.WebControls.SmartClientEvents
	{
		/// <summary>
		/// Event names in a fixed order: each property below reads and writes through its own
		/// index, and GetClientEventNameList returns this same array, so reordering entries moves
		/// handlers to different events.
		/// </summary>
		private static readonly string[] clientNames = new string[]{ "initialize", 
					"navigatenext", 
					"navigateprevious", 
					"click", 
					"dblclick", 
					"mousedown", 
					"mouseup"};

		/// <summary>
		/// Both arguments go straight to the base class, which stores the handler values; this
		/// class adds only the named accessors.
		/// </summary>
		internal WebDayViewClientEvents( object owner, bool trackViewState ) : base( owner, trackViewState ) { }


		/// <summary>
		/// Description
		/// </summary>
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView")]
		[LocalizedDescription("LC_WebDayViewClientEvents_P_Initialize")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string Initialize {
			// The getter looks the handler up by event name and falls back to an empty string when
			// none is set; the setter stores under the same name, so both must use the same index.
			get { return GetValue( clientNames[0] , string.Empty ); }
			set { SetValue( clientNames[0], value ); }
		}


		/// <summary>
		/// Description
		/// </summary>
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, numberOfDays")]
		[LocalizedDescription("LC_WebDayViewClientEvents_P_NavigateNext")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string NavigateNext {
			get { return GetValue( clientNames[1], string.Empty ); }
			set { SetValue( clientNames[1], value ); }
		}


		/// <summary>
		/// Description
		/// </summary>
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, numberOfDays")]
		[LocalizedDescription("LC_WebDayViewClientEvents_P_NavigatePrevious")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string NavigatePrevious {
			get { return GetValue( clientNames[2] , string.Empty ); }
			set { SetValue( clientNames[2], value ); }
		}


		/// <summary>
		/// Description
		/// </summary>
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, element")]
		[LocalizedDescription("LC_WebDayViewClientEvents_P_Click")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string Click {
			get { return GetValue( clientNames[3] , string.Empty ); }
			set { SetValue( clientNames[3], value ); }
		}


		/// <summary>
		/// Description
		/// </summary>
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, element")]
		[LocalizedDescription("LC_WebDayViewClientEvents_P_DblClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DblClick {
			get { return GetValue( clientNames[4], string.Empty ); }
			set { SetValue( clientNames[4], value ); }
		}


		/// <summary>
		/// Description
		/// </summary>
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, element")]
		[LocalizedDescription("LC_WebDayViewClientEvents_P_MouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string MouseDown {
			get { return GetValue( clientNames[5], string.Empty ); }
			set { SetValue( clientNames[5], value ); }
		}


		/// <summary>
		/// Description
		/// </summary>
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, element")]
		[LocalizedDescription("LC_WebDayViewClientEvents_P_MouseUp")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string MouseUp {
			get { return GetValue( clientNames[6], string.Empty ); }
			set { SetValue( clientNames[6], value ); }
		}

		/// <summary>
		/// Hands the base class the whole name array, so every entry there is handled by the base
		/// class even without a typed property.
		/// </summary>
		protected override string[] GetClientEventNameList()
		{
			return clientNames;
		}
    }

	/// <summary>
	/// Renderer for the <see cref="WebDayView"/>
	/// </summary>
	public class WebDayViewRenderer : Infragistics.WebUI.WebControls.SmartRenderer
	{

		/// <summary>
		/// Built on first use by the Context property; the rendering helpers receive it so that all
		/// of them read the same per-render state.
		/// </summary>
		private DayViewRenderContext context = null;
        /// <summary>
        /// Starts false; RenderContents sets it to true and nothing here clears it, so after the
        /// first render every read of Context builds a new DayViewRenderContext.
        /// </summary>
        private bool resetContext = false;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="view"></param>
		/// <param name="webAgent"></param>
		public WebDayViewRenderer( WebDayView view, WebAgent webAgent ) : base( view, webAgent ){}



		#region Properties
		/// <summary>
		/// Casts the base class's control field with 'as', so this is null whenever the renderer
		/// was built for a control that is not a WebDayView.
		/// </summary>
		private WebDayView View
		{
			get
			{
				return this.smartWebControl as WebDayView;
			}
		}

		/// <summary>
		/// Lazily creates the render context from the view and this renderer; see resetContext for
		/// when later reads stop reusing it.
		/// </summary>
		private DayViewRenderContext Context
		{
			get
			{
				if ( this.context == null || this.resetContext )
				{
					this.context = new DayViewRenderContext( View, this );
				}
				return this.context;
			}
		}
		#endregion

		/// <summary>
		/// Assigns every style of the view a role before the base class runs, so each style has its
		/// defaults before rendering uses it.
		/// </summary>
		protected internal override void InitializeStyles( WebAgent webAgent )
		{
			WebDayView view = View;

			// With app styling, each style gets its own specific role; otherwise, most styles
			// share a few general schedule roles.
			if ( webAgent.EnableAppStylingResolved )
			{
				webAgent.InitializeStyleRole( View.ControlStyle as Style, WebSchedule.RoleStyle.SCHEDULE_BODY );
				webAgent.InitializeStyleRole( view.CaptionHeaderStyle, WebSchedule.RoleStyle.CAPTION_TITLE );
				webAgent.InitializeStyleRole( view.DayHeaderStyle, WebSchedule.RoleStyle.DAY_DATE_LABEL );
				webAgent.InitializeStyleRole( view.WorkingTimeSlotStyle, WebSchedule.RoleStyle.SCHEDULE_RESOURCE_TIME_SLOT_WORKING );
				webAgent.InitializeStyleRole( view.NonWorkingTimeSlotStyle, WebSchedule.RoleStyle.SCHEDULE_RESOURCE_TIME_SLOT_NONWORKING );
				webAgent.InitializeStyleRole( view.TodayHeaderStyle, WebSchedule.RoleStyle.WEEK_DAY_COLUMN_HEADER_TODAY );
				webAgent.InitializeStyleRole( view.TimeSlotLabelStyle, WebSchedule.RoleStyle.DAY_HOUR_LABEL );
				webAgent.InitializeStyleRole( view.TimeSlotLabelMinutesStyle, WebSchedule.RoleStyle.DAY_MINUTE_LABEL );
				webAgent.InitializeStyleRole( view.AllDayEventAreaStyle, WebSchedule.RoleStyle.ALLDAY_REGION );
				webAgent.InitializeStyleRole( view.AllDayEventAreaSelectedStyle, WebSchedule.RoleStyle.ALLDAY_REGION_SELECTED );
				webAgent.InitializeStyleRole( view.AllDayEventStyle, WebSchedule.RoleStyle.ALLDAY_EVENT );
				webAgent.InitializeStyleRole( view.AllDayEventSelectedStyle, WebSchedule.RoleStyle.ALLDAY_EVENT_SELECTED );
				webAgent.InitializeStyleRole( view.AppointmentStyle, WebSchedule.RoleStyle.APPOINTMENT );
				webAgent.InitializeStyleRole( view.ActivityEdgeStyle, WebSchedule.RoleStyle.APPOINTMENT_INDICATOR );
				webAgent.InitializeStyleRole( view.ActivityEdgeLeftStyle, WebSchedule.RoleStyle.APPOINTMENT_INDICATOR_LEFT );
				webAgent.InitializeStyleRole( view.ActivityHoverStyle, WebSchedule.RoleStyle.APPOINTMENT_HOVER );
				webAgent.InitializeStyleRole( view.SelectedAppointmentStyle, WebSchedule.RoleStyle.APPOINTMENT_SELECTED );
				webAgent.InitializeStyleRole( view.ActivityEdgeBusyStyle, WebSchedule.RoleStyle.APPOINTMENT_INDICATOR_BUSY );
				webAgent.InitializeStyleRole( view.ActivityEdgeTentativeStyle, WebSchedule.RoleStyle.APPOINTMENT_INDICATOR_TENTATIVE );
				webAgent.InitializeStyleRole( view.ActivityEdgeOutofOfficeStyle, WebSchedule.RoleStyle.APPOINTMENT_INDICATOR_OUTOFOFFICE );
				webAgent.InitializeStyleRole( view.ActivityEdgeFreeStyle, WebSchedule.RoleStyle.APPOINTMENT_INDICATOR_FREE );
				webAgent.InitializeStyleRole( view.NavigationButtonStyle, WebSchedule.RoleStyle.NAVCTL_CONTAINER );
				webAgent.InitializeStyleRole( view.FadedAppointmentStyle, RoleStyle.APPOINTMENT_DIMMED );
				webAgent.InitializeStyleRole( view.ResourceButtonStyle, RoleStyle.SCHEDULE_SHORTCUT_BUTTON );
				webAgent.InitializeStyleRole( view.ResourceButtonActiveStyle, RoleStyle.SCHEDULE_SHORTCUT_BUTTON_SELECTED );
				// Only the app-styling branch sets a role on the unassigned resource's style; the
				// other branch leaves that style as it is.
				webAgent.InitializeStyleRole( view.WebScheduleInfo.VisibleResources.UnassignedResource.Style, RoleStyle.SCHEDULE_RESOURCE_UNASSIGNED );
				webAgent.InitializeStyleRole( view.MultiDayEventArrowLeftStyle, RoleStyle.APPOINTMENT_ARROW_LEFT );
				webAgent.InitializeStyleRole( view.MultiDayEventArrowRightStyle, RoleStyle.APPOINTMENT_ARROW_RIGHT );
			}
			else
			{
				// Fallback mapping: several unrelated styles share a role, for example every
				// activity edge style and the navigation button use SCHEDULE_WEEK_VIEW_MAJORSTYLE.
				webAgent.InitializeStyle( View.ControlStyle as Style, WebSchedule.RoleStyle.SCHEDULE_BODY );
				webAgent.InitializeStyle( view.CaptionHeaderStyle, WebSchedule.RoleStyle.SCHEDULE_GENERAL );
				webAgent.InitializeStyle( view.DayHeaderStyle, WebSchedule.RoleStyle.SCHEDULE_GENERAL );
				webAgent.InitializeStyle( view.WorkingTimeSlotStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_MINORSTYLE );
				webAgent.InitializeStyle( view.NonWorkingTimeSlotStyle, WebSchedule.RoleStyle.SCHEDULE_GENERAL );
				webAgent.InitializeStyle( view.TodayHeaderStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_ACTIVEDAY );
				webAgent.InitializeStyle( view.TimeSlotLabelStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_ACTIVEDAY );
				webAgent.InitializeStyle( view.TimeSlotLabelMinutesStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_ACTIVEDAY );
				webAgent.InitializeStyle( view.AllDayEventAreaStyle, WebSchedule.RoleStyle.SCHEDULE_EVENT );
				webAgent.InitializeStyle( view.AllDayEventAreaSelectedStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_ACTIVEDAY );
				webAgent.InitializeStyle( view.AllDayEventStyle, WebSchedule.RoleStyle.SCHEDULE_EVENT );
				webAgent.InitializeStyle( view.AllDayEventSelectedStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_ACTIVEDAY );
				webAgent.InitializeStyle( view.AppointmentStyle, WebSchedule.RoleStyle.SCHEDULE_EVENT );
				webAgent.InitializeStyle( view.ActivityEdgeStyle, WebSchedule.RoleStyle.SCHEDULE_EVENT );
				webAgent.InitializeStyle( view.ActivityEdgeLeftStyle, WebSchedule.RoleStyle.SCHEDULE_EVENT );
				webAgent.InitializeStyle( view.ActivityHoverStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_ACTIVEDAY );
				webAgent.InitializeStyle( view.SelectedAppointmentStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_OTHERSTYLE );
				webAgent.InitializeStyle( view.ActivityEdgeBusyStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_MAJORSTYLE );
				webAgent.InitializeStyle( view.ActivityEdgeTentativeStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_MAJORSTYLE );
				webAgent.InitializeStyle( view.ActivityEdgeOutofOfficeStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_MAJORSTYLE );
				webAgent.InitializeStyle( view.ActivityEdgeFreeStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_MAJORSTYLE );
				webAgent.InitializeStyle( view.NavigationButtonStyle, WebSchedule.RoleStyle.SCHEDULE_WEEK_VIEW_MAJORSTYLE );
				webAgent.InitializeStyle( view.MultiDayEventArrowLeftStyle, WebSchedule.RoleStyle.SCHEDULE_EVENT );
				webAgent.InitializeStyle( view.MultiDayEventArrowRightStyle, WebSchedule.RoleStyle.SCHEDULE_EVENT );
				webAgent.InitializeStyle( view.FadedAppointmentStyle, WebSchedule.RoleStyle.SCHEDULE_EVENT );

				webAgent.InitializeStyle( view.ResourceButtonStyle, WebSchedule.RoleStyle.SCHEDULE_EVENT );
				webAgent.InitializeStyle( view.ResourceButtonActiveStyle, WebSchedule.RoleStyle.SCHEDULE_EVENT );
			}
			
			// The base call comes after the view's styles are set up, so anything the base class
			// does with styles sees the roles already assigned.
			base.InitializeStyles( webAgent );
		}

		/// <summary>
		/// Appends the view's settings to propertyList with no names attached, so each value is
		/// known only by its position; adding, removing or moving an entry shifts every later one,
		/// including the ones the base call adds at the end.
		/// </summary>
		protected override void RenderControlProperties( ArrayList propertyList, System.Text.StringBuilder buffer )
		{
			WebDayView view = View;

			// WebScheduleInfo.ClientID
			//
			propertyList.Add( this.View.WebScheduleInfo.ClientID );

			// VisibleDays, in order
			//
			StringBuilder sb = new StringBuilder();
			// Packs all visible days into one dash-separated string of year, month and day
			// triples, one triple per day, in the order the context holds them.
			for (int i=0; i < this.Context.VisibleDays.Length; i++)
			{
				SmartDate day = this.Context.VisibleDays[i];

				if ( i > 0 )
					sb.Append( "-" );
				sb.Append( day.Year );
				sb.Append( "-" );
				// The month is written zero-based, so the 9th day of March becomes year-2-9; a
				// two-day view gives six numbers joined by dashes.
				sb.Append( day.Month - 1 );
				sb.Append( "-" );
				sb.Append( day.Day );
			}
			
			// An empty VisibleDays array still adds an entry here, an empty string, so the
			// positions of the later entries do not change.
			propertyList.Add( sb.ToString() );

			// ActivityHeightMinimum, ActivityWidthMinimum
			//
			propertyList.Add( view.ActivityHeightMinimum );
			propertyList.Add( view.ActivityWidthMinimum );

			// TimeSlotInterval
			//
			propertyList.Add( (int)view.TimeSlotInterval );

			// ChildSlots
			//
			propertyList.Add( this.Context.ChildSlots );

			// ScrollPosition
			//
			propertyList.Add( this.Context.View.ScrollPosition );

			// StartWorkingSlot or 0
			//
			propertyList.Add( this.Context.swapTimeSlots ? 0 : this.Context.StartWorkingSlot );
			
			// Section508Compliant
			//
			propertyList.Add( this.Context.View.Section508Compliant );
			
			// EnableKeyboardNavigation
			//
			propertyList.Add( this.Context.View.EnableKeyboardNavigation );

			// The day range is written as a start and end in milliseconds: 24 × 60 × 60 × 1000 =
			// 86400000, which is one whole day.
			int dayOfWeekStart = 0;
			int dayOfWeekEnd = 86400000;

			// Both bounds are constants, so these two positions always hold 0 and 86400000
			// whatever the view's settings are.
			propertyList.Add( dayOfWeekStart );
			propertyList.Add( dayOfWeekEnd );

			// EnableActivityMoving
			//
			propertyList.Add( view.EnableActivityMoving );

			// EnableActivityResizing
			//
			propertyList.Add( view.EnableActivityResizing );

			// EnableAutoActivityDialog
			//
			propertyList.Add( view.EnableAutoActivityDialog );

			// EnableInPlaceActivityEditing
			//
			propertyList.Add( view.EnableInPlaceActivityEditing );

			// Enabled
			//
			propertyList.Add( this.View.Enabled );

			// ActivityHoverStyle
			//
			propertyList.Add( view.ActivityHoverStyle );

			// AllDayEventAreaSelectedStyle
			//
			propertyList.Add( view.AllDayEventAreaSelectedStyle );

			// AllDayEventSelectedStyle
			//
			propertyList.Add( view.AllDayEventSelectedStyle );

			// ActivityEdgeBusyStyle
			//
			propertyList.Add( view.ActivityEdgeBusyStyle );

			// ActivityEdgeTentativeStyle
			//
			propertyList.Add( view.ActivityEdgeTentativeStyle );

			// ActivityEdgeOutofOfficeStyle
			//
			propertyList.Add( view.ActivityEdgeOutofOfficeStyle );

			// ActivityEdgeFreeStyle
			//
			propertyList.Add( view.ActivityEdgeFreeStyle );

			// SelectedAppointmentStyle
			//
			propertyList.Add( view.SelectedAppointmentStyle );
			
			// CaptionHeaderVisible
			//
			propertyList.Add( view.CaptionHeaderVisible );
			
			// NavigationAnimation
			//
			propertyList.Add( (int) this.View.NavigationAnimation );

			// FadedAppointmentStyle
			//
			propertyList.Add( view.FadedAppointmentStyle );

			// The base class appends its own entries after all of the above and writes into
			// buffer.
			base.RenderControlProperties( propertyList, buffer );
		}


		/// <summary>
		/// Produces the property text outside a normal render by running RenderControlProperties
		/// against a fresh list and buffer.
		/// </summary>
		internal string GetControlProps()
		{
			// 'WebSchedule Property Info:
			//
			ArrayList propList = new ArrayList();
			StringBuilder tmp = new StringBuilder();

			// The StringBuilder is filled by the base class's part of RenderControlProperties;
			// this class's overrides only add to the list.
			RenderControlProperties(propList, tmp);

			// Removes only the final comma, for example "a,b," becomes "a,b". If the buffer has no
			// comma, LastIndexOf gives -1 and Remove throws, so this needs at least one property
			// written.
			tmp.Remove(tmp.ToString().LastIndexOf(","), 1);
			return tmp.ToString();
		}


		/// <summary>
		/// Gives code in the same assembly access to the protected InitializeStyles.
		/// </summary>
		internal void initStyles( WebAgent webAgent )
		{
			this.InitializeStyles( webAgent );
		}


		/// <summary>
		/// Builds the frame UI element for the current context and renders it. The hierarchy
		/// returned through out is not used here.
		/// </summary>
		public override void RenderContents(HtmlTextWriter writer)
		{
			IUIHierarchyNode hierarchy = null;
			// The frame gets the context object now, so it keeps rendering with that instance even
			// though the flag below changes later reads of Context.
			DayViewFrameUie frame = new DayViewFrameUie( this.Context, null, out hierarchy );
            // From here on Context returns a new DayViewRenderContext on every read, so state
            // built during an earlier render is not reused.
            this.resetContext = true;
            frame.Render( writer );
		}
    }



    #region Proxies
    /// <summary>
    /// Read-only snapshot of one activity's display data, built once through the constructor; only
    /// ResourceKey can be changed afterwards.
    /// </summary>
    internal class ActivityProxy
    {
        private bool	showReminder;
        private bool	showRecurrence;
        private bool	showRecurrenceCanceled;
        private DateTime startingTime;
        private DateTime endingTime;
        private string	description;
        private bool	selected;
        private bool	allDay;
        private string	datakey;
        private Style	style;
        private string	location;
        private string	subject;
        private Activity	prevOccur;
        private Activity	nextOccur;

        private ShowTimeAs		showTimeAs;
        private string			resourceKey;
        private ActivityKind	kind;
        private Recurrence		recurrence;

        internal bool HasReminder	{get { return showReminder; }}
        internal bool ShowRecurrence	{get { return showRecurrence; }}
        internal bool ShowCanceled	{get { return showRecurrenceCanceled; }}
        internal DateTime Start	{get { return startingTime; }}
        internal DateTime End	{get { return endingTime; }}
        internal string Description	{get { return description; }}
        internal bool IsSelected	{get { return selected; }}
        internal bool AllDayEvent	{get { return allDay; }}
        /// <summary>
        /// True exactly when a Style was passed to the constructor; callers check this before using
        /// Style, which may be null.
        /// </summary>
        internal bool HasStyle	{get { return style != null; }}
        internal string DataKey	{get { return datakey; }}
        internal Style Style	{get { return style; }}
        internal string Location	{get { return location; }}
        internal string Subject	{get { return subject; }}
        internal ShowTimeAs ShowTimeAs	{get { return showTimeAs; }}
        internal ActivityKind Kind	{get { return kind; }}
        internal Recurrence Recurrence	{get { return recurrence; }}
        internal Activity PreviousOccurrence	{get { return prevOccur; }}
        internal Activity NextOccurrence	{get { return this.nextOccur; }}
        /// <summary>
        /// The only mutable member, so a resource can be attached after the proxy has been built.
        /// </summary>
        internal string ResourceKey	{get { return resourceKey; } set { resourceKey = value; }}

        internal ActivityProxy( DateTime start,
            DateTime end,
            string subject,
            bool hasReminder,
            bool isRecurrence,
            bool isCanceled,
            bool isSelected,
            bool isAllDay,
            object datakey,
            Style activityStyle,
            string location,
            string description,
            ShowTimeAs showTimeAs,
            ActivityKind kind,
            Recurrence recurrence,
            Activity prevOccur,
            Activity nextOccur	)
        {
            this.startingTime = start;
            this.endingTime = end;
            // Null subject, location and description become empty strings, so readers of those
            // properties never get null; Description, by contrast, can be null only through its
            // argument, which is also normalized below.
            this.subject = (subject == null) ? string.Empty : subject;
            this.showReminder = hasReminder;
            this.showRecurrence = isRecurrence;
            this.showRecurrenceCanceled = isCanceled;
            this.selected = isSelected;
            this.allDay = isAllDay;
            // Any key object is reduced to its ToString text, so keys of different types that
            // print the same compare equal as DataKey; a null key stays null.
            this.datakey = datakey == null ? null : datakey.ToString();
            this.style = activityStyle;
            this.location = (location == null) ? string.Empty : location;
            this.description = (description == null) ? string.Empty : description;

            this.showTimeAs = showTimeAs;
            this.kind = kind;
            this.recurrence = recurrence;
            this.nextOccur = nextOccur;
            this.prevOccur = prevOccur;
        }
    }
    #endregion






    #region Render Contexts
    /// <summary>
    /// Render context for a day column (for day-based views)
    /// </summary>
    internal class WeekDayRenderContext : DayOrientedScheduleViewRenderContext
    {
        private DateTime date;
        private string dayNumberFormat;
        private bool isActiveDay;

        /// <summary>
        /// Context for one day column of a week view; it holds the day, the format for its header
        /// number and whether it is the active day.
        /// </summary>
        internal WeekDayRenderContext( WebWeekView view,
            WebScheduleInfo info,
            WebWeekViewRenderer renderer,
            StyleContext ctxt,
            DateTime date,
            string dateFormat,
            bool isActiveDay)
            : base(view, info, renderer, ctxt)
        {
            this.dayNumberFormat = dateFormat;

            // Keeps only the date part, so Date is always midnight of that day whatever time was
            // passed in.
            this.date = date.Date;
            this.isActiveDay = isActiveDay;
        }

        internal DateTime Date { get { return date; } }
        // return text string for (converted) date number
        internal string DayNumber
        {
            get
            {
                // Formats the date with the view's resolved culture and passes the text through
                // WebScheduleInfo.ToInnerText before it is returned.
                string dayNumStr
                    = this.date.ToString(this.dayNumberFormat,
                        this.View.CultureInfoResolved);
                return WebScheduleInfo.ToInnerText(dayNumStr,false);
            }
        }
        internal bool IsActiveDay	{get { return isActiveDay; }}

        /// <summary>
        /// Keeps only the activities to draw in this column. The date argument is compared against
        /// Start.Date, so it must be a midnight value; with a time part the equality tests never
        /// match.
        /// </summary>
        internal void SetActivities(ActivityProxy[] activities, DateTime date)
        {
            // dayEnd is the last second of the day, for example 23:59:59 on the given date;
            // End.Date is always midnight, so "End.Date > dayEnd" means the event's end date is
            // the next day or later.
            DateTime dayEnd = date.AddDays(1).AddSeconds(-1);
            ArrayList visible = new ArrayList();

            for (int i=0; i < activities.Length; i++)
            {
                ActivityProxy apt = activities[i];
                // A timed activity is kept only on the day it starts; one that runs past midnight
                // is not added to the following columns.
                if (apt.AllDayEvent)
				{
					// An all-day event that starts today and ends on a later date is kept: one
					// from day D 00:00 to D+1 00:00 passes on D, since D+1 is after D 23:59:59.
					if (apt.Start.Date == date && apt.End.Date > dayEnd)
						visible.Add(apt);
					else
					{
						// An all-day event that began earlier is kept only if its end date is
						// after today; the same D to D+1 event fails on D+1 because D+1 is not
						// after D+1 23:59:59.
						if (apt.Start.Date < date)
						{
							// Because End.Date is midnight and dayEnd is 23:59:59, this equality
							// never holds, so only the next branch adds an event here.
							if (apt.End.Date == dayEnd)
								visible.Add(apt);
							else if (apt.End.Date  > dayEnd)
								visible.Add(apt);
						}
					}
				}
                else if (apt.Start.Date == date)
                    visible.Add(apt);
            }


            // Replaces the inherited activities field with the filtered subset, in the same order
            // as the input array.
            this.activities = visible.ToArray(typeof(ActivityProxy)) as ActivityProxy[];
        }
    }


    /// <summary>
    /// Render context for a day column (for day-based views)
    /// </summary>
    internal class DowRenderContext : DayOrientedScheduleViewRenderContext
    {
        private DayNameFormat nameBrevity;
        private DayOfWeek firstDow;
        private bool isCompressedWeekend;
        private string[] dayNames = null;
        private bool isAlternateMonth;
        private bool hasWeekNumbers;
		private bool section508Compliant;
        /// <summary>
        /// Context for the row of day-of-week headers in a month view, built from the view's
        /// settings when it is constructed.
        /// </summary>
        internal DowRenderContext( WebMonthView view,
            WebScheduleInfo info,
            WebMonthViewRenderer renderer,
            StyleContext ctxt,
            DayOfWeek firstDow,
            bool isAlternateMonth) : base(view, info, renderer, ctxt)
        {
            this.hasWeekNumbers = view.WeekNumbersVisible;
            this.isCompressedWeekend = view.WeekendDisplayFormat == WeekendDisplayFormat.Compressed;
            // With a compressed weekend a Sunday start becomes Monday, because Saturday and Sunday
            // share the last column; any other start day is kept.
            this.firstDow = this.isCompressedWeekend && firstDow == DayOfWeek.Sunday ? DayOfWeek.Monday : firstDow;
            // Runs the IsAbbreviated setter, which fills dayNames; GetDayName depends on this,
            // since dayNames starts out null.
            this.IsAbbreviated = view.DayOfWeekHeaderFormat;
            this.isAlternateMonth = isAlternateMonth;
			this.section508Compliant = view.Section508Compliant;
        }
 
        internal bool HasWeekNumbers    {get { return hasWeekNumbers; }}
        internal bool IsCompressedWeekend    {get { return isCompressedWeekend; }}
        internal bool IsAlternate    {get { return isAlternateMonth; }}
        internal DayOfWeek FirstDayOfWeek    {get { return firstDow; }}
        // {Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday}
        internal DayNameFormat IsAbbreviated {
            get { return nameBrevity; }
            set {
                // Starts from the culture's full day names, indexed like DayOfWeek with Sunday at
                // 0; this is what is kept for any format other than the two letter formats and
                // Short.
                this.dayNames = View.CultureInfoResolved.DateTimeFormat.DayNames;

                // For the letter formats the number of characters kept is the enum's integer value
                // minus one, so this depends on those enum values staying as they are.
                if (value == DayNameFormat.FirstLetter ||
                    value == DayNameFormat.  FirstTwoLetters)
                {
                    int charCount = (int) value - 1;
                    string[] cutDown = new string[7];
                    for (int i=0; i < 7; i++) {
                        cutDown[i] = dayNames[i].Substring(0, charCount);
                    }
                    this.dayNames = cutDown;
                }
                else if (value == DayNameFormat.Short) {
                    this.dayNames = this.View
                        .CultureInfoResolved.DateTimeFormat.AbbreviatedDayNames;
                }

                nameBrevity = value;
            }
        }
        // return name string for DOW constant
        internal string GetDayName(DayOfWeek dow)
        {
            // Values outside 0 to 6 return an empty string instead of indexing past the array.
            int dowRaw = (int) dow;
            if (dowRaw >= 0  &&  dowRaw < 7) {
                // With a compressed weekend, Saturday returns both names joined with a slash, for
                // example "Sat/Sun" with short names, and Sunday returns empty, so the shared
                // column shows one combined header.
                if ((dowRaw == 0 || dowRaw == 6) && this.isCompressedWeekend) {
                    return dowRaw == 6
                        ? string.Format("{0}/{1}", dayNames[(int) DayOfWeek.Saturday], dayNames[(int) DayOfWeek.Sunday])
                        : string.Empty;
                }
                else {
                    return dayNames[dowRaw];
                }
            }
            else {
                return string.Empty;
            }
        }

		internal bool Section508Compliant
		{
			get{ return section508Compliant; }
		}
    }


    /// <summary>
    /// Render context for a week at a time, in month views
    /// </summary>
    internal class MonthWeekRenderContext : DayOrientedScheduleViewRenderContext
    {
        private DateTime firstDate;
        private DateTime firstVisibleOfMonthView;
        private bool isWeekendCompressed;
        private bool isAlternate;
        private bool showWeekNumbers;

        private int monthNumber;
        private int weekNumber;
        private bool isFirstWeek;

		private bool section508Compliant;

        /// <summary>
        /// Context for one week row of a month view; it receives the month's shared activities and
        /// hands them to each day it creates.
        /// </summary>
        internal MonthWeekRenderContext(WebMonthView view,
            WebScheduleInfo info,
            WebMonthViewRenderer renderer,
            StyleContext ctxt,
            DateTime firstDateOfWeek,
            int monthNumber,
            bool isAlternate,
            ActivityProxy[] activities,
            bool isFirstWeek) : base(view, info, renderer, ctxt)
        {
            this.firstDate = firstDateOfWeek;
            // Reads FirstVisibleDay's Value, so the view must already have a first visible day
            // when a week is built.
            this.firstVisibleOfMonthView = view.FirstVisibleDay.Value.Date;
            this.isWeekendCompressed = view.WeekendDisplayFormat == WeekendDisplayFormat.Compressed;
            this.showWeekNumbers = view.WeekNumbersVisible;
            this.isAlternate = isAlternate;

            this.monthNumber = monthNumber;
            // The week number comes from the schedule info using the week's first date.
            this.weekNumber = info.GetWeekNumberForDate(new SmartDate(this.firstDate));
            this.activities = activities;
            this.isFirstWeek = isFirstWeek;
			this.section508Compliant = view.Section508Compliant;
        }

        /// <summary>
        /// Half-open range: a week starting on day D covers D up to but not including D+7, so
        /// exactly seven days match.
        /// </summary>
        private bool IsDateInRange(DateTime candidate)
        {
            return candidate >= this.firstDate  &&
                candidate < this.firstDate.AddDays(7);
        }

        /// <summary>
        /// Returns null for a date outside this week; otherwise, builds a day context whose
        /// activities are already filtered for that date.
        /// </summary>
        internal MonthDayRenderContext GetMonthDayRenderContext(DateTime date)
        {
            if (!IsDateInRange(date)) {
                return null;
            }

            // This value goes into the day constructor's isFirstDay parameter, while the literal
            // false before monthNumber fills its isDayMajor parameter.
            bool isDayMajor = date.Day == 1;
            // Compares only day and month, not the year, against the month view's first visible
            // day.
            bool isFirstVisibleDayOfMonth =
                date.Day == this.firstVisibleOfMonthView.Day &&
                date.Month == this.firstVisibleOfMonthView.Month;

            MonthDayRenderContext mc = new MonthDayRenderContext(
                this.View as WebMonthView,
                this.ScheduleInfo,
                this.Renderer as WebMonthViewRenderer,
                this.StyleContext,
                date,
                false,
                this.monthNumber,
                isDayMajor,
                isFirstVisibleDayOfMonth,
                this.isWeekendCompressed);

            // Each day filters the same shared array, so an activity spanning several days can
            // appear in more than one day.
            mc.SetActivities(this.activities, date);
            return mc;
        }


        //---------------------------< Properties >--------------------------------


        internal int DaysPerWeek
        {
            // A compressed weekend puts Saturday and Sunday in one cell, so the row has 6 cells
            // instead of 7.
            get {
                return isWeekendCompressed ? 6 : 7;
            }
        }

        internal DayOfWeek FirstDayOfWeek    {get{ return firstDate.DayOfWeek; }}

        internal int WeekNumber {get{ return weekNumber; }}


        internal bool HasWeekNumbers         {get{ return showWeekNumbers; }}
        internal bool IsWeekendCompressed    {get{ return isWeekendCompressed; }}
        internal bool IsAlternateMonth       {get{ return isAlternate; }}


        internal DateTime FirstDate      {get{ return firstDate; }}
        internal bool IsFirstWeek              {get{ return isFirstWeek; }}
		internal bool Section508Compliant
		{
			get{ return section508Compliant; }
		}
    }


    /// <summary>
    /// renders a day header and day-view's worth of activities
    /// the activities are filtered in SetActivities
    /// </summary>
    internal class MonthDayRenderContext : DayOrientedScheduleViewRenderContext
    {
        private DateTime date;
        private string dayNumberFormat;
        private bool isFirstVisibleDayOfMonth;
        private bool isDayMajor;
        private bool isActiveMonth;
        private bool isWeekendCompressed;
        private DateTime adjustedToday;
        private bool isToday;

        /// <summary>
        /// Context for one day cell of a month view. It picks the format for the header number and
        /// flags whether the day is in the displayed month and whether it is today.
        /// </summary>
        internal MonthDayRenderContext(WebMonthView view,
            WebScheduleInfo info,
            WebMonthViewRenderer renderer,
            StyleContext ctxt,
            DateTime date,
            bool isDayMajor,
            int monthNumber,
            bool isFirstDay,
            bool isFirstVisibleDay,
            bool isWeekendCompressed) : base(view, info, renderer, ctxt)
        {
            this.isFirstVisibleDayOfMonth = isFirstVisibleDay;
            // The first visible day and the 1st of any month use the first-day format, which adds
            // the month; every other day uses the plain day format.
            if (isFirstVisibleDay || date.Date.Day == 1)
            {
                this.dayNumberFormat = this.FirstDayHeaderFormatStringResolved;
            }
            else
            {
                this.dayNumberFormat = this.DayHeaderFormatStringResolved;
            }

            this.date = date.Date;
            this.isDayMajor = isDayMajor;
            // Days from the previous or next month that fill out the grid get false here because
            // their month differs from monthNumber.
            this.isActiveMonth = this.date.Month == monthNumber;
            this.isWeekendCompressed = isWeekendCompressed;
            // Today is taken from the schedule's time zone, not the server clock; reading Value
            // assumes TimeZoneToday is set.
            this.adjustedToday = this.ScheduleInfo.TimeZoneToday.Value;
            this.isToday = this.adjustedToday == this.date;
        }

		internal bool IsToday			{get{ return isToday; }}
        internal DateTime Date          {get{ return date; }}

        // convert date to string based on supplied format
        // translation of date will use the current ScheduleInfo
        internal string DayNumber
        {
            get
            {
                string dayAsComputed
                    = this.date.ToString(this.dayNumberFormat,
                        this.View.CultureInfoResolved);
                return WebScheduleInfo.ToInnerText(dayAsComputed,false);
            }
        }
        internal bool IsActiveMonth     {get{ return isActiveMonth; }}
        internal bool IsFirstVisibleDayOfMonth   {get{ return isFirstVisibleDayOfMonth; }}

        /// <summary>
        /// Returns the first-day format when the day is the 1st or the first visible day, and the
        /// plain day format otherwise; the view and firstOfYear arguments do not affect the result.
        /// </summary>
        protected virtual string InitDateFormatString(DayOrientedScheduleView view,
            bool firstVisible, bool firstDay, bool firstOfYear)
        {
            if (!firstDay && !firstVisible) {
                return this.DayHeaderFormatStringResolved;
            }
            else {
                return this.FirstDayHeaderFormatStringResolved;
            }
        }

        /// <summary>
        /// Keeps the activities to show in this cell. Like the week version, date must be a
        /// midnight value, but the all-day rules here also keep single-day all-day events.
        /// </summary>
        internal void SetActivities(ActivityProxy[] activities, DateTime date)
        {
            DateTime dayEnd = date.AddDays(1).AddSeconds(-1);
            // dayStart is one second past midnight, so "Start.Date < dayStart" holds for events
            // starting on this date or earlier.
            DateTime dayStart = date.AddSeconds(1);
            ArrayList visible = new ArrayList();

            for (int i=0; i < activities.Length; i++)
            {
                ActivityProxy apt = activities[i];
                if (apt.AllDayEvent)
				{
					// All-day event starting today and ending on a later date: kept, as in the
					// week view.
					if (apt.Start.Date == date && apt.End.Date > dayEnd)
						visible.Add(apt);
					else
					{
						// Every remaining all-day event that starts today or earlier is tested by
						// the three cases below.
						if (apt.Start.Date < dayStart)
						{
							// Ends later today with at least one minute of time: kept. An event
							// ending at midnight today gets zero minutes and is left out, so an
							// event from D to D+1 00:00 does not show on D+1.
							if (apt.End.Date == dayEnd.Date && apt.End.TimeOfDay.TotalMinutes >= 1)
								visible.Add(apt);
							else if (apt.End.Date >= dayEnd)
								visible.Add(apt);
							else if (apt.Start.Date == date)
							{
								// An all-day event that starts and ends today is kept here; the
								// week view's filter has no such case.
								if (apt.End.Date < dayEnd)
									visible.Add(apt);
							}
						}
					}
				}
                else if (apt.Start.Date == date)
                    visible.Add(apt);
            }

            this.activities = visible.ToArray(typeof(ActivityProxy)) as ActivityProxy[];
        }

        internal bool IsWeekendCompressed
        {
            get {return this.isWeekendCompressed;}
        }

        internal string FirstDayHeaderFormatStringResolved
        {
            get
            {
                // Reads the format string that MonthRenderContext's constructor stores on the
                // view, so a MonthRenderContext must be built before any day context or this reads
                // whatever the field held before.
                return (string) ((WebMonthView) this.View).cachedFirstDayNumberFmtStr;
            }
        }
    }


    /// <summary>
    /// responsible for rendering an entire month and its days,
    /// optionally rendering the activities for those days
    /// </summary>
    internal class MonthRenderContext : DayOrientedScheduleViewRenderContext
    {
        private DateTime firstVisibleDate;
        private int monthNumber;
        private bool isAlternateMonth;
        private bool showDow;

        const int DAYS_PER_WEEK = 7;
        const int WKS_PER_MONTH = 6;

        /// <summary>
        /// Root context for a month view: it loads the activities once and hands out the
        /// day-of-week header context and the six week contexts.
        /// </summary>
        internal MonthRenderContext( WebMonthView view,
            WebScheduleInfo info,
            WebMonthViewRenderer renderer,
            StyleContext ctxt) : base(view, info, renderer, ctxt)
        {
            // The first visible day is usually in the previous month, since the grid starts on a
            // week boundary.
            this.firstVisibleDate = view.FirstVisibleDay.Date.Value;
            // Takes the month after the first visible date's month, wrapping December to January:
            // a first visible date in November gives 11 % 12 + 1 = 12, one in December gives 1.
            this.monthNumber = this.firstVisibleDate.Month % 12 + 1;
            this.isAlternateMonth = view.IsAlternateMonth(this.monthNumber);
            this.showDow = view.DayOfWeekHeadersVisible;
            // Loads the activities once for the whole grid starting at the first visible date;
            // every week and day context gets this same array.
            this.activities = this.InitActivities(this.firstVisibleDate, info);

            // Caches the first-day header format on the view for MonthDayRenderContext; an empty
            // setting falls back to the culture's month-and-day format from MiddleMonthDayNoComma.
            view.cachedFirstDayNumberFmtStr = view.FirstDayHeaderFormatString;
            if (view.cachedFirstDayNumberFmtStr.Length == 0)
            {
                view.cachedFirstDayNumberFmtStr = WebScheduleInfo.MiddleMonthDayNoComma(
                    this.View.CultureInfoResolved);
            }
        }


        /// <summary>
        /// The grid always holds 7 × 6 = 42 days, whatever the month's length.
        /// </summary>
        protected override int DaysInView
        {
            get
            {
                return DAYS_PER_WEEK * WKS_PER_MONTH;		// the width of a month
            }
        }

        internal DowRenderContext GetDayOfWeekRenderContext()
        {
            // Returns null when the view hides day-of-week headers, so callers must check before
            // use.
            if (showDow) {
                return new DowRenderContext(
                    this.View as WebMonthView,
                    this.ScheduleInfo,
                    this.Renderer as WebMonthViewRenderer,
                    this.StyleContext,
                    this.firstVisibleDate.DayOfWeek,
                    this.isAlternateMonth);
            }
            else {
                return null;
            }
        }

        internal MonthWeekRenderContext GetMonthWeekRenderContext(int weekNumber)
        {
            // Weeks are numbered 1 to 6; anything else returns null.
            if (weekNumber < 1 || weekNumber > WKS_PER_MONTH) {
                return null;
            }
            else
            {
                // Week n starts 7 × (n − 1) days after the first visible date, so week 3 starts 14
                // days in.
                DateTime firstDate = this.firstVisibleDate.AddDays(DAYS_PER_WEEK * (weekNumber - 1));
                // Only week 1 is marked as the first week; every week gets the month's shared
                // activities.
                MonthWeekRenderContext mc = new MonthWeekRenderContext(
                    this.View as WebMonthView,
                    this.ScheduleInfo,
                    this.Renderer as WebMonthViewRenderer,
                    this.StyleContext,
                    firstDate,
                    this.monthNumber,
                    this.isAlternateMonth,
                    this.Activities,
                    weekNumber == 1);

                return mc;
            }
        }


        //---------------------------< Properties >--------------------------------
        internal DateTime FirstVisibleDay    {get{ return firstVisibleDate; }}
        internal bool IsAlternate          {get{ return isAlternateMonth; }}
        internal int  Month                {get{ return this.monthNumber; }}
    }

	/// <summary>
	/// UI Element that represents a CalendarAppointment object
	/// </summary>
	internal class AllDayUIElement : AppointmentUIElement
	{
		/// <summary>
		/// Kept here so IsAllDay can read the context; the base class also receives it.
		/// </summary>
		private DayOrientedScheduleViewRenderContext rc = null;

		internal AllDayUIElement( DayOrientedScheduleViewRenderContext rc,
			ActivityProxy appointment,
			out IUIHierarchyNode node) : base( rc, appointment, out node )
		{
			this.rc = rc;
		}

		/// <summary>
		/// Reports all-day styling from the context's ShowAllDayEventStyle rather than from the
		/// activity's own AllDayEvent flag, so every element built with the same context gets the
		/// same answer.
		/// </summary>
		protected override bool IsAllDay
		{
			get
			{
				return this.rc.ShowAllDayEventStyle;
			}
		}
	}
    #endregion
}
