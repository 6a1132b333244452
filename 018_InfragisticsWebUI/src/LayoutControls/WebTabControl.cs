using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Where the image of a tab stands beside its text.
	/// </summary>
	public enum TabImageAlignment
	{
		Leading,
		Trailing
	}

	/// <summary>
	/// Whether the tabs that don't fit stand in one row or wrap into more rows.
	/// </summary>
	public enum TabDisplayMode
	{
		SingleRow,
		MultiRow
	}

	/// <summary>
	/// The side and the end of it where the tabs stand.
	/// </summary>
	public enum TabLocation
	{
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}

	/// <summary>
	/// Whether scroll buttons show the tabs that don't fit.
	/// </summary>
	public enum TabsOverflow
	{
		Hidden,
		Visible
	}

	/// <summary>
	/// A feature of the tabs that the page turns on or off, such as their close buttons.
	/// </summary>
	public class TabFeature
	{
		private readonly WebTab _owner;
		private readonly string _id;

		internal TabFeature(WebTab owner, string id)
		{
			_owner = owner;
			_id = id;
		}

		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Enabled
		{
			get { return _owner.GetSubValue(_id, string.Empty).Length > 0; }
			set { _owner.SetSubValue(_id, value ? "1" : string.Empty); }
		}
	}

	/// <summary>
	/// The pane under the tabs that shows the selected tab's content.
	/// </summary>
	public class TabContentPane
	{
		private readonly TabFeature _roundedBackground;

		internal TabContentPane(WebTab owner)
		{
			_roundedBackground = new TabFeature(owner, "RB");
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabFeature RoundedBackground
		{
			get { return _roundedBackground; }
		}
	}

	/// <summary>
	/// A row of tabs over their content panes; the browser selects and moves tabs and posts the
	/// selected index and the tabs' order back.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	[DefaultEvent("SelectedIndexChanged")]
	[Designer("Infragistics.Web.UI.Design.TabDesigner," + AssemblyRef.Design)]
	[ToolboxData("<{0}:WebTab runat=\"server\" Width=\"300px\" Height=\"200px\"></{0}:WebTab>")]
	public class WebTab : ControlMain
	{
		private const int SelectedIndexID = 0;

		private TabItemCollection _tabs;
		private TabAutoPostBackFlags _autoPostBackFlags;
		private TabPostBackOptions _postBackOptions;
		private TabMoving _tabMoving;
		private TabItemStates _tabItemStates;
		private TabItemCssClasses _tabItemCssClasses;
		private TabFeature _closeButton;
		private TabFeature _addNewTabItem;
		private TabContentPane _contentPane;

		/// <summary>
		/// The tab whose content InstantiateTemplates builds; null builds every tab's.
		/// </summary>
		internal ContentTabItem _itemToInstantiate;

		public event EventHandler SelectedIndexChanged;

		public event EventHandler TabMoved;

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabItemCollection Tabs
		{
			get
			{
				if (_tabs == null)
				{
					_tabs = new TabItemCollection();
					_tabs.PaneType = typeof(ContentTabItem);
					_tabs.ControlMain = this;
				}
				return _tabs;
			}
		}

		[DefaultValue(0)]
		public int SelectedIndex
		{
			get { return this.RunBot.GetValue(SelectedIndexID, 0); }
			set { this.RunBot.SetValue(SelectedIndexID, value); }
		}

		[DefaultValue(TabDisplayMode.SingleRow)]
		public TabDisplayMode DisplayMode
		{
			get { object value = this.ViewState["DisplayMode"]; return value == null ? TabDisplayMode.SingleRow : (TabDisplayMode)value; }
			set { this.ViewState["DisplayMode"] = value; }
		}

		[DefaultValue(Orientation.Horizontal)]
		public Orientation TabOrientation
		{
			get { object value = this.ViewState["TabOrientation"]; return value == null ? Orientation.Horizontal : (Orientation)value; }
			set { this.ViewState["TabOrientation"] = value; }
		}

		[DefaultValue(TabLocation.TopLeft)]
		public TabLocation TabLocation
		{
			get { object value = this.ViewState["TabLocation"]; return value == null ? TabLocation.TopLeft : (TabLocation)value; }
			set { this.ViewState["TabLocation"] = value; }
		}

		[DefaultValue(TabsOverflow.Hidden)]
		public TabsOverflow TabsOverflow
		{
			get { object value = this.ViewState["TabsOverflow"]; return value == null ? TabsOverflow.Hidden : (TabsOverflow)value; }
			set { this.ViewState["TabsOverflow"] = value; }
		}

		[DefaultValue(false)]
		public bool EnableOverlappingTabs
		{
			get { object value = this.ViewState["EnableOverlappingTabs"]; return value != null && (bool)value; }
			set { this.ViewState["EnableOverlappingTabs"] = value; }
		}

		[DefaultValue(false)]
		public bool EnableActivation
		{
			get { object value = this.ViewState["EnableActivation"]; return value != null && (bool)value; }
			set { this.ViewState["EnableActivation"] = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabFeature CloseButton
		{
			get { return _closeButton ?? (_closeButton = new TabFeature(this, "CB")); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabFeature AddNewTabItem
		{
			get { return _addNewTabItem ?? (_addNewTabItem = new TabFeature(this, "AN")); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabContentPane ContentPane
		{
			get { return _contentPane ?? (_contentPane = new TabContentPane(this)); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new TabAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabPostBackOptions PostBackOptions
		{
			get { return _postBackOptions ?? (_postBackOptions = new TabPostBackOptions(this)); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabMoving TabMoving
		{
			get { return _tabMoving ?? (_tabMoving = new TabMoving(this)); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabItemStates TabItemStates
		{
			get { return _tabItemStates ?? (_tabItemStates = new TabItemStates(this)); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabItemCssClasses TabItemCssClasses
		{
			get { return _tabItemCssClasses ?? (_tabItemCssClasses = new TabItemCssClasses(this, null)); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabClientEvents ClientEvents
		{
			get { return (TabClientEvents)this.GetClientEventsObject(); }
		}

		internal string GetSubValue(string id, string defaultValue)
		{
			return (string)this.RunBot.GetValue(id, defaultValue);
		}

		internal void SetSubValue(string id, string value)
		{
			this.RunBot.SetValue(id, value);
		}

		/// <summary>
		/// Builds the contents of the tabs again after a setting that changes them.
		/// </summary>
		internal void CheckTemplates()
		{
			if (this.ChildControlsCreated)
				this.InstantiateTemplates();
		}

		/// <summary>
		/// Builds the content of the tab to instantiate, or of every tab.
		/// </summary>
		internal void InstantiateTemplates()
		{
			if (_itemToInstantiate != null)
				_itemToInstantiate.InstantiateContent();
			else
				foreach (ContentTabItem tab in this.Tabs)
					tab.InstantiateContent();
		}

		/// <summary>
		/// The tabs in the order that the browser shows them: by visible index where one is set.
		/// </summary>
		internal List<ContentTabItem> GetTabsInOrder()
		{
			List<ContentTabItem> tabs = new List<ContentTabItem>();
			foreach (ContentTabItem tab in this.Tabs)
				tabs.Add(tab);
			tabs.Sort(delegate(ContentTabItem a, ContentTabItem b)
			{
				int order = (a.VisibleIndex < 0 ? a.Index : a.VisibleIndex).CompareTo(b.VisibleIndex < 0 ? b.Index : b.VisibleIndex);
				return order != 0 ? order : a.Index.CompareTo(b.Index);
			});
			return tabs;
		}

		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if (this.SelectedIndexChanged != null)
				this.SelectedIndexChanged(this, e);
		}

		protected virtual void OnTabMoved(EventArgs e)
		{
			if (this.TabMoved != null)
				this.TabMoved(this, e);
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new TabClientEvents(this, this.IsTrackingViewState);
		}

		protected override RunBot CreateRunBot()
		{
			return new TabBot(this);
		}

		protected override RendererBase CreateRenderer()
		{
			return new TabRenderer();
		}

		/// <summary>
		/// Takes the posted selected index and tab order, and queues the events of what changed.
		/// </summary>
		private class TabBot : RunBot
		{
			public TabBot(WebTab owner)
				: base(owner)
			{
			}

			private WebTab Tab
			{
				get { return (WebTab)this.Control; }
			}

			protected override int PropCount
			{
				get { return 1; }
			}

			protected override void SaveClientObjects(ArrayList propertyObjectList)
			{
				propertyObjectList.Add(this.Tab.Tabs);
			}

			protected override int LoadClientObjects(object[] objects)
			{
				if (objects.Length > 0)
					this.Tab.Tabs.LoadClientState(objects[0] as object[]);
				return 1;
			}

			protected override void LoadClientState(object[] state)
			{
				int selected = this.Tab.SelectedIndex;
				List<ContentTabItem> order = this.Tab.GetTabsInOrder();
				base.LoadClientState(state);
				if (selected != this.Tab.SelectedIndex)
					this.EventList.Add(new Pair("SelectedIndexChanged", EventArgs.Empty));
				List<ContentTabItem> moved = this.Tab.GetTabsInOrder();
				for (int i = 0; i < moved.Count; i++)
					if (moved[i] != order[i])
					{
						this.EventList.Add(new Pair("TabMoved", EventArgs.Empty));
						break;
					}
			}

			protected override void RaisePostDataChangedEvent()
			{
				foreach (Pair pair in this.EventList)
				{
					if ((string)pair.First == "SelectedIndexChanged")
						this.Tab.OnSelectedIndexChanged((EventArgs)pair.Second);
					else
						this.Tab.OnTabMoved((EventArgs)pair.Second);
				}
				this.EventList.Clear();
			}
		}

		/// <summary>
		/// The strip of tabs in their order, then the content pane of each tab, only the selected
		/// one shown.
		/// </summary>
		private class TabRenderer : RendererBase
		{
			protected internal override void RenderContents(HtmlTextWriter writer)
			{
				WebTab webTab = (WebTab)this.Control;
				writer.AddAttribute(HtmlTextWriterAttribute.Id, webTab.ClientID);
				webTab.ControlStyle.AddAttributesToRender(writer, webTab);
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				List<ContentTabItem> tabs = webTab.GetTabsInOrder();
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				foreach (ContentTabItem tab in tabs)
				{
					if (tab.Hidden)
						continue;
					writer.AddAttribute("idx", tab.Index.ToString(System.Globalization.CultureInfo.InvariantCulture));
					if (tab.Index == webTab.SelectedIndex)
						writer.AddAttribute(HtmlTextWriterAttribute.Class, "selected");
					writer.RenderBeginTag(HtmlTextWriterTag.Span);
					writer.WriteEncodedText(tab.Text);
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
				foreach (ContentTabItem tab in tabs)
				{
					if (tab.Index != webTab.SelectedIndex)
						tab.Style[HtmlTextWriterStyle.Display] = "none";
					tab.RenderControl(writer);
				}
				writer.RenderEndTag();
			}
		}
	}
}
