using System;
using System.Data;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// A series of Gantt entries; data binding makes one entry a row from the time, ID, link,
	/// percent complete and owner columns.
	/// </summary>
	public class GanttSeries : SeriesBase
	{
		private GanttSeriesDataAppearance _Data;
		private DataPointCollection<GanttDataPoint> _Points;

		public GanttSeries() : this(null)
		{
		}

		public GanttSeries(IChartComponent chartComponent) : base(chartComponent)
		{
			this._Data = new GanttSeriesDataAppearance(chartComponent);
			this._Points = new DataPointCollection<GanttDataPoint>(chartComponent);
		}

		public GanttSeriesDataAppearance Data { get { return this._Data; } }

		public DataPointCollection<GanttDataPoint> Points { get { return this._Points; } }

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
			GanttSeries series = new GanttSeries(this.ChartComponent) { Key = this.Key, Label = this.Label };
			series._Data = this._Data;
			series._Points = this._Points.Clone();
			return series;
		}

		public override void DataBind()
		{
			base.DataBind();
			foreach (DataRow row in this._Data.GetRows())
				this._Points.Add(new GanttDataPoint
				{
					StartTime = SeriesDataAppearance.GetValue<DateTime>(row, this._Data.StartTimeColumn),
					EndTime = SeriesDataAppearance.GetValue<DateTime>(row, this._Data.EndTimeColumn),
					ID = SeriesDataAppearance.GetValue<int>(row, this._Data.TimeEntryIDColumn),
					LinkToID = SeriesDataAppearance.GetValue<int>(row, this._Data.LinkToIDColumn),
					PercentComplete = SeriesDataAppearance.GetValue<double>(row, this._Data.PercentCompleteColumn),
					Owner = SeriesDataAppearance.GetValue<string>(row, this._Data.OwnerColumn),
					DataBound = true,
				});
		}
	}
}
