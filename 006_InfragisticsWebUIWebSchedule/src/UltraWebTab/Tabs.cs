using System.Collections;                   using System.ComponentModel;
using System.Web.UI;						using System;
using System.Web;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	/// <summary>
	/// Collection used for the Tab controls.
	/// </summary>
	public class Tabs : CollectionBase, IStateManager
	{
		/// <summary>
		/// Changes to the list are logged in actions as code_index pairs. LoadViewState replays the
		/// log to rebuild the items before applying each item's own state.
		/// </summary>
		internal UltraWebTab owner = null;
		bool				isTrackingViewState;
		/// <summary>
		/// Example: adding two tabs gives "t_0_t_1". A clear (index -1) restarts the log as "c_-1".
		/// </summary>
		string				actions;
		bool				loading = false;
		/// <summary>
		/// These hold the item most recently removed, so reinserting that same object is logged as
		/// a move, and replay reuses the instance.
		/// </summary>
		object				lastTab = null;
		object				lastSep = null;

		const char
			ClearID				= 'c' ,
			RemoveID			= 'r' ,
			InsertTabID			= 't' ,
			InsertSepID			= 's' ,
			MoveTabID			= 'm' ,
			MoveSepID			= 'n' ;
       
		/// <summary>
		/// The lowest tab index changed while tracking. Int32.MaxValue means nothing has changed
		/// yet.
		/// </summary>
		int modifiedIndex = Int32.MaxValue;

		public Tabs()
		{
		}

		/// <summary>
		/// Gets the <b>Tab</b> at the specified index.
		/// </summary>
		public TabItem this[ int index ]
		{
			// An out-of-range index returns null instead of throwing.
			get
			{
				if ( index < this.Count && index >= 0 )
					return (TabItem)this.List[ index ];

				return null;
			}
		}

        /// <summary>
        /// Gets the tab at the specified index considering only tabs not separators 
        /// </summary>
		public Tab GetTab(int index)
		{
			// Counts only tabs. For [Tab, Sep, Tab], GetTab(1) returns the item at 2, and an index
			// past the last tab returns null.
			int tabIndex = 0;
			for ( int i = 0 ; i < this.List.Count ; i++ )
			{
				TabItem ti = this[i];
				if (ti is Tab)
				{
					if (tabIndex++ == index)
						return (Tab)ti;

				}
			}

			return null;
		}


        /// <summary>
        /// Returns index in the tabs' collection from the separators and tabs considering only index of tabs
        /// </summary>
		public int GetTabIndex(Tab tab)
		{
			// Gives the tab's position counting only tabs, or -1 if it is not in the list.
			int tabIndex = 0;
			for ( int i = 0 ; i < this.List.Count ; i++ )
			{
				if (this[i] == tab)
					return tabIndex;

				if (this[i] is Tab)
					tabIndex++;
			}

			return -1;
 		}


        /// <summary>
        /// return tabs' collection index from tab index
        /// </summary>
		public int ConvertTabIndexToCollectionIndex(int tabIndex)
		{
			// The reverse of GetTabIndex. For [Tab, Sep, Tab], 1 maps to 2; a negative or
			// too-large index gives -1.
			for ( int i = 0 ; i < this.List.Count ; i++ )
			{
				if (this[i] is Tab)
				{
					if (tabIndex-- == 0)
						return i;
				}
			}
			return -1;
		}


		/// <summary>
		/// Adds the specified tab into the collection.
		/// </summary>
		/// <param name="tabItem">The TabItem to add to the collection.</param>
		public TabItem Add( TabItem tabItem )
		{
			return this.AddAt( tabItem, this.List.Count );
		}

		/// <summary>
		/// Adds the specified tab into the collection at the specified index.
		/// </summary>
		/// <param name="index">The index to insert the tab into.</param>
		/// <param name="tabItem">The TabItem to insert into the collection.</param>
		public TabItem Insert( int index, TabItem tabItem )
		{
			return this.AddAt( tabItem, index );
		}

		/// <summary>
		/// Removes the specified tab from the collection.
		/// </summary>
		/// <param name="tab">The TabItem to remove from the collection.</param>
		public void Remove( TabItem tab )
		{
			if ( tab != null )
			{
				this.List.Remove( tab );
			}
		}

		/// <summary>
		/// Searches for and returns tab with the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		public TabItem FromKey( string key )
		{
			// Returns the first item whose key matches with case-sensitive Equals; items without a
			// key never match.
			foreach ( TabItem item in this )
				if ( item.Key != null && item.Key.Equals(key) )
					return item;

			return null;
		}

		/// <summary>
		/// Searches for and returns tab with the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		public Tab FromKeyTab( string key )
		{
			foreach ( TabItem item in this )
				if ( item is Tab && item.Key != null && item.Key.Equals(key) )
					return (Tab)item;

			return null;
		}

		/// <summary>
		/// Gets a reference to the UltraWebTab to which this collection belongs.
		/// </summary>
		[ System.ComponentModel.Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public UltraWebTab Owner
		{
			get	{ return owner; }
		}

		/// <summary>
		/// Accepts only Tab or TabSeparator items, and never the same object twice. A negative
		/// index is clamped to 0, and one past the end appends. Inserting through List raises
		/// OnInsertComplete, which logs the action.
		/// </summary>
		TabItem AddAt(TabItem tabItem, int index)
		{			
			if (tabItem is Tab)
			{			
				if (owner != null)
				{
					owner.templateModified = true;
					if (owner._init1PreRender2 > 0)
						owner.createdAtDesignTime = false;
				}
			}
			else if (! (tabItem is TabSeparator) )
				throw new ArgumentException("Only Tab or TabSeparator are allowed");

			if (this.List.IndexOf( tabItem ) >= 0)
				throw new ArgumentException("TabItem is already in collection");

			if (index < 0)
				index = 0;
			if (index >= this.List.Count)
				this.List.Add(tabItem);
			else
				this.List.Insert(index, tabItem);
			
			// Marking the new item dirty makes its full state survive the postback, since values
			// it got before tracking would otherwise not be saved.
			if (isTrackingViewState)
				tabItem.SetDirty();			
			tabItem.owner = owner;
			return tabItem;
		}

		internal void SetOwner(UltraWebTab owner)
		{
			if (this.owner == owner)
				return;

			this.owner = owner;
			foreach ( TabItem ti in this.InnerList )
				ti.owner = owner;
		}

		/// <summary>
		/// Copies the elements of the TabItem[] array to the end of the Tabs.
		/// </summary>
		/// <param name="tabs">A one-dimensional Array of type TabItem containing the objects to append to the Tabs.</param>
		public void CopyTo( TabItem[] tabs,	int index )
		{
			this.List.CopyTo( tabs, index );
		}

		/// <summary>
		/// Determines whether a TabItem is in the Tabs.
		/// </summary>
		/// <param name="tab">The TabItem to locate in the Tabs.</param>
		public bool Contains( TabItem tab )
		{
			return this.List.Contains( tab );
		}

		/// <summary>
		/// Returns the zero-based index of the first occurence of a value in the Tabs.
		/// </summary>
		/// <param name="tab">The object to locate in the Tabs.</param>
		public int IndexOf( TabItem tab )
		{
			// Uses InnerList, so no collection events are raised.
			return this.InnerList.IndexOf( tab );
		}

		#region Private Collection Members

		/// <summary>
		/// Performs additional custom processes when clearing the contents of the Tabs instance.
		/// </summary>
		protected override void OnClear()
		{			
			// A clear forgets removed items, so a later add is not logged as a move. An
			// HttpException from clearing the owner's controls is ignored.
			lastTab = lastSep = null;
			this.AddAction( ClearID, -1, true );

			if (owner != null && owner.HasControls())
			{
				try
				{		
					owner.Controls.Clear();		
				}catch( HttpException )
				{}
			}
		}

		protected override void OnInsertComplete( int index, object item )
		{
			if (index < 0)
				return;

			bool isTab = item is Tab;

			char action = isTab? InsertTabID : InsertSepID;
			if (isTab)
			{
				// Reinserting the object just removed is logged as a move.
				if (item == lastTab)
					action = MoveTabID;

				lastTab = null;
			}
			else
			{
				if (item == lastSep)
					action = MoveSepID;

				lastSep = null;
			}

			this.AddAction( action, index, isTab );
		}

		// Called when removing an Item
		//
		protected override void OnRemoveComplete( int index, object item )
		{
			if (index < 0)
				return;

			char action = RemoveID;
			// Removing the last item is logged as a clear with -1, which also restarts the log.
			if (this.List.Count == 0)
			{
				index = -1;
				action = ClearID;
			}
			
			bool isTab = item is Tab;
			// A removed tab's content pane is also taken out of the owner's controls.
			if (isTab && owner != null && owner.HasControls())
			{
				try
				{
					Control c = ((Tab)item).ContentPane;
					int i = owner.Controls.IndexOf(c);
					if (i >= 0)
						owner.Controls.RemoveAt( i );
				}catch( HttpException )
				{}
			}

			// remember the tab that was removed in case someone moves
			// it to a new position
			//
			if (isTab)
				lastTab = item;
			else
				lastSep = item;

			this.AddAction( action, index, isTab);
		}

		#endregion Private Collection Members

		#region Private State Management Members

		// This will be called whenever Tabs collection or Tab items are modified.
		//
		private void AddAction( char act, int index, bool tab )
		{
            // The selected index is reset even when nothing is being tracked.
            if (owner != null)
                owner.rp.ResetSelectedIndex();

			if ( ! this.isTrackingViewState )
				return;

			// keep track of how much stuff we have modified
			//
			if (tab)
			{
				if (act == ClearID)
					modifiedIndex = 0;
				else if (act == RemoveID)
				{
					// if the removed item is immediately before modifiedItem
					// decrement modified to where the item was removed
					//
					if (index < this.List.Count && modifiedIndex > index)
						modifiedIndex = index;
					// if index is greater than the count, then the item 
					// was at the end and we don't have to do anything
				}
				else if (index <= this.List.Count && modifiedIndex > index)
					modifiedIndex = index;
			}

			// During replay nothing is logged again, because the log is taken whole from the saved
			// state.
			if ( this.loading )
				return;

			if (owner != null && owner.EnableViewState == false)
				return;

			if ( index < 0 || this.actions == null || this.actions.Length == 0 )
				this.actions = act.ToString();
			else
				this.actions += "_" + act.ToString();

			this.actions += "_" + index;
		}

		#endregion Private State Management Members

		#region IStateManager Interface Implementation

		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			this.isTrackingViewState = true;

			foreach ( TabItem b in this.InnerList )
				b.TrackViewState();
		}

		
		/// <summary>
		/// The saved list holds the action log at 0, followed by (index, item state) pairs.
		/// </summary>
		void IStateManager.LoadViewState( object savedState )
		{
			if (savedState == null || !(savedState is ArrayList) )
				return;

			ArrayList list = (ArrayList)savedState;
			int count = list.Count;
			if (count < 1)
				return;

			this.loading = true;

			string existing = this.actions;
			this.actions = list[0] as string;

			if (this.actions!= null && this.actions.Length > 1)
			{
				string[] actions = this.actions.Split('_');
				int num = -2;
				int numActs = actions.Length;
				// If actions were already logged before loading, the saved log must begin with
				// them. Only the remainder is replayed, since num starts at count-2. On a mismatch
				// the existing log is kept and neither replay nor item state is applied.
				if (existing != null && existing.Length > 1)
				{
					string[] existingActions = existing.Split('_');
					int numExisting = existingActions.Length;

					num += numExisting;
					for (int i = 0 ;  i < numExisting ; i++ )
					{
						if (numActs <= i || actions[i] != existingActions[i])
						{
							this.actions = existing;
							num = numActs;
							count = 0;
							break;
						}
					}
				}
				while ((num += 2) < numActs)
				{
					string str = actions[num + 1];
					
					int actualValIndex = -1;
					if (str != null && str.Length > 0)
					{
						try
						{						
							// A missing or unparsable index leaves -1, and that action is skipped.
							actualValIndex = Convert.ToInt16(str);
						}catch( ArgumentException ) {}
						catch( FormatException ) {}
					}

					str = actions[num];
					if (str.Length == 1)
					{
						switch (str[0])
						{
						case ClearID:
							// Replay goes through List, so removals set lastTab or lastSep again
							// for a later move code.
							this.List.Clear();
							break;
						case RemoveID:
							if (actualValIndex >= 0 && actualValIndex < this.List.Count)
								this.List.RemoveAt(actualValIndex);
							break;
						default:
							if (actualValIndex >= 0)
								this.AddAt(this.NewItem(str[0]), actualValIndex);
							break;
						}
					}
				}
			}
			
			for (int i = 1 ; i < count ; i++ )
			{
				Pair p = list[i] as Pair;

				if ( p == null || p.Second == null || ! (p.First is int))
					continue;

				int j = (int)p.First;
				// Pairs with an index outside the rebuilt list are skipped.
				if (j < 0 || j >= this.Count)
					continue;

				this[j].LoadViewState( p.Second );
			}

			this.loading = false;
		}


		object IStateManager.SaveViewState()
		{
			int count = this.Count;
			// An empty list with an empty log saves nothing. With a log, it still saves so that
			// removals replay.
			if (count == 0)
			{
				// if there were no actions, we don't
				// need to do anything. Otherwise we need to save
				// the most recent actions
				//
				if (this.actions == null || this.actions.Length == 0)
					return null;
			}

			ArrayList list = new ArrayList( count + 1 );
			list.Add( this.actions );

			// Stays true only when there is no log and no item saved any state, and in that case
			// null is returned.
			bool isTracking = this.actions == null;

			for (int i = 0 ; i < count ; i++ )
			{				
				object o = this[i].SaveViewState();

				if (o != null)
				{
					list.Add( new Pair( i, o ) );
					isTracking = false;
				}
			}

			if ( ! isTracking )
				return list;

			return null;
		}

		/// <summary>
		/// A move code reuses the last removed instance of its kind, or falls back to a new
		/// tracking item when none is held.
		/// </summary>
		private TabItem NewItem(char act)
		{
			// if we should move the tab then reinsert the one that
			// we removed
			//
			if (act == MoveTabID)
			{
				if (this.lastTab != null)
					return (TabItem)lastTab;

				// we should have been saving this
				//
				act = InsertTabID;
			}
			if (act == MoveSepID)
			{
				if (this.lastSep != null)
					return (TabItem)lastSep;

				// we should have been saving this
				//
				act = InsertSepID;
			}

			if (act == InsertTabID)
				return new Tab( null, true);
			
			return new TabSeparator( null, true );			
		}


		#endregion IStateManager Interface Implementation
	}
}
