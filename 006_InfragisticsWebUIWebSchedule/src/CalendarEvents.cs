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
	/// Base class containing property values about whether an action should be canceled.
	/// </summary>
	public class ValueChangedEventArgs : EventArgs
	{
		#region Members
		private WebCalendar calendar;
		/// <summary>
		/// MinValue serves only as a field initializer. The constructor always overwrites both
		/// dates.
		/// </summary>
		private DateTime oldValue = DateTime.MinValue;
		private DateTime value = DateTime.MinValue;
		private bool cancel = false;
		#endregion Private Members
	
		#region Constructor
		/// <summary>
		/// The new value comes before the old one in the parameter list. Callers must pass them in
		/// that order.
		/// </summary>
		internal ValueChangedEventArgs( WebCalendar calendar, DateTime value, DateTime oldValue )
		{
			this.calendar = calendar;
			this.oldValue = oldValue;
			this.value = value;
		}

		#endregion Constructor

		#region Public Properties

		/// <summary>
		/// Gets a reference to the WebCalendar control that raised this event.
		/// </summary>
		public WebCalendar Calendar
		{
			get { return this.calendar; }
		}
	
		/// <summary>
		/// Gets the value prior to this event.
		/// </summary>
		public DateTime OldValue
		{
			get { return this.oldValue; }
		}

		/// <summary>
		/// Gets or sets the new value.
		/// </summary>
		public DateTime Value
		{
			get { return this.value; }
			// Handlers may replace the new value, while OldValue stays read-only.
			set { this.value = value; }
		}

		/// <summary>
		/// Allows canceling the corresponding event arguments from a Visible Month Changing or Value Changing event handler.
		/// </summary>
		public bool Cancel
		{
			get { return this.cancel; }
			set { this.cancel = value; }
		}
		#endregion Public Properties
	}


	/// <summary>
	/// Contains property information associated with a cancellable Visible Month Changed event.
	/// </summary>
	public class VisibleMonthChangedEventArgs  : ValueChangedEventArgs
	{
		#region Constructor
		internal VisibleMonthChangedEventArgs( WebCalendar calendar, DateTime value, DateTime oldValue ) 
		: base(calendar, value, oldValue )
		{
		}
		#endregion Constructor
	}

	/// <summary>
	/// Represents the auto postbacks triggered by the client-side Calendar.
	/// </summary>
	public class CalendarAutoPostBack
	{
		#region Constants

		/// <summary>
		/// The state manager's unique ID for the MonthChanged variable
		/// </summary>
		internal const string MonthChangedID = "MonthID" ;
		/// <summary>
		/// The state manager's unique ID for the ValueChanged variable
		/// </summary>
		internal const string ValueChangedID = "ValueID";

		#endregion Constants

		#region Members

		private WebCalendar owner = null;

		#endregion Members

		#region Constructor

		/// <summary>
		/// Initializes the CalendarAutoPostBack class.
		/// </summary>
		public CalendarAutoPostBack(WebCalendar owner)
		{
			// Rejects a null owner at construction, because every property reads its state through
			// the owner's bag.
			if (owner == null)
				throw new ArgumentException   ("Null parameter in constructor of CalendarAutoPostBack is not allowed" );

			this.owner = owner;
		}

		#endregion Constructor

	
		private StateBag ViewState
		{
			// State is stored in the owner's bag rather than in a bag of this class, so these keys
			// must not clash with other keys the owner stores there.
			get { return this.owner.GetBag(); }
		}

		#region Properties

		#region ValueChanged
		/// <summary>
		/// Returns or sets whether auto postbacks are performed when the client-side Calendar selects a date.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can perform the <b>postback</b> to the server in a number of ways. See the documentation about AutoPostBack for more information on this topic.</p>
		/// </remarks>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_CalendarAutoPostBack_ValueChanged")]
		public bool ValueChanged
		{
			get
			{
				object tmp = this.ViewState[CalendarAutoPostBack.ValueChangedID];

				// A key that has not been set, or a non-boolean value, reads as false, which
				// matches the DefaultValue(false) attribute.
				if ( !(tmp is Boolean) ) return false;
				else return (bool)tmp;
			}
			set
			{
				this.ViewState[CalendarAutoPostBack.ValueChangedID] = value;
			}
		}
		#endregion


		#region VisibleMonthChanged
		/// <summary>
		/// Returns or sets whether auto postbacks are performed when the visible month changes on the client-side Calendar.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can perform the <b>postback</b> to the server in a number of ways. See the documentation about AutoPostBack for more information on this topic.</p>
		/// </remarks>

		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_CalendarAutoPostBack_VisibleMonthChanged")]
		public bool VisibleMonthChanged
		{
			get
			{
				object tmp = this.ViewState[CalendarAutoPostBack.MonthChangedID];

				if ( !(tmp is Boolean) ) return false;
				else return (bool)tmp;
			}
			set
			{
				this.ViewState[CalendarAutoPostBack.MonthChangedID] = value;
			}
		}
		#endregion VisibleMonthChanged

		#endregion Properties

		#region Methods
		/// <summary>
		/// Returns a human-readable form of the data.
		/// </summary>
		public override string ToString( )
		{
			string s = string.Empty;
			// Builds the text from whichever flags are true. Both true gives "VisibleMonthChanged,
			// ValueChanged", and neither gives an empty string.
			if ( this.VisibleMonthChanged ) 
				s = "VisibleMonthChanged";

			if ( !this.ValueChanged ) 
				return s;
			if ( s.Length > 0 ) 
				s += ", ";
			
			return s + "ValueChanged";
		}
		
		/// <summary>
		/// Removes any modifications made to the properties of this instance.
		/// </summary>
		public void Reset( )
		{
			// Removes the keys from the owner's bag, so the getters fall back to false, rather
			// than storing an explicit false.
			if ( this.ViewState[CalendarAutoPostBack.MonthChangedID] != null ) 
				this.ViewState.Remove( CalendarAutoPostBack.MonthChangedID );
            
			if ( this.ViewState[CalendarAutoPostBack.ValueChangedID] != null ) 
				this.ViewState.Remove( CalendarAutoPostBack.ValueChangedID );
		}
	
		// Special HasData method so we can avoid forcing trackviewstate in
		// the serializer.
		// 
		internal bool HasData()
		{
			// Reports data only when a flag is actually true. A key that was stored as false
			// counts as no data.
			return ( this.VisibleMonthChanged || this.ValueChanged);
		}
		#endregion Methods
	}
}
