using System;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
#region Infragistics Source Cleanup Region
 
using Infragistics.Web.UI;

#endregion // Infragistics Source Cleanup Region
namespace Infragistics.Web.UI.LayoutControls
{

#region SplitterClientEvents
/// <summary><b>SplitterClientEvents</b> enables to get <b>event notifications</b> sent from <span class="cls">WebSplitter</span> control.</summary>
/// <remarks><b>SplitterClientEvents</b> enables you to get event notifications that sent from <span class="cls">WebSplitter</span> control. This says that:
/// <ul>
///	 <li>The event was raised on the client side and has passed to the server for performing specific actions (AJAX event).</li>
///	 <li>The event has passed to the server side to rise only predefined events there.</li>
///	 <li>The event will be fully handled by the client-side default event.</li>
/// </ul>
/// The control uses a variety of client events that you can define to write client-side code in the JavaScript language or VBScript.</remarks>
/// <seealso cref="WebSplitter"/>
 
public class SplitterClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
{
	#region Private Members

	/// <summary>
	/// Each ID is the slot the base class uses to store this event's script. The IDs run 3 through
	/// 16 in the same order as _namesLocal, so the first name pairs with 3 and the last with 16.
	/// Renumbering one without reordering the other wires scripts to the wrong event.
	/// </summary>
	private const int SplitterBarMouseDownID = 3;
	private const int SplitterBarMouseUpID = 4;
	private const int SplitterBarMouseOverID = 5;
	private const int SplitterBarMouseOutID = 6;
	private const int SplitterBarMovingID = 7;
	private const int SplitterBarPositionChangingID = 8;
	private const int SplitterBarPositionChangedID = 9;
	private const int CollapseButtonMouseOverID = 10;
	private const int CollapseButtonMouseOutID = 11;
	private const int CollapsingID = 12;
	private const int CollapsedID = 13;
	private const int ExpandingID = 14;
	private const int ExpandedID = 15;
	private const int LoadedID = 16;
	/// <summary>
	/// Must equal the number of local IDs and names (14). The derived NumberOfProperties adds the
	/// base count, so a wrong value misplaces any slots added after these.
	/// </summary>
	private const int NumberOfPropertiesLocal = 14;

	/// <summary>
	/// Total property count for this class and its base. A subclass adding its own events would
	/// start numbering after this.
	/// </summary>
	protected const int NumberOfProperties = NumberOfPropertiesLocal + ClientEventsBase.NumberOfProperties;

	/// <summary>
	/// Filled lazily from the owning splitter on first use by PostBackAction; null until then.
	/// </summary>
	private SplitterAutoPostBackFlags _autoPostBack = null;

	/// <summary>
	/// Order is significant and must follow the ID constants above. AddNames registers these after
	/// the base class names.
	/// </summary>
	private static string[] _namesLocal = new string[] { "SplitterBarMouseDown", "SplitterBarMouseUp", "SplitterBarMouseOver", "SplitterBarMouseOut", "SplitterBarMoving", "SplitterBarPositionChanging", "SplitterBarPositionChanged", "CollapseButtonMouseOver", "CollapseButtonMouseOut", "Collapsing", "Collapsed", "Expanding", "Expanded", "Loaded" };

	#endregion //Private Members

    #region Constructor

	/// <summary>
	/// Initializes a new instance of the <see cref="SplitterClientEvents"/> class.
	/// </summary>
	protected internal SplitterClientEvents(WebSplitter owner, bool trackViewState) : 
		base(owner, trackViewState)
	{
		// Runs after the base constructor, so the base names are already registered and these
		// follow them.
		base.AddNames(SplitterClientEvents._namesLocal);
	}

	#endregion //Constructor

	#region SplitterBarMouseDown

	/// <summary>
	/// The client-side script that is executed when the <b>WebSplitter</b> SplitterBarMouseDown event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>SplitterBarMouseDown</b> event occurs when the user presses the mouse button over <span class="cls">WebSplitter</span> splitter bar.</p></remarks>
	/// <seealso cref="SplitterBarMouseUp"/>
	/// 
	
	[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseDown")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string SplitterBarMouseDown
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.SplitterBarMouseDownID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.SplitterBarMouseDownID, value);
		}
	}

	#endregion // SplitterBarMouseDown

	#region SplitterBarMouseUp

	/// <summary>
	/// The client-side script that is executed when the <b>WebSplitter</b> SplitterBarMouseUp event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>SplitterBarMouseUp</b> event occurs when the user releases the mouse button while the pointer is over a <span class="cls">WebSplitter</span> splitter bar.</p></remarks>
	/// <seealso cref="SplitterBarMouseDown"/>
	/// 
	
	[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseUp")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string SplitterBarMouseUp
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.SplitterBarMouseUpID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.SplitterBarMouseUpID, value);
		}
	}

	#endregion // SplitterBarMouseUp

	#region SplitterBarMouseOver

	/// <summary>
	/// A client-side script that is executed when the <b>WebSplitter</b> SplitterBarMouseOver event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>SplitterBarMouseOver</b> event occurs when the mouse pointer is moved onto the <span class="cls">WebSplitter</span> splitter bar.</p></remarks>
	/// <seealso cref="SplitterBarMouseOut"/>
	/// 
	
	[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOver")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string SplitterBarMouseOver
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.SplitterBarMouseOverID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.SplitterBarMouseOverID, value);
		}
	}

	#endregion // SplitterBarMouseOver

	#region SplitterBarMouseOut

	/// <summary> 
	/// The client-side script that is executed when the <b>WebSplitter</b> SplitterBarMouseOut event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>SplitterBarMouseOut</b> event occurs when the mouse pointer is moved off the <span class="cls">WebSplitter</span> splitter bar.</p></remarks>
	/// <seealso cref="SplitterBarMouseOver"/>
	/// 
	
	[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOut")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string SplitterBarMouseOut
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.SplitterBarMouseOutID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.SplitterBarMouseOutID, value);
		}
	}

	#endregion // SplitterBarMouseOut

	#region SplitterBarMoving

	/// <summary>
	/// A client-side script that is executed when the <b>WebSplitter</b> SplitterBarMoving event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>SplitterBarMoving</b> event occurs when  splittter bar is moved.</p></remarks>
	/// <seealso cref="SplitterBarPositionChanging"/> 
	
	[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMoving")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string SplitterBarMoving
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.SplitterBarMovingID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.SplitterBarMovingID, value);
		}
	}

	#endregion // SplitterBarMoving

	#region SplitterBarPositionChanging

	/// <summary>
	/// A client-side script that is executed when the <b>WebSplitter</b> SplitterBarPositionChanging event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>SplitterBarPositionChanging</b> event occurs when  splittter bar position is changed.</p></remarks>
	/// <seealso cref="SplitterBarMoving"/> 

	[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanging")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string SplitterBarPositionChanging
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.SplitterBarPositionChangingID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.SplitterBarPositionChangingID, value);
		}
	}

	#endregion // SplitterBarPositionChanging

	#region SplitterBarPositionChanged

	/// <summary>
	/// A client-side script that is executed when the <b>WebSplitter</b> SplitterBarPositionChanged event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>SplitterBarPositionChanged</b> event occurs when the splitterbar position is changed</p></remarks>
	
	[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanged")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionEventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string SplitterBarPositionChanged
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.SplitterBarPositionChangedID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.SplitterBarPositionChangedID, value);
		}
	}

	#endregion // SplitterBarPositionChanged

	#region CollapseButtonMouseOver

	/// <summary>
	/// The client-side script that is executed when the <b>WebSplitter</b> CollapseButtonMouseOver event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>CollapseButtonMouseOver</b> event occurs when the mouse pointer is moved over the <span class="cls">WebSplitter</span> collapse/expand button.</p></remarks>
	/// <seealso cref="CollapseButtonMouseOut"/>
	/// 
	
	[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOver")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string CollapseButtonMouseOver
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.CollapseButtonMouseOverID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.CollapseButtonMouseOverID, value);
		}
	}

	#endregion // CollapseButtonMouseOver

	#region CollapseButtonMouseOut

	/// <summary>
	/// Gets or sets String containing the name of the Java-script that is executed when the <b>WebSplitter</b> CollapseButtonMouseOut occurs.
	/// </summary>
	/// <remarks>
	/// <p class="body">CollapseButtonMouseOut event occurs when the mouse pointer is moved off the <span class="cls">WebSplitter</span> collapse/expand button.</p>
	/// <p class="body">You can handle the CollapseButtonMouseOut event to perform custom actions.</p>
	/// </remarks>
	/// <seealso cref="CollapseButtonMouseOver"/>
	
	[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOut")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string CollapseButtonMouseOut
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.CollapseButtonMouseOutID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.CollapseButtonMouseOutID, value);
		}
	}

	#endregion // CollapseButtonMouseOut

	#region Collapsing

	/// <summary>
	/// The client-side script that is executed when the <b>WebSplitter</b> Collapsing event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>Collapsing</b> event occurs when a <span class="cls">SplitterPane</span> is is about to be collapsed.</p></remarks>
	/// <seealso cref="Collapsed"/>
	/// <seealso cref="Expanding"/>
	/// <seealso cref="Expanded"/>
	/// 
	
	[LocalizedDescription("LD_SplitterClientEvents_P_Collapsing")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string Collapsing
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.CollapsingID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.CollapsingID, value);
		}
	}

	#endregion // Collapsing

	#region Collapsed

	/// <summary>
	/// The client-side script that is executed when the <b>WebSplitter</b> Collapsed event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>Collapsed</b> event occurs when a <span class="cls">SplitterPane</span> is collapsed.</p></remarks>
	/// <seealso cref="Collapsing"/>
	/// <seealso cref="Expanding"/>
	/// <seealso cref="Expanded"/>
	/// 
	
	[LocalizedDescription("LD_SplitterClientEvents_P_Collapsed")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string Collapsed
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.CollapsedID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.CollapsedID, value);
		}
	}

	#endregion // Collapsed

	#region Expanding

	/// <summary>
	/// The client-side script that is executed when the <b>WebSplitter</b> Expanding event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>Expanding</b> event occurs when a <span class="cls">SplitterPane</span> is about to be expanded.</p></remarks>
	/// <seealso cref="Collapsing"/>
	/// <seealso cref="Collapsed"/>
	/// <seealso cref="Expanded"/>
	/// 
	
	[LocalizedDescription("LD_SplitterClientEvents_P_Expanding")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string Expanding
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.ExpandingID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.ExpandingID, value);
		}
	}

	#endregion // Expanding

	#region Expanded

	/// <summary>
	/// The client-side script that is executed when the <b>WebSplitter</b> Expanded event occurs.
	/// </summary>
	/// <remarks><p class="body"><b>Expanded</b> event occurs when a <span class="cls">SplitterPane</span> is expanded.</p></remarks>
	/// <seealso cref="Collapsing"/>
	/// <seealso cref="Collapsed"/>
	/// <seealso cref="Expanding"/>
	/// 
	
	[LocalizedDescription("LD_SplitterClientEvents_P_Expanded")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string Expanded
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.ExpandedID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.ExpandedID, value);
		}
	}

	#endregion // Expanded

	#region Loaded

	/// <summary>
	/// Gets or sets String containing the name of the Java-script that is executed when the <b>WebSplitter</b> Loaded event occurs.
	/// </summary>
	/// <remarks>
	/// <p class="body">Loaded event occurs when the <span class="cls">WebSplitter</span> is completely loaded. You can handle it to perform client-side actions on this event.</p>
	/// </remarks>
	
	[LocalizedDescription("LD_SplitterClientEvents_P_Loaded")]
	[NotifyParentProperty(true)]
	[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
	[DefaultValue("")]
	[SwitchToDesignView(true)]

	public string Loaded
	{
		get
		{
			return (string)base.GetProperty(SplitterClientEvents.LoadedID);
		}
		set
		{
			base.SetProperty(SplitterClientEvents.LoadedID, value);
		}
	}

	#endregion // Loaded


	#region Base Class Overrides

	/// <summary>
	/// Casts Owner to WebSplitter, which holds because the constructor accepts only a WebSplitter
	/// owner. The flags object is read once and reused for every later call.
	/// </summary>
	private SplitterAutoPostBackFlags AutoPostBackFlags
	{
		get
		{
			if ( null == _autoPostBack)
				_autoPostBack = ((WebSplitter)this.Owner).AutoPostBackFlags;
			return _autoPostBack;
		}
	}

	/// <summary>
	/// Decides which client events also post back to the server. Only Collapsed, Expanded and
	/// SplitterBarPositionChanged can post back, each according to its own flag on the splitter.
	/// Every other event stays client-only.
	/// </summary>
	protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
	{
		//since this method is called only when at least one event is assigned, we can avoid
		//casting unnecessarily and do it in where a value is needed
		int id = indexOfClientEventName;

		// The case labels are literal numbers that mirror CollapsedID (13), ExpandedID (15) and
		// SplitterBarPositionChangedID (9). Renumbering those constants needs the same change
		// here, or the flag is read for the wrong event.
		switch (id)
		{

			case 13:    // Collapsed
				return this.AutoPostBackFlags.Collapsed;
			case 15:    // Expanded
				return this.AutoPostBackFlags.Expanded;

			case 9:     // SplitterBarPositionChanged
				return this.AutoPostBackFlags.SplitterBarPositionChanged;
		}

		// Mouse, moving, changing, collapsing, expanding and load events fall through to here and
		// never post back.
		return AutoPostBackFlag.Off;
	}

	#endregion //Base Class Overrides
}
#endregion Client Events
}
