/*
 * Holds the client-side script handler names for a WebTab's events as one string property per
 * event. Each event has a numeric ID from 3 to 35, which is read and written through the inherited
 * GetProperty and SetProperty. The constructor passes the base class a names array in the same
 * order as those IDs, so the name at zero-based position ID minus 3 belongs to that ID.
 * PostBackAction links four of the IDs to the owning WebTab's autopostback flags and returns Off
 * for every other value. It reads those flags from the owner once and caches them.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Web.UI;


using Infragistics.Web.UI.Framework;
namespace Infragistics.Web.UI.LayoutControls
{
    #region ClientEvents

    /// <summary>
    /// Custom client events used by <see cref="Infragistics.Web.UI.LayoutControls.WebTab"/>.
    /// </summary>
    public class TabClientEvents : ClientEventsBase
    {
        #region Private Vars

        /// <summary>
        /// Event IDs run without gaps from 3 (MouseOver) to 35 (EndEditing), and the values 0 to 2
        /// are not assigned here. Each ID is the key passed to GetProperty and SetProperty. ID
        /// minus 3 gives the event's zero-based position in _namesLocal, so MouseOver at 3 is
        /// position 0 and MouseOut at 4 is position 1.
        /// </summary>
        private const int MouseOverID = 3;
        private const int MouseOutID = 4;
        private const int MouseDownID = 5;
        /// <summary>
        /// Scrolling (6) and Scrolled (7) sit at positions 3 and 4 of the names list, which keeps
        /// the same before-and-after order as the IDs.
        /// </summary>
        private const int ScrollingID = 6;
        private const int ScrolledID = 7;
        /// <summary>
        /// SelectedIndexChanging at 8 is not among the IDs PostBackAction handles, so it always
        /// maps to Off.
        /// </summary>
        private const int SelectedIndexChangingID = 8;
        /// <summary>
        /// SelectedIndexChanged at 9 is one of the four IDs that PostBackAction binds to an owner
        /// flag, in this case the SelectedIndexChanged flag.
        /// </summary>
        private const int SelectedIndexChangedID = 9;
        /// <summary>
        /// Loaded at 10 is position 7 in the names list. Its accessors use this constant without
        /// the class qualifier, which refers to the same value.
        /// </summary>
        private const int LoadedID = 10;                    
        private const int TabClosingID = 11;
        /// <summary>
        /// TabClosed at 12 is bound by PostBackAction to the owner's TabClosed flag, while
        /// TabClosing at 11 falls to the default and returns Off.
        /// </summary>
        private const int TabClosedID = 12;
        private const int AjaxSubmittingID = 13;
        private const int AjaxSubmittedID = 14;
        /// <summary>
        /// The three Ajax IDs, 13 to 15, sit at positions 10 to 12 of the names list, and none of
        /// them is handled by PostBackAction.
        /// </summary>
        private const int AjaxLoadedID = 15;
        private const int UrlSubmittingID = 16;
        private const int UrlSubmittedID = 17;
        private const int UrlLoadRequestID = 18;
        /// <summary>
        /// The four Url IDs, 16 to 19, sit at positions 13 to 16 of the names list, and
        /// PostBackAction returns Off for all of them.
        /// </summary>
        private const int UrlLoadedID = 19;
        private const int IndicatorShowID = 20;
        private const int IndicatorHideID = 21;
        private const int FocusID = 22;
        private const int BlurID = 23;
        private const int KeyDownID = 24;
        private const int ActiveTabChangeID = 25;
        private const int TabMovingStartID = 26;
        /// <summary>
        /// The five move-related IDs, 26 to 30, keep the drag sequence in order: start, moving,
        /// moved, moving end, moved end.
        /// </summary>
        private const int TabMovingID = 27;
        private const int TabMovedID = 28;
        private const int TabMovingEndID = 29;
        /// <summary>
        /// TabMovedEndID (30), not TabMovedID (28), is the ID that PostBackAction maps to the
        /// owner's TabMoved flag.
        /// </summary>
        private const int TabMovedEndID = 30;
        private const int TabAddingID = 31;
        /// <summary>
        /// TabAdded at 32 is the fourth ID bound by PostBackAction, to the owner's TabAdded flag.
        /// TabAdding (31) and TabAddAnimationEnded (33) on either side of it return Off.
        /// </summary>
        private const int TabAddedID = 32;        
        private const int TabAddAnimationEndedID = 33;
        private const int StartEditingID = 34;
        /// <summary>
        /// EndEditingID is the highest ID, and both property counts below are computed from it. A
        /// new event placed after it would take 36, become the new upper bound in that arithmetic,
        /// and need its name at the end of _namesLocal to keep the positions matched.
        /// </summary>
        private const int EndEditingID = 35;

        /// <summary>
        /// Counts the ID range inclusively: 35 - 3 + 1 = 33, which equals the number of entries in
        /// _namesLocal. Adding the three unassigned values 0 to 2 gives NumberOfProperties = 36,
        /// one more than the highest ID of 35.
        /// </summary>
        private const int NumberOfPropertiesLocal = EndEditingID - MouseOverID + 1;

        /// <summary>
        /// This value is used to resolve appropriate property storage.
        /// </summary>
        protected const int NumberOfProperties = NumberOfPropertiesLocal + 3;

        #endregion //Private Vars

        #region Constructors

        /// <summary>
        /// Initializes a new instance of TabClientEvents
        /// </summary>
        /// <param name="owner">The Tab to which this object belongs.</param>
        /// <param name="trackViewState">Determines whether to track changes of the object in the viewstate.</param>
        protected internal TabClientEvents(WebTab owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Runs after the base constructor has received the owner and the view-state flag. The
            // static _namesLocal array is already filled by then, because static field
            // initializers run before the first instance is created. The array reference is passed
            // as it is, so its element order is what ties each name to its ID.
            AddNames(_namesLocal);
        }

        #endregion //Constructors

        #region Properties

        #region Public Properties


        #region MouseOver
        /// <summary>
        /// Client side event that is fired when the mouse pointer moves over a tab.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_MouseOver")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs" })]
        public string MouseOver
        {
            // The getter and setter are only a thin pass-through. All storage and view-state
            // handling belongs to the inherited GetProperty and SetProperty, keyed by ID 3.
            get
            {
                // Returns whatever is stored under ID 3. DefaultValue marks the empty string as
                // the designer default, so a non-empty handler differs from it.
                return GetProperty(TabClientEvents.MouseOverID);
            }
            set
            {
                // Stores the value under ID 3. NotifyParentProperty makes the designer report the
                // change to the parent property that exposes this object.
                SetProperty(TabClientEvents.MouseOverID, value);
            }
        }
        #endregion //MouseOver

        #region MouseOut
        /// <summary>
        /// Client side event that is fired when the mouse pointer moves off of a tab.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_MouseOut")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs" })]
        public string MouseOut
        {
            get
            {
                // Reads the entry under ID 4, position 1 in the names list. Like MouseOver and
                // MouseDown, it declares TabMouseEventArgs as the handler's event-argument type.
                return GetProperty(TabClientEvents.MouseOutID);
            }
            set
            {
                // Writes under ID 4, and PostBackAction maps this ID to Off.
                SetProperty(TabClientEvents.MouseOutID, value);
            }
        }
        #endregion //MouseOut

        #region MouseDown
        /// <summary>
        /// Client side event that is fired when a mouse button is pressed down over a tab
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_MouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs" })]
        public string MouseDown
        {
            get
            {
                // Reads ID 5, the last of the three mouse events that share TabMouseEventArgs.
                return GetProperty(TabClientEvents.MouseDownID);
            }
            set
            {
                // Writes under ID 5. Changing the constant would move the value to another event's
                // slot, so each ID must stay unique.
                SetProperty(TabClientEvents.MouseDownID, value);
            }
        }
        #endregion //MouseDown

        #region Scrolling        
        /// <summary>
        /// Called before the tabs have finished scrolling. Can be canceled to prevent the tabs from being scrolled as 
        /// well as firing the scrolled event.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_Scrolling")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabScrollingEventArgs" })]
        public string Scrolling
        {
            get
            {
               // Reads ID 6. Its declared argument type, TabScrollingEventArgs, differs from the
               // TabScrolledEventArgs declared for the Scrolled event that follows.
               return GetProperty(TabClientEvents.ScrollingID);
            }
            set
            {
                // Writes under ID 6. A value of 6 passed to PostBackAction reaches the default
                // branch and returns Off.
                SetProperty(TabClientEvents.ScrollingID, value);
            }
        }
        #endregion Scrolling

        #region Scrolled
        /// <summary>
        /// Called after the tabs have finished scrolling.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_Scrolled")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabScrolledEventArgs" })]
        public string Scrolled
        {
            get
            {
                // Reads ID 7, position 4 in the names list.
                return GetProperty(TabClientEvents.ScrolledID);
            }
            set
            {
                // Writes under ID 7, which has no postback binding.
                SetProperty(TabClientEvents.ScrolledID, value);
            }
        }
        #endregion Scrolled

        #region SelectedIndexChanging
        /// <summary>
        /// Called before the selected index change and can be canceled.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanging")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabSelectedIndexChangingEventArgs" })]
        [SwitchToDesignView(true)]
        public string SelectedIndexChanging
        {
            get
            {
                // Reads ID 8. Its declared argument type is TabSelectedIndexChangingEventArgs,
                // which is separate from the postback-style arguments of the Changed event.
                return GetProperty(TabClientEvents.SelectedIndexChangingID);
            }
            set
            {
                // Writes under ID 8. A handler stored here has no autopostback link, because
                // PostBackAction returns Off for 8.
                SetProperty(TabClientEvents.SelectedIndexChangingID, value);
            }
        }
        #endregion //SelectedIndexChanging

        #region SelectedIndexChanged
        /// <summary>
        /// Called after the selected index change
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" })]
        [SwitchToDesignView(true)]
        public string SelectedIndexChanged
        {
            get
            {
                // Reads ID 9. The this qualifier is equivalent to the unqualified calls used
                // elsewhere.
                return this.GetProperty(TabClientEvents.SelectedIndexChangedID);
            }
            set
            {
                // Writes under ID 9, the ID that PostBackAction binds to the owner's
                // SelectedIndexChanged flag. The declared TabItemPostBackEventArgs type matches
                // that binding.
                this.SetProperty(TabClientEvents.SelectedIndexChangedID, value);
            }
        }
        #endregion //SelectedIndexChanged  

        #region Loaded

        /// <summary>
        /// Called after the initial render.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_Loaded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        public string Loaded
        {
            get
            {
                // Reads ID 10 through the unqualified constant, which is the same value as
                // TabClientEvents.LoadedID.
                return GetProperty(LoadedID);
            }
            set
            {
                // Writes under ID 10. Like Focus and Blur, this event declares the plain
                // Infragistics.Web.UI.EventArgs type.
                SetProperty(LoadedID, value);
            }
        }
        #endregion Loaded

        #region TabClosing

        /// <summary>
        /// Client side event that is fired before a tab is closed, can be cancelled
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabClosing")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" })]
        [SwitchToDesignView(true)]
        public string TabClosing
        {
            get
            {
                // Reads ID 11, position 8 in the names list. Its argument type is
                // TabItemCancelEventArgs, which is shared with the other events whose summaries
                // say they can be cancelled.
                return GetProperty(TabClientEvents.TabClosingID);
            }
            set
            {                
                // Writes under ID 11, which PostBackAction maps to Off.
                SetProperty(TabClientEvents.TabClosingID, value);
            }
        }
        #endregion TabClosing

        #region TabClosed

        /// <summary>
        /// Client side event that is fired when a tab has been closed.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabClosed")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" })]
        [SwitchToDesignView(true)]
        public string TabClosed
        {
            get
            {
                // Reads ID 12, position 9 in the names list.
                return GetProperty(TabClientEvents.TabClosedID);
            }
            set
            {
                // Writes under ID 12. PostBackAction returns the owner's TabClosed flag for this
                // ID.
                SetProperty(TabClientEvents.TabClosedID, value);
            }
        }
        #endregion TabClosed

        #region AjaxSubmitting
        /// <summary>
        /// Client side event that is fired before the ajax submit to the server takes place, can be cancelled
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitting")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" })]
        [SwitchToDesignView(true)]
        public string AjaxSubmitting
        {
            get
            {
                // Reads ID 13, the first of the three Ajax events, at position 10 in the names
                // list.
                return GetProperty(TabClientEvents.AjaxSubmittingID);
            }
            set
            {
                // Writes under ID 13 with no postback binding.
                SetProperty(TabClientEvents.AjaxSubmittingID, value);
            }
        }
        #endregion AjaxSubmitting

        #region AjaxSubmitted

        /// <summary>
        /// Client side event that is fired after the ajax submit to the server takes place
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitted")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" })]
        [SwitchToDesignView(true)]
        public string AjaxSubmitted
        {
            get
            {
                // Reads ID 14. Its declared argument type is TabItemEventArgs, the same as
                // AjaxLoaded.
                return GetProperty(TabClientEvents.AjaxSubmittedID);
            }
            set
            {
                SetProperty(TabClientEvents.AjaxSubmittedID, value);
            }
        }
        #endregion AjaxSubmitted

        #region AjaxLoaded
        /// <summary>
        /// Client side event fires after the ajax data sent is received.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_AjaxLoaded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" })]
        [SwitchToDesignView(true)]
        public string AjaxLoaded
        {
            get
            {
                // Reads ID 15, the last Ajax ID, at position 12 in the names list.
                return GetProperty(TabClientEvents.AjaxLoadedID);
            }
            set
            {
                SetProperty(TabClientEvents.AjaxLoadedID, value);
            }
        }
        #endregion AjaxLoaded

        #region UrlSubmitting

        /// <summary>
        /// Client side event fires before a url is submitted, can be cancelled.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_UrlSubmitting")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" })]
        [SwitchToDesignView(true)]
        public string UrlSubmitting
        {
            get
            {
                // Reads ID 16, at position 13, the first of the four Url events.
                return GetProperty(TabClientEvents.UrlSubmittingID);
            }
            set
            {
                SetProperty(TabClientEvents.UrlSubmittingID, value);
            }
        }
        #endregion UrlSubmitting

        #region UrlSubmitted

        /// <summary>
        /// Client side event fires when a url is successfully submitted
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_UrlSubmitted")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" })]
        [SwitchToDesignView(true)]
        public string UrlSubmitted
        {
            get
            {
                // Reads ID 17, at position 14 in the names list.
                return GetProperty(TabClientEvents.UrlSubmittedID);
            }
            set
            {
                SetProperty(TabClientEvents.UrlSubmittedID, value);
            }
        }
        #endregion UrlSubmitted

        #region UrlLoadRequest

        /// <summary>
        /// Client side event fires before the content of a url is loaded.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_UrlLoadRequest")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" })]
        [SwitchToDesignView(true)]
        public string UrlLoadRequest
        {
            get
            {
                // Reads ID 18, at position 15 in the names list.
                return GetProperty(TabClientEvents.UrlLoadRequestID);
            }
            set
            {
                SetProperty(TabClientEvents.UrlLoadRequestID, value);
            }
        }
        #endregion UrlLoadRequest

        #region UrlLoaded

        /// <summary>
        /// Client side event fires when a url has been successfully loaded.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_UrlLoaded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" })]
        [SwitchToDesignView(true)]
        public string UrlLoaded
        {
            get
            {
                // Reads ID 19, the last Url ID, at position 16.
                return GetProperty(TabClientEvents.UrlLoadedID);
            }
            set
            {
                SetProperty(TabClientEvents.UrlLoadedID, value);
            }
        }
        #endregion UrlLoaded

        #region IndicatorShow
        /// <summary>
        /// Client side event fires before a progress indicator is shown - can be cancelled
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [LocalizedDescription("LD_TabClientEvents_P_IndicatorShow")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" })]
        [SwitchToDesignView(true)]
        public string IndicatorShow
        {
            get
            {
                // Reads ID 20, at position 17. It declares TabItemCancelEventArgs, as does
                // IndicatorHide.
                return GetProperty(TabClientEvents.IndicatorShowID);
            }
            set
            {
                SetProperty(TabClientEvents.IndicatorShowID, value);
            }
        }
        #endregion IndicatorShow

        #region IndicatorHide

        /// <summary>
        /// Client side event fires before a progress indicator is hidden - can be cancelled.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_IndicatorHide")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" })]        
        [SwitchToDesignView(true)]
        public string IndicatorHide
        {
            get
            {
                // Reads ID 21, at position 18 in the names list.
                return GetProperty(TabClientEvents.IndicatorHideID);
            }
            set
            {
                SetProperty(TabClientEvents.IndicatorHideID, value);
            }
        }
        #endregion IndicatorHide

        #region Focus

        /// <summary>
        /// Client side event fires when the control receives focus.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_Focus")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]        
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.EventArgs" })]        
        [SwitchToDesignView(true)]
        public string Focus
        {
            get
            {
                // Reads ID 22, at position 19. The argument type declared here is the plain
                // EventArgs rather than a tab-item type.
                return GetProperty(TabClientEvents.FocusID);
            }
            set
            {
                SetProperty(TabClientEvents.FocusID, value);
            }
        }
        #endregion Focus

        #region Blur

        /// <summary>
        /// Client side event fires when the control loses focus.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_Blur")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.EventArgs" })]        
        [SwitchToDesignView(true)]
        public string Blur
        {
            get
            {
                // Reads ID 23, at position 20 in the names list.
                return GetProperty(TabClientEvents.BlurID);
            }
            set
            {
                SetProperty(TabClientEvents.BlurID, value);
            }
        }

        #endregion Blur

        #region KeyDown

        /// <summary>
        /// Client side event fires before a key is pressed and can be cancelled, useful for preventing certain keys from being used to switch tabs.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_KeyDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" })]
        [SwitchToDesignView(true)]
        public string KeyDown
        {
            get
            {
                // Reads ID 24, at position 21. It declares TabItemCancelEventArgs.
                return GetProperty(TabClientEvents.KeyDownID);
            }
            set
            {
                SetProperty(TabClientEvents.KeyDownID, value);
            }
        }

        #endregion KeyDown

        #region ActiveTabChange
        /// <summary>
        /// Client side event that is fired before the active tab is changed.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_ActiveTabChange")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" })]        
        [SwitchToDesignView(true)]
        public string ActiveTabChange
        {
            get
            {
                // Reads ID 25, at position 22 in the names list.
                return GetProperty(TabClientEvents.ActiveTabChangeID);
            }
            set
            {
                // Writes under ID 25, which PostBackAction maps to Off.
                SetProperty(TabClientEvents.ActiveTabChangeID, value);
            }
        }
        #endregion ActiveTabChange

        #region TabMovingStart

        /// <summary>
        /// Client side event fired when the user begins moving a tab.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabMovingStart")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs" })]        
        [SwitchToDesignView(true)]
        public string TabMovingStart
        {
            get
            {
                // Reads ID 26. TabMovingStart, TabMoving and TabMovingEnd all declare
                // TabMovingEventArgs.
                return GetProperty(TabClientEvents.TabMovingStartID);
            }
            set
            {
                SetProperty(TabClientEvents.TabMovingStartID, value);
            }
        }
        #endregion TabMovingStart

        #region TabMoving

        /// <summary>
        /// Client side event fired as the mouse is moves over the tab header while a tab is moving.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabMoving")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs" })]        
        [SwitchToDesignView(true)]
        public string TabMoving
        {
            get
            {
                // Reads ID 27, at position 24 in the names list.
                return GetProperty(TabClientEvents.TabMovingID);
            }
            set
            {
                SetProperty(TabClientEvents.TabMovingID, value);
            }
        }
        #endregion TabMoving

        #region TabMoved
        /// <summary>
        /// Client side event that is fired after a tab has moved.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabMoved")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabMovedEventArgs" })]        
        [SwitchToDesignView(true)]
        public string TabMoved
        {
            get
            {
                // Reads ID 28. Its declared argument type, TabMovedEventArgs, is unique to this
                // event.
                return GetProperty(TabClientEvents.TabMovedID);
            }
            set
            {
                // Writes under ID 28. This ID is not the one bound to the TabMoved postback flag,
                // so it returns Off there.
                SetProperty(TabClientEvents.TabMovedID, value);
            }
        }
        #endregion TabMoved

        #region TabMovingEnd

        /// <summary>
        /// Client event fired when the tab is released while a tab is moving.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabMovingEnd")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs" })]        
        [SwitchToDesignView(true)]
        public string TabMovingEnd
        {
            get
            {
                // Reads ID 29, at position 26 in the names list.
                return GetProperty(TabClientEvents.TabMovingEndID);
            }
            set
            {
                SetProperty(TabClientEvents.TabMovingEndID, value);
            }
        }
        #endregion TabMovingEnd

        #region TabMovedEnd
        /// <summary>
        /// Client side event that is fired after a tab has finished moving including any animation.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabMovedEnd")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" })]        
        [SwitchToDesignView(true)]
        public string TabMovedEnd
        {
            get
            {
                // Reads ID 30, at position 27. This is the move event that PostBackAction maps to
                // the owner's TabMoved flag.
                return GetProperty(TabClientEvents.TabMovedEndID);
            }
            set
            {
                // Writes under ID 30. The declared TabItemPostBackEventArgs type matches the other
                // three postback-bound events.
                SetProperty(TabClientEvents.TabMovedEndID, value);
            }
        }
        #endregion TabMovedEnd

        #region TabAdding
        /// <summary>
        /// Client side event that is fired when a new tab is being added before any animation occurs.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabAdding")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" })]        
        [SwitchToDesignView(true)]
        public string TabAdding
        {
            get
            {
                // Reads ID 31, at position 28 in the names list.
                return GetProperty(TabClientEvents.TabAddingID);
            }
            set
            {
                SetProperty(TabClientEvents.TabAddingID, value);
            }
        }
        #endregion TabAdding

        #region TabAdded
        /// <summary>
        /// Client side event that is fired when a new tab has been added.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabAdded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" })]        
        [SwitchToDesignView(true)]
        public string TabAdded
        {
            get
            {
                // Reads ID 32, at position 29. PostBackAction returns the owner's TabAdded flag
                // for this ID.
                return GetProperty(TabClientEvents.TabAddedID);
            }
            set
            {
                SetProperty(TabClientEvents.TabAddedID, value);
            }
        }
        #endregion TabAdded

        #region TabAddAnimationEnded

        /// <summary>
        /// Client side event that is fired when the animation of a new tab being added has finished.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabAddAnimationEnded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" })]        
        [SwitchToDesignView(true)]
        public string TabAddAnimationEnded
        {
            get
            {
                // Reads ID 33, at position 30. It has no postback binding.
                return GetProperty(TabClientEvents.TabAddAnimationEndedID);
            }
            set
            {
                SetProperty(TabClientEvents.TabAddAnimationEndedID, value);
            }
        }
        #endregion TabAddAnimationEnded

        #region StartEditing

        /// <summary>
        /// Client side event fires before the tab enter the editing mode.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_StartEditing")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" })]        
        [SwitchToDesignView(true)]
        public string StartEditing
        {
            get
            {
                // Reads ID 34, at position 31 in the names list.
                return GetProperty(TabClientEvents.StartEditingID);
            }
            set
            {
                SetProperty(TabClientEvents.StartEditingID, value);
            }
        }
        #endregion StartEditing

        #region EndEditing

        /// <summary>
        /// Client side event fires at the end of the editing mode.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_EndEditing")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor," + AssemblyRef.TypeEditors, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute(new string[] { "sender", "Infragistics.Web.UI.WebTab",
            "eventArgs", "Infragistics.Web.UI.TabItemEndEditingEventArgs" })]        
        [SwitchToDesignView(true)]
        public string EndEditing
        {
            get
            {
                // Reads ID 35, the highest ID, at position 32, the final element of _namesLocal.
                return GetProperty(TabClientEvents.EndEditingID);
            }
            set
            {
                // Writes under ID 35. Its declared TabItemEndEditingEventArgs type is not shared
                // with any other event here.
                SetProperty(TabClientEvents.EndEditingID, value);
            }
        }
        #endregion EndEditing

        #endregion Public Properties

        #endregion //Properties

        #region Methods
        #region Private

        /// <summary>
        /// Caches the owner's autopostback flags. It stays null until AutoPostBackFlags is first
        /// read.
        /// </summary>
        private TabAutoPostBackFlags _autoPostBack;

        /// <summary>
        /// Gives PostBackAction access to the owner's flags without reading the owner each time.
        /// </summary>
        private TabAutoPostBackFlags AutoPostBackFlags 
        {
            get
            {
                // The null check makes the lookup lazy. The first read casts Owner to WebTab, the
                // owner type the constructor requires, and keeps the result. The cache is never
                // refreshed here, so it holds whatever the owner returned on that first read.
                if (_autoPostBack == null)
                    _autoPostBack = ((WebTab)this.Owner).AutoPostBackFlags;
                return _autoPostBack;
            }
        }
        #endregion //Private

        #region Base class overrides

        #region PostBackAction

        /// <summary>
        /// Provides client event -> autopostback property binding.
        /// </summary>
        /// <param name="indexOfClientEventName">Property and client event name's shared index.</param>
        /// <returns>Correct autopostback flag</returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Compares the argument with the ID constants, not with positions in _namesLocal. For
            // example, 9 returns the SelectedIndexChanged flag, while 6 (Scrolling's ID) returns
            // Off.
            switch (indexOfClientEventName)
            {
                case SelectedIndexChangedID:
                    // Goes through the cached property, so the first postback query triggers the
                    // owner lookup.
                    return AutoPostBackFlags.SelectedIndexChanged;
                case TabAddedID:
                    // ID 32 returns the owner's TabAdded flag.
                    return AutoPostBackFlags.TabAdded;
                case TabMovedEndID:
                    // The event fired after a move has fully finished, ID 30, is bound to the
                    // TabMoved flag. TabMovedID (28) and the moving IDs 26, 27 and 29 reach the
                    // default branch.
                    return AutoPostBackFlags.TabMoved;
                case TabClosedID:
                    // ID 12 returns the owner's TabClosed flag.
                    return AutoPostBackFlags.TabClosed;
                default:
                    // Every other value returns Off. This includes each paired before-event such
                    // as SelectedIndexChanging (8) and TabClosing (11), and any number outside 3
                    // to 35.
                    return AutoPostBackFlag.Off;
            }
        }
        #endregion PostBackAction

        #endregion //Base class overrides

        #endregion //Methods

        #region Static
        /// <summary>
        /// Local property and ClientEvent names list.
        /// </summary>
        static private string[] _namesLocal = new string[] { 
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
                "EndEditing"};
        #endregion Static
    }
    #endregion //ClientEvents
}
