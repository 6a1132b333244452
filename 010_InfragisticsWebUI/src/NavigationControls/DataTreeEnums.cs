namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// How many nodes of a tree can be selected at once.
	/// </summary>
	public enum NodeSelectionTypes
	{
		None = 0,
		Single = 1,
		Multiple = 2
	}

	/// <summary>
	/// What a drag and drop does with the dragged nodes by default.
	/// </summary>
	public enum DragDropMode
	{
		Default = 0,
		Move = 1,
		Copy = 2
	}

	/// <summary>
	/// What a drop did with the dragged nodes.
	/// </summary>
	public enum DragDropEffect
	{
		Move = 0,
		Copy = 1
	}

	/// <summary>
	/// Where the dragged nodes go: into the destination node, or before or after it.
	/// </summary>
	public enum DragDropPoint
	{
		Over = 0,
		Before = 1,
		After = 2
	}

	/// <summary>
	/// The ids of a node's client properties, in the order the client reads them, followed by
	/// the node events that the tree queues.
	/// </summary>
	public enum DataTreeNodeProps
	{
		Text = 0,
		Selected = 1,
		Expanded = 2,
		CheckState = 3,
		Enabled = 4,
		Clicked = 5,
		NodeEdited = 6
	}

	/// <summary>
	/// The ids under which a tree keeps the values that its settings objects share.
	/// </summary>
	internal static class DataTree
	{
		internal const string EnableDropInsertionID = "T19";
		internal const string DragDropModeID = "T20";
	}
}
