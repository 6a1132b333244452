using System;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
	/// Represents a collection of client-side events specific to the <see cref="WebDatePicker"/> control.
	/// </summary>
    public class DatePickerClientEvents : TextEditorClientEvents
    {
        #region Constants

        // IMPORTANT: Do not rename any of these properties in the properties window of the designer
        // since the json serializer relies on the name. Additionally, ensure that the values of the event string
        // are identical to the ids, since the client-side json serializer uses them 


        private const int CalendarOpeningID = 18;
        private const int CalendarOpenedID = 19;
        private const int CalendarClosedID = 20;
        private const int CalendarAnimationStoppedID = 21;
        /// <summary>
        /// This must equal the length of _namesLocal below.
        /// </summary>
        private const int NumberOfPropertiesLocal = 4; // just the ones declared in this class
        /// <summary>
        /// Hides the base total: 18 + 4 = 22. A subclass adding more events would start at 22.
        /// </summary>
        protected new const int NumberOfProperties = 22; 

	    #endregion //Constants
	
	    #region Constructor
	
	    /// <summary>
	    /// Constructor of a DatePickerClientEvents
	    /// </summary>
        protected internal DatePickerClientEvents(WebDatePicker owner, bool trackViewState)
			: base (owner, trackViewState){
			
			// Runs after the base constructor, so these four names are assigned ids 18 to 21 in
			// the order they appear in the array.
			this.AddNames(_namesLocal);
		}
		
	    #endregion //Constructor

        #region Public Properties

        /// <summary>
        /// Name of a JavaScript function to be called when the calendar is opening. This
        /// is owned by the <see cref="WebDatePicker"/> and it is specific to it. 
        /// </summary>
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarOpening")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        public string CalendarOpening
        {
            get { return this.GetProperty(CalendarOpeningID); }
            set { this.SetProperty(CalendarOpeningID, value); }
        }

        /// <summary>
        /// Name of a JavaScript function that is called when the <see cref="WebDatePicker"/> calendar has been opened. This
        /// is owned by the <see cref="WebDatePicker"/> and it is specific to it. 
        /// </summary>
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarOpened")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string CalendarOpened
        {
            get { return this.GetProperty(CalendarOpenedID); }
            set { this.SetProperty(CalendarOpenedID, value); }
        }

        /// <summary>
        /// Name of a JavaScript function that is called when the <see cref="WebDatePicker"/> calendar has been closed. This
        /// is owned by the <see cref="WebDatePicker"/> and it is specific to it. 
        /// </summary>
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarClosed")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs")]
        public string CalendarClosed
        {
            get { return this.GetProperty(CalendarClosedID); }
            set { this.SetProperty(CalendarClosedID, value); }
        }

        /// <summary>
        /// Name of a JavaScript function that is called when the <see cref="WebDatePicker"/> calendar animation has been stopped. This
        /// is owned by the <see cref="WebDatePicker"/> and it is specific to it. 
        /// </summary>
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarAnimationStopped")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.DatePickerAnimationStoppedEventArgs")]
        public string CalendarAnimationStopped
        {
            get { return this.GetProperty(CalendarAnimationStoppedID); }
            set { this.SetProperty(CalendarAnimationStoppedID, value); }
        }

        #endregion Public Properties

        #region Private Vars

        /// <summary>
        /// The order maps to ids 18 to 21 and must match the constants above.
        /// </summary>
        private static string[] _namesLocal = { 
			"CalendarOpening",	
			"CalendarOpened",	
			"CalendarClosed",	
			"CalendarAnimationStopped"	
		};

		#endregion //Private Vars
	}
}
