using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Defines a data source and a set of appearance rules for
	/// a Gantt series.
	/// </summary>
	public class GanttSeriesDataAppearance : SeriesDataAppearance
	{
		/// <summary>
		/// The Gantt column names have no initial value or DefaultValue, so they stay null until
		/// assigned.
		/// </summary>
		private String _StartTimeColumn;

		/// <summary>
		/// Column for determining the start time of an entry.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string StartTimeColumn
		{
			get { return this._StartTimeColumn; }
			set { this._StartTimeColumn = value; }
		}

		private String _EndTimeColumn;

		/// <summary>
		/// Column for determining the end time of an entry.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string EndTimeColumn
		{
			get { return this._EndTimeColumn; }
			set { this._EndTimeColumn = value; }
		}

		private String _TimeEntryIDColumn;

		/// <summary>
		/// Column for determining the ID of an entry.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesInt32DataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)) ]
		public string TimeEntryIDColumn
		{
			get { return this._TimeEntryIDColumn; }
			set { this._TimeEntryIDColumn = value; }
		}

		/// <summary>
		/// This column gives the ID of the linked entry, which is matched against the values in
		/// TimeEntryIDColumn.
		/// </summary>
		private String _LinkToIDColumn;

		/// <summary>
		/// Column for determining the ID of the entry an entry links to.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesInt32DataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)) ]
		public String LinkToIDColumn
		{
			get { return this._LinkToIDColumn; }
			set { this._LinkToIDColumn = value; }
		}

		private String _PercentCompleteColumn;

		/// <summary>
		/// Column for determining the percentage of an entry that is complete.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)) ]
		public String PercentCompleteColumn
		{
			get { return this._PercentCompleteColumn; }
			set { this._PercentCompleteColumn = value; }
		}

		private String _OwnerColumn;

		/// <summary>
		/// Column for determining the owner of an entry.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesStringDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string OwnerColumn
		{
			get { return this._OwnerColumn; }
			set { this._OwnerColumn = value; }
		}
        public GanttSeriesDataAppearance()
            : this(null)
        {
        }
		
		/// <summary>
		/// The chart component is handed to the base appearance; the default constructor passes
		/// null.
		/// </summary>
		public GanttSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}

	}
}
