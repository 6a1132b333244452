/*
 * Abstract base renderer that turns a tab control's render properties into HTML and CSS text.
 * InitStyles computes the shared layout state from RenderProps: row breaks, packed rounded-image
 * flags, the border line on the strip side, edge padding and the content iframe's size. Only after
 * that do the border, edge, image and iframe helpers give consistent output. VisitObjects runs
 * InitStyles when needed, writes a hidden field and then hands off to the RenderControl override.
 * Subclasses supply RenderTab and RenderSeparator, and RenderTabs and RenderMultirow call them
 * while walking the Tabs collection.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using System.Resources;
using System.Text;
using System.Drawing;
using System.Globalization;
using Style = Infragistics.WebUI.Shared.Style;
using Rectangle = Infragistics.WebUI.Shared.Rectangle;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	internal abstract class RendererBase : Infragistics.WebUI.Shared.RendererBase
	{
		#region vars

		internal RenderProps rp;
		/// <summary>
		/// style is the base tab style built by InitStyles and copied into per-state styles by
		/// Merge; sBuf is only allocated here.
		/// </summary>
		internal Style sBuf, style;
		/// <summary>
		/// selected is refreshed from rp.SelectedIndex on every VisitObjects. widthIframe and
		/// heightIframe hold the content client size in pixels, 0 when unknown. rounded packs three
		/// flag bytes: tab in bits 0-7, center in bits 8-15, bar in bits 16-23.
		/// </summary>
		internal int selected, widthIframe, heightIframe, rounded, extraCell;
		/// <summary>
		/// roundCenter is a copy of the center byte of rounded; the value 1 (ROUND_EMPTY alone)
		/// occurs only for the LeftRightOnly fill style. barHeight is clamped to zero or more by
		/// InitStyles.
		/// </summary>
		internal int roundCenter, roundShift, barHeight = 3;
		internal bool vertical, rowsFilled;
		/// <summary>
		/// rows holds the collection index where each tab row starts. padding follows CSS order
		/// top, right, bottom, left, and every entry is 0 or more once FixPadding ends.
		/// </summary>
		internal int[] rows, padding = new int[4];
		internal  bool isBackColor;
		internal string width = string.Empty, height = string.Empty;
		internal string width1 = string.Empty, height1 = string.Empty;
		internal string roundDef = string.Empty;
		/// <summary>
		/// extraTable is set by InitRounded for horizontal rounded tabs in IE outside design mode;
		/// selBorderFix copies it so that WriteEdge repaints the selected tab's line border in the
		/// back color.
		/// </summary>
		internal bool extraTable, selBorderFix;
		private Style controlStyle;
		private BorderStyle lineBorderStyle;
		/// <summary>
		/// 1 for non-IE, IE4 and IE8 clients, and 2 for other IE clients, when text orientation is
		/// vertical.
		/// </summary>
		internal int vertText;
		internal bool upLevel = true;
		internal int buttonStyles = -1;
		/// <summary>
		/// Set per row by RenderMultirow so that rows other than the selected one drop their border
		/// width on the side facing the other rows.
		/// </summary>
		internal string eraseBorderEdge = string.Empty;
		internal string backColorMultiRow = string.Empty;
		private Color lineBorderColor = Color.Empty;
		private Unit lineBorderWidth = Unit.Empty;
		internal Color backColor = Color.Empty;
		/// <summary>
		/// -1 until InitStyles first runs; VisitObjects uses the negative value to detect that
		/// initialization is still pending.
		/// </summary>
		internal int orient = -1;

		/// <summary>
		/// Suffixes for the default, hover, selected and disabled tab states (states 0 to 3), plus
		/// separator and button.
		/// </summary>
		internal const string defTab = "_0";
		internal const string hovTab = "_1";
		internal const string selTab = "_2";
		internal const string disTab = "_3";
		internal const string sepTab = "_s";
		internal const string button = "_b";

		/// <summary>
		/// Flag values for WriteBorder. Values up to NoBORDER produce no border, and
		/// BORDER_DISABLED combines BORDER_LINE with DISABLED.
		/// </summary>
		internal const int NORMAL = 0x00;
		internal const int NoBORDER = 0x01;
		internal const int BORDER_LINE = 0x02;
		internal const int BORDER_NoLINE = 0x04;
		internal const int NoBORDER_LINE = 0x08;
		internal const int DISABLED = 0x10;
		internal const int BORDER_DISABLED = BORDER_LINE | DISABLED;

		internal const int LEFT = 0x0080;
		internal const int RIGHT = 0x0100;

		/// <summary>
		/// Byte indexes into rounded for GetRounded: 0 is the tab byte, 1 the center byte, 2 the
		/// bar byte.
		/// </summary>
		internal const int ROUND_LEFT = 0;
		internal const int ROUND_CENTER = 1;
		internal const int ROUND_RIGHT = 2;
		/// <summary>
		/// Bits inside one rounded byte: 0x01 suppresses a background position, 0x04 selects left
		/// and 0x08 top alignment, 0x10 and 0x20 ask FixRoundPadding for side padding, and 0x40
		/// skips the edge's line border.
		/// </summary>
		internal const int ROUND_NONE = 0x00;
		internal const int ROUND_EMPTY = 0x01;
		internal const int ROUND_RIGHT_BOTT = 0x02;
		internal const int ROUND_LEFT_ALIGN = 0x04;
		internal const int ROUND_TOP_ALIGN = 0x08;
		internal const int ROUND_LEFT_PADDING = 0x10;
		internal const int ROUND_RIGHT_PADDING = 0x20;
		internal const int ROUND_NOBORDER = 0x40;

		/// <summary>
		/// Bits of extraCell, which InitRounded sets all together for orientations after
		/// BottomRight.
		/// </summary>
		internal const int ROUND_TR = 0x01;
		internal const int ROUND_ROTATE_EDGE = 0x02;
		internal const int ROUND_ROTATE_PADDING = 0x04;

		/// <summary>
		/// Lazily built placeholder collection shared by every renderer instance through the static
		/// field.
		/// </summary>
		internal static Tabs demo;
	
		#endregion vars

		internal RendererBase(RenderProps rp) 
		{
			this.rp = rp;
		}

		#region control style

		/// <summary>
		/// Cached after first access, so later reassignment of rp.ControlStyle is not seen by this
		/// renderer.
		/// </summary>
		internal Style ControlStyle
		{
			get
			{
				if (this.controlStyle == null)
				{
					this.controlStyle = this.rp.ControlStyle;
				}
				
				return this.controlStyle;
			}
		}

		#endregion Control style

		protected virtual void RenderControl()
		{
		}

		protected virtual void RenderTab(StringBuilder str, Tab tab, int index)
		{
		}

		protected virtual void RenderSeparator(StringBuilder str, TabItem sep)
		{
		}

		internal bool IsDesign
		{
			// False rather than throwing when rp or its owner is missing.
			get { return rp != null && rp.owner != null && rp.owner.IsDesign; }
		}

		/// <summary>
		/// Each step feeds the next, so the order matters. InitRounded must run before the back
		/// color fallback because that fallback reads roundCenter. The line border is cleared here
		/// so that InitLine recomputes it, and InitLine must run before FixPadding, which reads
		/// lineBorderWidth.
		/// </summary>
		public virtual void InitStyles()
		{
			orient = rp.owner.orient;

            if (IsDesign || !rowsFilled) rows = rp.owner.FillRows();
			eraseBorderEdge = string.Empty;
			backColorMultiRow = string.Empty;
			isBackColor = false;
			extraTable = selBorderFix = false;
			barHeight = rp.BarHeight;
			if (barHeight < 0) barHeight = 0;
			this.lineBorderColor = Color.Empty;

			
			InitRounded();

			

			this.backColor = this.rp.SelectedTabStyle.BackColor;
			// The back color comes from the selected tab style, then the default tab style. The
			// control's color is used only without CSS classes and when the result is empty or
			// transparent, and LeftRightOnly rounding falls back to #C0C0C0.
			if (this.backColor.IsEmpty) this.backColor = this.rp.DefaultTabStyle.BackColor;

			if (rp.owner.cssStrings == null && (this.backColor.IsEmpty || this.backColor.Equals(Color.Transparent)))
			{
				this.backColor = this.ControlStyle.BackColor;
				if (this.backColor.IsEmpty && roundCenter == 1) this.backColor = Color.FromArgb(0xC0C0C0);
			}

			if (this.style == null) this.style = new Style();
			if (this.sBuf == null) this.sBuf = new Style();
			// A NullReferenceException during the merge resets the style instead of aborting
			// initialization.
			try { this.style.Merge(this.ControlStyle, true); }
			catch (NullReferenceException) { this.style.Reset(); }

			// The control's size and custom rules must not leak into each tab, so both are cleared
			// before the default tab style and the hover and selected sizes are merged in.
			this.style.Height = this.style.Width = Unit.Empty;
			
			this.style.CustomRules = string.Empty;

			StyleHelper.MergeWith (this.style, this.rp.DefaultTabStyle, false);

			StyleHelper.MergeSize (this.style, this.rp.HoverTabStyle, true);
			StyleHelper.MergeSize (this.style, this.rp.SelectedTabStyle, true);

			this.selBorderFix = extraTable;

			width = height = string.Empty;
			Unit ww = this.rp.owner.WidthOfControl;
			// In design mode an unsized control is laid out as 200px by 100px so the preview has
			// dimensions.
			if (ww.IsEmpty && IsDesign) ww = Unit.Pixel(200);
			width = ww.ToString(CultureInfo.InvariantCulture);

			Unit hh = this.rp.owner.HeightOfControl;
			if (hh.IsEmpty && IsDesign) hh = Unit.Pixel(100);
			if (!hh.IsEmpty) height = hh.ToString(CultureInfo.InvariantCulture);

			widthIframe = heightIframe = 0;
			
			this.InitLine(this.orient);
			this.FixPadding(ww, hh);
		}

		public override void VisitObjects(HtmlTextWriter output) 
		{
             // The writer is cached in o so the helper methods called afterward can write without
             // receiving it.
             if (output != null) this.o = output;
			
			if (rp == null || this.o == null) return;
			
            // Styles are recomputed on the first render and on every design-time render; at run
            // time a second call reuses the earlier state.
            if (orient < 0 || rp.owner.IsDesign) this.InitStyles();

            this.selected = this.rp.SelectedIndex;

			this.RenderData();
			
			this.RenderControl();
		}

		/// <summary>
		/// Padding comes from the control's custom CSS rules, with side-specific rules checked
		/// first and the padding shorthand second. The strip's estimated thickness is then
		/// subtracted from a pixel control size, and the client area that remains sets the iframe
		/// size.
		/// </summary>
		private void  FixPadding(Unit ww, Unit hh)
		{
			int padLeft = -1, padRight = -1, padTop = -1, padBottom = -1;
			string padCss = ControlStyle.CustomRules.ToLower(CultureInfo.InvariantCulture);

			int edgeBorder = lineBorderWidth.IsEmpty ? 0 : (int) lineBorderWidth.Value;
			if (upLevel && padCss.Length > 0) 
			{
				string[] temp = padCss.Split(';');
				foreach (string s in temp)
				{
					padCss = s;
					// A sum of the four sides detects whether this rule set any side. Only when
					// none changed is the rule read as the padding shorthand, which fills all four
					// sides and ends the scan.
					int hash = padLeft + padRight + padTop + padBottom;
					if (padCss.Length > 8 && padCss.IndexOf("padding") >= 0)
					{
						padLeft = ToInt(padCss, "-left", padLeft);
						padRight = ToInt(padCss, "-right", padRight);
						padTop = ToInt(padCss, "-top", padTop);
						padBottom = ToInt(padCss, "-bottom", padBottom);
						if (hash == padLeft + padRight + padTop + padBottom)
						{
							hash = ToInt(padCss, ":", -1);
							if (hash >= 0) 
							{
								padLeft = padRight = padTop = padBottom = hash;
								break;
							}
						}
					}
				}
			}
			padding[0] = padTop;
			padding[1] = padRight;
			padding[2] = padBottom;
			padding[3] = padLeft;

			// Sizes are rounded by adding 0.7 and truncating, so 99.5px becomes 100.
			int hhh = hh.IsEmpty ? 0 : (int)(hh.Value + 0.7);
			int www = ww.IsEmpty ? 0 : (int)(ww.Value + 0.7);
		
			#region Height

			if (hh.Type == UnitType.Pixel && hhh > 0)
			{
				// Orientations below 2 lay tabs along the height. Tab height is a pixel style
				// height of at least 6 plus the edge border; otherwise it is estimated from
				// padding plus font size (1.5 per pt, 1 per px), with a minimum of 12 plus both
				// edge borders. Example: 10pt font, no padding, 1px border gives 16+2=18.
				if (this.orient < 2)
				{
					int dddd = (int) (this.style.Height.Value + 0.7);
					if (dddd >= 6 && this.style.Height.Type == UnitType.Pixel)
					{
						dddd += edgeBorder;
					}
					else
					{
						dddd = 0;

						if (this.style.Padding.Top.Type == UnitType.Pixel) dddd += ((int)this.style.Padding.Top.Value) + 1;
						if (this.style.Padding.Bottom.Type == UnitType.Pixel) dddd += ((int)this.style.Padding.Bottom.Value) + 1;
						
						string size = this.style.Font.Size.IsEmpty ? string.Empty : this.style.Font.Size.ToString(CultureInfo.InvariantCulture);
						double fz = 0;
						if (size.EndsWith("pt")) fz = 1.50;
						else if (size.EndsWith("px")) fz = 1.00;

						if (fz > 0)
						{
							dddd += ((int)(this.style.Font.Size.Unit.Value * fz)) + 1;
						} 
						else 
						{
							dddd += RendererBase.BORDER_DISABLED;
						}
						if (dddd < 12) dddd = 12;
						
						dddd += edgeBorder * 2;
					}
						
					// The strip side's padding defaults to barHeight when CSS left it unset (-1),
					// so the bar appears between tabs and content.
					hhh -= dddd;

					if (this.orient == RenderProps.TOP)
					{
						if (padding[0] < 0) padding[0] = padTop = barHeight;
					}
					else 
					{
						if (padding[2] < 0) padding[2] = padBottom = barHeight;
					}
				}
				// Example: 300px height, 18px strip, 1px border and the default 3px top padding
				// give hh=282 and heightIframe=282-2-3=277. height1 keeps 282, before border and
				// padding are removed.
				hh = Unit.Pixel(hhh);

				hhh -= edgeBorder * 2;
				if (padTop > 0)
				{
					hhh -= padTop;
				}
				if (padBottom > 0) 
				{
					hhh -= padBottom;
				}

				this.heightIframe = hhh;
			} 
			else 
			{
				if (this.orient == RenderProps.TOP)
				{
					if (padding[0] < 0) padding[0] = this.barHeight;
				}
				else 
				{
					if (padding[2] < 0) padding[2] = this.barHeight;
				}
			}
			#endregion height

			#region Width
			if (ww.Type == UnitType.Pixel && www > 0)
			{
				// Orientations above 1 lay tabs along the width and use the same estimate without
				// the pt/px factor. Orientation 2 pads the left side with barHeight and higher
				// orientations pad the right side.
				if (this.orient > 1)
				{
					int dddd = (int) (this.style.Width.Value + 0.7);
					if (dddd < 6 || this.style.Width.Type != UnitType.Pixel)
					{
						dddd = 0;

						if (this.style.Padding.Left.Type == UnitType.Pixel) dddd += ((int)this.style.Padding.Left.Value) + 1;
						if (this.style.Padding.Right.Type == UnitType.Pixel) dddd += ((int)this.style.Padding.Right.Value) + 1;
						
						if (!(this.style.Font.Size.IsEmpty)) dddd += ((int)(this.style.Font.Size.Unit.Value)) + 1;

						if (dddd < 12) dddd = 12;
					}

					www -= dddd;

					if (this.orient < 3)
					{
						if (padding[3] < 0) padding[3] = padLeft = barHeight;
					}
					else 
					{
						if (padding[1] < 0) padding[1] = padRight = barHeight;
					}
				}
				www -= edgeBorder * 2;	// find client area width
				if (padLeft > 0)
				{
					www -= padLeft;
				}
				if (padRight > 0) 
				{
					www -= padRight;
				}
				// Unlike the height branch, ww is updated after borders and padding are removed,
				// so width1 describes the client width.
				ww = Unit.Pixel(www);

				this.widthIframe = www;
			} 
			else 
			{
				if (this.orient < 3)
				{
					if (padding[3] < 0) padding[3] = this.barHeight;
				}
				else 
				{
					if (padding[1] < 0) padding[1] = this.barHeight;
				}
			}

			#endregion Width
			// Sides that neither CSS nor the bar defaults filled end up as 0.
			for(int i=0; i<4; i++) 
			{
				if (padding[i] < 0) padding[i] = 0;
			}
			this.width1 = ww.IsEmpty || ww.Value < 1 ? string.Empty : ww.ToString(CultureInfo.InvariantCulture);
			this.height1 = hh.IsEmpty || hh.Value < 1 ? string.Empty : hh.ToString(CultureInfo.InvariantCulture);
		
		}

		/// <summary>
		/// Parses the leading digits after the first colon, but only when prop occurs at index 6 or
		/// later and val is still unset (negative). Example: "padding-left:5px" with prop "-left"
		/// gives 5. A missing prop, or a value already parsed, returns val unchanged.
		/// </summary>
		private int ToInt(string pad, string prop, int val)
		{
			if (pad.IndexOf(prop) < 6 || val >= 0) return val;

			int ind = pad.IndexOf(':');
			if (ind < 0 || ind+1 >= pad.Length) return val;

			pad = pad.Substring(ind+1).Trim();
			char[] illo = pad.ToCharArray();
			ind = -1;
			while(++ind < illo.Length) 
			{
				int c = illo[ind] - '0';
				if (c < 0 || c > 9) break;
				// Any digit turns the -1 sentinel into 0 before accumulating, so "0px" yields 0
				// and not -1.
				if (val < 0) val = 0;
				val = val*10 + c;
			}
			return val;
		}

		internal Tabs Tabs
		{
			get 
			{
				Tabs t = rp.Tabs;
				// An empty collection is replaced by the shared demo tabs, so rendering and GetTab
				// always have items to work on.
				if (t.Count >= 1) return t;

				return Demo();
			}
		}

		internal static Tabs Demo()
		{
			if (demo == null)
			{
				demo = new Tabs();
				// Three tabs are named from the localized text plus 1, 2 and 3, with "DemoTab"
				// when the resource is empty.
				string text = SR.GetString("LD_UltraWebTab_DemoTab");
				if (text == null || text.Length == 0) text = "DemoTab";
				for(int ind=1; ind < 4; ind++)
				{
					demo.Add(new Tab(text + ind));
				}
			}
			return demo;
		}

		internal void RenderData()
		{
			// The hidden field named and identified by htmlID is written only outside design mode.
			if (IsDesign) return;
			wl();

			w("<input type=\"hidden\" name=\"");
			w(this.rp.htmlID);
			w("\" id=\"");
			w(this.rp.htmlID);
			wl("\" />");
		}

		/// <summary>
		/// With str null the output goes straight to the writer, otherwise it is appended to str.
		/// style=true emits the owner's CSS declarations, wrapped in a style attribute only when
		/// writing directly; false emits every other attribute, skipping any key equal to "style"
		/// in any case.
		/// </summary>
		internal void RenderAttributes(StringBuilder str, bool style)
		{
			AttributeCollection at = rp.owner.Attributes;
			if (at == null) return;
			bool flag = str == null;

			if (style)
			{
				if (flag) this.w(" style=\"");
			
				CssStyleCollection css = at.CssStyle;
				if (css != null)
				{
					foreach (string key in css.Keys)
					{
						if (flag)
						{
							this.w(key);
							this.w(":");
							this.w(css[key]);
							this.w(";");
						}
						else 
						{
							str.Append(key).Append(':').Append(css[key]).Append(';');
						}
					}
				}
				if (flag) this.w("\"");
			}
			else 
			{
				foreach (string key in at.Keys)
				{
					if (!key.ToUpper(CultureInfo.InvariantCulture).Equals("STYLE"))
					{
						if (flag)
						{
							this.w(" ");
							this.w(key);
							this.w("=\"");
							this.w(at[key]);
							this.w("\"");
						}
						else 
						{
							str.Append(' ').Append(key).Append("=\"").Append(at[key]).Append('"');
						}
					}
				}
			}
		}

		/// <summary>
		/// index counts only Tab items and skips separators; null is returned when there are fewer
		/// tabs than that.
		/// </summary>
		internal Tab GetTab(int index)
		{
			int ind = 0;
			foreach(TabItem item in this.Tabs)
			{
				if (item is Tab && ind++ == index) return (Tab)item;
			}

			return null;
		}

		internal string ImagePath(string img, Tab t)
		{
			return ImagePath(img, t, false);
		}

		/// <summary>
		/// Resolves an image reference to a URL. Names shorter than 2 characters fall back to the
		/// tab's disabled or default image, and anything under 4 characters gives null. Paths
		/// starting with '.' or '/', or with a colon after the first character, pass through
		/// unchanged. '~' paths resolve against the application, and "[name]" or res=true selects
		/// an embedded resource. Any other name is appended to the image directory.
		/// </summary>
		internal string ImagePath(string img, Tab t, bool res) 
		{
			if (img == null) img = string.Empty;
			if (img.Length < 2 && t != null)
			{
				if (!t.Enabled) img = t.DisabledImage;
				if (img.Length < 2) img = t.DefaultImage;
			}
			if (img.Length < 4) return null;
			
			img = img.Replace("\\", "/");

			if (img[0] == '.' || img[0] == '/' || img.IndexOf(':') > 0) return img;

			bool appStyling = this.rp.owner.IsAppStyling;
			// App styling resolves images through the owner's agent, which overrides the
			// embedded-resource request.
			if (appStyling) res = false;

			if (img[0] == '~') 
			{
				if (appStyling)
				{
					return this.rp.owner.agent.ResolveImageUrl(img);
				}
				return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(img, this.rp.owner).Replace(" ","%20");
			}

			string imgDir = rp.ImageDirectory;

			if (img[0] == '[' && img[img.Length-1] == ']')
			{
				res = true;
				img = img.Substring(1, img.Length-2);
			}
			if (res) img = "Infragistics.WebUI.WebSchedule.UltraWebTab.Res." + img;

			if (res || img.StartsWith ("Infragistics.WebUI.WebSchedule.UltraWebTab.Res.", true, CultureInfo.InvariantCulture))
			{
				if (rp.owner.Page != null)
				{
					// Resource URLs need a Page; without one the method returns null.
					return Infragistics.WebUI.Shared.Util.ClientScript.GetWebResourceUrl(rp.owner.Page, typeof(UltraWebTab), img);
				}
				return null;
			}

			if (appStyling)
			{
				return this.rp.owner.agent.ResolveImageUrl(img);
			}

			// An empty directory defaults to /ig_common/images/, which is then resolved like any
			// directory configured in web.config. Example: "tab.gif" becomes the resolved
			// directory plus "tab.gif", with spaces encoded as %20.
			if (imgDir.Equals(string.Empty))
			{
				imgDir = "/ig_common/images/";
			}
			if ("/ig_common/images/".Equals(imgDir) || Infragistics.WebUI.Shared.Util.ClientScript.GetImageDirectoryFromWebConfig(this.Tabs.Owner).Length > 0)
			{
				imgDir = Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(imgDir, this.rp.owner);
			}
			else if (imgDir.Length > 0 && imgDir[0] == '~')
				imgDir = Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(imgDir, this.rp.owner);
		
			imgDir += img;

			return imgDir.Replace(" ","%20");
		}

		internal string Color3D()
		{
			// Without the 3D effect the color is a fixed gray; with it, the control's back color
			// is used, defaulting to #C0C0C0.
			if (!rp.ThreeDEffect) return "#808080";
			if (!ControlStyle.BackColor.IsEmpty) return ToHtmlColor(ControlStyle.BackColor);
			return "#C0C0C0";
		}

		/// <summary>
		/// A null tab means the selected tab. The color chain is the tab's selected back color,
		/// then its normal back color, then the renderer's backColor, and an empty string results
		/// when all are empty.
		/// </summary>
		internal string GetTabBackColor(Tab t)
		{
			Color bg = Color.Empty;
			if (t == null) t = GetTab(selected);
			
			if (t != null) 
			{
				bg = t.SelectedStyle.BackColor;
				if (bg.IsEmpty) bg = t.Style.BackColor;
			}
			
			if (bg.IsEmpty)	bg = this.backColor;
			if (bg.IsEmpty) return string.Empty;
			return ToHtmlColor(bg);
		}
		

		/// <summary>
		/// Builds border-width, border-color and border-style declarations. Side bits are 0x01 top,
		/// 0x02 right, 0x04 bottom and 0x08 left. on marks the sides drawn and line the side that
		/// takes the strip's line border. NoBORDER_LINE draws only the line side, BORDER_NoLINE
		/// omits it, and other flags draw all four.
		/// </summary>
		internal string WriteBorder(Style style, int flag, bool borderFix)
		{
			if (flag <= NoBORDER) return string.Empty;

			int i;

			int orient = this.orient;
			bool threed = this.rp.ThreeDEffect;
			int[] delta = null;

			// Once rounded images are active, a tab style asking for a border gets only the line
			// edge, because the images draw the rest.
			if (style != null && (flag & (BORDER_LINE | BORDER_NoLINE)) != 0 && rounded != 0) flag = NoBORDER_LINE;

			if (style == null || flag == NoBORDER_LINE)
			{
				style = this.ControlStyle;
				// The content pane border is built from the control style with the orientation
				// flipped. For top tabs it becomes bottom, giving 0x0e (right, bottom, left) and
				// leaving the top edge open. delta then records the widths so the iframe can
				// shrink by them.
				if (flag == BORDER_NoLINE) 
				{
					if (widthIframe > 0 || heightIframe > 0) delta = new int[]{0, 0, 0, 0};
					if      (orient == RenderProps.TOP) orient = RenderProps.BOT;
					else if (orient == RenderProps.BOT) orient = RenderProps.TOP;
					else if (orient == RenderProps.LEFT) orient = RenderProps.RIGHT;
					else if (orient == RenderProps.RIGHT) orient = RenderProps.LEFT;
				}
			}

			int on = 0x0f, line = 0;
			switch (orient)
			{
				case RenderProps.TOP:
					if (flag == NoBORDER_LINE) on = line = 0x04;
					else if (flag == BORDER_NoLINE) on = 0x0b;
					else line = 0x04;
					break;
				case RenderProps.BOT:
					if (flag == NoBORDER_LINE) on = line = 0x01;
					else if (flag == BORDER_NoLINE) on = 0x0e;
					else line = 0x01;
					break;
				case RenderProps.RIGHT:
					if (flag == NoBORDER_LINE) on = line = 0x08;
					else if (flag == BORDER_NoLINE) on = 0x07;
					else line = 0x08;
					break;
				case RenderProps.LEFT:
					if (flag == NoBORDER_LINE) on = line = 0x02;
					else if (flag == BORDER_NoLINE) on = 0x0d;
					else line = 0x02;
					break;
			}
			Color c = lineBorderColor;
			Unit wid = lineBorderWidth;
			BorderStyle bst = lineBorderStyle;
			
			// Ordinary borders use the style's own values with 3D-aware defaults. A line-only
			// border is dropped when its width is 0 or its style None, and borderFix paints it
			// solid in the back color.
			if (flag != NoBORDER_LINE)
			{
				c = style.BorderColor;
				wid = style.BorderWidth;
				bst = style.BorderStyle;
									
				if (c.IsEmpty) c = threed? Color.LightGray : Color.Gray;
				if (wid.IsEmpty) wid = Unit.Pixel(threed? 2 : 0);
				if (bst == BorderStyle.NotSet) bst = threed? BorderStyle.Outset : BorderStyle.None;
			}
			else if (wid.Value == 0 || bst == BorderStyle.None) return string.Empty;
			else if (borderFix) 
			{
				c = backColor;
				bst = BorderStyle.Solid;
			}

			Color[] 	xc = {c, c, c, c};
			BorderStyle[] 	xb = {bst, bst, bst, bst};
			Unit[] 		xn = {wid, wid, wid, wid};

			BorderDetails def = style.BorderDetails;

		//0x01 top; 0x02 right; 0x04 bottom; 0x08 left;
		#region innards

			if ((on & 0x01) == 0) 
			{
				xn[0] = Unit.Pixel(0);
			}
			else 
			{
				if (flag != NoBORDER_LINE)
				{
					if (line == 0x01)
					{
						xc[0] = lineBorderColor; 
						xn[0] = lineBorderWidth; 
						xb[0] = lineBorderStyle;
					}
					else
					{
						c = def.ColorTop;
						wid = def.WidthTop;
						bst = def.StyleTop;
						if (!c.IsEmpty) xc[0] = c; 
						if (!wid.IsEmpty) xn[0] = wid;
						if (bst != 0) xb[0] = bst;
					}
				}
			}
			if ((on & 0x02) == 0) 
				xn[1] = Unit.Pixel(0);
			else 
			{
				if (flag != NoBORDER_LINE)
				{
					if (line == 0x02)
					{
						xc[1] = lineBorderColor; 
						xn[1] = lineBorderWidth; 
						xb[1] = lineBorderStyle;
					}
					else
					{
						c = def.ColorRight;
						wid = def.WidthRight;
						bst = def.StyleRight;
						if (!c.IsEmpty) xc[1] = c; 
						if (!wid.IsEmpty) xn[1] = wid;
						if (bst != 0) xb[1] = bst;
					}
				}
			}
			if ((on & 0x04) == 0) 
				xn[2] = Unit.Pixel(0);
			else 
			{
				if (flag != NoBORDER_LINE)
				{
					if (line == 0x04) 
					{
						xc[2] = lineBorderColor; 
						xn[2] = lineBorderWidth; 
						xb[2] = lineBorderStyle;
					}
					else
					{
						c = def.ColorBottom;
						wid = def.WidthBottom;
						bst = def.StyleBottom;
						if (!c.IsEmpty) xc[2] = c; 
						if (!wid.IsEmpty) xn[2] = wid;
						if (bst != 0) xb[2] = bst;
					}
				}
			}
			if ((on & 0x08) == 0) 
				xn[3] = Unit.Pixel(0);
			else 
			{
				if (flag != NoBORDER_LINE)
				{
					if (line == 0x08)
					{
						xc[3] = lineBorderColor; 
						xn[3] = lineBorderWidth; 
						xb[3] = lineBorderStyle;
					}
					else
					{
						c = def.ColorLeft;
						wid = def.WidthLeft;
						bst = def.StyleLeft;
						if (!c.IsEmpty) xc[3] = c; 
						if (!wid.IsEmpty) xn[3] = wid;
						if (bst != 0) xb[3] = bst;
					}
				}
			}
	
			#endregion
			// multiline counts sides with positive width, and becomes 5 when widths differ or for
			// a line-only border; only 4 collapses to a single width value. multicolor and
			// multibst count sides that differ from the top side.
			int multicolor = 0, multiline = 0, multibst = 0;
			bst = xb[0];
			c = xc[0];

			if (flag == NoBORDER_LINE) multiline = 5;
			else for(i=0; i<4; i++) 
				 {
					 if (!c.Equals(xc[i])) multicolor++;
					 wid = xn[i];
					 if (!wid.IsEmpty && (int)wid.Value > 0) 
					 {
						 multiline++;
						 if (!wid.Equals(xn[0])) multiline = 5;
					 }
					 if (bst != xb[i]) multibst++;
				 }
	
			// No declarations are produced when no side has width or when every side's style is
			// None.
			if (multiline == 0 || (multibst == 0 && bst == BorderStyle.None)) return string.Empty;
			
			StringBuilder str = new StringBuilder();
			str.Append("border-width:");

			if (multiline == 4) 
			{
				str.Append(xn[0].ToString(CultureInfo.InvariantCulture));
				if (delta != null) delta[0] = delta[1] = delta[2] = delta[3] = (int) xn[0].Value;
			}
			else 
				for(i=0; i<4; i++) 
				{
					str.Append(xn[i].ToString(CultureInfo.InvariantCulture));
					if (i < 3) str.Append(' ');
					if (delta != null) delta[i] = (int)xn[i].Value;
				}
			str.Append(";");
			
			str.Append("border-color:");
		
			// With all sides the same color, the first non-empty color is written once. Example
			// for a uniform 1px gray border:
			// "border-width:1px;border-color:Gray;border-style:Solid;".
			if (multicolor == 0) 
			{
				for(i=0; i<4; i++) 
				{
					c = xc[i];
					if (!c.IsEmpty)
					{
						str.Append(ToHtmlColor(c));
						break; 
					} 
				}
			} 
			else
				for(i=0; i<4; i++) 
				{
					str.Append(ToHtmlColor(xc[i]));
					if (i < 3) str.Append(' ');
				}
			
			str.Append(";");
			str.Append("border-style:");
			
			if (multibst == 0) 
			{
				for(i=0; i<4; i++) 
				{
					bst = xb[i];
					if (bst != BorderStyle.None)
					{
						str.Append(bst.ToString());
						break; 
					} 
				}
			} 
			else
				for(i=0; i<4; i++) 
				{
					str.Append(xb[i].ToString());
					if (i < 3) str.Append(' ');
					// Sides whose style is None take no space, so their width is removed from the
					// iframe adjustment.
					if (delta != null && xb[i] == BorderStyle.None) delta[i] = 0;
				}
			
			str.Append(";");
			// The pane's own border widths come off the iframe size: top plus bottom from the
			// height, right plus left from the width.
			if (delta != null) 
			{
				heightIframe -= (delta[0] + delta[2]);
				widthIframe = widthIframe - (delta[1] + delta[3]);
			}
			return str.ToString();
		}
  
		/// <summary>
		/// Chooses the control border side matching the orientation as the line under the tabs,
		/// falling back to the control border and then to 3D defaults. A fallback style swaps
		/// Outset and Inset. Nothing happens if a color is already set, which is why InitStyles
		/// clears it first.
		/// </summary>
		private void InitLine(int orient)
		{
			if (!lineBorderColor.IsEmpty) return;

			bool threed = this.rp.ThreeDEffect;
			BorderDetails def = this.ControlStyle.BorderDetails;
			switch (orient)
			{
				case RenderProps.TOP:
					lineBorderColor = def.ColorTop;
					lineBorderWidth = def.WidthTop;
					lineBorderStyle = def.StyleTop;
					break;
				case RenderProps.BOT:
					lineBorderColor = def.ColorBottom;
					lineBorderWidth = def.WidthBottom;
					lineBorderStyle = def.StyleBottom;
					break;
				case RenderProps.LEFT:
					lineBorderColor = def.ColorLeft;
					lineBorderWidth = def.WidthLeft;
					lineBorderStyle = def.StyleLeft;
					break;
				case RenderProps.RIGHT:
					lineBorderColor = def.ColorRight;
					lineBorderWidth = def.WidthRight;
					lineBorderStyle = def.StyleRight;
					break;
			}

			if (lineBorderColor.IsEmpty)
			{
				lineBorderColor = this.ControlStyle.BorderColor;
				if (lineBorderColor.IsEmpty) lineBorderColor = threed? Color.LightGray : Color.Gray;
			}
			if (lineBorderWidth.IsEmpty)
			{
				lineBorderWidth = this.ControlStyle.BorderWidth;
				if (lineBorderWidth.IsEmpty) lineBorderWidth = Unit.Pixel(threed? 2 : 0);
			}
			if (lineBorderStyle == BorderStyle.NotSet)
			{
				lineBorderStyle = this.ControlStyle.BorderStyle;
				if (lineBorderStyle == BorderStyle.NotSet) lineBorderStyle = threed? BorderStyle.Outset : BorderStyle.None;

				if (lineBorderStyle == BorderStyle.Outset) lineBorderStyle = BorderStyle.Inset;
				else if (lineBorderStyle == BorderStyle.Inset) lineBorderStyle = BorderStyle.Outset;
			}

		}

		/// <summary>
		/// Builds the style for a rounded edge cell; side 0 is left, anything else right, and state
		/// runs 0 to 3 (default, hover, selected, disabled).
		/// </summary>
		internal string WriteEdge(int side, int state)
		{
			StringBuilder str = new StringBuilder();

			if (upLevel) 
			{
				// Unselected edges carry the line border. Selected edges get it only with
				// selBorderFix, painted in the back color so the line looks open under the
				// selected tab.
				bool noBorderFix = state == 2 && selBorderFix;
				if (noBorderFix || state != 2) 
				{
					if ((GetRounded(side) & RendererBase.ROUND_NOBORDER) == 0) str.Append(WriteBorder(null, NoBORDER_LINE, noBorderFix));
				}

				// The padding is the side image width minus 1, or minus 2 when rotated. Example:
				// LeftSideWidth 6 gives padding-left:5px, or padding-bottom for rotated edges.
				int url = side == 0? this.rp.RoundedImage.LeftSideWidth : this.rp.RoundedImage.RightSideWidth;
				url -= IsRotateEdge()? 2 : 1;
				
				if (url > 0) str.Append(IsRotateEdge()? "padding-bottom:" : "padding-left:").Append(url).Append("px;");

				Cursors cur = 0;
				if (state == 1) 
				{
					cur = this.rp.HoverTabStyle.Cursor;
				} 
				else if (state == 2) 
				{
					cur = this.rp.SelectedTabStyle.Cursor;
				} 
				else if (state == 3) 
				{
					cur = this.rp.DisabledTabStyle.Cursor;
				}

				// The cursor comes from the state's style, then the default tab style. Otherwise
				// it is Hand for default and hover and Default for selected and disabled; non-IE
				// clients get "pointer" instead of Hand.
				if (cur == 0) 
				{
					cur = this.rp.DefaultTabStyle.Cursor;
					if (cur == 0) cur = (state == 0 || state == 1) ? Cursors.Hand : Cursors.Default;
				}

				string ss = (!this.rp.owner.Client.IsIE && cur == Cursors.Hand) ? "pointer" : cur.ToString();
				str.Append("cursor:").Append(ss).Append(';');

				str.Append("font-size:2px;"); 

				str.Append("background:url(").Append(GetImage(state, side)).Append(") no-repeat ")
					.Append(GetRoundedPosition(side, state == 2)).Append(";");
			} 
			else 
			{
				str.Append("background-image:url(").Append(GetImage(state, side)).Append(");");
				str.Append("background-repeat:no-repeat;");
			}

			return str.ToString();
		}

		/// <summary>
		/// Copies the style's lowercased custom rules. For state -2, rules mentioning border or
		/// padding are skipped. The result is returned only when str is null; when a builder is
		/// passed in, text is appended to it and null is returned.
		/// </summary>
		internal string WriteExtraStyle(Style style, int state, int flag, StringBuilder str)
		{
			bool bing = state >= 0;
			bool bo = true;
			bool finalize = str == null;

			if (finalize) str = new StringBuilder();

			string css = style.CustomRules.ToLower(CultureInfo.InvariantCulture);
			if (css.Length > 0)
			{
				string[] sa = css.Split(';');
				foreach (string s in sa)
				{
					css = s;
					if (css.Length >= 2)
					{
						// A custom background rule stops the rounded center image from being
						// added, and a custom background url also stops BackgroundImage.
						if (css.IndexOf("background") >= 0)
						{
							bing = false;
						
							if (css.IndexOf("url(") >= 0) 
							{
								bo = false;
							}
						}
						if (state != -2 || (css.IndexOf("border") < 0 && css.IndexOf("padding") < 0))
						{
							str.Append(css).Append(";");
						}
					}
				}
			}
			
			if (bo)
			{
				css = style.BackgroundImage;
				if (css.Length > 0)
					str.Append("background-image:url(").Append(ImagePath(css, null)).Append(");");
				else if(bing && roundCenter > RendererBase.ROUND_CENTER && flag != RendererBase.NoBORDER_LINE && flag != RendererBase.NoBORDER)
				{
					if (this.upLevel)
					{
						str.Append("background:url(").Append(GetImage(state, ROUND_CENTER)).Append(") no-repeat ")
						.Append(GetRoundedPosition(ROUND_CENTER, state == 2)).Append(";");
					}
					else
					{
						str.Append("background-image:url(").Append(GetImage(state, ROUND_CENTER)).Append(");");
						str.Append("background-repeat:no-repeat;");
					}
				}
			}

			return finalize? str.ToString() : null;
		}

		/// <summary>
		/// Uses the configured image for the state, falling back to NormalImage; down-level right
		/// edges have their own pair of images.
		/// </summary>
		internal string GetImage(int state, int side)
		{
			string img = string.Empty;

			if (!this.upLevel && side == ROUND_RIGHT)
			{
				img = state == 2 ? this.rp.RoundedImage.DownLevelSelectedRightImage : this.rp.RoundedImage.DownLevelNormalRightImage;
			} 
			else 
			{
				if (state == 1)
				{
					img = this.rp.RoundedImage.HoverImage;
				} 
				else if (state == 2) 
				{
					img = this.rp.RoundedImage.SelectedImage;
				} 
				else if (state == 3) 
				{
					img = this.rp.RoundedImage.DisabledImage;
				}
				if (img.Length == 0) img = this.rp.RoundedImage.NormalImage;
			}

			// Without configured images the name comes from the embedded default. Down-level right
			// edges get an 'r', either appended or replacing every 'c' for LeftRightOnly. '1' is
			// added for selected and '2' otherwise, then ".gif" and the resource namespace prefix.
			if (img.Length == 0)
			{
				StringBuilder nm = new StringBuilder(roundDef);
				if (!this.upLevel && side == ROUND_RIGHT)
				{
					if (roundCenter == ROUND_CENTER)
						nm.Replace('c', 'r');
					else 
						nm.Append('r');
				}
				
				nm.Append(state == 2? '1' : '2').Append(".gif");
									
				nm.Insert(0, "Infragistics.WebUI.WebSchedule.UltraWebTab.Res.");

				img = nm.ToString();
			}
            return ImagePath(img, null);
        }

		/// <summary>
		/// Fills only padding sides that are still empty, using the side image widths. Rotated
		/// layouts use top and bottom in place of left and right.
		/// </summary>
		internal void FixRoundPadding(Style style)
		{
			if ((roundCenter & ROUND_LEFT_PADDING) != 0 )
			{
				if (IsRotatePadding())
				{
					if (style.Padding.Top.IsEmpty) 
						style.Padding.Top = Unit.Pixel(this.rp.RoundedImage.LeftSideWidth);
				}
				else 
				{
					if (style.Padding.Left.IsEmpty) 
						style.Padding.Left = Unit.Pixel(this.rp.RoundedImage.LeftSideWidth);
				}
			}
			if ((roundCenter & ROUND_RIGHT_PADDING) != 0 )
			{
				if (IsRotatePadding())
				{
					if (style.Padding.Bottom.IsEmpty) 
						style.Padding.Bottom = Unit.Pixel(this.rp.RoundedImage.RightSideWidth);
				}
				else
				{
					if (style.Padding.Right.IsEmpty) 
						style.Padding.Right = Unit.Pixel(this.rp.RoundedImage.RightSideWidth);
				}
			}
		}

		/// <summary>
		/// Fills the three flag bytes of rounded, plus roundShift and extraCell, from the fill
		/// style and tab orientation. The Default fill style returns early, leaving rounded at 0 so
		/// no rounded images are used.
		/// </summary>
		private void InitRounded()
		{
			extraCell = rounded = 0;
			vertical = false;
			roundCenter = roundShift = 0;
			
			
			if (rp.TextOrientation==TextOrientation.Vertical)
			{
				vertText = !rp.owner.Client.IsIE || rp.owner.Client.IsIE4 || rp.owner.Client.IsIE8 ? 1 : 2;
				vertical = true;

				
			}
			RoundedImageStyle round = rp.RoundedImage.FillStyle;
			if (round == RoundedImageStyle.Default) return;
			roundDef = rp.RoundedImage.GetDefaultImage();

			TabOrientation renderOrient = rp.TabOrientation;
			// Down-level output cannot merge the right image with the center, so it uses the
			// left-merged variant.
			if (!upLevel && round == RoundedImageStyle.RightMergedWithCenter) 
				round = RoundedImageStyle.LeftMergedWithCenter;
			
			int tab = 0, bar = 0, center = round==RoundedImageStyle.LeftRightOnly? 1 : 0;

			if (renderOrient <= TabOrientation.BottomRight) 
			{
				if (round == RoundedImageStyle.LeftRightOnly) 
				{
					tab |= 0x04;
					bar |= 0x02;
					// The inner assignment updates bar before its value is ORed into tab, so tab
					// receives bar's bits as well. Example for LeftRightOnly at or below TopRight:
					// bar=0x0A, tab=0x0E, center=1, so rounded=0x0A010E and GetRoundedPosition(0)
					// yields "left top".
					if (renderOrient <= TabOrientation.TopRight) tab |= 0x08|(bar |= 0x08);
				} 
				else 
				{
					if (upLevel) roundShift = this.rp.RoundedImage.ShiftOfImages;
					center |= 0x02;

					if (round == RoundedImageStyle.RightMergedWithCenter) 
					{
						tab |= 0x04;
						center |= ROUND_RIGHT_PADDING;
						if (renderOrient <= TabOrientation.TopRight) tab |= 0x08|(center |= 0x08);
					} 
					else 
					{
						center |= 0x14; //0x10|0x04;
						bar |= 0x02;

						if (renderOrient <= TabOrientation.TopRight) bar |= 0x08|(center |= 0x08);
					}
				}
			} 
			else 
			{
				// Orientations after BottomRight use rotated rounding: edges swap to vertical
				// padding, and all extraCell flags are set.
				if (upLevel && round != RoundedImageStyle.LeftRightOnly && renderOrient < TabOrientation.RightTop) roundShift = this.rp.RoundedImage.ShiftOfImages;

				if (vertical) 
				{
					// Vertical text does not support RightMergedWithCenter; returning here leaves
					// rounded at 0.
					if (round == RoundedImageStyle.RightMergedWithCenter) return;
					
					if (center == 0)
					{
						center = 0x18;
						bar = 0x02;
					} 
					else 
					{
						tab = 0x08;
						bar = 0x02;
					}

					if (renderOrient < TabOrientation.RightTop)
					{
						if (bar != 0) bar |= 0x04;
						if (tab != 0) tab |= 0x04;
						if (center != 1) center |= 0x04;
					}
				}
				else
				{
					if (round == RoundedImageStyle.LeftRightOnly) 
					{
						tab |= 0x08;
						bar |= 0x02;
						if (renderOrient < TabOrientation.RightTop) tab |= 0x04|(bar |= 0x04);
					} 
					else 
					{
						center |= 0x02;

						if (round == RoundedImageStyle.RightMergedWithCenter) 
						{
							tab |= 0x08;
							center |= ROUND_RIGHT_PADDING;
							
							if (renderOrient < TabOrientation.RightTop) tab |= 0x04|(center |= 0x04);
						} 
						else 
						{
							center |= 0x18; //0x10|0x08;
							bar |= 0x02;

							if (renderOrient < TabOrientation.RightTop) bar |= 0x04|(center |= 0x04);
						}
					}
				}
				this.extraCell = ROUND_TR|ROUND_ROTATE_EDGE|ROUND_ROTATE_PADDING;
			}

			rounded = tab | (center<<8) | (bar<<16);
			// An extra table wrapper is requested only for horizontal rounded tabs rendered at run
			// time in IE.
			if (renderOrient <= TabOrientation.BottomRight && !IsDesign && rounded != 0 && this.rp.owner.Client.IsIE) extraTable = true;
			

			roundCenter = center;
		}

		internal int GetRounded(int i)
		{
			return (rounded>>(i*8))&0xff;
		}

		/// <summary>
		/// Turns a flag byte into a CSS background position such as "left top"; ROUND_EMPTY gives
		/// an empty string. Unselected tabs get roundShift pixels in place of "top" for top
		/// orientations, or in place of "left" for LeftTop and LeftBottom, except in Netscape.
		/// </summary>
		private string GetRoundedPosition(int i, bool selected)
		{
			i = GetRounded(i);
			if ((i & 1) != 0) return string.Empty;

			string top = (i & 8) != 0 ?"top":"bottom";
			string left = (i & 4) != 0 ?"left":"right";
			
			if (!selected && this.roundShift > 0 && !this.rp.owner.Client.IsNetscape)
			{
				TabOrientation orient = this.rp.TabOrientation;
				if (orient <= TabOrientation.TopRight)
				{
					top = Unit.Pixel(roundShift).ToString(CultureInfo.InvariantCulture);
				} 
                else if (orient == TabOrientation.LeftTop || orient == TabOrientation.LeftBottom)
                {
                    left = Unit.Pixel(roundShift).ToString(CultureInfo.InvariantCulture);
                }
            }
			
			return left + " " + top;
		}

		internal bool IsExtraRow()
		{
			return (this.extraCell & ROUND_TR) != 0;
		}

		internal bool IsRotateEdge()
		{
			return (this.extraCell & ROUND_ROTATE_EDGE) != 0;
		}

		internal bool IsRotatePadding()
		{
			return (this.extraCell & ROUND_ROTATE_PADDING) != 0;
		}


		/// <summary>
		/// Renders the items from index i up to but not including i1 as one row. iTab is the
		/// running tab index, and the advanced value is returned for the next row. A separator at
		/// the start of the row is marked as an edge.
		/// </summary>
		internal int RenderTabs(StringBuilder str, int iTab, int i, int i1)
		{
			bool tab = true;
			int i0 = i;
			for(; i < i1; i++) 
			{
				TabItem itab = Tabs[i];
				itab.edge = false;
				if (itab is Tab) 
				{
					if (i == i0) RenderMultiRowSpace(str, rp.SpaceOnLeft);

					tab = true;
					RenderTab(str, (Tab) itab, iTab);
					iTab++;
				} 
				else if (itab.Visible)
				{
					if (i == i0) itab.edge = true;					
					RenderSeparator(str, itab); tab = false;
				}
			}
			// The right space is added unless the last visible item rendered was a separator, so
			// an empty range also gets it.
			if (tab) RenderMultiRowSpace(str, rp.SpaceOnRight);

			return iTab;
		}
		/// <summary>
		/// Renders all items as one row, or with vert as one table row per item. Leading space goes
		/// before a first item that is a tab when the orientation shares no bits with TopRight;
		/// trailing space follows when it does and the last visible item was a tab.
		/// </summary>
		internal void RenderTabs(StringBuilder str, bool vert)
		{
			int iTab = 0;
			TabOrientation orient = rp.TabOrientation;
			bool tab, spaces = false;
			for (int i=0; i<Tabs.Count; i++)
			{
				TabItem itab = Tabs[i];
				itab.edge = false;
				tab = itab is Tab;
				if (tab && i == 0 && (orient & TabOrientation.TopRight) == 0) RenderSpace(str, true, vert);
					
				if (vert)
				{
					wi(str);
					str.Append("<tr>").Append(o.NewLine); indent();
				}
					
				if (tab)
				{
					RenderTab(str, (Tab) itab, iTab);
					iTab++;
					spaces = true;
				} 
				else if (itab.Visible)
				{
					RenderSeparator(str, itab); spaces = false;
				}
					
				if (vert)
				{
					outdent(); wi(str);
					str.Append("</tr>").Append(o.NewLine);
				}
			}
			if (spaces && (orient & TabOrientation.TopRight) != 0) RenderSpace(str, false, vert);
		}

		/// <summary>
		/// A temporary separator, sized to the space and marked as an edge, gives the row padding
		/// the same look as real separators.
		/// </summary>
		internal void RenderMultiRowSpace(StringBuilder str, int space)
		{
			if (space <= 0) return;
			TabSeparator sep = new TabSeparator(null, false);
			sep.Style.Width = Unit.Pixel(space);
			sep.edge = true;
			RenderSeparator (str, sep);
		}

		/// <summary>
		/// With str null a filler cell is written straight to the output, sized 90% wide or 5%
		/// high. Otherwise the left or right space setting is used in pixels, and nothing is
		/// emitted when that is 0 or less.
		/// </summary>
		internal void  RenderSpace(StringBuilder str, bool left, bool vert)
		{
			int width = 0, height = 0;
			
			bool finalize = str == null;
			if (finalize)
			{
				str = new StringBuilder();
				if (vert) 
				{
					height = 5;
				}
				else 
				{
					width = 90;
				}
			}
			else 
			{
				width = left? rp.SpaceOnLeft : rp.SpaceOnRight;
				if (width <= 0) return;
				if (vert) 
				{
					height = width;
					width = 0;
				}
			}

			wi(str);
			if (vert) str.Append("<tr>");
			str.Append("<td nowrap style=\"font-size:2px;cursor:default;");

			// Inline borders are used only without CSS classes; otherwise the seventh CSS string
			// supplies the class.
			if (this.rp.owner.cssStrings == null) 
				str.Append(WriteBorder(null, NoBORDER_LINE, false));
			
			if (width > 0) 
			{
				str.Append("width:").Append(width).Append(finalize || vert? "%;" : "px;");
			}
			if (height > 0) 
			{
				str.Append("height:").Append(height).Append(finalize || !vert? "%;" : "px;");
			}
			str.Append("\"");
			if (rp.owner.cssStrings != null) 
				str.Append(" class=\"").Append(rp.owner.cssStrings[6]).Append("\"");
			str.Append(">&nbsp;</td>");
			if (vert) str.Append("</tr>");
			str.Append(o.NewLine);

			if (finalize) w(str.ToString());
		}


		/// <summary>
		/// Each tab row becomes its own table. For dynamic tabs the row holding the selected tab is
		/// swapped into slot 0, so it is written last when tabs are on top (next to the content)
		/// and first otherwise.
		/// </summary>
		internal void RenderMultirow(bool top)
		{
			Color c = rp.ControlStyle.BackColor;
			if (!c.IsEmpty) this.backColorMultiRow = ToHtmlColor(c);

			StringBuilder str = new StringBuilder();
			int rws = rows.Length;
			string[] sa = new string[rws];
			
			int i = -1, iTab = 0, iSel = 0;

			bool dynamic = rp.DynamicTabs;
			// Finds the first row starting after the selected collection index and steps back one.
			// Example: rows {0,4,8} and index 5 give row 1; an index past every start gives the
			// last row.
			if (dynamic && selected > 0)
			{
				iSel = rp.Tabs.ConvertTabIndexToCollectionIndex(selected);
				i++;
				while (++i < rws) 
				{
					if (iSel < rows[i]) break;
				}
				iSel = i-1;
			}
			i = -1;
			while (++i < rws)
			{
				eraseBorderEdge = i == iSel? string.Empty : top? "border-bottom-width:0px;" : "border-top-width:0px;";
				if (this.backColorMultiRow.Length > 0) isBackColor = i+1 < rws && iSel+1 != rws || (i > 0 && iSel+1 == rws);

				str.Length = 0;
				str.Append("<table cellspacing=\"0\" cellpadding=\"0\" border=\"0\" width=\"100%\">");
				str.Append("<tr valign=\"center\">").Append(o.NewLine);
				indent();
				iTab = RenderTabs(str, iTab, rows[i], i+1 < rws? rows[i+1] : rp.Tabs.Count);
				outdent();
				wi(str);
				str.Append("</tr></table>");

				sa[i] = str.ToString();
			} 
			if (iSel != 0)
			{
				string swap = sa[0];
				sa[0] = sa[iSel];
				sa[iSel] = swap;
			}
			
			// Top tabs write slots from last to first; bottom tabs write from first to last.
			i = top? rws : -1;
            while(true)
			{
				if (top)
				{
					if (--i < 0) return;
				}
				else if (++i >= rws)
                {
                    break;
				}

				str.Length = 0;
				wi(str);
				str.Append("<tr><td valign=\"").Append(top?"bottom":"top").Append("\"");
				if (dynamic)
				{
					// Row cells get ids htmlID + "_r" + slot number, counted after the swap.
					str.Append(" id=\"").Append(rp.htmlID).Append("_r").Append(i).Append("\"");
				}
				str.Append(">");
				str.Append(sa[i]);
				str.Append("</td></tr>").Append(o.NewLine);
				w(str.ToString());
			}
		}

		/// <summary>
		/// Writes a CSS box shorthand in top, right, bottom, left order, with "0" for empty sides;
		/// an empty rectangle writes nothing.
		/// </summary>
		internal void  WriteRect0(StringBuilder str, Rectangle r, string name)
		{
			if (r.IsEmpty())
				return;

			str.Append(name).Append(':');
			str.Append(r.Top.IsEmpty ? "0" : r.Top.ToString(CultureInfo.InvariantCulture)).Append(' ');
			str.Append(r.Right.IsEmpty ? "0" :r.Right.ToString(CultureInfo.InvariantCulture)).Append(' ');
			str.Append(r.Bottom.IsEmpty ? "0" :r.Bottom.ToString(CultureInfo.InvariantCulture)).Append(' ');
			str.Append(r.Left.IsEmpty ? "0" :r.Left.ToString(CultureInfo.InvariantCulture)).Append(';');
		}

		internal string ToHtmlColor(Color clr)
		{
			return System.Drawing.ColorTranslator.ToHtml(clr);
		}

		/// <summary>
		/// Layers a state style onto s1. The order is the base style, the control-level style for
		/// flag 1 (hover), 2 (selected) or 3 (disabled), then the tab's own style and its matching
		/// state style. Later layers are merged with the override flag set to true.
		/// </summary>
		internal void  Merge(Style s1, Tab tab, int flag)
		{
			s1.Merge(style, true);

			if (flag == 1 && Style.HasData(rp.HoverTabStyle) )
			{
				StyleHelper.MergeWith (s1, rp.HoverTabStyle, false);
			}
			if (flag == 2 && Style.HasData(rp.SelectedTabStyle))
			{
				StyleHelper.MergeWith (s1, rp.SelectedTabStyle, false);
			}

			Color foreDis = Color.Empty;
			// Disabled fore color is cleared, then taken from the control's disabled style. It is
			// reapplied after the tab's normal style, so the tab's ordinary fore color never shows
			// on a disabled tab unless its disabled style sets one.
			if (flag == 3)
			{
				s1.ForeColor = foreDis;
				if (Style.HasData(rp.DisabledTabStyle)) 
				{
					StyleHelper.MergeWith (s1, rp.DisabledTabStyle, false);
					foreDis = s1.ForeColor;
				}
			}

			if (tab == null) return;
			if (Style.HasData(tab.Style))
			{
				StyleHelper.MergeWith (s1, tab.Style, true);
			}

			if (flag == 1 && Style.HasData(tab.HoverStyle) )
			{
				StyleHelper.MergeWith (s1, tab.HoverStyle, true);
			}
			if (flag == 2 && Style.HasData(tab.SelectedStyle))
			{
				StyleHelper.MergeWith (s1, tab.SelectedStyle, true);
			}

			if (flag == 3)
			{
				s1.ForeColor = foreDis;
				if (Style.HasData(tab.DisabledStyle)) 
				{
					StyleHelper.MergeWith (s1, tab.DisabledStyle, true);
				}
			}
		}
		internal void  RenderURL(ContentPane cont)
		{
			RenderURL(cont, 0, true, cont.TargetUrl);
		}
		/// <summary>
		/// Writes an iframe with the id htmlID + "_frame" + index. Its pixel size comes from
		/// widthIframe and heightIframe, reduced by twice the pane border width when a visible
		/// border is set. Example: a 1px solid border turns 400 into 398.
		/// </summary>
		internal void  RenderURL(ContentPane cont, int index, bool display, string url)
		{
			StringBuilder _w = new StringBuilder("<iframe id=\"");
			_w.Append(this.rp.htmlID).Append("_frame").Append(index).Append("\" src=\"").Append(url).Append('"');

			string tooltip = string.Empty;
			
			
			if (rp.owner.Section508Compliant)
			{
				tooltip = rp.owner.ToolTip;
				if (tooltip.Length == 0 )
				{
					tooltip = "This is Target Url";
				}
			}
			
			if (tooltip.Length > 0)
			{
				_w.Append(" title=\"").Append(ToElementValue(tooltip)).Append("\"");

			}
			
			_w.Append(" style=\"");
			if (!display) _w.Append("display:none;");

			int width = widthIframe, height = heightIframe;
			Color color = cont.BorderColor;
			// Without any pane border settings the style attribute is closed as is and no
			// frameborder attribute is written.
			if (color.IsEmpty && cont.BorderStyle == BorderStyle.NotSet && cont.BorderWidth.IsEmpty)
			{
				_w.Append('"');
				
			}
			else 
			{
				int border = 0;
				
				BorderStyle style = cont.BorderStyle;
				if (style == BorderStyle.NotSet) style = BorderStyle.None;
			
				if (style != BorderStyle.None && !cont.BorderWidth.IsEmpty )
				{
					border = (int)(cont.BorderWidth.Value * 2);
				}
				if (border > 0)
				{
					width -= border;
					height -= border;
					_w.Append("border-style:").Append(style.ToString()).Append(";");
					_w.Append("border-width:").Append(cont.BorderWidth.ToString(CultureInfo.InvariantCulture)).Append(";");
					_w.Append("border-color:").Append(ToHtmlColor(color.IsEmpty? Color.LightGray : color)).Append(";");
				}
				
				_w.Append("\" frameborder=\"0\"");
				

			}
			_w.Append(" width=\"");
			// With no computed pixel size the iframe fills 100% when the control size is a
			// percentage, and slightly less per browser otherwise.
			if (width > 0) 
			{
				_w.Append(width).Append("px");
			} 
			else 
			{
				if (this.width.IndexOf('%') > 0) _w.Append("100%");
				else if (rp.owner.Client.IsNetscape) _w.Append("99%");
				else _w.Append("99.5%");
			}

			_w.Append("\" height=\"");
			if (height > 0) 
			{
				_w.Append(height).Append("px");
			} 
			else 
			{
				if (this.height.IndexOf('%') > 0) _w.Append("100%");
				else if (rp.owner.Client.IsNetscape) _w.Append("98.5%");
				else if (!rp.owner.Client.IsMac) _w.Append("99.2%");
				else if (rp.TabOrientation <= TabOrientation.BottomRight) _w.Append("91%");
				else _w.Append("98%");
			}

		
			_w.Append("\">");

			// Accessible output puts fallback text with the source URL inside the iframe, using a
			// built-in message if the resource is missing.
			if (rp.Section508Compliant)
			{
				string noFrames = string.Empty;
				try 
				{ 
					noFrames = SR.GetString("Section508Compliant_TargetUrl_Content");
				}
				catch(System.Resources.MissingManifestResourceException )
				{
					
					noFrames = "Your browser does not support frames. Source page:"; 
				}
				_w.Append(noFrames).Append(" \"").Append(url).Append('"');
			}
			
			_w.Append("</iframe>"); iwl(_w.ToString());
		}

		/// <summary>
		/// Escapes only double quotes, enough for a value inside a double-quoted attribute.
		/// </summary>
		internal string ToElementValue(string s)
		{
			return  s.Replace("\"", "&quot;");
		}

		/// <summary>
		/// A null tab means the selected tab, and "" results when there is none. Classes are looked
		/// up in order: the tab's selected class (when sel), its disabled class (when disabled),
		/// its own class, then the same sequence on the control-level styles.
		/// </summary>
		internal string GetCss(Tab t, bool sel)
		{
			string css = string.Empty;
			if (t == null) 
			{
				if( (t = rp.SelectedTabReference ) == null) 
					return css;
			}

			if (sel) 
			{
				css = t.SelectedStyle.CssClass;
				if (css != null && css.Length > 0) return css;
			}

			if (!t.Enabled)
			{
				css = t.DisabledStyle.CssClass;
				if (css != null && css.Length > 0) return css;
			}
			
			css = t.Style.CssClass;
			if (css != null && css.Length > 0) return css;

			if (sel) 
			{
				css = rp.SelectedTabStyle.CssClass;
				if (css != null && css.Length > 0) return css;
			}

			if (!t.Enabled)
			{
				css = rp.DisabledTabStyle.CssClass;
				if (css != null && css.Length > 0) return css;
			}

			css = rp.DefaultTabStyle.CssClass;
			if (css != null) return css;

			return string.Empty;
		}

		/// <summary>
		/// The separator's own class is used first, then the control's default separator class, and
		/// "" if both are null.
		/// </summary>
		internal string GetSepCss(TabItem t)
		{
			string css = t.Style.CssClass;
			if (css == null || css.Length == 0) css = rp.DefaultTabSeparatorStyle.CssClass;

			if (css != null) return css;
			return string.Empty;
		}

		/// <summary>
		/// Joins the default, hover, selected and disabled classes with "+". Example: "a++c+". The
		/// result is empty when all four are empty or when CSS strings are in use.
		/// </summary>
		internal string GetAllCss(Tab t)
		{	//"_0" "_1" "_2" "_3"
			if (rp.owner.cssStrings != null) return string.Empty;

			Style s;
			s = t == null? rp.DefaultTabStyle : t.Style;
			string css_0 = s == null? null : s.CssClass;
			s = t == null? rp.HoverTabStyle : t.HoverStyle;
			string css_1 = s == null? null : s.CssClass;
			s = t == null? rp.SelectedTabStyle : t.SelectedStyle;
			string css_2 = s == null? null : s.CssClass;
			s = t == null? rp.DisabledTabStyle : t.DisabledStyle;
			string css_3 = s == null? null : s.CssClass;

			if (css_0 == null) css_0 = string.Empty;
			if (css_1 == null) css_1 = string.Empty;
			if (css_2 == null) css_2 = string.Empty;
			if (css_3 == null) css_3 = string.Empty;

			if (css_0.Length == 0 && css_1.Length == 0 && css_2.Length == 0 && css_3.Length == 0) return css_0;

			return css_0 + "+" + css_1 + "+" + css_2 + "+" + css_3;
		}
	}
}
