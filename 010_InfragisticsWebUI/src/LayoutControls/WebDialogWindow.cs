using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// The states of a dialog window.
	/// </summary>
	public enum DialogWindowState
	{
		Normal = 0,
		Minimized = 1,
		Maximized = 2,
		Hidden = 3
	}

	/// <summary>
	/// Where a dialog window first stands: where its style puts it, or in the middle of the
	/// browser window.
	/// </summary>
	public enum DialogWindowPosition
	{
		Manual,
		Centered
	}

	/// <summary>
	/// Whether the user may resize a dialog window by its edges.
	/// </summary>
	public class DialogWindowResizer
	{
		private readonly WebDialogWindow _owner;

		internal DialogWindowResizer(WebDialogWindow owner)
		{
			_owner = owner;
		}

		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Enabled
		{
			get { return (bool)_owner.RunBot.GetValue("Resizable", false); }
			set { _owner.RunBot.SetValue("Resizable", value); }
		}
	}

	/// <summary>
	/// A window on the page with a header and a content pane; the browser moves, resizes,
	/// minimizes and closes it and posts its state back.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	[Designer("Infragistics.Web.UI.Design.DialogWindowDesigner," + AssemblyRef.Design)]
	[ToolboxData("<{0}:WebDialogWindow runat=\"server\" Width=\"300px\" Height=\"200px\"></{0}:WebDialogWindow>")]
	public class WebDialogWindow : ControlMain
	{
		private const int WindowStateID = 0;

		private DialogWindowHeader _header;
		private DialogWindowContentPane _contentPane;
		private DialogWindowAutoPostBackFlags _autoPostBackFlags;
		private DialogWindowResizer _resizer;

		public WebDialogWindow()
		{
			_header = new DialogWindowHeader();
			_header.ControlMain = this;
			_contentPane = new DialogWindowContentPane();
			_contentPane.ControlMain = this;
			this.Controls.Add(_header);
			this.Controls.Add(_contentPane);
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DialogWindowHeader Header
		{
			get { return _header; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DialogWindowContentPane ContentPane
		{
			get { return _contentPane; }
		}

		[DefaultValue(DialogWindowState.Normal)]
		public DialogWindowState WindowState
		{
			get { return this.RunBot.GetValue(WindowStateID, DialogWindowState.Normal); }
			set { this.RunBot.SetValue(WindowStateID, value); }
		}

		[DefaultValue(false)]
		public bool Modal
		{
			get { return (bool)this.RunBot.GetValue("Modal", false); }
			set { this.RunBot.SetValue("Modal", value); }
		}

		[DefaultValue(true)]
		public bool Moveable
		{
			get { return (bool)this.RunBot.GetValue("Moveable", true); }
			set { this.RunBot.SetValue("Moveable", value); }
		}

		[DefaultValue(DialogWindowPosition.Manual)]
		public DialogWindowPosition InitialLocation
		{
			get { return (DialogWindowPosition)this.RunBot.GetValue("InitialLocation", (int)DialogWindowPosition.Manual); }
			set { this.RunBot.SetValue("InitialLocation", (int)value); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public DialogWindowResizer Resizer
		{
			get { return _resizer ?? (_resizer = new DialogWindowResizer(this)); }
		}

		/// <summary>
		/// Shows the window minimized in the designer, so that the page under it can be edited.
		/// </summary>
		[DefaultValue(false)]
		public bool DesignTimeMinimize
		{
			get { object value = this.ViewState["DesignTimeMinimize"]; return value != null && (bool)value; }
			set { this.ViewState["DesignTimeMinimize"] = value; }
		}

		[DefaultValue("")]
		public string ModalBackgroundCssClass
		{
			get { return (string)this.RunBot.GetValue("ModalBackgroundCssClass", string.Empty); }
			set { this.RunBot.SetValue("ModalBackgroundCssClass", value); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public DialogWindowAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new DialogWindowAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public DialogWindowClientEvents ClientEvents
		{
			get { return (DialogWindowClientEvents)this.GetClientEventsObject(); }
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new DialogWindowClientEvents(this, this.IsTrackingViewState);
		}

		protected override RunBot CreateRunBot()
		{
			return new DialogWindowBot(this);
		}

		protected override RendererBase CreateRenderer()
		{
			return new DialogWindowRenderer();
		}

		private class DialogWindowBot : RunBot
		{
			public DialogWindowBot(WebDialogWindow owner)
				: base(owner)
			{
			}

			protected override int PropCount
			{
				get { return 1; }
			}
		}

		/// <summary>
		/// The window, hidden when closed, with its header and, unless minimized, its content pane.
		/// </summary>
		private class DialogWindowRenderer : RendererBase
		{
			protected internal override void RenderContents(HtmlTextWriter writer)
			{
				WebDialogWindow window = (WebDialogWindow)this.Control;
				writer.AddAttribute(HtmlTextWriterAttribute.Id, window.ClientID);
				window.ControlStyle.AddAttributesToRender(writer, window);
				if (window.WindowState == DialogWindowState.Hidden)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				// No style set gives the rounded corners classes of their own.
				window.Header.RoundedCorners(string.Empty, string.Empty, string.Empty);
				window.ContentPane.RoundedCorners(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				window.Header.RenderControl(writer);
				if (window.WindowState != DialogWindowState.Minimized)
					window.ContentPane.RenderControl(writer);
				writer.RenderEndTag();
			}
		}
	}

	/// <summary>
	/// Which client events of the dialog window post the page back.
	/// </summary>
	public class DialogWindowAutoPostBackFlags : ObjectBase
	{
		public DialogWindowAutoPostBackFlags(bool trackViewState)
			: base(trackViewState)
		{
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag Moved
		{
			get { return this.GetValue(0, AutoPostBackFlag.Off); }
			set { this.SetValue(0, value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag Resized
		{
			get { return this.GetValue(1, AutoPostBackFlag.Off); }
			set { this.SetValue(1, value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag WindowStateChange
		{
			get { return this.GetValue(2, AutoPostBackFlag.Off); }
			set { this.SetValue(2, value); }
		}
	}
}
