namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Web.UI;
	using System.Collections;
	using Infragistics.WebUI.Shared;
	
	/// <summary>
	/// Summary description for Appointment.
	/// </summary>
	
	#region Appointment Class

	public class Appointment : Activity
	{
		#region protected
		protected const string SubjectId = "Subject";
		protected const string LocationId = "Location";
		protected const string DescriptionId = "Description";

		protected const string defaultLocation = "";
		protected const string defaultDescription = "";
		private static string DefaultSubject { get { return SR.GetString("DefaultAppointmentSubject"); } }

		#endregion		

		/// <summary>
		/// Instantiates a new instance of the Appointment class.
		/// </summary>
		/// <param name="recurrence">
		/// Recurrence pattern that specifies the pattern that returns a recurring activity . 
		/// </param>
		
		internal Appointment( Recurrence recurrence ) : base( recurrence )
		{
		
		}

		
		/// <summary>
		/// Instantiates a new instance of the Appointment class.
		/// </summary>
		public Appointment(WebScheduleInfo owningScheduleInfo) : base( owningScheduleInfo )
		{
			
		}

		#region appointmentCollectionConstructor
		/// <summary>
		/// Instantiates a new instance of the Appointment class.
		/// </summary>
		internal Appointment(
			WebScheduleInfo scheduleInfo,
			string ownerKey,
			SmartDate startDateTimeUtc,
			TimeSpan duration
			) : base( scheduleInfo,
						ownerKey,
						startDateTimeUtc,
						duration )
		{
		}

		/// <summary>
		/// Instantiates a new instance of the Appointment class.
		/// </summary>
		internal Appointment(
			WebScheduleInfo scheduleInfo,
			string ownerKey,
			SmartDate startDateTimeUtc,
			TimeSpan duration,
			string subject
			) : base( scheduleInfo,
						ownerKey,
						startDateTimeUtc,
						duration )
		{
			Subject = subject;
		}
		#endregion


		/// <summary>
		/// Creates an occurrence of this recurring Activity for the specified start date and time.
		/// </summary>
		/// <param name="startDateTime">
		/// The start time of an occurrence.
		/// </param>
		public override Activity CreateOccurrence( SmartDate startDateTime ) 
		{
			// The occurrence is built from the recurrence, not from this appointment directly.
			return new AppointmentOccurrence( Recurrence, startDateTime );
		}


		/// <summary>
		/// Returns an Activity derived from this recurring Activity in which one or
		/// more of the recurrence pattern is superceded.
		/// </summary>
		/// <param name="originalStartDateTimeUtc">
		/// A SmartDate of the original start time of an activity in UTC.
		/// </param>
		/// <param name="newStartDateTimeUtc">
		/// A SmartDate of the new start time of an activity in UTC.
		/// </param>
		/// <remarks>
		/// <p class="body">When the variancecreation has been called once , the rest of the information 
		/// forms a template from which it can derive and create other variances 
		/// .For instance, all that is required to create another variance of the same Recurrence
		/// pattern is a new start and end time. The rest of the information 
		/// can be duplicated from the original.
		/// </p>
		/// The variance a point in time along the series that has 
		/// a different start time from the matching recurrence
		/// instance. For instance, after months of hour-long one-on-one meetings,
		/// a user moves one instance to a later time and shortens it to 15 minutes.
		/// We identify variances by OriginalStartDateTimeUtc to find the variance of
		/// a recurrence that gets a new duration. 'New' refers to the fact that in this
		/// small example , the variance instance changed it's duration and also it's
		/// position in sequence
		/// </remarks>
		public override Activity CreateVariance( SmartDate originalStartDateTimeUtc, SmartDate newStartDateTimeUtc ) 
		{
			if (Kind != ActivityKind.RecurrenceRoot)
				throw new InvalidOperationException(SR.GetString("E_ActivityKind"));

			AppointmentVariance a = new AppointmentVariance(ScheduleInfo, Recurrence);
			if ( originalStartDateTimeUtc != null )
				((IVariance)a).OriginalStartDateTimeUtc = a.OriginalStartDateTimeUtc = originalStartDateTimeUtc;
			// A null new start leaves the variance at its default start.
			if ( newStartDateTimeUtc != null )
				a.StartDateTimeUtc = newStartDateTimeUtc;
			if ( null != Recurrence )
			{
				// Added to the recurrence's variances and given its key so it can be found again
				// after restore.
				Recurrence.Variances.Add(a);
				a.RecurrenceKey = Recurrence.Key;
			}

			return a;
		}

		/// <summary>
		/// Gets or sets the title of the appointment.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_Subject")]
		[LocalizedCategory("LC_Appearance")]
		public virtual string Subject
		{
			get
			{
                return this.GetValue(SubjectId, DefaultSubject);
			}
			set
			{
                this.SetValue(SubjectId, value);
			}
		}
	
		/// <summary>
		/// Gets or sets the location of the appointment.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_Location")]
		[LocalizedCategory("LC_Appearance")]
		public virtual string Location
		{
			get
			{
                return this.GetValue(LocationId, defaultLocation);
			}
			set
			{
                this.SetValue(LocationId, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the description of the appointment.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_Description")]
		[LocalizedCategory("LC_Appearance")]
		public virtual string Description
		{
			get
			{
                return this.GetValue(DescriptionId, defaultDescription);
			}
			set
			{
                this.SetValue(DescriptionId, value);
			}
		}
	}
	#endregion

	#region AppointmentsCollection Class

	/// <summary>
	/// A collection of all the <see cref="Appointment"/> objects in the <see cref="ActivitiesCollection"/> collection.
	/// </summary>
	
	public class AppointmentsCollection : ICollection
	{


		WebScheduleInfo scheduleInfo;
		int count;
		int versionNumber;

		#region AppointmentsCollection(WebScheduleInfo scheduleInfo)
		public AppointmentsCollection(WebScheduleInfo scheduleInfo)
		{
			this.scheduleInfo = scheduleInfo;
			count = 0;
			versionNumber = 0;
		}
		#endregion

		#region IsSynchronized
		public bool IsSynchronized
		{
			get { return false; }
		}
		#endregion

		#region Count
		/// <summary>
		/// Returns the number of items in the <see cref="ActivitiesCollection"/> collection.
		/// </summary>
		public int Count
		{
			get
			{
				// The count is cached and recounted only when the activities version changes.
				if(versionNumber != scheduleInfo.Activities.Version)
				{
					count = 0;
					AppointmentEnumerator appointmentSubsetEnumerator = (AppointmentEnumerator)GetEnumerator();
					while(appointmentSubsetEnumerator.MoveNext() == true) 
					{
						count++;
					}

				}
				return count;
			}
		}
		#endregion

		#region CopyTo(System.Array array, int index)
		public void CopyTo(System.Array array, int index)
		{
			// Copying happens only when index plus Count is at most the array length; otherwise
			// nothing is written.
			if ((index + Count) <= array.Length)
			{
				int count = index;
				AppointmentEnumerator appointmentSubsetEnumerator = (AppointmentEnumerator)GetEnumerator();
				while(appointmentSubsetEnumerator.MoveNext() == true) 
				{
					array.SetValue( appointmentSubsetEnumerator.Current, count );
					count++;
				}
			}
		}
		#endregion

		public object SyncRoot
		{
			// Returns null; there is no sync object.
			get { return null; }
		}

		#region IEnumerable.GetEnumerator

		/// <summary>
		/// Returns an enumerator that can be used to iterate through the 
		/// <see cref="ActivitiesCollection"/> collection.
		/// </summary>
		/// <returns>An enumerator that can be used to iteratate through a <see cref="ActivitiesCollection"/>.</returns>
		public IEnumerator GetEnumerator() 
		{
			return new AppointmentEnumerator( (ActivitiesCollection)scheduleInfo.Activities );
		}


		#endregion // IEnumerable.GetEnumerator

	}
	#endregion // AppointmentsCollection Class

	#region AppointmentEnumerator Class

	
	/// <summary>
	/// Used to enumerate an <see cref="Appointment"/> instance in a <see cref="AppointmentsCollection"/>.
	/// </summary>
	
	public class AppointmentEnumerator : IEnumerator 
	{
		private ActivitiesCollection activities;
		/// <summary>
		/// Starts before the first item, as IEnumerator requires.
		/// </summary>
		private int position = -1;

		internal AppointmentEnumerator(ActivitiesCollection Activities) 
		{
			this.activities = Activities;
		}

		#region IEnumerator.Current

		/// <summary>
		/// Returns the element at the current position of an <see cref="ActivitiesCollection"/> collection.
		/// </summary>
		public object Current 
		{
			get
			{
				// Valid only after MoveNext has returned true.
				return (Appointment)activities[position];
			}
		}

		#endregion // IEnumerator.Current

		#region IEnumerator.Reset()
		
		/// <summary>
		/// Resets the collection to its beginning position.
		/// </summary>
		public void Reset() 
		{
			position = -1;
		}
		#endregion

		#region IEnumerator.MoveMext()

		/// <summary>
		/// Moves to the next item in the collection.Required member for implementing Enumerator classes.
		/// </summary>
		/// <returns>Returns true if next item is found else returns false.</returns>
		
		public bool MoveNext()
		{
			// Skips items whose exact type is not Appointment; subclasses such as occurrences and
			// variances are skipped too.
			while (position < activities.Count - 1 && activities[position + 1].GetType() != typeof(Appointment))
			{
				position++;
			}
			// Any further item is an Appointment, since the loop above stopped on it.
			if (position < activities.Count - 1) 
			{
				position++;
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion // IEnumerator.MoveMext()
	} 
	#endregion // AppointmentEnumerator Class

	#region AppointmentsSubsetCollection Class

	/// <summary>
	/// Represents a collection of the <see cref="Appointment"/> objects that are available in a subset of the <see cref="ActivitiesCollection"/>.
	/// </summary>
	
	public class AppointmentsSubsetCollection : ActivitiesSubsetCollection
	{
		public AppointmentsSubsetCollection(WebScheduleInfo scheduleInfo) : base(scheduleInfo)
		{} 

		/// <summary>
		/// Returns the Appointment at a specified index.
		/// </summary>
		public Appointment this[int index]
		{			
			get 
			{ 
				// The item at this index is cast to Appointment, so a non-appointment item throws.
				return (Appointment)base.GetItem(index);
			} 
		}

		/// <summary>
		/// Returns an enumerator that can be used to iterate through the 
		/// <see cref="AppointmentsSubsetCollection"/> collection.
		/// </summary>
		/// <returns>An enumerator that can be used to iterate through a <see cref="AppointmentsSubsetCollection"/> collection.</returns>
		public AppointmentSubsetEnumerator GetEnumerator()
		{
			return new AppointmentSubsetEnumerator(this);
		}

		private bool marked = false;

		internal bool IsMarked
		{
			get { return marked; }
		}

		internal void Mark()
		{
			marked = true;
		}
	}
	#endregion // AppointmentsSubsetCollection Class
	
	#region AppointmentSubsetEnumerator Class

	
	/// <summary>
	/// Used to enumerate the <see cref="Appointment"/> objects within an <see cref="ActivitiesSubsetCollection"/> instance.
	/// Used to enumerate an Appointment instance in an AppointmentsSubsetCollection .
	/// </summary>
	
	public class AppointmentSubsetEnumerator : WebObjectsEnumeratorBase 
	{
		internal AppointmentSubsetEnumerator(AppointmentsSubsetCollection appointmentsSubset) : base(appointmentsSubset) {}

		/// <summary>
		/// Returns the element at the current position of the AppointmentsSubsetCollection.
		/// </summary>
		/// <exception cref="System.InvalidOperationException" />
		public Appointment Current {
			// The base enumerator's item is cast to Appointment.
			get { return (Appointment)((IEnumerator)this).Current; }
		}
	}

	#endregion // AppointmentSubsetEnumerator Class
}
