using System;
using System.Collections;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// An object that an <see cref="ObjectCollection"/> holds.
	/// </summary>
	public interface ICollectionObject
	{
		string GetObjectType();
		void OnAddedToCollection(ObjectCollection owner);
		void OnRemovedFromCollection(ObjectCollection owner);
		void SetDirty();
		int Index { get; }
	}

	/// <summary>
	/// A collection of framework objects whose items keep their view state and client state
	/// with the collection's.
	/// </summary>
	public class ObjectCollection : IList, IStateManager
	{
		private ArrayList _list = new ArrayList();
		private bool _tracking;
		private ControlMain _controlMain;

		public ObjectCollection()
		{
		}

		/// <summary>
		/// The control that owns this collection, if any.
		/// </summary>
		public ControlMain ControlMain
		{
			get { return _controlMain; }
			set { _controlMain = value; }
		}

		protected ArrayList InnerList
		{
			get { return _list; }
		}

		protected IList List
		{
			get { return this; }
		}

		public int Count
		{
			get { return _list.Count; }
		}

		/// <summary>
		/// Creates an item of the type that the view state names.
		/// </summary>
		protected internal virtual ICollectionObject CreateCollectionObject(string objectType)
		{
			return null;
		}

		protected int InternalAdd(ICollectionObject item)
		{
			int index = _list.Add(item);
			item.OnAddedToCollection(this);
			return index;
		}

		protected void InternalInsert(int index, ICollectionObject item)
		{
			_list.Insert(index, item);
			item.OnAddedToCollection(this);
		}

		public int IndexOf(ICollectionObject item)
		{
			return _list.IndexOf(item);
		}

		public void RemoveAt(int index)
		{
			ICollectionObject item = (ICollectionObject)_list[index];
			_list.RemoveAt(index);
			item.OnRemovedFromCollection(this);
		}

		public void Remove(ICollectionObject item)
		{
			int index = _list.IndexOf(item);
			if (index >= 0)
				this.RemoveAt(index);
		}

		/// <summary>
		/// Marks every item dirty, so that the whole collection is saved in view state.
		/// </summary>
		public void SetDirty()
		{
			foreach (ICollectionObject item in _list)
				item.SetDirty();
		}

		/// <summary>
		/// Writes the changes made to the collection since the last save; the items' view state
		/// holds them all here.
		/// </summary>
		public void WriteTrackingJournal()
		{
		}

		public void Clear()
		{
			while (_list.Count > 0)
				this.RemoveAt(_list.Count - 1);
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		internal virtual object[] GetClientState()
		{
			object[] items = new object[_list.Count];
			for (int i = 0; i < items.Length; i++)
			{
				ObjectBase item = _list[i] as ObjectBase;
				items[i] = item == null ? null : item.GetClientState();
			}
			return items;
		}

		#region IList

		int IList.Add(object value)
		{
			return this.InternalAdd((ICollectionObject)value);
		}

		bool IList.Contains(object value)
		{
			return _list.Contains(value);
		}

		int IList.IndexOf(object value)
		{
			return _list.IndexOf(value);
		}

		void IList.Insert(int index, object value)
		{
			this.InternalInsert(index, (ICollectionObject)value);
		}

		void IList.Remove(object value)
		{
			int index = _list.IndexOf(value);
			if (index >= 0)
				this.RemoveAt(index);
		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		bool IList.IsReadOnly
		{
			get { return false; }
		}

		object IList.this[int index]
		{
			get { return _list[index]; }
			set { _list[index] = value; }
		}

		void ICollection.CopyTo(Array array, int index)
		{
			_list.CopyTo(array, index);
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}

		#endregion IList

		#region IStateManager

		bool IStateManager.IsTrackingViewState
		{
			get { return _tracking; }
		}

		void IStateManager.TrackViewState()
		{
			_tracking = true;
			foreach (object item in _list)
			{
				IStateManager manager = item as IStateManager;
				if (manager != null)
					manager.TrackViewState();
			}
		}

		/// <summary>
		/// Saves each item as its type and its own view state, so that the items are made again on load.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			if (_list.Count == 0)
				return null;
			object[] state = new object[_list.Count];
			for (int i = 0; i < state.Length; i++)
			{
				ICollectionObject item = (ICollectionObject)_list[i];
				IStateManager manager = item as IStateManager;
				item.SetDirty();
				state[i] = new Pair(item.GetObjectType(), manager == null ? null : manager.SaveViewState());
			}
			return state;
		}

		void IStateManager.LoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			if (state == null)
				return;
			for (int i = 0; i < state.Length; i++)
			{
				Pair pair = (Pair)state[i];
				ICollectionObject item = i < _list.Count ? (ICollectionObject)_list[i] : null;
				if (item == null)
				{
					item = this.CreateCollectionObject((string)pair.First);
					if (item == null)
						continue;
					this.InternalAdd(item);
				}
				IStateManager manager = item as IStateManager;
				if (manager != null)
					manager.LoadViewState(pair.Second);
			}
		}

		#endregion IStateManager
	}
}
