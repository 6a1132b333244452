using System.Design;
using System.Collections;
using System.Web.UI;

using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Represent a collection of week rows.
	/// </summary>
	internal class WebMonthViewWeeks : UIElement 
	{
		internal WebMonthViewWeeks(MonthRenderContext context, object target) : base(target)
		{
			// A month grid always has six week rows, numbered from 1.
			for (int i = 0; i < 6; i++)
			{
				WebMonthViewWeek week = new WebMonthViewWeek(context.GetMonthWeekRenderContext(i + 1),
					target);
			
				this.Children.Add(week);

			}//end for
			
		}//end constructor

		public override void Render(HtmlTextWriter sink)
		{
			Hashtable firstOccurence = new Hashtable();
			Hashtable lastOccurence = new Hashtable();

			// Only index 0 is treated as the first week and index 5 as the last week for arrows;
			// the occurrence tables persist across all six weeks.
			for (int i = 0; i < 6; ++i)
			{
				WebMonthViewWeek week = this.Children[i] as WebMonthViewWeek;

				if (week != null)
				{
					week.RenderWithArrows(sink, firstOccurence, lastOccurence, i == 0, i == 5);
				}//end if
				else
				{
					this.Children[i].Render(sink);
				}//end else

			}//end for
					
		}//end Render
		
	}//end  class WebMonthViewWeeks

}//end namespace
