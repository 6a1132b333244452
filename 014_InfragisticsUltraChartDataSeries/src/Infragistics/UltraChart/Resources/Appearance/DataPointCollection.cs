/*
 * Stores data points in an untyped ArrayList tied to an owning chart. Each add, remove or
 * SetNoUpdate call goes through Invalidate, which drops the chart's layer cache unless updates are
 * held off or no chart is attached. The generic subclass adds a typed indexer and Add method. Its
 * Clone copies each point into a collection with no chart, and ICloneable.Clone reaches that clone
 * through OnClone.
 */
using System;
using System.Collections;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The base of the data point collections: each change redraws the chart unless updates are
	/// held off.
	/// </summary>
	public abstract class DataPointCollection : IProvideDataPoints, IProvideChartComponent, ICloneable
	{
		/// <summary>
		/// Points are stored untyped; the generic indexer casts them back with "as".
		/// </summary>
		private readonly ArrayList list = new ArrayList();
		private IChartComponent chartComponent;
		private bool noUpdate;

		protected DataPointCollection(IChartComponent chartComponent)
		{
			this.chartComponent = chartComponent;
		}

		public IChartComponent ChartComponent
		{
			get { return this.chartComponent; }
			// A chart can be attached after construction; while it is null, changes redraw
			// nothing.
			set { this.chartComponent = value; }
		}

		protected ArrayList List { get { return this.list; } }

		public int Count { get { return this.list.Count; } }

		object IProvideDataPoints.this[int index] { get { return this.list[index]; } }

		protected int AddPoint(DataPointBase point)
		{
			// ArrayList.Add returns the new point's index, which equals Count before the add.
			int index = this.list.Add(point);
			this.Invalidate();
			return index;
		}

		public void Remove(DataPointBase point)
		{
			// Removes the first point that Equals the argument; if none matches, nothing is
			// removed but Invalidate still runs.
			this.list.Remove(point);
			this.Invalidate();
		}

		public void CopyTo(Array array, int index)
		{
			this.list.CopyTo(array, index);
		}

		/// <summary>
		/// Holds off redrawing while noUpdate is true; setting it back to false redraws once.
		/// </summary>
		public void SetNoUpdate(bool noUpdate)
		{
			this.noUpdate = noUpdate;
			// When noUpdate is true this call does nothing, because Invalidate checks the flag;
			// setting it to false invalidates at once.
			this.Invalidate();
		}

		object ICloneable.Clone()
		{
			return this.OnClone();
		}

		protected abstract DataPointCollection OnClone();

		protected abstract object OnAddNew();

		private void Invalidate()
		{
			if (!this.noUpdate && this.chartComponent != null)
				this.chartComponent.Invalidate(CacheLevel.LayerLevelCache);
		}
	}

	/// <summary>
	/// A collection of data points of one type.
	/// </summary>
	public class DataPointCollection<T> : DataPointCollection where T : DataPointBase, new()
	{
		public DataPointCollection(IChartComponent chartComponent) : base(chartComponent)
		{
		}

		/// <summary>
		/// A stored item that is not a T comes back as null; an index out of range throws.
		/// </summary>
		public T this[int index] { get { return this.List[index] as T; } }

		public int Add(T point)
		{
			return this.AddPoint(point);
		}

		protected override DataPointCollection OnClone()
		{
			return this.Clone();
		}

		public DataPointCollection<T> Clone()
		{
			// The copy has no chart, so the adds below trigger no redraw and the copy stays
			// detached from the chart.
			DataPointCollection<T> dpc = new DataPointCollection<T>(null);
			for (int i = 0; i < this.Count; i++)
				dpc.Add((T)this[i].Clone());
			return dpc;
		}

		protected override object OnAddNew()
		{
			// Add returns the index, and the indexer then returns the point just created.
			return this[this.Add(new T())];
		}
	}
}
