using System;
using System.Globalization;
using System.Text;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// The run bot of the month calendar: takes the selected date and the shown month that the
	/// client posts back, and raises the calendar's events for what changed.
	/// </summary>
	internal class CalendarRunBot : RunBot
	{
		internal const string DateFormat = "yyyy-MM-dd";

		private WebMonthCalendar _calendar;

		public CalendarRunBot(WebMonthCalendar calendar) : base(calendar)
		{
			_calendar = calendar;
		}

		protected override bool DeferLoadPostDataProcessing
		{
			get { return false; }
		}

		internal static bool TryParseDate(object value, out DateTime date)
		{
			return DateTime.TryParseExact(value as string, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
		}

		/// <summary>
		/// The state is [selected date, shown month], each as yyyy-MM-dd; an empty selected date
		/// clears the selection.
		/// </summary>
		protected override void LoadAdditionalClientState(object state)
		{
			object[] dates = state as object[];
			if (dates == null || dates.Length < 2)
				return;
			DateTime date;
			DateTime visible = _calendar.VisibleDate;
			DateTime selected = TryParseDate(dates[0], out date) ? date : DateTime.MinValue;
			if (selected != _calendar.SelectedDate)
			{
				_calendar.SelectedDate = selected;
				this.EventList.Add(new Pair("SelectionChanged", EventArgs.Empty));
			}
			if (TryParseDate(dates[1], out date) && (date.Year != visible.Year || date.Month != visible.Month))
			{
				_calendar.VisibleDate = date;
				this.EventList.Add(new Pair("VisibleMonthChanged", EventArgs.Empty));
			}
		}

		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair pair in this.EventList)
			{
				if ("SelectionChanged".Equals(pair.First))
					_calendar.OnSelectionChanged((EventArgs)pair.Second);
				else if ("VisibleMonthChanged".Equals(pair.First))
					_calendar.OnVisibleMonthChanged((EventArgs)pair.Second);
			}
		}

		/// <summary>
		/// Appends the hot keys that open a drop-down, as the client reads them: the key codes
		/// separated by spaces, no quotes or commas.
		/// </summary>
		internal static void AppendDropDownHotKeys(StringBuilder sb, string hotKeys)
		{
			if (string.IsNullOrEmpty(hotKeys))
				return;
			foreach (string key in hotKeys.Split(new char[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries))
				sb.Append(key.Trim()).Append(' ');
		}
	}
}
