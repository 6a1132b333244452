/*
 * Holds the client-side script hooks for the grid's editing events as strings, each stored under a
 * numeric slot ID through GetProperty and SetProperty of BehaviorClientEventsBase. The constructor
 * registers ten event names that line up with slots 0x03 to 0x0C, after the three slots the base
 * class keeps. PostBackAction decides per event whether the client posts back. The update, delete
 * and add "-ing" events post back when the grid's editing behavior is not batch updating,
 * asynchronously when the grid has AJAX enabled.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Security;
using System.Security.Permissions;
using System.Drawing.Design;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Layout;
using Infragistics.Web.ClientPublishSubscribe;

namespace Infragistics.Web.UI.GridControls
{
    public class EditingClientEvents : BehaviorClientEventsBase
	{
        /// <summary>
        /// Slot IDs start at 0x03 because NumberOfProperties (13) minus NumberOfPropertiesLocal
        /// (10) leaves slots 0 to 2 for the base class. Each constant is both the slot an event's
        /// script lives in and the index PostBackAction receives.
        /// </summary>
        private const int RowUpdatingID = 0x03;
        private const int RowUpdatedID = 0x04;

        private const int RowsDeletingID = 0x05;
        private const int RowDeletedID = 0x06;

        private const int RowAddingID = 0x07;
        private const int RowAddedID = 0x08;

        private const int CellValueChangingID = 0x09;
        private const int CellValueChangedID = 0x0A;

        /// <summary>
        /// The batch-undo pair takes the last two slots, 0x0B and 0x0C, which is why the total
        /// below is 0x0D.
        /// </summary>
        private const int BatchUpdateUndoingID = 0x0B;
        private const int BatchUpdateUndoneID = 0x0C;
        /// <summary>
        /// Counts the ten names in _namesLocal; the 3 base slots plus these 10 give
        /// NumberOfProperties.
        /// </summary>
        private const int NumberOfPropertiesLocal = 0x0A;

        /// <summary>
        /// Hides the base constant with new, so code in this class sees 13 slots, enough for IDs up
        /// to 0x0C.
        /// </summary>
        protected new const int NumberOfProperties = 0x0D;
        /// <summary>
        /// Names are listed in the same order as the ID constants, RowUpdating for 0x03 through
        /// BatchUpdateUndone for 0x0C. Adding an event means adding its name here at the position
        /// that matches its new ID.
        /// </summary>
        private static string[] _namesLocal = new string[] { 
            "RowUpdating", "RowUpdated", 
            "RowsDeleting", "RowsDeleted", 
            "RowAdding", "RowAdded", 
            "CellValueChanging", "CellValueChanged",
            "BatchUpdateUndoing", "BatchUpdateUndone" };


        #region EditingClientEvents

        public EditingClientEvents( WebDataGrid owner, bool trackViewState )
            : base( owner, trackViewState )
		{
			// Registers the names right after the base constructor runs, so each slot from 0x03 on
			// has its event name before any property is read or written.
			this.AddNames( _namesLocal );
		}
		#endregion EditingClientEvents

        #region Grid

        /// <summary>
        /// Because of the as cast, returns null rather than throwing when the owner is not a
        /// WebDataGrid; the setter stores the given grid as the owner.
        /// </summary>
        internal Infragistics.Web.UI.GridControls.WebDataGrid Grid
        {
            get
            {
                return this.Owner as Infragistics.Web.UI.GridControls.WebDataGrid;
            }
            set
            {
                this.Owner = value;
            }
        }
        #endregion Grid

        #region Editing

        /// <summary>
        /// Looks the editing behavior up on every read instead of caching it, so it follows the
        /// grid's current Behaviors collection; null when there is no owner.
        /// </summary>
        private Infragistics.Web.UI.GridControls.IEditingBehavior Editing
        {
            get
            {
                if ( this.Owner == null )
                    return null;

                // Takes whichever behavior implements IEditingBehavior; PostBackAction reads its
                // BatchUpdating flag.
                return this.Grid.Behaviors.GetBehaviorByInterface<Infragistics.Web.UI.GridControls.IEditingBehavior>();
            }
        }
        #endregion Editing

        #region Properties

        #region RowUpdating

        /// <summary>
        /// Client hook raised before a row update, with the cancelable CancelUpdateRowEventArgs. It
        /// is one of the three events PostBackAction can send to the server.
        /// </summary>
        [
        LocalizedDescription( "LD_CV_RowUpdating" ),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelUpdateRowEventArgs" ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        public string RowUpdating
        {
            get
            {
                // DefaultValue("") on the property marks the empty string as the designer's unset
                // value, which is not persisted into markup.
                return this.GetProperty( RowUpdatingID );
            }
            set
            {
                this.SetProperty( RowUpdatingID, value );
            }
        }
        #endregion RowUpdating

        #region RowUpdated

        /// <summary>
        /// Hook raised after a row update, receiving RowUpdatedEventArgs; PostBackAction leaves its
        /// postback to the base class.
        /// </summary>
        [
        LocalizedDescription( "LD_CV_RowUpdated" ),
        DefaultValue( "" ),
        ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowUpdatedEventArgs" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView(true)]
        public string RowUpdated
        {
            get
            {
                return this.GetProperty( RowUpdatedID );
            }
            set
            {
                this.SetProperty( RowUpdatedID, value );
            }
        }
        #endregion RowUpdated

        #region RowsDeleting

        /// <summary>
        /// Cancelable hook raised before rows are deleted; like RowUpdating, it posts back outside
        /// batch mode.
        /// </summary>
        [
        LocalizedDescription( "LD_CV_RowsDeleting" ),
        DefaultValue( "" ),
        ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelRowsDeletingEventArgs" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        public string RowsDeleting
        {
            get
            {
                return this.GetProperty( RowsDeletingID );
            }
            set
            {
                this.SetProperty( RowsDeletingID, value );
            }
        }
        #endregion RowsDeleting

        #region RowsDeleted

        /// <summary>
        /// The public property RowDeleted reads and writes slot RowDeletedID (0x06), whose entry in
        /// the name list is RowsDeleted.
        /// </summary>
        [
        LocalizedDescription( "LD_CV_RowDeleted" ),
        DefaultValue( "" ),
        ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowsDeletedEventArgs" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        public string RowDeleted
        {
			get
			{
				return this.GetProperty( RowDeletedID );
			}
			set
			{
				this.SetProperty( RowDeletedID, value );
			}
        }
        #endregion RowsDeleted

        #region RowAdding

        /// <summary>
        /// Cancelable hook raised before a row is added; the third event that PostBackAction turns
        /// into a postback outside batch mode.
        /// </summary>
        [
        LocalizedDescription( "LD_CV_RowAdding" ),
        DefaultValue( "" ),
        ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelAddRowEventArgs" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        public string RowAdding
        {
			get
			{
				return this.GetProperty( RowAddingID );
			}
			set
			{
				this.SetProperty( RowAddingID, value );
			}
        }
        #endregion RowAdding

        #region RowAdded

        /// <summary>
        /// After-add hook in slot 0x08; the base class decides its postback.
        /// </summary>
        [
        LocalizedDescription( "LD_CV_RowAdded" ),
        DefaultValue( "" ),
        ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowAddedEventArgs" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        public string RowAdded
        {
			get
			{
				return this.GetProperty( RowAddedID );
			}
			set
			{
				this.SetProperty( RowAddedID, value );
			}
        }
        #endregion RowAdded

        #region CellValueChanging

        /// <summary>
        /// Cancelable hook raised before a cell value changes. PostBackAction does not handle it,
        /// so it gets the base class decision even outside batch mode.
        /// </summary>
        [
        LocalizedDescription( "LD_CV_CellValueChanging" ),
        DefaultValue( "" ),
        ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelCellValueChangeEventArgs" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        public string CellValueChanging
        {
			get
			{
				return this.GetProperty( CellValueChangingID );
			}
			set
			{
				this.SetProperty( CellValueChangingID, value );
			}
        }
        #endregion CellValueChanging

        #region CellValueChanged

        /// <summary>
        /// After-change hook for a single cell, stored in slot 0x0A.
        /// </summary>
        [
        LocalizedDescription( "LD_CV_CellValueChanged" ),
        DefaultValue( "" ),
        ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CellValueChangedEventArgs" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView( true )]
        public string CellValueChanged
        {
			get
			{
				return this.GetProperty( CellValueChangedID );
			}
			set
			{
				this.SetProperty( CellValueChangedID, value );
			}
        }
        #endregion CellValueChanged

        #region BatchUpdateUndoing
        /// <summary>
        /// Hook raised before a batch update is undone, stored in slot 0x0B.
        /// </summary>
        [
        LocalizedDescription("LD_CV_BatchUpdateUndoing"),
        DefaultValue(""),
        ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoingEventArgsEventArgs"),
        NotifyParentProperty(true),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
        #endregion BatchUpdateUndoing

        #region BatchUpdateUndone

        /// <summary>
        /// Hook raised after a batch update is undone, stored in the last slot, 0x0C.
        /// </summary>
        [
        LocalizedDescription("LD_CV_BatchUpdateUndone"),
        DefaultValue(""),
        ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoneEventArgs"),
        NotifyParentProperty(true),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
        #endregion BatchUpdateUndone

        #endregion Properties

        #region Methods

        /// <summary>
        /// Determines if the indicator event should post back to server or not. </summary>
        /// <param name="indexOfClientEventName">Which event to check</param>
        /// <returns>Whether to postback</returns>
        protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
        {
            // only if this is not a batch update
            if ( indexOfClientEventName == RowUpdatingID && !this.Editing.BatchUpdating )
            {
                // Reached only for RowUpdating (0x03) outside batch mode. EnableAjax picks an
                // asynchronous postback, otherwise a full one. Example: with BatchUpdating false
                // and EnableAjax true, index 3 gives Async. With BatchUpdating true the test fails
                // and the base class decides.
                if ( this.Grid.EnableAjax )
                    return AutoPostBackFlag.Async;
                else
                    return AutoPostBackFlag.On;
            }

            // only if this is not a batch update
            if ( indexOfClientEventName == RowsDeletingID && !this.Editing.BatchUpdating )
            {
                // Same rule for RowsDeleting (0x05): Async with AJAX enabled, On without it.
                if ( this.Grid.EnableAjax )
                    return AutoPostBackFlag.Async;
                else
                    return AutoPostBackFlag.On;
            }

            // only if this is not a batch update
            if ( indexOfClientEventName == RowAddingID && !this.Editing.BatchUpdating )
            {
                // Same rule for RowAdding (0x07).
                if ( this.Grid.EnableAjax )
                    return AutoPostBackFlag.Async;
                else
                    return AutoPostBackFlag.On;
            }
            // Every other index ends here, and so do the three indexes above while batch updating.
            // For example, CellValueChanging (0x09) always falls through to the base class.
            return base.PostBackAction( indexOfClientEventName );
        }
        #endregion Methods
	}
}
