using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Renders a schedule info: its styles and its client-side properties.
	/// </summary>
	internal class WebScheduleRendererBase : SmartRenderer
	{
		public WebScheduleRendererBase(WebScheduleInfo scheduleControl, WebAgent webAgent) : base(scheduleControl, webAgent)
		{
		}

		public WebScheduleInfo ScheduleControl
		{
			get { return (WebScheduleInfo)this.smartWebControl; }
		}
	}
}
