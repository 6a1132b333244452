using System;
using System.IO;
using System.Xml;
using System.Web;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.ComponentModel;
using System.Globalization;
using System.Collections.Specialized;
using System.Text;

using Infragistics.WebUI.Design;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Util;
using Infragistics.WebUI.Shared.AppStyling;

namespace Infragistics.WebUI.WebControls 
{
	public abstract class SmartWebControl : WebControlBase, IPostBackDataHandler, IPostBackEventHandler, IGetClientSideEvents, IProvideAppStyling, IProvideStyleSheet
	{
		private const string JavaScriptFileNameId = "js1";
		private const string JavaScriptFileNameCommonId = "jsc2";

		protected const string ClientEventsId = "ClientEvents";

		protected StyleInfoNames styleInfoName;

        protected string defaultJavaScriptFileName = "";
		protected const string DefaultJavaScriptFileNameCommon = "";

		protected SmartRenderer renderer;
		protected string resourceJavaScript;
		protected string javaScriptFile = "";
		protected bool noScript;
		protected bool noCss;
		private WebAgent agent;
        protected string defaultStyleSheetFileName = "";
        private ParsedStyleCollection parsedStyles;
        protected bool IsAtlas = false;
        protected string clientScriptRegisterKey = string.Empty;
		private Hashtable subObjects;

		public SmartWebControl() 
		{
		}

		protected override void OnInit(EventArgs e)
		{
			WebAgent.HandleAppStylingOnInit(this);

			base.OnInit (e);
		}

		internal protected WebAgent WebAgent 
		{
			get 
			{
				if(null == agent)
					agent = new WebAgent(this, styleInfoName);
				return agent;
			}
		}

		#region AppStyling Properties



		/// <summary>
		/// Specifies the name of the 'Style Set' to use for this control.  A style set specifies a set of formatting rules to be applied on a control by control basis.
		/// </summary>
		/// <value>A string containing the name of the 'Style Set' to be used.</value>
		/// <remarks>The application styling framework maintains a 'Style Catalog' file that stores 'Style Sets'.
		/// Each Style Set specifies a set of formatting rules that can be applied to any and all controls.
		/// This common location allows a group of applications to maintain consistency (and simplify
		/// formatting management) by allowing any changes that need to be made to the interface of each
		/// control to be made in one location, and then applied on an as needed basis.
		/// </remarks>
		/// <seealso cref="StyleSetPath"/>
		/// <seealso cref="System.Drawing.Design.UITypeEditor"/>
		[LocalizedCategory("LC_AppStyling"),LocalizedDescription("LD_StyleSetName"),Editor("Infragistics.WebUI.Design.StyleSetNameEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public virtual string StyleSetName 
		{
			get 
			{
				object o = ViewState["StyleName"];
				return o is string ? (string)o : string.Empty;
			}
			set 
			{
				if(StyleSetName != value) 
				{
					parsedStyles = null;
					ViewState["StyleName"] = value;
					if (WebAgent.IsDesignMode) 
						{
						agent.HandleDesignRefresh(agent.AppStylingManager.EnableAppStyling, agent.AppStylingManager.StyleSetName, agent.AppStylingManager.StyleSetPath);
					}
				}
				
			}
		}

		string IProvideAppStyling.StyleSheetFileName
		{
			get
			{
				return WebAgent.StyleInfo.CssFileName;
			}
			set {}
		}

		ParsedStyleCollection IProvideAppStyling.ParsedStyles
		{
			get
			{
				return parsedStyles;
			}
			set
			{
				parsedStyles = value;
			}
		}

		ParsedStyleCollection IProvideStyleSheet.ParsedStyles
		{
			get
			{
				return parsedStyles;
			}
			set
			{
				parsedStyles = value;
			}
		}

		/// <summary>
		/// Specifies whether this control should have the StyleSet formatting rules applied at the controls rendering.  A style set specifies a set of formatting rules to be applied on a control by control basis.
		/// </summary>
		/// <list type="bullet">
		/// <item>
		/// <term>
		/// NotSet (-1)
		/// </term>
		/// <description>Defer to other hierarchical settings down the rendering chain.</description>
		/// </item>
		/// <item>
		/// <term>
		/// False (0)
		/// </term>
		/// <description>No app styling.</description>
		/// </item>
		/// <item>
		/// <term>
		/// True (1)
		/// </term>
		/// <description>Apply app styling.</description>
		/// </item>
		/// </list>
		/// <remarks>The application styling framework maintains a 'Style Catalog' file that stores 'Style Sets'.
		/// Each Style Set specifies a set of formatting rules that can be applied to any and all controls.
		/// This common location allows a group of applications to maintain consistency (and simplify
		/// formatting management) by allowing any changes that need to be made to the interface of each
		/// control to be made in one location, and then applied on an as needed basis.
		/// </remarks>
		/// <seealso cref="StyleSetName"/>
		/// <seealso cref="StyleSetPath"/>
		[LocalizedCategory("LC_AppStyling")]
		[DefaultValue(DefaultableBoolean.NotSet)]
		[LocalizedDescription("LD_EnableAppStyling")]
		public DefaultableBoolean EnableAppStyling 
		{
			get 
			{
				object o = ViewState["EnableAppStyling"];
				return null == o ? DefaultableBoolean.NotSet : (DefaultableBoolean)o;
			}
			set 
			{
				ViewState["EnableAppStyling"] = value;
			}
		}

		/// <summary>
		/// Specifies the file path to the 'Style Catalog' file used to load a style set.
		/// </summary>
		/// <value>A string, the file path to the 'Style Catalog' file used to loaded the style set.</value>
		/// <remarks>The application styling framework maintains a 'Style Catalog' file that stores 'Style Sets'.
		/// Each Style Set specifies a set of formatting rules that can be applied to any and all controls.
		/// This common location allows a group of applications to maintain consistency (and simplify
		/// formatting management) by allowing any changes that need to be made to the interface of each
		/// control to be made in one location, and then applied on an as needed basis.
		/// </remarks>
		/// <seealso cref="StyleSetName"/>
		[LocalizedCategory("LC_AppStyling"),LocalizedDescription("LD_StyleSetPath")]
		public virtual string StyleSetPath 
		{
			get 
			{
				object o = ViewState["StyleSetPath"];
				return o is string ? (string)o : string.Empty;
			}
			set 
			{
				if(StyleSetPath != value) 
				{
					parsedStyles = null;
					ViewState["StyleSetPath"] = value;
				}
			}
		}


		string IProvideAppStyling.StylePrefix
		{
			get
			{
				return WebAgent.StyleInfo.CssPrefix;
			}
			set {}
		}

		void IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
		{
			agent.HandleDesignRefresh(enableAppStyling, styleSetName, styleSetPath);
		}

		string IProvideAppStyling.ResolveImageUrl(string url)
		{
			return agent == null ? url : agent.ResolveImageUrl(url);
		}

		void IProvideAppStyling.InitializeStyles()
		{
			InitializeStyles();
		}

		protected virtual void InitializeStyles()
		{
			EnsureRenderer();
			renderer.InitializeStyles(WebAgent);
			WebAgent.HandleAppStylingInitializeStyles();
		}

		string IProvideAppStyling.StyleSetPathResolved
		{
			get
			{
				return WebAgent.StyleSetPathResolved;
			}
		}
		#endregion // AppStyling Properties

		string IGetClientSideEvents.GetClientSideControlName()
		{
			return ID;
		}

		object IGetClientSideEvents.GetClientSideEvents()
		{
			SmartClientEvents se = GetSubObject(ClientEventsId) as SmartClientEvents;
			if (se == null) 
			{
				se = (SmartClientEvents)CreateSubObject(ClientEventsId);
			}
			return se;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeClientEvents()
		{
			SmartClientEvents se = GetSubObject(ClientEventsId) as SmartClientEvents;
			if (se == null) return false;
			return !se.IsEmpty;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetClientEvents()
		{
			SmartClientEvents se = GetSubObject(ClientEventsId) as SmartClientEvents;
			if (se == null) return;
			se.Reset();
			UpdateDesigner(ClientEventsId);
		}

		#region File and Directory Related Properties
		/// <summary>
		/// Specifies the JavaScript include file (ig_... .js) for client-side scripting.
		/// </summary>
		/// <value>A string, the JavaScript file for client-side scripting.</value>
		[LocalizedCategory("LC_DirectoriesAndFiles"),LocalizedDescription("LD_SmartWebControl_P_JavaScriptFileName")]
        public virtual string JavaScriptFileName 
		{
			get 
			{
                return GetValue(JavaScriptFileNameId, this.defaultJavaScriptFileName);
			}
			set 
			{
				SetValue(JavaScriptFileNameId, value);
			}
		}

		/// <summary>
		/// Specifies the common.js scripting file for the control.
		/// </summary>
		/// <value>The file name of the common JavaScript file to load.</value>
		[LocalizedCategory("LC_DirectoriesAndFiles"),LocalizedDescription("LD_SmartWebControl_P_JavaScriptFileNameCommon")]
		[DefaultValue(DefaultJavaScriptFileNameCommon)]
		public virtual string JavaScriptFileNameCommon 
		{
			get 
			{
				return GetValue(JavaScriptFileNameCommonId, DefaultJavaScriptFileNameCommon);
			}
			set 
			{
				SetValue(JavaScriptFileNameCommonId, value);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeJavaScriptFileName() 
		{
			return String.Compare(JavaScriptFileName, defaultJavaScriptFileName, true) != 0;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetJavaScriptFileName() 
		{
			JavaScriptFileName = defaultJavaScriptFileName;
			UpdateDesigner("JavaScriptFileName");
		}
		#endregion // File and Directory Related Properties

		protected override void OnPreRender(EventArgs e) 
		{
			base.OnPreRender (e);
			WebAgent.HandleAppStylingPreRender();

			Page page = this.Page;
			if (page == null) return;
			page.RegisterRequiresRaiseEvent(this);
			page.RegisterRequiresPostBack(this);
            page.ClientScript.GetPostBackEventReference(this, this.UniqueID);

			if (noScript == false) 
			{
				ClientScript.RegisterCommonScriptResource(this, page, JavaScriptFileNameCommon);

                string key = this.clientScriptRegisterKey;
                if(key.Length == 0)
                {
                    System.Type type = this.GetControlType();
				    key = String.Format(CultureInfo.InvariantCulture, "ig_{0}", new Object[] { type.Name });
                }

				string fileName = this.javaScriptFile;
				if (fileName.Length < 2)
				{
					string[] parsed = this.defaultJavaScriptFileName.Split('/');
					fileName = parsed[parsed.Length - 1];
				}
				string assemblyReference = this.resourceJavaScript;

				ClientScript.ResolveAndRegisterClientScriptInclude(this.defaultJavaScriptFileName, assemblyReference, JavaScriptFileName, fileName, 
					this, key, this.GetControlType());
			}

			EnsureRenderer();
			this.EnsureChildControls();
			if(renderer != null) 
			{
				renderer.PreRender();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Type GetControlType()
		{
			return this.GetType();
		}

		protected void EnsureRenderer() 
		{
			if(null == renderer)
				renderer = CreateRenderer();
		}

		protected virtual SmartRenderer CreateRenderer() 
		{
			return null;
		}

		protected override void Render(HtmlTextWriter output)
		{
			SmartHtmlTextWriter wrapper = new SmartHtmlTextWriter(output);
			output = WebAgent.HandleInitRender(wrapper);
			WebAgent.HandleAppStylingRender(output);
			RenderContents(output);
			agent.HandlePostRender();
		}

		protected internal virtual object GetValue(string id, object def)
		{
			object o = ViewState[id];
			if(null == o)
				return def;
			return o;
		}

		protected virtual string GetValue(string id, string def) 
		{
			object o = ViewState[id];
			return null == o || !(o is string) ? def : (string)o;
		}

		protected virtual int GetValue(string id, int def) 
		{
			object o = ViewState[id];
			return null == o || !(o is int) ? def : (int)o;
		}

		protected virtual double GetValue(string id, double def)
		{
			object o = ViewState[id];
			return null == o || !(o is double) ? def : (double)o;
		}

		protected virtual bool GetValue(string id, bool def)
		{
			object o = ViewState[id];
			return null == o || !(o is bool) ? def : (bool)o;
		}

		protected virtual DateTime GetValue(string id, DateTime def)
		{
			object o = ViewState[id];
			return null == o || !(o is DateTime) ? def : (DateTime)o;
		}

		protected virtual SmartDate GetValue(string id, SmartDate def)
		{
			object o = ViewState[id];
			return null == o || !(o is SmartDate) ? def : (SmartDate)o;
		}

		protected virtual Color GetValue(string id, Color def)
		{
			object o = ViewState[id];
			return null == o || !(o is Color) ? def : (Color)o;
		}

		protected virtual void SetValue(long id, object value)
		{
			ViewState[id.ToString()] = value;
			OnPropertyChange(id, value);
		}

		public virtual void SetValue(string id, object value) 
		{
			ViewState[id] = value;
			OnPropertyChange(id, value);
		}

		protected virtual void OnPropertyChange(long id, object newValue)
		{
		}

		protected virtual void OnPropertyChange(string id, object newValue)
		{
		}

		protected void InitializeStyle(string StylePropertyId, Infragistics.WebUI.Shared.Style styleRef)
		{

			styleRef.internalClassDefault = ControlPrefix + StylePropertyId.Replace("Style", string.Empty);
			styleRef.SetDesignerOwner(this, StylePropertyId);
		}

		public override void Reset()
		{
			if (ViewState != null) 
			{
				ViewState.Clear();
			}
			if (subObjects != null && subObjects.Count > 0) 
			{
				foreach(IStateManager subObject in subObjects.Values) 
				{
					WebObjectBase webObject = subObject as WebObjectBase;
					if(null != webObject)
						webObject.Reset();
				}
			}
		}

		public void RaisePostBackEvent(string eventArgument) 
		{
			OnRaisePostBackEvent(eventArgument);
		}

		protected virtual void OnRaisePostBackEvent(string eventArgument) 
		{
		}

		public bool LoadPostData(string postDataKey, NameValueCollection values) 
		{
			if (!IsDesignMode && this.Page != null && this.Page.Request["HTTP_DELTA"] == "true") {
				IsAtlas = true;
			}

			return OnLoadPostData(postDataKey, values);
		}

		protected virtual bool OnLoadPostData(string postDataKey, NameValueCollection values) 
		{
			_value = values[ClientID + "_Data"];
			bool post = _value != null && _value.Length > 0;
			if (post) 
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				XmlNode nextNode;
				try 
				{
					string decodedData = HttpUtility.UrlDecode(_value, Encoding.Default).Trim();
                    
                    decodedData = decodedData.Replace("%252B", "%2B");

					xmlDoc.LoadXml(decodedData);
				}
				catch(Exception)
				{
					post = false;
				}

				nextNode = null;
				if (xmlDoc.HasChildNodes && xmlDoc.FirstChild.HasChildNodes) 
				{
					nextNode = xmlDoc.FirstChild.FirstChild;
				}

				if (nextNode != null) 
				{
					_eventList = new ArrayList();
					do 
					{
						OnLoadPostControlState(nextNode, this, _eventList);
						nextNode = nextNode.NextSibling;
					} while (nextNode != null);
				}
			} 
			else if (IsDesignMode) 
			{
				DesignModeXmlRead(values[ClientID+"_Design"]);
			}
			return post;
		}

		private ArrayList _eventList;

		private string _value;

		private void DesignModeXmlRead(string xml)
		{
			string strToParse = xml;
			if(null != strToParse)
			{
				XmlTextReader xtr = new DesignerRequestXmlReader(this, strToParse);
				while(xtr.Read()) {}
			}
		}

		protected virtual void OnLoadPostControlState(XmlNode xmlNode, Object targetObject, ArrayList eventList)
		{
			bool isValid = xmlNode != null && targetObject != null;
			if (isValid) 
			{
				Object oValue = null;
				foreach (XmlAttribute attr in xmlNode.Attributes) 
				{
					PropertyDescriptor pd = TypeDescriptor.GetProperties(targetObject).Find(attr.Name, true);
					// Only value-type (or Object) properties are set from the post; text properties,
					// such as script and style sheet paths, are not.
					if (pd != null && (pd.PropertyType.IsValueType || pd.PropertyType == typeof(Object))) 
					{
						bool canConvert = pd.Converter.CanConvertFrom(typeof(String));
						bool isObject = pd.PropertyType == typeof(Object);
						if (canConvert || isObject) 
						{
							oValue = HttpUtility.UrlDecode(attr.Value, Encoding.Default);
							if (canConvert) 
							{
								oValue = pd.Converter.ConvertFromString((String)oValue);
							}
							pd.SetValue(targetObject, oValue);
						}
					}
				}

				if (xmlNode.Name == "StateItems") 
				{
					foreach (XmlNode ln in xmlNode.ChildNodes) 
					{
						OnLoadPostStateItem(ln, eventList);
					}
				}
			}
		}

		protected virtual void OnLoadPostStateItem(XmlNode xmlNode, ArrayList eventList) {}

		// IPostBackDataHandler
		public virtual void RaisePostDataChangedEvent() 
		{
			OnRaisePostDataChangedEvent(_eventList);
		}

		public virtual void OnRaisePostDataChangedEvent(ArrayList eventList)
		{

		}

		#region subObjects
		protected Hashtable SubObjects
		{
			get
			{
				return this.subObjects;
			}
		}

		protected virtual IStateManager CreateSubObject(string typeID) 
		{
			return null;
		}

		protected object GetSubObject(string id) 
		{
			return null == this.subObjects ? null : this.subObjects[id];
		}

		protected virtual void SetSubObject(string id, IStateManager stateMgr) 
		{
			if (subObjects == null) 
			{
				subObjects = new Hashtable();
			}
			subObjects[id] = stateMgr;
			if (IsTrackingViewState) stateMgr.TrackViewState();
		}
		#endregion // subObjects

		protected override void LoadViewState(object savedState) 
		{
			if (savedState is object[]) 
			{
				Pair[] states = savedState as Pair[];
				foreach(Pair p in states) 
				{
					if (p == null) continue;
					string id = (string)p.First;
					if (id == null) continue;
					if (id == "this") 
					{
						base.LoadViewState(p.Second);
						continue;
					}
					IStateManager stateMgr = CreateSubObject(id);
					if (null != stateMgr)
						stateMgr.LoadViewState(p.Second);
				}
			} 
			else 
			{
				base.LoadViewState(savedState);
			}
		}
		
		protected override object SaveViewState() 
		{
			object baseState = base.SaveViewState();
			int subCount = subObjects == null ? 0 : subObjects.Count;
			if (subCount > 0) 
			{
				int count = 0;
				int resultCount = 0;
				object[] result = null;
				foreach(string id in subObjects.Keys) 
				{
					IStateManager stateMgr = subObjects[id] as IStateManager;
					if (stateMgr != null) 
					{
						object subState = stateMgr.SaveViewState();
						if (subState != null) 
						{
							if (result == null) 
							{
								result = new Pair[subCount+1];
								if (baseState != null) 
								{
									result[0] = new Pair("this", baseState);
									count++;
								}
							}
							result[++resultCount] = new Pair(id, subState);
							count++;
						}
					}
				}
				if (resultCount == 0) 
				{
					return baseState;
				}
				if (count == subCount + 1)
				{
					return result;
				}
				else
				{
					Pair[] fromrResultList = new Pair[count];
					for(int i=0, j=0;i<=subCount;i++)
					{
						if(j>=count)
							break;
						if(result[i] == null)
							continue;
						fromrResultList[j++] = (Pair)result[i];
					}
					return fromrResultList;
				}
			}
			return baseState;
		}

		protected override void TrackViewState() 
		{
			base.TrackViewState();
			if (subObjects != null && subObjects.Count > 0) 
			{
				foreach(IStateManager stateMgr in subObjects.Values) 
				{
					stateMgr.TrackViewState();
				}
			}
		}

		internal void SetViewStateDirty()
		{
			System.Collections.ICollection keys = this.ViewState.Keys;
			foreach (string key in keys)
			{
				this.ViewState.SetItemDirty(key, true);
			}

		}

        #region StyleSheet

		[EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual string GetResourceCss(string cssStyleSheetName) {return null;}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public string GetResourceCssInternal(string cssStyleSheetName) 
		{
			return this.GetResourceCss(cssStyleSheetName);
		}

		[
			LocalizedCategory("LC_DirectoriesAndFiles"),
			LocalizedDescription("LD_SmartWebControl_P_StyleSheetFileName"),
			Editor("System.Web.UI.Design.UrlEditor, System.Design", typeof(UITypeEditor))
		]
		public virtual string StyleSheetFileName 
		{
			get 
			{
				return WebAgent.EnableAppStylingResolved ? WebAgent.FullStyleSheetPath : 
					GetValue("CssFile", this.defaultStyleSheetFileName);
			}
			set 
			{
				if(value != this.StyleSheetFileName)
					((IProvideStyleSheet)this).ParsedStyles = null;
				
				SetValue("CssFile", value);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeStyleSheetFileName() 
		{
			return String.Compare(StyleSheetFileName, defaultStyleSheetFileName, true) != 0;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStyleSheetFileName() 
		{
			StyleSheetFileName = defaultStyleSheetFileName;
			UpdateDesigner("StyleSheetFileName");
		}

		[LocalizedDescription("LD_SmartWebControl_P_StyleSheetDirectory")]
        public virtual string StyleSheetDirectory 
		{
			get 
			{
				return "";
			}
			set 
			{
			}
		}

        #endregion StyleSheet

		protected virtual string ControlPrefix 
		{
			get 
			{
				return String.Empty;
			}
		}


        #region Designer Xml Request Handling

        internal delegate void ActionEventHandler(object sender, RequestEventArgs args);

        internal class RequestEventArgs : EventArgs
        {
            public string EventName;

            public RequestEventArgs(string eventName)
            {
                this.EventName = eventName;
            }
        }

        private sealed class DesignerRequestXmlReader : XmlTextReader 
        {

            private SmartWebControl respondent;
            private RequestEventArgs reusableArgs;
            private string eventAtom;
            private string nameAtom;

            public DesignerRequestXmlReader(SmartWebControl respondent, string xmlStr) : base(new StringReader(xmlStr))
            {
                this.XmlResolver = null;
                this.respondent = respondent;
                this.reusableArgs = new RequestEventArgs(string.Empty);
                this.eventAtom = this.NameTable.Add("Event");
                this.nameAtom = this.NameTable.Add("name");
            }

            internal event ActionEventHandler Action;

            public override bool Read()
            {
                bool value = base.Read();
                if(base.LocalName == eventAtom && base.HasAttributes)
                    OnAction(base.GetAttribute(nameAtom));

                return value;
            }

            private void OnAction(string nameOfRequestedEvent)
            {
                if(null != nameOfRequestedEvent)
                {
                    this.reusableArgs.EventName = nameOfRequestedEvent;
                    
                    // Handle specialized non custom events.
                    if("Init".CompareTo(nameOfRequestedEvent) == 0)
                    {
                        this.respondent.OnInit(reusableArgs);
                        return;
                    }
                    else if("Load".CompareTo(nameOfRequestedEvent) == 0)
                    {
                        this.respondent.OnLoad(reusableArgs);
                        return;
                    }
                    else if ("PreRender".CompareTo(nameOfRequestedEvent) == 0)
                    {
                        this.respondent.OnPreRender(reusableArgs);
                        return;
                    }

                    if(this.Action != null)
                        Action(this, reusableArgs);
   
                 }
            }
        }
        #endregion // Designer Xml Request Handling
    }
}
