using System;
using System.Collections;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Collection of TreeMapDataPoint objects.
	/// </summary>
	public class TreeMapDataPointCollection : DataPointCollection
	{
		/// <summary>
		/// Copies the collection to an array of tree map points.
		/// </summary>
		/// <returns></returns>
		public virtual TreeMapDataPoint[] ToArray()
		{
			// The array is sized from Count before copying, so an empty collection yields an empty
			// array rather than null.
			TreeMapDataPoint[] dps = new TreeMapDataPoint[this.Count];
			this.CopyTo(dps,0);
			return dps;
		}

		/// <summary>
		/// Adds a bunch of data points at once.
		/// </summary>
		/// <param name="points"></param>
		public virtual void AddRange(TreeMapDataPoint[] points)
		{
			// Each point goes through Add, so every point gets the same handling as a single add;
			// a null array throws before any point is added.
			foreach (TreeMapDataPoint dp in points)
				this.Add(dp);
		}

		/// <summary>
		/// Returns true if the collection contains the specified point.
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public virtual bool Contains(TreeMapDataPoint point)
		{
			return this.List.Contains(point);
		}
		public TreeMapDataPointCollection() : this(null)
		{
		}

		public TreeMapDataPointCollection( Infragistics.UltraChart.Resources.IChartComponent chartComponent ) : base(chartComponent)
		{
		}

		/// <summary>
		/// Returns or assigns the data point at the specified position.
		/// </summary>
		public TreeMapDataPoint this[int index]
		{
			get
			{
				// The "as" cast returns null instead of throwing when the slot holds something
				// that is not a tree map point.
				return this.List[index] as TreeMapDataPoint;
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
		public int Add( TreeMapDataPoint point )
		{
			return this.AddPoint(point);
		}

        protected override DataPointCollection OnClone()
        {
            return Clone();
        }

        public TreeMapDataPointCollection Clone()
		{
			// The copy is built without a chart component, so callers must attach one if it needs
			// to redraw.
			TreeMapDataPointCollection dpc = new TreeMapDataPointCollection();
			for (int i = 0; i < this.Count; i++)
				dpc.Add((TreeMapDataPoint)this[i].Clone());
			return dpc;
		}

		protected override object OnAddNew()
		{
			// Add returns the new index, which is used to read back the point just inserted.
			return this[Add(new TreeMapDataPoint())];
		}

		/// <summary>
		/// Sort ascending by SizeValue property.
		/// </summary>
		public virtual void Sort()
		{
			// The sort is not stable, so points with equal SizeValue may change their relative
			// order.
			this.List.Sort(new ValueComparer());
		}

		/// <summary>
		/// Reverses the collection.
		/// </summary>
		public virtual void Reverse()
		{
			this.List.Reverse();
		}

		/// <summary>
		/// Helper class which compares tree map data points based on their size value.
		/// </summary>
		internal class ValueComparer : IComparer
		{
			int IComparer.Compare(Object a, Object b)
			{
				TreeMapDataPoint p1 = a as TreeMapDataPoint;
				TreeMapDataPoint p2 = b as TreeMapDataPoint;
				// Reference equality also covers the case where both arguments are null, so both
				// compare as equal.
				if ((object)p1 == (object)p2)
					return 0;
				if (p1 != null && p2 != null)
					return p1.SizeValue.CompareTo(p2.SizeValue);
				// A null or non-tree-map argument compares as equal to anything, so such entries
				// keep no defined place in the sort.
				return 0;
			}
		}
	} // end of Data.Series.TreeMapDataPointCollection

} // end of Infragistics.UltraChart.Data.Series
