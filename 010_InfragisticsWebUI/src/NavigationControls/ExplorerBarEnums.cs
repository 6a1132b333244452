namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// What an explorer bar object is: a group, an item of a group, or neither.
	/// </summary>
	public enum ExplorerBarItemType
	{
		Unknown = 0,
		ExplorerBarGroup = 1,
		ExplorerBarItem = 2
	}

	/// <summary>
	/// Which groups of an explorer bar may be expanded.
	/// </summary>
	public enum GroupExpandBehavior
	{
		AllExpanded = 0,
		AnyExpandable = 1,
		SingleExpanded = 2,
		/// <summary>The same as SingleExpanded, as the run bot names it.</summary>
		OnlyOneExpanded = SingleExpanded,
		/// <summary>The same as SingleExpanded, as the designer names it: the first group opens first.</summary>
		Initial = SingleExpanded
	}

	/// <summary>
	/// The part of a group that expands or collapses it when clicked.
	/// </summary>
	public enum GroupExpandAction
	{
		ExpansionIndicatorClick = 0,
		HeaderClick = 1
	}

	/// <summary>
	/// The style roles of an explorer bar, in the order of its run bot's roles.
	/// </summary>
	public enum ExplorerBarRoles
	{
		Control,
		Group,
		GroupSelected,
		GroupActive,
		GroupHover,
		Item,
		ItemImage,
		ItemSelected,
		ItemActive,
		ItemHover,
		ItemDisabled,
		GroupContents,
		GroupLabel,
		GroupDisabled,
		GroupExpanderImage,
		ItemLabel,
		Holder,
		GroupLink,
		ItemLink,
		ItemParent
	}

	public delegate void ExplorerBarItemClickEventHandler(object sender, ExplorerBarItemClickEventArgs e);

	public delegate void ExplorerBarItemSelectedEventHandler(object sender, ExplorerBarItemSelectedEventArgs e);

	public delegate void ExplorerBarGroupEventHandler(object sender, ExplorerBarGroupEventArgs e);

	public delegate void ExplorerBarItemEventHandler(object sender, ExplorerBarItemEventArgs e);
}
