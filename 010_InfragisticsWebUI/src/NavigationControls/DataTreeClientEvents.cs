using System;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// The class for client side events of WebDataTree.
	/// </summary>
    public class DataTreeClientEvents : ClientEventsBase
    {
        #region Fields

        #region Private
        /// <summary>
        /// IDs start at 3 because the base class is assumed to own slots 0 to 2. Each ID must equal
        /// 3 plus the position of its name in _namesLocal: KeyDown is at index 0, so 0 + 3 = 3, and
        /// NodeRemoved is at index 41, so 41 + 3 = 44. Adding, removing or reordering an event
        /// means changing this table and _namesLocal together. Otherwise a property reads or writes
        /// another event's slot.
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
        /// <summary>
        /// DragEnter is 24 and DragMove is 25, which matches the order in _namesLocal. The property
        /// declarations below list DragMove before DragEnter, but that order does not affect the
        /// mapping.
        /// </summary>
        private const int DragStartID = 23;
        private const int DragEnterID = 24;
        private const int DragMoveID = 25;
        private const int DragLeaveID = 26;
        private const int DragEndID = 27;
        private const int DragCancelID = 28;
        /// <summary>
        /// NodeDropping (29) comes before NodeDropped (30) here and in _namesLocal. PostBackAction
        /// tests NodeDroppedID, so swapping these values would move the postback check to the other
        /// event.
        /// </summary>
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
        /// This is the count of events this class adds. It must equal the length of _namesLocal,
        /// which is 42, and the range 3 to 44. Together with the 3 inherited slots it gives
        /// NumberOfProperties: 3 + 42 = 45.
        /// </summary>
        private const int NumberOfPropertiesLocal = 42;
        /// <summary>
        /// The designer resolves this editor type by its assembly-qualified name when it shows the
        /// property grid. Runtime page execution does not load it. Every handler property below
        /// uses it through the Editor attribute.
        /// </summary>
        private const string EventHandlerEditor = "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
        /// <summary>
        /// This field is null when the parameterless constructor is used. PostBackAction then
        /// reports Off for every event.
        /// </summary>
        private WebDataTree _dataTree;
        #endregion

        /// <summary>
        /// The number of <see cref="ClientEventsBase"/> properties for <see cref="WebDataTree"/>.
        /// </summary>
        protected new const int NumberOfProperties = 45;

        #endregion //Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="DataTreeClientEvents"/>
        /// </summary>
        public DataTreeClientEvents() : base(null, false)
        {
            // The names must be registered before any property is read or set. GetProperty and
            // SetProperty are keyed by the IDs above, and the IDs line up with these names.
            this.AddNames( _namesLocal );
        }

        /// <summary>
        /// Initializes a new instance of <see cref="DataTreeClientEvents"/>
        /// </summary>
        /// <param name="owner">Can be retrieved through the Owner property.</param>
        /// <param name="trackViewState">If true, this instance will track changes of its own properties.</param>
        public DataTreeClientEvents(WebDataTree owner, bool trackViewState ) : base( owner, trackViewState )
        {
            // Registration happens here too, so both constructors give the same ID-to-name layout
            // whatever the owner is.
            this.AddNames( _namesLocal );
            // The owner is kept only so that PostBackAction can read its AutoPostBackFlags. A null
            // owner is accepted and means no event posts back.
            this._dataTree = owner;
        }

        #endregion //Constructor

        #region Properties

        #region Public

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node is key downed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_KeyDown")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string KeyDown
        {
            get
            {
                // The value is a client-side function name that is emitted for the browser. The
                // default is the empty string, which the DefaultValue attribute also tells the
                // designer so nothing is persisted.
                return this.GetProperty(KeyDownID);
            }
            set
            {
                // NotifyParentProperty marks the parent as changed in the designer. Whether the
                // value is tracked in view state depends on the trackViewState flag passed to the
                // constructor.
                this.SetProperty(KeyDownID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node is key pressed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_KeyPress")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string KeyPress
        {
            get
            {
                return this.GetProperty(KeyPressID);
            }
            set
            {
                this.SetProperty(KeyPressID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node key is upped.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_KeyUp")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string KeyUp
        {
            get
            {
                return this.GetProperty(KeyUpID);
            }
            set
            {
                this.SetProperty(KeyUpID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node is clicked.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeClick")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeClick
        {
            get
            {
                return this.GetProperty(NodeClickID);
            }
            set
            {
                this.SetProperty(NodeClickID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after the node is collapsed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollapsed")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeCollapsed
        {
            get
            {
                return this.GetProperty(NodeCollapsedID);
            }
            set
            {
                this.SetProperty(NodeCollapsedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node is collapsed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollapsing")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeCollapsing
        {
            get
            {
                return this.GetProperty(NodeCollapsingID);
            }
            set
            {
                this.SetProperty(NodeCollapsingID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after the node is expanded.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeExpanded")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeExpanded
        {
            get
            {
                return this.GetProperty(NodeExpandedID);
            }
            set
            {
                this.SetProperty(NodeExpandedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node is expanded.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeExpanding")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeExpanding
        {
            get
            {
                return this.GetProperty(NodeExpandingID);
            }
            set
            {
                this.SetProperty(NodeExpandingID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node is hovered.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeHovered")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeHovered
        {
            get
            {
                return this.GetProperty(NodeHoveredID);
            }
            set
            {
                this.SetProperty(NodeHoveredID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after the node is unhovered.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeUnhovered")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeUnhovered
        {
            get
            {
                return this.GetProperty(NodeUnhoveredID);
            }
            set
            {
                this.SetProperty(NodeUnhoveredID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after the node is populated.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodePopulated")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodePopulated
        {
            get
            {
                return this.GetProperty(NodePopulatedID);
            }
            set
            {
                this.SetProperty(NodePopulatedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node is populated.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodePopulating")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodePopulating
        {
            get
            {
                return this.GetProperty(NodePopulatingID);
            }
            set
            {
                this.SetProperty(NodePopulatingID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after the node is in edit mode.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingEntered")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeEditingEntered
        {
            get
            {
                return this.GetProperty(NodeEditingEnteredID);
            }
            set
            {
                this.SetProperty(NodeEditingEnteredID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node is in edit mode.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingEntering")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeEditingEntering
        {
            get
            {
                return this.GetProperty(NodeEditingEnteringID);
            }
            set
            {
                this.SetProperty(NodeEditingEnteringID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after the node is out of edit mode.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingExited")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeEditingExited
        {
            get
            {
                return this.GetProperty(NodeEditingExitedID);
            }
            set
            {
                this.SetProperty(NodeEditingExitedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node is out of edit mode.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingExiting")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeEditingExiting
        {
            get
            {
                return this.GetProperty(NodeEditingExitingID);
            }
            set
            {
                this.SetProperty(NodeEditingExitingID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after the node's text is changed while in edit mode.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanged")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeEditingTextChanged
        {
            get
            {
                return this.GetProperty(NodeEditingTextChangedID);
            }
            set
            {
                this.SetProperty(NodeEditingTextChangedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node's text is changed while in edit mode.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanging")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeEditingTextChanging
        {
            get
            {
                return this.GetProperty(NodeEditingTextChangingID);
            }
            set
            {
                this.SetProperty(NodeEditingTextChangingID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after the node's selection state changed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_SelectionChanged")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs" )]
		[SwitchToDesignView( true )]
        public string SelectionChanged
        {
            get
            {
                return this.GetProperty(SelectionChangedID);
            }
            set
            {
                this.SetProperty(SelectionChangedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node's selection state changed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_SelectionChanging")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs" )]
		[SwitchToDesignView( true )]
        public string SelectionChanging
        {
            get
            {
                return this.GetProperty(SelectionChangingID);
            }
            set
            {
                this.SetProperty(SelectionChangingID, value);
            }
        }

        /// <summary>
        /// Gets/sets a JavaScript Object identifier (function name) to be executed when the node comes into check state changed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs" )]
		[SwitchToDesignView( true )]
        public string CheckBoxSelectionChanged
        {
            get
            {
                return this.GetProperty(CheckBoxSelectionChangedID);
            }
            set
            {
                this.SetProperty(CheckBoxSelectionChangedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node check state is changed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeChecking")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeChecking
        {
            get
            {
                return this.GetProperty(NodeCheckingID);
            }
            set
            {
                this.SetProperty(NodeCheckingID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node is dragged.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragStart")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs" )]
		[SwitchToDesignView( true )]
        public string DragStart
        {
            get
            {
                return this.GetProperty(DragStartID);
            }
            set
            {
                this.SetProperty(DragStartID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before a node is dragged over another node.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragOver")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs" )]
		[SwitchToDesignView( true )]
        public string DragMove
        {
            get
            {
                return this.GetProperty(DragMoveID);
            }
            set
            {
                this.SetProperty(DragMoveID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before a node is dragged into another node.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragEnter")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" )]
		[SwitchToDesignView( true )]
        public string DragEnter
        {
            get
            {
                return this.GetProperty(DragEnterID);
            }
            set
            {
                this.SetProperty(DragEnterID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before a node is dragged out of the node.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragLeave")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" )]
		[SwitchToDesignView( true )]
        public string DragLeave
        {
            get
            {
                return this.GetProperty(DragLeaveID);
            }
            set
            {
                this.SetProperty(DragLeaveID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed when the user finish dragging.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragEnd")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" )]
		[SwitchToDesignView( true )]
        public string DragEnd
        {
            get
            {
                return this.GetProperty(DragEndID);
            }
            set
            {
                this.SetProperty(DragEndID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed when the user cancel the dragging.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragCancel")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" )]
		[SwitchToDesignView( true )]
        public string DragCancel
        {
            get
            {
                return this.GetProperty(DragCancelID);
            }
            set
            {
                this.SetProperty(DragCancelID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after a node is dropped into another.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragDroped")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeDropped
        {
            get
            {
                return this.GetProperty(NodeDroppedID);
            }
            set
            {
                this.SetProperty(NodeDroppedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before a node is dropped into another.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragDroping")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeDropping
        {
            get
            {
                return this.GetProperty(NodeDroppingID);
            }
            set
            {
                this.SetProperty(NodeDroppingID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after the node's activation state changed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_ActivationChanged")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs" )]
		[SwitchToDesignView( true )]
        public string ActivationChanged
        {
            get
            {
                return this.GetProperty(ActivationChangedID);
            }
            set
            {
                this.SetProperty(ActivationChangedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node's activation state changed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_ActivationChanging")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs" )]
		[SwitchToDesignView( true )]
        public string ActivationChanging
        {
            get
            {
                return this.GetProperty(ActivationChangingID);
            }
            set
            {
                this.SetProperty(ActivationChangingID, value);
            }
        }

        /// <summary>
        /// Gets/sets a JavaScript Object identifier (function name) to be executed before nodes are bound.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DataBinding")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" )]
		[SwitchToDesignView( true )]
        public string DataBinding
        {
            get
            {
                return this.GetProperty(DataBindingID);
            }
            set
            {
                this.SetProperty(DataBindingID, value);
            }
        }

        /// <summary>
        /// Gets/sets a JavaScript Object identifier (function name) to be executed after nodes are bound.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DataBound")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" )]
		[SwitchToDesignView( true )]
        public string DataBound
        {
            get
            {
                return this.GetProperty(DataBoundID);
            }
            set
            {
                this.SetProperty(DataBoundID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node is rendered.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRendering")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeRendering
        {
            get
            {
                return this.GetProperty(NodeRenderingID);
            }
            set
            {
                this.SetProperty(NodeRenderingID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after the node is rendered.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRendered")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeRendered
        {
            get
            {
                return this.GetProperty(NodeRenderedID);
            }
            set
            {
                this.SetProperty(NodeRenderedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before the node collection is rendered.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendering")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeCollectionRendering
        {
            get
            {
                return this.GetProperty(NodeCollectionRenderingID);
            }
            set
            {
                this.SetProperty(NodeCollectionRenderingID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after the node collection is rendered.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendered")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeCollectionRendered
        {
            get
            {
                return this.GetProperty(NodeCollectionRenderedID);
            }
            set
            {
                this.SetProperty(NodeCollectionRenderedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before a node is added.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeAdding")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeAdding
        {
            get
            {
                return this.GetProperty(NodeAddingID);
            }
            set
            {
                this.SetProperty(NodeAddingID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after a node has been added.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeAdded")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeAdded
        {
            get
            {
                return this.GetProperty(NodeAddedID);
            }
            set
            {
                this.SetProperty(NodeAddedID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed before a node is removed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRemoving")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeRemoving
        {
            get
            {
                return this.GetProperty(NodeRemovingID);
            }
            set
            {
                this.SetProperty(NodeRemovingID, value);
            }
        }

        /// <summary>
        /// A JavaScript Object identifier (function name) that is executed after a node has been removed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRemoved")]
		[Editor(EventHandlerEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" )]
		[SwitchToDesignView( true )]
        public string NodeRemoved
        {
            get
            {
                return this.GetProperty(NodeRemovedID);
            }
            set
            {
                this.SetProperty(NodeRemovedID, value);
            }
        }

        #endregion //Public

        #region Protected

		/// <summary>
		/// Returns <see cref="AutoPostBackFlag"/> for the specified client event name.
		/// </summary>
		/// <param name="indexOfClientEventName">The client event name index.</param>
		/// <returns></returns>
        protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
        {
            // Without an owner there are no AutoPostBackFlags to consult, so the method falls
            // through to Off.
            if ( _dataTree != null )
            {
                // The argument is compared with the same ID values used by the properties, so it
                // is an absolute slot number that includes the offset of 3, not a position in
                // _namesLocal. Only nine events can post back: NodeClick, NodeEditingTextChanged,
                // SelectionChanged, CheckBoxSelectionChanged, NodeExpanded, NodeCollapsed,
                // NodeAdded, NodeRemoved and NodeDropped. All of them are "after" events. The
                // "before" events, such as NodeExpanding or NodeDropping, always return Off here.
                if ( indexOfClientEventName == NodeClickID )
                {
                    // The setting comes from the owner's flags each time it is called, so a change
                    // to AutoPostBackFlags takes effect without touching this object.
                    return _dataTree.AutoPostBackFlags.NodeClick;
                }
                else if ( indexOfClientEventName == NodeEditingTextChangedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeEditingTextChanged;
                }
                else if ( indexOfClientEventName == SelectionChangedID )
                {
                    return _dataTree.AutoPostBackFlags.SelectionChanged;
                }
                else if ( indexOfClientEventName == CheckBoxSelectionChangedID )
                {
                    return _dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
                }
                else if ( indexOfClientEventName == NodeExpandedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeExpanded;
                }
                else if ( indexOfClientEventName == NodeCollapsedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeCollapsed;
                }
                else if ( indexOfClientEventName == NodeAddedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeAdded;
                }
                else if ( indexOfClientEventName == NodeRemovedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeRemoved;
                }
                else if ( indexOfClientEventName == NodeDroppedID )
                {
                    return _dataTree.AutoPostBackFlags.NodeDropped;
                }
            }

            // This covers every event not listed above, including key, hover, drag-move, rendering
            // and binding events. It also covers any index outside 3 to 44.
            return AutoPostBackFlag.Off;
        }
        #endregion //Protected

        #endregion //Properties

        #region Private Fields
        /// <summary>
        /// The order of this array is the ID order: the name at index i belongs to ID i + 3. It
        /// holds 42 entries, matching NumberOfPropertiesLocal. The strings are the names registered
        /// with the base class, so they have to stay equal to the property names they correspond
        /// to. The array is static and shared by every instance, and AddNames receives the same
        /// array each time.
        /// </summary>
        private static string[] _namesLocal = new string[] {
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
		#endregion //Private Fields
	}
}
