using System;
using System.Collections;
using System.ComponentModel;


namespace Infragistics.WebUI.Shared
{
    /// <summary>
    /// Abstract collection that contains a collection of generic objects that can be
    /// accessed with an array like syntax.
    /// </summary>
    public abstract class SparseCollectionBase: ICollection
    {
        #region SparseCollectionArray private class

        /// <summary>
        /// SparseCollectionArray class that extends SparseArray and overrides the SetOwnerData
        /// and GetOwnerData methods.
        /// </summary>
        private class SparseCollectionArray : SparseArray
        {
            /// <summary>
            /// Back reference so the array's owner data calls land in this collection's own table
            /// rather than in SparseArray storage.
            /// </summary>
            private SparseCollectionBase sparseCollection;

            /// <summary>
            /// The true passed to the base constructor is a SparseArray option whose meaning is set
            /// by that class; every collection built here uses it.
            /// </summary>
            internal SparseCollectionArray( SparseCollectionBase sparseCollection ) : base( true )
            {
                this.sparseCollection = sparseCollection;
            }

            /// <summary>
            /// Owner data lives in the collection's hashtable keyed by item, so the same item keeps
            /// one entry no matter where it moves in the array.
            /// </summary>
            protected override object GetOwnerData( object item )
            {
                return sparseCollection.GetOwnerData( item );
            }

			protected override void SetOwnerData( object item, object ownerData )
			{
				sparseCollection.SetOwnerData( item, ownerData );
			}
		}

		#endregion

        #region CODE THAT IS ALL COMMON TO ALL SPARSE COLLECTIONS
        private SparseCollectionArray sparseArray;

        /// <summary>
        /// Initializes an instance of SparseCollectBase class.
        /// </summary>
        protected SparseCollectionBase()
        {
            // Passing this before the constructor ends is fine because the wrapper only stores the
            // reference and calls back later.
            sparseArray = new SparseCollectionArray( this );
        }
        
        /// <summary>
        /// Returns the item at the specified index.
        /// </summary>
        /// <param name="index">Index of the item to be retrieved.</param>
        /// <returns>Returns the item at the specified index.</returns>
        public virtual object GetItem( int index )
        {
            return this.SparseArray[index];
        }
        
        /// <summary>
        /// Returns the object that can be used to synchronize
        /// access to the collection.
        /// </summary>
        public virtual object SyncRoot
        {
            get { return this.SparseArray.SyncRoot; }
        }


        /// <summary>
        /// Returns true if access to the collection is synchronized 
        /// (thread-safe).
        /// </summary>
        public virtual bool IsSynchronized
        {
            get { return this.SparseArray.IsSynchronized; }
        }


        /// <summary>
        /// Returns the number of items in the collection.
        /// </summary>
        public virtual int Count
        {
            get { return this.SparseArray.Count; }
        }


		/// <summary>
		/// All items in collection. Not used at the design time or to load from 
		/// designer generated code.
		/// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual object[] All
		{
			// Returns a fresh copy; changing the returned array does not change the collection.
			get
			{
				// CreateArray sizes the array from Count, so a derived override must return
				// exactly Count slots or CopyTo below will fail or leave gaps.
				object[] items = CreateArray( );
                this.SparseArray.CopyTo( items, 0 );
				return items;
			}
			set 
			{ 
                // The setter replaces all contents, so it is refused outright on a read-only
                // collection.
                if ( IsReadOnly )
                    throw new NotSupportedException();
                
                // Clear comes before OnCleared so the owner data table is dropped only after every
                // item is gone, and before AddRange so new items start with no stale owner data.
                this.SparseArray.Clear();
                this.OnCleared();

                // Unlike InternalAdd, this path does no null check on the array or its elements; a
                // null array is handed to AddRange as is.
                this.SparseArray.AddRange( value );
			}
		}


		/// <summary>
		/// Copies items to array.
		/// </summary>
		/// <param name="array">Array to copy the items into.</param>
		/// <param name="index">Index in the <paramref name="array"/> to start copying to.</param>
		public virtual void CopyTo( Array array, int index )
		{
			this.SparseArray.CopyTo( array, index );
		}


        /// <summary>
        /// Returns true if the collection contains the specified object.
        /// </summary>
        /// <param name="obj">Object to check.</param>
        /// <returns>Returns true if the collection contains the specified object.</returns>
        public bool Contains( object obj )
        {
            // Depends on IndexOf returning a negative value when the item is absent.
            return this.IndexOf( obj ) >= 0;
        }
        
        
        /// <summary>
        /// Returns the index of the specified object in the collection or -1
        /// if it is not found.
        /// </summary>
        /// <param name="obj">Object to check for index in the collection.</param>
        /// <returns>Returns the index of the specified object in the collection or -1
        /// if it is not found.</returns>
        public virtual int IndexOf( object obj )
        {
            return this.SparseArray.IndexOf( obj );
        }


		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.SparseArray.GetEnumerator( );
		}


        /// <summary>
        /// This is overridden by derived classes to provide a typed array that
        /// represents this collection. The base SparseCollection class returns Object[].
        /// </summary>
        /// <returns>An array of objects that represent this collection.</returns>
        protected virtual object[] CreateArray()
        {
			// Count is read here, so the array matches the collection size at the moment All is
			// read.
			return new object[this.Count];
        }

        /// <summary>
        /// Adds an object to the end of the internal List.
        /// </summary>
        /// <param name="obj">Object to be added.</param>
        /// <returns>The position into which the new element was inserted.</returns>
        protected int InternalAdd( object obj )
        {
			// Null items are refused because the owner data table uses items as hashtable keys,
			// and Hashtable rejects a null key.
			if ( null == obj )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_16") );
            return this.SparseArray.Add( obj );
        }

        /// <summary>
        /// Inserts an item at the specified index into the collection.
        /// </summary>
        /// <param name="index">Index at which to add the object.</param>
        /// <param name="obj">Object to add to the collection.</param>
        protected void InternalInsert(int index, object obj)
        {
			if ( null == obj )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_16") );

            this.SparseArray.Insert(index, obj);
        }
        
        /// <summary>
        /// Removes all entries in the underlying list and clears the owner data
        /// of all items.
        /// </summary>
        protected void InternalClear()
        {
            // Same order as the All setter: empty the array first, then drop the owner data table.
            this.SparseArray.Clear();
            this.OnCleared();
        }

        /// <summary>
        /// Removes the specified object from the collection and removes its owner data.
        /// </summary>
        /// <param name="item">Object to remove from the collection.</param>
        protected void InternalRemove( object item )
        {
            // Owner data is dropped even if the item was not in the array; OnItemRemoved checks
            // the table key, not the array.
            this.SparseArray.Remove( item );
            this.OnItemRemoved( item );
        }


        /// <summary>
        /// Removes the item at the specified index and removes its owner data.
        /// </summary>
        /// <param name="index">Index at which to remove the item.</param>
        protected void InternalRemove( int index )
        {
            // The item is read before RemoveAt, because after removal the index points at a
            // different item or is out of range.
            object item = this.SparseArray[ index ];
            this.SparseArray.RemoveAt( index );
            this.OnItemRemoved( item );
        }


		/// <summary>
		/// Adds items from the supplied collection into the internal sparse array.
		/// </summary>
		/// <param name="collection">Source collection to add items from.</param>
		protected void InternalAddRange( ICollection collection )
		{
			// Goes straight to the array with no null checks and no owner data change, unlike
			// InternalAdd and InternalInsert.
			this.SparseArray.AddRange( collection );
		}


        /// <summary>
        /// Synchronized internal list for the collection.
        /// </summary>
        private SparseArray SparseArray
        {
            get
            {
                return this.sparseArray;
            }
        }

        //ownerDataTable created on demand to capture what owners are using
        //each item. This allows us to notify the item that its owner is
        //no longer using it if somebody reuses the item in the collection.
        private Hashtable ownerDataTable;
        /// <summary>
        /// Returns the ownerDataTable, creating it if it is null.
        /// </summary>
        private Hashtable OwnerDataTable
        {
            // Created lazily so a collection that never stores owner data never allocates a table.
            get
            {
                //need to use our own because we don't know which owner is
                //currently notifying us of the property changed so we need to keep
                //track of each one and what item they have in the collection.
                if ( this.ownerDataTable == null )
                    this.ownerDataTable = new Hashtable();

                return this.ownerDataTable;
            }
        }

        /// <summary>
        /// Returns the owner data associated with the specified item within this
        /// collection.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>the owner data for the item.</returns>
        internal object GetOwnerData( object item )
        {
            // Reading through the property creates the table even when only a lookup is asked; a
            // missing item gives null.
            return this.OwnerDataTable[item];
        }


        /// <summary>
        /// Sets the owner data for the item to the specified value.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="ownerData">the data.</param>
        internal void SetOwnerData( object item, object ownerData )
        {
            // Setting null stores a null value under the key; it does not remove the entry.
            this.OwnerDataTable[item] = ownerData;
        }


        /// <summary>
        /// Called when an item is removed from this collection. Used as a notification
        /// to remove the item from the owner data table.
        /// </summary>
        /// <param name="item">The item remvoed.</param>
        private void OnItemRemoved( object item )
        {
            // The field is read directly so removing an item never creates a table that was never
            // needed.
            if ( this.ownerDataTable != null )
            {
                // The ContainsKey check is a guard; Hashtable.Remove already ignores missing keys.
                if ( this.ownerDataTable.ContainsKey( item ) )
                    this.ownerDataTable.Remove( item );
            }
        }


        /// <summary>
        /// Called when the collection is cleared. Used as a notification
        /// to clear the owner data table.
        /// </summary>
        private void OnCleared()
        {
            // Dropping the reference lets the table be collected; the OwnerDataTable getter builds
            // a new one on next use.
            if ( this.ownerDataTable != null )
            {
                this.ownerDataTable.Clear();

                // set the ownerDataTable field so it's recreated
                // the next time we need it
                this.ownerDataTable = null;
            }
        }

        #endregion

        #region SPECIAL PROPERTY AND OVERRIDE REQUIREMENTS

        /// <summary>
        /// Returns true if the collection can be modified.
        /// </summary>
        public abstract bool IsReadOnly { get; }
        #endregion
    }
}
