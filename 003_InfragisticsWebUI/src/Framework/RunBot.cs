using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Flags of a control's client behavior that a run bot sends to the client.
	/// </summary>
	public enum ClientUIFlags
	{
		Draggable,
		Droppable
	}

	/// <summary>
	/// The browser that makes the request.
	/// </summary>
	public class UserAgent
	{
		private HttpBrowserCapabilities _browser;

		internal UserAgent(HttpBrowserCapabilities browser)
		{
			_browser = browser;
		}

		public bool IsIE
		{
			get { return _browser != null && (_browser.Browser == "IE" || _browser.Browser == "InternetExplorer"); }
		}

		public bool IsIE6
		{
			get { return this.IsIE && _browser.MajorVersion == 6; }
		}

		public bool IsIE7Compat
		{
			get { return this.IsIE && _browser.MajorVersion == 7; }
		}
	}

	/// <summary>
	/// Runs a control's life on a page: keeps its property values, registers its scripts and
	/// script descriptor, renders it through its renderer with its client state, and on postback
	/// loads the posted client state and raises the events that it queued.
	/// </summary>
	public class RunBot : ObjectBase, IProvideAppStyling
	{
		/// <summary>
		/// The name of the hidden field that carries the client state is the control's unique id and this suffix.
		/// </summary>
		public const string ClientStateSuffix = "_clientState";

		private IControlMain _owner;
		private Control _control;
		private StyleBot _styleBot;
		private List<Pair> _eventList = new List<Pair>();
		private object[] _transactionLists;
		private Dictionary<ClientUIFlags, DefaultableBoolean> _flags;
		private AjaxIndicator _ajaxIndicator;
		private bool _loadViewStateCalled;
		private string _pendingPostDataKey;
		private NameValueCollection _pendingPostCollection;

		public RunBot(IControlMain iControlMain)
		{
			_owner = iControlMain;
			_control = iControlMain as Control;
		}

		#region Properties

		/// <summary>
		/// The control that this run bot runs.
		/// </summary>
		public Control Control
		{
			get { return _control; }
		}

		public StyleBot StyleBot
		{
			get
			{
				if (_styleBot == null)
					_styleBot = this.CreateStyleBot();
				return _styleBot;
			}
		}

		/// <summary>
		/// The server events that the posted client state asks for, as pairs of a name and its arguments.
		/// </summary>
		protected internal List<Pair> EventList
		{
			get { return _eventList; }
		}

		/// <summary>
		/// The lists of changes that the client posted for the control's collections.
		/// </summary>
		protected object[] TransactionLists
		{
			get { return _transactionLists; }
		}

		protected bool LoadViewStateCalled
		{
			get { return _loadViewStateCalled; }
		}

		internal bool LoadViewStateCalledInternal
		{
			get { return _loadViewStateCalled; }
		}

		public bool DesignMode
		{
			get { return _control != null && _control.Site != null && _control.Site.DesignMode; }
		}

		public bool IsCallback
		{
			get { return _control != null && _control.Page != null && _control.Page.IsCallback; }
		}

		public UserAgent UserAgent
		{
			get
			{
				HttpContext context = HttpContext.Current;
				return new UserAgent(context == null ? null : context.Request.Browser);
			}
		}

		public AjaxIndicator AjaxIndicator
		{
			get
			{
				if (_ajaxIndicator == null)
					_ajaxIndicator = new AjaxIndicator();
				return _ajaxIndicator;
			}
		}

		/// <summary>
		/// Tells whether the posted client state waits until the control's data is there.
		/// </summary>
		protected virtual bool DeferLoadPostDataProcessing
		{
			get { return true; }
		}

		#endregion Properties

		#region Styling

		protected virtual StyleBot CreateStyleBot()
		{
			return new StyleBot(_control, this);
		}

		/// <summary>
		/// The roles of the control's elements; none unless the control names them.
		/// </summary>
		protected virtual AppStyleInfo AppStyleInfo()
		{
			return null;
		}

		AppStyleInfo IProvideAppStyling.GetAppStyleInfo()
		{
			return this.AppStyleInfo();
		}

		public virtual void InitializeStyles()
		{
			this.StyleBot.HandleInitializeStyles();
		}

		#endregion Styling

		#region Flags

		protected virtual void EnsureFlags()
		{
		}

		/// <summary>
		/// Sets a flag to the value unless it was set.
		/// </summary>
		protected void EnsureFlag(ClientUIFlags flag, DefaultableBoolean value)
		{
			if (_flags == null)
				_flags = new Dictionary<ClientUIFlags, DefaultableBoolean>();
			DefaultableBoolean current;
			if (!_flags.TryGetValue(flag, out current) || current == DefaultableBoolean.NotSet)
				_flags[flag] = value;
		}

		#endregion Flags

		#region Attributes

		/// <summary>
		/// Writes a client marker attribute that the client script finds elements by.
		/// </summary>
		public void AddXAttribute(HtmlTextWriter writer, string attribute, string value)
		{
			writer.AddAttribute(attribute, value);
		}

		/// <summary>
		/// Starts the client marker attributes of a new rendering; they are written as they are
		/// added, so no earlier ones are kept to clear.
		/// </summary>
		public void InitializeXAttributes()
		{
		}

		/// <summary>
		/// The name of the attribute that marks an element for the client.
		/// </summary>
		public string XAttribute
		{
			get { return RendererBase.ClientAttributeMarker; }
		}

		/// <summary>
		/// The pairs of names and values as one attribute value: "name:value;name:value".
		/// </summary>
		public string GetXAttributeValue(string[] attributeValuePairs)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i + 1 < attributeValuePairs.Length; i += 2)
				sb.Append(attributeValuePairs[i]).Append(':').Append(attributeValuePairs[i + 1]).Append(';');
			return sb.ToString();
		}

		public string GetXAttributeString(params string[] attributeValuePairs)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i + 1 < attributeValuePairs.Length; i += 2)
				sb.Append(' ').Append(attributeValuePairs[i]).Append("=\"").Append(HttpUtility.HtmlAttributeEncode(attributeValuePairs[i + 1])).Append('"');
			return sb.ToString();
		}

		#endregion Attributes

		#region Templates

		/// <summary>
		/// Makes the template's controls in the item's template container.
		/// </summary>
		public void InstantiateTemplate(object item, ITemplate template)
		{
			if (template == null || item == null)
				return;
			Control container = ((dynamic)item).TemplateContainer as Control;
			if (container == null)
				return;
			container.Controls.Clear();
			template.InstantiateIn(container);
		}

		#endregion Templates

		#region Life cycle

		public virtual void HandleOnInit(HttpContext context)
		{
			WebControl webControl = _control as WebControl;
			if (webControl != null)
				this.StyleBot.HandleOnInit(webControl);
		}

		public void HandleLoadViewState()
		{
			_loadViewStateCalled = true;
		}

		/// <summary>
		/// Registers the control with the page's script manager, and asks the page for its
		/// posted data on the next postback.
		/// </summary>
		public virtual void HandlePreRender()
		{
			this.EnsureFlags();
			this.InitializeStyles();
			this.StyleBot.HandlePreRender();
			Page page = _control.Page;
			if (page == null || this.DesignMode)
				return;
			if (_control is IPostBackDataHandler)
				page.RegisterRequiresPostBack(_control);
			this.RegisterScriptDescriptors();
		}

		/// <summary>
		/// Registers the control's script control with the page's script manager.
		/// </summary>
		public virtual void RegisterScriptDescriptors()
		{
			ScriptManager manager = ScriptManager.GetCurrent(_control.Page);
			ControlMain control = _control as ControlMain;
			if (manager != null && control != null)
				manager.RegisterScriptControl(control);
		}

		/// <summary>
		/// Renders the control through its renderer, then the field that carries its client state.
		/// </summary>
		public virtual void HandleRender(HtmlTextWriter writer)
		{
			this.StyleBot.HandleRender(writer);
			RendererBase renderer = _owner.Renderer;
			if (renderer != null)
				renderer.Render(writer);
			if (this.DesignMode)
				return;
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, _control.ClientID + ClientStateSuffix);
			writer.AddAttribute(HtmlTextWriterAttribute.Name, _control.UniqueID + ClientStateSuffix);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, this.GetClientStateString());
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			if (_control.Page != null)
			{
				ScriptManager manager = ScriptManager.GetCurrent(_control.Page);
				if (manager != null && _control is IScriptControl)
					manager.RegisterScriptDescriptors((IScriptControl)_control);
			}
		}

		/// <summary>
		/// The client state as the client gets it: the run bot's properties and objects, the
		/// transaction lists, the additional state and the client events.
		/// </summary>
		internal string GetClientStateString()
		{
			ClientEventsBase clientEvents = _owner.ClientEvents;
			object[] state = new object[]
			{
				this.GetClientState(),
				new object[0],
				null,
				clientEvents == null ? null : clientEvents.GetClientEvents()
			};
			return new JavaScriptSerializer().Serialize(state);
		}

		#endregion Life cycle

		#region Scripts

		internal IEnumerable<ScriptReference> GetScriptReferences()
		{
			List<ScriptReference> references = new List<ScriptReference>();
			string assembly = typeof(RunBot).Assembly.FullName;
			foreach (string name in ScriptManagerHelper.ReferencesList)
				references.Add(new ScriptReference(name, assembly));
			this.RegisterScripts(references);
			return references;
		}

		/// <summary>
		/// Adds the control's own scripts.
		/// </summary>
		protected virtual void RegisterScripts(List<ScriptReference> scriptReferences)
		{
		}

		/// <summary>
		/// The reference to an embedded script: the release copy when the site does not debug and
		/// this assembly holds it, else the debug copy.
		/// </summary>
		/// <summary>
		/// Renders the control's contents with the renderer, without its client state.
		/// </summary>
		public void HandleRenderContents(HtmlTextWriter writer, RendererBase renderer)
		{
			if (renderer != null)
				renderer.RenderContents(writer);
		}

		/// <summary>
		/// Loads the post data that waits for the control's load.
		/// </summary>
		public void LoadClientData()
		{
			this.LoadPendingPostData();
		}

		protected internal ScriptReference ResolveScriptReference(object owner, string folder, string folderRelease, string scriptName)
		{
			return this.ResolveScriptReference(folder, folderRelease, scriptName);
		}

		protected internal ScriptReference ResolveScriptReference(string folder, string folderRelease, string scriptName)
		{
			System.Reflection.Assembly assembly = typeof(RunBot).Assembly;
			string name = folderRelease + "." + scriptName;
			if (FrameworkAssemblyRef.IsDebug || assembly.GetManifestResourceInfo(name) == null)
				name = folder + "." + scriptName;
			return new ScriptReference(name, assembly.FullName);
		}

		internal IEnumerable<ScriptDescriptor> GetScriptDescriptors()
		{
			ScriptBehaviorDescriptor descriptor = new ScriptBehaviorDescriptor("Infragistics.Web.UI.ControlMain", _control.ClientID);
			this.PopulateScriptDescriptor(descriptor);
			return new ScriptDescriptor[] { descriptor };
		}

		/// <summary>
		/// Sets the client type and name of the control's script object.
		/// </summary>
		protected internal virtual void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			descriptor.Name = _control.ClientID;
		}

		#endregion Scripts

		#region Postback

		/// <summary>
		/// Loads the posted client state, now or once the control's data is there; tells whether
		/// the page is to raise the control's events.
		/// </summary>
		protected internal virtual bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			if (postCollection[postDataKey + ClientStateSuffix] == null)
				return false;
			if (this.DeferLoadPostDataProcessing)
			{
				_pendingPostDataKey = postDataKey;
				_pendingPostCollection = postCollection;
				return true;
			}
			this.LoadPostData(postDataKey, postCollection);
			return _eventList.Count > 0;
		}

		/// <summary>
		/// Loads client state that waited for the control's data.
		/// </summary>
		internal void LoadPendingPostData()
		{
			if (_pendingPostCollection == null)
				return;
			NameValueCollection collection = _pendingPostCollection;
			_pendingPostCollection = null;
			this.LoadPostData(_pendingPostDataKey, collection);
		}

		private void LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			object[] state = new JavaScriptSerializer().DeserializeObject(postCollection[postDataKey + ClientStateSuffix]) as object[];
			if (state == null)
				return;
			if (state.Length > 0)
				this.LoadClientState(state[0] as object[]);
			_transactionLists = state.Length > 1 ? state[1] as object[] : null;
			this.LoadAdditionalClientState(state.Length > 2 ? state[2] : null);
		}

		/// <summary>
		/// Loads the state that the control's client script adds to the client state.
		/// </summary>
		protected virtual void LoadAdditionalClientState(object state)
		{
		}

		protected internal virtual void HandleRaisePostDataChangedEvent()
		{
			this.LoadPendingPostData();
			this.RaisePostDataChangedEvent();
		}

		/// <summary>
		/// Raises the server events of the event list; none unless a derived run bot does.
		/// </summary>
		protected virtual void RaisePostDataChangedEvent()
		{
		}

		#endregion Postback
	}
}
