/*
 * Renders the caption header as a one-row table with the caption text cell, flanked by previous
 * and next month buttons when navigation buttons are visible.
 */
using System;
using System.Web.UI;

using Infragistics.Serialization;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
    internal class CaptionUie : DayViewUieBase
    {
        public CaptionUie(DayViewRenderContext context, string text, out IUIHierarchyNode node)
            : base(context, text, out node)
        {

        }


        public override void Render(HtmlTextWriter sink)
        {
            Style style = this.Context.View.CaptionHeaderStyle;

            sink.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            sink.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            sink.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
            sink.AddStyleAttribute("width", "100%");

            // Attributes and styles queued on the writer collect until the next RenderBeginTag, so
            // these attributes, the back image and the caption style all land on the table tag.
            this.Context.View.WriteEmbeddedBackImage(sink
                , style
                , ImageCssTypes.MonthHeader);

            this.RenderStyle(sink, style);

            sink.RenderBeginTag(HtmlTextWriterTag.Table);
            sink.RenderBeginTag(HtmlTextWriterTag.Tr);
                
            if (this.Context.View.NavigationButtonsVisible)
            {
                this.RenderButton(sink, true);
                // Queued after the left button's cell has been closed, so the full width applies
                // to the caption cell and not to a button cell.
                sink.AddStyleAttribute("width", "100%");
            }

            sink.AddAttribute("uie", "CAPT");
            sink.RenderBeginTag(HtmlTextWriterTag.Td);

            string text = (string)this.Target;
            // Null or empty text becomes a non-breaking space so the cell keeps its height; other
            // text is passed through ToInnerText before it is written.
            if (text == null || text.Length == 0)
            {
                text = "&nbsp;";
            }
            else
            {
                text = WebScheduleInfo.ToInnerText(text, true);
            }
            sink.Write(text);
            sink.RenderEndTag();

            if (this.Context.View.NavigationButtonsVisible)
                this.RenderButton(sink, false);

            sink.RenderEndTag();
            sink.RenderEndTag();
        }

        /// <summary>
        /// Writes one navigation cell holding a button: left selects BUT1 and the previous-month
        /// image, otherwise BUT2 and the next-month image.
        /// </summary>
        private void RenderButton(HtmlTextWriter sink, bool left)
        {
            sink.AddAttribute(HtmlTextWriterAttribute.Valign, "middle");
            sink.RenderBeginTag(HtmlTextWriterTag.Td);

            sink.AddAttribute("uie", left ? "BUT1" : "BUT2");

            this.RenderStyle(sink, this.Context.View.NavigationButtonStyle);

            // The button joins the tab order only with keyboard navigation or Section 508 mode;
            // otherwise a tabindex of -1 keeps it out of the tab order.
            if (this.Context.View.EnableKeyboardNavigation || this.Context.View.Section508Compliant)
                sink.AddAttribute(HtmlTextWriterAttribute.Tabindex, this.Context.View.TabIndex.ToString());
            else
            {
                sink.AddAttribute(HtmlTextWriterAttribute.Tabindex, "-1");
                sink.AddAttribute("hidefocus", "true");
            }

            if (!this.Context.View.Enabled)
                sink.AddAttribute(HtmlTextWriterAttribute.Disabled, "true");

            // Type button stops the element from submitting an enclosing form, since HTML buttons
            // submit by default.
            sink.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            sink.RenderBeginTag(HtmlTextWriterTag.Button);

            sink.AddAttribute(HtmlTextWriterAttribute.Align, "middle");
            this.Context.View.WriteImage(sink, left ? ImageTypes.PrevMonth : ImageTypes.NextMonth);

            sink.RenderEndTag();

            sink.RenderEndTag();
        }
    }
}
