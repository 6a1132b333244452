using System;
using System.ComponentModel;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Contains the properties for client-side event management.
	/// </summary>
	public class WebWeekViewClientEvents : Infragistics.WebUI.WebControls.SmartClientEvents
	{
		/// <summary>
		/// The index of each name in this array is the key used by the property below it, so the
		/// order must match those properties.
		/// </summary>
		private static readonly string[] clientNames = new string[]
		{ 
			"initialize",
			"navigatenext",
			"navigateprevious",
			"click","dblclick","mousedown","mouseup"
		};

		internal WebWeekViewClientEvents( object owner, bool trackViewState )
			: base( owner, trackViewState )
		{
		}


		/// <summary>
		/// Gets/sets the client side event that fires when the control has fully initialized.
		/// </summary>
		[LocalizedDescription("LC_WebWeekViewClientEvents_P_Initialize")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue( "" )]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oWeekView")] 
		public String Initialize
		{
			get
			{
				return (String)base.GetValue( clientNames[0], String.Empty );
			}
			set
			{
				base.SetValue( clientNames[0], value );
			}
		}

		/// <summary>
		/// Gets/sets the client side event that fires when the user initiates the navigation to the next week.
		/// </summary>
		[LocalizedDescription("LC_WebWeekViewClientEvents_P_NavigateNext")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue( "" )]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oWeekView, oEvent, numberOfDays")] 
		public String NavigateNext
		{
			get
			{
				return (String)base.GetValue( clientNames[1], String.Empty );
			}
			set
			{
				base.SetValue( clientNames[1], value );
			}
		}

		/// <summary>
		/// Gets/sets the client side event that fires when the user initiates the navigation to the previous week.
		/// </summary>
		[LocalizedDescription("LC_WebWeekViewClientEvents_P_NavigatePrevious")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue( "" )]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oWeekView, oEvent, numberOfDays")] 
		public String NavigatePrevious
		{
			get
			{
				return (String)base.GetValue( clientNames[2], String.Empty );
			}
			set
			{
				base.SetValue( clientNames[2], value );
			}
		}

		/// <summary>
		/// Gets/sets the client side event that fires when the mouse is clicked.
		/// </summary>
		[LocalizedDescription("LC_WebWeekViewClientEvents_P_Click")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue( "" )]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oWeekView, oEvent, element")] 
		public String Click
		{
			get
			{
				return (String)base.GetValue( clientNames[3], String.Empty );
			}
			set
			{
				base.SetValue( clientNames[3], value );
			}
		}


		/// <summary>
		/// Gets/sets the client side event that fires when the mouse is double-clicked.
		/// </summary>
		[LocalizedDescription("LC_WebWeekViewClientEvents_P_DblClick")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue( "" )]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oWeekView, oEvent, element")] 
		public String DblClick
		{
			get
			{
				return (String)base.GetValue( clientNames[4], String.Empty );
			}
			set
			{
				base.SetValue( clientNames[4], value );
			}
		}

		/// <summary>
		/// Gets/sets the client side event that fires when the mouse button is pressed down while over the appointment.
		/// </summary>
		[LocalizedDescription("LC_WebWeekViewClientEvents_P_MouseDown")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue( "" )]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oWeekView, oEvent, element")] 
		public String MouseDown
		{
			get
			{
				return (String)base.GetValue( clientNames[5], String.Empty );
			}
			set
			{
				base.SetValue( clientNames[5], value );
			}
		}

		/// <summary>
		/// Gets/sets the client side event that fires when the mouse button is released while over the appointment.
		/// </summary>
		[LocalizedDescription("LC_WebWeekViewClientEvents_P_MouseUp")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue( "" )]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oWeekView, oEvent, element")] 
		public String MouseUp
		{
			get
			{
				return (String)base.GetValue( clientNames[6], String.Empty );
			}
			set
			{
				base.SetValue( clientNames[6], value );
			}
		}



		/// <summary>
		/// Gives the base class the full list of client event names it knows about.
		/// </summary>
		protected override String[] GetClientEventNameList()
		{
			return clientNames;
		}
	}
}
