using System.Collections;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// A collection of DataBindings.
	/// </summary>
	public class DataBindingCollection : CollectionBase
	{
		/// <summary>
		/// Initializes a new instance of DataBindingCollection.
		/// </summary>
		public DataBindingCollection()
		{
		}

		/// <summary>
		/// Initializes a new instance of DataBindingCollection with the given initial capacity.
		/// </summary>
		/// <param name="capacity">The number of elements the collection can initially hold.</param>
		public DataBindingCollection( int capacity ) : base( capacity )
		{
		}

		/// <summary>
		/// Adds a DataBinding to the collection.
		/// </summary>
		/// <param name="binding">The DataBinding instance to add.</param>
		public virtual void Add( DataBinding binding )
		{
			// Null and duplicate bindings are both accepted, since there are no checks.
			this.InnerList.Add( binding );
		}

		/// <summary>
		/// Removes a DataBinding from the collection.
		/// </summary>
		/// <param name="binding">The DataBinding to remove.</param>
		public virtual void Remove( DataBinding binding )
		{
			this.InnerList.Remove( binding );
		}

		/// <summary>
		/// Gets or sets the DataBinding at the given index.
		/// </summary>
		public DataBinding this[ int index ]
		{
			get { return (DataBinding)this.InnerList[ index ]; }
			set { this.InnerList[ index ] = value; }
		}

		/// <summary>
		/// Gets or sets the DataBinding whose KeyField matches the given key.
		/// </summary>
		public DataBinding this[ string key ]
		{
			get
			{
				// The search is linear and returns the first match whose KeyField equals the key,
				// using ordinal string equality. When no binding matches, it returns null.
				foreach( DataBinding binding in this.InnerList )
				{
					if( binding.KeyField == key )
						return binding;
				}
				return null;
			}
			set
			{
				// Every binding whose KeyField matches is replaced, not only the first. When none
				// matches, the setter silently does nothing and adds nothing.
				for( int i = 0; i < this.Count; i++ )
				{
					if( this[ i ].KeyField == key )
						this[ i ] = value;
				}
			}
		}
	}
}
