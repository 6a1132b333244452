using System;
using System.Collections;
using Infragistics.WebUI.WebSchedule.Html;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Summary description for DayOrientedScheduleViewRenderContext.
	/// </summary>
	internal class DayOrientedScheduleViewRenderContext : WebScheduleViewRenderContext
	{

		// Keep track of the active date
		//
		private DateTime activeDate;

		// Keep track of the activities that need to be displayed
		protected ActivityProxy[] activities;
		
		/// <summary>
		/// Copied from info.AllowAllDayEvents when the context is built. Later changes to that
		/// setting are not seen by this context.
		/// </summary>
		private bool showAllDayDifferently;
		private string cachedDayNumberFmtStr;

		/// <summary>
		/// When the context is built, it sets the active date, writes the time label pattern into
		/// the view's fields, and caches the day header format.
		/// </summary>
		public DayOrientedScheduleViewRenderContext(DayOrientedScheduleView view, WebScheduleInfo info, DayOrientedScheduleViewRenderer renderer, StyleContext ctxt) : base(view, info, renderer, ctxt)
		{
			if (!this.View.IsDesignMode)
			{
				// A null active day leaves the active date at DateTime.MinValue. Otherwise the UTC
				// day is converted to the schedule's time zone and only the date part is kept.
				if (null == view.WebScheduleInfo.ActiveDayUtc)
					this.activeDate = DateTime.MinValue;
				else
				this.activeDate = view.WebScheduleInfo.ConvertUtcToTimeZoneTime( view.WebScheduleInfo.ActiveDayUtc ).Date.Value;
			}
			else
			{
				DateTime today = DateTime.Today;
				// In design mode the active day is the 15th of the current month, or the 8th when
				// today is the 15th. This keeps the active day apart from today so both styles
				// show.
				this.activeDate = new DateTime(today.Year, today.Month, (today.Day == 15) ? 8 : 15);
			}
	
			// The view's time pattern is written directly here, so it reflects this context's
			// setup each time one is built.
			view.timePatternToLower = false;
			view.timePattern = view.TimeLabelFormatString;

			if (view.timePattern.Length == 0) 
			{
				view.InitTimePattern(TimeDisplayFormat.Default);
			}

			this.showAllDayDifferently = info.AllowAllDayEvents;

			// Cache the day header format so it isn't looked up repeatedly
			//
			this.cachedDayNumberFmtStr = view.DayHeaderFormatString;
			// The default format " d" begins with a space, so it is a custom format string that
			// shows the day number without leading zero.
			if (cachedDayNumberFmtStr.Length == 0)
				cachedDayNumberFmtStr = " d";
		}

		#region Member Variable Encapsulation

		/// <summary>
		/// The month view being rendered: these contexts lay out the days of a month.
		/// </summary>
		internal new WebMonthView View
		{
			get { return base.View as WebMonthView; }
		}

		internal ActivityProxy[] Activities
		{
			get { return this.activities; }
		}

		// Keep track of the active date
		//
		internal DateTime ActiveDate
		{
			get
			{
				return this.activeDate;
			}
		}

		#endregion Member Variable Encapsulation'


		#region DucktypedProperties

		/// <summary>
		/// Derived contexts must override this. With 0, InitActivities collects no real
		/// appointments.
		/// </summary>
		protected virtual int DaysInView
		{
			get
			{
				return 0;
			}
		}

		internal bool ShowAllDayEventStyle
		{
			get
			{
				return this.showAllDayDifferently;
			}
		}

		#endregion //DucktypedProperties

		#region Misc

		// Get all the activities up front
		protected virtual ActivityProxy[] InitActivities(DateTime firstDate, WebScheduleInfo info)
		{
			// The loop runs once per day in the view, counting dov down to zero.
			int dov = this.DaysInView;
			DateTime currentDate = firstDate;

			ArrayList activities = new ArrayList();
			ArrayList seen = new ArrayList();

			// go through each day
			while ((dov = dov - 1) >= 0)
			{
				// get all the appointments in the day
				SmartDate dt =new SmartDate(currentDate);

				// Only appointments for the active resource are collected.
				AppointmentsSubsetCollection activitiesForDate = info.GetAppointmentsForDate( info.ActiveResource, dt );

				// now loop through all the appointments
				if(activitiesForDate != null)
				{
					for (int i = 0, size = activitiesForDate.Count; i < size; i++)
					{
						// add the activity to the sink
						Activity activity = activitiesForDate[i];

						// if the activity isn't visible, skip it
						if (!activity.Visible)
							continue;

						// construct an activity proxy out of this activity
						ActivityProxy _Appt = new ActivityProxy
							(
							activity.StartDateTime.Value,
							activity.EndDateTime.Value,
							activity is Appointment ? ((Appointment)activity).Subject : string.Empty,
							activity is Appointment ? (((Appointment)activity).EnableReminderResolved && ((Appointment)activity).Status != ActivityStatus.Expired) : false,
							false,
							false,
							activity.IsSelected,
							activity.IsMultiDay || activity.AllDayEvent,
							activity.DataKey,
							activity.HasStyle ? activity.Style : null,
							activity is Appointment ? ((Appointment)activity).Location : string.Empty,
							activity is Appointment ? ((Appointment)activity).Description : string.Empty,

							activity.ShowTimeAs,
							activity.Kind,
							activity.Recurrence,
							activity.PreviousOccurrence,
							activity.NextOccurrence
							);

						// The proxy holds copies of the activity's values and additionally also the ResourceKey.
						//
						_Appt.ResourceKey = activity is Appointment ? ((Appointment)activity).ResourceKey : string.Empty;

						// An activity that spans several days is returned for each of those days.
						// Only its first occurrence is kept, so each activity appears once, in
						// order of its first day.
						if (seen.Contains(activity) == false)
						{
							seen.Add(activity);
							activities.Add(_Appt);
						}
					}
				}

				currentDate = currentDate.AddDays(1);
			} // end of day iteration

			// Display some sample appointments and the all day event in design-time.
			//
			if ( View.IsDesignMode )
			{
				Appointment appt = new Appointment( info );
				
				SmartDate today = new SmartDate( DateTime.Today );
				string allDayEventLabel		= SR.GetString( "LD_DayOrientedScheduleView_DesignTimeDemo_AllDayEventLabel"	);
				string appointmentLabel		= SR.GetString( "LD_DayOrientedScheduleView_DesignTimeDemo_AppointmentLabel"	);
				string locationLabel		= SR.GetString( "LD_DayOrientedScheduleView_DesignTimeDemo_LocationLabel"		);
				string subjectLabel			= SR.GetString( "LD_DayOrientedScheduleView_DesignTimeDemo_SubjectLabel"		);

				// The sample all-day item is moved a week away from today. This keeps it in the
				// same month, since the 1st–14th gives the 8th–21st and the 15th–31st gives the
				// 8th–24th.
				if ( today.Day < 15 )
					today = today.AddDays( 7 );
				else
					today = today.AddDays( -7 );

				// start/end dates of design mode demo items are utc
				//
				appt.StartDateTimeUtc = today;
				appt.EndDateTimeUtc = today.AddDays( 1 );
				ActivityProxy tmp = new ActivityProxy( appt.StartDateTimeUtc.Value, appt.EndDateTimeUtc.Value
					, allDayEventLabel
					, true, false, false, false, true
					, appt.DataKey
					, null
					, locationLabel
					, subjectLabel
					, appt.ShowTimeAs
					, appt.Kind, appt.Recurrence, appt.PreviousOccurrence, appt.NextOccurrence
					);

				tmp.ResourceKey = appt.ResourceKey;

				activities.Add( tmp );

				// The sample timed appointment stays on today, from 12:00 to 13:00.
				appt.StartDateTimeUtc = new SmartDate( DateTime.Today ).AddHours( 12 );
				appt.EndDateTimeUtc = new SmartDate( DateTime.Today ).AddHours( 13 );
				tmp = new ActivityProxy( appt.StartDateTimeUtc.Value, appt.EndDateTimeUtc.Value
					, appointmentLabel
					, 
					true, false, false, false, false
					, appt.DataKey
					, null
					, locationLabel
					, subjectLabel
					, appt.ShowTimeAs
					, appt.Kind, appt.Recurrence, appt.PreviousOccurrence, appt.NextOccurrence
					);

				tmp.ResourceKey = appt.ResourceKey;

				activities.Add( tmp );
			}

			return (ActivityProxy[])activities.ToArray( typeof( ActivityProxy ) );
		}
		#endregion

		#region Indexer and Count props

		public ActivityProxy this[int index]
		{
			get
			{
				// An index out of range, or a context with no activities, returns null rather than
				// throwing.
				if (index >= 0 && index < this.Count)
					return (ActivityProxy)this.activities[index];

				return null;
			}
		}

		public int Count
		{
			get
			{
				return this.activities != null ? this.activities.Length : 0;
			}
		}
		#endregion

		// Gives access to the cached day header format string
		internal string DayHeaderFormatStringResolved{
				get { return this.cachedDayNumberFmtStr; }
		}
	}

}
