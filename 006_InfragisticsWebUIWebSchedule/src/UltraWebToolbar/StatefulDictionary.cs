/*
 * A dictionary that holds entries in a plain Hashtable until Track is called and in an ASP.NET
 * StateBag afterwards, so values set before view-state tracking begins can still be saved as
 * dirty. Every IDictionary and ICollection member routes to whichever store is current, chosen by
 * whether the StateBag exists. Track copies the pending entries into a new StateBag, marks each
 * one dirty, starts tracking and discards the Hashtable. Flush later clears the dirty marks once.
 * Instances come only from Create and are reached through IStatefulDictionary.
 */
namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing.Design;
    using System.Resources;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design.WebControls;
    using System.Web.UI.WebControls;
    using System.Windows.Forms;

    internal class StatefulDictionary : IStatefulDictionary, IDictionary, ICollection, IEnumerable
    {
        private bool flushed;
        private Hashtable _preCollectionState;
        private StateBag _viewState;

        /// <summary>
        /// Starts untracked: a null _viewState is exactly what makes IsTracking false.
        /// </summary>
        private StatefulDictionary()
        {
            this._preCollectionState = new Hashtable(0x10);
            this._viewState = null;
        }

        bool IDictionary.Contains(object key)
        {
            IDictionary dictionary;
            if (((IStatefulDictionary)this).IsTracking)
            {
                dictionary = this._viewState;
            }
            else
            {
                dictionary = this._preCollectionState;
            }
            return dictionary.Contains(key);
        }

        void IDictionary.Clear()
        {
            IDictionary dictionary;
            if (((IStatefulDictionary)this).IsTracking)
            {
                dictionary = this._viewState;
            }
            else
            {
                dictionary = this._preCollectionState;
            }
            dictionary.Clear();
        }

        void IDictionary.Add(object key, object itsValue)
        {
            IDictionary dictionary;
            if (((IStatefulDictionary)this).IsTracking)
            {
                dictionary = this._viewState;
            }
            else
            {
                dictionary = this._preCollectionState;
            }
            dictionary.Add(key, itsValue);
        }

        void IDictionary.Remove(object key)
        {
            IDictionary dictionary;
            if (((IStatefulDictionary)this).IsTracking)
            {
                dictionary = this._viewState;
            }
            else
            {
                dictionary = this._preCollectionState;
            }
            dictionary.Remove(key);
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return this.Dictionary.GetEnumerator();
        }

        /// <summary>
        /// Throws StateNotTrackingException until Track has run, because no StateBag exists before
        /// then.
        /// </summary>
        StateBag IStatefulDictionary.GetStateBag()
        {
            if (this._viewState == null)
            {
                throw new StateNotTrackingException();
            }
            return this._viewState;
        }

        /// <summary>
        /// Before tracking, key presence stands for dirtiness. Marking a key dirty adds it with a
        /// null value if it is absent. Marking it clean removes the key together with any value it
        /// held. Marking an existing key dirty again leaves it as is. After tracking, the StateBag
        /// records the flag itself.
        /// </summary>
        void IStatefulDictionary.SetItemDirty(string key, bool isDirty)
        {
            if (((IStatefulDictionary)this).IsTracking)
            {
                this._viewState.SetItemDirty(key, isDirty);
            }
            else if (this._preCollectionState.ContainsKey(key))
            {
                if (!isDirty)
                {
                    this._preCollectionState.Remove(key);
                }
            }
            else if (isDirty)
            {
                this._preCollectionState.Add(key, null);
            }
        }

        internal static IStatefulDictionary Create()
        {
            return new StatefulDictionary();
        }

        void ICollection.CopyTo(Array array, int index)
        {
            this.Dictionary.CopyTo(array, index);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)this.Dictionary).GetEnumerator();
        }

        /// <summary>
        /// Runs only once. StateBag keys are strings, so each key is converted with ToString and
        /// its value is read back by that string, which means pending keys are expected to be
        /// strings. Setting values while the bag is untracked would not mark them dirty, so each
        /// one is marked explicitly. That way all of them are saved by the next SaveViewState.
        /// Nulling the Hashtable afterwards leaves the StateBag as the only store.
        /// </summary>
        void IStatefulDictionary.Track()
        {
            if (!((IStatefulDictionary)this).IsTracking)
            {
                this._viewState = new StateBag();
                foreach (object key in this._preCollectionState.Keys)
                {
                    string str = key.ToString();
                    this._viewState[str] = this._preCollectionState[str];
                    this._viewState.SetItemDirty(str, true);
                }
                ((IStateManager)this._viewState).TrackViewState();
                this._preCollectionState.Clear();
                this._preCollectionState = null;
            }
        }

        /// <summary>
        /// Acts only after Track and only on the first call. A call before tracking, or any later
        /// call, does nothing, even if items were marked dirty since.
        /// </summary>
        void IStatefulDictionary.Flush()
        {
            if (((IStatefulDictionary)this).IsTracking && !this.flushed)
            {
                this.flushed = true;
                foreach (string str in this._viewState.Keys)
                {
                    this._viewState.SetItemDirty(str, false);
                }
            }
        }

        bool IDictionary.IsFixedSize
        {
            get
            {
                return this.Dictionary.IsFixedSize;
            }
        }

        /// <summary>
        /// Selects the current store for the members that delegate through it; the explicit
        /// IDictionary members repeat the same choice inline.
        /// </summary>
        private IDictionary Dictionary
        {
            get
            {
                IDictionary dictionary;
                if (!((IStatefulDictionary)this).IsTracking)
                {
                    dictionary = this._preCollectionState;
                }
                else
                {
                    dictionary = this._viewState;
                }
                return dictionary;
            }
        }

        bool IDictionary.IsReadOnly
        {
            get
            {
                return this.Dictionary.IsReadOnly;
            }
        }

        bool ICollection.IsSynchronized
        {
            get
            {
                return this.Dictionary.IsSynchronized;
            }
        }

        /// <summary>
        /// Before Track, any object key works. After Track, the StateBag's dictionary indexer casts
        /// the key to string, so non-string keys fail.
        /// </summary>
        public object this[object key]
        {
            get
            {
                return this.Dictionary[key];
            }
            set
            {
                this.Dictionary[key] = value;
            }
        }

        ICollection IDictionary.Keys
        {
            get
            {
                return this.Dictionary.Keys;
            }
        }

        object ICollection.SyncRoot
        {
            get
            {
                return this.Dictionary.SyncRoot;
            }
        }

        int ICollection.Count
        {
            get
            {
                return this.Dictionary.Count;
            }
        }

        ICollection IDictionary.Values
        {
            get
            {
                return this.Dictionary.Values;
            }
        }

        bool IStatefulDictionary.IsTracking
        {
            get
            {
                return (this._viewState != null);
            }
        }
    }
}
