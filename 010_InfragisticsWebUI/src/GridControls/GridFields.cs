using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A column whose values no data field holds: the page sets them.
	/// </summary>
	public class UnboundField : FormattedGridField
	{
		public UnboundField()
		{
		}

		public UnboundField(bool trackViewState)
			: base(trackViewState)
		{
		}
	}

	/// <summary>
	/// An unbound column whose cells show a check box.
	/// </summary>
	public class UnboundCheckBoxField : UnboundField, ICheckBoxField
	{
		private const string HeaderCheckBoxModeProp = "UCBF0";
		private const string HeaderCheckedProp = "UCBF1";
		private const string ToolTipCheckedProp = "UCBF2";
		private const string ToolTipUncheckedProp = "UCBF3";
		private const string ToolTipPartialProp = "UCBF4";

		/// <summary>
		/// Whether the header shows a check box that checks the column's cells.
		/// </summary>
		[DefaultValue(HeaderCheckBoxMode.None)]
		public HeaderCheckBoxMode HeaderCheckBoxMode
		{
			get { return (HeaderCheckBoxMode)GetValue(HeaderCheckBoxModeProp, (object)HeaderCheckBoxMode.None); }
			set { SetValue(HeaderCheckBoxModeProp, value); }
		}

		/// <summary>
		/// The state of the header's check box.
		/// </summary>
		public CheckBoxState HeaderCheckBoxState
		{
			get { return this.HeaderCheckedInternal; }
		}

		[DefaultValue("")]
		public string ToolTipChecked
		{
			get { return GetValue(ToolTipCheckedProp, String.Empty); }
			set { SetValue(ToolTipCheckedProp, value); }
		}

		[DefaultValue("")]
		public string ToolTipUnchecked
		{
			get { return GetValue(ToolTipUncheckedProp, String.Empty); }
			set { SetValue(ToolTipUncheckedProp, value); }
		}

		[DefaultValue("")]
		public string ToolTipPartial
		{
			get { return GetValue(ToolTipPartialProp, String.Empty); }
			set { SetValue(ToolTipPartialProp, value); }
		}

		/// <summary>
		/// The text that the cells show beside their check box.
		/// </summary>
		public string CellText
		{
			get { return String.Empty; }
		}

		/// <summary>
		/// The image of the check box in the state.
		/// </summary>
		public string CalculateImageUrl(CheckBoxState state)
		{
			return new GridCheckBox(this.Grid == null ? null : this.Grid.RunBot).GetRenderImageUrl(state);
		}

		internal CheckBoxState HeaderCheckedInternal
		{
			get { return (CheckBoxState)GetValue(HeaderCheckedProp, (object)CheckBoxState.Unchecked); }
			set { SetValue(HeaderCheckedProp, value); }
		}

		internal bool WasSetTrue
		{
			get { return this.HeaderCheckedInternal == CheckBoxState.Checked; }
		}

		/// <summary>
		/// Checked for a true value, unchecked for false, partial for none.
		/// </summary>
		public CheckBoxState CalculateState(object value)
		{
			if (value == null || value == DBNull.Value)
				return CheckBoxState.Partial;
			return Convert.ToBoolean(value) ? CheckBoxState.Checked : CheckBoxState.Unchecked;
		}
	}

	/// <summary>
	/// Which check box a column's header shows.
	/// </summary>
	public enum HeaderCheckBoxMode
	{
		None,
		BiState,
		TriState
	}

	/// <summary>
	/// The data field of an unbound check box column, with its header's check state.
	/// </summary>
	public class UnboundCheckboxDataField : Infragistics.Web.UI.Framework.Data.DataField
	{
		public UnboundCheckboxDataField(string name, Type type, PropertyDescriptor descriptor, bool allowDBNull)
			: base(name, type, descriptor, allowDBNull)
		{
		}

		public CheckBoxState HeaderChecked { get; set; }

		public HeaderCheckBoxMode HeaderCheckBoxMode { get; set; }

		public bool WasSetTrue { get; set; }
	}

	/// <summary>
	/// A column whose cells a template shows.
	/// </summary>
	public class TemplateDataField : GridField
	{
		private ITemplate _itemTemplate;

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public ITemplate ItemTemplate
		{
			get { return _itemTemplate; }
			set { _itemTemplate = value; }
		}
	}

	/// <summary>
	/// A column that groups columns under one header.
	/// </summary>
	public class GroupField : GridField
	{
		private GridFieldCollection _columns;

		/// <summary>
		/// The band of a hierarchical grid whose columns the group holds; null in a flat grid.
		/// </summary>
		[Browsable(false)]
		public IBand Band { get; set; }

		public bool HasColumns
		{
			get { return _columns != null && _columns.Count > 0; }
		}

		/// <summary>
		/// Whether every column of the group is hidden.
		/// </summary>
		internal bool HiddenByChildren
		{
			get
			{
				if (!this.HasColumns)
					return false;
				foreach (ControlDataField column in _columns)
					if (!column.Hidden)
						return false;
				return true;
			}
		}

		/// <summary>
		/// The columns that the group's header spans.
		/// </summary>
		internal int ColSapn
		{
			get { return this.HasColumns ? _columns.Count : 1; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridFieldCollection Columns
		{
			get
			{
				if (_columns == null)
					_columns = new GridFieldCollection(this);
				return _columns;
			}
		}
	}
}
