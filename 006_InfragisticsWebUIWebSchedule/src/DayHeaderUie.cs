/*
 * Renders one day's header cell, with today's style merged in when needed, and optionally a narrow
 * trailing cell at the end of the header row. Its flags are set by DayHeadersUie after
 * construction and are read only during Render.
 */
using System;
using System.Web.UI;

using Infragistics.Serialization;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
    internal class DayHeaderUie : DayViewUieBase
    {
        private bool extraTD;
        private bool isToday;
        private int index = -1;

        public DayHeaderUie(DayViewRenderContext context, SmartDate day, out IUIHierarchyNode node)
            : base(context, day, out node)
        {
        }

        internal bool ExtraTD { set { this.extraTD = value; } }


        internal bool IsToday { set { this.isToday = value; } }

        internal int Index { set { this.index = value; } }


        public override void Render(HtmlTextWriter sink)
        {
            SmartDate day = (SmartDate)this.Target;

            // With the extra cell, this cell drops its right border and the extra cell drops its
            // left border, so the two appear joined.
            if (this.extraTD)
                sink.AddStyleAttribute("border-right", "0");

            Style style = this.Context.View.DayHeaderStyle;
            if (this.isToday)
            {
                Style todayHeaderStyle = this.Context.View.TodayHeaderStyle;
                // Today's style is layered over the plain day header style, and that combined
                // style is also reused for the extra cell.
                style = this.AppendStyle(style, todayHeaderStyle);

                this.Context.View.WriteEmbeddedBackImage(sink
                    , style
                    , ImageCssTypes.TodayHeader);
            }

            this.RenderStyle(sink, style);
            sink.AddAttribute("uie", "DayHeader");

            // In Section 508 mode each header gets an id made of the client id followed by _Day15
            // for the 15th of a month.
            if (this.Context.View.Section508Compliant)
                sink.AddAttribute(HtmlTextWriterAttribute.Id, string.Format("{0}_Day{1}", this.Context.View.ClientID, day.Day));

            sink.RenderBeginTag(HtmlTextWriterTag.Td);


            if (this.Context.IsOverflowDiv)
            {
                sink.AddStyleAttribute("overflow", "hidden");
                sink.RenderBeginTag(HtmlTextWriterTag.Div);
            }

            // The date is formatted with the context's day text format in the view's resolved
            // culture.
            string text = this.Context.dayTextFormat;
            text = day.Value.ToString(text, this.Context.View.CultureInfoResolved);
            text = WebScheduleInfo.ToInnerText(text, false);
            sink.Write(text);

            if (this.Context.IsOverflowDiv)
                sink.RenderEndTag();

            sink.RenderEndTag(); // td

            if (this.extraTD == false)
                return;

            // The extra cell is 16 pixels wide with a 1px font, so its non-breaking space does not
            // widen it.
            sink.AddAttribute("uie", "FIX0");
            sink.AddStyleAttribute(HtmlTextWriterStyle.Width, "16px");
            sink.AddStyleAttribute("font-size", "1px");
            sink.AddStyleAttribute("border-left", "0");

            this.RenderStyle(sink, style);

            sink.RenderBeginTag(HtmlTextWriterTag.Td);
            sink.Write("&nbsp;");
            sink.RenderEndTag();
        }
    }
}
