using System;

using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents a client event object to provide for RowEditing action.
    /// </summary>
    public class RowEditClientEvents : BehaviorClientEventsBase
    {
        /// <summary>
        /// These IDs are the slots that GetProperty and SetProperty use. They must match the
        /// positions of _namesLocal once it is appended by AddNames: 3 for EnteringEditMode through
        /// 6 for ExitedEditMode.
        /// </summary>
        private const int EnteringEditModeID = 3;
        private const int EnteredEditModeID = 4;
        private const int ExitingEditModeID = 5;
        private const int ExitedEditModeID = 6;
        
        /// <summary>
        /// The order must match the ID constants above.
        /// </summary>
        private static string[] _namesLocal = 
            new string[] {
                "EnteringEditMode", "EnteredEditMode", "ExitingEditMode", "ExitedEditMode"
            };

        /// <summary>
        /// Number of properties in this class.
        /// </summary>
        private const int NumberOfPropertiesLocal = 4;

        /// <summary>
        /// Number of properties in all parent classes.
        /// </summary>
        protected const int NumberOfProperties = Infragistics.Web.UI.GridControls.BehaviorClientEventsBase.NumberOfProperties + NumberOfPropertiesLocal;


        /// <summary>
        /// Initializes a new instance of the <see cref="RowEditClientEvents"/> class.
        /// </summary>
        public RowEditClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // The names are appended after those registered by the base constructor, which is why
            // the local IDs do not start at zero.
            this.AddNames(_namesLocal);
        }

        #region EnteringEditMode

        /// <summary>
        /// Performs actions when the Grid enters row edit Mode.
        ///	This is cancelable; when canceled the grid will not enter edit Mode
        ///</summary> 
        /// <value type="string">
        /// <p class="body">
        /// 'Performs actions when the Grid enters row edit Mode.
        /// This is cancelable; when canceled the grid will not enter edit Mode'
        /// </p>
        /// </value>
        /// <remarks>
        /// <p class="body">
        /// <b>EnteringEditMode</b> event receives an argument of type 
        /// <see cref="EnteringRowEditEventArgs">EnteringRowEditEventArgs</see> containing data
        /// related to this event. The following sender and event arguments are available:
        /// </p>
        /// <p class="body">
        /// <b>Sender</b> - The sender argument is of type <see cref="Infragistics.Web.UI.GridControls.WebDataGrid">Infragistics.Web.UI.GridControls.WebDataGrid</see>
        /// </p>
        /// <p class="body">
        /// <b>EventArgs</b> - The event args argument is of type <see cref="Infragistics.Web.UI.GridControls.EnteringRowEditEventArgs">EnteringRowEditEventArgs</see>
        /// </p>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RE_CE_EnteringEditMode")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2" + ", Version=" + WidgetAssemblyConstants.CurrentAssemblyVersion + ", Culture=neutral, PublicKeyToken=" + WidgetAssemblyConstants.CurrentPublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EnteringRowEditEventArgs")]
        public string EnteringEditMode
        {
            get
            {
                // The value is the client-side handler for this event, stored in the slot for this
                // ID.
                return this.GetProperty(EnteringEditModeID);
            }
            set
            {
                this.SetProperty(EnteringEditModeID, value);
            }
        }
        #endregion // EnteringEditMode

        #region EnteredEditMode

        /// <summary>
        /// Performs actions when the Grid enters edit Mode.
        ///	</summary>
        /// <value type="string">
        /// <p class="body">
        /// 'Performs actions when the Grid enters edit Mode.'
        /// </p>
        /// </value>
        /// <remarks>
        /// <p class="body">
        /// <b>EnteredEditMode</b> event receives an argument of type 
        /// <see cref="EnteredRowEditEventArgs">EnteredRowEditEventArgs</see> containing data
        /// related to this event. The following sender and event arguments are available:
        /// </p>
        /// <p class="body">
        /// <b>Sender</b> - The sender argument is of type <see cref="Infragistics.Web.UI.GridControls.WebDataGrid">Infragistics.Web.UI.GridControls.WebDataGrid</see>
        /// </p>
        /// <p class="body">
        /// <b>EventArgs</b> - The event args argument is of type <see cref="Infragistics.Web.UI.GridControls.EnteredRowEditEventArgs">EnteredRowEditEventArgs</see>
        /// </p>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RE_CE_EnteredEditMode")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2" + ", Version=" + WidgetAssemblyConstants.CurrentAssemblyVersion + ", Culture=neutral, PublicKeyToken=" + WidgetAssemblyConstants.CurrentPublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EnteredRowEditEventArgs")]
        public string EnteredEditMode
        {
            get
            {
                // The value is the handler run after the row has entered edit mode.
                return this.GetProperty(EnteredEditModeID);
            }
            set
            {
                this.SetProperty(EnteredEditModeID, value);
            }
        }
        #endregion // EnteredEditMode

		#region ExitingEditMode

		/// <summary>
		/// Performs actions when the Grid exits rowEdit Mode.
		///	This is cancelable; when canceled the grid will not exit edit Mode
		///	</summary>
		/// <value type="string">
		/// <p class="body">
		/// 'Performs actions when the Grid exits edit Mode.
		/// This is cancelable; when canceled the grid will not exit edit Mode.'
		/// </p>
		/// </value>
		/// <remarks>
		/// <p class="body">
		/// <b>ExitingEditMode</b> event receives an argument of type 
		/// <see cref="ExitingRowEditEventArgs">ExitingRowEditEventArgs</see> containing data
		/// related to this event. The following sender and event arguments are available:
		/// </p>
		/// <p class="body">
		/// <b>Sender</b> - The sender argument is of type <see cref="Infragistics.Web.UI.GridControls.WebDataGrid">Infragistics.Web.UI.GridControls.WebDataGrid</see>
		/// </p>
		/// <p class="body">
		/// <b>EventArgs</b> - The event args argument is of type <see cref="Infragistics.Web.UI.GridControls.ExitingRowEditEventArgs">ExitingRowEditEventArgs</see>
		/// </p>
		/// </remarks>
		[DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_CE_ExitingEditMode")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2" + ", Version=" + WidgetAssemblyConstants.CurrentAssemblyVersion + ", Culture=neutral, PublicKeyToken=" + WidgetAssemblyConstants.CurrentPublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ExitingRowEditEventArgs")]
		public string ExitingEditMode
		{
			get
			{
				// The value is the handler run before the row leaves edit mode.
				return this.GetProperty(ExitingEditModeID);
			}
			set
			{
				this.SetProperty(ExitingEditModeID, value);
			}
		}
		#endregion // ExitingEditMode
		
		#region ExitedEditMode

		/// <summary>
		/// Performs actions when the Grid exited edit Mode.
		///	</summary>
		/// <value type="string">
		/// <p class="body">
		/// 'Performs actions when the Grid exited edit Mode.'
		/// </p>
		/// </value>
		/// <remarks>
		/// <p class="body">
		/// <b>ExitedEditMode</b> event receives an argument of type 
		/// <see cref="ExitedRowEditEventArgs">ExitedRowEditEventArgs</see> containing data
		/// related to this event. The following sender and event arguments are available:
		/// </p>
		/// <p class="body">
		/// <b>Sender</b> - The sender argument is of type <see cref="Infragistics.Web.UI.GridControls.WebDataGrid">Infragistics.Web.UI.GridControls.WebDataGrid</see>
		/// </p>
		/// <p class="body">
		/// <b>EventArgs</b> - The event args argument is of type <see cref="Infragistics.Web.UI.GridControls.ExitedRowEditEventArgs">ExitedRowEditEventArgs</see>
		/// </p>
		/// </remarks>
		[DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_CE_ExitedEditMode")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2" + ", Version=" + WidgetAssemblyConstants.CurrentAssemblyVersion + ", Culture=neutral, PublicKeyToken=" + WidgetAssemblyConstants.CurrentPublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ExitedRowEditEventArgs")]
		public string ExitedEditMode
		{
			get
			{
				// The value is the handler run after the row has left edit mode.
				return this.GetProperty(ExitedEditModeID);
			}
			set
			{
				this.SetProperty(ExitedEditModeID, value);
			}
		}
		#endregion // ExitedEditMode

    }

}
