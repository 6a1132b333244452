using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;

using Infragistics.Shared;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Holds the names of the tab's browser-side event handlers, one per event index. It also
	/// decides which of those events post the page back, using the owning WebTab's
	/// AutoPostBackFlags. Each public property stores its handler name under a fixed ID, so the
	/// IDs, the _namesLocal order and NumberOfProperties must be changed together.
	/// </summary>
	public class TabClientEvents : ClientEventsBase
	{
		// Constructor
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		protected internal TabClientEvents(WebTab owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// Add all event names
			this.AddNames(_namesLocal);
		} 
		#endregion Constructors
		
		// Private Properties
		#region Private Properties
		private TabAutoPostBackFlags AutoPostBackFlags
		{
			// Reading the flags lazily means that building this object does not touch the owner's
			// flags. They are only needed once PostBackAction is called.
			get 
			{
				// The owner's flags object is looked up on first use and cached. Later calls reuse
				// that same reference and never read Owner again. The cast assumes Owner is a
				// WebTab, which the constructor's parameter type guarantees.
				if (this._autoPostBack == null)
					this._autoPostBack = ((WebTab)Owner).AutoPostBackFlags;

				// The value is non-null here as long as the owner's AutoPostBackFlags was non-null
				// when it was first read.
				return this._autoPostBack;
			}
		} 
		#endregion Private Properties

		/// <summary>
		/// Returns the auto postback flag that corresponds to the specified client event index.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Only four events can post back: SelectedIndexChanged, TabAdded, TabMovedEnd and
			// TabClosed. Each reads its own flag from the owner. Every other index, including any
			// index below 3 or above 35, falls to the default and never posts back.
			switch (indexOfClientEventName)
			{
				// The postback setting for a selection change is applied to the changed event. The
				// changing event runs before the change and can cancel it, so it never posts back.
				case SelectedIndexChangedID: return AutoPostBackFlags.SelectedIndexChanged;
				case TabAddedID: return AutoPostBackFlags.TabAdded;
				// The postback for moving a tab is tied to TabMovedEnd, the event raised once the
				// drop is finished, not to TabMoved. Only the completed move reaches the server
				// under the TabMoved flag.
				case TabMovedEndID: return AutoPostBackFlags.TabMoved;
				case TabClosedID: return AutoPostBackFlags.TabClosed;
				// Off keeps mouse, keyboard, focus, scrolling, loading and editing events entirely
				// on the client.
				default: return AutoPostBackFlag.Off;
			}
		}

		/// <summary>
		/// Occurs when the mouse is over a tab.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_MouseOver")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string MouseOver { get { return GetProperty(MouseOverID); } set { SetProperty(MouseOverID, value); } }

		/// <summary>
		/// Occurs when the mouse leaves a tab.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_MouseOut")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string MouseOut { get { return GetProperty(MouseOutID); } set { SetProperty(MouseOutID, value); } }

		/// <summary>
		/// Occurs when a mouse button is pressed.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabClientEvents_P_MouseDown")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string MouseDown { get { return GetProperty(MouseDownID); } set { SetProperty(MouseDownID, value); } }

		/// <summary>
		/// Occurs before the Tab is scrolling. Set the eventArgs.cancel = true to cancel the event
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Scrolling")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrollingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string Scrolling { get { return GetProperty(ScrollingID); } set { SetProperty(ScrollingID, value); } }

		/// <summary>
		/// Occurs when the Tab has been scrolled.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Scrolled")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrolledEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string Scrolled { get { return GetProperty(ScrolledID); } set { SetProperty(ScrolledID, value); } }

		/// <summary>
		/// Occurs before the Tab active index changes. Return false to cancel the event
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanging")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabSelectedIndexChangingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string SelectedIndexChanging { get { return GetProperty(SelectedIndexChangingID); } set { SetProperty(SelectedIndexChangingID, value); } }

		/// <summary>
		/// Occurs when a tab has been selected and we are about to perform page postback
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanged")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string SelectedIndexChanged { get { return GetProperty(SelectedIndexChangedID); } set { SetProperty(SelectedIndexChangedID, value); } }

		/// <summary>
		/// Client Event Added in version 12.1
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Loaded")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string Loaded { get { return GetProperty(LoadedID); } set { SetProperty(LoadedID, value); } }

		/// <summary>
		/// Occurs before the Tab is closed. Set the eventArgs.cancel = true to cancel the event
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabClosing")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string TabClosing { get { return GetProperty(TabClosingID); } set { SetProperty(TabClosingID, value); } }

		/// <summary>
		/// Occurs when the Tab is closed.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabClosed")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string TabClosed { get { return GetProperty(TabClosedID); } set { SetProperty(TabClosedID, value); } }

		#region Ajax Events

		/// <summary>
		/// Occurs before the Ajax Tab is about to submit the Ajax call. set the eventArgs.cancel = true to cancel the event
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitting")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string AjaxSubmitting { get { return GetProperty(AjaxSubmittingID); } set { SetProperty(AjaxSubmittingID, value); } }

		/// <summary>
		/// Occurs when the Ajax Tab call has been submitted.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitted")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string AjaxSubmitted { get { return GetProperty(AjaxSubmittedID); } set { SetProperty(AjaxSubmittedID, value); } }

		/// <summary>
		/// Occurs when the Ajax Tab response has arrived and it is already update in DOM.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_AjaxLoaded")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string AjaxLoaded { get { return GetProperty(AjaxLoadedID); } set { SetProperty(AjaxLoadedID, value); } }

		/// <summary>
		/// Occurs before the Url Tab is about to submit the Url call. set the eventArgs.cancel = true to cancel the event
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_UrlSubmitting")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string UrlSubmitting { get { return GetProperty(UrlSubmittingID); } set { SetProperty(UrlSubmittingID,  value); } }

		/// <summary>
		/// Occurs when the Url Tab call has been submitted.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_UrlSubmitted")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string UrlSubmitted { get { return GetProperty(UrlSubmittedID); } set { SetProperty(UrlSubmittedID, value); } }

		/// <summary>
		/// Occurs before the Url Tab call is about to be loaded. set the eventArgs.cancel = true to cancel the event
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_UrlLoadRequest")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string UrlLoadRequest { get { return GetProperty(UrlLoadRequestID); } set { SetProperty(UrlLoadRequestID, value); } }

		/// <summary>
		/// Occurs when the Url Tab response has arrived and it is already update in DOM.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_UrlLoaded")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string UrlLoaded { get { return GetProperty(UrlLoadedID); } set { SetProperty(UrlLoadedID, value); } }

		/// <summary>
		/// Occurs before the loading indicator is shown. set the eventArgs.cancel = true to cancel the event
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_IndicatorShow")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string IndicatorShow { get { return GetProperty(IndicatorShowID); } set { SetProperty(IndicatorShowID, value); } }

		/// <summary>
		/// Occurs before the loading indicator is hided. set the eventArgs.cancel = true to cancel the event
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_IndicatorHide")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string IndicatorHide { get { return GetProperty(IndicatorHideID); } set { SetProperty(IndicatorHideID, value); } } 
		#endregion Ajax Events
                
		/// <summary>
		/// Occurs when the tab control gets focus.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Focus")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string Focus { get { return GetProperty(FocusID); } set { SetProperty(FocusID, value); } }

		/// <summary>
		/// Occurs when the tab control loses focus.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Blur")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string Blur { get { return GetProperty(BlurID); } set { SetProperty(BlurID, value); } }

		/// <summary>
		/// Occurs when a key is pressed.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_KeyDown")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string KeyDown { get { return GetProperty(KeyDownID); } set { SetProperty(KeyDownID, value); } }

		/// <summary>
		/// Occurs before the active tab of the control changes.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_ActiveTabChange")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string ActiveTabChange { get { return GetProperty(ActiveTabChangeID); } set { SetProperty(ActiveTabChangeID, value); } }

		/// <summary>
		/// Occurs when user starts moving a tab.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabMovingStart")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string TabMovingStart { get { return GetProperty(TabMovingStartID); } set { SetProperty(TabMovingStartID, value); } }

		/// <summary>
		/// Occurs when user moves a tab.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabMoving")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string TabMoving { get { return GetProperty(TabMovingID); } set { SetProperty(TabMovingID, value); } }

		/// <summary>
		/// Occurs when user drops the tab after having moved it before the last page tab scroller.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabMoved")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovedEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string TabMoved { get { return GetProperty(TabMovedID); } set { SetProperty(TabMovedID, value); } }

		/// <summary>
		/// Occurs when user is moving a tab before the last page tab scroller.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabMovingEnd")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string TabMovingEnd { get { return GetProperty(TabMovingEndID); } set { SetProperty(TabMovingEndID, value); } }

		/// <summary>
		/// Occurs when user has dropped the tab that he is moving before the last page tab scroller.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabMovedEnd")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string TabMovedEnd { get { return GetProperty(TabMovedEndID); } set { SetProperty(TabMovedEndID, value); } }

		/// <summary>
		/// Occurs after tab add was invoked, but before the new tab becomes visible.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabAdding")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string TabAdding { get { return GetProperty(TabAddingID); } set { SetProperty(TabAddingID, value); } }

		/// <summary>
		/// Occurs after tab add was invoked and after new tab is already visible.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabAdded")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string TabAdded { get { return GetProperty(TabAddedID); } set { SetProperty(TabAddedID, value); } }

		/// <summary>
		/// Occurs after tab add animation was ended.
		/// </summary>
		[SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabAddAnimationEnded")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string TabAddAnimationEnded { get { return GetProperty(TabAddAnimationEndedID); } set { SetProperty(TabAddAnimationEndedID, value); } }

		/// <summary>
		/// Occurs before the inline editor is visible. set the eventArgs.cancel = true to cancel the event.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabClientEvents_P_StartEditing")]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string StartEditing { get { return GetProperty(StartEditingID); } set { SetProperty(StartEditingID, value); } }

		/// <summary>
		/// Occurs before the inline editor is removed. set the eventArgs.cancel = true to cancel the event.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_EndEditing")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEndEditingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		public string EndEditing { get { return GetProperty(EndEditingID); } set { SetProperty(EndEditingID, value); } }

		#region Constants and variables

		/// <summary>
		/// Identifier constants
		/// </summary>
		private const int MouseOverID = 3,
						  MouseOutID = 4,
						  MouseDownID = 5,
						  ScrollingID = 6,
						  ScrolledID = 7,
						  SelectedIndexChangingID = 8,
						  SelectedIndexChangedID = 9,
						  LoadedID = 10,
						  TabClosingID = 11,
						  TabClosedID = 12,
						  AjaxSubmittingID = 13,
						  AjaxSubmittedID = 14,
						  AjaxLoadedID = 15,
						  UrlSubmittingID = 16,
						  UrlSubmittedID = 17,
						  UrlLoadRequestID = 18,
						  UrlLoadedID = 19,
						  IndicatorShowID = 20,
						  IndicatorHideID = 21,
						  FocusID = 22,
						  BlurID = 23,
						  KeyDownID = 24,
						  ActiveTabChangeID = 25,
						  TabMovingStartID = 26,
						  TabMovingID = 27,
						  TabMovedID = 28,
						  TabMovingEndID = 29,
						  TabMovedEndID = 30,
						  TabAddingID = 31,
						  TabAddedID = 32,
						  TabAddAnimationEndedID = 33,
						  StartEditingID = 34,
                          EndEditingID = 35,
						  NumberOfPropertiesLocal = 33;

		/// <summary>
		/// Total number of client event identifiers
		/// </summary>
		protected const int NumberOfProperties = 36;

		/// <summary>
		/// List of names
		/// </summary>
		private static string[] _namesLocal = new string[] {"MouseOver", "MouseOut", "MouseDown", "Scrolling", "Scrolled", "SelectedIndexChanging", "SelectedIndexChanged", "Loaded", "TabClosing", "TabClosed", "AjaxSubmitting",
						"AjaxSubmitted", "AjaxLoaded", "UrlSubmitting", "UrlSubmitted", "UrlLoadRequest", "UrlLoaded", "IndicatorShow", "IndicatorHide", "Focus", "Blur", "KeyDown", "ActiveTabChange", "TabMovingStart", 
						"TabMoving", "TabMoved", "TabMovingEnd", "TabMovedEnd", "TabAdding", "TabAdded", "TabAddAnimationEnded", "StartEditing", "EndEditing" };


		/// <summary>
		/// Cache for the AutoPostBackFlags getter. It stays null until that getter first runs, and
		/// is then filled from the owning WebTab.
		/// </summary>
		private TabAutoPostBackFlags _autoPostBack;
		#endregion Constants and variables
	}
}
