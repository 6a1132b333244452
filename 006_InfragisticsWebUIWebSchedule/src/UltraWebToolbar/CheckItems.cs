using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    /// <summary>
    /// Provides a collections of <see cref="TBarButton"/> objects.
    /// </summary>
    [System.Serializable()]
    public class CheckItems : System.Collections.CollectionBase, IStateManager
    {
        /// <summary>
        /// Owner of the collection; buttons added here take it as their parent, and setReferences
        /// can replace it.
        /// </summary>
        private object parent;
        /// <summary>
        /// Snapshot of the list taken in LoadViewState before rearranging, or lazily in
        /// SaveViewState; used to walk the items in their pre-rearrangement order.
        /// </summary>
        private object[] itemCollection;

        /// <summary>
        /// Default constructor.
        /// </summary>
        internal CheckItems() 
        {
            // The parameterless constructor leaves parent and sm null, so Add works but the
            // state-tracking paths that use sm would throw.
            this._il = InitLifecycle.Unknown;
            this.preInitItemCount = 0;
        }
        internal CheckItems(TBButtonGroup group)
        {
            this._il = InitLifecycle.Unknown;
            this.preInitItemCount = 0;
            this.parent = group;
            this.sm = new StateManager();
        }

        /// <summary>
        /// Get teh index of a button within the collection.
        /// </summary>
        /// <param name="button"></param>
        /// <returns></returns>
        public int Index(TBarButton button)
        {
            // Returns -1 when the button is not in the collection.
            return this.List.IndexOf(button);
        }

        /// <summary>
        /// Gets the owner of this collection.
        /// </summary>
        public object Parent
        {
            get { return this.parent; }
        }

        /// <summary>
        /// Adds a new <see cref="TBarButton"/> to the collections.
        /// </summary>
        /// <param name="button">The TBarButton to add into the collection.</param>
        /// <returns>The TBarButton object just added.</returns>
        public TBarButton Add(TBarButton button)
        {
            // Gen 2: added line to initialize button before tracking viewstate
            if(button.LifeStage == InitLifecycle.Unknown)
                button.InitializeLifetime((int)_il);
            // Gen 2: Assign a ParentTxn field, if needed
            if(button.ParentTxn == 0) 
                button.ParentTxn = this.Count;
            // Goes through InnerList, so OnInsert and OnInsertComplete are not raised; the parent
            // is set by hand on the next line instead.
            InnerList.Add(button); 
            button.parent = this.Parent;
            return button;
        }
        /// <summary>
        /// Adds a new <see cref="TBarButton"/> into the collections.
        /// </summary>
        /// <param name="text">The text of the TBarButton to be added.</param>
        /// <returns>The TBarButton object just added.</returns>
        public TBarButton Add(string text)
        {
            // Tracking starts before Text is set so the text is recorded as changed and ends up in
            // view state.
            TBarButton tmp = new TBarButton();
            tmp.TrackViewState();
            tmp.Text = text;
            
            this.Add(tmp);
            return tmp;
        }

        /// <summary>
        /// Adds a new <see cref="TBarButton"/> into the collections.
        /// </summary>
        /// <param name="text">The text of the TBarButton to be added.</param>
        /// <param name="key">The key of the TBarButton to be added.</param>
        /// <returns>The TBarButton object just added.</returns>
        public TBarButton Add(string text, string key)
        {
            TBarButton tmp = new TBarButton();
            tmp.TrackViewState();
            tmp.Text = text;
            tmp.Key = key;
            this.Add(tmp);
            return tmp;
        }
        /// <summary>
        /// Gets a <see cref="TBarButton"/> object from its key.
        /// </summary>
        /// <param name="key">Specify the key of the TBarButton to return.</param>
        /// <returns>The TBarButton object with specified key.</returns>
        public TBarButton FromKeyButton(string key)
        {
            // Count is read once; the loop assumes the collection is not changed while it
            // searches.
            int j = this.Count;

            for (int i = 0; i < j; i++)
            {
                object obj = this[i];
                if (obj is TBarButton)
                {
                    TBarButton tempButton = (TBarButton)obj;
                    if (tempButton.Key == key)
                    {
                        // The first button with a matching key wins; a null key matches a button
                        // whose Key is null.
                        return (TBarButton)this.List[i];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Removes a <see cref="TBarButton"/> or <see cref="TBButtonGroup"/> from the internal list.
        /// </summary>
        /// <param name="btn"></param>
        public void Remove(object btn)
        {
            // Removal goes through List so OnRemoveComplete records it in sm.Removals and it
            // replays on postback.
            if(this.sm != null && this.List.Contains(btn))
                this.List.Remove(btn);
            else
                this.InnerList.Remove(btn);
            try
            {
                if(btn != null)
                {
                    (btn as TBObject).parent = null;
                }
            }
            catch(System.InvalidCastException){}
        }

        /// <summary>
        /// Inserts a new <see cref="TBarButton"/> into the collection.
        /// </summary>
        /// <param name="index">Specify the index at which to insert the button.</param>
        /// <param name="btn">The TBarButton object to be inserted into the collection.</param>
        public void Insert( int index, TBarButton btn)
        {
            // Insert mirrors Add, but ParentTxn becomes index+1 here whereas Add uses the current
            // Count.
            if(btn.LifeStage == InitLifecycle.Unknown)
                btn.InitializeLifetime((int)_il);
            if(btn.ParentTxn==0)
                btn.ParentTxn = index+1;
            InnerList.Insert(index,btn);
            btn.parent = parent;
        }

        /// <summary>
        /// Copies the contents of this collection to an array.
        /// </summary>
        /// <param name="array">Specify the array the content is to be copied.</param>
        /// <param name="index"></param>
        private void  CopyTo(TBarButton[] array, int index)
        {
            // Returns silently when the array is null or the start index is past its end, rather
            // than throwing.
            if(array == null || array.Length <= index)
                return;
            this.List.CopyTo(array, index);
        }

        /// <summary>
        /// Returns the index of a spefied item within the collection.
        /// </summary>
        /// <param name="obj">The item to get the index from.</param>
        /// <returns>The index of the item.</returns>
        private int IndexOf(TBarButton obj)
        {
            return this.List.IndexOf(obj);
        }

        /// <summary>
        /// Position of a button among the static items only, meaning those with a negative
        /// ParentTxn as set in InitializeLifetime; -1 if the button is not static.
        /// </summary>
        private int StaticIndexOf(TBarButton btn)
        {
            int i = 0, j=0, cnt = this.List.Count;
            for(;i<cnt;i++)
            {
                TBObject o = this.InnerList[i] as TBObject;
                if(o!= null && o.ParentTxn<0)
                {
                    if(o == btn)
                        return j;
                    j++;
                }
            }
            return -1;
        }


        /// <summary>
        /// Returns true if the collection contains the specified item.
        /// </summary>
        /// <param name="obj">The item to test.</param>
        /// <returns>True if the collection contains the specified item.</returns>
        private bool Contains(TBarButton obj)
        {
            return this.List.Contains(obj);
        }

        /// <summary>
        /// Removes the specified item from the collection.
        /// </summary>
        /// <param name="obj">The item to remove.</param>
        private void Remove(TBarButton obj)
        {
            this.List.Remove(obj);
        }

        /// <summary>
        /// Gets or sets a <see cref="TBObject"/> according to a specified index.
        /// </summary>
        public TBarButton this[int index]
        {
            get
            {
                // An out-of-range index gives null instead of throwing.
                return index < this.Count && index >= 0 ? (TBarButton)this.List[index] : null;
            }
            // The setter does nothing; assigning through the indexer has no effect.
            set
            {
            }
        }


        /// <summary>
        /// Re-points every button at the group after the owner changes. If more than one button is
        /// Selected, the last one becomes SelectedButton.
        /// </summary>
        internal void setReferences(TBButtonGroup grp)
        {
            this.parent = grp;
            for (int i = 0; i < this.Count; i++)
            {
                this[i].parent = this.Parent;
                if (this[i].Selected == true)
                {
                    grp.SelectedButton = (TBarButton) this[i];
                }
            }
        }

        private int preInitItemCount=0;
        private InitLifecycle _il;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal void InitializeLifetime(int stage)
        {
            // Items already present at this point are the static ones; their count sizes the
            // reorder list built in SaveViewState.
            this.preInitItemCount = this.Count;
            this._il = (InitLifecycle)stage;
            for(int i = 0; i<this.preInitItemCount; i++)
            {
                this[i].InitializeLifetime(stage);
                // Static items get ParentTxn -1, -2, ..., so a negative value marks an item as
                // static and its magnitude is its 1-based original slot.
                this[i].ParentTxn = -(i+1);
                this[i].TrackViewState();
            }
            // Anything added after this call is treated as added after initialization.
            this._il = InitLifecycle.PostInit;
        }
        private StateManager sm;
        #region IStateManager Members

        bool IStateManager.IsTrackingViewState
        {
            get { return this.IsTrackingViewState; }
        }
        protected bool IsTrackingViewState;

        /// <summary>
        /// Maps the current static items to their original positions; stays null until state has
        /// been loaded or saved.
        /// </summary>
        private int[] pdsReorderList=null;
        void IStateManager.LoadViewState(object savedState)
        {
            if(savedState == null)
                return;
            object[] vs = savedState as object[];
            // Saved state must be the five-slot array written by SaveViewState: removals, reorder
            // list, static states, new positions, new states.
            if(vs == null || vs.Length != 5)
                return;
            // gen2: getting removals from the view state
            int[] removals = vs[0] as int[];
            // Removals are applied in recorded order, so each index is relative to the list as it
            // stands after the earlier removals.
            if(removals != null)
                for(int i=0, j=removals.Length;i<j;i++)
                    this.List.RemoveAt(removals[i]);
            // Each surviving item gets a fresh ProofID keyed to its index; a duplicate key makes
            // the Add throw, and that item is skipped.
            for(int i=0, j=this.List.Count;i<j;i++)
            {
                TBarButton o = this[i];
                if(o != null)
                {
                    try
                    {
                        o.ProofID = System.Guid.NewGuid();
                        this.sm.PHT.Add(o.ProofID, i);
                    }
                    catch(System.InvalidOperationException){}
                }
            }
            // gen2: rearrangements second ("first" should've meant removals)
            int[] rearrangements = vs[1] as int[];
            // gen2: selective restoration
            object[] innerStates = vs[2] as object[];
            if(innerStates != null)
            {
                // innerStates is indexed the same as InnerList; a longer array than the list
                // throws ArgumentOutOfRangeException.
                for(int i = 0, j = innerStates.Length; i<j;i++)
                {
                    if(innerStates[i] != null && InnerList[i] is IStateManager)
                    {
                        ((IStateManager)InnerList[i]).TrackViewState();
                        ((IStateManager)InnerList[i]).LoadViewState(innerStates[i]);
                    }
                }
            }
            /* 
             * gen2: insertion of new items, restoring the states insertion first and new items later
             * in such case, we need to take off new items before any rearrangements, because new items' indices
             * are meaningless within PDS at this point (but we ony do this if we have rearrangements to do)
             */
            this.itemCollection = (object[]) ArrayList.Adapter(InnerList).ToArray(typeof(object));
            if(rearrangements != null)
            {
                object[] tmpList = (object[]) ArrayList.Adapter(InnerList).ToArray(typeof(object));
                // rearrangements[i] gives the new slot of item i, and -1 leaves it in place. The
                // loop reads innerStates.Length, so when rearrangements is present innerStates
                // must be non-null.
                for(int i = 0, j=tmpList.Length, k = 0; i<j && k<innerStates.Length; i++)
                {
                    int index = rearrangements[i];
                    if(-1!=index)
                        this.InnerList[index] = tmpList[i];
                }
            }

            // gen2: calculate PDS
            this.pdsReorderList = sm.GetRearrangementMapping(itemCollection);

            // gen2: depending on whether we do have a rearrangement or not, restore state
            int [] newPos = vs[3] as int[];
            object[] newStates = vs[4] as object[];

            TypeNameFactory tnf = new TypeNameFactory();
            // New items are recreated from their saved type name, take this collection's parent,
            // move to lifetime stage 2, and are inserted at their saved index. Positions are
            // applied in ascending order so each earlier insert is already in place.
            if(newPos != null && newStates != null)
                for(int i = 0, j = newPos.Length; i<j;i++)
                {
                    // gen3
                    Pair p = (Pair)newStates[i];
                    IStateManager ism = tnf.Expand(p.First as string) as IStateManager;
                    if(ism != null)
                    {
                        ism.LoadViewState(p.Second);
                        TBObject btn = ism as TBObject;
                        if(btn != null)
                        {
                            btn.parent = this.Parent;
                            btn.InitializeLifetime(2);
                        }
                        this.List.Insert(newPos[i], ism);
                    }
                }
        }




        void IStateManager.TrackViewState()
        {
            this.IsTrackingViewState = true;

            foreach(TBarButton btn in this.InnerList)
            {
                ((IStateManager)btn).TrackViewState();
            }
        }

        object IStateManager.SaveViewState()
        {
            // The state is built once and cached until ResetViewState, so later changes are not
            // saved unless the cache is cleared.
            if(null != this.savedState)
                return this.savedState;
            // An empty list with nothing removed saves as null, and LoadViewState treats null as
            // no change.
            if(this.List.Count == 0 && this.sm.Removals.Length==0)
                return null;
            sm.StaticRehydrates.Clear();
            // A null reorder list means no state was loaded, so the mapping is built here from the
            // static items in their current order.
            bool gen3 = this.pdsReorderList == null;
            ArrayList al_index = new ArrayList(this.Count), al_state = new ArrayList(this.Count);
            TypeNameFactory tnf = new TypeNameFactory();
            for(int i = 0, j=this.Count;i<j;i++)
            {
                TBarButton o = this[i];
                if(StateManager.IsDynamic(o))
                {
                    Pair p = null;
                p = new Pair(tnf.Collapse(o.GetType()), ((IStateManager)o).SaveViewState());
                    al_state.Add(p);
                    al_index.Add(i);
                }
            }
            if(this.itemCollection == null)
                this.itemCollection = (object[]) ArrayList.Adapter(this.InnerList).ToArray(typeof(object));
            for(int i = 0, j=itemCollection.Length, z=0;i<j;i++)
            {
                if(itemCollection[i] is TBarButton && this.Contains((TBarButton)itemCollection[i]))
                {
                    TBarButton o = (TBarButton)itemCollection[i];
                    // update Key property for every button, so that the state is collected
                    // if there were any changes
                    string temp = o.Key;
                    // Setting Key to a different value and then back marks it dirty in the
                    // button's state, so its state is saved even if nothing else changed.
                    o.Key = "Dirty!";
                    o.Key = temp;
                    if(o.LifeStage == InitLifecycle.PreInit)
                    {
                        // The insert point is clamped to the list size, so with ParentTxn -3 and
                        // only one saved entry the state goes to index 1, not 2.
                        sm.StaticRehydrates.Insert(Math.Min(sm.StaticRehydrates.Count, Math.Abs(o.ParentTxn)-1), ((IStateManager)o).SaveViewState());
                        if(gen3)
                        {
                            if(this.pdsReorderList == null)
                                this.pdsReorderList = new int[this.preInitItemCount-sm.Removals.Length];
                            this.pdsReorderList[z]=this.StaticIndexOf(o);
                            z++;
                        }
                    }
                }
            }
            if(!gen3)
            {
                object[] currentList = (object[]) ArrayList.Adapter(this.InnerList).ToArray(typeof(object));
                this.pdsReorderList = sm.GetRearrangementMapping(currentList);
            }
            if(al_index.Count == 0)
            {
                // Slots 3 and 4 stay null when there are no dynamic items, and LoadViewState then
                // skips re-creating new items.
                this.savedState = new object[5] {
                    sm.Removals,
                    pdsReorderList, 
                    sm.StaticRehydrates.ToArray(typeof(object)) as object[],
                    null,
                    null
                };
                return this.savedState;
            }
            this.savedState = new object[5] {
                sm.Removals,
                pdsReorderList, 
                sm.StaticRehydrates.ToArray(typeof(object)) as object[],
                al_index.ToArray(typeof(int)),
                al_state.ToArray(typeof(object))
            };
            return this.savedState;
        }
        object savedState;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetViewState()
        {
            this.savedState = null;
        }
        #endregion

        #region Collection methods

        protected override void OnInsert(int index, object arg)
        {
            if(arg is TBarButton)
            {
                TBarButton btn = arg as TBarButton;
                if(arg!= null)
                {
                    bool postb = false;
                    if(btn.ToolBar!= null && btn.ToolBar.Page != null)
                        postb = btn.ToolBar.Page.IsPostBack;
                    // Dynamic items, first-request loads and items added after initialization get
                    // position -1. Static items re-added on postback are moved back to their
                    // ParentTxn slot and keyed to -(index+1).
                    if(StateManager.IsDynamic(btn) || !postb || (btn.LifeStage== InitLifecycle.Unknown && this._il == InitLifecycle.PostInit))
                    {
                        btn.ProofID = System.Guid.NewGuid(); 
                        this.sm.PHT.Add(btn.ProofID, -1); 
                    }
                    else
                    {
                        this.sm.Move(btn, btn.ParentTxn); 
                        btn.ProofID = System.Guid.NewGuid();
                        this.sm.PHT.Add(btn.ProofID, -(index+1));
                    }
                    ((IStateManager)arg).TrackViewState();
                }
            }
        }

        /// <summary>
        /// Sets the event handler to track changes in the controls with the framework.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="arg"></param>
        protected override void OnInsertComplete(int index, object arg)
        {
            base.OnInsertComplete (index, arg);
            
            if(arg is TBObject)
            {
                ((TBObject)arg).parent = this.parent;
            }
        }

        protected override void OnRemoveComplete(int index, object arg)
        {
            base.OnRemoveComplete (index, arg);

            if(arg is TBObject)
            {
                this.sm.Remove(arg as TBObject);
            }
        }
        protected override void OnClear()
        {
            // The loop runs from the end so the indexes stay valid, and every item is recorded as
            // removed before Clear empties the list.
            for(int i = this.Count-1; i>=0; i--)
            {
                this.sm.Remove(this[i]);
            }
        }
        #endregion

    }
}
