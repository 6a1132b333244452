using System;
using System.Web.UI;
using Infragistics.Web.UI;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
	
namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Holds the client-side event handlers of the <see cref="WebDialogWindow"/>.
	/// </summary>
	public class DialogWindowClientEvents : ClientEventsBase
	{
		/// <summary>
		/// Filled lazily from the owning window by the AutoPostBackFlags property, then reused for
		/// the rest of this object's life.
		/// </summary>
		private DialogWindowAutoPostBackFlags _autoPostBack;
		/// <summary>
		/// The IDs start at 3 because they follow the property slots the base class already uses.
		/// Each ID minus 3 is that event's position in _namesLocal, so HeaderMouseDown (3) is entry
		/// 0 and Loaded (15) is entry 12.
		/// </summary>
		private const int HeaderMouseDownID = 3,
											HeaderMouseUpID = 4,
											HeaderMouseOverID = 5,
											HeaderMouseOutID = 6,
											MovingID = 7,
											MovedID = 8,
											ResizerMouseOverID = 9,
											ResizerMouseOutID = 10,
											ResizingID = 11,
											ResizedID = 12,
											WindowStateChangingID = 13,
											WindowStateChangedID = 14,
											LoadedID = 15,
											NumberOfPropertiesLocal = 13;
		/// <summary>
		/// This is the three base slots plus the 13 local ones (3 + 13 = 16). Adding an event means
		/// adding an ID, a name and raising this count together.
		/// </summary>
		protected const int NumberOfProperties = 16;
		/// <summary>
		/// The order must match the ID constants, because AddNames registers the names by position.
		/// Reordering this list would attach handlers to the wrong events.
		/// </summary>
		private static string[] _namesLocal = {"HeaderMouseDown", "HeaderMouseUp", "HeaderMouseOver", 
												"HeaderMouseOut", "Moving", "Moved", "ResizerMouseOver", "ResizerMouseOut", "Resizing", 
												"Resized", "WindowStateChanging", "WindowStateChanged", "Loaded"						
												};
		protected internal DialogWindowClientEvents(WebDialogWindow owner, bool trackViewState) : base(owner, trackViewState)
		{
			// Registers the local names after the base constructor has set up its own, so they
			// follow the base entries in index order.
			AddNames(_namesLocal);
		}

		#region Properties

		#region public properties
		///<summary>
		/// This event is raised when the mouse button is pressed while over the window's header area.
		/// </summary>	
		#region LD_DialogWindowClientEvents_P_HeaderMouseDown
		/// <summary>
		/// This event is raised when the mouse button is pressed while over the window's header area.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_HeaderMouseDown
		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseDown")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string HeaderMouseDown
		{
			get 
			{
				// Returns whatever handler text was last stored under this slot. The designer
				// default for it is an empty string.
				return GetProperty( HeaderMouseDownID );
			}
			set 
			{
				SetProperty( HeaderMouseDownID, value );
			}
		}
		
		///<summary>
		/// This event is raised when the mouse button is released while over the window's header area.
		/// </summary>		
		#region LD_DialogWindowClientEvents_P_HeaderMouseUp
		/// <summary>
		/// This event is raised when the mouse button is released while over the window's header area.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_HeaderMouseUp
		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseUp")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string HeaderMouseUp
		{
			get 
			{
				return GetProperty( HeaderMouseUpID );
			}
			set 
			{
				SetProperty( HeaderMouseUpID, value );
			}
		}

		///<summary>
		///This event is raised when the mouse button is moved while over the window's header area. 
		/// </summary>		
		#region LD_DialogWindowClientEvents_P_HeaderMouseOver
		/// <summary>
		/// This event is raised when the mouse button is moved while over the window's header area. 
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_HeaderMouseOver
		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseOver")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string HeaderMouseOver
		{
			get 
			{
				return GetProperty( HeaderMouseOverID );
			}
			set 
			{
				SetProperty( HeaderMouseOverID, value );
			}
		}
		
		///<summary>
		/// This event is raised when the mouse cursor leaves the window's header area.
		/// </summary>
		#region LD_DialogWindowClientEvents_P_HeaderMouseOut
		/// <summary>
		/// This event is raised when the mouse cursor leaves the window's header area.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_HeaderMouseOut
		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseOut")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string HeaderMouseOut
		{
			get 
			{
				return GetProperty( HeaderMouseOutID );
			}
			set 
			{
				SetProperty( HeaderMouseOutID, value );
			}
		}
		
		///<summary>
		/// This event is raised when the window is being moved.
		/// </summary>		
		#region LD_DialogWindowClientEvents_P_Moving
		/// <summary>
		/// This event is raised when the window is being moved.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_Moving
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Moving")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.MoveEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string Moving
		{
			get 
			{
				return GetProperty( MovingID );
			}
			set 
			{
				SetProperty( MovingID, value );
			}
		}
		
		///<summary>
		///This event is raised after the window has been moved.
		/// </summary>		
		#region LD_DialogWindowClientEvents_P_Moved
		/// <summary>
		/// This event is raised after the window has been moved.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_Moved
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Moved")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.MoveEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string Moved
		{
			get 
			{
				return GetProperty( MovedID );
			}
			set 
			{
				SetProperty( MovedID, value );
			}
		}

		///<summary>
		/// This event is raised when the mouse cursor hovers over one of the resizing borders of the window.
		/// </summary>
		#region LD_DialogWindowClientEvents_P_ResizerMouseOver
		/// <summary>
		/// This event is raised when the mouse cursor hovers over one of the resizing borders of the window.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_ResizerMouseOver
		[LocalizedDescription("LD_DialogWindowClientEvents_P_ResizerMouseOver")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string ResizerMouseOver
		{
			get 
			{
				return GetProperty( ResizerMouseOverID );
			}
			set 
			{
				SetProperty( ResizerMouseOverID, value );
			}
		}
	
		///<summary>
		/// This event is raised when the mouse cursor leaves one of the resizing borders of the window.
		/// </summary>
		#region LD_DialogWindowClientEvents_P_ResizerMouseOut
		/// <summary>
		/// This event is raised when the mouse cursor leaves one of the resizing borders of the window.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_ResizerMouseOut
		[LocalizedDescription("LD_DialogWindowClientEvents_P_ResizerMouseOut")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string ResizerMouseOut
		{
			get 
			{
				return GetProperty( ResizerMouseOutID );
			}
			set 
			{
				SetProperty( ResizerMouseOutID, value );
			}
		}
		
		///<summary>
		/// This event is raised when the window is being resized by the user.
		/// </summary>		
		#region LD_DialogWindowClientEvents_P_Resizing
		/// <summary>
		/// This event is raised when the window is being resized by the user.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_Resizing
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Resizing")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.ResizeEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string Resizing
		{
			get 
			{
				return GetProperty( ResizingID );
			}
			set 
			{
				SetProperty( ResizingID, value );
			}
		}
		
		///<summary>
		/// This event is raised after the window has been resized by the user.
		/// </summary>		
		#region LD_DialogWindowClientEvents_P_Resized
		/// <summary>
		/// This event is raised after the window has been resized by the user.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_Resized
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Resized")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.ResizeEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string Resized
		{
			get 
			{
				return GetProperty( ResizedID );
			}
			set 
			{
				SetProperty( ResizedID, value );
			}
		}

		///<summary>
		/// This event is raised before the window's state is changed.
		/// </summary>		
		#region LD_DialogWindowClientEvents_P_WindowStateChanging
		/// <summary>
		/// This event is raised before the window's state is changed.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_WindowStateChanging
		[LocalizedDescription("LD_DialogWindowClientEvents_P_WindowStateChanging")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.WindowStateCancelEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string WindowStateChanging
		{
			get 
			{
				return GetProperty( WindowStateChangingID );
			}
			set 
			{
				SetProperty( WindowStateChangingID, value );
			}
		}

		///<summary>
		/// This event is raised after the window's state is changed.
		/// </summary>	
		#region LD_DialogWindowClientEvents_P_WindowStateChanged
		/// <summary>
		/// This event is raised after the window's state is changed.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_WindowStateChanged
		[LocalizedDescription("LD_DialogWindowClientEvents_P_WindowStateChanged")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.PostBackEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string WindowStateChanged
		{
			get 
			{
				return GetProperty( WindowStateChangedID );
			}
			set 
			{
				SetProperty( WindowStateChangedID, value );
			}
		}
		
		///<summary>
		/// This event is raised after the control has been created is fully initialized.
		/// </summary>	
		#region LD_DialogWindowClientEvents_P_Loaded
		/// <summary>
		/// This event is raised after the control has been created is fully initialized.
		/// </summary>
		#endregion //LD_DialogWindowClientEvents_P_Loaded
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Loaded")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDialogWindow", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string Loaded
		{
			get 
			{
				return GetProperty( LoadedID );
			}
			set 
			{
				SetProperty( LoadedID, value );
			}
		}
		#endregion public properties

		/// <summary>
		/// Reads the owner's flags once and caches them, so every PostBackAction call uses the same
		/// flags object. The double cast through object lets the Owner reference be treated as a
		/// WebDialogWindow.
		/// </summary>
		private DialogWindowAutoPostBackFlags AutoPostBackFlags
		{
			get 
			{
				if ( _autoPostBack == null )
				{
					_autoPostBack = ((WebDialogWindow)(object)Owner).AutoPostBackFlags;
				}
				return _autoPostBack;
			}
		}
		#endregion //Properties

		#region Base Class Overrides
		
		/// <summary>
		/// Only Moved, Resized and WindowStateChanged can trigger an automatic postback. The
		/// in-progress events such as Moving, Resizing and WindowStateChanging, and all mouse and
		/// Loaded events, always map to Off.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName) 
		{
			
			// The switch matches on the same ID constants that the properties use, so the event
			// index and the property ID must stay equal.
			switch ( indexOfClientEventName ) 
			{
				case MovedID:
					return AutoPostBackFlags.Moved;
				case ResizedID:
					return AutoPostBackFlags.Resized;
				case WindowStateChangedID:
					return AutoPostBackFlags.WindowStateChange;				
			}
			// This is reached for every index without a case, including indexes outside 3..15.
			return AutoPostBackFlag.Off;
		}
		#endregion //Base Class Overrides
	}
}
