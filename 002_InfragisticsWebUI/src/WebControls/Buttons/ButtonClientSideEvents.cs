using System;
using System.ComponentModel; 
using System.ComponentModel.Design; 
using System.Drawing.Design; 
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls; 
using Infragistics.WebUI.Shared; 
using Infragistics.WebUI.Util.Serialization; 
using Infragistics.WebUI.Design; 

namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <summary>
	/// Exposes the list of client-side events supported by the WebButton object. These events
	/// are raised by the object when the corresponding actions are taken inside the web browser.
	/// </summary>
	public class ButtonClientSideEvents : IStateManager
	{
		#region Desktop constants

		/// <summary>
		/// View-state keys for the event scripts. They must stay unique and unchanged, or scripts
		/// saved on a postback are lost or read into the wrong event.
		/// </summary>
		private const string InitializeID = "A";
		private const string ClickID = "B";

		private const string PaintID = "C";
		private const string KeyDownID = "D";
		private const string KeyUpID = "E";
		private const string BlurID = "F";
		private const string FocusID = "H";

		private const string MouseDownID = "G";
		private const string MouseUpID = "K";
		private const string MouseMoveID = "L";
		private const string MouseOutID = "M";
		private const string MouseOverID = "N";

		private const string ClientSideEventEditor =
			"Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		#endregion // Desktop constants

		private bool isTrackingViewState;
		private StateBag viewState;

		#region Desktop Methods

		#region Public Methods

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representation of the object.</returns>
		public override string ToString()
		{
			string result = string.Empty;
		
			if ( this.HasData() )
			{
				try 
				{
					result = SR.GetString("Button_ToString_HasData");
				}
				catch (System.Resources.MissingManifestResourceException)
				{
				}
			}
			return result;
		}
		#endregion // Public Methods

		#region Internal Methods

		/// <summary>
		/// Removes the settings (properties) that are different from default. 
		/// </summary>
		public void Reset()
		{
			// Clears only the bag's entries. The bag itself and its tracking state remain.
			if ( viewState != null )
				viewState.Clear();
		}

		internal bool HasData()
		{
			// Checking IsDataPossible first keeps HasData from creating an empty bag.
			if ( !ButtonClientSideEvents.IsDataPossible( this ) )
				return false;

			// The bag may hold entries that are all empty strings. In that case IsDataPossible is
			// true but HasData is false.
			return this.Initialize.Length > 0 || this.Click.Length > 0 ||
				this.Blur.Length > 0 || this.Focus.Length > 0 ||
				this.KeyDown.Length > 0 || this.KeyUp.Length > 0 ||
				this.MouseDown.Length > 0 || this.MouseMove.Length > 0 || 
				this.MouseOut.Length > 0 || this.MouseUp.Length > 0 || 
				this.MouseOver.Length > 0 || this.Paint.Length > 0;
		}

		public void Copy( ButtonClientSideEvents evts )
		{
			// When the source has no entries, this object is left unchanged rather than cleared.
			if ( !ButtonClientSideEvents.IsDataPossible( evts ) )
				return;
			
			// Every event is assigned, so empty scripts on the source become empty-string entries
			// here.
			this.Initialize = evts.Initialize;
			this.Click = evts.Click;

			this.KeyUp = evts.KeyUp;
			this.KeyDown = evts.KeyDown;
			this.Blur = evts.Blur;
			this.Focus = evts.Focus;

			this.MouseDown = evts.MouseDown;
			this.MouseMove = evts.MouseMove;
			this.MouseOut = evts.MouseOut;
			this.MouseUp = evts.MouseUp;
			this.MouseOver = evts.MouseOver;

			this.Paint = evts.Paint;
		}

		internal static bool IsDataPossible( ButtonClientSideEvents evts )
		{
			// Counts any entry at all, including those set to empty strings.
			return evts != null && evts.viewState != null && evts.viewState.Count > 0;
		}

		#endregion // Internal Methods

		#endregion // Desktop Methods

		#region Constructor
		
		/// <summary>
		/// This constructor does not track. The parent has to call TrackViewState, or later changes
		/// are not saved.
		/// </summary>
		public ButtonClientSideEvents()
		{
		}

		/// <summary>
		/// isTrack true starts tracking at once, so every script set afterward is saved on
		/// postback.
		/// </summary>
		internal ButtonClientSideEvents( bool isTrack )
		{
			if ( isTrack )
				((IStateManager)this).TrackViewState();
		}

		#endregion Constructor

		#region Desktop File
		#region Desktop Properties

		#region Public Properties

		/// <summary>
		/// Gets or sets the client-side script that is executed when the button is initialized on the client Web browser.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_Initialize")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton" )
		]
		public string Initialize
		{
			get
			{
				object o =this.ViewState[ButtonClientSideEvents.InitializeID];
				// A missing or non-string entry reads as an empty script.
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.InitializeID] = value; }
		}

		/// <summary>
		/// Gets or sets the client-side script that is executed when the button is clicked.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_Click")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton, oEvent" )
		]
		public string Click
		{
			get
			{
				object o = this.ViewState[ButtonClientSideEvents.ClickID];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.ClickID] = value; }
		}

		/// <summary>
		/// Gets or sets the client-side script that is executed when the button is painted.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_Paint")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton, oEvent" )
		]
		public string Paint
		{
			get
			{
				object o = this.ViewState[ButtonClientSideEvents.PaintID];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.PaintID] = value; }
		}

		/// <summary>
		/// Gets or sets the client-side script that is executed when the focus is inside the button 
		/// and a keyboard key is pressed.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_KeyDown")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton, oEvent" )
		]
		public string KeyDown
		{
			get
			{
				object o = this.ViewState[ButtonClientSideEvents.KeyDownID];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.KeyDownID] = value; }
		}

		/// <summary>
		/// Gets or sets  the client-side script that is executed when the focus is inside the button 
		/// and a keyboard key is released.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_KeyUp")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton, oEvent" )
		]
		public string KeyUp
		{
			get
			{
				object o = this.ViewState[ButtonClientSideEvents.KeyUpID];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.KeyUpID] = value; }
		}

		/// <summary>
		/// Gets or sets the client-side script that is executed when the button receives focus.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_Focus")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton, oEvent" )
		]
		public string Focus
		{
			get
			{
				object o = this.ViewState[ButtonClientSideEvents.FocusID];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.FocusID] = value; }
		}

		/// <summary>
		/// Gets or sets the client-side script that is executed when the button is losing focus.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_Blur")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton, oEvent" )
		]
		public string Blur
		{
			get
			{
				object o = this.ViewState[ButtonClientSideEvents.BlurID];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.BlurID] = value; }
		}

		/// <summary>
		/// Gets or sets the client-side script that is executed when mouse button is pressed with the pointer 
		/// over a button.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_MouseDown")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton, oEvent" )
		]
		public string MouseDown
		{
			get
			{
				object o = this.ViewState[ButtonClientSideEvents.MouseDownID];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.MouseDownID] = value; }
		}

		/// <summary>
		/// Gets or sets the client-side script that is executed when the mouse button is released with the 
		/// pointer over a button.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_MouseUp")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton, oEvent" )
		]
		public string MouseUp
		{
			get
			{
				object o = this.ViewState[ButtonClientSideEvents.MouseUpID];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.MouseUpID] = value; }
		}

		/// <summary>
		/// Gets or sets the client-side script that is executed when the mouse pointer is moving over a button.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_MouseMove")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton, oEvent" )
		]
		public string MouseMove
		{
			get
			{
				object o = this.ViewState[ButtonClientSideEvents.MouseMoveID];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.MouseMoveID] = value; }
		}

		/// <summary>
		/// Gets or sets the client-side script that is executed when the mouse pointer moves off a button.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_MouseOut")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton, oEvent" )
		]
		public string MouseOut
		{
			get
			{
				object o = this.ViewState[ButtonClientSideEvents.MouseOutID];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.MouseOutID] = value; }
		}

		/// <summary>
		/// Gets or sets the client-side script that is executed when the mouse pointer moves over a button.
		/// </summary>
		[ NotifyParentProperty(true),	DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_MouseOver")
		, Editor( ClientSideEventEditor, typeof( UITypeEditor ) )
		, ClientSideEventArguments( "oButton, oEvent" )
		]
		public string MouseOver
		{
			get
			{
				object o = this.ViewState[ButtonClientSideEvents.MouseOverID];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState[ButtonClientSideEvents.MouseOverID] = value; }
		}

		#endregion // Public Properties

		#endregion // Desktop Properties


		#endregion // Desktop File

		#region IStateManager implementation

		internal StateBag ViewState
		{
			get
			{
				if ( viewState == null )
				{
					viewState = new StateBag(false);

					if ( isTrackingViewState )
						((IStateManager)viewState).TrackViewState();
				}
				return viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return isTrackingViewState; }
		}

		/// <summary>
		/// Always creates the bag, then hands savedState to it unchanged.
		/// </summary>
		void IStateManager.LoadViewState( object savedState )
		{
			((IStateManager)this.ViewState).LoadViewState( savedState );
		}

		object IStateManager.SaveViewState()
		{
			return viewState == null ? (object)null : 
				((IStateManager)viewState).SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			// Repeat calls return early, so tracking starts only once.
			if ( isTrackingViewState )
				return;

			isTrackingViewState = true;

			if ( viewState != null )
				((IStateManager)viewState).TrackViewState();
		}

		#endregion // IStateManager implementation

	}
}
