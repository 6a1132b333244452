/*
 * Abstract web-control base for calendars implementing ICalendar; its SelectedDate is hidden from
 * the property grid and designer serialization, discards any assigned value and always reads as
 * today's date.
 */
namespace Infragistics.WebUI.WebSchedule
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;

    /// <summary>
    /// Base class for calendar controls.
    /// </summary>
    public abstract class CalendarBase : WebControl, ICalendar
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DateTime SelectedDate
        { 
            get { return DateTime.Today; }
                set {}
        }
    }
}
