using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;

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
		private SmartDate activeDayUtc = SmartDate.Empty;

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
		/// The day the views show, in UTC.
		/// </summary>
		public SmartDate ActiveDayUtc
		{
			get { return activeDayUtc; }
			set { activeDayUtc = value; }
		}

		public FrameInterval FrameInterval { get { return frameInterval; } }

		public event FrameIntervalChangingEventHandler FrameIntervalChanging;
		internal event ActiveDayChangedEventHandler InternalActiveDayChanged;

		internal int AppointmentsVersion;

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
	}
}
