/*
 * Renders the header cell of one day with its formatted date. It layers the today and active-day
 * styles onto the base header style and tags the cell with uie and date attributes for client
 * script.
 */
using System;
using Infragistics.WebUI.Shared.Native;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
    internal class WebWeekViewDayHeader : WeekViewUieBase
    {
		public WebWeekViewDayHeader(WeekViewRenderContext context, object target)
			: base(context, target)
		{
		}

		public override void Render(global::System.Web.UI.HtmlTextWriter sink)
		{
			Style headerStyle = Context.View.DayHeaderStyle;

			bool	today = false;

			if (Context.View.WebScheduleInfo.TimeZoneToday.Value == ((SmartDate)Target).Value.Date) 
			{
				headerStyle = AppendStyle( headerStyle, Context.View.TodayHeaderStyle);
				today = true;
			}

			bool	isActiveDay = Context.activeDay == ((SmartDate)Target).Value.Date;

			// At design time (designTimeRow not negative), the active day is instead the first
			// non-today header rendered in row 1. Setting designTimeRow to 3 stops any later
			// header from also matching.
			if (Context.designTimeRow >= 0)
			{
				isActiveDay = Context.designTimeRow == 1 && !today;
				
				if (isActiveDay)
					Context.designTimeRow = 3;
			}

			if (isActiveDay)
			{
				headerStyle = AppendStyle( headerStyle, Context.View.ActiveDayHeaderStyle);
                sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Id, this.Context.View.ClientID + "_ActiveDay");
			}
			
			if ( today == true )
			{
				Context.View.WriteEmbeddedBackImage(sink, headerStyle, ImageCssTypes.TodayHeader);
			}

			RenderStyle(sink, headerStyle);

			sink.AddAttribute("uie", "DayHeader");
			DateTime	day = ((SmartDate)Target).Value;
			// The month is written zero-based for the client.
			sink.AddAttribute("date", day.Year + "," + (day.Month - 1) + "," + day.Day );

			if ( Context.Section508Compliant )
				sink.AddAttribute( "scope", "col" );

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);
			sink.Write(((SmartDate)Target).Value.ToString(Context.dayFormat, Context.View.CultureInfoResolved));
			sink.RenderEndTag();
		}
    }
}
