/*
 * Renders the day view's activities as HTML: hidden, absolutely positioned tables for timed
 * appointments, and a column cell of rows for each day's all-day events. The AppointmentsUie and
 * AllDayEventAreaUie constructors walk the render context's per-day collections and keep only
 * entries whose parallel Context.appTypes entry matches their kind. For each kept entry they
 * create a child element, give it a running index and a day index, and append it to the hierarchy
 * node. At render time each element writes markup whose "uie" attributes join a prefix with that
 * index, plus "key" and "day" attributes. In design mode, sample appointments built from localized
 * strings are created instead of reading collections.
 */
#region Using directives

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.Shared.Render;
using Style = Infragistics.WebUI.Shared.Style;


#endregion


namespace Infragistics.WebUI.WebSchedule
{
#region AppointmentUie


/// <summary>
/// Renders one timed appointment as a three-row table: a left edge cell beside a top edge, then the
/// body, then a bottom edge. Index and IndexOfDay should be set before Render, because both feed
/// the emitted attributes.
/// </summary>
internal class AppointmentUie : DayViewUieBase
{
	/// <summary>
	/// Set to true only for the second design-mode sample, where it adds SelectedAppointmentStyle
	/// to the body and the ShowTimeAs edge style to the top and bottom edges.
	/// </summary>
	internal bool	selected;
	/// <summary>
	/// Stays -1 until set, and is appended to every "uie" prefix so that each appointment's cells
	/// get their own ids.
	/// </summary>
	private int		index		= -1;
	/// <summary>
	/// Day column of the appointment; the "day" attribute is written only when this is above 0, so
	/// day 0 and the unset -1 both omit it.
	/// </summary>
	private int		indexOfDay	= -1;

	public AppointmentUie(DayViewRenderContext context, Appointment appointment, out IUIHierarchyNode node)
		: base(context, appointment, out node)
	{
	}

	internal int Index
	{
		set { index = value; }
	}

	internal int IndexOfDay
	{
		set { indexOfDay = value; }
	}

	public override void Render(HtmlTextWriter sink)
	{
		Appointment appointment	= (Appointment) this.Target;

		string		toolTip	= Context.View.AppointmentTooltipFormatString;

		// The tooltip is built only outside design mode and only when a format string exists; if
		// BuildTooltipText still yields an empty string, no title attribute is written.
		if (!Context.View.IsDesignMode && toolTip.Length > 0)
		{
			toolTip = WebScheduleInfo.BuildTooltipText(toolTip, this.Context.View, appointment.Subject,
				appointment.Location, appointment.Description, appointment.StartDateTime.Value, appointment.EndDateTime.Value, 
				!appointment.AllDayEvent, appointment.ShowTimeAs, appointment.AllDayEvent, appointment.IsMultiDay);

			if (toolTip.Length > 0)
				sink.AddAttribute(HtmlTextWriterAttribute.Title, toolTip);
		}

		// Design mode always starts with the reminder on; otherwise it needs a non-expired status
		// and a resolved reminder flag.
		bool showReminder = Context.View.IsDesignMode;
		if (!showReminder)
			showReminder = appointment.Status != ActivityStatus.Expired && appointment.EnableReminderResolved;
		// For a recurrence that has already fired a reminder, only occurrences starting strictly
		// later keep the icon: a start tick equal to LastReminderDateTimeUtc turns it off.
		if (showReminder && appointment.Recurrence != null && !appointment.Recurrence.LastReminderDateTimeUtc.IsEmpty)
			showReminder = appointment.StartDateTimeUtc.Ticks > appointment.Recurrence.LastReminderDateTimeUtc.Ticks;

		// The number of strings returned decides the layout below: one string is written as the
		// whole text, while several put the first and last in separate spans.
		string[] texts = WebScheduleInfo.BuildText(Context.View.AppointmentFormatString, Context.View,
			appointment.Subject, appointment.Location, appointment.Description,
			appointment.StartDateTime.Value, appointment.EndDateTime.Value, 
			true, showReminder, true, 
			appointment.Kind, appointment.ShowTimeAs, appointment.AllDayEvent);

		sink.AddAttribute("uie", "ATBL" + index);
		sink.AddAttribute("key", appointment.Key);

		// Writes a client-side Date constructor expression; the month has 1 subtracted because
		// JavaScript Date months start at 0, so month 3 is written as 2.
		if (appointment.Kind == ActivityKind.Occurrence)
		{
			DateTime start = appointment.StartDateTime.Value;
			string occur = "new Date(" + start.Year + "," + (start.Month - 1) + "," + start.Day +
				"," + start.Hour + "," + start.Minute + "," + start.Second + ")";
			sink.AddAttribute("ig_occur", occur);
		}

		// For variances and occurrences, the previous occurrence's end and the next occurrence's
		// start are written, with an empty value when there is no neighbour, so both attributes
		// are always present for these kinds.
		if (appointment.Kind == ActivityKind.Variance
			|| appointment.Kind == ActivityKind.Occurrence)
		{
			if (appointment.PreviousOccurrence != null)
			{
				DateTime end = appointment.PreviousOccurrence.EndDateTime.Value;
				string prevOccur = "new Date(" + end.Year + "," + (end.Month - 1) + "," + end.Day +
					"," + end.Hour + "," + end.Minute + "," + end.Second + ")";
				sink.AddAttribute("ig_prevOccur", prevOccur);
			}
			else
				sink.AddAttribute("ig_prevOccur", "");
			if (appointment.NextOccurrence != null)
			{
				DateTime start = appointment.NextOccurrence.StartDateTime.Value;
				string nextOccur = "new Date(" + start.Year + "," + (start.Month - 1) + "," + start.Day +
					"," + start.Hour + "," + start.Minute + "," + start.Second + ")";
				sink.AddAttribute("ig_nextOccur", nextOccur);
			}
			else
				sink.AddAttribute("ig_nextOccur", "");
		}
		if (indexOfDay > 0)
			sink.AddAttribute("day", indexOfDay.ToString());

		sink.AddStyleAttribute("table-layout", "fixed");

		sink.AddStyleAttribute("position", "absolute");

		// Design mode stacks the samples vertically: index 0 sits at 20px and index 1 at 80px,
		// which leaves a 20px gap between the 40px-high boxes. Outside design mode the table is
		// emitted at the top, 5px square and hidden.
		string top = "0px";
		if (Context.View.IsDesignMode)
			top = string.Format("{0}px", 20 + index * 60);

		sink.AddStyleAttribute("top"	, top);
		sink.AddStyleAttribute("left"	, "60px");
		sink.AddStyleAttribute(HtmlTextWriterStyle.Height, Context.View.IsDesignMode ? "40px" : "5px");
		// Integer division: with 1 visible day the design width is 5 + 55 = 60%, and with 7 days
		// it is 5 + 7 = 12%.
		sink.AddStyleAttribute(HtmlTextWriterStyle.Width, Context.View.IsDesignMode ?
			(5 + 55 / Context.View.VisibleDays) + "%" : "5px");

		if (!Context.View.IsDesignMode)
			sink.AddStyleAttribute("display", "none");


		// ActivityEdgeStyle

		Style style;

		// Picks the edge colour from ShowTimeAs; Busy and any value not listed fall to the busy
		// style.
		switch (appointment.ShowTimeAs)
		{
			case ShowTimeAs.Tentative:
				style = Context.View.ActivityEdgeTentativeStyle;
				break;
			case ShowTimeAs.Out:
				style = Context.View.ActivityEdgeOutofOfficeStyle;
				break;
			case ShowTimeAs.Free:
				style = Context.View.ActivityEdgeFreeStyle;
				break;
			default:
				style = Context.View.ActivityEdgeBusyStyle;
				break;
		}


		// do not allow appointment to overrite it

		Style	appointmentStyle	= Context.View.AppointmentStyle;

		// Fades appointments whose resource key differs from the active resource; a null key skips
		// fading.
		if (appointment.ResourceKey != null && !appointment.ResourceKey.Equals(appointment.ScheduleInfo.ActiveResource.Key))
			appointmentStyle = AppendStyle(appointmentStyle, Context.View.FadedAppointmentStyle);

		if (appointment.HasStyle)
			appointmentStyle = AppendStyle(appointmentStyle, appointment.Style);

		if (selected)
			appointmentStyle = AppendStyle(appointmentStyle, Context.View.SelectedAppointmentStyle);

		Resource resource = null;

		// Any exception while reading the resource is swallowed, so rendering continues with the
		// style layers built up to that point.
		try
		{
			resource = appointment.Resource;

			if (resource != null)
			{
				if (Context.View.webScheduleInfo.EnableMultiResourceView && resource.LoopedStyle != null)
					appointmentStyle = AppendStyle(appointmentStyle, resource.LoopedStyle);

				// do not allow resource to overrite it
				if (!String.IsNullOrEmpty(appointment.ResourceKey) && !resource.Style.IsEmpty())
						appointmentStyle = AppendStyle(appointmentStyle, resource.Style);
			}
		}
		catch (Exception)
		{
			// view.webScheduleInfo == null
		}

		// Writes the combined style onto the outer table tag, together with the positioning
		// attributes added above.
		RenderStyle(sink, appointmentStyle);

		sink.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
		sink.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
		sink.AddAttribute(HtmlTextWriterAttribute.Border, "0");
		sink.RenderBeginTag(HtmlTextWriterTag.Table);

		sink.RenderBeginTag(HtmlTextWriterTag.Tr);

		// The left edge spans all 3 rows, so it stays beside the top edge, the body and the bottom
		// edge.
		sink.AddAttribute("uie", "ALEF" + index);	// Appointment Left Edge First
		sink.AddAttribute(HtmlTextWriterAttribute.Rowspan, "3");

		Style		 leftStyle	= Context.View.ActivityEdgeLeftStyle;

		// Add the ActivityEdge style to the left edge.
		leftStyle = AppendStyle(leftStyle, style);					

		// Uses the default cursor when moving is off or the view is disabled.
		if (!Context.View.EnableActivityMoving || !Context.View.Enabled)
			sink.AddStyleAttribute("cursor"	, "default");

		// Render the left edge.
		RenderStyle(sink, leftStyle);


		sink.RenderBeginTag(HtmlTextWriterTag.Td);
		sink.Write("&nbsp;");
		sink.RenderEndTag();


		sink.AddAttribute("uie", "ATOP" + index);	// Appointment TOP

		// The top edge takes the ShowTimeAs colour only when the appointment is selected; the same
		// topStyle is reused for the bottom edge.
		Style topStyle = Context.View.ActivityEdgeStyle;
		if (selected)
			topStyle = AppendStyle(topStyle, style);           	

		// The top edge drops its special cursor if either resizing or moving is off, or if the
		// view is disabled.
		if (!Context.View.EnableActivityResizing || !Context.View.EnableActivityMoving || !Context.View.Enabled)
			sink.AddStyleAttribute("cursor"	, "default");

		RenderStyle(sink, topStyle);
		sink.RenderBeginTag(HtmlTextWriterTag.Td);
		sink.Write("&nbsp;");
		sink.RenderEndTag();

		sink.RenderEndTag();


		sink.RenderBeginTag(HtmlTextWriterTag.Tr);

		sink.AddAttribute("uie", "A_TD" + index);
		sink.AddStyleAttribute(HtmlTextWriterStyle.VerticalAlign, "top");
		sink.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");

		// 508 Compliant
		if (Context.View.Section508Compliant)
		{
			// The day index is clamped so that an unset -1 maps to the active day. The header id
			// uses the day of the month: an active day of the 30th plus 2 days in a 30-day month
			// gives "_Day2".
			int dayIndex = Math.Max(0, indexOfDay);
			System.DateTime day = Context.WebScheduleInfo.ActiveDayUtc.Value.AddDays(dayIndex);
			sink.AddAttribute("headers", String.Format("{0}_Day{1}", Context.View.ClientID, day.Day));
		}

		sink.RenderBeginTag(HtmlTextWriterTag.Td);

		sink.AddAttribute("uie", "ADIV" + index);
		sink.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
		sink.AddStyleAttribute("overflow", "hidden");
		sink.RenderBeginTag(HtmlTextWriterTag.Div);

		// When there are several parts, the first one goes in its own padded span; it receives the
		// ATXT id only when the second part is empty.
		if (texts.Length > 1)
		{
			if (texts[0].Length > 0)
			{
				if ( texts[ 1 ].Length == 0 )
					sink.AddAttribute( "uie", "ATXT" + index );

				sink.AddStyleAttribute(HtmlTextWriterStyle.VerticalAlign, "top");
				sink.AddStyleAttribute(HtmlTextWriterStyle.PaddingLeft, "2px");
				sink.RenderBeginTag(HtmlTextWriterTag.Span);
				sink.Write(texts[0]);
				sink.RenderEndTag();
			}
		}


		// Each string has at most one marker kind handled, checked in the order reminder,
		// recurrence, variance, and Replace removes every copy of that marker. Because the loop
		// variable shadows the field, the image ids use this.index.
		for (int index = 0; index < texts.Length; index++)
		{
			if (texts[index].IndexOf("<REMINDER_IMAGE>") >= 0)
			{
				texts[index] = texts[index].Replace("<REMINDER_IMAGE>", "");
				sink.AddAttribute("uie", "AIMA" + this.index);
				Context.View.WriteImage(sink, ImageTypes.Reminder);
			}
			else if (texts[index].IndexOf("<RECURRENCE_IMAGE>") >= 0)
			{
				texts[index] = texts[index].Replace("<RECURRENCE_IMAGE>", "");
				sink.AddAttribute("uie", "AIMR" + this.index);
				Context.View.WriteImage(sink, ImageTypes.Recurrence);
			}
			else if (texts[index].IndexOf("<VARIANCE_IMAGE>") >= 0)
			{
				texts[index] = texts[index].Replace("<VARIANCE_IMAGE>", "");
				sink.AddAttribute("uie", "AIMV" + this.index);
				Context.View.WriteImage(sink, ImageTypes.Variance);
			}
		}

		// A single part becomes the text, or a non-breaking space if it is empty; with several
		// parts only the last is written here, so middle parts only contribute images.
		string text;
		if (texts.Length == 1)
		{
			text = texts[0];
			if (text.Length == 0)
				text = "&nbsp;";
		}
		else
			text = texts[texts.Length - 1];

		// The left padding is added only in the single-part case, because with several parts the
		// first span already carries it.
		if (text.Length > 0)
		{
			sink.AddAttribute("uie", "ATXT" + index);
			sink.AddStyleAttribute(HtmlTextWriterStyle.VerticalAlign, "top");
			if (texts.Length == 1)
				sink.AddStyleAttribute(HtmlTextWriterStyle.PaddingLeft, "2px");
			sink.RenderBeginTag(HtmlTextWriterTag.Span);
			sink.Write(text);
			sink.RenderEndTag();
		}

		// Closes the div, the body td and the middle tr.
		sink.RenderEndTag();
		sink.RenderEndTag();
		sink.RenderEndTag();


		sink.RenderBeginTag(HtmlTextWriterTag.Tr);

		sink.AddAttribute("uie", "ABOT" + index);	// Appointment BOTtom
		
		
		// The bottom edge only resizes, so its cursor depends on resizing and on the view being
		// enabled, not on moving.
		if (!Context.View.EnableActivityResizing || !Context.View.Enabled)
			sink.AddStyleAttribute("cursor"	, "default");

		RenderStyle(sink, topStyle);


		sink.RenderBeginTag(HtmlTextWriterTag.Td);
		sink.Write("&nbsp;");
		sink.RenderEndTag();


		sink.RenderEndTag();


		sink.RenderEndTag();
	}
}

#endregion AppointmentUie


#region AppointmentsUie


/// <summary>
/// Builds the child elements for every visible timed appointment across the visible days; the
/// running index spans all days, so ATBL ids are unique within the view.
/// </summary>
internal class AppointmentsUie : DayViewUieBase
{
	public AppointmentsUie(DayViewRenderContext context, int visibleDays, out IUIHierarchyNode node)
		: base(context, visibleDays, out node)
	{
		IUIHierarchyNode	child;

		IUIHierarchyBuilder	builder = Implementation.GetHierarchyBuilder();

		int	index = 0;

		// Design mode adds two 40-minute samples, starting one and two hours from now, the second
		// marked as selected, and then returns without reading any collections.
		if (Context.View.IsDesignMode)
		{
			Appointment appointment = new Appointment(Context.WebScheduleInfo, "", new SmartDate(System.DateTime.Now.AddHours(1)), new TimeSpan(0, 40, 0));
			appointment.Subject		= SR.GetString("LS_Appointment");
			appointment.Location	= SR.GetString("LS_Demo");
			appointment.Description	= SR.GetString("LS_Description");
			AppointmentUie appointmentUie = new AppointmentUie(context, appointment, out child);
			appointmentUie.Index = index++;
			builder.AppendChild(node, child);

			appointment = new Appointment(Context.WebScheduleInfo, "", new SmartDate(System.DateTime.Now.AddHours(2)), new TimeSpan(0, 40, 0));
			appointment.Subject		= SR.GetString("LS_SelectedAppointment");
			appointment.Location	= SR.GetString("LS_Demo");
			appointment.Description	= SR.GetString("LS_Description");
			appointmentUie = new AppointmentUie(context, appointment, out child);
			appointmentUie.selected = true;
			appointmentUie.Index = index++;
			builder.AppendChild(node, child);

			return;
		}

		for (int d = 0; d < visibleDays; ++d)
		{
			AppointmentsSubsetCollection appointments = Context.GetAppointments(d);

			if (appointments != null)
				for (int a = 0; a < appointments.Count; ++a)
				{
					// appTypes[d] is indexed in step with the day's collection, so entries
					// classified as anything other than Proper are skipped here.
					if (Context.appTypes[d][a] != DayViewRenderContext.EventType.Proper)
						continue;

					Appointment appointment = appointments[a];

					if (!appointment.Visible)
						continue;

					AppointmentUie appointmentUie = new AppointmentUie(context, appointment, out child);
					appointmentUie.Index = index++;
					appointmentUie.IndexOfDay = d;
					builder.AppendChild(node, child);
				}
		}
	}
}

#endregion AppointmentsUie


#region AllDayEventUie


/// <summary>
/// Renders one all-day event as a single td, either wrapped in its own row by Render or bare
/// through RenderNoTr for callers that supply the tr.
/// </summary>
internal class AllDayEventUie : DayViewUieBase
{
	private bool prevArrow		= false;
	private bool nextArrow		= false;
	private int	index			= -1;
	private int	indexOfDay		= -1;

	/// <summary>
	/// Browser information filled from WebScheduleInfo at construction; it is used only to choose
	/// floated-div layout for IE8 and IE9.
	/// </summary>
	ClientMachine               client;

	public AllDayEventUie(DayViewRenderContext context, Activity activity, out IUIHierarchyNode node)
		: base(context, activity, out node)
	{
		client = new ClientMachine();
		client.FillValues(context.WebScheduleInfo);
	}

	internal int Index
	{
		set { index = value; }
	}

	internal int IndexOfDay
	{
		set { indexOfDay = value; }
	}

	/// <summary>
	/// Set by callers; the "from" banner is drawn only when both the multi-day banner and the
	/// arrows are enabled.
	/// </summary>
	public bool PrevArrow
	{
		get { return this.prevArrow;    }
		set { this.prevArrow = value;   }
	}

	public bool NextArrow
	{
		get	{ return this.nextArrow;    }
		set { this.nextArrow = value;   }
	}

	public override void Render(HtmlTextWriter sink)
	{
		sink.RenderBeginTag(HtmlTextWriterTag.Tr);
		this.RenderNoTr(sink);
		sink.RenderEndTag();
	}

	public void RenderNoTr(HtmlTextWriter sink)
	{
		Appointment appointment	= this.Target as Appointment;

		sink.AddAttribute("uie", "_ADE" + index);
		sink.AddAttribute("key", ((Activity) this.Target).Key);

		if (indexOfDay > 0)
			sink.AddAttribute("day", indexOfDay.ToString());

		string	toolTip	= Context.View.AppointmentTooltipFormatString;

		if (!Context.View.IsDesignMode && toolTip.Length > 0)
		{
			toolTip = WebScheduleInfo.BuildTooltipText(toolTip, this.Context.View, appointment.Subject,
				appointment.Location, appointment.Description, appointment.StartDateTime.Value, appointment.EndDateTime.Value, 
				!appointment.AllDayEvent, appointment.ShowTimeAs, appointment.AllDayEvent, appointment.IsMultiDay);

			if (toolTip.Length > 0)
				sink.AddAttribute(HtmlTextWriterAttribute.Title, toolTip);
		}

		Style style = Context.View.AllDayEventStyle;
		if (appointment.HasStyle)
			style = AppendStyle(style, appointment.Style);

		// Unlike timed appointments, here the event's own style is applied before fading, and the
		// looped resource style comes last.
		if (appointment.ResourceKey != null && !appointment.ResourceKey.Equals(this.Context.WebScheduleInfo.ActiveResource.Key))
			style = AppendStyle(style, Context.View.FadedAppointmentStyle);

		if (Context.View.webScheduleInfo.EnableMultiResourceView && appointment.Resource.LoopedStyle != null)
			style = AppendStyle(style, appointment.Resource.LoopedStyle);
        
		RenderStyle(sink, style);

		// 508 Compliant
		// Add the headers attribute to the td representing each day in the week so
		// that this date is associated with each appointment in the day
		if ( Context.View.Section508Compliant ) {
			// Uses the same day-of-month header scheme as timed appointments, with -1 clamped to
			// the active day.
			int dayIndex = Math.Max( 0, indexOfDay );
			System.DateTime day = Context.WebScheduleInfo.ActiveDayUtc.Value.AddDays( dayIndex );
			sink.AddAttribute("headers", string.Format("{0}_Day{1}", Context.View.ClientID, 
				
				day.Day ) );
		}

		sink.RenderBeginTag(HtmlTextWriterTag.Td);

		// This chunk of code renders the multi-day Appointment banner.
		if (Context.WebScheduleInfo.EnableMultiDayEventBanner &&
			Context.WebScheduleInfo.EnableMultiDayEventArrows)
		{
			System.Globalization.CultureInfo culture	= Context.View.CultureInfoResolved;

			// The left banner is an empty span styled as the arrow, followed by the caption and
			// the start date in the culture's month-day pattern; an empty caption falls back to
			// the localized default.
			if (prevArrow)
			{
				sink.AddStyleAttribute("float", "left");
				sink.RenderBeginTag(HtmlTextWriterTag.Div);
				Style leftArrowStyle = Context.View.MultiDayEventArrowLeftStyle;
				RenderStyle(sink, leftArrowStyle);
				sink.RenderBeginTag(HtmlTextWriterTag.Span);
				sink.RenderEndTag();

				string sDay		= appointment.StartDateTime.Value.ToString(culture.DateTimeFormat.MonthDayPattern, culture);
				string fromText = Context.View.MultiDayEventFromArrowCaption;

				if ( String.IsNullOrEmpty( fromText ) )
					fromText = SR.GetString("LD_WebDayView_P_From");

				sink.Write("&nbsp;" + fromText + "&nbsp;" + sDay);

				sink.RenderEndTag();
			}

			// The right banner writes the caption and end date first, then the arrow span, so the
			// arrow sits at the outer edge.
			if (nextArrow)
			{
				sink.AddStyleAttribute("float", "right");
				sink.RenderBeginTag(HtmlTextWriterTag.Div);

				string eDay		= appointment.EndDateTime.Value.ToString(culture.DateTimeFormat.MonthDayPattern, culture);
				string toText = Context.View.MultiDayEventToArrowCaption;
				if ( String.IsNullOrEmpty( toText ) )
					toText = SR.GetString("LD_WebDayView_P_To");

				sink.Write(toText + "&nbsp;" + eDay + "&nbsp;");

				Style rightArrowStyle = Context.View.MultiDayEventArrowRightStyle;
				RenderStyle(sink, rightArrowStyle);
				sink.RenderBeginTag(HtmlTextWriterTag.Span);
				sink.RenderEndTag();

				sink.RenderEndTag();
			}
		}

		// we need div because it may be floated
		if (Context.IsOverflowDiv)
		{
			sink.AddStyleAttribute("overflow", "hidden");
			sink.RenderBeginTag(HtmlTextWriterTag.Div);
		}

		bool showReminder = Context.View.IsDesignMode;
		if (!showReminder)
			showReminder = appointment.Status != ActivityStatus.Expired && appointment.EnableReminderResolved;
		if (showReminder && appointment.Recurrence != null && !appointment.Recurrence.LastReminderDateTimeUtc.IsEmpty)
			showReminder = appointment.StartDateTimeUtc.Ticks > appointment.Recurrence.LastReminderDateTimeUtc.Ticks;

		// Called with allDay set to true and the time and end flags off, unlike the timed
		// appointment call.
		string[] texts = WebScheduleInfo.BuildText(Context.View.AppointmentFormatString, Context.View,
			appointment.Subject, appointment.Location, appointment.Description,
			appointment.StartDateTime.Value, appointment.EndDateTime.Value, 
			false, showReminder, false, 
			appointment.Kind, appointment.ShowTimeAs, true);


		// IE8 and IE9 get the first part in a left-floated div, written only when it is non-empty;
		// other browsers get it written directly, even when it is empty.
		if (texts.Length > 1)
		{
			// Fixed bug with non-spanning events having text pushed right in IE8.
			if (client.IsIE8 || client.IsIE9)
			{
				if (texts[0].Length > 0)
				{
					sink.AddStyleAttribute("float", "left");
					sink.RenderBeginTag(HtmlTextWriterTag.Div);
					sink.Write(texts[0]);
					sink.RenderEndTag();
				}
			}
			else
				sink.Write(texts[0]);
		}


		// The same marker scan as for timed appointments, but the images here get no "uie" ids.
		for (int index = 0; index < texts.Length; index++)
		{
			if (texts[index].IndexOf("<REMINDER_IMAGE>") >= 0)
			{
				texts[index] = texts[index].Replace("<REMINDER_IMAGE>", "");
				Context.View.WriteImage(sink, ImageTypes.Reminder);
			}
			else if (texts[index].IndexOf("<RECURRENCE_IMAGE>") >= 0)
			{
				texts[index] = texts[index].Replace("<RECURRENCE_IMAGE>", "");
				Context.View.WriteImage(sink, ImageTypes.Recurrence);
			}
			else if (texts[index].IndexOf("<VARIANCE_IMAGE>") >= 0)
			{
				texts[index] = texts[index].Replace("<VARIANCE_IMAGE>", "");
				Context.View.WriteImage(sink, ImageTypes.Variance);
			}
		}

		string text;
		if (texts.Length == 1)
		{
			text = texts[0];
			if (text.Length == 0)
				text = "&nbsp;";
		}
		else
			text = texts[texts.Length - 1];

		if (text.Length > 0)
		{
			// Fixed bug with non-spanning events having text pushed right in IE8.
			if (client.IsIE8 || client.IsIE9)
			{
				sink.AddStyleAttribute("float", "left");
				sink.RenderBeginTag(HtmlTextWriterTag.Div);
				sink.Write(text);
				sink.RenderEndTag();
			}
			else
				sink.Write(text);
		}
		
		if (Context.IsOverflowDiv)
			sink.RenderEndTag();

		// Closes the td opened after the style and header attributes.
		sink.RenderEndTag();
	}
}

#endregion AllDayEventUie


#region AllDayEventAreaUie


/// <summary>
/// One day's all-day column: the constructor creates a child for each all-day event of that day,
/// and Render writes a td holding a fixed-layout table whose rows come from those children.
/// </summary>
internal class AllDayEventAreaUie : DayViewUieBase
{
	/// <summary>
	/// When true, the area drops its right border and an extra FIX1 cell is written after it.
	/// </summary>
	private bool extraTD = false;

	public AllDayEventAreaUie(DayViewRenderContext context, int indexOfDay, out IUIHierarchyNode node)
		: base(context, indexOfDay, out node)
	{
		IUIHierarchyNode	child;

		IUIHierarchyBuilder	builder = Implementation.GetHierarchyBuilder();

		ActivitiesSubsetCollection allDayEvents = context.GetAppointments(indexOfDay);

		int index = 0;

		if (allDayEvents != null)
		{
			for (int a = 0; a < allDayEvents.Count; ++a)
			{
				// Keeps only entries that appTypes classifies as all-day for this day, since the
				// collection may also hold other kinds.
				if ( DayViewRenderContext.EventType.All_Day_Event != this.Context.appTypes[indexOfDay][a] )
					continue;
                
				Activity allDayEvent = allDayEvents[a];

				AllDayEventUie allDayEventUie = new AllDayEventUie(context, allDayEvent, out child);
				allDayEventUie.Index = index++;
                allDayEventUie.IndexOfDay = indexOfDay;
				builder.AppendChild(node, child);
			}
		}

		// Keeps the largest all-day count seen across the days built so far: days with 2, 3 and 1
		// events leave 3.
		if (index > Context.maxNumberOfAllDayEventsInDay)

			Context.maxNumberOfAllDayEventsInDay = index;

		// The design sample is added only for day 0 when there is no collection, and it is not
		// counted in the maximum above.
		if (allDayEvents == null && indexOfDay == 0 && Context.View.IsDesignMode)
		{
			Appointment allDayEvent = new Appointment(context.WebScheduleInfo);
			allDayEvent.Subject	= SR.GetString("LS_AllDayEvent");
			allDayEvent.Location	= SR.GetString("LS_Demo");
			allDayEvent.Description	= SR.GetString("LS_Description");

			AllDayEventUie allDayEventUie = new AllDayEventUie(context, allDayEvent, out child);
			allDayEventUie.Index = 0;
            allDayEventUie.IndexOfDay = 0;
			builder.AppendChild(node, child);
		}
	}

	internal bool ExtraTD
	{
		set { this.extraTD = value; }
	}

	public override void Render(HtmlTextWriter sink)
	{
		sink.AddAttribute("uie", "_ADA");

		// Target holds the day index passed to the constructor.
		int	d = (int) this.Target;
		System.DateTime	day = Context.View.WebScheduleInfo.ActiveDayUtc.Date.AddDays(d).Value;
		
		if (d > 0)
			sink.AddAttribute("day", d.ToString());

		Style style = this.Context.View.AllDayEventAreaStyle;

		if (extraTD)
			sink.AddStyleAttribute("border-right", "0");

		RenderStyle(sink, style);
		sink.RenderBeginTag(HtmlTextWriterTag.Td);

		sink.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "3");
		sink.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
		sink.AddAttribute(HtmlTextWriterAttribute.Border, "0");
		sink.AddStyleAttribute("table-layout", "fixed");
		sink.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
		sink.RenderBeginTag(HtmlTextWriterTag.Table);

		bool empty = true;

		// Each child renders its own tr into this table.
		foreach (IUIHierarchyNode child in Container.ChildNodes)
		{
			child.Node.Render(sink);
			empty = false;
		}

		// A day without events still gets one row holding a non-breaking space, so the table is
		// never empty; for Section 508 it carries the day's header id.
		if (empty)
		{
			sink.RenderBeginTag(HtmlTextWriterTag.Tr);

			// 508 Compliant
			//
			if ( Context.View.Section508Compliant )
			{
				sink.AddAttribute("headers", String.Format("{0}_Day{1}", Context.View.ClientID, 
					day.Day ) );
			}

			sink.RenderBeginTag(HtmlTextWriterTag.Td);
			sink.Write("&nbsp;");
			sink.RenderEndTag();

			sink.RenderEndTag();
		}

		sink.RenderEndTag();// table
		sink.RenderEndTag();// td


		// patch in the gap between all day events and time slots
		if (!extraTD)
			return;

		sink.AddAttribute("uie", "FIX1");

		sink.AddStyleAttribute("border-left", "0");
		sink.AddStyleAttribute("border-right", "0");

		RenderStyle(sink, style);

		sink.RenderBeginTag(HtmlTextWriterTag.Td);
		sink.Write("&nbsp;");
		sink.RenderEndTag();
	}
}

#endregion AllDayEventAreaUie
}
