/*
 * Renders a toolbar drop-down for the HTML editor: a table holding a caption cell and an arrow
 * image, plus hidden markup for the list of choices, which is handed to the editor as a dialog.
 * AddAttributesToRender runs first. It resolves colors, fonts and widths from the control, then
 * from the editor's DropDownStyle, then from built-in defaults, and stores the results in fields
 * that RenderContents reads when it builds the hidden list. Item changes made after view-state
 * tracking starts are logged as separator-delimited action records in ViewState["Acts"], and
 * LoadViewState replays them on the next request. ToolbarDropDownItem holds one entry's text and
 * value and serializes itself into those records.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Globalization;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Web.Hosting;

namespace Infragistics.WebUI.WebHtmlEditor 
{
	/// <summary>
	/// The ToolbarDropDown class that the WebHtmlEditor toolbar uses to generate drop-down lists.
	/// </summary>
	[ToolboxItem(false)]
	public class ToolbarDropDown : BaseToolbarItem 
	{  
		#region Private Vars

		/// <summary>
		/// Backing list for Items. Public code reaches it through the Items getter, which may first
		/// add default entries.
		/// </summary>
		ToolbarDropDownItemCollection _Items;
		/// <summary>
		/// Markup wrapper built at the end of RenderContents and registered with the editor.
		/// </summary>
		TextDialog _Dialog;

		/// <summary>
		/// While true, AddAction records nothing. ValidateItems and LoadViewState set it so that
		/// default items and replayed actions are not logged a second time.
		/// </summary>
		bool _doNotWriteAction = false;
		/// <summary>
		/// Set by ValidateItems, so the default-item check runs at most once per instance.
		/// </summary>
		bool _itemsCreated = false;

		/// <summary>
		/// Bold and italic state worked out in AddAttributesToRender and reused by RenderContents
		/// to style the hidden item table.
		/// </summary>
		bool isBold = false;
		bool isItalic = false;

		/// <summary>
		/// Resolved style strings written by AddAttributesToRender and read later by
		/// RenderContents. WebControl.Render calls AddAttributesToRender before RenderContents, so
		/// they are always set by the time they are read.
		/// </summary>
		internal string ForeColorStr = String.Empty;
		internal string BackColorStr = String.Empty;
		internal string BorderColorStr = String.Empty;
		internal string FontNameStr = String.Empty;
		internal string FontSizeStr = String.Empty;
		internal string WidthStr = String.Empty;
		/// <summary>
		/// When true outside design mode, FillDropDowns adds no editor-supplied entries.
		/// </summary>
		internal bool UserClearedItems = false;

		/// <summary>
		/// Text-decoration value and CSS class resolved during attribute rendering and reused for
		/// the hidden list.
		/// </summary>
		private string decorationStr = String.Empty;
		private string cssStr = String.Empty;

		#endregion Private Vars
	
		#region Constructor

		/// <summary>
		/// ToolbarDropDown constructor
		/// </summary>
		public ToolbarDropDown() 
		{
			_Items = new ToolbarDropDownItemCollection(this);
		}

		/// <summary>
		/// ToolbarDropDown constructor
		/// </summary>
		/// <param name="type">The ToolbarDropDownType</param>
		public ToolbarDropDown(ToolbarDropDownType type) 
		{
			_Items = new ToolbarDropDownItemCollection(this);
			// ToolbarDropDownType values are cast straight to ActionType, so the two enums share
			// numeric values and Type reads and writes the same base Act.
			base.Act = (ActionType)type;
		}

		#endregion //Constructor
	
		#region Properties

		#region Public

		#region DropDownHeight

		/// <summary>
		/// Gets or sets the height of the drop-down list. The default is Empty.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Unit), "")]
		public Unit DropDownHeight 
		{
			get 
			{
				// The unit is stored as an invariant-culture string. Any non-string entry,
				// including a missing one, reads back as Unit.Empty, and a string that fails to
				// parse also gives Empty through StringToUnit.
				object height = ViewState["DropDownHeight"];
				if (!(height is string))
					return Unit.Empty;

				return StringToUnit((string)height);
			}
			set 
			{
				// Stored with the invariant culture so a value written under one culture parses
				// under another.
				ViewState["DropDownHeight"] = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		#endregion //DropDownHeight

		#region DropDownWidth

		/// <summary>
		/// Gets or sets the width of the drop-down list. The default is Empty.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Unit), "")]
		public Unit DropDownWidth
		{
			get 
			{
				object width = ViewState["DropDownWidth"];
				if (!(width is string))
					return Unit.Empty;

				return StringToUnit((string)width);
			}
			set 
			{
				ViewState["DropDownWidth"] = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		#endregion //DropDownWidth

		#region ImageName

		/// <summary>
		/// Gets or sets the name of the image file to display when the button is not selected.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ImageName 
		{
			get 
			{
				object name = ViewState["ImageName"];
				if (!(name is string))
					return string.Empty;

				return (string)name;
			}
			set 
			{
				ViewState["ImageName"] = value;
			}
		}

		#endregion //ImageName

		#region MouseOverImageName

		/// <summary>
		/// Gets or sets the name of the image file to display when the mouse hovers over the button.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string MouseOverImageName 
		{
			get 
			{
				object name = ViewState["MouseOverImageName"];
				if (!(name is string))
					return string.Empty;

				return (string)name;
			}
			set 
			{
				ViewState["MouseOverImageName"] = value;
			}
		}

		#endregion //MouseOverImageName

		#region MouseDownImageName

		/// <summary>
		/// Gets or sets name of the image file to display when the button is pressed.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string MouseDownImageName 
		{
			get 
			{
				object name = ViewState["MouseDownImageName"];
				if (!(name is string))
					return string.Empty;

				return (string)name;
			}
			set 
			{
				ViewState["MouseDownImageName"] = value;
			}
		}

		#endregion //MouseDownImageName

		#region Title

		/// <summary>
		/// Gets or sets the caption text displayed in the drop-down.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Title 
		{
			get 
			{
				object title = ViewState["Title"];
				if (!(title is string))
					return string.Empty;

				return (string)title;
			}
			set 
			{
				ViewState["Title"] = value;
			}
		}

		#endregion //Title

		#region UseAdvancedDisplay

		/// <summary>
		/// Gets or sets whether the items in the dropdown list use html tags. The default is true.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		public bool UseAdvancedDisplay 
		{
			get 
			{
				object useAD = ViewState["UseAdvancedDisplay"];
				// A missing entry counts as true, matching the declared default.
				return useAD == null || (bool)useAD;
			}
			set 
			{
				ViewState["UseAdvancedDisplay"] = value;
			}
		}

		#endregion //UseAdvancedDisplay

		#region Type

		/// <summary>
		/// Gets or sets the type of the drop-down list. The default is NotSet.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(ToolbarDropDownType.NotSet)]
		public ToolbarDropDownType Type 
		{
			get 
			{
				return (ToolbarDropDownType)base.Act;
			}
			set 
			{
				base.Act = (ActionType)value;
			}
		}
		#endregion //Type

		#region Items

		/// <summary>
		/// Gets the <see cref="ToolbarDropDownItemCollection" /> contained in
		///  the ToolbarDropDown control.
		/// </summary>
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_ToolbarDropDown_P_Items")]
		[Editor(typeof(DropDownItems), typeof(UITypeEditor))]
		[LocalizedCategory("LC_Controls")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ToolbarDropDownItemCollection Items
		{
			get { 
				// Default items are added on first access, but only after the owning editor
				// reports isInit. Before that the raw collection is returned without defaults.
				if(_itemsCreated == false && this.OwnerEditor != null && this.OwnerEditor.isInit)
					ValidateItems();
				return _Items; 
			}
		}

		#endregion //Items

		#endregion Public

		#region Private

		internal string ImageID 
		{
			get 
			{
				// Id of the arrow image. It is used both for the img element and as the first
				// field of the im2 attribute.
				return ClientID + "_image";
			}
		}

		/// <summary>
		/// Gets the ID of the client-script-based dialog box container used by the drop-down.
		/// </summary>
		public override string DialogID 
		{
			get 
			{
				// Id of the hidden div that holds the item list. The same value is given to the
				// registered TextDialog.
				return this.ClientID + "_iged_dlg";
			}
		}

		/// <summary>
		/// Gets the <see cref="HtmlTextWriterTag"/> value that corresponds to this Web server control.
		/// </summary>
		protected override HtmlTextWriterTag TagKey 
		{
			get 
			{
				// The drop-down renders as a table whose single row holds the caption and arrow
				// cells.
				return HtmlTextWriterTag.Table;
			}
		}

		#endregion Private

		#endregion Properties
  
		#region Methods

		#region Public

		#region AddAttributesToRender

		/// <summary>
		/// Specifies the tag name of the selected HTML element and the corresponding attibutes to write to the output stream.
		/// </summary>
		/// <param name="writer">The <see cref="HtmlTextWriter"/> interface to which you are writing the tag.</param>
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			// Without an owning editor nothing is added, not even the zero border and cell spacing
			// attributes at the end.
			WebHtmlEditor editor = OwnerEditor;
			if(editor == null)
				return;

			BaseStyle style = editor.DropDownStyle;

			// Built-in defaults (white background, solid border, 1px and 100px sizes, sans-serif
			// at 11px) apply only when the editor enables default styles and no CSS class was
			// found.
			bool useDefaultStyle = (editor.UseDefaultStyles != 0);
			bool getStyleFromCSS = false;

			// The class attribute is written only when the control has no CssClass of its own and
			// the editor style supplies one. Either way a non-empty class turns off the built-in
			// defaults.
			cssStr = CssClass;
			if(cssStr.Length == 0) {
				cssStr = style.CssClass;
				if(cssStr.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Class, cssStr);
			}
			if(cssStr.Length > 0) 
				useDefaultStyle = false;

			// ForeColor
			Color color = this.ForeColor;
			// Each block below first tries the control's own value and falls back to the editor
			// DropDownStyle. Fallback values are written as inline styles here, and the strings
			// kept in fields are reused later for the list.
			if(color == Color.Empty) {
				color = style.ForeColor;
				getStyleFromCSS = true;
			}
			// ForeColorStr keeps the resolved color even when the control set it itself, so the
			// hidden list gets the same text color.
			ForeColorStr = color == Color.Empty ? string.Empty : System.Drawing.ColorTranslator.ToHtml(color);
			if(getStyleFromCSS && ForeColorStr.Length > 0)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ForeColorStr);	

			// BackColor
			BackColorStr = string.Empty;
			color = this.BackColor;
			// An empty BackColor with no style color gives "white" only under default styles. A
			// non-empty color from either source replaces that string.
			if(color == Color.Empty) {
				color = style.BackColor;
				if(useDefaultStyle && color == Color.Empty)
					BackColorStr = "white";
				getStyleFromCSS = true;
			}
			if(color != Color.Empty)
				BackColorStr = System.Drawing.ColorTranslator.ToHtml(color);			
			if(getStyleFromCSS && BackColorStr.Length > 0)
				writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, BackColorStr);			

			// BorderStyle
			string BSRenderString = string.Empty;

			BorderStyle borderStyle = this.BorderStyle;
			// Border style, border width and width are written here only when the control leaves
			// them unset. Own values are left to the base rendering.
			if(borderStyle == BorderStyle.NotSet) {
				borderStyle = style.BorderStyle;
				if(borderStyle != BorderStyle.NotSet)
					BSRenderString = borderStyle.ToString();
				else if(useDefaultStyle == true)
					BSRenderString = "solid";

				if(BSRenderString.Length > 0) 
					writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, BSRenderString);
			}

			// Border Color
			getStyleFromCSS = false;
			BorderColorStr = string.Empty;
			color = this.BorderColor;
			// getStyleFromCSS is reset so that the border color is written only when it came from
			// the style or the default.
			if(color.IsEmpty) {
				color = style.BorderColor;
				if(useDefaultStyle == true && color.IsEmpty)
					BorderColorStr = "#7F9DB9";
				getStyleFromCSS = true;
			}
			// A transparent border takes the resolved background color, or "#808080" when there is
			// none. For example, BackColorStr "white" gives a white border.
			if(!color.IsEmpty)
				BorderColorStr = color.Equals(Color.Transparent) ? 
					(BackColorStr.Length == 0 ? "#808080" : BackColorStr) : 
					System.Drawing.ColorTranslator.ToHtml(color);

			if(getStyleFromCSS && BorderColorStr.Length > 0)
				writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, BorderColorStr);

			// BorderWidth
			getStyleFromCSS = false;
			// BSRenderString is reused as scratch for the border width, then for the width.
			Unit borderWidth = this.BorderWidth;
			if(borderWidth.IsEmpty) {
				BSRenderString = string.Empty;
				borderWidth = style.BorderWidth;
				if(!borderWidth.IsEmpty) 
					BSRenderString = borderWidth.ToString(CultureInfo.InvariantCulture);
				else if(useDefaultStyle == true)
					BSRenderString = "1px";
				if(BSRenderString.Length > 0)
					writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, BSRenderString);
			}

			// Width
			BSRenderString = string.Empty;
			getStyleFromCSS = false;
			// When Width falls back, BSRenderString keeps the fallback value for the drop-down
			// width below. When the control sets its own Width, BSRenderString stays empty.
			Unit width = this.Width;
			if(width.IsEmpty) {
				width = style.Width;
				if(!width.IsEmpty) 
					BSRenderString = width.ToString(CultureInfo.InvariantCulture);
				else if(useDefaultStyle == true)
					BSRenderString = "100px";
				if(BSRenderString.Length > 0)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Width, BSRenderString);
			}

			// DropDownWidth
			WidthStr = DropDownWidth.IsEmpty ? string.Empty : 
				DropDownWidth.ToString(CultureInfo.InvariantCulture);
			// The list width comes from DropDownWidth, else the fallback width, else "100px". For
			// example, Width unset and style Width 150px give WidthStr "150px".
			if(WidthStr.Length == 0)
				WidthStr = BSRenderString.Length == 0 ? "100px" : BSRenderString;

			// Height
			getStyleFromCSS = false;
			Unit height = this.Height;
			if(height.IsEmpty) {
				height = style.Height;
				getStyleFromCSS = true;
			}
			if(getStyleFromCSS && !height.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, height.ToString(CultureInfo.InvariantCulture));

			// Font specific attributes
			getStyleFromCSS = false;

			FontInfo fInfo = this.Font;
			FontInfo DefaultFI = style.Font;
			decorationStr = string.Empty;
			// Decorations from the control or the style are joined with spaces. With only overline
			// set, the value is " overline", with a leading space.
			if(fInfo.Underline || DefaultFI.Underline)
				decorationStr = "underline";
			if(fInfo.Overline || DefaultFI.Overline)
				decorationStr += " overline";
			if(fInfo.Strikeout || DefaultFI.Strikeout)
				decorationStr += " line-through";
			// A length above 1 means at least one decoration was added.
			if(decorationStr.Length > 1)
				writer.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, decorationStr);
			
			// Only a bold or italic taken from the style is written here. The merged flags are
			// kept for the list table either way.
			isBold = fInfo.Bold;
			isItalic = fInfo.Italic;

			if(!isBold) {
				isBold = DefaultFI.Bold;
				if(isBold)
					writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
			}

			if(!isItalic) {
				isItalic = DefaultFI.Italic;
				if(isItalic)
					writer.AddStyleAttribute(HtmlTextWriterStyle.FontStyle, "italic");
			}

			// Font List
			string fName = fInfo.Name;
			// FontNameStr keeps the control's own font name, or the fallback, or "sans-serif"
			// under default styles, or stays empty. It feeds the sts attribute of the list.
			if(fName.Length == 0) {
				fName = DefaultFI.Name;
				if(useDefaultStyle == true && fName.Length == 0)
					fName = "sans-serif";
				if(fName.Length > 0)	
					writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, fName);
			}
			FontNameStr = fName;
			FontSizeStr = string.Empty;
			// FontSizeStr is set only when the size falls back. An explicit font size on the
			// control leaves it empty.
			FontUnit fSize = fInfo.Size;
			if(fSize.IsEmpty) {
				fSize = DefaultFI.Size;
				if(!fSize.IsEmpty) 
					FontSizeStr = fSize.ToString(CultureInfo.InvariantCulture);
				else if(useDefaultStyle == true)
					FontSizeStr = "11px";
				if(FontSizeStr.Length > 0)
					writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, FontSizeStr);
			}
			
			// The base attributes are added after the fallback styles, so both end up on the same
			// table tag.
			base.AddAttributesToRender(writer);

			// Image Attributes			
			string scriptTextStr = editor.ActForDropDown(this);
			// Script and image attributes are added only when the editor returns a script text
			// longer than one character for this drop-down.
			if(scriptTextStr.Length > 1) {
				writer.AddAttribute("mm", "t");

				// The im2 value is four pipe-separated fields: the image id and the normal, hover
				// and pressed image URLs.
				String imageSpec = String.Format(CultureInfo.InvariantCulture, 
					"{0}|{1}|{2}|{3}", 
					ImageID,
					editor.ImageUrl(ImageName, null, ImgState.normal, String.Empty),
					editor.ImageUrl(MouseOverImageName, null, ImgState._over, String.Empty),
					editor.ImageUrl(MouseDownImageName, null, ImgState._down, String.Empty)
					);

				writer.AddAttribute("im2", imageSpec);

				WriteScript(writer, editor, scriptTextStr, false);	
			}
			// Zero border, padding and spacing are always added, whether or not the script
			// attributes were.
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
		}

		#endregion

		/// <summary>
		/// Works out the caption: the Title property, else a Resolver string keyed "&lt;action
		/// name&gt;Title", else the action name itself.
		/// </summary>
		private string GetTitleStr() {
			string tText = Title;
			if(tText.Length > 0) {
				// Only the angle brackets of a user-supplied Title are replaced. Resolver text and
				// the action name are returned as they are.
				return tText.Replace(">", "&gt").Replace("<", "&lt");
			}
			ActionType aType = Act;
			string aTitle = aType.ToString();
			// For example, an action whose enum name is X is looked up under "XTitle". A null or
			// empty lookup falls through to the bare name.
			tText = this.Resolver[String.Format(CultureInfo.InvariantCulture, "{0}Title", aTitle)];
			if(tText != null && tText.Length > 0) {
				return tText;
			}
			return aTitle;
		}

		/// <summary>
		/// Renders the dropdown
		/// </summary>
		/// <param name="writer"></param>
		protected override void RenderContents(HtmlTextWriter writer) {
			// With no editor nothing is rendered inside the table, and no dialog is registered.
			WebHtmlEditor editor = this.OwnerEditor;
			if(editor == null)
				return;

			string titleStr = GetTitleStr();

			// Base contents come before the row, inside the same table tag opened with the
			// attributes from AddAttributesToRender.
			base.RenderContents(writer);

			// The row gets the id ClientID + "_tr".
			string idStr = this.ClientID + "_tr";
			writer.AddAttribute(HtmlTextWriterAttribute.Id, idStr);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			// WidthStr was set by AddAttributesToRender, which runs before this method.
			string widthStr = this.WidthStr;
			string heightStr = this.DropDownHeight.IsEmpty ? 
				string.Empty : DropDownHeight.ToString(CultureInfo.InvariantCulture);

			if(this.Font.Names.Length != 0) {
				foreach(string fontName in this.Font.Names)
					writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, fontName);
			}
			if(this.Font.Size != FontUnit.Empty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, this.Font.Size.ToString(CultureInfo.InvariantCulture));

			writer.AddStyleAttribute("padding-left", "4px");
			writer.AddStyleAttribute("cursor", "default");
			writer.AddAttribute(HtmlTextWriterAttribute.Nowrap, "nowrap");
			// The caption cell uses the title text itself as its id.
			writer.AddAttribute(HtmlTextWriterAttribute.Id, titleStr);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write(titleStr);								
			writer.RenderEndTag();

			writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);	
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ImageID);
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "absmiddle");
			// Without an ImageName the editor's standard drop-down arrow is used. Otherwise the
			// name is resolved through ImageUrl in its normal state.
			string ButtonImage = this.ImageName;
			if(ButtonImage.Length < 1)
				ButtonImage = editor.dropDownImage;
			else
				ButtonImage = editor.ImageUrl(ButtonImage, null, ImgState.normal, String.Empty);
			writer.AddAttribute(HtmlTextWriterAttribute.Src, ButtonImage);
			if(!Height.IsEmpty)
				writer.AddAttribute(HtmlTextWriterAttribute.Height, Height.ToString(CultureInfo.InvariantCulture));

			//<forSection508>
			if(editor.Section508Compliant) {
				// The alt text comes from the Resolver and falls back to "Dropdown arrow" when the
				// lookup is null or empty.
				string key = this.Resolver["DropDownButtonTooltip"];	// "DropDownButtonTooltip" case sensitive.
				if(key == null || key.Length == 0)
					key = "Dropdown arrow";
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, key);
			}
			//</forSection508>

			writer.RenderBeginTag(HtmlTextWriterTag.Img);				
			// These three calls close the img, the arrow td and the tr, in that order.
			writer.RenderEndTag();
			writer.RenderEndTag();

			writer.RenderEndTag();

			// The item list is built only at run time, and only for an enabled drop-down when the
			// editor has script enabled.
			if(!editor.IsDesignMode) {
				if (!this.Enabled || !editor.EnabledJS)
					return;

				// Editor-supplied fonts, sizes, formats or styles are added before the items are
				// written out.
				FillDropDowns();

				// The list is rendered into a string instead of the page writer. The string
				// becomes the dialog's text and is output by the editor.
				StringWriter dlgSW = new StringWriter();
				HtmlTextWriter dlgWriter = new HtmlTextWriter(dlgSW);

				// The div starts hidden, absolutely positioned and with display none, so it takes
				// no space until it is shown.
				dlgWriter.AddStyleAttribute("visibility", "hidden");
				dlgWriter.AddStyleAttribute("position", "absolute");

				// Set display to none, so no extra space is set
				dlgWriter.AddStyleAttribute("display", "none");

				dlgWriter.AddAttribute(HtmlTextWriterAttribute.Id, DialogID);
				dlgWriter.AddStyleAttribute("overflow", "auto");
				dlgWriter.AddStyleAttribute("width", widthStr);
				if(heightStr.Length > 0)
					dlgWriter.AddStyleAttribute("height", heightStr);
				if(cssStr.Length > 0)
					dlgWriter.AddAttribute(HtmlTextWriterAttribute.Class, cssStr);
				if(BackColorStr.Length > 0)
					dlgWriter.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, BackColorStr);
				dlgWriter.RenderBeginTag(HtmlTextWriterTag.Div);

				dlgWriter.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
				dlgWriter.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
				dlgWriter.AddAttribute(HtmlTextWriterAttribute.Border, "0");
				dlgWriter.AddAttribute(HtmlTextWriterAttribute.Width, "100%");

				// The table's act attribute holds the action name, or "none" when it is empty.
				string ddActStr = this.ActName;
				dlgWriter.AddAttribute("act", ddActStr.Length > 0 ? ddActStr : "none");

				if(ForeColorStr.Length > 0)
					dlgWriter.AddStyleAttribute(HtmlTextWriterStyle.Color, ForeColorStr);
				if(decorationStr.Length > 1)
					dlgWriter.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, decorationStr);
				if (this.isBold)
					dlgWriter.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
				if (this.isItalic)
					dlgWriter.AddStyleAttribute(HtmlTextWriterStyle.FontStyle, "italic");

				// Only a FontName drop-down with advanced display and no resolved font size uses
				// 10pt. That size is also applied to every row below.
				string fSizeStr = FontSizeStr;
				if(fSizeStr.Length == 0 && this.UseAdvancedDisplay 
					&& this.Type == ToolbarDropDownType.FontName) {
					fSizeStr = "10pt";
				}
				// The sts attribute has the form "font?size". For example, "sans-serif?11px", or
				// "?" when both are empty.
				dlgWriter.AddAttribute("sts", 
					String.Format(CultureInfo.InvariantCulture, "{0}?{1}", FontNameStr, fSizeStr));

				dlgWriter.RenderBeginTag(HtmlTextWriterTag.Table);

				// The backing list is read directly, so iterating here does not trigger
				// ValidateItems.
				ToolbarDropDownItemCollection ddItems = _Items;
				foreach(ToolbarDropDownItem ddItem in ddItems) {
					// Each item is attached to the editor before its text and value are read.
					ddItem.OwnerEditor = editor;

					string textStr = ddItem.GetTextStr();
					string valueStr = ddItem.GetValueStr();
					dlgWriter.RenderBeginTag(HtmlTextWriterTag.Tr);
					
					// With advanced display a FontName row shows each entry in its own font by
					// using the value as the font family.
					if(this.UseAdvancedDisplay && this.Type == ToolbarDropDownType.FontName) {
						dlgWriter.AddStyleAttribute(HtmlTextWriterStyle.FontSize, fSizeStr);
						dlgWriter.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, valueStr);
					}
					string vStr = valueStr;
					// Insert values go into the id attribute. Double quotes become &quot; and
					// single quotes become the marker "&quot1;".
					if(this.Type == ToolbarDropDownType.Insert && vStr != null)
						vStr = vStr.Replace("\"", "&quot;").Replace("'", "&quot1;");
					
					// The row cell's id carries the item value. Script reads it back as the value
					// to apply.
					dlgWriter.AddAttribute(HtmlTextWriterAttribute.Id, vStr);
					dlgWriter.AddAttribute ("igf", "c");
					Shared.AddFontAttributes(dlgWriter, ddItem.Font);
					dlgWriter.RenderBeginTag(HtmlTextWriterTag.Td);							

					// Advanced display renders a preview that depends on the type. Every other
					// case writes the plain text.
					if(this.UseAdvancedDisplay) {
						if(this.Type == ToolbarDropDownType.FontFormatting) {
							// The value is treated as an opening tag. For example, "<h1>" becomes
							// "<h1 style='padding:0px'>", then the text, then "</h1>" made by
							// replacing "<" with "</".
							string ffStr = valueStr;
							string helpStr = ffStr;
							ffStr = ffStr.Replace(">", " style='padding:0px'>");
							dlgWriter.Write(ffStr);
							dlgWriter.Write(textStr);
							helpStr = helpStr.Replace("<", "</");
							dlgWriter.Write(helpStr);
						}
						else if(this.Type == ToolbarDropDownType.FontStyle) {
							string style = valueStr;
							// A value containing a colon is used as an inline style. Any other
							// value is used as a class name on the span.
							if(style.IndexOf(":") > -1) {
								dlgWriter.WriteBeginTag("span");
								dlgWriter.Write(" style='" + style + "'");
								dlgWriter.Write(">");
								dlgWriter.Write(textStr);
								dlgWriter.WriteEndTag("span");
							}
							else {
								dlgWriter.WriteBeginTag("span");
								dlgWriter.Write(" class='" + style + "'");
								dlgWriter.Write(">");
								dlgWriter.Write(textStr);
								dlgWriter.WriteEndTag("span");								
							}

						}
						else
							dlgWriter.Write(textStr);

					}
					else
						dlgWriter.Write(textStr);

					dlgWriter.RenderEndTag();
					dlgWriter.RenderEndTag();
				}
				// These calls close the inner table and then the hidden div.
				dlgWriter.RenderEndTag();
				dlgWriter.RenderEndTag();

				// The dialog is created on each render in this branch and registered under
				// DialogID.
				TextDialog tDialog = new TextDialog(this.OwnerEditor);
				tDialog.Text = dlgSW.ToString();
				tDialog._dialogID = this.DialogID;
				_Dialog = tDialog;

				editor.RegDialog(_Dialog);
			}
		}

		/// <summary>
		/// Appends the editor's lists as items through InsertItemInternal, which bypasses
		/// AddAction. These entries are therefore never written to the view-state log.
		/// </summary>
		private void FillDropDowns() {				
			WebHtmlEditor editor = OwnerEditor;
			string[] keyList	= null;

			// Stops when there is no editor, or at run time when UserClearedItems is set.
			if(editor == null
				|| (UserClearedItems == true && !editor.IsDesignMode))
				return;

			// Only FontName, FontSize, FontFormatting and FontStyle get entries. Any other type
			// adds nothing.
			switch(Type) {

				case ToolbarDropDownType.FontName:

					// For font names and sizes, the text and the value are the same string.
					foreach (string fontName in editor.FontNameList)
						Items.InsertItemInternal(-1, new ToolbarDropDownItem(fontName, fontName));
					break;

				case ToolbarDropDownType.FontSize:

					foreach (string fontSize in editor.FontSizeList)
						Items.InsertItemInternal(-1, new ToolbarDropDownItem(fontSize, fontSize));
					break;

				case ToolbarDropDownType.FontFormatting:

					// For formatting and style lists each key becomes the text and the mapped
					// entry becomes the value.
					keyList = editor.FontFormattingList.AllKeys;
					foreach(string keyStr in keyList)
						Items.InsertItemInternal(-1, new ToolbarDropDownItem(keyStr, editor.FontFormattingList[keyStr]));
					break;

				case ToolbarDropDownType.FontStyle:
					
					keyList = editor.FontStyleList.AllKeys;
					foreach(string keyStr in keyList)
						Items.InsertItemInternal(-1, new ToolbarDropDownItem(keyStr, editor.FontStyleList[keyStr]));
					break;

				default:
					break;
			}
			
		}

		#region Clone

		/// <summary>
		/// Returns new ToolbarDropDown that is a copy of this one.
		/// </summary>
		/// <returns></returns>
		public ToolbarDropDown Clone() {

			// Copies the type, base properties and drop-down properties, then replaces the items
			// with clones of this drop-down's items.
			ToolbarDropDown dd = new ToolbarDropDown();
			dd.Type = this.Type;
			dd.CopyProps (this);
			dd.ImageName = this.ImageName;
			dd.DropDownHeight = this.DropDownHeight;
			dd.DropDownWidth = this.DropDownWidth;
			dd.UseAdvancedDisplay = this.UseAdvancedDisplay;
			dd.MouseDownImageName = this.MouseDownImageName;
			dd.MouseOverImageName = this.MouseOverImageName;
			dd.Title = this.Title;
			// Clearing first removes whatever the new instance's Items already holds before the
			// copies are added.
			dd.Items.Clear();

			foreach(ToolbarDropDownItem ddItem in this.Items) {
				dd.Items.Add (ddItem.Clone());
			}

			return dd;
		}

		#endregion //Clone

		/// <summary>
		/// Returns the control style, creating it if necessary.
		/// </summary>
		/// <returns></returns>
		protected override  Style CreateControlStyle() {
			// The style is backed by this control's ViewState.
			return new BaseStyle(this.ViewState);
		}

		/// <summary>
		/// Returns a reference to the control that has the given type, ID or Key.
		/// </summary>
		/// <param name="action">The Action Type to search for.</param>
		/// <param name="key">The ID or Key to search for.</param>
		/// <returns>The control found, or null on failure.</returns>
		public override BaseChildControl FindByKeyOrType(ActionType action, string key) {

			// Validate items since we need to search the drop down's item collection
			ValidateItems();

			// Check this control
			if(base.FindByKeyOrType (action, key) != null)
				return this;		

			// Search in this's collection of items
			if(Items != null) {
				// A match anywhere under a child returns that child itself, not the deeper control
				// found, so callers get a direct item of this drop-down.
				foreach(BaseChildControl child in Items) {
					BaseChildControl ctrl = child.FindByKeyOrType (action, key);
					if(ctrl != null) {
						return child;
					}
				}
			}
			return null;
		}

		#endregion //Public

		#region Private

		/// <summary>
		/// Creates an item for the action and appends it, since index -1 means the end.
		/// </summary>
		private ToolbarDropDownItem AddItem(ActionType type) {

			ToolbarDropDownItem item = CreateItem (type);
			this.InsertItemAt (-1, item);
			return item;
		}

		private ToolbarDropDownItem CreateItem(ActionType type) {

			// Create a ToolbarDropDownItem item
			return new ToolbarDropDownItem(type);
		}

		/// <summary>
		/// Records the passed action in the view state so that it can be
		/// replayed when the view state is loaded.
		/// </summary>		
		private void AddAction(string act, int index, ToolbarDropDownItem item) {
			// Logging is skipped during default creation and replay, and also before the editor
			// starts tracking view state. Changes made then are expected to be rebuilt on every
			// request.
			if(this._doNotWriteAction == true)
				return;

			// Nothing is recorded before the editor tracks view state.
			if(this.OwnerEditor == null || this.OwnerEditor.IsTrackViewStateInternal() == false)
				return;

			string Acts = this.ViewState["Acts"] as string;
			// An item record holds the item's serialized fields. Otherwise the record is the
			// letter plus the index when the index is 0 or more, so a clear becomes just "c".
			if(item != null)
				act = item.SaveItemViewState (act, index);
			else if (index >= 0)
				act = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", act, '\u0004', index);
	
			if(Acts == null)
				Acts = string.Empty;

			if(Acts.Length == 0)
				Acts = act;
			else
				Acts = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", Acts, '\u0005', act);

			this.ViewState["Acts"] = Acts;
		}
	
		/// <summary>
		/// Inserts an item and logs an "i" record. Returns the item's existing index when it is
		/// already in the collection, and throws on null.
		/// </summary>
		internal int InsertItemAt(int index, ToolbarDropDownItem item) {
			if(item == null) {
				throw new System.ArgumentException("The passed type is not a ToolbarDropDownItem");
			}

			int retIndex = _Items.IndexOf(item);
			if (retIndex >= 0)
				return retIndex;

			// Any index at or past the end becomes -1, which appends.
			if(index >= _Items.Count)
				index = -1;

			// The index is stored plus one, so an append (-1) is logged as 0. LoadViewState
			// subtracts one again, so 0 becomes -1.
			AddAction("i", index + 1, item);

			return Items.InsertItemInternal(index, item);
		}

		internal void RemoveItemAt(int index) {

			// An out-of-range index is ignored and no record is logged.
			if(index < 0 || index >= Items.Count)
				return;

			this.Items.RemoveAtInternal(index);
			// Like inserts, removals store the index plus one. For example, removing index 2 logs
			// "r" with 3.
			AddAction("r", index + 1, null);
		}

		internal void ClearItems() {
			// Clears the collection and logs a bare "c" record.
			this.Items.ClearInternal();
			AddAction("c", -1, null);
		}

		internal void ValidateItems() {
			
			// Runs at most once. Later calls return at once, even if the items have since been
			// emptied.
			if(this._itemsCreated)
				return;

			this._itemsCreated = true;

			// Only an Insert drop-down with no items gets defaults.
			if(this.Act != ActionType.Insert || (_Items != null && _Items.Count > 0))
				return;

			// No items so far. Add defaults for Greeting and Signature
			this._doNotWriteAction = true;
			// The Greeting and Signature defaults are not logged. They come back through this
			// method on every request, so the logged indices that follow still line up.
			this.AddItem(ActionType.Greeting);
			this.AddItem(ActionType.Signature);
			this._doNotWriteAction = false;
		}

		/// <summary>
		/// Loads the ToolbarDropDown's saved state.
		/// </summary>
		/// <param name="state">An <see cref="Object" /> that represents the ToolbarDropDown's saved state to restore.</param>
		protected override void LoadViewState(object state) {
			// After the base state loads, the "Acts" log is replayed against a collection that
			// already holds any default items.
			base.LoadViewState(state);

			string rowStr = this.ViewState["Acts"] as string;
			// With no log there is nothing to replay, and ValidateItems is not called here.
			if(rowStr == null || rowStr.Length == 0)
				return;

			// Call this method before doing loading (adding ToolbarDropDownItems) since it may
			// add default items.
			ValidateItems();

			// Logging is turned off while replaying, so the replayed actions do not append to the
			// log again.
			this._doNotWriteAction = true;
			
			// Each record is split into fields. The first character of the first field selects
			// clear, remove or insert, and any other letter is ignored.
			string[] rows = rowStr.Split(new char[] { '\u0005' });
			foreach(string row in rows) {
				string[] flagStr = row.Split(new char[] { '\u0004' });
				switch(flagStr[0][0]) {
					case 'c':
						this.ClearItems();
						break;
					case 'r':
						// The stored index is one above the real position, so one is subtracted.
						this.RemoveItemAt(int.Parse(flagStr[1]) - 1);
						break;
					case 'i':
						// For an insert, field 1 is the logged position plus one and field 2 is
						// the item's action as an int. The item is created from that action, then
						// reads its own fields.
						int actInt = int.Parse(flagStr[2]);
						ActionType aType = (ActionType)actInt;
						ToolbarDropDownItem item = CreateItem(aType);
						item.LoadItemViewState (flagStr);
						InsertItemAt(int.Parse(flagStr[1]) - 1, item);
						break;
					default:
						break;
				}
			}

			// Logging is turned back on after the replay. The old log stays in ViewState, so later
			// actions are appended to it.
			this._doNotWriteAction = false;
		}

		/// <summary>
		/// Adds seven fields after the base record: the three image names, the title, the height,
		/// the width, and a flag that is empty when UseAdvancedDisplay is true and "1" when it is
		/// false.
		/// </summary>
		internal override string SaveItemViewState(string act, int index) {

			return String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}{1}{7}{1}{8}",
				base.SaveItemViewState(act, index),
				'\u0004',
				ImageName,
				MouseOverImageName,
				MouseDownImageName,
				Title,
				DropDownHeight.IsEmpty ? string.Empty : DropDownHeight.ToString(CultureInfo.InvariantCulture),
				DropDownWidth.IsEmpty ? string.Empty : DropDownWidth.ToString(CultureInfo.InvariantCulture),
				UseAdvancedDisplay ? string.Empty : "1");
		}

		/// <summary>
		/// Reads the seven appended fields at positions 11 through 17. A record with fewer than 18
		/// fields leaves these properties unchanged.
		/// </summary>
		internal override void LoadItemViewState(string[] flags) {
			base.LoadItemViewState (flags);

			// An empty height or width field leaves the property at its current value, and any
			// non-empty flag turns UseAdvancedDisplay off.
			if(flags.Length < 18)
				return;

			ImageName = flags[11];
			MouseOverImageName = flags[12];
			MouseDownImageName = flags[13];
			Title = flags[14];
			if(flags[15].Length > 0)
				DropDownHeight = StringToUnit(flags[15]);
			if(flags[16].Length > 0)
				DropDownWidth = StringToUnit(flags[16]);
			if(flags[17].Length > 0)
				UseAdvancedDisplay = false;
		}

		/// <summary>
		/// Parses with the invariant culture. Null, empty or unparsable input gives Unit.Empty
		/// instead of an exception.
		/// </summary>
		private Unit StringToUnit(string str) {
			if(str != null && str.Length > 0) {
				try {
					return Unit.Parse(str, CultureInfo.InvariantCulture);
				} catch(Exception) {
				}
			}
			return Unit.Empty;
		}
		#endregion //Private

		#endregion //Methods
	}

	/// <summary>
	/// Represents a single ToolbarDropDownItem. It stores the Text and Value used for this item.
	/// </summary>
	public class ToolbarDropDownItem : BaseChildControl {

		#region Private Vars

		/// <summary>
		/// Text and value of the entry. The getters turn null into an empty string.
		/// </summary>
		private string _Text = string.Empty;
		private string _Value = string.Empty;

		#endregion //Private Vars

		#region Constructor

		/// <summary>
		/// ToolbarDropDownItem constructor
		/// </summary>
		public ToolbarDropDownItem() {
		}

		/// <summary>
		/// ToolbarDropDownItem constructor
		/// </summary>
		/// <param name="text">The Text for this ToolbarDropDownItem.</param>
		/// <param name="value">The Value for this ToolbarDropDownItem.</param>
		public ToolbarDropDownItem(string text, string value) {
			this._Text = text;
			this._Value = value;
		}

		/// <summary>
		/// Passing ActionType.None leaves the base Act at its default instead of assigning it.
		/// </summary>
		internal ToolbarDropDownItem(ActionType act) {
			if(act != ActionType.None)
				base.Act = act;
		}

		#endregion //Constructor

		#region Properties

		#region Act
		/// <summary>
		/// Gets or sets the ActionType for this item.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override ActionType Act {
			get {
				return base.Act;
			}
			set {
				base.Act = value;
			}
		}

		#endregion //Act

		#region Text
		/// <summary>
		/// Gets or sets the text that will be displayed corresponding to this item.
		/// </summary>		
		[DefaultValue("")]
		public string Text {
			get {
				// A null Text reads back as an empty string.
				if(this._Text != null)
					return this._Text;
				return String.Empty;
			}
			set {
				this._Text = value;
			}
		}
		#endregion //Text

		#region Value
		/// <summary>
		/// Gets or sets the string that needs to be inserted into the text area.
		/// </summary>
		[DefaultValue("")]
		public string Value {
			get {
				if(this._Value != null)
					return this._Value;
				return String.Empty;
			}
			set {
				this._Value = value;
			}
		}
		#endregion //Value

		#endregion //Properties

		#region Methods

		#region Public

		#region Render
		/// <summary>
		/// Render
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(HtmlTextWriter writer) {
		}
		#endregion //Render

		#region GetTextStr

		/// <summary>
		/// Returns the explicit Text when it is non-empty. Otherwise a Signature or Greeting item
		/// looks up its Resolver string, and any other case or a null lookup gives an empty string.
		/// </summary>
		internal string GetTextStr() {

			string str = this._Text;
			if(str != null && str.Length > 0)
				return str;

			// Only Signature and Greeting have fallback text. Other actions keep str as the empty
			// _Text, or as null, which becomes an empty string.
			switch(this.Act) {

				case ActionType.Signature:
					str = this.Resolver["InsertSignatureText"];
					break;
				case ActionType.Greeting:
					str = this.Resolver["InsertGreetingText"];
					break;
			}

			if(str != null) {
				return str;
			}

			return String.Empty;
		}

		#endregion //GetTextStr

		#region GetValueStr

		/// <summary>
		/// Mirrors GetTextStr with the value keys. The result is what the drop-down places in each
		/// row cell's id.
		/// </summary>
		internal string GetValueStr() {

			string str = this._Value;
			if(str != null && str.Length > 0)
				return str;
			
			switch(this.Act) {

				case ActionType.Signature:
					str = this.Resolver["InsertSignatureValue"];
					break;
				case ActionType.Greeting:
					str = this.Resolver["InsertGreetingValue"];
					break;
			}

			if(str != null) {
				return str;
			}

			return String.Empty;
		}

		#endregion //GetValueStr

		#region Clone

		/// <summary>
		/// Returns a ToolbarDropDownItem that is a copy of this item
		/// </summary>
		/// <returns></returns>
		public ToolbarDropDownItem Clone() {

			// The copy gets the base properties and the raw Text and Value. Null fields become
			// empty strings through the getters.
			ToolbarDropDownItem ddItem = new ToolbarDropDownItem();

			ddItem.CopyProps(this);
			ddItem.Text = this.Text;
			ddItem.Value = this.Value;

			return ddItem;
		}

		#endregion //Clone

		#endregion //Public

		#region Private

		internal override string SaveItemViewState(string act, int index) {

			return String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}",
				act,
				'\u0004',
				index,
				(int)Act,
				Key,
				Text,
				Value);
		}

		/// <summary>
		/// Reads Key, Text and Value from positions 3 through 5. The action in position 2 was
		/// already applied when LoadViewState created the item.
		/// </summary>
		internal override void LoadItemViewState(string[] flags) {

			Key = flags[3];
			Text = flags[4];
			Value = flags[5];
		}
		#endregion //Private

		#endregion //Methods
	}
}
