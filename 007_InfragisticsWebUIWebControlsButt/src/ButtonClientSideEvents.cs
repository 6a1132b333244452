using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Shared;


namespace Infragistics.WebUI.WebControls.Buttons
{
	#region ButtonClientSideEvents

	/// <summary>
	/// Describes the Button client side events.
	/// </summary>
	public class ButtonClientSideEvents : IStateManager
	{
		#region Constants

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

		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		#endregion //Constants

		#region Member Variables

		// Variable to determine if the object needs to track viewstate.
		private bool isTrackingViewState;

		// View state for the events. This is created only on demand.
		private StateBag viewState;

		#endregion //Member Variables

		#region ctor

		/// <summary>
		/// Creates a new <b>ButtonClientSideEvents</b> instance.
		/// </summary>
		public ButtonClientSideEvents() 
		{
		}

		/// <summary>
		/// Lets the owning control start tracking at construction, so handlers assigned afterwards
		/// are persisted across postbacks.
		/// </summary>
		internal ButtonClientSideEvents(bool isTrack)
		{
			if ( isTrack )
				((IStateManager)this).TrackViewState();
		}
		#endregion //ctor

		#region Properties

		#region Initialize

		/// <summary>
		/// <b>Initialize</b> - Use this property to get or set the client-side script to be run after the button has been created.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_Initialize")]
		[DefaultValue("")]
		// Specify the metadata needed for the client side event arguments.
		[ClientSideEventArguments("oButton")]
		[NotifyParentProperty( true )]
		public string Initialize
		{
			get
			{
				object o = this.ViewState[InitializeID];
				// A missing key or a non-string value reads as empty, never null, so callers can
				// test Length directly.
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				// Assigning null stores null, which the getter then reads back as an empty string.
				this.ViewState[InitializeID] = value;
			}
		}

		#endregion //Initialize

		#region Click

		/// <summary>
		/// <b>Click</b> - Use this property to get or set the script to fire when the button fires its Click event.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_Click")]
		[DefaultValue("")]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty( true )]
		public string Click
		{
			get
			{
				object o = this.ViewState[ClickID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				this.ViewState[ClickID] = value;
			}
		}
		#endregion //Click

		#region Paint

		/// <summary>
		/// <b>Paint</b> - Use this property to set or get the client-side script to be run when the button is painted.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_Paint")]
		[DefaultValue("")]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty( true )]
		public string Paint
		{
			get
			{
				object o = this.ViewState[PaintID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				this.ViewState[PaintID] = value;
			}
		}
		#endregion //Paint

		#region KeyDown

		/// <summary>
		/// <b>KeyDown</b> - Use this property to set or get the client-side script to be run when the button receives keyborad commands.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_KeyDown")]
		[DefaultValue("")]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty( true )]
		public string KeyDown
		{
			get
			{
				object o = this.ViewState[KeyDownID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				this.ViewState[KeyDownID] = value;
			}
		}
		#endregion //KeyDown

		#region KeyUp

		/// <summary>
		/// <b>KeyUp</b> - Use this property to set or get the client-side script to be run when the button receives keyborad commands.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_KeyUp")]
		[DefaultValue("")]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty( true )]
		public string KeyUp
		{
			get
			{
				object o = this.ViewState[KeyUpID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				this.ViewState[KeyUpID] = value;
			}
		}
		#endregion //KeyUp 

		#region Focus

		/// <summary>
		/// <b>Focus</b> - Use this property to set or get the client-side script to be run when the button receives the focus.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_Focus")]
		[DefaultValue("")]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty( true )]
		public string Focus
		{
			get
			{
				object o = this.ViewState[FocusID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				this.ViewState[FocusID] = value;
			}
		}
		#endregion //Focus

		#region Blur

		/// <summary>
		/// <b>Blur</b> - Use this property to set or get the client-side script to be run when the button loses the focus.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_Blur")]
		[DefaultValue("")]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty( true )]
		public string Blur
		{
			get
			{
				object o = this.ViewState[BlurID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				this.ViewState[BlurID] = value;
			}
		}
		#endregion //Blur

		#region MouseDown

		/// <summary>
		/// <b>MouseDown</b> - Use this property to set or get the client-side script to be run when the mouse is pressed down on the button.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_MouseDown")]
		[DefaultValue("")]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty( true )]
		public string MouseDown
		{
			get
			{
				object o = this.ViewState[MouseDownID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				this.ViewState[MouseDownID] = value;
			}
		}
		#endregion //MouseDown

		#region MouseUp

		/// <summary>
		/// <b>MouseUp</b> - Use this property to set or get the client-side script to be run when the mouse is released on the button.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_MouseUp")]
		[DefaultValue("")]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty( true )]
		public string MouseUp
		{
			get
			{
				object o = this.ViewState[MouseUpID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				this.ViewState[MouseUpID] = value;
			}
		}
		#endregion //MouseUp

		#region MouseMove

		/// <summary>
		/// <b>MouseMove</b> - Use this property to set or get the client-side script to be run when the mouse is being moved over the button.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_MouseMove")]
		[DefaultValue("")]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty( true )]
		public string MouseMove
		{
			get
			{
				object o = this.ViewState[MouseMoveID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				this.ViewState[MouseMoveID] = value;
			}
		}
		#endregion //MouseMove

		#region MouseOut

		/// <summary>
		/// <b>MouseOut</b> - Use this property to set or get the client-side script to be run when the mouse moves across the button boundaries.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_MouseOut")]
		[DefaultValue("")]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty( true )]
		public string MouseOut
		{
			get
			{
				object o = this.ViewState[MouseOutID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				this.ViewState[MouseOutID] = value;
			}
		}
		#endregion //MouseOut

		#region MouseOver

		/// <summary>
		/// <b>MouseOver</b> - Use this property to set or get the client-side script to be run when the mouse moves over the button.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ClientSideEvents_MouseOver")]
		[DefaultValue("")]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty( true )]
		public string MouseOver
		{
			get
			{
				object o = this.ViewState[MouseOverID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set
			{
				this.ViewState[MouseOverID] = value;
			}
		}
		#endregion //MouseOver	

		#endregion //Properties

		#region Methods

		#region ToString

		/// <summary>
		/// Overridden. Returns a string informing whether client events are set.
		/// </summary>
		public override string ToString()
		{
			// Empty when no handler is set, letting a property grid show nothing for an unused
			// set.
			string s = String.Empty;

			if (this.HasData())
			{
				try
				{
					// A missing resource leaves the result empty instead of throwing, so this is
					// safe to call from designers and debuggers.
					s = Shared.SR.GetString("Button_ToString_HasData");
				}
				catch (System.Resources.MissingManifestResourceException)
				{
				}
			}

			return s;
		}

		#endregion //ToString

		#region Reset

		/// <summary>
		/// Resets the client-side events with their default values.
		/// </summary>
		public void Reset()
		{
			// don't create the viewState object if its not already there.
			if ( null != this.viewState )
				viewState.Clear();
		}

		#endregion //Reset

		internal bool HasData()
		{
			// Checked first so that reading the properties below never creates an empty StateBag
			// as a side effect.
			if (!IsDataPossible(this))
				return false;

			// A key holding an empty string counts as no handler here, so IsDataPossible can be
			// true while this returns false.
			return Initialize.Length > 0 ||
				Click.Length > 0 ||
				Blur.Length > 0 ||
				Focus.Length > 0 ||
				KeyDown.Length > 0 ||
				KeyUp.Length > 0 ||
				MouseDown.Length > 0 ||
				MouseMove.Length > 0 ||
				MouseOut.Length > 0 ||
				MouseUp.Length > 0 ||
				MouseOver.Length > 0 ||
				Paint.Length > 0;
		}

		/// <summary>
		/// Copies the data from one <see cref="ButtonClientSideEvents"/> instance to another.
		/// </summary>
		public void Copy(ButtonClientSideEvents evts)
		{
			// An empty or null source leaves this instance untouched rather than clearing it, so
			// earlier values here survive a copy from an empty set.
			if (!IsDataPossible(evts))
				return;
		
			// Each setter writes through ViewState, which creates this instance's StateBag on
			// first use; assigning an empty string still stores a key.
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

		/// <summary>
		/// True only when at least one key is stored, even if its value is an empty string. Used to
		/// skip work without forcing the lazy StateBag into existence.
		/// </summary>
		internal static bool IsDataPossible(ButtonClientSideEvents evts)
		{
			return evts != null && evts.viewState != null && evts.viewState.Count > 0;
		}

		internal StateBag ViewState
		{
			get
			{
				// Created lazily so an instance that never gets a handler adds nothing to page
				// state.
				if ( null == this.viewState )
				{
					// StateBag(false) makes keys case-sensitive, so the one-letter keys must match
					// exactly; with tracking on, values set after this point are marked dirty and
					// saved.
					this.viewState = new StateBag( false );

					// A bag created after tracking began must start tracking too, or its changes
					// would not be saved.
					if ( this.isTrackingViewState )
						((IStateManager)viewState).TrackViewState();
				}

				return this.viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		/// <summary>
		/// Goes through ViewState so the bag exists before loading; a null savedState leaves it
		/// empty.
		/// </summary>
		void IStateManager.LoadViewState( object savedState )
		{
			((IStateManager)this.ViewState).LoadViewState( savedState );
		}

		object IStateManager.SaveViewState()
		{
			// Null when no bag was ever made, so nothing is written to page state.
			if ( null != this.viewState )
				return ((IStateManager)this.viewState).SaveViewState();

			return null;
		}

		void IStateManager.TrackViewState()
		{
			// Repeat calls are ignored so the bag is not asked to start tracking twice.
			if ( this.isTrackingViewState )
				return;

			this.isTrackingViewState = true;

			// A bag not yet created picks up tracking when the ViewState getter creates it.
			if ( null != this.viewState )
				((IStateManager)this.viewState).TrackViewState();
		}

		#endregion //Methods

	}

	#endregion //ButtonClientSideEvents
}
