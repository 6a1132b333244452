using System;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Writes the month calendar: a header with the previous and next buttons around the month and
	/// year, the names of the days, and six weeks of days, each marked with its date.
	/// </summary>
	internal class CalendarRenderer : RendererBase
	{
		private static string Join(params string[] classes)
		{
			return string.Join(" ", Array.FindAll(classes, c => !string.IsNullOrEmpty(c)));
		}

		private static void Cell(HtmlTextWriter writer, HtmlTextWriterTag tag, string css, string marker, string text)
		{
			if (css.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			if (marker != null)
				writer.AddAttribute(ClientAttributeMarker, marker);
			writer.RenderBeginTag(tag);
			writer.WriteEncodedText(text);
			writer.RenderEndTag();
		}

		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebMonthCalendar calendar = (WebMonthCalendar)this.Control;
			CalendarCssClasses css = calendar.CssClasses;
			DateTimeFormatInfo format = calendar.FormatCulture.DateTimeFormat;
			DateTime visible = calendar.VisibleDate;
			DateTime first = new DateTime(visible.Year, visible.Month, 1);
			DateTime day = first.AddDays(-(((int)first.DayOfWeek - (int)format.FirstDayOfWeek + 7) % 7));

			writer.AddAttribute(HtmlTextWriterAttribute.Id, calendar.ClientID);
			if (calendar.CssClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, calendar.CssClass);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			if (css.HeaderCssClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css.HeaderCssClass);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			Cell(writer, HtmlTextWriterTag.Td, css.NextPrevButtonCssClass, "prev", "<");
			writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "5");
			Cell(writer, HtmlTextWriterTag.Td, css.MonthYearCssClass, "title", first.ToString(format.YearMonthPattern, format));
			Cell(writer, HtmlTextWriterTag.Td, css.NextPrevButtonCssClass, "next", ">");
			writer.RenderEndTag();

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			for (int i = 0; i < 7; i++)
				Cell(writer, HtmlTextWriterTag.Th, css.DayOfTheWeekCssClass, null, format.AbbreviatedDayNames[((int)format.FirstDayOfWeek + i) % 7]);
			writer.RenderEndTag();

			for (int week = 0; week < 6; week++)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				for (int i = 0; i < 7; i++, day = day.AddDays(1))
				{
					string dayCss = Join(css.DayCssClass,
						day.Month != first.Month ? css.OtherMonthDayCssClass : null,
						day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday ? css.WeekendDayCssClass : null,
						day == DateTime.Today ? css.TodayDayCssClass : null,
						day == calendar.SelectedDate ? css.SelectedDayCssClass : null);
					writer.AddAttribute("dt", day.ToString(CalendarRunBot.DateFormat, CultureInfo.InvariantCulture));
					Cell(writer, HtmlTextWriterTag.Td, dayCss, "day", day.Day.ToString(format));
				}
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}
}
