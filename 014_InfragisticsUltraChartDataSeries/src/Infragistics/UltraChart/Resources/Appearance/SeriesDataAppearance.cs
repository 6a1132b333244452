using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The data source of a series; the derived appearances name the columns that fill its points.
	/// </summary>
	public class SeriesDataAppearance
	{
		private IChartComponent _ChartComponent;

		public SeriesDataAppearance(IChartComponent chartComponent)
		{
			this._ChartComponent = chartComponent;
		}

		/// <summary>
		/// Gets or sets the data source of the series; a DataTable is bound row by row.
		/// </summary>
		public object DataSource { get; set; }

		internal IEnumerable<DataRow> GetRows()
		{
			DataTable table = this.DataSource as DataTable;
			return table == null ? Enumerable.Empty<DataRow>() : table.Rows.Cast<DataRow>();
		}

		/// <summary>
		/// Returns the value of the named column in the row converted to the given type. A column
		/// name that is not set or not in the table, like an empty cell, gives the type's default.
		/// </summary>
		internal static T GetValue<T>(DataRow row, string columnName)
		{
			if (string.IsNullOrEmpty(columnName) || !row.Table.Columns.Contains(columnName) || row.IsNull(columnName))
				return default(T);
			return (T)Convert.ChangeType(row[columnName], typeof(T), CultureInfo.InvariantCulture);
		}
	}
}
