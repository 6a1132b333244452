/*
 * Renders one day of the week view as a two-row table: the day header on top and a cell holding
 * the day's appointments below. The constructor builds both children in that order. Render sizes
 * and styles the lower cell from the shared render context.
 */
using Infragistics.WebUI.Shared.Native;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
    internal class WebWeekViewDayArea : WeekViewUieBase
    {
		public WebWeekViewDayArea(WeekViewRenderContext context, object target) : base(context, target) 
		{
			WebWeekViewDayHeader dayHeader = new WebWeekViewDayHeader(context,target);
			Children.Add(dayHeader);

			WebWeekViewDay day = new WebWeekViewDay(context,target);
			Children.Add(day);
		}

		public override void Render(global::System.Web.UI.HtmlTextWriter sink)
		{
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Style, "table-layout:fixed;height:100%;width:100%;border:none;padding:0;margin:0;");
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Cellpadding, "0");
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Cellspacing, "0");

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Table);

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Tr);

			Children[0].Render(sink);

			sink.RenderEndTag();

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Tr);
			// Attributes queued after the row opens apply to the td rendered next, not to the tr.
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Valign, "top");

			sink.AddStyleAttribute("width", "100%");
			int rowHeight = Context.rowHeight;

			// A fixed row height is halved for a weekend day, which shares its cell with its pair,
			// then reduced by 18 for the header, so 200 becomes 100 and then 82px. If nothing
			// positive remains, a percentage is used instead.
			if ( rowHeight > 0 )
			{
				if (Context.isWeekend)
					rowHeight /= 2;

				// Subtract the day area header and border from the available height.
				//
				rowHeight -= 18;
			}

			sink.AddStyleAttribute("height", rowHeight > 0 ? string.Format("{0}px", rowHeight) : Context.isWeekend ? "70%" : "85%");

			Style style = Context.View.DayStyle;
			Style todaysStyle = Context.View.TodayStyle;

			if ( Context.View.WebScheduleInfo.TimeZoneToday.Value == ((SmartDate)(Target)).Value.Date )
				style = AppendStyle(todaysStyle, style);

			if ( Context.activeDay == ((SmartDate)(Target)).Value.Date )
				style = AppendStyle( Context.View.ActiveDayStyle, style);

			RenderStyle(sink, style);

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);

			Children[1].Render(sink);

			sink.RenderEndTag();

			sink.RenderEndTag();

			sink.RenderEndTag();


		}
    }
}
