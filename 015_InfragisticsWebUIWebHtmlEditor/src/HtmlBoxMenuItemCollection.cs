using System;
using System.Collections;
using System.Web.UI;

using Infragistics.Shared;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Collection of <see cref="HtmlBoxMenuItem"/>s associated with <see cref="HtmlBoxMenu"/> object.
	/// </summary>
	public class HtmlBoxMenuItemCollection : ArrayList
	{
		private HtmlBoxMenu _ParentMenu;

		/// <summary>
		/// Constructs HtmlBoxMenuItemCollection object.
		/// </summary>
		public HtmlBoxMenuItemCollection ()
		{}

		/// <summary>
		/// Used by the owning menu so the list starts out bound to it; the public constructor
		/// leaves the owner unset until first use.
		/// </summary>
		internal HtmlBoxMenuItemCollection( HtmlBoxMenu parentMenu )
		{
			_ParentMenu = parentMenu;
		}

		/// <summary>
		/// Gets/sets the associated <see cref="HtmlBoxMenu"/> object.
		/// </summary>
		public HtmlBoxMenu ParentMenu
		{
			get
			{
				// With no owner set, a new unattached menu is created on first access, so public
				// mutators never throw for a missing parent.
				if ( _ParentMenu == null )
					_ParentMenu = new HtmlBoxMenu();
				return _ParentMenu;
			}
			set { _ParentMenu = value; }
		}

		/// <summary>
		/// Raw list mutation for the owning menu to call; it bypasses the overrides below, which
		/// would otherwise route back to the menu.
		/// </summary>
		internal int InsertItemInternal( int index, object item )
		{
			// A negative index means append. The returned value is Count - 1 even after a mid-list
			// insert, so it is the last slot and not the insert position.
			if ( index < 0 )
				return base.Add( item );

			base.Insert( index, item );
			return base.Count - 1;
		}

		int InsertItem( int index, object item )
		{
			// Every public add or insert goes through the owning menu, which decides where the
			// item lands and what index is reported.
			if ( _ParentMenu == null )
				return InsertItemInternal( index, item );
			return ParentMenu.InsertItemAt( index, item as HtmlBoxMenuItem );
		}

		/// <summary>
		/// Adds HtmlBoxMenuItem item to the end of the item collection.
		/// </summary>
		/// <param name="item">HtmlBoxMenuItem item to be added.</param>
		public int Add( HtmlBoxMenuItem item )
		{
			// The same route as Add(object); -1 asks for an append.
			return InsertItem( -1, (HtmlBoxMenuItem)item );
		}

		#region ArrayList Members
		/// <summary>
		/// Adds Object item to the end of the item collection.
		/// </summary>
		/// <param name="item">Object item to be added.</param>
		public override int Add( object item )
		{
			return InsertItem( -1, item );
		}

		/// <summary>
		/// Adds collection of HtmlBoxMenuItem items to the end of the item collection.
		/// </summary>
		/// <param name="c">Collection of Htmlbox menu items to be added.</param>
		public override void AddRange( ICollection c )
		{
			// Each element is cast to HtmlBoxMenuItem, so a foreign element throws
			// InvalidCastException after the earlier ones are already added.
			foreach ( HtmlBoxMenuItem item in c )
			{
				Add( item );
			}
		}

		/// <summary>
		/// Inserts Object item into the collection at the specified location.
		/// </summary>
		/// <param name="index">Index pointing the location where the menu item will be inserted.</param>
		/// <param name="item">Object item to be inserted.</param>
		public override void Insert( int index, object item )
		{
			InsertItem( index, item );
		}

		/// <summary>
		/// Inserts collection of HtmlBoxMenuItem items into the collection.
		/// </summary>
		/// <param name="index">Index pointing the location where the menu items will be inserted.</param>
		/// <param name="c">Collection of HtmlBoxMenuItem items to be inserted.</param>
		public override void InsertRange( int index, ICollection c )
		{
			// The index is advanced after each insert so the items keep their input order, e.g.
			// inserting A, B at 2 puts A at 2 and B at 3.
			foreach ( HtmlBoxMenuItem item in c )
				Insert( index++, item );
		}

		/// <summary>
		/// Clears only this list; the public Clear goes through the menu instead.
		/// </summary>
		internal void ClearInternal()
		{
			base.Clear();
		}

		/// <summary>
		/// Clears the contents of the menu item collection.
		/// </summary>
		public override void Clear()
		{
			// Clearing is delegated to the menu so it can do its own cleanup along with the list.
			if ( _ParentMenu == null )
				ClearInternal();
			else
				ParentMenu.ClearItems();
		}

		internal void RemoveAtInternal( int index )
		{
			base.RemoveAt( index );
		}


		/// <summary>
		/// Removes menu item from the collection object identified by the index.
		/// </summary>
		public override void RemoveAt( int index )
		{
			if ( _ParentMenu == null )
				RemoveAtInternal( index );
			else
				ParentMenu.RemoveItemAt( index );
		}

		/// <summary>
		/// Removes menu item from the collection object identified by the Object.
		/// </summary>
		public override void Remove( object obj )
		{
			// A null or absent item is ignored rather than raising an error.
			int index = obj == null ? -1 : IndexOf( obj );
			if ( index >= 0 )
				RemoveAt( index );
		}
		
		/// <summary>
		/// Removes range of menu items from the collection, starting with the index and with the specified length
		/// </summary>
		/// <param name="index">Starting index of the first item to remove.</param>
		/// <param name="count">Number of items to remove.</param>
		public override void RemoveRange( int index, int count )
		{
			// Always removes at the same index, because each removal shifts the following items
			// down by one.
			for ( int i = 0; i < count; i++ )
				RemoveAt( index );
		}

		/// <summary>
		/// Changes the value of the range of menu items from the index.
		/// </summary>
		/// <param name="index">Starting index of the range.</param>
		/// <param name="c">Range of items to be added.</param>
		public override void SetRange( int index, ICollection c )
		{
			// Each slot is replaced by removing and then inserting at that index, so both steps go
			// through the menu.
			foreach ( object item in c )
			{
				RemoveAt( index );
				Insert( index++, item );
			}
		}
		#endregion
	}
}
