using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Security.Permissions;
using System.Text;
using System.Web.UI;

using Infragistics.WebUI.Shared;
using System.ComponentModel;


namespace Infragistics.WebUI.WebSchedule
{
    // Summary:
    //	Sets the interval for occurances of a recurring activity.
    //
    //
    public class Recurrence : WebDataObject
    {
        internal static readonly Guid defaultRecurrenceId = Guid.Empty;
        internal static readonly TimeSpan defaultDuration = TimeSpan.Zero;
        internal static readonly int defaultDayOfMonth  = 0;
        internal static readonly RecurrenceDayOfWeekMask defaultDayOfWeekMask = RecurrenceDayOfWeekMask.None;
        internal static readonly RecurrencePeriod defaultPeriod = RecurrencePeriod.Weekly;
        internal static readonly int defaultPeriodMultiple = 1;
        internal static readonly int defaultMonthOfYear = 0;
        internal static readonly SmartDate defaultEndDateUtc = SmartDate.MaxValue;
        internal static readonly SmartDate defaultStartDateUtc = SmartDate.MinValue;
        internal static readonly int defaultMaxOccurrences = 0;
        internal static readonly RecurrenceEditType defaultEditType = RecurrenceEditType.UserSelect;

        internal static readonly int maxMaxOccurrences = 999;

        //  Recurrence - Accessible property ids
        protected const string RecurrenceIdId           = "RecurrenceId";
        protected const string PeriodId                 = "Period";
        protected const string PeriodMultipleId         = "PeriodMultiple";
        protected const string StartDateUtcId           = "StartDate";
        protected const string EndDateUtcId             = "EndDate";
        protected const string MaxOccurrencesId         = "MaxOccurrences";
        protected const string DayOfWeekMaskId          = "DaysOfWeek";
        protected const string DayOfMonthId             = "DayOfMonth";
        protected const string MonthOfYearId            = "MonthOfYear";
        private const string EditTypeId                 = "EditType";
        private const string LastReminderDateTimeUtcId  = "LastReminderDateTimeUtc";
        private const string UtcOffsetId                = "UtcOffset";
        private const string ChangedId                  = "Changed";

        private Activity rootActivity;
        private VariancesCollection variances;

        public Recurrence(Activity rootActivity)
        {
            this.rootActivity = rootActivity;
        }


        // Summary:
        //	The id of the recurring activity, allows for lookup of this recurring activity.
        //
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_Recurrence_Id")]
        [LocalizedCategory("LC_Behavior")]
        public int RecurrenceId
        {
            get { return (int)GetValue( RecurrenceIdId, -1 ); }
        }

        
        
        
        // Summary:
        //	For a monthly recurring activity, determines the day (e.g. 28) of the month the activity
        //  will occur.
        //	May make the activity occur in months that have no such day (with some types,
        //	they always will—with others it will depend on their options settings).
        //
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_Recurrence_PatternDayOfMonth")]
        [LocalizedCategory("LC_Behavior")]
        public int DayOfMonth
        {
            get { return (int)GetValue(DayOfMonthId, defaultDayOfMonth);  }
            set
            {
                this.SetValue(ChangedId, true);
                SetValue(DayOfMonthId, value);
            }
        }



        // Summary:
        //	Stores and controls info about which days of the appointment will occur on.
        //	It is a bitmask, and used exclusively in a Daily or Weekly recurring calendar, to determine
        //	which days the recurring activity will happen.
        //
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_Recurrence_PatternDaysOfWeekUtc")]
        [LocalizedCategory("LC_Behavior")]
        public RecurrenceDayOfWeekMask DayOfWeekMaskUtc
        {
            get { return (RecurrenceDayOfWeekMask)GetValue(DayOfWeekMaskId, defaultDayOfWeekMask);  }
            set
            {
                this.SetValue(ChangedId, true);
                SetValue(DayOfWeekMaskId, value);
            }
        }


        // Summary:
        //	Stores and controls info about which days of the appointment will occur on.
        //	It is a bitmask, and used exclusively in a Daily or Weekly recurring calendar, to determine
        //	which days the recurring activity will happen.
        //
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_Recurrence_PatternDaysOfWeek")]
        [LocalizedCategory("LC_Behavior")]
        public RecurrenceDayOfWeekMask DayOfWeekMask
        {
            get
            {
                // Daily and weekly masks are read in the schedule's current time zone, while
                // monthly and yearly masks use the recurrence's own UtcOffset.
                if ( this.Period == RecurrencePeriod.Daily || this.Period == RecurrencePeriod.Weekly )
                    return this.GetDayOfWeekMaskForTimezone(ScheduleInfo.TimeZoneOffsetResolved());
                else
                    return this.GetDayOfWeekMaskForTimezone(this.UtcOffset);
            }
            set
            {



                RecurrenceDayOfWeekMask maskValue = value;

                // convert daysOfWeekMask from time-zone local time to time zone neutral time
                if (this.rootActivity.StartDateTime.DayOfWeek > this.rootActivity.StartDateTimeUtc.DayOfWeek)
                {
                    // A local start later in the week than its UTC start means the zone is ahead
                    // of UTC, so each local day maps to the previous UTC day and the bits shift
                    // right by one.
                    maskValue = (RecurrenceDayOfWeekMask)((int)value >> 1);
                    // After the right shift the Sunday bit falls off the bottom; when Sunday was
                    // selected it is put back as Saturday, the UTC day before Sunday.
                    if ((value & RecurrenceDayOfWeekMask.Sunday) != 0)
                        maskValue |= RecurrenceDayOfWeekMask.Saturday;
                    else if ((value & RecurrenceDayOfWeekMask.Saturday) != 0 && this.rootActivity.StartDateTimeUtc.DayOfWeek == DayOfWeek.Sunday)//If the mask only contains Sat
                    {
                        // This branch runs only when Sunday is not set and the UTC start falls on
                        // Sunday, so a mask holding only Saturday becomes Saturday shifted left,
                        // 128, minus 127, which leaves 1 (Sunday).
                        maskValue = (RecurrenceDayOfWeekMask)((int)value << 1); //left shift one, back into range
                        maskValue = (RecurrenceDayOfWeekMask)((int)maskValue - 127); //subtract all enums except Sunday, this will leave us with only Sun and nothing else
                    }
                }
                else if (this.rootActivity.StartDateTime.DayOfWeek < this.rootActivity.StartDateTimeUtc.DayOfWeek)
                {
                    // A local start earlier in the week than its UTC start means the zone is
                    // behind UTC, so each local day maps to the next UTC day and the bits shift
                    // left by one.
                    maskValue = (RecurrenceDayOfWeekMask)((int)value << 1);
                    if ((value & RecurrenceDayOfWeekMask.Saturday) != 0)
                    {
                        //sat was bumbed over, wrap it back around
                        maskValue = (RecurrenceDayOfWeekMask)((int)maskValue - 128);//remove the bumped sat
                        maskValue |= RecurrenceDayOfWeekMask.Sunday; //add back the wrapped sunday
                    }
                    else if((value & RecurrenceDayOfWeekMask.Sunday) != 0)//If the mask only contains Sun
                    {
                        // This special case applies only when the UTC start falls on Saturday; in
                        // every other case the plain left shift already moves Sunday (1) to Monday
                        // (2).
                        if (this.rootActivity.StartDateTimeUtc.DayOfWeek == DayOfWeek.Saturday)
                        {
                            // For Sunday alone, 1 + 127 = 128, and the right shift gives 64
                            // (Saturday), so a local Sunday is stored as UTC Saturday.
                            maskValue = (RecurrenceDayOfWeekMask)((int)value + 127); //add all enums except sun
                            maskValue = (RecurrenceDayOfWeekMask)((int)maskValue >> 1); //right shift one back into range
                        }
                    }

                }

                // The mask is always stored in UTC form; the DayOfWeekMask getter shifts it back
                // into the display time zone before returning it.
                this.SetValue(ChangedId, true);
                this.SetValue(DayOfWeekMaskId, maskValue);
            }
        }

        /// <summary>
        /// Shifts the stored UTC mask by at most one day, so it reads correctly in the zone given
        /// by utcOffset. The direction comes from comparing the weekday of the root start in UTC
        /// with its weekday in that zone.
        /// </summary>
        private RecurrenceDayOfWeekMask GetDayOfWeekMaskForTimezone(TimeSpan utcOffset)
        {
            SmartDate localizedDate = this.rootActivity.StartDateTimeUtc.Add(utcOffset);
            SmartDate utcDate = this.rootActivity.StartDateTimeUtc;
            RecurrenceDayOfWeekMask maskValue = this.DayOfWeekMaskUtc;

            // The week wraps between Saturday (6) and Sunday (0), so comparing the raw DayOfWeek
            // numbers would give the wrong direction here. These two pairs are handled first for
            // that reason.
            if (localizedDate.DayOfWeek == DayOfWeek.Sunday && utcDate.DayOfWeek == DayOfWeek.Saturday)
            {
                // Local time is one day ahead of UTC, so every bit moves up one day. Saturday (64)
                // becomes 128 and is wrapped round to Sunday below.
                maskValue = (RecurrenceDayOfWeekMask)((int)this.DayOfWeekMaskUtc << 1);
                if ((this.DayOfWeekMaskUtc & RecurrenceDayOfWeekMask.Saturday) != 0)
                {
                    maskValue = (RecurrenceDayOfWeekMask)((int)maskValue - 128);
                    maskValue |= RecurrenceDayOfWeekMask.Sunday;
                }
            }
            else if (localizedDate.DayOfWeek == DayOfWeek.Saturday && utcDate.DayOfWeek == DayOfWeek.Sunday)
            {
                // Local time is one day behind UTC, so every bit moves down one day. Sunday (1)
                // drops off the bottom and is wrapped round to Saturday below.
                maskValue = (RecurrenceDayOfWeekMask)((int)this.DayOfWeekMaskUtc >> 1);
                if ((this.DayOfWeekMaskUtc & RecurrenceDayOfWeekMask.Sunday) != 0)
                {
                    maskValue |= RecurrenceDayOfWeekMask.Saturday;
                }
            }
            else if (localizedDate.DayOfWeek > utcDate.DayOfWeek)
            {
                // Local time is a later weekday than UTC, so the days shift forward by one. For
                // example, Monday (2) becomes Tuesday (4).
                maskValue = (RecurrenceDayOfWeekMask)((int)this.DayOfWeekMaskUtc << 1);
                if ((this.DayOfWeekMaskUtc & RecurrenceDayOfWeekMask.Saturday) != 0)
                {
                    //sat was bumbed over, wrap it back around
                    maskValue = (RecurrenceDayOfWeekMask)((int)maskValue - 128);//remove the bumped sat
                    maskValue |= RecurrenceDayOfWeekMask.Sunday; //add back the wrapped sunday
                }
            }
            else if (localizedDate.DayOfWeek < utcDate.DayOfWeek)
            {
                // Local time is an earlier weekday than UTC, so the days shift back by one. For
                // example, Tuesday (4) becomes Monday (2).
                maskValue = (RecurrenceDayOfWeekMask)((int)this.DayOfWeekMaskUtc >> 1);
                if ((this.DayOfWeekMaskUtc & RecurrenceDayOfWeekMask.Sunday) != 0)
                {
                    maskValue |= RecurrenceDayOfWeekMask.Saturday;
                }
            }

            // If the local and UTC starts fall on the same weekday, the UTC mask is returned
            // unchanged.
            return maskValue;
        }

        // Summary:
        //	For recurring activities, determines how often it will occur:  Daily, Weekly, Monthly or Yearly.
        //
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[LocalizedDescription("LD_P_Recurrence_PatternFrequency")]
		[LocalizedCategory("LC_Behavior")]
		public RecurrencePeriod Period
        {
            get { return (RecurrencePeriod)GetValue(PeriodId, defaultPeriod);  }
            set
            {
                SetValue(PeriodId, value);
                this.SetValue(ChangedId, true);
            }
        }




        // Summary:
        //	Specifies how often (what frequency—every 2 days, every 3 months)
        //	the recurring activity occurs.
        //
        //  Property value must be integer >= 1.
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_Recurrence_PatternInterval")]
        [LocalizedCategory("LC_Behavior")]
        public int PeriodMultiple
        {
            get { return (int)GetValue(PeriodMultipleId, defaultPeriodMultiple);  }
            set
            {
                // Values are clamped instead of rejected. For example, 0 becomes 1, and 1500
                // becomes 999 for Daily or 99 for other periods.
                if (value < 1)
                    value = 1;

                // The upper bound depends on Period, so set Period before PeriodMultiple.
                // Otherwise the value may be clamped to the wrong limit.
                if (value > this.MaxPeriodMultiple)
                    value = this.MaxPeriodMultiple;

                SetValue(PeriodMultipleId, value);
                this.SetValue(ChangedId, true);
            }
        }

        internal int MaxPeriodMultiple
        {
            get
            {
                if (this.Period == RecurrencePeriod.Daily)
                    return 999;
                else
                    return 99;
            }
        }
        


        // Summary:
        //	For yearly recurring activities, the month of the year the activity will occur.
        //
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_Recurrence_MonthOfYear")]
        [LocalizedCategory("LC_Behavior")]
        public int MonthOfYear
        {
            get { return (int)GetValue(MonthOfYearId, defaultMonthOfYear); }
            set
            {
                SetValue(MonthOfYearId, value);
                this.SetValue(ChangedId, true);
            }
        }




        // Summary:
        //	Indicates the Calculated day of the month. Such as first, second, third, fourth,
        //	or last day (e.g. first saturday).
        //
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[LocalizedDescription("LD_P_Recurrence_DayOfMonth")]
		[LocalizedCategory("LC_Behavior")]
		public RecurrenceDayOfMonth RecurrenceDayOfMonth
        {
            // This reads the same stored value as DayOfMonth. A positive value is a calendar day,
            // and any other value is read as a RecurrenceDayOfMonth ordinal (see PatternType).
            get { return (RecurrenceDayOfMonth)GetValue(DayOfMonthId, defaultDayOfMonth);  }
            set
            {
                SetValue(DayOfMonthId, value);
                this.SetValue(ChangedId, true);
            }
        }



        // Summary:
        //	Specifies the last day the recurring activity will occur.
        //
        //
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_Recurrence_EndDateUtc")]
        [LocalizedCategory("LC_Behavior")]
        public SmartDate EndDateUtc
        {
            get
            {
            	SmartDate value = (SmartDate) GetValue(EndDateUtcId, defaultEndDateUtc );
            	return value;
            }
            set
            {
                // The start/end check applies only when both dates are present and non-empty, and
                // it is skipped while bypassEndDateCheck is set.
                if (!this.bypassEndDateCheck && value != null && !value.IsEmpty && this.StartDateUtc != null && !this.StartDateUtc.IsEmpty && value < this.StartDateUtc)
                {
                    throw new ArgumentException(string.Format(SR.GetString("LE_RecurrenceEndBeforeStart"), value == null ? "null" : value.ToShortDateString(), this.StartDateUtc == null ? "null" : this.StartDateUtc.ToShortDateString()));
                }

				SetValue(EndDateUtcId, value);
                this.SetValue(ChangedId, true);
        	}
        }

        /// <summary>
        /// Bit n of the mask corresponds to DayOfWeek n, so for example Sunday is 1 and Saturday is
        /// 64. The list is always in week order, starting with Sunday.
        /// </summary>
        private List<DayOfWeek> GetDayOfWeekList(RecurrenceDayOfWeekMask mask)
        {
            List<DayOfWeek> occurenceDays = new List<DayOfWeek>();
            if (mask == RecurrenceDayOfWeekMask.All)
            {
                occurenceDays = new List<DayOfWeek>(new DayOfWeek[] { DayOfWeek.Sunday, DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday });
            }
            else if (mask == RecurrenceDayOfWeekMask.None)
            {
                occurenceDays = new List<DayOfWeek>();
            }
            else if (mask == RecurrenceDayOfWeekMask.AllWeekdays)
            {
                occurenceDays = new List<DayOfWeek>(new DayOfWeek[] { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday});
            }
            else if (mask == RecurrenceDayOfWeekMask.AllWeekendDays)
            {
                occurenceDays = new List<DayOfWeek>(new DayOfWeek[] { DayOfWeek.Sunday, DayOfWeek.Saturday});
            }
            else
            {
                //Individual days:
                occurenceDays = new List<DayOfWeek>();
                if ((mask & RecurrenceDayOfWeekMask.Sunday) == RecurrenceDayOfWeekMask.Sunday)
                    occurenceDays.Add(DayOfWeek.Sunday);
                if ((mask & RecurrenceDayOfWeekMask.Monday) == RecurrenceDayOfWeekMask.Monday)
                    occurenceDays.Add(DayOfWeek.Monday);
                if ((mask & RecurrenceDayOfWeekMask.Tuesday) == RecurrenceDayOfWeekMask.Tuesday)
                    occurenceDays.Add(DayOfWeek.Tuesday);
                if ((mask & RecurrenceDayOfWeekMask.Wednesday) == RecurrenceDayOfWeekMask.Wednesday)
                    occurenceDays.Add(DayOfWeek.Wednesday);
                if ((mask & RecurrenceDayOfWeekMask.Thursday) == RecurrenceDayOfWeekMask.Thursday)
                    occurenceDays.Add(DayOfWeek.Thursday);
                if ((mask & RecurrenceDayOfWeekMask.Friday) == RecurrenceDayOfWeekMask.Friday)
                    occurenceDays.Add(DayOfWeek.Friday);
                if ((mask & RecurrenceDayOfWeekMask.Saturday) == RecurrenceDayOfWeekMask.Saturday)
                    occurenceDays.Add(DayOfWeek.Saturday);
            }

            return occurenceDays;
        }

        /// <summary>
        /// Walks forward one day at a time from startDate and returns the day on which the
        /// maxOccurences-th matching weekday is reached.
        /// </summary>
        private SmartDate GetSmartEndDate(SmartDate startDate, int maxOccurences, List<DayOfWeek> occurenceDays)
        {
            int occurrences = 0;
            SmartDate endDate = startDate;

            // If the value is less than 0, recurrence will always occur forever, nothing else to calcuate.
            if (maxOccurences < 0)
                return endDate;

            // The loop stops only when the count equals maxOccurences exactly. With 0 occurrences,
            // or an empty day list, it never reaches a match.
            while (true)
            {
                // For example, a start on Monday with days Mon and Wed and 3 occurrences ends on
                // the following Monday: Mon, Wed, Mon.
                if (this.ShouldOccur(endDate, occurenceDays))
                    occurrences++;
                if (occurrences == maxOccurences)
                    break;
                endDate = endDate.AddDays(1);
            }
            return endDate;
        }

        private bool ShouldOccur(SmartDate date, List<DayOfWeek> occurenceDays)
        {
            return occurenceDays.Contains(date.DayOfWeek);
        }


        // Summary:
        //	This value is always a computed value.  This property contains the maximum possible occurrences of
        //	a recurring activity.  The activity may have less occurrences if it is updated by setting a new EndDate.
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_Recurrence_MaxOccurrences")]
        [LocalizedCategory("LC_Behavior")]
        public int MaxOccurrences
        {
            get
            {
                // No maximum: the end date lies in the year of SmartDate.MaxValue
                if (this.EndDateUtc.Year == SmartDate.MaxValue.Year) 
                    return 0;

                TimeSpan difference;
                int count = 0;
                SmartDate startDate = this.rootActivity.StartDateTime.Date;
                SmartDate endDate = this.EndDateUtc.Date;
                switch(this.Period)
                {
                    // daily
                    case RecurrencePeriod.Daily:
                        // With no weekday filter, the count is derived from the number of days.
                        // For example, 10 days apart every 3 days gives 10/3 + 1 = 4 occurrences.
                        if (this.DayOfWeekMask == RecurrenceDayOfWeekMask.None || this.DayOfWeekMask == RecurrenceDayOfWeekMask.All)
                        {
                            // specific algorithm for no specified days of the week
                            difference = (endDate - startDate);
                            count = (difference.Days / this.PeriodMultiple) + 1;//one more for the first day
                        }
                        else
                        {
                            // get count from daily recurrence engine
                            int dailyCount = 0;
                            // The frame ends at the end date converted to the schedule time zone,
                            // so the engine counts occurrences up to that local moment.
                            FrameInterval dailyFrame = new FrameInterval(this.ScheduleInfo, startDate, this.ScheduleInfo.ConvertUtcToTimeZoneTime(this.EndDateUtc));
                    
							RecurrenceEngine engine = RecurrenceEngine.RecurrenceEngineFactory(this, dailyFrame );

							while (engine.MoveNext())
                            {
								dailyCount ++;
                            }
                            return dailyCount;
                        }
                        break;

                    // weekly
                    case RecurrencePeriod.Weekly:
                        if (this.DayOfWeekMask == RecurrenceDayOfWeekMask.None)
                        {
                            // specific algorithm for weekly recurrence w/o selected days
                            difference = (endDate - startDate);
                            // As in the daily case, one more is added for the first occurrence.
                            // For example, 21 days apart every week gives 21/7 + 1 = 4.
                            count = (difference.Days / (this.PeriodMultiple * 7)) + 1;
                        }
                        else
                        {
                            // get count from weekly recurrence engine
                            int weeklyCount = 0;
                            FrameInterval weeklyFrame = new FrameInterval(this.ScheduleInfo, startDate, this.ScheduleInfo.ConvertUtcToTimeZoneTime(this.EndDateUtc));

							RecurrenceEngine engine = RecurrenceEngine.RecurrenceEngineFactory(this, weeklyFrame );

							while (engine.MoveNext())
                            {
								weeklyCount++;
                            }
                            return weeklyCount;
                        }
                        break;

                    // monthly
                    case RecurrencePeriod.Monthly:
                        {
                            // Monthly counting uses the recurrence's own UtcOffset rather than the
                            // schedule zone, to match how the monthly mask is read.
                            startDate = this.rootActivity.StartDateTimeUtc.Add( this.UtcOffset ).Date;
                            endDate = this.rootActivity.Recurrence.EndDateUtc.Add ( this.UtcOffset ).Date;

                            RecurrenceEngine engine = RecurrenceEngine.RecurrenceEngineFactory(this, new FrameInterval(this.ScheduleInfo, startDate, endDate));

                            while (startDate <= endDate)
                            {
                                count++;
                                startDate = startDate.AddMonths(this.PeriodMultiple);

                                // After each step, the date is snapped to the pattern's day within
                                // the new month, so the loop compares real occurrence dates with
                                // the end date.
                                startDate = engine.IdoToDate((RecurrenceDayOfMonth)this.DayOfMonth, this.DayOfWeekMask, startDate.Month, startDate.Year);
                            }
                        }
                        break;

                    // yearly
                    case RecurrencePeriod.Yearly:

                        // iterate
                        while (startDate <= endDate)
                        {
                            count++;
                            startDate = startDate.AddYears(this.PeriodMultiple);
                        }
                        break;

                    default:
                        break;
                }

				return count;
            }
            set
            {
                // The raw requested value is kept in origMaxOccurrences, because the getter
                // recomputes the count from EndDateUtc and may not return it unchanged.
                this.origMaxOccurrences = value;
                
                // No Max = Currently is SmartDate.MaxValue year.
                if (value <= 0) //Value is 0 by default, so when someone puts in 0, thats a no max
                {
                    this.EndDateUtc = SmartDate.MaxValue;
                    return;
                }

                SmartDate date = this.rootActivity.StartDateTimeUtc.Date;
                SmartDate endDateUtc = date;
                
                switch( this.Period )
                {
					case RecurrencePeriod.Daily:

						if( this.DayOfWeekMask == RecurrenceDayOfWeekMask.None )
						{
							// For example, 5 occurrences every 2 days ends 8 days after the start:
							// (5-1)*2.
							endDateUtc = date.AddDays( ( value - 1 ) * this.PeriodMultiple );
							break;
						}

						// The engine walk starts from the local start date, while the plain daily
						// case above starts from the UTC date.
						date = this.rootActivity.StartDateTime.Date;
						int runningCount = 0;
							

						RecurrenceEngine dailyEngine = RecurrenceEngine.RecurrenceEngineFactory(
							this, 
                            new FrameInterval(this.ScheduleInfo, date, SmartDate.MaxValue.AddYears(-1)));

						foreach(SmartDate current in dailyEngine)
						{
							// Stops after the value-th occurrence, so endDateUtc holds the last
							// date the engine yielded.
							if( runningCount >= value )
								break;

							endDateUtc = current;
							runningCount ++;
						}
						break;

                    // weekly
					case RecurrencePeriod.Weekly:

						if( this.DayOfWeekMask == RecurrenceDayOfWeekMask.None )
						{
                            // With no weekdays chosen, the start's own weekday is used, so the end
                            // date lands on that weekday value-1 weeks later.
                            List<DayOfWeek> week = new List<DayOfWeek>(new DayOfWeek[] { date.DayOfWeek });
                            endDateUtc = this.GetSmartEndDate(date, value, week);
                            // A single occurrence would give an end date equal to the start. It is
                            // moved one day later so the range still covers the whole first day.
                            if (endDateUtc.Date == date.Date)
                            {
                                endDateUtc = endDateUtc.AddDays(1);
                            }

                            break;
						}

						date = this.rootActivity.StartDateTime.Date;
						
                        List<DayOfWeek> occurenceDays = this.GetDayOfWeekList(this.DayOfWeekMask);
                        endDateUtc = this.GetSmartEndDate(date, value, occurenceDays);
                        // If the end date does not change, we nudge it forward, so it at the very least covers
                        // a full timezone day.
                        if (endDateUtc.Date == date.Date)
                        {
                            endDateUtc = endDateUtc.AddDays(1);
                        }                            
						break;

                    // monthly
                    case RecurrencePeriod.Monthly:
                        {
						endDateUtc = this.rootActivity.StartDateTime;
						// This moves one step past the last occurrence, because the first
						// occurrence is counted in value. The step is taken back below.
						endDateUtc = endDateUtc.AddMonths(value * this.PeriodMultiple);

						// only have to skip backward a month when using calculated days
						if (this.PatternType == RecurrencePatternType.Calculated)
						{
                            MonthlyRecurrenceEngine engine = new MonthlyRecurrenceEngine(this,new FrameInterval(this.ScheduleInfo, date, SmartDate.MaxValue.AddYears(-1)));
							SmartDate calculatedDateUtcWithoutTimeOfDay = engine.IdoToDate((RecurrenceDayOfMonth)this.DayOfMonth, this.DayOfWeekMask, date.Month, date.Year);
							SmartDate calculatedDateUtc = calculatedDateUtcWithoutTimeOfDay.Add(this.rootActivity.StartDateTime.TimeOfDay);
							calculatedDateUtc = this.ScheduleInfo.ConvertTimeZoneTimeToUtc(calculatedDateUtc);
	
							// if the calculated date is after the desired endDateUtc, skip backward
							if (calculatedDateUtc.Date >= date.Date)
								endDateUtc = endDateUtc.AddMonths(-this.PeriodMultiple);

							// recalculate the end date and set it
							endDateUtc = engine.IdoToDate((RecurrenceDayOfMonth)this.DayOfMonth, this.DayOfWeekMask, endDateUtc.Month, endDateUtc.Year);                                
						}
						else
						{
							// regular calendar dates may skip past the last month
							endDateUtc = endDateUtc.AddMonths(-this.PeriodMultiple);

							// do regular day in-month adjustments
							if (this.DayOfMonth > endDateUtc.Day)
							{
								DateTime firstOfMonth = new DateTime(endDateUtc.Year, endDateUtc.Month, 1);
								// Going to the 1st of the next month and back one day gives the
								// last day of this month. For example, for February 2024 this is
								// the 29th.
								firstOfMonth = firstOfMonth.AddMonths(1).AddDays(-1);
								if ( this.DayOfMonth <= firstOfMonth.Day ) // Making sure the last month still contains the specified day of month
								    endDateUtc.Day = this.DayOfMonth;
								else
								    endDateUtc.Day = firstOfMonth.Day;
							}
						}

						// do time of date adjustments
						endDateUtc = new SmartDate(endDateUtc.Year, endDateUtc.Month, endDateUtc.Day, this.rootActivity.StartDateTime.Hour, this.rootActivity.StartDateTime.Minute, 0);
						// Times above are built in the schedule time zone, so they are converted
						// to UTC before being stored.
						endDateUtc = this.ScheduleInfo.ConvertTimeZoneTimeToUtc(endDateUtc);

					}
                        break;

                    // yearly
                    case RecurrencePeriod.Yearly:
                        // For example, 3 occurrences every 2 years moves 6 years forward, and the
                        // step back below leaves 4 years, which is the third occurrence.
                        endDateUtc = endDateUtc.AddYears(value * this.PeriodMultiple);
						
						// only need minus one month if in 2nd or 3rd week of every year
						if (this.PatternType == RecurrencePatternType.Calculated)
						{
                            YearlyRecurrenceEngine engine = new YearlyRecurrenceEngine(this,new FrameInterval(this.ScheduleInfo, date, SmartDate.MaxValue.AddYears(-1)));
							SmartDate calculatedDateUtc = engine.IdoToDate((RecurrenceDayOfMonth)this.DayOfMonth, this.DayOfWeekMask, date.Month, date.Year);
                            calculatedDateUtc = calculatedDateUtc.Add(this.rootActivity.StartDateTime.TimeOfDay);
							calculatedDateUtc = this.ScheduleInfo.ConvertTimeZoneTimeToUtc(calculatedDateUtc);
							if (calculatedDateUtc.Date >= date.Date)
								endDateUtc = endDateUtc.AddYears(-this.PeriodMultiple);

							endDateUtc = engine.IdoToDate((RecurrenceDayOfMonth)this.DayOfMonth, this.DayOfWeekMask, endDateUtc.Month, endDateUtc.Year);
						}
						else
							endDateUtc = endDateUtc.AddYears(-this.PeriodMultiple);
						break;
	                }
					
				// This goes through the EndDateUtc setter, so it sets Changed and may throw if the
				// result is before the start.
				this.EndDateUtc = endDateUtc; 
            }
        }
        
        
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaxOccurrences()
		{
			this.MaxOccurrences = defaultMaxOccurrences;
		}

        

        // Summary:
        //	The first day the recurring activity will occur.
        //
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_Recurrence_RangeStartDate")]
        [LocalizedCategory("LC_Behavior")]
        public SmartDate StartDateUtc
        {
            get
            {
                if (this.RootActivity == null)
                    return null;
                else
                    return this.RootActivity.StartDateTimeUtc;
            }
        }



        // Summary:
		//  Indicates whether the pattern is dynamic or static in nature.  A dynamic pattern uses
        //  the date from when the recurring activity will be added to the schedule.
        //  An example is the last Thanksgiving every year.

        //  A static value is one that always occurs on a certain day and month: December 2 every year.
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_AppointmentRecurrence_PatternType")]
        [LocalizedCategory("LC_Behavior")]
        internal RecurrencePatternType PatternType
        {
            get
            {
                // A positive DayOfMonth means a fixed calendar day. Zero or less is a
                // RecurrenceDayOfMonth ordinal such as "first" or "last".
                if (this.DayOfMonth > 0)
                    return RecurrencePatternType.Explicit;
                else
                    return RecurrencePatternType.Calculated;
            }
        }



        // Summary:
        //	Indicates whether the recurring activity, by default, will be edited
        //	with its children, or if the children decide whether they want to be
        //	edited with the root activity.
		//
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[LocalizedDescription("LD_P_AppointmentRecurrence_EditType")]
		[LocalizedCategory("LC_Behavior")]
		public RecurrenceEditType EditType
        {
            get { return (RecurrenceEditType)GetValue(EditTypeId, defaultEditType);  }
            set
            {
                SetValue(EditTypeId, value);
                this.SetValue(ChangedId, true);
            }
        }



        // Summary:
        //	All recurring activities have a root activity, the one the recurring activity is based upon.
        //
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_Recurrence_RootAppointment")]
        [LocalizedCategory("LC_Behavior")]
        public Activity RootActivity
        {
            get { return rootActivity; }
        }



                // Summary:
        //	Contains only those recurring activities that are deviated, or have "variances", from the root
        //	recurring activity.  These are activities that have been modified in someway and have had their
        //	variance property set.
        //
        //
        public VariancesCollection Variances
        {
            get
            {
                if (this.variances == null)
                    this.variances = new VariancesCollection(this);
                return this.variances;
            }
        }

        public bool HasVariances
        {
            // This is true once Variances has been read, even if the collection is empty, because
            // reading it creates the collection.
            get { return this.variances != null; }
        }

        #region Description

        // Summary:
        //	Returns a description of the recurring activity in readable english.
        //
        //
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_P_Recurrence_Description")]
        [LocalizedCategory("LC_Data")]
        public string Description
        {
            get
            {                
                return this.BuildDescription();
            }
        }

        #region BuildDescription Method

        private string BuildDescription()
        {            
            // build a format string out of the pieces

            StringBuilder sb = new StringBuilder();
            // The entries in descriptionParams fill the placeholders of the resource string whose
            // key is built in sb, in the order they are added. Any key change must keep the
            // argument order.
            object[] descriptionParams = new object[7];
            int descIndex = 0;

            switch(this.Period)
            {
                case RecurrencePeriod.Daily:
                    sb.Append("Daily");
                    if (this.DayOfWeekMask == RecurrenceDayOfWeekMask.All || this.DayOfWeekMask == RecurrenceDayOfWeekMask.None)
                    {
                        if (this.PeriodMultiple != 1)
                        {
                            sb.Append("_Days");						
                            descriptionParams[descIndex++] = this.PeriodMultiple.ToString();
                        }
                    }
                    else if (this.DayOfWeekMask == RecurrenceDayOfWeekMask.AllWeekdays)
                    {
                        sb.Append("_WeekDay");
                    }
                    break;
					
                case RecurrencePeriod.Weekly:
                    sb.Append("Weekly");
                    if (this.PeriodMultiple > 1)
                    {
                        sb.Append("_Weeks");
                        descriptionParams[descIndex++] = this.PeriodMultiple.ToString();
                    }
                    descriptionParams[descIndex++] = GetDaysOfWeekMaskAsString(this.DayOfWeekMask);
                    break;
					
                case RecurrencePeriod.Monthly:
                    sb.Append("Monthly");
                    if (this.PatternType == RecurrencePatternType.Explicit)
                    {
                        // "Day X of every Y months" pattern
                        descriptionParams[descIndex++] = this.DayOfMonth.ToString();
                        if (this.PeriodMultiple != 1)
                        {
                            sb.Append("_Months");
                            descriptionParams[descIndex++] = this.PeriodMultiple.ToString();
                        }
                    }
                    else
                    {
                        // "The [first|second|third|fourth|last] weekday of every X months" pattern
                        sb.Append("_DayOfMonth");
                        descriptionParams[descIndex++] = ((RecurrenceDayOfMonth)this.DayOfMonth).ToString().ToLower();
                        descriptionParams[descIndex++] = GetDaysOfWeekMaskAsString(this.DayOfWeekMask);
                        if (this.PeriodMultiple != 1)
                        {
                            sb.Append("s");
                            descriptionParams[descIndex++] = this.PeriodMultiple.ToString();
                        }
                    }
                    break;
					
                case RecurrencePeriod.Yearly:
                {
                    sb.Append("Yearly");
                    // MonthOfYear is 1-based, so a value of 0 (the default) would index -1 here.
                    string monthName = Recurrence.MonthsOfYear[this.MonthOfYear - 1];
                    if (this.PatternType == RecurrencePatternType.Explicit)
                    {
                        // "Day X of Y" pattern
                        descriptionParams[descIndex++] = monthName;
                        descriptionParams[descIndex++] = this.DayOfMonth.ToString();
                    }
                    else
                    {
                        // "The [first|second|third|fourth|last] Weekday of Y" pattern
                        sb.Append("_DOM");
                        descriptionParams[descIndex++] = ((RecurrenceDayOfMonth)this.DayOfMonth).ToString().ToLower();
                        descriptionParams[descIndex++] = GetDaysOfWeekMaskAsString(this.DayOfWeekMask);
                        descriptionParams[descIndex++] = monthName;
                    }
                    break;
                }			
					
            }

			if (!this.StartDateUtc.IsEmpty)
			{
				sb.Append("_Effective");
				descriptionParams[descIndex++] = this.ScheduleInfo.ConvertUtcToTimeZoneTime(this.StartDateUtc).ToShortDateString();
			}

            // Only the date part is compared, so any time of day on MaxValue's date still counts
            // as "no end".
            if (this.EndDateUtc.Date != SmartDate.MaxValue.Date)
            {
                sb.Append("_Until");
                descriptionParams[descIndex++] = this.ScheduleInfo.ConvertUtcToTimeZoneTime(this.EndDateUtc).ToShortDateString();
            }
            
            
            // A full day means the activity lasts exactly 24 hours starting at 00:00 UTC. In that
            // case no times are added.
            bool isFullDay = RootActivity.Duration.TotalDays == 1 && RootActivity.StartDateTimeUtc.Hour == 0 && RootActivity.StartDateTimeUtc.Minute == 0;

            if (!isFullDay)
            {
                sb.Append("_From");
                descriptionParams[descIndex++] = ScheduleInfo.ConvertUtcToTimeZoneTime(RootActivity.StartDateTimeUtc ).ToShortTimeString();

                if (RootActivity.Duration.TotalDays >= 1)
                {
                    sb.Append("_For");
                    descriptionParams[descIndex++] = FormatTimeSpan(RootActivity.Duration, false);
                }
                else
                {
                    sb.Append("_To");
                    descriptionParams[descIndex++] = ScheduleInfo.ConvertUtcToTimeZoneTime(RootActivity.StartDateTimeUtc.Add(RootActivity.Duration)).ToShortTimeString();
                }
            }

            StringBuilder result = new StringBuilder();
            result.Append(string.Format(SR.GetString(sb.ToString(), descriptionParams)));
					
			// specify time zone (if there's a timezone, and it's not the default and its not a day only schedule)			
			if (this.UtcOffset != this.ScheduleInfo.TimeZoneOffsetResolved()
				&& this.Period != RecurrencePeriod.Daily
				&& this.Period != RecurrencePeriod.Weekly)
			{
				// The hours and minutes are padded to two digits each. For example, an offset of
				// -5:00 shows as "UTC -05:00".
				result.Append( " (UTC " + string.Format( "{00,2:d2}", UtcOffset.Hours) + ":" + string.Format( "{00,2:d2}", UtcOffset.Minutes) + ")");
			}
			result.Append(".");
			return (result.ToString());
		}

        #endregion // BuildDescription Method

        #endregion // Description
        
        
		// Summary:
		//	This property contains the UTC time zone offset that the recurring activity is using.
		//	All recurring occurrences are offset based on this value so that they will adjust
		//	appropriately. For example, if a daily activity is started at 12p.m. in the -5
		//	time zone that occurrence will also occur each day at 12p.m. as you move through other
		//	time zones.
		// 
		//
		public TimeSpan UtcOffset
		{
			get
			{
                // The machine's local offset is used only when there is no ScheduleInfo. A stored
                // UtcOffset takes precedence over both.
                TimeSpan offset = System.TimeZone.CurrentTimeZone.GetUtcOffset( DateTime.Now );
                if ( this.ScheduleInfo != null )
                    offset = this.ScheduleInfo.TimeZoneOffsetResolved();
                return (TimeSpan) GetValue(UtcOffsetId, offset );
			}
			set
			{
				SetValue(UtcOffsetId, value);
                this.SetValue(ChangedId, true);
			}
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[LocalizedDescription( "LD_Recurrence_P_LastReminderDateTimeUtc" )]
		[LocalizedCategory( "LC_Behavior" )]
		public SmartDate LastReminderDateTimeUtc
		{		
			get	{ return (SmartDate) GetValue( LastReminderDateTimeUtcId, SmartDate.MinValue ); }
			set
			{
				this.SetValue( LastReminderDateTimeUtcId, (SmartDate) value );
                this.SetValue(ChangedId, true);
			}
		}



		internal int VariancesVersion
		{
			get { return this.variancesVersion; }
		}


		internal WebScheduleInfo ScheduleInfo
		{
			get
			{ 
                if (this.RootActivity == null)
                    return null;
				return this.RootActivity.ScheduleInfo;
			}
		}			

		

		internal SmartDate EndOfRecurrence
		{
			get
			{
                SmartDate endOfRecurrence;
                if( this.EndDateUtc.Date == SmartDate.MaxValue.Date )
                    endOfRecurrence  = SmartDate.MaxValue;
				else if (SmartDate.MaxValue.Subtract(this.RootActivity.Duration) < this.EndDateUtc)
					endOfRecurrence = SmartDate.MaxValue;
				else
				{
					SmartDate end = new SmartDate( this.EndDateUtc.Year, this.EndDateUtc.Month, this.EndDateUtc.Day, 
						this.RootActivity.StartDateTimeUtc.Hour, this.RootActivity.StartDateTimeUtc.Minute, 0);
					endOfRecurrence = end.Add(this.RootActivity.Duration);
				}
				return endOfRecurrence;
			}
		}


		internal static RecurrenceDayOfWeekMask GetDayOfWeekMaskFromDayOfWeek(DayOfWeek dayOfWeek)
		{
			int intDayOfWeek = (int)dayOfWeek;
			// For example, Wednesday (3) gives 2^3 = 8, which matches the mask's bit layout.
			int recDayOfWeekValue = (int)System.Math.Pow(2, intDayOfWeek);
			return (RecurrenceDayOfWeekMask)recDayOfWeekValue;
		}

		internal static DayOfWeek GetDayOfWeekFromRecurrencePatternDaysOfWeek(RecurrenceDayOfWeekMask dayOfWeek)
		{
			switch (dayOfWeek)
			{
				case RecurrenceDayOfWeekMask.Sunday:
					return DayOfWeek.Sunday;
				case RecurrenceDayOfWeekMask.Monday:
					return DayOfWeek.Monday;
				case RecurrenceDayOfWeekMask.Tuesday:
					return DayOfWeek.Tuesday;
				case RecurrenceDayOfWeekMask.Wednesday:
					return DayOfWeek.Wednesday;
				case RecurrenceDayOfWeekMask.Thursday:
					return DayOfWeek.Thursday;
				case RecurrenceDayOfWeekMask.Friday:
					return DayOfWeek.Friday;
				case RecurrenceDayOfWeekMask.Saturday:
					return DayOfWeek.Saturday;
				// Combined masks and None have no single weekday, so they fall back to Sunday.
				default:
                    return DayOfWeek.Sunday;
			}
		}

		private void InitializePropertyValuesFromRootAppointment()
		{
			InitializePropertyValuesFromRootAppointment(PropertyIds.RangeStartDate, true, false);
		}

		internal void InitializePropertyValuesFromRootAppointment(PropertyIds propertyId, bool all, bool overwriteExistingValue)
		{
		}

        private bool HasVariance(SmartDate date)
        {
            return this.Variances[date] != null;
        }

		/// <summary>
		/// Called when a variance is made an exception: Need to increment the variance count. 
		/// This will cause a different Hashcode to be returned.
		/// </summary>
		internal void BumpVariancesVersion()
		{
			// Increasing the version changes the hash code, so cached results that depend on
			// variances are seen as stale.
			this.variancesVersion++;
		}


        private SmartDate GetExactOccurrenceStartDateTime(SmartDate occurrenceDate)
        {
			return new SmartDate(occurrenceDate.Year, occurrenceDate.Month, occurrenceDate.Day, this.RootActivity.StartDateTimeUtc.Hour, this.RootActivity.StartDateTimeUtc.Minute, 0);
		}
  
        
        private SmartDate GetExactOccurrenceEndDateTime(SmartDate occurrenceDate)
        {
			return GetExactOccurrenceStartDateTime(occurrenceDate).Add(this.RootActivity.Duration);
		}


		private void VerifyRootAppointmentTimes()
		{
			// Returns early with no root activity or when the start is unset (MinValue), so there
			// is nothing to realign.
			if( this.rootActivity == null || this.StartDateUtc == SmartDate.MinValue )
				return;

            // Rebuilds the root start with its seconds set to zero, and the end is computed from
            // the same duration.
            SmartDate start = new SmartDate( this.StartDateUtc.Year, this.StartDateUtc.Month, this.StartDateUtc.Day, 
                this.RootActivity.StartDateTimeUtc.Hour, this.RootActivity.StartDateTimeUtc.Minute, 0);
			SmartDate end = start.Add(this.rootActivity.Duration);
			
			this.rootActivity.StartDateTimeUtc = start;
			this.rootActivity.EndDateTimeUtc = end;
		}


		internal static string FormatTimeSpan(TimeSpan timeSpan, bool encloseInParentheses)
		{
			double tsMinutes  = timeSpan.TotalMinutes;
			double tsHours    = Math.Abs(timeSpan.TotalHours);
			double tsDays     = Math.Abs(timeSpan.TotalDays);
			double tsWeeks    = Math.Abs(tsDays / 7);
			// A month is treated as 30 days. For example, 45 days is 1.5 months.
			double tsMonths   = Math.Abs(tsDays / 30);
			string decimalSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

			// handle 'no time span' special case
			if (tsMinutes == 0)
			{
				if (!encloseInParentheses)
					return SR.GetString("LOC_ZeroMinutes");
				else
					return string.Format("({0})", SR.GetString("LOC_ZeroMinutes"));
			}

			string formatSpecifier = "f0";
			string result = string.Empty;
			// The largest unit that gives a whole number, half or quarter wins. For example, 14
			// days is shown as "2 weeks", and 90 minutes is shown as "1.5 hours".
			if (IsFormattable(tsMonths, out formatSpecifier))
				result = (tsMonths > 1) ? 
					SR.GetString("LOC_Months", tsMonths.ToString(formatSpecifier)) : 
					SR.GetString("LOC_Month", tsMonths.ToString(formatSpecifier));
			else if (IsFormattable(tsWeeks, out formatSpecifier))
				result = (tsWeeks > 1) ? 
					SR.GetString("LOC_Weeks", tsWeeks.ToString(formatSpecifier)) : 
					SR.GetString("LOC_Week", tsWeeks.ToString(formatSpecifier));
			else if (IsFormattable(tsDays, out formatSpecifier))
				result = (tsDays > 1) ? 
					SR.GetString("LOC_Days", tsDays.ToString(formatSpecifier)) : 
					SR.GetString("LOC_Day", tsDays.ToString(formatSpecifier));
			else if (IsFormattable(tsHours, out formatSpecifier))
				result = (tsHours > 1) ? 
					SR.GetString("LOC_Hours", tsHours.ToString(formatSpecifier)) : 
					SR.GetString("LOC_Hour", tsHours.ToString(formatSpecifier));
			else
				result = (tsMinutes > 1) ? 
					SR.GetString("LOC_Minutes", tsMinutes.ToString(formatSpecifier)) : 
					SR.GetString("LOC_Minute", tsMinutes.ToString(formatSpecifier));

			if (encloseInParentheses)
			{
				StringBuilder builder = new StringBuilder(10);
				builder.Append("(");
				builder.Append(result);
				builder.Append(")");
				result = builder.ToString();
			}
			return result;
		}

		internal static string[] MonthsOfYear
		{
			get
			{
				string[] results = new string[12];
				string[] monthNames = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;

				for (int i = 0; i < 12; i++)
				{
					results[i] = monthNames[i];
				}
				return results;
			}
		}

		internal static string[] DaysOfWeek
		{
			get { return CultureInfo.CurrentCulture.DateTimeFormat.DayNames; }
		}

        internal static RecurrenceDayOfMonth GetRecurrenceDayOfMonth(SmartDate date)
        {
            SmartDate firstOfMonth = new SmartDate(date.Year, date.Month, 1, 0, 0, 0);
            // Moves to the first day of the month that falls on the same weekday as date.
            for (int i = 1; i <= 7; i++)
            {
                if (firstOfMonth.DayOfWeek == date.DayOfWeek)
                    break;
                firstOfMonth = firstOfMonth.AddDays(1);
            }

            if (firstOfMonth.Date == date.Date)
                return RecurrenceDayOfMonth.First;
            SmartDate dateIter = firstOfMonth.Date.AddDays(7);
            // The ordinal becomes Last as soon as the next same weekday falls in another month.
            // For example, the 4th Friday of a month with only four Fridays is reported as Last.
            if (dateIter.Month != date.Month)
                return RecurrenceDayOfMonth.Last;
            if (dateIter == date.Date)
                return RecurrenceDayOfMonth.Second;
            dateIter = firstOfMonth.Date.AddDays(14);
            if (dateIter.Month != date.Month)
                return RecurrenceDayOfMonth.Last;
            if (dateIter == date.Date)
                return RecurrenceDayOfMonth.Third;
            dateIter = firstOfMonth.Date.AddDays(21);
            if (dateIter.Month != date.Month)
                return RecurrenceDayOfMonth.Last;
            if (dateIter == date.Date)
                return RecurrenceDayOfMonth.Fourth;
            return RecurrenceDayOfMonth.Last;
        }

        private static bool IsFormattable(double value, out string formatSpecifier)
        {
            formatSpecifier = "f0";
            bool formattable = false;
            if (value < 1)
                return false;

            // The value has already been checked to be at least 1. A value such as 1.3 matches
            // none of these steps and falls through to a smaller unit.
            if (value % 1 == 0)
            {
                formattable = true;
                formatSpecifier = "f0";
            }
            else if (value % .5 == 0)
            {
                formattable = true;
                formatSpecifier = "f1";
            }
            else if (value % .25 == 0 || value % .75 == 0)
            {
                formattable = true;
                formatSpecifier = "f2";
            }

            return formattable;
        }

        #region GetDaysOfWeekMaskAsString Method

        /// <summary>
        /// Returns a list of the specified days of the week as a user-friendly string.
        /// This string is used to describe the Recurrence when the DayOfWeekMask
        /// is not "All".
        /// </summary>
        /// <param name="daysOfWeekMask">Day of week flags.</param>
        /// <returns>String showing the specified day(s) of the week.</returns>
        internal static string GetDaysOfWeekMaskAsString(RecurrenceDayOfWeekMask daysOfWeekMask)
        {
            // handle 0 and All
            if (daysOfWeekMask == RecurrenceDayOfWeekMask.None)
            {
                return daysOfWeekMask.ToString();
            }
            else if (daysOfWeekMask == RecurrenceDayOfWeekMask.All)
            {
                return "day";
            }
            else if (daysOfWeekMask == RecurrenceDayOfWeekMask.AllWeekdays)
            {
                return "weekday";
            }
            else if (daysOfWeekMask == RecurrenceDayOfWeekMask.AllWeekendDays)
            {
                return "weekend day";
            }

            // get names we'll be using
            StringBuilder result = new StringBuilder(string.Empty, 100);
            int daysSelected = 0;
            int lastDaySelected = 0;
            int firstDaySelected = 0;
            string[] dayNames = Recurrence.DaysOfWeek;

            // get days selected
            for (int days = 1; days <= ((int)RecurrenceDayOfWeekMask.Saturday); days *= 2)
            {
                if ((daysOfWeekMask & (RecurrenceDayOfWeekMask)days) == (RecurrenceDayOfWeekMask)days)
                {
                    daysSelected++;
                    lastDaySelected = days;
                    if (firstDaySelected == 0)
                        firstDaySelected = days;
                }
            }

            // get day names
            int day = 0;
            for (int days = 1; days <= ((int)RecurrenceDayOfWeekMask.Saturday); days *= 2)
            {
                if ((daysOfWeekMask & (RecurrenceDayOfWeekMask)days) == (RecurrenceDayOfWeekMask)days)
                {
                    if (days != firstDaySelected && days != lastDaySelected)
                        result.Append(", ");
                    else if (days == lastDaySelected && daysSelected > 1)
                        result.Append(" and ");
                    // The bit position equals the index into DayNames, because the day counter
                    // advances with every bit, selected or not.
                    result.Append(dayNames[day]);
                }
                day++;
            }

            return result.ToString();
        }

        #endregion // GetDaysOfWeekMaskAsString Method

        #region InitializeFromAppointment



        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void InitializeFromAppointment(Appointment appointment)
        {
			// A recurrence can belong to only one appointment, so assigning it a second time
			// throws.
			if (rootActivity != null)
				throw new Exception(SR.GetString("LE_Recurrence_CannotAssignToMultipleAppointments"));

			rootActivity = appointment;

			VerifyRootAppointmentTimes();

			InitializePropertyValuesFromRootAppointment();
        }
        #endregion
        private int variancesVersion;
		internal bool bypassEndDateCheck = false;
		
		internal int origMaxOccurrences = 0;
    }
}
