using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources
{
	/// <summary>
	/// The chart that series, appearances and data points belong to.
	/// </summary>
	public interface IChartComponent
	{
		/// <summary>
		/// Drops the given level of the chart's drawing cache.
		/// </summary>
		void Invalidate(CacheLevel level);

		/// <summary>
		/// The value at the end of a dotted path of the chart's properties, such as "Legend.Visible".
		/// </summary>
		object GetProperty(string path);

		void SetProperty(string path, object value);

		Infragistics.UltraChart.Resources.Appearance.ChartAppearance GetChartAppearance(ChartAppearanceTypes type);

		/// <summary>
		/// The names of the properties that don't apply to the chart as it is set.
		/// </summary>
		object GetComponentInfo();
	}

	/// <summary>
	/// An object that belongs to a chart.
	/// </summary>
	public interface IProvideChartComponent
	{
		IChartComponent ChartComponent { get; set; }
	}

	/// <summary>
	/// The data points of a series.
	/// </summary>
	public interface IProvideDataPoints
	{
		int Count { get; }

		object this[int index] { get; }
	}

	/// <summary>
	/// A series of a chart.
	/// </summary>
	public interface ISeries
	{
		IProvideDataPoints GetPoints();
	}
}
