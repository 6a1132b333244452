/*
 * Renders a single time slot cell for one day, styled as working or non-working from the slot
 * range held in the shared context. TimeGridUie creates it with the slot index as target, then
 * sets its day index and right-border flag before rendering.
 */
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared.Render;
using System.Web.UI;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{
	internal class TimeSlotUie : DayViewUieBase
	{
		public TimeSlotUie( DayViewRenderContext context, int index, out IUIHierarchyNode node )
			: base( context, index, out node )
		{
		}

		internal int IndexOfDay
		{
			set
			{
				this.indexOfDay = value;
			}
		}

		internal bool BorderRight
		{
			set
			{
				this.borderRight = value;
			}
		}

		public override void Render( HtmlTextWriter sink )
		{
			if ( !this.borderRight )
				sink.AddStyleAttribute( "border-right", "0" );

			int index = (int)Target;

			sink.AddAttribute( "uie", string.Format( "{0}{1}", "SLOT", index ) );

			// Day 0 and the unset default of -1 both leave out the day attribute.
			if ( this.indexOfDay > 0 )
				sink.AddAttribute( "day", this.indexOfDay.ToString() );

			// Working means StartWorkingSlot <= index < EndWorkingSlot: with 16 and 34, slot 33 is
			// working and slot 34 is not. A work day that ends before it starts flips this.
			bool working = !(index < Context.StartWorkingSlot) && index < Context.EndWorkingSlot;

			if ( Context.swapTimeSlots )
				working = !working;

			Style style = working ? Context.View.WorkingTimeSlotStyle : Context.View.NonWorkingTimeSlotStyle;

			RenderStyle( sink, style );

			sink.RenderBeginTag( HtmlTextWriterTag.Td );
			sink.Write( "&nbsp;" );
			sink.RenderEndTag();
		}

		private bool borderRight;
		private int indexOfDay = -1;
	}
}
