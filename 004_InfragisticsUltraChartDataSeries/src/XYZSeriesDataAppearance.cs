using System;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// SeriesAppearance contains the necessary property settings for a single series.
	/// </summary>
	public class XYZSeriesDataAppearance : SeriesDataAppearance
	{
		#region private data members

		/// <summary>
		/// No default or validation: each column name stays null until set, and any string is
		/// stored as given, including empty or names absent from the bound table.
		/// </summary>
		private string _ValueXColumn;
		private string _ValueYColumn;
		private string _ValueZColumn;

		#endregion // private data members
	
		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public XYZSeriesDataAppearance() : this (null)
		{
		}


        /// <summary>
		/// Constructor.
		/// </summary>
        public XYZSeriesDataAppearance(Infragistics.UltraChart.Resources.IChartComponent chartComponent) 
            : base(chartComponent)
		{
		}

		#endregion // Constructor		

		#region ValueXColumn

		/// <summary>
		/// A datatable column to bind to the X value of the data points.
		/// </summary>
		[System.ComponentModel.Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v16.2.Design, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor) )]		
		public System.String	ValueXColumn
		{
			get
			{
				// Returns null when no column was chosen, including after the parameterless
				// constructor, which passes a null chart component to the base.
				return _ValueXColumn;
			}
			set
			{
				// Stored without checking the table or the other two columns, so X, Y and Z may
				// name the same column; the designer editor only shapes what is offered, not what
				// code may assign.
				_ValueXColumn = value;
			}
		}
		#endregion // ValueXColumn

		#region ValueYColumn

		/// <summary>
		/// A datatable column to bind to the Y value of the data points.
		/// </summary>
		[System.ComponentModel.Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v16.2.Design, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor) )]		
		public System.String  ValueYColumn
		{
			get
			{
				return _ValueYColumn;
			}
			set
			{
				_ValueYColumn = value;
			}
		}
		#endregion // ValueYColumn

		#region ValueZColumn

		/// <summary>
		/// A datatable column to bind to the Z value of the data points.
		/// </summary>
		[System.ComponentModel.Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v16.2.Design, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor) )]		
		public System.String  ValueZColumn
		{
			get
			{
				return _ValueZColumn;
			}
			set
			{
				_ValueZColumn = value;
			}
		}
		#endregion // ValueZColumn
	}
}
