using System;
using System.Collections;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The base of the data points; a point is data bound when a series made it from a data source.
	/// </summary>
	public abstract class DataPointBase : ICloneable
	{
		public bool DataBound { get; internal set; }

		public virtual object Clone()
		{
			return this.MemberwiseClone();
		}
	}

	/// <summary>
	/// A point with an X and a Y value.
	/// </summary>
	public class XYDataPoint : DataPointBase
	{
		public double ValueX { get; set; }

		public double ValueY { get; set; }
	}

	/// <summary>
	/// A point with an X, a Y and a Z value.
	/// </summary>
	public class XYZDataPoint : XYDataPoint
	{
		public double ValueZ { get; set; }
	}

	/// <summary>
	/// A point with X, Y and Z values and a fourth value, W.
	/// </summary>
	public class FourDimensionalDataPoint : XYZDataPoint
	{
		public double ValueW { get; set; }
	}

	/// <summary>
	/// A tree map point, sized by its value.
	/// </summary>
	public class TreeMapDataPoint : DataPointBase
	{
		public double SizeValue { get; set; }
	}

	/// <summary>
	/// The colours of a series.
	/// </summary>
	public class PaintElementCollection : CollectionBase
	{
		public PaintElementCollection(IChartComponent chartComponent)
		{
			this.Component = chartComponent;
		}

		public IChartComponent Component { get; set; }
	}
}
