using System.Data;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using Infragistics.Documents.Word;
using Infragistics.Web.UI.GridControls;
using Xunit;

namespace Tests
{
	public class GridExportTests
	{
		private static WebDataGrid BoundGrid()
		{
			DataTable table = new DataTable("Table");
			table.Columns.Add("Id");
			table.Columns.Add("Name");
			table.Rows.Add("101", "User1");
			table.Rows.Add("102", "User2");
			WebDataGrid grid = new WebDataGrid();
			grid.ID = "WebDataGrid1";
			grid.DataSource = table;
			grid.DataBind();
			return grid;
		}

		/// <summary>
		/// The text of the exporter's document, saved as a .docx.
		/// </summary>
		private static string WordText(WebWordExporter exporter)
		{
			MemoryStream docx = new MemoryStream();
			exporter.Document.Save(docx);
			using (WordprocessingDocument document = WordprocessingDocument.Open(new MemoryStream(docx.ToArray()), false))
				return document.MainDocumentPart.Document.Body.InnerText;
		}

		/// <summary>
		/// The text of the exporter's published report.
		/// </summary>
		private static string ReportText(WebDocumentExporter exporter)
		{
			MemoryStream published = new MemoryStream();
			exporter.Report.Publish(published, Infragistics.Documents.Reports.Report.FileFormat.PDF);
			return System.Text.Encoding.UTF8.GetString(published.ToArray());
		}

		/// <summary>
		/// The document exporter has the report renderer write the grid's header and rows into a
		/// grid of the report; a cancelled row stays out.
		/// </summary>
		[Fact]
		public void DocumentExporterRendersGridRowsIntoReport()
		{
			WebDocumentExporter exporter = new WebDocumentExporter();
			exporter.ExportMode = ExportMode.Generate;
			exporter.RowExporting += delegate(object sender, DocumentRowExportingEventArgs e) { e.Cancel = e.Row != null && (string)e.Row.DataKey[0] == "102"; };
			WebDataGrid grid = BoundGrid();
			grid.DataKeyFields = "Id";
			grid.DataBind();
			exporter.Export(grid);

			string text = ReportText(exporter);
			Assert.Contains("Id\tName", text);
			Assert.Contains("101\tUser1", text);
			Assert.DoesNotContain("User2", text);
		}

		/// <summary>
		/// The Word exporter writes a bound grid's header and rows into a table of the document,
		/// and the document saves as a .docx that holds their text.
		/// </summary>
		[Fact]
		public void WordExporterWritesGridRowsToDocument()
		{
			WebDataGrid grid = BoundGrid();

			WebWordExporter exporter = new WebWordExporter();
			exporter.ExportMode = ExportMode.Generate;
			int rowsExported = 0;
			exporter.RowExported += delegate { rowsExported++; };
			exporter.Export(grid);

			Table exported = (Table)exporter.Document.ContentBlocks[0];
			Assert.Equal(3, exported.Rows.Count);
			Assert.Equal(3, rowsExported);
			string text = WordText(exporter);
			Assert.Contains("Name", text);
			Assert.Contains("102User2", text);
		}

		/// <summary>
		/// An export made on the postback that carries an edit holds the edited row, though the
		/// grid rebinds to its edits only before it renders.
		/// </summary>
		[Fact]
		public void WordExportOfHierarchicalGridHoldsEditPostedWithIt()
		{
			WebWordExporter exporter = new WebWordExporter();
			exporter.ExportMode = ExportMode.Generate;
			GridBehaviorTests.PostBackHierarchical(delegate(WebHierarchicalDataGrid grid)
			{
				grid.Behaviors.Add(new EditingCore());
				grid.Page.PreRender += delegate { exporter.Export(grid); };
			}, "{\"EditingCore\":[[\"Update\",[\"2\"],{\"Name\":\"East\"}]]}");

			string text = WordText(exporter);
			Assert.Contains("East", text);
			Assert.DoesNotContain("South", text);
		}

		/// <summary>
		/// With AllDataInDataSource the document export holds the child rows of collapsed rows.
		/// </summary>
		[Fact]
		public void DocumentExportOfAllDataHoldsChildRowsOfCollapsedRows()
		{
			WebDocumentExporter exporter = new WebDocumentExporter();
			exporter.ExportMode = ExportMode.Generate;
			bool collapsed = false;
			GridBehaviorTests.PostBackHierarchical(delegate(WebHierarchicalDataGrid grid)
			{
				grid.Page.PreRender += delegate
				{
					collapsed = !grid.GridView.Rows[0].Expanded && !grid.GridView.Rows[1].Expanded;
					exporter.Export(grid);
				};
			}, "{}");

			Assert.True(collapsed);
			string text = ReportText(exporter);
			Assert.Contains("21\t2\tCup", text);
			Assert.Contains("12\t1\tInk", text);
		}

		/// <summary>
		/// In the document export of a hierarchical grid, the rows and the summary row fill the
		/// expander column as the header does, so their values line up under their headers.
		/// </summary>
		[Fact]
		public void DocumentExportOfHierarchicalGridLinesRowsAndSummariesUpWithTheHeader()
		{
			WebDocumentExporter exporter = new WebDocumentExporter();
			exporter.ExportMode = ExportMode.Generate;
			GridBehaviorTests.PostBackHierarchical(delegate(WebHierarchicalDataGrid grid)
			{
				SummaryRow summaryRow = new SummaryRow();
				grid.Behaviors.Add(summaryRow);
				ColumnSummaryInfo info = new ColumnSummaryInfo();
				info.ColumnKey = "Name";
				info.Summaries.Add(new Summary { SummaryType = SummaryType.Count });
				summaryRow.ColumnSummaries.Add(info);
				grid.Page.PreRender += delegate { exporter.Export(grid); };
			}, "{}");

			string text = ReportText(exporter);
			Assert.Contains("\n\tId\tName", "\n" + text);
			Assert.Contains("\n\t1\tNorth", text);
			Assert.Contains("\n\t--\tCount = 2", text);
		}

		/// <summary>
		/// On a postback to the second page of a paged grid, an AllDataInDataSource export holds
		/// all four rows numbered from 1, a DataInGridOnly export the page's rows numbered on from
		/// 3, and the page still shows the second page.
		/// </summary>
		[Fact]
		public void ExportOfAPagedGridHoldsAllRowsOrTheShownPage()
		{
			WebWordExporter all = new WebWordExporter { ExportMode = ExportMode.Generate };
			WebDocumentExporter shown = new WebDocumentExporter { ExportMode = ExportMode.Generate, DataExportMode = DataExportMode.DataInGridOnly };
			string html = GridBehaviorTests.PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new RowSelectors { RowNumbering = true });
				grid.Behaviors.Add(new Paging { PageSize = 2 });
				grid.Page.PreRender += delegate { all.Export(grid); shown.Export(grid); };
			}, "{\"Paging\":1}", null);

			string text = WordText(all);
			Assert.Contains("1101YUser1", text);
			Assert.Contains("4104NUser4", text);
			string report = ReportText(shown);
			Assert.Contains("3\t103\tY\tUser3", report);
			Assert.DoesNotContain("User2", report);
			Assert.Contains("<td>User4</td>", html);
			Assert.DoesNotContain("<td>User2</td>", html);
		}
	}
}
