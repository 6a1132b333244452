using System;
using System.ComponentModel;
using System.Text;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// This class defines the CSS classes used to style the different areas of the control.
	/// </summary>
	public class CalendarCssClasses
	{
		#region Constructors

		/// <summary>
		/// All values live in the owner. With a null owner, getters return "" and setters discard
		/// the value.
		/// </summary>
		private Infragistics.Web.UI.Framework.RunBot _owner;

		/// <summary>
		/// This class defines the CSS classes used to style the different areas of the control. This constructor accepts
		/// an owner, which stores the values.
		/// </summary>
		/// <param name="owner">The <see cref="Infragistics.Web.UI.Framework.RunBot"/> object that represents the owning control.</param>
		internal CalendarCssClasses(RunBot owner)
		{
			//set up target
			this._owner = owner;
		}

		#endregion Constructors

		#region Properties (Public)

		/// <summary>
		/// Returns or sets the CSS class used to style the header area.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_HeaderCssClass")]
		public string HeaderCssClass
		{
			// The empty default matches what GetValue returns when nothing is stored.
			get { return this.GetValue(HeaderCssClassID); }
			// Throws NotSupportedException for commas or quotes. Several class names therefore
			// have to be separated by spaces.
			set { this.SetValue(HeaderCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the footer area.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_FooterCssClass")]
		public string FooterCssClass
		{
			get { return this.GetValue(FooterCssClassID); }
			set { this.SetValue(FooterCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the footer area when the cursor hovers.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_HoverFooterCssClass")]
		public string HoverFooterCssClass
		{
			get { return this.GetValue(HoverFooterCssClassID); }
			set { this.SetValue(HoverFooterCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the footer area when pressing the mouse down on it.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_PressedFooterCssClass")]
		public string PressedFooterCssClass
		{
			get { return this.GetValue(PressedFooterCssClassID); }
			set { this.SetValue(PressedFooterCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the day of the week area.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_DayOfTheWeekCssClass")]
		public string DayOfTheWeekCssClass
		{
			get { return this.GetValue(DayOfTheWeekCssClassID); }
			set { this.SetValue(DayOfTheWeekCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the day area.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_DayCssClass")]
		public string DayCssClass
		{
			get { return this.GetValue(DayCssClassID); }
			set { this.SetValue(DayCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the day area when the cursor hovers.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_HoverDayCssClass")]
		public string HoverDayCssClass
		{
			get { return this.GetValue(HoverDayCssClassID); }
			set { this.SetValue(HoverDayCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the weekend day area.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_WeekendDayCssClass")]
		public string WeekendDayCssClass
		{
			get { return this.GetValue(WeekendDayCssClassID); }
			set { this.SetValue(WeekendDayCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the day area that is outside the boundaries of the visible year and month.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_OtherMonthDayCssClass")]
		public string OtherMonthDayCssClass
		{
			get { return this.GetValue(OtherMonthDayCssClassID); }
			set { this.SetValue(OtherMonthDayCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the day area that represents the current date area.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_TodayDayCssClass")]
		public string TodayDayCssClass
		{
			get { return this.GetValue(TodayDayCssClassID); }
			set { this.SetValue(TodayDayCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the selected day area.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_SelectedDayCssClass")]
		public string SelectedDayCssClass
		{
			get { return this.GetValue(SelectedDayCssClassID); }
			set { this.SetValue(SelectedDayCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the day area when it gets focused.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_FocusDayCssClass")]
		public string FocusDayCssClass
		{
			get { return this.GetValue(FocusDayCssClassID); }
			set { this.SetValue(FocusDayCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the disabled day area.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_DisabledDayCssClass")]
		public string DisabledDayCssClass
		{
			get { return this.GetValue(DisabledDayCssClassID); }
			set { this.SetValue(DisabledDayCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the week number area.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_WeekNumberCssClass")]
		public string WeekNumberCssClass
		{
			get { return this.GetValue(WeekNumberCssClassID); }
			set { this.SetValue(WeekNumberCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the next and previous buttons.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_NextPrevButtonCssClass")]
		public string NextPrevButtonCssClass
		{
			get { return this.GetValue(NextPrevButtonCssClassID); }
			set { this.SetValue(NextPrevButtonCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the next and previous buttons when the cursor hovers.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_HoverNextPrevButtonCssClass")]
		public string HoverNextPrevButtonCssClass
		{
			get { return this.GetValue(HoverNextPrevButtonCssClassID); }
			set { this.SetValue(HoverNextPrevButtonCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the next and previous buttons when mouse down is pressed on them.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_PressedNextPrevButtonCssClass")]
		public string PressedNextPrevButtonCssClass
		{
			get { return this.GetValue(PressedNextPrevButtonCssClassID); }
			set { this.SetValue(PressedNextPrevButtonCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the month and year area.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_MonthYearCssClass")]
		public string MonthYearCssClass
		{
			get { return this.GetValue(MonthYearCssClassID); }
			set { this.SetValue(MonthYearCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the month and year area when the cursor hovers.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_HoverMonthYearCssClass")]
		public string HoverMonthYearCssClass
		{
			get { return this.GetValue(HoverMonthYearCssClassID); }
			set { this.SetValue(HoverMonthYearCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the month and year area when the mouse down is pressed.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_PressedMonthYearCssClass")]
		public string PressedMonthYearCssClass
		{
			get { return this.GetValue(PressedMonthYearCssClassID); }
			set { this.SetValue(PressedMonthYearCssClassID, value); }
		}

		/// <summary>
		/// Returns or sets the CSS class used to style the unexpanded list in a month and year area.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_DropDownListCssClass")]
		public string DropDownListCssClass
		{
			get { return this.GetValue(DropDownListCssClassID); }
			set { this.SetValue(DropDownListCssClassID, value); }
		}

        /// <summary>
        /// Returns or sets the CSS class used to style the unexpanded list item in a month and year area.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_ListItemCssClass")]
        public string ListItemCssClass
        {
            get { return this.GetValue(ListItemCssClassID); }
            set { this.SetValue(ListItemCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS class used to style the unexpanded list item in a month and year area when the cursor hovers.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_HoverListItemCssClass")]
        public string HoverListItemCssClass
        {
            get { return this.GetValue(HoverListItemCssClassID); }
            set { this.SetValue(HoverListItemCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS class used to style the selected list item in the month and year area.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_SelectedListItemCssClass")]
        public string SelectedListItemCssClass
        {
            get { return this.GetValue(SelectedListItemCssClassID); }
            set { this.SetValue(SelectedListItemCssClassID, value); }
        }

	    #endregion Properties (Public)

		#region Methods (Private)

		/// <summary>
		/// Every id is one of the "CS" constants below. A missing entry comes back as "" rather
		/// than null, which Reset and IsEmpty depend on when they call Length.
		/// </summary>
		internal string GetValue(string id)
		{
			// Without an owner, nothing can be stored, so the empty string stands in for every
			// property.
			if (this._owner != null)
				return this._owner.GetValue(id, string.Empty);

			return string.Empty;
		}

		/// <summary>
		/// Values are rejected when they contain a comma, a double quote or a single quote. Null
		/// skips that check and is passed to the owner as is. Nothing, including the check, happens
		/// without an owner.
		/// </summary>
		internal void SetValue(string id, string val)
		{
			if (this._owner != null)
			{
				if (val != null)
				{
					// Example: "day, weekend" or "a'b" throws NotSupportedException. "day
					// weekend", with a space, is accepted.
					if (val.IndexOf(',') >= 0 ||
						val.IndexOf('\"') >= 0 ||
						val.IndexOf('\'') >= 0)
					{
						// css value cannot contain comma and quotation marks, throw exception
						string s = SR.GetString("LS_CalendarCssClasses_CssValueException");
						throw new NotSupportedException(s);
					}
				}
				// The value is stored only after the check, so a rejected value leaves the
				// previous one in place.
				this._owner.SetValue(id, val);
			}
		}

		#endregion Methods (Private)

		#region Methods (Public)

		/// <summary>
		/// Resets property values.
		/// </summary>
		/// <remarks>
		/// Call this method to reset the values in this object. All values are reset to an empty string.
		/// </remarks>
		/// <seealso cref="IsEmpty" />
		public void Reset()
		{
			if (this._owner != null)
			{
				// This relies on the ids being exactly CS0 to CS(NumberOfProps - 1) with no gaps.
				// The loop builds each key from the index rather than using the named constants.
				for (int i = 0; i < NumberOfProps; i++)
				{
					// Only non-empty values are written, so a property that is already empty is
					// left untouched in the owner.
					if (this.GetValue("CS" + i).Length > 0)
						this.SetValue("CS" + i, string.Empty);
				}
			}
		}

		#endregion Methods (Public)

		#region Properties (Public / Hidden)


		/// <summary>
		/// Returns a Boolean value indicating whether any properties have been set on this object.
		/// </summary>
		/// <remarks>
		/// Check this property to determine if any of the properties on this class have been set.
		/// </remarks>
		/// <seealso cref="Reset" />
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsEmpty
		{
			get
			{
				if (this._owner != null)
				{
					// The first non-empty value found ends the scan. A null owner counts as empty.
					for (int i = 0; i < NumberOfProps; i++)
					{
						if (this.GetValue("CS" + i).Length > 0)
							return false;
					}
				}
				return true;
			}
		}

		#endregion Properties (Public / Hidden)

		#region Methods (Public / Override)

		public override string ToString()
		{
			// The designer shows an empty string when nothing is set, and a localized "has data"
			// text otherwise.
			if (this.IsEmpty)
				return string.Empty;
			return SR.GetString("LD_HasData");
		}

		#endregion Methods (Public / Override)

		#region Constants (Private)

		/// <summary>
		/// The ids must stay CS0 to CS23, contiguous and unique. Reset and IsEmpty generate them by
		/// number, and a reused id would make two properties share one stored value.
		/// </summary>
		private const string HeaderCssClassID = "CS0",
			FooterCssClassID = "CS1",
			HoverFooterCssClassID = "CS2",
			PressedFooterCssClassID = "CS3",
			DayOfTheWeekCssClassID = "CS4",
			NextPrevButtonCssClassID = "CS5",
			HoverNextPrevButtonCssClassID = "CS6",
			PressedNextPrevButtonCssClassID = "CS7",
			MonthYearCssClassID = "CS8",
			HoverMonthYearCssClassID = "CS9",
			PressedMonthYearCssClassID = "CS10",
			WeekNumberCssClassID = "CS11",
			DayCssClassID = "CS12",
			WeekendDayCssClassID = "CS13",
			OtherMonthDayCssClassID = "CS14",
			TodayDayCssClassID = "CS15",
			HoverDayCssClassID = "CS16",
			SelectedDayCssClassID = "CS17",
			FocusDayCssClassID = "CS18",
			DisabledDayCssClassID = "CS19",
            DropDownListCssClassID = "CS20",
            ListItemCssClassID = "CS21",
            HoverListItemCssClassID = "CS22",
            SelectedListItemCssClassID = "CS23";

		/// <summary>
		/// This must equal the count of CS ids above (0 to 23 gives 24). A new id added without
		/// raising it would be skipped by Reset and IsEmpty.
		/// </summary>
		private const int NumberOfProps = 24;

		#endregion Constants (Private)
	}
}
