/*
 * Builds the complete HTML for one push button into a StringBuilder and writes it in a single call
 * at the end of VisitObjects. VisitObjects first merges the control style with the default
 * appearance, reads the rounded-image settings and the current state, and then calls
 * SetScriptAttributes, which visits every further appearance through CheckAppearance to set
 * a_script bits, shift and extraPadding. Those fields then steer the padding and border writers
 * and the nested markup: an optional wrapper table, the main table, a content cell filled by
 * DrawFields, DrawText, DrawImage and DrawInput, and optional corner cells. RenderInitScript
 * appends an igbut_init call built from RenderScriptParams, one WriteScriptAppearance string per
 * state, and RenderEvents. All fields are per-render state reset inside VisitObjects, so the other
 * methods are only meaningful when called from it in this order.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Util;

using Style = Infragistics.WebUI.Shared.Style;
using Rectangle = Infragistics.WebUI.Shared.Rectangle;

namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <summary>
	/// <see cref="WebPushButton"/> UpLevel renderer.
	/// </summary>
	public class ButtonRenderUp : RendererBase
	{
		////////////////////////////////////////////////////////////
		//						fields
		///////////////////////////////////////////
		#region Fields

		// Indicator of the Value type
		protected const int A_BorderWidth = 1;
		/// <summary>
		/// Each flag is a distinct power of two, so several can be OR-ed into a_script and tested
		/// with HasAttribute; a set bit means that attribute differs between states and is written
		/// into every appearance string sent to the client.
		/// </summary>
		protected const int A_BorderStyle = 2;
		protected const int A_BorderColor = 4;
		protected const int A_BackColor = 8;
		protected const int A_ForeColor = 16;
		protected const int A_BackgroundImage = 32;
		protected const int A_FontName = 64;
		protected const int A_FontSize = 128;
		protected const int A_FontBold = 256;
		protected const int A_FontItalic = 512;
		protected const int A_FontUnderline = 1024;
		protected const int A_FontOverline = 2048;
		protected const int A_FontStrikeout = 4096;
		protected const int A_CssClass = 8192;
		protected const int A_ImageUrl = 16384;
		protected const int A_Padding = 32768;
		/// <summary>
		/// The four custom rule bits line up with indexes 0 to 3 of CustomRules: CheckAppearance
		/// compares GetCustomRule(0..3) for them, and WriteScriptAppearance searches
		/// CustomRules[0..3] when the matching bit is set.
		/// </summary>
		protected const int A_CustomRule1 = 1048576;
		protected const int A_CustomRule2 = 2097152;
		protected const int A_CustomRule3 = 4194304;
		protected const int A_CustomRule4 = 8388608;
		/// <summary>
		/// The inner border bits are set only for appearances that serialize an inner border; the
		/// width bit is additionally never set in rounded table mode.
		/// </summary>
		protected const int A_InnerBorderWidth = 268435456;
		protected const int A_InnerBorderStyle = 536870912;
		protected const int A_InnerBorderColor = 1073741824;

		// IDs of attributes
		protected const string A_ID_BorderWidth = "bw";
		/// <summary>
		/// Each changed attribute in a client appearance string is written as this id, a ';', its
		/// value and another ';', by WriteScriptAppearance and the WriteScriptBorder helpers.
		/// </summary>
		protected const string A_ID_BorderStyle = "bs";
		protected const string A_ID_BorderColor = "bc";
		protected const string A_ID_BackColor = "bg";
		protected const string A_ID_ForeColor = "clr";
		protected const string A_ID_BackgroundImage = "bgi";
		protected const string A_ID_FontName = "ff";
		protected const string A_ID_FontSize = "fs";
		protected const string A_ID_FontBold = "fb";
		protected const string A_ID_FontItalic = "fi";
		protected const string A_ID_TextDecoration = "td";
		/// <summary>
		/// The custom rule ids precede the value cut out of the style's CustomRules text for the
		/// matching CustomRules entry.
		/// </summary>
		protected const string A_ID_CustomRule1 = "filter";
		protected const string A_ID_CustomRule2 = "ls";
		protected const string A_ID_CustomRule3 = "wm";
		protected const string A_ID_CustomRule4 = "?";
		protected const string A_ID_CssClass = "cn";
		protected const string A_ID_ImageUrl = "img";
		protected const string A_ID_Padding = "pd";
		protected const string A_ID_InnerBorderWidth = "ibw";
		protected const string A_ID_InnerBorderStyle = "ibs";
		protected const string A_ID_InnerBorderColor = "ibc";
		protected const string A_ID_BgColor = "x";

		// ID postfix of rendered elements for automation
		internal const string ID_tableMain = "__1";
		internal const string ID_tableOuter = "__2";
		internal const string ID_spanText = "__3";
		internal const string ID_imgImage = "__4";
		internal const string ID_tdMain = "__5";
		internal const string ID_tdTopRight = "__6";
		internal const string ID_tdBottomLeft = "__7";
		internal const string ID_tdBottomRight = "__8";
		internal const string ID_tableInner = "__9";
		internal const string ID_inputViewState = "__10";

		/// <summary>
		/// Button being rendered; every property, appearance, alignment and client capability read
		/// during rendering comes from it, and it is assigned once in the constructor.
		/// </summary>
		protected WebButtonBase owner;

		// merged style (style & controlstyle)
		protected Style controlStyle;

		/// <summary>
		/// Working appearance for the current state, created on the first render and refilled with
		/// CopyFrom(owner.GetAppearance()) on later renders, so one instance is reused.
		/// </summary>
		protected ButtonAppearance appearance;

		// URL to images of rounded angles
		protected string rounded;

		// width/height of rounded image
		private int roundedWidth;
		/// <summary>
		/// Both sizes are 0 when rounded is null; otherwise they come from GetRoundedWidthHeight
		/// with the second argument false, while WriteOuterStyle and RenderScriptParams ask again
		/// with true for the table size.
		/// </summary>
		private int roundedHeight;

		/// <summary>
		/// True only when there is no rounded image and owner.IsRoundedTable() returns true; the
		/// virtual WriteRoundedTable hooks then supply the corner markup and the regular outer and
		/// inner border writers are skipped.
		/// </summary>
		private bool roundedTable;

		// size is in percents
		private bool percentWidth;
		/// <summary>
		/// With the wrapper table a fixed size is written on the wrapper and also handed to
		/// WriteOuterStyle for the main table, while a percentage size is written on neither by
		/// this class.
		/// </summary>
		private bool percentHeight;

		// does it have defective box model (Nav, IE5.0)
		private bool badBrowser;

		// Nav & old IE: inline button uses extra table wrapper
		private bool extraInlineTable;

		/// <summary>
		/// Guards DrawInput so the hidden input appears at most once per render, although
		/// VisitObjects, DrawFields and DrawText can each ask for it; VisitObjects resets it before
		/// building markup.
		/// </summary>
		protected bool inputWasPainted;

		// estimated size of borders (inspite of style settings)
		// for rounded buttons borderWidth and borderHeight 
		//  are the same as roundedWidth, roundedHeight correspondingly
		private int borderWidth;
		/// <summary>
		/// Both start at roundedWidth and roundedHeight and are then overwritten or increased by
		/// WriteOuterBorder; RenderScriptParams sends them only for badBrowser clients without the
		/// wrapper table.
		/// </summary>
		private int borderHeight;

		// additional padding if border image-corners are non-straight
		private int shift;

		// state of appearance
		protected int state;

		// padding[4]
		private int[] padding0;

		// aggregated CSS class
		protected string cssClass = string.Empty;

		// Needed if we emulate host-prohibited buttons
		protected bool fixDesignStyle;

		// Set of attributes useful for client-site style switching
		protected int a_script;

		// sum of Width + Height of inner border
		private int innerBorderWidth;

		// extra padding if inner borders are used
		private int extraPadding = -1;

		// true if outer border is an image
		private bool borderImage;

		#endregion Fields
		///////////////////////////////////////////
		#region Constructors
		/// <summary>
		/// Instantates an instance of <see cref="ButtonRenderUp"/> object.
		/// </summary>
		/// <param name="owner"><see cref="WebButtonBase"/> object.</param>
		public ButtonRenderUp(WebButtonBase owner)
		{
			// Only the owner is stored; everything else is recomputed on each VisitObjects call.
			this.owner = owner;
		}
		#endregion Constructors

		////////////////////////////////////////////////////////////
		//					public methods
		///////////////////////////////////////////
		public override void VisitObjects(HtmlTextWriter o)
		{
			// One stateless Style is reused across renders: it is created on the first call and
			// otherwise Reset, so values from an earlier render cannot leak into the merge below.
			if (controlStyle == null)
			{
				controlStyle = new Style(false); // stateless
			}
			else
			{
				controlStyle.Reset();
			}
			// The control style is copied first and the default appearance style merged without
			// override, so a value set on the control wins over the appearance's value for the
			// same property.
			controlStyle.CopyFrom(owner.ControlStyle);
			controlStyle.Merge(owner.Appearance.Style, false); // no override

			string txt, url, alignVert, alignVertImg;
			StringBuilder str;

			// An empty size falls back to WidthOfControl or HeightOfControl; if it is still empty
			// the dimension is automatic, which later selects the default paddings and the 57px
			// and 24px fallbacks in WriteOuterStyle.
			if (controlStyle.Width.IsEmpty)
			{
				controlStyle.Width = owner.WidthOfControl;
			}
			if (controlStyle.Height.IsEmpty)
			{
				controlStyle.Height = owner.HeightOfControl;
			}

			// fixDesignStyle is recomputed on every render and is true only at design time, with
			// browser defaults on, no CSS class and CanHaveBordersAndBackground() true; it makes
			// the main cell use the system Control color and the border writers draw fixed gray
			// and white borders.
			cssClass = owner.GetCss();
			fixDesignStyle = false;
			if (owner.UseBrowserDefaults &&
			    cssClass.Length == 0)
			{
				if (owner.IsDesignMode)
				{
					fixDesignStyle = owner.CanHaveBordersAndBackground();
				}
				else
				{
					// At run time the owner's preset is applied to the merged style, and an unset
					// cursor becomes Cursors.Default, so WriteOuterStyle writes a cursor in this
					// case.
					owner.DoPreset(controlStyle);
					if (controlStyle.Cursor == Cursors.NotSet)
					{
						controlStyle.Cursor = Cursors.Default;
					}
				}
			}
			inputWasPainted = false;

			// A null rounded image means ordinary CSS borders; roundedTable can only be true when
			// no rounded image is used.
			rounded = owner.GetRoundedImage();
			roundedTable = (rounded == null) && owner.IsRoundedTable();
			roundedWidth = (rounded == null ? 0 : owner.GetRoundedWidthHeight(true, false));
			roundedHeight = (rounded == null ? 0 : owner.GetRoundedWidthHeight(false, false));
			// by default estimated width and height of button
			// are the same
			borderWidth = roundedWidth;
			borderHeight = roundedHeight;

			if (appearance == null)
			{
				appearance = new ButtonAppearance(null, null, false); // not readonly
			}
			// The working appearance supplies the per-state colors, borders, fonts and background
			// read below, with controlStyle as the fallback when a value is empty.
			appearance.CopyFrom(owner.GetAppearance());

			// state must be known and SetScriptAttributes run before any markup is built, because
			// it sets shift, extraPadding, innerBorderWidth and a_script, which the padding and
			// script writers read.
			state = owner.GetState();
			SetScriptAttributes();

			txt = owner.GetText();
			url = owner.GetImageUrl();
			// NotSet alignment becomes an empty string; the image alignment falls back to the
			// general one, and without text the general one takes the image's. Example:
			// VerticalAll Top and VerticalImage NotSet make both alignVert and alignVertImg equal
			// to Top.
			alignVert = owner.Alignments.VerticalAll == VerticalAlign.NotSet ? String.Empty : owner.Alignments.VerticalAll.ToString();
			alignVertImg = owner.Alignments.VerticalImage == VerticalAlign.NotSet ? String.Empty : owner.Alignments.VerticalImage.ToString();
			if (alignVertImg.Length == 0)
			{
				alignVertImg = alignVert;
			}
			if (txt.Length == 0)
			{
				alignVert = alignVertImg;
			}

			str = new StringBuilder();
			str.Append(o.NewLine);

			// badBrowser is true for every client not flagged by Client.IsIE and for IE versions
			// 5.0 to 5.4; only such a client in Inline display mode gets the wrapper table.
			badBrowser = (!owner.Client.IsIE) || (owner.Client.MajorVersion == 5 &&
				owner.Client.MinorVersion < 5);
			extraInlineTable = badBrowser && owner.DisplayMode == ButtonDisplayMode.Inline;
			percentWidth = (controlStyle.Width.Type == UnitType.Percentage);
			percentHeight = (controlStyle.Height.Type == UnitType.Percentage);

			// With the wrapper, RenderAttributes output, any fixed width and height and the
			// owner's attributes go on an outer one-cell table, and the main table written next is
			// nested in its cell.
			if (extraInlineTable)
			{
				str.Append("<table cellspacing=\"0\" cellpadding=\"0\" id=\"").Append(owner.htmlID).Append(ID_tableOuter).Append("\" style=\"");
				if (owner.DisplayMode == ButtonDisplayMode.InlineBlock)
				{
					str.Append("display:inline-table;");
				}
				RenderAttributes(str, owner);
				if (!percentWidth && !controlStyle.Width.IsEmpty)
				{
					str.Append("width:").Append(controlStyle.Width.ToString(CultureInfo.InvariantCulture)).Append(';');
				}
				if (!percentHeight && !controlStyle.Height.IsEmpty)
				{
					str.Append("height:").Append(controlStyle.Height.ToString(CultureInfo.InvariantCulture)).Append(';');
				}
				str.Append("\"");
				if (owner.Attributes != null)
				{
					// Every owner attribute except STYLE, compared case-insensitively, is copied
					// as key="value"; STYLE is left out because the style attribute has already
					// been written above and a second one would duplicate it.
					foreach (string key in owner.Attributes.Keys)
					{
						if (!(key.ToUpper(CultureInfo.InvariantCulture).Equals("STYLE")))
						{
							str.Append(" ").Append(key).Append("=\"").Append(owner.Attributes[key]).Append("\"");
						}
					}
				}
                str.Append(">");
                str.Append("<tr><td>");
                str.Append(o.NewLine);
				indent();
				wi(str);
			}
			// The main table always gets owner.htmlID plus ID_tableMain, which is how the other
			// rendered parts are found relative to the control's id.
			str.Append("<table cellspacing=\"0\" cellpadding=\"0\" id=\"").Append(owner.htmlID).Append(ID_tableMain).Append("\" style=\"");

			// A 2px font shrinks the line box of an empty cell and of the &nbsp; in corner cells;
			// rounded layouts also get line-height 0 on the table, which the main cell resets to
			// normal.
			if (rounded != null || roundedTable || txt.Length == 0)
			{
				str.Append("font-size:2px;");
			}
			if (rounded != null || roundedTable)
			{
				str.Append("line-height:0;");
			}
			// Fixed table layout is used only when clipping is requested and a width exists, since
			// a fixed layout needs a width to clip against.
			if (owner.Overflow == ButtonOverflow.Clip && !controlStyle.Width.IsEmpty)
			{
				str.Append("table-layout:fixed;");
			}
			if (!extraInlineTable)
			{
				if (owner.DisplayMode == ButtonDisplayMode.InlineBlock)
				{
					str.Append("display:inline-table;");
				}
				RenderAttributes(str, owner);
			}
			// Width and height are left out of the main table only when the wrapper exists and
			// that dimension is a percentage.
			WriteOuterStyle(str, (extraInlineTable && percentWidth), (extraInlineTable && percentHeight));
			str.Append("\"");
			if (!extraInlineTable)
			{
				if (owner.Attributes != null)
				{
					foreach (string key in owner.Attributes.Keys)
					{
						if (!(key.ToUpper(CultureInfo.InvariantCulture).Equals("STYLE")))
						{
							str.Append(" ").Append(key).Append("=\"").Append(owner.Attributes[key]).Append("\"");
						}
					}
				}
			}
			// The tooltip passes through owner.ToHtmlString before it is placed in title; an empty
			// result writes no title attribute.
			string s = owner.ToHtmlString(owner.ToolTip);
			if (s.Length > 0)
			{
				str.Append(" title=\"").Append(s).Append("\"");
			}
			if (cssClass.Length > 0)
			{
				str.Append(" class=\"").Append(cssClass).Append("\"");
			}
			str.Append(">");
			// indent, outdent and wi only manage the leading whitespace of generated lines; each
			// indent here is matched by an outdent before the table closes.
			indent();
			str.Append(o.NewLine);
			wi(str);

			str.Append("<tr>");

			// In rounded table mode the virtual WriteRoundedTableStart and WriteRoundedTableEnd
			// bracket the main cell inside the same row; in this class both write nothing.
			if (roundedTable)
			{
				WriteRoundedTableStart(str);
			}

			str.Append("<td");
			// For a disabled button the disabled attribute goes on the cell only for Client.IsIE
			// clients and only when the disabled appearance has no fore color; RenderScriptParams
			// sends the same condition as a flag.
			if (!owner.Enabled0)
			{
				if (owner.DisabledAppearance.Style.ForeColor.IsEmpty && owner.Client.IsIE)
				{
					// NET1-509 Input (and button) elements can now be disabled in IE4.0+
					str.Append(" disabled=\"true\"");
				}
			}
			if (owner.Overflow != ButtonOverflow.WordWrap)
			{
				str.Append(" nowrap=\"nowrap\"");
			}
			str.Append(" id=\"").Append(owner.htmlID).Append(ID_tdMain).Append("\" style=\"overflow:hidden;");
			// The cell background color is written only without a rounded image, because then the
			// background shorthand below carries the image; the appearance color wins over the
			// control color, and empty or transparent writes nothing.
			if (rounded == null)
			{
				Color color = appearance.Style.BackColor;
				if (color.IsEmpty)
				{
					color = controlStyle.BackColor;
				}
				if (color.IsEmpty && fixDesignStyle && cssClass.Length == 0)
				{
					// emulated host-prohibited buttons get the system button color
					color = SystemColors.Control;
				}
				if (!(color.IsEmpty || color.Equals(Color.Transparent)))
				{
					str.Append("background-color:").Append(ColorTranslator.ToHtml(color)).Append(';');
				}
			}

			// Padding starts from the default appearance's padding; only sides left empty there
			// receive the automatic values computed below.
			Padding p = new Padding();
			p.Copy(owner.Appearance.Style.Padding);

			// does padding become smaller
			if (roundedWidth > 4)
			{
				// For rounded images wider than 4px an unset left padding becomes roundedWidth + 1
				// and an unset right padding 0, since the top-right corner cell already adds
				// roundedWidth. Example: roundedWidth 8 gives left 9px and right 0px.
				if (p.Left.IsEmpty)
				{
					p.Left = Unit.Pixel(roundedWidth + 1);
					if (p.Right.IsEmpty)
					{
						p.Right = Unit.Pixel(0);
					}
				}
			}

			// does padding become smaller because of the inner border
			int shiftBecauseOfBorder = 1 - innerBorderWidth;
			// shiftBecauseOfBorder is 1 without an inner border and 0 with a 1px one, and is
			// forced to 0 when negative, when extraPadding is positive or for a rounded table.
			// Example: innerBorderWidth 0 gives 1, so automatic text padding becomes 7px left and
			// 6px right.
			if (shiftBecauseOfBorder < 0 || extraPadding > 0 || roundedTable)
			{
				shiftBecauseOfBorder = 0;
			}

			// Automatic padding is filled only for empty sides and only along an automatic
			// dimension: an empty width sets left and right, an empty height sets top and bottom.
			if (txt.Length > 0)
			{
				if (controlStyle.Width.IsEmpty) // automatic width
				{
					if (p.Left.IsEmpty)
					{
						p.Left = Unit.Pixel(6 + shiftBecauseOfBorder);
					}

					// The right base is 7 only for Client.IsXP with a rounded image and 5
					// otherwise, reduced by roundedWidth and clamped at 0. Example: IsXP, rounded,
					// roundedWidth 3 and shift 1 give max(7 + 1 - 3, 0) = 5px.
					int extraRight = (owner.Client.IsXP && rounded != null ? 7 : 5);
					if (p.Right.IsEmpty)
					{
						p.Right = Unit.Pixel(Math.Max(extraRight + shiftBecauseOfBorder - roundedWidth, 0));
					}
				}
				if (controlStyle.Height.IsEmpty) // automatic height
				{
					if (p.Top.IsEmpty)
					{
						p.Top = Unit.Pixel(shiftBecauseOfBorder);
					}
					if (p.Bottom.IsEmpty)
					{
						// Bottom padding is max(shift + 1 - roundedHeight, 0); with shift 1 and no
						// rounded image that gives top 1px and bottom 2px.
						p.Bottom = Unit.Pixel(Math.Max(shiftBecauseOfBorder + 1 - roundedHeight, 0));
					}
				}
			}
			else if (url.Length > 0 && rounded != null) // image
			{
				// make a gap for the image
				if (p.Left.IsEmpty && roundedWidth > 0)
				{
					// For an image-only rounded button the image is moved clear of the top-left
					// corner by the corner size on each unset side.
					p.Left = Unit.Pixel(roundedWidth);
				}
				if (p.Top.IsEmpty && roundedHeight > 0)
				{
					p.Top = Unit.Pixel(roundedHeight);
				}
			}
			// When content shifting or extra inner-border padding applies, the padding is stored
			// in padding0 as pixel numbers for top, right, bottom and left and written through
			// WritePadding, which reuses padding0 for the per-state script strings; otherwise it
			// is written directly.
			if (shift > 0 || extraPadding > 0)
			{
				// only 'auto value' paddings can be changed
				if (padding0 == null)
				{
					padding0 = new int[4];
				}
				padding0[0] = (int)p.Top.Value;
				padding0[1] = (int)p.Right.Value;
				padding0[2] = (int)p.Bottom.Value;
				padding0[3] = (int)p.Left.Value;
				// Bits 1, 2, 4 and 8 of shift name the top, right, bottom and left sides that a
				// shifted state takes a pixel from; a zero side gets 1px so that pixel exists and
				// the clamping in WritePadding does not change the total size.
				if (shift > 0)
				{
					if (padding0[0] == 0 && ((shift & 1) != 0))
					{
						padding0[0] = 1;
					}
					if (padding0[1] == 0 && ((shift & 2) != 0))
					{
						padding0[1] = 1;
					}
					if (padding0[2] == 0 && ((shift & 4) != 0))
					{
						padding0[2] = 1;
					}
					if (padding0[3] == 0 && ((shift & 8) != 0))
					{
						padding0[3] = 1;
					}
				}
				// The current state is passed as the appearance index, so the markup starts with
				// the same padding, shift included, that the client string for this state carries.
				WritePadding(str, appearance, state, false);
			}
			else
			{
				WriteRect0(str, p, "padding:");
			}
			// Margin from the default appearance goes through WriteRect0, which writes nothing
			// when every side is empty and 0px for each empty side otherwise.
			WriteRect0(str, owner.Appearance.Style.Margin, "margin:");

			// Without a rounded image the cell carries the inner border, or the rounded-table
			// variant, and an optional background image written only for names longer than three
			// characters and mapped through owner.ImagePath.
			if (rounded == null) // regular button style
			{
				if (roundedTable)
				{
					WriteRoundedInnerBorder(str);
				}
				else
				{
					WriteInnerBorder(str);
				}
				string img = appearance.Style.BackgroundImage;
				if (img.Length == 0)
				{
					img = controlStyle.BackgroundImage;
				}
				if (img.Length > 3)
				{
					str.Append("background-image:url(").Append(owner.ImagePath(img)).Append(");");
				}
			}
			else
			{
				// with rounded images:
				// a such way we do not override inner border style!!
				str.Append("background:url(").Append(rounded).Append(") no-repeat top left;");
			}
			if (rounded != null || roundedTable)
			{
				str.Append("line-height:normal;");
			}
            str.Append("\"");

			// Alignment is written as HTML attributes on the cell; the vertical value is the one
			// already adjusted for a text-less button above.
			if (owner.Alignments.HorizontalAll != HorizontalAlign.NotSet)
			{
				str.Append(" align=\"").Append(owner.Alignments.HorizontalAll.ToString()).Append("\"");
			}
			if (alignVert.Length > 0)
			{
				str.Append(" valign=\"").Append(alignVert).Append("\"");
			}
			str.Append(">");
			str.Append(o.NewLine);
			indent();

			// DrawFields fills the cell with text, image and possibly the hidden input, in the
			// order chosen by the TextImage alignment.
			DrawFields(str, txt, url, alignVert, alignVertImg);

			outdent();
			wi(str);
			str.Append("</td>");

			// For an image-only regular button the hidden input gets its own cell after the
			// content cell; if DrawFields already drew it, inputWasPainted makes this call write
			// nothing.
			if (rounded == null && !roundedTable && txt.Length == 0 && url.Length != 0)
			{
				DrawInput(str, true/*<td>*/);
			}

			// Rounded images work as a sprite: the content cell shows the top-left of the image, a
			// roundedWidth-wide cell the top-right, and a row of roundedHeight the two bottom
			// corners; each corner cell holds an &nbsp;.
			if (roundedWidth > 0)
			{
				str.Append(o.NewLine);
				wi(str);
				str.Append("<td id=\"").Append(owner.htmlID).Append(ID_tdTopRight).Append("\"");
				str.Append(" style=\"background:url(").Append(rounded).Append(") no-repeat top right;");
				str.Append("width:").Append(roundedWidth).Append("px;\">");
				str.Append("&nbsp;</td>"); // "><td>" not work with CSS
			}

			if (roundedTable)
			{
				WriteRoundedTableEnd(str);
			}

			str.Append("</tr>");

			if (roundedHeight > 0)
			{
				str.Append(o.NewLine);
				wi(str);
				// The bottom-left cell spans the content column and takes the image's bottom-left
				// part; the bottom-right cell is added only when the image also has a width.
				str.Append("<tr><td id=\"").Append(owner.htmlID).Append(ID_tdBottomLeft).Append("\"");
				str.Append(" style=\"background:url(").Append(rounded).Append(") no-repeat bottom left;");
				str.Append("height:").Append(roundedHeight).Append("px;\">");
				str.Append("&nbsp;</td>");
				if (roundedWidth > 0)
				{
					str.Append(o.NewLine);
					wi(str);
					str.Append("<td id=\"").Append(owner.htmlID).Append(ID_tdBottomRight).Append("\"");
					// !! status bar in Nav
					str.Append(" style=\"background:url(").Append(rounded).Append(") no-repeat bottom right;");
					str.Append("width:").Append(roundedWidth).Append("px;\">");
					str.Append("&nbsp;</td>");
				}
				str.Append("</tr>");
			}

			outdent();
			str.Append(o.NewLine);
			wi(str);
			str.Append("</table>");

			// Closes the wrapper's cell, row and table opened before the main table, after undoing
			// its extra indent.
			if (extraInlineTable)
			{
				outdent();
				str.Append(o.NewLine);
                str.Append("</td></tr></table>");
			}
			// Whatever ClientScript.RegisterScriptBlock returns is appended to the same buffer, so
			// markup and script go out together.
			RenderInitScript(str);

			// The whole button is buffered and written to the output once.
			w(str.ToString());
		}

		/// <summary>
		/// Builds try{igbut_init("id",[params, appearance strings] plus an optional events array);}
		/// with a catch and registers it; nothing is emitted at design time or when owner.JSFile is
		/// null.
		/// </summary>
		private void RenderInitScript(StringBuilder html)
		{
			if (owner.JSFile == null || owner.IsDesignMode)
			{
				return;
			}
			StringBuilder s = new StringBuilder();
			s.Append("try{igbut_init(\"");
			s.Append(owner.htmlID).Append("\",[");
			RenderScriptParams(s);
			s.Append("]");
			RenderEvents(s);
			// An exception in the client init is caught and only shown by assigning a message to
			// status.
			s.Append(");}catch(e){status=\"Can not init button\";}");
			// The key "_" + UniqueID + "_start" is distinct for each control instance, so each
			// button registers its own init block.
			string script = ClientScript.RegisterScriptBlock(owner, typeof(WebButtonBase), "_" + owner.UniqueID + "_start", s, true, 0);
			html.Append(script);
		}
		
		/// <summary>
		/// Writes one quoted, comma-separated field list with fixed positions, where an unset
		/// option leaves its slot empty; for example AutoSubmit alone gives a 1 followed by twelve
		/// commas. The appearance strings follow after the closing quote.
		/// </summary>
		private void RenderScriptParams(StringBuilder str)
		{
			str.Append('"');
			if (owner.AutoSubmit)
			{
				str.Append('1');
			}
			str.Append(',');
			if (owner.DisplayMode == ButtonDisplayMode.InlineBlock)
			{
				str.Append('1');
			}
			str.Append(',');
			if (owner.ClickOnSpaceKey)
			{
				str.Append('1');
			}
			str.Append(',');
			// The Enter key flag is written as '2' while the other flags in this list use '1'.
			if (owner.ClickOnEnterKey)
			{
				str.Append('2');
			}
			str.Append(',');
			// Rounded sizes are sent only with a rounded image, when that dimension is automatic
			// or a percentage and there is no wrapper table.
			if (rounded != null)
			{
				if (controlStyle.Width.IsEmpty || percentWidth)
				{
					if (!extraInlineTable)
					{
						str.Append(owner.GetRoundedWidthHeight(true, true));
					}
				}
			}
			str.Append(',');
			if (rounded != null)
			{
				if (controlStyle.Height.IsEmpty || percentHeight)
				{
					if (!extraInlineTable)
					{
						str.Append(owner.GetRoundedWidthHeight(false, true));
					}
				}
			}
			str.Append(',');
			// Border sizes are sent only for badBrowser clients without the wrapper; the width
			// additionally only when the width is a percentage.
			if (percentWidth && badBrowser && !extraInlineTable)
			{
				str.Append(borderWidth);
			}
			str.Append(',');
			if (badBrowser && !extraInlineTable)
			{
				str.Append(borderHeight);
			}
			str.Append(',');
			if (owner.IsValidationEnabled())
			{
				str.Append('1');
			}
			str.Append(',');
			if (owner.Focusable)
			{
				str.Append('1');
			}
			str.Append(',');
			// Same condition as the disabled attribute on the main cell: a Client.IsIE client and
			// no disabled fore color.
			if (owner.Client.IsIE)
			{
				if (owner.DisabledAppearance.Style.ForeColor.IsEmpty)
				{
					str.Append('1');
				}
			}
			str.Append(',');
			// The validation group and post back URL are placed into the quoted list as returned,
			// in the last two slots.
			string value = owner.GetValidationGroup();
			if (!string.IsNullOrEmpty(value))
			{
				str.Append(value);
			}
			str.Append(',');
			value = owner.GetPostBackUrl();
			if (!string.IsNullOrEmpty(value))
			{
				str.Append(value);
			}
			str.Append("\"");
			// One quoted appearance string follows for each index from 0 to numberOfAppearances -
			// 1, in index order; a null appearance yields a string with at most the padding and
			// background image entries.
			int i = -1;
			while (++i < owner.numberOfAppearances)
			{
				ButtonAppearance app = owner.AppearanceAt(i);
				str.Append(",");
				WriteScriptAppearance(str, app, i);
			}
		}

		/// <summary>
		/// Appends, after the params array, an array of name and handler pairs for each non-blank
		/// client event in a fixed order, and nothing when no handler is set or
		/// MayHaveClientSideEvents() is false. Example: only Click h1 and Blur h2 give
		/// ,["c","h1","blur","h2"].
		/// </summary>
		private void RenderEvents(StringBuilder str)
		{
			if (!owner.MayHaveClientSideEvents())
			{
				return;
			}
			bool inList = false;
			// Handlers are trimmed first, so one made only of whitespace counts as absent.
			string ev = owner.ClientSideEvents.Click.Trim();
			if (ev.Length > 0)
			{
				// The list opens with "[" at the first handler present. Later handlers add a comma
				// and only open the list if nothing was written before. Quotes are turned into
				// &quot; so they cannot end the JavaScript string early.
				str.Append(",[\"c\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			ev = owner.ClientSideEvents.Initialize.Trim();
			if (ev.Length > 0)
			{
				str.Append(',');
				if (!inList)
				{
					str.Append('[');
				}
				str.Append("\"init\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			ev = owner.ClientSideEvents.Blur.Trim();
			if (ev.Length > 0)
			{
				str.Append(',');
				if (!inList)
				{
					str.Append('[');
				}
				str.Append("\"blur\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			ev = owner.ClientSideEvents.Focus.Trim();
			if (ev.Length > 0)
			{
				str.Append(',');
				if (!inList)
				{
					str.Append('[');
				}
				str.Append("\"focus\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			ev = owner.ClientSideEvents.KeyDown.Trim();
			if (ev.Length > 0)
			{
				str.Append(',');
				if (!inList)
				{
					str.Append('[');
				}
				str.Append("\"keydown\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			ev = owner.ClientSideEvents.KeyUp.Trim();
			if (ev.Length > 0)
			{
				str.Append(',');
				if (!inList)
				{
					str.Append('[');
				}
				str.Append("\"keyup\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			ev = owner.ClientSideEvents.MouseDown.Trim();
			if (ev.Length > 0)
			{
				str.Append(',');
				if (!inList)
				{
					str.Append('[');
				}
				str.Append("\"mousedown\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			ev = owner.ClientSideEvents.MouseMove.Trim();
			if (ev.Length > 0)
			{
				str.Append(',');
				if (!inList)
				{
					str.Append('[');
				}
				str.Append("\"mousemove\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			ev = owner.ClientSideEvents.MouseOut.Trim();
			if (ev.Length > 0)
			{
				str.Append(',');
				if (!inList)
				{
					str.Append('[');
				}
				// MouseOut and MouseOver are written under the short names mo and mi; the other
				// events use their lower-case names.
				str.Append("\"mo\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			ev = owner.ClientSideEvents.MouseUp.Trim();
			if (ev.Length > 0)
			{
				str.Append(',');
				if (!inList)
				{
					str.Append('[');
				}
				str.Append("\"mouseup\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			ev = owner.ClientSideEvents.MouseOver.Trim();
			if (ev.Length > 0)
			{
				str.Append(',');
				if (!inList)
				{
					str.Append('[');
				}
				str.Append("\"mi\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			ev = owner.ClientSideEvents.Paint.Trim();
			if (ev.Length > 0)
			{
				str.Append(',');
				if (!inList)
				{
					str.Append('[');
				}
				str.Append("\"paint\",\"").Append(ev.Replace("\"", "&quot;")).Append('"');
				inList = true;
			}
			if (inList)
			{
				str.Append(']');
			}
		}

		/// <summary>
		/// With neither text nor image the cell gets the hidden input, or an &amp;nbsp; in a
		/// rounded table; ImageTop and ImageBottom stack text and image; other alignments put them
		/// side by side, in an inner two-cell table when both exist and the alignment value is 4 or
		/// more or the vertical alignments differ.
		/// </summary>
		protected virtual void DrawFields(StringBuilder str, string txt, string url, string alignVert, string alignVertImg)
		{
			// image holds the url length and is passed to DrawText as a layout hint: negative for
			// stacked text written as a block, positive for side by side, 0 when there is no
			// image.
			int image = url.Length;
			ButtonTextImageAlign ti = owner.Alignments.TextImage;
			if (txt.Length == 0 && url.Length == 0)
			{
				wi(str);
				if (roundedTable)
				{
					str.Append("&nbsp;");
				}
				else
				{
					DrawInput(str, false); // not <td>
				}
				str.Append(o.NewLine);
				return;
			}
			if (ti == ButtonTextImageAlign.ImageBottom)
			{
				// Text comes first and the image after it; the text's padding-bottom gives the
				// spacing.
				DrawText(str, txt, -image, "bottom:");
				DrawImage(str, url);
				return;
			}
			if (ti == ButtonTextImageAlign.ImageTop)
			{
				DrawImage(str, url);
				DrawText(str, txt, -image, "top:");
				return;
			}

			// Alignment values of 4 and above give a 100% wide inner table with the first cell
			// aligned left and the second right, pushing text and image to opposite sides.
			bool rightTI = ((int)ti >= 4);
			bool inner = (image != 0 && txt.Length > 0 &&
				(rightTI || !alignVertImg.Equals(alignVert)));

			// imageRight is true for ImageLeft and TextRightImageLeft; DrawImage then runs first
			// and the text follows with a left padding.
			bool imageRight = (ti == ButtonTextImageAlign.ImageLeft || ti == ButtonTextImageAlign.TextRightImageLeft);
			string alignVertLeft; // of inner T/I cell
            if (inner) // inner table needed
            {
				wi(str);
				// The <TABLE> with Width=100% attribute causes problems with Dragging if used inside a CN
				// where a draggable CN is supported, so its border is reset.
				str.Append("<table cellspacing=\"0\" cellpadding=\"0\" height=\"100%\"")
                    .Append(" style=\"border:0px;\"")
					.Append(" id=\"").Append(owner.htmlID).Append(ID_tableInner).Append("\"");
				if (cssClass.Length > 0)
				{
					str.Append(" class=\"").Append(cssClass).Append("\"");
				}
				if (rightTI)
				{
					str.Append(" width=\"100%\"");
				}
				// nowrap goes only on the cell that holds the text, unless word wrapping is on.
				str.Append("><tr><td");
                if (owner.Overflow != ButtonOverflow.WordWrap && !imageRight)
				{
					str.Append(" nowrap=\"nowrap\"");
				}
				// The first cell takes the image's vertical alignment when it holds the image and
				// the text's otherwise; the second cell takes the other one.
				alignVertLeft = imageRight ? alignVertImg : alignVert;
				if (alignVertLeft.Length > 0)
				{
					str.Append(" valign=\"").Append(alignVertLeft).Append("\"");
				}
				if (rightTI)
				{
					str.Append(" align=\"left\"");
				}
				str.Append(">");
				str.Append(o.NewLine);
            }

			if (imageRight)
			{
				DrawImage(str, url);
			}
			else
			{
				DrawText(str, txt, image, "right:");
			}

			if (inner)
			{
				wi(str);
				str.Append("</td><td");
				if (owner.Overflow != ButtonOverflow.WordWrap && imageRight)
				{
					str.Append(" nowrap=\"nowrap\"");
				}
				alignVertLeft = (imageRight ? alignVert : alignVertImg);
				if (alignVertLeft.Length > 0)
				{
					str.Append(" valign=\"").Append(alignVertLeft).Append("\"");
				}
				if (rightTI)
				{
					str.Append(" align=\"right\"");
				}
				str.Append(">");
				str.Append(o.NewLine);
			}

			if (imageRight)
			{
				DrawText(str, txt, image, "left:");
			}
			else
			{
				DrawImage(str, url);
			}

			// An image-only regular button with a fixed width gets the hidden input inside the
			// content cell; with automatic width VisitObjects places it in a separate cell
			// instead.
			if (!roundedTable && rounded == null && txt.Length == 0 && url.Length != 0)
			{
				if (!controlStyle.Width.IsEmpty)
				{
					DrawInput(str, false); // not <td>
				}
			}

			if (inner)
			{
				wi(str);
				str.Append("</td></tr></table>");
				str.Append(o.NewLine);
			}
		}

		/// <summary>
		/// Emits the form element behind the button: a near-invisible input of type submit when
		/// AutoSubmit is on and button otherwise, named with UniqueID and carrying the text as its
		/// value, plus access key, tab index and disabled state; nothing at design time or on a
		/// second call.
		/// </summary>
		protected virtual void DrawInput(StringBuilder str, bool td/*tag*/)
		{
			if (owner.IsDesignMode || inputWasPainted)
			{
				// design mode or already output
				return;
			}
			inputWasPainted = true;
			if (td)
			{
				str.Append(o.NewLine);
			}
			wi(str);

			if (td)
			{
				str.Append("<td>");
			}
			str.Append("<input id=\"").Append(owner.htmlID).Append("\" type=\"");
			str.Append(owner.AutoSubmit ? "submit" : "button");
			str.Append("\" size=\"0\" style=\"font-size:2px;padding:0px;z-index:-1;border:0px;background:transparent;outline:0px;");
			// Safari: a zero-sized input reduces the button height to zero
			str.Append(owner.Client.IsSafari ? "width:1px;height:1px;" : "width:0px;height:0px;");
			str.Append("\" name=\"").Append(owner.UniqueID).Append("\"")
				.Append(" value=\"").Append(owner.ToHtmlString(owner.Text)).Append("\"");

			string accessKey = owner.AccessKey;
			if (accessKey.Length > 0)
			{
				str.Append(" accesskey=\"").Append(accessKey).Append("\"");
			}
			// A non-focusable button gets tabindex -1 so the hidden input is skipped by keyboard
			// navigation; a tab index of 0 is left out.
			int tabIndex = owner.TabIndex;
			if (!owner.Focusable)
			{
				tabIndex = -1;
			}
			if (tabIndex != 0)
			{
				str.Append(" tabindex=\"").Append(tabIndex).Append("\"");
			}
			if (!owner.Enabled0)
			{
				str.Append(" disabled=\"true\"");
			}
			str.Append(" />");
			if (td)
			{
				str.Append("</td>");
			}
			str.Append(o.NewLine);
		}

		/// <summary>
		/// Writes the text span with its own color and font rules, and places the hidden input
		/// before the span for rounded-image buttons and after it for regular ones; a rounded table
		/// gets no input here.
		/// </summary>
		protected virtual void DrawText(StringBuilder str, string txt, int image, string padding)
		{
			if (rounded != null && !roundedTable)
			{
				DrawInput(str, false); // not <td>
			}

			if (txt.Length == 0)
			{
				return;
			}
			wi(str);
			str.Append("<span unselectable=\"on\"")
				.Append(" id=\"").Append(owner.htmlID).Append(ID_spanText).Append("\"");
			if (cssClass.Length > 0)
			{
				str.Append(" class=\"").Append(cssClass).Append("\"");
			}
			str.Append(" style=\"border:0px;background:none;");
			Color color = appearance.Style.ForeColor;
			if (color.IsEmpty)
			{
				color = controlStyle.ForeColor;
			}
			// A disabled button at run time with no color and no CSS class falls back to
			// WebButtonBase.DefDisabledColor.
			if (color.IsEmpty && cssClass.Length == 0 && !owner.IsDesignMode && !owner.Enabled0)
			{
				color = WebButtonBase.DefDisabledColor;
			}
			if (!(color.IsEmpty || color.Equals(Color.Transparent)))
			{
				str.Append("color:").Append(ColorTranslator.ToHtml(color)).Append(';');
			}

			FontInfo font = appearance.Style.Font;
			FontInfo fs = controlStyle.Font;
			// The font family comes from the appearance when it names a font and from the control
			// style otherwise; with neither and no CSS class a fixed family is written, chosen by
			// Client.IsNetscape.
			if (font.Names.Length != 0 || fs.Names.Length != 0)
			{
				WriteFontName(str, (font.Names.Length != 0 ? font : fs), "font-family:", ";");
			}
			else if (cssClass.Length == 0)
			{
				str.Append("font-family:")
					.Append(owner.Client.IsNetscape ? "Microsoft Sans Serif;" : "Arial;");
			}

			// Font size takes the appearance value, then the control style's, then 10pt when there
			// is no CSS class; the client string for the Current state uses the same 10pt default.
			FontUnit unit = font.Size;
			if (unit.IsEmpty)
			{
				unit = controlStyle.Font.Size;
			}
			if (!unit.IsEmpty)
			{
				str.Append("font-size:").Append(unit.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';');
			}
			else if (cssClass.Length == 0)
			{
				str.Append("font-size:").Append("10pt;");
			}

			// Bold and italic come from either style; only one text-decoration is written, checked
			// in the order underline, overline, strikeout.
			if (font.Bold || fs.Bold)
			{
				str.Append("font-weight:bold;");
			}
			if (font.Italic || fs.Italic)
			{
				str.Append("font-style:italic;");
			}
			if (font.Underline || fs.Underline)
			{
				str.Append("text-decoration:underline;");
			}
			else if (font.Overline || fs.Overline)
			{
				str.Append("text-decoration:overline;");
			}
			else if (font.Strikeout || fs.Strikeout)
			{
				str.Append("text-decoration:line-through;");
			}
			// Custom rules 1 and 2 go on the span, with the working appearance's value winning
			// over the default appearance's; rule 0 goes on the main table through
			// WriteOuterStyle.
			string s = appearance.GetCustomRule(1);
			if (s == null)
			{
				s = owner.Appearance.GetCustomRule(1);
			}
			if (s != null)
			{
				str.Append(CustomRules[1]).Append(s).Append(';');
			}
			s = appearance.GetCustomRule(2);
			if (s == null)
			{
				s = owner.Appearance.GetCustomRule(2);
			}
			if (s != null)
			{
				str.Append(CustomRules[2]).Append(s).Append(';');
			}

			// Image-text spacing becomes padding on the side of the text that faces the image.
			// Example: text before the image with spacing 4 gives padding-right:4px.
			int spacing = owner.ImageTextSpacing;
			if (image != 0)
			{
				if (spacing > 0 || image < 0)
				{
					if (spacing > 0)
					{
						str.Append("padding-").Append(padding).Append(spacing).Append("px;");
					}
					if (image < 0)
					{
						// block
						str.Append("display:block;");
					}
				}
			}
			str.Append("\"");
			str.Append(">");
			str.Append(txt.Replace("\"", "&quot;"));
			str.Append("</span>");
			str.Append(o.NewLine);

			if (rounded == null && !roundedTable)
			{
				DrawInput(str, false); // not <td>
			}
		}

		/// <summary>
		/// Writes the img with its id, optional width and height from the default appearance's
		/// Image settings, and alt text from GetImageAlt(); an empty url writes nothing.
		/// </summary>
		protected virtual void DrawImage(StringBuilder str, string url)
		{
			if (url.Length == 0)
			{
				return;
			}
			wi(str);
			str.Append("<img unselectable=\"on\"")
				.Append(" id=\"").Append(owner.htmlID).Append(ID_imgImage).Append("\"");
			str.Append(" style=\"");
			if (borderImage)
			{
				WriteOuterBorder(str);
			}
			Unit w = owner.Appearance.Image.Width;
			if (!w.IsEmpty)
			{
				str.Append("width:").Append(w.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';');
			}
			w = owner.Appearance.Image.Height;
			if (!w.IsEmpty)
			{
				str.Append("height:").Append(w.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';');
			}
			str.Append("\"");
			str.Append(" alt=\"").Append(owner.GetImageAlt()).Append("\"");
			str.Append(" border=\"0\" src=\"").Append(url).Append("\" />");
			str.Append(o.NewLine);
		}

		////////////////////////////////////////////////////////////
		//					private methods
		///////////////////////////////////////////
		private void WriteOuterStyle(StringBuilder str, bool noWidth, bool noHeight)
		{
			Style styleass = appearance.Style;

			// The cursor comes from the disabled appearance for a disabled button and from the
			// control style otherwise; Hand maps to CSS pointer, other values use the enum name.
			Cursors curs = Cursors.NotSet;
			if (!owner.Enabled0)
			{
				curs = owner.DisabledAppearance.Style.Cursor;
			}
			if (curs == Cursors.NotSet)
			{
				curs = controlStyle.Cursor;
			}
			if (curs != Cursors.NotSet)
			{
				str.Append("cursor:").Append(curs == Cursors.Hand ? "pointer" : curs.ToString()).Append(';');
			}

			// With a rounded image the table width is r, the image size from
			// GetRoundedWidthHeight(true, true), when roundedWidth is 0 or the pixel width is
			// larger than r. Example: r 80 and width 120px give 80px.
			Unit w = controlStyle.Width;
			if (!noWidth)
			{
				if (rounded != null) // width of rounded image
				{
					int r = owner.GetRoundedWidthHeight(true, true);// crisp
					if (roundedWidth == 0 || // !! no width provided by users
						(w.Type == UnitType.Pixel && w.Value > r)) // at least big enough
					{
						w = Unit.Pixel(r);
					}
				}
				// A button with no width, no text and no serialized image gets 57px; an empty
				// height without a serialized image becomes 24px for text-less buttons or clients
				// other than Client.IsIE.
				if (w.IsEmpty && owner.Text.Length == 0 && !owner.Appearance.ShouldSerializeImage())
				{
					w = Unit.Pixel(57);
				}
				if (!w.IsEmpty)
				{
					str.Append("width:").Append(w.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';');
				}
			}
			if (!noHeight)
			{
				w = controlStyle.Height;
				if (rounded != null) // width of rounded image
				{
					int r = owner.GetRoundedWidthHeight(false, true);// crisp
					if (roundedHeight == 0 || // !! no width provided by users
						(w.Type == UnitType.Pixel && w.Value > r)) // at least big enough
					{
						w = Unit.Pixel(r);
					}
				}
				if (w.IsEmpty && !owner.Appearance.ShouldSerializeImage())
				{
					if (owner.Text.Length == 0 || !owner.Client.IsIE)
					{
						// Mac IE uses default height of 25 when Height = 0
						w = Unit.Pixel(24);
					}
				}
				if (!w.IsEmpty)
				{
					str.Append("height:").Append(w.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';');
				}
			}
			// Plain buttons carry the outer border on the main table; rounded images and rounded
			// tables draw their own edges.
			if (rounded == null && !roundedTable)
			{
				WriteOuterBorder(str);
			}
			// Custom rule 0 goes on the main table, with the working appearance's value winning
			// over the default appearance's.
			string s = appearance.GetCustomRule(0);
			if (s == null)
			{
				s = owner.Appearance.GetCustomRule(0);
			}
			if (s != null)
			{
				str.Append(CustomRules[0]).Append(s).Append(';');
			}
		}

		/// <summary>
		/// Resolves the outer border from the appearance style with the control style as fallback,
		/// then writes either one border shorthand or separate style, width and color lists for
		/// top, right, bottom and left, and stores the resulting sizes in borderWidth and
		/// borderHeight.
		/// </summary>
		private void WriteOuterBorder(StringBuilder str)
		{
			Style styleAppearance = appearance.Style;

			// get values from styleAppearance and controlStyle
			Color color = styleAppearance.BorderColor;
			if (color.IsEmpty)
			{
				color = controlStyle.BorderColor;
			}
			Color backColor = styleAppearance.BackColor;
			if (backColor.IsEmpty)
			{
				backColor = controlStyle.BackColor;
			}
			// A missing or transparent back color becomes SystemColors.Control; it later replaces
			// border colors that are empty or transparent.
			if (backColor.IsEmpty || backColor.Equals(Color.Transparent))
			{
				backColor = SystemColors.Control; // default background
			}
			Unit width = styleAppearance.BorderWidth;
			if (width.IsEmpty)
			{
				width = controlStyle.BorderWidth;
			}
			BorderStyle style = styleAppearance.BorderStyle;
			if (style == BorderStyle.NotSet)
			{
				style = controlStyle.BorderStyle;
			}
			// BorderStyle.None or an explicit width of 0 or less suppresses the outer border
			// entirely, border details included.
			if (style == BorderStyle.None)
			{
				// CSS-275. Styling CompactBorder is ignored
				return;
			}
			if (!(width.IsEmpty) && width.Value <= 0)
			{
				return;
			}

			// Border details model
			BorderDetails detailsAppearance = styleAppearance.BorderDetails;
			// The appearance's details are used when IsDataPossible holds for them and the control
			// style's otherwise; when both hold they are merged into a new object with the
			// appearance copied last, so its sides win.
			if (!BorderDetails.IsDataPossible(detailsAppearance))
			{
				detailsAppearance = controlStyle.BorderDetails;
			}
			else if (BorderDetails.IsDataPossible(controlStyle.BorderDetails))
			{
				// apply controlStyle first
				detailsAppearance = new BorderDetails();
				detailsAppearance.CopyFrom(controlStyle.BorderDetails);
				detailsAppearance.CopyFrom(styleAppearance.BorderDetails);
			}

			// does Details provide all values ?
			bool updated = !detailsAppearance.IsEmpty();
			// With no details, width or style a plain button writes no outer border at all; only
			// the design-time emulation writes a 1px solid light gray border with darker right and
			// bottom sides.
			if (!updated && width.IsEmpty && style == BorderStyle.NotSet)
			{
				// browser's (DownLevel) default button
				if (!fixDesignStyle)
				{
					return;
				}
				// render look'n'feel of host-prohibited buttons as in MenuItems
				updated = true;
				width = Unit.Pixel(1);
				color = Color.FromArgb(240, 240, 240); // light gray
				style = BorderStyle.Solid;
				detailsAppearance = new BorderDetails();
				detailsAppearance.ColorRight = detailsAppearance.ColorBottom = Color.FromArgb(112, 112, 112);
			}
			if (width.IsEmpty)
			{
				width = Unit.Pixel(1);
			}
			if (style == BorderStyle.NotSet)
			{
				style = BorderStyle.Solid;
			}

			Color[] colors = null;
			Unit[] widths = null;
			BorderStyle[] styles = null;

			// A per-side array is built only for a property whose four sides differ; uniform
			// details replace the single color, width or style instead, and if all three end up
			// uniform the shorthand path is used.
			if (updated)
			{
				// just update ..see if anything is missing
				if (detailsAppearance.ColorBottom.Equals(detailsAppearance.ColorLeft)
					&& detailsAppearance.ColorBottom.Equals(detailsAppearance.ColorRight)
					&& detailsAppearance.ColorBottom.Equals(detailsAppearance.ColorTop))
				{
					if (!(detailsAppearance.ColorBottom.IsEmpty))
					{
						color = detailsAppearance.ColorBottom;
					}
				}
				else
				{
					colors = new Color[] {
                            detailsAppearance.ColorTop,
                            detailsAppearance.ColorRight,
                            detailsAppearance.ColorBottom,
                            detailsAppearance.ColorLeft};
				}
				if (detailsAppearance.WidthBottom.Equals(detailsAppearance.WidthLeft)
					&& detailsAppearance.WidthBottom.Equals(detailsAppearance.WidthRight)
					&& detailsAppearance.WidthBottom.Equals(detailsAppearance.WidthTop))
				{
					if (!(detailsAppearance.WidthBottom.IsEmpty))
					{
						// Top is used here because all four widths are equal.
						width = detailsAppearance.WidthTop;
						if (width.Value <= 0)
						{
							return;
						}
					}
				}
				else
				{
					widths = new Unit[] {
                            detailsAppearance.WidthTop,
                            detailsAppearance.WidthRight,
                            detailsAppearance.WidthBottom,
                            detailsAppearance.WidthLeft};
				}
				if (detailsAppearance.StyleTop == detailsAppearance.StyleRight
					&& detailsAppearance.StyleTop == detailsAppearance.StyleBottom
					&& detailsAppearance.StyleTop == detailsAppearance.StyleLeft)
				{
					if (detailsAppearance.StyleTop != BorderStyle.NotSet)
					{
						style = detailsAppearance.StyleTop;
						if (style == BorderStyle.None)
						{
							return;
						}
					}
				}
				else
				{
					styles = new BorderStyle[] {
                            detailsAppearance.StyleTop,
                            detailsAppearance.StyleRight,
                            detailsAppearance.StyleBottom,
                            detailsAppearance.StyleLeft};
				}
				if (colors == null && widths == null && styles == null)
				{
					// no differences between TRBL
					updated = false;
				}
			}

			// w is the whole-pixel part of the resolved width, used for the size totals and the
			// 0px side totals below.
			int w = (int)width.Value;

			if (color.IsEmpty || color.Equals(Color.Transparent))
			{
				color = backColor; // default color
			}

			// Shorthand path: a style of None or a width under 1px writes nothing; otherwise, for
			// example a 2px Solid border writes border:2px Solid followed by the HTML color, and
			// both border sizes become 2.
			if (!updated)
			{
				// standard style attributes
				if (style == BorderStyle.None || w < 1)
				{
					return;
				}
				borderHeight = borderWidth = w;
				str.Append("border:").Append(width.ToString(System.Globalization.CultureInfo.InvariantCulture));
				str.Append(' ').Append(style.ToString());
				str.Append(' ').Append(ColorTranslator.ToHtml(color));
				str.Append(';');
				return;
			}

			int pass2 = -1;

			// Per-side styles fall back to the resolved style; a None side has its width forced to
			// 0px when widths are written per side.
			str.Append("border-style:");
			if (styles == null)
			{
				str.Append(style.ToString());

				if (style == BorderStyle.None)
				{
					width = Unit.Pixel(w = 0);
					widths = null; // A_ID_BorderWidth is not needed
				}
			}
			else
			{
				pass2 = 0;
				for (; pass2 < 4; ++pass2)
				{
					BorderStyle st = styles[pass2];
					if (st == BorderStyle.NotSet)
					{
						st = style;
					}
					if (st == BorderStyle.None && widths != null)
					{
						// old-IE draws even empty cells and does not notice style attribute..reset width
						widths[pass2] = Unit.Pixel(0);
					}
					str.Append(st.ToString());
					if (pass2 < 3)
					{
						str.Append(' ');
					}
				}
			}
			str.Append(';');

			str.Append("border-width:");
			if (widths == null)
			{
				str.Append(width.ToString(System.Globalization.CultureInfo.InvariantCulture));
				borderHeight = borderWidth = w;
			}
			else
			{
				pass2 = 0;
				for (; pass2 < 4; ++pass2)
				{
					// A side with its own color but no width takes the resolved width and sets
					// A_BorderWidth, so the script strings carry the widths as well.
					if (widths[pass2].IsEmpty && colors != null &&
						!colors[pass2].IsEmpty)
					{
						// don't show colors if not writing the width: NET1-2005
						widths[pass2] = width;
						a_script |= A_BorderWidth; // update script
					}
					// borderHeight adds the top and bottom entries, indexes 0 and 2, and
					// borderWidth the right and left ones; an empty side is written as 0px yet
					// still adds w. Example: w 1 and widths empty, 2px, empty, 2px from 0 give
					// borderHeight 2 and borderWidth 4.
					if (widths[pass2].IsEmpty)
					{
						str.Append("0px");
						if ((pass2 % 2) == 0) // height
						{
							borderHeight += w; // not in %
						}
						else
						{
							borderWidth += w;
						}
					}
					else
					{
						str.Append(widths[pass2].ToString(System.Globalization.CultureInfo.InvariantCulture));
						if ((pass2 % 2) == 0) // height
						{
							borderHeight += (int)widths[pass2].Value;
						}
						else
						{
							borderWidth += (int)widths[pass2].Value;
						}
					}
					if (pass2 < 3)
					{
						str.Append(' ');
					}
				}
			}
			str.Append(';');

			str.Append("border-color:");
			if (colors == null)
			{
				str.Append(ColorTranslator.ToHtml(color));
			}
			else
			{
				pass2 = 0;
				for (; pass2 < 4; ++pass2)
				{
					// Empty side colors take the resolved color, and transparent sides take the
					// back color.
					if (colors[pass2].IsEmpty)
					{
						colors[pass2] = color;
					}
					else if (colors[pass2].Equals(Color.Transparent))
					{
						colors[pass2] = backColor;
					}
					str.Append(ColorTranslator.ToHtml(colors[pass2]));
					if (pass2 < 3)
					{
						str.Append(' ');
					}
				}
			}
			str.Append(';');
		}

		/// <summary>
		/// Writes border-width, border-style and border-color for the main cell from the working
		/// appearance's inner border, filling empty sides from the default appearance's inner
		/// border; nothing is written when neither holds data, unless the design-time emulation is
		/// on.
		/// </summary>
		private void WriteInnerBorder(StringBuilder str)
		{
			BorderDetails detailsControl = appearance.InnerBorder;
			BorderDetails detailsPreset = owner.Appearance.InnerBorder;

			bool noDetails = !BorderDetails.IsDataPossible(detailsControl) &&
				!BorderDetails.IsDataPossible(detailsPreset);
			if (noDetails)
			{
				if (!fixDesignStyle)
				{
					return;
				}
				// emulate the host-prohibited buttons
				detailsControl = new BorderDetails();
				detailsControl.ColorBottom = detailsControl.ColorRight =
					Color.FromArgb(160, 160, 160); // gray
				detailsControl.ColorTop = detailsControl.ColorLeft = Color.White;
				detailsControl.StyleLeft = detailsControl.StyleTop =
					detailsControl.StyleRight = detailsControl.StyleBottom =
					BorderStyle.Solid;
				detailsControl.WidthLeft = detailsControl.WidthTop =
					detailsControl.WidthRight = detailsControl.WidthBottom = Unit.Pixel(1);
			}

			// Up-Level Runtime and Design do not know about ControlStyle
			Color[] colors = new Color[] {
                detailsControl.ColorTop,
            detailsControl.ColorRight,
            detailsControl.ColorBottom,
            detailsControl.ColorLeft};
			Unit[] widths = new Unit[] {
                    detailsControl.WidthTop,
                    detailsControl.WidthRight,
                    detailsControl.WidthBottom,
                    detailsControl.WidthLeft};
			BorderStyle[] styles = new BorderStyle[] {
                detailsControl.StyleTop,
            detailsControl.StyleRight,
            detailsControl.StyleBottom,
            detailsControl.StyleLeft};

			// Only when the two detail objects differ are empty sides filled from the default
			// appearance.
			if (detailsControl != detailsPreset)
			{
				// some missing values should be taken from preset details
				if (colors[0].IsEmpty) colors[0] = detailsPreset.ColorTop;
				if (colors[1].IsEmpty) colors[1] = detailsPreset.ColorRight;
				if (colors[2].IsEmpty) colors[2] = detailsPreset.ColorBottom;
				if (colors[3].IsEmpty) colors[3] = detailsPreset.ColorLeft;

				if (widths[0].IsEmpty) widths[0] = detailsPreset.WidthTop;
				if (widths[1].IsEmpty) widths[1] = detailsPreset.WidthRight;
				if (widths[2].IsEmpty) widths[2] = detailsPreset.WidthBottom;
				if (widths[3].IsEmpty) widths[3] = detailsPreset.WidthLeft;

				if (styles[0] == BorderStyle.NotSet) styles[0] = detailsPreset.StyleTop;
				if (styles[1] == BorderStyle.NotSet) styles[1] = detailsPreset.StyleRight;
				if (styles[2] == BorderStyle.NotSet) styles[2] = detailsPreset.StyleBottom;
				if (styles[3] == BorderStyle.NotSet) styles[3] = detailsPreset.StyleLeft;
			}
			bool allEquals = true;
			int pass2 = 0;
			for (; pass2 < 4; ++pass2)
			{
				// An unset width becomes 1px when that side has a color and 0px otherwise; each of
				// width, style and color collapses to a single value when all four sides match.
				if (widths[pass2].IsEmpty)
				{
					widths[pass2] = Unit.Pixel(colors[pass2].IsEmpty ? 0 : 1);
				}
				if (!widths[pass2].Equals(widths[0]))
				{
					allEquals = false;
				}
			}

			str.Append("border-width:");
			if (allEquals)
			{
				str.Append(widths[0].ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			else
			{
				pass2 = 0;
				for (; pass2 < 4; ++pass2)
				{
					str.Append(widths[pass2].ToString(System.Globalization.CultureInfo.InvariantCulture));
					if (pass2 < 3)
					{
						str.Append(' ');
					}
				}
			}
			str.Append(';');

			allEquals = true;
			pass2 = 0;
			for (; pass2 < 4; ++pass2)
			{
				if (styles[pass2] == BorderStyle.NotSet)
				{
					// An unset style becomes Solid for a colored side and None for an uncolored
					// one, so sides without a color draw nothing.
					styles[pass2] = (colors[pass2].IsEmpty ? BorderStyle.None :
						BorderStyle.Solid);
				}
				if (styles[pass2] != styles[0])
				{
					allEquals = false;
				}
			}

			str.Append("border-style:");
			if (allEquals)
			{
				str.Append(styles[0].ToString());
			}
			else
			{
				pass2 = 0;
				for (; pass2 < 4; ++pass2)
				{
					str.Append(styles[pass2].ToString());
					if (pass2 < 3)
					{
						str.Append(' ');
					}
				}
			}
			str.Append(';');

			// Empty or transparent side colors take the back color, resolved with the same
			// fallbacks as in WriteOuterBorder.
			Color backColor = appearance.Style.BackColor;
			if (backColor.IsEmpty)
			{
				backColor = controlStyle.BackColor;
			}
			if (backColor.IsEmpty || backColor.Equals(Color.Transparent))
			{
				backColor = SystemColors.Control; // default background
			}

			allEquals = true;
			pass2 = 0;
			for (; pass2 < 4; ++pass2)
			{
				if (colors[pass2].IsEmpty || colors[pass2].Equals(Color.Transparent))
				{
					colors[pass2] = backColor;
				}
				if (!colors[pass2].Equals(colors[0]))
				{
					allEquals = false;
				}
			}

			str.Append("border-color:");
			if (allEquals)
			{
				str.Append(ColorTranslator.ToHtml(colors[0]));
			}
			else
			{
				pass2 = 0;
				for (; pass2 < 4; ++pass2)
				{
					str.Append(ColorTranslator.ToHtml(colors[pass2]));
					if (pass2 < 3)
					{
						str.Append(' ');
					}
				}
			}
			str.Append(';');
		}

		/// <summary>
		/// Writes name followed by top, right, bottom and left, with 0px for empty sides. Example:
		/// top 2px and left 5px only give padding:2px 0px 0px 5px;
		/// </summary>
		private void WriteRect0(StringBuilder str, Rectangle r, string name)
		{
			if (r.IsEmpty())
			{
				return;
			}
			str.Append(name);
			Unit v = r.Top;
			str.Append(v.IsEmpty ? "0px" : v.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(' ');
			v = r.Right;
			str.Append(v.IsEmpty ? "0px" : v.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(' ');
			v = r.Bottom;
			str.Append(v.IsEmpty ? "0px" : v.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(' ');
			v = r.Left;
			str.Append(v.IsEmpty ? "0px" : v.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';');
		}

		/// <summary>
		/// Builds padding for appearance index i from padding0, adding any extra inner-border
		/// padding and a one-pixel content shift; with script true it writes the pd id and the four
		/// values for a client string and may write nothing, otherwise a CSS padding declaration.
		/// </summary>
		private void WritePadding(StringBuilder str, ButtonAppearance app, int i, bool script)
		{
			ButtonContentShiftType s =
				(app == null ? ButtonContentShiftType.NotSet : app.ContentShift);
			if (i == 3 || i == 8) // Mouse LeftButton state
			{
				// default content shift for button pushes
				if (s == ButtonContentShiftType.NotSet && owner.AllowDefaultShift())
				{
					// States 3 and 8 without their own content shift use DownRight when
					// AllowDefaultShift() allows it.
					s = ButtonContentShiftType.DownRight;
				}
			}

			// For i above 0 the extra padding becomes app.extraPadding minus the base extraPadding
			// minus innerBorderWidth. Example: base 1px inner border, a state with 3px gives
			// extraPadding 2, so base padding grows by 2 and that state adds 3 - 2 - 1 = 0,
			// keeping border plus padding at 3.
			int ep = extraPadding;
			if (i > 0)
			{
				// padding becomes bigger with border 
				if (app == null)
				{
					ep = -1; // cancel 
				}
				else
				{
					if (script || app.extraPadding >= 0)
					{
						ep = app.extraPadding - ep - innerBorderWidth;
					}
				}
				// Without a shift for this state, script output is skipped when there is no
				// positive base extra padding or ep is negative; otherwise the values are written
				// unshifted.
				if (s <= 0)// ButtonContentShiftType.NotSet or Type.None
				{
					if (extraPadding < 1 || ep < 0)
					{
						if (script)
						{
							return;
						}
					}
					s = ButtonContentShiftType.None; // in order to draw result
				}
			}
			else
			{
				s = ButtonContentShiftType.None;
			}

			// setup padding[4]
			int p0 = padding0[0]; // Top
			int p1 = padding0[1]; // Right
			int p2 = padding0[2]; // Bottom
			int p3 = padding0[3]; // Left
			// Example: padding0 1, 6, 2, 7 with ep 0 and DownRight gives padding:2px 5px 1px 8px;
			// each shift moves one pixel between opposite sides, so the total stays the same.
			if (ep > 0)
			{
				p0 += ep;
				p1 += ep;
				p2 += ep;
				p3 += ep;
			}
			if ((s & ButtonContentShiftType.Up) != 0)
			{
				// icon will be shifted towards left-top corner
				if (--p0 < 0)
				{
					p0 = 0;
				}
				p2++;
			}
			else if ((s & ButtonContentShiftType.Down) != 0)
			{
				// shift icon towards right-bottom corner
				p0++;
				if (--p2 < 0)
				{
					p2 = 0;
				}
			}
			if ((s & ButtonContentShiftType.Right) != 0)
			{
				if (--p1 < 0)
				{
					p1 = 0;
				}
				p3++;
			}
			else if ((s & ButtonContentShiftType.Left) != 0)
			{
				p1++;
				if (--p3 < 0)
				{
					p3 = 0;
				}
			}
			if (script)
			{
				str.Append(A_ID_Padding).Append(';');
			}
			else
			{
				str.Append("padding:");
			}
			str.Append(p0).Append("px ").Append(p1).Append("px ")
				.Append(p2).Append("px ").Append(p3).Append("px;");
		}

		////////////////////////////////////////////////////////////
		//					behavior
		///////////////////////////////////////////
		private void SetScriptAttributes()
		{
			// a_script starts empty, or with A_BackgroundImage for rounded images so each state's
			// corner image is sent to the client.
			a_script = (rounded == null ? 0 : A_BackgroundImage);

			// The shared static CustomRules array is handed to FillCustomRules here and again for
			// each appearance in CheckAppearance; DrawText, WriteOuterStyle and
			// WriteScriptAppearance read rule names from it.
			owner.Appearance.FillCustomRules(CustomRules);

			shift = 0; // initial (mouse up)
			// width/height of inner border
			Padding p = controlStyle.Padding;
			// Any non-pixel padding side sets shift to -1, which stops CheckAppearance from
			// collecting shift bits, so no per-state padding is scripted for that reason.
			if (!(p.Left.IsEmpty) && p.Left.Type != UnitType.Pixel
				|| (!(p.Right.IsEmpty) && p.Right.Type != UnitType.Pixel
				|| (!(p.Top.IsEmpty) && p.Top.Type != UnitType.Pixel
				|| (!(p.Bottom.IsEmpty) && p.Bottom.Type != UnitType.Pixel))))
			{
				// percents..
				shift = -1;
			}

			ButtonAppearance app = owner.Appearance;
			BorderDetails details = app.InnerBorder;
			// innerBorderWidth is the integer average of the top and bottom inner widths;
			// extraPadding becomes 0 only when the left and right average is the same. Example:
			// top 1, bottom 1, left 2, right 0 give 1 both ways, so extraPadding 0 and
			// app.extraPadding 1.
			innerBorderWidth = (((int)details.WidthTop.Value +
				(int)details.WidthBottom.Value) / 2);
			extraPadding = -1;
			if (innerBorderWidth == ((int)details.WidthLeft.Value +
				(int)details.WidthRight.Value) / 2)
			{
				// just copy the value: no auto
				// this variable also acts as indicator of the specified InnerBorder
				extraPadding = 0;
				app.extraPadding = innerBorderWidth;
			}

			int pass = 0;
			// The pre-increment starts the loop at index 1, so index 0 is not checked.
			while (++pass < owner.numberOfAppearances)
			{
				app = owner.AppearanceAt(pass);
				CheckAppearance(app, pass);
			}
		}

		/// <summary>
		/// Compares appearance i with the merged control style and the default appearance, setting
		/// an a_script bit for each attribute that differs so WriteScriptAppearance writes it for
		/// every state; it also collects content shift bits and may raise extraPadding.
		/// </summary>
		private void CheckAppearance(ButtonAppearance app, int i)
		{
			// States 3 and 8 without a content shift add the default Right and Down bits; any
			// shift bit also makes padding a scripted attribute.
			if (shift >= 0 && i > 0)
			{
				if (app == null || app.ContentShift == ButtonContentShiftType.NotSet)
				{
					if (i == 3 || i == 8) // Mouse LeftButton state
					{
						shift |= 6; // 2(Right)+4(Down)
					}
				}
				else
				{
					shift |= (int)app.ContentShift;
				}
				if (shift > 0)
				{
					a_script |= A_Padding;
				}
			}
			if (app == null)
			{
				return; // end of iteration
			}
			Style style = app.Style;

			Color c;
			// Color a_script
            if (!HasAttribute(A_ForeColor))
			{
				c = style.ForeColor;
				// For the Disabled state with a fully empty style DefDisabledColor stands in, so a
				// gray fore color is scripted.
				if (style.IsEmpty() && i == (int)DisplayState.Disabled)
				{
					// automatically gray text for disabled buttons
					c = WebButtonBase.DefDisabledColor;
				}
				if (!(c.IsEmpty) && !(c.Equals(controlStyle.ForeColor)))
				{
					a_script |= A_ForeColor;
				}
			}

			// CssClass.. a_script
            if (!HasAttribute(A_CssClass))
			{
				string cn = style.CssClass;
				if (cn.Length > 0 && !cn.Equals(controlStyle.CssClass))
				{
					a_script |= A_CssClass;
				}
			}

			// BackgroundImage.. a_script
			if (!HasAttribute(A_BackgroundImage))
			{
				string s = (rounded == null ? style.BackgroundImage : string.Empty);
				if (s.Length > 0 && !s.Equals(controlStyle.BackgroundImage))
				{
					a_script |= A_BackgroundImage;
				}
			}

			// CustomRules.. a_script (Filter)
			app.FillCustomRules(CustomRules);
			if (!HasAttribute(A_CustomRule1))
			{
				string s = app.GetCustomRule(0);
				if (s != null && !s.Equals(owner.Appearance.GetCustomRule(0)))
				{
					a_script |= A_CustomRule1;
				}
			}

			// CustomRules.. a_script (LetterSpacing)
            if (!HasAttribute(A_CustomRule2))
			{
				string s = app.GetCustomRule(1);
				if (s != null && !s.Equals(owner.Appearance.GetCustomRule(1)))
				{
					a_script |= A_CustomRule2;
				}
			}

			// CustomRules.. a_script (WritingMode)
            if (!HasAttribute(A_CustomRule3))
			{
				string s = app.GetCustomRule(2);
				if (s != null && !s.Equals(owner.Appearance.GetCustomRule(2)))
				{
					a_script |= A_CustomRule3;
				}
			}

			// CustomRules.. a_script
            if (!HasAttribute(A_CustomRule4))
			{
				string s = app.GetCustomRule(3);
				if (s != null && !s.Equals(owner.Appearance.GetCustomRule(3)))
				{
					a_script |= A_CustomRule4;
				}
			}

			// Name.. a_script
			if (!HasAttribute(A_FontName))
			{
				string s = style.Font.Name;
				if (s.Length > 0 && !s.Equals(controlStyle.Font.Name))
				{
					a_script |= A_FontName;
				}
			}
			// Size.. a_script
			if (!HasAttribute(A_FontSize))
			{
				if (!(style.Font.Size.IsEmpty))
				{
					if (!(style.Font.Size.Equals(controlStyle.Font.Size)))
					{
						a_script |= A_FontSize;
					}
				}
			}
			// Font flags are scripted only when a state turns on a flag that the control style
			// leaves off.
			if (style.Font.Bold && !controlStyle.Font.Bold)
			{
				a_script |= A_FontBold;
			}
			if (style.Font.Italic && !controlStyle.Font.Italic)
			{
				a_script |= A_FontItalic;
			}
			if (style.Font.Underline && !controlStyle.Font.Underline)
			{
				a_script |= A_FontUnderline;
			}
			if (style.Font.Overline && !controlStyle.Font.Overline)
			{
				a_script |= A_FontOverline;
			}
			if (style.Font.Strikeout && !controlStyle.Font.Strikeout)
			{
				a_script |= A_FontStrikeout;
			}
			// Url.. a_script
			if (!HasAttribute(A_ImageUrl))
			{
				string s = app.Url;
				if (s.Length > 0 && !s.Equals(owner.Appearance.Url))
				{
					a_script |= A_ImageUrl;
				}
			}

			// With a rounded image, border and back color bits are never set, since the corner
			// images draw the edges.
			if (rounded != null) // rounded images must override border
			{
				return;
			}

			// BorderDetails can enable and override values 
			BorderDetails d = style.BorderDetails;
			BorderDetails cd = controlStyle.BorderDetails;

			bool bd;
			var dataPossibleAppearance = BorderDetails.IsDataPossible(d);

			// Color a_script
			if (!HasAttribute(A_BorderColor))
			{
				c = style.BorderColor;
				bd = !(c.IsEmpty) && !c.Equals(controlStyle.BorderColor);
				// customized border details
				if (!bd && dataPossibleAppearance)
				{
					c = d.ColorBottom;
					bd = !(c.IsEmpty) && !c.Equals(cd.ColorBottom);
					if (!bd)
					{
						c = d.ColorLeft;
						bd = !(c.IsEmpty) && !c.Equals(cd.ColorLeft);
					}
					if (!bd)
					{
						c = d.ColorRight;
						bd = !(c.IsEmpty) && !c.Equals(cd.ColorRight);
					}
					if (!bd)
					{
						c = d.ColorTop;
						bd = !(c.IsEmpty) && !c.Equals(cd.ColorTop);
					}
				}
				if (bd) // colors differ
				{
					a_script |= A_BorderColor;
				}
			}

			// width a_script
			if (!HasAttribute(A_BorderWidth) && !roundedTable)
			{
				Unit w = style.BorderWidth;
				bd = !(w.IsEmpty) && !w.Equals(controlStyle.BorderWidth);
				// customized border details
				if (!bd && dataPossibleAppearance)
				{
					w = d.WidthBottom;
					bd = !(w.IsEmpty) && !w.Equals(cd.WidthBottom);
					if (!bd)
					{
						w = d.WidthLeft;
						bd = !(w.IsEmpty) && !w.Equals(cd.WidthLeft);
					}
					if (!bd)
					{
						w = d.WidthRight;
						bd = !(w.IsEmpty) && !w.Equals(cd.WidthRight);
					}
					if (!bd)
					{
						w = d.WidthTop;
						bd = !(w.IsEmpty) && !w.Equals(cd.WidthTop);
					}
				}
				if (bd)
				{
					a_script |= A_BorderWidth;
				}
			}

			// Style a_script
			if (!HasAttribute(A_BorderStyle))
			{
				BorderStyle st = style.BorderStyle;
				bd = !(st == BorderStyle.NotSet) && !(st == controlStyle.BorderStyle);
				//customized border details
				if (!bd && dataPossibleAppearance)
				{
					st = d.StyleBottom;
					bd = !(st == BorderStyle.NotSet) && !(st == cd.StyleBottom);
					if (!bd)
					{
						st = d.StyleLeft;
						bd = !(st == BorderStyle.NotSet) && !(st == cd.StyleLeft);
					}
					if (!bd)
					{
						st = d.StyleRight;
						bd = !(st == BorderStyle.NotSet) && !(st == cd.StyleRight);
					}
					if (!bd)
					{
						st = d.StyleTop;
						bd = !(st == BorderStyle.NotSet) && !(st == cd.StyleTop);
					}
				}
				if (bd)
				{
					a_script |= A_BorderStyle;
				}
			}

			// BackColor a_script
			if (!HasAttribute(A_BackColor))
			{
				c = style.BackColor;
				if (!(c.IsEmpty) && !c.Equals(controlStyle.BackColor))
				{
					a_script |= A_BackColor;
				}
			}
			// The inner border bits are considered only when this appearance serializes an inner
			// border.
			if (!(app.ShouldSerializeInnerBorder()))
			{
				return;
			}
			cd = owner.Appearance.InnerBorder;
			d = app.InnerBorder;
			// including unfilled values for the preset

			// Color a_script
            if (!HasAttribute(A_InnerBorderColor))
			{
				if (!(d.ColorBottom.IsEmpty) && !d.ColorBottom.Equals(cd.ColorBottom) ||
					(!d.ColorTop.IsEmpty && !d.ColorTop.Equals(cd.ColorTop) ||
					(!(d.ColorLeft.IsEmpty) && !d.ColorLeft.Equals(cd.ColorLeft) ||
					(!(d.ColorRight.IsEmpty) && !d.ColorRight.Equals(cd.ColorRight)))))
				{
					// customized inner border color attribute
					a_script |= A_InnerBorderColor;
				}
			}

			if (roundedTable)
			{ 
				// inner border width is not changeable with roundedTable
				return;
			}
			
			// width a_script
			if (!HasAttribute(A_InnerBorderWidth))
			{
				if (!(d.WidthBottom.IsEmpty) && !d.WidthBottom.Equals(cd.WidthBottom) ||
					(!d.WidthTop.IsEmpty && !d.WidthTop.Equals(cd.WidthTop) ||
					(!(d.WidthLeft.IsEmpty) && !d.WidthLeft.Equals(cd.WidthLeft) ||
					!d.WidthRight.IsEmpty && !d.WidthRight.Equals(cd.WidthRight))))
				{
					// customized inner border width attribute
					a_script |= A_InnerBorderWidth;
				}
			}
			// When inner border width is scripted and the base has a consistent inner border, a
			// thicker inner border here sets app.extraPadding to its average and extraPadding to
			// the difference. Example: base 1px and this state 3px give app.extraPadding 3 and
			// extraPadding 2.
			if (extraPadding >= 0 && HasAttribute(A_InnerBorderWidth))
			{
				int i1;
				if (innerBorderWidth < (i1 = ((int)d.WidthTop.Value +
					(int)d.WidthBottom.Value) / 2))
				{
					app.extraPadding = i1; // maximum
					extraPadding = i1 - innerBorderWidth;
				}
			}

			// style a_script
			if (!HasAttribute(A_InnerBorderStyle))
			{
				if (d.StyleBottom != BorderStyle.NotSet && d.StyleBottom != cd.StyleBottom ||
					(d.StyleTop != BorderStyle.NotSet && d.StyleTop != cd.StyleTop ||
					(d.StyleLeft != BorderStyle.NotSet && d.StyleLeft != cd.StyleLeft ||
					(d.StyleRight != BorderStyle.NotSet && d.StyleRight != cd.StyleRight))))
				{
					// customized inner border style attribute
					a_script |= A_InnerBorderStyle;
				}
			}
		}

		/// <summary>
		/// Writes the color entry for one state: a null app means the outer border from style,
		/// otherwise the inner border of app; four colors when the sides differ, else one. For
		/// states after Current empty sides are filled from the control style or default
		/// appearance, and an entry without a color is left out.
		/// </summary>
		private void WriteScriptBorderColor(StringBuilder str, Style style,
			ButtonAppearance app, int i, string id)
		{
			BorderDetails d = (app == null ? style.BorderDetails : app.InnerBorder);
			Color c = (app == null ? style.BorderColor : Color.Empty);
			Color bc = style.BackColor;
			if (bc.IsEmpty)
			{
				bc = controlStyle.BackColor;
			}
			if (bc.IsEmpty || bc.Equals(Color.Transparent))
			{
				bc = SystemColors.Control; // default background
			}

			if (BorderDetails.IsDataPossible(d))
			{
				Color cb = d.ColorBottom;
				if (cb.Equals(d.ColorLeft)
					&& cb.Equals(d.ColorRight)
					&& cb.Equals(d.ColorTop))
				{
					if (!(cb.IsEmpty))
					{
						c = cb;
					}
				}
				else
				{
					Color[] ca = new Color[] {
                                d.ColorTop,
                                d.ColorRight,
                                cb,
                                d.ColorLeft};

					// Later states fill empty sides from the base details so the client gets
					// complete values.
					if (c.IsEmpty && i > (int)DisplayState.Current)
					{
						BorderDetails cd = (app == null ? controlStyle.BorderDetails :
							owner.Appearance.InnerBorder);
						if (BorderDetails.IsDataPossible(cd))
						{
							if (ca[0].IsEmpty)
							{
								ca[0] = cd.ColorTop;
							}
							if (ca[1].IsEmpty)
							{
								ca[1] = cd.ColorRight;
							}
							if (ca[2].IsEmpty)
							{
								ca[2] = cd.ColorBottom;
							}
							if (ca[3].IsEmpty)
							{
								ca[3] = cd.ColorLeft;
							}
						}
					}
					// not in current appearance
					if (app == null && i > (int)DisplayState.Current && c.IsEmpty)
					{
						// not in current appearance, so take control style
						c = controlStyle.BorderColor;
					}
					if (c.IsEmpty || c.Equals(Color.Transparent))
					{
						c = bc;
					}

					str.Append(id).Append(';');

					for (int p = 0; p < 4; p++)
					{
						if (ca[p].Equals(Color.Transparent))
						{
							ca[p] = bc;
						}
						str.Append(ColorTranslator.ToHtml((ca[p].IsEmpty ? c : ca[p])));
						if (p < 3)
						{
							str.Append(' ');
						}
					}
					str.Append(';');
					return;
				}
			}

			// For states after Current with no color the entry is omitted; Current always writes
			// the id, with an empty value when no color applies.
			if (c.IsEmpty && i > (int)DisplayState.Current)
			{
				return;
			}
			str.Append(id).Append(';');

			if (!(c.IsEmpty))
			{
				str.Append(ColorTranslator.ToHtml(c.Equals(Color.Transparent) ? bc : c));
			}
			str.Append(';');
		}

		/// <summary>
		/// Writes the width entry for one state in the same way as WriteScriptBorderColor; a side
		/// with no width anywhere becomes 1px when either detail has a color for it and 0px
		/// otherwise.
		/// </summary>
		private void WriteScriptBorderWidth(StringBuilder str, Style style,
			ButtonAppearance app, int i, string id)
		{
			BorderDetails d = (app == null ? style.BorderDetails : app.InnerBorder);
			BorderDetails cd = (app == null ? controlStyle.BorderDetails :
				owner.Appearance.InnerBorder);

			Unit w = (app == null ? style.BorderWidth : Unit.Empty);
			if (BorderDetails.IsDataPossible(d))
			{
				Unit wb = d.WidthBottom;
				// The uniform path needs a non-empty bottom width equal to the other three; four
				// empty widths go through the per-side path.
				if (!wb.IsEmpty && wb.Equals(d.WidthLeft)
					&& wb.Equals(d.WidthRight)
					&& wb.Equals(d.WidthTop))
				{
					if (!(wb.IsEmpty))
					{
						w = wb;
					}
				}
				else
				{
					Unit[] wa = new Unit[] {
                                d.WidthTop,
                                d.WidthRight,
                                wb,
                                d.WidthLeft};

					if (w.IsEmpty && i > (int)DisplayState.Current)
					{
						if (BorderDetails.IsDataPossible(cd))
						{
							if (wa[0].IsEmpty)
							{
								wa[0] = cd.WidthTop;
							}
							if (wa[1].IsEmpty)
							{
								wa[1] = cd.WidthRight;
							}
							if (wa[2].IsEmpty)
							{
								wa[2] = cd.WidthBottom;
							}
							if (wa[3].IsEmpty)
							{
								wa[3] = cd.WidthLeft;
							}
						}
					}
					// not in current appearance
					if (app == null && w.IsEmpty && i > (int)DisplayState.Current)
					{
						// not in current appearance, so take control style
						w = controlStyle.BorderWidth;
					}

					str.Append(id).Append(';');

					for (int p = 0; p < 4; p++)
					{
						if (wa[p].IsEmpty)
						{
							if (!(w.IsEmpty))
							{
								wa[p] = w;
							}
							else
							{
								switch (p)
								{
								case 0:
									wa[p] = Unit.Pixel(!(d.ColorTop.IsEmpty) || !(cd.ColorTop.IsEmpty) ? 1 : 0);
									break;
								case 1:
									wa[p] = Unit.Pixel(!(d.ColorRight.IsEmpty) || !(cd.ColorRight.IsEmpty) ? 1 : 0);
									break;
								case 2:
									wa[p] = Unit.Pixel(!(d.ColorBottom.IsEmpty) || !(cd.ColorBottom.IsEmpty) ? 1 : 0);
									break;
								case 3:
									wa[p] = Unit.Pixel(!(d.ColorLeft.IsEmpty) || !(cd.ColorLeft.IsEmpty) ? 1 : 0);
									break;
								}
							}
						}
						str.Append(wa[p].ToString(System.Globalization.CultureInfo.InvariantCulture));
						if (p < 3)
						{
							str.Append(' ');
						}
					}
					str.Append(';');
					return;
				}
			}

			if (w.IsEmpty && i > (int)DisplayState.Current)
			{
				return;
			}
			str.Append(id).Append(';');

			str.Append(w.IsEmpty ? "0px" : w.ToString(System.Globalization.CultureInfo.InvariantCulture));
			str.Append(';');
		}
		/// <summary>
		/// Writes the style entry for one state; unset sides take the resolved style and then
		/// Solid, and Current with no style at all writes none.
		/// </summary>
		private void WriteScriptBorderStyle(StringBuilder str, Style style,
			ButtonAppearance app, int i, string id)
		{
			BorderDetails d = (app == null ? style.BorderDetails : app.InnerBorder);
			BorderDetails cd = (app == null ? controlStyle.BorderDetails :
				owner.Appearance.InnerBorder);

			BorderStyle b = (app == null ? style.BorderStyle : BorderStyle.NotSet);
			if (BorderDetails.IsDataPossible(d))
			{
				BorderStyle sb = d.StyleBottom;
				if (sb != BorderStyle.NotSet && sb == d.StyleLeft
					&& sb == d.StyleRight
					&& sb == d.StyleTop)
				{
					b = sb;
				}
				else
				{
					BorderStyle[] sa = new BorderStyle[] {
                                d.StyleTop,
                                d.StyleRight,
                                sb,
                                d.StyleLeft};

					if (b == BorderStyle.NotSet && i > (int)DisplayState.Current)
					{
						if (BorderDetails.IsDataPossible(cd))
						{
							if (sa[0] == BorderStyle.NotSet)
							{
								sa[0] = cd.StyleTop;
							}
							if (sa[1] == BorderStyle.NotSet)
							{
								sa[1] = cd.StyleRight;
							}
							if (sa[2] == BorderStyle.NotSet)
							{
								sa[2] = cd.StyleBottom;
							}
							if (sa[3] == BorderStyle.NotSet)
							{
								sa[3] = cd.StyleLeft;
							}
						}
					}
					// not in current appearance
					if (app == null && b == BorderStyle.NotSet && i > (int)DisplayState.Current)
					{
						// not in current appearance, so take control style
						b = controlStyle.BorderStyle;
					}

					str.Append(id).Append(';');

					for (int p = 0; p < 4; p++)
					{
						if (sa[p] == BorderStyle.NotSet)
						{
							if ((sa[p] = b) == BorderStyle.NotSet)
							{
								sa[p] = BorderStyle.Solid;
							}
						}
						str.Append(sa[p].ToString());
						if (p < 3)
						{
							str.Append(' ');
						}
					}
					str.Append(';');
					return;
				}
			}

			if (b == BorderStyle.NotSet && i > (int)DisplayState.Current)
			{
				return;
			}
			str.Append(id).Append(';');

			str.Append((b == BorderStyle.NotSet ? "none" : b.ToString()));
			str.Append(';');
		}
		
		/// <summary>
		/// True when any bit of the mask is set, so an OR-ed mask tests for at least one of its
		/// attributes.
		/// </summary>
		protected bool HasAttribute(int scriptAttribute)
		{
			return ((a_script & scriptAttribute) != 0);
		}
		
		/// <summary>
		/// Produces one quoted string of id;value; pairs for each attribute flagged in a_script,
		/// with the last ';' turned into the closing quote. The Current state uses the merged
		/// control style and writes every flagged attribute, empty or default if unset, so the
		/// client can restore it; other states write only values they define.
		/// </summary>
		protected virtual void WriteScriptAppearance(StringBuilder str, ButtonAppearance app, int i)
		{
			str.Append("\""); // string value (opening quote)

			// write list of changed attributes and corresponding non-changed values
			string value;
			Style appearanceStyle = app == null ? null : app.Style;
			Style style = appearanceStyle;
			if (i == (int)DisplayState.Current)
			{
				style = controlStyle;
			}

			int iPostStop;
			int iValStart;

			if (extraPadding > 0 || HasAttribute(A_Padding))
			{
				WritePadding(str, app, i, true);
			}
			if (HasAttribute(A_BackgroundImage))
			{
				value = (style == null ? string.Empty : style.BackgroundImage);
				// With a rounded image each state without its own background image uses
				// owner.GetRoundedImageAt(i).
				if (value.Length == 0 && rounded != null)
				{
					value = owner.GetRoundedImageAt(i);
				}
				if (value != null && value.Length == 0 &&
					// may have changed
					i != (int)DisplayState.Current)
				{
					value = null;
				}
				if (value != null)
				{
					str.Append(A_ID_BackgroundImage).Append(';').Append(owner.ImagePath(value)).Append(';');
				}
			}
			// A null appearance ends after padding and background image, as no style exists for
			// the other attributes.
			if (app == null)
			{
				// check if value is empty
				int pos = str.Length - 1;
				// Replacing the final ';' with the quote closes the string without a trailing
				// separator; an empty list gets only the quote, giving "".
				if (str[pos] == ';')
				{
					str.Replace(';', '"', pos, 1);
				}
				else
				{
					str.Append("\"");
				}
				return;
			}

			Color v;
			// Outer border entries pass a null appearance and use the style; inner border entries
			// pass app so its inner border is read.
			if (rounded == null)
			{
				if (roundedTable)
				{
					WriteScriptRoundedTable(str, app, style, i);
				}
				else
				{
					if (HasAttribute(A_BorderWidth))
					{
						WriteScriptBorderWidth(str, style, null, i, A_ID_BorderWidth);
					}
					if (HasAttribute(A_BorderStyle))
					{
						WriteScriptBorderStyle(str, style, null, i, A_ID_BorderStyle);
					}
					if (HasAttribute(A_BorderColor))
					{
						WriteScriptBorderColor(str, style, null, i, A_ID_BorderColor);
					}
					if (HasAttribute(A_InnerBorderWidth))
					{
						WriteScriptBorderWidth(str, style, app, i, A_ID_InnerBorderWidth);
					}
					if (HasAttribute(A_InnerBorderStyle))
					{
						WriteScriptBorderStyle(str, style, app, i, A_ID_InnerBorderStyle);
					}
					if (HasAttribute(A_InnerBorderColor))
					{
						WriteScriptBorderColor(str, style, app, i, A_ID_InnerBorderColor);
					}
				}
				if (HasAttribute(A_BackColor))
				{
					v = style.BackColor;
					// A transparent back color is sent as an empty value, as the comment below
					// notes; Current sends an empty value when unset, and later states omit it.
					if (v.IsEmpty && i == (int)DisplayState.Current && roundedTable)
					{
						v = controlStyle.BackColor;
					}
					// it is not possible to specify full transparency via STYle attribute
					if (v.Equals(Color.Transparent))
					{
						value = string.Empty;
					}
					else
					{
						value = (v.IsEmpty ?
						(i == (int)DisplayState.Current ? string.Empty : null) :
						ColorTranslator.ToHtml(v));
					}
					if (value != null)
					{
						str.Append(A_ID_BackColor).Append(';').Append(value).Append(';');
					}
				}
			}

			if (HasAttribute(A_ForeColor))
			{
				v = style.ForeColor;
				// A Disabled state with no fore color is sent DefDisabledColor only for clients
				// other than Client.IsIE.
				if (v.IsEmpty && i == (int)DisplayState.Disabled && !(owner.Client.IsIE))
				{
					// automatically gray text for disabled buttons
					v = WebButtonBase.DefDisabledColor;
				}
				value = (v.IsEmpty ? (i == (int)DisplayState.Current ? string.Empty : null) : ColorTranslator.ToHtml(v));
				if (value != null)
				{
					str.Append(A_ID_ForeColor).Append(';').Append(value).Append(';');
				}
			}
			if (HasAttribute(A_CssClass))
			{
				value = style.CssClass;
				if (value.Length == 0 && i != (int)DisplayState.Current)
				{
					value = null;
				}
				if (value != null)
				{
					str.Append(A_ID_CssClass).Append(';').Append(value).Append(';');
				}
			}

			if (HasAttribute(A_FontName))
			{
				value = style.Font.Name;
				if (value.Length == 0 && i != (int)DisplayState.Current)
				{
					value = null;
				}
				if (value != null)
				{
					str.Append(A_ID_FontName).Append(';').Append(value).Append(';');
				}
			}
			if (HasAttribute(A_ImageUrl) && app != null)
			{
				value = app.Url;
				if (value.Length == 0 && i != (int)DisplayState.Current)
				{
					value = null;
				}
				if (value != null)
				{
					str.Append(A_ID_ImageUrl).Append(';').Append(owner.ImagePath(value)).Append(';');
				}
			}
			bool b;
			if (HasAttribute(A_FontBold))
			{
				b = style.Font.Bold;
				if (b || i == (int)DisplayState.Current)
				{
					str.Append(A_ID_FontBold).Append(';').Append(b ? "1" : string.Empty).Append(';');
				}
			}
			if (HasAttribute(A_FontItalic))
			{
				b = style.Font.Italic;
				if (b || i == (int)DisplayState.Current)
				{
					str.Append(A_ID_FontItalic).Append(';').Append(b ? "1" : string.Empty).Append(';');
				}
			}
			// The three decoration bits are tested together; the value lists the flagged
			// decorations this style sets, so underline and strikeout give "underline
			// line-through", and Current falls back to none.
			if (HasAttribute(A_FontUnderline | A_FontStrikeout | A_FontOverline)) // shortcut
			{
				value = null;
				if (HasAttribute(A_FontUnderline) && style.Font.Underline)
				{
					value = "underline";
				}
				if (HasAttribute(A_FontStrikeout) && style.Font.Strikeout)
				{
					if (value == null)
					{
						value = "line-through";
					}
					else
					{
						value += " line-through";
					}
				}
				if (HasAttribute(A_FontOverline) && style.Font.Overline)
				{
					if (value == null)
					{
						value = "overline";
					}
					else
					{
						value += " overline";
					}
				}
				if (value == null && i == (int)DisplayState.Current)
				{
					value = "none";
				}

				if (value != null)
				{
					str.Append(A_ID_TextDecoration).Append(';').Append(value).Append(';');
				}
			}
			if (HasAttribute(A_FontSize))
			{
				// An empty font size gives 10pt for Current, matching the default in DrawText, and
				// is left out for other states.
				FontUnit u = style.Font.Size;
				value = (u.IsEmpty ?
					(i == (int)DisplayState.Current ? "10pt" : null) :
					u.ToString(System.Globalization.CultureInfo.InvariantCulture));
				if (value != null)
				{
					str.Append(A_ID_FontSize).Append(';').Append(value).Append(';');
				}
			}

			// Custom rule values are cut from the lower-cased CustomRules text by finding the rule
			// name and taking everything up to the next ';' or the end. Example:
			// "filter:alpha(opacity=50);" yields alpha(opacity=50).
			string cr = style.CustomRules.ToLower(System.Globalization.CultureInfo.InvariantCulture);
			if (HasAttribute(A_CustomRule1))
			{
				value = null;
				if ((iPostStop = cr.IndexOf(CustomRules[0])) >= 0)
				{
					iValStart = iPostStop + CustomRules[0].Length;
					iPostStop = cr.IndexOf(';', iValStart);
					if (iPostStop < 0)
					{
						iPostStop = cr.Length;
					}
					value = cr.Substring(iValStart, iPostStop - iValStart);
				}
				if (value == null && i == (int)DisplayState.Current)
				{
					value = string.Empty;
				}
				if (value != null)
				{
					str.Append(A_ID_CustomRule1).Append(';').Append(value).Append(';');
				}
			}
			if (HasAttribute(A_CustomRule2))
			{
				value = null;
				if ((iPostStop = cr.IndexOf(CustomRules[1])) >= 0)
				{
					iValStart = iPostStop + CustomRules[1].Length;
					iPostStop = cr.IndexOf(';', iValStart);
					if (iPostStop < 0)
					{
						iPostStop = cr.Length;
					}
					value = cr.Substring(iValStart, iPostStop - iValStart);
				}
				if (value == null && i == (int)DisplayState.Current)
				{
					value = string.Empty;
				}
				if (value != null)
				{
					str.Append(A_ID_CustomRule2).Append(';').Append(value).Append(';');
				}
			}
			if (HasAttribute(A_CustomRule3))
			{
				value = null;
				if ((iPostStop = cr.IndexOf(CustomRules[2])) >= 0)
				{
					iValStart = iPostStop + CustomRules[2].Length;
					iPostStop = cr.IndexOf(';', iValStart);
					if (iPostStop < 0)
					{
						iPostStop = cr.Length;
					}
					value = cr.Substring(iValStart, iPostStop - iValStart);
				}
				if (value == null && i == (int)DisplayState.Current)
				{
					value = string.Empty;
				}
				if (value != null)
				{
					str.Append(A_ID_CustomRule3).Append(';').Append(value).Append(';');
				}
			}
			if (HasAttribute(A_CustomRule4))
			{
				value = null;
				if ((iPostStop = cr.IndexOf(CustomRules[3])) >= 0)
				{
					iValStart = iPostStop + CustomRules[3].Length;
					iPostStop = cr.IndexOf(';', iValStart);
					if (iPostStop < 0)
					{
						iPostStop = cr.Length;
					}
					value = cr.Substring(iValStart, iPostStop - iValStart);
				}
				if (value == null && i == (int)DisplayState.Current)
				{
					value = string.Empty;
				}
				if (value != null)
				{
					str.Append(A_ID_CustomRule4).Append(';').Append(value).Append(';');
				}
			}

			// check if value is empty
			int lastPos = str.Length - 1;
			// As for a null appearance, the final ';' becomes the closing quote or a quote is
			// appended when nothing was written.
			if (str[lastPos] == ';')
			{
				str.Replace(';', '"', lastPos, 1);
			}
			else
			{
				str.Append("\"");
			}
		}

		////////////////////////////////////////////////////////////
		//				virtual behavior/public
		///////////////////////////////////////////
		protected virtual void WriteScriptRoundedTable(StringBuilder str, ButtonAppearance app, Style style, int i)
		{
		}

		/// <summary>
		/// Virtual hooks for rounded table mode; derived classes can override them, and this class
		/// writes nothing through them.
		/// </summary>
		protected virtual void WriteRoundedInnerBorder(StringBuilder str)
		{
		}

		protected virtual void WriteRoundedTableStart(StringBuilder str)
		{
		}

		protected virtual void WriteRoundedTableEnd(StringBuilder str)
		{
		}

		/// <summary>
		/// Indexes 0 to 3 line up with the A_CustomRule1 to A_CustomRule4 bits and the
		/// GetCustomRule(0..3) indexes; each entry ends with the colon and is searched for in
		/// lower-cased rule text.
		/// </summary>
		private static string[] CustomRules =
            { "filter:", "letter-spacing:", "writing-mode:", "?:" };
	}
}
