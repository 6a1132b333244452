using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A behavior's settings for one column, named by its key.
	/// </summary>
	public class ColumnSetting : ObjectBase, ICollectionObject
	{
		private const string ColumnKeyProp = "CS0";

		private WebDataGrid _grid;
		private ObjectCollection _owner;

		public ColumnSetting()
		{
		}

		public ColumnSetting(WebDataGrid grid)
		{
			_grid = grid;
		}

		[Browsable(false)]
		public WebDataGrid Grid
		{
			get { return _grid ?? (_owner == null ? null : _owner.ControlMain as WebDataGrid); }
		}

		[DefaultValue("")]
		public string ColumnKey
		{
			get { return GetValue(ColumnKeyProp, String.Empty); }
			set { SetValue(ColumnKeyProp, value); }
		}

		public int Index
		{
			get { return _owner == null ? -1 : _owner.IndexOf(this); }
		}

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().Name;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_owner = owner;
			if (((IStateManager)owner).IsTrackingViewState)
				this.TrackViewState();
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			_owner = null;
		}

		void ICollectionObject.SetDirty()
		{
			foreach (string key in this.ViewState.Keys)
				this.ViewState.SetItemDirty(key, true);
		}
	}

	/// <summary>
	/// A column's settings for a behavior that edits its cells.
	/// </summary>
	public class ColumnEditSetting : ColumnSetting
	{
		private const string ReadOnlyProp = "CES0";
		private const string EditorIDProp = "CES1";

		public ColumnEditSetting()
		{
		}

		public ColumnEditSetting(WebDataGrid grid)
			: base(grid)
		{
		}

		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return GetValue(ReadOnlyProp, false); }
			set { SetValue(ReadOnlyProp, value); }
		}

		/// <summary>
		/// The ID of the grid's editor provider that edits the column's cells.
		/// </summary>
		[DefaultValue("")]
		public string EditorID
		{
			get { return GetValue(EditorIDProp, String.Empty); }
			set { SetValue(EditorIDProp, value); }
		}
	}

	/// <summary>
	/// A column's settings for cell editing.
	/// </summary>
	public class EditingColumnSetting : ColumnEditSetting
	{
		public EditingColumnSetting()
		{
		}

		public EditingColumnSetting(WebDataGrid grid)
			: base(grid)
		{
		}
	}

	/// <summary>
	/// A behavior's column settings, found by column key.
	/// </summary>
	public class ColumnSettingCollection : ObjectCollection
	{
		private WebDataGrid _grid;

		public ColumnSettingCollection()
		{
		}

		public ColumnSettingCollection(WebDataGrid grid)
		{
			_grid = grid;
			this.ControlMain = grid;
		}

		public WebDataGrid Grid
		{
			get { return _grid ?? this.ControlMain as WebDataGrid; }
			set { _grid = value; }
		}

		public ColumnSetting this[int index]
		{
			get { return (ColumnSetting)List[index]; }
		}

		public ColumnSetting this[string columnKey]
		{
			get
			{
				foreach (ColumnSetting setting in this)
					if (setting.ColumnKey == columnKey)
						return setting;
				return null;
			}
		}

		public void Add(ColumnSetting item)
		{
			this.InternalAdd(item);
		}

		public bool Contains(ColumnSetting item)
		{
			return this.IndexOf(item) >= 0;
		}

		protected void InternalRemove(ColumnSetting item)
		{
			int index = this.IndexOf(item);
			if (index >= 0)
				this.RemoveAt(index);
		}

	}

	/// <summary>
	/// The column settings of cell editing.
	/// </summary>
	public class EditingColumnSettings : ColumnSettingCollection
	{
		public EditingColumnSettings()
		{
		}

		public EditingColumnSettings(WebDataGrid grid)
			: base(grid)
		{
		}

		public new EditingColumnSetting this[string columnKey]
		{
			get { return base[columnKey] as EditingColumnSetting; }
		}

		public void Add(EditingColumnSetting columnSetting)
		{
			this.InternalAdd(columnSetting);
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new EditingColumnSetting(this.Grid);
		}
	}
}
