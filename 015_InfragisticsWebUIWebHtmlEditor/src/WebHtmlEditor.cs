/*
 * The editor renders as a single table with one row each for the toolbar and the text window, plus
 * a tab-strip row unless TabStripDisplay is off. After the table come the hidden input holding
 * Text, then the progress bar, the right-click menu and every dialog the child controls registered
 * through RegDialog. Settings live in view state and are read through Get<T>, which falls back to
 * a default. LoadPostData reads the hidden input back by UniqueID on each postback. OnPreRender
 * validates the toolbar and menu items, and can hand the whole page's output to an upload dialog.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Rich text editor: a toolbar, a text window and a tab strip. The edited HTML posts back in a
	/// hidden field named after the editor, with "&amp;" and "&lt;" escaped as entities so that the
	/// post passes request validation, and becomes its Text. A request that names an upload
	/// button in "iged_upload_field" gets that button's upload dialog instead of the page.
	/// </summary>
	[ToolboxData("<{0}:WebHtmlEditor runat=server></{0}:WebHtmlEditor>")]
	[ParseChildren(true)]
	[PersistChildren(false)]
	[Designer(typeof(Infragistics.WebUI.WebHtmlEditor.Design.WebHtmlEditorDesigner))]
	public class WebHtmlEditor : WebControl, INamingContainer, IPostBackDataHandler
	{
		/// <summary>
		/// OnPreRender compares the request value under this key with each ToolbarUploadButton's
		/// ToString() to pick the upload dialog to render.
		/// </summary>
		internal const string UploadField = "iged_upload_field";

		private Toolbar _Toolbar;
		private HtmlBoxTextWindow _TextWindow;
		private HtmlBoxTabStrip _TabStrip;
		private HtmlBoxProgressBar _ProgressBar;
		private HtmlBoxMenu _RightClickMenu;
		private HtmlBoxLabel _DownlevelLabel;
		private HtmlBoxTextArea _DownlevelTextArea;
		private ButtonStyle _ButtonStyle = new ButtonStyle(false);
		private DialogStyle _DialogStyle = new DialogStyle(false);
		private MenuStyle _MenuStyle = new MenuStyle(false);
		private BaseStyle _DropDownStyle = new BaseStyle(false);
		private StringArrayList _FontNameList = new StringArrayList("Arial,Courier New,Garamond,Sans Serif,Tahoma,Times New Roman,Verdana,Wingdings");
		private StringArrayList _FontSizeList = new StringArrayList("1,2,3,4,5,6,7");
		private StringValueCollection _FontFormattingList = new StringValueCollection("Normal=<p>&Heading 1=<h1>&Heading 2=<h2>&Heading 3=<h3>&Formatted=<pre>");
		private StringValueCollection _FontStyleList = new StringValueCollection("Bold=font-weight:bold&Italic=font-style:italic&Underline=text-decoration:underline");
		private StringArrayList _SpecialCharacterList = new StringArrayList("&copy;,&reg;,&trade;,&euro;,&pound;,&yen;,&sect;,&para;,&deg;");
		/// <summary>
		/// Filled by RegDialog without duplicates and rendered by Render in registration order,
		/// after the hidden input.
		/// </summary>
		private ArrayList _dialogs = new ArrayList();
		/// <summary>
		/// Built on first read of Resolver; setting LocalizationFile or LocalizationType sets it
		/// back to null so the next read rebuilds it.
		/// </summary>
		private LocalizationResolver _resolver;

		/// <summary>
		/// Set to true in OnInit, before base.OnInit runs.
		/// </summary>
		internal bool isInit;
		internal int tbRows;
		internal string clientText = string.Empty;
		internal ToolbarMenuButton insertTableButton;
		internal Color defButtonBoderColor = Color.Gray;

		public WebHtmlEditor()
		{
			_Toolbar = new Toolbar(this);
			_TextWindow = new HtmlBoxTextWindow();
			_TabStrip = new HtmlBoxTabStrip();
			_ProgressBar = new HtmlBoxProgressBar(string.Empty);
			_RightClickMenu = new HtmlBoxMenu();
			_RightClickMenu.Act = ActionType.RightClick;
			_RightClickMenu.OwnerObject = this;
			_DownlevelLabel = new HtmlBoxLabel();
			_DownlevelTextArea = new HtmlBoxTextArea();
			// Each child gets its owner and joins the control tree here. RenderContents and Render
			// choose which children to write, so this order doesn't set the output order.
			foreach (BaseChildControl child in new BaseChildControl[] { _Toolbar, _TextWindow, _TabStrip, _ProgressBar, _RightClickMenu, _DownlevelLabel, _DownlevelTextArea })
			{
				child.OwnerEditor = this;
				Controls.Add(child);
			}
		}

		#region Child objects and styles

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public Toolbar Toolbar { get { return _Toolbar; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public HtmlBoxTextWindow TextWindow { get { return _TextWindow; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public HtmlBoxTabStrip TabStrip { get { return _TabStrip; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public HtmlBoxProgressBar ProgressBar { get { return _ProgressBar; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public HtmlBoxMenu RightClickMenu { get { return _RightClickMenu; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public HtmlBoxLabel DownlevelLabel { get { return _DownlevelLabel; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public HtmlBoxTextArea DownlevelTextArea { get { return _DownlevelTextArea; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public ButtonStyle ButtonStyle { get { return _ButtonStyle; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public DialogStyle DialogStyle { get { return _DialogStyle; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public MenuStyle MenuStyle { get { return _MenuStyle; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public BaseStyle DropDownStyle { get { return _DropDownStyle; } }

		/// <summary>
		/// These lists take their defaults from the field initializers, not from view state, and
		/// have no setter; callers change the returned objects.
		/// </summary>
		public StringArrayList FontNameList { get { return _FontNameList; } }
		public StringArrayList FontSizeList { get { return _FontSizeList; } }
		public StringValueCollection FontFormattingList { get { return _FontFormattingList; } }
		public StringValueCollection FontStyleList { get { return _FontStyleList; } }
		public StringArrayList SpecialCharacterList { get { return _SpecialCharacterList; } }

		#endregion

		#region Properties kept in view state

		/// <summary>
		/// Returns the stored value only if it is a T; a missing key or a value of another type
		/// gives def. For example, if Text was never set, ViewState["Text"] is null, "null is
		/// string" is false, and the result is string.Empty.
		/// </summary>
		private T Get<T>(string key, T def)
		{
			object o = ViewState[key];
			return o is T ? (T)o : def;
		}

		[DefaultValue("")]
		public string Text { get { return Get("Text", string.Empty); } set { ViewState["Text"] = value; } }

		[DefaultValue("./ig_common/Images/htmleditor/")]
		public string ImageDirectory { get { return Get("ImageDirectory", "./ig_common/Images/htmleditor/"); } set { ViewState["ImageDirectory"] = value; } }

		[DefaultValue("")]
		public string JavaScriptDirectory { get { return Get("JavaScriptDirectory", string.Empty); } set { ViewState["JavaScriptDirectory"] = value; } }

		/// <summary>
		/// The folder, virtual or physical, where the upload dialogs save files.
		/// </summary>
		[DefaultValue("")]
		public string UploadedFilesDirectory { get { return Get("UploadedFilesDirectory", string.Empty); } set { ViewState["UploadedFilesDirectory"] = value; } }

		[DefaultValue("")]
		public string BackgroundImageName { get { return Get("BackgroundImageName", string.Empty); } set { ViewState["BackgroundImageName"] = value; } }

		[DefaultValue("")]
		public string LocalizationFile { get { return Get("LocalizationFile", string.Empty); } set { ViewState["LocalizationFile"] = value; _resolver = null; } }

		[DefaultValue(LocalizationType.English)]
		public LocalizationType LocalizationType { get { return Get("LocalizationType", LocalizationType.English); } set { ViewState["LocalizationType"] = value; _resolver = null; } }

		[DefaultValue(ButtonMode.Image)]
		public ButtonMode ButtonMode { get { return Get("ButtonMode", ButtonMode.Image); } set { ViewState["ButtonMode"] = value; } }

		[DefaultValue(ColorPaletteSize.Average)]
		public ColorPaletteSize ColorPaletteSize { get { return Get("ColorPaletteSize", ColorPaletteSize.Average); } set { ViewState["ColorPaletteSize"] = value; } }

		[DefaultValue(RightClickBehavior.HtmlBoxMenu)]
		public RightClickBehavior RightClickBehavior { get { return Get("RightClickBehavior", RightClickBehavior.HtmlBoxMenu); } set { ViewState["RightClickBehavior"] = value; } }

		[DefaultValue(StartupMode.Design)]
		public StartupMode StartupMode { get { return Get("StartupMode", StartupMode.Design); } set { ViewState["StartupMode"] = value; } }

		[DefaultValue(DownlevelMode.TextArea)]
		public DownlevelMode DownlevelMode { get { return Get("DownlevelMode", DownlevelMode.TextArea); } set { ViewState["DownlevelMode"] = value; } }

		[DefaultValue(UseDefaultStyles.Borders)]
		public UseDefaultStyles UseDefaultStyles { get { return Get("UseDefaultStyles", UseDefaultStyles.Borders); } set { ViewState["UseDefaultStyles"] = value; } }

		/// <summary>
		/// Whether the editor takes the focus when the page loads.
		/// </summary>
		[DefaultValue(false)]
		public new bool Focus { get { return Get("Focus", false); } set { ViewState["Focus"] = value; } }

		[DefaultValue(false)]
		public bool ReadOnly { get { return Get("ReadOnly", false); } set { ViewState["ReadOnly"] = value; } }

		[DefaultValue(false)]
		public bool Section508Compliant { get { return Get("Section508Compliant", false); } set { ViewState["Section508Compliant"] = value; } }

		[DefaultValue(false)]
		public bool EnableSpellCheck { get { return Get("EnableSpellCheck", false); } set { ViewState["EnableSpellCheck"] = value; } }

		[DefaultValue(true)]
		public bool TabStripDisplay { get { return Get("TabStripDisplay", true); } set { ViewState["TabStripDisplay"] = value; } }

		public Unit TopMargin { get { return Get("TopMargin", Unit.Empty); } set { ViewState["TopMargin"] = value; } }

		public Unit BottomMargin { get { return Get("BottomMargin", Unit.Empty); } set { ViewState["BottomMargin"] = value; } }

		#endregion

		#region Internal helpers used by the child controls

		internal string RealText { get { return Text; } }

		internal bool IsDesignMode { get { return Site != null && Site.DesignMode; } }

		internal bool Enabled0 { get { return Enabled; } }

		/// <summary>
		/// Client actions are written only for an enabled, editable editor at run time.
		/// </summary>
		internal bool EnabledJS { get { return Enabled && !ReadOnly && !IsDesignMode; } }

		/// <summary>
		/// Exposes the protected IsTrackingViewState to the child controls.
		/// </summary>
		internal bool IsTrackViewStateInternal() { return IsTrackingViewState; }

		/// <summary>
		/// Gives an empty string when there is no HttpContext or no User-Agent header, so the
		/// browser checks can call IndexOf without null tests.
		/// </summary>
		private string UserAgent
		{
			get
			{
				HttpContext context = Context;
				return (context == null || context.Request.UserAgent == null) ? string.Empty : context.Request.UserAgent;
			}
		}

		internal BrowserType DetectedBrowserType
		{
			get
			{
				// Order matters: an empty agent counts as MSIE, and the MSIE and Trident tests
				// come first so that an agent containing both "Trident" and "Gecko" is still MSIE.
				// An agent with "AppleWebKit" but neither of those is CompatibleMozilla.
				string agent = UserAgent;
				if (agent.Length == 0 || agent.IndexOf("MSIE") >= 0 || agent.IndexOf("Trident") >= 0)
					return BrowserType.MSIE;
				if (agent.IndexOf("Gecko") >= 0 || agent.IndexOf("WebKit") >= 0)
					return BrowserType.CompatibleMozilla;
				return BrowserType.Others;
			}
		}

		/// <summary>
		/// Chrome agents also contain "Safari", so they are excluded by the second test.
		/// </summary>
		internal bool IsSafari { get { return UserAgent.IndexOf("Safari") >= 0 && UserAgent.IndexOf("Chrome") < 0; } }

		internal bool IsSecureConnection { get { return Context != null && Context.Request.IsSecureConnection; } }

		/// <summary>
		/// The stub's path is JavaScriptDirectory followed by the file name; with the default empty
		/// directory, only the file name is resolved.
		/// </summary>
		internal string GetSslStub() { return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(JavaScriptDirectory + "ig_htmleditor_sslstub.htm", this); }

		internal string GetFontName() { return Font.Name.Length > 0 ? Font.Name : "sans-serif"; }

		/// <summary>
		/// The invariant culture keeps a dot as the decimal separator whatever the server culture.
		/// </summary>
		internal string GetFontSize() { return Font.Size.IsEmpty ? "8pt" : Font.Size.ToString(CultureInfo.InvariantCulture); }

		/// <summary>
		/// The URL of an image in ImageDirectory. A button without its own image name uses the
		/// file named after its action, with the state suffix for hover and press images.
		/// </summary>
		internal string ImageUrl(string name, BaseChildControl item, ImgState state, string fileType)
		{
			// Only a toolbar button with an empty name gets a name built for it. It uses its
			// ImageName, otherwise its action's name in lower case. A state other than normal
			// appends that state's name.
			if (name.Length == 0 && item is BaseToolbarButton)
			{
				name = ((BaseToolbarButton)item).ImageName;
				if (name.Length == 0)
					name = item.Act.ToString().ToLower(CultureInfo.InvariantCulture);
				if (state != ImgState.normal)
					name += state.ToString();
			}
			// A non-button item with no name, or anything that still has no name, gets an empty
			// URL.
			if (name.Length == 0)
				return string.Empty;
			if (name.IndexOf('.') < 0)
				name += fileType;
			// A name containing '/' or ':' is taken as a path or URL already, so ImageDirectory is
			// not put in front. For example, dropDownImage passes "dropdown.gif", which has a dot
			// and no slash or colon, and becomes "./ig_common/Images/htmleditor/dropdown.gif"
			// under the default directory before ResolveUrl.
			if (name.IndexOf('/') < 0 && name.IndexOf(':') < 0)
				name = ImageDirectory + name;
			return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(name, this);
		}

		internal string dropDownImage { get { return ImageUrl("dropdown.gif", null, ImgState.normal, string.Empty); } }

		internal string ActToString(BaseChildControl item)
		{
			// The four Act helpers return an empty string instead of a script when EnabledJS is
			// false or the item is disabled. Otherwise they build an iged_act call with the action
			// name and, except this one, the id of the dialog, menu or drop-down.
			if (!EnabledJS || !item.Enabled)
				return string.Empty;
			return string.Format(CultureInfo.InvariantCulture, "iged_act('{0}')", item.ActName);
		}

		internal string ActForDialog(BaseChildControl item, HtmlBoxDialog dialog)
		{
			if (!EnabledJS || !item.Enabled)
				return string.Empty;
			return string.Format(CultureInfo.InvariantCulture, "iged_act('{0}','{1}')", item.ActName, dialog.DialogID);
		}

		internal string ActForMenu(string actName, ToolbarMenuButton button, HtmlBoxMenu menu)
		{
			if (!EnabledJS || !button.Enabled)
				return string.Empty;
			return string.Format(CultureInfo.InvariantCulture, "iged_act('{0}','{1}')", actName, menu.DialogID);
		}

		internal string ActForDropDown(ToolbarDropDown dropDown)
		{
			if (!EnabledJS || !dropDown.Enabled)
				return string.Empty;
			return string.Format(CultureInfo.InvariantCulture, "iged_act('{0}','{1}')", dropDown.ActName, dropDown.DialogID);
		}

		/// <summary>
		/// Dialogs and menus of the toolbar items are written after the editor's table.
		/// </summary>
		internal void RegDialog(Control dialog)
		{
			// Null is ignored and the Contains check keeps a dialog from being rendered twice when
			// it is registered more than once.
			if (dialog != null && !_dialogs.Contains(dialog))
				_dialogs.Add(dialog);
		}

		internal LocalizationResolver Resolver
		{
			get
			{
				if (_resolver == null)
				{
					// The built-in document for LocalizationType is loaded first. The first one
					// loaded is kept in Shared.XmlDocument, which is not replaced later.
					XmlDocument doc = LocalizationResolver.Load(LocalizationType);
					if (Shared.XmlDocument == null)
						Shared.XmlDocument = doc;
					// A LocalizationFile replaces the built-in document for this editor. It is
					// mapped through Server.MapPath when there is a context and used as given
					// otherwise. If Load throws, _resolver stays null, so the next read tries
					// again.
					if (LocalizationFile.Length > 0)
					{
						doc = new XmlDocument();
						doc.Load(Context != null ? Context.Server.MapPath(LocalizationFile) : LocalizationFile);
					}
					_resolver = new LocalizationResolver(doc);
				}
				return _resolver;
			}
		}

		/// <summary>
		/// Tells the designer that a child object changed, so the page markup is updated.
		/// </summary>
		internal void UpdateDesigner(string member)
		{
			// Outside a designer Site is null, so nothing is sent.
			IComponentChangeService service = Site == null ? null : (IComponentChangeService)Site.GetService(typeof(IComponentChangeService));
			if (service != null)
				service.OnComponentChanged(this, TypeDescriptor.GetProperties(this)[member], null, null);
		}

		internal static void CopyStyle(WebControl dest, WebControl src)
		{
			// Checking ControlStyleCreated first avoids creating an empty style on src just by
			// reading it.
			if (src.ControlStyleCreated)
				dest.ControlStyle.CopyFrom(src.ControlStyle);
		}

		/// <summary>
		/// A copy with the same settings, which the property builder edits.
		/// </summary>
		public WebHtmlEditor Clone()
		{
			WebHtmlEditor copy = new WebHtmlEditor();
			PropertyBuilderForm.CopyProperties(copy, this);
			return copy;
		}

		#endregion

		#region Life cycle

		protected override void OnInit(EventArgs e)
		{
			isInit = true;
			base.OnInit(e);
			// Registering makes the page call LoadPostData on every postback, even when no posted
			// key matches this control.
			if (Page != null)
				Page.RegisterRequiresPostBack(this);
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			Toolbar.ValidateItems();
			RightClickMenu.ValidateItems();
			// Page.Request looks up the key across the query string, form, cookies and server
			// variables; without it, the page renders normally.
			string upload = Page == null ? null : Page.Request[UploadField];
			if (upload == null)
				return;
			foreach (BaseToolbarItem item in Toolbar.Items)
			{
				ToolbarUploadButton button = item as ToolbarUploadButton;
				// A match replaces the page's rendering with the button's upload dialog alone. If
				// several buttons match, the last delegate set wins.
				if (button != null && button.ToString() == upload)
					Page.SetRenderMethodDelegate(delegate(HtmlTextWriter writer, Control container) { button.Upload.RenderControl(writer); });
			}
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			// The hidden input is named with UniqueID, so postDataKey finds it. HtmlDecode turns
			// entities back into characters, so for example "&lt;b&gt;" becomes "<b>".
			string text = postCollection[postDataKey];
			if (text != null)
				text = HttpUtility.HtmlDecode(text);
			// A missing field leaves Text as it was; true is returned only when the decoded text
			// differs from the current Text.
			if (text == null || text == Text)
				return false;
			Text = text;
			return true;
		}

		/// <summary>
		/// No change event is raised; new text is seen only by reading Text.
		/// </summary>
		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}

		/// <summary>
		/// The outer tag is a table, so RenderContents writes each part as a row.
		/// </summary>
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Table; } }

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			// Items are validated here as well as in OnPreRender, so this render still sees
			// validated items when OnPreRender did not run first.
			Toolbar.ValidateItems();
			foreach (Control part in new Control[] { Toolbar, TextWindow, TabStrip })
			{
				if (part == TabStrip && !TabStripDisplay)
					continue;
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				part.RenderControl(writer);
				writer.RenderEndTag();
				writer.RenderEndTag();
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// base.Render writes the table. In the designer only the table is shown: no hidden
			// input, menu or dialogs.
			base.Render(writer);
			if (IsDesignMode)
				return;
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			// The name ties the field to LoadPostData's postDataKey; the id is ClientID with "_t"
			// appended.
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_t");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, Text.Replace("&", "&amp;").Replace("<", "&lt;"));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			// The progress bar, right-click menu and dialogs come after the table so they are not
			// inside its rows.
			if (ProgressBar.Display)
				ProgressBar.RenderControl(writer);
			if (RightClickBehavior == RightClickBehavior.HtmlBoxMenu)
				RightClickMenu.RenderControl(writer);
			foreach (Control dialog in _dialogs)
				dialog.RenderControl(writer);
		}

		#endregion
	}

	/// <summary>
	/// Languages of the editor's built-in strings.
	/// </summary>
	public enum LocalizationType
	{
		/// <summary>
		/// The only member, and the default of the LocalizationType property.
		/// </summary>
		English
	}

	/// <summary>
	/// The text shown instead of the editor by browsers that can't edit.
	/// </summary>
	[ToolboxItem(false)]
	public class HtmlBoxLabel : BaseChildControl
	{
		[DefaultValue("")]
		public string Text { get { object o = ViewState["Text"]; return o is string ? (string)o : string.Empty; } set { ViewState["Text"] = value; } }
	}

	/// <summary>
	/// The text area shown instead of the editor by browsers that can't edit.
	/// </summary>
	[ToolboxItem(false)]
	public class HtmlBoxTextArea : HtmlBoxLabel
	{
		[DefaultValue(0)]
		public int Rows { get { object o = ViewState["Rows"]; return o is int ? (int)o : 0; } set { ViewState["Rows"] = value; } }

		[DefaultValue(0)]
		public int Columns { get { object o = ViewState["Columns"]; return o is int ? (int)o : 0; } set { ViewState["Columns"] = value; } }

		/// <summary>
		/// Wrap is true when unset, unlike the other settings here, which default to empty or zero.
		/// </summary>
		[DefaultValue(true)]
		public bool Wrap { get { object o = ViewState["Wrap"]; return o is bool ? (bool)o : true; } set { ViewState["Wrap"] = value; } }
	}
}
