using System;


using Infragistics.Shared;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Defines behavior special to ISplitterPanes.
	/// </summary>
	public class SplitterPaneCollection : LayoutPaneCollection
	{
		#region Constructor

		#region SplitterPaneCollection

		/// <summary>
		/// Initializes a new instance of the SplitterPaneCollection class.
		/// </summary>
		public SplitterPaneCollection()
		{
		}

		#endregion //SplitterPaneCollection

		#endregion //Constructor		

		#region Properties

		#region Public

		#region Overide/New

		#region WebControl
		internal WebSplitter WebSplitter
		{
			get
			{
				// Returns null when the owning control is not a WebSplitter.
				return base.ControlMain as WebSplitter;
			}
		}
		#endregion //WebControl

		#region Item[]
		/// <summary>
		/// Gets or sets the <see cref="SplitterPane"/> at a specified zero-based position.
		/// </summary>
		/// <remarks>
		/// <p>The index is 0-based based on the position in the LayoutPaneCollection.</p>
		/// </remarks>
		public new SplitterPane this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if a non-SplitterPane entry was placed in
				// the collection through the base type.
				return (SplitterPane)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
		#endregion //Item[]


		#endregion //Overide/New

		#endregion //Public

		#endregion //Properties
		
		#region Methods
		
		#region Public

		#region Add

		#region Add()
		/// <summary>
		///  Adds a new object of SplitterPane class to the collection.
		/// </summary>
		/// <returns>The new added pane object.</returns>
		public SplitterPane Add()
		{
			// Relies on CreateLayoutPane returning a SplitterPane; any other type makes this cast
			// throw.
			SplitterPane pane = (SplitterPane)this.CreateLayoutPane();
			// Goes through the typed Add so that every addition follows the same InternalAdd path.
			Add( pane );
			return pane;
		}
		#endregion //Add()

		#region Add( SplitterPane pane )
		/// <summary>
		/// Adds given SplitterPane object to the layout pane collection.
		/// </summary>
		/// <param name="pane">SplitterPane object to add to the collection.</param>
		public void Add( SplitterPane pane )
		{
			this.InternalAdd( pane );
		}
		#endregion // Add( SplitterPane pane )

		#endregion //Add

		#region Insert( int index, SplitterPane pane )
		/// <summary>
		/// Inserts given SplitterPane at a given index to the layout pane collection.
		/// </summary>
		/// <param name="index">The zero-based index to insert a pane to.</param>
		/// <param name="pane">The SplitterPane add to the pane collection.</param>
		public void Insert( int index, SplitterPane pane )
		{
			this.InternalInsert( index, pane );
		}
		#endregion // Insert( int index, SplitterPane pane )

		#region Remove( SplitterPane pane )
		/// <summary>
		/// Removes given SplitterPane from the layout pane collection.
		/// </summary>
		/// <param name="pane">The SplitterPane to remove from the pane collection.</param>
		public void Remove( SplitterPane pane )
		{
			// The cast selects the base overload that takes a LayoutPane.
			base.Remove( ( LayoutPane )pane );
		}
		#endregion // Remove( SplitterPane pane )

		#region IndexOf( SplitterPane pane )
		/// <summary>
		/// Returns the index of the specified SplitterPane within this collection.
		/// </summary>
		/// <param name="pane">The SplitterPane to compare.</param>
		/// <returns>
		/// The index of the SplitterPane within the collection.
		///	Returns (-1) if SplitterPane not found within the collection
		/// </returns>
		public int IndexOf( SplitterPane pane )
		{
			// Returns -1 when the pane is absent, including when pane is null.
			return base.IndexOf( ( LayoutPane )pane );
		}
		#endregion //IndexOf( SplitterPane pane )

		#region Contains( SplitterPane pane )
		/// <summary>
		/// Determines whether the specified SplitterPane exists within the collection.
		/// </summary>
		/// <param name="pane">The SplitterPane to compare</param>
		/// <returns>
		/// Returns true if found else returns false.
		/// </returns>
		public bool Contains( SplitterPane pane )
		{
			return base.Contains( ( LayoutPane )pane );
		}
		#endregion // Contains( SplitterPane pane )

		#endregion //Public

		#endregion //Methods
	}
}
