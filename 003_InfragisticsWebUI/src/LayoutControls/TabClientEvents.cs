using System;


using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A class that defines client side events.
	/// </summary>
	public class TabClientEvents : ClientEventsBase
	{
		#region Consts

		/// <summary>
		/// The property ID of the MouseOver event. 
		/// </summary>
		private const int MouseOverID = 3;

		/// <summary>
		/// The property ID of the MouseOut event. 
		/// </summary>
		private const int MouseOutID = 4;

		/// <summary>
		/// The property ID of the MouseDown event. 
		/// </summary>
		private const int MouseDownID = 5;

		/// <summary>
		/// The property ID of the Scrolling event. 
		/// </summary>
		private const int ScrollingID = 6;

		/// <summary>
		/// The property ID of the Scrolled event. 
		/// </summary>
		private const int ScrolledID = 7;

		/// <summary>
		/// The property ID of the SelectedIndexChanging event. 
		/// </summary>
		private const int SelectedIndexChangingID = 8;

		/// <summary>
		/// The property ID of the SelectedIndexChanged event. 
		/// </summary>
		private const int SelectedIndexChangedID = 9;

		/// <summary>
		/// The property ID of the Loaded event. 
		/// </summary>
		private const int LoadedID = 10;

		/// <summary>
		/// The property ID of the TabClosing event. 
		/// </summary>
		private const int TabClosingID = 11;

		/// <summary>
		/// The property ID of the TabClosed event. 
		/// </summary>
		private const int TabClosedID = 12;

		/// <summary>
		/// The property ID of the AjaxSubmitting event. 
		/// </summary>
		private const int AjaxSubmittingID = 13;

		/// <summary>
		/// The property ID of the AjaxSubmitted event. 
		/// </summary>
		private const int AjaxSubmittedID = 14;

		/// <summary>
		/// The property ID of the AjaxLoaded event. 
		/// </summary>
		private const int AjaxLoadedID = 15;

		/// <summary>
		/// The property ID of the UrlSubmitting event. 
		/// </summary>
		private const int UrlSubmittingID = 16;

		/// <summary>
		/// The property ID of the UrlSubmitted event. 
		/// </summary>
		private const int UrlSubmittedID = 17;

		/// <summary>
		/// The property ID of the UrlLoadRequest event. 
		/// </summary>
		private const int UrlLoadRequestID = 18;

		/// <summary>
		/// The property ID of the UrlLoaded event. 
		/// </summary>
		private const int UrlLoadedID = 19;

		/// <summary>
		/// The property ID of the IndicatorShow event. 
		/// </summary>
		private const int IndicatorShowID = 20;

		/// <summary>
		/// The property ID of the IndicatorHide event. 
		/// </summary>
		private const int IndicatorHideID = 21;

		/// <summary>
		/// The property ID of the Focus event. 
		/// </summary>
		private const int FocusID = 22;

		/// <summary>
		/// The property ID of the Blur event. 
		/// </summary>
		private const int BlurID = 23;

		/// <summary>
		/// The property ID of the KeyDown event. 
		/// </summary>
		private const int KeyDownID = 24;

		/// <summary>
		/// The property ID of the ActiveTabChange event. 
		/// </summary>
		private const int ActiveTabChangeID = 25;

		/// <summary>
		/// The property ID of the TabMovingStart event. 
		/// </summary>
		private const int TabMovingStartID = 26;

		/// <summary>
		/// The property ID of the TabMoving event. 
		/// </summary>
		private const int TabMovingID = 27;

		/// <summary>
		/// The property ID of the TabMoved event. 
		/// </summary>
		private const int TabMovedID = 28;

		/// <summary>
		/// The property ID of the TabMovingEnd event. 
		/// </summary>
		private const int TabMovingEndID = 29;

		/// <summary>
		/// The property ID of the TabMovedEnd event. 
		/// </summary>
		private const int TabMovedEndID = 30;

		/// <summary>
		/// The property ID of the TabAdding event. 
		/// </summary>
		private const int TabAddingID = 31;

		/// <summary>
		/// The property ID of the TabAdded event. 
		/// </summary>
		private const int TabAddedID = 32;

		/// <summary>
		/// The property ID of the TabAddAnimationEnded event. 
		/// </summary>
		private const int TabAddAnimationEndedID = 33;

		/// <summary>
		/// The property ID of the StartEditing event. 
		/// </summary>
		private const int StartEditingID = 34;

		/// <summary>
		/// The property ID of the EndEditing event. 
		/// </summary>
		private const int EndEditingID = 35;

		/// <summary>
		/// Must equal both the count of local IDs (3 through 35, so 35 - 3 + 1 = 33) and the length
		/// of _namesLocal (33 entries). Adding an event means bumping this, adding an ID and
		/// appending a name together. If they fall out of step, NumberOfProperties stops matching
		/// the properties this class actually declares.
		/// </summary>
		private const int NumberOfPropertiesLocal = 33;

		/// <summary>
		/// The number of the properties.
		/// </summary>
		protected const int NumberOfProperties = ClientEventsBase.NumberOfProperties + NumberOfPropertiesLocal;
		#endregion //Consts

		#region Fields

		/// <summary>
		/// Stays null until AutoPostBackFlags is first read. After that it holds the owner's flags
		/// object, and that same reference is returned on every later read.
		/// </summary>
		private TabAutoPostBackFlags _autoPostBack = null;

		#endregion //Fields

		#region Constructor

		#region Protected

		/// <summary>
		/// Initializes a new instance of the <see cref="TabClientEvents"/> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="trackViewState">if set to <c>true</c> [track view state].</param>
		protected internal TabClientEvents(WebTab owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// Registers the 33 local event names. _namesLocal is a static field, so C# has already
			// initialised it before any instance constructor runs, and it is never null here. Its
			// order lines up with the IDs: ID minus 3 gives the array index. For example,
			// SelectedIndexChangedID 9 gives 9 - 3 = 6, and _namesLocal[6] is
			// "SelectedIndexChanged". Reordering or inserting names would pair IDs with the wrong
			// handler names.
			this.AddNames(_namesLocal);
		}

		#endregion //Protected

		#endregion //Constructor

		#region Properties

		#region Public Properties

		/// <summary>
		/// This event handler is called by the Web tab on a mouse over action.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_MouseOver")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		public String MouseOver
		{
			get
			{
				// MouseOver has the lowest local ID (3), so it maps to _namesLocal[0]. Each
				// property's getter and setter must use its own ID constant. Reusing another
				// event's ID would make two properties share one stored handler.
				return GetProperty(MouseOverID);
			}
			set
			{
				SetProperty(MouseOverID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab on a mouse out action.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_MouseOut")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		public String MouseOut
		{
			get
			{
				return GetProperty(MouseOutID);
			}
			set
			{
				SetProperty(MouseOutID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab on a mouse down action.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_MouseDown")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		public String MouseDown
		{
			get
			{
				return GetProperty(MouseDownID);
			}
			set
			{
				SetProperty(MouseDownID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab when the tab is scrolled by the user.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_Scrolling")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrollingEventArgs")]
		public String Scrolling
		{
			get
			{
				return GetProperty(ScrollingID);
			}
			set
			{
				SetProperty(ScrollingID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab when the tab is scrolled by the user.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_Scrolled")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrolledEventArgs")]
		public String Scrolled
		{
			get
			{
				// Scrolled reads and writes ScrolledID (7), which is separate from ScrollingID
				// (6). The two handlers are stored independently, even though their summaries read
				// the same.
				return GetProperty(ScrolledID);
			}
			set
			{
				SetProperty(ScrolledID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab before the selected index of the currently selected tab item is changed. 
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanging")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabSelectedIndexChangingEventArgs")]
		public String SelectedIndexChanging
		{
			get
			{
				return GetProperty(SelectedIndexChangingID);
			}
			set
			{
				SetProperty(SelectedIndexChangingID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab after the selected index of the currently selected tab item has been changed. 
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanged")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		public String SelectedIndexChanged
		{
			get
			{
				// SelectedIndexChangedID (9) is one of the four IDs that PostBackAction can turn
				// into a postback.
				return GetProperty(SelectedIndexChangedID);
			}
			set
			{
				SetProperty(SelectedIndexChangedID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab after this web control has been loaded.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_Loaded")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		public String Loaded
		{
			get
			{
				return GetProperty(LoadedID);
			}
			set
			{
				SetProperty(LoadedID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab before a tab item is closed.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_TabClosing")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public String TabClosing
		{
			get
			{
				return GetProperty(TabClosingID);
			}
			set
			{
				SetProperty(TabClosingID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab after a tab item is closed.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_TabClosed")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		public String TabClosed
		{
			get
			{
				// TabClosedID (12) is checked in PostBackAction against the owner's TabClosed
				// flag.
				return GetProperty(TabClosedID);
			}
			set
			{
				SetProperty(TabClosedID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab before the content of a tab item is loaded from the Url.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitting")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public String AjaxSubmitting
		{
			get
			{
				return GetProperty(AjaxSubmittingID);
			}
			set
			{
				SetProperty(AjaxSubmittingID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab after the content of a tab item is loaded from the Url.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitted")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		public String AjaxSubmitted
		{
			get
			{
				return GetProperty(AjaxSubmittedID);
			}
			set
			{
				SetProperty(AjaxSubmittedID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab when the content of a tab item is completely loaded.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_AjaxLoaded")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		public String AjaxLoaded
		{
			get
			{
				return GetProperty(AjaxLoadedID);
			}
			set
			{
				SetProperty(AjaxLoadedID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab before the content of a tab item is loaded from the Url by
		/// postBack parameters.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_UrlSubmitting")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public String UrlSubmitting
		{
			get
			{
				return GetProperty(UrlSubmittingID);
			}
			set
			{
				SetProperty(UrlSubmittingID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab after the content of a tab item is loaded from the Url by
		/// postBack parameters.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_UrlSubmitted")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		public String UrlSubmitted
		{
			get
			{
				return GetProperty(UrlSubmittedID);
			}
			set
			{
				SetProperty(UrlSubmittedID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab before the content of a tab item is requested to be loaded from the url.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_UrlLoadRequest")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		public String UrlLoadRequest
		{
			get
			{
				return GetProperty(UrlLoadRequestID);
			}
			set
			{
				SetProperty(UrlLoadRequestID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab after the content of a tab item is loaded from the Url.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_UrlLoaded")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		public String UrlLoaded
		{
			get
			{
				return GetProperty(UrlLoadedID);
			}
			set
			{
				SetProperty(UrlLoadedID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab before showing the progress indicator during request or animation.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_IndicatorShow")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public String IndicatorShow
		{
			get
			{
				return GetProperty(IndicatorShowID);
			}
			set
			{
				SetProperty(IndicatorShowID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab before hiding the progress indicator during request or animation.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_IndicatorHide")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public String IndicatorHide
		{
			get
			{
				return GetProperty(IndicatorHideID);
			}
			set
			{
				SetProperty(IndicatorHideID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab when the Web tab is focused.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_Focus")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		public String Focus
		{
			get
			{
				return GetProperty(FocusID);
			}
			set
			{
				SetProperty(FocusID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab when the Web tab is blurred.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_Blur")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		public String Blur
		{
			get
			{
				return GetProperty(BlurID);
			}
			set
			{
				SetProperty(BlurID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab on the key down action.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_KeyDown")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public String KeyDown
		{
			get
			{
				return GetProperty(KeyDownID);
			}
			set
			{
				SetProperty(KeyDownID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab when the user triggers an action to activate another tab (click for instance).
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_ActiveTabChange")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public String ActiveTabChange
		{
			get
			{
				return GetProperty(ActiveTabChangeID);
			}
			set
			{
				SetProperty(ActiveTabChangeID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab when the tab moving drag is started.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_TabMovingStart")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
		public String TabMovingStart
		{
			get
			{
				return GetProperty(TabMovingStartID);
			}
			set
			{
				SetProperty(TabMovingStartID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab when the tab item is being moved by the client.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_TabMoving")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
		public String TabMoving
		{
			get
			{
				return GetProperty(TabMovingID);
			}
			set
			{
				SetProperty(TabMovingID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab when the tab item has been moved by the client.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_TabMoved")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovedEventArgs")]
		public String TabMoved
		{
			get
			{
				return GetProperty(TabMovedID);
			}
			set
			{
				SetProperty(TabMovedID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab when the user ends the tab movement by releasing the mouse.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_TabMovingEnd")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
		public String TabMovingEnd
		{
			get
			{
				return GetProperty(TabMovingEndID);
			}
			set
			{
				SetProperty(TabMovingEndID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab after the tab is moved and the tab elements are redrawn.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_TabMovedEnd")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		public String TabMovedEnd
		{
			get
			{
				// TabMovedEndID (30) is the move event that PostBackAction ties to the owner's
				// TabMoved flag.
				return GetProperty(TabMovedEndID);
			}
			set
			{
				SetProperty(TabMovedEndID, value);
			}
		}

		/// <summary>
		/// The event handler is called by the Web tab before a new tab item is added.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_TabAdding")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public String TabAdding
		{
			get
			{
				return GetProperty(TabAddingID);
			}
			set
			{
				SetProperty(TabAddingID, value);
			}
		}

		/// <summary>
		/// This event handler is called by the Web tab after a tab item is added.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_TabAdded")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		public String TabAdded
		{
			get
			{
				// TabAddedID (32) is checked in PostBackAction against the owner's TabAdded flag.
				// TabAddAnimationEnded (33) fires after it but never posts back.
				return GetProperty(TabAddedID);
			}
			set
			{
				SetProperty(TabAddedID, value);
			}
		}		

		/// <summary>
		/// The event handler is called by the Web tab after adding tab item animation has completed.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_TabAddAnimationEnded")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		public String TabAddAnimationEnded
		{
			get
			{
				return GetProperty(TabAddAnimationEndedID);
			}
			set
			{
				SetProperty(TabAddAnimationEndedID, value);
			}
		}

		/// <summary>
		/// The event handler is called by the Web tab before editing tab header title is activated.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_StartEditing")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public String StartEditing
		{
			get
			{
				return GetProperty(StartEditingID);
			}
			set
			{
				SetProperty(StartEditingID, value);
			}
		}

		/// <summary>
		/// The event handler is called by the Web tab after editing tab header title is completed.
		/// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_EndEditing")]
		[SwitchToDesignView(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyConstants.WEB_DESIGN, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEndEditingEventArgs")]
		public String EndEditing
		{
			get
			{
				// EndEditingID (35) is the highest local ID. It is why the count is 33, and why
				// "EndEditing" must stay the last entry of _namesLocal.
				return GetProperty(EndEditingID);
			}
			set
			{
				SetProperty(EndEditingID, value);
			}
		}

		#endregion //Public Properties

		/// <summary>
		/// Lazily reads the owner's postback settings, so nothing is touched on the owner while
		/// this object is being constructed. The cast relies on Owner being the WebTab passed to
		/// the constructor. Any other owner type would throw InvalidCastException the first time
		/// postback is decided.
		/// </summary>
		private TabAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// Only the first call reaches the owner. Later calls reuse the stored reference,
				// even if the owner's property would now return a different object.
				if (_autoPostBack == null)
				{
					_autoPostBack = (((WebTab)this.Owner).AutoPostBackFlags);
				}
				return _autoPostBack;
			}
		}

		#endregion //Properties
        
		#region Methods

		#region Protected

		/// <summary>
		/// Postbacks the action.
		/// </summary>
		/// <param name="indexOfClientEventName">Name of the index of client event.</param>
		/// <returns></returns>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// indexOfClientEventName is compared against this class's own property IDs (3 to 35),
			// not against positions in _namesLocal. Any ID not listed below, including the base
			// class's IDs, falls through to Off.
			int i = indexOfClientEventName;
			switch (i)
			{
				// Only the "after" events can post back. The matching "before" events
				// (SelectedIndexChanging, TabAdding, TabClosing, TabMovingStart, TabMoving) are
				// not listed here, so they always yield Off.
				case (SelectedIndexChangedID):
					{
						return this.AutoPostBackFlags.SelectedIndexChanged;
					}
				case (TabAddedID):
					{
						return this.AutoPostBackFlags.TabAdded;
					}
				// The flag for the TabMovedEnd event is the owner's TabMoved setting, not a
				// TabMovedEnd one. The TabMoved event itself (ID 28) is not listed, so it always
				// yields Off. Because of this, a move causes at most one postback, after the tab
				// elements are redrawn, rather than one at TabMoved as well.
				case (TabMovedEndID):
					{
						return this.AutoPostBackFlags.TabMoved;
					}
				case (TabClosedID):
					{
						return this.AutoPostBackFlags.TabClosed;
					}
				// Every other event (mouse, scrolling, loading, Ajax, Url, indicator, focus,
				// keyboard, adding animation and title editing) never posts back from here,
				// whatever the owner's flags say.
				default:
					{
						return AutoPostBackFlag.Off;
					}
			}

		}

		#endregion //Protected

		#endregion //Methods
		
		#region Private static

		/// <summary>
		/// The order here is significant. Entry n belongs to the event whose ID is n + 3, and the
		/// array must keep exactly NumberOfPropertiesLocal (33) entries. New events go at the end,
		/// with the next ID (36) and a larger count.
		/// </summary>
		private static string[] _namesLocal = new string[]{"MouseOver",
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
			"EndEditing"};
		#endregion //Private static
	}
}
