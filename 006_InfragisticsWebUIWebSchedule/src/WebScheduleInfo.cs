using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Xml;
using Infragistics.WebUI.Data;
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
		/// The provider that loads the activities and resources and stores the changes.
		/// </summary>
		[Browsable(false)]
		public WebScheduleDataProviderBase DataProvider { get; set; }

		public event CancelableActivityEventHandler ActivityAdding;
		public event CancelableActivityEventHandler ActivityUpdating;
		public event CancelableActivityEventHandler ActivityDeleting;

		protected override SmartRenderer CreateRenderer()
		{
			return new WebScheduleRendererBase(this, WebAgent);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (DataProvider != null && !IsDesignMode)
				DataProvider.Fetch(this);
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
	}
}
