using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// An object of a control's user interface.
	/// </summary>
	public class UIObject : ObjectBase
	{
		public UIObject()
		{
		}

		public UIObject(bool trackViewState)
			: base(trackViewState)
		{
		}
	}

	/// <summary>
	/// A user interface object that belongs to a collection and that data can bind to.
	/// </summary>
	public class CollectionUIObject : UIObject, ICollectionObject, IDataObject
	{
		private ObjectCollection _owner;

		/// <summary>
		/// The collection that holds this object.
		/// </summary>
		[Browsable(false)]
		public ObjectCollection Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}

		[Browsable(false)]
		public int Index
		{
			get { return _owner == null ? -1 : _owner.IndexOf(this); }
		}

		protected internal override string FullAddress
		{
			get { return this.Index.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		}

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().Name;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_owner = owner;
			if (((System.Web.UI.IStateManager)owner).IsTrackingViewState)
			{
				this.TrackViewState();
				((ICollectionObject)this).SetDirty();
			}
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			_owner = null;
		}

		void ICollectionObject.SetDirty()
		{
			foreach (string key in this.ViewState.Keys)
				this.ViewState.SetItemDirty(key, true);
		}
	}

	/// <summary>
	/// A user interface object with child objects, whose view state goes with its own.
	/// </summary>
	public class HierarchicalUIObject : CollectionUIObject
	{
		/// <summary>
		/// The collection of the child objects; null when there is none yet and none is to be made.
		/// </summary>
		protected virtual IStateManager GetChildObjects(bool create)
		{
			return null;
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			IStateManager children = this.GetChildObjects(false);
			if (children != null)
				children.TrackViewState();
		}

		protected override object SaveViewState()
		{
			object own = base.SaveViewState();
			IStateManager children = this.GetChildObjects(false);
			object childState = children == null ? null : children.SaveViewState();
			return own == null && childState == null ? null : new Pair(own, childState);
		}

		protected override void LoadViewState(object savedState)
		{
			Pair state = savedState as Pair;
			if (state == null)
				return;
			base.LoadViewState(state.First);
			if (state.Second != null)
				this.GetChildObjects(true).LoadViewState(state.Second);
		}
	}

	/// <summary>
	/// An item of a navigation control: its child items, its address among them, and the template
	/// it renders through.
	/// </summary>
	public class NavItem : HierarchicalUIObject
	{
		private NavItemCollection _items;
		private NavControl _navControl;
		private ITemplate _template;
		private TemplateContainer _templateContainer;

		/// <summary>
		/// The control of the item: the one it was given, else that of the collection holding it.
		/// </summary>
		[Browsable(false)]
		public NavControl NavControl
		{
			get
			{
				if (_navControl != null)
					return _navControl;
				NavItemCollection owner = this.Owner as NavItemCollection;
				return owner == null ? null : owner.NavControl;
			}
			set { _navControl = value; }
		}

		/// <summary>
		/// The item whose collection holds this one; null for a root item.
		/// </summary>
		protected internal NavItem ParentItem
		{
			get
			{
				NavItemCollection owner = this.Owner as NavItemCollection;
				return owner == null ? null : owner.OwnerItem;
			}
		}

		protected internal NavItemCollection Items
		{
			get
			{
				if (_items == null)
				{
					_items = this.CreateItems();
					_items.OwnerItem = this;
				}
				return _items;
			}
		}

		protected virtual NavItemCollection CreateItems()
		{
			return new NavItemCollection();
		}

		/// <summary>
		/// The indexes of the item and its parents, from the root down, joined by dots.
		/// </summary>
		protected internal override string FullAddress
		{
			get
			{
				NavItem parent = this.ParentItem;
				return parent == null ? base.FullAddress : parent.FullAddress + "." + base.FullAddress;
			}
		}

		[Browsable(false)]
		[DefaultValue("")]
		public string TemplateId
		{
			get { return this.GetValue<string>("TemplateId", string.Empty); }
			set { this.SetValue("TemplateId", value); }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public virtual ITemplate Template
		{
			get { return _template; }
			set { _template = value; }
		}

		[Browsable(false)]
		public TemplateContainer TemplateContainer
		{
			get
			{
				if (_templateContainer == null)
					_templateContainer = new TemplateContainer(this);
				return _templateContainer;
			}
		}

		protected override IStateManager GetChildObjects(bool create)
		{
			return create || _items != null ? this.Items : null;
		}
	}

	/// <summary>
	/// The child objects of a hierarchical user interface object.
	/// </summary>
	public class HierarchicalObjectCollection : ObjectCollection
	{
	}

	/// <summary>
	/// The items of a navigation control or of one of its items; on load it has the control make
	/// the items that the view state names.
	/// </summary>
	public class NavItemCollection : HierarchicalObjectCollection
	{
		private NavItem _ownerItem;

		/// <summary>
		/// The item whose children these are; null for the control's root items.
		/// </summary>
		protected internal NavItem OwnerItem
		{
			get { return _ownerItem; }
			set { _ownerItem = value; }
		}

		public NavControl NavControl
		{
			get { return this.ControlMain as NavControl ?? (_ownerItem == null ? null : _ownerItem.NavControl); }
		}

		public NavItem GetItem(int index)
		{
			return (NavItem)this.InnerList[index];
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			NavControl control = this.NavControl;
			return control == null ? null : control.CreateItem();
		}

		/// <summary>
		/// Loads the posted client state of each item, in order.
		/// </summary>
		internal void LoadClientState(object[] states)
		{
			for (int i = 0; states != null && i < states.Length && i < this.Count; i++)
				((IClientState)this.GetItem(i)).LoadClientState(states[i] as object[]);
		}
	}

	/// <summary>
	/// A control that can render its items on the client as well as on the server.
	/// </summary>
	public interface ISupportClientRendering
	{
	}
}

namespace Infragistics.Web.UI
{
	/// <summary>
	/// A control of navigation items that data can bind to; the control makes its items and their
	/// collections, and finds an item by its address.
	/// </summary>
	public abstract class NavControl : HierarchicalDataBoundControlMain
	{
		private NavItemCollection _items;
		private ItemTemplateCollection _templates;
		private ITemplate _itemTemplate;

		/// <summary>
		/// The named templates that items refer to by their template id.
		/// </summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ItemTemplateCollection Templates
		{
			get
			{
				if (_templates == null)
					_templates = new ItemTemplateCollection(this);
				return _templates;
			}
		}

		/// <summary>
		/// The template of the items that name no template of their own.
		/// </summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public virtual ITemplate ItemTemplate
		{
			get { return _itemTemplate; }
			set { _itemTemplate = value; }
		}

		/// <summary>
		/// The root items of the control.
		/// </summary>
		protected internal NavItemCollection Items
		{
			get
			{
				if (_items == null)
				{
					_items = (NavItemCollection)this.CreateItemsCollection(null);
					_items.ControlMain = this;
				}
				return _items;
			}
		}

		/// <summary>
		/// Every item of the control, parents before their children.
		/// </summary>
		[Browsable(false)]
		public virtual ArrayList AllItems
		{
			get
			{
				ArrayList all = new ArrayList();
				AddItems(all, this.Items);
				return all;
			}
		}

		private static void AddItems(ArrayList all, NavItemCollection items)
		{
			foreach (NavItem item in items)
			{
				all.Add(item);
				AddItems(all, item.Items);
			}
		}

		/// <summary>
		/// Fills the template container of each item, and of its children, from the item's own
		/// template, the named template of its template id, or the control's item template; the
		/// containers become child controls of this one and are data bound.
		/// </summary>
		protected internal void InstantiateTemplates(NavItemCollection items)
		{
			foreach (NavItem item in items)
			{
				ITemplate template = item.Template;
				if (template == null && item.TemplateId.Length > 0)
					foreach (ItemTemplate named in this.Templates)
						if (named.TemplateID == item.TemplateId)
							template = named.Template;
				if (template == null)
					template = this.ItemTemplate;
				if (template != null)
				{
					TemplateContainer container = item.TemplateContainer;
					container.ID = item.FullAddress;
					container.Controls.Clear();
					template.InstantiateIn(container);
					if (container.Parent == null)
						this.Controls.Add(container);
					container.DataBind();
				}
				this.InstantiateTemplates(item.Items);
			}
		}

		/// <summary>
		/// The templates are filled once the items and their templates are final for the request.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			this.InstantiateTemplates(this.Items);
		}

		protected override object SaveAdditionalViewState()
		{
			return ((IStateManager)this.Items).SaveViewState();
		}

		protected override void LoadAdditionalViewState(object savedState)
		{
			if (savedState != null)
				((IStateManager)this.Items).LoadViewState(savedState);
		}

		protected internal abstract HierarchicalObjectCollection CreateItemsCollection(HierarchicalUIObject item);

		protected internal abstract HierarchicalUIObject CreateItem();

		/// <summary>
		/// The item at the address, or null.
		/// </summary>
		protected internal virtual NavItem ResolveItem(string fullAddress)
		{
			foreach (NavItem item in this.AllItems)
				if (item.FullAddress == fullAddress)
					return item;
			return null;
		}
	}
}
