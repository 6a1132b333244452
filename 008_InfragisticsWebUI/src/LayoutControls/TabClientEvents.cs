/*
 * Holds the client-side event settings of a WebTab as 33 string properties, each read and written
 * through the base class's GetProperty and SetProperty under an integer ID from 3 to 35. The
 * constructor registers a static list of event names that follows the same order as those IDs, so
 * the ID constants, the properties, the name list and the count constant have to change together.
 * Attributes on every property tell the designer the client handler's sender and argument types
 * and which editor to use. PostBackAction, an override of the base, maps four events to members of
 * the owner's auto-postback flags, which are fetched once and cached, and reports Off for every
 * other event.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Diagnostics;
using System.Web.Security;
using System.Windows.Forms;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.ListControls;
using Infragistics.Web.UI.Framework.AJAX;
using Infragistics.Web.UI.Framework.Net;
using Infragistics.Web.UI.Framework.Geometry;
using Infragistics.Web.UI.Framework.Media;

namespace Infragistics.Web.UI.LayoutControls
{
    #region TabClientEvents

    /// <summary>
    /// Each client event here exists in three places that must agree: an ID constant, a string
    /// property keyed by that ID, and an entry in _namesLocal; an event that should post back also
    /// needs a case in PostBackAction.
    /// </summary>
    public class TabClientEvents : ClientEventsBase
    {
        /// <summary>
        /// IDs run without gaps from 3 (MouseOver) to 35 (EndEditing), in the same order as the
        /// names in _namesLocal. Getters and setters use them as storage keys and PostBackAction
        /// compares against them, so renumbering one ID changes both which stored value its
        /// property reaches and which postback case it falls into.
        /// </summary>
        private const int MouseOverID = 3;
        private const int MouseOutID = 4;
        private const int MouseDownID = 5;
        private const int ScrollingID = 6;
        private const int ScrolledID = 7;
        /// <summary>
        /// ID 8 has no postback case, while its counterpart SelectedIndexChangedID (9) is one of
        /// the four IDs PostBackAction maps to a flag.
        /// </summary>
        private const int SelectedIndexChangingID = 8;
        private const int SelectedIndexChangedID = 9;
        private const int LoadedID = 10;
        /// <summary>
        /// TabClosingID (11) returns Off from PostBackAction; only TabClosedID (12) is mapped.
        /// </summary>
        private const int TabClosingID = 11;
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
        /// <summary>
        /// The five move IDs run 26 to 30; of these only TabMovedEndID (30) has a postback case,
        /// and it maps to the flag named TabMoved, not to TabMovedID (28).
        /// </summary>
        private const int TabMovingStartID = 26;
        private const int TabMovingID = 27;
        private const int TabMovedID = 28;
        private const int TabMovingEndID = 29;
        private const int TabMovedEndID = 30;
        /// <summary>
        /// TabAddedID (32) is mapped in PostBackAction; TabAddingID (31) and TabAddAnimationEndedID
        /// (33) are not.
        /// </summary>
        private const int TabAddingID = 31;
        private const int TabAddedID = 32;
        private const int TabAddAnimationEndedID = 33;
        private const int StartEditingID = 34;
        /// <summary>
        /// EndEditingID is the highest ID; NumberOfProperties below is one past it.
        /// </summary>
        private const int EndEditingID = 35;

        /// <summary>
        /// 33 equals both the count of IDs from 3 to 35 (35 − 3 + 1) and the number of entries in
        /// _namesLocal; all three must move together when an event is added or removed.
        /// </summary>
        private const int NumberOfPropertiesLocal = 33;
        /// <summary>
        /// 36 is EndEditingID plus one. Being protected, it is the only one of these counts visible
        /// to derived types.
        /// </summary>
        protected const int NumberOfProperties = 36;

        /// <summary>
        /// Cached reference to the owner's auto-postback flags; it stays null until the
        /// AutoPostBackFlags property first reads it, and that null test is what triggers the
        /// fetch.
        /// </summary>
        private TabAutoPostBackFlags _autoPostBack;

        #region Constructor
        /// <summary>
        /// Passes the owning WebTab and the view-state flag to the base, then registers the 33
        /// local names. _namesLocal is static and filled by its field initializer before any
        /// instance is built, so the array is complete by the time AddNames runs.
        /// </summary>
        protected internal TabClientEvents(WebTab owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            AddNames(_namesLocal);
        }
        #endregion Constructor

        // remember to update NumberOfPropertiesLocal if you add more events
        #region Properties (Public)
        [LocalizedDescription("LD_TabClientEvents_P_MouseOver")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabMouseEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string MouseOver
        {
            // Reads the value stored under ID 3. DefaultValue("") lets the designer treat an empty
            // string as the unset value, so it is neither serialized nor shown as changed.
            get
            {
                return GetProperty(MouseOverID);
            }
            // Writes under the same ID the getter reads; getter and setter must keep naming
            // MouseOverID, or a value written would never be read back. Storage itself lives in
            // the base.
            set
            {
                SetProperty(MouseOverID, value);
            }
        }

        /// <summary>
        /// Same get/set pattern under ID 4. The handler is declared to receive a WebTab sender and
        /// a TabMouseEventArgs, the argument type shared by all three mouse events.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_MouseOut")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabMouseEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string MouseOut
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
        /// Last of the three mouse events, ID 5; none of them has a postback case, so
        /// PostBackAction returns Off for each.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_MouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabMouseEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string MouseDown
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
        /// Carries the same attributes as its siblings in a different order, with the editor's base
        /// type written as UITypeEditor through the System.Drawing.Design using; attribute order
        /// does not change meaning. Its declared arguments, TabScrollingEventArgs, differ from
        /// Scrolled's TabScrolledEventArgs.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_Scrolling")]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabScrollingEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string Scrolling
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
        /// ID 7, the second scroll event; the getter and setter key on ScrolledID, not ScrollingID.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_Scrolled")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabScrolledEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string Scrolled
        {
            get
            {
                return GetProperty(ScrolledID);
            }
            set
            {
                SetProperty(ScrolledID, value);
            }
        }

        /// <summary>
        /// Declared with TabSelectedIndexChangingEventArgs, a type no other event uses; it has no
        /// postback case, unlike SelectedIndexChanged.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanging")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabSelectedIndexChangingEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string SelectedIndexChanging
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
        /// ID 9 maps in PostBackAction to the SelectedIndexChanged member of the owner's flags. It
        /// is one of exactly four events declared with TabItemPostBackEventArgs, and those four
        /// (SelectedIndexChanged, TabClosed, TabMovedEnd, TabAdded) are exactly the ones with a
        /// postback case.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemPostBackEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string SelectedIndexChanged
        {
            get
            {
                return GetProperty(SelectedIndexChangedID);
            }
            set
            {
                SetProperty(SelectedIndexChangedID, value);
            }
        }

        /// <summary>
        /// One of the three events, with Focus and Blur, whose handler is declared with the general
        /// EventArgs type rather than a tab-specific one.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_Loaded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.EventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string Loaded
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
        /// ID 11, declared with TabItemCancelEventArgs like eight other events here; it precedes
        /// TabClosed and has no postback case.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabClosing")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string TabClosing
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
        /// ID 12 maps to the TabClosed member of the owner's flags, so whether closing a tab posts
        /// back depends on that owner setting.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabClosed")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemPostBackEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string TabClosed
        {
            get
            {
                return GetProperty(TabClosedID);
            }
            set
            {
                SetProperty(TabClosedID, value);
            }
        }

        /// <summary>
        /// First of the Ajax trio, IDs 13 to 15; only this one uses TabItemCancelEventArgs, the
        /// other two use TabItemEventArgs. None of the three has a postback case.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitting")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string AjaxSubmitting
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
        /// ID 14; its handler is declared with TabItemEventArgs, like AjaxLoaded and the Url events
        /// other than UrlSubmitting.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitted")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string AjaxSubmitted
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
        /// ID 15, the last Ajax event; the Url events continue from 16.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_AjaxLoaded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string AjaxLoaded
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
        /// First of four Url events, IDs 16 to 19, and the only one of them declared with
        /// TabItemCancelEventArgs.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_UrlSubmitting")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string UrlSubmitting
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
        /// ID 17, declared with TabItemEventArgs; PostBackAction returns Off for it.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_UrlSubmitted")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string UrlSubmitted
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
        /// ID 18, declared with TabItemEventArgs; its name in _namesLocal is "UrlLoadRequest" at
        /// the matching position.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_UrlLoadRequest")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string UrlLoadRequest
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
        /// ID 19, the last Url event; the indicator events follow at 20 and 21.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_UrlLoaded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string UrlLoaded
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
        /// ID 20, declared with TabItemCancelEventArgs, as is IndicatorHide.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_IndicatorShow")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string IndicatorShow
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
        /// ID 21, also declared with TabItemCancelEventArgs; neither indicator event has a postback
        /// case.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_IndicatorHide")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string IndicatorHide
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
        /// ID 22, declared with the general EventArgs like Loaded and Blur.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_Focus")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.EventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string Focus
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
        /// ID 23, the counterpart of Focus under its own key.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_Blur")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.EventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string Blur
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
        /// ID 24, declared with TabItemCancelEventArgs rather than a key-specific argument type.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_KeyDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string KeyDown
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
        /// ID 25, declared with TabItemCancelEventArgs; it is separate from SelectedIndexChanging
        /// and has no postback case.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_ActiveTabChange")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string ActiveTabChange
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
        /// First of five move events, IDs 26 to 30. TabMovingStart, TabMoving and TabMovingEnd
        /// share TabMovingEventArgs; TabMoved uses TabMovedEventArgs and TabMovedEnd uses
        /// TabItemPostBackEventArgs.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabMovingStart")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabMovingEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string TabMovingStart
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
        /// ID 27, declared with TabMovingEventArgs like TabMovingStart.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabMoving")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabMovingEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string TabMoving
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
        /// ID 28, declared with TabMovedEventArgs. Although the owner's flags have a member named
        /// TabMoved, PostBackAction returns Off for this ID; that flag is returned for TabMovedEnd
        /// instead.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabMoved")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabMovedEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string TabMoved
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
        /// ID 29, declared with TabMovingEventArgs; it has no postback case.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabMovingEnd")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabMovingEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string TabMovingEnd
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
        /// ID 30 is the move event that maps to the owner's TabMoved flag, so a move can post back
        /// only through this event.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabMovedEnd")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemPostBackEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string TabMovedEnd
        {
            get
            {
                return GetProperty(TabMovedEndID);
            }
            set
            {
                SetProperty(TabMovedEndID, value);
            }
        }

        /// <summary>
        /// ID 31, declared with TabItemCancelEventArgs; PostBackAction returns Off for it.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabAdding")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string TabAdding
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
        /// ID 32 maps to the TabAdded member of the owner's flags.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabAdded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemPostBackEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string TabAdded
        {
            get
            {
                return GetProperty(TabAddedID);
            }
            set
            {
                SetProperty(TabAddedID, value);
            }
        }

        /// <summary>
        /// ID 33, declared with TabItemEventArgs; it has no postback case.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabAddAnimationEnded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string TabAddAnimationEnded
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
        /// ID 34, declared with TabItemCancelEventArgs, paired with EndEditing at 35.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_StartEditing")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string StartEditing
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
        /// ID 35, the last event and the only one declared with TabItemEndEditingEventArgs; a new
        /// event would take an ID above it.
        /// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_EndEditing")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Framework.ClientSideEventArguments("sender",
                                    "Infragistics.Web.UI.WebTab",
                                    "eventArgs",
                                    "Infragistics.Web.UI.TabItemEndEditingEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        public string EndEditing
        {
            get
            {
                return GetProperty(EndEditingID);
            }
            set
            {
                SetProperty(EndEditingID, value);
            }
        }
        #endregion //Properties (Public)

        /// <summary>
        /// Fetches the owner's flags object on the first read and keeps that reference, so later
        /// reads skip the cast and the owner call. If the owner later replaces its
        /// AutoPostBackFlags object, this cache keeps returning the first one. The cast throws
        /// InvalidCastException if Owner is not a WebTab.
        /// </summary>
        private TabAutoPostBackFlags AutoPostBackFlags
        {
            get
            {
                if (_autoPostBack == null)
                {
                    _autoPostBack = ((WebTab)Owner).AutoPostBackFlags;
                }
                return _autoPostBack;
            }
        }

        // remember to update the constant numbers in NumberOfPropertiesLocal if you add more events
        #region GetClientEventNames

        private static string[] _namesLocal =  
        {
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

        #endregion //GetClientEventNames

        /// <summary>
        /// Takes an event ID, not a zero-based position, since each case compares against the ID
        /// constants. For example, 9 returns the owner's SelectedIndexChanged flag and 30 its
        /// TabMoved flag, while 28 (TabMovedID) or an unknown value such as 0 returns Off. Only the
        /// four named cases read AutoPostBackFlags, so the owner's flags are not fetched for any
        /// other event.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            #region Switch
            switch (indexOfClientEventName)
            {
                case SelectedIndexChangedID:
                    return AutoPostBackFlags.SelectedIndexChanged;
                case TabAddedID:
                    return AutoPostBackFlags.TabAdded;
                // TabMovedEnd, not TabMoved, is the event tied to the owner's TabMoved flag.
                case TabMovedEndID:
                    return AutoPostBackFlags.TabMoved;
                case TabClosedID:
                    return AutoPostBackFlags.TabClosed;
                // Every event without its own case, including the Changing, Closing and Adding
                // counterparts and every ID the switch does not list, reports that it does not
                // post back.
                default:
                    return AutoPostBackFlag.Off;
            }
            #endregion //Switch
        }
    }
    #endregion //TabClientEvents

}
