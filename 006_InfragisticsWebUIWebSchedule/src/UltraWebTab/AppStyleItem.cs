namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	/// <summary>
	/// A style of one tab that takes part in app styling, with the slot of the tab's css names
	/// (0 default, 1 hover, 2 selected, 3 disabled) that its class goes to.
	/// </summary>
	internal class AppStyleItem
	{
		internal readonly TabItem Item;
		internal readonly Infragistics.WebUI.Shared.Style Style;
		internal readonly int StyleID;

		internal AppStyleItem(TabItem item, Infragistics.WebUI.Shared.Style style, int styleID)
		{
			this.Item = item;
			this.Style = style;
			this.StyleID = styleID;
		}
	}
}
