using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A flat grid that shows one level of a hierarchical grid: the root rows (its GridView), or
	/// the child rows of one row (a row island). It takes its settings from its band, and each of
	/// its rows holds a row island for each child band.
	/// </summary>
	public class ContainerGrid : WebDataGrid, IPostBackDataHandler, IStateManager
	{
		internal static readonly object EventActiveGroupedRowChangedID = new object();

		private WebHierarchicalDataGrid _owner;
		private ContainerGridRecord _parentRow;
		private IBand _band;
		private int _level;
		private GroupedRecordCollection _groupedRows;
		private bool _requireRecordsClear;

		public ContainerGrid()
		{
		}

		/// <summary>
		/// The grid of the hierarchical grid's root rows has the hierarchical grid's behaviors at run
		/// time (in the designer they stay the hierarchical grid's alone, as its editors take them);
		/// a row island has copies of its band's.
		/// </summary>
		public ContainerGrid(WebHierarchicalDataGrid owner, ContainerGridRecord parentRow, IBand band)
		{
			_owner = owner;
			_parentRow = parentRow;
			_band = band;
			if (owner != null && parentRow == null && (owner.Site == null || !owner.Site.DesignMode))
				this.BehaviorsInternal = owner.Behaviors;
			else if (band != null && band.BandHasBehaviors)
				CopyBehaviors(band.Behaviors, this.Behaviors);
		}

		private static void CopyBehaviors(GridBehaviorCollection behaviors, GridBehaviorCollection copies)
		{
			foreach (GridBehavior behavior in behaviors)
			{
				GridBehavior copy = (GridBehavior)behavior.Clone();
				copies.Add(copy);
				if (behavior is EditingCore)
					CopyBehaviors(((EditingCore)behavior).Behaviors, ((EditingCore)copy).Behaviors);
			}
		}

		#region Properties

		/// <summary>
		/// The hierarchical grid that the grid belongs to.
		/// </summary>
		public WebHierarchicalDataGrid Owner
		{
			get { return _owner; }
		}

		/// <summary>
		/// The row whose child rows the grid shows; null for the root rows.
		/// </summary>
		public ContainerGridRecord ParentRow
		{
			get { return _parentRow; }
		}

		/// <summary>
		/// The band whose settings the grid takes.
		/// </summary>
		public IBand Band
		{
			get { return _band; }
			set { _band = value; }
		}

		public int Level
		{
			get { return _level; }
			set { _level = value; }
		}

		public new ContainerGridRecordCollection Rows
		{
			get { return (ContainerGridRecordCollection)base.Rows; }
		}

		public override string DataMember
		{
			get { return _band != null && _band != (IBand)_owner ? _band.DataMember : base.DataMember; }
			set { base.DataMember = value; }
		}

		public override string DataKeyFields
		{
			get { return _band != null ? _band.DataKeyFields : base.DataKeyFields; }
			set { base.DataKeyFields = value; }
		}

		/// <summary>
		/// The hierarchical grid, whose styles the grid's parts take.
		/// </summary>
		public WebHierarchicalDataGrid MainGrid
		{
			get { return _owner; }
		}

		public string ExpansionColumnCss
		{
			get { return _owner == null ? string.Empty : _owner.ExpansionColumnCss; }
		}

		public bool IsSelfReference
		{
			get { return _band != null && _band.IsSelfReference; }
		}

		public BandCollection Bands
		{
			get { return _band == null ? null : _band.Bands; }
		}

		public GroupedRecordCollection GroupedRows
		{
			get
			{
				if (_groupedRows == null)
					_groupedRows = new GroupedRecordCollection { Owner = this };
				return _groupedRows;
			}
		}

		public bool HasGroupedRows
		{
			get { return _groupedRows != null && _groupedRows.Count > 0; }
		}

		protected override GridRecordCollection CreateRows()
		{
			return new ContainerGridRecordCollection();
		}

		public bool HasHeaderLayout
		{
			get { return false; }
		}

		public int HeaderLevels
		{
			get { return 1; }
		}

		/// <summary>
		/// The width, in pixels, of the cell that indents grouped rows.
		/// </summary>
		public int GroupByExpansionTDWith
		{
			get { return 20; }
		}

		public ContainerGridClientEvents ClientEvents
		{
			get { return (ContainerGridClientEvents)this.GetClientEventsObject(); }
		}

		internal bool HasEditorProviders
		{
			get { return this.EditorProviders.Count > 0; }
		}

		internal bool RequireRecordsClear
		{
			get { return _requireRecordsClear; }
			set { _requireRecordsClear = value; }
		}

		protected override FieldCollection SourceColumns
		{
			get { return _band != null && _band.HasColumns ? _band.Columns : base.SourceColumns; }
		}

		protected override bool GenerateColumns
		{
			get { return _band != null ? _band.AutoGenerateColumns : base.GenerateColumns; }
		}

		/// <summary>
		/// A row island raises its behaviors' events through the hierarchical grid's events, which
		/// the grid of the root rows holds.
		/// </summary>
		internal override System.ComponentModel.EventHandlerList GridEvents
		{
			get { return _owner != null && _parentRow != null ? _owner.GridView.GridEvents : base.GridEvents; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Hands the grid's behaviors their posted entries, { behavior: data }, and applies them
		/// as the grid's own posted state is applied.
		/// </summary>
		internal void LoadBehaviorsState(object state, bool apply)
		{
			((GridBot)this.RunBot).LoadBehaviorsState(state);
			if (apply)
				this.RaisePostDataChangedEvent();
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new ContainerGridClientEvents(this, false);
		}

		/// <summary>
		/// The view of the grid's rows: a row island's are the child rows of its parent row
		/// through the data's relation; the others come from the hierarchical grid's data source.
		/// </summary>
		protected override DataSourceObjectView CreateDataView()
		{
			if (_owner == null)
				return base.CreateDataView();
			DataRowView parent = _parentRow == null ? null : _parentRow.DataItem as DataRowView;
			if (parent != null)
			{
				foreach (DataRelation relation in parent.Row.Table.ChildRelations)
				{
					if (relation.ChildTable.TableName == this.DataMember)
						return (DataSourceObjectView)new DataSourceObject(parent.CreateChildView(relation), string.Empty, this.DataKeyFields).GetView();
				}
			}
			return _owner.GetDataView(this.DataMember, this, true);
		}

		/// <summary>
		/// Binds the rows, then gives each row a row island for each child band, bound to its
		/// child rows and expanded down to the hierarchical grid's InitialExpandDepth; rows that
		/// were expanded before a rebinding stay expanded.
		/// </summary>
		public override void DataBind()
		{
			List<string> expanded = new List<string>();
			this.VisitExpandedRows(new List<object>(), expanded, false);
			_requireRecordsClear = false;
			foreach (ContainerGridRecord row in this.Rows)
				foreach (ContainerGrid island in row.RowIslands)
					this.Controls.Remove(island);
			base.DataBind();
			if (_owner == null || _band == null || !_band.HasBands)
				return;
			foreach (ContainerGridRecord row in this.Rows)
			{
				foreach (IBand childBand in _band.Bands)
				{
					ContainerGrid island = new ContainerGrid(_owner, row, childBand);
					island.Level = _level + 1;
					island.ID = "ci_" + row.Index + "_" + childBand.Key;
					row.RowIslands.Add(island);
					this.Controls.Add(island);
					_owner.OnRowIslandCreated(new RowIslandEventArgs(island));
					_owner.OnRowIslandDataBinding(new RowIslandEventArgs(island));
					island.DataBind();
					_owner.OnRowIslandDataBound(new RowIslandEventArgs(island));
				}
				row.Expanded = _owner.InitialExpandDepth > _level;
			}
			if (expanded.Count > 0)
				this.VisitExpandedRows(new List<object>(), expanded, true);
			this.GroupRows();
		}

		/// <summary>
		/// Applies the behaviors' posted state, then groups the rows that remain.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			base.RaisePostDataChangedEvent();
			this.GroupRows();
		}

		/// <summary>
		/// When the band groups its rows by columns, puts them under a grouped row for each
		/// distinct value of the first grouped column, in its sort direction, and those of each
		/// group under the next column's; each grouped row raises GroupedRowInitialized.
		/// </summary>
		internal void GroupRows()
		{
			_groupedRows = null;
			if (_owner == null || _band == null || !_band.GroupingSettings.EnableColumnGroupingResolved)
				return;
			List<GroupedColumn> columns = _band.GroupingSettings.GroupedColumns;
			if (columns.Count == 0 || columns.Exists(delegate(GroupedColumn column) { return this.Fields.FromKey(column.ColumnKey) == null; }))
				return;
			List<GridRecord> rows = new List<GridRecord>();
			foreach (GridRecord row in this.Rows)
				rows.Add(row);
			this.GroupRows(this.GroupedRows, rows, columns, 0);
		}

		private void GroupRows(GroupedRecordCollection groups, List<GridRecord> rows, List<GroupedColumn> columns, int level)
		{
			int index = this.Fields.FromKey(columns[level].ColumnKey).Index;
			int direction = columns[level].SortDirection == GroupingSortDirection.Descending ? -1 : 1;
			Comparison<GridRecord> comparison = delegate(GridRecord x, GridRecord y)
			{
				int compared = DataBot.Compare(x.Items[index].Value, y.Items[index].Value) * direction;
				return compared != 0 ? compared : x.Index.CompareTo(y.Index);
			};
			rows.Sort(comparison);
			GroupedRecord group = null;
			foreach (GridRecord row in rows)
			{
				if (group == null || DataBot.Compare(group.RowList[0].Items[index].Value, row.Items[index].Value) != 0)
				{
					group = new GroupedRecord { Text = Convert.ToString(row.Items[index].Value) };
					groups.Add(group);
				}
				group.RowList.Add(row);
			}
			foreach (GroupedRecord grouped in groups)
			{
				grouped.ChildGroupRows.Owner = this;
				if (level + 1 < columns.Count)
					this.GroupRows(grouped.ChildGroupRows, grouped.RowList, columns, level + 1);
				_owner.OnEventGroupedRowInitialized(this, grouped);
			}
		}

		/// <summary>
		/// Adds to the paths the path of each expanded row with keys, of the grid and of the row
		/// islands below it, as the client posts it; or, with set, expands the rows whose paths
		/// are among them and collapses the others.
		/// </summary>
		internal void VisitExpandedRows(List<object> path, ICollection<string> paths, bool set)
		{
			foreach (ContainerGridRecord row in this.Rows)
			{
				if (row.DataKey == null)
					continue;
				path.Add(row.DataKey);
				string rowPath = JavaScriptSerializer.Serialize(path);
				if (set)
					row.Expanded = paths.Contains(rowPath);
				else if (row.Expanded)
					paths.Add(rowPath);
				foreach (ContainerGrid island in row.RowIslands)
					island.VisitExpandedRows(path, paths, set);
				path.RemoveAt(path.Count - 1);
			}
		}

		/// <summary>
		/// The grid's data comes through the hierarchical grid, so a change to it rebinds the grid
		/// though the grid holds no data source of its own; its expanded rows stay expanded. Else
		/// its row islands that wait for a rebinding rebind.
		/// </summary>
		protected override void EnsureDataBound()
		{
			if (this.RequiresDataBinding && _owner != null)
			{
				this.DataBind();
				return;
			}
			base.EnsureDataBound();
			foreach (ContainerGridRecord row in this.Rows)
				foreach (ContainerGrid island in row.RowIslands)
					island.EnsureDataBound();
		}

		public override ControlDataRecord CreateRecord()
		{
			return new ContainerGridRecord();
		}

		/// <summary>
		/// Drops the grid's behaviors; those of the grid of the root rows are the hierarchical
		/// grid's own, and stay.
		/// </summary>
		internal void DeleteBehaviors()
		{
			if (_owner == null || _parentRow != null)
				this.Behaviors.Clear();
		}

		internal void CopyClientEventsToRunBot()
		{
		}

		internal void RegisterScriptDescriptorsForChildGrids()
		{
		}

		/// <summary>
		/// Shows the error template in place of the rows, when there is one.
		/// </summary>
		internal bool InitErrorTemplate(string message, string stackTrace)
		{
			if (this.ErrorTemplate == null)
				return false;
			TemplateContainer container = new TemplateContainer(this);
			this.ErrorTemplate.InstantiateIn(container);
			this.Controls.Add(container);
			return true;
		}

		public void ClearDataSource()
		{
			this.Rows.Clear();
			this.DataSource = null;
		}

		internal ControlDataField FindInternalColumn(GridFieldCollection columns, string key)
		{
			return columns.FromKey(key);
		}

		/// <summary>
		/// The row of the grid, or of a row island below it, at the path of row keys.
		/// </summary>
		internal ContainerGridRecord FindRow(object[] keyPath, int level)
		{
			ContainerGridRecord row = this.Rows.FromKey(keyPath[level] as object[]) as ContainerGridRecord;
			if (row == null || level == keyPath.Length - 1)
				return row;
			foreach (ContainerGrid island in row.RowIslands)
			{
				ContainerGridRecord found = island.FindRow(keyPath, level + 1);
				if (found != null)
					return found;
			}
			return null;
		}

		#endregion

		#region IStateManager

		bool IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}

		/// <summary>
		/// The grid is a child control of the hierarchical grid, so its view state is saved and
		/// loaded with the page's controls; the hierarchical grid's slot for it stays empty.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			return null;
		}

		void IStateManager.LoadViewState(object state)
		{
		}

		#endregion

		#region IPostBackDataHandler

		/// <summary>
		/// The hierarchical grid loads its own post data once its child controls have loaded
		/// theirs; the grid counts itself among them.
		/// </summary>
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			bool changed = this.RunBot.HandleLoadPostData(postDataKey, postCollection);
			if (_owner != null && _parentRow == null)
			{
				_owner.loadPostDataChildCounter++;
				if (_owner.loadPostDataChildCounter == _owner.Controls.Count && _owner.postCollectionInternal != null)
					_owner.RunBot.HandleLoadPostData(_owner.postDataKeyInternal, _owner.postCollectionInternal);
			}
			return changed || (_owner != null && _parentRow == null);
		}

		/// <summary>
		/// The grid of the root rows lets the hierarchical grid load its posted state, which
		/// holds the root band's behavior entries, then applies its behaviors' posted state.
		/// </summary>
		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			this.RunBot.HandleRaisePostDataChangedEvent();
			if (_owner != null && _parentRow == null)
			{
				_owner.raisePostDataChangedEventChildCounter++;
				((IPostBackDataHandler)_owner).RaisePostDataChangedEvent();
			}
			this.RaisePostDataChangedEvent();
		}

		#endregion
	}

	/// <summary>
	/// A row of a grid of a hierarchical grid: it holds a row island for each child band.
	/// </summary>
	public class ContainerGridRecordCollection : GridRecordCollection
	{
		/// <summary>
		/// The grid that holds the rows.
		/// </summary>
		public new ContainerGrid ControlMain
		{
			get { return base.ControlMain as ContainerGrid; }
			set { base.ControlMain = value; }
		}

		public new ContainerGridRecord this[int index]
		{
			get { return (ContainerGridRecord)base[index]; }
		}
	}

	public class ContainerGridRecord : GridRecord
	{
		public new ContainerGridRecordCollection Owner
		{
			get { return base.Owner as ContainerGridRecordCollection; }
		}

		/// <summary>
		/// The level of the row's grid in the hierarchy; 0 for the root rows.
		/// </summary>
		public int Level
		{
			get { return this.OwnerControl == null ? 0 : this.OwnerControl.Level; }
		}

		private List<ContainerGrid> _rowIslands = new List<ContainerGrid>();
		private bool _expanded;

		/// <summary>
		/// The grid that holds the row.
		/// </summary>
		public ContainerGrid OwnerControl
		{
			get { return this.ControlMain as ContainerGrid; }
		}

		public List<ContainerGrid> RowIslands
		{
			get { return _rowIslands; }
		}

		public bool HasRowIslands
		{
			get { return _rowIslands.Count > 0; }
		}

		/// <summary>
		/// Whether the row shows its row islands.
		/// </summary>
		public bool Expanded
		{
			get { return _expanded; }
			set { _expanded = value; }
		}

		/// <summary>
		/// A row with child bands whose row islands hold no rows.
		/// </summary>
		public bool IsEmptyParent
		{
			get { return _rowIslands.TrueForAll(delegate(ContainerGrid island) { return island.Rows.Count == 0; }); }
		}

		/// <summary>
		/// The path of the row in the data: the parent row's path, the row's key values and its
		/// grid's data member, each after a "/".
		/// </summary>
		public string DataPath
		{
			get
			{
				ContainerGrid grid = this.OwnerControl;
				string path = grid == null || grid.ParentRow == null ? string.Empty : grid.ParentRow.DataPath;
				if (this.DataKey != null)
					foreach (object key in this.DataKey)
						path += "/" + key;
				return path + "/" + (grid == null ? string.Empty : grid.DataMember);
			}
		}

		/// <summary>
		/// Expands the row and the rows of its row islands, all the way down.
		/// </summary>
		public void ExpandChildren()
		{
			_expanded = true;
			foreach (ContainerGrid island in _rowIslands)
				foreach (ContainerGridRecord row in island.Rows)
					row.ExpandChildren();
		}

		public void CollapseChildren()
		{
			_expanded = false;
			foreach (ContainerGrid island in _rowIslands)
				foreach (ContainerGridRecord row in island.Rows)
					row.CollapseChildren();
		}
	}

	/// <summary>
	/// The client events of a grid of a hierarchical grid.
	/// </summary>
	public class ContainerGridClientEvents : GridClientEvents
	{
		public ContainerGridClientEvents(ContainerGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{
		}
	}

	/// <summary>
	/// The hierarchical grid binds through its grids, not through binding objects.
	/// </summary>
	public class HierarchicalGridBindingManager : DataBindingManager
	{
		public HierarchicalGridBindingManager(WebControl control)
			: base(control)
		{
		}

		protected internal override IList CreateCollection(IDataObject parent)
		{
			return null;
		}

		protected internal override IDataObject CreateWebObject(IList collection)
		{
			return null;
		}

		public override Infragistics.Web.UI.Framework.Data.DataBinding GetDefaultBinding()
		{
			return null;
		}
	}

	/// <summary>
	/// The run bot of the hierarchical grid: the posted state expands and collapses rows, each
	/// named by the path of its row keys from the root, over the rows kept expanded from the last
	/// request; it holds the root band's behavior entries, and those of a row's row islands.
	/// </summary>
	public class HierarchicalGridBot : RunBot
	{
		private bool _expansionRestored;

		public HierarchicalGridBot(IControlMain control)
			: base(control)
		{
		}

		/// <summary>
		/// The bands keep no client state of their own: the rows' expansion is posted with the
		/// grid's state, which LoadAdditionalClientState takes.
		/// </summary>
		internal void LoadClientStateForBands()
		{
		}

		/// <summary>
		/// The hierarchical grid raises its post data events itself, through this bot, so the bot
		/// does not call back into it; the rows' expansion events are raised as the state loads.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
		}

		/// <summary>
		/// The rows expanded when the grid last rendered are expanded again, the others collapsed,
		/// before the posted state loads.
		/// </summary>
		protected internal override void HandleRaisePostDataChangedEvent()
		{
			this.RestoreExpandedRows();
			base.HandleRaisePostDataChangedEvent();
		}

		private void RestoreExpandedRows()
		{
			WebHierarchicalDataGrid grid = this.Control as WebHierarchicalDataGrid;
			if (_expansionRestored || grid == null || grid.ExpandedRowPaths == null)
				return;
			_expansionRestored = true;
			grid.GridView.VisitExpandedRows(new List<object>(), new HashSet<string>(grid.ExpandedRowPaths), true);
		}

		/// <summary>
		/// { "expand": [path, ...], "collapse": [path, ...], behavior: data, ...,
		/// "rowIslands": [[path, { behavior: data, ... }], ...] }, each path an array of row keys.
		/// </summary>
		protected override void LoadAdditionalClientState(object state)
		{
			IDictionary<string, object> rows = state as IDictionary<string, object>;
			WebHierarchicalDataGrid grid = this.Control as WebHierarchicalDataGrid;
			this.RestoreExpandedRows();
			if (rows == null || grid == null)
				return;
			object paths;
			if (rows.TryGetValue("expand", out paths))
				foreach (object path in (object[])paths)
				{
					ContainerGridRecord row = grid.GridView.FindRow((object[])path, 0);
					if (row != null && !row.Expanded)
					{
						row.Expanded = true;
						grid.OnEventRowExpanded(row);
					}
				}
			if (rows.TryGetValue("collapse", out paths))
				foreach (object path in (object[])paths)
				{
					ContainerGridRecord row = grid.GridView.FindRow((object[])path, 0);
					if (row != null && row.Expanded)
					{
						row.Expanded = false;
						grid.OnEventRowCollapsed(row);
					}
				}
			if (rows.TryGetValue("Grouping", out paths))
				LoadGrouping(grid, (object[])paths);
			grid.GridView.LoadBehaviorsState(rows, false);
			if (rows.TryGetValue("rowIslands", out paths))
				foreach (object[] entry in (object[])paths)
				{
					ContainerGridRecord row = grid.GridView.FindRow((object[])entry[0], 0);
					if (row != null)
						foreach (ContainerGrid island in row.RowIslands)
							island.LoadBehaviorsState(entry[1], true);
				}
		}

		/// <summary>
		/// [[columnKey, direction], ...], direction 1 ascending and 2 descending: the root band's
		/// grouped columns as they are to be. A change raises GroupedColumnsChanging, which may
		/// cancel it, then GroupedColumnsChanged; the first column grouped or ungrouped names it,
		/// else the first that moved or changed its direction.
		/// </summary>
		private static void LoadGrouping(WebHierarchicalDataGrid grid, object[] posted)
		{
			List<GroupedColumn> columns = new List<GroupedColumn>();
			foreach (object[] entry in posted)
				columns.Add(new GroupedColumn((string)entry[0], Convert.ToInt32(entry[1]) == 2 ? GroupingSortDirection.Descending : GroupingSortDirection.Ascending));
			List<GroupedColumn> grouped = grid.GroupingSettings.GroupedColumns;
			Predicate<GroupedColumn> notGrouped = delegate(GroupedColumn column) { return !grouped.Exists(delegate(GroupedColumn g) { return g.ColumnKey == column.ColumnKey; }); };
			Predicate<GroupedColumn> notPosted = delegate(GroupedColumn column) { return !columns.Exists(delegate(GroupedColumn c) { return c.ColumnKey == column.ColumnKey; }); };
			List<GroupedColumn> effected = columns.FindAll(notGrouped);
			GroupByChangeAction action = GroupByChangeAction.Group;
			int index = -1;
			if (effected.Count == 0)
			{
				effected = grouped.FindAll(notPosted);
				action = GroupByChangeAction.Ungroup;
			}
			for (int i = 0; effected.Count == 0 && i < columns.Count; i++)
				if (columns[i].ColumnKey != grouped[i].ColumnKey || columns[i].SortDirection != grouped[i].SortDirection)
				{
					effected.Add(columns[i]);
					action = columns[i].ColumnKey != grouped[i].ColumnKey ? GroupByChangeAction.ChangeIndex : GroupByChangeAction.ChangeSortDirection;
					index = i;
				}
			if (effected.Count == 0 || grid.OnGroupedColumnsChanging(grid, action, effected.ToArray(), index))
				return;
			grouped.Clear();
			grouped.AddRange(columns);
			grid.OnGroupedColumnsChanged(grid, action);
		}
	}
}
