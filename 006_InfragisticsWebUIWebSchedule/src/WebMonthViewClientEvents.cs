namespace Infragistics.WebUI.WebSchedule
{
    #region Using directives

    using System;
    using System.Web.UI;
    using Infragistics.WebUI.WebControls;
    using System.Drawing.Design;
    using System.ComponentModel;
    using Infragistics.WebUI.Design;

    #endregion //Using directives

    /// <summary>
    /// Object which encapsulates the client-side events for the WebMonthView object 
    /// of Infragistics ASP.NET Web Schedule
    /// </summary>
    /// <seealso cref="Infragistics.WebUI.WebSchedule.WebMonthView"/>
    public class WebMonthViewClientEvents : SmartClientEvents
    {
        #region Private members
        /// <summary>
        /// Each getter and setter reads its entry by position, so the order here is fixed:
        /// initialize, navigatenext, navigateprevious, click, dblclick, mousedown, mouseup.
        /// Inserting or reordering a name shifts every property after it onto the wrong event.
        /// </summary>
        private static readonly string[] clientNames = new string[] { "initialize", "navigatenext", "navigateprevious", "click", "dblclick", "mousedown", "mouseup" };
        #endregion Private members

        #region Constructors
        /// <summary>
        /// Internal so that only code in this assembly creates the events object for its owner;
        /// trackViewState is passed straight through to the base class.
        /// </summary>
        internal WebMonthViewClientEvents( object owner, bool trackViewState ) : base( owner, trackViewState ) { }
        #endregion Constructors

        #region Client Side Events
        /// <summary>
        /// Called after Month View has been initialized.
        /// The declaration for the 'Initialize' event has the following parameters:
        /// This : This Object as type oMonthView
        /// </summary>
        [LocalizedDescription( "LD_WebMonthViewClientEvents_P_Initialize" )]
        [NotifyParentProperty( true )]
        [Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [DefaultValue( "" )]
        [ClientSideEventArguments( "oMonthView" )]
        public string Initialize
        {
            get
            {
                // Index 0 is "initialize". When no handler has been assigned, the getter returns
                // an empty string rather than null, which matches the DefaultValue of "".
                return this.GetValue( WebMonthViewClientEvents.clientNames[ 0 ], string.Empty );
            }
            set
            {
                this.SetValue( WebMonthViewClientEvents.clientNames[ 0 ], value );
            }
        }

        /// <summary>
        ///  Called before the next month is rendered.
        /// The declaration for the 'NavigateNext' event has the following parameters:
        /// This : This Object as type oMonthView
        /// oEvent : oEvent as type object
        /// numberOfMonths : numberOfMonths as type integer
        /// </summary>
        [LocalizedDescription( "LD_WebMonthViewClientEvents_P_NavigateNext" )]
        [NotifyParentProperty( true )]
        [Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [DefaultValue( "" )]
        [ClientSideEventArguments( "oMonthView, oEvent, numberOfMonths" )]
        public string NavigateNext
        {
            get
            {
                // Index 1 is "navigatenext", so this property must stay in step with the second
                // entry of clientNames.
                return this.GetValue( WebMonthViewClientEvents.clientNames[ 1 ], string.Empty );
            }
            set
            {
                this.SetValue( WebMonthViewClientEvents.clientNames[ 1 ], value );
            }
        }

        /// <summary>
        ///  Called before the previous month is rendered.
        /// The declaration for the 'NavigatePrevious' event has the following parameters:
        /// This : This Object as type oMonthView
        /// oEvent : oEvent as type object
        /// numberOfMonths : numberOfMonths as type integer
        /// </summary>
        [LocalizedDescription( "LD_WebMonthViewClientEvents_P_NavigatePrevious" )]
        [NotifyParentProperty( true )]
        [Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [DefaultValue( "" )]
        [ClientSideEventArguments( "oMonthView, oEvent, numberOfMonths" )]
        public string NavigatePrevious
        {
            get
            {
                // Index 2 is "navigateprevious". Next and previous navigation are separate entries
                // even though they take the same arguments.
                return this.GetValue( WebMonthViewClientEvents.clientNames[ 2 ], string.Empty );
            }
            set
            {
                this.SetValue( WebMonthViewClientEvents.clientNames[ 2 ], value );
            }
        }

        /// <summary>
        /// Event raised when a appointment is clicked.
        /// The declaration for the 'Click' event has the following parameters:
        /// This : This Object as type oMonthView
        /// oEvent : oEvent as type object
        /// element : element as type string
        /// </summary>
        [LocalizedDescription( "LD_WebMonthViewClientEvents_P_Click" )]
        [NotifyParentProperty( true )]
        [Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [DefaultValue( "" )]
        [ClientSideEventArguments( "oMonthView, oEvent, element" )]
        public string Click
        {
            get
            {
                // Index 3 is "click". The click, double-click and mouse events share the argument
                // list oMonthView, oEvent, element.
                return this.GetValue( WebMonthViewClientEvents.clientNames[ 3 ], string.Empty );
            }
            set
            {
                this.SetValue( WebMonthViewClientEvents.clientNames[ 3 ], value );
            }
        }

        /// <summary>
        /// Event raised when a appointment is double clicked.
        /// The declaration for the 'DblClick' event has the following parameters:
        /// This : This Object as type oMonthView
        /// oEvent : oEvent as type object
        /// element : element as type string
        /// </summary>
        [LocalizedDescription( "LD_WebMonthViewClientEvents_P_DblClick" )]
        [NotifyParentProperty( true )]
        [Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [DefaultValue( "" )]
        [ClientSideEventArguments( "oMonthView, oEvent, element" )]
        public string DblClick
        {
            get
            {
                // Index 4 is "dblclick", the fifth entry of clientNames.
                return this.GetValue( WebMonthViewClientEvents.clientNames[ 4 ], string.Empty );
            }
            set
            {
                this.SetValue( WebMonthViewClientEvents.clientNames[ 4 ], value );
            }
        }

        /// <summary>
        /// Event raised at mouse down.
        /// The declaration for the 'MouseDown' event has the following parameters:
        /// This : This Object as type oMonthView
        /// oEvent : oEvent as type object
        /// element : element as type string
        /// </summary>
        [LocalizedDescription( "LD_WebMonthViewClientEvents_P_MouseDown" )]
        [NotifyParentProperty( true )]
        [Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [DefaultValue( "" )]
        [ClientSideEventArguments( "oMonthView, oEvent, element" )]
        public string MouseDown
        {
            get
            {
                // Index 5 is "mousedown", the sixth entry of clientNames.
                return this.GetValue( WebMonthViewClientEvents.clientNames[ 5 ], string.Empty );
            }
            set
            {
                this.SetValue( WebMonthViewClientEvents.clientNames[ 5 ], value );
            }
        }

        /// <summary>
        /// Event raised at mouse up.
        /// The declaration for the 'MouseUp' event has the following parameters:
        /// This : This Object as type oMonthView
        /// oEvent : oEvent as type object
        /// element : element as type string
        /// </summary>
        [LocalizedDescription( "LD_WebMonthViewClientEvents_P_MouseUp" )]
        [NotifyParentProperty( true )]
        [Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [DefaultValue( "" )]
        [ClientSideEventArguments( "oMonthView, oEvent, element" )]
        public string MouseUp
        {
            get
            {
                // Index 6 is "mouseup", the last entry. A new event would be appended after it at
                // index 7.
                return this.GetValue( WebMonthViewClientEvents.clientNames[ 6 ], string.Empty );
            }
            set
            {
                this.SetValue( WebMonthViewClientEvents.clientNames[ 6 ], value );
            }
        }

        #endregion Client Side Events

        #region Protected Method Overrides

        /// <summary>
        /// Gets the list of client side events.
        /// </summary>
        /// <returns>An a list of client side events.</returns>
        protected override string[] GetClientEventNameList( )
        {
            // This returns the shared static array itself, so any change a caller makes to its
            // contents affects every instance.
            return clientNames;
        }

        #endregion // Protected Method Overrides
    }
}
