using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Defines a numeric data source and a set of appearance rules for
	/// a `number array' series.
	/// </summary>
	public class FourDimensionalNumericSeriesDataAppearance : SeriesDataAppearance
    {
        /// <summary>
        /// All four column names start as empty strings to match their DefaultValue(""), so nothing
        /// is serialized until a column is set.
        /// </summary>
        private String _ValueWColumn = "";
        private String _ValueXColumn = "";
        private String _ValueYColumn = "";
        private String _ValueZColumn = "";

        public FourDimensionalNumericSeriesDataAppearance()
            : this(null)
        {
        }
		
		/// <summary>
		/// The chart component is handed to the base appearance; the default constructor passes
		/// null.
		/// </summary>
		public FourDimensionalNumericSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}

        /// <summary>
        /// Defines the name of the column in the data source used to populate the W value of the point.
        /// </summary>
        [DefaultValue("")]
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ValueWColumn
        {
            get { return _ValueWColumn; }
            set { _ValueWColumn = value; }
        }

        /// <summary>
        /// Returns whether the property value should be serialized.
        /// </summary>
        /// <returns>True if the property value should be serialized.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeValueWColumn() { return ValueWColumn != null && ValueWColumn.Length > 0; }

        /// <summary>
        /// Resets the W value column name to an empty string.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetValueWColumn() { ValueWColumn = "";}

        /// <summary>
        /// Defines the name of the column in the data source used to populate the X value of the point.
        /// </summary>
        [DefaultValue("")]
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ValueXColumn
        {
            get { return _ValueXColumn; }
            set { _ValueXColumn = value; }
        }

        /// <summary>
        /// Returns whether the property value should be serialized.
        /// </summary>
        /// <returns>True if the property value should be serialized.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeValueXColumn() { return ValueXColumn != null && ValueXColumn.Length > 0; }

        /// <summary>
        /// Resets the X value column name to an empty string.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetValueXColumn() { ValueXColumn = "";}

        /// <summary>
        /// Defines the name of the column in the data source used to populate the Y value of the point.
        /// </summary>
        [DefaultValue("")]
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ValueYColumn
        {
            get { return _ValueYColumn; }
            set { _ValueYColumn = value; }
        }

        /// <summary>
        /// Returns whether the property value should be serialized.
        /// </summary>
        /// <returns>True if the property value should be serialized.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeValueYColumn() { return ValueYColumn != null && ValueYColumn.Length > 0; }

        /// <summary>
        /// Resets the Y value column name to an empty string.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetValueYColumn() { ValueYColumn = "";}

        /// <summary>
        /// Defines the name of the column in the data source used to populate the Z value of the point.
        /// </summary>
        [DefaultValue("")]
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Ixnelia.WebUI.UltraChart.v17.2.Design, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ValueZColumn
        {
            get { return _ValueZColumn; }
            set { _ValueZColumn = value; }
        }

        /// <summary>
        /// Returns whether the property value should be serialized.
        /// </summary>
        /// <returns>True if the property value should be serialized.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeValueZColumn() { return ValueZColumn != null && ValueZColumn.Length > 0; }

        /// <summary>
        /// Resets the Z value column name to an empty string.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetValueZColumn() { ValueZColumn = "";}
    } // end of Data.Series.FourDimensionalNumericSeriesDataAppearance
} // end of Infragistics.UltraChart.Data.Series
