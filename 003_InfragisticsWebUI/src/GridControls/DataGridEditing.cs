using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI;
using System.Drawing.Design;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
    /// Object which describes the client-side events for the 
    /// <see cref="Infragistics.Web.UI.GridControls.EditingBehavior"/> class.
	/// </summary>
	public class EditingClientEvents : BehaviorClientEventsBase
	{   
		#region Members
		/// <summary>
		/// These ids are the property slots that GetProperty and SetProperty use. They must follow
		/// the order of _namesLocal added by the constructor, running 3 through 12.
		/// </summary>
		private const int RowUpdatingID = 3;
		private const int RowUpdatedID = 4;
		private const int RowsDeletingID = 5;
		private const int RowDeletedID = 6;
		private const int RowAddingID = 7;
		private const int RowAddedID = 8;
		private const int CellValueChangingID = 9;
		private const int CellValueChangedID = 10;
        private const int BatchUpdateUndoingID = 11;
        private const int BatchUpdateUndoneID = 12;

		/// <summary>
		/// The order must line up with the id constants above: RowUpdating is id 3,
		/// BatchUpdateUndone is id 12.
		/// </summary>
		private static string[] _namesLocal = new string[] { 
			"RowUpdating", 
            "RowUpdated", 
			"RowsDeleting",
			"RowsDeleted",
            "RowAdding",
			"RowAdded",
			"CellValueChanging",
			"CellValueChanged",
            "BatchUpdateUndoing",
            "BatchUpdateUndone"
        };
		/// <summary>
		/// Must equal the length of _namesLocal, which is 10.
		/// </summary>
		private const int NumberOfPropertiesLocal = 10;
		
		/// <summary>
		/// Number of local and inherited state properties.
		/// </summary>
		protected const int NumberOfProperties = NumberOfPropertiesLocal + BehaviorClientEventsBase.NumberOfProperties;
		#endregion //Members
		
		#region Constructor
		/// <summary>
		/// Constructs a <see cref="Infragistics.Web.UI.GridControls.EditingClientEvents"/> object.
		/// </summary>
		/// <param name="owner">WebDataGrid object</param>
		/// <param name="trackViewState">True if should track viewstate.</param>
		public EditingClientEvents(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState)
		{
			// Registers the event names so each property slot has its client event name.
			this.AddNames(_namesLocal);

            
		}
		#endregion //Constructor

		#region Properties

		/// <summary>
		/// Null when the owner is not a WebDataGrid.
		/// </summary>
		internal WebDataGrid Grid
		{
			get
			{
				return this.Owner as WebDataGrid;
			}
			set
			{
				this.Owner = value;
			}
		}

        /// <summary>
        /// Null when there is no owner. Otherwise it returns the grid behavior that implements
        /// IEditingBehavior.
        /// </summary>
        private IEditingBehavior Editing
		{
			get
			{
				if ( this.Owner == null )
					return null;

				return ((WebDataGrid)this.Owner).Behaviors.GetBehaviorByInterface<IEditingBehavior>();
			}
		}
		/// <summary>
		/// Gets or sets the name of the client-side function to call when the row is updating.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelUpdateRowEventArgs" })]
		[LocalizedDescription("LD_CV_RowUpdating")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string RowUpdating
		{
			get
			{
				// The literal 3 is RowUpdatingID. The getters and setters below use literals 4
				// through 10 that match the constants in the same way.
				return GetProperty((int)3);
			}
			set
			{
				SetProperty(3, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the client-side function to call when the row has been updated.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowUpdatedEventArgs" })]
		[LocalizedDescription("LD_CV_RowUpdated")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string RowUpdated
		{
			get
			{
				return GetProperty((int)4);
			}
			set
			{
				SetProperty(4, value);
			}
		}


		/// <summary>
		/// Gets or sets the name of the client-side function to call when the rows are being deleted.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelRowsDeletingEventArgs" })]
		[LocalizedDescription("LD_CV_RowsDeleting")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string RowsDeleting
		{
			get
			{
				return GetProperty((int)5);
			}
			set
			{
				SetProperty(5, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the client-side function to call when the rows have been deleted.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowsDeletedEventArgs" })]
		[LocalizedDescription("LD_CV_RowDeleted")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string RowDeleted
		{
			get
			{
				return GetProperty((int)6);
			}
			set
			{
				SetProperty(6, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the client-side function to call when the row is being added.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelAddRowEventArgs" })]
		[LocalizedDescription("LD_CV_RowAdding")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string RowAdding
		{
			get
			{
				return GetProperty((int)7);
			}
			set
			{
				SetProperty(7, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the client-side function to call when the row has been added.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowAddedEventArgs" })]
		[LocalizedDescription("LD_CV_RowAdded")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string RowAdded
		{
			get
			{
				return GetProperty((int)8);
			}
			set
			{
				SetProperty(8, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the client-side function to call when the cell value is changing.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelCellValueChangeEventArgs" })]
		[LocalizedDescription("LD_CV_CellValueChanging")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string CellValueChanging
		{
			get
			{
				return GetProperty((int)9);
			}
			set
			{
				SetProperty(9, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the client-side function to call when the cell value has been changed.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CellValueChangedEventArgs" })]
		[LocalizedDescription("LD_CV_CellValueChanged")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string CellValueChanged
		{
			get
			{
				return GetProperty((int)10);
			}
			set
			{
				SetProperty(10, value);
			}
		}

        /// <summary>
        /// Gets or sets the name of the client-side function to call when a batch update is being undone.
        /// </summary>
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoingEventArgsEventArgs" })]
        [LocalizedDescription("LD_CV_BatchUpdateUndoing")]
        [System.ComponentModel.DefaultValue("")]
        [NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string BatchUpdateUndoing
        {
            get
            {
                // Uses the named constant, which keeps the slot tied to the position of
                // "BatchUpdateUndoing" in _namesLocal.
                return GetProperty((int)BatchUpdateUndoingID);
            }
            set
            {
                SetProperty(BatchUpdateUndoingID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the client-side function to call when a batch update is undone.
        /// </summary>
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoneEventArgs" })]
        [LocalizedDescription("LD_CV_BatchUpdateUndone")]
        [System.ComponentModel.DefaultValue("")]
        [NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string BatchUpdateUndone
        {
            get
            {
                return GetProperty((int)BatchUpdateUndoneID);
            }
            set
            {
                SetProperty(BatchUpdateUndoneID, value);
            }
        }
		#endregion //Properties

		#region Methods

		#region Protected
		
		/// <summary>
		/// A map of delegate to AutoPostBackFlag(s).
		/// </summary>
		/// <param name="indexOfClientEventName">Index of handler</param>
		/// <returns>AutoPostBackFlag</returns>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// The three "before" events (RowUpdating, RowsDeleting, RowAdding) post back on their
			// own only when batch updating is off. With AJAX enabled the postback is asynchronous,
			// otherwise it is a full postback. When batch updating is on, or for any other event,
			// the decision falls through to the base class. This lets batch edits pile up on the
			// client until something else submits them.
			if ( indexOfClientEventName == RowUpdatingID )
				if( this.Editing.BatchUpdating == false )
					return
                        this.Grid.EnableAjax ?
						AutoPostBackFlag.Async :
						AutoPostBackFlag.On ;

			// Same rule as RowUpdating: an immediate postback only outside batch mode, async when
			// EnableAjax is true.
			if ( indexOfClientEventName == RowsDeletingID )
				if( this.Editing.BatchUpdating == false )
					return
						this.Grid.EnableAjax ?
						AutoPostBackFlag.Async :
						AutoPostBackFlag.On ;

			// Same rule again for added rows. Keep these three branches in step if the batch check
			// changes.
			if ( indexOfClientEventName == RowAddingID )
				if( this.Editing.BatchUpdating == false )
					return
						this.Grid.EnableAjax ?
						AutoPostBackFlag.Async :
						AutoPostBackFlag.On ;

			// Every other event, including the "after" events and the batch undo events, uses the
			// inherited postback rule.
			return base.PostBackAction( indexOfClientEventName );
		}

		#endregion //Protected

		#endregion //Methods
	}

    /// <summary>
    /// Base class of a specific group of EventArgs used with grid editing.
    /// </summary>
    public class EditingEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the id given at construction, which stays null for an added row.
        /// </summary>
        private IDPair _rowID;
        private bool _cancel;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rowID"> id of the data row</param>
        public EditingEventArgs( IDPair rowID )
        {
            // Not copied, so the args share the caller's IDPair.
            this._rowID = rowID;
        }
        /// <summary>
        /// Id of the data row
        /// </summary>
        /// <remarks>The IDPair is used only with grid with end user editing enabled.</remarks>
        public IDPair RowID
        {
            get
            {
                return this._rowID;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the event should be cancelled.
        /// </summary>
        public bool Cancel
        {
            set
            {
                this._cancel = value;
            }
            get
            {
                return this._cancel;
            }
        }
    }

    /// <summary>
    /// Base class of a specific group of EventArgs used with grid editing.
    /// </summary>
    public class EditedEventArgs : EventArgs
    {
        private IDPair _rowID;
        private Exception _exception;
        private bool _exceptionHandled;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rowID">id of the data row</param>
        /// <param name="exception">exception thrown </param>
        public EditedEventArgs( IDPair rowID, Exception exception)
        {
            // The exception is null when the data source operation succeeded.
            this._rowID = rowID;
            this._exception = exception;
        }
        /// <summary>
        /// Id of the data row
        /// </summary>
        /// <remarks>The IDPair is used only with grid with end user editing enabled.</remarks>
        public IDPair RowID
        {
            get
            {
                return this._rowID;
            }
        }
        /// <summary>
        /// Returns the exception thrown while updating the data into the data source.
        /// </summary>
        public Exception Exception
        {
            get
            {
                return this._exception;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="Exception"/> in the 
        /// update operation data source has been handled.
        /// </summary>
        public bool ExceptionHandled
        {
            // Handlers set this to mark the exception as dealt with. It starts false.
            set
            {
                this._exceptionHandled = value;
            }
            get
            {
                return this._exceptionHandled;
            }
        }
    }

	/// <summary>
	/// RowUpdating event arguments.
	/// </summary>
    public class RowUpdatingEventArgs : EditingEventArgs
    {
		private GridRecord _row;
		private Hashtable _values, _oldValues;
		private Dictionary<string, object> _unboundVals;
		private Dictionary<string, object> _oldUnboundVals;

        /// <summary>
        ///makes the instance of this class and sets up the properties with the provided data
        /// </summary>
        /// <param name="row">the data row</param>
        /// <param name="values">the new values</param>
		/// <param name="oldValues">the original values</param>
        public RowUpdatingEventArgs(GridRecord row, Hashtable values, Hashtable oldValues)
            : base(row.IDPair)
        {
			this._row = row;
            this._values = values;
            this._oldValues = oldValues;
			// The short constructor supplies empty dictionaries, so handlers never see null
			// unbound values from it.
			this._unboundVals = new Dictionary<string, object>();
			this._oldUnboundVals = new Dictionary<string, object>();
        }
   
        /// <summary>
        ///makes the instance of this class and sets up the properties with the provided data
        /// </summary>
        /// <param name="row">the data row</param>
        /// <param name="values">the new values</param>
        /// <param name="oldValues">the original values</param>
		/// <param name="unboundValues">values of unbound columns</param>
		/// <param name="oldUnboundValues">original values of unbound columns</param>
		public RowUpdatingEventArgs(GridRecord row, Hashtable values, Hashtable oldValues, Dictionary<string, object> unboundValues, Dictionary<string, object> oldUnboundValues)
			: base(row.IDPair)
		{
			this._row = row;
			this._values = values;
			this._oldValues = oldValues;
			// The long constructor stores whatever it is given, null included.
			this._unboundVals = unboundValues;
			this._oldUnboundVals = oldUnboundValues;
		}

        /// <summary>
        /// Gets the data row.
        /// </summary>
        public GridRecord Row
        {
            get
            {
                return this._row;
            }
        }
		/// <summary>
		/// New values.
		/// </summary>
		public Hashtable Values
		{
			get
			{
				return this._values;
			}
		}
		/// <summary>
		/// Original values of the row.
		/// </summary>
		public Hashtable OldValues
		{
			get
			{
				return this._oldValues;
			}
		}

		/// <summary>
		/// A collection of key/value pairs that specify the new values for the unbound columns in the updated row.
		/// </summary>
		public Dictionary<string, object> UnboundValues
		{
			get
			{
				return this._unboundVals;
			}
		}

		/// <summary>
		/// A collection of key/value pairs that specify the old values of the unbound columns in the row being updated from.
		/// </summary>
		public Dictionary<string, object> OldUnboundValues
		{
			get
			{
				return this._oldUnboundVals;
			}
		}
	}

	/// <summary>
	/// RowUpdated event arguments.
	/// </summary>
    public class RowUpdatedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="rowID">row ID</param>
        /// <param name="exception">thrown exception</param>
        public RowUpdatedEventArgs(IDPair rowID, Exception exception)
            :
            base(rowID, exception)
        {
        }
    }

	/// <summary>
	/// RowsDeleting event arguments.
	/// </summary>
    public class RowDeletingEventArgs : EventArgs
    {
        private GridRecord _row;
        private bool _cancel;
        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="row">data row</param>
        public RowDeletingEventArgs( GridRecord row )
        {
			this._row = row;
        }

        /// <summary>
        /// Gets the data row being deleted.
        /// </summary>
		public GridRecord Row
        {
            get
            {
				return this._row;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the event should be cancelled.
        /// </summary>
        public bool Cancel
        {
            set
            {
                this._cancel = value;
            }
            get
            {
                return this._cancel;
            }
        }
    }

	/// <summary>
	/// RowDeleted event arguments.
	/// </summary>
    public class RowDeletedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="rowID">row ID updated</param>
        /// <param name="exception">thrown exception</param>
        public RowDeletedEventArgs( IDPair rowID, Exception exception)
            :
            base(rowID, exception)
        {
        }
    }

	/// <summary>
	/// RowAdding-event arguments
	/// </summary>
    public class RowAddingEventArgs : EditingEventArgs
    {
		private Hashtable _values;
		private Dictionary<string, object> _unboundVals;

		/// <summary>
        /// client-side event arguments for RowAdding event
        /// </summary>
        /// <param name="values">the added row values</param>
        public RowAddingEventArgs(Hashtable values) : base(null)
		{
			this._values = values;
			// An empty dictionary, so UnboundValues is never null from this constructor.
			this._unboundVals = new Dictionary<string, object>();
		}

		/// <summary>
		/// client-side event arguments for RowAdding event
		/// </summary>
		/// <param name="values">the added row values</param>
		/// <param name="unboundValues">values of the unbound columns</param>
		public RowAddingEventArgs(Hashtable values, Dictionary<string, object> unboundValues)
			: base(null)
		{
			this._values = values;
			// Stored as passed, so this may be null.
			this._unboundVals = unboundValues;
		}

        /// <summary>
        /// Gets the new values of a data row.
        /// </summary>
        public Hashtable Values
        {
            get
            {
				return this._values;
            }
        }

		/// <summary>
		/// Specifies new values for the unbound columns in the added row. The key is the column’s key/name.
		/// </summary>
		public Dictionary<string, object> UnboundValues
		{
			get
			{
				return this._unboundVals;
			}
		}
    }

	/// <summary>
	/// RowAdded event arguments.
	/// </summary>
    public class RowAddedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="rowID">row ID added</param>
        /// <param name="exception">thrown exception</param>
        public RowAddedEventArgs(IDPair rowID, Exception exception)
            :
            base(rowID, exception)
        {
        }
    }

    /// <summary>
    /// Object defining the binding between a control and cell's
    /// value in the row being edited (RowEditTemplate). It is used when an owning
    /// (RowEditTemplate) template is rendered by the Framework.
    /// </summary>
    public class RowEditingClientBinding : ObjectBase, ICollectionObject
    {
        private RowEditingClientBindingCollection _parentCollection;

        #region Public
        /// <summary>
        /// Gets/sets the name of the column that will be
        /// the source of the value for the control.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WDG_B_ERT_P_ColumnKey")]
        public String ColumnKey
        {
            get
            {
                // Slot 0. The slots 0 to 3 used by these four properties are the ones counted by
                // PropCount.
                return this.GetValue<string>(0, string.Empty);
            }
            set
            {
                SetValue(0, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the control that will be
        /// used in reading or writing the underlying column value.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_B_ERT_P_ControlID")]
        public String ControlID
        {
            get
            {
                return this.GetValue<string>(1, string.Empty);
            }
            set
            {
                SetValue(1, value);
            }
        }

        /// <summary>
        /// Gets/sets an expression for getting a value from the control set by the <see cref="ControlID"/> property.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_B_ERT_P_GetValueJavaScript")]
        [DefaultValue("")]
        public String GetValueJavaScript
        {
            get
            {
                return this.GetValue<string>(2, string.Empty);
            }
            set
            {
                SetValue(2, value);
            }
        }

        /// <summary>
        /// Gets/sets an expression for setting the control's (set by the <see cref="ControlID"/> property) value.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_B_ERT_P_SetValueJavaScript")]
        public String SetValueJavaScript
        {
            get
            {
                return this.GetValue<string>(3, string.Empty);
            }
            set
            {
                SetValue(3, value);
            }
        }
        #endregion //Public

        #region Protected
        /// <summary>
        /// Gets the number of serializable properties that this object is tracking.
        /// </summary>
        protected override int PropCount
        {
            get
            {
                // Must match the number of slots used above (0 to 3).
                return 4;
            }
        }

        /// <summary>
        /// Depending on the context of the call this can return the complete path of the object.
        /// </summary>
        protected internal override string FullAddress
        {
            get
            {
                // The ColumnKey serves as the address, so two bindings with the same key cannot be
                // told apart by it.
                return this.ColumnKey;
            }
        }
        /// <summary>
        /// Override to provide skipping of emitting serializable properties as they might be used only
        /// on the server.
        /// </summary>
        protected override void SaveClientProperties()
        {

            // Requires the binding to be in a collection that has an owning template. The client
            // ids are emitted only when ControlID resolves to a control inside that template. A
            // binding whose control is not found still writes its ordinary properties.
            System.Web.UI.Control c = this._parentCollection.RowEditing.FindControlInTemplate( this.ControlID );

            if (c != null)
            {
                // "cid" carries the rendered client id, which stands in for {ClientID} in the
                // table expressions.
                this.WriteClientOnlyProperty("cid", c.ClientID);
                // "uid" carries the unique name. The RadioButtonList scripts look up their inputs
                // by name, which is why they use {UniqueID} rather than {ClientID}.
                this.WriteClientOnlyProperty("uid", c.UniqueID);
            }
            base.SaveClientProperties();
        }
        #endregion //Protected
        #region Indirect ICollectionObject implementation

        #region private ICollectionObject implementation

        string ICollectionObject.GetObjectType()
        {
            // Must match the string CreateCollectionObject tests for.
            return "RowEditingClientBinding";
        }


        void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
        {
            // Detaching clears the parent, so Index becomes -1 and SaveClientProperties cannot
            // find its template.
            this._parentCollection = null;
        }

        void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
        {
            // Null when the owner is some other kind of ObjectCollection.
            this._parentCollection = owner as RowEditingClientBindingCollection;
        }

        void ICollectionObject.SetDirty()
        {
        }

        /// <summary>
        /// Gives -1 when the binding is not in a collection.
        /// </summary>
        int ICollectionObject.Index
        {
            get
            {
                if (this._parentCollection != null)
                    return this._parentCollection.IndexOf(this);
                return -1;
            }
        }

        #endregion //private ICollectionObject implementation

        #endregion  //Indirect ICollectionObject implementation
    }

    /// <summary>
    /// Strongly-typed collection of <see cref="Infragistics.Web.UI.GridControls.RowEditingClientBinding"/> instances.
    /// </summary>
    public class RowEditingClientBindingCollection : ObjectCollection
    {
        private static Hashtable _supportedControlMap, _excludedControlMap;
        private RowEditingTemplate _editRow;

        #region Static Members
        /// <summary>
        /// Each row holds three entries: a control's full type name, a script expression that reads
        /// its value, and a script statement that writes it. {ClientID}, {UniqueID} and {value} are
        /// placeholders filled in elsewhere. The row's position in this array is what
        /// _supportedControlMap stores, so reordering rows is safe only because the map is rebuilt
        /// from this array.
        /// </summary>
        private static String[][] _supportedControls =
		{
			new string[] { "System.Web.UI.WebControls.TextBox"			,	"$get({ClientID}).value"	,		"$get({ClientID}).value={value} == null ? '' : {value}"	},
			new string[] { "System.Web.UI.WebControls.CheckBox"			,	"$get({ClientID}).checked"	,		"$get({ClientID}).checked={value}"	},
			new string[] { "System.Web.UI.WebControls.Calendar"			,	"$get({ClientID}).value"	,		"$get({ClientID}).value={value}"	},
			new string[] { "System.Web.UI.WebControls.DropDownList"		,	"$get({ClientID}).value"	,		"$get({ClientID}).value={value}"	},
			new string[] { "System.Web.UI.WebControls.ListBox"			,	"$get({ClientID}).value"	,		"$get({ClientID}).value={value}"	},

			new string[] { 
				"System.Web.UI.WebControls.RadioButtonList",	
				"(function(){\r\n" +
				"	var r_b_elems=document.getElementsByName({UniqueID});\r\n" +
				"	for(var i=0;i<r_b_elems.length;i++)\r\n" +
				"		if(r_b_elems[i].checked)\r\n" +
				"			return r_b_elems[i].value;\r\n" +
				"	return null;\r\n" +
				"})()",	
				"{\r\n" +	
				"	var $rbl$=document.getElementsByName({UniqueID});\r\n" +	
				"	for(var $i$=0;$i$<$rbl$.length;$i$++)\r\n" +	
				"		if($rbl$[$i$].checked=($rbl$[$i$].value=={value} ? true : false))\r\n" +	
				"			break;\r\n" +	
				"}"	
			},	
			
			new string[] { "Infragistics.WebUI.WebCombo.WebCombo"		,	"igcmbo_getComboById({ClientID}).getValue()"	,		"igcmbo_getComboById({ClientID}).setValue({value})"	},
			new string[] { "Infragistics.WebUI.WebDataInput.WebTextEdit"	,	"igedit_getById({ClientID}).getValue()"	,		"igedit_getById({ClientID}).setValue({value})"	},
			new string[] { "Infragistics.WebUI.WebDataInput.WebNumericEdit",	"igedit_getById({ClientID}).getValue()"	,		"igedit_getById({ClientID}).setValue({value})"	},
			new string[] { "Infragistics.WebUI.WebDataInput.WebCurrencyEdit",	"igedit_getById({ClientID}).getValue()"	,		"igedit_getById({ClientID}).setValue({value})"	},
			new string[] { "Infragistics.WebUI.WebDataInput.WebDateTimeEdit",	"igedit_getById({ClientID}).getValue()"	,		"igedit_getById({ClientID}).setValue({value})"	},
			new string[] { "Infragistics.WebUI.WebDataInput.WebMaskEdit"	,	"igedit_getById({ClientID}).getValue()"	,		"igedit_getById({ClientID}).setValue({value})"	},
			new string[] { "Infragistics.WebUI.WebDataInput.WebPercentEdit"	,	"igedit_getById({ClientID}).getValue()"	,		"igedit_getById({ClientID}).setValue({value})"	},
			new string[] { "Infragistics.WebUI.WebSchedule.WebDateChooser"	,	"igdrp_getComboById({ClientID}).getValue()"	,		"igdrp_getComboById({ClientID}).setValue({value})"	},

			new string[] { "Infragistics.Web.UI.EditorControls.WebTextEditor",	"$find({ClientID}).get_value()"	,		"$find({ClientID}).set_value({value})"	},
			new string[] { "Infragistics.Web.UI.EditorControls.WebMaskEditor",	"$find({ClientID}).get_value()"	,		"$find({ClientID}).set_value({value})"	},
			new string[] { "Infragistics.Web.UI.EditorControls.WebNumericEditor",	"$find({ClientID}).get_value()"	,		"$find({ClientID}).set_value({value})"	},
			new string[] { "Infragistics.Web.UI.EditorControls.WebPercentEditor",	"$find({ClientID}).get_value()"	,		"$find({ClientID}).set_value({value})"	},
			new string[] { "Infragistics.Web.UI.EditorControls.WebCurrencyEditor",	"$find({ClientID}).get_value()"	,		"$find({ClientID}).set_value({value})"	},
			new string[] { "Infragistics.Web.UI.EditorControls.WebDateTimeEditor",	"$find({ClientID}).get_value()"	,		"$find({ClientID}).set_value({value})"	},
			new string[] { "Infragistics.Web.UI.EditorControls.WebDatePicker"	,	"$find({ClientID}).get_value()"	,		"$find({ClientID}).set_value({value})"	},
			new string[] { "Infragistics.Web.UI.EditorControls.WebMonthCalendar",	"$find({ClientID}).get_value()"	,		"$find({ClientID}).set_value({value})"	},
			new string[] { "Infragistics.Web.UI.EditorControls.WebRating"	,	"$find({ClientID}).get_value()"	,		"$find({ClientID}).set_value({value})"	}
		};

        /// <summary>
        /// Types never offered for binding, both as a lookup answer and while walking the control
        /// tree.
        /// </summary>
        private static String[] _excludedControls =
		{
			"System.Web.UI.WebControls.Label",
			"System.Web.UI.WebControls.BaseDataList",
			"System.Web.UI.WebControls.Button",
			
			"System.Web.UI.WebControls.TableRow",
			"System.Web.UI.WebControls.Table",
			"System.Web.UI.WebControls.TableCell",
			"System.Web.UI.WebControls.Image",
			"System.Web.UI.WebControls.LinkButton",
			"System.Web.UI.WebControls.DataListItem",
			"System.Web.UI.WebControls.FileUpload",
			"System.Web.UI.WebControls.HyperLink",
			"System.Web.UI.WebControls.LoginName",
			"System.Web.UI.WebControls.Panel",
			"System.Web.UI.WebControls.SiteMapNodeItem",
			"System.Web.UI.WebControls.ValidationSummary"
		};
        #endregion //Static Members

        #region Constructor
        /// <summary>
        /// Constructs a <see cref="Infragistics.Web.UI.GridControls.RowEditingClientBindingCollection"/> instance.
        /// </summary>
        public RowEditingClientBindingCollection()
        {
            // Fills the shared lookup maps if this is the first instance.
            InitStaticFields();
        }

        /// <summary>
        /// Constructs a <see cref="Infragistics.Web.UI.GridControls.RowEditingClientBindingCollection"/> instance.
        /// </summary>
        public RowEditingClientBindingCollection(RowEditingTemplate editRow)
        {
            // The owning template, which SaveClientProperties uses to find bound controls.
            this._editRow = editRow;
            InitStaticFields();
        }
        #endregion //Constructor

        #region Public
        /// <summary>
        /// Gets the owning <see cref="RowEditingTemplate"/> instance.
        /// </summary>
        public RowEditingTemplate RowEditing
        {
            get
            {
                return this._editRow;
            }
        }

        /// <summary>
        /// Both maps are static and built only once, on the first collection constructed, by
        /// mapping each type name to its row index. For example,
        /// "System.Web.UI.WebControls.CheckBox" maps to 1. The static getter and setter read these
        /// maps, so they depend on a collection having been constructed first.
        /// </summary>
        private void InitStaticFields()
        {
            if (_supportedControlMap == null)
            {
                _supportedControlMap = new Hashtable(10);

                for (int i = 0; i < _supportedControls.Length; i++)
                    _supportedControlMap[_supportedControls[i][0]] = i;
            }

            if (_excludedControlMap == null)
            {
                _excludedControlMap = new Hashtable(10);

                for (int i = 0; i < _excludedControls.Length; i++)
                    _excludedControlMap[_excludedControls[i]] = i;
            }
        }

        /// <summary>
        /// Provides a JavaScript expression for getting a control's supported value.
        /// </summary>
        /// <param name="controlType">Type obtained by calling the <see cref="System.Object.GetType"/> method.</param>
        /// <returns>A string containing the JavaScript expression or an empty value if there is no such object.</returns>
        [Obsolete("The JavaScriptGetter(Type) method is obsolete and will be removed in the next release. Use the JavaScriptGetter(String) method instead.")]
        public static string JavaScriptGetter(System.Type controlType)
        {
            // A null type gives an empty expression, as an unsupported type does.
            if (controlType == null)
                return string.Empty;

            // Forwards to the name-based lookup using the type's full name.
            return JavaScriptGetter(controlType.FullName);
        }

        /// <summary>
        /// Provides a JavaScript expression for getting a control's supported value.
        /// </summary>
        /// <param name="controlTypeName">String obtained by calling the <see cref="System.Type.FullName"/> property.</param>
        /// <returns>A string containing the JavaScript expression or an empty value if there is no such object.</returns>
        public static string JavaScriptGetter(string controlTypeName)
        {
            // The exclusion list is checked first, so a type named in both lists yields an empty
            // string. Matching is on the exact full type name, so a subclass of a listed control
            // is not found and also returns empty.
            if (_excludedControlMap[controlTypeName] == null && _supportedControlMap[controlTypeName] != null)
            {
                //we use the full name of the type here.
                return _supportedControls[(int)_supportedControlMap[controlTypeName]][1];
            }

            return string.Empty;
        }

        /// <summary>
        /// Provides a JavaScript expression for setting a control's supported value.
        /// </summary>
        /// <param name="controlType">Type obtained by calling the <see cref="System.Object.GetType"/> method.</param>
        /// <returns>A string containing the JavaScript expression or an empty value if there is no such object.</returns>
        [Obsolete("The JavaScriptSetter(Type) method is obsolete and will be removed in the next release. Use the JavaScriptSetter(String) method instead.")]
        public static string JavaScriptSetter(System.Type controlType)
        {
            // A null type gives an empty statement.
            if (controlType == null)
                return string.Empty;

            return JavaScriptSetter(controlType.FullName);
        }

        /// <summary>
        /// Provides a JavaScript expression for setting a control's supported value.
        /// </summary>
        /// <param name="controlTypeName">String obtained by calling the <see cref="System.Type.FullName"/> property.</param>
        /// <returns>A string containing the JavaScript expression or an empty value if there is no such object.</returns>
        public static string JavaScriptSetter(string controlTypeName)
        {
            // Same lookup as the getter but returns the third entry of the row. For
            // "System.Web.UI.WebControls.TextBox" that is the statement that writes '' when the
            // value is null.
            if (_excludedControlMap[controlTypeName] == null && _supportedControlMap[controlTypeName] != null)
            {
                //we use the full name of the type here.
                return _supportedControls[(int)_supportedControlMap[controlTypeName]][2];
            }

            return string.Empty;
        }

        /// <summary>
        /// Synchronizes the collection with the available controls found.
        /// </summary>
        /// <param name="controls"></param>
        public void SyncWithControls(ControlCollection controls)
        {
        }

        #endregion //Public
        #region Private
        /// <summary>
        /// A depth-first walk that flattens the control tree into the list. Excluded types are left
        /// out, but their children are still visited, so a TextBox inside a Panel is listed while
        /// the Panel is not.
        /// </summary>
        private void StraightenControlCollection(ControlCollection controls, List<WebControl> list)
        {
            foreach (Control control in controls)
            {
                if (control is WebControl && _excludedControlMap[control.GetType().FullName] == null)
                    list.Add(control as WebControl);

                StraightenControlCollection(control.Controls, list);
            }
        }

        #endregion //Private

        #region Internal
        /// <summary>
        /// Matches a binding's ControlID against the control's ID and returns the first hit, or -1
        /// if none.
        /// </summary>
        protected internal int GetControlPosition(WebControl control)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].ControlID == control.ID)
                    return i;
            }

            return -1;
        }
        #endregion //Internal

        #region Protected
        /// <summary>
        /// Creates a new <see cref="ICollectionObject"/> object based on the passed-in type.
        /// </summary>
        /// <param name="objectType">The string name passed in indicates which type of
        /// collection object is needed.</param>
        /// <returns>An object which implements <see cref="ICollectionObject"/>.</returns>
        protected internal override ICollectionObject CreateCollectionObject(string objectType)
        {
            // The type string must match what RowEditingClientBinding.GetObjectType returns, or
            // restored items cannot be recreated. Any other string gives null.
            if (objectType == "RowEditingClientBinding")
            {
                return new RowEditingClientBinding();
            }
            return null;
        }
        /// <summary>
        /// Adds a <see cref="Infragistics.Web.UI.GridControls.RowEditingClientBinding"/> object to the existing collection.
        /// </summary>
        /// <param name="item"><see cref="Infragistics.Web.UI.GridControls.RowEditingClientBinding"/> instance to add.</param>
        /// <returns>The zero-based collection index of the newly added object.</returns>
        public virtual int Add(RowEditingClientBinding item)
        {
            // Tracking view state before linking the item means later property changes on it are
            // recorded and persisted with the collection.
            int index = this.InternalAdd(item);

            if (((IStateManager)this).IsTrackingViewState)
                ((IStateManager)item).TrackViewState();

            ((ICollectionObject)item).OnAddedToCollection(this);
            return index;
        }
        #endregion //Protected

        #region Properties
        /// <summary> 
        /// Returns <see cref="Infragistics.Web.UI.GridControls.RowEditingClientBinding"/> 
        /// at index for GridEditingControl
        /// </summary>
        public RowEditingClientBinding this[int index]
        {
            get
            {
                return (RowEditingClientBinding)this.List[index];
            }
            set
            {
                // Setting by index replaces the item without the view state tracking and parent
                // link that Add performs.
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Gets a <see cref="RowEditingClientBinding"/> instance corresponding to the columnKey.
        /// </summary>
        public RowEditingClientBinding this[string columnKey]
        {
            get
            {
                // A linear, case-sensitive search that returns the first binding with that key, or
                // null.
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].ColumnKey == columnKey)
                        return this[i];
                }

                return null;
            }
        }
        #endregion //Properties
    }

	/// <summary>
	/// Object which describes the client-side events for the 
	/// <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate"/> class.
	/// </summary>
	public class RowEditingClientEvents : BehaviorClientEventsBase
	{
		#region Members
		/// <summary>
		/// Slots 3 to 6, in the same order as the names in _namesLocal below.
		/// </summary>
		private const int TemplateOpeningID = 3;
		private const int TemplateOpenedID = 4;
		private const int TemplateClosingID = 5;
		private const int TemplateClosedID = 6;

		/// <summary>
		/// Kept per instance here. Its order must match the id constants.
		/// </summary>
		private string[] _namesLocal = new string[] { 
			"TemplateOpening", 
            "TemplateOpened",
			"TemplateClosing",
			"TemplateClosed"
        };
		/// <summary>
		/// Must equal the length of _namesLocal, which is 4.
		/// </summary>
		private const int NumberOfPropertiesLocal = 4;

		/// <summary>
		/// Number of local and inherited state properties.
		/// </summary>
		protected const int NumberOfProperties = NumberOfPropertiesLocal + BehaviorClientEventsBase.NumberOfProperties;

		private RowEditingTemplate _editRow;
		#endregion //Members

		#region Constructor
		/// <summary>
		/// Constructs a <see cref="Infragistics.Web.UI.GridControls.RowEditingClientEvents"/> object.
		/// </summary>
		/// <param name="owner">WebDataGrid object</param>
		/// <param name="editRow"></param>
		/// <param name="trackViewState">True if should track viewstate.</param>
		public RowEditingClientEvents(WebDataGrid owner, RowEditingTemplate editRow, bool trackViewState) : base(owner, trackViewState)
		{
			// Names are registered before the template is stored, and the property slots depend on
			// this order of names.
			this.AddNames(_namesLocal);
			this._editRow = editRow;
		}
		#endregion //Constructor

		#region Properties
		private RowEditingTemplate EditRow
		{
			get
			{
				return this._editRow;
			}
		}

		
		/// <summary>
		/// Gets or sets the name of the client-side function to call when the template is opening
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs" })]
		[LocalizedDescription("LE_RowEditTemplate_TemplateOpening")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TemplateOpening
		{
			get
			{
				return GetProperty((int)TemplateOpeningID);
			}
			set
			{
				SetProperty(TemplateOpeningID, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the client-side function to call when the row template has been opened.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs" })]
		[LocalizedDescription("LE_RowEditTemplate_TemplateOpened")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TemplateOpened
		{
			get
			{
				return GetProperty((int)TemplateOpenedID);
			}
			set
			{
				SetProperty(TemplateOpenedID, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the client-side function to call when the template is closing
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs" })]
		[LocalizedDescription("LE_RowEditTemplate_TemplateClosing")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TemplateClosing
		{
			get
			{
				return GetProperty((int)TemplateClosingID);
			}
			set
			{
				SetProperty(TemplateClosingID, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the client-side function to call when the template has been closed.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs" })]
		[LocalizedDescription("LE_RowEditTemplate_TemplateClosed")]
		[System.ComponentModel.DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TemplateClosed
		{
			get
			{
				return GetProperty((int)TemplateClosedID);
			}
			set
			{
				SetProperty(TemplateClosedID, value);
			}
		}

		#endregion //Properties
	}
}
