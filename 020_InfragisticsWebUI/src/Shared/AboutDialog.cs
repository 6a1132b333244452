/*
 * Shows an About box with the component's type name and assembly version, and with its licence
 * description, or "Not licensed" when it has none.
 */
using System;
using System.Windows.Forms;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Shows the control's product, version and licence state.
	/// </summary>
	public class AboutDialog : Form
	{
		public AboutDialog(IUltraLicensedComponent component)
			: this(component, component.License == null ? null : component.License.ProductInfo.ToString())
		{
		}

		public AboutDialog(Infragistics.Web.UI.Framework.IUltraLicensedComponent component)
			: this(component, component.License == null ? null : component.License.ComponentName)
		{
		}

		/// <summary>
		/// Takes the component as object so that both licensed component interfaces share one
		/// layout; the type name and the assembly version are read through reflection.
		/// </summary>
		private AboutDialog(object component, string license)
		{
			Text = "About";
			Infragistics.Design.CssLinkDialog.Layout(this, new Control[] {
				new Label { Text = component.GetType().Name + " " + component.GetType().Assembly.GetName().Version, AutoSize = true },
				new Label { Text = license ?? "Not licensed", AutoSize = true } }, DialogResult.OK);
		}
	}
}
