/*
 * Writes a WebMonthCalendar as one HTML table. RenderContents reads the calendar's settings,
 * culture and visible date, and finds the first day to show so that the grid starts on the chosen
 * first day of the week. It then writes an optional header row, a row of day names, six rows of
 * seven days, and an optional footer. Join merges optional CSS classes, and Cell writes one cell
 * with its class and client marker.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Writes the month calendar in its style: a header with the previous and next buttons around the
	/// month and year, the names of the days, and six weeks of days, each marked with its date; the
	/// calendar's settings drop the header or buttons, and add week numbers and a footer of today.
	/// </summary>
	internal class CalendarRenderer : RendererBase
	{
		/// <summary>
		/// Drops null and empty names, so Join("a", null, "b") gives "a b" and input that is all
		/// empty gives "", which Cell then leaves out.
		/// </summary>
		private static string Join(params string[] classes)
		{
			return string.Join(" ", Array.FindAll(classes, c => !string.IsNullOrEmpty(c)));
		}

		private static void Cell(HtmlTextWriter writer, HtmlTextWriterTag tag, string css, string marker, string text)
		{
			// An empty class writes no class attribute; css must not be null here.
			if (css.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			if (marker != null)
				writer.AddAttribute(ClientAttributeMarker, marker);
			// Attributes that callers add before calling Cell, such as colspan or dt, attach to
			// this tag.
			writer.RenderBeginTag(tag);
			writer.WriteEncodedText(text);
			writer.RenderEndTag();
		}

		private static string DayName(DateTimeFormatInfo format, DayNameFormat nameFormat, int day)
		{
			// day indexes the culture's arrays with Sunday as 0, the same numbering as DayOfWeek.
			string name = format.DayNames[day];
			switch (nameFormat)
			{
				case DayNameFormat.Full: return name;
				case DayNameFormat.FirstLetter: return name.Substring(0, 1);
				case DayNameFormat.FirstTwoLetters: return name.Substring(0, Math.Min(2, name.Length));
				case DayNameFormat.Shortest: return format.ShortestDayNames[day];
				default: return format.AbbreviatedDayNames[day];
			}
		}

		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebMonthCalendar calendar = (WebMonthCalendar)this.Control;
			CalendarCssClasses css = calendar.CssClasses;
			DateTimeFormatInfo format = calendar.FormatCulture.DateTimeFormat;
			// The cast relies on FirstDayOfWeek and DayOfWeek giving Sunday through Saturday the
			// same numbers.
			DayOfWeek firstDay = calendar.FirstDayOfWeek == FirstDayOfWeek.Default ? format.FirstDayOfWeek : (DayOfWeek)calendar.FirstDayOfWeek;
			bool weekNumbers = calendar.EnableWeekNumbers;
			DateTime visible = calendar.VisibleDate;
			DateTime first = new DateTime(visible.Year, visible.Month, 1);
			// Steps back to the start of the week. If the first is a Wednesday (3) and weeks start
			// on Monday (1), (3-1+7)%7 = 2 days back. The +7 keeps the result non-negative.
			DateTime day = first.AddDays(-(((int)first.DayOfWeek - (int)firstDay + 7) % 7));

			writer.AddAttribute(HtmlTextWriterAttribute.Id, calendar.ClientID);
			calendar.ControlStyle.AddAttributesToRender(writer, calendar);
			foreach (string key in calendar.Style.Keys)
				writer.AddStyleAttribute(key, calendar.Style[key]);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			if (calendar.ShowHeader)
			{
				if (css.HeaderCssClass.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Class, css.HeaderCssClass);
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				bool buttons = calendar.ShowNextPrevMonth;
				if (buttons)
					Cell(writer, HtmlTextWriterTag.Td, css.NextPrevButtonCssClass, "prev", "<");
				// The title takes the columns the buttons leave free, 5 or 7, plus 1 for week
				// numbers, so this row matches the 7 or 8 columns below.
				writer.AddAttribute(HtmlTextWriterAttribute.Colspan, ((buttons ? 5 : 7) + (weekNumbers ? 1 : 0)).ToString(CultureInfo.InvariantCulture));
				Cell(writer, HtmlTextWriterTag.Td, css.MonthYearCssClass, "title", first.ToString(format.YearMonthPattern, format));
				if (buttons)
					Cell(writer, HtmlTextWriterTag.Td, css.NextPrevButtonCssClass, "next", ">");
				writer.RenderEndTag();
			}

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			if (weekNumbers)
				Cell(writer, HtmlTextWriterTag.Th, css.WeekNumberCssClass, null, string.Empty);
			for (int i = 0; i < 7; i++)
				Cell(writer, HtmlTextWriterTag.Th, css.DayOfTheWeekCssClass, null, DayName(format, calendar.DayNameFormat, ((int)firstDay + i) % 7));
			writer.RenderEndTag();

			// Six rows fit any month and keep the table's height fixed.
			for (int week = 0; week < 6; week++)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				if (weekNumbers)
					Cell(writer, HtmlTextWriterTag.Td, css.WeekNumberCssClass, "week",
						format.Calendar.GetWeekOfYear(day, format.CalendarWeekRule, firstDay).ToString(format));
				// The increment runs even after continue, so hidden days still move the date
				// forward.
				for (int i = 0; i < 7; i++, day = day.AddDays(1))
				{
					bool other = day.Month != first.Month;
					if (other && calendar.HideOtherMonthDays)
					{
						// A blank cell keeps the columns aligned.
						Cell(writer, HtmlTextWriterTag.Td, string.Empty, null, string.Empty);
						continue;
					}
					// Both sides are midnight values, and SelectedDate stores only the date, so ==
					// matches whole days.
					string dayCss = Join(css.DayCssClass,
						other ? css.OtherMonthDayCssClass : null,
						day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday ? css.WeekendDayCssClass : null,
						day == DateTime.Today ? css.TodayDayCssClass : null,
						day == calendar.SelectedDate ? css.SelectedDayCssClass : null);
					// Uses the invariant format that CalendarRunBot.TryParseDate reads.
					writer.AddAttribute("dt", day.ToString(CalendarRunBot.DateFormat, CultureInfo.InvariantCulture));
					Cell(writer, HtmlTextWriterTag.Td, dayCss, "day", day.Day.ToString(format));
				}
				writer.RenderEndTag();
			}

			if (calendar.ShowFooter)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				// The footer spans every column, with 8 when week numbers show.
				writer.AddAttribute(HtmlTextWriterAttribute.Colspan, (weekNumbers ? 8 : 7).ToString(CultureInfo.InvariantCulture));
				writer.AddAttribute("dt", DateTime.Today.ToString(CalendarRunBot.DateFormat, CultureInfo.InvariantCulture));
				Cell(writer, HtmlTextWriterTag.Td, css.FooterCssClass, "footer", DateTime.Today.ToString(format.ShortDatePattern, format));
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}
}
