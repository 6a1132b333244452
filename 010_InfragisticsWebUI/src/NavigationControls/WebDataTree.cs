/*
 * Builds a server-side tree control on top of NavControl. It hands the base class tree-specific
 * factories for nodes, child collections, renderers, binding manager and RunBot, and stores nearly
 * every setting in RunBot by key with a default. Node events are held in the control's Events list
 * and raised through matching On* methods. An Ajax callback runs in two steps: CallbackCreated
 * reads the request context, records the callback type and, for "populate", prepares the parent
 * node and raises NodePopulate; CallbackRender then either renders that node's children or writes
 * client state followed by records for moved nodes. Expanded nodes travel in control state as a
 * Pair holding a list of (address, expanded) pairs, written by SaveControlState and reapplied by
 * LoadControlState unless IsClientStateDirty is set.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Security.Permissions;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Infragistics.Shared;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.NavigationControls.Design;

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// Represents an Infragistics WebDataTree control.
	/// </summary>
	[Designer("Infragistics.Web.UI.Design.DataTreeDesigner," + AssemblyRef.Design)]
	[ToolboxData("<{0}:WebDataTree runat=server Width=\"200px\" Height=\"300px\" ></{0}:WebDataTree>")]
    [ToolboxBitmap(typeof(WebDataTree), "WebDataTree.png")]
    [DefaultEvent("NodeClick")]
    [ParseChildren(true), PersistChildren(false)]
    [UltraLicense("WebDataTree")]
	public class WebDataTree : NavControl, IPostBackEventHandler, INamingContainer, ISupportClientRendering
    {
        #region Member Variables

        /// <summary>
        /// Stays null until NodeSettings is first read, which creates it once and keeps it.
        /// </summary>
        private DataTreeNodeSettings _nodeSettings;
        /// <summary>
        /// Set to true by CallbackCreated and not reset anywhere in this class. ClearDataItems,
        /// RaisePostDataChangedEvent and SaveControlState all branch on it.
        /// </summary>
        private bool _isInsideCallback;
        /// <summary>
        /// Assigned as the last step of the constructor, so IsInitialized reads false only while
        /// construction is still running.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// True only for the span of DataBindInternal. ClearDataItems uses it to tell that bind
        /// apart from any other DataBind call.
        /// </summary>
        private bool _isInternalDataBinding;
        private bool _isInternalControl;
        /// <summary>
        /// Created lazily by the AutoPostBackFlags getter. ShouldSerializeAutoPostBackFlags checks
        /// this field directly so that testing for content does not create the object.
        /// </summary>
        private DataTreeAutoPostBackFlags _autoPostBackFlags;
        private ITemplate _dataLoadingTemplate;
        /// <summary>
        /// Created on first read of DataLoadingTemplateContainer with this control as its owner.
        /// </summary>
        private TemplateContainer _dataLoadingTemplateContainer;
        private ITemplate _noNodesTemplate;
        /// <summary>
        /// Created on first read of NoNodesTemplateContainer with this control as its owner.
        /// </summary>
        private TemplateContainer _noNodesTemplateContainer;
        /// <summary>
        /// Built in the constructor and never replaced, so DragDropSettings never returns null.
        /// </summary>
        private DragDropSettings _dragDropSetting;
        /// <summary>
        /// Holds the Enabled value saved in the previous request's view state under "_OE". It stays
        /// null when nothing was saved, and OnPreRender compares it with the current Enabled.
        /// </summary>
        private bool? _oldEnabled;

		internal string _explorerBarCss;

        // Runbot properties
        private const string MaxDataBindDepthID = "T9";
        /// <summary>
        /// String keys into the RunBot value store. Each property below passes either one of these
        /// constants or a plain integer as the key, with its default as the second argument, and
        /// getter and setter must use the same key.
        /// </summary>
        private const string InitialExpandDepthID = "T10";
        private const string InitialDataBindDepthID = "T11";
        private const string NoDataMessageID = "T12";
        private const string CollapseImageToolTipID = "T15";
        private const string ExpandImageToolTipID = "T16";
        private const string NodeIndentID = "T17";
        private const string CheckBoxModeID = "T18";

        /// <summary>
        /// Keys into the control's Events list. Each event's add accessor, remove accessor and On*
        /// raiser all use the same constant, so the three must stay in step when a key is renamed.
        /// </summary>
        private const string SelectionChangedID = "SelectionChanged";
        private const string CheckBoxSelectionChangedID = "CheckBoxSelectionChanged";
        private const string NodeBoundID = "NodeBound";
        private const string NodeClickID = "NodeClick";
		private const string NodeCollapsedID = "NodeCollapsed";
        private const string TextChangedID = "TextChanged";
        private const string NodeExpandedID = "NodeExpanded";
		private const string NodePopulateID = "NodePopulateID";
		private const string ItemCommandID = "ItemCommand";
		private const string NodeDroppedID = "NodeDropped";
		private const string NodeAddedID = "NodeAdded";
		private const string NodeRemovedID = "NodeRemoved";

        /// <summary>
        /// Maps an address to a node. CallbackRender walks it and reports every node whose current
        /// FullAddress no longer equals its key. It starts empty in the constructor.
        /// </summary>
        internal Dictionary<string, DataTreeNode> AllNodesSnapshot { get; set; }

        #endregion Member Variables

        /// <summary>
        /// Initializes a new instance of the <see cref="WebDataTree"/> class.
		/// </summary>
		public WebDataTree()
		{
			// The result is discarded. The read only runs the Nodes and Items getters while the
			// control is being constructed.
			_ = this.Nodes;
            this._dragDropSetting = new DragDropSettings(this);
            this.AllNodesSnapshot = new Dictionary<string, DataTreeNode>();


			// Set after the drag-drop settings and snapshot dictionary exist, so IsInitialized
			// turns true only once both are in place.
			this._initialized = true;
        }

        #region Overridden - CreateItemsCollection
        /// <summary>
        /// Every child collection created for an item is a DataTreeNodeCollection, which matches
        /// the type that Nodes and the node casts in this class expect.
        /// </summary>
        protected internal override HierarchicalObjectCollection CreateItemsCollection(HierarchicalUIObject item)
        {
            return new DataTreeNodeCollection();
        }
        #endregion

        #region Overridden - CreateItem
        /// <summary>
        /// Items are always DataTreeNode instances, which the direct casts on ResolveItem results
        /// throughout this class depend on.
        /// </summary>
        protected internal override HierarchicalUIObject CreateItem()
        {
            return new DataTreeNode();
        }

        /// <summary>
        /// Gives internal code a plain call that yields the same DataTreeNode that CreateItem
        /// builds.
        /// </summary>
        internal HierarchicalUIObject CallCreateItem()
        {
            return this.CreateItem();
        }
        #endregion

        #region Overridden - CreateChildControls
        /// <summary>
        /// Called by the ASP.NET page framework to notify server controls that use 
        /// composition-based implementation to create any child controls they contain in preparation for postback or rendering
		/// </summary>
        protected override void CreateChildControls()
        {
            // The only child-control work is making sure the templates are instantiated; no other
            // child controls are added here.
            this.EnsureTemplates();
        }
        #endregion Overridden - CreateChildControls

        #region Overridden - CreateRenderer
        protected override RendererBase CreateRenderer()
        {
			// The client renderer is chosen only when client rendering is enabled and the control
			// is not on a design surface. The designer therefore always gets the server-side
			// DataTreeRenderer.
			if (this.EnableClientRendering && !this.DesignMode)
				return new DataTreeClientRenderer();
			else
				return new DataTreeRenderer();
        }
        #endregion Overridden - CreateRenderer

        #region Overridden - CreateRunBot
        protected override RunBot CreateRunBot()
        {
            // RunBot supplies the key/value store behind every GetValue and SetValue call in this
            // class. PopulateExpandedNode also casts it to DataTreeBot, which this factory
            // guarantees.
            return new DataTreeBot(this);
        }
        #endregion Overridden - CreateRunBot

        #region Overridden - CreateDataBindingManager
        protected override DataBindingManager CreateDataBindingManager(WebControl control)
        {
            // The DataBindingManager property casts with "as", so this factory must return a
            // DataTreeBindingManager or that property yields null.
            return new DataTreeBindingManager(control);
        }

        /// <summary>
        /// Internal entry point returning the same manager type as CreateDataBindingManager.
        /// </summary>
        internal DataBindingManager CreateDataBindingManagerInternal(WebControl control)
        {
            return this.CreateDataBindingManager(control);
        }
        #endregion Overridden - CreateDataBindingManager

        #region DataBindingManager

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTreeBindingManager DataBindingManager
        {
            get
            {
                // Yields null if the base manager is not a DataTreeBindingManager.
                return base.DataBindingManager as DataTreeBindingManager;
            }
        }
        #endregion DataBindingManager


        #region Overridden - ClearDataItems
		/// <summary>
		/// Clear all items
		/// </summary>
        protected override void ClearDataItems()
        {
            // Existing items are kept only when both conditions hold: the request is a callback
            // and the bind came from DataBindInternal. Example: a populate callback that triggers
            // DataBindInternal leaves the tree intact, while a user call to DataBind in the same
            // callback clears all items.
            if (!this._isInsideCallback || !this.IsInternalDataBinding)
            {
                this.Items.Clear();
            }
        }
        #endregion Overridden - ClearDataItems

        #region Overridden - CreateDataSourceSelectArguments
        protected override DataSourceSelectArguments CreateDataSourceSelectArguments()
        {
            // Passes an empty sort expression to the data source select.
            return new DataSourceSelectArguments("");
        }
        #endregion Overridden - CreateDataSourceSelectArguments

        /// <summary>
		/// Event when page is prerendered
		/// </summary>
		protected override void OnPreRender(System.EventArgs e)
		{
			// After base pre-render, Enabled is pushed to root nodes in two cases: when the
			// control is disabled, or when it was disabled last request and is enabled now.
			// Example: _oldEnabled false and Enabled true means every root node is set to true.
			// When the control was and still is enabled, nodes keep whatever Enabled they carry.
			base.OnPreRender(e);

            if (!this.Enabled || (_oldEnabled != null && !_oldEnabled.Value && this.Enabled))
            {
                foreach (DataTreeNode rootNode in this.Nodes)
                {
                    rootNode.Enabled = this.Enabled;
                }
            }
		}

        #region IsInitialized
        /// <summary>
        /// Returns whether the control has been initialized
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsInitialized
        {
            get
            {
                return this._initialized;
            }
        }
        #endregion IsInitialized

        #region MaxDataBindDepth
        /// <summary>
        /// Gets / sets the maximum data bind depth
        /// </summary>
        [DefaultValue(-1)]
        [LocalizedDescription("LD_DT_P_MaxDataBindDepth")]
        [LocalizedCategory("LC_Data")]
        public int MaxDataBindDepth
        {
            get
            {
                // Defaults to -1 when nothing has been stored under this key.
                return RunBot.GetValue(MaxDataBindDepthID, -1);
            }
            set
            {
                RunBot.SetValue(MaxDataBindDepthID, value);
            }
        }
        #endregion

        #region InitialExpandDepth
        /// <summary>
        /// Gets / sets the initial expand depth
        /// </summary>
        [DefaultValue(-1)]
        [LocalizedDescription("LD_DT_P_InitialExpandDepth")]
        [LocalizedCategory("LC_Data")]
        public int InitialExpandDepth
        {
            get
            {
                // ApplyInitialExpandDepth acts only when this value is zero or more, so the -1
                // default leaves node expansion untouched.
                return RunBot.GetValue(InitialExpandDepthID, -1);
            }
            set
            {
                RunBot.SetValue(InitialExpandDepthID, value);
            }
        }
        #endregion

        #region InitialDataBindDepth
        /// <summary>
        /// Gets / sets the initial data bind depth
        /// </summary>
        [DefaultValue(-1)]
        [LocalizedDescription("LD_DT_P_InitialDataBindDepth")]
        [LocalizedCategory("LC_Data")]
        public int InitialDataBindDepth
        {
            get
            {
                return RunBot.GetValue(InitialDataBindDepthID, -1);
            }
            set
            {
                RunBot.SetValue(InitialDataBindDepthID, value);
            }
        }
        #endregion

        #region CollapseImageToolTip
        /// <summary>
		/// Gets / sets the tool tip given to the collapse image
		/// </summary>
		[LocalizedDefaultValue("LDV_DT_P_CollapseImageToolTip")]
		[LocalizedDescription("LD_DT_P_CollapseImageToolTip")]
		[LocalizedCategory("LC_Appearance")]
        public string CollapseImageToolTip
        {
            get
            {
                // When no tooltip has been set, the default is fetched from the localized resource
                // on each read.
                return RunBot.GetValue(CollapseImageToolTipID, SR.GetString("LDV_DT_P_CollapseImageToolTip"));
            }
            set
            {
                RunBot.SetValue(CollapseImageToolTipID, value);
            }
        }
        #endregion

        #region ExpandImageToolTip
        /// <summary>
		/// Gets / sets the tool tip given to the expand image
		/// </summary>
		[LocalizedDefaultValue("LDV_DT_P_ExpandImageToolTip")]
		[LocalizedDescription("LD_DT_P_ExpandImageToolTip")]
		[LocalizedCategory("LC_Appearance")]
        public string ExpandImageToolTip
        {
            get
            {
                // When no tooltip has been set, the default is fetched from the localized resource
                // on each read.
                return RunBot.GetValue(ExpandImageToolTipID, SR.GetString("LDV_DT_P_ExpandImageToolTip"));
            }
            set
            {
                RunBot.SetValue(ExpandImageToolTipID, value);
            }
        }
        #endregion

        #region EnableAjax
        /// <summary>
        /// Gets / sets whether to enable ajax functionality
        /// </summary>
        [DefaultValue(true)]
        [LocalizedDescription("LD_DT_P_EnableAjax")]
        [LocalizedCategory("LC_Data")]
        public bool EnableAjax
        {
            get
            {
                // Read by RaisePostDataChangedEvent. When true during a callback with the tree not
                // yet bound, that method rebinds through DataBindInternal.
                return RunBot.GetValue(3, true);
            }
            set
            {
                RunBot.SetValue(3, value);
            }
        }
        #endregion

        #region EnableConnectorLines
        /// <summary>
        /// Gets / sets whether to enable connector lines on the control
        /// </summary>
        [DefaultValue(false)]
        [LocalizedDescription("LD_DT_P_EnableConnectorLines")]
        [LocalizedCategory("LC_Appearance")]
        public bool EnableConnectorLines
        {
            get
            {
                return RunBot.GetValue(4, false);
            }
            set
            {
                RunBot.SetValue(4, value);
            }
        }
        #endregion

        #region NodeIndent
        /// <summary>
        /// Gets / sets the node indent used on the control
        /// </summary>
        [DefaultValue(20)]
        [LocalizedDescription("LD_DT_P_NodeIndent")]
        [LocalizedCategory("LC_Appearance")]
        public int NodeIndent
        {
            get
            {
                // Defaults to 20 until a value is stored.
                return RunBot.GetValue(NodeIndentID, 20);
            }
            set
            {
                RunBot.SetValue(NodeIndentID, value);
            }
        }

        #endregion

        #region EnableWordWrapping
        /// <summary>
        /// Gets / sets whether to enable word wrapping on the control
        /// </summary>
        [DefaultValue(false)]
        [LocalizedDescription("LD_DT_P_EnableWordWrapping")]
        [LocalizedCategory("LC_Appearance")]
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool EnableWordWrapping
        {
            get
            {
                return RunBot.GetValue(13, false);
            }
            set
            {
                RunBot.SetValue(13, value);
            }
        }
        #endregion

        #region DataLoadingMessage
        /// <summary>
        /// Gets / sets the message displayed while data is loading
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_DT_P_DataLoadingMessage")]
        [LocalizedCategory("LC_Appearance")]
        public string DataLoadingMessage
        {
            get
            {
                return RunBot.GetValue(2, "");
            }
            set
            {
                RunBot.SetValue(2, value);
            }
        }
        #endregion

        #region DataLoadingTemplate
        /// <summary>
        /// Gets / sets the template to display while the data is being loaded
        /// </summary>
        [TemplateContainer(typeof(TemplateContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        [Bindable(false)]
        [LocalizedDescription("LD_DT_P_DataLoadingMessageTemplate")]
        public virtual ITemplate DataLoadingTemplate
        {
            get
            {
                // Plain backing field with no container creation. The matching container is built
                // separately by DataLoadingTemplateContainer.
                return this._dataLoadingTemplate;
            }
            set
            {
                this._dataLoadingTemplate = value;
            }
        }

        /// <summary>
        /// Gets / sets the template container for the data loading template
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TemplateContainer DataLoadingTemplateContainer
        {
            get
            {
                // Built once on first access and reused afterwards, so this getter never returns
                // null.
                if (this._dataLoadingTemplateContainer == null)
                    this._dataLoadingTemplateContainer = new TemplateContainer(this);

                return this._dataLoadingTemplateContainer;
            }
        }
        #endregion

        #region DataLoadingMessageCssClass
        /// <summary>
        /// Gets / sets the css class applied to the data loading message element
        /// </summary>
        [DefaultValue("")]
		[LocalizedDescription("LD_DT_P_DataLoadingMessageCssClass")]
		[LocalizedCategory("LC_Appearance")]
        public string DataLoadingMessageCssClass
        {
            get
            {
                return RunBot.GetValue(15, "");
            }
            set
            {
                RunBot.SetValue(15, value);
            }
        }
        #endregion

        #region NoNodesTemplate
        /// <summary>
        /// Gets / sets the template to display when there are no nodes available
        /// </summary>
        [TemplateContainer(typeof(TemplateContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        [Bindable(false)]
        [LocalizedDescription("LD_DT_P_NoNodesTemplate")]
        public virtual ITemplate NoNodesTemplate
        {
            get
            {
                return this._noNodesTemplate;
            }
            set
            {
                this._noNodesTemplate = value;
            }
        }

        /// <summary>
        /// Gets / sets the template container for the no nodes template
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TemplateContainer NoNodesTemplateContainer
        {
            get
            {
                // Built once on first access and reused afterwards, so this getter never returns
                // null.
                if (this._noNodesTemplateContainer == null)
                    this._noNodesTemplateContainer = new TemplateContainer(this);

                return this._noNodesTemplateContainer;
            }
        }
        #endregion

        #region EnableExpandImages
        /// <summary>
        /// Gets /sets whether to allow expand images
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_P_EnableExpandImages")]
        [DefaultValue(true)]
        public bool EnableExpandImages
        {
            get
            {
                return RunBot.GetValue(6, true);
            }
            set
            {
                RunBot.SetValue(6, value);
            }
        }
        #endregion

        #region EnableExpandOnClick
        /// <summary>
        /// Gets/sets whether to allow expand on click
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_EnableExpandOnClick")]
        [DefaultValue(false)]
        public bool EnableExpandOnClick
        {
            get
            {
                return RunBot.GetValue(7, false);
            }
            set
            {
                RunBot.SetValue(7, value);
            }
        }
        #endregion

        #region EnableHotTracking
        /// <summary>
		/// Gets / sets whether to hot track individual nodes 
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DT_P_EnableHotTracking")]
        [DefaultValue(false)]
        public bool EnableHotTracking
        {
            get
            {
                return RunBot.GetValue(16, false);
            }
            set
            {
                RunBot.SetValue(16, value);
            }
        }
        #endregion

        #region EnableSingleBranchExpand
        /// <summary>
		/// Gets / sets whether to allow only a single branch to be expanded
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DT_P_EnableSingleBranchExpand")]
        [DefaultValue(false)]
        public bool EnableSingleBranchExpand
        {
            get
            {
                // Read by OnNodeExpanded. When true, expanding a node collapses its siblings,
                // subject to SingleBranchExpandLevel.
                return RunBot.GetValue(22, false);
            }
            set
            {
                RunBot.SetValue(22, value);
            }
        }
        #endregion

		#region SingleBranchExpandLevel
		/// <summary>
		/// Gets / sets the level down to which "single branch expand" will be applied.  If the value is -1 then no restrictions
		/// are applied (and all levels of the tree are treated as single branch expand), otherwise only nodes at this 
		/// level or above are included in the "single branch expand" behavior.
		/// </summary>
		[DefaultValue(-1)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DT_P_SingleBranchExpandLevel")]
		public int SingleBranchExpandLevel
		{
			get
			{
				// OnNodeExpanded applies the sibling collapse when this is -1 or the node's Level
				// is at most this value. Example: with 1, nodes at levels 0 and 1 collapse their
				// siblings, while a level 2 node does not.
				return RunBot.GetValue(23, -1);
			}
			set
			{
				RunBot.SetValue(23, value);
			}
		}
		#endregion  // SingleBranchExpandLevel

		#region DragDropSettings
        /// <summary>
        /// Pointer to drag drop settings
        /// </summary>
        [LocalizedDescription("LD_DT_P_DragDropSettings")]
        [LocalizedCategory("LC_Behavior")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DragDropSettings DragDropSettings
        {
            get
            {
                // Created in the constructor and bound to this control, so the getter never
                // returns null.
                return this._dragDropSetting;
            }
        }
        #endregion

        #region SelectionType
        /// <summary>
        /// Gets / sets the selection type to use
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DT_P_SelectionType")]
		[DefaultValue(NodeSelectionTypes.None)]
        public NodeSelectionTypes SelectionType
        {
            get
            {
                // The stored value is cast back to the enum, with 0 as the fallback when nothing
                // is stored.
                return (NodeSelectionTypes)this.RunBot.GetValue(12, 0);
            }
            set
            {
                this.RunBot.SetValue(12, value);
            }
        }
        #endregion SelectionType

        #region AnimationEquationType
        /// <summary>
        /// Gets / sets the animation type to use on expand / collapse of the tree
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_DT_P_AnimationEquationType")]
		[DefaultValue(AnimationEquationTypes.None)]
        public AnimationEquationTypes AnimationEquationType
        {
            get
            {
                // The stored value is cast back to the enum, with 0 as the fallback when nothing
                // is stored.
                return (AnimationEquationTypes)RunBot.GetValue(17, 0);
            }
            set
            {
                RunBot.SetValue(17, value);
            }
        }
        #endregion AnimationEquationType

        #region AnimationDuration
        /// <summary>
        /// Gets / sets the duration of the animation
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_DT_P_AnimationDuration")]
		[DefaultValue(1000)]
        public int AnimationDuration
        {
            get
            {
                return RunBot.GetValue(18, 1000);
            }
            set
            {
                RunBot.SetValue(18, value);
            }
        }
        #endregion AnimationDuration

        #region SelectedNodes

        /// <summary>
        /// Gets a list of all the currently selected nodes
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DataTreeNode> SelectedNodes
        {
            get
            {
                // A new list is built on every read, so changing it does not change selection. The
                // walk is depth-first preorder: a root, then all of its descendants, then the next
                // root. Example: roots A (children B, C) and D, with C and D selected, gives [C,
                // D].
                List<DataTreeNode> selectedNodes = new List<DataTreeNode>();

				// Iterates the root-level Items by index and hands each root to addSelectedNodes.
				NavItemCollection items = this.Items;
				DataTreeNode currNode;
				for (int i = 0; i < items.Count; i++)
				{
					currNode = (DataTreeNode)items.GetItem(i);
					addSelectedNodes(selectedNodes, currNode);
				}

                return selectedNodes;
            }
        }

        /// <summary>
        /// Adds the node itself if it is selected, then recurses into each child in order. The
        /// recursion depth equals the depth of the subtree.
        /// </summary>
        private void addSelectedNodes(List<DataTreeNode> list, DataTreeNode dtn)
        {
            if (dtn.Selected)
                list.Add(dtn);

            DataTreeNodeCollection dtnc = dtn.Nodes;
            for (int i = 0; i < dtnc.Count; i++)
            {
                this.addSelectedNodes(list, ((DataTreeNode)dtnc.GetItem(i)));
            }
        }

        #region Overridden - Redundant
        /// <summary>
        /// Clears the selection
        /// </summary>
        public void ClearSelection()
        {
            // Enumerates the list that SelectedNodes returns, not a live collection, so clearing
            // Selected inside the loop does not disturb the enumeration.
            foreach (DataTreeNode node in this.SelectedNodes)
                node.Selected = false;

        }
        #endregion Overridden - Redundant
        #endregion SelectedNodes

        #region CheckedNodes
        /// <summary>
        /// Returns a list of all the nodes that are currently checked
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DataTreeNode> CheckedNodes
        {
            get
            {
                List<DataTreeNode> checkedNodes = new List<DataTreeNode>();
                // Walks the flat AllNodes list, so the result follows that list's order rather
                // than the tree shape. Only nodes whose state equals Checked are added; every
                // other state is left out.
                foreach (DataTreeNode node in this.AllNodes)
                {
                    if (node.CheckBox.State == CheckBoxState.Checked)
                        checkedNodes.Add(node);
                }

                return checkedNodes;
            }
        }
        #endregion CheckedNodes

        #region CheckBoxMode
        /// <summary>
		/// Gets / sets the mode for checkboxing the control
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DT_P_CheckBoxMode")]
        [DefaultValue(Infragistics.Web.UI.CheckBoxMode.Off)]
        public CheckBoxMode CheckBoxMode
        {
            get
            {
                // PopulateExpandedNode reads this. Any value other than Off, combined with
                // EnableAutoChecking, copies the parent's check state onto newly populated
                // children.
                return (CheckBoxMode)this.RunBot.GetValue(CheckBoxModeID, Infragistics.Web.UI.CheckBoxMode.Off);
            }
            set
            {
                this.RunBot.SetValue(CheckBoxModeID, value);
            }
        }
        #endregion

        #region EnableAutoChecking
        /// <summary>
		/// Gets / sets whether the children get auto checked once the check state of the parent is set or vice versa
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_DT_P_EnableAutoChecking")]
        [DefaultValue(true)]
        public bool EnableAutoChecking
        {
            get
            {
                // Read by PopulateExpandedNode. It has effect there only when CheckBoxMode is not
                // Off.
                return RunBot.GetValue(20, true);
            }
            set
            {
                RunBot.SetValue(20, value);
            }
        }
        #endregion EnableAutoChecking

        /// <summary>
        /// Starts as Unit.Empty and is read and written only through NodeContentsHeight.
        /// </summary>
        internal Unit _nodeContentsHeight = Unit.Empty;
        [DefaultValue(typeof(Unit), "0")]
        [LocalizedCategory("LC_Appearance")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Unit NodeContentsHeight
        {
            get
            {
                return this._nodeContentsHeight;
            }
            set
            {
				this._nodeContentsHeight = value;
            }
        }

        /// <summary>
        /// Returns the active node
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTreeNode ActiveNode
        {
            get
            {
                // The stored value may be an address followed by a comma and more text. Only the
                // part before the first comma is resolved. When nothing is stored, the getter
                // returns null without resolving anything.
                string address = RunBot.GetValue(14, (string)null);
                if (address != null)
                    return (DataTreeNode)this.ResolveItem(((string)address.Split(new char[] { ',' })[0]));
                else
                    return null;
            }
            set
            {
                // A null value clears the stored address. A node with any collapsed ancestor makes
                // the setter return before SetValue, so the previous active address is kept
                // unchanged.
                string address = null;
                DataTreeNode active = value;
                if (active != null)
                {
                    address = active.FullAddress;

                    // Walks from the node's parent up to the root. The first collapsed ancestor
                    // ends the setter immediately.
                    for (DataTreeNode parent = active.ParentNode; parent != null; parent = parent.ParentNode)
                    {
                        if (!parent.Expanded)
                            return;
                    }
                }

                RunBot.SetValue(14, address);
            }
        }

        /// <summary>
		/// Gets / sets whether a web part control is enabled for user interaction.
		/// </summary>
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // The base value is set first, then copied to the root nodes only; this loop does
                // not touch deeper nodes.
                base.Enabled = value;

                foreach (DataTreeNode node in this.Nodes)
                    node.Enabled = value;
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_AjaxIndicator")]
        public AjaxIndicator AjaxIndicator
        {
            get
            {
                // The indicator object comes from RunBot rather than a field of this class.
                return RunBot.AjaxIndicator;
            }
        }

        protected bool ShouldSerializeAjaxIndicator()
        {
            // The indicator is persisted only when it holds something, keeping default markup free
            // of an empty element.
            return !this.AjaxIndicator.IsEmpty;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetAjaxIndicator()
        {
            this.AjaxIndicator.Reset();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAutoPostBackFlags()
        {
            // Checks the field rather than the property so that asking whether to serialize never
            // creates the flags object.
            return this._autoPostBackFlags != null && !this._autoPostBackFlags.IsEmpty;
        }

		[TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_DT_P_AutoPostBackFlags")]
        public DataTreeAutoPostBackFlags AutoPostBackFlags
        {
            get
            {
                // Created on first access, passing whether view state tracking is already on at
                // that moment.
                if (this._autoPostBackFlags == null)
                    this._autoPostBackFlags = new DataTreeAutoPostBackFlags(this.IsTrackingViewState);

                return this._autoPostBackFlags;
            }
            set
            {
                this._autoPostBackFlags = value;
            }
		}

		#region EnableClientRendering
		/// <summary>
		/// Gets / sets whether to enable client side rendering
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_EnableClientRendering")]
        [DefaultValue(false)]
        public bool EnableClientRendering
        {
            get
            {
                // CreateRenderer reads this, outside design mode, to pick the client renderer.
                // PopulateExpandedNode reads it to return JSON instead of HTML.
                return this.RunBot.GetValue(21, false);
            }
            set
            {
                this.RunBot.SetValue(21, value);
            }
        }
		#endregion EnableClientRendering

		#region ClientRenderingTemplate
		/// <summary>
		/// Gets the template configured for client rendering.
		/// </summary>
		[DefaultValue(null)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ITemplate ClientRenderingTemplate { get; set; }
		#endregion //ClientRenderingTemplate

        /// <summary>
        /// Brackets DataBind with _isInternalDataBinding so that ClearDataItems, running inside the
        /// bind, can see that the call came from here. RaisePostDataChangedEvent uses this entry
        /// point.
        /// </summary>
        protected internal void DataBindInternal()
        {
            this._isInternalDataBinding = true;
            this.DataBind();
            this._isInternalDataBinding = false;
        }

        protected internal bool IsInternalDataBinding
        {
            get
            {
                return this._isInternalDataBinding;
            }
        }

        #region Internal
        [DefaultValue(true)]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool EnableRenderingTemplatesInTables
        {
            get
            {
                // Uses a named string key, unlike the integer keys of the neighbouring properties.
                return RunBot.GetValue("dt_tabletemplates", true);
            }
            set
            {
                RunBot.SetValue("dt_tabletemplates", value);
            }
        }
        #endregion Internal


		#region IsClientStateDirty

		/// <summary>
		/// Internal use. True if we need to re-serialize the client state.
		/// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        internal bool IsClientStateDirty
        {
            get
            {
                // LoadControlState skips restoring saved state while this is true.
                // SaveControlState resets it to false each time state is saved.
                return this.RunBot.GetValue(24, false);
            }
            set
            {
                this.RunBot.SetValue(24, value);
            }
        }
        #endregion //IsClientStateDirty

        #region IsInternalControl
        // The purpose of this property is to be a quick way to check if we are being called internally by another control.  Right
        // now this is just the DataFilterDropdown control, but if we start doing this with other controls we may want to 
        // replace this with a list or flags enum.
        [Browsable(false)]
        internal bool IsInternalControl
		{
			// Plain flag with no side effects in this class.
			get { return this._isInternalControl; }
			set { this._isInternalControl = value; }
		}
        #endregion IsInternalControl


		#region TreeStyleBot
		/// <summary>
		/// Gets control's <see cref="Infragistics.Web.UI.Framework.AppStyling.StyleBot"/> instance.
		/// </summary>
		[Browsable(false)]
		internal Infragistics.Web.UI.Framework.AppStyling.StyleBot TreeStyleBot
		{
			get { return this.StyleBot; }
		}
		#endregion //TreeStyleBot


        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_DT_P_NodeSettings")]
        [LocalizedCategory("LC_Behavior")]
        public DataTreeNodeSettings NodeSettings
        {
            get
            {
                // Created on first access and reused afterwards.
                if (this._nodeSettings == null)
                    this._nodeSettings = new DataTreeNodeSettings();

                return this._nodeSettings;
            }
        }

        #region Nodes
        /// <summary>
        /// Returns the root nodes
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor("Infragistics.Web.UI.Design.HierarchicalCollectionTypeEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
            typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_Nodes")]
        public DataTreeNodeCollection Nodes
        {
            get
            {
				// Cast with "as", so it yields null if Items is some other collection type.
				return this.Items as DataTreeNodeCollection;
            }
		}
        #endregion Nodes

        #region AllNodes
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ArrayList AllNodes
        {
			get
			{
				// We could be dealing with a different type of collection, in which case this collection should hold items of a different type, 
				// so get the base most items collection
				return base.AllItems;
			}
        }
        #endregion AllNodes


        #region RaisePostDataChangedEvent
        protected override void RaisePostDataChangedEvent()
        {
            // Rebinds internally when binding is pending, or when the tree is not yet bound and
            // either an Ajax callback is running or view state is off on this control or any
            // ancestor. Example: EnableAjax true, inside a callback, not bound: DataBindInternal
            // runs, and because both flags are set, ClearDataItems keeps the existing items.
            // RunBot then handles the posted data.
            bool checkAjax = (this.RequiresDataBinding || (!this.IsDataBound && ((this.EnableAjax && this.IsInsideCallback) || !this.EnableViewStateInternal)));
            if (checkAjax)
                this.DataBindInternal();

            this.RunBot.HandleRaisePostDataChangedEvent();
        }
        #endregion RaisePostDataChangedEvent

        #region OnBubbleEvent
        /// <summary>
        /// Main control loop
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
        /// <returns></returns>
        protected override bool OnBubbleEvent(object source, EventArgs e)
        {
            // Only command events are handled; any other event returns false and keeps bubbling.
            if (e is CommandEventArgs)
            {
                DataTreeNode node = null;
                Control currentSource = source as Control;
                // The search starts at the source's parent. A source that is not a Control ends
                // handling at once.
                if (currentSource != null)
                    currentSource = currentSource.Parent;
                else
                    return false;

                // Climbs the control tree until a matching TemplateContainer is found or the top
                // is reached.
                while (currentSource != null)
                {
                    if (currentSource is TemplateContainer)
                    {
                        // A container matches when it has no binding container, or one of exactly
                        // this control's type. Containers from other control types are passed over
                        // and the climb continues.
                        if (((TemplateContainer)currentSource).BindingContainer == null ||
                            ((TemplateContainer)currentSource).BindingContainer.GetType() == this.GetType())
                        {
                            // The container's ID is treated as a node address. A hit raises
                            // ItemCommand and returns true, which stops bubbling. A miss stops the
                            // search and falls through to return false.
                            node = (DataTreeNode)this.ResolveItem(currentSource.ID);
                            if (node != null)
                            {
                                DataTreeCommandEventArgs commandEventArgs = new DataTreeCommandEventArgs(node, source, e as CommandEventArgs);
                                OnItemCommand(commandEventArgs);
                                return true;
                            }
                            else
                                break;
                        }
                        
                    }
                    currentSource = currentSource.Parent;
                }
            }

            return false;
        }
        #endregion OnBubbleEvent

		#region Events

		#region ItemCommand
        /// <summary>
		/// DataTreeCommandEventHandler
		/// </summary>
		[LocalizedDescription("LD_DT_E_ItemCommand")]
		[LocalizedCategory("Data")]
		public event DataTreeCommandEventHandler ItemCommand
		{
            add
            {
				this.Events.AddHandler(ItemCommandID, value);
            }
            remove
            {
                this.Events.RemoveHandler(ItemCommandID, value);
            }
        }

        internal protected virtual void OnItemCommand(DataTreeCommandEventArgs e)
        {
            // Every On* raiser follows this pattern: look up the key in Events, cast to the
            // event's delegate type, and invoke only when a handler is attached.
            DataTreeCommandEventHandler eventHandler = this.Events[ItemCommandID] as DataTreeCommandEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion ItemCommand

        #region SelectionChanged
        /// <summary>
        /// Event triggered when the selection has changed on the tree
        /// </summary>
        [LocalizedDescription("LD_DT_E_SelectionChanged")]
        public event DataTreeSelectionEventHandler SelectionChanged
        {
            add
            {
                this.Events.AddHandler(SelectionChangedID, value);
            }
            remove
            {
                this.Events.RemoveHandler(SelectionChangedID, value);
            }
        }

        internal protected virtual void OnSelectionChanged(DataTreeSelectionEventArgs e)
        {
            DataTreeSelectionEventHandler eventHandler = this.Events[SelectionChangedID] as DataTreeSelectionEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion SelectionChanged

        #region CheckBoxSelectionChanged
        /// <summary>
        /// DataTreeCheckBoxSelectionEventHandler
        /// </summary>
        [LocalizedDescription("LD_DT_E_CheckBoxSelectionChanged")]
        public event DataTreeCheckBoxSelectionEventHandler CheckBoxSelectionChanged
        {
            add
            {
                this.Events.AddHandler(CheckBoxSelectionChangedID, value);
            }
            remove
            {
                this.Events.RemoveHandler(CheckBoxSelectionChangedID, value);
            }
        }

        internal protected virtual void OnCheckBoxSelectionChanged(DataTreeCheckBoxSelectionEventArgs e)
        {
            DataTreeCheckBoxSelectionEventHandler eventHandler = this.Events[CheckBoxSelectionChangedID] as DataTreeCheckBoxSelectionEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion CheckBoxSelectionChanged

        #region NodeBound
        /// <summary>
		/// DataTreeNodeEventHandler
		/// </summary>
		[LocalizedDescription("LD_DT_E_NodeBound")]
		[LocalizedCategory("Data")]
		public event DataTreeNodeEventHandler NodeBound
		{
            add
            {
                this.Events.AddHandler(NodeBoundID, value);
            }
            remove
            {
                this.Events.RemoveHandler(NodeBoundID, value);
            }
        }

        internal protected virtual void OnNodeBound(DataTreeNodeEventArgs e)
        {
            DataTreeNodeEventHandler eventHandler = this.Events[NodeBoundID] as DataTreeNodeEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion NodeBound

        #region NodeClick
        /// <summary>
		/// DataTreeNodeClickEventHandler
		/// </summary>
		[LocalizedDescription("LD_DT_E_NodeClick")]
        public event DataTreeNodeClickEventHandler NodeClick
		{
            add
            {
                this.Events.AddHandler(NodeClickID, value);
            }
            remove
            {
                this.Events.RemoveHandler(NodeClickID, value);
            }
        }

        internal protected bool HasNodeClick
        {
            get
            {
                // Lets callers check whether anyone subscribes to NodeClick before building event
                // arguments.
                return this.Events[NodeClickID] != null;
            }
        }

        internal protected virtual void OnNodeClick(DataTreeNodeClickEventArgs e)
        {
            DataTreeNodeClickEventHandler eventHandler = this.Events[NodeClickID] as DataTreeNodeClickEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion NodeClick

        #region NodeCollapsed
        /// <summary>
		/// DataTreeNodeEventHandler
		/// </summary>
		[LocalizedDescription("LD_DT_E_NodeCollapsed")]
        public event DataTreeNodeEventHandler NodeCollapsed
		{
            add
            {
                this.Events.AddHandler(NodeCollapsedID, value);
            }
            remove
            {
                this.Events.RemoveHandler(NodeCollapsedID, value);
            }
        }

        internal protected virtual void OnNodeCollapsed(DataTreeNodeEventArgs e)
        {
            DataTreeNodeEventHandler eventHandler = this.Events[NodeCollapsedID] as DataTreeNodeEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion NodeCollapsed

        #region NodeDropped
        /// <summary>
		/// DataTreeNodeDroppedEventHandler
		/// </summary>
		[LocalizedDescription("LD_DT_E_NodeDropped")]
        public event DataTreeNodeDroppedEventHandler NodeDropped
        {
            add
            {
                this.Events.AddHandler(NodeDroppedID, value);
            }
            remove
            {
                this.Events.RemoveHandler(NodeDroppedID, value);
            }
        }

        internal protected bool HasNodeDropped
        {
            get
            {
                // True when at least one NodeDropped handler is attached.
                return this.Events[NodeDroppedID] != null;
            }
        }

        internal protected virtual void OnNodeDropped(DataTreeNodeDroppedEventArgs e)
        {
            DataTreeNodeDroppedEventHandler eventHandler = this.Events[NodeDroppedID] as DataTreeNodeDroppedEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion NodeDropped

        #region NodeAdded
        /// <summary>
		/// DataTreeNodeEventHandler
		/// </summary>
		[LocalizedDescription("LD_DT_E_NodeAdded")]
        public event DataTreeNodeAddedEventHandler NodeAdded
        {
            add
            {
                this.Events.AddHandler(NodeAddedID, value);
            }
            remove
            {
                this.Events.RemoveHandler(NodeAddedID, value);
            }
        }

        internal protected bool HasNodeAdded
        {
            get
            {
                // True when at least one NodeAdded handler is attached.
                return this.Events[NodeAddedID] != null;
            }
        }

        internal protected virtual void OnNodeAdded(DataTreeNodeRangeEventArgs e)
        {
            DataTreeNodeAddedEventHandler eventHandler = this.Events[NodeAddedID] as DataTreeNodeAddedEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion NodeAdded

        #region NodeRemoved
        /// <summary>
		/// DataTreeNodeEventHandler
		/// </summary>
		[LocalizedDescription("LD_DT_E_NodeRemoved")]
        public event DataTreeNodeRemovedEventHandler NodeRemoved
        {
            add
            {
                this.Events.AddHandler(NodeRemovedID, value);
            }
            remove
            {
                this.Events.RemoveHandler(NodeRemovedID, value);
            }
        }

        internal protected bool HasNodeRemoved
        {
            get
            {
                // True when at least one NodeRemoved handler is attached.
                return this.Events[NodeRemovedID] != null;
                
            }
        }

        internal protected virtual void OnNodeRemoved(DataTreeNodeRangeEventArgs e)
        {
            DataTreeNodeRemovedEventHandler eventHandler = this.Events[NodeRemovedID] as DataTreeNodeRemovedEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion NodeRemoved

        #region TextChanged
        /// <summary>
		/// DataTreeNodeEventHandler
		/// </summary>
		[LocalizedDescription("LD_DT_E_TextChanged")]
        public event DataTreeNodeEventHandler TextChanged
        {
            add
            {
                this.Events.AddHandler(TextChangedID, value);
            }
            remove
            {
                this.Events.RemoveHandler(TextChangedID, value);
            }
        }

        internal protected virtual void OnTextChanged(DataTreeNodeEventArgs e)
        {
            DataTreeNodeEventHandler eventHandler = this.Events[TextChangedID] as DataTreeNodeEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion TextChanged

        #region NodeExpanded
        /// <summary>
		/// DataTreeNodeEventHandler
		/// </summary>
		[LocalizedDescription("LD_DT_E_NodeExpanded")]
        public event DataTreeNodeEventHandler NodeExpanded
        {
            add
            {
                this.Events.AddHandler(NodeExpandedID, value);
            }
            remove
            {
                this.Events.RemoveHandler(NodeExpandedID, value);
            }
        }

        internal protected virtual void OnNodeExpanded(DataTreeNodeEventArgs e)
		{
			// If only one branch can be expanded at a time and the given node is being expanded
			if (this.EnableSingleBranchExpand && e.Node.Expanded)
			{
				// Collapsing applies when there is no level limit (-1) or the node sits at or
				// above the limit. Example: limit 0 affects only root nodes.
				if (this.SingleBranchExpandLevel == -1 || e.Node.Level <= this.SingleBranchExpandLevel)
				{
						// Siblings come from the root collection for a root node, otherwise from
						// the parent's children. Every sibling except the expanded node gets
						// Expanded set to false before NodeExpanded handlers run, so handlers see
						// the siblings already collapsed.
						DataTreeNodeCollection nodes = e.Node.ParentNode == null ? this.Nodes : e.Node.ParentNode.Nodes;
						foreach (DataTreeNode currentRelatedNode in nodes)
						{
							if (currentRelatedNode != e.Node)
								currentRelatedNode.Expanded = false;
						}
				}
			}

            DataTreeNodeEventHandler eventHandler = this.Events[NodeExpandedID] as DataTreeNodeEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion NodeExpanded


        #region NodePopulate
        /// <summary>
		/// DataTreeNodeEventHandler
		/// </summary>
		[LocalizedDescription("LD_DT_E_NodePopulate")]
		public event DataTreeNodeEventHandler NodePopulate
		{
            add
            {
                this.Events.AddHandler(NodePopulateID, value);
            }
            remove
            {
                this.Events.RemoveHandler(NodePopulateID, value);
            }
        }

        internal protected virtual void OnNodePopulate(DataTreeNodeEventArgs e)
        {
            DataTreeNodeEventHandler eventHandler = this.Events[NodePopulateID] as DataTreeNodeEventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
        #endregion NodePopulate
        #endregion Events

		#region ClientEvents
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_ClientEvents")]
        public virtual DataTreeClientEvents ClientEvents
        {
            get
            {
                // Casts the base class's client-events object. CreateClientEvents guarantees it is
                // a DataTreeClientEvents.
                return (DataTreeClientEvents)this.GetClientEventsObject();
            }
        }

        protected override Infragistics.Web.UI.Framework.ClientEventsBase CreateClientEvents()
        {
            // Passes the current view-state tracking flag into the new client-events object.
            return new DataTreeClientEvents(this, this.IsTrackingViewState);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeClientEvents()
        {
            // Client events are persisted only when at least one is set.
            return !this.ClientEvents.IsEmpty;
        }
		#endregion ClientEvents

		#region IsInsideCallback
		/// <summary>
		/// Flag indicating whether we are inside of an (Ajax) callback request.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsInsideCallback
		{
			get
			{
				return this._isInsideCallback;
			}
		}
		#endregion //IsInsideCallback

		#region CallbackNodeAddress
		/// <summary>
		/// If this is a callback request for populating a single expandable node, this returns the full address of that node.
		/// </summary>
		protected internal string CallbackNodeAddress
		{
			get
			{
				// Set only during a "populate" callback, from the context's "parent" entry. It
				// stays null otherwise.
				return this._callbackNodeAddress;
			}
		}
		private string _callbackNodeAddress;
		#endregion //CallbackNodeAddress

		#region CallbackType
		/// <summary>
		/// Indicates the name of the event provided by the associated Node instances, which is being triggered.
		/// </summary>
		protected internal string CallbackType
		{
			get
			{
				// Holds the context's "type" value or, failing that, its "eventName" value. It
				// stays null outside callbacks. SaveControlState and CallbackRender branch on
				// "populate".
				return this._callbackType;
			}
		}
		private string _callbackType;
		#endregion //CallbackType

        internal bool EnableViewStateInternal
        {
            get
            {
                // Walks from this control up through every parent. Any control with view state
                // disabled makes the result false. Example: tree enabled, containing panel
                // disabled, page enabled gives false.
                for (Control currControl = this; currControl != null; currControl = currControl.Parent)
                {
                    if (!currControl.EnableViewState)
                        return false;
                }
                return true;
            }
        }

		#region CallbackCreated

		/// <summary>
		/// This method is invoked after an callback request has been created, but before it is executed.
		/// </summary>
		protected override void CallbackCreated(CallbackObject callbackObject)
		{
			// Set before the context is inspected, so the later handling in this request sees a
			// callback even if the context carries neither key.
			this._isInsideCallback = true;

            // The context is read by key. "type" is checked first and wins over "eventName" when
            // both are present. Only the "populate" and "nodeEdited" types are acted on; any other
            // type only records _callbackType.
            if (callbackObject.Context.ContainsKey("type"))
            {
                this._callbackType = (string)callbackObject.Context["type"];
                string type = this._callbackType;

                DataTreeNode node = null;
                switch (type)
                {
                    case "populate":
                        // The parent address is kept for CallbackNodeAddress and for
                        // SaveControlState, which adds it to the expanded list.
                        this._callbackNodeAddress = (string)callbackObject.Context["parent"];
                        string dataPath = (string)callbackObject.Context["dataPath"];

                        node = null;
                        // With view state tracked and enabled up the parent chain, the existing
                        // node is looked up and its children are cleared so they can be filled
                        // again. Otherwise a new CallbackParentNode tied to this tree becomes the
                        // parent.
                        if (this.IsTrackingViewState && this.EnableViewStateInternal)
                        {
                            node = (DataTreeNode)this.ResolveItem(this._callbackNodeAddress);
                            string foo = node.FullAddress;
                            node.Nodes.Clear();
                        }
                        else
                        {
                            node = new CallbackParentNode(this);
                        }
                        node.NavControl = this;
                        node.DataPath = dataPath;
                        // The binding manager's root is pointed at the node and the node is stored
                        // as "parentNode" before NodePopulate fires. This is how
                        // PopulateExpandedNode finds it in CallbackRender.
                        this.DataBindingManager.RootWebObject = node;
                        callbackObject.Context["parentNode"] = node;

                        OnNodePopulate(new DataTreeNodeEventArgs(node));
                        break;
			
					case "nodeEdited":
						string adr = (string)callbackObject.Context["adr"];
                        DataTreeNodeEventArgs args = new DataTreeNodeEventArgs((DataTreeNode)this.ResolveItem(adr));
						// Queues the edit as a NodeEdited pair in RunBot's event list instead of
						// raising anything here.
						this.RunBot.EventList.Add(new Pair(DataTreeNodeProps.NodeEdited, args));
						break;
                }
            }
            else if (callbackObject.Context.ContainsKey("eventName"))
            {
                string eventName = (string)callbackObject.Context["eventName"];
                this._callbackType = eventName;

                // Only NodeClick is acted on among named events; any other name just becomes
                // _callbackType.
                if (eventName == NodeClickID)
                {
                    string address = (string)callbackObject.Context["props1"];
                    DataTreeNode node = (DataTreeNode)this.ResolveItem(address);

                    int element = -1;
                    // "props2" is optional and the element stays -1 when it is absent. The click
                    // is queued as a Clicked pair, which RaisePostBackEvent picks up when it
                    // receives null arguments.
                    if (callbackObject.Context.ContainsKey("props2"))
                    {
                        element = int.Parse((string)callbackObject.Context["props2"]);
                    }

                    DataTreeNodeClickEventArgs commandArgs = new DataTreeNodeClickEventArgs(node, element);
                    this.RunBot.EventList.Add(new Pair(DataTreeNodeProps.Clicked, commandArgs));
                }
            }
		}
		#endregion //CallbackCreated

        /// <summary>
        /// Produces the callback response for a populate request. In client-rendering mode it adds
        /// one JSON entry; otherwise it adds one HTML entry plus one client-property entry per
        /// child node. It reads the node stored by CallbackCreated; a null value leaves ReturnList
        /// untouched.
        /// </summary>
        protected virtual void PopulateExpandedNode(CallbackObject callbackObject)
        {
            DataTreeNode parentNode = (DataTreeNode)callbackObject.Context["parentNode"];
            if (parentNode == null)
                return;

            // Rendering goes to a private StringWriter so the HTML can be placed into ReturnList
            // instead of the page response.
            StringWriter output = new StringWriter();
            HtmlTextWriter htmlOutput = new HtmlTextWriter(output);

            // RunBot's attributes are initialised and the renderer is bound to this writer before
            // anything is rendered.
            this.RunBot.InitializeXAttributes();
            DataTreeRenderer renderer = (DataTreeRenderer)this.Renderer;
            renderer.Initialize(htmlOutput);

            // The renderer takes the "displayChain" value sent with the callback.
            renderer.DisplayChain = (string)callbackObject.Context["displayChain"];

            // Templates for the new children are instantiated before they are rendered or
            // serialized.
            this.InstantiateTemplates(parentNode.Nodes);

            // With check boxes on and auto checking enabled, each new child copies the parent's
            // CheckState. Example: a Checked parent with three new children makes all three
            // Checked.
            if (this.CheckBoxMode != Infragistics.Web.UI.CheckBoxMode.Off && this.EnableAutoChecking)
            {
                foreach (DataTreeNode node in parentNode.Nodes)
                    node.CheckState = parentNode.CheckState;
            }
			
			if (this.EnableClientRendering)
			{
				// JSON for the children is built by DataTreeBot and returned as a single entry.
				StringBuilder buffer = new StringBuilder();
				((DataTreeBot)this.RunBot).WriteDataTreeJSON(buffer, parentNode.Nodes);
				callbackObject.ReturnList.Add(buffer.ToString());
			}
			else
			{
                // The third argument is passed as true when rendering the child nodes into the
                // HTML writer.
                renderer.RenderNodes(parentNode.Nodes, htmlOutput, true);

                callbackObject.ReturnList.Add(output.ToString());

                // One entry per child, in collection order, shaped as ['address',props]. Example:
                // a child at address "0" gives "['0'," followed by its property array and "]".
                foreach (DataTreeNode node in parentNode.Nodes)
                {
                    // By calling saveClientProperties the state is being updated to match the search node settings (access)
                    ((IClientState)node).SaveClientProperties();
                    string clientProps = ((IClientState)node).GetClientPropertiesArray();
                    callbackObject.ReturnList.Add("['" + node.FullAddress + "'," + clientProps + "]");
                }
			}
        }

        [Serializable]
        private struct DragDropResultItem
        {
            /// <summary>
            /// Public fields, so JavaScriptSerializer writes them under these names in each
            /// moved-node record.
            /// </summary>
            public string initialAddress;
            public string newAddress;
            public object state;
        }

		/// <summary>
		/// Invoked to allow the control to render itself to a call back (this is the asynchronous response to a request)
		/// </summary>
		/// <param name="callbackObject"></param>
		protected override void CallbackRender(CallbackObject callbackObject)
		{
			// A populate callback returns only the rendered children; the client state and
			// moved-node records below are not written.
			if (this._callbackType == "populate")
			{
				this.PopulateExpandedNode(callbackObject);
				return;
			}

			// WARNING!!! Make sure that the we add the states in a specific order!  The ordering is dependent
			// on the javascript code.
			StringBuilder sb = new StringBuilder();
			((IClientState)this.RunBot).WriteClientState(sb);
			// Client state is always the first ReturnList entry for non-populate callbacks.
			callbackObject.ReturnList.Add(sb.ToString());

            DragDropResultItem rs;
            JavaScriptSerializer serializer = new JavaScriptSerializer();

            //[{"initialAddress":"2","newAddress":"2,0","state":["some text",false,true,false,true,false,false,0,false]}]
			foreach(KeyValuePair<string, DataTreeNode> snapShot in this.AllNodesSnapshot)
			{
                // A node is reported only when its current FullAddress differs from the address it
                // was snapshotted under. Example: key "2" with the node now elsewhere adds one
                // record, while an unchanged node adds none. An empty snapshot leaves only the
                // client state entry.
                if (!snapShot.Key.Equals(snapShot.Value.FullAddress))
                {
                    ((IClientState)snapShot.Value).SaveClientProperties();
                    // SaveClientProperties runs before GetClientPropertiesArray so the array
                    // reflects the node's current state.
                    string clientProps = ((IClientState)snapShot.Value).GetClientPropertiesArray();
                    rs = new DragDropResultItem { initialAddress = snapShot.Key, newAddress = snapShot.Value.FullAddress, state = clientProps };
                    callbackObject.ReturnList.Add(serializer.Serialize(rs));
                }
			}
		}

        protected internal object ControlState
        {
            get
            {
                // Holds the most recent control state Pair, either loaded in LoadControlState or
                // created in SaveControlState.
                return this._controlState;
            }
        }

        protected override void LoadControlState(object savedState)
        {
            // While the client state is marked dirty, the saved state is ignored entirely: the
            // field is left as it was and no expansion is applied.
            if (this.IsClientStateDirty)
                return;
            this._controlState = savedState;
            this.ApplyControlState();
        }

        object _controlState;
        /// <summary>
        /// The control state is a Pair whose First is a list of (address, expanded) pairs and whose
        /// Second is an address string. Each address is resolved and its Expanded value applied;
        /// addresses that resolve to null are skipped.
        /// </summary>
        protected void ApplyControlState()
        {
            Pair cs = (Pair)this.ControlState;
            if (cs != null)
            {
                List<Pair> expandedPairs = (List<Pair>)cs.First;
                foreach (Pair currentPair in expandedPairs)
                {
                    DataTreeNode node = (DataTreeNode)this.ResolveItem((string)currentPair.First);
                    if (node != null)
                        node.Expanded = (bool)currentPair.Second;
                }
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // On the design surface the initial expand depth is applied at render time. At runtime
            // SaveControlState applies it instead.
            if (this.DesignMode)
                this.ApplyInitialExpandDepth();

            base.Render(writer);
        }

        void ApplyInitialExpandDepth()
        {
            // Acts only on an unbound tree, with a depth of zero or more, on a first
            // (non-postback) request. Example: depth 1 expands every node at levels 0 and 1 and
            // leaves level 2 as it is.
            if (!this.IsDataBound)
            {
                if (this.InitialExpandDepth >= 0 && !this.Page.IsPostBack)
                {
                    foreach (DataTreeNode node in this.AllNodes)
                    {
                        if (node.Level <= this.InitialExpandDepth)
                            node.Expanded = true;
                    }
                }
            }
        }

		protected internal void EnsureActiveVisible(DataTreeNode node)
		{
			// This method will ensure that the current active node is collapsed if the 
			// node passed in is expanded and not the current active node.

			DataTreeNode active = this.ActiveNode;
			// Without an active node nothing happens. Otherwise its ancestors are checked from the
			// nearest parent upward.
			if (active != null)
			{
				DataTreeNode parent = active.ParentNode;
				bool expandedState = true;
				while (parent != null)
				{
					if (!parent.Expanded)
					{
						expandedState = false;
						break;
					}

					parent = parent.ParentNode;
				}

				// Only when some ancestor of the active node is collapsed does the given node
				// become active. The ActiveNode setter itself declines any node whose own
				// ancestors are collapsed.
				if (!expandedState)
					this.ActiveNode = node;
			}
		}

        protected override object SaveControlState()
        {
            // Initial expansion is applied first, so a first request saves the nodes it expands.
            this.ApplyInitialExpandDepth();
            
            this.IsClientStateDirty = false;
            List<Pair> expandedArr;
            string adr = null;
            // An existing Pair is reused, keeping its list and address. Otherwise a new Pair is
            // made with an empty list and a null address.
            if (this._controlState != null)
            {
                expandedArr = (List<Pair>)((Pair)this._controlState).First;
                adr = (string)((Pair)this._controlState).Second;
            }
            else
            {
                expandedArr = new List<Pair>();
                this._controlState = new Pair(expandedArr, adr);
            }

            // A populate callback appends the populated parent as expanded to the list carried
            // over, keeping the earlier entries. Any other request rebuilds the list from scratch.
            if (this.IsInsideCallback && this._callbackType == "populate")
            {
                expandedArr.Add(new Pair(this._callbackNodeAddress, true));
            }
            else
            {
                expandedArr.Clear();
                foreach (DataTreeNode node in this.AllNodes)
                {
                    // Only nodes that have children and are expanded are recorded. Example: "0"
                    // expanded with children and "1" expanded with none gives [("0", true)].
                    if (node.HasChildren && node.Expanded)
                    {
                        expandedArr.Add(new Pair(node.FullAddress, node.Expanded));
                    }
                }
            }

            return this._controlState;
        }

        protected internal override NavItem ResolveItem(string fullAddress)
        {
			// We need to trim off the information about what is displayed where, so we will utilize the portion before the comma
			if (fullAddress.Contains(","))
			{
				// Everything from the first comma onward is dropped before the base lookup.
				// Example: "4,extra" resolves as "4".
				fullAddress = fullAddress.Split(',')[0];
            }

            return base.ResolveItem(fullAddress);
        }

		#region IPostBackEventHandler Members

		void IPostBackEventHandler.RaisePostBackEvent(string postArgs)
        {
			// The Node property of the eventList object is not used so that it doesn't have to be persisted.
            DataTreeNodeClickEventArgs obj = null;

			// If there were no postArgs, the only event we might have is the DataTreeNodeClickedEvent, which is persisted in the eventList.
            if (postArgs == null)
            {
				// With null arguments, the first queued Clicked pair in RunBot's event list
				// supplies the click. CallbackCreated queues such pairs.
				foreach (Pair p in RunBot.EventList)
				{
					if ( (p.First is DataTreeNodeProps) && 
						((DataTreeNodeProps)p.First) == DataTreeNodeProps.Clicked )
					{
						obj = p.Second as DataTreeNodeClickEventArgs;
						break;
					}
				}
			}
            else if (postArgs.StartsWith(NodeClickID))
            {
                // The expected form is "NodeClick:address:element". Example: "NodeClick:3:1"
                // resolves address "3" with element 1. int.Parse throws if the third part is not
                // an integer.
                string[] parts = postArgs.Split(':');
                DataTreeNode node = (DataTreeNode)this.ResolveItem(parts[1]);
                int element = int.Parse(parts[2]);
                obj = new DataTreeNodeClickEventArgs(node, element);
            }

			// Arguments that are neither null nor start with "NodeClick" produce no event.
			if (obj != null)
				this.OnNodeClick(obj);
		}
        #endregion IPostBackEventHandler Members

        #region NodeEditing (DTNodeEditing)
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_NodeEditing")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DataTreeNodeEditing NodeEditing
        {
            get 
            { 
                // Created on first access with this control as owner, then reused.
                if(this._nodeEditing == null )
                    this._nodeEditing = new DataTreeNodeEditing(this);
                return this._nodeEditing; 
            }
        }
        private DataTreeNodeEditing _nodeEditing;
        #endregion

        #region ViewState and state Support

        /// <summary>
        /// Returns whether the top-level item collection supports storing the edit history in Viewstate.
        /// </summary>
        protected internal override bool IsOptimizeCollectionsStateSupported
        {
            // Always reports support for storing collection edit history in view state.
            get { return true; }
        }

        #region SaveViewState
        protected override object SaveViewState()
        {
            // Enabled is written into view state before the base save, so it is included in the
            // returned state and restored by LoadViewState as _oldEnabled.
            this.ViewState["_OE"] = base.Enabled;

            // save the edit history for all viewstate collections
            return base.SaveViewState();
        }
        #endregion // SaveViewState

        #region LoadViewState
        protected override void LoadViewState(object savedState)
        {
            // The base load runs first so that ViewState holds the restored values. Without an
            // "_OE" entry, _oldEnabled stays null.
            base.LoadViewState(savedState);
            if (this.ViewState["_OE"] != null)
            {
                this._oldEnabled = (bool)this.ViewState["_OE"];
            }
        }
        #endregion // LoadViewState

        #endregion ViewState and state Support
    }
}
