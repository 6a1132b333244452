using System;
using System.Web.UI.Design;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.WebControls.Buttons;

namespace Infragistics.WebUI.WebDataInput.Design
{
	/// <summary>
	/// The quick design dialog of the image button.
	/// </summary>
	public class WebImageButtonDesignerDialog : DesignerBaseForm
	{
		public WebImageButtonDesignerDialog(WebImageButton button, ControlDesigner designer, string name)
			: base(button, designer, name)
		{
		}
	}
}
