using System;

using System.ComponentModel;
using System.Drawing.Design;

using Infragistics.WebUI.Design;
using Infragistics.WebUI.Shared;
using Infragistics.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Object encapsulating the client-side events for a Infragistics.WebUI.WebSchedule.WebScheduleInfo object.
	/// </summary>
	public class WebScheduleInfoClientEvents : Infragistics.WebUI.WebControls.SmartClientEvents
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="owner">The object the client-side events belong to.</param>
		/// <param name="trackViewState">Indicates if associated properties (including client-side) events should be tracked in the ViewState.</param>
		internal WebScheduleInfoClientEvents( object owner, bool trackViewState )
			: base( owner, trackViewState ) { }
		
		/// <summary>
		/// Fires when active day changes (Shortcut string: ScheduleActiveDayChanging)
		/// </summary>
		[LocalizedDescription("LC_WebScheduleInfo_P_ActiveDayChanging")]
		[ NotifyParentProperty( true )]
		[ DefaultValue( "" )]
		[ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ ClientSideEventArguments( "oScheduleInfo, oEvent, oldDate, newDate")]
		public string ActiveDayChanging
		{
			get
			{
				// Index 0 must stay "ActiveDayChanging"; an unset handler reads back as an empty
				// string, matching the DefaultValue("") attribute so the designer does not persist
				// it.
				return base.GetValue(clientNames[0], string.Empty);
			}
			set
			{
				// Stored under the same name the getter reads; a null or empty value is passed
				// through unchanged to the base class.
				base.SetValue(clientNames[0], value);
			}
		}

		/// <summary>
		/// Fires when active day changes (Shortcut string: ScheduleActiveDayChanged)
		/// </summary>
		[LocalizedDescription("LC_WebScheduleInfo_P_ActiveDayChanged")]
		[ NotifyParentProperty( true )]
		[ DefaultValue( "" )]
		[ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ ClientSideEventArguments( "oScheduleInfo, oEvent, newDate")]
		public string ActiveDayChanged
		{
			get
			{
				// Index 1 maps to "ActiveDayChanged"; getter and setter must use the same index or
				// the value written is never read back.
				return base.GetValue(clientNames[1], string.Empty);
			}
			set
			{
				base.SetValue(clientNames[1], value);
			}
		}

		/// <summary>
		/// Fires when activity is added (Shortcut string: ScheduleActivityAdding)
		/// </summary>
		[LocalizedDescription("LC_WebScheduleInfo_P_ActivityAdding")]
		[ NotifyParentProperty( true )]
		[ DefaultValue( "" )]
		[ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ClientSideEventArguments( "oScheduleInfo, oEvent, oActivity, id")]
		public string ActivityAdding
		{
			get
			{
				// Index 2 maps to "ActivityAdding".
				return base.GetValue(clientNames[2], string.Empty);
			}
			set
			{
				base.SetValue(clientNames[2], value);
			}
		}

		/// <summary>
		/// Fires when activity dialog is about to be displayed in Edit mode (Shortcut string: ScheduleActivityDialogEdit)
		/// </summary>
		[LocalizedDescription("LC_WebScheduleInfo_P_ActivityDialogEdit")]
		[ NotifyParentProperty( true )]
		[ DefaultValue( "" )]
		[ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ClientSideEventArguments( "oScheduleInfo, oEvent, oActivityEditProps")]
		public string ActivityDialogEdit
		{
			get
			{
				// Index 3 maps to "ActivityDialogEdit".
				return base.GetValue(clientNames[3], string.Empty);
			}
			set
			{
				base.SetValue(clientNames[3], value);
			}
		}

        /// <summary>
        /// Fires when activity is being updated (Shortcut string: ScheduleActivityUpdating)
        /// </summary>
        [LocalizedDescription("LC_WebScheduleInfo_P_ActivityUpdating")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("oScheduleInfo, oEvent, oActivityUpdateProps, oActivity, id")]
        public string ActivityUpdating
        {
            get
            {
                // Index 4 maps to "ActivityUpdating".
                return base.GetValue(clientNames[4], string.Empty);
            }
            set
            {
                base.SetValue(clientNames[4], value);
            }
        }

		/// <summary>
		/// Fires when activity is being deleted (Shortcut string: ScheduleActivityDeleting)
		/// </summary>
		[LocalizedDescription("LC_WebScheduleInfo_P_ActivityDeleting")]
		[ NotifyParentProperty( true )]
		[ DefaultValue( "" )]
		[ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ClientSideEventArguments( "oScheduleInfo, oEvent, oActivity, id")]
		public string ActivityDeleting
		{
			get
			{
				// Index 5 maps to "ActivityDeleting".
				return base.GetValue(clientNames[5], string.Empty);
			}
			set
			{
				base.SetValue(clientNames[5], value);
			}
		}

		/// <summary>
		/// Fires when a dialog for an activity is being opened (Shortcut string: ScheduleActivityDialogOpening)
		/// </summary>
		[LocalizedDescription("LC_WebScheduleInfo_P_ActivityDialogOpening")]
		[ NotifyParentProperty( true )]
		[ DefaultValue( "" )]
		[ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ClientSideEventArguments( "oScheduleInfo, oEvent, oDialog, oActivity")]
		public string ActivityDialogOpening
		{
			get
			{
				// Index 6 maps to "ActivityDialogOpening".
				return base.GetValue(clientNames[6], string.Empty);
			}
			set
			{
				base.SetValue(clientNames[6], value);
			}
		}

		/// <summary>
		/// Fires when a reminder is being opened (Shortcut string: ScheduleReminderDialogOpening)
		/// </summary>
		[LocalizedDescription("LC_WebScheduleInfo_P_ReminderDialogOpening")]
		[ NotifyParentProperty( true )]
		[ DefaultValue( "" )]
		[ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ClientSideEventArguments( "oScheduleInfo, oEvent")]
		public string ReminderDialogOpening
		{
			get
			{
				// Index 7 maps to "ReminderDialogOpening".
				return base.GetValue(clientNames[7], string.Empty);
			}
			set
			{
				base.SetValue(clientNames[7], value);
			}
		}

		/// <summary>
		/// Occurs when the active resource is about to change. (Shortcut string: ScheduleActiveResourceChanging)
		/// </summary>
		[LocalizedDescription("LC_WebScheduleInfoClientEvents_P_ARChanging")]
		[ NotifyParentProperty( true )]
		[ DefaultValue( "" )]
		[ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ClientSideEventArguments( "oScheduleInfo, oEvent, newResKey")]
		public string ActiveResourceChanging
		{
			get
			{
				// Index 8 maps to "ActiveResourceChanging".
				return base.GetValue(clientNames[8], string.Empty);
			}
			set
			{
				base.SetValue(clientNames[8], value);
			}
		}

		/// <summary>
		/// Occurs when the active resource has been to changed. (Shortcut string: WebScheduleInfoActiveResourceChanged )
		/// </summary>
		[LocalizedDescription("LC_WebScheduleInfoClientEvents_P_ARChanged")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("oScheduleInfo, oEvent")]
		public string ActiveResourceChanged
		{
			get
			{
				// Index 9 is the last entry; adding an event means appending to clientNames so
				// existing indices keep their meaning.
				return base.GetValue(clientNames[9], string.Empty);
			}
			set
			{
				base.SetValue(clientNames[9], value);
			}
		}

		/// <summary>
		/// Indiciates if the control should perform a post-back for the specified event.
		/// </summary>
		/// <param name="indexOfClientEventName">The index of the client event in the names from <see cref="GetClientEventNameList"/>.</param>
		/// <returns>Flag indicating if the control should perform an automatic post-back for the specified event.</returns>
		protected override bool IsAutoPostBack(int indexOfClientEventName)
		{
			// Index 1 is "ActiveDayChanged" in clientNames; only that event can post back, and only
			// while the owner reports registered active-day events. Every other index, including
			// any out-of-range value, returns false.
			if (indexOfClientEventName == 1)
				return ((WebScheduleInfo)this.Owner).ActiveDayEventsRegistered();
			else
				return false;
		}

		/// <summary>
		/// The order of these names is a contract: each property reads and writes by index, and
		/// IsAutoPostBack tests index 1, so inserting or reordering entries silently rebinds
		/// handlers and moves the post-back trigger to another event.
		/// </summary>
		static private readonly string[] clientNames = new string[] {
																		"ActiveDayChanging",
																		"ActiveDayChanged",
																		"ActivityAdding",
																		"ActivityDialogEdit",
																		"ActivityUpdating",
																		"ActivityDeleting",
																		"ActivityDialogOpening",
																		"ReminderDialogOpening",
																		"ActiveResourceChanging",
																		"ActiveResourceChanged"
		};

		/// <summary>
		/// Gets the names pertaining to this SmartClientEvents object.
		/// </summary>
		/// <returns>The array containing the strings representing the names of this SmartClienEvents object.</returns>
		protected override string[] GetClientEventNameList()
		{
			// The shared static array itself is returned, not a copy, so a caller that writes into
			// it changes the names for every instance.
			return WebScheduleInfoClientEvents.clientNames;
		}
	}
}
