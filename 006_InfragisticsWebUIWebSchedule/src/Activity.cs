namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.ComponentModel.Design;
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;
	
	/// <summary>
	/// Represents the condition or state of the activity. 
	/// </summary>
	
	public enum ActivityStatus
	{
		/// <summary>
		/// A value representing 'Normal' state .
		/// </summary>
		Normal,
		/// <summary>
		/// A value representing 'Expired' state .
		/// </summary>
		Expired,
		/// <summary>
		/// A value representing 'Deleted' state .
		/// </summary>
		Deleted
	}

	/// <summary>
	/// Represents measure of urgency for an Appointment.
	/// </summary>
	
	public enum Importance
	{
		/// <summary>
		/// A value that represents a 'Low' importance.
		/// </summary>
		Low,
		/// <summary>
		/// A value that represents a 'Normal' importance.
		/// </summary>
		Normal,
		/// <summary>
		/// A value that represents a 'High' importance.
		/// </summary>
		High
	}

	/// <summary>
	/// Represents how an appointment is projected in the user's schedule.
	/// </summary>
	
	public enum ShowTimeAs
	{
		/// <summary>
		/// A value that represents 'Busy' state.
		/// </summary>
		Busy,
		/// <summary>
		/// A value that represents 'Free' state.
		/// </summary>
		Free,
		/// <summary>
		/// A value that represents 'Out of Office' state.
		/// </summary>
		Out,
		/// <summary>
		/// A value that represents 'Tentative Busy' state.
		/// </summary>
		Tentative
	}
		
	/// <summary>
	/// Summary description for Activity.
	/// </summary>
	
	public class Activity : WebDataObject
	{

		#region private
		/// <summary>
		/// Null until the activity is attached; the local-time properties fall back to treating
		/// times as UTC while this is null, and ReminderInterval, Resource, ResetStartDateTime and
		/// EnableReminderResolved dereference it without a check.
		/// </summary>
		WebScheduleInfo scheduleInfo;


		/// <summary>
		/// An end time held aside when it was set, so that a following StartDateTimeUtc assignment
		/// can re-derive Duration from it. Only the StartDateTimeUtc setter clears it to null, and
		/// only after reapplying it.
		/// </summary>
		internal SmartDate internalEndDateUtc;
		#endregion

		#region protected
		/// <summary>
		/// An activity with no stored duration lasts 30 minutes, so a start time alone gives a 30
		/// minute slot.
		/// </summary>
		private static TimeSpan defaultDuration = new TimeSpan(30 * TimeSpan.TicksPerMinute);

		protected const string ResourceKeyId = "OrganizerKey";
		protected const string StartDateTimeId = "StartDateTime";
		protected const string DurationId = "Duration";
		protected const string AllDayEventId = "AllDayEvent";
		protected const string StatusId = "Status";
		protected const string EnableReminderId = "EnableReminder";
		protected const string ReminderIntervalId = "ReminderInterval";
		protected const string ImportanceId = "Importance";
		protected const string ShowTimeAsId = "ShowTimeAs";
		protected const string IsRecurringId = "IsRecurring";
		protected const string KindId = "Kind";
		protected const string OriginalStartDateTimeUtcId = "OriginalStartDateTimeUtcId";
		protected const string RecurrenceKeyId = "RecurrenceKey";
		protected const string VarianceKeyId = "VarianceKey";
		
		
		/// <summary>
		/// Legacy name for RecurrenceKey. 
		/// Used for upgrade utility.
		/// </summary>
		private const string OldRecurrenceKeyId = "OldRecurrenceKey";

		
		protected const string LockedId = "Locked";
		protected const string VisibleId = "Visible";
		protected const string RecurrencePatternId = "RecurrencePattern";
		protected const string ActivityDataRowId = "ActivityDataRowId";
		protected const string StyleId = "Style";

		/// <summary>
		/// SubObject Id for the 'Recurrence' object.
		/// </summary>
		internal const string RecurrenceObjectId = "Recurrence";

		private const bool allDayEventDefault = false;
		private const bool enableReminderDefault = true;
		private const bool lockedDefault = false;
		private const ActivityStatus defaultStatus = ActivityStatus.Normal;
		private const bool visibleDefault = true;
		private const Importance defaultImportance = Importance.Normal;
		private const ShowTimeAs defaultShowTimeAs = ShowTimeAs.Busy;

		#endregion

		
		/// <summary>
		/// Handles Object creation of a sub object.
		/// </summary>
		/// <param name="Id">Id of an object.</param>
		/// <returns>Instance of a newly created object.</returns>
		
		protected override IStateManager CreateSubObject( string Id ) 
		{
            // The style is created lazily through the Style getter, so a Style state entry
            // restores into the same instance the property returns.
            if (Id == StyleId)
                return this.Style;          

			return base.CreateSubObject(Id);

		}
		
		/// <summary>
		/// Instantiates a new instance of the Activity class.
		/// </summary>
		/// <param name="scheduleInfo">WebScheduleInfo object to which the Activity is assigned.</param>
		public Activity( WebScheduleInfo scheduleInfo )
		{
			this.scheduleInfo = scheduleInfo;
			// View state is off by default; state is kept through GetValue/SetValue.
			EnableViewState = false;
		}

		/// <summary>
		/// Instantiates a new instance of the Activity class.
		/// </summary>
		/// <param name="recurrence">
		/// Recurrence pattern specifying the pattern that returns a recurring Activity.
		/// </param>
		
		public Activity( Recurrence recurrence )
		{
			this.scheduleInfo = recurrence.ScheduleInfo;
			// SetRecurrence also stores the recurrence key, so the key is in place before any
			// other state is read.
			SetRecurrence( recurrence );
			EnableViewState = false;
		}

		/// <summary>
		/// Instantiates a new instance of the Activity class.
		/// </summary>
		
		internal Activity( WebScheduleInfo scheduleInfo, string resourceKey, SmartDate startDateTimeUtc, TimeSpan duration) 
		{
			this.scheduleInfo = scheduleInfo;
			// A null resource key becomes "-999" so the activity always carries a resource key
			// from this constructor.
			if ( resourceKey == null )
				ResourceKey = "-999";
			else
				ResourceKey = resourceKey;
			// Start is set before Duration; if the start setter reapplies a pending end time, the
			// Duration assignment that follows still has the last word.
			StartDateTimeUtc = startDateTimeUtc;
			Duration = duration;
			EnableViewState = false;
		}

		internal void InitScheduleInfo( WebScheduleInfo scheduleInfo ) 
		{
			this.scheduleInfo = scheduleInfo;
		}

		/// <summary>
		/// Creates an occurrence of this activity for the specified start date and time.
		/// </summary>
		
		public virtual Activity CreateOccurrence( SmartDate startDateTime )
		{
			// The base type creates no occurrences; callers get null unless a subclass overrides
			// this.
			return null;
		}

		/// <summary>
		/// If true , represents an All Day Event. Default value is false.
		/// </summary>
		/// <remarks>
		/// If AllDayEvent is true, the default span of an event is one day; however,
		/// you can change it by increasing the value of the Duration and EndDateTime properties.
		/// </remarks>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_Appointment_P_AllDayEvent")]
		[LocalizedCategory("LC_Behavior")]
		public virtual bool AllDayEvent
		{
			get
			{
                return this.GetValue(AllDayEventId, allDayEventDefault);
			}
			set
			{
                this.SetValue(AllDayEventId, value);                
			}
		}
		
		/// <summary>
		/// Gets or sets the activity status.
		/// </summary>
		
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_Appointment_P_Status")]
		[LocalizedCategory("LC_Behavior")]
		public virtual ActivityStatus Status
		{
			get
			{
                return (ActivityStatus)this.GetValue(StatusId, defaultStatus);
			}
			set
			{
                this.SetValue(StatusId, value);
			}
		}


		/// <summary>
		/// Gets/Sets the Duration of an Activity.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Represents the time span between the start time and end time of an appointment.  The value must be greater than or equal to 0. The value is interpreted in hours by default. 
		/// </p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_Appointment_P_Duration")]
		[LocalizedCategory("LC_Appearance")]
		public virtual TimeSpan Duration
		{
			get
			{
				// Duration is the stored quantity; both end-time properties are derived as start
				// plus duration.
				return this.GetValue( DurationId, defaultDuration );
			}
			set
			{
                this.SetValue(DurationId, value);
				if (ScheduleInfo != null)
				{
					// Version is bumped on every change so caches keyed on it, such as the
					// appointment count, are rebuilt.
					ScheduleInfo.Version++;
				}
			}
		}


		/// <summary>
		/// Gets the End time of an Activity in UTC.
		/// </summary>
		/// <remarks>
		/// <p class="body">The time when the meeting ends.This time is subject to 
		/// change as the user can drag it to increase the duration of an appointment.
		/// The time is represented in UTC format.That is ,it is not affected in any 
		/// way by the time zone in which the user works.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_Appointment_P_EndDateTimeUtc")]
		[LocalizedCategory("LC_Appearance")]
		public virtual SmartDate EndDateTimeUtc
		{
			get
			{
				return StartDateTimeUtc + Duration;
			}
			set
			{
				// Seconds are dropped so the end falls on a whole minute, matching what the start
				// setter stores.
				SmartDate v = WebScheduleInfo.RemoveSeconds( value );
					
				// Kept even when nothing changes, so a start set afterwards re-derives the
				// duration from this end.
				internalEndDateUtc = v;
				if (v != EndDateTimeUtc)
				{
					// An end before the start pulls the start back to the end, leaving a zero
					// duration rather than a negative one. Example: start 10:00, end set to 09:30
					// gives start 09:30 and duration 0.
					if (v < StartDateTimeUtc)
						StartDateTimeUtc = v;

					// Written through SetValue, not the Duration property, so Version is not
					// bumped a second time.
					this.SetValue(DurationId, v - StartDateTimeUtc);
				}
			}
		}

		/// <summary>
		/// Gets the End time of an Activity in the time zone which the user is working.
		/// </summary>
		/// <remarks>
		/// <p class="body">The time when the meeting ends. This time is subject to 
		/// change as the user can drag it to increase the duration of an appointment.The time is
		/// represented in the time zone in which the user based .
		/// </p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_Appointment_P_EndDateTime")]
		[LocalizedCategory("LC_Appearance")]
		public virtual SmartDate EndDateTime
		{
			get
			{
				return StartDateTime + Duration;
			}
			set
			{
				SmartDate v = value;
				if (ScheduleInfo != null)
				{
					// The local end is turned into UTC before it is compared with the UTC start.
					v = scheduleInfo.ConvertTimeZoneTimeToUtc( v );
				}
                internalEndDateUtc = v;
				// Unlike EndDateTimeUtc, seconds are not removed here, and an earlier end only
				// moves the start; Duration is then re-derived from the pending end when the start
				// setter runs.
				if (v < StartDateTimeUtc)
				{
					StartDateTimeUtc = v;
				}
				else
					this.SetValue(DurationId, v - StartDateTimeUtc);
			}
		}

		/// <summary>
		/// Resets a Activity 's end time which is currently set to start time .
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetEndDateTime()
		{
			// Gives a 30 minute activity measured from the local start, trimmed to the minute.
			EndDateTime = WebScheduleInfo.RemoveSeconds( StartDateTime.AddMinutes( 30.0 ) );
		}

		/// <summary>
		/// Gets the end time of an Activity in the User's time zone.
		/// </summary>
		protected SmartDate EndDateTimeResolved 
		{
			get 
			{
				SmartDate start = StartDateTime;
				SmartDate end = EndDateTime;
				// Picks the later of start and end, so a zero or reversed span still yields a
				// valid end.
				SmartDate d = start > end ? start : end;
				if (AllDayEvent)
					return end.Date.AddDays( 1 );
				else
					return d;
			}
		}


		/// <summary>
		/// Gets or sets the start time of an Activity in UTC.
		/// </summary>
		/// <remarks>
		/// <p class="body">The time when the meeting begins. This time is subject to 
		/// change as the user can drag it to extend the appointment.The time is
		/// represented in UTC .That is , this time representation is not affected in any
		/// way by the time zone in which the user based .
		/// </p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_Appointment_P_StartDateTimeUtc")]
		[LocalizedCategory("LC_Appearance")]
		public virtual SmartDate StartDateTimeUtc
		{
			get
			{
				if ( null != scheduleInfo )
					return this.GetValue( StartDateTimeId, scheduleInfo.UtcToday );
				else 
					return this.GetValue( StartDateTimeId, SmartDate.Today.ToUniversalTime().Date );
			}
			set
			{
				SmartDate v = WebScheduleInfo.RemoveSeconds( value );
				this.SetValue(StartDateTimeId, v);
				// Reapplying the held end keeps the end fixed while the start moves, so Duration
				// changes instead of the end shifting.
				if (internalEndDateUtc != null)
				{
					if (!(internalEndDateUtc < v))
						EndDateTimeUtc = internalEndDateUtc;
					internalEndDateUtc = null;
				}
				if (ScheduleInfo != null)
				{
					ScheduleInfo.Version++;
				}
			}
		}

		/// <summary>
		/// Gets or sets the start time of an Activity in users's time zone.
		/// </summary>
		/// <remarks>
		/// <p class="body">The time when the meeting begins. This time is subject to 
		/// change as the user can drag it to extend the appointment.The time is
		/// represented in a time zone in which the user is based .
		/// </p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_Appointment_P_StartDateTime")]
		[LocalizedCategory("LC_Appearance")]
		public virtual SmartDate StartDateTime
		{
			get
			{
				if (ScheduleInfo != null)
				{
					// Stored in UTC; shown in the schedule's time zone when one is attached.
					return scheduleInfo.ConvertUtcToTimeZoneTime( StartDateTimeUtc );
				}
				else
					return StartDateTimeUtc;
			}
			set
			{
				if (ScheduleInfo != null)
				{
					StartDateTimeUtc = scheduleInfo.ConvertTimeZoneTimeToUtc( value );
				}
				else
					StartDateTimeUtc = value;
			}
		}

		/// <summary>
		/// Resets Activity 's time to current time if not set .
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStartDateTime()
		{
			// Only acts when the start differs from 09:00 of today, so a start already at the
			// default leaves the end untouched.
			if (StartDateTime != SetDefaultAppointmentTime(scheduleInfo.UtcToday))
			{
				StartDateTime = SetDefaultAppointmentTime(scheduleInfo.UtcToday);
				// If moving the start past the end would make the span invalid, the end is reset
				// to 30 minutes after the new start.
				if (StartDateTime > EndDateTime)
				{
					ResetEndDateTime();
				}
			}
		}
		
		/// <summary>
		/// Gets the start time of an Activity in users time zone.
		/// </summary>
		protected SmartDate StartDateTimeResolved 
		{
			get 
			{
				SmartDate start = StartDateTime;
				SmartDate end = EndDateTime;
				// Picks the earlier of start and end; for an all-day event only its date is kept,
				// i.e. midnight.
				SmartDate d = start < end ? start : end;
				if (AllDayEvent)
					return d.Date;
				else
					return d;
			}
		}
		
		/// <summary>
		/// Original start time of the activity in UTC.
		/// </summary>
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SmartDate OriginalStartDateTimeUtc
		{
			get
			{
				return this.GetValue( OriginalStartDateTimeUtcId, (SmartDate)null );
			}
		}

		/// <summary>
		/// Gets/Sets the VarianceKey for an Activity.
		/// </summary>
		/// <remarks>
		/// <p class="body">Only two kinds of activities are recurring: recurrence roots
		/// and variances.Recurrence roots hold pointer to their corresponding recurrence,
		/// which knows about corresponding variances, and also about other settings like
		/// recurrence duration .This property is used by WebScheduleInfo class in
		/// serializing and deserializing it's activities collection .</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public Guid VarianceKey
		{
			get
			{
                // No stored key means Guid.Empty.
                object key = this.GetValue(VarianceKeyId, (object)null);
				if (key != null)
					return (Guid)key;
				else
					return Guid.Empty;
			}
			set
			{
                // Guid.Empty is stored as null, so an empty key and an absent key read back the
                // same.
                if (value == Guid.Empty)
                    this.SetValue(VarianceKeyId, null);
                else
                    this.SetValue(VarianceKeyId, value);
			}
		}


		/// <summary>
		/// Gets the visual appearance properties of an Activity.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual Style Style
		{
			get
			{
				Style style = this.GetSubObject(StyleId) as Style;

				if (style == null)
				{
					style = new Style();
					this.SetSubObject(StyleId, style);
				}

				return style;
			}
		}

		/// <summary>
		/// Gets a boolean value representing if an Activity 's one or more visual appearance properties are set.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool HasStyle 
		{
			get 
			{
				Style style = this.GetSubObject(StyleId) as Style;

				return style != null;
			}
		}
		
		/// <summary>
		/// Gets the scheduleInfo object to which an Activity is assigned.
		/// </summary>
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public WebScheduleInfo ScheduleInfo
		{
			get 
			{
				return scheduleInfo;
			}
		}

		/// <summary>
		/// Indicates whether this object is assigned to a WebScheduleInfo object.
		/// </summary>
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public bool HasScheduleInfo
		{
			get 
			{
				return scheduleInfo != null;
			}
		}
		

		
		/// <summary>
		/// Defines the default starting time of an activity. 
		/// </summary>
		
		SmartDate SetDefaultAppointmentTime(SmartDate dateTime)
		{
			// The default start is 09:00 on the given date, seconds zero.
			SmartDate newdate = new SmartDate(dateTime.Year, dateTime.Month, dateTime.Day, 9, 0, 0);
			return newdate;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool IsSelected
		{
			get 
			{ 
				return false; 
			}
		}

		/// <summary>
		/// Determines whether an appointment is visible or not.
		/// </summary>
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_Visible")]
		[LocalizedCategory("LC_Behavior")]
		public virtual bool Visible
		{
			get
			{
                return this.GetValue(VisibleId, visibleDefault);
			}
			set
			{
                this.SetValue(VisibleId, value);
			}
		}
		
		private SmartDate Min(SmartDate d1, SmartDate d2)
		{
			if ( d1 < d2 )
				return d1;
			return d2;
		}

		

		#region Recurrence Support
		
		/// <summary>
		/// Gets the Recurrence object that specifies the recurrence pattern of an activity.
		/// </summary>
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_P_Appointment_Recurrence")]
		[LocalizedCategory("LC_Behavior")]
		public Recurrence Recurrence
		{
			get
			{
				return GetSubObject(RecurrenceObjectId) as Recurrence;
			}
		}


		/// <summary>
		/// Sets the Recurrence pattern of an activity.
		/// </summary>
		/// <param name="recurrence">
		/// Recurrence pattern that specifies the pattern that returns a recurring activity;.
		/// </param>
		
		public void SetRecurrence(Recurrence recurrence)
		{
			// The sub-object and the key are stored together so the key can find the recurrence
			// again after state is restored.
			SetSubObject(RecurrenceObjectId, recurrence);
            this.SetValue(RecurrenceKeyId, recurrence != null ? recurrence.Key : null);
		}


		/// <summary>
		/// Returns the reference to a recurrence, if an activity is recurring .
		/// </summary>
		/// <remarks>
		/// <p class="body">The reason for maintaining RecurrenceKey here although Recurrence
		/// knows about activities is that during serialization we need to store it SO that 
		/// later you know where to look for Recurrence for a particular activity.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string RecurrenceKey
		{
			get
			{
                return this.GetValue(RecurrenceKeyId, (string)null);
			}
			set
			{
				// Clearing the key first saves the current key under the legacy entry.
				if (value == null || value.Length == 0)
					SaveOriginalRecurrenceKey();

                this.SetValue(RecurrenceKeyId, value);
			}
		}

		private void SaveOriginalRecurrenceKey() 
		{
			string recurrenceKey = RecurrenceKey;
			// Nothing is saved when there is no current key.
			if ( null == recurrenceKey || 0 == recurrenceKey.Length)
				return;
			// A key that is not an integer is saved as -999.
			int oldRecurrenceKey = -999;
			try {
			if (recurrenceKey != null)
				oldRecurrenceKey = int.Parse(recurrenceKey);
			}
			catch (FormatException) {}

            this.SetValue(OldRecurrenceKeyId, oldRecurrenceKey);
		}

		/// <summary>
		/// Creates a new Recurrence object for this appointment's recurrence pattern.
		/// </summary>
		/// <returns> True if the Recurrence object already exists , otherwise false .
		/// </returns>
		/// <exception cref="InvalidOperationException">
		/// Thrown if you attempt to create a new Recurrence object for an appointment's occurrence or variance.
		/// </exception>
		public bool CreateRecurrence()
		{
			// Occurrences and variances belong to a recurrence root and cannot start a recurrence
			// of their own.
			if (Kind == ActivityKind.Occurrence || Kind == ActivityKind.Variance)
				throw new InvalidOperationException(SR.GetString("E_ActivityKind"));

			// Calling again is a no-op that returns false; the existing recurrence is kept.
			if (Recurrence != null) // Has been already called
				return false;
			
			Recurrence recurrence = new Recurrence(this);

			SetRecurrence(recurrence);

			// The kind becomes RecurrenceRoot only after the recurrence is attached, so
			// IsRecurring reports true only when Recurrence is set.
			Kind = ActivityKind.RecurrenceRoot;

			// The recurrence is registered with the schedule only when the activity has an owner
			// and a schedule.
			if (Owner != null && scheduleInfo != null)
				scheduleInfo.AddRecurrence(recurrence);

			return true;
		}

		/// <summary>
		/// Returns an Activity derived from this Recurrence in which one or more of the recurrence pattern is superceded.
		/// </summary>
		/// <param name="NewStartDateTimeUtc">
		/// A SmartDate of the new start time of a Variance in UTC.
		/// </param>
		/// <param name="OriginalStartDateTimeUtc">
		/// A SmartDate of the original start time of a variance in UTC.
		/// </param>
		/// <remarks>
		/// <p class="body">The variance is a point in time along the series that has 
		/// a different start time from the matching recurrence
		/// instance. For instance, after months of hour-long one-on-one meetings,
		/// a user moves one instance to a later time and shortens it to 15 minutes.
		/// We identify variances by OriginalStartDateTimeUtc to find the variance of
		/// a recurrence that gets a new duration. 'New' refers to the fact that in this
		/// small example , the variance instance changed it's duration and also it's
		/// position in sequence</p>
		/// </remarks>
		public virtual Activity CreateVariance(SmartDate OriginalStartDateTimeUtc,
												 SmartDate NewStartDateTimeUtc)
		{
			// The base type only checks the kind and returns null; subclasses build the variance.
			if (Kind != ActivityKind.RecurrenceRoot)
				throw new InvalidOperationException(SR.GetString("E_ActivityKind"));

            return null;
		}

		#endregion

		#region Recurring Properties
		/// <summary>
		/// Determines whether an activity is a stand alone appointment.
		/// </summary>
		/// <remarks>
		/// <p class="body">An appointment that is independent of a set recurrence 
		/// pattern is a 'stand alone' appointment.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsStandAlone
		{
			get
			{
                // With no stored kind the activity counts as stand-alone.
                return (ActivityKind)this.GetValue(KindId, ActivityKind.StandAlone) == ActivityKind.StandAlone;
			}
		}

		/// <summary>
		/// Determines whether an activity is an appointment with a Recurrence pattern.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsRecurring
		{
			get
			{
                return (ActivityKind)this.GetValue(KindId, ActivityKind.StandAlone) == ActivityKind.RecurrenceRoot;
			}
		}

		/// <summary>
		/// Returns a true if the activity derived from a recurring Activity is superceding the recurrence pattern . 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsVariance
		{
			get
			{
                return (ActivityKind)this.GetValue(KindId, ActivityKind.StandAlone) == ActivityKind.Variance;
			}
		}

		/// <summary>
		/// Returns true if an activity is an occurrence in a recurring Activity.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsOccurrence
		{
			get
			{
                return (ActivityKind)this.GetValue(KindId, ActivityKind.StandAlone) == ActivityKind.Occurrence;
			}
		}

		/// <summary>
		/// Returns the kind of the appointment
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected internal ActivityKind Kind
		{
			get
			{
                return (ActivityKind)this.GetValue(KindId, ActivityKind.StandAlone);
			}
			set
			{
                this.SetValue(KindId, value);
			}
		}
        /// <summary>
        /// Sets reccuring property for appointments and activites.
        /// </summary>
        /// <param name="bRecurring"></param>
        internal void SetRecurring(bool bRecurring)
        {
            this.SetValue(IsRecurringId, bRecurring);
        }
		#endregion
        #region Occurrence Linked List Pointers
        /// <summary>
		/// The pointer to the previous Occurrences
		/// </summary>
        internal Activity prevOccur = null;
		/// <summary>
		/// The pointer to the next Occurrences
		/// </summary>
        internal Activity nextOccur = null;

		internal Activity PreviousOccurrence 
		{
			get
			{
				return prevOccur;
			}
			set
			{
				prevOccur = value;
			}
		}

		internal Activity NextOccurrence
		{
			get
			{
				return nextOccur;
			}
			set
			{
				nextOccur = value;
			}
		}
		#endregion


		#region offset
		
		/// <summary>
		/// Shifts the start and end time of the activity by the specified amount.
		/// </summary>
		/// <param name="timeChange"></param>
		internal void OffsetStartTime( TimeSpan timeChange )
		{
			SmartDate recStartDateTime = StartDateTime;
			SmartDate recEndDateTime = EndDateTime;

			try
			{
				// Both new times are computed before either is assigned, so an out-of-range shift
				// leaves the activity unchanged.
				recStartDateTime = StartDateTime.Add( timeChange );
				recEndDateTime = EndDateTime.Add( timeChange );
			}
			catch ( System.ArgumentException e)
			{
				throw new System.Exception( SR.GetString("LE_Exception_3"), e );
			}

			// The start is set before the end, so the duration is re-derived from the new end and
			// the span is kept.
			StartDateTime = recStartDateTime;
			EndDateTime = recEndDateTime;
		}
		
		#endregion
		#region cleanup

		private void DetachTimer()
		{
		}

		#endregion

		#region Timezone

		
		/// <summary>
		/// Gets a boolean value representing if an Activity is a multi day appointment.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsMultiDay
		{
			get
			{
				SmartDate startDateTime = StartDateTime;
				SmartDate endDateTime = EndDateTime;

				// An end exactly at midnight on the day after the start is one day; it counts as
				// multi-day only for an all-day event. Example: 09:00 on the 5th to 00:00 on the
				// 6th is single-day unless AllDayEvent.
				if ( endDateTime == endDateTime.Date &&
					 endDateTime.AddDays( -1 ).Date == startDateTime.Date )
					return AllDayEvent;

				return ( startDateTime.Date != endDateTime.Date );
			}
		}
		#endregion

		#region resource
		
		/// <summary>
		/// Exposes the resource key of an Activity.
		/// </summary>
		public virtual string ResourceKey
		{
			get
			{
                return this.GetValue(ResourceKeyId, (string)null);
			}
			set
			{
                this.SetValue(ResourceKeyId, value);
			}
		}
		
		/// <summary>
		/// Exposes the Resource object associated to a ResourceKey property of an Activity.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Resource Resource
		{
			get 
			{
				// Resources are looked up only among the visible resources by key.
				return scheduleInfo.VisibleResources[ResourceKey];
			}
		}

		/// <summary>
		/// Gets a boolean value representing if an Activity is associated to a Resource object.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasResource
		{
			get
			{
				if ( null == scheduleInfo )
				{
					return false;
				}

				ResourcesCollection resources = scheduleInfo.VisibleResources;

				int rcount = resources.Count;
				bool hasResources = ( rcount > 0 );

				bool isUnassigned = false;

                string key = this.ResourceKey;
				if ( key != null )
				{
					if ( key.CompareTo( Resource.UnassignedResourceKey ) == 0 )
					{
						isUnassigned = true;
					}
					else if ( key.Length == 0 )
					{
						// Reading this property replaces an empty key with the unassigned key, so
						// the getter can change state.
						ResourceKey = Resource.UnassignedResourceKey;
						isUnassigned = true;
					}
				}

				bool hasUserResource = false;
				if ( hasResources )
				{
					// An unassigned activity counts as having a resource whenever the visible list
					// is not empty.
					if ( isUnassigned )
						return true;

					for ( int i = 0; i < rcount; i++ )
					{
						if ( false == resources[ i ].IsUnassigned )
						{
							hasUserResource = true;
							break;
						}
					}
				}

				// A list holding only unassigned resources means no real resource, so the answer
				// is false.
				if ( false == hasUserResource )
					return false;

				return resources.Exists( key );
			}
		}




		/// <summary>
		/// Gets whether the activity is visible in the context of the visibility of the activity 
		/// and its resources.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool VisibleResolved
		{
			get
			{
				if (!Visible)
					return false;

				if ( null == scheduleInfo )
					return true;

				Resource res = Resource;
				// The resource's visibility overrides the activity once the activity itself is
				// visible.
				if (null != res)
					return res.Visible;

				// An activity with no matching resource follows the visibility of the unassigned
				// resource.
				return scheduleInfo.VisibleResources.UnassignedResource.Visible;
			}
		}
		#endregion
		
		#region reminders
		
		/// <summary>
		/// Enables/Disables reminders for a specified activity.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_EnableReminder")]
		[LocalizedCategory("LC_Behavior")]
		public virtual bool EnableReminder
		{
			get
			{
                return this.GetValue(EnableReminderId, enableReminderDefault);
			}
			set
			{
                this.SetValue(EnableReminderId, value);
			}
		}

		/// <summary>
		/// Determines the reminder time interval of an activity.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the value is 0.25 hours or 15 minutes.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_ReminderInterval")]
		[LocalizedCategory("LC_Behavior")]
		public TimeSpan ReminderInterval
		{
			get
			{
                // The default interval comes from the schedule, so this needs a ScheduleInfo.
                return this.GetValue(ReminderIntervalId, ScheduleInfo.DefaultReminderInterval);
			}
			set
			{
                this.SetValue(ReminderIntervalId, value);
			}
		}

		/// <summary>
		/// Determines the level of importance of an appointment.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, its value is set to 'Normal'.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_Importance")]
		[LocalizedCategory("LC_Behavior")]
		public virtual Importance Importance
		{
			get
			{
                return (Importance)this.GetValue(ImportanceId, defaultImportance);
			}
			set
			{
                this.SetValue(ImportanceId, value);
			}
		}

		/// <summary>
		/// Determines how an appointment is projected in a user's schedule.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, its value is set to 'Busy'.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_ShowTimeAs")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue( ShowTimeAs.Busy )]
		public virtual ShowTimeAs ShowTimeAs
		{
			get
			{
                return (ShowTimeAs)this.GetValue(ShowTimeAsId, defaultShowTimeAs);
			}
			set
			{
                this.SetValue(ShowTimeAsId, value);
			}
		}
		
		/// <summary>
		/// Checks whether ReminderAlert be played at present.
		/// Takes other parameter like LoggedOnUser,status etc into consideration.
		/// </summary>
		public bool EnableReminderResolved
		{
			get
			{
				// Checks go from the widest setting to the narrowest; any one false disables the
				// reminder.
				if ( false == scheduleInfo.EnableReminders )
					return false;

				if ( this.HasResource && this.Resource.EnableReminders == DefaultableBoolean.False )
					return false;

				if ( false == this.EnableReminder )
					return false;

				// Reminders are shown only to the active resource when a user is logged on.
				if ( scheduleInfo.LoggedOnUserName != null
					&& scheduleInfo.LoggedOnUserName.Length > 0
					&& scheduleInfo.LoggedOnUserName != scheduleInfo.ActiveResourceName )
					return false;

				if ( this.Status == ActivityStatus.Expired )
					return false;

				return true;
			}
		}
		#endregion

		// Activity data.		
		/// <summary>
		/// Gets/Sets a recurrence pattern for an activity.
		/// </summary>
		/// <remarks>
		/// <p class="body">If you want to have more convenient control over recurrence , 
		/// use the recurrence pattern.
		/// </p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		[LocalizedDescription("LD_Appointment_P_RecurrencePattern")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		public virtual string RecurrencePattern 
		{
			get
			{
				return this.GetValue( RecurrencePatternId, String.Empty );
			}
			set
			{
                this.SetValue(RecurrencePatternId, value);
			}
		}


		/// <summary>
		/// An object representing a custom data structure associated with an activity.
		/// </summary>
		/// <remarks>
		/// <p class="body">Sometimes it's more useful to have the actual objects 
		/// associated with an appointment rather then deriving those from appointment properties
		/// . For instance , room object in case of room appointments ,room objects have very handy
		/// properties like Contact which you'll want to access from the custom appointment dialog</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[LocalizedDescription("LD_Appointment_P_ActivityDataRowId")]
		[LocalizedCategory("LC_Behavior")]
		public virtual object DataRow 
		{
			get
			{
				return this.GetValue( ActivityDataRowId, (object)null );
			}
			set
			{
                this.SetValue(ActivityDataRowId, value);
			}
		}
	}
}
