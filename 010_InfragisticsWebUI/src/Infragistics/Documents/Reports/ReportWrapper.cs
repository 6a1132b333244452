using System;
using System.Collections.Generic;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Documents.Reports
{
	/// <summary>
	/// An element of the report that the wrapper is building: a table, a row or a cell.
	/// </summary>
	internal abstract class ReportElement
	{
	}

	/// <summary>
	/// A table of the report, over the report engine's grid.
	/// </summary>
	internal class ReportTable : ReportElement
	{
		private readonly IGrid _tableElement;
		private readonly List<IGridColumn> _headerColumns = new List<IGridColumn>();
		private int _columnCount;

		public ReportTable(IGrid tableElement)
		{
			_tableElement = tableElement;
		}

		public IGrid TableElement
		{
			get { return _tableElement; }
		}

		public int ColumnCount
		{
			get { return _columnCount; }
		}

		public IGridColumn AddColumn()
		{
			_columnCount++;
			return _tableElement.AddColumn();
		}

		/// <summary>
		/// Marks a column as one of the table's header columns.
		/// </summary>
		public void AddHeaderColumn(IGridColumn column)
		{
			_headerColumns.Add(column);
		}
	}

	internal class ReportRow : ReportElement
	{
		private readonly IGridRow _rowElement;

		public ReportRow(IGridRow rowElement)
		{
			_rowElement = rowElement;
		}

		public IGridRow RowElement
		{
			get { return _rowElement; }
		}
	}

	/// <summary>
	/// A text of a cell.
	/// </summary>
	internal class ReportCaption
	{
		private readonly IText _textElement;

		public ReportCaption(IText textElement)
		{
			_textElement = textElement;
		}

		public IText TextElement
		{
			get { return _textElement; }
		}
	}

	internal class ReportCell : ReportElement
	{
		private readonly IGridCell _cellElement;

		public ReportCell(IGridCell cellElement)
		{
			_cellElement = cellElement;
		}

		public IGridCell CellElement
		{
			get { return _cellElement; }
		}

		public int ColSpan
		{
			get { return _cellElement.ColSpan; }
			set { _cellElement.ColSpan = value; }
		}

		public int RowSpan
		{
			get { return _cellElement.RowSpan; }
			set { _cellElement.RowSpan = value; }
		}

		public Infragistics.Documents.Reports.Report.Background Background
		{
			get { return _cellElement.Background; }
			set { _cellElement.Background = value; }
		}

		public ReportCaption AddText(string text)
		{
			return this.AddText(text, null, null);
		}

		/// <summary>
		/// Adds a text to the cell; the style and font are those of the cell's classes.
		/// </summary>
		public ReportCaption AddText(string text, string style, System.Drawing.Font font)
		{
			ReportCaption caption = new ReportCaption(_cellElement.AddText());
			caption.TextElement.AddContent(text ?? string.Empty);
			return caption;
		}
	}

	/// <summary>
	/// Builds a report as a page builds html: tables hold rows, rows hold cells, cells hold
	/// text or tables; each Add opens an element inside the current one and EndCurrentElement
	/// closes it.
	/// </summary>
	internal class ReportWrapper
	{
		private readonly Infragistics.Documents.Reports.Report.Section.ISection _section;
		private readonly StyleSheet _styleSheet;
		private readonly Stack<ReportElement> _elements = new Stack<ReportElement>();

		public ReportWrapper(Infragistics.Documents.Reports.Report.Section.ISection section, StyleSheet styleSheet, WebDocumentExporter exporter)
		{
			_section = section;
			_styleSheet = styleSheet;
		}

		/// <summary>
		/// Whether the tables size their columns to their content.
		/// </summary>
		public bool AutoSize { get; set; }

		public StyleSheet StyleSheet
		{
			get { return _styleSheet; }
		}

		public ReportElement currentElement
		{
			get { return _elements.Count == 0 ? null : _elements.Peek(); }
		}

		public ReportTable AddTable(string cssClass, string style, bool isHeader)
		{
			ReportCell cell = this.currentElement as ReportCell;
			ReportTable table = new ReportTable(cell != null ? cell.CellElement.AddGrid() : _section.AddGrid());
			_elements.Push(table);
			return table;
		}

		public ReportRow AddRow()
		{
			return this.AddRow(null, null, null, false);
		}

		public ReportRow AddRow(string cssClass, string rowClass, string style, bool isHeader)
		{
			ReportTable table = (ReportTable)this.currentElement;
			ReportRow row = new ReportRow(table.TableElement.AddRow());
			_elements.Push(row);
			return row;
		}

		public ReportCell AddCell()
		{
			return this.AddCell(null, null, null, null);
		}

		public ReportCell AddCell(string cssClass, string cellClass, string style, string extraStyle)
		{
			ReportRow row = (ReportRow)this.currentElement;
			ReportCell cell = new ReportCell(row.RowElement.AddCell());
			_elements.Push(cell);
			return cell;
		}

		public ReportCell AddHeaderCell(string cssClass, string cellClass, string style, string extraStyle)
		{
			return this.AddCell(cssClass, cellClass, style, extraStyle);
		}

		/// <summary>
		/// Adds the value's text to the current cell.
		/// </summary>
		public ReportCaption AddText(object value)
		{
			return ((ReportCell)this.currentElement).AddText(Convert.ToString(value));
		}

		public void EndCurrentElement()
		{
			_elements.Pop();
		}
	}
}
