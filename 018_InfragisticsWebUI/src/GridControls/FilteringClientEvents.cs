/*
 * Exposes a grid's client-side filtering event handlers as string properties on a client events
 * collection. Each property reads and writes a slot in the base class's store through
 * GetProperty/SetProperty, keyed by a numeric ID constant. The constructor registers the local
 * event names with the base and keeps the grid's Filtering object. The PostBackAction override
 * uses that object to choose how the DataFiltering event posts back, and leaves every other event
 * to the base rule.
 */
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Internal;
using System.Web.UI;
using System.Drawing.Design;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Filtering client events.
	/// </summary>
	public class FilteringClientEvents : EditableClientEvents
	{
		#region Constants
		/// <summary>
		/// The seven IDs run from 7 to 13 in the same order as the names in _namesLocal, so a new
		/// event needs a new ID, a new name in the matching position, and a higher
		/// NumberOfPropertiesLocal.
		/// </summary>
		private const int DataFilteringID = 7;
		private const int DataFilteredID = 8;
		private const int ColumnFilterAddedID = 9;
		private const int FilterDropdownDisplayingID = 10;
		private const int FilterDropdownDisplayedID = 11;
		private const int FilterDropdownHidingID = 12;
		private const int FilterDropdownHiddenID = 13;
		/// <summary>
		/// Matches the count of entries in _namesLocal and of ID constants below.
		/// </summary>
		private const int NumberOfPropertiesLocal = 7;
		/// <summary>
		/// Protected so a derived class can reach the combined count of parent and local
		/// properties, which includes NumberOfPropertiesParent from the base.
		/// </summary>
		protected const int NumberOfProperties = NumberOfPropertiesParent + NumberOfPropertiesLocal;
		#endregion // Constants

		#region Member Vars
		/// <summary>
		/// PostBackAction reads this field through the Filtering property, so it must not be null
		/// whenever the DataFiltering postback action is asked for.
		/// </summary>
		private Filtering _gridFiltering;
		#endregion // Member Vars

		#region Properties
		#region Private
		private Filtering Filtering
		{
			get
			{
				return _gridFiltering;
			}
		}
		#endregion // Private
		#endregion //Properties

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="gridFiltering"></param>
		/// <param name="trackViewState"></param>
		public FilteringClientEvents(WebDataGrid owner, Filtering gridFiltering, bool trackViewState) : base(owner, trackViewState)
		{
			// _namesLocal is a static field, so its initializer has run before any instance
			// constructor, even though it is declared at the end of the class.
			AddNames( _namesLocal );
			// Stored after the base constructor and AddNames have run; nothing here reads it until
			// PostBackAction is called.
			_gridFiltering = gridFiltering;
		}
		#endregion //Constructor

		#region Properties

		#region Public

		
		/// <summary>
		/// The DataFiltering client event occurs before any filtering has been performed. This event is cancellable.
		/// </summary>
		[ LocalizedDescription("LD_CV_DataFiltering")
		, DefaultValue( "" )
		, NotifyParentProperty( true )
		, ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelApplyFiltersEventArgs" )
		, SwitchToDesignView( true )
		, EditorAttribute( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.InfragisticsWebUIDesign, typeof( UITypeEditor ) )]
		public string DataFiltering
		{
			get
			{
				// The value is the client handler text stored under DataFilteringID; the
				// DefaultValue attribute marks an empty string as the designer's default.
				return GetProperty( DataFilteringID );
			}
			set
			{
				SetProperty( DataFilteringID, value );
			}
		}

		
		/// <summary>
		/// The DataFiltered client event occurs after filtering has been performed.
		/// </summary>
		[ LocalizedDescription("LD_CV_DataFiltered")
		, DefaultValue( "" )
		, NotifyParentProperty( true )
		, ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DataFilteredArgs" )
		, SwitchToDesignView( true )
		, EditorAttribute( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.InfragisticsWebUIDesign, typeof( UITypeEditor ) )]
		public string DataFiltered
		{
			get
			{
				return GetProperty( DataFilteredID );
			}
			set
			{
				SetProperty( DataFilteredID, value );
			}
		}
		
		
		/// <summary>
		/// The ColumnFilterAdded client event occurs after a column has been filtered (available only in multy column filtering mode).
		/// </summary>
		[ LocalizedDescription("LD_CV_ColumnFilterAdded")
		, DefaultValue( "" )
		, NotifyParentProperty( true )
		, ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ColumnFilterAddedArgs" )
		, SwitchToDesignView( true )
		, EditorAttribute( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.InfragisticsWebUIDesign, typeof( UITypeEditor ) )]
		public string ColumnFilterAdded
		{
			get
			{
				return GetProperty( ColumnFilterAddedID );
			}
			set
			{
				SetProperty( ColumnFilterAddedID, value );
			}
		}
		

		/// <summary>
		/// Raised before the filter dropdown opens; its CancelDropDownEventArgs argument type, like
		/// the one for FilterDropdownHiding, suggests the handler can cancel it.
		/// </summary>
		[ LocalizedDescription("LD_CV_FilterDropdownDisplaying")
		, DefaultValue( "" )
		, NotifyParentProperty( true )
		, ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs" )
		, SwitchToDesignView( true )
		, EditorAttribute( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.InfragisticsWebUIDesign, typeof( UITypeEditor ) )]
		public string FilterDropdownDisplaying
		{
			get
			{
				return GetProperty( FilterDropdownDisplayingID );
			}
			set
			{
				SetProperty( FilterDropdownDisplayingID, value );
			}
		}
		

		/// <summary>
		/// Pairs with FilterDropdownDisplaying and is raised after the dropdown has opened, so its
		/// DropDownEventArgs carry no cancel option.
		/// </summary>
		[ LocalizedDescription("LD_CV_FilterDropdownDisplayed")
		, DefaultValue( "" )
		, NotifyParentProperty( true )
		, ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs" )
		, SwitchToDesignView( true )
		, EditorAttribute( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.InfragisticsWebUIDesign, typeof( UITypeEditor ) )]
		public string FilterDropdownDisplayed
		{
			get
			{
				return GetProperty( FilterDropdownDisplayedID );
			}
			set
			{
				SetProperty( FilterDropdownDisplayedID, value );
			}
		}		

		
		/// <summary>
		/// Raised before the filter dropdown closes, with the same cancellable argument type as
		/// FilterDropdownDisplaying.
		/// </summary>
		[ LocalizedDescription("LD_CV_FilterDropdownHiding")
		, DefaultValue( "" )
		, NotifyParentProperty( true )
		, ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs" )
		, SwitchToDesignView( true )
		, EditorAttribute( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.InfragisticsWebUIDesign, typeof( UITypeEditor ) )]
		public string FilterDropdownHiding
		{
			get
			{
				return GetProperty( FilterDropdownHidingID );
			}
			set
			{
				SetProperty( FilterDropdownHidingID, value );
			}
		}
		

		[ LocalizedDescription("LD_CV_FilterDropdownHidden")
		, DefaultValue( "" )
		, NotifyParentProperty( true )
		, ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs" )
		, SwitchToDesignView( true )
		, EditorAttribute( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.InfragisticsWebUIDesign, typeof( UITypeEditor ) )]
		public string FilterDropdownHidden
		{
			get
			{
				return GetProperty( FilterDropdownHiddenID );
			}
			set
			{
				SetProperty( FilterDropdownHiddenID, value );
			}
		}
		
		#endregion // Public

		#endregion // Properties

		#region Base class overrides

		
		#region PostBackAction
		/// <summary>
		/// Returning the coresponding autopostback property values of the clientEventName
		/// </summary>
		/// <param name="indexOfClientEventName"></param>
		/// <returns></returns>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only DataFiltering gets its own rule; the other six IDs fall through to the base
			// class.
			switch ( indexOfClientEventName )
			{
					//Filtering post back set according to grid post back settings
				case DataFilteringID:
                    // When the grid's EnableAjax is true the result is Async, otherwise On. For
                    // example, a grid with EnableAjax false makes DataFiltering a full postback.
                    // This goes through Filtering.Grid, so a null Filtering passed to the
                    // constructor throws here.
                    return this.Filtering.Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
				default:
					// Any other index, including IDs 8 to 13 and all parent IDs, gets the base
					// class's postback action.
					return base.PostBackAction( indexOfClientEventName );
			}
		}
		#endregion // PostBackAction
		#endregion // Base Class Overrides

		#region Private Static Vars

		/// <summary>
		/// Passed to AddNames by the constructor. Position matters: the first entry lines up with
		/// DataFilteringID (7) and the last with FilterDropdownHiddenID (13).
		/// </summary>
		private static string[] _namesLocal = 
		{
			"DataFiltering",
			"DataFiltered",
			"ColumnFilterAdded",
			"FilterDropdownDisplaying",
			"FilterDropdownDisplayed",
			"FilterDropdownHiding",
			"FilterDropdownHidden"
		};

		#endregion //Private Static Vars
							
	}
}
