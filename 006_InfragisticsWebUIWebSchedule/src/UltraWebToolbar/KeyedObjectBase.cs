/*
 * Gives an object a string key and a link to one primary collection. The link is set by the first
 * collection the object is added to, and it is cleared only when the object is removed from that
 * same collection.
 */
using System;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	public abstract class KeyedObjectBase : IKeyedObject
	{
		#region Members

		// Fields
		private string key;

		// Relations
		private KeyedObjectCollectionBase primaryCollection;
  
		#endregion

		#region Constructor/Destructor

		public KeyedObjectBase() : base()
		{
		}

		public KeyedObjectBase(string key)
		{
			this.key = key;
		}

		#endregion

		#region Behavioral

		public virtual string Key
		{
			get
			{
				return key;
			}
			set
			{
				// Assigns only when the value differs, comparing case-sensitively. Setting null
				// over null or "a" over "a" leaves the field alone, while "A" over "a" replaces
				// it.
				if (Key == null && value != null || Key != null && !Key.Equals(value))
				{
					key = value;
				}
			}
		}
		public virtual void ResetKey()
		{
			// Goes through the virtual Key setter, so an override of Key also sees the reset.
			Key = null;
		}
		#endregion

		#region Non-Public

		internal KeyedObjectCollectionBase PrimaryCollection
		{
            get { return this.primaryCollection; }
            set { this.primaryCollection = value; }
        }

		protected virtual void OnRemovedFromCollection (KeyedObjectCollectionBase primaryCollection)
        {
            // Removal from any other collection leaves the link in place.
            if (this.primaryCollection == primaryCollection)
            {
                this.primaryCollection = null;
            }
        }

		protected virtual void OnAddedToCollection(KeyedObjectCollectionBase primaryCollection)
        {
            // The first collection wins, so a later add elsewhere keeps the existing link.
            if (this.primaryCollection == null)
                this.primaryCollection = primaryCollection;
        }

        void IKeyedObject.OnAddedToCollection(KeyedObjectCollectionBase primaryCollection)
        {
            this.OnAddedToCollection(primaryCollection);
        }

        void IKeyedObject.OnRemovedFromCollection(KeyedObjectCollectionBase primaryCollection)
        {
            this.OnRemovedFromCollection(primaryCollection);
        }
        #endregion
	}
}
