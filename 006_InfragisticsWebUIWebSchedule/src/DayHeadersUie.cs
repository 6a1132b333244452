/*
 * Creates one DayHeaderUie per visible day as children of this node, flagging the last header for
 * an extra cell and flagging the header that falls on today.
 */
using System;
using System.Web.UI;

using Infragistics.Serialization;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
    internal class DayHeadersUie : DayViewUieBase
    {
        public DayHeadersUie(DayViewRenderContext context, int visibleDays, out IUIHierarchyNode node)
            : base(context, visibleDays, out node)
        {
            IUIHierarchyNode child;
            IUIHierarchyBuilder builder = this.Implementation.GetHierarchyBuilder();

            // visibleDays indexes Context.VisibleDays, so it must not exceed that array's length.
            for (int i = 0; i < visibleDays; i++)
            {
                DayHeaderUie uie = new DayHeaderUie(this.Context, this.Context.VisibleDays[i], out child);
                uie.Index = i;

                if (i > 0 && i + 1 == visibleDays && !this.Context.IsFullHeight)
                    uie.ExtraTD = true;

                DateTime today = this.Context.VisibleDays[i].Value;
                DateTime time = this.Context.View.WebScheduleInfo.TimeZoneToday.Value;

                // Today is matched by year and day of year against TimeZoneToday, so the time of
                // day is ignored.
                if (today.Year == time.Year && today.DayOfYear == time.DayOfYear)
                    uie.IsToday = true;

                builder.AppendChild(node, child);
            }
        }

    }

}
