/*
 * Writes a one-row, full-width table with one cell per visible resource of the view's schedule
 * info, in the order VisibleResources gives them. Each cell carries the uie marker MRC_Btn and the
 * resource key in ig_key, and shows the resource name passed through ToInnerText.
 */
using System.Web.UI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// The caption of a view that shows several resources: a button for each visible resource,
	/// the active resource's in the active button style.
	/// </summary>
	internal class MultiResourceViewCaption : UIElement
	{
		private readonly WebScheduleViewBase view;

		public MultiResourceViewCaption(RenderContextBase context, out IUIHierarchyNode node) : base(context, out node)
		{
			this.view = (WebScheduleViewBase)context.View;
		}

		public override void Render(HtmlTextWriter sink)
		{
			WebScheduleInfo info = view.WebScheduleInfo;
			sink.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			sink.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			sink.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			sink.RenderBeginTag(HtmlTextWriterTag.Table);
			sink.RenderBeginTag(HtmlTextWriterTag.Tr);
			foreach (Resource resource in info.VisibleResources)
			{
				// Resources are compared by key, so any resource whose key equals the active
				// resource's key gets the active style. The style is added before RenderBeginTag
				// so it lands on the cell.
				bool active = resource.Key == info.ActiveResource.Key;
				RenderStyle(sink, active ? view.ResourceButtonActiveStyle : view.ResourceButtonStyle);
				sink.AddAttribute("uie", "MRC_Btn");
				sink.AddAttribute("ig_key", resource.Key);
				sink.RenderBeginTag(HtmlTextWriterTag.Td);
				sink.Write(WebScheduleInfo.ToInnerText(resource.Name, true));
				sink.RenderEndTag();
			}
			sink.RenderEndTag();
			sink.RenderEndTag();
		}
	}
}
