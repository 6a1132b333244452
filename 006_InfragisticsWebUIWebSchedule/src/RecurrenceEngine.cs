using System;
using System.Collections;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Base class for classes that calculate the dates which match the date mask specified in the
	/// passed in recurrence element.
	/// </summary>
	public abstract class RecurrenceEngine : System.Collections.IEnumerable, IEnumerator
	{
		/// <summary>
		/// True until the first MoveNext after a Reset; every derived MoveNext checks it and calls
		/// its own MoveFirst instead of advancing.
		/// </summary>
		protected bool			bReset								= true;
		protected FrameInterval frameInterval;
		protected Recurrence	recurrence;
		/// <summary>
		/// The date of the current occurrence; the Monthly and Yearly engines also carry the time
		/// of day in it.
		/// </summary>
		protected SmartDate		dateIter;

		#region RecurrenceEngine Constructor
		protected RecurrenceEngine(Recurrence recurrence, FrameInterval frameInterval)
		{
			this.frameInterval = frameInterval;
			this.recurrence = recurrence;
		}
		#endregion RecurrenceEngine Constructor

		#region RecurrenceEngineFactory
		/// <summary>
		/// Factory method for creating one of the derived classes given a recurrence element and a frame interval.
		/// </summary>
		public static RecurrenceEngine RecurrenceEngineFactory(Recurrence recurrence,
			FrameInterval frameInterval)
		{
			RecurrenceEngine engine;
			// Only the four known periods get an engine; any other period value returns null, so
			// callers must handle a null engine.
			switch (recurrence.Period)
			{
				case RecurrencePeriod.Daily:
					// A daily rule with no day filter (All or None) is a plain every-n-days step;
					// any other mask goes day by day through DailyRecurrenceEngine.
					if (recurrence.DayOfWeekMask == RecurrenceDayOfWeekMask.All ||
						recurrence.DayOfWeekMask == RecurrenceDayOfWeekMask.None)
					{
						engine = new BasicRecurrenceEngine(recurrence, frameInterval);
					}
					else
					{
						engine = new DailyRecurrenceEngine(recurrence, frameInterval);
					}

					break;
				case RecurrencePeriod.Weekly:
					// A weekly rule with no days chosen falls back to repeating on the root
					// activity's weekday.
					if (recurrence.DayOfWeekMaskUtc != RecurrenceDayOfWeekMask.None)
					{
						engine = new WeeklyRecurrenceEngine(recurrence, frameInterval);
					}
					else
					{
						engine = new BasicRecurrenceEngine(recurrence, frameInterval);
					}

					break;
				case RecurrencePeriod.Monthly:
					engine = new MonthlyRecurrenceEngine (recurrence, frameInterval);
					break;
				case RecurrencePeriod.Yearly:
					// A yearly rule on 29 February is rewritten to "last day of February, any
					// weekday", so non-leap years land on the 28th. This changes the passed-in
					// recurrence itself, not a copy.
					if (recurrence.DayOfMonth == 29 && recurrence.MonthOfYear == 2)
					{
						recurrence.RecurrenceDayOfMonth = RecurrenceDayOfMonth.Last;
						recurrence.DayOfWeekMaskUtc = RecurrenceDayOfWeekMask.All;
					}
					engine = new YearlyRecurrenceEngine(recurrence, frameInterval);
					break;
				default:
					engine = null;
					break;
			}
			return engine;
		} 
		#endregion RecurrenceEngineFactory

		#region Reset
		/// <summary>
		/// IEnumerable method - resets to the document begining.
		/// </summary>
		public virtual void Reset()
		{
			bReset = true;
		}
		#endregion Reset

		#region Current
		/// <summary>
		/// Non-generic IEnumerator.Current; the derived classes hide it with a typed SmartDate
		/// property that returns the same field.
		/// </summary>
		public object Current 
		{
			get { return dateIter; }
		}
		#endregion Current

		#region MoveNext
		/// <summary>
		/// IEnumerable method - move to the next element.  Return false when there are no more elements.
		/// </summary>
		public virtual bool MoveNext()
		{
			return false;
		}
		#endregion MoveNext

		#region CheckEndDate

		/// <summary>
		/// Check to see if the current date is past the end date of the frame interval.
		/// </summary>
		protected bool CheckEndDate()
		{
			// if the recurrence has an enddate...
			if (recurrence.EndDateUtc != SmartDate.MinValue && dateIter.Date > recurrence.EndDateUtc.Date)
			{
				return false;
			}
			// if the frame interval is past finished, no more recurrences.
			if (dateIter.Date > frameInterval.EndDateUTC.Date)
			{
				return false;
			}
			return true;
		}
		#endregion CheckEndDate

		#region CurrentActivity
		/// <summary>
		/// Creates an activity which matches the current row returned by MoveNext
		/// </summary>
		public Activity CurrentActivity
		{
			get
			{
				// The occurrence keeps the root activity's hour and minute with seconds set to
				// zero. Variances are looked up by this exact value, so a stored variance key must
				// match it to replace the generated occurrence.
				SmartDate curActDate = new SmartDate(this.dateIter.Year,
					this.dateIter.Month, 
					this.dateIter.Day, 
					recurrence.RootActivity.StartDateTimeUtc.Hour,
					recurrence.RootActivity.StartDateTimeUtc.Minute,
					0);
				if (recurrence.HasVariances)
				{
					Activity act = recurrence.Variances[curActDate];
					if (act != null)
						return act;
				}
				return recurrence.RootActivity.CreateOccurrence(curActDate);
			}
		}
		#endregion CurrentActivity

		#region GetEnumerator
		/// <summary>
		/// Returns the standard IEnumerator.  This method resets the document to the beggining,
		/// and sets itself as the IEnumerator interface.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			Reset();
			// The engine is its own enumerator, so two foreach loops over one engine share the
			// same position.
			return (System.Collections.IEnumerator)this;
		} 
		#endregion GetEnumerator

		#region IsWeekDay
		/// <summary>
		/// Checks if the date is a weekday or not.
		/// </summary>
		protected bool IsWeekDay(SmartDate date)
		{
			if (date.DayOfWeek == System.DayOfWeek.Monday ||
				date.DayOfWeek == System.DayOfWeek.Tuesday ||
				date.DayOfWeek == System.DayOfWeek.Wednesday ||
				date.DayOfWeek == System.DayOfWeek.Thursday ||
				date.DayOfWeek == System.DayOfWeek.Friday)
			{
				return true;
			}
			return false;
		}
		#endregion IsWeekDay

		#region IsWeekendDay
		/// <summary>
		/// Checks if the date is a weekend or not.
		/// </summary>
		protected bool IsWeekendDay(SmartDate date)
		{
			if (date.DayOfWeek == System.DayOfWeek.Saturday ||
				date.DayOfWeek == System.DayOfWeek.Sunday)
			{
				return true;
			}
			return false;
		} 
		#endregion IsWeekendDay

		#region GetDayOfWeekFromDayOfWeekMask
		/// <summary>
		/// Returns the System.DayOfWeek from the mask passed in.
		/// </summary>
		protected System.DayOfWeek GetDayOfWeekFromDayOfWeekMask(RecurrenceDayOfWeekMask dayOfWeekMask)
		{
			System.DayOfWeek returnDay;
			switch (dayOfWeekMask)
			{
				case RecurrenceDayOfWeekMask.Sunday:
					returnDay = System.DayOfWeek.Sunday;
					break;
				case RecurrenceDayOfWeekMask.Monday:
					returnDay = System.DayOfWeek.Monday;
					break;
				case RecurrenceDayOfWeekMask.Tuesday:
					returnDay = System.DayOfWeek.Tuesday;
					break;
				case RecurrenceDayOfWeekMask.Wednesday:
					returnDay = System.DayOfWeek.Wednesday;
					break;
				case RecurrenceDayOfWeekMask.Thursday:
					returnDay = System.DayOfWeek.Thursday;
					break;
				case RecurrenceDayOfWeekMask.Friday:
					returnDay = System.DayOfWeek.Friday;
					break;
				case RecurrenceDayOfWeekMask.Saturday:
					returnDay = System.DayOfWeek.Saturday;
					break;
				default:
					returnDay = System.DayOfWeek.Monday;
					break;
			}
			return returnDay;
		} 
		#endregion GetDayOfWeekFromDayOfWeekMask

		#region GetFirstDateForPeriodMultiple
		/// <summary>
		/// Returns the first date for the period multiple
		/// </summary>
		protected SmartDate GetFirstDateForPeriodMultiple()
		{
			SmartDate returnDate = null;
			// Null means "no alignment needed"; callers only call this when PeriodMultiple is
			// above 1.
			if (this.recurrence.PeriodMultiple <= 1)
				return null;

			SmartDate dtActStart = this.frameInterval.StartDateUTC;
			int multiplier = this.recurrence.PeriodMultiple;
			RecurrencePeriod per = this.recurrence.Period;
			
			switch(per)
			{
				case RecurrencePeriod.Daily:
					TimeSpan daysDif = this.frameInterval.StartDateUTC -
						recurrence.RootActivity.StartDateTimeUtc.Date;
					// Moves forward from the frame start to a day whose distance from the root
					// start is a multiple of the period. Example: every 3 days and frame start 10
					// days after the root: 10 % 3 = 1, add 3 - 1 = 2, giving day 12.
					returnDate = dtActStart.AddDays((multiplier - daysDif.Days%(multiplier)) % multiplier);
					break;
				case RecurrencePeriod.Weekly:
					daysDif = this.frameInterval.StartDateUTC -
						recurrence.RootActivity.StartDateTimeUtc.Date;
					// A weekly multiple is turned into days, so every 2 weeks is handled as every
					// 14 days.
					multiplier = multiplier*7;
					returnDate = dtActStart.AddDays((multiplier - daysDif.Days%(multiplier)) % multiplier);
					break;
				case RecurrencePeriod.Monthly:
					int dif = this.frameInterval.StartDateUTC.Year - 
						recurrence.RootActivity.StartDateTimeUtc.Date.Year;
					int startMonth = recurrence.RootActivity.StartDateTimeUtc.Date.Month;
					int month = this.frameInterval.StartDateUTC.Month;
					//if the year has went from the root to this date and the current month is 
					//earlier than the root's month
					if (dif > 0 && month < startMonth)
					{
						dif--;
						month +=12;
					}
					int totalMonthDif = dif * 12 + (month - startMonth);
					
					//the right multple.
					int numMonths = multiplier - totalMonthDif  % (multiplier);
					returnDate = dtActStart.AddMonths(numMonths);
					return returnDate;
				case RecurrencePeriod.Yearly:
					// Yearly multiples are not aligned here and return null.
					return returnDate;
			}
			return returnDate;
		} 
		#endregion GetFirstDateForPeriodMultiple

		#region Identify the Dow occurrence

        #region IsInDayOfWeekMask

        internal bool IsInDayOfWeekMask(System.DayOfWeek dowCandidate, RecurrenceDayOfWeekMask dowMask){

            bool IsInMask = false;
            int intDowMask = (int) dowMask;
            int intDow = (int)dowCandidate;

            // Each DayOfWeek value maps to one mask bit: Sunday (0) is bit 0x1, Monday is 0x2, and
            // so on up to Saturday at 0x40. The test only asks whether the candidate's bit is set,
            // so it works for masks with several days set.
            int intDowBit = (1 << intDow);
            //VerifyBit 
            
            IsInMask = (intDowMask & intDowBit) == intDowBit;
            return IsInMask;
         }
        #endregion

		#region IdoToDate
		/// <summary>
		/// Creates a smart date from the day of month, day of week mask, month and year.
		/// Used to identify the dow of month occurence.
		/// </summary>
		protected internal SmartDate IdoToDate(RecurrenceDayOfMonth dayOfMonth,
			RecurrenceDayOfWeekMask dayOfWeekMask,
			int month, 
			int year)
		{
			// Starts from the first of the month; every branch below works from this date.
			SmartDate returnDate = new SmartDate(year, month, 1);
			int dayNum = (int)dayOfMonth;
			double dirFactor =0.0;

			switch (dayOfWeekMask)
			{
				case RecurrenceDayOfWeekMask.None:
					// A plain day number is clamped to the length of the month; day 31 in April
					// gives 30.
					dayNum = Math.Min(dayNum, System.Globalization.CultureInfo.CurrentCulture.Calendar.GetDaysInMonth(year, month));
					returnDate.Day = dayNum;
					return returnDate;
				case RecurrenceDayOfWeekMask.All:
				default:
					if (dayOfWeekMask == RecurrenceDayOfWeekMask.All ||
						dayOfWeekMask == RecurrenceDayOfWeekMask.AllWeekdays || 
                        dayOfWeekMask == RecurrenceDayOfWeekMask.AllWeekendDays)
					{
						if (dayOfWeekMask == RecurrenceDayOfWeekMask.All)
						{
							if (dayOfMonth == RecurrenceDayOfMonth.Last)
							{
								// Any weekday with Last means the final day of the month.
								returnDate.Day = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetDaysInMonth(year, month);
							}
							else
							{
								returnDate.Day = Math.Abs(dayNum);
							}
						}
						else
						{
							if (dayOfMonth == RecurrenceDayOfMonth.Last)
							{
								// For Last, count backwards from the final day until one matching
								// day is found.
								dirFactor = -1;
								dayNum = 1;
								returnDate.Day = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetDaysInMonth(year, month);
							}
							else
							{
								dirFactor= 1;
								// Otherwise count forwards from the 1st until the number of
								// matching days reached equals the ordinal. For example, the
								// second weekday of a month starting on Saturday is Tuesday the
								// 4th.
								dayNum = Math.Abs(dayNum);
							}

							DateTime iter; 
							DateTime iterStart = new DateTime(year, month, returnDate.Day);
							do 
							{
								iter = iterStart;
							
								if (IsInDayOfWeekMask(iter.DayOfWeek, dayOfWeekMask))
								{
									dayNum--;
								}
							
								// iter keeps the last day checked, which is the matching day once
								// the count reaches zero; iterStart has already moved one day past
								// it.
								iterStart = iter.AddDays(dirFactor);
							}
							while (dayNum > 0);

							returnDate = new SmartDate (iter);
						}
						return returnDate;
					}
					break;
			}
			// Get the first occurance of the particular dow by iterating through the dates in the month.
			System.DayOfWeek dayCheck = this.GetDayOfWeekFromDayOfWeekMask(dayOfWeekMask);
			// Single-day masks: step forward at most six days to reach the first such weekday in
			// the month.
			while (returnDate.DayOfWeek != dayCheck)
			{
				returnDate = returnDate.AddDays(1);
			}
			switch (dayOfMonth)
			{
				case RecurrenceDayOfMonth.First:
					return returnDate;
				case RecurrenceDayOfMonth.Second:
					return returnDate.AddDays(7);
				case RecurrenceDayOfMonth.Third:
					return returnDate.AddDays (14);
				case RecurrenceDayOfMonth.Fourth:
					return returnDate.AddDays(21);
				case RecurrenceDayOfMonth.Last:
					// take the first occurrence of the dow and then go forth 4 weeks - if the month changed add 21 days.
					SmartDate retDate2 = returnDate.AddDays(4*7);
					if (retDate2.Month != returnDate.Month)
					{
						return returnDate.AddDays(3*7);
					}
					return retDate2;
				default:
					//shouldnt get here.
					return null;
            }
		}
		#endregion ToDate
		#endregion Identify the Dow occurrence

		#region IsDayOfWeekMatch
		/// <summary>
		/// Returns true if the dateday corresponds to the day of week mask.
		/// </summary>
		protected bool IsDayOfWeekMatch(SmartDate date, RecurrenceDayOfWeekMask dowMask)
		{
			if ((dowMask & RecurrenceDayOfWeekMask.Sunday)!= 0 && date.DayOfWeek == System.DayOfWeek.Sunday)
				return true;
			if ((dowMask & RecurrenceDayOfWeekMask.Monday)!= 0 && date.DayOfWeek == System.DayOfWeek.Monday)
				return true;
			if ((dowMask & RecurrenceDayOfWeekMask.Tuesday)!= 0 && date.DayOfWeek == System.DayOfWeek.Tuesday)
				return true;
			if ((dowMask & RecurrenceDayOfWeekMask.Wednesday)!= 0 && date.DayOfWeek == System.DayOfWeek.Wednesday)
				return true;
			if ((dowMask & RecurrenceDayOfWeekMask.Thursday)!= 0 && date.DayOfWeek == System.DayOfWeek.Thursday)
				return true;
			if ((dowMask & RecurrenceDayOfWeekMask.Friday)!= 0 && date.DayOfWeek == System.DayOfWeek.Friday)
				return true;
			if ((dowMask & RecurrenceDayOfWeekMask.Saturday)!= 0 && date.DayOfWeek == System.DayOfWeek.Saturday)
				return true;
			return false;
		} 
		#endregion IsDayOfWeekMatch
	}

	/// <summary>
	/// Provides a foreach loop functionality for returning the recurence dates
	/// which match the recurrence mask.  This class gets run for daily with day of week set to occur every day.
	/// Weekday or weekend masks.  Used for calculating monthly and yearly recurrences.
	/// </summary>
	public class BasicRecurrenceEngine : RecurrenceEngine
	{
		#region BasicRecurrenceEngine Constructor
		internal BasicRecurrenceEngine(Recurrence recurrence, FrameInterval frameInterval):
			base(recurrence, frameInterval) {}
		#endregion BasicRecurrenceEngine Constructor

		#region Current
		/// <summary>
		/// Gets the current item of the ienumerable interface.
		/// </summary>
		public SmartDate Current
		{
			get { return dateIter;}
		}
		#endregion Current

		#region MoveFirst
		private bool MoveFirst()
		{
			// if the activity starts after the end of the visible portion of the schedule.
			if (recurrence.RootActivity.StartDateTimeUtc.Date > frameInterval.EndDateUTC)
			{
				dateIter = SmartDate.MinValue;
				return false;
			}

			//if the activity starts after the begining of the frame interval,
			//set the date iter to the start of the root activity
			if (recurrence.RootActivity.StartDateTimeUtc > frameInterval.StartDateUTC)
			{
				switch (recurrence.Period)
				{
					case (RecurrencePeriod.Daily):
						dateIter = recurrence.RootActivity.StartDateTimeUtc.Date;
						break;
					case (RecurrencePeriod.Weekly):
						dateIter = recurrence.RootActivity.StartDateTimeUtc.Date;
						break;
					case (RecurrencePeriod.Monthly):
						dateIter = recurrence.RootActivity.StartDateTimeUtc.Date;
						break;
					case (RecurrencePeriod.Yearly):
						dateIter = recurrence.RootActivity.StartDateTimeUtc.Date;
						break;
				}
			}
			else
			{
				switch (recurrence.Period)
				{
					case (RecurrencePeriod.Daily):
						// For every-n-days rules starting before the frame, jump to the first
						// aligned day. If that day is past the frame, there is nothing to show.
						if (recurrence.PeriodMultiple > 1)
						{
							dateIter = this.GetFirstDateForPeriodMultiple();
							if (dateIter > frameInterval.EndDateUTC)
								return false;
						}
						else
						{
							dateIter = frameInterval.StartDateUTC.Date;
						}
						break;
					case (RecurrencePeriod.Weekly):
						if (recurrence.PeriodMultiple > 1)
						{
							dateIter = this.GetFirstDateForPeriodMultiple();
							if (dateIter > frameInterval.EndDateUTC)
								return false;
						}
						else
						{
							dateIter = frameInterval.StartDateUTC.Date;
						}

						// Align to the weekday of the root activity; this takes at most six steps.
						SmartDate rootDate = recurrence.RootActivity.StartDateTimeUtc.Date;
						// this should only be occurences
						System.DayOfWeek dow =rootDate.DayOfWeek;
						while (dateIter.DayOfWeek != dow)
						{
							dateIter = dateIter.AddDays(1);
						}
						break;
					case (RecurrencePeriod.Monthly):
						if (recurrence.PeriodMultiple > 1)
						{
							dateIter = this.GetFirstDateForPeriodMultiple();
							if (dateIter > frameInterval.EndDateUTC)
								return false;
						}
						else
						{
							dateIter = frameInterval.StartDateUTC.Date;
						}
						rootDate = recurrence.RootActivity.StartDateTimeUtc.Date;
						// Monthly occurrences fall on the day of the month of the root activity.
						int dayOfMonth = rootDate.Day;
						if (dateIter.Day != dayOfMonth)
						{
							// this should only be occurences
							dateIter = new SmartDate(dateIter.Year, dateIter.Month, dayOfMonth);
						}
						break;
					case (RecurrencePeriod.Yearly):
						SmartDate ssdYearly = new SmartDate(this.frameInterval.StartDateUTC.Year, 
							recurrence.RootActivity.StartDateTimeUtc.Month, 
							recurrence.RootActivity.StartDateTimeUtc.Day);
						// This year's date has already passed at the frame start, so try next
						// year; if that falls after the frame, there are no occurrences.
						if (ssdYearly < frameInterval.StartDateUTC)
						{
							ssdYearly = ssdYearly.AddYears(1);
							if (ssdYearly > frameInterval.EndDateUTC)
							{
								return false;
							}
						}
						dateIter = ssdYearly;
						break;
				}
			}
			// Clear the reset flag before the end check, so later calls advance instead of
			// starting over.
			bReset = false;
			return CheckEndDate();
		} 
		#endregion MoveFirst

		#region MoveNext
		/// <summary>
		/// IEunmerable method, moves to the next element in the ienumerable you traverse
		/// with a foreach loop - foreach The overrided return false when there are no more
		/// elements that meet the criteria.
		/// </summary>
		public override bool MoveNext()
		{
			if (bReset)
				return MoveFirst();

			int period = recurrence.PeriodMultiple;
			switch(recurrence.Period)
			{
				case RecurrencePeriod.Daily:
					dateIter = dateIter.AddDays(period);
					break;
				case RecurrencePeriod.Weekly:
					dateIter =  dateIter.AddDays(7*period);
					break;
				case RecurrencePeriod.Monthly:
					dateIter = dateIter.AddMonths(period);
					break;
				case RecurrencePeriod.Yearly:
					dateIter = dateIter.AddYears(period);
					return false;
			}
			return CheckEndDate();
		}  
		#endregion MoveNext
	}

	/// <summary>
	/// This class iterates through all of the daily recurring activities within the frame interval.
	/// </summary>
	public class DailyRecurrenceEngine : RecurrenceEngine
	{
		#region DailyRecurrenceEngine Constructor
		internal DailyRecurrenceEngine(Recurrence recurrence, FrameInterval frameInterval):
			base(recurrence, frameInterval) {}
		#endregion DailyRecurrenceEngine Constructor

		#region Current
		/// <summary>
		/// Gets the current item of the ienumerable interface.
		/// </summary>
		public SmartDate Current
		{
			get { return dateIter;}
		}
		#endregion Current

		#region MoveFirst
		private bool MoveFirst()
		{
			// if the activity starts after the end of the visible portion of the schedule.
			if (recurrence.RootActivity.StartDateTimeUtc.Date > frameInterval.EndDateUTC)
			{
				dateIter = SmartDate.MinValue;
				return false;
			}

			//if the activity starts after the begining of the frame interval,
			//set the date iter to the start of the root activity
			if (recurrence.RootActivity.StartDateTimeUtc.Date > frameInterval.StartDateUTC)
			{
				dateIter = recurrence.RootActivity.StartDateTimeUtc.Date;
			}
			else
			{
				dateIter = frameInterval.StartDateUTC.Date;
			}

			// if we're looking for a weekday or a weekends ( or anything ).
			// move through one by one.
			while (!IsInDayOfWeekMask(dateIter.DayOfWeek, recurrence.DayOfWeekMaskUtc))
				dateIter = dateIter.AddDays(1);

			//reset the flag.
			bReset = false;
			return CheckEndDate();
		}  
		#endregion MoveFirst

		#region MoveNext
		/// <summary>
		/// IEunmerable method, moves to the next element in the ienumerable you traverse
		/// with a foreach loop - foreach The overrided return false when there are no more
		/// elements that meet the criteria.
		/// </summary>
		public override bool MoveNext()
		{
			if (bReset)
				return MoveFirst();

			// Step at least one day so the current occurrence is not returned again.
			dateIter = dateIter.AddDays(1);

			// move to declared mask bits.
			while (!IsInDayOfWeekMask(dateIter.DayOfWeek, recurrence.DayOfWeekMaskUtc))
				dateIter = dateIter.AddDays(1);

			return CheckEndDate();
		}
		#endregion MoveNext
	}

	/// <summary>
	/// Implements the weekly recurrence engine which sets the date iter to subsequent
	/// weeks starting with the first occurence.
	/// </summary>
	public class WeeklyRecurrenceEngine : RecurrenceEngine
	{
		/// <summary>
		/// The first day of the current cycle of weeks. It moves on by PeriodMultiple weeks each
		/// time dateIter returns to dayCycle.
		/// </summary>
		private SmartDate cycleIter;
		/// <summary>
		/// The current day in the cycle.
		/// </summary>
		private System.DayOfWeek dayCycle = System.DayOfWeek.Monday;
		
		#region WeeklyRecurrenceEngine Constructor
		internal WeeklyRecurrenceEngine(Recurrence recurrence, FrameInterval frameInterval):
			base(recurrence, frameInterval) {}
		#endregion WeeklyRecurrenceEngine Constructor

		#region Current
		/// <summary>
		/// Gets the current item of the ienumerable interface.
		/// </summary>
		public SmartDate Current
		{
			get { return dateIter;}
		}
		#endregion Current

		#region MoveFirst
		/// <summary>
		/// Initializes the local date iter to the first match of the date mask.
		/// </summary>
		private bool MoveFirst()
		{
			// if the activity starts after the end of the visible portion of the schedule.
			if (recurrence.RootActivity.StartDateTimeUtc.Date > frameInterval.EndDateUTC)
			{
				cycleIter = SmartDate.MinValue;
				return false;
			}

			// if the activity starts after the begining of the frame interval,
			// set the cycleIter to the root activity start date.  Otherwise find the proper occurence.
			if (recurrence.RootActivity.StartDateTimeUtc >= frameInterval.StartDateUTC)
			{
				cycleIter = recurrence.RootActivity.StartDateTimeUtc.Date;
			}
			else if (recurrence.PeriodMultiple > 1)
			{
				dateIter = this.GetFirstDateForPeriodMultiple();
				if (dateIter > frameInterval.EndDateUTC)
					return false;
				cycleIter = dateIter;
			}
			else
			{
				// Start the cycle date iter as the begining frame interval.
				cycleIter = frameInterval.StartDateUTC.Date;

				// when before the start of the activity get the first occurence.
				//1. Determine the day of week.
				SmartDate rootStart = recurrence.RootActivity.StartDateTimeUtc.Date;
				RecurrenceDayOfWeekMask dowRoot = recurrence.DayOfWeekMaskUtc;
				
				//Move forward dates until matches - 7 iterations at most.
				while (!IsDayOfWeekMatch(cycleIter, dowRoot))
					cycleIter = cycleIter.AddDays(1);
			}
			// Friday is only a default. The All case keeps it, but MoveNext skips the cycle jump
			// for All, so it is never used there.
			System.DayOfWeek dayStart = System.DayOfWeek.Friday;
			SmartDate cycleStart = null;

			//from the starting cycle date find the start of the first date.
			RecurrenceDayOfWeekMask dow = recurrence.DayOfWeekMaskUtc;
			switch (dow)
			{
				case RecurrenceDayOfWeekMask.None:
					//ERROR
					cycleIter = SmartDate.MinValue;
					return false;
				case RecurrenceDayOfWeekMask.AllWeekdays:
					//move the cycle iter to monday - knowing that the current day is a match.
					while (!IsWeekDay(cycleIter))
					{
						cycleIter = cycleIter.AddDays(1);
					}
					dayStart = System.DayOfWeek.Monday;
					break;
				case RecurrenceDayOfWeekMask.All:
					// cycle begins on the same day.
					break;
				default:
					// index the prior corresponding day of week where 7th is default.
					// loop always iterates to the first day of the root activity.  Once this
					// is specified then we loop backwards to the first day in the specified
					// mask.
					while (!IsDayOfWeekMatch(cycleIter, dow))
					{
						cycleIter = cycleIter.AddDays(1);
					}

					// The cycle is taken to start on the earliest chosen day, counting Monday
					// first and Sunday last.
					if ((((int)dow)&0x2) > 0)
						dayStart = System.DayOfWeek.Monday;
					else if ((((int)dow)&0x4) > 0)
						dayStart = System.DayOfWeek.Tuesday;
					else if ((((int)dow)&0x8) > 0)
						dayStart = System.DayOfWeek.Wednesday;
					else if ((((int)dow)&0x10) > 0)
						dayStart = System.DayOfWeek.Thursday;
					else if ((((int)dow)&0x20) > 0)
						dayStart = System.DayOfWeek.Friday;
					else if ((((int)dow)&0x40) > 0)
						dayStart = System.DayOfWeek.Saturday;
					else if ((((int)dow)&0x1) > 0)
						dayStart = System.DayOfWeek.Sunday;
					// Walk back from the first match to the cycle's starting weekday; cycleIter
					// then marks the start of the cycle, while dateIter keeps the first match.
					cycleStart = cycleIter;
					while (cycleStart.DayOfWeek != dayStart)
				        cycleStart = cycleStart.AddDays(-1);
					
					break;
			}
			//reset the flag.
			bReset = false;
			dayCycle = dayStart;
			dateIter = cycleIter;
			if (cycleStart != null)
				cycleIter = cycleStart;
			return CheckEndDate();
		}  
		#endregion MoveFirst

		#region MoveNext
		/// <summary>
		/// IEunmerable method, moves to the next element in the ienumerable you traverse
		/// with a foreach loop - foreach The overrided return false when there are no more
		/// elements that meet the criteria.
		/// </summary>
		public override bool MoveNext()
		{
			if (bReset)
				return MoveFirst();
			
			dateIter = dateIter.AddDays(1);

			// iterate through the date options.
			RecurrenceDayOfWeekMask dow = recurrence.DayOfWeekMaskUtc;
			switch (dow)
			{
				case RecurrenceDayOfWeekMask.AllWeekdays:
					while (!IsWeekDay(dateIter))
					{
						dateIter = dateIter.AddDays(1);
					}
					break;
				case RecurrenceDayOfWeekMask.AllWeekendDays:
					while (!IsWeekendDay(dateIter))
					{
						dateIter = dateIter.AddDays(1);
					}
					break;
				case RecurrenceDayOfWeekMask.All:
					break;
				default:
					while (!IsDayOfWeekMatch(dateIter, dow))
					{
						dateIter = dateIter.AddDays(1);
					}
					break;
			}
			//Check for the beggining of the next iteration (cycle).
			if (dateIter.DayOfWeek == dayCycle && dow != RecurrenceDayOfWeekMask.All)
			{
				//advance cycle - multiple.
				int period = this.recurrence.PeriodMultiple;
				cycleIter = this.cycleIter.AddDays(period*7);

				// set the dayStartFirst.
				if (dow == RecurrenceDayOfWeekMask.AllWeekdays)
				{
					// Note this should be Monday for the reasons above.
					while (cycleIter.DayOfWeek != System.DayOfWeek.Monday)
					{
						cycleIter = cycleIter.AddDays(-1);
					}
				}
				// move to the first day.
				dateIter = cycleIter;
			}

			return CheckEndDate();
		} 
		#endregion MoveNext
	}

	/// <summary>
	/// Implements monthly recurrence engine which sets the date iter to subsequent monthly occurrences using
	/// the passed in data.
	/// </summary>
	public class MonthlyRecurrenceEngine : RecurrenceEngine
	{
		#region MonthlyRecurrencEngine Constructor
		internal MonthlyRecurrenceEngine(Recurrence recurrence, FrameInterval frameInterval):
			base(recurrence, frameInterval) {}
		#endregion MonthlyRecurrencEngine Constructor
		#region Current
		public SmartDate Current
		{
			get { return dateIter;}
		}
		#endregion Current

		#region MoveFirst
		/// <summary>
		/// Moves to the first item in the enumerator.
		/// </summary>
		private bool MoveFirst()
		{
			// if the activity starts after the end of the visible portion of the schedule.
			DateTime dtRoot = recurrence.RootActivity.StartDateTimeUtc.Value;
			// Day matching works in the local time given by UtcOffset, then is turned back to UTC
			// at the end. Example: with an offset of -5 hours, 03:00 UTC on the 2nd is 22:00 local
			// on the 1st.
			dtRoot = dtRoot.Add(recurrence.UtcOffset);
			SmartDate dtActStart = new SmartDate(dtRoot);
			if (dtActStart > frameInterval.EndDateUTC)
			{
				dateIter = SmartDate.MinValue;
				return false;
			}

			if (this.recurrence.PeriodMultiple > 1)
			{ 
				// Step from the root in whole multiples until a month lands inside the frame, so
				// the every-n-months alignment follows the root.
				while (dtActStart <= frameInterval.EndDateUTC)
				{
					if (dtActStart >= frameInterval.StartDateUTC.Date && 
						dtActStart <= frameInterval.EndDateUTC.Date)
					{
						break;
					}
					dtActStart = dtActStart.AddMonths(recurrence.PeriodMultiple);
				}
				if (dtActStart > frameInterval.EndDateUTC)
				{
					dateIter = SmartDate.MinValue;
					return false;
				}
			}

			else
			{
				dtActStart = frameInterval.StartDateUTC;
				if (dtActStart.Value < dtRoot)
					dtActStart = new SmartDate(dtRoot);
			}

			// get the first DOW/DOM pair
			dtActStart.Day = 1;

			// use day of month and day of week mask that was chosen by the user.
			SmartDate dtFirstOccurr = 
				this.IdoToDate(recurrence.RecurrenceDayOfMonth,
				recurrence.DayOfWeekMask, 
				dtActStart.Month,
				dtActStart.Year);
			// reset to new year if int he cycle we are passed the checked value.
			if (dtFirstOccurr.Date < (dtRoot.Date))
			{
				dtActStart = dtActStart.AddMonths(1);
				dtFirstOccurr = 
					this.IdoToDate(recurrence.RecurrenceDayOfMonth,
					recurrence.DayOfWeekMask, 
					dtActStart.Month,
					dtActStart.Year);
			}
			// since we're getting just the date, add the time part.
			dtFirstOccurr = new SmartDate(
				dtFirstOccurr.Year,
				dtFirstOccurr.Month,
				dtFirstOccurr.Day,
				dtRoot.Hour, 
				dtRoot.Minute, 
				0);
			// Turn the local occurrence back into UTC, reversing the offset added above.
			dateIter = dtFirstOccurr.Add(-recurrence.UtcOffset);
			bReset = false;
			return CheckEndDate();
		} 
		#endregion MoveFirst

		#region MoveNext
		/// <summary>
		/// Finds the next item in the enumerator.
		/// </summary>
		public override bool MoveNext()
		{
			if (bReset)
				return MoveFirst();

			// move dateiter to the next occurence.
			int period = this.recurrence.PeriodMultiple;
			SmartDate localDtIter = new SmartDate(dateIter.Value);
			// Go to local time before stepping months, so the month and day are worked out on the
			// local calendar.
			localDtIter = localDtIter.Add(recurrence.UtcOffset);
            localDtIter = localDtIter.AddMonths(period);
			// get the first date of the given month.
			SmartDate dtOccurInMonth = new SmartDate(localDtIter.Value);
			dtOccurInMonth.Day = 1;

			// get the first dow.
			dtOccurInMonth = this.IdoToDate(recurrence.RecurrenceDayOfMonth,
				recurrence.DayOfWeekMask, dtOccurInMonth.Month,
				dtOccurInMonth.Year);
			// add the time of day.
			dtOccurInMonth = new SmartDate(dtOccurInMonth.Year, 
				dtOccurInMonth.Month, 
				dtOccurInMonth.Day,
				localDtIter.Hour,
				localDtIter.Minute,
				0);
			// Store the result in UTC again, to match what MoveFirst stores.
			dateIter = dtOccurInMonth.Add(-recurrence.UtcOffset);
			return CheckEndDate();
		}  
		#endregion MoveNext
	}

	/// <summary>
	/// Recurrence engine for yearly recurring activities.
	/// </summary>
	public class YearlyRecurrenceEngine : RecurrenceEngine
	{
		#region YearlyRecurrenceEngine Constructor
		internal YearlyRecurrenceEngine(Recurrence recurrence, FrameInterval frameInterval):
			base(recurrence, frameInterval) {}
		#endregion YearlyRecurrenceEngine Constructor

		#region Current
		/// <summary>
		/// Gets the current item of the ienumerable interface.
		/// </summary>
		public SmartDate Current
		{
			get { return dateIter;}
		}
		#endregion Current

		#region MoveFirst
		/// <summary>
		/// Moves to the first item in the enumerator
		/// </summary>
		private bool MoveFirst()
		{
			// The year comes from the frame start, or the root's local start date when that is
			// later, and only MonthOfYear and the day rule select the day.
			SmartDate dtFrom = frameInterval.StartDateUTC.Date;
			SmartDate dtRoot = recurrence.RootActivity.StartDateTimeUtc.Add(recurrence.UtcOffset).Date;
			if (dtRoot > dtFrom)
				dtFrom = dtRoot;
			SmartDate dtOccurInMonth = IdoToDate(recurrence.RecurrenceDayOfMonth, 
				recurrence.DayOfWeekMask, 
				this.recurrence.MonthOfYear,
				dtFrom.Year);
			// check before - if before than advance a year.
			if (dtOccurInMonth > frameInterval.EndDateUTC)
			{
				dateIter = SmartDate.MinValue;
				return false;
			}
			if (dtOccurInMonth >= dtFrom)
			{
				dateIter = dtOccurInMonth;
			}
			else
			{
				// This year's occurrence is before the frame, so recompute it in the next year
				// instead of just adding a year, because the weekday-based day differs from year
				// to year.
				dtOccurInMonth= dtOccurInMonth.AddYears(1);
				dtOccurInMonth= this.IdoToDate(recurrence.RecurrenceDayOfMonth, 
					recurrence.DayOfWeekMask, 
					this.recurrence.MonthOfYear,
					dtOccurInMonth.Year);
				dateIter = dtOccurInMonth;
			}

			// since we're getting just the date, add the time part.
			SmartDate rootAct = recurrence.RootActivity.StartDateTimeUtc.Add(recurrence.UtcOffset);
			// Set the root's local hour and minute, then move the date back to UTC with the
			// offset.
			dateIter.Hour = rootAct.Hour;
			dateIter.Minute = rootAct.Minute;
			dateIter = dateIter.Add(-recurrence.UtcOffset);
			bReset = false;
			return CheckEndDate();
		}  
		#endregion MoveFirst

		#region MoveNext
		/// <summary>
		/// Moves to the next item in the enumerator
		/// </summary>
		public override bool MoveNext()
		{
			if (bReset)
				return MoveFirst();
			dateIter = dateIter.AddYears(1);
			dateIter = dateIter.Add(this.recurrence.UtcOffset);
			SmartDate dtOccurInMonth = IdoToDate(recurrence.RecurrenceDayOfMonth, 
				recurrence.DayOfWeekMask, 
				recurrence.MonthOfYear,
				dateIter.Year);
			// re-add time:
			dtOccurInMonth.Hour = dateIter.Hour;
			dtOccurInMonth.Minute = dateIter.Minute;
			dateIter = dtOccurInMonth.Add(-recurrence.UtcOffset);
		    return CheckEndDate();

		}  
		#endregion MoveNext
	}
}
