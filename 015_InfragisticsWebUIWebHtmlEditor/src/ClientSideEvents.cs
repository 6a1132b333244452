using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Event handlers for client-side events.
	/// </summary>
	public class ClientSideEvents
	{
		/// <summary>
		/// May be null; every accessor then reads as empty and every write is dropped.
		/// </summary>
		private StateBag viewState;

		/// <summary>
		/// ClientSideEvents constructor.
		/// </summary>
		internal ClientSideEvents(StateBag viewState)
		{
			this.viewState = viewState;
		}

		private const string ClientSideEventEditor= "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		/// <summary>
		/// These short keys are what is stored in the shared state bag, so renaming one orphans
		/// values already saved under the old key.
		/// </summary>
		private const string InitializeID = "CSE_I";
		private const string AfterActionID = "CSE_AA";
		private const string BeforeActionID = "CSE_BA";
		private const string KeyDownID = "CSE_KD";
		private const string KeyPressID = "CSE_KP";
		private const string FocusID = "CSE_F";
		private const string BlurID = "CSE_B";

		/// <summary>
		/// Gets/sets a value to invoke when the control is initialized.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]		
		[ClientSideEventArguments("oEditor")]
		[LocalizedDescription("LD_ClientSideEvents_P_Initialize")]
		public string Initialize  
		{
			get
			{
				// With no state bag the getter returns an empty string, and so does a stored value
				// that is not a string.
				object value = (viewState != null) ? this.viewState[InitializeID] : null;
				if (!(value is string))
				{
					return string.Empty;
				}
				return (string)value;
			}
			set 
			{
				// Without a state bag the assignment is dropped, so reading back afterwards gives
				// an empty string.
				if (viewState != null)
				{
					this.viewState[InitializeID] = value;
				}
			}
		}

		/// <summary>
		/// Gets/sets a value to invoke before an action has been executed.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oEditor, actID, oEvent, p4, p5, p6, p7, p8, act")]
		[LocalizedDescription("LD_ClientSideEvents_P_BeforeAction")]
		public string BeforeAction  
		{
			get
			{
				object value = (viewState != null) ? this.viewState[BeforeActionID] : null;
				if (!(value is string))
				{
					return string.Empty;
				}
				return (string)value;
			}
			set 
			{
				if (viewState != null)
				{
					this.viewState[BeforeActionID] = value;
				}
			}
		}

		/// <summary>
		/// Gets/sets a value to invoke when an action has been executed.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]		
		[ClientSideEventArguments("oEditor, actID, oEvent, p4, p5, p6, p7, p8, act")]
		[LocalizedDescription("LD_ClientSideEvents_P_AfterAction")]
		public string AfterAction  
		{
			get
			{
				object value = (viewState != null) ? this.viewState[AfterActionID] : null;
				if (!(value is string))
				{
					return string.Empty;
				}
				return (string)value;
			}
			set 
			{
				if (viewState != null)
				{
					this.viewState[AfterActionID] = value;
				}
			}
		}

		/// <summary>
		/// Gets/sets a value to invoke when a key has been pressed down.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]		
		[ClientSideEventArguments("oEditor, keyCode, oEvent")]
		[LocalizedDescription("LD_ClientSideEvents_P_KeyDown")]
		public string KeyDown  
		{
			get
			{
				object value = (viewState != null) ? this.viewState[KeyDownID] : null;
				if (!(value is string))
				{
					return string.Empty;
				}
				return (string)value;
			}
			set 
			{
				if (viewState != null)
				{
					this.viewState[KeyDownID] = value;
				}
			}
		}

		/// <summary>
		/// Gets/sets a value to invoke when a key has been pressed.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oEditor, keyCode, oEvent")]		
		[LocalizedDescription("LD_ClientSideEvents_P_KeyPress")]
		public string KeyPress  
		{
			get
			{
				object value = (viewState != null) ? this.viewState[KeyPressID] : null;
				if (!(value is string))
				{
					return string.Empty;
				}
				return (string)value;
			}
			set 
			{
				if (viewState != null)
				{
					this.viewState[KeyPressID] = value;
				}
			}
		}

		/// <summary>
		/// Gets/sets a value to invoke when the control has received the focus.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]		
		[ClientSideEventArguments("oEditor")]
		[LocalizedDescription("LD_ClientSideEvents_P_Focus")]
		public string Focus  
		{
			get
			{
				object value = (viewState != null) ? this.viewState[FocusID] : null;
				if (!(value is string))
				{
					return string.Empty;
				}
				return (string)value;
			}
			set 
			{
				if (viewState != null)
				{
					this.viewState[FocusID] = value;
				}
			}
		}

		/// <summary>
		/// Gets/sets a value to invoke when the control has lost focus.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]		
		[ClientSideEventArguments("oEditor")]
		[LocalizedDescription("LD_ClientSideEvents_P_Blur")]
		public string Blur  
		{
			get
			{
				object value = (viewState != null) ? this.viewState[BlurID] : null;
				if (!(value is string))
				{
					return string.Empty;
				}
				return (string)value;
			}
			set 
			{
				if (viewState != null)
				{
					this.viewState[BlurID] = value;
				}
			}
		}

		/// <summary>
		/// Determines whether there is any data.
		/// </summary>
		public bool IsEmpty()
		{
			// With no state bag nothing can be stored, so the handlers always count as empty.
			if (viewState == null)
			{
				return true;
			}
			// Handlers are judged by length, so null or unset both count as empty through the
			// getters' string.Empty fallback.
			return 
				this.Initialize.Length == 0 && 
				this.BeforeAction.Length == 0 && 
				this.AfterAction.Length == 0 && 
				this.KeyDown.Length == 0 && 
				this.KeyPress.Length == 0 && 
				this.Focus.Length == 0 && 
				this.Blur.Length == 0;
		}

		/// <summary>
		/// Resets the event handlers.
		/// </summary>
		public void Reset()
		{
			// Without a state bag there is nothing to remove.
			if (viewState == null) {
				return;
			}
			this.viewState.Remove(InitializeID);
			this.viewState.Remove(AfterActionID);
			this.viewState.Remove(BeforeActionID);
			this.viewState.Remove(KeyDownID);
			this.viewState.Remove(KeyPressID);
			this.viewState.Remove(FocusID);
			this.viewState.Remove(BlurID);
		}
		
		/// <summary>
		/// Returns a user-friendly description.
		/// </summary>
		public override string ToString()
		{
		    // An empty string for no handlers, otherwise a localized marker; the handler text
		    // itself is never shown.
		    return this.IsEmpty() ? string.Empty: SR.GetString("LD_HasData");
		}
	}
}
