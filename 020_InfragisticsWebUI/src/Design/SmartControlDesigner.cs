using System;
using System.Windows.Forms.Design;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// The designer of a control whose quick design form is a <see cref="SmartControlDesignerForm"/>:
	/// the quick design verb and action open the form that the derived designer creates.
	/// </summary>
	public abstract class SmartControlDesigner : DesignerBase
	{
		/// <summary>
		/// Creates the quick design form for the control being designed.
		/// </summary>
		protected abstract SmartControlDesignerForm CreateQuickDesigner();

		/// <summary>
		/// Shows the quick design form through the host's UI service, or modally when it has none.
		/// </summary>
		protected override void OnQuickDesignClick(object sender, EventArgs e)
		{
			using (SmartControlDesignerForm form = this.CreateQuickDesigner())
			{
				IUIService uiService = this.GetService(typeof(IUIService)) as IUIService;
				if (uiService != null)
					uiService.ShowDialog(form);
				else
					form.ShowDialog();
			}
		}
	}
}
