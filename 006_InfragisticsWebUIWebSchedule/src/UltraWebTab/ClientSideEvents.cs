using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI;

using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	/// <summary>
	/// A class that represents the WebTab's client-side events.
	/// </summary>
    public class ClientSideEvents : IStateManager
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ClientSideEvents class.
		/// </summary>
		public ClientSideEvents( )
		{
		}

		/// <summary>
		/// Initializes a new instance of the ClientSideEvents class.
		/// </summary>
		internal ClientSideEvents( bool isTrack )
		{
			// By default the viewState is not tracked
			if ( isTrack )
				((IStateManager)this).TrackViewState();
		}

		#endregion Constructors
		
		#region Member Declarations


        /// <summary>
        /// These keys name the entries in this object's view state. Each must stay unique and
        /// unchanged, since state saved on one request is read back by the same key on the next.
        /// </summary>
        internal const string Initialize_Tabs = "C_A";
		internal const string After_Select = "C_B";
		internal const string Before_Select = "C_C";
		internal const string Mouse_Over   = "C_D";
		internal const string Mouse_Out    = "C_E";
		internal const string Click_ID    = "C_F";

        internal const string BeforeAsyncSubmit_ID  = "C_G";
        internal const string BeforeAsyncResponse_ID = "C_K";
        internal const string AfterAsyncResponse_ID = "C_L";

        /// <summary>
        /// Every handler property uses this assembly-qualified type name as its design-time editor.
        /// The string must match the deployed design assembly exactly, or the editor cannot be
        /// loaded.
        /// </summary>
        private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        #endregion Member Declarations

		#region Properties

        #region InitializeTabs

        /// <summary>
        /// Specifies the client-side event handler that will be invoked as the WebTab is being initialized.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_ClientSideEvents_P_InitializeTabs")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oWebTab")]
        public string InitializeTabs
        {
            // An unset key reads as the empty string, and HasData and ToString treat that as no
            // handler. The other handler properties follow the same pattern with their own keys.
            get { return StyleHelper.GetProp(this.ViewState, Initialize_Tabs, String.Empty); }
            set { StyleHelper.SetProp(this.ViewState, Initialize_Tabs, value, String.Empty); }
        }

        #endregion //InitializeTabs

        #region AfterSelectedTabChange

        /// <summary>
        /// Specifies the client-side event handler that will be invoked after a Tab has been clicked to select it.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_ClientSideEvents_P_AfterSelectedTabChange")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oWebTab, oTab, oEvent")]
        public string AfterSelectedTabChange
        {
            get { return StyleHelper.GetProp(this.ViewState, After_Select, String.Empty); }
            set { StyleHelper.SetProp(this.ViewState, After_Select, value, String.Empty); }
        }

        #endregion //AfterSelectedTabChange

        #region BeforeSelectedTabChange

        /// <summary>
        /// Specifies the client-side event handler that will be invoked after a Tab has been clicked to select it but before the Click event and the new Tab has begun loading data.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeSelectedTabChange")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oWebTab, oTab, oEvent")]
        public string BeforeSelectedTabChange
        {
            get { return StyleHelper.GetProp(this.ViewState, Before_Select, String.Empty); }
            set { StyleHelper.SetProp(this.ViewState, Before_Select, value, String.Empty); }
        }

        #endregion //BeforeSelectedTabChange

		#region MouseOver

		/// <summary>
		/// Specifies the client-side event handler that will be invoked when you position the mouse pointer over a Tab or the ContentPane area.
		/// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_ClientSideEvents_P_MouseOver")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oWebTab, oTab, oEvent")]
		public string MouseOver
		{
			get { return StyleHelper.GetProp(this.ViewState, Mouse_Over, String.Empty); }
			set { StyleHelper.SetProp(this.ViewState, Mouse_Over, value, String.Empty); }
		}

		#endregion MouseOver

		#region MouseOut

		/// <summary>
		/// Specifies the client-side event handler that will be invoked when you position the mouse pointer off a Tab or the ContentPane area.
		/// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_ClientSideEvents_P_MouseOut")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oWebTab, oTab, oEvent")]
		public string MouseOut
		{
			get { return StyleHelper.GetProp(this.ViewState, Mouse_Out, String.Empty); }
			set { StyleHelper.SetProp(this.ViewState, Mouse_Out, value, String.Empty); }
		}

		#endregion MouseOut

		#region Click

		/// <summary>
		/// Specifies the client-side event handler that will be invoked when you click a Tab or the ContentPane area.
		/// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_ClientSideEvents_P_Click")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oWebTab, oTab, oEvent")]
		public string Click
		{
			get { return StyleHelper.GetProp(this.ViewState, Click_ID, String.Empty); }
			set { StyleHelper.SetProp(this.ViewState, Click_ID, value, String.Empty); }
		}

        #endregion Click

        #region BeforeAsyncSubmit

        /// <summary>
        /// Specifies the JavaScript event handler that will be invoked before an asynchronous postback (or callback) occurs.
        /// </summary>
        /// <remarks>
        /// <p class="body">The WebTab's BeforeAsyncSubmit event occurs before an asynchronous postback (or callback) occurs. You can use the BeforeAsyncSubmit event cancel the asynchronous postback if needed. The event passes the client-side tab object and the tab index to the event handler.</p>
        /// </remarks>
        /// <value>
        /// <p class="body">Type: <b>string</b></p>
        /// </value>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeAsyncSubmit")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oWebTab, notUsed, oEvent, id")]
        public string BeforeAsyncSubmit
        {
            get { return StyleHelper.GetProp( this.ViewState, BeforeAsyncSubmit_ID, String.Empty ); }
            set { StyleHelper.SetProp( this.ViewState, BeforeAsyncSubmit_ID, value, String.Empty ); }
        }

        #endregion // BeforeAsyncSubmit

        #region BeforeAsyncResponse

        /// <summary>
        /// Specifies the JavaScript event handler that will be invoked before an asynchronous postback (or callback) response gets processed.
        /// </summary>
        /// <remarks>
        /// <p class="body">The WebTab's BeforeAsyncResponse event occurs before an asynchronous postback (or callback) response gets processed. You can use the BeforeAsyncResponse event cancel processing of the asynchronous response if needed. The event passes the client-side tab object and the tab index to the event handler.</p>
        /// </remarks>
        /// <value>
        /// <p class="body">Type: <b>string</b></p>
        /// </value>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeAsyncResponse")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oWebTab, oWebTab, oEvent")]
        public string BeforeAsyncResponse
        {
            get { return StyleHelper.GetProp( this.ViewState, BeforeAsyncResponse_ID, String.Empty ); }
            set { StyleHelper.SetProp( this.ViewState, BeforeAsyncResponse_ID, value, String.Empty ); }
        }

        #endregion // BeforeAsyncResponse

        #region AfterAsyncResponse

        /// <summary>
        /// Specifies the JavaScript event handler that will be invoked after an asynchronous postback (or callback) response gets processed.
        /// </summary>
        /// <remarks>
        /// <p class="body">The WebTab's AfterAsyncResponse event occurs after the asynchronous postback (or callback) response has been processed. The event passes the client-side tab object and the tab index to the event handler.</p>
        /// </remarks>
        /// <value>
        /// <p class="body">Type: <b>string</b></p>
        /// </value>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_ClientSideEvents_P_AfterAsyncResponse")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oWebTab, oWebTab, oEvent")]
        public string AfterAsyncResponse
        {
            get { return StyleHelper.GetProp( this.ViewState, AfterAsyncResponse_ID, String.Empty ); }
            set { StyleHelper.SetProp( this.ViewState, AfterAsyncResponse_ID, value, String.Empty ); }
        }

        #endregion // AfterAsyncResponse

        #endregion//Properties

		#region Methods
		#region Overrides

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>An empty string if no event handler has been set; otherwise a localized text stating that data has been set.</returns>
		public override string ToString()
		{
			if ( ! HasData( this ) )
				return String.Empty;

			return SR.GetString( "UltraWebTab_HasData" );
		}
		#endregion Overrides

        #region Reset

        /// <summary>
		/// Resets all the client-side event handlers to their default values.
		/// </summary>
		public void Reset()
		{
			// Assigns through the properties, so the cleared values go into the view state like
			// any other setting. A new handler property must be added here, in CopyFrom and in
			// HasData.
			this.InitializeTabs         = String.Empty;
			this.AfterSelectedTabChange = String.Empty;
			this.BeforeSelectedTabChange = String.Empty;
			this.MouseOver              = String.Empty;
			this.MouseOut               = String.Empty;
			this.Click                  = String.Empty;
        
            this.BeforeAsyncSubmit       = String.Empty;
            this.BeforeAsyncResponse     = String.Empty;
            this.AfterAsyncResponse      = String.Empty;
        }

        #endregion //Reset

        #region CopyFrom

        /// <summary>
        /// Copies the ClientSideEvents object from another instance.
        /// </summary>
        /// <param name="source">The ClientSideEvents object to copy from. If null, resets this object to its default state.</param>
        public void CopyFrom( ClientSideEvents source )
        {
            // A null source is treated as a request to clear every handler, not as an error.
            if ( null == source )
            {
                this.Reset( );
                return;
            }
            
            // Copies one property at a time into this object's own view state. The source's state
            // bag is never shared.
            this.InitializeTabs          = source.InitializeTabs;
            this.AfterSelectedTabChange  = source.AfterSelectedTabChange;
            this.BeforeSelectedTabChange = source.BeforeSelectedTabChange;
            this.MouseOver               = source.MouseOver;
            this.MouseOut                = source.MouseOut;
            this.Click                   = source.Click;
        
            this.BeforeAsyncSubmit       = source.BeforeAsyncSubmit;
            this.BeforeAsyncResponse     = source.BeforeAsyncResponse;
            this.AfterAsyncResponse      = source.AfterAsyncResponse;
        }

        #endregion // CopyFrom

        #region HasData

        /// <summary>
        /// Null counts as having no handlers. Each getter's Length is read directly, so this relies
        /// on every getter returning a non-null string.
        /// </summary>
        internal static bool HasData( ClientSideEvents events )
        {
            if ( null == events )
                return false;

            return events.InitializeTabs.Length > 0 ||
                   events.BeforeSelectedTabChange.Length > 0 ||
                   events.AfterSelectedTabChange.Length > 0 ||
                   events.MouseOver.Length > 0 ||
                   events.MouseOut.Length > 0 ||
                   events.Click.Length > 0 ||
                   events.BeforeAsyncSubmit.Length > 0 ||
                   events.BeforeAsyncResponse.Length > 0 ||
                   events.AfterAsyncResponse.Length > 0;
        }


        #endregion HasData

        #region IStateManager Interface
		// StateBag to hold changes made post-page load
        internal bool isTrackingViewState;
        internal StateBag		  viewState;

		/// <summary>
		/// The bag is created on first use. If tracking started before that, the new bag is tracked
		/// at once, so later sets are still saved as changes.
		/// </summary>
		internal StateBag ViewState
		{
			get
			{
				if (this.viewState == null)
				{
					// The false argument makes key lookups case-sensitive.
					this.viewState = new StateBag(false);

					// always track new view states by default
					if (this.isTrackingViewState)
						((IStateManager)this.viewState).TrackViewState();
				}

				return this.viewState;
			}
		}

        bool IStateManager.IsTrackingViewState
		{ 
			get{ return this.isTrackingViewState; }
		}

		/// <summary>
		/// Goes through the ViewState property, so loading creates the bag when none exists yet.
		/// </summary>
		void IStateManager.LoadViewState( object savedState )
		{
			((IStateManager)this.ViewState).LoadViewState( savedState);
		}

		object IStateManager.SaveViewState( )
		{
			// Returns null when no property was ever read or written, leaving nothing to persist.
			if (this.viewState != null)
				return ((IStateManager)this.viewState).SaveViewState( );

			return null;
		}

		void IStateManager.TrackViewState( )
		{
			// Repeated calls are harmless. When the bag does not exist yet, the ViewState getter
			// starts tracking once it is created.
			if (this.isTrackingViewState)
				return;

			this.isTrackingViewState = true;

			if (this.viewState != null)
				((IStateManager)this.viewState).TrackViewState( );
		}

		#endregion IStateManager Interface

		#endregion Methods
	}
}
