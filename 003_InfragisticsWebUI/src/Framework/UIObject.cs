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
	/// A user interface object with child objects.
	/// </summary>
	public class HierarchicalUIObject : CollectionUIObject
	{
	}

	/// <summary>
	/// An item of a navigation control.
	/// </summary>
	public class NavItem : HierarchicalUIObject
	{
	}

	/// <summary>
	/// The child objects of a hierarchical user interface object.
	/// </summary>
	public class HierarchicalObjectCollection : ObjectCollection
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
		private ArrayList _allItems = new ArrayList();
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
		/// Every item of the control.
		/// </summary>
		[Browsable(false)]
		public virtual ArrayList AllItems
		{
			get { return _allItems; }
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
