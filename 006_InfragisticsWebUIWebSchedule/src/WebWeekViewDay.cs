using System;
using Infragistics.WebUI.Shared.Native;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	///     A single day of the week view.  This UIE renders the appointments of the day.
	/// </summary>
	internal class WebWeekViewDay : WeekViewUieBase
	{
		/// <summary>
		///     True if the day has any appointments, false otherwise.
		/// </summary>
		private bool hasAppointments;

		/// <summary>
		///     Creates a WebWeekViewDay object.
		/// </summary>
		/// <param name="context">The current rendering context.</param> 
		/// <param name="target">The target object for this UIE.</param>
		public WebWeekViewDay( WeekViewRenderContext context, object target )
			: base(context,target)
		{
			// Create appts if needed
			// 
			if ( Context.View.IsDesignMode == true )
			{
				// At design time only the first day gets two sample appointments, one all-day and
				// one timed two hours after the week start.
				if ( (SmartDate)target == context.FirstDate )
				{
					Appointment appt = new Appointment(
						Context.View.WebScheduleInfo, "", Context.FirstDate, new System.TimeSpan(1, 0, 0), SR.GetString("LS_AllDayEvent" ) );
					appt.AllDayEvent = true;
					appt.Location = SR.GetString("LS_Demo" );
					appt.Description = SR.GetString("LS_Description" );
					
					Appointment appt2 = new Appointment(
						Context.View.WebScheduleInfo, "", Context.FirstDate.AddHours(2), new System.TimeSpan(1, 0, 0), SR.GetString("LS_Appointment" ) );
					appt2.Location = SR.GetString("LS_Demo" );
					appt2.Description = SR.GetString("LS_Description" );

					this.Children.Add( new WebWeekViewAppointment(context, appt ));
					this.Children.Add( new WebWeekViewAppointment(context, appt2 ));

					this.hasAppointments = true;
				}
			}

			SmartDate	date = (SmartDate)target;

			AppointmentsSubsetCollection appts = Context.View.WebScheduleInfo.GetAppointmentsForDate( Context.View.WebScheduleInfo.ActiveResource, date );
        
			if ( appts != null )
			{
				// Two passes put all-day appointments ahead of timed ones; hidden appointments are
				// left out.
				foreach (Appointment appt in appts)
				{
					if (appt.AllDayEvent == true && appt.Visible == true)
					{
						this.Children.Add( new WebWeekViewAppointment(context, appt));
						this.hasAppointments = true;
					}
				}
				foreach (Appointment appt in appts)
				{
					if (appt.AllDayEvent == false && appt.Visible == true)
					{
						this.Children.Add(new WebWeekViewAppointment(context, appt));
						this.hasAppointments = true;
					}
				}
			}
		}

		/// <summary>
		///     True if this day has any appointments, false otherwise.
		/// </summary>
		private bool HasAppointments
		{
			get
			{
				return this.hasAppointments;
			}
		}

		/// <summary>
		///     Renders the current UIE
		/// </summary>
		/// <param name="sink">The HtmlTextWriter to render to.</param>
		public override void Render(global::System.Web.UI.HtmlTextWriter sink)
		{
			// need this in the actual style property since the properties use clientID.
			//
			sink.AddStyleAttribute("overflow", "auto" );
			sink.AddStyleAttribute("overflow-x", "hidden");
			sink.AddStyleAttribute("width", "100%");
			string height = "100%";
			int rowHeight = Context.rowHeight;

			sink.AddStyleAttribute("height", height);

			// An empty day shrinks its font so the empty div adds almost no height.
			if ( HasAppointments == false )
				sink.AddStyleAttribute("font-size", "2px");


			sink.AddAttribute("uie", "Day");

			DateTime	day = ((SmartDate)Target).Value;
			// The month is zero-based to match script Date arguments.
			sink.AddAttribute("date", day.Year + "," + (day.Month - 1) + "," + day.Day );

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Div);

			if ( HasAppointments == true )
			{
				foreach ( UIElement appointment in Children )
				{
					appointment.Render(sink);
				}
			}

			sink.RenderEndTag();
		}
	}
}
