/*
 * Renders a hidden, absolutely positioned pop-up menu for the HTML editor as a div holding a
 * table, one row per item, and builds that item list. Each style is taken from the menu's own
 * setting, then from the owning editor's MenuStyle, then from built-in defaults. Default items are
 * added lazily by ValidateItems, based on whether OwnerObject is the editor (right-click menu) or
 * a zoom or insert-table toolbar button. Once items exist, later inserts, removals and clears are
 * logged as a delimited string in ViewState["Acts"], and LoadViewState replays that log on
 * postback over a freshly built default list. Render0 caches the resolved style strings in
 * internal fields, which RenderInsTable and each HtmlBoxMenuItem read later in the same render
 * pass.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebHtmlEditor
{
    /// <summary>
    /// Menu control whose children are HtmlBoxMenuItem controls parsed from markup into Items
    /// rather than persisted as child controls; it keeps its item collection and its Controls
    /// collection in step on every insert, remove and clear.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [ParseChildren(true, "Items")]
    [PersistChildren(false)]
    public class HtmlBoxMenu : BaseChildControl
    {
        // separates the fields of a single action written to ViewState
        private const char ItemDelimiter = '\u0004';
        // separates the actions written to ViewState
        private const char ActionDelimiter = '\u0005';

        /// <summary>
        /// Created in the constructor and never replaced, so code that reads it directly, such as
        /// RenderItems and ToString, does not trigger ValidateItems.
        /// </summary>
        private HtmlBoxMenuItemCollection _Items;
        /// <summary>
        /// Set to true while ValidateItems builds the defaults and while LoadViewState replays the
        /// log, so neither writes new records into ViewState["Acts"].
        /// </summary>
        private bool _doNotWriteAction = false;
        private int _itemsCreated = 0; // 0 - items are not created, 
        // 1 - items are creating right now, 
        // 2 - items are created in ValidateItems() directly called from Items or in Render()
        // IMPORTANT: Items are automatically created (without persistence), if not created already,
        //            when Items is called from the code via HtmlBoxMenu or OuterMenu. When items are created
        //            that way WebHtmlEditor does not have to track any actions on the items.
        internal object OwnerObject;

        // used to cache properties to be written to HTML. to avoid expensive caluclations.
        internal string MouseOverColorStr = string.Empty;
        /// <summary>
        /// These strings are reset and recomputed by Render0 on each render; RenderInsTable and
        /// HtmlBoxMenuItem.RenderContents read them afterwards, so they are only meaningful after
        /// Render0 has run in the current pass.
        /// </summary>
        internal string ImageColumnColorStr = string.Empty;
        internal string BackColorStr = string.Empty;
        internal string BorderColorStr = string.Empty;
        internal string BorderStyleStr = string.Empty;
        internal string BorderWidthStr = string.Empty;
        internal string FontNameStr = string.Empty;
        internal string FontSizeStr = string.Empty;
        internal string ForeColorStr = string.Empty;
        internal string HeightStr = string.Empty;
        internal string WidthStr = string.Empty;
        internal string CssStr = string.Empty;

        internal HtmlBoxMenu() : base()
        {
            // The collection receives a reference to this menu.
            _Items = new HtmlBoxMenuItemCollection(this);
        }

		#region Public properties
		
		/// <summary>
		/// Returns the base id when one is set; otherwise only a menu under a ToolbarMenuButton
		/// whose Act value is 101 or more gets an id, built from the current tick count, so two
		/// calls can return different ids.
		/// </summary>
		public override string DialogID
		{
			get
			{
				string s = base.DialogID;
				if (s.Length > 0) return s;

				ToolbarMenuButton toolbarMenuButton = this.Parent as ToolbarMenuButton;
				if (toolbarMenuButton != null && (int)toolbarMenuButton.Act >= 101)
					return "_customdialog" + System.DateTime.Now.Ticks;

				return string.Empty;
			}
		}

        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerDefaultProperty), 
        Editor(typeof(MenuItems),typeof(UITypeEditor)), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        LocalizedDescription("LD_HtmlBoxMenu_P_Items")]
		public new HtmlBoxMenuItemCollection Items
        {
            get
            {
                // Defaults are created only once the owner editor exists and reports isInit;
                // before that, or with no owner, the getter returns the collection as it stands,
                // possibly empty.
                if (_itemsCreated == 0 && OwnerEditor != null && OwnerEditor.isInit)
                {
                    ValidateItems(); //  causes write-actions to ViewState only if OwnerEditor is in Designer mode,
                    //  else actions are written in Page_LoadComplete()
                    // each call to ValidateItems sets _itemsCreated = 2, so further calls to ValidateItems() are ignored
                }

                return _Items;
            }
        }

        // Indicates Image column background color of the menu buttons psoboxmenu,
        // if it has items with image.
        /// <summary>
        /// Indicates Image column background color of the menu buttons psoboxmenu, if it has items with image.
        /// </summary>
        [NotifyParentProperty(true), DefaultValue(typeof(Color), ""), LocalizedDescription("LD_HtmlBoxMenu_P_ImageColumnColor")]
        public Color ImageColumnColor
        {
            // Reading does not create the ControlStyle, so an unset menu reports Color.Empty; the
            // setter creates the MenuStyle, which is backed by ViewState through
            // CreateControlStyle.
            get
            {
                if (ControlStyleCreated)
                    return ((MenuStyle)ControlStyle).ImageColumnColor;

                return Color.Empty;
            }
            set
            {
                ((MenuStyle)ControlStyle).ImageColumnColor = value;
            }
        }
        // Indicates the color of the row when mouse hovers over it.
        // Only used if context menu (HtmlBoxMenu) has items.
        /// <summary>
        /// Indicates the color of the row when mouse hovers over it.
        /// </summary>
        [NotifyParentProperty(true), DefaultValue(typeof(Color), ""), LocalizedDescription("LD_HtmlBoxMenu_P_MouseOverColor")]
        public Color MouseOverColor
        {
            // Same pattern as ImageColumnColor: reading never creates the style, writing does.
            get
            {
                if (this.ControlStyleCreated)
                    return ((MenuStyle)ControlStyle).MouseOverColor;

                return Color.Empty;
            }
            set
            {
                ((MenuStyle)ControlStyle).MouseOverColor = value;
            }
        }

		#endregion //Public properties

		#region Implementation

        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Td;
            }
        }

        /// <summary>
        /// Writes nothing at all when the menu has no owner editor or the editor is in design mode.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            WebHtmlEditor owner = OwnerEditor;
            if (owner == null || owner.IsDesignMode)
                return;

            string id = DialogID;

            // The editor's right-click menu always gets the fixed id "iged_0_rcm", replacing any
            // DialogID.
            if (Parent is WebHtmlEditor && Act == ActionType.RightClick)
                id = "iged_0_rcm";

            if (id.Length > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Id, id);

            // The menu div starts hidden and out of layout; showing it is left to the client
            // script.
            writer.AddStyleAttribute("visibility", "hidden");
            writer.AddStyleAttribute("position", "absolute");
            writer.AddStyleAttribute("display", "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            Render0(writer, owner);

            writer.RenderEndTag();

            // insert table box
            ToolbarMenuButton toolbarMenuButton = this.Parent as ToolbarMenuButton;
            // Only an insert-table toolbar button gets the second div "iged_0_ito", which reuses
            // the style strings Render0 just cached.
            if (toolbarMenuButton == null || toolbarMenuButton.Type != ToolbarMenuButtonType.InsertTable)
                return;

            writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_0_ito");
            writer.AddStyleAttribute("visibility", "hidden");
            writer.AddStyleAttribute("position", "absolute");
            writer.AddStyleAttribute("display", "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            RenderInsTable(writer, owner);

            writer.RenderEndTag();
        }

        /// <summary>
        /// Each style is resolved in this order: the menu's own value, then the owner's MenuStyle,
        /// then a built-in default when UDS is true. For example, with no BackColor on either the
        /// menu or the owner and UDS true, BackColorStr becomes "white".
        /// </summary>
        private void Render0(HtmlTextWriter writer, WebHtmlEditor owner)
        {
            MenuStyle ownerMenuStyle = owner.MenuStyle;
            // True when the editor uses any default styles; it is cleared below once a CSS class
            // applies.
            bool UDS = owner.UseDefaultStyles != UseDefaultStyles.None;

            // ImageColumnColorStr
            ImageColumnColorStr = string.Empty;
            // A Transparent color leaves ImageColumnColorStr empty, so item cells get no
            // image-column background.
            Color c = ImageColumnColor;
            if (c.IsEmpty)
                c = ownerMenuStyle.ImageColumnColor;
            if (!c.IsEmpty)  // if not empty
            {
                if (!c.Equals(Color.Transparent))
                    ImageColumnColorStr = ColorTranslator.ToHtml(c);
            }
            else if (UDS)
                ImageColumnColorStr = "#EFEDDE";

            // CssStr
            CssStr = ownerMenuStyle.CssClass;

            // The owner's class comes first: owner "a" plus menu "b" gives "a b".
            if (CssClass.Length > 0)
            {
                if (CssStr.Length == 0)
                    CssStr = CssClass;
                else
                    CssStr += " " + CssClass;
            }

            // With a class present, the built-in fallbacks stop so the stylesheet can style the
            // menu; values set explicitly on the menu or owner are still written inline.
            if (CssStr.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, CssStr);
                UDS = false;
            }

            // ForeColorStr
            c = ForeColor;
            // Black is only a fallback when neither the menu nor the owner sets a fore color and
            // UDS is true.
            if (c.IsEmpty)
            {
                c = ownerMenuStyle.ForeColor;
                if (UDS && c.IsEmpty)
                    c = Color.Black;
            }
            ForeColorStr = c.IsEmpty ? string.Empty : ColorTranslator.ToHtml(c);
            if (ForeColorStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ForeColorStr);

            // BackColorStr
            BackColorStr = string.Empty;
            c = BackColor;
            if (c.IsEmpty)  // this item's back color is not set
            {
                c = ownerMenuStyle.BackColor;
                if (!c.IsEmpty)  // if not empty
                    BackColorStr = ColorTranslator.ToHtml(c);
                else if (UDS)
                    BackColorStr = "white";
            }
            else
            {
                BackColorStr = ColorTranslator.ToHtml(c);
            }
            if (BackColorStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, BackColorStr);

            // BorderStyleStr
            BorderStyleStr = string.Empty;
            BorderStyle bst = BorderStyle;
            // The BorderStyle enum name is written as the CSS value, and "solid" is used as the
            // default only under UDS.
            if (bst == BorderStyle.NotSet)  // this item's border style is not set
            {
                bst = ownerMenuStyle.BorderStyle;
                if (bst != BorderStyle.NotSet)  // if not empty
                    BorderStyleStr = bst.ToString();
                else if (UDS)
                    BorderStyleStr = "solid";
            }
            else
            {
                BorderStyleStr = bst.ToString();
            }
            if (BorderStyleStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, BorderStyleStr);

            // BorderColorStr
            BorderColorStr = "#808080";
            // BorderColorStr starts as "#808080", so a gray border color is written even when UDS
            // is false and nothing is set; a Transparent color keeps that starting value rather
            // than clearing it.
            c = BorderColor;
            if (c.IsEmpty)  // this item's border color is not set
            {
                c = ownerMenuStyle.BorderColor;
                if (!c.IsEmpty)  // if not empty
                {
                    if (!c.Equals(Color.Transparent))
                        BorderColorStr = ColorTranslator.ToHtml(c);
                }
                else if (UDS)
                    BorderColorStr = "#8E8E8E";
            }
            else
            {
                if (!c.Equals(Color.Transparent))
                    BorderColorStr = ColorTranslator.ToHtml(c);
            }
            if (BorderColorStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, BorderColorStr);

            // BorderWidthStr
            BorderWidthStr = string.Empty;
            // Units are formatted with the invariant culture so CSS values keep a dot decimal
            // separator whatever the server culture.
            Unit bduw = BorderWidth;
            if (bduw.IsEmpty)  // this item's border width is not set
            {
                bduw = ownerMenuStyle.BorderWidth;
                if (!bduw.IsEmpty)  // if not empty
                    BorderWidthStr = bduw.ToString(CultureInfo.InvariantCulture);
                else if (UDS)
                    BorderWidthStr = "1px";
            }
            else
            {
                BorderWidthStr = bduw.ToString(CultureInfo.InvariantCulture);
            }
            if (BorderWidthStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, BorderWidthStr);

            // WidthStr
            WidthStr = string.Empty;
            // Width and height have no UDS default; they are written only when the menu or owner
            // sets them.
            Unit bduh = Width;
            if (bduh.IsEmpty)  // this item's width is not set
            {
                bduh = ownerMenuStyle.Width;
                if (!bduh.IsEmpty)  // if not empty
                    WidthStr = bduh.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                WidthStr = bduh.ToString(CultureInfo.InvariantCulture);
            }
            if (WidthStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, WidthStr);

            // HeightStr
            HeightStr = string.Empty;
            Unit bduq = Height;
            if (bduq.IsEmpty)  // this item's height is not set
            {
                bduq = ownerMenuStyle.Height;
                if (!bduq.IsEmpty)  // if not empty
                    HeightStr = bduq.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                HeightStr = bduq.ToString(CultureInfo.InvariantCulture);
            }
            if (HeightStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, HeightStr);

            // font
            FontInfo itemFontInfo = Font;
            FontInfo ownermfi = ownerMenuStyle.Font;

            //FontNameStr, FontSizeStr 
            FontNameStr = itemFontInfo.Name;
            // "sans-serif" is used only when neither font name is set and UDS is true.
            if (FontNameStr.Length == 0)
            {
                FontNameStr = ownermfi.Name;
                if (UDS && FontNameStr.Length == 0)
                    FontNameStr = "sans-serif";
            }
            if (FontNameStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, FontNameStr);

            // FontSizeStr
            FontSizeStr = string.Empty;
            // The default size "8pt" likewise applies only under UDS.
            FontUnit bdfsiz = itemFontInfo.Size;
            if (bdfsiz.IsEmpty)  // this item's font size is not set
            {
                bdfsiz = ownermfi.Size;
                if (!bdfsiz.IsEmpty)  // if not empty
                    FontSizeStr = bdfsiz.ToString(CultureInfo.InvariantCulture);
                else if (UDS)
                    FontSizeStr = "8pt";
            }
            else
            {
                FontSizeStr = bdfsiz.ToString(CultureInfo.InvariantCulture);
            }
            if (FontSizeStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, FontSizeStr);

            // IMPORTANT: Need to set this, because net ordinarily does not write default styles
            if (itemFontInfo.Italic || ownermfi.Italic)
                writer.AddStyleAttribute(HtmlTextWriterStyle.FontStyle, "italic");
            // IMPORTANT: Need to set this, because net ordinarily does not write default styles
            if (itemFontInfo.Bold || ownermfi.Bold)
                writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");

            // The flags are joined with leading spaces. Underline plus strikeout gives "underline
            // line-through"; overline alone gives " overline". The Length > 1 check only skips the
            // empty case.
            string textDec = string.Empty;
            if (itemFontInfo.Underline || ownermfi.Underline)
                textDec = "underline";
            if (itemFontInfo.Overline || ownermfi.Overline)
                textDec += " overline";
            if (itemFontInfo.Strikeout || ownermfi.Strikeout)
                textDec += " line-through";
            // IMPORTANT: Need to set this, because net ordinarily does not write default styles
            if (textDec.Length > 1)
                writer.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, textDec);

            // MouseOverColorStr
            MouseOverColorStr = string.Empty;
            // Unlike the other defaults, "#C1D2EE" is used whether or not UDS is set; Transparent
            // leaves the string empty, which later suppresses the "sts" attribute.
            c = MouseOverColor;
            if (c.IsEmpty)  // this menu's mouse over color is not set
                c = ownerMenuStyle.MouseOverColor;
            if (c.IsEmpty) // if still empty
                MouseOverColorStr = "#C1D2EE";
            else if (!c.Equals(Color.Transparent))
                MouseOverColorStr = ColorTranslator.ToHtml(c);

            writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, "left");

            // Goes through the Items getter, which may create the default items right before they
            // are rendered.
            RenderItems(writer, owner, Items.Count);
        }

        /// <summary>
        /// Writes the insert-table box styles, starting with the owner's MenuStyle through the
        /// Shared helper. It then re-emits the strings cached by Render0 only for properties this
        /// menu does not set itself, so Render0 must run first in the same pass.
        /// </summary>
        private void RenderInsTable(HtmlTextWriter writer, WebHtmlEditor owner)
        {
            MenuStyle ownerMenuStyle = owner.MenuStyle;

            // attributes - must be
            Shared.AddStyleAttributes(writer, ownerMenuStyle);
            if (CssStr.Length > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Class, CssStr);

            // styles
            Color c = ForeColor;
            if (c.IsEmpty && ForeColorStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ForeColorStr);

            c = BackColor;
            if (c.IsEmpty && BackColorStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, BackColorStr);

            BorderStyle bs = BorderStyle;
            if (bs == BorderStyle.NotSet && BorderStyleStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, BorderStyleStr);

            c = BorderColor;
            // No length check here, so border-color is written whenever the menu's own BorderColor
            // is empty, using the cached string as is.
            if (c.IsEmpty)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, BorderColorStr);

            Unit u = BorderWidth;
            if (u.IsEmpty && BorderWidthStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, BorderWidthStr);

            u = Width;
            if (u.IsEmpty && WidthStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, WidthStr);

            u = Height;
            if (u.IsEmpty && HeightStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, HeightStr);

            // font
            FontInfo itemFontInfo = Font;
            FontInfo ownermfi = ownerMenuStyle.Font;

            if (itemFontInfo.Name.Length == 0 && FontNameStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, FontNameStr);

            FontUnit fu = itemFontInfo.Size;
            if (fu.IsEmpty && FontSizeStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, FontSizeStr);

            // Italic and bold are added only when the owner sets them and the menu itself does
            // not.
            if (!itemFontInfo.Italic && ownermfi.Italic)
                writer.AddStyleAttribute(HtmlTextWriterStyle.FontStyle, "italic");

            if (!itemFontInfo.Bold && ownermfi.Bold)
                writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");

            string textDec = string.Empty;
            if (itemFontInfo.Underline || ownermfi.Underline)
                textDec = "underline";
            if (itemFontInfo.Overline || ownermfi.Overline)
                textDec += " overline";
            if (itemFontInfo.Strikeout || ownermfi.Strikeout)
                textDec += " line-through";
            if (textDec.Length > 1)
                writer.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, textDec);

            // Renders at most the first item; with the default insert-table list, that is the
            // TableProperties item bound to the InsertTable dialog.
            RenderItems(writer, owner, Math.Min(1, _Items.Count));
        }

        /// <summary>
        /// Renders the inner table with iCount rows from the front of _Items. The hover color goes
        /// out in the "sts" attribute only when there is at least one row.
        /// </summary>
        private void RenderItems(HtmlTextWriter writer, WebHtmlEditor owner, int iCount)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            if (iCount > 0 && MouseOverColorStr.Length > 0)
                writer.AddAttribute("sts", MouseOverColorStr);
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            for (int i = 0; i < iCount; i++)
            {
                // Entries that are not HtmlBoxMenuItem are skipped without producing a row.
                HtmlBoxMenuItem mi = _Items[i] as HtmlBoxMenuItem;
                if (mi != null)
                {
                    // The item needs OwnerEditor set before RenderControl, because its attribute
                    // and content rendering return early without it.
                    mi.OwnerEditor = owner;
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    mi.RenderControl(writer);
                    writer.RenderEndTag();
                }
            }
            writer.RenderEndTag();
        }

        protected override Style CreateControlStyle()
        {
            // Backing the MenuStyle with the control's ViewState lets ImageColumnColor and
            // MouseOverColor persist across postbacks.
            return new MenuStyle(ViewState);
        }

        /// <summary>
        /// At design time under an editor, shows the item count, for example "Items: 7"; any
        /// exception is swallowed and the base text is returned.
        /// </summary>
        public override string ToString()
        {
            try
            {
                if (Parent is WebHtmlEditor && ((WebHtmlEditor)Parent).IsDesignMode && _Items != null)
                    return String.Format(CultureInfo.InvariantCulture, "Items: {0}", _Items.Count);
            }
            catch (Exception)
            {
            }
            return base.ToString();
        }

        /// <summary>
        /// Returns the child item whose own search matches, not the nested result of that search;
        /// null when nothing matches.
        /// </summary>
        public override BaseChildControl FindByKeyOrType(ActionType action, string key)
        {
            if (Items == null)
                return null;

            ValidateItems();

            foreach (BaseChildControl bdphc in Items)
            {
                if (bdphc.FindByKeyOrType(action, key) != null)
                    return bdphc;
            }

            return null;
        }

        /// <summary>
        /// Appends by passing -1; the insert is logged unless logging is suppressed.
        /// </summary>
        private HtmlBoxMenuItem AddItem(ActionType type, InternalDialogType dlgType)
        {
            HtmlBoxMenuItem mi = CreateItem(type, dlgType);
            InsertItemAt(-1, mi);
            return mi;
        }

        /// <summary>
        /// Only the InsertTable, ModifyTable and CellProperties dialog types get a windowed dialog
        /// with a title bar; every other type creates an item with a null dialog. ActionType.None
        /// is rejected after the item is built.
        /// </summary>
        private HtmlBoxMenuItem CreateItem(ActionType type, InternalDialogType dlgType)
        {
            HtmlBoxMenuItem mi = null;
            HtmlBoxDialog bdpd = null;
            switch (dlgType)
            {
                case InternalDialogType.InsertTable:
                    bdpd = new HtmlBoxDialog();
                    bdpd.InternalDialogType = InternalDialogType.InsertTable;
                    bdpd.Type = DialogType.InternalWindowWithTitlebar;
                    break;
                case InternalDialogType.ModifyTable:
                    bdpd = new HtmlBoxDialog();
                    bdpd.InternalDialogType = InternalDialogType.ModifyTable;
                    bdpd.Type = DialogType.InternalWindowWithTitlebar;
                    break;
                case InternalDialogType.CellProperties:
                    bdpd = new HtmlBoxDialog();
                    bdpd.InternalDialogType = InternalDialogType.CellProperties;
                    bdpd.Type = DialogType.InternalWindowWithTitlebar;
                    break;
            }
            mi = new HtmlBoxMenuItem(bdpd, type);
            if (type == ActionType.None)
            {
                string ex = SR.GetString("LD_Exception_ActionTypeHtmlBoxMenuItem");
                // Falls back to a fixed English message when the resource string is missing or
                // empty.
                if (ex == null || ex.Length == 0)
                    ex = "ActionType is not recognized to create HtmlBoxMenuItem";
                throw new Exception(ex);
            }

            return mi;
        }

        /// <summary>
        /// Appends one record to ViewState["Acts"], joining records with ActionDelimiter. An insert
        /// is "i" followed by index, action number, dialog type number or empty, text and image
        /// name, with fields separated by ItemDelimiter; a removal is "r" plus the index, and a
        /// clear is just "c". Nothing is written while suppressed, without an owner, or before the
        /// owner tracks view state.
        /// </summary>
        private void AddAction(string act, int index, HtmlBoxMenuItem item)
        {
            if (_doNotWriteAction || OwnerEditor == null || !OwnerEditor.IsTrackViewStateInternal())
                return;

            string viewStateOldAct = ViewState["Acts"] as string;

            if (item != null)
            {
                act = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}",
                    act, ItemDelimiter, index,
                    (int)item.Act,
                    item.Dialog == null ? string.Empty : ((int)item.Dialog.InternalDialogType).ToString(CultureInfo.InvariantCulture),
                    item.Text,
                    item.ImageName);
            }
            else if (index >= 0)
            {
                act = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", act, ItemDelimiter, index);
            }

            // A missing log starts empty, so the first record is stored without a leading
            // delimiter.
            if (viewStateOldAct == null)
                viewStateOldAct = string.Empty;

            if (viewStateOldAct.Length == 0)
                viewStateOldAct = act;
            else
                viewStateOldAct = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", viewStateOldAct, ActionDelimiter, act);

            ViewState["Acts"] = viewStateOldAct;
        }

        /// <summary>
        /// Inserts an item at index, where -1 or any index past the end appends. The logged index
        /// is index + 1, so an append logs 0 and position 2 logs 3; LoadViewState subtracts 1 when
        /// replaying. A null item throws, and an item already present returns its current index
        /// without being logged or added again.
        /// </summary>
        internal int InsertItemAt(int index, HtmlBoxMenuItem item)
        {
            if (item == null)
                throw new ArgumentException("The passed type is not a HtmlBoxMenuItem");

            // In design mode, after init, the first insert into a default-filled list drops the
            // defaults so the designer's own items replace them.
            if (_itemsCreated == 2 && OwnerEditor != null && !OwnerEditor.isInit && OwnerEditor.IsDesignMode)
            {
                // Clear _Items the first time we add a new menu item if hbm_loaded==true
                _itemsCreated = 1;
                _Items.ClearInternal();
            }

            HtmlBoxMenuItem mi2 = item as HtmlBoxMenuItem;
            int curIndex = _Items.IndexOf(mi2);

            // don't add the item, if it exists already
            if (curIndex >= 0)
                return curIndex;

            // The position is normalized to -1 before logging, so an out-of-range index is stored
            // as an append.
            if (index >= _Items.Count)
                index = -1;

            AddAction("i", index + 1, mi2);

            // Adding the item to Controls makes this menu its Parent, which
            // HtmlBoxMenuItem.RenderContents relies on to read ImageColumnColorStr.
            Controls.Add(mi2);
            return Items.InsertItemInternal(index, mi2);
        }

        /// <summary>
        /// An out-of-range index or a non-control entry is ignored silently and nothing is logged;
        /// otherwise the item leaves both collections and "r" with index + 1 is recorded.
        /// </summary>
        internal void RemoveItemAt(int index)
        {
            if (index < 0 || index >= Items.Count)
                return;

            Control c = Items[index] as Control;
            if (c == null)
                return;
            this.Controls.Remove(c);
            Items.RemoveAtInternal(index);
            AddAction("r", index + 1, null);
        }

        /// <summary>
        /// Empties both collections and logs "c", so a replay also clears at that point in the
        /// sequence.
        /// </summary>
        internal void ClearItems()
        {
            this.Controls.Clear();
            Items.ClearInternal();
            AddAction("c", -1, null);
        }

        /// <summary>
        /// Adds the default items once. The state moves from 0 to 1 on entry and to 2 on
        /// completion. If the collection already holds items, for example from markup, it returns
        /// early and leaves the state at 1, so no defaults are ever added.
        /// </summary>
        internal void ValidateItems()
        {
            // in case if Items are loaded already
            if (_itemsCreated != 0)  // if menu items are already added
                return; // leave

            _itemsCreated = 1;  // items are started to add
            if (_Items != null && _Items.Count > 0)
                return;

            // Default items are not logged, because LoadViewState rebuilds them by calling this
            // method before replaying the log.
            _doNotWriteAction = true;

            // The editor's right-click menu gets 7 items; a Zoom button gets 9 and an InsertTable
            // button 13; any other button type gets none.
            if (OwnerObject is WebHtmlEditor)
            {
                AddItem(ActionType.Cut, InternalDialogType.NotSet);
                AddItem(ActionType.Copy, InternalDialogType.NotSet);
                AddItem(ActionType.Paste, InternalDialogType.NotSet);
                AddItem(ActionType.PasteHtml, InternalDialogType.NotSet);
                AddItem(ActionType.CellProperties, InternalDialogType.CellProperties);
                AddItem(ActionType.TableProperties, InternalDialogType.ModifyTable);
                AddItem(ActionType.InsertImage, InternalDialogType.NotSet);
            }
            else if (OwnerObject is ToolbarMenuButton)
            {
                // For InsertTable, TableProperties appears twice, first with the InsertTable
                // dialog and last with ModifyTable, and GetTextStr captions the latter
                // "ModifyTable".
                switch (((ToolbarMenuButton)OwnerObject).Type)
                {
                    case ToolbarMenuButtonType.Zoom:
                        AddItem(ActionType.Zoom25, InternalDialogType.NotSet);
                        AddItem(ActionType.Zoom50, InternalDialogType.NotSet);
                        AddItem(ActionType.Zoom75, InternalDialogType.NotSet);
                        AddItem(ActionType.Zoom100, InternalDialogType.NotSet);
                        AddItem(ActionType.Zoom200, InternalDialogType.NotSet);
                        AddItem(ActionType.Zoom300, InternalDialogType.NotSet);
                        AddItem(ActionType.Zoom400, InternalDialogType.NotSet);
                        AddItem(ActionType.Zoom500, InternalDialogType.NotSet);
                        AddItem(ActionType.Zoom600, InternalDialogType.NotSet);
                        break;
                    case ToolbarMenuButtonType.InsertTable:
                        AddItem(ActionType.TableProperties, InternalDialogType.InsertTable);
                        AddItem(ActionType.InsertColumnRight, InternalDialogType.NotSet);
                        AddItem(ActionType.InsertColumnLeft, InternalDialogType.NotSet);
                        AddItem(ActionType.InsertRowAbove, InternalDialogType.NotSet);
                        AddItem(ActionType.InsertRowBelow, InternalDialogType.NotSet);
                        AddItem(ActionType.DeleteRow, InternalDialogType.NotSet);
                        AddItem(ActionType.DeleteColumn, InternalDialogType.NotSet);

                        // These arent supported in FF
                        AddItem(ActionType.IncreaseColspan, InternalDialogType.NotSet);
                        AddItem(ActionType.DecreaseColspan, InternalDialogType.NotSet);
                        AddItem(ActionType.IncreaseRowspan, InternalDialogType.NotSet);
                        AddItem(ActionType.DecreaseRowspan, InternalDialogType.NotSet);

                        AddItem(ActionType.CellProperties, InternalDialogType.CellProperties);
                        AddItem(ActionType.TableProperties, InternalDialogType.ModifyTable);
                        break;
                }
            }

            _doNotWriteAction = false;
            _itemsCreated = 2;
        }

        /// <summary>
        /// Rebuilds the items on postback by creating the defaults and then replaying each logged
        /// record in order. Replaying rebuilds the indices the records were logged against. The
        /// loaded log remains in ViewState, so actions taken after this call are appended to it.
        /// </summary>
        protected override void LoadViewState(object state)
        {
            base.LoadViewState(state);

            string viewStateOldAct = ViewState["Acts"] as string;

            if (viewStateOldAct == null || viewStateOldAct.Length == 0)
                return;

            #region Load ViewState

            ValidateItems();
            // Suppressing logging stops the replayed inserts and removals from being recorded a
            // second time.
            _doNotWriteAction = true;
            foreach (string sep in viewStateOldAct.Split(ActionDelimiter))
            {
                string[] sep2 = sep.Split(ItemDelimiter);
                // The first character of each record selects the operation; records starting with
                // any other character are ignored.
                switch (sep2[0][0])
                {
                    case 'c':  // clear
                        ClearItems();
                        break;
                    case 'i':  // insert
                        int iAct = int.Parse(sep2[2]);
                        // An empty dialog field becomes 0 before the cast to InternalDialogType.
                        int iDlgType = sep2[3].Length > 0 ? int.Parse(sep2[3]) : 0;
                        HtmlBoxMenuItem hbmi = CreateItem((ActionType)iAct, (InternalDialogType)iDlgType);

                        hbmi.Text = sep2[4];
                        hbmi.ImageName = sep2[5];
                        // Undoes the +1 from logging: a stored 0 becomes -1, an append, and a
                        // stored 3 inserts at position 2.
                        InsertItemAt(int.Parse(sep2[1]) - 1, hbmi);
                        break;
                    case 'r':
                        RemoveItemAt(int.Parse(sep2[1]) - 1);
                        break;
                }
            }
            _doNotWriteAction = false;

            #endregion
        }

		#endregion //Implementation
    }

    /// <summary>
    /// A single menu row cell holding an optional image or spacer and a caption; clicking it runs
    /// the script the owner editor produces for its action or dialog.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class HtmlBoxMenuItem : BaseChildControl
    {
        private string _ImageName = null;
        private string _Text = null;
        /// <summary>
        /// The parameterless constructor used by markup starts with an empty dialog, while the
        /// ActionType constructor sets it to null.
        /// </summary>
        internal HtmlBoxDialog _Dialog = new HtmlBoxDialog();

        public HtmlBoxMenuItem()
            : base()
        {
        }

        public HtmlBoxMenuItem(ActionType act)
        {
            Act = act;
            _Dialog = null;
        }

        internal HtmlBoxMenuItem(HtmlBoxDialog dialog, ActionType act)
            : base()
        {
            Act = act;

            _Dialog = dialog;
        }

        /// <summary>
        /// Overridden only to make Act visible to designer serialization; the value is stored by
        /// the base class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override ActionType Act
        {
            get
            {
                return base.Act;
            }
            set
            {
                base.Act = value;
            }
        }

        /// <summary>
        /// Read-only; designers edit the dialog in place and it persists as an inner property.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), 
        PersistenceMode(PersistenceMode.InnerProperty)]
        public HtmlBoxDialog Dialog
        {
            get { return _Dialog; }
        }

        /// <summary>
        /// A null value reads back as an empty string; Text behaves the same way.
        /// </summary>
        [NotifyParentProperty(true), DefaultValue("")]
        public string ImageName
        {
            get
            {
                return _ImageName != null ? _ImageName : string.Empty;
            }
            set
            {
                _ImageName = value;
            }
        }

        [NotifyParentProperty(true), DefaultValue("")]
        public string Text
        {
            get
            {
                return _Text != null ? _Text : string.Empty;
            }
            set
            {
                _Text = value;
            }
        }

        /// <summary>
        /// Picks the caption: explicit Text first, then the "&lt;name&gt;Caption" resource, then
        /// "&lt;name&gt;Tooltip", then the action name itself. For Cut with no Text, it looks up
        /// "CutCaption". Resource values of one character or less are skipped.
        /// </summary>
        private string GetTextStr()
        {
            string s;
            s = _Text;
            if (s != null && s.Length > 0)
                return s;

            ActionType oa = Act;

            string ds = oa.ToString();

            // see if this is a dialog from the toolbar
            if (_Dialog != null &&
                oa == ActionType.TableProperties &&
                _Dialog.InternalDialogType == InternalDialogType.ModifyTable)
                ds = "ModifyTable";

            s = Resolver[String.Format(CultureInfo.InvariantCulture, "{0}Caption", ds)];
            if (s != null && s.Length > 1)
                return s;

            s = Resolver[String.Format(CultureInfo.InvariantCulture, "{0}Tooltip", ds)];
            if (s != null && s.Length > 1)
                return s;

            return ds;
        }

        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Td;
            }
        }

        /// <summary>
        /// Writes nothing, not even the base attributes, when the item has no owner editor.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            WebHtmlEditor bdp = OwnerEditor;
            if (bdp == null)
                return;

            // This is important! Add it just to that, if style does not have Nowrap set.
            // I could not get it to nowrap just text. When textalign="left" is set the text
            // will still write even if this td is narrower than text in it.
            writer.AddAttribute(HtmlTextWriterAttribute.Nowrap, "nowrap");

            // IMPORTANT:
            // merge the passed in font with that from WebEditMenu control
            // Must do this in AddAttributeToRender...
            Font.MergeWith(((WebControl)bdp).Font);

            // calculations to optimize performance
            string actStr = string.Empty;

            // set Dialog.OwnerEditor, if Dialog is not null
            if (_Dialog != null)
                _Dialog.OwnerEditor = bdp;

            // Items whose dialog has an id get the dialog-opening script; all others get the
            // editor's plain action script.
            if (_Dialog != null && _Dialog.DialogID.Length > 0)
                actStr = bdp.ActForDialog(this, _Dialog);
            else
                actStr = bdp.ActToString(this);

            // The igf and igm markers are written only with a click script; igm is "i" for image
            // insertion and "t" for the two table property actions.
            if (actStr.Length > 0)
            {
                writer.AddAttribute("onmouseup", actStr);
                writer.AddAttribute("igf", "m");    // indicates type of control
                switch(Act)
                {
                    case ActionType.InsertImage:
                        writer.AddAttribute("igm", "i");
                        break;
                    case ActionType.CellProperties:
                    case ActionType.TableProperties:
                        writer.AddAttribute("igm", "t");
                        break;
                }
            }
            base.AddAttributesToRender(writer);
        }

        /// <summary>
        /// Renders the image cell and the caption. When ImageUrl returns nothing, a 20px-padded
        /// span with a non-breaking space keeps the caption aligned with rows that have icons.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            WebHtmlEditor bdp = OwnerEditor;
            if (bdp == null)
                return;

            // render image
            string ss = bdp.ImageUrl(ImageName, this, ImgState.normal, ".gif");
            // if image found
            if (ss.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "absmiddle");
                writer.AddAttribute(HtmlTextWriterAttribute.Src, ss);

                // Alt text is added only in Section 508 mode and uses the same caption as the
                // visible text.
                if (bdp.Section508Compliant)
                    writer.AddAttribute(HtmlTextWriterAttribute.Alt, this.GetTextStr());
            }
            else
            {
                writer.AddStyleAttribute("padding-left", "20px");
            }

            // This should always be set, otherwise we have a problem...
            //
            HtmlBoxMenu hbm = Parent as HtmlBoxMenu;
            // Reads the color Render0 cached on the parent during the current render.
            string imageColumnColorStr = hbm.ImageColumnColorStr;

            if (imageColumnColorStr.Length > 0)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, imageColumnColorStr);

            writer.RenderBeginTag(ss.Length > 0 ? HtmlTextWriterTag.Img : HtmlTextWriterTag.Span);

            if (ss.Length == 0)
                writer.Write("&nbsp;");

            writer.RenderEndTag();

            // render text
            writer.Write("&nbsp;&nbsp;{0}&nbsp;", GetTextStr());
        }

        /// <summary>
        /// Creates a copy through the ActionType constructor, which starts with a null dialog. It
        /// then copies the text, image and base properties, and rebuilds the dialog field by field
        /// as a new HtmlBoxDialog, so the clone never shares the original's dialog.
        /// </summary>
        public HtmlBoxMenuItem Clone()
        {
            #region Clone

            HtmlBoxMenuItem newmi = new HtmlBoxMenuItem(Act);
            newmi._Text = _Text;
            newmi._ImageName = _ImageName;
            newmi.CopyProps(this);
            if (_Dialog != null)
            {
                newmi._Dialog = new HtmlBoxDialog();
                newmi.Dialog.CopyProps(Dialog);
                newmi.Dialog.Type = Dialog.Type;
                // The caption is copied only when non-empty, so the new dialog keeps its own
                // default otherwise.
                if (Dialog.Caption.Length > 0)
                    newmi.Dialog.Caption = Dialog.Caption;
                newmi.Dialog.DialogContentID = Dialog.DialogContentID;
                newmi.Dialog.ExternalFile = Dialog.ExternalFile;
                newmi.Dialog.TitlebarBackColor = Dialog.TitlebarBackColor;
                newmi.Dialog.TitlebarFontName = Dialog.TitlebarFontName;
                newmi.Dialog.TitlebarFontSize = Dialog.TitlebarFontSize;
                newmi.Dialog.TitlebarForeColor = Dialog.TitlebarForeColor;
                newmi.Dialog.TitlebarImageName = Dialog.TitlebarImageName;
                newmi.Dialog.TitlebarXImageName = Dialog.TitlebarXImageName;
                newmi.Dialog.Text = Dialog.Text;
                newmi.Dialog.InternalDialogType = Dialog.InternalDialogType;
            }
            else
            {
                newmi._Dialog = null;
            }

            return newmi;

            #endregion
        }
    }
}
