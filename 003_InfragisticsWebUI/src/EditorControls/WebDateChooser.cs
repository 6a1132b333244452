using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Data;
using System.Web;
using System.Text;
using Infragistics.Web.UI.Framework;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Security.Permissions;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Client Events supported by the DateChooser editor control.
    /// </summary>
	public class CalendarClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
	{
        /// <summary>
        /// Event IDs run contiguously from 3 to 18. NumberOfPropertiesLocal and the order of
        /// _namesLocal both depend on this, so a new event goes after ListAnimationStoppedID with
        /// the next number.
        /// </summary>
        private const int VisibleMonthChangingID = 3;
        private const int VisibleMonthChangedID = 4;
        private const int SelectionChangingID = 5;
        private const int SelectionChangedID = 6;
        private const int RenderDayID = 7;
        private const int MouseDownID = 8;
        private const int MouseOverID = 9;
        private const int MouseOutID = 10;
        private const int KeyDownID = 11;
        private const int FocusID = 12;
        private const int BlurID = 13;
        private const int ListOpeningID = 14;
        private const int ListOpenedID = 15;
        private const int ListClosingID = 16;
        private const int ListClosedID = 17;
        private const int ListAnimationStoppedID = 18;


        /// <summary>
        /// This is the count of local events, 18 - 3 + 1 = 16, which matches the 16 entries in
        /// _namesLocal. It only stays right while the first and last IDs remain the ends of the
        /// contiguous range.
        /// </summary>
        private const int NumberOfPropertiesLocal = ListAnimationStoppedID - VisibleMonthChangingID + 1;
		/// <summary>
		/// Derived types can build on this total, which is the local events plus those already
		/// counted by the base class.
		/// </summary>
		protected const int NumberOfProperties = NumberOfPropertiesLocal + ClientEventsBase.NumberOfProperties;		

		/// <summary>
		/// The names appear in the same order as the ID constants, from VisibleMonthChanging (3) to
		/// ListAnimationStopped (18). Reordering or inserting a name without moving its ID pairs
		/// event names with the wrong slots.
		/// </summary>
		private static string[] _namesLocal = new string[] {"VisibleMonthChanging",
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
                                                            "ListAnimationStopped"};



		/// <summary>
		/// The owner is typed as WebMonthCalendar here, and PostBackAction casts Owner back to that
		/// type.
		/// </summary>
		protected internal CalendarClientEvents( WebMonthCalendar owner, bool trackViewState )
			: base( owner, trackViewState )
		{
			// The local event names are registered as soon as the instance is built, so they are
			// available before any property is read or set.
			this.AddNames( CalendarClientEvents._namesLocal );
		}		

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the VisibleMonthChanging event is fired.
        /// If AutoPostBack flag 'VisibleMonthChanging' is enabled it will fire postback only if the 'cancel' parameter is not set to true in the event handler.
        /// The event has the following named parameters: sender and eventArgs.
        /// The eventArgs provides: cancel, nextMonth, monthToDisplay as properties.
        /// Setting monthToDisplay overrides the month to display. The cancel if true cancels the operation.
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangingEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanging")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string VisibleMonthChanging
        {
            // Every event property reads and writes its own ID slot through the base class. The
            // property name has to stay paired with the matching ID constant.
            get { return this.GetProperty(CalendarClientEvents.VisibleMonthChangingID); }
            // The value stored here is the name of a client-side function, not script code.
            set { this.SetProperty(CalendarClientEvents.VisibleMonthChangingID, value); }
        }

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the VisibleMonthChanged event is fired.
        /// If AutoPostBack flag 'VisibleMonthChanged' is enabled it will fire postback whether this event fires or not.
        /// The event has the following named parameters: sender and eventArgs.
        /// The eventArgs provides newVisibleMonth and oldVisibleMonth as properties.        
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangedEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanged")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string VisibleMonthChanged
        {
            // Of all these events, only VisibleMonthChanged and SelectionChanged are mapped to a
            // server postback flag in PostBackAction.
            get { return this.GetProperty(CalendarClientEvents.VisibleMonthChangedID); }
            set { this.SetProperty(CalendarClientEvents.VisibleMonthChangedID, value); }
        }        
        
        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the SelectionChanging event is fired
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangingEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_SelectionChanging")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string SelectionChanging
        {
            // SelectionChanging has no postback mapping in PostBackAction, so it always reports
            // AutoPostBackFlag.Off.
            get { return this.GetProperty(CalendarClientEvents.SelectionChangingID); }
            set { this.SetProperty(CalendarClientEvents.SelectionChangingID, value); }
        }

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the SelectionChanged event is fired
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangedEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_SelectionChanged")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string SelectionChanged
        {
            // SelectionChanged is one of the two events whose postback behaviour comes from the
            // owner's AutoPostBackFlags.
            get { return this.GetProperty(CalendarClientEvents.SelectionChangedID); }
            set { this.SetProperty(CalendarClientEvents.SelectionChangedID, value); }
        }

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the RenderDay event is fired
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarRenderDayEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_RenderDay")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string RenderDay
        {
            get { return this.GetProperty(CalendarClientEvents.RenderDayID); }
            set { this.SetProperty(CalendarClientEvents.RenderDayID, value); }
        }

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the Focus event is fired        
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_Focus")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Focus
        {
            get { return this.GetProperty(CalendarClientEvents.FocusID); }
            set { this.SetProperty(CalendarClientEvents.FocusID, value); }
        }

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the Blur event is fired       
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[LocalizedDescription("LD_CalendarClientEvents_Blur")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Blur
        {
            get { return this.GetProperty(CalendarClientEvents.BlurID); }
            set { this.SetProperty(CalendarClientEvents.BlurID, value); }
        }

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the KeyDown event is fired
        /// If AutoPostBack flag 'KeyDown' is enabled it will fire postback only if the 'cancel' parameter is not set to true in the event handler. 
        /// The event has the following named parameters: sender and eventArgs.
        /// The eventArgs provides: cancel as a property.        
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_KeyDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string KeyDown
        {
            get { return this.GetProperty(CalendarClientEvents.KeyDownID); }
            set { this.SetProperty(CalendarClientEvents.KeyDownID, value); }
        }
        
        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the MouseDown event is fired
        /// If AutoPostBack flag 'MouseDown' is enabled it will fire postback only if the 'cancel' parameter is not set to true in the event handler. 
        /// The event has the following named parameters: sender and eventArgs.
        /// The eventArgs provides: cancel as a property.
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_MouseDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MouseDown
        {
            get { return this.GetProperty(CalendarClientEvents.MouseDownID); }
            set { this.SetProperty(CalendarClientEvents.MouseDownID, value); }
        }
        
        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the MouseOver event is fired
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_MouseOver")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MouseOver
        {
            get { return this.GetProperty(CalendarClientEvents.MouseOverID); }
            set { this.SetProperty(CalendarClientEvents.MouseOverID, value); }
        }

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the MouseOut event is fired         
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_MouseOut")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MouseOut
        {
            get { return this.GetProperty(CalendarClientEvents.MouseOutID); }
            set { this.SetProperty(CalendarClientEvents.MouseOutID, value); }
        }

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the ListOpening event is fired        
        /// If AutoPostBack flag 'ListOpening' is enabled it will fire postback only if the 'cancel' parameter is not set to true in the event handler. 
        /// The event has the following named parameters: sender and eventArgs.
        /// The eventArgs provides: cancel as a property.
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpeningEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_ListOpening")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ListOpening
        {
            get { return this.GetProperty(CalendarClientEvents.ListOpeningID); }
            set { this.SetProperty(CalendarClientEvents.ListOpeningID, value); }
        }

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the ListOpened event is fired        
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpenedEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_ListOpened")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ListOpened
        {
            get { return this.GetProperty(CalendarClientEvents.ListOpenedID); }
            set { this.SetProperty(CalendarClientEvents.ListOpenedID, value); }
        }

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the ListClosing event is fired        
        /// If AutoPostBack flag 'ListClosing' is enabled it will fire postback only if the 'cancel' parameter is not set to true in the event handler. 
        /// The event has the following named parameters: sender and eventArgs.
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_ListClosing")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ListClosing
        {
            get { return this.GetProperty(CalendarClientEvents.ListClosingID); }
            set { this.SetProperty(CalendarClientEvents.ListClosingID, value); }
        }
        
        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the ListClosed event is fired        
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_ListClosed")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ListClosed
        {
            get { return this.GetProperty(CalendarClientEvents.ListClosedID); }
            set { this.SetProperty(CalendarClientEvents.ListClosedID, value); }
        }

        /// <summary>
        /// Gets and sets the name of the client side JavaScript function that should be executed when the ListAnimationStopped event is fired        
        /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListAnimationStoppedEventArgs")]
        [LocalizedDescription("LD_CalendarClientEvents_ListAnimationStopped")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ListAnimationStopped
        {
            get { return this.GetProperty(CalendarClientEvents.ListAnimationStoppedID); }
            set { this.SetProperty(CalendarClientEvents.ListAnimationStoppedID, value); }
        }

        /// <summary>
        /// Gets key/value property where key is event name and value is flag if AutoPostBack is enabled
        /// </summary>
        /// <param name="indexOfClientEventName">Index of name of the delegate in name collection</param>
        /// <returns>Key/value property where key is event name and value is flag if AutoPostBack is enabled</returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // The incoming index is compared directly with the ID constants, so an event's index
            // and its property ID are the same number. Only SelectionChanged and
            // VisibleMonthChanged consult the owner's flags, and every other event, including the
            // cancellable ones, returns Off. The cast throws InvalidCastException if Owner is not
            // a WebMonthCalendar.
            if (indexOfClientEventName == CalendarClientEvents.SelectionChangedID)
                return ((WebMonthCalendar)this.Owner).AutoPostBackFlags.SelectionChanged;
            else if (indexOfClientEventName == CalendarClientEvents.VisibleMonthChangedID)
                return ((WebMonthCalendar)this.Owner).AutoPostBackFlags.VisibleMonthChanged;
            else
                return AutoPostBackFlag.Off;
        }        
	}

    /// <summary>
    /// Provides css classes used when rendering the calendar.
    /// </summary>
    public class CalendarCssClasses
    {
        /// <summary>
        /// Reset and IsEmpty rebuild every key as this prefix plus an index from 0 to NumberOfProps
        /// - 1. For example, "CS" + 7 gives "CS7", which is PressedNextPrevButtonCssClassID. The
        /// key constants below must therefore follow that exact pattern.
        /// </summary>
        private const String CSSProperty = "CS";

        /// <summary>
        /// The keys are numbered by position and not in the order the properties appear in the
        /// file. A new class needs the next free number, which is currently CS24.
        /// </summary>
        private const String HeaderCssClassID = "CS0";
        private const String FooterCssClassID = "CS1";
        private const String HoverFooterCssClassID = "CS2";
        private const String PressedFooterCssClassID = "CS3";
        private const String DayOfTheWeekCssClassID = "CS4";
        private const String NextPrevButtonCssClassID = "CS5";
        private const String HoverNextPrevButtonCssClassID = "CS6";
        private const String PressedNextPrevButtonCssClassID = "CS7";
        private const String MonthYearCssClassID = "CS8";
        private const String HoverMonthYearCssClassID = "CS9";
        private const String PressedMonthYearCssClassID = "CS10";
        private const String WeekNumberCssClassID = "CS11";

        private const String DayCssClassID = "CS12";
        private const String WeekendDayCssClassID = "CS13";
        private const String OtherMonthDayCssClassID = "CS14";
        private const String TodayDayCssClassID = "CS15";
        private const String HoverDayCssClassID = "CS16";
        private const String SelectedDayCssClassID = "CS17";
        private const String FocusDayCssClassID = "CS18";
        private const String DisabledDayCssClassID = "CS19";

        private const String DropDownListCssClassID = "CS20";
        private const String ListItemCssClassID = "CS21";
        private const String HoverListItemCssClassID = "CS22";
        private const String SelectedListItemCssClassID = "CS23";
        
        /// <summary>
        /// This must equal the number of CS keys, which is 24 for CS0 through CS23. If it is lower,
        /// Reset and IsEmpty skip the highest keys. If it is higher, they probe keys that no
        /// property uses.
        /// </summary>
        private const Int32 NumberOfProps = 24;

        /// <summary>
        /// Every accessor checks this for null. With no owner, reads return String.Empty and writes
        /// are ignored without an error.
        /// </summary>
        private RunBot _owner;

        /// <summary>
        /// The owner is supplied only from inside the assembly and is never replaced after
        /// construction.
        /// </summary>
        internal CalendarCssClasses(RunBot owner)
        {
            this._owner = owner;
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the header of calendar element. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HeaderCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String HeaderCssClass
        {
            get
            {
                // All getters go through GetValue, so a missing owner yields String.Empty rather
                // than null.
                return this.GetValue(CalendarCssClasses.HeaderCssClassID);
            }
            set
            {
                // All setters go through SetValue. That validation means a value containing a
                // comma or a quote throws instead of being stored.
                this.SetValue(CalendarCssClasses.HeaderCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the footer of calendar element. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_FooterCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String FooterCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.FooterCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.FooterCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the footer of calendar element when the mouse is hovering it. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HoverFooterCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String HoverFooterCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.HoverFooterCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.HoverFooterCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the footer of calendar element when the left mouse button is pressed on it. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_PressedFooterCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String PressedFooterCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.PressedFooterCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.PressedFooterCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the day of week element. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_DayOfTheWeekCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String DayOfTheWeekCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.DayOfTheWeekCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.DayOfTheWeekCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the day element. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_DayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String DayCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.DayCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.DayCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the day element when the mouse is hovering it. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HoverDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String HoverDayCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.HoverDayCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.HoverDayCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the weekend day element. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_WeekendDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String WeekendDayCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.WeekendDayCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.WeekendDayCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the other mount day element. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_OtherMonthDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String OtherMonthDayCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.OtherMonthDayCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.OtherMonthDayCssClassID, value);
            }
        }


        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the today day element. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_TodayDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String TodayDayCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.TodayDayCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.TodayDayCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the selection day element. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_SelectedDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String SelectedDayCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.SelectedDayCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.SelectedDayCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the focus day element. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_FocusDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String FocusDayCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.FocusDayCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.FocusDayCssClassID, value);
            }
        }


        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the disabled day element. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_DisabledDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String DisabledDayCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.DisabledDayCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.DisabledDayCssClassID , value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the week number element. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_WeekNumberCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String WeekNumberCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.WeekNumberCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.WeekNumberCssClassID, value);
            }
        }                

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the next previous buttons. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_NextPrevButtonCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String NextPrevButtonCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.NextPrevButtonCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.NextPrevButtonCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to next previous buttons when the mouse is hovering it. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HoverNextPrevButtonCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String HoverNextPrevButtonCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.HoverNextPrevButtonCssClassID); 
            }
            set
            {
                this.SetValue(CalendarCssClasses.HoverNextPrevButtonCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the next previous buttons when you left click it. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_PressedNextPrevButtonCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String PressedNextPrevButtonCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.PressedNextPrevButtonCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.PressedNextPrevButtonCssClassID, value);
            }
        }


        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the showing month year. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_MonthYearCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String MonthYearCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.MonthYearCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.MonthYearCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the showing month year when the mouse is hovering it. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HoverMonthYearCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String HoverMonthYearCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.HoverMonthYearCssClassID);
            }
            set 
            {
                this.SetValue(CalendarCssClasses.HoverMonthYearCssClassID, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the showing month year when the left mouse button is pressed on it. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_PressedMonthYearCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String PressedMonthYearCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.PressedMonthYearCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.PressedMonthYearCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the list when enabling month year drop down. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_DropDownListCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String DropDownListCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.DropDownListCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.DropDownListCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the items list when enabling month year drop down. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_ListItemCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String ListItemCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.ListItemCssClassID);
            }
            set 
            {
                this.SetValue(CalendarCssClasses.ListItemCssClassID, value);
            }
        }


        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the items list when the mouse is hovering it and enabling month year drop down. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HoverListItemCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String HoverListItemCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.HoverListItemCssClassID);
            }
            set
            {
                this.SetValue(CalendarCssClasses.HoverListItemCssClassID, value);
            }
        }

        /// <summary>
        /// Gets and sets the CssClass name that will be applied to the selected item when enabling month year dropdown. URL Encoded.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_SelectedListItemCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public String SelectedListItemCssClass
        {
            get
            {
                return this.GetValue(CalendarCssClasses.SelectedListItemCssClassID);
            }
            set 
            {
                this.SetValue(CalendarCssClasses.SelectedListItemCssClassID, value);
            }
        }

        /// <summary>
        /// Get the value from the state
        /// </summary>
        /// <param name="id">The id to get</param>
        internal String GetValue( String id )
        {
            // String.Empty is passed as the second argument to the owner's GetValue for every key.
            if( null != this._owner )
            {
                // The result is returned as it is, with no validation. Only SetValue checks the
                // characters.
                return this._owner.GetValue( id, String.Empty );
            }
            return String.Empty;
        }

        /// <summary>
        /// Set a value in the state
        /// </summary>
        /// <param name="id">The id to set</param>
        /// <param name="val">The value of the id</param>
        internal void SetValue( String id, String val )
        {
            // Without an owner there is nowhere to store the value, so the call returns before any
            // validation. This means invalid characters are not reported in that case.
            if( null == this._owner )
            {
                return;
            }

            // A null value skips the character check and is passed through to the owner unchanged.
            if ( val != null )
            {
                // A comma, double quote or single quote is rejected. A value such as "a,b" or
                // "x'y" throws, while "day-cell selected" is accepted, because spaces are not
                // checked.
                if ( val.IndexOf( ',' ) >= 0 || val.IndexOf( '"' ) >= 0 || val.IndexOf( '\'' ) >= 0 )
                {
                    // The exception text comes from the localized resource, so the message follows
                    // the resource culture.
                    String str = SR.GetString( "LS_CalendarCssClasses_CssValueException" ); 
                    // NotSupportedException is raised from the property setter, so callers setting
                    // these classes from markup or code see it at assignment time.
                    throw new NotSupportedException( str );
                }
            }

            // The value is stored as an object under the string key. An empty string is stored
            // like any other value, and Reset relies on that to clear entries.
            this._owner.SetValue( id, (object)val );
        }

        /// <summary>
        /// Reset all properties to their default value.
        /// </summary>
        public void Reset()
        {
            // Without an owner there is no stored state, so there is nothing to reset.
            if( null == this._owner )
            {
                return;
            }

            //reset props only if necessary, so the IsDirty flag for viewstate is not set.
            for( int i = 0; i < NumberOfProps; i++ )
            {
                // Only keys that currently hold text are rewritten. Writing String.Empty over an
                // already empty value is avoided, so state that is already clean stays unchanged.
                if( this.GetValue( CalendarCssClasses.CSSProperty + i ).Length > 0 )
                {
                    // This clears through SetValue. String.Empty contains no rejected characters,
                    // so it never throws here.
                    this.SetValue( CalendarCssClasses.CSSProperty + i, String.Empty );
                }
            }
        }
        
		/// <summary>
		/// Determines whether all properties contain their default values.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public bool IsEmpty
		{
			get
			{			
                // A missing owner counts as empty, because every getter would return String.Empty
                // anyway.
                if( null == this._owner )
                {
                    return true;
                }

                // Scans every key from CS0 to CS23 and stops at the first one that holds text.
                for( int i = 0; i < NumberOfProps; i++ )
                {
                    // A value counts as set only when it has at least one character, so an empty
                    // string stored by Reset still counts as default.
                    if( this.GetValue( CalendarCssClasses.CSSProperty + i ).Length > 0 )
                    {
                        return false;
                    }
                }				
				return true;
			}				
		}

        /// <summary>
        /// Returns a string. Used by the designer.
        /// </summary>
        /// <returns>An empty string if all properties contain their default values, LD_HasData if at least on property contains a value.</returns>
        public override string ToString()
        {
            // The designer sees an empty string when no class is set, and the localized LD_HasData
            // text as soon as any one of the 24 classes has a value.
            if( this.IsEmpty )
            {
                return String.Empty;
            }

            // The returned text is a localized marker that data is present. It does not list the
            // class names.
            return SR.GetString( "LD_HasData" );
        }				

	}
}
