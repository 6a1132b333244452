using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// The span of days the views show, in the schedule's time zone and in UTC.
	/// </summary>
	public class FrameInterval
	{
		private readonly WebScheduleInfo scheduleInfo;
		private SmartDate startDate;
		private SmartDate endDate;

		public FrameInterval(WebScheduleInfo scheduleInfo, SmartDate startDate, SmartDate endDate)
		{
			this.scheduleInfo = scheduleInfo;
			this.startDate = startDate;
			this.endDate = endDate;
		}

		public SmartDate StartDate
		{
			get { return startDate; }
			set { startDate = value; }
		}

		public SmartDate EndDate
		{
			get { return endDate; }
			set { endDate = value; }
		}

		public SmartDate StartDateUTC
		{
			get { return scheduleInfo.ConvertTimeZoneTimeToUtc(startDate); }
			set { startDate = scheduleInfo.ConvertUtcToTimeZoneTime(value); }
		}

		public SmartDate EndDateUTC
		{
			get { return scheduleInfo.ConvertTimeZoneTimeToUtc(endDate); }
			set { endDate = scheduleInfo.ConvertUtcToTimeZoneTime(value); }
		}
	}

	public delegate void FrameIntervalChangingEventHandler(object sender, FrameIntervalChangingEventArgs e);
	public delegate void CancelableActivityEventHandler(object sender, CancelableActivityEventArgs e);
	public delegate void ActiveDayChangedEventHandler(object sender, ActiveDayChangedEventArgs e);
	internal delegate void WebScheduleInfoConnectedEventHandler(object sender, WebScheduleInfoConnectedEventArgs e);

	/// <summary>
	/// A view was joined to a schedule info: the one it had and the one it has now.
	/// </summary>
	internal class WebScheduleInfoConnectedEventArgs : System.EventArgs
	{
		internal readonly WebScheduleInfo OldInfo;
		internal readonly WebScheduleInfo NewInfo;

		internal WebScheduleInfoConnectedEventArgs(WebScheduleInfo oldInfo, WebScheduleInfo newInfo)
		{
			OldInfo = oldInfo;
			NewInfo = newInfo;
		}
	}
}
