using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// An activity that stands in for one occurrence of a recurrence, found by the occurrence's
	/// original start.
	/// </summary>
	internal interface IVariance
	{
		SmartDate OriginalStartDateTimeUtc { get; set; }
	}

	/// <summary>
	/// An occurrence of a recurring appointment that was changed: it keeps the start of the
	/// occurrence it replaces.
	/// </summary>
	public class AppointmentVariance : Appointment, IVariance
	{
		internal AppointmentVariance(WebScheduleInfo scheduleInfo, Recurrence recurrence) : base(recurrence)
		{
			this.Kind = ActivityKind.Variance;
		}

		/// <summary>
		/// The start of the replaced occurrence, in UTC.
		/// </summary>
		public new SmartDate OriginalStartDateTimeUtc
		{
			get { return base.OriginalStartDateTimeUtc; }
			set { this.SetValue(OriginalStartDateTimeUtcId, value); }
		}

		/// <summary>
		/// The start of the replaced occurrence, in the schedule's time zone.
		/// </summary>
		public SmartDate OriginalStartDateTime
		{
			get { return this.ScheduleInfo.ConvertUtcToTimeZoneTime(this.OriginalStartDateTimeUtc); }
		}
	}
}
