/*
 * Turns a WebDataGrid or a WebHierarchicalDataGrid into Word tables inside a Document. Each row
 * and cell's CSS classes are resolved through a style sheet built from the grid's RunBot and
 * translated into table, cell, paragraph and font properties. The public Export overloads share
 * one sequence: optionally apply page size, orientation and margins, raise Exporting (which can
 * cancel), build the style sheet, let InitStyles fill the class-string fields, then export header,
 * rows, footer and summaries. Afterwards they drop the style sheet, raise Exported, and save and
 * download the document unless ExportMode is Generate. Row and cell events fire around each
 * exported row and cell, so handlers can cancel them or replace the exported text. The
 * hierarchical path recurses, turning each expanded record's row islands into nested tables; the
 * document, style sheet, class strings, showRowSelector and expander images all live in fields, so
 * one export on an instance has to finish before the next begins.
 */
#pragma warning disable 1591

namespace Infragistics.Web.UI.GridControls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Net;
	using System.Web;
	using System.Web.Profile;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Text.RegularExpressions;
	using Framework;
	using Infragistics.Documents.Word;
    using Infragistics.Documents.Reports.Report;
    using Infragistics.Documents.Reports;
    using Table = Infragistics.Documents.Word.Table;
    using TableRow = Infragistics.Documents.Word.TableRow;
    using TableCell = Infragistics.Documents.Word.TableCell;
    using Font = Infragistics.Documents.Word.Font;
    using Image = System.Drawing.Image;
    using FontSize = Infragistics.Documents.Reports.FontSize;
    using PageOrientation = Infragistics.Documents.Word.PageOrientation;

	/// <summary>
	/// Specifies an exporter for MicroSoft Word.
	/// </summary>
	[ToolboxData("<{0}:WebWordExporter runat=\"server\"></{0}:WebWordExporter>")]
    [ToolboxBitmap(typeof(WebWordExporter), "Export.WebWordExporter.png")]
	[UltraLicenseAttribute("WebWordExporter")]
    [Designer("Infragistics.Web.UI.Design.BaseExporterDesigner," + AssemblyRef.Design)]
	public class WebWordExporter : BaseExporter
	{
		#region Fields

		/// <summary>
		/// Depth limit for hierarchical export. ExportRow descends into a record's row islands only
		/// while record.Level is below this value, and -1 lifts the limit. With the default of 2,
		/// records at Level 0 and 1 get their child tables exported and deeper records do not.
		/// </summary>
		private int _maxExportLevel = 2;
        /// <summary>
        /// CSS class strings read from the grid's StyleBot by InitStyles before each grid is
        /// exported, then combined by the export methods into selectors for GetCssStyle. A field
        /// that the current InitStyles overload does not assign keeps the value left by an earlier
        /// export on this instance.
        /// </summary>
        private string footerAreaClass;
        private string footerCaptionClass;
        private string rowSelectorStyle;
        private string expansionStyle;
        private string headerCellClass;
        private string headerRowClass;
        private string itemClass;
        private string altClass;
        private string sortMergeClass;
        private string groupMergeClass;
        /// <summary>
        /// Null until set; the Margins getter then falls back to PageMargins.Narrow.
        /// </summary>
        private PageMargins pageMargins;
        /// <summary>
        /// Null until set; the TargetPaperSize getter then falls back to PageSizes.Letter.
        /// </summary>
        private PageSize targetPaperSize;
        private string headerRowSelectorStyle;
        /// <summary>
        /// Assigned by the flat InitStyles every time, but by the hierarchical one only when the
        /// GridView has grouped rows. It styles the indent cells of group caption rows, grouped
        /// data rows and summary rows.
        /// </summary>
        private string groupIndentCellStyle;
        private string groupIndentHeaderCellStyle;
        /// <summary>
        /// Class of the group caption rows written by ExportGroups; assigned only when the
        /// hierarchical grid has grouped rows.
        /// </summary>
        private string groupRowStyle;


        /// <summary>
        /// Values given to PreferredWidthAsPercentage of the row selector, group indent and
        /// expander cells. They are on the same scale as the header width of 1 divided by the
        /// number of visible fields, which the data columns receive.
        /// </summary>
        private const float RowSelectorColumnWidth = 0.05f;
        private const float ShowGroupsColumnWidht = 0.05f;
        private const float ExpandersColumnWidht = 0.05f;
		/// <summary>
		/// Backing field for Document. The Export overloads overwrite it with the caller's
		/// document, and a null one is replaced lazily by the getter. GetFontSize reads it
		/// directly, and OnAfterExport clears it unless ExportMode is Generate.
		/// </summary>
		private Document document;
        /// <summary>
        /// Set from the top-level grid's RowSelectors behavior at the start of each ExportGrid. The
        /// flat-grid methods and ExportSummaries read this field. The hierarchical header, footer,
        /// group and row methods compute their own local value per container instead.
        /// </summary>
        private bool showRowSelector = false;
        /// <summary>
        /// Expander images loaded by the hierarchical InitStyles. When loading fails they keep
        /// their previous value, null on first use. ExportRow then leaves the expander cell without
        /// a picture.
        /// </summary>
        private Image collapseImg;
        private Image expandImg;
        /// <summary>
        /// Style sheet for the grid being exported. InitStyleSheet creates it and the Export
        /// overloads set it back to null after each grid. While it is null, GetCssStyle returns
        /// null and every ApplyStyle overload does nothing.
        /// </summary>
        private StyleSheet _currentStyleSheet;
        /// <summary>
        /// Class string of the whole control, split by the single-grid Export overloads to choose
        /// controlStyle.
        /// </summary>
        private string tableStyle;
        /// <summary>
        /// First class of tableStyle that does not start with "igg"; it is placed first in each
        /// header cell's selector. Only the single-grid Export overloads assign it, so the
        /// multi-grid overload uses whatever an earlier call left, or null.
        /// </summary>
        private string controlStyle;

		#endregion // Fields

		#region Properties

		/// <summary>
		/// Gets the MIME type for resulting Word file.
		/// </summary>
		protected override string MimeType
		{
			// MIME type that this BaseExporter override exposes for the downloaded file; it pairs
			// with the docx extension.
			get { return "application/ms-word"; }
		}

        /// <summary>
		/// Gets file download extension (without dot).
		/// </summary>
		protected override string DownloadExtension
		{
			get { return "docx"; }
		}

		/// <summary>
		/// Gets a document that was created for export.
		/// </summary>
		[Browsable(false)]
		public Document Document
		{
			get
			{
				// Created lazily so that SetDocumentProperties and the export methods always have
				// a document to fill. An explicit Export(grid, null) also lands here and gets a
				// fresh Document.
				if (document == null)
					document = new Document();
				return document;
			}
		}

        /// <summary>
        /// Gets or sets PageOrientation property for the final section in document. 
        /// </summary>
        /// <value>The target paper orientation.</value>
        [LocalizedDescription("LD_P_TargetPaperOrientation")]
		[LocalizedCategory("LC_Appearance")]
        [DefaultValue(PageOrientation.Portrait)]
		[NotifyParentProperty(true)]
        public PageOrientation TargetPaperOrientation
        {
            get
            {
                // Stored in ViewState so the value survives postbacks. When nothing was ever set,
                // the getter reports Portrait, matching the DefaultValue attribute.
                if (ViewState["TargetPaperOrientation"] != null)
                {
                    return (PageOrientation)ViewState["TargetPaperOrientation"];
                }
                return PageOrientation.Portrait;
            }
            set
            {
                ViewState["TargetPaperOrientation"] = value;
            }
        }
        /// <summary>
        /// Gets or sets PageSize property for the final section in document. 
        /// </summary>
        /// <value>The target paper size.</value>
        [LocalizedDescription("LD_P_TargetPaperSize")]
        [LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
        public PageSize TargetPaperSize
        {
            get
            {
                // Kept only in a private field rather than ViewState, so a value set in one
                // request is not carried into the next. Null falls back to Letter.
                if (this.targetPaperSize != null)
                {
                    return this.targetPaperSize;
                }
                return PageSizes.Letter;
            }
            set
            {
                this.targetPaperSize = value;
            }
        }
        /// <summary>
        /// Gets or sets PageMargins property for the final section in document. 
        /// </summary>
        /// <value>The margins.</value>
        [LocalizedDescription("LD_P_Margins")]
        [LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
        public PageMargins Margins
        {
            get
            {
                // Same field-only storage as TargetPaperSize; null falls back to
                // PageMargins.Narrow.
                if (this.pageMargins != null)
                {
                    return this.pageMargins;
                }
                return PageMargins.Narrow;
            }
            set
            {
                this.pageMargins = value;
            }
        }

        [LocalizedDescription("LD_P_MaxExportLevel")]
        [LocalizedCategory("LC_Behaviour")]
        [DefaultValue(2)]
        public int MaxExportLevel
        {
            get { return _maxExportLevel; }
            set { _maxExportLevel = value; }
        }

		#endregion // Properties

        #region Private methods

        private void InitStyleSheet(RunBot runBot)
        {
            // Builds a sheet only when style export is on and no sheet exists yet. The Export
            // overloads reset the field after each grid, so every grid gets a sheet built from its
            // own RunBot. With EnableStylesExport off, no sheet is created and all styling is
            // skipped.
            if (this.EnableStylesExport && this._currentStyleSheet == null)
            {
                this._currentStyleSheet = new StyleSheet();

                // Styles loaded through the grid's RunBot and the page's styles both go into the
                // sheet that GetCssStyle resolves selectors against.
                this._currentStyleSheet.LinkedClasses.AddStyles(LoadLinkedStyles(runBot));

                this._currentStyleSheet.PageClasses.AddStyles(LoadPageStyles());
            }
        }

        /// <summary>
        /// Resolves a CssStyle for a list of class strings plus optional inline styles. Each name
        /// is added to one CssSelector. The StyleBuilder text is registered with the sheet's
        /// InlineClasses, and the class name that returns is added as well. The sheet's
        /// GetStyleObject then produces the style for that selector. Returns null when style export
        /// is off or no sheet exists, which each ApplyStyle overload treats as nothing to apply.
        /// </summary>
        private CssStyle GetCssStyle(StyleBuilder inlineStyles, params string[] classNames)
        {
            if (!this.EnableStylesExport)
            {
                return null;
            }
            if (this._currentStyleSheet == null)
            {
                return null;
            }

            CssSelector selector = new CssSelector();

            foreach (string className in classNames)
            {
                selector.AddClasses(className);
            }
            // Most callers pass a fresh, empty StyleBuilder; passing null skips the inline
            // registration entirely.
            if (inlineStyles != null)
            {
                selector.AddClasses(this._currentStyleSheet.InlineClasses.AddStyle(inlineStyles.ToString()));
            }
            return this._currentStyleSheet.GetStyleObject(selector);
        }

        /// <summary>
        /// Maps CSS text-align to Word paragraph alignment. A null style, or any value other than
        /// left, right, center and justify, gives Left.
        /// </summary>
        private ParagraphAlignment GetAlignmentFromStyle(CssStyle style)
        {
            if (style == null)
            {
                return ParagraphAlignment.Left;
            }

            switch (style.TextAlign)
            {
                case Documents.Reports.TextAlign.Left:
                    return ParagraphAlignment.Left;
                case Documents.Reports.TextAlign.Right:
                    return ParagraphAlignment.Right;
                case Documents.Reports.TextAlign.Center:
                    return ParagraphAlignment.Center;
                case Documents.Reports.TextAlign.Justify:
                    return ParagraphAlignment.Justified;
                default:
                    return ParagraphAlignment.Left;
            }
        }

        /// <summary>
        /// Copies border width and color, applies the border to all four sides, and maps CSS border
        /// styles onto the smaller Word set. Groove becomes Double, Outset and Ridge become Solid,
        /// and NotSet or any unmatched value is also Solid. The style must not be null; both
        /// callers check that before calling.
        /// </summary>
        private void ApplyBorders(CssStyle style, TableBorderProperties bp)
        {
            bp.Width = (float)style.Border.Width.Value;
            bp.Color = style.Border.Color;
            bp.Sides = TableBorderSides.All;

            switch (style.Border.Style)
            {
                case Documents.Reports.BorderStyle.Dashed:
                    bp.Style = TableBorderStyle.Dashed;
                    break;
                case Documents.Reports.BorderStyle.Dotted:
                    bp.Style = TableBorderStyle.Dotted;
                    break;
                case Documents.Reports.BorderStyle.Double:
                case Documents.Reports.BorderStyle.Groove:
                    bp.Style = TableBorderStyle.Double;
                    break;
                case Documents.Reports.BorderStyle.Inset:
                    bp.Style = TableBorderStyle.Inset;
                    break;
                case Documents.Reports.BorderStyle.None:
                    bp.Style = TableBorderStyle.None;
                    break;
                case Documents.Reports.BorderStyle.Outset:
                case Documents.Reports.BorderStyle.Ridge:
                    bp.Style = TableBorderStyle.Solid;
                    break;
                case Documents.Reports.BorderStyle.Solid:
                    bp.Style = TableBorderStyle.Solid;
                    break;
                case Documents.Reports.BorderStyle.NotSet:
                default:
                    bp.Style = TableBorderStyle.Solid;
                    break;
            }
        }

        /// <summary>
        /// Builds a Word Padding from the CSS padding in left, top, right, bottom order. The raw
        /// Unit numbers are passed without converting between unit types, so 5px and 5pt both
        /// become 5.
        /// </summary>
        private Padding GetCellMarginsFromStyle(CssStyle style)
        {
            return new Padding((float)(style.Padding.Left.Value),
                               (float)(style.Padding.Top.Value),
                               (float)(style.Padding.Right.Value),
                               (float)(style.Padding.Bottom.Value));
        }

        /// <summary>
        /// Applies alignment, borders and cell margins to a whole table and sets its width. An
        /// empty CSS width switches the layout to AutoFit. A percentage such as 80% sets
        /// PreferredWidthAsPercentage to 80, and any other unit sets PreferredWidth to the bare
        /// number.
        /// </summary>
        private void ApplyStyle(Table table, CssStyle style)
        {
            if (style == null)
            {
                return;
            }

            table.Properties.Alignment = GetAlignmentFromStyle(style);
            this.ApplyBorders(style, table.Properties.BorderProperties);
            
            table.Properties.CellMargins = GetCellMarginsFromStyle(style);
            
            if (style.Width.IsEmpty)
            {
                table.Properties.Layout = TableLayout.AutoFit;
            }
            else
            {
                if (style.Width.Type == System.Web.UI.WebControls.UnitType.Percentage)
                {
                    table.Properties.PreferredWidthAsPercentage = (float)style.Width.Value;
                }
                else
                {
                    table.Properties.PreferredWidth = (float)style.Width.Value;
                }
            }
        }

        /// <summary>
        /// Maps CSS padding onto paragraph layout: left and right padding become indents, and top
        /// and bottom padding become spacing before and after. A side whose padding is empty leaves
        /// the paragraph's default in place.
        /// </summary>
        private void ApplyStyle(Paragraph paragraph, CssStyle style)
        {
            if (style == null)
            {
                return;
            }

            paragraph.Properties.Alignment = this.GetAlignmentFromStyle(style);
            if (!style.Padding.Left.IsEmpty)
            {
                paragraph.Properties.LeftIndent = (float)style.Padding.Left.Value;
            }
            if (!style.Padding.Right.IsEmpty)
            {
                paragraph.Properties.RightIndent = (float)style.Padding.Right.Value;
            }
            if (!style.Padding.Top.IsEmpty)
            {
                paragraph.Properties.SpacingBefore = (float)style.Padding.Top.Value;
            }
            if (!style.Padding.Bottom.IsEmpty)
            {
                paragraph.Properties.SpacingAfter = (float)style.Padding.Bottom.Value;
            }
        }

        /// <summary>
        /// Family name and color are copied only when the CSS sets them, so otherwise the font
        /// keeps the document defaults. Bold and Italic are assigned on each call, so a non-bold
        /// style writes false. Bold is true when the CSS font is bold or its style is Oblique;
        /// Italic is true when it is italic or its style is Italic. Underline is set only for
        /// underline decoration, and the size comes from GetFontSize in the document's unit.
        /// </summary>
        private void ApplyStyle(Font font, CssStyle cssStyle)
        {
            if (cssStyle == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(cssStyle.Font.FamilyName))
            {
                font.Name = cssStyle.Font.FamilyName;
            }
            if (!cssStyle.Color.IsEmpty)
            {
                font.ForeColor = cssStyle.Color;
            }
            font.Bold = cssStyle.Font.IsBold || cssStyle.Font.Style == Documents.Reports.FontStyle.Oblique;
            font.Italic = cssStyle.Font.IsItalic || cssStyle.Font.Style == Documents.Reports.FontStyle.Italic;
            if (cssStyle.TextDecoration == Documents.Reports.TextDecoration.Underline)
            {
                font.Underline = Underline.Single;
            }
            font.Size = GetFontSize(cssStyle);

            if (cssStyle.TextDecoration == Documents.Reports.TextDecoration.Underline)
            {
                font.Underline = Underline.Single;
            }
        }

        private float GetFontSize(CssStyle cssStyle)
        {
            // The raw number is the starting point and remains the result when the document unit
            // is none of point, centimeter, inch or twips. Example: a 10pt font in a twips
            // document goes through ToTwips to PointsToTwips(10). This method reads this.document
            // directly, so it may only run while an export has set that field.
            float fontSize = (float)cssStyle.Font.SizeUnit.Value;

            if (this.document.Unit == UnitOfMeasurement.Point)
            {
                fontSize = ToPoints(cssStyle.Font);
            }
            else if (this.document.Unit == UnitOfMeasurement.Centimeter)
            {
                fontSize = ToCentimeters(cssStyle.Font);
            }
            else if (this.document.Unit == UnitOfMeasurement.Inch)
            {
                fontSize = ToInches(cssStyle.Font);
            }
            else if (this.document.Unit == UnitOfMeasurement.Twips)
            {
                fontSize = ToTwips(cssStyle.Font);
            }

            return fontSize;
        }

        /// <summary>
        /// Produces the number the unit converters start from. CSS keyword sizes map to fixed
        /// values: xx-small 7, x-small 8, small 10, medium 12, large 14, x-large 17, xx-large 24.
        /// Otherwise the number held in SizeUnit is used, and with neither the result is 0.
        /// </summary>
        private float GetFontValue(CssFont font)
        {
            if (font.Size is FontSize)
            {
                switch ((FontSize)font.Size)
                {
                    case FontSize.XX_Small:
                        return 7;
                    case FontSize.X_Small:
                        return 8;
                    case FontSize.Small:
                        return 10;
                    case FontSize.Medium:
                        return 12;
                    case FontSize.Large:
                        return 14;
                    case FontSize.X_Large:
                        return 17;
                    case FontSize.XX_Large:
                        return 24;
                    default:
                        break;
                }
            }

            if (font.SizeUnit != Unit.Empty)
            {
                return (float)font.SizeUnit.Value;
            }

            return 0;
        }

        /// <summary>
        /// Converts to points according to SizeUnit's type. Centimeters and inches are first turned
        /// into millimeters (times 10 and 25.4) for MillimetersToPoints. Em and pica are multiplied
        /// by 12, and pixels go through PixelsToPoints. Ex, percentage and point values pass
        /// through unchanged, and any other unit type yields 0. Example: 1.5em gives 18.
        /// </summary>
        private float ToPoints(CssFont font)
        {
            float result = GetFontValue(font);

            if (font.SizeUnit.Type == UnitType.Cm)
            {
                return Utils.Converter.MillimetersToPoints(result * 10); 
            }
            else if (font.SizeUnit.Type == UnitType.Em)
            {
                return result * 12;
            }
            else if (font.SizeUnit.Type == UnitType.Ex)
            {
                return result;
            }
            else if (font.SizeUnit.Type == UnitType.Inch)
            {
                return Utils.Converter.MillimetersToPoints(result * 25.4f); 
            }
            else if (font.SizeUnit.Type == UnitType.Mm)
            {
                return Utils.Converter.MillimetersToPoints(result);
            }
            else if (font.SizeUnit.Type == UnitType.Percentage)
            {
                return result;
            }
            else if(font.SizeUnit.Type == UnitType.Pica)
            {
                return result * 12;
            }
            else if (font.SizeUnit.Type == UnitType.Pixel)
            {
                return Utils.Converter.PixelsToPoints(result);
            }
            else if (font.SizeUnit.Type == UnitType.Point)
            {
                return result;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Centimeter version of the same table. Millimeters are divided by 10 and inches
        /// multiplied by 2.54. Points and pixels go through millimeters and are then divided by 10,
        /// while em and pica use fixed factors. Centimeter, ex and percentage values pass through,
        /// and other types give 0. Example: 0.5in becomes 1.27.
        /// </summary>
        private float ToCentimeters(CssFont font)
        {
            float result = GetFontValue(font);

            if (font.SizeUnit.Type == UnitType.Cm)
            {
                return result;
            }
            else if (font.SizeUnit.Type == UnitType.Em)
            {
                return result * 0.42175177f; 
            }
            else if (font.SizeUnit.Type == UnitType.Ex)
            {
                return result;
            }
            else if (font.SizeUnit.Type == UnitType.Inch)
            {
                return result * 2.54f; 
            }
            else if (font.SizeUnit.Type == UnitType.Mm)
            {
                return result / 10;
            }
            else if (font.SizeUnit.Type == UnitType.Percentage)
            {
                return result;
            }
            else if (font.SizeUnit.Type == UnitType.Pica)
            {
                return result * 0.42333335f; 
            }
            else if (font.SizeUnit.Type == UnitType.Pixel)
            {
                return Utils.Converter.PointsToMillimeters(Utils.Converter.PixelsToPoints(result)) / 10; 
            }
            else if (font.SizeUnit.Type == UnitType.Point)
            {
                return Utils.Converter.PointsToMillimeters(result) / 10; 
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Inch version. Example: 2.54cm times 0.39370078 gives about 1.0, and 6 picas times
        /// 0.16666667 also give about 1.0. Points and pixels go through millimeters first. Inch, ex
        /// and percentage values pass through, and unknown types give 0.
        /// </summary>
        private float ToInches(CssFont font)
        {
            float result = GetFontValue(font);

            if (font.SizeUnit.Type == UnitType.Cm)
            {
                return result * 0.39370078f;
            }
            else if (font.SizeUnit.Type == UnitType.Em)
            {
                return result * 0.42175177f * 0.39370078f; //FontNetSize * 0.42175177 * 0.39370078
            }
            else if (font.SizeUnit.Type == UnitType.Ex)
            {
                return result;
            }
            else if (font.SizeUnit.Type == UnitType.Inch)
            {
                return result;
            }
            else if (font.SizeUnit.Type == UnitType.Mm)
            {
                return result * 0.03937008f;
            }
            else if (font.SizeUnit.Type == UnitType.Percentage)
            {
                return result;
            }
            else if (font.SizeUnit.Type == UnitType.Pica)
            {
                return result * 0.16666667f;
            }
            else if (font.SizeUnit.Type == UnitType.Pixel)
            {
                return Utils.Converter.PointsToMillimeters(Utils.Converter.PixelsToPoints(result)) * 0.03937008f;
            }
            else if (font.SizeUnit.Type == UnitType.Point)
            {
                return Utils.Converter.PointsToMillimeters(result) *  0.03937008f;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Twips version. Each length unit is first brought to points the same way as in ToPoints:
        /// centimeters and inches via millimeters, em and pica times 12, pixels via PixelsToPoints.
        /// The result is then passed to PointsToTwips. Ex and percentage values are returned
        /// unconverted, and unknown types give 0.
        /// </summary>
        private float ToTwips(CssFont font)
        {
            float result = GetFontValue(font);

            if (font.SizeUnit.Type == UnitType.Cm)
            {
                return Utils.Converter.PointsToTwips(Utils.Converter.MillimetersToPoints(result * 10));
            }
            else if (font.SizeUnit.Type == UnitType.Em)
            {
                return Utils.Converter.PointsToTwips(result * 12);
            }
            else if (font.SizeUnit.Type == UnitType.Ex)
            {
                return result;
            }
            else if (font.SizeUnit.Type == UnitType.Inch)
            {
                return Utils.Converter.PointsToTwips(Utils.Converter.MillimetersToPoints(result * 25.4f));
            }
            else if (font.SizeUnit.Type == UnitType.Mm)
            {
                return Utils.Converter.PointsToTwips(Utils.Converter.MillimetersToPoints(result));
            }
            else if (font.SizeUnit.Type == UnitType.Percentage)
            {
                return result;
            }
            else if (font.SizeUnit.Type == UnitType.Pica)
            {
                return Utils.Converter.PointsToTwips(result * 12);
            }
            else if (font.SizeUnit.Type == UnitType.Pixel)
            {
                return Utils.Converter.PointsToTwips(Utils.Converter.PixelsToPoints(result));
            }
            else if (font.SizeUnit.Type == UnitType.Point)
            {
                return Utils.Converter.PointsToTwips(result);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Marks the row as a header row when asked and copies an explicit CSS height as a bare
        /// number. Because of the early return, neither happens when no style was resolved, for
        /// example with EnableStylesExport off.
        /// </summary>
        private void ApplyStyle(TableRow row, CssStyle style, bool isHeader)
        {
            if (style == null)
            {
                return;
            }

            row.Properties.IsHeaderRow = isHeader;
            if (!style.Height.IsEmpty)
            {
                row.Properties.Height = (float)style.Height.Value;
            }
        }

        /// <summary>
        /// Copies the resolved CSS onto a Word cell. The background is set only when it is
        /// non-empty and not white, so white leaves the cell's default. Borders and padding-based
        /// margins follow, then vertical alignment, where middle becomes Center and unmatched
        /// values become Default. Last, the width is set as a percentage or as a bare number
        /// depending on the CSS unit.
        /// </summary>
        private void ApplyStyle(TableCell cell, CssStyle style)
        {
            if (style == null)
            {
                return;
            }
            if (style.Background.Color != Color.Empty && style.Background.Color.ToArgb() != Color.White.ToArgb())
            {
                cell.Properties.BackColor = style.Background.Color;
            }

            cell.Properties.BorderProperties.Width = (float)style.Border.Width.Value;
            cell.Properties.BorderProperties.Color = style.Border.Color;
            cell.Properties.Margins = this.GetCellMarginsFromStyle(style);
            this.ApplyBorders(style, cell.Properties.BorderProperties);
            switch (style.VerticalAlign)
            { 
                case Documents.Reports.VerticalAlign.Middle:
                    cell.Properties.VerticalAlignment = TableCellVerticalAlignment.Center;
                    break;

                case Documents.Reports.VerticalAlign.Bottom:
                    cell.Properties.VerticalAlignment = TableCellVerticalAlignment.Bottom;
                    break;

                case Documents.Reports.VerticalAlign.Top:
                    cell.Properties.VerticalAlignment = TableCellVerticalAlignment.Top;
                    break;

                default:
                    cell.Properties.VerticalAlignment = TableCellVerticalAlignment.Default;
                    break;
            }

            if (!style.Width.IsEmpty)
            {
                if (style.Width.Type == UnitType.Percentage)
                {
                    cell.Properties.PreferredWidthAsPercentage = (float)style.Width.Value;
                }
                else
                {
                    cell.Properties.PreferredWidth = (float)style.Width.Value;
                }
            }
        }

        /// <summary>
        /// Finds a file for a relative image path. First it maps the name through the current Page
        /// and returns the full path if that file exists. Then it tries each linked stylesheet
        /// location in order. An http location is joined with "/" and returned at once without any
        /// existence check. A local folder is joined with a backslash and returned only when the
        /// file is there. Returns null when nothing matches.
        /// </summary>
        private string ResolvePath(string filename)
        {
            if (HttpContext.Current != null && (Page)HttpContext.Current.CurrentHandler != null)
            {
                string path = null;
                try
                {
                    path = ((Page)HttpContext.Current.CurrentHandler).MapPath(filename);
                }
                catch (HttpException)
                {}
                
                // An HttpException from MapPath leaves path null. File.Exists returns false for
                // null, so the search falls through to the stylesheet locations.
                if (File.Exists(path))
                {
                    return new FileInfo(path).FullName;
                }
            }

            // Reading LinkedClasses needs _currentStyleSheet. When it is null this throws, and the
            // caller in InitStyles absorbs that with its catch-all.
            foreach (string path in this._currentStyleSheet.LinkedClasses.StylesheetPath)
            {

                if (path.StartsWith("http"))
                {//http
                    return path + "/" + filename;
                }//http
                else
                {//file system
                    string file_path = path + "\\" + filename;


                    if (File.Exists(file_path))
                    {//file exists
                        return new FileInfo(file_path).FullName;
                    }//file exists
                }//file system
            }

            return null;
        }

        private void OnAfterExport()
        {
            // Outside Generate mode the document has already been saved and downloaded, so
            // dropping it makes the next export start on a fresh Document. In Generate mode it is
            // kept so the caller can read Document afterwards.
            if (this.ExportMode != ExportMode.Generate)
            {
                document = null;
            }
        }

        private void SetDocumentProperties()
        {
            // Page size, orientation and margins go onto the final section only, copied from the
            // current property values or their Letter, Portrait and Narrow fallbacks. Only the
            // overloads that export into this.Document call this, so a caller-supplied document
            // keeps its own page setup.
            var finalSection = this.Document.FinalSection;
            finalSection.Properties.PageSize = new SizeF(this.TargetPaperSize.Width, this.TargetPaperSize.Height);
            finalSection.Properties.PageOrientation = this.TargetPaperOrientation;
            finalSection.Properties.PageMargins = new Padding(this.Margins.Left, this.Margins.Top, this.Margins.Right, this.Margins.Bottom);
        }

        #endregion // Private methods

        #region Public methods

        /// <summary>
        /// Exports a specified grid.
        /// </summary>
        /// <param name="grid">WebDataGrid instance.</param>
        /// <param name="document">Document for export.</param>
        public void Export(WebDataGrid grid, Document document)
        {
            // A null grid returns before the Exporting event, so no event fires and no state
            // changes.
            if (grid == null)
            {
                return;
            }

            // The caller's document replaces any current one; a null argument makes the Document
            // getter create a fresh one on first use.
            this.document = document;

            // The stream only receives the saved document for the download; in Generate mode it
            // stays empty.
            using (MemoryStream stream = new MemoryStream())
            {
                WordExportingEventArgs ex = new WordExportingEventArgs(this.Document);
                // Handlers see the target document before any content is added and can cancel. A
                // cancelled export returns without calling OnAfterExport, so the document field is
                // kept.
                OnExporting(ex);

                if (ex.Cancel)
                {
                    return;
                }

                // The sheet has to exist before ExportGrid calls GetCssStyle. Without
                // EnableStylesExport it stays null and the grid is exported unstyled.
                InitStyleSheet(grid.RunBot);

                // Example: for a class string "igg_Main myTheme extra" the loop stops at
                // "myTheme". When every class starts with "igg", controlStyle keeps its earlier
                // value.
                tableStyle = grid.RunBot.StyleBot.GetStyleClassString(0, grid.ControlStyle.CssClass);
                foreach (string style in tableStyle.Split(' '))
                {
                    if (!style.StartsWith("igg"))
                    {// control style is a style that should not start with igg (e.g ig_winVista, UltraHierarchicalGridControl)
                        controlStyle = style;
                        break;
                    }
                }

                this.ExportGrid(grid);

                // Cleared so the next export builds a sheet from that grid's own RunBot rather
                // than reusing this one.
                this._currentStyleSheet = null;

                OnExported(new WordExportedEventArgs(this.Document));

                // In Generate mode the filled Document is left for the caller. Otherwise it is
                // serialized into the in-memory stream and its bytes are passed to
                // DownloadDocument.
                if (this.ExportMode != ExportMode.Generate)
                {
                    //New stream is used to avoid extra data in output.
                    this.Document.Save(stream);
                    DownloadDocument(stream.ToArray());
                }
            }

            OnAfterExport();
        }

        /// <summary>
        /// Exports a grid.
        /// </summary>
        /// <param name="grid">WebDataGrid instance.</param>
        public override void Export(WebDataGrid grid)
        {
            if (grid == null)
            {
                return;
            }

            // Writes the page settings into this.Document before delegating. The two-argument
            // overload leaves a caller's document untouched, but this one overwrites its page
            // setup.
            this.SetDocumentProperties();

            Export(grid, this.Document);
        }

        /// <summary>
        /// Exports a specified grid.
        /// </summary>
        /// <param name="grid">WebHierarchicalDataGrid instance.</param>
        /// <param name="document">Document for export.</param>
        public void Export(WebHierarchicalDataGrid grid, Document document)
        {
            if (grid == null)
            {
                return;
            }

            this.document = document;

            using (MemoryStream stream = new MemoryStream())
            {
                WordExportingEventArgs ex = new WordExportingEventArgs(this.Document);
                OnExporting(ex);
                if (ex.Cancel)
                {
                    return;
                }

                // Here the sheet is built from the hierarchical grid's own RunBot; the multi-grid
                // overload uses GridView.RunBot for the same grid type.
                InitStyleSheet(grid.RunBot);

                tableStyle = grid.RunBot.StyleBot.GetStyleClassString(0, grid.ControlStyle.CssClass);
                foreach (string style in tableStyle.Split(' '))
                {
                    if (!style.StartsWith("igg"))
                    {// control style is a style that should not start with igg (e.g ig_winVista, UltraHierarchicalGridControl)
                        controlStyle = style;
                        break;
                    }
                }

                this.ExportGrid(grid);

                this._currentStyleSheet = null;

                OnExported(new WordExportedEventArgs(this.Document));

                if (this.ExportMode != ExportMode.Generate)
                {
                    //New stream is used to avoid extra data in output.
                    this.Document.Save(stream);
                    DownloadDocument(stream.ToArray());
                }
            }

            OnAfterExport();
        }

        /// <summary>
        /// Exports a grid.
        /// </summary>
        /// <param name="grid">WebHierarchicalDataGrid instance.</param>
        public override void Export(WebHierarchicalDataGrid grid)
        {
            if (grid == null)
            {
                return;
            }

            // Same as the WebDataGrid overload: page settings go into this.Document first.
            this.SetDocumentProperties();

            Export(grid, this.Document);
        }

        /// <summary>
        /// Exports specified grids to the specified document.
        /// </summary>
        /// <param name="document">Exported document.</param>
        /// <param name="grids">Exported grids.</param>
        public void Export(Document document, params WebControl[] grids)
        {
            // A null or empty array returns before any event is raised.
            if (grids == null || grids.Length == 0)
            {
                return;
            }

            this.document = document;

            WordExportingEventArgs ex = new WordExportingEventArgs(this.Document);
            // Exporting is raised once for the whole batch, before any grid is processed.
            // Exported, saving and the download also happen once, after the last grid.
            OnExporting(ex);
            if (ex.Cancel)
            {
                return;
            }

            //New stream is used to avoid extra data in output.
            using (MemoryStream stream = new MemoryStream())
            {
                // Grids are written in array order into the same document, each as its own table.
                foreach (WebControl grid in grids)
                {
                    if (grid as WebDataGrid != null)
                    {
                        WebDataGrid dataGrid = grid as WebDataGrid;
                        // Each WebDataGrid gets a style sheet built from its own RunBot. Its table
                        // is followed by an empty paragraph holding a line break, so the next
                        // grid's table does not directly follow this one.
                        this.InitStyleSheet(dataGrid.RunBot);
                        ExportGrid(dataGrid);
                        this.Document.ContentBlocks.AddParagraph().ContentRuns.AddNewLine();
                    }
                    else if (grid is WebHierarchicalDataGrid)
                    {
                        WebHierarchicalDataGrid _grid = grid as WebHierarchicalDataGrid;
                        // The hierarchical grid's sheet comes from its GridView's RunBot.
                        this.InitStyleSheet(_grid.GridView.RunBot);
                        ExportGrid(_grid);
                        this.Document.ContentBlocks.AddParagraph().ContentRuns.AddNewLine();
                    }
                    else
                    {
                        // Controls that are neither grid type are skipped without adding anything.
                        // The sheet reset below is bypassed for them, but no sheet was built in
                        // that case.
                        continue;
                    }

                    // Reset after each grid so the next one gets a sheet from its own RunBot.
                    this._currentStyleSheet = null;
                }

                OnExported(new WordExportedEventArgs(this.Document));

                if (this.ExportMode != ExportMode.Generate)
                {
                    //New stream is used to avoid extra data in output.
                    this.Document.Save(stream);
                    DownloadDocument(stream.ToArray());
                }
            }

            OnAfterExport();
        }

        /// <summary>
        /// Exports specified grid controls to current Word document.
        /// </summary>
        /// <param name="grids">Exported grids.</param>
        public override void Export(params WebControl[] grids)
        {
            if (grids == null || grids.Length == 0)
            {
                return;
            }

            // Like Export(grid), writes the page settings into this.Document before exporting.
            this.SetDocumentProperties();

            Export(this.Document, grids);
        }

        #endregion // Public methods

		#region Private methods

        /// <summary>
        /// Builds a paragraph with a single text run. The style's alignment and padding go on the
        /// paragraph, and its font settings go on a new document font. A null style leaves both at
        /// their defaults.
        /// </summary>
        private Paragraph CreateTextParagraph(string text, CssStyle cssStyle)
        {
            Paragraph paragraph = new Paragraph(this.Document);

            this.ApplyStyle(paragraph, cssStyle);

            Font font = this.Document.CreateFont();
            this.ApplyStyle(font, cssStyle);
            // Copying the name into NameHighAnsi keeps high-ANSI characters in the same family. An
            // empty name leaves both names unset.
            if (!string.IsNullOrEmpty(font.Name))
            {
                font.NameHighAnsi = font.Name;
            }

            paragraph.ContentRuns.AddTextRun(text, font);

            return paragraph;
        }

        /// <summary>
        /// Wraps an image as an inline picture in a paragraph of its own. It is used for template
        /// images and expander icons.
        /// </summary>
        private Paragraph CreateImageParagraph(Image img, CssStyle cssStyle)
        {
            Paragraph paragraph = new Paragraph(this.Document);

            InlinePicture pic = this.Document.CreateInlinePicture(img);

            paragraph.ContentRuns.AddInlinePicture(pic);

            return paragraph;
        }

        /// <summary>
        /// Appends a row-selector cell styled by the given class string, with width
        /// RowSelectorColumnWidth. Only a real record with RowNumbering enabled gets a number.
        /// Header, footer and summary rows pass null and get an empty cell, which keeps the columns
        /// aligned.
        /// </summary>
        private void ExportRowSelector(TableRow tableRow, GridRecord row, bool isHeaderRow, string style, Behaviors behaviors)
        {
            StyleBuilder rowSelectorBuilder = new StyleBuilder();

            CssStyle rowSelectorStyle = this.GetCssStyle(rowSelectorBuilder, style);
            TableCell rowSelectorCell = new TableCell(this.Document);
            this.ApplyStyle(rowSelectorCell, rowSelectorStyle);
            rowSelectorCell.Properties.PreferredWidthAsPercentage = RowSelectorColumnWidth;
            tableRow.Cells.Add(rowSelectorCell);


            if (row != null && behaviors != null && behaviors.RowSelectors != null && behaviors.RowSelectors.RowNumbering)
            {
                int startIndex = 0;
                // With paging on, numbering continues across pages. Example: RenderIndex 4 on
                // PageIndex 2 with PageSize 20 gives 4 + 1 + 40 = 45.
                if (behaviors.Paging != null && behaviors.Paging.Enabled)
                {
                    startIndex = behaviors.Paging.PageIndex * behaviors.Paging.PageSize;
                }

                Paragraph paragraph = this.CreateTextParagraph((row.RenderIndex + 1 + startIndex).ToString(), rowSelectorStyle);
                rowSelectorCell.ContentBlocks.Add(paragraph);
            }
        }

        /// <summary>
        /// Reads the flat grid's class strings from its StyleBot by numeric slot or name. The
        /// grid's ItemCssClass and AltItemCssClass are passed along with the item and alternate
        /// slots. groupMergeClass, headerRowSelectorStyle and the group-row classes are not
        /// assigned here.
        /// </summary>
        private void InitStyles(WebDataGrid grid)
        {
            this.footerAreaClass = grid.RunBot.StyleBot.GetStyleClassString(3);
            this.footerCaptionClass = grid.RunBot.StyleBot.GetStyleClassString(4);
            this.rowSelectorStyle = grid.RunBot.StyleBot.GetStyleClassString("RowSelector");
            this.expansionStyle = grid.RunBot.StyleBot.GetStyleClassString("ExpansionColumn");
            this.headerCellClass = grid.RunBot.StyleBot.GetStyleClassString(2);
            this.headerRowClass = grid.RunBot.StyleBot.GetStyleClassString(1);
            this.itemClass = grid.RunBot.StyleBot.GetStyleClassString(5, grid.ItemCssClass);
            this.altClass = grid.RunBot.StyleBot.GetStyleClassString(6, grid.AltItemCssClass);
            this.groupIndentCellStyle = grid.RunBot.StyleBot.GetStyleClassString("GroupIndentCell");

            // sortMergeClass joins two classes resolved by the sorting behavior and is used by
            // ExportCell for cells merged by sorting. Without a sorting behavior it is empty.
            if (grid.Behaviors != null && grid.Behaviors.Sorting != null)
            {
                this.sortMergeClass = grid.Behaviors.Sorting.ResolveCssClass("", 2) + " " +
                                       grid.Behaviors.Sorting.ResolveCssClass("", 0);
            }
            else
            {
                this.sortMergeClass = "";
            }
        }

        /// <summary>
        /// Same reading for the hierarchical grid, taken from its GridView's StyleBot. The group
        /// indent, group header and grouped-row classes come from the grid's own StyleBot and only
        /// when the GridView has grouped rows. This overload also loads the expand and collapse
        /// images used by ExportRow.
        /// </summary>
        private void InitStyles(WebHierarchicalDataGrid grid)
        {
            this.headerCellClass = grid.GridView.RunBot.StyleBot.GetStyleClassString(2);
            this.headerRowClass = grid.GridView.RunBot.StyleBot.GetStyleClassString(1);
            this.itemClass = grid.GridView.RunBot.StyleBot.GetStyleClassString(5, grid.ItemCssClass);
            this.altClass = grid.GridView.RunBot.StyleBot.GetStyleClassString(6, grid.AltItemCssClass);
            this.rowSelectorStyle = grid.GridView.RunBot.StyleBot.GetStyleClassString("RowSelector");
            this.expansionStyle = grid.GridView.RunBot.StyleBot.GetStyleClassString("ExpansionColumn");
            this.footerAreaClass = grid.GridView.RunBot.StyleBot.GetStyleClassString(3);
            this.footerCaptionClass = grid.GridView.RunBot.StyleBot.GetStyleClassString(4);
            this.headerRowSelectorStyle = grid.GridView.RunBot.StyleBot.GetStyleClassString("HeaderRowSelector");

            if (grid.GridView.HasGroupedRows)
            {
                this.groupIndentCellStyle = grid.RunBot.StyleBot.GetStyleClassString("GroupIndentCell");
                this.groupIndentHeaderCellStyle = grid.RunBot.StyleBot.GetStyleClassString("GroupIndentHeaderCell");
                this.groupRowStyle = grid.RunBot.StyleBot.GetStyleClassString("GroupedRow");
            }

            if (grid.GridView.Behaviors != null && grid.GridView.Behaviors.Sorting != null)
            {
                this.sortMergeClass = grid.GridView.Behaviors.Sorting.ResolveCssClass("", 2) + " " +
                                       grid.GridView.Behaviors.Sorting.ResolveCssClass("", 0);
            }
            else
            {
                this.sortMergeClass = "";
            }

            // groupMergeClass joins two further slots; ExportCell uses it for cells whose merging
            // comes from grouping.
            this.groupMergeClass = grid.RunBot.StyleBot.GetStyleClassString(22) + " " +
                                    grid.RunBot.StyleBot.GetStyleClassString(21);
            // Each image path comes from the button's ImageUrl or a default under "images/",
            // located by ResolvePath. An http location is downloaded with WebClient and decoded
            // into a Bitmap, and anything else is read from disk. Any failure, a null path
            // included, is swallowed. The remaining loads are then skipped, and the image fields
            // keep their previous values.
            try
            {
                string expand = this.ResolvePath(GetImageButtonName(grid.ExpandButton));
                string collapse = this.ResolvePath(GetImageButtonName(grid.CollapseButton));

                if (expand.StartsWith("http"))
                {
                    using (WebClient wc = new WebClient())
                    {
                        this.expandImg = new Bitmap(wc.OpenRead(expand));

                    }
                }
                else
                {
                    this.expandImg = Image.FromFile(expand);

                }

                if (collapse.StartsWith("http"))
                {
                    using (WebClient wc = new WebClient())
                    {
                        this.collapseImg = new Bitmap(wc.OpenRead(collapse));

                    }
                }
                else
                {
                    this.collapseImg = Image.FromFile(collapse);

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Searches rendered template HTML for an img tag. If its src maps to a readable file on
        /// the server, it returns that image and empties the text, so the caller exports a picture
        /// instead of markup. The greedy ".*" means that on a line with several tags, the last src
        /// after the first "&lt;img" wins. The last group is the single capture group.
        /// </summary>
        private Image TryExportImage(ref string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                Match m = Regex.Match(text, "<img.*src=\"([^\"]+?)\"");
                if (m.Length > 0 && m.Groups.Count > 0)
                {
                    string srcValue = m.Groups[m.Groups.Count - 1].Value;
                    if (!string.IsNullOrEmpty(srcValue))
                    {
                        try
                        {
                            // Any failure is swallowed and leaves text untouched, so the HTML is
                            // exported as plain text instead. Examples are a src that
                            // Server.MapPath rejects or a file Image.FromFile cannot decode.
                            Image img = Image.FromFile(HttpContext.Current.Server.MapPath(srcValue));
                            text = string.Empty;
                            return img;
                        }
                        catch (Exception)
                        {
                        }

                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Counts the Word table columns needed: one per field that is neither Hidden nor
        /// HiddenByParent, plus one for the row selector. Example: five fields, one of them hidden,
        /// with row selectors on give 4 + 1 = 5.
        /// </summary>
        private int GetColumnCount(FieldCollection fields, bool useRowSelector)
        {
            int columnCount = 0;
            if (useRowSelector)
            {
                columnCount++;
            }
            foreach (ControlDataField field in fields)
            {
                if (!field.Hidden && !field.HiddenByParent)
                {
                    columnCount++;
                }
            }

            return columnCount;
        }

        /// <summary>
        /// True as soon as any row is an empty parent or has at least one row island, meaning the
        /// container needs an expander column.
        /// </summary>
        private bool ShouldShowExpanders(ContainerGrid container)
        {
            foreach (ContainerGridRecord row in container.Rows)
            {
                if (row.IsEmptyParent || (row.HasRowIslands && row.RowIslands.Count > 0))
                {
                    return true;
                }
            }

            return false;
        }

        #region Flat grid export

        /// <summary>
        /// Export specified grid to a Word table.
        /// </summary>
        /// <param name="grid">Grid to export.</param>
        protected void ExportGrid(WebDataGrid grid)
        {
            // Class strings have to be read before any header, row or footer method builds a
            // selector from them.
            this.InitStyles(grid);

            
            bool virtualPaging = false;
            bool virtualScrolling = false;
            VirtualScrolling virtualScroller = grid.Behaviors.GetBehavior<VirtualScrolling>();
            Paging virtualPager = grid.Behaviors.GetBehavior<Paging>();
            // RebindToAllData receives the virtual scrolling and paging behaviors and two by-ref
            // flags. The same four values go to RestoreBinding at the end to undo the rebinding.
            RebindToAllData(grid, ref virtualScrolling, ref virtualPaging, virtualScroller, virtualPager);

            // Row selectors are exported only when the behavior exists and is enabled. This field
            // also drives the selector cell in ExportSummaries.
            showRowSelector = grid.Behaviors != null && grid.Behaviors.RowSelectors != null && grid.Behaviors.RowSelectors.Enabled;

            // With no fields yet, binding is forced so the column count and the cells below have
            // fields to read.
            if (grid.Fields.Count == 0)
            {
                grid.EnsureDataBoundInternal();
            }

            Table table = new Table(this.Document);
            table.Properties.PreferredWidthAsPercentage = 100;

            
            // The table is added to the document right away and filled row by row afterwards.
            this.Document.ContentBlocks.Add(table);

            // The column count has to match the cells that each header, data, footer and summary
            // row adds.
            var columnCount = this.GetColumnCount(grid.Fields, showRowSelector);
            for (int i = 0; i < columnCount; i++)
            {
                table.Columns.Add();
            }

            // Header, data rows, footer and summary rows are appended to the same table in that
            // order.
            if (grid.ShowHeader)
            {
                ExportHeader(table, grid);
            }

            this.ExportFlatRows(table, grid);

            if (grid.ShowFooter)
            {
                ExportFooter(table, grid);
            }

            // Summary rows are added only when the SummaryRow behavior exists and is enabled. The
            // flat grid has no group or expander column, hence both flags are false.
            SummaryRow footerBehavior = grid.Behaviors.GetBehavior<SummaryRow>();
            if (footerBehavior != null && footerBehavior.Enabled)
            {
                this.ExportSummaries(table, grid, false, false);
            }

            RestoreBinding(virtualScrolling, virtualPaging, virtualScroller, virtualPager);
        }

        /// <summary>
        /// Builds the header. With a header layout there is one Word row per layout row, and fields
        /// spanning several rows are expressed through vertical merges. Without a layout, a single
        /// row holds one cell per non-hidden field.
        /// </summary>
        private void ExportHeader(Table table, WebDataGrid grid)
        {
            CssStyle headerRowStyle = this.GetCssStyle(null, this.headerRowClass);
            TableRow tableRow = null;
            WordRowExportingEventArgs args = null;
            FieldCollection fields = grid.Fields;

            var count = 0;
            foreach (ControlDataField field in fields)
            {
                if (!field.Hidden && !field.HiddenByParent)
                    count++;
            }

            // Each header cell gets the same share, 1 divided by the number of visible fields, so
            // four visible fields give 0.25. With no visible field, count is 0 and the float
            // division gives infinity instead of throwing.
            var width = 1f / count;

            if (grid.HasHeaderLayout)
            {
                // Keyed by the column index where a multi-row header cell starts. First starts at
                // the row span and drops by one for each later row it covers; Second is its column
                // span. Trace: a field with RowSpanInternal 3 at index 0 adds (3, 1). The next
                // layout row emits a Continue cell at index 0 and lowers First to 2. The third
                // emits another and, with First now 1, removes the entry, giving a Top cell plus
                // two Continue cells.
                Dictionary<int, Pair> mergedCellsCollection = new Dictionary<int, Pair>();
                // Highest column index reached by any layout row; the trailing fill of covered
                // positions stops there.
                int MaxEnd = 0;

                for (int rowIndex = 0; rowIndex < grid.HeaderLayout.Count; rowIndex++)
                {
                    int index = 0;
                    tableRow = new TableRow(this.Document);

                    args = new WordRowExportingEventArgs(tableRow, null, true, false, false);
                    this.OnRowExporting(args);
                    // A cancelled layout row adds nothing, but the following layout rows are still
                    // built.
                    if (!args.Cancel)
                    {
                        table.Rows.Add(tableRow);

                        if (showRowSelector)
                        {
                            
                            string style = headerRowClass + " " + headerCellClass + " " + expansionStyle;
                            ExportRowSelector(tableRow, null, true, style, null);
                        
                            // With several layout rows, the selector cell is merged vertically:
                            // Top on the first row and Continue below, so it reads as one tall
                            // cell. A single layout row needs no merge.
                            if (rowIndex == 0 && grid.HeaderLayout.Count > 1)
                            {//start vertical merge
                                tableRow.Cells[0].Properties.VerticalMerge = TableCellVerticalMerge.Top;
                            }
                            else if (rowIndex > 0)
                            {
                                tableRow.Cells[0].Properties.VerticalMerge = TableCellVerticalMerge.Continue;
                            }
                        }                     

                        // From here on, fields refers to this layout row's fields instead of
                        // grid.Fields.
                        fields = grid.HeaderLayout[rowIndex];
                        foreach (ControlDataField field in fields)
                        {
                            if (!field.Hidden && !field.HiddenByParent)
                            {
                                // Group fields flagged HiddenByChildren produce no cell and take
                                // no column position.
                                if (field is GroupField && ((GroupField)field).HiddenByChildren)
                                {
                                    continue;
                                }
                                // A RowSpanInternal of 0 counts as a single row. Only a GroupField
                                // can span several columns, through its ColSapn value.
                                int rowSpan = field.RowSpanInternal == 0 ? 1 : field.RowSpanInternal;
                                int colSpan = field is GroupField ? ((GroupField)field).ColSapn : 1;
                                
                                // Before placing this field, every position still covered by a
                                // cell from an earlier row is filled with a Continue cell. Each
                                // fill advances index by that cell's span, so this field lands in
                                // its proper column.
                                while (mergedCellsCollection.ContainsKey(index))
                                {
                                    TableCell mergedCell = new TableCell(this.Document);

                                    mergedCell.Properties.VerticalMerge = TableCellVerticalMerge.Continue;
                                    mergedCell.Properties.ColumnSpan = (int)mergedCellsCollection[index].Second;
                                    tableRow.Cells.Add(mergedCell);

                                    mergedCellsCollection[index].First = (int)mergedCellsCollection[index].First - 1;
                                    if ((int)mergedCellsCollection[index].First <= 1)
                                    {
                                        mergedCellsCollection.Remove(index);
                                    }
                                    index += mergedCell.Properties.ColumnSpan;
                                }

                                // A field spanning several rows is recorded at its start index, so
                                // the following layout rows emit Continue cells there.
                                if (rowSpan > 1)
                                {
                                    mergedCellsCollection.Add(index, new Pair(rowSpan, colSpan));
                                }

                                // ExportHeaderCell marks the cell as the Top of a vertical merge
                                // when the field spans more than one row.
                                this.ExportHeaderCell(tableRow, grid, field as GridField, rowSpan > 1, colSpan, width);
                                index += colSpan;

                                if (index > MaxEnd) MaxEnd = index;
                            }
                        }

                        // After the last field, spans from earlier rows at the end of this row are
                        // filled, up to MaxEnd.
                        while (mergedCellsCollection.ContainsKey(index) && index < MaxEnd)
                        {
                            TableCell mergedCell = new TableCell(this.Document);

                            mergedCell.Properties.VerticalMerge = TableCellVerticalMerge.Continue;
                            mergedCell.Properties.ColumnSpan = (int)mergedCellsCollection[index].Second;
                            tableRow.Cells.Add(mergedCell);

                            mergedCellsCollection[index].First = (int)mergedCellsCollection[index].First - 1;
                            if ((int)mergedCellsCollection[index].First <= 1)
                            {
                                mergedCellsCollection.Remove(index);
                            }
                            index += mergedCell.Properties.ColumnSpan;
                        }

                        this.OnRowExported(new WordRowExportedEventArgs(tableRow, null, true, false, false));
                    }
                }

                // The layout branch is complete, so the single-row path below is skipped.
                return;
            }

            tableRow = new TableRow(this.Document);

            // The single header row gets the header row style, which marks it as a header row and
            // can set its height when a style resolves.
            this.ApplyStyle(tableRow, headerRowStyle, true);

            args = new WordRowExportingEventArgs(tableRow, null, true, false, false);
            this.OnRowExporting(args);
            if (args.Cancel)
            {
                return;
            }
            table.Rows.Add(tableRow);

            if (showRowSelector)
            {
                string style = headerRowClass + " " + headerCellClass + " " + expansionStyle;
                ExportRowSelector(tableRow, null, true, style, null);
            }

            foreach (ControlDataField field in fields)
            {
                if (!field.Hidden)
                {
                    this.ExportHeaderCell(tableRow, grid, field as GridField, false, 1, width);
                }
            }

            this.OnRowExported(new WordRowExportedEventArgs(tableRow, null, true, false, false));
        }

        /// <summary>
        /// Builds one header cell. Its class combines headerCellClass, the column's resolved header
        /// class, and for group fields an extra class from the owning RunBot. The selector is
        /// controlStyle, headerRowClass and that combined class. The cell is added to the row
        /// before the events fire, so a cancelled cell stays in place as an empty cell.
        /// </summary>
        private void ExportHeaderCell(TableRow row, IControlMain grid, GridField column, bool startMultiRow, int colSpan, float colSize)
        {
            StyleBuilder cellStyleBuilder = new StyleBuilder();
            string cellClass = this.headerCellClass;
            if (!string.IsNullOrEmpty(column.Header.CssClassResolved))
            {
                cellClass = cellClass + " " + column.Header.CssClassResolved;
            }

            if (column as GroupField != null)
            {
                RunBot runBot;

                if (grid as WebDataGrid != null)
                {
                    runBot = grid.RunBot;
                }
                else
                {
                    // Any grid that is not a WebDataGrid is treated as a WebHierarchicalDataGrid,
                    // whose GridView supplies the RunBot.
                    runBot = (grid as WebHierarchicalDataGrid).GridView.RunBot;
                }
                cellClass = cellClass + " " + runBot.StyleBot.GetStyleClassString(10, string.Empty);
            }

            CssStyle cellStyle = this.GetCssStyle(cellStyleBuilder, this.controlStyle, this.headerRowClass, cellClass);
            TableCell headerCell = new TableCell(this.Document);

            this.ApplyStyle(headerCell, cellStyle);
            headerCell.Properties.PreferredWidthAsPercentage = colSize;
            row.Cells.Add(headerCell);
            // A cell spanning several rows starts a vertical merge and is centered vertically, so
            // its caption sits in the middle of the merged height.
            if (startMultiRow)
            {
                headerCell.Properties.VerticalMerge = TableCellVerticalMerge.Top;
                headerCell.Properties.VerticalAlignment = TableCellVerticalAlignment.Center;
            }
            headerCell.Properties.ColumnSpan = colSpan;

            // Handlers can cancel the cell or replace its caption through ExportValue. The caption
            // event that follows can only cancel, because its own value is not read here.
            WordCellExportingEventArgs cellArgs = new WordCellExportingEventArgs(headerCell, null, column.Header.Text, true, false, false);
            OnCellExporting(cellArgs);
            if (cellArgs.Cancel)
            {
                return;
            }
            
            WordGridFieldCaptionExportingEventArgs captionArgs = new WordGridFieldCaptionExportingEventArgs(column, column.Header, column.Header.Text, headerCell, true, false);
            OnGridFieldCaptionExporting(captionArgs);
            if (captionArgs.Cancel)
            {
                return;
            }

            string captionValue = cellArgs.HasExportValueChanged ?
                (string)cellArgs.ExportValue :
                column.Header.Text;

            Paragraph paragraph = null;

            paragraph = this.CreateTextParagraph(captionValue, cellStyle);

            if (paragraph != null)
            {
                headerCell.ContentBlocks.Add(paragraph);
            }

            OnCellExported(new WordCellExportedEventArgs(headerCell, null, true, false, false));

            OnGridFieldCaptionExported(new WordGridFieldCaptionExportedEventArgs(column, column.Header, headerCell, true, false));


        }

        /// <summary>
        /// Exports each grid row as a Word row. A cancelled RowExporting skips the row entirely;
        /// otherwise the row gets an optional selector cell and then one cell per visible field, in
        /// field order.
        /// </summary>
        private void ExportFlatRows(Table table, WebDataGrid grid)
        {
            // Counts only the rows actually exported, starting at 1, so alternation follows the
            // Word rows. The 2nd, 4th and later even-numbered exported rows get altClass appended,
            // even if a cancelled row sits between them.
            int itemCount = 1;
            FieldCollection fields = grid.Fields;

            for (int rowIndex = 0; rowIndex < grid.Rows.Count; rowIndex++)
            {
                GridRecord row = grid.Rows[rowIndex];
                TableRow tableRow = new TableRow(this.Document);

                WordRowExportingEventArgs rowArgs = new WordRowExportingEventArgs(tableRow, row, false, false, false);
                OnRowExporting(rowArgs);
                if (rowArgs.Cancel)
                {
                    continue;
                }
                table.Rows.Add(tableRow);

                string style = this.itemClass;
                if (itemCount % 2 == 0)
                {
                    style = style + " " + this.altClass;
                }
                // The row's own CssClass is appended after the item and alternate classes.
                if (!string.IsNullOrEmpty(row.CssClass))
                {
                    style = style + " " + row.CssClass;
                }

                if (showRowSelector)
                {
                    ExportRowSelector(tableRow, row, false, this.rowSelectorStyle, grid.Behaviors);
                }

                foreach (ControlDataField column in fields)
                {
                    if (!column.Hidden && !column.HiddenByParent)
                    {
                        // row.Items is indexed by the field's Index, which stays correct when
                        // hidden fields are skipped.
                        this.ExportCell(tableRow, row.Items[column.Index], style);
                    }
                }

                this.OnRowExported(new WordRowExportedEventArgs(tableRow, row, false, false, false));

                itemCount++;
            }
        }

        /// <summary>
        /// Builds a data cell. It chooses a class (the column's CssClass, else the cell's own),
        /// adds a merge class for merged cells and sets the vertical merge state. Then it raises
        /// the cell and record-item events and fills the cell with text or a picture.
        /// </summary>
        private void ExportCell(TableRow row, GridRecordItem gridCell, string cellStyle)
        {
            StyleBuilder builder = new StyleBuilder();
            System.Nullable<Merged> ismerged;
            // Merge information comes from ExtraInternalProps. "IsMerged" holds a nullable Merged
            // value and "NeedsExpandedMergeClass" a flag, while the mere presence of
            // "MergingGrouping" selects groupMergeClass over sortMergeClass.
            if (!gridCell.ExtraInternalProps.ContainsKey("IsMerged"))
            {
                ismerged = null;
            }
            else
            {
                ismerged = (System.Nullable<Merged>)gridCell.ExtraInternalProps["IsMerged"];
            }
            bool expanded;

            if (!gridCell.ExtraInternalProps.ContainsKey("NeedsExpandedMergeClass"))
            {
                expanded = false;
            }
            else
            {
                expanded = (bool)gridCell.ExtraInternalProps["NeedsExpandedMergeClass"];
            }
            bool grouping = gridCell.ExtraInternalProps.ContainsKey("MergingGrouping");
            string columnCss = string.Empty;

            if (!string.IsNullOrEmpty(gridCell.Column.CssClass))
            {
                columnCss = gridCell.Column.CssClass;
            }
            else if (!string.IsNullOrEmpty(gridCell.CssClass))
            {
                columnCss = gridCell.CssClass;
            }

            if (ismerged.HasValue)
            {
                columnCss = columnCss + " " + (grouping ? this.groupMergeClass : this.sortMergeClass);
            }

            CssStyle style = this.GetCssStyle(builder, columnCss, cellStyle);
            TableCell cell = new TableCell(this.Document);

            this.ApplyStyle(cell, style);

            // Only hierarchical container records that are expanded and have at least one row
            // island count here; flat records give false.
            bool needsExpand = gridCell.Row is ContainerGridRecord ?
                ((ContainerGridRecord)gridCell.Row).Expanded && ((ContainerGridRecord)gridCell.Row).HasRowIslands
                && ((ContainerGridRecord)gridCell.Row).RowIslands.Count > 0 : false;

            // An expanded parent is kept out of any merge because its row island row follows
            // directly below it.
            if (needsExpand)
            {
                cell.Properties.VerticalMerge = TableCellVerticalMerge.Off;
            }
            else if (ismerged.HasValue && ismerged.Value == Merged.Top || expanded)
            {
                cell.Properties.VerticalMerge = TableCellVerticalMerge.Top;
            }
            else if (ismerged.HasValue && ismerged.Value != Merged.None)
            {
                cell.Properties.VerticalMerge = TableCellVerticalMerge.Continue;
            }
            row.Cells.Add(cell);

            WordCellExportingEventArgs cellArgs = new WordCellExportingEventArgs(cell, gridCell, gridCell.Value, false, false, false);
            this.OnCellExporting(cellArgs);
            // The cell is already in the row, so a cancel leaves it empty.
            if (cellArgs.Cancel)
            {
                return;
            }

            WordGridRecordItemExportingEventArgs itemArgs = 
                new WordGridRecordItemExportingEventArgs(gridCell, gridCell.Value, cell);
            this.OnGridRecordItemExporting(itemArgs);

            if (itemArgs.Cancel)
            {
                return;
            }

            // An ExportValue changed by CellExporting replaces all of the value formatting below.
            // It is cast to string.
            if (cellArgs.HasExportValueChanged)
            {
                Paragraph paragraph = this.CreateTextParagraph((string)cellArgs.ExportValue, style);
                cell.ContentBlocks.Add(paragraph);
            }
            else
            {
                string txt = string.Empty;

                bool exportText = true;
                
                // Templated cells render their template to HTML. If TryExportImage finds an image,
                // a picture paragraph is added and the text becomes empty; otherwise the raw HTML
                // is exported as text.
                if (gridCell.HasTemplate)
                {
                    txt = this.RenderTemplate(gridCell.TemplateContainer);
                    Image img = this.TryExportImage(ref txt);
                    if (img != null)
                    {
                        Paragraph paragraph = this.CreateImageParagraph(img, style);
                        cell.ContentBlocks.Add(paragraph);
                    }
                }
                else if (gridCell.Column is FormattedGridField && !String.IsNullOrEmpty(((FormattedGridField)gridCell.Column).DataFormatString))
                {
                    // DataFormatString formats the raw Value. For example, "{0:N2}" turns 12.5
                    // into "12.50" under the current culture.
                    txt = String.Format(((FormattedGridField)gridCell.Column).DataFormatString, gridCell.Value);
                }
                else if (gridCell.Column.Type == typeof(DateTime) || gridCell.Column.Type == typeof(DateTime?))
                {
                    // Date columns, nullable ones included, use the current culture's short date
                    // pattern; a null value formats as an empty string.
                    txt = string.Format("{0:d}", gridCell.Value);
                }
                else
                {
                    // Other cells use their rendered Text with HTML entities decoded, so "&amp;"
                    // becomes "&".
                    txt = HttpUtility.HtmlDecode(gridCell.Text);
                }
                if (exportText)
                {
                    Paragraph paragraph = this.CreateTextParagraph(txt, style);
                    cell.ContentBlocks.Add(paragraph);
                }
            }

            this.OnCellExported(new WordCellExportedEventArgs(cell, gridCell, false, false, false));
            this.OnGridRecordItemExported(new WordGridRecordItemExportedEventArgs(gridCell, cell));
        }

        /// <summary>
        /// Writes the footer row: an optional selector cell, then one cell per footer caption. A
        /// caption spanning several columns takes the place of the visible columns after it.
        /// </summary>
        private void ExportFooter(Table table, WebDataGrid grid)
        {
            CssStyle footerRowStyle = this.GetCssStyle(null, this.footerAreaClass);
            TableRow tableRow = new TableRow(this.Document);

            this.ApplyStyle(tableRow, footerRowStyle, false);

            WordRowExportingEventArgs args = new WordRowExportingEventArgs(tableRow, null, false, true, false);
            this.OnRowExporting(args);
            if (args.Cancel)
            {
                return;
            }
            table.Rows.Add(tableRow);

            FieldCollection fields = grid.Fields;
            if (this.showRowSelector)
            {
                ExportRowSelector(tableRow, null, false, this.footerAreaClass + " " + this.footerCaptionClass, null);
            }

            // Counts the visible columns still covered by the last footer cell. Example with spans
            // 2, 1, 1 over columns A to D: A creates a cell and leaves the counter at 1. B is
            // covered and drops it to 0. C and D each create a cell.
            var colspan = 0;
            foreach (ControlDataField column in fields)
            {
                if (!column.Hidden && !column.HiddenByParent)
                {
                    // Group fields hidden by their children neither create a cell nor use up any
                    // span.
                    if (column as GroupField != null && ((GroupField)column).HiddenByChildren)
                    {
                        continue;
                    }
                    if (colspan <= 0)
                    {
                        colspan = (column.FooterCaption as GridFieldFooterCaption).ColSpanResolved;
                        ExportFooterCell(tableRow, grid, column as GridField);
                    }
                    colspan--;
                }
            }


            this.OnRowExported(new WordRowExportedEventArgs(tableRow, null, false, true, false));
        }

        /// <summary>
        /// Builds one footer cell from footerAreaClass, footerCaptionClass and the column's footer
        /// class, spanning ColSpanResolved columns. The cell is in the row before the events fire,
        /// so a cancel leaves it empty.
        /// </summary>
        private void ExportFooterCell(TableRow row, IControlMain grid, GridField column)
        {
            StyleBuilder cellStyleBuilder = new StyleBuilder();
            CssStyle cellStyle = this.GetCssStyle(cellStyleBuilder, 
                                                    this.footerAreaClass, 
                                                    this.footerCaptionClass, 
                                                    column.Footer.CssClassResolved);
            TableCell footerCell = new TableCell(this.Document);

            this.ApplyStyle(footerCell, cellStyle);
            footerCell.Properties.ColumnSpan = column.Footer.ColSpanResolved;
            row.Cells.Add(footerCell);

            WordCellExportingEventArgs cellArgs = new WordCellExportingEventArgs(footerCell, null, column.Footer.Text, false, true, false);
            this.OnCellExporting(cellArgs);
            if (cellArgs.Cancel)
            {
                return;
            }
            
            WordGridFieldCaptionExportingEventArgs captionArgs = new WordGridFieldCaptionExportingEventArgs(column, column.Footer, column.Footer.Text, footerCell, false, true);
            this.OnGridFieldCaptionExporting(captionArgs);
            if (captionArgs.Cancel)
            {
                return;
            }

            string content = column.Footer.Text;

            string captionValue = cellArgs.HasExportValueChanged ?
                (string)cellArgs.ExportValue :
                content;

            // An empty caption adds no paragraph and leaves the cell blank.
            if (!string.IsNullOrEmpty(captionValue))
            {
                Paragraph paragraph = this.CreateTextParagraph(captionValue, cellStyle);
                footerCell.ContentBlocks.Add(paragraph);
            }

            OnCellExported(new WordCellExportedEventArgs(footerCell, null, false, true, false));
            OnGridFieldCaptionExported(new WordGridFieldCaptionExportedEventArgs(column, column.Footer, footerCell, false, true));

        }

        /// <summary>
        /// Adds summary rows below the footer. rowsCount is the largest number of summaries any
        /// column has, and each Word row shows, for every visible column, the summary at that order
        /// position.
        /// </summary>
        private void ExportSummaries(Table table, WebDataGrid grid, bool showGroups, bool showExpanders)
        {
            SummaryRow footerBehavior = grid.Behaviors.GetBehavior<SummaryRow>();
            bool compactRendering = footerBehavior.EnableCompactRenderingResolved;
            int rowsCount = footerBehavior.ColumnSummaries.GetMaxSummaryRows();
            int visibleNum = footerBehavior.ColumnSummaries.GetMaxSummaryNumberVisible();
            string compactCss = string.Empty;
            
            // The compact summary classes are resolved only when style export is on; otherwise
            // compactCss stays empty.
            if (this.EnableStylesExport)
            {
                compactCss = footerBehavior.ResolveCssClass(footerBehavior.SummariesCssClass, 0);
                compactCss = compactCss + " " + footerBehavior.ResolveCssClass(footerBehavior.SummariesCssClass, 4);
            }

            for (int rowIndex = 0; rowIndex < rowsCount; rowIndex++)
            {
                // With compact rendering, output stops once visibleNum rows are written.
                // Otherwise, rows rejected by IsVisibleRow are skipped and later ones still run.
                if (rowIndex >= visibleNum && compactRendering)
                {
                    break;
                }

                if (!compactRendering && !footerBehavior.ColumnSummaries.IsVisibleRow(rowIndex))
                {
                    continue;
                }

                TableRow tableRow = new TableRow(this.Document);

                WordRowExportingEventArgs rowArgs = new WordRowExportingEventArgs(tableRow, null, false, false, true);
                OnRowExporting(rowArgs);
                if (rowArgs.Cancel)
                {
                    continue;
                }
                table.Rows.Add(tableRow);

                // Leading cells are added in this order: expander, group indent, row selector. The
                // expander cell stays unstyled and empty.
                if (showExpanders)
                {
                    TableCell expanderCell = new TableCell(this.Document);
                    tableRow.Cells.Add(expanderCell);
                }
                if (showGroups)
                {
                    StyleBuilder groupStyleBuilder = new StyleBuilder();
                    CssStyle groupStyle = this.GetCssStyle(groupStyleBuilder, itemClass, groupIndentCellStyle);
                    TableCell groupCell = new TableCell(this.Document);

                    this.ApplyStyle(groupCell, groupStyle);
                    groupCell.Properties.PreferredWidthAsPercentage = ShowGroupsColumnWidht;
                    tableRow.Cells.Add(groupCell);
                }
                if (showRowSelector)
                {
                    ExportRowSelector(tableRow, null, false, rowSelectorStyle, null);
                }

                foreach (ControlDataField column in grid.Fields)
                {
                    if (!column.Hidden && !column.HiddenByParent)
                    {
                        // The column's summary at this row position. A column with fewer summaries
                        // gets EmptyFooterText.
                        Summary summary = footerBehavior.ColumnSummaries.GetSummaryByOrder(column.Key, rowIndex);

                        string text;
                        
                        SummarySetting settings = null;

                        if (summary == null)
                        {
                            text = footerBehavior.EmptyFooterText;
                        }
                        else
                        {
                            SummaryRowSetting summaryRowSettings = footerBehavior.ColumnSettings[column.Key];
                            // Settings for a custom summary are looked up by its
                            // CustomSummaryName, and for built-in types by SummaryType. Without
                            // column settings for the key, settings stay null and only the
                            // summary's own class can apply.
                            settings = summaryRowSettings != null ? summary.SummaryType == SummaryType.Custom ? summaryRowSettings.SummarySettings.CustomSummaryByName(summary.CustomSummaryName) : summaryRowSettings.SummarySettings[summary.SummaryType] : null;
                            text = footerBehavior.GetSummaryValue((GridField)column, summary, 
                                footerBehavior.ColumnSummaries[column.Key], summaryRowSettings, false);
                        }

                        string cssClass = string.Empty;
                        // Classes come from the summary settings and then the summary itself, and
                        // only when style export is on.
                        if (this.EnableStylesExport)
                        {
                            if (settings != null && !string.IsNullOrEmpty(settings.CssClass))
                            {
                                cssClass = settings.CssClass;
                            }
                            if (summary != null && !string.IsNullOrEmpty(summary.CssClass))
                            {
                                cssClass = cssClass + " " + summary.CssClass;
                            }
                        }

                        CssStyle cellStyle = this.GetCssStyle(null, compactCss, cssClass);
                        TableCell footerCell = new TableCell(this.Document);

                        this.ApplyStyle(footerCell, cellStyle);
                        tableRow.Cells.Add(footerCell);

                        WordCellExportingEventArgs cellArgs = new WordCellExportingEventArgs(footerCell, null, text, false, false, true);
                        cellArgs.Summary = summary;
                        this.OnCellExporting(cellArgs);
                        if (cellArgs.Cancel)
                        {
                            // The empty footer cell is already in the row, so a cancel skips just
                            // this column's text and moves on.
                            continue;
                        }

                        WordSummaryCellExportingEventArgs summaryArgs = 
                            new WordSummaryCellExportingEventArgs(column, summary, text, footerCell);
                        this.OnSummaryCellExporting(summaryArgs);

                        if (summaryArgs.Cancel)
                        {
                            continue;
                        }

                        // A changed ExportValue replaces the formatted summary text.
                        if (cellArgs.HasExportValueChanged)
                        {
                            text = (string)cellArgs.ExportValue;
                        }

                        Paragraph paragraph = this.CreateTextParagraph(text, cellStyle);
                        footerCell.ContentBlocks.Add(paragraph);

                        WordCellExportedEventArgs cellEndexportedArgs = new WordCellExportedEventArgs(footerCell, null, false, false, true);
                        cellArgs.Summary = summary;
                        this.OnCellExported(cellEndexportedArgs);
                        this.OnSummaryCellExported(new WordSummaryCellExportedEventArgs(column, summary, footerCell));
                        
                    }
                }

                this.OnRowExported(new WordRowExportedEventArgs(tableRow, null, false, false, true));
            }
        }

        #endregion // Flat grid export

        #region Hierarchical grid export

        /// <summary>
        /// Export specified grid to a Word table.
        /// </summary>
        /// <param name="grid">Grid to export.</param>
        protected void ExportGrid(WebHierarchicalDataGrid grid)
        {
            this.InitStyles(grid);

            
            // The all-data path changes InitialDataBindDepth, so the original value is saved and
            // restored at the end together with the binding.
            int originalInitialDataBindDepth = grid.InitialDataBindDepth;
            bool virtualPaging = false;
            bool virtualScrolling = false;
            VirtualScrolling virtualScroller = grid.Behaviors.GetBehavior<VirtualScrolling>();
            Paging virtualPager = grid.Behaviors.GetBehavior<Paging>();
            RebindToAllData(grid, ref virtualScrolling, ref virtualPaging, virtualScroller, virtualPager);
           
            // Exporting all data needs every level loaded. With virtual scrolling or paging
            // active, the bind depth is set to -1, records are cleared and behaviors refreshed.
            // ExpandAll then expands the records so ExportRow descends into their row islands,
            // still limited by MaxExportLevel.
            if (this.DataExportMode == DataExportMode.AllDataInDataSource)
            {
                if (virtualScrolling || virtualPaging)
                {
                    grid.InitialDataBindDepth = -1;
                    grid.GridView.RequireRecordsClear = true;
                    grid.RefreshBehaviors();
                }

                grid.ExpandAll();
            }
            
            // On this path only ExportSummaries reads the field; the other hierarchical methods
            // compute their own value per container.
            showRowSelector = grid.Behaviors != null && grid.Behaviors.RowSelectors != null && grid.Behaviors.RowSelectors.Enabled;

            // With no fields yet, binding is forced so the root container has columns to export.
            if (grid.GridView.Fields.Count == 0)
            {
                grid.GridView.EnsureDataBoundInternal();
            }

            // The root table is built completely by ExportRowIslands, recursing into nested
            // tables, before it is added to the document.
            Table table = this.ExportRowIslands(grid, grid.GridView);
            
            table.Properties.PreferredWidthAsPercentage = 1;

            this.Document.ContentBlocks.Add(table);

            RestoreBinding(virtualScrolling, virtualPaging, virtualScroller, virtualPager);
            grid.InitialDataBindDepth = originalInitialDataBindDepth;
        }

        /// <summary>
        /// Builds one Word table for a container grid, either the root GridView or a child row
        /// island. It adds columns, header, grouped or plain rows, footer and summaries. Nested
        /// islands recurse through ExportRow back into this method.
        /// </summary>
        private Table ExportRowIslands(WebHierarchicalDataGrid grid, ContainerGrid container)
        {
            Table table = new Table(this.Document);
            bool hasGroups = container.HasGroupedRows && container.GroupedRows.Count > 0;
            // Local value per container that hides the field, so each level follows its own
            // behaviors.
            bool showRowSelector = container.Behaviors != null && container.Behaviors.RowSelectors != null
                                    && container.Behaviors.RowSelectors.Enabled;
            bool showExpanders = false;

            // Same test as ShouldShowExpanders. A single row with islands, or an empty parent,
            // adds the expander column to the whole table.
            foreach (ContainerGridRecord row in container.Rows)
            {
                if (row.IsEmptyParent || (row.HasRowIslands && row.RowIslands.Count > 0))
                {
                    showExpanders = true;
                    break;
                }
            }
            int columnCount = this.GetColumnCount(container.Fields, showRowSelector);
            if (showExpanders)
            {
                columnCount++;
            }
            for (int i = 0; i < columnCount; i++)
            {
                table.Columns.Add();
            }

            if (container.ShowHeader)
            {
                this.ExportHeader(table, grid, container, showExpanders);
            }

            // Grouped containers are written through their group hierarchy; otherwise each record
            // is exported in order.
            if (hasGroups)
            {
                this.ExportGroups(table, grid, container.GroupedRows, showExpanders);
            }
            else
            {
                foreach (ContainerGridRecord row in container.Rows)
                {
                    string style = this.itemClass;
                    // Alternation here follows the record's 0-based Index. Index 1 gets "alt
                    // item", while indexes 0 and 2 get only the item class, whichever rows were
                    // cancelled.
                    if (row.Index % 2 == 1)
                    {
                        style = this.altClass + " " + this.itemClass;
                    }
                    if (!string.IsNullOrEmpty(row.CssClass))
                    {
                        style = style + " " + row.CssClass;
                    }

                    this.ExportRow(table, grid, row, style, showExpanders);
                }

            }

            if (container.ShowFooter)
            {
                this.ExportFooter(table, grid, container, showExpanders);
            }

            // Reuses the flat summary routine with this container. Its group flag adds an indent
            // cell, and showExpanders adds an expander cell, to each summary row.
            SummaryRow footerBehavior = container.Behaviors.GetBehavior<SummaryRow>();
            if (footerBehavior != null && footerBehavior.Enabled)
            {
                this.ExportSummaries(table, container, hasGroups, showExpanders);
            }

            return table;
        }

        /// <summary>
        /// Footer row of one container: a group indent cell, an expander cell and a selector cell
        /// when each applies, followed by the footer cells with the same span counting as the flat
        /// footer.
        /// </summary>
        private void ExportFooter(Table table, WebHierarchicalDataGrid grid, ContainerGrid container, bool showExpanders)
        {
            CssStyle footerRowStyle = this.GetCssStyle(null, this.footerAreaClass);
            TableRow tableRow = new TableRow(this.Document);

            this.ApplyStyle(tableRow, footerRowStyle, false);

            WordRowExportingEventArgs args = new WordRowExportingEventArgs(tableRow, null, false, true, false);
            this.OnRowExporting(args);
            if (args.Cancel)
            {
                return;
            }
            table.Rows.Add(tableRow);

            bool hasGroups = container.HasGroupedRows && container.GroupedRows.Count > 0;
            bool showRowSelector = container.Behaviors != null && container.Behaviors.RowSelectors != null
                                        && container.Behaviors.RowSelectors.Enabled;
            if (hasGroups)
            {
                // The group indent cell in the footer uses the header cell and row selector
                // classes.
                CssStyle cellStyle = this.GetCssStyle(null, this.headerCellClass, this.rowSelectorStyle);
                TableCell groupCell = new TableCell(this.Document);

                this.ApplyStyle(groupCell, cellStyle);
                groupCell.Properties.PreferredWidthAsPercentage = ShowGroupsColumnWidht;
                tableRow.Cells.Add(groupCell);
            }
            if (showExpanders)
            {
                StyleBuilder headerCellBuilder = new StyleBuilder();
                CssStyle cellStyle = this.GetCssStyle(headerCellBuilder, this.headerCellClass, this.expansionStyle);
                TableCell expanderCell = new TableCell(this.Document);


                this.ApplyStyle(expanderCell, cellStyle);
                expanderCell.Properties.PreferredWidthAsPercentage = ExpandersColumnWidht;
                tableRow.Cells.Add(expanderCell);
            }
            if (showRowSelector)
            {
                ExportRowSelector(tableRow, null, false, this.footerAreaClass + " " + this.footerCaptionClass, null);
            }

            var colspan = 0;
            foreach (ControlDataField column in container.Fields)
            {
                if (!column.Hidden && !column.HiddenByParent)
                {
                    if (column as GroupField != null && ((GroupField)column).HiddenByChildren)
                    {
                        continue;
                    }
                    if (colspan <= 0)
                    {
                        colspan = (column.FooterCaption as GridFieldFooterCaption).ColSpanResolved;
                        ExportFooterCell(tableRow, grid, column as GridField);
                    }
                    colspan--;
                }
            }
            

            this.OnRowExported(new WordRowExportedEventArgs(tableRow, null, false, true, false));
        }

        /// <summary>
        /// Writes grouped records as caption rows followed by their records, recursing for nested
        /// groups. A caption row has a narrow indent cell and a text cell spanning every visible
        /// field plus the expander and row-selector columns. Example: 4 visible fields with both
        /// expanders and selectors give a span of 6.
        /// </summary>
        private void ExportGroups(Table table, WebHierarchicalDataGrid grid, 
            GroupedRecordCollection groupedRows, bool showExpanders)
        {
            ContainerGrid container = grid.GridView;
            bool showRowSelector = container.Behaviors != null && container.Behaviors.RowSelectors != null
                                    && container.Behaviors.RowSelectors.Enabled;
            int colspan = groupedRows.Owner.Fields.Count;
            foreach (ControlDataField field in groupedRows.Owner.Fields)
            {
                if(field.Hidden || field.HiddenByParent)
                    colspan--;
            }
            if(showExpanders)
                colspan++;
            if(showRowSelector)
                colspan++;

            foreach (GroupedRecord groupRow in groupedRows)
            {
                // Caption rows are added without RowExporting or RowExported, so handlers cannot
                // cancel them.
                CssStyle groupRowStyle = this.GetCssStyle(null, this.groupRowStyle);
                TableRow tableRow = new TableRow(this.Document);

                this.ApplyStyle(tableRow, groupRowStyle, false);
                table.Rows.Add(tableRow);

                StyleBuilder groupCellsStyleBuilder = new StyleBuilder();
                CssStyle groupCellsStyle = this.GetCssStyle(groupCellsStyleBuilder, this.groupIndentCellStyle);
                TableCell groupCell = new TableCell(this.Document);

                this.ApplyStyle(groupCell, groupCellsStyle);
                groupCell.Properties.PreferredWidthAsPercentage = ShowGroupsColumnWidht;
                tableRow.Cells.Add(groupCell);

                groupCellsStyle = this.GetCssStyle(null, this.itemClass);
                TableCell groupText = new TableCell(this.Document);

                this.ApplyStyle(groupText, groupCellsStyle);
                groupText.Properties.ColumnSpan = colspan;
                tableRow.Cells.Add(groupText);

                Paragraph paragraph = this.CreateTextParagraph(groupRow.Text, groupCellsStyle);
                groupText.ContentBlocks.Add(paragraph);

                // Nested groups recurse into the same table; only leaf groups emit records.
                if (groupRow.HasChildGroupRows)
                {
                    this.ExportGroups(table, grid, groupRow.ChildGroupRows, showExpanders);
                }
                else
                {
                    // Reset before enumerating, so the walk starts at the first record even if the
                    // enumerator was used before.
                    groupRow.Rows.Reset();
                    while (groupRow.Rows.MoveNext())
                    {
                        ContainerGridRecord row = (ContainerGridRecord)groupRow.Rows.Current;
                        string style = itemClass;
                        // Alternation follows the record's 0-based Index, as in ExportRowIslands.
                        if (row.Index % 2 == 1)
                        {
                            style = altClass + " " + itemClass;
                        }
                        if (!string.IsNullOrEmpty(row.CssClass))
                        {
                            style = style + " " + row.CssClass;
                        }

                        this.ExportRow(table, grid, row, style, showExpanders);
                    }
                }
            }
        }

        /// <summary>
        /// An explicit ImageUrl wins. Otherwise a relative path under "images/" is built from
        /// DefaultImageName for ResolvePath to locate.
        /// </summary>
        private string GetImageButtonName(GridBehaviorsImageButton button)
        {
            if (!string.IsNullOrEmpty(button.ImageUrl))
            {
                return button.ImageUrl;
            }
            return "images/" + button.DefaultImageName + "";
        }

        /// <summary>
        /// Writes one record and, when it is expanded, one extra row per child row island holding
        /// that island's nested table. Leading cells follow the record's own container: group
        /// indent, expander, row selector, then one cell per visible field.
        /// </summary>
        private void ExportRow(Table table, WebHierarchicalDataGrid grid, ContainerGridRecord record, 
            string cellClass, bool showExpanders)
        {
            ContainerGrid container = record.OwnerControl;
            bool hasGroups = container.HasGroupedRows && container.GroupedRows.Count > 0;
            bool showRowSelector = container.Behaviors != null && container.Behaviors.RowSelectors != null
                                    && container.Behaviors.RowSelectors.Enabled;
            TableRow tableRow = new TableRow(this.Document);

            WordRowExportingEventArgs rowArgs = new WordRowExportingEventArgs(tableRow, record, false, false, false);
            this.OnRowExporting(rowArgs);
            // A cancelled record row also skips all of its row islands.
            if (rowArgs.Cancel)
            {
                return;
            }
            table.Rows.Add(tableRow);

            if (hasGroups)
            {
                StyleBuilder groupCellsStyleBuilder = new StyleBuilder();
                CssStyle groupCellsStyle = this.GetCssStyle(groupCellsStyleBuilder, itemClass, groupIndentCellStyle);
                TableCell groupCell = new TableCell(this.Document);

                this.ApplyStyle(groupCell, groupCellsStyle);
                groupCell.Properties.PreferredWidthAsPercentage = ShowGroupsColumnWidht;
                tableRow.Cells.Add(groupCell);
            }
            if (showExpanders)
            {
                TableCell expanderCell = new TableCell(this.Document);
                string expanderStyle = record.OwnerControl.MainGrid.ExpansionColumnCss;
                CssStyle cellStyle = this.GetCssStyle(null, expanderStyle, cellClass, this.expansionStyle);

                this.ApplyStyle(expanderCell, cellStyle);
                tableRow.Cells.Add(expanderCell);
                // Only records with row islands, or flagged as empty parents, get an icon.
                // Expanded records get the collapse image and others the expand image. If that
                // image failed to load, the cell stays empty.
                if (record.IsEmptyParent || (record.HasRowIslands && record.RowIslands.Count > 0))
                {
                    Paragraph paragraph = null;
                    if (record.Expanded && collapseImg != null)
                    {
                        paragraph = CreateImageParagraph(collapseImg, null);
                    }
                    else if (!record.Expanded && expandImg != null)
                    {
                        paragraph = CreateImageParagraph(expandImg, null);
                    }

                    if (paragraph != null)
                    {
                        expanderCell.ContentBlocks.Add(paragraph);
                    }
                }
            }
            if (showRowSelector)
            {
                // The record's ControlMain behaviors supply paging and numbering for the selector
                // cell.
                ExportRowSelector(tableRow, record, false, this.rowSelectorStyle, record.Owner.ControlMain.Behaviors);
            }

            foreach (ControlDataField column in record.OwnerControl.Fields)
            {
                if (!column.Hidden && !column.HiddenByParent)
                {
                    this.ExportCell(tableRow, record.Items[column.Index], cellClass);
                }
            }

            if (record.RowIslands != null && record.Expanded)
            {
                // Islands are exported only for expanded records below MaxExportLevel, or at any
                // level when it is -1.
                if (record.Level < MaxExportLevel || MaxExportLevel == -1)
                {
                    foreach (ContainerGrid rowIsland in record.RowIslands)
                    {
    
                        // The island row takes the parent row's cell count, minus the group and
                        // expander cells it adds, as the span of its content cell. Example: a
                        // parent row with a group indent, expander, selector and four data cells
                        // has 7 cells, so the nested-table cell spans 5.
                        int colCount = tableRow.Cells.Count;
                        TableRow emptyRow = new TableRow(this.Document);

                        // RowExporting for the island row carries the parent record; a cancel
                        // drops only this island.
                        WordRowExportingEventArgs emptyRowArgs = new WordRowExportingEventArgs(emptyRow, record, false, false, false);
                        this.OnRowExporting(emptyRowArgs);
                        if (emptyRowArgs.Cancel)
                        {
                            continue;
                        }
                        table.Rows.Add(emptyRow);

                        if (hasGroups)
                        {
                            StyleBuilder groupCellsStyleBuilder = new StyleBuilder();
                            CssStyle groupCellsStyle = this.GetCssStyle(groupCellsStyleBuilder, itemClass, groupIndentCellStyle);
                            TableCell groupCell = new TableCell(this.Document);

                            this.ApplyStyle(groupCell, groupCellsStyle);
                            groupCell.Properties.PreferredWidthAsPercentage = ShowGroupsColumnWidht;
                            emptyRow.Cells.Add(groupCell);

                            colCount = colCount - 1;
                        }
                        // An empty cell styled with altClass and the expansion class, placed under
                        // the expander column so the nested table starts one column to the right.
                        CssStyle expanderStyle = this.GetCssStyle(null, altClass, this.expansionStyle);
                        TableCell expanderCell = new TableCell(this.Document);

                        this.ApplyStyle(expanderCell, expanderStyle);
                        emptyRow.Cells.Add(expanderCell);

                        colCount = colCount - 1;

                        TableCell emptyCell = new TableCell(this.Document);

                        emptyCell.Properties.ColumnSpan = colCount;
                        emptyRow.Cells.Add(emptyCell);

                        // Recursion: ExportRowIslands builds the island's own table, which is then
                        // placed inside the spanning cell.
                        Table rowIslandTable = this.ExportRowIslands(grid, rowIsland);
                        
                        rowIslandTable.Properties.PreferredWidthAsPercentage = 1;

                        emptyCell.ContentBlocks.Add(rowIslandTable);

                        this.OnRowExported(new WordRowExportedEventArgs(emptyRow, record, false, false, false));
    
                    }
                }
            }

            // Raised only after every island row of this record has been written.
            this.OnRowExported(new WordRowExportedEventArgs(tableRow, record, false, false, false));
        }

        /// <summary>
        /// Hierarchical header built per container. It uses the same layout and merge bookkeeping
        /// as the flat ExportHeader, but with up to three leading cells (group indent, expander,
        /// row selector). In a multi-row layout each leading cell is merged vertically, so it reads
        /// as one tall cell.
        /// </summary>
        private void ExportHeader(Table table, WebHierarchicalDataGrid grid, ContainerGrid container, bool showExpanders)
        {
            CssStyle headerRowStyle = this.GetCssStyle(null, headerRowClass);
            TableRow tableRow = null;
            bool hasGroups = container.HasGroupedRows && container.GroupedRows.Count > 0;
            bool showRowSelector = container.Behaviors != null && container.Behaviors.RowSelectors != null
                                    && container.Behaviors.RowSelectors.Enabled;
            var count = 0;
            foreach (ControlDataField field in container.Fields)
            {
                if (!field.Hidden && !field.HiddenByParent)
                    count++;
            }
            // Each header cell gets 1 divided by the container's visible field count; zero visible
            // fields gives infinity.
            var width = 1f / count;

            if (container.HasHeaderLayout)
            {
                Dictionary<int, Pair> mergedCellsCollection = new Dictionary<int, Pair>();
                int MaxEnd = 0;

                for (int rowIndex = 0; rowIndex < container.HeaderLayout.Count; rowIndex++)
                {
                    int index = 0;
                    tableRow = new TableRow(this.Document);
                    WordRowExportingEventArgs args = new WordRowExportingEventArgs(tableRow, null, true, false, false);
                    this.OnRowExporting(args);
                    // A cancelled layout row is skipped; the remaining layout rows are still
                    // built.
                    if(args.Cancel)
                        continue;
                    table.Rows.Add(tableRow);

                    if (hasGroups)
                    {
                        StyleBuilder builder = new StyleBuilder();
                        CssStyle tableStyle = this.GetCssStyle(builder, headerCellClass, rowSelectorStyle);
                        TableCell cell = new TableCell(this.Document);

                        this.ApplyStyle(cell, tableStyle);
                        cell.Properties.PreferredWidthAsPercentage = ShowGroupsColumnWidht;
                        tableRow.Cells.Add(cell);

                        if (rowIndex == 0 && container.HeaderLayout.Count > 1)
                        {//start vertical merge
                            tableRow.Cells[0].Properties.VerticalMerge = TableCellVerticalMerge.Top;
                        }
                        else if (rowIndex > 0)
                        {
                            tableRow.Cells[0].Properties.VerticalMerge = TableCellVerticalMerge.Continue;
                        }
                    }

                    if (showExpanders)
                    {
                        StyleBuilder expanderStyleBuilder = new StyleBuilder();
                        CssStyle tableStyle = this.GetCssStyle(expanderStyleBuilder, headerRowClass, headerCellClass, expansionStyle);
                        TableCell expanderCell = new TableCell(this.Document);

                        expanderCell.Properties.PreferredWidthAsPercentage = ExpandersColumnWidht; 
                        this.ApplyStyle(expanderCell, tableStyle);
                        tableRow.Cells.Add(expanderCell);

                        if (rowIndex == 0 && container.HeaderLayout.Count > 1)
                        {//start vertical merge
                            // The cell just added is last in the row, so Cells.Count - 1 addresses
                            // it whichever leading cells came before.
                            tableRow.Cells[tableRow.Cells.Count - 1].Properties.VerticalMerge = TableCellVerticalMerge.Top;
                        }
                        else if (rowIndex > 0)
                        {
                            tableRow.Cells[tableRow.Cells.Count - 1].Properties.VerticalMerge = TableCellVerticalMerge.Continue;
                        }                            
                    }

                    if (showRowSelector)
                    {
                        // Header selector cells use the header cell and expansion classes.
                        ExportRowSelector(tableRow, null, true, this.headerCellClass + " " + this.expansionStyle, null);
                        
                        if (rowIndex == 0 && container.HeaderLayout.Count > 1)
                        {//start vertical merge
                            tableRow.Cells[tableRow.Cells.Count - 1].Properties.VerticalMerge = TableCellVerticalMerge.Top;
                        }
                        else if (rowIndex > 0)
                        {
                            tableRow.Cells[tableRow.Cells.Count - 1].Properties.VerticalMerge = TableCellVerticalMerge.Continue;
                        }
                    }

                    foreach (ControlDataField field in container.HeaderLayout[rowIndex])
                    {
                        if (!field.Hidden && !field.HiddenByParent)
                        {
                            if (field as GroupField != null && ((GroupField)field).HiddenByChildren)
                            {
                                continue;
                            }
                            int rowSpan = field.RowSpanInternal == 0 ? 1 : field.RowSpanInternal;
                            int colSpan = field as GroupField != null ? ((GroupField)field).ColSapn : 1;

                            // Fills positions still covered by multi-row cells from earlier layout
                            // rows, exactly as in the flat header.
                            while(mergedCellsCollection.ContainsKey(index))
                            {
                                TableCell mergedCell = new TableCell(this.Document);
                                mergedCell.Properties.VerticalMerge = TableCellVerticalMerge.Continue;
                                mergedCell.Properties.ColumnSpan = (int)mergedCellsCollection[index].Second;
                                tableRow.Cells.Add(mergedCell);
                                mergedCellsCollection[index].First = (int)mergedCellsCollection[index].First - 1;
                                if ((int)mergedCellsCollection[index].First <= 1)
                                {
                                    mergedCellsCollection.Remove(index);
                                }
                                index += mergedCell.Properties.ColumnSpan;
                            }

                            if(rowSpan > 1)
                            {
                                mergedCellsCollection.Add(index, new Pair(rowSpan, colSpan));
                            }

                            this.ExportHeaderCell(tableRow, grid, field as GridField, rowSpan > 1, colSpan, width);
                            index += colSpan;

                            if (index > MaxEnd)
                                MaxEnd = index;
                        }
                    }
                    // Trailing covered positions are filled up to MaxEnd.
                    while (mergedCellsCollection.ContainsKey(index) && index < MaxEnd)
                    {
                        TableCell mergedCell = new TableCell(this.Document);
                        mergedCell.Properties.VerticalMerge = TableCellVerticalMerge.Continue;
                        mergedCell.Properties.ColumnSpan = (int)mergedCellsCollection[index].Second;
                        tableRow.Cells.Add(mergedCell);
                        mergedCellsCollection[index].First = (int)mergedCellsCollection[index].First - 1;
                        if ((int)mergedCellsCollection[index].First <= 1)
                        {
                            mergedCellsCollection.Remove(index);
                        }
                        index += mergedCell.Properties.ColumnSpan;
                    }

                    this.OnRowExported(new WordRowExportedEventArgs(tableRow, null, true, false, false));
                }

                return;
            }

            tableRow = new TableRow(this.Document);

            // The single header row gets the header row style, which marks it as a header row when
            // a style resolves.
            this.ApplyStyle(tableRow, headerRowStyle, true);

            WordRowExportingEventArgs rowArgs = new WordRowExportingEventArgs(tableRow, null, true, false, false);
            this.OnRowExporting(rowArgs);
            if (rowArgs.Cancel)
            {
                return;
            }
            table.Rows.Add(tableRow);

            if (hasGroups)
            {
                StyleBuilder builder = new StyleBuilder();
                CssStyle tableStyle = this.GetCssStyle(builder, headerCellClass, rowSelectorStyle);
                TableCell cell = new TableCell(this.Document);

                this.ApplyStyle(cell, tableStyle);
                cell.Properties.PreferredWidthAsPercentage = ShowGroupsColumnWidht;
                tableRow.Cells.Add(cell);
            }

            if (showExpanders)
            {
                StyleBuilder headerCellBuilder = new StyleBuilder();
                CssStyle tableStyle = this.GetCssStyle(headerCellBuilder, headerRowClass, headerCellClass, this.expansionStyle);
                TableCell expanderCell = new TableCell(this.Document);

                this.ApplyStyle(expanderCell, tableStyle);
                expanderCell.Properties.PreferredWidthAsPercentage = ExpandersColumnWidht;
                tableRow.Cells.Add(expanderCell);
            }

            if (showRowSelector)
            {
                ExportRowSelector(tableRow, null, true, this.headerCellClass + " " + this.expansionStyle, null);
            }

            foreach (ControlDataField column in container.Fields)
            {
                if (!column.Hidden)
                {
                    this.ExportHeaderCell(tableRow, grid, column as GridField, false, 1, width);
                }
            }

            this.OnRowExported(new WordRowExportedEventArgs(tableRow, null, true, false, false));
        }

        #endregion // Hierarchical grid export

        #endregion // Private methods

        #region Templates

        /// <summary>
        /// Renders a cell's template container to HTML for ExportCell, trimmed of surrounding
        /// whitespace. Any rendering exception, or a null result, gives an empty string, so the
        /// cell exports blank. It is virtual so subclasses can supply their own rendering.
        /// </summary>
        protected virtual string RenderTemplate(TemplateContainer container)
		{
            try
            {
                string html = TemplateRender.RenderControlToString(container);
                return html != null ? html.Trim() : string.Empty;
            }
            catch
            {
                return string.Empty;
            }
		}

		/// <summary>
		/// Renderer created on first use and kept for the lifetime of this exporter.
		/// </summary>
		private TemplateControlRender _tmlRender;

        private TemplateControlRender TemplateRender
		{
			get
			{
				if (_tmlRender == null)
					_tmlRender = new TemplateControlRender();
				return _tmlRender;
			}
		}

		#endregion // Templates

		#region Events

		/// <summary>
		/// Occurs when the export has been started.
		/// </summary>
		[LocalizedDescription("LD_E_Exporting")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<WordExportingEventArgs> Exporting;

		/// <summary>
		/// Occurs when the export has been finished.
		/// </summary>
		[LocalizedDescription("LD_E_Exported")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<WordExportedEventArgs> Exported;

		/// <summary>
		/// Occurs when a row is being exported.
		/// </summary>
		[LocalizedDescription("LD_E_RowExporting")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<WordRowExportingEventArgs> RowExporting;

		/// <summary>
		/// Occurs when a row has been exported.
		/// </summary>
		[LocalizedDescription("LD_E_RowExported")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<WordRowExportedEventArgs> RowExported;

		/// <summary>
		/// Occurs when a cell is being exported.
		/// </summary>
		[LocalizedDescription("LD_E_CellExporting")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<WordCellExportingEventArgs> CellExporting;

		/// <summary>
		/// Occurs when a cell has been exported.
		/// </summary>
		[LocalizedDescription("LD_E_CellExported")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<WordCellExportedEventArgs> CellExported;

        /// <summary>
        /// Occurs when WebDataGrid cell has been exported.
        /// </summary>
        [LocalizedDescription("LD_E_GridRecordItemExported")]
        [LocalizedCategory("LC_Behavior")]
        public event EventHandler<WordGridRecordItemExportedEventArgs> GridRecordItemExported;

        /// <summary>
        /// Occurs when WebDataGrid cell is being exported.
        /// </summary>
        [LocalizedDescription("LD_E_GridRecordItemExporting")]
        [LocalizedCategory("LC_Behavior")]
        public event EventHandler<WordGridRecordItemExportingEventArgs> GridRecordItemExporting;

        /// <summary>
        /// Occurs when WebDataGrid GridField header cell or footer cell has been exported.
        /// </summary>
        [LocalizedDescription("LD_E_GridFieldCaptionExported")]
        [LocalizedCategory("LC_Behavior")]
        public event EventHandler<WordGridFieldCaptionExportedEventArgs> GridFieldCaptionExported;

        /// <summary>
        /// Occurs when WebDataGrid GridField header cell or footer cell is being exported.
        /// </summary>
        [LocalizedDescription("LD_E_GridFieldCaptionExporting")]
        [LocalizedCategory("LC_Behavior")]
        public event EventHandler<WordGridFieldCaptionExportingEventArgs> GridFieldCaptionExporting;
        
        /// <summary>
		/// Occurs when summary cell has been exported
        /// </summary>
        [LocalizedDescription("LD_E_SummaryCellExported")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<WordSummaryCellExportedEventArgs> SummaryCellExported;

		/// <summary>
		/// Occurs when summary cell is being exported
		/// </summary>
		[LocalizedDescription("LD_E_SummaryCellExporting")]
		[LocalizedCategory("LC_Behavior")]
		public event EventHandler<WordSummaryCellExportingEventArgs> SummaryCellExporting;

        /// <summary>
        /// Raises Exporting when handlers are attached and reports whether the export may go on.
        /// The Export overloads read e.Cancel themselves, so an override has to raise the event or
        /// set Cancel for cancellation to take effect.
        /// </summary>
        protected virtual bool OnExporting(WordExportingEventArgs e)
        {
            if (Exporting != null)
            {
                Exporting(this, e);
            }
            return !e.Cancel;
        }

        /// <summary>
        /// Raised after the grids are written and before the document is saved and downloaded.
        /// </summary>
        protected virtual void OnExported(WordExportedEventArgs e)
        {
            if (Exported != null)
            {
                Exported(this, e);
            }
        }

        /// <summary>
        /// Each row method checks Cancel after this call. A handler that sets it keeps the Word row
        /// out of the table, and for hierarchical records its islands as well.
        /// </summary>
        protected virtual bool OnRowExporting(WordRowExportingEventArgs e)
        {
            if (RowExporting != null)
            {
                RowExporting(this, e);
            }
            return !e.Cancel;
        }

        /// <summary>
        /// Raised once a row's cells are in place; for a hierarchical record, only after its island
        /// rows too.
        /// </summary>
        protected virtual void OnRowExported(WordRowExportedEventArgs e)
        {
            if (RowExported != null)
            {
                RowExported(this, e);
            }
        }

        /// <summary>
        /// The cell is already in its row when this fires, so Cancel leaves it empty. A changed
        /// ExportValue is read afterwards as the cell's text.
        /// </summary>
        protected virtual bool OnCellExporting(WordCellExportingEventArgs e)
        {
            if (CellExporting != null)
            {
                CellExporting(this, e);
            }
            return !e.Cancel;
        }

        /// <summary>
        /// Raised after the cell's paragraph has been added; not raised for cancelled cells.
        /// </summary>
        protected virtual void OnCellExported(WordCellExportedEventArgs e)
        {
            if (CellExported != null)
            {
                CellExported(this, e);
            }
        }

        /// <summary>
        /// Fires after CellExporting for summary cells; a cancel leaves the cell empty.
        /// </summary>
        protected virtual bool OnSummaryCellExporting(WordSummaryCellExportingEventArgs e)
        {
            if (SummaryCellExporting != null)
            {
                SummaryCellExporting(this, e);
            }
            return !e.Cancel;
        }

        /// <summary>
        /// Raised after a summary cell's text paragraph has been added.
        /// </summary>
        protected virtual void OnSummaryCellExported(WordSummaryCellExportedEventArgs e)
        {
            if (SummaryCellExported != null)
            {
                SummaryCellExported(this, e);
            }
        }

        /// <summary>
        /// Fires for header and footer captions after CellExporting; here it can only cancel,
        /// because the caption text comes from the cell event.
        /// </summary>
        protected virtual bool OnGridFieldCaptionExporting(WordGridFieldCaptionExportingEventArgs e)
        {
            if (GridFieldCaptionExporting != null)
            {
                GridFieldCaptionExporting(this, e);
            }
            return !e.Cancel;
        }

        /// <summary>
        /// Raised after a header or footer caption has been written.
        /// </summary>
        protected virtual void OnGridFieldCaptionExported(WordGridFieldCaptionExportedEventArgs e)
        {
            if (GridFieldCaptionExported != null)
            {
                GridFieldCaptionExported(this, e);
            }
        }

        /// <summary>
        /// Fires for data cells after CellExporting; setting Cancel leaves the cell empty.
        /// </summary>
        protected virtual bool OnGridRecordItemExporting(WordGridRecordItemExportingEventArgs e)
        {
            if (GridRecordItemExporting != null)
            {
                GridRecordItemExporting(this, e);
            }

            return !e.Cancel;
        }

        /// <summary>
        /// Raised last for each exported data cell, after CellExported.
        /// </summary>
        protected virtual void OnGridRecordItemExported(WordGridRecordItemExportedEventArgs e)
        {
            if (GridRecordItemExported != null)
            {
                GridRecordItemExported(this, e);
            }
        }

		#endregion // Events
	}
}
#pragma warning restore 1591
