/*
 * Renders a week number as one table cell. It picks the normal or alternate-month week-number
 * style from the style context and adds an element id when Section 508 output is on.
 */
using System;
using System.Design;
using System.Web.UI;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Summary description for WeekNumberUIElement.
	/// </summary>
	internal class WeekNumberUIElement : UIElement
	{
		private int weekNumber;
		private bool isAlternateMonth;
		private bool isSection508compliant;
		private string clientId;
		
		private StyleContext sc;

		public WeekNumberUIElement(MonthWeekRenderContext rc, object target, out IUIHierarchyNode node) : base (target, out node)
		{
			this.isSection508compliant = rc.Section508Compliant;
			this.clientId = ((Control) rc.View).ClientID;
			this.weekNumber = (int)target;
			this.isAlternateMonth = rc.IsAlternateMonth;
			this.sc = rc.StyleContext;
		}//end WeekNumberUIElement
	
		public override void Render(HtmlTextWriter sink)
		{
			Style style = isAlternateMonth ? sc.GetStyle(typeof(WeekNumberUIElement), "AlternateMonthWeekNumber") :
				sc.GetStyle(typeof(WeekNumberUIElement), "WeekNumber");

			RenderStyle(sink, style);
			
			if (this.isSection508compliant && this.clientId != null)
			{
				// The id has the form clientId_Wk followed by the number; for example, week 7 of a
				// view whose ClientID is S1 gets the id S1_Wk7.
				sink.AddAttribute(HtmlTextWriterAttribute.Id, string.Format("{0}_Wk{1}", this.clientId, weekNumber));
			}
			
			sink.RenderBeginTag(HtmlTextWriterTag.Td);
			// A number below 10 gets a leading "0" inside a visibility-hidden span, so it keeps
			// the width of a two-digit number. For example, week 7 writes an invisible 0 followed
			// by 7.
			if (weekNumber < 10)
			{
				sink.AddStyleAttribute("visibility","hidden");
				sink.RenderBeginTag(HtmlTextWriterTag.Span);
				sink.Write("0");
				sink.RenderEndTag();
				sink.Write(weekNumber);
			}
			else
			{
				sink.Write(weekNumber);
			}
			sink.RenderEndTag();

		}//end Render

	}//end WeekNumberUIElement

}//end namespace
