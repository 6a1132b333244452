using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The namespace of the grid's rendering templates.
	/// </summary>
	public static class XmlDocumentProcessor
	{
		public const string XslNS = "http://www.w3.org/1999/XSL/Transform";
	}

	/// <summary>
	/// A node of the grid's xml: the object it stands for, and the node after it.
	/// </summary>
	/// <summary>
	/// An object that keeps the xml that describes it to the client.
	/// </summary>
	public interface IXPathDataNavigableObject
	{
		/// <summary>
		/// Drops the xml, to be made again.
		/// </summary>
		void Reset();
	}

	public class XPathDataNavigable
	{
		private object _owner;
		private Func<XPathDataNavigable> _nextSibling;

		public XPathDataNavigable(object owner, Func<XPathDataNavigable> nextSibling)
		{
			_owner = owner;
			_nextSibling = nextSibling;
		}

		public object Owner
		{
			get { return _owner; }
		}

		public XPathDataNavigable GetNextSibling()
		{
			return _nextSibling == null ? null : _nextSibling();
		}
	}

	/// <summary>
	/// The base roles whose styles the grid's parts take.
	/// </summary>
	public static class ComponentRole
	{
		public const int BackgroundRole_Default = 500;
		public const int BackgroundRole_ColumnGroupHeader = 501;
		public const int BackgroundRole_GroupedColsHeader = 502;
	}

	/// <summary>
	/// A behavior whose scripts the grid registers.
	/// </summary>
	public interface IGridBehavior
	{
		void RegisterScripts(List<ScriptReference> scriptReferences);
	}

	/// <summary>
	/// The name of a value's type on the client.
	/// </summary>
	public class JsTypeResolver
	{
		public string ResolveTypeId(Type type)
		{
			Type underlying = Nullable.GetUnderlyingType(type) ?? type;
			if (underlying == typeof(DateTime))
				return "date";
			if (underlying == typeof(bool))
				return "boolean";
			if (underlying.IsPrimitive || underlying == typeof(decimal))
				return "number";
			return "string";
		}
	}

	/// <summary>
	/// A check box drawn as the image of its state.
	/// </summary>
	public class ImageCheckBox
	{
		private GridCheckBox _checkBox;
		private string _markerName;

		public ImageCheckBox(object owner, RunBot runBot, string markerName, string altText)
		{
			_checkBox = new GridCheckBox(runBot);
			_markerName = markerName;
			this.AltText = altText;
		}

		public CheckBoxState State { get; set; }

		public string AltText { get; set; }

		public string ToolTip { get; set; }

		public void Render(HtmlTextWriter writer)
		{
			writer.Write(string.Format("<img mkr=\"{0}\" src=\"{1}\" alt=\"{2}\" title=\"{3}\" />", _markerName, _checkBox.GetRenderImageUrl(this.State),
				System.Web.HttpUtility.HtmlAttributeEncode(this.AltText ?? string.Empty), System.Web.HttpUtility.HtmlAttributeEncode(this.ToolTip ?? string.Empty)));
		}
	}

	/// <summary>
	/// The row selectors: a cell at the start of each row.
	/// </summary>
	public class RowSelectors : GridBehavior
	{
		public override string Name
		{
			get { return "RowSelectors"; }
		}

		/// <summary>
		/// Whether the selectors show the rows' numbers.
		/// </summary>
		[DefaultValue(false)]
		public bool RowNumbering
		{
			get { return GetValue("RS1", false); }
			set { SetValue("RS1", value); }
		}

		[DefaultValue("")]
		public string FooterCssClass
		{
			get { return GetValue("RS0", string.Empty); }
			set { SetValue("RS0", value); }
		}
	}

	/// <summary>
	/// The columns fixed at the left or right of the grid.
	/// </summary>
	public class FixedColumnsInfo
	{
		public int Count
		{
			get { return this.LeftFixedCount + this.RightFixedCount; }
		}

		public int LeftFixedCount { get; set; }

		public int RightFixedCount { get; set; }

		public int LeftFixedDataCols { get; set; }

		public int RightFixedDataCols { get; set; }
	}

	/// <summary>
	/// Copies and pastes cells; it needs activation, selection and editing, which the designer
	/// turns on with it.
	/// </summary>
	public class Clipboard : GridBehavior
	{
		public override string Name
		{
			get { return "Clipboard"; }
		}
	}

	/// <summary>
	/// Marks an assembly whose behaviors and editor providers the grid designers offer beside the
	/// grid's own.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class WebDataGridExtensionAssemblyAttribute : Attribute
	{
	}

	/// <summary>
	/// Fixes columns at the left or right of the grid: the client posts the columns and their
	/// sides, and the fixed columns are shown first or last, as the summary row lays them out.
	/// </summary>
	public class ColumnFixing : GridBehavior
	{
		internal const string BehaviorName = "ColumnFixing";

		private FixedColumnsInfo _fixedColumns = new FixedColumnsInfo();
		private object[] _posted;

		public override string Name
		{
			get { return BehaviorName; }
		}

		/// <summary>
		/// Each entry is [columnKey, "Left" or "Right"].
		/// </summary>
		protected override void LoadClientCollections(object[] data)
		{
			_posted = data;
		}

		internal void ProcessPostedFixing()
		{
			object[] posted = _posted;
			_posted = null;
			if (posted == null)
				return;
			List<ControlDataField> left = new List<ControlDataField>();
			List<ControlDataField> right = new List<ControlDataField>();
			foreach (object entry in posted)
			{
				object[] column = entry as object[];
				ControlDataField field = column == null || column.Length < 2 ? null : this.Grid.Fields.FromKey(column[0] as string);
				if (field != null)
					(string.Equals(column[1] as string, "Right", StringComparison.OrdinalIgnoreCase) ? right : left).Add(field);
			}
			List<ControlDataField> order = ColumnMoving.GetVisibleOrder(this.Grid);
			order.RemoveAll(field => left.Contains(field) || right.Contains(field));
			order.InsertRange(0, left);
			order.AddRange(right);
			ColumnMoving.SetVisibleOrder(this.Grid, order);
			_fixedColumns.LeftFixedCount = _fixedColumns.LeftFixedDataCols = left.Count;
			_fixedColumns.RightFixedCount = _fixedColumns.RightFixedDataCols = right.Count;
		}

		[Browsable(false)]
		public FixedColumnsInfo FixedColumns
		{
			get { return _fixedColumns; }
		}

		/// <summary>
		/// The style of the cell that stops the fixed columns from the scrolled ones.
		/// </summary>
		public string StopperStyle
		{
			get { return "width:0px;"; }
		}

		public string ThStopperCssClass
		{
			get { return this.ResolveCssClass(string.Empty, 0); }
		}

		public string ScrollDivCssClass
		{
			get { return this.ResolveCssClass(string.Empty, 1); }
		}

		/// <summary>
		/// The client marker of the div that scrolls the unfixed columns.
		/// </summary>
		public string ScrollDivMarker
		{
			get { return "mkr=\"scrollDiv\""; }
		}

		/// <summary>
		/// Whether the grid renders for the style designer, with inline styles.
		/// </summary>
		public bool RederingForAppStylist
		{
			get { return false; }
		}
	}

	/// <summary>
	/// Where a grid's data comes from.
	/// </summary>
	public enum DataSourceType
	{
		None,
		DataSet,
		DataTable,
		DataView,
		DataSourceControl,
		IEnumerable
	}

	/// <summary>
	/// The editors that the grids of a page share; with the editors of this grid's providers,
	/// there is nothing more to load.
	/// </summary>
	public class SharedGridEditorsLoader
	{
		public enum LoaderFlag
		{
			None,
			RenderAsEditor
		}

		private WebDataGrid _grid;

		public LoaderFlag Flag { get; set; }

		public static void EnsureDefaultEditors(Control grid)
		{
		}

		public static SharedGridEditorsLoader GetSharedGridEditorsLoader(WebDataGrid grid, bool create)
		{
			return create ? new SharedGridEditorsLoader { _grid = grid } : null;
		}

		public void SetGrid(WebDataGrid grid)
		{
			_grid = grid;
		}
	}
}

namespace Infragistics.Web.UI.Framework.AppStyling
{
	public partial class StyleBot
	{
		/// <summary>
		/// The roles of the grids' elements.
		/// </summary>
		public enum GridElements
		{
			GridRoot,
			HeaderTH,
			HeaderCellBase,
			HeaderCaptionEmptyStyle,
			HeaderRowSelectorThStyle,
			HeaderRowSelectorThAddNew,
			Expander,
			ExpansionIndicatorTD,
			GroupByAreaDiv,
			GroupByExpansionTD,
			GroupedRowMainTR,
			GroupedBandIndicatorDiv,
			GroupedBandSeparatorDiv,
			GroupedColumnLabelDiv,
			GroupedColumnLabelLastDiv,
			GroupSeparatorDiv
		}

		public string GetStyleClassString(Enum role)
		{
			return this.GetStyleClassString(Convert.ToInt32(role));
		}

		public string GetStyleClassString(Enum role, string cssClass)
		{
			return this.GetStyleClassString(Convert.ToInt32(role), cssClass);
		}
	}
}
