using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Style=Infragistics.WebUI.Shared.Style;
namespace Infragistics.WebUI.WebSchedule{
    /// <summary>
    /// Represents the layout elements of the calendar control.
    /// </summary>
    /// <remarks>
    /// <p class="body">
    /// This class contains the layout elements for the calendar control. 
    /// These elements include formatting for the calendar day headers, day cells, and titles.
    /// </p>
    /// </remarks>
	public class CalendarLayout : IStateManager
    {
        /// <summary>
        /// These fields stay null until first accessed through their properties. Code that reads
        /// the fields directly must allow for null.
        /// </summary>
        private Style					dayStyle;
        private Style					dayHeaderStyle;
        private Style					weekendDayStyle;
		private Style					todayDayStyle;
		private Style					selectedDayStyle;
		private Style					otherMonthDayStyle;
		private Style					nextPrevStyle;
		private Style					dropDownStyle;
		private Style					titleStyle;
		private Style					footerStyle;
		private Style					calendarStyle;
		private Style                   weekNumberStyle;

		private ITemplate footerTemplate;
		private WebCalendar calendar;

		/// <summary>
		/// Cache of the CultureInfo built from the name stored under CultureID. The Culture getter
		/// fills it on first read.
		/// </summary>
		internal CultureInfo    culture;
		
		private bool			isTrackingViewState;
		private StateBag		viewState;

        /// <summary>
        /// These two fields hold values only while the calendar has view state disabled. Their
        /// getters read them before the state bag.
        /// </summary>
        internal object selectedDate;
        internal object visibleMonth;
		
		/// <summary>
		/// Short view state keys keep the saved state compact. Reset(false) relies on the single
		/// letters A to M being exactly the appearance keys, so a new key must not reuse a letter
		/// in that range unless it is an appearance setting.
		/// </summary>
		private const string CellPaddingID = "A";
		private const string CellSpacingID = "B";
		private const string DayNameFormatID = "C";
		private const string NextPrevFormatID = "D";
		private const string NextMonthImageUrlID = "E";
		private const string PrevMonthImageUrlID = "F";
		private const string ShowMonthDropDownID = "G";
		private const string ShowYearDropDownID = "H";
		private const string GridLineColorID = "I";
		private const string ShowGridLinesID = "J";
		private const string ShowFooterID = "K";
		private const string ShowNextPrevMonthID = "L";
		private const string ShowTitleID = "M";
		private const string NextMonthTextID = "P";
		private const string PrevMonthTextID = "Q";
		private const string TitleFormatID = "R";
		private const string FooterFormatID = "S";
		private const string FirstDayOfWeekID = "T";
		private const string SelectedDateID = "U";
		private const string VisibleDayNamesID = "V";
		private const string MaxDateID = "W";
		private const string MinDateID = "X";
		private const string VisibleMonthID = "Y";
		private const string ReadOnlyID = "Z";
		
		/// <summary>
		/// Two-character keys fall outside Reset(false)'s 'A'..'M' sweep, so these values survive
		/// ResetAppearance.
		/// </summary>
		private const string AllowNullID = "A1";
		private const string DropDownYearsID = "B1";
		private const string ChangeMonthToDateClickedID = "C1";
		private const string MonthSelectorWidthID = "D1";
		private const string YearSelectorWidthID = "E1";

		private const string CultureID = "F1";
		
		private const string PrevMonthAlternateTextID = "G1";
		private const string NextMonthAlternateTextID = "M1";
		private const string WeekendStylePriorityID = "N1";
		private const string HideOtherMonthDaysID = "O1";
		private const string EnableWeekNumbersID = "P1";
		private const string WeekRuleID = "R1";


		private const string NextMonthTextDef = ">";
		private const string PrevMonthTextDef = "<";
		private const string FooterFormatDef = "Today: {0:d}";

		/// <summary>
		/// Also used as the DefaultValue attribute values and in HasData. A change here moves the
		/// designer's default as well.
		/// </summary>
		private const int DropDownYearsNumberDef = 20;
		private const int CellSpacingDef = 0;
		private const int CellPaddingDef = 2;
        /// <summary>
        /// Initializes a new instance of the CalendarLayout class using default values.
        /// </summary>
        public CalendarLayout()
		{
		}

		/// <summary>
		/// Used by the owning calendar. When trackViewState is true, tracking starts at once, so
		/// every later change is recorded as dirty.
		/// </summary>
		internal CalendarLayout(WebCalendar calendar, bool trackViewState)
		{
			this.calendar = calendar;	

			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}
        /// <summary>
        /// Returns the WebCalendar control containing the CalendarLayout object.
        /// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebCalendar Calendar { 
			get { return calendar; }
			set { calendar = value;}
		}
        /// <summary>
        /// Gets or sets a user-defined template for the Calendar control footer.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The FooterTemplate property returns or sets an ITemplate object that represents a
        /// user-defined template for the Calendar footer.
        /// </p>
        /// </remarks>
		[Browsable(false), DefaultValue(null), 
		PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(WebCalendar))]
		public ITemplate FooterTemplate
		{
			get { return footerTemplate; }
			set { footerTemplate = value; }
		}		            
        /// <summary>
        /// Gets or sets the date to render in the provided day style (selected day style).   The default is DateTime.Today.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The SelectedDate property returns or sets a DateTime object representing the selected date
        /// for the Calendar control. The default is System.DateTime.Today.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(typeof(DateTime), ""),
		LocalizedDescription("LD_CalendarLayout_SelectedDate")]
		public DateTime SelectedDate
		{
			// Read order is the field, then the state bag. A missing value or DateTime.MinValue
			// becomes today when AllowNull is false outside the default state, and
			// DateTime.MinValue otherwise.
			get 
			{
                // The designer always sees an empty selection, so today's date is never serialized
                // into the page markup.
                if (calendar != null && calendar.owner != null &&
                    calendar.IsDesign)
                    return DateTime.MinValue;
                    
                object o = null;
                o = this.selectedDate;

                if (o == null)
                    o = ViewState[SelectedDateID];

				// A missing entry, a non-DateTime entry and an explicit DateTime.MinValue are all
				// treated alike as no selection.
				if (!(o is DateTime) || DateTime.MinValue.Equals(o))
				{
					// Handle not set and null attribute values the same.
					if (!this.AllowNull && !this.IsDefault)
						return DateTime.Today;
					else
						return DateTime.MinValue;
				}

				return (DateTime)o;
			}
			set 
			{				
                // Writes in the designer are ignored, matching the getter, which always reports
                // DateTime.MinValue there.
                if (calendar != null && calendar.owner != null &&
                    calendar.IsDesign)
                    return;                

                // With view state disabled on the calendar, the value lives only in the field for
                // this request. The getter reads the field first, so it still sees the value.
                if (calendar != null && 
                    !calendar.IsDesign && 
                    !calendar.EnableViewState)
                {
                    this.selectedDate = value;
                    return;
                }

                ViewState[SelectedDateID] = value;
			}
		}
        /// <summary>
        /// Gets or sets the date to be shown as the maximum date value.   The default is the Calendar.MaxDate property.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The MaxDate property returns or sets a DateTime object representing the maximum
        /// date value for the Calendar control. The default is taken from the calendar run-time MaxDate property.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(typeof(DateTime), ""),
		LocalizedDescription("LD_CalendarLayout_MaxDate")]
		public DateTime MaxDate
		{
			// With a live owner, the bounds come from the owner rather than from this object. In
			// the designer they report DateTime.MinValue, meaning no bound.
			get 
			{
                if (calendar != null && 
                    calendar.owner != null)
                {
                    if (!calendar.IsDesign)
                        return calendar.owner.MaxDate;

                    return DateTime.MinValue;
                }

                object o = ViewState[MaxDateID];
                return o is DateTime ? (DateTime)o : DateTime.MinValue;
			}
			// Once an owner is attached, assignments are ignored at both design time and run time,
			// because the getter then reads the owner's value.
			set 
			{	
                if (calendar != null && calendar.owner != null)
                    return;
                
				ViewState[MaxDateID] = value;
			}
		}
        /// <summary>
        /// Gets or sets the date to be shown as the minimum date value.  The default is the Calendar.MinDate property.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The MinDate property returns or sets a DateTime object representing the minimum
        /// date value for the Calendar control. The default is taken from the calendar run-time MinDate property.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(typeof(DateTime), ""),
		LocalizedDescription("LD_CalendarLayout_MinDate")]
		public DateTime MinDate
		{
			get 
			{
                if (calendar != null && 
                    calendar.owner != null)
                {
                    if (!calendar.IsDesign)
                        return calendar.owner.MinDate;

                    return DateTime.MinValue;
                }

                object o = ViewState[MinDateID];
                return o is DateTime ? (DateTime)o : DateTime.MinValue;
			}
			// Assignment is ignored only in the designer with an owner. At run time the value is
			// stored even though the getter then reads the owner's MinDate instead.
			set 
			{				
                if (calendar != null && 
                    calendar.owner != null &&
                    calendar.IsDesign)
                    return;                                
				
                ViewState[MinDateID] = value;
			}
		}
        /// <summary>
        /// Gets or sets the month to be rendered in the current calendar display.   The default is DateTime.Today.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The VisibleMonth property returns or sets a DateTime object representing the month
        /// to be display to the user by the Calendar control. The default is System.DateTime.Today.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(typeof(DateTime), ""),
		LocalizedDescription("LD_CalendarLayout_VisibleMonth")]
		public DateTime VisibleMonth
		{
			get { return this.GetVisibleMonth(true); }
			// Follows the same design-time and no-view-state rules as SelectedDate.
			set 
			{				
                if (calendar != null && 
                    calendar.owner != null &&
                    calendar.IsDesign)
                    return;
                
                if (calendar != null && 
                    !calendar.IsDesign && 
                    !calendar.EnableViewState)
                {
                    this.visibleMonth = value;
                    return;
                }
                
				// In the default state, setting DateTime.MinValue removes the key instead of
				// storing it, so an unset month leaves no trace in saved state.
				if ((DateTime.MinValue.Equals(value)) && this.IsDefault)
				{
					if (ViewState[VisibleMonthID] != null)
						ViewState.Remove(VisibleMonthID);
				}
				else
				{
					ViewState[VisibleMonthID] = value;
				}
			}
		}

        /// <summary>
        /// Resolves the month to display. property = true serves the public VisibleMonth getter,
        /// which skips the range clamp. property = false is for rendering and clamps the result
        /// into MinDate..MaxDate, where DateTime.MinValue on either bound means no bound.
        /// </summary>
        internal DateTime GetVisibleMonth(bool property)
        {
            // In the designer the public getter always reports unset, so no concrete date is
            // persisted into the markup.
            if (property &&
                calendar != null && calendar.owner != null &&
                calendar.IsDesign)
                return DateTime.MinValue;

            object o = null;
            // A value held in the field, set while the calendar's view state is disabled, wins
            // over the state bag.
            o = this.visibleMonth;

            if (o == null)
                o = ViewState[VisibleMonthID];

            DateTime val = DateTime.MinValue;
            // A stored DateTime.MinValue is treated the same as nothing stored.
            if (o is DateTime && !DateTime.MinValue.Equals(o))
                val = (DateTime)o;

            if (property)
            {
                // In the default state the public getter returns the raw stored value, possibly
                // DateTime.MinValue, without substituting the selected date.
                if (this.IsDefault)
                    return val;
            }

            // Fallback order is stored month, then SelectedDate, then today. SelectedDate can
            // itself report DateTime.MinValue when AllowNull is true or in the default state,
            // which is why today is the last resort.
            if (DateTime.MinValue.Equals(val))
            {
                if (DateTime.MinValue.Equals(val = this.SelectedDate))
                    val = DateTime.Today;
            }

            if (property)
                return val;

            // Example: with nothing stored and no selection, val is today. If MinDate is later
            // than today, MinDate is returned. If MaxDate is earlier than val, MaxDate is
            // returned. MinDate is checked first, so an inverted range resolves to MinDate.
            object t = null;
            if (!DateTime.MinValue.Equals(t = this.MinDate) && ((DateTime)t) > val)
                return (DateTime)t;

            if (!DateTime.MinValue.Equals(t = this.MaxDate) && ((DateTime)t) < val )
                return (DateTime)t;

            return val;
        }
        /// <summary>
        /// Gets or sets the amount of space between cells. The default is Zero.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The CellSpacing property returns or sets an Integer representing the number of pixels between
        /// cells in a Calendar control. The default is Zero.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(CellSpacingDef),
		LocalizedDescription("LD_CalendarLayout_CellSpacing")]
		public int CellSpacing
		{
			get 
			{
				object o = ViewState[CellSpacingID];
				return o is int ? (int)o : CellSpacingDef;
			}
			set { ViewState[CellSpacingID] = value; }
		}
		
        /// <summary>
        /// Gets or sets the distance between the cell walls and the cell content (padding). The default is two pixels.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The CellPadding property returns or sets an Integer representing the distance between the cell
        /// walls and the cell content for all cells in a Calendar control. The default is two pixels.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(CellPaddingDef),
		LocalizedDescription("LD_CalendarLayout_CellPadding")]
		public int CellPadding
		{
			get 
			{
				object o = ViewState[CellPaddingID];
				return o is int ? (int)o : CellPaddingDef;
			}
			set { ViewState[CellPaddingID] = value; }
		}		


        /// <summary>
        /// Gets or sets the number of years to display in the years dropdown. The default is twenty years.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The DropDownYearsNumber property returns or sets an Integer representing the number of years that
        /// a user can see and select when using the drop-down control to navigate the years contained in a
        /// calendar control. The default is twenty years.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(DropDownYearsNumberDef),
		LocalizedDescription("LD_CalendarLayout_DropDownYearsNumber")]
		public int DropDownYearsNumber
		{
			get 
			{
				object o = ViewState[DropDownYearsID];
				return o is int ? (int)o : DropDownYearsNumberDef;
			}
			set { ViewState[DropDownYearsID] = value; }
		}		
        /// <summary>
        /// Gets or sets the text caption to be shown in the calendar next month cell . The default is: '>'.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The NextMonthText property returns or sets a String representing the text to be shown
        /// in the next month cell. The default is '>'.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(NextMonthTextDef)
		, LocalizedDescription("LD_CalendarLayout_NextMonthText")]
		public string NextMonthText
		{
			get 
			{
				object o = ViewState[NextMonthTextID];
				// A stored null fails the string test, so assigning null brings back the default
				// '>' rather than removing the text.
				return o != null && o is string ? (string)o : NextMonthTextDef;
			}
			set { ViewState[NextMonthTextID] = value; }
		}
        /// <summary>
        /// Gets or sets an image to be shown in the background of the next month cell, links to an absolute or
        /// relative URL. The default is an empty string ("").
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The NextMonthImageUrl property returns or sets a String representing the URL of an image to
        /// be shown in the background of the next month cell. The default is an empty string ("").
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue("")
			, LocalizedDescription("LD_CalendarLayout_NextMonthImageUrl")
		, Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))
		, UrlProperty()]
		public string NextMonthImageUrl
		{
			// Both a missing value and an empty string come back as an empty string, never null,
			// so callers can test Length directly.
			get 
			{
				object o = ViewState[NextMonthImageUrlID];

                return o is string && ((string)o).Length > 0 ? 
					(string)o : "";
			}
			set { ViewState[NextMonthImageUrlID] = value; }
		}
			
        /// <summary>
        /// Gets or sets the text caption to be shown in the calendar previous month cell . The default is: '<'.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The PrevMonthText propertyreturns or sets a String representing the text to be shown
        /// in the previous month cell. The default is '<'.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(PrevMonthTextDef)
		, LocalizedDescription("LD_CalendarLayout_PrevMonthText")]
		public string PrevMonthText
		{
			get 
			{
				object o = ViewState[PrevMonthTextID];
				// As with NextMonthText, a null assignment reads back as the default '<'.
				return o != null && o is string ? (string)o : PrevMonthTextDef;
			}
			set { ViewState[PrevMonthTextID] = value; }
		}
        /// <summary>
        /// Gets or sets an image to be shown in the background of the previous month cell, links to an absolute or
        /// relative URL. The default is an empty string ("").
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The PrevMonthImageUrl property returns or sets a String representing the URL of an image to
        /// be shown in the background of the previous month cell. The default is an empty string ("").
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue("")
			, LocalizedDescription("LD_CalendarLayout_PrevMonthImageUrl")
		, Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))
		, UrlProperty()]
		public string PrevMonthImageUrl
		{
			get 
			{
				object o = ViewState[PrevMonthImageUrlID];
				
                return o is string && ((string)o).Length > 0 ? 
					(string)o : "";
			}
			set { ViewState[PrevMonthImageUrlID] = value; }
		}
			
	
        /// <summary>
        /// Gets or sets a format string to be shown in the calendar footer. The default is: "Today: {0:d}".
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The FooterFormat property returns or sets a String representing the format to be shown
        /// in the calendar footer to display today's date if the ShowFooter property is set to True.
        /// The default is: 'Today: {0:d}'.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true)
		, LocalizedDescription("LD_CalendarLayout_FooterFormat")]
		public string FooterFormat
		{
			// An explicitly stored string, including an empty one, wins. Otherwise the localized
			// default resource is used, and the built-in FooterFormatDef only when that lookup
			// yields null.
			get 
			{
				object o = ViewState[FooterFormatID];

				if (o is string)
					return (string)o;
						
				string str = SR.GetString("LD_CalendarLayout_FooterFormat_Default");

				if (str == null)
					str = FooterFormatDef;

				return str;
			}
			// Stores the value only when it differs from the current effective format. Assigning
			// the default text therefore leaves the key absent, and ShouldSerializeFooterFormat
			// stays false.
			set 
			{				
				object o = ViewState[FooterFormatID];
								
				string oldVal = null;
				if (o is string)
					oldVal = (string)o;

				if (oldVal == null)
					oldVal = SR.GetString("LD_CalendarLayout_FooterFormat_Default");

                if (oldVal == null)
                    oldVal = FooterFormatDef;
                
                // oldVal.Equals(value) is false for a null value, so null is stored. The getter
                // then falls back to the default, since null is not a string.
                if (oldVal.Equals(value))
					return;
					
				ViewState[FooterFormatID] = value; 
			}

		}
		/// <summary>
		/// The key's presence, not its content, decides serialization. Any explicit value that
		/// differs from the default, even an empty one, is persisted.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeFooterFormat() { return ViewState[FooterFormatID] != null; }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetFooterFormat() { if ( ViewState[FooterFormatID] != null )  { ViewState.Remove(FooterFormatID); UpdateDesigner(); } }

        /// <summary>
        /// Gets or sets the alternate text to be used for the next month image.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The NextMonthAlternateText property returns or sets a String representing the alternate text
        /// used for the next month image. The default is an empty string ("").
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), 
		 LocalizedDescription("LD_CalendarLayout_NextMonthAlternateText"), 
		 DefaultValue("")]
		public string NextMonthAlternateText
		{
			get 
			{
				object o = ViewState[NextMonthAlternateTextID];
				return o is string ? (string)o : string.Empty;
			}
			set { ViewState[NextMonthAlternateTextID] = value; }
		}
        /// <summary>
        /// Gets or sets the alternate text to be used for the previous month image.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The PrevMonthAlternateText property returns or sets a String representing the alternate text
        /// used for the previous month image. The default is an empty string ("").
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), 
		 LocalizedDescription("LD_CalendarLayout_PrevMonthAlternateText"), 
		 DefaultValue("")]
		public string PrevMonthAlternateText
		{
			get 
			{
				object o = ViewState[PrevMonthAlternateTextID];
				return o is string ? (string)o : string.Empty;
			}
			set { ViewState[PrevMonthAlternateTextID] = value; }
		}
        /// <summary>
        /// Gets or sets a value indicating whether to show the next and previous month controls or not.  The default is True.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The ShowNextPrevMonth property returns or sets a Boolean value indicating whether user
        /// is shown controls to allow navigation to the next and previous months in the Calendar control.
        /// The default is True.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(true),
		LocalizedDescription("LD_CalendarLayout_ShowNextPrevMonth")]
		public bool ShowNextPrevMonth
		{
			get 
			{
				object o = ViewState[ShowNextPrevMonthID];
				return o is bool ? (bool)o : true;
			}
			set { ViewState[ShowNextPrevMonthID] = value; }
		}
        /// <summary>
        /// Gets or sets a value indicating whether to show the calendar title or not.   The default is True.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The ShowTitle property returns or sets a Boolean value indicating whether user is shown the title
        /// for the Calendar control. The default is True.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(true),
		LocalizedDescription("LD_CalendarLayout_ShowTitle")]
		public bool ShowTitle
		{
			get 
			{
				object o = ViewState[ShowTitleID];
				return o is bool ? (bool)o : true;
			}
			set { ViewState[ShowTitleID] = value; }
		}		
        /// <summary>
        /// Gets or sets a value indicating whether to show the months drop-down control to the user.   The default is True.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The ShowMonthDropDown property returns or sets a Boolean value indicating whether user
        /// is shown the drop-down control to navigate between months. If set to True, the drop-down will
        /// be displayed and Boolean value must be set to True for users to be able to navigate through months.
        /// The default is True.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(true),
		LocalizedDescription("LD_CalendarLayout_ShowMonthDropDown")]
		public bool ShowMonthDropDown
		{
			get 
			{
				object o = ViewState[ShowMonthDropDownID];
				return o is bool ? (bool)o : true;
			}
			set { ViewState[ShowMonthDropDownID] = value; }

		}
        /// <summary>
        /// Gets or sets a value indicating whether to show the years drop-down control to the user.   The default is True.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The ShowYearDropDown property returns or sets a Boolean value indicating whether the user
        /// is shown the drop-down control to navigate between years. If set to True, the drop-down will
        /// be displayed and Boolean value must be set to True for users to be able to navigate through years.
        /// The default is True.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(true),
		LocalizedDescription("LD_CalendarLayout_ShowYearDropDown")]
		public bool ShowYearDropDown
		{
			get 
			{
				object o = ViewState[ShowYearDropDownID];
				return o is bool ? (bool)o : true;
			}
			set { ViewState[ShowYearDropDownID] = value; }
		}
        /// <summary>
        /// Gets or sets a value indicating whether to show the Calendar footer or not.  The default is True.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The ShowFooter property returns or sets a Boolean value indicating whether user is shown the footer
        /// for the Calendar control. The default is True.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(true),
		LocalizedDescription("LD_CalendarLayout_ShowFooter")]
		public bool ShowFooter
		{
			get 
			{
				object o = ViewState[ShowFooterID];
				return o is bool ? (bool)o : true;
			}
			set { ViewState[ShowFooterID] = value; }
		}
        /// <summary>
        /// Gets or sets a value indicating whether the user can alter the calendar displayed.  The default is False.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The ReadOnly property returns or sets a Boolean value indicating whether the user can edit the
        /// Calendar control or if it is readonly. The default is False.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(false),
		LocalizedDescription("LD_CalendarLayout_ReadOnly")]
		public bool ReadOnly
		{
			get 
			{
				object o = ViewState[ReadOnlyID];
				return o is bool ? (bool)o : false;
			}
			set { ViewState[ReadOnlyID] = value; }
		}

        /// <summary>
        /// Gets or sets a value indicating whether the user is able to deselect a date. The default is True.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The AllowNull property returns or sets a Boolean value indicating whether the user can deselect a
        /// date in the Calendar control to represent a null value. The default is True.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(true),
		LocalizedDescription("LD_CalendarLayout_AllowNull")]
		public bool AllowNull
		{
			get 
			{
				object o = ViewState[AllowNullID];
				return o is bool ? (bool)o : true;
			}
			set { ViewState[AllowNullID] = value; }
		}

        /// <summary>
        /// Gets or sets a value indicating whether the selected date is set after the user changes months.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The ChangeMonthToDateClicked property returns or sets a Boolean value indicating whether the selected date
        /// for the calendar control is changed when the user scrolls to a new date. The default is False. When the
        /// ChangeMonthToDateClicked property is set to True, the selected date changes to the actual date value the user scrolls through.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(false),
		LocalizedDescription("LD_CalendarLayout_ChangeMonthToDateClicked")]
		public bool ChangeMonthToDateClicked
		{
			get 
			{
				object o = ViewState[ChangeMonthToDateClickedID];
				return o is bool ? (bool)o : false;
			}
			set { ViewState[ChangeMonthToDateClickedID] = value; }
		}
        /// <summary>
        /// Gets or sets a value indicating whether weekend formatting overrides all other formatting.  The default is False.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The WeekendStylePriority property returns or sets a Boolean value indicating whether the
        /// styling for weekends has priority over other day styles. If set to True, the weekend style set
        /// will be applied last, if at all, leaving the weekend days with the formatting set in the WeekendStyle
        /// class of the Layout object. If set to False, the weekend style set will not be applied to any of the
        /// days within the Calendar control. The default is False.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(false),
		LocalizedDescription("LD_CalendarLayout_WeekendStylePriority")]
		public bool WeekendStylePriority
		{
			get 
			{
				object o = ViewState[WeekendStylePriorityID];
				return o is bool ? (bool)o : false;
			}
			set { ViewState[WeekendStylePriorityID] = value; }
		}
        /// <summary>
        /// Gets or sets a Boolean value indicating whether the days that belong to the previous or next month can
        /// be seen and selected by the user. The default is False.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The HideOtherMonthDays property returns or sets a Boolean value indicating whether or not the user can see
        /// and select those dates that belong to other months depending on what the current month is in the Calendar control.
        /// If set to True, the dates belonging to other months are hidden from view and the user cannot select the dates.
        /// If set to False, the dates belonging to other months are dates are shown in the black, default color and can be
        /// selected by the user. The default is False.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(false),
		LocalizedDescription("LD_CalendarLayout_HideOtherMonthDays")]
		public bool HideOtherMonthDays
		{
			get 
			{
				object o = ViewState[HideOtherMonthDaysID];
				return o is bool ? (bool)o : false;
			}
			set { ViewState[HideOtherMonthDaysID] = value; }
		}


        /// <summary>
        /// Gets or sets a Boolean value indicating whether or not to show week numbers in the Calendar control.
        /// </summary>
        /// <remarks>
		/// <p class="body">Note: Previous versions of the Calendar control ordered the week number days as Monday, Tuesday,
		/// Wednesday, Thursday, Friday, Saturday, Sunday. The .NET framework adopted a different method of ordering the
		/// days of the week which orders the days as Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday.
		/// Additionally, the default value for first day of week is set to the Server's cultural settings, which
		/// is United States. Based on this, the default for day of week will be Sunday.
		/// The 'FirstDayOfWeek' and 'WeekOfYearRule' properties may be used to force alternate behaviors.</p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(false),
		LocalizedDescription("LD_CalendarLayout_EnableWeekNumbers")]
		public bool EnableWeekNumbers
		{
			get 
			{
				object o = ViewState[EnableWeekNumbersID];
				return o is bool ? (bool)o : false;
			}
			set { ViewState[EnableWeekNumbersID] = value; }
		}
        /// <summary>
        /// Gets or sets a value representing how the day name should be formatted when displayed.   The default is DayNameFormat.Short.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The DayNameFormat property returns or sets a DayNameFormat value representing how the day
        /// name will be formatted when shown in the days header of the Calendar control. The default
        /// is DayNameFormat.Short.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(DayNameFormat.Short),
		LocalizedDescription("LD_CalendarLayout_DayNameFormat")]
		public DayNameFormat DayNameFormat
		{
			get 
			{
				object o = ViewState[DayNameFormatID];
				return o is DayNameFormat ? (DayNameFormat)o : DayNameFormat.Short;
			}
			set { ViewState[DayNameFormatID] = value; }
		}
        /// <summary>
        /// Gets or sets a value representing which day names can be shown to the user. The default is all of the days.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The VisibleDayNames property returns or sets a VisibleDays value representing which days are
        /// shown to the user in the Calendar control's day header. The default is VisibleDays.AllDays.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(VisibleDays.AllDays),
		LocalizedDescription("LD_CalendarLayout_VisibleDayNames")]
		public VisibleDays VisibleDayNames
		{
			get 
			{
				object o = ViewState[VisibleDayNamesID];
				return o is VisibleDays ? (VisibleDays)o : VisibleDays.AllDays;
			}
			set { ViewState[VisibleDayNamesID] = value; }
		}
        /// <summary>
        /// Gets or sets a value representing the first day displayed in the calendar, which is useful for displaying the calendar
        /// to globalaization standards. The default value is determined from the ServerCulture.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The FirstDayOfWeek property returns or sets a FirstDayOfWeek value representing the first day of
        /// the week by numeric representation. The default for the first day of the week is determined by the Current Culture.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(FirstDayOfWeek.Default),
		LocalizedDescription("LD_CalendarLayout_FirstDayOfWeek")]
		public FirstDayOfWeek FirstDayOfWeek
		{
			get 
			{
				object o = ViewState[FirstDayOfWeekID];
				return o is FirstDayOfWeek ? (FirstDayOfWeek)o : FirstDayOfWeek.Default;
			}
			set { ViewState[FirstDayOfWeekID] = value; }
		}
        /// <summary>
        /// Gets or sets a value representing how next and previous month controls are displayed.   The default is NextPrevFormat.CustomText.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The NextPrevFormat property returns or sets a NextPrevFormat value representing the format of
        /// the next and previous month controls. The default is NextPrevFormat.CustomText.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(NextPrevFormat.CustomText),
		LocalizedDescription("LD_CalendarLayout_NextPrevFormat")]
		public NextPrevFormat NextPrevFormat
		{
			get 
			{
				object o = ViewState[NextPrevFormatID];
				return o is NextPrevFormat ? (NextPrevFormat)o : NextPrevFormat.CustomText;
			}
			set { ViewState[NextPrevFormatID] = value; }
		}
        
		/// <summary>
		/// Gets or sets a value representing grid line format for the Calendar.   The default is GridLinesType.None.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The ShowGridLines property returns or sets a GridLinesType value representing which grid
        /// lines to use when the calendar is rendered. The default is GridLinesType.None.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(GridLinesType.None),
		LocalizedDescription("LD_CalendarLayout_ShowGridLines")]
		public GridLinesType ShowGridLines
		{
			get 
			{
				object o = ViewState[ShowGridLinesID];
				return o is GridLinesType ? (GridLinesType)o : GridLinesType.None;
			}
			set { ViewState[ShowGridLinesID] = value; }
		}
		
        /// <summary>
        /// Gets or sets a value representing how the calendar title will be formatted.   The default is TitleFormat.MonthYear.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The TitleFormat property returns or sets a TitleFormat value representing the format for the
        /// calendar title. The default is TitleFormat.MonthYear.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(TitleFormat.MonthYear),
		LocalizedDescription("LD_CalendarLayout_TitleFormat")]
		public TitleFormat TitleFormat
		{
			get 
			{
				object o = ViewState[TitleFormatID];
				return o is TitleFormat ? (TitleFormat)o : TitleFormat.MonthYear;
			}
			set { ViewState[TitleFormatID] = value; }
		}

        /// <summary>
        /// Gets or sets a value representing how the first week of the year is calculated when
        /// calendar week numbers are displayed.   The default is CalendarWeekRule.FirstDay.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The WeekRule property returns or sets a CalendarWeekRule value representing the manner in
        /// which the first week of the year when Calendar week numbers are displayed. The default is
        /// CalendarWeekRule.FirstDay.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(CalendarWeekRule.FirstDay),
		LocalizedDescription("LD_CalendarLayout_WeekRule")]
		public CalendarWeekRule WeekRule
		{
			get 
			{
				object o = ViewState[WeekRuleID];
				return o is CalendarWeekRule ? 
					(CalendarWeekRule)o : CalendarWeekRule.FirstDay;
			}
			set { ViewState[WeekRuleID] = value; }
		}
		

        /// <summary>
        /// Gets or sets a value representing the color of the border grids for the Calendar.   The default is empty.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The GridLineColor property returns or sets a Color value representing the color of all grid lines
        /// in the Calendar control. The default is empty.
        /// </p>
        /// </remarks>
		[NotifyParentProperty(true), DefaultValue(typeof(Color), ""),
		LocalizedDescription("LD_CalendarLayout_GridLineColor")]
		public Color GridLineColor
		{
			get 
			{
				object o = ViewState[GridLineColorID];
				return o is Color ? (Color)o : Color.Empty;
			}
			set { ViewState[GridLineColorID] = value; }
		}
		/// <summary>
		/// Stored under two-character keys, so the selector widths survive ResetAppearance.
		/// </summary>
		[NotifyParentProperty(true), DefaultValue(typeof(Unit), ""),
		LocalizedDescription("LD_CalendarLayout_MonthSelectorWidth")]
		public Unit MonthSelectorWidth
		{
			get 
			{
				object o = ViewState[MonthSelectorWidthID];
				return o is Unit ? (Unit)o : Unit.Empty;
			}
			set { ViewState[MonthSelectorWidthID] = value; }
		}
		[NotifyParentProperty(true), DefaultValue(typeof(Unit), ""),
		LocalizedDescription("LD_CalendarLayout_YearSelectorWidth")]
		public Unit YearSelectorWidth
		{
			get 
			{
				object o = ViewState[YearSelectorWidthID];
				return o is Unit ? (Unit)o : Unit.Empty;
			}
			set { ViewState[YearSelectorWidthID] = value; }
		}

        /// <summary>
        /// Gets the style properties for the calendar.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The ControlStyle property returns a Style object containing the style properties for the Calendar control.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_ControlStyle")
		]
		public Style CalendarStyle
        {
             // Styles are created on first access. Until then, HasData, Reset and SaveViewState
             // skip them as null.
             get 
             {    
                 if (this.calendarStyle == null)
                    this.calendarStyle = CreateStyle();
                        
                 return this.calendarStyle;
             }
        }

		/// <summary>
		/// CalendarStyle passes true to HasData, the same argument its reset uses, unlike the other
		/// styles.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeCalendarStyle() {  return Style.HasData(this.calendarStyle, true); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetCalendarStyle() 
		{
			// An untouched style needs no reset, and skipping it avoids creating one just to clear
			// it.
			if (this.calendarStyle != null)
			{
				this.calendarStyle.Reset(true);
				UpdateDesigner();
			}
		}

        /// <summary>
        /// Gets the style of the days header.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The DayHeaderStyle property returns a Style object containing the values for setting
        /// styles of day header elements.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_DayHeaderStyle")
		]
		public Style DayHeaderStyle
        {
             get 
             {    
                 if (this.dayHeaderStyle == null)
                    this.dayHeaderStyle = CreateStyle();
                        
                 return this.dayHeaderStyle;
             }
        }

		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeDayHeaderStyle() {  return Style.HasData(this.dayHeaderStyle); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetDayHeaderStyle() 
		{
			if (this.dayHeaderStyle != null)
			{
				this.dayHeaderStyle.Reset();
				UpdateDesigner();
			}
		}


        /// <summary>
        /// Gets the style properties for days in the calendar.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The DayStyle property returns a Style object containing the values for setting
        /// styles of day elements. This can be overridden by other day styles, including weekend day and selected day styles.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_DayStyle")
		]
		public Style DayStyle
        {
             get 
             {    
                 if (this.dayStyle == null)
                    this.dayStyle = CreateStyle();
                        
                 return this.dayStyle;
             }
        }

		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeDayStyle() { return Style.HasData(this.dayStyle); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetDayStyle() 
		{
			if (this.dayStyle != null)
			{
				this.dayStyle.Reset();
				UpdateDesigner();
			}
		}


        /// <summary>
        /// Gets the style of the next and previous control.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The NextPrevStyle property returns a Style object containing the style properties for the next
        /// and previous month cells in the Calendar control.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_NextPrevStyle")
		]
		public Style NextPrevStyle
        {
             get 
             {    
                 if (this.nextPrevStyle == null)
                    this.nextPrevStyle = CreateStyle();
                        
                 return this.nextPrevStyle;
             }
        }

		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeNextPrevStyle() { return Style.HasData(this.nextPrevStyle); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetNextPrevStyle() 
		{
			if (this.nextPrevStyle != null)
			{
				this.nextPrevStyle.Reset();
				UpdateDesigner();
			}
		}


        /// <summary>
        /// Gets the style for the days with dates that belong to the previous or next month.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The OtherMonthDayStyle property returns a Style object containing the style properites for
        /// all days, in the Calendar control, that belong to the previous or next months. These days
        /// will only show in the Calendar control if the HideOtherMonthDays property is set to False.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_OtherMonthDayStyle")
		]
		public Style OtherMonthDayStyle
        {
             get 
             {    
                 if (this.otherMonthDayStyle == null)
                    this.otherMonthDayStyle = CreateStyle();
                        
                 return this.otherMonthDayStyle;
             }
        }

		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeOtherMonthDayStyle() { return Style.HasData(this.otherMonthDayStyle); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetOtherMonthDayStyle() 
		{
			if (this.otherMonthDayStyle != null)
			{
				this.otherMonthDayStyle.Reset();
				UpdateDesigner();
			}
		}




        /// <summary>
        /// Gets the style of the day or days selected.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The SelectedDayStyle property returns a Style object containing the style properties for
        /// the select day(s). You set the day(s) with the SelectedDate property.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_SelectedDayStyle")
		]
		public Style SelectedDayStyle
        {
             get 
             {    
                 if (this.selectedDayStyle == null)
                    this.selectedDayStyle = CreateStyle();
                        
                 return this.selectedDayStyle;
             }
        }

		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeSelectedDayStyle() { return Style.HasData(this.selectedDayStyle); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetSelectedDayStyle() 
		{
			if (this.selectedDayStyle != null)
			{
				this.selectedDayStyle.Reset();
				UpdateDesigner();
			}
		}

        /// <summary>
        /// Gets the style of the calendar title.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The TitleStyle property returns a Style object containing the style properties for
        /// the calendar title.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_TitleStyle")
		]
		public Style TitleStyle
        {
             get 
             {    
                 if (this.titleStyle == null)
                    this.titleStyle = CreateStyle();
                        
                 return this.titleStyle;
             }
        }

		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeTitleStyle() { return Style.HasData(this.titleStyle); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetTitleStyle() 
		{
			if (this.titleStyle != null)
			{
				this.titleStyle.Reset();
				UpdateDesigner();
			}
		}


        /// <summary>
        /// Gets the style for today.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The TodayDayStyle property returns a Style object containing the style properties for
        /// today's date in the Calendar control.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_TodayDayStyle")
		]
		public Style TodayDayStyle
        {
             get 
             {    
                 if (this.todayDayStyle == null)
                    this.todayDayStyle = CreateStyle();
                        
                 return this.todayDayStyle;
             }
        }

		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeTodayDayStyle() { return Style.HasData(this.todayDayStyle); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetTodayDayStyle() 
		{
			if (this.todayDayStyle != null)
			{
				this.todayDayStyle.Reset();
				UpdateDesigner();
			}
		}



        /// <summary>
        /// Gets the style for weekend days.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The WeekendDayStyle property returns a Style object containing the style properties for
        /// days that fall on weekends. These styles will override all day styles if the WeekendStylePriority property
        /// is set to True.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_WeekendDayStyle")
		]
		public Style WeekendDayStyle
        {
             get 
             {    
                 if (this.weekendDayStyle == null)
                    this.weekendDayStyle = CreateStyle();
                        
                 return this.weekendDayStyle;
             }
        }

		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeWeekendDayStyle() { return Style.HasData(this.weekendDayStyle); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetWeekendDayStyle() 
		{
			if (this.weekendDayStyle != null)
			{
				this.weekendDayStyle.Reset();
				UpdateDesigner();
			}
		}


        /// <summary>
        /// Gets the style for the calendar footer.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The FooterStyle property returns a Style object containing the style properties for the
        /// calendar footer.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_FooterStyle")
		]
		public Style FooterStyle
        {
             get 
             {    
                 if (this.footerStyle == null)
                    this.footerStyle = CreateStyle();
                        
                 return this.footerStyle;
             }
        }

		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeFooterStyle() { return Style.HasData(this.footerStyle); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetFooterStyle() 
		{
			if (this.footerStyle != null)
			{
				this.footerStyle.Reset();
				UpdateDesigner();
			}
		}

        /// <summary>
        /// Gets the style of the drop-down controls.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The DropDownStyle property returns a Style object containing the style properties for the
        /// drop-down controls on the calendar, which would be the MonthSelectorControl and YearSelectorControl.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_DropDownStyle")
		]
		public Style DropDownStyle
        {
             get 
             {    
                 if (this.dropDownStyle == null)
                    this.dropDownStyle = CreateStyle();
                        
                 return this.dropDownStyle;
             }
        }

		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeDropDownStyle() { return Style.HasData(this.dropDownStyle); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetDropDownStyle() 
		{
			if (this.dropDownStyle != null)
			{
				this.dropDownStyle.Reset();
				UpdateDesigner();
			}
		}

        /// <summary>
        /// Gets the style properties of a week number.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The WeekNumberStyle property returns a Style object containing the style properties for
        /// week numbers if they are enabled using the EnableWeekNumbers property.
        /// </p>
        /// </remarks>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentPropertyAttribute(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			LocalizedDescription("LD_CalendarLayout_WeekNumberStyle")
		]
		public Style WeekNumberStyle
        {
             get 
             {    
                 if (this.weekNumberStyle == null)
                    this.weekNumberStyle = CreateStyle();
                        
                 return this.weekNumberStyle;
             }
        }

		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeWeekNumberStyle() { return Style.HasData(weekNumberStyle); }
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetWeekNumberStyle() 
		{
			if (this.weekNumberStyle != null)
			{
				this.weekNumberStyle.Reset();
				UpdateDesigner();
			}
		}



        /// <summary>
        /// Gets or sets a value representing language and country (culture-specific information) specific content.   The default is null (unspecified)
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The Culture property returns a CultureInfo object to globalize the Calendar control.
        /// The default is null (unspecified).
        /// </p>
        /// </remarks>
		[ 
			NotifyParentPropertyAttribute(true),
			Editor(typeof(System.Drawing.Design.UITypeEditor), 
			typeof(System.ComponentModel.CultureInfoConverter))
			, LocalizedCategory("LC_Appearance")
			, LocalizedDescription("LD_CalendarLayout_Culture")
		]
		public CultureInfo Culture
		{
			// The parsed CultureInfo is cached in the field. Only the culture name is kept in view
			// state, so the object is rebuilt from that name after a postback.
			get 
			{
                if (this.culture == null)
                {
                    object o = ViewState[CultureID];
                    
                    // Names of one character or fewer are skipped. This covers the empty string
                    // the setter stores for a null culture.
                    if (o is string && ((string)o).Length > 1)
                    {
                        try 
                        {
                            this.culture = new CultureInfo((string)o);
                        }
                        catch (ArgumentException )
                        {
                        }
                    }
                }
                				
				return this.culture;
			}	
			set 
			{
                
                if (value != null)
                {
                    // Neutral cultures are rejected because they carry no full date formatting.
                    if (value.IsNeutralCulture)
                        throw new ArgumentException(SR.GetString("LE_CalendarLayout_NoNeutralCultureInfo"));

                    if (calendar != null && calendar.IsDesign)
                    {
                        // In the designer, choosing the invariant culture counts as clearing the
                        // property, so nothing is written to markup for it.
                        if (value.EnglishName.StartsWith("Invariant"))
                            // clear it since it is the invariant culture
                            value = null;
                    }
                }

                this.culture = value;

                // In the designer a null culture removes the key. At run time it is stored as an
                // empty string, which ShouldSerializeCulture and the getter both treat as unset.
                if (calendar != null && calendar.IsDesign && value == null)
					ViewState.Remove(CultureID);
                else
                    ViewState[CultureID] = value == null ? 
                        string.Empty : 
                        value.Name;
			}
		}
		/// <summary>
		/// The culture key is two characters, so ResetAppearance keeps the culture and only Reset
		/// or ResetCulture clears it.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		protected bool ShouldSerializeCulture()
		{
			object o = ViewState[CultureID];
			// The same greater-than-one length rule as the getter, so that an empty stored name is
			// not serialized.
			return o is string && ((string)o).Length > 1;
		}
		[ EditorBrowsable(EditorBrowsableState.Never) ]	
		public void ResetCulture() 
		{
            // Goes through the setter so that the cached CultureInfo and the stored name are
            // cleared together.
            this.Culture = null;
			UpdateDesigner();
		}


		/// <summary>
		/// Returns a string containing information about the control
		/// </summary>		
		public override string ToString() 
		{
            // SR.GetString throws if the string isn't defined
			string retVal = string.Empty ;
			// Returns the resource text when there is data, or an empty string when the text is
			// missing from the resources.
			if ( HasData() )
			{
				try
				{
					retVal = SR.GetString("ToString_HasData");
				}
				catch ( System.Resources.MissingManifestResourceException )
				{
				}
			} 
			return retVal;
		}



		/// <summary>
		/// Returns false only when every setting equals its default and no style carries data. Used
		/// by ToString to decide whether to report content.
		/// </summary>
		internal bool HasData()
		{
			// Dates are compared by calendar day only. VisibleMonth and SelectedDate report
			// DateTime.MinValue here only in the default or designer state, or when nothing is
			// selected and AllowNull is true.
			if (EqualDay(DateTime.MinValue, this.VisibleMonth) &&
				EqualDay(DateTime.MinValue, this.MaxDate) &&
				EqualDay(DateTime.MinValue, this.MinDate) &&
				EqualDay(DateTime.MinValue, this.SelectedDate) &&
				this.CellPadding == 2 && 
				this.CellSpacing == 0 &&
				this.NextMonthText.Equals(NextMonthTextDef) &&
				this.PrevMonthText.Equals(PrevMonthTextDef) &&
				!this.ShouldSerializeFooterFormat() &&
				this.NextMonthImageUrl.Length <= 0 &&
				this.PrevMonthImageUrl.Length <= 0 && 
				this.DayNameFormat == System.Web.UI.WebControls.DayNameFormat.Short &&
				this.FirstDayOfWeek == System.Web.UI.WebControls.FirstDayOfWeek.Default &&
				this.DropDownYearsNumber == DropDownYearsNumberDef &&
				this.TitleFormat == TitleFormat.MonthYear &&
				this.NextPrevFormat == NextPrevFormat.CustomText &&
				this.ShowGridLines == GridLinesType.None &&	
				!this.ReadOnly &&
				this.ShowMonthDropDown && 
				this.AllowNull &&
				this.ShowNextPrevMonth && 
				this.ShowYearDropDown &&
				this.ShowTitle &&
				this.GridLineColor.IsEmpty &&
				this.Culture == null &&
				!Style.HasData(calendarStyle, true) &&
				!Style.HasData(this.dayHeaderStyle) &&
				!Style.HasData(this.dayStyle) &&
				!Style.HasData(this.weekendDayStyle) &&
				!Style.HasData(this.todayDayStyle) &&
				!Style.HasData(this.selectedDayStyle) &&
				!Style.HasData(this.titleStyle) &&
				!Style.HasData(this.otherMonthDayStyle) &&
				!Style.HasData(this.dropDownStyle) &&
				!Style.HasData(this.footerStyle) &&
				!Style.HasData(this.nextPrevStyle))
				return false;

			return true;				
		}
		/// <summary>
		/// Restores the Calendar object to default values.
		/// </summary>
		/// <remarks>
        /// <p class="body">
        /// The Reset() is used to restores the CalendarLayout object to default values including styling.
        /// </p>
		/// </remarks>
		public void Reset()
		{
			this.Reset(true);
		}
		/// <summary>
		/// Restores the Calendar object to default values except for content properties such as FirstDayOfWeek, SelectedDate, etc..
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The ResetAppearance() is used to restore the CalendarLayout object to default values, applying no 
		/// styles, including styling, and preserving the properties that affect the data and content such as FirstDayOfWeek, 
		/// SelectedDate, etc..
		/// </p>
		/// </remarks>
		public void ResetAppearance()
		{
			this.Reset(false);
		}


		/// <summary>
		/// all = true empties the whole state bag. all = false removes only the single-letter keys
		/// from A to M, which are the appearance keys: CellPadding through ShowTitle. Dates, texts
		/// and the two-character keys are kept. In both cases every style that exists is reset.
		/// </summary>
		private void Reset(bool all)
		{			
			// When the bag was never created there is nothing stored, and the method returns
			// before touching the styles as well.
			if (this.viewState == null)
				return;

			if (all)
			{
				this.viewState.Clear();
			}
			else
			{
				// only clear out the appearance related values
				for (char id = 'A'; id <= 'M'; id++ )
				{
					string sID = id.ToString();
					
					if (this.viewState[sID] != null)
						this.viewState.Remove(sID);
				}
			}

			// CalendarStyle is reset with the true argument, matching how it is tested in HasData
			// and ShouldSerializeCalendarStyle. The other styles use the parameterless overload.
			if (this.calendarStyle != null)
				this.calendarStyle.Reset(true);			
            
            if (this.dayHeaderStyle != null)
                this.dayHeaderStyle.Reset();
            
            if (this.dayStyle != null)
                this.dayStyle.Reset();
            
            if (this.weekendDayStyle != null)
				this.weekendDayStyle.Reset();
            
            if (this.todayDayStyle != null)
				this.todayDayStyle.Reset();
            
            if (this.selectedDayStyle != null)
				this.selectedDayStyle.Reset();
            
            if (this.titleStyle != null)
                this.titleStyle.Reset();
            
            if (this.otherMonthDayStyle != null)
                this.otherMonthDayStyle.Reset();
            
            if (this.dropDownStyle != null)
                this.dropDownStyle.Reset();
            
            if (this.footerStyle != null)
                this.footerStyle.Reset();
            
            if (this.nextPrevStyle != null)
                this.nextPrevStyle.Reset();
		
		}

		/// <summary>
		/// Compares only the calendar day, ignoring the time of day, so two values on the same date
		/// but at different times count as equal.
		/// </summary>
		internal static bool EqualDay(DateTime d1, DateTime d2)
		{
			return d1.Day == d2.Day && EqualMonth(d1, d2);
		}

		internal static bool EqualMonth(DateTime d1, DateTime d2)
		{
			return d1.Month == d2.Month && d1.Year == d2.Year;
		}

		/// <summary>
		/// True while not tracking view state, when there is no owning calendar, or in the
		/// designer. The date properties use it to report unset values as DateTime.MinValue instead
		/// of filling in today's date.
		/// </summary>
		internal bool IsDefault
		{
			get { return !this.isTrackingViewState || this.calendar == null || this.calendar.IsDesign; }
		}
		/// <summary>
		/// Decides whether the default arrow glyphs are drawn with the Webdings font. This applies
		/// only to unmodified custom text, with no font chosen on NextPrevStyle, on browsers this
		/// client check lists.
		/// </summary>
		internal bool IsWebdings
		{
			get 
			{ 
				// Any custom prev/next text, a non-CustomText format or an explicit font means the
				// text is shown as given.
				if (this.NextPrevFormat != NextPrevFormat.CustomText ||
				   this.NextPrevStyle.Font.Name.Length > 0 ||
				   !this.NextMonthText.Equals(NextMonthTextDef) ||
				   !this.PrevMonthText.Equals(PrevMonthTextDef))
					return false;

				// Dereferences calendar without a null check, so this property requires an
				// attached calendar.
				if (calendar.Client.IsMac)
					return false;

				// Firefox qualifies only below major version 2.
				if (calendar.Client.IsIE || calendar.Client.IsNetscape || 
					(calendar.Client.IsFirefox && calendar.Client.MajorVersion < 2))
					return true;

				return false;
			}
		}
		/// <summary>
		/// Notifies the designer that the "Layout" property of the owning calendar changed, so a
		/// property reset is reflected in the designer.
		/// </summary>
		internal void UpdateDesigner()
		{
			Style.UpdateDesigner(this.calendar, "Layout");
		}


		/// <summary>
		/// Every lazily created style starts tracking if the layout already tracks, so changes made
		/// after creation reach saved view state. It also reports designer changes under the
		/// "Layout" property of the calendar.
		/// </summary>
		private Style CreateStyle()
		{
			Style style = new Style(isTrackingViewState);

			style.SetDesignerOwner(this.calendar, "Layout");

			return style;
		}

		/// <summary>
		/// The bag is created lazily. The false argument leaves the bag case-sensitive, so "A" and
		/// "a" would be different keys.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if (this.viewState == null)
				{
					this.viewState = new StateBag(false);
					
					// A bag created after TrackViewState must start tracking immediately, or
					// values set later would not be saved.
					if (this.isTrackingViewState)
						((IStateManager)this.viewState).TrackViewState();
				}

				return this.viewState; 
			}
		}

		/// <summary>
		/// Reflects only the layout's own flag. The bag and the styles follow it once they exist.
		/// </summary>
		bool IStateManager.IsTrackingViewState { get { return this.isTrackingViewState; } }


		/// <summary>
		/// Accepts both shapes SaveViewState can produce: a bare state-bag object, or an array
		/// whose slots are read in the same fixed order they were written.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
		{
			object[] registers = savedState as object[];
			// A non-array value can only be the bare state-bag state written when all style slots
			// were empty.
			if (registers == null)
			{
				if (savedState != null)
					((IStateManager)this.ViewState).LoadViewState(savedState);

				return;
			}

			object reg;

			int i = 0;

			// Each slot is checked against the array length, because SaveViewState trims trailing
			// empty slots. A shorter array simply leaves the later styles untouched.
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.ViewState).LoadViewState(reg);
			}

			// The index advances even when a slot is missing or null, which keeps every later slot
			// aligned with its style.
			i++;

			if (registers.Length > i)
			{
				// Reading through the property rather than the field creates the style on demand,
				// so saved style state is never dropped just because the style had not been
				// touched yet on this request.
				if ((reg = registers[i]) != null)
					((IStateManager)this.CalendarStyle).LoadViewState(reg);
			}

			i++;
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.DayHeaderStyle).LoadViewState(reg);
			}

			i++;
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.DayStyle).LoadViewState(reg);
			}

			i++;
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.NextPrevStyle).LoadViewState(reg);
			}

			i++;
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.SelectedDayStyle).LoadViewState(reg);
			}

			i++;
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.TitleStyle).LoadViewState(reg);
			}

			i++;
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.TodayDayStyle).LoadViewState(reg);
			}

			i++;
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.WeekendDayStyle).LoadViewState(reg);
			}

			i++;
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.FooterStyle).LoadViewState(reg);
			}

			i++;
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.DropDownStyle).LoadViewState(reg);
			}

			i++;
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.OtherMonthDayStyle).LoadViewState(reg);
			}

			i++;
			if (registers.Length > i)
			{
				if ((reg = registers[i]) != null)
					((IStateManager)this.WeekNumberStyle).LoadViewState(reg);
			}
		}
		/// <summary>
		/// Packs the layout's own state bag and twelve style states into one array, so that
		/// LoadViewState can restore them by position. Slot 0 is the bag, then CalendarStyle,
		/// DayHeaderStyle, DayStyle, NextPrevStyle, SelectedDayStyle, TitleStyle, TodayDayStyle,
		/// WeekendDayStyle, FooterStyle, DropDownStyle, OtherMonthDayStyle and WeekNumberStyle. Adding or reordering
		/// a slot here requires the same change in LoadViewState.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			int i = 0;
			// Thirteen slots, one for the bag and one for each style written below.
			object[] registers = new object[13];

			// A style or bag never created contributes null instead of being created just to be
			// saved.
			registers[i++] = this.viewState == null ? null : ((IStateManager)this.viewState).SaveViewState();

			registers[i++] = this.calendarStyle == null ? null : ((IStateManager)this.calendarStyle).SaveViewState();
			registers[i++] = this.dayHeaderStyle == null ? null : ((IStateManager)this.dayHeaderStyle).SaveViewState();
			registers[i++] = this.dayStyle == null ? null : ((IStateManager)this.dayStyle).SaveViewState();
			registers[i++] = this.nextPrevStyle == null ? null : ((IStateManager)this.nextPrevStyle).SaveViewState();
			registers[i++] = this.selectedDayStyle == null ? null : ((IStateManager)this.selectedDayStyle).SaveViewState();
			registers[i++] = this.titleStyle == null ? null : ((IStateManager)this.titleStyle).SaveViewState();
			registers[i++] = this.todayDayStyle == null ? null : ((IStateManager)this.todayDayStyle).SaveViewState();
			registers[i++] = this.weekendDayStyle == null ? null : ((IStateManager)this.weekendDayStyle).SaveViewState();
			registers[i++] = this.footerStyle == null ? null : ((IStateManager)this.footerStyle).SaveViewState();
			registers[i++] = this.dropDownStyle == null ? null : ((IStateManager)this.dropDownStyle).SaveViewState();
			registers[i++] = this.otherMonthDayStyle == null ? null : ((IStateManager)this.otherMonthDayStyle).SaveViewState();
			registers[i++] = this.weekNumberStyle == null ? null : ((IStateManager)this.weekNumberStyle).SaveViewState();

			// Walks back from the end to the last non-null slot, so trailing nulls are not
			// written. With only slots 0 and 3 filled, the loop stops at i = 3 and a 4-element
			// array is returned.
			while (i-- > 0)
			{
				if (registers[i] != null)
					break;
			}

			// When nothing past slot 0 holds data, the bag's state (or null) is returned bare
			// rather than wrapped in an array. LoadViewState recognises the non-array form and
			// feeds it straight to the state bag.
			if (i <= 0)
				return registers[0];

			// i becomes the count of kept slots, which is the last non-null index plus one.
			object[] newRegisters = new object[i = i + 1];

			while (i-- > 0)
				newRegisters[i] = registers[i];

			return newRegisters;
		}
		/// <summary>
		/// Marks the layout as tracking so that later changes are recorded as dirty and end up in
		/// saved view state. Styles created after this point pick up the flag through CreateStyle.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			this.isTrackingViewState = true;

			// With no state bag yet, only the existing styles start tracking here. The bag
			// created later by ViewState starts tracking on its own because isTrackingViewState is
			// already true.
			if (this.viewState != null)
				((IStateManager)this.viewState).TrackViewState();

			if (this.calendarStyle != null)
				((IStateManager)this.calendarStyle).TrackViewState();

			if (this.dayHeaderStyle != null)
				((IStateManager)this.DayHeaderStyle).TrackViewState();

			if (this.dayStyle != null)
				((IStateManager)this.DayStyle).TrackViewState();

			if (this.nextPrevStyle != null)
				((IStateManager)this.NextPrevStyle).TrackViewState();

			if (this.otherMonthDayStyle != null)
				((IStateManager)this.OtherMonthDayStyle).TrackViewState();

			if (this.selectedDayStyle != null)
				((IStateManager)this.selectedDayStyle).TrackViewState();

			if (this.titleStyle != null)
				((IStateManager)this.TitleStyle).TrackViewState();

			if (this.todayDayStyle != null)
				((IStateManager)this.TodayDayStyle).TrackViewState();

			if (this.weekendDayStyle != null)
				((IStateManager)this.WeekendDayStyle).TrackViewState();

			if (this.footerStyle != null)
				((IStateManager)this.footerStyle).TrackViewState();

			if (this.dropDownStyle != null)
				((IStateManager)this.dropDownStyle).TrackViewState();

			if (this.weekNumberStyle != null)
				((IStateManager)this.weekNumberStyle).TrackViewState();
		}
	}
}
