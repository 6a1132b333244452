/*
 * Presents grouped navigation by wrapping a WebDataTree child: level-0 tree nodes act as groups
 * and deeper nodes as items, each mirrored by a wrapper in the Groups collection. The constructor
 * adds the tree and subscribes to its bound, click, selection and data-binding events. Those
 * handlers rebuild Groups as nodes are bound and re-raise the tree events as ExplorerBar events,
 * finding wrappers by node FullAddress. On load and pre-render the control copies its CSS classes
 * into the tree's node settings and gives nodes that have no ItemTemplate, template id or own
 * template a template built in code: header markup for groups and indented link markup for items.
 * Most appearance and data members pass straight through to the tree, behaviour settings sit in
 * the RunBot store, view state carries Groups, and control state carries contents heights.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// Inner markup is parsed as properties, not child controls (ParseChildren true,
    /// PersistChildren false), so declarative Groups, templates, ClientEvents and AutoPostBackFlags
    /// map onto the members below; the toolbox markup gives a new instance a 250px width.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    [Designer("Infragistics.Web.UI.Design.ExplorerBarDesigner," + AssemblyRef.Design)]
    [ToolboxData("<{0}:WebExplorerBar runat=\"server\" Width=\"250px\"></{0}:WebExplorerBar>")]
    [ToolboxBitmap(typeof(WebExplorerBar), "WebExplorerBar.png")]
    [DefaultProperty("GroupExpandBehavior")]
    [DefaultEvent("ItemClick")]
    [UltraLicense("WebExplorerBar")]
    public class WebExplorerBar : HierarchicalDataBoundControlMain
    {
        /// <summary>
        /// The ItemIndent getter falls back to ItemIndentDefault when no value is stored under
        /// "ebIndent"; both constants match the DefaultValue attributes on their properties.
        /// </summary>
        internal const int MaxGroupHeightDefault = 0;
        internal const int ItemIndentDefault = 10;
        /// <summary>
        /// The wrapped tree does the real rendering and binding. CreateTree creates it lazily, but
        /// the constructor already reaches it through InternalTree, so members that read _tree
        /// directly (GroupContentsHeight, Templates, ItemTemplate) find an instance.
        /// </summary>
        private WebDataTree _tree = null;
        /// <summary>
        /// Wrappers for the tree's nodes, created on first use of Groups. InternalTree_NodeBound
        /// refills it on each bind, and DataBind and InternalTree_DataBinding clear it.
        /// </summary>
        private ExplorerBarGroupCollection _groups = null;
        /// <summary>
        /// Stays null until AutoPostBackFlags is read or set; TrackViewState and
        /// ShouldSerializeAutoPostBackFlags test for null so they don't create it as a side effect.
        /// </summary>
        private ExplorerBarAutoPostBackFlags _autoPostBackFlags = null;
        /// <summary>
        /// Created on first read of DataBindings.
        /// </summary>
        private ExplorerBarDataBindingCollection _bindings = null;

        
        #region Default Resource for AutoRegister

        /// <summary>
        /// File names of the built-in expander images. They seed the button defaults and are the
        /// fallback in GetResolvedNormalImageUrl and GetResolvedHoverImageUrl when a button has no
        /// URL of its own.
        /// </summary>
        internal const string _expandImageNormalDefault = "igeb_ExpanderNormal.png";
        internal const string _expandImageHoverDefault = "igeb_ExpanderNormalHover.png";
        internal const string _collapseImageNormalDefault = "igeb_ExpanderExpanded.png";
        internal const string _collapseImageHoverDefault = "igeb_ExpanderExpandedHover.png";

        #endregion

        /// <summary>
        /// Created lazily by the ExpandButton and CollapseButton getters, which also attach their
        /// default images.
        /// </summary>
        private ExplorerBarExpandButton _expandButton;
        private ExplorerBarCollapseButton _collapseButton;

        /// <summary>
        /// Keys into the control's Events list. Each event's add, remove and On method must use the
        /// same key, or handlers would be stored under one key and looked up under another.
        /// </summary>
        private const string ItemSelectedID = "ItemSelected";
        private const string ItemBoundID = "ItemBound";
        private const string GroupBoundID = "GroupBound";
        private const string ItemClickID = "ItemClick";
        private const string GroupClickID = "GroupClick";
        private const string ItemCollapsedID = "ItemCollapsed";
        private const string ItemExpandedID = "ItemExpanded";
        private const string ItemPopulateID = "ItemPopulateID";

        private ITemplate _itemTemplate;

        #region Public Method/Property

        #region Constructor
        /// <summary>
        /// Adding the tree to Controls in the constructor makes it a child control before any
        /// lifecycle step, so it takes part in init, view state and rendering. The handlers turn
        /// tree-level events into group and item events.
        /// </summary>
        public WebExplorerBar()
            : base()
        {
            Controls.Add(InternalTree);
            InternalTree.NodeBound += new DataTreeNodeEventHandler(InternalTree_NodeBound);
            InternalTree.NodeClick += new DataTreeNodeClickEventHandler(InternalTree_NodeClick);
            InternalTree.SelectionChanged += new DataTreeSelectionEventHandler(InternalTree_SelectionChanged);
            InternalTree.DataBinding += new EventHandler(InternalTree_DataBinding);
            InternalTree.DataBound += new EventHandler(InternalTree_DataBound);
        }
        #endregion
        #region OnInit, OnLoad, OnPreRender

        /// <summary>
        /// Called from OnLoad on the first request. Visits each group and, through
        /// InitializeNodeTemplate, its whole item subtree.
        /// </summary>
        internal void InitializeGroups(ExplorerBarGroupCollection listGroups)
        {
            foreach (ExplorerBarGroup item in listGroups)
                InitializeNodeTemplate(item);
        }
        /// <summary>
        /// Recursion step of InitializeNodeTemplate for one level of items.
        /// </summary>
        private void InitializeItems(ExplorerBarItemCollection listItems, DataTreeNode parentNode)
        {
            foreach (ExplorerBarItemBase item in listItems)
            {
                InitializeNodeTemplate(item);
            }
        }

        /// <summary>
        /// The cast requires each ExplorerBarItemBase passed in to be a DataTreeNode. A node gets a
        /// built-in template only when it has no TemplateId, the control has no ItemTemplate and
        /// the item has no Template: level 0 gets header markup, deeper levels get item markup.
        /// Children are visited whether or not this node received a template.
        /// </summary>
        internal void InitializeNodeTemplate(ExplorerBarItemBase item)
        {
            DataTreeNode node = (DataTreeNode)item;
            if (node.TemplateId == string.Empty && this.ItemTemplate == null && item.Template == null)
            {
                if (item.Level == 0)
                    node.Template = new CompiledTemplateBuilder(BuildHeaderTemplate);
                else
                    node.Template = new CompiledTemplateBuilder(BuildInnerItemTemplate);
            }

            if (item.Items.Count > 0)
                InitializeItems(item.Items, node);
        }

        /// <summary>
        /// Same rule as InitializeNodeTemplate, but works on raw tree nodes and takes the level
        /// from isRoot. Example: a root with two children gets BuildHeaderTemplate; the recursive
        /// call passes false, so both children and all deeper nodes get BuildInnerItemTemplate.
        /// </summary>
        internal void InitializeNodeTemplates(DataTreeNodeCollection dataTreeNodeCollection, bool isRoot)
        {
            foreach (DataTreeNode node in dataTreeNodeCollection)
            {
                if (node.TemplateId == string.Empty && this.ItemTemplate == null && node.Template == null)
                {
                    if (isRoot == true)
                        node.Template = new CompiledTemplateBuilder(BuildHeaderTemplate);
                    else
                        node.Template = new CompiledTemplateBuilder(BuildInnerItemTemplate);
                }

                if (node.Nodes.Count > 0)
                    InitializeNodeTemplates(node.Nodes, false);
            }
        }

        /// <summary>
        /// Styles are pushed to the tree on every request, but templates for declared groups are
        /// set only on the first GET. On postbacks, OnPreRender's InitializeNodeTemplates pass
        /// still covers every node.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SetupItemStyles();
            if (Groups.Count > 0 && !Page.IsPostBack)
                InitializeGroups(Groups);

            base.OnLoad(e);
        }

        /// <summary>
        /// Registering for control state makes ASP.NET call LoadControlState and SaveControlState,
        /// which keep contents heights even when view state is off. This is skipped in the designer
        /// or when the control has no page.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // if we are in a designer or not in a page context then bail out.
            if ((null == Page) || this.DesignMode)
                return;

            Page.RegisterRequiresControlState(this);
        }

        /// <summary>
        /// Groups is always tracked (its getter creates it when needed). The flags are tracked only
        /// if they already exist, because calling the getter here would create them.
        /// </summary>
        protected override void TrackViewState()
        {
            base.TrackViewState();
            ((IStateManager)Groups).TrackViewState();
            if (null != _autoPostBackFlags)
                ((IStateManager)this._autoPostBackFlags).TrackViewState();
        }

        /// <summary>
        /// Expects the two-slot array written by SaveViewState: slot 0 holds base state and slot 1
        /// holds Groups state. The base gets null when savedState is null or its length is not 2,
        /// and Groups loads only when slot 1 is non-null.
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            object control = null;
            object[] state = null;
            if (null != savedState)
            {
                state = (object[])savedState;
                if (state.Length == 2)
                    control = state[0];
            }
            base.LoadViewState(control);

            if (null != state)
            {
                if (null != state[1])
                    ((IStateManager)Groups).LoadViewState(state[1]);
            }
        }

        /// <summary>
        /// Group state is saved only when there are groups, and the pair is returned when either
        /// the base state or the group state is not null.
        /// </summary>
        protected override object SaveViewState()
        {
            object control = base.SaveViewState();
            object groups = null;

            if (Groups.Count > 0)
                groups = ((IStateManager)Groups).SaveViewState();

            // Example: with no groups and no base changes, both parts are null and nothing is
            // stored; base changes alone give {control, null}, which LoadViewState reads as "no
            // group state".
            if (null != control || null != groups)
                return new object[] { control, groups };
            else
                return null;
        }

        /// <summary>
        /// Order matters. Styles are set first so template and CSS code below read the current tree
        /// settings. Templates are then assigned to every node, including nodes bound from data.
        /// Expansion rules are applied last, once the node set is final.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            SetupItemStyles();
            InitializeNodeTemplates(InternalTree.Nodes, true);

            // The built-in header template runs InitCssStyles itself. Nodes rendered by
            // ItemTemplate, a TemplateId or a user template never run that code, so their group
            // classes are applied here.
            foreach (DataTreeNode node in InternalTree.AllNodes)
            {
                if (ItemTemplate != null || !string.IsNullOrEmpty(node.TemplateId) || node.IsUserDefinedTemplate)
                    InitCssStyles(node);
            }

            // AllExpanded expands every group on each render, SingleExpanded hands the choice to
            // Groups.EnsureSingleExpanded, and other values leave expansion as the user or code
            // left it.
            switch (GroupExpandBehavior)
            {
                case GroupExpandBehavior.AllExpanded:
                    Groups.ExpandAll();
                    break;
                case GroupExpandBehavior.SingleExpanded:
                    Groups.EnsureSingleExpanded();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// True when at least one ItemClick handler is attached.
        /// </summary>
        internal protected bool HasItemClick
        {
            get { return null != Events[ItemClickID]; }
        }
        #region Behavior

        /// <summary>
        /// Returns or sets the mode in which the ExplorerBar expands groups in response to user interaction.
        /// </summary>
        [LocalizedDescription("LD_WEB_P_BehaveMode")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(GroupExpandBehavior.AnyExpandable)]
        [Browsable(true)]
        public GroupExpandBehavior GroupExpandBehavior
        {
            // Stored in the RunBot store under key 2. The setter also calls
            // SetupSingleBranchExpand so the tree's single-branch mode always follows this value.
            get { return (GroupExpandBehavior)RunBot.GetValue(2, 1); }
            set
            {
                RunBot.SetValue(2, value);
                SetupSingleBranchExpand();
            }
        }
        /// <summary>
        /// Stored in the RunBot store under key 6; reads 0 when never set.
        /// </summary>
        [DefaultValue(0)]
        [Browsable(false)]
        internal int SingleExpandExpanded
        {
            get { return RunBot.GetValue(6, 0); }
            set { RunBot.SetValue(6, value); }
        }
        /// <summary>
        /// Returns or sets the part of the ExplorerBarGroup element that the user must click to expand or collapse the container.
        /// </summary>
        [LocalizedDescription("LD_WEB_P_ExpandMode")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(GroupExpandAction.HeaderClick)]
        [Browsable(true)]
        public GroupExpandAction GroupExpandAction
        {
            // Stored in the RunBot store under key 3.
            get { return (GroupExpandAction)RunBot.GetValue(3, 1); }
            set { RunBot.SetValue(3, value); }
        }

        /// <summary>
        /// Sets whether or not ExplorerBar items can be selected.
        /// </summary>
        [LocalizedDescription("LD_WEB_P_EnableSelection")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool EnableSelection
        {
            // Has no storage of its own; it maps onto the tree's SelectionType, where true means
            // Single and false means None. Any other tree selection type reads as false.
            get { return InternalTree.SelectionType == NodeSelectionTypes.Single; }
            set { InternalTree.SelectionType = value ? NodeSelectionTypes.Single : NodeSelectionTypes.None; }
        }

        /// <summary>
        /// Returns the selected ExplorerBar item.
        /// </summary>
        [LocalizedDescription("LD_WEB_P_SelectedItem")]
        [LocalizedCategory("LC_Behavior")]
        [Browsable(false)]
        public ExplorerBarItemBase SelectedItem
        {
            // Uses only the first selected tree node and maps its FullAddress to the matching
            // group or item wrapper; returns null when nothing is selected.
            get { return (0 != InternalTree.SelectedNodes.Count) ? Groups.FindItemByAddress(InternalTree.SelectedNodes[0].FullAddress) : null; }
        }
        /// <summary>
        /// 마우스가 항목 위로 이동할 때 항목 스타일을 변경할 수 있는지 여부를 지정합니다.
        /// </summary>
        [LocalizedDescription("LD_WEB_P_EnableHotTracking")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(true)]
        public bool EnableHotTracking
        {
            // Passes through to the tree, which CreateTree starts as true.
            get { return InternalTree.EnableHotTracking; }
            set { InternalTree.EnableHotTracking = value; }
        }

        /// <summary>
        /// Returns or sets the additional amount left that items at each level are indented.
        /// </summary>
        [LocalizedDescription("LD_WEB_P_ItemIndent")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(typeof(Unit), "10")]
        public Unit ItemIndent
        {
            // The setter keeps only the numeric part, truncated to int, so a unit such as 2.5em is
            // stored as 2. BuildInnerItemTemplate uses the value as pixels.
            get { return (Unit)RunBot.GetValue("ebIndent", ItemIndentDefault); }
            set { RunBot.SetValue("ebIndent", (int)value.Value); }
        }

        /// <summary>
        /// Returns or sets the maximum height at which the parts of the group will be visible.
        /// </summary>
        [LocalizedDescription("LD_WEB_P_MaxGroupHeight")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(typeof(Unit), "0")]
        public Unit MaxGroupHeight
        {
            // Stored in the RunBot store under key 5. As with ItemIndent, only the integer part of
            // the value is kept.
            get { return (Unit)RunBot.GetValue(5, 0); }
            set { RunBot.SetValue(5, (int)value.Value); }
        }

        /// <summary>
        /// Returns or sets the height of the parts of the group.
        /// </summary>
        [LocalizedDescription("LD_WEB_P_GroupContentsHeight")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(typeof(Unit), "0")]
        [PersistenceMode(PersistenceMode.Attribute)]
        public Unit GroupContentsHeight
        {
            // Held by the tree as NodeContentsHeight. SaveControlState and LoadControlState carry
            // it across postbacks along with per-group heights.
            get { return _tree.NodeContentsHeight; }
            set { _tree.NodeContentsHeight = value; }
        }
        #endregion Behavior

        #region Client-Side Events

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_WEB_P_ClientEvents")]
        [LocalizedCategory("LC_Behavior")]
        public virtual ExplorerBarClientEvents ClientEvents
        {
            get
            {
                // GetClientEventsObject creates the object on first use through CreateClientEvents
                // and returns the same instance afterwards.
                return (ExplorerBarClientEvents)GetClientEventsObject();
            }
        }

        protected override ClientEventsBase CreateClientEvents()
        {
            // Passing IsTrackingViewState lets the new object record changes made after tracking
            // has started.
            return new ExplorerBarClientEvents(this, IsTrackingViewState);
        }

        /// <summary>
        /// Controls if the property should be serialized by the ASP.NET designer
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeClientEvents()
        {
            // The designer writes the ClientEvents block only when some client handler is set.
            return !ClientEvents.IsEmpty;
        }
        #endregion Client-Side Events

        #region Appearance

        #region ExpandButton

        /// <summary>
        /// Sets whether the expand and collapse images should be visible for each ExplorerBar group.
        /// </summary>
        [LocalizedDescription("LD_WEB_P_EnableExpandImages")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool EnableExpandButtons
        {
            // Stored in the RunBot store under key 4 and read by BuildHeaderTemplate, which draws
            // no expander image when this is false.
            get { return RunBot.GetValue(4, true); }
            set { RunBot.SetValue(4, value); }
        }

        /// <summary>
        /// Returns an ExplorerBarExpandButton object that specifies the images and alternate text 
        /// displayed by an ExplorerBar group when the expand action is available.
        /// </summary>
        [LocalizedDescription("LD_WEB_P_ExpandButton")]
        [LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ExplorerBarExpandButton ExpandButton
        {
            get
            {
                if (null == _expandButton)
                {
                    // Shares RunBot with the control, starts with the localized alt text, and uses
                    // the built-in expand images until the page supplies others.
                    _expandButton = new ExplorerBarExpandButton(RunBot, string.Empty, SR.GetString("LS_WEB_EXPB_DefaultImageAlt"));
                    _expandButton.SetupDefaultImages(_expandImageNormalDefault, _expandImageHoverDefault, string.Empty);
                }
                return _expandButton;
            }
        }

        /// <summary>
        /// Returns an ExplorerBarCollapseButton object that specifies the images and alternate text 
        /// displayed by an ExplorerBar group when the collapse action is available.
        /// </summary>
        [LocalizedDescription("LD_WEB_P_CollapseButton")]
        [LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ExplorerBarCollapseButton CollapseButton
        {
            get
            {
                if (null == _collapseButton)
                {
                    // Same pattern as ExpandButton, with the collapse images and alt text.
                    _collapseButton = new ExplorerBarCollapseButton(RunBot, string.Empty, SR.GetString("LS_WEB_CLPSB_DefaultImageAlt"));
                    _collapseButton.SetupDefaultImages(_collapseImageNormalDefault, _collapseImageHoverDefault, string.Empty);
                }

                return _collapseButton;
            }
        }
        #endregion ExpandButton
        #endregion Appearance

        #endregion Public Method/Property

        #region Internal Method/Property


        internal void SetupSingleBranchExpand()
        {
            // Only SingleExpanded turns on the tree's single-branch mode, and it does so at level
            // 0 so the rule applies among groups. Every other behaviour sets the level to -1.
            InternalTree.EnableSingleBranchExpand = this.GroupExpandBehavior == GroupExpandBehavior.SingleExpanded;
            InternalTree.SingleBranchExpandLevel = GroupExpandBehavior.SingleExpanded == this.GroupExpandBehavior ? 0 : -1;
        }


        #region Handler for Tree event

        /// <summary>
        /// Marks this control as bound before raising its own DataBound, so handlers see a finished
        /// bind.
        /// </summary>
        private void InternalTree_DataBound(object sender, EventArgs e)
        {
            MarkAsDataBound();
            OnDataBound(e);
        }

        /// <summary>
        /// The tree clears its nodes as it binds again (but for a populate callback), so the
        /// groups made from them go as well.
        /// </summary>
        private void InternalTree_DataBinding(object sender, EventArgs e)
        {
            // Groups survive only when both conditions hold: the bind happens inside a callback
            // and is internal to the tree. Every other bind empties Groups before NodeBound
            // refills it.
            if (!InternalTree.IsInsideCallback || !InternalTree.IsInternalDataBinding)
                Groups.Clear();
            OnDataBinding(e);
        }


        /// <summary>
        /// Level-0 nodes become groups, and deeper nodes become items appended to their parent's
        /// wrapper. The default template is set after the GroupBound or ItemBound handler runs, so
        /// a Template set in that handler is kept.
        /// </summary>
        private void InternalTree_NodeBound(object sender, DataTreeNodeEventArgs e)
        {
            if (e.Node.Level < 1)
            {
                ExplorerBarGroup group = new ExplorerBarGroup(e.Node);
                Groups.AddOnNodeBound(group);

                OnGroupBound(new ExplorerBarGroupEventArgs(group));
                if (string.IsNullOrEmpty(e.Node.TemplateId) && this.ItemTemplate == null && group.Template == null)
                    e.Node.Template = new CompiledTemplateBuilder(BuildHeaderTemplate);
            }
            else
            {
                ExplorerBarItem item = new ExplorerBarItem(e.Node);
                // Requires the parent's wrapper to be in Groups already, found by the parent
                // node's FullAddress.
                Groups.FindItemByAddress(e.Node.ParentNode.FullAddress).Items.AddOnNodeBound(item);

                OnItemBound(new ExplorerBarItemEventArgs(item));
                if (string.IsNullOrEmpty(e.Node.TemplateId) && this.ItemTemplate == null && item.Template == null)
                    e.Node.Template = new CompiledTemplateBuilder(BuildInnerItemTemplate);
            }
        }

        /// <summary>
        /// Only the first node of the old and new selections is used. The item type follows the new
        /// node's level, then the old node's, then -1. Example: clearing the selection of a level-2
        /// item gives newItem null, level 2 and type ExplorerBarItem.
        /// </summary>
        private void InternalTree_SelectionChanged(object sender, DataTreeSelectionEventArgs e)
        {
            ExplorerBarItemBase oldItem = (null != e.OldSelectedNodes && 0 != e.OldSelectedNodes.Count) ? Groups.FindItemByAddress(e.OldSelectedNodes[0].FullAddress) : null;
            ExplorerBarItemBase newItem = (null != e.NewSelectedNodes && 0 != e.NewSelectedNodes.Count) ? Groups.FindItemByAddress(e.NewSelectedNodes[0].FullAddress) : null;

            int level = (null != e.NewSelectedNodes && 0 != e.NewSelectedNodes.Count) ? e.NewSelectedNodes[0].Level : (null != e.OldSelectedNodes && 0 != e.OldSelectedNodes.Count) ? e.OldSelectedNodes[0].Level : -1;
            OnItemSelected(new ExplorerBarItemSelectedEventArgs(oldItem, newItem, GetItemType(level)));
        }

        /// <summary>
        /// Looks up the clicked node's wrapper by address and reports whether a group or an item
        /// was clicked.
        /// </summary>
        private void InternalTree_NodeClick(object sender, DataTreeNodeClickEventArgs e)
        {
            ExplorerBarItemBase item = Groups.FindItemByAddress(e.Node.FullAddress);
            OnItemClick(new ExplorerBarItemClickEventArgs(item, GetItemType(e.Node.Level)));
        }

        #endregion

        #region Tree

        /// <summary>
        /// Maps a tree level to an item kind. Example: -1 gives Unknown, 0 gives ExplorerBarGroup,
        /// and 1 or 3 give ExplorerBarItem.
        /// </summary>
        internal ExplorerBarItemType GetItemType(int level)
        {
            if (level < 0)
                return ExplorerBarItemType.Unknown;
            else if (level >= 1)
                return ExplorerBarItemType.ExplorerBarItem;
            else
                return ExplorerBarItemType.ExplorerBarGroup;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        internal WebDataTree InternalTree
        {
            // Creates the tree on first access. Every later access, from the constructor on,
            // returns the same instance.
            get
            {
                if (_tree == null)
                {
                    CreateTree();
                }

                return _tree;
            }
        }

        /// <summary>
        /// Sets the tree's ID to this control's ID plus "tree", for example "eb1" becomes
        /// "eb1tree". Connector lines, tree expand images and node indent are turned off; the
        /// expander image and item indentation come from the header and item templates instead.
        /// </summary>
        private void CreateTree()
        {
            if (_tree == null)
            {
                // _tree is assigned before the following settings, so the Width, Height and
                // EnableSelection getters, which go through InternalTree, read this new tree
                // instead of calling CreateTree again.
                _tree = new WebDataTree();
                _tree.ID = this.ID + "tree";
                _tree.Width = Width;
                _tree.Height = Height;

                _tree.EnableConnectorLines = false;
                _tree.EnableExpandImages = false;
                _tree.EnableExpandOnClick = true;
                _tree.SelectionType = NodeSelectionTypes.Single;
                _tree.AnimationDuration = 500;
                _tree.EnableHotTracking = true;
                _tree.AnimationEquationType = AnimationEquationTypes.EaseInOut;
                _tree.NodeIndent = 0;
                _tree.SelectionType = EnableSelection ? NodeSelectionTypes.Single : NodeSelectionTypes.None;
                _tree.Style.Add(HtmlTextWriterStyle.OverflowX, "hidden");
                _tree.IsInternalControl = true;
                _tree.EnableRenderingTemplatesInTables = false;
            }
        }
        /// <summary>
        /// Copies this control's style classes into the tree's node settings for normal, active,
        /// selected, hover, disabled, group, holder and parent states. The indexes passed to
        /// GetStyleClassString pick the role for each state, and the templates reuse some of them.
        /// It runs on load and again on pre-render so later style changes reach the tree.
        /// </summary>
        internal void SetupItemStyles()
        {
            InternalTree.NodeSettings.ActiveCssClass = StyleBot.GetStyleClassString(8);
            InternalTree.NodeSettings.SelectedCssClass = StyleBot.GetStyleClassString(7);
            InternalTree.NodeSettings.DisabledCssClass = StyleBot.GetStyleClassString(10);
            InternalTree.NodeSettings.HoverCssClass = StyleBot.GetStyleClassString(9);
            InternalTree.NodeSettings.CssClass = StyleBot.GetStyleClassString(5);
            InternalTree.NodeSettings.GroupCssClass = StyleBot.GetStyleClassString(11);
            InternalTree.NodeSettings.HolderCssClass = StyleBot.GetStyleClassString(16);
            InternalTree.NodeSettings.NodeParentCssClass = StyleBot.GetStyleClassString(19);
            InternalTree._explorerBarCss = StyleBot.GetCssClassAttribute(CssClass, 0);
        }

        #endregion Tree

        #region Collection Groups



        /// <summary>
        /// Returns a collection of ExplorerBarGroup objects that build the layout of the ExplorerBar.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter)), LocalizedDescription("LD_WEB_P_Groups"), LocalizedCategory("LC_Behavior")
        , Editor("Infragistics.Web.UI.Design.HierarchicalCollectionTypeEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public ExplorerBarGroupCollection Groups
        {
            get
            {
                // Created on first access, with this control as owner.
                if (null == (_groups))
                    _groups = new ExplorerBarGroupCollection(this);

                return (_groups);
            }
        }

        #endregion Collection Groups

        #region Data Binding
        /// <summary>
        /// Returns or sets a collection or object that can be enumerated to bind the control to a data source.
        /// </summary>
        public override object DataSource
        {
            // Binding is done entirely by the tree; this control only mirrors the result into
            // Groups through NodeBound.
            get { return InternalTree.DataSource; }
            set { InternalTree.DataSource = value; }
        }
        /// <summary>
        /// Returns or sets the ID attribute of a specific control on the multi-row data source.
        /// </summary>
        [DefaultValue("")]
        [Browsable(true)]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_WEB_P_DataSourceID")]
        public override string DataSourceID
        {
            // Stored on the tree, which resolves the data source control.
            get { return InternalTree.DataSourceID; }
            set { InternalTree.DataSourceID = value; }
        }

        /// <summary>
        /// Gets the collection of data bindings for the ExplorerBar control.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_WEB_P_DataBindings")]
        [LocalizedCategory("LC_Data")]
        public override Infragistics.Web.UI.Framework.Data.DataBindingCollection DataBindings
        {
            get
            {
                // Created on first access. DataBind returns early if this is null, which the
                // getter never returns.
                if (null == _bindings)
                    _bindings = new ExplorerBarDataBindingCollection(this);

                return _bindings;
            }
        }


        /// <summary>
        /// Returns or sets the number of level of nodes that should be initially data bound.
        /// </summary>
        /// <remarks>
        /// <p class="body">Example: Level 0 contains an initial set of nodes [nodes with level 0] and you wish to bind only those. Setting this property to 0 will do that.</p>
        /// </remarks>
        [LocalizedDescription("LD_WEB_P_InitialDataBindDepth")]
        [LocalizedCategory("LC_Data")]
        [DefaultValue(-1)]
        public int InitialDataBindDepth
        {
            get
            {
                // Passes through to the tree. Example: 0 binds only level-0 nodes, so only groups
                // are built at first.
                return InternalTree.InitialDataBindDepth;
            }
            set
            {
                InternalTree.InitialDataBindDepth = value;
            }
        }
        #endregion Data Binding
        #region General
        #region General, Tree Level Members


        /// <summary>
        /// Passthu Width of the tree.
        /// </summary>
        /// <exception cref="ArgumentException">An invalid value is supplied. Some web controls do not support percentage</exception>
        /// <exception cref="ArgumentOutOfRangeException">An invalid unit value value is supplied.
        /// The acceptable range for pixels is between 0 and 32767.</exception>
        public override Unit Width
        {
            // Stored only on the tree; this control has no width of its own.
            get { return InternalTree.Width; }
            set
            {
                InternalTree.Width = value;
            }
        }

        /// <summary>
        /// Passthru Height of the tree.
        /// </summary>
        /// <exception cref="ArgumentException">An invalid value is supplied. Some web controls do not support percentage</exception>
        /// <exception cref="ArgumentOutOfRangeException">An invalid unit value value is supplied.
        /// The acceptable range for pixels is between 0 and 32767.</exception>
        public override Unit Height
        {
            // Stored only on the tree, like Width.
            get { return InternalTree.Height; }
            set { InternalTree.Height = value; }
        }

        #endregion General, Tree Level Members

        #region Animation

        /// <summary>
        /// Returns or sets the speed of expand and collapse animations.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(500)]
        [LocalizedDescription("LD_WEB_P_AnimationDuration")]
        [LocalizedCategory("LC_Appearance")]
        public int AnimationDuration
        {
            // Passes through to the tree, which CreateTree starts at 500.
            get { return InternalTree.AnimationDuration; }
            set { InternalTree.AnimationDuration = value; }
        }

        /// <summary>
        /// Returns or sets the mathematical equation used to calculate the animation speed.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(AnimationEquationTypes.EaseInOut)]
        [LocalizedDescription("LD_WEB_P_AnimationEquationType")]
        [LocalizedCategory("LC_Appearance")]
        public AnimationEquationTypes AnimationEquationType
        {
            // Passes through to the tree, which CreateTree starts with EaseInOut.
            get { return InternalTree.AnimationEquationType; }
            set { InternalTree.AnimationEquationType = value; }
        }

        #endregion Animation

        #region Passthru Methods

        /// <summary>
        /// Pass through to the tree.
        /// <seealso cref="System.Web.UI.WebControls.Button.Enabled"/>
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // Set on both this control and the tree, so the wrapper and its rendered tree
                // agree; the getter reads this control's value.
                base.Enabled = value;
                InternalTree.Enabled = value;
            }
        }

        /// <summary>
        /// Pass through to the tree.
        /// <seealso cref="System.Web.UI.WebControls.WebControl.AccessKey"/>
        /// </summary>
        public override string AccessKey
        {
            get
            {
                // Stored only on the tree, which renders the element that takes the key.
                return InternalTree.AccessKey;
            }
            set
            {
                InternalTree.AccessKey = value;
            }
        }

        /// <summary>
        /// Passthu ForeColor to the tree.
        /// </summary>
        public override Color ForeColor
        {
            // The colour and border members below are stored only on the tree.
            get { return InternalTree.ForeColor; }
            set { InternalTree.ForeColor = value; }
        }

        /// <summary>
        /// Passthu BackColor to the tree.
        /// </summary>
        public override Color BackColor
        {
            get { return InternalTree.BackColor; }
            set { InternalTree.BackColor = value; }
        }

        /// <summary>
        /// Passthu BorderColor to the tree.
        /// </summary>
        public override Color BorderColor
        {
            get { return InternalTree.BorderColor; }
            set { InternalTree.BorderColor = value; }
        }

        /// <summary>
        /// Passthu BorderStyle the tree.
        /// </summary>
        public override BorderStyle BorderStyle
        {
            get { return InternalTree.BorderStyle; }
            set { InternalTree.BorderStyle = value; }
        }

        /// <summary>
        /// Passthu BorderWidth to the tree.
        /// </summary>
        public override Unit BorderWidth
        {
            get { return InternalTree.BorderWidth; }
            set { InternalTree.BorderWidth = value; }
        }

        /// <summary>
        /// Passthu EnableViewState to the tree.
        /// </summary>
        public override bool EnableViewState
        {
            get
            {
                return base.EnableViewState;
            }
            set
            {
                // Set on both controls so view state is switched on or off for the tree as well;
                // the getter reads this control's value.
                base.EnableViewState = value;
                InternalTree.EnableViewState = value;
            }
        }

        /// <summary>
        /// Passthu EnableTheming to the underlying tree. 
        /// </summary>
        public override bool EnableTheming
        {
            get { return base.EnableTheming; }
            set
            {
                // Set on both controls so themes apply to the tree too.
                base.EnableTheming = value;
                InternalTree.EnableTheming = value;
            }
        }

        /// <summary>
        /// Passthu TabIndex to the tree.
        /// <seealso cref="System.Web.UI.WebControls.Button.TabIndex"/>
        /// </summary>
        public override short TabIndex
        {
            get
            {
                // Stored only on the tree.
                return InternalTree.TabIndex;
            }
            set
            {
                InternalTree.TabIndex = value;
            }
        }

        /// <summary>
        /// Passthu SkinID to the tree.
        /// <seealso cref="@System.Web.UI.Control.EnableTheming"/>
        /// </summary>
        public override string SkinID
        {
            get
            {
                return base.SkinID;
            }
            set
            {
                // Set on both controls so the skin reaches the tree as well.
                base.SkinID = value;
                InternalTree.SkinID = value;
            }
        }

        /// <summary>
        /// Passthu ToolTip to the tree.
        /// <seealso cref="System.Web.UI.WebControls.WebControl.ToolTip"/>
        /// </summary>
        public override string ToolTip
        {
            get
            {
                // Stored only on the tree.
                return InternalTree.ToolTip;
            }
            set
            {
                InternalTree.ToolTip = value;
            }
        }

        /// <summary>
        /// Passthu EnableEmbeddedJavaScript to the tree
        /// </summary>
        public override bool EnableEmbeddedJavaScript
        {
            get
            {
                return base.EnableEmbeddedJavaScript;
            }
            set
            {
                // Set on both controls; the getter reads this control's value.
                base.EnableEmbeddedJavaScript = value;
                InternalTree.EnableEmbeddedJavaScript = value;
            }
        }

        /// <summary>
        /// Passthu Font to the tree.
        /// </summary>
        public override FontInfo Font
        {
            // Returns the tree's FontInfo, so changing its sub-properties changes the tree's font.
            get { return InternalTree.Font; }
        }


        #endregion Passthru Methods


        #endregion General

        #region Server

        /// <summary>
        /// Supplies the ExplorerBarBot behind every RunBot.GetValue and SetValue call in this
        /// class.
        /// </summary>
        protected override RunBot CreateRunBot()
        {
            return new ExplorerBarBot(this);
        }

        protected override RendererBase CreateRenderer()
        {
            // The renderer that draws this control's markup.
            return new ExplorerBarRenderer();
        }

        #endregion Server

        #region Private Method
        /// <summary>
        /// Appends using format only when addClass is not already a substring of cssClass. Example:
        /// "a b" plus "c" with " {0}" gives "a b c", while adding "b" leaves it unchanged.
        /// </summary>
        private void AddCssClass(ref string cssClass, string addClass, string format)
        {
            if (!cssClass.Contains(addClass))
                cssClass = cssClass + string.Format(format, addClass);
        }
        /// <summary>
        /// Removes each formatted occurrence, for example " b" from "a b c" gives "a c".
        /// </summary>
        private void RemoveCssClass(ref string cssClass, string removeClass, string format)
        {
            if (cssClass.Contains(removeClass))
                cssClass = cssClass.Replace(string.Format(format, removeClass), string.Empty);
        }
        /// <summary>
        /// Does nothing unless both class names are non-empty; otherwise adds one class and removes
        /// its opposite.
        /// </summary>
        private void ApplyCssClass(ref string cssClass, string appliedCssClass, string oppositeCssClass, string format)
        {
            if (string.IsNullOrEmpty(appliedCssClass) || string.IsNullOrEmpty(oppositeCssClass))
                return;

            AddCssClass(ref cssClass, appliedCssClass, format);
            RemoveCssClass(ref cssClass, oppositeCssClass, format);
        }

        /// <summary>
        /// Builds the class attribute for a node's header div. It starts from the node's class or
        /// the tree default, toggles the disabled and selected classes to match the node state, and
        /// adds the parent class to nodes below level 0 that have children or are empty parents. A
        /// node with no DataTree gets an empty string. Example: an enabled, selected level-1 node
        /// with children and no classes of its own gets the default class plus the selected and
        /// parent classes.
        /// </summary>
        private string ResolveCssClass(DataTreeNode node)
        {
            string cssClass = node.CssClass;
            if (null == node.DataTree)
                return string.Empty;

            if (string.IsNullOrEmpty(cssClass))
            {
                cssClass = node.DataTree.NodeSettings.CssClass;
                AddCssClass(ref cssClass, cssClass, " {0}");
            }

            // A node's own disabled class takes precedence; otherwise the tree's style bot builds
            // one from the node settings.
            string disabled = node.DisabledCssClass;
            if (string.IsNullOrEmpty(disabled))
                disabled = node.DataTree.TreeStyleBot.GetCssClassAttribute(node.DataTree.NodeSettings.DisabledCssClass, 14);

            if (node.Enabled)
                RemoveCssClass(ref cssClass, disabled, " {0}");
            else
                AddCssClass(ref cssClass, disabled, " {0}");

            string selected = node.SelectedCssClass;
            if (string.IsNullOrEmpty(selected))
                selected = node.DataTree.TreeStyleBot.GetCssClassAttribute(node.DataTree.NodeSettings.SelectedCssClass, 11);

            if (node.Selected)
                AddCssClass(ref cssClass, selected, " {0}");
            else
                RemoveCssClass(ref cssClass, selected, " {0}");

            // parent
            if (node.HasChildren || node.IsEmptyParent)
            {
                if (node.Level > 0)
                    AddCssClass(ref cssClass, node.DataTree.NodeSettings.NodeParentCssClass, " {0}");
            }

            return cssClass;
        }

        /// <summary>
        /// Sets group-state classes for level-0 nodes only. A state's class is replaced when it is
        /// empty or already contains the matching group role name, so a custom class is kept while
        /// an earlier group class is refreshed from the current StyleBot.
        /// </summary>
        private void InitCssStyles(DataTreeNode node)
        {
            if (string.IsNullOrEmpty(node.SelectedCssClass) || node.SelectedCssClass.Contains(ExplorerBarRoles.GroupSelected.ToString()))
            {
                if (node.Level < 1)
                    node.SelectedCssClass = StyleBot.GetStyleClassString(2);
            }

            if (string.IsNullOrEmpty(node.ActiveCssClass) || node.ActiveCssClass.Contains(ExplorerBarRoles.GroupActive.ToString()))
            {
                if (node.Level < 1)
                    node.ActiveCssClass = StyleBot.GetStyleClassString(3);
            }

            if (string.IsNullOrEmpty(node.HoverCssClass) || node.HoverCssClass.Contains(ExplorerBarRoles.GroupHover.ToString()))
            {
                if (node.Level < 1)
                    node.HoverCssClass = StyleBot.GetStyleClassString(4);
            }

            if (string.IsNullOrEmpty(node.CssClass) || node.CssClass.Contains(ExplorerBarRoles.Group.ToString()))
            {
                if (node.Level < 1)
                    node.CssClass = StyleBot.GetStyleClassString(1);
            }

            if (string.IsNullOrEmpty(node.DisabledCssClass) || node.DisabledCssClass.Contains(ExplorerBarRoles.GroupDisabled.ToString()))
            {
                if (node.Level < 1)
                    node.DisabledCssClass = StyleBot.GetStyleClassString(13);
            }
        }

        /// <summary>
        /// Builds a group header: div "hdr" containing an optional expander image and a link that
        /// holds an optional icon and the text label. Text, tooltips, icon and link URLs are set in
        /// DataBinding handlers, so they appear only once the template container is data bound.
        /// </summary>
        private void BuildHeaderTemplate(Control container)
        {
            DataTreeNode node;

            // Only a TemplateContainer gives access to the node; any other container is left
            // empty.
            TemplateContainer templateContainer = container as TemplateContainer;
            if (null != templateContainer)
                node = (DataTreeNode)templateContainer.Item;
            else
                return;

            InitCssStyles(node);

            HyperLink hLink = null;
            IGDiv header = new IGDiv();

            header.ID = "hdr";
            header.Attributes["class"] = ResolveCssClass(node);
            Label innerText = new Label();

            innerText.ControlStyle.CssClass = StyleBot.GetStyleClassString(12);
            innerText.DataBinding += (c, d) =>
            {
                innerText.Text = node.Text;
                innerText.ToolTip = node.ToolTip;
            };
            IGImage icon = null;
            if (!string.IsNullOrEmpty(node.ImageUrl))
            {
                icon = new IGImage();
                icon.Style.Add("float", "left");
                icon.Style.Add("border-width", "0px");
                icon.DataBinding += (c, d) =>
                {
                    icon.ImageUrl = StyleBot.ResolveImageUrl(node.ImageUrl);
                    icon.ToolTip = node.ImageToolTip;
                    icon.AlternateText = node.ImageAltText;
                };
            }
            IGImage imageView = null;

            if (EnableExpandButtons)
            {
                imageView = new IGImage(!node.Expanded && !(GroupExpandBehavior.AllExpanded == GroupExpandBehavior));
                // The collapse image is shown when the group is expanded or when every group is
                // forced open; otherwise the expand image is shown.
                if (node.Expanded || GroupExpandBehavior.AllExpanded == GroupExpandBehavior)
                {
                    imageView.AlternateText = CollapseButton.AltText;
                    imageView.ToolTip = CollapseButton.ToolTip;

                    imageView.ImageUrl = GetResolvedNormalImageUrl(CollapseButton);
                }
                else
                {
                    imageView.AlternateText = ExpandButton.AltText;
                    imageView.ToolTip = ExpandButton.ToolTip;
                    imageView.ImageUrl = GetResolvedNormalImageUrl(ExpandButton);
                }

                imageView.CssClass = StyleBot.GetStyleClassString(14);
            }
            hLink = new HyperLink(); 
            // tabindex -1 keeps the link out of the keyboard tab order.
            hLink.Attributes.Add("tabindex", "-1");
            hLink.CssClass = StyleBot.GetStyleClassString(17);

            hLink.DataBinding += (c, d) =>
            {
                if (!string.IsNullOrEmpty(node.NavigateUrl))
                {
                    hLink.NavigateUrl = node.NavigateUrl;
                    hLink.Target = node.Target;
                }
                else
                    hLink.NavigateUrl = "#";
            };
            if (icon != null)
            {
                icon.CssClass = StyleBot.GetStyleClassString(6);
                hLink.Controls.Add(icon);
            }

            hLink.Controls.Add(innerText);
            // The expander is added only for groups with child nodes or groups marked as empty
            // parents, so leaf groups show no button.
            if (imageView != null)
                if (node.Nodes.Count > 0 || node.IsEmptyParent)
                    header.Controls.Add(imageView);
            header.Controls.Add(hLink);
            container.Controls.Add(header);
        }

        /// <summary>
        /// Builds an item row: div "hdr" with left padding, an optional icon and a link holding the
        /// label. Unlike the header template, the icon sits beside the link rather than inside it,
        /// and no expander is drawn.
        /// </summary>
        private void BuildInnerItemTemplate(Control container)
        {
            DataTreeNode node;

            TemplateContainer templateContainer = container as TemplateContainer;
            if (null != templateContainer)
                node = (DataTreeNode)templateContainer.Item;
            else
                return;

            IGDiv header = new IGDiv();

            header.ID = "hdr";
            header.Attributes["class"] = ResolveCssClass(node);

            if (ItemIndent.Value > 0.0)
            {
                // The padding grows with depth as ItemIndent times (Level + 1). Example: with
                // ItemIndent 10, a level-1 item gets 20px and a level-2 item gets 30px; with an
                // indent of 0 no padding is added.
                int indent = (int)ItemIndent.Value + (int)ItemIndent.Value * node.Level;
                header.Style.Add(HtmlTextWriterStyle.PaddingLeft, string.Format("{0}px", indent));
            }
            Label innerText = new Label();

            innerText.CssClass = StyleBot.GetStyleClassString(15);
            innerText.DataBinding += (c, d) =>
            {
                innerText.Text = node.Text;
                innerText.ToolTip = node.ToolTip;
            };

            IGImage icon = null;
            if (!string.IsNullOrEmpty(node.ImageUrl))
            {
                icon = new IGImage();
                icon.Style.Add("float", "left");
                icon.Style.Add("border-width", "0px");
                icon.DataBinding += (c, d) =>
                {
                    icon.ImageUrl = StyleBot.ResolveImageUrl(node.ImageUrl);
                    icon.ToolTip = node.ImageToolTip;
                    icon.AlternateText = node.ImageAltText;
                };
            }

            HyperLink hLink = new HyperLink();
            hLink.CssClass = StyleBot.GetStyleClassString(18);

            hLink.Attributes.Add("tabindex", "-1");
            hLink.DataBinding += (c, d) =>
            {
                if (!string.IsNullOrEmpty(node.NavigateUrl))
                {
                    hLink.NavigateUrl = node.NavigateUrl;
                    hLink.Target = node.Target;
                }
                else
                    hLink.NavigateUrl = "#";
            };
            if (icon != null)
            {
                icon.CssClass = StyleBot.GetStyleClassString(6);
                header.Controls.Add(icon);
            }

            hLink.Controls.Add(innerText);
            header.Controls.Add(hLink);
            container.Controls.Add(header);
        }

        [Browsable(false)]
        [LocalizedDescription("LD_P_Templates")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemTemplateCollection Templates
        {
            // Templates are owned by the tree, which resolves each node's TemplateId against them.
            get { return _tree.Templates; }
        }
        /// <summary>
        /// Linear search that returns the first template whose TemplateID matches exactly, or null
        /// when none does.
        /// </summary>
        public ItemTemplate FindTemplateById(string templateId)
        {
            foreach (ItemTemplate template in Templates)
            {
                if (template.TemplateID == templateId)
                    return template;
            }
            return null;
        }

        /// <summary>
        /// Returns or sets the ITemplate object that defines the layout for each
        /// visible element in an ExplorerBar group that displays an item.       
        /// </summary>
        [TemplateContainerAttribute(typeof(TemplateContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        [Bindable(false)]
        public virtual ITemplate ItemTemplate
        {
            // Stored on the tree. When it is set, the template initializers skip built-in
            // templates for every node.
            get { return _tree.ItemTemplate; }
            set { _tree.ItemTemplate = value; }
        }

        #region ControlState
        /// <summary>
        /// Keeps the last raw control state as loaded, exposed through ControlState.
        /// </summary>
        private object _controlState;
        protected internal object ControlState
        {
            get { return this._controlState; }
        }

        /// <summary>
        /// Expects the Pair written by SaveControlState. A non-empty First becomes
        /// GroupContentsHeight, and Second lists (address, height) pairs applied to groups found by
        /// address. Addresses with no matching group are skipped, so only groups that already exist
        /// at this point get their height.
        /// </summary>
        protected override void LoadControlState(object savedState)
        {
            _controlState = savedState;
            Pair pair = (Pair)_controlState;
            if (null != pair)
            {
                if (!((Unit)pair.First).IsEmpty)
                    GroupContentsHeight = (Unit)pair.First;
                foreach (Pair item in (List<Pair>)pair.Second)
                {
                    ExplorerBarGroup group = (ExplorerBarGroup)Groups.FindItemByAddress((string)item.First);
                    if (null != group)
                        group.GroupContentsHeight = (Unit)item.Second;
                }
            }
        }

        /// <summary>
        /// Always returns a Pair, even when all heights are empty. Example: two groups, one with
        /// 200px, give (control height, [(that group's FullAddress, 200px)]).
        /// </summary>
        protected override object SaveControlState()
        {
            Pair stateInfo = new Pair((object)GroupContentsHeight, (object) new List<Pair>());

            foreach (ExplorerBarGroup group in Groups)
            {
                if (!group.GroupContentsHeight.IsEmpty)
                    ((List<Pair>)stateInfo.Second).Add(new Pair(group.FullAddress, group.GroupContentsHeight));
            }

            return stateInfo;
        }

        #endregion


        #region Images

        /// <summary>
        /// A button's own ImageUrl wins and is resolved through StyleBot. Otherwise the built-in
        /// file name for expand or collapse is used, resolved through StyleBot when there is one
        /// and returned as is when there isn't. Any other button type fails the trace assertion and
        /// gets an empty string.
        /// </summary>
        internal string GetResolvedNormalImageUrl(Infragistics.Web.UI.Framework.ImageButton button)
        {
            if (!string.IsNullOrEmpty(button.ImageUrl))
                return StyleBot.ResolveImageUrl(button.ImageUrl);

            if (null == StyleBot)
            {
                if (button is ExplorerBarExpandButton)
                    return _expandImageNormalDefault;
                if (button is ExplorerBarCollapseButton)
                    return _collapseImageNormalDefault;

                System.Diagnostics.Trace.Assert(false, "Unknown image button.");
                return string.Empty;
            }
            if (button is ExplorerBarExpandButton)
                return StyleBot.ResolveImageUrl(_expandImageNormalDefault);
            if (button is ExplorerBarCollapseButton)
                return StyleBot.ResolveImageUrl(_collapseImageNormalDefault);

            System.Diagnostics.Trace.Assert(false, "Unknown image button.");
            return string.Empty;
        }

        /// <summary>
        /// Same resolution order as GetResolvedNormalImageUrl, using HoverImageUrl and the hover
        /// defaults.
        /// </summary>
        internal string GetResolvedHoverImageUrl(Infragistics.Web.UI.Framework.ImageButton button)
        {
            if (!string.IsNullOrEmpty(button.HoverImageUrl))
                return StyleBot.ResolveImageUrl(button.HoverImageUrl);

            if (null == StyleBot)
            {
                if (button is ExplorerBarExpandButton)
                    return _expandImageHoverDefault;
                if (button is ExplorerBarCollapseButton)
                    return _collapseImageHoverDefault;

                System.Diagnostics.Trace.Assert(false, "Unknown image button.");
                return string.Empty;
            }

            if (button is ExplorerBarExpandButton)
                return StyleBot.ResolveImageUrl(_expandImageHoverDefault);
            if (button is ExplorerBarCollapseButton)
                return StyleBot.ResolveImageUrl(_collapseImageHoverDefault);

            System.Diagnostics.Trace.Assert(false, "Unknown image button.");
            return string.Empty;
        }

        #endregion Images

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected internal DataTreeBindingManager DataBindingManager { get { return InternalTree.DataBindingManager; } }

        /// <summary>
        /// With no data source, the method clears RequiresDataBinding and returns, leaving existing
        /// groups as they are. Otherwise Groups is emptied before the tree binds, and
        /// InternalTree_NodeBound refills it node by node.
        /// </summary>
        public override void DataBind()
        {
            if (null == GetDataSource())
            {
                RequiresDataBinding = false;
                return;
            }

            if (null == DataBindings)
                return;
            Groups.Clear();
            InternalTree.DataBind();
        }

        #region Events

        #region ItemClick Event Definition

        /// <summary>
        /// Occurs after an ExplorerBar item has been clicked.
        /// </summary>
        [LocalizedDescription("LD_WEB_E_ItemClick")]
        [LocalizedCategory("LC_Data")]
        public event ExplorerBarItemClickEventHandler ItemClick
        {
            add { Events.AddHandler(ItemClickID, value); }
            remove { Events.RemoveHandler(ItemClickID, value); }
        }

        /// <summary>
        /// Looks up the delegate stored under ItemClickID and calls it only if one is attached; the
        /// other On methods below follow the same pattern.
        /// </summary>
        protected internal virtual void OnItemClick(ExplorerBarItemClickEventArgs e)
        {
            ExplorerBarItemClickEventHandler eh = Events[ItemClickID] as ExplorerBarItemClickEventHandler;
            if (null != eh)
                eh(this, e);
        }

        #endregion

        #region ItemSelected Event Definition

        /// <summary>
        /// Occurs when selection is changed from one ExplorerBar item to a different one.
        /// </summary>
        [LocalizedDescription("LD_WEB_E_ItemSelected")]
        [LocalizedCategory("LC_Data")]
        public event ExplorerBarItemSelectedEventHandler ItemSelected
        {
            add { Events.AddHandler(ItemSelectedID, value); }
            remove { Events.RemoveHandler(ItemSelectedID, value); }
        }

        protected internal virtual void OnItemSelected(ExplorerBarItemSelectedEventArgs e)
        {
            ExplorerBarItemSelectedEventHandler eh = Events[ItemSelectedID] as ExplorerBarItemSelectedEventHandler;
            if (null != eh)
                eh(this, e);
        }

        #endregion

        #region GroupBound Event Definition

        /// <summary>
        /// Occurs when each ExplorerBar group is bound to the data source when this object is data bound.
        /// </summary>
        [LocalizedDescription("LD_WEB_E_GroupBound")]
        [LocalizedCategory("LC_Data")]
        public event ExplorerBarGroupEventHandler GroupBound
        {
            add { Events.AddHandler(GroupBoundID, value); }
            remove { Events.RemoveHandler(GroupBoundID, value); }
        }

        protected internal virtual void OnGroupBound(ExplorerBarGroupEventArgs e)
        {
            ExplorerBarGroupEventHandler eh = Events[GroupBoundID] as ExplorerBarGroupEventHandler;
            if (null != eh)
                eh(this, e);
        }

        #endregion

        #region ItemBound Event Definition

        /// <summary>
        /// Occurs each time an ExplorerBar item is bound to the data source during data binding.
        /// </summary>
        [LocalizedDescription("LD_WEB_E_ItemBound")]
        [LocalizedCategory("LC_Data")]
        public event ExplorerBarItemEventHandler ItemBound
        {
            add { Events.AddHandler(ItemBoundID, value); }
            remove { Events.RemoveHandler(ItemBoundID, value); }
        }

        protected internal virtual void OnItemBound(ExplorerBarItemEventArgs e)
        {
            ExplorerBarItemEventHandler eh = Events[ItemBoundID] as ExplorerBarItemEventHandler;
            if (null != eh)
                eh(this, e);
        }

        #endregion

        #endregion Events

        #region AutoPostBack

        /// <summary>
        /// Controls if the AutoPostBackFlags should be serialized by the ASP.NET designer
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAutoPostBackFlags()
        {
            // The designer writes AutoPostBackFlags only when they have been created and hold a
            // non-default value.
            return null != this._autoPostBackFlags && !this._autoPostBackFlags.IsEmpty;
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_EB_P_AutoPostBackFlags")]
        [LocalizedCategory("LC_Behavior")]
        public ExplorerBarAutoPostBackFlags AutoPostBackFlags
        {
            // On creation the flags get this control as owner, and their ItemClick and
            // ItemSelected values are copied onto the tree's NodeClick and SelectionChanged flags.
            get
            {
                if (null == _autoPostBackFlags)
                {
                    _autoPostBackFlags = new ExplorerBarAutoPostBackFlags(this.IsTrackingViewState);
                    _autoPostBackFlags.Owner = this;
                    this.InternalTree.AutoPostBackFlags.NodeClick = _autoPostBackFlags.ItemClick;
                    this.InternalTree.AutoPostBackFlags.SelectionChanged = _autoPostBackFlags.ItemSelected;
                }

                return _autoPostBackFlags;
            }
            set
            {
                // value must not be null, because Owner is set on it directly; the tree's flags
                // are then copied from the new object.
                _autoPostBackFlags = value;
                _autoPostBackFlags.Owner = this;

                this.InternalTree.AutoPostBackFlags.NodeClick = _autoPostBackFlags.ItemClick;
                this.InternalTree.AutoPostBackFlags.SelectionChanged = _autoPostBackFlags.ItemSelected;
            }
        }

        #endregion

        protected internal override bool IsOptimizeCollectionsStateSupported
        {
            // Always true: this control declares support for the base class's optimized collection
            // state.
            get { return true; }
        }
        #endregion Private Method
        #endregion Internal Method/Property
    }//End WebExplorerBar Class
}; // End Namespace
