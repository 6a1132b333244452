/*
 * Holds the client-side event handler settings of a calendar view control as string properties,
 * one per event. Each property reads and writes its value through the inherited GetValue and
 * SetValue, keyed by a fixed position in the shared static name array. The override at the end
 * returns that same array, so the base class sees the same seven keys the properties use. The
 * owner and view-state flag are passed straight to the base constructor.
 */
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Web;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Infragistics.WebUI;
	using Infragistics.WebUI.WebSchedule;


	/// <summary>
	/// Descendant of <see cref="Infragistics.WebUI.WebControls.SmartClientEvents"/> contains additional properties specific to <see cref="Infragistics.WebUI.WebSchedule.WebCalendarView"/>
	/// </summary>
	public class WebCalendarViewClientEvents : Infragistics.WebUI.WebControls.SmartClientEvents
	{	
		/// <summary>
		/// Constructor
		/// </summary>
		internal WebCalendarViewClientEvents( object owner, bool trackViewState ) : base( owner, trackViewState )
		{
		}

		/// <summary>
		/// Each property uses a hard-coded index into this array, so inserting or reordering
		/// entries changes which stored key a property reads and writes. For example, putting a new
		/// name at position 1 would make Navigate use "renderday". The array also serves as the
		/// event name list returned below.
		/// </summary>
		private static readonly string[] clientNames = new string[]{"initialize", "navigate", "renderday", "click", "dblclick", "mousedown", "mouseup"};

		#region Initialize
		/// <summary>
		/// LC_EV_INITIALIZE_PROP_DESCRIPTION
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_Initialize")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oCalendarView")]
		public string Initialize
		{
			// Uses the key "initialize" with string.Empty as the fallback, the same value as the
			// DefaultValue attribute. A designer can therefore treat an unset handler as the
			// default.
			get { return this.GetValue(clientNames[0], string.Empty); }
			set { this.SetValue(clientNames[0], value); }
		}
		#endregion Initialize

		#region Navigate
		/// <summary>
		/// LC_EV_NAVIGATE_PROP_DESCRIPTION
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_Navigate")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oCalendarView, oEvent, date")]
		public string Navigate
		{
			// Index 1 is "navigate". The handler's arguments are declared as oCalendarView, oEvent
			// and date.
			get { return this.GetValue(clientNames[1], string.Empty); }
			set { this.SetValue(clientNames[1], value); }
		}
		#endregion Navigate

		#region RenderDay
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_RenderDay")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oCalendarView, oEvent, day")]
		public string RenderDay
		{
			// Index 2 is "renderday", with day as the third declared argument instead of date or
			// element.
			get { return this.GetValue(clientNames[2], string.Empty); }
			set { this.SetValue(clientNames[2], value); }
		}
		#endregion RenderDay

		#region Click
		/// <summary>
		/// LC_EV_CLICK_PROP_DESCRIPTION
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_Click")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oCalendarView, oEvent, element")]
		public string Click
		{
			get
			{
				// Index 3, "click". The four mouse properties differ only in the index they pass.
				return this.GetValue(clientNames[3], string.Empty);
			}
			set
			{
				// Writes under the same key the getter reads. Both must keep using index 3, or a
				// value that is set would not be read back.
				this.SetValue(clientNames[3], value);
			}
		}
		#endregion Click

		#region DblClick
		/// <summary>
		/// LC_EV_DBLCLICK_PROP_DESCRIPTION
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_DblClick")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oCalendarView, oEvent, element")]
		public string DblClick
		{
			get
			{
				// Index 4, "dblclick", declared with the same three arguments as Click.
				return this.GetValue(clientNames[4], string.Empty);
			}
			set
			{
				// Uses the same key as the getter above.
				this.SetValue(clientNames[4], value);
			}
		}
		#endregion DblClick

		#region MouseDown
		/// <summary>
		/// LC_EV_MOUSEDOWN_PROP_DESCRIPTION
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_MouseDown")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oCalendarView, oEvent, element")]
		public string MouseDown
		{
			get
			{
				// Index 5, "mousedown".
				return this.GetValue(clientNames[5], string.Empty);
			}
			set
			{
				// Uses the same key as the getter above.
				this.SetValue(clientNames[5], value);
			}
		}
		#endregion MouseDown

		#region MouseUp
		/// <summary>
		/// LC_EV_MOUSEUP_PROP_DESCRIPTION
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_MouseUp")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oCalendarView, oEvent, element")]
		public string MouseUp
		{
			get
			{
				// Index 6, "mouseup", the last entry of the array.
				return this.GetValue(clientNames[6], string.Empty);
			}
			set
			{
				// Uses the same key as the getter above.
				this.SetValue(clientNames[6], value);
			}
		}
		#endregion MouseUp



		#region GetClientEventNameList Method
		/// <summary>
		/// Returns a list of valid client-side events for the given object.
		/// </summary>
		/// <returns>String array of client-side event names.</returns>
		protected override string[] GetClientEventNameList()
		{
			// Returns the static array itself, not a copy, so its length and order match the keys
			// used by the properties above.
			return clientNames;
		}
		#endregion GetClientEventNameList Method

	}
	
	
}
