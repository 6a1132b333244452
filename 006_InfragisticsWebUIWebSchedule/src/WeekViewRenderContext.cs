/*
 * Holds the state shared by every week-view element during one render. At construction it computes
 * the first date of the displayed week from the active day and the first-day-of-week setting, and
 * settles the time pattern and the day header format. Elements read its fields directly, and the
 * table section changes isWeekend and designTimeRow while the children render.
 */
using System;
using System.Collections;
using Infragistics.WebUI.Shared.Native;
using Infragistics.WebUI.Shared.Render;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
    internal class WeekViewRenderContext : RenderContextBase, IComparer
    {
        internal SmartDate firstDate;
        internal string dayFormat;
        internal System.DateTime activeDay;
        
        private bool section508Compliant = false;

        /// <summary>
        /// A positive value is a fixed row height in pixels; 0 selects percentage heights.
        /// </summary>
        internal int      rowHeight = 0;
        internal bool     isWeekend = false;

        /// <summary>
        /// Stays -1 outside design time; otherwise it holds the table row being rendered.
        /// </summary>
        internal int designTimeRow = -1;

        internal WeekViewRenderContext(WebWeekView view, WebWeekViewRenderer renderer)
        {
            this.View = view;
            this.Renderer = renderer;

            activeDay = view.WebScheduleInfo.ConvertUtcToTimeZoneTime(view.WebScheduleInfo.ActiveDayUtc).Value.Date;
			double firstDayOfWeek = (int)view.WebScheduleInfo.FirstDayOfWeek;
			double currentDayOfWeek = (int)activeDay.DayOfWeek;

			if (firstDayOfWeek == 7)
				firstDayOfWeek = (int)view.WebScheduleInfo.FirstDayOfWeekResolved;

			// A week that would start on Sunday starts on Monday instead.
			if (firstDayOfWeek == 0)
				firstDayOfWeek = 1;
			
			firstDate = new SmartDate(activeDay);

			// Steps back to the first day of the week. With Monday (1) first, a Wednesday (3)
			// active day goes back 2 days, and a Sunday (0) goes back 7-(1-0) = 6 days.
			if (currentDayOfWeek > firstDayOfWeek)
			{
				firstDate = firstDate.AddDays(-(currentDayOfWeek - firstDayOfWeek));
			}
			else if (currentDayOfWeek < firstDayOfWeek)
			{
                firstDate = firstDate.AddDays(-(7 - (firstDayOfWeek - currentDayOfWeek)));
			}
			
            // Only adjust the active day at design time, because at
            // runtime an out of range active day is a legitimate state.
            if (view.IsDesignMode == true)
            {
			    // At design time the active day is kept off UtcToday's date: it moves to the
			    // second day if it is both the first day and today, or to the first day if it is
			    // only today.
			    if (activeDay == firstDate.Value)
			    {
				    if (activeDay == view.WebScheduleInfo.UtcToday.Value.Date)
					    activeDay = firstDate.AddDays(1).Value;
			    }
			    else if (activeDay == view.WebScheduleInfo.UtcToday.Value.Date)
				    activeDay = firstDate.Value;
            }

			// Process time format
			view.timePatternToLower = false;
			view.timePattern = view.TimeLabelFormatString;

			if (view.timePattern.Length == 0)
				view.InitTimePattern(TimeDisplayFormat.Default);

            dayFormat = view.DayHeaderFormatString;
            
			if (dayFormat.Length == 0)
                dayFormat = WebScheduleInfo.LongDatePatternWithNoYear(view.CultureInfoResolved);

            
			this.section508Compliant = view.Section508Compliant;
        }

        public SmartDate FirstDate
        {
            get { return firstDate; }
        }

        public WebWeekView View
        {
            get { return base.View as WebWeekView; }
            set { base.View = value; }
        }

        internal WebWeekViewRenderer Renderer
        {
            get { return base.Renderer as WebWeekViewRenderer; }
            set { base.Renderer = value; }
        }

        int IComparer.Compare(object x, object y)
        {
            // Orders DateTime values by their tick difference divided by 60000 and truncated to
            // int, so differences under 60000 ticks compare as equal.
            return (int)((((DateTime)x).Ticks - ((DateTime)y).Ticks) / 60000L);
        }

        internal bool	Section508Compliant
        {
            get { return this.section508Compliant; }
        }

	}
}
