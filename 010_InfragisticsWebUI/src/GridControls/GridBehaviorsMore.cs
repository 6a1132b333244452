using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// What a click on a cell selects.
	/// </summary>
	public enum CellClickAction
	{
		Cell,
		Row,
		Column
	}

	/// <summary>
	/// How many objects the user may select.
	/// </summary>
	public enum SelectType
	{
		None,
		Single,
		Multiple
	}

	/// <summary>
	/// Selects rows; the client posts the keys of the selected rows, and a change raises the
	/// grid's RowSelectionChanged.
	/// </summary>
	public class Selection : GridBehavior
	{
		internal const string BehaviorName = "Selection";

		private List<GridRecord> _selectedRows = new List<GridRecord>();
		private object[] _posted;
		private SelectionAutoPostBackFlags _autoPostBackFlags;

		public override string Name
		{
			get { return BehaviorName; }
		}

		public SelectionAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new SelectionAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		[DefaultValue(CellClickAction.Cell)]
		public CellClickAction CellClickAction
		{
			get { return (CellClickAction)this.GetValue("CellClickAction", (object)CellClickAction.Cell); }
			set { this.SetValue("CellClickAction", value); }
		}

		[DefaultValue(SelectType.Multiple)]
		public SelectType RowSelectType
		{
			get { return (SelectType)this.GetValue("RowSelectType", (object)SelectType.Multiple); }
			set { this.SetValue("RowSelectType", value); }
		}

		[Browsable(false)]
		public List<GridRecord> SelectedRows
		{
			get { return _selectedRows; }
		}

		/// <summary>
		/// The keys of the rows that the client has selected.
		/// </summary>
		protected override void LoadClientCollections(object[] data)
		{
			_posted = data;
		}

		internal void ProcessPostedSelection()
		{
			object[] posted = _posted;
			_posted = null;
			if (posted == null)
				return;
			List<GridRecord> previous = new List<GridRecord>(_selectedRows);
			List<GridRecord> current = new List<GridRecord>();
			foreach (object key in posted)
			{
				GridRecord row = this.Grid.Rows.FromKey(key as object[]);
				if (row != null && !current.Contains(row))
					current.Add(row);
			}
			_selectedRows = current;
			if (previous.Count != current.Count || !previous.TrueForAll(current.Contains))
				this.Grid.OnRowSelectionChanged(new SelectedRowEventArgs(previous, current));
		}
	}

	/// <summary>
	/// Moves columns; the client posts the moved column's key and its new place, and the grid
	/// raises ColumnMoved.
	/// </summary>
	public class ColumnMoving : GridBehavior
	{
		internal const string BehaviorName = "ColumnMoving";

		private object[] _posted;

		public override string Name
		{
			get { return BehaviorName; }
		}

		/// <summary>
		/// [columnKey, newVisibleIndex]
		/// </summary>
		protected override void LoadClientCollections(object[] data)
		{
			_posted = data;
		}

		internal void ProcessPostedMove()
		{
			object[] posted = _posted;
			_posted = null;
			if (posted == null || posted.Length < 2)
				return;
			ControlDataField field = this.Grid.Fields.FromKey(posted[0] as string);
			if (field == null)
				return;
			List<ControlDataField> order = GetVisibleOrder(this.Grid);
			int previous = order.IndexOf(field);
			order.Remove(field);
			order.Insert(Math.Min(Convert.ToInt32(posted[1], CultureInfo.InvariantCulture), order.Count), field);
			SetVisibleOrder(this.Grid, order);
			this.Grid.OnColumnMoved(new ColumnMovingEventArgs(field, previous));
		}

		/// <summary>
		/// The grid's fields in the order they are shown.
		/// </summary>
		internal static List<ControlDataField> GetVisibleOrder(WebDataGrid grid)
		{
			List<ControlDataField> order = new List<ControlDataField>();
			VisibleItemsEnumerator enumerator = ((IVisibleItemsEnumerable)grid.Fields).GetEnumerator();
			while (enumerator.MoveNext())
				order.Add((ControlDataField)enumerator.Current);
			return order;
		}

		/// <summary>
		/// Shows the fields, and the columns they copy, in the order given.
		/// </summary>
		internal static void SetVisibleOrder(WebDataGrid grid, List<ControlDataField> order)
		{
			for (int i = 0; i < order.Count; i++)
			{
				order[i].VisibleIndex = i;
				ControlDataField column = grid.Columns.FromKey(order[i].Key);
				if (column != null)
					column.VisibleIndex = i;
			}
		}
	}

	/// <summary>
	/// Sorts the rows by the columns that the client posts, the first foremost; the sorted
	/// columns are kept across postbacks, and each posted column raises ColumnSorted.
	/// </summary>
	public class Sorting : GridBehavior
	{
		internal const string BehaviorName = "Sorting";

		private const string SortedKeysProp = "SO0";
		private const string SortedDirectionsProp = "SO1";

		private object[] _posted;

		public override string Name
		{
			get { return BehaviorName; }
		}

		/// <summary>
		/// Each entry is [columnKey, direction], the direction a SortDirection value.
		/// </summary>
		protected override void LoadClientCollections(object[] data)
		{
			_posted = data;
		}

		internal void ProcessPostedSort()
		{
			object[] posted = _posted;
			_posted = null;
			if (posted == null)
				return;
			List<string> keys = new List<string>();
			List<int> directions = new List<int>();
			List<SortingEventArgs> sorted = new List<SortingEventArgs>();
			foreach (object entry in posted)
			{
				object[] column = entry as object[];
				GridField field = column == null || column.Length < 2 ? null : this.Grid.Fields.FromKey(column[0] as string) as GridField;
				if (field == null)
					continue;
				SortDirection direction = (SortDirection)Convert.ToInt32(column[1], CultureInfo.InvariantCulture);
				if (direction != SortDirection.None)
				{
					keys.Add(field.Key);
					directions.Add((int)direction);
				}
				sorted.Add(new SortingEventArgs(field, direction));
			}
			this.SetValue(SortedKeysProp, keys.ToArray());
			this.SetValue(SortedDirectionsProp, directions.ToArray());
			this.Grid.RequiresDataBindingInternal = true;
			foreach (SortingEventArgs e in sorted)
				this.Grid.OnColumnSorted(e);
		}

		/// <summary>
		/// Puts the records in the order of the sorted columns; records that compare equal keep
		/// their order.
		/// </summary>
		internal void Sort(DataRecordCollection records)
		{
			string[] keys = (string[])this.GetValue(SortedKeysProp, new string[0]);
			int[] directions = (int[])this.GetValue(SortedDirectionsProp, new int[0]);
			if (keys.Length == 0)
				return;
			IEnumerable<DataRecord> ordered = new List<DataRecord>(records);
			for (int i = keys.Length - 1; i >= 0; i--)
			{
				string name = this.Grid.DataBot.FieldName(keys[i]);
				int sign = (SortDirection)directions[i] == SortDirection.Descending ? -1 : 1;
				ordered = ordered.OrderBy(record => record[name], Comparer<object>.Create((x, y) => sign * DataBot.Compare(x, y)));
			}
			List<DataRecord> result = ordered.ToList();
			records.Clear();
			foreach (DataRecord record in result)
				records.Add(record);
		}
	}

	/// <summary>
	/// Shows the rows a page at a time, with a pager row of the page numbers; the client posts
	/// the index of the page to show, and a change raises PageIndexChanged.
	/// </summary>
	public class Paging : GridBehavior
	{
		internal const string BehaviorName = "Paging";

		private object[] _posted;

		[DefaultValue(0)]
		public int PageIndex
		{
			get { return GetValue("PG0", 0); }
			set { SetValue("PG0", value); }
		}

		[DefaultValue(10)]
		public int PageSize
		{
			get { return GetValue("PG1", 10); }
			set { SetValue("PG1", value); }
		}

		/// <summary>
		/// The number of pages that the bound rows fill.
		/// </summary>
		[Browsable(false)]
		public int PageCount { get; private set; }

		public override string Name
		{
			get { return BehaviorName; }
		}

		/// <summary>
		/// The posted page index.
		/// </summary>
		protected override void LoadClientCollections(object[] data)
		{
			_posted = data;
		}

		internal void ProcessPostedPage()
		{
			object[] posted = _posted;
			_posted = null;
			if (posted == null || posted.Length == 0)
				return;
			int previous = this.PageIndex;
			int index = Convert.ToInt32(posted[0], CultureInfo.InvariantCulture);
			if (index == previous)
				return;
			this.PageIndex = index;
			this.Grid.RequiresDataBindingInternal = true;
			this.Grid.OnPageIndexChanged(new PagingEventArgs(previous, index));
		}

		/// <summary>
		/// Counts the pages of the grid's rows and keeps only the rows of the current page.
		/// </summary>
		internal void ApplyPaging()
		{
			GridRecordCollection rows = this.Grid.Rows;
			this.PageCount = (rows.Count + this.PageSize - 1) / this.PageSize;
			int first = this.PageIndex * this.PageSize;
			for (int i = rows.Count - 1; i >= 0; i--)
				if (i < first || i >= first + this.PageSize)
					rows.RemoveAt(i);
		}
	}

	/// <summary>
	/// Lets the user resize columns; the client posts the new widths, which the columns take
	/// before the grid raises ColumnResized.
	/// </summary>
	public class ColumnResizing : GridBehavior
	{
		internal const string BehaviorName = "ColumnResizing";

		private object[] _posted;

		public override string Name
		{
			get { return BehaviorName; }
		}

		/// <summary>
		/// Each entry is [columnKey, width].
		/// </summary>
		protected override void LoadClientCollections(object[] data)
		{
			_posted = data;
		}

		internal void ProcessPostedWidths()
		{
			object[] posted = _posted;
			_posted = null;
			if (posted == null)
				return;
			List<GridField> resized = new List<GridField>();
			List<Unit> previousWidths = new List<Unit>();
			foreach (object entry in posted)
			{
				object[] width = entry as object[];
				GridField field = width == null || width.Length < 2 ? null : this.Grid.Fields.FromKey(width[0] as string) as GridField;
				if (field == null)
					continue;
				resized.Add(field);
				previousWidths.Add(field.Width);
				field.Width = Unit.Parse(Convert.ToString(width[1], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
				GridField column = this.Grid.Columns.FromKey(field.Key) as GridField;
				if (column != null)
					column.Width = field.Width;
			}
			if (resized.Count > 0)
				this.Grid.OnColumnResized(new ColumnResizingEventArgs(resized[0], resized.ToArray(), previousWidths.ToArray()));
		}
	}

	/// <summary>
	/// How a column filter compares a cell's value with its own.
	/// </summary>
	public enum FilterCondition
	{
		Equals,
		DoesNotEqual,
		Contains,
		StartsWith,
		GreaterThan,
		LessThan
	}

	/// <summary>
	/// The filter of one column: the rows whose value meets the condition stay.
	/// </summary>
	public class ColumnFilter
	{
		private string _columnKey;
		private FilterCondition _condition;
		private object _value;

		public ColumnFilter(string columnKey, FilterCondition condition, object value)
		{
			_columnKey = columnKey;
			_condition = condition;
			_value = value;
		}

		/// <summary>
		/// A filter of the grid whose column is still to be chosen.
		/// </summary>
		public ColumnFilter(WebDataGrid grid)
			: this(string.Empty, FilterCondition.Equals, null)
		{
		}

		public string ColumnKey
		{
			get { return _columnKey; }
			set { _columnKey = value; }
		}

		public FilterCondition Condition
		{
			get { return _condition; }
			set { _condition = value; }
		}

		public object Value
		{
			get { return _value; }
		}

		/// <summary>
		/// Whether the value meets the filter; text conditions compare text, ignoring case.
		/// </summary>
		public bool Matches(object value)
		{
			string text = value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
			string filterText = Convert.ToString(_value, CultureInfo.InvariantCulture) ?? string.Empty;
			switch (_condition)
			{
				case FilterCondition.Contains:
					return text.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) >= 0;
				case FilterCondition.StartsWith:
					return text.StartsWith(filterText, StringComparison.OrdinalIgnoreCase);
				case FilterCondition.DoesNotEqual:
					return DataBot.Compare(value, _value) != 0;
				case FilterCondition.GreaterThan:
					return DataBot.Compare(value, _value) > 0;
				case FilterCondition.LessThan:
					return DataBot.Compare(value, _value) < 0;
				default:
					return DataBot.Compare(value, _value) == 0;
			}
		}
	}

	/// <summary>
	/// The filters of the grid's columns.
	/// </summary>
	public class ColumnFilters : List<ColumnFilter>
	{
		/// <summary>
		/// The grid whose columns the filters filter.
		/// </summary>
		public WebDataGrid Grid { get; set; }

		/// <summary>
		/// The band of a hierarchical grid whose columns the filters filter.
		/// </summary>
		public IBand Band { get; set; }
	}

	/// <summary>
	/// Filters the rows by the columns' filters that the client posts: DataFiltering may cancel,
	/// then the rows that do not match are dropped and DataFiltered follows.
	/// </summary>
	public class Filtering : GridBehavior
	{
		internal const string BehaviorName = "Filtering";

		private ColumnFilters _columnFilters = new ColumnFilters();
		private object[] _posted;

		public override string Name
		{
			get { return BehaviorName; }
		}

		[Editor("Infragistics.Web.UI.Design.ColumnFilterItemCollectionTypeEditor," + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
		public ColumnFilters ColumnFilters
		{
			get { return _columnFilters; }
		}

		/// <summary>
		/// Each entry is [columnKey, condition, value].
		/// </summary>
		protected override void LoadClientCollections(object[] data)
		{
			_posted = data;
		}

		internal void ProcessPostedFilters()
		{
			object[] posted = _posted;
			_posted = null;
			if (posted == null)
				return;
			ColumnFilters filters = new ColumnFilters();
			foreach (object entry in posted)
			{
				object[] filter = entry as object[];
				if (filter != null && filter.Length > 2)
					filters.Add(new ColumnFilter((string)filter[0], (FilterCondition)Enum.Parse(typeof(FilterCondition), Convert.ToString(filter[1], CultureInfo.InvariantCulture)), filter[2]));
			}
			FilteringEventArgs e = new FilteringEventArgs(filters);
			this.Grid.OnDataFiltering(e);
			if (e.Cancel)
				return;
			_columnFilters = filters;
			this.ApplyFilters();
			if (this.Grid.Behaviors.Paging != null)
				this.Grid.RequiresDataBindingInternal = true;
			this.Grid.OnDataFiltered(new FilteredEventArgs(filters));
		}

		/// <summary>
		/// Drops the rows that a filter does not match.
		/// </summary>
		internal void ApplyFilters()
		{
			WebDataGrid grid = this.Grid;
			if (_columnFilters.Count == 0)
				return;
			DataSourceAdapter adapter = grid.GetDataView().DataAdapter;
			for (int i = grid.Rows.Count - 1; i >= 0; i--)
			{
				GridRecord row = grid.Rows[i];
				foreach (ColumnFilter filter in _columnFilters)
				{
					ControlDataField field = grid.Fields.FromKey(filter.ColumnKey);
					if (field != null && !filter.Matches(row.Items[field.Index].Value))
					{
						grid.Rows.RemoveAt(i);
						if (adapter.EnableSummariesFilter)
							adapter.Records.Remove(adapter.Records.FirstOrDefault(record => record.DataItem == row.DataItem));
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// The columns' summaries.
	/// </summary>
	public class ColumnSummaryInfoCollection : ObjectCollection
	{
		private WebDataGrid _grid;

		public ColumnSummaryInfoCollection()
		{
		}

		public ColumnSummaryInfoCollection(WebDataGrid grid)
		{
			_grid = grid;
		}

		public WebDataGrid Grid
		{
			get { return _grid; }
			set { _grid = value; }
		}

		/// <summary>
		/// The band of a hierarchical grid whose columns the summaries are of.
		/// </summary>
		public IBand Band { get; set; }

		/// <summary>
		/// The most summaries that one column has.
		/// </summary>
		public int GetMaxSummaryCount()
		{
			int max = 0;
			foreach (ColumnSummaryInfo info in this)
				max = Math.Max(max, info.Summaries.Count);
			return max;
		}

		/// <summary>
		/// The rows of summaries that the footer needs: one for each summary of the fullest column.
		/// </summary>
		public int GetMaxSummaryRows()
		{
			return this.GetMaxSummaryCount();
		}

		public int GetMaxSummaryNumberVisible()
		{
			return this.GetMaxSummaryCount();
		}

		/// <summary>
		/// Whether some column has a summary in the row of the index.
		/// </summary>
		public bool IsVisibleRow(int index)
		{
			return index < this.GetMaxSummaryCount();
		}

		/// <summary>
		/// The column's summary in the row of the index, or null.
		/// </summary>
		public Summary GetSummaryByOrder(string columnKey, int index)
		{
			ColumnSummaryInfo info = this[columnKey];
			return info == null || index >= info.Summaries.Count ? null : info.Summaries[index];
		}

		public ColumnSummaryInfo this[int index]
		{
			get { return (ColumnSummaryInfo)((IList)this)[index]; }
		}

		public ColumnSummaryInfo this[string columnKey]
		{
			get
			{
				foreach (ColumnSummaryInfo info in this)
					if (info.ColumnKey == columnKey)
						return info;
				return null;
			}
		}

		public int Add(ColumnSummaryInfo info)
		{
			return this.InternalAdd(info);
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new ColumnSummaryInfo();
		}
	}

	/// <summary>
	/// What a summary computes over a column.
	/// </summary>
	public enum SummaryType
	{
		Count,
		Min,
		Max,
		Sum,
		Average,
		Custom
	}

	/// <summary>
	/// The summaries of one column.
	/// </summary>
	public class ColumnSummaryInfo : ObjectBase, ICollectionObject
	{
		private const string ColumnKeyProp = "CSI0";

		private Summaries _summaries;
		private ObjectCollection _ownerCollection;

		[DefaultValue("")]
		public string ColumnKey
		{
			get { return GetValue(ColumnKeyProp, string.Empty); }
			set { SetValue(ColumnKeyProp, value); }
		}

		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		[Editor("Infragistics.Web.UI.Design.SummaryItemCollectionTypeEditor," + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
		public Summaries Summaries
		{
			get
			{
				if (_summaries == null)
					_summaries = new Summaries();
				return _summaries;
			}
		}

		public ColumnSummaryInfoCollection OwnerCollection
		{
			get { return _ownerCollection as ColumnSummaryInfoCollection; }
		}

		public int Index
		{
			get { return _ownerCollection == null ? -1 : _ownerCollection.IndexOf(this); }
		}

		string ICollectionObject.GetObjectType()
		{
			return "ColumnSummaryInfo";
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_ownerCollection = owner;
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			_ownerCollection = null;
		}

		void ICollectionObject.SetDirty()
		{
			foreach (string key in this.ViewState.Keys)
				this.ViewState.SetItemDirty(key, true);
		}

		/// <summary>
		/// The column's key and its summaries, so that they stay over postbacks.
		/// </summary>
		protected override object SaveViewState()
		{
			return new System.Web.UI.Pair(base.SaveViewState(), ((System.Web.UI.IStateManager)this.Summaries).SaveViewState());
		}

		protected override void LoadViewState(object savedState)
		{
			System.Web.UI.Pair state = (System.Web.UI.Pair)savedState;
			base.LoadViewState(state.First);
			((System.Web.UI.IStateManager)this.Summaries).LoadViewState(state.Second);
		}
	}
}
