// Stands in for the maker's report document library (Infragistics.Documents.Reports): the style
// values (alignment, borders, fonts, decoration) and the page sizes and margins that the grid's
// exporters read, with only the members they use.
namespace Infragistics.Documents.Reports
{
	public enum TextAlign { NotSet, Left, Right, Center, Justify }

	public enum VerticalAlign { NotSet, Top, Middle, Bottom }

	public enum BorderStyle { NotSet, None, Dotted, Dashed, Solid, Double, Groove, Ridge, Inset, Outset }

	public enum FontStyle { NotSet, Normal, Italic, Oblique }

	public enum TextDecoration { NotSet, None, Underline, Overline, LineThrough }

	public enum FontSize { XX_Small, X_Small, Small, Medium, Large, X_Large, XX_Large }
}

namespace Infragistics.Documents.Reports.Report
{
	/// <summary>
	/// The size of a page, in points.
	/// </summary>
	public class PageSize
	{
		public PageSize(float width, float height)
		{
			Width = width;
			Height = height;
		}

		public float Width { get; private set; }

		public float Height { get; private set; }
	}

	public static class PageSizes
	{
		public static readonly PageSize Letter = new PageSize(612, 792);

		public static readonly PageSize A4 = new PageSize(595, 842);
	}

	/// <summary>
	/// The margins of a page, in points.
	/// </summary>
	public class PageMargins
	{
		public PageMargins(float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public static readonly PageMargins Narrow = new PageMargins(36, 36, 36, 36);

		public static readonly PageMargins Normal = new PageMargins(72, 72, 72, 72);

		public float Left { get; private set; }
		public float Top { get; private set; }
		public float Right { get; private set; }
		public float Bottom { get; private set; }
	}
}

namespace Infragistics.Documents.Reports
{
	/// <summary>
	/// An image repeated over an element's background.
	/// </summary>
	public class BackgroundTiling : Report.IDrawing
	{
		public BackgroundTiling(Graphics.Image image)
		{
			Image = image;
		}

		public Graphics.Image Image { get; private set; }
	}

	/// <summary>
	/// Conversions between the document units.
	/// </summary>
	public static class Utils
	{
		public static class Converter
		{
			private const float PointsPerInch = 72f;
			private const float MillimetersPerInch = 25.4f;
			private const float PixelsPerInch = 96f;

			public static float MillimetersToPoints(float millimeters)
			{
				return millimeters / MillimetersPerInch * PointsPerInch;
			}

			public static float PointsToMillimeters(float points)
			{
				return points / PointsPerInch * MillimetersPerInch;
			}

			public static float PixelsToPoints(float pixels)
			{
				return pixels / PixelsPerInch * PointsPerInch;
			}

			public static float PointsToTwips(float points)
			{
				return points * 20f;
			}
		}
	}
}

namespace Infragistics.Documents.Reports.Graphics
{
	/// <summary>
	/// A color of the report.
	/// </summary>
	public class Color
	{
		public Color(byte red, byte green, byte blue)
		{
			Red = red;
			Green = green;
			Blue = blue;
		}

		public byte Red { get; private set; }
		public byte Green { get; private set; }
		public byte Blue { get; private set; }
	}

	public class Brush
	{
	}

	public class SolidColorBrush : Brush
	{
		public SolidColorBrush(Color color)
		{
			Color = color;
		}

		public Color Color { get; private set; }
	}

	/// <summary>
	/// How an image's data is compressed in the published document.
	/// </summary>
	public class FlateCompressor
	{
	}

	public class ImagePreferences
	{
		public FlateCompressor Compressor { get; set; }
	}

	/// <summary>
	/// An image of the report, read from a file.
	/// </summary>
	public class Image
	{
		private readonly ImagePreferences _preferences = new ImagePreferences();

		private System.Drawing.Bitmap _bitmap;

		public Image(string fileName)
		{
			FileName = fileName;
		}

		public string FileName { get; private set; }

		private System.Drawing.Bitmap Bitmap
		{
			get
			{
				if (_bitmap == null)
					_bitmap = new System.Drawing.Bitmap(FileName);
				return _bitmap;
			}
		}

		public int Width
		{
			get { return Bitmap.Width; }
		}

		public int Height
		{
			get { return Bitmap.Height; }
		}

		public Color GetPixel(int x, int y)
		{
			System.Drawing.Color pixel = Bitmap.GetPixel(x, y);
			return new Color(pixel.R, pixel.G, pixel.B);
		}

		public ImagePreferences Preferences
		{
			get { return _preferences; }
		}
	}
}

namespace Infragistics.Documents.Reports.Report
{
	public interface IDrawing
	{
	}

	public class Background
	{
		public Background(Graphics.Brush brush, IDrawing drawing)
		{
			Brush = brush;
			Drawing = drawing;
		}

		public Graphics.Brush Brush { get; private set; }

		public IDrawing Drawing { get; private set; }
	}

	public enum FileFormat
	{
		PDF,
		XPS
	}

	/// <summary>
	/// A report: sections of grids of text. Publish writes it as plain text, a line for each row
	/// with its cells' text separated by tabs, since the page-layout engine is not here.
	/// </summary>
	public class Report
	{
		private readonly System.Collections.Generic.List<Section.ISection> _sections = new System.Collections.Generic.List<Section.ISection>();

		public Section.ISection AddSection()
		{
			Section.ISection section = new Section.ReportSection();
			_sections.Add(section);
			return section;
		}

		public void Publish(System.IO.Stream stream, FileFormat format)
		{
			// The format argument is ignored: Infragistics lays the report out as PDF or XPS
			// pages, while this stub writes UTF-8 text. The writer is flushed but not disposed, so
			// the caller's stream stays open.
			System.IO.StreamWriter writer = new System.IO.StreamWriter(stream, System.Text.Encoding.UTF8);
			foreach (Section.ISection section in _sections)
				foreach (Grid.IGrid grid in section.Grids)
					((Grid.ReportGrid)grid).Write(writer);
			writer.Flush();
		}
	}
}

namespace Infragistics.Documents.Reports.Report.Section
{
	public interface ISection
	{
		Grid.IGrid AddGrid();

		System.Collections.Generic.IList<Grid.IGrid> Grids { get; }
	}

	internal class ReportSection : ISection
	{
		private readonly System.Collections.Generic.List<Grid.IGrid> _grids = new System.Collections.Generic.List<Grid.IGrid>();

		public Grid.IGrid AddGrid()
		{
			Grid.IGrid grid = new Grid.ReportGrid();
			_grids.Add(grid);
			return grid;
		}

		public System.Collections.Generic.IList<Grid.IGrid> Grids
		{
			get { return _grids; }
		}
	}
}

namespace Infragistics.Documents.Reports.Report.Text
{
	/// <summary>
	/// The text of a cell: strings and images in turn.
	/// </summary>
	public interface IText
	{
		void AddContent(string text);

		void AddContent(Graphics.Image image);
	}

	internal class ReportText : IText
	{
		internal readonly System.Text.StringBuilder Content = new System.Text.StringBuilder();

		public void AddContent(string text)
		{
			Content.Append(text);
		}

		/// <summary>
		/// This stub drops the image, and the cell's text gets nothing from it; Infragistics places
		/// the image in the text.
		/// </summary>
		public void AddContent(Graphics.Image image)
		{
		}
	}
}

namespace Infragistics.Documents.Reports.Report.Grid
{
	public interface IGridColumn
	{
	}

	public interface IGrid
	{
		Background Background { get; set; }

		IGridColumn AddColumn();

		IGridRow AddRow();
	}

	public interface IGridRow
	{
		IGridCell AddCell();
	}

	public interface IGridCell
	{
		int ColSpan { get; set; }

		int RowSpan { get; set; }

		Background Background { get; set; }

		Text.IText AddText();

		IImage AddImage(Graphics.Image image);

		IGrid AddGrid();
	}

	public interface IImage
	{
		Graphics.Color TransparentColor { get; set; }
	}

	internal class ReportGrid : IGrid, IGridColumn
	{
		private readonly System.Collections.Generic.List<ReportGridRow> _rows = new System.Collections.Generic.List<ReportGridRow>();

		/// <summary>
		/// This stub keeps the background but never draws it, and Write ignores it.
		/// </summary>
		public Background Background { get; set; }

		public IGridColumn AddColumn()
		{
			// This stub keeps no columns: the grid returns itself, and Write lays cells out only
			// in the order they were added to their rows.
			return this;
		}

		public IGridRow AddRow()
		{
			ReportGridRow row = new ReportGridRow();
			_rows.Add(row);
			return row;
		}

		internal void Write(System.IO.TextWriter writer)
		{
			foreach (ReportGridRow row in _rows)
			{
				System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
				foreach (ReportGridCell cell in row.Cells)
				{
					texts.Add(cell.Text);
					foreach (ReportGrid grid in cell.Grids)
						grid.Write(writer);
				}
				// Nested grids are written before their row's own line, and a row whose cells all
				// have empty text writes nothing. For example, cells "A", then a cell holding a
				// grid with row "x", then "B" give the line "x" and then "A\t\tB", since the
				// middle cell adds an empty text between the tabs.
				if (texts.Exists(delegate(string text) { return text.Length > 0; }))
					writer.WriteLine(string.Join("\t", texts.ToArray()));
			}
		}
	}

	internal class ReportGridRow : IGridRow
	{
		internal readonly System.Collections.Generic.List<ReportGridCell> Cells = new System.Collections.Generic.List<ReportGridCell>();

		public IGridCell AddCell()
		{
			ReportGridCell cell = new ReportGridCell();
			Cells.Add(cell);
			return cell;
		}
	}

	internal class ReportGridCell : IGridCell, IImage
	{
		private readonly System.Collections.Generic.List<Text.ReportText> _texts = new System.Collections.Generic.List<Text.ReportText>();
		internal readonly System.Collections.Generic.List<ReportGrid> Grids = new System.Collections.Generic.List<ReportGrid>();

		public int ColSpan { get; set; }

		public int RowSpan { get; set; }

		public Background Background { get; set; }

		public Graphics.Color TransparentColor { get; set; }

		internal string Text
		{
			get
			{
				System.Text.StringBuilder text = new System.Text.StringBuilder();
				foreach (Text.ReportText part in _texts)
					text.Append(part.Content);
				return text.ToString();
			}
		}

		public Text.IText AddText()
		{
			Text.ReportText text = new Text.ReportText();
			_texts.Add(text);
			return text;
		}

		public IImage AddImage(Graphics.Image image)
		{
			// The image is ignored and the cell itself is returned, so a TransparentColor set on
			// the result lands on the cell; Infragistics adds the image to the cell.
			return this;
		}

		public IGrid AddGrid()
		{
			ReportGrid grid = new ReportGrid();
			Grids.Add(grid);
			return grid;
		}
	}
}
