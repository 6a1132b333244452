using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Web.UI;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Defines client events of the WebDropDown control.
	/// </summary>
	public class DropDownClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
	{
		
		
		#region Constants (private)
		/// <summary>
		/// These IDs are slot numbers shared with the base class. They start at 3, so slots 0 to 2
		/// are not defined here, and they run without gaps to 32. Each ID minus 3 is the position
		/// of its event name in _namesLocal. For example, ItemMouseDownID 3 maps to position 0 and
		/// ItemRenderedID 32 maps to position 29. The numbers follow that array, not the order in
		/// which the events fire, which is why AutoFilterStarted (15) comes before
		/// AutoFilterStarting (16).
		/// </summary>
		private const int ItemMouseDownID = 3;
		private const int ItemMouseOutID = 4;
		private const int ItemMouseOverID = 5;
		/// <summary>
		/// ValueChanging and ValueChanged are separate slots. Only ValueChangedID is looked at by
		/// PostBackAction, so the changing event never decides a postback.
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
		/// <summary>
		/// To add an event, give it the next free ID (33), append its name to the end of
		/// _namesLocal, and raise both counts below. Inserting a name in the middle would shift
		/// every later name onto the wrong ID.
		/// </summary>
		private const int ItemRenderedID = 32;

		/// <summary>
		/// 32 - 3 + 1 = 30, the last local ID minus the first plus one. It must equal the 30
		/// entries in _namesLocal.
		/// </summary>
		private const int NumberOfPropertiesLocal = 32 - 3 + 1;							// Don't change - calculated based on constants above. 
		/// <summary>
		/// The 30 local slots plus the 3 below ItemMouseDownID give 33 slots in all. Because this
		/// is protected, a derived class can use it as its first free ID.
		/// </summary>
		protected const int NumberOfProperties = 30 + 3;


		#endregion // Constants (private)

		#region Constructor (internal)
		/// <summary>
		/// Initializes a new instance of the <see cref="Infragistics.Web.UI.ListControls.DropDownClientEvents"/> class.
		/// </summary>
		/// <param name="owner">The control that owns the <see cref="Infragistics.Web.UI.ListControls.DropDownClientEvents"/>.</param>
		/// <param name="trackViewState">The FLAG that decides whether the client event settings properties will be stored to view state.</param>
		protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The names are handed over in array order, and that order is what ties each ID
			// constant to its event name.
			this.AddNames(_namesLocal);

			// The owner is kept as a reference, so PostBackAction reads AutoPostBack and
			// AutoPostBackFlags each time it is called. Settings changed on the control after
			// construction are therefore seen.
			this._dropDown = owner;
		}
		#endregion // Constructor (internal)

		#region Private Members (ClientEventsBaseProxy Abstract class implementation)

		#region _namesLocal (private)
		/// <summary>
		/// This array is static and shared by every instance, so any change to it affects all
		/// drop-downs at once. It holds exactly one entry per ID, in ID order, for 30 entries in
		/// total.
		/// </summary>
		private static string[] _namesLocal = {"ItemMouseDown",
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
												"ItemRendered"};


		#endregion // _namesLocal

		/// <summary>
		/// This is set only in the constructor. PostBackAction dereferences it without a null
		/// check, so the owner passed in must not be null.
		/// </summary>
		private WebDropDown _dropDown;

		#endregion // Private Members (ClientEventsBaseProxy Abstract class implementation)

		#region Properties (public)

		#region ItemMouseDown
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnItemMouseDown client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>ItemMouseDown</b> event is fired after the Mouse Down event over the list item.
		///The function is called before the <see cref="Blur"/> event of the edit box.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemMouseDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ItemMouseDown
		{
			// Each getter and setter passes its own ID. Using another property's ID would read or
			// store the handler under a different event name, and the browser would call it for
			// the wrong event. The value is the name of a browser-side function, not script code.
			get { return this.GetProperty(ItemMouseDownID); }
			set { this.SetProperty(ItemMouseDownID, value); }
		}
		#endregion // ItemMouseDown
		#region ItemMouseOut
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnItemMouseOut client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>ItemMouseOut</b> event is fired after the Mouse Out event over the list item.
		///The function is called before the <see cref="Blur"/> event of the edit box.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemMouseOut")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ItemMouseOut
		{
			get { return this.GetProperty(ItemMouseOutID); }
			set { this.SetProperty(ItemMouseOutID, value); }
		}
		#endregion // ItemMouseOut
		#region  ItemMouseOver
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnItemMouseOver client event.
		/// </summary>
		/// <value>The name of the Javascript procedure.</value>
		/// <remarks>
		///<p class="body">
		///<b>ItemMouseOver</b> event is fired after the Mouse Over event over the list item.
		///The function is called before the <see cref="Blur"/> event of the edit box.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemMouseOver")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ItemMouseOver
		{
			get { return this.GetProperty(ItemMouseOverID); }
			set { this.SetProperty(ItemMouseOverID, value); }
		}
		#endregion // ItemMouseOver
		
		#region ValueChanging
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnValueChanging client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///If the component is not in edit mode - <b>ValueChanging</b> event is fired before the changes are applied to the <see cref="WebDropDown.Value"/> property. 
		///If the <i>cancel</i> argument is set to <i>true</i> - the <see cref="WebDropDown.Value"/> property remains unchanged. 
		///The function is called before the <see cref="ValueChanged"/> event of the edit box.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ValueChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ValueChanging
		{
			get { return this.GetProperty(ValueChangingID); }
			set { this.SetProperty(ValueChangingID, value); }
		}
		#endregion // ValueChanging

		#region ValueChanged
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnValueChanged client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		/// <b>ValueChanged</b> event is fired after the <see cref="ValueChanging"/> event has been fired.
		///The function is called after the list item is selected and before the <see cref="Blur"/> event of the edit box.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ValueChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ValueChanged
		{
			// Whether ValueChanged posts back is decided in PostBackAction from the owner's
			// settings. It does not depend on whether a handler name is set here.
			get { return this.GetProperty(ValueChangedID); }
			set { this.SetProperty(ValueChangedID, value); }
		}
		#endregion // ValueChanged

		#region Focus
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnFocus client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>Focus</b> event is fired after the edit box has received the focus. 
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[LocalizedDescription("LD_DD_CE_Focus")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string Focus
		{
			get { return this.GetProperty(FocusID); }
			set { this.SetProperty(FocusID, value); }
		}
		#endregion // Focus

		#region Blur
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnBlur client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>Blur</b> event is fired when the edit box loses the focus.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_Blur")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string Blur
		{
			get { return this.GetProperty(BlurID); }
			set { this.SetProperty(BlurID, value); }
		}
		#endregion // Blur

		#region SelectionChanging
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnSelectionChanging client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>SelectionChanging</b> event is fired before the selection changes. If the canceling parameter is set to <i>true</i> - the selection will remain unchanged. 
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_SelectionChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string SelectionChanging
		{
			get { return this.GetProperty(SelectionChangingID); }
			set { this.SetProperty(SelectionChangingID, value); }
		}
		#endregion // SelectionChanging

		#region SelectionChanged
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnSelectionChanged client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>SelectionChanged</b> event is fired after the <see cref="SelectionChanging"/> event has been fired and the selection has changed. 
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_SelectionChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string SelectionChanged
		{
			// Like ValueChanged, SelectionChanged is one of only two slots that PostBackAction can
			// switch on. Setting a handler here does not change that decision.
			get { return this.GetProperty(SelectionChangedID); }
			set { this.SetProperty(SelectionChangedID, value); }
		}
		#endregion // SelectionChanged

		#region DropDownClosing
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnDropDownClosing client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>DropDownClosing</b> event is fired when the drop-down is about to close. 
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DropDownClosing")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string DropDownClosing
		{
			get { return this.GetProperty(DropDownClosingID); }
			set { this.SetProperty(DropDownClosingID, value); }
		}
		#endregion // DropDownClosing

		#region DropDownOpening
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnDropDownOpening client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>DropDownOpening</b> event is fired before the drop-down window is about the open and is shown on the page. 
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DropDownOpening")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string DropDownOpening
		{
			get { return this.GetProperty(DropDownOpeningID); }
			set { this.SetProperty(DropDownOpeningID, value); }
		}
		#endregion // DropDownOpening

		#region DropDownClosed
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnDropDownClosed client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>DropDownClosed</b> event is fired when the drop-down closed. 
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DropDownClosed")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string DropDownClosed
		{
			get { return this.GetProperty(DropDownClosedID); }
			set { this.SetProperty(DropDownClosedID, value); }
		}
		#endregion // DropDownClosed

		#region DropDownOpened
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnDropDownOpened client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>DropDownOpened</b> event is fired when the drop-down window opened and is shown on the page. 
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DropDownOpened")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string DropDownOpened
		{
			get { return this.GetProperty(DropDownOpenedID); }
			set { this.SetProperty(DropDownOpenedID, value); }
		}
		#endregion // DropDownOpened

		#region ItemsRequested
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnItemsRequested client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>ItemsRequested</b> event is fired after the control requested more items from the server so they can be shown in the drop-down window.
		///This event is fired after a filtering operation result is recieved.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemsRequested")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ItemsRequested
		{
			get { return this.GetProperty(ItemsRequestedID); }
			set { this.SetProperty(ItemsRequestedID, value); }
		}
		#endregion // ItemsRequested

		#region AutoFilterStarted
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnAutoFilterStarted client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>AutoFilterStarted</b> event is fired before the auto-filter operation is executed on the client or a server callback is performed.
		///Raising this event can be advantageous when combined with the <see cref="AutoFilterStarting"/> or <see cref="DropDownControlEventArgs.StartFiltering"/> events which allow the client code to stop
		///or delay the autofilter operation - to start it manually. It can be used, for example, that that the autofiltering is based on how a user is typing rather than just any input into the editing area.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string AutoFilterStarted
		{
			// AutoFilterStarted uses ID 15 and AutoFilterStarting uses ID 16, matching their
			// positions in _namesLocal. Swapping the two IDs would attach each handler to the
			// other event.
			get { return this.GetProperty(AutoFilterStartedID); }
			set { this.SetProperty(AutoFilterStartedID, value); }
		}
		#endregion // AutoFilterStarted

		#region AutoFilterStarting
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnAutoFilterStarting client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>AutoFilterStarting</b> event is fired before the auto-filter operation is executed on the client or a callback is going to start. If the canceling parameter is
		///set to <i>true</i> the auto-filtering will not proceed.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string AutoFilterStarting
		{
			get { return this.GetProperty(AutoFilterStartingID); }
			set { this.SetProperty(AutoFilterStartingID, value); }
		}
		#endregion // AutoFilterStarting

		#region InputMouseDown
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnInputMouseDown client event.
		/// </summary>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_InputMouseDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string InputMouseDown
		{
			get { return this.GetProperty(InputMouseDownID); }
			set { this.SetProperty(InputMouseDownID, value); }
		}
		#endregion // InputMouseDown
		#region InputMouseOut
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnInputMouseOut client event.
		/// </summary>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_InputMouseOut")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string InputMouseOut
		{
			get { return this.GetProperty(InputMouseOutID); }
			set { this.SetProperty(InputMouseOutID, value); }
		}
		#endregion // InputMouseOut
		#region InputMouseOver
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnInputMouseOver client event.
		/// </summary>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_InputMouseOver")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string InputMouseOver
		{
			get { return this.GetProperty(InputMouseOverID); }
			set { this.SetProperty(InputMouseOverID, value); }
		}
		#endregion // InputMouseOver

		#region InputKeyDown
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnInputKeyDown client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>InputKeyDown</b> event is fired when a key has been pressed by the user.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_InputKeyDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string InputKeyDown
		{
			get { return this.GetProperty(InputKeyDownID); }
			set { this.SetProperty(InputKeyDownID, value); }
		}
		#endregion // InputKeyDown
		#region InputKeyUp
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnInputKeyUp client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>InputKeyUp</b> event is fired when a key is released.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_InputKeyUp")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string InputKeyUp
		{
			get { return this.GetProperty(InputKeyUpID); }
			set { this.SetProperty(InputKeyUpID, value); }
		}
		#endregion // InputKeyUp

		#region ItemAdded
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnItemAdded client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>OnItemAdded</b> event is fired when an item has been added to items collection.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemAdded")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ItemAdded
		{
			get { return this.GetProperty(ItemAddedID); }
			set { this.SetProperty(ItemAddedID, value); }
		}
		#endregion // ItemAdded

		#region ItemRemoved
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnItemRemoved client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>OnItemRemoved</b> event is fired when an item has been removed from items collection.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemRemoved")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ItemRemoved
		{
			get { return this.GetProperty(ItemRemovedID); }
			set { this.SetProperty(ItemRemovedID, value); }
		}
		#endregion // ItemRemoved

		#region ItemInserted
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnItemInserted client event.
		/// </summary>
		/// <remarks>
		///<p class="body">
		///<b>OnItemInserted</b> event is fired when an item has been inserted to items collection.
		///</p>
		///<p class="body">
		///You can set listening to any other client-side events by access the <see cref="WebDropDown.ClientEvents"/> property.
		///</p>
		///</remarks>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemInserted")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ItemInserted
		{
			get { return this.GetProperty(ItemInsertedID); }
			set { this.SetProperty(ItemInsertedID, value); }
		}
		#endregion // ItemInserted

		#region ActivationChanging
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnActivationChanging client event.
		/// </summary>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ActivationChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ActivationChanging
		{
			get { return this.GetProperty(ActivationChangingID); }
			set { this.SetProperty(ActivationChangingID, value); }
		}
		#endregion // ActivationChanging

		#region ActivationChanged
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnActivationChanged client event.
		/// </summary>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ActivationChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ActivationChanged
		{
			get { return this.GetProperty(ActivationChangedID); }
			set { this.SetProperty(ActivationChangedID, value); }
		}
		#endregion // ActivationChanged

		#region DataBinding
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnDataBinding client event.
		/// </summary>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DataBinding")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string DataBinding
		{
			get { return this.GetProperty(DataBindingID); }
			set { this.SetProperty(DataBindingID, value); }
		}
		#endregion // DataBinding

		#region DataBound
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnDataBound client event.
		/// </summary>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DataBound")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string DataBound
		{
			get { return this.GetProperty(DataBoundID); }
			set { this.SetProperty(DataBoundID, value); }
		}
		#endregion // DataBound

		#region ItemRendering
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnItemRendering client event.
		/// </summary>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemRendering")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ItemRendering
		{
			get { return this.GetProperty(ItemRenderingID); }
			set { this.SetProperty(ItemRenderingID, value); }
		}
		#endregion // ItemRendering

		#region ItemRendered
		/// <summary>
		/// Specifies the name of the client-side function that will be fired on the OnItemRendered client event.
		/// </summary>
		/// <value>The name of the Javascript procedure.</value>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemRendered")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string ItemRendered
		{
			get { return this.GetProperty(ItemRenderedID); }
			set { this.SetProperty(ItemRenderedID, value); }
		}
		#endregion // ItemRendered

		#endregion // Properties (public)

		#region Base class overrides
		/// <summary>
		/// This is called with a slot ID from the same numbering as the constants above. It returns
		/// the postback setting for that client event. Only the ValueChanged and SelectionChanged
		/// slots can yield anything other than Off.
		/// </summary>
		protected override Framework.AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// AutoPostBack on the owner overrides the per-event flag for ValueChanged. When
			// AutoPostBack is true, the result is On even if AutoPostBackFlags.ValueChanged is
			// Off. This check must stay ahead of the next one, or the flag would win.
			if ( this._dropDown.AutoPostBack && indexOfClientEventName == ValueChangedID )
				return Framework.AutoPostBackFlag.On;

			// This is reached for ValueChanged only when AutoPostBack is false, so the per-event
			// flag decides and is returned unchanged, whatever value it holds.
			if ( indexOfClientEventName == ValueChangedID )
				return this._dropDown.AutoPostBackFlags.ValueChanged;

			// AutoPostBack has no effect on SelectionChanged. The selection postback follows only
			// its own flag, even when AutoPostBack is true.
			if ( indexOfClientEventName == SelectionChangedID )
				return this._dropDown.AutoPostBackFlags.SelectionChanged;

			// Every other ID returns Off. That includes slots 0 to 2, all the Changing events, and
			// any number outside 0 to 32.
			return Framework.AutoPostBackFlag.Off;
		}
		#endregion
	}

}
