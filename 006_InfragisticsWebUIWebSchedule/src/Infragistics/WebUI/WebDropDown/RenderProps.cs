using System.Web.UI.WebControls;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebDropDown
{
	/// <summary>
	/// How the drop-down panel is sized.
	/// </summary>
	public enum PanelLayout
	{
		Auto
	}

	/// <summary>
	/// The settings of a drop-down that its renderers read: its names, styles, parts and
	/// behaviour, and the control that owns it. Its data (value, text and whether it is dropped
	/// down) is kept in the owner's view state.
	/// </summary>
	internal class RenderProps : System.Web.UI.IStateManager
	{
		private bool tracking;

		bool System.Web.UI.IStateManager.IsTrackingViewState { get { return tracking; } }

		void System.Web.UI.IStateManager.TrackViewState() { tracking = true; }

		object System.Web.UI.IStateManager.SaveViewState()
		{
			return new object[] { Value, Text, ShowDropDown };
		}

		void System.Web.UI.IStateManager.LoadViewState(object state)
		{
			object[] data = state as object[];
			if (data == null)
				return;
			Value = data[0];
			Text = (string)data[1];
			ShowDropDown = (bool)data[2];
		}

		internal WebDropDown combo;
		internal System.Web.UI.Control owner;
		internal object date;
		internal bool _showDesignTimeDropDown;

		internal string Name = string.Empty;
		internal string UniqueID = string.Empty;
		internal bool Editable = true;
		internal bool ShowDropDown;
		internal bool ReadOnly;
		internal bool CompactRendering;
		internal bool AutoCloseUp = true;
		internal bool HideDropDowns = true;
		internal string Text = string.Empty;
		internal object Value;
		internal string JavaScriptFileName = string.Empty;
		internal string JavaScriptFileNameCommon = string.Empty;
		internal PanelLayout PanelLayout = PanelLayout.Auto;
		internal DropDownAlignment DropDownAlignment = DropDownAlignment.Left;

		internal readonly Style Style = new Style();
		internal readonly Style EditStyle = new Style();
		internal readonly Style PanelStyle = new Style();
		internal readonly DropButton DropButton = new DropButton();
		internal readonly ExpandEffects ExpandEffects = new ExpandEffects();
		internal readonly ClientSideEvents ClientSideEvents = new ClientSideEvents();
	}
}
