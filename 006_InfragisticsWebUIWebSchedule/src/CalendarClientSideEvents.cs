using System;
using System.Web;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Web.UI;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Represents the container for client-side events supported by the Calendar control.
	/// </summary>
	public class CalendarClientSideEvents : IStateManager
	{
		#region Members

		internal bool isTrackingViewState;
		//
		// Stores trackable viewstate modifications 
		//
		internal StateBag viewState;

		/// <summary>
		/// These single-letter strings are the keys in the view state bag. Changing one would stop
		/// state saved under the old key from being read back.
		/// </summary>
		internal const string	InitializeCalendarID = "A",
									DateClickedID = "B", 
									MonthChangedID = "C", 
									MonthChangingID = "D",
									ValueChangedID = "E", 
									ValueChangingID = "F",
									RenderDayID = "G";

		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		#endregion Members
	
		#region Constructor
		/// <summary>
		/// Creates an instance of this class.
		/// </summary>
		public CalendarClientSideEvents() { }
	
		/// <summary>
		/// Special overload for internal use associated with the serializability needed for design support.
		/// </summary>
		internal CalendarClientSideEvents(bool isTrack)
		{
			// Turns tracking on before any property is set, so values assigned afterwards count as
			// changed and are included in the saved view state.
			if ( isTrack ) ((IStateManager)this).TrackViewState();
		}
		#endregion Constructor	
	
		#region Properties

		#region InitializeCalendar
		/// <summary>
		/// Specifies the JavaScript function to execute when the client-side Calendar is initialized.
		/// </summary>

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CalendarClientSideEvents_InitializeCalendar")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar")]
		public string InitializeCalendar
		{
			get
			{
				object tmp = ViewState[InitializeCalendarID];

				// A missing key or a value of another type reads as an empty string, so callers
				// can always use Length without a null check.
				if ( !(tmp is String) ) return String.Empty;
				else return (string)tmp;
			}
			set
			{
				// Assigning null stores null in the bag, and the getter then reads it back as an
				// empty string.
				ViewState[InitializeCalendarID] = value;
			}

		}
		#endregion Property InitializeCalendar
	
		#region DateClicked
		/// <summary>
		/// Specifies the JavaScript function to execute when the user clicks a date on the client-side Calendar.
		/// </summary>

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CalendarClientSideEvents_DateClicked")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar, oDate, oEvent")]
		public string DateClicked
		{
			get
			{
				object tmp = ViewState[DateClickedID];

				if ( !(tmp is String) ) return String.Empty;
				else return (string)tmp;
			}
			set
			{
				ViewState[DateClickedID] = value;
			}
		}
		#endregion Property DateClicked
	
		#region MonthChanged
		/// <summary>
		/// Specifies the JavaScript function to execute when the visible month changes on the client-side Calendar.
		/// </summary>

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CalendarClientSideEvents_MonthChanged")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar, oDate, oEvent")]
		public string MonthChanged
		{
			get
			{
				object tmp = ViewState[MonthChangedID];

				if ( !(tmp is String) ) return String.Empty;
				else return (string)tmp;
			}
			set
			{
				ViewState[MonthChangedID] = value;
			}
		}
		#endregion Property MonthChanged

		#region MonthChanging

		/// <summary>
		/// Specifies the JavaScript function to execute before the visible month changes on the client-side Calendar.
		/// </summary>

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CalendarClientSideEvents_MonthChanging")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar, oDate, oEvent")]
		public string MonthChanging
		{
			get
			{
				object tmp = ViewState[MonthChangingID];

				if ( !(tmp is String) ) return String.Empty;
				else return (string)tmp;
			}
			set
			{
				ViewState[MonthChangingID] = value;
			}
		}

		#endregion MonthChanging
			
		#region ValueChanged

		/// <summary>
		/// Specifies the JavaScript function to execute when the selected date is changed on the client-side Calendar.
		/// </summary>

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CalendarClientSideEvents_ValueChanged")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar, oDate, oEvent")]
		public string ValueChanged
		{
			get
			{
				object tmp = ViewState[ValueChangedID];

				if ( !(tmp is String) ) return String.Empty;
				else return (string)tmp;
			}
			set
			{
				ViewState[ValueChangedID] = value;
			}
		}
		#endregion Property ValueChanged

		#region ValueChanging
		/// <summary>
		/// Specifies the JavaScript function to execute before the selected date is changed on the client-side Calendar.
		/// </summary>

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CalendarClientSideEvents_ValueChanging")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar, oDate, oEvent")]
		public string ValueChanging
		{
			get
			{
				object tmp = ViewState[ValueChangingID];

				if ( !(tmp is String) ) return String.Empty;
				else return (string)tmp;
			}
			set
			{
				ViewState[ValueChangingID] = value;
			}
		}
		#endregion Property ValueChanging

		#region RenderDay

		/// <summary>
		/// Specifies the JavaScript function to execute when a day is rendered on the client-side Calendar.
		/// </summary>

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CalendarClientSideEvents_RenderDay")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar, oDay, oEvent")]
		public string RenderDay
		{
			get
			{
				object tmp = ViewState[RenderDayID];

				if ( !(tmp is String) ) return String.Empty;
				else return (string)tmp;
			}
			set
			{
				ViewState[RenderDayID] = value;
			}
		}
		#endregion Property RenderDay
	
		#endregion Properties
	
		#region Methods
		/// <summary>
		/// Returns a human-readable form of the data.
		/// </summary>
		public override string ToString()
		{
			string s = string.Empty;
			// Returns an empty string when no event is assigned, or when the localized text
			// resource cannot be found.
			if ( this.HasData() )
			{
				try
				{
					// Get localized text
					s = SR.GetString("ToString_HasData");
				}
				catch (System.Resources.MissingManifestResourceException)
				{
				}
			}
			return s;
		}
	
		/// <summary>
		/// Removes any modifications made to the properties of this instance.
		/// </summary>
		public void Reset()
		{
			// Only clears an existing bag. It never creates one just to empty it.
			if (this.viewState != null)
				this.viewState.Clear();
		}
	
		// Special HasData method so we can avoid forcing trackviewstate in
		// the serializer.
		// 
		internal bool HasData()
		{
			// Returns early while the bag is missing or empty. Reading the properties below would
			// otherwise go through the ViewState getter and create a bag as a side effect.
			if( !CalendarClientSideEvents.IsDataPossible(this))
				return false;
	
			return (this.InitializeCalendar.Length > 0 ||
					this.DateClicked.Length > 0 ||
					this.MonthChanged.Length > 0 ||
					this.MonthChanging.Length > 0 ||
					this.ValueChanged.Length > 0 ||
					this.ValueChanging.Length > 0 ||
					this.RenderDay.Length > 0);
		}
	
	
		/// <summary>
		/// Copies client-side event assignments of one instance to another.
		/// </summary>
		/// <param name="evts">A client-side events collection whose non-empty items are copied into this instance.</param>
		/// <remarks>Use this method to copy non-empty items from another collection.</remarks>
		public void Copy(CalendarClientSideEvents evts)
		{
			// A null or empty source is a no-op. The target keeps its current values and gets no
			// bag of its own.
			if (!CalendarClientSideEvents.IsDataPossible(evts))
				return;

			// Only non-empty source values overwrite the target. An empty source entry never
			// clears an existing assignment, so copying {DateClicked="f"} into {DateClicked="g",
			// RenderDay="h"} gives DateClicked="f" and RenderDay="h".
			string s = evts.InitializeCalendar;
			if ( s.Length > 0 )
				this.InitializeCalendar = s;

			s = evts.DateClicked;
			if ( s.Length > 0 )
				 this.DateClicked = s;

			s = evts.MonthChanged;
			if ( s.Length > 0 )
				 this.MonthChanged = s;

			s = evts.MonthChanging;
			if ( s.Length > 0 )
				 this.MonthChanging = s;

			s = evts.ValueChanged;
			if ( s.Length > 0 )
				 this.ValueChanged = s;

			s = evts.ValueChanging;
			if ( s.Length > 0 )
				 this.ValueChanging = s;

			s = evts.RenderDay;
			if ( s.Length > 0 )
				 this.RenderDay = s;
		}

		internal static bool IsDataPossible(CalendarClientSideEvents evts)
		{
			// This check reads only the bag's count and never calls the ViewState getter, so it
			// creates no bag and changes no tracking. An instance whose bag is null or empty is
			// treated as holding nothing.
			if (evts == null || evts.viewState == null	|| evts.viewState.Count == 0)
				return false;
			return true;
		}
		#endregion Methods
		
		#region IStateManager interface implementation

		#region ViewState
		internal StateBag ViewState
		{
			get
			{
				if (this.viewState == null)
				{
					// Created lazily so that an unused instance costs nothing. A bag created after
					// tracking has begun must start tracking too, or later changes would be left
					// out of the saved state.
					this.viewState = new StateBag(false);

					if (this.isTrackingViewState)
						((IStateManager) this.viewState).TrackViewState();
				}

				return this.viewState;
			}
		}
		#endregion ViewState


		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}


		/// <summary>
		/// Uses the ViewState getter so that a bag exists to receive the state, even if none was
		/// created before loading.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
		{
			((IStateManager) this.ViewState).LoadViewState(savedState);
		}


		object IStateManager.SaveViewState()
		{
			// Returns null when no bag was ever created, so an untouched instance adds nothing to
			// the page's view state.
			return (this.viewState != null) ? ((IStateManager) this.viewState).SaveViewState() : null;
		}


		void IStateManager.TrackViewState()
		{
			// Repeated calls are ignored. A bag created later is set to track by the ViewState
			// getter.
			if (this.isTrackingViewState)
				return;

			this.isTrackingViewState = true;

			if (this.viewState != null)
				((IStateManager) this.viewState).TrackViewState();
		}
		#endregion IStateManager interface implementation
	}
}
