using System.Drawing.Design;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// The editor of a control's client-side events; it edits them with the designer that was
	/// last opened on a control or its behaviors.
	/// </summary>
	public class ClientSideEventEditor : UITypeEditor
	{
		internal static System.Web.UI.Design.ControlDesigner behaviorsDesigner;
	}
}
