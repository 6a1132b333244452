using System;
using System.Collections;
using System.Web.UI;
using System.ComponentModel;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar 
{
	/// <summary>
	/// Collection of Toolbar items.
	/// </summary>
	[Serializable()]
	public class Items : KeyedObjectCollectionBase, IStateManager 
	{
		private UltraWebToolbar toolBar;
		private object savedState;
		private bool isTransacted;
		private StateManager sm;
		private bool _isTrackingViewState;
		private int _preInitItemCount;
		private InitLifecycle _il;
		private int[] pdsReorderList;
		private object[] itemCollection;
		private bool _saveAll = true;

		/// <summary>
		/// Constructor for a new Items collection.
		/// </summary>
		/// <param name="tbar">The UltraWebToolbar that owns this object.
		/// Must not be null. Must be an UltraWebToolBar.</param>
		public Items(UltraWebToolbar tbar) 
		{
			if (tbar == null)
			{throw new ArgumentNullException("tbar", "Toolbar owner must not be null.");}
			this.toolBar = tbar;
			this.sm = new StateManager();
			isTransacted = true;
		}

		/// <summary>
		/// Add a new button to the toolbars content.
		/// </summary>
		/// <param name="text">The alternate/title text for the button.</param>
		public TBarButton AddButton (string text) 
		{
			IButtonFactory fact = (IButtonFactory)this.toolBar;
			ITBarButton ibtn = fact.Create(text);
			TBarButton btn = ibtn.Button;
			Add((TBObject)btn);
			String old = btn.Text;
			btn.Text = "Dirt";
			btn.Text = old;
			return btn;
		}

		/// <summary>
		/// Add a new button to the toolbars content.
		/// </summary>
		/// <param name="text">The alternate/title text for the button.</param>
		/// <param name="key">The user-defined key for this button.</param>
		public TBarButton AddButton (string text, string key) 
		{
			IButtonFactory fact = (IButtonFactory)this.toolBar;
			ITBarButton ibtn = fact.Create(text);
			TBarButton btn = ibtn.Button;
			Add((TBObject)btn);
			btn.Key = key;
			return btn;
		}

		/// <summary>
		/// Add a new button group to the toolbars content.
		/// </summary>
		public TBButtonGroup AddButtonGroup() 
		{
			TBButtonGroup grp = new TBButtonGroup();
			Add((TBObject)grp);
			return grp;
		}

		/// <summary>
		/// Add a new button group to the toolbars content.
		/// </summary>
		/// <param name="key">The user-defined key for this group.</param>
		public TBButtonGroup AddButtonGroup(string key) 
		{ 
			TBButtonGroup grp = new TBButtonGroup();
			Add((TBObject)grp);
			grp.Key = key;
			return grp;
		}

		/// <summary>
		/// Add a custom HTML ui section to the toolbars content. 
		/// </summary>
		public TBCustom AddCustom()
		{
			TBCustom tbl = new TBCustom();
			Add(tbl);
			return tbl;
		}

		/// <summary>
		/// Add a custom HTML ui section to the toolbars content. 
		/// </summary>
		/// <param name="key">The user-defined key for this object.</param>
		public TBCustom AddCustom(string key)
		{
			TBCustom tbl = new TBCustom();
			Add(tbl);
			tbl.Key = key;
			return tbl;
		}

		/// <summary>
		/// Add a label to the toolbars content.
		/// </summary>
		/// <param name="text">The text for the label.</param>
		public TBLabel AddLabel(string text)
		{
			TBLabel lbl = new TBLabel(); 
			Add((TBObject)lbl);
			lbl.Text = text;
			return lbl;
		}

		/// <summary>
		/// Add a label to the toolbars content.
		/// </summary>
		/// <param name="text">The text for the label.</param>
		/// <param name="key">The user-defined key for this label.</param>
		public TBLabel AddLabel(string text, string key)
		{
			TBLabel lbl = new TBLabel(); 
			Add((TBObject)lbl);
			lbl.Text = text;
			lbl.Key = key;
			return lbl;
		}

		/// <summary>
		/// Add s separator to the toolbars content.
		/// </summary>
		public TBSeparator AddSeparator()
		{
			TBSeparator tbs = new TBSeparator();
			Add((TBObject)tbs);
			return tbs;
		}

		/// <summary>
		/// Add a textbox to the toolbars content.
		/// </summary>
		/// <param name="text">The text for the textbox.</param>
		public TBTextBox AddTextBox(string text)
		{
			TBTextBox tbtb = new TBTextBox();
			Add((TBObject)tbtb);
			tbtb.Text = text;
			return tbtb;
		}

		/// <summary>
		/// Add a textbox to the toolbars content.
		/// </summary>
		/// <param name="text">The text for the textbox.</param>
		/// <param name="key">The user-defined key for this textbox.</param>
		public TBTextBox AddTextBox(string text, string key)
		{
			TBTextBox tbtb = new TBTextBox();
			Add((TBObject)tbtb);
			tbtb.Text = text;
			tbtb.Key = key;
			return tbtb;
		}

		/// <summary>
		/// Add a new TBObject (button, group, label, separator, or textbox) to the Toolbar.
		/// </summary>
		/// <param name="tbo">A TBObject to add.</param>
		public void Add(TBObject tbo) 
		{
			tbo.parent = this.toolBar;

			if (tbo.LifeStage == InitLifecycle.NoInit)
			{tbo.InitializeLifetime((int)_il);}

			if (tbo.ParentTxn == 0)
			{tbo.ParentTxn = Count;}

			List.Add(tbo);
			
			// Track the changes in the collection.
			if (((IStateManager)this).IsTrackingViewState)
			{ tbo.TrackViewState(); }
		}

		/// <summary>
		/// Add a custom server control 
		/// </summary>
		/// <param name="custom">An existing control not associated with an UltraWebToolbar.</param>
		public void Add(Control custom) 
		{
			TBCustom cust = new TBCustom(custom);
			this.toolBar.Controls.Add(cust);
			cust.Controls.Add(custom);
			List.Add(cust);

			// Track the changes in the collection.
			if (((IStateManager)this).IsTrackingViewState)
			{ ((IStateManager)cust).TrackViewState(); }
		}

		public void Add(TBCustom custom)
		{
			List.Add(custom);

			// Track the changes in the collection.
			if (((IStateManager)this).IsTrackingViewState)
			{ ((IStateManager)custom).TrackViewState(); }
		}

		internal void Add(object o) 
		{
			if (o is TBObject)
			{
				((TBObject)o).parent = toolBar;
				List.Add(o);
			}
			if (o is TBCustom)
			{
				this.List.Add(o);
				return;
			}
			if (o is Control)
			{
				TBCustom cust = new TBCustom((Control)o);
				Add(cust);
			}
		}

		/// <summary>
		/// A Read Only boolean indicator.
		/// </summary>
		public override bool IsReadOnly { get { return false; } }

		/// <summary>
		/// Look up a button in the toolbar by it's user-defined key.
		/// </summary>
		/// <param name="key">The case-insensitive key for the item that is to be matched with a button's key.</param>
		public TBarButton FromKeyButton(string key) 
		{
			object o = FromKey(key);
			if (o == null) { return null; }
			if (o is TBarButton){ return (TBarButton)o; }
			else {return null;}
		}
        
		/// <summary>
		/// Look up an ITBarButton derived object in the toolbar's items collection.
		/// ITBarButtons can be either legal items or a children of a TBButtonGroup.
		/// </summary>
		/// <param name="key">The case-insensitive key of the ITBarButton object to be returned.</param>
		public ITBarButton FromKeyIButton(string key) 
		{
			object o = FromKey(key);
			if ((o != null) && (o is ITBarButton))
			{
				return (ITBarButton)o;
			}
			return null;
		}

		/// <summary>
		/// Look up a button group in the toolbar
		/// by it's user-defined key.
		/// </summary>
		/// <param name="key">The case-insensitive key for the item that is to be matched with a button group's key.</param>
		public TBButtonGroup FromKeyButtonGroup(string key) 
		{
			object o = FromKey(key);
			if (o == null) { return null; }
			if (o is TBButtonGroup){ return (TBButtonGroup)o; }
			else {return null;}
		}

		/// <summary>
		/// Look up a label in the toolbar
		/// by it's user-defined key.
		/// </summary>
		/// <param name="key">The case-insensitive key for the item that is to be matched with a label's key.</param>
		public TBLabel FromKeyLabel(string key) 
		{
			object o = FromKey(key);
			if (o == null) { return null; }
			if (o is TBLabel){ return (TBLabel)o; }
			else {return null;}
		}

		/// <summary>
		/// Look up a textbox in the toolbar
		/// by it's user-defined key.
		/// </summary>
		/// <param name="key">The case-insensitive key for the item that is to be matched with a textbox's key.</param>
		public TBTextBox FromKeyTextBox(string key) 
		{
			object o = FromKey(key);
			if (o == null) { return null; }
			if (o is TBTextBox){ return (TBTextBox)o; }
			else {return null;}
		}

		/// <summary>
		/// Look up a custom HTML element in the toolbar
		/// by it's user-defined key.
		/// </summary>
		/// <param name="key">The case-insensitive key for the item that is to be matched with a custom HTML element's key.</param>
		public TBCustom FromKeyCustom(string key)
		{
			object o = FromKey(key);
			if (o == null) { return null; }
			if (o is TBCustom){ return (TBCustom)o; }
			else {return null;}
		}

		/// <summary>
		/// Look up a separator in the toolbar
		/// by it's user-defined key. 
		/// </summary>
		/// <param name="key">The case-insensitive key for the item that is to be matched with a separator's key.</param>
		public TBSeparator FromKeySeparator(string key) 
		{
			object o = FromKey(key);
			if (o == null) { return null; }
			if (o is TBSeparator){ return (TBSeparator)o; }
			else {return null;}
		}

		/// <summary>
		/// Use the user-defined key from a TBObject to return the 
		/// TBObject.
		/// </summary>
		/// <param name="key">The case-insensitive key id for the TBObject. Child TBObjects within
		/// TBButtonGroups will also be matched and returned.</param>
		public object FromKey(string key) 
		{
			for(int i = 0; i < this.Count; i++)
			{
				object o = this[i];

				if(o is TBObject)
				{
					TBObject btn = (TBObject)o;
					if(btn.Key == key)
					{return btn; }
				}

				if(o is TBButtonGroup)
				{
					TBButtonGroup grp = (TBButtonGroup)o;
					
					TBarButton btn = grp.Buttons.FromKeyButton(key);
					if(btn != null)
					{return btn;}
				}

				if(o is TBCustom)
				{                    
					TBCustom custom = (TBCustom)o;
					if(custom.Key == key)
					{return custom;}
				}				
			}

			return null;
		}

		/// <summary>
		/// Remove an object from the collection.
		/// </summary>
		/// <param name="o">The object to be removed.</param>
		public void Remove(object o) 
		{
			List.Remove (o);
		}

		/// <summary>
		/// Insert a TBObject into a position in the 
		/// collection.
		/// </summary>
		/// <param name="index">The position in the collection
		/// in which the TBObject should be inserted.</param>
		/// <param name="tbObj">The TBObject to be inserted.</param>
		public void Insert (int index, TBObject tbObj) 
		{
			tbObj.parent = this.toolBar;

			if (tbObj.LifeStage == InitLifecycle.NoInit)
			{tbObj.InitializeLifetime((int)_il);}

			if (tbObj.ParentTxn == 0)
			{tbObj.ParentTxn = (index + 1);}

			List.Insert(index, tbObj);
		}

		/// <summary>
		/// Insert a user-defined server control to the collection.
		/// </summary>
		/// <param name="index">The position in the collection at which
		/// to insert the custom control.</param>
		/// <param name="o">The control to be added.</param>
		public void Insert (int index, Control o) 
		{
			Insert(index, new TBCustom(o));
		}

		public void Insert(int index, TBCustom custom)
		{
			if (custom.LifeStage == InitLifecycle.NoInit)
			{custom.InitializeLifetime((int)_il);}

			if (custom.ParentTxn == 0)
			{custom.ParentTxn = (index + 1);}

			List.Insert(index, custom);
		}

		internal void Insert(int index, object o) 
		{ 
			if (o is TBObject || o is TBCustom)
			{
				List.Insert(index, o);
			}
			else if (o is System.Web.UI.Control)
			{
				Insert(index, new TBCustom((System.Web.UI.Control)o));
			}
		}

		/// <summary>
		/// Get the index location of the passed in item.
		/// Otherwise return minus one.
		/// </summary>
		/// <param name="item">The found item.</param>
		public int Index(object item) 
		{
			return List.IndexOf(item);
		}

		/// <summary>
		/// Given an index number return a button, 
		/// button group, or label in the toolbar.
		/// </summary>
		/// <param name="index">The index of the child item
		/// to be returned.</param>
		public object this[int index] {
			get { if ((index >= Count) || (index < 0)) return null; else return List[index]; }
		}

		/// <summary>
		/// Create a new copy of a Toolbar Items Collection.
		/// </summary>
		public object Clone() 
		{
			Items newItems = new Items(toolBar);
			
			for (int i = 0; i < this.Count; i++) 
			{
				Object o = List[i];

				if (o is TBObject) 
				{
					if (o is TBarButton) 
					{
						newItems.Add( (TBObject)((TBarButton) o).Clone() );
					}
					else if (o is TBButtonGroup) 
					{
						newItems.Add( (TBObject)((TBButtonGroup) o).Clone() );
					}
					else if (o is TBLabel) 
					{
						newItems.Add( (TBObject)((TBLabel) o).Clone() );
					}
					else if (o is TBSeparator) 
					{
						newItems.Add( (TBObject)((TBSeparator) o).Clone() );
					}
					else if (o is TBTextBox) 
					{
						newItems.Add( (TBObject)((TBTextBox) o).Clone() );
					}
				}
				else if (o is TBCustom) 
				{
					newItems.Add((TBCustom)o);
				}
			}
			return newItems;
		} 
        
		private void CopyTo(TBObject[] array, int index) 
		{
			if ((array == null) || (array.Length <= index))
			{return;}
			this.List.CopyTo(array, index);
		}

		private int IndexOf (TBObject obj)
		{
			return this.List.IndexOf(obj);
		}

		private int StaticIndexOf(TBObject obj)
		{
			int startCount = 0;
			int trueIndex = 0;
			int stopCount = this.List.Count;

			while (startCount < stopCount)
			{
				TBObject localObj   = this.InnerList[startCount] as TBObject;
				TBCustom localCust  = this.InnerList[startCount] as TBCustom;

                if ((localObj != null) && (localObj.ParentTxn < 0) )
				{
					if (localObj == obj)
					{return trueIndex;}
					else
					{trueIndex++;}
				}
				else if ((localCust != null) && (localCust.ParentTxn < 0) )
				{trueIndex++;}
				
				startCount++;                
			}
			return -1;
		}

		private int StaticIndexOf(TBCustom custom)
		{
			int startCount = 0;
			int trueIndex  = 0;
			int stopCount  = this.List.Count;

			while (startCount < stopCount)
			{
				TBCustom localCust = this.InnerList[startCount] as TBCustom;
				TBObject localObj  = this.InnerList[startCount] as TBObject;

				if ((localCust != null) && (localCust.ParentTxn < 0))
				{
					if (localCust == custom)
					{return trueIndex;}
					else
					{trueIndex++;}
				}
				else if ((localObj != null) && (localObj.ParentTxn < 0))
				{trueIndex++;}
				
				startCount++;
			}
			return -1;
		}

		private bool Contains (TBObject obj) 
		{
			return this.List.Contains(obj);
		}

		private void Remove (TBObject obj) 
		{
			this.List.Remove(obj);
		}

		/// <summary>
		/// Initilization sequence that is aware of where the object's current position is.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal void InitializeLifetime(int stage)
		{
			// Remember the stage to pass it along to the items.
			_il = (InitLifecycle)stage;
			_preInitItemCount = this.Count;
	
			for (int k = 0; k < _preInitItemCount; k++)
			{
				// Each child is either a TBCustom or a TBObject, and each
				// knows itself how to track, save and load its state.
				try 
				{
					((TBObject)this[k]).InitializeLifetime(stage);
					((TBObject)this[k]).ParentTxn = -(k + 1);
				}
				catch(InvalidCastException)
				{
					try 
					{
						((TBCustom)this[k]).InitializeLifetime(stage);
						((TBCustom)this[k]).ParentTxn = -(k + 1);
					}
					catch(InvalidCastException)
					{
					}
				}
			}

			// Irrespective of when this is called, both the item's and collection's
			// life stages are in post init.
			_il = InitLifecycle.PostInit;
		}

		bool IStateManager.IsTrackingViewState 
		{
			get 
			{
				return _isTrackingViewState;
			}
		}		

		/// <summary>
		/// The saved state is an array of exactly five slots: removals, reorder map, per-item
		/// states, ordinals of dynamic items, and their type-tagged states. Any other shape is
		/// ignored, and the collection keeps its current contents.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
        {		
			if (savedState == null)
			{return;}

			object[] stateArray = savedState as object[];

			if ((stateArray == null) || (stateArray.Length != 5))
			{return;}

			int [] removals = stateArray[0] as int [];
			// Snapshot taken before removals are replayed, so the rearrangement mapping further
			// down can compare against the pre-removal order.
			itemCollection = InnerList.ToArray(typeof (object)) as object[];

			if (removals != null)
			{
				// Removal indexes are applied in the order they were recorded, and each one refers
				// to the list as it stands after the earlier removals.
				for (int i = 0, iL = removals.Length; i < iL; i++)
				{
					List.RemoveAt((int)removals[i]);
				}
			}

			// Each surviving item gets a fresh ProofID keyed to its current index. A duplicate add
			// that throws InvalidOperationException is ignored, so one bad entry does not stop the
			// rest.
			for(int i = 0, iL = List.Count; i < iL; i++)
			{
				object localItem = (object)List[i];

				TBObject localBtnObj = localItem as TBObject;
				if (localBtnObj != null)
				{
					try
					{
						localBtnObj.ProofID = Guid.NewGuid();
						sm.PHT.Add(localBtnObj.ProofID, i);
					}
					catch(InvalidOperationException)
					{}
				}
				else
				{
					TBCustom localCustObj = localItem as TBCustom;

					if (localCustObj != null)
					{
						try
						{
							localCustObj.ProofID = Guid.NewGuid();
							sm.PHT.Add(localCustObj.ProofID, i);
						}
						catch(InvalidOperationException)
						{}
					}
				}
			}

			int [] rearrangements = stateArray[1] as int [];
			object [] dynamic = stateArray[2] as object [];

			if (dynamic != null && dynamic.Length > 0)
			{
				for (int j = 0, jL = dynamic.Length; j<jL; j++)
				{
					// Slot j of the per-item states is matched to the item at index j, so this
					// depends on the item order already restored above.
					if (dynamic[j] != null && InnerList[j] is IStateManager)
					{
						((IStateManager)InnerList[j]).TrackViewState();
						((IStateManager)InnerList[j]).LoadViewState (dynamic [j]);
					}
				}
			}

			if (rearrangements != null)
			{
				System.Object[] fixedOrder = InnerList.ToArray(typeof (object)) as object[];

				// A reorder entry of -1 means the item keeps its place. Otherwise the item at
				// index is moved to slot sLocation. For example, the map {1, 0} swaps the first
				// two items.
				for (int i = 0, index = 0, intl = fixedOrder.Length; index < intl && i < dynamic.Length; index++)
				{	
					int sLocation = rearrangements[index];
					if (-1 != sLocation)
					{
						InnerList[sLocation] = fixedOrder[index];
					}
				}
			}
			
			pdsReorderList = sm.GetRearrangementMapping(itemCollection);

			// Get the last ordered and stored Dynamic collection objects.
			int [] ordinals = stateArray[3] as int [];
			object [] orderedStates = stateArray[4] as object [];
			TypeNameFactory tnf = new TypeNameFactory();

			// Dynamic items are rebuilt from their type name and state and inserted at their saved
			// ordinal. Ordinals are applied in ascending saved order, so each insert lands in its
			// final position.
			if (ordinals != null && orderedStates != null)
			{
				// Rehydrate each of the respective objects.
				for (int i = 0, iL = ordinals.Length; i < iL; i++)
				{
					Pair rehydratePacket = (Pair)orderedStates[i];
					IStateManager retrieved = tnf.Expand(rehydratePacket.First as string) as IStateManager;

					if (retrieved != null)
					{
						retrieved.LoadViewState(rehydratePacket.Second);

						TBObject retrievedBtnObj = retrieved as TBObject;
						
						if (retrievedBtnObj != null)
						{
							if (Owner != null && Owner.GetType() == typeof(UltraWebToolbar)) 
							{ 
								retrievedBtnObj.parent = (UltraWebToolbar)this.Owner;
							}
							retrievedBtnObj.InitializeLifetime((int)InitLifecycle.Load);
						}
						else
						{
							TBCustom retrievedCustObj = retrieved as TBCustom;
							if (retrievedCustObj != null)
							{
								retrievedCustObj.InitializeLifetime((int)InitLifecycle.Load);
							}
						}

						int ordinalLocation = ordinals[i];
						int testForNeedToLock = -1;

						// A rebuilt TBCustom whose key matches a TBCustom already in the list is
						// not inserted again. Later ordinals above that slot are shifted down by
						// one to close the gap.
						if (retrieved is TBCustom)
						{
							TBCustom castObj = retrieved as TBCustom;
							for (int j = 0, StopJ = this.InnerList.Count; j < StopJ; j++)
							{
								TBCustom loopObj = this.InnerList[j] as TBCustom;
								if (loopObj != null)
								{
									string customKey = loopObj.Key;
									if (castObj.Key == customKey)
									{
										// We've got a custom that's supposed to be locked.
										// testForNeedToLock is the Inner Array's location of the element.
										testForNeedToLock = j;
									}
								}
							}
						}

						if (-1 == testForNeedToLock)
						{
							this.List.Insert(ordinalLocation, retrieved);
						}
						else
						{
							// Since this thing is going to be locked it needs to go toward
							// the end of the toolbar.
							for (int j = i+1; j < ordinals.Length; j++)
							{
								if (ordinals [j] > testForNeedToLock)
								{ordinals[j] = ordinals[j] - 1;}
							}
						}
					}
				}
			}
		}

        void IStateManager.TrackViewState()
		{
			// Track any ui items currently present in the collection.
			_isTrackingViewState = true;
			for (int i = 0, iL = List.Count; i < iL; i++) 
			{
				// Each toolbar item is either a custom or a browser rendering object.
				object localObj = ((object)this.List[i]);
				((IStateManager)localObj).TrackViewState();
			}
		}

		/// <summary>
		/// The state is built once and cached in savedState. ResetViewState must be called to force
		/// a rebuild after the items change.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			if (!_saveAll)
			{
				return null;
			}

			// Return the state already saved, if any.
			if (savedState != null)
			{
				return savedState;
			}

			// Nothing to save when the collection is empty
			// and nothing has been removed.
			if (this.List.Count == 0 && sm.Removals.Length == 0)
			{return null;}
			sm.StaticRehydrates.Clear();
            
			bool isTrulyNew = (pdsReorderList == null);
			ArrayList ordering = new ArrayList(Count);
			ArrayList dynamic = new ArrayList(Count);

			// This factory object will collapse and expand
			// as type names.
			TypeNameFactory aggregator = new TypeNameFactory();

			for (int i = 0, iL = this.Count; i < iL; i++)
			{
				object localItem = List[i];

				// We adding an item item or an item group
				TBObject localBtnObj = localItem as TBObject;
				if (localBtnObj != null)
				{					
					// Dynamic items are saved with their type name so LoadViewState can recreate
					// them. Their current index goes in ordering at the same position, keeping the
					// two lists parallel.
					if (StateManager.IsDynamic(localBtnObj))
					{
						// This object needs to rehydrate and save itself.
						Pair saved = new Pair (aggregator.Collapse(localBtnObj.GetType()), ((IStateManager)localBtnObj).SaveViewState());
						dynamic.Add (saved);
						ordering.Add (i);
					}					
				}
				else
				{
					// OR adding an custom item.

					TBCustom localCustObj = localItem as TBCustom;
					if (localCustObj != null)
					{
						// Customs are always marked dirty, so their full state is saved rather
						// than only changes since tracking began.
						localCustObj.SetDirty();

						if (localCustObj.LifeStage == InitLifecycle.NoInit)
						{localCustObj.InitializeLifetime((int)InitLifecycle.Load);}

						if (StateManager.IsDynamic(localCustObj))
						{
							// This object needs to rehydrate and save itself.
							Pair saved = new Pair (aggregator.Collapse(localCustObj.GetType()), ((IStateManager)localCustObj).SaveViewState());
							dynamic.Add (saved);
							ordering.Add (i);
						}	
					}
				}
			}


			// The order of this collection is based on the changes discovered
			// in the previous two sections of code.  (1) removed existing items, and
			// (2) saved and inserted new items.
			if (this.itemCollection == null)
			{
				this.itemCollection = this.InnerList.ToArray(typeof (object)) as object[];
			}
			int itemIndex = 0;
			int iEnd = this.itemCollection.Length;

			// (3) Find the objects

			int endCollection = 0;
			int staticIndex = 0;
    
			// This  while records the pre-existing initial objects and their ordinal position.
			while (itemIndex < iEnd)
			{
				// Check whether or not the collection item that we're working
				// on is a TBObject or a TBCustom.
				
				if (itemCollection[itemIndex] is TBObject && Contains((TBObject)itemCollection[itemIndex]))
				{
					TBObject localBtnObj = (TBObject)itemCollection[itemIndex];
					endCollection = localBtnObj.ParentTxn;
					
					// Dirty everything we find here
					string oldKey = localBtnObj.Key;
					// Assigning a different value and then the original key forces the key to
					// count as changed state. Setting the same value is a no-op in
					// KeyedObjectBase.Key, so the detour is needed.
					localBtnObj.Key = "Dirty!";
					localBtnObj.Key = oldKey;
	
					// Create a special collection for the initial TBObjects and TBCustoms
					// to be used at this collection's InitializeLifetime.
					if (localBtnObj.LifeStage == InitLifecycle.PreInit)
					{
						// This is actually a new collection used only for the rehydrate stage
						// in the LoadViewState and InitializeLifecycle.  Puts all the objects in a
						// known and ordered container since we do not know the order
						// that UserControls will Initialize their LifeStage.
						sm.StaticRehydrates.Insert(Math.Min(sm.StaticRehydrates.Count,(Math.Abs(localBtnObj.ParentTxn) - 1)), ((IStateManager)localBtnObj).SaveViewState()); 
						if (isTrulyNew)
						{
							// Find out if we have created the reorder list yet.
							// We'll need this later to track the re-ordering of
							// static items.
							if (pdsReorderList == null)
							{
								// One slot for each pre-init item that has not been removed. For
								// example, 5 initial items with 2 removals gives a map of length
								// 3.
								pdsReorderList = new int [(_preInitItemCount) - sm.Removals.Length];
							}
							
							// Staticly track the items in the collection and compare with position 
							// of the actual array to calc the reorder positions.
							pdsReorderList[staticIndex] = StaticIndexOf(localBtnObj);
							staticIndex++;
						}
					}
				}
				else if (itemCollection[itemIndex] is TBCustom && base.Contains((TBCustom)itemCollection[itemIndex]))
				{
					TBCustom localCustObj = (TBCustom)itemCollection[itemIndex];
					endCollection = localCustObj.ParentTxn;
					localCustObj.SetDirty();
				
					if (localCustObj.LifeStage == InitLifecycle.PreInit)
					{
						// This is actually a new collection used only for the rehydrate stage
						// in the LoadViewState and InitializeLifecycle.  Puts all the objects in a
						// known and ordered container since we do not know the order
						// that UserControls will Initialize their LifeStage.
						sm.StaticRehydrates.Insert( Math.Min(sm.StaticRehydrates.Count,(Math.Abs(localCustObj.ParentTxn) - 1)), ((IStateManager)localCustObj).SaveViewState()); 
						if (isTrulyNew)
						{
							// Find out if we have created the reorder list yet.
							// We'll need this later to track the re-ordering of
							// static items.
							if (pdsReorderList == null)
							{
								pdsReorderList = new int [(_preInitItemCount) - sm.Removals.Length];
							}
							
							// Staticly track the items in the collection and compare with position 
							// of the actual array to calc the reorder positions.
							pdsReorderList[staticIndex] = StaticIndexOf(localCustObj);
							staticIndex++;
						}
					}
				}
				itemIndex++;
			}

			// (4) Determine re-ordering since the initial load
			if (!isTrulyNew)
			{
				System.Object[] fixedOrder = InnerList.ToArray(typeof (object)) as object[];
				pdsReorderList = sm.GetRearrangementMapping(fixedOrder);
			}

			if (ordering.Count == 0)
			{
				savedState = new object [] 
				{
					sm.Removals,
					pdsReorderList,									// This just tracks positions. Late initializations happen automatically when added.
					sm.StaticRehydrates.ToArray(typeof (object)) as object [],					
					null,
					null,				   // No reinitializes of rehydrates.
				};

				return (savedState);
			}

			savedState = new object [] 
			{
				sm.Removals,
				pdsReorderList,									// This just tracks positions. Late initializations happen automatically when added.
				sm.StaticRehydrates.ToArray(typeof (object)) as object [],					
				ordering.ToArray(typeof (int)),					// Ordering of everything rehydrate ... we lost each one's position in the collection.
				dynamic.ToArray(typeof (object))				// Everything that should be in this collection but would not normally be remembered and rehydrated.
			};
			return savedState;
		}

		// Necessary when ResetKey is called on the toolbar items.
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetViewState()
		{
			savedState = null;
		}

		protected internal bool EnableTransactions
		{
			get
			{
				return isTransacted;
			}
			set
			{
				if (value != isTransacted) 
				{
					isTransacted = value;
				}
			}
		}

		//When an object is added in the Collection Editor, gather information about the TBObjects, TBSeparators, and TBLabels.
		protected override void OnInsert(int index, object arg)
		{
			// Check to see if the Collection is being initialized at design time.
			if ((this.toolBar != null) 
				&& (this.toolBar.Site != null) 
				&& (this.toolBar.Site.DesignMode)) { return;}

			
			// Gather up the proper information for insert for TBButtons

			if (arg is TBObject) 
			{
				TBObject tbo = arg as TBObject;
				if (arg != null) 
				{
					// Dynamic items, and items added after init that were never initialised
					// themselves, get index -1 in the PHT. Static items are instead keyed to their
					// original ParentTxn slot.
					if (StateManager.IsDynamic(tbo) || 
						((tbo.LifeStage == InitLifecycle.NoInit) && _il == InitLifecycle.PostInit))
					{
						tbo.ProofID = Guid.NewGuid();
						sm.PHT.Add(tbo.ProofID, -1);
					}
					else
					{
						// Key the guid to the insert spot.
						sm.Move(tbo, tbo.ParentTxn);
					}
				}

				if (arg is IStateManager) 
				{
					((IStateManager) arg).TrackViewState();
				}
				return;
			}

			// Gather up the proper information for insert for custom items
			if (arg is TBCustom && arg != null)
			{
				TBCustom tbc = arg as TBCustom;
				if (StateManager.IsDynamic(tbc) || 
					((tbc.LifeStage == InitLifecycle.NoInit) && _il == InitLifecycle.PostInit))
				{
					tbc.ProofID = Guid.NewGuid();
					sm.PHT.Add(tbc.ProofID, -1);
				}
				else
				{
					// Key the guid to the insert spot.
					sm.Move(tbc, tbc.ParentTxn);
				}

				if (arg is IStateManager) 
				{
					((IStateManager)arg).TrackViewState();
				}			
			}
		}

		// Removal of elements from the collection.
		protected override void OnRemoveComplete(int index, object arg)
		{
			if ((this.toolBar != null) 
				&& (this.toolBar.Site != null) 
				&& (this.toolBar.Site.DesignMode)) { return;}

			if (arg is TBObject) 
			{
				this.sm.Remove(arg as TBObject);
				return;
			} 
			else if (arg is TBCustom)
			{
				this.sm.Remove(arg as TBCustom);
			}
		}

		// Clear from the collection editor.
		protected override void OnClear()
		{
			if ((this.toolBar != null) 
				&& (this.toolBar.Site != null) 
				&& (this.toolBar.Site.DesignMode)) { return;}

			// Walks from the end so indexes stay valid. Group children are cleared before the
			// group is handed to the state manager.
			for (int i = Count-1;i >= 0; i--)
			{
				if (this[i] is TBButtonGroup)
				{ 
					TBButtonGroup group = this[i] as TBButtonGroup;
					group.Buttons.Clear();
				}

				if (this[i] is TBObject) 
				{
					this.sm.Remove(this[i] as TBObject);
				}

				if (this[i] is TBCustom)
				{
					this.sm.Remove(this[i] as TBCustom);
				}
			}
		}

		internal void setReferences(UltraWebToolbar bar) 
		{			
			this.toolBar = bar;	
				
			for (int i = 0; i < List.Count; i++) 
			{
				if (this[i] is TBObject) 
				{
					((TBObject) this[i]).parent = bar;
				}

				if (this[i] is TBButtonGroup) 
				{
					((TBButtonGroup) this[i]).setReferences();
				}
			}
		}
	}
}
