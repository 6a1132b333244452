/*
 * Builds a PDF or XPS report from one or more grids and either sends it as a download or keeps it
 * for the caller, depending on the export mode. Export gives each grid its own section, in array
 * order: the grid is rebound, optionally paired with a style sheet, rendered by a ReportRenderer,
 * and then its binding is restored. The renderer calls back through the internal On* methods to
 * raise the row, cell, caption, record item and summary events. Each "Exporting" event is raised
 * before an element is written and can cancel it or swap its value. Each "Exported" event is
 * raised after the element exists.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Documents.Reports;
using Infragistics.Documents.Reports.Report;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Exports grids to a report document (PDF or XPS): a table for each grid, made by the
	/// report renderer, with events for each row and cell.
	/// </summary>
	[ToolboxData("<{0}:WebDocumentExporter runat=\"server\"></{0}:WebDocumentExporter>")]
	[UltraLicense("WebDocumentExporter")]
	public class WebDocumentExporter : BaseExporter
	{
		/// <summary>
		/// Replaced by each export that is given at least one grid, so it holds only the sections
		/// of the latest call; the Report getter creates it lazily.
		/// </summary>
		private Report _report;

		/// <summary>
		/// Any format other than PDF is treated as XPS, and DownloadExtension uses the same test,
		/// so the type and the extension always agree.
		/// </summary>
		protected override string MimeType
		{
			get { return this.TargetFormat == FileFormat.PDF ? "application/pdf" : "application/vnd.ms-xpsdocument"; }
		}

		protected override string DownloadExtension
		{
			get { return this.TargetFormat == FileFormat.PDF ? "pdf" : "xps"; }
		}

		[DefaultValue(FileFormat.PDF)]
		public FileFormat TargetFormat
		{
			// Kept in ViewState so the choice survives postbacks; when nothing is stored, PDF is
			// returned, matching the DefaultValue attribute.
			get { object o = ViewState["TargetFormat"]; return o == null ? FileFormat.PDF : (FileFormat)o; }
			set { ViewState["TargetFormat"] = value; }
		}

		/// <summary>
		/// The font of the texts that the grid's styles do not give one.
		/// </summary>
		[Browsable(false)]
		public System.Drawing.Font CustomFont { get; set; }

		/// <summary>
		/// The report that the last export made.
		/// </summary>
		[Browsable(false)]
		public Report Report
		{
			get
			{
				// Read before any export, this returns an empty report instead of null.
				if (_report == null)
					_report = new Report();
				return _report;
			}
		}

		public override void Export(WebDataGrid grid)
		{
			// Wrapping the grid in an array sends single-grid exports through the same code as
			// multi-grid ones.
			this.Export(new WebControl[] { grid });
		}

		public override void Export(WebHierarchicalDataGrid grid)
		{
			this.Export(new WebControl[] { grid });
		}

		/// <summary>
		/// Renders each grid, rebound to the data it exports, into a section of the report, then
		/// sends the published report unless the export only generates it.
		/// </summary>
		public override void Export(params WebControl[] grids)
		{
			// Returns before _report is replaced, so a null or empty call leaves the previous
			// report in place.
			if (grids == null || grids.Length == 0)
				return;
			// A fresh report each call keeps sections from earlier exports from piling up.
			_report = new Report();
			foreach (WebControl grid in grids)
			{
				// Other controls are skipped without error and get no section; if every control is
				// skipped, an empty report is still published.
				if (!(grid is WebDataGrid || grid is WebHierarchicalDataGrid))
					continue;
				// Both flags start false and are passed by ref, so RebindToAllData can record what
				// it changed. RestoreBinding later gets those flags with the same scroller and
				// pager.
				bool virtualScrolling = false;
				bool virtualPaging = false;
				// The type test above guarantees that one of these two casts applies.
				Behaviors behaviors = grid is WebDataGrid ? ((WebDataGrid)grid).Behaviors : ((WebHierarchicalDataGrid)grid).Behaviors;
				VirtualScrolling scroller = behaviors.GetBehavior<VirtualScrolling>();
				Paging pager = behaviors.GetBehavior<Paging>();
				this.RebindToAllData(grid, ref virtualScrolling, ref virtualPaging, scroller, pager);
				StyleSheet styleSheet = null;
				// When styles are not exported, the renderer gets a null style sheet.
				if (this.EnableStylesExport)
				{
					styleSheet = new StyleSheet();
					// Linked styles come from the grid's own RunBot; page styles come from the
					// page, so both sets can style the output.
					styleSheet.LinkedClasses.AddStyles(this.LoadLinkedStyles(((IControlMain)grid).RunBot));
					styleSheet.PageClasses.AddStyles(this.LoadPageStyles());
				}
				// The renderer must run between rebinding and restoring, while the grid is bound
				// to all of its data.
				new ReportRenderer(this, grid, _report.AddSection(), styleSheet).Render();
				this.RestoreBinding(virtualScrolling, virtualPaging, scroller, pager);
			}
			// In Generate mode nothing is sent; the finished report stays readable through the
			// Report property.
			if (this.ExportMode == ExportMode.Generate)
				return;
			using (MemoryStream stream = new MemoryStream())
			{
				// The whole document is built in memory before any bytes go out, and ToArray hands
				// DownloadDocument a copy that outlives the stream.
				_report.Publish(stream, this.TargetFormat);
				this.DownloadDocument(stream.ToArray());
			}
		}

		#region Events

		/// <summary>
		/// Each exporting/exported pair is raised by a matching internal On* method. Handlers on
		/// the exporting event can set Cancel, which that method turns into its return value.
		/// </summary>
		public event EventHandler<DocumentRowExportingEventArgs> RowExporting;
		public event EventHandler<DocumentRowExportedEventArgs> RowExported;
		public event EventHandler<DocumentGridRowExportingEventArgs> DocumentRowExporting;
		public event EventHandler<DocumentGridRowExportedEventArgs> DocumentRowExported;
		public event EventHandler<DocumentCellExportingEventArgs> CellExporting;
		public event EventHandler<DocumentCellExportedEventArgs> CellExported;
		public event EventHandler<DocumentGridFieldCaptionExportingEventArgs> GridFieldCaptionExporting;
		public event EventHandler<DocumentGridFieldCaptionExportedEventArgs> GridFieldCaptionExported;
		public event EventHandler<DocumentGridRecordItemExportingEventArgs> GridRecordItemExporting;
		public event EventHandler<DocumentGridRecordItemExportedEventArgs> GridRecordItemExported;
		public event EventHandler<DocumentSummaryCellExportingEventArgs> SummaryCellExporting;
		public event EventHandler<DocumentSummaryCellExportedEventArgs> SummaryCellExported;

		/// <summary>
		/// Raises the event; true when no handler cancelled the row.
		/// </summary>
		internal bool OnRowExporting(DocumentRowExportingEventArgs e)
		{
			// The null check skips the call when nobody subscribed; Cancel then keeps its default
			// of false, so the method returns true.
			if (this.RowExporting != null)
				this.RowExporting(this, e);
			return !e.Cancel;
		}

		internal void OnRowExported(DocumentRowExportedEventArgs e)
		{
			if (this.RowExported != null)
				this.RowExported(this, e);
		}

		/// <summary>
		/// Works like OnRowExporting, but its arguments carry the report's grid row and grid rather
		/// than untyped objects.
		/// </summary>
		internal bool OnDocumentRowExporting(DocumentGridRowExportingEventArgs e)
		{
			if (this.DocumentRowExporting != null)
				this.DocumentRowExporting(this, e);
			return !e.Cancel;
		}

		internal void OnDocumentRowExported(DocumentGridRowExportedEventArgs e)
		{
			if (this.DocumentRowExported != null)
				this.DocumentRowExported(this, e);
		}

		/// <summary>
		/// A handler can also change ExportValue here; the renderer can tell through
		/// HasExportValueChanged.
		/// </summary>
		internal bool OnCellExporting(DocumentCellExportingEventArgs e)
		{
			if (this.CellExporting != null)
				this.CellExporting(this, e);
			return !e.Cancel;
		}

		internal void OnCellExported(DocumentCellExportedEventArgs e)
		{
			if (this.CellExported != null)
				this.CellExported(this, e);
		}

		/// <summary>
		/// Same cancel pattern for column captions in headers and footers.
		/// </summary>
		internal bool OnGridFieldCaptionExporting(DocumentGridFieldCaptionExportingEventArgs e)
		{
			if (this.GridFieldCaptionExporting != null)
				this.GridFieldCaptionExporting(this, e);
			return !e.Cancel;
		}

		internal void OnGridFieldCaptionExported(DocumentGridFieldCaptionExportedEventArgs e)
		{
			if (this.GridFieldCaptionExported != null)
				this.GridFieldCaptionExported(this, e);
		}

		/// <summary>
		/// Same cancel pattern for single record items.
		/// </summary>
		internal bool OnGridRecordItemExporting(DocumentGridRecordItemExportingEventArgs e)
		{
			if (this.GridRecordItemExporting != null)
				this.GridRecordItemExporting(this, e);
			return !e.Cancel;
		}

		internal void OnGridRecordItemExported(DocumentGridRecordItemExportedEventArgs e)
		{
			if (this.GridRecordItemExported != null)
				this.GridRecordItemExported(this, e);
		}

		/// <summary>
		/// Same cancel pattern for summary cells.
		/// </summary>
		internal bool OnSummaryCellExporting(DocumentSummaryCellExportingEventArgs e)
		{
			if (this.SummaryCellExporting != null)
				this.SummaryCellExporting(this, e);
			return !e.Cancel;
		}

		internal void OnSummaryCellExported(DocumentSummaryCellExportedEventArgs e)
		{
			if (this.SummaryCellExported != null)
				this.SummaryCellExported(this, e);
		}

		#endregion
	}

	/// <summary>
	/// A summary of a column that an exporter writes.
	/// </summary>
	public class BaseExportSummaryCellEventArgs : EventArgs
	{
		/// <summary>
		/// Both values are kept as given, with no null check; the setters are private, so they
		/// cannot change later.
		/// </summary>
		public BaseExportSummaryCellEventArgs(ControlDataField column, Summary summary)
		{
			this.Column = column;
			this.Summary = summary;
		}

		public ControlDataField Column { get; private set; }

		public Summary Summary { get; private set; }
	}

	/// <summary>
	/// A grid row exported to the document; none for the header, footer and summary rows.
	/// </summary>
	public class DocumentRowExportedEventArgs : EventArgs
	{
		/// <summary>
		/// The row and table elements are typed as object, so handlers must cast them to the report
		/// types they expect.
		/// </summary>
		public DocumentRowExportedEventArgs(GridRecord row, object rowElement, object tableElement, bool isHeaderRow, bool isFooterRow, bool isSummaryRow)
		{
			this.Row = row;
			this.RowElement = rowElement;
			this.TableElement = tableElement;
			this.IsHeaderRow = isHeaderRow;
			this.IsFooterRow = isFooterRow;
			this.IsSummaryRow = isSummaryRow;
		}

		public GridRecord Row { get; private set; }
		public object RowElement { get; private set; }
		public object TableElement { get; private set; }
		public bool IsHeaderRow { get; private set; }
		public bool IsFooterRow { get; private set; }
		public bool IsSummaryRow { get; private set; }
	}

	public class DocumentRowExportingEventArgs : DocumentRowExportedEventArgs
	{
		/// <summary>
		/// RowElement is always null on this type, because the constructor passes null for it.
		/// </summary>
		public DocumentRowExportingEventArgs(GridRecord row, object tableElement, bool isHeaderRow, bool isFooterRow, bool isSummaryRow)
			: base(row, null, tableElement, isHeaderRow, isFooterRow, isSummaryRow)
		{
		}

		/// <summary>
		/// Read back by OnRowExporting; true stops the row from being written.
		/// </summary>
		public bool Cancel { get; set; }
	}

	/// <summary>
	/// A row of the report's grid, with the grid row it comes from.
	/// </summary>
	public class DocumentGridRowExportedEventArgs : EventArgs
	{
		public DocumentGridRowExportedEventArgs(GridRecord row, IGridRow rowElement, IGrid gridElement, bool isHeaderRow, bool isFooterRow, bool isSummaryRow)
		{
			this.Row = row;
			this.RowElement = rowElement;
			this.GridElement = gridElement;
			this.IsHeaderRow = isHeaderRow;
			this.IsFooterRow = isFooterRow;
			this.IsSummaryRow = isSummaryRow;
		}

		public GridRecord Row { get; private set; }
		public IGridRow RowElement { get; private set; }
		public IGrid GridElement { get; private set; }
		public bool IsHeaderRow { get; private set; }
		public bool IsFooterRow { get; private set; }
		public bool IsSummaryRow { get; private set; }
	}

	public class DocumentGridRowExportingEventArgs : DocumentGridRowExportedEventArgs
	{
		/// <summary>
		/// As with DocumentRowExportingEventArgs, RowElement is always null here.
		/// </summary>
		public DocumentGridRowExportingEventArgs(GridRecord row, IGrid gridElement, bool isHeaderRow, bool isFooterRow, bool isSummaryRow)
			: base(row, null, gridElement, isHeaderRow, isFooterRow, isSummaryRow)
		{
		}

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// A cell of the report, with the grid cell it comes from.
	/// </summary>
	public class DocumentCellExportedEventArgs : EventArgs
	{
		public DocumentCellExportedEventArgs(GridRecordItem gridCell, IGridCell cellElement, bool isHeaderCell, bool isFooterCell, bool isSummaryCell)
		{
			this.GridCell = gridCell;
			this.CellElement = cellElement;
			this.IsHeaderCell = isHeaderCell;
			this.IsFooterCell = isFooterCell;
			this.IsSummaryCell = isSummaryCell;
		}

		public GridRecordItem GridCell { get; private set; }
		public IGridCell CellElement { get; private set; }
		public bool IsHeaderCell { get; private set; }
		public bool IsFooterCell { get; private set; }
		public bool IsSummaryCell { get; private set; }

		/// <summary>
		/// The summary that a summary cell shows.
		/// </summary>
		public Summary Summary { get; set; }
	}

	/// <summary>
	/// A cell about to be exported: a handler may cancel it or change the value written.
	/// </summary>
	public class DocumentCellExportingEventArgs : DocumentCellExportedEventArgs
	{
		private object _exportValue;

		public DocumentCellExportingEventArgs(GridRecordItem gridCell, IGridCell cellElement, object exportValue, bool isHeaderCell, bool isFooterCell, bool isSummaryCell)
			: base(gridCell, cellElement, isHeaderCell, isFooterCell, isSummaryCell)
		{
			_exportValue = exportValue;
		}

		public bool Cancel { get; set; }

		/// <summary>
		/// The setter flags a change only when object.Equals says the new value differs. Setting 5
		/// over 5 leaves the flag false, but setting "5" over 5 sets it, because an int and a
		/// string are never equal.
		/// </summary>
		public object ExportValue
		{
			get { return _exportValue; }
			set
			{
				// The flag is never cleared, so setting a value back to the original still counts
				// as a change.
				if (!object.Equals(_exportValue, value))
					this.HasExportValueChanged = true;
				_exportValue = value;
			}
		}

		/// <summary>
		/// Renderer code in this assembly or a subclass reads this to decide whether to write
		/// ExportValue instead of the cell's own value.
		/// </summary>
		protected internal bool HasExportValueChanged { get; private set; }
	}

	public class DocumentGridFieldCaptionExportedEventArgs : EventArgs
	{
		public DocumentGridFieldCaptionExportedEventArgs(GridField column, FieldCaption caption, IGridCell cellElement, bool isHeader, bool isFooter)
		{
			this.Column = column;
			this.Caption = caption;
			this.CellElement = cellElement;
			this.IsHeader = isHeader;
			this.IsFooter = isFooter;
		}

		public GridField Column { get; private set; }
		public FieldCaption Caption { get; private set; }
		public IGridCell CellElement { get; private set; }
		public bool IsHeader { get; private set; }
		public bool IsFooter { get; private set; }
	}

	public class DocumentGridFieldCaptionExportingEventArgs : DocumentGridFieldCaptionExportedEventArgs
	{
		private object _exportValue;

		/// <summary>
		/// The constructor takes a string, but ExportValue accepts any object, so a handler may
		/// replace the caption text with a value of another type.
		/// </summary>
		public DocumentGridFieldCaptionExportingEventArgs(GridField column, FieldCaption caption, string exportValue, IGridCell cellElement, bool isHeader, bool isFooter)
			: base(column, caption, cellElement, isHeader, isFooter)
		{
			_exportValue = exportValue;
		}

		public bool Cancel { get; set; }

		public object ExportValue
		{
			get { return _exportValue; }
			set
			{
				// Same change rule as the cell args: the flag is set only on an unequal value and
				// then stays true.
				if (!object.Equals(_exportValue, value))
					this.HasExportValueChanged = true;
				_exportValue = value;
			}
		}

		protected internal bool HasExportValueChanged { get; private set; }
	}

	public class DocumentGridRecordItemExportedEventArgs : EventArgs
	{
		public DocumentGridRecordItemExportedEventArgs(GridRecordItem gridRecordItem, IGridCell cellElement)
		{
			this.GridRecordItem = gridRecordItem;
			this.CellElement = cellElement;
		}

		public GridRecordItem GridRecordItem { get; private set; }
		public IGridCell CellElement { get; private set; }
	}

	public class DocumentGridRecordItemExportingEventArgs : DocumentGridRecordItemExportedEventArgs
	{
		private object _exportValue;

		/// <summary>
		/// Record items carry no header, footer or summary flags, unlike the cell arguments.
		/// </summary>
		public DocumentGridRecordItemExportingEventArgs(GridRecordItem gridRecordItem, object exportValue, IGridCell cellElement)
			: base(gridRecordItem, cellElement)
		{
			_exportValue = exportValue;
		}

		public bool Cancel { get; set; }

		public object ExportValue
		{
			get { return _exportValue; }
			set
			{
				// Same change rule: a value equal by object.Equals to the current one leaves
				// HasExportValueChanged as it was.
				if (!object.Equals(_exportValue, value))
					this.HasExportValueChanged = true;
				_exportValue = value;
			}
		}

		protected internal bool HasExportValueChanged { get; private set; }
	}
}
