/*
 * Stores the names of three data columns, one each for the X, Y and Z values of an XYZ series, on
 * top of the base series data appearance. The setters keep whatever string they are given, so
 * checking that a name matches a real numeric column is left to the code that reads these
 * properties.
 */
using System;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Style;
using System.ComponentModel;
using Infragistics.UltraChart.Resources;
using System.Security.Permissions;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// This class defines the data source for a XYZ series type. 
	/// </summary>
    public class XYZSeriesDataAppearance : SeriesDataAppearance
	{
        /// <summary>
        /// Chains to the other constructor with null, so the base receives no chart component.
        /// </summary>
        public XYZSeriesDataAppearance()
            : this(null)
        {
        }

        /// <summary>
        /// Hands the chart component to the base unchanged.
        /// </summary>
        public XYZSeriesDataAppearance(IChartComponent chartComponent)
            : base(chartComponent)
        {
        }
        
        /// <summary>
        /// Null until set.
        /// </summary>
        string _ValueXColumn;
				/// <summary>
				/// The editor is named by an assembly-qualified string, so it is resolved only when
				/// a design tool edits this property.
				/// </summary>
				[ Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				public string ValueXColumn
				{
					get
					{
						return _ValueXColumn;
					}
					set
					{
						// Any string, including null or empty, is kept without checking.
						_ValueXColumn=value;
					}
				}

				/// <summary>
				/// Null until set, like the X column name.
				/// </summary>
				string _ValueYColumn;
				[ Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				public string ValueYColumn
				{
					get
					{
						return _ValueYColumn;
					}
					set
					{
						_ValueYColumn=value;
					}
				}

				/// <summary>
				/// Null until set, like the X and Y column names.
				/// </summary>
				string _ValueZColumn;
				[ Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
				public string ValueZColumn
				{
					get
					{
						return _ValueZColumn;
					}
					set
					{
						_ValueZColumn=value;
					}
				}
				        
    }
}
