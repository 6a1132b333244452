using System;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The behavior that keeps the grid's active cell.
	/// </summary>
	public class Activation : GridBehavior
	{
		internal const string BehaviorName = "Activation";

		public override string Name
		{
			get { return BehaviorName; }
		}

		private ActivationAutoPostBackFlags _autoPostBackFlags;

		public ActivationAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new ActivationAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		public ActivationClientEvents ActivationClientEvents
		{
			get { return (ActivationClientEvents)this.ClientEvents; }
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new ActivationClientEvents(this.Grid, this, true);
		}
	}
}
