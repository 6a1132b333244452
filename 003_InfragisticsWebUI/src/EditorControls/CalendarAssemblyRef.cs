/*
 * Groups string constants for the month calendar: a type name, a script file name and two script
 * folder names.
 */
namespace Infragistics.Web.UI.EditorControls
{
	internal class CalendarAssemblyRef
	{
		internal const string CalendarTypeName = "Infragistics.Web.UI.WebMonthCalendar";

		internal const string CalendarBehavior = "igCalendar.js";

		internal const string CalendarFolder = "Infragistics.Web.UI.EditorControls.WebMonthCalendar.js";
		internal const string CalendarFolder_release = "Infragistics.Web.UI.EditorControls.WebMonthCalendar.js_obf";
	}
}
