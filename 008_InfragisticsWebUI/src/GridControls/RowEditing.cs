using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Persistence;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Holds the editing sub-behaviors under an EditingCore. Each typed accessor finds its behavior
    /// in the base collection on first use and caches it.
    /// </summary>
    public class EditingBehaviorCollection : GridBehaviorCollection
    {
        EditingCore   _editingBehavior;

        RowDeleting             _deleting;
        RowAdding               _rowAdding;
        CellEditing             _cellEditing;
        RowEditingTemplate      _rowEditTemplate;
        RowEditing              _rowEditing;

        #region Constructor and Initializers

        /// <summary>
        /// Default constructor for the editing behavior collection.
        /// </summary>
        public EditingBehaviorCollection() { }

        /// <summary>
        /// Constructor for the editing behavior collection
        /// </summary>
        public EditingBehaviorCollection(EditingCore editingBehavior, System.Web.UI.WebControls.WebControl controlMain)
        {
            _editingBehavior = editingBehavior;
            this.ControlMain = controlMain;
        }

        #endregion //Constructor amd Initializers

        /// <summary>
        /// Gets or sets the behaviors parent editing behavior.
        /// </summary>

        [PersistenceIgnore]
        public EditingCore EditingBehavior
        {
            get
            {
                return _editingBehavior;
            }
            set
            {
                _editingBehavior = value;
            }
        }

        #region RowDeleting

        /// <summary>
        /// This property is used exclusively for persistence code generation. 
        /// It determines whether properties of the <see cref="Infragistics.Web.UI.GridControls.RowDeleting"/> class should be emitted
        /// by the designer into the markup (plain mode as well as declarative code).
        /// </summary>
        protected bool ShouldSerializeRowDeleting() { return true; }

        /// <summary>
        /// Gets a <see cref="Infragistics.Web.UI.GridControls.RowDeleting"/> that determines the deleting behavior
        /// of the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/> control.
        /// </summary>
        [LocalizedDescription("LD_WDG_P_Deleting")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public RowDeleting RowDeleting
        {
            get
            {
                // The lookup runs only while the cached field is null. A null result is not
                // cached, so it is looked up again on the next access.
                if (_deleting == null)
                {
                    _deleting = base.GetBehavior<RowDeleting>();
                }
                return _deleting;
            }
        }
        #endregion //RowDeleting

        #region RowAddingBehavior

        /// <summary>
        /// This property is used exclusively for persistence code generation. 
        /// It determines whether properties of the <see cref="Infragistics.Web.UI.GridControls.RowAdding"/>
        /// behavior class should be emitted
        /// by the designer into the markup (plain mode as well as declarative code).
        /// </summary>
        protected bool ShouldSerializeRowAdding() { return true; }

        /// <summary>
        /// Gets a <see cref="Infragistics.Web.UI.GridControls.RowAdding"/> that determines the row adding behavior
        /// of the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/> control.
        /// </summary>
        [LocalizedDescription("LD_WDG_P_AddNewRow")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RowAdding RowAdding
        {
            get
            {
                if (_rowAdding == null)
                {
                    _rowAdding = base.GetBehavior<RowAdding>();
                }
                return _rowAdding;
            }
        }
        #endregion //RowAdding

        #region Cell Editing

        /// <summary>
        /// This property is used exclusively for persistence code generation. 
        /// It determines whether properties of the <see cref="Infragistics.Web.UI.GridControls.CellEditing"/>
        /// behavior class should be emitted
        /// by the designer into the markup (plain mode as well as declarative code).
        /// </summary>
        protected bool ShouldSerializeCellEditing() { return true; }

        /// <summary>
        /// Gets a <see cref="Infragistics.Web.UI.GridControls.CellEditing"/> that determines the cell editing behavior
        /// of the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/> control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CellEditing CellEditing
        {
            get
            {
                if (_cellEditing == null)
                {
                    _cellEditing = base.GetBehavior<CellEditing>();
                }
                return _cellEditing;
            }
        }
        #endregion //CellEditing

        #region Row Edit Template

        /// <summary>
        /// This property is used exclusively for persistence code generation. 
        /// It determines whether properties of the <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate"/>
        /// behavior class should be emitted
        /// by the designer into the markup (plain mode as well as declarative code).
        /// </summary>
        protected bool ShouldSerializeRowEditTemplate() { return true; }

        /// <summary>
        /// Gets a <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate"/> that determines the template
        /// used for edit row in row edit mode.for <see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/> control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [LocalizedDescription("LD_WDG_P_RowEditTemplate")]
        public RowEditingTemplate RowEditTemplate
        {
            get
            {
                if (_rowEditTemplate == null)
                {
                    _rowEditTemplate = base.GetBehavior<RowEditingTemplate>();
                }
                return _rowEditTemplate;
            }
        }
        #endregion //Row Edit Template

        #region Row Editing

        /// <summary>
        /// This property is used exclusively for persistence code generation. 
        /// It determines whether properties of the <see cref="Infragistics.Web.UI.GridControls.RowEditing"/>
        /// behavior class should be emitted
        /// by the designer into the markup (plain mode as well as declarative code).
        /// </summary>
        protected bool ShouldSerializeRowEditing() { return true; }

        /// <summary>
        /// Gets a <see cref="Infragistics.Web.UI.GridControls.RowEditing"/> that determines the  
        /// behavior for row editing for <see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/> control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public RowEditing RowEditing
        {
            get
            {
                if (_rowEditing == null)
                {
                    _rowEditing = base.GetBehavior<RowEditing>();
                }
                return _rowEditing;
            }
        }
        #endregion //Row Editing
    }

    /// <summary>
    /// Client events for EditingCore
    /// </summary>
    public class EditingClientEvents : BehaviorClientEventsBase
    {
        const int RowUpdatingID  = 3;
        const int RowUpdatedID   = 4;
        const int RowsDeletingID = 5;
        const int RowDeletedID   = 6;
        const int RowAddingID    = 7;
        const int RowAddedID     = 8;

        const int CellValueChangingID = 9;
        const int CellValueChangedID = 10;

        const int BatchUpdateUndoingID = 11;
        const int BatchUpdateUndoneID = 12;

        /// <summary>
        /// Count of local event slots: 12 - 3 + 1 = 10, which matches the ten entries of
        /// _namesLocal.
        /// </summary>
        const int NumberOfPropertiesLocal = BatchUpdateUndoneID - RowUpdatingID + 1;
        /// <summary>
        /// The local IDs start at 3, so slots 0 to 2 belong to base names and the highest local ID
        /// is 12, giving 13 in total. A new event needs a new ID, a name added at the matching
        /// position in _namesLocal, and this count raised.
        /// </summary>
        protected const int NumberOfProperties = 13;

        /// <summary>
        /// The order must follow the IDs 3 to 12, because each name is matched to its event slot by
        /// position after the base names.
        /// </summary>
        private static string[] _namesLocal = new string[] 
                                             {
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
        /// Constructor for EditingClientEvents passes the owner and the trackViewState flag.
        /// </summary>
        /// <param name="owner">An event owner object, this is the object that name-ids will became name-handlers when client state will be generated.</param>
        /// <param name="trackViewState">Current state of view state tracking flag.</param>
        public EditingClientEvents( WebDataGrid owner, bool trackViewState )
            : base( owner, trackViewState )
        {
            // Adding these names extends the base name list, so the IDs above map onto these
            // entries.
            AddNames( _namesLocal );
        }

        #region Properties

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

        #endregion

        IEditingBehavior Editing
        {
            get
            {
                // Returns null when there is no owner. The Owner cast below throws if the owner is
                // not a WebDataGrid.
                if (this.Owner == null)
                    return null;
                return ((WebDataGrid)this.Owner).Behaviors.GetBehaviorByInterface<IEditingBehavior>();
            }
        }

        #region Client events
        /// <summary>
        /// Name of the JavaScript function to which platform will route the RowUpdating event. 
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelUpdateRowEventArgs")]
        [LocalizedDescription("LD_CV_RowUpdating")]
        [SwitchToDesignView(true)]
        public string RowUpdating
        {
            get
            {
                return this.GetProperty(RowUpdatingID);
            }
            set
            {
                this.SetProperty(RowUpdatingID, value);
            }
        }

        /// <summary>
        /// Name of the JavaScript function to which platform will route the RowUpdated event. 
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowUpdatedEventArgs")]
        [LocalizedDescription("LD_CV_RowUpdated")]
        [SwitchToDesignView(true)]
        public string RowUpdated
        {
            get
            {
                return this.GetProperty(RowUpdatedID);
            }
            set
            {
                this.SetProperty(RowUpdatedID, value);
            }
        }

        /// <summary>
        /// Name of the JavaScript function to which platform will route the RowsDeleting event. 
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelRowsDeletingEventArgs")]
        [LocalizedDescription("LD_CV_RowsDeleting")]
        [SwitchToDesignView(true)]
        public string RowsDeleting
        {
            get
            {
                return this.GetProperty(RowsDeletingID);
            }
            set
            {
                this.SetProperty(RowsDeletingID, value);
            }
        }

        /// <summary>
        /// Name of the JavaScript function to which platform will route the RowDeleted event. 
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowsDeletedEventArgs")]
        [LocalizedDescription("LD_CV_RowDeleted")]
        [SwitchToDesignView(true)]
        public string RowDeleted
        {
            get
            {
                return this.GetProperty(RowDeletedID);
            }
            set
            {
                this.SetProperty(RowDeletedID, value);
            }
        }

        /// <summary>
        /// Name of the JavaScript function to which platform will route the RowAdding event. 
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelAddRowEventArgs")]
        [LocalizedDescription("LD_CV_RowAdding")]
        [SwitchToDesignView(true)]
        public string RowAdding
        {
            get
            {
                return this.GetProperty(RowAddingID);
            }
            set
            {
                this.SetProperty(RowAddingID, value);
            }
        }

        /// <summary>
        /// Name of the JavaScript function to which platform will route the RowAdded event. 
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowAddedEventArgs")]
        [LocalizedDescription("LD_CV_RowAdded")]
        [SwitchToDesignView(true)]
        public string RowAdded
        {
            get
            {
                return this.GetProperty(RowAddedID);
            }
            set
            {
                this.SetProperty(RowAddedID, value);
            }
        }

        /// <summary>
        /// Name of the JavaScript function to which platform will route the CellValueChanging event. 
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelCellValueChangeEventArgs")]
        [LocalizedDescription("LD_CV_CellValueChanging")]
        [SwitchToDesignView(true)]
        public string CellValueChanging
        {
            get
            {
                return this.GetProperty(CellValueChangingID);
            }
            set
            {
                this.SetProperty(CellValueChangingID, value);
            }
        }

        /// <summary>
        /// Name of the JavaScript function to which platform will route the CellValueChanged event. 
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CellValueChangedEventArgs")]
        [LocalizedDescription("LD_CV_CellValueChanged")]
        [SwitchToDesignView(true)]
        public string CellValueChanged
        {
            get
            {
                return this.GetProperty(CellValueChangedID);
            }
            set
            {
                this.SetProperty(CellValueChangedID, value);
            }
        }

        /// <summary>
        /// Name of the JavaScript function to which platform will route the BatchUpdateUndoing event. 
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoingEventArgsEventArgs")]
        [LocalizedDescription("LD_CV_BatchUpdateUndoing")]
        [SwitchToDesignView(true)]
        public string BatchUpdateUndoing
        {
            get
            {
                return this.GetProperty(BatchUpdateUndoingID);
            }
            set
            {
                this.SetProperty(BatchUpdateUndoingID, value);
            }
        }

        /// <summary>
        /// Name of the JavaScript function to which platform will route the BatchUpdateUndone event. 
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoneEventArgs")]
        [LocalizedDescription("LD_CV_BatchUpdateUndone")]
        [SwitchToDesignView(true)]
        public string BatchUpdateUndone
        {
            get
            {
                return this.GetProperty(BatchUpdateUndoneID);
            }
            set
            {
                this.SetProperty(BatchUpdateUndoneID, value);
            }
        }

        #endregion

        /// <summary>
        /// Returns the postback action for a client event.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // RowUpdating, RowsDeleting and RowAdding force a postback unless batch updating is
            // on, so the server can apply each change as it happens. With AJAX enabled the
            // postback is asynchronous, and otherwise it is a full postback. Editing and Grid are
            // dereferenced without a null check, so an owner and an IEditingBehavior must exist.
            if (indexOfClientEventName == RowUpdatingID && !this.Editing.BatchUpdating)
            {
                if (this.Grid.EnableAjax)
                    return AutoPostBackFlag.Async;
                else
                    return AutoPostBackFlag.On;
            }
            else
            if (indexOfClientEventName == RowsDeletingID && !this.Editing.BatchUpdating)
            {
                if (this.Grid.EnableAjax)
                    return AutoPostBackFlag.Async;
                else
                    return AutoPostBackFlag.On;
            }
            else
            if (indexOfClientEventName == RowAddingID && !this.Editing.BatchUpdating)
            {
                if (this.Grid.EnableAjax)
                    return AutoPostBackFlag.Async;
                else
                    return AutoPostBackFlag.On;
            }

            // All other events, and these three during batch updating, use the base setting.
            return base.PostBackAction(indexOfClientEventName);
        }

    }

    /// <summary>
    /// Arguments for CancelRowUpdate event of WebDataGrid.
    /// </summary>
    public class EditingEventArgs : EventArgs
    {
        /// <summary>
        /// The row ID is fixed at construction. Only Cancel can be changed by handlers.
        /// </summary>
        IDPair _rowID;
        bool _cancel;

        /// <summary>
        /// Creates an instance of the <see cref="EditingEventArgs"/> class.
        /// </summary>
        /// <param name="rowID">ID of the row that is going to be updated</param>
        public EditingEventArgs(IDPair rowID)
        {
            _rowID = rowID;
        }

        /// <summary>
        /// ID of the row that is trying to be updated.
        /// </summary>
        public IDPair RowID
        {
            get { return _rowID; }
        }

        /// <summary>
        /// When set to true the cancel the update operation.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    /// <summary>
    /// Result arguments after an edit. Exception is null on success, and handlers set
    /// ExceptionHandled to mark an exception as dealt with.
    /// </summary>
    public class EditedEventArgs : EventArgs
    {
        IDPair _rowID;
        Exception _exception;
        bool _exceptionHandled;

        public EditedEventArgs(IDPair rowID, Exception exception)
            : base()
        {
            _rowID = rowID;
            _exception = exception;
        }

        /// <summary>
        /// Gets ID of edited row.
        /// </summary>
        public IDPair RowID
        {
            get
            {
                return _rowID;
            }
        }

        /// <summary>
        /// Gets the exception if any.
        /// </summary>
        public Exception Exception
        {
            get
            {
                return _exception;
            }
        }

        /// <summary>
        /// Gets or sets whether the exception is handled by user code.
        /// </summary>
        public bool ExceptionHandled
        {
            get
            {
                return _exceptionHandled;
            }
            set
            {
                _exceptionHandled = value;
            }
        }
    }

    /// <summary>
    /// Arguments for RowUpdating event of WebDataGrid.
    /// </summary>
    public class RowUpdatingEventArgs : EditingEventArgs
    {
        GridRecord _row;
        System.Collections.Hashtable _values;
        System.Collections.Hashtable _oldValues;

        System.Collections.Generic.Dictionary<string, object> _unboundVals;
        System.Collections.Generic.Dictionary<string, object> _oldUnboundVals;
        /// <summary>
        /// Creates an instance of the <see cref="RowUpdatingEventArgs"/> structure.
        /// </summary>
        /// <param name="row">The row that is going to be updated.</param>
        /// <param name="values">The new cell values.</param>
        /// <param name="oldValues">The old cell values.</param>
        public RowUpdatingEventArgs(GridRecord row, System.Collections.Hashtable values, System.Collections.Hashtable oldValues)
            : base(row.IDPair)
        {
            _row = row;
            _values = values;
            _oldValues = oldValues;

            // This overload always creates empty unbound dictionaries, so handlers can add entries
            // without a null check.
            _unboundVals = new System.Collections.Generic.Dictionary<string,object>();
            _oldUnboundVals = new System.Collections.Generic.Dictionary<string, object>();
        }

        /// <summary>
        /// Creates an instance of the <see cref="RowUpdatingEventArgs"/> structure.
        /// </summary>
        /// <param name="row">The row that is going to be updated.</param>
        /// <param name="values">The new cell values.</param>
        /// <param name="oldValues">The old cell values.</param>
        /// <param name="unboundValues">The new unbound cell values.</param>
        /// <param name="oldUnboundValues">The old unbound cell values.</param>
        public RowUpdatingEventArgs(GridRecord row, System.Collections.Hashtable values, System.Collections.Hashtable oldValues, System.Collections.Generic.Dictionary<string, object> unboundValues, System.Collections.Generic.Dictionary<string, object> oldUnboundValues)
            : base(row.IDPair)
        {
            _row = row;
            _values = values;
            _oldValues = oldValues;

            // The given dictionaries are stored as they are, so null stays null here and handlers
            // may see a null UnboundValues.
            _unboundVals = unboundValues;
            _oldUnboundVals = oldUnboundValues;
        }

        /// <summary>
        /// The row that is going to be updated.
        /// </summary>
        public GridRecord Row
        {
            get { return _row; }
        }

        /// <summary>
        /// The new cell values.
        /// </summary>
        public System.Collections.Hashtable Values
        {
            get { return _values; }
        }

        /// <summary>
        /// The old cell values.
        /// </summary>
        public System.Collections.Hashtable OldValues
        {
            get { return _oldValues; }
        }

        /// <summary>
        /// The new unbound cell values.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> UnboundValues
        {
            get { return _unboundVals; }
        }

        /// <summary>
        /// The old unbound cell values.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> OldUnboundValues
        {
            get { return _oldUnboundVals; }
        }
    }

    /// <summary>
    /// Arguments for RowUpdated event of WebDataGrid.
    /// </summary>
    public class RowUpdatedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Creates an instance of the <see cref="RowUpdatedEventArgs"/> structure.
        /// </summary>
        /// <param name="rowID">ID of the updated record.</param>
        /// <param name="exception">Exception that has occured during row update or null if no errors has occured.</param>
        public RowUpdatedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception)
        {
        }
    }

    /// <summary>
    /// Arguments for RowDeleteing event of WebDataGrid.
    /// </summary>
    public class RowDeletingEventArgs : EventArgs
    {
        private GridRecord _row;
        private bool _cancel;

        /// <summary>
        /// Creates an instance of the <see cref="RowDeletingEventArgs"/> structure.
        /// </summary>
        /// <param name="row">Instance of the <see cref="GridRecord"/> class containing the data of the row that is going to be deleted. </param>
        public RowDeletingEventArgs(GridRecord row)
            : base()
        {
            _row = row;
        }

        /// <summary>
        /// Gets an instance of the <see cref="GridRecord"/> class containing the data of the row that is going to be deleted.
        /// </summary>
        public GridRecord Row
        {
            get { return _row; }
        }

        /// <summary>
        /// When set to true the cancel the delete operation.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    /// <summary>
    /// Arguments for RowDeletedEventArgs event of WebDataGrid.
    /// </summary>
    public class RowDeletedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Creates an instance of the <see cref="RowDeletedEventArgs"/> structure.
        /// </summary>
        /// <param name="rowID">ID of the deleted record.</param>
        /// <param name="exception">Exception that has occured during row delete or null if no errors has occured.</param>
        public RowDeletedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception)
        {
        }
    }

    /// <summary>
    /// Arguments for AddNewRow event of WebDataGrid.
    /// </summary>
    public class RowAddingEventArgs : EditingEventArgs
    {
        System.Collections.Hashtable _values;
        System.Collections.Generic.Dictionary<string, object> _unboundVals;

        /// <summary>
        /// Creates an instance of the <see cref="RowAddingEventArgs"/> structure.
        /// </summary>
        /// <param name="values">Values for the new record.</param>
        public RowAddingEventArgs(System.Collections.Hashtable values)
            : base(null)
        {
            _values = values;
            _unboundVals = new System.Collections.Generic.Dictionary<string,object>();
        }

        /// <summary>
        /// Creates an instance of the <see cref="RowAddingEventArgs"/> structure.
        /// </summary>
        /// <param name="values">Values for the new record.</param>
        /// <param name="unboundValues">Unbound values for the new record.</param>
        public RowAddingEventArgs(System.Collections.Hashtable values, System.Collections.Generic.Dictionary<string, object> unboundValues)
            : base(null)
        {
            // The unbound dictionary is stored as given and may be null, unlike in the
            // single-argument constructor.
            _values = values;
            _unboundVals = unboundValues;
        }

        /// <summary>
        /// Gets the values for the new record.
        /// </summary>
        public System.Collections.Hashtable Values
        {
            get { return _values; }
        }

        /// <summary>
        /// Gets the unbound values for the new record.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> UnboundValues
        {
            get { return _unboundVals; }
        }
    }

    /// <summary>
    /// Arguments for AddedNewRow event of WebDataGrid.
    /// </summary>
    public class RowAddedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Creates an instance of the <see cref="RowAddedEventArgs"/> structure.
        /// </summary>
        /// <param name="rowID">ID of the newly added record.</param>
        /// <param name="exception">Exception that has occured during adding new row or null if no errors has occured.</param>
        public RowAddedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception)
        {
        }
    }
}
