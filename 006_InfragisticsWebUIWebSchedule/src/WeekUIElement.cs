/*
 * Builds one month week as child nodes appended through the hierarchy builder. The children are an
 * optional week number, a day frame per weekday, and, when the weekend is compressed, one weekend
 * frame standing for both Saturday and Sunday. Render then places all children in one row of a
 * nested full-size table, inside a single cell whose colspan covers the week's columns.
 */
using System;
using System.Design;
using System.Web.UI;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Summary description for WeekUIElement.
	/// </summary>
	internal class WeekUIElement : UIElement
	{
		private MonthWeekRenderContext rc;
		private int colSpan;

		public WeekUIElement(MonthWeekRenderContext rc, object target, out IUIHierarchyNode node) : base(target, out node)
		{
			IUIHierarchyNode childNode;
			IUIHierarchyBuilder builder = Implementation.GetHierarchyBuilder();
			this.rc = rc;

			// The colspan counts DaysPerWeek, plus one when a week number is shown.
			colSpan = rc.DaysPerWeek;

            if (rc.HasWeekNumbers)
			{
				WeekNumberUIElement weekNumber = new WeekNumberUIElement(rc, rc.WeekNumber, out childNode);
				builder.AppendChild(node, childNode);

				colSpan++;
			}//end if
			
			DateTime date = rc.FirstDate;

			// With a compressed weekend, Sunday is skipped and Saturday adds one weekend frame,
			// then jumps two days. The loop counter still moves by one per pass while the date may
			// move by two.
			for (int i = 0; i < rc.DaysPerWeek; ++i)
			{	
				if (date.DayOfWeek == DayOfWeek.Sunday && rc.IsWeekendCompressed)
				{
					date = date.AddDays(1);
					continue;
				}
				else if (date.DayOfWeek == DayOfWeek.Saturday && rc.IsWeekendCompressed)
				{
					WeekendFrameUIElement weekend = new WeekendFrameUIElement(rc, date, out childNode);
					builder.AppendChild(node, childNode);
					
					date = date.AddDays(2);
					continue;
				}//end if

				MonthDayRenderContext dayRenderContext = rc.GetMonthDayRenderContext(date);

				DayFrameUIElement dayUIElement = new DayFrameUIElement(dayRenderContext, date, out childNode);
				builder.AppendChild(node, childNode);			
					
				date = date.AddDays(1);


			}//end for

		}//end constructor


		public override void Render(HtmlTextWriter sink)
		{
			if (rc.IsFirstWeek)
			{
				// This pending id attaches to the tr opened next, which marks the first week of
				// the view.
				sink.AddAttribute(HtmlTextWriterAttribute.Id, ((Control)rc.View).ClientID + "_FirstWeek");					
			}

			sink.RenderBeginTag(HtmlTextWriterTag.Tr);
			sink.AddAttribute(HtmlTextWriterAttribute.Colspan, colSpan.ToString());
			sink.RenderBeginTag(HtmlTextWriterTag.Td);
			
			sink.AddAttribute(HtmlTextWriterAttribute.Cellpadding,"0");
			sink.AddAttribute(HtmlTextWriterAttribute.Cellspacing,"0");
			sink.AddAttribute(HtmlTextWriterAttribute.Border,"0");
			sink.AddAttribute(HtmlTextWriterAttribute.Height,"100%");
			sink.AddAttribute(HtmlTextWriterAttribute.Width,"100%");
			sink.RenderBeginTag(HtmlTextWriterTag.Table);
			
			// base.Render writes the child nodes between this row's tags.
			sink.RenderBeginTag(HtmlTextWriterTag.Tr);
			base.Render(sink);
			sink.RenderEndTag();
			
			// End tags close, in reverse order of opening, the nested table, then the td, then the
			// outer tr.
			sink.RenderEndTag();
			

			sink.RenderEndTag();
			sink.RenderEndTag();

		}//end Render



	}//end class WeekUIElement

}//end namespace
