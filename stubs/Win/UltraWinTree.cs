// Stand-in for the maker's Windows Forms control suite (Infragistics.Win.UltraWinTree): the tree
// and its nodes on System.Windows.Forms.TreeView; selecting a node raises BeforeSelect (which may
// cancel) and AfterSelect with the new selection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
	public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

	public class SelectedNodesCollection : List<UltraTreeNode>
	{
		public SelectedNodesCollection() { }
		public SelectedNodesCollection(IEnumerable<UltraTreeNode> nodes) : base(nodes) { }
	}

	public class SelectEventArgs : EventArgs
	{
		public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
		public SelectedNodesCollection NewSelections { get; private set; }
	}

	public class BeforeSelectEventArgs : CancelEventArgs
	{
		public BeforeSelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
		public SelectedNodesCollection NewSelections { get; private set; }
	}

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
		public UltraTreeNode TreeNode { get; private set; }
	}

	/// <summary>The look of the nodes under a tree or a node.</summary>
	public class Override
	{
		private readonly Appearance nodeAppearance = new Appearance(), selectedNodeAppearance = new Appearance();
		public Appearance NodeAppearance { get { return nodeAppearance; } }
		public Appearance SelectedNodeAppearance { get { return selectedNodeAppearance; } }
		public int NodeSpacingBefore { get; set; }
	}

	/// <summary>The child nodes of a tree or a node.</summary>
	public class TreeNodesCollection : IEnumerable
	{
		private readonly TreeNodeCollection nodes;
		internal TreeNodesCollection(TreeNodeCollection nodes) { this.nodes = nodes; }
		public int Count { get { return nodes.Count; } }
		public UltraTreeNode this[int index] { get { return (UltraTreeNode)nodes[index]; } }
		public UltraTreeNode this[string key] { get { return (UltraTreeNode)nodes[key]; } }
		public UltraTreeNode Add(UltraTreeNode node) { nodes.Add(node); return node; }
		public UltraTreeNode Add(string key, string text) { return Add(new UltraTreeNode(key, text)); }
		public UltraTreeNode Add(string text) { return Add(new UltraTreeNode(null, text)); }
		public void AddRange(UltraTreeNode[] range) { nodes.AddRange(range); }
		public void Insert(int index, UltraTreeNode node) { nodes.Insert(index, node); }
		public void Remove(UltraTreeNode node) { nodes.Remove(node); }
		public void Clear() { nodes.Clear(); }
		public bool Exists(string key) { return nodes.ContainsKey(key); }
		public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
	}

	public class UltraTreeNode : TreeNode
	{
		private readonly Override nodeOverride = new Override();
		private bool visible = true;

		public UltraTreeNode() { }
		public UltraTreeNode(string key, string text) : base(text) { Name = key; }

		public string Key { get { return Name; } set { Name = value; } }
		public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }
		public new UltraTreeNode Parent { get { return base.Parent as UltraTreeNode; } }
		public UltraTree Control { get { return TreeView as UltraTree; } }
		public Override Override { get { return nodeOverride; } }
		public bool HasNodes { get { return base.Nodes.Count > 0; } }
		/// <summary>
		/// Visible is only stored in this stub, so a node set invisible stays shown, where
		/// Infragistics hides it.
		/// </summary>
		public bool Visible { get { return visible; } set { visible = value; } }
		/// <summary>
		/// This stub starts Enabled as false and only stores it, whereas an Infragistics node
		/// starts enabled.
		/// </summary>
		public bool Enabled { get; set; }

		public bool Expanded
		{
			get { return IsExpanded; }
			set { if (value) Expand(); else Collapse(); }
		}

		public bool Selected
		{
			get { return Control != null && Control.SelectedNodes.Contains(this); }
			// Setting false clears the whole selection, even when another node is the selected
			// one. Infragistics deselects only this node.
			set { if (Control != null) Control.Select(value ? this : null); }
		}

		public void BringIntoView() { EnsureVisible(); }
	}

	public class UltraTree : TreeView, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private readonly Override treeOverride = new Override();
		private SelectedNodesCollection selected = new SelectedNodesCollection();
		private bool selecting;

		public new event AfterNodeSelectEventHandler AfterSelect;
		public new event BeforeNodeSelectEventHandler BeforeSelect;
		public new event AfterNodeChangedEventHandler AfterExpand;
		public event EventHandler SelectionDragStart;

		public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }
		public SelectedNodesCollection SelectedNodes { get { return selected; } }
		public UltraTreeNode ActiveNode { get { return selected.Count > 0 ? selected[0] : null; } }
		public Override Override { get { return treeOverride; } }
		public new UIElementBorderStyle BorderStyle { get; set; }
		public string ToolTip { get; set; }
		public Appearance Appearance { get; set; }
		public ControlUIElement UIElement { get { return new ControlUIElement(this, p => GetNodeAt(p)); } }

		/// <summary>Makes the node the selection (none for null), unless BeforeSelect cancels.</summary>
		internal void Select(UltraTreeNode node)
		{
			SelectedNodesCollection next = new SelectedNodesCollection();
			// This stub never selects more than one node at a time, while Infragistics can select
			// several when multiple selection is allowed.
			if (node != null) next.Add(node);
			BeforeSelectEventArgs before = new BeforeSelectEventArgs(next);
			if (BeforeSelect != null) BeforeSelect(this, before);
			if (before.Cancel) return;
			selected = next;
			selecting = true;
			try { base.SelectedNode = node; }
			finally { selecting = false; }
			if (AfterSelect != null) AfterSelect(this, new SelectEventArgs(new SelectedNodesCollection(selected)));
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			// A click only arrives here after the TreeView has moved its highlight. If
			// BeforeSelect cancels, the highlight stays on the clicked node while SelectedNodes
			// keeps the old one, whereas Infragistics keeps both on the old node.
			if (!selecting && e.Node is UltraTreeNode && !selected.Contains((UltraTreeNode)e.Node))
				Select((UltraTreeNode)e.Node);
		}

		protected override void OnAfterExpand(TreeViewEventArgs e)
		{
			base.OnAfterExpand(e);
			if (AfterExpand != null) AfterExpand(this, new NodeEventArgs(e.Node as UltraTreeNode));
		}

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			base.OnItemDrag(e);
			if (SelectionDragStart != null) SelectionDragStart(this, EventArgs.Empty);
		}
	}
}
