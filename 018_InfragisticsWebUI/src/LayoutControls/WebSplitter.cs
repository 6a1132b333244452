using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A control that lays its panes side by side; the browser resizes and collapses them and
	/// posts their sizes back.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	[Designer("Infragistics.Web.UI.Design.SplitterDesigner," + AssemblyRef.Design)]
	[ToolboxData("<{0}:WebSplitter runat=\"server\" Width=\"400px\" Height=\"200px\"></{0}:WebSplitter>")]
	public class WebSplitter : ControlMain
	{
		private SplitterPaneCollection _panes;
		private SplitterAutoPostBackFlags _autoPostBackFlags;

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public SplitterPaneCollection Panes
		{
			get
			{
				if (_panes == null)
				{
					_panes = new SplitterPaneCollection();
					_panes.PaneType = typeof(SplitterPane);
					_panes.ControlMain = this;
				}
				return _panes;
			}
		}

		/// <summary>
		/// Vertical lays the panes side by side, with vertical bars between them; Horizontal
		/// stacks them.
		/// </summary>
		[DefaultValue(Orientation.Vertical)]
		public Orientation Orientation
		{
			get { object value = this.ViewState["Orientation"]; return value == null ? Orientation.Vertical : (Orientation)value; }
			set { this.ViewState["Orientation"] = value; }
		}

		/// <summary>
		/// Whether the panes resize while a bar is dragged, rather than when it is dropped.
		/// </summary>
		[DefaultValue(false)]
		public bool DynamicResize
		{
			get { object value = this.ViewState["DynamicResize"]; return value != null && (bool)value; }
			set { this.ViewState["DynamicResize"] = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public SplitterAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new SplitterAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public SplitterClientEvents ClientEvents
		{
			get { return (SplitterClientEvents)this.GetClientEventsObject(); }
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new SplitterClientEvents(this, this.IsTrackingViewState);
		}

		protected override RunBot CreateRunBot()
		{
			return new SplitterBot(this);
		}

		protected override RendererBase CreateRenderer()
		{
			return new SplitterRenderer();
		}

		private class SplitterBot : RunBot
		{
			public SplitterBot(WebSplitter owner)
				: base(owner)
			{
			}

			protected override void SaveClientObjects(ArrayList propertyObjectList)
			{
				propertyObjectList.Add(((WebSplitter)this.Control).Panes);
			}

			protected override int LoadClientObjects(object[] objects)
			{
				if (objects.Length > 0)
					((WebSplitter)this.Control).Panes.LoadClientState(objects[0] as object[]);
				return 1;
			}
		}

		/// <summary>
		/// A row of cells, one a pane, each as wide as the pane's size; a collapsed pane is hidden.
		/// Horizontal panes stand in a column of rows instead, each as high as its size.
		/// </summary>
		private class SplitterRenderer : RendererBase
		{
			protected internal override void RenderContents(HtmlTextWriter writer)
			{
				WebSplitter splitter = (WebSplitter)this.Control;
				writer.AddAttribute(HtmlTextWriterAttribute.Id, splitter.ClientID);
				splitter.ControlStyle.AddAttributesToRender(writer, splitter);
				writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
				writer.RenderBeginTag(HtmlTextWriterTag.Table);
				bool stacked = splitter.Orientation == Orientation.Horizontal;
				if (!stacked)
					writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				foreach (SplitterPane pane in splitter.Panes)
				{
					if (stacked)
						writer.RenderBeginTag(HtmlTextWriterTag.Tr);
					if (pane.Collapsed)
						writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
					else if (!pane.Size.IsEmpty)
						writer.AddStyleAttribute(stacked ? HtmlTextWriterStyle.Height : HtmlTextWriterStyle.Width, pane.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					pane.RenderControl(writer);
					writer.RenderEndTag();
					if (stacked)
						writer.RenderEndTag();
				}
				if (!stacked)
					writer.RenderEndTag();
				writer.RenderEndTag();
			}
		}
	}

	/// <summary>
	/// Which client events of the splitter post the page back.
	/// </summary>
	public class SplitterAutoPostBackFlags : ObjectBase
	{
		public SplitterAutoPostBackFlags(bool trackViewState)
			: base(trackViewState)
		{
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag Collapsed
		{
			get { return this.GetValue(0, AutoPostBackFlag.Off); }
			set { this.SetValue(0, value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag Expanded
		{
			get { return this.GetValue(1, AutoPostBackFlag.Off); }
			set { this.SetValue(1, value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag SplitterBarPositionChanged
		{
			get { return this.GetValue(2, AutoPostBackFlag.Off); }
			set { this.SetValue(2, value); }
		}
	}
}
