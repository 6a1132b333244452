/*
 * Renders a week-view navigation button. The view's navigation style and a uie attribute holding
 * the target string go on a button tag, and two view flags decide whether it can take keyboard
 * focus. The button holds a Previous image when the target equals "Prev", otherwise a Next image.
 */
using System;
using System.Web;
using System.Web.UI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.WebSchedule
{
	#region UI Elements
	
	internal class NavButtonUIElement : WeekViewUieBase {
		internal NavButtonUIElement(WeekViewRenderContext context, object target) : base(context, target) { }

		public override void Render(HtmlTextWriter sink) {
			Style style = this.Context.View.NavigationButtonStyle;

			RenderStyle(sink, style);

			sink.AddAttribute("uie", (string)this.Target);
			if(this.Context.View.EnableKeyboardNavigation || this.Context.View.Section508Compliant)
			{
				sink.AddAttribute(HtmlTextWriterAttribute.Tabindex, this.Context.View.TabIndex.ToString());
			}
			else
			{
				sink.AddAttribute(HtmlTextWriterAttribute.Tabindex, "-1"); //Remove tabindex
				sink.AddAttribute("hidefocus", "true");
			}
			sink.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			sink.RenderBeginTag(HtmlTextWriterTag.Button);
			// Queued attributes attach to the next tag opened, so this alignment lands on the tag
			// WriteImage writes, not on the button.
			sink.AddAttribute(HtmlTextWriterAttribute.Align, "middle");
			this.Context.View.WriteImage(sink, this.Target.Equals("Prev") ? ImageTypes.Previous : ImageTypes.Next);
			sink.RenderEndTag(); // </button>
		}

	}


	#endregion
}
