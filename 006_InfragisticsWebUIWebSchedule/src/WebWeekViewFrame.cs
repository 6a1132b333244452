/*
 * Renders the outer shell of the week view: a div carrying the control's id, tab index, tooltip
 * and copied attributes, wrapping a full-size table. The table's rows hold the multi-resource
 * caption, the caption header and the seven-day table section. The constructor creates these three
 * children in a fixed order that Render indexes as Children[0], [1] and [2], then initializes the
 * renderer from the context.
 */
using System;
using Infragistics.WebUI.Shared.Native;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
    internal class WebWeekViewFrame : WeekViewUieBase
    {
		public WebWeekViewFrame(WeekViewRenderContext context, object target) : base(context, target) 
		{
			IUIHierarchyNode multiViewDialogSite;
			MultiResourceViewCaption multiResource = new MultiResourceViewCaption( context, out multiViewDialogSite );
			Children.Add(multiResource);

			WebWeekViewCaptionHeader captionHeader = new WebWeekViewCaptionHeader(context,target);
			Children.Add(captionHeader);

			WebWeekViewTableSection table = new WebWeekViewTableSection(context,target);
			Children.Add(table);
			
			InitializeRenderer(Context.Renderer);
		}

		public override void Render(global::System.Web.UI.HtmlTextWriter sink)
		{
			// A tab index is emitted only when keyboard navigation or Section 508 compliance is
			// enabled.
			if ( Context.View.EnableKeyboardNavigation || Context.View.Section508Compliant )
				sink.AddAttribute( global::System.Web.UI.HtmlTextWriterAttribute.Tabindex, Context.View.TabIndex.ToString() );

			sink.AddAttribute("uie", "WeekViewFrame");
            sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Id, this.Context.View.ClientID);
			sink.AddAttribute("ig_mark", this.Context.View.ClientID);

			// Preserve the attributes specified on the control
			// 
			global::System.Web.UI.AttributeCollection attribs = Context.View.Attributes;

			// Style entries are copied one by one, so the STYLE key itself is skipped, in any
			// case, in the plain-attribute pass to avoid writing a second style attribute. Both
			// passes run only when the control exposes a CssStyle collection.
			if (attribs != null && attribs.CssStyle != null)
			{
				foreach (string key in attribs.CssStyle.Keys)
				{
					sink.AddStyleAttribute(key, attribs.CssStyle[key]);
				}

				foreach (string key in attribs.Keys)
				{
					if (!key.ToUpper().Equals("STYLE"))
						sink.AddAttribute(key, attribs[key]);
				}
			}

			string tooltip = Context.View.ToolTip;
			if (tooltip.Length > 0)
				sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Title, tooltip);

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Div);

			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Cellpadding, "0");
			sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Cellspacing, "0");
			sink.AddAttribute( global::System.Web.UI.HtmlTextWriterAttribute.Border, "0");

			// kind of a hack since reset.css will kill the table formattings.
			// need this in the actual style property since the properties use clientID.
			//
			sink.AddStyleAttribute("table-layout", "fixed" );
            
			sink.AddStyleAttribute("border-collapse", "collapse" );

			sink.AddStyleAttribute("height", "100%");
			sink.AddStyleAttribute("width", "100%");

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Table);
			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Tbody);
			
            // The inner condition reduces to the view's own EnableMultiResourceCaption flag; the
            // schedule-level flag does not change the result.
            if (Context.View.WebScheduleInfo.EnableMultiResourceView)
            {
                if (Context.View.WebScheduleInfo.EnableMultiResourceCaption && Context.View.EnableMultiResourceCaption
                    || Context.View.EnableMultiResourceCaption)
                {
                    sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Tr);

                    // Without a fixed row height (below 5), caption rows take 1% and the body row
                    // 100%, so the table section fills the remaining height. The attribute lands
                    // on the td opened next.
                    if (Context.rowHeight < 5)
                        sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Height, "1%");

                    sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);
                    
                    Children[0].Render( sink );
                    
                    sink.RenderEndTag();
                    sink.RenderEndTag();
                }
            }

			if (Context.View.CaptionHeaderVisible == true)
			{
				sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Tr);

				if ( Context.rowHeight < 5 )
					sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Height, "1%" );

				sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);
				Children[1].Render( sink );
				sink.RenderEndTag();
				sink.RenderEndTag();
			}
            

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Tr);

			if ( Context.rowHeight < 5 )
				sink.AddAttribute(global::System.Web.UI.HtmlTextWriterAttribute.Height, "100%" );

			sink.RenderBeginTag(global::System.Web.UI.HtmlTextWriterTag.Td);

			Children[2].Render( sink );
			
			sink.RenderEndTag();

			sink.RenderEndTag();


			// These close the tbody, the table and the outer div, in that order.
			sink.RenderEndTag();
			sink.RenderEndTag();
			sink.RenderEndTag();
		}
    }
}
