/*
 * Two event argument types that carry a ColumnFilters collection: FilteringEventArgs adds a
 * settable Cancel flag, FilteredEventArgs has none.
 */
using System;

namespace Infragistics.Web.UI.GridControls
{
    public class FilteringEventArgs : EventArgs
    {
        private ColumnFilters _columnFilters;
        private bool _cancel;

        public FilteringEventArgs( ColumnFilters columnFilters )
        {
            _columnFilters = columnFilters;
        }

        public ColumnFilters ColumnFilters
        {
            get { return _columnFilters; }
        }

        /// <summary>
        /// Cancel starts false; only the raising code gives meaning to true.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    public class FilteredEventArgs : EventArgs
    {
        private ColumnFilters _columnFilters;

        public FilteredEventArgs( ColumnFilters columnFilters )
        {
            _columnFilters = columnFilters;
        }

        public ColumnFilters ColumnFilters
        {
            get { return _columnFilters; }
        }
    }
}
