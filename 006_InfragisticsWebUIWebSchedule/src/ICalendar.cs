using System;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// A calendar control that a date chooser can drop down in place of its own calendar.
	/// </summary>
	public interface ICalendar
	{
		DateTime SelectedDate { get; set; }
	}

	/// <summary>
	/// A control with a drop-down that the designer can show open.
	/// </summary>
	public interface ICanDropDown
	{
		bool DropDownVisible { get; set; }
	}
}
