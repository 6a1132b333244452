/*
 * Renders the week-number cell of a month week as a single td. It uses the view's WeekNumberStyle
 * and a rowspan sized to cover every table row that the parent WebMonthViewWeek writes for that
 * week.
 */
using System.Design;
using System.Web.UI;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;


namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Represents the week count number for a given month.
	/// </summary>
	internal class WebMonthViewWeekNumber : UIElement 
	{
        private int				    weekNumber;
		private MonthWeekRenderContext	rc;

		internal WebMonthViewWeekNumber(MonthWeekRenderContext context, object target) : base(target)
		{
			weekNumber = (int)target;
			rc = context;

        }//end constructor
            
        
		public override void Render(HtmlTextWriter sink)
		{

			WebMonthView view = (WebMonthView)rc.View;

			this.RenderStyle(sink, view.WeekNumberStyle);

 			// The parent week always writes four rows that are not banners: the day-header row,
 			// the day row, and two trailing rows. Those trailing rows are either the weekend
 			// header and weekend rows, or a hidden row and an empty row. Each banner row adds one
 			// to the rowspan; for example, 2 stacked all-day banners give a rowspan of 6.
 			int days = 4;


			if (rc.ScheduleInfo.EnableMultiDayEventBanner)
			{
				WebMonthViewWeek parent = this.container.ParentNode.Node as WebMonthViewWeek;

				if (parent != null)
				{
					AppointmentsInfo appInfo = parent.GetAppInfo();
					days += appInfo.MaxTasks;
											
				}//end if

			}//end if


			sink.AddAttribute(HtmlTextWriterAttribute.Rowspan, days.ToString());

			if (rc.Section508Compliant)
			{
					sink.AddAttribute("scope", "row");
			}


				sink.RenderBeginTag(HtmlTextWriterTag.Td);
				sink.Write(weekNumber.ToString());
				sink.RenderEndTag();
		
		}//end Render

	}//end class WebMonthViewWeekNumber


}//end namespace
