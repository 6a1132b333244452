using System;
using System.Globalization;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// A web object that a collection can find by its key.
	/// </summary>
	public abstract class KeyedWebObjectBase : WebObjectBase
	{
		private const string KeyId = "Key";

		protected KeyedWebObjectBase()
		{
		}

		protected KeyedWebObjectBase(bool trackViewState) : base(trackViewState)
		{
		}

		protected KeyedWebObjectBase(string key, bool trackViewState) : base(trackViewState)
		{
			this.Key = key;
		}

		public virtual string Key
		{
			get { return GetValue(KeyId, (string)null); }
			set { SetValue(KeyId, value); }
		}
	}

	/// <summary>
	/// A collection of keyed web objects; an item is found by its key in any letter case.
	/// </summary>
	public abstract class KeyedWebObjectsCollectionBase : WebObjectsCollectionBase
	{
		protected KeyedWebObjectsCollectionBase()
		{
		}

		protected KeyedWebObjectsCollectionBase(object owner) : base(owner)
		{
		}

		public virtual WebObjectBase GetItem(string key)
		{
			int index = IndexOf(key);
			return index < 0 ? null : GetItem(index);
		}

		public virtual int IndexOf(string key)
		{
			for (int i = 0; i < Count; i++)
			{
				KeyedWebObjectBase item = GetItem(i) as KeyedWebObjectBase;
				if (item != null && string.Compare(item.Key, key, true, CultureInfo.CurrentCulture) == 0)
					return i;
			}
			return -1;
		}

		public bool Exists(string key)
		{
			return IndexOf(key) >= 0;
		}
	}

	/// <summary>
	/// Enumerates a keyed collection.
	/// </summary>
	public class KeyedWebObjectsEnumeratorBase : WebObjectsEnumeratorBase
	{
		public KeyedWebObjectsEnumeratorBase(KeyedWebObjectsCollectionBase objects) : base(objects)
		{
		}

		public object Current
		{
			get { return ((System.Collections.IEnumerator)this).Current; }
		}
	}
}
