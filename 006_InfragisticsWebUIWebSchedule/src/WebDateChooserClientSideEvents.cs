using System;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// WebDateChooser ClientSide Event Settings
	/// </summary>
	public class WebDateChooserClientSideEvents : Infragistics.WebUI.WebDropDown.ClientSideEvents
	{
		/// <summary>
		/// Design-time editor type named by assembly-qualified string, so this runtime assembly
		/// needs no compile-time reference to the design assembly.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// Owning date chooser; calendar-backed properties and the calendar state slot in
		/// SaveViewState go through it.
		/// </summary>
		private WebDateChooser dateChooser;

		/// <summary>
		/// Initializes a new instance of the WebDateChooserClientSideEvents class, specifying the associated
		///		WebDateChooser control.
		/// </summary>
		/// <param name="dateChooser">Associated WebDateChooser control.</param>
		public WebDateChooserClientSideEvents( WebDateChooser dateChooser )
		{
			// Not null-checked here; the Calendar* properties dereference it on every access.
			this.dateChooser = dateChooser;
		}
		#region InitializeDateChooser

		/// <summary>
		/// Gets the CalendarClientSideEvents object.
		/// </summary>
		private CalendarClientSideEvents CalendarEvents
		{
			get
			{
				// The Calendar* properties below keep no state of their own; they read and write
				// the calendar's event object, so that object's view state must be saved alongside
				// this one.
				return this.dateChooser.Calendar.ClientSideEvents;
			}
		}

		/// <summary>
		/// Gets or sets the function to execute when the WebDateChooser is initialized.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_InitializeDateChooser" ) ]		
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "oDateChooser" )]
		public string InitializeDateChooser
		{
			get
			{
				// ViewState holds only strings here; an unset key reads as "" so callers can test
				// Length without a null check.
				object o = this.ViewState[ "InitializeDateChooser" ];
				
				if ( o == null )
					return "";
				else
					return (string)o;
			}

			set
			{
				this.ViewState[ "InitializeDateChooser" ] = value;
			}
		}
		#endregion
		#region OnBlur

		/// <summary>
		/// Gets or sets the function to execute when a the WebDateChooser loses its focus.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_OnBlur" ) ]		
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "oDateChooser, dummy, oEvent" )]
		public string OnBlur
		{
			get
			{
				object o = this.ViewState[ "OnBlur" ];
				
				if ( o == null )
					return "";
				else
					return (string)o;
			}

			set
			{
				this.ViewState[ "OnBlur" ] = value;
			}
		}

		#endregion

		#region InvalidDateEntered
		/// <summary>
		/// Gets or sets the function to execute when an invalid date has been entered in the WebDateChooser
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_InvalidDateEntered" ) ]		
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "oDateChooser,oInvalidEventArgs,oEvent" )]
		public string InvalidDateEntered
		{
			get
			{
				// Unset yields "" rather than null, matching the [DefaultValue("")] attribute so
				// the designer treats it as unchanged.
				object o = this.ViewState[ "InvalidDateEntered" ];
				
				if ( o == null )
					return "";
				else
					return (string)o;
			}

			set
			{ 
				this.ViewState[ "InvalidDateEntered" ] = value;
			}

		}
		#endregion
		#region Calendar Client Side Events
		/// <summary>
		/// Gets or sets the function to execute when a date is clicked in the calendar portion of the DateChooser.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarDateClicked" ) ]		
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
		public string CalendarDateClicked
		{
			get
			{
				// Pass-through to the calendar; a value set here is persisted by the calendar's
				// own view state, not this object's.
				return this.CalendarEvents.DateClicked;
			}

			set
			{
				this.CalendarEvents.DateClicked = value;
			}
		}

		/// <summary>
		/// Gets or sets the function to execute when the month has been changed in the Webcalendar.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarMonthChanged" ) ]		
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
		public string CalendarMonthChanged
		{
			get
			{
				return this.CalendarEvents.MonthChanged;
			}

			set
			{
				this.CalendarEvents.MonthChanged = value;
			}
		}

		/// <summary>
		/// Gets or sets the function to execute during the change of the month in the WebCalendar.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarMonthChanging" ) ]		
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
		public string CalendarMonthChanging
		{
			get
			{
				return this.CalendarEvents.MonthChanging;
			}

			set
			{
				this.CalendarEvents.MonthChanging = value;
			}
		}

		/// <summary>
		/// Gets or sets the function to execute after the WebDateChooser has been initialized and the date has been set in the WebCalendar.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarValueChanged" ) ]		
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
		public string CalendarValueChanged
		{
			get
			{
				return this.CalendarEvents.ValueChanged;
			}

			set
			{
				this.CalendarEvents.ValueChanged = value;
			}
		}

		/// <summary>
		/// Gets or sets the function to execute when changes are done to the date value in the WebCalendar.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarValueChanging" ) ]		
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
		public string CalendarValueChanging
		{
			get
			{
				return this.CalendarEvents.ValueChanging;
			}

			set
			{
				this.CalendarEvents.ValueChanging = value;
			}
		}

		/// <summary>
		/// Gets or sets the function to execute before a date is being rendered.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarRenderDay" ) ]		
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "oCalendar, oDay, oEvent" )]
		public string CalendarRenderDay
		{
			get
			{
				return this.CalendarEvents.RenderDay;
			}

			set
			{
				this.CalendarEvents.RenderDay = value;
			}
		}
		#endregion // Calendar Client Side Events

		#region ToString

		/// <summary>
		/// Returns a string that represents the current WebDateChooserClientSideEvents object.
		/// </summary>
		public override string ToString()
		{	
			string val = string.Empty;
		
			// If any events are set return <<setting>>
			if ( this.HasData() )
			{
				try
				{
					// A missing resource leaves the result empty instead of throwing, so a
					// property grid showing this object never fails.
					val = SR.GetString("ToString_HasData");
				}
				catch(MissingManifestResourceException)
				{
					// If Resource is not found return empty string
				}
			}
			return val;
		}

		internal bool HasData()
		{
			// check to see if the base has any data - return false if it doesn't
			if (!WebDropDown.ClientSideEvents.IsDataPossible(this))
				return false;

			// Only these events count; OnBlur, InvalidDateEntered and all Calendar* handlers are
			// not checked, so setting only those leaves ToString empty.
			if ( this.AfterCloseUp.Length > 0 || this.AfterDropDown.Length > 0 ||		
				this.BeforeDropDown.Length > 0 || 
				this.EditKeyDown.Length > 0 ||
				this.EditKeyUp.Length > 0 ||
				this.InitializeDateChooser.Length > 0 ||
				this.TextChanged.Length > 0 ||
				this.ValueChanged.Length > 0 )
				return true;
		
			return false;
		}

		#endregion

		#region ViewState Methods
		/// <summary>
		/// This method is internal and is not intended to be used.
		/// </summary>        
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void LoadViewState( object savedState )
		{
			// Anything other than an object array, including null, is ignored and leaves current
			// state untouched.
			if ( savedState is object[] )
			{
				object[] oState = (object[])savedState;
				// An empty array carries no base slot, so reading oState[0] would throw.
				if ( oState.Length == 0 )
					return;
				base.LoadViewState(oState[0]);
				// A one-element array is accepted and leaves the calendar events untouched.
				if (oState.Length > 1)
					((IStateManager)this.CalendarEvents).LoadViewState(oState[1]);
			}
		}
		/// <summary>
		/// This method is internal and is not intended to be used.
		/// </summary>        
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object SaveViewState()
		{
			// Slot 0 is the base state and slot 1 the calendar events; LoadViewState reads them
			// back in that order.
			object[] states = new object[2];
			states[0] = base.SaveViewState();

			// when the grid is being serialized, the datachooser could have been removed from the 
			// grid and the calendar events set to null, so we need to check to make sure all of the
			// userstyle events exist
			states[1] = (this.dateChooser != null && this.dateChooser.calendar != null && this.dateChooser.calendar.ClientSideEvents.HasData()) ?
							((IStateManager)this.CalendarEvents).SaveViewState() :
							null;

			// zero based array
			return states;
		}
		/// <summary>
		/// This method is internal and is not intended to be used.
		/// </summary>        
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void TrackViewState()
		{
			// Base tracking starts unconditionally; calendar tracking only when the calendar
			// exists and already has data, matching SaveViewState.
			base.TrackViewState();

			// when the grid is being serialized, the datachooser could have been removed from the 
			// grid and the calendar events set to null, so we need to check to make sure all of the
			// userstyle events exist
			if (this.dateChooser != null && this.dateChooser.calendar != null &&
				this.dateChooser.calendar.ClientSideEvents.HasData())
				((IStateManager)this.CalendarEvents).TrackViewState();
		}
		#endregion //ViewState Methods		
	}
}
