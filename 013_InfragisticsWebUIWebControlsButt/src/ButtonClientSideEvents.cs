using System;
using System.Text;
using System.Web.UI;

namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <summary>
	/// Sets client side events that are attached to the button.
	/// </summary>	
	public class ButtonClientSideEvents : System.Web.UI.IStateManager
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ButtonClientSideEvents"/> class.
		/// </summary>
		public ButtonClientSideEvents() {}
		/// <summary>
		/// Lets the owning control create an instance that is already tracking, so values assigned
		/// right away are kept in page state across postbacks.
		/// </summary>
		internal ButtonClientSideEvents(bool isTrack)
		{
			if (isTrack)
				((System.Web.UI.IStateManager)this).TrackViewState();
		}

		#endregion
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
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v14.2, Version=14.2.20142.2146, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		#endregion
		#region public properties
		/// <summary>
		/// Specifies the name of the JSciprt function that is called when the button 
		/// is initially painted to the client.
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_Initialize")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string Initialize
		{
			get
			{
				object val = ViewState[InitializeID];
				// A missing key, or a non-string value loaded from state, reads as an empty string
				// and never as null.
				return (val is string) ? (string)val : string.Empty;
			}
			// Setting null stores null; the getter still returns an empty string for it.
			set	{ ViewState[InitializeID] = value; }
		}
		/// <summary>
		/// Specifies the name of JScript function that is called when the button is clicked.
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_Click")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton, oEvent")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string Click
		{
			get
			{
				object val = ViewState[ClickID];
				return (val is string) ? (string)val : string.Empty;
			}
			set	{ ViewState[ClickID] = value; }
		}
		/// <summary>
		/// Specifies the name of a JScript function that is called when the button is 
		/// painted (both initially and when the button state changes).
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_Paint")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton, oEvent")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string Paint
		{
			get
			{
				object val = ViewState[PaintID];
				return (val is string) ? (string)val : string.Empty;
			}
			set	{ ViewState[PaintID] = value; }
		}
		/// <summary>
		/// Specifies the name of a JScript function that is called when a key is pressed.
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_KeyDown")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton, oEvent")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string KeyDown
		{
			get
			{
				object val = ViewState[KeyDownID];
				return (val is string) ? (string)val : string.Empty;
			}
			set { ViewState[KeyDownID] = value; }
		}
		/// <summary>
		/// Specifies the name of JScript function that is called when a key is released.
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_KeyUp")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton, oEvent")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string KeyUp
		{
			get
			{
				object val = ViewState[KeyUpID];
				return (val is string) ? (string)val : string.Empty;
			}
			set	{ ViewState[KeyUpID] = value; }
		}
		/// <summary>
		/// Specifies the name of a JScript function that is called when the button receives focus.
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_Focus")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton, oEvent")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string Focus
		{
			get
			{
				object val = ViewState[FocusID];
				return (val is string) ? (string)val : string.Empty;
			}
			set	{ ViewState[FocusID] = value; }
		}
		/// <summary>
		/// Specifies the name of JScript function that is called when the button loses focus.
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_Blur")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton, oEvent")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string Blur
		{
			get
			{
				object val = ViewState[BlurID];
				return (val is string) ? (string)val : string.Empty;
			}
			set	{ ViewState[BlurID] = value; }
		}
		/// <summary>
		/// Specifies the name of JScript function that either attaches itself or the contents of its
		/// statements to the button's MouseDown event.
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_MouseDown")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton, oEvent")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string MouseDown
		{
			get
			{
				object val = ViewState[MouseDownID];
				return (val is string) ? (string)val : string.Empty;
			}
			set	{ ViewState[MouseDownID] = value; }
		}
		/// <summary>
		/// Specifies the name of JScript function that either attaches itself or the contents of its
		/// statements to the button's MouseUp event.
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_MouseUp")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton, oEvent")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string MouseUp
		{
			get
			{
				object val = ViewState[MouseUpID];
				return (val is string) ? (string)val : string.Empty;
			}
			set	{ ViewState[MouseUpID] = value; }
		}
		/// <summary>
		/// Specifies the name of JScript function that either attaches itself or the contents of its
		/// statements to the button's MouseMove event.
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_MouseMove")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton, oEvent")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string MouseMove
		{
			get
			{
				object val = ViewState[MouseMoveID];
				return (val is string) ? (string)val : string.Empty;
			}
			set	{ ViewState[MouseMoveID] = value; }
		}
		/// <summary>
		/// Specifies the name of JScript function that either attaches itself or the contents of its
		/// statements to the button's MouseOut event.
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_MouseOut")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton, oEvent")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string MouseOut
		{
			get
			{
				object val = ViewState[MouseOutID];
				return (val is string) ? (string)val : string.Empty;
			}
			set	{ ViewState[MouseOutID] = value; }
		}
		/// <summary>
		/// Specifies the name of JScript function that either attaches itself or the contents of its
		/// statements to the button's MouseOver event.
		/// </summary>
		[Shared.LocalizedDescription("LD_ClientSideEvents_MouseOver")]
		[System.ComponentModel.Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oButton, oEvent")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string MouseOver
		{
			get
			{
				object val = ViewState[MouseOverID];
				return (val is string) ? (string)val : string.Empty;
			}
			set	{ ViewState[MouseOverID] = value; }
		}
		#endregion
		#region public methods
		/// <summary>
		/// Returns whether data is set for instance fields
		/// </summary>
		/// <returns>empty string if there is no data</returns>
		public override string ToString()
		{
			// The result is an empty string when no handler is set, and also when the resource
			// string is missing, so callers see either a localized marker or nothing.
			string tosData = string.Empty;
			if (HasData())
			{
				try
				{
					// A missing resource is ignored so that display code calling ToString never
					// fails.
					tosData = Shared.SR.GetString("Button_ToString_HasData");
				}
				catch(System.Resources.MissingManifestResourceException) {}
			}
			return tosData;
		}
		/// <summary>
		/// clear viewstate of the ClientSideEvent object
		/// </summary>
		public void Reset()
		{
			// Only an existing bag is cleared; clearing does not stop tracking, so values set
			// later are still saved.
			if (viewState != null)
			{
				viewState.Clear();				
			}            
		}
		/// <summary>
		/// Returns whether data is set for instance fields
		/// </summary>
		internal bool HasData()
		{
			// Skipping the property reads here keeps an empty instance from allocating a bag just
			// to report that it has no data.
			if (!IsDataPossible(this))
				return false;
			// Each getter returns an empty string for a missing or non-string value, so Length is
			// safe to read; one non-empty handler name is enough for true.
			return Initialize.Length > 0 || Click.Length > 0 || Blur.Length > 0 ||
				Focus.Length > 0 || KeyDown.Length > 0 || KeyUp.Length > 0  || 
				MouseDown.Length > 0 || MouseMove.Length > 0 || MouseOut.Length > 0 ||
				MouseUp.Length > 0 || MouseOver.Length > 0 || Paint.Length > 0;
		}
		/// <summary>
		/// Copies into this object all the values from the evts object.
		/// </summary>
		/// <param name="evts">Events to copy from.</param>
		public void Copy(ButtonClientSideEvents evts)
		{
			// A null source, or one with an empty or missing bag, leaves this instance unchanged
			// rather than clearing it.
			if (!IsDataPossible(evts))
				return;
			// Every property is written, even those the source left unset, so empty strings are
			// stored here; that makes IsDataPossible true for this instance afterwards even when
			// HasData is false.
			Initialize = evts.Initialize;
			Click = evts.Click;
			KeyUp = evts.KeyUp;
			KeyDown = evts.KeyDown;
			Blur = evts.Blur;
			Focus = evts.Focus;
			MouseDown = evts.MouseDown;
			MouseMove = evts.MouseMove;
			MouseOut = evts.MouseOut;
			MouseUp = evts.MouseUp;
			MouseOver = evts.MouseOver;
			Paint = evts.Paint;
		}
		/// <summary>
		/// True only when a bag exists and holds at least one entry; a null instance, an unused
		/// one, or one emptied by Reset gives false. An entry set to an empty string still counts.
		/// </summary>
		internal static bool IsDataPossible(ButtonClientSideEvents evts)
		{
			return (evts != null && evts.viewState != null && evts.viewState.Count > 0);
		}
		#endregion
		#region IStateManager
		/// <summary>
		/// The bag is created lazily by the ViewState getter, so a null field means no property was
		/// ever read or set; Reset, SaveViewState and IsDataPossible test this field directly so
		/// that a plain check never allocates a bag.
		/// </summary>
		private System.Web.UI.StateBag viewState = null;
		internal System.Web.UI.StateBag ViewState
		{
			get
			{
				if (viewState == null)
				{
					// The bag is case-sensitive (ignoreCase is false), so the one-letter keys must
					// match exactly; keys are not in alphabetical order by event (Focus is "H",
					// MouseDown is "G"), and changing any key breaks state saved by earlier pages.
					viewState = new System.Web.UI.StateBag(false);
					// A bag created after tracking has started must track at once, otherwise
					// values set now would not be marked dirty and would be lost on the next
					// postback.
					if (isTrackingViewState)
						((IStateManager)viewState).TrackViewState();
				}

				return viewState;
			}
		}
		private bool isTrackingViewState;

		bool System.Web.UI.IStateManager.IsTrackingViewState { get { return isTrackingViewState; } }

		/// <summary>
		/// Goes through the ViewState getter so a bag exists to load into even if none was created
		/// before the postback.
		/// </summary>
		void System.Web.UI.IStateManager.LoadViewState(object savedState)
		{
			((IStateManager)ViewState).LoadViewState(savedState);
		}

		/// <summary>
		/// Returns null when nothing was ever read or set, so an untouched instance adds nothing to
		/// page state.
		/// </summary>
		object System.Web.UI.IStateManager.SaveViewState()
		{
			if (viewState != null)
				return ((IStateManager)viewState).SaveViewState();
			return null;
		}

		void System.Web.UI.IStateManager.TrackViewState()
		{
			// Repeat calls return early, so a bag is told to track only once.
			if (isTrackingViewState)
				return;
			isTrackingViewState = true;
			// If the bag does not exist yet, the ViewState getter starts tracking on it when it is
			// created.
			if (viewState != null)
				((IStateManager)viewState).TrackViewState();
		}

		#endregion
	}
}
