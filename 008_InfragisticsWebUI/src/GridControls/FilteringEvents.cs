#region using

using System;
using Infragistics.Web.UI.Framework;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.WebScriptControls;
using System.Security.Permissions;
using Infragistics.Web.UI.Framework.Providers;

#endregion //using

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents the event arguments for the <see cref="WebDataGrid.ColumnFiltering"/> event
    /// </summary>
    public class FilteringEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the filters the grid is about to apply; the same collection instance is exposed to
        /// handlers.
        /// </summary>
        private ColumnFilters _columnFilters;
        /// <summary>
        /// Defaults to false, so the filtering proceeds unless a handler sets Cancel.
        /// </summary>
        private bool _cancel = false;

        /// <summary>
        /// Initializes an instance of the FilteringEventArgs class
        /// </summary>
        public FilteringEventArgs(ColumnFilters columnFilters)
        {
            // The collection is stored as given with no null check, so ColumnFilters returns
            // whatever the caller passed, including null.
            this._columnFilters = columnFilters;
        }

        /// <summary>
        /// Returns the collection of ColumnFilters for the outgoing request
        /// </summary>
        public ColumnFilters ColumnFilters
        {
            get { return _columnFilters; }
        }

        /// <summary>
        /// Gets or sets the value that indicates whether the filtering 
        /// operation behind this request must be canceled or not
        /// </summary>
        public bool Cancel
        {
            // Handlers share one instance, so a later handler can reset a cancel set by an earlier
            // one.
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    /// <summary>
    /// Represents the event arguments for the <see cref="WebDataGrid.ColumnFiltered"/> event
    /// </summary>
    public class FilteredEventArgs : EventArgs
    {
        /// <summary>
        /// Only filters are exposed here; unlike FilteringEventArgs there is no Cancel, since
        /// filtering has already taken place.
        /// </summary>
        private ColumnFilters _columnFilters;

        /// <summary>
        /// Initializes an instance of the FilteredEventArgs class
        /// </summary>
        public FilteredEventArgs(ColumnFilters columnFilters)
        {
            // Stored as passed with no copy or null check.
            this._columnFilters = columnFilters;
        }

        /// <summary>
        /// Returns the collection of ColumnFilters for the outgoing request
        /// </summary>
        public ColumnFilters ColumnFilters
        {
            get { return _columnFilters; }
        }
    }
}
