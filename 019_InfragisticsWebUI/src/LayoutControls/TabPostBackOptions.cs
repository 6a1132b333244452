using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Data;

using Infragistics.Web.UI.Shared;
using Infragistics.Web ;
namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// This represents the postback options of the WebTab.
	/// </summary>
	public class TabPostBackOptions
	{
		/// <summary>
		/// The IDs run AO0 to AO7 and must match NumberOfProps, because Reset and IsEmpty rebuild
		/// them as "AO" plus an index.
		/// </summary>
		private const string EnableAjaxID = "AO0";
		private const string EnableDynamicUpdatePanelsID = "AO1";
		private const string EnableAsyncUpdateAllTabsID = "AO2";
		private const string EnableReloadingUnselectedTabID = "AO3";
		private const string EnableReloadingOnTabClickID = "AO4";
		private const string EnableLoadOnDemandID = "AO5";
		private const string EnableLoadOnDemandUrlID = "AO6";
		private const string EnableLoadOnDemandViewStateID = "AO7";

		private const int NumberOfProps = 8;

		#region Private Members
		private WebTab _owner = null;
		#endregion

		#region Constructors
		internal TabPostBackOptions( WebTab owner ) 
		{
			this._owner = owner; 
		}
		#endregion // Constructors

		/// <summary>
		/// Load UI Strings From Resource
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			if( IsEmpty )
				return string.Empty; 

			string s = SR.GetString("LD_HasData");

			if( s != null && s.Length > 0 )
			{
				return s;
			}
			else
			{
				return "(Has Data)";
			}

		}
		/// <summary>
		/// Enables or disables the auto-postback feature for the Tabs. By default it is disabled which implies that
		/// the WebTab will not produce partial postbacks on tab-click.
		/// Note: The unlimited tabs mode does not support AJAX.
		/// </summary>
		[DefaultValue( false )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableAjax")]
		public bool EnableAjax
		{
			get
			{
				// Stored as "1" when on and empty when off, so the default is false.
				return GetValue( EnableAjaxID ).Length > 0;
			}
			set
			{
				// An assignment that does not change the value returns early, so CheckTemplates is
				// not run for it.
				if( this.EnableAjax == value ) return;
				SetValue( EnableAjaxID, (value ?  "1" : "" ) );


				// Switching AJAX on or off asks the owner to check its templates again.
				if( this._owner != null )
					this._owner.CheckTemplates();
			}
		}

		/// <summary>
		/// Enables and disables the ability for dynamical adding update panels in the partial postbacks results. For this ability to work properly,
		/// ScriptManager control must be presented on the page. If no ScriptManager is presented - the WebTab will automatically render a simple 
		/// version of Microsoft.Web.UI.Script manager and will join it.
		/// </summary>
		[DefaultValue( true )]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableDynamicUpdatePanels")]
		public bool EnableDynamicUpdatePanels
		{
			get
			{
				// This flag is inverted: an empty entry means true, and "1" is stored only when
				// the option is turned off.
				return GetValue(EnableDynamicUpdatePanelsID).Length == 0;
			}
			set
			{
				if( this.EnableDynamicUpdatePanels == value ) return;
				// The value is written inverted, so "" means enabled.
				SetValue( EnableDynamicUpdatePanelsID, (value ?  "" : "1" ) );
				
				if( this._owner != null )
					this._owner.CheckTemplates();
			}
		}

		/// <summary>
		/// Enables and disables the ability for updating unselected tabs in the partial post back. By default when this ability is turned off only
		/// the selected tab is parsed into the update panels, which reduces the bandwith and tries to make the control to work faster. If enabled,
		/// tabs which will not result in posing an error in the parsing are stored in the update panels and will be refreshed on your client.
		/// Warning: The entities such as server Repeaters and nested Update Panels as well as User Controls which haven't reached the PreRender method,
		/// will result in an error in the parsing, so please make sure to use this ability with care.
		/// </summary>
		[DefaultValue( false )]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableAsyncUpdateAllTabs")]
		public bool EnableAsyncUpdateAllTabs
		{
			get
			{
				return GetValue( EnableAsyncUpdateAllTabsID ).Length > 0;
			}
			set
			{
				// Unlike the neighbouring flags, changing this one does not call CheckTemplates.
				SetValue( EnableAsyncUpdateAllTabsID, (value ?  "1" : "" ) );
			}
		}
		/// <summary>
		/// Enables and dissables reloading of the UnSelected tab. Again, this option is only valid when EnableAjax is set to true, otherwise it has no meaning. 
		/// The default value is set to false which means that transition between the contents of the tabs do not include server trips and using the 
		/// state of the client content panels which is defined previously. When this option is turned on, every switch to a non active tab will double
		/// the current load of the control and make the load virtually 2 times more heavy.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableReloadingUnselectedTab")]
		[DefaultValue( false )]
		public bool EnableReloadingUnselectedTab
		{
			get
			{
				return GetValue( EnableReloadingUnselectedTabID ).Length > 0;
			}
			set
			{
				// Changing this flag asks the owner to check its templates again. Assigning the
				// same value does nothing.
				if( EnableReloadingUnselectedTab == value ) return;
				SetValue( EnableReloadingUnselectedTabID, (value ?  "1" : "" ) );

				if( this._owner != null )
					this._owner.CheckTemplates();
			}
		}

		/// <summary>
		/// Enables or disables the reloading on tab-click, in order to cause reload of the active tab each time a tab is selected that reload of the 
		/// homepages will be executed OR reload of the current tab is turned on. It should be noted that if reload of the unselected tab is turned on
		/// you will feel no difference because all tabs will be reloaded whenever a tab is clicked. By default no reloading of the current tab is turned on
		/// which implies that it would be refreshed at each injection. Use this feature carefully because it will cause small issues in the scrolling 
		/// of the page when the content of the pane inside WebTab is pushed outside of the view and the WebTab is refreshed. 
		/// </summary>
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableReloadingOnTabClick")]
		[NotifyParentProperty(true)]
		[DefaultValue( false )]
		public bool EnableReloadingOnTabClick
		{
			get
			{
				return GetValue( EnableReloadingOnTabClickID ).Length > 0;
			}
			set
			{
				// This flag does not trigger CheckTemplates.
				SetValue( EnableReloadingOnTabClickID, (value ?  "1" : "" ) );
			}
		}

		/// <summary>
		/// Enable and disable page-load-on-demand for the WebTab. page-load-on-demand allows the WebTab to handle all of its communications client-server
		/// automatically by its own - when a tab has a LoadOnDemandUrl and an associated content pane with fixed height which is not resizable, however
		/// it could be outsized (for example - with ContentPaneDefault max-height is 300) so the content is still visible - it will trigger loading of
		/// the URL in the pane - only when the Tab is clicked or when the user tries to scroll up / down on it. The Load Balancing behaviour will be
		/// enabled as well. This option indicates that all tabs could be loaded on demand.
		/// </summary>
		[DefaultValue( false )]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableLoadOnDemand")]
		public bool EnableLoadOnDemand
		{
			get
			{
				return GetValue( EnableLoadOnDemandID ).Length > 0;
			}
			set
			{
				// Changing this flag asks the owner to check its templates again. Assigning the
				// same value does nothing.
				if( EnableLoadOnDemand == value ) return;
				SetValue( EnableLoadOnDemandID, (value ?  "1" : "" ) );
				
				if( this._owner != null )
					this._owner.CheckTemplates();
			}
		}

		/// <summary>
		/// This option indicates the event behaviour in case a Load Balancing must be performed for a tab which has LoadOnDemandUrl property and
		/// the particular url gets injected into the container pane - the WebTab will fire an event on the server. If this event has associated
		/// event handler, it will be executed.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableLoadOnDemandUrl")]
		[DefaultValue( false )]
		public bool EnableLoadOnDemandUrl
		{
			get
			{
				return GetValue( EnableLoadOnDemandUrlID ).Length > 0;
			}
			set
			{
				// This flag is separate from the per-tab ContentTabItem.EnableLoadOnDemandUrl,
				// which is kept under its own key.
				SetValue( EnableLoadOnDemandUrlID, (value ?  "1" : "" ) );
			}
		}

		/// <summary>
		/// If this option is set to true, then any tab which has EnableLoadOnDemand, will check all its nested tabs and for all of them
		/// which also has LoadOnDemandOptions set to true, this option will be injected into the hidden list with tabs, which should not be
		/// cleared from viewState.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableLoadOnDemandViewState")]
		public bool EnableLoadOnDemandViewState
		{
			get
			{
				// This flag is inverted: an empty entry means true, which matches the DefaultValue
				// of true.
				return GetValue(EnableLoadOnDemandViewStateID).Length == 0;
			}
			set
			{
				SetValue( EnableLoadOnDemandViewStateID, (value ?  "" : "1" ) );
			}
		}

		/// <summary>
		/// Returns the number based on id.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		internal string GetValue( string id ) 
		{ 
			if ( _owner == null ) 
				return string.Empty; 
			return _owner.GetSubValue( id,  string.Empty); 
		}

		/// <summary>
		/// Sets the value based on its id.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="val"></param>
		internal void SetValue( string id, string val ) 
		{ 
			if( _owner == null ) 
				return; 
			_owner.SetSubValue( id, val  ); 
		}

		/// <summary>
		/// Resets all to empty.
		/// </summary>
		public void Reset() 
		{
			if( _owner == null ) return;
			// Clears only the entries that hold a value. Inverted flags go back to true and the
			// others go back to false.
			for( int i = 0 ; i < NumberOfProps ; i++ )
			{
				if( this.GetValue( "AO" + i.ToString() ).Length > 0 )
					this.SetValue( "AO" + i.ToString(), string.Empty );
			}
		}

		/// <summary>
		/// Returns if thowe all propertys are not set.
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsEmpty
		{
			get
			{
				if (_owner == null) return true;
				// An inverted flag that has been turned off stores "1", so it also makes the
				// options count as non-empty.
				for( int i = 0 ; i < NumberOfProps ; i++ )
				{
					if( this.GetValue( "AO" + i.ToString() ).Length > 0 )
						return false;
				}
				return true;
			}
		}
	}
}
