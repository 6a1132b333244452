using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// The <see cref="DataTreeClientEvents"/> class is for configuration ClientSideEvents for the DataTree control
	/// </summary>
	public class DataTreeClientEvents : ClientEventsBase
	{
		/// <summary>
		/// These ids run without gaps from 3 to 44, and the events they name are all handled by
		/// this class. The names array below is listed in exactly the same order, so the event with
		/// id n sits at array index n - 3. For example, KeyDownId 3 is at index 0 and NodeRemovedId
		/// 44 is at index 41. Inserting, removing or reordering an id means editing the array at
		/// the same position, or GetProperty and SetProperty will read and write the slot of a
		/// different event.
		/// </summary>
		const int 
			KeyDownId = 3,
			KeyPressId = 4,
			KeyUpId = 5,
			NodeClickId = 6,
			NodeCollapsedId = 7, 
			NodeCollapsingId = 8, 
			NodeExpandedId = 9, 
			NodeExpandingId = 10, 
			NodeHoveredId = 11, 
			NodeUnhoveredId = 12,
			NodePopulatedId = 13,
			NodePopulatingId = 14,
			NodeEditingEnteredId = 15,
			NodeEditingEnteringId = 16,
			NodeEditingExitedId = 17,
			NodeEditingExitingId = 18,
			NodeEditingTextChangedId = 19,
			NodeEditingTextChangingId = 20,
			SelectionChangedId = 21,
			SelectionChangingId = 22,
			DragStartId = 23,
			DragEnterId = 24,
			DragMoveId = 25,
			DragLeaveId = 26,
			DragEndId = 27,
			DragCancelId = 28,
			NodeDroppingId = 29,
			NodeDroppedId = 30,
			ActivationChangedId = 31,
			ActivationChangingId = 32,
			CheckBoxSelectionChangedId = 33,
			NodeCheckingId = 34,
			DataBindingId = 35,
			DataBoundId = 36,
			NodeRenderingId = 37,
			NodeRenderedId = 38,
			NodeCollectionRenderingId = 39,
			NodeCollectionRenderedId = 40,			
			NodeAddingId = 41,
			NodeAddedId = 42,
			NodeRemovingId = 43,
			NodeRemovedId = 44;
		



		/// <summary>
		/// Specifies the number of properties used for the <see cref="DataTreeClientEvents"/>. This overrides the base class.
		/// </summary>
		/// <remarks>
		/// <p class="body">This value is not account for any properties defined in derived classes.</p>
		/// </remarks>
		protected new const int NumberOfProperties = 45;

		/// <summary>
		/// The count is derived from the last id so that it tracks the id list. NodeRemovedId is
		/// 44, so 44 - 2 gives 42 slots, which equals the 42 names below. Adding an event after
		/// NodeRemoved means moving this expression to the new last id, or the array initializer
		/// stops compiling because its length no longer matches.
		/// </summary>
		private const int NumberOfPropertiesLocal = NodeRemovedId - 2;

		/// <summary>
		/// The order here must mirror the id constants above, one entry per id from KeyDown (3) to
		/// NodeRemoved (44). The array is static and shared by every instance, and each constructor
		/// hands it to AddNames. The text of each entry is the event name registered for that slot,
		/// so renaming an entry changes the name used for that event.
		/// </summary>
		private static string[] _namesLocal = new string[NumberOfPropertiesLocal]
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
		/// This holds the owning tree. It is set only by the owner constructor and stays null after
		/// the parameterless constructor, which makes PostBackAction report Off for every event.
		/// </summary>
		WebDataTree _dataTree;

		/// <summary>
		/// Initializes a new instance of the <see cref="DataTreeClientEvents"/> class.
		/// </summary>
		public DataTreeClientEvents()
			: base(null, false)
		{
			// This constructor passes no owner and no view-state tracking to the base, but it
			// still registers the same names. Indexed access therefore works the same as for an
			// owned instance; only the postback lookup differs, because _dataTree stays null.
			this.AddNames(_namesLocal);

		}

		/// <summary>
		/// Initializes an instance of the <see cref="DataTreeClientEvents"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="Infragistics.Web.UI.NavigationControls.WebDataTree"/> object to which the <see cref="DataTreeClientEvents"/> object belongs.</param>
		/// <param name="trackViewState">Specifies whether to track the view state of the object.</param>
		public DataTreeClientEvents(WebDataTree owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The names are registered before the owner is stored. Nothing between these two lines
			// reads _dataTree, so their order does not matter to the code shown here.
			this.AddNames(_namesLocal);
			// Keeping the owner here lets PostBackAction read the tree's AutoPostBackFlags on each
			// call instead of caching them. A later change to those flags is therefore picked up
			// the next time an event is queried.
			this._dataTree = owner;
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when a key is pressed down on one or more of the <see cref="Node"/> objects in the component treeview.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_KeyDown"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string KeyDown
		{
			get
			{
				// Every event property in this class follows the same pattern: the getter reads
				// through its own id constant and nothing else. The value is the handler name
				// text, and its declared default is the empty string.
				return this.GetProperty(KeyDownId);
			}
			set
			{
				// The setter stores the handler name under KeyDownId and does no checking of its
				// own. An empty string matches the declared DefaultValue.
				this.SetProperty(KeyDownId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when a key is pressed on one or more of the <see cref="Node"/> objects in the component treeview.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_KeyPress"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string KeyPress
		{
			get
			{
				return this.GetProperty(KeyPressId);
			}
			set
			{
				this.SetProperty(KeyPressId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when a key is release on one or more of the <see cref="Node"/> objects in the component treeview.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_KeyUp"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string KeyUp
		{
			get
			{
				return this.GetProperty(KeyUpId);
			}
			set
			{
				this.SetProperty(KeyUpId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when one or more of the <see cref="Node"/> objects of the tree has been clicked.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeClick"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"), 
		DefaultValue(""), 
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeClick
		{
			get
			{
				// NodeClick is one of the nine events that PostBackAction maps to an
				// AutoPostBackFlags member. Changing NodeClickId therefore also changes which flag
				// is returned for it.
				return this.GetProperty(NodeClickId);
			}
			set
			{
				this.SetProperty(NodeClickId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when one or more of the <see cref="Node"/> objects of the tree has been collapsed.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeCollapsed"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeCollapsed
		{
			get
			{
				// NodeCollapsed also has a postback mapping, but NodeCollapsing does not. The
				// "before" event never reports anything other than Off.
				return this.GetProperty(NodeCollapsedId);
			}
			set
			{
				this.SetProperty(NodeCollapsedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before one or more of the <see cref="Node"/> objects of the tree  collapses.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeCollapsing"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeCollapsing
		{
			get
			{
				return this.GetProperty(NodeCollapsingId);
			}
			set
			{
				this.SetProperty(NodeCollapsingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when one or more of the <see cref="Node"/> objects of the tree has been expanded.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeExpanded"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeExpanded
		{
			get
			{
				// NodeExpanded has a postback mapping in PostBackAction, while NodeExpanding, the
				// paired "before" event, always falls through to Off.
				return this.GetProperty(NodeExpandedId);
			}
			set
			{
				this.SetProperty(NodeExpandedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before one or more of the <see cref="Node"/> objects of the tree expand.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeExpanding"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeExpanding
		{
			get
			{
				return this.GetProperty(NodeExpandingId);
			}
			set
			{
				this.SetProperty(NodeExpandingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when the user places the cursor over one or more of the <see cref="Node"/> objects of the tree.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeHovered"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeHovered
		{
			get
			{
				return this.GetProperty(NodeHoveredId);
			}
			set
			{
				this.SetProperty(NodeHoveredId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when the user moves the cursor off one or more of the <see cref="Node"/> objects of the tree.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeUnhovered"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeUnhovered
		{
			get
			{
				return this.GetProperty(NodeUnhoveredId);
			}
			set
			{
				this.SetProperty(NodeUnhoveredId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when one or more of the <see cref="Node"/> objects have been populated.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodePopulated"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodePopulated
		{
			get
			{
				return this.GetProperty(NodePopulatedId);
			}
			set
			{
				this.SetProperty(NodePopulatedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before one or more of the <see cref="Node"/> objects are populated.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodePopulating"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"), 
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodePopulating
		{
			get
			{
				return this.GetProperty(NodePopulatingId);
			}
			set
			{
				this.SetProperty(NodePopulatingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when editing is entered on one or more of the <see cref="Node"/> objects of the tree and before the Label editor session is started.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeEditingEntered"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeEditingEntered
		{
			get
			{
				return this.GetProperty(NodeEditingEnteredId);
			}
			set
			{
				this.SetProperty(NodeEditingEnteredId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before label editing is entered on one or more of the <see cref="Node"/> objects of the tree and before the Label editor session is started.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeEditingEntering"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeEditingEntering
		{
			get
			{
				return this.GetProperty(NodeEditingEnteringId);
			}
			set
			{
				this.SetProperty(NodeEditingEnteringId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked after editing has been exited and after the label editor session is ended.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeEditingExited"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeEditingExited
		{
			get
			{
				return this.GetProperty(NodeEditingExitedId);
			}
			set
			{
				this.SetProperty(NodeEditingExitedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before editing has been exited and before the label editor session is ended.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeEditingExiting"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeEditingExiting
		{
			get
			{
				return this.GetProperty(NodeEditingExitingId);
			}
			set
			{
				this.SetProperty(NodeEditingExitingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when the text is changed while in label edit mode.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="TextChangeEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeEditingTextChanged"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeEditingTextChanged
		{
			get
			{
				// Of the two text events, only NodeEditingTextChanged is mapped to a postback
				// flag. NodeEditingTextChanging is not.
				return this.GetProperty(NodeEditingTextChangedId);
			}
			set
			{
				this.SetProperty(NodeEditingTextChangedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before the text is changed while in label edit mode.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="TextChangeEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeEditingTextChanging"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeEditingTextChanging
		{
			get
			{
				return this.GetProperty(NodeEditingTextChangingId);
			}
			set
			{
				this.SetProperty(NodeEditingTextChangingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when the selection has changed on one or more of the <see cref="Node"/> objects of the tree.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeSelectionEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_SelectionChanged"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string SelectionChanged
		{
			get
			{
				// SelectionChanged is mapped to a postback flag, while SelectionChanging is not.
				return this.GetProperty(SelectionChangedId);
			}
			set
			{
				this.SetProperty(SelectionChangedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before the selection has changed on one or more of the <see cref="Node"/> objects of the tree.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeSelectionEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_SelectionChanging"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string SelectionChanging
		{
			get
			{
				return this.GetProperty(SelectionChangingId);
			}
			set
			{
				this.SetProperty(SelectionChangingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when the <see cref="Node.Checked"/> has changed on one or more of the tree <see cref="Node"/> objects.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string CheckBoxSelectionChanged
		{
			get
			{
				// CheckBoxSelectionChanged is mapped to a postback flag, while NodeChecking is
				// not.
				return this.GetProperty(CheckBoxSelectionChangedId);
			}
			set
			{
				this.SetProperty(CheckBoxSelectionChangedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked just before the <see cref="Node.Checked"/> state has changed on one or more of the tree <see cref="Node"/> objects.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeChecking"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeChecking
		{
			get
			{
				return this.GetProperty(NodeCheckingId);
			}
			set
			{
				this.SetProperty(NodeCheckingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked just before a dragging operation is operation.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeDragMoveEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_DragStart"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DragStart
		{
			get
			{
				return this.GetProperty(DragStartId);
			}
			set
			{
				this.SetProperty(DragStartId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when the cursor has move over a <see cref="Node"/> while dragging an element to be dropped.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeDragMoveEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_DragOver"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DragMove
		{
			get
			{
				// This property reads DragMoveId (25), which sits between DragEnterId (24) and
				// DragLeaveId (26) in both the id list and the names array. Those neighbouring
				// slots are declared in the same order even though this property appears before
				// DragEnter in the file.
				return this.GetProperty(DragMoveId);
			}
			set
			{
				this.SetProperty(DragMoveId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when the cursor has entered a <see cref="Node"/> while dragging an element to be dropped.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="WebDataTree.DragEnter"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_DragEnter"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DragEnter
		{
			get
			{
				return this.GetProperty(DragEnterId);
			}
			set
			{
				this.SetProperty(DragEnterId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when the cursor has leaved a <see cref="Node"/> while dragging an element to be dropped.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeDragDropEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_DragLeave"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DragLeave
		{
			get
			{
				return this.GetProperty(DragLeaveId);
			}
			set
			{
				this.SetProperty(DragLeaveId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when a drag operation has successfully ended. Note: for client-side events to be available, the <see cref="Node.AllowDrop"/> property must be true.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeDragDropEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_DragEnd"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DragEnd
		{
			get
			{
				return this.GetProperty(DragEndId);
			}
			set
			{
				this.SetProperty(DragEndId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when a drag operation has been aborted. Note: for client-side events to be available, the <see cref="Node.AllowDrop"/> property must be true.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeDragDropEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_DragCancel"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DragCancel
		{
			get
			{
				return this.GetProperty(DragCancelId);
			}
			set
			{
				this.SetProperty(DragCancelId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when an item has been dropped.
		/// </summary>
		/// <remarks>
		/// <p class="body"><p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method" 
		/// </p><p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeDragDropEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_DragDroped"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeDropped
		{
			get
			{
				// NodeDropped is the only drag and drop event that PostBackAction maps to a flag.
				// DragStart through DragCancel, and NodeDropping, always report Off.
				return this.GetProperty(NodeDroppedId);
			}
			set
			{
				this.SetProperty(NodeDroppedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when an item has been dropped before dropping has been completed.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method" 
		/// </p><p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeDragDropEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_DragDroping"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeDropping
		{
			get
			{
				return this.GetProperty(NodeDroppingId);
			}
			set
			{
				this.SetProperty(NodeDroppingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when selected <see cref="Node"/> has changed.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p><p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeActivationEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_ActivationChanged"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ActivationChanged
		{
			get
			{
				return this.GetProperty(ActivationChangedId);
			}
			set
			{
				this.SetProperty(ActivationChangedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before selected <see cref="Node"/> changes.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p><p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeActivationEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_ActivationChanging"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ActivationChanging
		{
			get
			{
				return this.GetProperty(ActivationChangingId);
			}
			set
			{
				this.SetProperty(ActivationChangingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when databinding is occuring per node.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeNodeRangeEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_DataBinding"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DataBinding
		{
			get
			{
				return this.GetProperty(DataBindingId);
			}
			set
			{
				this.SetProperty(DataBindingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when databinding has occurred per node. To use this event the <see cref="BindingDataEventsEnabled"/> should be set to true before any data binding occurs.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeNodeRangeEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_DataBound"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DataBound
		{
			get
			{
				return this.GetProperty(DataBoundId);
			}
			set
			{
				this.SetProperty(DataBoundId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before each node is rendered.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeRendering"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeRendering
		{
			get
			{
				return this.GetProperty(NodeRenderingId);
			}
			set
			{
				this.SetProperty(NodeRenderingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked after each <see cref="Node"/> is rendered.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeRendered"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeRendered
		{
			get
			{
				return this.GetProperty(NodeRenderedId);
			}
			set
			{
				this.SetProperty(NodeRenderedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before each <see cref="NodeCollection"/> is rendered.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeNodeRangeEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeCollectionRendering"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeCollectionRendering
		{
			get
			{
				return this.GetProperty(NodeCollectionRenderingId);
			}
			set
			{
				this.SetProperty(NodeCollectionRenderingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked after each <see cref="NodeCollection"/> is rendered.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="DataTreeNodeRangeEventArgs"/> arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeCollectionRendered"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeCollectionRendered
		{
			get
			{
				return this.GetProperty(NodeCollectionRenderedId);
			}
			set
			{
				this.SetProperty(NodeCollectionRenderedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before a new  <see cref="Node"/> is added.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeAdding"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeAdding
		{
			get
			{
				return this.GetProperty(NodeAddingId);
			}
			set
			{
				this.SetProperty(NodeAddingId, value);
			}
		}

		/// <summary>
		///  Gets or sets the name of a client-side event handler that will be invoked when a new <see cref="Node"/> is added.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeAdded"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeAdded
		{
			get
			{
				return this.GetProperty(NodeAddedId);
			}
			// NodeAdded is mapped to a postback flag, while NodeAdding is not.
			set
			{
				this.SetProperty(NodeAddedId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked before a <see cref="Node"/> is removed.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeRemoving"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeRemoving
		{
			get
			{
				return this.GetProperty(NodeRemovingId);
			}
			set
			{
				this.SetProperty(NodeRemovingId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of a client-side event handler that will be invoked when a <see cref="Node"/> is removed.
		/// </summary>
		/// <remarks>
		/// <p class="body">Event handlers are specified by providing the window event handler method signature ("method_name") to the value of this property. Example: "handler_method"
		/// </p>
		/// <p class="body">The event handler can retrieve information about the event using with the <see cref="Node"/> or <see cref="Node.Node"/>arguments
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDataTree.KeyDown"/>
		/// <seealso cref="KeyPress"/>
		/// <seealso cref="KeyUp"/>
		/// <seealso cref="Node"/>
		/// <seealso cref="Node.Node"/>
		[NotifyParentProperty(true), LocalizedDescription("LD_DT_CE_NodeRemoved"),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs"),
		DefaultValue(""),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string NodeRemoved
		{
			get
			{
				// NodeRemoved uses the highest id, 44, which is also the value
				// NumberOfPropertiesLocal is derived from.
				return this.GetProperty(NodeRemovedId);
			}
			set
			{
				this.SetProperty(NodeRemovedId, value);
			}
		}

		#region PostBackAction

		/// <summary>
		/// This method maps an event id to the owner tree's postback setting for that event. The
		/// argument is compared against the id constants above, so it is an event id (3 to 44)
		/// rather than an array index. Only the nine "after" events listed below are mapped; every
		/// other id, including ids outside that range, returns Off.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// When the instance was built with the parameterless constructor there is no owner to
			// ask. In that case every event, including the mapped ones, returns Off.
			if ( _dataTree != null )
			{
				// The checks compare against distinct constants, so at most one branch can match a
				// given id and their order does not change the result.
				if ( indexOfClientEventName == NodeClickId )
				{
					// The flag is read from the owner at call time, so it reflects the tree's
					// current AutoPostBackFlags and not a value captured when this object was
					// created.
					return _dataTree.AutoPostBackFlags.NodeClick;
				}
				else if ( indexOfClientEventName == NodeEditingTextChangedId )
				{
					return _dataTree.AutoPostBackFlags.NodeEditingTextChanged;
				}
				else if ( indexOfClientEventName == SelectionChangedId )
				{
					return _dataTree.AutoPostBackFlags.SelectionChanged;
				}
				else if ( indexOfClientEventName == CheckBoxSelectionChangedId )
				{
					return _dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
				}
				else if ( indexOfClientEventName == NodeExpandedId )
				{
					return _dataTree.AutoPostBackFlags.NodeExpanded;
				}
				else if ( indexOfClientEventName == NodeCollapsedId )
				{
					return _dataTree.AutoPostBackFlags.NodeCollapsed;
				}
				else if ( indexOfClientEventName == NodeAddedId )
				{
					return _dataTree.AutoPostBackFlags.NodeAdded;
				}
				else if ( indexOfClientEventName == NodeRemovedId )
				{
					return _dataTree.AutoPostBackFlags.NodeRemoved;
				}
				else if ( indexOfClientEventName == NodeDroppedId )
				{
					return _dataTree.AutoPostBackFlags.NodeDropped;
				}
			}

			// This is reached for unmapped events, such as keys, hover, "before" events, drag
			// steps, binding and rendering, and for any unknown id. It is also reached whenever
			// there is no owner tree.
			return AutoPostBackFlag.Off;
		}
		#endregion //PostBackAction
	}
}
