using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// What an exporter does with the document it makes.
	/// </summary>
	public enum ExportMode
	{
		/// <summary>Sends the document to the browser as an attachment.</summary>
		Download,
		/// <summary>Sends the document to the browser to open in place.</summary>
		InBrowser,
		/// <summary>Only makes the document, for the page to use.</summary>
		Generate
	}

	/// <summary>
	/// Which rows an exporter writes.
	/// </summary>
	public enum DataExportMode
	{
		/// <summary>The rows that the grid shows.</summary>
		DataInGridOnly,
		/// <summary>All the rows of the data source.</summary>
		AllDataInDataSource
	}

	/// <summary>
	/// The base of the exporters that write a grid's rows to a document and send it.
	/// </summary>
	public abstract class BaseExporter : Control
	{
		protected abstract string MimeType { get; }

		protected abstract string DownloadExtension { get; }

		[DefaultValue(ExportMode.Download)]
		public ExportMode ExportMode
		{
			get { object o = ViewState["ExportMode"]; return o == null ? ExportMode.Download : (ExportMode)o; }
			set { ViewState["ExportMode"] = value; }
		}

		/// <summary>
		/// The name of the sent file, without its extension.
		/// </summary>
		[DefaultValue("Document")]
		public string DownloadName
		{
			get { return (string)ViewState["DownloadName"] ?? "Document"; }
			set { ViewState["DownloadName"] = value; }
		}

		/// <summary>
		/// Whether the grid's css styles are carried into the document.
		/// </summary>
		[DefaultValue(true)]
		public bool EnableStylesExport
		{
			get { object o = ViewState["EnableStylesExport"]; return o == null || (bool)o; }
			set { ViewState["EnableStylesExport"] = value; }
		}

		[DefaultValue(DataExportMode.AllDataInDataSource)]
		public DataExportMode DataExportMode
		{
			get { object o = ViewState["DataExportMode"]; return o == null ? DataExportMode.AllDataInDataSource : (DataExportMode)o; }
			set { ViewState["DataExportMode"] = value; }
		}

		public abstract void Export(WebDataGrid grid);

		public abstract void Export(WebHierarchicalDataGrid grid);

		public abstract void Export(params WebControl[] grids);

		/// <summary>
		/// Sends the document as the response, then ends it.
		/// </summary>
		protected void DownloadDocument(byte[] document)
		{
			HttpResponse response = HttpContext.Current.Response;
			response.Clear();
			response.ContentType = this.MimeType;
			response.AddHeader("Content-Disposition", (this.ExportMode == ExportMode.InBrowser ? "inline" : "attachment") + "; filename=" + this.DownloadName + "." + this.DownloadExtension);
			response.BinaryWrite(document);
			response.End();
		}

		/// <summary>
		/// The css of the style sheets that the page links, read from the application's files.
		/// </summary>
		protected string LoadLinkedStyles(RunBot runBot)
		{
			StringBuilder css = new StringBuilder();
			Page page = runBot.Control == null ? null : runBot.Control.Page;
			if (page == null || page.Header == null)
				return string.Empty;
			foreach (Control control in page.Header.Controls)
			{
				System.Web.UI.HtmlControls.HtmlLink link = control as System.Web.UI.HtmlControls.HtmlLink;
				if (link == null || link.Href.Length == 0)
					continue;
				string path = page.MapPath(link.Href);
				if (File.Exists(path))
					css.Append(File.ReadAllText(path));
			}
			return css.ToString();
		}

		/// <summary>
		/// The css of the page's own style blocks.
		/// </summary>
		protected string LoadPageStyles()
		{
			StringBuilder css = new StringBuilder();
			Page page = this.Page;
			if (page == null || page.Header == null)
				return string.Empty;
			foreach (Control control in page.Header.Controls)
			{
				LiteralControl literal = control as LiteralControl;
				if (literal == null)
					continue;
				foreach (Match match in Regex.Matches(literal.Text, "<style[^>]*>(.*?)</style>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
					css.Append(match.Groups[1].Value);
			}
			return css.ToString();
		}

		/// <summary>
		/// Notes whether the grid shows a part of its rows at a time, and rebinds the grid where
		/// edits posted with the export wait for it, so the export holds them. With
		/// AllDataInDataSource paging and virtual scrolling are switched off, so the grid binds all
		/// its rows, and a hierarchical grid's rows are all expanded, so every row island is exported.
		/// </summary>
		protected void RebindToAllData(WebControl grid, ref bool virtualScrolling, ref bool virtualPaging, VirtualScrolling scroller, Paging pager)
		{
			virtualScrolling = scroller != null && scroller.Enabled;
			virtualPaging = pager != null && pager.Enabled;
			WebHierarchicalDataGrid hierarchicalGrid = grid as WebHierarchicalDataGrid;
			WebDataGrid flatGrid = hierarchicalGrid == null ? grid as WebDataGrid : hierarchicalGrid.GridView;
			if (this.DataExportMode == DataExportMode.AllDataInDataSource && (virtualScrolling || virtualPaging))
			{
				if (virtualScrolling)
					scroller.Enabled = false;
				if (virtualPaging)
					pager.Enabled = false;
				if (flatGrid != null)
					flatGrid.RequiresDataBindingInternal = true;
			}
			if (flatGrid != null)
				flatGrid.EnsureDataBoundInternal();
			if (hierarchicalGrid != null && this.DataExportMode == DataExportMode.AllDataInDataSource)
				hierarchicalGrid.ExpandAll();
		}

		/// <summary>
		/// Switches back on the paging and virtual scrolling that RebindToAllData switched off, and
		/// has the grid bind again, so the page shows the rows it showed before the export.
		/// </summary>
		protected void RestoreBinding(bool virtualScrolling, bool virtualPaging, VirtualScrolling scroller, Paging pager)
		{
			if (this.DataExportMode != DataExportMode.AllDataInDataSource || !(virtualScrolling || virtualPaging))
				return;
			if (virtualScrolling)
				scroller.Enabled = true;
			if (virtualPaging)
				pager.Enabled = true;
			WebDataGrid grid = virtualPaging ? pager.Grid : scroller.Grid;
			if (grid != null)
				grid.RequiresDataBindingInternal = true;
		}
	}

	/// <summary>
	/// Renders a template's controls to html.
	/// </summary>
	public class TemplateControlRender
	{
		public string RenderControlToString(Control control)
		{
			StringWriter text = new StringWriter();
			control.RenderControl(new HtmlTextWriter(text));
			return text.ToString();
		}
	}

	/// <summary>
	/// Loads the rows as the user scrolls.
	/// </summary>
	public class VirtualScrolling : GridBehavior
	{
		public override string Name
		{
			get { return "VirtualScrolling"; }
		}
	}
}
