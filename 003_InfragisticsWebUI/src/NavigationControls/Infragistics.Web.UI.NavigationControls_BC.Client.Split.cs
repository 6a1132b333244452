namespace Infragistics.Web.UI.NavigationControls
{
    using System;
    using System.Data.SqlClient;
    using System.ComponentModel;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Infragistics.Web.UI.Framework;
    using Infragistics.Web.Framework;

    /// <summary>
    /// Carries the client-side handler script for each WebDataTree event. Each value is stored by a
    /// numeric ID through the base class's GetProperty and SetProperty. PostBackAction maps a few
    /// of these events to the owning tree's auto-postback flags.
    /// </summary>
    public class DataTreeClientEvents : ClientEventsBase
    {
		#region common

		#region Fields

        /// <summary>
        /// This is the owning tree. It stays null when the parameterless constructor is used, and
        /// PostBackAction then reports Off for every event.
        /// </summary>
        private WebDataTree _dataTree;

		/// <summary>
		/// The IDs run from 3 to 44 in the same order as the names in _namesLocal, so each ID
		/// equals 3 plus its name's position. For example, KeyDown is position 0 and ID 3, and
		/// NodeRemoved is position 41 and ID 44. Inserting, removing or reordering an event means
		/// changing this list, _namesLocal and NumberOfPropertiesLocal together. Otherwise a
		/// property would read or write another event's slot.
		/// </summary>
		private const int KeyDownID = 3;
		private const int KeyPressID = 4;
		private const int KeyUpID = 5;
		/// <summary>
		/// NodeClickID is one of the IDs that PostBackAction checks directly. Renumbering it
		/// changes which event follows the NodeClick postback flag.
		/// </summary>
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
		/// <summary>
		/// PostBackAction also tests SelectionChangedID directly against the tree's flags.
		/// </summary>
		private const int SelectionChangedID = 21;
		private const int SelectionChangingID = 22;
		private const int DragStartID = 23;
		private const int DragEnterID = 24;
		private const int DragMoveID = 25;
		private const int DragLeaveID = 26;
		private const int DragEndID = 27;
		private const int DragCancelID = 28;
		/// <summary>
		/// NodeDropping comes before NodeDropped here, and the names array keeps that same order.
		/// The Dropped and Dropping properties are declared in the opposite order further down, but
		/// that order has no effect.
		/// </summary>
		private const int NodeDroppingID = 29;
		private const int NodeDroppedID = 30;
		private const int ActivationChangedID = 31;
		private const int ActivationChangingID = 32;
		/// <summary>
		/// CheckBoxSelectionChanged and NodeChecking follow the activation pair in both the ID list
		/// and the names array. This differs from the order in which the properties are declared
		/// below.
		/// </summary>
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
		/// <summary>
		/// This is the highest ID. It must stay equal to NumberOfPropertiesLocal + 2, which is the
		/// same as NumberOfProperties - 1.
		/// </summary>
		private const int NodeRemovedID = 44;

        /// <summary>
        /// This equals the number of entries in _namesLocal, which is 42. Adding the offset of 3
        /// that the first ID starts at gives NumberOfProperties = 45, and 45 - 1 = 44 is the last
        /// ID.
        /// </summary>
        private const int NumberOfPropertiesLocal = 42; // currently NodeRemoved is 44 which should equal [NumberOfProperties] - 1

        /// <summary>
        /// [ReadOnly] Gets the number of properties available for these client events. Currently this is {45}.
        /// </summary>
        protected const int NumberOfProperties = DataTreeClientEvents.NumberOfPropertiesLocal + 3;
		#endregion // Fields

        #region Constructors
        /// <summary>
        /// Constructor (doesn't keep state). 
        /// </summary>
        public DataTreeClientEvents() : base(null, false) { AddNames(DataTreeClientEvents._namesLocal); }
        /// <summary>
        /// Constructor (specifies if state is to be kept or not).
        /// </summary>
        /// <param name="owner">Data Tree for which state is being tracked.</param>
        /// <param name="trackViewState">Whether to keep track of view state.</param>
        public DataTreeClientEvents(WebDataTree owner, bool trackViewState) : base(owner, trackViewState) { AddNames(DataTreeClientEvents._namesLocal); this._dataTree = owner; }
        #endregion //Constructors
		#endregion // common

		#region Client Events

		#region KeyDown
		/// <summary>
		/// Occurs when a key is pressed down in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_KeyDown")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public string KeyDown
		{
			// Reads the handler script stored under this event's ID. The declared default for the
			// property is an empty string.
			get
			{
				return GetProperty(KeyDownID);
			}
			set
			{
				// Stores the script under the same ID that the getter reads. Every event property
				// follows this pattern with its own ID constant, so getter and setter must always
				// name the same constant.
				SetProperty(KeyDownID, value);
			}
		}
		#endregion KeyDown
		
		#region KeyPress
		/// <summary>
		/// Occurs when a key is pressed in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_KeyPress")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion KeyPress

		#region KeyUp
		/// <summary>
		/// Occurs when a key is released in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_KeyUp")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion KeyUp

		#region NodeClick
		/// <summary>
		/// Occurs as a node is clicked on in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeClick")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public string NodeClick
		{
			get
			{
				return GetProperty(NodeClickID);
			}
			set
			{
				// This slot is also the one that PostBackAction compares against NodeClickID to
				// decide whether a node click posts back.
				SetProperty(NodeClickID, value);
			}
		}
		#endregion NodeClick
		
		#region NodeCollapsed
		/// <summary>
		/// Occurs after a node is collapsed to show its child nodes in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeCollapsed")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeCollapsed
		
		#region NodeCollapsing
		/// <summary>
		/// Occurs before a node is collapsed to show its child nodes in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeCollapsing")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeCollapsing
		
		#region NodeExpanded
		/// <summary>
		/// Occurs after a node is expanded to show its child nodes in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeExpanded")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public string NodeExpanded
		{
			get
			{
				return GetProperty(NodeExpandedID);
			}
			set
			{
				// NodeExpanded and NodeCollapsed are the expand and collapse events that
				// PostBackAction maps to postback flags. Their "-ing" counterparts never post
				// back.
				SetProperty(NodeExpandedID, value);
			}
		}
		#endregion NodeExpanded
		
		#region NodeExpanding
		/// <summary>
		/// Occurs before a node is expanded to show its child nodes in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeExpanding")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeExpanding
		
		#region NodeHovered
		/// <summary>
		/// Occurs as the mouse hovers over a node in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeHovered")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeHovered
		
		#region NodeUnhovered
		/// <summary>
		/// Occurs as the mouse no longer hovers over a node in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeUnhovered")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeUnhovered
		
		#region NodePopulated
		/// <summary>
		/// Occurs when a node is populated after being expanded.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodePopulated")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodePopulated
		
		#region NodePopulating
		/// <summary>
		/// Occurs when a node is about to be populated after being expanded. 
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodePopulating")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodePopulating
		
		#region NodeEditingEntered
		/// <summary>
		/// Occurs when the editing cell is entered as the user enters editing.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeEditingEntered")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeEditingEntered
		
		#region NodeEditingEntering
		/// <summary>
		/// Occurs as the cell is about to go into edit mode in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeEditingEntering")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeEditingEntering
		
		#region NodeEditingExited
		/// <summary>
		/// Occurs when the editing cell is exited as the user exits editing.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeEditingExited")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeEditingExited
		
		#region NodeEditingExiting
		/// <summary>
		/// Occurs as the cell is exiting edit mode in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeEditingExiting")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeEditingExiting
		
		#region NodeEditingTextChanged
		/// <summary>
		/// Occurs when the editing text has changed as the user enters editing or modifies the editing text.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanged")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.TextChangeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeEditingTextChanged
		
		#region NodeEditingTextChanging
		/// <summary>
		/// Occurs as the editing text is changing as the user enters editing or modifies the editing text.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanging")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.TextChangeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeEditingTextChanging
		
		#region SelectionChanged
		/// <summary>
		/// Occurs after a node is selected or deselected in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_SelectionChanged")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion SelectionChanged
		
		#region SelectionChanging
		/// <summary>
		/// Occurs before a node is selected or deselected in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_SelectionChanging")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion SelectionChanging
		
		#region CheckBoxSelectionChanged
		/// <summary>
		/// Occurs after a node's check box is selected or deselected in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion CheckBoxSelectionChanged
		
		#region NodeChecking
		/// <summary>
		/// Occurs before a node is checked or unchecked in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeChecking")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeChecking
		
		#region DragStart
		/// <summary>
		/// Occurs when the drag operation is about the start in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_DragStart")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion DragStart
		
		#region DragMove
		/// <summary>
		/// Occurs as the WebDataTree control is dragged.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_DragOver")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public string DragMove
		{
			get
			{
				return GetProperty(DragMoveID);
			}
			set
			{
				// This property is named DragMove, but its localized description key is DragOver.
				// The ID and the name in _namesLocal both follow DragMove.
				SetProperty(DragMoveID, value);
			}
		}
		#endregion DragMove
		
		#region DragEnter
		/// <summary>
		/// Occurs as the drag operation enters an object in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_DragEnter")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion DragEnter
		
		#region DragLeave
		/// <summary>
		/// Occurs as the drag operation leaves an object in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_DragLeave")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion DragLeave
		
		#region DragEnd
		/// <summary>
		/// Occurs as the drag operation ends in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_DragEnd")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion DragEnd
		
		#region DragCancel
		/// <summary>
		/// Occurs when the drag operation was canceled in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_DragCancel")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion DragCancel
		
		#region NodeDropped
		/// <summary>
		/// Occurs when a node is dropped in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_DragDroped")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public string NodeDropped
		{
			get
			{
				return GetProperty(NodeDroppedID);
			}
			set
			{
				// NodeDropped is the only drag-and-drop event that PostBackAction maps to a
				// postback flag.
				SetProperty(NodeDroppedID, value);
			}
		}
		#endregion NodeDropped
		
		#region NodeDropping
		/// <summary>
		/// Occurs when a node is about to drop in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_DragDroping")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeDropping
		
		#region ActivationChanged
		/// <summary>
		/// Occurs after a node is activated in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_ActivationChanged")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion ActivationChanged
		
		#region ActivationChanging
		/// <summary>
		/// Occurs before a node is activated in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_ActivationChanging")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion ActivationChanging
		
		#region DataBinding
		/// <summary>
		/// Occurs as the WebDataTree is binding.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_DataBinding")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion DataBinding
		
		#region DataBound
		/// <summary>
		/// Occurs when the WebDataTree is bound.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_DataBound")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion DataBound
		
		#region NodeRendering
		/// <summary>
		/// Occurs before a node is rendered in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeRendering")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeRendering
		
		#region NodeRendered
		/// <summary>
		/// Occurs when a node is rendered in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeRendered")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeRendered
		
		#region NodeCollectionRendering
		/// <summary>
		/// Occurs before a node's children are rendered in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendering")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeCollectionRendering
		
		#region NodeCollectionRendered
		/// <summary>
		/// Occurs when a node's children are rendered in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendered")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeCollectionRendered
		
		#region NodeAdding
		/// <summary>
		/// Occurs when a node is about to be added/inserted in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeAdding")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeAdding
		
		#region NodeAdded
		/// <summary>
		/// Occurs after a node is added/inserted in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeAdded")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeAdded
		
		#region NodeRemoving
		/// <summary>
		/// Occurs when a node is about to be removed in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeRemoving")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeRemoving
		
		#region NodeRemoved
		/// <summary>
		/// Occurs after a node is removed in the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p><b>Note </b> The igTree is the owner of the client-side events pertaining to tree. 
		/// Therefore, these client events are fired with the igTree as the source object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_DT_CE_NodeRemoved")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree",
			"eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion NodeRemoved
		#endregion // Client Events

		#region internal

		#region AutoPostBack
		/// <summary>
		/// The names are listed in ID order, so position i belongs to ID i + 3. The constructors
		/// pass this array to AddNames, so it must be fully initialized before any instance is
		/// built; as a static field it is. Its length must stay equal to NumberOfPropertiesLocal.
		/// </summary>
		private static string[] _namesLocal = new string[]
		{ 
			"KeyDown", "KeyPress", "KeyUp", "NodeClick",
			"NodeCollapsed", "NodeCollapsing", "NodeExpanded",
			"NodeExpanding", "NodeHovered", "NodeUnhovered",
			"NodePopulated", "NodePopulating", "NodeEditingEntered",
			"NodeEditingEntering", "NodeEditingExited",
			"NodeEditingExiting", "NodeEditingTextChanged",
			"NodeEditingTextChanging", "SelectionChanged",
			"SelectionChanging", "DragStart", "DragEnter", "DragMove",
			"DragLeave", "DragEnd", "DragCancel", "NodeDropping",
			"NodeDropped", "ActivationChanged",
			"ActivationChanging", "CheckBoxSelectionChanged", 
			"NodeChecking", "DataBinding",
			"DataBound", "NodeRendering", "NodeRendered",
			"NodeCollectionRendering", "NodeCollectionRendered", 
			"NodeAdding", "NodeAdded", "NodeRemoving", "NodeRemoved"
		};

		/// <summary>
		/// Gets whether the settings determine that the provided client event should postback.
		/// </summary>
		/// <param name="indexOfClientEventName">the client event we are only interested in processing.</param>
		/// <returns>whether the client event is for auto postback</returns>
		/// <seealso cref="ClientEventsBase.BaseNames"/>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Without an owning tree there are no flags to read, so every event falls through to
			// Off.
			if (_dataTree != null)
			{
				// Only nine events can post back: NodeClick, NodeEditingTextChanged,
				// SelectionChanged, CheckBoxSelectionChanged, NodeExpanded, NodeCollapsed,
				// NodeAdded, NodeRemoved and NodeDropped. Each is compared by its ID, so the index
				// passed in must use the same numbering as the ID constants. With that numbering,
				// 6 means NodeClick.
				if (indexOfClientEventName == NodeClickID)
				{
					// Returns whatever the tree's NodeClick setting holds, so that setting alone
					// decides the outcome.
					return _dataTree.AutoPostBackFlags.NodeClick;
				}
				else if (indexOfClientEventName == NodeEditingTextChangedID)
				{
					// Only the "changed" form of the text event is mapped. NodeEditingTextChanging
					// (ID 20) falls through to Off.
					return _dataTree.AutoPostBackFlags.NodeEditingTextChanged;
				}
				else if (indexOfClientEventName == SelectionChangedID)
				{
					// SelectionChanging (ID 22) is not mapped, so only the completed selection
					// change can post back.
					return _dataTree.AutoPostBackFlags.SelectionChanged;
				}
				else if (indexOfClientEventName == CheckBoxSelectionChangedID)
				{
					// Only the completed check-box change is mapped. NodeChecking (ID 34) returns
					// Off.
					return _dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
				}
				else if (indexOfClientEventName == NodeExpandedID)
				{
					// NodeExpanding (ID 10) and NodePopulating or NodePopulated (IDs 14 and 13)
					// are not mapped here.
					return _dataTree.AutoPostBackFlags.NodeExpanded;
				}
				else if (indexOfClientEventName == NodeCollapsedID)
				{
					// NodeCollapsing (ID 8) falls through to Off.
					return _dataTree.AutoPostBackFlags.NodeCollapsed;
				}
				else if (indexOfClientEventName == NodeAddedID)
				{
					// NodeAdding (ID 41) does not post back.
					return _dataTree.AutoPostBackFlags.NodeAdded;
				}
				else if (indexOfClientEventName == NodeRemovedID)
				{
					// NodeRemoving (ID 43) does not post back.
					return _dataTree.AutoPostBackFlags.NodeRemoved;
				}
                else if (indexOfClientEventName == NodeDroppedID)
				{
					// NodeDropping (ID 29) and the other drag events (IDs 23 to 28) fall through
					// to Off.
					return _dataTree.AutoPostBackFlags.NodeDropped;
				}
			}

			// This is reached for every unmapped event and whenever there is no owning tree. Key,
			// hover, rendering, binding and activation events therefore never request a postback
			// from this class.
			return AutoPostBackFlag.Off;
		}
		#endregion //AutoPostBack

		#endregion // internal
	}
}
