/*
 * Holds the client-side handler names for the summary row behavior, plus two exception types that
 * carry a column key. SummaryRowClientEvents registers its seven event names with the base in the
 * constructor. Each event property reads or writes its handler string through GetProperty and
 * SetProperty, using a fixed integer ID. The IDs 3 through 9 run in the same order as the entries
 * of _namesLocal. NumberOfProperties adds the local count to the base count, so the array, the IDs
 * and the count have to be kept in step by hand.
 */
namespace Infragistics.Web.UI.GridControls
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Reflection;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	using Infragistics.Web.UI;
	using Infragistics.Web.UI.Framework;
	using Infragistics.Web.UI.EditorControls;
	using Infragistics.Web.UI.Framework.DataSource;
	using Infragistics.Web.UI.LayoutControls;
	using Infragistics.Web.UI.UltraWebGrid;
	using Infragistics.Web.Resources;

    public class SummaryRowClientEvents : BehaviorClientEventsBase
	{
		#region Constructor

		/// <summary>
		/// Names are registered first; the summary row is only stored and exposed through the
		/// private SummaryRow property.
		/// </summary>
		public SummaryRowClientEvents(WebDataGrid owner, 
										SummaryRow gridSummaryRow, 
										bool trackViewState) : base(owner, trackViewState)
		{
			// _namesLocal is static, so every instance registers the same seven names in the same
			// order.
			AddNames(_namesLocal);
			_gridSummaryRow = gridSummaryRow;
		}

		#endregion //Constructor

		#region Base class properties

		#region Local Copy
		private SummaryRow SummaryRow
		{
			get { return _gridSummaryRow; }
		}
		#endregion

		#endregion //Base class properties

		#region Object model
    
		#region SummaryCalculated

		/// <summary>
		/// ID 3 lines up with the first entry of _namesLocal; each following event takes the next
		/// integer, ending at 9 for CalculateSummary.
		/// </summary>
		private const int SummaryCalculatedID = 3;

		/// <summary>
		/// The empty-string default means an unset handler reads as ""; ClientSideEventArguments
		/// gives the sender and argument types the client handler receives.
		/// </summary>
		[
		DefaultValue(""), 
        NotifyParentProperty(true),
		LocalizedDescription("LD_CV_SummaryCalculated"),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		SwitchToDesignView(true),
        ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.SummaryCalculatedArgs"),
		]
		public string SummaryCalculated
		{
			get { return this.GetProperty(SummaryCalculatedID); }
			set { this.SetProperty(SummaryCalculatedID, value); }
		}
		#endregion //SummaryCalculated

        #region SummaryDropdownDisplaying

        private const int SummaryDropdownDisplayingID = 4;

        /// <summary>
        /// Displaying gets cancelable CancelDropDownEventArgs, while SummaryDropdownDisplayed below
        /// gets plain DropDownEventArgs.
        /// </summary>
        [
        DefaultValue(""),
        NotifyParentProperty(true),
        LocalizedDescription("LD_CV_SummaryDropdownDisplaying"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs"),
        ]
        public string SummaryDropdownDisplaying
        {
            get { return this.GetProperty(SummaryDropdownDisplayingID); }
            set { this.SetProperty(SummaryDropdownDisplayingID, value); }
        }
        #endregion //SummaryDropdownDisplaying

        #region SummaryDropdownDisplayed

        private const int SummaryDropdownDisplayedID = 5;

        [
        DefaultValue(""),
        NotifyParentProperty(true),
        LocalizedDescription("LD_CV_SummaryDropdownDisplayed"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs"),
        ]
        public string SummaryDropdownDisplayed
        {
            get { return this.GetProperty(SummaryDropdownDisplayedID); }
            set { this.SetProperty(SummaryDropdownDisplayedID, value); }
        }
        #endregion //SummaryDropdownDisplayed

        #region SummaryDropdownHiding

        private const int SummaryDropdownHidingID = 6;

        /// <summary>
        /// Like the Displaying event, Hiding gets cancelable arguments; the matching
        /// SummaryDropdownHidden gets the non-cancelable kind.
        /// </summary>
        [
        DefaultValue(""),
        NotifyParentProperty(true),
        LocalizedDescription("LD_CV_SummaryDropdownHiding"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs"),
        ]
        public string SummaryDropdownHiding
        {
            get { return this.GetProperty(SummaryDropdownHidingID); }
            set { this.SetProperty(SummaryDropdownHidingID, value); }
        }
        #endregion //SummaryDropdownHiding

        #region SummaryDropdownHidden

        private const int SummaryDropdownHiddenID = 7;

        [
        DefaultValue(""),
        NotifyParentProperty(true),
        LocalizedDescription("LD_CV_SummaryDropdownHidden"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs"),
        ]
        public string SummaryDropdownHidden
        {
            get { return this.GetProperty(SummaryDropdownHiddenID); }
            set { this.SetProperty(SummaryDropdownHiddenID, value); }
        }
        #endregion //SummaryDropdownHidden

        #region CalculateCustomSummary

        private const int CalculateCustomSummaryID = 8;

        /// <summary>
        /// The client handler for this event receives CalculateCustomSummaryArgs, a separate
        /// argument type from the CalculateSummaryArgs used by CalculateSummary.
        /// </summary>
        [
        DefaultValue(""),
        NotifyParentProperty(true),
        LocalizedDescription("LD_CV_CalculateCustomSummary"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CalculateCustomSummaryArgs"),
        ]
        public string CalculateCustomSummary
        {
            get { return this.GetProperty(CalculateCustomSummaryID); }
            set { this.SetProperty(CalculateCustomSummaryID, value); }
        }
        #endregion //CalculateCustomSummary

        #region CalculateSummary

        private const int CalculateSummaryID = 9;

        [
        DefaultValue(""),
        NotifyParentProperty(true),
        LocalizedDescription("LD_CV_CalculateSummary"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CalculateSummaryArgs"),
        ]
        public string CalculateSummary
        {
            get { return this.GetProperty(CalculateSummaryID); }
            set { this.SetProperty(CalculateSummaryID, value); }
        }
        #endregion //CalculateSummary

		#region Constants
		/// <summary>
		/// Order matters: position 0 matches ID 3, and so on up to position 6, which matches ID 9.
		/// </summary>
		private static string[] _namesLocal = new string[]{
			"SummaryCalculated",
            "SummaryDropdownDisplaying",
            "SummaryDropdownDisplayed",
            "SummaryDropdownHiding",
            "SummaryDropdownHidden",
			"CalculateCustomSummary",
			"CalculateSummary" };

		/// <summary>
		/// Not computed from _namesLocal, so it must be raised by hand whenever an event name is
		/// added; it currently equals the array length of 7.
		/// </summary>
		private const int NumberOfPropertiesLocal = 7;
		#endregion

		#endregion //Object Model

		#region Private Variables

		private SummaryRow _gridSummaryRow;

		#endregion //Private Variables

        #region Protected properties

        /// <summary>
        /// Shadows the base constant of the same name, so code inside this class sees the base
        /// count plus the seven local events.
        /// </summary>
        protected const int NumberOfProperties = BehaviorClientEventsBase.NumberOfProperties + NumberOfPropertiesLocal;

        #endregion //Properties
    }

    /// <summary>
    /// Adds only the key of the column concerned, set once in the constructor and read through
    /// ColumnKey.
    /// </summary>
    public class UnhandledCustomSummaryException : Exception
    {
        private string _columnKey;

        public UnhandledCustomSummaryException(string message, string columnKey)
            : base(message)
        {
            _columnKey = columnKey;
        }

        public string ColumnKey
        {
            get { return _columnKey; }
        }
    }

    /// <summary>
    /// Adds no members; it lets callers catch the calculate-summary case separately while still
    /// reading ColumnKey.
    /// </summary>
    public class UnhandledCalculateSummaryException : UnhandledCustomSummaryException
    {
        public UnhandledCalculateSummaryException(string message, string columnKey)
            : base(message, columnKey)
        {
        }
    }
}
