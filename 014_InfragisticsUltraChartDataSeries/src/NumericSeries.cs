using System.Data;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// A series of numbers; data binding makes one point a row from the value column.
	/// </summary>
	public class NumericSeries : SeriesBase
	{
		private NumericSeriesDataAppearance _Data;
		private DataPointCollection<NumericDataPoint> _Points;

		public NumericSeries() : this(null)
		{
		}

		public NumericSeries(IChartComponent chartComponent) : base(chartComponent)
		{
			this._Data = new NumericSeriesDataAppearance(chartComponent);
			this._Points = new DataPointCollection<NumericDataPoint>(chartComponent);
		}

		public NumericSeriesDataAppearance Data { get { return this._Data; } }

		public DataPointCollection<NumericDataPoint> Points { get { return this._Points; } }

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
			NumericSeries series = new NumericSeries(this.ChartComponent) { Key = this.Key, Label = this.Label };
			series._Data = this._Data;
			series._Points = this._Points.Clone();
			return series;
		}

		public override void DataBind()
		{
			base.DataBind();
			foreach (DataRow row in this._Data.GetRows())
				this._Points.Add(new NumericDataPoint { Value = SeriesDataAppearance.GetValue<double>(row, this._Data.ValueColumn), DataBound = true });
		}
	}
}
