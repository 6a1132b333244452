using System.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// A series of W, X, Y and Z values; data binding makes one point a row from the four columns.
	/// </summary>
	public class FourDimensionalNumericSeries : SeriesBase
	{
		private FourDimensionalNumericSeriesDataAppearance _Data;
		private XYZDataPointCollection _Points;

		public FourDimensionalNumericSeries() : this(null)
		{
		}

		public FourDimensionalNumericSeries(IChartComponent chartComponent) : base(chartComponent)
		{
			this._Data = new FourDimensionalNumericSeriesDataAppearance(chartComponent);
			this._Points = new XYZDataPointCollection(chartComponent);
		}

		public FourDimensionalNumericSeriesDataAppearance Data { get { return this._Data; } }

		public XYZDataPointCollection Points { get { return this._Points; } }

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
			FourDimensionalNumericSeries series = new FourDimensionalNumericSeries(this.ChartComponent) { Key = this.Key, Label = this.Label };
			series._Data = this._Data;
			series._Points = this._Points.Clone();
			return series;
		}

		public override void DataBind()
		{
			base.DataBind();
			foreach (DataRow row in this._Data.GetRows())
				this._Points.Add(new FourDimensionalDataPoint
				{
					ValueW = SeriesDataAppearance.GetValue<double>(row, this._Data.ValueWColumn),
					ValueX = SeriesDataAppearance.GetValue<double>(row, this._Data.ValueXColumn),
					ValueY = SeriesDataAppearance.GetValue<double>(row, this._Data.ValueYColumn),
					ValueZ = SeriesDataAppearance.GetValue<double>(row, this._Data.ValueZColumn),
					DataBound = true,
				});
		}
	}
}
