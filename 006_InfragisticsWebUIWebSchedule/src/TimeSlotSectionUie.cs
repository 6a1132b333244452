using System;
using System.Collections;
using System.Web.UI;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
	internal class TimeSlotSectionUie : DayViewUieBase
	{
		public TimeSlotSectionUie( DayViewRenderContext context, object target, out IUIHierarchyNode node )
			: base( context, target, out node )
		{
			IUIHierarchyNode childNode;
			IUIHierarchyBuilder builder = Implementation.GetHierarchyBuilder();

			for (int n = 0; n < context.VisibleDays.Length; n++ )
			{
                // We pass the index of the day along, since that value is passed
                // to the Target property of the constructed UIE.
                new TimeGridUie( context, n, out childNode );
				
				builder.AppendChild( node, childNode );
			}

			if ( !Context.View.TimeSlotLabelAreaVisible )
				return;

			// first do the outer loop to go with the row span
			//
			for ( int n = 0; n < context.LabelSlots; n++ )
			{
				TimeSlotLabelUie uie = new TimeSlotLabelUie( context, n, out childNode );

				timeSlotLabels.Add( uie );

				uie.InitializeRenderer(Context.Renderer);
			}
		}

		public override void Render( HtmlTextWriter sink )
		{
			sink.AddAttribute( "uie", "ROWS" );

			sink.AddStyleAttribute( "table-layout", "fixed" );

            if ( !this.Context.View.Client.IsIE7 )
			    sink.AddStyleAttribute( HtmlTextWriterStyle.Width, Context.WidthOfSlotSection );

			sink.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
			sink.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
			sink.AddAttribute( HtmlTextWriterAttribute.Border, "0" );

			// Begin the table
			//
			sink.RenderBeginTag( HtmlTextWriterTag.Table );

			sink.RenderBeginTag( HtmlTextWriterTag.Tr );

			// The first label cell renders as a sibling to the
			// timeslot children in the first row.
			//
			int index = 0;

			// The first label shares the first row with the day columns, whose cells span all
			// label rows, so the remaining labels each get a row below.
			if ( Context.View.TimeSlotLabelAreaVisible )
				((TimeSlotLabelUie)timeSlotLabels[index++]).Render( sink );
			
			// Render the contents of the table
			//
			base.Render( sink );

			sink.RenderEndTag();

			// Now render the TimeSlotLabels in the rest of the rows.
			// Also note we don't do our BeginRenderChildNodes here
			// because we want tr tags for each label.
			//
			while ( index < timeSlotLabels.Count )
			{
				sink.RenderBeginTag( HtmlTextWriterTag.Tr );
				((TimeSlotLabelUie)timeSlotLabels[index]).Render( sink );
				sink.RenderEndTag();

				index++;
			}

			// End the table
			//
			sink.RenderEndTag();
		}

		// Collection of TimeSlotLabel UIE's
		//
		private ArrayList   timeSlotLabels = new ArrayList();
	}
}
