using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;

using System.IO;
using System.Xml;
using System.Collections;


namespace Infragistics.WebUI.WebSchedule
{	
	[Infragistics.WebUI.Shared.UltraLicenseAttribute("WebWeekView")]
	[System.ComponentModel.DefaultProperty("WebScheduleInfoID")]
	[System.ComponentModel.DefaultEvent("")]
	[ParseChildren(true)]
	[Designer("Infragistics.WebUI.WebSchedule.Design.DayOrientedScheduleViewDesigner," + Infragistics.WebUI.Shared.AssemblyRef.Design)]
	[ToolboxData("<{0}:WebWeekView runat='server'></{0}:WebWeekView>")]
	[ToolboxBitmap(typeof(WebWeekView),"WebWeekView.png")]
	public class WebWeekView : DayOrientedScheduleView, ISmartCallbackRender
	{
		private const string DefaultJavaScriptFileName = "";
		private const string DefaultStyleSheetFileName = "";

		private const string FirstVisibleDayId					= "FirstVisibleDay";

        //Localized Format String							<default>
		private const string DefaultAppointmentFormatString     = "<START_DATE_TIME> - <END_DATE_TIME>&nbsp;<REMINDER_IMAGE>&nbsp;<RECURRENCE_IMAGE>&nbsp;<VARIANCE_IMAGE>&nbsp;<SUBJECT> (<LOCATION>)";

		private const string WeekViewFrameStyleId               = "WeekViewFrame";

		private const string WeekViewDayAreaStyleId				= "DayArea";

        public WebWeekView()
			: base()
		{
			// Key under which the week view's client script is registered on the page, so it is
			// emitted once however many week views the page holds.
			this.clientScriptRegisterKey  = "ig_webweekview";
			this.defaultJavaScriptFileName  = DefaultJavaScriptFileName;
			this.defaultStyleSheetFileName  = DefaultStyleSheetFileName;
			this.styleInfoName              = Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.WebWeekView;
			this.javaScriptFile             = "ig_webweekview.js";
			this.resourceJavaScript         = "Infragistics.WebUI.WebSchedule.js.ig_webweekview.js";
		}

		#region Overrides

		/// <summary>
		/// The frame style is built with the control's current view-state tracking flag, so changes
		/// made to it after tracking starts are saved in view state.
		/// </summary>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			Infragistics.WebUI.Shared.Style controlStyle = new Infragistics.WebUI.Shared.Style( base.IsTrackingViewState );
			this.InitializeStyle( WeekViewFrameStyleId, controlStyle );
			return controlStyle;
		}


		/// <summary>
		/// Used by the StateManager to create child objects that expose the IStateManager interface.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		protected override System.Web.UI.IStateManager CreateSubObject( string id )
		{							   
			// Only the day area style id is handled here; any other id goes to the base class so
			// the shared sub-objects are still restored.
			if ( id == WeekViewDayAreaStyleId )
				return this.WeekViewDayAreaStyle;
	
			return base.CreateSubObject( id );
		}
		
		
		/// <summary>
		/// Postback arguments that begin with "Next" or "Prev" move the week first, and the base
		/// handler then runs against the new active day. Any other argument only reaches the base
		/// handler.
		/// </summary>
		protected override void OnRaisePostBackEvent(string eventArgument)
		{
			if(eventArgument.StartsWith("Next"))
				MoveNextWeek();
			else if(eventArgument.StartsWith("Prev"))

				MovePrevWeek();
			
			base.OnRaisePostBackEvent (eventArgument);
		}


		/// <summary>
		/// Returns instance of WebWeekViewRenderer to WebControlBase class
		/// </summary>
		/// <returns></returns>
		protected override Infragistics.WebUI.WebControls.SmartRenderer CreateRenderer()
		{
			return new WebWeekViewRenderer( this, this.WebAgent );
		}

		/// <summary>
		/// Overriden. Prepares the control for rendering.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(EventArgs e)
		{
			// Counts this view on the schedule info before anything else, including callbacks,
			// which return early below.
			this.WebScheduleInfo._scriptManagerCountrolCount++;
			base.EnsureRenderer();

			// During a callback the base pre-render is skipped, but the renderer has already been
			// ensured so Render can still produce markup.
			if ( this.WebScheduleInfo.IsCallBack )
				return;

			// Call the parents OnPreRender
			base.OnPreRender( e );
		}

        /// <summary>
        /// Draws the actual HTML for this control
        /// </summary>
        /// <param name="writer"></param>
        protected override void RenderContents(HtmlTextWriter writer)
		{
			base.EnsureRenderer();

			// The script block and the hidden post data field are written only at run time; at
			// design time only the layout is rendered.
			if (renderer != null)
			{
				if (!this.IsDesignMode)
				{																		
					renderer.RenderContents( writer );
                    // The control script is registered through the schedule info, which writes it
                    // out with the given writer.
                    WebScheduleInfo.RegisterScriptBlock(((WebWeekViewRenderer)renderer).RenderControlScript("WebWeekView").ToString(), false, writer);
					renderer.RenderPostDataField( writer );	
				}
				else
					renderer.RenderContents( writer );
			}
		}


		/// <summary>
		/// This function intializes the styles and sets the StyleIDs.
		/// In this case, we dont want to initialize the styles if EnableAppStyling is explicitly set to false.
		/// For the default rendering of an out-of-the-box control, we cannot have any of the style attributes explicitly rendered on the control.
		/// Instead all the styles are inherited from the stylesheet.
		/// Also, if any of the Style properties are explicitly set to empty, that need to be respected.
		/// So Initialize Style and set StyleIDs only for those style attributes that are not explicitly set to empty
		/// </summary>
		protected override void	InitializeStyles()
		{
			// Initialize the WeekViewDayAreaStyle manually if EnableAppStyling is false
			if (!WebAgent.EnableAppStylingResolved && WebAgent.IsDesignMode)
				this.InitializeStyle( WeekViewDayAreaStyleId, this.WeekViewDayAreaStyle );

			// Call the parent versiojn of this method now
			base.InitializeStyles ();
		}
		#endregion // Overrides


		#region DesignTime Properties

		/// <summary>
		/// User Defined cascading style sheet (CSS) file name to use that hold class definitions used by this control
		/// </summary>
		[DefaultValue( DefaultStyleSheetFileName )]
		public override string StyleSheetFileName
		{
			get
			{
				// A null from the base is replaced by the default file name, so callers never get
				// null.
				string s = base.StyleSheetFileName;

				if ( s == null )
					s = DefaultStyleSheetFileName;

				return s;
			}
			set
			{
				base.StyleSheetFileName = value;
			}
		}


		/// <summary>
		/// The JavaScript File Name
		/// </summary>
		[DefaultValue( DefaultJavaScriptFileName )]
		public override string JavaScriptFileName
		{
			get
			{
				return base.JavaScriptFileName;
			}
			set
			{
				base.JavaScriptFileName = value;
			}
		}
		#endregion //DesignTime Properties

		#region Type Specific Properties

		/// <summary>
		/// Style applied to the day areas of the week view.
		/// </summary>
		[LocalizedDescription("LC_WebWeekView_P_WeekViewDayAreaStyle")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)] 
		public Infragistics.WebUI.Shared.Style	WeekViewDayAreaStyle
		{
			get
			{
				// The day area style is created on first use, initialized under its style id and
				// stored as a sub-object, so later calls return the same instance.
				Infragistics.WebUI.Shared.Style style = this.GetSubObject( WeekViewDayAreaStyleId ) as Infragistics.WebUI.Shared.Style;

				if (style == null)
				{
					style = new Infragistics.WebUI.Shared.Style();

					this.InitializeStyle( WeekViewDayAreaStyleId, style );

					this.SetSubObject( WeekViewDayAreaStyleId, style );
				}

				return style;
			}
		}
		

		/// <summary>
		/// Returns true if style properties are set
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeWeekViewDayAreaStyle()
		{
			// The style is serialized only when it holds data; a style that was never created
			// counts as having none.
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( WeekViewDayAreaStyleId ) as Infragistics.WebUI.Shared.Style );
		}
    

		/// <summary>
		/// Resets the WeekViewDayAreaStyle style to its default values
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetWeekViewDayAreaStyle()
		{
			Infragistics.WebUI.Shared.Style style = this.GetSubObject( WeekViewDayAreaStyleId ) as Infragistics.WebUI.Shared.Style;
			
			// If the style was never created there is nothing to reset and the designer is not
			// notified.
			if ( style != null )
			{
				style.Reset();

				this.UpdateDesigner( WeekViewDayAreaStyleId );
			}
		}


		// Control Prefix ///////////
		protected override string ControlPrefix
		{
			get 
			{
				return "igwv_";
			}
		}
		#endregion Type Specific Properties
    
		
		/// <summary>
		/// Contains the properties for client-side event management.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LC_WebDayView_P_ClientEvents")]
		[TypeConverter(typeof(ExpandableObjectConverter))]  
		[PersistenceMode( PersistenceMode.InnerProperty )] 
		public WebWeekViewClientEvents ClientEvents
		{
			get
			{
				// The client events object is created on first access with the current tracking
				// flag and stored, so its values persist with the control's state.
				WebWeekViewClientEvents clientEvents = this.GetSubObject( "ClientEvents" ) as WebWeekViewClientEvents;

				if ( clientEvents == null )
				{
					clientEvents = new WebWeekViewClientEvents( this, base.IsTrackingViewState );
					this.SetSubObject( "ClientEvents", clientEvents );
				}

				return clientEvents;
			}
		}


		/// <summary>
		/// Formatting string for appointments. You can use the variables below to
		/// specify that a certain member is to be placed at that index in the string.
		/// for example: "&lt;START_DATE_TIME&gt; - &lt;END_DATE_TIME&gt;&nbsp;&lt;REMINDER_IMAGE&gt;&nbsp;&lt;RECURRENCE_IMAGE&gt;&nbsp;&lt;VARIANCE_IMAGE&gt;&nbsp;&lt;SUBJECT&gt; (&lt;LOCATION&gt;)" will show such as Noon - 1PM &lt;IMAGE&gt;&lt;IMAGE&gt;&lt;IMAGE&gt; Lunch Buddies (Cafeteria)
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LC_WebScheduleView_P_AppointmentFormatString")]
		[DefaultValue( DefaultAppointmentFormatString )]
		public string AppointmentFormatString
		{
			get
			{
				return (string)base.GetValue( AppointmentFormatStringId, WebWeekView.DefaultAppointmentFormatString );
			}
			set
			{
				base.SetValue( AppointmentFormatStringId, value );
			}
		}

		#region SMART: unique to server side
		/// <summary>
		/// Formatting string used for the appointment tooltip.
		/// </summary>
		[LocalizedDescription("LC_WebScheduleView_P_AppointmentTooltipFormatString")]
		[DefaultValue("<START_DATE_TIME> - <END_DATE_TIME><NEW_LINE><SUBJECT><NEW_LINE>(<LOCATION>)")]
		[LocalizedCategory("LC_Behavior")]
		public string AppointmentTooltipFormatString
		{
			get
			{
				return (string)base.GetValue(AppointmentTooltipFormatStringId, WebWeekView.DefaultAppointmentTooltipFormatString);
			}
			set
			{
				base.SetValue(AppointmentTooltipFormatStringId, value);
			}
		}

		/// <summary>
		/// Finds the first day of the active week, then moves the frame end and the active day
		/// forward by seven days. For example, with weeks starting Monday (1) and the active day a
		/// Thursday (4), the first day is three days earlier. The next week starts seven days after
		/// that and the frame ends seven days after the new start.
		/// </summary>
		private void MoveNextWeek()
		{
            SmartDate firstDate = new SmartDate();
            double weekstartsDay = (double)WebScheduleInfo.FirstDayOfWeek;
            double weekendsDay = (double)WebScheduleInfo.ActiveDayUtc.DayOfWeek;

            // A value of 7 is not a DayOfWeek member, so the resolved first day of week is used in
            // its place.
            if (weekstartsDay == 7)
                weekstartsDay = (int)(WebScheduleInfo.FirstDayOfWeekResolved);

            // A Sunday week start is treated as Monday for this calculation.
            if (weekstartsDay == (int)(DayOfWeek.Sunday))
                weekstartsDay = (int)(DayOfWeek.Monday);

            if (weekendsDay == weekstartsDay)
            {
                firstDate = WebScheduleInfo.ActiveDayUtc;
            }
            else if (weekendsDay < weekstartsDay)
            {
                // The active day falls earlier in the numeric week than the start day, so the
                // start lies in the previous calendar week. For example, with start 1 and active
                // day Sunday (0), the result is -(7 - 1) = -6 days.
                firstDate = WebScheduleInfo.ActiveDayUtc.AddDays(-(7 - (weekstartsDay - weekendsDay)));
            }
            else
            {
                firstDate = WebScheduleInfo.ActiveDayUtc.AddDays(-(weekendsDay - weekstartsDay));
            }

            // The frame start is left unchanged; only its end is pushed out.
            SmartDate stDate = firstDate.AddDays(7);
            WebScheduleInfo.FrameInterval.EndDate = stDate.AddDays(7);
            WebScheduleInfo.ActiveDayUtc = WebScheduleInfo.ActiveDayUtc.AddDays(7);


        }

		/// <summary>
		/// Mirror of MoveNextWeek: it finds the same first day but moves the frame start, and the
		/// active day, back seven days, leaving the frame end as it was.
		/// </summary>
		private void MovePrevWeek()
		{
            SmartDate firstDate = new SmartDate();
            double weekstartsDay = (double)WebScheduleInfo.FirstDayOfWeek;
            double weekendsDay = (double)WebScheduleInfo.ActiveDayUtc.DayOfWeek;
            
            if (weekstartsDay == 7)
                weekstartsDay = (int)(WebScheduleInfo.FirstDayOfWeekResolved);

            if (weekstartsDay == (int)(DayOfWeek.Sunday))
                weekstartsDay = (int)(DayOfWeek.Monday);

            if (weekendsDay == weekstartsDay)
            {
                firstDate = WebScheduleInfo.ActiveDayUtc;
            }
            else if (weekendsDay < weekstartsDay)
            {
                firstDate = WebScheduleInfo.ActiveDayUtc.AddDays(-(7 - (weekstartsDay - weekendsDay)));
            }
            else
            {
                firstDate = WebScheduleInfo.ActiveDayUtc.AddDays(-(weekendsDay - weekstartsDay));
            }

            SmartDate stDate = firstDate.AddDays(-7);
            WebScheduleInfo.FrameInterval.StartDate = stDate;
            WebScheduleInfo.ActiveDayUtc = WebScheduleInfo.ActiveDayUtc.AddDays(-7);
		}
		#endregion SMART: unique to server side

		/// <summary>
		/// Loads appointments from 21 days before the active day to 7 days after it. For example,
		/// for an active day of the 22nd, the range runs from the 1st to the 29th.
		/// </summary>
		protected override bool SetFrameInterval(FrameInterval frameInterval)
		{
			// Start date is set to 3 weeks prior to ActiveDate
			frameInterval.StartDateUTC = this.WebScheduleInfo.ActiveDayUtc.AddDays(-21);                
			// End date is set to 1 week after ActiveDate
			frameInterval.EndDateUTC = this.WebScheduleInfo.ActiveDayUtc.AddDays(7);

			return true;
		}

		protected override string GetResourceCss( string cssStyleSheetName )
		{
			// An empty name, or the built-in week view sheet name, returns the embedded default
			// sheet. Any other name returns null.
			if ( cssStyleSheetName.Length > 0 && !"Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webweekview.css".Equals( cssStyleSheetName ) )
				return null;

			return "Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webweekview.css";
		}


		public override Type GetControlType()
		{
			return typeof(WebWeekView);
		}

		/// <summary>
		/// Callback entry point. A "styles" request returns the style array. The four listed
		/// operations return the view's inner markup. Any other operation returns an empty writer.
		/// </summary>
		public StringWriter Render(Hashtable context)
		{
			string operation = (string)context["operation"];
			StringWriter sw = new StringWriter();
			string requestType = (string)context["requestType"];

			if (requestType == "styles")
			{
				return SmartCallback.GetStylesArray(this, this.WebAgent);
			} // if "styles"

			else if (operation == "Navigate" || operation == "ActiveDaySync" || operation == "ActivityUpdate" || operation == "SetActiveResource")
			{
				HtmlTextWriter htmlsw = new HtmlTextWriter(sw);
				// The renderer's styles are rebuilt explicitly because the callback path skips the
				// pre-render step that would otherwise prepare them.
				base.EnsureRenderer();
				SetupFixedImageNames();

				((WebWeekViewRenderer)this.renderer).initStyles(this.WebAgent);
				renderer.RenderContents( htmlsw );

				String sResponse = sw.ToString();
				sw = new StringWriter();

				// Strips everything up to the first '>' and from the last '<' on, leaving only the
				// content inside the outermost element. This assumes the output holds at least one
				// '<' after that point; otherwise the remove call throws.
				int start = sResponse.IndexOf(">");
				sResponse = sResponse.Remove(0, start+1);

				int end = sResponse.LastIndexOf("<");
				sResponse = sResponse.Remove(end, sResponse.Length-end);
				sw.Write(sResponse);
			}

			return sw;

		}
	}

}
