using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Client-side events of the grid's filtering behavior.
	/// </summary>
	public class FilteringClientEvents : EditableClientEvents
	{
		/// <summary>
		/// Property IDs for this class. They run 7 to 13 with no gaps and continue after the IDs
		/// used by EditableClientEvents. A new event needs the next free ID, a matching name, and
		/// both counts below raised by one.
		/// </summary>
		const int DataFilteringID = 7;
        const int DataFilteredID = 8;
		const int ColumnFilterAddedID = 9;
		const int FilterDropdownDisplayingID = 10;
        const int FilterDropdownDisplayedID = 11;
        const int FilterDropdownHidingID = 12;
        const int FilterDropdownHiddenID = 13;
        
		/// <summary>
		/// Must equal the number of local IDs and the length of _namesLocal (7). A mismatch leaves
		/// an event without storage or without a name.
		/// </summary>
		new const int NumberOfPropertiesLocal = 7;
		/// <summary>
		/// Total slot count seen by subclasses and the base storage: the base count plus the 7
		/// events declared here. Any subclass adding events starts counting after this value.
		/// </summary>
		protected new const int NumberOfProperties = EditableClientEvents.NumberOfProperties + 7;

		/// <summary>
		/// Event names in the same order as IDs 7 to 13. Reordering this array or the constants
		/// pairs a client event name with another event's handler.
		/// </summary>
		static string[] _namesLocal = new string[] {
			"DataFiltering","DataFiltered","ColumnFilterAdded","FilterDropdownDisplaying","FilterDropdownDisplayed","FilterDropdownHiding","FilterDropdownHidden"
		};

		/// <summary>
		/// The filtering behavior that owns these events.
		/// </summary>
		private Filtering _gridFiltering;
		private Filtering Filtering
		{
			get
			{
				return this._gridFiltering;
			}
		}

		public FilteringClientEvents(WebDataGrid owner, Filtering gridFiltering, bool trackViewState)
			: base(owner, trackViewState)
		{
			// Registers the local names on top of the base names, so the combined list lines up
			// with the property IDs.
			this.AddNames(_namesLocal);
			// Kept only so PostBackAction can read the grid's EnableAjax setting. It is not
			// checked for null.
			this._gridFiltering = gridFiltering;
		}

        #region DataFiltering
        
        /// <summary>
        ///     Fires before the grid is filtered. From this
        ///     event you can cancel filtering or change the ColumnFilters
        ///     that will be applied to the grid when it is rebound.
        /// </summary>
        /// <JSONEventArgsProperty name="sender" type="Infragistics.Web.UI.WebDataGrid" />
        /// <JSONEventArgsProperty name="eventArgs" type="Infragistics.Web.UI.CancelApplyFiltersEventArgs" />
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelApplyFiltersEventArgs" })]
        [LocalizedDescription("LD_CV_DataFiltering")]
        public string DataFiltering
        {
            get
            {
                // An empty string is the default, meaning no client handler is attached.
                return this.GetProperty(DataFilteringID);
            }
            set
            {
                // Stores the handler name in the DataFiltering slot. This is the one event whose
                // postback mode is overridden below.
                this.SetProperty(DataFilteringID, value);
            }
        }
        
        #endregion //DataFiltering


        #region DataFiltered
        
        /// <summary>
        ///     Fires after the grid has been filtered (and
        ///     the bind action is complete). From this event you can
        ///     handle the case when the grid has no data based
        ///     on the ColumnFilters.
        /// </summary>
        /// <JSONEventArgsProperty name="sender" type="Infragistics.Web.UI.WebDataGrid" />
        /// <JSONEventArgsProperty name="eventArgs" type="Infragistics.Web.UI.DataFilteredArgs" />
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DataFilteredArgs" })]
        [LocalizedDescription("LD_CV_DataFiltered")]
        public string DataFiltered
        {
            get
            {
                // Read from the DataFiltered slot (ID 8).
                return this.GetProperty(DataFilteredID);
            }
            set
            {
                // Stored in the DataFiltered slot. Posting back for this event is left to the base
                // class.
                this.SetProperty(DataFilteredID, value);
            }
        }
        
        #endregion //DataFiltered
			
		#region ColumnFilterAdded
		/// <summary>
		///     Fires after a ColumnFilter has been added to the ColumnFilters collection.
		///     This event allows you to customize the filter (that's stored in the ColumnFilters collection) when the associated column filter operand changes. You can change the filter operand via the FilterOperand property and the second filter operand via the FilterOperand2 property. This event can be handy when you don't necessarily want to use the default filter conditions (and FilterOperands==DropDown). To add custom filters the following code needs to be added to the event handler: <b>e.ColumnFilter.Where(e.ColumnFilter.Field()).ends(</b>"Str"<b>)</b>                    .
		/// </summary>
		/// <JSONEventArgsProperty name="sender" type="Infragistics.Web.UI.WebDataGrid" />
		/// <JSONEventArgsProperty name="eventArgs" type="Infragistics.Web.UI.ColumnFilterAddedArgs" />
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ColumnFilterAddedArgs" })]
		[LocalizedDescription("LD_CV_ColumnFilterAdded")]
		public string ColumnFilterAdded
		{
			get
			{
				// Read from the ColumnFilterAdded slot (ID 9).
				return this.GetProperty(ColumnFilterAddedID);
			}
			set
			{
				// Stored in the ColumnFilterAdded slot.
				this.SetProperty(ColumnFilterAddedID, value);
			}
		}
		#endregion //ColumnFilterAdded




		#region FilterDropdownDisplaying
        /// <summary>
        ///     Occurs when filter's dropdown is about to be shown.
        /// </summary>
        /// <JSONEventArgsProperty name="sender" type="Infragistics.Web.UI.WebDataGrid"/>
        /// <JSONEventArgsProperty name="eventArgs" type="Infragistics.Web.UI.CancelDropDownEventArgs"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_FilterDropdownDisplaying")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs" })]
        [SwitchToDesignView(true)]
        public string FilterDropdownDisplaying
        {
            get
            {
                // Read from slot 10. Its client arguments are cancelable.
                return this.GetProperty(FilterDropdownDisplayingID);
            }
            set
            {
                // Stored in slot 10.
                this.SetProperty(FilterDropdownDisplayingID, value);
            }
        }
		#endregion //FilterDropdownDisplaying


        #region FilterDropdownDisplayed
        
        /// <summary>
        ///     Occurs after filter's dropdown is shown.
        /// </summary>
        /// <JSONEventArgsProperty name="sender" type="Infragistics.Web.UI.WebDataGrid"/>
        /// <JSONEventArgsProperty name="eventArgs" type="Infragistics.Web.UI.DropDownEventArgs"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_FilterDropdownDisplayed")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs" })]
        [SwitchToDesignView(true)]
        public string FilterDropdownDisplayed
        {
            get
            {
                // Read from slot 11. Its client arguments are not cancelable.
                return this.GetProperty(FilterDropdownDisplayedID);
            }
            set
            {
                // Stored in slot 11.
                this.SetProperty(FilterDropdownDisplayedID, value);
            }
        }


		#endregion //FilterDropdownDisplayed


		#region FilterDropdownHiding
        
        /// <summary>
        ///     Occurs when filter's dropdown is about to be removed from view.
        /// </summary>
        /// <JSONEventArgsProperty name="sender" type="Infragistics.Web.UI.WebDataGrid"/>
        /// <JSONEventArgsProperty name="eventArgs" type="Infragistics.Web.UI.CancelDropDownEventArgs"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_FilterDropdownHiding")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs" })]
        [SwitchToDesignView(true)]
        public string FilterDropdownHiding
        {
            get
            {
                // Read from slot 12. Its client arguments are cancelable.
                return this.GetProperty(FilterDropdownHidingID);
            }
            set
            {
                // Stored in slot 12.
                this.SetProperty(FilterDropdownHidingID, value);
            }
        }
        #endregion //FilterDropdownHiding

        #region FilterDropdownHidden
        
        /// <summary>
        ///     Occurs after filter’s dropdown is removed from view.
        /// </summary>
        /// <JSONEventArgsProperty name="sender" type="Infragistics.Web.UI.WebDataGrid"/>
        /// <JSONEventArgsProperty name="eventArgs" type="Infragistics.Web.UI.DropDownEventArgs"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_FilterDropdownHidden")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs" })]
        [SwitchToDesignView(true)]
        public string FilterDropdownHidden
        {
            get
            {
                // Read from slot 13.
                return this.GetProperty(FilterDropdownHiddenID);
            }
            set
            {
                // Stored in slot 13.
                this.SetProperty(FilterDropdownHiddenID, value);
            }
        }
        #endregion //FilterDropdownHidden
		/// <summary>
		/// Only DataFiltering forces a round trip, because the filters have to be applied on the
		/// server and the grid rebound. It is asynchronous when the grid has EnableAjax on and a
		/// full postback otherwise. Every other event ID, including the dropdown events, keeps
		/// whatever the base class decides.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			if (indexOfClientEventName == DataFilteringID)
			{
				// This dereferences the Filtering passed to the constructor and its Grid. A null
				// gridFiltering is not rejected earlier, so it fails here, on the first
				// DataFiltering lookup.
				return this.Filtering.Grid.EnableAjax ?
					AutoPostBackFlag.Async :
					AutoPostBackFlag.On;
			}
			return base.PostBackAction(indexOfClientEventName);
		}
    }


	/// <summary>
	/// Event args for the data filtering event.
	/// </summary>
	public class FilteringEventArgs : EventArgs
	{
        /// <summary>
        /// The collection handed in by the raiser. A handler that changes its contents changes what
        /// gets applied, since no copy is made here.
        /// </summary>
        private ColumnFilters _columnFilters;
        /// <summary>
        /// Defaults to false, so filtering proceeds unless a handler sets it.
        /// </summary>
        private bool _cancel;
        
        /// <summary>
        /// ctor.
        /// </summary>
        /// <param name="columnFilters"></param>
        public FilteringEventArgs(ColumnFilters columnFilters)
        {
            // Stored as given; null is not rejected.
            _columnFilters = columnFilters;
        }

        /// <summary>
        /// The <see cref="ColumnFilters"/> being applied to the grid.
        /// </summary>
        public ColumnFilters ColumnFilters { get { return _columnFilters; } }
        /// <summary>
        /// Boolean indicating whether the applying of the filters should be cancelled.
        /// </summary>
        public bool Cancel { get { return _cancel; } set { _cancel = value; } }
    }

    /// <summary>
    /// Event args for the data filtered event.
    /// </summary>
    public class FilteredEventArgs : EventArgs
    {
        /// <summary>
        /// The filters after they were applied. This class is read-only to handlers and has no
        /// Cancel.
        /// </summary>
        private ColumnFilters _columnFilters;
        
        /// <summary>
        /// ctor.
        /// </summary>
        /// <param name="columnFilters"></param>
        public FilteredEventArgs(ColumnFilters columnFilters)
        {
            // Stored as given; null is not rejected.
            _columnFilters = columnFilters;
        }

        /// <summary>
        /// The <see cref="ColumnFilters"/> being applied to the grid.
        /// </summary>
        public ColumnFilters ColumnFilters { get { return _columnFilters; } }
    }
}
