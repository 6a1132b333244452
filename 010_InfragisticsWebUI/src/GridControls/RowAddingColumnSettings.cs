using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Represents a collection of <see cref="RowAddingColumnSetting"/> objects. 
	/// <see cref="RowAddingColumnSettings"/> are different from the <see cref="ColumnSettingCollection"/> 
	///	since its items specify the default values used for new rows.
	///	</summary>
	public class RowAddingColumnSettings : ColumnSettingCollection
	{
		/// <summary>
		/// Creates a new instance of the <see cref="RowAddingColumnSettings"/> class.
		/// </summary>
		/// <param name="grid"></param>
		public RowAddingColumnSettings(WebDataGrid grid) : base(grid) { }

		/// <summary>
		/// Creates a new instance of the <see cref="RowAddingColumnSettings"/> class.
		/// </summary>
		public RowAddingColumnSettings() { }

		#region ICollection<RowAddingColumnSetting> Members

		/// <summary>
		/// Adds an item to the end of the collection.
		/// </summary>
		/// <param name="columnSetting"></param>
		public void Add(RowAddingColumnSetting columnSetting)
		{
			// Only Add marks the collection dirty, and only while view state is tracked.
			InternalAdd(columnSetting);

			if (((System.Web.UI.IStateManager)this).IsTrackingViewState)
			{
				SetDirty();
			}
		}

		#endregion

		#region IList<RowAddingColumnSetting> Members
		/// <summary>
		/// Returns the index of the item in the collection.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public int IndexOf(RowAddingColumnSetting item)
		{
			return base.IndexOf(item);
		}

		/// <summary>
		/// Inserts an item at the given index.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="item"></param>
		public void Insert(int index, RowAddingColumnSetting item)
		{
			base.InternalInsert(index, item);
		}

		#endregion

		#region ICollection<RowAddingColumnSetting> Members
		/// <summary>
		/// Indicates whether the collection contains the item.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public bool Contains(RowAddingColumnSetting item)
		{
			return base.Contains(item);
		}

		/// <summary>
		/// Removes the item from the collection.
		/// </summary>
		/// <param name="item"></param>
		public void Remove(RowAddingColumnSetting item)
		{
			base.InternalRemove(item);
		}
		#endregion

		#region IList<RowAddingColumnSetting> Members
		/// <summary>
		/// Gets or sets the item at the given index.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public new RowAddingColumnSetting this[int index]
		{
			get
			{
				// The cast throws if a slot holds something other than a RowAddingColumnSetting.
				return (RowAddingColumnSetting)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Gets the item for the given column key.
		/// </summary>
		/// <param name="columnKey"></param>
		/// <returns></returns>
		public new RowAddingColumnSetting this[string columnKey]
		{
			get
			{
				// Returns null when the key is missing or the item is of another type.
				return base[columnKey] as RowAddingColumnSetting;
			}
		}
		#endregion

		#region Protected

		/// <summary>
		/// Creates a new <see cref="RowAddingColumnSetting"/>.
		/// </summary>
		/// <returns></returns>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			// objectType is ignored, and every item created is a RowAddingColumnSetting bound to
			// this grid.
			return new RowAddingColumnSetting(this.Grid);
		}

		#endregion // Protected
	}
}
