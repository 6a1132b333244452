using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// A group or item of a <see cref="WebExplorerBar"/>. It stands for a node of the bar's inner
	/// tree, which renders it: its properties are the node's. An object that view state makes
	/// again finds its node in the tree by its address.
	/// </summary>
	public class ExplorerBarItemBase : HierarchicalUIObject
	{
		private DataTreeNode _node;
		private ExplorerBarItemCollection _items;

		public ExplorerBarItemBase()
		{
		}

		public ExplorerBarItemBase(DataTreeNode node)
		{
			_node = node;
		}

		/// <summary>
		/// The tree node of this object: its own, or the node at its address in the bar's tree.
		/// </summary>
		[Browsable(false)]
		internal DataTreeNode TreeNode
		{
			get
			{
				if (_node == null)
				{
					WebExplorerBar bar = this.ExplorerBar;
					_node = bar == null ? null : bar.InternalTree.ResolveItem(this.Address) as DataTreeNode;
					if (_node == null)
						_node = new DataTreeNode();
				}
				return _node;
			}
		}

		public static explicit operator DataTreeNode(ExplorerBarItemBase item)
		{
			return item.TreeNode;
		}

		internal WebExplorerBar ExplorerBar
		{
			get
			{
				ExplorerBarItemBaseCollection owner = this.Owner as ExplorerBarItemBaseCollection;
				return owner == null ? null : owner.ExplorerBar;
			}
		}

		/// <summary>
		/// The indexes of this object and its parents in the bar's collections, joined by dots.
		/// </summary>
		private string Address
		{
			get
			{
				ExplorerBarItemBaseCollection owner = this.Owner as ExplorerBarItemBaseCollection;
				ExplorerBarItemBase parent = owner == null ? null : owner.OwnerObject as ExplorerBarItemBase;
				return parent == null ? base.FullAddress : parent.Address + "." + base.FullAddress;
			}
		}

		protected internal override string FullAddress
		{
			get { return this.TreeNode.FullAddress; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ExplorerBarItemCollection Items
		{
			get
			{
				if (_items == null)
					_items = new ExplorerBarItemCollection(this);
				return _items;
			}
		}

		/// <summary>
		/// Whether this object has items under it.
		/// </summary>
		[Browsable(false)]
		public bool HasChildren
		{
			get { return this.TreeNode.HasChildren; }
		}

		[Browsable(false)]
		public int Level
		{
			get { return this.TreeNode.Level; }
		}

		[DefaultValue("")]
		public string Text
		{
			get { return this.TreeNode.Text; }
			set { this.TreeNode.Text = value; }
		}

		[DefaultValue("")]
		public string Value
		{
			get { return this.TreeNode.Value; }
			set { this.TreeNode.Value = value; }
		}

		[DefaultValue("")]
		public string NavigateUrl
		{
			get { return this.TreeNode.NavigateUrl; }
			set { this.TreeNode.NavigateUrl = value; }
		}

		[DefaultValue("")]
		public string ImageUrl
		{
			get { return this.TreeNode.ImageUrl; }
			set { this.TreeNode.ImageUrl = value; }
		}

		[DefaultValue(false)]
		public bool Expanded
		{
			get { return this.TreeNode.Expanded; }
			set { this.TreeNode.Expanded = value; }
		}

		[DefaultValue(true)]
		public bool Enabled
		{
			get { return this.TreeNode.Enabled; }
			set { this.TreeNode.Enabled = value; }
		}

		/// <summary>
		/// The template of this object; one set here counts as the user's.
		/// </summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public ITemplate Template
		{
			get { return this.TreeNode.Template; }
			set
			{
				this.TreeNode.Template = value;
				this.TreeNode.IsUserDefinedTemplate = value != null;
			}
		}

		protected override IStateManager GetChildObjects(bool create)
		{
			return create || _items != null ? this.Items : null;
		}
	}

	/// <summary>
	/// An item of a group, or of another item, of a <see cref="WebExplorerBar"/>.
	/// </summary>
	public class ExplorerBarItem : ExplorerBarItemBase
	{
		public ExplorerBarItem()
		{
		}

		public ExplorerBarItem(DataTreeNode node)
			: base(node)
		{
		}

		public ExplorerBarItem(string text)
		{
			this.Text = text;
		}

		public ExplorerBarItem(string text, string value)
			: this(text)
		{
			this.Value = value;
		}

		public ExplorerBarItem(string text, string value, string navigateUrl, string imageUrl)
			: this(text, value)
		{
			this.NavigateUrl = navigateUrl;
			this.ImageUrl = imageUrl;
		}
	}

	/// <summary>
	/// The groups or items of a <see cref="WebExplorerBar"/>, or of one of its objects; on load
	/// it makes the objects that the view state names.
	/// </summary>
	public class ExplorerBarItemBaseCollection : ObjectCollection
	{
		/// <summary>
		/// The explorer bar of the groups, or the group or item of the items.
		/// </summary>
		protected object _owner;

		internal object OwnerObject
		{
			get { return _owner; }
		}

		internal WebExplorerBar ExplorerBar
		{
			get
			{
				ExplorerBarItemBase owner = _owner as ExplorerBarItemBase;
				return owner == null ? _owner as WebExplorerBar : owner.ExplorerBar;
			}
		}

		public ExplorerBarItemBase this[int index]
		{
			get { return (ExplorerBarItemBase)this.InnerList[index]; }
			set { this.InnerList[index] = value; }
		}

		protected void Add(ExplorerBarItemBase item)
		{
			this.InternalAdd(item);
		}

		public virtual bool Remove(ExplorerBarItemBase item)
		{
			int index = this.IndexOf(item);
			if (index < 0)
				return false;
			this.RemoveAt(index);
			return true;
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return objectType == typeof(ExplorerBarGroup).Name ? (ICollectionObject)new ExplorerBarGroup() : new ExplorerBarItem();
		}
	}

	/// <summary>
	/// A group of a <see cref="WebExplorerBar"/>: a root node of its tree, shown as a header over
	/// its items.
	/// </summary>
	public class ExplorerBarGroup : ExplorerBarItemBase
	{
		public ExplorerBarGroup()
		{
		}

		public ExplorerBarGroup(DataTreeNode node)
			: base(node)
		{
		}

		public ExplorerBarGroup(string text)
		{
			this.Text = text;
		}

		/// <summary>
		/// The height of the group's items' area; empty for the bar's height.
		/// </summary>
		[DefaultValue(typeof(Unit), "")]
		public Unit GroupContentsHeight
		{
			get { return (Unit)this.GetValue("GroupContentsHeight", Unit.Empty); }
			set { this.SetValue("GroupContentsHeight", value); }
		}
	}

	/// <summary>
	/// The groups of a <see cref="WebExplorerBar"/>. A group added here puts its node into the
	/// bar's tree; one that binding makes is only listed, as its node is there already.
	/// </summary>
	public class ExplorerBarGroupCollection : ExplorerBarItemBaseCollection
	{
		public ExplorerBarGroupCollection(WebExplorerBar owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// The explorer bar of the groups.
		/// </summary>
		[Browsable(false)]
		public WebExplorerBar Owner
		{
			get { return (WebExplorerBar)_owner; }
		}

		public new ExplorerBarGroup this[int index]
		{
			get { return (ExplorerBarGroup)base[index]; }
		}

		public void Add(ExplorerBarGroup group)
		{
			this.ExplorerBar.InternalTree.Nodes.Add(group.TreeNode);
			base.Add(group);
		}

		public override bool Remove(ExplorerBarItemBase item)
		{
			this.ExplorerBar.InternalTree.Nodes.Remove(item.TreeNode);
			return base.Remove(item);
		}

		internal void AddOnNodeBound(ExplorerBarGroup group)
		{
			base.Add(group);
		}

		/// <summary>
		/// The group or item at the address, as its tree node has it; null if there is none.
		/// </summary>
		public ExplorerBarItemBase FindItemByAddress(string address)
		{
			ExplorerBarItemBaseCollection items = this;
			ExplorerBarItemBase item = null;
			foreach (string part in address.Split('.'))
			{
				int index;
				if (!int.TryParse(part, out index) || index < 0 || index >= items.Count)
					return null;
				item = items[index];
				items = item.Items;
			}
			return item;
		}

		/// <summary>
		/// Tells whether a group is expanded.
		/// </summary>
		internal bool IsExpandedGroupAdded
		{
			get
			{
				foreach (ExplorerBarGroup group in this)
					if (group.Expanded)
						return true;
				return false;
			}
		}

		internal void ExpandAll()
		{
			foreach (ExplorerBarGroup group in this)
				group.Expanded = true;
		}

		/// <summary>
		/// Collapses every expanded group but the first.
		/// </summary>
		internal void EnsureSingleExpanded()
		{
			bool found = false;
			foreach (ExplorerBarGroup group in this)
			{
				if (found)
					group.Expanded = false;
				else
					found = group.Expanded;
			}
		}

		internal void ExpandFirstEnabledGroup()
		{
			foreach (ExplorerBarGroup group in this)
			{
				if (group.Enabled)
				{
					group.Expanded = true;
					return;
				}
			}
		}
	}
}
