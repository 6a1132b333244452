#region Using Directives

using System;
using System.Drawing;

using System.ComponentModel;
using System.Text;

using Infragistics.Web.UI.GridControls;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;

#endregion //Using Directives

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Represents a server control that provides a text box which accepts data according to a specific format.
	/// </summary>	
	/// <remarks>
	/// <p class="body"></p>
	/// <p class="body"><b>Tag prefix:</b> The tag prefix used in the sample code shown below is "ig". Add the following line of code after the Page directive (first line) in the .aspx file
	/// <br/><b>VB-</b>
	/// &lt;%@ Register TagPrefix="ig" Namespace="Infragistics.Web.UI.EditorControls" Assembly="Ixnelia.Web.v17.2" %&gt;<br/>
	///	<b>C#-</b>
	/// &lt;%@ Register TagPrefix="ig" Namespace="Infragistics.Web.UI.EditorControls" Assembly="Ixnelia.Web.v17.2" %&gt;
	/// </p>
	/// <p class="body"><b>Assembly</b>: Ixnelia.Web.v17.2 (in Ixnelia.Web.v17.2.dll)</p>
	/// <p class="body"><b>Namespace</b>: Infragistics.Web.UI.EditorControls</p>
	/// <p class="body"></p>
	/// <p class="body">The date picker provides an editing surface for working with dates in an application. Formatting of dates is retrieved from the <b>System.Threading.Thread.CurrentThread.CurrentCulture</b> property.</p>	
	/// <p class="body">The date picker supports spin buttons, a dropdown calendar, and a dropdown list that contains item values.  Custom images can also be specified for buttons 
	/// and highlighted button states.  For more information, refer to the <b><span name="RootTopicLink"><a href="4d1b9629-e53c-4113-8fbf-4cae010bcb0b.htm">
	/// Button Types, States and Images</a></span></b> help topic.</p>
	/// </remarks>
	/// <seealso cref="WebMonthCalendar"/>
	/// <seealso cref="WebDateTimeEditor"/>
	/// <seealso cref="WebMaskEditor"/>
	/// <seealso cref="WebNumericEditor"/>
	/// <seealso cref="WebTextEditor"/>
    [ToolboxData( "<{0}:WebDatePicker runat=\"server\"></{0}:WebDatePicker>" ), ToolboxBitmap(typeof(WebDatePicker), "WebDatePicker.png")]
    [Infragistics.Web.UI.Framework.UltraLicense("WebDatePicker")]
	public class WebDatePicker : WebDateTimeEditor
	{
		/// <summary>
		/// ID of the calendar shared by every date picker on a page that has no DropDownCalendarID.
		/// </summary>
		private const string DefaultCalendarID = "_ig_def_dp_cal";
		/// <summary>
		/// Added between the picker ID and the shared ID when the shared calendar is created under
		/// the picker's parent during an async postback.
		/// </summary>
		private const string DefaultAsyncPrefixID = "_x_";

		/// <summary>
		/// HttpContext.Items key that tracks the shared calendar for a request. 1 means registered
		/// during load, 2 means the final check ran at LoadComplete, and 3 means a picker claimed
		/// the shared calendar at PreRender.
		/// </summary>
		private const string CalendarRegistrationKey = "IG_DATE_PICK_KEY";
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="WebDatePicker"/> class. 
		/// </summary>
		public WebDatePicker() : base()
        {
			this._editType = 3; 
			
			// A date picker shows its custom (calendar) button on mouse enter by default.
			this.Buttons.CustomButtonDisplay = this.Buttons.DefaultCustomButtonDisplay = ButtonDisplay.OnMouseEnter;
		}

		#endregion // Constructor
		
		#region Base Class Overrides

		#region DropDownCalendarID

        /// <summary>
        /// Gets/Sets the ClientID of the WebMonthCalendar control that is used to create the dropdown calendar.
        /// If an empty string is set then the WebDatePicker uses a WebMonthCalendar that is shared by the page.
        /// </summary>
		[ LocalizedCategory("LC_Behavior"), LocalizedDescription("LD_DatePicker_DropDownCalendarID"), DefaultValue(""), NotifyParentProperty(true) ]
		public string DropDownCalendarID
		{
			get 
			{
				object state = this.ViewState[ DropDownCalendarIDID ];

				if ( state is string ) return (string)state;

				return "";
			}
			set
			{
				// Clears the resolved client ID so the new value is resolved again in OnPreRender.
				_calendarID = null;
				this.ViewState[ DropDownCalendarIDID ] = value;
			}
		}

		#endregion //DropDownCalendarID

		#region AlwaysInEditMode

        /// <summary>
        /// Get/set a boolean value indicating weather the WebDatePicker  
        /// is always in edit mode.
        /// </summary>		
		[ DefaultValue(true), NotifyParentProperty(true), LocalizedDescription("LD_DatePicker_AlwaysInEditMode"), LocalizedCategory("LC_Behavior") ]
		public bool AlwaysInEditMode
		{
			get { return this.RunBot.GetValue(AlwaysInEditModeID, true); }
			set { this.RunBot.SetValue(AlwaysInEditModeID, value); }
		}

		#endregion //AlwaysInEditMode

		#region OpenCalendarOnFocus

        /// <summary>
        /// Gets/Sets a boolean value 
        /// determining whether the dropdown calendar will be displayed when the  
        /// focus is set to the <see cref="WebDatePicker"/>. 
        /// </summary>
		[ DefaultValue(false), NotifyParentProperty(true), LocalizedDescription("LD_DatePicker_OpenCalendarOnFocus"), LocalizedCategory("LC_Behavior") ]
		public bool OpenCalendarOnFocus
		{
			get { return this.RunBot.GetValue(OpenCalendarOnFocusID, false); }
			set { this.RunBot.SetValue(OpenCalendarOnFocusID, value); }
		}
		#endregion //OpenCalendarOnFocus

		#region EditMode

        /// <summary>
        /// Gets/Sets a value indicating an edit mode on the date picker, whether it can change only when select a date from
		/// calendar or it can change with only keyboard input or both.
		/// <seealso cref="DatePickerEditMode"/>
        /// </summary>
		[ LocalizedCategory("LC_Behavior"), NotifyParentProperty(true), DefaultValue(DatePickerEditMode.KeyboardAndCalendar), LocalizedDescription("LD_DatePicker_EditMode") ]
		public DatePickerEditMode EditMode 
		{
			get { return (DatePickerEditMode)this.RunBot.GetValue(EditModeID, (int)DatePickerEditMode.KeyboardAndCalendar ); }
			set { this.RunBot.SetValue(EditModeID, (int)value); }
		}

		#endregion //EditMode

		#region ClientEvents

		/// <summary>
		/// Gets the event handlers that are associated with this control
		/// </summary>
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public override TextEditorClientEvents ClientEvents
		{
			get { return base.ClientEvents; }
		}

		/// <summary>
		/// Gets the client side event handlers that are associated with this control.
		/// </summary>
		[ TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[ LocalizedCategory("LC_Behavior"), LocalizedDescription("LD_P_ClientEvents"), NotifyParentProperty(true) ]
		public DatePickerClientEvents ClientSideEvents
		{
			get { return (DatePickerClientEvents)this.GetClientEventsObject(); }
		}

		/// <summary>
		///  factory method for creating the clientEvents object.
		/// </summary>
		/// 
		protected override ClientEventsBase CreateClientEvents()
		{
			return new DatePickerClientEvents( this, this.IsTrackingViewState );
		}

		/// <summary>
		/// Method used to determine if the ClientSideEvents should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeClientSideEvents()
		{
			return this.ShouldSerializeClientEvents( );
		}

		/// <summary>
		/// Method for resetting the DatePicker's ClientEvents property to default
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetClientSideEvents()
		{
			this.ResetClientEvents( );
		}

		#endregion //ClientEvents
		
		#region CalendarAnimation

		private Framework.SlideFadeAnimation _calendarAnimation;

		/// <summary>
		/// Returns a collection of <see cref="Framework.SlideFadeAnimation"/> that are applied to <see cref="WebDatePicker"/>. 
		/// </summary>
		[ NotifyParentProperty(true), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		[ LocalizedCategory("LC_Behavior"), LocalizedDescription("LD_DatePicker_CalendarAnimation") ]
		public Framework.SlideFadeAnimation CalendarAnimation
		{
			get 
			{
				if (_calendarAnimation == null) 
					_calendarAnimation = new Framework.SlideFadeAnimation( this.RunBot, "CalendarAnimation" );
				
				return _calendarAnimation;
			}
		}

		/// <summary>
		/// Method for determining if the property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCalendarAnimation()
		{
			return this._calendarAnimation != null && !this._calendarAnimation.IsEmpty; 
		}    
        
		/// <summary>
		/// Method for resetting the property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCalendarAnimation()
		{
			if (ShouldSerializeCalendarAnimation())
				this.CalendarAnimation.Reset();
		}

		#endregion //CalendarAnimation
		#endregion //Base Class Overrides

        #region Methods

        #region Public Methods

        #region SetDropDownCalendar

        /// <summary>
        /// Assigns the specified <see cref="WebMonthCalendar"/> as the <see cref="DropDownCalendarID"/>.
        /// </summary>
        /// <param name="calendar">The calendar to assign to the <see cref="DropDownCalendarID"/></param>
        public void SetDropDownCalendar(WebMonthCalendar calendar)
        {
            if (calendar == null)
                return;

            // The ClientID is cached as already resolved, so OnPreRender skips the lookup.
            this._calendarID = DropDownCalendarID = calendar.ClientID;
            HideCalendar(calendar);
        }
        #endregion //SetDropDownCalendar

        #region FindSharedCalendar

        /// <summary>
        /// If the <see cref="DropDownCalendarID"/> property is Empty String then all WebDatePicker controls on 
        /// a given page will share one instance of WebMonthCalendar.
        /// This method returns to instance of the shared calendar on the page.
        /// </summary>
        /// <returns>An instance of a WebMonthCalendar control if a shared instance ha been created otherwise null</returns>
        public WebMonthCalendar FindSharedCalendar()
        {
            WebMonthCalendar result = null;
            Page Page = this.Page;
            if (Page != null && Page.Form != null)
                result = Page.Form.FindControl(WebDatePicker.DefaultCalendarID) as WebMonthCalendar;
            // Falls back to the ID used when the calendar was added under the picker's parent
            // during an async postback.
            if (result == null && Parent != null)
                result = Parent.FindControl(this.ID + DefaultAsyncPrefixID + DefaultCalendarID) as WebMonthCalendar;
            return result;
        }

        #endregion //FindSharedCalendar

        #endregion //Public Methods

        #region Internal Methods

        #region GetCalendarID

		/// <summary>
		/// The order is the cached resolved ID, then DropDownCalendarID, then the shared calendar
		/// ID.
		/// </summary>
		protected internal override string GetCalendarID()
		{
			string id = _calendarID;
			if (id == null)
				id = this.DropDownCalendarID;

			if (id.Length != 0)
				return id;

			return DefaultCalendarID;
		}

		#endregion // GetCalendarID

        #region RenderProps

        /// <summary>
        /// Generates the string containing the top 15 properties to send to the client object.
        /// </summary>		
		public override void RenderProps( StringBuilder str )
		{
			base.RenderProps( str );
			// The animation settings are appended as one more quoted field after the base
			// properties.
			str.Append(",\"");
			str.Append(this.CalendarAnimation.SaveToClient());
			str.Append('\"');
		}

        #endregion //RenderProps

        #region HideCalendar

        /// <summary>
        /// The calendar must start absolutely positioned and hidden so it can act as a dropdown.
        /// Each style is written only if it differs.
        /// </summary>
        private static void HideCalendar(WebMonthCalendar cal)
        {
            if (cal == null)
                return;

            if (cal.Style[HtmlTextWriterStyle.Position] != "absolute")
                cal.Style.Add(HtmlTextWriterStyle.Position, "absolute");
            
            if (cal.Style[HtmlTextWriterStyle.Display] != "none")
                cal.Style.Add(HtmlTextWriterStyle.Display, "none");
            
            if (cal.Style[HtmlTextWriterStyle.Visibility] != "hidden")
                cal.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
        }

        #endregion //HideCalendar

        #endregion //Internal Methods

        #region Private Methods
		
        #region OnPreRender
        
        /// <summary>
        /// Overrides the PreRender. If the DropDownCalendarID is set then 
        /// find the indicated calendar and hide it, otherwise
		/// mark the shared calendar as in use.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
		
			base.OnPreRender(e);
			// A calendar set through SetDropDownCalendar or already resolved needs no lookup.
			if (_calendarID != null)
				return;

			string calendarID = this.DropDownCalendarID;
			if (calendarID.Length == 0) 
			{
				HttpContext context = HttpContext.Current;
				if (context != null && context.Items != null)
					context.Items[CalendarRegistrationKey] = 3;
				return;
			}

			HtmlForm form = this.Page == null ? null : this.Page.Form;
			if (form == null)
				return;

			WebMonthCalendar cal = form.FindControl(calendarID) as WebMonthCalendar;
			Control c = this;
			// Searches each naming container upward from the picker when the form does not find
			// the ID directly.
			while (cal == null && (c = c.Parent) != null)
				cal = c.FindControl(calendarID) as WebMonthCalendar; 

			// The lookup may match a server ID; the ClientID is cached because the client needs
			// that form.
			if (cal != null && !cal.ClientID.Equals(calendarID))
				_calendarID = cal.ClientID;

			HideCalendar(cal);
        }
        #endregion //OnPreRender

        #region OnLoad
        /// <summary>
        /// Overrides the Load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

			if (this.DropDownCalendarID.Length == 0 && !this.DesignMode)
				EnsureSharedCalendar(this, null, null, null);
        }
        #endregion //OnLoad

        #region EnsureSharedCalendar

		/// <summary>
		/// Ensures that if the user is using a shared calendar instance, it gets defined as a child of the form, unless the 
		/// DropDownCalendarID will override it.
		/// </summary>
		public void EnsureSharedCalendar()
		{
            EnsureSharedCalendar(this, "x", EventArgs.Empty, null);
		}

	    
		/// <summary>
		/// Ensures that if the user is using a shared calendar instance, it gets defined as a child of the form, unless the 
		/// DropDownCalendarID will override it.
		/// </summary>
		public static void EnsureSharedCalendar( Page page )
		{
		    EnsureSharedCalendar( null, "x", EventArgs.Empty, page );
		}

		private void EnsureSharedCalendar( object sender, EventArgs e )
		{
			EnsureSharedCalendar(this, sender, e, null);
		}


		private static void EnsureSharedCalendar( WebDatePicker owner, object sender, EventArgs e, Page page )
		{
			if (page == null)
			{
				if (owner == null)
					return;

				page = owner.Page; 
			}

            HttpContext context = HttpContext.Current;
            if (page == null || context == null || context.Items == null)
                return;

            // The explicit overloads and the LoadComplete handler pass a sender and args, which
            // makes this the final check that may create the calendar. The OnLoad call passes
            // nulls and only registers.
            bool isLastCheck = sender != null && e != null;
            object registered = context.Items[CalendarRegistrationKey];

            if (registered != null)
            {
                if (!isLastCheck)
                    return;

                // After a final check (2) or a PreRender claim (3) nothing more is needed; a value
                // of 1 lets the final check go ahead.
                if (registered is int && ((int)registered) > 1)
                    return;
            }

            if (owner != null)
            {
                // Each picker hooks LoadComplete and PreRenderComplete once. The LoadComplete
                // handler is removed when the final check runs.
                if (!isLastCheck && owner._pageLoadComplete == null)
                {
                    owner._pageLoadComplete = new System.EventHandler(owner.EnsureSharedCalendar);
                    page.LoadComplete += owner._pageLoadComplete;

                    owner._pagePreRenderComplete = new System.EventHandler(owner.Page_PreRenderComplete);
                    page.PreRenderComplete += owner._pagePreRenderComplete;
                }

                if (isLastCheck && owner._pageLoadComplete != null)
                {
                    page.LoadComplete -= owner._pageLoadComplete;
                    owner._pageLoadComplete = null;
                }
            }

            //BR06171 1 means that the last check was missed on an async post back.
            context.Items[CalendarRegistrationKey] = isLastCheck ? 2 : 1;

            HtmlForm form = page.Form;
            // Only the final check creates the calendar, and only when the form does not already
            // hold one.
            if (!isLastCheck || form == null || form.FindControl(DefaultCalendarID) != null)
                return;

            int controlCount = 0;

            // During an async postback, posted keys that name the shared calendar without the
            // async prefix show it already exists on the client, so none is created.
            if (page.IsPostBack && ScriptManager.GetCurrent(page) != null && ScriptManager.GetCurrent(page).IsInAsyncPostBack && page.Request != null && page.Request.Form != null)
            {
                string[] keys = page.Request.Form.AllKeys;
                int count = (keys == null ? 0 : keys.Length);
                controlCount = owner == null ? 0 : count;
                while (count-- > 0)
                {
                    string key = keys[count];
                    if (key != null && key.Length >= 14 && key.Contains(WebDatePicker.DefaultCalendarID) && !key.Contains(WebDatePicker.DefaultAsyncPrefixID + DefaultCalendarID))
                        return;
                }
            }

            try
            {
                WebMonthCalendar cal = new WebMonthCalendar();
                // A positive key count during an async postback gives the new calendar a
                // picker-specific ID under the picker's parent, so it does not collide with the
                // page-level one.
                cal.ID = controlCount > 0 ? owner.ID + DefaultAsyncPrefixID + DefaultCalendarID : DefaultCalendarID;
                // View state is off, so the calendar is rebuilt on each request.
                cal.EnableViewState = false;
                if (owner != null)
                {
                    cal.Culture = owner.Culture;
                    cal.EnableTheming = owner.EnableTheming;
                    cal.StyleSetName = owner.StyleSetName;
                    cal.StyleSetPath = owner.StyleSetPath;
                }

                HideCalendar(cal);
				if (controlCount > 0)
					// the '_x_' prefix will avoid id collisions when more than 1 date picker is added to a form 
					// during an async post back.
					owner.Parent.Controls.Add(cal);
				else
					form.Controls.Add(cal);
            }
            catch (Exception)
            {
            }
        }
        #endregion //EnsureSharedCalendar
        #endregion //Private Methods

        #region Page_PreRenderComplete

        private void Page_PreRenderComplete(object sender, EventArgs e)
        {
            Page page = sender as Page;
            if (page == null)
                page = this.Page;

            // The handler removes itself, so it runs once per picker.
            if (_pagePreRenderComplete != null && page != null)
                page.PreRenderComplete -= _pagePreRenderComplete;

            _pagePreRenderComplete = null;


            HttpContext context = HttpContext.Current;
            object registered = null;
            if (context != null && context.Items != null)
                registered = context.Items[CalendarRegistrationKey];

            // Hides the shared calendar only if one was registered but no picker claimed it at
            // PreRender (value 3).
            if (!(registered is int) || (int)registered == 3)
                return;

            WebMonthCalendar cal = this.FindSharedCalendar();
            if (cal != null)
                cal.Visible = false;

        }

        #endregion //Page_PreRenderComplete
       
        #endregion //Methods

        #region Private Fields
        private string _calendarID;
        private EventHandler _pageLoadComplete;
        private EventHandler _pagePreRenderComplete;
        #endregion //Private Fields
	}
}
