/*
 * Serializes the schedule-info control's state for its client-side object and builds short script
 * calls that drive it. GetWebSchedulePropertiesAndAppointments is the entry point: it seeds a list
 * with the two IDs and has RenderControlProperties append positional settings.
 * RenderCollectionProperties then fills the appointment, reminder and snooze lists, and a
 * reminder-dialog flag closes the array. Reminder collection removes fired snoozes from the
 * control's SnoozeList before the remaining snoozes are listed. Several methods also reset
 * LastActiveDate to ActiveDayUtc.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Collections;
using System.Text;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.WebSchedule;


namespace Infragistics.WebUI.WebSchedule
{
	internal class WebScheduleInfoRenderer : WebScheduleRendererBase
	{
		public WebScheduleInfoRenderer(WebScheduleInfo scheduleControl, WebAgent webAgent)
			: base( scheduleControl, webAgent )
		{

		}

		/// <summary>
		/// Returns the same object as ScheduleControl, so members read through either property
		/// refer to one WebScheduleInfo.
		/// </summary>
		public WebScheduleInfo ScheduleInfo 
		{
			get { return this.ScheduleControl; }
		}	

		/// <summary>
		/// A mechanism allow us to add extra item when building smatWebCOntrols Property List
		/// </summary>
		/// <param name="propertyList"></param>
		protected override void RenderControlProperties(ArrayList propertyList, StringBuilder buffer)
		{
			//[0] for image url
			propertyList.Add( ImageUrls.getProgressIndicatorImage(this.Page) );

			// [1] Whether we allow all day events
			propertyList.Add( ((WebScheduleInfo)smartWebControl).AllowAllDayEvents ); 
			
			// [2] DateTime value for day of week that is displayed on client
			if (((WebScheduleInfo)smartWebControl).ActiveDayUtc != null)
			{
				// Slot 2 holds the active day converted from UTC into the schedule's time zone. An
				// empty string stands in when there is no active day, so the slot still exists and
				// later indices do not shift.
				propertyList.Add(((WebScheduleInfo)smartWebControl).ConvertUtcToTimeZoneTime(((WebScheduleInfo)smartWebControl).ActiveDayUtc).Value); 
			}
			else
			{
				propertyList.Add(string.Empty); 
			}
			
			// [3] FirstDayOfWeek
			propertyList.Add( ((WebScheduleInfo)smartWebControl).FirstDayOfWeek );

			// [4] WorkDayStartTime
			if ( ((WebScheduleInfo)smartWebControl).WorkDayStartTime != null)
			{
				// As with every optional slot here, something is always added, either the time
				// value or an empty string, because the list is positional: a missing entry would
				// move every later setting down one index.
				propertyList.Add( ((WebScheduleInfo)smartWebControl).WorkDayStartTime.Value );
			}
			else
			{
				propertyList.Add(string.Empty); 
			}
			
			// [5] WorkDayEndTime
			if ( ((WebScheduleInfo)smartWebControl).WorkDayEndTime != null)
			{
				propertyList.Add( ((WebScheduleInfo)smartWebControl).WorkDayEndTime.Value ); 
			}
			else
			{
				propertyList.Add(string.Empty); 
			}

			// [6] WeekRule
			propertyList.Add( ((WebScheduleInfo)smartWebControl).WeekRule );

			// [7] Active Resource Name
			propertyList.Add( ((WebScheduleInfo)smartWebControl).ActiveResourceName );

			// [8] Active Resource Key
			if ( ((WebScheduleInfo)smartWebControl).ActiveResource != null )
			{
				// The active resource's Key is sent here; RenderActiveResourceControlState sends
				// DataKey instead.
				propertyList.Add( ((WebScheduleInfo)smartWebControl).ActiveResource.Key );
			} 
			else
			{
				propertyList.Add( "" );
			}

			// [9][10] Appointment Dialog and ReminderActivator ActiveResource Name
			propertyList.Add( ((WebScheduleInfo)smartWebControl).appointmentActivator.ClientID );
			// Slots 9 and 10 carry the client IDs of the appointment and reminder activators, so
			// the client side can find those controls by ID.
			propertyList.Add( ((WebScheduleInfo)smartWebControl).reminderActivator.ClientID );

			//[11] Default Reminder Interval
			propertyList.Add( ((WebScheduleInfo)smartWebControl).DefaultReminderInterval.Ticks );

			//[12] Default Snooze Interval
			propertyList.Add( ((WebScheduleInfo)smartWebControl).DefaultSnoozeInterval.Ticks );

			//[13] TimeDisplayFormat
			propertyList.Add( (int)((WebScheduleInfo)smartWebControl).TimeDisplayFormatResolved );

			//[14] AllowAllDayEvents
			propertyList.Add( ((WebScheduleInfo)smartWebControl).AllowAllDayEvents );

			//[15] ActiveDayClientSynchronization
			propertyList.Add( (int)((WebScheduleInfo)smartWebControl).ActiveDayClientSynchronization );

			//[16] PreviousMonth
			propertyList.Add( ((WebScheduleInfo)smartWebControl).PreviousMonth.Value );
			
			//[17] LastActiveDate
			this.ScheduleInfo.LastActiveDate = this.ScheduleInfo.ActiveDayUtc;
			// The assignment on the previous line copies ActiveDayUtc into LastActiveDate, so slot
			// 17 holds the active day in UTC, while slot 2 holds it in the schedule's time zone.
			propertyList.Add( ((WebScheduleInfo)smartWebControl).LastActiveDate.Value );

			//[18] EnableSmartCallbacks
			propertyList.Add( ((WebScheduleInfo)smartWebControl).EnableSmartCallbacks );

			//[19] EnableRecurringActivities
			propertyList.Add( ((WebScheduleInfo)smartWebControl).EnableRecurringActivities );

			//[20] WebScheduleInfo's ControlVersion
			propertyList.Add( 20062 ); // this value might need to increased when changes are done.

			//[21] We need to know if the progress indicator is on or off
			propertyList.Add( ((WebScheduleInfo)smartWebControl).EnableProgressIndicator );

			//[22] SnoozePersistenceType
			propertyList.Add( (int)((WebScheduleInfo)smartWebControl).snoozePersistenceType );

			//[23] Whether we enable reminders
			propertyList.Add( ((WebScheduleInfo)smartWebControl).EnableReminders );
			//[24] Whether we enable multi-resources
			propertyList.Add( ((WebScheduleInfo)smartWebControl).EnableMultiResourceView );
			
			// The base class receives the filled list together with the shared buffer; reordering
			// or inserting entries above shifts the index of every later slot.
			base.RenderControlProperties (propertyList, buffer);
		}

		protected override void RenderObjectProperties(ArrayList propertyObjectList, StringBuilder buffer)
		{
			//[0] ResourceStyles
			ArrayList styles = new ArrayList( 5 );
			// Object slot 0 is an empty list created with room for five entries; nothing is added
			// to it here.
			propertyObjectList.Add( styles );
			
			base.RenderObjectProperties(propertyObjectList, buffer);
		}
		/// <summary>
		/// Builds the full client array: "[" + what the two render methods write into the buffer +
		/// ",[true]" or ",[false]" + "]".
		/// </summary>
		internal string GetWebSchedulePropertiesAndAppointments()
		{
			StringBuilder buffer = new StringBuilder();
			ArrayList propertyList = new ArrayList();
			// The flag is read before rendering and, if false, read again afterwards, because
			// rendering the collections can change what DisplayReminderDialogResolved reports.
			// Once true, it stays true.
			bool hasReminderMethod = ScheduleInfo.DisplayReminderDialogResolved();

			buffer.Append("[");

			// Write out memberIDs and layout/client indices.
			propertyList.Add(UniqueID);
			// These two entries come before everything RenderControlProperties adds, so its slots
			// numbered [0] to [24] sit at positions 2 to 26 of this list.
			propertyList.Add(ClientID);
			
			RenderControlProperties(propertyList, buffer);

			//init for new one
			propertyList = new ArrayList();
			// A fresh list keeps the collections apart from the control properties already handed
			// to the buffer.
			RenderCollectionProperties(propertyList, buffer);

			// need to call this method again because regaring the propEvent persistance
			if ( !hasReminderMethod ) 
				hasReminderMethod = ScheduleInfo.DisplayReminderDialogResolved();
			
			// bool.ToString gives "True" or "False"; lowering it produces the script literals true
			// and false.
			buffer.Append(",["+hasReminderMethod.ToString().ToLower() +"]");
			
			buffer.Append("]");
			
			return buffer.ToString();
		}


		/// <summary>
		/// Lets through every kind except Occurrence. Occurrences are left out because each
		/// recurrence root is sent once on its own, further down in RenderCollectionProperties.
		/// </summary>
		private bool IsActivityPropFillingAllowed(Activity activity)
		{
			// we are given a start and end date, but we don't want to
			// return activities from the previous day that overlap into the current day
			// or activities for the next day that start on the current day
			// the exception is for recurring events, which we want to treat as a single 
			// activity rather than a collection of instances (occurrences)
			return 	( activity.Kind != ActivityKind.Occurrence);
		}


		/// <summary>
		/// Adds three lists in a fixed order (appointments, reminders, snoozes), then walks the
		/// frame interval one day at a time. Both ends are included: a Monday-to-Wednesday interval
		/// runs three iterations.
		/// </summary>
		protected override void RenderCollectionProperties(ArrayList collectionList, StringBuilder buffer)
		{
			ArrayList apptList = new ArrayList( 100 );
			ArrayList reminderList = new ArrayList( 10 );
			ArrayList snoozeList = new ArrayList(10);
			collectionList.Add( apptList );
			collectionList.Add( reminderList );
			collectionList.Add( snoozeList );

			SmartDate intervalDate = this.ScheduleInfo.FrameInterval.StartDateUTC;
			ActivitiesSubsetCollection previous = null;
			ActivitiesSubsetCollection subset;

			for ( ; intervalDate <= this.ScheduleInfo.FrameInterval.EndDateUTC; intervalDate = intervalDate.AddDays( 1 ) )
			{
				// In multi-resource mode, each visible resource's activities for the day are
				// merged into this new collection. Otherwise it is replaced by the active
				// resource's subset, which may be null.
				subset = new AppointmentsSubsetCollection(this.ScheduleInfo);
				if ( this.ScheduleInfo.EnableMultiResourceView )
				{
					foreach ( Resource resource in this.ScheduleInfo.VisibleResources )
					{
						ActivitiesSubsetCollection resSubSet;
						resSubSet = this.ScheduleInfo.GetActivitiesForDate( resource, intervalDate ); 
						if ( resSubSet != null )
						{
							foreach ( Activity activity in resSubSet )
							{
								subset.Add(activity);
							}
						}
					}
				}
				else
				{
					// GetActivitiesForDate can yield null, so the checks below guard against null
					// as well as an empty subset.
					subset = this.ScheduleInfo.GetActivitiesForDate( this.ScheduleInfo.ActiveResource, intervalDate );
				}
				
				if ( subset != null && subset.Count > 0 ) 
				{
					foreach ( Activity activity in subset )
					{
						if ( IsActivityPropFillingAllowed( activity ) )
						{
							// only render this activity if it's not the same as the last one processed
							if ( previous == null || previous.Count == 0 || previous.IndexOf( activity ) < 0 )
							{
								apptList.Add( this.FillActivityProps( activity ) );
							}
						}
					}
				}
				
				// The current subset is kept even when it is null or empty; the condition above
				// treats both as "nothing to skip".
				previous = subset;
			}

			// iteerate the Recurrences to decide whether add the RecurrenceRoot 
			if ( this.ScheduleInfo.Recurrences != null )
			{
				foreach ( Recurrence recurrence in this.ScheduleInfo.Recurrences )
				{
					if ( recurrence != null && recurrence.RootActivity != null )
					{
						// Each recurrence root goes out once, through the overload that looks up a
						// snooze by the root's plain DataKey.
						apptList.Add( this.FillActivityProps( recurrence.RootActivity ) );
					}
				}

				// Recurrences.Count could be 0, but it wouldn't matter because it'd be the same result
				// we're optimizing for the common scenario!
				if ( !this.ScheduleInfo.ReminderList.IsMarked )
				{
					// Recurrence reminders are enlisted into ReminderList only while the list's
					// IsMarked flag is false.
					this.ScheduleInfo.EnlistRecurrenceReminders( this.ScheduleInfo.Recurrences, this.ScheduleInfo.ReminderList );
				}
			}

			// collect reminders
			foreach ( Activity activity in this.ScheduleInfo.ReminderList )
			{
				// Reminders with EnableReminderResolved false are skipped entirely, so any snooze
				// they have stays in SnoozeList and is listed below.
				if ( activity.EnableReminderResolved )
				{
					// Snoozes are matched by extended key, so each occurrence of a recurring
					// activity can have its own snooze.
					Snooze snooze = GetSnoozeFromKey( this.ScheduleInfo.SnoozeList, GetExtendedDataKey(activity) );
					if ( snooze == null )
					{
						// send it
						reminderList.Add( this.FillActivityProps( activity, 0, 0 ) );
					}
					else
					{
						// A LastSnooze of zero means the snooze was never triggered. The reminder
						// is sent once the start is within one interval of now: with a 15-minute
						// interval and a 10:00 start, it is sent from 9:45 on, and the snooze is
						// dropped.
						if ( snooze.LastSnooze.TotalSeconds == 0 )
						{
							if ( activity.StartDateTimeUtc <= this.ScheduleInfo.UtcNow.AddTicks( snooze.Interval.Ticks ) )
							{
								// send it
								reminderList.Add( this.FillActivityProps( activity, 0, snooze.Interval.Ticks ) );

								// get outta here
								this.ScheduleInfo.SnoozeList.Remove( snooze );
							}
						}
						else
						{
							// convert the last snooze into a smartData, and add the snooze interval to it.
							// if that value is less that or equal to now, send it, else, leave it alone
							SmartDate lastSnooze = new SmartDate( 1970, 1, 1, 0, 0, 0 );
							// LastSnooze is treated as an offset from 1970-01-01, so adding its
							// ticks to that date rebuilds the moment of the last snooze.
							lastSnooze = lastSnooze.AddTicks( snooze.LastSnooze.Ticks );

							// Due once the last snooze plus the interval has passed: a last snooze
							// at 9:40 with a 10-minute interval is sent from 9:50, and the snooze
							// is then removed.
							if ( lastSnooze.AddTicks( snooze.Interval.Ticks ) <= this.ScheduleInfo.UtcNow )
							{
								// send it
								reminderList.Add( this.FillActivityProps( activity, snooze.LastSnooze.Ticks, snooze.Interval.Ticks ) );

								// kiss it good bye
								this.ScheduleInfo.SnoozeList.Remove( snooze );
							}
						}
					}
				}
			}

			// collect the snoozeList
			foreach ( Snooze snooze in this.ScheduleInfo.SnoozeList )
			{
				// Only snoozes not removed by the reminder loop above reach this point, so a
				// snooze that just fired is not also sent here. That is why this loop must run
				// after the reminder loop.
				ArrayList props = new ArrayList();
				props.Add( snooze.ActivityKey );
				props.Add( snooze.Interval.Ticks );
				// The order here is key, interval, last snooze. FillActivityProps takes the last
				// snooze before the interval.
				props.Add( snooze.LastSnooze.Ticks );
				snoozeList.Add( props );
			}

			base.RenderCollectionProperties(collectionList, buffer);
		}

		private ArrayList FillActivityProps( Activity activity )
		{
			// Matches on the plain DataKey, unlike the reminder loop, which uses
			// GetExtendedDataKey.
			Snooze snooze = GetSnoozeFromKey( this.ScheduleInfo.SnoozeList, activity.DataKey );
			if ( snooze == null )
			{
				return this.FillActivityProps( activity, 0, 0 );
			}

			return this.FillActivityProps( activity, snooze.LastSnooze.Ticks, snooze.Interval.Ticks );
		}

		/// <summary>
		/// Builds a positional array of 24 entries. Every branch adds the same number of entries,
		/// so each field keeps its index: start, minutes, key, all-day, status, reminder flag,
		/// reminder ticks, importance, show-as, last snooze, snooze interval, four appointment
		/// strings, recurring flag, recurrence array, recurrence key, variance flag, variance key,
		/// root key, original start, extended key, resource key.
		/// </summary>
		private ArrayList FillActivityProps( Activity activity, long lastSnooze, long snoozeInterval )
		{
			string timestamp = "";
			if ( activity.DataKey != null )
			{
				timestamp = activity.DataKey.ToString();
			}
			if ( activity.IsOccurrence )
			{
				// Occurrences use the recurrence key plus their start time, because they share
				// their root's DataKey.
				timestamp = GetExtendedDataKey(activity);
			}

			ArrayList props = new ArrayList();
			
			props.Add( activity.StartDateTime.Value );
			// The cast truncates, so a duration of 90.5 minutes is sent as 90.
			props.Add( (int) activity.Duration.TotalMinutes );
			props.Add( timestamp );
			props.Add( activity.AllDayEvent );
			props.Add( activity.Status );
			props.Add( activity.EnableReminder );
			props.Add( activity.ReminderInterval.Ticks );
			props.Add( ((int)activity.Importance).ToString() );
			props.Add( ((int)activity.ShowTimeAs).ToString() );
			props.Add( lastSnooze );
			props.Add( snoozeInterval );

			Appointment appointment = activity as Appointment;
			if ( appointment != null )
			{
				props.Add( appointment.Subject );
				props.Add( appointment.Location );
				props.Add( appointment.Description );
				// Written as sixteen uppercase hex digits, zero-padded: 255 becomes
				// 00000000000000FF.
				props.Add( appointment.Timestamp.ToString("X16") ); 
			}
			else
			{
				// Non-appointment activities get four empty strings so the recurring flag stays at
				// index 15.
				props.Add( "" );
				props.Add( "" );
				props.Add( "" );
				props.Add( "" );
			}

			bool	bIsRecurring = (activity.Kind == ActivityKind.RecurrenceRoot );
			props.Add( bIsRecurring );

			ArrayList recProps = new ArrayList();
			if ( bIsRecurring )
			{
				recProps.Add( (int) activity.Recurrence.EditType );
				recProps.Add( activity.Recurrence.DayOfMonth );
				recProps.Add( (int) activity.Recurrence.DayOfWeekMask );

				// An end date equal to SmartDate.MaxValue's date means no end, which is sent as an
				// empty string; any other end is converted to the schedule's time zone.
				if ( activity.Recurrence.EndDateUtc.Date != SmartDate.MaxValue.Date )
				{
					recProps.Add( this.ScheduleInfo.ConvertUtcToTimeZoneTime( activity.Recurrence.EndDateUtc ).Value );
				}
				else
				{
					recProps.Add( "" );
				}

				recProps.Add( activity.Recurrence.MaxOccurrences );
				recProps.Add( activity.Recurrence.MonthOfYear );
				recProps.Add( (int) activity.Recurrence.Period );
				recProps.Add( activity.Recurrence.PeriodMultiple );
				recProps.Add( activity.Recurrence.Description );
				recProps.Add( activity.Recurrence.Key );
				recProps.Add( activity.Recurrence.LastReminderDateTimeUtc.Value );
				props.Add( recProps );

				props.Add( activity.Recurrence.Key );
			}
			else
			{
				// Two nulls fill the recurrence-array and recurrence-key positions so the later
				// indices stay fixed.
				props.Add( null );
				props.Add( null );
			}

			props.Add( activity.IsVariance );
			if ( activity.VarianceKey == Guid.Empty )
			{
				// An empty GUID is sent as an empty string instead of the zero GUID text.
				props.Add("");
			}
			else
			{
				props.Add( activity.VarianceKey.ToString() );
			}

			if ( activity.Recurrence != null )
			{
				// Any activity linked to a recurrence, including a root itself, carries its root's
				// DataKey here.
				props.Add( activity.Recurrence.RootActivity.DataKey );
			}
			else
			{
				props.Add( "" );
			}

			if ( activity.IsVariance )
			{
				// Variances report the start they were moved from; other recurring activities
				// report the root's start, and non-recurring ones an empty string.
				props.Add( ((AppointmentVariance)activity).OriginalStartDateTime.Value );
			}
			else
			{
				if ( activity.Recurrence != null )
				{
					props.Add( activity.Recurrence.RootActivity.StartDateTime.Value );
				}
				else
				{
					props.Add( "" );
				}
			}
			
			props.Add( GetExtendedDataKey(activity));

			props.Add( activity.ResourceKey );

			return props;
		}


		private Snooze GetSnoozeFromKey( ArrayList snoozeList, object dataKey )
		{
			// Scans from the end, so when two snoozes share a key, the one appended last is
			// returned. A null dataKey is compared as null.
			for ( int i = snoozeList.Count - 1; i >= 0; i-- )
			{
				Snooze snooze = (Snooze) snoozeList[ i ];
				if ( snooze.ActivityKey == ( dataKey == null ? null : dataKey.ToString() ) )
				{
					return snooze;
				}
			}

			return null;
		}

		/// <summary>
		/// Non-recurring activities keep their DataKey text, or an empty string when it is null.
		/// Occurrences and variances become the recurrence key plus "_" and the UTC start to the
		/// minute, so a 14:05 start ends in 1405 and seconds are dropped.
		/// </summary>
		private string GetExtendedDataKey(Activity activity)
		{
			string timestamp = "";
			if ( activity.DataKey != null )
			{
				timestamp = activity.DataKey.ToString();
			}

			if ( activity.Kind == ActivityKind.Occurrence || activity.Kind == ActivityKind.Variance )
			{
				DateTime start = activity.StartDateTimeUtc.Value;
				timestamp = activity.Recurrence.Key + String.Format("_{0:yyyyMMddHHmm}",start);
			}

			return timestamp;
		}

		public override void RenderContents(HtmlTextWriter output)
		{
			// we want to render something in the designer, so that we have something to select and move around
			if (this.ScheduleInfo.Site != null && this.ScheduleInfo.Site.DesignMode)
			{
				// {0} takes the resolved image directory and {1} the site name.
				string contents = "<table cellpadding='0' cellspacing='0' style='margin: 10px;'><tr><td width='46'><img src='{0}design/wsInfo.png' width='46' height='44'></td><td background='{0}design/formElementBG.png'><div style='margin-left: 5px; margin-right: 5px; vertical-align: middle; line-height: 39px; font-family: Verdana, Arial, Helvetica, sans-serif; font-size: 10px; color: #000000;'>{1}</div></td><td><img src='{0}design/formElementBGRight.png' width='3' ></td></tr></table>";

				// Outside design mode this method writes nothing.
				output.Write(string.Format(contents, ((IProvideImageDirectoryResolution)this).ImageDirectoryResolved, this.ScheduleInfo.Site.Name));
			}
		}

		/// <summary>
		/// Both parameters go unused; the result is always one showReminders call. For ClientID
		/// "S1" it is two tabs followed by oS1.showReminders();.
		/// </summary>
		internal string RenderReminderActivation(HtmlTextWriter writer, AppointmentsSubsetCollection pendingActivityList)
		{
			StringBuilder buffer = new StringBuilder();

			/* we've hit the reminder interval we were told to look for
				* We need to follow this logic:
				*
				*	if there are reminders:
				*		Show the reminders
				*	else
				*		check to see if there's a snoozeList
				*			if there's a snoozeList 
				*				display it from the top
				*
				*/ 			
			buffer.Append( "\t\to" + this.ClientID + ".showReminders();");
			return buffer.ToString();
		}

		internal string RenderAppointmentActivation(HtmlTextWriter writer )
		{
			StringBuilder buffer = new StringBuilder();
			// With a key other than -1 and -999 that is not an occurrence, the update dialog opens
			// for that key. The second branch handles occurrences, and any other key opens the add
			// dialog for a new appointment.
			if ( this.ScheduleControl.AppointmentDialogDataKey != "-1" && 
				this.ScheduleControl.AppointmentDialogDataKey != "-999" &&
				!this.ScheduleInfo.AppointmentDialogIsOccurrence )
			{
				buffer.Append( "\t\to" + this.ClientID + "._internalShowUpdateAppointmentDialog('" + this.ScheduleControl.AppointmentDialogDataKey + "', '" + this.ScheduleControl.AppointmentDialogID + "'" );

				DateTime dt;
				if ( this.ScheduleControl.AppointmentDialogPrevOccur != SmartDate.MinValue )
				{
					dt = this.ScheduleControl.AppointmentDialogPrevOccur.Value;
					// Script Date months start at zero, so March (3) is written as new
					// Date(y,2,…).
					buffer.Append( ", new Date(" ).Append( dt.Year ).Append( "," ).Append( dt.Month - 1 ).Append( "," ).Append( dt.Day ).Append( "," ).Append( dt.Hour ).Append( "," ).Append( dt.Minute ).Append( "," ).Append( dt.Second ).Append( ")" );
				}
				else
				{
					buffer.Append( ", null" );
				}
				
				// A missing next occurrence is left out entirely rather than written as null, so
				// the call then has one argument fewer.
				if ( this.ScheduleControl.AppointmentDialogNextOccur != SmartDate.MinValue )
				{
					dt = this.ScheduleControl.AppointmentDialogNextOccur.Value;
					buffer.Append( ", new Date(" ).Append( dt.Year ).Append( "," ).Append( dt.Month - 1 ).Append( "," ).Append( dt.Day ).Append( "," ).Append( dt.Hour ).Append( "," ).Append( dt.Minute ).Append( "," ).Append( dt.Second ).Append( ")" );
				} 

				buffer.Append( ");");
			}
			else if ( this.ScheduleControl.AppointmentDialogDataKey != "-1" && this.ScheduleControl.AppointmentDialogDataKey != "-999" &&
				this.ScheduleInfo.AppointmentDialogIsOccurrence )
			{
				DateTime dt = this.ScheduleControl.AppointmentDialogStartTime.Value;
				buffer.Append("\t\to" + this.ClientID + ".showAddAppointmentDialogForOccurrence('" + this.ScheduleControl.AppointmentDialogDataKey + "', ");
				buffer.Append("new Date(" ).Append( dt.Year ).Append( "," ).Append( dt.Month-1 ).Append( "," ).Append( dt.Day ).Append( "," ).Append( dt.Hour ).Append( "," ).Append( dt.Minute).Append( "," ).Append( dt.Second ).Append( ")");
				// This reads AppointmentDialogID through ScheduleInfo; since ScheduleInfo returns
				// ScheduleControl, it is the same value the first branch uses.
				buffer.Append(", '" + this.ScheduleInfo.AppointmentDialogID + "'");

				if ( this.ScheduleControl.AppointmentDialogPrevOccur != SmartDate.MinValue )
				{
					dt = this.ScheduleControl.AppointmentDialogPrevOccur.Value;
					buffer.Append( ", new Date(" ).Append( dt.Year ).Append( "," ).Append( dt.Month - 1 ).Append( "," ).Append( dt.Day ).Append( "," ).Append( dt.Hour ).Append( "," ).Append( dt.Minute ).Append( "," ).Append( dt.Second ).Append( ")" );
				}
				else
				{
					buffer.Append( ", null" );
				}
				
				if ( this.ScheduleControl.AppointmentDialogNextOccur != SmartDate.MinValue )
				{
					dt = this.ScheduleControl.AppointmentDialogNextOccur.Value;
					buffer.Append( ", new Date(" ).Append( dt.Year ).Append( "," ).Append( dt.Month - 1 ).Append( "," ).Append( dt.Day ).Append( "," ).Append( dt.Hour ).Append( "," ).Append( dt.Minute ).Append( "," ).Append( dt.Second ).Append( ")" );
				} 

				buffer.Append( ");");
			}
			else
			{
				DateTime dt = this.ScheduleControl.AppointmentDialogStartTime.Value;
				// The add dialog receives a new client appointment created at the dialog start
				// time.
				buffer.Append( "\t\to" + this.ClientID + ".showAddAppointmentDialog(o" + this.ClientID + ".createNewAppointment(" );
				buffer.Append( "new Date(" ).Append( dt.Year ).Append( "," ).Append( dt.Month - 1 ).Append( "," ).Append( dt.Day ).Append( "," ).Append( dt.Hour ).Append( "," ).Append( dt.Minute ).Append( "," ).Append( dt.Second ).Append( ")" );
				buffer.Append( ") , '" + this.ScheduleInfo.AppointmentDialogID + "');" );
			}

			return buffer.ToString();
		}

		internal string RenderReminderDisplayTimeStampControlState(HtmlTextWriter writer )
		{
			StringBuilder buffer = new StringBuilder();

			// TimeZoneNow is sent with a one-based month and no zero padding: 9:05:03 is written
			// as 9:5:3.
			DateTime ts = this.ScheduleInfo.TimeZoneNow.Value;

			buffer.Append( "\t\to" + this.ClientID + ".updateControlState('ReminderDisplayTimeStamp','" );
			buffer.Append(ts.Year).Append(":").Append( ts.Month ).Append( ":" ).Append( ts.Day ).Append( ":" ).Append( ts.Hour ).Append( ":" ).Append( ts.Minute ).Append( ":" ).Append( ts.Second ).Append( "');" );
			// Only this control-state call ends with the writer's newline.
			buffer.Append(writer.NewLine);

			return buffer.ToString();
		}

		internal string RenderActiveDayControlState(HtmlTextWriter writer )
		{
			StringBuilder buffer = new StringBuilder();
			// The active day is sent in the schedule's time zone.
			DateTime ts = this.ScheduleInfo.ConvertUtcToTimeZoneTime(this.ScheduleInfo.ActiveDayUtc).Value;
			
			buffer.Append( "\t\to" + this.ClientID + ".updateControlState('ActiveDay','" );
			buffer.Append( ts.Year ).Append( ":" ).Append( ts.Month ).Append( ":" ).Append( ts.Day ).Append( ":" ).Append( ts.Hour ).Append( ":" ).Append( ts.Minute ).Append( ":" ).Append( ts.Second ).Append( "');" );

			return buffer.ToString();
		}


		internal string RenderLastActiveDateControlState(HtmlTextWriter writer )
		{
			StringBuilder buffer = new StringBuilder();

			// Resets LastActiveDate to the active day, then sends it without time-zone conversion.
			this.ScheduleInfo.LastActiveDate = this.ScheduleInfo.ActiveDayUtc;
			DateTime ts = this.ScheduleInfo.LastActiveDate.Value;
			
			buffer.Append( "\t\to" + this.ClientID + ".updateControlState('LastActiveDate','" );
			buffer.Append( ts.Year ).Append( ":" ).Append( ts.Month ).Append( ":" ).Append( ts.Day ).Append( ":" ).Append( ts.Hour ).Append( ":" ).Append( ts.Minute ).Append( ":" ).Append( ts.Second ).Append( "');" );

			return buffer.ToString();
		}


		internal string RenderActiveResourceControlState(HtmlTextWriter writer)
		{
			// With no active resource, "-999" is sent as the key.
			return String.Format("   o{0}.updateControlState('ResKey','{1}');", this.ClientID, this.ScheduleInfo.ActiveResource == null ? "-999" : this.ScheduleInfo.ActiveResource.DataKey);
		}

		protected internal override void InitializeStyles(WebAgent webAgent) 
		{
			// When application styling is on, each of the ten resource styles, indices 0 to 9,
			// gets its own role. Otherwise all ten are initialized from ApplicationElements, so
			// they look alike.
			if ( webAgent.EnableAppStylingResolved ) {
				// resource styles
				webAgent.InitializeStyleRole( this.ScheduleInfo.ResourceStyles[0].Value, (int)WebScheduleStyleRole.ResourceColorStyle1 );
				webAgent.InitializeStyleRole( this.ScheduleInfo.ResourceStyles[1].Value, (int)WebScheduleStyleRole.ResourceColorStyle2 );
				webAgent.InitializeStyleRole( this.ScheduleInfo.ResourceStyles[2].Value, (int)WebScheduleStyleRole.ResourceColorStyle3 );
				webAgent.InitializeStyleRole( this.ScheduleInfo.ResourceStyles[3].Value, (int)WebScheduleStyleRole.ResourceColorStyle4 );
				webAgent.InitializeStyleRole( this.ScheduleInfo.ResourceStyles[4].Value, (int)WebScheduleStyleRole.ResourceColorStyle5 );
				webAgent.InitializeStyleRole( this.ScheduleInfo.ResourceStyles[5].Value, (int)WebScheduleStyleRole.ResourceColorStyle6 );
				webAgent.InitializeStyleRole( this.ScheduleInfo.ResourceStyles[6].Value, (int)WebScheduleStyleRole.ResourceColorStyle7 );
				webAgent.InitializeStyleRole( this.ScheduleInfo.ResourceStyles[7].Value, (int)WebScheduleStyleRole.ResourceColorStyle8 );
				webAgent.InitializeStyleRole( this.ScheduleInfo.ResourceStyles[8].Value, (int)WebScheduleStyleRole.ResourceColorStyle9 );
				webAgent.InitializeStyleRole( this.ScheduleInfo.ResourceStyles[9].Value, (int)WebScheduleStyleRole.ResourceColorStyle10 );
			} else {
				// we set the new styles to be all the same as applicationElements, we have to support 10 separate resource styles here
				webAgent.InitializeStyle( this.ScheduleInfo.ResourceStyles[0].Value, (int)WebScheduleStyleRole.ApplicationElements );
				webAgent.InitializeStyle( this.ScheduleInfo.ResourceStyles[1].Value, (int)WebScheduleStyleRole.ApplicationElements );
				webAgent.InitializeStyle( this.ScheduleInfo.ResourceStyles[2].Value, (int)WebScheduleStyleRole.ApplicationElements );
				webAgent.InitializeStyle( this.ScheduleInfo.ResourceStyles[3].Value, (int)WebScheduleStyleRole.ApplicationElements );
				webAgent.InitializeStyle( this.ScheduleInfo.ResourceStyles[4].Value, (int)WebScheduleStyleRole.ApplicationElements );
				webAgent.InitializeStyle( this.ScheduleInfo.ResourceStyles[5].Value, (int)WebScheduleStyleRole.ApplicationElements );
				webAgent.InitializeStyle( this.ScheduleInfo.ResourceStyles[6].Value, (int)WebScheduleStyleRole.ApplicationElements );
				webAgent.InitializeStyle( this.ScheduleInfo.ResourceStyles[7].Value, (int)WebScheduleStyleRole.ApplicationElements );
				webAgent.InitializeStyle( this.ScheduleInfo.ResourceStyles[8].Value, (int)WebScheduleStyleRole.ApplicationElements );
				webAgent.InitializeStyle( this.ScheduleInfo.ResourceStyles[9].Value, (int)WebScheduleStyleRole.ApplicationElements );
			}

			// The base call comes after the resource styles are set up.
			base.InitializeStyles(webAgent);
		}
	}
}
