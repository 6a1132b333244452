using System;
using System.Web.UI;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Shared;

namespace Infragistics.Web.UI.ListControls
{
		/// <summary>
		/// Holds the names of browser-side script handlers for a WebDropDown. Each event is a
		/// string property stored under an integer ID. The names array below turns that ID into the
		/// client event name.
		/// </summary>
		public class DropDownClientEvents : ClientEventsBase
		{
			// These values represent the offsets of names within the 
			// ClientEventsBase._names array
			#region Offset Constants

			// events local to Infragistics.Web.UI.ListControls.DropDownClientEvents 

			private const int ItemMouseDownID = 3;
			/// <summary>
			/// Each ID is 3 plus the event's position in _namesLocal. The offset leaves room for
			/// the names that come before this class's own. For example, ItemMouseOut is 4 and sits
			/// at index 1.
			/// </summary>
			private const int ItemMouseOutID = 4;
			private const int ItemMouseOverID = 5;
			/// <summary>
			/// ValueChanged (7) and SelectionChanged (11) are also compared in PostBackAction, so
			/// renumbering them changes which events can post back.
			/// </summary>
			private const int ValueChangingID = 6;
			private const int ValueChangedID = 7;
			private const int FocusID = 8;
			private const int BlurID = 9;
			private const int SelectionChangingID = 10;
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

			// NOTE: this number includes Object and ClientEventsBase
			private const int NumberOfPropertiesLocal = 30;
			/// <summary>
			/// Total name count including the 3 inherited slots: 30 + 3 = 33. It must stay one more
			/// than the highest ID, which is 32.
			/// </summary>
			protected const int NumberOfProperties = NumberOfPropertiesLocal + 3;

			/// <summary>
			/// Owner control, read on every PostBackAction call to get its AutoPostBack and
			/// AutoPostBackFlags settings.
			/// </summary>
			private WebDropDown _dropDown;

			#endregion //Offset Constants

			#region Constructor

			/// <summary>
			/// Passes the owner to the base class and keeps a typed reference, so the postback
			/// settings can be read without a cast.
			/// </summary>
			protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState) : base(owner, trackViewState)
			{
				// Adds this class's names after the ones the base class already holds. This is
				// what makes an ID such as ValueChangedID (7) resolve to "ValueChanged" at index 4
				// of _namesLocal.
				AddNames(_namesLocal);
				// Must be set before PostBackAction runs, because that method dereferences
				// _dropDown with no null check.
				_dropDown = owner;
			}

			#endregion //Constructor

			#region Properties

			#region Public

			#region ItemMouseDown

			/// <summary>
			/// A function that will be called when a DropDown item is clicked (JavaScript)
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Event arguments: DropDownControlEventArgs
			/// </p>
			/// <p class="body">
			/// The ItemMouseDown event is raised when an item in the Dropdown is clicked.
			/// </p>
			/// </remarks>
			[LocalizedDescription("LD_DD_CE_ItemMouseDown")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[SwitchToDesignView(true)]
			public string ItemMouseDown
			{
				// Reads and writes the handler name stored under this event's ID. An unset handler
				// shows as the empty string, as the DefaultValue attribute declares.
				get { return this.GetProperty(ItemMouseDownID); }
				set { this.SetProperty(ItemMouseDownID, value); }
			}

			#endregion //ItemMouseDown

			#region ItemMouseOut

			/// <summary>
			/// A function that will be called when the mouse leaves a DropDown item (JavaScript)
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Event arguments: DropDownControlEventArgs
			/// </p>
			/// <p class="body">
			/// The ItemMouseOut event is raised when the mouse is no longer over an item in the Dropdown.
			/// </p>
			/// </remarks>
			[LocalizedDescription("LD_DD_CE_ItemMouseOut")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[SwitchToDesignView(true)]
			public string ItemMouseOut
			{
				get { return this.GetProperty(ItemMouseOutID); }
				set { this.SetProperty(ItemMouseOutID, value); }
			}

			#endregion //ItemMouseOut

			#region ItemMouseOver

			/// <summary>
			/// A function that will be called when the mouse is over a DropDown item (JavaScript)
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Event arguments: DropDownControlEventArgs
			/// </p>
			/// <p class="body">
			/// The ItemMouseOver event is raised when the mouse is moved over an item in the Dropdown.
			/// </p>
			/// </remarks>
			[LocalizedDescription("LD_DD_CE_ItemMouseOver")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[SwitchToDesignView(true)]
			public string ItemMouseOver
			{
				get { return this.GetProperty(ItemMouseOverID); }
				set { this.SetProperty(ItemMouseOverID, value); }
			}

			#endregion //ItemMouseOver

			#region ValueChanging

			/// <summary>
			/// Sets the client event handler for ValueChanging.
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Called just before the value has been changed. The returned cancelValue flag indicates whether the value should be committed or not.
			/// </p>
			/// </remarks>

            [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_ValueChanging")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string ValueChanging
			{
				// The handler receives DropDownEditEventArgs, and its cancelValue decides whether
				// the new value is committed.
				get { return this.GetProperty(ValueChangingID); }
				set { this.SetProperty(ValueChangingID, value); }
			}

			#endregion //ValueChanging

			#region ValueChanged

			/// <summary>
			/// Sets the client event handler for ValueChanged.
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Called after the value has been changed. The returned cancelValue flag is ignored in this case.
			/// </p>
			/// </remarks>

	        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
            [LocalizedDescription("LD_DD_CE_ValueChanged")]
            [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string ValueChanged
			{
				// The only event that AutoPostBack forces to post back; see PostBackAction.
				get { return this.GetProperty(ValueChangedID); }
				set { this.SetProperty(ValueChangedID, value); }
			}

			#endregion //ValueChanged

			#region Focus

			/// <summary>
			/// Called when the DropDown receives the focus.
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
            [LocalizedDescription("LD_DD_CE_Focus")]
            [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string Focus
			{
				get { return this.GetProperty(FocusID); }
				set { this.SetProperty(FocusID, value); }
			}

			#endregion //Focus

			#region Blur

			/// <summary>
			/// Called when the DropDown loses the focus.
			/// </summary>

	        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
            [LocalizedDescription("LD_DD_CE_Blur")]
            [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string Blur
			{
				get { return this.GetProperty(BlurID); }
				set { this.SetProperty(BlurID, value); }
			}

			#endregion //Blur

			#region InputKeyDown

			/// <summary>
			/// Called when a key is pressed down while input has the focus.
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
            [LocalizedDescription("LD_DD_CE_InputKeyDown")]
            [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string InputKeyDown
			{
				get { return this.GetProperty(InputKeyDownID); }
				set { this.SetProperty(InputKeyDownID, value); }
			}

			#endregion //InputKeyDown

			#region InputKeyUp

			/// <summary>
			/// Called when a key is released while input has the focus.
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
            [LocalizedDescription("LD_DD_CE_InputKeyUp")]
            [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string InputKeyUp
			{
				get { return this.GetProperty(InputKeyUpID); }
				set { this.SetProperty(InputKeyUpID, value); }
			}

			#endregion //InputKeyUp

			#region SelectionChanging

			/// <summary>
			/// Sets the client event handler for SelectionChanging.
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Called just before the selection changes. The returned cancelSelection flag indicates whether the selection should be committed or not.
			/// </p>
			/// </remarks>

			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_SelectionChanging")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string SelectionChanging
			{
				// The handler can cancel the change through cancelSelection before it is
				// committed.
				get { return this.GetProperty(SelectionChangingID); }
				set { this.SetProperty(SelectionChangingID, value); }
			}

			#endregion //SelectionChanging

			#region SelectionChanged

			/// <summary>
			/// Sets the client event handler for SelectionChanged.
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Called after the selection has been changed. The returned cancelSelection flag is ignored in this case.
			/// </p>
			/// </remarks>

			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_SelectionChanged")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string SelectionChanged
			{
				// Whether this posts back depends only on AutoPostBackFlags.SelectionChanged.
				get { return this.GetProperty(SelectionChangedID); }
				set { this.SetProperty(SelectionChangedID, value); }
			}

			#endregion //SelectionChanged

			#region DropDownClosing

			/// <summary>
			/// Sets the client event handler for DropDownClosing.
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Called just before the dropdown is closed. The returned cancelSelection flag indicates whether the dropdown should be closed or not.
			/// </p>
			/// </remarks>

			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_DropDownClosing")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string DropDownClosing
			{
				// Opening and closing handlers receive DropDownContainerEventArgs. In the Closing
				// and Opening events, the returned flag can stop the dropdown from closing or
				// opening.
				get { return this.GetProperty(DropDownClosingID); }
				set { this.SetProperty(DropDownClosingID, value); }
			}

			#endregion //DropDownClosing

			#region DropDownOpening

			/// <summary>
			/// Sets the client event handler for DropDownOpening.
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Called just before the dropdown is opened. The returned cancelSelection flag indicates whether the dropdown should be opened or not.
			/// </p>
			/// </remarks>

			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_DropDownOpening")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string DropDownOpening
			{
				get { return this.GetProperty(DropDownOpeningID); }
				set { this.SetProperty(DropDownOpeningID, value); }
			}

			#endregion //DropDownOpening

			#region DropDownClosed

			/// <summary>
			/// Sets the client event handler for DropDownClosed.
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Called after the dropdown has been closed. 
			/// </p>
			/// </remarks>

			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_DropDownClosed")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string DropDownClosed
			{
				get { return this.GetProperty(DropDownClosedID); }
				set { this.SetProperty(DropDownClosedID, value); }
			}

			#endregion //DropDownClosed

			#region DropDownOpened

			/// <summary>
			/// Sets the client event handler for DropDownOpened.
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Called after the dropdown has been opened. 
			/// </p>
			/// </remarks>

			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_DropDownOpened")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string DropDownOpened
			{
				get { return this.GetProperty(DropDownOpenedID); }
				set { this.SetProperty(DropDownOpenedID, value); }
			}

			#endregion //DropDownOpened

			#region ItemsRequested

			/// <summary>
			/// Sets the client event handler for ItemsRequested.
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Called when items have been requested via TILTP. Use this event to add items to the DropDown. 
			/// </p>
			/// </remarks>

			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_ItemsRequested")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string ItemsRequested
			{
				get { return this.GetProperty(ItemsRequestedID); }
				set { this.SetProperty(ItemsRequestedID, value); }
			}

			#endregion //ItemsRequested

			#region AutoFilterStarted

			/// <summary>
			/// Sets the client event handler for AutoFilterStarted.
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Called when items autofilter has found a match and has started the autocomplete operation. 
			/// </p>
			/// </remarks>

			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string AutoFilterStarted
			{
				// AutoFilterStarted and AutoFilterStarting are numbered 15 and 16, the reverse of
				// the order in which they fire. The IDs follow the array position, not the event
				// sequence.
				get { return this.GetProperty(AutoFilterStartedID); }
				set { this.SetProperty(AutoFilterStartedID, value); }
			}

			#endregion //AutoFilterStarted

			#region AutoFilterStarting

			/// <summary>
			/// Sets the client event handler for AutoFilterStarting.
			/// </summary>
			/// <remarks>
			/// <p class="body">
			/// Called when items autofilter has found a match and is about to start the autocomplete operation. 
			/// </p>
			/// </remarks>

			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string AutoFilterStarting
			{
				get { return this.GetProperty(AutoFilterStartingID); }
				set { this.SetProperty(AutoFilterStartingID, value); }
			}

			#endregion //AutoFilterStarting

			#region InputMouseDown

			/// <summary>
			/// Called when the mouse is pressed down over the DropDown input
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_InputMouseDown")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string InputMouseDown
			{
				get { return this.GetProperty(InputMouseDownID); }
				set { this.SetProperty(InputMouseDownID, value); }
			}

			#endregion //InputMouseDown

			#region InputMouseOver

			/// <summary>
			/// Called when the mouse is over the DropDown input
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_InputMouseOver")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string InputMouseOver
			{
				get { return this.GetProperty(InputMouseOverID); }
				set { this.SetProperty(InputMouseOverID, value); }
			}

			#endregion
			#region InputMouseOut

			/// <summary>
			/// Called when the mouse leaves the DropDown input
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_InputMouseOut")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string InputMouseOut
			{
				// InputMouseOut is ID 20 and comes before InputMouseOver (21) in the array,
				// although its region sits after it in this file.
				get { return this.GetProperty(InputMouseOutID); }
				set { this.SetProperty(InputMouseOutID, value); }
			}

			#endregion //InputMouseOut	

			#region ItemAdded

			/// <summary>
			/// Called when an item is added
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_ItemAdded")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string ItemAdded
			{
				get { return this.GetProperty(ItemAddedID); }
				set { this.SetProperty(ItemAddedID, value); }
			}

			#endregion // ItemAdded

			#region ItemRemoved

			/// <summary>
			/// Called when an item is removed
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_ItemRemoved")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string ItemRemoved
			{
				get { return this.GetProperty(ItemRemovedID); }
				set { this.SetProperty(ItemRemovedID, value); }
			}

			#endregion //ItemRemoved

			#region ItemInserted

			/// <summary>
			/// Called when an item is inserted
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_ItemInserted")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string ItemInserted
			{
				get { return this.GetProperty(ItemInsertedID); }
				set { this.SetProperty(ItemInsertedID, value); }
			}

			#endregion //ItemInserted

			#region ActivationChanging

			/// <summary>
			/// Called when the Active Item is about to change.  Cancel via the event args
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_ActivationChanging")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string ActivationChanging
			{
				// Activation events receive DropDownActivationEventArgs, which is a different
				// argument type from the one the selection events get.
				get { return this.GetProperty(ActivationChangingID); }
				set { this.SetProperty(ActivationChangingID, value); }
			}

			#endregion //ActivationChanging

			#region ActivationChanged

			/// <summary>
			/// Called when the Active Item has changed
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_ActivationChanged")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string ActivationChanged
			{
				get { return this.GetProperty(ActivationChangedID); }
				set { this.SetProperty(ActivationChangedID, value); }
			}

			#endregion //ActivationChanged

			#region DataBinding

			/// <summary>
			/// Called just prior to the control executing it's DataBind
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_DataBinding")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string DataBinding
			{
				get { return this.GetProperty(DataBindingID); }
				set { this.SetProperty(DataBindingID, value); }
			}

			#endregion // DataBinding

			#region DataBound

			/// <summary>
			/// Called immediately after the control has been data bound
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_DataBound")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string DataBound
			{
				get { return this.GetProperty(DataBoundID); }
				set { this.SetProperty(DataBoundID, value); }
			}

			#endregion //DataBound

			#region ItemRendering

			/// <summary>
			/// Called right before the item is rendered.  This allows you to customize the item.  Returning false cancels rendering.
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_ItemRendering")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string ItemRendering
			{
				// The client handler can return false to stop the item from rendering.
				get { return this.GetProperty(ItemRenderingID); }
				set { this.SetProperty(ItemRenderingID, value); }
			}

			#endregion //ItemRendering

			#region ItemRendered

			/// <summary>
			/// Called immediately after the item is rendered
			/// </summary>
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_DD_CE_ItemRendered")]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
			[NotifyParentProperty(true)]
			[DefaultValue("")]
			[SwitchToDesignView(true)]
			public string ItemRendered
			{
				get { return this.GetProperty(ItemRenderedID); }
				set { this.SetProperty(ItemRenderedID, value); }
			}

			#endregion //ItemRendered

			#endregion //Public

			#endregion //Properties

			/// <summary>
			/// Decides which client events post the page back to the server. Only ValueChanged and
			/// SelectionChanged can post back; every other event returns Off whatever the owner's
			/// settings are.
			/// </summary>
			protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
			{
				// When the owner's AutoPostBack is true, ValueChanged always posts back, and
				// AutoPostBackFlags.ValueChanged is not consulted. AutoPostBack has no effect on
				// SelectionChanged, which follows only AutoPostBackFlags.SelectionChanged. The
				// ValueChangedID test has to stay in the else branch as well, so that ValueChanged
				// falls back to its flag when AutoPostBack is false.
				if (_dropDown.AutoPostBack && indexOfClientEventName == ValueChangedID)
					return AutoPostBackFlag.On;
				else if (indexOfClientEventName == ValueChangedID)
					return _dropDown.AutoPostBackFlags.ValueChanged;
				else if (indexOfClientEventName == SelectionChangedID)
					return _dropDown.AutoPostBackFlags.SelectionChanged;
				else
					return AutoPostBackFlag.Off;
			}

			/// <summary>
			/// Names are listed in the same order as the ID constants, offset by 3: index 0 is ID 3
			/// (ItemMouseDown) and index 29 is ID 32 (ItemRendered). Inserting, removing or
			/// reordering an entry shifts every later event onto the wrong name. So any change here
			/// must be matched in the constants, and in NumberOfPropertiesLocal, which must stay
			/// equal to this array's length of 30.
			/// </summary>
			private static string[] _namesLocal = {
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
		}

}
