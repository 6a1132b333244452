/*
 * Exposes the grid's client-side event handlers as string properties, each stored and read under a
 * fixed integer ID through the base class's GetProperty and SetProperty. The constructor hands the
 * base an ordered array of event names that matches the ID constants, IDs 3 through 19, so names
 * and IDs must stay in step. Each property also carries design-time metadata: a default, a
 * localized description key, an editor, and the handler arguments the client script receives.
 * PostBackAction chooses, per event ID, whether firing the event posts back. KeyDown returns Off,
 * HeaderCheckBoxClicked depends on the owning grid's settings, and every other ID falls through to
 * the base class.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    #region GridClientEvents
    /// <summary>
    /// Each property here pairs one ID constant with one name in the local names array. Adding an
    /// event means a new constant, a new array entry in the same position, a new property, and
    /// updates to both counts below.
    /// </summary>
    public class GridClientEvents : ClientEventsBase
    {
        #region ID and Names constants
        /// <summary>
        /// The IDs run consecutively from 3 to 19 and follow the order of the names array. KeyDown
        /// (3) pairs with index 0, and RowRendered (19) pairs with index 16. The values are also
        /// the case labels in PostBackAction, so renumbering one changes which event that switch
        /// treats specially.
        /// </summary>
        private const Int32 KeyDownID					 = 3;
		private const Int32 KeyPressID					 = 4;
		private const Int32 KeyUpID						 = 5;
		private const Int32 MouseOverID					 = 6;
		private const Int32 MouseOutID					 = 7;
		private const Int32 MouseMoveID					 = 8;
		private const Int32 MouseDownID					 = 9;
		private const Int32 MouseUpID					 = 10;
		private const Int32 ClickID						 = 11;
		private const Int32 ContextMenuID				 = 12;
		private const Int32 DoubleClickID				 = 13;
		private const Int32 DataBindingID				 = 14;
		private const Int32 DataBoundID					 = 15;		
		private const Int32 HeaderCheckBoxClickingID	 = 16;
		private const Int32 HeaderCheckBoxClickedID		 = 17;
        private const Int32 RowRenderingID               = 18;
        private const Int32 RowRenderedID				 = 19;
		/// <summary>
		/// Equals the number of IDs declared in this class (3 through 19 is 17 values) and the 17
		/// entries in the names array that follows. It must change whenever an event is added or
		/// removed here.
		/// </summary>
		private const Int32 NumberOfPropertiesLocal		 = 17;

		/// <summary>
		/// Is one more than the highest ID used here (19 + 1 = 20), so it marks where this class's
		/// ID range ends. Because it is protected, derived types can read it.
		/// </summary>
		protected const Int32 NumberOfProperties		 = 20;			

         //client action names
        static private String[] _namesLocal = 
        {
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
        
        #endregion ID
        #region Constructor
        /// <summary>
        /// Creation is limited to this assembly and to derived types, and the owner must be a
        /// WebDataGrid. PostBackAction later casts Owner back to WebDataGrid, so that cast depends
        /// on this parameter type.
        /// </summary>
        protected internal GridClientEvents(WebDataGrid owner, Boolean trackViewState) : base(owner, trackViewState)		
		{
			// Passes the local event names to the base class at construction, so they are
			// registered before any property on this instance is read or set.
			AddNames(_namesLocal);
		}
		#endregion Constructor
		#region Key events
		#region KeyDown - int id = 3
		/// <summary>
		/// The pattern repeats on every event property. The empty-string default means the designer
		/// does not persist an unset handler. NotifyParentProperty propagates edits to the owning
		/// property in the designer. The Editor attribute opens the client-side event editor.
		/// ClientSideEventArguments declares the handler's parameter names and types.
		/// </summary>
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsKeyDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.BrowserEventArgs")] 	
		public String KeyDown 
		{ 
			// The getter returns whatever the base class holds under KeyDownID. The setter stores
			// the value under the same ID, so the property keeps no field of its own.
			get { return GetProperty(KeyDownID); }
			set { SetProperty(KeyDownID, value); }
		}
		#endregion KeyDown
		#region KeyPress - int id = 4
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsKeyPress")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.BrowserEventArgs")] 	
		public String KeyPress 
		{ 
			get { return GetProperty(KeyPressID); }
			set { SetProperty(KeyPressID, value); }
		}
		#endregion KeyPress
		#region KeyUp - int id = 5
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsKeyUp")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.BrowserEventArgs")] 	
		public String KeyUp 
		{ 
			get { return GetProperty(KeyUpID); }
			set { SetProperty(KeyUpID, value); }
		}
		#endregion KeyUp
		#endregion Key events
		#region Mouse events		
		#region MouseOver - int id = 6
		/// <summary>
		/// The mouse events from here through DoubleClick declare ItemEventArgs rather than
		/// BrowserEventArgs. Their client handlers receive a different argument type from the key
		/// events above.
		/// </summary>
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsMouseOver")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.ItemEventArgs")] 								
		public String MouseOver 
		{ 
			get { return GetProperty(MouseOverID); }
			set { SetProperty(MouseOverID, value); }
		}
		#endregion MouseOver
		#region MouseOut - int id = 7
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsMouseOut")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.ItemEventArgs")] 	
		public String MouseOut 
		{ 
			get { return GetProperty(MouseOutID); }
			set { SetProperty(MouseOutID, value); }
		}
		#endregion MouseOut
		#region MouseMove - int id = 8
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsMouseMove")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.ItemEventArgs")] 		
		public String MouseMove 
		{ 
			get { return GetProperty(MouseMoveID); }
			set { SetProperty(MouseMoveID, value); }
		}
		#endregion MouseMove
		#region MouseDown - int id = 9
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsMouseDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.ItemEventArgs")] 		
		public String MouseDown 
		{ 
			get { return GetProperty(MouseDownID); }
			set { SetProperty(MouseDownID, value); }
		}
		#endregion MouseDown
		#region MouseUp - int id = 10
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsMouseUp")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.ItemEventArgs")] 		
		public String MouseUp 
		{ 
			get { return GetProperty(MouseUpID); }
			set { SetProperty(MouseUpID, value); }
		}
		#endregion MouseUp
		#region ContextMenu - int id = 12
		/// <summary>
		/// ContextMenu is declared ahead of Click even though its ID is 12 and Click's is 11.
		/// Declaration order has no effect, because each property reads and writes its own explicit
		/// ID.
		/// </summary>
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsContextMenu")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.ItemEventArgs")] 			
		public String ContextMenu 
		{ 
			get { return GetProperty(ContextMenuID); }
			set { SetProperty(ContextMenuID, value); }
		}
		#endregion ContextMenu
		#region Click - int id = 11
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsClick")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.ItemEventArgs")] 		
		public String Click 
		{ 
			get { return GetProperty(ClickID); }
			set { SetProperty(ClickID, value); }
		}
		#endregion Click
		#region DoubleClick - int id = 13
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsDoubleClick")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.ItemEventArgs")] 		
		public String DoubleClick 
		{ 
			get { return GetProperty(DoubleClickID); }
			set { SetProperty(DoubleClickID, value); }
		}
		#endregion DoubleClick
		#endregion Mouse events
		#region DataBinding - int id = 14
		/// <summary>
		/// Its handler receives CancelEventArgs, unlike the later DataBound, which pairs it with a
		/// cancellable before-event.
		/// </summary>
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsDataBinding")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.CancelEventArgs")] 		
		public String DataBinding 
		{ 
			get { return GetProperty(DataBindingID); }
			set { SetProperty(DataBindingID, value); }
		}
		#endregion DataBinding
		#region DataBound - int id = 15
		/// <summary>
		/// Only a sender argument is declared here, so the client handler for DataBound is
		/// described with a single parameter.
		/// </summary>
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsDataBound")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid")] 				
		public String DataBound 
		{ 
			get { return GetProperty(DataBoundID); }
			set { SetProperty(DataBoundID, value); }
		}
		#endregion DataBound
		#region HeaderCheckBoxClicking - int id = 16
		/// <summary>
		/// The Clicking event declares a cancellable argument type. The Clicked event below
		/// declares a non-cancellable one, matching the before/after naming used by the data
		/// binding pair.
		/// </summary>
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicking")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
			"eventArgs", "Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs")] 
		public String HeaderCheckBoxClicking 
		{ 
			get { return GetProperty(HeaderCheckBoxClickingID); }
			set { SetProperty(HeaderCheckBoxClickingID, value); }
		}
		#endregion HeaderCheckBoxClicking
		#region HeaderCheckBoxClicked - int id = 17
		/// <summary>
		/// This is the one event besides KeyDown that PostBackAction handles itself. Whether
		/// setting a handler here leads to a postback depends on the grid's HeaderCheckBoxChecked
		/// flag and its EnableAjax setting.
		/// </summary>
		[DefaultValue("")]							
		[NotifyParentProperty(true)]				
		[LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicked")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
			"eventArgs", "Infragistics.Web.UI.HeaderCheckBoxEventArgs")] 
		public String HeaderCheckBoxClicked 
		{ 
			get { return GetProperty(HeaderCheckBoxClickedID); }
			set { SetProperty(HeaderCheckBoxClickedID, value); }
		}
        #endregion HeaderCheckBoxClicked

        #region RowRendering - int id = 18
        /// <summary>
        /// RowRendering and RowRendered take IDs 18 and 19, the last two entries of the names
        /// array, and they use their own argument types.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsRowRendering")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
            "eventArgs", "Infragistics.Web.UI.RowRenderingEventArgs")]
        public String RowRendering
        {
            get { return GetProperty(RowRenderingID); }
            set { SetProperty(RowRenderingID, value); }
        }
        #endregion RowRendering

        #region RowRendered - int id = 19
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsRowRendered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
            "eventArgs", "Infragistics.Web.UI.RowRenderedEventArgs")]
        public String RowRendered
        {
            get { return GetProperty(RowRenderedID); }
            set { SetProperty(RowRenderedID, value); }
        }
        #endregion RowRendered

        /// <summary>
        /// The integer received is compared against the ID constants, so callers pass an event ID
        /// here, not a position in the names array. The switch never looks the names up.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(Int32 indexOfClientEventName)
        {
            switch (indexOfClientEventName)
            {
                // KeyDown always returns Off here, whatever the base class would return for it.
                // KeyPress and KeyUp are not listed and go to the base class instead.
                case KeyDownID:
                    return AutoPostBackFlag.Off;
                case HeaderCheckBoxClickedID:
                    // The cast relies on the owner being the WebDataGrid passed to the
                    // constructor; any other owner type would throw InvalidCastException. If the
                    // grid's HeaderCheckBoxChecked flag is false, the method returns Off and does
                    // not check EnableAjax at all.
                    if (! ((WebDataGrid)Owner).AutoPostBackFlags.HeaderCheckBoxChecked)
                        return AutoPostBackFlag.Off;

                    // With the flag set, the grid's Ajax setting picks the mode. With EnableAjax
                    // false the method returns On, presumably a full postback, and with EnableAjax
                    // true it returns Async. For example, flag true and EnableAjax false gives On.
                    if (!((WebDataGrid)Owner).EnableAjax)
                        return AutoPostBackFlag.On;
                    return AutoPostBackFlag.Async;
                // Every ID not matched above, including KeyPress, the mouse events, the data
                // binding events, HeaderCheckBoxClicking and both row rendering events, gets the
                // base class's decision for that ID.
                default:
                    return base.PostBackAction(indexOfClientEventName);
            }
        }

    }
    #endregion GridClientEvents
}
