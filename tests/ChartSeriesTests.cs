/*
 * Checks that the chart series types copy the rows of a bound DataTable into their points. Each
 * test names the table's columns on the series' Data settings, calls DataBind and compares the
 * resulting point values. One test also counts the redraw requests that a minimal chart host
 * receives when rows are added. A helper builds each table from one flat argument list: column
 * names and types first, then the row values.
 */
using System;
using System.Data;
using System.Linq;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Tests
{
	public class ChartSeriesTests
	{
		/// <summary>
		/// Minimal chart host that only counts Invalidate calls. Every other member throws
		/// NotSupportedException, so a series that reached one of them during binding or redrawing
		/// would fail the test.
		/// </summary>
		private class Chart : IChartComponent
		{
			/// <summary>
			/// Number of Invalidate calls so far, whatever cache level was asked for.
			/// </summary>
			public int Invalidated;

			public void Invalidate(CacheLevel level)
			{
				this.Invalidated++;
			}

			public object GetProperty(string path) { throw new NotSupportedException(); }
			public void SetProperty(string path, object value) { throw new NotSupportedException(); }
			public Infragistics.UltraChart.Resources.Appearance.ChartAppearance GetChartAppearance(ChartAppearanceTypes type) { throw new NotSupportedException(); }
			public object GetComponentInfo() { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Reads name/type pairs while the next argument is a string, then cuts the rest into rows
		/// of one value per column. Example: ("v", typeof(double), 1.5, 2.5) stops the scan at
		/// index 2, giving width 1 and rows [1.5] and [2.5]. Because the scan stops at the first
		/// non-string, the first row's first value must not be a string.
		/// </summary>
		private static DataTable Table(params object[] columnsThenRows)
		{
			DataTable table = new DataTable();
			int columnCount = 0;
			for (; columnsThenRows[columnCount] is string; columnCount += 2)
				table.Columns.Add((string)columnsThenRows[columnCount], (Type)columnsThenRows[columnCount + 1]);
			int width = columnCount / 2;
			for (int i = columnCount; i < columnsThenRows.Length; i += width)
				table.Rows.Add(new ArraySegment<object>(columnsThenRows, i, width).ToArray());
			return table;
		}

		[Fact]
		public void NumericSeriesBindsItsValueColumnOnceAndRedrawsWhenRowsChange()
		{
			Chart chart = new Chart();
			DataTable table = Table("v", typeof(double), 1.5, 2.5);
			NumericSeries series = new NumericSeries(chart);
			series.Data.DataSource = table;
			series.Data.ValueColumn = "v";
			series.DataBind();
			// DataBind runs twice. The count of 2 checked below shows the second call replaces the
			// points rather than appending another pair.
			series.DataBind();

			Assert.Equal(new[] { 1.5, 2.5 }, new[] { series.Points[0].Value, series.Points[1].Value });
			Assert.Equal(2, series.Points.Count);
			// Adding one row to the bound table is expected to raise exactly one Invalidate on the
			// host after binding.
			int before = chart.Invalidated;
			table.Rows.Add(3.5);
			Assert.Equal(before + 1, chart.Invalidated);
		}

		[Fact]
		public void NumericTimeSeriesBindsValueAndTime()
		{
			NumericTimeSeries series = new NumericTimeSeries();
			series.Data.DataSource = Table("v", typeof(int), "t", typeof(DateTime), 4, new DateTime(2020, 1, 2));
			series.Data.ValueColumn = "v";
			series.Data.TimeValueColumn = "t";
			series.DataBind();

			Assert.Equal(4, series.Points[0].Value);
			Assert.Equal(new DateTime(2020, 1, 2), series.Points[0].TimeValue);
		}

		[Fact]
		public void XYZSeriesBindsThreeColumnsAndAColumnNotInTheTableGivesZero()
		{
			XYZSeries series = new XYZSeries();
			series.Data.DataSource = Table("x", typeof(double), "y", typeof(double), 1.0, 2.0);
			series.Data.ValueXColumn = "x";
			series.Data.ValueYColumn = "y";
			// "missing" is not a column of the table. The expected ValueZ of 0.0 shows that such a
			// column binds as zero instead of throwing.
			series.Data.ValueZColumn = "missing";
			series.DataBind();

			XYZDataPoint point = series.Points[0];
			Assert.Equal(new[] { 1.0, 2.0, 0.0 }, new[] { point.ValueX, point.ValueY, point.ValueZ });
		}

		[Fact]
		public void FourDimensionalSeriesBindsFourColumnsAndAColumnOfTextThatIsNoNumberFails()
		{
			FourDimensionalNumericSeries series = new FourDimensionalNumericSeries();
			// Column z holds text. "3" is expected to convert to 3.0, but once the cell holds a
			// word the next DataBind must throw FormatException.
			DataTable table = Table("w", typeof(double), "x", typeof(double), "y", typeof(double), "z", typeof(string), 4.0, 1.0, 2.0, "3");
			series.Data.DataSource = table;
			series.Data.ValueWColumn = "w";
			series.Data.ValueXColumn = "x";
			series.Data.ValueYColumn = "y";
			series.Data.ValueZColumn = "z";
			series.DataBind();

			FourDimensionalDataPoint point = (FourDimensionalDataPoint)series.Points[0];
			Assert.Equal(new[] { 4.0, 1.0, 2.0, 3.0 }, new[] { point.ValueW, point.ValueX, point.ValueY, point.ValueZ });
			table.Rows[0]["z"] = "three";
			Assert.Throws<FormatException>(() => series.DataBind());
		}

		[Fact]
		public void GanttSeriesBindsItsEntriesAndAnEmptyCellGivesNoValue()
		{
			GanttSeries series = new GanttSeries();
			series.Data.DataSource = Table("start", typeof(DateTime), "end", typeof(DateTime), "id", typeof(int), "link", typeof(int), "done", typeof(double), "owner", typeof(string),
				new DateTime(2020, 1, 1), new DateTime(2020, 1, 3), 7, DBNull.Value, 0.5, "Ann");
			series.Data.StartTimeColumn = "start";
			series.Data.EndTimeColumn = "end";
			series.Data.TimeEntryIDColumn = "id";
			series.Data.LinkToIDColumn = "link";
			series.Data.PercentCompleteColumn = "done";
			series.Data.OwnerColumn = "owner";
			series.DataBind();

			GanttDataPoint point = series.Points[0];
			Assert.Equal(new DateTime(2020, 1, 3), point.EndTime);
			Assert.Equal(7, point.ID);
			Assert.Equal(0, point.LinkToID);
			Assert.Equal(0.5, point.PercentComplete);
			Assert.Equal("Ann", point.Owner);
		}
	}
}
