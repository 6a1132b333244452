namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// The part of the chart's drawing cache that a change drops.
	/// </summary>
	public enum CacheLevel
	{
		/// <summary>
		/// The cache of the chart layers, rebuilt from the series on the next render.
		/// </summary>
		LayerLevelCache,
	}
}
