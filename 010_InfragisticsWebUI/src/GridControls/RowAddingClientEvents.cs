using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Represents a client event object to provide for RowAdding action.
	/// </summary>
	public class RowAddingClientEvents : EditableClientEvents
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RowAddingClientEvents"/> class.
		/// </summary>
		public RowAddingClientEvents(WebDataGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{
		}
	}

}
