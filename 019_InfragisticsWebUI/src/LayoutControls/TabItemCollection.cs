using System;
using System.Web.UI;
using System.ComponentModel.Design;
using System.Web.UI.WebControls;
using System.Web.UI.Design;

using Infragistics.Web.UI.Shared;
using Infragistics.Web.UI.Framework;
using System.Collections.Generic;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A collection of TabItems.
	/// </summary>
	public class TabItemCollection : LayoutPaneCollection
	{

		internal WebTab WebTab
		{
			get{ return this.ControlMain as WebTab; }
		}

		#region Methods

		/// <summary>
		/// Add a new TabItem to the collection.
		/// </summary>
		/// <returns>The newly added TabItem.</returns>
		public ContentTabItem Add()
		{
			// The cast assumes CreateLayoutPane returns a ContentTabItem for this collection.
			ContentTabItem tab = ( ContentTabItem )this.CreateLayoutPane();
			this.Add( tab );
			return tab;
		}

		/// <summary>
		/// Add an existing TabItem to the collection.
		/// </summary>
		/// <param name="tabItem">The TabItem to add.</param>
		public void Add( ContentTabItem tabItem )
		{
			this.InternalAdd( tabItem );
			// Templates are built after the item is added, so the new tab gets its content as soon
			// as it joins the collection.
			this.FixTemplate( tabItem );
		}

		/// <summary>
		/// Inserts a TabItem in the collection
		/// </summary>
		/// <param name="index">index</param>
		/// <param name="tabItem">tabItem</param>
		public void Insert( int index, ContentTabItem tabItem )
		{
			this.InternalInsert( index, tabItem );
			this.FixTemplate( tabItem );
		}

		/// <summary>
		/// Remove a TabItem from the collection. This is assuming it has already been added to the Collection.
		/// </summary>
		/// <param name="tabItem">The TabItem to remove.</param>
		public void Remove( ContentTabItem tabItem )
		{
			base.Remove( tabItem );
		}
		
		private void FixTemplate( ContentTabItem tab )
		{
			// A collection that is not yet attached to a WebTab has no templates to build, so this
			// is skipped.
			if ( this.WebTab == null )
				return;
			
			// Marks the single tab whose templates should be built, and clears the mark again
			// after the build.
			this.WebTab._itemToInstantiate = tab;
			this.WebTab.InstantiateTemplates();
			this.WebTab._itemToInstantiate = null;
		}
		
		/// <summary>
		/// Returns the index of a particular TabItem.
		/// </summary>
		/// <param name="tabItem">The TabItem to find the index of.</param>
		/// <returns>An index indicating where in the collection this TabItem is.</returns>
		public int IndexOf( ContentTabItem tabItem )
		{
			return base.IndexOf( tabItem );
		}

		/// <summary>
		/// Returns a value indiciating whether a TabItem is in the collection.
		/// </summary>
		/// <param name="tabItem">The TabItem to find in the collection.</param>
		/// <returns>True if the TabItem is in the Collection.</returns>
		public bool Contains( ContentTabItem tabItem )
		{
			return base.Contains( tabItem );
		}

		#endregion

		#region Properties
		/// <summary>
		/// Index property.
		/// </summary>
		public ContentTabItem this[ int index ]
		{
			get{return ( ContentTabItem )base[ index ];}
			set{base[index] = value;}
		}

		/// <summary>
		/// Returns the tab by the key passed.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public ContentTabItem FindTabFromKey( string key )
		{
			// A null or empty key always returns null, even when some tab has an empty Key.
			if ( ! string.IsNullOrEmpty( key ) )
			{
				foreach ( ContentTabItem tab in this )
					if ( tab.Key.Equals( key ) )
						return tab;
			}
			return null;
		}
		#endregion
	}
}
