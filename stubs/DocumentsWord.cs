// Stands in for the maker's Word document library (Infragistics.Documents.Word): the document
// model that the grid's Word exporter builds (sections, tables, rows, cells, paragraphs, text
// runs and pictures), with only the members the exporter calls. Save writes the model as a .docx
// through the DocumentFormat.OpenXml package.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using W = DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

namespace Infragistics.Documents.Word
{
	public enum UnitOfMeasurement { Point, Centimeter, Inch, Twips }

	public enum PageOrientation { Portrait, Landscape }

	public enum ParagraphAlignment { Left, Center, Right, Justified }

	public enum TableLayout { AutoFit, Fixed }

	public enum TableBorderSides { None = 0, All = 15 }

	public enum TableBorderStyle { None, Solid, Dashed, Dotted, Double, Inset }

	public enum TableCellVerticalMerge { Off, Top, Continue }

	public enum TableCellVerticalAlignment { Default, Top, Center, Bottom }

	public enum Underline { None, Single }

	/// <summary>
	/// Space around a table, cell or page, in the document's unit.
	/// </summary>
	public class Padding
	{
		public Padding(float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }
	}

	public class Font
	{
		public string Name { get; set; }
		public string NameHighAnsi { get; set; }
		public float Size { get; set; }
		public bool Bold { get; set; }
		public bool Italic { get; set; }
		public Underline Underline { get; set; }
		public Color ForeColor { get; set; }
	}

	public class InlinePicture
	{
		public InlinePicture(Image image)
		{
			Image = image;
		}

		public Image Image { get; private set; }
	}

	/// <summary>
	/// A piece of a paragraph: text in a font, a line break, or a picture.
	/// </summary>
	public class ContentRun
	{
		public string Text;
		public Font Font;
		public bool NewLine;
		public InlinePicture Picture;
	}

	public class ContentRunCollection : List<ContentRun>
	{
		public void AddTextRun(string text, Font font)
		{
			Add(new ContentRun { Text = text, Font = font });
		}

		public void AddNewLine()
		{
			Add(new ContentRun { NewLine = true });
		}

		public void AddInlinePicture(InlinePicture picture)
		{
			Add(new ContentRun { Picture = picture });
		}
	}

	public abstract class ContentBlock
	{
	}

	public class ParagraphProperties
	{
		public ParagraphAlignment Alignment { get; set; }
		public float LeftIndent { get; set; }
		public float RightIndent { get; set; }
		public float SpacingBefore { get; set; }
		public float SpacingAfter { get; set; }
	}

	public class Paragraph : ContentBlock
	{
		private readonly ContentRunCollection _runs = new ContentRunCollection();
		private readonly ParagraphProperties _properties = new ParagraphProperties();

		public Paragraph(Document document)
		{
		}

		public ContentRunCollection ContentRuns { get { return _runs; } }

		public ParagraphProperties Properties { get { return _properties; } }
	}

	public class ContentBlockCollection : List<ContentBlock>
	{
		public Paragraph AddParagraph()
		{
			Paragraph paragraph = new Paragraph(null);
			Add(paragraph);
			return paragraph;
		}
	}

	public class TableBorderProperties
	{
		public float Width { get; set; }
		public Color Color { get; set; }
		public TableBorderSides Sides { get; set; }
		public TableBorderStyle Style { get; set; }
	}

	public class TableProperties
	{
		private readonly TableBorderProperties _borders = new TableBorderProperties();

		public ParagraphAlignment Alignment { get; set; }
		public TableBorderProperties BorderProperties { get { return _borders; } }
		public Padding CellMargins { get; set; }
		public TableLayout Layout { get; set; }
		public float PreferredWidth { get; set; }
		public float PreferredWidthAsPercentage { get; set; }
	}

	public class TableColumn
	{
	}

	public class TableColumnCollection : List<TableColumn>
	{
		public TableColumn Add()
		{
			TableColumn column = new TableColumn();
			Add(column);
			return column;
		}
	}

	public class TableRowProperties
	{
		public bool IsHeaderRow { get; set; }
		public float Height { get; set; }
	}

	public class TableCellProperties
	{
		private readonly TableBorderProperties _borders = new TableBorderProperties();

		public TableCellVerticalMerge VerticalMerge { get; set; }
		public TableCellVerticalAlignment VerticalAlignment { get; set; }
		public int ColumnSpan { get; set; }
		public float PreferredWidth { get; set; }
		public float PreferredWidthAsPercentage { get; set; }
		public Padding Margins { get; set; }
		public Color BackColor { get; set; }
		public TableBorderProperties BorderProperties { get { return _borders; } }
	}

	public class TableCell
	{
		private readonly ContentBlockCollection _blocks = new ContentBlockCollection();
		private readonly TableCellProperties _properties = new TableCellProperties();

		public TableCell(Document document)
		{
		}

		public ContentBlockCollection ContentBlocks { get { return _blocks; } }

		public TableCellProperties Properties { get { return _properties; } }
	}

	public class TableCellCollection : List<TableCell>
	{
	}

	public class TableRow
	{
		private readonly TableCellCollection _cells = new TableCellCollection();
		private readonly TableRowProperties _properties = new TableRowProperties();

		public TableRow(Document document)
		{
		}

		public TableCellCollection Cells { get { return _cells; } }

		public TableRowProperties Properties { get { return _properties; } }
	}

	public class TableRowCollection : List<TableRow>
	{
	}

	public class Table : ContentBlock
	{
		private readonly TableRowCollection _rows = new TableRowCollection();
		private readonly TableColumnCollection _columns = new TableColumnCollection();
		private readonly TableProperties _properties = new TableProperties();

		public Table(Document document)
		{
		}

		public TableRowCollection Rows { get { return _rows; } }

		public TableColumnCollection Columns { get { return _columns; } }

		public TableProperties Properties { get { return _properties; } }
	}

	public class SectionProperties
	{
		public SizeF PageSize { get; set; }
		public PageOrientation PageOrientation { get; set; }
		public Padding PageMargins { get; set; }
	}

	public class Section
	{
		private readonly SectionProperties _properties = new SectionProperties();

		public SectionProperties Properties { get { return _properties; } }
	}

	/// <summary>
	/// The document: its content blocks and its last section's page setup.
	/// </summary>
	public class Document
	{
		private readonly ContentBlockCollection _blocks = new ContentBlockCollection();
		private readonly Section _finalSection = new Section();

		public UnitOfMeasurement Unit { get; set; }

		public ContentBlockCollection ContentBlocks { get { return _blocks; } }

		public Section FinalSection { get { return _finalSection; } }

		public Font CreateFont()
		{
			return new Font();
		}

		public InlinePicture CreateInlinePicture(Image image)
		{
			return new InlinePicture(image);
		}

		/// <summary>
		/// Writes the document as a .docx package.
		/// </summary>
		public void Save(Stream stream)
		{
			using (MemoryStream buffer = new MemoryStream())
			{
				using (WordprocessingDocument package = WordprocessingDocument.Create(buffer, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
				{
					MainDocumentPart main = package.AddMainDocumentPart();
					W.Body body = new W.Body();
					// Only text, line breaks, bold, italic and column spans reach the file in this
					// stub. Pictures, underline, font names, sizes and colours, paragraph
					// alignment and spacing, vertical merges, cell shading and margins, widths,
					// the unit and FinalSection's page setup are dropped, although the
					// Infragistics library writes them.
					foreach (ContentBlock block in _blocks)
						body.AppendChild(ToOpenXml(block));
					main.Document = new W.Document(body);
					main.Document.Save();
				}
				buffer.WriteTo(stream);
			}
		}

		private static DocumentFormat.OpenXml.OpenXmlElement ToOpenXml(ContentBlock block)
		{
			Table table = block as Table;
			if (table == null)
				return ToOpenXml((Paragraph)block);
			// Every table gets single borders on all four sides and inside, whatever its
			// BorderProperties hold, and its alignment, layout, widths and cell margins are not
			// written.
			W.Table result = new W.Table(new W.TableProperties(new W.TableBorders(
				new W.TopBorder { Val = W.BorderValues.Single }, new W.BottomBorder { Val = W.BorderValues.Single },
				new W.LeftBorder { Val = W.BorderValues.Single }, new W.RightBorder { Val = W.BorderValues.Single },
				new W.InsideHorizontalBorder { Val = W.BorderValues.Single }, new W.InsideVerticalBorder { Val = W.BorderValues.Single })));
			foreach (TableRow row in table.Rows)
			{
				W.TableRow resultRow = new W.TableRow();
				foreach (TableCell cell in row.Cells)
				{
					W.TableCell resultCell = new W.TableCell();
					if (cell.Properties.ColumnSpan > 1)
						resultCell.AppendChild(new W.TableCellProperties(new W.GridSpan { Val = cell.Properties.ColumnSpan }));
					foreach (ContentBlock content in cell.ContentBlocks)
						resultCell.AppendChild(ToOpenXml(content));
					if (cell.ContentBlocks.Count == 0)
						resultCell.AppendChild(new W.Paragraph());
					resultRow.AppendChild(resultCell);
				}
				result.AppendChild(resultRow);
			}
			return result;
		}

		private static W.Paragraph ToOpenXml(Paragraph paragraph)
		{
			W.Paragraph result = new W.Paragraph();
			foreach (ContentRun run in paragraph.ContentRuns)
			{
				if (run.NewLine)
					result.AppendChild(new W.Run(new W.Break()));
				else if (run.Text != null)
				{
					W.Run textRun = new W.Run();
					if (run.Font != null && (run.Font.Bold || run.Font.Italic))
						textRun.AppendChild(new W.RunProperties(run.Font.Bold ? new W.Bold() : null, run.Font.Italic ? new W.Italic() : null));
					textRun.AppendChild(new W.Text(run.Text) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve });
					result.AppendChild(textRun);
				}
			}
			return result;
		}
	}
}
