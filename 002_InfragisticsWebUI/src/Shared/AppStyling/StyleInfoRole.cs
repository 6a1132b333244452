/*
 * Gives the classic calendar's style names fixed int values by casting members of
 * StyleInfoCatalog.CalendarRoles, so code using the old names reads the same role slots as the
 * catalog. Several names differ from their roles, such as Header for DOW and Year for Title.
 */
namespace Infragistics.WebUI.Shared.AppStyling
{
	/// <summary>
	/// The roles of the classic calendar's styles, as indexes into its app-style role table.
	/// </summary>
	public static class StyleInfoRole
	{
		/// <summary>
		/// The footer box takes the Control role; the footer itself has its own role below.
		/// </summary>
		public const int OBJWC_FooterBox = (int)StyleInfoCatalog.CalendarRoles.Control;
		public const int OBJWC_Header = (int)StyleInfoCatalog.CalendarRoles.DOW;
		public const int OBJWC_Day = (int)StyleInfoCatalog.CalendarRoles.Day;
		public const int OBJWC_NextPrev = (int)StyleInfoCatalog.CalendarRoles.PrevNext;
		public const int OBJWC_Footer = (int)StyleInfoCatalog.CalendarRoles.Footer;
		public const int OBJWC_Year = (int)StyleInfoCatalog.CalendarRoles.Title;
		public const int OBJWC_DropDown = (int)StyleInfoCatalog.CalendarRoles.DropDown;
		public const int OBJWC_CurrentDay = (int)StyleInfoCatalog.CalendarRoles.TodayDay;
		public const int OBJWC_SelectedDay = (int)StyleInfoCatalog.CalendarRoles.SelectedDay;
		public const int OBJWC_DayNotInMonth = (int)StyleInfoCatalog.CalendarRoles.OtherDay;
		public const int OBJWC_WeekendDay = (int)StyleInfoCatalog.CalendarRoles.WeekendDay;
		/// <summary>
		/// Weekend classes use WeekendDayMajor, while the weekend day uses WeekendDay.
		/// </summary>
		public const int OBJWC_WeekendClass = (int)StyleInfoCatalog.CalendarRoles.WeekendDayMajor;
		public const int OBJWC_OverAll = (int)StyleInfoCatalog.CalendarRoles.Calendar;
		public const int OBJWC_WeekNumbers = (int)StyleInfoCatalog.CalendarRoles.WeekNumber;
	}
}
