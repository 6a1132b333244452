/*
 * Builds the per-render state for a month-grid calendar and then hands it to a subclass through
 * the abstract RenderControl. VisitObjects is the entry point. It runs InitStyles when the
 * calendar has no cssStrings, and that step merges the Layout styles with the control's font and
 * colors and fills in default colors. It then works out the visible month's first day, its length,
 * the leading cell offset, the cell indexes of today and of the selected date, optional week
 * numbers, and localized day and month names. DoTitlePattern builds the title last. All of this
 * lives in internal mutable fields that subclasses read while rendering, so those fields hold
 * current values only after VisitObjects has reached RenderControl.
 */
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Text;
	using System.Drawing;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// RendererBase for the WebCalendar
	/// </summary>
	internal abstract partial class CalendarRendererBase : RendererBase
	{
		/// <summary>
		/// Fallback colors, applied only where a Layout style sets no color and has no CSS class.
		/// </summary>
		internal static readonly Color SelectedBackColor = Color.Silver,
			SelectedForeColor = Color.White,
			TitleBackColor = Color.Silver,
			WeekNumberBackColor = Color.FromArgb( 220, 220, 220 );
		
		#region Style Constants
		internal const int
			DayCss = 0,DayHeaderCss = 1, Dow = 2, ControlCss = 3, PrevNextCss = 4, FooterCss = 5,
			TitleCss = 6, DropDownCss = 7, TodayDayCss = 8, SelectedDayCss = 9, OtherDayCss = 10,
			WeekendDayCss = 11, CalendarCss = 12, WeekNumberCss = 13;
		#endregion Style Constants

		#region ID Constants
		/// <summary>
		/// IDs are spaced two apart: PrevMonthID 500, NextMonthID 502, MonthDropID 504, YearDropID
		/// 506, FooterID 508, TitleID 510, CalendarID 512, DowID 514.
		/// </summary>
		internal const int PrevMonthID = 500, NextMonthID = PrevMonthID + 2, MonthDropID = NextMonthID + 2,
			YearDropID = MonthDropID + 2, FooterID = YearDropID + 2, TitleID = FooterID + 2,
			CalendarID = TitleID + 2, DowID = CalendarID + 2;
		#endregion ID Constants

		#region Protected and Internal Members
		/// <summary>
		/// Source of the Layout, Culture, styles and owner for every calculation; it must be set
		/// before InitStyles or VisitObjects runs.
		/// </summary>
		internal WebCalendar calendar;

		internal Style dayStyle,dayHeaderStyle,selectedDayStyle,nextPrevStyle,titleStyle,footerStyle,dropDownStyle, weekNumberStyle;

		/// <summary>
		/// date is the 1st of the visible month; date0 is the first grid cell, on or before date;
		/// monthBefore is the previous month's last day; monthAfter ends up on the 1st of the
		/// following month.
		/// </summary>
		internal DateTime date, date0, monthBefore, monthAfter;

		/// <summary>
		/// toDay and selDay are cell indexes counted from the month's 1st (0), negative for leading
		/// days and -100 when the date is not in the grid; firstDay is the number of leading cells
		/// and dow the first weekday (0 to 6).
		/// </summary>
		internal int numOfDays = 30, toDay = -100,selDay = -100, dow,firstDay;

		/// <summary>
		/// months is indexed by month number minus one, dows by DayOfWeek starting at Sunday;
		/// monthsShort exists only for the ShortMonth next/prev format.
		/// </summary>
		internal string[] months = new string[12],dows = new string[7],monthsShort;

		/// <summary>
		/// titlePattern marks the month with % or %% and the year with #; it is "%%" for a
		/// month-only title.
		/// </summary>
		internal string title, css, titlePattern;

		/// <summary>
		/// Set true when the year placeholder comes before the month, or for ar, he and syr
		/// cultures; DoTitlePattern never sets it back to false.
		/// </summary>
		internal bool yearFirst;

		/// <summary>
		/// Culture calendar year minus Gregorian year for today; for example, a calendar that
		/// counts years 543 higher gives 543.
		/// </summary>
		internal int yearFix;
		/// <summary>
		/// One entry for each of the six grid rows.
		/// </summary>
		internal int[] weekNumbers;
		internal bool weekNumbersOn;

		internal bool section508;
		#endregion 

		/// <summary>
		/// Renders the calendar markup
		/// </summary>
		/// <param name="o"></param>
		public abstract void RenderControl(HtmlTextWriter o);

		/// <summary>
		/// Returns a copy of the original string with all less than (&lt;) symbols replaced with the HTML encoding &amp;lt and all greater then's with
		/// &amp;gt, thus fixing potential hack threats.
		/// </summary>
		/// <param name="s">The string to fix</param>
		/// <returns></returns>
		internal string Fix(string s)
		{
			// Only angle brackets are replaced, and ampersands and quotes pass through unchanged;
			// a null s throws.
			return s.Replace(">", "&gt").Replace("<", "&lt");
		}

		/// <summary>
		/// Method for the CalendarRendererBase object which ensures that all style instances are properly initialized
		/// and don't cause a null reference exception or a runtime error.
		/// </summary>
		internal void InitStyles()
		{
			// Styles are created only when they are missing, so a repeated call merges into the
			// existing instances.
			if ( this.dayStyle == null )
				this.dayStyle = new Style(false);

			if ( this.selectedDayStyle == null )
				this.selectedDayStyle = new Style(false);

			if ( this.dayHeaderStyle == null )
				this.dayHeaderStyle = new Style(false);

			if ( this.nextPrevStyle == null )
				this.nextPrevStyle = new Style(false);

			if ( this.titleStyle == null )
				this.titleStyle = new Style(false);

			if ( this.footerStyle == null )
				this.footerStyle = new Style(false);

			if ( this.dropDownStyle == null )
				this.dropDownStyle = new Style(false);

			if ( this.weekNumberStyle == null )
				this.weekNumberStyle = new Style( false );
			
			// An empty CssClass is turned into null so that later checks can test css == null.
			this.css = this.calendar.CssClass;
			if (css.Length == 0)
				css = null;

			bool design = this.calendar.IsDesign;
			System.Web.UI.WebControls.FontInfo fontC = this.calendar.ControlStyle.Font;

			// FontInfo.MergeWith fills only font properties the day style has not set; the
			// background then falls back to the control's back color.
			this.dayStyle.Merge(this.calendar.Layout.DayStyle, design );
			this.dayStyle.Font.MergeWith( fontC );
			if ( this.dayStyle.BackColor.IsEmpty )
				this.dayStyle.BackColor = this.calendar.ControlStyle.BackColor;

			this.dayHeaderStyle.Merge(this.calendar.Layout.DayHeaderStyle, design );
			this.dayHeaderStyle.Font.MergeWith( fontC );
			// For a calendar with an owner, day cells and header cells that still lack both a
			// color and a class are given a white background.
			if (this.calendar.owner != null)
			{
				if ( this.dayStyle.BackColor.IsEmpty && this.dayStyle.CssClass.Length == 0 )
					this.dayStyle.BackColor = Color.White;

				if ( this.dayHeaderStyle.BackColor.IsEmpty && this.dayHeaderStyle.CssClass.Length == 0 )
					this.dayHeaderStyle.BackColor = Color.White;
			}
			this.titleStyle.Merge(this.calendar.Layout.TitleStyle, design );
			this.titleStyle.Font.MergeWith( fontC );

			// The Silver title default applies only when the Layout title style has no color and
			// no class and the control has no CssClass.
			if ( this.calendar.Layout.TitleStyle.BackColor.IsEmpty
				 && this.calendar.Layout.TitleStyle.CssClass.Length == 0 && css == null)
				this.titleStyle.BackColor = TitleBackColor;

			// The control's fore color is pushed into the day, header and title styles, but only
			// where they lack both a fore color and a class.
			Color fgc = this.calendar.ControlStyle.ForeColor;

			if ( !fgc.IsEmpty )
			{
				if ( this.dayStyle.ForeColor.IsEmpty && this.dayStyle.CssClass.Length == 0 )
					this.dayStyle.ForeColor = fgc;

				if ( this.dayHeaderStyle.ForeColor.IsEmpty && this.dayHeaderStyle.CssClass.Length == 0)
					this.dayHeaderStyle.ForeColor = fgc;

				if ( this.titleStyle.ForeColor.IsEmpty && this.titleStyle.CssClass.Length == 0 )
					this.titleStyle.ForeColor = fgc;
			}
			// The footer, drop-down and next/prev styles copy the title's colors, so the title
			// style must be finished before this point; with an owner, a footer that is still
			// colorless takes the control's back color.
			this.footerStyle.Merge(this.calendar.Layout.FooterStyle, design );
			this.footerStyle.Font.MergeWith( fontC );
			if ( this.footerStyle.CssClass.Length == 0 )
			{
				if ( this.calendar.Layout.FooterStyle.BackColor.IsEmpty )
				{
					this.footerStyle.BackColor = this.titleStyle.BackColor;
					if (this.calendar.owner != null && this.footerStyle.BackColor.IsEmpty)
						this.footerStyle.BackColor = this.calendar.ControlStyle.BackColor;
				}
				if ( this.calendar.Layout.FooterStyle.ForeColor.IsEmpty )
					this.footerStyle.ForeColor = this.titleStyle.ForeColor;
			}


			this.dropDownStyle.Merge(this.calendar.Layout.DropDownStyle, design );
			this.dropDownStyle.Font.MergeWith( fontC );
			if ( this.dropDownStyle.CssClass.Length == 0 )
			{
				if ( this.calendar.Layout.DropDownStyle.BackColor.IsEmpty )
					this.dropDownStyle.BackColor = this.titleStyle.BackColor;
				if ( this.calendar.Layout.DropDownStyle.ForeColor.IsEmpty )
					this.dropDownStyle.ForeColor = this.titleStyle.ForeColor;
			}

			this.nextPrevStyle.Merge(this.calendar.Layout.NextPrevStyle, design );
			this.nextPrevStyle.Font.MergeWith( fontC );
			if ( this.nextPrevStyle.CssClass.Length == 0 )
			{
				if ( this.calendar.Layout.NextPrevStyle.BackColor.IsEmpty )
					this.nextPrevStyle.BackColor = this.titleStyle.BackColor;
				if ( this.calendar.Layout.NextPrevStyle.ForeColor.IsEmpty )
					this.nextPrevStyle.ForeColor = this.titleStyle.ForeColor;
			}

			// Selected-day and week-number styles get color defaults only and no font merge.
			this.selectedDayStyle.Merge( this.calendar.Layout.SelectedDayStyle, design );
			if ( this.selectedDayStyle.CssClass.Length == 0 )
			{
				if ( this.calendar.Layout.SelectedDayStyle.BackColor.IsEmpty )
					this.selectedDayStyle.BackColor = SelectedBackColor;
				if ( this.calendar.Layout.SelectedDayStyle.ForeColor.IsEmpty )
					this.selectedDayStyle.ForeColor = SelectedForeColor;
			}

			this.weekNumberStyle.Merge( this.calendar.Layout.WeekNumberStyle, design );
			if ( this.weekNumberStyle.CssClass.Length == 0 )
			{
				if ( this.calendar.Layout.WeekNumberStyle.BackColor.IsEmpty )
					this.weekNumberStyle.BackColor = WeekNumberBackColor;
			}
		}

		/// <summary>
		/// Method which appends the style information to the class style sheets
		/// </summary>
		/// <param name="str"></param>
		public virtual void AppendStyles(StringBuilder str)
		{
		}

		/// <summary>
		/// RendererBase.VisitObjects for the CalendarRendererBase object
		/// </summary>
		/// <param name="o"></param>
		public override void VisitObjects(HtmlTextWriter o) 
		{
			// When cssStrings is already set, InitStyles is skipped and the style fields keep
			// their current values.
			if ( this.calendar.cssStrings == null )
				this.InitStyles();

			// The owner's flag is consulted only when the calendar's own flag is false.
			this.section508 = this.calendar.Section508Compliant;
			if ( !this.section508 && this.calendar.owner != null )
				this.section508 = this.calendar.owner.Section508Compliant;
			this.date = calendar.Layout.GetVisibleMonth(false);
			this.date = new DateTime(this.date.Year,this.date.Month,1);
			this.monthBefore = this.date.AddDays(-1);
			// numOfDays starts at 27 and monthAfter at the 28th, and each step adds one day.
			// February in a non-leap year takes one step (Mar 1, 28); a 31-day month takes four
			// steps (29th, 30th, 31st, next 1st) and ends at 31.
			this.numOfDays = 27;
			this.monthAfter = new DateTime(this.date.Year, this.date.Month, 28);
			// In December 9999, stepping past the 31st would exceed DateTime.MaxValue and throw,
			// so the length is set directly and monthAfter stays on the 28th.
			if ( this.date.Year == 9999 && this.date.Month == 12 )
				this.numOfDays = 31;
			else
			{
				while ( this.monthAfter.Month == this.date.Month )
				{ 
					this.monthAfter = this.monthAfter.AddDays(1);
					if (++this.numOfDays > 31) break;
				} 
			} 
			// A Layout value outside 0 to 6 falls back to the culture's first day of week.
			this.dow = (int)calendar.Layout.FirstDayOfWeek;
			if (this.dow < 0 || this.dow > 6)
				this.dow = (int) calendar.Culture.DateTimeFormat.FirstDayOfWeek;

			this.weekNumbersOn = calendar.Layout.EnableWeekNumbers;
			if ( weekNumbersOn )
			{
				// Row 0 takes the culture's week of the 1st. In January, a value above 20 means
				// that row holds the previous year's last week, so row 1 is computed from date+6.
				// In December, row 5 is computed from date+35 so it can wrap to 1; row 4 is then 0
				// and becomes row1+3.
				var rule = calendar.Layout.WeekRule;
				weekNumbers = new int[6];
				weekNumbers[0] = calendar.Culture.Calendar.GetWeekOfYear(date, rule, (System.DayOfWeek)dow);
				if ( date.Month == 1 && weekNumbers[0] > 20 ) //skip from 53 to 1
					weekNumbers[1] = calendar.Culture.Calendar.GetWeekOfYear(date.AddDays(6), rule, (System.DayOfWeek)dow);
				else
					weekNumbers[1] = weekNumbers[0] + 1;
				if ( date.Year < 9999 && date.Month == 12 )
					weekNumbers[5] = calendar.Culture.Calendar.GetWeekOfYear(date.AddDays(35), rule, (System.DayOfWeek)dow);
				else
					weekNumbers[5] = weekNumbers[1]+ 4;
				weekNumbers[4] = weekNumbers[5] - 1;
				if (weekNumbers[4] < 1)
					weekNumbers[4] = weekNumbers[1]+3;
				weekNumbers[2] = weekNumbers[1] + 1;
				weekNumbers[3] = weekNumbers[1] + 2;
			} 


			// Example: a month starting on Wednesday (3) with Monday (1) as the first day gives 2
			// leading cells; one starting on Sunday (0) gives -1, which wraps to 6.
			this.firstDay = (int) this.date.DayOfWeek - this.dow;
			if ( this.firstDay < 0 )
				this.firstDay += 7;
			this.date0 = this.date.AddDays(-this.firstDay);

			DateTime today = DateTime.Today;
			this.toDay = this.selDay = -100;
			if (today.Year == this.date.Year && today.Month == this.date.Month)
				this.toDay = today.Day - 1;
			// Leading days trace as Day - date0.Day - firstDay. For example, with date0 on Jan 29
			// and firstDay 3, Jan 29 maps to -3 and Jan 31 to -1. Trailing days add numOfDays, so
			// in a 28-day February, Mar 2 maps to 29.
			if (this.toDay < 0 && today >= this.date0)
			{
				if (today <= this.monthBefore)
					this.toDay = today.Day - this.date0.Day - this.firstDay;
				else
				{
					if (today.Year == this.monthAfter.Year && today.Month == this.monthAfter.Month)
						this.toDay = this.numOfDays + today.Day - 1;
				}
			}

			this.yearFix = 0;
			this.yearFix = calendar.Culture.Calendar.GetYear( today ) - today.Year;
			DateTime sel = calendar.Layout.SelectedDate;
			if (sel.Year == this.date.Year && sel.Month == this.date.Month)
				this.selDay = sel.Day - 1;
			if (this.selDay < 0 && sel >= this.date0)
			{
				if (sel <= this.monthBefore)
					this.selDay = sel.Day - this.date0.Day - this.firstDay;
				else
				{
					if (sel.Year == this.monthAfter.Year && sel.Month == this.monthAfter.Month)
						this.selDay = this.numOfDays + sel.Day - 1;
				}
			}

			// l is the number of leading characters kept for the FirstLetter or FirstTwoLetters
			// formats; Short uses "ddd" and every other value uses the full "dddd".
			int l = 0;

			if (this.dows == null)
				this.dows = new string[7];

			string sd = "dddd";
			switch (calendar.Layout.DayNameFormat)
			{
				case System.Web.UI.WebControls.DayNameFormat.Short:
					sd = "ddd";
					break;
				case System.Web.UI.WebControls.DayNameFormat.FirstLetter:
					l = 1;
					break;
				case System.Web.UI.WebControls.DayNameFormat.FirstTwoLetters:
					l = 2;
					break;
			}
			// Moves today forward to a Sunday so that dows[0] is Sunday; this reuses today, so it
			// must come after the toDay and yearFix steps.
			while ((int)today.DayOfWeek != 0)
				today = today.AddDays(1);
			for (int i = 0; i < 7; i++)
			{
				this.dows[i] = today.ToString(sd, this.calendar.Culture);
				today = today.AddDays(1);
			}

			monthsShort = calendar.Layout.NextPrevFormat == System.Web.UI.WebControls.NextPrevFormat.ShortMonth ? new string[12] : null;

			int offs = 0;

			// The month number the culture prints for January sets a rotation: "01" gives offs 0,
			// while "04" gives offs 3 and stores January's name at index 3. A non-digit leaves
			// offs at 0, and an out-of-range number also ends at 0.
			DateTime sample = new DateTime(2003, 1, 12);
			string m1 = sample.ToString("MM", calendar.Culture);
			if (m1 != null && m1.Length > 0 && m1[0] >= '0' && m1[0] <= '9')
			{
				offs = m1[0] - '0';
				if (m1.Length > 1 && m1[1] >= '0' && m1[1] <= '9')
					offs = offs * 10 + m1[1] - '0';
				if (offs > 12 || offs < 1) offs = 1;
				offs--;
			}

			for (int i = 0; i < 12; i++)
			{
				sample = new DateTime(2003, i + 1, 12);
				months[(i + offs) % 12] = sample.ToString("MMMM", calendar.Culture);
				if (monthsShort != null)
					monthsShort[(i + offs) % 12] = sample.ToString("MMM", calendar.Culture);
			}

			if (l > 0)
			{
				for (int i = 0; i < 7; i++)
					this.dows[i] = this.dows[i].Substring(0,l);
			}
			// With dows indexed from Sunday, this blanks the Sunday and Saturday headers.
			if ( this.calendar.Layout.VisibleDayNames == VisibleDays.WeekDays )
				this.dows[0] = this.dows[6] = "&nbsp;";

			// Must run after months is filled, since the title reads from it.
			this.DoTitlePattern();

			this.RenderControl(o);
		}

		internal void DoTitlePattern() 
		{
			// The month-only format returns here with the plain month name as the title.
			this.title = this.months[this.date.Month - 1];
			this.titlePattern = "%%";
			if (this.calendar.Layout.TitleFormat == System.Web.UI.WebControls.TitleFormat.Month) 
				return;

			char chr;

			// A culture pattern lacking M or y is replaced with "MMMM yyyy".
			string s = this.calendar.Culture.DateTimeFormat.YearMonthPattern;
			if (s.IndexOf('M') < 0 || s.IndexOf('y') < 0)
				s = "MMMM yyyy";

			// The month is widened to a full name: MMM becomes MMMM, and MM first loses one M. A
			// lone M at either end next to a separator is then expanded, for example "yyyy/MM" to
			// "yyyy/M" to "yyyy/MMMM".
			int i = s.IndexOf("MMMM");
			if (i < 0)
				if ((i = s.IndexOf("MMM")) >= 0)
					s = s.Insert(i, "M");
				else
				{
					if ((i = s.IndexOf("MM")) >= 0)
						s = s.Remove(i,1);

					int length;
					if ( ( length = s.Length ) > 1 )
					{
						if ( s.StartsWith("M") )
						{
							chr = s[1];
							if ( chr == '-' || chr == '/' || chr == '.' || chr == ',' )
								s = s.Insert( 0,"MMM" );
						}
						else if ( s.EndsWith("M") )
						{
							chr = s[length - 2];
							if ( chr == '-' || chr == '/' || chr == '.' || chr == ',' )
								s = s.Insert( length - 1, "MMM");
						}
					}
				}

			// The year is widened to four digits whatever width the culture gives; for example,
			// "yy" becomes "yyyy".
			i = s.IndexOf("yyyy");
			if (i < 0)
				if ((i = s.IndexOf("yyy")) >= 0)
					s = s.Insert(i, "y");
				else
					if ((i = s.IndexOf("yy")) >= 0)
						s = s.Insert(i, "yy");
					else
						if ((i = s.IndexOf("y")) >= 0)
							s = s.Insert(i, "yyy");

			this.title = this.date.ToString(s, this.calendar.Culture);

			// Translates the pattern for the client. Quoted text is copied with its quotes
			// removed; outside quotes, '/' becomes the date separator, day and time specifiers are
			// dropped, '%' also drops the next character and '\' escapes it. The first M run
			// becomes "%%" (or "%" for a single M) and the first y becomes "#". For example, "MMMM
			// yyyy" becomes "%% #".
			StringBuilder s2 = new StringBuilder();

			bool quote = false;
			bool finishedMonth = false;
			bool finishedYear = false;
			int length2 = s.Length;
			for (i = 0; i < length2; i++)
			{
				chr = s[i];
				if (chr == '\'')
					quote = !quote;
				else if (!quote)
				{
					if (chr == '/')
					{
						s2.Append(this.calendar.Culture.DateTimeFormat.DateSeparator);
						continue;
					}
					if (chr == 'd' || chr == 'D' || chr == 't' || chr == 'z' || chr == 'g'
						|| chr == 'h' || chr == 'H' || chr == 'm' || chr == 't' || chr == ':' ||chr == 'f'|| chr == 's')
						continue;
					if (chr == '%')
					{
						i++;
						continue;
					}
					if (chr == '\\')
					{
						if (++i >= length2)
							break;
						chr = s[i];
					}
				}

				switch (chr)
				{
					case '#':
					case '%':
						continue;
				}

				if (quote) 
					s2.Append(chr);
				else
					if (chr == ',')
						s2.Append(';');
					else
						if (chr == '"')
							s2.Append('\'');
						else
							if (chr == 'M' || chr == 'y')
							{
								if (chr == 'M')
								{
									if (!finishedMonth)
									{
										finishedMonth = true;
										if (finishedYear)
											this.yearFirst = true;
										s2.Append('%');
										if (i + 1 < length2 && s[i + 1] == chr) 
											s2.Append('%');
									}
								}
								else
								{
									if (!finishedYear)
									{
										finishedYear = true;
										s2.Append('#');
									}
								}
							}
							else 
								s2.Append(chr);
			}
			// These culture name prefixes force year-first even when the pattern puts the month
			// first.
			if (! this.yearFirst)
			{
				string l = this.calendar.Culture.Name;
				if (l.StartsWith("ar") || l.StartsWith("he") || 
					l.StartsWith("syr"))
					this.yearFirst = true;
			}
			this.titlePattern = s2.ToString();
		}

		internal string ImagePath(string img) 
		{
			// Delegates to WebCalendar.ImagePath together with this renderer's calendar.
			return WebCalendar.ImagePath(img, this.calendar);
		}

		/// <summary>
		/// Method which appends initialization script to the class scripts
		/// </summary>
		/// <param name="str"></param>
		public virtual void AppendInitScript(StringBuilder str)
		{
		}
	}
}
