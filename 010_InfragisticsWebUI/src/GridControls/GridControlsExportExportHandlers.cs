using System;

namespace Infragistics.Web.UI.GridControls
{

#region DocumentSummaryCellExportedEventArgs class
/// <summary>
/// This is used for the Document summary cell exported event argument.
/// </summary>
public class DocumentSummaryCellExportedEventArgs : BaseExportSummaryCellEventArgs
{
	#region Private Vars

	/// <summary>
	/// Set only by the constructor and exposed read-only. The cell reference cannot be replaced,
	/// though its contents can be changed.
	/// </summary>
	private Infragistics.Documents.Reports.Report.Grid.IGridCell _cellElement;

	#endregion //Private Vars

	#region Public Properties

	#region CellElement

	/// <summary>
	/// Gets the element which was exported.  Depending on the setting of the <see cref="UltraGridExporterBase.ExportMode"/> the cell is part of another element (e.g. table in a document).
	/// </summary>
	/// <remarks>
	/// <p class="body">Depending on the setting value of <see cref="UltraGridExporterBase.ExportMode"/> the cell (as represented by this value) may be the entire element or the specific exported element is the container of the cell and you will need to get the cell from its Cells collection.  For instance, you can set the background color of the cell through the CellElement returned by this property.</p>
	/// <seealso cref="UltraGridDocumentExporterBase.Document"/>
	/// <seealso cref="Utilities.FindElement(Infragistics.Documents.Reports.Report.DocumentElement,Predicate{Infragistics.Documents.Reports.Report.DocumentElement})"/>
	/// </remarks>
	public Infragistics.Documents.Reports.Report.Grid.IGridCell CellElement
	{
		get
		{
			return _cellElement;
		}
	}
	#endregion //CellElement

	#endregion //Public Properties

	#region Constructor

	/// <summary>
	/// Initializes a new instance of the <see cref="DocumentSummaryCellExportedEventArgs"/> class.
	/// </summary> 
	/// <param name="column">The column associated with the cell being exported.</param>
	/// <param name="summary">The summary being exported.</param>
	/// <param name="cellElement">The document element which was exported.</param>

	public DocumentSummaryCellExportedEventArgs(ControlDataField column, Summary summary, Infragistics.Documents.Reports.Report.Grid.IGridCell cellElement)
		: base( column, summary )
	{
		// Stored as given, with no null check. The getter returns this same reference, so handlers
		// styling the cell act on the element being exported.
		this._cellElement = cellElement;
	}
	#endregion //Constructor
}

#endregion //DocumentSummaryCellExportedEventArgs class

#region DocumentSummaryCellExportingEventArgs class
/// <summary>
/// This is used for the Document summary cell exporting event argument.
/// </summary>
public class DocumentSummaryCellExportingEventArgs : DocumentSummaryCellExportedEventArgs
{
	#region Private Vars
	
	/// <summary>
	/// Holds whatever the handler last assigned, which may be null or a different type from the
	/// summary result.
	/// </summary>
	private object _exportValue;

	/// <summary>
	/// Holds the value passed to the constructor. HasExportValueChanged compares the current value
	/// against it.
	/// </summary>
	private object _oldExportValue;

	#endregion //Private Vars

	#region CONSTRUCTOR
	
    /// <summary>
	/// Initializes a new instance of the <see cref="DocumentSummaryCellExportingEventArgs"/> class.
	/// </summary>
	/// <param name="column">The column being exported.</param>
	/// <param name="summary">The summary object being exported.</param>
	/// <param name="exportValue">The value that will be exported.  Can be changed.</param>
	/// <param name="cellElement">This is the element that will be displayed in the document (e.g. paragraph, table, etc.)</param>
    public DocumentSummaryCellExportingEventArgs(ControlDataField column, Summary summary, object exportValue, Infragistics.Documents.Reports.Report.Grid.IGridCell cellElement)
		: base(column, summary, cellElement)
	{
		// The starting value of the change tracking. The original value is kept as well, so
		// a new instance reports no change.
		this._exportValue = exportValue;
		this._oldExportValue = exportValue;
	}
	
    #endregion //CONSTRUCTOR
	
	#region Properties

		#region Public Properties

			#region Cancel

		/// <summary>
		/// Returns or sets whether to cancel the export of this summary.
		/// </summary>
		public bool Cancel { get; set; }

			#endregion //Cancel

			#region ExportValue

		/// <summary>
		/// Gets or sets the value to export.
		/// </summary>
		/// <remarks>
		/// <p class="body">Based upon the value of the <see cref="UltraGridExporterBase.SummaryExportMode"/> property, some or all summary cells will be exported.  This value, which is a copy of the summary value, can be changed which will be exported.</p>
		/// <p class="note"><b>Note:</b> The type of this value will be dependent upon what the summary calculation returns.  Please see <a href="gtgrSummaryTypeReturned.html">Summary value returned</a> for more information.</p>
		/// </remarks>
		public object ExportValue
		{
			get
			{
				return this._exportValue;
			}
			set
			{
				// if a new value is assigned then store it; the original value
				// is kept separately so we can determine if it has changed
				if (this._exportValue != value)
				{
					// The check above compares object references, so a newly boxed number equal to
					// the current one still counts as a change. Assigning the same reference is
					// ignored.
					this._exportValue = value;
				}
			}
		}
		/// <summary>
		/// Gets if the ExportValue assigned in this event argument causes the value to be different from the originally supplied value.
		/// </summary>
		protected internal bool HasExportValueChanged
		{
			get
			{
				// True when the current value is not the same reference as the value originally
				// supplied by the exporter.
				return this._oldExportValue != this._exportValue;
			}
		}

			#endregion //ExportValue

		#endregion//Public Properties	

	#endregion //Properties
}

#endregion //DocumentSummaryCellExportingEventArgs class
}
