using System;
using System.Linq;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Misc;
using System.ComponentModel;
using Infragistics.Web.UI.EditorControls;
namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Represents additional client-side option of the WebMonthCalendar control.
	/// </summary>
	public class CalendarClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
	{
        #region Consts

		/// <summary>
		/// The event IDs run contiguously from 3 to 18, one for each entry in _namesLocal. A new
		/// event needs the next free number and a matching name appended at the same position in
		/// _namesLocal.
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

		// These properties are not renderable directly at this level
		private const int ListOpeningID = 14;
		private const int ListOpenedID = 15;
		private const int ListClosingID = 16;
		private const int ListClosedID = 17;
		private const int ListAnimationStoppedID = 18;

		/// <summary>
		/// This is the count of local event IDs, 3 through 18 inclusive: 18 - 3 + 1 = 16. It equals
		/// the length of _namesLocal.
		/// </summary>
		private const int NumberOfPropertiesLocal = 16;
		/// <summary>
		/// This is one past the highest ID, so 18 + 1 = 19 and the valid indexes are 0..18. It must
		/// be recomputed from the last ID if an event is added after ListAnimationStoppedID.
		/// </summary>
		protected const int NumberOfProperties = ListAnimationStoppedID + 1;

		#endregion //Consts	
        #region Constructors
		
		/// <summary>
		/// The local event names are registered right after the base constructor runs, so they
		/// become known before any property is read or set.
		/// </summary>
		protected internal CalendarClientEvents( WebMonthCalendar owner , bool trackViewState )
			: base( owner , trackViewState )
		{
			// This passes all 16 names, including the list events that the owner does not render
			// directly.
			AddNames( _namesLocal );
		}

        #endregion Constructors //Constructors
		#region Properties
		#region Public

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.VisibleMonthChanging">permanently visible month is about to be changed</see>.
		/// </summary>
		/// <remarks>
		/// <para class="note">
		/// Due to the way the Month Calendar renders internally and due to Calendar's interaction with the Date Picker these arguments do not apply to 
		/// changing months due to user clicking directionally or using the dropdown month & year list.  Notably,
		/// this event will not apply to the use-case where you are using a Date Picker or the Month Calendar attached 
		/// to some input element (some input box on the page for example).  Example of usage where these arguments 
		/// apply would be using a Month Calendar embedded on the page and calling setDisplayedMonth along with 
		/// cancelable arguments through JQuery/AJAX. 
		/// </para>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.VisibleMonthChanging">VisibleMonthChanging server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		/// <br/>Pass only cancelable event arguments here.
		///	</li>
		/// </ul>
		/// </remarks> 
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangingEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanging")]
		public string VisibleMonthChanging
		{
			get
			{
				// Every event getter and setter goes through the base GetProperty and SetProperty
				// with its own ID. The ID must match the name's position in _namesLocal.
				return this.GetProperty( VisibleMonthChangingID );
			}
			set
			{
				this.SetProperty( VisibleMonthChangingID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.VisibleMonthChanged">permanently visible month has been changed</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.VisibleMonthChanged">VisibleMonthChanged server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		///	</li>
		/// </ul>
		/// </remarks> 
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangedEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanged")]
		public string VisibleMonthChanged
		{
			get
			{
				return this.GetProperty( VisibleMonthChangedID );
			}
			set
			{
				this.SetProperty( VisibleMonthChangedID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.SelectionChanging">selected dates are about to be changed</see>.
		/// </summary>
		/// <remarks>
		/// <para class="note">
		/// Due to the way the Month Calendar renders internally and due to Calendar's interaction with the Date Picker these arguments do not apply to 
		/// changing selections due to user clicking directionally, on the calendar, or holding shift and moving directions.  Notably,
		/// this event will not apply to the use-case where you are using a Date Picker or the Month Calendar attached 
		/// to some input element (some input box on the page for example).  Example of usage where these arguments 
		/// apply would be using a Month Calendar embedded on the page and calling setSelectedDates along with 
		/// cancelable arguments through JQuery/AJAX. 
		/// </para>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.SelectionChanging">SelectionChanging server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		/// <br/>Pass only cancelable event arguments here.
		///	</li>
		/// </ul>
		/// </remarks> 
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangingEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_SelectionChanging")]
		public string SelectionChanging
		{
			get
			{
				return this.GetProperty( SelectionChangingID );
			}
			set
			{
				this.SetProperty( SelectionChangingID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.SelectionChanged">selected dates have been changed</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.SelectionChanged">SelectionChanged server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		///	</li>
		/// </ul>
		/// </remarks> 
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangedEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_SelectionChanged")]
		public string SelectionChanged
		{
			get
			{
				return this.GetProperty( SelectionChangedID );
			}
			set
			{
				this.SetProperty( SelectionChangedID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.RenderDay">a date is about to be rendered</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.RenderDay">RenderDay server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		/// <br/>Pass only cancelable event arguments here.
		///	</li>
		/// </ul>
		/// </remarks> 
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarRenderDayEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_RenderDay")]
		public string RenderDay
		{
			get
			{
				return this.GetProperty( RenderDayID );
			}
			set
			{
				this.SetProperty( RenderDayID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.Focus">control is focused</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.Focus">Focus server side event</see>, 
		/// the function should take two paramters:
		/// <ul>
		///  <li>sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///  <li>
		///	   eventArgs: An object that contains any event arguments.
		///	   <br/><br/><strong>Note: Pass cancelable event args here</strong>
		///  </li>
		/// </ul>
		/// </remarks>
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_Focus")]
		public string Focus
		{
			get
			{
				return this.GetProperty( FocusID );
			}
			set
			{
				this.SetProperty( FocusID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.Blur">control loses the focus</see>.
		/// </summary>
		/// <value>A value that represents the name of the javascript function.</value>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.Blur">Blur server side event</see>, 
		/// the function should take two paramters:
		/// <ul>
		///  <li>sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///  <li>
		///	   eventArgs: An object that contains event arguments.
		///  </li>
		/// </ul>
		/// </remarks>
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_Blur")]
		public string Blur
		{
			get
			{
				return this.GetProperty( BlurID );
			}
			set
			{
				this.SetProperty( BlurID , value );
			}
		}

		/// <summary>
		///  Gets or sets the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.KeyDown">a key is pressed down while the control has the focus</see>.
		/// </summary>
		/// <remarks>
		/// <para class="note">
		/// The WebMonthCalendar handles key down in the same manner as a the same keydown events in the 
		/// WebDatePicker.  To see an example, see the <see cref="Infragistics.Web.UI.EditorControls.WebDatePicker.KeyDown">
		/// WebDatePicker's KeyDown</see> documentation.
		/// </para>
		/// According to the <see cref="Infragistics.Web.UI.WebMonthCalendar.KeyDown">KeyDown server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		/// <br/><br/><strong>Note: Pass cancelable event args here</strong>
		///	</li>
		/// </ul>
		/// </remarks>
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_KeyDown")]
		public string KeyDown
		{
			get
			{
				return this.GetProperty( KeyDownID );
			}
			set
			{
				this.SetProperty( KeyDownID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.MouseDown">mouse button is pressed over the control</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.MouseDown">MouseDown server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		/// <br/><br/><strong>Note: Pass cancelable event args here</strong>
		///	</li>
		/// </ul>
		/// </remarks>
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_MouseDown")]
		public string MouseDown
		{
			get
			{
				return this.GetProperty( MouseDownID );
			}
			set
			{
				this.SetProperty( MouseDownID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.MouseOver">mouse pointer hovers over the control</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.MouseOver">MouseOver server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		///	</li>
		/// </ul>
		/// </remarks>
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_MouseOver")]
		public string MouseOver
		{
			get
			{
				return this.GetProperty( MouseOverID );
			}
			set
			{
				this.SetProperty( MouseOverID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.MouseOut">mouse pointer leaves the control</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.MouseOut">MouseOut server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		///	</li>
		/// </ul>
		/// </remarks>
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_MouseOut")]
		public string MouseOut
		{
			get
			{
				return this.GetProperty( MouseOutID );
			}
			set
			{
				this.SetProperty( MouseOutID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.ListOpening">year/month associated with the dropdown is about to be dropped down</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.ListOpening">ListOpening server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		///	</li>
		/// </ul>
		/// </remarks>
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpeningEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_ListOpening")]
		public string ListOpening
		{
			get
			{
				// The list event properties store values like the others, but their names sit in
				// the block marked as not rendered directly from the owner.
				return this.GetProperty( ListOpeningID );
			}
			set
			{
				this.SetProperty( ListOpeningID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.ListOpened">year/month associated with the dropdown has been dropped down</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.ListOpened">ListOpened server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		///	</li>
		/// </ul>
		/// </remarks>
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpenedEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_ListOpened")]
		public string ListOpened
		{
			get
			{
				return this.GetProperty( ListOpenedID );
			}
			set
			{
				this.SetProperty( ListOpenedID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.ListClosing">year/month associated with the dropdown is about to be collapsed</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.ListClosing">ListClosing server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		/// <br/><br/><strong>Note: Pass cancelable event args here</strong>
		///	</li>
		/// </ul>
		/// </remarks>
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_ListClosing")]
		public string ListClosing
		{
			get
			{
				return this.GetProperty( ListClosingID );
			}
			set
			{
				this.SetProperty( ListClosingID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.ListClosed">year/month associated with the dropdown has been collapsed</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.ListClosed">ListClosed server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		///	</li>
		/// </ul>
		/// </remarks>
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_ListClosed")]
		public string ListClosed
		{
			get
			{
				return this.GetProperty( ListClosedID );
			}
			set
			{
				this.SetProperty( ListClosedID , value );
			}
		}

		/// <summary>
		///  Gets or sets the name of the client-side function that is called when the 
		///  <see cref="Infragistics.Web.UI.WebMonthCalendar.ListAnimationStopped">animation after expanding or collapsing the year/month associated with the dropdown is completed</see>.
		/// </summary>
		/// <remarks>
		/// According to the <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.ListAnimationStopped">ListAnimationStopped server side event</see>, 
		/// the event functions should take two parameters:
		/// <ul>
		///	<li> sender: The object from where the event is fired. In this case it is the WebMonthCalendar object.</li>
		///	<li> eventArgs: An object that contains any event arguments.
		///	</li>
		/// </ul>
		/// </remarks>
		[System.ComponentModel.DefaultValue( "" )]			// this is marked as editor browsable elsewhere
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty( true )]
		[Infragistics.Web.UI.Framework.SwitchToDesignView( true )]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListAnimationStoppedEventArgs" )]
		[LocalizedDescription("LD_CalendarClientEvents_ListAnimationStopped")]
		public string ListAnimationStopped
		{
			get
			{
				return this.GetProperty( ListAnimationStoppedID );
			}
			set
			{
				this.SetProperty( ListAnimationStoppedID , value );
			}
		}

		#endregion //Public
		#endregion //Properties
		#region Methods

		/// <summary>
		/// Only SelectionChanged and VisibleMonthChanged take their post-back setting from the
		/// owner's AutoPostBackFlags. Every other event, including the "Changing" ones, never posts
		/// back from here.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			if (indexOfClientEventName == SelectionChangedID)
			{
				// The owner is cast with "as". This branch depends on the owner passed to the
				// constructor being a WebMonthCalendar.
				return (Owner as WebMonthCalendar).AutoPostBackFlags.SelectionChanged;
			}
			else if (indexOfClientEventName == VisibleMonthChangedID)
			{
				return (Owner as WebMonthCalendar).AutoPostBackFlags.VisibleMonthChanged;
			}
			else
			{
                // This is the fallback for every event without its own flag, including IDs 3, 5
                // and 7..18.
                return Infragistics.Web.UI.Framework.AutoPostBackFlag.Off;
			}	
		}

		#endregion //Methods
		#region Data

		/// <summary>
		/// These names must stay in the same order as the ID constants VisibleMonthChangingID (3)
		/// through ListAnimationStoppedID (18). The first name pairs with 3 and the last with 18,
		/// so reordering or inserting a name without shifting the IDs breaks the name-to-ID
		/// pairing.
		/// </summary>
		private static string[] _namesLocal = new string[]{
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

															  // these properties are mot renderable from the owner
															  "ListOpening",
															  "ListOpened",
															  "ListClosing",
															  "ListClosed",
															  "ListAnimationStopped"
														  };
		#endregion //Data

	}

	#region CalendarCssClasses

	/// <summary>
	/// Provides access to settable css properties on the owning WebMonthCalendar.
	/// </summary>
	/// <remarks>
	/// <p class="body">To modify these settings you can access the nested object through the xml tag syntax found in the &lt;asp:WebMonthCalendar&gt; declaration or you 
	/// can access it through code.  For example, to change the corner radius for the corners of the calendar header 
	/// you can add the following attribute to the asp WebMonthCalendar like so: 
	/// </p>
	///	<br/><b>For example:</b>
	///	<br/>&lt;asp:WebMonthCalendar id="WebMonthCalendar1" runat="server" HeaderCssClass="CalendarHeader" 
	///	<br/>FooterCssClass ="CalendarFooter" PressedFooterCssClass="CalendarFooterPressed" 
	///	<br/>HoverFooterCssClass ="CalendarFooterHover" DayOfTheWeekCssClass="CalendarWeekday" 
	///	<br/>DayCssClass="CalendarDay" HoverDayCssClass="CalendarDayHover" WeekendDayCssClass="CalendarWeekend" 
	///	<br/>OtherMonthDayCssClass="CalendarDifferentMonthDay" TodayDayCssClass="CalendarTodayDay" 
	///	<br/>SelectedDayCssClass="CalendarSelectedDay" FocusDayCssClass="CalendarFocusedDay" 
	///	<br/>DisabledDayCssClass="CalendarDisabledDay" NextPrevButtonCssClass="CalendarPreviousNext" 
	///	<br/>HoverNextPrevButtonCssClass="CalendarPreviousNextHover" PressedNextPrevButtonCssClass="CalendarPreviousNextPressed" 
	///	<br/>MonthYearCssClass="CalendarTitle" HoverMonthYearCssClass="CalendarTitleHover" 
	///	<br/>PressedMonthYearCssClass="CalendarTitlePressed" WeekNumberCssClass="Calendar" 
	///	<br/>DropDownListCssClass="CalendarList" ListItemCssClass="CalendarLi" 
	///	<br/>HoverListItemCssClass="CalendarLiOn" SelectedListItemCssClass="CalendarLiOn" Animations-ClientEnabled="False"&gt;  
	///	<br/>&lt;CssClasses CornerRadius="2"/&gt;
	/// <br/>&lt;/asp:WebMonthCalendar&gt;
	/// </remarks>
	public class CalendarCssClasses
	{

        #region Consts

		/// <summary>
		/// The keys must stay "CS" followed by 0..23 with no gaps. Reset and IsEmpty build keys as
		/// "CS" + i for i below NumberOfProps, so any key outside that pattern would be missed by
		/// both.
		/// </summary>
		private const string HeaderCssClassID = "CS0";
		private const string FooterCssClassID = "CS1";
		private const string HoverFooterCssClassID = "CS2";
		private const string PressedFooterCssClassID = "CS3";
		private const string DayOfTheWeekCssClassID = "CS4";
		private const string NextPrevButtonCssClassID = "CS5";
		private const string HoverNextPrevButtonCssClassID = "CS6";
		private const string PressedNextPrevButtonCssClassID = "CS7";
		private const string MonthYearCssClassID = "CS8";
		private const string HoverMonthYearCssClassID = "CS9";
		private const string PressedMonthYearCssClassID = "CS10";
		private const string WeekNumberCssClassID = "CS11";
		private const string DayCssClassID = "CS12";
		private const string WeekendDayCssClassID = "CS13";
		private const string OtherMonthDayCssClassID = "CS14";
		private const string TodayDayCssClassID = "CS15";
		private const string HoverDayCssClassID = "CS16";
		private const string SelectedDayCssClassID = "CS17";
		private const string FocusDayCssClassID = "CS18";
		private const string DisabledDayCssClassID = "CS19";
		private const string DropDownListCssClassID = "CS20";
		private const string ListItemCssClassID = "CS21";
		private const string HoverListItemCssClassID = "CS22";
		private const string SelectedListItemCssClassID = "CS23";

		/// <summary>
		/// This must equal the number of "CS" keys above (CS0..CS23 gives 24). A new class needs
		/// key "CS24" and this value raised to 25, otherwise Reset and IsEmpty ignore it.
		/// </summary>
		private const int NumberOfProps = 24;

		#endregion //Consts
		#region Member Vars

		/// <summary>
		/// This object holds no values of its own. Every CSS class is read from and written to this
		/// owner under its "CS" key.
		/// </summary>
		RunBot _owner;

		#endregion //Member Vars
		#region Constructor

		/// <summary>
		/// The owner may be null. In that case reads return empty strings, writes are ignored and
		/// IsEmpty is true.
		/// </summary>
		internal CalendarCssClasses( RunBot owner )
		{
			this._owner = owner;
		}

		#endregion // Constructor
		#region Properties

		#region Public

        /// <summary>
        /// Gets or sets the css class that is applied to the html container of the header.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HeaderCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		public string HeaderCssClass
		{
			get
			{
				// Every CSS class getter returns string.Empty, never null, when nothing is stored.
				// This matches DefaultValue("").
				return GetValue( HeaderCssClassID );
			}
			set
			{
				// Every CSS class setter throws NotSupportedException for values containing a
				// comma or a quote character.
				SetValue( HeaderCssClassID , value );
			}
		}

		/// <summary>
		/// Gets or sets the css class that is applied to the html container of the control footer.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_FooterCssClass")]
		public string FooterCssClass
		{
			get
			{
				return GetValue( FooterCssClassID );
			}
			set
			{
				SetValue( FooterCssClassID , value );
			}
		}

		/// <summary>
		/// Gets or sets the css class that is applied to the html container of the control footer when the mouse hovers it.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_HoverFooterCssClass")]
		public string HoverFooterCssClass
		{
			get
			{
				return GetValue( HoverFooterCssClassID );
			}
			set
			{
				SetValue( HoverFooterCssClassID , value );
			}
		}

		/// <summary>
		/// Gets or sets the css class that is applied to the html container of the control footer when pressed.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_PressedFooterCssClass")]
		public string PressedFooterCssClass
		{
			get
			{
				return GetValue( PressedFooterCssClassID );
			}
			set
			{
				SetValue( PressedFooterCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class used for the column header, displaying day of the week.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_DayOfTheWeekCssClass")]
		public string DayOfTheWeekCssClass
		{
			get
			{
				return GetValue( DayOfTheWeekCssClassID );
			}
			set
			{
				SetValue( DayOfTheWeekCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for any day in viewable tables
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_DayCssClass")]
		public string DayCssClass
		{
			get
			{
				return GetValue( DayCssClassID );
			}
			set
			{
				SetValue( DayCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for a day in viewable tables that is being hovered.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_HoverDayCssClass")]
		public string HoverDayCssClass
		{
			get
			{
				return GetValue( HoverDayCssClassID );
			}
			set
			{
				SetValue( HoverDayCssClassID , value );
			}

		}

		/// <summary>
		/// Specifies the css class for a day that is on the weekend.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_WeekendDayCssClass")]
		public string WeekendDayCssClass
		{
			get
			{
				return GetValue( WeekendDayCssClassID );
			}
			set
			{
				SetValue( WeekendDayCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for days that are not in the currently viewed month.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_OtherMonthDayCssClass")]
		public string OtherMonthDayCssClass
		{
			get
			{
				return GetValue( OtherMonthDayCssClassID );
			}
			set
			{
				SetValue( OtherMonthDayCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for a day which is the actual calendar, or 'Today'.
		/// </summary>
		/// <remarks>
		/// This css class is applied to all day containers in addition to their corresponding css class 
		/// found in this object.
		/// </remarks>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_TodayDayCssClass")]
		public string TodayDayCssClass
		{
			get
			{
				return GetValue( TodayDayCssClassID );
			}
			set
			{
				SetValue( TodayDayCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for a day that is currently selected.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_SelectedDayCssClass")]
		public string SelectedDayCssClass
		{
			get
			{
				return GetValue( SelectedDayCssClassID );
			}
			set
			{
				SetValue( SelectedDayCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for the day that is the activeDate.  The active date is the last selected date.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_FocusDayCssClass")]
		public string FocusDayCssClass
		{
			get
			{
				return GetValue( FocusDayCssClassID );
			}
			set
			{
				SetValue( FocusDayCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for a day that is disabled by the control.  This usually would be a day outside 
		/// of the control's <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.MinDate"/> and <see cref="Infragistics.Web.UI.EditorControls.WebMonthCalendar.MaxDate"/> or any date that was passed
		/// into <see cref="CalendarRenderDayEventArgs.DisableDay()">CalendarRenderDayEventArgs.DisableDay</see>
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_DisabledDayCssClass")]
		public string DisabledDayCssClass
		{
			get
			{
				return GetValue( DisabledDayCssClassID );
			}
			set
			{
				SetValue( DisabledDayCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for week numbers.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_WeekNumberCssClass")]
		public string WeekNumberCssClass
		{
			get
			{
				return GetValue( WeekNumberCssClassID );
			}
			set
			{
				SetValue( WeekNumberCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for a next and previous buttons in the header.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_NextPrevButtonCssClass")]
		public string NextPrevButtonCssClass
		{
			get
			{
				return GetValue( NextPrevButtonCssClassID );
			}
			set
			{
				SetValue( NextPrevButtonCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for next or previous buttons in the header that are being hovered.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_HoverNextPrevButtonCssClass")]
		public string HoverNextPrevButtonCssClass
		{
			get
			{
				return GetValue( HoverNextPrevButtonCssClassID );
			}
			set
			{
				SetValue( HoverNextPrevButtonCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for next or previous buttons in the header that are being pressed.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_PressedNextPrevButtonCssClass")]
		public string PressedNextPrevButtonCssClass
		{
			get
			{
				return GetValue( PressedNextPrevButtonCssClassID );
			}
			set
			{
				SetValue( PressedNextPrevButtonCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for the middle section in the header which houses the month and year for the current view.
		/// </summary>
		/// <remarks>
		/// This is the clickable area where users can view the month year dropdown.
		/// </remarks>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_MonthYearCssClass")]
		public string MonthYearCssClass
		{
			get
			{
				return GetValue( MonthYearCssClassID );
			}
			set
			{
				SetValue( MonthYearCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for the middle section in the header which houses the month and year 
		/// for the current view when the mouse hovers the area.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_HoverMonthYearCssClass")]
		public string HoverMonthYearCssClass
		{
			get
			{
				return GetValue( HoverMonthYearCssClassID );
			}
			set
			{
				SetValue( HoverMonthYearCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for the middle section in the header which houses the month and year 
		/// for the current view when the area is pressed.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_PressedMonthYearCssClass")]
		public string PressedMonthYearCssClass
		{
			get
			{
				return GetValue( PressedMonthYearCssClassID );
			}
			set
			{
				SetValue( PressedMonthYearCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for the calendar month year dropdown element housing month list and year list.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_DropDownListCssClass")]
		public string DropDownListCssClass
		{
			get
			{
				return GetValue( DropDownListCssClassID );
			}
			set
			{
				SetValue( DropDownListCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for a list item in calendar month year dropdown.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_ListItemCssClass")]
		public string ListItemCssClass
		{
			get
			{
				return GetValue( ListItemCssClassID );
			}
			set
			{
				SetValue( ListItemCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for when a list item in calendar month year dropdown is being hovered.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_HoverListItemCssClass")]
		public string HoverListItemCssClass
		{
			get
			{
				return GetValue( HoverListItemCssClassID );
			}
			set
			{
				SetValue( HoverListItemCssClassID , value );
			}
		}

		/// <summary>
		/// Specifies the css class for the list item that is associated with the current calendar view in the month year dropdown.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarCssClasses_SelectedListItemCssClass")]
		public string SelectedListItemCssClass
		{
			get
			{
				return GetValue( SelectedListItemCssClassID );
			}
			set
			{
				SetValue( SelectedListItemCssClassID , value );
			}
		}

		#endregion // Public
		#endregion // Properties

		#region Methods

		/// <summary>
		/// Missing keys are read back as string.Empty, so callers can test Length without a null
		/// check.
		/// </summary>
		internal string GetValue( string id )
		{
			// Without an owner there is no storage, so every CSS class reads as empty.
			if (this._owner != null)
				return this._owner.GetValue( id, string.Empty );
			return string.Empty;
		}
		/// <summary>
		/// Validation runs after the owner check and before the write. A rejected value leaves the
		/// stored value unchanged.
		/// </summary>
		internal void SetValue( string id , string val )
		{
			// Without an owner the write is silently dropped and no validation runs.
			if ( this._owner == null )
				return;

			// A value containing a comma, a double quote or a single quote is rejected with
			// NotSupportedException before it reaches the owner. A null value skips this check and
			// is passed through unchanged.
			if (val != null && ( val.IndexOf( ',' ) >= 0 || val.IndexOf( '"' ) >= 0 || val.IndexOf( '\'' ) >= 0 ) ) {
				string msg = SR.GetString( "LS_CalendarCssClasses_CssValueException" );
				throw new NotSupportedException( msg );
			}

			this._owner.SetValue( id , val );
		}

		/// <summary>
		/// Clears every stored CSS class in CS0..CS23. It does nothing when there is no owner.
		/// </summary>
		public void Reset()
		{
			if ( this._owner == null )
				return;				

			// Only entries that already hold text are written. Keys that are already empty are
			// left untouched rather than overwritten with another empty value.
			for ( int i = 0 ; i < NumberOfProps ; i++ )
			{
				// Writing string.Empty goes through SetValue, and the empty string passes the
				// character check, so Reset never throws.
				if ( GetValue( "CS" + i ).Length > 0 )
					SetValue( "CS" + i , string.Empty );
			}
		}

		#endregion //Methods

		#region Overrides

        /// <summary>
        /// Returns true or false whether the ViewState collection contains any properties..
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public bool IsEmpty
		{
			get
			{
				// With no owner there is nothing stored, so the object counts as empty.
				if (this._owner == null) {
					return true;
				}

				// The object is empty only if every key from CS0 to CS23 reads as an empty string.
				// The first non-empty one returns false.
				for ( int i = 0 ; i < NumberOfProps ; i++ )
				{
					if ( GetValue( "CS" + i ).Length > 0 )
						return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Returns an empty string or 'has data' string.
		/// </summary>
		/// <returns>The string that represents this Custom Stylers.</returns>
		public override string ToString()
		{
			// Returns an empty string when no class is set. Otherwise returns the localized "has
			// data" text rather than listing the values.
			if ( this.IsEmpty )
				return string.Empty;
			else
				return SR.GetString( "LD_HasData" );
		}

		#endregion //Overrides
	}

	#endregion //CalendarCssClasses
}
