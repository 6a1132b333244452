using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Runs a <see cref="WebDataTree"/>: sends its nodes' state to the client, and on postback
	/// loads the posted node states and drop, and raises the selection, check box, expand,
	/// collapse and drop events that they make.
	/// </summary>
	public class DataTreeBot : RunBot
	{
		private const string SelectionChangedID = "SelectionChanged";
		private const string CheckBoxSelectionChangedID = "CheckBoxSelectionChanged";
		private const string NodeExpandedID = "NodeExpanded";
		private const string NodeCollapsedID = "NodeCollapsed";
		private const string NodeDroppedID = "NodeDropped";

		private WebDataTree _tree;

		public DataTreeBot(WebDataTree tree)
			: base(tree)
		{
			_tree = tree;
		}

		/// <summary>
		/// The tree's values with a number id below this go to the client.
		/// </summary>
		protected override int PropCount
		{
			get { return 25; }
		}

		/// <summary>
		/// The tree keeps its expanded nodes in control state, which applies its initial expand depth.
		/// </summary>
		public override void HandleOnInit(HttpContext context)
		{
			base.HandleOnInit(context);
			if (_tree.Page != null && !this.DesignMode)
				_tree.Page.RegisterRequiresControlState(_tree);
		}

		/// <summary>
		/// A tree whose node clicks post back has the page write its postback script.
		/// </summary>
		public override void HandlePreRender()
		{
			base.HandlePreRender();
			if (_tree.AutoPostBackFlags.NodeClick != AutoPostBackFlag.Off && _tree.Page != null)
				_tree.Page.ClientScript.GetPostBackEventReference(_tree, string.Empty);
		}

		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			propertyObjectList.Add(_tree.Nodes);
		}

		/// <summary>
		/// Loads the posted states of the nodes, and queues an event for each change they make to
		/// the selection, the checked nodes and each node's expansion.
		/// </summary>
		protected override int LoadClientObjects(object[] objects)
		{
			if (objects.Length == 0)
				return 0;
			List<DataTreeNode> selected = _tree.SelectedNodes;
			List<DataTreeNode> checkedNodes = _tree.CheckedNodes;
			List<DataTreeNode> expanded = new List<DataTreeNode>();
			foreach (DataTreeNode node in _tree.AllNodes)
				if (node.Expanded)
					expanded.Add(node);

			_tree.Nodes.LoadClientState(objects[0] as object[]);

			DataTreeSelectionEventArgs selection = new DataTreeSelectionEventArgs();
			selection._oldSelectedNodes = selected;
			selection._newSelectedNodes = _tree.SelectedNodes;
			if (!selected.SequenceEqual(selection._newSelectedNodes))
				this.EventList.Add(new Pair(SelectionChangedID, selection));

			DataTreeCheckBoxSelectionEventArgs checks = new DataTreeCheckBoxSelectionEventArgs();
			checks._oldCheckedNodes = checkedNodes;
			checks._newCheckedNodes = _tree.CheckedNodes;
			if (!checkedNodes.SequenceEqual(checks._newCheckedNodes))
				this.EventList.Add(new Pair(CheckBoxSelectionChangedID, checks));

			foreach (DataTreeNode node in _tree.AllNodes)
				if (node.Expanded != expanded.Contains(node))
					this.EventList.Add(new Pair(node.Expanded ? NodeExpandedID : NodeCollapsedID, new DataTreeNodeEventArgs(node)));
			return 1;
		}

		/// <summary>
		/// Applies a posted drop, given as [[source addresses], destination address, effect,
		/// point], to the nodes, and queues the drop event. The addresses that the nodes had
		/// before are kept in the tree's snapshot.
		/// </summary>
		protected override void LoadAdditionalClientState(object state)
		{
			object[] drop = state as object[];
			if (drop == null || drop.Length < 4 || !(drop[0] is object[]))
				return;
			DataTreeNode destination = (DataTreeNode)_tree.ResolveItem(Convert.ToString(drop[1], CultureInfo.InvariantCulture));
			List<DataTreeNode> sources = new List<DataTreeNode>();
			foreach (object address in (object[])drop[0])
			{
				DataTreeNode source = (DataTreeNode)_tree.ResolveItem(Convert.ToString(address, CultureInfo.InvariantCulture));
				if (source != null)
					sources.Add(source);
			}
			if (destination == null || sources.Count == 0)
				return;
			DragDropEffect effect = (DragDropEffect)Convert.ToInt32(drop[2], CultureInfo.InvariantCulture);
			DragDropPoint point = (DragDropPoint)Convert.ToInt32(drop[3], CultureInfo.InvariantCulture);

			foreach (DataTreeNode node in _tree.AllNodes)
				_tree.AllNodesSnapshot[node.FullAddress] = node;
			foreach (DataTreeNode source in sources)
				this.Drop(source, destination, effect, point);
			this.EventList.Add(new Pair(NodeDroppedID, new DataTreeNodeDroppedEventArgs(_tree, sources, destination, effect, point)));
		}

		/// <summary>
		/// Moves the node, or puts a copy of it, into the destination node, or before or after it.
		/// </summary>
		private void Drop(DataTreeNode source, DataTreeNode destination, DragDropEffect effect, DragDropPoint point)
		{
			DataTreeNode node = source;
			if (effect == DragDropEffect.Copy)
			{
				node = (DataTreeNode)_tree.CallCreateItem();
				node.NavControl = _tree;
				((ICollectionObject)source).SetDirty();
				((IStateManager)node).LoadViewState(((IStateManager)source).SaveViewState());
			}
			else
				((DataTreeNodeCollection)source.Owner).Remove(source);

			if (point == DragDropPoint.Over)
			{
				destination.Nodes.Add(node);
				return;
			}
			DataTreeNodeCollection siblings = destination.ParentNode == null ? _tree.Nodes : destination.ParentNode.Nodes;
			siblings.Insert(siblings.IndexOf(destination) + (point == DragDropPoint.After ? 1 : 0), node);
		}

		/// <summary>
		/// Raises the queued events; a queued click stays for the postback event that raises it.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair pair in this.EventList.ToArray())
			{
				switch (pair.First as string)
				{
					case SelectionChangedID:
						_tree.OnSelectionChanged((DataTreeSelectionEventArgs)pair.Second);
						break;
					case CheckBoxSelectionChangedID:
						_tree.OnCheckBoxSelectionChanged((DataTreeCheckBoxSelectionEventArgs)pair.Second);
						break;
					case NodeExpandedID:
						_tree.OnNodeExpanded((DataTreeNodeEventArgs)pair.Second);
						break;
					case NodeCollapsedID:
						_tree.OnNodeCollapsed((DataTreeNodeEventArgs)pair.Second);
						break;
					case NodeDroppedID:
						_tree.OnNodeDropped((DataTreeNodeDroppedEventArgs)pair.Second);
						break;
					default:
						if (!(pair.First is DataTreeNodeProps) || (DataTreeNodeProps)pair.First != DataTreeNodeProps.NodeEdited)
							continue;
						_tree.OnTextChanged((DataTreeNodeEventArgs)pair.Second);
						break;
				}
				this.EventList.Remove(pair);
			}
		}

		/// <summary>
		/// Writes the client state of the nodes, for the client to render them.
		/// </summary>
		internal void WriteDataTreeJSON(StringBuilder buffer, DataTreeNodeCollection nodes)
		{
			buffer.Append(new JavaScriptSerializer().Serialize(nodes.GetClientState()));
		}
	}
}
