#region Using directives

using System;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Web.UI.Design;
using System.Web.UI;

#endregion

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// Provides client side events for handling <b>DataTree</b> events on the client side.
    /// </summary>
    public class DataTreeClientEvents : ClientEventsBase
    {
        #region Constructor

        /// <summary>
        /// Initialize a new instance of <see cref="DataTreeClientEvents"/>
        /// </summary>
        public DataTreeClientEvents()
            : base(null, false)
        {
            // With no owner, _dataTree stays null, so PostBackAction returns Off for every event
            // and no handler set on this instance can trigger a round trip.
            this.AddNames(_namesLocal);
        }

        /// <summary>
        /// Initialize a new instance of <see cref="DataTreeClientEvents"/>
        /// </summary>
        /// <param name="owner">Owner of the client events</param>
        /// <param name="trackViewState">A	Boolean value that indicates whether we should track view state.</param>
        public DataTreeClientEvents(WebDataTree owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // The names must be registered before any property is read or written, because every
            // accessor addresses its slot by the numeric IDs that this call lays out.
            this.AddNames(_namesLocal);
            // The owner is kept so that PostBackAction can read the tree's AutoPostBackFlags when
            // it is asked, rather than copying them once here.
            _dataTree = owner;
        }

        #endregion
        
        #region Private Members

        /// <summary>
        /// This is null when the parameterless constructor was used. PostBackAction checks it
        /// before every use.
        /// </summary>
        private WebDataTree _dataTree;

        /// <summary>
        /// The order of this list is the contract with the ID constants below: position n here maps
        /// to ID n + 3. Editing this list only in the middle shifts every later event onto the
        /// wrong slot.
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
        /// <summary>
        /// Each ID is the index of its event name once AddNames has run. The first ID is 3, so
        /// "KeyDown" is expected to land at index 3, and every later entry in _namesLocal must sit
        /// at exactly its ID. Reordering, inserting or dropping a name without renumbering would
        /// make the properties read and write the wrong event.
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
        /// Worked count: 44 - 3 + 1 = 42, which matches the 42 entries in _namesLocal. If an event
        /// is added or removed, the name list, the IDs and this count must all change together.
        /// </summary>
        private const int NumberOfPropertiesLocal = NodeRemovedID - KeyDownID + 1;
        /// <summary>
        /// This is one past the last ID (44 + 1 = 45). It is protected so that a derived class can
        /// number its own events from here without overlapping these slots.
        /// </summary>
        protected const int NumberOfProperties = NodeRemovedID + 1;

		#endregion // Private Members

		#region Public Members

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>KeyDown</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
		/// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the WebDataTre control receives a keydown event. See <b>KeyDown</b> event of the WebDataTree for detailed description.</p>
        /// </remarks>
        /// <seealso cref="KeyPress"/>
        /// <seealso cref="KeyUp"/>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_KeyDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string KeyDown
		{
			get
			{
                // Reads the handler stored in the KeyDown slot. The attribute declares an empty
                // string as the default, which a designer treats as "no handler".
                return this.GetProperty<string>(KeyDownID);
			}
			set
			{
                // Stores the script name or snippet under KeyDownID. KeyDown is never mapped in
                // PostBackAction, so setting it cannot cause a round trip.
                this.SetProperty(KeyDownID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>KeyPress</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the WebDataTre control receives a keypress event. See <b>KeyPress</b> event of the WebDataTree for detailed description.</p>
        /// </remarks>
        /// <seealso cref="KeyDown"/>
        /// <seealso cref="KeyUp"/>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_KeyPress")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string KeyPress
		{
			get
			{
				return this.GetProperty<string>(KeyPressID);
			}
			set
			{
				this.SetProperty(KeyPressID, value);
			}
		}


        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>KeyUp</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the WebDataTre control receives a keyup event. See <b>KeyUp</b> event of the WebDataTree for detailed description.</p>
        /// </remarks>
        /// <seealso cref="KeyDown"/>
        /// <seealso cref="KeyPress"/>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_KeyUp")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string KeyUp
		{
			get
			{
				return this.GetProperty<string>(KeyUpID);
			}
			set
			{
				this.SetProperty(KeyUpID, value);
			}
		}


        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeClick</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeClick</b> event for the <b>WebDataTree</b> fires on the client. This event is raised when the user clicks with left muse button to expand/collapse a TreeNode. <b>TreeNode</b> click is defined as user pressing and releasing left mouse button over the TreeNode item itself or expansion indicator. The event is raised only if all of the other conditions are met:
        /// </p>
        /// <list type="bullet">
        /// 	<item>
        /// The <b>DataTree</b> is enabled
        /// 	</item>
        /// 	<item>
        /// If the <b>TreeNode</b> has child nodes
        /// </item>
        /// <item>
        /// If the <b>TreeNode</b> is enabled
        /// </item>
        /// </list>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeClick")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeClick
		{
			get
			{
				// NodeClick is one of the events that PostBackAction maps, so whether a click
				// posts back depends on the owner's AutoPostBackFlags.NodeClick, not on this
				// string.
				return this.GetProperty<string>(NodeClickID);
			}
			set
			{
				// Setting only the client handler does not turn on post-back for clicks; that is
				// governed separately by the owner's flags.
				this.SetProperty(NodeClickID, value);
			}
		}


        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeCollapsed</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeCollapsed</b> event for the <b>WebDataTree</b> fires on the client. This event is fired after the node is <see cref="DataTreeNode Collapsing"/> and has been collapsed. This event canoot be cancelled.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeCollapsed")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeCollapsed
		{
			get
			{
				// NodeCollapsed can post back through AutoPostBackFlags.NodeCollapsed;
				// NodeCollapsing, the event before it, never does.
				return this.GetProperty<string>(NodeCollapsedID);
			}
			set
			{
				this.SetProperty(NodeCollapsedID, value);
			}
		}


        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeCollapsing</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeCollapsing</b> event for the <b>WebDataTree</b> fires on the client. This event is fired when expansion/collapsin is triggered by user interaction or via the API.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeCollapsing")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeCollapsing
		{
			get
			{
				return this.GetProperty<string>(NodeCollapsingID);
			}
			set
			{
				this.SetProperty(NodeCollapsingID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeExpanded</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeExpanded</b> event for the <b>WebDataTree</b> fires on the client. This event is fired after the node is <see cref="DataTreeNode.Expanding"/> and has been expanded. This event cabot be cancelled.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeExpanded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeExpanded
		{
			get
			{
				// NodeExpanded can post back through AutoPostBackFlags.NodeExpanded; NodeExpanding
				// never does.
				return this.GetProperty<string>(NodeExpandedID);
			}
			set
			{
				this.SetProperty(NodeExpandedID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeExpanding</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeExpanding</b> event for the <b>WebDataTree</b> fires on the client. This event is fired when expansion/collapsing is triggered by user interaction or via the API.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeExpanding")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeExpanding
		{
			get
			{
				return this.GetProperty<string>(NodeExpandingID);
			}
			set
			{
				this.SetProperty(NodeExpandingID, value);
			}
		}


        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeHovered</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeHovered</b> event for the <b>WebDataTree</b> is fired on the client.</p>
        /// </remarks>
        /// <seealso cref="NodeUnhovered"/>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeHovered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeHovered
		{
			get
			{
				return this.GetProperty<string>(NodeHoveredID);
			}
			set
			{
				this.SetProperty(NodeHoveredID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeUnhovered</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeUnhovered</b> event for the <b>WebDataTree</b> is fired on the client.</p>
        /// </remarks>
        /// <seealso cref="NodeHovered"/>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeUnhovered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeUnhovered
		{
			get
			{
				return this.GetProperty<string>(NodeUnhoveredID);
			}
			set
			{
				this.SetProperty(NodeUnhoveredID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodePopulated</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodePopulated</b> event for the <b>WebDataTree</b> fires on the client. This event is fired after node is populated if LazyLoad in the <see cref="ExpansionProperties"/> element is checked. <b>WebDataTree</b> populates the child nodes only when requested by the user or via the API. In the previous versions child nodes were populated on view state load. The <div class="olistbullet"><b>Populating</b></div> event can be used to set the <see cref="DataTreeNodeCollectionBase.DataSource">DataSource</see> for the child <see cref="DataTreeNodeCollection"/>. Note that <b>Populated</b> event's handler might be fired before or after the node expansion is completed. If the <see cref="EffectsBase">Effects element</see> are assigned, most likely it will be fired immediately after the <b>Populating</b> event, while node expands. If no effects are applied, the event handler is fired after node is expanded and populated. </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodePopulated")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodePopulated
		{
			get
			{
				return this.GetProperty<string>(NodePopulatedID);
			}
			set
			{
				this.SetProperty(NodePopulatedID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodePopulating</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodePopulating</b> event for the <b>WebDataTree</b> fires on the client. This event is fired before node is going to be populated if <c>LazyLoad</c> in the <see cref="ExpansionProperties"/> element is checked.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodePopulating")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodePopulating
		{
			get
			{
				return this.GetProperty<string>(NodePopulatingID);
			}
			set
			{
				this.SetProperty(NodePopulatingID, value);
			}
		}


        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeEditingEntered</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeEditingEntered</b> event for the <b>WebDataTree</b> fires on the client. This event occurs after the inline editor is visible.
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]        
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeEditingEntered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeEditingEntered
		{
			get
			{
				return this.GetProperty<string>(NodeEditingEnteredID);
			}
			set
			{
				this.SetProperty(NodeEditingEnteredID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeEditingEntering</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeEditingEntering</b> event for the <b>WebDataTree</b> fires on the client. This event occurs before the edit area is initialized. All changes to the client side <see cref="DataTreeNodeCollection.EditAreaTemplate"/> property of the target node will be rejected. Use the <see cref="DataTreeNode.EditAreaTemplateClientId"/> property to retrieve the client side <b>EditArea</b> control identifier. The event is cancelable.
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]        
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeEditingEntering")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeEditingEntering
		{
			get
			{
				return this.GetProperty<string>(NodeEditingEnteringID);
			}
			set
			{
				this.SetProperty(NodeEditingEnteringID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeEditingExited</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeEditingExited</b> event for the <b>WebDataTree</b> fires on the client. This event occurs after the inline editor is hidden.
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeEditingExited")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeEditingExited
		{
			get
			{
				return this.GetProperty<string>(NodeEditingExitedID);
			}
			set
			{
				this.SetProperty(NodeEditingExitedID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeEditingExiting</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeEditingExiting</b> event for the <b>WebDataTree</b> fires on the client. This event occurs before the edit area is hidden. All changes to the <see cref="DataTreeNodeCollection.EditAreaTemplate"/> client id property of the current node will be ignored. Use <see cref="DataTreeNode.EditAreaTemplateClientId"/> to retrieve the client id of the current <b>EditAreaControl</b>. The event is cancelable.
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeEditingExiting")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeEditingExiting
		{
			get
			{
				return this.GetProperty<string>(NodeEditingExitingID);
			}
			set
			{
				this.SetProperty(NodeEditingExitingID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeEditingTextChanged</b> event for the WebDataTree is triggered.
        /// </summary>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeEditingTextChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeEditingTextChanged
		{
			get
			{
				return this.GetProperty<string>(NodeEditingTextChangedID);
			}
			set
			{
				// Only the "changed" edit event maps to a post-back flag. NodeEditingTextChanging
				// has no entry in PostBackAction.
				this.SetProperty(NodeEditingTextChangedID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeEditingTextChanging</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// 	<p class="body">
        /// A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeEditingTextChanging</b> event for the <b>WebDataTree</b> fires on the client. This event occurs before changes made in the / are committed. All changes to the <see cref="DataTreeNodeCollection.EditorControlID"/> client id property of the target node will be honored. Use <see cref="DataTreeNode.EditorControlClientId"/> to retrieve the client id of the current <b>EditArea </b>control . The event is cancelable.
        /// </p>
        /// </remarks> 
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeEditingTextChanging")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeEditingTextChanging
		{
			get
			{
				return this.GetProperty<string>(NodeEditingTextChangingID);
			}
			set
			{
				this.SetProperty(NodeEditingTextChangingID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>SelectionChanged</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>SelectionChanged</b> event for the <b>WebDataTree</b> fires on the client. Selection is changed on user click over the TreeNode item or when API method is called to change selection programmatically. This event is fired when the selection is changed.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs")]
        [LocalizedDescription("LD_DT_CE_SelectionChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string SelectionChanged
		{
			get
			{
				// SelectionChanged is tied to AutoPostBackFlags.SelectionChanged;
				// SelectionChanging is not.
				return this.GetProperty<string>(SelectionChangedID);
			}
			set
			{
				this.SetProperty(SelectionChangedID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>SelectionChanging</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>SelectionChanging</b> event for the <b>WebDataTree</b> fires on the client. <b>SelectionChanging</b> event of the <b>DataTree</b> is fired no matter how selection changing routine is triggered - whether by changing the selection state with API method or by user interaction. 
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs")]
        [LocalizedDescription("LD_DT_CE_SelectionChanging")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string SelectionChanging
		{
			get
			{
				return this.GetProperty<string>(SelectionChangingID);
			}
			set
			{
				this.SetProperty(SelectionChangingID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>CheckBoxSelectionChanged</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>CheckBoxSelectionChanged</b> event for the <b>WebDataTree</b> fires on the client. This event is when the CheckBoxSelectionChanged of the WebDataTree is not cancelled.
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs")]
        [LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string CheckBoxSelectionChanged
		{
			get
			{
				// CheckBoxSelectionChanged is tied to AutoPostBackFlags.CheckBoxSelectionChanged;
				// NodeChecking returns Off.
				return this.GetProperty<string>(CheckBoxSelectionChangedID);
			}
			set
			{
				this.SetProperty(CheckBoxSelectionChangedID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeChecking</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeChecking</b> event for the <b>WebDataTree</b> fires when the node is cheched.
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeChecking")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeChecking
		{
			get
			{
				return this.GetProperty<string>(NodeCheckingID);
			}
			set
			{
				this.SetProperty(NodeCheckingID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>DragStart</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>DragStart</b> event for the <b>WebDataTree</b> fires on the client. This event is triggered once per drag and drop operation when the first mouse move is registered over a draggable node. If the event is canceled, the Drag and Drop operation is not started.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs")]
        [LocalizedDescription("LD_DT_CE_DragStart")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string DragStart
		{
			get
			{
				return this.GetProperty<string>(DragStartID);
			}
			set
			{
				this.SetProperty(DragStartID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>DragMove</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>DragMove</b> event for the <b>WebDataTree</b> fires on the client. This event is triggered when the mouse is moved over the tree while Drag and Drop is in progress.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs")]
        [LocalizedDescription("LD_DT_CE_DragOver")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]       
		public string DragMove
		{
			get
			{
				return this.GetProperty<string>(DragMoveID);
			}
			set
			{
				// DragMove shares its slot scheme with the other drag events. Its resource key is
				// "LD_DT_CE_DragOver" rather than following the property name, so renaming either
				// one must keep them aligned.
				this.SetProperty(DragMoveID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>DragEnter</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>DragEnter</b> event for the <b>WebDataTree</b> fires on the client. This event is fired when in-control element is dragged and the mouse pointer enters in the boundaries of the control.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [LocalizedDescription("LD_DT_CE_DragEnter")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string DragEnter
		{
			get
			{
				return this.GetProperty<string>(DragEnterID);
			}
			set
			{
				this.SetProperty(DragEnterID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>DragLeave</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>DragLeave</b> event for the <b>WebDataTree</b> fires on the client. This event is fired when in-control element is dragged and the mouse pointer leaves the boundaries of the control.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [LocalizedDescription("LD_DT_CE_DragLeave")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string DragLeave
		{
			get
			{
				return this.GetProperty<string>(DragLeaveID);
			}
			set
			{
				this.SetProperty(DragLeaveID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>DragEnd</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>DragEnd</b> event for the <b>WebDataTree</b> fires on the client. This event is triggered once per drag and drop operation once the Drop method has been called or mouse button is released.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [LocalizedDescription("LD_DT_CE_DragEnd")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string DragEnd
		{
			get
			{
				return this.GetProperty<string>(DragEndID);
			}
			set
			{
				this.SetProperty(DragEndID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>DragCancel</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>DragCancel</b> event for the <b>WebDataTree</b> fires on the client. This event is fired when the Drag and Drop operation is being cancelled.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [LocalizedDescription("LD_DT_CE_DragCancel")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string DragCancel
		{
			get
			{
				return this.GetProperty<string>(DragCancelID);
			}
			set
			{
				this.SetProperty(DragCancelID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeDropped</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeDropped</b> event for the <b>WebDataTree</b> fires on the client. This event occurs when the drag node is dropped in the boundaries of the tree. However, at this point, the drag node might be still valid drop target only if it has been dragged over a valid drop target. If the result of this event is false or if it cancels, the node is not dropped.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [LocalizedDescription("LD_DT_CE_DragDroped")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeDropped
		{
			get
			{
				// NodeDropped is the only drag-and-drop event that can post back; DragStart
				// through DragCancel, and NodeDropping, always return Off.
				return this.GetProperty<string>(NodeDroppedID);
			}
			set
			{
				this.SetProperty(NodeDroppedID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeDropping</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeDropping</b> event for the <b>WebDataTree</b> fires on the client. This event is fired just before the the drag and drop node is dropped if the Drop method is called explicitly, but the mouse button is still not released. If the result of this event is false or if it cancels, the TreeNode is repositioned back to its original position.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [LocalizedDescription("LD_DT_CE_DragDroping")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeDropping
		{
			get
			{
				return this.GetProperty<string>(NodeDroppingID);
			}
			set
			{
				this.SetProperty(NodeDroppingID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>ActivationChanged</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>ActivationChanged</b> event for the <b>WebDataTree</b> fires on the client.
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs")]
        [LocalizedDescription("LD_DT_CE_ActivationChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string ActivationChanged
		{
			get
			{
				return this.GetProperty<string>(ActivationChangedID);
			}
			set
			{
				this.SetProperty(ActivationChangedID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>ActivationChanging</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>ActivationChanging</b> event for the <b>WebDataTree</b> fires on the client.
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs")]
        [LocalizedDescription("LD_DT_CE_ActivationChanging")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string ActivationChanging
		{
			get
			{
				return this.GetProperty<string>(ActivationChangingID);
			}
			set
			{
				this.SetProperty(ActivationChangingID, value);
			}
		}
                
        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>DataBinding</b> event for the <see cref="WebDataTree"/> is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>DataBinding</b> event for the <b>WebDataTree</b> fires on the client.
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [LocalizedDescription("LD_DT_CE_DataBinding")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string DataBinding
		{
			get
			{
				return this.GetProperty<string>(DataBindingID);
			}
			set
			{
				this.SetProperty(DataBindingID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>DataBound</b> event for the <see cref="WebDataTree"/> is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>DataBound</b> event for the <b>WebDataTree</b> fires on the client.
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [LocalizedDescription("LD_DT_CE_DataBound")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string DataBound
		{
			get
			{
				return this.GetProperty<string>(DataBoundID);
			}
			set
			{
				this.SetProperty(DataBoundID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeRendering</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeRendering</b> event for the <b>WebDataTree</b> fires on the client. This event is fired before TreeNode determines its position in the DataTree. Provides opportunity to determine target bounding rectangle. Check <b>Event Arguments</b> helper (image on the right) to see the event arguments.
        /// </p>
		/// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeRendering")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeRendering
		{
			get
			{
				return this.GetProperty<string>(NodeRenderingID);
			}
			set
			{
				this.SetProperty(NodeRenderingID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeRendered</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeRendered</b> event for the <b>WebDataTree</b> fires on the client. This event occurs after the TreeNode is rendered in the DataTree. This event cannot be cancelled.</p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)] 
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeRendered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeRendered
		{
			get
			{
				return this.GetProperty<string>(NodeRenderedID);
			}
			set
			{
				this.SetProperty(NodeRenderedID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeCollectionRendering</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeCollectionRendering</b> event for the <b>WebDataTree</b> fires on the client. This event occurs before the TreeNode collection of the DataTree is being arranged. Provides opportunity to determine target bounding rectangle and position where the node collection will be added. </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeCollectionRendering")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeCollectionRendering
		{
			get
			{
				return this.GetProperty<string>(NodeCollectionRenderingID);
			}
			set
			{
				this.SetProperty(NodeCollectionRenderingID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeCollectionRendered</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeCollectionRendered</b> event for the <b>WebDataTree</b> fires on the client. This event occurs after the TreeNode collection is previously arranged in the DataTree. This event cannot be cancelled.
        /// </p>
        /// </remarks>
        [Framework.SwitchToDesignView(true)] 
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeCollectionRendered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string NodeCollectionRendered
		{
			get
			{
				return this.GetProperty<string>(NodeCollectionRenderedID);
			}
			set
			{
				this.SetProperty(NodeCollectionRenderedID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeAdding</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeAdding</b> event for the <b>WebDataTree</b> fires on the client. The node is not added so modifying <b>PositionIndex</b> or <b>index</b> of the added node, has no effect. </p>
        /// </remarks>
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeAdding")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Framework.SwitchToDesignView(true)]
		public string NodeAdding
		{
			get
			{
				return this.GetProperty<string>(NodeAddingID);
			}
			set
			{
				this.SetProperty(NodeAddingID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeAdded</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeAdded</b> event for the <b>WebDataTree</b> fires on the client. This event occurs after the node is added by user or programmatically. </p>
        /// </remarks>
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeAdded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Framework.SwitchToDesignView(true)]
		public string NodeAdded
		{
			get
			{
				return this.GetProperty<string>(NodeAddedID);
			}
			set
			{
				// NodeAdded can post back through AutoPostBackFlags.NodeAdded; NodeAdding returns
				// Off.
				this.SetProperty(NodeAddedID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeRemoving</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeRemoving</b> event for the <b>WebDataTree</b> fires on the client. This event occurs before the node is removed by user or programmatically. The event is cancelable. </p>
        /// </remarks>
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeRemoving")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Framework.SwitchToDesignView(true)]
		public string NodeRemoving
		{
			get
			{
				return this.GetProperty<string>(NodeRemovingID);
			}
			set
			{
				this.SetProperty(NodeRemovingID, value);
			}
		}

        /// <summary>
        /// Gets/Sets a JavaScript function that will be executed when the client-side <b>NodeRemoved</b> event for the WebDataTree is triggered.
        /// </summary>
        /// <remarks>
        /// <p class="body">A JavaScript function name that will be invoked or a JavaScript code snippet to be evaluated when the <b>NodeRemoved</b> event for the <b>WebDataTree</b> fires on the client. This event occurs after the node is removed by user or programmatically. </p>
        /// </remarks>
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [LocalizedDescription("LD_DT_CE_NodeRemoved")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Framework.SwitchToDesignView(true)]
		public string NodeRemoved
		{
			get
			{
				return this.GetProperty<string>(NodeRemovedID);
			}
			set
			{
				// NodeRemoved uses the highest ID, 44, which both property counts are derived
				// from. A new event appended after it must raise those counts.
				this.SetProperty(NodeRemovedID, value);
			}
		}
        #endregion
        #region Base Overrides

        /// <summary>
        /// Maps a client event index to the tree's post-back setting. Only nine events can cause a
        /// round trip: NodeClick, NodeEditingTextChanged, SelectionChanged,
        /// CheckBoxSelectionChanged, NodeExpanded, NodeCollapsed, NodeAdded, NodeRemoved and
        /// NodeDropped. Every other index, including the "-ing" events that fire before an action,
        /// returns Off.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Without an owner there are no flags to read, so the method falls through to Off.
            // This keeps an owner-less instance from ever posting back.
            if (_dataTree != null)
            {
                // The comparisons use the same ID constants as the properties. If an ID is
                // renumbered, this mapping follows it automatically, but the event name order must
                // still match.
                if (indexOfClientEventName == NodeClickID)
                    return _dataTree.AutoPostBackFlags.NodeClick;
                else if (indexOfClientEventName == NodeEditingTextChangedID)
                    return _dataTree.AutoPostBackFlags.NodeEditingTextChanged;
                else if(indexOfClientEventName == SelectionChangedID)
                    return _dataTree.AutoPostBackFlags.SelectionChanged;
                else if(indexOfClientEventName == CheckBoxSelectionChangedID)
                    return _dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
                else if(indexOfClientEventName == NodeExpandedID)
                    return _dataTree.AutoPostBackFlags.NodeExpanded;
				else if (indexOfClientEventName == NodeCollapsedID)
					return _dataTree.AutoPostBackFlags.NodeCollapsed;
				else if (indexOfClientEventName == NodeAddedID)
					return _dataTree.AutoPostBackFlags.NodeAdded;
				else if( indexOfClientEventName == NodeRemovedID)
					return _dataTree.AutoPostBackFlags.NodeRemoved;
				else if( indexOfClientEventName == NodeDroppedID)
				    return _dataTree.AutoPostBackFlags.NodeDropped;
            }

            // This is the result for any event not listed above, and for any index that is out of
            // range.
            return AutoPostBackFlag.Off;
        }

        #endregion
    }
}
