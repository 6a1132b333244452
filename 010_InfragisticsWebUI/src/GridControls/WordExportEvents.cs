/*
 * Argument classes for events raised while a grid is exported to a Word document. They cover the
 * whole document, its table rows, its table cells, grid record items, column captions and column
 * summaries. Each Exporting class derives from its Exported counterpart. It adds a writable Cancel
 * flag and, for cells, items, captions and summaries, a writable ExportValue. The Exported classes
 * set their data in the constructor behind private setters, except
 * WordCellExportedEventArgs.Summary. Only WordCellExportingEventArgs records whether a handler
 * changed the value it carries.
 */
using System;
using Infragistics.Documents.Word;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The document that the Word exporter is about to fill; setting Cancel stops the export.
	/// </summary>
	public class WordExportingEventArgs : WordExportedEventArgs
	{
		/// <summary>
		/// Deriving from the exported arguments lets the same Document property serve handlers of
		/// both events.
		/// </summary>
		public WordExportingEventArgs(Document document)
			: base(document)
		{
		}

		/// <summary>
		/// Cancel starts false and is only stored here; any effect depends on the raising code
		/// reading it after the handlers run.
		/// </summary>
		public bool Cancel { get; set; }
	}

	public class WordExportedEventArgs : EventArgs
	{
		public WordExportedEventArgs(Document document)
		{
			this.Document = document;
		}

		/// <summary>
		/// The constructor sets the reference once, and the private setter keeps a handler from
		/// putting another document in its place.
		/// </summary>
		public Document Document { get; private set; }
	}

	/// <summary>
	/// A row of the document's table, with the grid row it comes from (none for the header,
	/// footer and summary rows).
	/// </summary>
	public class WordRowExportedEventArgs : EventArgs
	{
		/// <summary>
		/// The three flags are stored as passed, and nothing here stops more than one of them from
		/// being true.
		/// </summary>
		public WordRowExportedEventArgs(TableRow tableRow, GridRecord row, bool isHeaderRow, bool isFooterRow, bool isSummaryRow)
		{
			this.TableRow = tableRow;
			this.Row = row;
			this.IsHeaderRow = isHeaderRow;
			this.IsFooterRow = isFooterRow;
			this.IsSummaryRow = isSummaryRow;
		}

		public TableRow TableRow { get; private set; }

		public GridRecord Row { get; private set; }

		public bool IsHeaderRow { get; private set; }

		public bool IsFooterRow { get; private set; }

		public bool IsSummaryRow { get; private set; }
	}

	public class WordRowExportingEventArgs : WordRowExportedEventArgs
	{
		public WordRowExportingEventArgs(TableRow tableRow, GridRecord row, bool isHeaderRow, bool isFooterRow, bool isSummaryRow)
			: base(tableRow, row, isHeaderRow, isFooterRow, isSummaryRow)
		{
		}

		/// <summary>
		/// As with the document event, Cancel starts false and does nothing until the raising code
		/// reads it back.
		/// </summary>
		public bool Cancel { get; set; }
	}

	/// <summary>
	/// A cell of the document's table, with the grid cell it comes from.
	/// </summary>
	public class WordCellExportedEventArgs : EventArgs
	{
		/// <summary>
		/// The three cell flags are independent booleans taken as given, with no check between
		/// them.
		/// </summary>
		public WordCellExportedEventArgs(TableCell tableCell, GridRecordItem gridCell, bool isHeaderCell, bool isFooterCell, bool isSummaryCell)
		{
			this.TableCell = tableCell;
			this.GridCell = gridCell;
			this.IsHeaderCell = isHeaderCell;
			this.IsFooterCell = isFooterCell;
			this.IsSummaryCell = isSummaryCell;
		}

		public TableCell TableCell { get; private set; }

		public GridRecordItem GridCell { get; private set; }

		public bool IsHeaderCell { get; private set; }

		public bool IsFooterCell { get; private set; }

		public bool IsSummaryCell { get; private set; }

		/// <summary>
		/// The summary that a summary cell shows.
		/// </summary>
		public Summary Summary { get; set; }
	}

	/// <summary>
	/// A cell about to be exported: a handler may cancel it or change the value exported.
	/// </summary>
	public class WordCellExportingEventArgs : WordCellExportedEventArgs
	{
		/// <summary>
		/// The constructor writes this field directly rather than through ExportValue, so
		/// HasExportValueChanged starts false.
		/// </summary>
		private object _exportValue;

		public WordCellExportingEventArgs(TableCell tableCell, GridRecordItem gridCell, object exportValue, bool isHeaderCell, bool isFooterCell, bool isSummaryCell)
			: base(tableCell, gridCell, isHeaderCell, isFooterCell, isSummaryCell)
		{
			_exportValue = exportValue;
		}

		public bool Cancel { get; set; }

		public object ExportValue
		{
			get { return _exportValue; }
			set
			{
				// object.Equals compares boxed values by value and treats two nulls as equal.
				// Setting 5 over a held 5, or null over null, leaves the flag false.
				if (!object.Equals(_exportValue, value))
					this.HasExportValueChanged = true;
				// The flag is never reset. Changing "a" to "b" and then back to "a" still leaves
				// HasExportValueChanged true.
				_exportValue = value;
			}
		}

		/// <summary>
		/// Protected internal, so derived classes and this assembly can read it, and the setter
		/// stays private to this class.
		/// </summary>
		protected internal bool HasExportValueChanged { get; private set; }
	}

	public class WordGridRecordItemExportedEventArgs : EventArgs
	{
		public WordGridRecordItemExportedEventArgs(GridRecordItem gridRecordItem, TableCell tableCell)
		{
			this.GridRecordItem = gridRecordItem;
			this.TableCell = tableCell;
		}

		public GridRecordItem GridRecordItem { get; private set; }

		public TableCell TableCell { get; private set; }
	}

	public class WordGridRecordItemExportingEventArgs : WordGridRecordItemExportedEventArgs
	{
		public WordGridRecordItemExportingEventArgs(GridRecordItem gridRecordItem, object exportValue, TableCell tableCell)
			: base(gridRecordItem, tableCell)
		{
			// Unlike the cell arguments, this ExportValue is a plain auto-property and records no
			// change.
			this.ExportValue = exportValue;
		}

		public object ExportValue { get; set; }

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// A column's header or footer caption exported into a cell.
	/// </summary>
	public class WordGridFieldCaptionExportedEventArgs : EventArgs
	{
		public WordGridFieldCaptionExportedEventArgs(GridField column, FieldCaption caption, TableCell tableCell, bool isHeader, bool isFooter)
		{
			this.Column = column;
			this.Caption = caption;
			this.TableCell = tableCell;
			this.IsHeader = isHeader;
			this.IsFooter = isFooter;
		}

		public GridField Column { get; private set; }

		public FieldCaption Caption { get; private set; }

		public TableCell TableCell { get; private set; }

		public bool IsHeader { get; private set; }

		public bool IsFooter { get; private set; }
	}

	public class WordGridFieldCaptionExportingEventArgs : WordGridFieldCaptionExportedEventArgs
	{
		public WordGridFieldCaptionExportingEventArgs(GridField column, FieldCaption caption, string exportValue, TableCell tableCell, bool isHeader, bool isFooter)
			: base(column, caption, tableCell, isHeader, isFooter)
		{
			this.ExportValue = exportValue;
		}

		/// <summary>
		/// The caption's export value is typed as a string, unlike the object values of cells,
		/// items and summaries.
		/// </summary>
		public string ExportValue { get; set; }

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// A summary of a column exported into a cell.
	/// </summary>
	public class WordSummaryCellExportedEventArgs : EventArgs
	{
		public WordSummaryCellExportedEventArgs(ControlDataField column, Summary summary, TableCell tableCell)
		{
			this.Column = column;
			this.Summary = summary;
			this.TableCell = tableCell;
		}

		public ControlDataField Column { get; private set; }

		public Summary Summary { get; private set; }

		public TableCell TableCell { get; private set; }
	}

	public class WordSummaryCellExportingEventArgs : WordSummaryCellExportedEventArgs
	{
		/// <summary>
		/// The summary's export value is given in the constructor and stays writable through
		/// ExportValue.
		/// </summary>
		public WordSummaryCellExportingEventArgs(ControlDataField column, Summary summary, object exportValue, TableCell tableCell)
			: base(column, summary, tableCell)
		{
			this.ExportValue = exportValue;
		}

		public object ExportValue { get; set; }

		public bool Cancel { get; set; }
	}
}
