using System.ComponentModel;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// A collection holding child <see cref="ExplorerBarItem"/> instances.
	/// </summary>
	public class ExplorerBarItemCollection : ExplorerBarItemBaseCollection
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ExplorerBarItemCollection"/> class for the specified owner.
		/// </summary>
		public ExplorerBarItemCollection(ExplorerBarItemBase owner)
		{
			// Owner must not be null: Add and Remove reach Owner.TreeNode and fail without it.
			this._owner = owner;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Returns the ExplorerBarItemBase instance that this collection is associated with.
		/// </summary>
		[Browsable(false)]
		public ExplorerBarItemBase Owner
		{
			// Null if the stored owner is not an ExplorerBarItemBase.
			get { return base._owner as ExplorerBarItemBase; }
		}

		/// <summary>
		/// Returns an ExplorerBarItem instance definition for the specified index.
		/// </summary>
		public ExplorerBarItem this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if the slot holds an item base that is not
				// an ExplorerBarItem.
				return (ExplorerBarItem)(base[index]);
			}
			set
			{
				// Setting by index replaces only the collection entry; the owner's tree node
				// children are not updated here.
				base[index] = value;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Adds ExplorerBarItem instance to the collection.
		/// </summary>
		public void Add(ExplorerBarItem item)
		{
			// The tree node is attached before the item is added so the owner's inner tree and
			// this collection stay in step; rendering draws the tree, not the collection.
			this.Owner.TreeNode.Nodes.Add(item.TreeNode);
			base.Add(item);
		}

		/// <summary>
		/// Adds <see cref="ExplorerBarItem"/> instance with the specified text to the collection.
		/// </summary>
		public ExplorerBarItem Add(string text)
		{
			ExplorerBarItem item = new ExplorerBarItem(text);
			this.Add(item);
			return item; 
		}

		/// <summary>
		/// Adds <see cref="ExplorerBarItem"/> instance with the specified text and value to the collection.
		/// </summary>
		public ExplorerBarItem Add(string text, string value)
		{
			ExplorerBarItem item = new ExplorerBarItem(text, value);
			this.Add(item);
			return item;
		}

		/// <summary>
		/// Adds <see cref="ExplorerBarItem"/> instance with the specified text, value, navigateUrl and imageUrl property values to the collection.
		/// </summary>
		public ExplorerBarItem Add(string text, string value, string navigateUrl, string imageUrl)
		{
			ExplorerBarItem item = new ExplorerBarItem(text, value, navigateUrl, imageUrl);
			this.Add(item);
			return item;
		}
		
		/// <summary>
		/// Removes the specified <see cref="ExplorerBarItem"/> instance from the collection.
		/// </summary>
		public override bool Remove(ExplorerBarItemBase item)
		{
			// Detaches the tree node first so a removed item no longer appears in the rendered
			// tree, whatever the base removal returns.
			this.Owner.TreeNode.Nodes.Remove(item.TreeNode);
			return base.Remove(item);
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Used when the node already sits in the tree from data binding; adding it to the tree
		/// again here would duplicate it.
		/// </summary>
		internal void AddOnNodeBound( ExplorerBarItem item )
		{
			base.Add(item);
		}
		#endregion
	}
}
