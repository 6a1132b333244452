#region using

using System;
using System.Web.UI;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using System.Drawing.Design;

#endregion //using

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// This object includes client side event properties for the WebDataGrid Filtering feature.
    /// </summary>
    public class FilteringClientEvents : EditableClientEvents
    {       
        #region Members

        /// <summary>
        /// Property indices 7 through 13 continue after the ones the base class uses, so each ID
        /// here must match the position of its name in the combined name list built by AddNames.
        /// </summary>
        private const int DataFilteringID = 7;
        private const int DataFilteredID = 8;
        private const int ColumnFilterAddedID = 9;
        private const int FilterDropdownDisplayingID = 10;
        private const int FilterDropdownDisplayedID = 11;
        private const int FilterDropdownHidingID = 12;
        private const int FilterDropdownHiddenID = 13;
        /// <summary>
        /// Count of names this class adds; it must equal the length of _namesLocal, seven entries
        /// for IDs 7 to 13.
        /// </summary>
        private const int NumberOfPropertiesLocal = 7;
        /// <summary>
        /// Total slots including the base class's seven, so 7 + 7 = 14; a subclass that adds events
        /// would start its own IDs at this value.
        /// </summary>
        protected const int NumberOfProperties = 14;

        /// <summary>
        /// The design-time editor is named by an assembly-qualified string so this assembly needs
        /// no compile-time reference to the design assembly.
        /// </summary>
        private const string ClientSideEventEditorName = "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        private Filtering _gridFiltering;

        #endregion //Members

        #region Properties

        /// <summary>
        /// Used by PostBackAction to reach the grid and read its EnableAjax setting.
        /// </summary>
        private Filtering Filtering { get { return _gridFiltering; } }

        #endregion //Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FilteringClientEvents"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="gridFiltering">The grid filtering.</param>
        /// <param name="trackViewState">if set to <c>true</c> [track view state].</param>
        public FilteringClientEvents(WebDataGrid owner, Filtering gridFiltering, bool trackViewState)
            : base(owner, trackViewState)
        {
            // The names are appended after the base names, so their order in _namesLocal must
            // follow the ID constants, starting at DataFilteringID.
            this.AddNames(_namesLocal);

            // Stored after the base constructor runs, so base construction cannot depend on
            // Filtering being set.
            _gridFiltering = gridFiltering;
        }

        #endregion //Constructor

        #region Public Properties

        /// <summary>
        /// Occurs before filters are applied in the browser; the handler receives cancellable
        /// arguments, and this is the only event here that forces a postback.
        /// </summary>
        [Editor(ClientSideEventEditorName, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_DataFiltering")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelApplyFiltersEventArgs")]
        public string DataFiltering
        {
            get
            {
                // An unset handler yields the default of an empty string, matching the
                // DefaultValue attribute.
                return base.GetProperty(DataFilteringID);
            }
            set
            {
                base.SetProperty(DataFilteringID, value);
            }
        }

        /// <summary>
        /// Occurs when data is filtered. The actual data filtering occurs when the data source
        /// is retrieved by the grid. The object passed into the client event handler's eventArguments 
        /// parameter properties are outlined below.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The <b>eventArg</b> for this event will popluate the following properties:
        /// </para>
        /// <list type="bullet">
        /// <item>
        /// <description><b>columnFilters</b> -A collection of the column filters.</description>
        /// </item>        
        /// </list>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_DataFiltered")]
        [Editor(ClientSideEventEditorName, typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DataFilteredArgs")]
        public string DataFiltered
        {
            get
            {
                return base.GetProperty(DataFilteredID);
            }
            set
            {
                base.SetProperty(DataFilteredID, value);
            }
        }

        /// <summary>
        ///Occurs when a column filter is added (and applied) or removed (and applied, after which the data is retrieved, and then the DataFiltered event is raised).  The object passed into the client event handler's eventArguments 
        /// parameter properties are outlined below.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The <b>eventArg</b> for this event will popluate the following property:
        /// </para>
        /// <list type="bullet">
        /// <item>
        /// <description><b>columnFilters</b> - A collection of the column filters.</description>
        /// </item> 
        /// </list>
        /// </remarks>
        [Editor(ClientSideEventEditorName, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ColumnFilterAddedArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ColumnFilterAdded")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string ColumnFilterAdded
        {
            get
            {
                return base.GetProperty(ColumnFilterAddedID);
            }
            set
            {
                base.SetProperty(ColumnFilterAddedID, value);
            }
        }

        /// <summary>
        /// Occurs before the Column Filter Dropdown is displayed. Gives the option to cancel or specify the options data URL.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The <b>eventArg</b> for this event will popluate the following properties:
        /// </para>
        /// <list type="bullet">
        /// <item>
        /// <description><b>cancelDropDown</b> - A boolean value indicating whether to cancel the dropdown.</description>
        /// </item>  
        /// <item>
        /// <description><b>dropDownContainer</b> - The URL to retrieve the data for the Column Filter Dropdown.
        /// </description>
        /// </item> 
        /// </list>
        /// </remarks>
        [Editor(ClientSideEventEditorName, typeof(UITypeEditor))]
        [LocalizedDescription("LD_CV_FilterDropdownDisplaying")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string FilterDropdownDisplaying
        {
            get
            {
                return base.GetProperty(FilterDropdownDisplayingID);
            }
            set
            {
                base.SetProperty(FilterDropdownDisplayingID, value);
            }
        }

        /// <summary>
        /// Occurs after the Column Filter Dropdown is displayed.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The <b>eventArg</b> for this event will popluate the following property:
        /// </para>
        /// <list type="bullet">
        /// <item>
        /// <description><b>dropDownContainer</b> - The container element for the Column Filter Dropdown.
        /// </description>
        /// </item> 
        /// </list>
        /// </remarks>
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CV_FilterDropdownDisplayed")]
        [Editor(ClientSideEventEditorName, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string FilterDropdownDisplayed
        {
            get
            {
                return base.GetProperty(FilterDropdownDisplayedID);
            }
            set
            {
                base.SetProperty(FilterDropdownDisplayedID, value);
            }
        }

        /// <summary>
        /// Occurs before the Column Dropdown is hidden. Gives the option to cancel the event.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The <b>eventArg</b> for this event will popluate the following property:
        /// </para>
        /// <list type="bullet">
        /// <item>
        /// <description><b>cancelDropDown</b> - A boolean value indicating whether to cancel the dropdown.</description>
        /// </item>  
        /// </list>
        /// </remarks>
        [Editor(ClientSideEventEditorName, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs")]
        [LocalizedDescription("LD_CV_FilterDropdownHiding")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string FilterDropdownHiding
        {
            get
            {
                return base.GetProperty(FilterDropdownHidingID);
            }
            set
            {
                base.SetProperty(FilterDropdownHidingID, value);
            }
        }

        /// <summary>
        /// Occurs after the Column Dropdown is hidden.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The <b>eventArg</b> for this event will popluate the following property:
        /// </para>
        /// <list type="bullet">
        /// <item>
        /// <description><b>dropDownContainer</b> - The container element for the Column Filter Dropdown.
        /// </description>
        /// </item> 
        /// </list>
        /// </remarks>
        [NotifyParentProperty(true)]
        [Editor(ClientSideEventEditorName, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs")]
        [LocalizedDescription("LD_CV_FilterDropdownHidden")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string FilterDropdownHidden
        {
            get
            {
                return base.GetProperty(FilterDropdownHiddenID);
            }
            set
            {
                base.SetProperty(FilterDropdownHiddenID, value);
            }
        }
        #endregion //Public Properties

        #region Internal Methods

        /// <summary>
        /// Decides what round trip follows the given client event; only DataFiltering is
        /// overridden, all other indices keep the base behavior.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Filtering must reach the server because the data is filtered when the grid retrieves
            // its data source.
            if (indexOfClientEventName == DataFilteringID)
            {
                // With Ajax enabled the grid does a partial async round trip; otherwise it falls
                // back to a full page postback.
                if (this.Filtering.Grid.EnableAjax)
                {
                    return AutoPostBackFlag.Async;
                }
                return AutoPostBackFlag.On;
            }

            // Dropdown and ColumnFilterAdded events defer to the base class, which may or may not
            // post back for them.
            return base.PostBackAction(indexOfClientEventName);
        }

        /// <summary>
        /// Order matters: entry k corresponds to ID 7 + k, so reordering or inserting here without
        /// updating the ID constants would attach handlers to the wrong events. Shared across all
        /// instances as a static array.
        /// </summary>
        private static string[] _namesLocal = new string[]
        {
           "DataFiltering",
           "DataFiltered",          
           "ColumnFilterAdded",          
           "FilterDropdownDisplaying",
           "FilterDropdownDisplayed",          
           "FilterDropdownHiding",
           "FilterDropdownHidden"
        };

        #endregion //Internal Methods
    }
}
