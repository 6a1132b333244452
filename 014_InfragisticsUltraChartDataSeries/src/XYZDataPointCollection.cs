using System;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Collection of XYZDataPoint objects.
	/// </summary>
	public class XYZDataPointCollection : DataPointCollection
	{
		public XYZDataPointCollection() : this(null)
		{
		}

		public XYZDataPointCollection( IChartComponent component ) : base(component)
		{
		}

		/// <summary>
		/// Returns or assigns the data point at the specified position.
		/// </summary>
		public XYZDataPoint this[int index]
		{
			get
			{
				// The "as" cast returns null instead of throwing when the slot holds something
				// that is not an XYZ point.
				return this.List[index] as XYZDataPoint;
			}
			set 
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Adds a data point to the collection.
		/// </summary>
		/// <param name="point"></param>
		public int Add( XYZDataPoint point )
		{
			return this.AddPoint(point);
		}

        protected override DataPointCollection OnClone()
        {
            return Clone();
        }

        public XYZDataPointCollection Clone()
		{
			XYZDataPointCollection dpc = new XYZDataPointCollection();
			for (int i = 0; i < this.Count; i++)
				dpc.Add(((ICloneable)this[i]).Clone() as XYZDataPoint);
			return dpc;
		}

		protected override object OnAddNew()
		{
			// Add returns the index of the new point, which is used to return the instance that
			// was stored.
			return this[Add(new XYZDataPoint())];
		}
	} // end of Data.Series.XYZDataPointCollection
} // end of Infragistics.UltraChart.Data.Series
