/*
 * Keeps a button's settings in view state, each read back with a typed default, and builds its
 * five per-state appearances and its client-side events only when first needed. Render chooses the
 * up-level or down-level renderer from BrowserTarget and the browser, and hands it this control;
 * the renderer reads the control through the internal helpers. A postback raises Click, after
 * validation, either when the form holds a field named by UniqueID or through a postback event.
 * SaveViewState packs the base state and six sub-object states into one array, and LoadViewState
 * must read the slots back in the same order.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;

using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <summary>
	/// The states a button draws; the index of each is the index of its appearance.
	/// </summary>
	internal enum DisplayState
	{
		/// <summary>
		/// Each value is also the index the appearance properties pass to GetAppearance and the
		/// slot in appearances, so AppearanceAt can index the array by state.
		/// </summary>
		Current = 0,
		Hover = 1,
		Focus = 2,
		Pressed = 3,
		Disabled = 4
	}

	/// <summary>
	/// The base of the buttons: text, image and appearance per state, drawn as a table by
	/// ButtonRenderUp or as one input element by ButtonRenderDown; it raises Click when the
	/// button posts the page back.
	/// </summary>
	public abstract class WebButtonBase : WebControlBase, IPostBackDataHandler, IPostBackEventHandler
	{
		internal static readonly Color DefDisabledColor = Color.Gray;

		/// <summary>
		/// Must match the length of appearances, the five appearance entries in SubObjects and the
		/// loop bound of 5 in LoadViewState.
		/// </summary>
		internal readonly int numberOfAppearances = 5;

		/// <summary>
		/// Slots stay null until a property reads them or LoadViewState restores one.
		/// </summary>
		private ButtonAppearance[] appearances = new ButtonAppearance[5];
		private ButtonAlignments alignments;
		private ButtonClientSideEvents clientSideEvents;

		/// <summary>
		/// Static key, so every instance stores its Click handlers in Events under the same object.
		/// </summary>
		private static readonly object EventClick = new object();

		protected WebButtonBase()
		{
		}

		#region Properties

		[Bindable(true), DefaultValue(""), LocalizedCategory("LC_Appearance")]
		public virtual string Text
		{
			// GetValue falls back to the default whenever view state holds null or a value of
			// another type; ViewState["Text"] = null therefore reads back as "".
			get { return GetValue("Text", string.Empty); }
			set { ViewState["Text"] = value; }
		}

		/// <summary>
		/// True: the button submits the form; false: it is a plain button.
		/// </summary>
		[DefaultValue(true), LocalizedCategory("LC_Behavior")]
		public bool AutoSubmit
		{
			get { return GetValue("AutoSubmit", true); }
			set { ViewState["AutoSubmit"] = value; }
		}

		/// <summary>
		/// True: with no CSS class the button takes the look of a browser button.
		/// </summary>
		[DefaultValue(true), LocalizedCategory("LC_Appearance")]
		public bool UseBrowserDefaults
		{
			get { return GetValue("UseBrowserDefaults", true); }
			set { ViewState["UseBrowserDefaults"] = value; }
		}

		[DefaultValue(ButtonDisplayMode.Inline), LocalizedCategory("LC_Layout")]
		public ButtonDisplayMode DisplayMode
		{
			get { return (ButtonDisplayMode)GetValue("DisplayMode", ButtonDisplayMode.Inline); }
			set { ViewState["DisplayMode"] = value; }
		}

		[DefaultValue(ButtonOverflow.NoWordWrap), LocalizedCategory("LC_Layout")]
		public ButtonOverflow Overflow
		{
			get { return (ButtonOverflow)GetValue("Overflow", ButtonOverflow.NoWordWrap); }
			set { ViewState["Overflow"] = value; }
		}

		[DefaultValue(true), LocalizedCategory("LC_Behavior")]
		public bool Focusable
		{
			get { return GetValue("Focusable", true); }
			set { ViewState["Focusable"] = value; }
		}

		[DefaultValue(true), LocalizedCategory("LC_Behavior")]
		public bool ClickOnEnterKey
		{
			get { return GetValue("ClickOnEnterKey", true); }
			set { ViewState["ClickOnEnterKey"] = value; }
		}

		[DefaultValue(true), LocalizedCategory("LC_Behavior")]
		public bool ClickOnSpaceKey
		{
			get { return GetValue("ClickOnSpaceKey", true); }
			set { ViewState["ClickOnSpaceKey"] = value; }
		}

		/// <summary>
		/// The space in pixels between the image and the text.
		/// </summary>
		[DefaultValue(0), LocalizedCategory("LC_Layout")]
		public int ImageTextSpacing
		{
			// No range check is made, so any stored int, negative included, comes back unchanged.
			get { return GetValue("ImageTextSpacing", 0); }
			set { ViewState["ImageTextSpacing"] = value; }
		}

		[DefaultValue(true), LocalizedCategory("LC_Behavior")]
		public bool CausesValidation
		{
			// Read by RaiseClick before Click fires and by IsValidationEnabled.
			get { return GetValue("CausesValidation", true); }
			set { ViewState["CausesValidation"] = value; }
		}

		[DefaultValue(""), LocalizedCategory("LC_Behavior")]
		public string ValidationGroup
		{
			get { return GetValue("ValidationGroup", string.Empty); }
			set { ViewState["ValidationGroup"] = value; }
		}

		[DefaultValue(""), LocalizedCategory("LC_Behavior")]
		public string PostBackUrl
		{
			get { return GetValue("PostBackUrl", string.Empty); }
			set { ViewState["PostBackUrl"] = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public ButtonAlignments Alignments
		{
			get
			{
				// Created on first read with this control as its owner.
				if (alignments == null)
					alignments = new ButtonAlignments(this);
				return alignments;
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public ButtonAppearance Appearance { get { return GetAppearance(0, "Appearance"); } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public ButtonAppearance HoverAppearance { get { return GetAppearance(1, "HoverAppearance"); } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public ButtonAppearance FocusAppearance { get { return GetAppearance(2, "FocusAppearance"); } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public ButtonAppearance PressedAppearance { get { return GetAppearance(3, "PressedAppearance"); } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public ButtonAppearance DisabledAppearance { get { return GetAppearance(4, "DisabledAppearance"); } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public ButtonClientSideEvents ClientSideEvents
		{
			get
			{
				// Passes whether the control already tracks view state, so an object made late
				// starts in the same mode; objects made earlier are switched on by TrackViewState.
				if (clientSideEvents == null)
					clientSideEvents = new ButtonClientSideEvents(IsTrackingViewState);
				return clientSideEvents;
			}
		}

		public event EventHandler Click
		{
			// OnClick reads these handlers back from Events under the same key.
			add { Events.AddHandler(EventClick, value); }
			remove { Events.RemoveHandler(EventClick, value); }
		}

		#endregion Properties

		#region Renderer helpers

		/// <summary>
		/// LoadViewState calls this with a null name when it has to create an appearance in order
		/// to restore it.
		/// </summary>
		private ButtonAppearance GetAppearance(int index, string name)
		{
			if (appearances[index] == null)
				appearances[index] = new ButtonAppearance(this, name, IsTrackingViewState);
			return appearances[index];
		}

		internal StateBag GetBag()
		{
			return ViewState;
		}

		internal string htmlID { get { return ClientID; } }

		internal Unit WidthOfControl { get { return Width; } }

		internal Unit HeightOfControl { get { return Height; } }

		internal bool Enabled0 { get { return IsEnabled; } }

		/// <summary>
		/// No client script ships with the button, so it renders plain HTML only.
		/// </summary>
		internal string JSFile { get { return null; } }

		/// <summary>
		/// The appearance of a state, or null when the state sets nothing of its own.
		/// </summary>
		internal ButtonAppearance AppearanceAt(int state)
		{
			// The Current state goes through GetAppearance(), so a disabled control reports
			// DisabledAppearance here; other states read the slot directly and never create it. An
			// appearance without data counts as unset and yields null.
			ButtonAppearance app = state == (int)DisplayState.Current ? GetAppearance() : appearances[state];
			return app != null && app.HasData() ? app : null;
		}

		internal int GetState()
		{
			// Only 0 (Current) or 4 (Disabled) are ever returned.
			return (int)(Enabled0 ? DisplayState.Current : DisplayState.Disabled);
		}

		internal ButtonAppearance GetAppearance()
		{
			return Enabled0 ? Appearance : DisabledAppearance;
		}

		/// <summary>
		/// The text as HTML.
		/// </summary>
		internal string GetText()
		{
			return ToHtmlString(Text);
		}

		internal string GetImageUrl()
		{
			// A state without its own image falls back to the normal one: disabled, with
			// DisabledAppearance.Url "" and Appearance.Url "a.png", this resolves "a.png".
			string url = GetAppearance().Url;
			return ImagePath(url.Length > 0 ? url : Appearance.Url);
		}

		internal string GetImageAlt()
		{
			// The alternate text always comes from the normal appearance, whatever the state.
			return ToHtmlString(Appearance.Image.AlternateText);
		}

		internal string ImagePath(string url)
		{
			// The cast throws InvalidCastException unless the control implements
			// IProvideImageDirectoryResolution.
			return ((IProvideImageDirectoryResolution)this).ResolveImageUrl(url);
		}

		internal string GetCss()
		{
			return CssClass;
		}

		internal string ToHtmlString(string text)
		{
			return HttpUtility.HtmlEncode(text);
		}

		internal bool CanHaveBordersAndBackground()
		{
			return true;
		}

		internal bool AllowDefaultShift()
		{
			return true;
		}

		/// <summary>
		/// Gives a button with no style of its own the look of a browser button.
		/// </summary>
		internal void DoPreset(Style style)
		{
			// Only empty values are filled, so a BorderWidth of 1px set by the page stays 1px.
			if (style.BackColor.IsEmpty)
				style.BackColor = SystemColors.Control;
			if (style.BorderStyle == BorderStyle.NotSet)
				style.BorderStyle = BorderStyle.Outset;
			if (style.BorderWidth.IsEmpty)
				style.BorderWidth = Unit.Pixel(2);
		}

		/// <summary>
		/// The button draws no rounded corner images.
		/// </summary>
		internal string GetRoundedImage()
		{
			return null;
		}

		internal string GetRoundedImageAt(int state)
		{
			return null;
		}

		internal bool IsRoundedTable()
		{
			return false;
		}

		internal int GetRoundedWidthHeight(bool width, bool crisp)
		{
			return 0;
		}

		internal bool MayHaveClientSideEvents()
		{
			return ButtonClientSideEvents.IsDataPossible(clientSideEvents);
		}

		internal bool IsValidationEnabled()
		{
			// True only when CausesValidation is set, the control is on a page and the group has
			// at least one validator.
			return CausesValidation && Page != null && Page.GetValidators(ValidationGroup).Count > 0;
		}

		internal string GetValidationGroup()
		{
			return ValidationGroup;
		}

		internal string GetPostBackUrl()
		{
			// An empty URL is returned as it is; any other URL is resolved relative to this
			// control.
			return PostBackUrl.Length == 0 ? PostBackUrl : ResolveClientUrl(PostBackUrl);
		}

		private T GetValue<T>(string id, T def)
		{
			object o = ViewState[id];
			// The "is" test rejects null as well as a mismatched type, so both yield the default.
			return o is T ? (T)o : def;
		}

		#endregion Renderer helpers

		#region Rendering and postback

		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Unknown; } }

		/// <summary>
		/// Renders the up-level table, or the down-level input when the browser target or the
		/// browser asks for it.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			// UpLevel forces the table and DownLevel forces the input; Auto, and its aliases
			// Automatic, ClientSide and ThisFrame, defer to Client.IsUpLevel.
			bool upLevel = BrowserTarget == BrowserTarget.UpLevel || (BrowserTarget == BrowserTarget.Auto && Client.IsUpLevel);
			RendererBase renderer = upLevel ? (RendererBase)new ButtonRenderUp(this) : new ButtonRenderDown(this);
			renderer.Render(writer);
		}

		protected virtual void OnClick(EventArgs e)
		{
			// Null when nothing has subscribed, and then nothing is called.
			EventHandler handler = (EventHandler)Events[EventClick];
			if (handler != null)
				handler(this, e);
		}

		private void RaiseClick()
		{
			// Validation runs before OnClick so that handlers can already read Page.IsValid.
			if (CausesValidation && Page != null)
				Page.Validate(ValidationGroup);
			OnClick(EventArgs.Empty);
		}

		/// <summary>
		/// A submitted button posts its name, so its presence in the form is the click.
		/// </summary>
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			// postDataKey is not used. Returning true makes ASP.NET call RaisePostDataChangedEvent
			// later in the request, and that call raises Click.
			return postCollection[UniqueID] != null;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			RaiseClick();
		}

		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
			RaiseClick();
		}

		#endregion Rendering and postback

		#region View state

		protected override void TrackViewState()
		{
			// The base tracks first. Sub-objects not yet created are null and are skipped, because
			// they start in tracking mode when created later.
			base.TrackViewState();
			foreach (IStateManager sub in SubObjects())
				if (sub != null)
					sub.TrackViewState();
		}

		private IStateManager[] SubObjects()
		{
			// Five appearances by index, then the client events; SaveViewState stores entry i in
			// slot i + 1, and LoadViewState reads slots 1 to 5 and 6 in that order.
			return new IStateManager[] { appearances[0], appearances[1], appearances[2], appearances[3], appearances[4], clientSideEvents };
		}

		protected override object SaveViewState()
		{
			IStateManager[] subs = SubObjects();
			// One slot more than the six sub-objects, because slot 0 holds the base state.
			object[] state = new object[subs.Length + 1];
			state[0] = base.SaveViewState();
			bool any = state[0] != null;
			for (int i = 0; i < subs.Length; i++)
				any |= (state[i + 1] = subs[i] == null ? null : subs[i].SaveViewState()) != null;
			// Null when neither the control nor any sub-object has state, so nothing is saved.
			return any ? state : null;
		}

		protected override void LoadViewState(object savedState)
		{
			// Anything other than an array, null included, came from base alone and goes straight
			// back to it.
			object[] state = savedState as object[];
			if (state == null)
			{
				base.LoadViewState(savedState);
				return;
			}
			base.LoadViewState(state[0]);
			// Only saved slots create their appearance, through GetAppearance, before restoring
			// into it.
			for (int i = 0; i < 5; i++)
				if (state[i + 1] != null)
					((IStateManager)GetAppearance(i, null)).LoadViewState(state[i + 1]);
			// Reading the ClientSideEvents property creates the object when it does not exist yet.
			if (state[6] != null)
				((IStateManager)ClientSideEvents).LoadViewState(state[6]);
		}

		#endregion View state
	}

	/// <summary>
	/// A push button that shows text and an image.
	/// </summary>
	[ToolboxData("<{0}:WebImageButton runat=server></{0}:WebImageButton>")]
	[System.ComponentModel.Designer(typeof(Infragistics.WebUI.WebDataInput.Design.WebImageButtonDesigner))]
	public class WebImageButton : WebButtonBase
	{
	}
}
