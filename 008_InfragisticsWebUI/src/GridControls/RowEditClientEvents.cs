using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents client events of the WebDataGrid
    /// </summary>
    public class RowEditClientEvents : BehaviorClientEventsBase
    {
        /// <summary>
        /// The names are added in this order, so each name lines up with the property ID that
        /// follows it, from EnteringEditMode through ExitedEditMode.
        /// </summary>
        private static string[] _namesLocal = { "EnteringEditMode", "EnteredEditMode", "ExitingEditMode", "ExitedEditMode" };
        /// <summary>
        /// IDs 3 to 6 follow the slots the base class already uses, so they must not overlap the
        /// base IDs.
        /// </summary>
        private const int EnteringEditModeID = 3;
		private const int EnteredEditModeID = 4;
		private const int ExitingEditModeID = 5;
		private const int ExitedEditModeID = 6;
		/// <summary>
		/// This is the count of local names and IDs. It must match the length of _namesLocal.
		/// </summary>
		private const int NumberOfPropertiesLocal = 4;
		/// <summary>
		/// This is the total slot count, base plus local (3 + 4 = 7). A subclass that adds its own
		/// events would start its IDs at this value.
		/// </summary>
		protected const int NumberOfProperties = 7;
            
		
		/// <summary>
        /// Initializes a new instance of the <see cref="RowEditClientEvents"/> class.
        /// </summary>
        /// <param name="owner">WebDataGrid</param>
        /// <param name="trackViewState">If true, the properties of this RowEditClientEvents instance are persisted.</param>
        public RowEditClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // This registers the local event names after the base names, so that ID 3 maps to the
            // first name here.
            this.AddNames(_namesLocal);
        }

        /// <summary>
        /// A client-side event that is raised before entering the row edit mode
        /// </summary>
        [LocalizedDescription("LD_WDG_RE_CE_EnteringEditMode")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EnteringRowEditEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string EnteringEditMode
        {
            get
            {
                // The value is the client-side handler name or script for the event. It is stored
                // by numeric ID, not by name.
                return this.GetProperty(EnteringEditModeID);
            }
            set
            {
                // The value is stored in the slot for this ID, so changing the constant would move
                // the value to another event's slot.
                this.SetProperty(EnteringEditModeID, value);
            }
        }

        /// <summary>
        /// A client-side event that is raised after entering the row edit mode
        /// </summary>
        [LocalizedDescription("LD_WDG_RE_CE_EnteredEditMode")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EnteredRowEditEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string EnteredEditMode
        {
            get
            {
                return this.GetProperty(EnteredEditModeID);
            }
            set
            {
                this.SetProperty(EnteredEditModeID, value);
            }
        }

        /// <summary>
        /// A client-side event that is raised before exiting the row edit mode
        /// </summary>
        [LocalizedDescription("LD_WDG_RE_CE_ExitingEditMode")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ExitingRowEditEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string ExitingEditMode
        {
            get
            {
                return this.GetProperty(ExitingEditModeID);
            }
            set
            {
                this.SetProperty(ExitingEditModeID, value);
            }
        }

        /// <summary>
        /// A client-side event that is raised after exiting the row edit mode
        /// </summary>
        [LocalizedDescription("LD_WDG_RE_CE_ExitedEditMode")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ExitedRowEditEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string ExitedEditMode
        {
            get
            {
                return this.GetProperty(ExitedEditModeID);
            }
            set
            {
                this.SetProperty(ExitedEditModeID, value);
            }
        }
    }
}
