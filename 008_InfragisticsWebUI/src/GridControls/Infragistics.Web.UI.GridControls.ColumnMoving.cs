using System;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Defines the client event information for the <see cref="WebDataGrid"/> when column moving behavior is enabled.
	/// </summary>
	public class ColumnMovingClientEvents : BehaviorClientEventsBase
	{
#region Members
/// <summary>
/// IDs 3 to 6 start after the slots the base class already uses, so the four local names occupy the
/// last four of NumberOfProperties (7) slots: 3 + 4 = 7.
/// </summary>
const int HeaderDragStartID	= 3;
const int HeaderMoveID	= 4;
const int HeaderDroppedID	= 5;
const int HeaderDragEndID	= 6;
/// <summary>
/// Must equal the length of _namesLocal; the array is declared with this size, so a mismatch fails
/// to compile.
/// </summary>
const int NumberOfPropertiesLocal	= 4;
/// <summary>
/// Total slot count including base-class properties; a subclass adding its own events numbers them
/// from this value onward.
/// </summary>
protected const int NumberOfProperties = 7;

#endregion // Members

		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="trackViewState">If true, we track viewstate changes.</param>
		public ColumnMovingClientEvents(WebDataGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The names are appended in array order, so each name's position has to line up with
			// its ID constant: HeaderDragStart with 3, through HeaderDragEnd with 6.
			AddNames(_namesLocal);
		}
		/// <summary>
		/// Names for all the properties of ColumnMovingClientEvents.
		/// </summary>
		private static string[] _namesLocal = new string[NumberOfPropertiesLocal] 
		{ "HeaderDragStart", "HeaderMove", "HeaderDropped", "HeaderDragEnd" };

		/// <summary>
		/// Gets/sets the name of the function to call when the header drag behavior starts. 
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderDragStartEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_CV_HeaderDragStart")]
		public string HeaderDragStart
		{
			get
			{
				// The value is the name of a client-side script function, not script code; an
				// empty string means no handler, matching DefaultValue("").
				return this.GetProperty(HeaderDragStartID);
			}
			set
			{
				// Stored through the shared property store, so the change takes part in view state
				// tracking when the owner was built with trackViewState true.
				this.SetProperty(HeaderDragStartID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of the function to call when the header drag behavior when the headers is moved.  
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderMoveEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_CV_HeaderMove")]
		public string HeaderMove
		{
			get
			{
				return this.GetProperty(HeaderMoveID);
			}
			set
			{
				this.SetProperty(HeaderMoveID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of the function to call when the header drag behavior completes with a column dropped into a position. 
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderDroppedEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_CV_HeaderDropped")]
		public string HeaderDropped
		{
			get
			{
				return this.GetProperty(HeaderDroppedID);
			}
			set
			{
				this.SetProperty(HeaderDroppedID, value);
			}
		}

		/// <summary>
		/// Gets/sets the name of the function to call when the header drag behavior ends. 
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderDragEndEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_CV_HeaderDragEnd")]
		public string HeaderDragEnd
		{
			get
			{
				return this.GetProperty(HeaderDragEndID);
			}
			set
			{
				this.SetProperty(HeaderDragEndID, value);
			}
		}

	}



	/// <summary>
	/// A representation of the columns that have moved.
	/// </summary>
	public class ColumnMovingEventArgs : EventArgs
	{
		/// <summary>
		/// Both fields are set only in the constructor and have no setters, so handlers see the
		/// values fixed when the event was raised.
		/// </summary>
		private ControlDataField _column;
		private int _previousVisibleIndex;

		/// <summary>
		/// Instantiates an instance of the ColumnMovingEventArgs class.
		/// </summary>
		public ColumnMovingEventArgs(ControlDataField column, int previousVisibleIndex)
		{
			_column = column;
			// The index before the move; the column's current position is read from the column
			// itself.
			_previousVisibleIndex = previousVisibleIndex;
		}

		/// <summary>
		/// Returns the column that is being moved.
		/// </summary>
		public ControlDataField Column
		{
			get
			{
				return _column;
			}
		}

		/// <summary>
		/// Returns the original visible index.
		/// </summary>
		public int PreviousVisibleIndex
		{
			get
			{
				return _previousVisibleIndex;
			}
		}
	}

}
