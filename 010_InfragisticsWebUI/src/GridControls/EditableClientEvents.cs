using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The client events of a behavior whose cells enter and leave edit mode; the behaviors that
	/// derive from it number their own events after these.
	/// </summary>
	public class EditableClientEvents : BehaviorClientEventsBase
	{
		protected const int NumberOfPropertiesLocal = 4;
		protected new const int NumberOfProperties = BehaviorClientEventsBase.NumberOfProperties + NumberOfPropertiesLocal;

		private static readonly string[] _namesLocal = { "EnteringEditMode", "EnteredEditMode", "ExitingEditMode", "ExitedEditMode" };

		public EditableClientEvents(WebDataGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			this.AddNames(_namesLocal);
		}
	}
}

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The client events of a grid behavior; the grid is their owner.
	/// </summary>
	public class BehaviorClientEventsBase : Infragistics.Web.UI.Framework.BehaviorClientEventsBase
	{
		protected new const int NumberOfProperties = Infragistics.Web.UI.Framework.BehaviorClientEventsBase.NumberOfProperties;

		public BehaviorClientEventsBase(Infragistics.Web.UI.Framework.IControlMain owner, bool trackViewState)
			: base(owner, trackViewState)
		{
		}
	}
}
