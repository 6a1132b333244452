using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Collection of XYDataPoint objects.
	/// </summary>
	public class XYDataPointCollection : DataPointCollection
	{
		public XYDataPointCollection() : this(null)
		{
		}

		public XYDataPointCollection( IChartComponent component ) : base(component)
		{
		}

		/// <summary>
		/// Returns or assigns the data point at the specified position.
		/// </summary>
		public XYDataPoint this[int index]
		{
			get
			{
				// The "as" cast returns null instead of throwing when the slot holds something
				// that is not an XY point.
				return this.List[index] as XYDataPoint;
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
		public int Add( XYDataPoint point )
		{
			return this.AddPoint(point);
		}

        protected override DataPointCollection OnClone()
        {
            return Clone();
        }

        public XYDataPointCollection Clone()
		{
			// The copy has no chart component; each point is cloned, so the two collections share
			// no point instances.
			XYDataPointCollection dpc = new XYDataPointCollection();
			for (int i = 0; i < this.Count; i++)
				dpc.Add((XYDataPoint)this[i].Clone());
			return dpc;
		}

		protected override object OnAddNew()
		{
			// Add returns the index of the new point, which is used to return the instance that
			// was stored.
			return this[Add(new XYDataPoint())];
		}
	} // end of Data.Series.XYDataPointCollection

} // end of Infragistics.UltraChart.Data.Series
