#region Using directives

using System;
using System.Collections;
using System.Diagnostics;

using Infragistics.WebUI.Shared;
using System.Runtime.CompilerServices;

#endregion

namespace Infragistics.WebUI.WebSchedule
{
    /// <summary>
    /// Day grid of activities for the current frame interval. There is one ResourceMatrix per
    /// visible resource, and each cell holds that resource's activities for one day. The grid is
    /// rebuilt whenever the schedule info's version moves on.
    /// </summary>
    internal sealed class ScheduleMatrix
    {
        #region Member variables

        ArrayList resourceMatrices;
        WebScheduleInfo scheduleInfo;
		int version;
        bool bypassVersionVerification;

        #endregion Member variables

        #region Constructor

        public ScheduleMatrix(WebScheduleInfo scheduleInfo)
        {
            this.scheduleInfo = scheduleInfo;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Expects the matrices freshly built by Reset. Cells are only appended to.
        /// </summary>
        internal void LoadActivity(ActivitiesCollection activities)
        {
            // loop through the activities and load them into our matrix

            ActivityEnumerator myEnum = activities.GetEnumerator();

            while (myEnum.MoveNext())
            {
                Activity activity = myEnum.Current;

                // find the resource matrix that contains this activity
                string resourceKey = activity.ResourceKey;
                // Activities with no resource go to the unassigned resource's matrix.
                if (resourceKey == null || resourceKey.Length == 0)
                    resourceKey = Resource.UnassignedResourceKey;

                // Skipped before any occurrence or cell is made, so disallowed all-day events are
                // not shown at all.
                if (!ScheduleInfo.AllowAllDayEvents && activity.AllDayEvent)
                    continue;

                ResourceMatrix resourceMatrix = GetMatrixByResource(resourceKey);

                // Only visible resources have a matrix, so activities of other resources are
                // dropped here.
                if (resourceMatrix == null)
                    continue;  // if activity does not belong to any resource in the matrix, ignore it

                if (activity.IsRecurring)
                {
                    // Occurrences are produced for the frame interval only.
                    RecurrenceEngine enumerator = RecurrenceEngine.RecurrenceEngineFactory(activity.Recurrence, ScheduleInfo.FrameInterval);

                    Activity previous = null;
                    while (enumerator.MoveNext())
                    {
                        Activity occurrence = (Activity)enumerator.CurrentActivity;

                        // Every occurrence, deleted ones included, joins the
                        // PreviousOccurrence/NextOccurrence chain in the engine's order. Deleted
                        // ones get no cell.
                        if (previous != null)
                            previous.NextOccurrence = occurrence;

                        occurrence.PreviousOccurrence = previous;
                        previous = occurrence;

                        if (occurrence.Status != ActivityStatus.Deleted)                                                                                    
                        {
                            SmartDate occurrenceDate = occurrence.StartDateTime;

                            //
                            // When an occurance is actually a variance, we need to preserve it's time of day. 
                            // When it's not variance, we need to set it's date portion to the one provided by Enumerator, because recurrence Recurrence rules can move occurance to different day then the original activity day.
                            // QBOLD also moves occurrences to different day and it's expected.                       

                            if (!occurrence.IsVariance)
                            {
                                // We have to set the time portion to the one of the original activity
                                SmartDate occurrenceDateTime = new SmartDate(occurrenceDate.Year, occurrenceDate.Month, occurrenceDate.Day, activity.StartDateTime.Hour, activity.StartDateTime.Minute, activity.StartDateTime.Second);
                                // Ordinary occurrences take the engine's date and the root's time
                                // of day. A root at 09:30:15 and an occurrence dated on the third
                                // day give the third day at 09:30:15. Variances keep their own
                                // start.
                                occurrence.StartDateTime = occurrenceDateTime;
                            }
                                
                            occurrence.Style.Merge(activity.Style, false);

                            // Each occurrence is placed by its own start, so a multi-day
                            // occurrence spreads from that start.
                            this.AddActivityForDate(resourceMatrix, occurrence.StartDateTime, occurrence);
                        }
                    }
                }
                else
                {
                    AddActivityForDate(resourceMatrix, activity.StartDateTime.Date, activity);
                }
            }
        }

        private ResourceMatrix GetMatrixByResource(string resourceKey)
        {
            // if the arraylist is null or empty, there's nothing we can do
            if (this.resourceMatrices != null)
            {
                // otherwise, just return the appropriate resourceMatrix
                foreach (ResourceMatrix rm in this.resourceMatrices)
                {
                    if (rm.ResourceKey == resourceKey)
                        return rm;
                }
            }

            return null;
        }

        #endregion Methods

        #region Properties

        public WebScheduleInfo ScheduleInfo
        {
            get
            {
                return this.scheduleInfo;
            }
        }

        #endregion Properties

        #region Reset

        public void VerifyIsUpToDate()
        {
            // The bypass flag stops a second rebuild if RedoRecurrenceReminders reads the matrix
            // before the new version is stored. The version is stored last, so a rebuild that
            // throws is retried on the next call.
            if (!bypassVersionVerification && this.Version != this.ScheduleInfo.Version)
            {
                this.Reset();
                this.LoadActivity(ScheduleInfo.Activities);
                this.bypassVersionVerification = true;
                this.ScheduleInfo.RedoRecurrenceReminders();
                this.bypassVersionVerification = false;
                this.version = this.ScheduleInfo.Version;
            }
        }

        public void Reset()
        {
            // clear the resource matrices if they exist
            if (this.resourceMatrices != null)
            {
                foreach (ResourceMatrix rm in this.resourceMatrices)
                {
                    // Cells are emptied before the list of matrices is dropped.
                    rm.Clear();
                }
                this.resourceMatrices.Clear();
            }

            // determine the maximum amount of span we need to handle
            TimeSpan maximumSpan = this.MaxDate - this.MinDate;

            // determine the maximum number of resources we support
            int maximumResourceCount = ScheduleInfo.VisibleResources.Count;

            // re-create the resource matrices with the appropriate size
            this.resourceMatrices = new ArrayList(maximumResourceCount);

            // build additional matrices for each resource we have
            foreach (Resource resource in ScheduleInfo.VisibleResources)
            {
                // One cell per calendar day from MinDate through MaxDate. A span of 6 days and
                // some hours has Days 6 and gives 7 cells.
                ResourceMatrix rm = new ResourceMatrix(this, resource.Key, maximumSpan.Days + 1);
                this.resourceMatrices.Add(rm);
            }
        }

        #endregion Reset

        #region Public Properties

        public SmartDate MinDate
        {
            get { return this.ScheduleInfo.FrameInterval.StartDate; }
        }

        public SmartDate MaxDate
        {
            get { return this.ScheduleInfo.FrameInterval.EndDate; }
        }

        #endregion Public Properties

        internal int Version
        {
            get { return this.version; }
        }

        #region Retrieval methods

        private void AddActivityForDate(ResourceMatrix resourceMatrix, SmartDate date, Activity activity)
        {
            // Multi-day activities get one cell per day they touch. The date argument is not used
            // on this path.
            if (activity.IsMultiDay)
            {
                // loop through the activity.StartDate and 
                // activity.EndDate adding cells as we go

                // don't just loop from StartDate to EndDateTime,  
                // because that's the span of time, not the span 
                // of the days.  Loop through the time until the 
                // date portion of the startdate gets to the 
                // enddate portion.

                DateTime tempDate = activity.StartDateTime.Value;
                // An end with a time of day is rounded up to the next midnight, then capped at
                // MaxDate. Start Monday 10:00 and end Wednesday 14:00 give end Thursday 00:00 and
                // cells Monday, Tuesday and Wednesday. An end at exactly midnight adds no day.
                DateTime endDate = activity.EndDateTime.Value;

                // If there is a time element in the end date, then advance it to the next day at midnight, since multi-day activities ARE all-day
                if (endDate.TimeOfDay.Ticks != 0)
                    endDate = endDate.AddDays(1).Date;

                // Restrict the upper bound to the end of the currently viewed calendar
                endDate = new DateTime(Math.Min(endDate.Ticks, this.MaxDate.Ticks));


                // since the startdate and enddate are different
                // the user wants to have it span multiple calendar
                // days, and the way we handle that is to loop through
                // the calendar days incrementally adding references to
                // this activity until we've covered the span from 
                // it's startdate to enddate. 
                //
                while (tempDate < endDate)
                {
                    // RFE:- Adding the activity for particular date.
                    this.AddActivityForDateHelper(resourceMatrix, new SmartDate(tempDate), activity);

                    // The start's time of day is kept; only the date advances.
                    tempDate = tempDate.AddDays(1);
                }
            }
            else
            {
                this.AddActivityForDateHelper(resourceMatrix, date, activity);
            }
        }

        private void AddActivityForDateHelper(ResourceMatrix resourceMatrix, SmartDate date, Activity activity)
        {
            // Days before MinDate give negative indexes, which the cell setter ignores.
            int cellIndex = DateToIndex(date);

            AppointmentsSubsetCollection cell;

            if (resourceMatrix[cellIndex] != null)
            {
                cell = resourceMatrix[cellIndex];
            }
            else
            {
                // Cells are made only when an activity lands on the day, so empty days stay null.
                cell = new AppointmentsSubsetCollection(this.ScheduleInfo);
                resourceMatrix[cellIndex] = cell;
            }

            cell.Add(activity);
        }


        private int DateToIndex(SmartDate date)
        {
            /* check timespan to see if the day falls between minimumDate and maximumDate
            */

            TimeSpan t = date - this.MinDate;

            // A date less than a day before MinDate still has Days 0, and the date check sends it
            // to -1 instead of cell 0. With MinDate at 00:00 and the date at 23:00 the evening
            // before, t is minus one hour.
            if (t.Days == 0 && date.Date != this.MinDate.Date)
            {
                return -1;
            }
            else
            {
                return t.Days;
            }
        }

        public AppointmentsSubsetCollection GetActivityByResourceAndDate(string resourceKey, SmartDate date)
        {
            // Every lookup first rebuilds the grid if the schedule changed.
            this.VerifyIsUpToDate();
            
            ResourceMatrix resourceMatrix = this.GetMatrixByResource(resourceKey);
            if (resourceMatrix == null)
                return null;

            // Null when the day has no activities or lies outside the frame.
            return resourceMatrix[date];
        }

        public ArrayList GetActivityByDateAndResource(SmartDate date, string resourceName)
        {
            this.VerifyIsUpToDate();

            return null;
        }

        public object GetAllActivityByDate(SmartDate date)
        {
            this.VerifyIsUpToDate();

            return null;
        }

        public object GetAllActivitysByResource(string resourceName)
        {
            this.VerifyIsUpToDate();

            return null;
        }

        #endregion Retrieval methods

    }

    internal class ResourceMatrix
    {
        #region Constructors

        public ResourceMatrix(ScheduleMatrix scheduleMatrix, string key, int size)
        {
            this.scheduleMatrix = scheduleMatrix;
            this.resourceKey = key;
            this.list = new AppointmentsSubsetCollection[size];
        }

        #endregion Constructors

        #region Properties

        public string ResourceKey
        {
            get
            {
                return this.resourceKey;
            }
            set
            {
                this.resourceKey = value;
            }
        }

        /// <summary>
        /// Out-of-range reads return null and writes are dropped, so callers need not check bounds.
        /// </summary>
        public AppointmentsSubsetCollection this[int index]
        {
            get
            {
                // see if our request is out of bounds - if not, return otherwise
                // return null.
                if (
                    index < 0 ||
                    index >= this.list.Length ||
                    index > this.list.GetLength(0))
                    return null;

                return this.list[index];
            }
            set
            {
                // see if our request is out of bounds - if so, ignore the value
                if (
                    index < 0 ||
                    index >= this.list.Length ||
                    index > this.list.GetLength(0))
                    return;

                this.list[index] = value;
            }
        }

        public AppointmentsSubsetCollection this[SmartDate date]
        {
            get
            {
				// RFE - Split appointments accross multiple days.
				date = date.AddHours(-date.Hour);

                // Only the hour part is removed above, so 14:30 becomes 00:30 on the same day
                // before whole days from MinDate are counted.
                TimeSpan t = date - this.scheduleMatrix.MinDate;

                int index = t.Days;

                if (index < 0 || index > this.list.GetLength(0) - 1)
                    return null;
                else if (list[index] != null)
                    return list[index];

                return null;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Empties every cell and nulls each slot. The array keeps its size.
        /// </summary>
        public void Clear()
        {
            // cache the length for performance
            int length = this.list.Length;

            // note: DO NOT iterate foreach, clear will be called a lot, and it's more
            // performance to do it manually for array collections.
            for (int i = 0; i < length; i++)
            {
                AppointmentsSubsetCollection assc = this.list[i];
                if (assc != null)
                    assc.Clear();

                this.list[i] = null;  // just to dereference safely.
            }
        }

        #endregion Methods

        #region Members

        #region Private Members

        AppointmentsSubsetCollection[] list;
        string resourceKey;
        ScheduleMatrix scheduleMatrix;

        #endregion Private Members

        #endregion Members
    }
}
