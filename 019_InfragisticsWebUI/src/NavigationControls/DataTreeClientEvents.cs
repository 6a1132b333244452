#region Using directives

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

#endregion // Using directives

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// A component that manages client side events.
	/// </summary>
	public class DataTreeClientEvents : ClientEventsBase
	{
		#region Indexing constants

		/// <summary>
		/// Event IDs run consecutively from 3 to 44, one per entry in _namesLocal and in the same
		/// order, so the name at position n of that array pairs with ID n + 3. Inserting, removing
		/// or reordering an ID means changing the array the same way, or a property will read and
		/// write another event's slot.
		/// </summary>
		private const int KeyDownID = 3;
		private const int KeyPressID = 4;
		private const int KeyUpID = 5;
		private const int NodeClickID = 6;
		private const int NodeCollapsedID = 7;
		private const int NodeCollapsingID = 8;
		private const int NodeExpandedID = 9;
		private const int NodeExpandingID = 10;
		private const int NodeHoveredID = 11;
		private const int NodeUnhoveredID = 12;
		private const int NodePopulatedID = 13;
		private const int NodePopulatingID = 14;
        private const int NodeEditingEnteredID = 15;
        private const int NodeEditingEnteringID = 16;
        private const int NodeEditingExitedID = 17;
        private const int NodeEditingExitingID = 18;
        private const int NodeEditingTextChangedID = 19;
        private const int NodeEditingTextChangingID = 20;
		private const int SelectionChangedID = 21;
		private const int SelectionChangingID = 22;
		private const int DragStartID = 23;
		private const int DragEnterID = 24;
		private const int DragMoveID = 25;
		private const int DragLeaveID = 26;
		private const int DragEndID = 27;
		private const int DragCancelID = 28;
		private const int NodeDroppingID = 29;
		private const int NodeDroppedID = 30;
        private const int ActivationChangedID = 31;
        private const int ActivationChangingID = 32;
        private const int CheckBoxSelectionChangedID = 33;
        private const int NodeCheckingID = 34;
        private const int DataBindingID = 35;
        private const int DataBoundID = 36;
        private const int NodeRenderingID = 37;
        private const int NodeRenderedID = 38;
        private const int NodeCollectionRenderingID = 39;
        private const int NodeCollectionRenderedID = 40;
        private const int NodeAddingID = 41;
        private const int NodeAddedID = 42;
        private const int NodeRemovingID = 43;
        private const int NodeRemovedID = 44;
		/// <summary>
		/// This must equal the number of names in _namesLocal (42, for IDs 3 through 44). The total
		/// NumberOfProperties adds this to the base count, so a wrong value gives every event slot
		/// the wrong size.
		/// </summary>
		private const int NumberOfPropertiesLocal = 42;

		/// <summary>
		/// The indexing constant which tells us how many properties there are.
		/// </summary>
		protected new const int NumberOfProperties = NumberOfPropertiesLocal + ClientEventsBase.NumberOfProperties;

		#endregion // Indexing constants

		#region Member Variables

		/// <summary>
		/// This stays null when the parameterless constructor is used, and PostBackAction then
		/// returns Off for every event.
		/// </summary>
		private WebDataTree _dataTree;

        #endregion // Member Variables

        #region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DataTreeClientEvents"/> class with a default state.
		/// </summary>
		public DataTreeClientEvents():base(null, false)
		{
			// _namesLocal is a static field, so it is already filled when this runs. Registering
			// the names here, before any property is read or set, gives each ID a name to pair
			// with.
			AddNames(_namesLocal); // Method provided by ClientEventsBase
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataTreeClientEvents"/> class with the specified owner.
		/// </summary>
		/// <param name="owner">A reference to another component that owns this component and implements <see cref="IClientEventsOwner"></see>.</param>
		/// <param name="trackViewState">A boolean indicating whether or not we should track changes to view state.</param>
		/// <remarks>Constructor provided so that we track the owner if any.</remarks>
		public DataTreeClientEvents(WebDataTree owner, bool trackViewState):base(owner, trackViewState)
		{
			AddNames(_namesLocal); // Method provided by ClientEventsBase
			// The owner is kept as a WebDataTree, and not only as the base's owner, so
			// PostBackAction can read the tree's AutoPostBackFlags. A null owner is accepted and
			// turns all postbacks off.
			_dataTree = owner;
		}

		#endregion // Constructor

        #region Public Properties

        /// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when some key is pressed down.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_KeyDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string KeyDown
		{
			get
			{
				return GetProperty(KeyDownID);
			}
			set
			{
				SetProperty(KeyDownID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when some key is pressed.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_KeyPress")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string KeyPress
		{
			get
			{
				return GetProperty(KeyPressID);
			}
			set
			{
				SetProperty(KeyPressID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when some key is released.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_KeyUp")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string KeyUp
		{
			get
			{
				return GetProperty(KeyUpID);
			}
			set
			{
				SetProperty(KeyUpID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when a node is clicked.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_NodeClick")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodeClick
		{
			get
			{
				return GetProperty(NodeClickID);
			}
			set
			{
				SetProperty(NodeClickID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when a node has been collapsed.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_NodeCollapsed")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodeCollapsed
		{
			get
			{
				return GetProperty(NodeCollapsedID);
			}
			set
			{
				SetProperty(NodeCollapsedID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when a node is about to be collapsed.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_NodeCollapsing")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodeCollapsing
		{
			get
			{
				return GetProperty(NodeCollapsingID);
			}
			set
			{
				SetProperty(NodeCollapsingID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when a node has been expanded.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_NodeExpanded")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodeExpanded
		{
			get
			{
				return GetProperty(NodeExpandedID);
			}
			set
			{
				SetProperty(NodeExpandedID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when a node is about to be expanded.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_NodeExpanding")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodeExpanding
		{
			get
			{
				return GetProperty(NodeExpandingID);
			}
			set
			{
				SetProperty(NodeExpandingID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when the mouse hovers over a node.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_NodeHovered")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodeHovered
		{
			get
			{
				return GetProperty(NodeHoveredID);
			}
			set
			{
				SetProperty(NodeHoveredID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when the mouse is no longer hovering over a node.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_NodeUnhovered")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodeUnhovered
		{
			get
			{
				return GetProperty(NodeUnhoveredID);
			}
			set
			{
				SetProperty(NodeUnhoveredID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when a node has populated its children.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_NodePopulated")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodePopulated
		{
			get
			{
				return GetProperty(NodePopulatedID);
			}
			set
			{
				SetProperty(NodePopulatedID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when a node is about to populate its children.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_NodePopulating")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodePopulating
		{
			get
			{
				return GetProperty(NodePopulatingID);
			}
			set
			{
				SetProperty(NodePopulatingID, value);
			}
		}

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when <see cref="WebDataTree"/> enters edit mode.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeEditingEntered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeEditingEntered
        {
            get
            {
                return GetProperty(NodeEditingEnteredID);
            }
            set
            {
                SetProperty(NodeEditingEnteredID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when <see cref="WebDataTree"/> about to enter edit mode.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeEditingEntering")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeEditingEntering
        {
            get
            {
                return GetProperty(NodeEditingEnteringID);
            }
            set
            {
                SetProperty(NodeEditingEnteringID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when <see cref="WebDataTree"/> exits edit mode.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeEditingExited")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeEditingExited
        {
            get
            {
                return GetProperty(NodeEditingExitedID);
            }
            set
            {
                SetProperty(NodeEditingExitedID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when <see cref="WebDataTree"/> about to exit edit mode.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeEditingExiting")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeEditingExiting
        {
            get
            {
                return GetProperty(NodeEditingExitingID);
            }
            set
            {
                SetProperty(NodeEditingExitingID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when text for editing node has been changed.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeEditingTextChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeEditingTextChanged
        {
            get
            {
                return GetProperty(NodeEditingTextChangedID);
            }
            set
            {
                SetProperty(NodeEditingTextChangedID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when text for editing node is about to be changed.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeEditingTextChanging")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeEditingTextChanging
        {
            get
            {
                return GetProperty(NodeEditingTextChangingID);
            }
            set
            {
                SetProperty(NodeEditingTextChangingID, value);
            }
        }

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when selection has been changed.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_SelectionChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string SelectionChanged
		{
			get
			{
				return GetProperty(SelectionChangedID);
			}
			set
			{
				SetProperty(SelectionChangedID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when selection is about to be changed.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_SelectionChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string SelectionChanging
		{
			get
			{
				return GetProperty(SelectionChangingID);
			}
			set
			{
				SetProperty(SelectionChangingID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when checkboxes selection has been changed.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string CheckBoxSelectionChanged
		{
			get
			{
				return GetProperty(CheckBoxSelectionChangedID);
			}
			set
			{
				SetProperty(CheckBoxSelectionChangedID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when nodes checkstate is changing.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_NodeChecking")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
								  "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodeChecking
		{
			get
			{
				return GetProperty(NodeCheckingID);
			}
			set
			{
				SetProperty(NodeCheckingID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when dragging has started.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_DragStart")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", 
								  "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string DragStart
		{
			get
			{
				return GetProperty(DragStartID);
			}
			set
			{
				SetProperty(DragStartID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when the mouse hovers over the dragged node.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_DragOver")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", 
								  "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string DragMove
		{
			get
			{
				return GetProperty(DragMoveID);
			}
			set
			{
				SetProperty(DragMoveID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when the mouse hovers over some node.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_DragEnter")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", 
								  "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string DragEnter
		{
			get
			{
				return GetProperty(DragEnterID);
			}
			set
			{
				SetProperty(DragEnterID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when the dragged node leaves some node.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_DragLeave")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", 
								  "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string DragLeave
		{
			get
			{
				return GetProperty(DragLeaveID);
			}
			set
			{
				SetProperty(DragLeaveID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when dragging has ended.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_DragEnd")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", 
								  "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string DragEnd
		{
			get
			{
				return GetProperty(DragEndID);
			}
			set
			{
				SetProperty(DragEndID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when dragging has been cancelled.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_DragCancel")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", 
								  "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string DragCancel
		{
			get
			{
				return GetProperty(DragCancelID);
			}
			set
			{
				SetProperty(DragCancelID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when a node has been dropped.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_DragDroped")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", 
								  "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodeDropped
		{
			get
			{
				return GetProperty(NodeDroppedID);
			}
			set
			{
				SetProperty(NodeDroppedID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when a node is about to be dropped.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_DragDroping")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", 
								  "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string NodeDropping
		{
			get
			{
				return GetProperty(NodeDroppingID);
			}
			set
			{
				SetProperty(NodeDroppingID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of a JavaScript function that will be invoked when activation has been changed.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_ActivationChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", 
                         "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string ActivationChanged
		{
			get
			{
				return GetProperty(ActivationChangedID);
			}
			set
			{
				SetProperty(ActivationChangedID, value);
			}
		}

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when activation is about to be changed.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_ActivationChanging")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string ActivationChanging
        {
            get
            {
                return GetProperty(ActivationChangingID);
            }
            set
            {
                SetProperty(ActivationChangingID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when the datasource is about to be bound.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_DataBinding")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string DataBinding
        {
            get
            {
                return GetProperty(DataBindingID);
            }
            set
            {
                SetProperty(DataBindingID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when the datasource has been bound.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_DataBound")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string DataBound
        {
            get
            {
                return GetProperty(DataBoundID);
            }
            set
            {
                SetProperty(DataBoundID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when a node is about to be rendered.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeRendering")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeRendering
        {
            get
            {
                return GetProperty(NodeRenderingID);
            }
            set
            {
                SetProperty(NodeRenderingID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when a node has been rendered.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeRendered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeRendered
        {
            get
            {
                return GetProperty(NodeRenderedID);
            }
            set
            {
                SetProperty(NodeRenderedID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when a collection of nodes is about to be rendered.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeCollectionRendering")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeCollectionRendering
        {
            get
            {
                return GetProperty(NodeCollectionRenderingID);
            }
            set
            {
                SetProperty(NodeCollectionRenderingID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when a collection of nodes has been rendered.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeCollectionRendered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeCollectionRendered
        {
            get
            {
                return GetProperty(NodeCollectionRenderedID);
            }
            set
            {
                SetProperty(NodeCollectionRenderedID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when a new node is about to be added.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeAdding")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeAdding
        {
            get
            {
                return GetProperty(NodeAddingID);
            }
            set
            {
                SetProperty(NodeAddingID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when a new node has been added.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeAdded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeAdded
        {
            get
            {
                return GetProperty(NodeAddedID);
            }
            set
            {
                SetProperty(NodeAddedID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when a node is about to be removed.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeRemoving")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeRemoving
        {
            get
            {
                return GetProperty(NodeRemovingID);
            }
            set
            {
                SetProperty(NodeRemovingID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of a JavaScript function that will be invoked when a node has been removed.
        /// </summary>
        [LocalizedDescription("LD_DT_CE_NodeRemoved")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
                         "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string NodeRemoved
        {
            get
            {
                return GetProperty(NodeRemovedID);
            }
            set
            {
                SetProperty(NodeRemovedID, value);
            }
        }
		#endregion // Public Properties

        #region Protected Properties
        /// <summary>
        /// Determines which type of <see cref="AutoPostBackFlag"/> is needed for the client event.
        /// </summary>
        /// <param name="indexOfClientEventName">The client event index in the statically keep array for all supported client events.</param>
        protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
        {
            // Let the owner determine how post back events should be handled
            if (_dataTree != null)
            {
                // Only nine events can post back to the server: NodeClick, NodeEditingTextChanged,
                // SelectionChanged, CheckBoxSelectionChanged, NodeExpanded, NodeCollapsed,
                // NodeAdded, NodeRemoved and NodeDropped. Each one takes its setting from the
                // tree's flag of the same name, and every other index falls through to Off.
                if ( indexOfClientEventName == NodeClickID )
                {
                    return _dataTree.AutoPostBackFlags.NodeClick;
                }

                if ( indexOfClientEventName == NodeEditingTextChangedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeEditingTextChanged;
                }

                if ( indexOfClientEventName == SelectionChangedID )
                {
                    return _dataTree.AutoPostBackFlags.SelectionChanged;
                }

                if ( indexOfClientEventName == CheckBoxSelectionChangedID )
                {
                    return _dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
                }

                // Only the finished expand and collapse events are mapped. NodeExpanding and
                // NodeCollapsing never post back.
                if ( indexOfClientEventName == NodeExpandedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeExpanded;
                }

                if ( indexOfClientEventName == NodeCollapsedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeCollapsed;
                }

                if ( indexOfClientEventName == NodeAddedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeAdded;
                }

                if ( indexOfClientEventName == NodeRemovedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeRemoved;
                }

                // Only the finished drop is mapped. NodeDropping and the drag events return Off.
                if ( indexOfClientEventName == NodeDroppedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeDropped;
                }                
            }

            // This is reached for events with no postback flag, for any index outside 3 to 44, and
            // whenever no owning tree was given.
            return AutoPostBackFlag.Off;
        }
        #endregion // Protected Properties

        #region Private Instance Variables

        /// <summary>
        /// Entries are the client event names in ID order, starting at KeyDown for ID 3. The array
        /// is shared by all instances and must hold exactly NumberOfPropertiesLocal items. Each
        /// name here also matches its property name.
        /// </summary>
        private static string[] _namesLocal = new string[]{"KeyDown",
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
		#endregion // Private Instance Variables
	}
}
