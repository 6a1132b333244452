using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Defines a numeric data source and a set of appearance rules for
	/// a time series.
	/// </summary>
	public class NumericTimeSeriesDataAppearance : SeriesDataAppearance
	{

		#region Data Appearance

		/// <summary>
		/// Defines the name of the column in the data source used to populate the
		/// value part of the point.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string ValueColumn
		{
			get { return _ValueColumn; }
			set { _ValueColumn = value; }
		}
		/// <summary>
		/// Both column names stay null until assigned; neither property declares a DefaultValue.
		/// </summary>
		private string _ValueColumn;

		/// <summary>
		/// Defines the name of the column in the data source used to populate the
		/// time part of the point.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TimeValueColumn
		{
			get { return _TimeValueColumn; }
			set { _TimeValueColumn = value; }
		}
		private string _TimeValueColumn;

		#endregion

        public NumericTimeSeriesDataAppearance()
            : this(null)
        {
        }

		
		/// <summary>
		/// The chart component is handed to the base appearance; the default constructor passes
		/// null.
		/// </summary>
		public NumericTimeSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}

	} // end of Data.Series.NumericTimeSeriesDataAppearance
} // end of Infragistics.UltraChart.Data.Series
