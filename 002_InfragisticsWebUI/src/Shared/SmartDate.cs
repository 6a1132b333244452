/*
 * Wraps a DateTime together with an emptiness flag. Every method that derives a new date passes
 * its result through Make, so an empty source always yields the shared Empty instance. Equality,
 * hashing and the comparison operators all go through CompareTo, which also accepts a boxed
 * DateTime and treats a null or foreign object as empty. The arithmetic operators reuse Add.
 */
using System;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// A date and time that can also be empty (no date); the schedule controls keep their dates
	/// in it. Arithmetic on an empty date gives an empty date.
	/// </summary>
	[Serializable]
	public class SmartDate : IComparable
	{
		/// <summary>
		/// For an empty date this stays default(DateTime), so Year, Day and the other readers
		/// report that default value rather than failing.
		/// </summary>
		private DateTime value;
		/// <summary>
		/// Only the parameterless constructor sets this. The Value setter clears it, but the Day,
		/// Hour and Minute setters leave it unchanged.
		/// </summary>
		private bool isEmpty;

		/// <summary>
		/// Make returns this one instance for every empty result, so empty results share it.
		/// </summary>
		public static readonly SmartDate Empty = new SmartDate();
		public static readonly SmartDate MinValue = new SmartDate(DateTime.MinValue);
		public static readonly SmartDate MaxValue = new SmartDate(DateTime.MaxValue);

		public SmartDate()
		{
			isEmpty = true;
		}

		public SmartDate(DateTime value)
		{
			this.value = value;
		}

		public SmartDate(int year, int month, int day) : this(new DateTime(year, month, day))
		{
		}

		public SmartDate(int year, int month, int day, int hour, int minute, int second) : this(new DateTime(year, month, day, hour, minute, second))
		{
		}

		public static SmartDate Today { get { return new SmartDate(DateTime.Today); } }

		public static SmartDate Now { get { return new SmartDate(DateTime.Now); } }

		public bool IsEmpty { get { return isEmpty; } }

		public DateTime Value
		{
			get { return value; }
			set { this.value = value; isEmpty = false; }
		}

		public int Year { get { return value.Year; } }
		public int Month { get { return value.Month; } }
		public int Day
		{
			get { return value.Day; }
			// Rebuilds the date from its parts, so fractions of a second are dropped: 10:15:30.250
			// becomes 10:15:30. A day that the month lacks, such as 31 in April, throws
			// ArgumentOutOfRangeException.
			set { this.value = new DateTime(Year, Month, value, Hour, Minute, Second); }
		}

		public int Hour
		{
			get { return value.Hour; }
			set { this.value = new DateTime(Year, Month, Day, value, Minute, Second); }
		}

		public int Minute
		{
			get { return value.Minute; }
			set { this.value = new DateTime(Year, Month, Day, Hour, value, Second); }
		}
		public int Second { get { return value.Second; } }
		public long Ticks { get { return value.Ticks; } }
		public DayOfWeek DayOfWeek { get { return value.DayOfWeek; } }
		public int DayOfYear { get { return value.DayOfYear; } }
		public TimeSpan TimeOfDay { get { return value.TimeOfDay; } }
		public SmartDate Date { get { return Make(value.Date); } }

		private SmartDate Make(DateTime date)
		{
			// Whether the result is empty depends on this instance's flag, not on the date passed
			// in.
			return isEmpty ? Empty : new SmartDate(date);
		}

		/// <summary>
		/// When empty, the stored value is passed through unchanged. Adding a negative span to the
		/// default DateTime would otherwise throw, and the result is discarded anyway.
		/// </summary>
		public SmartDate Add(TimeSpan span) { return Make(isEmpty ? value : value.Add(span)); }
		public SmartDate Subtract(TimeSpan span) { return Add(-span); }
		public SmartDate AddTicks(long ticks) { return Make(isEmpty ? value : value.AddTicks(ticks)); }
		public SmartDate AddSeconds(double seconds) { return Make(isEmpty ? value : value.AddSeconds(seconds)); }
		public SmartDate AddMinutes(double minutes) { return Make(isEmpty ? value : value.AddMinutes(minutes)); }
		public SmartDate AddHours(double hours) { return Make(isEmpty ? value : value.AddHours(hours)); }
		public SmartDate AddDays(double days) { return Make(isEmpty ? value : value.AddDays(days)); }
		public SmartDate AddMonths(int months) { return Make(isEmpty ? value : value.AddMonths(months)); }
		public SmartDate AddYears(int years) { return Make(isEmpty ? value : value.AddYears(years)); }
		public SmartDate ToUniversalTime() { return Make(isEmpty ? value : value.ToUniversalTime()); }
		public SmartDate ToLocalTime() { return Make(isEmpty ? value : value.ToLocalTime()); }

		public string ToShortDateString()
		{
			return isEmpty ? string.Empty : value.ToShortDateString();
		}

		public string ToShortTimeString()
		{
			return isEmpty ? string.Empty : value.ToShortTimeString();
		}

		public string ToString(string format)
		{
			return isEmpty ? string.Empty : value.ToString(format);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return isEmpty ? string.Empty : value.ToString(format, provider);
		}

		public override string ToString()
		{
			return isEmpty ? string.Empty : value.ToString();
		}

		/// <summary>
		/// An empty date sorts before every date.
		/// </summary>
		public int CompareTo(object obj)
		{
			// A boxed DateTime is wrapped so it counts as a real date, and anything that is not a
			// SmartDate becomes null. So empty against any date gives -1, any date against null
			// gives 1, and two empties give 0.
			SmartDate other = obj is DateTime ? new SmartDate((DateTime)obj) : obj as SmartDate;
			if (other == null || other.isEmpty)
				return isEmpty ? 0 : 1;
			return isEmpty ? -1 : value.CompareTo(other.value);
		}

		public override bool Equals(object obj)
		{
			// The type test makes null and other types unequal, even though CompareTo alone would
			// rank null the same as an empty date.
			return (obj is SmartDate || obj is DateTime) && CompareTo(obj) == 0;
		}

		public override int GetHashCode()
		{
			// All empty dates compare equal, so they must share one hash code.
			return isEmpty ? 0 : value.GetHashCode();
		}

		public static implicit operator SmartDate(DateTime value)
		{
			return new SmartDate(value);
		}

		public static bool operator ==(SmartDate a, SmartDate b)
		{
			// A null reference equals only null; an empty SmartDate is not == null.
			return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : !ReferenceEquals(b, null) && a.CompareTo(b) == 0;
		}

		public static bool operator !=(SmartDate a, SmartDate b) { return !(a == b); }
		/// <summary>
		/// These call CompareTo on the left operand, so a null left side throws
		/// NullReferenceException.
		/// </summary>
		public static bool operator <(SmartDate a, SmartDate b) { return a.CompareTo(b) < 0; }
		public static bool operator >(SmartDate a, SmartDate b) { return a.CompareTo(b) > 0; }
		public static bool operator <=(SmartDate a, SmartDate b) { return a.CompareTo(b) <= 0; }
		public static bool operator >=(SmartDate a, SmartDate b) { return a.CompareTo(b) >= 0; }
		/// <summary>
		/// Subtracts the stored values and ignores emptiness.
		/// </summary>
		public static TimeSpan operator -(SmartDate a, SmartDate b) { return a.value - b.value; }
		public static SmartDate operator +(SmartDate a, TimeSpan span) { return a.Add(span); }
		public static SmartDate operator -(SmartDate a, TimeSpan span) { return a.Add(-span); }
	}
}
