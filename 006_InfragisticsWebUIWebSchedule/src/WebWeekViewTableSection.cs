/*
 * Lays out the seven days of the week in a table of three rows and two columns, with Saturday and
 * Sunday sharing one stacked cell. The constructor creates one day area per day, starting at the
 * context's FirstDate. Render walks the day areas with two column offsets and calls RenderDay or
 * RenderWeekend. Those methods set the shared Context.isWeekend flag, which each day area reads to
 * size itself.
 */
using System;
using Infragistics.WebUI.Shared.Native;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.WebSchedule
{
	internal class WebWeekViewTableSection : WeekViewUieBase
	{
		public WebWeekViewTableSection(WeekViewRenderContext context, object target) : base(context, target) 
		{
			for(int i = 0; i < 7; i++)
			{
				WebWeekViewDayArea dayArea = new WebWeekViewDayArea(context, Context.FirstDate.AddDays(i));
				Children.Add(dayArea);
			}
		}

		/// <summary>
		/// Writes one weekday cell at half the table width. isWeekend is cleared first so the day
		/// area keeps its full height.
		/// </summary>
		public void RenderDay(global::System.Web.UI.HtmlTextWriter sink, WebWeekViewDayArea dayArea)
		{
			Context.isWeekend = false;
			
			if ( Context.rowHeight > 0 )
				sink.AddAttribute("uie", "ROW");

            sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Valign, "top");
            sink.AddStyleAttribute("width", "50%");

			// A positive rowHeight gives a fixed pixel height; otherwise each row takes a third of
			// the table.
			string height = Context.rowHeight > 0 ? string.Format("{0}px", Context.rowHeight) : "33%";

			sink.AddStyleAttribute("height", height);

			Style style = Context.View.WeekViewDayAreaStyle;
			RenderStyle(sink, style);

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);
			
			dayArea.Render(sink);
			
			sink.RenderEndTag();
		}

		/// <summary>
		/// Writes one cell holding a nested two-row table, Saturday above Sunday, with isWeekend
		/// set so each day area halves its height.
		/// </summary>
		public void RenderWeekend( global::System.Web.UI.HtmlTextWriter sink, WebWeekViewDayArea saturday, WebWeekViewDayArea sunday)
		{
			Context.isWeekend = true;
        
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Valign, "top");

			if ( Context.rowHeight > 0 )
				sink.AddAttribute("uie", "ROW");

			sink.AddStyleAttribute("width", "50%");

			string height = Context.rowHeight > 0 ? string.Format("{0}px", Context.rowHeight) : "33%";

			sink.AddStyleAttribute("height", height);

			Style style = Context.View.WeekViewDayAreaStyle;
			RenderStyle(sink, style);

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Style, "WIDTH: 100%; HEIGHT: 100%;border-collapse:collapse;");
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Border, "0");
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Cellpadding, "0");
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Cellspacing, "0");
			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Table);
			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Tr);

			string styleString = "border-left:none;border-top:none;";
			// Without a fixed row height, each weekend half gets 50% of the cell.
			if ( Context.rowHeight < 1 )
				styleString = string.Format("{0}height:50%;", styleString);

			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Valign, "top");
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Style, styleString);
			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);
			
			saturday.Render(sink);

			sink.RenderEndTag();
			sink.RenderEndTag();

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Tr);
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Style, styleString);
			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);

			sunday.Render(sink);
			
			sink.RenderEndTag();
			sink.RenderEndTag();

			sink.RenderEndTag();
			sink.RenderEndTag();
		}
		
		public override void Render(global::System.Web.UI.HtmlTextWriter sink)
		{
			sink.AddAttribute("uie", "TableSection");
            sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Id, this.Context.View.ClientID + "_TableSection");

			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Style, "table-layout:fixed;width:100%;height:100%;");
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Border, "0");
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Cellpadding, "0");
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Cellspacing, "0");
			
			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Table);
			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Tbody);

			// offset1 indexes the left column and offset2 the right. The right column starts three
			// days later, or four when the first date is Thursday, Friday or Saturday, because the
			// weekend pair then falls in the left column and uses up two children.
			int offset1 = 0;
			int offset2 = 3;
            
			if (Context.FirstDate.DayOfWeek == DayOfWeek.Thursday || Context.FirstDate.DayOfWeek == DayOfWeek.Friday || Context.FirstDate.DayOfWeek == DayOfWeek.Saturday)
				offset2++;

			// Each pass writes one row. Starting on Monday, the rows are Mon|Thu, Tue|Fri,
			// Wed|Sat+Sun. Starting on Wednesday, the right column meets Saturday at i=0, then
			// Sunday bumps offset2 on to Monday, giving Wed|Sat+Sun, Thu|Mon, Fri|Tue.
			for(int i = 0; i < 3; i++)
			{
				// The row index lets day headers pick a design-time active day in row 1.
				if ( Context.View.IsDesignMode == true )
					Context.designTimeRow = i;

				sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Tr);

				if (((SmartDate)Children[i].Target).DayOfWeek == DayOfWeek.Saturday)
				{
					RenderWeekend(sink, (WebWeekViewDayArea)Children[i], (WebWeekViewDayArea)Children[i + 1]);
				}
				else if (((SmartDate)Children[i].Target).DayOfWeek == DayOfWeek.Sunday)
				{
					offset1++;
					RenderDay(sink, (WebWeekViewDayArea)Children[i + offset1]);
				}
				else
					RenderDay(sink, (WebWeekViewDayArea)Children[i + offset1]);

				if (((SmartDate)Children[i + offset2].Target).DayOfWeek == DayOfWeek.Saturday)
				{
					RenderWeekend(sink, (WebWeekViewDayArea)Children[i + offset2], (WebWeekViewDayArea)Children[i + offset2 + 1]);
				}
				else if (((SmartDate)Children[i + offset2].Target).DayOfWeek == DayOfWeek.Sunday)
				{
					offset2++;
					RenderDay(sink, (WebWeekViewDayArea)Children[i + offset2]);
				}
				else
					RenderDay(sink, (WebWeekViewDayArea)Children[i + offset2]);

				sink.RenderEndTag();
			}
			
			sink.RenderEndTag();
			
			sink.RenderEndTag();
		}
    }
}
