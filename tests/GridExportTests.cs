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
		/// <summary>
		/// The Word exporter writes a bound grid's header and rows into a table of the document,
		/// and the document saves as a .docx that holds their text.
		/// </summary>
		[Fact]
		public void WordExporterWritesGridRowsToDocument()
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

			WebWordExporter exporter = new WebWordExporter();
			exporter.ExportMode = ExportMode.Generate;
			int rowsExported = 0;
			exporter.RowExported += delegate { rowsExported++; };
			exporter.Export(grid);

			Table exported = (Table)exporter.Document.ContentBlocks[0];
			Assert.Equal(3, exported.Rows.Count);
			Assert.Equal(3, rowsExported);
			MemoryStream docx = new MemoryStream();
			exporter.Document.Save(docx);
			using (WordprocessingDocument document = WordprocessingDocument.Open(new MemoryStream(docx.ToArray()), false))
			{
				string text = document.MainDocumentPart.Document.Body.InnerText;
				Assert.Contains("Name", text);
				Assert.Contains("102User2", text);
			}
		}
	}
}
