/*
 * Panel whose Style lives in ViewState, so it persists across postbacks.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using System.ComponentModel;

namespace Infragistics.WebUI.WebDropDown
{
	[ToolboxItem(false)]
	public class DropDownPanel : System.Web.UI.WebControls.Panel, INamingContainer
	{
		public Infragistics.WebUI.Shared.Style Style
		{
			get
			{
				object o = this.ViewState["Style"];
				// With nothing stored, a new Style is returned but not saved; changes to it are
				// lost unless assigned back.
				return o == null ? new Infragistics.WebUI.Shared.Style() : (Infragistics.WebUI.Shared.Style)o;
			}
			set
			{
				this.ViewState["Style"] = value;
			}
		}
	}
}
