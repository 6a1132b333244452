using System;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	/// <summary>
	/// Arguments of the TabClick event: the clicked tab and the tab selected before it.
	/// </summary>
	public class WebTabEvent : EventArgs
	{
		private Tab tab;
		private Tab previousSelectedTab;

		/// <summary>Creates the arguments for a click on a tab.</summary>
		public WebTabEvent(Tab tab, Tab previousSelectedTab)
		{
			this.tab = tab;
			this.previousSelectedTab = previousSelectedTab;
		}

		/// <summary>The clicked tab.</summary>
		public Tab Tab { get { return this.tab; } }

		/// <summary>The tab that was selected before the click.</summary>
		public Tab PreviousSelectedTab { get { return this.previousSelectedTab; } }
	}
}
