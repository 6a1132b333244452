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
		{
			UltraLicense license = component.License;
			Text = "About";
			Infragistics.Design.CssLinkDialog.Layout(this, new Control[] {
				new Label { Text = component.GetType().Name + " " + component.GetType().Assembly.GetName().Version, AutoSize = true },
				new Label { Text = license == null ? "Not licensed" : license.ProductInfo.ToString(), AutoSize = true } }, DialogResult.OK);
		}
	}
}
