/*
 * Writes a grid's HTML into one HtmlTextWriter as a series of nested tags: an outer div holding a
 * table with its head, body rows, pager and summary footer, then a hidden div of editors.
 * Attributes are queued with AddAttribute and land on the next RenderBeginTag, so each helper
 * queues them just before opening its tag. Rows go through RenderRow, either directly or through
 * RenderGroupedRows, and a hierarchical row's islands are rendered by the island's own renderer
 * inside a row below it. Every pass over columns uses VisibleFields, so the header, cells and
 * footer share one order.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Renders the grid as a table: a header row of the field captions, then a row for each
	/// record, and the editors of its editor providers, hidden until a cell is edited.
	/// </summary>
	public class GridRenderer : RendererBase
	{
		protected WebDataGrid Grid
		{
			get { return (WebDataGrid)this.Control; }
		}

		/// <summary>
		/// The steps must keep this order, because every RenderEndTag closes the most recently
		/// opened tag. The last one closes the outer div.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebDataGrid grid = this.Grid;
			writer.AddAttribute(HtmlTextWriterAttribute.Id, grid.ClientID);
			if (grid.CssClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, grid.CssClass);
			if (!grid.Width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, grid.Width.ToString());
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.AddAttribute("role", "grid");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			this.RenderHeader(writer, grid);
			// These attributes are queued before the tbody opens, so they end up on the tbody.
			RenderAttributes(writer, grid.Rows.GetAttributes());
			writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
			ContainerGrid container = grid as ContainerGrid;
			if (container != null && container.HasGroupedRows)
				this.RenderGroupedRows(writer, grid, container.GroupedRows);
			else
				for (int i = 0; i < grid.Rows.Count; i++)
					this.RenderRow(writer, grid, grid.Rows[i]);
			writer.RenderEndTag();
			this.RenderPager(writer, grid);
			this.RenderSummaries(writer, grid);
			writer.RenderEndTag();
			// Raised after the table is closed but while the outer div is still open, so anything
			// the behaviors write stays inside the grid's div.
			grid.BehaviorEvents.OnAfterGridRender(grid, new RenderEventArgs(writer));
			if (grid.EditorProviders.Count > 0)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				foreach (EditorProviderBase provider in grid.EditorProviders)
					provider.RenderControl(writer);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}

		private void RenderHeader(HtmlTextWriter writer, WebDataGrid grid)
		{
			writer.RenderBeginTag(HtmlTextWriterTag.Thead);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			// When row selectors are on, an empty header cell keeps the captions above their own
			// columns.
			if (HasRowSelectors(grid))
				RenderCell(writer, HtmlTextWriterTag.Th, string.Empty);
			foreach (ControlDataField field in VisibleFields(grid))
			{
				if (field.Hidden)
					continue;
				writer.AddAttribute("key", field.Key);
				GridField gridField = field as GridField;
				if (gridField != null && !gridField.Width.IsEmpty)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Width, gridField.Width.ToString());
				writer.RenderBeginTag(HtmlTextWriterTag.Th);
				// The header text is used when it is set; otherwise the field's key is shown.
				string text = gridField == null || gridField.Header.Text.Length == 0 ? field.Key : gridField.Header.Text;
				writer.WriteEncodedText(text);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		private void RenderRow(HtmlTextWriter writer, WebDataGrid grid, GridRecord row)
		{
			RenderAttributes(writer, row.GetAttributes());
			if (row.DataKey != null)
				writer.AddAttribute("key", WebDataGrid.JavaScriptSerializer.Serialize(row.DataKey));
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			if (HasRowSelectors(grid))
			{
				// Shows a one-based number shifted by the behaviors' offset. For example,
				// RenderIndex 0 with an offset of 20 shows 21.
				int number = row.RenderIndex + 1 + grid.Behaviors.GetRecordOffsetIndex(grid.Behaviors);
				RenderCell(writer, HtmlTextWriterTag.Th, grid.Behaviors.RowSelectors.RowNumbering ? number.ToString() : string.Empty);
			}
			foreach (ControlDataField field in VisibleFields(grid))
			{
				// Cells are found by the field's collection index, not by its visible position, so
				// cells follow the same order as the header even after columns move.
				GridRecordItem item = row.Items[field.Index];
				if (field.Hidden)
					continue;
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.Write(item.Text);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			// Only container records have islands, and these come after the row's tr has closed,
			// so they form sibling rows.
			ContainerGridRecord parent = row as ContainerGridRecord;
			if (parent != null)
				this.RenderRowIslands(writer, parent);
		}

		/// <summary>
		/// Renders a row for each group of a hierarchical grid's grouped rows, its text across the
		/// grid's columns, followed by its child groups or its rows.
		/// </summary>
		private void RenderGroupedRows(HtmlTextWriter writer, WebDataGrid grid, GroupedRecordCollection groups)
		{
			foreach (GroupedRecord group in groups)
			{
				writer.AddAttribute(RendererBase.ClientAttributeMarker, "grpRow");
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				writer.AddAttribute(HtmlTextWriterAttribute.Colspan, grid.Fields.Count.ToString());
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.WriteEncodedText(group.Text);
				writer.RenderEndTag();
				writer.RenderEndTag();
				// Recurses for nested groups; only the innermost groups render data rows.
				if (group.HasChildGroupRows)
					this.RenderGroupedRows(writer, grid, group.ChildGroupRows);
				else
					foreach (GridRecord row in group.RowList)
						this.RenderRow(writer, grid, row);
			}
		}

		/// <summary>
		/// Renders a row's row islands in a row below it, hidden while the row is collapsed.
		/// </summary>
		private void RenderRowIslands(HtmlTextWriter writer, ContainerGridRecord row)
		{
			foreach (ContainerGrid island in row.RowIslands)
			{
				writer.AddAttribute(RendererBase.ClientAttributeMarker, "rowIsland");
				if (!row.Expanded)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				writer.AddAttribute(HtmlTextWriterAttribute.Colspan, row.Items.Count.ToString());
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				// The island's renderer writes a complete grid of its own, including its outer
				// div, inside this cell.
				island.Renderer.RenderContents(writer);
				writer.RenderEndTag();
				writer.RenderEndTag();
			}
		}

		/// <summary>
		/// The grid's fields in the order they are shown.
		/// </summary>
		private static IEnumerable VisibleFields(WebDataGrid grid)
		{
			// A new enumerator is created on each call, so it sorts the fields again and picks up
			// any visible index changed since the previous pass.
			VisibleItemsEnumerator enumerator = ((IVisibleItemsEnumerable)grid.Fields).GetEnumerator();
			while (enumerator.MoveNext())
				yield return enumerator.Current;
		}

		/// <summary>
		/// Renders the summaries that the summary row wrote on the fields, a footer cell for each
		/// field.
		/// </summary>
		private void RenderSummaries(HtmlTextWriter writer, WebDataGrid grid)
		{
			// The first pass looks at every field, including hidden ones. If no field has a key
			// starting with "fs_", no tfoot is written.
			bool any = false;
			foreach (ControlDataField field in grid.Fields)
				foreach (object key in field.XmlAttributes.Keys)
					any |= ((string)key).StartsWith("fs_", StringComparison.Ordinal);
			if (!any)
				return;
			writer.RenderBeginTag(HtmlTextWriterTag.Tfoot);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			if (HasRowSelectors(grid))
				RenderCell(writer, HtmlTextWriterTag.Td, string.Empty);
			foreach (ControlDataField field in VisibleFields(grid))
			{
				if (field.Hidden)
					continue;
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				// All "fs_" values of a field are written one after another in the Hashtable's
				// order, with nothing between them.
				foreach (DictionaryEntry attribute in field.XmlAttributes)
					if (((string)attribute.Key).StartsWith("fs_", StringComparison.Ordinal))
						writer.WriteEncodedText(Convert.ToString(attribute.Value));
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		private static bool HasRowSelectors(WebDataGrid grid)
		{
			// Returns false when the grid has no row-selectors behavior.
			return grid.Behaviors.RowSelectors != null && grid.Behaviors.RowSelectors.Enabled;
		}

		private static void RenderCell(HtmlTextWriter writer, HtmlTextWriterTag tag, string text)
		{
			// Any attribute queued before this call is applied to this tag.
			writer.RenderBeginTag(tag);
			writer.WriteEncodedText(text);
			writer.RenderEndTag();
		}

		/// <summary>
		/// Renders the pager row: the number of each page, the current one not a link.
		/// </summary>
		private void RenderPager(HtmlTextWriter writer, WebDataGrid grid)
		{
			Paging paging = grid.Behaviors.Paging;
			// A single page, or none, gets no pager.
			if (paging == null || !paging.Enabled || paging.PageCount < 2)
				return;
			writer.AddAttribute(RendererBase.ClientAttributeMarker, "pager");
			writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			// Spans the selector column too. For example, five fields with row selectors give a
			// colspan of 6.
			writer.AddAttribute(HtmlTextWriterAttribute.Colspan, (grid.Fields.Count + (HasRowSelectors(grid) ? 1 : 0)).ToString());
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			for (int i = 0; i < paging.PageCount; i++)
			{
				// The idx attribute is zero-based while the text is one-based. With three pages
				// and PageIndex 1, the result is an a for 1, a span for 2 and an a for 3.
				writer.AddAttribute("idx", i.ToString());
				RenderCell(writer, i == paging.PageIndex ? HtmlTextWriterTag.Span : HtmlTextWriterTag.A, (i + 1).ToString());
			}
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		private static void RenderAttributes(HtmlTextWriter writer, Hashtable attributes)
		{
			foreach (DictionaryEntry attribute in attributes)
				if (attribute.Value != null && attribute.Value.ToString().Length > 0)
					writer.AddAttribute((string)attribute.Key, attribute.Value.ToString());
		}
	}
}
