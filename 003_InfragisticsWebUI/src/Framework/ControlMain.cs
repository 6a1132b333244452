using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// A control that a run bot runs.
	/// </summary>
	public interface IControlMain
	{
		RunBot RunBot { get; }
		RendererBase Renderer { get; }
		ClientEventsBase ClientEvents { get; }
	}

	/// <summary>
	/// The base of the framework's controls. Its run bot registers its scripts and client state,
	/// renders it through its renderer, loads the posted client state and raises its server events.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	public abstract class ControlMain : WebControl, IControlMain, IScriptControl, IPostBackDataHandler, ICallbackEventHandler, INamingContainer
	{
		private RunBot _runBot;
		private RendererBase _renderer;
		private ClientEventsBase _clientEvents;
		private CallbackObject _callbackObject;
		private CustomAJAXResponse _customAJAXResponse;

		protected ControlMain()
			: base(HtmlTextWriterTag.Div)
		{
		}

		#region Bots

		/// <summary>
		/// The run bot of the control, made on first use.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RunBot RunBot
		{
			get
			{
				if (_runBot == null)
				{
					_runBot = this.CreateRunBot();
					if (this.IsTrackingViewState)
						((IStateManager)_runBot).TrackViewState();
				}
				return _runBot;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RendererBase Renderer
		{
			get
			{
				if (_renderer == null)
				{
					_renderer = this.CreateRenderer();
					if (_renderer != null)
						_renderer.Initialize(this);
				}
				return _renderer;
			}
			set
			{
				_renderer = value;
				if (_renderer != null)
					_renderer.Initialize(this);
			}
		}

		ClientEventsBase IControlMain.ClientEvents
		{
			get { return this.GetClientEventsObject(); }
		}

		protected abstract RunBot CreateRunBot();

		protected virtual RendererBase CreateRenderer()
		{
			return null;
		}

		protected virtual ClientEventsBase CreateClientEvents()
		{
			return null;
		}

		/// <summary>
		/// The client events of the control, made on first use.
		/// </summary>
		protected ClientEventsBase GetClientEventsObject()
		{
			if (_clientEvents == null)
			{
				_clientEvents = this.CreateClientEvents();
				if (_clientEvents != null && this.IsTrackingViewState)
					((IStateManager)_clientEvents).TrackViewState();
			}
			return _clientEvents;
		}

		[Browsable(false)]
		public StyleBot StyleBot
		{
			get { return this.RunBot.StyleBot; }
		}

		/// <summary>
		/// The name of the style set that the control's css classes come from.
		/// </summary>
		[DefaultValue("")]
		public virtual string StyleSetName
		{
			get { return this.RunBot.GetValue("StyleSetName", string.Empty) as string; }
			set { this.RunBot.SetValue("StyleSetName", value); }
		}

		[DefaultValue("")]
		public virtual string StyleSetPath
		{
			get { return this.RunBot.GetValue("StyleSetPath", string.Empty) as string; }
			set { this.RunBot.SetValue("StyleSetPath", value); }
		}

		/// <summary>
		/// Tells whether the page loads the control's scripts from this assembly.
		/// </summary>
		[DefaultValue(true)]
		public virtual bool EnableEmbeddedJavaScript
		{
			get { return (bool)this.RunBot.GetValue("EnableEmbeddedJavaScript", true); }
			set { this.RunBot.SetValue("EnableEmbeddedJavaScript", value); }
		}

		/// <summary>
		/// Tells whether the control keeps only the changed objects of its collections in state.
		/// </summary>
		protected internal virtual bool IsOptimizeCollectionsStateSupported
		{
			get { return false; }
		}

		[Browsable(false)]
		public bool IsDesignMode
		{
			get { return this.DesignMode; }
		}

		#endregion Bots

		#region Life cycle

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			this.RunBot.HandleOnInit(this.Context);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.RunBot.LoadPendingPostData();
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			this.RunBot.HandlePreRender();
		}

		protected override void Render(HtmlTextWriter writer)
		{
			this.RunBot.HandleRender(writer);
		}

		/// <summary>
		/// Raises the server events that the posted client state queued, through the run bot.
		/// </summary>
		protected virtual void RaisePostDataChangedEvent()
		{
			this.RunBot.HandleRaisePostDataChangedEvent();
		}

		#endregion Life cycle

		#region Callbacks

		/// <summary>
		/// A message, a tag and values that go back to the client with the control's response to a callback.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CustomAJAXResponse CustomAJAXResponse
		{
			get
			{
				if (_customAJAXResponse == null)
					_customAJAXResponse = new CustomAJAXResponse();
				return _customAJAXResponse;
			}
		}

		void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
		{
			object context = string.IsNullOrEmpty(eventArgument) ? null : new JavaScriptSerializer().DeserializeObject(eventArgument);
			_callbackObject = new CallbackObject(context as Dictionary<string, object>);
			this.CallbackCreated(_callbackObject);
		}

		/// <summary>
		/// The response to a callback: what the control returns, then its custom response, if any.
		/// </summary>
		string ICallbackEventHandler.GetCallbackResult()
		{
			if (_callbackObject == null)
				_callbackObject = new CallbackObject(null);
			this.CallbackRender(_callbackObject);
			object custom = null;
			if (_customAJAXResponse != null && !_customAJAXResponse.IsEmpty())
				custom = new object[] { _customAJAXResponse.Message, _customAJAXResponse.Tag, _customAJAXResponse.AdditionalProperties };
			return new JavaScriptSerializer().Serialize(new object[] { _callbackObject.ReturnList, custom });
		}

		/// <summary>
		/// Reads what the client sent in a callback.
		/// </summary>
		protected virtual void CallbackCreated(CallbackObject callbackObject)
		{
		}

		/// <summary>
		/// Adds what goes back to the client for a callback.
		/// </summary>
		protected virtual void CallbackRender(CallbackObject callbackObject)
		{
		}

		#endregion Callbacks

		#region View state

		protected override void TrackViewState()
		{
			base.TrackViewState();
			((IStateManager)this.RunBot).TrackViewState();
			if (_clientEvents != null)
				((IStateManager)_clientEvents).TrackViewState();
		}

		protected override object SaveViewState()
		{
			object[] state = new object[]
			{
				base.SaveViewState(),
				((IStateManager)this.RunBot).SaveViewState(),
				_clientEvents == null ? null : ((IStateManager)_clientEvents).SaveViewState(),
				this.SaveAdditionalViewState()
			};
			foreach (object item in state)
				if (item != null)
					return state;
			return null;
		}

		protected override void LoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			if (state == null)
			{
				base.LoadViewState(savedState);
				return;
			}
			base.LoadViewState(state[0]);
			((IStateManager)this.RunBot).LoadViewState(state[1]);
			if (state[2] != null && this.GetClientEventsObject() != null)
				((IStateManager)_clientEvents).LoadViewState(state[2]);
			this.LoadAdditionalViewState(state[3]);
			this.RunBot.HandleLoadViewState();
		}

		/// <summary>
		/// View state that a derived control keeps beside the run bot's.
		/// </summary>
		protected virtual object SaveAdditionalViewState()
		{
			return null;
		}

		protected virtual void LoadAdditionalViewState(object savedState)
		{
		}

		#endregion View state

		#region IScriptControl

		IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
		{
			return this.RunBot.GetScriptDescriptors();
		}

		IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
		{
			return this.RunBot.GetScriptReferences();
		}

		#endregion IScriptControl

		#region IPostBackDataHandler

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			return this.RunBot.HandleLoadPostData(postDataKey, postCollection);
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			this.RaisePostDataChangedEvent();
		}

		#endregion IPostBackDataHandler
	}
}
