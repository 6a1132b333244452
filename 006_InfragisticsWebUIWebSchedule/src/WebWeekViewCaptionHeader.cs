/*
 * Renders the week view's caption bar: a one-row, fixed-layout table showing the week's date
 * range, centred between optional previous and next navigation buttons. The constructor creates
 * the two buttons as Children[0] and Children[1], and Render relies on that order to put them in
 * the left and right cells.
 */
using System;
using Infragistics.WebUI.Shared.Native;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
    internal class WebWeekViewCaptionHeader : WeekViewUieBase
    {
        public WebWeekViewCaptionHeader(WeekViewRenderContext context, object target) : base(context, target) 
        {
            NavButtonUIElement prev = new NavButtonUIElement(context, "Prev");
            Children.Add(prev);
            NavButtonUIElement next = new NavButtonUIElement(context, "Next");
            Children.Add(next);
        }

        public override void Render(global::System.Web.UI.HtmlTextWriter sink)
        {
            // kind of a hack since reset.css will kill the table formattings.
            // need this in the actual style property since the properties use clientID.
            //
            sink.AddStyleAttribute("table-layout", "fixed");
            sink.AddStyleAttribute("width", "100%");
            sink.AddStyleAttribute("border-collapse", "collapse");

            Style style = Context.View.CaptionHeaderStyle;
            // Every attribute queued from here until RenderBeginTag attaches to the caption table.
            Context.View.WriteEmbeddedBackImage(sink, style, ImageCssTypes.MonthHeader);
            RenderStyle(sink, style);

            sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Cellpadding, "0");
            sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Cellspacing, "0");
            sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Table);
            sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Tr);

            // The navigation cells are fixed at 30px and are left out entirely when buttons are
            // hidden, leaving the caption cell alone in the row.
            if (Context.View.NavigationButtonsVisible)
            {
                sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Align, "Left");
                sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Valign, "middle");
                sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Width, "30px");
                sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);
                Children[0].Render(sink);
                sink.RenderEndTag();
            }

            // Nowrap keeps the date range on one line between the fixed-width button cells.
            sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Align, "Center");
            sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Nowrap, "true");
            sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);

            System.Globalization.CultureInfo cultureInfo = Context.View.CultureInfoResolved;
            string dateFormat = Context.View.CaptionFormatString;
            // firstDay starts as the configured format text, so if the first ToString throws, that
            // raw text is shown in place of a date.
            string firstDay = dateFormat;
            string lastDay = string.Empty;

            bool formatError = false;

            // No format specified - use the default for the date & culture.
            if (dateFormat.Length == 0)
                dateFormat = WebScheduleInfo.FullMonthDayNoComma(cultureInfo);

            // The range spans seven days, so a Monday first date is shown with the following
            // Sunday. Both dates use the same pattern and culture.
            try
            {
                firstDay = Context.firstDate.Value.ToString(dateFormat, cultureInfo);
                lastDay = Context.firstDate.AddDays(6).Value.ToString(dateFormat, cultureInfo);
            }
            catch (FormatException)
            {
                // A format the culture rejects drops the separator and the last date, leaving only
                // firstDay.
                formatError = true;
            }
            sink.Write(firstDay);

            if (formatError == false)
            {
                sink.Write(" - ");
                sink.Write(lastDay);
            }

            sink.RenderEndTag();

            if (Context.View.NavigationButtonsVisible)
            {
                sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Align, "Right");
                sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Valign, "middle");
                sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Width, "30px");
                sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);
                Children[1].Render(sink);
                sink.RenderEndTag();
            }

            sink.RenderEndTag(); // </TR>
            sink.RenderEndTag(); // </TABLE>
        }        
    }
}
