using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Client-side events for <see cref="Infragistics.Web.UI.GridControls.Activation" />.
	/// </summary>
	public class ActivationClientEvents : BehaviorClientEventsBase
	{
		#region Constants / Fields

		/// <summary>
		/// These IDs continue after the properties of BehaviorClientEventsBase. They must match the
		/// order of _namesLocal, with index 3 being "ActiveCellChanging" and 4 being
		/// "ActiveCellChanged".
		/// </summary>
		private const int ActiveCellChangingID	= 3;
		private const int ActiveCellChangedID	= 4;

		/// <summary>
		/// This must equal the length of _namesLocal. NumberOfProperties adds it to the base count,
		/// so a subclass can add its own properties after these.
		/// </summary>
		private const int NumberOfPropertiesLocal	= 2;
		/// <summary>
		/// The number of properties
		/// </summary>
		protected const int NumberOfProperties  = NumberOfPropertiesLocal + BehaviorClientEventsBase.NumberOfProperties;

		/// <summary>
		/// Registered through AddNames in the constructor. A new event needs a name appended here,
		/// an ID one past the current highest, and a higher NumberOfPropertiesLocal.
		/// </summary>
		private static string[] _namesLocal = new string[NumberOfPropertiesLocal]
		{
			"ActiveCellChanging",
			"ActiveCellChanged"
		};

		private Activation _activation;

		#endregion // Constants / Fields

		#region Constructor

		/// <summary>
		/// Initializes an instance of <see cref="ActivationClientEvents" />
		/// </summary>
		/// <param name="owner">The <see cref="WebDataGrid" /></param>
		/// <param name="activation">The <see cref="Activation" /></param>
		/// <param name="trackViewState">Whether to track the view state of this instance</param>
		public ActivationClientEvents( WebDataGrid owner, Activation activation, bool trackViewState )
            : base( owner, trackViewState )
		{
			base.AddNames( ActivationClientEvents._namesLocal );
			this._activation = activation;
		}

		#endregion // Constructor

        #region Private Properties

        /// <summary>
        /// Reaches the grid through the activation behavior, so a null activation makes
        /// PostBackAction fail when ActiveCellChanged is checked.
        /// </summary>
        private WebDataGrid Grid { get { return this._activation.Grid; } }

        #endregion // Private Properties

		#region ActiveCellChanging

		/// <summary>
		/// Gets or sets the script to be executed when <see cref="Infragistics.Web.UI.GridControls.Activation.ActiveCell" /> is about to 
		/// change.
		/// </summary>
		/// <remarks>
		/// This event enables the developer to cancel the activation of a cell before it happens. When the 
        /// <see cref="Infragistics.Web.UI.GridControls.Activation.ActiveCell" /> is cleared (set to <c>null</c>) 
        /// the result is inconsistent with the .NET server-side behavior. 
        /// When cleared on the client the grid <see cref="Infragistics.Web.UI.GridControls.Activation.ActiveCell" /> remains unchanged.
		/// </remarks>
		/// <example>
		/// <code>
		/// // For styling purposes, create a variable to track the previously active cell
		/// var lastActiveCell; 
		/// function ActiveCell_Changing(sender, args) {
		///	   // Clear the previously active cell to remove any custom styling
		///    if (lastActiveCell !== null) {
		///        // Get the cell's HTML element
		///    	var rowId = lastActiveCell.row.get_id();
		///        var cell = $("#" + sender.id() + "_" + rowId + "_r_" + lastActiveCell.index());
		///        cell.removeClass("ActiveCell");
		///    }
		///    // Get the cell's HTML element
		///    var rowId = args.cell().row().get_id();
		///    var cell = $("#" + sender.id() + "_" + rowId + "_r_" + args.cell().index());
		///    cell.addClass("ActiveCell");
		///    lastActiveCell = args.cell();
		///}
		/// </code>
		/// </example>
		/// <collection name="Client.ActiveCellChanging">
		///		<item name="sender">The <see cref="Infragistics.Web.UI.GridControls.WebDataGrid" /> raising this event.</item>
		///		<item name="args">An <see cref="Infragistics.Web.UI.ActiveCellChangingEventArgs" />.</item>
		///	</collection>
		[DefaultValue( "" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ActiveCellChangingEventArgs" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_CV_ActiveCellChanging" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string ActiveCellChanging
		{
			get { return base.GetProperty( ActivationClientEvents.ActiveCellChangingID ); }
			set { base.SetProperty( ActivationClientEvents.ActiveCellChangingID, value ); }
		}

		#endregion // ActiveCellChanging

		#region ActiveCellChanged

		/// <summary>
		/// Gets or sets the script to be executed after <see cref="Infragistics.Web.UI.GridControls.Activation.ActiveCell" /> has 
		/// changed.
		/// </summary>
		/// <example>
		/// <code>
		/// // For styling purposes, create a variable to track the previously active cell
		/// var lastActiveCell; 
		/// function ActiveCell_Changed(sender, args) {
		///	   // Clear the previously active cell to remove any custom styling
		///    if (lastActiveCell !== null) {
		///        // Get the cell's HTML element
		///    	var rowId = lastActiveCell.row.get_id();
		///        var cell = $("#" + sender.id() + "_" + rowId + "_r_" + lastActiveCell.index());
		///        cell.removeClass("ActiveCell");
		///    }
		///    // Get the cell's HTML element
		///    var rowId = args.cell().row().get_id();
		///    var cell = $("#" + sender.id() + "_" + rowId + "_r_" + args.cell().index());
		///    cell.addClass("ActiveCell");
		///    lastActiveCell = args.cell();
		///}
		/// </code>
		/// </example>
		/// <collection name="Client.ActiveCellChanged">
		///		<item name="sender">The <see cref="Infragistics.Web.UI.GridControls.WebDataGrid" /> raising this event.</item>
		///		<item name="args">An <see cref="Infragistics.Web.UI.ActiveCellChangedEventArgs" />.</item>
		///	</collection>
		[DefaultValue( "" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ActiveCellChangedEventArgs" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_CV_ActiveCellChanged" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string ActiveCellChanged
		{
			get { return base.GetProperty( ActivationClientEvents.ActiveCellChangedID ); }
			set { base.SetProperty( ActivationClientEvents.ActiveCellChangedID, value ); }
		}

		#endregion // ActiveCellChanged

		#region PostBackAction

		/// <summary>
		/// Used internally to determine whether ActiveCellChanged should cause a postback.
		/// </summary>
		/// <param name="indexOfClientEventName">Index of client event name</param>
		/// <returns></returns>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only ActiveCellChanged can post back. When its flag is set, the postback is Async if
			// the grid has EnableAjax, otherwise a full postback. Every other event index is
			// decided by the base class.
			return indexOfClientEventName == ActiveCellChangedID ?
				  _activation.AutoPostBackFlags.ActiveCellChanged ? Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On : AutoPostBackFlag.Off :
				  base.PostBackAction( indexOfClientEventName );
		}

		#endregion PostBackAction
	}
}
