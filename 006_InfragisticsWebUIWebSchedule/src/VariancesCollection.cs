using System;
using System.Collections;
using Infragistics.WebUI.Shared;
using System.ComponentModel;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Collection of variances associated with a recurring appointment.
	/// </summary>
	public class VariancesCollection : WebObjectsCollectionBase
	{
		// owningRecurrence
		private Recurrence owningRecurrence;

		#region Constructor

		/// <summary>
		/// Creates a collection of variances associated with a recurring appointment.
		/// However, before a VariancesCollection can be used, it must be assigned to
        /// a WebScheduleInfo object (by the WebScheduleInfo, within it's Recurrences or variances property)
		/// </summary>
		internal VariancesCollection(Recurrence owningRecurrence)
		{
			// The recurrence is required because ScheduleInfo and RootActivity are reached only
			// through it.
			if (owningRecurrence == null)
                throw new Exception("Null Recurrence specified in VariancesCollection constructor.");
			
			this.owningRecurrence = owningRecurrence;
		}

		#endregion Constructor

		#region Base Class Overrides

		/// <summary>
		/// Only type 0 exists. The appointment gets the root activity's schedule info, or null
		/// while the root is unattached.
		/// </summary>
		public override WebObjectBase CreateObjectType(int index)
		{
			// create the appropriate object at the specified index
			if (index == 0) 
				return new Appointment(this.ScheduleInfo);

			// shouldn't have been called with anything besides '0'
			throw new NotSupportedException();
		}

		/// <summary>Returns the number of items in the VariancesCollection.</summary>
		public int Count
		{
			get
			{
				// Reads 0 while the root activity has no schedule info, even if items are stored.
				if (this.ScheduleInfo == null)
					return 0;
			
				VerifyCollectionIsUpToDate();

				return base.List.Count;
			}
		}

		public override bool IsReadOnly
		{
			// Read-only to callers. Items change only through the internal Add, Remove and Clear.
			get { return true; }
		}

		/// <summary>A read-only property that returns the owning WebScheduleInfo object.</summary>
		internal WebScheduleInfo ScheduleInfo
		{
			get 
            { 
                return (this.owningRecurrence == null || this.owningRecurrence.RootActivity == null) ? 
                    null : 
                    this.owningRecurrence.RootActivity.ScheduleInfo; 
            }
		}

        /// <summary>A read-only property that returns the owning activity object.</summary>
        internal Activity RootActivity
		{
			get { return this.owningRecurrence.RootActivity; }
		}

		private void VerifyCollectionIsUpToDate()
		{
			// The version is intentionally not verified here; it is too expensive.
		}

		internal void Add(Activity activity)
		{
            base.InternalAdd(activity);
		}

		internal void Remove(Activity activity)
		{
			base.InternalRemove(activity);
		}

		internal void Clear()
		{
			base.InternalClear();
		}

		public Activity this[int index]
		{
			get { return (Activity)base.GetItem(index); }
		}

		public Activity this[SmartDate originalStartDateTimeUtc]
		{
			get
			{
				// Linear scan by original UTC start, and the first match wins. Returns null when
				// none matches or when the collection is detached, since Count is then 0. An item
				// that is not an IVariance throws InvalidCastException.
				for (int i = 0; i < this.Count; ++i)
				{
					Activity activity = (Activity)base.GetItem(i);

					IVariance variance = null;

					try
					{
						variance = (IVariance)activity;
					}
					catch (InvalidCastException ice)
					{
						throw ice;
					}

					if (variance.OriginalStartDateTimeUtc == originalStartDateTimeUtc)
					{
						return activity;
					}
				}
				
				return null;
			}
		}

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            EditorBrowsable(EditorBrowsableState.Advanced),
            Browsable(false)
        ]
        public Recurrence Recurrence
        {
            get
            {
                return this.owningRecurrence;
            }
        }

		/// <summary>Gets an enumerator that can be used to iterate through the variances 
        /// in the collection.</summary>
		/// <returns>An enumerator that can iterate through all the variances in the collection.</returns>
		public VariancesEnumerator GetEnumerator()
		{
			return new VariancesEnumerator(this);
		}

		/// <summary>Returns the index of a specified variance in the collection.</summary>
		/// <param name="obj">The Activity to retrieve the index from</param>
		/// <returns>The index of the specified variance, or -1 if the variance is not found.</returns>
		public int IndexOf(object obj)
		{
			// Returns -1 while detached, matching Count.
			if (this.ScheduleInfo == null)
				return -1;

			VerifyCollectionIsUpToDate();

			return base.List.IndexOf(obj);
		}

		#endregion Base Class Overrides
	}

    /// <summary>
    /// An enumerator class used to iterate through the variances in a VariancesCollection.
    /// </summary>
    public class VariancesEnumerator : WebObjectsEnumeratorBase
    {
        // calls the base class constructor with the variances collection
        internal VariancesEnumerator(VariancesCollection variances) : base(variances)
        {
        }

        // IEnumerator.Current (covarient on the base WebObjectsEnumeratorBase class)
        new public Activity Current
        {
            get { return (Activity)base.Current; }
        }
    }
}
