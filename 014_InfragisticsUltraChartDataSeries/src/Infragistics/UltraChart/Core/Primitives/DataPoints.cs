using System;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A point of a numeric series.
	/// </summary>
	public class NumericDataPoint : DataPointBase
	{
		public double Value { get; set; }
	}

	/// <summary>
	/// A point of a numeric time series.
	/// </summary>
	public class NumericTimeDataPoint : NumericDataPoint
	{
		public DateTime TimeValue { get; set; }
	}

	/// <summary>
	/// An entry of a Gantt series: its time span, its ID, the ID of the entry it links to, how much
	/// of it is complete, and its owner.
	/// </summary>
	public class GanttDataPoint : DataPointBase
	{
		public DateTime StartTime { get; set; }

		public DateTime EndTime { get; set; }

		public int ID { get; set; }

		public int LinkToID { get; set; }

		public double PercentComplete { get; set; }

		public string Owner { get; set; }
	}
}
