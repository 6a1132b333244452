using System;
using System.Data;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// A series of numbers in time; data binding makes one point a row from the value and time
	/// columns.
	/// </summary>
	public class NumericTimeSeries : SeriesBase
	{
		private NumericTimeSeriesDataAppearance _Data;
		private DataPointCollection<NumericTimeDataPoint> _Points;

		public NumericTimeSeries() : this(null)
		{
		}

		public NumericTimeSeries(IChartComponent chartComponent) : base(chartComponent)
		{
			this._Data = new NumericTimeSeriesDataAppearance(chartComponent);
			this._Points = new DataPointCollection<NumericTimeDataPoint>(chartComponent);
		}

		public NumericTimeSeriesDataAppearance Data { get { return this._Data; } }

		public DataPointCollection<NumericTimeDataPoint> Points { get { return this._Points; } }

		public override IProvideDataPoints ProvidePoints()
		{
			return this._Points;
		}

		protected override SeriesDataAppearance GetDataAppearance()
		{
			return this._Data;
		}

		protected override ISeries OnClone()
		{
			NumericTimeSeries series = new NumericTimeSeries(this.ChartComponent) { Key = this.Key, Label = this.Label };
			series._Data = this._Data;
			series._Points = this._Points.Clone();
			return series;
		}

		public override void DataBind()
		{
			base.DataBind();
			foreach (DataRow row in this._Data.GetRows())
				this._Points.Add(new NumericTimeDataPoint
				{
					Value = SeriesDataAppearance.GetValue<double>(row, this._Data.ValueColumn),
					TimeValue = SeriesDataAppearance.GetValue<DateTime>(row, this._Data.TimeValueColumn),
					DataBound = true,
				});
		}
	}
}
