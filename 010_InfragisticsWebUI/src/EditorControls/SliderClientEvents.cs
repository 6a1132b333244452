#region Using directives..

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
#endregion Using directives..

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// An object that contains JavaScript functions auto executed during specific events (mouse down, key press, etc).
    /// </summary>
    public class SliderClientEvents : ClientEventsBase
    {
        #region Constants

        /// <summary>
        /// The design-time assembly name is appended to each editor type name below, so that
        /// design-time assembly is loaded only when the editor is used.
        /// </summary>
        private const string DESIGN_ASSEMBLY = "Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        /// <summary>
        /// Local IDs start at 3, so IDs below 3 are left to the inherited properties. Each ID is
        /// the position of its event within the full list of names.
        /// </summary>
        private const int BUTTONMOUSEDOWN_ID = 3;
        private const int BUTTONMOUSEOUT_ID = 4;
        private const int BUTTONMOUSEOVER_ID = 5;
        private const int THUMBMOUSEDOWN_ID = 6;
        private const int THUMBMOUSEOUT_ID = 7;
        private const int THUMBMOUSEOVER_ID = 8;
        private const int VALUECHANGING_ID = 9;
        private const int VALUECHANGED_ID = 10;
        private const int TRACKMOUSEDOWN_ID = 11;
        private const int TRACKDOUBLECLICK_ID = 12;
        private const int MARGINMOUSEDOWN_ID = 13;
        private const int MARGINDOUBLECLICK_ID = 14;
        private const int TICKMARKMOUSEDOWN_ID = 15;
        private const int TICKMARKDOUBLECLICK_ID = 16;
        private const int TICKMARKLABELMOUSEDOWN_ID = 17;
        private const int TICKMARKLABELDOUBLECLICK_ID = 18;
        private const int FOCUS_ID = 19;
        private const int BLUR_ID = 20;
        private const int KEYDOWN_ID = 21;
        private const int FORMATVALUELABEL_ID = 22;
        private const int LOADED_ID = 23;

        /// <summary>
        /// There are 21 local IDs, numbered 3 through 23.
        /// </summary>
        private const int NUMBER_OF_PROPERTIES_LOCAL = 21;

        /// <summary>
        /// Total number of client event properties, including the inherited ones.
        /// </summary>
        protected const int NUMBER_OF_PROPERTIES = 24;

        #endregion Constants

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the SliderClientEvents class.
        /// </summary>
        /// <param name="trackViewState">A flag determining whether the object keeps track of the view state settings of its members.</param>
        protected internal SliderClientEvents(WebSlider owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // The local names are registered after the base constructor runs, so they follow the
            // inherited names. The order of _namesLocal must therefore match the ID numbering.
            this.AddNames(_namesLocal);
        }
        #endregion Constructor       

        #region Instance Properties..

        #region Properties Local

        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the function or functions to call when the slider button is pressed
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ButtonMouseDown
        {
            get
            {
                // Each accessor reads and writes by numeric ID. A wrong ID silently points this
                // property at another event's handler.
                return this.GetProperty(BUTTONMOUSEDOWN_ID);
            }
            set
            {
                this.SetProperty(BUTTONMOUSEDOWN_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when the cursors leaves the slider button rectangle.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOut")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ButtonMouseOut
        {
            get
            {
                return this.GetProperty(BUTTONMOUSEOUT_ID);
            }
            set
            {
                this.SetProperty(BUTTONMOUSEOUT_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when the cursors hovers over the slider button.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOver")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ButtonMouseOver
        {
            get
            {
                return this.GetProperty(BUTTONMOUSEOVER_ID);
            }
            set
            {
                this.SetProperty(BUTTONMOUSEOVER_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when the slider thumb is pressed.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ThumbMouseDown
        {
            get
            {
                return this.GetProperty(THUMBMOUSEDOWN_ID);
            }
            set
            {
                this.SetProperty(THUMBMOUSEDOWN_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when the cursors leaves the slider thumb rectangle.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOut")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ThumbMouseOut
        {
            get
            {
                return this.GetProperty(THUMBMOUSEOUT_ID);
            }
            set
            {
                this.SetProperty(THUMBMOUSEOUT_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when the cursors hovers over the slider thumb.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOver")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ThumbMouseOver
        {
            get
            {
                return this.GetProperty(THUMBMOUSEOVER_ID);
            }
            set
            {
                this.SetProperty(THUMBMOUSEOVER_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when a client change of the slider value is in progress
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ValueChanging")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangingEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ValueChanging
        {
            get
            {
                return this.GetProperty(VALUECHANGING_ID);
            }
            set
            {
                this.SetProperty(VALUECHANGING_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when an end of change client value of the slider is being sent to the server,
        /// This event will also be called when a slider value is setup in server code during late initialization.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ValueChanged")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangedEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ValueChanged
        {
            get
            {
                // This is the only event whose ID is checked in PostBackAction, so only this event
                // can trigger an automatic postback.
                return this.GetProperty(VALUECHANGED_ID);
            }
            set
            {
                this.SetProperty(VALUECHANGED_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when graduated bar is clicked on.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TrackMouseDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string TrackMouseDown
        {
            get
            {
                return this.GetProperty(TRACKMOUSEDOWN_ID);
            }
            set
            {
                this.SetProperty(TRACKMOUSEDOWN_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when graduated bar is double-clicked.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TrackDoubleClick")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string TrackDoubleClick
        {
            get
            {
                return this.GetProperty(TRACKDOUBLECLICK_ID);
            }
            set
            {
                this.SetProperty(TRACKDOUBLECLICK_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when a margin section is clicked on.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_MarginMouseDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string MarginMouseDown
        {
            get
            {
                return this.GetProperty(MARGINMOUSEDOWN_ID);
            }
            set
            {
                this.SetProperty(MARGINMOUSEDOWN_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when the margin section is double-clicked.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_MarginDoubleClick")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string MarginDoubleClick
        {
            get
            {
                return this.GetProperty(MARGINDOUBLECLICK_ID);
            }
            set
            {
                this.SetProperty(MARGINDOUBLECLICK_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when a tickmark is clicked on.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkMouseDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string TickmarkMouseDown
        {
            get
            {
                return this.GetProperty(TICKMARKMOUSEDOWN_ID);
            }
            set
            {
                this.SetProperty(TICKMARKMOUSEDOWN_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when a tickmark is double clicked.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkDoubleClick")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string TickmarkDoubleClick
        {
            get
            {
                return this.GetProperty(TICKMARKDOUBLECLICK_ID);
            }
            set
            {
                this.SetProperty(TICKMARKDOUBLECLICK_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when a tickmark label is clicked on.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelMouseDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string TickmarkLabelMouseDown
        {
            get
            {
                return this.GetProperty(TICKMARKLABELMOUSEDOWN_ID);
            }
            set
            {
                this.SetProperty(TICKMARKLABELMOUSEDOWN_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when a tickmark label is double clicked.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelDoubleClick")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string TickmarkLabelDoubleClick
        {
            get
            {
                return this.GetProperty(TICKMARKLABELDOUBLECLICK_ID);
            }
            set
            {
                this.SetProperty(TICKMARKLABELDOUBLECLICK_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when a key is pressed (down) over a slider.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_KeyDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string KeyDown
        {
            get
            {
                return this.GetProperty(KEYDOWN_ID);
            }
            set
            {
                this.SetProperty(KEYDOWN_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when the slider container receives focus.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_Focus")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string Focus
        {
            get
            {
                return this.GetProperty(FOCUS_ID);
            }
            set
            {
                this.SetProperty(FOCUS_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when the slider container looses focus.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_Blur")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string Blur
        {
            get
            {
                return this.GetProperty(BLUR_ID);
            }
            set
            {
                this.SetProperty(BLUR_ID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the function or functions to call when a slider value output is formatted on client.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_FormatValueLabel")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderFormatValueLabelEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string FormatValueLabel
        {
            get
            {
                return this.GetProperty(FORMATVALUELABEL_ID);
            }
            set
            {
                this.SetProperty(FORMATVALUELABEL_ID, value);
            }
        }

		/// <summary>
		/// Gets or sets the name of the function or functions to call when the slider initializes on client.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_Loaded")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DESIGN_ASSEMBLY, typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.ClientSideEventArgumentsAttribute("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		public string Loaded
		{
			get
			{
				return this.GetProperty(LOADED_ID);
			}
			set
			{
				this.SetProperty(LOADED_ID, value);
			}
		}

        #endregion Public Properties

        #endregion Properties Local

        #endregion Instance Properties..

        #region Methods

        #region Protected Methods

        /// <summary>
        /// Only ValueChanged consults the owner's AutoPostBackFlags. Every other client event never
        /// posts back automatically.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // The owner is cast to WebSlider, which the constructor's parameter type ensures.
            if (indexOfClientEventName == VALUECHANGED_ID)
                return ((WebSlider)this.Owner).AutoPostBackFlags.ValueChanged;

            //default
            return AutoPostBackFlag.Off;
        }

        #endregion Protected Methods

        #endregion Methods

        #region Static

        /// <summary>
        /// Entry i names the event whose ID is i + 3. For example, "ValueChanged" at index 7
        /// matches VALUECHANGED_ID 10. Keep this array and the ID constants in the same order.
        /// </summary>
        private static string[] _namesLocal = new string[] { "ButtonMouseDown", "ButtonMouseOut", "ButtonMouseOver", 
			"ThumbMouseDown", "ThumbMouseOut", "ThumbMouseOver", "ValueChanging", "ValueChanged", "TrackMouseDown", 
			"TrackDoubleClick", "MarginMouseDown", "MarginDoubleClick", "TickmarkMouseDown", "TickmarkDoubleClick", 
			"TickmarkLabelMouseDown", "TickmarkLabelDoubleClick", "Focus", "Blur", "KeyDown", "FormatValueLabel", "Loaded" };

        #endregion Static
    }
}
