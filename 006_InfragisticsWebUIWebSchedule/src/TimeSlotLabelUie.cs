using System;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared.Render;
using System.Web.UI;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{
	// UIElement type for the Time Slot Label
	//
	internal class TimeSlotLabelUie : DayViewUieBase
	{
		public TimeSlotLabelUie( DayViewRenderContext context, int index, out IUIHierarchyNode node )
			: base( context, index, out node )
		{
		}

		public override void Render( HtmlTextWriter sink )
		{
			int index = (int) Target;

			// Generate UIE first so that the UIE referes to the PARENT cell
			//
			sink.AddAttribute( "uie", "LABL" + index );

			// With ChildSlots at 1, hour and minutes share one span as "9:30", and otherwise
			// minutes go into a second span styled separately.
			bool singleElementMode = Context.ChildSlots == 1;

			Style style = Context.View.TimeSlotLabelStyle;

			if ( singleElementMode )
				style = AppendStyle( style, Context.View.TimeSlotLabelMinutesStyle );

			RenderStyle( sink, style );

			sink.RenderBeginTag( HtmlTextWriterTag.Td );

			// If we're rendering a single element, vertically center the content.
			//
			if ( singleElementMode )
				sink.AddStyleAttribute("vertical-align", "middle");

			// Wrap the text in a span
			//
			sink.RenderBeginTag( HtmlTextWriterTag.Span );

			int minutesPerSlot = (int)Context.View.TimeSlotInterval;
			// Labels are spaced ChildSlots slots apart: with 15-minute slots, EveryHour gives
			// label 3 at slot 12, which is 180 minutes, so 3:00.
			int slotIndex  = Context.ChildSlots * index;
			int minutes    = slotIndex * minutesPerSlot;
			int hours      = ( Context.StartHour + minutes / 60 ) % 24;

			minutes = minutes % 60;

			string ampm = null;

			// use am pm when 12 hours displayed
			//
			if ( Context.View.twelveHours )
			{
				// handle midnight
				if ( hours == 0 && minutes < minutesPerSlot )
				{
					ampm = Context.am;

					// If this is a single element, then we need
					// a space between the time and the am/pm
					//
					if ( null != ampm && singleElementMode )
						ampm = string.Format( "&nbsp;{0}", ampm );
				}

					// handle noon
				else if ( hours == 12 && minutes < minutesPerSlot )
				{
					ampm = Context.pm;

					// If this is a single element, then we need
					// a space between the time and the am/pm
					//
					if ( null != ampm && singleElementMode )
						ampm = string.Format( "&nbsp;{0}", ampm );
				}

				// If this is midnight to 1 and we're rendering am/pm then render as 12
				if ( hours == 0 )
					hours = 12;

				if ( hours > 12 )
					hours -= 12;
			}

			// render pm am if did not have a designator to show instead
			//
			if ( null == ampm )
			{
				// if single element mode ":mm" otherwise "mm"
				//
				string format = singleElementMode
					? minutes < 10 ? ":0{0}" : ":{0}"
					: minutes  < 10 ? "0{0}" : "{0}" ;

				ampm = string.Format( format, minutes );
			}

			if ( hours < 10 && Context.View.twoDigitHour )
				sink.Write( "0" );

			sink.Write( hours.ToString() );

			if ( !singleElementMode )
			{
				sink.RenderEndTag();

				style = Context.View.TimeSlotLabelMinutesStyle;

				RenderStyle( sink, style );

				sink.RenderBeginTag( HtmlTextWriterTag.Span );

				sink.Write( "&nbsp;" );
			}

			sink.Write( ampm );

			sink.RenderEndTag();	// </span>

			sink.RenderEndTag();	// </td>
		}
	}
}
