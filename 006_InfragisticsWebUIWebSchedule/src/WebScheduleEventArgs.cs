using System;

using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
	#region ActiveResourceChangedEventArgs

	/// <summary>
	/// Provides information about the participants when a change to the ActiveResource has occurred.
	/// </summary>
	public class ActiveResourceChangedEventArgs : EventArgs
	{
		// private members
		private string				_resKey;

		#region Constructors

		/// <summary>
		/// A construcor method
		/// </summary>
		/// <param name="ResKey"></param>
		public ActiveResourceChangedEventArgs( string ResKey )
		{
			this._resKey = ResKey;
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// Gets the DataKey of the child(ren) of the currently  selected Resource.
		/// </summary>
		public string ResourceDataKey
		{
			get
			{
				return this._resKey;
			}
		}

		#endregion //Properties 		
	}
	
	#endregion ActiveResourceChangedEventArgs

	/// <summary>
	/// Provides information about the participants when a change to the IWebScheduleInfo.ActiveResource is about to occur.
	/// </summary>
	public class ActiveResourceChangingEventArgs : CancelableEventArgs
	{
		// private members
		private string				_resKey;

		#region Constructors

		/// <summary>
		/// A constructor method for generation EventArgs for the ActiveResourceChanging
		/// </summary>
		/// <param name="ResKey"></param>
		public ActiveResourceChangingEventArgs( string ResKey )
		{
			this._resKey = ResKey;
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// Gets the DataKey of the child(ren) of the currently  selected Resource.
		/// </summary>
		public string ResourceDataKey
		{
			get
			{
				return this._resKey;
			}
		}

		#endregion //Properties

	}
	
	#region ActiveDayChangingEventArgs

	/// <summary>
	/// Provides information about the participants when a change to the ActiveDay is about to occur.
	/// </summary>
	public class ActiveDayChangingEventArgs : CancelableEventArgs
	{
		// private members
		private SmartDate				oldDate;
		private SmartDate				newDate;
		private WebScheduleInfo			scheduleInfo;
		
		#region Constructors
				
		/// <summary>
		/// A constructor method for generating ActivedayChangingEventArgs
		/// </summary>
		/// <param name="scheduleInfo"></param>
		/// <param name="oldDate"></param>
		/// <param name="newDate"></param>
		public ActiveDayChangingEventArgs(WebScheduleInfo scheduleInfo, SmartDate oldDate, SmartDate newDate) {
			this.scheduleInfo	= scheduleInfo;
			this.oldDate		= oldDate;
			this.newDate		= newDate;
		}

		#endregion //Constructors

		#region Properties
		
		/// <summary>
		/// A property that gets the old day
		/// </summary>
		public SmartDate OldDate
		{
			get
			{
				return this.oldDate;
			}
		}

		/// <summary>
		/// A property that gets the new day
		/// </summary>
		public SmartDate NewDate
		{
			get
			{
				return this.newDate;
			}
		}

		/// <summary>
		/// A property that gets the old day in universal time (UTC)
		/// </summary>
		public SmartDate OldDateUTC
		{
			get
			{
				return ( this.scheduleInfo != null ) ? this.scheduleInfo.ConvertTimeZoneTimeToUtc( this.oldDate ) : this.oldDate;
			}
		}

		/// <summary>
		/// A property that gets the new day in universal time (UTC)
		/// </summary>
		public SmartDate NewDateUTC
		{
			get
			{
				return ( this.scheduleInfo != null ) ? this.scheduleInfo.ConvertTimeZoneTimeToUtc( this.newDate ) : this.newDate;
			}
		}

		#endregion //Properties
	}
	
	#endregion ActiveDayChangingEventArgs

	#region ActiveDayChangedEventArgs
	 
	/// <summary>
	/// Provides information about the <see cref="IWebScheduleInfo.ActiveDay">active day/date</see> when its value has been changed.
	/// </summary>
	public class ActiveDayChangedEventArgs : EventArgs
	{
		// private members
		private SmartDate				newDate;

		#region Constructors

		/// <summary>
		/// A constructor method for generation ActiveDayChangedEventArgs
		/// </summary>
		/// <param name="newDate"></param>
		public ActiveDayChangedEventArgs(SmartDate newDate) {
			this.newDate		= newDate;
		}

		#endregion //Constructors

		#region Properties
		
		/// <summary>
		/// A property that gets the new day
		/// </summary>
		public SmartDate NewDate
		{
			get
			{
				return this.newDate;
			}
		}
		#endregion //Properties
	}
	
	#endregion ActiveDayChangedEventArgs

	#region CancelableActivityEventArgs

	/// <summary>
	/// Provides information about the activity that just have been added or updated.
	/// </summary>
	public class CancelableActivityEventArgs : CancelableEventArgs
	{
		// private members
		private Activity				activity;
		private string					source;
	
		#region Constructors

		/// <summary>
		/// A constructor method for generating CancelableActivityEventArgs that represent an information 
		/// about an activity that has been added or updated.
		/// </summary>
		/// <param name="activity"></param>
		/// <param name="source">An information about the source of an EventArgs. Possibble values are "Add" 
		/// or "Update", an applications may use it to deffenterciate between an adding and updating, because 
		/// events EventsAdded and EventsUpdated are generated by the WebScheduleOlkDataLoader.</param>
		public CancelableActivityEventArgs(Activity activity, string source ) {
			this.activity		= activity;
			this.source			= source;
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// Gets the activity that has been canceled.
		/// </summary>
		public Activity Activity
		{
			get
			{
				return this.activity;
			}
		}
		
		/// <summary>
		/// Gets the source of this eventsArgs. Possibble values are "Add" 
		/// or "Update", an applications may use it to deffenterciate between an adding and updating, because 
		/// events EventsAdded and EventsUpdated are generated by the WebScheduleOlkDataLoader.
		/// </summary>
		public string Source
		{
			get
			{
				return this.source;
			}
		}
		#endregion //Properties
	}
	
	#endregion CancelableActivityEventArgs

	#region CancelableReminderEventArgs

	/// <summary>
	/// Represents information about an event that is produced when an activity reminder at the start of reminding it is about to occur.
	/// </summary>	
	public class CancelableReminderEventArgs : CancelableEventArgs
	{
		#region Private Variables

		private string				dataKey;
		private ActivityStatus		status;

		#endregion Private Variables

		#region Constructor

		/// <summary>
		/// Generate the cancelable reminder event args
		/// </summary>
		/// <param name="dataKey"></param>
		/// <param name="status"></param>
		public CancelableReminderEventArgs( string dataKey, ActivityStatus status )
		{
			this.dataKey	= dataKey;
			this.status		= status;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// Gets an <see cref="Activity.DataKey">unique reminder identifier key</see> associated with reminder.
		/// </summary>
		public string DataKey {
			get {
				return this.dataKey;
			}
		}
		
		/// <summary>
		/// Gets an <see cref="ActivityStatus">activity status</see> associated with reminder.
		/// </summary>
		public ActivityStatus ActivityStatus {
			get {
				return this.status;
			}
		}

		#endregion //Properties
	}
	
	#endregion CancelableReminderEventArgs

	#region CancelableEventArgs

	/// <summary>
	/// Base class, which is an EventArgs to use with handlers, which may cancel
	/// the event.
	/// </summary>
	public class CancelableEventArgs : EventArgs
	{
		private bool cancel;

		#region Properties

		/// <summary>
		/// Gets or sets a bool flag that indicates whether to cancel the event.
		/// </summary>
		public bool Cancel
		{
			get {
				return cancel;
			}
			set {
				cancel = value;
			}
		}

		#endregion //Properties
	}
	
	#endregion CancelableEventArgs

	#region ActivityEventArgs

	/// <summary>
	/// Represents information about an event fired when an <see cref="Activity">activity is added or changed.</see>
	/// </summary>
	public class ActivityEventArgs : EventArgs
	{
		// private members
		private Activity				activity;

		private string					source;


		#region Constructors

		/// <summary>
		/// Generate the activity event args
		/// </summary>
		/// <param name="activity"></param>
		/// <param name="source"></param>
		public ActivityEventArgs(Activity activity, string source ) {
			this.activity		= activity;
			this.source			= source;
		}

		#endregion //Constructors

		#region Properties
		/// <summary>
		/// Gets an <see cref="Activity">activity</see> that has been added or changed.
		/// </summary>
		public Activity Activity
		{
			get
			{
				return this.activity;
			}
		}

		/// <summary>
		/// Gets a source identifier string, which indicates whether <see cref="Activity">activity</see> has been 	
		/// Added or Changed. The possible values are Add or Update. They are received from
		/// <see cref="WebScheduleOlkDataLoader">WebScheduleOlkDataLoader</see> operations, such as CreateAppointment
		/// or SaveActivity.
		/// </summary>
		public string Source
		{
			get
			{
				return this.source;
			}
		}
		#endregion //Properties
	}

	#endregion ActivityEventArgs

	#region ReminderEventArgs

	/// <summary>
	/// Represents information about an event that is produced when an activity reminder at the start of reminding occurs.
	/// </summary>
	public class ReminderEventArgs : EventArgs
	{
		#region Private Variables

		private string				dataKey;
		private ActivityStatus		status;
		
		#endregion Private Variables

		#region Constructor
		/// <summary>
		/// Generate event args for a reminder
		/// </summary>
		/// <param name="dataKey"></param>
		/// <param name="status"></param>
		public ReminderEventArgs( string dataKey, ActivityStatus status )
		{
			this.dataKey	= dataKey;
			this.status		= status;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// Gets an <see cref="Activity.DataKey">unique reminder identifier key</see> associated with reminder.
		/// </summary>
		public string DataKey {
			get {
				return this.dataKey;
			}
		}
		
		/// <summary>
		/// Gets an <see cref="ActivityStatus">activity status</see> associated with reminder.
		/// </summary>
		public ActivityStatus ActivityStatus {
			get {
				return this.status;
			}
		}

		#endregion //Properties
	}
	
	#endregion ReminderEventArgs
	
	#region FrameIntervalChangingEventArgs

	/// <summary>
	/// Represents information about an event that occurs when the selection interval is about to change.
	/// </summary>
	public class FrameIntervalChangingEventArgs : EventArgs
	{
		// private members
		private FrameInterval			frameInterval;
		private bool					updated;
	
		#region Constructors

		/// <summary>
		/// Generates the EventArgs for the change frame interval event
		/// </summary>
		/// <param name="frameInterval"></param>
		public FrameIntervalChangingEventArgs(FrameInterval frameInterval) {
			this.frameInterval	= frameInterval;
			this.updated		= false;
		}

		#endregion //Constructors

		#region Properties
		
		/// <summary>
		/// Gets the selection interval which is required to display.
		/// </summary>
		public FrameInterval FrameInterval
		{
			get
			{
				return this.frameInterval;
			}
		}
		/// <summary>
		/// A read/write/ flag , that indicates whether the related data was loaded. This flag should be set to true
		/// when event handler populates ActivityCollection with activities. This flag should not be changed after the first change 
		/// (after it will be set to true), and do not affect the PopulatingActivityCollection event raising at all.
		/// This flag will be reseted to false soon after this method ends. [by design]
		/// </summary>
		public bool Updated
		{
			get
			{
				return this.updated;
			}
			// Once Updated is true it cannot be reset to false here; setting false is ignored
			// after the first true.
			set
			{
				// once updated set to 'true', it cannt be changed. [by design]
				if ( this.updated ) return;				

				this.updated	= value;
			}
		}

		#endregion //Properties
	}

	#endregion FrameIntervalChangingEventArgs

}
