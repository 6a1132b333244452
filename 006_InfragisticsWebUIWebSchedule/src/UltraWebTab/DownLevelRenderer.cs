/*
 * Renders a tab control as nested HTML tables, styled mostly through attributes such as bgcolor,
 * border and font tags, with the constructor marking the renderer as not up-level. RenderControl
 * writes the outer table and, from the tab orientation, either stacks the tab strip, an optional
 * bar row and the content row vertically (top and bottom orientations) or places them side by side
 * in one row (left and right orientations). RenderTab and RenderSeparator append cell markup to a
 * StringBuilder the caller supplies, using the shared sBuf style, which each call merges before it
 * reads from it. RenderContent fills the content area from the selected tab only. WriteText and
 * RenderRoundEdge build the font markup and rounded edge cells those methods need.
 */
#region Using directives

using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Text;
using System.Security;

using Infragistics.Shared;
using Infragistics.WebUI.Shared;


#endregion Using directives

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
    /// <summary>
    /// Summary description for DownLevelRenderer.
    /// </summary>
    internal class DownLevelRenderer : RendererBase
    {
        public DownLevelRenderer(RenderProps props) : base(props)
        {
            this.upLevel = false;
        }

        /// <summary>
        /// Writes one separator cell: the default separator style is merged first, then the tab's
        /// own style when it has data, and the cell shows an image, text, or both.
        /// </summary>
        protected override void RenderSeparator(StringBuilder str, TabItem t)
        {
            this.wi(str);
            str.Append("<td");

            // get the style to use for tspan
            sBuf.MergeOld(rp.DefaultTabSeparatorStyle, true);

            // get specific tab style
            if (Infragistics.WebUI.Shared.Style.HasData(t.Style))
                sBuf.MergeOld(t.Style, false);

            // The multi-row background colour goes only on separators that are not edges.
            if (this.isBackColor && !t.edge)
                str.Append(" bgcolor=\"").Append(backColorMultiRow).Append("\"");

            // get css
            string traceStyle = WriteExtraStyle(sBuf, -1, 2, null);
            // The style attribute is written only when the extra style is longer than two
            // characters.
            if (traceStyle.Length > 2)
                str.Append(" style=\"").Append(traceStyle).Append("\"");
            
            // img starts as the tab text and is replaced by the font-wrapped text markup, while
            // image holds the IMG tag or null.
            string img = t.Text;
            string image = ImagePath(t.DefaultImage, null);
            if (image != null)
            {
                string align = null;
                // Left alignment writes no align attribute; any other ImageAlign value is written
                // by its enum name.
                if (t.ImageAlign == ImageAlign.Left)
                    align = string.Empty;
                else
                    align = " align=\"" + t.ImageAlign.ToString() + "\"";
                image = "<IMG src=\"" + image + "\" border=\"0\"" + align + ">";
            }
            // Text markup is produced when there is no image or the text is non-empty, so a
            // separator with neither gets WriteText's 2px non-breaking-space spacer, and one with
            // only an image leaves img as the empty text.
            if (image == null || img.Length > 0)
                img = this.WriteText(sBuf, img, -1);

            // adjust tab height/width
            if (!sBuf.Height.IsEmpty)
                str.Append(" height=\"").Append(sBuf.Height.ToString()).Append("\"");
            if (!sBuf.Width.IsEmpty)
                str.Append(" width=\"").Append(sBuf.Width.ToString()).Append("\"");

            // traceStyle is reused here to hold the separator css class name.
            traceStyle = GetSepCss(t);

            if (traceStyle.Length > 0)
                str.Append(" class=\"").Append(traceStyle).Append("\"");

            //render the tabs text or image
            str.Append(">").Append(image).Append(img).Append("</td>");

            // render closing tag
            str.Append(o.NewLine);
        }

        /// <summary>
        /// state is 2 for the selected tab, 0 for an enabled one and 3 for a disabled one; the same
        /// value drives Merge, WriteExtraStyle and the default grey background choice below.
        /// </summary>
        protected override void RenderTab(StringBuilder str, Tab tab, int index)
        {
            // Invisible tabs emit nothing, not even their rounded edges.
            if (!tab.Visible)
                return;

            int state = 0;
            if (this.selected == index)
            {
                // The assignment inside the argument both sets state and passes it to Merge.
                this.Merge(sBuf, tab, state = 2);
            }
            else
            {
                if (tab.Enabled)
                {
                    this.Merge(sBuf, tab, 0);
                }
                else
                {
                    this.Merge(sBuf, tab, state = 3);
                    // A disabled tab whose merged style has no fore colour falls back to gray
                    // text.
                    if (sBuf.ForeColor.IsEmpty) 
                        sBuf.ForeColor = Color.Gray;
                }
            }
            
            // The left rounded edge (0) comes before the tab cell and the right one (2) comes
            // after it, each only when GetRounded reports a positive value for that side.
            RenderRoundEdge(str, tab, index, 0);
            this.FixRoundPadding(sBuf);
            wi(str);
            str.Append("<td align=\"center\"");

            string traceStyle = this.WriteExtraStyle(sBuf, state, 2, null);
            // A style attribute is opened when the extra style has more than one character or when
            // padding or margin is set, so padding and margin are written even with no other
            // style.
            if (traceStyle.Length > 1 ||
                !sBuf.Padding.IsEmpty()  ||
                !sBuf.Margin.IsEmpty())
            {
                str.Append(" style=\"").Append(traceStyle);
                this.WriteRect0(str, sBuf.Padding, "padding");
                this.WriteRect0(str, sBuf.Margin, "margin");
                str.Append("\"");
            }
            
            // set the tab height/width
            if (!sBuf.Height.IsEmpty)
                str.Append(" height=\"").Append(sBuf.Height.ToString()).Append("\"");
            if (!sBuf.Width.IsEmpty)
                str.Append(" width=\"").Append(sBuf.Width.ToString()).Append("\"");
            
            // set the tab background color
            if (this.roundCenter <= 1)
            {
                // With roundCenter at most 1 the background comes from the merged tab style, then
                // the control style; only when both are empty, roundCenter is exactly 1 and
                // roundDef is set are the fixed greys used, lighter for selected and darker for
                // normal or disabled.
                traceStyle = string.Empty;
                if (!sBuf.BackColor.IsEmpty)
                    traceStyle = ToHtmlColor(sBuf.BackColor);
                else if (!ControlStyle.BackColor.IsEmpty)
                    traceStyle = ToHtmlColor(ControlStyle.BackColor);
                else
                    if (roundCenter == 1 && this.roundDef != null)
                {
                    // use the default colors for selected/normal
                    traceStyle = state == 2 ? "#C0C0C0" : "#808080";
                }

                if (traceStyle.Length > 0)
                    str.Append(" bgcolor=\"").Append(traceStyle).Append("\"");
            }

            // override bg color if to cover the entire tab
            if (this.isBackColor)
                str.Append(" bgcolor=\"").Append(backColorMultiRow).Append("\"");

            // set the tab tooltip
            if (tab.Tooltip.Length > 0)
            {
                str.Append(" title=\"").Append(tab.Tooltip).Append("\"");
            }

            // set tab css
            traceStyle = this.GetCss(tab, this.selected == index);
            if (traceStyle.Length > 0)
                str.Append(" class=\"").Append(traceStyle).Append("\"");

            // finish up the tag
            str.Append(">");
            str.Append(o.NewLine);
            indent();

            // text and image are written inside the cell after it is opened, optionally wrapped in
            // an anchor.
            string text = tab.Text;
            string image = null;

            bool anchor = false;

            // add hyperlink only if unselected tab is enabled

            if (this.selected != index)
            {
                if(tab.Enabled)
                {
                    if (anchor = !IsDesign)
                    {
                        wi(str);
                        str.Append("<a href=\"javascript:");
                        // With formID "Form1", htmlID "hid" and index 3 this writes
                        // document.forms['Form1'].hid.value='3'; before the post call; with an
                        // empty formID only the post call is written.
                        if (rp.formID.Length > 0)
                            str.Append("document.forms['")
                                .Append(rp.formID).Append("'].")
                                .Append(rp.htmlID)
                                .Append(".value='" + index)
                                .Append("';");
                        // postMethod must end with the start of a call, since the code closes it
                        // with the quoted index and ');'.
                        str.Append(rp.postMethod).Append("'").Append(index).Append("');\">");
                    }
                }
            }

            // Selected tabs pass SelectedImage; other tabs pass null and leave the image choice to
            // ImagePath with the tab itself.
            image = ImagePath(this.selected == index ?  tab.SelectedImage : null, tab);
            if (image != null)
            {
                str.Append("<IMG src=\"").Append(image).Append("\" border=\"0\"");
                if (tab.ImageAlign != ImageAlign.Left)
                    str.Append(" align=\"").Append(tab.ImageAlign.ToString()).Append("\"");
                str.Append(">");
            }
            // The same rule as for separators: text is written when there is no image or the text
            // is non-empty.
            if (image == null || text.Length > 0)
            {
                this.wi(str);
                str.Append(WriteText(sBuf, text, index));
            }
            // The anchor closes after both image and text, so both are inside the link.
            if (anchor)
                str.Append("</a>");
            
            str.Append(o.NewLine);
            outdent();
            this.wi(str);
            str.Append("</td>");
            
            // add closing tag
            str.Append(o.NewLine);

            RenderRoundEdge(str, tab, index, 2);

        }

        /// <summary>
        /// Builds the whole control; width, height and the css class become attributes on the outer
        /// table, and RenderAttributes runs only for up-level clients.
        /// </summary>
        protected override void RenderControl()
        {
            // start table    
            iw("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"");
            if (width.Length > 0)
            {
                this.w      (" width=\"");
                this.w      (width);
                this.w      ("\"");
            }
            if (height.Length > 0)
            {
                this.w      (" height=\"");
                this.w      (height);
                this.w      ("\"");
            }
            // bg is the selected tab's background colour turned into a bgcolor attribute string,
            // used for the bar rows; results of one character or less stay unchanged and are
            // appended as they are.
            string bg  = GetTabBackColor(rp.SelectedTabReference);
            if (bg.Length > 1)
                bg = " bgcolor=\"" + bg + "\"";

            string css = ControlStyle.CssClass;
            if (css.Length > 0)
            {
                this.w      (" class=\"");
                this.w      (css);
                this.w      ("\"");
            }

            if (rp.owner.Client.IsUpLevel)
            {
                this.RenderAttributes(null, true);
                this.RenderAttributes(null, false);
            }

            this.wl(">");
            this.indent();        
       
            TabOrientation orientation = this.rp.TabOrientation;
 
            switch (orientation)
            {
                
                case TabOrientation.TopLeft:
                case TabOrientation.TopRight:
                case TabOrientation.BottomLeft:
                case TabOrientation.BottomRight:
                
                    // if this is below.
                    if ((orientation == TabOrientation.BottomLeft || orientation == TabOrientation.BottomRight) && !height.StartsWith("0"))
                    {
                        iwl("<tr>"); // row.
                        this.RenderContent(false);
                        iwl("");
                    
                        // Horizontal bars need barHeight above 0, while the vertical bars further
                        // down need it above 1.
                        if (barHeight > 0)
                            iwl("<tr><td height=\"" + barHeight + "\"" + bg 
                                + "><font style=\"font-size:2px;\"> &nbsp; </font></td></tr>");
                    }

                    // lets see if we are going to be rendering multiple rows
                    // if so, let RenderMultirow do that work
                    if (rows != null && rows.Length > 0)
                    {

                        bool upper = orientation == TabOrientation.TopLeft || orientation == TabOrientation.TopRight;
                        this.RenderMultirow(upper);
                        
                    }
                    // otherwise, the single row rendering is below
                    else  
                    {


                        // Single row: the tabs go into their own borderless table nested in one
                        // cell of the outer table.
                        iwl("<tr><td>");
                        this.indent(); // indent all inner items.
                    
                        iwl("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
                        this.indent();
                    
                        // define first row
                        iwl("<tr>");
                        this.indent();
                    
                        // render tabs
                        StringBuilder tempStr = new StringBuilder();
                        // RenderTabs fills a separate StringBuilder, which is then written out in
                        // one piece.
                        this.RenderTabs(tempStr, false);
                        this.w(tempStr.ToString());
                    
                        this.outdent();
                        iwl("</td></tr>");

                        iwl("</table>");
                        this.outdent();
                        iwl("</td></tr>");
                        this.outdent();
                    }

                    // Top orientations put the bar row and content row after the tabs, again
                    // skipped when height begins with "0".
                    if ((orientation == TabOrientation.TopLeft || orientation == TabOrientation.TopRight) &&
                        !height.StartsWith("0"))
                    {
                        if (barHeight > 0)
                            iwl("<tr><td height=\"" + barHeight + "\"" + bg 
                                + "><font style=\"font-size:2px;\"> &nbsp; </font></td></tr>");

                        iwl("<tr>"); // row.
                        this.RenderContent(false);
                        iwl("");
                    }

                    break;
                    
                // All remaining orientations use a single row: right orientations write the
                // content cell and bar cell before the tab column, left orientations write them
                // after it, and a width beginning with "0" drops them.
                default:
                    
                    iwl("<tr>"); // row.
                    
                    // if this is right
                    if ((orientation == TabOrientation.RightTop || orientation == TabOrientation.RightBottom) && !width.StartsWith("0"))
                    {
                        this.RenderContent(true);

                        // The vertical bar cell uses barHeight as its width and as the font size
                        // of its spacer text.
                        if (barHeight > 1)
                            iwl("<td width=\"" + barHeight + "\"" + bg + "><font style=\"font-size:" + barHeight + "px;\"> &nbsp;&nbsp;&nbsp; </font></td>");
                    }
                    iwl("<td>");
                    this.indent(); // indent all inner items.
                    iwl("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");

                    this.indent();
                    // render tabs
                    StringBuilder tmpStr = new StringBuilder();
                    // RenderTabs gets true here for the vertical layout, against false in the
                    // horizontal branch.
                    this.RenderTabs(tmpStr, true);
                    this.w(tmpStr.ToString());

                    this.outdent();
                    iwl("</table>");
                  
                    this.outdent();
                    iwl("</td></tr>");
                                        
                    // if this is left
                    if ((orientation == TabOrientation.LeftTop || orientation == TabOrientation.LeftBottom) && !width.StartsWith("0"))
                    {
                        if (barHeight > 1)
                            iwl("<td width=\"" + barHeight + "\"" + bg + "><font style=\"font-size:" + barHeight + "px;\"> &nbsp;&nbsp;&nbsp; </font></td>");
                        this.RenderContent(true);
                    }
                    
                    iwl("</tr>");
                    break;

            }
            this.outdent();
            iwl("</table>");

        }
        
        
        /// <summary>
        /// Writes the content cell for the selected tab; vert is true for left and right layouts,
        /// where the cell and inner table take 100% width, while horizontal layouts give the inner
        /// table height1 instead of height.
        /// </summary>
        private void RenderContent(bool vert)
        {
            // The content always comes from the selected tab, which may be null; then an empty
            // cell is written.
            Tab tab = this.rp.SelectedTabReference;

            // start main cell.
            string s = GetTabBackColor(tab);
            if (s.Length > 1)
                s = " bgcolor=\"" + s + "\"";

            string css = GetCss(null, true);
            if (css.Length > 0)
                s += " class=\"" + css + "\"";

            // Border width precedence: the tab's BorderWidth, then the control's, then the tab's
            // Style, then DefaultTabStyle, and finally "2px" when ThreeDEffect is on.
            string border = string.Empty;
            css = string.Empty;
            if (tab != null)
            {
                if (!tab.BorderWidth.IsEmpty)
                {
                    css = tab.BorderWidth.ToString();
                }
            }
            if (css.Length == 0)
            {
                if (!ControlStyle.BorderWidth.IsEmpty)
                {
                    css = ControlStyle.BorderWidth.ToString();
                }
                else
                    if (tab != null && !tab.Style.BorderWidth.IsEmpty)
                    {
                        css = tab.Style.BorderWidth.ToString();
                    }
                    else
                        if (!this.rp.DefaultTabStyle.BorderWidth.IsEmpty)
                    {
                        css = this.rp.DefaultTabStyle.BorderWidth.ToString();
                    }
                    else 
                        if (rp.ThreeDEffect)
                        css = "2px";
            }
            
            // A width beginning with "0" turns off the whole border, colour included.
            if (css.Length > 0)
            if (!css.StartsWith("0"))
            {
                // For "1px" and a resolved colour the result is border="1px"
                // style="border-width:1px;border-color:<colour>" borderColor="<colour>"; without a
                // colour only the width parts are written.
                border = " border=\"" + css + "\"";
                border += " style=\"border-width:" + css + ";";

                // Border colour follows the same precedence as the width, with no ThreeDEffect
                // fallback.
                css = string.Empty;
                if (tab != null)
                {
                    if (!tab.BorderColor.IsEmpty)
                    {
                        css = ToHtmlColor(tab.BorderColor);
                    }
                }
                if (css.Length == 0)
                {
                    if (!ControlStyle.BorderColor.IsEmpty)
                    {
                        css = ToHtmlColor(ControlStyle.BorderColor);
                    }
                    else
                        if (tab != null && !tab.Style.BorderColor.IsEmpty)
                    {
                        css = ToHtmlColor(tab.Style.BorderColor);
                    }
                    else
                        if (!this.rp.DefaultTabStyle.BorderColor.IsEmpty)
                    {
                        css = ToHtmlColor(this.rp.DefaultTabStyle.BorderColor);
                    }
                }

                if (css.Length > 0)
                {
                    border += "border-color:" + css;
                }
                
                border += "\"";
                
                if (css.Length > 0)
                {
                    border += " borderColor=\"" + css + "\"";
                }
            }
            // h starts as the control height and is replaced by height1 for horizontal layouts.
            string h = this.height;
            
            if (vert)
            {
                s += " width=\"100%\"";
            }
            else 
            {
                h = height1;
            }

            this.iwl("<td" + s + ">");
            // start inner table.
            this.indent();
            this.iw("<table");
            this.w(border);
            this.w(" cellspacing=\"0\" cellpadding=\"0\"");
            
            if (vert || width.Length > 0)
            {
                this.w      (" width=\"");
                this.w      (vert ? "100%" : width);
                this.w      ("\"");
            }

            if (h.Length > 0)
            {
                this.w      (" height=\"");
                this.w      (h);
                this.w      ("\"");
            }

            this.wl("><tr><td>");
            
            if (tab == null)
            {
                iwl("");
            }     
            else
            {
                // start cell.
                this.indent();
                // A target URL becomes an iframe through RenderURL only for up-level clients
                // outside design mode; design mode shows the URL as text, and down-level clients
                // fall through to the other content.
                string url = tab.ContentPane.TargetUrl;

                // useIFrame here means that no content has been written yet.
                bool useIFrame = true;
                // if there is a URL.
            
                if (url != null && url.Length > 0)
                {
                    if ( this.IsDesign || this.rp.owner.Client.IsUpLevel )
                    {
                        if (!this.IsDesign)
                        {
                            // build html for iframe.
                            this.RenderURL(tab.ContentPane);

                            useIFrame = false; // iframe already in there
                        } else {
                            // for design just put the link.
                            this.iwl("TargetURL: <strong>" + url + "</strong>"); // just render the link.
                            useIFrame = false;
                        }
                        
                    }
                }
          
                        
                // use control if...
                if (useIFrame && IsDesign && tab.UserControlUrl.Length > 4)
                {
                    iw("UserControlUrl: <strong>");
                    w(tab.UserControlUrl);
                    wl("</strong>");
                    useIFrame = false;
                }

                if (useIFrame)
                {
                    if (tab.ContentPane.HasControls())
                    {
                        // NullReferenceException and HttpException from rendering the pane's
                        // controls are swallowed; useIFrame then stays true and a non-breaking
                        // space follows any markup already written.
                        try 
                        {
                            tab.ContentPane.RenderControl(this.o);
                            useIFrame = false;
                        }
                        catch (NullReferenceException) { }
                        catch (System.Web.HttpException) { }
                    }
                }
                if (useIFrame)
                    this.iwl("&nbsp;"); // force a space if empty
                this.outdent();
            }
            
            // close the table.        
            iwl("");
            iwl("</td></tr></table>");
            this.outdent();
            iwl("</td></tr>");
 
        }
        
        /// <summary>
        /// Builds a font tag around the text; empty text yields a 2px spacer with a non-breaking
        /// space and no face, colour or decoration, so an empty cell still keeps its size.
        /// </summary>
        private string WriteText(Infragistics.WebUI.Shared.Style style, string text, int index)
        {
            FontInfo f = style.Font;
            Color Color = Color.Empty;
            string FontFace = string.Empty;

            string str = "<font";


            // did the user specify a font face?
            if (text.Length > 0) // always write at least something
            if (!string.IsNullOrEmpty(f.Name))
            {
                FontFace = StyleHelper.GetFontName(style.Font);
                str += " face=\"" + FontFace + "\"";
            }
            
            str += " style=\""; // always use style
            
            // Font size is 2px for empty text, otherwise the style's size, and is left out when
            // the style has none.
            string fontSize = text.Length == 0 ? "2px" : f.Size.IsEmpty ? 
                null : f.Size.ToString();
            if (fontSize != null)
                str += "font-size:" + fontSize + ";";

            if (text.Length > 0)
            {
                // did the user specify a font color?
                Color = style.ForeColor;
                // Colour precedence: the style's fore colour, then SelectedTabStyle's when index
                // is the selected tab, then the control's, then black.
                if (Color.IsEmpty && this.selected == index) 
                    Color = this.rp.SelectedTabStyle.ForeColor;

                if (Color.IsEmpty)
                    Color = ControlStyle.ForeColor;
                if (Color.IsEmpty)
                    Color = System.Drawing.Color.Black;

                str += "color:" + this.ToHtmlColor(Color) + ";";
                if (!string.IsNullOrEmpty(FontFace))
                    str += "font-face:" + FontFace + ";";

                // always tun off underline for css 
                if (f.Underline || (index >= 0 && this.selected != index))
                    str += "text-decoration:" + (f.Underline ? "underline;" : "none;" );
            }
            str += "\">";
            
            if (text.Length > 0)
            {
                if (f.Bold) str += "<b>";
                if (f.Italic) str += "<i>";
            }
            // Text gets a space on each side; for "Home" in bold with no face, size or colours,
            // not selected, the result is a font tag with the colour ToHtmlColor gives for black
            // and text-decoration:none, wrapping <b> Home </b>.
            str = str + " " + (text.Length == 0 ? "&nbsp;" : text) + " ";

            if (text.Length > 0)
            {
                if (f.Italic) str += "</i>";
                if (f.Bold) str += "</b>";
            }

            // close it out.
            str += "</font>";

            return str;
        }

        
        /// <summary>
        /// Writes one rounded edge cell, left for leftRight 0 and right for 2, and nothing when
        /// GetRounded gives 0 or less for that side.
        /// </summary>
        private void RenderRoundEdge(StringBuilder str, Tab tab, int index, int leftRight)
        {
            if (GetRounded(leftRight) <= 0)
                return;

            bool sel = this.selected == index;
            this.wi(str);
            
            // when we are sideways...
            if (IsExtraRow())
                str.Append("<tr>");
            
            str.Append("<td");
            
            // render backcolor when needed
            if (this.isBackColor)
                str.Append(" bgcolor=\"").Append(backColorMultiRow).Append("\"");

            // set the size
            str.Append(IsRotateEdge() ? " height=\"" : " width=\"");
            str.Append(leftRight == 0 ? this.rp.RoundedImage.LeftSideWidth : 
                       this.rp.RoundedImage.RightSideWidth).Append("px\"");

            // render edge
            str.Append(" style=\"")
               .Append(this.WriteEdge(leftRight, sel ? 2 : tab.Enabled ? 0 : 3));
            str.Append("\">");
            str.Append("<font style=\"font-size:2px;\"> &nbsp; </font></td>");
            
            // when we are sideways...
            if (IsExtraRow())
                str.Append("</tr>");
            str.Append(o.NewLine);
        }
    }
}
