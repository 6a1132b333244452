/*
 * Declares the delegate signatures and argument classes for the events of grids and bands, two
 * attributes that tag events and properties, and a class that raises the hierarchical grid's
 * header and footer change events. Most argument classes take their values in the constructor and
 * expose them read-only. A few also expose settable members (Cancel, Handled, DataSource) or
 * fill-in lists (UniqueValues, ScriptReferences), so handlers can write back an answer the raising
 * code can read once the handlers return. GridHierarchicalBehaviorEvents passes the band itself as
 * the sender of its events, not the grid.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Xml;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	public delegate void RowIslandEventHandler(object sender, RowIslandEventArgs e);
	public delegate void ContainerRowEventHandler(object sender, ContainerRowEventArgs e);
	public delegate void ContainerRowCancelEventHandler(object sender, ContainerRowCancelEventArgs e);
	public delegate void InitializeBandEventHandler(object sender, BandEventArgs e);
	public delegate void BandViewStateLoadedEventHandler(object sender, BandEventArgs e);
	public delegate void RecreateBandTemplatesEventHandler(object sender, BandEventArgs e);
	public delegate void InitializeRowEventHandler(object sender, RowEventArgs e);
	public delegate void ItemCommandEventHandler(object sender, HandleCommandEventArgs e);
	public delegate void HeaderCheckBoxClickedEventHandler(object sender, HeaderCheckBoxEventArgs e);
	public delegate void DataBindingEventHandler(object sender, DataBindingEventArgs e);
	public delegate void GroupedRowInitializedEventHandler(object sender, GroupedRowEventArgs e);
	public delegate void GroupedColumnsChangingEventHandler(object sender, GroupedColumnsChangingEventArgs e);
	public delegate void GroupedColumnsChangedEventHandler(object sender, GroupedColumnsChangedEventArgs e);
	public delegate void ActiveCellChangedEventHandler(object sender, ActiveCellEventArgs e);
	public delegate void ActiveGroupedRowChangedEventHandler(object sender, ActiveGroupedRowEventArgs e);
	/// <summary>
	/// The moved and resized handlers take the ColumnMovingEventArgs and ColumnResizingEventArgs
	/// types, so one argument class serves both the "-ing" and "-ed" stage of each action.
	/// </summary>
	public delegate void ColumnMovedEventHandler(object sender, ColumnMovingEventArgs e);
	public delegate void ColumnResizedEventHandler(object sender, ColumnResizingEventArgs e);
	public delegate void SelectedCellEventHandler(object sender, SelectedCellEventArgs e);
	public delegate void SelectedRowEventHandler(object sender, SelectedRowEventArgs e);
	public delegate void SelectedColumnEventHandler(object sender, SelectedColumnEventArgs e);
	/// <summary>
	/// This is the only delegate here that returns a value. The grid's CalculateCustomSummary and
	/// CalculateSummary events both use it, so each handler hands its summary result back as the
	/// return value rather than through the arguments.
	/// </summary>
	public delegate object CalculateCustomSummaryHandler(object sender, CustomSummaryEventArgs e);
	public delegate void SummaryCalculatedHandler(object sender, SummaryEventArgs e);
	public delegate void DataFilteringHandler(object sender, FilteringEventArgs e);
	public delegate void DataFilteredHandler(object sender, FilteredEventArgs e);
	public delegate void PopulateUniqueFilterValuesHandler(object sender, PopulateUniqueFilterValuesEventArgs e);
	public delegate void PageIndexChangedHandler(object sender, PagingEventArgs e);
	public delegate void ColumnSortedHandler(object sender, SortingEventArgs e);

	/// <summary>
	/// Names the behavior that an event of a grid or band belongs to.
	/// </summary>
	[AttributeUsage(AttributeTargets.Event | AttributeTargets.Property)]
	public sealed class GridBehaviorAttribute : Attribute
	{
		/// <summary>
		/// The behavior class that the tagged event or property belongs to, kept as a Type so it
		/// can be matched by reflection without creating the behavior.
		/// </summary>
		private Type _behaviorType;

		public GridBehaviorAttribute(Type behaviorType)
		{
			_behaviorType = behaviorType;
		}

		public Type BehaviorType
		{
			get { return _behaviorType; }
		}
	}

	/// <summary>
	/// Whether the band editor shows a property of the hierarchical grid.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Event)]
	public sealed class BandEditorBrowsableAttribute : Attribute
	{
		/// <summary>
		/// Marks a property that the bands editor shows.
		/// </summary>
		public static readonly BandEditorBrowsableAttribute Yes = new BandEditorBrowsableAttribute(true);

		/// <summary>
		/// Shown by the bands editor when true; the static Yes instance carries true, so tagging
		/// with it marks a property as shown.
		/// </summary>
		private bool _browsable;

		public BandEditorBrowsableAttribute(bool browsable)
		{
			_browsable = browsable;
		}

		public bool Browsable
		{
			get { return _browsable; }
		}
	}

	/// <summary>
	/// A row island: a child grid of a row.
	/// </summary>
	public class RowIslandEventArgs : EventArgs
	{
		private ContainerGrid _rowIsland;

		public RowIslandEventArgs(ContainerGrid rowIsland)
		{
			_rowIsland = rowIsland;
		}

		public ContainerGrid RowIsland
		{
			get { return _rowIsland; }
		}
	}

	/// <summary>
	/// A row of a hierarchical grid.
	/// </summary>
	public class ContainerRowEventArgs : EventArgs
	{
		private ContainerGridRecord _row;

		public ContainerRowEventArgs(ContainerGridRecord row)
		{
			_row = row;
		}

		public ContainerGridRecord Row
		{
			get { return _row; }
		}
	}

	public class ContainerRowCancelEventArgs : ContainerRowEventArgs
	{
		/// <summary>
		/// Starts false, so the row's action stands unless a handler sets it; the raising code
		/// reads it back from this same instance.
		/// </summary>
		private bool _cancel;

		public ContainerRowCancelEventArgs(ContainerGridRecord row)
			: base(row)
		{
		}

		public bool Cancel
		{
			get { return _cancel; }
			set { _cancel = value; }
		}
	}

	public class BandEventArgs : EventArgs
	{
		private IBand _band;

		public BandEventArgs(IBand band)
		{
			_band = band;
		}

		public IBand Band
		{
			get { return _band; }
		}
	}

	public class RowEventArgs : EventArgs
	{
		private GridRecord _row;

		public RowEventArgs(GridRecord row)
		{
			_row = row;
		}

		public GridRecord Row
		{
			get { return _row; }
		}
	}

	/// <summary>
	/// A command that a control in a grid's template raises.
	/// </summary>
	public class HandleCommandEventArgs : System.Web.UI.WebControls.CommandEventArgs
	{
		private object _commandSource;
		/// <summary>
		/// False until a handler marks the command as dealt with, so the raising code can tell
		/// whether any handler took it.
		/// </summary>
		private bool _handled;

		/// <summary>
		/// The CommandEventArgs copy constructor takes over the command name and argument of e. The
		/// source object is kept separately because those arguments do not carry it.
		/// </summary>
		public HandleCommandEventArgs(object commandSource, System.Web.UI.WebControls.CommandEventArgs e)
			: base(e)
		{
			_commandSource = commandSource;
		}

		public object CommandSource
		{
			get { return _commandSource; }
		}

		public bool Handled
		{
			get { return _handled; }
			set { _handled = value; }
		}
	}

	public class HeaderCheckBoxEventArgs : EventArgs
	{
		private GridField _column;
		/// <summary>
		/// Holds the header check box's state (a CheckBoxState value), not a plain bool as the
		/// field name suggests.
		/// </summary>
		private CheckBoxState _checked;

		public HeaderCheckBoxEventArgs(GridField column, CheckBoxState state)
		{
			_column = column;
			_checked = state;
		}

		public GridField Column
		{
			get { return _column; }
		}

		public CheckBoxState CheckState
		{
			get { return _checked; }
		}
	}

	public class DataBindingEventArgs : EventArgs
	{
		private object _dataSource;

		public DataBindingEventArgs(object dataSource)
		{
			_dataSource = dataSource;
		}

		public object DataSource
		{
			get { return _dataSource; }
			// Settable, so a handler can put another object in place of the data source passed to
			// the constructor.
			set { _dataSource = value; }
		}
	}

	public class GroupedRowEventArgs : EventArgs
	{
		private GroupedRecord _row;

		public GroupedRowEventArgs(GroupedRecord row)
		{
			_row = row;
		}

		public GroupedRecord Row
		{
			get { return _row; }
		}
	}

	public class GroupedColumnsChangedEventArgs : EventArgs
	{
		private IBand _band;
		private GroupByChangeAction _action;

		public GroupedColumnsChangedEventArgs(IBand band, GroupByChangeAction action)
		{
			_band = band;
			_action = action;
		}

		public IBand Band
		{
			get { return _band; }
		}

		public GroupByChangeAction Action
		{
			get { return _action; }
		}
	}

	/// <summary>
	/// Adds the columns being changed, their target index and a Cancel flag to the band and action
	/// of the "changed" arguments. Handlers thus see what is about to change and can stop it.
	/// </summary>
	public class GroupedColumnsChangingEventArgs : GroupedColumnsChangedEventArgs
	{
		private GroupedColumn[] _effectedColumns;
		/// <summary>
		/// The index passed in by the raising code; how it is used depends on Action, and for an
		/// Ungroup it may mean nothing.
		/// </summary>
		private int _newIndex;
		private bool _cancel;

		public GroupedColumnsChangingEventArgs(IBand band, GroupByChangeAction action, GroupedColumn[] effectedColumns, int newIndex)
			: base(band, action)
		{
			_effectedColumns = effectedColumns;
			_newIndex = newIndex;
		}

		/// <summary>
		/// Returns the array passed in, not a copy, so its elements are the ones the raising code
		/// holds.
		/// </summary>
		public GroupedColumn[] EffectedColumns
		{
			get { return _effectedColumns; }
		}

		public int NewIndex
		{
			get { return _newIndex; }
		}

		public bool Cancel
		{
			get { return _cancel; }
			set { _cancel = value; }
		}
	}

	/// <summary>
	/// How the grouped columns change.
	/// </summary>
	public enum GroupByChangeAction
	{
		/// <summary>
		/// Group and Ungroup add or remove grouped columns. ChangeIndex moves one within the
		/// grouped order, and ChangeSortDirection flips a grouped column between
		/// GroupingSortDirection values.
		/// </summary>
		Group,
		Ungroup,
		ChangeIndex,
		ChangeSortDirection
	}

	public class ActiveCellEventArgs : EventArgs
	{
		private GridRecordItem _oldActiveCell;
		private GridRecordItem _currentActiveCell;

		public ActiveCellEventArgs(GridRecordItem oldActiveCell, GridRecordItem currentActiveCell)
		{
			_oldActiveCell = oldActiveCell;
			_currentActiveCell = currentActiveCell;
		}

		public GridRecordItem OldActiveCell
		{
			get { return _oldActiveCell; }
		}

		public GridRecordItem CurrentActiveCell
		{
			get { return _currentActiveCell; }
		}
	}

	public class ActiveGroupedRowEventArgs : EventArgs
	{
		private GroupedRecord _row;

		public ActiveGroupedRowEventArgs(GroupedRecord row)
		{
			_row = row;
		}

		public GroupedRecord Row
		{
			get { return _row; }
		}
	}

	public class ColumnResizingEventArgs : EventArgs
	{
		private GridField _column;
		private GridField[] _resizedColumns;
		/// <summary>
		/// Widths as they stood before the resize, as the raising code passes them, kept beside the
		/// resized columns.
		/// </summary>
		private System.Web.UI.WebControls.Unit[] _previousWidths;

		public ColumnResizingEventArgs(GridField column, GridField[] resizedColumns, System.Web.UI.WebControls.Unit[] previousWidths)
		{
			_column = column;
			_resizedColumns = resizedColumns;
			_previousWidths = previousWidths;
		}

		public GridField Column
		{
			get { return _column; }
		}

		public GridField[] ResizedColumns
		{
			get { return _resizedColumns; }
		}

		public System.Web.UI.WebControls.Unit[] PreviousWidths
		{
			get { return _previousWidths; }
		}
	}

	/// <summary>
	/// The items whose selection changed: those selected before and those selected now.
	/// </summary>
	public class SelectedItemsEventArgs<T> : EventArgs
	{
		/// <summary>
		/// Both lists are kept as given, so an item still selected may appear in both previous and
		/// current.
		/// </summary>
		private List<T> _previous;
		private List<T> _current;

		public SelectedItemsEventArgs(List<T> previous, List<T> current)
		{
			_previous = previous;
			_current = current;
		}

		public List<T> PreviousSelected
		{
			get { return _previous; }
		}

		public List<T> CurrentSelected
		{
			get { return _current; }
		}
	}

	public class SelectedCellEventArgs : SelectedItemsEventArgs<GridRecordItem>
	{
		public SelectedCellEventArgs(List<GridRecordItem> previous, List<GridRecordItem> current)
			: base(previous, current)
		{
		}
	}

	public class SelectedRowEventArgs : SelectedItemsEventArgs<GridRecord>
	{
		public SelectedRowEventArgs(List<GridRecord> previous, List<GridRecord> current)
			: base(previous, current)
		{
		}
	}

	public class SelectedColumnEventArgs : SelectedItemsEventArgs<GridField>
	{
		public SelectedColumnEventArgs(List<GridField> previous, List<GridField> current)
			: base(previous, current)
		{
		}
	}

	public class PopulateUniqueFilterValuesEventArgs : EventArgs
	{
		private string _columnKey;
		/// <summary>
		/// Starts as an empty list, so handlers add the column's distinct values straight into it
		/// without a null check.
		/// </summary>
		private List<object> _uniqueValues = new List<object>();

		public PopulateUniqueFilterValuesEventArgs(string columnKey)
		{
			_columnKey = columnKey;
		}

		public string ColumnKey
		{
			get { return _columnKey; }
		}

		public List<object> UniqueValues
		{
			get { return _uniqueValues; }
		}
	}

	public class PagingEventArgs : EventArgs
	{
		private int _oldPageIndex;
		private int _newPageIndex;

		public PagingEventArgs(int oldPageIndex, int newPageIndex)
		{
			_oldPageIndex = oldPageIndex;
			_newPageIndex = newPageIndex;
		}

		public int OldPageIndex
		{
			get { return _oldPageIndex; }
		}

		public int NewPageIndex
		{
			get { return _newPageIndex; }
		}
	}

	public class SortingEventArgs : EventArgs
	{
		private GridField _column;
		private SortDirection _sortDirection;

		public SortingEventArgs(GridField column, SortDirection sortDirection)
		{
			_column = column;
			_sortDirection = sortDirection;
		}

		public GridField Column
		{
			get { return _column; }
		}

		public SortDirection SortDirection
		{
			get { return _sortDirection; }
		}
	}

	/// <summary>
	/// The direction in which a column sorts its rows.
	/// </summary>
	public enum SortDirection
	{
		/// <summary>
		/// None is the first member and so the default value: an unset SortDirection field or a new
		/// SortingEventArgs field reads as None, not Ascending.
		/// </summary>
		None,
		Ascending,
		Descending
	}

	/// <summary>
	/// The script references that a grid's behaviors add.
	/// </summary>
	public class RegisterScriptsEventArgs : EventArgs
	{
		/// <summary>
		/// The list passed in by the grid; handlers add their references to this same list.
		/// </summary>
		private List<ScriptReference> _scriptReferences;

		public RegisterScriptsEventArgs(List<ScriptReference> scriptReferences)
		{
			_scriptReferences = scriptReferences;
		}

		public List<ScriptReference> ScriptReferences
		{
			get { return _scriptReferences; }
		}
	}

	/// <summary>
	/// The xml writer of a grid's rendering templates, handed to those that add to them.
	/// </summary>
	public class RenderingXslEventArgs : EventArgs
	{
		private XmlTextWriter _writer;

		public RenderingXslEventArgs(XmlTextWriter writer)
		{
			_writer = writer;
		}

		public XmlTextWriter Writer
		{
			get { return _writer; }
		}
	}

	public class XslRenderingEventArgs : RenderingXslEventArgs
	{
		public XslRenderingEventArgs(XmlTextWriter writer)
			: base(writer)
		{
		}

		/// <summary>
		/// Defaults to false; a handler that sets it asks the grid to skip its own rendering
		/// templates for this writer.
		/// </summary>
		public bool Cancel { get; set; }
	}

	public class RenderingRowSelectorXslEventArgs : RenderingXslEventArgs
	{
		public RenderingRowSelectorXslEventArgs(XmlTextWriter writer)
			: base(writer)
		{
		}

		/// <summary>
		/// A css class that the expansion column's cell takes besides its own.
		/// </summary>
		public string ExpansionColumnCss { get; set; }
	}

	/// <summary>
	/// The events of a hierarchical grid that its bands and row islands raise.
	/// </summary>
	public class GridHierarchicalBehaviorEvents
	{
		private WebHierarchicalDataGrid _grid;

		public GridHierarchicalBehaviorEvents(WebHierarchicalDataGrid grid)
		{
			_grid = grid;
		}

		/// <summary>
		/// These events carry no data (EventArgs.Empty); the changed band arrives as the sender.
		/// </summary>
		public event EventHandler ShowFooterChanged;

		public event EventHandler ShowHeaderChanged;

		/// <summary>
		/// Takes the band as an object and passes it on as the sender. The null check skips raising
		/// when no handler is attached, since invoking a null delegate would throw.
		/// </summary>
		internal void OnShowFooterChanged(object band)
		{
			if (this.ShowFooterChanged != null)
				this.ShowFooterChanged(band, EventArgs.Empty);
		}

		/// <summary>
		/// Same pattern as the footer event: the band is the sender, and nothing is raised when no
		/// handler is attached.
		/// </summary>
		internal void OnShowHeaderChanged(object band)
		{
			if (this.ShowHeaderChanged != null)
				this.ShowHeaderChanged(band, EventArgs.Empty);
		}
	}
}
