/*
 * Holds, for a tab control, the client-side script handler names for 33 events, each stored in the
 * base class's property store under a fixed integer ID from 3 to 35. The constructor registers the
 * local event names with the base class, and each name's position in _namesLocal lines up with its
 * ID. Each public string property reads or writes its handler through GetProperty and SetProperty
 * by that ID. When the base class asks what postback action an event has, PostBackAction maps four
 * of the IDs to flags. It reads those flags lazily from the owning WebTab and answers Off for
 * every other index.
 */
namespace Infragistics.Web.UI.LayoutControls {
	#region Using directives

	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.Web.UI.Framework;
	#endregion // Using directives





	/// <summary>
	/// The owner is a WebTab, passed to the base constructor together with the view-state tracking
	/// flag. Apart from the cached postback flags object, the class keeps no state of its own.
	/// </summary>
	public class TabClientEvents : ClientEventsBase {
		#region Constants

		/// <summary>
		/// IDs start at 3 and rise by one per event, in the same order as _namesLocal, so the entry
		/// at position p of that array has ID p + 3. For example, MouseOver at position 0 has ID 3,
		/// and EndEditing at position 32 has ID 35.
		/// </summary>
		private const int MouseOverID = 3;
		private const int MouseOutID = 4;
		private const int MouseDownID = 5;
		private const int ScrollingID = 6;
		private const int ScrolledID = 7;
		private const int SelectedIndexChangingID = 8;
		/// <summary>
		/// ID 9 is one of the four IDs that PostBackAction maps to a postback flag.
		/// </summary>
		private const int SelectedIndexChangedID = 9;
		private const int LoadedID = 10;
		private const int TabClosingID = 11;
		/// <summary>
		/// ID 12 is read by PostBackAction to return the TabClosed postback flag.
		/// </summary>
		private const int TabClosedID = 12;
		private const int AjaxSubmittingID = 13;
		private const int AjaxSubmittedID = 14;
		private const int AjaxLoadedID = 15;
		private const int UrlSubmittingID = 16;
		private const int UrlSubmittedID = 17;
		private const int UrlLoadRequestID = 18;
		private const int UrlLoadedID = 19;
		private const int IndicatorShowID = 20;
		private const int IndicatorHideID = 21;
		private const int FocusID = 22;
		private const int BlurID = 23;
		private const int KeyDownID = 24;
		private const int ActiveTabChangeID = 25;
		private const int TabMovingStartID = 26;
		private const int TabMovingID = 27;
		/// <summary>
		/// ID 28 does not appear in PostBackAction's switch, so its postback action falls through
		/// to Off.
		/// </summary>
		private const int TabMovedID = 28;
		private const int TabMovingEndID = 29;
		/// <summary>
		/// PostBackAction maps this ID, 30, to the flag named TabMoved; TabMovedID (28) is not
		/// mapped.
		/// </summary>
		private const int TabMovedEndID = 30;
		private const int TabAddingID = 31;
		/// <summary>
		/// ID 32 is mapped by PostBackAction to the TabAdded postback flag.
		/// </summary>
		private const int TabAddedID = 32;
		private const int TabAddAnimationEndedID = 33;
		private const int StartEditingID = 34;
		/// <summary>
		/// 35 is the highest ID. A new event needs the next ID, its name appended at the same
		/// position in _namesLocal, and both counts below raised by one.
		/// </summary>
		private const int EndEditingID = 35;

		/// <summary>
		/// Matches the 33 entries in _namesLocal and the 33 local ID constants, 3 through 35
		/// inclusive: 35 - 3 + 1 = 33.
		/// </summary>
		private const int NumberOfPropertiesLocal = 33;
		#endregion // Constants



		#region Protected Constants

		/// <summary>
		/// One more than the highest ID, 35, so it spans indexes 0 through 35. Because it is
		/// protected, derived classes can read it as well.
		/// </summary>
		protected const int NumberOfProperties = 36;
		#endregion



		#region Private members

		/// <summary>
		/// Cache for the owner's flags object; it stays null until the AutoPostBackFlags property
		/// first reads it.
		/// </summary>
		private TabAutoPostBackFlags _autoPostBack;
		#endregion // Private members



		#region Constructor

		/// <summary>
		/// Only this assembly or derived types can create an instance. The owner must be a WebTab,
		/// which the AutoPostBackFlags property later relies on when it casts Owner.
		/// </summary>
		protected internal TabClientEvents( WebTab owner, bool trackViewState )
			: base( owner, trackViewState ) {
			// Runs after the base constructor has finished. _namesLocal is static, so its
			// initializer has already filled it before the first instance is built.
			this.AddNames( _namesLocal );
		}

		#endregion // Constructor



		#region Public properties





		#region MouseOver

		/// <summary>
		/// Handler for ID 3, the first entry of _namesLocal. The attribute declares the handler's
		/// eventArgs as TabMouseEventArgs, the same type declared for MouseOut and MouseDown.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_MouseOver" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs" )]
		public string MouseOver {
			get {
				// The lookup uses only the ID; the property's own name plays no part in it.
				return this.GetProperty( MouseOverID );
			}
			set {
				// Stores the handler string under ID 3. The DefaultValue attribute marks the empty
				// string as the designer default.
				this.SetProperty( MouseOverID, value );
			}
		}

		#endregion // MouseOver

		#region MouseOut

		/// <summary>
		/// Handler for ID 4, the second entry of _namesLocal; its postback action falls through to
		/// Off.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_MouseOut" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs" )]
		public string MouseOut {
			get {
				return this.GetProperty( MouseOutID );
			}
			set {
				this.SetProperty( MouseOutID, value );
			}
		}

		#endregion // MouseOut

		#region MouseDown

		/// <summary>
		/// Handler for ID 5, the last of the three events that declare TabMouseEventArgs.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_MouseDown" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs" )]
		public string MouseDown {
			get {
				return this.GetProperty( MouseDownID );
			}
			set {
				this.SetProperty( MouseDownID, value );
			}
		}

		#endregion // MouseDown

		#region Scrolling

		/// <summary>
		/// Handler for ID 6, declared with TabScrollingEventArgs; Scrolled at ID 7 declares a
		/// different TabScrolledEventArgs type.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_Scrolling" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrollingEventArgs" )]
		public string Scrolling {
			get {
				return this.GetProperty( ScrollingID );
			}
			set {
				this.SetProperty( ScrollingID, value );
			}
		}

		#endregion // Scrolling

		#region Scrolled

		/// <summary>
		/// Handler for ID 7, the fifth entry of _namesLocal (position 4, so 4 + 3 = 7).
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_Scrolled" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrolledEventArgs" )]
		public string Scrolled {
			get {
				return this.GetProperty( ScrolledID );
			}
			set {
				this.SetProperty( ScrolledID, value );
			}
		}

		#endregion // Scrolled

		#region SelectedIndexChanging

		/// <summary>
		/// Handler for ID 8. Its eventArgs type, TabSelectedIndexChangingEventArgs, is declared for
		/// no other event in this class.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_SelectedIndexChanging" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabSelectedIndexChangingEventArgs" )]
		public string SelectedIndexChanging {
			get {
				return this.GetProperty( SelectedIndexChangingID );
			}
			set {
				this.SetProperty( SelectedIndexChangingID, value );
			}
		}

		#endregion // SelectedIndexChanging

		#region SelectedIndexChanged

		/// <summary>
		/// Handler for ID 9. TabItemPostBackEventArgs is declared here and for TabClosed,
		/// TabMovedEnd and TabAdded, which are exactly the four IDs that PostBackAction maps to
		/// flags.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_SelectedIndexChanged" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" )]
		public string SelectedIndexChanged {
			get {
				return this.GetProperty( SelectedIndexChangedID );
			}
			set {
				this.SetProperty( SelectedIndexChangedID, value );
			}
		}

		#endregion // SelectedIndexChanged

		#region Loaded

		/// <summary>
		/// Handler for ID 10, declared with the general EventArgs type, as Focus and Blur are.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_Loaded" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs" )]
		public string Loaded {
			get {
				return this.GetProperty( LoadedID );
			}
			set {
				this.SetProperty( LoadedID, value );
			}
		}

		#endregion // Loaded

		#region TabClosing

		/// <summary>
		/// Handler for ID 11. TabItemCancelEventArgs is also declared for AjaxSubmitting,
		/// UrlSubmitting, IndicatorShow, IndicatorHide, KeyDown, ActiveTabChange, TabAdding and
		/// StartEditing.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_TabClosing" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" )]
		public string TabClosing {
			get {
				return this.GetProperty( TabClosingID );
			}
			set {
				this.SetProperty( TabClosingID, value );
			}
		}

		#endregion // TabClosing

		#region TabClosed

		/// <summary>
		/// Handler for ID 12, whose postback action comes from the owner's TabClosed flag.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_TabClosed" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" )]
		public string TabClosed {
			get {
				return this.GetProperty( TabClosedID );
			}
			set {
				this.SetProperty( TabClosedID, value );
			}
		}

		#endregion // TabClosed

		#region AjaxSubmitting

		/// <summary>
		/// Handler for ID 13, declared with TabItemCancelEventArgs like TabClosing.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_AjaxSubmitting" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" )]
		public string AjaxSubmitting {
			get {
				return this.GetProperty( AjaxSubmittingID );
			}
			set {
				this.SetProperty( AjaxSubmittingID, value );
			}
		}

		#endregion // AjaxSubmitting

		#region AjaxSubmitted

		/// <summary>
		/// Handler for ID 14. TabItemEventArgs is also declared for AjaxLoaded, UrlSubmitted,
		/// UrlLoadRequest, UrlLoaded and TabAddAnimationEnded.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_AjaxSubmitted" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" )]
		public string AjaxSubmitted {
			get {
				return this.GetProperty( AjaxSubmittedID );
			}
			set {
				this.SetProperty( AjaxSubmittedID, value );
			}
		}

		#endregion // AjaxSubmitted

		#region AjaxLoaded

		/// <summary>
		/// Handler for ID 15, declared with TabItemEventArgs; its postback action is Off.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_AjaxLoaded" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" )]
		public string AjaxLoaded {
			get {
				return this.GetProperty( AjaxLoadedID );
			}
			set {
				this.SetProperty( AjaxLoadedID, value );
			}
		}

		#endregion // AjaxLoaded

		#region UrlSubmitting

		/// <summary>
		/// Handler for ID 16, declared with TabItemCancelEventArgs.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_UrlSubmitting" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" )]
		public string UrlSubmitting {
			get {
				return this.GetProperty( UrlSubmittingID );
			}
			set {
				this.SetProperty( UrlSubmittingID, value );
			}
		}

		#endregion // UrlSubmitting

		#region UrlSubmitted

		/// <summary>
		/// Handler for ID 17, declared with TabItemEventArgs.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_UrlSubmitted" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" )]
		public string UrlSubmitted {
			get {
				return this.GetProperty( UrlSubmittedID );
			}
			set {
				this.SetProperty( UrlSubmittedID, value );
			}
		}

		#endregion // UrlSubmitted

		#region UrlLoadRequest

		/// <summary>
		/// Handler for ID 18, position 15 in _namesLocal.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_UrlLoadRequest" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" )]
		public string UrlLoadRequest {
			get {
				return this.GetProperty( UrlLoadRequestID );
			}
			set {
				this.SetProperty( UrlLoadRequestID, value );
			}
		}

		#endregion // UrlLoadRequest

		#region UrlLoaded

		/// <summary>
		/// Handler for ID 19, declared with TabItemEventArgs.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_UrlLoaded" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" )]
		public string UrlLoaded {
			get {
				return this.GetProperty( UrlLoadedID );
			}
			set {
				this.SetProperty( UrlLoadedID, value );
			}
		}

		#endregion // UrlLoaded

		#region IndicatorShow

		/// <summary>
		/// Handler for ID 20, declared with TabItemCancelEventArgs, the same as IndicatorHide at ID
		/// 21.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_IndicatorShow" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" )]
		public string IndicatorShow {
			get {
				return this.GetProperty( IndicatorShowID );
			}
			set {
				this.SetProperty( IndicatorShowID, value );
			}
		}

		#endregion // IndicatorShow

		#region IndicatorHide

		/// <summary>
		/// Handler for ID 21, position 18 in _namesLocal.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_IndicatorHide" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" )]
		public string IndicatorHide {
			get {
				return this.GetProperty( IndicatorHideID );
			}
			set {
				this.SetProperty( IndicatorHideID, value );
			}
		}

		#endregion // IndicatorHide

		#region Focus

		/// <summary>
		/// Handler for ID 22, declared with the general EventArgs type.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_Focus" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs" )]
		public string Focus {
			get {
				return this.GetProperty( FocusID );
			}
			set {
				this.SetProperty( FocusID, value );
			}
		}

		#endregion // Focus

		#region Blur

		/// <summary>
		/// Handler for ID 23, position 20 in _namesLocal.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_Blur" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs" )]
		public string Blur {
			get {
				return this.GetProperty( BlurID );
			}
			set {
				this.SetProperty( BlurID, value );
			}
		}

		#endregion // Blur

		#region KeyDown

		/// <summary>
		/// Handler for ID 24, declared with TabItemCancelEventArgs.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_KeyDown" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" )]
		public string KeyDown {
			get {
				return this.GetProperty( KeyDownID );
			}
			set {
				this.SetProperty( KeyDownID, value );
			}
		}

		#endregion // KeyDown

		#region ActiveTabChange

		/// <summary>
		/// Handler for ID 25, declared with TabItemCancelEventArgs; its postback action is Off.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_ActiveTabChange" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" )]
		public string ActiveTabChange {
			get {
				return this.GetProperty( ActiveTabChangeID );
			}
			set {
				this.SetProperty( ActiveTabChangeID, value );
			}
		}

		#endregion // ActiveTabChange

		#region TabMovingStart

		/// <summary>
		/// Handler for ID 26. TabMovingEventArgs is shared with TabMoving (27) and TabMovingEnd
		/// (29).
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_TabMovingStart" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs" )]
		public string TabMovingStart {
			get {
				return this.GetProperty( TabMovingStartID );
			}
			set {
				this.SetProperty( TabMovingStartID, value );
			}
		}

		#endregion // TabMovingStart

		#region TabMoving

		/// <summary>
		/// Handler for ID 27, position 24 in _namesLocal.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_TabMoving" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs" )]
		public string TabMoving {
			get {
				return this.GetProperty( TabMovingID );
			}
			set {
				this.SetProperty( TabMovingID, value );
			}
		}

		#endregion // TabMoving

		#region TabMoved

		/// <summary>
		/// Handler for ID 28, the only event declared with TabMovedEventArgs. Its postback action
		/// is Off, even though a flag named TabMoved exists; that flag is used for TabMovedEnd.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_TabMoved" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovedEventArgs" )]
		public string TabMoved {
			get {
				return this.GetProperty( TabMovedID );
			}
			set {
				this.SetProperty( TabMovedID, value );
			}
		}

		#endregion // TabMoved

		#region TabMovingEnd

		/// <summary>
		/// Handler for ID 29, declared with TabMovingEventArgs.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_TabMovingEnd" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs" )]
		public string TabMovingEnd {
			get {
				return this.GetProperty( TabMovingEndID );
			}
			set {
				this.SetProperty( TabMovingEndID, value );
			}
		}

		#endregion // TabMovingEnd

		#region TabMovedEnd

		/// <summary>
		/// Handler for ID 30, whose postback action comes from the owner's TabMoved flag.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_TabMovedEnd" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" )]
		public string TabMovedEnd {
			get {
				return this.GetProperty( TabMovedEndID );
			}
			set {
				this.SetProperty( TabMovedEndID, value );
			}
		}

		#endregion // TabMovedEnd

		#region TabAdding
		
		/// <summary>
		/// Handler for ID 31, declared with TabItemCancelEventArgs.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_TabAdding" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" )]
		public string TabAdding {
			get {
				return this.GetProperty( TabAddingID );
			}
			set {
				this.SetProperty( TabAddingID, value );
			}
		}

		#endregion // TabAdding

		#region TabAdded

		/// <summary>
		/// Handler for ID 32, whose postback action comes from the owner's TabAdded flag.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[LocalizedDescription( "LD_TabClientEvents_P_TabAdded" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" )]
		public string TabAdded {
			get {
				return this.GetProperty( TabAddedID );
			}
			set {
				this.SetProperty( TabAddedID, value );
			}
		}
		#endregion // TabAdded

		#region TabAddAnimationEnded
		/// <summary>
		/// Handler for ID 33, declared with TabItemEventArgs; its postback action is Off.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_TabClientEvents_P_TabAddAnimationEnded")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		public string TabAddAnimationEnded {
			get {
				return this.GetProperty(TabAddAnimationEndedID);
			}
			set {
				this.SetProperty(TabAddAnimationEndedID, value);
			}
		}
		#endregion // TabAddAnimationEnded

		#region StartEditing
		/// <summary>
		/// Handler for ID 34, declared with TabItemCancelEventArgs.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_TabClientEvents_P_StartEditing")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public string StartEditing {
			get {
				return this.GetProperty(StartEditingID);
			}
			set {
				this.SetProperty(StartEditingID, value);
			}
		}
		#endregion // StartEditing

		#region EndEditing
		/// <summary>
		/// Handler for ID 35, the last entry of _namesLocal. It is the only event declared with
		/// TabItemEndEditingEventArgs.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_TabClientEvents_P_EndEditing")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEndEditingEventArgs")]
		public string EndEditing {
			get {
				return this.GetProperty(EndEditingID);
			}
			set {
				this.SetProperty(EndEditingID, value);
			}
		}
		#endregion // EndEditing
		#endregion // Public properties


		#region Private properties

		/// <summary>
		/// Returns the owner's flags object, fetching it on first use and reusing the cached
		/// reference on every later call.
		/// </summary>
		private TabAutoPostBackFlags AutoPostBackFlags {
			get {
				// Comparing with null means TabAutoPostBackFlags is a reference type. Once a
				// non-null object is cached, the owner is not asked again.
				if ( _autoPostBack == null ) {
					// The constructor accepts only a WebTab owner and passes it to the base class,
					// which is what this cast expects.
					_autoPostBack = ( ( WebTab )this.Owner ).AutoPostBackFlags;
				}
				return _autoPostBack;
			}
		}

		#endregion



		#region Overridden Methods

		/// <summary>
		/// Gives the base class the postback action for one event, chosen by the index of its
		/// client event name.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName ) {
			// The index is compared directly against the ID constants, so a name's index and its
			// ID are the same number here. For example, index 9 selects SelectedIndexChanged.
			switch ( indexOfClientEventName ) {
				case SelectedIndexChangedID:
					// Only the four mapped cases touch AutoPostBackFlags, so the owner's flags are
					// fetched only when one of these IDs is asked for.
					return this.AutoPostBackFlags.SelectedIndexChanged;

				case TabAddedID:
					return this.AutoPostBackFlags.TabAdded;

				case TabMovedEndID:
					// Index 30 (TabMovedEnd) returns the TabMoved flag.
					return this.AutoPostBackFlags.TabMoved;

				case TabClosedID:
					return this.AutoPostBackFlags.TabClosed;

				default:
					// Covers all 29 other local IDs and any index outside 3 to 35.
					return AutoPostBackFlag.Off;
			}
		}

		#endregion

		#region Private Const Members

		/// <summary>
		/// The order must match the ID constants: position p holds the event whose ID is p + 3.
		/// Inserting an entry anywhere but the end shifts every later name away from its ID.
		/// </summary>
		private static string[] _namesLocal = new string[] {
			"MouseOver",
			"MouseOut",
			"MouseDown",
			"Scrolling",
			"Scrolled",
			"SelectedIndexChanging",
			"SelectedIndexChanged",
			"Loaded",
			"TabClosing",
			"TabClosed",
			"AjaxSubmitting",
			"AjaxSubmitted",
			"AjaxLoaded",
			"UrlSubmitting",
			"UrlSubmitted",
			"UrlLoadRequest",
			"UrlLoaded",
			"IndicatorShow",
			"IndicatorHide",
			"Focus",
			"Blur",
			"KeyDown",
			"ActiveTabChange",
			"TabMovingStart",
			"TabMoving",
			"TabMoved",
			"TabMovingEnd",
			"TabMovedEnd",
			"TabAdding",
			"TabAdded",
			"TabAddAnimationEnded",
			"StartEditing",
			"EndEditing"
		};
		#endregion // Private Const Members

	}
}
