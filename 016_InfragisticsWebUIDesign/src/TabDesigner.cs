/*
 * Provides the design-time behavior of a WebTab: it checks the component in Initialize, keeps it
 * in _tab, and offers its Tabs collection to a collection editor through IProvideCollectionInfo.
 * On the design surface, GetDesignTimeHtml declares a clickable label region for each tab and one
 * editable region for the selected tab's template. Each region name is a prefix plus a tab index,
 * which lets OnClick and the region content methods find the tab again. Clicking a label changes
 * SelectedIndex and redraws, which moves the editable region to the new tab. The nested action
 * list builds a smart-tag panel whose properties edit the control and its settings objects through
 * property descriptors.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.LayoutControls;

namespace Infragistics.Web.UI.Design
{
    public class TabDesigner : DesignerBase, IProvideCollectionInfo, IProvideDesignerUIInfo
    {
        /// <summary>
        /// Cached control being designed. It is set in Initialize, and several collection-editor
        /// methods refresh it from Component before use.
        /// </summary>
        private WebTab _tab;
        /// <summary>
        /// Prefix of the editable content region's name. The suffix is the selected tab's index in
        /// invariant culture, e.g. "TabItem_2", which the region content methods read back with
        /// int.Parse.
        /// </summary>
        private const string TabItemPrefix = "TabItem_";
        /// <summary>
        /// Prefix of the clickable label region for each tab, e.g. "Lbl_0". OnClick strips it to
        /// find which tab to select.
        /// </summary>
        private const string LabelPrefix = "Lbl_";
        /// <summary>
        /// Created on the first access of ActionLists and reused after that.
        /// </summary>
        private DesignerActionListCollection _ActionLists;

        /// <summary>
        /// Rejects any component that is not a WebTab before base initialization runs, so later
        /// members can rely on _tab having been set here.
        /// </summary>
        public override void Initialize(IComponent component)
        {
            _tab = component as WebTab;
            if (_tab == null)
            {
                // The resource text is used only if it has a {0} placeholder for the control name.
                // Otherwise the built-in English text is formatted instead.
                string message = SR.GetString("LS_Designer_ComponentException");
                if (message == null || message.IndexOf("{0}") < 0)
                {
                    message = "Initialize designer: component must be an instance of {0} control";
                }
                message = string.Format(CultureInfo.InvariantCulture, message, "WebTab");
                throw new ArgumentException(message, "component");
            }
            base.Initialize(component);
        }

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Built once, so the host gets the same collection and action list instance on
                // every call.
                if (_ActionLists == null)
                {
                    _ActionLists = new DesignerActionListCollection();
                    _ActionLists.Add(new TabDesignerActionList(this));
                }
                return _ActionLists;
            }
        }

        /// <summary>
        /// Builds the default caption of a tab item from a localized pattern, falling back to "Tab
        /// {0}". The placeholder receives the item's Index plus one, so the item at Index 0 becomes
        /// "Tab 1". A pattern without {0} is returned unchanged.
        /// </summary>
        string IProvideCollectionInfo.GetItemText(object item)
        {
            string text = SR.GetString("LD_TabDesigner_NewTabItem_Text");
            if (text == null)
            {
                text = "Tab {0}";
            }
            if (text.IndexOf("{0}") >= 0)
            {
                text = string.Format(text, ((ContentTabItem)item).Index + 1);
            }
            return text;
        }

        /// <summary>
        /// Appends a new item to the collection the editor passes in, names it through GetItemText
        /// and redraws the design surface. It then returns the item to the editor.
        /// </summary>
        object IProvideCollectionInfo.AddItem(object items)
        {
            _tab = Component as WebTab;
            ContentTabItem tabItem = ((TabItemCollection)items).Add();
            tabItem.Text = ((IProvideCollectionInfo)this).GetItemText(tabItem);
            UpdateDesignTimeHtml();
            return tabItem;
        }

        /// <summary>
        /// Items that are not a ContentTabItem are not removed, but the design surface is still
        /// redrawn.
        /// </summary>
        void IProvideCollectionInfo.RemoveItem(object item)
        {
            _tab = Component as WebTab;
            ContentTabItem tabItem = item as ContentTabItem;
            if (tabItem != null)
            {
                _tab.Tabs.Remove(tabItem);
            }
            UpdateDesignTimeHtml();
        }

        void IProvideCollectionInfo.SetItemText(object item, string text)
        {
        }

        /// <summary>
        /// The tab collection is the only root collection. GetCollectionCount reports 1 and
        /// GetCollections wraps this same collection in a one-entry list, so the three must change
        /// together.
        /// </summary>
        IEnumerable IProvideCollectionInfo.GetRootItems()
        {
            _tab = Component as WebTab;
            return _tab.Tabs;
        }

        int IProvideCollectionInfo.GetCollectionCount()
        {
            return 1;
        }

        ArrayList IProvideCollectionInfo.GetCollections()
        {
            return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
        }

        bool IProvideCollectionInfo.Validate()
        {
            return true;
        }

        /// <summary>
        /// Names the item property that serves as each item's label text.
        /// </summary>
        string IProvideCollectionInfo.GetTextLabelProperty()
        {
            return "Text";
        }

        string IProvideDesignerUIInfo.Key
        {
            get { return null; }
        }

        Size IProvideDesignerUIInfo.Size
        {
            get { return Size.Empty; }
        }

        Point IProvideDesignerUIInfo.Location
        {
            get { return Point.Empty; }
        }

        /// <summary>
        /// Localized editor caption, with an English fallback when the resource is missing.
        /// </summary>
        string IProvideDesignerUIInfo.Caption
        {
            get
            {
                string caption = SR.GetString("LD_TabDesigner_Caption");
                if (caption != null)
                {
                    return caption;
                }
                return "WebTab Items Collection Editor";
            }
        }

        string IProvideDesignerUIInfo.ComponentName
        {
            get { return "WebTab"; }
        }

        DesignerUserControlBase IProvideDesignerUIInfo.InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command)
        {
            return null;
        }

        /// <summary>
        /// Returns the markup of the selected tab's template for the editable region declared by
        /// GetDesignTimeHtml. With no host or no tabs, the result is an empty string. For
        /// "TabItem_1", the index 1 is parsed from the name and tab 1's template is persisted
        /// through the host. Names without the prefix, or a tab with no template, also give an
        /// empty string.
        /// </summary>
        public override string GetEditableDesignerRegionContent(EditableDesignerRegion region)
        {
            IDesignerHost host = (IDesignerHost)Component.Site.GetService(typeof(IDesignerHost));
            if (host == null || _tab.Tabs.Count == 0)
            {
                return string.Empty;
            }
            if (region.Name.StartsWith(TabItemPrefix))
            {
                int index = int.Parse(region.Name.Substring(TabItemPrefix.Length));
                ITemplate template = _tab.Tabs[index].Template;
                if (template != null)
                {
                    return ControlPersister.PersistTemplate(template, host);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores edited region markup back into the matching tab's template. Null or
        /// whitespace-only content sets the template to null rather than to an empty template;
        /// anything else is parsed into a template through the host. Regions whose names lack the
        /// TabItem_ prefix are ignored.
        /// </summary>
        public override void SetEditableDesignerRegionContent(EditableDesignerRegion region, string content)
        {
            IDesignerHost host = (IDesignerHost)Component.Site.GetService(typeof(IDesignerHost));
            if (host == null || region == null || region.Name == null || !region.Name.StartsWith(TabItemPrefix))
            {
                return;
            }
            ITemplate template = null;
            if (content != null)
            {
                content = content.Trim();
                if (content.Length > 0)
                {
                    template = ControlParser.ParseTemplate(host, content);
                }
            }
            // Same index decoding as GetEditableDesignerRegionContent: "TabItem_2" writes to
            // Tabs[2].
            int index = int.Parse(region.Name.Substring(TabItemPrefix.Length));
            _tab.Tabs[index].Template = template;
        }

        /// <summary>
        /// Clicking a tab label selects that tab on the design surface.
        /// </summary>
        protected override void OnClick(DesignerRegionMouseEventArgs e)
        {
            int index = -1;
            if (e.Region != null && e.Region.Name != null && e.Region.Name.StartsWith(LabelPrefix))
            {
                try
                {
                    // A suffix that is not a number leaves index at -1, so the click goes to the
                    // base handler below.
                    index = Convert.ToInt32(e.Region.Name.Substring(LabelPrefix.Length));
                }
                catch (FormatException)
                {
                }
            }
            // Out-of-range indices are also left to the base handler. This covers -1 and any index
            // at or past Tabs.Count.
            if (index < 0 || _tab.Tabs == null || index >= _tab.Tabs.Count)
            {
                base.OnClick(e);
                return;
            }
            // SelectedIndex is set through its property descriptor rather than directly, so the
            // change goes through the design-time property system. The redraw then rebuilds the
            // regions, so the newly selected tab gets the editable content region.
            TypeDescriptor.GetProperties(_tab)["SelectedIndex"].SetValue(_tab, index);
            UpdateDesignTimeHtml();
        }

        /// <summary>
        /// Declares designer regions before the base renders the markup: one clickable label region
        /// per tab and at most one editable region for the selected tab.
        /// </summary>
        public override string GetDesignTimeHtml(DesignerRegionCollection regions)
        {
            int count = _tab.Tabs.Count;
            int selected = _tab.SelectedIndex;
            DesignerRegion contentRegion = null;
            // The editable region exists only when SelectedIndex is within range and the selected
            // tab's HasContentOrUserUrl returns NotSet. Otherwise only label regions are added.
            if (selected >= 0 && selected < count && _tab.Tabs[selected].HasContentOrUserUrl() == DefaultableBoolean.NotSet)
            {
                // The false argument lets the region hold plain markup, not only server controls.
                contentRegion = new EditableDesignerRegion(this, TabItemPrefix + selected.ToString(CultureInfo.InvariantCulture), false);
            }
            TabLocation location = _tab.TabLocation;
            // Only BottomLeft and BottomRight place the content region ahead of the labels. With
            // three tabs and tab 1 selected, any other location gives Lbl_0, Lbl_1, Lbl_2,
            // TabItem_1, while BottomLeft gives TabItem_1, Lbl_0, Lbl_1, Lbl_2.
            bool labelsFirst = location != TabLocation.BottomLeft && location != TabLocation.BottomRight;
            if (contentRegion != null && !labelsFirst)
            {
                regions.Add(contentRegion);
            }
            for (int index = 0; index < count; index++)
            {
                regions.Add(new DesignerRegion(this, LabelPrefix + index.ToString(CultureInfo.InvariantCulture)));
            }
            if (contentRegion != null && labelsFirst)
            {
                regions.Add(contentRegion);
            }
            return base.GetDesignTimeHtml(regions);
        }

        /// <summary>
        /// Smart-tag panel for the tab control. Each property item in GetSortedActionItems binds by
        /// name to a public property of this class, and each method item binds to a public method,
        /// so renaming either side breaks the binding.
        /// </summary>
        internal class TabDesignerActionList : DesignerActionList
        {
            private TabDesigner _designer;

            public TabDesignerActionList(TabDesigner designer)
                : base(designer.Component)
            {
                _designer = designer;
            }

            /// <summary>
            /// Lists the property items in display order under one localized category, then the
            /// edit and add commands under a second category. The about command comes last, in its
            /// own category and without a description.
            /// </summary>
            public override DesignerActionItemCollection GetSortedActionItems()
            {
                DesignerActionItemCollection items = new DesignerActionItemCollection();
                string category = SR.GetString("LD_TabDesigner_Properties");
                string displayName = SR.GetString("LD_TabDesigner_DisplayMode");
                string description = SR.GetString("LD_TabDesigner_DisplayModeDescription");
                items.Add(new DesignerActionPropertyItem("DisplayMode", displayName, category, description));
                displayName = SR.GetString("LD_TabDesigner_Location");
                description = SR.GetString("LD_TabDesigner_LocationDescription");
                items.Add(new DesignerActionPropertyItem("Location", displayName, category, description));
                displayName = SR.GetString("LD_TabDesigner_Orientation");
                description = SR.GetString("LD_TabDesigner_OrientationDescription");
                items.Add(new DesignerActionPropertyItem("Orientation", displayName, category, description));
                displayName = SR.GetString("LD_TabDesigner_CloseButton");
                description = SR.GetString("LD_TabDesigner_CloseButtonDescription");
                items.Add(new DesignerActionPropertyItem("CloseButton", displayName, category, description));
                displayName = SR.GetString("LD_TabDesigner_AddTabItemButton");
                description = SR.GetString("LD_TabDesigner_AddTabItemButtonDescription");
                items.Add(new DesignerActionPropertyItem("AddTabItemButton", displayName, category, description));
                displayName = SR.GetString("LD_TabDesigner_Movable");
                description = SR.GetString("LD_TabDesigner_MovableDescription");
                items.Add(new DesignerActionPropertyItem("Movable", displayName, category, description));
                displayName = SR.GetString("LD_TabDesigner_Overflow");
                description = SR.GetString("LD_TabDesigner_OverflowDescription");
                items.Add(new DesignerActionPropertyItem("Overflow", displayName, category, description));
                displayName = SR.GetString("LD_TabDesigner_RoundedBackground");
                description = SR.GetString("LD_TabDesigner_RoundedBackgroundDescription");
                items.Add(new DesignerActionPropertyItem("RoundedBackground", displayName, category, description));
                displayName = SR.GetString("LD_TabDesigner_Activation");
                description = SR.GetString("LD_TabDesigner_ActivationDescription");
                items.Add(new DesignerActionPropertyItem("Activation", displayName, category, description));
                displayName = SR.GetString("LD_TabDesigner_LOD");
                description = SR.GetString("LD_TabDesigner_LODDescription");
                items.Add(new DesignerActionPropertyItem("LOD", displayName, category, description));
                displayName = SR.GetString("LD_TabDesigner_Ajax");
                description = SR.GetString("LD_TabDesigner_AjaxDescription");
                items.Add(new DesignerActionPropertyItem("Ajax", displayName, category, description));
                displayName = SR.GetString("LD_TabDesigner_OverlappingTabs");
                description = SR.GetString("LD_TabDesigner_OverlappingTabsDescription");
                items.Add(new DesignerActionPropertyItem("OverlappingTabs", displayName, category, description));
                string methodCategory = SR.GetString("LD_TabDesigner_DescriptionCategory");
                displayName = SR.GetString("LD_TabDesigner_EditTabs");
                description = SR.GetString("LD_TabDesigner_EditTabsDescription");
                // These names must match the public methods OnEditTabsClick and OnAddTabItemClick
                // below.
                items.Add(new DesignerActionMethodItem(this, "OnEditTabsClick", displayName, methodCategory, description));
                displayName = SR.GetString("LD_TabDesigner_AddTabItem");
                description = SR.GetString("LD_TabDesigner_AddTabItemDescription");
                items.Add(new DesignerActionMethodItem(this, "OnAddTabItemClick", displayName, methodCategory, description));
                displayName = SR.GetString("SmartTag_About");
                methodCategory = SR.GetString("LD_TabDesigner_Category_ShowAboutBox");
                items.Add(new DesignerActionMethodItem(this, "ShowAboutBox", displayName, methodCategory));
                return items;
            }

            /// <summary>
            /// The getter falls back to the enum default when no control is present. The setter,
            /// like most setters below, skips the write when the value is unchanged or no control
            /// is available.
            /// </summary>
            public TabDisplayMode DisplayMode
            {
                get
                {
                    if (_designer._tab != null)
                    {
                        return _designer._tab.DisplayMode;
                    }
                    return default(TabDisplayMode);
                }
                set
                {
                    if (DisplayMode == value || _designer == null || _designer._tab == null)
                    {
                        return;
                    }
                    // Written through the property descriptor, so the change goes through the
                    // design-time property system like an edit in the property grid.
                    TypeDescriptor.GetProperties(_designer._tab)["DisplayMode"].SetValue(_designer._tab, value);
                }
            }

            /// <summary>
            /// Surfaces the control's TabOrientation under the name Orientation, which the action
            /// item binds to. Without a control, the panel shows Vertical.
            /// </summary>
            public Orientation Orientation
            {
                get
                {
                    if (_designer._tab != null)
                    {
                        return _designer._tab.TabOrientation;
                    }
                    return Orientation.Vertical;
                }
                set
                {
                    if (Orientation == value || _designer == null || _designer._tab == null)
                    {
                        return;
                    }
                    TypeDescriptor.GetProperties(_designer._tab)["TabOrientation"].SetValue(_designer._tab, value);
                }
            }

            /// <summary>
            /// Surfaces TabLocation under the name Location, which the action item uses.
            /// </summary>
            public TabLocation Location
            {
                get
                {
                    if (_designer._tab != null)
                    {
                        return _designer._tab.TabLocation;
                    }
                    return default(TabLocation);
                }
                set
                {
                    if (Location == value || _designer == null || _designer._tab == null)
                    {
                        return;
                    }
                    TypeDescriptor.GetProperties(_designer._tab)["TabLocation"].SetValue(_designer._tab, value);
                }
            }

            /// <summary>
            /// Unlike most setters here, this one writes even when the value is unchanged, and
            /// ForceSerialization relies on that.
            /// </summary>
            public bool OverlappingTabs
            {
                get
                {
                    return _designer._tab != null && _designer._tab.EnableOverlappingTabs;
                }
                set
                {
                    TypeDescriptor.GetProperties(Component)["EnableOverlappingTabs"].SetValue(Component, value);
                }
            }

            /// <summary>
            /// Maps the enum onto a checkbox: only TabsOverflow.Visible reads as true. Clearing the
            /// box writes default(TabsOverflow), not whatever non-Visible value was there before.
            /// </summary>
            public bool Overflow
            {
                get
                {
                    return _designer._tab != null && _designer._tab.TabsOverflow == TabsOverflow.Visible;
                }
                set
                {
                    TypeDescriptor.GetProperties(Component)["TabsOverflow"].SetValue(Component, value ? TabsOverflow.Visible : default(TabsOverflow));
                }
            }

            /// <summary>
            /// Edits Enabled on the CloseButton settings object, fetched through the control's
            /// descriptor. It then calls ForceSerialization because the write lands on the nested
            /// object rather than on the control itself.
            /// </summary>
            public bool CloseButton
            {
                get
                {
                    return _designer._tab != null && _designer._tab.CloseButton.Enabled;
                }
                set
                {
                    if (CloseButton == value || _designer == null || _designer._tab == null)
                    {
                        return;
                    }
                    object settings = TypeDescriptor.GetProperties(_designer._tab)["CloseButton"].GetValue(_designer._tab);
                    TypeDescriptor.GetProperties(settings)["Enabled"].SetValue(settings, value);
                    ForceSerialization();
                }
            }

            /// <summary>
            /// Same pattern as CloseButton, applied to the AddNewTabItem settings.
            /// </summary>
            public bool AddTabItemButton
            {
                get
                {
                    return _designer._tab != null && _designer._tab.AddNewTabItem.Enabled;
                }
                set
                {
                    if (AddTabItemButton == value || _designer == null || _designer._tab == null)
                    {
                        return;
                    }
                    object settings = TypeDescriptor.GetProperties(_designer._tab)["AddNewTabItem"].GetValue(_designer._tab);
                    TypeDescriptor.GetProperties(settings)["Enabled"].SetValue(settings, value);
                    ForceSerialization();
                }
            }

            /// <summary>
            /// Same pattern as CloseButton, applied to the TabMoving settings.
            /// </summary>
            public bool Movable
            {
                get
                {
                    return _designer._tab != null && _designer._tab.TabMoving.Enabled;
                }
                set
                {
                    if (Movable == value || _designer == null || _designer._tab == null)
                    {
                        return;
                    }
                    object settings = TypeDescriptor.GetProperties(_designer._tab)["TabMoving"].GetValue(_designer._tab);
                    TypeDescriptor.GetProperties(settings)["Enabled"].SetValue(settings, value);
                    ForceSerialization();
                }
            }

            /// <summary>
            /// Walks two levels, ContentPane and then its RoundedBackground, before setting
            /// Enabled.
            /// </summary>
            public bool RoundedBackground
            {
                get
                {
                    return _designer._tab != null && _designer._tab.ContentPane.RoundedBackground.Enabled;
                }
                set
                {
                    if (RoundedBackground == value || _designer == null || _designer._tab == null)
                    {
                        return;
                    }
                    object settings = TypeDescriptor.GetProperties(_designer._tab)["ContentPane"].GetValue(_designer._tab);
                    settings = TypeDescriptor.GetProperties(settings)["RoundedBackground"].GetValue(settings);
                    TypeDescriptor.GetProperties(settings)["Enabled"].SetValue(settings, value);
                    ForceSerialization();
                }
            }

            /// <summary>
            /// Writes on every set, with no equality check, like OverlappingTabs.
            /// </summary>
            public bool Activation
            {
                get
                {
                    return _designer._tab != null && _designer._tab.EnableActivation;
                }
                set
                {
                    TypeDescriptor.GetProperties(Component)["EnableActivation"].SetValue(Component, value);
                }
            }

            /// <summary>
            /// LOD and Ajax edit separate flags on the same PostBackOptions object.
            /// </summary>
            public bool LOD
            {
                get
                {
                    return _designer._tab != null && _designer._tab.PostBackOptions.EnableLoadOnDemand;
                }
                set
                {
                    if (LOD == value || _designer == null || _designer._tab == null)
                    {
                        return;
                    }
                    object settings = TypeDescriptor.GetProperties(_designer._tab)["PostBackOptions"].GetValue(_designer._tab);
                    TypeDescriptor.GetProperties(settings)["EnableLoadOnDemand"].SetValue(settings, value);
                    ForceSerialization();
                }
            }

            public bool Ajax
            {
                get
                {
                    return _designer._tab != null && _designer._tab.PostBackOptions.EnableAjax;
                }
                set
                {
                    if (Ajax == value || _designer == null || _designer._tab == null)
                    {
                        return;
                    }
                    object settings = TypeDescriptor.GetProperties(_designer._tab)["PostBackOptions"].GetValue(_designer._tab);
                    TypeDescriptor.GetProperties(settings)["EnableAjax"].SetValue(settings, value);
                    ForceSerialization();
                }
            }

            /// <summary>
            /// Assigns OverlappingTabs its own current value. That setter writes
            /// EnableOverlappingTabs through the control's property descriptor with no equality
            /// check, so a change on the control itself is reported after a nested settings object
            /// was edited. The overlapping setting keeps its value.
            /// </summary>
            private void ForceSerialization()
            {
                OverlappingTabs = OverlappingTabs;
            }

            private bool IsTemplateEmpty(ITemplate template)
            {
                if (template == null)
                {
                    return true;
                }
                WebControl container = new WebControl(HtmlTextWriterTag.Div);
                template.InstantiateIn(container);
                if (!container.HasControls())
                {
                    return true;
                }
                ControlCollection controls = container.Controls;
                if (controls.Count == 0)
                {
                    return true;
                }
                if (controls.Count > 1 || !(controls[0] is LiteralControl))
                {
                    return false;
                }
                string text = ((LiteralControl)controls[0]).Text;
                text = text.Replace("&nbsp;", "");
                int position = text.Length;
                while (position-- > 0)
                {
                    if (text[position] > ' ')
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Hands off to the designer's OnEditItemsClick with no event arguments.
            /// </summary>
            public void OnEditTabsClick()
            {
                _designer.OnEditItemsClick(this, null);
            }

            /// <summary>
            /// Adds a tab straight to the control's collection rather than through
            /// IProvideCollectionInfo.AddItem. The caption uses the collection count after the add,
            /// so with two existing tabs and the fallback pattern, the new one becomes "Tab 3".
            /// </summary>
            public void OnAddTabItemClick()
            {
                ContentTabItem tabItem = _designer._tab.Tabs.Add();
                string text = SR.GetString("LD_TabDesigner_NewTabItem_Text");
                if (text == null)
                {
                    text = "Tab {0}";
                }
                if (text.IndexOf("{0}") >= 0)
                {
                    text = string.Format(text, _designer._tab.Tabs.Count);
                }
                tabItem.Text = text;
                _designer.UpdateDesignTimeHtml();
                // Null arguments report a change to the component as a whole, after the surface
                // has been redrawn.
                _designer.RaiseComponentChanged(null, null, null);
            }

            /// <summary>
            /// Delegates to the designer's ShowAboutBox with no event arguments.
            /// </summary>
            public void ShowAboutBox()
            {
                _designer.ShowAboutBox(this, null);
            }
        }
    }
}
