using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Defines a numeric data source and a set of appearance rules for
	/// a `number array' series.
	/// </summary>
	public class NumericSeriesDataAppearance : SeriesDataAppearance
	{
		#region Constructors

        public NumericSeriesDataAppearance()
            : this(null)
        {
        }

		
		public NumericSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}

		#endregion

		#region Data Appearance

		/// <summary>
		/// Defines the name of the column in the data source used to populate the
		/// value part of the point.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		public string ValueColumn
		{
			get { return _ValueColumn; }
			set { _ValueColumn = value; }
		}
		private string _ValueColumn;

		#endregion

	} // end of Data.Series.NumericSeriesDataAppearance
} // end of Infragistics.UltraChart.Data.Series
