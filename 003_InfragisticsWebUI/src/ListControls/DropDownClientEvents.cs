using System;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.ListControls
{
	using Infragistics.Web.UI.Framework;
	
	/// <summary>
	///  Collection of client events for the control.
	/// </summary>
	public class DropDownClientEvents : ClientEventsBase
	{    
		#region Constructors

		/// <summary>
		///  Constructs a DropDownClientEvents object.
		/// </summary>
		/// <param name="owner">The object from which to construct the collection.</param>
		/// <param name="trackViewState">Whether changes to the control should be persisted.</param>
		protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState ) : base( owner, trackViewState )
		{
			// Appends this control's thirty event names after the names the base class already
			// registers. The base uses slots 0 to 2, so the first name here lands at slot 3, which
			// is ItemMouseDownID. The array order must therefore match the ID constants one for
			// one. Reordering either side would bind a handler to the wrong event.
			this.AddNames(_namesLocal);
			// The owner is kept so PostBackAction can read its AutoPostBack settings. It is
			// assigned only after the base constructor has returned.
			this._dropDown = owner;
		}
		#endregion //Constructor

		#region Base class overrides

		#region NumberOfProperties

		// constants of client events
		private const int ItemMouseDownID = 3;
		/// <summary>
		/// IDs run without gaps from 3 to 32, which gives thirty slots. That count matches
		/// NumberOfPropertiesLocal and the length of _namesLocal. The total NumberOfProperties is
		/// 33 because it adds the three base slots: 3 + 30 = 33.
		/// </summary>
		private const int ItemMouseOutID = 4;
		private const int ItemMouseOverID = 5;
		/// <summary>
		/// ValueChanging has no postback rule. PostBackAction returns Off for it, as it does for
		/// every other event not named there.
		/// </summary>
		private const int ValueChangingID = 6;
		/// <summary>
		/// PostBackAction tests this slot with the literal 7 instead of this constant. Renumbering
		/// ValueChangedID would therefore not move the postback rule along with it.
		/// </summary>
		private const int ValueChangedID = 7;
		private const int FocusID = 8;
		private const int BlurID = 9;
		/// <summary>
		/// SelectionChanging always returns Off from PostBackAction. Only the completed
		/// SelectionChanged event can post back.
		/// </summary>
		private const int SelectionChangingID = 10;
		/// <summary>
		/// PostBackAction refers to this constant by name, so its postback rule follows it if the
		/// number changes.
		/// </summary>
		private const int SelectionChangedID = 11;
		private const int DropDownClosingID = 12;
		private const int DropDownOpeningID = 13;
		private const int ItemsRequestedID = 14;
		private const int AutoFilterStartedID = 15;
		private const int AutoFilterStartingID = 16;
		private const int DropDownClosedID = 17;
		private const int DropDownOpenedID = 18;
		/// <summary>
		/// The Input* IDs do not follow the order of their properties in the class. Slot binding
		/// depends only on these numbers and the position in _namesLocal, not on where the property
		/// is declared.
		/// </summary>
		private const int InputMouseDownID = 19;
		private const int InputMouseOutID = 20;
		private const int InputMouseOverID = 21;
		private const int InputKeyDownID = 22;
		private const int InputKeyUpID = 23;
		private const int ItemAddedID = 24;
		private const int ItemRemovedID = 25;
		private const int ItemInsertedID = 26;
		/// <summary>
		/// The Activation, Data and ItemRendering/ItemRendered slots never post back, because
		/// PostBackAction returns Off for them.
		/// </summary>
		private const int ActivationChangingID = 27;
		private const int ActivationChangedID = 28;
		private const int DataBindingID = 29;
		private const int DataBoundID = 30;
		private const int ItemRenderingID = 31;
		/// <summary>
		/// This is the last slot, 32. Adding an event means a new ID of 33, a name appended at the
		/// end of _namesLocal, and both counts raised by one.
		/// </summary>
		private const int ItemRenderedID = 32;


		// number of client events for this object
		private const int NumberOfPropertiesLocal = 30;

		// number of client events for this and all base objects
		protected const int NumberOfProperties = 33;

		#endregion //NumberOfProperties

   
		#region Property: _namesLocal
		// names of client events

		private static string[] _namesLocal = new string[]{"ItemMouseDown", "ItemMouseOut", "ItemMouseOver", "ValueChanging", "ValueChanged", "Focus", "Blur", "SelectionChanging", "SelectionChanged", "DropDownClosing", "DropDownOpening", "ItemsRequested", "AutoFilterStarted", "AutoFilterStarting", "DropDownClosed", "DropDownOpened", "InputMouseDown", "InputMouseOut", "InputMouseOver", "InputKeyDown", "InputKeyUp", "ItemAdded", "ItemRemoved", "ItemInserted", "ActivationChanging", "ActivationChanged", "DataBinding", "DataBound", "ItemRendering", "ItemRendered"};
		#endregion // _namesLocal

		#endregion //Base class overrides

		#region Public Properties

		#region ItemMouseDown

		/// <summary>
		/// Client-side function/event that is called when an item is mouse downed.
		/// </summary>
		/// <remarks>
		///  <p class="body">The ItemMouseDown event fires when the left or right mouse button is pressed over an item.  However, mouse events may or may not have been set on the items based on the <b>RowSelectorsMouseEvents</b>, <b>RowMouseEvents</b>, <b>CellMouseEvents</b> or <b>RowEvents</b> settings.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownControlEventArgs which contains the item that fired the event, the region which is the row selector.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_ItemMouseDown(sender, eventArgs)
		/// {
		/// 	var item = eventargs.get_item();
		/// 	var value = eventargs.get_value();
		/// 	var button = eventargs.get_domEvent().button;
		/// 	alert("The value of " + item.get_text() + " is: " + (value || item.get_value() || item.get_index()) + " and the mouse button pressed is: " + button);
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					ItemMouseDown="WebDropDown1_ItemMouseDown">
		/// &lt;/ig:webdropdown>
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_ItemMouseDown")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string ItemMouseDown 
		{
			// The getter and setter read and write slot 3 of the base property store. The stored
			// string is the name of a browser-side function, and an empty string means no handler.
			get { return this.GetProperty( ItemMouseDownID ); }
			set { this.SetProperty( ItemMouseDownID, value ); }
		}
		#endregion // ItemMouseDown

		#region ItemMouseOut

		/// <summary>
		/// Client-side function/event that is called when an item is mouse outed.
		/// </summary>
		/// <remarks>
		///  <p class="body">The ItemMouseOut event fires when the mouse is moved off of an item.  However, mouse events may or may not have been set on the items based on the <b>RowSelectorsMouseEvents</b>, <b>RowMouseEvents</b>, <b>CellMouseEvents</b> or <b>RowEvents</b> settings.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownControlEventArgs which contains the item that fired the event, the region which is the row selector.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_ItemMouseOut(sender, eventArgs)
		/// {
		/// var item = eventargs.get_item();
		/// var itemValue = eventargs.get_value();
		/// var button = eventargs.get_domEvent().button
		/// alert("The value of " + item.get_text() + " is: " + (itemValue || item.get_value() || item.get_index()));
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					ItemMouseOut="WebDropDown1_ItemMouseOut">
		/// &lt;/ig:webdropdown>
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_ItemMouseOut")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string ItemMouseOut 
		{
			// This accessor uses slot 4. The getter and setter must use the same ID, or a value
			// set here would be read back from another event.
			get { return this.GetProperty( ItemMouseOutID ); }
			set { this.SetProperty( ItemMouseOutID, value ); }
		}
		#endregion // ItemMouseOut

		#region ItemMouseOver

		/// <summary>
		/// Client-side function/event that is called when an item is mouse overed.
		/// </summary>
		/// <remarks>
		///  <p class="body">The ItemMouseOver event fires when the mouse is moved over an item.  However, mouse events may or may not have been set on the items based on the <b>RowSelectorsMouseEvents</b>, <b>RowMouseEvents</b>, <b>CellMouseEvents</b> or <b>RowEvents</b> settings.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownControlEventArgs which contains the item that fired the event, the region which is the row selector.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_ItemMouseOver(sender, eventArgs)
		/// {
		/// var item = eventargs.get_item();
		/// var itemValue = eventargs.get_value();
		/// var button = eventargs.get_domEvent().button
		/// alert("The value of " + item.get_text() + " is: " + (itemValue || item.get_value() || item.get_index()));
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					ItemMouseOver="WebDropDown1_ItemMouseOver">
		/// &lt;/ig:webdropdown>
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_ItemMouseOver")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string ItemMouseOver 
		{
			// This accessor uses slot 5, the last of the three item mouse events. It shares
			// DropDownControlEventArgs with the other item mouse events.
			get { return this.GetProperty( ItemMouseOverID ); }
			set { this.SetProperty( ItemMouseOverID, value ); }
		}
		#endregion // ItemMouseOver

		#region ValueChanging

		/// <summary>
		/// Client-side function/event that is called when the value is changing.
		/// </summary>
		/// <remarks>
		///  <p class="body">The ValueChanging event fires after the value has changed but before the lose focus event, used commonly for validation.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownControlEventArgs which contains the value.
		///  <br /> There are two placeholders which can be used in this event. These placeholders are %1 and %2. Placeholder %1 can be used to service the new value as entered by the user and placeholder %2 can be used to service the old value before the user made the change.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_ValueChanging(sender, eventArgs)
		/// {
		/// alert("The value of " + eventArgs.get_item() + " was changed from: " + eventArgs.get_oldValue() + " to: " + eventArgs.get_value());
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					ValueChanging="WebDropDown1_ValueChanging">
		/// &lt;/ig:webdropdown>
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_ValueChanging")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
		public string ValueChanging 
		{
			// This accessor uses slot 6. Its handler receives DropDownEditEventArgs, not the
			// control argument type used by the mouse events.
			get { return this.GetProperty( ValueChangingID ); }
			set { this.SetProperty( ValueChangingID, value ); }
		}
		#endregion // ValueChanging

		#region ValueChanged

		/// <summary>
		/// Client-side function/event that is called when the value is changed.
		/// </summary>
		/// <remarks>
		///  <p class="body">The ValueChanged event fires after the value has changed and the lose focus event, used commonly for after the user completes their editing.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownControlEventArgs which contains the value.
		///  <br /> There are two placeholders which can be used in this event. These placeholders are %1 and %2. Placeholder %1 can be used to service the new value as entered by the user and placeholder %2 can be used to service the old value before the user made the change.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_ValueChanged(sender, eventArgs)
		/// {
		/// alert("The value of " + eventArgs.get_item() + " was changed from: " + eventArgs.get_oldValue() + " to: " + eventArgs.get_value());
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					ValueChanged="WebDropDown1_ValueChanged">
		/// &lt;/ig:webdropdown>
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_ValueChanged")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
		public string ValueChanged 
		{
			// This accessor uses slot 7, the only slot whose postback can be forced On by the
			// owner's AutoPostBack property.
			get { return this.GetProperty( ValueChangedID ); }
			set { this.SetProperty( ValueChangedID, value ); }
		}
		#endregion // ValueChanged

		#region Focus

		/// <summary>
		/// Client-side function/event that is called when the control receives focus.
		/// </summary>
		/// <remarks>
		///  <p class="body">The Focus event fires when the control gets focus..
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_Focus(sender, eventArgs)
		/// {
		/// alert("WebDropDown1 got a focus event.");
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					Focus="WebDropDown1_Focus">
		/// &lt;/ig:webdropdown>
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_Focus")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string Focus 
		{
			// This accessor uses slot 8. The property name Focus is also the name emitted for the
			// client event, so renaming it would change the attribute name.
			get { return this.GetProperty( FocusID ); }
			set { this.SetProperty( FocusID, value ); }
		}
		#endregion // Focus

		#region Blur

		/// <summary>
		/// Client-side function/event that is called when the control loses focus.
		/// </summary>
		/// <remarks>
		///  <p class="body">The Blur event fires when the control lost focus.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_Blur(sender, eventArgs)
		/// {
		/// alert("WebDropDown1 got a blur event.");
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					Blur="WebDropDown1_Blur">
		/// &lt;/ig:webdropdown>
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[LocalizedDescription("LD_DD_CE_Blur")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string Blur 
		{
			// This accessor uses slot 9, and the name string "Blur" at the same position in
			// _namesLocal.
			get { return this.GetProperty( BlurID ); }
			set { this.SetProperty( BlurID, value ); }
		}
		#endregion // Blur

		#region InputKeyDown

		/// <summary>
		/// Client-side function/event that is called when a key is pressed down in the editable input area.
		/// </summary>
		/// <remarks>
		///  <p class="body">The <b>InputKeyDown</b> event is called when the client-side WebScriptManager is loaded. It does not wait until the DropDown is rendered. It accepts two parameters the sender and eventArgs. It is used to do further customization of the DropDown.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript">
		///     function WebDropDown1_InputKeyDown(sender, eventArgs) 
		///     {
		///         alert(sender.get_text());
		///     }

		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" InputKeyDown="WebDropDown1_InputKeyDown"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[LocalizedDescription("LD_DD_CE_InputKeyDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string InputKeyDown
		{
			// This accessor uses slot 22. It is declared earlier in the class than the
			// lower-numbered mouse input events, which has no effect on binding.
			get { return this.GetProperty( InputKeyDownID ); }
			set { this.SetProperty( InputKeyDownID, value ); }
		}
		#endregion // InputKeyDown

		#region InputKeyUp

		/// <summary>
		/// Client-side function/event that is called when a key is pressed up in the editable input area.
		/// </summary>
		/// <remarks>
		///  <p class="body">The <b>InputKeyUp</b> event is called when the client-side WebScriptManager is loaded. It does not wait until the DropDown is rendered. It accepts two parameters the sender and eventArgs. It is used to do further customization of the DropDown.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript">
		///     function WebDropDown1_InputKeyUp(sender, eventArgs) 
		///     {
		///         alert(sender.get_text());
		///     }

		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" InputkeyUp="WebDropDown1_InputKeyUp"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_InputKeyUp")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string InputKeyUp
		{
			// This accessor uses slot 23, which is paired with the InputKeyUp entry at position 21
			// of _namesLocal. That position plus the base offset of 3 gives 23.
			get { return this.GetProperty( InputKeyUpID ); }
			set { this.SetProperty( InputKeyUpID, value ); }
		}
		#endregion // InputKeyUp

		#region SelectionChanging

		/// <summary>
		/// Client-side function/event that is called when the selection is changing.
		/// </summary>
		/// <remarks>
		///  <p class="body">The SelectionChanging event fires after the selection is changing.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownSelectionEventArgs which contains the new and old selections stored in an enumerator items array with an index and value for each.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_SelectionChanging(sender, eventArgs)
		/// {
		/// alert("The selection is changing to " + eventArgs.getItems().item(0).get_index() + " from " + eventArgs.getItems(true).item(0).get_index());
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					SelectionChanging="WebDropDown1_SelectionChanging">
		/// &lt;/ig:webdropdown>
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_SelectionChanging")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" })]
		public string SelectionChanging 
		{
			// This accessor uses slot 10. Its handler receives DropDownSelectionEventArgs.
			get { return this.GetProperty( SelectionChangingID ); }
			set { this.SetProperty( SelectionChangingID, value ); }
		}
		#endregion // SelectionChanging

		#region SelectionChanged

		/// <summary>
		/// Client-side function/event that is called when the selection has changed.
		/// </summary>
		/// <remarks>
		///  <p class="body">The SelectionChanged event fires after the selection changed.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownSelectionEventArgs which contains the new and old selections stored in an enumerator items array with an index and value for each.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_SelectionChanged(sender, eventArgs)
		/// {
		/// alert("The selection has changed to " + eventArgs.getItems().item(0).get_index() + " from " + eventArgs.getItems(true).item(0).get_index());
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					SelectionChanged="WebDropDown1_SelectionChanged">
		/// &lt;/ig:webdropdown>
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[LocalizedDescription("LD_DD_CE_SelectionChanged")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" })]
		public string SelectionChanged 
		{
			// This accessor uses slot 11. Postback for this event is decided only by
			// AutoPostBackFlags.SelectionChanged, even when AutoPostBack is on.
			get { return this.GetProperty( SelectionChangedID ); }
			set { this.SetProperty( SelectionChangedID, value ); }
		}
		#endregion // SelectionChanged
		
		#region DropDownClosing
		/// <summary>
		/// Client-side function/event that is called when the DropDown container is closing.
		/// </summary>
		/// <remarks>
		/// <p class="body">The DropDownClosing event fires before the drop down list is closed </p>
		/// <p>This event is  cancellable. To cancel this event you will need to return true within the js cancel event.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript"&gt;
		///     function WebDropDown1_DropDownClosing(sender, eventArgs) 
		///     {
		///         alert("DropDown closing");
		///     }

		/// &lt;/script&gt;
		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" DropDownClosing="WebDropDown1_DropDownClosing"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[LocalizedDescription("LD_DD_CE_DropDownClosing")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
		public string DropDownClosing
		{
			// This accessor uses slot 12. The Closing/Opening pair comes before the Closed/Opened
			// pair in slot order.
			get { return this.GetProperty( DropDownClosingID ); }
			set { this.SetProperty( DropDownClosingID, value ); }
		}
		#endregion // DropDownClosing

		
		#region DropDownOpening

		/// <summary>
		/// Client-side function/event that is called when the DropDown container is opening.
		/// </summary>
		/// <remarks>
		/// DropDownOpening event fires before the drop down list is loaded.
		/// <p>This event is  cancellable. To cancel this event you will need to return true within the js cancel event.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript"&gt;
		///     function WebDropDown1_DropDownOpening(sender, eventArgs) 
		///     {
		///         alert("DropDown opening");
		///     }

		/// &lt;/script&gt;
		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" DropDownOpening="WebDropDown1_DropDownOpening"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_DropDownOpening")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
		public string DropDownOpening
		{
			// This accessor uses slot 13, with the DropDownContainerEventArgs argument type shared
			// by all four open and close events.
			get { return this.GetProperty( DropDownOpeningID ); }
			set { this.SetProperty( DropDownOpeningID, value ); }
		}
		#endregion // DropDownOpening

		#region DropDownClosed
		/// <summary>
		/// Client-side function/event that is called when the DropDown container is closed.
		/// </summary>
		/// <remarks>
		/// <p class="body">The DropDownClosed event fires after the drop down list has been closed </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript"&gt;
		///     function WebDropDown1_DropDownClosed(sender, eventArgs) 
		///     {
		///         alert("DropDown closed");
		///     }

		/// &lt;/script&gt;
		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" DropDownClosed="WebDropDown1_DropDownClosed"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[LocalizedDescription("LD_DD_CE_DropDownClosed")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
		public string DropDownClosed
		{
			get { return this.GetProperty( DropDownClosedID ); }
			// This accessor uses slot 17. It is separated from DropDownClosing by the
			// ItemsRequested and AutoFilter slots.
			set { this.SetProperty( DropDownClosedID, value ); }
		}
		#endregion // DropDownClosed

		#region DropDownOpened

		/// <summary>
		/// Client-side function/event that is called when the DropDown container has opened.
		/// </summary>
		/// <remarks>
		/// DropDownOpened event fires after the drop down list has been loaded and is visible.
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript"&gt;
		///     function WebDropDown1_DropDownOpened(sender, eventArgs) 
		///     {
		///         alert("DropDown opened");
		///     }

		/// &lt;/script&gt;
		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" DropDownOpened="WebDropDown1_DropDownOpened"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_DropDownOpened")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
		public string DropDownOpened
		{
			get { return this.GetProperty( DropDownOpenedID ); }
			// This accessor uses slot 18.
			set { this.SetProperty( DropDownOpenedID, value ); }
		}
		#endregion // DropDownOpened

		#region ItemsRequested

		/// <summary>
		/// Client-side function/event that is called when items are being requested.
		/// </summary>
		/// <remarks>
		/// <p class="body">The ItemsRequested event is called when a query has been made to populate the list of items as this is needed. It does not wait until the DropDown is rendered. It accepts two parameters the sender and eventArgs. It is used to do further customization of the DropDown.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript"&gt;
		///     function WebDropDown1_ItemsRequested(sender, eventArgs) 
		///     {
		///         alert("Items requested.");
		///     }
		/// &lt;/script&gt;
		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" ItemsRequested="WebDropDown1_ItemsRequested"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[LocalizedDescription("LD_DD_CE_ItemsRequested")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string ItemsRequested
		{
			get { return this.GetProperty( ItemsRequestedID ); }
			// This accessor uses slot 14.
			set { this.SetProperty( ItemsRequestedID, value ); }
		}
		#endregion // ItemsRequested

		#region AutoFilterStarted

		/// <summary>
		/// Client-side function/event that is called when a auto filter operation has finished.
		/// </summary>
		/// <remarks>
		/// AutoFilterStarted event runs after data has been pulled with an AJAX callback from the server and can be used to manipulate the server return.
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript"&gt;
		///     function WebDropDown1_AutoFilterStarted(sender, eventArgs) 
		///     {
		///         alert("AutoFilter Started.");
		///     }

		/// &lt;/script&gt;
		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" AutoFilterStarted="WebDropDown1_AutoFilterStarted" AutoFilterAction="Contains"
		///  AutoFilterDataModeSettings="RequestMode"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
		public string AutoFilterStarted
		{
			get { return this.GetProperty( AutoFilterStartedID ); }
			// This accessor uses slot 15. In slot order, Started comes before Starting, and
			// _namesLocal keeps the same order.
			set { this.SetProperty( AutoFilterStartedID, value ); }
		}
		#endregion // AutoFilterStarted

		#region AutoFilterStarting

		/// <summary>
		/// Client-side function/event that is called when a auto filter operation is starting.
		/// </summary>
		/// <remarks>
		/// AutoFilterStarting event is fired just before a auto filter call is made to the server.  This can be used to set up data before the call is made.
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript"&gt;
		///     function WebDropDown1_AutoFilterStarting(sender, eventArgs) 
		///     {
		///         alert("AutoFilter is Starting");
		///     }

		/// &lt;/script&gt;
		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" AutoFilterStarting="WebDropDown1_AutoFilterStarting" AutoFilterAction="Contains" 
		///  AutoFilterDataModeSettings="RequestMode"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
		public string AutoFilterStarting
		{
			get { return this.GetProperty( AutoFilterStartingID ); }
			// This accessor uses slot 16.
			set { this.SetProperty( AutoFilterStartingID, value ); }
		}
		#endregion // AutoFilterStarting

		#region InputMouseDown

		/// <summary>
		/// Client-side function/event that is called when the editable input area is clicked.
		/// </summary>
		/// <remarks>
		///  <p class="body">The <b>InputMouseDown</b> event is called when the client-side WebScriptManager is loaded. It does not wait until the DropDown is rendered. It accepts two parameters the sender and eventArgs. It is used to do further customization of the DropDown.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript">
		///     function WebDropDown1_InputMouseDown(sender, eventArgs) 
		///     {
		///         alert(sender.get_text());
		///     }

		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" InputMouseDown="WebDropDown1_InputMouseDown"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_InputMouseDown")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string InputMouseDown
		{
			get { return this.GetProperty( InputMouseDownID ); }
			// This accessor uses slot 19.
			set { this.SetProperty( InputMouseDownID, value ); }
		}
		#endregion // InputMouseDown

		#region InputMouseOver

		/// <summary>
		/// Client-side function/event that is called when the editable input area is moused over.
		/// </summary>
		/// <remarks>
		///  <p class="body">The <b>InputMouseOver</b> event is called when the client-side WebScriptManager is loaded. It does not wait until the DropDown is rendered. It accepts two parameters the sender and eventArgs. It is used to do further customization of the DropDown.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript">
		///     function WebDropDown1_InputMouseOver(sender, eventArgs) 
		///     {
		///         alert(sender.get_text());
		///     }

		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" InputMouseOver="WebDropDown1_InputMouseOver"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[LocalizedDescription("LD_DD_CE_InputMouseOver")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string InputMouseOver
		{
			get { return this.GetProperty( InputMouseOverID ); }
			// This accessor uses slot 21, although it is declared before InputMouseOut.
			set { this.SetProperty( InputMouseOverID, value ); }
		}
		#endregion // InputMouseOver

		#region InputMouseOut

		/// <summary>
		/// Client-side function/event that is called when the editable input area mouse out event fires.
		/// </summary>
		/// <remarks>
		///  <p class="body">The <b>InputMouseOut</b> event is called when the client-side WebScriptManager is loaded. It does not wait until the DropDown is rendered. It accepts two parameters the sender and eventArgs. It is used to do further customization of the DropDown.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript">
		///     function WebDropDown1_InputMouseOut(sender, eventArgs) 
		///     {
		///         alert(sender.get_text());
		///     }

		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" InputMouseOut="WebDropDown1_InputMouseOut"&gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[LocalizedDescription("LD_DD_CE_InputMouseOut")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string InputMouseOut
		{
			get { return this.GetProperty( InputMouseOutID ); }
			// This accessor uses slot 20.
			set { this.SetProperty( InputMouseOutID, value ); }
		}
		#endregion // InputMouseOut

		#region ItemAdded

		/// <summary>
		/// Client-side function/event that is called when an item is added.
		/// </summary>
		/// <remarks>
		///  <p class="body">The ItemAdded event fires when an item has been added to the items collection.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownControlEventArgs which contains the new item.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_ItemAdded(sender, eventArgs)
		/// {
		/// alert("New item added.  The text is: " + eventArgs.get_item().get_text());
		/// }
		/// function InsertItem()
		/// {
		/// var WebDropDown = ig.findControl('WebDropDown1');
		/// var items = WebDropDown.get_items();
		/// 		var item = new Object();
		/// 		item['Text'] = "Item1";
		/// items.add(item);
		/// WebDropDown.render();
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					ItemAdded="WebDropDown1_ItemAdded">
		/// &lt;/ig:webdropdown>
		/// &lt;hr />
		/// &lt;input type="button" id="btnFill" OnClick="InsertItem();" value="Add New Item">
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_ItemAdded")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string ItemAdded 
		{
			get { return this.GetProperty( ItemAddedID ); }
			// This accessor uses slot 24.
			set { this.SetProperty( ItemAddedID, value ); }
		}
		#endregion // ItemAdded

		#region ItemRemoved

		/// <summary>
		/// Client-side function/event that is called when an item is removed.
		/// </summary>
		/// <remarks>
		///  <p class="body">The ItemRemoved event fires when an item has been removed from the items collection.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownControlEventArgs which contains the item.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_ItemRemoved(sender, eventArgs)
		/// {
		/// alert("Item removed.  The text was: " + eventArgs.get_item().get_text());
		/// }
		/// function RemoveItem()
		/// {
		/// var WebDropDown = ig.findControl('WebDropDown1');
		/// var items = WebDropDown.get_items();
		/// 		items.remove(0);
		/// 		WebDropDown.render();
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					ItemRemoved="WebDropDown1_ItemRemoved">
		/// &lt;/ig:webdropdown>
		/// &lt;hr />
		/// &lt;input type="button" id="btnFill" OnClick="RemoveItem();" value="Remove Item">
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_ItemRemoved")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string ItemRemoved 
		{
			get { return this.GetProperty( ItemRemovedID ); }
			// This accessor uses slot 25.
			set { this.SetProperty( ItemRemovedID, value ); }
		}
		#endregion // ItemRemoved

		#region ItemInserted

		/// <summary>
		/// Client-side function/event that is called when an item is inserted.
		/// </summary>
		/// <remarks>
		///  <p class="body">The ItemInserted event fires when an item has been inserted into the items collection.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownControlEventArgs which contains the new item.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_ItemInserted(sender, eventArgs)
		/// {
		/// alert("Item inserted.  The text is: " + eventArgs.get_item().get_text());
		/// }
		/// function InsertItem()
		/// {
		/// var WebDropDown = ig.findControl('WebDropDown1');
		/// var items = WebDropDown.get_items();
		/// var item = new Object();
		/// item['Text'] = "Item1";
		/// items.insert(0, item);
		/// WebDropDown.render();
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					ItemInserted="WebDropDown1_ItemInserted">
		/// &lt;/ig:webdropdown>
		/// &lt;hr />
		/// &lt;input type="button" id="btnFill" OnClick="InsertItem();" value="Add New Item">
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_ItemInserted")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string ItemInserted 
		{
			get { return this.GetProperty( ItemInsertedID ); }
			// This accessor uses slot 26.
			set { this.SetProperty( ItemInsertedID, value ); }
		}
		#endregion // ItemInserted

		#region ActivationChanging

		/// <summary>
		/// Client-side function/event that is called when the activation is changing.
		/// </summary>
		/// <remarks>
		///  <p class="body">The ActivationChanging event fires when the active item is changing.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownActivationEventArgs the new active item.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_ActivationChanging(sender, eventArgs)
		/// {
		/// alert("Active item changing to: " + (eventArgs.getItem().get_value() || eventArgs.getItem().get_text()) + " from: " + eventArgs.get_oldValue());
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					ActivationChanging="WebDropDown1_ActivationChanging">
		/// &lt;/ig:webdropdown>
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[LocalizedDescription("LD_DD_CE_ActivationChanging")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" })]
		public string ActivationChanging 
		{
			get { return this.GetProperty( ActivationChangingID ); }
			// This accessor uses slot 27. Its handler receives DropDownActivationEventArgs.
			set { this.SetProperty( ActivationChangingID, value ); }
		}
		#endregion // ActivationChanging

		#region ActivationChanged

		/// <summary>
		/// Client-side function/event that is called when the activation has changed.
		/// </summary>
		/// <remarks>
		///  <p class="body">The ActivationChanged event fires when the active item has changed.
		///  <br />This event supplies two arguments to the event handler. They consist of an object which represents the WebDropDown control instance in its "sender" parameter and a DropDownActivationEventArgs the new active item and its index.
		///  </p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// function WebDropDown1_ActivationChanged(sender, eventArgs)
		/// {
		/// alert("Active Item changed to: " + eventArgs.getItem().get_text() + " with index: " + eventArgs.get_index());
		/// }
		/// </code>
		/// 
		/// <code>
		/// &lt;BODY>
		/// &lt;ig:webdropdown id="WebDropDown1" runat="server" width="300px" Height="21px"
		/// 					ActivationChanged="WebDropDown1_ActivationChanged">
		/// &lt;/ig:webdropdown>
		/// &lt;/BODY>
		/// </code>
		/// </example>
		[LocalizedDescription("LD_DD_CE_ActivationChanged")]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" })]
		public string ActivationChanged 
		{
			get { return this.GetProperty( ActivationChangedID ); }
			// This accessor uses slot 28.
			set { this.SetProperty( ActivationChangedID, value ); }
		}
		#endregion // ActivationChanged

		#region DataBinding

		/// <summary>
		/// Client-side function/event that is called when data is being bound.
		/// </summary>
		/// <remarks>
		/// <p class="body">The DataBinding event is called when the client-side WebScriptManager is loaded. It does not wait until the DropDown is rendered. It accepts two parameters the sender and eventArgs. It is used to do further customization of the DropDown.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript"&gt;
		///     function WebDropDown1_DataBinding(sender, eventArgs) 
		///     {
		///         alert("Data Binding called");
		///     }
		/// &lt;/script&gt;
		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" DataBinding="WebDropDown1_DataBinding" DataSourceID="SqlCategoriesDataSource" /&gt;
		/// 
		/// &lt;asp:sqldatasource id="SqlCategoriesDataSource" runat="server"
		/// connectionstring="&lt;%$ ConnectionStrings:NorthwindConnectionString %&gt;"
		/// providername="&lt;%$ ConnectionStrings:NorthwindConnectionString.ProviderName %&gt;" 
		/// selectcommand="SELECT [CategoryName] FROM [Categories]"/&gt;
		/// </code> 
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_DD_CE_DataBinding")]
		[NotifyParentProperty( true )]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[DefaultValue( "" )]
		public string DataBinding
		{
			get { return this.GetProperty( DataBindingID ); }
			// This accessor uses slot 29.
			set { this.SetProperty( DataBindingID, value ); }
		}
		#endregion // DataBinding

		#region DataBound

		/// <summary>
		/// Client-side function/event that is called when data has been bound.
		/// </summary>
		/// <remarks>
		///  <p class="body">The <b>DataBound</b> event is called when the client-side WebScriptManager is loaded. It does not wait until the DropDown is rendered. It accepts two parameters the sender and eventArgs. It is used to do further customization of the DropDown.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript"&gt;
		///     function WebDropDown1_DataBound(sender, eventArgs) 
		///     {
		///         alert("Data bound called");
		///     }
		/// &lt;/script&gt;
		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" DataBound="WebDropDown1_DataBound" DataSourceID="SqlCategoriesDataSource" /&gt;
		/// 
		/// &lt;asp:sqldatasource id="SqlCategoriesDataSource" runat="server"
		/// connectionstring="&lt;%$ ConnectionStrings:NorthwindConnectionString %&gt;"
		/// providername="&lt;%$ ConnectionStrings:NorthwindConnectionString.ProviderName %&gt;" 
		/// selectcommand="SELECT [CategoryName] FROM [Categories]"/&gt;
		/// </code> 
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_DD_CE_DataBound")]
		[SwitchToDesignView(true)]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string DataBound
		{
			get { return this.GetProperty( DataBoundID ); }
			// This accessor uses slot 30.
			set { this.SetProperty( DataBoundID, value ); }
		}
		#endregion // DataBound

		#region ItemRendering

		/// <summary>
		/// Client-side function/event that is called when the item is being rendered.
		/// </summary>
		/// <remarks>
		///  <p class="body">The <b>ItemRendering</b> event is called when the client-side WebScriptManager is loaded for each item. It does not wait until the DropDown is rendered. It accepts two parameters the sender and eventArgs. It is used to do further customization of the DropDown.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript"&gt;
		///     function WebDropDown1_ItemRendering(sender, eventArgs) 
		///     {
		///         alert("Item Rendering called");
		///     }
		/// &lt;/script&gt;
		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" ItemRendering="WebDropDown1_ItemRendering" &gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_DD_CE_ItemRendering")]
		[NotifyParentProperty( true )]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[DefaultValue( "" )]
		public string ItemRendering
		{
			get { return this.GetProperty( ItemRenderingID ); }
			// This accessor uses slot 31.
			set { this.SetProperty( ItemRenderingID, value ); }
		}
		#endregion // ItemRendering

		#region ItemRendered

		/// <summary>
		/// Client-side function/event that is called when the item has been rendered.
		/// </summary>
		/// <remarks>
		///  <p class="body">The <b>ItemRendered</b> event is called when the client-side WebScriptManager is loaded for each item. It does not wait until the DropDown is rendered. It accepts two parameters the sender and eventArgs. It is used to do further customization of the DropDown.</p>
		/// </remarks>
		/// <example title="javascript" lang="javascript">
		/// <code>
		/// &lt;script type="text/javascript"&gt;
		///     function WebDropDown1_ItemRendered(sender, eventArgs) 
		///     {
		///         alert("Item Rendered called");
		///     }
		/// &lt;/script&gt;
		/// 
		/// &lt;ig:webdropdown id="WebDropDown1" 
		/// height="22px" width="200px" 	 
		///  runat="server" ItemRendered="WebDropDown1_ItemRendered" &gt;
		/// &lt;/ig:webdropdown&gt;
		/// </code> 
		/// </example>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_DD_CE_ItemRendered")]
		[NotifyParentProperty( true )]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[DefaultValue( "" )]
		public string ItemRendered
		{
			get { return this.GetProperty( ItemRenderedID ); }
			// This accessor uses slot 32, the highest slot, which is NumberOfProperties minus 1.
			set { this.SetProperty( ItemRenderedID, value ); }
		}
		#endregion // ItemRendered

		#endregion // Public Properties
		#region Methods

		#region PostBackAction
		/// <summary>
		/// Returns postback action
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Slot 7 is ValueChanged. When the owner's AutoPostBack is true, this check wins and
			// returns On whatever AutoPostBackFlags.ValueChanged holds. The order of the tests
			// matters: if the flag test came first, AutoPostBack could no longer force the
			// postback.
			if ( this._dropDown.AutoPostBack && indexOfClientEventName == 7 )
			{
				// This is reached only for ValueChanged with AutoPostBack set. No other event is
				// affected by AutoPostBack.
				return AutoPostBackFlag.On;
			}

			else if( indexOfClientEventName == 7 )
				return this._dropDown.AutoPostBackFlags.ValueChanged;

			else if ( indexOfClientEventName == SelectionChangedID )
			{
				// Selection postback follows only its own flag. AutoPostBack is not consulted
				// here, so SelectionChanged can stay Off while ValueChanged is forced On.
				return this._dropDown.AutoPostBackFlags.SelectionChanged;
			}
			
			// Every other index, including the three base slots and any unknown index, returns
			// Off. This means those events never post back from this method.
			return AutoPostBackFlag.Off;
		}
		#endregion //PostBackAction

		#endregion //Methods
		#region Member Variables

		// member variables

		private WebDropDown _dropDown;
	
		#endregion //Member Variables
	}
}
