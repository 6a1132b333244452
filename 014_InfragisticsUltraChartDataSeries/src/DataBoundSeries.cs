using System;
using System.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// A series whose points come from its data appearance: data binding makes one point a row of
	/// the bound table, from the columns that the appearance names.
	/// </summary>
	public abstract class DataBoundSeries<TData, TPoints> : SeriesBase
		where TData : SeriesDataAppearance
		where TPoints : DataPointCollection
	{
		private TData _Data;
		private TPoints _Points;

		protected DataBoundSeries(IChartComponent chartComponent, TData data, TPoints points) : base(chartComponent)
		{
			this._Data = data;
			this._Points = points;
		}

		public TData Data { get { return this._Data; } }

		public TPoints Points { get { return this._Points; } }

		public override IProvideDataPoints ProvidePoints()
		{
			return this._Points;
		}

		protected override SeriesDataAppearance GetDataAppearance()
		{
			return this._Data;
		}

		/// <summary>
		/// The copy shares the data appearance and holds copies of the points.
		/// </summary>
		protected override ISeries OnClone()
		{
			DataBoundSeries<TData, TPoints> series = (DataBoundSeries<TData, TPoints>)Activator.CreateInstance(this.GetType(), this.ChartComponent);
			series.Key = this.Key;
			series.Label = this.Label;
			series._Data = this._Data;
			series._Points = (TPoints)((ICloneable)this._Points).Clone();
			return series;
		}

		public override void DataBind()
		{
			base.DataBind();
			foreach (DataRow row in this._Data.GetRows())
				this.BindRow(row);
		}

		/// <summary>
		/// Adds the data bound point of the row.
		/// </summary>
		protected abstract void BindRow(DataRow row);
	}
}
