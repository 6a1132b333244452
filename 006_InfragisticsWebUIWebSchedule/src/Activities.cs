namespace Infragistics.WebUI.WebSchedule
{
    #region Using Directives
	using System;
    using System.Text;
    using System.ComponentModel;
    using System.Collections;
    using Infragistics.WebUI.Shared;
    #endregion 

    /// <summary>
    /// Collection of the Activity objects.
    /// </summary>
    /// <seealso cref="Infragistics.WebUI.WebSchedule.WebScheduleInfo">WebScheduleInfo Class</seealso>
    public class ActivitiesCollection : WebDataObjectsCollection
    {
        #region Private Members
        private WebScheduleInfo scheduleInfo = null;
        #endregion //Private Members

        #region Constructor
        internal ActivitiesCollection( WebScheduleInfo scheduleInfo ): base()
        {
            this.scheduleInfo = scheduleInfo;
			// View state is turned off for this collection and the schedule info is set as its
			// owner.
			this.EnableViewState = false;
            this.Owner = scheduleInfo;
        }
        #endregion //Constructor

        #region Base Class Overrides

        #region CreateObjectType
        /// <summary>
        /// Creates an Appointment for the type index 0; other type indexes are not supported.
        /// </summary>
        /// <param name="index">Index of the object type to create.</param>
        /// <returns>A new Appointment associated with this collection's ScheduleInfo.</returns>
        public override WebObjectBase CreateObjectType( int index )
        {
            // Only type index 0 is supported, and it creates an Appointment bound to this
            // collection's ScheduleInfo. Any other index throws NotSupportedException.
            if ( index == 0 )
                return new Appointment( this.ScheduleInfo );

            throw new NotSupportedException();
        }
        #endregion //CreateObjectType

        #region ScheduleInfo
        // <summary>
        // Gets the ScheduleInfo instance associated with this collection.
        // </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public WebScheduleInfo ScheduleInfo
        {
            get
            {
                return this.scheduleInfo;
            }
        }
        #endregion 
        #region Indexer
        
        /// <summary>
        /// Returns the Activity object at the specified index or null if there is no Activity at the specified index.
        /// </summary>
        public Activity this[int index]
        {
            get
            {
                return (Activity)this.GetItem( index );
            }
        }
		#endregion 

        #region IsReadOnly

        /// <summary>
        /// Gets a value indicating if this collection is readonly.
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
        #endregion 

        #endregion // Base Class Overrides

        #region Internal Members

        internal int Version
        {
            get
            {
                return this.collectionVersion;
            }
        }

        /// <summary>
        /// The version starts at 1 and goes up on every Add, Clear and Remove made through this
        /// class.
        /// </summary>
        private int collectionVersion = 1;
        private void CollectionChanged()
        {
            // When the version reaches int.MaxValue it wraps to int.MinValue instead of
            // overflowing, so readers should only compare versions for inequality. For example,
            // 2147483647 is followed by -2147483648.
            if (this.collectionVersion == int.MaxValue)
            {
                this.collectionVersion = int.MinValue;
            }
            else
            {
                this.collectionVersion++;
            }
        }
        #endregion //Internal Members

        #region InitScheduleInfo
        /// <summary>
        /// This rebinds the collection and every activity in it to the given schedule info.
        /// </summary>
        internal void InitScheduleInfo(WebScheduleInfo scheduleInfo)
        {
            this.scheduleInfo = scheduleInfo;

            foreach( Activity appt in this )
            {
                appt.InitScheduleInfo( scheduleInfo );
            }
        }
        #endregion // InitScheduleInfo

        #region Overrides

        
        /// <summary>
        /// Handler to the OnInsertComplete event
        /// </summary>
        /// <param name="index"></param>
        /// <param name="webObject"></param>
        protected override void OnInsertComplete(int index, WebObjectBase webObject)
        {
            // When an appt is added, we need to increment the appt version
            this.ScheduleInfo.AppointmentsVersion++;
        }
        #endregion

        #region OnRemoveComplete
        /// <summary>
        /// Method called when the collection has been modified.
        /// </summary>
        /// <param name="index">The index of the item that has been added or removed.</param>
        /// <param name="webObject">The object that was added or removed.</param>
        protected override void OnRemoveComplete(int index, object webObject)
        {
            // When an appt is removed, we need to increment the appt version
            this.ScheduleInfo.AppointmentsVersion++;            
        }
        /// <summary>
        /// Adds an Activity object to the collection.
        /// </summary>
        /// <param name="Activity">An Activity object to be added to the collection.</param>
        public Activity Add(Activity Activity)
		{
			if ( Activity == null )
				throw new ArgumentNullException( SR.GetString(  "LER_Exception_376" ) );

			// An activity that already belongs to a different ScheduleInfo is rejected. Activities
			// with no ScheduleInfo yet, or with this one, are accepted.
			if ( Activity.ScheduleInfo != null && Activity.ScheduleInfo != this.ScheduleInfo )
				throw new NotSupportedException( SR.GetString( "LER_Exception_377" ) );

			// The activity is added before its InitScheduleInfo is called, so it is already in the
			// list while it is being bound.
			int index = this.InternalAdd( Activity );
            this.CollectionChanged();
            Activity.InitScheduleInfo( this.scheduleInfo );
            return Activity;
		}

        /// <summary>
        /// Clears all Activity objects from the collection.
        /// </summary>
        public void Clear()
        {
            base.Clear();
            this.CollectionChanged();
        }
		#endregion 

        #region RemoveAt
        /// <summary>
        /// Removes the Activity object at the specified index.
        /// </summary>
        /// <param name="index">The index of the Activity object to be removed from the Collection.</param>
        public void RemoveAt( int index )
        {
            // This goes through Remove, so an index that the indexer maps to null causes Remove to
            // throw ArgumentNullException.
            this.Remove( this[index] );
        }

        /// <summary>
        /// Removes the specified Activity object from the collection.
        /// </summary>
        /// <param name="activity">The Activity object to be removed from the Collection.</param>
        public void Remove( Activity activity )
        {
            if ( activity == null )
                throw new ArgumentNullException( SR.GetString( "LE_ArgumentNullException_5" ) );
            
            // Removing an activity that is not in the list still bumps the version.
            this.List.Remove( activity );
            this.CollectionChanged();
        }
        #endregion 

        #region GetEnumerator
        /// <summary>
        /// Returns an enumerator for this collection.
        /// </summary>
        /// <returns>An enumerator for this collection.</returns>
        public ActivityEnumerator GetEnumerator()
        {
            return new ActivityEnumerator( this );
        }
        #endregion // GetEnumerator
	}

	#region ActivityEnumerator

	/// <summary>
	/// An enumerator for iterating over our Activity object collection
	/// </summary>
	public class ActivityEnumerator : WebObjectsEnumeratorBase
	{
		internal ActivityEnumerator( ActivitiesCollection Activities ) 
			: base( Activities )
		{
		}

		/// <summary>
		/// Returns the current Activity object
		/// </summary>
		public Activity Current
        {
            get { return (Activity)(( System.Collections.IEnumerator )this).Current; }
		}
	}
		#endregion // ActivityEnumerator



		#region ActivitiesSubsetCollection

	/// <summary>
    /// A read-only collection of Activity objects that is a subset of the events in a ScheduleInfo.
	/// </summary>
    public abstract class ActivitiesSubsetCollection : WebObjectsCollectionBase, IComparer
	{
        #region Private Members

        private WebScheduleInfo scheduleInfo;
        private bool ascendSort = true;
		#endregion //Private Members


        #region Contructors
        // <summary>
		// Constructor.
		// </summary>
        internal ActivitiesSubsetCollection(WebScheduleInfo scheduleInfo) : base()
		{
            this.scheduleInfo = scheduleInfo;
		}
		#endregion //Contructors

		#region Base Class Overrides

		#region CreateObjectType
		/// <summary>
		/// Not supported by this collection.
		/// </summary>
		public override WebObjectBase CreateObjectType( int index )
		{
            throw new NotSupportedException();
		}
		#endregion //CreateObjectType

        #region GetObjectTypes

        /// <summary>
        /// Returns the types of objects that can be added to this collection.
        /// </summary>
        /// <returns>Null since we should not be able to add objects to this collection.</returns>
        protected override System.Type[] GetObjectTypes()
        {
            return null;
        }
		#endregion //GetObjectTypes

		#region Count
		/// <summary>
		/// Gets the number of objects in the collection.
		/// </summary>
        public int Count
        {
            get
            {
                return base.InnerList.Count;
            }
		}
		#endregion //Count

        #region Add Event
        // <summary>
		// Adds Event to the collection.
		// </summary>
        // <param name="activity">Event</param>
		internal void Add( Activity activity )
        {
            // The activity is bound to this subset's ScheduleInfo before it is added. This
            // overwrites any ScheduleInfo the activity already had.
            activity.InitScheduleInfo( this.ScheduleInfo );
            this.InternalAdd( activity );
        }
        #endregion //Add

        #region Indexer

        /// <summary>
        /// Returns the Activity at the specified index or null if there is no object at the specified index.
        /// </summary>
        public Activity this[int index]
		{
			get
            {
                return (Activity)this.GetItem( index );
            }
		}		
		#endregion //Indexer
		
        #region ScheduleInfo Property
        // <summary>
		// Returns the associated ScheduleInfo object.
		// </summary>
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebScheduleInfo ScheduleInfo
        {
            get
            {
                return this.scheduleInfo;
            }
        }
		#endregion ScheduleInfo Property

		#region Clear
		/// <summary>
		/// Removes all Activity objects from the collection.
		/// </summary>            
		public void Clear()
        {
            this.InternalClear();
        }
		#endregion //Clear

		#region GetEnumerator
        /// <summary>
        /// Returns an enumerator for this collection.
        /// </summary>
        /// <returns>An enumerator for this collection.</returns>
        public ActivitiesSubsetEnumerator GetEnumerator()
        {
            return new ActivitiesSubsetEnumerator( this );
        }
        
        /// <summary>
        /// Returns IsReadOnly property, which is true.
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Copies the contents of this collection to the specified array.
        /// </summary>
        /// <param name="array">Array to which the contents of this collection will be copied.</param>
        /// <param name="index">Zero based index in the destination array where the copy starts.</param>
        public override void CopyTo(Array array, int index)
        {
            base.CopyTo (array, index);
        }

        /// <summary>
        /// Copies the contents of this collection to the specified array.
        /// </summary>
        /// <param name="array">Array to which the contents of this collection will be copied.</param>
        /// <param name="index">Zero based index in the destination array where the copy starts.</param>
        public void CopyTo(Appointment[] array, int index)
        {
            base.CopyTo (array, index);
        }
		#endregion // GetEnumerator

		#endregion//Base Class Overrides

        #region Sort
        public void Sort(bool ascend)
        {
            // Collections with fewer than two items are not sorted, and in that case ascendSort
            // keeps its previous value.
            if (this.Count < 2)
                return;

            this.ascendSort = ascend;
            // The collection passes itself as the comparer, so ascendSort must be set before the
            // sort starts.
            base.InnerList.Sort(this);
        }

        #region IComparer Members

        int IComparer.Compare(object x, object y)
        {
            if(x is Activity)
            {
                // The tick difference is divided by 60000. A tick is 100 ns, so one unit here is 6
                // ms. Start times less than 6 ms apart compare as equal, for example 59999 ticks /
                // 60000 = 0.
                long diff = (((Activity)x).StartDateTime.Value.Ticks - ((Activity)y).StartDateTime.Value.Ticks)/60000L;

                if(this.ascendSort)
                    return Math.Sign(diff);
                else
                    return -Math.Sign(diff);
            }

            // Comparing anything that is not an Activity returns -1 whatever y is, so such values
            // do not have a consistent order.
            return (-1);
        }

        #endregion
        #endregion // Sort
    }
	/// <summary>
	/// An enumerator for iterating over our Activity object collection
	/// </summary>
    public class ActivitiesSubsetEnumerator : WebObjectsEnumeratorBase
	{
        internal ActivitiesSubsetEnumerator( ActivitiesSubsetCollection activitiesSubset ) 
            : base( activitiesSubset )
		{
		}

        /// <summary>
		/// Returns the current Activity object
		/// </summary>
        public Activity Current
		{
            get { return (Activity)(( System.Collections.IEnumerator )this).Current; }
		}
	}

    #endregion // ActivitiesSubsetCollection
}
