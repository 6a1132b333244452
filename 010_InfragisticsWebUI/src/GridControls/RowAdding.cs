using System;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Adds rows through a row of editors; the new rows go back to the server through the
	/// editing core.
	/// </summary>
	[ParentObjectType(typeof(EditingCore))]
	public class RowAdding : EditableBehaviorBase
	{
		internal const string BehaviorName = "RowAdding";

		public override string Name
		{
			get { return BehaviorName; }
		}

		public override ColumnSettingCollection CreateColumnSettings()
		{
			return new RowAddingColumnSettings(this.Grid);
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public RowAddingColumnSettings ColumnSettings
		{
			get { return ((IColumnSettings)this).ColumnSettings as RowAddingColumnSettings; }
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new RowAddingClientEvents(this.Grid, true);
		}
	}

	/// <summary>
	/// The client events of row deleting.
	/// </summary>
	public class RowDeletingClientEvents : BehaviorClientEventsBase
	{
		public RowDeletingClientEvents(WebDataGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{
		}
	}
}
