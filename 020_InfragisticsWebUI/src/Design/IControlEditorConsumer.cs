using System;
using System.Web.UI;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Implemented by objects to provide a link between the editor and its target.  See <see cref="Infragistics.WebUI.Design.GenericListBoxEdit"/> for more information.
	/// </summary>
	public interface IControlEditorConsumer
	{
		/// <summary>
		/// The type of object this consumer edits.
		/// </summary>
		Type BoundType { get; }

		ControlCollection GetControls(object target);

		void OnValueChanged(object target, string controlID);

		/// <summary>
		/// setSelected is passed by ref so the consumer can ask for this control to be preselected
		/// in the list.
		/// </summary>
		bool IsApplicable(System.Web.UI.Control control, int count, ref bool setSelected);
	}
}
