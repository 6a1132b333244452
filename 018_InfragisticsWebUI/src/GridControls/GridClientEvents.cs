#region Using directives

using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;

using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.ListControls;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.ClientUI.Data.DataBinding;

#endregion

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// This class gathers all client events for WebDataGrid.
	/// </summary>
	public class GridClientEvents : ClientEventsBase
	{
		#region Properties

		/// <summary>
		/// Event IDs run 3 through 19 in the same order as the names in _namesLocal, so ID 3 is
		/// "KeyDown" and ID 19 is "RowRendered". The names are added after whatever the base
		/// registers, which puts name index 0 at ID 3. Reordering either the IDs or the array
		/// without the other links a handler to the wrong event name.
		/// </summary>
		private const int KeyDownID = 3;
		private const int KeyPressID = 4;
		private const int KeyUpID = 5;

		private const int MouseOverID = 6;
		private const int MouseOutID = 7;
		private const int MouseMoveID = 8;
		private const int MouseDownID = 9;
		private const int MouseUpID = 10;
		/// <summary>
		/// ClickID is 11 and ContextMenuID is 12 even though the properties below are declared in
		/// the other order. The array lists "Click" before "ContextMenu" to match these IDs, not
		/// the property order.
		/// </summary>
		private const int ClickID = 11;
		private const int ContextMenuID = 12;
		private const int DoubleClickID = 13;
		private const int DataBindingID = 14;
		private const int DataBoundID = 15;

		/// <summary>
		/// The Clicking/Clicked pair and the Rendering/Rendered pair need separate IDs. Only
		/// HeaderCheckBoxClickedID gets special postback handling in PostBackAction.
		/// </summary>
		private const int HeaderCheckBoxClickingID = 16;
		private const int HeaderCheckBoxClickedID = 17;
		private const int RowRenderingID = 18;
		private const int RowRenderedID = 19;

		/// <summary>
		/// Count of names in _namesLocal, which sizes that array. It must equal the number of IDs
		/// this class declares, 3 through 19, so 17. Adding an event means raising this,
		/// NumberOfProperties and the array together.
		/// </summary>
		private const int NumberOfPropertiesLocal = 17;
		/// <summary>
		/// 20
		/// </summary>
		protected const int NumberOfProperties = 20;

		#endregion //Properties

		#region Constructor

		/// <summary>
		/// The names are added here, once per instance. An ID only resolves to its name after this
		/// has run.
		/// </summary>
		protected internal GridClientEvents(WebDataGrid owner, bool trackViewState) 
			: base(owner, trackViewState)
		{
            // The array order must match the ID constants above, because each property reads and
            // writes by ID.
            this.AddNames(_namesLocal);
        }

		#endregion // Constructor 

		#region Public

		#region KeyDown

		/// <summary>
		/// Occurs on KeyDowm 
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsKeyDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
		public string KeyDown
		{
			get
			{
				// The value is the name of a browser-side script handler, not the script itself.
				// The declared default is an empty string.
				return this.GetProperty( KeyDownID );
			}

			set
			{
				// The value is stored under the ID rather than the property name, so it only stays
				// linked to "KeyDown" while KeyDownID and the array order agree.
				this.SetProperty( KeyDownID, value );
			}
		}

		#endregion // KeyDown

		#region KeyPress

		/// <summary>
		/// Occurs on KeyPress 
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsKeyPress")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string KeyPress
		{
			get
			{
				return this.GetProperty( KeyPressID );
			}

			set
			{
				this.SetProperty( KeyPressID, value );
			}
		}

		#endregion // KeyPress

		#region KeyUp

		/// <summary>
		/// Occurs on KeyUp 
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsKeyUp")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string KeyUp
		{
			get
			{
				return this.GetProperty( KeyUpID );
			}

			set
			{
				this.SetProperty( KeyUpID, value );
			}
		}

		#endregion // KeyUp

		#region MouseOver

		/// <summary>
		/// Occurs on MouseOver 
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsMouseOver")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string MouseOver
		{
			get
			{
				return this.GetProperty( MouseOverID );
			}

			set
			{
				this.SetProperty( MouseOverID, value );
			}
		}

		#endregion // MouseOver

		#region MouseOut

		/// <summary>
		/// Occurs on MouseOut 
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsMouseOut")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string MouseOut
		{
			get
			{
				return this.GetProperty( MouseOutID );
			}

			set
			{
				this.SetProperty( MouseOutID, value );
			}
		}

		#endregion // MouseOut 
		
		#region MouseMove

		/// <summary>
		/// Occurs on MouseMove 
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsMouseMove")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string MouseMove
		{
			get
			{
				return this.GetProperty( MouseMoveID );
			}

			set
			{
				this.SetProperty( MouseMoveID, value );
			}
		}

		#endregion // MouseMove 

		#region MouseDown

		/// <summary>
		/// Occurs on mouse down 
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsMouseDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string MouseDown
		{
			get
			{
				return this.GetProperty( MouseDownID );
			}

			set
			{
				this.SetProperty( MouseDownID, value );
			}
		}

		#endregion // MouseDown

		#region MouseUp

		/// <summary>
		/// Occurs on MouseUp 
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsMouseUp")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string MouseUp
		{
			get
			{
				return this.GetProperty( MouseUpID );
			}

			set
			{
				this.SetProperty( MouseUpID, value );
			}
		}

		#endregion // MouseUp
		
		#region ContextMenu

		/// <summary>
		/// Occurs on right mouse click 
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsContextMenu")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ContextMenu
		{
			get
			{
				return this.GetProperty( ContextMenuID );
			}

			set
			{
				this.SetProperty( ContextMenuID, value );
			}
		}

		#endregion // ContextMenu
		
		#region Click

		/// <summary>
		/// Occurs on left mouse click 
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsClick")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string Click
		{
			get
			{
				return this.GetProperty( ClickID );
			}

			set
			{
				this.SetProperty( ClickID, value );
			}
		}

		#endregion // Click
		
		#region DoubleClick

		/// <summary>
		/// Occurs on double left mouse click 
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsDoubleClick")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DoubleClick
		{
			get
			{
				return this.GetProperty( DoubleClickID );
			}

			set
			{
				this.SetProperty( DoubleClickID, value );
			}
		}
		
		#endregion // DoubleClick 
		
		#region DataBinding

		/// <summary>
		/// Occurs when the grid is databound to a data source. However, if the grid is bound using virtual scrolling, this event may occur multiple times, after each subsequent scrolling request that triggers new data to be displayed.
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsDataBinding")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DataBinding
		{
			get
			{
				// On a virtual-scrolling grid this handler may run several times, once per
				// scrolling request that brings in new data, as the summary says.
				return this.GetProperty( DataBindingID );
			}

			set
			{
				this.SetProperty( DataBindingID, value );
			}
		}
		
		#endregion // DataBinding 

		#region DataBound

		/// <summary>
		/// Occurs after the grid has been databound to a data source. However, if the grid is bound using virtual scrolling, this event may occur multiple times, after each subsequent scrolling request that triggers new data to be displayed.
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsDataBound")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DataBound
		{
			get
			{
				// This handler's arguments list only a sender, unlike the other events here, which
				// also pass event args.
				return this.GetProperty( DataBoundID );
			}

			set
			{
				this.SetProperty( DataBoundID, value );
			}
		}

		#endregion // DataBound 

        #region HeaderCheckBoxClicking

		/// <summary>
		/// Occurs when the checked state for the header checkbox is about to change
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicking")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string HeaderCheckBoxClicking
		{
			get
			{
				// The Clicking event can be cancelled from script through
				// CancelHeaderCheckBoxEventArgs. Its postback behaviour is left to the base class;
				// only the Clicked event is decided in this class.
				return this.GetProperty( HeaderCheckBoxClickingID );
			}
			set
			{
				this.SetProperty( HeaderCheckBoxClickingID, value );
			}
		}
        #endregion //HeaderCheckBoxClicking

        #region HeaderCheckBoxClicked

		/// <summary>
		/// Occurs after the checked state for the header checkbox has changed
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderCheckBoxEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicked")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string HeaderCheckBoxClicked
		{
			get
			{
				return this.GetProperty( HeaderCheckBoxClickedID );
			}
			set
			{
				this.SetProperty( HeaderCheckBoxClickedID, value );
			}
		}
        #endregion //HeaderCheckBoxClicked

		#region RowRendering

		/// <summary>
		/// Occurs when a row is about to be rendered
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderingEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsRowRendering")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string RowRendering
		{
			get
			{
				// This runs once for each row about to be rendered, so a slow handler costs time
				// on every row.
				return this.GetProperty( RowRenderingID );
			}
			set
			{
				this.SetProperty( RowRenderingID, value );
			}
		}
		#endregion //RowRendering

		#region RowRendered

		/// <summary>
		/// Occurs after a row has been rendered
		/// </summary>
		/// <remarks>
		/// Sender is of type <see cref="WebDataGrid"/>.
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderedEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_GridEventsRowRendered")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		public string RowRendered
		{
			get
			{
				return this.GetProperty( RowRenderedID );
			}
			set
			{
				this.SetProperty( RowRenderedID, value );
			}
		}
		#endregion //RowRendered

		#endregion // Public

		#region Base class overrides

		#region PostBackAction
		/// <summary>
		/// Determines if event name specified in names array with the specified index is set to do a postback or not
		/// Overridden the default implementation to check the header checkbox postback flag and <see cref="WebDataGrid.EnableAjax"/>
		/// </summary>
		/// <param name="indexOfClientEventName"></param>
		/// <returns></returns>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Never generate postback for this event 
			if( indexOfClientEventName == KeyDownID )
				return AutoPostBackFlag.Off;

            // Special-check for the AutoPostBackFlags for opting in or out of postbacks.
			if (indexOfClientEventName == HeaderCheckBoxClickedID)
			{
				// The postback decision for HeaderCheckBoxClicked depends only on the grid's
				// flags, so this overrides whatever the base class would choose for this ID. With
				// the HeaderCheckBoxChecked flag cleared, clicking the header checkbox never posts
				// back. The cast assumes the owner is always the WebDataGrid passed to the
				// constructor.
				if (!((WebDataGrid)this.Owner).AutoPostBackFlags.HeaderCheckBoxChecked)
					return AutoPostBackFlag.Off;
				else
				{
					// With the flag set, a grid with EnableAjax off does a full postback (On). A
					// grid with EnableAjax on does an asynchronous one (Async).
					if (((WebDataGrid)this.Owner).EnableAjax == false)
						return AutoPostBackFlag.On;
					else
						return AutoPostBackFlag.Async;
				}
			}

			// Every other ID, including HeaderCheckBoxClicking and the mouse and data events,
			// falls back to the base rule. KeyDown never reaches this line because it always
			// returns Off above.
			return base.PostBackAction( indexOfClientEventName );
		}
		#endregion //PostBackAction

		#endregion // Base class overrides

        #region Implementation

		/// <summary>
		/// Holds the property names of the Client Side Events.
		/// In the scripts these names should be equal
		/// it is used to send the events to the script control.
		/// </summary>
		private static string[] _namesLocal = new string[NumberOfPropertiesLocal] {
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

        #endregion //Implementation
	} 
}
