/*
 * Builds and renders the column of time slot cells for one visible day, whose index is the
 * element's target. The constructor appends one TimeSlotUie child per time slot in slot order, and
 * Render emits them back in that order, one table row each, inside a single cell of the outer row
 * written by TimeSlotSectionUie.
 */
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared.Render;
using System.Web.UI;

namespace Infragistics.WebUI.WebSchedule
{
	internal class TimeGridUie : DayViewUieBase
	{
		public TimeGridUie( DayViewRenderContext context, int indexOfDay, out IUIHierarchyNode node )
			: base( context, indexOfDay, out node )
		{
			IUIHierarchyNode childNode;
			IUIHierarchyBuilder builder = Implementation.GetHierarchyBuilder();

			// Every day but the last draws a right border: with three days, days 0 and 1 do and
			// day 2 does not.
			bool borderRight = indexOfDay + 1 != context.VisibleDays.Length;

			for (int n = 0;
				     n < Context.TimeSlots;
						n++ )
			{
                TimeSlotUie uie = new TimeSlotUie( context, n, out childNode );

				uie.IndexOfDay = indexOfDay;
				
				uie.BorderRight = borderRight;
				builder.AppendChild( node, childNode );
			}
		}

		public override void Render( HtmlTextWriter sink )
		{
            int outerIndex = ( int )Target;

			// The cell spans all label rows, so the label rows that TimeSlotSectionUie writes
			// after the first sit beside this one cell.
			if ( Context.View.TimeSlotLabelAreaVisible )
				sink.AddAttribute( HtmlTextWriterAttribute.Rowspan, Context.LabelSlots.ToString() );

			sink.AddAttribute( HtmlTextWriterAttribute.Valign, "top" );
			sink.RenderBeginTag( HtmlTextWriterTag.Td );

            // Append the outerIndex to the rows key.
			sink.AddAttribute( "uie", string.Format( "{0}{1}", "ROWS", outerIndex ) );
			sink.AddAttribute( HtmlTextWriterAttribute.Border, "0" );
			sink.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
			sink.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );

			sink.AddStyleAttribute( "top", "0" );

			sink.AddStyleAttribute( HtmlTextWriterStyle.Width, "100%" );

			sink.RenderBeginTag( HtmlTextWriterTag.Table );

			// ChildNode order matches construction order, so row n holds slot n.
			for ( int n = 0; n < Context.TimeSlots; )
			{
				sink.RenderBeginTag( HtmlTextWriterTag.Tr );
				ChildNode( n++ ).Render( sink );
				sink.RenderEndTag();
			}
		
			sink.RenderEndTag();

			sink.RenderEndTag();
		}
	}
}
