/*
 * Exposes the dropdown control's client-side event handlers as string properties, each read and
 * written through the inherited GetProperty and SetProperty under a fixed integer ID. The
 * constructor registers the thirty local event names with AddNames and keeps the owning
 * WebDropDown. PostBackAction later reads that owner to decide, per event ID, whether the client
 * event triggers a postback. The ID constants, the name array and the count constants must agree
 * with one another: the names are listed in ID order, and the counts are derived from the ID
 * range. The attributes on each property declare, for the designer, a default of the empty string,
 * a localized description key, and the sender and event-argument type names passed to the handler.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using Infragistics.Web.UI.Framework;
namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Holds one handler string per dropdown client event, keyed by the ID constants below, and
	/// overrides PostBackAction so that only the ValueChanged and SelectionChanged events can
	/// request a postback.
	/// </summary>
	public class DropDownClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
	{
		/// <summary>
		/// Local event IDs run without gaps from 3 to 32. Each property below is tied to its own
		/// constant, not to its position in the file, so a property can sit anywhere in the class
		/// as long as it uses the right ID.
		/// </summary>
		private const int ItemMouseDownID = 3;
		private const int ItemMouseOutID = 4;
		private const int ItemMouseOverID = 5;
		private const int ValueChangingID = 6;
		/// <summary>
		/// PostBackAction compares its argument against this ID, both for the AutoPostBack shortcut
		/// and for the per-event flag.
		/// </summary>
		private const int ValueChangedID = 7;
		private const int FocusID = 8;
		private const int BlurID = 9;
		private const int SelectionChangingID = 10;
		/// <summary>
		/// PostBackAction also checks this ID and maps it to the owner's SelectionChanged postback
		/// flag.
		/// </summary>
		private const int SelectionChangedID = 11;
		private const int DropDownClosingID = 12;
		private const int DropDownOpeningID = 13;
		private const int ItemsRequestedID = 14;
		private const int AutoFilterStartedID = 15;
		private const int AutoFilterStartingID = 16;
		private const int DropDownClosedID = 17;
		private const int DropDownOpenedID = 18;
		private const int InputMouseDownID = 19;
		private const int InputMouseOutID = 20;
		private const int InputMouseOverID = 21;
		/// <summary>
		/// The property for this ID sits right after Blur in the class body, even though its ID is
		/// 22 and not 10, so property order and ID order differ.
		/// </summary>
		private const int InputKeyDownID = 22;
		private const int InputKeyUpID = 23;
		private const int ItemAddedID = 24;
		private const int ItemRemovedID = 25;
		private const int ItemInsertedID = 26;
		private const int ActivationChangingID = 27;
		private const int ActivationChangedID = 28;
		private const int DataBindingID = 29;
		private const int DataBoundID = 30;
		private const int ItemRenderingID = 31;
		private const int ItemRenderedID = 32;
		/// <summary>
		/// Equals the number of entries in _namesLocal (30) and the number of IDs from 3 through
		/// 32.
		/// </summary>
		private const int NumberOfPropertiesLocal = 30;
		/// <summary>
		/// Worked out as 3 + 30 = 33: one past the highest local ID, 32. It is protected, so
		/// derived types can read it.
		/// </summary>
		protected const int NumberOfProperties = 33;
		/// <summary>
		/// The names follow the ID order exactly: ItemMouseDown at index 0 pairs with ID 3,
		/// ValueChanged at index 4 with ID 7, and ItemRendered at index 29 with ID 32. Any new
		/// event needs a new ID, a name at the matching position, and both count constants raised
		/// by one.
		/// </summary>
		private static string[] _namesLocal = new string[]{ "ItemMouseDown", 
		"ItemMouseOut", "ItemMouseOver", "ValueChanging", "ValueChanged", "Focus", "Blur",
		"SelectionChanging", "SelectionChanged", "DropDownClosing", "DropDownOpening", "ItemsRequested", "AutoFilterStarted", "AutoFilterStarting",
		"DropDownClosed", "DropDownOpened", "InputMouseDown", "InputMouseOut",
		"InputMouseOver", "InputKeyDown", "InputKeyUp", "ItemAdded",
		"ItemRemoved", "ItemInserted", "ActivationChanging", "ActivationChanged", "DataBinding", "DataBound",
        "ItemRendering", "ItemRendered"};

		/// <summary>
		/// The owning control, assigned only in the constructor. PostBackAction reads its
		/// AutoPostBack and AutoPostBackFlags values each time it is called.
		/// </summary>
		private WebDropDown _dropDown;
		/// <summary>
		/// Receives the owner and the view-state tracking switch and passes both to the base class.
		/// The owner is typed as WebDropDown so the postback logic can reach its dropdown-specific
		/// settings.
		/// </summary>
		protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState) : base(owner, trackViewState)
		{
			// Registers all thirty event names in ID order, so the base class holds a name for
			// each ID that the properties below use.
			this.AddNames(_namesLocal);
			// Stored after the base constructor and name registration have run, so the field is
			// set before any later PostBackAction call.
			_dropDown = owner;
		}

		#region ClientEvents
		
		/// <summary>
		/// Client-side event that is raised when a mouse button is pressed down over a dropdown item
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemMouseDown")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ItemMouseDown
		{
            // Returns whatever handler text was last stored under ID 3. The attribute default
            // marks the empty string as the designer's unset value.
            get { return this.GetProperty(ItemMouseDownID); }
            // Stores the handler text under ID 3. The handler receives DropDownControlEventArgs,
            // the same argument type as the other item mouse events.
            set { this.SetProperty(ItemMouseDownID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when the mouse leaves a dropdown item.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemMouseOut")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ItemMouseOut
		{
            // Reads the handler for ID 4, the item mouse-out event.
            get { return this.GetProperty(ItemMouseOutID); }
            set { this.SetProperty(ItemMouseOutID, value); }
		}
		
		/// <summary>
		/// Client-side event that is raised when the mouse is moved over a dropdown item
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemMouseOver")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ItemMouseOver
		{
            // Reads the handler for ID 5. Like the other two item mouse events, it passes the
            // control as sender.
            get { return this.GetProperty(ItemMouseOverID); }
            set { this.SetProperty(ItemMouseOverID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when the value is changing i.e. when a key is pressed
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ValueChanging")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ValueChanging
		{
            // Reads the handler for ID 6. This event and ValueChanged are declared with
            // DropDownEditEventArgs rather than the plain control arguments.
            get { return this.GetProperty(ValueChangingID); }
            // Stores the handler for ID 6. PostBackAction never returns a postback flag for this
            // ID, so setting it alone does not cause a postback.
            set { this.SetProperty(ValueChangingID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when text is changed and the input loses focus in the WebDropDown
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ValueChanged")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ValueChanged
		{
            // Reads the handler for ID 7, the one event whose postback can be forced by the
            // owner's AutoPostBack switch.
            get { return this.GetProperty(ValueChangedID); }
            // Stores the handler for ID 7. Whether this event posts back is decided separately in
            // PostBackAction, from AutoPostBack or from AutoPostBackFlags.ValueChanged.
            set { this.SetProperty(ValueChangedID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when the Infragistics dropdown gets the focus
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_Focus")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string Focus
		{
            // Reads the handler for ID 8. The property is named Focus but holds only handler text;
            // it does not move focus itself.
            get { return this.GetProperty(FocusID); }
            set { this.SetProperty(FocusID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when the Infragistics dropdown loses focus
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_Blur")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string Blur
		{
            // Reads the handler for ID 9, which pairs with Focus and uses the same argument type.
            get { return this.GetProperty(BlurID); }
            set { this.SetProperty(BlurID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when a key is pressed within the dropdown
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_InputKeyDown")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string InputKeyDown
		{
            // Reads the handler for ID 22, even though this property is declared right after Blur.
            get { return this.GetProperty(InputKeyDownID); }
            set { this.SetProperty(InputKeyDownID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when a key is released within the dropdown
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_InputKeyUp")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string InputKeyUp
		{
            // Reads the handler for ID 23, the key-release counterpart of InputKeyDown.
            get { return this.GetProperty(InputKeyUpID); }
            set { this.SetProperty(InputKeyUpID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when a new selection is about to be made.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_SelectionChanging")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string SelectionChanging
		{
            // Reads the handler for ID 10. The selection events are the only ones declared with
            // DropDownSelectionEventArgs.
            get { return this.GetProperty(SelectionChangingID); }
            set { this.SetProperty(SelectionChangingID, value); }
		}

		/// <summary>
		/// Client-side event that is raised after the selection was made
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_SelectionChanged")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string SelectionChanged
		{
            // Reads the handler for ID 11. PostBackAction maps this ID to
            // AutoPostBackFlags.SelectionChanged, whatever AutoPostBack is set to.
            get { return this.GetProperty(SelectionChangedID); }
            // Stores the handler for ID 11. The postback decision for this event comes only from
            // the owner's SelectionChanged flag.
            set { this.SetProperty(SelectionChangedID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when the combo dropdown is closing
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_DropDownClosing")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DropDownClosing
		{
            // Reads the handler for ID 12. The four open and close events share
            // DropDownContainerEventArgs.
            get { return this.GetProperty(DropDownClosingID); }
            set { this.SetProperty(DropDownClosingID, value); }
		}

		/// <summary>
		/// Client-side event that is raised before the combo dropdown pops up
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_DropDownOpening")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DropDownOpening
		{
            // Reads the handler for ID 13, the opening counterpart of DropDownClosing.
            get { return this.GetProperty(DropDownOpeningID); }
            set { this.SetProperty(DropDownOpeningID, value); }
		}

		/// <summary>
		/// Client-side event that is raised after the dropdown is closed
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_DropDownClosed")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DropDownClosed
		{
            // Reads the handler for ID 17. Its ID is not next to DropDownClosing's ID 12, because
            // the closed and opened IDs were placed after the autofilter ones.
            get { return this.GetProperty(DropDownClosedID); }
            set { this.SetProperty(DropDownClosedID, value); }
		}

		/// <summary>
		/// Client-side event that is raised after a dropdown is opened
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_DropDownOpened")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DropDownOpened
		{
            // Reads the handler for ID 18, which is paired with DropDownClosed.
            get { return this.GetProperty(DropDownOpenedID); }
            set { this.SetProperty(DropDownOpenedID, value); }
		}
		
		/// <summary>
		/// Client-side event that is raised after the combo requests items for drop down
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemsRequested")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ItemsRequested
		{
            // Reads the handler for ID 14. It is declared with the plain control event arguments.
            get { return this.GetProperty(ItemsRequestedID); }
            set { this.SetProperty(ItemsRequestedID, value); }
		}

		/// <summary>
		/// Client-side event that is raised just after the combo performs autofilter requests
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string AutoFilterStarted
		{
            // Reads the handler for ID 15. The two autofilter events use DropDownEditEventArgs,
            // like the value events.
            get { return this.GetProperty(AutoFilterStartedID); }
            set { this.SetProperty(AutoFilterStartedID, value); }
		}

		/// <summary>
		/// Client-side event that is raised just before the combo performs autofilter requests
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string AutoFilterStarting
		{
            // Reads the handler for ID 16. Its ID is one above AutoFilterStarted's, although the
            // name array lists "AutoFilterStarted" before "AutoFilterStarting" to match.
            get { return this.GetProperty(AutoFilterStartingID); }
            set { this.SetProperty(AutoFilterStartingID, value); }
		}
		
		/// <summary>
		/// Client-side event that is raised when a mouse button is pressed down over the input element.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_InputMouseDown")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string InputMouseDown
		{
            // Reads the handler for ID 19, the first of the three input-element mouse events.
            get { return this.GetProperty(InputMouseDownID); }
            set { this.SetProperty(InputMouseDownID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when the mouse is moved over the input element.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_InputMouseOver")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string InputMouseOver
		{
            // Reads the handler for ID 21. This property comes before InputMouseOut in the class,
            // although its ID is one higher.
            get { return this.GetProperty(InputMouseOverID); }
            set { this.SetProperty(InputMouseOverID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when the mouse leaves the input element.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_InputMouseOut")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string InputMouseOut
		{
            // Reads the handler for ID 20, which sits between InputMouseDown's ID 19 and
            // InputMouseOver's ID 21.
            get { return this.GetProperty(InputMouseOutID); }
            set { this.SetProperty(InputMouseOutID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when a new item is added to the dropdown
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemAdded")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ItemAdded
		{
            // Reads the handler for ID 24, the first of the three item-collection events.
            get { return this.GetProperty(ItemAddedID); }
            set { this.SetProperty(ItemAddedID, value); }
		}

		/// <summary>
		/// Client-side event that is raised after an item was removed from the dropdown
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemRemoved")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ItemRemoved
		{
            // Reads the handler for ID 25.
            get { return this.GetProperty(ItemRemovedID); }
            set { this.SetProperty(ItemRemovedID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when a new item is inserted to the dropdown
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemInserted")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ItemInserted
		{
            // Reads the handler for ID 26. It comes right after ItemRemoved in both the ID order
            // and the name order.
            get { return this.GetProperty(ItemInsertedID); }
            set { this.SetProperty(ItemInsertedID, value); }
		}

		/// <summary>
		/// Client-side event that is raised when the activation is about to be changed.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ActivationChanging")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ActivationChanging
		{
            // Reads the handler for ID 27. The activation events are the only ones declared with
            // DropDownActivationEventArgs.
            get { return this.GetProperty(ActivationChangingID); }
            set { this.SetProperty(ActivationChangingID, value); }
		}

		/// <summary>
		/// Client-side event that is raised after the activation was changed.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ActivationChanged")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" }) ]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ActivationChanged
		{
            // Reads the handler for ID 28, the after-the-fact counterpart of ActivationChanging.
            get { return this.GetProperty(ActivationChangedID); }
            set { this.SetProperty(ActivationChangedID, value); }
		}

        /// <summary>
        /// Client-side event that is raised when the control is about to be bound to a data source.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_DataBinding")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        public string DataBinding
        {
            // Reads the handler for ID 29, the first of the two data-binding events.
            get { return this.GetProperty(DataBindingID); }
            set { this.SetProperty(DataBindingID, value); }
        }

        /// <summary>
        /// Client-side event that is raised when the control is bound to a data source.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_DataBound")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        public string DataBound
        {
            // Reads the handler for ID 30. Like DataBinding, it passes the plain control
            // arguments.
            get { return this.GetProperty(DataBoundID); }
            set { this.SetProperty(DataBoundID, value); }
        }

        /// <summary>
        /// Client-side event that is raised when an item is about to be rendered in the dropdown.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_ItemRendering")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        public string ItemRendering
        {
            // Reads the handler for ID 31, the second-to-last local ID.
            get { return this.GetProperty(ItemRenderingID); }
            set { this.SetProperty(ItemRenderingID, value); }
        }

        /// <summary>
        /// Client-side event that is raised after an item was rendered in the dropdown.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_CE_ItemRendered")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" }) ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        public string ItemRendered
        {
            // Reads the handler for ID 32, the highest local ID. NumberOfProperties is set one
            // past it, to 33.
            get { return this.GetProperty(ItemRenderedID); }
            set { this.SetProperty(ItemRenderedID, value); }
        }

		#endregion
        
        #region PostBackAction

        /// <summary>
        /// Maps an event ID to a postback setting. Only IDs 7 and 11 can yield anything other than
        /// Off, and the base implementation is never called, so every other ID falls through to
        /// Off.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Takes priority over the per-event flag only for ValueChanged. Example: with
            // AutoPostBack true and index 7, this returns On even if
            // AutoPostBackFlags.ValueChanged is Off. With AutoPostBack true and index 11, it does
            // not apply.
            if (_dropDown.AutoPostBack && indexOfClientEventName == ValueChangedID)
                return AutoPostBackFlag.On;
            // Reached for index 7 only when AutoPostBack is false, and then the owner's
            // ValueChanged flag is returned as it is.
            if (indexOfClientEventName == ValueChangedID)
                return _dropDown.AutoPostBackFlags.ValueChanged;
            // Applies whatever AutoPostBack is set to. Example: with AutoPostBack true and index
            // 11, the result is still AutoPostBackFlags.SelectionChanged.
            if (indexOfClientEventName == SelectionChangedID)
                return _dropDown.AutoPostBackFlags.SelectionChanged;


            // Returned for the other 28 local IDs and for any index outside 3 to 32. For example,
            // index 3 (ItemMouseDown) or index 27 (ActivationChanging) never triggers a postback
            // from here.
            return AutoPostBackFlag.Off;
        }

        #endregion // PostBackAction
	}
}
