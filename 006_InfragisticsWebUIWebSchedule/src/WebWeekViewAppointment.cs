/*
 * Renders one week-view appointment as a div that carries attributes read by client script. Render
 * picks either the all-day or the timed presentation. RenderAppointment then layers the styles,
 * builds the tooltip and the reminder flag, and writes the ig_key, occurrence-date and uie
 * attributes. WebScheduleInfo.BuildText returns the text as an array of pieces, and image markers
 * inside those pieces are replaced by icons written through the view.
 */
using System;
using Infragistics.WebUI.Shared.Native;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;
using System.Diagnostics;
using Infragistics.WebUI.WebControls;


namespace Infragistics.WebUI.WebSchedule
{
    internal class WebWeekViewAppointment : WeekViewUieBase
    {
        public WebWeekViewAppointment(WeekViewRenderContext context, object target) : base(context, target) { }

        public override void Render(global::System.Web.UI.HtmlTextWriter sink)
        {
            // Target must be an Appointment; the cast throws for anything else.
            Appointment appointment = (Appointment)Target;

            // Exactly one of the two branches below runs. This one runs when the appointment is
            // all-day or its start and end Day values differ, and all-day events are allowed. For
            // example, 22:00 to 01:00 the next day has differing Day values, so it is drawn in the
            // all-day style.
            if (appointment.AllDayEvent != false || appointment.StartDateTime.Day != appointment.EndDateTime.Day)
            {
                if (Context.View.WebScheduleInfo.AllowAllDayEvents != false)
                {
                    // AllDayEventStyle is layered onto AppointmentStyle, and the appointment's own
                    // style, if it has one, is layered last.
                    Style style = AppendStyle(Context.View.AppointmentStyle, Context.View.AllDayEventStyle);
                    if (appointment.HasStyle != false) style = AppendStyle(style, appointment.Style);

                    RenderAppointment(appointment, sink, style, true /*all day*/);
                }
            }

            // When all-day events are disallowed, an all-day or multi-day appointment lands here
            // and is drawn as a timed one with the plain appointment style.
            if ((appointment.AllDayEvent == false && appointment.StartDateTime.Day == appointment.EndDateTime.Day) ||
                Context.View.WebScheduleInfo.AllowAllDayEvents == false)
            {
                Style style = Context.View.AppointmentStyle;
                if (appointment.HasStyle != false) style = AppendStyle(style, appointment.Style);

                RenderAppointment(appointment, sink, style, false /*all day*/);
            }
        }

        private void RenderAppointment(
            Appointment appointment, 
            global::System.Web.UI.HtmlTextWriter sink, 
            Style style, 
            bool allday)
        {
            // format first holds the tooltip and is reused later for the final text written into
            // the div.
            string
            format = Context.View.AppointmentTooltipFormatString;

            // No tooltip is built in design mode or with an empty format, and a tooltip that
            // expands to nothing adds no title.
            if(Context.View.IsDesignMode == false && format.Length>0)
            {
                format = WebScheduleInfo.BuildTooltipText(
                    format,
                    Context.View,
                    appointment.Subject,
                    appointment.Location,
                    appointment.Description,
                    appointment.StartDateTime.Value,
                    appointment.EndDateTime.Value,
                    allday == false,
                    appointment.ShowTimeAs,
                    allday,
                    appointment.IsMultiDay);
                                
                if(format.Length>0)
                    sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Title, format);
            }

            // Design mode always shows the reminder icon; otherwise the appointment must not be
            // expired and must have reminders enabled.
            bool showReminder = Context.View.IsDesignMode;
            
            if (!showReminder)
                showReminder = appointment.Status != ActivityStatus.Expired && appointment.EnableReminderResolved;

            // For a recurrence that has already reminded, the icon stays only on instances
            // starting strictly after the last reminder time.
            if (showReminder && appointment.Recurrence != null && !appointment.Recurrence.LastReminderDateTimeUtc.IsEmpty)
                showReminder = appointment.StartDateTimeUtc.Ticks > appointment.Recurrence.LastReminderDateTimeUtc.Ticks;

            string[] texts = WebScheduleInfo.BuildText(
                Context.View.AppointmentFormatString,
                Context.View,
                appointment.Subject,
                appointment.Location,
                appointment.Description,
                appointment.StartDateTime.Value,
                appointment.EndDateTime.Value,
                allday == false,
                showReminder,
                false,  // hint icon is not supported in week view
                appointment.Kind, appointment.ShowTimeAs, allday );

            // An appointment tied to a resource other than the schedule's active resource gets the
            // faded style on top.
            if ( appointment.ResourceKey != null && appointment.ResourceKey.Equals(appointment.ScheduleInfo.ActiveResource.Key) == false )
                style = AppendStyle(style, Context.View.FadedAppointmentStyle);

            // In multi-resource view the resource's looped style is layered last, after any
            // fading.
            if (Context.View.webScheduleInfo.EnableMultiResourceView && appointment.Resource.LoopedStyle != null)
                style = AppendStyle(style, appointment.Resource.LoopedStyle);

            // The title and every attribute queued up to RenderBeginTag attach to the div.
            RenderStyle( sink, style);

            sink.AddAttribute("ig_key", appointment.Key);

            if (appointment.Kind == ActivityKind.Occurrence)
            {
                DateTime dt = appointment.StartDateTime.Value;
                // This is written as a JavaScript Date constructor expression with a zero-based
                // month, so March (3) is written as 2.
                string	dateArg = "new Date(" + dt.Year + "," + (dt.Month - 1) + "," + dt.Day + "," +
                    dt.Hour + "," + dt.Minute + "," + dt.Second + ")";
                sink.AddAttribute("ig_occur", dateArg);
            }

            // The previous occurrence contributes its end time and the next occurrence its start
            // time. An empty value is written when there is none, so the client always finds both
            // attributes.
            if (appointment.Kind == ActivityKind.Variance || appointment.Kind == ActivityKind.Occurrence)
            {
                // if it is a variance appointment write out
                // the time for its occurrence if it has one
                if ( appointment.PreviousOccurrence != null )
                {
                    DateTime dt = appointment.PreviousOccurrence.EndDateTime.Value;
                    string dateArg = "new Date(" + dt.Year + "," + (dt.Month - 1) + "," + dt.Day + "," +
                        dt.Hour + "," + dt.Minute + "," + dt.Second + ")";

                    sink.AddAttribute("ig_prevOccur", dateArg);
                }
                else
                    sink.AddAttribute("ig_prevOccur", "");

                if (appointment.NextOccurrence != null)
                {
                    DateTime dt = appointment.NextOccurrence.StartDateTime.Value;
                    string dateArg = "new Date(" + dt.Year + "," + (dt.Month - 1) + "," + dt.Day + "," +
                        dt.Hour + "," + dt.Minute + "," + dt.Second + ")";

                    sink.AddAttribute("ig_nextOccur", dateArg);
                }
                else
                    sink.AddAttribute("ig_nextOccur", "");
            }

            sink.AddAttribute("uie", "Appt");

            sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Div);

            // With several pieces, the first is written before any icons; a single piece is
            // written only at the end.
            if (texts.Length > 1)
            {
                if (texts[0].Length > 0)
                    sink.Write(texts[0]);
            }

            // Each piece yields at most one icon: only the first marker found, checked in
            // reminder, recurrence, variance order, is stripped and its image written.
            for (int i = 0; i < texts.Length; i++)
            {
                if (texts[i].IndexOf("<REMINDER_IMAGE>") >= 0)
                {
                    texts[i] = texts[i].Replace("<REMINDER_IMAGE>", "");
                    Context.View.WriteImage(sink, Infragistics.WebUI.WebSchedule.ImageTypes.Reminder);
                }
                else if (texts[i].IndexOf("<RECURRENCE_IMAGE>") >= 0)
                {
                    texts[i] = texts[i].Replace("<RECURRENCE_IMAGE>", "");
                    Context.View.WriteImage(sink, Infragistics.WebUI.WebSchedule.ImageTypes.Recurrence);
                }
                else if (texts[i].IndexOf("<VARIANCE_IMAGE>") >= 0)
                {
                    texts[i] = texts[i].Replace("<VARIANCE_IMAGE>", "");
                    Context.View.WriteImage(sink, Infragistics.WebUI.WebSchedule.ImageTypes.Variance);
                }
            }

            // A single empty piece becomes a non-breaking space so the div has content; with
            // several pieces only the last is written after the icons.
            if (texts.Length == 1)
            {
                format = texts[0];

                if (format.Length == 0)
                    format = "&nbsp;";
            }
            else
            {
                format = texts[texts.Length - 1];
            }

            if (format.Length > 0)
                sink.Write(format);

            sink.RenderEndTag();
        }        
    }
}
