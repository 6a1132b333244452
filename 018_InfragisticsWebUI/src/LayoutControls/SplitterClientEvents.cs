using System;



using System.ComponentModel;




using Infragistics.Shared;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>	
	/// Contains properties for each client-side event. 
	/// </summary>
	public class SplitterClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
	{
		
		
		#region Constants
		#region Client-side event name constants



        /// <summary>
        /// Each ID is the slot used by GetProperty and SetProperty, and it must stay in step with
        /// the position of its name in _namesLocal. Local IDs start at 3, so slots below 3 belong
        /// to the base class.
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
		/// Count of local events. It must equal the length of _namesLocal and the number of IDs
		/// from 3 to 16.
		/// </summary>
		private const int NumberOfPropertiesLocal = 14;

		#endregion Client-side event name constants

		#region Other Constants



		/// <summary>
		/// The total number of properties registered for this type
		/// </summary>
		/// <remarks>
		/// When deriving from this type, you must 
		/// override the NumberOfProperties constant with the new
		/// directive and add the number of properties represented by
		/// the derived type to it.
		/// </remarks>
		protected new const int NumberOfProperties = 17;

		#endregion Other Constants
		#endregion //Constants

		#region Members
		/// <summary>
		/// The order must match the ID constants. The first name pairs with ID 3 and the last with
		/// ID 16, so reordering or inserting a name shifts every event onto the wrong slot.
		/// </summary>
		private static string[] _namesLocal = new string[]
		{
			"SplitterBarMouseDown",
			"SplitterBarMouseUp",
			"SplitterBarMouseOver",
			"SplitterBarMouseOut",
			"SplitterBarMoving",
			"SplitterBarPositionChanging",
			"SplitterBarPositionChanged",
			"CollapseButtonMouseOver",
			"CollapseButtonMouseOut",
			"Collapsing",
			"Collapsed",
			"Expanding",
			"Expanded",
			"Loaded"
		};
		/// <summary>
		/// Filled lazily from the owning splitter on first use, then reused.
		/// </summary>
		private SplitterAutoPostBackFlags _autoPostBack;
		#endregion //Members
		#region Constructor
		/// <summary>
		/// Initializes a new instance of this class
		/// </summary>
		/// <param name="owner">The object that manages this instance.</param>
		/// <param name="trackViewState">Determines if changes made to property values after the page returns from the server are saved.</param>
		protected internal SplitterClientEvents( WebSplitter owner, bool trackViewState )
			: base( owner, trackViewState )
		{
			// Registers the local names after the base constructor has set up its own entries, so
			// they follow the base slots.
			AddNames(_namesLocal);
		}
		#endregion //Constructor
		#region Base Class Overrides

		#region AutoPostBack
		/// <summary>
		/// Overriden. Gets the <see cref="AutoPostBackFlag"/> for the client event according to the event name and the associated flags set in <see cref="SplitterAutoPostBackFlags"/> instance.
		/// </summary>
		/// <param name="indexOfClientEventName"><see cref="ClientEventsBase"/> defines properties <see cref="SplitterBarPositionChanged"/>, <see cref="Collapsed"/> and <see cref="Expanded"/>to which you can subscribe them to server event handler method. In that case <see cref="Owner"/> is set with property <see cref="WebSplitter.Page"/>. In that case the property <see cref="WebSplitter.AutoPostBackFlags"/> is used to obtain the flag for the client event.</param>
		/// <returns>Returns the <see cref="AutoPostBackFlag"/> according to the event name in the specified param and the associated flags set in <see cref="SplitterAutoPostBackFlags"/> instance.</returns> 
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only three events can trigger a post back: Collapsed, Expanded and
			// SplitterBarPositionChanged. Every other ID, including ones the base class defines,
			// falls through to Off.
			int indexEvent = indexOfClientEventName;
			switch ( indexEvent )
			{
				// Each returned flag comes from the owning splitter's AutoPostBackFlags, so page
				// settings decide whether these events post back.
				case CollapsedID: return AutoPostBackFlags.Collapsed;
				case ExpandedID: return AutoPostBackFlags.Expanded;
				case SplitterBarPositionChangedID: return AutoPostBackFlags.SplitterBarPositionChanged;
			}
			// Events with no matching case never post back, whatever the page sets.
			return AutoPostBackFlag.Off;
		}
		#endregion //AutoPostBack

		#endregion //Base Class Overrides
		#region Private Properties
		/// <summary>
		/// Casts Owner to WebSplitter, so this class only works when the constructor received a
		/// WebSplitter. The first read caches the owner's flags object, and later reads return that
		/// same reference.
		/// </summary>
		private SplitterAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// Fetches the flags only once. Replacing the owner's flags object after this point
				// is not seen here.
				if ( _autoPostBack == null )
					_autoPostBack = ((WebSplitter)Owner).AutoPostBackFlags;
				return _autoPostBack;
			}
		}
		#endregion //Private Properties
		#region Properties

		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.EventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseDown"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
        public string SplitterBarMouseDown
        {
			get
			{
                // An unset handler reads as the default empty string, matching DefaultValue("").
                return GetProperty(SplitterBarMouseDownID);
			}
			set
			{
                SetProperty(SplitterBarMouseDownID, value);
			}
		}

		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.EventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseUp"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
		public string SplitterBarMouseUp
		{
			get
			{
                return GetProperty(SplitterBarMouseUpID);
			}
			set
			{
                SetProperty(SplitterBarMouseUpID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.EventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOver"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
		public string SplitterBarMouseOver
		{
			get
			{
                return GetProperty(SplitterBarMouseOverID);
			}
			set
			{
                SetProperty(SplitterBarMouseOverID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>
		/// <remarks>
		///	The SplitterBarMouseOut event occurs when the user mouse out the splitter bar.		
		/// </remarks>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.EventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOut"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
		public string SplitterBarMouseOut
		{
			get
			{
                return GetProperty(SplitterBarMouseOutID);
			}
			set
			{
                SetProperty(SplitterBarMouseOutID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>
		/// <remarks>
		///	The SplitterBarMoving event is raised after the SplitterBarPositionChanging one when you are resizing splitter bar.
		///	The difference between the SplitterBarMoving and SplitterBarPositionChanging client event is that the SplitterBarMoving is not raised when there was a resizing occurred but previous size was equals to the new one.		
		/// </remarks>




        [Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMoving"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
		public string SplitterBarMoving
		{
			get
			{
                return GetProperty(SplitterBarMovingID);
			}
			set
			{
                SetProperty(SplitterBarMovingID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>
		/// <remarks>
		///	The event occurs when user resizes the splitter panes.
		/// </remarks>




        [Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanging"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
        public string SplitterBarPositionChanging
        {
			get
			{
                return GetProperty(SplitterBarPositionChangingID);
			}
			set
			{
                SetProperty(SplitterBarPositionChangingID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>
		/// <remarks>
		///	The SplitterBarPositionChanged event occurs when the user mouse up the splitter's bar and the panes' sizes are changed.
		/// </remarks>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.SplitterBarPositionEventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanged"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
        public string SplitterBarPositionChanged
        {
			get
			{
                return GetProperty(SplitterBarPositionChangedID);
			}
			set
			{
                SetProperty(SplitterBarPositionChangedID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.EventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOver"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
		public string CollapseButtonMouseOver
		{
			get
			{
                return GetProperty(CollapseButtonMouseOverID);
			}
			set
			{
                SetProperty(CollapseButtonMouseOverID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.EventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOut"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
		public string CollapseButtonMouseOut
		{
			get
			{
                return GetProperty(CollapseButtonMouseOutID);
			}
			set
			{
                SetProperty(CollapseButtonMouseOutID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_Collapsing"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
		public string Collapsing
		{
			get
			{
                return GetProperty(CollapsingID);
			}
			set
			{
                SetProperty(CollapsingID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_Collapsed"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
        public string Collapsed
        {
			get
			{
                return GetProperty(CollapsedID);
			}
			set
			{
                SetProperty(CollapsedID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_Expanding"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
		public string Expanding
		{
			get
			{
                return GetProperty(ExpandingID);
			}
			set
			{
                SetProperty(ExpandingID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_Expanded"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
		public string Expanded
		{
			get
			{
                return GetProperty(ExpandedID);
			}
			set
			{
                SetProperty(ExpandedID, value);
			}
		}


		/// <summary>
		/// Contains the JavaScript events that are available for the client-side object. 
		/// </summary>




		[Infragistics.Web.UI.Framework.ClientSideEventArguments( new string[]{
			"sender", "Infragistics.Web.UI.WebSplitter",
			"eventArgs", "Infragistics.Web.UI.EventArgs"}
		)
		]
		[
		Infragistics.Web.UI.Framework.SwitchToDesignView( true ),
        LocalizedDescription("LD_SplitterClientEvents_P_Loaded"),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
        ]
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

		#endregion //Properties
	}
}
