using System;
using TrackEventArgs = System.EventArgs;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Arguments to be used in the server event raised before filtering is applied.
	/// </summary>
	public class FilteringEventArgs : TrackEventArgs
	{
		#region Member Variables
		/// <summary>
		/// This is the reference passed to the constructor, with no copy made. Handlers therefore
		/// see the filters that are about to be applied.
		/// </summary>
		private ColumnFilters _columnFilters;
		/// <summary>
		/// Starts as false, so filtering proceeds unless a handler sets Cancel to true.
		/// </summary>
		private Boolean _cancel;
		#endregion // Member Variables

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="columnFilters"></param>
		public FilteringEventArgs( ColumnFilters columnFilters)
		{
			_columnFilters = columnFilters;
		}
		#endregion // Constructor

		#region Properties
		#region Public Properties

		/// <summary>
		/// Returns the columns filters for the Grid.
		/// </summary>
		public ColumnFilters ColumnFilters
		{
			get
			{
				return _columnFilters;
			}
		}

		/// <summary>
		/// Gets and sets the value which indicates whether the operation should be canceled.
		/// </summary>
		public Boolean Cancel
		{
			get
			{
				return _cancel;
			}
			set
			{
				_cancel = value;
			}
		}
		#endregion // Properties

		#endregion
	}

	/// <summary>
	/// Raised after filtering has been applied, so unlike FilteringEventArgs it carries no Cancel
	/// flag.
	/// </summary>
	public class FilteredEventArgs : TrackEventArgs
	{
		#region Member Variables
		private ColumnFilters _columnFilters;
		#endregion // Member Variables

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="columnFilters"></param>
		public FilteredEventArgs(ColumnFilters columnFilters)
		{
			// Keeps the reference it is given. This is the filter set that has just been applied.
			_columnFilters = columnFilters;
		}
		#endregion // Constructor

		#region Properties
		#region Public Properties

		/// <summary>
		/// Returns the column filters for the Grid.
		/// </summary>
		public ColumnFilters ColumnFilters
		{
			get
			{
				return _columnFilters;
			}
		}
		#endregion // Properties
		#endregion
	}
}
