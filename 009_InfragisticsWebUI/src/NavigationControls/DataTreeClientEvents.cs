using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

using Control = System.Web.UI.Control;
using Page = System.Web.UI.Page;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Design;

using System;
using System.Diagnostics.CodeAnalysis;


namespace Infragistics.Web.UI.NavigationControls
{	
	/// <summary>
	/// Client event that stores the name of the JavaScript functions called during client events.
	/// </summary>
	public class DataTreeClientEvents : ClientEventsBase
	{
		#region Private vars for base properties -- for performance

		/// <summary>
		/// These IDs index the event-name slots in the base class. They run without a gap from 3 to
		/// 44, and their order must match _namesLocal entry for entry. KeyDown (3) is the first
		/// name in the array and NodeRemoved (44) is the last. Inserting or renumbering one ID
		/// shifts every later name onto the wrong property.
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
		/// <summary>
		/// DragMove is 25 and sits after DragEnter (24) here and in _namesLocal, even though the
		/// DragMove property appears before DragEnter further down. The numbering, not the property
		/// order in the file, sets the slot.
		/// </summary>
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
		/// This must equal both the number of entries in _namesLocal and the span of local IDs. 44
		/// - 3 + 1 = 42, and the array holds 42 names. Adding an event means raising this, adding
		/// an ID and appending a name together.
		/// </summary>
		private const int NumberOfPropertiesLocal = 42;
		/// <summary>
		/// This hides the base constant, so the count seen through this class is the base count
		/// plus the 42 local events. A class derived from this one would add its own count on top
		/// of this total.
		/// </summary>
		protected const int NumberOfProperties = NumberOfPropertiesLocal + ClientEventsBase.NumberOfProperties;
		/// <summary>
		/// The order here is the ID order, not the order of the properties below. Entry k
		/// corresponds to ID k + 3, so "NodeClick" at index 3 pairs with NodeClickID = 6. The array
		/// is static and shared by every instance, so it must not be changed at run time.
		/// </summary>
		private static String[] _namesLocal = new String[] { 
			"KeyDown", "KeyPress", "KeyUp", "NodeClick", "NodeCollapsed", "NodeCollapsing", "NodeExpanded", "NodeExpanding", "NodeHovered", 
			"NodeUnhovered", "NodePopulated", "NodePopulating", "NodeEditingEntered", "NodeEditingEntering", "NodeEditingExited", "NodeEditingExiting", 
			"NodeEditingTextChanged", "NodeEditingTextChanging", "SelectionChanged", "SelectionChanging", "DragStart", "DragEnter", "DragMove", 
			"DragLeave", "DragEnd", "DragCancel", "NodeDropping", "NodeDropped", "ActivationChanged", "ActivationChanging", "CheckBoxSelectionChanged", 
			"NodeChecking", "DataBinding","DataBound","NodeRendering","NodeRendered","NodeCollectionRendering","NodeCollectionRendered","NodeAdding","NodeAdded","NodeRemoving","NodeRemoved"};

		#endregion //Private vars for base properties -- for performance

		#region Constructor/Destructor

		/// <summary>
		/// Creates new instance.
		/// </summary>
		public DataTreeClientEvents() : base(null, false)
		{
			// The parameterless constructor passes no owner, so _dataTree stays null.
			// PostBackAction then reports Off for every event of an instance built this way.
			AddNames(_namesLocal);
		}

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="owner">The control to which to attach these properties.</param>
		/// <param name="trackViewState">If true sub properties should track viewstate.</param>
		public DataTreeClientEvents(WebDataTree owner, bool trackViewState) : base(owner, trackViewState)
		{
			// The names are registered before the owner is stored. A base-class call made during
			// AddNames would therefore still see _dataTree as null.
			AddNames(_namesLocal);
			// The owner is kept so that PostBackAction can read its AutoPostBackFlags on each
			// query instead of copying the flags at construction time.
			this._dataTree = owner;
		}

		#endregion //Constructor/Destructor

		#region Properties

		#region KeyDown

		/// <summary>
		/// Client function to be fired when a KeyDown event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The KeyDown event occurs when the user presses a key while a control has focus. </p> 
		/// <p class="body">The Infragistics client-side KeyDown event is provided for the WebDataTree control and enables you to have your own custom function fire when a KeyDown event is raised for the WebDataTree control.</p> 
		/// <p class="body">When writing the custom function for the KeyDown client-side event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the KeyDown event arguments, see DataTreeNodeEventArgs. </p>
        /// <p class="body">The KeyDown client-side event is provided to allow you to execute code when the KeyDown event is raised. The KeyDown event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// <p class="body">When handling KeyDown event, you can manage the allowDefaultKeyBehavior, which permits to restrict some of the default key behaviors. By default allowDefaultKeyBehavior is set to true, and you may set it to false depending on you needs. Once set to false all key behavior defined by WebDataTree will not work - no navigation in UI by keyboard, no actions, such as FocusNode, PerformCheck, etc, that are done on key.</p>        
        /// </remarks>
		/// <example>
		/// The following example shows how to use the KeyDown client-side event.
		/// <code>
		///		<aspSamples:WebDataTree runat="server">
		///			<ClientEvents KeyDown="OnKeyDown" />
		///		</aspSamples:WebDataTree>
		///	
		///		<script type="text/javascript">
		///			function OnKeyDown(sender, eventArgs)
		///			{
		///				if (eventArgs.get_keyCode() == 17)
		///				{
		///					alert("Control key was just pressed.");
		///				}
		///			}
		///		</script>
		/// </code>
		///	</example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_KeyDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		public string KeyDown
		{
			get
			{

				// The value is stored in the base class under KeyDownID. The attribute
				// DefaultValue("") marks the empty string as the value that means no handler is
				// assigned.
				return this.GetProperty(KeyDownID);
			}
			set
			{
				// The value is stored under the same ID the getter reads. The base class keeps it,
				// along with any view-state tracking chosen in the constructor.
				this.SetProperty(KeyDownID, value);
			}
		}

		#endregion //KeyDown

		#region KeyPress

		/// <summary>
		/// Client function to be fired when a KeyPress event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">The KeyPress event occurs when a user presses and releases a key while a control has focus.</p>
		/// <p class="body">The Infragistics client-side KeyPress event is provided for the WebDataTree control and enables you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// <p class="body">When writing the code for the KeyPress client-side event for the WebDataTree control, you should know that the WebDataTree sends two arguments for the client-side KeyPress event: the sender and the DataTreeNodeEventArgs. For more information on the KeyPress event arguments, see DataTreeNodeEventArgs topic.</p>
		/// </remarks>
		/// <example>
		/// The following example shows how to use the client-side KeyPress event.
		/// <code>
		/// &lt;aspSamples:WebDataTree id="WebDataTree1" runat="server"&gt;
		///		&lt;ClientEvents KeyPress="WebDataTree1_OnKeyPress" /&gt;
		/// &lt;/aspSamples:WebDataTree&gt;
		/// 
		///<script type="text/javascript">
		///	&lt;!--
		///		function WebDataTree1_OnKeyPress(sender, eventArgs)
		///		{
		///			if (eventArgs.get_keyCode() == 67)
		///			{
		///				alert("You've pressed 'C', closing node.");
		///				var oNode = eventArgs.get_node();
		///				oNode.toggle();
		///			}
		///		}
		///	--&gt;
		///	&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_KeyPress")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //KeyPress

		#region KeyUp

		/// <summary>
		/// Occurs when the user releases a key that has focus. 
		/// </summary>
		/// <seealso cref="KeyDown" />
		/// <seealso cref="KeyPress" />
		/// 
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_KeyUp")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //KeyUp

		#region NodeClick

		/// <summary>
		/// Client function to be fired when a NodeClick event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">The NodeClick event occurs as soon as the user clicks a node and is raised on mouse down regardless if the node is or becomes active or selected as a result of the click. The NodeClick event can be canceled which will cancel any activation that is associated with that node. The WebDataTree control will not raise a Node Click event when a user clicks on a combo-box widget.</p>
		/// <p class="body">The Infragistics client-side NodeClick event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeClick event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function to be fired when a NodeClick event is raised, you should know that the WebDataTree sends two arguments for this client-side event: the sender and the DataTreeNodeEventArgs. For more information on the NodeClick event arguments, see DataTreeNodeEventArgs. </p> 
		/// <p class="body">Keep in mind that the event will not fire when clicking on the TreeView scrollbar.</p> 
		/// </remarks>
		/// <example>
		/// The following example shows how to write a custom function that is to be fired when the NodeClick client-side event is raised.
		/// <code>
		/// &lt;aspSamples:WebDataTree runat="server"&gt;
		///		&lt;ClientEvents NodeClick="OnNodeClick" /&gt;
		///	&lt;/aspSamples:WebDataTree&gt;
		///	
		///	&lt;script type="text/javascript"&gt;
		///		function OnNodeClick(sender, eventArgs)
		///			{
		///				alert("You have clicked on the node: " + eventArgs.get_node().get_text());
		///			}
		///	&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeClick")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		public string NodeClick
		{
			get
			{

				// NodeClick is one of the nine events whose postback setting PostBackAction takes
				// from the owner's AutoPostBackFlags.
				return this.GetProperty(NodeClickID);
			}
			set
			{
				this.SetProperty(NodeClickID, value);
			}
		}

		#endregion //NodeClick

		#region NodeCollapsed

		/// <summary>
		/// Client function to be fired when a NodeCollapsed event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodeCollapsed event occurs after a node is successfully collapsed (closed), which happens as the result of a node toggling.</p>
		/// <p class="body">The Infragistics client-side NodeCollapsed event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeCollapsed event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side NodeCollapsed event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. </p>
		/// <p class="body">The client-side NodeCollapsed event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		/// <example>
		/// The following example shows how to use the NodeCollapsed client-side event.
		/// <code>
		///		&lt;aspSamples:WebDataTree runat="server"&gt;
		///			&lt;ClientEvents NodeCollapsed="OnNodeCollapsed" /&gt;
		///		&lt;/aspSamples:WebDataTree&gt;
		///		
		///		&lt;script type="text/javascript"&gt;
		///			function OnNodeCollapsed(sender, eventArgs)
		///			{
		///				alert("You've just collapsed node: " + eventArgs.get_node().get_text());
		///			}
		///		&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollapsed")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		public string NodeCollapsed
		{
			get
			{

				// NodeCollapsed takes its postback setting from the owner, but NodeCollapsing, the
				// matching "before" event, does not and always reports Off.
				return this.GetProperty(NodeCollapsedID);
			}
			set
			{
				this.SetProperty(NodeCollapsedID, value);
			}
		}

		#endregion //NodeCollapsed

		#region NodeCollapsing

		/// <summary>
		/// Client function to be fired when a NodeCollapsing event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">The NodeCollapsing event occurs when a node is about to be collapsed (closed), as a result of a node expand or node toggle action. You can cancel this client-side event to stop the node expansion.</p>
		/// <p class="body">The Infragistics client-side NodeCollapsing event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeCollapsing event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the client-side code for the NodeCollapsing event, keep in mind that the WebDataTree control sends two arguments for the NodeCollapsing event: the sender and the DataTreeNodeEventArgs. The DataTreeNodeEventArgs exposes a cancel method to cancel, and hence stop, the node toggling (it does not cancel the automatic post back of the event if the postBack of the node toggle event is on and will NOT stop the node collapsing on the server). For more information on the NodeCollapsing event arguments, see DataTreeNodeEventArgs. </p>
		/// <p class="body">The client-side NodeCollapsing event is provided to allow you to perform custom logic in JavaScript when the service request (collapse) is issued or completed to the server.</p>
		/// </remarks>
		/// <example>
		/// The following example shows how to cancel the collapse of the node by using the cancel method in the DataTreeNodeEventArgs class.
		/// <code>
		///		&lt;aspSamples:WebDataTree runat="server"&gt;
		///			&lt;ClientEvents NodeCollapsing="WebDataTree1_NodeCollapsing" /&gt;
		///		&lt;/aspSamples:WebDataTree&gt;
		///	
		///		&lt;script type="text/javascript"&gt;
		///			function WebDataTree1_NodeCollapsing(sender, eventArgs)
		///			{
		///				if (eventArgs.get_node().hasNodes())
		///				{
		///					eventArgs.get_node().hide();
		///					eventArgs.cancel();
		///				}
		///			}
		///		&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollapsing")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeCollapsing

		#region NodeExpanded

		/// <summary>
		/// Client function to be fired when a NodeExpanded event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodeExpanded event occurs after a node is successfully expanded (opened), which occurs as a result of a node toggle action.</p>
		/// <p class="body">The Infragistics client-side NodeExpanded event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeExpanded event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side NodeExpanded event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeExpanded event arguments, see DataTreeNodeEventArgs.</p>
		/// <p class="body">The client-side NodeExpanded event is provided to allow you to perform custom logic in JavaScript when a service request is not issued to the server. If the node populates nodes on NodeExpanding or NodeClick in server code, the children nodes may not be populated at this point.</p>
		/// </remarks>
		/// <example>
		/// The following example shows how to write a custom function that is fired when the NodeExpanded client-side event is raised.
		/// <code>
		///		<aspSamples:WebDataTree runat="server">
		///			<ClientEvents NodeExpanded="OnNodeExpanded" />
		///		</aspSamples:WebDataTree>
		///		
		///		<script type="text/javascript">
		///			function OnNodeExpanded(sender, eventArgs)
		///			{
		///				var string = eventArgs.get_node().get_text() + " has " + eventArgs.get_node().getNodes().length + " nodes";
		///				alert(string);
		///			}
		///		</script>
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeExpanded")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		public string NodeExpanded
		{
			get
			{

				// NodeExpanded takes its postback setting from the owner, while NodeExpanding
				// always reports Off.
				return this.GetProperty(NodeExpandedID);
			}
			set
			{
				this.SetProperty(NodeExpandedID, value);
			}
		}

		#endregion //NodeExpanded

		#region NodeExpanding

		/// <summary>
		/// Client function to be fired when a NodeExpanding event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">The NodeExpanding event occurs when a node is about to be expanded (opened), which occurs as a result of a node toggle action. Cancel this client-side event to stop node expansion.</p>
		/// <p class="body">The Infragistics client-side NodeExpanding event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeExpanding event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side NodeExpanding event for the WebDataTree control, you should know that the WebDataTree sends two arguments for the NodeExpanding event: the sender and the DataTreeNodeEventArgs. The DataTreeNodeEventArgs event arguments has a cancel method to cancel, and hence stop, the node toggling (expanding in this case) (and will NOT cancel the auto post back of the event if the post back of the node toggle event is on, meaning that the node will be populated, but not expanded). For more information on the NodeExpanding event arguments, see <see cref="DataTreeNodeEventArgs">DataTreeNodeEventArgs</see>.</p>

		/// <p class="body">The client-side NodeExpanding event is provided to allow you to perform custom logic in JavaScript when an expand service request is about to be issued to the server.</p>
		/// </remarks>
		/// <example>
		/// This example shows how to use the client-side NodeExpanding event to cancel the expansion of the node.
		/// <code>
		///		&lt;aspSamples:WebDataTree runat="server"&gt;
		///			&lt;ClientEvents NodeExpanding="WebDataTree1_NodeExpanding" /&gt;
		///		&lt;/aspSamples:WebDataTree&gt;
		///		
		///		&lt;script type="text/javascript"&gt;
		///			function WebDataTree1_NodeExpanding(sender, eventArgs)
		///			{
		///				if (eventArgs.get_node().hasNodes())
		///				{
		///					eventArgs.get_node().hide();
		///					eventArgs.cancel();
		///				}
		///			}
		///		&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeExpanding")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeExpanding

		#region NodeHovered

		/// <summary>
		/// Client function to be fired when a NodeHovered event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodeHovered event occurs when a node receives hover functionality. The node receives this functionality when the mouse pointer moves over a node.</p>
        /// 
		/// <p class="body">The Infragistics client-side NodeHovered event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeHovered event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side NodeHovered event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeHovered event arguments, see <see cref="DataTreeNodeEventArgs" />.</p>
		/// <p class="body">The client-side NodeHovered event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		/// <example>
		/// The following example shows how to use the client-side NodeHovered event.
		/// <code>
		///		<aspSamples:WebDataTree id="WebDataTree2" runat="server">
		///			<ClientEvents NodeHovered="WebDataTree2_NodeHovered" />
		///		</aspSamples:WebDataTree>
		///		
		///		<script type="text/javascript">
		///			<!--
		///			function WebDataTree2_NodeHovered(sender, eventArgs)
		///			{
		///				if ( eventArgs.get_newNode() != null ) 
		///				{
		///					var nTop = eventArgs.get_newNode().get_textElement().offsetTop;
		///					var nLeft = eventArgs.get_newNode().get_textElement().offsetLeft;
		///					var nWidth = eventArgs.get_newNode().get_textElement().offsetWidth;
		///
		///					document.all['DockingIndicator'].style.left = nLeft + nWidth; 
		///					document.all['DockingIndicator'].style.top = nTop; 
		///					document.all['DockingIndicator'].style.display=''; 
		///				}
		///				else
		///				{
		///					document.all['DockingIndicator'].style.display='none';
		///				}
		///			}
		///		-->
		///		</script>
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeHovered")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeHovered

		#region NodeUnhovered

		/// <summary>
		/// Client function to be fired when a NodeUnhovered event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodeUnhovered event occurs when a node loses hover functionality. The node loses this functionality when the mouse pointer moves away from a node.</p>
        /// 
		/// <p class="body">The Infragistics client-side NodeUnhovered event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeUnhovered event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side NodeUnhovered event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeUnhovered event arguments, see <see cref="DataTreeNodeEventArgs" />.</p>
		/// <p class="body">The client-side NodeUnhovered event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		/// <example>
		/// The following example shows how to use the client-side NodeUnhovered event.
		/// <code>
		///		<aspSamples:WebDataTree id="WebDataTree2" runat="server">
		///			<ClientEvents NodeUnhovered="WebDataTree2_NodeUnhovered" />
		///		</aspSamples:WebDataTree>
		///		
		///		<script type="text/javascript">
		///			<!--
		///			function WebDataTree2_NodeUnhovered(sender, eventArgs)
		///			{
		///				document.all['DockingIndicator'].style.display='none';
		///			}
		///			-->
		///		</script>
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeUnhovered")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeUnhovered

		#region NodePopulated

		/// <summary>
		/// Client function to be fired when a NodePopulated event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">The NodePopulated event occurs when a node’s children have been created (populated), following a NodePopulating event that was raised. </p>
		/// <p class="body">The Infragistics client-side NodePopulated event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodePopulated event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the client-side code for the NodePopulated event, keep in mind that the WebDataTree control sends two arguments for the NodePopulated event: the sender and the DataTreeNodeEventArgs. For more information on the NodePopulated event arguments, see DataTreeNodeEventArgs. </p>
		/// <p class="body">The client-side NodePopulated event is provided to allow you to perform node population when the service request (NodePopulated) is issued or completed to the server.</p>
		/// </remarks>
		/// <example>
		/// The following example shows how to create child nodes for a node that was expanded/populated on the client-side.
		/// <code>
		///		&lt;aspSamples:WebDataTree id="WebDataTree1" runat="server"&gt;
		///			&lt;ClientEvents NodePopulated="WebDataTree1_NodePopulated" /&gt;
		///		&lt;/aspSamples:WebDataTree&gt;
		///		
		///		&lt;script type="text/javascript"&gt;
		///			&lt;!--
		///			// create child nodes for a node that was expanded/populated on the client-side
		///			function WebDataTree1_NodePopulated(sender, eventArgs)
		///			{        
		///				window.status = "populated: " + eventArgs.get_node().get_text();
		///			
		///				if (!eventArgs.get_node().hasNodes())
		///				{
		///					for (var i=1; i &lt;= 4; i++) 
		///					{
		///						var oNode = new $IG.WebDataTreeNode();
		///						oNode.set_text("Child" + i);
		///						sender.get_nodes().add(oNode);
		///					}        
		///				}
		///			}
		///			--&gt;
		///		&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodePopulated")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodePopulated

		#region NodePopulating

		/// <summary>
		/// Client function to be fired when a NodePopulating event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodePopulating event occurs when a node’s children are about to be created (populated), as a result of a node toggle action. Canceling this event stops the node population.</p>
        ///  
		/// <p class="body">The Infragistics client-side NodePopulating event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodePopulating event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the client-side code for the NodePopulating event, keep in mind that the WebDataTree control sends two arguments for the NodePopulating event: the sender and the DataTreeNodeEventArgs. The DataTreeNodeEventArgs exposes a cancel method to cancel, and hence stop, the node toggling (it does not cancel the automatic post back of the event if the postBack of the node toggle event is on and will NOT stop the node population on the server). For more information on the NodePopulating event arguments, see DataTreeNodeEventArgs. </p>
		/// <p class="body">The client-side NodePopulating event is provided to allow you to perform population (creation) of nodes (host a node) when the service request (NodePopulating) is issued to the server. This event is fired for a node which may_host_nodes so that nodes can be created on the client-side.</p>
		/// </remarks>
		/// <example>
		/// In the following example, the NodePopulating event is enabled but will not populate nodes that have expanded = false.
		/// <code>
		///		&lt;aspSamples:WebDataTree id="WebDataTree1" runat="server"&gt;
		///			&lt;ClientEvents NodeExpanding="WebDataTree1_NodeExpanding" /&gt;
		///			&lt;NodeBindings&gt;
		///				&lt;Infragistics:WebDataTreeNodeBinding LevelKeyField="1" ValueKeyField="Value" 
		///                    TextField="Value" NodeProperties-Expandable="return (eventArgs.get_node().get_dataItem().AttributeCount &gt; 0)"
		///                    NodeProperties-Expanded="false" /&gt;
		///				&lt;/NodeBindings&gt;
		///		&lt;/aspSamples:WebDataTree&gt;
		///		
		///		&lt;script type="text/javascript"&gt;
		///			&lt;!--
		///			function WebDataTree_NodeExpanding(sender, eventArgs)
		///			{
		///				// We do not want to expand nodes that have no children, this will call the nodePopulating JS counterpart.
		///				if (eventArgs.getNode().getNodes().getLength() == 0)
		///				{
		///					eventArgs.cancel();
		///				}
		///			}
		///			--&gt;
		///		&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodePopulating")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodePopulating

		#region NodeEditingEntered

		/// <summary>
		/// Client function to be fired when a NodeEditingEntered event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">This event is raised right before the editing widget is displayed. It is cancelable and if canceled, will stop the edit mode.</p> 
		/// <p class="body">The Infragistics client-side NodeEditingEntered event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeEditingEntered event is raised for the WebDataTree control. </p>
		/// <p class="body">When writing the custom function for the client-side NodeEditingEntered event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeEditingEntered event arguments, see DataTreeNodeEventArgs.
		/// </p> 
		/// <p class="body">The client-side NodeEditingEntered event is provided to allow you to have your own custom function fire when a NodeEditingEntered event is raised for the WebDataTree control. </p> 
		/// </remarks>
		/// <example>
		/// The following example shows how to use the NodeEditingEntered event.
		/// <code>
		///		&lt;aspSamples:WebDataTree runat="server"&gt;
		///			&lt;ClientEvents NodeEditingEntered="WebDataTree_OnNodeEditingEntered" /&gt;
		///		&lt;/aspSamples:WebDataTree&gt;
		///		
		///		&lt;script type="text/javascript"&gt;
		///			function WebDataTree_OnNodeEditingEntered(sender, eventArgs)
		///			{
		///				alert("The Editing Widget is about to be shown. Name: " + 
		///				    eventArgs.get_node().get_text());
		///			}
		///		&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingEntered")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeEditingEntered

		#region NodeEditingEntering

		/// <summary>
		/// Client function to be fired when a NodeEditingEntering event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">This event is fired when the node editing is about to be entered, i.e. the UltraWebDataTreeEdit widget is about to be attached to the node's text element.</p> 
		/// <p class="body">The Infragistics client-side NodeEditingEntering event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeEditingEntering event is raised for the WebDataTree control. </p>
		/// <p class="body">When writing the custom function for the client-side NodeEditingEntering event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeEditingEntering event arguments, see <see cref="NodeEditingEventArgs" />.
		/// </p> 
		/// <p class="body">The client-side NodeEditingEntering event is provided to allow you to have your own custom function fire when a NodeEditingEntering event is raised for the WebDataTree control. </p> 
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingEntering")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeEditingEntering

		#region NodeEditingExited

		/// <summary>
		/// Client function to be fired when a NodeEditingExited event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">This event is raised right after the editing widget is hidden.</p> 
		/// <p class="body">The Infragistics client-side NodeEditingExited event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeEditingExited event is raised for the WebDataTree control. </p>
		/// <p class="body">When writing the custom function for the client-side NodeEditingExited event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the <see cref="NodeEditingEventArgs" />. </p>
		/// <p class="body">The client-side NodeEditingExited event is provided to allow you to have your own custom function fire when a NodeEditingExited event is raised for the WebDataTree control. </p> 
		/// </remarks>
		/// <example>
        /// <title>JavaScript: Write a custom function for NodeEditingExited</title>
		/// The following example shows how to use the NodeEditingExited event.
		/// <code>
		///		&lt;aspSamples:WebDataTree runat="server"&gt;
		///			&lt;ClientEvents NodeEditingExited="WebDataTree_OnNodeEditingExited" /&gt;
		///		&lt;/aspSamples:WebDataTree&gt;
		///		
		///		&lt;script type="text/javascript"&gt;
		///			function WebDataTree_OnNodeEditingExited(sender, eventArgs)
		///			{
		///				alert("The Editing Widget has just been hidden. Name: " + eventArgs.get_node().get_text());
		///			}
		///		&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingExited")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeEditingExited

		#region NodeEditingExiting

		/// <summary>
		/// Client function to be fired when a NodeEditingExiting event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodeEditingExiting event occurs right before the editing widget is hidden.</p> 
        /// 
		/// <p class="body">The Infragistics client-side NodeEditingExiting event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeEditingExiting event is raised for the WebDataTree control. </p>
		/// <p class="body">When writing the custom function for the client-side NodeEditingExiting event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeEditingExiting event arguments, see <see cref="CancelNodeEditingEventArgs" />. </p>
		/// <p class="body">The client-side NodeEditingExiting event is provided to allow you to have your own custom function fire when a NodeEditingExiting event is raised for the WebDataTree control. </p> 
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingExiting")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeEditingExiting

		#region NodeEditingTextChanged

		/// <summary>
		/// Client function to be fired when a NodeEditingTextChanged event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">This event is raised as the result of a node label editing operation.</p> 
		/// <p class="body">The Infragistics client-side NodeEditingTextChanged event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeEditingTextChanged event is raised for the WebDataTree control. </p>
		/// <p class="body">When writing the custom function for the client-side NodeEditingTextChanged event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeEditingTextChanged event arguments, see <see cref="TextChangeEventArgs" />. </p>
		/// <p class="body">The client-side NodeEditingTextChanged event is provided to allow you to have your own custom function fire when a NodeEditingTextChanged event is raised for the WebDataTree control. </p> 
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs")]
		[SwitchToDesignView(true)]
		public string NodeEditingTextChanged
		{
			get
			{

				// Of the two text-edit events, only NodeEditingTextChanged is tied to a postback
				// flag. NodeEditingTextChanging always reports Off.
				return this.GetProperty(NodeEditingTextChangedID);
			}
			set
			{
				this.SetProperty(NodeEditingTextChangedID, value);
			}
		}

		#endregion //NodeEditingTextChanged

		#region NodeEditingTextChanging

		/// <summary>
		/// Client function to be fired when a NodeEditingTextChanging event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">This event is raised as the result of a node label editing operation.</p> 
		/// <p class="body">The Infragistics client-side NodeEditingTextChanging event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeEditingTextChanging event is raised for the WebDataTree control. </p>
		/// <p class="body">When writing the custom function for the client-side NodeEditingTextChanging event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeEditingTextChanging event arguments, see <see cref="TextChangeEventArgs" />.
		/// </p> 
		/// <p class="body">The client-side NodeEditingTextChanging event is provided to allow you to have your own custom function fire when a NodeEditingTextChanging event is raised for the WebDataTree control. </p> 
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeEditingTextChanging

		#region SelectionChanged

		/// <summary>
		/// Client function to be fired when a SelectionChanged event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">The SelectionChanged event occurs when the selected nodes collection is modified.</p>
		/// <p class="body">The Infragistics client-side SelectionChanged event is provided for the WebDataTree control and enables you to have your own custom function fire when a SelectionChanged event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side SelectionChanged event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeSelectionEventArgs. For more information on the SelectionChanged event arguments, see DataTreeSelectionEventArgs. </p>
		/// <p class="body">The SelectionChange client-side event is provided to allow you to execute code when the SelectionChanged event is raised. If you use this event to issue a service request, use the SelectionChanging event to retrieve information on what will be selected rather than SelectionChanged because in SelectionChanged information on what was selected is no longer available.</p>
		/// </remarks>
		/// <example>
		/// The following example shows how to use the client-side SelectionChanged event.
		/// <code>
		///		&lt;aspSamples:WebDataTree runat="server"&gt;
		///			&lt;ClientEvents SelectionChanged="OnSelectionChanged" /&gt;
		///		&lt;/aspSamples:WebDataTree&gt;
		///		
		///		&lt;script type="text/javascript"&gt;
		///			function OnSelectionChanged(sender, eventArgs)
		///			{
		///				if (eventArgs.get_selectedNode() != null)
		///				{
		///					alert("This was selected: " + eventArgs.get_selectedNode().get_text());
		///				}
		///			}
		///		&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_SelectionChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs")]
		[SwitchToDesignView(true)]
		public string SelectionChanged
		{
			get
			{

				// SelectionChanged takes its postback setting from the owner, while
				// SelectionChanging always reports Off.
				return this.GetProperty(SelectionChangedID);
			}
			set
			{
				this.SetProperty(SelectionChangedID, value);
			}
		}

		#endregion //SelectionChanged

		#region SelectionChanging

		/// <summary>
		/// Client function to be fired when a SelectionChanging event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The SelectionChanging event occurs when the selected nodes collection is about to change. Cancel this event to stop selection changes (will not work properly if the posting back is turned on as the Selection will have already been added to the tree on the server).</p>
        /// 
		/// <p class="body">The Infragistics client-side SelectionChanging event is provided for the WebDataTree control and enables you to have your own custom function fire when a SelectionChanging event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side SelectionChanging event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeSelectionEventArgs. The DataTreeSelectionEventArgs has a cancel method to cancel, and hence stop, the selection (and will NOT cancel the automatic post back of the event if the postBack of the selection event is on, meaning that the event will be raised but not the node selection). For more information on the SelectionChanging event arguments, see DataTreeSelectionEventArgs. </p>
		/// <p class="body">The client-side SelectionChanging event is provided to allow you to perform custom logic in JavaScript when the service request (SelectionChanging) is issued or completed to the server.</p>
		/// </remarks>
		/// <example>
		/// In the example below, if the node with the key of "3" is selected, cancel the selection.
		/// <code>
		///		&lt;aspSamples:WebDataTree id="WebDataTree1" runat="server"&gt;
		///			&lt;ClientEvents SelectionChanging="WebDataTree1_SelectionChanging" /&gt;
		///		&lt;/aspSamples:WebDataTree&gt;
		///		
		///		&lt;script type="text/javascript"&gt;
		///			function WebDataTree1_SelectionChanging(sender, eventArgs)
		///			{
		///				//if the proposed selected node has a key value of 3, stop the selection
		///				// as it was found in the selectedNodes collection
		///				if (eventArgs.get_proposedSelectedNode() != null)
		///				{
		///					if (eventArgs.get_proposedSelectedNode().get_key() === "3")
		///					{
		///						eventArgs.stop();
		///					}
		///				}
		///			}
		///		&lt;/script&gt;
		/// </code>
		/// <code>
		///		&lt;script runat="server"&gt;
		///			Private Sub WebDataTree1_SelectionChanging(ByVal sender As Object, ByVal e As Infragistics.Web.UI.NavigationControls.DataTreeSelectionEventArgs) Handles WebDataTree1.SelectionChanging
		///				//start by clearing the selected nodes collection
		///				// the client-side JS proposedSelectedNode holds the node in the tree's selected
		///				// nodes collection and the keys are the same across server and the client.
		///				e.Nodes.Clear()
		///
		///				// locate the nodes in the tree using the findNode method.
		///				If e.ProposedSelectedNode IsNot Nothing Then
		///					Dim node As Infragistics.Web.UI.NavigationControls.DataTreeNode = Nothing
		///					node = WebDataTree1.Nodes.FindNode(e.ProposedSelectedNode.Key)
		///
		///					If node IsNot Nothing Then
		///						//if node found, add to nodes collection
		///						e.Nodes.Add(node)
		///					End If
		///				End If
		///			End Sub
		///		&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_SelectionChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //SelectionChanging

		#region CheckBoxSelectionChanged

		/// <summary>
		/// Client function to be fired when a CheckBoxSelectionChanged event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The CheckBoxSelectionChanged event occurs when something changes in the check boxes collection.</p>
        /// 
		/// <p class="body">The Infragistics client-side CheckBoxSelectionChanged event is provided for the WebDataTree control and enables you to have your own custom function fire when a CheckBoxSelectionChanged event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side CheckBoxSelectionChanged event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeSelectionEventArgs. For more information on the CheckBoxSelectionChanged event arguments, see DataTreeSelectionEventArgs. </p>
		/// <p class="body">The client-side CheckBoxSelectionChanged event is provided to allow you to execute code when the client-side CheckBoxSelectionChanged event is raised.</p>
		/// </remarks>
		/// <example>
        /// <title>JavaScript: Write a custom function for the CheckBoxSelectionChanged client-side event.</title>
		/// The following example shows how to use the CheckBoxSelectionChanged client-side event.
		/// <code>
		///		&lt;aspSamples:WebDataTree runat="server"&gt;	
		///			&lt;ClientEvents CheckBoxSelectionChanged="OnCheckBoxSelectionChanged" /&gt;
		///		&lt;/aspSamples:WebDataTree&gt;
		///		
		///		&lt;script type="text/javascript"&gt;
		///			function OnCheckBoxSelectionChanged(sender, eventArgs)
		///			{
		///				alert("The CheckBoxSelectionChanged Client-side event was just fired.")
		///			}
		///		&lt;/script?&gt;
		/// </code >
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs")]
		[SwitchToDesignView(true)]
		public string CheckBoxSelectionChanged
		{
			get
			{

				// CheckBoxSelectionChanged takes its postback setting from the owner, while
				// NodeChecking always reports Off.
				return this.GetProperty(CheckBoxSelectionChangedID);
			}
			set
			{
				this.SetProperty(CheckBoxSelectionChangedID, value);
			}
		}

		#endregion //CheckBoxSelectionChanged

		#region NodeChecking

		/// <summary>
		/// Client function to be fired when a NodeChecking event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">The NodeChecking but cancellable event occurs when a node checkbox is about to be checked or unchecked.</p>
        /// 
		/// <p class="body">The Infragistics client-side NodeChecking event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeChecking event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side NodeChecking event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeChecking event arguments, see DataTreeNodeEventArgs. </p>
		/// <p class="body">The client-side NodeChecking event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		/// <example>
        /// <title>JavaScript: Write a custom function for the client-side NodeChecking event.</title>
		/// The following example shows how to use the NodeChecking client-side event.
		/// <code>
		///		&lt;aspSamples:WebDataTree runat="server"&gt;	
		///			&lt;ClientEvents NodeChecking="OnNodeChecking" /&gt;
		///		&lt;/aspSamples:WebDataTree&gt;
		///		
		///		&lt;script type="text/javascript"&gt;
		///			function OnNodeChecking(sender, eventArgs)
		///			{
		///				alert("You are about to check the node titled: " + eventArgs.get_node().get_text());
		///			}
		///		&lt;/script&gt;
		/// </code>
		/// </example>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeChecking")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeChecking

		#region DragStart

		/// <summary>
		/// Client function to be fired when a DragStart event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The DragStart event occurs when a drag movement is initiated (the mouse is moved about 3px from the original position with mouse button is still pressed). Canceling the event cancels the drag operation (no need to call the cancelDrag method from within).</p>
        ///  
		/// <p class="body">The Infragistics client-side DragStart event is provided for the WebDataTree control and enables you to have your own custom function fire when a DragStart event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side DragStart event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeDragMoveEventArgs. For more information on the DragStart event arguments, see <see cref="DataTreeDragMoveEventArgs" />.</p>
		/// <p class="body">The client-side DragStart event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragStart")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //DragStart

		#region DragMove

		/// <summary>
		/// Client function to be fired when a DragMove event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The DragMove event occurs when the node being dragged is moved.</p>
        ///  
		/// <p class="body">The Infragistics client-side DragMove event is provided for the WebDataTree control and enables you to have your own custom function fire when a DragMove event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side DragMove event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeDragMoveEventArgs. For more information on the DragMove event arguments, see <see cref="DataTreeDragMoveEventArgs" />.</p>
		/// <p class="body">The client-side DragMove event allows you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragOver")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //DragMove

		#region DragEnter

		/// <summary>
		/// Client function to be fired when a DragEnter event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The DragEnter event occurs when the dragged node has entered another tree.</p>
        ///  
		/// <p class="body">The Infragistics client-side DragEnter event is provided for the WebDataTree control and enables you to have your own custom function fire when a DragEnter event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side DragEnter event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeDragDropEventArgs. For more information on the DragEnter event arguments, see <see cref="DataTreeDragDropEventArgs" />.</p>
		/// <p class="body">The client-side DragEnter event is provided to allow your to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragEnter")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //DragEnter

		#region DragLeave

		/// <summary>
		/// Client function to be fired when a DragLeave event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The DragLeave event occurs when the dragged node has left the tree.</p>
        ///  
		/// <p class="body">The Infragistics client-side DragLeave event is provided for the WebDataTree control and enables you to have your own custom function fire when a DragLeave event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side DragLeave event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeDragDropEventArgs. For more information on the DragLeave event arguments, see <see cref="DataTreeDragDropEventArgs" />.</p>
		/// <p class="body">The client-side DragLeave event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragLeave")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //DragLeave

		#region DragEnd

		/// <summary>
		/// Client function to be fired when a DragEnd event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The DragEnd event occurs as soon as the mouse button is released. Cancel this event to stop the drop operation.</p>
        ///  
		/// <p class="body">The Infragistics client-side DragEnd event is provided for the WebDataTree control and enables you to have your own custom function fire when a DragEnd event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side DragEnd event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeDragDropEventArgs. For more information on the DragEnd event arguments, see <see cref="DataTreeDragDropEventArgs" />.</p>
		/// <p class="body">The client-side DragEnd event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragEnd")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //DragEnd

		#region DragCancel

		/// <summary>
		/// Client function to be fired when a DragCancel event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The DragCancel event occurs when the drag-n-drop operation is cancelled.</p>
        ///  
		/// <p class="body">The Infragistics client-side DragCancel event is provided for the WebDataTree control and enables you to have your own custom function fire when a DragCancel event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side DragCancel event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeDragDropEventArgs. For more information on the DragCancel event arguments, see <see cref="DataTreeDragDropEventArgs" />.</p>
		/// <p class="body">The client-side DragCancel event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragCancel")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //DragCancel

		#region NodeDropped

		/// <summary>
		/// Client function to be fired when a NodeDropped event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodeDropped event occurs when the drag-n-droped node has finished draging and has been dropped.</p>
        ///  
		/// <p class="body">The Infragistics client-side NodeDropped event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeDropped event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side NodeDropped event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeDragDropEventArgs. For more information on the NodeDropped event arguments, see <see cref="DataTreeDragDropEventArgs" />. </p>
		/// <p class="body">The client-side NodeDropped event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragDroped")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
		public string NodeDropped
		{
			get
			{

				// NodeDropped is the only drag or drop event tied to a postback flag. DragStart
				// through DragCancel and NodeDropping always report Off.
				return this.GetProperty(NodeDroppedID);
			}
			set
			{
				this.SetProperty(NodeDroppedID, value);
			}
		}

		#endregion //NodeDropped

		#region NodeDropping

		/// <summary>
		/// Client function to be fired when a NodeDropping event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodeDropping event occurs when the drag-n-droped node has finished draging and is about to be dropped. Cancel this event to stop the drop operation. If postback is turned on, this event will be fired again as a NodeDropped event if posting back once the drop has been performed.</p>
        ///  
		/// <p class="body">The Infragistics client-side NodeDropping event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeDropping event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side NodeDropping event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeDragDropEventArgs. For more information on the NodeDropping event arguments, see <see cref="DataTreeDragDropEventArgs" />. </p>
		/// <p class="body">The client-side NodeDropping event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragDroping")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeDropping

		#region ActivationChanged

		/// <summary>
		/// Client function to be fired when a ActivationChanged event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
		/// <p class="body">The ActivationChanged event occurs when node activation has changed.</p>
        ///  
		/// <p class="body">The Infragistics client-side ActivationChanged event is provided for the WebDataTree control and enables you to have your own custom function fire when a ActivationChanged event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side ActivationChanged event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeActivationEventArgs. For more information on the ActivationChanged event arguments, see DataTreeActivationEventArgs. </p>
		/// <p class="body">The client-side ActivationChanged event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_ActivationChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //ActivationChanged

		#region ActivationChanging

		/// <summary>
		/// Client function to be fired when a ActivationChanging event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The ActivationChanging event occurs when node activation is about to change. Cancel this event to stop the activation change.</p>
        ///   
		/// <p class="body">The Infragistics client-side ActivationChanging event is provided for the WebDataTree control and enables you to have your own custom function fire when a ActivationChanging event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side ActivationChanging event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeActivationEventArgs. For more information on the ActivationChanging event arguments, see DataTreeActivationEventArgs. </p>
		/// <p class="body">The client-side ActivationChanging event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_ActivationChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //ActivationChanging

		#region DataBinding

		/// <summary>
		/// Occurs when binding children nodes mapped to a DataSource using DataSourceFields.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DataBinding")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //DataBinding

		#region DataBound

		/// <summary>
		/// Occurs after binding children nodes mapped to a DataSource using DataSourceFields and after postback.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DataBound")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //DataBound

		#region NodeRendering

		/// <summary>
		/// Occurs before a node is rendered.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRendering")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeRendering

		#region NodeRendered

		/// <summary>
		/// Occurs after a node is rendered.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRendered")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeRendered

		#region NodeCollectionRendering

		/// <summary>
		/// Occurs before a collection of nodes is rendered.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendering")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeCollectionRendering

		#region NodeCollectionRendered

		/// <summary>
		/// Occurs after a collection of nodes is rendered.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendered")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeCollectionRendered

		#region NodeAdding
		/// <summary>
		/// Client function to be fired when a NodeAdding event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodeAdding event occurs when a new node is about to be added to the nodes collection of the tree.</p>
        ///  
		/// <p class="body">The Infragistics client-side NodeAdding event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeAdding event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side NodeAdding event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeAdding event arguments, see <see cref="DataTreeNodeEventArgs" />.</p>
		/// <p class="body">The client-side NodeAdding event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeAdding")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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
		#endregion //NodeAdding

		#region NodeAdded

		/// <summary>
		/// Client function to be fired when a NodeAdded event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodeAdded event occurs when a new node is added to the nodes collection of the tree.</p>
        ///  
		/// <p class="body">When writing the custom function for the client-side NodeAdded event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeAdded event arguments, see <see cref="DataTreeNodeEventArgs" />.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeAdded")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		public string NodeAdded
		{
			get
			{
				// NodeAdded takes its postback setting from the owner, while NodeAdding always
				// reports Off.
				return this.GetProperty(NodeAddedID);
			}
			set
			{
				this.SetProperty(NodeAddedID, value);
			}
		}

		#endregion //NodeAdded

		#region NodeRemoving

		/// <summary>
		/// Client function to be fired when a NodeRemoving event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodeRemoving event occurs when a node is about to be removed from the nodes collection. To stop the node removal the event should be cancelled.</p>
        ///  
		/// <p class="body">The Infragistics client-side NodeRemoving event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeRemoving event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side NodeRemoving event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeRemoving event arguments, see <see cref="DataTreeNodeEventArgs" />. </p>
		/// <p class="body">The client-side NodeRemoving event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRemoving")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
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

		#endregion //NodeRemoving

		#region NodeRemoved

		/// <summary>
		/// Client function to be fired when a NodeRemoved event is raised for the WebDataTree control.
		/// </summary>
		/// <remarks>
        /// <p class="body">The NodeRemoved event occurs after a node is removed from the nodes collection.</p>
        ///  
		/// <p class="body">The Infragistics client-side NodeRemoved event is provided for the WebDataTree control and enables you to have your own custom function fire when a NodeRemoved event is raised for the WebDataTree control.</p>
		/// <p class="body">When writing the custom function for the client-side NodeRemoved event for the WebDataTree control, you should know that the WebDataTree sends two arguments for this event: the sender and the DataTreeNodeEventArgs. For more information on the NodeRemoved event arguments, see <see cref="DataTreeNodeEventArgs" />. </p>
		/// <p class="body">The client-side NodeRemoved event is provided to allow you to perform custom logic in JavaScript when a service request is not necessary to be issued to the server.</p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRemoved")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		public string NodeRemoved
		{
			get
			{
				// NodeRemoved takes its postback setting from the owner, while NodeRemoving always
				// reports Off.
				return this.GetProperty(NodeRemovedID);
			}
			set
			{
				this.SetProperty(NodeRemovedID, value);
			}
		}

		#endregion //NodeRemoved

		#endregion //Properties		

		#region Base Class Overrides

		/// <summary>
		/// Returns the state of the AutoPostBack feature for the specified event.
		/// </summary>
		/// <param name="indexOfClientEventName">Index of the event name.</param>
		/// <returns>Value from the AutoPostBackFlag, depending on whether AutoPostBack is turned on.</returns>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Without an owner there are no flags to read, so every event falls through to Off.
			if (this._dataTree != null)
			{
				// The comparison uses the same ID constants as the properties. The index passed in
				// must therefore be in the ID numbering, for example 6 for NodeClick, not a
				// position counted from zero within _namesLocal.
				if (indexOfClientEventName == NodeClickID)
				{
					return this._dataTree.AutoPostBackFlags.NodeClick;
				}
				else if (indexOfClientEventName == NodeEditingTextChangedID)
				{
					return this._dataTree.AutoPostBackFlags.NodeEditingTextChanged;
				}
				else if (indexOfClientEventName == SelectionChangedID)
				{
					return this._dataTree.AutoPostBackFlags.SelectionChanged;
				}
				else if (indexOfClientEventName == CheckBoxSelectionChangedID)
				{
					return this._dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
				}
				else if (indexOfClientEventName == NodeExpandedID)
				{
					return this._dataTree.AutoPostBackFlags.NodeExpanded;
				}
				else if (indexOfClientEventName == NodeCollapsedID)
				{
					return this._dataTree.AutoPostBackFlags.NodeCollapsed;
				}
				else if (indexOfClientEventName == NodeAddedID)
				{
					return this._dataTree.AutoPostBackFlags.NodeAdded;
				}
				else if (indexOfClientEventName == NodeRemovedID)
				{
					return this._dataTree.AutoPostBackFlags.NodeRemoved;
				}
				else if (indexOfClientEventName == NodeDroppedID)
				{
					return this._dataTree.AutoPostBackFlags.NodeDropped;
				}
			}
			// This is reached for every event other than the nine handled above, and whenever no
			// owner is set. In both cases the event runs only on the client and never posts back.
			return AutoPostBackFlag.Off;
		}

		#endregion //Base Class Overrides

		#region Private vars

		/// <summary>
		/// This is set only by the constructor that takes an owner. The reference is not replaced
		/// later, so the postback flags always come from that one tree.
		/// </summary>
		private WebDataTree _dataTree;
		#endregion //Private vars
	}
}
