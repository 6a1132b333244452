namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Drawing.Design;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.ComponentModel;
	using System.Globalization;
	using System.Threading;
	using System.Text;
	using System.Web.UI.Design;
	using System.Drawing;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebControls;
	using Style = Infragistics.WebUI.Shared.Style;
	using Image = Infragistics.WebUI.WebControls.Image;

	/// <summary>
	/// An abstract base class for views - days, management and projects to, um, derive from.
	/// </summary>
	[Infragistics.WebUI.Design.IntellisenseTargetNamespaceAttribute("http://schemas.webschedule.example/ASPNET/WebControls/WebScheduleInfo")]
	public abstract class WebScheduleViewBase : SmartWebControl, IUltraLicensedComponent
	{
		#region Private/internal vars

		// the serialization id for the web schedule info
		private const string WebScheduleInfoIDId = "WebScheduleInfoID";
		// the serialization ids for ws info props
		private const string CaptionHeaderVisibleId = "CaptionHeaderVisible";
		private const string EnableAutoActivityDialogId = "EnableAutoActivityDialog";
		private const string NavigationButtonsVisibleId = "NavigationButtonsVisible";
		private const string CultureInfoId = "CultureInfo";
		private const string NextButtonImageId = "NextButtonImage";
		private const string PrevButtonImageId = "PrevButtonImage";
		private const string ReminderImageId = "ReminderImage";
		internal const string CaptionFormatStringId = "CaptionFormatString";
		internal const string AppointmentFormatStringId = "AppointmentFormatString";
		internal const string AppointmentTooltipFormatStringId = "AppointmentTooltipFormatString";
		
		// the serialization id for the recurrence image
		private const string RecurrenceImageId = "RecurrenceImage";
		internal const string NavigationAnimationId = "NavigationAnimation";
		// the serialization id for the variance image
		private const string VarianceImageId = "VarianceImage";
		// the serialization id for sect 508 compliance
		private const string Section508Id = "Section508";
		private const string EnableKeyboardNavigationId = "EnableKeyboardNavigation";

		// the default values for the properties
		private const bool DefaultEnableAutoActivityDialog = true;
		private const bool DefaultCaptionHeaderVisible = true;
		private const bool DefaultNavigationButtonsVisible = true;
		private const string DefaultCultureInfoName = "";
		private const bool DefaultSection508 = false;		
		private const bool DefaultEnableKeyboardNavigation = false;

		// the relative url to use if no next button image is set
		private const string DefaultNextButtonImageUrl = "Infragistics.WebUI.WebSchedule.Images.ig_sched_next.gif";
		// the relative url to use if no prev button image is set
		private const string DefaultPrevButtonImageUrl = "Infragistics.WebUI.WebSchedule.Images.ig_sched_prev.gif";
		// the relative url to use if no reminder image is set
		private const string DefaultReminderImageUrl = "Infragistics.WebUI.WebSchedule.Images.ig_sched_reminder.gif";

		private const string DefaultNextButtonImageActualUrl = "ig_sched_next.gif";
		private const string DefaultPrevButtonImageActualUrl = "ig_sched_prev.gif";
		private const string DefaultReminderImageActualUrl = "ig_sched_reminder.gif";
		
		// the relative url to use if no recurrence image is set
		private const string DefaultRecurrenceImageUrl = "Infragistics.WebUI.WebSchedule.Images.ig_sched_recurrence.gif";
		// the relative url to use if no variance image is set
		private const string DefaultVarianceImageUrl = "Infragistics.WebUI.WebSchedule.Images.ig_sched_variance.gif";

		private const string DefaultRecurrenceImageActualUrl = "ig_sched_recurrence.gif";
		private const string DefaultVarianceImageActualUrl = "ig_sched_variance.gif";

		internal const string DefaultAppointmentTooltipFormatString = "<START_DATE_TIME> - <END_DATE_TIME><NEW_LINE><SUBJECT><NEW_LINE>(<LOCATION>)";

		// the serialization id for the navigation button style
		private const string NavigationButtonStyleId = "NavigationButtonStyle";
		// the serialization id for the appointment style
		private const string AppointmentStyleId = "AppointmentStyle";
		// the serialization id for the selected appointment style
		private const string SelectedAppointmentStyleId = "SelectedAppointmentStyle";
		// the serialization id for the faded appointment style
		private const string FadedAppointmentStyleId = "FadedAppointmentStyle";
		// the serialization id for the resource button style
		private const string ResourceButtonStyleId = "ResourceButtonStyle";
		// the serialization id for the active resource button style
		private const string ResourceButtonActiveStyleId = "ResourceButtonActiveStyle";

		private UltraLicense license;

		// the info for this component to use
		internal WebScheduleInfo webScheduleInfo = null;
		// the lib set culture info - use the property instead
		private System.Globalization.CultureInfo cultureInfo = null;
		// true if the infoid wass explicitly set, false if the infoid wasn't
		// or if the info was set via the parameter
		private bool webScheduleInfoWasSet = false;
		// the system time pattern to be used
		internal string timePattern = null;

		// one time, static resolution for images.
		private string [] fixedImageNames = null;

		// true once the page's PreLoad has been handled
		private bool preLoadHit = false;
		// true if the culture info needs to be re-read from the state
		private bool cultureInfoChanged = true;
		// true if the time pattern is a 12 hour clock
		internal bool timePatternToLower = true;

		#endregion //Private/internal vars

		#region WebScheduleViewBase

		/// <summary>
		/// Initial'izes' a new instance of WebScheduleViewBase.
		/// </summary>
		public WebScheduleViewBase()
		{
            this.license = LicenseManager.Validate( this.GetType(), this ) as UltraLicense;
        }
        #region IUltraLicensedComponent Members

        UltraLicense IUltraLicensedComponent.License { get { return this.license; } }

        #endregion


		#endregion //WebScheduleViewBase
		
		#region Properties

		#region Public Methods

		#region OnInit

		/// <summary>
		/// See <see cref="System.Web.UI.Control.OnInit"/>
		/// </summary>
		// The WebScheduleInfo control does not need to be on
		// the page before this control.
		protected override void OnInit( EventArgs e )
		{
			// EnsureWebScheduleInfo runs in PreLoad, after the whole page tree exists. This lets
			// the info control sit anywhere on the page, including after this view. OnLoad covers
			// the case where PreLoad never fired for this control, for example when it is added
			// late.
			this.Page.PreLoad += new EventHandler( this.Page_PreLoad );
			base.OnInit( e );

			// Make an exception in intraop compatibility mode 
			this.WebAgent.CompatibilityMode = true;
		}

		#region Page_PreLoad

		private void Page_PreLoad( object sender, EventArgs e )
		{
			this.EnsureWebScheduleInfo( );

			this.preLoadHit = true;
		}

		#endregion // Page_PreLoad

		#endregion

		/// <summary>
		/// See <see cref="System.Web.UI.Control.OnLoad"/>
		/// </summary>
		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );

			// Without this, a control that missed PreLoad would reach prerender with no info.
			if ( ! this.preLoadHit )
				this.EnsureWebScheduleInfo( );
		}


		#region OnPreRender

		/// <summary>
		/// Notifications just before the rendering process begins. 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(EventArgs e)
		{
			// The info is notified before this view's own prerender, so its state is settled
			// before the style link and image cache below.
			if (!this.IsDesignMode && this.webScheduleInfo != null)
			{
				this.webScheduleInfo.OnPreRenderDependantControl();
			}

			// AddStyleLinkTag takes care of adding the style sheet link tag
			// for the control's property by that name.
			AddStyleLinkTag();

			base.OnPreRender(e);

			if (this.IsDesignMode)
				return;

			this.SetupFixedImageNames();
			
			// When the info was never assigned explicitly, the reference is dropped and looked up
			// again from the ID. This picks up an info control that was added to the page after
			// Init or PreLoad.
			if ( false == this.webScheduleInfoWasSet )
			{
				this.webScheduleInfo = null;
				this.EnsureWebScheduleInfo();
			}

			// By prerender, a view without a resolvable info cannot render, so it fails here
			// rather than later during rendering.
			if ( null == this.webScheduleInfo )
				throw new NullReferenceException( "The property WebScheduleInfoID or WebScheduleInfo should be set" );
		}		

		#endregion

		#region ClientStyles Resolution

		internal void SetupFixedImageNames()
		{
			this.fixedImageNames = new string[ 5 ];
		}
        #endregion

        #endregion

        #region Public Properties	

		#region Protected Properties


		#region PresetMaskResourcePath
		/// <summary>
		/// Returns a resource path for a node's editor preset mask.
		/// </summary>
		protected override string PresetMaskResourcePath
		{
			get
			{
				return base.GetType().Namespace + "." + base.GetType().Name + "." + base.GetType().Name + "PresetMask.xml";
			}
		}

		#endregion

		#endregion

		#region WebScheduleInfo

		/// <summary>
		/// (Run-time only) Returns or sets the associated WebScheduleInfo control.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual WebScheduleInfo WebScheduleInfo
		{
			get
			{
				if ( null == this.webScheduleInfo )
				{
					// if we havae gotten here, the info was never 
					// set, so set the wasset flag to false
					this.webScheduleInfoWasSet = false;

					// The designer gets a placeholder info whose ID is derived from this view's
					// ID, for example "View1XWebScheduleInfo", so a usable ID is serialized. At
					// runtime a missing info throws ArgumentException.
					if ( this.IsDesignMode )
					{
						this.webScheduleInfo = new WebScheduleInfo();
						// we must set the id so the correct
						// id will get serialized
						this.webScheduleInfo.ID = string.Format("{0}X{1}", this.ID, "WebScheduleInfo");

						this.webScheduleInfo.ActiveDayUtc = this.webScheduleInfo.UtcNow;
					}
					else
						throw new System.ArgumentException( string.Format( SR.GetString( "LE_WebScheduleViewBase_NoScheduleInfoAssigned" ), this.GetType().Name ) );
				}

				return this.webScheduleInfo;
			}
			set
			{
				this.webScheduleInfo = value;

				if ( null != value )
				{
					// Removing the handler before adding it keeps a single subscription when the
					// same info is assigned again.
					this.webScheduleInfo.FrameIntervalChanging -= new FrameIntervalChangingEventHandler(this.SetFrameIntervalInternal);
					this.webScheduleInfo.FrameIntervalChanging += new FrameIntervalChangingEventHandler(this.SetFrameIntervalInternal);
					// The stored ID becomes UniqueID, not ID, so a later lookup by
					// FindControlInPage uses the naming-container qualified name.
					this.SetValue(WebScheduleInfoIDId, this.webScheduleInfo.UniqueID);
				}

				this.webScheduleInfoWasSet = value != null;

			}
		}

		/// <summary>
		/// The return value of SetFrameInterval reports back to the info whether this view accepted
		/// the new interval. The base implementation always declines.
		/// </summary>
		internal void SetFrameIntervalInternal(object sender, FrameIntervalChangingEventArgs e)
		{
			e.Updated = this.SetFrameInterval( e.FrameInterval );
		}

		/// <summary>
		/// Abstract to be implemented by derived classes
		/// </summary>
		protected virtual bool SetFrameInterval( FrameInterval frameInterval )
		{
			return false;
		}

		#endregion

		#region WebScheduleInfoID

		/// <summary>
		///  Gets/sets the associated WebScheduleInfo ID
		/// </summary>
		[
		DefaultValue(""),
		LocalizedDescription("LD_WebScheduleViewBase_P_WebScheduleInfoId"),
		LocalizedCategory("LC_Behavior"),
		Editor("Infragistics.WebUI.WebSchedule.Design.WebScheduleInfoIDEditor, Ixnelia.WebUI.WebSchedule.v16.2.Design, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		// make sure the wsiID doesn't show up in intellisense
		System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)
		]
		public string WebScheduleInfoID
		{
			get
			{
				return this.GetValue( WebScheduleInfoIDId, string.Empty );
			}
			set
			{
				// make sure we clear the info so the id will get 
				// used during the next request to get the info
				this.WebScheduleInfo = null;
		
				// set the id
				this.SetValue( WebScheduleInfoIDId, value );

				// ensure schedinfo, if this is an interop scenario
				// that will still allow the view to be added in 
				// from design time
				this.EnsureWebScheduleInfo();
			}
		}

		#endregion

		#region EnsureWebScheduleInfo

		internal void EnsureWebScheduleInfo()
		{
			// With no ID, nothing can be looked up, and a reference assigned directly through the
			// property is kept. An already set reference always wins over the ID.
			if ( null == this.WebScheduleInfoID || 0 == this.WebScheduleInfoID.Length )
			{
				return;
			}

			// make sure that if we have the object reference
			// refer to it - since it would be set
			// during design time
			if (null != this.webScheduleInfo)
			{
				return;
			}

			Control ctrl = this.FindControlInPage(this.WebScheduleInfoID);

			if (null != ctrl && ctrl is WebScheduleInfo )
			{

				// oldInfo is always null at this point because of the check above. The connected
				// event therefore reports a first connection.
				WebScheduleInfo oldInfo = this.webScheduleInfo;

				// Going through the property subscribes to FrameIntervalChanging, marks the info
				// as explicitly set, and stores its UniqueID.
				this.WebScheduleInfo = ctrl as WebScheduleInfo;

				if ( WebScheduleInfoConnected != null )
					WebScheduleInfoConnected( this, new WebScheduleInfoConnectedEventArgs( oldInfo, ctrl as WebScheduleInfo ) );
			}
		}

		#endregion

		#region WebScheduleInfoConnected Event
		internal event WebScheduleInfoConnectedEventHandler WebScheduleInfoConnected;
		#endregion //WebScheduleInfoConnected Event

		#region CaptionHeaderVisible

		/// <summary>
		/// Indicates whether or not the caption header will be visible. The default value is true.
		/// </summary>
		[
		DefaultValue( DefaultCaptionHeaderVisible ),
		LocalizedDescription("LD_WebScheduleViewBase_P_CaptionHeaderVisible"),
		LocalizedCategory("LC_Appearance"),
		System.Web.UI.PersistenceMode(PersistenceMode.Attribute)
		]
		public bool CaptionHeaderVisible
		{
			get
			{
				return this.GetValue( CaptionHeaderVisibleId, DefaultCaptionHeaderVisible );
			}
			set
			{
				this.SetValue( CaptionHeaderVisibleId, value );
			}
		}

		#endregion

		#region CaptionFormatString

		/// <summary>
		/// Gets/sets the property that is used to determine how the caption is formatted.
		/// </summary>
		[
		DefaultValue(""),
		LocalizedDescription("LD_WebScheduleViewBase_P_CaptionFormatString"),
		LocalizedCategory("LC_Appearance"),
		System.Web.UI.PersistenceMode(PersistenceMode.Attribute)
		]
		public virtual string CaptionFormatString
		{
			get
			{
				return this.GetValue( CaptionFormatStringId, string.Empty );
			}
			set
			{
				this.SetValue( CaptionFormatStringId, value );
			}
		}

		#endregion

		#region EnableAutoActivityDialog

		/// <summary>
		/// Indicates whether or not the activity dialog is enabled automatically. The default value is true.<br/><br/>
		/// 
		/// NOTE: When a LoggedOnUserName is set on the WebScheduleInfo and it differs from the
		/// ActiveResourceName, the automatic activity dialog is not used.
		/// </summary>
		[
		DefaultValue( DefaultEnableAutoActivityDialog ),
		LocalizedDescription("LD_WebScheduleViewBase_P_EnableAutoActivityDialog"),
		LocalizedCategory("LC_Behavior"),
		System.Web.UI.PersistenceMode(PersistenceMode.Attribute)
		]
		public virtual bool EnableAutoActivityDialog
		{
			get
			{
				return this.GetValue( EnableAutoActivityDialogId, DefaultEnableAutoActivityDialog );
			}
			set
			{
				this.SetValue( EnableAutoActivityDialogId, value );
			}
		}

		#endregion

		#region NavigationButtonsVisible

		/// <summary>
		/// Indicates whether or not the 'Previous' and the 'Next' buttons will be shown or not. Default
		/// value is true.
		/// </summary>
		[
		DefaultValue( DefaultNavigationButtonsVisible ),
		LocalizedDescription("LD_WebScheduleViewBase_P_NavigationButtonsVisible"),
		LocalizedCategory("LC_Appearance"),
		System.Web.UI.PersistenceMode(PersistenceMode.Attribute)
		]
		public bool NavigationButtonsVisible
		{
			get
			{
				return this.GetValue( NavigationButtonsVisibleId, DefaultNavigationButtonsVisible );
			}
			set
			{
				this.SetValue( NavigationButtonsVisibleId, value );
			}
		}

		#endregion

		#region NavigationButtonStyle

		// cache the style for subobjects and designer
		// to get at

		/// <summary>
		/// Provides style information for the navigation buttons.
		/// </summary>
		[
		LocalizedDescription("LD_WebScheduleViewBase_P_NavigationButtonStyle"),
		LocalizedCategory("LC_Appearance"),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style NavigationButtonStyle
		{
			get
			{
				Style s = this.GetSubObject(NavigationButtonStyleId) as Style;

				if(null == s)
				{
					s = new Style();
					this.InitializeStyle(NavigationButtonStyleId, s);
					this.SetSubObject(NavigationButtonStyleId, s);
				}

				return s;
			}
		}

		/// <summary>
		/// Indicates whether or not any style data has been set on the style.
		/// </summary>
		/// <returns></returns>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeNavigationButtonStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject(NavigationButtonStyleId) as Style );
		}

		/// <summary>
		/// Resets the <see cref="NavigationButtonStyle"/> back to its default settings.
		/// </summary>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetNavigationButtonStyle()
		{
			Style navButtonStyle = this.GetSubObject(NavigationButtonStyleId) as Style;

			if(null == navButtonStyle)
				return;

			navButtonStyle.Reset();

			this.UpdateDesigner(NavigationButtonStyleId);
		}

		#endregion

		#region AppointmentStyle

		/// <summary>
		/// Provides style information for the appointments.
		/// </summary>
		[
		LocalizedDescription("LD_DayOrientedScheduleView_P_AppointmentStyle"),
		LocalizedCategory("LC_Appearance"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public virtual Style AppointmentStyle
		{
			get
			{
				Style s = this.GetSubObject(AppointmentStyleId) as Style;

				if(null == s)
				{
					s = new Style();
					this.InitializeStyle(AppointmentStyleId, s);
					this.SetSubObject(AppointmentStyleId, s);
				}

				return s;
			}
		}

		/// <summary>
		/// Resets the <see cref="AppointmentStyle"/> back to its default settings.
		/// </summary>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetAppointmentStyle()
		{
			Style s = this.GetSubObject(AppointmentStyleId) as Style;

			if(null==s)
				return;

			s.Reset();

			this.UpdateDesigner( AppointmentStyleId );
		}

		/// <summary>
		/// Indicates whether or not any style data has been set on the style.
		/// </summary>
		/// <returns></returns>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeAppointmentStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject(AppointmentStyleId) as Style );
		}

		#endregion

		#region FadedAppointmentStyle

		/// <summary>
		/// Provides style information for the appointments that fall outside the <see cref="FrameInterval"/>.
		/// </summary>
		[
		LocalizedDescription("LD_WebScheduleViewBase_P_FadedAppointmentStyle"),
		LocalizedCategory("LC_Appearance"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public virtual Style FadedAppointmentStyle
		{
			get
			{
				Style s = this.GetSubObject(FadedAppointmentStyleId) as Style;

				if(null == s)
				{
					s = new Style();
					this.InitializeStyle(FadedAppointmentStyleId, s);
					this.SetSubObject(FadedAppointmentStyleId, s);
				}

				return s;
			}
		}

		/// <summary>
		/// Resets the <see cref="FadedAppointmentStyle"/> back to its default settings.
		/// </summary>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetFadedAppointmentStyle()
		{
			Style s = this.GetSubObject(FadedAppointmentStyleId) as Style;

			if(null == s)
				return;

			s.Reset();

			this.UpdateDesigner( FadedAppointmentStyleId );
		}

		/// <summary>
		/// Indicates whether or not any style data has been set on the style.
		/// </summary>
		/// <returns></returns>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeFadedAppointmentStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( FadedAppointmentStyleId ) as Style );
		}

		#endregion

		#region SelectedAppointmentStyle

		/// <summary>
		/// Provides style information for the selected appointments.
		/// </summary>
		[
		LocalizedDescription("LD_WebScheduleViewBase_P_SelectedAppointmentStyle"),
		LocalizedCategory("LC_Appearance"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public virtual Style SelectedAppointmentStyle
		{
			get
			{
				Style s = this.GetSubObject(SelectedAppointmentStyleId) as Style;

				if(null == s)
				{
					s = new Style();
					this.InitializeStyle(SelectedAppointmentStyleId, s);
					this.SetSubObject(SelectedAppointmentStyleId, s);
				}

				return s;
			}
		}

		/// <summary>
		/// Resets the <see cref="SelectedAppointmentStyle"/> back to its default settings.
		/// </summary>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetSelectedAppointmentStyle()
		{
			Style s = this.GetSubObject(SelectedAppointmentStyleId) as Style;

			if(null == s)
				return;

			s.Reset();

			this.UpdateDesigner( SelectedAppointmentStyleId );
		}

		/// <summary>
		/// Indicates whether or not any style data has been set on the style.
		/// </summary>
		/// <returns></returns>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeSelectedAppointmentStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject( SelectedAppointmentStyleId ) as Style );
		}

		#endregion

		#region ResourceButtonStyle

		/// <summary>
		/// Provides style information for the resource buttons.
		/// </summary>
		[
		LocalizedDescription("LD_WebScheduleViewBase_P_ResourceButtonStyle"),
		LocalizedCategory("LC_Appearance"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public virtual Style ResourceButtonStyle
		{
			get
			{
				Style s = this.GetSubObject(ResourceButtonStyleId) as Style;

				if(null == s)
				{
					s = new Style();
					this.InitializeStyle(ResourceButtonStyleId, s);
					this.SetSubObject(ResourceButtonStyleId, s);
				}

				return s;
			}
		}

		/// <summary>
		/// Resets the <see cref="ResourceButtonStyle"/> back to its default settings.
		/// </summary>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetResourceButtonStyle()
		{
			Style s = this.GetSubObject(ResourceButtonStyleId) as Style;

			if(null == s)
				return;

			s.Reset();

			this.UpdateDesigner( ResourceButtonStyleId );
		}

		/// <summary>
		/// Indicates whether or not any style data has been set on the style.
		/// </summary>
		/// <returns></returns>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeResourceButtonStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject(ResourceButtonStyleId ) as Style );
		}

		#endregion

		#region ResourceButtonActiveStyle

		/// <summary>
		/// Provides style information for the active resource button.
		/// </summary>
		[
		LocalizedDescription("LD_WebScheduleViewBase_P_ResourceButtonActiveStyle"),
		LocalizedCategory("LC_Appearance"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public virtual Style ResourceButtonActiveStyle
		{
			get
			{
				Style s = this.GetSubObject(ResourceButtonActiveStyleId) as Style;

				if(null == s)
				{
					s = new Style();
					this.InitializeStyle(ResourceButtonActiveStyleId, s);
					this.SetSubObject(ResourceButtonActiveStyleId, s);
				}

				return s;
			}
		}

		/// <summary>
		/// Resets the <see cref="ResourceButtonActiveStyle"/> back to its default settings.
		/// </summary>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetResourceButtonActiveStyle()
		{
			Style s = this.GetSubObject(ResourceButtonActiveStyleId) as Style;

			if(null == s)
				return;

			s.Reset();

			this.UpdateDesigner( ResourceButtonActiveStyleId );
		}

		/// <summary>
		/// Indicates whether or not any style data has been set on the style.
		/// </summary>
		/// <returns></returns>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeResourceButtonActiveStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.GetSubObject(ResourceButtonActiveStyleId ) as Style );
		}

		#endregion

		#region NextButtonImage

		/// <summary>
		/// Provides settings for the next button.
		/// </summary>
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_WebScheduleViewBase_P_NextButtonImage"),
		LocalizedCategory("LC_Appearance"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public Image NextButtonImage
		{
			get
			{
				Image image = this.GetSubObject(NextButtonImageId) as Image;

				if(null == image)
				{
					image = new Image(null, this.IsTrackingViewState);

					// The alternate text default is applied only when the image is first created.
					// Turning on Section508Compliant after the image exists does not add it. Any
					// "{0}" placeholder in the resource text is removed.
					if(this.Section508Compliant)
					{
						string s = SR.GetString("LD_NextButtonImage_P_AlternateTextDefault");

						if(null != s)
							image.DefaultAlternateText = s.Replace("{0}", "");
					}
					
					this.SetSubObject(NextButtonImageId, image);
				}

				return image;
			}
		}

		/// <summary>
		/// Indicates whether or not any image data has been set.
		/// </summary>
		/// <returns></returns>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeNextButtonImage()
		{
			Image image = this.GetSubObject(NextButtonImageId) as Image;

			return null != image && image.ShouldSerialize();
		}

		/// <summary>
		/// Resets the <see cref="NextButtonImage"/> back to its default settings.
		/// </summary>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetNextButtonImage()
		{
			Image image = this.GetSubObject(NextButtonImageId) as Image;

			if(null == image)
				return;

			image.Reset();
			this.UpdateDesigner( NextButtonImageId );
		}

		#endregion

		#region PrevButtonImage

		/// <summary>
		/// Provides settings for the previous button.
		/// </summary>
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_WebScheduleViewBase_P_PrevButtonImage"),
		LocalizedCategory("LC_Appearance"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public Image PrevButtonImage
		{
			get
			{
				Image image = this.GetSubObject(PrevButtonImageId) as Image;

				if(null == image)
				{
					image = new Image(null, this.IsTrackingViewState);

					if(this.Section508Compliant)
					{
						string s = SR.GetString("LD_PrevButtonImage_P_AlternateTextDefault");

						if(null != s)
							image.DefaultAlternateText = s.Replace("{0}", "");
					}

					this.SetSubObject(PrevButtonImageId, image);
				}

				return image;
			}
		}

		/// <summary>
		/// Indicates whether or not any image data has been set.
		/// </summary>
		/// <returns></returns>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializePrevButtonImage()
		{
			Image image = this.GetSubObject(PrevButtonImageId) as Image;

			return null != image && image.ShouldSerialize();
		}

		/// <summary>
		/// Resets the <see cref="PrevButtonImage"/> back to its default settings.
		/// </summary>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetPrevButtonImage()
		{
			Image image = this.GetSubObject(PrevButtonImageId) as Image;

			if(null == image)
				return;

			image.Reset();
			this.UpdateDesigner( PrevButtonImageId );
		}

		#endregion

		#region ReminderImage

		/// <summary>
		/// Provides settings for the reminder image.
		/// </summary>
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_WebScheduleViewBase_P_ReminderImage"),
		LocalizedCategory("LC_Appearance"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public virtual Image ReminderImage
		{
			get
			{
				Image image = this.GetSubObject(ReminderImageId) as Image;

				if(null == image)
				{
					image = new Image(null, this.IsTrackingViewState);
                    image.DefaultAlternateText = SR.GetString("LD_ReminderImage_P_AlternateTextDefault");
					this.SetSubObject(ReminderImageId, image);
				}

				return image;
			}
		}

		/// <summary>
		/// Indicates whether or not any image data has been set.
		/// </summary>
		/// <returns></returns>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeReminderImage()
		{
			Image image = this.GetSubObject(ReminderImageId) as Image;

			return null != image && image.ShouldSerialize();
		}

		/// <summary>
		/// Resets the <see cref="ReminderImage"/> back to its default settings.
		/// </summary>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetReminderImage()
		{
			Image image = this.GetSubObject(ReminderImageId) as Image;

			if(null == image)
				return;

			image.Reset();
			this.UpdateDesigner( ReminderImageId );
		}

		#endregion

		#region RecurrenceImage

		/// <summary>
		/// Provides settings for the recurrence image.
		/// </summary>
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_WebScheduleViewBase_P_RecurrenceImage"),
		LocalizedCategory("LC_Appearance"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public virtual Image RecurrenceImage
		{
			get
			{
				Image image = this.GetSubObject(RecurrenceImageId) as Image;

				if(null == image)
				{
					image = new Image(null, this.IsTrackingViewState);
					image.DefaultAlternateText = SR.GetString("LD_RecurrenceImage_P_AlternateTextDefault");
					this.SetSubObject(RecurrenceImageId, image);
				}

				return image;
			}
		}

		/// <summary>
		/// Indicates whether or not any image data has been set.
		/// </summary>
		/// <returns></returns>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeRecurrenceImage()
		{
			Image image = this.GetSubObject(RecurrenceImageId) as Image;

			return null != image && image.ShouldSerialize();
		}

		/// <summary>
		/// Resets the <see cref="RecurrenceImage"/> back to its default settings.
		/// </summary>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetRecurrenceImage()
		{
			Image image = this.GetSubObject(RecurrenceImageId) as Image;

			if(null == image)
				return;

			image.Reset();
			this.UpdateDesigner( RecurrenceImageId );
		}

		#endregion

		#region VarianceImage

		/// <summary>
		/// Provides settings for the variance image.
		/// </summary>
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_WebScheduleViewBase_P_VarianceImage"),
		LocalizedCategory("LC_Appearance"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public virtual Image VarianceImage
		{
			get
			{
				Image image = this.GetSubObject(VarianceImageId) as Image;

				if(null == image)
				{
					image = new Image(null, this.IsTrackingViewState);
					image.DefaultAlternateText = SR.GetString("LD_VarianceImage_P_AlternateTextDefault");
					this.SetSubObject(VarianceImageId, image);
				}

				return image;
			}
		}

		/// <summary>
		/// Indicates whether or not any image data has been set.
		/// </summary>
		/// <returns></returns>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeVarianceImage()
		{
			Image image = this.GetSubObject(VarianceImageId) as Image;

			return null != image && image.ShouldSerialize();
		}

		/// <summary>
		/// Resets the <see cref="VarianceImage"/> back to its default settings.
		/// </summary>
		// Hidden properties should not appear in Intellisense
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetVarianceImage()
		{
			Image image = this.GetSubObject(VarianceImageId) as Image;

			if(null == image)
				return;

			image.Reset();
			this.UpdateDesigner( VarianceImageId );
		}

		#endregion

		#region NavigationAnimation

		/// <summary>
		/// Used to indicate whether or not a navigation animation should occur
		/// </summary>
		/// <remarks>This behavior is ignored for Firefox and Safari browsers.</remarks>
		[
		DefaultValue( AnimationRate.None ),
		LocalizedDescription("LD_WebScheduleViewBase_P_NavigationAnimation"),
		LocalizedCategory("LC_Behavior"),
		System.Web.UI.PersistenceMode(PersistenceMode.Attribute)
		]
		public AnimationRate NavigationAnimation
		{
			get
			{
				AnimationRate rate = (AnimationRate)this.GetValue( NavigationAnimationId, AnimationRate.None );

				// Animation is forced off for Firefox and Safari whatever value is stored. The
				// getter can therefore differ from what was set.
				if( this.Client.IsFirefox || this.Client.IsSafari )
					rate = AnimationRate.None;

				return rate;
			}
			set
			{
				this.SetValue( NavigationAnimationId, value );
			}
		}

		#endregion

		#region Section508Compliant

		/// <summary>
		/// Enables or disables the display of the WebSchedule which is Section 508 compliant.
		/// </summary>
		/// <remarks>
		/// Enabling this will modify the styling of the control considerably, so it is recommended that this
		/// flag be enabled very early on in the design process.
		/// </remarks>
		[
		DefaultValue( DefaultSection508 ),
		LocalizedDescription("LD_WebScheduleViewBase_P_Section508"),
		LocalizedCategory("LC_Behavior"),
		System.Web.UI.PersistenceMode(PersistenceMode.Attribute)
		]
		public virtual bool Section508Compliant
		{
			get
			{
				return this.GetValue( Section508Id, DefaultSection508 );
			}
			set
			{
				this.SetValue( Section508Id, value );
			}
		}

		#endregion

        #region EnableKeyboardNavigation

		/// <summary>
		/// Enables or disables keyboard navigation.
		/// </summary>
		[
		DefaultValue( DefaultEnableKeyboardNavigation ),
		LocalizedDescription("LD_WebScheduleViewBase_P_EnableKeyboardNavigation"),
		LocalizedCategory("LC_Behavior"),
		System.Web.UI.PersistenceMode(PersistenceMode.Attribute)
		]
		public virtual bool EnableKeyboardNavigation
		{
			get
			{
				return this.GetValue( EnableKeyboardNavigationId, DefaultEnableKeyboardNavigation );
			}
			set
			{
				this.SetValue( EnableKeyboardNavigationId, value );
			}
		}
		
		#endregion //EnableKeyboardNavigation

		#region BrowserTarget

		[Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)
		]
		public override BrowserTarget BrowserTarget
		{
			get
			{
				return base.BrowserTarget;
			}
			set
			{
				base.BrowserTarget = value;
			}
		}

		#endregion

		#region StyleSheetDirectory

		/// <summary>
		/// Determines the directory to be used when attempting to resolve the StyleSheetFilename
		/// property.
		/// </summary>
		[Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)
		]
		public string StyleSheetDirectory
		{
			get
			{
				return base.StyleSheetDirectory;
			}
			set
			{
				base.StyleSheetDirectory = value;
			}
		}

		#endregion

		#region CultureInfo

		/// <summary>
		/// (WebSchedule.WebScheduleViewBase.CultureInfo) Gets/sets the culture that is used for calculating week days, working days, and display names in calendars. If no culture is set on the WebScheduleInfo, the server's culture is used (During design-time, the design machines' culture is).
		/// </summary>
		[
		Editor( typeof( UITypeEditor ), typeof( System.ComponentModel.CultureInfoConverter ) )
		,LocalizedDescription("LD_WebScheduleViewBase_P_CultureInfo")
		,LocalizedCategory("LC_Appearance")
		]
		public System.Globalization.CultureInfo CultureInfo
		{
			get
			{
				// The stored culture name is parsed at most once after each set. An unknown name
				// leaves cultureInfo null, and because the flag is cleared first, the bad name is
				// not parsed again until the setter runs.
				if ( null == this.cultureInfo && this.cultureInfoChanged )
				{
					this.cultureInfoChanged = false;

					string s = this.GetValue( CultureInfoId, string.Empty );

					this.cultureInfo = null;

					if ( s.Length > 0 )
					{
						try
						{
							this.cultureInfo = new System.Globalization.CultureInfo( s );
						}
						catch ( ArgumentException )
						{
						}
					}
				}

				return this.cultureInfo;
			}
			set
			{
				// Neutral cultures are rejected because they carry no full DateTimeFormat.
				if ( value != null && value.IsNeutralCulture )
					throw new ArgumentException( SR.GetString( "LE_WebScheduleViewBase_NoNeutralCultureInfo" ) );

				// in design mode, an invariant culture is treated
				// as if no culture has been set
				if ( this.IsDesignMode && null != value && value.EnglishName.StartsWith( "Invariant" ) )
				{
					value = null;
				}


				// flag the culture so that the next time a request
				// gets made the value is read again
				this.cultureInfoChanged = true;
				// Clearing cultureInfo to null while the flag is true forces the getter to re-read
				// the name from state. A null value is stored as a null name, which the getter
				// treats as an empty name, so no culture is set.
				this.cultureInfo = value;

				string s = null;

				if ( value != null )
					s = value.Name;

				// update in the state mgr
				this.SetValue( CultureInfoId, s );
			}
		}

		/// <summary>
		/// Indicates whether or not any culture info data has been set.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeCultureInfo()
		{
			return this.GetValue( CultureInfoId, DefaultCultureInfoName ).Length > 0;
		}

		/// <summary>
		/// Resets the <see cref="CultureInfo"/> back to its default settings.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetCultureInfo()
		{
			this.CultureInfo = null;
		}

		/// <summary>
		/// (Getter only) Returns resolved culture info
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public System.Globalization.CultureInfo CultureInfoResolved
		{
			get
			{
				// The resolution order is the view's own culture, then the connected info's
				// resolved culture, then the current thread culture. The result is never null.
				System.Globalization.CultureInfo ci = this.CultureInfo;

				if ( null != ci )		// the culture property returns null if no culture info has been set
					return ci;

				if ( null != this.webScheduleInfo )
					return this.webScheduleInfo.CultureInfoResolved;

				return Thread.CurrentThread.CurrentCulture;
			}
		}

		#endregion

		#region EnableAutoActivityDialogResolved

		/// <summary>
		/// (Getter only) Returns whether or not the auto activity dialog is enabled
		/// </summary>
		[Browsable(false),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool EnableAutoActivityDialogResolved
		{
			get
			{
				// if the view has disabled the auto activity dlg
				// don't bother to check the info state
				if ( this.EnableAutoActivityDialog == false )
					return false;

				// NOTE: that we are checking the resource name on the ui not
				// the user name, so if they are not the same, don't do the auto thing
				if ( this.webScheduleInfo.LoggedOnUserName != null && this.webScheduleInfo.LoggedOnUserName.Length > 0 
					&& this.webScheduleInfo.LoggedOnUserName != this.webScheduleInfo.ActiveResourceName )
					return false;

				return true;
			}
		}
		#endregion

        #endregion

        #endregion

        #region Overrides

        #region CreateSubObject
        /// <summary>
        /// Callback to create objects on demand
        /// </summary>
        /// <param name="id">ID of object for which to create instance.</param>
        protected override IStateManager CreateSubObject(string id) 
        {
			// Each id returns the lazily created property object, so the state loaded for an id
			// lands in the same instance that the property exposes.
			if ( id == NavigationButtonStyleId )
				return this.NavigationButtonStyle;

			if ( id == AppointmentStyleId )
				return this.AppointmentStyle;

			if ( id == SelectedAppointmentStyleId )
				return this.SelectedAppointmentStyle;

			if ( id == PrevButtonImageId )
				return this.PrevButtonImage;

			if ( id == NextButtonImageId )
				return this.NextButtonImage;

			if ( id == ReminderImageId )
				return this.ReminderImage;

			if ( id == FadedAppointmentStyleId )
				return this.FadedAppointmentStyle;

			if ( id == ResourceButtonActiveStyleId )
				return this.ResourceButtonActiveStyle;

			if ( id == ResourceButtonStyleId )
				return this.ResourceButtonStyle;

			if ( id == RecurrenceImageId )
				return this.RecurrenceImage;

			if ( id == VarianceImageId )
				return this.VarianceImage;

            return base.CreateSubObject(id);
        }
        #endregion //CreateSubObject

        #endregion

        #region Private Internal Methods

        internal void InitTimePattern( TimeDisplayFormat format )
		{
			// A default format uses the WebScheduleInfo's TimeDisplayFormat setting.
			// Otherwise each WebScheduleView uses the ShortTimePattern from the current Culture (and setting this overrides it
			// for that WebScheduleView).
			if (format == TimeDisplayFormat.Default && this.WebScheduleInfo != null)
				format = this.WebScheduleInfo.TimeDisplayFormat;

			CultureInfo ci = this.CultureInfoResolved;

			this.timePattern = ci.DateTimeFormat.ShortTimePattern;

			// if ShortTimePattern is null, set the default
			if (null == this.timePattern || timePattern.Length < 1)
				this.timePattern = "h:mmtt";
			else
				// remove a space b/w hrs and min
				this.timePattern = this.timePattern.Replace(" ", "");

			// based on format - either strip the tt and replace the h with H
			// or vice versa

			// check if existing time display format is the desired one.
			if ((format != TimeDisplayFormat.Default) && ((this.timePattern.IndexOf("H") < 0) == (format == TimeDisplayFormat.Time24Hour)))
			{
				// This branch runs only when the culture pattern's clock does not match the
				// requested format. For 24-hour output, AM/PM markers are removed and h becomes H;
				// for example, "h:mmtt" becomes "H:mm".
				if (format == TimeDisplayFormat.Time24Hour)
					this.timePattern = this.timePattern.Replace("t", "").Replace("h", "H").Trim();
				else
				{
					// For 12-hour output, H becomes h, and "tt" is added if no AM/PM marker was
					// present; for example, "HH:mm" becomes "hh:mmtt".
					this.timePattern = this.timePattern.Replace("H", "h");
					if (this.timePattern.IndexOf("t") < 0) this.timePattern += "tt";
				}
			}

			// set a flag if we need to use lower quotes as ToUpper used in
			// several places can screw up multibyte chars		
			// check if we're 12 hr clock
			this.timePatternToLower = this.timePattern.IndexOf("H") < 0;
		}

		// for the specific path figured out
		// write the image tag
		internal bool WriteImage( HtmlTextWriter html, ImageTypes type )
		{
			// get the size props only
			// we don't want to use the normal resolution path
			Image img = null;
			switch( type )
			{
				case ImageTypes.Reminder:
					img = this.ReminderImage;
					break;

				case ImageTypes.PrevButton:
					img = this.PrevButtonImage;
					break;

				case ImageTypes.NextButton:
					img = this.NextButtonImage;
					break;

				case ImageTypes.Recurrence:
					img = this.RecurrenceImage;
					break;

				case ImageTypes.Variance:
					img = this.VarianceImage;
					break;
			}

			// fixedImageNames caches one resolved path per image type, indexed by the enum value,
			// so every ImageTypes value must stay below the array length of 5. When the cache is
			// null, as in design mode where OnPreRender returns before SetupFixedImageNames, the
			// path is resolved again on every call.
			string imgPath = fixedImageNames == null ? null : fixedImageNames[(int)type];
			bool setPath = imgPath != null;

			if (!setPath)
			{
				imgPath = this.ImagePath(img, type);
				// only set this on the page level if we're not in designer mode
				if (fixedImageNames != null)
					fixedImageNames[(int)type] = imgPath;
			}

			if (imgPath == null)
				return false;

			// In the designer a fresh Image is rendered that copies only the size and alternate
			// text. The property object is therefore never given the resolved Url, so the designer
			// does not persist a runtime resource address.
			if (this.IsDesignMode)
			{
				Image img2 = new Image();
				img2.Height = img.Height;
				img2.Width = img.Width;
				img2.AlternateText = img.AlternateText;
				img = img2;
			}

			// A path taken from the cache is not written back to the image's Url. The image keeps
			// an empty Url, so ImagePath would resolve it again to the same default the next time
			// if the cache were cleared.
			if (!setPath)
				img.Url = imgPath;

			img.Render( html );

			return true;
		}

		private string ImagePath(Image img, ImageTypes type)
		{
			if (img == null)
				return null;

			string imageFile = img.Url;

			// resolve for the app & use default if nec
			// check if null or empty & not set
			if (imageFile == null || imageFile.Length == 0)
			{

				switch (type)
				{
					case ImageTypes.Reminder:
						imageFile = DefaultReminderImageUrl;
						// With app styling, the plain file name is used instead of the embedded
						// resource name. WebAgent.ResolveImageUrl then resolves it relative to the
						// application.
						if ( this.WebAgent.EnableAppStylingResolved )
							imageFile = DefaultReminderImageActualUrl;
						break;

					case ImageTypes.PrevButton:
						imageFile = DefaultPrevButtonImageUrl;
						if ( this.WebAgent.EnableAppStylingResolved )
							imageFile = DefaultPrevButtonImageActualUrl;
						break;

					case ImageTypes.NextButton:
						imageFile = DefaultNextButtonImageUrl;
						if ( this.WebAgent.EnableAppStylingResolved )
							imageFile = DefaultNextButtonImageActualUrl;
						break;

					case ImageTypes.Recurrence:
						imageFile = WebScheduleViewBase.DefaultRecurrenceImageUrl;
						if ( this.WebAgent.EnableAppStylingResolved )
							imageFile = DefaultRecurrenceImageActualUrl;
						break;

					case ImageTypes.Variance:
						imageFile = DefaultVarianceImageUrl;
						if ( this.WebAgent.EnableAppStylingResolved )
							imageFile = DefaultVarianceImageActualUrl;
						break;
				}

			}

			// check for special resource name qualifiers if not null
			int len = imageFile == null ? 0 : imageFile.Length;
			// Names shorter than 3 characters are treated as unset and no image is written. This
			// also covers a null name when the type matched no case, and it is the lower bound
			// that lets the bracket check below read both ends of the string. For example, "[a]"
			// has length 3 and becomes "Infragistics.WebUI.WebSchedule.Images.a".
			if ( len < 3 )
				return null;

			// A name wrapped in square brackets is shorthand for an embedded image in this
			// assembly. The brackets are stripped and the resource namespace is put in front, so
			// "[ig_sched_next.gif]" maps to the same resource as DefaultNextButtonImageUrl.
			if (imageFile[0] == '[' && imageFile[len-1] == ']')
			{
				imageFile = string.Format("{0}{1}", "Infragistics.WebUI.WebSchedule.Images.", 
					imageFile.Substring(1, len - 2));
			}

			// determine how to resolve image based on if it's in the ws img dir
			if (imageFile.StartsWith("Infragistics.WebUI.WebSchedule.Images."))
			{
				// Embedded resources need the Page to build a resource URL. Without a Page, an
				// empty string is returned rather than null, so WriteImage still renders an img
				// tag, just with an empty source.
				if (this.Page != null)
					return Shared.Util.ClientScript.GetWebResourceUrl( this.Page, base.GetType(), imageFile );
				else
					return "";
			}
			else
				return this.WebAgent.ResolveImageUrl(imageFile);
		}

		internal void WriteEmbeddedBackImage( HtmlTextWriter html, Style style, ImageCssTypes type )
		{
			// if the button style sets anything that could override the nav bar
			// don't write the embedded image
			if (style.BackgroundImage.Length > 0 ||
                style.CssClass.Length > 0 || style.CustomRules.ToLower().IndexOf("background") >= 0 ||
				this.Page == null || this.StyleSheetFileName.Length > 0 )
				return;

			string r = null;

			switch( type )
			{
				case ImageCssTypes.MonthHeader:
					r = "Infragistics.WebUI.WebSchedule.Images.MonthHeaderCaption_bg.png";
					break;

				case ImageCssTypes.TodayHeader:
					r = "Infragistics.WebUI.WebSchedule.Images.TodayHeader_bg.png";
					break;
			}

			if (null == r)
				return;

			r = Shared.Util.ClientScript.GetWebResourceUrl( this.Page, base.GetType(), r );

			html.AddStyleAttribute("background-image", string.Format("url({0})", r ) );
		}



		
		#endregion //Private Internal Methods

		#region Dispose

		/// <summary>
		/// Cleans up any resources allocated by the object prior to being termmed.
		/// </summary>
		public override void Dispose()
		{
            if ( this.license != null )
            {
                this.license.Dispose();
            }
            this.license = null;
			// The license is released and cleared before the base dispose, so a second Dispose
			// call does not release it again.
			base.Dispose();
		}

		#endregion Dispose

		#region AddStyleLinkTag
		private void AddStyleLinkTag()
		{
			if ( this.Page == null )
				return;

			// is this a client styles WSI
			if ( !this.WebAgent.EnableAppStylingResolved )
			{
				string s = this.StyleSheetFileName;

				string resource = null;

				// resolve the style path
				if ( ! this.IsDesignMode )
				{
					resource = this.GetResourceCss( s );

					// if an app resource exists, use it
					if ( resource != null )
					{
						s = Shared.Util.ClientScript.GetWebResourceUrl( this.Page,
							this.GetControlType( ), resource );
					}
				}

				// An empty or null style sheet name adds no link.
				bool useDefault = null == s
					|| s.Length == 0;

				// Names starting with '.' and embedded resources are passed through unchanged.
				// Other paths are normalized to forward slashes and their directory is resolved,
				// so "css\a.css" becomes the resolved "css/" plus "a.css".
				if ( resource == null && !useDefault && s[0] != '.' )
				{
					if ( s.IndexOf( '\\' ) >= 0 )
						s = s.Replace('\\', '/');
					
					string[] parts = s.Split('/');
					string base_file = parts[ parts.Length - 1 ];
					// Replace removes every occurrence of the file name, so a directory that
					// contains the same text loses it as well.
					string pre_file = s.Replace( base_file, "" );

					if ( base_file.Length > 1 )
					{
						s = Shared.Util.ClientScript.ResolveCSSDirectory( pre_file, this ) + base_file;
					}
				}

				// now, if we still need a css link added
				// whether it be client styles or the default - add it
				if ( !useDefault )
				{
					this.WebAgent.AddCssLink( s, true );
				}
			}
		}
		#endregion // AddStyleLinkTag

		#region InitializeStyles
		/// <summary>
		/// Update all the StyleSetRules to OVERRIDE the WebScheduleInfo's styles if explicitly set
		/// </summary>
		protected override void InitializeStyles()
		{
			// not configured for appstyling
			if ( !this.WebAgent.EnableAppStylingResolved )
			{
				// If the control is in design mode, we need to initialize the styles because
				// otherwise the css classes will not get updated if for example the
				// StyleSetPath is changed.
				// 
				if ( this.WebAgent.IsDesignMode )
				{
					base.InitializeStyle( AppointmentStyleId, this.AppointmentStyle );
					base.InitializeStyle( SelectedAppointmentStyleId, this.SelectedAppointmentStyle );
					base.InitializeStyle( FadedAppointmentStyleId, this.FadedAppointmentStyle );
					base.InitializeStyle( NavigationButtonStyleId, this.NavigationButtonStyle );
					base.InitializeStyle( ResourceButtonActiveStyleId, this.ResourceButtonActiveStyle );
					base.InitializeStyle( ResourceButtonStyleId, this.ResourceButtonStyle );
				}
			}

			// call base last
			base.InitializeStyles();

			// for css, cal prio on cal so that self prevails
			this.WebScheduleInfo.PrioritizeCss();
		}
		#endregion //InitializeStyles

		#region StyleSetPath
		/// <summary>
		/// Path of stylesheets and other dependency files (such as icons) used in the design mode.
		/// </summary>
		[LocalizedDescription("LD_StyleSetPath")]
		[LocalizedCategory("LC_AppStyling")]
		public override string StyleSetPath
		{
			get
			{
				if ( this.WebAgent.EnableAppStylingResolved )
					return base.StyleSetPath;

				// Without app styling, the path is kept in this control's state, falling back to
				// the default style sheet name.
				return this.GetValue( "StyleSetPath", this.defaultStyleSheetFileName );
			}
			set
			{
				base.StyleSetPath = value;
			}
		}
		#endregion //StyleSetPath

        #region Added LoadViewState

        /// <summary>
        /// Loads the viewstate from the secondary datasource.
        /// </summary>
        /// <param name="savedState">The saved state to load from.</param>
        protected override void LoadViewState( object savedState )
        {
            // Save the WebScheduleInfo id so we can re-assign it to it's orignial reference before
            // returning back the output of base.LoadViewState.
            // 
            string infoId = this.WebScheduleInfoID;

            base.LoadViewState( savedState );

            // Loading view state can replace the stored ID. Assigning it again drops any stale
            // reference and resolves the info for the restored ID.
            if ( infoId != this.WebScheduleInfoID )
            {
                // Re-assign the WebScheduleInfoID back so as not to loose the reference the the info
                // object which might have already been resolved.
                // 
                this.WebScheduleInfoID = this.WebScheduleInfoID;
            }
        }

        #endregion // Added LoadViewState
    }
}
