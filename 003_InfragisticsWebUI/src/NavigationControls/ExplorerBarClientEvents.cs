using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{	
	// 05/10/06 - MCB - 6.3 - Added events for changing items
	//
	/// <summary>
	/// The ExplorerBarClientEvents class specifies which client-ide script functions are called when certain events occur within the Infragistics WebExplorerBar control.
	/// </summary>
	[ 
	TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
	ToolboxItem(false)
	]
	public class ExplorerBarClientEvents : ClientEventsBase
	{
        #region constants

        /// <summary>
        /// The IDs begin at 3, because lower slots belong to ClientEventsBase. Each ID must equal 3
        /// plus the position of its name in _namesLocal; for example, ItemSelected at index 7 gives
        /// 10.
        /// </summary>
        private const int ItemClickID = 3;
		private const int ItemCollapsedID = 4;
		private const int ItemCollapsingID = 5;
		private const int ItemExpandedID = 6;
		private const int ItemExpandingID = 7;
		// JM 05-23-06 BR12343
		private const int ItemHoveredID = 8;
		private const int ItemUnhoveredID = 9;
		private const int ItemSelectedID = 10;
		// JM 05-23-06 BR12342
		private const int ItemSelectingID = 11;

        private const int ItemPopulatedID = 12;
        private const int ItemPopulatingID = 13;        

        /// <summary>
        /// NumberOfPropertiesLocal is the count of local events (11). NumberOfProperties is 14,
        /// that is the 3 base slots plus those 11, and must grow when an event is added.
        /// </summary>
        private const int NumberOfPropertiesLocal = 11;
        protected const int NumberOfProperties = 14;

        #endregion //constants

		#region Constructor

		protected internal ExplorerBarClientEvents(WebExplorerBar owner, bool trackViewState) : 
			base(owner, trackViewState)
		{
			// The local names are appended after the base names, which makes the ID of each event
			// its index in the combined list.
			AddNames(_namesLocal);
		}

		#endregion //Constructor



		#region ClientEvent docs

		#region ItemClick
		/// <summary>
		/// Client-side event that gets fired after an item has been clicked.
		/// </summary>
		/// <remarks>
		/// <p class="body">An ExplorerBarCancelEventArgs is passed to the event as a parameter named eventArgs. The ExplorerBarCancelEventArgs class contains two properties, Item and Cancel.</p>
		/// </remarks>
		[ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
		[
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedDescription("LD_WEB_CE_ItemClick"),
		ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarCancelEventArgs" } )
		// AS 5/9/06 MCB 6.0
		// The client event should provide indication of whether this is serialized in design view
		//
		,SwitchToDesignView(true)
		]
		public string ItemClick 
		{
			// The ID passed here has to match this event's position in _namesLocal. Any mismatch
			// would link the handler to a different event.
			get { return this.GetProperty( ItemClickID ); }
			set { this.SetProperty( ItemClickID, value ); }
		}
		#endregion //ItemClick

		#region ItemCollapsed
		/// <summary>
		/// Client-side event that gets fired after an item has been collapsed.
		/// </summary>
		/// <remarks>
		/// <p class="body">An ExplorerBarEventArgs is passed to the event as a parameter named eventArgs. The ExplorerBarEventArgs class contains one property, Item.</p>
		/// </remarks>
		[ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
		[
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedDescription("LD_WEB_CE_ItemCollapsed"),
		ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarEventArgs" } ),
		// AS 5/9/06 MCB 6.0
		// The client event should provide indication of whether this is serialized in design view
		//
		SwitchToDesignView(true)
		]
		public string ItemCollapsed 
		{
			get { return this.GetProperty( ItemCollapsedID ); }
			set { this.SetProperty( ItemCollapsedID, value ); }
		}
		#endregion //ItemCollapsed

		#region ItemCollapsing
		/// <summary>
		/// Client-side event that gets fired when an item is collapsing.
		/// </summary>
		/// <remarks>
		/// <p class="body">An ExplorerBarCancelEventArgs is passed to the event as a parameter named eventArgs. The ExplorerBarCancelEventArgs class contains two properties, Item and Cancel.</p>
		/// </remarks>
		[ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
		[
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedDescription("LD_WEB_CE_ItemCollapsing"),
		ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarCancelEventArgs" } )
		// AS 5/9/06 MCB 6.0
		// The client event should provide indication of whether this is serialized in design view
		//
		,SwitchToDesignView(true)
		]
		public string ItemCollapsing 
		{
			get { return this.GetProperty( ItemCollapsingID ); }
			set { this.SetProperty( ItemCollapsingID, value ); }
		}
		#endregion //ItemCollapsing

		#region ItemExpanded
		/// <summary>
		/// Client-side event that gets fired after an item has been expanded.
		/// </summary>
		/// <remarks>
		/// <p class="body">An ExplorerBarEventArgs is passed to the event as a parameter named eventArgs. The ExplorerBarEventArgs class contains one property, Item.</p>
		/// </remarks>
		[ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
		[
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedDescription("LD_WEB_CE_ItemExpanded"),
		ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarEventArgs" } ),
		// AS 5/9/06 MCB 6.0
		// The client event should provide indication of whether this is serialized in design view
		//
		SwitchToDesignView(true)
		]
		public string ItemExpanded 
		{
			get { return this.GetProperty( ItemExpandedID ); }
			set { this.SetProperty( ItemExpandedID, value ); }
		}
		#endregion //ItemExpanded

		#region ItemExpanding
		/// <summary>
		/// Client-side event that gets fired when an item is about to be expanded.
		/// </summary>
		/// <remarks>
		/// <p class="body">An ExplorerBarCancelEventArgs is passed to the event as a parameter named eventArgs. The ExplorerBarCancelEventArgs class contains two properties, Item and Cancel.</p>
		/// </remarks>
		[ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
		[
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedDescription("LD_WEB_CE_ItemExpanding"),
		ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarCancelEventArgs" } )
		// AS 5/9/06 MCB 6.0
		// The client event should provide indication of whether this is serialized in design view
		//
		,SwitchToDesignView(true)
		]
		public string ItemExpanding 
		{
			get { return this.GetProperty( ItemExpandingID ); }
			set { this.SetProperty( ItemExpandingID, value ); }
		}
		#endregion //ItemExpanding

		// JM 05-23-06 BR12343
		#region ItemHovered
		/// <summary>
		/// Client-side event that gets fired when the mouse hovers over an item.
		/// </summary>
		/// <remarks>
		/// <p class="body">An ExplorerBarEventArgs is passed to the event as a parameter named eventArgs. The ExplorerBarEventArgs class contains one property, Item.</p>
		/// </remarks>
		[ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
		[
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedDescription("LD_WEB_CE_ItemHovered"),
		ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarEventArgs" } ),
		// AS 5/9/06 MCB 6.0
		// The client event should provide indication of whether this is serialized in design view
		//
		SwitchToDesignView(true)
		]
		public string ItemHovered 
		{
			get { return this.GetProperty( ItemHoveredID ); }
			set { this.SetProperty( ItemHoveredID, value ); }
		}
		#endregion //ItemHovered

		// JM 05-23-06 BR12343
		#region ItemUnHovered
		/// <summary>
		/// Client-side event that gets fired when the mouse leaves an item.
		/// </summary>
		/// <remarks>
		/// <p class="body">An ExplorerBarEventArgs is passed to the event as a parameter named eventArgs. The ExplorerBarEventArgs class contains one property, Item.</p>
		/// </remarks>
		[ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
		[
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedDescription("LD_WEB_CE_ItemUnHovered"),
		ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarEventArgs" } ),
		// AS 5/9/06 MCB 6.0
		// The client event should provide indication of whether this is serialized in design view
		//
		SwitchToDesignView(true)
		]
		public string ItemUnhovered 
		{
			get { return this.GetProperty( ItemUnhoveredID ); }
			set { this.SetProperty( ItemUnhoveredID, value ); }
		}
		#endregion //ItemUnHovered

		#region ItemSelected
		/// <summary>
		/// Client-side event that gets fired after an item has been selected.
		/// </summary>
		/// <remarks>
		/// <p class="body">An ExplorerBarItemSelectedEventArgs is passed to the event as a parameter named eventArgs. The ExplorerBarItemSelectedEventArgs class contains two properties, OldSelectedItem and NewSelectedItem.</p>
		/// </remarks>
		[ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
		[
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedDescription("LD_WEB_CE_ItemSelected"),
		ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarItemSelectedEventArgs" } )
		// AS 5/9/06 MCB 6.0
		// The client event should provide indication of whether this is serialized in design view
		//
		,SwitchToDesignView(true)
		]
		public string ItemSelected 
		{
			get { return this.GetProperty( ItemSelectedID ); }
			set { this.SetProperty( ItemSelectedID, value ); }
		}

		#endregion //ItemSelected

		// JM 05-23-06 BR12342
		#region ItemSelecting
		/// <summary>
		/// Client-side event that gets fired when an item is about to be selected.
		/// </summary>
		/// <remarks>
		/// <p class="body">An ExplorerBarItemSelectedEventArgs is passed to the event as a parameter named eventArgs. The ExplorerBarItemSelectedEventArgs class contains two properties, OldSelectedItem and NewSelectedItem.</p>
		/// </remarks>
		[ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
		[
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedDescription("LD_WEB_CE_ItemSelecting"),
		ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarItemSelectedEventArgs" } )
		// AS 5/9/06 MCB 6.0
		// The client event should provide indication of whether this is serialized in design view
		//
		,SwitchToDesignView(true)
		]
		public string ItemSelecting 
		{
			get { return this.GetProperty( ItemSelectingID ); }
			set { this.SetProperty( ItemSelectingID, value ); }
		}

		#endregion //ItemSelecting

		#region ItemPopulated

		/// <summary>
		/// Invoked after this node's children have been populated.
		/// </summary>
        /// <remarks>
        /// <p class="body">An ExplorerBarEventArgs event object is passed to the event as a parameter named eventArgs.</p>
        /// </remarks>
        [
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
        LocalizedDescription("LD_WEB_CE_ItemPopulated"),
		ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarEventArgs" } ),
		SwitchToDesignView(true),
		DefaultValue( "" )
		]
		public string ItemPopulated 
		{
			get { return this.GetProperty( ItemPopulatedID ); }
			set { this.SetProperty( ItemPopulatedID, value ); }
		}

		#endregion //ItemPopulated

		#region ItemPopulating

        /// <summary>
        /// Invoked when this node is about to be populated with its child nodes.
        /// </summary>
        /// <remarks>
        /// <p class="body">An ExplorerBarCancelEventArgs event object is passed to the event as a parameter named eventArgs.</p>
        /// </remarks>
        [
        NotifyParentProperty( true ),
        Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
        LocalizedDescription("LD_WEB_CE_ItemPopulating"),
		ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebExplorerBar", "eventArgs", "Infragistics.Web.UI.ExplorerBarCancelEventArgs" } ),
		SwitchToDesignView(true),
		DefaultValue( "" )
		]
		public string ItemPopulating 
		{
			get { return this.GetProperty( ItemPopulatingID ); }
			set { this.SetProperty( ItemPopulatingID, value ); }
		}

		#endregion //ItemPopulating

		#endregion //ClientEvent docs

		#region Overrides

		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// indexOfClientEventName is an index into the combined list of names, so it can be
			// compared directly with the ID constants.
			int enumValue = indexOfClientEventName;
			// AS 5/17/06 BR11884
			// The postback should be dependent upon the AutoPostback which
			// if set to WEbControl configuration uses the control level auto postback setting
			//
			switch (enumValue)
			{
				// Every event except ItemClick goes to the base class, which applies the
				// control-level AutoPostBack setting.
				default:
					// AS 5/17/06 BR11884
					return base.PostBackAction(indexOfClientEventName);
				// ItemClick uses the control's own ItemClick flag only when a server ItemClick
				// handler exists. Otherwise the base setting applies, so a postback is not
				// requested when nobody handles it.
				case ItemClickID:
					{
						// The owner is assumed to be a WebExplorerBar, because the constructor
						// only accepts one. A different owner would cause a null dereference here.
						WebExplorerBar owner = this.Owner as WebExplorerBar;

						// MD 10/20/11 - TFS82554
						// We should just check whether click should cause a postback once. This can prevent invalid event registration issues.
						if ( owner.HasItemClick )
							return owner.AutoPostBackFlags.ItemClick;
						
						// AS 5/17/06 BR11884
						return base.PostBackAction(indexOfClientEventName);
					}
			}
		}

		#endregion //Overrides

		#region Private Data
		/// <summary>
		/// The order of this list defines the event IDs above: entry i corresponds to ID 3 + i. Any
		/// name added or moved needs matching changes to the IDs and the counts.
		/// </summary>
		private static string[] _namesLocal = 
			{ 
				"ItemClick", 
				"ItemCollapsed", 
				"ItemCollapsing", 
				"ItemExpanded", 
				"ItemExpanding", 
				// JM 05-23-06 BR12343
				"ItemHovered", 
				"ItemUnhovered", 
				"ItemSelected", 

				// JM 05-23-06 BR12342
				"ItemSelecting", 

				// JJ 10-17-06
				"ItemPopulated", 
				"ItemPopulating" 
			};
		#endregion //Private Data
	}


}
