/*
 * Converts an Infragistics web grid, either a flat WebDataGrid or a WebHierarchicalDataGrid, into
 * table elements of a document report section through a ReportWrapper. Render resolves class
 * strings and a width style from the grid. The flat path then writes header, data rows, footer and
 * summaries into a nested pair of tables. The hierarchical path builds one table per level and
 * recurses into each expanded row island, writing group rows, expander cells and child tables
 * inside spanning cells. The wrapper tracks the open element: each AddTable, AddRow, AddCell or
 * AddHeaderCell opens an element that later code reaches through currentElement, and each
 * EndCurrentElement closes the innermost one, so every add must be matched by one close in order.
 * Exporting and exported events are raised on the exporter around rows and cells, so handlers can
 * cancel output or replace values.
 */
namespace Infragistics.Documents.Reports
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Windows.Forms;
    using Infragistics.Web.UI.GridControls;
    using Infragistics.Web.UI.Framework;
    using Infragistics.Web.Resources;
    using Infragistics.Web.Design;
    using Infragistics.Web.UI;
    using ComponentModel = System.ComponentModel;
    using Design = System.Web.UI.Design;
    using System.Text.RegularExpressions;

    #endregion

    /// <summary>
    /// Holds the state of one render pass: construct it with exporter, grid, section and
    /// stylesheet, then call Render, which disposes the wrapper's stylesheet at its end, so image
    /// lookups through that stylesheet belong inside that call.
    /// </summary>
    internal class ReportRenderer
    {
        #region Members

		/// <summary>
		/// The control being exported; Render and several helpers branch on whether it is a
		/// WebDataGrid or a WebHierarchicalDataGrid.
		/// </summary>
		private WebControl grid;
		/// <summary>
		/// Builds the report tree; its currentElement is the innermost open table, row or cell that
		/// the Add calls write into.
		/// </summary>
		private ReportWrapper wrapper;
		private Infragistics.Documents.Reports.Report.Section.ISection section;
		private WebDocumentExporter exporter;
		/// <summary>
		/// Inline style holding the grid's width, built fresh in Render and reused for the flat
		/// path's two tables and for every row-island table.
		/// </summary>
		private StyleBuilder styles;
		/// <summary>
		/// Expander images from the stylesheet's graphics cache; they stay null for flat grids,
		/// without a stylesheet, or when the lookup finds nothing, and ExportRow draws expander
		/// images only when both are present.
		/// </summary>
		private Infragistics.Documents.Reports.Graphics.Image expandImg;
		private Infragistics.Documents.Reports.Graphics.Image collapseImg;

        /// <summary>
        /// Fixed 25-pixel width, set in the constructor, applied to every expander column cell in
        /// headers, data rows, child rows, footers and summaries.
        /// </summary>
        private StyleBuilder expansionColumnStyle = new StyleBuilder();

        /// <summary>
        /// Class string of the grid's table region, set in Render; controlStyle is the first class
        /// in it that does not start with "igg".
        /// </summary>
        private string tableStyle;
		private string controlStyle;
		/// <summary>
		/// Selector, expander, group row and group indent classes; ExportGrid sets only
		/// rowSelectorStyle and expansionStyle, and the three group styles are set only for a
		/// hierarchical grid whose GridView has grouped rows.
		/// </summary>
		private string rowSelectorStyle;
		private string headerRowSelectorStyle;
		private string expansionStyle;
		private string groupRowStyle;
		private string groupIndentCellStyle;
		private string groupIndentHeaderCellStyle;

        /// <summary>
        /// Region and merge classes read by the shared row, header and footer writers; for a flat
        /// grid headerRowClass, itemClass, altClass and groupMergeClass are not assigned here,
        /// because ExportGrid resolves its header row and item classes locally.
        /// </summary>
        private string headerCellClass;
		private string headerRowClass;
		private string itemClass;
		private string altClass;
		private string footerAreaClass;
		private string footerCaptionClass;
		private string sortMergeClass;
		private string groupMergeClass;

        #endregion

        #region Constructor

    	/// <summary>
    	/// Creates the wrapper over the section with AutoSize on and fixes the expander column
    	/// width; nothing is written to the section until Render.
    	/// </summary>
    	public ReportRenderer(WebDocumentExporter exporter, WebControl grid, Infragistics.Documents.Reports.Report.Section.ISection section, StyleSheet stylesheet)
        {
            this.exporter = exporter;
            this.section = section;
            this.wrapper = new ReportWrapper(section, stylesheet, exporter);
			this.wrapper.AutoSize = true;
			this.grid = grid;

			this.expansionColumnStyle.AddStyle("width", Unit.Pixel(25));
        }

        #endregion

        #region Methods

        #region Internal Methods

        /// <summary>
        /// Chooses the export path from the grid's runtime type, builds the width style, picks
        /// controlStyle, runs the export and finally disposes the wrapper's stylesheet. tableStyle
        /// must have been set by one of the two type branches before it is split below.
        /// </summary>
        public void Render()
		{
			WebDataGrid dGrid = null;
			WebHierarchicalDataGrid hGrid = null;

			this.styles = new StyleBuilder();
            if (this.grid is WebDataGrid)
            {
				dGrid = this.grid as WebDataGrid;
				// Combines the built-in table region class with the control's own CssClass into
				// one space-separated string.
				this.tableStyle = dGrid.RunBot.StyleBot.GetStyleClassString(RegionTypes.Table, dGrid.ControlStyle.CssClass);

				Unit width = dGrid.Width;
				this.styles.AddStyle("width", dGrid.Width);
			}
			if (this.grid is WebHierarchicalDataGrid)
			{
				hGrid = this.grid as WebHierarchicalDataGrid;
				this.tableStyle = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(RegionTypes.Table, hGrid.ControlStyle.CssClass);

				Unit width = hGrid.Width;
				this.styles.AddStyle("width", hGrid.Width);
			}

			// Find the control style class, since it needs to be applied to all header cells, too
			foreach (string style in this.tableStyle.Split(' '))
			{
				// Takes the first class without the "igg" prefix, so "igg_Table MyGrid" gives
				// controlStyle "MyGrid"; if every class has the prefix, controlStyle keeps its
				// previous value, null on a fresh renderer.
				if (!style.StartsWith("igg"))
				{
					this.controlStyle = style;
					break;
				}
			}

			// Export runs only after controlStyle is known, because header cells receive it as
			// their class.
			if (dGrid != null)
				ExportGrid(dGrid);

			if (hGrid != null)
				ExportHierarchicalGrid(hGrid);

			// Release StyleSheet from wrapper
			if (this.wrapper.StyleSheet != null)
				((IDisposable)this.wrapper.StyleSheet).Dispose();
		}

		/// <summary>
		/// Caches the top-level GridView's class strings, merge classes and expander images in
		/// fields, then exports the top level; nested islands read the same fields, so every level
		/// is styled like the top level.
		/// </summary>
		private void ExportHierarchicalGrid(WebHierarchicalDataGrid hGrid)
		{
			this.headerCellClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(RegionTypes.HeaderCell);
			this.headerRowClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(RegionTypes.HeaderRow);
			this.itemClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(RegionTypes.Item, hGrid.ItemCssClass);
			this.altClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(RegionTypes.AltItem, hGrid.AltItemCssClass);
			this.rowSelectorStyle = hGrid.GridView.RunBot.StyleBot.GetStyleClassString("RowSelector");
			this.expansionStyle = hGrid.GridView.RunBot.StyleBot.GetStyleClassString("ExpansionColumn");
			this.footerAreaClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(RegionTypes.FooterArea);
			this.footerCaptionClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(RegionTypes.FooterCell);
			this.headerRowSelectorStyle = hGrid.GridView.RunBot.StyleBot.GetStyleClassString("HeaderRowSelector");
			// Group styles come from the hierarchical control's own RunBot rather than the
			// GridView's, and are resolved only when grouping is active; otherwise they stay null.
			if (hGrid.GridView.HasGroupedRows)
			{
				this.groupIndentCellStyle = hGrid.RunBot.StyleBot.GetStyleClassString("GroupIndentCell");
				this.groupIndentHeaderCellStyle = hGrid.RunBot.StyleBot.GetStyleClassString("GroupIndentHeaderCell");
				this.groupRowStyle = hGrid.RunBot.StyleBot.GetStyleClassString("GroupedRow");
			}
			// The sort merge class joins the sorting behavior's Header and Asc image classes with
			// a space; without a sorting behavior it is empty.
			if (hGrid.GridView.Behaviors != null && hGrid.GridView.Behaviors.Sorting != null)
			{
				this.sortMergeClass = hGrid.GridView.Behaviors.Sorting.ResolveCssClass(String.Empty, ImageRenderingStyle.Header) +
									  " " +
									  hGrid.GridView.Behaviors.Sorting.ResolveCssClass(String.Empty, ImageRenderingStyle.Asc);
			}
			else
			{
				this.sortMergeClass = String.Empty;
			}
			// The group merge class joins the column-group and row-group merge cell classes with a
			// space.
			this.groupMergeClass = hGrid.RunBot.StyleBot.GetStyleClassString(RegionTypes.ColGroupMergeCell) +
								   " " +
								   hGrid.RunBot.StyleBot.GetStyleClassString(RegionTypes.RowGroupMergeCell);


			// Images are looked up in the stylesheet's graphics cache by URL, so nothing is loaded
			// when the wrapper has no stylesheet.
			if (this.wrapper.StyleSheet != null)
			{
				this.expandImg = this.wrapper.StyleSheet.GraphicsCache.GetImage(this.GetImageButtonName(hGrid.ExpandButton));
				this.collapseImg = this.wrapper.StyleSheet.GraphicsCache.GetImage(this.GetImageButtonName(hGrid.CollapseButton));

				// Images are Flate-compressed in the output. Either image may be missing, in which
				// case expander cells are written without an image.
				if (this.expandImg != null)
				{
					this.expandImg.Preferences.Compressor = new Infragistics.Documents.Reports.Graphics.FlateCompressor();
				}
				if (this.collapseImg != null)
				{
					this.collapseImg.Preferences.Compressor = new Infragistics.Documents.Reports.Graphics.FlateCompressor();
				}
			}

			// Export top level of grid
			this.ExportRowIslands(hGrid.GridView);
		}

		/// <summary>
		/// Returns the button's ImageUrl when it is non-empty; otherwise the default name under
		/// images/, so a DefaultImageName of "a.gif" yields "images/a.gif".
		/// </summary>
		private string GetImageButtonName(GridBehaviorsImageButton button)
		{
			if (!String.IsNullOrEmpty(button.ImageUrl))
				return button.ImageUrl;

			return String.Format("images/{0}", button.DefaultImageName);
		}

		/// <summary>
		/// Flat export: caches classes, opens two nested tables, declares columns, then writes
		/// header, rows, footer and summaries into the inner table and closes both tables, inner
		/// first.
		/// </summary>
		private void ExportGrid(WebDataGrid grid)
		{
			this.footerAreaClass = grid.RunBot.StyleBot.GetStyleClassString(RegionTypes.FooterArea);
			this.footerCaptionClass = grid.RunBot.StyleBot.GetStyleClassString(RegionTypes.FooterCell);
			this.rowSelectorStyle = grid.RunBot.StyleBot.GetStyleClassString("RowSelector");
			this.expansionStyle = grid.RunBot.StyleBot.GetStyleClassString("ExpansionColumn");
			this.headerCellClass = grid.RunBot.StyleBot.GetStyleClassString(RegionTypes.HeaderCell);

			// Row selectors add a leading column only when the behavior exists and is enabled;
			// ExportFlatRows computes the same flag again.
			bool showSelector =
				grid.Behaviors != null &&
				grid.Behaviors.RowSelectors != null &&
				grid.Behaviors.RowSelectors.Enabled;

			if (grid.Behaviors != null && grid.Behaviors.Sorting != null)
			{
				this.sortMergeClass =
					grid.Behaviors.Sorting.ResolveCssClass(string.Empty, ImageRenderingStyle.Header) +
					" " +
					grid.Behaviors.Sorting.ResolveCssClass(string.Empty, ImageRenderingStyle.Asc);
			}
			else
				this.sortMergeClass = string.Empty;

			// The outer table carries the table class and the inner one none, both with the width
			// style; after the second call the inner table is currentElement, so every column and
			// row below goes into it.
			this.wrapper.AddTable(this.tableStyle, styles.ToString(), false);
			this.wrapper.AddTable(null, styles.ToString(), false);

			// Fields can still be empty before data binding; binding here fills them so the
			// columns declared below match the fields.
			if (grid.Fields.Count == 0)
				grid.EnsureDataBoundInternal();

			// Columns are declared in cell order: the selector first, then each field that is
			// neither Hidden nor HiddenByParent.
			if (showSelector)
				(this.wrapper.currentElement as ReportTable).AddColumn();

			foreach (ControlDataField field in grid.Fields)
			{
				if (!field.Hidden && !field.HiddenByParent)
					(this.wrapper.currentElement as ReportTable).AddColumn();
			}

			if (grid.ShowHeader)
				this.ExportHeader(grid.Fields,
					grid.RunBot.StyleBot.GetStyleClassString(RegionTypes.HeaderRow),
					this.controlStyle,
					grid.RunBot.StyleBot.GetStyleClassString(RegionTypes.HeaderCell),
					showSelector,
					false);

			this.ExportFlatRows(grid);

			if (grid.ShowFooter)
				this.ExportFooter(grid.Fields, showSelector);

			// Summaries are written after the footer and only when a SummaryRow behavior exists
			// and is enabled.
			SummaryRow sr = grid.Behaviors.GetBehavior<SummaryRow>();
			if (sr != null && sr.Enabled)
				this.ExportSummaries(grid, showSelector, false, false);

			this.wrapper.EndCurrentElement();
			this.wrapper.EndCurrentElement();
		}

		/// <summary>
		/// Writes the header either as a multi-row layout or as one row. In the layout form it adds
		/// a row holding one header cell that spans all columnCount columns, nests a table with the
		/// same number of columns inside that cell, registers each inner column as a header column
		/// of the outer table, and writes one row per HeaderLayout level.
		/// </summary>
		private void ExportHeader(FieldCollection fields, string headerRowClass, string controlClass, string headerCellClass, bool showSelector, bool showExpander)
		{
			WebDataGrid grid = fields.Grid as WebDataGrid;
			// Column count and grid element come from the open inner table created by ExportGrid;
			// columnCount already includes the selector column.
			int columnCount = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).ColumnCount : 0;
			DocumentRowExportingEventArgs exportingArgs = null;
			DocumentGridRowExportingEventArgs gridExportingArgs = null;
			ReportRow reportRow = null;
			Infragistics.Documents.Reports.Report.Grid.IGrid gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;

			if (grid.HasHeaderLayout)
			{
				#region HeaderLayout

				ReportTable table = (this.wrapper.currentElement as ReportTable);
				reportRow = this.wrapper.AddRow(null, headerRowClass, null, false);
				this.wrapper.AddHeaderCell(null, null, null, String.Empty).ColSpan = columnCount;
				this.wrapper.AddTable(headerRowClass, null, false);
				for (int i = 0; i < columnCount; i++)
				{
					table.AddHeaderColumn((this.wrapper.currentElement as ReportTable).AddColumn());
				}

				for (int j = 0; j < grid.HeaderLayout.Count; j++)
				{
					// In the layout form a level is skipped when the generic event sets Cancel or
					// the grid-row handler returns false; a skipped level raises no exported
					// events and the loop moves on.
					exportingArgs = new DocumentRowExportingEventArgs(null, null, true, false, false);
					this.exporter.OnRowExporting(exportingArgs);

					if (!exportingArgs.Cancel)
					{
						gridExportingArgs = new DocumentGridRowExportingEventArgs(null, gridElement, true, false, false);
						if (this.exporter.OnDocumentRowExporting(gridExportingArgs))
						{
							reportRow = this.wrapper.AddRow(null, headerRowClass, null, false);

							// The selector cell is written on the first level only and spans every
							// level, so later levels hold only field cells.
							if (showSelector && j == 0)
								this.ExportRowSelector(null, true, this.headerCellClass + " " + this.expansionStyle, null).RowSpan = grid.HeaderLayout.Count;

							// fields is reassigned to the current level's collection; the grid it
							// was read from stays the same.
							fields = grid.HeaderLayout[j];

							foreach (ControlDataField field in (IVisibleItemsEnumerable)fields)
							{
								if (!field.Hidden && !field.HiddenByParent)
								{
									// A group field whose children are all hidden
									// (HiddenByChildren) gets no cell.
									if (!(field is GroupField) || !((GroupField)field).HiddenByChildren)
									{
										// A RowSpanInternal of 0 is treated as 1; a group field
										// spans ColSapn columns, any other field one.
										int rowSpan = field.RowSpanInternal == 0 ? 1 : field.RowSpanInternal;
										int colSpan = field is GroupField ? (field as GroupField).ColSapn : 1;

										ReportCell cell = this.ExportHeaderCell(field as GridField, controlClass, headerCellClass, true, gridElement);
										cell.RowSpan = rowSpan;
										cell.ColSpan = colSpan;
									}
								}
							}
							
							this.wrapper.EndCurrentElement(); //report row
							this.exporter.OnRowExported(new DocumentRowExportedEventArgs(null, null, null, true, false, false));
							this.exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(null, reportRow.RowElement, gridElement, true, false, false));
						}
					}
				}
				// Closes the nested header table, then the spanning header cell, then the outer
				// header row.
				this.wrapper.EndCurrentElement();
				this.wrapper.EndCurrentElement();
				this.wrapper.EndCurrentElement();
				#endregion
			}
			else
			{
				// Single-row form: either exporting handler returning false drops the whole header
				// row, and no exported events are raised.
				exportingArgs = new DocumentRowExportingEventArgs(null, null, true, false, false);
				if (!this.exporter.OnRowExporting(exportingArgs))
					return;

				gridExportingArgs = new DocumentGridRowExportingEventArgs(null, gridElement, true, false, false);
				if (!this.exporter.OnDocumentRowExporting(gridExportingArgs))
					return;

				reportRow = this.wrapper.AddRow(null, headerRowClass, null, false);
				if (showSelector)
					this.ExportRowSelector(null, true, this.headerCellClass + " " + this.expansionStyle, null);

				foreach (ControlDataField field in (IVisibleItemsEnumerable)fields)
				{
					if (!field.Hidden)
						this.ExportHeaderCell(field as GridField, controlClass, headerCellClass, false, gridElement);
				}

				this.wrapper.EndCurrentElement();
				// The grid element is read again after the row closes, so the exported event
				// receives the table that is now current.
				gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;
				this.exporter.OnRowExported(new DocumentRowExportedEventArgs(null, null, null, true, false, false));
				this.exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(null, reportRow.RowElement, gridElement, true, false, false));
			}
		}

		/// <summary>
		/// Writes one footer row: an optional selector cell, then footer cells whose column spans
		/// can cover following fields. Either exporting handler returning false skips the row.
		/// </summary>
		private void ExportFooter(FieldCollection fields, bool showSelector)
		{
			Infragistics.Documents.Reports.Report.Grid.IGrid gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;

			DocumentRowExportingEventArgs exportingArgs = new DocumentRowExportingEventArgs(null, null, false, true, false);
			if (!this.exporter.OnRowExporting(exportingArgs))
				return;

			DocumentGridRowExportingEventArgs gridExportingArgs = new DocumentGridRowExportingEventArgs(null, gridElement, false, true, false);
			if (!this.exporter.OnDocumentRowExporting(gridExportingArgs))
				return;

			ReportRow reportRow = this.wrapper.AddRow(null, footerAreaClass, null, false);

			if (showSelector)
				this.ExportRowSelector(null, false, footerCaptionClass, null);

			// spanCount counts fields still covered by the previous footer cell. For fields A, B,
			// C where A's footer spans 2: A sets spanCount to 2 and is exported, and the decrement
			// leaves 1; B is skipped and leaves 0; C is exported with its own span.
			int spanCount = 0;

			foreach (ControlDataField field in (IVisibleItemsEnumerable)fields)
			{
				if (!field.Hidden && !field.HiddenByParent)
				{
					if (!(field is GroupField) || !((GroupField)field).HiddenByChildren)
					{
						if (spanCount <= 0)
						{
							spanCount = (field.FooterCaption as GridFieldFooterCaption).ColSpanResolved;
							this.ExportFooterCell(field as GridField, footerCaptionClass);
						}

						spanCount--;
					}
				}
			}

			this.wrapper.EndCurrentElement();
			gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;
			this.exporter.OnRowExported(new DocumentRowExportedEventArgs(null, null, null, false, true, false));
			this.exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(null, reportRow.RowElement, gridElement, false, true, false));
		}

		/// <summary>
		/// Writes each grid row into the open inner table, raising events around each row,
		/// alternating row classes and folding merged cells into row spans on their top cell.
		/// </summary>
		private void ExportFlatRows(WebDataGrid grid)
		{
			// rowIndex is 1-based and advances for cancelled rows too, so the alternate class
			// follows the row's position: rows 2 and 4 get itemAltCss even when row 3 is skipped.
			int rowIndex = 1;
			string itemCss = grid.RunBot.StyleBot.GetStyleClassString(RegionTypes.Item, grid.ItemCssClass);
			string itemAltCss = grid.RunBot.StyleBot.GetStyleClassString(RegionTypes.AltItem, grid.AltItemCssClass);
			bool showSelector =
				grid.Behaviors != null &&
				grid.Behaviors.RowSelectors != null &&
				grid.Behaviors.RowSelectors.Enabled;
			FieldCollection fields = grid.Fields;
			ReportRow reportRow;

			// Maps each field to the top cell of the merge currently open in that column; it lives
			// for the whole loop so later rows can grow that cell's RowSpan.
			Dictionary<ControlDataField, ReportCell> mergedCells = new Dictionary<ControlDataField, ReportCell>();

			foreach (GridRecord row in grid.Rows)
			{
				Infragistics.Documents.Reports.Report.Grid.IGrid gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;

				DocumentRowExportingEventArgs exportingArgs = new DocumentRowExportingEventArgs(row, null, false, false, false);
				DocumentGridRowExportingEventArgs gridExportingArgs = new DocumentGridRowExportingEventArgs(row, gridElement, false, false, false);

				if (!this.exporter.OnRowExporting(exportingArgs))
				{
					++rowIndex;
					continue;
				}

				if (!this.exporter.OnDocumentRowExporting(gridExportingArgs))
				{
					++rowIndex;
					continue;
				}

				// The row class is passed as each cell's second class argument (ExportCell's
				// cellStyle); the row itself is added without classes.
				string rowClass = itemCss;
				if (rowIndex % 2 == 0)
					rowClass += " " + itemAltCss;

				if (!string.IsNullOrEmpty(row.CssClass))
					rowClass += " " + row.CssClass;

				reportRow = this.wrapper.AddRow();

				if (showSelector)
					this.ExportRowSelector(row, false, this.rowSelectorStyle, grid.Behaviors);

				foreach (ControlDataField field in (IVisibleItemsEnumerable)fields)
				{
					if (!field.Hidden && !field.HiddenByParent)
					{
						GridRecordItem cell = row.Items[field.Index];

						// Merge state comes from the IsMerged entry of the item's
						// ExtraInternalProps; no entry means the cell is not merged.
						Merged? value = cell.ExtraInternalProps.ContainsKey("IsMerged") ? (Merged?)cell.ExtraInternalProps["IsMerged"] : null;
						bool needsExpandedClass = cell.ExtraInternalProps.ContainsKey("NeedsExpandedMergeClass") && (bool)cell.ExtraInternalProps["NeedsExpandedMergeClass"];
						bool mergingOther = cell.ExtraInternalProps.ContainsKey("MergingGrouping");

						// Absent, None and Top states get a real cell; any other state continues a
						// merge from above and adds no cell.
						if (!value.HasValue || value == Merged.None || value == Merged.Top)
						{
							#region Regular rows and starting rows of merged cells

							// mergedtext starts with a space so it can follow the row class; a
							// merged cell adds the group merge class when it has a MergingGrouping
							// entry, otherwise the sort merge class.
							string mergedtext = " ";

							if (value.HasValue)
                            {
                                mergedtext += mergingOther ? this.groupMergeClass : this.sortMergeClass;
                            }

							ReportCell exportedCell = this.ExportCell(cell, rowClass + mergedtext);
							
							if (value.HasValue && value != Merged.None) // only the top cell of a merged set
							{
								#region Top cell of a merged set
								// Dictionary.Add throws if the field already has a registered
								// merge, so each Top in a column must be closed by a Bottom before
								// the next Top.
								mergedCells.Add(field, exportedCell);
								#endregion
							}

							#endregion
						}
						else
						{
							#region Ending rows of merged cells
							// Each continuation row adds one to the top cell's RowSpan, so a Top
							// followed by two continuation rows ending in Bottom gives the top
							// cell two extra rows. The indexer throws KeyNotFoundException when no
							// Top was registered for the field; Bottom removes the entry so a new
							// merge can start below.
							if (value.HasValue)
							{
								mergedCells[field].RowSpan++;

								if (value == Merged.Bottom)
								{
									mergedCells.Remove(field);
								}
							}
							#endregion
						}
					}
				}

				// Closing the row before reading currentElement gives the exported events the
				// table element, as in ExportHeader.
				this.wrapper.EndCurrentElement();
				gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;
				this.exporter.OnRowExported(new DocumentRowExportedEventArgs(row, null, null, false, false, false));
				this.exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(row, reportRow.RowElement, gridElement, false, false, false));

				++rowIndex;
			}
		}

    	/// <summary>
    	/// Looks for an img tag with a double-quoted src in rendered template text; when found,
    	/// maps the URL to a server file through the current request, adds that image to the cell
    	/// and clears text so the markup is not also written. Any exception, including a missing
    	/// HttpContext.Current, is swallowed and text is left unchanged.
    	/// </summary>
    	private void TryExportImage(ReportCell rc, ref string text)
    	{
			if (!String.IsNullOrEmpty(text) && rc != null)
			{
				// The greedy .* makes the match use the last src= on the same line; for '<img
				// alt="" src="a.png">' the captured URL is "a.png".
				Match match = Regex.Match(text, @"<img.*src=""([^""]+?)""");

				if (match.Length > 0 && match.Groups.Count > 0)
				{
					// The last group is the pattern's single capture group, which holds the URL.
					string imgUrl = match.Groups[match.Groups.Count - 1].Value;
					
					if (!String.IsNullOrEmpty(imgUrl))
					{
						try
						{
							rc.CellElement.AddImage(new Infragistics.Documents.Reports.Graphics.Image(HttpContext.Current.Server.MapPath(imgUrl)));							
							text = String.Empty;
						}
						catch (Exception) { }
					}
				}
			}
		}

		/// <summary>
		/// Adds a cell for one record item, raises the generic and grid-specific exporting events,
		/// writes the value and raises the exported events. The cell is added and closed whether or
		/// not the events cancel, and it is returned so callers can grow its RowSpan for merges.
		/// </summary>
		private ReportCell ExportCell(GridRecordItem gridCell, string cellStyle)
		{
			StyleBuilder style = new StyleBuilder();
			// Width comes from the column's resolved width, and a column-level CssClass wins over
			// the item's own class.
			style.AddStyle("width", gridCell.Column.WidthResolved);

			string cssClass = string.Empty;
			if(!string.IsNullOrEmpty(gridCell.Column.CssClass))
				cssClass = gridCell.Column.CssClass;			
			else if (!string.IsNullOrEmpty(gridCell.CssClass))
				cssClass = gridCell.CssClass;

			ReportCell cell = this.wrapper.AddCell(cssClass, cellStyle, style.ToString(), null);

			#region Events

			DocumentCellExportingEventArgs exportingArgs =
				new DocumentCellExportingEventArgs(gridCell, cell.CellElement, gridCell.Value, false, false, false);

			DocumentGridRecordItemExportingEventArgs gridExportingArgs =
				new DocumentGridRecordItemExportingEventArgs(gridCell, gridCell.Value, cell.CellElement);

            // Both handlers must return true; && short-circuits, so the grid-specific exporting
            // event is not raised when the generic one cancels. A value changed by the
            // grid-specific handler takes precedence over one changed by the generic handler.
            if (this.exporter.OnCellExporting(exportingArgs) && this.exporter.OnGridRecordItemExporting(gridExportingArgs))
            {
				if (gridExportingArgs.HasExportValueChanged)
					this.wrapper.AddText(gridExportingArgs.ExportValue);
				else if (exportingArgs.HasExportValueChanged)
					this.wrapper.AddText(exportingArgs.ExportValue);
				else
				{
					string content = string.Empty;
                    bool addText = true;

					// With no replacement value, content is chosen in this order: rendered
					// template (possibly turned into an image), checkbox image or tooltip,
					// DataFormatString, short date for DateTime columns, then HTML-decoded display
					// text.
					if (gridCell.HasTemplate)
                    {
                        content = this.RenderTemplate(gridCell.TemplateContainer);
						TryExportImage(cell, ref content);
                    }
					else if (gridCell.Column is ICheckBoxField)
					{
						#region CheckBoxField

						ICheckBoxField cbf = gridCell.Column as ICheckBoxField;

						CheckBoxState state = cbf.CalculateState(gridCell.Value);
						string imageUrl = cbf.CalculateImageUrl(state);

						// announce the text before the image, because the image
						// addition will move the cursor onto the next line
						content = cbf.CellText;
						// The caption is created empty and filled piece by piece: the checkbox
						// image, or the tooltip when no image is found, then the field's CellText.
						ReportCaption rCaption = cell.AddText(string.Empty);

						Infragistics.Documents.Reports.Graphics.Image checkBoxImage = 
							this.wrapper.StyleSheet != null ? 
							this.wrapper.StyleSheet.GraphicsCache.GetImage(imageUrl) :
							null;
						// With no stylesheet, or no cached image for the state's URL, the checkbox
						// is written as text instead.
						if (checkBoxImage != null)
						{
							checkBoxImage.Preferences.Compressor = new Infragistics.Documents.Reports.Graphics.FlateCompressor();
							rCaption.TextElement.AddContent(checkBoxImage);
						}
						else
						{
							string toolTip;
							this.DetermineCheckboxTooltip(cbf, state, out toolTip);

							// Without a tooltip for the state the cell's display text stands in; a
							// space separates it from CellText only when both are non-empty, so
							// tooltip "Yes" and CellText "Done" give "Yes Done".
							if (toolTip == null)
								toolTip = gridCell.Text;

							if (!String.IsNullOrEmpty(toolTip) && !String.IsNullOrEmpty(content))
								toolTip += " ";

							rCaption.TextElement.AddContent(toolTip);
						}

						rCaption.TextElement.AddContent(content);
						// addText is cleared because the caption already holds the content;
						// writing it again through the wrapper would duplicate it.
						addText = false;
						
						#endregion
					}
					else if (gridCell.Column is FormattedGridField && !string.IsNullOrEmpty(((FormattedGridField)gridCell.Column).DataFormatString))
						content = string.Format(((FormattedGridField)gridCell.Column).DataFormatString, gridCell.Value);
					else if (gridCell.Column.Type == typeof(DateTime) || gridCell.Column.Type == typeof(DateTime?))
						content = string.Format("{0:d}", gridCell.Value);
					else
						content = HttpUtility.HtmlDecode(gridCell.Text);

					if (addText)
						this.wrapper.AddText(content);
				}

				// The cell is closed before the exported events are raised.
				this.wrapper.EndCurrentElement();
				this.exporter.OnCellExported(new DocumentCellExportedEventArgs(gridCell,
					cell.CellElement, false, false, false));
				this.exporter.OnGridRecordItemExported(new DocumentGridRecordItemExportedEventArgs(gridCell,
					cell.CellElement));
            }
            else
            {
                // A cancelled cell stays in the table but receives no text.
                this.wrapper.EndCurrentElement();
            }

			#endregion

			return cell;
		}

		/// <summary>
		/// Maps the state to the field's tooltip for that state; any other state gives null, which
		/// callers treat as no tooltip.
		/// </summary>
		private void DetermineCheckboxTooltip(ICheckBoxField cbf, CheckBoxState state, out string tooltip)
		{
			switch (state)
			{
				case CheckBoxState.Checked:
					tooltip = cbf.ToolTipChecked;
					break;

				case CheckBoxState.Partial:
					tooltip = cbf.ToolTipPartial;
					break;

				case CheckBoxState.Unchecked:
					tooltip = cbf.ToolTipUnchecked;
					break;

				default:
					tooltip = null;
					break;
			}
		}

		private TemplateControlRender _tmlRender;
		/// <summary>
		/// Created on first use and kept for the renderer's lifetime, so one instance renders every
		/// template cell.
		/// </summary>
		private TemplateControlRender TemplateRender
		{
			get
			{
				if (this._tmlRender == null)
				{
					this._tmlRender = new TemplateControlRender();
				}
				return this._tmlRender;
			}
		}

        /// <summary>
        /// Renders the container's controls to a string and trims it; a null result or any
        /// exception yields an empty string, so a failing template exports as an empty cell.
        /// </summary>
        protected virtual string RenderTemplate(TemplateContainer container)
		{
            try
            {
				string renderedTemplate = this.TemplateRender.RenderControlToString(container);
				return renderedTemplate != null ? renderedTemplate.Trim() : string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

		/// <summary>
		/// Adds and closes a selector cell, 50 pixels wide for hierarchical grids and 36 for flat
		/// ones. It is a real header cell only in a single-row header; inside a header layout it is
		/// a plain cell of the nested table. Row numbers are written only for data rows whose
		/// behaviors have RowNumbering on.
		/// </summary>
		private ReportCell ExportRowSelector(GridRecord row, bool isHeaderRow, string style, Behaviors behaviors)
		{
			int size = this.grid is WebHierarchicalDataGrid ? 50 : 36;
			// When the grid is not a WebDataGrid it is cast to WebHierarchicalDataGrid, and the
			// layout flag is read from its GridView.
			bool layout = this.grid is WebDataGrid ? (this.grid as WebDataGrid).HasHeaderLayout : (this.grid as WebHierarchicalDataGrid).GridView.HasHeaderLayout;

			StyleBuilder style2 = new StyleBuilder();
			style2.AddStyle("width", Unit.Pixel(size));
			
			ReportCell cell;
			if (isHeaderRow && !layout)
			{
				cell = this.wrapper.AddHeaderCell(null, style, style2.ToString(), null);
			}
			else
			{
				cell = this.wrapper.AddCell(null, style, style2.ToString(), null);
			}

			if (!isHeaderRow && behaviors != null && behaviors.RowSelectors != null && behaviors.RowSelectors.RowNumbering)
			{
				// With paging enabled the numbers continue across pages: PageIndex 2, PageSize 20
				// and RenderIndex 0 give 41.
				int indexOffset = 0;
				if (behaviors.Paging != null && behaviors.Paging.Enabled)
				{
					indexOffset = behaviors.Paging.PageIndex * behaviors.Paging.PageSize;
				}

				if (row != null)
				{
					this.wrapper.AddText(row.RenderIndex + 1 + indexOffset);
				}
			}

			this.wrapper.EndCurrentElement();
			return cell;
		}

		/// <summary>
		/// Adds one caption cell sized to the column's width, with the header's resolved class
		/// appended and group fields wrapped in the column-grouping header class. Layout cells are
		/// plain cells in the nested header table; single-row cells are header cells. The cell is
		/// returned so layout callers can set RowSpan and ColSpan.
		/// </summary>
		private ReportCell ExportHeaderCell(GridField column, string controlClass, string headerCellClass, bool isMultiCol, Infragistics.Documents.Reports.Report.Grid.IGrid containingGrid)
		{
			StyleBuilder style = new StyleBuilder();
			style.AddStyle("width", column.WidthResolved);

			// RunBot is taken from whichever grid type is being exported; here it only resolves
			// the group header class.
			RunBot runBot;
			if (this.grid is WebDataGrid)
			{
				runBot = (this.grid as WebDataGrid).RunBot;
			}
			else
			{
				runBot = (this.grid as WebHierarchicalDataGrid).RunBot;
			}
						
			if (!string.IsNullOrEmpty(column.Header.CssClassResolved))
				headerCellClass += " " + column.Header.CssClassResolved;
			if (column is GroupField)
				headerCellClass = runBot.StyleBot.GetStyleClassString(RegionTypes.ColumnGroupingHeaderCell,
					headerCellClass);

			ReportCell cell;
			if (isMultiCol)
				cell = this.wrapper.AddCell(controlClass, headerCellClass, style.ToString(), null);
			else
				cell = this.wrapper.AddHeaderCell(controlClass, headerCellClass, style.ToString(), null);

			// A layout cell whose brush equals the containing table's brush (compared with ==)
			// loses the brush, and one whose tiling image matches the table's tiling image loses
			// the drawing; with both matches the cell gets an empty background, so only layers
			// that differ from the table stay on the cell.
			if (isMultiCol)
			{
				Infragistics.Documents.Reports.Graphics.Brush cellBrush = cell.CellElement.Background.Brush;
				Infragistics.Documents.Reports.Report.IDrawing cellDrawing = cell.CellElement.Background.Drawing;

				BackgroundTiling cellBackgroundTiling = cell.CellElement.Background.Drawing as BackgroundTiling;
				bool sameBackground = cellBackgroundTiling != null &&
										containingGrid.Background.Drawing != null &&
										containingGrid.Background.Drawing is BackgroundTiling &&
										cellBackgroundTiling.Image == (containingGrid.Background.Drawing as BackgroundTiling).Image;

				if (cellBrush == containingGrid.Background.Brush && sameBackground)
					cell.Background = new Infragistics.Documents.Reports.Report.Background(null, null);
				else if (cellBrush == containingGrid.Background.Brush)
					cell.Background = new Infragistics.Documents.Reports.Report.Background(null, cellDrawing);
				else if (sameBackground)
					cell.Background = new Infragistics.Documents.Reports.Report.Background(cellBrush, null);
			}

			DocumentCellExportingEventArgs exportingArgs =
				new DocumentCellExportingEventArgs(null, cell.CellElement, column.Header.Text, true, false, false);

			DocumentGridFieldCaptionExportingEventArgs gridExportingArgs =
				new DocumentGridFieldCaptionExportingEventArgs(column, column.Header, column.Header.Text, cell.CellElement, true, false);

			if (this.exporter.OnCellExporting(exportingArgs) && this.exporter.OnGridFieldCaptionExporting(gridExportingArgs))
            {
				// Replacement order: the grid-field caption handler's value, then the generic
				// handler's value, then the header text.
				object headerValue = (gridExportingArgs.HasExportValueChanged) ? gridExportingArgs.ExportValue :
					((exportingArgs.HasExportValueChanged) ? exportingArgs.ExportValue : column.Header.Text);

				// Header checkboxes (mode other than None) draw the image for HeaderCheckBoxState,
				// or its tooltip when no image is cached, before the header text; the space after
				// the tooltip is added only when the header text is non-empty.
				if (column is UnboundCheckBoxField && (column as UnboundCheckBoxField).HeaderCheckBoxMode != HeaderCheckBoxMode.None)
				{
					UnboundCheckBoxField cbf = (column as UnboundCheckBoxField);
					CheckBoxState state = cbf.HeaderCheckBoxState;
					string imageUrl = cbf.CalculateImageUrl(state);

					ReportCaption rCaption = cell.AddText(string.Empty);

					Infragistics.Documents.Reports.Graphics.Image checkBoxImage =
						this.wrapper.StyleSheet != null ?
						this.wrapper.StyleSheet.GraphicsCache.GetImage(imageUrl) :
						null;
					if (checkBoxImage != null)
					{
						checkBoxImage.Preferences.Compressor = new Infragistics.Documents.Reports.Graphics.FlateCompressor();
						rCaption.TextElement.AddContent(checkBoxImage);
					}
					else
					{
						string toolTip;
						this.DetermineCheckboxTooltip(cbf, state, out toolTip);

						if (!String.IsNullOrEmpty(toolTip))
						{
							toolTip += !string.IsNullOrEmpty(headerValue.ToString()) ? " " : "";
							rCaption.TextElement.AddContent(toolTip);
						}
					}

					rCaption.TextElement.AddContent(headerValue.ToString());
				}
				else
				{
					this.wrapper.AddText(headerValue); 
				}
				
				this.wrapper.EndCurrentElement();
				this.exporter.OnCellExported(new DocumentCellExportedEventArgs(null,
					cell.CellElement, true, false, false));
				this.exporter.OnGridFieldCaptionExported(new DocumentGridFieldCaptionExportedEventArgs(column, column.Header, cell.CellElement, true, false));
            }
            else
            {
                this.wrapper.EndCurrentElement();
            }
			return cell;
		}

		/// <summary>
		/// Adds one footer cell with the footer's resolved class and ColSpanResolved as its span;
		/// ExportFooter uses the same span to skip the fields this cell covers.
		/// </summary>
		private void ExportFooterCell(GridField column, string footerCaptionClass)
		{
			StyleBuilder style = new StyleBuilder();
			style.AddStyle("width", column.WidthResolved);

			string content = column.Footer.Text;
			ReportCell cell = this.wrapper.AddCell(column.Footer.CssClassResolved, footerCaptionClass, style.ToString(), null);
			cell.ColSpan = column.Footer.ColSpanResolved;

			DocumentCellExportingEventArgs exportingArgs =
				new DocumentCellExportingEventArgs(null, cell.CellElement, content, false, true, false);
			DocumentGridFieldCaptionExportingEventArgs gridExportingArgs =
				new DocumentGridFieldCaptionExportingEventArgs(column, column.Footer, column.Footer.Text, cell.CellElement, false, true);

			if (this.exporter.OnCellExporting(exportingArgs) && this.exporter.OnGridFieldCaptionExporting(gridExportingArgs))
            {
				object footerText = (gridExportingArgs.HasExportValueChanged) ? gridExportingArgs.ExportValue :
					((exportingArgs.HasExportValueChanged) ? exportingArgs.ExportValue : content);

				// Empty footer text is written as a single space, so a text element is added even
				// for an empty caption.
				if (string.IsNullOrEmpty(footerText.ToString()))
					footerText = " ";
					
				this.wrapper.AddText(footerText);
				this.wrapper.EndCurrentElement();
				this.exporter.OnCellExported(new DocumentCellExportedEventArgs(null,
					cell.CellElement, false, true, false));
				this.exporter.OnGridFieldCaptionExported(new DocumentGridFieldCaptionExportedEventArgs(column, column.Footer, cell.CellElement, false, true));
            }
            else
            {
                this.wrapper.EndCurrentElement();
            }
		}

		/// <summary>
		/// Exports one level of a hierarchical grid as a table: decides which leading columns are
		/// needed, declares them, writes header, grouped or plain rows, footer and summaries, then
		/// closes the table. ExportRow calls back into this method for each expanded child island,
		/// so nesting depth follows the data.
		/// </summary>
		private void ExportRowIslands(ContainerGrid container)
		{
			// The shared width style is lowercased and stripped of width and height declarations
			// whose value is a bare number or percentage, e.g. "width:100%;" is removed; a unit
			// such as px between the number and the semicolon does not match.
			string style2 = styles.ToString().ToLower();
			style2 = System.Text.RegularExpressions.Regex.Replace(style2, @"\b(width:|height:)[\s]{0,}\d*\.?\d+%?;", "");
			this.wrapper.AddTable(this.tableStyle, style2, false);

			// Expanders are shown for the whole level as soon as one row is an empty parent or has
			// a non-empty island collection.
			bool showExpanders = false;
			bool showGroups = container.HasGroupedRows && container.GroupedRows.Count > 0;
			bool showSelector = container.Behaviors != null
								&& container.Behaviors.RowSelectors != null
								&& container.Behaviors.RowSelectors.Enabled;

			foreach (ContainerGridRecord row in container.Rows)
			{
				if (row.IsEmptyParent || (row.HasRowIslands && row.RowIslands.Count > 0))
				{
					showExpanders = true;
					break;
				}
			}
			
			if (container.Fields.Count == 0)
				container.EnsureDataBoundInternal();

			// Columns are declared in the same order ExportRow writes cells: group indent,
			// expander, selector, then visible fields.
			if (showGroups)
			{
				(this.wrapper.currentElement as ReportTable).AddColumn();
			}

			if (showExpanders)
			{
				(this.wrapper.currentElement as ReportTable).AddColumn();
			}

			if (showSelector)
				(this.wrapper.currentElement as ReportTable).AddColumn();

			foreach (ControlDataField field in container.Fields)
			{
				if (!field.Hidden && !field.HiddenByParent)
					(this.wrapper.currentElement as ReportTable).AddColumn();
			}

			if (container.ShowHeader)
			{
				this.ExportHierarchicalHeader(container, showExpanders, showSelector, showGroups);
			}

			// With grouping, data rows are written beneath their group rows; otherwise every row
			// goes directly into this level's table.
			if (showGroups)
			{
				this.ExportGroups(container.GroupedRows, showExpanders, showGroups, showSelector);

			}
			else
			{
				Infragistics.Documents.Reports.Report.Grid.IGrid gridElement;
				// One merge map serves all plain rows of this level, so a merge can run across
				// consecutive rows.
				Dictionary<ControlDataField, ReportCell> mergedCells = new Dictionary<ControlDataField, ReportCell>();
				ReportRow reportRow;
				foreach (ContainerGridRecord row in container.Rows)
				{
					string rowClass = itemClass; // "ProductRow"
					// Odd row indexes put the alternate class in front: index 0 gives itemClass,
					// index 1 gives altClass followed by itemClass.
					if (row.Index % 2 == 1)
						rowClass = altClass + " " + itemClass;

					if (!string.IsNullOrEmpty(row.CssClass))
						rowClass += " " + row.CssClass;

					gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;

					DocumentRowExportingEventArgs exportingArgs = new DocumentRowExportingEventArgs(row, null, false, false, false);
					DocumentGridRowExportingEventArgs gridExportingArgs = new DocumentGridRowExportingEventArgs(row, gridElement, false, false, false);

					// A row is exported only when both exporting handlers return true; a cancelled
					// row also drops its child islands.
					if (this.exporter.OnRowExporting(exportingArgs) && this.exporter.OnDocumentRowExporting(gridExportingArgs))
					{
						reportRow = this.ExportRow(row, rowClass, showExpanders, showGroups, showSelector, mergedCells);
						gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;
						this.exporter.OnRowExported(new DocumentRowExportedEventArgs(row, null, null, false, false, false));
						this.exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(row, reportRow.RowElement, gridElement, false, false, false));
					}
				}
			}

			if (container.ShowFooter)
				this.ExportHierarchicalFooter(container, showExpanders, showSelector, showGroups);

			// The container is passed where ExportSummaries expects a WebDataGrid; its summary
			// rows get leading cells matching the columns declared above.
			SummaryRow sr = container.Behaviors.GetBehavior<SummaryRow>();
			if (sr != null && sr.Enabled)
				this.ExportSummaries(container, showSelector, showGroups, showExpanders);

			this.wrapper.EndCurrentElement();
		}

		/// <summary>
		/// Writes one record's row: group indent, expander and selector cells, then field cells
		/// with the same merge handling as ExportFlatRows. After closing that row, each child
		/// island of an expanded record gets its own row whose last cell holds the nested table.
		/// Returns the record's own row, not the child rows.
		/// </summary>
		private ReportRow ExportRow(ContainerGridRecord record, string cellClass, bool showExpanders, bool showGroups,
			bool showSelector, Dictionary<ControlDataField, ReportCell> mergedCells)
		{
			ReportRow reportRow = this.wrapper.AddRow();

			if (showGroups)
			{
				// The indent cell carries the item and indent classes so the indent column lines
				// up with the group rows' indent cells.
				this.wrapper.AddCell(null, this.itemClass + " " + this.groupIndentCellStyle, null, "width:36px");
				this.wrapper.EndCurrentElement();
			}

			// The expander cell fills the expander column; its image is drawn only when both
			// images loaded.
			if (showExpanders)
			{
				string expansionColumnCss = record.OwnerControl.MainGrid.ExpansionColumnCss;
				ReportCell expanderCell = this.wrapper.AddCell(expansionColumnCss, cellClass + " " + this.expansionStyle, this.expansionColumnStyle.ToString(), null);

				if ((record.IsEmptyParent || (record.HasRowIslands && record.RowIslands.Count > 0)) && collapseImg != null && expandImg != null)
				{
					if (record.Expanded)
						expanderCell.CellElement.AddImage(collapseImg).TransparentColor = this.GetTransparentColor(collapseImg);
					else
						expanderCell.CellElement.AddImage(expandImg).TransparentColor = this.GetTransparentColor(expandImg);
				}


				this.wrapper.EndCurrentElement();
			}

			if (showSelector)
				this.ExportRowSelector(record, false, this.rowSelectorStyle, record.Owner.ControlMain.Behaviors);

			foreach (ControlDataField field in (IVisibleItemsEnumerable)record.OwnerControl.Fields)
			{
				if (!field.Hidden && !field.HiddenByParent)
				{
					GridRecordItem cell = record.Items[field.Index];

					Merged? value = cell.ExtraInternalProps.ContainsKey("IsMerged") ? (Merged?)cell.ExtraInternalProps["IsMerged"] : null;
					bool needsExpandedClass = cell.ExtraInternalProps.ContainsKey("NeedsExpandedMergeClass") && (bool)cell.ExtraInternalProps["NeedsExpandedMergeClass"];
					bool mergingOther = cell.ExtraInternalProps.ContainsKey("MergingGrouping");


					// Same merge rules as ExportFlatRows: absent, None or Top produce a cell, and
					// other states extend the top cell registered for the field.
					if (!value.HasValue || value == Merged.None || value == Merged.Top)
					{
						#region Regular rows and starting rows of merged cells

						string mergedtext = " ";

						if (value.HasValue)
                        {
                            mergedtext += mergingOther ? this.groupMergeClass : this.sortMergeClass;
                        }

						ReportCell exportedCell = this.ExportCell(cell, cellClass + mergedtext);
						if (value.HasValue && value != Merged.None) // only the top cell of a merged set
						{
							#region Top cell of a merged set
							mergedCells.Add(field, exportedCell);
							#endregion
						}

						#endregion
					}
					else
					{
						#region Ending rows of merged cells
						if (value.HasValue)
						{
							mergedCells[field].RowSpan++;

							if (value == Merged.Bottom)
							{
								mergedCells.Remove(field);
							}
						}
						#endregion
					}
				}
			}

			// The record row is closed before child rows are added, so they are written as
			// siblings of it in the same table.
			this.wrapper.EndCurrentElement();

			// Collapsed records export no child islands.
			if (record.RowIslands != null && record.Expanded)
			{
				Infragistics.Documents.Reports.Report.Grid.IGrid gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;

				// The child row's spanning cell covers the visible fields, plus the selector
				// column when shown. The group indent and expansion cells are added separately in
				// front of it; the expansion cell fills the expander column. For example, 4
				// visible fields with a selector give a span of 5.
				int spanCount = 0;
				foreach (ControlDataField field in record.OwnerControl.Fields)
				{
					if (!field.Hidden && !field.HiddenByParent)
					{
						++spanCount;
					}
				}

				if (showSelector)
				{
					++spanCount;
				}

				foreach (ContainerGrid subGrid in record.RowIslands)
				{
					// Each island gets its own row: optional group indent, a filler cell in the
					// expander column, and the spanning cell that ExportRowIslands fills with a
					// nested table.
					this.wrapper.AddRow();

					if (showGroups)
					{
						this.wrapper.AddCell(null, this.itemClass + " " + this.groupIndentCellStyle, null,
							"width:36px");
						this.wrapper.EndCurrentElement();
					}

					this.wrapper.AddCell(null, this.altClass + " " + this.expansionStyle, this.expansionColumnStyle.ToString(), null);
					this.wrapper.EndCurrentElement();

					ReportCell cell = this.wrapper.AddCell();
					cell.CellElement.ColSpan = spanCount;	

					// The recursive call opens its own table inside the spanning cell and closes
					// it before returning, so the two closes that follow end that cell and then
					// the child row.
					this.ExportRowIslands(subGrid);
					this.wrapper.EndCurrentElement();
					this.wrapper.EndCurrentElement();
				}
			}

			return reportRow;
		}

        /// <summary>
        /// Returns the colour of the bottom-right pixel, so a 16×16 image is sampled at (15, 15); a
        /// null image gives null. Subclasses can override the choice.
        /// </summary>
        protected virtual Infragistics.Documents.Reports.Graphics.Color GetTransparentColor(Infragistics.Documents.Reports.Graphics.Image image)
        {
            if (image == null)
                return null;

            return image.GetPixel(image.Width - 1, image.Height - 1);
        }

		/// <summary>
		/// Writes each group as a header row followed either by its child groups, recursively, or
		/// by its data rows. spanCount makes the group text cell cover every column except the
		/// indent column: 5 fields with one hidden, plus expander and selector, give 6.
		/// </summary>
		private void ExportGroups(GroupedRecordCollection groupedRows, bool showExpanders, bool showGroups, bool showSelector)
		{
			int spanCount = groupedRows.Owner.Fields.Count;
			foreach (ControlDataField field in groupedRows.Owner.Fields)
			{
				if (field.Hidden || field.HiddenByParent)
					--spanCount;
			}
			if (showExpanders)
				++spanCount;
			if (showSelector)
				++spanCount;

			foreach (GroupedRecord group in groupedRows)
			{
				// A group row is written without row exporting events; only its data rows raise
				// them.
				this.wrapper.AddRow(null, this.groupRowStyle, null, false);
				this.wrapper.AddCell(null, this.groupIndentCellStyle, null, "width:36px");
				this.wrapper.EndCurrentElement();
				// The group text is added to the cell directly with the exporter's custom font;
				// the wrapper's current element remains that cell, which is why the cast below
				// finds it.
				this.wrapper.AddCell(null, this.itemClass,
					null, null).AddText(group.Text, null, this.exporter.CustomFont);
				(this.wrapper.currentElement as ReportCell).CellElement.ColSpan = spanCount;
				this.wrapper.EndCurrentElement(); // Cell
				this.wrapper.EndCurrentElement(); // Row
				// Nested groups reuse the same single indent column, so deeper levels are not
				// indented further.
				if (group.HasChildGroupRows)
					this.ExportGroups(group.ChildGroupRows, showExpanders, showGroups, showSelector);
				else
				{
					// The rows enumerator is reset first so iteration starts at the first row even
					// if it was enumerated before.
					group.Rows.Reset();

					Infragistics.Documents.Reports.Report.Grid.IGrid gridElement;
					// Each leaf group has its own merge map, so a merge does not continue from one
					// group into the next.
					Dictionary<ControlDataField, ReportCell> mergedCells = new Dictionary<ControlDataField, ReportCell>();
					ReportRow reportRow;
					while (group.Rows.MoveNext())
					{
						ContainerGridRecord row = (ContainerGridRecord)group.Rows.Current;

						string rowClass = itemClass; // "ProductRow"
						if (row.Index % 2 == 1)
							rowClass = altClass + " " + itemClass;

						if (!string.IsNullOrEmpty(row.CssClass))
							rowClass += " " + row.CssClass;

						gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;

						DocumentRowExportingEventArgs exportingArgs = new DocumentRowExportingEventArgs(row, null, false, false, false);
						DocumentGridRowExportingEventArgs gridExportingArgs =
							new DocumentGridRowExportingEventArgs(row, gridElement, false, false, false);

						if (this.exporter.OnRowExporting(exportingArgs) &&
							this.exporter.OnDocumentRowExporting(gridExportingArgs))
						{
							reportRow = this.ExportRow(row, rowClass, showExpanders, showGroups, showSelector,
								mergedCells);
							gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;
							this.exporter.OnRowExported(new DocumentRowExportedEventArgs(row,
								null, null, false, false, false));
							this.exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(row,
								reportRow.RowElement, gridElement, false, false, false));
						}
					}
				}
			}
		}

		/// <summary>
		/// Same structure as ExportHeader, with leading group, expander and selector cells ahead of
		/// the field captions. Classes come from the fields cached by ExportHierarchicalGrid, so
		/// every nested level uses the top level's header styling.
		/// </summary>
		private void ExportHierarchicalHeader(ContainerGrid container, bool showExpanders, bool showSelector,
			bool showGroups)
		{
			int columnCount = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).ColumnCount : 0;
			DocumentRowExportingEventArgs exportingArgs = null;
			DocumentGridRowExportingEventArgs gridExportingArgs = null;
			ReportRow reportRow = null;
			Infragistics.Documents.Reports.Report.Grid.IGrid gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;

			if (container.HasHeaderLayout)
			{
				#region HeaderLayout

				ReportTable table = (this.wrapper.currentElement as ReportTable);
				reportRow = this.wrapper.AddRow(null, headerRowClass, null, false);
				this.wrapper.AddHeaderCell(null, null, null, String.Empty).ColSpan = columnCount;
				this.wrapper.AddTable(headerRowClass, null, false);
				for (int i = 0; i < columnCount; i++)
				{
					table.AddHeaderColumn((this.wrapper.currentElement as ReportTable).AddColumn());
				}

				for (int j = 0; j < container.HeaderLayout.Count; j++)
				{
					exportingArgs = new DocumentRowExportingEventArgs(null, null, true, false, false);
					this.exporter.OnRowExporting(exportingArgs);

					if (!exportingArgs.Cancel)
					{
						gridExportingArgs = new DocumentGridRowExportingEventArgs(null, gridElement, true, false, false);
						if (this.exporter.OnDocumentRowExporting(gridExportingArgs))
						{
							reportRow = this.wrapper.AddRow(null, headerRowClass, null, false);

							// On the first layout level the leading cells span all levels; later
							// levels contain only captions.
							if (j == 0)
							{
								if (showGroups)
								{
									StyleBuilder style = new StyleBuilder();
									// (Unit)36 converts to 36 pixels for the group indent header
									// cell.
									style.AddStyle("Width", (Unit)36);
									this.wrapper.AddCell(null, this.headerCellClass + " " + this.expansionStyle, null, style.ToString());
									(this.wrapper.currentElement as ReportCell).RowSpan = container.HeaderLayout.Count;
									this.wrapper.EndCurrentElement();
								}

								if (showExpanders)
								{
									this.wrapper.AddCell(null, this.headerCellClass + " " + this.expansionStyle, this.expansionColumnStyle.ToString(), null);
									(this.wrapper.currentElement as ReportCell).RowSpan = container.HeaderLayout.Count;
									this.wrapper.EndCurrentElement();
								}

								if (showSelector)
									this.ExportRowSelector(null, true, this.headerCellClass + " " + this.expansionStyle, null).RowSpan = container.HeaderLayout.Count;
							} 
							
							foreach (ControlDataField field in (IVisibleItemsEnumerable)container.HeaderLayout[j])
							{
								if (!field.Hidden && !field.HiddenByParent)
								{
									if (!(field is GroupField) || !((GroupField)field).HiddenByChildren)
									{
										int rowSpan = field.RowSpanInternal == 0 ? 1 : field.RowSpanInternal;
										int colSpan = field is GroupField ? (field as GroupField).ColSapn : 1;

										ReportCell cell = this.ExportHeaderCell(field as GridField, this.controlStyle,
											this.headerCellClass, true, gridElement);
										cell.RowSpan = rowSpan;
										cell.ColSpan = colSpan;
									}
								}
							}
							
							this.wrapper.EndCurrentElement(); //report row
							this.exporter.OnRowExported(new DocumentRowExportedEventArgs(null, null, null, true, false, false));
							this.exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(null, reportRow.RowElement, gridElement, true, false, false));
						}
					}
				}
				this.wrapper.EndCurrentElement();
				this.wrapper.EndCurrentElement();
				// Closes the nested header table, the spanning header cell and the outer header
				// row, in that order.
				this.wrapper.EndCurrentElement();
				#endregion
			}
			else
			{
				exportingArgs = new DocumentRowExportingEventArgs(null, null, true, false, false);
				if (!this.exporter.OnRowExporting(exportingArgs))
					return;

				gridExportingArgs = new DocumentGridRowExportingEventArgs(null, gridElement, true, false, false);
				if (!this.exporter.OnDocumentRowExporting(gridExportingArgs))
					return;

				reportRow = this.wrapper.AddRow(null, headerRowClass, null, false);

				if (showGroups)
				{
					StyleBuilder style = new StyleBuilder();
					style.AddStyle("Width", (Unit)36);
					this.wrapper.AddHeaderCell(null, this.headerCellClass + " " + this.expansionStyle, null, style.ToString());
					this.wrapper.EndCurrentElement();
				}

				if (showExpanders)
				{
					this.wrapper.AddHeaderCell(null, this.headerCellClass + " " + this.expansionStyle, this.expansionColumnStyle.ToString(), null);
					this.wrapper.EndCurrentElement();
				}

				if (showSelector)
					this.ExportRowSelector(null, true, this.headerCellClass + " " + this.expansionStyle, null);

				foreach (ControlDataField field in (IVisibleItemsEnumerable)container.Fields)
				{
					if (!field.Hidden)
						this.ExportHeaderCell(field as GridField, this.controlStyle, this.headerCellClass, false, gridElement);
				}

				this.wrapper.EndCurrentElement();
				gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;
				this.exporter.OnRowExported(new DocumentRowExportedEventArgs(null, null, null, true, false, false));
				this.exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(null, reportRow.RowElement, gridElement, true, false, false));
			}
		}

		/// <summary>
		/// Like ExportFooter, with group, expander and selector cells written first so footer
		/// captions line up under their columns; span counting over the fields is the same.
		/// </summary>
		private void ExportHierarchicalFooter(ContainerGrid container, bool showExpanders, bool showSelector,
			bool showGroups)
		{
			Infragistics.Documents.Reports.Report.Grid.IGrid gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;

			DocumentRowExportingEventArgs exportingArgs = new DocumentRowExportingEventArgs(null, null, false, true, false);
			if (!this.exporter.OnRowExporting(exportingArgs))
				return;

			DocumentGridRowExportingEventArgs gridExportingArgs = new DocumentGridRowExportingEventArgs(null, gridElement, false, true, false);
			if (!this.exporter.OnDocumentRowExporting(gridExportingArgs))
				return;

			ReportRow reportRow = this.wrapper.AddRow(null, footerAreaClass, null, false);

			if (showGroups)
			{
				StyleBuilder style = new StyleBuilder();
				style.AddStyle("Width", (Unit)36);
				// The group column's footer cell combines the header cell class with the row
				// selector style.
				this.wrapper.AddCell(null, this.headerCellClass + " " + this.rowSelectorStyle, null, style.ToString());
				this.wrapper.EndCurrentElement();
			}

			if (showExpanders)
			{
				this.wrapper.AddCell(null, this.headerCellClass + " " + this.expansionStyle, this.expansionColumnStyle.ToString(), null);
				this.wrapper.EndCurrentElement();
			}

			if (showSelector)
				this.ExportRowSelector(null, false, this.footerCaptionClass, null);

			int spanCount = 0;

			foreach (ControlDataField field in (IVisibleItemsEnumerable)container.Fields)
			{
				if (!field.Hidden && !field.HiddenByParent)
				{
					if (!(field is GroupField) || !((GroupField)field).HiddenByChildren)
					{
						if (spanCount <= 0)
						{
							spanCount = (field.FooterCaption as GridFieldFooterCaption).ColSpanResolved;
							this.ExportFooterCell(field as GridField, this.footerCaptionClass);
						}

						spanCount--;
					}
				}
			}

			this.wrapper.EndCurrentElement();
			gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;
			this.exporter.OnRowExported(new DocumentRowExportedEventArgs(null, null, null, false, true, false));
			this.exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(null, reportRow.RowElement, gridElement, false, true, false));
		}

        /// <summary>
        /// Writes summary rows, each with leading cells and one cell per visible field. Rows and
        /// cells raise exporting and exported events; a handler returning false skips that row, or
        /// leaves that cell empty.
        /// </summary>
        private void ExportSummaries(WebDataGrid grid, bool showSelector, bool showGroups, bool showExpanders)
        {
			Behaviors behaviors = grid.Behaviors;
			SummaryRow sRow = behaviors.GetBehavior<SummaryRow>();
			bool renderCompact = sRow.EnableCompactRenderingResolved;
			// GetMaxSummaryRows bounds the loop; in compact mode rows at or beyond
			// GetMaxSummaryNumberVisible are skipped, otherwise rows that ColumnSummaries reports
			// as not visible are. With 3 rows and 2 visible in compact mode, rows 0 and 1 are
			// written.
			int maxRowCount = sRow.ColumnSummaries.GetMaxSummaryRows();
			int maxRowsVisible = sRow.ColumnSummaries.GetMaxSummaryNumberVisible();

			string fCssClass = string.Empty;
			// The summary row class is applied only when style export is enabled.
			if (this.exporter.EnableStylesExport)
			{
				fCssClass = sRow.ResolveCssClass(sRow.SummariesCssClass, ImageRenderingStyle.Asc);
			}

			Infragistics.Documents.Reports.Report.Grid.IGrid gridElement;
			
			#region render summary rows

			for (int rowNum = 0; rowNum < maxRowCount; rowNum++) // per each display row.
			{
				if (rowNum >= maxRowsVisible && renderCompact)
					continue; // Skip rows beyond the visible count

				if (!renderCompact && !sRow.ColumnSummaries.IsVisibleRow(rowNum))
					continue; // Continue with next row

				gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;

				DocumentRowExportingEventArgs exportingArgs = new DocumentRowExportingEventArgs(null, null, false, false, true);
				DocumentGridRowExportingEventArgs gridExportingArgs = new DocumentGridRowExportingEventArgs(null, gridElement, false, false, true);

				if (!this.exporter.OnRowExporting(exportingArgs))
					continue;

				if (!this.exporter.OnDocumentRowExporting(gridExportingArgs))
					continue;

				ReportRow reportRow = this.wrapper.AddRow();

				if (showGroups)
				{
					this.wrapper.AddCell(null, this.itemClass + " " +
						this.groupIndentCellStyle, null, "width:36px");
					this.wrapper.EndCurrentElement();
				}

				if (showExpanders)
				{
					this.wrapper.AddCell(null, this.itemClass + " " + this.expansionStyle, this.expansionColumnStyle.ToString(), null);
					this.wrapper.EndCurrentElement();
				}

				if (showSelector)
					this.ExportRowSelector(null, false, this.rowSelectorStyle, null);

				foreach (ControlDataField field in (IVisibleItemsEnumerable)grid.Fields)
				{
					if (!field.Hidden && !field.HiddenByParent)
					{
						#region draw/export summaries

						Summary summary = sRow.ColumnSummaries.GetSummaryByOrder(field.Key, rowNum);
						string displayText;
						SummarySetting displaySetting = null;

						// A field with no summary at this row position shows EmptyFooterText.
						if (summary == null)
						{
							displayText = sRow.EmptyFooterText;
						}
						else // A summary is defined.
						{
							// The display setting is found by name for custom summaries and by
							// summary type otherwise; it only feeds the cell class.
							SummaryRowSetting columnSummarySetting = sRow.ColumnSettings[field.Key];
							if (columnSummarySetting != null)
							{
								if (summary.SummaryType == SummaryType.Custom)
									displaySetting = columnSummarySetting.SummarySettings.CustomSummaryByName(summary.CustomSummaryName);
								else
									displaySetting = columnSummarySetting.SummarySettings[summary.SummaryType];
							}

							displayText = sRow.GetSummaryValue((GridField)field, summary,
									sRow.ColumnSummaries[field.Key], columnSummarySetting, false);
						}

						string cellCssClass = string.Empty;
						// The cell class starts from the setting's class and appends the summary's
						// own class after a space.
						if (this.exporter.EnableStylesExport)
						{
							if (displaySetting != null && !string.IsNullOrEmpty(displaySetting.CssClass))
								cellCssClass = displaySetting.CssClass;
							if (summary != null && !string.IsNullOrEmpty(summary.CssClass))
								cellCssClass = cellCssClass + " " + summary.CssClass;
						}
						
						ReportCell cell = this.wrapper.AddCell(fCssClass, cellCssClass, null, null);
						
						DocumentCellExportingEventArgs cellExportingArgs = new DocumentCellExportingEventArgs(null, cell.CellElement, displayText, false, false, true);
						cellExportingArgs.Summary = summary;
						DocumentSummaryCellExportingEventArgs summaryCellExportingArgs =
							new DocumentSummaryCellExportingEventArgs(field, summary, displayText, cell.CellElement);

						if (this.exporter.OnCellExporting(cellExportingArgs) && this.exporter.OnSummaryCellExporting(summaryCellExportingArgs))
                        {
							// Replacement order: the summary-cell handler's value, then the
							// generic cell handler's value, then the computed text.
							object exportValue = (summaryCellExportingArgs.HasExportValueChanged) ? summaryCellExportingArgs.ExportValue :
								((cellExportingArgs.HasExportValueChanged) ? cellExportingArgs.ExportValue : displayText);
							this.wrapper.AddText(exportValue);
							// The cell is closed before the exported events, and the Summary is
							// attached to the exported args as it was to the exporting args.
							this.wrapper.EndCurrentElement();
							DocumentCellExportedEventArgs cellExportedArgs = new DocumentCellExportedEventArgs(null, cell.CellElement, false, false, true);
							cellExportedArgs.Summary = summary;
							this.exporter.OnCellExported(cellExportedArgs);
							DocumentSummaryCellExportedEventArgs summaryCellExportedArgs =
								new DocumentSummaryCellExportedEventArgs(field, summary, cell.CellElement);
							this.exporter.OnSummaryCellExported(summaryCellExportedArgs);
                        }
                        else
                        {
                            this.wrapper.EndCurrentElement();
                        }

						#endregion
					}
				}

				this.wrapper.EndCurrentElement();
				gridElement = (this.wrapper.currentElement is ReportTable) ? (this.wrapper.currentElement as ReportTable).TableElement : null;
				this.exporter.OnRowExported(new DocumentRowExportedEventArgs(null, null, null, false, false, true));
				this.exporter.OnDocumentRowExported(new DocumentGridRowExportedEventArgs(null, reportRow.RowElement, gridElement, false, false, true));
			}
			#endregion
		}

        #endregion

        #endregion
    }
}
