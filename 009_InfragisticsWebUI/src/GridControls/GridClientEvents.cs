/*
 * Keeps the client-side script handler names that a page author assigns to WebDataGrid events, and
 * decides which of those events post back to the server. Each public string property reads and
 * writes its handler through the base class's GetProperty and SetProperty, keyed by an integer ID
 * from the private constants. The constructor registers the matching list of event names with the
 * base class. The IDs run from 3 to 19 in the same order as those names. PostBackAction gives its
 * own answer for two IDs, reads the owning grid's settings for the header checkbox event, and
 * hands every other index to the base class.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Filter;
namespace Infragistics.Web.UI.GridControls {
    /// <summary>
    /// A comprehensive collection of client-side events for the igWebGrid.
    /// </summary>
    public class GridClientEvents : ClientEventsBase {
        /// <summary>
        /// The owner is the grid these events belong to. PostBackAction later casts Owner back to
        /// WebDataGrid to read its postback settings. trackViewState goes to the base constructor
        /// unchanged.
        /// </summary>
        internal protected GridClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState) {
            // The names are registered as soon as base construction finishes, so they are in place
            // before any property on this instance is read or set. The order of _namesLocal
            // follows the ID constants: entry 0 is KeyDown for ID 3 and entry 16 is RowRendered
            // for ID 19. A new event therefore needs its name and its ID inserted at the same
            // position.
            this.AddNames(_namesLocal);
        }

        #region private properties
        /// <summary>
        /// Event IDs are consecutive integers starting at 3. Each public property below uses
        /// exactly one of them as its storage key, and PostBackAction switches on the same values.
        /// </summary>
        private const int KeyDownID = 3;
        private const int KeyPressID = 4;
        private const int KeyUpID = 5;

        /// <summary>
        /// Mouse and click events take IDs 6 through 13. Their client handlers receive
        /// ItemEventArgs, while the three key events above receive BrowserEventArgs.
        /// </summary>
        private const int MouseOverID = 6;
        private const int MouseOutID = 7;
        private const int MouseMoveID = 8;
        private const int MouseDownID = 9;
        private const int MouseUpID = 10;
        private const int ClickID = 11;
        private const int ContextMenuID = 12;
        private const int DoubleClickID = 13;

        /// <summary>
        /// DataBinding (14) declares CancelEventArgs so its handler can cancel. DataBound (15)
        /// declares only the sender.
        /// </summary>
        private const int DataBindingID = 14;
        private const int DataBoundID = 15;

        /// <summary>
        /// Of this pair, only the Clicked ID (17) has its own case in PostBackAction. The Clicking
        /// ID (16) falls through to the base decision.
        /// </summary>
        private const int HeaderCheckBoxClickingID = 16;
        private const int HeaderCheckBoxClickedID = 17;

        /// <summary>
        /// These are the last IDs. RowRenderedID is the upper bound used in
        /// NumberOfPropertiesLocal.
        /// </summary>
        private const int RowRenderingID = 18;
        private const int RowRenderedID = 19;

        /// <summary>
        /// Number of events this class adds: 19 - 3 + 1 = 17, which equals the length of
        /// _namesLocal. If a new ID is placed after RowRenderedID, it must take RowRenderedID's
        /// place in this expression, or the count falls one short.
        /// </summary>
        private const int NumberOfPropertiesLocal = RowRenderedID-KeyDownID+1;
        #endregion

        #region Serialization
        #region public virtual properties
        
        /// <summary>
        /// Raised when a key is pressed down.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsKeyDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        public string KeyDown {
            // Reads the handler stored under ID 3. DefaultValue("") tells the designer that an
            // empty string is the default and need not be persisted.
            get { return GetProperty(KeyDownID); }
            // The value goes to the base class by ID. This class holds no field of its own for any
            // handler.
            set { this.SetProperty(KeyDownID, value); }
        }
        
        /// <summary>
        /// Raised when a character key is pressed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsKeyPress")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        public string KeyPress {
            get { return GetProperty(KeyPressID); }
            set { this.SetProperty(KeyPressID, value); }
        }
        
        /// <summary>
        /// Raised when key is released.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsKeyUp")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        public string KeyUp {
            // Stored under ID 5. The three key events share BrowserEventArgs as their declared
            // client argument type.
            get { return GetProperty(KeyUpID); }
            set { this.SetProperty(KeyUpID, value); }
        }

        /// <summary>
        /// Raised when the mouse is over the target.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsMouseOver")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        public string MouseOver {
            // Stored under ID 6, the first of the mouse IDs whose handlers are declared with
            // ItemEventArgs.
            get { return GetProperty(MouseOverID); }
            set { this.SetProperty(MouseOverID, value); }
        }
        
        /// <summary>
        /// Raised when mouse is moved out of the target.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsMouseOut")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        public string MouseOut {
            get { return GetProperty(MouseOutID); }
            set { this.SetProperty(MouseOutID, value); }
        }

        /// <summary>
        /// Raised when cursor moves.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsMouseMove")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        public string MouseMove {
            get { return GetProperty(MouseMoveID); }
            set { this.SetProperty(MouseMoveID, value); }
        }
        
        /// <summary>
        /// Raised on mouse message down.
        /// </summary>  
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsMouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        public string MouseDown {
            get { return GetProperty(MouseDownID); }
            set { this.SetProperty(MouseDownID, value); }
        }
        
        /// <summary>
        /// Raised when a mouse button is released over the target.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsMouseUp")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        public string MouseUp {
            get { return GetProperty(MouseUpID); }
            set { this.SetProperty(MouseUpID, value); }
        }
        
        /// <summary>
        /// Raised when contextual menu is going to be displayed.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsContextMenu")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        public string ContextMenu {
            get { return GetProperty(ContextMenuID); }
            set { this.SetProperty(ContextMenuID, value); }
        }
        
        /// <summary>
        /// Raised when grid control is clicked.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsClick")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        public string Click {
            // Stored under ID 11. ClickID sits before ContextMenuID even though the properties
            // appear in the opposite order here. Only the numeric ID decides pairing with
            // _namesLocal, not the order of declaration.
            get { return GetProperty(ClickID); }
            set { this.SetProperty(ClickID, value); }
        }
        
        /// <summary>
        /// Raised when grid control is double clicked.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsDoubleClick")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        public string DoubleClick {
            get { return GetProperty(DoubleClickID); }
            set { this.SetProperty(DoubleClickID, value); }
        }

        /// <summary>
        /// Raised before grid has its data bound; allows for cancelling this operation.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsDataBinding")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        public string DataBinding {
            // Stored under ID 14. Because its declared client arguments are CancelEventArgs, the
            // script named here is the one able to cancel binding.
            get { return GetProperty(DataBindingID); }
            set { this.SetProperty(DataBindingID, value); }
        }
        
        /// <summary>
        /// Raised once grid has its data bound.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsDataBound")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid")]
        public string DataBound {
            // Stored under ID 15. Its ClientSideEventArguments lists only the sender, so its
            // handler is described with no event arguments object.
            get { return GetProperty(DataBoundID); }
            set { this.SetProperty(DataBoundID, value); }
        }



        /// <summary>
        /// Raised when the user clicks the HeaderCheckbox (before it is checked). Allows for cancelling checking the HeaderCheckBox.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicking")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs")]
        public string HeaderCheckBoxClicking {
            // Stored under ID 16. PostBackAction has no grid-specific case for this ID, so its
            // postback behaviour is whatever the base class returns.
            get { return GetProperty(HeaderCheckBoxClickingID); }
            set { this.SetProperty(HeaderCheckBoxClickingID, value); }
        }

        /// <summary>
        /// Raised when the user clicks the HeaderCheckbox (after it is checked).
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicked")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderCheckBoxEventArgs")]
        public string HeaderCheckBoxClicked {
            // Stored under ID 17. This is the one ID whose postback behaviour depends on the
            // owning grid's settings in PostBackAction.
            get { return GetProperty(HeaderCheckBoxClickedID); }
            set { this.SetProperty(HeaderCheckBoxClickedID, value); }
        }

        #region RowRendering/RowRendered
        /// <summary>
        /// Raised just before the row is rendered. Allows for rendering defaults to be overriden.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsRowRendering")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderingEventArgs")]
        public string RowRendering {
            // Stored under ID 18. Its declared RowRenderingEventArgs is what lets a client handler
            // adjust rendering before the row is drawn.
            get { return GetProperty(RowRenderingID); }
            set { this.SetProperty(RowRenderingID, value); }
        }
        /// <summary>
        /// Raised after the row is rendered.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsRowRendered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderedEventArgs")]
        public string RowRendered {
            // Stored under ID 19, the highest ID. Both NumberOfPropertiesLocal and
            // NumberOfProperties are derived from it.
            get { return GetProperty(RowRenderedID); }
            set { this.SetProperty(RowRenderedID, value); }
        }
        #endregion

        #endregion

        #region auto postbacks
        /// <summary>
        /// Returns the postback action the specified event should issue.
        /// </summary>
        /// <param name="indexOfClientEventName">Index of the event.</param>
        /// <returns>
        /// The postback action for the event.
        /// </returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName) {
            // Off is only a starting value: each case below assigns postBackFlag before the break.
            AutoPostBackFlag postBackFlag = AutoPostBackFlag.Off;
            switch(indexOfClientEventName)
            {
                // KeyDown is fixed to Off whatever the base class would decide for ID 3. Through
                // this method, key presses never request a postback.
                case KeyDownID:
                    postBackFlag = AutoPostBackFlag.Off;
                    break;
                case HeaderCheckBoxClickedID:
                    // There are three outcomes, tested in order. If the grid's
                    // HeaderCheckBoxChecked auto postback flag is false, the result is Off. If
                    // that flag is true and EnableAjax is false, the result is On. If both are
                    // true, the result is Async; for example, a grid with both set to true sends
                    // an asynchronous postback when the header checkbox is clicked. The cast
                    // assumes Owner is the WebDataGrid given to the constructor.
                    if (!((WebDataGrid)this.Owner).AutoPostBackFlags.HeaderCheckBoxChecked)
                        postBackFlag = AutoPostBackFlag.Off;
                    else if (!((WebDataGrid)this.Owner).EnableAjax)
                        postBackFlag = AutoPostBackFlag.On;
                    else
                        postBackFlag = AutoPostBackFlag.Async;
                    break;
                default:
                    // Every other index gets the base class's answer. This includes
                    // HeaderCheckBoxClicking and any index this class does not define.
                    postBackFlag = base.PostBackAction(indexOfClientEventName);
                    break;
            }
            return postBackFlag;
        }
        #endregion
        #endregion

        #region protected members

        /// <summary>
        /// Collection of client event names.
        /// </summary>
        private static string[] _namesLocal = new string[]{
            "KeyDown",
            "KeyPress",
            "KeyUp",
            "MouseOver",
            "MouseOut",
            "MouseMove",
            "MouseDown",
            "MouseUp",
            "Click",
            "ContextMenu",
            "DoubleClick",
            "DataBinding",
            "DataBound",
            "HeaderCheckBoxClicking",
            "HeaderCheckBoxClicked",
            "RowRendering",
            "RowRendered"
        };

        /// <summary>
        /// One past the highest ID: 17 + 3 = 20, because IDs 3 to 19 are in use. Since it is
        /// protected, a subclass adding events can number them from this value upward without
        /// colliding with 3 through 19.
        /// </summary>
        protected const int NumberOfProperties = NumberOfPropertiesLocal + KeyDownID;
        #endregion
    }
}
