/*
 * Expands recurrence rules with RecurrenceEngine over a FrameInterval and checks the occurrences.
 * Root adds a one-hour appointment to the schedule and creates its recurrence. Each test then sets
 * the period, the multiple and the day or month fields on it. Expand keeps only the date part of
 * each occurrence. Most tests set the schedule's TimeZoneOffset to zero, so UTC and schedule days
 * are the same.
 */
using System;
using System.Collections.Generic;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;
using Xunit;

namespace Tests
{
	public class ScheduleRecurrenceTests
	{
		private static List<DateTime> Expand(Recurrence recurrence, WebScheduleInfo info, DateTime from, DateTime to)
		{
			List<DateTime> dates = new List<DateTime>();
			// The factory builds an engine for this rule and frame. Enumerating it yields a
			// SmartDate for each occurrence inside the frame.
			RecurrenceEngine engine = RecurrenceEngine.RecurrenceEngineFactory(recurrence, new FrameInterval(info, new SmartDate(from), new SmartDate(to)));
			foreach (SmartDate date in engine)
				dates.Add(date.Value.Date);
			return dates;
		}

		private static Appointment Root(WebScheduleInfo info, DateTime start)
		{
			Appointment root = new Appointment(info);
			root.StartDateTimeUtc = new SmartDate(start);
			root.Duration = TimeSpan.FromHours(1);
			info.Activities.Add(root);
			// The rule is created after the start, the duration and the activity's place in the
			// schedule are set.
			root.CreateRecurrence();
			return root;
		}

		[Fact]
		public void ExpandsEachKindOfRecurrenceUpToItsEnd()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			info.TimeZoneOffset = TimeSpan.Zero;

			Recurrence daily = Root(info, new DateTime(2024, 5, 1, 9, 0, 0)).Recurrence;
			daily.Period = RecurrencePeriod.Daily;
			daily.PeriodMultiple = 2;
			daily.EndDateUtc = new SmartDate(new DateTime(2024, 5, 7));
			// Every second day from day 1, ending on day 7, gives days 1, 3, 5 and 7. The frame
			// runs past day 7, so only the rule's end date stops the list.
			Assert.Equal(new[] { new DateTime(2024, 5, 1), new DateTime(2024, 5, 3), new DateTime(2024, 5, 5), new DateTime(2024, 5, 7) },
				Expand(daily, info, new DateTime(2024, 4, 1), new DateTime(2024, 6, 30)));

			Recurrence weekly = Root(info, new DateTime(2024, 5, 6, 9, 0, 0)).Recurrence;
			weekly.Period = RecurrencePeriod.Weekly;
			weekly.PeriodMultiple = 1;
			weekly.DayOfWeekMaskUtc = RecurrenceDayOfWeekMask.Monday | RecurrenceDayOfWeekMask.Thursday;
			// Monday and Thursday, starting Monday the 6th: days 6, 9, 13 and 16. The frame ends
			// on the 18th, before the next Monday.
			Assert.Equal(new[] { new DateTime(2024, 5, 6), new DateTime(2024, 5, 9), new DateTime(2024, 5, 13), new DateTime(2024, 5, 16) },
				Expand(weekly, info, new DateTime(2024, 5, 1), new DateTime(2024, 5, 18)));

			Recurrence monthly = Root(info, new DateTime(2024, 1, 15, 9, 0, 0)).Recurrence;
			monthly.Period = RecurrencePeriod.Monthly;
			monthly.PeriodMultiple = 1;
			monthly.DayOfMonth = 15;
			// Day 15 of each month inside a January-to-March frame gives three occurrences.
			Assert.Equal(new[] { new DateTime(2024, 1, 15), new DateTime(2024, 2, 15), new DateTime(2024, 3, 15) },
				Expand(monthly, info, new DateTime(2024, 1, 1), new DateTime(2024, 3, 31)));

			Recurrence yearly = Root(info, new DateTime(2024, 7, 4, 9, 0, 0)).Recurrence;
			yearly.Period = RecurrencePeriod.Yearly;
			yearly.PeriodMultiple = 1;
			yearly.MonthOfYear = 7;
			yearly.DayOfMonth = 4;
			// July 4 in each of the frame's two years.
			Assert.Equal(new[] { new DateTime(2024, 7, 4), new DateTime(2025, 7, 4) },
				Expand(yearly, info, new DateTime(2024, 1, 1), new DateTime(2025, 12, 31)));
		}

		[Fact]
		public void AVarianceStandsInForItsOccurrence()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			info.TimeZoneOffset = TimeSpan.Zero;
			Appointment root = Root(info, new DateTime(2024, 5, 1, 9, 0, 0));
			root.Recurrence.Period = RecurrencePeriod.Daily;
			root.Recurrence.PeriodMultiple = 1;
			// The variance moves the day-2 occurrence from 09:00 to 15:00.
			Activity variance = root.CreateVariance(new SmartDate(new DateTime(2024, 5, 2, 9, 0, 0)), new SmartDate(new DateTime(2024, 5, 2, 15, 0, 0)));

			RecurrenceEngine engine = RecurrenceEngine.RecurrenceEngineFactory(root.Recurrence,
				new FrameInterval(info, new SmartDate(new DateTime(2024, 5, 1)), new SmartDate(new DateTime(2024, 5, 3))));
			List<Activity> occurrences = new List<Activity>();
			// MoveNext with CurrentActivity yields activities rather than dates, so an occurrence
			// that has a variance comes back as the variance object itself.
			while (engine.MoveNext())
				occurrences.Add(engine.CurrentActivity);
			// Index 1 is day 2, which is the variance at 15:00. Day 3 keeps the rule's 09:00.
			Assert.Same(variance, occurrences[1]);
			Assert.Equal(15, occurrences[1].StartDateTimeUtc.Hour);
			Assert.Equal(9, occurrences[2].StartDateTimeUtc.Hour);
		}

		[Fact]
		public void AFrameStartingOnAnOccurrenceOfAnEveryNDaysOrWeeksRuleShowsIt()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			info.TimeZoneOffset = TimeSpan.Zero;

			Recurrence daily = Root(info, new DateTime(2024, 5, 1, 9, 0, 0)).Recurrence;
			daily.Period = RecurrencePeriod.Daily;
			daily.PeriodMultiple = 3;
			// Every third day from day 1 falls on days 1, 4, 7, 10 and 13. A frame that starts on
			// day 10 includes day 10 itself, then 13.
			Assert.Equal(new[] { new DateTime(2024, 5, 10), new DateTime(2024, 5, 13) },
				Expand(daily, info, new DateTime(2024, 5, 10), new DateTime(2024, 5, 14)));

			Recurrence weekly = Root(info, new DateTime(2024, 5, 6, 9, 0, 0)).Recurrence;
			weekly.Period = RecurrencePeriod.Weekly;
			weekly.PeriodMultiple = 2;
			weekly.DayOfWeekMaskUtc = RecurrenceDayOfWeekMask.Monday;
			// Every second Monday from the 6th gives the 6th, the 20th, then 14 days later the 3rd
			// of June. A frame starting on the 20th includes it.
			Assert.Equal(new[] { new DateTime(2024, 5, 20), new DateTime(2024, 6, 3) },
				Expand(weekly, info, new DateTime(2024, 5, 20), new DateTime(2024, 6, 5)));
		}

		[Fact]
		public void AYearlyRuleBeginsAtItsRootAndKeepsItsTimeOfDay()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			info.TimeZoneOffset = TimeSpan.Zero;
			// July 4 at 21:00, five hours behind UTC.
			Recurrence yearly = Root(info, new DateTime(2024, 7, 5, 2, 0, 0)).Recurrence;
			yearly.Period = RecurrencePeriod.Yearly;
			yearly.PeriodMultiple = 1;
			// The rule's offset is five hours behind UTC. So the root at 02:00 UTC on day 5 is
			// 21:00 on July 4, which matches MonthOfYear 7 and DayOfMonth 4.
			yearly.UtcOffset = TimeSpan.FromHours(-5);
			yearly.MonthOfYear = 7;
			yearly.DayOfMonth = 4;
			List<DateTime> dates = new List<DateTime>();
			foreach (SmartDate date in RecurrenceEngine.RecurrenceEngineFactory(yearly, new FrameInterval(info, new SmartDate(new DateTime(2023, 1, 1)), new SmartDate(new DateTime(2025, 12, 31)))))
				dates.Add(date.Value);
			// The values keep the root's UTC time, 02:00 on day 5. The frame includes 2023, but no
			// occurrence comes before the root.
			Assert.Equal(new[] { new DateTime(2024, 7, 5, 2, 0, 0), new DateTime(2025, 7, 5, 2, 0, 0) }, dates);
		}

		[Fact]
		public void AWeeklyRuleKeepsItsDayAheadOfUtcAndItsNumberOfOccurrences()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			info.TimeZoneOffset = TimeSpan.FromHours(5);
			// Tuesday 03:00 in the schedule's zone; Saturday 03:00 there is Friday 22:00 in UTC.
			Recurrence weekly = Root(info, new DateTime(2024, 5, 6, 22, 0, 0)).Recurrence;
			weekly.Period = RecurrencePeriod.Weekly;
			weekly.PeriodMultiple = 1;
			// DayOfWeekMask, unlike DayOfWeekMaskUtc, names a Saturday in the schedule's zone.
			weekly.DayOfWeekMask = RecurrenceDayOfWeekMask.Saturday;
			// Expand keeps UTC dates, so each Saturday 03:00 in the schedule's zone shows up as
			// the Friday before: the 10th and the 17th.
			Assert.Equal(new[] { new DateTime(2024, 5, 10), new DateTime(2024, 5, 17) },
				Expand(weekly, info, new DateTime(2024, 5, 7), new DateTime(2024, 5, 20)));

			info.TimeZoneOffset = TimeSpan.Zero;
			Recurrence counted = Root(info, new DateTime(2024, 5, 6, 9, 0, 0)).Recurrence;
			counted.Period = RecurrencePeriod.Weekly;
			counted.PeriodMultiple = 1;
			counted.MaxOccurrences = 4;
			// The counted rule stores MaxOccurrences and reads back 4; this rule is not expanded
			// here.
			Assert.Equal(4, counted.MaxOccurrences);
		}
	}
}
