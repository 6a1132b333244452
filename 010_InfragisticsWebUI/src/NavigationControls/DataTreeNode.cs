using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// A node of a <see cref="WebDataTree"/>. Its text, selection, expansion, check state and
	/// enabled state go to the client and come back with the postback; its child nodes go with it.
	/// </summary>
	public class DataTreeNode : NavItem
	{
		private DataTreeNodeCheckBox _checkBox;
		private bool _isUserDefinedTemplate;

		#region Client properties

		[DefaultValue("")]
		public string Text
		{
			get { return this.GetValue<string>((int)DataTreeNodeProps.Text, string.Empty); }
			set { this.SetValue((int)DataTreeNodeProps.Text, value); }
		}

		[DefaultValue(false)]
		public bool Selected
		{
			get { return this.GetValue<bool>((int)DataTreeNodeProps.Selected, false); }
			set { this.SetValue((int)DataTreeNodeProps.Selected, value); }
		}

		[DefaultValue(false)]
		public bool Expanded
		{
			get { return this.GetValue<bool>((int)DataTreeNodeProps.Expanded, false); }
			set { this.SetValue((int)DataTreeNodeProps.Expanded, value); }
		}

		[DefaultValue(CheckBoxState.Unchecked)]
		public CheckBoxState CheckState
		{
			get { return this.GetValue<CheckBoxState>((int)DataTreeNodeProps.CheckState, CheckBoxState.Unchecked); }
			set { this.SetValue((int)DataTreeNodeProps.CheckState, value); }
		}

		[DefaultValue(true)]
		public bool Enabled
		{
			get { return this.GetValue<bool>((int)DataTreeNodeProps.Enabled, true); }
			set { this.SetValue((int)DataTreeNodeProps.Enabled, value); }
		}

		protected override int PropCount
		{
			get { return (int)DataTreeNodeProps.Clicked; }
		}

		#endregion Client properties

		#region Server properties

		[DefaultValue("")]
		public string Value
		{
			get { return this.GetValue<string>("Value", string.Empty); }
			set { this.SetValue("Value", value); }
		}

		[DefaultValue("")]
		public string NavigateUrl
		{
			get { return this.GetValue<string>("NavigateUrl", string.Empty); }
			set { this.SetValue("NavigateUrl", value); }
		}

		[DefaultValue("")]
		public string Target
		{
			get { return this.GetValue<string>("Target", string.Empty); }
			set { this.SetValue("Target", value); }
		}

		[DefaultValue("")]
		public string ImageUrl
		{
			get { return this.GetValue<string>("ImageUrl", string.Empty); }
			set { this.SetValue("ImageUrl", value); }
		}

		[DefaultValue("")]
		public string ToolTip
		{
			get { return this.GetValue<string>("ToolTip", string.Empty); }
			set { this.SetValue("ToolTip", value); }
		}

		[DefaultValue("")]
		public string ImageToolTip
		{
			get { return this.GetValue<string>("ImageToolTip", string.Empty); }
			set { this.SetValue("ImageToolTip", value); }
		}

		[DefaultValue("")]
		public string ImageAltText
		{
			get { return this.GetValue<string>("ImageAltText", string.Empty); }
			set { this.SetValue("ImageAltText", value); }
		}

		[DefaultValue("")]
		public string CssClass
		{
			get { return this.GetValue<string>("CssClass", string.Empty); }
			set { this.SetValue("CssClass", value); }
		}

		[DefaultValue("")]
		public string SelectedCssClass
		{
			get { return this.GetValue<string>("SelectedCssClass", string.Empty); }
			set { this.SetValue("SelectedCssClass", value); }
		}

		[DefaultValue("")]
		public string ActiveCssClass
		{
			get { return this.GetValue<string>("ActiveCssClass", string.Empty); }
			set { this.SetValue("ActiveCssClass", value); }
		}

		[DefaultValue("")]
		public string HoverCssClass
		{
			get { return this.GetValue<string>("HoverCssClass", string.Empty); }
			set { this.SetValue("HoverCssClass", value); }
		}

		[DefaultValue("")]
		public string DisabledCssClass
		{
			get { return this.GetValue<string>("DisabledCssClass", string.Empty); }
			set { this.SetValue("DisabledCssClass", value); }
		}

		/// <summary>
		/// The path of the data item that the node was bound from.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string DataPath
		{
			get { return this.GetValue<string>("DataPath", string.Empty); }
			set { this.SetValue("DataPath", value); }
		}

		/// <summary>
		/// Tells whether the node shows as a parent before its children are loaded.
		/// </summary>
		[DefaultValue(false)]
		public bool IsEmptyParent
		{
			get { return this.GetValue<bool>("IsEmptyParent", false); }
			set { this.SetValue("IsEmptyParent", value); }
		}

		/// <summary>
		/// Tells whether the node's template was given by the user rather than by its control.
		/// </summary>
		[Browsable(false)]
		public bool IsUserDefinedTemplate
		{
			get { return _isUserDefinedTemplate; }
			set { _isUserDefinedTemplate = value; }
		}

		#endregion Server properties

		#region Hierarchy

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public DataTreeNodeCollection Nodes
		{
			get { return (DataTreeNodeCollection)this.Items; }
		}

		protected override NavItemCollection CreateItems()
		{
			return new DataTreeNodeCollection();
		}

		[Browsable(false)]
		public DataTreeNode ParentNode
		{
			get { return this.ParentItem as DataTreeNode; }
		}

		/// <summary>
		/// The sibling before this node; null for the first.
		/// </summary>
		[Browsable(false)]
		public DataTreeNode PreviousNode
		{
			get { return this.Index > 0 ? (DataTreeNode)((IList)this.Owner)[this.Index - 1] : null; }
		}

		/// <summary>
		/// The sibling after this node; null for the last.
		/// </summary>
		[Browsable(false)]
		public DataTreeNode NextNode
		{
			get { return this.Owner != null && this.Index + 1 < this.Owner.Count ? (DataTreeNode)((IList)this.Owner)[this.Index + 1] : null; }
		}

		/// <summary>
		/// Takes the node out of the collection that holds it.
		/// </summary>
		public void Remove()
		{
			if (this.Owner != null)
				this.Owner.Remove(this);
		}

		[Browsable(false)]
		public int Level
		{
			get { return this.ParentNode == null ? 0 : this.ParentNode.Level + 1; }
		}

		[Browsable(false)]
		public bool HasChildren
		{
			get { return this.Nodes.Count > 0; }
		}

		[Browsable(false)]
		public WebDataTree DataTree
		{
			get { return this.NavControl as WebDataTree; }
		}

		[Browsable(false)]
		public DataTreeNodeCheckBox CheckBox
		{
			get
			{
				if (_checkBox == null)
					_checkBox = new DataTreeNodeCheckBox(this);
				return _checkBox;
			}
		}

		#endregion Hierarchy

		#region Client state

		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			propertyObjectList.Add(this.Nodes);
		}

		protected override int LoadClientObjects(object[] objects)
		{
			if (objects.Length > 0)
				this.Nodes.LoadClientState(objects[0] as object[]);
			return 1;
		}

		#endregion Client state
	}

	/// <summary>
	/// The check box of a node.
	/// </summary>
	public class DataTreeNodeCheckBox
	{
		private DataTreeNode _node;

		internal DataTreeNodeCheckBox(DataTreeNode node)
		{
			_node = node;
		}

		public CheckBoxState State
		{
			get { return _node.CheckState; }
			set { _node.CheckState = value; }
		}
	}

	/// <summary>
	/// The root nodes of a tree, or the child nodes of a node.
	/// </summary>
	public class DataTreeNodeCollection : NavItemCollection
	{
		public DataTreeNode this[int index]
		{
			get { return (DataTreeNode)this.GetItem(index); }
		}

		public void Add(DataTreeNode node)
		{
			this.InternalAdd(node);
		}

		/// <summary>
		/// Adds a node of the text.
		/// </summary>
		public DataTreeNode Add(string text)
		{
			DataTreeNode node = new DataTreeNode();
			node.Text = text;
			this.Add(node);
			return node;
		}

		public void Insert(int index, DataTreeNode node)
		{
			this.InternalInsert(index, node);
		}

		public void Remove(DataTreeNode node)
		{
			int index = this.IndexOf(node);
			if (index >= 0)
				this.RemoveAt(index);
		}
	}

	/// <summary>
	/// The node that a load-on-demand callback binds the children of, when the tree keeps no view
	/// state to find the real node in.
	/// </summary>
	internal class CallbackParentNode : DataTreeNode
	{
		public CallbackParentNode(WebDataTree tree)
		{
			this.NavControl = tree;
		}
	}
}
