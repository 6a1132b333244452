/*
 * Event argument types for server-side summary events. CustomSummaryEventArgs pairs a column's
 * summary info with the Summary being processed, and SummaryEventArgs adds a summary value. All
 * fields are set in the constructors and exposed read-only, so handlers can inspect the arguments
 * but not replace them.
 */
namespace Infragistics.Web.UI.GridControls
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Infragistics.Web.UI.Framework;
    using Infragistics.Web.UI.Framework.Filtering;
    using Infragistics.Web.UI.LayoutControls;
    using Infragistics.Web.UI.UltraWebGrid;
    using Infragistics.Web.Resources;

    public class CustomSummaryEventArgs : EventArgs
    {
        private ColumnSummaryInfo _columnSummaryInfo;
        private Summary _summary;

        public CustomSummaryEventArgs(ColumnSummaryInfo columnSummaryInfo, Summary summary)
        {
            _columnSummaryInfo = columnSummaryInfo;
            _summary = summary;
        }

        public ColumnSummaryInfo ColumnSummaryInfo
        {
            get { return _columnSummaryInfo; }
        }

        public Summary Summary
        {
            get { return _summary; }
        }
    }

    public class SummaryEventArgs : CustomSummaryEventArgs
    {
        /// <summary>
        /// Typed as object, so any value, including null, is stored as given; nothing here checks
        /// it.
        /// </summary>
        private object _summaryValue;

        public SummaryEventArgs(ColumnSummaryInfo columnSummaryInfo, Summary summary, object summaryValue)
            : base(columnSummaryInfo, summary)
        {
            _summaryValue = summaryValue;
        }

        public object SummaryValue
        {
            get { return _summaryValue; }
        }
    }
}
