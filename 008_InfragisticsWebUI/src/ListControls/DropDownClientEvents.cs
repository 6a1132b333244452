using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Security;
namespace Infragistics.Web.UI.ListControls
{
	/// <summary>A class containing client events for <see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see> These events are used to respond to control actions at the client.</summary>
	public class DropDownClientEvents : ClientEventsBase
	{
		#region ClientEvent IDs
		/// <summary> Index of the ClientEvent which gets fired on a mouse down event on an item in the WebDropDown control.</summary>
		private const int ItemMouseDownID = 3;

		/// <summary> Index of the ClientEvent which gets fired when the the mouse leaves an item in the WebDropDown control.</summary>
		private const int ItemMouseOutID = 4;

		/// <summary> Index of the ClientEvent which gets fired when the mouse hovers over an item in the WebDropDown control.</summary>
		private const int ItemMouseOverID = 5;

		/// <summary> Index of the ClientEvent which gets fired before the value of the WebDropDown control changes.</summary>
		private const int ValueChangingID = 6;

		/// <summary> Index of the ClientEvent which gets fired after the value of the WebDropDown control changes.</summary>
		private const int ValueChangedID = 7;

		/// <summary> Index of the ClientEvent which gets fired when the control gets focus.</summary>
		private const int FocusID = 8;

		/// <summary> Index of the ClientEvent which gets fired after the control loses focus.</summary>
		private const int BlurID = 9;

		/// <summary> Index of the ClientEvent which gets fired before the selection of the WebDropDown control changes.</summary>
		private const int SelectionChangingID = 10;

		/// <summary> Index of the ClientEvent which gets fired after the selection of the WebDropDown control changes.</summary>
		private const int SelectionChangedID = 11;

		/// <summary> Index of the ClientEvent which gets fired before the drop-down panel is closed.</summary>
		private const int DropDownClosingID = 12;

		/// <summary> Index of the ClientEvent which gets fired before the drop-down panel is opened.</summary>
		private const int DropDownOpeningID = 13;

		/// <summary> Index of the ClientEvent which gets fired on first button-expand of editable WebDropDown control when ItemsRequestMode is set to onDemand.</summary>
		private const int ItemsRequestedID = 14;

        /// <summary> Index of the ClientEvent which gets fired when editable WebDropDown control start auto-filter.</summary>
        private const int AutoFilterStartedID = 15;

        /// <summary> Index of the ClientEvent which gets fired when editable WebDropDown control start auto-filter with onDemand.</summary>
        private const int AutoFilterStartingID = 16;

		/// <summary> Index of the ClientEvent which gets fired after the drop-down panel is closed.</summary>
		private const int DropDownClosedID = 17;

		/// <summary> Index of the ClientEvent which gets fired after the drop-down panel is opened.</summary>
		private const int DropDownOpenedID = 18;

		/// <summary> Index of the ClientEvent which gets fired on a mouse down event on the input in the WebDropDown control.</summary>
		private const int InputMouseDownID = 19;

		/// <summary> Index of the ClientEvent which gets fired when the the mouse leaves the input in the WebDropDown control.</summary>
		private const int InputMouseOutID = 20;

		/// <summary> Index of the ClientEvent which gets fired when the mouse hovers over the input in the WebDropDown control.</summary>
		private const int InputMouseOverID = 21;

		/// <summary> Index of the ClientEvent which gets fired when the a key is pressed in the input in the WebDropDown control.</summary>
		private const int InputKeyDownID = 22;

		/// <summary> Index of the ClientEvent which gets fired when the the key is up in the input in the WebDropDown control.</summary>
		private const int InputKeyUpID = 23;

		/// <summary> Index of the ClientEvent which gets fired when anew item is added in the WebDropDown control.</summary>
		private const int ItemAddedID = 24;

		/// <summary> Index of the ClientEvent which gets fired when an item is removed from the WebDropDown control.</summary>
		private const int ItemRemovedID = 25;

		/// <summary> Index of the ClientEvent which gets fired when an item is inserted in the WebDropDown control.</summary>
		private const int ItemInsertedID = 26;

        /// <summary> Index of the ClientEvent which gets fired on WebDropDown activation change.</summary>
		private const int ActivationChangingID = 27;

        /// <summary> Index of the ClientEvent which gets fired after the activation of the control is changed.</summary>
        private const int ActivationChangedID = 28;

		/// <summary> Index of the ClientEvent which gets fired on data binding of WebDropDown.</summary>
		private const int DataBindingID = 29;

		/// <summary> Index of the ClientEvent which gets fired after the data is bound to WebDropDown.</summary>
		private const int DataBoundID = 30;

		/// <summary> Index of the ClientEvent which gets fired before an item is rendered to WebDropDown.</summary>
		private const int ItemRenderingID = 31;

		/// <summary> Index of the ClientEvent which gets fired after an item is rendered to WebDropDown.</summary>
		private const int ItemRenderedID = 32;

        /// <summary> Total number of events supported by the local WebDropDown instance.</summary>
        private const int NumberOfPropertiesLocal = 30;
		/// <summary>The total number of client events supported by the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.ClientEvents">ClientEvents</see> of <see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see> (including those introduced by base classes, those explicitly 
		///  introduced, as well as any 'dummy' client events in this range used to account for gaps in the <see cref="T:System.Web.UI.StateBag">StateBag</see>).</summary>
		protected const int NumberOfProperties = 33;
		#endregion //ClientEvent IDs

		#region Other Variables

		/// <summary>
		/// The owning drop-down, read in PostBackAction to look up AutoPostBack and
		/// AutoPostBackFlags. It is set once in the constructor and never reassigned here.
		/// </summary>
		private WebDropDown _dropDown;

		#endregion //Other Variables

		#region Constructor
		/// <summary>Initializes a new instance of the DropDownClientEvents class.</summary>
		/// <param name="owner">The WebDropDown instance which is making use of this instance of DropDownClientEvents.</param>
		/// <param name="trackViewState">Whether the client events should save state to view state.</param>
		protected internal DropDownClientEvents( WebDropDown owner, bool trackViewState )
			: base( owner, trackViewState)
		{
			// The local names are appended after the names registered by the base class, so each
			// name's index is its position in _namesLocal plus 3. "ItemMouseDown" at position 0
			// gets ID 3, and "ItemRendered" at position 29 gets ID 32. Reordering _namesLocal or
			// any ID constant without the other makes the getters and setters below read and write
			// another event's slot. NumberOfPropertiesLocal (30) must equal the array length, and
			// NumberOfProperties (33) must equal 3 + 30.
			this.AddNames( _namesLocal );
			// Assigned after the base constructor and AddNames have run, so PostBackAction can
			// rely on it only once construction has finished.
			_dropDown = owner;
		}

		#endregion //Constructor

		#region ClientEvent Properties

		#region ItemMouseDown
		/// <summary>Event raised on mouse down of an item.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd>No event arguments are present</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_ItemMouseDown" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" )]
		public string ItemMouseDown
		{
			// ID 3 pairs with "ItemMouseDown" at position 0 of _namesLocal. The getter and setter
			// must use the same ID, or a value written under one event is read back under another.
			get { return this.GetProperty( ItemMouseDownID ); }
			set { this.SetProperty( ItemMouseDownID, value ); }
		}
		#endregion //ItemMouseDown

		#region ItemMouseOut
		/// <summary>Event raised when the mouse leaves an item.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd>No event arguments are present</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_ItemMouseOut" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" )]
		public string ItemMouseOut
		{
			// ID 4 pairs with "ItemMouseOut" at position 1 of _namesLocal.
			get { return this.GetProperty( ItemMouseOutID ); }
			set { this.SetProperty( ItemMouseOutID, value ); }
		}
		#endregion //ItemMouseOut

		#region ItemMouseOver
		/// <summary>Event raised when the mouse hovers over an item.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd>No event arguments are present</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_ItemMouseOver" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" )]
		public string ItemMouseOver
		{
			// ID 5 pairs with "ItemMouseOver" at position 2 of _namesLocal.
			get { return this.GetProperty( ItemMouseOverID ); }
			set { this.SetProperty( ItemMouseOverID, value ); }
		}
		#endregion //ItemMouseOver

		#region ValueChanging
		/// <summary>Event raised before the value of the WebDropDown control changes.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code>WebDropDown</code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownEditEventArgs">DropDownEditEventArgs</see></code> object that contains event data</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_ValueChanging" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" )]
		public string ValueChanging
		{
			// ID 6 pairs with "ValueChanging" at position 3 of _namesLocal.
			get { return this.GetProperty( ValueChangingID ); }
			set { this.SetProperty( ValueChangingID, value ); }
		}
		#endregion //ValueChanging

		#region ValueChanged
		/// <summary>Event raised after the value of the WebDropDown control changes.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code>WebDropDown</code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownEditEventArgs">DropDownEditEventArgs</see></code> object that contains event data</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_ValueChanged" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" )]
		public string ValueChanged
		{
			// ID 7 pairs with "ValueChanged" at position 4. This is the only ID that
			// PostBackAction can force on through AutoPostBack, so renumbering it changes postback
			// behaviour as well as storage.
			get { return this.GetProperty( ValueChangedID ); }
			set { this.SetProperty( ValueChangedID, value ); }
		}
		#endregion //ValueChanged

		#region Focus
		/// <summary>Event raised when the WebDropDown control gets focus.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd>No event arguments are present</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_Focus" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" )]
		public string Focus
		{
			// ID 8 pairs with "Focus" at position 5 of _namesLocal.
			get { return this.GetProperty( FocusID ); }
			set { this.SetProperty( FocusID, value ); }
		}
		#endregion //Focus

		#region Blur
		/// <summary>Event raised when the WebDropDown control loses focus.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd>No event arguments are present</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_Blur" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" )]
		public string Blur
		{
			// ID 9 pairs with "Blur" at position 6 of _namesLocal.
			get { return this.GetProperty( BlurID ); }
			set { this.SetProperty( BlurID, value ); }
		}
		#endregion //Blur

		#region InputKeyDown

		/// <summary>Event raised when a key is pressed in the input of the WebDropDown.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownEditEventArgs">DropDownEditEventArgs</see></code> object that contains event data</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_InputKeyDown" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" )]
		public string InputKeyDown
		{
			// ID 22 pairs with "InputKeyDown" at position 19 of _namesLocal. The ID order follows
			// the name array, not the order in which the properties appear in this file.
			get { return this.GetProperty( InputKeyDownID ); }
			set { this.SetProperty( InputKeyDownID, value ); }
		}
		#endregion //InputKeyDown

		#region InputKeyUp

		/// <summary>Event raised when a pressed key in the input is released in the WebDropDown.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownEditEventArgs">DropDownEditEventArgs</see></code> object that contains event data</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_InputKeyUp" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" )]
		public string InputKeyUp
		{
			// ID 23 pairs with "InputKeyUp" at position 20 of _namesLocal.
			get { return this.GetProperty( InputKeyUpID ); }
			set { this.SetProperty( InputKeyUpID, value ); }
		}
		#endregion //InputKeyUp

		#region SelectionChanging
		/// <summary>Event raised before the selection of the WebDropDown control changes.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code>WebDropDown</code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownSelectionEventArgs">DropDownSelectionEventArgs</see></code> object that contains event data</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_SelectionChanging" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" )]
		public string SelectionChanging
		{
			// ID 10 pairs with "SelectionChanging" at position 7 of _namesLocal.
			get { return this.GetProperty( SelectionChangingID ); }
			set { this.SetProperty( SelectionChangingID, value ); }
		}
		#endregion //SelectionChanging

		#region SelectionChanged
		/// <summary>Event raised after the selection of the WebDropDown control changes.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code>WebDropDown</code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownSelectionEventArgs">DropDownSelectionEventArgs</see></code> object that contains event data</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_SelectionChanged" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" )]
		public string SelectionChanged
		{
			// ID 11 pairs with "SelectionChanged" at position 8. PostBackAction reads its postback
			// setting from AutoPostBackFlags.SelectionChanged.
			get { return this.GetProperty( SelectionChangedID ); }
			set { this.SetProperty( SelectionChangedID, value ); }
		}
		#endregion //SelectionChanged

		#region DropDownClosing
		/// <summary>Event raised before the WebDropDown drop down is closed.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownContainerEventArgs">DropDownContainerEventArgs</see></code> object that contains event data</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_DropDownClosing" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" )]
		public string DropDownClosing
		{
			// ID 12 pairs with "DropDownClosing" at position 9 of _namesLocal.
			get { return this.GetProperty( DropDownClosingID ); }
			set { this.SetProperty( DropDownClosingID, value ); }
		}
		#endregion //DropDownClosing

		#region DropDownOpening
		/// <summary>Event raised before the WebDropDown drop down is opened.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownContainerEventArgs">DropDownContainerEventArgs</see></code> object that contains event data</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_DropDownOpening" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" )]
		public string DropDownOpening
		{
			// ID 13 pairs with "DropDownOpening" at position 10 of _namesLocal.
			get { return this.GetProperty( DropDownOpeningID ); }
			set { this.SetProperty( DropDownOpeningID, value ); }
		}
		#endregion //DropDownOpening

		#region DropDownClosed
		/// <summary>Event raised after the WebDropDown drop down is closed.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownContainerEventArgs">DropDownContainerEventArgs</see></code> object that contains event data</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_DropDownClosed" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" )]
		public string DropDownClosed
		{
			// ID 17 pairs with "DropDownClosed" at position 14. It comes after the auto-filter
			// entries in the array, so it is not next to DropDownClosing.
			get { return this.GetProperty( DropDownClosedID ); }
			set { this.SetProperty( DropDownClosedID, value ); }
		}
		#endregion //DropDownClosed

		#region DropDownOpened
		/// <summary>Event raised after the WebDropDown drop down is opened.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownContainerEventArgs">DropDownContainerEventArgs</see></code> object that contains event data</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_DropDownOpened" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" )]
		public string DropDownOpened
		{
			// ID 18 pairs with "DropDownOpened" at position 15 of _namesLocal.
			get { return this.GetProperty( DropDownOpenedID ); }
			set { this.SetProperty( DropDownOpenedID, value ); }
		}
		#endregion //DropDownOpened

		#region ItemsRequested
		/// <summary>Event raised on first button-expand of editable WebDropDown control when ItemsRequestMode is set to onDemand.</summary>
		/// <remarks>
		/// <p class="body">The script signature for this event is:</p>
		/// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
		/// <p class="body">As defined by the following parameters.</p>
		/// <dl>
		/// <dt><code>sender</code></dt>
		/// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
		/// <dt><code>eventArgs</code></dt>
		/// <dd>No event arguments are present</dd>
		/// </dl>
		/// </remarks>
		[DefaultValue( "")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_DD_CE_ItemsRequested" )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" )]
		public string ItemsRequested
		{
			// ID 14 pairs with "ItemsRequested" at position 11 of _namesLocal.
			get { return this.GetProperty( ItemsRequestedID ); }
			set { this.SetProperty( ItemsRequestedID, value ); }
		}
		#endregion //ItemsRequested

        #region Activation-related client events

        /// <summary>Event raised on WebDropDown activation change.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownActivationEventArgs">DropDownActivationEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_ActivationChanging")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
        public string ActivationChanging
        {
            // ID 27 pairs with "ActivationChanging" at position 24 of _namesLocal.
            get { return this.GetProperty(ActivationChangingID); }
            set { this.SetProperty(ActivationChangingID, value); }
        }

        /// <summary>Event raised after the activation of WebDropDown has been changed.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownActivationEventArgs">DropDownActivationEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_ActivationChanged")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
        public string ActivationChanged
        {
            // ID 28 pairs with "ActivationChanged" at position 25 of _namesLocal.
            get { return this.GetProperty(ActivationChangedID); }
            set { this.SetProperty(ActivationChangedID, value); }
        }

        #endregion //Activation-related client events

        #region AutoFilterStarted
        /// <summary>Event raised when auto-filtering of WebDropDown control is complete.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd>No event arguments are present</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
        public string AutoFilterStarted
        {
            // ID 15 pairs with "AutoFilterStarted" at position 12. It precedes
            // "AutoFilterStarting" in both the array and the IDs, and the two must be kept in that
            // order.
            get { return this.GetProperty(AutoFilterStartedID); }
            set { this.SetProperty(AutoFilterStartedID, value); }
        }
        #endregion //AutoFilterStarted

        #region AutoFilterStarting
        /// <summary>Event raised when auto-filtering of WebDropDown control is starting with itemsRequestMode of 'onDemand'.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd>No event arguments are present</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
        public string AutoFilterStarting
        {
            // ID 16 pairs with "AutoFilterStarting" at position 13 of _namesLocal.
            get { return this.GetProperty(AutoFilterStartingID); }
            set { this.SetProperty(AutoFilterStartingID, value); }
        }
        #endregion //AutoFilterStarting

        #region DropDownMouseDown

        /// <summary>Event raised mouse down of the input in the WebDropDown.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownControlEventArgs">DropDownControlEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_InputMouseDown")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        public string InputMouseDown
        {
            // ID 19 pairs with "InputMouseDown" at position 16 of _namesLocal.
            get { return this.GetProperty(InputMouseDownID); }
            set { this.SetProperty(InputMouseDownID, value); }
        }
        #endregion //InputMouseDown

        #region DropDownMouseOut

        /// <summary>Event raised when the mouse leaves the input of the WebDropDown.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownControlEventArgs">DropDownControlEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_InputMouseOut")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        public string InputMouseOut
        {
            // ID 20 pairs with "InputMouseOut" at position 17 of _namesLocal.
            get { return this.GetProperty(InputMouseOutID); }
            set { this.SetProperty(InputMouseOutID, value); }
        }
        #endregion //DropDownMouseOut

        #region DropDownMouseOver

        /// <summary>Event raised when the mouse hovers over the input in the WebDropDown.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownControlEventArgs">DropDownControlEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_InputMouseOver")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        public string InputMouseOver
        {
            // ID 21 pairs with "InputMouseOver" at position 18 of _namesLocal.
            get { return this.GetProperty(InputMouseOverID); }
            set { this.SetProperty(InputMouseOverID, value); }
        }
        #endregion //DropDownMouseOver

        #region ItemAdded
        /// <summary>Event raised when a new item is added to WebDropDown.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownControlEventArgs">DropDownControlEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_ItemAdded")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        public string ItemAdded
        {
            // ID 24 pairs with "ItemAdded" at position 21 of _namesLocal.
            get { return this.GetProperty(ItemAddedID); }
            set { this.SetProperty(ItemAddedID, value); }
        }
        #endregion //ItemAdded

        #region ItemRemoved
        /// <summary>Event raised when an item is removed from WebDropDown.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownControlEventArgs">DropDownControlEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_ItemRemoved")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        public string ItemRemoved
        {
            // ID 25 pairs with "ItemRemoved" at position 22 of _namesLocal.
            get { return this.GetProperty(ItemRemovedID); }
            set { this.SetProperty(ItemRemovedID, value); }
        }
        #endregion //ItemRemoved

        #region ItemInserted
        /// <summary>Event raised when an item is inserted in WebDropDown.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownControlEventArgs">DropDownControlEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_ItemInserted")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        public string ItemInserted
        {
            // ID 26 pairs with "ItemInserted" at position 23 of _namesLocal.
            get { return this.GetProperty(ItemInsertedID); }
            set { this.SetProperty(ItemInsertedID, value); }
        }
        #endregion //ItemInserted

        #region DataBinding

        /// <summary>Event raised at the start when the WebDropDown makes a call to its DataSource. Since a DataSource need not be specified this event is not guaranteed to be raised.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownControlEventArgs">DropDownControlEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_DataBinding")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        public string DataBinding
        {
            // ID 29 pairs with "DataBinding" at position 26 of _namesLocal.
            get { return this.GetProperty(DataBindingID); }
            set { this.SetProperty(DataBindingID, value); }
        }
        #endregion //DataBinding

        #region DataBound

        /// <summary>Event raised after the WebDropDown finished databinding.</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownControlEventArgs">DropDownControlEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_DataBound")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        public string DataBound
        {
            // ID 30 pairs with "DataBound" at position 27 of _namesLocal.
            get { return this.GetProperty(DataBoundID); }
            set { this.SetProperty(DataBoundID, value); }
        }
        #endregion //DataBound
        
        #region ItemRendering

        /// <summary>Event raised before the rendering of the individual items</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownControlEventArgs">DropDownControlEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [LocalizedDescription("LD_DD_CE_ItemRendering")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string ItemRendering
        {
            // ID 31 pairs with "ItemRendering" at position 28 of _namesLocal.
            get { return this.GetProperty(ItemRenderingID); }
            set { this.SetProperty(ItemRenderingID, value); }
        }
        #endregion //ItemRendering

        #region ItemRendered

        /// <summary>Event raised after the rendering of an individual items</summary>
        /// <remarks>
        /// <p class="body">The script signature for this event is:</p>
        /// <code>function <i>functionName</i>( sender, eventArgs ){ } </code>
        /// <p class="body">As defined by the following parameters.</p>
        /// <dl>
        /// <dt><code>sender</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.WebDropDown">WebDropDown</see></code> object that generated this event</dd>
        /// <dt><code>eventArgs</code></dt>
        /// <dd><code><see cref="Infragistics.Web.UI.ListControls.DropDownControlEventArgs">DropDownControlEventArgs</see></code> object that contains event data</dd>
        /// </dl>
        /// </remarks>
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_ItemRendered")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        public string ItemRendered
        {
            // ID 32 pairs with "ItemRendered" at position 29, the last slot. A new event needs ID
            // 33, a name appended to the end of _namesLocal, and both counts raised by one.
            get { return this.GetProperty(ItemRenderedID); }
            set { this.SetProperty(ItemRenderedID, value); }
        }
        #endregion //ItemRendered

        #endregion //ClientEvent Properties

		#region Methods

		#region Protected Methods

		#region PostBackAction

		/// <summary>The flag which is OR'd with the property for the post back action of the client event determined by the supplied index. (NormalValue, NegativeValue or Default).</summary>
		/// <param name="indexOfClientEventName">The index of the client event name fragment used to determine the action.</param>
		/// <remarks>NegativeValue identifies flags which take precidence over AutoPostBack</remarks>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// This check must stay first. When AutoPostBack is set, ValueChanged always posts
			// back, whatever AutoPostBackFlags.ValueChanged holds. Moving it below the next check
			// would let the per-event flag override AutoPostBack.
			if (_dropDown.AutoPostBack && indexOfClientEventName == DropDownClientEvents.ValueChangedID)
				return AutoPostBackFlag.On;

			// This is reached for ValueChanged only when AutoPostBack is off, so the per-event
			// flag decides, including NegativeValue-style settings.
			if (indexOfClientEventName == ValueChangedID)
				return (_dropDown.AutoPostBackFlags.ValueChanged);

			// AutoPostBack does not affect SelectionChanged. Only its entry in AutoPostBackFlags
			// does.
			if (indexOfClientEventName == SelectionChangedID)
				return (_dropDown.AutoPostBackFlags.SelectionChanged);

			// Every other event, including the "Changing" events and mouse and key events, never
			// posts back from here.
			return AutoPostBackFlag.Off;
		}

		#endregion //PostBackAction

		#region Name Arrays

		/// <summary>
		/// Array of names corresponding with client event properties on the local class Infragistics.Web.UI.ListControls.DropDownClientEvents.
		/// </summary>
		private static string[] _namesLocal = new string[]{ 
			"ItemMouseDown",
			"ItemMouseOut",
			"ItemMouseOver",
			"ValueChanging",
			"ValueChanged",
			"Focus",
			"Blur",
			"SelectionChanging",
			"SelectionChanged",
			"DropDownClosing",
			"DropDownOpening",
			"ItemsRequested",
			"AutoFilterStarted",
			"AutoFilterStarting",
			"DropDownClosed",
			"DropDownOpened", 
			"InputMouseDown", 
			"InputMouseOut", 
			"InputMouseOver", 
			"InputKeyDown", 
			"InputKeyUp",
			"ItemAdded", 
			"ItemRemoved",
			"ItemInserted",
            "ActivationChanging",
            "ActivationChanged",
			"DataBinding",
			"DataBound",
			"ItemRendering",
			"ItemRendered"
		};
		#endregion //Name Arrays

		#endregion //Protected Methods

		#endregion //Methods
	}
}
