using System.Text;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// Renders the toolbar for browsers that run its client object: the items as the down-level
	/// renderer writes them, the hidden fields the client fills with the changed item states and
	/// the position, and the script that hands the client object the toolbar's properties, items
	/// and events.
	/// </summary>
	internal class RenderUpLevelToolBar : RenderDownLevelToolbar
	{
		public RenderUpLevelToolBar(RenderProps props) : base(props)
		{
		}

		public override void RenderItems()
		{
			base.RenderItems();
			this.w(this.rp.tbar.hiddenField);
			this.w(this.rp.tbar.locationField);
		}

		public override string RenderGeneralJavaScript()
		{
			StringBuilder script = new StringBuilder("<script type=\"text/javascript\">");
			this.RenderSpecificJavaScript(script);
			return script.Append("</script>").ToString();
		}

		/// <summary>
		/// The call that creates the client object: the toolbar's id, then its properties, items
		/// and events as script arrays.
		/// </summary>
		internal void RenderSpecificJavaScript(StringBuilder str)
		{
			UltraWebToolbar tbar = this.rp.tbar;
			str.Append("igtbar_initToolbar(").Append(SmartRenderer.ToScript(tbar.ClientID)).Append(',');
			tbar.RenderInitScriptProps(str, ',');
			tbar.RenderInitScriptItems(str, ',');
			tbar.RenderInitScriptEvents(str, ')');
			str.Append(';');
		}

		/// <summary>
		/// An item as a script array: its kind, its id (after idPrefix), its key and its state; a
		/// group lists its buttons.
		/// </summary>
		internal static string RenderItemProps(RenderProps rp, TBButtonGroup group, object item, string idPrefix)
		{
			TBObject tbObject = item as TBObject;
			if (tbObject == null)
				return "[\"Custom\",\"\"," + SmartRenderer.ToScript(((TBCustom)item).Key) + "]";
			StringBuilder props = new StringBuilder("[");
			props.Append(SmartRenderer.ToScript(item.GetType().Name)).Append(',')
				.Append(SmartRenderer.ToScript(idPrefix + tbObject.ID)).Append(',')
				.Append(SmartRenderer.ToScript(tbObject.Key));
			TBarButton button = item as TBarButton;
			if (button != null)
			{
				object[] state = { button.Enabled, button.Selected, button.ToggleButton, button.AutoPostBack, button.TargetURL, button.TargetFrame, group != null };
				foreach (object value in state)
					props.Append(',').Append(SmartRenderer.ToScript(value));
			}
			TBButtonGroup buttons = item as TBButtonGroup;
			if (buttons != null)
			{
				props.Append(",[");
				for (int i = 0; i < buttons.Buttons.Count; i++)
					props.Append(i > 0 ? "," : "").Append(RenderItemProps(rp, buttons, buttons.Buttons[i], idPrefix));
				props.Append(']');
			}
			TBTextBox textBox = item as TBTextBox;
			if (textBox != null)
				props.Append(',').Append(SmartRenderer.ToScript(textBox.Text));
			return props.Append(']').ToString();
		}
	}
}
