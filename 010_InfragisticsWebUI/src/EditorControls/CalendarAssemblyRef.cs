namespace Infragistics.Web.UI.EditorControls
{
	using System.Web.UI.WebControls;

	/// <summary>
	/// Internal class that encapsulates the name of the script file and the full name of the calendar, which is useful in some 
	/// dynamic scenarios in which the class uses Reflection to find the script file.
	/// </summary>
	class CalendarAssemblyRef
	{
		/// <summary>
		/// The full type name is kept as a string so the type can be found by name without a
		/// compile-time reference.
		/// </summary>
		internal const string CalendarTypeName = "Infragistics.Web.UI.WebMonthCalendar";
		internal const string CalendarBehavior = "igCalendar.js";
		internal const string CalendarFolder = "Infragistics.Web.UI.EditorControls.WebMonthCalendar.js";
		internal const string CalendarFolder_release = "Infragistics.Web.UI.EditorControls.WebMonthCalendar.js_obf";
    }
}
