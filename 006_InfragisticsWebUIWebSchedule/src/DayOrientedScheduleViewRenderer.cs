using System.Collections;
using System.Text;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Renders a schedule view laid out by day: it hands the view's day, header and appointment
	/// styles to the elements through its style context.
	/// </summary>
	internal class DayOrientedScheduleViewRenderer : SmartRenderer
	{
		protected DayOrientedScheduleView view;
		internal StyleContext styleContext = new StyleContext();

		public DayOrientedScheduleViewRenderer(DayOrientedScheduleView view, WebAgent webAgent) : base(view, webAgent)
		{
			this.view = view;
		}

		/// <summary>
		/// Adds the styles the day-oriented elements read; the derived renderers add their own
		/// after these.
		/// </summary>
		protected internal override void InitializeStyles(WebAgent webAgent)
		{
			styleContext.AddStyle(typeof(AppointmentUIElement), "Appointment", view.AppointmentStyle);
			styleContext.AddStyle(typeof(AppointmentUIElement), "SelectedAppointment", view.SelectedAppointmentStyle);
			styleContext.AddStyle(typeof(AppointmentUIElement), "AllDayEvent", view.AllDayEventStyle);
			styleContext.AddStyle(typeof(AppointmentUIElement), "MultiDayEventArrowLeft", view.MultiDayEventArrowLeftStyle);
			styleContext.AddStyle(typeof(AppointmentUIElement), "MultiDayEventArrowRight", view.MultiDayEventArrowRightStyle);
			styleContext.AddStyle(typeof(DayFrameUIElement), "Day", view.DayStyle);
			styleContext.AddStyle(typeof(DayFrameUIElement), "Today", view.TodayStyle);
			styleContext.AddStyle(typeof(DayFrameUIElement), "ActiveDay", view.ActiveDayStyle);
			styleContext.AddStyle(typeof(DayHeadingUIElement), "DayHeader", view.DayHeaderStyle);
			styleContext.AddStyle(typeof(DayHeadingUIElement), "TodayHeader", view.TodayHeaderStyle);
			styleContext.AddStyle(typeof(DayHeadingUIElement), "ActiveDayHeader", view.ActiveDayHeaderStyle);
			base.InitializeStyles(webAgent);
		}
	}
}
