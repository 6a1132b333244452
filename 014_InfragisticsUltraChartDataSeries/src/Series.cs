/*
 * Five chart series types, each pairing a data appearance that names columns with a collection of
 * points. For each DataRow, BindRow adds one point built from those columns and marks it
 * DataBound. Every value goes through SeriesDataAppearance.GetValue: a column name that is unset
 * or missing from the table, or a null cell, gives the type's default, which is 0,
 * DateTime.MinValue or null. Every Add goes through the collection, which redraws the chart unless
 * updates are held off.
 */
using System;
using System.Data;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// A series of numbers, bound from the value column.
	/// </summary>
	public class NumericSeries : DataBoundSeries<NumericSeriesDataAppearance, DataPointCollection<NumericDataPoint>>
	{
		/// <summary>
		/// With no chart, the appearance and the point collection have no chart either, so binding
		/// rows redraws nothing.
		/// </summary>
		public NumericSeries() : this(null)
		{
		}

		/// <summary>
		/// DataBoundSeries.OnClone creates a copy through Activator.CreateInstance with the chart
		/// as the only argument, so each series type needs this constructor.
		/// </summary>
		public NumericSeries(IChartComponent chartComponent)
			: base(chartComponent, new NumericSeriesDataAppearance(chartComponent), new DataPointCollection<NumericDataPoint>(chartComponent))
		{
		}

		protected override void BindRow(DataRow row)
		{
			// Conversion uses the invariant culture: a ValueColumn cell holding the string "12.5"
			// gives 12.5, and a DBNull cell gives 0.
			this.Points.Add(new NumericDataPoint { Value = SeriesDataAppearance.GetValue<double>(row, this.Data.ValueColumn), DataBound = true });
		}
	}

	/// <summary>
	/// A series of numbers in time, bound from the value and time columns.
	/// </summary>
	public class NumericTimeSeries : DataBoundSeries<NumericTimeSeriesDataAppearance, DataPointCollection<NumericTimeDataPoint>>
	{
		public NumericTimeSeries() : this(null)
		{
		}

		public NumericTimeSeries(IChartComponent chartComponent)
			: base(chartComponent, new NumericTimeSeriesDataAppearance(chartComponent), new DataPointCollection<NumericTimeDataPoint>(chartComponent))
		{
		}

		protected override void BindRow(DataRow row)
		{
			// A time cell holding text is parsed with the invariant culture; an empty or absent
			// time becomes DateTime.MinValue.
			this.Points.Add(new NumericTimeDataPoint
			{
				Value = SeriesDataAppearance.GetValue<double>(row, this.Data.ValueColumn),
				TimeValue = SeriesDataAppearance.GetValue<DateTime>(row, this.Data.TimeValueColumn),
				DataBound = true,
			});
		}
	}

	/// <summary>
	/// A series of X, Y and Z values, bound from the three columns.
	/// </summary>
	public class XYZSeries : DataBoundSeries<XYZSeriesDataAppearance, XYZDataPointCollection>
	{
		public XYZSeries() : this(null)
		{
		}

		public XYZSeries(IChartComponent chartComponent)
			: base(chartComponent, new XYZSeriesDataAppearance(chartComponent), new XYZDataPointCollection(chartComponent))
		{
		}

		protected override void BindRow(DataRow row)
		{
			// The three columns are read independently, so a missing Z column still gives a point
			// with X and Y set and ValueZ equal to 0.
			this.Points.Add(new XYZDataPoint
			{
				ValueX = SeriesDataAppearance.GetValue<double>(row, this.Data.ValueXColumn),
				ValueY = SeriesDataAppearance.GetValue<double>(row, this.Data.ValueYColumn),
				ValueZ = SeriesDataAppearance.GetValue<double>(row, this.Data.ValueZColumn),
				DataBound = true,
			});
		}
	}

	/// <summary>
	/// A series of W, X, Y and Z values, bound from the four columns.
	/// </summary>
	public class FourDimensionalNumericSeries : DataBoundSeries<FourDimensionalNumericSeriesDataAppearance, XYZDataPointCollection>
	{
		public FourDimensionalNumericSeries() : this(null)
		{
		}

		public FourDimensionalNumericSeries(IChartComponent chartComponent)
			: base(chartComponent, new FourDimensionalNumericSeriesDataAppearance(chartComponent), new XYZDataPointCollection(chartComponent))
		{
		}

		protected override void BindRow(DataRow row)
		{
			// The point is a FourDimensionalDataPoint, so W goes into ValueW; X, Y and Z are
			// filled the same way as in XYZSeries.
			this.Points.Add(new FourDimensionalDataPoint
			{
				ValueW = SeriesDataAppearance.GetValue<double>(row, this.Data.ValueWColumn),
				ValueX = SeriesDataAppearance.GetValue<double>(row, this.Data.ValueXColumn),
				ValueY = SeriesDataAppearance.GetValue<double>(row, this.Data.ValueYColumn),
				ValueZ = SeriesDataAppearance.GetValue<double>(row, this.Data.ValueZColumn),
				DataBound = true,
			});
		}
	}

	/// <summary>
	/// A series of Gantt entries, bound from the time, ID, link, percent complete and owner columns.
	/// </summary>
	public class GanttSeries : DataBoundSeries<GanttSeriesDataAppearance, DataPointCollection<GanttDataPoint>>
	{
		public GanttSeries() : this(null)
		{
		}

		public GanttSeries(IChartComponent chartComponent)
			: base(chartComponent, new GanttSeriesDataAppearance(chartComponent), new DataPointCollection<GanttDataPoint>(chartComponent))
		{
		}

		protected override void BindRow(DataRow row)
		{
			// The int columns go through Convert.ChangeType, which rounds a double cell to the
			// nearest integer (3.7 gives 4). A missing owner column or an empty owner cell gives a
			// null Owner; any other owner value becomes its invariant string form.
			this.Points.Add(new GanttDataPoint
			{
				StartTime = SeriesDataAppearance.GetValue<DateTime>(row, this.Data.StartTimeColumn),
				EndTime = SeriesDataAppearance.GetValue<DateTime>(row, this.Data.EndTimeColumn),
				ID = SeriesDataAppearance.GetValue<int>(row, this.Data.TimeEntryIDColumn),
				LinkToID = SeriesDataAppearance.GetValue<int>(row, this.Data.LinkToIDColumn),
				PercentComplete = SeriesDataAppearance.GetValue<double>(row, this.Data.PercentCompleteColumn),
				Owner = SeriesDataAppearance.GetValue<string>(row, this.Data.OwnerColumn),
				DataBound = true,
			});
		}
	}
}
