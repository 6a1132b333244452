/*
 * Holds an ordered list of keyed objects and finds them by key, ignoring case under the current
 * culture. IndexOf(string) scans the list from the front. Exists, GetItem(string) and
 * ValidateKeyDoesNotExist all build on that scan. The protected Internal helpers change the list
 * and notify each item, so an item's primary-collection link follows what is added and removed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	public abstract class KeyedObjectCollectionBase : System.Collections.CollectionBase
	{
		#region Members
		
		private object owner;

		#endregion

		/// <summary>
		/// Indicates whether the collection is read-only.
		/// </summary>
		public abstract bool IsReadOnly
		{
			get;
		}
		
		#region Constructor/Destructor

		public KeyedObjectCollectionBase() : base()
		{
		}

		#endregion

		#region Behavioral
	
		public object Owner
		{
			get
			{
				return owner;
			}
		}
		internal void SetOwner(object owner)
		{
			this.owner = owner;
		}

		public virtual IKeyedObject GetItem(int index)
		{
			return (IKeyedObject)this.List[index];
		}

        /// <summary>
        /// Returns -1 if the key is not found.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public virtual int IndexOf(string key)
        {
			// Null or empty keys never match, so -1 comes back without a scan.
			if (key == null || key.Length < 1)
				return -1;

            for (int i = 0; i < this.List.Count; i++)
            {
				// "Save" matches "SAVE" here. When keys repeat, the earliest entry wins.
				// GetItem(i) casts each entry to IKeyedObject, so every entry must implement it.
				if (0 == string.Compare(this.GetItem(i).Key, key, true, System.Globalization.CultureInfo.CurrentCulture))
				{
					return i;
				}
            }
			return -1;
        }

		protected virtual IKeyedObject GetItem(string key)
        {
			int index = IndexOf(key);
            if (index < 0)
            {
				// A missing key throws ArgumentException instead of returning a default.
				throw new ArgumentException(SR.GetString(SR.GetString("LE_V2_Exception_0")), SR.GetString("LE_V2_Exception_1"));
            }

            return (IKeyedObject)this.List[index];
        }

		public bool Exists(string key)
        {
			return IndexOf(key) >= 0;
        }

		public void ValidateKeyDoesNotExist(string key)
		{
			ValidateKeyDoesNotExist(key, null);
		}

        public void ValidateKeyDoesNotExist(string key, IKeyedObject ignoreObject)
			{
			int index = this.IndexOf(key);
			if (index < 0)
				return;

			// A match on the object itself passes, which lets an item revalidate its own key. With
			// duplicate keys, only the first match's position is compared.
			if (ignoreObject != null && index == IndexOf(ignoreObject))
				return;

			throw new ArgumentException(SR.GetString(SR.GetString("LE_V2_Exception_1")), SR.GetString("LE_V2_Exception_1"));
        }
		
		// must be hidden to the IDE.
		[Browsable(false),
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public object[] All
		{
			get
			{
				// The IKeyedObject array is sized to Count and is read as object[] through array
				// covariance.
				object[] localArray = (object[])this.CreateArray();
				if (this.Count > 0)
					this.List.CopyTo(localArray, 0);

				return localArray;
			}
			set
			{
				if (this.IsReadOnly)
					throw new NotSupportedException();

				// List.Clear does not notify the old items, so their primary-collection links are
				// left as they were. New items are then added one by one through InternalAdd.
				this.List.Clear();	

				if (value != null && value.Length > 0)
					foreach(IKeyedObject component in value)
						this.InternalAdd(component);
			}
		}

		protected object[] CreateArray()
		{
			return new IKeyedObject[this.Count];
		}

		public void CopyTo( IKeyedObject[] array, int index )
		{
			this.List.CopyTo(array, index);
		}

		public bool Contains(IKeyedObject value)
		{
			return this.List.Contains(value);
		}
		
		public int IndexOf( IKeyedObject value )
		{
			return this.List.IndexOf(value);
		}

		protected int InternalAdd( IKeyedObject obj )
		{
			if (null == obj)
				throw new ArgumentNullException(SR.GetString(SR.GetString("LE_V2_Exception_2")));
			// The item is added first. PrimaryCollection is then forced to this collection,
			// overriding any earlier link, before OnAddedToCollection runs. The item must derive
			// from KeyedObjectBase for that cast to succeed.
			int index = this.List.Add(obj);
			((KeyedObjectBase)obj).PrimaryCollection = this;
			obj.OnAddedToCollection(this);
			return index;
		}

		protected void InternalInsert(int index, IKeyedObject value)
		{
			this.List.Insert(index, value);
			((KeyedObjectBase)value).PrimaryCollection = this;
			value.OnAddedToCollection(this);
		}

		protected void InternalClear()
		{
			// Every item is notified before the list empties, so any link that points to this
			// collection is cleared.
			for ( int i = 0; i < Count; i++ )
			{
				IKeyedObject obj = (IKeyedObject)GetItem( i );
				obj.OnRemovedFromCollection( this );
			}

			List.Clear();
		}

		protected void InternalRemove(IKeyedObject value)
		{
			// The item is notified first, then taken out of the list.
			value.OnRemovedFromCollection( this );

			this.List.Remove(value);
		}

		protected void InternalRemoveAt(int index)
		{
			GetItem( index ).OnRemovedFromCollection( this );

			this.List.RemoveAt(index);
		}
		#endregion
	}
}
