/*
 * A server child control of the editor that renders a pop-up dialog as a hidden, absolutely
 * positioned div. Settings live in ViewState, titlebar colours and font in a DialogStyle created
 * on first write, and labels come from Strings or the editor's resolver. Rendering picks one body
 * in order: a built-in dialog chosen by InternalDialogType and kept as a child control, else an
 * iframe for ExternalFile, else Text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// A pop-up dialog of a toolbar button or menu item: a hidden window, with a titlebar when
	/// its Type asks for one, that holds one of the built-in dialogs, a text or an external page.
	/// </summary>
	[ToolboxItem(false)]
	public class HtmlBoxDialog : BaseChildControl
	{
		private StringValueCollection _Strings;
		private BaseChildControl _InternalDialog;
		internal bool _Custom;

		public HtmlBoxDialog()
		{
		}

		internal HtmlBoxDialog(WebHtmlEditor owner) : base(owner)
		{
		}

		private string GetString(string key)
		{
			object o = ViewState[key];
			// Unset or non-string entries read as empty, so callers can test Length without a null
			// check.
			return o is string ? (string)o : string.Empty;
		}

		[NotifyParentProperty(true), DefaultValue(DialogType.InternalWindow)]
		public DialogType Type
		{
			get { object o = ViewState["Type"]; return o is DialogType ? (DialogType)o : DialogType.InternalWindow; }
			set { ViewState["Type"] = value; }
		}

		[NotifyParentProperty(true), DefaultValue(InternalDialogType.NotSet)]
		public InternalDialogType InternalDialogType
		{
			get { object o = ViewState["InternalDialogType"]; return o is InternalDialogType ? (InternalDialogType)o : InternalDialogType.NotSet; }
			set { ViewState["InternalDialogType"] = value; }
		}

		[NotifyParentProperty(true), DefaultValue("")]
		public string Caption { get { return GetString("Caption"); } set { ViewState["Caption"] = value; } }

		[NotifyParentProperty(true), DefaultValue("")]
		public string Text { get { return GetString("Text"); } set { ViewState["Text"] = value; } }

		[NotifyParentProperty(true), DefaultValue("")]
		public string ExternalFile { get { return GetString("ExternalFile"); } set { ViewState["ExternalFile"] = value; } }

		[NotifyParentProperty(true), DefaultValue("")]
		public string DialogContentID { get { return GetString("DialogContentID"); } set { ViewState["DialogContentID"] = value; } }

		[NotifyParentProperty(true), DefaultValue("")]
		public string TitlebarImageName { get { return GetString("TitlebarImageName"); } set { ViewState["TitlebarImageName"] = value; } }

		[NotifyParentProperty(true), DefaultValue("")]
		public string TitlebarXImageName { get { return GetString("TitlebarXImageName"); } set { ViewState["TitlebarXImageName"] = value; } }

		[NotifyParentProperty(true), DefaultValue(typeof(Color), "")]
		public Color TitlebarForeColor
		{
			// Reading does not create the control style and returns Empty before anything is set.
			// Writing creates it through CreateControlStyle, whose DialogStyle makes the cast
			// hold.
			get { return ControlStyleCreated ? ((DialogStyle)ControlStyle).TitlebarForeColor : Color.Empty; }
			set { ((DialogStyle)ControlStyle).TitlebarForeColor = value; }
		}

		[NotifyParentProperty(true), DefaultValue(typeof(Color), "")]
		public Color TitlebarBackColor
		{
			get { return ControlStyleCreated ? ((DialogStyle)ControlStyle).TitlebarBackColor : Color.Empty; }
			set { ((DialogStyle)ControlStyle).TitlebarBackColor = value; }
		}

		[NotifyParentProperty(true), DefaultValue("")]
		public string TitlebarFontName
		{
			get { return ControlStyleCreated ? ((DialogStyle)ControlStyle).TitlebarFontName : string.Empty; }
			set { ((DialogStyle)ControlStyle).TitlebarFontName = value; }
		}

		[NotifyParentProperty(true), DefaultValue(typeof(FontUnit), "")]
		public FontUnit TitlebarFontSize
		{
			get { return ControlStyleCreated ? ((DialogStyle)ControlStyle).TitlebarFontSize : FontUnit.Empty; }
			set { ((DialogStyle)ControlStyle).TitlebarFontSize = value; }
		}

		/// <summary>
		/// Strings that replace the built-in labels of the dialog.
		/// </summary>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(StringValueCollectionConverter))]
		public StringValueCollection Strings
		{
			get
			{
				// The collection is created on first read, so the getter never returns null;
				// ShouldSerializeStrings still treats an empty collection as unset.
				if (_Strings == null)
					_Strings = new StringValueCollection();
				return _Strings;
			}
			set { _Strings = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeStrings()
		{
			// The designer persists Strings only when it holds at least one entry.
			return _Strings != null && _Strings.Count > 0;
		}

		/// <summary>
		/// A label of the dialog: its own string, else the editor's localized one.
		/// </summary>
		internal string GetStr(string key)
		{
			string str = _Strings != null ? _Strings[key] : null;
			// An empty own string also falls back to the resolver, and a key found in neither
			// gives an empty string.
			if (str == null || str.Length == 0)
				str = Resolver[key];
			return str == null ? string.Empty : str;
		}

		/// <summary>
		/// The built-in dialog for InternalDialogType, a child of this dialog; null when no type is
		/// set.
		/// </summary>
		internal BaseChildControl InternalDialog
		{
			get
			{
				WebHtmlEditor owner = OwnerEditor;
				BaseChildControl dialog = null;
				// The child is reused while its type still fits. InsertTable, ModifyTable and
				// CellProperties share one TableDialog, so switching among them keeps the same
				// instance.
				switch (InternalDialogType)
				{
					case InternalDialogType.FindReplace: dialog = _InternalDialog as FindReplaceDialog ?? new FindReplaceDialog(owner); break;
					case InternalDialogType.InsertRule: dialog = _InternalDialog as InsertRuleDialog ?? new InsertRuleDialog(owner); break;
					case InternalDialogType.InsertBookmark: dialog = _InternalDialog as InsertBookmarkDialog ?? new InsertBookmarkDialog(owner); break;
					case InternalDialogType.SpecialCharacterPicker: dialog = _InternalDialog as SpecialCharacterPicker ?? new SpecialCharacterPicker(owner); break;
					case InternalDialogType.Text: dialog = _InternalDialog as TextDialog ?? new TextDialog(owner); break;
					case InternalDialogType.InsertTable:
					case InternalDialogType.ModifyTable:
					case InternalDialogType.CellProperties: dialog = _InternalDialog as TableDialog ?? new TableDialog(owner); break;
				}
				// Reading the property keeps Controls in step: a replaced dialog is removed and
				// the new one added, and NotSet removes it and returns null.
				if (dialog != _InternalDialog)
				{
					if (_InternalDialog != null)
						Controls.Remove(_InternalDialog);
					if (dialog != null)
						Controls.Add(dialog);
					_InternalDialog = dialog;
				}
				return dialog;
			}
		}

		protected override Style CreateControlStyle()
		{
			// The style shares this control's ViewState, so titlebar settings are kept with the
			// rest of its state.
			return new DialogStyle(ViewState);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			WebHtmlEditor owner = OwnerEditor;
			// Nothing is written without an owning editor or at design time.
			if (owner == null || owner.IsDesignMode)
				return;
			if (DialogID.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Id, DialogID);
			DialogStyle style = owner.DialogStyle;
			// Look settings fall back from this dialog to the editor's DialogStyle, then for
			// colours to a fixed value; e.g. an empty BackColor on both gives #ECE9D8.
			string css = CssClass.Length > 0 ? CssClass : style.CssClass;
			if (css.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			Color back = BackColor.IsEmpty ? style.BackColor : BackColor;
			writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, back.IsEmpty ? "#ECE9D8" : ColorTranslator.ToHtml(back));
			// The div starts hidden and out of the page flow; this markup never shows it.
			writer.AddStyleAttribute("visibility", "hidden");
			writer.AddStyleAttribute("position", "absolute");
			writer.AddStyleAttribute("display", "none");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			if (Type == DialogType.InternalWindowWithTitlebar)
			{
				Color fore = TitlebarForeColor.IsEmpty ? style.TitlebarForeColor : TitlebarForeColor;
				back = TitlebarBackColor.IsEmpty ? style.TitlebarBackColor : TitlebarBackColor;
				writer.AddStyleAttribute(HtmlTextWriterStyle.Color, fore.IsEmpty ? "white" : ColorTranslator.ToHtml(fore));
				writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, back.IsEmpty ? "#0055E5" : ColorTranslator.ToHtml(back));
				writer.AddAttribute("igf", "t");
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				// Without a Caption, the label key is the InternalDialogType name plus "Caption",
				// e.g. InsertRule gives "InsertRuleCaption"; a null lookup writes nothing.
				writer.Write(Caption.Length > 0 ? Caption : Resolver[string.Format(CultureInfo.InvariantCulture, "{0}Caption", InternalDialogType)]);
				writer.RenderEndTag();
			}
			BaseChildControl dialog = InternalDialog;
			TextDialog textDialog = dialog as TextDialog;
			// Text is copied only into a TextDialog whose own Text is still null, so a value set
			// elsewhere is kept.
			if (textDialog != null && textDialog.Text == null)
				textDialog.Text = Text;
			if (dialog != null)
				dialog.RenderControl(writer);
			else if (ExternalFile.Length > 0)
			{
				// ExternalFile is resolved against this control before it is used as the iframe
				// source.
				writer.AddAttribute(HtmlTextWriterAttribute.Src, Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(ExternalFile, this));
				writer.RenderBeginTag(HtmlTextWriterTag.Iframe);
				writer.RenderEndTag();
			}
			else
				writer.Write(Text);
			// Closes the outer div opened before the titlebar.
			writer.RenderEndTag();
		}
	}
}
