using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Xml;
using Infragistics.WebUI.Data;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;
using FirstDayOfWeek = System.Web.UI.WebControls.FirstDayOfWeek;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// The component every schedule view reads its activities, resources and settings from. A
	/// data provider fills it and stores what the views add, change and remove.
	/// </summary>
	public class WebScheduleInfo : SmartWebControl
	{
		private ActivitiesCollection activities;
		private ResourcesCollection resources;
		private ResourcesCollection visibleResources;
		private FrameInterval frameInterval;

		public WebScheduleInfo()
		{
			activities = new ActivitiesCollection(this);
			resources = new ResourcesCollection(this);
			visibleResources = new ResourcesCollection(this);
		}

		[Browsable(false)]
		public ActivitiesCollection Activities { get { return activities; } }

		[Browsable(false)]
		public ResourcesCollection Resources { get { return resources; } }

		[Browsable(false)]
		public ResourcesCollection VisibleResources { get { return visibleResources; } }

		/// <summary>
		/// The day the views show, in UTC; today in the schedule's time zone while none is set.
		/// A change tells the views that follow the active day.
		/// </summary>
		public SmartDate ActiveDayUtc
		{
			get { return GetValue("ActiveDayUtc", UtcToday); }
			set
			{
				if (value == ActiveDayUtc)
					return;
				SetValue("ActiveDayUtc", value);
				if (InternalActiveDayChanged != null)
					InternalActiveDayChanged(this, new ActiveDayChangedEventArgs(value));
			}
		}

		/// <summary>
		/// The days whose activities the views show; the views set it before they render.
		/// </summary>
		public FrameInterval FrameInterval
		{
			get
			{
				if (frameInterval == null)
				{
					SmartDate day = ConvertUtcToTimeZoneTime(ActiveDayUtc).Date;
					frameInterval = new FrameInterval(this, day, day.AddDays(1));
				}
				return frameInterval;
			}
		}

		public event FrameIntervalChangingEventHandler FrameIntervalChanging;
		internal event ActiveDayChangedEventHandler InternalActiveDayChanged;

		internal int AppointmentsVersion;

		/// <summary>
		/// The provider that loads the activities and resources and stores the changes.
		/// </summary>
		[Browsable(false)]
		public WebScheduleDataProviderBase DataProvider { get; set; }

		public event CancelableActivityEventHandler ActivityAdding;
		public event CancelableActivityEventHandler ActivityUpdating;
		public event CancelableActivityEventHandler ActivityDeleting;

		protected override SmartRenderer CreateRenderer()
		{
			return new WebScheduleInfoRenderer(this, WebAgent);
		}

		/// <summary>
		/// Writes the dialogs that open activities and reminders, the client script with the
		/// schedule's settings and activities, and the field the client posts its changes in.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			base.RenderContents(writer);
			EnsureRenderer();
			if (IsDesignMode)
			{
				renderer.RenderContents(writer);
				return;
			}
			RegisterScriptBlock(renderer.RenderControlScript("WebScheduleInfo").ToString(), true, writer);
			renderer.RenderPostDataField(writer);
		}

		/// <summary>
		/// The dialogs the client opens to edit an activity and to show the reminders.
		/// </summary>
		internal readonly Infragistics.WebUI.WebDialog.WebDialogActivator appointmentActivator = new Infragistics.WebUI.WebDialog.WebDialogActivator();
		internal readonly Infragistics.WebUI.WebDialog.WebDialogActivator reminderActivator = new Infragistics.WebUI.WebDialog.WebDialogActivator();

		protected override void CreateChildControls()
		{
			appointmentActivator.ID = ID + "_AppointmentDialog";
			reminderActivator.ID = ID + "_ReminderDialog";
			Controls.Add(appointmentActivator);
			Controls.Add(reminderActivator);
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			EnsureChildControls();
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public WebScheduleInfoClientEvents ClientEvents
		{
			get
			{
				WebScheduleInfoClientEvents clientEvents = GetSubObject(ClientEventsId) as WebScheduleInfoClientEvents;
				if (clientEvents == null)
				{
					clientEvents = new WebScheduleInfoClientEvents(this, IsTrackingViewState);
					SetSubObject(ClientEventsId, clientEvents);
				}
				return clientEvents;
			}
		}

		protected override IStateManager CreateSubObject(string typeID)
		{
			return typeID == ClientEventsId ? ClientEvents : base.CreateSubObject(typeID);
		}

		/// <summary>
		/// Whether the page handles a change of the active day, so the client posts it back.
		/// </summary>
		internal bool ActiveDayEventsRegistered()
		{
			return InternalActiveDayChanged != null;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (DataProvider != null && !IsDesignMode)
				DataProvider.Fetch(this);
			_webScheduleInitialized = true;
		}

		/// <summary>
		/// A view posts the day it moved to as the ActiveDayUtc attribute of its schedule info's
		/// control state (UTC, sortable form).
		/// </summary>
		protected override void OnLoadPostControlState(XmlNode xmlNode, object targetObject, ArrayList eventList)
		{
			XmlAttribute day = xmlNode.Attributes == null ? null : xmlNode.Attributes["ActiveDayUtc"];
			if (day != null)
				ActiveDayUtc = new SmartDate(DateTime.Parse(day.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));
			base.OnLoadPostControlState(xmlNode, targetObject, eventList);
		}

		/// <summary>
		/// A view posts each change as a state item: Add, Update or Delete, with the activity's
		/// Key and, for Add and Update, its Subject, Start (UTC, sortable form), Duration (minutes)
		/// and ResourceKey.
		/// </summary>
		protected override void OnLoadPostStateItem(XmlNode xmlNode, ArrayList eventList)
		{
			eventList.Add(xmlNode);
		}

		public override void OnRaisePostDataChangedEvent(ArrayList eventList)
		{
			if (eventList == null)
				return;
			foreach (XmlNode node in eventList)
			{
				XmlAttribute key = node.Attributes["Key"];
				Activity activity = node.Name == "Add" ? new Appointment(this) : FindActivity(key == null ? null : key.Value);
				if (activity == null)
					continue;
				if (node.Name != "Delete")
					ReadActivity(node, activity, key);
				CancelableActivityEventHandler handler = node.Name == "Add" ? ActivityAdding : node.Name == "Update" ? ActivityUpdating : node.Name == "Delete" ? ActivityDeleting : null;
				CancelableActivityEventArgs args = new CancelableActivityEventArgs(activity, ID);
				if (handler != null)
					handler(this, args);
				if (args.Cancel)
					continue;
				switch (node.Name)
				{
					case "Add":
						activities.Add(activity);
						if (DataProvider != null) DataProvider.AddActivity(activity);
						break;
					case "Update":
						if (DataProvider != null) DataProvider.UpdateActivity(activity);
						break;
					case "Delete":
						activities.Remove(activity);
						if (DataProvider != null) DataProvider.RemoveActivity(activity);
						break;
				}
			}
		}

		private Activity FindActivity(string key)
		{
			foreach (Activity activity in activities)
				if (activity.DataKey != null && activity.DataKey.ToString() == key)
					return activity;
			return null;
		}

		private static void ReadActivity(XmlNode node, Activity activity, XmlAttribute key)
		{
			if (key != null)
				activity.DataKey = key.Value;
			XmlAttribute a = node.Attributes["Subject"];
			if (a != null && activity is Appointment)
				((Appointment)activity).Subject = a.Value;
			a = node.Attributes["Start"];
			if (a != null)
				activity.StartDateTimeUtc = new SmartDate(DateTime.Parse(a.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));
			a = node.Attributes["Duration"];
			if (a != null)
				activity.Duration = TimeSpan.FromMinutes(double.Parse(a.Value, CultureInfo.InvariantCulture));
			a = node.Attributes["ResourceKey"];
			if (a != null)
				activity.ResourceKey = a.Value;
		}

		/// <summary>
		/// Goes up whenever an activity's times change.
		/// </summary>
		internal int Version;

		private readonly ArrayList recurrences = new ArrayList();

		/// <summary>
		/// The recurrences of the schedule's recurring activities.
		/// </summary>
		[Browsable(false)]
		public ArrayList Recurrences { get { return recurrences; } }

		internal void AddRecurrence(Recurrence recurrence)
		{
			if (!recurrences.Contains(recurrence))
				recurrences.Add(recurrence);
		}

		/// <summary>
		/// The offset of the schedule's time zone from UTC; the server's when not set.
		/// </summary>
		public TimeSpan TimeZoneOffset
		{
			get { return (TimeSpan)GetValue("TimeZoneOffset", (object)TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now)); }
			set { SetValue("TimeZoneOffset", value); }
		}

		internal TimeSpan TimeZoneOffsetResolved()
		{
			return TimeZoneOffset;
		}

		public SmartDate ConvertUtcToTimeZoneTime(SmartDate utc)
		{
			return utc == null || utc.IsEmpty ? utc : utc.Add(TimeZoneOffsetResolved());
		}

		public SmartDate ConvertTimeZoneTimeToUtc(SmartDate time)
		{
			return time == null || time.IsEmpty ? time : time.Add(-TimeZoneOffsetResolved());
		}

		public SmartDate UtcNow { get { return new SmartDate(DateTime.UtcNow); } }

		public SmartDate UtcToday { get { return ConvertTimeZoneTimeToUtc(TimeZoneToday); } }

		public SmartDate TimeZoneNow { get { return ConvertUtcToTimeZoneTime(UtcNow); } }

		public SmartDate TimeZoneToday { get { return TimeZoneNow.Date; } }

		/// <summary>
		/// The resource whose activities the views show.
		/// </summary>
		[Browsable(false)]
		public Resource ActiveResource
		{
			get
			{
				Resource resource = ActiveResourceName.Length > 0 ? resources.GetResourceFromName(ActiveResourceName) : null;
				return resource != null ? resource : resources.UnassignedResource;
			}
		}

		[DefaultValue("")]
		public string ActiveResourceName
		{
			get { return GetValue("ActiveResourceName", string.Empty); }
			set { SetValue("ActiveResourceName", value); }
		}

		/// <summary>
		/// The user whose reminders are shown.
		/// </summary>
		[DefaultValue("")]
		public string LoggedOnUserName
		{
			get { return GetValue("LoggedOnUserName", string.Empty); }
			set { SetValue("LoggedOnUserName", value); }
		}

		[DefaultValue(true)]
		public bool EnableReminders
		{
			get { return GetValue("EnableReminders", true); }
			set { SetValue("EnableReminders", value); }
		}

		[DefaultValue(false)]
		public bool EnableEmailReminders
		{
			get { return GetValue("EnableEmailReminders", false); }
			set { SetValue("EnableEmailReminders", value); }
		}

		/// <summary>
		/// How long before an activity its reminder goes off.
		/// </summary>
		public TimeSpan DefaultReminderInterval
		{
			get { return (TimeSpan)GetValue("DefaultReminderInterval", (object)TimeSpan.FromMinutes(15)); }
			set { SetValue("DefaultReminderInterval", value); }
		}

		/// <summary>
		/// The date with its seconds and milliseconds dropped.
		/// </summary>
		public static SmartDate RemoveSeconds(SmartDate date)
		{
			if (date.IsEmpty)
				return date;
			DateTime d = date.Value;
			return new SmartDate(new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, 0));
		}

		/// <summary>
		/// The time of day of the date, on the first day of the calendar.
		/// </summary>
		public static SmartDate RemoveDate(SmartDate date)
		{
			if (date.IsEmpty)
				return date;
			return new SmartDate(DateTime.MinValue.Add(date.Value.TimeOfDay));
		}

		#region Settings the views read

		[DefaultValue(true)]
		public bool AllowAllDayEvents
		{
			get { return GetValue("AllowAllDayEvents", true); }
			set { SetValue("AllowAllDayEvents", value); }
		}

		/// <summary>
		/// Whether an activity over several days shows as one banner over them.
		/// </summary>
		[DefaultValue(true)]
		public bool EnableMultiDayEventBanner
		{
			get { return GetValue("EnableMultiDayEventBanner", true); }
			set { SetValue("EnableMultiDayEventBanner", value); }
		}

		/// <summary>
		/// Whether such a banner shows arrows to the days it runs on from and to.
		/// </summary>
		[DefaultValue(true)]
		public bool EnableMultiDayEventArrows
		{
			get { return GetValue("EnableMultiDayEventArrows", true); }
			set { SetValue("EnableMultiDayEventArrows", value); }
		}

		/// <summary>
		/// Whether the views show the activities of every resource, not only the active one's.
		/// </summary>
		[DefaultValue(false)]
		public bool EnableMultiResourceView
		{
			get { return GetValue("EnableMultiResourceView", false); }
			set { SetValue("EnableMultiResourceView", value); }
		}

		[DefaultValue(true)]
		public bool EnableMultiResourceCaption
		{
			get { return GetValue("EnableMultiResourceCaption", true); }
			set { SetValue("EnableMultiResourceCaption", value); }
		}

		[DefaultValue(TimeDisplayFormat.Default)]
		public TimeDisplayFormat TimeDisplayFormat
		{
			get { return (TimeDisplayFormat)GetValue("TimeDisplayFormat", (object)TimeDisplayFormat.Default); }
			set { SetValue("TimeDisplayFormat", value); }
		}

		[DefaultValue(FirstDayOfWeek.Default)]
		public FirstDayOfWeek FirstDayOfWeek
		{
			get { return (FirstDayOfWeek)GetValue("FirstDayOfWeek", (object)FirstDayOfWeek.Default); }
			set { SetValue("FirstDayOfWeek", value); }
		}

		/// <summary>
		/// The first day of the week: the one set, else the culture's.
		/// </summary>
		[Browsable(false)]
		public DayOfWeek FirstDayOfWeekResolved
		{
			get
			{
				FirstDayOfWeek first = FirstDayOfWeek;
				return first == FirstDayOfWeek.Default ? CultureInfoResolved.DateTimeFormat.FirstDayOfWeek : (DayOfWeek)first;
			}
		}

		/// <summary>
		/// How the first week of a year is counted.
		/// </summary>
		public CalendarWeekRule WeekRule
		{
			get { return (CalendarWeekRule)GetValue("WeekRule", (object)CultureInfoResolved.DateTimeFormat.CalendarWeekRule); }
			set { SetValue("WeekRule", value); }
		}

		internal readonly SmartDate defaultWorkDayStartTime = RemoveDate(new SmartDate(DateTime.MinValue.AddHours(8)));
		internal readonly SmartDate defaultWorkDayEndTime = RemoveDate(new SmartDate(DateTime.MinValue.AddHours(17)));

		/// <summary>
		/// The time of day the working hours begin.
		/// </summary>
		public SmartDate WorkDayStartTime
		{
			get { return GetValue("WorkDayStartTime", defaultWorkDayStartTime); }
			set { SetValue("WorkDayStartTime", RemoveDate(value)); }
		}

		/// <summary>
		/// The time of day the working hours end.
		/// </summary>
		public SmartDate WorkDayEndTime
		{
			get { return GetValue("WorkDayEndTime", defaultWorkDayEndTime); }
			set { SetValue("WorkDayEndTime", RemoveDate(value)); }
		}

		[Browsable(false)]
		public CultureInfo CultureInfoResolved
		{
			get { return System.Threading.Thread.CurrentThread.CurrentCulture; }
		}

		/// <summary>
		/// The week of the year the date falls in, by the schedule's first day and week rule.
		/// </summary>
		public int GetWeekNumberForDate(SmartDate date)
		{
			return CultureInfoResolved.Calendar.GetWeekOfYear(date.Value, WeekRule, FirstDayOfWeekResolved);
		}

		#endregion

		#region Serving the views

		private ScheduleMatrix matrix;
		private bool frameIntervalRaised;
		internal int _scriptManagerCountrolCount;
		internal bool _webScheduleInitialized;
		private int scriptBlockCount;

		/// <summary>
		/// True while a callback renders only the controls it asks for.
		/// </summary>
		internal bool IsCallBack
		{
			get { return Infragistics.WebUI.Shared.Util.ClientScript.IsInsideOfCallBack; }
		}

		/// <summary>
		/// Called by each view before it renders: the views set the days to show once, and the
		/// resources to show are made visible.
		/// </summary>
		internal void OnPreRenderDependantControl()
		{
			if (frameIntervalRaised)
				return;
			frameIntervalRaised = true;
			if (FrameIntervalChanging != null)
				FrameIntervalChanging(this, new FrameIntervalChangingEventArgs(FrameInterval));
			foreach (Resource resource in resources)
				if (!resource.IsUnassigned && (EnableMultiResourceView || resource == ActiveResource) && visibleResources.GetResourceFromKey(resource.Key) == null)
					visibleResources.Add(resource);
			int index = 0;
			foreach (Resource resource in visibleResources)
				resource.LoopedStyle = EnableMultiResourceView ? ResourceStyles[index++ % ResourceStyles.Length].Value : null;
			Version++;
		}

		/// <summary>
		/// The activities of the resource on the day, recurring ones expanded, or null when it
		/// has none; only days in the frame interval are filled.
		/// </summary>
		public AppointmentsSubsetCollection GetAppointmentsForDate(Resource resource, SmartDate date)
		{
			if (matrix == null)
				matrix = new ScheduleMatrix(this);
			return matrix.GetActivityByResourceAndDate(resource.Key, date);
		}

		/// <summary>
		/// The views' styles are registered after the info's own; the info registers none, so
		/// the views' styles prevail as they are.
		/// </summary>
		internal void PrioritizeCss()
		{
		}

		/// <summary>
		/// Enlists the reminders of the recurring activities again once their occurrences were
		/// laid out anew.
		/// </summary>
		internal void RedoRecurrenceReminders()
		{
			if (reminderList == null || !reminderList.IsMarked)
				return;
			reminderList = null;
			EnlistRecurrenceReminders(recurrences, ReminderList);
		}

		/// <summary>
		/// Registers a view's client script with the page, or writes it out where the page
		/// renders no startup scripts (a callback or an asynchronous postback).
		/// </summary>
		internal void RegisterScriptBlock(string script, bool first, HtmlTextWriter writer)
		{
			string block = Infragistics.WebUI.Shared.Util.ClientScript.RegisterScriptBlock(this, typeof(WebScheduleInfo),
				ClientID + "_script" + scriptBlockCount++, new System.Text.StringBuilder(script), true, first ? 0 : 1);
			if (block.Length > 0)
				writer.Write(block);
		}

		#endregion

		#region Settings and state the client reads

		[DefaultValue(false)]
		public bool EnableSmartCallbacks
		{
			get { return GetValue("EnableSmartCallbacks", false); }
			set { SetValue("EnableSmartCallbacks", value); }
		}

		[DefaultValue(true)]
		public bool EnableRecurringActivities
		{
			get { return GetValue("EnableRecurringActivities", true); }
			set { SetValue("EnableRecurringActivities", value); }
		}

		[DefaultValue(true)]
		public bool EnableProgressIndicator
		{
			get { return GetValue("EnableProgressIndicator", true); }
			set { SetValue("EnableProgressIndicator", value); }
		}

		/// <summary>
		/// How long a snoozed reminder waits before it shows again.
		/// </summary>
		public TimeSpan DefaultSnoozeInterval
		{
			get { return (TimeSpan)GetValue("DefaultSnoozeInterval", (object)TimeSpan.FromMinutes(5)); }
			set { SetValue("DefaultSnoozeInterval", value); }
		}

		/// <summary>
		/// The time format set, else the 24-hour one when the culture writes times so.
		/// </summary>
		internal TimeDisplayFormat TimeDisplayFormatResolved
		{
			get
			{
				TimeDisplayFormat format = TimeDisplayFormat;
				if (format == TimeDisplayFormat.Default && CultureInfoResolved.DateTimeFormat.ShortTimePattern.IndexOf('H') >= 0)
					format = TimeDisplayFormat.Time24Hour;
				return format;
			}
		}

		/// <summary>
		/// How the client follows the active day of the views, and how it keeps the snoozed
		/// reminders; both as the client script numbers them.
		/// </summary>
		internal int ActiveDayClientSynchronization;
		internal int snoozePersistenceType;

		/// <summary>
		/// The first day of the month before the active day's.
		/// </summary>
		internal SmartDate PreviousMonth
		{
			get
			{
				DateTime day = ConvertUtcToTimeZoneTime(ActiveDayUtc).Value;
				return new SmartDate(new DateTime(day.Year, day.Month, 1).AddMonths(-1));
			}
		}

		/// <summary>
		/// The active day the client was last sent.
		/// </summary>
		internal SmartDate LastActiveDate = SmartDate.Empty;

		/// <summary>
		/// The activity the activity dialog opens with after a postback: its key ("-1" for a new
		/// one), the dialog, whether it is an occurrence, its start and the occurrences around it.
		/// </summary>
		internal string AppointmentDialogDataKey = "-1";
		internal string AppointmentDialogID = string.Empty;
		internal bool AppointmentDialogIsOccurrence;
		internal SmartDate AppointmentDialogStartTime = SmartDate.Now;
		internal SmartDate AppointmentDialogPrevOccur = SmartDate.MinValue;
		internal SmartDate AppointmentDialogNextOccur = SmartDate.MinValue;

		private System.Collections.Generic.KeyValuePair<string, Infragistics.WebUI.Shared.Style>[] resourceStyles;

		/// <summary>
		/// The ten styles the resources of a multi-resource view take in turn.
		/// </summary>
		internal System.Collections.Generic.KeyValuePair<string, Infragistics.WebUI.Shared.Style>[] ResourceStyles
		{
			get
			{
				if (resourceStyles == null)
				{
					resourceStyles = new System.Collections.Generic.KeyValuePair<string, Infragistics.WebUI.Shared.Style>[10];
					for (int i = 0; i < resourceStyles.Length; i++)
						resourceStyles[i] = new System.Collections.Generic.KeyValuePair<string, Infragistics.WebUI.Shared.Style>("ResourceStyle" + (i + 1), new Infragistics.WebUI.Shared.Style());
				}
				return resourceStyles;
			}
		}

		private AppointmentsSubsetCollection reminderList;

		/// <summary>
		/// The activities whose reminders the client shows.
		/// </summary>
		internal AppointmentsSubsetCollection ReminderList
		{
			get
			{
				if (reminderList == null)
					reminderList = new AppointmentsSubsetCollection(this);
				return reminderList;
			}
		}

		/// <summary>
		/// The reminders the user snoozed.
		/// </summary>
		internal readonly ArrayList SnoozeList = new ArrayList();

		/// <summary>
		/// Whether the client shows the reminder dialog.
		/// </summary>
		internal bool DisplayReminderDialogResolved()
		{
			return EnableReminders;
		}

		/// <summary>
		/// Adds to the list the next occurrence of each recurrence that is still to come in the
		/// frame interval, and marks the list as holding them.
		/// </summary>
		internal void EnlistRecurrenceReminders(ArrayList recurrences, AppointmentsSubsetCollection list)
		{
			foreach (Recurrence recurrence in recurrences)
			{
				RecurrenceEngine occurrences = RecurrenceEngine.RecurrenceEngineFactory(recurrence, FrameInterval);
				while (occurrences.MoveNext())
				{
					Activity occurrence = (Activity)occurrences.CurrentActivity;
					if (occurrence.Status != ActivityStatus.Deleted && occurrence.StartDateTimeUtc >= UtcNow)
					{
						list.Add(occurrence);
						break;
					}
				}
			}
			list.Mark();
		}

		/// <summary>
		/// The activities of the resource on the day, as GetAppointmentsForDate gives them.
		/// </summary>
		public ActivitiesSubsetCollection GetActivitiesForDate(Resource resource, SmartDate date)
		{
			return GetAppointmentsForDate(resource, date);
		}

		#endregion

		#region Text of the views

		/// <summary>
		/// The text made HTML: encoded, and with its spaces kept from wrapping when asked.
		/// </summary>
		public static string ToInnerText(string text, bool noWrap)
		{
			text = System.Web.HttpUtility.HtmlEncode(text);
			return noWrap ? text.Replace(" ", "&nbsp;") : text;
		}

		/// <summary>
		/// Whether the culture writes Arabic, whose dates put the year first.
		/// </summary>
		public static bool IsArabic(CultureInfo culture)
		{
			return culture.TwoLetterISOLanguageName == "ar";
		}

		private static string NoComma(string pattern)
		{
			return pattern.Replace(",", string.Empty).Trim();
		}

		/// <summary>
		/// The culture's month and year pattern, without commas.
		/// </summary>
		public static string FullMonthYearNoComma(CultureInfo culture)
		{
			return NoComma(culture.DateTimeFormat.YearMonthPattern);
		}

		/// <summary>
		/// The culture's month and day pattern, without commas.
		/// </summary>
		public static string FullMonthDayNoComma(CultureInfo culture)
		{
			return NoComma(culture.DateTimeFormat.MonthDayPattern);
		}

		/// <summary>
		/// The culture's month and day pattern with the month abbreviated, without commas.
		/// </summary>
		public static string MiddleMonthDayNoComma(CultureInfo culture)
		{
			return FullMonthDayNoComma(culture).Replace("MMMM", "MMM");
		}

		/// <summary>
		/// The culture's long date pattern without its year.
		/// </summary>
		public static string LongDatePatternWithNoYear(CultureInfo culture)
		{
			string pattern = System.Text.RegularExpressions.Regex.Replace(culture.DateTimeFormat.LongDatePattern, "[ ,./-]*y+[ ,./-]*", " ");
			return pattern.Trim(' ', ',');
		}

		private static string FormatTimes(string format, WebScheduleViewBase view, string subject, string location, DateTime start, DateTime end, bool showTimes)
		{
			CultureInfo culture = view.CultureInfoResolved;
			string pattern = showTimes ? culture.DateTimeFormat.ShortDatePattern + " " + culture.DateTimeFormat.ShortTimePattern : culture.DateTimeFormat.ShortDatePattern;
			return format.Replace("<START_DATE_TIME>", start.ToString(pattern, culture))
				.Replace("<END_DATE_TIME>", end.ToString(pattern, culture))
				.Replace("<SUBJECT>", subject == null ? string.Empty : subject)
				.Replace("<LOCATION>", location == null ? string.Empty : location);
		}

		/// <summary>
		/// The tooltip of an activity: the format with its placeholders filled, a line break for
		/// each NEW_LINE and no images.
		/// </summary>
		public static string BuildTooltipText(string format, WebScheduleViewBase view, string subject, string location, string description,
			DateTime start, DateTime end, bool showTimes, ShowTimeAs showTimeAs, bool allDay, bool multiDay)
		{
			string text = FormatTimes(format, view, subject, location, start, end, showTimes && !allDay);
			text = text.Replace("<REMINDER_IMAGE>", string.Empty).Replace("<RECURRENCE_IMAGE>", string.Empty).Replace("<VARIANCE_IMAGE>", string.Empty);
			return text.Replace("<NEW_LINE>", "\n").Trim();
		}

		/// <summary>
		/// The text of an activity as pieces: the text before its images, one piece for each
		/// image it shows (the reminder's when asked, the recurrence's for an occurrence, the
		/// variance's for a variance) and the text after them; a single piece when it shows none.
		/// </summary>
		public static string[] BuildText(string format, WebScheduleViewBase view, string subject, string location, string description,
			DateTime start, DateTime end, bool showTimes, bool showReminder, bool lineBreaks, ActivityKind kind, ShowTimeAs showTimeAs, bool allDay)
		{
			string text = FormatTimes(format, view, ToInnerText(subject == null ? string.Empty : subject, false), ToInnerText(location == null ? string.Empty : location, false), start, end, showTimes && !allDay);
			text = text.Replace("<NEW_LINE>", lineBreaks ? "<br/>" : " ");
			string[] parts = System.Text.RegularExpressions.Regex.Split(text, "(<[A-Z]+_IMAGE>)");
			ArrayList images = new ArrayList();
			for (int i = 1; i < parts.Length; i += 2)
			{
				bool shown = parts[i] == "<REMINDER_IMAGE>" ? showReminder
					: parts[i] == "<RECURRENCE_IMAGE>" ? kind == ActivityKind.Occurrence : kind == ActivityKind.Variance;
				if (shown)
					images.Add(i);
				else
					parts[i] = string.Empty;
			}
			if (images.Count == 0)
				return new string[] { string.Concat(parts) };
			int first = (int)images[0], last = (int)images[images.Count - 1];
			ArrayList pieces = new ArrayList();
			pieces.Add(string.Join(string.Empty, parts, 0, first));
			foreach (int i in images)
				pieces.Add(parts[i]);
			pieces.Add(string.Join(string.Empty, parts, last + 1, parts.Length - last - 1));
			return (string[])pieces.ToArray(typeof(string));
		}

		#endregion
	}
}
