/*
 * Exposes the month calendar's client-side event handlers as string properties that the designer
 * and markup can set. Each property is stored in the base class under a fixed integer ID. The
 * constructor registers the local event names with the base class in an order that must match the
 * ID constants, so that an ID, its name and its stored handler all refer to the same event. Every
 * getter and setter forwards to GetProperty or SetProperty with its ID. PostBackAction is asked
 * about each event index and lets only the two completed-change events follow the owner's
 * auto-postback flags.
 */
using System;
using System.ComponentModel;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// This class defines the client-side events of the WebCalendar control.
    /// </summary>
    /// <seealso cref="ClientEventsBase"/>
	public class CalendarClientEvents : ClientEventsBase
	{
		#region Private Members

		#region Local

		/// <summary>
		/// The local IDs run from 3 to 18 with no gaps. They are the keys passed to GetProperty and
		/// SetProperty and also the indexes that PostBackAction compares against, so renumbering
		/// one means reordering the name array to match. Because they start at 3, indexes 0 to 2
		/// come before the first local name.
		/// </summary>
		private const int VisibleMonthChangingID = 3;
		/// <summary>
		/// VisibleMonthChanged, ID 4, is one of only two IDs that PostBackAction maps to an owner
		/// flag.
		/// </summary>
		private const int VisibleMonthChangedID = 4;
		private const int SelectionChangingID = 5;
		/// <summary>
		/// SelectionChanged, ID 6, is the other ID with a postback mapping; its Changing partner,
		/// ID 5, yields Off.
		/// </summary>
		private const int SelectionChangedID = 6;
		private const int RenderDayID = 7;
		private const int MouseDownID = 8;
		private const int MouseOverID = 9;
		private const int MouseOutID = 10;
		private const int KeyDownID = 11;
		private const int FocusID = 12;
		private const int BlurID = 13;
        /// <summary>
        /// The list events, IDs 14 to 18, continue the numbering directly after Blur (13) and pair,
        /// in the same order, with the last five names in the array.
        /// </summary>
        private const int ListOpeningID = 14;
        private const int ListOpenedID = 15;
        private const int ListClosingID = 16;
        private const int ListClosedID = 17;
        private const int ListAnimationStoppedID = 18;


		//only include names for the local events here
		private static string[] _namesLocal = new string[] {
			
			// IMPORTANT: 
			// THE CONSTANT ARRAY ORDER MUST MATCH EXACTLY THE CONSTANT VALUES.
			
			// IMPORTANT:
			// IF YOU NEED TO ADD NEW CLIENT-SIDE EVENTS
			// EX. IN A DERIVED CONTROL, BE SURE TO DEFINE
			// YOUR NEW CONSTANT EVENT VALUES AFTER THIS LIST
			// TO AVOID POSSIBLE COLLISIONS.
			//	***see _namesLocal.
			// YOU MUST ALSO SPECIFY THE TOTAL NUMBER OF CLIENT EVENTS
			// *** see NumberOfProperties
			"VisibleMonthChanging",
			"VisibleMonthChanged",
			"SelectionChanging",
			"SelectionChanged",
			"RenderDay",
			"MouseDown",
			"MouseOver",
			"MouseOut",
			"KeyDown",
			"Focus",
			"Blur",
            "ListOpening",
            "ListOpened",
            "ListClosing",
            "ListClosed",
            "ListAnimationStopped"
		};

		/// <summary>
		/// Equals the 16 entries of the name array, from VisibleMonthChanging at ID 3 to
		/// ListAnimationStopped at ID 18. Adding a name means raising this count together with the
		/// total in NumberOfProperties.
		/// </summary>
		private const int NumberOfPropertiesLocal = 16;

		#endregion Local

		#endregion Private Members

		#region Constructors

		/// <summary>
		/// The owner is typed as WebMonthCalendar here, which is what the cast of Owner in
		/// PostBackAction depends on. The base constructor runs before the body, so AddNames is
		/// called once per instance, before any event property is read or written.
		/// </summary>
		protected internal CalendarClientEvents(WebMonthCalendar owner, bool trackViewState) : base(owner, trackViewState)
		{
			//initialize collection of names
			AddNames( _namesLocal );
		}

		#endregion //Constructors

		#region Base Class Overrides

		#region PostBackAction

		/// <summary>
		/// Receives an event index and returns the postback behaviour for that client event. Only
		/// exact matches on SelectionChangedID and VisibleMonthChangedID are looked up on the
		/// owner. For example, index 6 returns whatever AutoPostBackFlags.SelectionChanged holds,
		/// while index 5 (SelectionChanging) or 11 (KeyDown) falls through to Off.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
            // The owner's flags are read at call time rather than cached, so changes to
            // AutoPostBackFlags made after construction are still honoured.
            if (indexOfClientEventName == SelectionChangedID)
                return ((WebMonthCalendar)this.Owner).AutoPostBackFlags.SelectionChanged;
            // Index 4 is checked after index 6; the order does not matter, because each comparison
            // is an exact match.
            if (indexOfClientEventName == VisibleMonthChangedID)
                return ((WebMonthCalendar)this.Owner).AutoPostBackFlags.VisibleMonthChanged;

			//by default
			return AutoPostBackFlag.Off;
		}

		#endregion //PostBackAction

		#endregion //Base Class Overrides

		#region Private Properties

		#region Local
		#region VisibleMonthChanging
		/// <summary>
		/// Each event property below follows the same pattern. DefaultValue("") marks an empty
		/// string as the designer default, and ClientSideEventArguments records the sender and
		/// event-argument types the client handler receives.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangingEventArgs" })]
		[SwitchToDesignView(true)]
		public string VisibleMonthChanging
		{
			get
			{
				// Reads the value stored under ID 3. It round-trips with the setter only because
				// both use the same constant.
				return this.GetProperty( VisibleMonthChangingID );
			}
			set
			{
				// Stores the handler string under ID 3. NotifyParentProperty(true) tells the
				// designer that a change here also changes the parent events object.
				this.SetProperty( VisibleMonthChangingID, value );
			}
		}

		#endregion //VisibleMonthChanging

		#region VisibleMonthChanged
		/// <summary>
		/// PostBackAction returns the owner's AutoPostBackFlags.VisibleMonthChanged value for ID 4,
		/// so whether this event posts back depends on that flag.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_CalendarClientEvents_VisibleMonthChanged" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangedEventArgs" })]
		[SwitchToDesignView( true )]
		public string VisibleMonthChanged
		{
			get
			{
				// Uses ID 4, the same ID that PostBackAction checks, which ties this handler to
				// the owner's VisibleMonthChanged flag.
				return this.GetProperty( VisibleMonthChangedID );
			}
			set
			{
				this.SetProperty( VisibleMonthChangedID, value );
			}
		}

		#endregion //VisibleMonthChanged

		#region SelectionChanging

		/// <summary>
		/// SelectionChanging has no postback mapping: PostBackAction returns Off for ID 5, whatever
		/// the owner's flags are.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_SelectionChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangingEventArgs" })]
		[SwitchToDesignView(true)]
		public string SelectionChanging
		{
			get
			{
				return this.GetProperty(SelectionChangingID);
			}
			set
			{
				this.SetProperty(SelectionChangingID, value);
			}
		}

		#endregion //SelectionChanging

		#region SelectionChanged

		/// <summary>
		/// Unlike SelectionChanging, ID 6 is looked up in PostBackAction, so the owner's
		/// AutoPostBackFlags.SelectionChanged decides whether this event posts back.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_SelectionChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangedEventArgs" })]
		[SwitchToDesignView(true)]
		public string SelectionChanged
		{
			get
			{
				return this.GetProperty(SelectionChangedID);
			}
			set
			{
				this.SetProperty(SelectionChangedID, value);
			}
		}

		#endregion //SelectionChanged

		#region RenderDay

		/// <summary>
		/// The RenderDay handler is declared with CalendarRenderDayEventArgs; ID 7 returns Off in
		/// PostBackAction.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_RenderDay")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarRenderDayEventArgs" })]
		[SwitchToDesignView(true)]
		public string RenderDay
		{
			get
			{
				return this.GetProperty(RenderDayID);
			}
			set
			{
				this.SetProperty(RenderDayID, value);
			}
		}

		#endregion //RenderDay

		#region MouseDown

		/// <summary>
		/// MouseDown and KeyDown are the only mouse, key and focus events here declared with
		/// CancelEventArgs. MouseOver, MouseOut, Focus and Blur declare the plain EventArgs type.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_CalendarClientEvents_MouseDown" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs" })]
		[SwitchToDesignView( true )]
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

		#endregion //MouseDown

		#region MouseOver

		/// <summary>
		/// MouseOver and MouseOut use the neighbouring IDs 9 and 10, and both return Off in
		/// PostBackAction.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_MouseOver")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[SwitchToDesignView(true)]
		public string MouseOver
		{
			get
			{
				return this.GetProperty(MouseOverID);
			}
			set
			{
				this.SetProperty(MouseOverID, value);
			}
		}

		#endregion //MouseOver

		#region MouseOut

		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_MouseOut")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[SwitchToDesignView(true)]
		public string MouseOut
		{
			get
			{
				return this.GetProperty(MouseOutID);
			}
			set
			{
				this.SetProperty(MouseOutID, value);
			}
		}

		#endregion //MouseOut

		#region KeyDown

		/// <summary>
		/// KeyDown uses ID 11 and, like MouseDown, declares CancelEventArgs for its handler.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_KeyDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs" })]
		[SwitchToDesignView(true)]
		public string KeyDown
		{
			get
			{
				return this.GetProperty(KeyDownID);
			}
			set
			{
				this.SetProperty(KeyDownID, value);
			}
		}

		#endregion //KeyDown

		#region Focus
		/// <summary>
		/// Focus and Blur, IDs 12 and 13, are the last events before the list events begin at 14.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_Focus")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[SwitchToDesignView(true)]
		public string Focus
		{
			get
			{
				return this.GetProperty(FocusID);
			}
			set
			{
				this.SetProperty(FocusID, value);
			}
		}

		#endregion //Focus

		#region Blur
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_Blur")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[SwitchToDesignView(true)]
		public string Blur
		{
			get
			{
				return this.GetProperty(BlurID);
			}
			set
			{
				this.SetProperty(BlurID, value);
			}
		}

		#endregion //Blur

        #region ListOpening
        /// <summary>
        /// The five list events have their own argument types, except that ListClosing and
        /// ListClosed both declare CalendarListCloseEventArgs.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListOpening")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpeningEventArgs" })]
         [SwitchToDesignView(true)]
        public string ListOpening
        {
            get
            {
                // Reads under ID 14, which pairs with the name "ListOpening", the twelfth entry of
                // the name array.
                return this.GetProperty(ListOpeningID);
            }
            set
            {
                this.SetProperty(ListOpeningID, value);
            }
        }
        #endregion //ListOpening

        #region ListOpened
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListOpened")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpenedEventArgs" })]
        [SwitchToDesignView(true)]
        public string ListOpened
        {
            get
            {
                return this.GetProperty(ListOpenedID);
            }
            set
            {
                this.SetProperty(ListOpenedID, value);
            }
        }
        #endregion //ListOpened

        #region ListClosing
        /// <summary>
        /// ListClosing shares its event-argument type with ListClosed but is stored under its own
        /// ID, 16.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListClosing")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs" })]
        [SwitchToDesignView(true)]
        public string ListClosing
        {
            get
            {
                return this.GetProperty(ListClosingID);
            }
            set
            {
                this.SetProperty(ListClosingID, value);
            }
        }
        #endregion //ListClosing

        #region ListClosed
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListClosed")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs" })]
        [SwitchToDesignView(true)]
        public string ListClosed
        {
            get
            {
                // Reads under ID 17, one below the highest local ID.
                return this.GetProperty(ListClosedID);
            }
            set
            {
                this.SetProperty(ListClosedID, value);
            }
        }
        #endregion //ListClosed

        #region ListAnimationStopped
        /// <summary>
        /// ListAnimationStopped holds the highest ID, 18, which is why the total further down is
        /// 19.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListAnimationStopped")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListAnimationStoppedEventArgs" })]
        [SwitchToDesignView(true)]
        public string ListAnimationStopped
        {
            get
            {
                return this.GetProperty(ListAnimationStoppedID);
            }
            set
            {
                // Any event added after this one needs ID 19 or higher, a new name at the end of
                // the array, and larger counts in both count constants.
                this.SetProperty(ListAnimationStoppedID, value);
            }
        }
        #endregion //ListAnimationStopped

		#endregion //Local

		#region Base Class Overrides

		#endregion //Base Class Overrides
		#endregion //Private Properties

		#region Public Properties

		#region Local

		#endregion //Local

		#region Base Class Overrides

		#endregion //Base Class Overrides

		#endregion //Public Properties

		#region Interfaces

		#region ICustomPropertyInfo / ICustomPropertyProvider

		/// <summary>
		/// Hides the inherited NumberOfProperties with a total of 19 for this class, one past the
		/// highest ID of 18, so IDs 0 through 18 are all counted. A derived class that adds events
		/// after 18 must raise this value again.
		/// </summary>
		protected new const int NumberOfProperties = 19;

		#endregion //ICustomPropertyInfo / ICustomPropertyProvider

		#endregion //Interfaces
	}
}
