/*
 * Defines the WebHtmlEditor's toolbar control. It holds an ordered item collection that is filled
 * lazily with a default three-row layout, or from a comma-separated Layout string. Each insert,
 * remove and clear made while the owner tracks view state is appended to an action log in
 * ViewState["Acts"]. On postback, LoadViewState rebuilds the defaults and replays that log to
 * reproduce the same list. Rendering wraps the items in nested tables, opening a new block of rows
 * at each row separator or break item and reporting the row count back to the owner editor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Drawing;
using Infragistics.WebUI.WebHtmlEditor;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Globalization;

namespace Infragistics.WebUI.WebHtmlEditor
{
    /// <summary>
    /// ParseChildren(true, "Items") makes inner markup populate the Items property rather than
    /// being added as child controls, and PersistChildren(false) keeps the designer writing items
    /// through that property.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false), ParseChildren(true, "Items"), PersistChildren(false)]
    public class Toolbar : BaseChildControl
	{
        #region members
        /// <summary>
        /// Created once in the constructor and never replaced; item controls are kept in both this
        /// collection and Controls, and the insert/remove/clear methods below update the two
        /// together.
        /// </summary>
        private ToolbarItemCollection _Items;

        /// <summary>
        /// While true, AddAction records nothing; set while the default items are built and while
        /// the action log is replayed, so neither ends up in the log.
        /// </summary>
        private bool _doNotWriteAction = false;

        /// <summary>
        /// Tracks how far item creation has gone: 0 means nothing built yet, so the Items getter
        /// may build defaults; 1 means building is under way or items came from elsewhere; 2 means
        /// a full default set or Layout list is in place.
        /// </summary>
        int _itemsCreated = 0;
        #endregion

        #region constructor
		internal Toolbar(WebHtmlEditor owner) : base(owner)
		{
            // The ID is derived from the owner's ID, e.g. an editor "ed1" yields a toolbar
            // "ed1_tb".
            this.ID = owner.ID + "_tb";
            _Items = new ToolbarItemCollection(this, owner);
        }
		#endregion

		#region PublicProperties
        #region ID
        /// <summary>
        /// Get/Set the ID of the toolbar
        /// </summary>
        [DefaultValue("tb")]
        public override string ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
            }
        } 
        #endregion

        #region Key
        /// <summary>
        /// Get/Set the key - not accessible by the user
        /// </summary>
        [Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)]
        public override string Key
        {
            get
            {
                return base.Key;
            }
            set
            {
                base.Key = value;
            }
        } 
        #endregion

        #region Items
		/// <summary>
		/// Get the items property.
		/// </summary>
        /// <remarks>
        /// <p class="body">The Items property is a collection of all the items that has been added to the Toolabr (ToolbarItem)
        /// in the order they are added.</p>
        /// </remarks>
        /// <seealso cref="ToolbarItemCollection">ToolbarItemCollection</seealso>
        /// <seealso cref="ToolbarItem">ToolbarItem</seealso>
        [NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerDefaultProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		Editor(typeof(PropertyBuilderEditor), typeof(UITypeEditor)),
		LocalizedDescription("LD_Toolbar_P_Items")]
		public ToolbarItemCollection Items
		{
			get
			{
                // Reading Items on first access during the owner's init phase builds the default
                // items; outside init, the collection is returned as it is, possibly empty.
                if (_itemsCreated == 0 && OwnerEditor != null && OwnerEditor.isInit)
                    ValidateItems();

				return this._Items;
			}
		} 
        #endregion

        #region Layout
        /// <summary>
        /// ONLY FOR INTERNAL USE - get/set the toolbar's layout in comma separated values
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public string Layout
        {
            get
            {
                // Builds the layout from each item's Act value in collection order; reading
                // this.Items here can itself trigger the default build.
                StringBuilder layout = new StringBuilder();
                foreach (BaseToolbarItem item in this.Items)
                {
                    if (layout.Length > 1)
                        layout.Append(',');
                    layout.Append(item.Act.ToString());
                }
                return layout.ToString();
            }
            set
            {
                // Setting 1 before touching Items stops the Items getter from building the default
                // set, which would then be cleared straight away.
                _itemsCreated = 1;
                this.Items.Clear();
                // Names are matched case-insensitively against ToolbarItemType; e.g.
                // "bold,Italic,Separator" gives three items, while in "Bold,Foo" the unknown "Foo"
                // is dropped by the catch below.
                string[] items = value.Split(',');

                foreach (string item in items)
                {
                    try
                    {
                        ToolbarItemType type = (ToolbarItemType)Enum.Parse(typeof(ToolbarItemType), item, true);
                        BaseToolbarItem tbitem = AddItem(type);
                        // Items that CreateItem built without an editor reference get the
                        // toolbar's owner here; dialog buttons already received it in their
                        // constructor.
                        if (tbitem != null && tbitem.OwnerEditor == null)
                            tbitem.OwnerEditor = OwnerEditor;
                    }
                    catch (Exception)
                    {
                    }
                }

                // Marks the list as fully built, so a later designer insert in InsertItemAt can
                // reset it.
                _itemsCreated = 2;
            }
        } 
        #endregion

        #region BackgroundImageForRow
        /// <summary>
		/// Get/Set the backgroundimageForRow
		/// </summary>
        [DefaultValue(""),
        NotifyParentProperty(true),
		LocalizedDescription("LD_Toolbar_P_BackgroundImageForRow")]
		public string BackgroundImageForRow
		{
			get
			{
				// A missing or non-string view state value reads as an empty string;
				// RenderContents then falls back to a default image or to no row background.
				object val = this.ViewState["BackgroundImageForRow"];
				if (!(val is string))
				{
                    return string.Empty;
				}

				return (string)val;
			}
			set
			{
				this.ViewState["BackgroundImageForRow"] = value;
			}
        } 
        #endregion

        #region BackgroundImage
        /// <summary>
        /// This allow you to set the background image URL for the toolbar
        /// </summary>
        [DefaultValue(""),
        NotifyParentProperty(true),
        LocalizedDescription("LD_Toolbar_P_BackgroundImage")]
        public string BackgroundImage
        {
            get
            {
                // Same storage rule as BackgroundImageForRow: anything that is not a string reads
                // as empty, and AddAttributesToRender treats that as "use the default or nothing".
                object val = this.ViewState["BackgroundImage"];
                if (!(val is string))
                {
                    return string.Empty;
                }

                return (string)val;
            }
            set
            {
                this.ViewState["BackgroundImage"] = value;
            }
        } 
        #endregion
        #endregion

        #region Methods


        #region AddItem
        /// <summary>
        /// ONLY FOR INTERNAL USE - create an item depending on its type and add it to the collection
        /// </summary>
        internal BaseToolbarItem AddItem(ToolbarItemType type)
        {
            // Passing -1 appends, the same value InsertItemAt uses for any position past the end.
            // The created item is returned even when InsertItemAt finds it already present.
            BaseToolbarItem item = CreateItem(type);
            InsertItemAt(-1, item);
            return item;

        } 
        #endregion

        #region CreateItem
        /// <summary>
        /// Maps each ToolbarItemType to a concrete item class and subtype. Only ToolbarDialogButton
        /// receives OwnerEditor at construction; every other item gets its editor later or not at
        /// all.
        /// </summary>
        BaseToolbarItem CreateItem(ToolbarItemType type)
        {
            BaseToolbarItem item = null;

            switch (type)
            {
                case ToolbarItemType.TogglePositioning:
                    item = new ToolbarButton(ToolbarButtonType.TogglePositioning);
                    break;
                case ToolbarItemType.BringForward:
                    item = new ToolbarButton(ToolbarButtonType.BringForward);
                    break;
                case ToolbarItemType.SendBackward:
                    item = new ToolbarButton(ToolbarButtonType.SendBackward);
                    break;
                case ToolbarItemType.InsertFlash:
                    item = new ToolbarUploadButton(ToolbarUploadButtonType.InsertFlash);
                    break;
                case ToolbarItemType.InsertWindowsMedia:
                    item = new ToolbarUploadButton(ToolbarUploadButtonType.InsertWindowsMedia);
                    break;
                case ToolbarItemType.Zoom:
                    item = new ToolbarMenuButton(ToolbarMenuButtonType.Zoom);
                    break;
                case ToolbarItemType.PasteHtml:
                    item = new ToolbarButton(ToolbarButtonType.PasteHtml);
                    break;
                case ToolbarItemType.CleanWord:
                    item = new ToolbarButton(ToolbarButtonType.CleanWord);
                    break;
                case ToolbarItemType.WordCount:
                    item = new ToolbarButton(ToolbarButtonType.WordCount);
                    break;
                case ToolbarItemType.Space:
                    item = new ToolbarText(ToolbarTextType.Space);
                    break;
                case ToolbarItemType.Break:
                    item = new ToolbarText(ToolbarTextType.Break);
                    break;
                case ToolbarItemType.Tab:
                    item = new ToolbarText(ToolbarTextType.Tab);
                    break;

                case ToolbarItemType.JustifyFull:
                    item = new ToolbarButton(ToolbarButtonType.JustifyFull);
                    break;
                case ToolbarItemType.Bold:
                    item = new ToolbarButton(ToolbarButtonType.Bold);
                    break;
                case ToolbarItemType.JustifyCenter:
                    item = new ToolbarButton(ToolbarButtonType.JustifyCenter);
                    break;
                case ToolbarItemType.Copy:
                    item = new ToolbarButton(ToolbarButtonType.Copy);
                    break;
                case ToolbarItemType.Cut:
                    item = new ToolbarButton(ToolbarButtonType.Cut);
                    break;
                case ToolbarItemType.DoubleSeparator:
                    item = new ToolbarImage(ToolbarImageType.DoubleSeparator);
                    break;
                case ToolbarItemType.FindReplace:
                    item = new ToolbarDialogButton(ToolbarDialogButtonType.FindReplace, OwnerEditor);
                    break;
                case ToolbarItemType.FontColor:
                    item = new ToolbarDialogButton(ToolbarDialogButtonType.FontColor, OwnerEditor);
                    break;
                case ToolbarItemType.FontName:
                    item = new ToolbarDropDown(ToolbarDropDownType.FontName);
                    break;
                case ToolbarItemType.FontFormatting:
                    item = new ToolbarDropDown(ToolbarDropDownType.FontFormatting);
                    break;
                case ToolbarItemType.FontHighlight:
                    item = new ToolbarDialogButton(ToolbarDialogButtonType.FontHighlight, OwnerEditor);
                    break;
                case ToolbarItemType.FontSize:
                    item = new ToolbarDropDown(ToolbarDropDownType.FontSize);
                    break;
                case ToolbarItemType.FontStyle:
                    item = new ToolbarDropDown(ToolbarDropDownType.FontStyle);
                    break;
                case ToolbarItemType.Help:
                    item = new ToolbarDialogButton(ToolbarDialogButtonType.Help, OwnerEditor);
                    break;
                case ToolbarItemType.Indent:
                    item = new ToolbarButton(ToolbarButtonType.Indent);
                    break;
                case ToolbarItemType.Insert:
                    item = new ToolbarDropDown(ToolbarDropDownType.Insert);
                    break;
                case ToolbarItemType.SpecialCharacter:
                    item = new ToolbarDialogButton(ToolbarDialogButtonType.SpecialCharacter, OwnerEditor);
                    break;
                case ToolbarItemType.InsertImage:
                    item = new ToolbarUploadButton(ToolbarUploadButtonType.InsertImage);
                    break;
                case ToolbarItemType.InsertLink:
                    item = new ToolbarButton(ToolbarButtonType.InsertLink);
                    break;
                case ToolbarItemType.InsertRule:
                    item = new ToolbarDialogButton(ToolbarDialogButtonType.InsertRule, OwnerEditor);
                    break;
                case ToolbarItemType.InsertBookmark:
                    item = new ToolbarDialogButton(ToolbarDialogButtonType.InsertBookmark, OwnerEditor);
                    break;
                case ToolbarItemType.InsertTable:
                    item = new ToolbarMenuButton(ToolbarMenuButtonType.InsertTable);
                    break;
                case ToolbarItemType.Italic:
                    item = new ToolbarButton(ToolbarButtonType.Italic);
                    break;
                case ToolbarItemType.JustifyLeft:
                    item = new ToolbarButton(ToolbarButtonType.JustifyLeft);
                    break;
                case ToolbarItemType.RowSeparator:
                    item = new ToolbarImage(ToolbarImageType.RowSeparator);
                    break;
                case ToolbarItemType.Open:
                    item = new ToolbarUploadButton(ToolbarUploadButtonType.Open);
                    break;
                case ToolbarItemType.Upload:
                    item = new ToolbarUploadButton(ToolbarUploadButtonType.Upload);
                    break;
                case ToolbarItemType.OrderedList:
                    item = new ToolbarButton(ToolbarButtonType.OrderedList);
                    break;
                case ToolbarItemType.Outdent:
                    item = new ToolbarButton(ToolbarButtonType.Outdent);
                    break;
                case ToolbarItemType.Paste:
                    item = new ToolbarButton(ToolbarButtonType.Paste);
                    break;
                case ToolbarItemType.Print:
                    item = new ToolbarButton(ToolbarButtonType.Print);
                    break;
				case ToolbarItemType.Preview:
					item = new ToolbarButton(ToolbarButtonType.Preview);
					break;
                case ToolbarItemType.Redo:
                    item = new ToolbarButton(ToolbarButtonType.Redo);
                    break;
                case ToolbarItemType.RemoveLink:
                    item = new ToolbarButton(ToolbarButtonType.RemoveLink);
                    break;
                case ToolbarItemType.JustifyRight:
                    item = new ToolbarButton(ToolbarButtonType.JustifyRight);
                    break;
                case ToolbarItemType.Save:
                    item = new ToolbarButton(ToolbarButtonType.Save);
                    break;
                case ToolbarItemType.Separator:
                    item = new ToolbarImage(ToolbarImageType.Separator);
                    break;
                case ToolbarItemType.Strikethrough:
                    item = new ToolbarButton(ToolbarButtonType.Strikethrough);
                    break;
                case ToolbarItemType.Subscript:
                    item = new ToolbarButton(ToolbarButtonType.Subscript);
                    break;
                case ToolbarItemType.Superscript:
                    item = new ToolbarButton(ToolbarButtonType.Superscript);
                    break;
                case ToolbarItemType.ToggleBorders:
                    item = new ToolbarButton(ToolbarButtonType.ToggleBorders);
                    break;
                case ToolbarItemType.Underline:
                    item = new ToolbarButton(ToolbarButtonType.Underline);
                    break;
                case ToolbarItemType.Undo:
                    item = new ToolbarButton(ToolbarButtonType.Undo);
                    break;
                case ToolbarItemType.UnorderedList:
                    item = new ToolbarButton(ToolbarButtonType.UnorderedList);
                    break;
                case ToolbarItemType.CustomButton:
                    item = new ToolbarButton(ToolbarButtonType.Custom);
                    break;
                case ToolbarItemType.CustomDialogButton:
                    item = new ToolbarDialogButton(ToolbarDialogButtonType.Custom, OwnerEditor);
                    break;
                case ToolbarItemType.CustomDropDown:
                    item = new ToolbarDropDown(ToolbarDropDownType.Custom);
                    break;
                case ToolbarItemType.CustomImage:
                    item = new ToolbarImage(ToolbarImageType.Custom);
                    break;
                case ToolbarItemType.CustomMenuButton:
                    item = new ToolbarMenuButton(ToolbarMenuButtonType.Custom);
                    break;
                case ToolbarItemType.CustomText:
                    item = new ToolbarText(ToolbarTextType.Custom);
                    break;
            }

            // Any type without a case, including integers cast to the enum during LoadViewState,
            // ends here and throws; the message comes from resources, with an English fallback
            // when the resource is missing or empty.
            if (item == null)
            {
                string message = SR.GetString("LD_Exception_ToolbarItemTypeNotRecognized");
                if (message == null || message.Length == 0)
                    message = "ToolbarItemType is not recognized";
                throw new Exception(message);
            }

            return item;
        }
        #endregion

        #region Overrides

        #region TagKey

        /// <summary>
		/// Overridden. Get the HTML tag associated with this control.
		/// </summary>
		/// <value>The HTML tag associated with this control.</value>
		protected override HtmlTextWriterTag TagKey
		{
			// The toolbar's own element is the outermost table; RenderContents writes the rows and
			// inner tables inside it.
			get { return HtmlTextWriterTag.Table; }
		}
        #endregion

        #region AddAttributesToRender

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);

            // Without an owner only the base attributes are written, so the position, padding,
            // spacing, width and border settings below are skipped as well.
            WebHtmlEditor owner = OwnerEditor;
            if (owner == null)
                return;

            string url = this.BackgroundImage;
            // An explicit BackgroundImage wins; when it is empty and the owner uses default
            // background images, a built-in image name is used instead.
            if (url.Length == 0 && owner.UseDefaultStyles == UseDefaultStyles.BackgroundImages)
            {
                url = "backimagetoolbar.gif";
            }

            // Values of two characters or fewer are ignored. Longer ones are resolved through the
            // owner's ImageUrl and wrapped in CSS url(...) syntax.
            if (url.Length > 2)
            {
                url = string.Format(CultureInfo.InvariantCulture,
                        "url({0})", owner.ImageUrl(url, null, ImgState.normal, string.Empty));
                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, url);
            }

            writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "relative");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");

            // The outer table is given full width only when no Width was set on the control.
            if (Width.IsEmpty)
                writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");

            writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");

        }
        #endregion

        #region RenderContents

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Resolves the row background the same way as AddAttributesToRender; a null result
            // means no background style is written on row cells. Unlike that method, this code
            // uses OwnerEditor without a null check, so an owner must be present when rendering.
            string bimgfirstrow = this.BackgroundImageForRow;
            if (bimgfirstrow.Length == 0 && OwnerEditor.UseDefaultStyles == UseDefaultStyles.BackgroundImages)
                bimgfirstrow = "backimagerow.gif";
            if (bimgfirstrow.Length > 2)
                bimgfirstrow = string.Format(CultureInfo.InvariantCulture, "url({0})", OwnerEditor.ImageUrl(bimgfirstrow, null, ImgState.normal, string.Empty));
            else
                bimgfirstrow = null;

            // Opens ten nested elements before any item: tr, td, a full-width table, tr, a
            // background td, table, tr, td, a cellpadding-1 table and its tr. Items become cells
            // of that innermost row, and the closing sequence at the end must match these ten.
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Width, (Width.IsEmpty ? "100%" : Width.ToString(CultureInfo.InvariantCulture)));
            // A 1px font size on the wrapper table keeps whitespace between the nested tables from
            // adding height.
            writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "1px");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);

            if (bimgfirstrow != null)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, bimgfirstrow);

            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "1");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);

            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            // Counts visible toolbar rows: it becomes 1 on the first item and rises by one per
            // RowSeparator. Break items start a new block without being counted, and an empty
            // toolbar reports 0. With the default items, the two RowSeparators give 3.
            int nrows = 0;
            foreach (BaseToolbarItem item in _Items)
            {
                if (nrows == 0)
                    nrows++;
                // A RowSeparator image or a Break text item ends the current block of item cells
                // and is itself rendered in a full-width row of its own.
                if ((item is ToolbarImage && ((ToolbarImage)item).Type == ToolbarImageType.RowSeparator)
                    || (item is ToolbarText && ((ToolbarText)item).Type == ToolbarTextType.Break))
                {
                    // Adds one empty cell to finish the current item row. The eight end tags that
                    // follow then close back out to the full-width wrapper table opened at the
                    // start.
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                    writer.RenderEndTag();

                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    if (item is ToolbarImage && ((ToolbarImage)item).Type == ToolbarImageType.RowSeparator)
                    {
                        // Only a RowSeparator row is squeezed to 1px height, font size and line
                        // height; a Break row keeps normal sizing.
                        writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "1px");
                        writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "1px");
                        writer.AddStyleAttribute("line-height", "1px");
                        nrows++;
                    }
                    writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    item.RenderControl(writer);
                    writer.RenderEndTag();
                    writer.RenderEndTag();

                    // Reopens the same seven-level structure as at the start (tr, background td,
                    // table, tr, td, padded table, tr), so the next items and the final closing
                    // tags see the same nesting depth.
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    if (bimgfirstrow != null)
                        writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, bimgfirstrow);
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);

                    writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
                    writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
                    writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
                    writer.RenderBeginTag(HtmlTextWriterTag.Table);

                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);

                    writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
                    writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "1");
                    writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
                    writer.RenderBeginTag(HtmlTextWriterTag.Table);

                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                }
                else if (item is BaseToolbarButton)
                    item.RenderControl(writer);
                else
                {
                    writer.Write("<td>");
                    item.RenderControl(writer);
                    writer.Write("</td>");
                }

            }
            // The computed row count is handed to the owner editor after all items have been
            // written.
            OwnerEditor.tbRows = nrows;

            // Ten end tags close everything opened at the start: the inner row and padded table,
            // the middle table levels, the wrapper table, and the first td and tr inside the
            // toolbar's own table.
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();

            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
        }
        #endregion

        #endregion

        #region AddAction
        private void AddAction(string act, int index, BaseToolbarItem item)
        {
            if (_doNotWriteAction || OwnerEditor == null || !OwnerEditor.IsTrackViewStateInternal() || OwnerEditor.IsDesignMode)
                return;

            string _acts =  ViewState["Acts"] as string;

            // An inserted item encodes its own entry. LoadViewState expects that entry to carry
            // the 1-based position in field 1 and the numeric ToolbarItemType in field 2.
            if (item != null)
                act = item.SaveItemViewState(act, index);
            else if (index >= 0)
                act = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", act, '\u0004', index);

            if (_acts == null)
                _acts = string.Empty;

            if (_acts.Length == 0)
                _acts = act;
            else
                _acts = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", _acts, '\u0005', act);

            ViewState["Acts"] = _acts; 
        }
        #endregion

        #region InsertItemAt
        /// <summary>
        /// ONLY FOR INTERNAL USE - insert an item for a specific position - not working when the user called it from the runtime
        /// </summary>
        internal int InsertItemAt(int index, BaseToolbarItem item)
        {
            if (item == null)
                throw new ArgumentException("The passed type is not a BaseToolbarItem, and does not derive from BaseToolbarItem");

            // The first insert made in the designer after a full list was built, with the owner no
            // longer initialising, discards the existing items so that the designer's own list
            // replaces them.
            if (_itemsCreated == 2 && OwnerEditor != null && !OwnerEditor.isInit && OwnerEditor.IsDesignMode)
            {
                _itemsCreated = 1;
                _Items.ClearInternal();
            }

            // An item already in the collection is not added again. Its current index is returned
            // and nothing is logged.
            int existingPos = _Items.IndexOf(item);
            if (existingPos >= 0)
                return existingPos;


            // Positions at or beyond the end are turned into -1, meaning append.
            if (index >= _Items.Count)
                index = -1;

            // Logged 1-based, so appending (-1) is stored as 0, and LoadViewState's "minus one"
            // turns it back into -1. The entry is written before the item joins Controls and the
            // collection.
            AddAction("i", index + 1, item);

            Controls.Add(item);
            // Items added after this toolbar has started tracking view state must start tracking
            // too, or their later changes would not be saved; items present earlier are handled by
            // TrackViewState.
            if (this.IsTrackingViewState)
                item.TrackViewStateInternal();

            // Goes through the Items getter, which can build the default set first when nothing
            // has been created yet and the owner is initialising.
            return Items.InsertItemInternal(index, item);
        } 
        #endregion

        #region RemoveItemAt
        /// <summary>
        /// ONLY FOR INTERNAL USE - remove an item at a specified position
        /// </summary>
        internal void RemoveItemAt(int index)
        {
            // Out-of-range indexes and entries that are not controls are ignored silently, and
            // nothing is logged for them.
            if (index < 0 || index >= Items.Count)
                return;
            Control item = Items[index] as Control;
            if (item == null)
                return;
            Controls.Remove(item);
            Items.RemoveAtInternal(index);
            // Logged after removal with a 1-based position, which LoadViewState converts back with
            // "minus one".
            AddAction("r", index + 1, null);
        } 
        #endregion

        #region ClearItems
        /// <summary>
        /// ONLY FOR INTERNAL USE - clear all items
        /// </summary>
        internal void ClearItems()
        {
            // Removes every child control, not only item controls, and then logs a single "c"
            // entry with no position.
            Controls.Clear();
            Items.ClearInternal();
            AddAction("c", -1, null);
        } 
        #endregion

        #region ValidateItems
        /// <summary>
        /// ONLY FOR INTERNAL USE - create all itemes for the toolbar if this is the first time called
        /// </summary>
        internal void ValidateItems()
        {
            // Runs at most once per instance; any state other than 0 means items were already
            // built or are being built.
            if (_itemsCreated != 0)
                return;

            _itemsCreated = 1;
            // Items already present, from markup or an earlier insert, are kept instead of
            // defaults. The state stays at 1, not 2, in that case.
            if (_Items != null && _Items.Count > 0)
                return;

            // Logging is off while defaults are added, so the action log only ever holds changes
            // relative to this default list. That keeps the replay in LoadViewState consistent.
            _doNotWriteAction = true;

            // The default layout forms three rows separated by RowSeparator items, each row
            // starting with a DoubleSeparator.
            AddItem(ToolbarItemType.DoubleSeparator);
            AddItem(ToolbarItemType.Bold);
            AddItem(ToolbarItemType.Italic);
            AddItem(ToolbarItemType.Underline);
            AddItem(ToolbarItemType.Strikethrough);
            AddItem(ToolbarItemType.Separator);
            AddItem(ToolbarItemType.Subscript);
            AddItem(ToolbarItemType.Superscript);
            AddItem(ToolbarItemType.Separator);
            AddItem(ToolbarItemType.Cut);
            AddItem(ToolbarItemType.Copy);
            AddItem(ToolbarItemType.Paste);
            AddItem(ToolbarItemType.Separator);
            AddItem(ToolbarItemType.Undo);
            AddItem(ToolbarItemType.Redo);
            AddItem(ToolbarItemType.Separator);
            AddItem(ToolbarItemType.JustifyLeft);
            AddItem(ToolbarItemType.JustifyCenter);
            AddItem(ToolbarItemType.JustifyRight);
            AddItem(ToolbarItemType.JustifyFull);
            AddItem(ToolbarItemType.Separator);
            AddItem(ToolbarItemType.Indent);
            AddItem(ToolbarItemType.Outdent);
            AddItem(ToolbarItemType.Separator);
            AddItem(ToolbarItemType.UnorderedList);
            AddItem(ToolbarItemType.OrderedList);
            AddItem(ToolbarItemType.Separator);
            AddItem(ToolbarItemType.InsertRule);
            AddItem(ToolbarItemType.RowSeparator);
            AddItem(ToolbarItemType.DoubleSeparator);
            AddItem(ToolbarItemType.FontColor);
            AddItem(ToolbarItemType.FontHighlight);
            AddItem(ToolbarItemType.SpecialCharacter);
            AddItem(ToolbarItemType.InsertTable);
            AddItem(ToolbarItemType.ToggleBorders);
            AddItem(ToolbarItemType.Separator);
            AddItem(ToolbarItemType.InsertLink);
            AddItem(ToolbarItemType.RemoveLink);
            AddItem(ToolbarItemType.Separator);
            AddItem(ToolbarItemType.Save);
            AddItem(ToolbarItemType.Open);
            AddItem(ToolbarItemType.Preview);
            AddItem(ToolbarItemType.Separator);
            AddItem(ToolbarItemType.FindReplace);
            AddItem(ToolbarItemType.InsertBookmark);
            AddItem(ToolbarItemType.InsertImage);
            AddItem(ToolbarItemType.InsertFlash);
            AddItem(ToolbarItemType.InsertWindowsMedia);
            AddItem(ToolbarItemType.Help);
            AddItem(ToolbarItemType.CleanWord);
            AddItem(ToolbarItemType.WordCount);
            AddItem(ToolbarItemType.PasteHtml);
            AddItem(ToolbarItemType.Zoom);
            AddItem(ToolbarItemType.TogglePositioning);
            AddItem(ToolbarItemType.BringForward);
            AddItem(ToolbarItemType.SendBackward);
            AddItem(ToolbarItemType.RowSeparator);
            AddItem(ToolbarItemType.DoubleSeparator);
            AddItem(ToolbarItemType.FontName);
            AddItem(ToolbarItemType.FontSize);
            AddItem(ToolbarItemType.FontFormatting);
            AddItem(ToolbarItemType.FontStyle);
            // The Insert drop-down is the only default item given its own contents here, through
            // its ValidateItems.
            ToolbarDropDown dropDown = AddItem(ToolbarItemType.Insert) as ToolbarDropDown;
            if (dropDown != null)
                dropDown.ValidateItems();

            _doNotWriteAction = false;
            _itemsCreated = 2;
        }
        #endregion

        #region LoadViewState
        /// <summary>
        /// The base call restores ViewState, including the "Acts" log. With no log, the items are
        /// left as whatever has been built so far.
        /// </summary>
        protected override void LoadViewState(object state)
        {
            base.LoadViewState(state);

            string _acts = ViewState["Acts"] as string;
            if (_acts == null || _acts.Length == 0)
                return;

            // The default items must exist before replay, because the logged positions and
            // removals refer to the list as it stood after the defaults were built.
            this.ValidateItems();

            // Replayed actions must not be logged again. The restored log stays in ViewState and
            // keeps growing with any new changes made this request.
            _doNotWriteAction = true;

            string[] acts = _acts.Split('\u0005');
            foreach (string act in acts)
            {
                string[] actelems = act.Split('\u0004');
                // The first character of each entry picks the action; entries starting with any
                // other character are skipped.
                char action = actelems[0][0];
                switch (action)
                {
                    case 'c':
                        ClearItems();
                        break;
                    case 'r':
                        RemoveItemAt(int.Parse(actelems[1]) - 1);
                        break;
                    case 'i':
                        // The numeric type is cast straight to ToolbarItemType, so a value with no
                        // case in CreateItem throws there. The new item restores its saved
                        // settings from the entry's fields before it is inserted.
                        int item = int.Parse(actelems[2]);
                        BaseToolbarItem baseItem = CreateItem((ToolbarItemType)item);

                        baseItem.LoadItemViewState(actelems);

                        // The stored 1-based position minus one gives the index, where a stored 0
                        // becomes -1 and appends, matching how InsertItemAt logged it.
                        InsertItemAt(int.Parse(actelems[1]) - 1, baseItem);
                        break;
                }
            }


            _doNotWriteAction = false;

        }
        #endregion

        #region CreateControlStyle

        protected override Style CreateControlStyle()
        {
            // The control style is backed by this control's own ViewState, so style settings
            // persist with the toolbar's state.
            return new BaseStyle(ViewState);
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            try
            {
                // Only in design mode under a WebHtmlEditor parent does this return a count such
                // as "Items: 5"; every other case, including any exception, gives an empty string.
                if (Parent != null && Parent is WebHtmlEditor && ((WebHtmlEditor)Parent).IsDesignMode && _Items != null)
                {
                    return string.Format(CultureInfo.InvariantCulture, "Items: {0}", _Items.Count);
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        } 
        #endregion

        #region FindByKeyOrType

        public override BaseChildControl FindByKeyOrType(ActionType action, string key)
        {
            // Builds the default items if needed so lookups can find them. The toolbar itself
            // matches first, then the first item, in collection order, whose own lookup succeeds;
            // null means nothing matched.
            ValidateItems();

            if (base.FindByKeyOrType(action, key) != null)
                return this;

            if (Items != null)
            {
                foreach (BaseChildControl item in Items)
                {
                    if (item.FindByKeyOrType(action, key) != null)
                        return item;
                }
            }

            return null;
        }
        #endregion

        #region TrackViewState
        protected override void TrackViewState()
        {
            // Starts tracking on every existing item as well, so changes made after this point are
            // saved in their view state. Items added later start tracking in InsertItemAt.
            base.TrackViewState();

            if (_Items != null)
            {
                foreach (BaseChildControl item in _Items)
                {
                    item.TrackViewStateInternal();
                }
            }

        }
        #endregion
        #endregion
	}
}
