using System;
using System.ComponentModel;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Drawing.Design;

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// The client side event references for the DataTree class
    /// </summary>
	public class DataTreeClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
	{
		/// <summary>
		/// Creates new instance of the DataTreeClientEvents class without an owner
		/// </summary>
		public DataTreeClientEvents()
            : base(null, false)
        {
			// Hands the 42 local event names to the base class. Both constructors make this call,
			// so an instance built with or without an owner knows the same set of names. The
			// position of each name in _namesLocal is the offset used by the matching ID constant
			// below.
			this.AddNames( _namesLocal );
        }

        // PUBLIC CONTRUCTOR
        #region PUBLIC CONTRUCTOR
		/// <summary>
		/// Creates new instance of the DataTreeClientEvents class based on owner and viewState isTracking status
		/// </summary>
		/// <param name="owner">The WebDataTree</param>
		/// <param name="trackViewState">whether view state should be tracked</param>
		public DataTreeClientEvents( WebDataTree owner, bool trackViewState )
			: base( owner, trackViewState )
		{
			// Must pass the same list as the parameterless constructor. Otherwise the two kinds of
			// instance would disagree on which event names exist and which slot each one uses.
			this.AddNames( _namesLocal );
			// Kept so that PostBackAction reads the owner's AutoPostBackFlags each time it is
			// asked, not once at construction. A null owner gives the same post-back behaviour as
			// the parameterless constructor: every event reports Off.
			_dataTree = owner;
		}
        #endregion PUBLIC CONTRUCTOR

        /// <summary>
        /// Null when the parameterless constructor is used or a null owner is passed.
        /// PostBackAction, the only reader here, checks it before touching AutoPostBackFlags.
        /// </summary>
        private WebDataTree _dataTree;

       
        /// <summary>
        /// Each ID is the event's position in _namesLocal plus the base class's property count.
        /// Local IDs therefore start right after the base's own slots and never overlap them.
        /// Example: with a base count of N, KeyDown is N + 0 and NodeRemoved is N + 41. Adding an
        /// event in the middle shifts every later offset. That change has to be made in the same
        /// way in _namesLocal and NumberOfPropertiesLocal.
        /// </summary>
        private const int KeyDownID = 0 + ClientEventsBase.NumberOfProperties;
        private const int KeyPressID = 1 + ClientEventsBase.NumberOfProperties;
        private const int KeyUpID = 2 + ClientEventsBase.NumberOfProperties;
        private const int NodeClickID = 3 + ClientEventsBase.NumberOfProperties;
        private const int NodeCollapsedID = 4 + ClientEventsBase.NumberOfProperties;
        private const int NodeCollapsingID = 5 + ClientEventsBase.NumberOfProperties;
        private const int NodeExpandedID = 6 + ClientEventsBase.NumberOfProperties;
        private const int NodeExpandingID = 7 + ClientEventsBase.NumberOfProperties;
        private const int NodeHoveredID = 8 + ClientEventsBase.NumberOfProperties;
        private const int NodeUnhoveredID = 9 + ClientEventsBase.NumberOfProperties;
        private const int NodePopulatedID = 10 + ClientEventsBase.NumberOfProperties;
        private const int NodePopulatingID = 11 + ClientEventsBase.NumberOfProperties;
        private const int NodeEditingEnteredID = 12 + ClientEventsBase.NumberOfProperties;
        private const int NodeEditingEnteringID = 13 + ClientEventsBase.NumberOfProperties;
        private const int NodeEditingExitedID = 14 + ClientEventsBase.NumberOfProperties;
        private const int NodeEditingExitingID = 15 + ClientEventsBase.NumberOfProperties;
        private const int NodeEditingTextChangedID = 16 + ClientEventsBase.NumberOfProperties;
        private const int NodeEditingTextChangingID = 17 + ClientEventsBase.NumberOfProperties;
        private const int SelectionChangedID = 18 + ClientEventsBase.NumberOfProperties;
        private const int SelectionChangingID = 19 + ClientEventsBase.NumberOfProperties;
        /// <summary>
        /// DragStart through NodeDropped, offsets 20 to 27, follow the order of _namesLocal, not
        /// the order of the property declarations below. The declarations can be rearranged freely;
        /// these numbers cannot.
        /// </summary>
        private const int DragStartID = 20 + ClientEventsBase.NumberOfProperties;
        private const int DragEnterID = 21 + ClientEventsBase.NumberOfProperties;
        private const int DragMoveID = 22 + ClientEventsBase.NumberOfProperties;
        private const int DragLeaveID = 23 + ClientEventsBase.NumberOfProperties;
        private const int DragEndID = 24 + ClientEventsBase.NumberOfProperties;
        private const int DragCancelID = 25 + ClientEventsBase.NumberOfProperties;
        /// <summary>
        /// NodeDropping is 26 and NodeDropped is 27, matching the array, where Dropping comes
        /// first. Their properties are declared in the opposite order.
        /// </summary>
        private const int NodeDroppingID = 26 + ClientEventsBase.NumberOfProperties;
        private const int NodeDroppedID = 27 + ClientEventsBase.NumberOfProperties;
        private const int ActivationChangedID = 28 + ClientEventsBase.NumberOfProperties;
        private const int ActivationChangingID = 29 + ClientEventsBase.NumberOfProperties;
        /// <summary>
        /// CheckBoxSelectionChanged is offset 30, although its property is declared before
        /// DragStart. Only this numbering and the array order have to agree.
        /// </summary>
        private const int CheckBoxSelectionChangedID = 30 + ClientEventsBase.NumberOfProperties;
        private const int NodeCheckingID = 31 + ClientEventsBase.NumberOfProperties;
        private const int DataBindingID = 32 + ClientEventsBase.NumberOfProperties;
        private const int DataBoundID = 33 + ClientEventsBase.NumberOfProperties;
        private const int NodeRenderingID = 34 + ClientEventsBase.NumberOfProperties;
        private const int NodeRenderedID = 35 + ClientEventsBase.NumberOfProperties;
        private const int NodeCollectionRenderingID = 36 + ClientEventsBase.NumberOfProperties;
        private const int NodeCollectionRenderedID = 37 + ClientEventsBase.NumberOfProperties;
        private const int NodeAddingID = 38 + ClientEventsBase.NumberOfProperties;
        private const int NodeAddedID = 39 + ClientEventsBase.NumberOfProperties;
        private const int NodeRemovingID = 40 + ClientEventsBase.NumberOfProperties;
        /// <summary>
        /// Last local slot, offset 41. Offsets run from 0 to 41, which is why
        /// NumberOfPropertiesLocal is 42.
        /// </summary>
        private const int NodeRemovedID = 41 + ClientEventsBase.NumberOfProperties;

		#region PUBLIC PROPERTIES

		#region Base Class Overrides

		/// <summary>
		/// Must equal the number of ID constants above and the length of _namesLocal, both 42. If
		/// it were smaller than the highest offset plus one, a class deriving from this one would
		/// number its first event on top of NodeRemoved.
		/// </summary>
		private const int NumberOfPropertiesLocal = 42;
		/// <summary>
		/// Hides the base constant of the same name. A derived class that offsets its IDs from this
		/// constant starts after this class's 42 slots. Example: a base count of N gives N + 42, so
		/// a derived class's first ID would be N + 42 + 0.
		/// </summary>
		protected const int NumberOfProperties = NumberOfPropertiesLocal + ClientEventsBase.NumberOfProperties;

		#endregion Base Class Overrides

		#region KeyDown
		/// <summary>
		/// Client side event handler for the node's KeyDown event. The event handler has two parameters sender and eventArgs and the type of the KeyDown one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_KeyDown")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string KeyDown
		{
			// Stored under KeyDownID, offset 0. PostBackAction has no branch for any key event, so
			// KeyDown, KeyPress and KeyUp always report Off, whatever the owner's flags are.
			get
			{
				return GetProperty( KeyDownID );
			}
			set
			{
				// Writes to the same ID the getter reads. The two must name the same constant, or
				// the value written would not be the one read back. The same rule holds for every
				// property below.
				SetProperty( KeyDownID, value );
			}
		}
		#endregion  // KeyDown

		#region KeyPress
		/// <summary>
		/// Client side event handler for the node's KeyPress event. The event handler has two parameters sender and eventArgs and the type of the KeyPress one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_KeyPress")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string KeyPress
		{
			// Offset 1. The designer text comes from the LD_DT_CE_KeyPress key. The handler name
			// itself lives in slot KeyPressID.
			get
			{
				return GetProperty( KeyPressID );
			}
			set
			{
				SetProperty( KeyPressID, value );
			}
		}
		#endregion  // KeyPress

		#region KeyUp
		/// <summary>
		/// Client side event handler for the node's KeyUp event. The event handler has two parameters sender and eventArgs and the type of the KeyUp one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_KeyUp")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string KeyUp
		{
			// Offset 2, the last of the three key events.
			get
			{
				return GetProperty( KeyUpID );
			}
			set
			{
				SetProperty( KeyUpID, value );
			}
		}
		#endregion  // KeyUp

		#region NodeClick
		/// <summary>
		/// Client side event handler for the node's NodeClick event. The event handler has two parameters sender and eventArgs and the type of the NodeClick one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeClick")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeClick
		{
			// Offset 3. This is one of the nine events PostBackAction can turn into a post back,
			// through the owner's AutoPostBackFlags.NodeClick.
			get
			{
				return GetProperty( NodeClickID );
			}
			set
			{
				SetProperty( NodeClickID, value );
			}
		}
		#endregion  // NodeClick

		#region NodeCollapsed
		/// <summary>
		/// Client side event handler for the node's NodeCollapsed event. The event handler has two parameters sender and eventArgs and the type of the NodeCollapsed one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeCollapsed")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeCollapsed
		{
			// Offset 4. NodeCollapsed can post back through AutoPostBackFlags.NodeCollapsed.
			// NodeCollapsing, offset 5, has no branch and always reports Off.
			get
			{
				return GetProperty( NodeCollapsedID );
			}
			set
			{
				SetProperty( NodeCollapsedID, value );
			}
		}
		#endregion  // NodeCollapsed

		#region NodeCollapsing
		/// <summary>
		/// Client side event handler for the node's NodeCollapsing event. The event handler has two parameters sender and eventArgs and the type of the NodeCollapsing one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeCollapsing")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeCollapsing
		{
			get
			{
				return GetProperty( NodeCollapsingID );
			}
			set
			{
				SetProperty( NodeCollapsingID, value );
			}
		}
		#endregion  // NodeCollapsing

		#region NodeExpanded
		/// <summary>
		/// Client side event handler for the node's NodeExpanded event. The event handler has two parameters sender and eventArgs and the type of the NodeExpanded one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeExpanded")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeExpanded
		{
			// Offset 6. It posts back according to AutoPostBackFlags.NodeExpanded. The paired
			// NodeExpanding, offset 7, has no flag and always reports Off.
			get
			{
				return GetProperty( NodeExpandedID );
			}
			set
			{
				SetProperty( NodeExpandedID, value );
			}
		}
		#endregion  // NodeExpanded

		#region NodeExpanding
		/// <summary>
		/// Client side event handler for the node's NodeExpanding event. The event handler has two parameters sender and eventArgs and the type of the NodeExpanding one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeExpanding")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeExpanding
		{
			get
			{
				return GetProperty( NodeExpandingID );
			}
			set
			{
				SetProperty( NodeExpandingID, value );
			}
		}
		#endregion  // NodeExpanding

		#region NodeHovered
		/// <summary>
		/// Client side event handler for the node's NodeHovered event. The event handler has two parameters sender and eventArgs and the type of the NodeHovered one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeHovered")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeHovered
		{
			// Offsets 8 and 9 are hovered and unhovered. Neither appears in PostBackAction, so
			// hovering never posts back.
			get
			{
				return GetProperty( NodeHoveredID );
			}
			set
			{
				SetProperty( NodeHoveredID, value );
			}
		}
		#endregion  // NodeHovered

		#region NodeUnhovered
		/// <summary>
		/// Client side event handler for the node's NodeUnhovered event. The event handler has two parameters sender and eventArgs and the type of the NodeUnhovered one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeUnhovered")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeUnhovered
		{
			get
			{
				return GetProperty( NodeUnhoveredID );
			}
			set
			{
				SetProperty( NodeUnhoveredID, value );
			}
		}
		#endregion  // NodeUnhovered

		#region NodePopulated
		/// <summary>
		/// Client side event handler for the node's NodePopulated event. The event handler has two parameters sender and eventArgs and the type of the NodePopulated one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodePopulated")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodePopulated
		{
			// Offsets 10 and 11 are populated and populating. Neither has a post-back branch.
			get
			{
				return GetProperty( NodePopulatedID );
			}
			set
			{
				SetProperty( NodePopulatedID, value );
			}
		}
		#endregion  // NodePopulated

		#region NodePopulating
		/// <summary>
		/// Client side event handler for the node's NodePopulating event. The event handler has two parameters sender and eventArgs and the type of the NodePopulating one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodePopulating")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodePopulating
		{
			get
			{
				return GetProperty( NodePopulatingID );
			}
			set
			{
				SetProperty( NodePopulatingID, value );
			}
		}
		#endregion  // NodePopulating

		#region NodeEditingEntered
		/// <summary>
		/// Client side event handler for the node's NodeEditingEntered event. The event handler has two parameters sender and eventArgs and the type of the NodeEditingEntered one is Infragistics.Web.UI.NodeEditingEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeEditingEntered")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeEditingEntered
		{
			// Offset 12. It is declared with NodeEditingEventArgs. The Entering and Exiting events
			// use CancelNodeEditingEventArgs instead.
			get
			{
				return GetProperty( NodeEditingEnteredID );
			}
			set
			{
				SetProperty( NodeEditingEnteredID, value );
			}
		}
		#endregion  // NodeEditingEntered

		#region NodeEditingEntering
		/// <summary>
		/// Client side event handler for the node's NodeEditingEntering event. The event handler has two parameters sender and eventArgs and the type of the NodeEditingEntering one is Infragistics.Web.UI.CancelNodeEditingEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeEditingEntering")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeEditingEntering
		{
			// Offset 13, declared with CancelNodeEditingEventArgs. Neither the Entering nor the
			// Entered event posts back.
			get
			{
				return GetProperty( NodeEditingEnteringID );
			}
			set
			{
				SetProperty( NodeEditingEnteringID, value );
			}
		}
		#endregion  // NodeEditingEntering

		#region NodeEditingExited
		/// <summary>
		/// Client side event handler for the node's NodeEditingExited event. The event handler has two parameters sender and eventArgs and the type of the NodeEditingExited one is Infragistics.Web.UI.NodeEditingEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeEditingExited")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeEditingExited
		{
			// Offsets 14 and 15 are exited and exiting, and they share the same argument split as
			// entered and entering. No post back.
			get
			{
				return GetProperty( NodeEditingExitedID );
			}
			set
			{
				SetProperty( NodeEditingExitedID, value );
			}
		}
		#endregion  // NodeEditingExited

		#region NodeEditingExiting
		/// <summary>
		/// Client side event handler for the node's NodeEditingExiting event. The event handler has two parameters sender and eventArgs and the type of the NodeEditingExiting one is Infragistics.Web.UI.CancelNodeEditingEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeEditingExiting")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeEditingExiting
		{
			get
			{
				return GetProperty( NodeEditingExitingID );
			}
			set
			{
				SetProperty( NodeEditingExitingID, value );
			}
		}
		#endregion  // NodeEditingExiting

		#region NodeEditingTextChanged
		/// <summary>
		/// Client side event handler for the node's NodeEditingTextChanged event. The event handler has two parameters sender and eventArgs and the type of the NodeEditingTextChanged one is Infragistics.Web.UI.TextChangeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanged")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeEditingTextChanged
		{
			// Offset 16. This is the only editing event with a post-back branch, through
			// AutoPostBackFlags.NodeEditingTextChanged.
			get
			{
				return GetProperty( NodeEditingTextChangedID );
			}
			set
			{
				SetProperty( NodeEditingTextChangedID, value );
			}
		}
		#endregion  // NodeEditingTextChanged

		#region NodeEditingTextChanging
		/// <summary>
		/// Client side event handler for the node's NodeEditingTextChanging event. The event handler has two parameters sender and eventArgs and the type of the NodeEditingTextChanging one is Infragistics.Web.UI.TextChangeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanging")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeEditingTextChanging
		{
			// Offset 17. It is declared with the same TextChangeEventArgs as the Changed event,
			// but it always reports Off.
			get
			{
				return GetProperty( NodeEditingTextChangingID );
			}
			set
			{
				SetProperty( NodeEditingTextChangingID, value );
			}
		}
		#endregion  // NodeEditingTextChanging

		#region SelectionChanged
		/// <summary>
		/// Client side event handler for the node's SelectionChanged event. The event handler has two parameters sender and eventArgs and the type of the SelectionChanged one is Infragistics.Web.UI.DataTreeSelectionEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_SelectionChanged")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string SelectionChanged
		{
			// Offset 18. It posts back according to AutoPostBackFlags.SelectionChanged.
			get
			{
				return GetProperty( SelectionChangedID );
			}
			set
			{
				SetProperty( SelectionChangedID, value );
			}
		}
		#endregion  // SelectionChanged

		#region SelectionChanging
		/// <summary>
		/// Client side event handler for the node's SelectionChanging event. The event handler has two parameters sender and eventArgs and the type of the SelectionChanging one is Infragistics.Web.UI.DataTreeSelectionEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_SelectionChanging")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string SelectionChanging
		{
			// Offset 19. It has no post-back branch.
			get
			{
				return GetProperty( SelectionChangingID );
			}
			set
			{
				SetProperty( SelectionChangingID, value );
			}
		}
		#endregion  // SelectionChanging

		#region CheckBoxSelectionChanged
		/// <summary>
		/// Client side event handler for the node's CheckBoxSelectionChanged event. The event handler has two parameters sender and eventArgs and the type of the CheckBoxSelectionChanged one is Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string CheckBoxSelectionChanged
		{
			// Offset 30, even though it is declared here. It posts back according to
			// AutoPostBackFlags.CheckBoxSelectionChanged.
			get
			{
				return GetProperty( CheckBoxSelectionChangedID );
			}
			set
			{
				SetProperty( CheckBoxSelectionChangedID, value );
			}
		}
		#endregion  // CheckBoxSelectionChanged

		#region NodeChecking
		/// <summary>
		/// Client side event handler for the node's NodeChecking event. The event handler has two parameters sender and eventArgs and the type of the NodeChecking one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeChecking")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeChecking
		{
			// Offset 31. It is declared with DataTreeNodeEventArgs rather than the checkbox
			// selection arguments, and it always reports Off.
			get
			{
				return GetProperty( NodeCheckingID );
			}
			set
			{
				SetProperty( NodeCheckingID, value );
			}
		}
		#endregion  // NodeChecking

		#region DragStart
		/// <summary>
		/// Client side event handler for the node's DragStart event. The event handler has two parameters sender and eventArgs and the type of the DragStart one is Infragistics.Web.UI.DataTreeDragMoveEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_DragStart")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string DragStart
		{
			// Offset 20, declared with DataTreeDragMoveEventArgs like DragMove. The other drag
			// events use DataTreeDragDropEventArgs.
			get
			{
				return GetProperty( DragStartID );
			}
			set
			{
				SetProperty( DragStartID, value );
			}
		}
		#endregion  // DragStart

		#region DragMove
		/// <summary>
		/// Client side event handler for the node's DragMove event. The event handler has two parameters sender and eventArgs and the type of the DragMove one is Infragistics.Web.UI.DataTreeDragMoveEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_DragOver")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string DragMove
		{
			// Offset 22. Its description key names DragOver, not DragMove. The key and the
			// property name are independent strings, so renaming the property leaves the key as it
			// is.
			get
			{
				return GetProperty( DragMoveID );
			}
			set
			{
				SetProperty( DragMoveID, value );
			}
		}
		#endregion  // DragMove

		#region DragEnter
		/// <summary>
		/// Client side event handler for the node's DragEnter event. The event handler has two parameters sender and eventArgs and the type of the DragEnter one is Infragistics.Web.UI.DataTreeDragDropEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_DragEnter")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string DragEnter
		{
			// Offset 21. None of DragStart, DragEnter, DragMove, DragLeave, DragEnd or DragCancel
			// posts back. Among the drag-and-drop events, only NodeDropped does.
			get
			{
				return GetProperty( DragEnterID );
			}
			set
			{
				SetProperty( DragEnterID, value );
			}
		}
		#endregion  // DragEnter

		#region DragLeave
		/// <summary>
		/// Client side event handler for the node's DragLeave event. The event handler has two parameters sender and eventArgs and the type of the DragLeave one is Infragistics.Web.UI.DataTreeDragDropEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_DragLeave")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string DragLeave
		{
			// Offset 23.
			get
			{
				return GetProperty( DragLeaveID );
			}
			set
			{
				SetProperty( DragLeaveID, value );
			}
		}
		#endregion  // DragLeave

		#region DragEnd
		/// <summary>
		/// Client side event handler for the node's DragEnd event. The event handler has two parameters sender and eventArgs and the type of the DragEnd one is Infragistics.Web.UI.DataTreeDragDropEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_DragEnd")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string DragEnd
		{
			// Offset 24.
			get
			{
				return GetProperty( DragEndID );
			}
			set
			{
				SetProperty( DragEndID, value );
			}
		}
		#endregion  // DragEnd

		#region DragCancel
		/// <summary>
		/// Client side event handler for the node's DragCancel event. The event handler has two parameters sender and eventArgs and the type of the DragCancel one is Infragistics.Web.UI.DataTreeDragDropEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_DragCancel")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string DragCancel
		{
			// Offset 25, the last drag offset before the drop events.
			get
			{
				return GetProperty( DragCancelID );
			}
			set
			{
				SetProperty( DragCancelID, value );
			}
		}
		#endregion  // DragCancel

		#region NodeDropped
		/// <summary>
		/// Client side event handler for the node's NodeDropped event. The event handler has two parameters sender and eventArgs and the type of the NodeDropped one is Infragistics.Web.UI.DataTreeDragDropEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_DragDroped")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeDropped
		{
			// Offset 27. This is the only drag-and-drop event with a post-back branch, through
			// AutoPostBackFlags.NodeDropped. Its description key is LD_DT_CE_DragDroped.
			get
			{
				return GetProperty( NodeDroppedID );
			}
			set
			{
				SetProperty( NodeDroppedID, value );
			}
		}
		#endregion  // NodeDropped

		#region NodeDropping
		/// <summary>
		/// Client side event handler for the node's NodeDropping event. The event handler has two parameters sender and eventArgs and the type of the NodeDropping one is Infragistics.Web.UI.DataTreeDragDropEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_DragDroping")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeDropping
		{
			// Offset 26. Its description key is LD_DT_CE_DragDroping. It always reports Off.
			get
			{
				return GetProperty( NodeDroppingID );
			}
			set
			{
				SetProperty( NodeDroppingID, value );
			}
		}
		#endregion  // NodeDropping

		#region ActivationChanged
		/// <summary>
		/// Client side event handler for the node's ActivationChanged event. The event handler has two parameters sender and eventArgs and the type of the ActivationChanged one is Infragistics.Web.UI.DataTreeActivationEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_ActivationChanged")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string ActivationChanged
		{
			// Offset 28. Activation has no post-back branch, not even for the Changed event.
			get
			{
				return GetProperty( ActivationChangedID );
			}
			set
			{
				SetProperty( ActivationChangedID, value );
			}
		}
		#endregion  // ActivationChanged

		#region ActivationChanging
		/// <summary>
		/// Client side event handler for the node's ActivationChanging event. The event handler has two parameters sender and eventArgs and the type of the ActivationChanging one is Infragistics.Web.UI.DataTreeActivationEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_ActivationChanging")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string ActivationChanging
		{
			// Offset 29.
			get
			{
				return GetProperty( ActivationChangingID );
			}
			set
			{
				SetProperty( ActivationChangingID, value );
			}
		}
		#endregion  // ActivationChanging

		#region DataBinding
		/// <summary>
		/// Client side event handler for the node's DataBinding event. The event handler has two parameters sender and eventArgs and the type of the DataBinding one is Infragistics.Web.UI.DataTreeNodeRangeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_DataBinding")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string DataBinding
		{
			// Offsets 32 and 33 are binding and bound. Both take DataTreeNodeRangeEventArgs, and
			// neither posts back.
			get
			{
				return GetProperty( DataBindingID );
			}
			set
			{
				SetProperty( DataBindingID, value );
			}
		}
		#endregion  // DataBinding

		#region DataBound
		/// <summary>
		/// Client side event handler for the node's DataBound event. The event handler has two parameters sender and eventArgs and the type of the DataBound one is Infragistics.Web.UI.DataTreeNodeRangeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_DataBound")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string DataBound
		{
			get
			{
				return GetProperty( DataBoundID );
			}
			set
			{
				SetProperty( DataBoundID, value );
			}
		}
		#endregion  // DataBound

		#region NodeRendering
		/// <summary>
		/// Client side event handler for the node's NodeRendering event. The event handler has two parameters sender and eventArgs and the type of the NodeRendering one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeRendering")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeRendering
		{
			// Offsets 34 and 35 are node rendering and rendered. Both take DataTreeNodeEventArgs,
			// and neither posts back.
			get
			{
				return GetProperty( NodeRenderingID );
			}
			set
			{
				SetProperty( NodeRenderingID, value );
			}
		}
		#endregion  // NodeRendering

		#region NodeRendered
		/// <summary>
		/// Client side event handler for the node's NodeRendered event. The event handler has two parameters sender and eventArgs and the type of the NodeRendered one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeRendered")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeRendered
		{
			get
			{
				return GetProperty( NodeRenderedID );
			}
			set
			{
				SetProperty( NodeRenderedID, value );
			}
		}
		#endregion  // NodeRendered

		#region NodeCollectionRendering
		/// <summary>
		/// Client side event handler for the node's NodeCollectionRendering event. The event handler has two parameters sender and eventArgs and the type of the NodeCollectionRendering one is Infragistics.Web.UI.DataTreeNodeRangeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendering")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeCollectionRendering
		{
			// Offsets 36 and 37 are collection rendering and rendered. Both take
			// DataTreeNodeRangeEventArgs rather than node arguments.
			get
			{
				return GetProperty( NodeCollectionRenderingID );
			}
			set
			{
				SetProperty( NodeCollectionRenderingID, value );
			}
		}
		#endregion  // NodeCollectionRendering

		#region NodeCollectionRendered
		/// <summary>
		/// Client side event handler for the node's NodeCollectionRendered event. The event handler has two parameters sender and eventArgs and the type of the NodeCollectionRendered one is Infragistics.Web.UI.DataTreeNodeRangeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendered")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeCollectionRendered
		{
			get
			{
				return GetProperty( NodeCollectionRenderedID );
			}
			set
			{
				SetProperty( NodeCollectionRenderedID, value );
			}
		}
		#endregion  // NodeCollectionRendered

		#region NodeAdding
		/// <summary>
		/// Client side event handler for the node's NodeAdding event. The event handler has two parameters sender and eventArgs and the type of the NodeAdding one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeAdding")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeAdding
		{
			// Offset 38. It has no branch; only the Added event posts back.
			get
			{
				return GetProperty( NodeAddingID );
			}
			set
			{
				SetProperty( NodeAddingID, value );
			}
		}
		#endregion  // NodeAdding

		#region NodeAdded
		/// <summary>
		/// Client side event handler for the node's NodeAdded event. The event handler has two parameters sender and eventArgs and the type of the NodeAdded one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeAdded")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeAdded
		{
			// Offset 39. It posts back according to AutoPostBackFlags.NodeAdded.
			get
			{
				return GetProperty( NodeAddedID );
			}
			set
			{
				SetProperty( NodeAddedID, value );
			}
		}
		#endregion  // NodeAdded

		#region NodeRemoving
		/// <summary>
		/// Client side event handler for the node's NodeRemoving event. The event handler has two parameters sender and eventArgs and the type of the NodeRemoving one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeRemoving")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeRemoving
		{
			// Offset 40. It has no branch; only the Removed event posts back.
			get
			{
				return GetProperty( NodeRemovingID );
			}
			set
			{
				SetProperty( NodeRemovingID, value );
			}
		}
		#endregion  // NodeRemoving

		#region NodeRemoved
		/// <summary>
		/// Client side event handler for the node's NodeRemoved event. The event handler has two parameters sender and eventArgs and the type of the NodeRemoved one is Infragistics.Web.UI.DataTreeNodeEventArgs.
		/// </summary>		
		[LocalizedDescription("LD_DT_CE_NodeRemoved")]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[DefaultValue( "" )]
		public string NodeRemoved
		{
			// Offset 41, the highest local offset. It posts back according to
			// AutoPostBackFlags.NodeRemoved.
			get
			{
				return GetProperty( NodeRemovedID );
			}
			set
			{
				SetProperty( NodeRemovedID, value );
			}
		}
		#endregion  // NodeRemoved


		#endregion PUBLIC PROPERTIES

		#region METHODS

		#region PostBackAction
        /// <summary>
        /// Returns true if the event needs to trigger a post back
        /// </summary>
        protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
        {
            // Without an owner there are no flags to consult, so every event falls through to Off.
            if ( null != _dataTree )
            {
                // indexOfClientEventName is compared with the ID constants, so it carries the base
                // offset, not the bare position in _namesLocal. Example: NodeClick matches at N +
                // 3, not at 3. Only nine events have branches, and every event ending in -ing
                // falls through.
                if ( NodeClickID == indexOfClientEventName )
                    return _dataTree.AutoPostBackFlags.NodeClick;
                else if ( NodeEditingTextChangedID == indexOfClientEventName )
                    return _dataTree.AutoPostBackFlags.NodeEditingTextChanged;
                else if ( SelectionChangedID == indexOfClientEventName )
                    return _dataTree.AutoPostBackFlags.SelectionChanged;
                else if ( CheckBoxSelectionChangedID == indexOfClientEventName )
                    return _dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
                else if ( NodeExpandedID == indexOfClientEventName )
                    return _dataTree.AutoPostBackFlags.NodeExpanded;
                else if ( NodeCollapsedID == indexOfClientEventName )
                    return _dataTree.AutoPostBackFlags.NodeCollapsed;
                else if ( NodeAddedID == indexOfClientEventName )
                    return _dataTree.AutoPostBackFlags.NodeAdded;
                else if ( NodeRemovedID == indexOfClientEventName )
                    return _dataTree.AutoPostBackFlags.NodeRemoved;
                else if ( NodeDroppedID == indexOfClientEventName )
                    return _dataTree.AutoPostBackFlags.NodeDropped;
            }
            // Reached when there is no owner, for local events without a branch, and for any index
            // outside the nine listed above. Indexes below the local range never match a local ID.
            return AutoPostBackFlag.Off;
        }
		#endregion PostBackAction

		#endregion METHODS

		/// <summary>
		/// Order is the contract: position i holds the name whose ID has offset i. Example: entry 3
		/// is NodeClick and NodeClickID is 3 plus the base count. The field is static and is
		/// assigned before either constructor reads it. Every instance passes this same array to
		/// AddNames, and nothing in this class changes its contents.
		/// </summary>
		private static string[] _namesLocal = new string[]
												{
													"KeyDown",
													"KeyPress",
													"KeyUp",
													"NodeClick",
													"NodeCollapsed",
													"NodeCollapsing",
													"NodeExpanded",
													"NodeExpanding",
													"NodeHovered",
													"NodeUnhovered",
													"NodePopulated",
													"NodePopulating",
													"NodeEditingEntered",
													"NodeEditingEntering",
													"NodeEditingExited",
													"NodeEditingExiting",
													"NodeEditingTextChanged",
													"NodeEditingTextChanging",
													"SelectionChanged",
													"SelectionChanging",
													"DragStart",
													"DragEnter",
													"DragMove",
													"DragLeave",
													"DragEnd",
													"DragCancel",
													"NodeDropping",
													"NodeDropped",
													"ActivationChanged",
													"ActivationChanging",
													"CheckBoxSelectionChanged",
													"NodeChecking",
													"DataBinding",
													"DataBound",
													"NodeRendering",
													"NodeRendered",
													"NodeCollectionRendering",
													"NodeCollectionRendered",
													"NodeAdding",
													"NodeAdded",
													"NodeRemoving",
													"NodeRemoved"														 
												};
	}
}
