using System;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// The days of the week a recurrence falls on, one bit a day from Sunday (bit 0) to Saturday.
	/// </summary>
	[Flags]
	public enum RecurrenceDayOfWeekMask
	{
		None = 0,
		Sunday = 1,
		Monday = 2,
		Tuesday = 4,
		Wednesday = 8,
		Thursday = 16,
		Friday = 32,
		Saturday = 64,
		AllWeekdays = Monday | Tuesday | Wednesday | Thursday | Friday,
		AllWeekendDays = Saturday | Sunday,
		All = AllWeekdays | AllWeekendDays
	}

	/// <summary>
	/// Which week of the month a recurrence falls in. Positive day numbers are calendar days, so
	/// these are zero and below.
	/// </summary>
	public enum RecurrenceDayOfMonth
	{
		First = 0,
		Second = -1,
		Third = -2,
		Fourth = -3,
		Last = -4
	}

	/// <summary>
	/// How often a recurrence repeats.
	/// </summary>
	public enum RecurrencePeriod
	{
		Daily,
		Weekly,
		Monthly,
		Yearly
	}

	/// <summary>
	/// Whether a recurrence's dates are given or worked out from its pattern.
	/// </summary>
	public enum RecurrencePatternType
	{
		Calculated,
		Explicit
	}

	/// <summary>
	/// How an edit of a recurring activity is applied.
	/// </summary>
	public enum RecurrenceEditType
	{
		UserSelect
	}

	/// <summary>
	/// What an activity is in its recurrence: alone, the root of a series, an occurrence of one or
	/// a changed occurrence.
	/// </summary>
	public enum ActivityKind
	{
		StandAlone,
		RecurrenceRoot,
		Occurrence,
		Variance
	}

	/// <summary>
	/// The length of a time slot of the day view, in minutes.
	/// </summary>
	public enum TimeSlotInterval
	{
		ThirtyMinutes = 30
	}

	/// <summary>
	/// Which time slots get a label.
	/// </summary>
	public enum TimeSlotLabelType
	{
		Default,
		EveryTimeSlot,
		EveryHour,
		Alternating
	}

	/// <summary>
	/// How times are written.
	/// </summary>
	public enum TimeDisplayFormat
	{
		Default,
		Time24Hour
	}

	/// <summary>
	/// How the weekend shows in the month view.
	/// </summary>
	public enum WeekendDisplayFormat
	{
		Full,
		Compressed
	}

	/// <summary>
	/// The document type the views render for.
	/// </summary>
	public enum DocType
	{
		NotSet,
		HTML,
		XHTML
	}

	/// <summary>
	/// Which day names a calendar shows.
	/// </summary>
	public enum DayNamesVisibility
	{
		AllDays,
		WeekDays,
		None
	}

	/// <summary>
	/// The animation of a navigation.
	/// </summary>
	public enum AnimationRate
	{
		None
	}

	/// <summary>
	/// The images a view writes. The images of the view's own properties come first and index its
	/// cache of five paths; the other names stand for the previous and next buttons.
	/// </summary>
	public enum ImageTypes
	{
		Reminder,
		PrevButton,
		NextButton,
		Recurrence,
		Variance,
		Previous = PrevButton,
		PrevArrow = PrevButton,
		PrevMonth = PrevButton,
		NavigationPrev = PrevButton,
		Left = PrevButton,
		Next = NextButton,
		NextArrow = NextButton,
		NextMonth = NextButton,
		NavigationNext = NextButton,
		Right = NextButton
	}

	/// <summary>
	/// The embedded background images written as CSS.
	/// </summary>
	public enum ImageCssTypes
	{
		MonthHeader,
		TodayHeader
	}
}

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// The recurrence properties that are taken from the root appointment.
	/// </summary>
	internal enum PropertyIds
	{
		RangeStartDate
	}
}

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Which day names the calendar's day header shows; WeekDays blanks the weekend's.
	/// </summary>
	public enum VisibleDays
	{
		AllDays,
		WeekDays,
		None
	}

	/// <summary>
	/// The grid lines the calendar draws between its days.
	/// </summary>
	public enum GridLinesType
	{
		None
	}

	/// <summary>
	/// How a date chooser writes its date: the culture's short or long date pattern.
	/// </summary>
	public enum DateFormat
	{
		Short,
		Long
	}

	/// <summary>
	/// What a date chooser's Value gives while no date is chosen: NotSet gives the text as it
	/// stands.
	/// </summary>
	public enum NullValueRepresentation
	{
		NotSet,
		Null,
		DateTime_MinValue,
		DBNull
	}

	/// <summary>
	/// The sets of styles a calendar can be given at once.
	/// </summary>
	public enum CalendarStylePreset
	{
		Default
	}

	/// <summary>
	/// How the calendar's previous and next month buttons show with a style preset.
	/// </summary>
	public enum CalendarPresetNextPrevFormat
	{
		Default
	}

	public delegate void ValueChangedHandler(object sender, ValueChangedEventArgs e);
	public delegate void VisibleMonthChangedHandler(object sender, VisibleMonthChangedEventArgs e);
}
