using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// The GridClientEvents class defines events that are raised by the WebDataGrid control.
    /// </summary>
    public class GridClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase 
    {
        /// <summary>
        /// Used to identify the KeyDown property in state save/restore code.
        /// </summary>
        private const int KeyDownID = 3;
        /// <summary>
        /// Used to identify the KeyPress property in state save/restore code.
        /// </summary>
        private const int KeyPressID = 4;
        /// <summary>
        /// Used to identify the KeyUp property in state save/restore code.
        /// </summary>
        private const int KeyUpID = 5;
        /// <summary>
        /// Used to identify the MouseOver property in state save/restore code.
        /// </summary>
        private const int MouseOverID = 6;
        /// <summary>
        /// Used to identify the MouseOut property in state save/restore code.
        /// </summary>
        private const int MouseOutID = 7;
        /// <summary>
        /// Used to identify the MouseMove property in state save/restore code.
        /// </summary>
        private const int MouseMoveID = 8;
        /// <summary>
        /// Used to identify the MouseDown property in state save/restore code.
        /// </summary>
        private const int MouseDownID = 9;
        /// <summary>
        /// Used to identify the MouseUp property in state save/restore code.
        /// </summary>
        private const int MouseUpID = 10;
        /// <summary>
        /// Used to identify the Click property in state save/restore code.
        /// </summary>
        private const int ClickID = 11;
        /// <summary>
        /// Used to identify the ContextMenu property in state save/restore code.
        /// </summary>
        private const int ContextMenuID = 12;
        /// <summary>
        /// Used to identify the DoubleClick property in state save/restore code.
        /// </summary>
        private const int DoubleClickID = 13;
        /// <summary>
        /// Used to identify the DataBinding property in state save/restore code.
        /// </summary>
        private const int DataBindingID = 14;
        /// <summary>
        /// Used to identify the DataBound property in state save/restore code.
        /// </summary>
        private const int DataBoundID = 15;
        /// <summary>
        /// Used to identify the HeaderCheckBoxClicking property in state save/restore code.
        /// </summary>
        private const int HeaderCheckBoxClickingID = 16;
        /// <summary>
        /// Used to identify the HeaderCheckBoxClicked property in state save/restore code.
        /// </summary>
        private const int HeaderCheckBoxClickedID = 17;
        /// <summary>
        /// Used to identify the RowRendering property in state save/restore code.
        /// </summary>
        private const int RowRenderingID = 18;
        /// <summary>
        /// Used to identify the RowRendered property in state save/restore code.
        /// </summary>
        private const int RowRenderedID = 19;
        /// <summary>
        /// Used to identify the total number of properties in the object in state save/restore code.
        /// </summary>
        private const int NumberOfPropertiesLocal = 17;
        
        /// <summary>
        /// Used to identify the total number of properties in the WebDataGrid object in state save/restore code.
        /// </summary>
        protected const int NumberOfProperties = NumberOfPropertiesLocal + 3;

        /// <summary>
        /// Initializes a new instance of the <see cref="GridClientEvents"/> class.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="trackViewState"></param>
        protected internal GridClientEvents(WebDataGrid owner, bool trackViewState) : base( owner, trackViewState)
        {
            // Appends this grid's 17 event names. Their order must match the IDs 3 to 19, because
            // each name is found by the same index the getters and setters use.
            AddNames( _namesLocal );
        }

        /// <summary>
        /// This event is raised when a key is depressed.  The e.keyCode is the ASCII code for the key depressed.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsKeyDown")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string KeyDown
        {
            // Reads the KeyDown handler name from slot 3. The default is an empty string, and
            // PostBackAction never posts back for this slot, whatever the owner's settings.
            get { return GetProperty(KeyDownID); }
            // Stores the handler name in slot 3. Changing this ID without moving "KeyDown" to the
            // matching position in _namesLocal would pair the name with the wrong handler.
            set { SetProperty(KeyDownID, value); }
        }

        /// <summary>
        /// This event is raised when a key is pressed.  The e.keyCode is the ASCII code for the key pressed.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsKeyPress")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string KeyPress
        {
            // Slot 4 pairs with the second entry of _namesLocal. Post-back for this event is
            // decided by the base class.
            get { return GetProperty(KeyPressID); }
            set { SetProperty(KeyPressID, value); }
        }

        /// <summary>
        /// This event is raised when a key is released.  The e.keyCode is the ASCII code for the key released.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsKeyUp")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string KeyUp
        {
            // Slot 5 pairs with the third entry of _namesLocal.
            get { return GetProperty(KeyUpID); }
            set { SetProperty(KeyUpID, value); }
        }

        /// <summary>
        /// This event is raised when the mouse cursor passes over a record in the WebDataGrid.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsMouseOver")]
        [NotifyParentProperty(true)]       
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string MouseOver
        {
            // Slot 6. Handlers for the mouse events receive ItemEventArgs, so they refer to a
            // record in the grid.
            get { return GetProperty(MouseOverID); }
            set { SetProperty(MouseOverID, value); }
        }

        /// <summary>
        /// This event is raised when the mouse cursor moves off of a record in the WebDataGrid.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsMouseOut")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string MouseOut
        {
            get { return GetProperty(MouseOutID); }
            set { SetProperty(MouseOutID, value); }
        }

        /// <summary>
        /// This event is raised when the mouse cursor moves within a record in the WebDataGrid.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsMouseMove")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string MouseMove
        {
            // Slot 8. This handler can run often while the pointer moves within a record. Its
            // post-back choice still comes from the base class.
            get { return GetProperty(MouseMoveID); }
            set { SetProperty(MouseMoveID, value); }
        }

        /// <summary>
        /// This event is raised when the mouse is pushed down within a record in the WebDataGrid.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsMouseDown")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string MouseDown
        {
            get { return GetProperty(MouseDownID); }
            set { SetProperty(MouseDownID, value); }
        }

        /// <summary>
        /// This event is raised when the mouse is released within a record in the WebDataGrid.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsMouseUp")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string MouseUp
        {
            get { return GetProperty(MouseUpID); }
            set { SetProperty(MouseUpID, value); }
        }

        /// <summary>
        /// This event is raised when the mouse is right clicked within a record in the WebDataGrid.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsContextMenu")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ContextMenu
        {
            // Slot 12 holds the right-click handler. The property is named ContextMenu, not
            // RightClick, and the name in _namesLocal must match it exactly.
            get { return GetProperty(ContextMenuID); }
            set { SetProperty(ContextMenuID, value); }
        }

        /// <summary>
        /// This event is raised when the mouse is clicked within a record in the WebDataGrid.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsClick")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string Click
        {
            get { return GetProperty(ClickID); }
            set { SetProperty(ClickID, value); }
        }

        /// <summary>
        /// This event is raised when the mouse is double clicked within a record in the WebDataGrid.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsDoubleClick")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string DoubleClick
        {
            get { return GetProperty(DoubleClickID); }
            set { SetProperty(DoubleClickID, value); }
        }

        /// <summary>
        /// This event is raised before the WebDataGrid object starts binding the data object to the grid.  DatA objects are bound to the grid
        /// on page load.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsDataBinding")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string DataBinding
        {
            // Slot 14. Its handler receives CancelEventArgs, so it can stop the binding that
            // follows.
            get { return GetProperty(DataBindingID); }
            set { SetProperty(DataBindingID, value); }
        }

        /// <summary>
        /// This event is raised after the WebDataGrid object finished binding the data object to the grid.  Datsa objects are bound to the grid on page load.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsDataBound")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string DataBound
        {
            // Slot 15. Its handler receives only the sender and no event arguments.
            get { return GetProperty(DataBoundID); }
            set { SetProperty(DataBoundID, value); }
        }

        /// <summary>
        /// This event can be used to cancel header CheckBox Type column header selection. This event fires before the HeaderCheckBox 
        /// is checked in a header checkbox Type column.
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", 
            "Infragistics.Web.UI.WebDataGrid", 
            "eventArgs", 
            "Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicking")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string HeaderCheckBoxClicking
        {
            // Slot 16. Its handler receives CancelHeaderCheckBoxEventArgs and can cancel the check
            // before HeaderCheckBoxClicked is raised. This slot is not special-cased in
            // PostBackAction, so the base class decides its post-back.
            get { return GetProperty(HeaderCheckBoxClickingID); }
            set { SetProperty(HeaderCheckBoxClickingID, value); }
        }

        /// <summary>
        /// This event fires after the HeaderCheckBox has been checked in a header checkbox Type column.  
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender",
            "Infragistics.Web.UI.WebDataGrid", 
            "eventArgs", 
            "Infragistics.Web.UI.HeaderCheckBoxEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicked")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string HeaderCheckBoxClicked
        {
            // Slot 17 is the one event whose post-back PostBackAction derives from the owning
            // grid's own settings.
            get { return GetProperty(HeaderCheckBoxClickedID); }
            set { SetProperty(HeaderCheckBoxClickedID, value); }
        }
        
        /// <summary>
        /// This event fires when the WebDataGrid has been databound to the ItemsSource and before each RowItem is created.  
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender",
            "Infragistics.Web.UI.WebDataGrid", 
            "eventArgs", 
            "Infragistics.Web.UI.RowRenderingEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsRowRendering")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string RowRendering
        {
            // Slot 18 runs before each row item is created. Slot 19 runs after each one.
            get { return GetProperty(RowRenderingID); }
            set { SetProperty(RowRenderingID, value); }
        }

        /// <summary>
        /// This event fires when the WebDataGrid has been databound to the ItemsSource and after each RowItem is created.  
        /// </summary>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", 
            "Infragistics.Web.UI.WebDataGrid", 
            "eventArgs", 
            "Infragistics.Web.UI.RowRenderedEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsRowRendered")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string RowRendered
        {
            // Slot 19 is the last ID. NumberOfPropertiesLocal (17) counts the IDs 3 through 19.
            get { return GetProperty(RowRenderedID); }
            set { SetProperty(RowRenderedID, value); }
        }
        
        /// <summary>
        /// Decides, for a single event slot, whether the client posts back and how. KeyDown and
        /// HeaderCheckBoxClicked are handled here, and every other slot falls through to the base
        /// class. Owner is cast to WebDataGrid, which the constructor's owner parameter type
        /// guarantees for instances built through it.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Compared against the slot ID, the same number used by the getters and setters. It is
            // not a position in _namesLocal.
            if (indexOfClientEventName == KeyDownID)
            {
                // KeyDown never posts back, even when the base class would request it.
                return AutoPostBackFlag.Off;
            }
            else if (indexOfClientEventName == HeaderCheckBoxClickedID)
            {
                // With the HeaderCheckBoxChecked flag off, the event stays on the client. With it
                // on, the grid's EnableAjax setting chooses the kind of post-back. With EnableAjax
                // off, the result is a full post-back (On). With EnableAjax on, the result is an
                // asynchronous post-back (Async). The flag is checked first, so EnableAjax has no
                // effect when the flag is off.
                if (((WebDataGrid)Owner).AutoPostBackFlags.HeaderCheckBoxChecked == false)
                    return AutoPostBackFlag.Off;
                else
                    if (((WebDataGrid)Owner).EnableAjax == false)
                        return AutoPostBackFlag.On;
                    else
                        return AutoPostBackFlag.Async;
            }
            else
            {
                // Every slot other than 3 and 17 keeps the base class rule.
                return base.PostBackAction(indexOfClientEventName);
            }
        }

        /// <summary>
        /// One name per slot ID, in ascending order: KeyDown is ID 3, KeyPress is ID 4, and so on
        /// through RowRendered at ID 19, for 17 names. Inserting, removing or reordering an entry
        /// shifts every later name onto the wrong slot. It also requires NumberOfPropertiesLocal
        /// and the ID constants to change with it. The array is static and shared by all instances,
        /// so it must not be modified at run time.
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
            "RowRendered",
        };
    }
}
