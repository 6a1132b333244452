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
