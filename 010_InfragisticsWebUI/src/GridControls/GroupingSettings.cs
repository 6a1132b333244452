using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	public enum GroupingSortDirection
	{
		Ascending,
		Descending
	}

	public enum GroupAreaVisibility
	{
		Hidden,
		Visible
	}

	/// <summary>
	/// A column by which a band's rows are grouped.
	/// </summary>
	public class GroupedColumn
	{
		private string _columnKey;
		private GroupingSortDirection _sortDirection;

		/// <summary>
		/// A grouped column as markup declares it.
		/// </summary>
		public GroupedColumn()
		{
		}

		public GroupedColumn(string columnKey, GroupingSortDirection sortDirection)
		{
			_columnKey = columnKey;
			_sortDirection = sortDirection;
		}

		public string ColumnKey
		{
			get { return _columnKey; }
			set { _columnKey = value; }
		}

		public GroupingSortDirection SortDirection
		{
			get { return _sortDirection; }
			set { _sortDirection = value; }
		}
	}

	/// <summary>
	/// A column's grouping settings.
	/// </summary>
	public class ColumnGroupingSetting : ColumnSetting
	{
		private const string GroupableProp = "CGS0";
		private const string ShowRemoveButtonProp = "CGS1";
		private const string GroupedColumnLabelCssClassProp = "CGS2";

		[DefaultValue(true)]
		public bool Groupable
		{
			get { return GetValue(GroupableProp, true); }
			set { SetValue(GroupableProp, value); }
		}

		[DefaultValue(false)]
		public bool ShowRemoveButton
		{
			get { return GetValue(ShowRemoveButtonProp, false); }
			set { SetValue(ShowRemoveButtonProp, value); }
		}

		[DefaultValue("")]
		public string GroupedColumnLabelCssClass
		{
			get { return GetValue(GroupedColumnLabelCssClassProp, string.Empty); }
			set { SetValue(GroupedColumnLabelCssClassProp, value); }
		}
	}

	public class ColumnGroupingSettings : ColumnSettingCollection
	{
		public new ColumnGroupingSetting this[string columnKey]
		{
			get { return base[columnKey] as ColumnGroupingSetting; }
		}
	}

	/// <summary>
	/// How a band groups its rows by columns. Grouping is off unless enabled; the settings that
	/// the renderer reads resolve to their defaults.
	/// </summary>
	public class GroupingSettings : ObjectBase
	{
		private const string EnableColumnGroupingProp = "GS0";

		private IBand _band;
		private List<GroupedColumn> _groupedColumns = new List<GroupedColumn>();
		private ColumnGroupingSettings _columnSettings;
		private GridBehaviorsImageButton _removeButton;

		public GroupingSettings(IBand band)
		{
			_band = band;
		}

		/// <summary>
		/// The band or grid whose rows the settings group.
		/// </summary>
		[Browsable(false)]
		public IBand Band
		{
			get { return _band; }
		}

		[DefaultValue(DefaultableBoolean.NotSet)]
		public DefaultableBoolean EnableColumnGrouping
		{
			get { return GetValue(EnableColumnGroupingProp, DefaultableBoolean.NotSet); }
			set { SetValue(EnableColumnGroupingProp, value); }
		}

		public virtual bool EnableColumnGroupingResolved
		{
			get { return this.EnableColumnGrouping == DefaultableBoolean.True; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public List<GroupedColumn> GroupedColumns
		{
			get { return _groupedColumns; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ColumnGroupingSettings ColumnSettings
		{
			get
			{
				if (_columnSettings == null)
					_columnSettings = new ColumnGroupingSettings();
				return _columnSettings;
			}
		}

		public bool EnableCollapseAll
		{
			get { return false; }
		}

		public bool ShowBandInGroupByAreaResolved
		{
			get { return true; }
		}

		public bool ShowRemoveButtonResolved
		{
			get { return false; }
		}

		public int IndentationFactorResolved
		{
			get { return 20; }
		}

		public string GroupedBandCssClassResolved
		{
			get { return string.Empty; }
		}

		public string GroupedColumnLabelCssClassResolved
		{
			get { return string.Empty; }
		}

		public string GroupedRowCssClassResolved
		{
			get { return string.Empty; }
		}

		public string AscendingImageUrlResolved
		{
			get { return string.Empty; }
		}

		public string DescendingImageUrlResolved
		{
			get { return string.Empty; }
		}

		public string AscendingImageAltTextResolved
		{
			get { return string.Empty; }
		}

		public string DescendingImageAltTextResolved
		{
			get { return string.Empty; }
		}

		public bool HasRemoveButton
		{
			get { return _removeButton != null; }
		}

		/// <summary>
		/// The button that ungroups a column.
		/// </summary>
		public GridBehaviorsImageButton RemoveButton
		{
			get
			{
				if (_removeButton == null)
					this.InitializeRemoveButton();
				return _removeButton;
			}
		}

		public void InitializeRemoveButton()
		{
			_removeButton = new GridBehaviorsImageButton(null, "grpRmvBtn", string.Empty);
		}
	}

	/// <summary>
	/// The grouping settings of the hierarchical grid, with its group-by area.
	/// </summary>
	public class HierarchicalGridGroupingSettings : GroupingSettings
	{
		public HierarchicalGridGroupingSettings(WebHierarchicalDataGrid grid)
			: base(grid)
		{
		}

		public GroupAreaVisibility GroupAreaVisibility
		{
			get { return GroupAreaVisibility.Hidden; }
		}

		public string GroupAreaCssClass
		{
			get { return string.Empty; }
		}

		public string EmptyGroupAreaText
		{
			get { return string.Empty; }
		}
	}

	/// <summary>
	/// A row that heads the rows grouped under one value.
	/// </summary>
	public class GroupedRecord : GridRecord
	{
		private readonly List<GridRecord> _rows = new List<GridRecord>();
		private System.Collections.IEnumerator _rowsEnumerator;
		private GroupedRecordCollection _childGroupRows;

		/// <summary>
		/// The caption of the group: the grouped value.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// The data rows of the group, through one enumerator that its readers reset.
		/// </summary>
		public System.Collections.IEnumerator Rows
		{
			get
			{
				if (_rowsEnumerator == null)
					_rowsEnumerator = ((System.Collections.IEnumerable)_rows).GetEnumerator();
				return _rowsEnumerator;
			}
		}

		internal List<GridRecord> RowList
		{
			get { return _rows; }
		}

		public bool HasChildGroupRows
		{
			get { return _childGroupRows != null && _childGroupRows.Count > 0; }
		}

		public GroupedRecordCollection ChildGroupRows
		{
			get
			{
				if (_childGroupRows == null)
					_childGroupRows = new GroupedRecordCollection();
				return _childGroupRows;
			}
		}
	}

	public class GroupedRecordCollection : List<GroupedRecord>
	{
		/// <summary>
		/// The grid whose rows are grouped.
		/// </summary>
		public ContainerGrid Owner { get; set; }
	}

	/// <summary>
	/// How a cell merges with the cells of its column above and below.
	/// </summary>
	public enum Merged
	{
		None,
		Top,
		Middle,
		Bottom
	}
}
