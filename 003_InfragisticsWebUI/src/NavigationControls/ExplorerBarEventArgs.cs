/*
 * Event argument types for explorer bar events. A base class holds one item object and an
 * ExplorerBarItemType tag, and its subclasses read that stored object back typed as a group, an
 * item or a base item. The selection arguments keep the old item in the base slot and the new item
 * in a separate field.
 */
using System;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// ExplorerBarItemBaseEventArgs
	/// </summary>
	public class ExplorerBarItemBaseEventArgs : EventArgs
	{
		private ExplorerBarItemBase _itemBase;
		/// <summary>
		/// Starts as Unknown, but the constructor always replaces it with the tag it is given.
		/// </summary>
		protected ExplorerBarItemType _itemType		= ExplorerBarItemType.Unknown;

		public ExplorerBarItemBaseEventArgs( ExplorerBarItemBase item, ExplorerBarItemType itemType ) : base()
		{
			_itemType							= itemType;
			_itemBase							= item;
		}

		/// <summary>
		/// generic ExplorerBarItem
		/// </summary>
		protected ExplorerBarItemBase ExplorerBarItemBase
		{
			get { return _itemBase; }
		}

		public ExplorerBarItemType ItemType
		{
			get { return _itemType; }
		}

		/// <summary>
		/// Tests only the stored tag, not the stored object's runtime type.
		/// ExplorerBarItemClickEventArgs takes its tag from the caller, so the tag is only as
		/// accurate as that caller.
		/// </summary>
		public bool IsExplorerBarGroup()
		{
			return _itemType == ExplorerBarItemType.ExplorerBarGroup;
		}

		public bool IsExplorerBarItem()
		{
			return _itemType == ExplorerBarItemType.ExplorerBarItem;
		}
	}

	/// <summary>
	/// ExplorerBarGroupEventArgs
	/// </summary>
	public class ExplorerBarGroupEventArgs : ExplorerBarItemBaseEventArgs
	{
		public ExplorerBarGroupEventArgs( ExplorerBarGroup group ) : base( group, ExplorerBarItemType.ExplorerBarGroup )
		{
		}

		/// <summary>
		/// ExplorerBarGroup
		/// </summary>
		public ExplorerBarGroup ExplorerBarGroup
		{
			// The as cast would return null for a non-group, but this class's constructor accepts
			// only ExplorerBarGroup.
			get { return this.ExplorerBarItemBase as ExplorerBarGroup; }
		}
	}

	/// <summary>
	/// ExplorerBarItemEventArgs
	/// </summary>
	public class ExplorerBarItemEventArgs : ExplorerBarItemBaseEventArgs
	{
		public ExplorerBarItemEventArgs( ExplorerBarItem item ) : base( item, ExplorerBarItemType.ExplorerBarItem )
		{
		}

		/// <summary>
		/// ExplorerBarItem
		/// </summary>
		public ExplorerBarItem ExplorerBarItem
		{
			get { return this.ExplorerBarItemBase as ExplorerBarItem; }
		}
	}

	/// <summary>
	/// ExplorerBarItemClickEventArgs
	/// </summary>
	public class ExplorerBarItemClickEventArgs : ExplorerBarItemBaseEventArgs
	{
		public ExplorerBarItemClickEventArgs( ExplorerBarItemBase item, ExplorerBarItemType itemType ) : base( item, itemType )
		{
		}

		/// <summary>
		/// Item being clicked.
		/// </summary>
		public ExplorerBarItemBase Item
		{
			get { return this.ExplorerBarItemBase; }
		}
	}

	/// <summary>
	/// ExplorerBarItemSelectedEventArgs
	/// </summary>
	public class ExplorerBarItemSelectedEventArgs : ExplorerBarItemBaseEventArgs
	{
		private ExplorerBarItemBase _newValue;
		/// <summary>
		/// oldValue goes into the base slot, so OldSelectedItem reads it through
		/// ExplorerBarItemBase. Only newValue needs its own field.
		/// </summary>
		public ExplorerBarItemSelectedEventArgs( ExplorerBarItemBase oldValue, ExplorerBarItemBase newValue, ExplorerBarItemType itemType) : base( oldValue, itemType )
		{
			_newValue						= newValue;
		}

		/// <summary>
		/// Old value of the selected ExplorerBarItem
		/// </summary>
		public ExplorerBarItemBase OldSelectedItem
		{
			get { return this.ExplorerBarItemBase; }
		}

		/// <summary>
		/// New value of selected ExplorerBarItem
		/// </summary>
		public ExplorerBarItemBase NewSelectedItem
		{
			get { return _newValue; }
		}
	}
}
