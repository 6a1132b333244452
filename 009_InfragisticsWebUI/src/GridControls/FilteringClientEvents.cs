/*
 * Exposes seven extra client-side event settings for grid filtering, each a string naming a
 * browser handler, kept in the base class's indexed property store under IDs 7 through 13. The
 * constructor registers the local names with the base, then keeps the Filtering object that
 * PostBackAction later reads. Every property accessor only forwards its ID to GetProperty or
 * SetProperty, so the ID constants, the name array and the property counts must stay in step.
 * PostBackAction overrides the base for DataFiltering alone: asynchronous postback when the grid
 * has Ajax enabled, a full postback otherwise.
 */
using System;

using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
    public class FilteringClientEvents : EditableClientEvents
    {
        /// <summary>
        /// IDs continue after the base class's slots, starting at 7; each is the index given to
        /// GetProperty, SetProperty and PostBackAction, so two events sharing an ID would read and
        /// write the same stored handler.
        /// </summary>
        const int DataFilteringID = 7;
        const int DataFilteredID = 8;
        const int ColumnFilterAddedID = 9;

        /// <summary>
        /// The four drop-down events take IDs 10 to 13, right after the three filtering events.
        /// </summary>
        const int FilterDropdownDisplayingID = 10;
        const int FilterDropdownDisplayedID = 11;
        const int FilterDropdownHidingID = 12;
        const int FilterDropdownHiddenID = 13;

        const int NumberOfPropertiesLocal = 7;  // Change this number whenever a locally defined client event is added 
        /// <summary>
        /// Hides the base constant with the total slot count: local IDs run from 7 through 13, so
        /// 14 slots in all, which is 7 inherited plus NumberOfPropertiesLocal; a new event would
        /// take ID 14 and raise both counts.
        /// </summary>
        protected new const int NumberOfProperties = 14;

        /// <summary>
        /// Listed in the same order as the ID constants, DataFiltering for 7 through
        /// FilterDropdownHidden for 13; keep this order matching the constants when adding an
        /// entry.
        /// </summary>
        private static string[] _namesLocal = {"DataFiltering",
                                               "DataFiltered",
                                               "ColumnFilterAdded",
                                               "FilterDropdownDisplaying",
                                               "FilterDropdownDisplayed",
                                               "FilterDropdownHiding",
                                               "FilterDropdownHidden"
                                              };

        /// <summary>
        /// Set once in the constructor and read only by PostBackAction, through the private
        /// Filtering property, to reach the grid's EnableAjax setting.
        /// </summary>
        Filtering _gridFiltering;
        private Filtering Filtering { get { return _gridFiltering; } } 
      
        /// <summary>
        /// owner and trackViewState go straight to the base; the local names are registered before
        /// the Filtering reference is stored.
        /// </summary>
        public FilteringClientEvents(WebDataGrid owner , Filtering gridFiltering, bool trackViewState) : base(owner, trackViewState)
        {
            //Fetch the names of all Base Properties plus the names of all properties of this class.
            AddNames(_namesLocal);

            _gridFiltering = gridFiltering;
        }

        /// <summary>
        /// Each property below has the same shape: a string handler name, empty by default, read
        /// and written through its ID. The ClientSideEventArguments attribute records the handler
        /// signature; for this event it names the cancel-capable CancelApplyFiltersEventArgs.
        /// </summary>
        [System.ComponentModel.DefaultValue( "" )]
        [System.ComponentModel.NotifyParentProperty( true )]
        [LocalizedDescription("LD_CV_DataFiltering")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelApplyFiltersEventArgs")]
        public string DataFiltering
        {
            get
            {
                return GetProperty(DataFilteringID);
            }
            set
            {
                SetProperty(DataFilteringID, value);
            }
        }

        [System.ComponentModel.DefaultValue( "" )]
        [System.ComponentModel.NotifyParentProperty( true )]
        [LocalizedDescription("LD_CV_DataFiltered")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DataFilteredArgs")]
        public string DataFiltered
        {
            get
            {
                // Unlike DataFiltering, this ID gets its postback behaviour from the base
                // PostBackAction.
                return GetProperty(DataFilteredID);
            }
            set
            {
                SetProperty(DataFilteredID, value);
            }
        }

        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ColumnFilterAdded")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ColumnFilterAddedArgs")]
        public string ColumnFilterAdded
        {
            get
            {
                return GetProperty(ColumnFilterAddedID);
            }
            set
            {
                SetProperty(ColumnFilterAddedID, value);
            }
        }



        //DisplayingID
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_FilterDropdownDisplaying")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs")]
        public string FilterDropdownDisplaying
        {
            // The Displaying and Hiding events declare CancelDropDownEventArgs, while the
            // Displayed and Hidden events declare plain DropDownEventArgs.
            get
            {
                return GetProperty(FilterDropdownDisplayingID);
            }
            set
            {
                SetProperty(FilterDropdownDisplayingID, value);
            }
        }

        //DisplayedID
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_FilterDropdownDisplayed")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs")]
        public string FilterDropdownDisplayed
        {
            get
            {
                return GetProperty(FilterDropdownDisplayedID);
            }
            set
            {
                SetProperty(FilterDropdownDisplayedID, value);
            }
        }

        //HidingID
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_FilterDropdownHiding")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs")]
        public string FilterDropdownHiding
        {
            get
            {
                return GetProperty(FilterDropdownHidingID);
            }
            set
            {
                SetProperty(FilterDropdownHidingID, value);
            }
        }

        //HiddenID
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_FilterDropdownHidden")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs")]
        public string FilterDropdownHidden
        {
            get
            {
                return GetProperty(FilterDropdownHiddenID);
            }
            set
            {
                SetProperty(FilterDropdownHiddenID, value);
            }
        }

        /// <summary>
        /// Maps an event ID to its postback behaviour. Only DataFiltering is decided here; every
        /// other index, including the six other local IDs, falls to the base. Example: with
        /// EnableAjax true, index 7 returns Async; with it false, On; index 8 returns whatever the
        /// base returns for 8.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            if (DataFilteringID == indexOfClientEventName)
            {
                // Reads the grid through the Filtering given to the constructor at call time, so
                // changing EnableAjax after construction changes the result.
                if( this.Filtering.Grid.EnableAjax )
                {
                    return AutoPostBackFlag.Async;
                }
                else
                {
                    return AutoPostBackFlag.On;
                }
            }
            else
            {
                return base.PostBackAction(indexOfClientEventName);
            }
        }
    }
}
