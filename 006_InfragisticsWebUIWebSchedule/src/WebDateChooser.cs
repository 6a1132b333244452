using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Drawing;
using System.Data;
using Infragistics.WebUI.Shared;
using System.IO;
using Infragistics.WebUI.WebSchedule;
using System.Xml;
using Infragistics.WebUI.WebDropDown;
using Infragistics.WebUI.WebControls;
using System.Collections.Specialized;
using Infragistics.WebUI.WebSchedule.Util;
using Infragistics.WebUI.Util.Serialization;
using Infragistics.WebUI.Design;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel.Design;
using System.Globalization;
using Infragistics.WebUI.Shared.AppStyling;
using System.Text;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule 
{
	/// <summary>
	/// Enables the selection of Date values by displaying a popup calendar control.
	/// The date picker control can be embedded in DataGrids and accepts Date values according to the default format.
	/// </summary>
	[ToolboxItem(false), 	
        DefaultProperty("Value"),
        ValidationProperty("Text"),
        IntellisenseTargetNamespace("http://schemas.infragistics.com/ASPNET/WebControls/WebSchedule"),
		PresetSerializationFlags(PresetSerializationFlags.AllExceptData)
	]
    [ControlValueProperty("Value")]	
    [UltraLicense("WebDateChooser")]
	public class WebDateChooser : WebControl, IPostBackDataHandler, IPostBackEventHandler, INamingContainer, IGetClientSideEvents, IProvidesEmbeddableEditor,
	IGlobalCssRegistration, IUltraLicensedComponent, ICanDropDown, ISupportPresetSerialization, IWebPartField, IProvideAppStyling {
		private UltraLicense license;

		object postValue;

		/// <summary>
		/// Value to store value of the control for Value has changed event.
		/// </summary>
		internal object oldValue;

		internal WebCalendar				calendar;
        private ICalendar                   customCalendar;

        private ComboRendererBase			renderer;
		private WebDropDown.WebDropDown		dropdown;

		private WebDateChooserClientSideEvents clientSideEvents;

		private WebDateChooserAutoPostBack		 autoPostBack;

		internal bool customJS = false;
		private int designModeFlag = 0; // 0 - not determined; - 1 - not design; 1 - design

		internal WebAgent		agent;
        private ParsedStyleCollection parsedStyles = null;

		internal string[] cssStrings = null;

		/// <summary>
		/// 0 - not determined
		/// -1 - not applicable
		/// 1 - determined
		/// </summary>
		private int isAppStyling = 0;
		internal bool globalCssRendered = false;

		internal bool setFocus = false;

		private bool dateWasFixed = false;
		private bool _widthHeightOnceCalculated = false; //calculated once during render
		private System.Web.UI.WebControls.Unit _widthOfControl = Unit.Empty;
		private System.Web.UI.WebControls.Unit _heightOfControl = Unit.Empty;

		private const string DefaultNullDateLabel = "Null";
		private const string Section508CompliantID = "A";
		private const string FocusOnInitializationID = "B";

		internal const string JS_FileNameDropDown = "ig_webdropdown.js";
		internal const string DefDropDownJavaScript = "";
		internal const string DefDropDownJavaScriptCommon = "";
		internal const string ResJavaScript = "Infragistics.WebUI.WebSchedule.DateChooser." + JS_FileNameDropDown;

		private const string DefaultStyleSheetFileName = "ig_datechooser.css";
		private const string StylePrefixStr = "igdc_";
		internal const int Css_Control = 0;
		internal const int Css_Edit = 1;
		internal const int Css_DropDown = 2;
		internal const int Css_ButtonNormal = 3;
		internal const int Css_ButtonHover = 4;
		internal const int Css_ButtonDisabled = 5;

		internal bool	hasScript = false;

		internal const string DP_CAL_ID_ = "DP_CAL_ID_";

		private XmlDocument filterDoc;

		/// <summary>
		/// Occurs when the value of the control has changed.
		/// </summary>
		public event ValueChangedEventHandler ValueChanged;

		/// <summary>
		/// Occurs when an invalid date is sent to the control.
		/// </summary>
		public event InvalidDateEnteredEventHandler InvalidDateEntered;

		/// <summary>
		/// Occurs when the visible month of the embedded calendar has changed.
		/// </summary>
		public event VisibleMonthChangedHandler CalendarVisibleMonthChanged;

		/// <summary>
		/// Calculates and returns Width of control defined by Width property of control.
		/// </summary>
		internal System.Web.UI.WebControls.Unit WidthOfControl
		{
			get
			{
				if (!this._widthHeightOnceCalculated)
					this.CalculateWidthHeight();

				return this._widthOfControl;
			}
		}

		/// <summary>
		/// Calculates and returns Height of control defined by Height property of control.
		/// </summary>
		internal System.Web.UI.WebControls.Unit HeightOfControl
		{
			get
			{
				if (!this._widthHeightOnceCalculated)
					this.CalculateWidthHeight();

				return this._heightOfControl;
			}
		}

		/// <summary>
		/// A width or height in the inline style attribute takes priority over the Width and Height
		/// properties. Both lower- and upper-case keys are checked. A value that does not parse,
		/// for example "abc", is ignored. "120px" parses invariantly to 120 pixels.
		/// </summary>
		private void CalculateWidthHeight()
		{
			this._widthHeightOnceCalculated = true;

			_widthOfControl = _heightOfControl = System.Web.UI.WebControls.Unit.Empty;

			string s = Attributes.CssStyle["width"];
			if (s == null || s.Length == 0)
				s = Attributes.CssStyle["WIDTH"];

			if (s != null && s.Length > 0)
				try 
				{
					_widthOfControl = Unit.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
				}
				catch(Exception) {}

			if (_widthOfControl.IsEmpty)
				_widthOfControl = this.Width;

			s = Attributes.CssStyle["height"];
			if (s == null || s.Length == 0)
				s = Attributes.CssStyle["HEIGHT"];

			if (s != null && s.Length > 0)
				try 
				{
					_heightOfControl = Unit.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
				}
				catch(Exception) {}

			if (_heightOfControl.IsEmpty)
				_heightOfControl = this.Height;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WebDateChooser"/> class.
		/// </summary>
		public WebDateChooser() {
			// The calendar's owner is set before InitID and the event hookups, so calendar
			// callbacks can reach this control from the start.
			this.license = LicenseManager.Validate(typeof(WebDateChooser), this) as UltraLicense;
			 
			dropdown = new WebDropDown.WebDropDown();
			calendar = new WebCalendar();
			calendar.owner = this;
			InitID(false);

			this.DropDown.rp.owner = this;

			agent = new WebAgent(this, Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.DateChooser);

			// Month changes are forwarded to CalendarVisibleMonthChanged, and calendar selection
			// is routed back into Value for down-level rendering.
			this.calendar.VisibleMonthChanged += new VisibleMonthChangedHandler(OnVisibleMonthChanged);
			this.calendar.ValueChanged += new ValueChangedHandler(OnDownLevelCalendarValueChanged);
		}

	    XmlDocument ISupportPresetSerialization.FilterDocument
	    {
	        get
	        {
	            // The preset mask is read once from the embedded resource and cached. If the
	            // resource is missing or fails to load, null is returned and loading is tried
	            // again on the next access.
	            if(filterDoc != null)
	                return filterDoc;

	            XmlDocument xdoc = null;
	            Stream stream = null;
	            XmlTextReader xmlReader = null;
	            try
	            {
	                stream = typeof(WebDateChooser).Assembly.GetManifestResourceStream("Infragistics.WebUI.WebSchedule.WebDateChooserPresetMask.xml");
	                if(stream == null)
	                    return null;

	                xmlReader = new XmlTextReader(stream);
	                if(xmlReader != null)
	                {
	                    xdoc = new XmlDocument();
	                    xdoc.Load(xmlReader);
	                }

	                this.filterDoc = xdoc;
	            }
	            catch {} 
	            finally
	            {
	                if(xmlReader != null)
	                    xmlReader.Close();
	                xmlReader = null;

	                if(stream != null)
	                    stream.Close();
	                stream = null;
	            }

	            return this.filterDoc;
            }
        }

		/// <summary>
		/// Use this method to save the current state of the WebDateChooser object for later use.
		/// The preset file generated with this method can later be loaded via the LoadPreset() method
		/// </summary>
		/// <param name="filePath">The path and name of the output file</param>
		/// <param name="name">The optional name of the preset</param>
		/// <param name="desc">The optional description of the preset</param>
		/// <param name="presetType">specifies the type of preset to save; from the point of security, PersonalizationOnly is safer</param>
		public void SavePreset( String filePath, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset( this, filePath, name, desc, presetType );
		}
    
		/// <summary>
		/// Use this method to save the current state of the WebDateChooser object for later use.
		/// The preset file generated with this method can later be loaded via the LoadPreset() method
		/// </summary>
		/// <param name="textWriter">The TextWriter object to which to save state</param>
		/// <param name="name">The optional name of the preset</param>
		/// <param name="desc">The optional description of the preset</param>
		/// <param name="presetType">specifies the type of preset to save; from the point of security, PersonalizationOnly is safer</param>
		public void SavePreset( System.IO.TextWriter textWriter, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset( this, textWriter, name, desc, presetType );
		}
    
		/// <summary>
		/// Use this method to save the current state of the WebDateChooser object for later use.
		/// The preset file generated with this method can later be loaded via the LoadPreset() method
		/// </summary>
		/// <param name="stream">The opened stream into which to save the preset. The stream will remain opened after the preset has been saved to it. Make sure you close the stream.</param>
		/// <param name="name">The optional name of the preset</param>
		/// <param name="desc">The optional description of the preset</param>
		/// <param name="presetType">specifies the type of preset to save; from the point of security, PersonalizationOnly is safer</param>
		public void SavePreset( System.IO.Stream stream, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset( this, stream, name, desc, presetType );
		}    
    
		/// <summary>
		/// Use this method to load a preset that was saved through the SavePreset() method.
		/// </summary>
		/// <param name="filePath">The path and name of the input file</param>
		/// <param name="reset">When true resets the control before loading of preset. The reset behavior occurs during the Load step in the control preset loading process.</param>
		public void LoadPreset( String filePath, bool reset )
		{
            Serializer.LoadPreset(this, filePath, reset);
		}

		/// <summary>
		/// Use this method to load a preset that was saved through the SavePreset() method.
		/// </summary>
		/// <param name="stream">The opened stream from which to load preset. The stream will remain opened after the preset has been read. Make sure you close the stream.</param>
		/// <param name="reset">When true resets the control before loading of preset. The reset behavior occurs during the Load step in the control preset loading process.</param>
		public void LoadPreset( System.IO.Stream stream, bool reset )
		{
            Serializer.LoadPreset(this, stream, reset);
		}

		/// <summary>
		/// Use this method to load a preset that was saved through the SavePreset() method.
		/// </summary>
		/// <param name="reader">The TextReader object from which to load preset.</param>
		/// <param name="reset">When true resets the control before loading of preset. The reset behavior occurs during the Load step in the control preset loading process.</param>
		public void LoadPreset( System.IO.TextReader reader, bool reset )
		{
            Serializer.LoadPreset(this, reader, reset);
		}

		/// <summary>
		/// Displays the About dialog at design time.
		/// </summary>
		[DesignOnly(true),
		LocalizedDescription("LD_WebDateChooserEventArgs_P_About"),
		LocalizedCategory("LC_Design"),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ParenthesizePropertyName(true),
		Editor("Infragistics.WebUI.Shared.AboutDialogEditor, "+Shared.AssemblyRef.Editors, typeof(System.Drawing.Design.UITypeEditor))]
		public object About
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Creates the dropdown panel that hosts the embedded calendar.
		/// </summary>
		protected override void CreateChildControls()
		{
			// Each call rebuilds the panel, and CustomCalendar calls this again right away. The
			// counter kept in HttpContext.Items gives every chooser on a request its own suffix.
			// The first gets DrpPnl1 and DP_CAL_ID_1, the second DrpPnl2 and DP_CAL_ID_2.
			this.Controls.Clear();

			DropDownPanel panel = new DropDownPanel();
			int index = 1;
			HttpContext context = HttpContext.Current;
			if (context != null)
			{
				object counter = context.Items[DP_CAL_ID_];
				if (counter is int)
					index = (int)counter + 1;
				context.Items[DP_CAL_ID_] = index;
			}

			panel.ID = "DrpPnl" + index;
			this.Controls.Add(panel);
			panel.Controls.Clear();

			Control calendarControl = null;
			if (this.customCalendar != null)
				calendarControl = this.customCalendar as Control;

			// Only the default WebCalendar is renamed. A custom calendar keeps the ID it was
			// given.
			if (calendarControl == null)
			{
				calendarControl = this.calendar;
				calendarControl.ID = DP_CAL_ID_ + index;
			}

			panel.Controls.Add(calendarControl);
			this.dropdown._panel = panel;
		}
		
		#region ---------------- Internal Properties

		/// <summary>
		/// Gets the <see cref="WebCalendar"/> embedded in the WebDateChooser.  
		/// </summary>
		internal WebCalendar Calendar 
		{
			get 
			{
				EnsureChildControls();
				if (this.calendar == null)
				{
					calendar = new WebCalendar();
					// A calendar created after tracking has begun must track too. Otherwise
					// changes made to it now would be missing from the saved view state.
					if (IsTrackingViewState)
                       ((IStateManager) calendar).TrackViewState();
				}
				return this.calendar;
			}
            set
            {
            	calendar = value;
				if (IsTrackingViewState)
					((IStateManager) calendar).TrackViewState();
            }
		}

		internal WebDropDown.WebDropDown DropDown
		{
			get
			{
				if (this.dropdown == null)
				{
					dropdown = new WebDropDown.WebDropDown();
					if (IsTrackingViewState)
						((IStateManager) dropdown).TrackViewState();
				}
				return this.dropdown;
			}
			set
			{
				dropdown = value;
                if (IsTrackingViewState)
                   ((IStateManager) dropdown).TrackViewState();
			}
		}

		#endregion

		#region ---------------- Public Properties


		/// <summary>
		/// Gets/sets the target from which 
		/// client-side capabilities will be derived. 
		/// </summary>
		[ DefaultValue(BrowserTarget.ClientSide),
		LocalizedCategory("LC_Behavior"),
			LocalizedDescription("LD_WebDateChooserEventArgs_P_BrowserTarget")
		]
		public BrowserTarget BrowserTarget
		{
			get
			{ 
				return this.ViewState["BrowserTarget"] == null ? BrowserTarget.ClientSide : (BrowserTarget)this.ViewState["BrowserTarget"]; 
			}
			set
			{ 
				this.ViewState["BrowserTarget"] = (value); 
			}
		}


		/// <summary>
		/// Gets/sets whether null values are permitted for input (default = true).
		/// </summary>
		[
		 LocalizedCategory("LC_Behavior"),
		 DefaultValue(true),
			LocalizedDescription("LD_WebDateChooserEventArgs_P_AllowNull")
		]
		public bool AllowNull
		{
			get
			{ 
				object o = this.ViewState["AllowNull"]; 
				return (o is bool) ? (bool)o : true; 
			}
			set
			{ 
				this.ViewState["AllowNull"] = (value); 
			}
		}

		/// <summary>
		/// Gets/sets whether the calendar will be open on loading (default = false).
		/// </summary>
		[ DefaultValue(false),
		LocalizedDescription("LD_WebDateChooserEventArgs_P_ShowDropDown"),
		LocalizedCategory("LC_Appearance")
		]
		public bool ShowDropDown
		{
			get
			{ 
				return this.DropDown.ShowDropDown;
			}
			set
			{ 
				this.DropDown.ShowDropDown = value;
			}
		}

		/// <summary>
		/// Gets/sets whether the dropdown will automatically 
		/// close when a date is chosen (default = true).
		/// </summary>
		[
		 LocalizedCategory("LC_Behavior"),
		 DefaultValue(true),
		 LocalizedDescription("LD_WebDateChooserEventArgs_P_AutoCloseUp")
		]
		public bool AutoCloseUp
		{
			get
			{ 
				return DropDown.AutoCloseUp;
			}
			set
			{ 
				DropDown.AutoCloseUp = value;
			}
		}

		/// <summary>
		/// Gets/sets the alignment of the calendar in relation 
		/// to the input field (default = Left).
		/// </summary>
		[ DefaultValue(Infragistics.WebUI.WebDropDown.DropDownAlignment.Left),
		LocalizedDescription("LD_WebDateChooserEventArgs_P_DropDownAlignment"),
		LocalizedCategory("LC_Appearance")
		]
		public Infragistics.WebUI.WebDropDown.DropDownAlignment DropDownAlignment
		{
			get
			{ 
				return DropDown.DropDownAlignment;
			}
			set
			{ 
				DropDown.DropDownAlignment = value;
			}
		}

		/// <summary>
		/// Sets the transitions of the dropdown when being 
		/// shown and hidden. 
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_WebDateChooserEventArgs_P_ExpandEffects")
		 ]
		public Infragistics.WebUI.WebDropDown.ExpandEffects ExpandEffects
		{
			get
			{
				return this.DropDown.rp.ExpandEffects;
			}
		}

		#region ExpandEffects property persistence/reset methods
		
		/// <summary>
		/// The ExpandEffects property should only serialize if the 
		/// object contains data.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeExpandEffects()
		{
			return this.ExpandEffects.HasData();
		}

		/// <summary>
		/// Resets the ExpandEffects property. Required for use in a Properties grid.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetExpandEffects()
		{
			this.ExpandEffects.Reset();
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "ExpandEffects");
		}

		#endregion ExpandEffects property persistence/reset methods

		/// <summary>
		/// Gets/sets the Drop Button appearance. 
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		LocalizedDescription("LD_WebDateChooserEventArgs_P_DropButton"),
		LocalizedCategory("LC_Appearance")
		]
		public Infragistics.WebUI.WebDropDown.DropButton DropButton
		{ 
			get
			{
				// The owner is set again on every read so the button always points back to this
				// chooser.
				Infragistics.WebUI.WebDropDown.DropButton db = DropDown.rp.DropButton;
				db.owner = this;
				return db;
			}
		}

		#region DropButton property persistence/reset methods
		/// <summary>
		/// The DropButton property should only serialize if the 
		/// object contains data.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDropButton()
		{
			return this.DropButton.HasData();
		}

		/// <summary>
		/// Resets the DropButton property. Required for use in a Properties grid.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDropButton()
		{
			this.DropButton.Reset();
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "DropButton");
		}

		#endregion DropButton property persistence/reset methods

        /// <summary>
        /// Gets/sets whether users can type in the date.
        /// </summary>
		[ DefaultValue(true),
        LocalizedDescription("LD_WebDateChooserEventArgs_P_Editable"),
        LocalizedCategory("LC_Behavior")
        ]
        public bool Editable 
		{
            get 
			{
                return this.DropDown.Editable;
            }
            set 
			{
                this.DropDown.Editable = value;
            }
        }

        /// <summary>
        /// Gets/sets whether the control is read-only.
        /// </summary>
		[ DefaultValue(false),
        LocalizedDescription("LD_WebDateChooserEventArgs_P_ReadOnly"),
        LocalizedCategory("LC_Behavior")
        ]
        public bool ReadOnly 
		{
            get 
			{
                return this.DropDown.ReadOnly;
            }
            set 
			{
                this.DropDown.ReadOnly = value;
            }
        }

		/// <summary>
		/// Gets/sets the date format
		/// </summary>
		[ DefaultValue(DateFormat.Short), 
		LocalizedDescription("LD_WebDateChooserEventArgs_P_Format"), 
		LocalizedCategory("LC_Behavior")
		]
		public DateFormat Format 
		{
			get
			{ 
				return (this.ViewState["Format"] == null) ? DateFormat.Short : (DateFormat)this.ViewState["Format"];
			}
			set
			{ 
				this.ViewState["Format"] = value;
			}
		}

        /// <summary>
        /// Gets/sets whether to hide the year/month dropdowns (default = true).
        /// </summary>
		[ DefaultValue(true),
        LocalizedDescription("LD_WebDateChooserEventArgs_P_HideDropDowns"),
        LocalizedCategory("LC_Behavior")
        ]
        public bool HideDropDowns 
		{
            get 
			{
                return this.DropDown.HideDropDowns;
            }
            set 
			{
                this.DropDown.HideDropDowns = value;
            }
        }

        /// <summary>
        /// Gets/sets the maximum date that a user can input into the control.
        /// </summary>
		[ DefaultValue(typeof(DateTime), ""), 
		LocalizedDescription("LD_WebDateChooserEventArgs_P_MaxDate"),
		LocalizedCategory("LC_Behavior")
		]
		public DateTime MaxDate 
		{
			// DateTime.MinValue, the default, means there is no upper limit.
			get
			{ 
				object o = this.ViewState["MaxDate"];
				return (o is DateTime) ? (DateTime)o : DateTime.MinValue;
			}
			set
			{ 
				this.ViewState["MaxDate"] = value;
			}
		}

        /// <summary>
        /// Gets/sets the minimum date that a user can input into the control.
        /// </summary>
		[ DefaultValue(typeof(DateTime), ""), 
		 LocalizedDescription("LD_WebDateChooserEventArgs_P_MinDate"),
		 LocalizedCategory("LC_Behavior")
		]
		public DateTime MinDate 
		{
			// DateTime.MinValue, the default, means there is no lower limit.
			get
			{ 
				object o = this.ViewState["MinDate"];
				return (o is DateTime) ? (DateTime)o : DateTime.MinValue;
			}
			set
			{ 
				this.ViewState["MinDate"] = value;
			}
		}

		/// <summary>
		/// Gets/sets what is displayed when the value of the datechooser is null (default = Null).
		/// </summary>
		[ LocalizedCategory("LC_Behavior"),
		 LocalizedDescription("LD_WebDateChooserEventArgs_P_NullDateLabel"),
		 DefaultValue(DefaultNullDateLabel)
		]
		public string NullDateLabel 
		{
			get
			{ 
				object o = this.ViewState["NullDateLabel"]; 
				return (o is string) ? (string)o : DefaultNullDateLabel;
		
			}
			set
			{ 
				this.ViewState["NullDateLabel"] = value;
			}
		}
		
		/// <summary>
		/// Gets/sets the URI of the calendar's image directory.
		/// </summary>
		[LocalizedCategory("LC_JavaScript Files"),
		 LocalizedDescription("LD_WebDateChooser_P_ImageDirectory"),
		DefaultValue(""),
		UrlProperty]
		public string ImageDirectory 
		{
			get
			{
				return (this.Calendar == null) ? string.Empty : this.Calendar.ImageDirectory;
			}
			set
			{
				if (this.Calendar == null)
					return;
				this.Calendar.ImageDirectory = value;
			}
		}

		/// <summary>
		/// Gets/sets the URI of the JavaScript to use for the embedded calendar.
		/// </summary>
		[LocalizedCategory("LC_JavaScript Files"),
		LocalizedDescription("LD_CalendarJavaScriptFileName"),
		DefaultValue("")]
		public string CalendarJavaScriptFileName
		{
			get
			{
				return (this.Calendar == null) ? string.Empty : this.Calendar.JavaScriptFileName;
			}
			set
			{
				if (this.Calendar == null)
					return;

				this.Calendar.JavaScriptFileName = value;
			}
		}
	
		/// <summary>
		/// Gets/sets the URI of the JavaScript to use for this control.
		/// </summary>
		[LocalizedCategory("LC_JavaScript Files"),
		 DefaultValue(""),
		 LocalizedDescription("LD_WebDateChooserEventArgs_P_JavaScriptFileName")]
		public string JavaScriptFileName
		{
			get
			{ 
				return this.DropDown.JavaScriptFileName;
			}
			set
			{ 
				this.DropDown.JavaScriptFileName = value;
			}
		}

		/// <summary>
		/// Gets/sets the URI of the common JavaScript to use for this control.
		/// </summary>
		[LocalizedCategory("LC_JavaScript Files"),
		 DefaultValue(""),
		 LocalizedDescription("LD_WebDateChooserEventArgs_P_JavaScriptFileNameCommon")]
		public string JavaScriptFileNameCommon
		{
			get
			{ 
				return this.DropDown.JavaScriptFileNameCommon;
			}
			set
			{ 
				this.DropDown.JavaScriptFileNameCommon = value;
			}
		}

		/// <summary>
		/// Gets the formatted string that represents the Value of the WebDateChooser.
		/// </summary>
		[ LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_WebDateChooserEventArgs_P_Text"),
		DefaultValue("Null")]
		public string Text
		{
			get
			{
				object val = convertToDateOrNull(DropDown.Value, true);

				if (IsNull(val))
					return NullDateLabel;

				DateTime res = (DateTime)val;
				
				// "d" gives the culture's short date pattern and "D" the long one. The culture is
				// the calendar's when a calendar exists.
				return res.ToString((this.Format == DateFormat.Short) ? "d" : "D", Culture);
			}	
		}
		#endregion ---------------- Public Properties

		/// <summary>
		/// Gets/sets how a null value is represented by the Value property.
		/// </summary>
		[DefaultValue(NullValueRepresentation.NotSet),
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_WebDateChooserEventArgs_P_NullValueRepresentation")]
		public NullValueRepresentation NullValueRepresentation
		{
			get {
				return (this.ViewState["NullValue"] is NullValueRepresentation) ? (NullValueRepresentation)this.ViewState["NullValue"] : NullValueRepresentation.NotSet;
			}
			set {
				this.ViewState["NullValue"] = value;
			}
		}

		/// <summary>
		/// Gets/sets whether the render output should be Section 508 compliant
		/// </summary>
		[LocalizedDescription("LD_WebDateChooser_P_Section508Compliant"),
		LocalizedCategory("LC_Behavior"),
		DefaultValue(false)
		]
		public bool Section508Compliant
		{
			get
			{
				return (this.ViewState[Section508CompliantID] is bool) ? (bool)this.ViewState[Section508CompliantID] : false;
			}
			set
			{
				this.ViewState[Section508CompliantID] = value;
			}
		}

		/// <summary>
		/// Gets/sets whether the control should have the focus set to it after the script has been initialized.
		/// </summary>
		[DefaultValue(false),
		LocalizedDescription("LD_WebDateChooser_P_FocusOnInitialization"),
		LocalizedCategory("LC_Behavior")
		]
		public bool FocusOnInitialization
		{
			get
			{
				return (this.ViewState[FocusOnInitializationID] is bool) ? (bool)this.ViewState[FocusOnInitializationID] : false;
			}
			set
			{
				this.ViewState[FocusOnInitializationID] = value;
			}
		}

		/// <summary>
		/// Sets the value of the control as focused.
		/// </summary>
		public override void Focus()
		{
			// This only records the request. No focus script is emitted from this method.
			this.setFocus = true;
		}
	
		/// <summary>
		/// Children are created first so the embedded calendar is in the tree when binding reaches
		/// it.
		/// </summary>
		public override void DataBind()
		{
			base.EnsureChildControls();
			base.DataBind();
		}

        /// <summary>
        /// Gets and sets the value of the WebDateChooser, external to the control itself. 
        /// </summary>
		[Bindable(true),
		 LocalizedCategory("LC_Data"),
		 TypeConverter(typeof(DateTimeConverter)),
		 LocalizedDescription("LD_WebDateChooserEventArgs_P_Value")
		]
        public object Value
        {
            // When the stored value had to be clamped or replaced, the corrected date is returned
            // instead of the raw one. The raw stored value is left unchanged.
            get
            {
                object internalValue = DropDown.Value;
                object validValue = convertToDateOrNull(internalValue, true);

                if( dateWasFixed )
                    internalValue = validValue;

                // With NotSet, a null-like value falls through and the raw stored value is
                // returned, which may be a string or DBNull rather than null.
                if (validValue == null)
                {
                    switch (NullValueRepresentation)
                    {
                        case NullValueRepresentation.Null:
                            return null;
                        case NullValueRepresentation.DateTime_MinValue:
                            return DateTime.MinValue;
                        case NullValueRepresentation.DBNull:
                            return DBNull.Value;
                        default:
                            break;
                    }
                }

                // With DateTime_MinValue, callers always get a DateTime, never a string.
                if (NullValueRepresentation == NullValueRepresentation.DateTime_MinValue)
                    return validValue;

            	return internalValue;
            }
            set
            {
            	// Invalid input leaves the stored value unchanged. At design time the exception is
            	// rethrown so the property grid shows it. At run time it is reported through
            	// InvalidDateEntered instead.
            	try
				{
					if (isValidDate(value))
						this.DropDown.Value = value;
				}
				catch(DateFormatException ex)
				{
					if (this.IsDesign)
						throw ex;
					// The cast holds because DateFormatException is only thrown from the string
					// branch of isValidDate.
					this.OnInvalidDateString((string)value);
				}
				catch (NullDateException ex)
				{
					if (this.IsDesign)
						throw ex;
					this.OnInvalidDateValue(value, WebDateChooser.InvalidDate.NullValue);
				}
				catch (DateOutOfRangeException ex)
				{
					if (this.IsDesign)
						throw ex;
					this.OnInvalidDateValue(value, WebDateChooser.InvalidDate.DateOutOfRange);
				}
            }
        }
	
        #region Private Properties and Helper Methods 

		/// <summary>
		/// Any DateTime on day 1 of month 1 of year 1 counts as null, whatever its time of day. So
		/// do null, the empty string, DBNull and SqlTypes values whose IsNull is true.
		/// </summary>
		private bool IsNull(object o)
		{
			if (o is DateTime)
			{
				DateTime d = (DateTime)o;
				return (d.Equals(DateTime.MinValue) || (d.Year == 1 && d.Month == 1 && d.Day == 1));
			}
			else
				return ((o == null) || (string.Empty.Equals(o)) || (o is DBNull) || ((o is System.Data.SqlTypes.INullable) && ((System.Data.SqlTypes.INullable)o).IsNull));
		}

		internal DateTime ValueAsDate()
		{
			object val = convertToDateOrNull(DropDown.Value, true);

			if (val == null)
				return DateTime.MinValue;

			return (DateTime)val;
		}

		/// <summary>
		/// Compares calendar days only, ignoring time. Null-like inputs count as DateTime.MinValue,
		/// so two nulls are equal. Conversion here does not clamp, but unparseable strings still
		/// throw DateFormatException.
		/// </summary>
		private bool AreEqual(object val1, object val2)
		{
            val1 = convertToDateOrNull(val1, false);
            val2 = convertToDateOrNull(val2, false);
			DateTime dateVal1 = (val1 is DateTime) ? (DateTime)val1 : DateTime.MinValue;
			DateTime dateVal2 = (val2 is DateTime) ? (DateTime)val2 : DateTime.MinValue; 
			return (dateVal1.Year == dateVal2.Year && dateVal1.Month == dateVal2.Month && dateVal1.Day == dateVal2.Day); 
		}

		/// <summary>
		/// A date below MinDate is replaced by MinDate as stored, including its time of day. A date
		/// above the end of MaxDate's day is replaced by MaxDate as stored. A MinValue limit means
		/// "no limit" on that side.
		/// </summary>
		private DateTime ValidateLimits(DateTime date)
		{
			DateTime min = this.MinDate;
			if (!min.Equals(DateTime.MinValue) && date < new DateTime(min.Year, min.Month, min.Day))
			{
				dateWasFixed = true;
				return min;
			}
			
			DateTime max = this.MaxDate;
			// The upper bound is the last millisecond of MaxDate's day. So with MaxDate at 08:00,
			// a value at 22:00 on the same day is still accepted.
			if (!max.Equals(DateTime.MinValue) && date > new DateTime(max.Year, max.Month, max.Day, 23, 59, 59, 999))
			{
				dateWasFixed = true;
				return max;
			}
			return date;
		}

        /// <summary>
        /// Converts the WebDateChooser's input of Date, String (or invalid 'empty' value per the data layer)
        /// To an invalid value of Null (this is used by the DropDown logic). 
        /// </summary>
		private object convertToDateOrNull(object val, bool fix)
		{
			// The reset must come first. Otherwise the Value getter would see a flag left over
			// from an earlier conversion.
			dateWasFixed = false;
			// No null value
			if (IsNull(val))
			{
				// This is the only null-like path that sets dateWasFixed itself. The other two
				// rely on ValidateLimits, which sets it only when clamping happens.
				if (!fix || this.AllowNull)
					return null;
				dateWasFixed = true;
				return ValidateLimits(DateTime.Now);
			}

			// Already a date
			if (val is DateTime)
			{
				if (fix)
					val = ValidateLimits((DateTime)val);
				return val;
			}

			// String -> convert to date
			string inStr = val.ToString().Trim();
			if (inStr.Length > 0)
			{
				// Null date
				if (inStr.Equals(NullDateLabel.Trim()))
				{
					if (!fix || this.AllowNull)
						return null;

					return ValidateLimits(DateTime.Now);
				}

				try
				{
					DateTime d = DateTime.Parse(inStr, Culture);
					
					if (fix)
						d = this.ValidateLimits(d);

					return d;
				}
				catch
				{
					throw new DateFormatException(inStr);
				}
			}
			// No text -> set as null
			else
			{
				if (!fix || this.AllowNull)
					return null;

				return ValidateLimits(DateTime.Now);
			}
		}
		
		/// <summary>
		/// Returns true for an allowed date. Throws NullDateException, DateFormatException or
		/// DateOutOfRangeException for the rejected cases. Returns false for any other type, such
		/// as an int, which the Value setter then silently ignores.
		/// </summary>
		private bool isValidDate(object date)
		{
			// if null throw an exception if AllowNull is set to false
			if(IsNull(date))
			{
				if (!this.AllowNull)
					throw new NullDateException();
				return this.AllowNull;
			}
			// if it is a string, try to convert it first
			else if(date is string)
			{
				string str = (string)date;
				// An empty string is treated exactly like null, so it is subject to AllowNull.
				if (str.Length <= 0)	// empty string -> empty date
					return this.isValidDate(null);

				DateTime d;
				try 
				{
					d = DateTime.Parse(str, Culture);
				}
				catch(FormatException)
				{
					throw new DateFormatException(str);
				}
				return this.isValidDate(d);
			}
			// check that it is within date range
			else if(date is DateTime)
			{
				DateTime d = (DateTime)date;
				bool noException = true;
				DateTime min = this.MinDate;
				// Both limits are inclusive and compared by day. MinDate counts from midnight and
				// MaxDate up to 23:59:59.999, the same bounds that ValidateLimits clamps to.
				if (!min.Equals(DateTime.MinValue))
					noException = d >= new DateTime(min.Year, min.Month, min.Day);
					
				DateTime max = this.MaxDate;
				if (noException && !max.Equals(DateTime.MinValue))
					noException = d <= new DateTime(max.Year, max.Month, max.Day, 23, 59, 59, 999);

				if (!noException)
					throw new DateOutOfRangeException(d, this.MinDate, this.MaxDate);

				return true;
			}
			else
				return false;
		}	

		#endregion


        #region Client Side Properties
		/// <summary>
		/// Contains the client-side event handlers for this object.	
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_WebDateChooserEventArgs_P_ClientSideEvents")
		 ]
		public WebDateChooserClientSideEvents ClientSideEvents
		{
			get
			{
				if (this.clientSideEvents == null)
				{
					this.clientSideEvents = new WebDateChooserClientSideEvents(this);
				}
				return this.clientSideEvents;
			}
		}

		#region ClientSideEvents property persistence/reset methods
		/// <summary>
		/// The ClientSideEvents property should only serialize if the 
		/// object contains data.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeClientSideEvents()
		{
			// ClientSideEvents is not read here, so checking serialization does not create the
			// object.
			return this.clientSideEvents == null ? false : this.clientSideEvents.HasData();
		}

		/// <summary>
		/// Resets the ClientSideEvents property. Required for use in a Properties grid.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetClientSideEvents()
		{
			this.ClientSideEvents.Reset();
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "ClientSideEvents");
		}

		#endregion ClientSideEvents property persistence/reset methods

		/// <summary>
		/// Gets/sets the custom calendar control to use in place of the default WebCalendar control.
		/// </summary>
		/// <remarks>
		/// If you want to use your own control, such as a User Control, to render the embedded calendar control,
		/// then set this property to point to your User Control.
		/// Also, register the control on the page using the &lt;%@Register directive.
		/// In addition to specifying the TagPrefix and TagName attributes, be sure to specify the Src attribute, pointing to the user control file.
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false),
			Bindable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			LocalizedDescription("LD_WebDateChooserEventArgs_P_CustomCalendar")]
		public ICalendar CustomCalendar 
		{ 
			get{	return this.customCalendar; }
			// Only a value that is also a Control can be hosted in the dropdown panel. Children
			// are rebuilt at once so the new calendar replaces the old one in the tree.
			set
			{
				if ((value as System.Web.UI.Control) == null)
				{
					throw new ArgumentException(SR.GetString("LE_V2_Exception_0"));
				}
                
				customCalendar = value;	
				this.CreateChildControls();
			}
		}

	
		/// <summary>
		/// Contains all the layout settings for this object.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_WebDateChooser_Layout")
		 ]
		public CalendarLayout CalendarLayout
		{ 
			get
			{
				return this.Calendar.Layout;
			}
		}

		#region CalendarLayout property persistence/reset methods
		/// <summary>
		/// The CalendarLayout property should only serialize if the 
		/// object contains data.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCalendarLayout()
		{
			return this.CalendarLayout.HasData();
		}

		/// <summary>
		/// Resets the CalendarLayout property. Required for use in a Properties grid.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCalendarLayout()
		{
			this.CalendarLayout.Reset();
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "CalendarLayout");
		}

		#endregion CalendarLayout property persistence/reset methods

		/// <summary>
		/// Properties of the scrolling dropdown, such as width, height, and style.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		LocalizedDescription("LD_WebDateChooserEventArgs_P_DropDownStyle"), 
		LocalizedCategory("LC_Appearance")
		]
		public Style DropDownStyle{
			get{
				return this.dropdown.PanelStyle;
			}
		}

		#region DropDownStyle property persistence/reset methods
		/// <summary>
		/// The DropDownStyle property should only serialize if the 
		/// object contains data.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDropDownStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.DropDownStyle);
		}


		/// <summary>
		/// Resets the DropDownStyle property. Required for use in a Properties grid.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDropDownStyle()
		{
			this.DropDownStyle.Reset();
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "DropDownStyle");
		}

		#endregion DropDownStyle property persistence/reset methodss  

		/// <summary>
		/// The style of the dropdown textbox while in edit mode.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		LocalizedDescription("LD_WebDateChooserEventArgs_P_EditStyle"),
		LocalizedCategory("LC_Appearance")
		]
		public Style EditStyle
		{
			get
			{
				return this.dropdown.EditStyle;
			}
		}

		/// <summary>
		/// With class strings generated, EditStyle is used as is. Otherwise a copy takes the
		/// control's font name and size where the edit style has none. The bold, italic, underline,
		/// overline and strikeout flags are only ever switched on from the control, never off.
		/// </summary>
		internal Style EditStyleResolved
		{
			get
			{
				if (this.cssStrings != null)
					return this.EditStyle;

				Style res = new Style(false);

				res.Merge(this.EditStyle, false);

				FontInfo ffEdit = res.Font;
				FontInfo ff = this.Font;

				if (ffEdit.Name.Length == 0 && ff.Name.Length > 0)
					ffEdit.Name = ff.Name;

				if (ffEdit.Size.IsEmpty)
				{
					if (!ff.Size.IsEmpty)
						ffEdit.Size = ff.Size;
				}

				if (!ffEdit.Bold && ff.Bold)
					ffEdit.Bold = true;
				if (!ffEdit.Italic && ff.Italic)
					ffEdit.Italic = true;
				if (!ffEdit.Underline && ff.Underline)
					ffEdit.Underline = true;
				if (!ffEdit.Overline && ff.Overline)
					ffEdit.Overline = true;
				if (!ffEdit.Strikeout && ff.Strikeout)
					ffEdit.Strikeout = true;
				
				return res;
			}
		}
		
		#region EditStyle property persistence/reset methods
		/// <summary>
		/// The EditStyle property should only serialize if the 
		/// object contains data.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeEditStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(this.EditStyle);
		}


		/// <summary>
		/// Resets the EditStyle property. Required for use in a Properties grid.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetEditStyle()
		{
			this.EditStyle.Reset();
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "EditStyle");
		}

		#endregion EditStyle property persistence/reset methodss  



		/// <summary>
		/// Properties regarding posting back to the server.
		/// </summary>
		[
    	DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		LocalizedDescription("LD_WebDateChooserEventArgs_P_AutoPostBack"),
		LocalizedCategory("LC_Behavior")
		]
		public WebDateChooserAutoPostBack AutoPostBack 
		{
			get 
			{
				if (this.autoPostBack == null)
				{
					this.autoPostBack = new WebDateChooserAutoPostBack(this);
					if (this.IsTrackingViewState)
						((IStateManager) autoPostBack).TrackViewState();
				}
				return this.autoPostBack;
			}
		}

		#region AutoPostBack property persistence/reset methods
		/// <summary>
		/// The AutoPostBack property should only serialize if any of its flags is set.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAutoPostBack()
		{
			// Only the two flags count toward serialization. An AutoPostBack object with both
			// flags off is not persisted.
			return this.autoPostBack == null ? false : ((this.autoPostBack.CalendarMonthChanged || this.autoPostBack.ValueChanged));
		}

		/// <summary>
		/// Resets the AutoPostBack property. Required for use in a Properties grid.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAutoPostBack()
		{
			this.AutoPostBack.CalendarMonthChanged = false;
			this.AutoPostBack.ValueChanged = false;
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "AutoPostBack");
		}

		#endregion AutoPostBack property persistence/reset methods
	
		
		internal bool Enabled0
		{
			get{
				return calendar == null ? Enabled : calendar.Enabled0;
			}
		}
			

        #endregion


		#region Private Methods

		#region Rendering

		/// <summary>
		/// Render method.
		/// </summary>
		/// <param name="output">The output.</param>
		protected override void Render(HtmlTextWriter output) {
			if (Shared.Util.ClientScript.IsNullRendering(this, output))
				return;

			// This is recomputed on every render so late style changes are picked up, whatever the
			// lazy getters cached earlier.
			this.CalculateWidthHeight();

			// IsDesign may set designModeFlag to 1 while it is evaluated. Only a control found to
			// be in run time is stamped with -1 here.
			if ( this.designModeFlag == 0 && !IsDesign )
				InitID(true);

			// !!! control itself is not in DesignMode, but child control is in DesignMode !!!
			if (this.calendar != null)
			{
				if (calendar.designModeFlag == 0)
					calendar.designModeFlag = designModeFlag;

				if (IsDesign)
                    calendar.enabled0 = 0;  // in design mode always set calendar as disabled
			}

			bool appStyling = false;
			appStyling = this.IsAppStyling;
			bool design = IsDesign && appStyling;
			// Design-time app styling wraps the writer, and HandlePostRender must close it after
			// the renderer has written.
			if(design)
				output = agent.HandleInitRender(output);

			agent.HandleAppStylingRender(output);

			if (!appStyling && !IsDesign)
				GlobalCssHelper.OnRender(output, this, null);
			
			EnsureChildControls();			
			
			this.GetRenderer().Render(output);

			if(design)
				agent.HandlePostRender();

		}

		#endregion Rendering

		/// <summary>
		/// Only down-level rendering raises ValueChanged from the server-side calendar. Up-level
		/// changes arrive through LoadPostData. A cancelled change restores the previous value.
		/// </summary>
		private void OnDownLevelCalendarValueChanged(object sender, ValueChangedEventArgs e)
		{
			if (this.IsDownLevel)
			{
				object old = this.Value;
				this.Value = e.Value;
				// This compares days only, so picking another time on the same day raises no
				// event.
				if (!AreEqual(old, this.Value) && OnValueChanged(this.Value, old))
					this.Value = old;
				if (this.AutoCloseUp)
					this.ShowDropDown = false;
			}
		}

		#region OnPreRender

		/// <summary>
		/// Registers the control for postback and registers its client scripts.
		/// </summary>
		/// <param name="e">Event argument</param>
		protected override void OnPreRender(EventArgs e) 
		{

			base.OnPreRender(e);

			// At design time none of the run-time registration applies, and the design flag is
			// left as detected.
			if (this.IsDesign)
				return;

			InitID(true);

			if (calendar != null)
				calendar.designModeFlag = -1; // run-time


			Page p = this.Page;

			// in draw-time Page can be null!
			if (p == null)
				return;

			bool appStyling = false;
			appStyling = this.IsAppStyling;

			if (appStyling)
				agent.HandleAppStylingPreRender();
			
			if (!appStyling)
			{
				this.globalCssRendered = GlobalCssHelper.OnInit(this, p);
				GlobalCssHelper.OnPreRender(this, null);
			}

			// Registration makes LoadPostData run on every postback, even when the control posted
			// nothing under its own name.
			p.RegisterRequiresPostBack(this);
			// Work around an Atlas CTP Preview bug
			//                re: Exception "The Control with ID 'cws' requires a scriptManager on the page. 
			//                     The ScriptManager must appear before any controls that need it."
			//                Even though we don't know if Atlast CTP Preview is being used we will always
			//                   generate this stub script
			p.ClientScript.GetPostBackEventReference(this, string.Empty);

			// Down-level output uses no client script, so no script files are registered.
			if (this.IsDownLevel)
				return;

			string javaScriptFileName = this.JavaScriptFileName;
			// A file name of one to three characters is not treated as a script path, and no
			// script is registered. An empty name falls back to the embedded resource
			// ResJavaScript.
			if (javaScriptFileName == null || (javaScriptFileName.Length > 0 && javaScriptFileName.Length < 4))
				return;

			this.hasScript = true;

			string commonJSFilename = this.JavaScriptFileNameCommon;
			// Names shorter than three characters are treated as unset, so the default common
			// script is registered.
			if (commonJSFilename.Length < 3)
				commonJSFilename = "";
			Shared.Util.ClientScript.RegisterCommonScriptResource(this,p,commonJSFilename);

			Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude("", ResJavaScript , javaScriptFileName, JS_FileNameDropDown, 
				this, "IG_DTC",typeof(WebDateChooser));
		}
		#endregion OnPreRender

		private string JavaScriptFolder
		{
			get
			{
				string filename = Path.GetFileName(this.JavaScriptFileName);
				string folder = this.JavaScriptFileName.Replace(filename,"");
				return folder;
			}
		}

		#endregion Private Methods


		#region Renderer stuff

		/// <summary>
		/// The renderer is picked once per instance from IsDownLevel and reused. OnInit clears it
		/// so a reused instance decides again.
		/// </summary>
		private ComboRendererBase GetRenderer()
		{
			if (this.renderer == null)
				this.renderer = !this.IsDownLevel ? (ComboRendererBase)new RenderUpLevelDateChooser(this) : new RenderDownLevelDateChooser(this);

			return this.renderer;
		}

		/// <summary>
		/// ClientSide defers to the calendar's browser detection, and is up-level at design time or
		/// when there is no calendar. UpLevel always renders rich output. Every other target
		/// renders the down-level form.
		/// </summary>
		private bool IsDownLevel
		{
			get
			{
				switch (this.BrowserTarget)
				{
					case BrowserTarget.ClientSide:
						if (this.IsDesign)
							return false;

						if (this.calendar == null)
							return false;

						return !this.calendar.Client.IsUpLevel;
						
					case BrowserTarget.UpLevel:
						return false;

					default:
						return true;
				}
			}
		}


		#endregion Renderer stuff

		#region IProvidesEmbeddableEditor Members

		string IProvidesEmbeddableEditor.EditorID
		{
			get { return this.ID; }
		}

		string IProvidesEmbeddableEditor.EditorClientID
		{
			get { return this.ClientID; }
		}

		bool IProvidesEmbeddableEditor.CanEditType(Type type)
		{
			return type != null && type.Equals(typeof(DateTime));
		}

		bool IProvidesEmbeddableEditor.CanRenderType(Type type)
		{
			return type != null && type.Equals(typeof(DateTime));
		}

        /// <summary>
        /// Strings longer than one character are taken as already formatted and returned unchanged.
        /// Any non-DateTime or DateTime.MinValue renders as NullDateLabel.
        /// </summary>
        string IProvidesEmbeddableEditor.RenderValue(object value)
        {
            if (value is string && (value as string).Length>1)
                return (string)value;

            if (!(value is DateTime) || DateTime.MinValue.Equals(value))
                return NullDateLabel;

            DateTime dt = (DateTime)value;
            return dt.ToString((this.Format == DateFormat.Short) ? "d" : "D", Culture);
        }

		#endregion


		#region IGetClientSideEvents Members

		object IGetClientSideEvents.GetClientSideEvents()
		{
			return this.ClientSideEvents;
		}

		string IGetClientSideEvents.GetClientSideControlName()
		{
			return this.ID;
		}
		#endregion


		#region IPostBackEventHandler Members
		/// <summary>
		/// Only a first argument of "ToggleDropDown" has an effect. Text after ':' and any other
		/// command are ignored.
		/// </summary>
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
			string[] args;
			args = eventArgument.Split(':');
			if (args == null || args.Length < 1)
				return;
			if (args[0] == "ToggleDropDown")
				ShowDropDown = !ShowDropDown;
		}

		#endregion


		#region IPostBackDataHandler stuff

		bool IPostBackDataHandler.LoadPostData(string postDataKey,NameValueCollection values) 
		{
			bool bRet = false;
			// Down-level pages post the visible text box ("_input"). Up-level pages post
			// URL-encoded XML in a hidden field ("_hidden"). A missing or empty field is never
			// treated as a change.
			string strPost = values[UniqueID + (IsDownLevel ? "_input" : "_hidden")];
			if (strPost == null || strPost.Length == 0)
				return false;

			// oldValue is captured before the new value is applied, so RaisePostDataChangedEvent
			// can report it and restore it if the change is cancelled.
			this.oldValue = this.Value;

			if (this.IsDownLevel)
			{
				this.Value = strPost;
				this.postValue = this.Value;
				return !AreEqual(this.oldValue, this.postValue);
			}

			#region RenderUpLevel (XML)

			try 
			{
				strPost = System.Web.HttpUtility.UrlDecode(strPost);
				if (strPost == null)
					return false;
				
				strPost = strPost.Trim();
			} 
			catch (Exception ) 
			{
				return false;
			}


			XmlDocument doc = null;
			try 
			{
				doc = new XmlDocument();
				// With no resolver, loading the posted text does not fetch any external DTD or
				// entity. Malformed text leaves the document empty, and the method then returns
				// false.
				doc.XmlResolver = null;
				doc.LoadXml(strPost);
			} 
			catch (Exception ) 
			{
			}

			if ( doc == null || !doc.HasChildNodes ) 
				return false;

			XmlNode root = doc.FirstChild;
			for( ; root != null; root = root.NextSibling )
				if (root.Name == "DateChooser")
					break;

			// The posted XML is expected to hold a DateChooser element among the top-level nodes.
			// If no such element is found, nothing is applied and the result stays false.
			if (root != null && root.Name == "DateChooser")
			{
				try
				{
					#region Process min/max attributes
					// MinDate and MaxDate are applied before Value so that the posted value is
					// checked against the limits posted with it. Each attribute is removed once
					// handled, so ClientStateXmlParser only sees the attributes that are left.
					if (root.Attributes["MinDate"] != null)
					{
						DateTime newMinDate = PostStringToDate(System.Web.HttpUtility.UrlDecode(root.Attributes["MinDate"].Value));

						if (!this.MinDate.Equals(newMinDate))
							MinDate = newMinDate;

						root.Attributes.Remove(root.Attributes["MinDate"]);
					}

					if (root.Attributes["MaxDate"] != null)
					{
						DateTime newMaxDate = PostStringToDate(System.Web.HttpUtility.UrlDecode(root.Attributes["MaxDate"].Value));

						if (!this.MaxDate.Equals(newMaxDate))
							MaxDate = newMaxDate;

						root.Attributes.Remove(root.Attributes["MaxDate"]);
					}

					#endregion

					#region Process value change
					if (root.Attributes["Value"] != null)
					{
						DateTime postValueNumber = PostStringToDate(System.Web.HttpUtility.UrlDecode(root.Attributes["Value"].Value));

						// A posted MinValue means the client cleared the date. It counts as a
						// change only when the old value was not already null-like.
						if (postValueNumber.Equals(DateTime.MinValue))
						{
							if (!IsNull(this.oldValue))
							{
								bRet = true;
								Value = null;
							}
						}
						else 
							if (!AreEqual(postValueNumber, this.oldValue))
						{
							bRet = true;
							Value = postValueNumber;
						}
						root.Attributes.Remove(root.Attributes["Value"]);
					}
					#endregion


         			// Any exception from the attribute handling or the XML processing is
         			// swallowed. In that case bRet keeps whatever was set before the failure.
         			Util.ClientStateXmlParser.ProcessXmlData(this,root, this);
				}
				catch (Exception )
				{
				}
			}

			this.postValue = this.Value;
			return bRet;

			#endregion RenderUpLevel (XML)
		}

		/// <summary>
		/// Posted dates arrive as integers joined by 'x', year then month then day, and any parts
		/// after the third are ignored. For example "12x3x4" gives year 12, month 3, day 4. Text
		/// shorter than five characters, fewer than three parts, a non-numeric part or an
		/// out-of-range part such as month 13 all yield DateTime.MinValue, which callers read as
		/// "no date".
		/// </summary>
		private DateTime PostStringToDate(string str)
		{
			if (str == null || str.Length < 5)
				return DateTime.MinValue;

			string[] ints = str.Trim().Split('x');
			if (ints.Length > 2)
			{

				try 
				{
					return new DateTime(Convert.ToInt32(ints[0]),
						Convert.ToInt32(ints[1]),
						Convert.ToInt32(ints[2]));
				}
				catch (System.ArgumentOutOfRangeException) 
				{}
				catch (System.FormatException) 
				{}
			}

			return DateTime.MinValue;
		}

		/// <summary>
		/// Raise the post data changed event.
		/// </summary>
		void IPostBackDataHandler.RaisePostDataChangedEvent() 
		{
			// A handler that sets Cancel makes the control go back to the value it had before this
			// postback.
			if (OnValueChanged(this.Value, this.oldValue))
				this.Value = this.oldValue;
		}

		#endregion




		#region ICanDragDrop Members

		bool Infragistics.WebUI.WebSchedule.ICanDropDown.DropDownVisible 
		{
			get
			{
				return this.dropdown.rp._showDesignTimeDropDown;
			}
			set
			{
				this.dropdown.rp._showDesignTimeDropDown = value;
			}
		}

		#endregion

		#region VisibleMonthChanged

		private void OnVisibleMonthChanged(object sender, VisibleMonthChangedEventArgs e)
		{
			if (this.CalendarVisibleMonthChanged != null)
				CalendarVisibleMonthChanged(sender, e);
		}
		#endregion VisibleMonthChanged

		#region OnInvalidDateString/Value

		/// <summary>
		/// Event args for the InvalidDateEntered event.
		/// </summary>
		public class InvalidDateEventArgs : EventArgs
		{
			string text;
			object date;
			InvalidDate reason;

			/// <summary>
			/// Initializes a new instance of the <see cref="InvalidDateEventArgs"/> class.
			/// </summary>
			public InvalidDateEventArgs(InvalidDate reason, string text, object date)
			{
				this.text = text;
				this.date = date;
				this.reason = reason;
			}

			/// <summary>
			/// Gets the invalid text.
			/// </summary>
			public string Text
			{
				get {return text;}
			}

			/// <summary>
			/// Gets the invalid value.
			/// </summary>
			public object Value
			{
				get {return date;}
			}

			/// <summary>
			/// Gets the reason why the date is invalid.
			/// </summary>
			public InvalidDate Reason
			{
				get {return reason;}
			}
			
		}

		/// <summary>
		/// Reasons why a date is invalid.
		/// </summary>
		public enum InvalidDate
		{
			/// <summary>
			/// The date is outside of the MinDate/MaxDate range.
			/// </summary>
			DateOutOfRange,

			/// <summary>
			/// The date is null while null values are not allowed.
			/// </summary>
			NullValue,

			/// <summary>
			/// The text cannot be converted to a date.
			/// </summary>
			ImproperDateFormat
		}

		/// <summary>
		/// Callback for invalid date received (when cast via client code).
		/// </summary>
		/// <param name="sender">Typically an property or function in javascript</param>
		/// <param name="e">Event arguments associated with the invalid date.</param>
		public delegate void InvalidDateEnteredEventHandler(object sender, InvalidDateEventArgs e);

		/// <summary>
		/// Event raised when invalid datestring is sent to date chooser.
		/// </summary>
		[ Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public virtual bool OnInvalidDateString(string val)
		{
			if (InvalidDateEntered != null)
			{
				InvalidDateEventArgs e = new InvalidDateEventArgs(InvalidDate.ImproperDateFormat, val, null);
				InvalidDateEntered(this, e);				
			}
			return true;
		}

		/// <summary>
		/// Event raised when invalid date is sent to date chooser.
		/// </summary>
		[ Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public virtual bool OnInvalidDateValue(object val, InvalidDate reason)
		{
			if (InvalidDateEntered != null)
			{
				InvalidDateEventArgs e = new InvalidDateEventArgs(reason, "", val);
				InvalidDateEntered(this, e);		
			}

			return true;
		}

		#endregion OnInvalidDateString

		#region OnValueChanged

		/// <summary>
		/// Event args for the ValueChanged event.
		/// </summary>
		public class WebDateChooserEventArgs : EventArgs
		{
			string text;
			object date;
			bool cancel;
			object oldValue;

			/// <summary>
			/// Initializes a new instance with the new and the old value.
			/// </summary>
			public WebDateChooserEventArgs(string text, object newValue, object oldValue) : this(text, newValue)
			{
				this.oldValue = oldValue;
			}

			/// <summary>
			/// Initializes a new instance with the new value.
			/// </summary>
			public WebDateChooserEventArgs(string text, object date)
			{
				this.text = text;
				this.date = date;
			}

			/// <summary>
			/// Gets the text.
			/// </summary>
			public string Text
			{
				get {return text;}
			}

			/// <summary>
			/// Gets the new value.
			/// </summary>
			public object Value
			{
				get {return date;}
			}

			/// <summary>
			/// Gets the old value.
			/// </summary>
			public object OldValue
			{
				get { return oldValue; }
			}

			/// <summary>
			/// Gets/sets whether the change is cancelled.
			/// </summary>
			public bool Cancel
			{
				set {cancel = value;}
				get {return cancel;}
			}
		}

		/// <summary>
		/// Handler for the ValueChanged event.
		/// </summary>
		/// <param name="sender">The control that raised the event.</param>
		/// <param name="e">Event arguments associated with the value change.</param>
		public delegate void ValueChangedEventHandler(object sender, WebDateChooserEventArgs e);

		/// <summary>
		/// Raises the ValueChanged event and returns whether the change was cancelled.
		/// </summary>
		/// <param name="newVal">The new value.</param>
		/// <param name="oldValue">The old value.</param>
		[ Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public virtual bool OnValueChanged(object newVal, object oldValue)
		{
			if (ValueChanged != null)
			{
				WebDateChooserEventArgs e = new WebDateChooserEventArgs("", newVal, oldValue);
				ValueChanged(this, e);
				return e.Cancel;
			}
			return false;
		}

		#endregion OnValueChanged

		#region Keyboard navigation

		/// <summary>
		/// The enable/disable keyboard navigation of control.
		/// </summary>
		[DefaultValue(false),
		LocalizedDescription("LD_Calendar_EnableKeyboardNavigation"),
		LocalizedCategory("LC_Behavior")
		]
		public bool EnableKeyboardNavigation
		{
			get
			{
				return (this.ViewState["F"] is bool) ? (bool)this.ViewState["F"] : false;
			}
			set
			{
				this.ViewState["F"] = value;
			}
		}

		#endregion keyboard navigation

		#region Events Methods

		#region TrackViewState


		/// <summary>
		/// Starts tracking the view state of the control and its sub-objects.
		/// </summary>
		protected override void TrackViewState()
		{
			// CalendarLayout is always tracked. The other sub-objects are tracked only if they
			// already exist. Their getters start tracking when they are created later.
			base.TrackViewState();
			((IStateManager) this.CalendarLayout).TrackViewState();
			
			if (this.dropdown != null && ((this.dropdown.rp) != null))
			{
				((IStateManager) this.DropDown.rp).TrackViewState();
			}
			if (this.clientSideEvents != null)
			{
				((IStateManager) this.ClientSideEvents).TrackViewState();
			}
			if (this.autoPostBack != null )
			{
				((IStateManager) this.AutoPostBack).TrackViewState();
			}
		}

		#endregion TrackViewState



		/// <summary>
		/// Saves the view state of the control and its sub-objects.
		/// </summary>
		protected override object SaveViewState()
		{
			// The array layout must match LoadViewState: 0 base, 1 dropdown data, 2 calendar
			// layout, 3 client events, 4 auto postback. Reading ClientSideEvents and AutoPostBack
			// here creates them if they were not yet created.
			object baseState = base.SaveViewState();

			object dataState =  null;
			object layoutState = null;
			object clientState = null;
			object autoPostBackState =  null;
			
			if (this.ClientSideEvents != null)
			{
				clientState = ((IStateManager) this.ClientSideEvents).SaveViewState();
			}
			if (this.DropDown.rp != null)
			{
				dataState = ((IStateManager) this.DropDown.rp).SaveViewState();
			}
			if (this.CalendarLayout != null)
			{
				layoutState = ((IStateManager) this.CalendarLayout).SaveViewState();
			}
			if (this.AutoPostBack != null)
			{
				autoPostBackState = ((IStateManager) this.AutoPostBack).SaveViewState();
			}


			if ( !( baseState == null && 
				layoutState == null && 
				clientState == null &&
				dataState == null 
				)	)
			{
				return new object[] {
										baseState,
										dataState,
										layoutState,
										clientState,
										autoPostBackState
									};

			}

			return null;
		}

		/// <summary>
		/// Loads the view state of the control and its sub-objects.
		/// </summary>
		/// <param name="savedState">The saved state.</param>
		protected override void LoadViewState(object savedState)
		{
			object baseState = null;
			object[] values = null;
			if (savedState is object[])
			{
				values = (object[]) savedState;
				if (values.Length > 0)
				{
					baseState = values[0];
				}
			}

			base.LoadViewState(baseState);

			// Arrays shorter than five entries restore only the base state, and the sub-objects
			// keep their defaults.
			if (values != null && values.Length >= 5)
            {
				((IStateManager) this.DropDown.rp).LoadViewState(values[1]);
				((IStateManager) this.CalendarLayout).LoadViewState(values[2]);
				((IStateManager) this.ClientSideEvents).LoadViewState(values[3]);
				((IStateManager) this.AutoPostBack).LoadViewState(values[4]);
            }
		}
		#region OnInit

		///<summary> 
		///Setup to call other events as needed.
		///</summary>
		///<param name="evt">EventArgs for OnInit</param>
		protected override void OnInit(EventArgs evt)
		{
			base.OnInit(evt);
			// A non-null renderer means this instance already went through a request. Every
			// per-request cache is cleared here before app styling starts again.
			if (renderer != null)
			{
				renderer = null;

				// We reset these because a postback will cause the value to
				// be modified and the control will not be updated for it's new value
				// in this postback iteration (instead in next postback iteration it
				// would change to newly set value.
				postValue = null;
				oldValue = null;

				isAppStyling = 0;
				globalCssRendered = false;
				cssStrings = null;
				setFocus = false;

				agent = new WebAgent(this, Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.DateChooser);
				parsedStyles = null;
			}

			// This runs after the reset above, so it always uses the freshly created agent when
			// one was replaced.
			agent.HandleAppStylingOnInit(this);

			InitID(false);

			if (this.Page != null)
			{
				// Control state is requested so the date can persist when view state is turned off
				// (see SaveControlState).
				this.Page.RegisterRequiresControlState(this);
			}
		}
		#endregion OnInit

		#region LoadControlState

		/// <summary>
		/// Restores the date of the control from the control state.
		/// </summary>
		protected override void LoadControlState(object savedState)
		{
			if (savedState != null)
			{
				this.DropDown.rp.date = savedState;
			}
		}

		#endregion LoadControlState

		#region SaveControlState

		/// <summary>
		/// Saves the date of the control into the control state when view state is disabled.
		/// </summary>
		protected override object SaveControlState()
		{
			// With view state on, the date already travels in view state. Control state carries it
			// only when view state is disabled.
			if (this.EnableViewState)
			{
				return null;
			}
			else
			{
				return  this.DropDown.rp.date;
			}
		}

		#endregion SaveControlState

		#endregion Events Methods		
	
		/// <summary>
		/// The result is cached in designModeFlag (1 design, -1 run time, 0 unknown). Once
		/// InitID(true) has set -1, the control never reports design mode again.
		/// </summary>
		internal bool IsDesign
		{
			get 
			{
				if (this.designModeFlag != 0)
					return this.designModeFlag > 0;

				if (this.Site != null && this.Site.DesignMode || 
					this.Page != null && this.Page.Site != null && this.Page.Site.DesignMode)
					return (this.designModeFlag = 1) > 0;
			
				if(this.DesignMode)	// Control is not sited
					return (this.designModeFlag = 1) > 0;
					
				return false;
			}
		}

		#region IWebPartField Members

		/// <summary>
		/// The connection point to make the date connect to another control
		/// </summary>
		[
		ConnectionProvider("Value")
		]
		private IWebPartField GetValueProvider()
		{
			return (IWebPartField)this;
		}

		void IWebPartField.GetFieldValue(FieldCallback callBack)
		{
			callBack(this.Value);
		}

		PropertyDescriptor IWebPartField.Schema{
			get{

				return TypeDescriptor.GetProperties(this).Find("Value",false);
			}
		}
		#endregion

		/// <summary>
		/// The embedded calendar's culture wins, so typed text is parsed and formatted the same way
		/// the calendar shows dates.
		/// </summary>
		internal System.Globalization.CultureInfo Culture
		{
			get {
				if (this.calendar != null)
					return this.calendar.Culture;

				if (System.Threading.Thread.CurrentThread != null)
					return System.Threading.Thread.CurrentThread.CurrentCulture;

				return System.Globalization.CultureInfo.CurrentCulture;
			}
		}
	
		#region ID synchronization

		/// <summary>
		/// Keeps the dropdown's client-side name and unique ID equal to this control's IDs, so
		/// posted fields and scripts match. Render and OnPreRender call it again because ClientID
		/// can change once the control is placed in the page.
		/// </summary>
		private void InitID(bool runTime) {
			if ( runTime ) {
				this.designModeFlag = -1;
			}

			this.DropDown.rp.combo = this.DropDown;
			this.DropDown.rp.Name = this.ClientID;
			this.DropDown.rp.UniqueID = this.UniqueID;
		}
		#endregion ID synchronization
		#region App Styling

		#region Persisted Properties
		/// <summary>
		/// Gets/sets whether app styling is enabled for the control.
		/// </summary>
		[LocalizedCategory("LC_AppStyling"),
		LocalizedDescription("LD_Calendar_EnableAppStyling"),
		DefaultValue(DefaultableBoolean.NotSet)]
		public DefaultableBoolean EnableAppStyling
		{
			get {
				return (this.ViewState["E"] is DefaultableBoolean) ? (DefaultableBoolean)this.ViewState["E"] : DefaultableBoolean.NotSet;
			}
			set {
				this.ViewState["E"] = value;

				// make the specified style properties realizable as css styles
				this.cssStrings = null;
				this.isAppStyling = 0;
			}
		}

		/// <summary>
		/// Gets/sets the name of the style set used by app styling.
		/// </summary>
		[LocalizedCategory("LC_AppStyling"),
		LocalizedDescription("LD_Calendar_StyleSetName"),
		DefaultValue(""),
		Editor("Infragistics.WebUI.Design.StyleSetNameEditor, "+Shared.AssemblyRef.Editors, typeof(System.Drawing.Design.UITypeEditor))]
		public string StyleSetName
		{
			get {
				return (this.ViewState["G"] is string) ? (string)this.ViewState["G"] : string.Empty;
			}
			set {
				if (this.StyleSetName == value)
					return;

				this.parsedStyles = null;
				this.ViewState["G"] = value;
			}
		}

		/// <summary>
		/// Gets/sets the path of the style sets used by app styling.
		/// </summary>
		[LocalizedCategory("LC_AppStyling")]
		[LocalizedDescription("LD_WebDateChooser_StyleSetPath")]
		[DefaultValue("")]
		public string StyleSetPath
		{
			get {
				return (this.ViewState["K"] is string) ? (string)this.ViewState["K"] : string.Empty;
			}
			set {
				// A path ending in ".css" is rejected because only a folder is expected here.
				// Setting a different path or style set name drops the parsed styles so they are
				// parsed again.
				if (value != null && value.EndsWith(".css"))
					throw new ArgumentException("Value that includes name of file for StyleSetPath is not supported " +
						"because css file for WebCalendar will be undefined.");

				if (this.StyleSetPath == value)
					return;

				this.parsedStyles = null;
				this.ViewState["K"] = value;
			}
		}
		#endregion Persisted Properties

		#region IProvideAppStyling

		string IProvideAppStyling.StyleSheetFileName
		{
			get { return DefaultStyleSheetFileName; }
			set { }
		}

		ParsedStyleCollection IProvideAppStyling.ParsedStyles
		{
			get { return this.parsedStyles; }
			set { this.parsedStyles = value; }
		}

		string IProvideAppStyling.StylePrefix
		{
			get { return StylePrefixStr; }
			set { }
		}

		void IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
		{
			agent.HandleDesignRefresh ( enableAppStyling, styleSetName, styleSetPath);
		}

		string IProvideAppStyling.ResolveImageUrl(string url)
		{ 
			return agent.ResolveImageUrl(url); 
		}
		
		string IProvideAppStyling.StyleSetPathResolved { get { return agent.StyleSetPathResolved; } }

		/// <summary>
		/// Runs only for up-level output with app styling on. Five class strings are filled, in the
		/// order given by the Css_ indices 0 to 4.
		/// </summary>
		void IProvideAppStyling.InitializeStyles()
		{
			RenderUpLevelDateChooser rd = this.GetRenderer() as RenderUpLevelDateChooser;
			if(rd == null)
				return;

			if (this.agent == null || !this.IsAppStyling)
				return;

			// init style collection
			if (cssStrings == null)
				this.cssStrings = new string[5];

			agent.HandleAppStylingInitializeStyles();
		
			rd.InitStyles();

			// c_TBL - control style
			this.agent.InitializeStyleRole(rd.controlStyle, Css_Control);

			// c_TBL - control edit style
			Style tblEditStyle = new Style(false);
			// The edit role starts from EditStyle, and the font, colours and CssClass of the
			// control fill in only what EditStyle leaves unset.
			tblEditStyle.Merge(this.EditStyle, false);
			tblEditStyle.Font.MergeWith(this.Font);

			if (tblEditStyle.BackColor.IsEmpty)
				tblEditStyle.BackColor = this.BackColor;
			if (tblEditStyle.ForeColor.IsEmpty)
				tblEditStyle.ForeColor = this.ForeColor;
			if (tblEditStyle.CssClass.Length == 0)
				tblEditStyle.CssClass = this.CssClass;

			this.agent.InitializeStyleRole(tblEditStyle, Css_Edit);

			this.agent.InitializeStyleRole(this.DropDownStyle, Css_DropDown);
           
			this.agent.InitializeStyleRole(this.DropButton.Style, Css_ButtonNormal);

			this.agent.InitializeStyleRole(this.DropButton.HoverStyle, Css_ButtonHover);

			// fill cssStrings array with strings for classes
			this.cssStrings[Css_Control] = agent.GetStyleClassString(rd.controlStyle);
			this.cssStrings[Css_Edit] = agent.GetStyleClassString(tblEditStyle);
			this.cssStrings[Css_DropDown] = agent.GetStyleClassString(this.DropDownStyle);
			this.cssStrings[Css_ButtonNormal] = agent.GetStyleClassString(this.DropButton.Style);
			this.cssStrings[Css_ButtonHover] = agent.GetStyleClassString(this.DropButton.HoverStyle);
		}

		/// <summary>
		/// Indicates is AppStyling in action.
		/// </summary>
		internal bool IsAppStyling
		{
			// The tri-state is computed once. The EnableAppStyling setter and OnInit reset it to
			// 0. Down-level rendering never uses app styling.
			get
			{
				if (isAppStyling == 0)
				{
					if (this.EnableAppStyling != DefaultableBoolean.False &&
						this.agent.EnableAppStylingResolved &&
						!this.IsDownLevel)
						isAppStyling = 1;
					else
						isAppStyling = -1;
				}
				return isAppStyling > 0;
			}
		}

		/// <summary>
		/// Emitted at most once per request, and only when neither app styling nor generated class
		/// strings are in use. The flag is set before the renderer check, so a down-level renderer
		/// also suppresses later attempts.
		/// </summary>
		void IGlobalCssRegistration.GlobalCssAppend(StringBuilder cssItems)
		{
			if (this.globalCssRendered || this.cssStrings != null || this.IsAppStyling)
				return;

			this.globalCssRendered = true;

			RenderUpLevelDateChooser rd = this.GetRenderer() as RenderUpLevelDateChooser;
			if(rd == null)
				return;

			rd.InitStyles();

			if(!rd.hoverStyle)
				return;

			InitID(true);
			// c_TBL - control style
			rd.AppendStyles(cssItems);

		}

		#endregion IProvideAppStyling
		#endregion App Styling

		/// <summary>
		/// Gets the license of the component.
		/// </summary>
		UltraLicense IUltraLicensedComponent.License 
		{ 
			get { return this.license;  }
		}
	}

}
