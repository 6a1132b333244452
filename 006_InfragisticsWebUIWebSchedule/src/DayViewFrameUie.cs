/*
 * Builds and renders the outer frame of the day view. The constructor appends children in a fixed
 * order: an optional multi-resource caption, an optional caption header, the day headers, an
 * optional all-day section, the time slot section and the appointments. Render opens an outer
 * table or div and writes the header children inside an inner fixed-layout table. It then places
 * the time slots and appointments together in a scrollable div below. Render walks the children by
 * a running index, so every condition that adds a child in the constructor must be repeated in the
 * same order in Render.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;

using Infragistics.Serialization;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{
    internal class DayViewFrameUie : DayViewUieBase
    {
        private int visibleDays;
        private WebScheduleInfo scheduleInfo;

        public DayViewFrameUie(DayViewRenderContext context, object target, out IUIHierarchyNode node)
            : base(context, target, out node)
        {
            IUIHierarchyNode child;
            IUIHierarchyBuilder hb = this.Implementation.GetHierarchyBuilder();

            visibleDays = context.VisibleDays.Length;
            this.scheduleInfo = context.View.WebScheduleInfo;

            if (this.scheduleInfo.EnableMultiResourceView)
            {
                // This condition is true whenever the view's EnableMultiResourceCaption is set,
                // whatever the schedule's setting; Render tests the same expression so the child
                // indexes stay aligned.
                if (this.scheduleInfo.EnableMultiResourceCaption && context.View.EnableMultiResourceCaption || context.View.EnableMultiResourceCaption)
                {
                    IUIHierarchyNode multiCaptionNode;
                    MultiResourceViewCaption multiCaption = new MultiResourceViewCaption(context, out multiCaptionNode);
                    hb.AppendChild(node, multiCaptionNode);
                }
            }
			
            // title and header
            if (this.Context.View.CaptionHeaderVisible)
            {
                CaptionUie caption = new CaptionUie(context, this.Context.View.CaptionHeaderText, out child);
                hb.AppendChild(node, child);
            }

            DayHeadersUie headers = new DayHeadersUie(context, visibleDays, out child);
            hb.AppendChild(node, child);

            // The all-day section exists only when all-day events are allowed; Render's child
            // order and the corner cell's rowspan both depend on whether it is present.
            if (this.Context.allowAllDayEvents)
            {
                AllDayEventSectionUie alldayevent = new AllDayEventSectionUie(context, visibleDays, out child);
                hb.AppendChild(node, child);
            }

            TimeSlotSectionUie timeSlotSection = new TimeSlotSectionUie(context, null, out child);
            hb.AppendChild(node, child);

            AppointmentsUie appointments = new AppointmentsUie(context, visibleDays, out child);
            hb.AppendChild(node, child);

            this.InitializeRenderer(context.Renderer);
        }


        public override void Render(HtmlTextWriter sink)
        {
            sink.AddAttribute(HtmlTextWriterAttribute.Id, this.Context.View.ClientID);
            sink.AddAttribute("ig_mark", this.Context.View.ClientID);

            if (this.Context.View.EnableKeyboardNavigation || this.Context.View.Section508Compliant)
                sink.AddAttribute(HtmlTextWriterAttribute.Tabindex, this.Context.View.TabIndex.ToString());

            // MAIN and FULL exclude each other: MAIN is set only outside full-height mode and FULL
            // only inside it.
            if (!this.Context.IsFullHeight)
                sink.AddAttribute("uie", "MAIN");

            string tooltip = this.Context.View.ToolTip;
            if (tooltip.Length > 0)
                sink.AddAttribute(HtmlTextWriterAttribute.Title, tooltip);

            // height handling
            string visibleAreaH = "100%";
            Unit controlHeight = this.Context.ControlStyle.Height;

            // In full-height mode the scroll area stays at 100%. Otherwise, for a div frame or on
            // Firefox, it gets a pixel height: the control's pixel height (or 300 when the height
            // is not in pixels) minus the header height. That result has a floor of 34 on Firefox
            // and 20 elsewhere. Example: 400px with 120px of headers gives 280px, while 100px with
            // 90px of headers gives 20px, or 34px on Firefox.
            if (this.Context.IsFullHeight)
                sink.AddAttribute("uie", "FULL");
            else if (!this.Context.IsTable || this.Context.View.Client.IsFirefox)
            {
                int h = 300;
                if (controlHeight.Type.Equals(UnitType.Pixel))
                    h = (int)controlHeight.Value;

                h -= this.Context.HeightOfHeaders;

                if (this.Context.View.Client.IsFirefox && h < 34)
                    h = 34;
                else if (h < 20)
                    h = 20;

                visibleAreaH = string.Format("{0}px", h);
            }

            // User defined inline width styles.
            bool setWidth = false;
            // Inline styles and attributes set on the control are copied onto the outer element. A
            // WIDTH style key suppresses the control width below, and the style attribute itself
            // is skipped because its entries were already copied from CssStyle.
            AttributeCollection attrs = this.Context.View.Attributes;
            if (attrs != null)
            {
                if (attrs.CssStyle != null)
                {
                    foreach (string key in attrs.CssStyle.Keys)
                    {
                        sink.AddStyleAttribute(key, attrs.CssStyle[key]);

                        string s = key.ToUpper(CultureInfo.InvariantCulture);
                        if (s.Equals("WIDTH"))
                            setWidth = true;
                    }
                }

                foreach (string key in attrs.Keys)
                {
                    if (!key.ToUpper(CultureInfo.InvariantCulture).Equals("STYLE"))
                        sink.AddAttribute(key, attrs[key]);
                }
            }

            Style style = this.Context.ViewStyle;
            // The control height is written on the outer element only in design mode or when it is
            // a percentage; a pixel height outside design mode is not written here.
            if (!controlHeight.IsEmpty)
            {
                if (this.Context.View.IsDesignMode || controlHeight.Type.Equals(UnitType.Percentage))
                    sink.AddStyleAttribute(HtmlTextWriterStyle.Height, controlHeight.ToString(CultureInfo.InvariantCulture));
            }

            if (!setWidth)
            {
                Unit w = this.Context.ControlStyle.Width;
                if (!w.IsEmpty)
                    sink.AddStyleAttribute(HtmlTextWriterStyle.Width, w.ToString(CultureInfo.InvariantCulture));
            }

            if (this.Context.IsTable)
            {
                sink.AddAttribute(HtmlTextWriterAttribute.Border, "0");
                sink.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
                sink.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
                // Fixed table layout is left off in full-height mode.
                if (!this.Context.IsFullHeight)
                    sink.AddStyleAttribute("table-layout", "fixed");

                this.RenderStyle(sink, style);
                sink.RenderBeginTag(HtmlTextWriterTag.Table);
                sink.RenderBeginTag(HtmlTextWriterTag.Tr);
                sink.RenderBeginTag(HtmlTextWriterTag.Td);
            }
            else
            {
                this.RenderStyle(sink, style);
                sink.RenderBeginTag(HtmlTextWriterTag.Div);
            }

            int indx = 0;

            if (this.scheduleInfo.EnableMultiResourceView)
            {
                if (this.scheduleInfo.EnableMultiResourceCaption && this.Context.View.EnableMultiResourceCaption || this.Context.View.EnableMultiResourceCaption)
                {
                    // The uie attribute is queued on the writer, so it lands on the first tag the
                    // child renders; TOP1 below works the same way.
                    sink.AddAttribute("uie", "MRC");

                    this.ChildNode(indx++).Render(sink);  // multi resource caption
                }
            }

            if (this.Context.View.CaptionHeaderVisible)
            {
                sink.AddAttribute("uie", "TOP1");

                this.ChildNode(indx++).Render(sink);  // caption
            }

            sink.AddAttribute("uie", "TOP2");
            sink.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            sink.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            sink.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
            sink.AddStyleAttribute("table-layout", "fixed");
            sink.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            sink.RenderBeginTag(HtmlTextWriterTag.Table);
            sink.RenderBeginTag(HtmlTextWriterTag.Tr);

            if (this.Context.View.TimeSlotLabelAreaVisible)
            {
                Style tsla = this.Context.View.TimeSlotLabelStyle;

                this.RenderStyle(sink, tsla);

                // The corner cell spans the header row plus the all-day row. With the multi-day
                // banner and at least one event, it spans the header row plus one row per banner
                // row.
                int rowspanLength = 2;

                // ChildNode(indx + 1) is the node after the day headers; the type check covers
                // frames without an all-day section, where that node is the time slot section.
                if (this.scheduleInfo.EnableMultiDayEventBanner && ChildNode(indx + 1) is AllDayEventSectionUie)
                {
                    AppointmentsInfo ai = ((AllDayEventSectionUie)ChildNode(indx + 1)).GetAppInfo();
                    if (ai.MaxTasks > 0)
                        rowspanLength = ai.MaxTasks + 1;
                }

                // A corner block to the left of the headers. 
                sink.AddAttribute("rowspan", rowspanLength.ToString());
                sink.RenderBeginTag(HtmlTextWriterTag.Td);
                sink.Write("&nbsp;");
                sink.RenderEndTag(); // corner block td
            }

            // The day header cells go into the row that already holds the corner cell; the all-day
            // section then writes its own rows into the same table.
            this.ChildNode(indx++).Render(sink); // day headers
            sink.RenderEndTag(); // tr

            if (this.Context.allowAllDayEvents)
                this.ChildNode(indx++).Render(sink); // all day events

            sink.RenderEndTag(); // table

            // In table mode the headers occupy the first outer row and the scroll area fills a
            // second row, whose cell takes the computed height; in div mode the scroll div takes
            // that height itself.
            if (this.Context.IsTable)
            {
                sink.RenderEndTag(); // td
                sink.RenderEndTag(); // tr
                sink.RenderBeginTag(HtmlTextWriterTag.Tr);

                if (!this.Context.IsFullHeight)
                    sink.AddAttribute("uie", "BOTT");

                sink.AddStyleAttribute(HtmlTextWriterStyle.Height, visibleAreaH);
                sink.RenderBeginTag(HtmlTextWriterTag.Td);
                sink.AddAttribute("uie", "SCRL");
                sink.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
            }
            else
            {
                sink.AddAttribute("uie", "SCRL1");
                sink.AddStyleAttribute(HtmlTextWriterStyle.Height, visibleAreaH);
            }

            // Scrolling is turned off in full-height mode, and relative positioning makes this div
            // the containing block for any absolutely positioned content of the two children
            // inside it.
            if (!this.Context.IsFullHeight)
                sink.AddStyleAttribute("overflow", "auto");

            sink.AddStyleAttribute("position", "relative");

            sink.RenderBeginTag(HtmlTextWriterTag.Div);
            // These two indexes must stay last, matching the constructor's final two children.
            this.ChildNode(indx++).Render(sink); // time slot area
            this.ChildNode(indx++).Render(sink); // appointments
            sink.RenderEndTag(); // div

            if (this.Context.IsTable)
            {
                sink.RenderEndTag(); // td
                sink.RenderEndTag(); // tr
            }

            sink.RenderEndTag(); // table | div
        }
    }
}
