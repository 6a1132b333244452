using System;
using System.ComponentModel;
using System.Resources;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls.DBUtilities;

namespace Infragistics.Web.UI.GridControls
{
	#region FilteringClientEvents Class

	/// <summary>
	/// Represents the client-side events.
	/// </summary>
	public class FilteringClientEvents : EditableClientEvents
	{
		#region Constants
		/// <summary>
		/// These IDs continue the index range of the base class. NumberOfProperties is 14 and
		/// NumberOfPropertiesLocal is 7, so the inherited events take indices 0 to 6 and these take
		/// 7 to 13. Renumbering one of these IDs without the other would make two events share a
		/// property slot.
		/// </summary>
		private const int DataFilteringID = 7;
		private const int DataFilteredID = 8;
		private const int ColumnFilterAddedID = 9;
		private const int FilterDropdownDisplayingID = 10;
		private const int FilterDropdownDisplayedID = 11;
		private const int FilterDropdownHidingID = 12;
		private const int FilterDropdownHiddenID = 13;

		/// <summary>
		/// This is the count of events declared in this class. It must equal the length of
		/// _namesLocal.
		/// </summary>
		private const int NumberOfPropertiesLocal = 7;
		/// <summary>
		/// This is the total slot count, the base events plus the local ones. It hides the base
		/// constant so the larger range covers IDs up to 13.
		/// </summary>
		protected new const int NumberOfProperties = 14;

		/// <summary>
		/// The design-time editor is named by an assembly-qualified string and resolved only when a
		/// designer asks for it. The strings must stay in step with the editor assembly's identity.
		/// </summary>
		private const string ClientSideEventEditorTypeName = "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		#endregion //Constants

		#region Local Private Members
		/// <summary>
		/// The order of this array must match the ID constants. Entry n here is the name for ID 7 +
		/// n, so "DataFiltering" maps to 7 and "FilterDropdownHidden" maps to 13. Reordering the
		/// array or adding a name in the middle would bind handlers to the wrong events.
		/// </summary>
		private static string[] _namesLocal = {
												  "DataFiltering",	//7
												  "DataFiltered",	//8
												  "ColumnFilterAdded",	//9
												  "FilterDropdownDisplaying",	//10
												  "FilterDropdownDisplayed",	//11
												  "FilterDropdownHiding",	//12
												  "FilterDropdownHidden"	//13
											  };

		private Filtering _gridFiltering;
		#endregion //Local Private Members

		#region Base class overrides
		/// <summary>
		/// This is the filtering behaviour passed in at construction. It is used to reach the grid
		/// and read its Ajax setting.
		/// </summary>
		private Filtering Filtering
		{
			get
			{
				return this._gridFiltering;
			}
		}
		#endregion //Base class overrides

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the FilteringClientEvents class.
		/// </summary>
		/// <param name="owner">The WebDataGrid control.</param>
		/// <param name="gridFiltering">The filtering behavior that owns the events.</param>
		/// <param name="trackViewState">Indicates whether the view state is tracked.</param>
		public FilteringClientEvents(WebDataGrid owner, Filtering gridFiltering, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The local names are appended after the base names, which places them at indices 7
			// onward to line up with the ID constants. This has to run in the constructor, before
			// any property access uses those indices.
			this.AddNames(_namesLocal);
			// The behaviour is stored as given and is not checked for null. PostBackAction later
			// reads its Grid when the DataFiltering index is asked for, so a null value would only
			// fail at that point.
			this._gridFiltering = gridFiltering;
		}
		#endregion //Constructors

		#region Client-Side Events

		/// <summary>
		/// Specifies a client-side function or a method in a code-behind file that you want to assign as a 
		/// JavaScript handler method.<br /> <b>Function signature:</b> myDataFilteringHandler(sender, eventArgs) <br />The parameters are:<br /> 
		/// <em>sender</em> The component that fires the event.<br/>
		/// <em>eventArgs</em> The event arguments that are defined in the framework.<br />
		/// </summary>
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelApplyFiltersEventArgs"})]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_DataFiltering")]
		[Editor(ClientSideEventEditorTypeName, typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DataFiltering
		{
			get
			{
				// An unset handler comes back as whatever the base store returns for an unused
				// slot. The DefaultValue attribute declares it as an empty string for designers
				// and serialization.
				return (string)this.GetProperty(DataFilteringID);
			}
			set
			{
				this.SetProperty(DataFilteringID, value);
			}
		}

		/// <summary>
		/// Specifies a client-side function or a method in a code-behind file that you want to assign as a 
		/// JavaScript handler method.<br /> <b>Function signature:</b> myDataFilteredHandler(sender, eventArgs) <br />The parameters are:<br /> 
		/// <em>sender</em> The component that fires the event.<br/>
		/// <em>eventArgs</em> The event arguments that are defined in the framework.<br />
		/// </summary>
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DataFilteredArgs"})]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_DataFiltered")]
		[Editor(ClientSideEventEditorTypeName, typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DataFiltered
		{
			get
			{
				return (string)this.GetProperty(DataFilteredID);
			}
			set
			{
				this.SetProperty(DataFilteredID, value);
			}
		}

		/// <summary>
		/// Specifies a client-side function or a method in a code-behind file that you want to assign as a 
		/// JavaScript handler method.<br /> <b>Function signature:</b> myColumnFilterAddedHandler(sender, eventArgs) <br />The parameters are:<br /> 
		/// <em>sender</em> The component that fires the event.<br/>
		/// <em>eventArgs</em> The event arguments that are defined in the framework.<br />
		/// </summary>
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ColumnFilterAddedArgs"})]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ColumnFilterAdded")]
		[Editor(ClientSideEventEditorTypeName, typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ColumnFilterAdded
		{
			get
			{
				return (string)this.GetProperty(ColumnFilterAddedID);
			}
			set
			{
				this.SetProperty(ColumnFilterAddedID, value);
			}
		}

		/// <summary>
		/// Specifies a client-side function or a method in a code-behind file that you want to assign as a 
		/// JavaScript handler method.<br /> <b>Function signature:</b> myFilterDropdownDisplayingHandler(sender, eventArgs) <br />The parameters are:<br /> 
		/// <em>sender</em> The component that fires the event.<br/>
		/// <em>eventArgs</em> The event arguments that are defined in the framework.<br />
		/// </summary>
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs"})]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_FilterDropdownDisplaying")]
		[Editor(ClientSideEventEditorTypeName, typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string FilterDropdownDisplaying
		{
			get
			{
				return (string)this.GetProperty(FilterDropdownDisplayingID);
			}
			set
			{
				this.SetProperty(FilterDropdownDisplayingID, value);
			}
		}

		/// <summary>
		/// Specifies a client-side function or a method in a code-behind file that you want to assign as a 
		/// JavaScript handler method.<br /> <b>Function signature:</b> myFilterDropdownDisplayedHandler(sender, eventArgs) <br />The parameters are:<br /> 
		/// <em>sender</em> The component that fires the event.<br/>
		/// <em>eventArgs</em> The event arguments that are defined in the framework.<br />
		/// </summary>
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs"})]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_FilterDropdownDisplayed")]
		[Editor(ClientSideEventEditorTypeName, typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string FilterDropdownDisplayed
		{
			get
			{
				return (string)this.GetProperty(FilterDropdownDisplayedID);
			}
			set
			{
				this.SetProperty(FilterDropdownDisplayedID, value);
			}
		}

		/// <summary>
		/// Specifies a client-side function or a method in a code-behind file that you want to assign as a 
		/// JavaScript handler method.<br /> <b>Function signature:</b> myFilterDropdownHidingHandler(sender, eventArgs) <br />The parameters are:<br /> 
		/// <em>sender</em> The component that fires the event.<br/>
		/// <em>eventArgs</em> The event arguments that are defined in the framework.<br />
		/// </summary>
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs"})]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_FilterDropdownHiding")]
		[Editor(ClientSideEventEditorTypeName, typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string FilterDropdownHiding
		{
			get
			{
				return (string)this.GetProperty(FilterDropdownHidingID);
			}
			set
			{
				this.SetProperty(FilterDropdownHidingID, value);
			}
		}

		/// <summary>
		/// Specifies a client-side function or a method in a code-behind file that you want to assign as a 
		/// JavaScript handler method.<br /> <b>Function signature:</b> myFilterDropdownHiddenHandler(sender, eventArgs) <br />The parameters are:<br /> 
		/// <em>sender</em> The component that fires the event.<br/>
		/// <em>eventArgs</em> The event arguments that are defined in the framework.<br />
		/// </summary>
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs"})]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_FilterDropdownHidden")]
		[Editor(ClientSideEventEditorTypeName, typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string FilterDropdownHidden
		{
			get
			{
				return (string)this.GetProperty(FilterDropdownHiddenID);
			}
			set
			{
				this.SetProperty(FilterDropdownHiddenID, value);
			}
		}
		#endregion

		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// The literal 7 must stay equal to DataFilteringID. Only the DataFiltering event
			// forces a postback here, async when the grid has EnableAjax set and a full postback
			// otherwise. Every other index keeps the base class behaviour.
			if (indexOfClientEventName == 7)  // DataFiltering
			{
				return this.Filtering.Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
			}
			else
			{
				return base.PostBackAction(indexOfClientEventName);
			}
		}
	}
	#endregion //FilteringClientEvents Class	

	// Filtering event args
	public class FilteringEventArgs : EventArgs
	{
		/// <summary>
		/// This is the filter collection about to be applied, passed through unchanged from the
		/// constructor argument.
		/// </summary>
		private ColumnFilters _columnFilters;
		private bool _cancel;

		public FilteringEventArgs(ColumnFilters columnFilters)
		{
			this._columnFilters = columnFilters;
		}

		public ColumnFilters ColumnFilters
		{
			get
			{
				return this._columnFilters;
			}
		}

		/// <summary>
		/// This is false unless a handler sets it. The raiser of the event is expected to skip
		/// applying the filters when it is true.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return this._cancel;
			}
			set
			{
				this._cancel = value;
			}
		}
	}

	/// <summary>
	/// Data for the event raised after filtering has been applied. It has no Cancel because the
	/// change has already happened.
	/// </summary>
	public class FilteredEventArgs : EventArgs
	{
		private ColumnFilters _columnFilters;

		public FilteredEventArgs(ColumnFilters columnFilters)
		{
			this._columnFilters = columnFilters;
		}

		public ColumnFilters ColumnFilters
		{
			get
			{
				return this._columnFilters;
			}
		}

	}
}
