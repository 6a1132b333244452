using Infragistics.WebUI.Shared.AppStyling;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// The day view's style roles, as indexes into its app-style role table, and the priorities of
	/// its styles when app styling is off (a higher priority is written later and wins).
	/// </summary>
	internal static class RoleStyle
	{
		internal const int SCHEDULE_BODY = (int)StyleInfoCatalog.DayViewRoles.Control;
		internal const int CAPTION_TITLE = (int)StyleInfoCatalog.DayViewRoles.CaptionHeader;
		internal const int DAY_DATE_LABEL = (int)StyleInfoCatalog.DayViewRoles.DayHeader;
		internal const int WEEK_DAY_COLUMN_HEADER_TODAY = (int)StyleInfoCatalog.DayViewRoles.TodayHeader;
		internal const int DAY_HOUR_LABEL = (int)StyleInfoCatalog.DayViewRoles.TimeSlotLabel;
		internal const int DAY_MINUTE_LABEL = (int)StyleInfoCatalog.DayViewRoles.TimeSlotLabelMinutes;
		internal const int ALLDAY_REGION = (int)StyleInfoCatalog.DayViewRoles.AllDayEventArea;
		internal const int ALLDAY_EVENT = (int)StyleInfoCatalog.DayViewRoles.AllDayEvent;
		internal const int ALLDAY_EVENT_SELECTED = (int)StyleInfoCatalog.DayViewRoles.AllDayEventSelected;
		internal const int ALLDAY_REGION_SELECTED = (int)StyleInfoCatalog.DayViewRoles.AllDayEventAreaSelected;
		internal const int SCHEDULE_RESOURCE_TIME_SLOT_NONWORKING = (int)StyleInfoCatalog.DayViewRoles.NonWorkingTimeSlot;
		internal const int SCHEDULE_RESOURCE_TIME_SLOT_WORKING = (int)StyleInfoCatalog.DayViewRoles.WorkingTimeSlot;
		internal const int APPOINTMENT = (int)StyleInfoCatalog.DayViewRoles.Appointment;
		internal const int APPOINTMENT_HOVER = (int)StyleInfoCatalog.DayViewRoles.ActivityHover;
		internal const int APPOINTMENT_SELECTED = (int)StyleInfoCatalog.DayViewRoles.SelectedAppointment;
		internal const int APPOINTMENT_INDICATOR = (int)StyleInfoCatalog.DayViewRoles.ActivityEdge;
		internal const int APPOINTMENT_INDICATOR_LEFT = (int)StyleInfoCatalog.DayViewRoles.ActivityEdgeLeft;
		internal const int APPOINTMENT_INDICATOR_BUSY = (int)StyleInfoCatalog.DayViewRoles.ActivityEdgeBusy;
		internal const int APPOINTMENT_INDICATOR_TENTATIVE = (int)StyleInfoCatalog.DayViewRoles.ActivityEdgeTentative;
		internal const int APPOINTMENT_INDICATOR_OUTOFOFFICE = (int)StyleInfoCatalog.DayViewRoles.ActivityEdgeOutofOffice;
		internal const int APPOINTMENT_INDICATOR_FREE = (int)StyleInfoCatalog.DayViewRoles.ActivityEdgeFree;
		internal const int NAVCTL_CONTAINER = (int)StyleInfoCatalog.DayViewRoles.NavigationButton;
		internal const int APPOINTMENT_ARROW_LEFT = (int)StyleInfoCatalog.DayViewRoles.MultiDayEventArrowLeft;
		internal const int APPOINTMENT_ARROW_RIGHT = (int)StyleInfoCatalog.DayViewRoles.MultiDayEventArrowRight;
		internal const int APPOINTMENT_DIMMED = (int)StyleInfoCatalog.DayViewRoles.FadedAppointment;
		internal const int SCHEDULE_RESOURCE_UNASSIGNED = (int)StyleInfoCatalog.DayViewRoles.Resource;
		internal const int SCHEDULE_SHORTCUT_BUTTON = (int)StyleInfoCatalog.DayViewRoles.ResourceButton;
		internal const int SCHEDULE_SHORTCUT_BUTTON_SELECTED = (int)StyleInfoCatalog.DayViewRoles.ResourceButtonActive;

		internal const int SCHEDULE_GENERAL = 1;
		internal const int SCHEDULE_WEEK_VIEW_MINORSTYLE = 2;
		internal const int SCHEDULE_WEEK_VIEW_MAJORSTYLE = 3;
		internal const int SCHEDULE_EVENT = 4;
		internal const int SCHEDULE_WEEK_VIEW_ACTIVEDAY = 5;
		internal const int SCHEDULE_WEEK_VIEW_OTHERSTYLE = 6;
	}

	/// <summary>
	/// The calendar view's style roles, as indexes into its app-style role table.
	/// </summary>
	internal static class CalendarRole
	{
		internal const int HeaderCaption = (int)StyleInfoCatalog.CalendarViewRoles.CaptionHeader;
		internal const int Header = (int)StyleInfoCatalog.CalendarViewRoles.DayHeader;
		internal const int Date = (int)StyleInfoCatalog.CalendarViewRoles.Day;
		internal const int DateSpecial = (int)StyleInfoCatalog.CalendarViewRoles.WeekendDay;
		internal const int DateOtherMonth = (int)StyleInfoCatalog.CalendarViewRoles.OtherMonthDay;
		internal const int DateToday = (int)StyleInfoCatalog.CalendarViewRoles.TodayDay;
		internal const int DateActivity = (int)StyleInfoCatalog.CalendarViewRoles.ActivityDay;
		internal const int DateActive = (int)StyleInfoCatalog.CalendarViewRoles.ActiveDay;
		internal const int Footer = (int)StyleInfoCatalog.CalendarViewRoles.Footer;
		internal const int DropDown = (int)StyleInfoCatalog.CalendarViewRoles.DropDown;
		internal const int NavigationButton = (int)StyleInfoCatalog.CalendarViewRoles.NavigationButton;
	}

	/// <summary>
	/// The role of a control's outer element in its app-style role table.
	/// </summary>
	internal static class ComponentRole
	{
		internal const int Container = (int)StyleInfoCatalog.CalendarViewRoles.Control;
	}

	/// <summary>
	/// The priorities of a calendar's styles when app styling is off, by the state each stands
	/// for: a higher priority is written later and wins.
	/// </summary>
	internal static class States
	{
		internal const int Default = 0;
		internal const int Disabled = 1;
		internal const int Configured = 2;
		internal const int Configured2 = 3;
		internal const int Configured1 = 4;
		internal const int Selected = 5;
		internal const int Over = 6;
	}

	/// <summary>
	/// The month view's style roles, as indexes into its app-style role table.
	/// </summary>
	internal enum ScheduleStyleRole
	{
		Month = StyleInfoCatalog.MonthViewRoles.Control,
		UnassignedResource = StyleInfoCatalog.MonthViewRoles.Resource,
		ResourceButton = StyleInfoCatalog.MonthViewRoles.ResourceButton,
		ResourceButtonActive = StyleInfoCatalog.MonthViewRoles.ResourceButtonActive,
		FadedAppointment = StyleInfoCatalog.MonthViewRoles.FadedAppointment,
		WeekNumber = StyleInfoCatalog.MonthViewRoles.WeekNumber,
		DayOfWeekHeader = StyleInfoCatalog.MonthViewRoles.MonthDayOfWeekHeader,
		OtherMonthDayHeader = StyleInfoCatalog.MonthViewRoles.OtherMonthDayHeader,
		OtherMonthDay = StyleInfoCatalog.MonthViewRoles.OtherMonthDay,
		CompressedDay = StyleInfoCatalog.MonthViewRoles.CompressedDay,
		OtherCompressedDay = StyleInfoCatalog.MonthViewRoles.OtherCompressedDay
	}

	/// <summary>
	/// The schedule info's style roles, as indexes into its app-style role table.
	/// </summary>
	internal enum WebScheduleStyleRole
	{
		ApplicationElements = StyleInfoCatalog.WebScheduleRoles.ControlNotUsed,
		ResourceColorStyle1 = StyleInfoCatalog.WebScheduleRoles.ResourceStyle1,
		ResourceColorStyle2 = StyleInfoCatalog.WebScheduleRoles.ResourceStyle2,
		ResourceColorStyle3 = StyleInfoCatalog.WebScheduleRoles.ResourceStyle3,
		ResourceColorStyle4 = StyleInfoCatalog.WebScheduleRoles.ResourceStyle4,
		ResourceColorStyle5 = StyleInfoCatalog.WebScheduleRoles.ResourceStyle5,
		ResourceColorStyle6 = StyleInfoCatalog.WebScheduleRoles.ResourceStyle6,
		ResourceColorStyle7 = StyleInfoCatalog.WebScheduleRoles.ResourceStyle7,
		ResourceColorStyle8 = StyleInfoCatalog.WebScheduleRoles.ResourceStyle8,
		ResourceColorStyle9 = StyleInfoCatalog.WebScheduleRoles.ResourceStyle9,
		ResourceColorStyle10 = StyleInfoCatalog.WebScheduleRoles.ResourceStyle10
	}

	/// <summary>
	/// The week view's style roles, as indexes into its app-style role table.
	/// </summary>
	internal enum WebScheduleAppStyleRole
	{
		ResourceButton = StyleInfoCatalog.WeekViewRoles.ResourceButton,
		ResourceButtonActive = StyleInfoCatalog.WeekViewRoles.ResourceButtonActive,
		Faded = StyleInfoCatalog.WeekViewRoles.FadedAppointment
	}
}

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// The images of the schedule info that are not its properties.
	/// </summary>
	internal static class ImageUrls
	{
		/// <summary>
		/// The image the client shows while a callback is under way.
		/// </summary>
		internal static string getProgressIndicatorImage(System.Web.UI.Page page)
		{
			return page == null ? string.Empty : page.ClientScript.GetWebResourceUrl(typeof(WebScheduleInfo), "Infragistics.WebUI.WebSchedule.Images.ig_progress.gif");
		}
	}
}
