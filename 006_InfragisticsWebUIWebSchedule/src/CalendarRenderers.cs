using System;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{
	internal abstract partial class CalendarRendererBase
	{
		/// <summary>
		/// The slots of the class names that app styling gives the calendar's parts.
		/// </summary>
		internal enum CssStrings
		{
			CalendarStyleClassName,
			FooterClassBox,
			DayStyle,
			HeaderStyle,
			TodayDayStyle,
			DropDownStyle,
			NextPrevStyle,
			FooterStyle,
			TitleStyle,
			SelectedDayStyle,
			OtherMonthDayStyle,
			WeekendDayStyle,
			WeekNumberStyle
		}

		/// <summary>
		/// Writes the month: its title between the previous and next month buttons, the day names
		/// and six weeks of days, then the footer. With links, each day, button and the footer
		/// post their code back: the day plus 100 for a day of the month, the day alone or plus
		/// 200 for a day of the month before or after, 350 and 351 for the previous and next
		/// month and 352 for today's month.
		/// </summary>
		protected void RenderMonth(HtmlTextWriter o, bool links)
		{
			CalendarLayout layout = this.calendar.Layout;
			int columns = this.weekNumbersOn ? 8 : 7;

			o.AddAttribute(HtmlTextWriterAttribute.Id, this.calendar.htmlID + "_" + CalendarID);
			o.AddAttribute(HtmlTextWriterAttribute.Cellspacing, layout.CellSpacing.ToString(CultureInfo.InvariantCulture));
			o.AddAttribute(HtmlTextWriterAttribute.Cellpadding, layout.CellPadding.ToString(CultureInfo.InvariantCulture));
			this.calendar.ControlStyle.AddAttributesToRender(o);
			if (!this.calendar.width.IsEmpty)
				o.AddStyleAttribute(HtmlTextWriterStyle.Width, this.calendar.width.ToString(CultureInfo.InvariantCulture));
			if (!this.calendar.height.IsEmpty)
				o.AddStyleAttribute(HtmlTextWriterStyle.Height, this.calendar.height.ToString(CultureInfo.InvariantCulture));
			o.RenderBeginTag(HtmlTextWriterTag.Table);

			if (layout.ShowTitle)
			{
				o.RenderBeginTag(HtmlTextWriterTag.Tr);
				o.AddAttribute(HtmlTextWriterAttribute.Colspan, columns.ToString(CultureInfo.InvariantCulture));
				o.AddAttribute(HtmlTextWriterAttribute.Id, this.calendar.htmlID + "_" + TitleID);
				this.titleStyle.AddAttributesToRender(o);
				o.RenderBeginTag(HtmlTextWriterTag.Td);
				if (layout.ShowNextPrevMonth)
					RenderButton(o, links, PrevMonthID, 350, layout.PrevMonthText);
				o.Write("&nbsp;" + Fix(this.title) + "&nbsp;");
				if (layout.ShowNextPrevMonth)
					RenderButton(o, links, NextMonthID, 351, layout.NextMonthText);
				o.RenderEndTag();
				o.RenderEndTag();
			}

			if (layout.VisibleDayNames != VisibleDays.None)
			{
				o.AddAttribute(HtmlTextWriterAttribute.Id, this.calendar.htmlID + "_" + DowID);
				o.RenderBeginTag(HtmlTextWriterTag.Tr);
				if (this.weekNumbersOn)
				{
					o.RenderBeginTag(HtmlTextWriterTag.Td);
					o.RenderEndTag();
				}
				for (int i = 0; i < 7; i++)
				{
					this.dayHeaderStyle.AddAttributesToRender(o);
					o.RenderBeginTag(HtmlTextWriterTag.Td);
					o.Write(this.dows[(this.dow + i) % 7]);
					o.RenderEndTag();
				}
				o.RenderEndTag();
			}

			for (int i = 0; i < 42; i++)
			{
				if (i % 7 == 0)
				{
					o.RenderBeginTag(HtmlTextWriterTag.Tr);
					if (this.weekNumbersOn)
					{
						this.weekNumberStyle.AddAttributesToRender(o);
						o.RenderBeginTag(HtmlTextWriterTag.Td);
						o.Write(this.weekNumbers[i / 7]);
						o.RenderEndTag();
					}
				}
				RenderDay(o, links, i);
				if (i % 7 == 6)
					o.RenderEndTag();
			}

			if (layout.ShowFooter)
			{
				o.RenderBeginTag(HtmlTextWriterTag.Tr);
				o.AddAttribute(HtmlTextWriterAttribute.Colspan, columns.ToString(CultureInfo.InvariantCulture));
				o.AddAttribute(HtmlTextWriterAttribute.Id, this.calendar.htmlID + "_" + FooterID);
				this.footerStyle.AddAttributesToRender(o);
				o.RenderBeginTag(HtmlTextWriterTag.Td);
				RenderLink(o, links, 352, Fix(this.calendar.GetInternalFooterText()));
				o.RenderEndTag();
				o.RenderEndTag();
			}
			o.RenderEndTag();
		}

		private void RenderDay(HtmlTextWriter o, bool links, int i)
		{
			DateTime day = this.date0.AddDays(i);
			int index = i - this.firstDay;
			bool other = index < 0 || index >= this.numOfDays;
			CalendarLayout layout = this.calendar.Layout;

			Style style = new Style();
			style.CopyFrom(this.dayStyle);
			if (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
				style.CopyFrom(layout.WeekendDayStyle);
			if (other)
				style.CopyFrom(layout.OtherMonthDayStyle);
			if (index == this.toDay)
				style.CopyFrom(layout.TodayDayStyle);
			if (index == this.selDay)
				style.CopyFrom(this.selectedDayStyle);
			style.AddAttributesToRender(o);
			o.AddAttribute(HtmlTextWriterAttribute.Id, this.calendar.htmlID + "_d" + i);
			o.RenderBeginTag(HtmlTextWriterTag.Td);
			if (!other || !layout.HideOtherMonthDays)
			{
				int code = index < 0 ? day.Day : other ? 200 + day.Day : 100 + day.Day;
				RenderLink(o, links && !layout.ReadOnly, code, day.Day.ToString(CultureInfo.InvariantCulture));
			}
			o.RenderEndTag();
		}

		private void RenderButton(HtmlTextWriter o, bool links, int id, int code, string text)
		{
			o.AddAttribute(HtmlTextWriterAttribute.Id, this.calendar.htmlID + "_" + id);
			this.nextPrevStyle.AddAttributesToRender(o);
			o.RenderBeginTag(HtmlTextWriterTag.Span);
			RenderLink(o, links, code, Fix(text));
			o.RenderEndTag();
		}

		private void RenderLink(HtmlTextWriter o, bool links, int code, string text)
		{
			if (links)
				o.Write("<a href=" + this.calendar.postMethod + "'" + code + "')\">" + text + "</a>");
			else
				o.Write(text);
		}
	}

	/// <summary>
	/// Renders the calendar for browsers that run its script: the month, the hidden field the
	/// script posts the chosen day or month in, and the script that starts the calendar.
	/// </summary>
	internal class CalendarRenderUpLevel : CalendarRendererBase
	{
		public CalendarRenderUpLevel(WebCalendar calendar)
		{
			this.calendar = calendar;
		}

		public override void RenderControl(HtmlTextWriter o)
		{
			RenderMonth(o, false);
			if (this.calendar.owner != null)
				return;
			this.calendar.RenderField(o);
			StringBuilder script = new StringBuilder();
			AppendInitScript(script);
			o.Write("<script type=\"text/javascript\">" + script + "</script>");
		}

		/// <summary>
		/// The call that starts the client calendar: its field, title pattern, visible month,
		/// selected day, first day of the week, month names and whether changes post back.
		/// </summary>
		public override void AppendInitScript(StringBuilder str)
		{
			DateTime selected = this.calendar.Layout.SelectedDate;
			str.Append("igcal_initCalendar(\"").Append(this.calendar.htmlID).Append("\",\"").Append(this.titlePattern).Append("\",[")
				.Append(this.date.Year).Append(',').Append(this.date.Month).Append("],[")
				.Append(selected.Year).Append(',').Append(selected.Month).Append(',').Append(selected.Day).Append("],")
				.Append(this.dow).Append(",[\"").Append(string.Join("\",\"", this.months)).Append("\"],")
				.Append(this.calendar.autoPostValue ? "true" : "false").Append(',')
				.Append(this.calendar.autoPostMonth ? "true" : "false").Append(");");
		}
	}

	/// <summary>
	/// Renders the calendar for browsers without its script: each day and month button is a
	/// link that posts its code back.
	/// </summary>
	internal class CalendarRenderDownLevel : CalendarRendererBase
	{
		public CalendarRenderDownLevel(WebCalendar calendar)
		{
			this.calendar = calendar;
		}

		public override void RenderControl(HtmlTextWriter o)
		{
			RenderMonth(o, true);
		}
	}

	/// <summary>
	/// The style presets of the calendar.
	/// </summary>
	internal static class CalendarStylePresets
	{
		/// <summary>
		/// Gives the calendar the styles of the preset. The default preset is the calendar's own
		/// look, so it only clears the styles set on its layout, when asked to reset them.
		/// </summary>
		internal static void Preset(WebCalendar calendar, CalendarStylePreset preset, CalendarPresetNextPrevFormat nextPrevFormat, bool reset)
		{
			if (!reset)
				return;
			CalendarLayout l = calendar.Layout;
			foreach (Style style in new Style[] { l.CalendarStyle, l.DayHeaderStyle, l.DayStyle, l.NextPrevStyle, l.OtherMonthDayStyle,
				l.SelectedDayStyle, l.TitleStyle, l.TodayDayStyle, l.WeekendDayStyle, l.FooterStyle, l.DropDownStyle, l.WeekNumberStyle })
				style.Reset();
		}
	}
}
