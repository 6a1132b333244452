using System;
using System.Collections;
using System.Collections.Generic;

using Infragistics.Web.UI.GridControls;


namespace Infragistics.Web.UI.GridControls
{
	#region EditingEventArgs

	/// <summary>
	/// Defines the base class of all editing event arguments
	/// </summary>
	public class EditingEventArgs : EventArgs
	{
		#region Member Variables

        /// <summary>
        /// Null for add operations, since the row has no ID yet.
        /// </summary>
        private IDPair _rowID;
		private bool _cancel;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public EditingEventArgs (IDPair rowID)
		{
			this._rowID = rowID;
		}
		#endregion //Constructor

		#region Properties

		#region Public Properties

		#region RowID

		/// <summary>
		/// Identifies the row being edited. May be null (for AddRow).
		/// </summary>
		public IDPair RowID
		{
			get
			{
				return this._rowID;
			}
		}
		#endregion //RowID

		#region Cancel

		/// <summary>
		/// Indicates if the action should be cancelled.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The grid will immediately stop processing when it catches a ReportException or operation is cancelled, 
		/// execute the OnEditorError() method of the <see cref="IEditingBehavior"/> and continue going up the stack.
		/// </p>
		/// </remarks>
		public bool Cancel
		{
			get
			{
				return this._cancel;
			}
			set
			{
				// The doubled semicolon is an empty statement and has no effect.
				this._cancel = value; ;
			}
		}
		#endregion //Cancel

		#endregion //Public Properties
        
		#endregion //Properties

	}
	#endregion //EditingEventArgs

	#region EditedEventArgs

	/// <summary>
	/// Defines the base class of all edited event arguments
	/// </summary>
	public class EditedEventArgs : EventArgs
	{
		#region Member Variables

        private IDPair _rowID;
		private Exception _exception;
		/// <summary>
		/// Starts false, so by default the grid stops processing when an exception was raised.
		/// </summary>
		private bool _exceptionHandled = false;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public EditedEventArgs (IDPair rowID, Exception exception)
		{
			this._rowID = rowID;
			// Null when the edit finished without an exception.
			this._exception = exception;
		}
		#endregion //Constructor

		#region Properties

		#region Public Properties

		#region RowID

		/// <summary>
		/// Identifies the row being edited. May be null (for AddRow).
		/// </summary>
		public IDPair RowID
		{
			get
			{
				return this._rowID;
			}
		}
		#endregion //RowID

		#region Exception

		/// <summary>
		/// Indicated any exception which occurred during the editing process.
		/// </summary>
		/// <remarks>
		/// <p class="note">
        /// <b>Note:</b> In change the value of Exception Handled to 'True', we must be sure the data and the client have been restarted.
		/// </p>
		/// <p class="body">
		/// The grid will immediately stop processing when it catches a ReportException or operation is cancelled, 
		/// execute the OnEditorError() method of the <see cref="IEditingBehavior"/> and continue going up the stack.
		/// </p>
		/// </remarks>
		public Exception Exception
		{
			get
			{
				return this._exception;
			}
		}
		#endregion //Exception

		#region ExceptionHandled

		/// <summary>
		/// If false the grid will immediately stop processing when it catches a ReportException or operation was 
		/// cancelled (that is, it will not raise the event). 
		/// </summary>
		/// <remarks>
		/// <p class="note">
        /// <b>Note:</b> In change the value of Exception Handled to 'True', we must be sure the data and the client have been restarted.
		/// </p>
		/// <p class="body">
		/// If true, the grid will execute the OnEditorError() method of the <see cref="IEditingBehavior"/> and continue going 
		/// up the stack. If the grid's PerformOperation() method was the first to catch the exception, 
		/// it will flag the grid's OperationStatus as Cancelled or Incomplete, depending on the type of exception.
		/// </p>
		/// </remarks>
		public bool ExceptionHandled
		{
			get
			{
				return this._exceptionHandled;
			}
			set
			{
				this._exceptionHandled = value;
			}
		}
		#endregion //ExceptionHandled

		#endregion //Public Properties
        
		#endregion //Properties

	}
	#endregion //EditedEventArgs

	#region RowUpdatingEventArgs

	/// <summary>
	/// Event argument for the RowUpdating event.
	/// </summary>
	public class RowUpdatingEventArgs : EditingEventArgs
	{
		#region Member Variables

		private GridRecord _row;
        private Hashtable _values;
        private Hashtable _oldValues;

        private Dictionary<string, object> _unboundVals;
        private Dictionary<string, object> _oldUnboundVals;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public RowUpdatingEventArgs (GridRecord row, Hashtable values, Hashtable oldValues)
			: base(row.IDPair)
		{
			this._row = row;
			this._values = values;
            this._oldValues = oldValues;
            // Starts with empty unbound dictionaries so handlers never receive null from this
            // overload.
            this._unboundVals = new Dictionary<string, object>();
            this._oldUnboundVals = new Dictionary<string, object>();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public RowUpdatingEventArgs (GridRecord row, Hashtable values, Hashtable oldValues, Dictionary<string, object> unboundValues, Dictionary<string, object> oldUnboundValues)
			: base(row.IDPair)
		{
			this._row = row;
			this._values = values;
            this._oldValues = oldValues;
            // These are stored as passed, so they may be null if the caller passes null.
            this._unboundVals = unboundValues;
            this._oldUnboundVals = oldUnboundValues;
		}
		#endregion //Constructor

		#region Properties

		#region Public Properties

		#region Row

		/// <summary>
		/// The <see cref="GridRecord"/> that is being updated.
		/// </summary>
		public GridRecord Row
		{
			get
			{
				return this._row;
			}
		}
		#endregion //Row

		#region Values

		/// <summary>
		/// <p class="body">A Hashtable of new values for the Row. This will match the hastable of cell values in the row, but will not contain entries for cells in read-only columns.</p>
		/// </summary>
		public Hashtable Values
		{
			get
			{
				return this._values;
			}
		}
		#endregion //Values

		#region OldValues

		/// <summary>
		/// <p class="body">A Hashtable of old values for the Row. This will match the hastable of cell values in the row, but will not contain entries for cells in read-only columns.</p>
		/// </summary>
		public Hashtable OldValues
		{
			get
			{
				return this._oldValues;
			}
        }
        #endregion //OldValues

        #region UnboundValues

        /// <summary>
        /// Returns the Row's unbound values.
        /// </summary>
        public Dictionary<string, object> UnboundValues
        {
            get 
            {
                return this._unboundVals;
            }
        }
        #endregion //UnboundValues

        #region OldUnboundValues

		/// <summary>
		/// Returns the Row's old unbound values.
		/// </summary>
		public Dictionary<string, object> OldUnboundValues
		{
			get
			{
				return this._oldUnboundVals;
			}
		}
		#endregion //OldUnboundValues

		#endregion //Public Properties
        
		#endregion //Properties
	}
	#endregion //RowUpdatingEventArgs

	#region RowUpdatedEventArgs

	/// <summary>
	/// Event argument for the RowUpdated event.
	/// </summary>
    public class RowUpdatedEventArgs : EditedEventArgs
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public RowUpdatedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception)
        {
		}
		#endregion //Constructor
	}
	#endregion //RowUpdatedEventArgs

	#region RowDeletingEventArgs

	/// <summary>
	/// Event argument for the RowDeleting event. 
	/// </summary>
	public class RowDeletingEventArgs : EventArgs
	{
		#region Member Variables

		private GridRecord _row;
		/// <summary>
		/// Not derived from EditingEventArgs, so it carries its own Cancel flag and holds the row
		/// rather than a row ID.
		/// </summary>
		private bool _cancel = false;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public RowDeletingEventArgs (GridRecord row)
		{
			this._row = row;
		}
		#endregion //Constructor

		#region Properties

		#region Public Properties

		#region Row

		/// <summary>
		/// Returns the row being deleted
		/// </summary>
		public GridRecord Row
		{
			get
			{
				return this._row;
			}
		}
		#endregion Row

		#region Cancel

		/// <summary>
		/// Indicates if the action should be cancelled. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// By default, value set to True force "Cancelled" to true and doesn't remove row. Otherwise "Cancelled" set to False and remove row.
		/// </p>
		/// </remarks>
		public bool Cancel
		{
			get
			{
				return this._cancel;
			}
			set
			{
				this._cancel = value;
			}
		}
		#endregion Cancel

		#endregion //Public Properties
        
		#endregion //Properties
	}
	#endregion //RowDeletingEventArgs

	#region RowDeletedEventArgs

	/// <summary>
	/// Event argument for the RowDeleted event. 
	/// </summary>
    public class RowDeletedEventArgs : EditedEventArgs
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public RowDeletedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception)
        {
		}
		#endregion //Constructor
	}
	#endregion //RowDeletedEventArgs

	#region RowAddingEventArgs

	/// <summary>
	/// Event argument for the RowAdding event.
	/// </summary>
	public class RowAddingEventArgs : EditingEventArgs
	{
		#region Member Variables

		private Hashtable _values;
        private Dictionary<string, object> _unboundVals;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public RowAddingEventArgs (Hashtable values) 
			: base (null)
		{
			this._values = values;
            // Gives an empty unbound dictionary by default. The two-argument overload replaces it
            // afterwards, possibly with null.
            this._unboundVals = new Dictionary<string, object>();
		}

        /// <summary>
        /// Constructor
        /// </summary>
        public RowAddingEventArgs(Hashtable values, Dictionary<string, object> unboundValues) : this(values)
        {
            this._unboundVals = unboundValues;
        }
        #endregion //Constructor

        #region Properties

        #region Public Properties

        #region Values

        /// <summary>
		/// A Hashtable of new values for the row which will be added.
		/// </summary>
		public Hashtable Values
		{
			get
			{
				return this._values;
			}
		}
        #endregion //Values

        #region UnboundValues

        /// <summary>
        /// Returns the Row's unbound values.
        /// </summary>
        public Dictionary<string, object> UnboundValues
        {
            get 
            {
                return this._unboundVals;
            }
        }
        #endregion //UnboundValues

        #endregion //Public Properties
        
		#endregion //Properties
    }
	#endregion //RowAddingEventArgs

	#region RowAddedEventArgs

	/// <summary>
	/// Event argument for the RowAdded event.
	/// </summary>
    public class RowAddedEventArgs : EditedEventArgs
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public RowAddedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception)
        {
		}
		#endregion //Constructor
	}
	#endregion //RowAddedEventArgs
}
