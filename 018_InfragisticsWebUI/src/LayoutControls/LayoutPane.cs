using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// The side to which a splitter pane collapses.
	/// </summary>
	public enum CollapseDirection
	{
		None,
		PreviousPane,
		NextPane
	}

	/// <summary>
	/// Unit conversions of the layout controls.
	/// </summary>
	internal static class ControlObject
	{
		/// <summary>
		/// The unit in the string, or the default when the string is empty, is no unit, or is not
		/// in pixels while pixels are required.
		/// </summary>
		internal static Unit ConvertToUnit(string value, Unit defaultValue, bool pixelOnly)
		{
			if (string.IsNullOrEmpty(value))
				return defaultValue;
			try
			{
				Unit unit = Unit.Parse(value, CultureInfo.InvariantCulture);
				return pixelOnly && unit.Type != UnitType.Pixel ? defaultValue : unit;
			}
			catch (FormatException)
			{
				return defaultValue;
			}
		}
	}

	/// <summary>
	/// A pane of a layout control: a child control of its owner that keeps its properties under
	/// numbered ids, sends them to the browser in the owner's client state and takes back what
	/// the browser posts.
	/// </summary>
	[ToolboxItem(false)]
	public class LayoutPane : WebControl, ICollectionObject
	{
		/// <summary>
		/// The ids of the panes' properties in their client state.
		/// </summary>
		public class PaneProperty
		{
			public enum PropIds
			{
				Key = 0,
				Width = 1,
				Height = 2,
				ContentUrl = 3,
				ScrollBars = 4,
				Enabled = 5,
				Text = 6,
				Hidden = 7,
				EnableCloseButton = 8,
				EnableAutoSize = 9,
				VisibleIndex = 10,
				TabCount = 11
			}
		}

		protected const int PropViewStateKey = (int)PaneProperty.PropIds.Key;

		private ObjectCollection _owner;
		private ControlMain _controlMain;
		private Dictionary<string, object> _clientOnly;

		public LayoutPane()
			: base(HtmlTextWriterTag.Div)
		{
		}

		#region Owner

		/// <summary>
		/// The control that the pane belongs to, through its collection or as its single pane.
		/// </summary>
		[Browsable(false)]
		public ControlMain ControlMain
		{
			get { return _owner != null && _owner.ControlMain != null ? _owner.ControlMain : _controlMain; }
			internal set { _controlMain = value; }
		}

		[Browsable(false)]
		public int Index
		{
			get { return _owner == null ? -1 : _owner.IndexOf(this); }
		}

		protected internal virtual string FullAddress
		{
			get { return this.Index.ToString(CultureInfo.InvariantCulture); }
		}

		protected new bool DesignMode
		{
			get { return this.ControlMain != null && this.ControlMain.IsDesignMode; }
		}

		#endregion Owner

		#region Values

		protected virtual int PropCount
		{
			get { return 3; }
		}

		private static string Key(int id)
		{
			return id.ToString(CultureInfo.InvariantCulture);
		}

		public object GetValue(int id, object defaultValue)
		{
			object value = this.ViewState[Key(id)];
			return value == null ? defaultValue : value;
		}

		public T GetValue<T>(int id, T defaultValue)
		{
			return this.GetValue<T>(Key(id), defaultValue);
		}

		public T GetValue<T>(string id, T defaultValue)
		{
			object value = this.ViewState[id];
			return value == null ? defaultValue : (T)ObjectBase.ConvertValue(value, typeof(T));
		}

		/// <summary>
		/// The value converted to the type of the default; an empty string gives the default
		/// only when defaultWhenEmpty is set.
		/// </summary>
		public object GetValue(int id, object defaultValue, bool defaultWhenEmpty)
		{
			object value = this.ViewState[Key(id)];
			if (value == null || (defaultWhenEmpty && value as string == string.Empty))
				return defaultValue;
			return ObjectBase.ConvertValue(value, defaultValue.GetType());
		}

		public void SetValue(int id, object value)
		{
			this.SetValue(Key(id), value);
		}

		public void SetValue(string id, object value)
		{
			this.ViewState[id] = value;
		}

		#endregion Values

		#region Client state

		protected void WriteClientOnlyProperty(string name, object value)
		{
			if (_clientOnly == null)
				_clientOnly = new Dictionary<string, object>();
			_clientOnly[name] = value;
		}

		protected virtual void SaveClientProperties()
		{
		}

		internal object[] GetClientState()
		{
			_clientOnly = null;
			this.SaveClientProperties();
			object[] props = new object[this.PropCount];
			for (int i = 0; i < props.Length; i++)
				props[i] = this.ViewState[Key(i)];
			return new object[] { props, _clientOnly, new object[0] };
		}

		internal void LoadClientState(object[] state)
		{
			object[] props = state == null || state.Length == 0 ? null : state[0] as object[];
			if (props == null)
				return;
			for (int i = 0; i < props.Length && i < this.PropCount; i++)
			{
				if (props[i] == null)
					continue;
				object current = this.ViewState[Key(i)];
				this.SetValue(i, current == null ? props[i] : ObjectBase.ConvertValue(props[i], current.GetType()));
			}
		}

		#endregion Client state

		#region ICollectionObject

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().Name;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_owner = owner;
			if (owner.ControlMain != null && !owner.ControlMain.Controls.Contains(this))
				owner.ControlMain.Controls.Add(this);
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			_owner = null;
			if (owner.ControlMain != null)
				owner.ControlMain.Controls.Remove(this);
		}

		void ICollectionObject.SetDirty()
		{
			foreach (string key in this.ViewState.Keys)
				this.ViewState.SetItemDirty(key, true);
		}

		#endregion ICollectionObject
	}

	/// <summary>
	/// A pane that shows its child controls, its template, or the page at its content url. Its
	/// content in markup, in a Template tag or without one, is its template.
	/// </summary>
	[ParseChildren(true, "Template")]
	[PersistChildren(false)]
	public class ContentPane : LayoutPane
	{
		private ITemplate _template;

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateInstance(TemplateInstance.Single)]
		public virtual ITemplate Template
		{
			get { return _template; }
			set { _template = value; }
		}

		/// <summary>
		/// The url of a page that the pane shows in a frame instead of its controls.
		/// </summary>
		[DefaultValue("")]
		public string ContentUrl
		{
			get { return this.GetValue((int)PaneProperty.PropIds.ContentUrl, string.Empty); }
			set { this.SetValue((int)PaneProperty.PropIds.ContentUrl, value); }
		}

		/// <summary>
		/// The url of a user control that the pane loads as its content.
		/// </summary>
		[DefaultValue("")]
		public string UserControlUrl
		{
			get { return this.GetValue("UserControlUrl", string.Empty); }
			set { this.SetValue("UserControlUrl", value); }
		}

		[DefaultValue(typeof(DefaultableBoolean), "NotSet")]
		public virtual DefaultableBoolean FrameBorder
		{
			get { return (DefaultableBoolean)this.GetValue(FrameBorderID, (int)DefaultableBoolean.NotSet); }
			set { this.SetValue(FrameBorderID, value); }
		}

		protected const string FrameBorderID = "FB";

		protected override int PropCount
		{
			get { return 5; }
		}

		/// <summary>
		/// Builds the content again from the template or the user control; a pane with neither
		/// keeps the controls it has.
		/// </summary>
		internal void InstantiateContent()
		{
			if (_template == null && this.UserControlUrl.Length == 0)
				return;
			this.Controls.Clear();
			this.CreateChildControls();
			this.ChildControlsCreated = true;
		}

		protected override void CreateChildControls()
		{
			if (_template != null)
				_template.InstantiateIn(this);
			if (this.UserControlUrl.Length > 0 && this.Page != null)
				this.Controls.Add(this.Page.LoadControl(this.UserControlUrl));
		}

		/// <summary>
		/// True when the pane shows a url, NotSet when it has controls of its own, else False.
		/// </summary>
		protected internal DefaultableBoolean HasContentOrUserUrl()
		{
			if (this.ContentUrl.Length > 0)
				return DefaultableBoolean.True;
			this.EnsureChildControls();
			return this.Controls.Count > 0 ? DefaultableBoolean.NotSet : DefaultableBoolean.False;
		}

		protected void RenderDesignUrl(HtmlTextWriter writer)
		{
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.WriteEncodedText(this.ContentUrl);
			writer.RenderEndTag();
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			string url = this.ContentUrl;
			if (url.Length == 0)
			{
				base.RenderContents(writer);
				return;
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Src, this.ResolveClientUrl(url));
			writer.AddAttribute("frameborder", this.FrameBorder == DefaultableBoolean.True ? "1" : "0");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Iframe);
			writer.RenderEndTag();
		}
	}

	/// <summary>
	/// A content pane whose content a postback or callback can change.
	/// </summary>
	public class AJAXContentPane : ContentPane
	{
		/// <summary>
		/// Set once the content was built for the current user control url.
		/// </summary>
		internal bool _isContentModified;
	}

	/// <summary>
	/// The panes of a layout control; a pane added here becomes a child control of the owner.
	/// </summary>
	public class LayoutPaneCollection : ObjectCollection
	{
		internal Type PaneType = typeof(ContentPane);

		protected internal virtual LayoutPane CreateLayoutPane()
		{
			return (LayoutPane)Activator.CreateInstance(this.PaneType);
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return this.CreateLayoutPane();
		}

		public LayoutPane this[int index]
		{
			get { return (LayoutPane)this.InnerList[index]; }
			set
			{
				LayoutPane old = (LayoutPane)this.InnerList[index];
				((ICollectionObject)old).OnRemovedFromCollection(this);
				this.InnerList[index] = value;
				((ICollectionObject)value).OnAddedToCollection(this);
			}
		}

		public void Remove(LayoutPane pane)
		{
			int index = this.InnerList.IndexOf(pane);
			if (index >= 0)
				this.RemoveAt(index);
		}

		public int IndexOf(LayoutPane pane)
		{
			return this.InnerList.IndexOf(pane);
		}

		public bool Contains(LayoutPane pane)
		{
			return this.InnerList.Contains(pane);
		}

		internal override object[] GetClientState()
		{
			object[] items = new object[this.Count];
			for (int i = 0; i < items.Length; i++)
				items[i] = this[i].GetClientState();
			return items;
		}

		/// <summary>
		/// Takes back the states that the browser posts for the panes, in their order.
		/// </summary>
		internal void LoadClientState(object[] states)
		{
			for (int i = 0; states != null && i < states.Length && i < this.Count; i++)
				this[i].LoadClientState(states[i] as object[]);
		}
	}
}
