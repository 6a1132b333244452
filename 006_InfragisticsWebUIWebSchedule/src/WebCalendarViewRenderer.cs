/*
 * Renders a month calendar for a schedule control as nested HTML tables, and packs its state into
 * comma-separated and bracketed strings for client-side script. The constructor runs InitMembers,
 * which first picks the visible month and gathers the days that hold appointments. It then
 * computes the grid geometry (leading days, month length, today and active-day offsets), the
 * localized day and month names, and the caption text and pattern. RenderContents stores the
 * writer in the shared field o, which the Draw methods use to emit the navigation row, a six-week
 * grid and a footer. GetControlProps and the Render*Properties overrides read the same computed
 * fields, so InitMembers must run before either path.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.Shared;

using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{
    /// <summary>
    /// Implements IComparer so that it can sort its own activity-day list, passing itself as the
    /// comparer.
    /// </summary>
    internal class WebCalendarViewRenderer : SmartRenderer, IComparer
    {
        #region CONSTANTS

        /// <summary>
		/// Separator char between strings. 
		/// </summary>
        internal const char Sep1 = ',';

        // objects
        internal const int	Control				= -1;
		internal const int	DayHeader			= 1;
		internal const int	DropDownList		= 3;
		internal const int	PrevNext			= 4;
		internal const int	Footer				= 5;
		internal const int	MonthYear			= 6;
		internal const int	Caption				= 7;
		internal const int	DropDownMonth		= 8;
		internal const int	DropDownYear		= 9;

        /// <summary>
        /// Each ID constant is appended to htmlID after an underscore to form an element id, e.g.
        /// htmlID followed by "_500" for the previous-month button; day cells use "_d" plus a cell
        /// index instead.
        /// </summary>
        internal const int  PrevMonthID			= 500;
		internal const int	NextMonthID			= 502;
		internal const int	MonthDropID			= 504;
		internal const int	YearDropID			= 506;
		internal const int	FooterID			= 508;
		internal const int	CaptionID			= 510;
		internal const int	CalendarID			= 512;
		internal const int	DowID				= 514;

        #endregion //CONSTANTS

        #region Members

        /// <summary>
        /// Writer shared by all Draw methods; it is assigned only in RenderContents, so those
        /// methods rely on that call having happened first.
        /// </summary>
        internal HtmlTextWriter o;

        internal DateTime       date; // first day of month to render
		internal DateTime       date0; // first day of rendering grid
        internal DateTime       monthBefore; // last day of month before
		/// <summary>
		/// After InitMembers this holds the first day of the month that follows the visible one.
		/// </summary>
		internal DateTime       monthAfter;
		/// <summary>
		/// Today's date in the schedule's time zone; InitMembers stores it here before it advances
		/// a local of the same name to format day names.
		/// </summary>
		internal DateTime		now;
		/// <summary>
		/// First day of the week as a DayOfWeek number, from 0 for Sunday to 6 for Saturday.
		/// </summary>
		internal int			dow;
		/// <summary>
		/// Number of cells before day 1 in the first grid row, from 0 to 6.
		/// </summary>
		internal int			firstDay;

        /// <summary>
        /// Length of the visible month, recomputed in InitMembers.
        /// </summary>
        internal int			numOfDays = 30;
		
		/// <summary>
		/// Both offsets count days from the first of the visible month, so -2 is two days before it
		/// and 31 is the first of the next month after a 30-day month; -100 means no match, because
		/// no grid cell has that offset.
		/// </summary>
		internal int			toDay = -100; // date offset
		internal int			selDay = -100; // date offset

		internal string			title;
        internal string         css;

		/// <summary>
		/// Localized month names, with index 0 for January.
		/// </summary>
		internal string[]		months = new string[12];
		/// <summary>
		/// Day names indexed by DayOfWeek value, with index 0 for Sunday, and not by grid column.
		/// </summary>
		internal string[]		dows = new string[7];

		internal string			titlePattern; // for client side
		/// <summary>
		/// Set in DoCaptionPattern; DrawDropDown uses it to put the year selector before the month
		/// selector.
		/// </summary>
		internal bool			yearFirst; // in caption
        internal int            yearFix; // fix for Hijri

        /// <summary>
        /// Dates that have appointments, as DateTime values, or null when there are none;
        /// RenderCollectionProperties sends them to the client.
        /// </summary>
        internal IList          activityDays;

        #endregion //Members
        #region Constructor

        internal WebCalendarViewRenderer(WebCalendarView calendar, WebAgent webAgent)
            : base(calendar, webAgent)
        {
            // Every rendering and property method reads the fields set here, so initialization
            // happens once, at construction.
            this.InitMembers();
        }
        #endregion // Constructor

        #region Properties
        internal WebCalendarView calendar
        {
            get
            {
                // Typed view of the control that was passed to the base constructor.
                return (WebCalendarView)this.smartWebControl;
            }
        }

        internal string Fix(string s)
        {
            // Only angle brackets are replaced; RenderContents applies this to the tooltip before
            // writing it as the title attribute.
            return s.Replace(">", "&gt").Replace("<", "&lt");
        }
        #endregion // Properties

        #region Methods
        #region Public/Protected methods

        /// <summary>
        /// With app styling, each style is bound to a calendar role. Otherwise each style is bound
        /// to a state: other-month days to Disabled, the active day to Configured1, today to
        /// Configured2 and weekend days to Configured. The base call runs after either branch.
        /// </summary>
        protected internal override void InitializeStyles(WebAgent webAgent)
        {
            // App Styling
            if (webAgent.EnableAppStylingResolved)
            {
                webAgent.InitializeStyleRole((object)this.calendar.ControlStyle as Style, ComponentRole.Container);
                webAgent.InitializeStyleRole(calendar.CaptionHeaderStyle, CalendarRole.HeaderCaption);
                webAgent.InitializeStyleRole(calendar.DayHeaderStyle, CalendarRole.Header);
                webAgent.InitializeStyleRole(calendar.DayStyle, CalendarRole.Date);
                webAgent.InitializeStyleRole(calendar.OtherMonthDayStyle, CalendarRole.DateOtherMonth);
                webAgent.InitializeStyleRole(calendar.ActiveDayStyle, CalendarRole.DateActive);
                webAgent.InitializeStyleRole(calendar.TodayDayStyle, CalendarRole.DateToday);
                webAgent.InitializeStyleRole(calendar.WeekendDayStyle, CalendarRole.DateSpecial);
                webAgent.InitializeStyleRole(calendar.FooterStyle, CalendarRole.Footer);
                webAgent.InitializeStyleRole(calendar.DropDownStyle, CalendarRole.DropDown);
                webAgent.InitializeStyleRole(calendar.ActivityDayStyle, CalendarRole.DateActivity);
                webAgent.InitializeStyleRole(calendar.NavigationButtonStyle, CalendarRole.NavigationButton);
            }
            else
            {
                webAgent.InitializeStyle((object)this.calendar.ControlStyle as Style, States.Default);
                webAgent.InitializeStyle(calendar.CaptionHeaderStyle, States.Default);
                webAgent.InitializeStyle(calendar.DayHeaderStyle, States.Default);
                webAgent.InitializeStyle(calendar.DayStyle, States.Default);
                webAgent.InitializeStyle(calendar.OtherMonthDayStyle, States.Disabled);
                webAgent.InitializeStyle(calendar.ActiveDayStyle, States.Configured1);
                webAgent.InitializeStyle(calendar.TodayDayStyle, States.Configured2);
                webAgent.InitializeStyle(calendar.WeekendDayStyle, States.Configured);
                webAgent.InitializeStyle(calendar.FooterStyle, States.Default);
                webAgent.InitializeStyle(calendar.DropDownStyle, States.Default);
                webAgent.InitializeStyle(calendar.ActivityDayStyle, States.Selected);
                webAgent.InitializeStyle(calendar.NavigationButtonStyle, States.Over);
            }

            // Visual Styles
            base.InitializeStyles(webAgent);
        }
        #endregion // Public/Protected methods
        #region Internal methods

        internal void InitMembers()
        {
			// Must run first, because it anchors calendar.visibleMonth to the first of a month,
			// and that value is read just below.
			InitActivityDays();

            CultureInfo cultureInfo	= calendar.CultureInfoResolved;
            WebScheduleInfo info    = calendar.WebScheduleInfo;

            css = calendar.CssClass;
            // An empty CssClass is stored as null.
            if (css.Length == 0) css = null;

            date    = calendar.visibleMonth;
            date    = new DateTime(date.Year, date.Month, 1);
            monthBefore = date.AddDays(-1);
			// Starts at 27 and counts up from the 28th until the month changes. For February 2023
			// the 28th moves to 1 March once, giving 28. For January the loop runs four times,
			// giving 31 and leaving monthAfter at 1 February. The cap at 31 bounds the loop.
			numOfDays = 27;
			monthAfter = new DateTime(date.Year, date.Month, 28);
			int month = date.Month;

			while (monthAfter.Month == date.Month)
			{
				monthAfter = monthAfter.AddDays(1);
				numOfDays++;
				if (numOfDays > 31)
					break;
			}

			// A schedule setting outside 0..6 falls back to the culture's first day of the week,
			// and the result is written back to the calendar so that both agree.
			dow = (int)info.FirstDayOfWeek;

			if (dow < 0 || dow > 6) 
				dow = (int)cultureInfo.DateTimeFormat.FirstDayOfWeek;

			calendar.firstDayOfWeek = (DayOfWeek)dow;
            dow     = (int)calendar.firstDayOfWeek;
			// Counts the leading cells before day 1. March 2023 starts on a Wednesday (3), so this
			// is 3 with Sunday first and 2 with Monday first. A month starting on Sunday with
			// Monday first gives -1, which wraps to 6.
			firstDay= (int)date.DayOfWeek - dow;
			if (firstDay<0)
				firstDay += 7;
			// date0 is the date in the grid's first cell, e.g. 26 February for March 2023 with
			// Sunday first.
			date0	= date.AddDays(-firstDay);

            DateTime now = info.TimeZoneToday.Value;
			this.now = now;
				
			toDay = selDay = -100;

			// When today falls in the visible month, its offset is Day-1.
			if (now.Year == date.Year && now.Month == date.Month)
				toDay = now.Day-1;

			// Today in the leading cells: with date0 = 26 Feb, firstDay 3 and now = 27 Feb, the
			// offset is 27 - 26 - 3 = -2. Today in the following month: now = 2 April after a
			// 31-day March gives 31 + 2 - 1 = 32. An offset past the last cell simply matches no
			// cell.
			if (toDay<0 && now >= date0) 
			{
				if (now < monthBefore)
				{
					toDay = now.Day - date0.Day - firstDay;
				}
				else if (now.Year == monthAfter.Year && now.Month == monthAfter.Month)
				{
					toDay = numOfDays + now.Day - 1;
				}
			}

			// Difference between the culture calendar's year and the Gregorian year of today,
			// which is 0 for a Gregorian culture; it is added to each year shown in the year
			// selector and sent to the client.
			yearFix = cultureInfo.Calendar.GetYear(now) - now.Year;

			// The active day uses the same offset scheme as today; DateTime.MinValue means there
			// is no active day and leaves selDay at -100.
			DateTime selectedDay = calendar.activeDay;
			if (!selectedDay.Equals(DateTime.MinValue))
			{
				// active day is a past pr future 5 weeks is on this page
				if (selectedDay.Year == date.Year && selectedDay.Month == date.Month)
					selDay = selectedDay.Day-1;

				if (selDay < 0 && selectedDay >= date0) 
				{
					if (selectedDay <= monthBefore)
					{
						// one of up to 14 days of previous month
						selDay = selectedDay.Day - date0.Day - firstDay;
					}
					else if (selectedDay.Year == monthAfter.Year && selectedDay.Month == monthAfter.Month)
					{
						// one of up to 14 days of next month
						selDay = numOfDays + selectedDay.Day-1;
					}
				}
			}

			// names
			int brief = 0;
			if (dows == null)
				dows = new string[7];
			// Full names are used unless Short is chosen; FirstLetter and FirstTwoLetters also
			// format full names, which are cut to 1 or 2 characters further down.
			string fmt = "dddd";
			switch (this.calendar.DayNameFormat)
			{
				case System.Web.UI.WebControls.DayNameFormat.Short: fmt = "ddd"; break;
				case System.Web.UI.WebControls.DayNameFormat.FirstLetter: brief = 1; break;
				case System.Web.UI.WebControls.DayNameFormat.FirstTwoLetters: brief = 2; break;
			}

			// Moves the local copy forward to a Sunday, so that dows[0] is Sunday and the array
			// lines up with DayOfWeek values; the field now still holds today.
			while (now.DayOfWeek != DayOfWeek.Sunday)
				now = now.AddDays(1);

			for (int i = 0; i < 7; i++)
			{
				dows[i] = now.ToString(fmt, cultureInfo);
				now = now.AddDays(1);
			}

			for (int i = 0; i < 12; i++) 
			{
                DateTime m = new DateTime(2003, i + 1, 2); // use a year without leap day
				months[i] = m.ToString("MMMM", cultureInfo);
			}

			if (brief > 0) 
			{
				for (int i = 0; i < 7; i++)
					dows[i] = dows[i].Substring(0, brief);
			}

			// Replaces the Sunday and Saturday headers with a non-breaking space.
			if (calendar.DayNamesVisibility == DayNamesVisibility.WeekDays)
				dows[0] = dows[6] = "&nbsp;";

			// caption
			DoCaptionPattern();
        }

        /// <summary>
        /// Sets calendar.visibleMonth as a side effect, then fills activityDays. If the calendar
        /// already holds a list, that list is used. Otherwise 50 days, starting six days before the
        /// first of the month, are queried for the active resource's appointments, which covers
        /// every cell the grid can show. Design mode returns right after the anchoring and leaves
        /// activityDays as it was.
        /// </summary>
        private void InitActivityDays()
        {
            WebScheduleInfo info = this.calendar.WebScheduleInfo;

            // get the date for the calendar
            DateTime date = this.calendar.GetValidatedDay();

            // i need to anchor on a month
            DateTime anchor = new DateTime(date.Year, date.Month, 1);

            // make sure the calendar's date is anchored on a month
            this.calendar.visibleMonth = anchor;

            // Days with appointments are highlighted. We do this here.
            if (this.calendar.IsDesignMode)
                return;

            // Count back six days from the start of the month. These days may occur
            // in the previous month.
            anchor = anchor.AddDays(-6);

            // SmartDate objects are needed instead of actual DateTimes
            SmartDate curDat = new SmartDate(anchor);
            // Days already cached on the calendar skip the appointment queries.
            IList list = this.calendar.activityDays;

            if (list == null || list.Count == 0)
            {
                for (int i = 0; i < 50; i++)
                {
                    // A day is recorded when its appointment subset is non-null and not empty;
                    // curDat then advances by one day.
                    AppointmentsSubsetCollection ssc = info.GetAppointmentsForDate(info.ActiveResource, curDat);
                    if (ssc != null && ssc.Count > 0)
                    {
                        if (list == null)
                            list = new ArrayList();

                        list.Add(curDat.Value);
                    }

                    curDat.Value = curDat.Value.AddDays(1);
                }
            }
            // Cleared first, so that an empty result leaves null here.
            this.activityDays = null;

            int count = list == null ? 0 : list.Count;
            if (count == 0)
                return;

            this.activityDays = list;
            // Walks from the last element down to index 1, converting SmartDate entries to
            // DateTime in place and removing any other type. sort becomes true once an element is
            // later than the element after it; for example, [5 Mar, 9 Mar, 7 Mar] sets it when 9
            // Mar is compared with 7 Mar.
            int i2 = count;
            bool sort = false;
            DateTime previous = DateTime.MaxValue;
            while (--i2 > 0)
            {
                object temp = list[i2];
                if (temp is SmartDate)
                    list[i2] = temp = ((SmartDate)temp).Value;

                if (temp is DateTime == false)
                {
                    list.RemoveAt(i2);
                    continue;
                }

                if (!sort)
                {
                    DateTime tDat = (DateTime)temp;
                    sort = tDat > previous;
                    previous = tDat;
                }
            }

            // If removals emptied the list, null is stored instead.
            count = list.Count;
            if (count == 0)
                this.activityDays = null;

            // A single date, or a list already in ascending order, is kept as the same list
            // object.
            if (count <= 1 || !sort)
                return;

            // Sorting a copy leaves the order of the source list unchanged; the sorted copy is
            // stored on the calendar only if the calendar had no list.
            this.activityDays = new ArrayList(list);
            ((ArrayList)this.activityDays).Sort(this);

            // cache sorted dates as an optimization
            if(this.calendar.activityDays == null)
                this.calendar.activityDays = this.activityDays;
        }

		/// <summary>
		/// Orders DateTime values by their tick difference divided by 60000, so two dates one day
		/// apart compare as 14,400,000, and dates less than 60000 ticks apart compare as equal. A
		/// first argument that is not a DateTime always compares as less.
		/// </summary>
		int IComparer.Compare(object x, object y)
		{
			if (x is DateTime)
                return (int)((((DateTime)x).Ticks - ((DateTime)y).Ticks) / 60000L);

			return -1;
		}

		/// <summary>
		/// Builds two outputs from CaptionFormatString. The first is title, the visible month
		/// formatted for the caption cell. The second is titlePattern, the same format with year
		/// and month tokens replaced by placeholders, which RenderControlProperties sends to the
		/// client. The method also sets yearFirst.
		/// </summary>
		internal void DoCaptionPattern()
		{
            CultureInfo cultureInfo	= this.calendar.CultureInfoResolved;

			title = months[date.Month-1];
			string s = this.calendar.CaptionFormatString;
        
			bool isHebrew = false;
        
			string dtfmt = "MMMM yyyy";
			// A one-character format is treated as a standard format specifier and expanded to the
			// culture's matching pattern. An empty string, or any other single character, falls
			// through to the month-year pattern from WebScheduleInfo and sets isHebrew.
			if (s.Length < 2)
			{
				if (s == "m" || s == "M")
				{
					s = cultureInfo.DateTimeFormat.MonthDayPattern;

					// A month-day pattern with a numeric month is widened to the full month name;
					// for example, "MM/dd" becomes "MMMM/dd".
					if (s.IndexOf("MMM") < 0 && s.IndexOf("M") >= 0)
					{
						s = s.Replace(s.IndexOf("MM") >= 0 ? "MM" : "M", "MMMM");
					}
				}
				else if (s == "D" || s == "f" || s == "F" || s == "U")
				{
					s = cultureInfo.DateTimeFormat.LongDatePattern;
				}
				else if (s == "d" || s == "g" || s == "G")
				{
					s = cultureInfo.DateTimeFormat.ShortDatePattern;
				}
				else if (s == "r" || s == "R")
				{
					s = cultureInfo.DateTimeFormat.RFC1123Pattern;
				}
				else if (s == "s")
				{
					s = cultureInfo.DateTimeFormat.SortableDateTimePattern;
				}
				else if (s == "u")
				{
					s = cultureInfo.DateTimeFormat.UniversalSortableDateTimePattern;
				}				
				else if (s == "r")
				{
					s = cultureInfo.DateTimeFormat.RFC1123Pattern;
				}
				else 
				{
					s = WebScheduleInfo.FullMonthYearNoComma(cultureInfo);
					isHebrew = true;
				}
			}

			// z is the first position of a year or month token; a pattern with neither, such as
			// "HH:mm", is replaced by "MMMM yyyy".
			int y = s.IndexOf("y");
			int m = s.IndexOf("M");
			int z = y;
			if (z < 0)
				z = m;
			else if (m >= 0 && m < y)
				z = m;
			if (z < 0)
				s = dtfmt;

			StringBuilder sb = new StringBuilder(s);
			// Applies only to the fallback pattern when it has no month name. A pattern with no M
			// gets " MMMM" appended. Otherwise, a '-' or '.' right before the first M, or right
			// after the last M when a year follows, becomes a space. M or MM is then widened to
			// MMMM, unless a quote and at least one more character follow the last M.
			if (isHebrew && s.IndexOf("MMM") < 0)
			{
				m = s.IndexOf("M");
				if (m < 0)
				{
					sb.Append(" MMMM");
				}
				else
				{
					if (m > 1)
					{
                        if (sb[m - 1] == '-' || sb[m - 1] == '.')
							sb[m-1] = ' ';
					}

					m = s.LastIndexOf("M");
					y = s.IndexOf("y");
					if (m < y && y > 1) 
					{
                        if (sb[m + 1] == '-' || sb[m + 1] == '.')
							sb[m+1] = ' ';
					}

					if (m < 0 || s.Length <= m+2 || s[m+1] != '\'')
						sb.Replace("MM", "M").Replace("M", "MMMM");
				}
				s = sb.ToString();
			}

			y = s.IndexOf("y");
			m = s.IndexOf("MMM");
			// yearFirst changes only when both a year token and a month-name token exist; Arabic
			// cultures always put the year first.
			if (y >= 0 && m >= 0) 
			{
				yearFirst = y < m;
				if (!yearFirst && WebScheduleInfo.IsArabic(cultureInfo))
					yearFirst = true;
			}

            // title uses the adjusted pattern and passes through ToInnerText before it is written
            // into the caption cell.
            title = date.ToString(s, cultureInfo);
			title = WebScheduleInfo.ToInnerText(title, false);

			// Replacement order matters: longer tokens go first, so "yyyy" becomes "##" before "y"
			// can match, and "MMMM yyyy" ends as "%% ##". Quotes are removed last.
			sb.Replace("yyyy", "##").Replace("yyy", "#").Replace("yy", "#").Replace("y", "#");
			sb.Replace("MMMM", "%%").Replace("MMM", "%%").Replace("MM", "%").Replace("M", "%");
			sb.Replace("\"", "").Replace("'", "");
			this.titlePattern = sb.ToString();
		}

        /// <summary>
        /// Writes the twelve month names as a bracketed list of quoted strings followed by a comma,
        /// e.g. ["January","February",...] for an English culture.
        /// </summary>
        protected override void RenderObjectProperties(System.Collections.ArrayList propertyObjectList, System.Text.StringBuilder buffer)
        {
            buffer.Append('[');
            for (int i = 0; i < 12; i++)
            {
                buffer.Append(i == 0 ? "\"" : ",\"").Append(months[i]).Append('"');
            }
            buffer.Append("],");
        }

        /// <summary>
        /// Writes activityDays as nested triples of year, month and day, e.g.
        /// [[2023,3,5],[2023,3,9]]; a null or empty list gives [].
        /// </summary>
        protected override void RenderCollectionProperties(System.Collections.ArrayList collectionList, System.Text.StringBuilder buffer)
        {
            buffer.Append('[');
            int count = this.activityDays == null ? 0 : this.activityDays.Count;
            for (int i = 0; i < count; i++)
            {
                buffer.Append(i == 0 ? "[" : ",[");
                DateTime t = (DateTime)this.activityDays[i];
                buffer.Append(t.Year).Append(',').Append(t.Month).Append(',').Append(t.Day);
                buffer.Append(']');
            }
            buffer.Append(']');
        }

        /// <summary>
        /// Adds entries in this order: the schedule info's client ID, titlePattern, the
        /// RenderScriptMain string, the RenderDates string, the navigation animation as an int, and
        /// the two accessibility flags. The base then adds its own entries, so changing this order
        /// shifts the position of every later entry.
        /// </summary>
        protected override void RenderControlProperties(System.Collections.ArrayList propertyList, System.Text.StringBuilder buffer)
        {
            propertyList.Add(this.calendar.WebScheduleInfo.ClientID);
            propertyList.Add(this.titlePattern);
            StringBuilder sb = new StringBuilder();
            RenderScriptMain(sb);
            propertyList.Add(sb.ToString());
            sb.Length = 0;
            RenderDates(sb);
            propertyList.Add(sb.ToString());
            propertyList.Add((int)((WebScheduleViewBase)this.smartWebControl).NavigationAnimation);
            propertyList.Add(((WebCalendarView)this.smartWebControl).Section508Compliant);
            propertyList.Add(((WebCalendarView)this.smartWebControl).EnableKeyboardNavigation);

            base.RenderControlProperties(propertyList, buffer);
        }
        #region RenderProps

        /// <summary>
        /// Writes 15 comma-separated fields: the active day (year, month and day, or three empty
        /// fields when there is none), the visible month (year and month), MinDate and MaxDate
        /// (year, month and day each), today (year, month and day) and yearFix. With no active day
        /// the string starts with ",,," followed by the visible month, e.g. ",,,2023,3,".
        /// </summary>
        private void RenderDates(StringBuilder str)
		{
			DateTime d = calendar.activeDay;
			
			if (WebCalendarView.EqualDay(DateTime.MinValue, d))
			{
				str.Append(",,,");
			}
			else 
			{
				str.Append(d.Year).Append(',').Append(d.Month).Append(',').Append(d.Day).Append(',');
			}

			d = calendar.visibleMonth;

			str.Append(d.Year).Append(',').Append(d.Month);

			// min/max
			d = calendar.MinDate;
			str.Append(',').Append(d.Year).Append(',').Append(d.Month).Append(',').Append(d.Day);

			d = calendar.MaxDate;
			// An unset MaxDate is sent as 9999,12,31.
			if (d.Equals(DateTime.MinValue))
				d = DateTime.MaxValue;
			str.Append(',').Append(d.Year).Append(',').Append(d.Month).Append(',').Append(d.Day);

			str.Append(',').Append(now.Year).Append(',').Append(now.Month).Append(',').Append(now.Day);
			str.Append(',').Append(yearFix);
		}

		/// <summary>
		/// Writes nine comma-separated fields: "1" or empty for Enabled, the first day of the week,
		/// and "1" or empty for ChangeMonthToDateClicked. Then come the day, weekend, other-month,
		/// today, activity and active-day styles, in that order. For example, an enabled calendar
		/// that starts on Monday, without month change, begins with "1,1,,".
		/// </summary>
		private void RenderScriptMain(StringBuilder str)
		{
			if (this.calendar.Enabled)
				str.Append('1'); // p0

			str.Append(',');
		    str.Append(dow).Append(','); // p1
			
            if (this.calendar.ChangeMonthToDateClicked) 
				str.Append('1'); // p2

			str.Append(',');
			RenderPropertyStyle(calendar.DayStyle, str);
			str.Append(',');
			RenderPropertyStyle(calendar.WeekendDayStyle,	str);
			str.Append(',');
			RenderPropertyStyle(calendar.OtherMonthDayStyle,	str);
			str.Append(',');
			RenderPropertyStyle(calendar.TodayDayStyle,	str);
			str.Append(',');
			RenderPropertyStyle(calendar.ActivityDayStyle,	str);
			str.Append(',');
			RenderPropertyStyle(calendar.ActiveDayStyle,	str);
		}
		#endregion //RenderProps


		#region RenderMethods
		//---------------------------------------------------------
		// RENDER METHOD
		//---------------------------------------------------------
		// RenderContents--------------------------------------
		/// <summary>
		/// Method to write HTML to output stream.
		/// </summary>
		/// <param name="o"></param>
		public override void RenderContents(HtmlTextWriter o)
		{
			// Stores the writer for the Draw methods, then builds the outer table from its id,
			// zero spacing, padding and border, the escaped tooltip, a disabled flag, the
			// Attributes collection and the control style. The table holds three parts in order:
			// the navigation row, the day grid row and the footer row.
			this.o = o;

            this.o.AddAttribute(HtmlTextWriterAttribute.Id, calendar.htmlID);
			this.o.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			this.o.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			this.o.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            string tt = this.calendar.ToolTip;
			if (tt.Length > 0)
			{
				this.o.AddAttribute(HtmlTextWriterAttribute.Title, Fix(tt));
			}
		
			// Enabling/Disabling
            if (!this.calendar.Enabled)
                this.o.AddAttribute(HtmlTextWriterAttribute.Disabled, "true");

			// calendar attributes
            AttributeCollection ac = this.calendar.Attributes;
			if (ac != null)
			{
                bool heightSpecified = false;
                bool widthSpecified = false;
				// Keys are compared case-insensitively, so a height or width from Attributes is
				// written only once; the control's Height or Width is added only when Attributes
				// lacks it.
				if (ac.CssStyle != null)
					foreach (string k in ac.CssStyle.Keys) 
					{
						this.o.AddStyleAttribute(k, ac.CssStyle[k]);

                        if (k.ToUpper().CompareTo("HEIGHT") == 0)   // avoid rendering a height twice when the layout code already renders one
                            heightSpecified = true;

                        if (k.ToUpper().CompareTo("WIDTH") == 0)   // avoid rendering a width twice when the layout code already renders one
                            widthSpecified = true;
                    }

                if (!heightSpecified)
                {
                    if (!this.calendar.Height.IsEmpty)
                        this.o.AddStyleAttribute("height", this.calendar.Height.ToString());
                }

                if (!widthSpecified)
                {
                    if (!this.calendar.Width.IsEmpty)
                        this.o.AddStyleAttribute("width", this.calendar.Width.ToString());
                }

				// The style key is skipped because its entries were already written one by one
				// above.
				foreach (string k in ac.Keys) 
				{
					if( k.ToUpper().Equals("STYLE")) continue;
					this.o.AddAttribute(k, ac[k]);
				}
			}

            // for now apply control style here. Later make this somehow more robust
            this.RenderStyle(this.o, (object)this.calendar.ControlStyle as Style);

            // The table joins the tab order only when keyboard navigation or Section 508 output is
            // enabled; the navigation buttons follow the same rule.
            if (calendar.EnableKeyboardNavigation || calendar.Section508Compliant)
                o.AddAttribute(HtmlTextWriterAttribute.Tabindex, this.calendar.TabIndex.ToString());

            this.o.RenderBeginTag(HtmlTextWriterTag.Table);

			this.DrawButtons();

			// row 1 calendar
			this.o.RenderBeginTag(HtmlTextWriterTag.Tr);

			// Gives the grid cell the full remaining height.
			this.o.AddAttribute(HtmlTextWriterAttribute.Height, "100%");
			this.o.RenderBeginTag(HtmlTextWriterTag.Td);
			this.DrawCalendar(this.o);
			this.o.RenderEndTag();

			this.o.RenderEndTag(); // end calendar

			// row 3. footer
			DrawFooter(); // footer

            this.o.RenderEndTag(); // TABLE
        }

		// DrawCaption----------------------------------------
		/// <summary>
		/// Draw caption for calendar or month / year dropdowns.
		/// </summary>
		/// <param name="text"></param>
		private void DrawCaption(bool text)
		{
			if (text)
				o.AddAttribute(HtmlTextWriterAttribute.Id, calendar.htmlID + "_" + CaptionID);

            this.RenderStyle(o, this.calendar.CaptionHeaderStyle);
			o.RenderBeginTag(HtmlTextWriterTag.Td);
			o.Write(text ? title : "&nbsp;");
			o.RenderEndTag();
		}

		// DrawButtons----------------------------------------
		/// <summary>
		/// Used to draw top row with < > and caption and/or month and year options
		/// </summary>
		private void DrawButtons()
		{
			// row is a bit mask: 2 when either drop-down is visible, plus 1 when the caption is
			// visible. 0 shows only the buttons around an empty caption cell, and 1 shows the
			// caption. 2 puts the drop-downs where the caption would be. 3 puts the caption on one
			// row and the drop-downs on a second row, with the buttons spanning both.
			int row = 0;
			if (calendar.MonthDropDownVisible || calendar.YearDropDownVisible)
				row = 2;
			if (calendar.CaptionHeaderVisible)
				row |= 1;

			// Nothing is rendered when there is no caption, no drop-down and no navigation button.
			if (row == 0 && !calendar.NavigationButtonsVisible)
				return;
			o.RenderBeginTag(HtmlTextWriterTag.Tr);
			o.RenderBeginTag(HtmlTextWriterTag.Td);
			// These attributes are added after the outer cell's tag is opened, so they apply to
			// the inner table.
			o.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			o.AddAttribute(HtmlTextWriterAttribute.Height, "100%");
			o.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			o.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			o.RenderBeginTag(HtmlTextWriterTag.Table);
			o.RenderBeginTag(HtmlTextWriterTag.Tr);

			DrawButton(PrevMonthID, row == 3);
			if (row == 0)
			{
				DrawCaption(false);
			}
			else 
			{
				if ((row & 1) == 1)
					DrawCaption(true);

				if (row == 2)
					DrawDropDown(false);
			}
			DrawButton(NextMonthID, row == 3);
			// Closes the inner first row. In mode 3, DrawDropDown then opens and closes its own
			// second row, before the inner table, the outer cell and the outer row are closed.
			o.RenderEndTag();
			if (row == 3)
				DrawDropDown(true);
			o.RenderEndTag();
			o.RenderEndTag();
			o.RenderEndTag();
		}

		// DrawButton-----------------------------------------
		/// <summary>
		/// Draw one button, either Next (right arrow) or Previous (left arrow). 
		/// "rowSpan" is set when both caption and drop downs are visible, 
		/// it causes the buttons to occupy two rows.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="rowSpan"></param>
		private void DrawButton(int id, bool rowSpan)
		{
			// A hidden button produces no cell at all, so the caption or drop-down cell fills the
			// row.
			if (!calendar.NavigationButtonsVisible)
				return;

			if (rowSpan)
				o.AddAttribute(HtmlTextWriterAttribute.Rowspan, "2");

            this.RenderStyle(o, this.calendar.NavigationButtonStyle);

			// The element id ends in _500 for the previous button and _502 for the next button.
			o.AddAttribute(HtmlTextWriterAttribute.Id, calendar.htmlID + "_" + 
								(id == PrevMonthID ? PrevMonthID : NextMonthID));
            if (calendar.EnableKeyboardNavigation || calendar.Section508Compliant)
				o.AddAttribute(HtmlTextWriterAttribute.Tabindex, this.calendar.TabIndex.ToString());
			
			o.RenderBeginTag(HtmlTextWriterTag.Td);
			// The left image marks the previous-month button and the right image the next-month
			// button.
			calendar.WriteImage(o, id == PrevMonthID ? ImageTypes.Left : ImageTypes.Right);
			o.RenderEndTag();

		}

		// DrawDropDown---------------------------------------
		/// <summary>
		/// Draw dropdowns for month and year.
		/// </summary>
		/// <param name="tr"></param>
		private void DrawDropDown(bool tr)
		{
			// tr is true only in row mode 3, where the drop-downs need a row of their own.
			if (tr)
				o.RenderBeginTag(HtmlTextWriterTag.Tr);
			
			this.RenderStyle(o, this.calendar.CaptionHeaderStyle);

			o.RenderBeginTag(HtmlTextWriterTag.Td);
			o.Write("&nbsp;");

			// The order of the two selectors follows the caption pattern, e.g. year before month
			// when the format puts y before MMM.
			if (yearFirst)
			{
				DrawDropYear();
				DrawDropMonth();
			}
			else 
			{
				DrawDropMonth();
				DrawDropYear();
			}
			o.RenderEndTag();

			if (tr)
				o.RenderEndTag();
		}

		// DrawDropMonth--------------------------------------
		/// <summary>
		/// Draw dropdown with monhts.
		/// </summary>
		private void DrawDropMonth()
		{
			if (!calendar.MonthDropDownVisible)
				return;

			o.AddAttribute(HtmlTextWriterAttribute.Id, calendar.htmlID + "_" + MonthDropID);
			if (!calendar.MonthSelectorWidth.IsEmpty)
				o.AddStyleAttribute("width", calendar.MonthSelectorWidth.ToString());

            this.RenderStyle(o, this.calendar.DropDownStyle);
			
			// Enabling/Disabling
            if (!this.calendar.Enabled)
                o.AddAttribute(HtmlTextWriterAttribute.Disabled, "true");
			
			o.RenderBeginTag(HtmlTextWriterTag.Select);

			// The options are the twelve localized names; only the visible month is marked as
			// selected.
			int mth = date.Month-1;

			for (int i = 0; i < 12; i++)
			{
				if (i == mth)
					o.AddAttribute(HtmlTextWriterAttribute.Selected, "true");

				o.RenderBeginTag(HtmlTextWriterTag.Option);
				o.Write(months[i]);
				o.RenderEndTag();
			}

			o.RenderEndTag();
			o.Write("&nbsp;");
		}

		// DrawDropYear---------------------------------------
		/// <summary>
		/// Draw dropdown with years.
		/// </summary>
		private void DrawDropYear()
		{
			if (!calendar.YearDropDownVisible)
				return;

			o.AddAttribute(HtmlTextWriterAttribute.Id, calendar.htmlID + "_" + YearDropID);
			if (!calendar.YearSelectorWidth.IsEmpty)
				o.AddStyleAttribute("width", calendar.YearSelectorWidth.ToString());
            
            this.RenderStyle(o, this.calendar.DropDownStyle);

			// Enabling/Disabling
            if (!this.calendar.Enabled)
                o.AddAttribute(HtmlTextWriterAttribute.Disabled, "true");
			
			o.RenderBeginTag(HtmlTextWriterTag.Select);

			// Chooses a window of years around the visible year. A MaxDate year below 100, as with
			// an unset DateTime.MinValue, counts as 9999. The count shrinks to fit the MinDate to
			// MaxDate range, and the window is centred, then shifted to stay inside that range.
			// For example, year 2023 with 10 years and range 1..9999 gives 2018 to 2027; with
			// MaxDate in 2024 it shifts to 2015 to 2024.
			int num	= calendar.DropDownYearsNumber;
			int min	= calendar.MinDate.Year;
			int max	= calendar.MaxDate.Year;
			if (max < 100) max = 9999;
			if (min + num >= max)
				num = max - min + 1;

			int yr = date.Year;
			int pos = yr - num/2;

			// Fewer than three years start at the visible year, with no centring or clamping.
			if (num < 3)
				pos = yr;
			else 
			{
				if (min > pos)
					pos = min;
				if (max < pos+num)
					pos = max - num + 1;
			}

			for (int i = pos; i < pos+num; i++)
			{
				if (i == yr)
					o.AddAttribute(HtmlTextWriterAttribute.Selected, "true");

				o.RenderBeginTag(HtmlTextWriterTag.Option);

				// Years below 1000 get one leading zero and years below 100 get two, so 45 is
				// written as 0045. The padding depends on the Gregorian year, before yearFix is
				// added.
				if (i < 1000)
					o.Write("0");
				if (i < 100)
					o.Write("0");

				o.Write(i+yearFix);
				o.RenderEndTag();
			}

			o.RenderEndTag();
			o.Write("&nbsp;");
		}

		// DrawCalendar---------------------------------------
		/// <summary>
		/// Draw main calendar.
		/// </summary>
		/// <param name="output"></param>
		private void DrawCalendar(HtmlTextWriter output)
		{
			// Inner grid table whose spacing and padding come from the calendar; border-collapse
			// is added as an HTML attribute, not as a style.
			o.AddAttribute(HtmlTextWriterAttribute.Id, calendar.htmlID + "_" + CalendarID);
			o.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			o.AddAttribute(HtmlTextWriterAttribute.Height, "100%");

            o.AddAttribute(HtmlTextWriterAttribute.Cellspacing, calendar.CellSpacing.ToString());
			o.AddAttribute(HtmlTextWriterAttribute.Cellpadding, calendar.CellPadding.ToString());
			// nothing in the calendar's UI allows rules to be set to any
			// other value than none.
				o.AddAttribute(HtmlTextWriterAttribute.Rules, "none");
            o.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			if (calendar.BorderCollapse)
				o.AddAttribute("border-collapse", "collapse");
			o.RenderBeginTag(HtmlTextWriterTag.Table);

			DrawDOW();

			int i;
			// dos is the column that holds Sunday: 0 when weeks start on Sunday, 6 when they start
			// on Monday. Saturday is the column before it, (dos+6)%7, which is 5 for a Monday
			// start.
			int dos = (7-dow)%7;

			for (i = 0; i < 6; i++)
			{
				o.RenderBeginTag(HtmlTextWriterTag.Tr);
				
				for (int j = 0; j < 7; j++)
				{
					// n is the day's offset from the first of the month and n2 is the number
					// shown. For March 2023 with firstDay 3, the first cell has n = -3 and shows
					// 28 - 2 = 26 (February); the last cell has n = 38 and shows 39 - 31 = 8
					// (April). The grid always has 42 cells.
					int n = j+i*7 - firstDay;
					int n2 = n+1;
					if (n2 > numOfDays) 
						n2 -= numOfDays;
					else if (n2 <= 0)
						n2 = monthBefore.Day + n2;

					// The first argument is the cell index, 0 to 41, used in the cell id. Days
					// outside 0..numOfDays-1 get the other-month style, and today and the active
					// day are matched by offset.
					DrawDay(n + firstDay, n2,
						n < 0 || n >= numOfDays,
						j == dos || j == (dos+6)%7,
						toDay == n,
						selDay == n
						);
				}

				o.RenderEndTag();
			}

			o.RenderEndTag();
		}

		// DrawDow--------------------------------------------
		/// <summary>
		/// Draw days of week
		/// </summary>
		private void DrawDOW()
		{
			// Header cells follow the grid's columns: each name is looked up by the weekday of
			// date0 plus the column, so a Monday start puts Monday first.
			if (calendar.DayNamesVisibility == DayNamesVisibility.None)
				return;

			o.AddAttribute(HtmlTextWriterAttribute.Id, calendar.htmlID + "_" + DowID);
			o.RenderBeginTag(HtmlTextWriterTag.Tr);

			for (int i = 0; i < 7; i++) 
			{
				this.RenderStyle(o, this.calendar.DayHeaderStyle);
				o.RenderBeginTag(HtmlTextWriterTag.Td);
				DateTime t = date0.AddDays(i);
				o.Write(dows[(int)t.DayOfWeek]);
				o.RenderEndTag();
			}
			o.RenderEndTag();
		}

		// DrawFooter-----------------------------------------
		/// <summary>
		/// Draw calendat footer.
		/// </summary>
        [System.Security.SecuritySafeCritical]
        private void DrawFooter()
		{
			if (!calendar.FooterVisible)
				return;
			
			o.RenderBeginTag(HtmlTextWriterTag.Tr);
			// When the calendar has child controls, they form the footer and the cell gets no id;
			// otherwise the footer text is written into a cell that has the footer id.
			bool c = calendar.HasControls();
			if (!c)
				o.AddAttribute(HtmlTextWriterAttribute.Id, calendar.htmlID + "_" + FooterID);
			
			this.RenderStyle(o, this.calendar.FooterStyle);
			
			// In design mode the footer cell is marked as a designer region
			// so that it stays in the web control area.
			bool noFriendlyCustomContainer = true;
            if (this.calendar.IsDesignMode)
			{
				// In design mode the cell carries the designer region marker and is left empty.
				o.AddAttribute( System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName, "0" );
				noFriendlyCustomContainer = false;
			}

			o.RenderBeginTag(HtmlTextWriterTag.Td);
			
			// Only render the footer content outside of design mode.
			if (noFriendlyCustomContainer)
			{
				if (c)
				{
					foreach (System.Web.UI.Control ct in this.calendar.Controls)
					{
						// A NullReferenceException or HttpException thrown by a child is
						// swallowed, so the remaining children and the rest of the table still
						// render.
						try
						{
							ct.RenderControl(o);
						}
						catch (NullReferenceException)
						{
						}
							// A common viewstateless exception being thrown. It will think the type is not viewstateless.
						catch (System.Web.HttpException)
						{
						}
					}
				}
				else 
				{
					o.Write(calendar.GetInternalFooterText());
				}
			}

			o.RenderEndTag();

			o.RenderEndTag();
		}

		// DrawDay--------------------------------------------
		/// <summary>
		/// Draw single post in calendar.
		/// </summary>
		/// <param name="i"></param>
		/// <param name="day"></param>
		/// <param name="other"></param>
		/// <param name="weekend"></param>
		/// <param name="today"></param>
		/// <param name="selected"></param>
		private void DrawDay(int i, int day, bool other, bool weekend, 
			bool today, bool selected)
		{
			// Each cell id is htmlID plus "_d" and the cell index, e.g. "_d0" for the first grid
			// cell.
			o.AddAttribute(HtmlTextWriterAttribute.Id, calendar.htmlID + "_d" + i);
			
			// Styles are layered in a fixed order, each appended to the day style: other month,
			// weekend, today, then active day. Outside design mode, activity days get no style
			// here; they reach the client through RenderCollectionProperties.
			Style style = calendar.DayStyle;
			if (other)
				style = this.AppendStyle(style, calendar.OtherMonthDayStyle);
			if (weekend)
				style = this.AppendStyle(style, calendar.WeekendDayStyle);
			if (today)
				style = this.AppendStyle(style, calendar.TodayDayStyle);
			if (selected)
				style = this.AppendStyle(style, calendar.ActiveDayStyle);

			// In design mode a fixed set of cells is highlighted as activity days.
            if (this.calendar.IsDesignMode)
			{
				// Fixed cell indexes shown as sample activity days in the designer.
				if (i == 25 || i == 26 || i == 27 || i == 34 || i == 41)
					style = this.AppendStyle(style, calendar.ActivityDayStyle);
			}

            this.RenderStyle(o, style);
			
			o.RenderBeginTag(HtmlTextWriterTag.Td);
			o.Write(day);
			o.RenderEndTag();
		}

		#endregion RenderMethods

        #region Internal Methods

        /// <summary>
        /// Returns the buffer. It starts with "[", receives whatever the RenderControlProperties
        /// chain writes into it, then the activity-day array, and ends with "]". The unique and
        /// client IDs go only into the property list, and a fresh list is passed to
        /// RenderCollectionProperties.
        /// </summary>
        internal string GetControlProps()
        {
            StringBuilder buffer = new StringBuilder();
            ArrayList propertyList = new ArrayList();
            buffer.Append("[");
            propertyList.Add(this.UniqueID);
            propertyList.Add(this.ClientID);
            RenderControlProperties(propertyList, buffer);
			
            propertyList = new ArrayList();
            RenderCollectionProperties(propertyList, buffer);

            buffer.Append("]");
            return buffer.ToString();
        }

        /// <summary>
        /// Used to initialize the style objects of the specified control. 
        /// </summary>
        internal void initStyles(WebAgent webAgent)
        {
            // Wrapper that gives internal callers access to the protected InitializeStyles.
            InitializeStyles(webAgent);
        }
        #endregion
        #endregion
        #endregion // Methods
    }
}
