/*
 * Designer panel for editing a collection of editor providers. One tree lists the provider types
 * that can be added, a second lists the objects already in the target collection, and a property
 * grid edits the selected object. The constructor reads the element type from the collection's
 * ElementTypeAttribute. OnLoad then scans the given assemblies for concrete, non-generic,
 * non-obsolete subclasses of that type and keeps those that can be created and return an editor.
 * Clicking a type in the drop-down tree creates an instance, gives it a unique ID, adds it to the
 * collection and the selected tree, and selects it. Remove deletes the selected node and its
 * object, and each change enables the apply button.
 */
#region Directives

using System;
using System.Drawing.Design;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Security.Permissions ;
using System.Web.UI ;
using System.Web.UI.Design ;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls;

using Infragistics.Win.Misc;


#endregion	// Directives

namespace Infragistics.Web.UI.Design 
{
	public class EditorProvidersCollectionEditor : DesignerUserControlBase
	{
		#region Data Members
		private System.ComponentModel.IContainer components;
		
        /// <summary>
        /// The collection is edited in place: adds and removes go straight to it, and each node in
        /// tvSelectedObjects has the same object as its Tag.
        /// </summary>
        System.Collections.CollectionBase _targetCollection;
        /// <summary>
        /// Base type taken from ElementTypeAttribute; only classes derived from it are offered.
        /// </summary>
        Type _targetCollectionElementType;
        /// <summary>
        /// Assemblies searched by OnLoad for candidate types.
        /// </summary>
        Assembly[] _assemblies;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.PropertyGrid objectProperties;
        private System.Windows.Forms.TreeView tvAvailObjects;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ImageList behaviorIcons;
        private Infragistics.Win.Misc.UltraDropDownButton editorProviderDropDown;
        private Infragistics.Win.Misc.UltraPopupControlContainer editorProviderPopupContainer;
        private System.Windows.Forms.TreeView tvSelectedObjects;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
		private Infragistics.Win.Misc.UltraButton btnRemove;
		
		#endregion	// Data Members
		#region Constructors

        /// <summary>
        /// Throws NotSupportedException when the collection type lacks ElementTypeAttribute, before
        /// any controls are created.
        /// </summary>
        public EditorProvidersCollectionEditor(CollectionBase targetCollection, Assembly[] assemblies)
        {
            _targetCollection = targetCollection;

            ElementTypeAttribute elementTypeAttr = (ElementTypeAttribute)TypeDescriptor.GetAttributes(_targetCollection)[typeof(ElementTypeAttribute)];

            if (elementTypeAttr == null)
                throw new System.NotSupportedException("The collection type must define ElementTypeAttribute to be used with this type editor.");

            this._targetCollectionElementType = elementTypeAttr.ElementType;
            this._assemblies = assemblies;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // 13 is only the starting capacity; the list grows as types are added.
            List<Type> compatibleTypes = new List<Type>( 13 );
            foreach(Assembly assembly in this._assemblies)
            {
                foreach(Type type in assembly.GetTypes())
                {
                    // IsSubclassOf excludes the element type itself, so only derived classes
                    // qualify.
                    if(type.IsClass && type.IsSubclassOf(this._targetCollectionElementType) && !type.IsGenericType && !type.IsAbstract)
                    {
                        System.ComponentModel.AttributeCollection attributes = TypeDescriptor.GetAttributes(type);

                        if (attributes != null && attributes[typeof(ObsoleteAttribute)] != null)
                            continue;

                        compatibleTypes.Add(type);
                    }
                }
            }

            this.FillAvailableObjects(compatibleTypes);
            this.tvAvailObjects.SelectedNode = null;

            this.FillSelectedObjects(this._targetCollection, this.tvSelectedObjects.Nodes);

            // Selecting the first existing item, if any, fires tvSelectedObjects_AfterSelect,
            // which shows that item in the property grid.
            if (this.tvSelectedObjects.Nodes.Count > 0)
                this.tvSelectedObjects.SelectedNode = this.tvSelectedObjects.Nodes[0];

            this.objectProperties.Enabled = true;
        }

        private void FillAvailableObjects(List<Type> compatibleTypes)
        {
            foreach(Type type in compatibleTypes)
            {
				// ImageKey uses the display name, so an icon appears only when that name matches a
				// key set on behaviorIcons.
				if (this.IsInstantiatable(type))
                {
                    TreeNode treeNode  = new TreeNode(this.GetTypeName(type));
                    treeNode.ToolTipText = type.FullName;
                    treeNode.Tag = type;
					treeNode.ImageKey = treeNode.SelectedImageKey = this.GetTypeName(type);
                    
                    this.tvAvailObjects.Nodes.Add(treeNode);
                }
            }

            this.tvAvailObjects.SelectedNode = null;
            this.tvAvailObjects.ExpandAll();
        }

        /// <summary>
        /// Creates a test instance; a constructor exception, a type that is not an
        /// EditorProviderBase, or a null GetEditor result rules the type out.
        /// </summary>
        private bool IsInstantiatable(Type editorProviderType)
        {
            try
            {
                EditorProviderBase provider = Activator.CreateInstance(editorProviderType) as EditorProviderBase;

                if (provider == null || provider.GetEditor() == null)
                    return false;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each item becomes a root node whose Tag is the collection object itself; a null
        /// collection adds no nodes.
        /// </summary>
        private void FillSelectedObjects(CollectionBase coll, TreeNodeCollection nodes)
        {
            if (coll == null)
                return;

            foreach (object obj in coll)
            {
                TreeNode treeNode  = new TreeNode(this.GetTypeName(obj.GetType()));
                treeNode.ToolTipText = obj.GetType().FullName;
                treeNode.Tag   = obj;
				treeNode.ImageKey = treeNode.SelectedImageKey = this.GetTypeName(obj.GetType());
                nodes.Add(treeNode);
            }
        }

        /// <summary>
        /// Looks up LocalizedDisplayNameAttribute, then DisplayNameAttribute, then falls back to
        /// Type.Name; an empty display name moves on to the next step, so a type with neither
        /// attribute shows its plain Name.
        /// </summary>
        private string GetTypeName(Type type)
        {
            string name = null;
            
			LocalizedDisplayNameAttribute locDisplayNameAttr = 
				TypeDescriptor.GetAttributes(type)[typeof(LocalizedDisplayNameAttribute)] as LocalizedDisplayNameAttribute;
            if (locDisplayNameAttr != null)
                name = locDisplayNameAttr.DisplayName;

            if (string.IsNullOrEmpty(name))
            {
                DisplayNameAttribute displayNameAttr =
                    TypeDescriptor.GetAttributes(type)[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                if (displayNameAttr != null)
                    name = displayNameAttr.DisplayName;
            }

            if (string.IsNullOrEmpty(name))
                return type.Name;

            return name;
        }
		#endregion	// Constructors

		#region Methods
        #region Event Handlers
        private void tvAvailObjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Clearing the selection leaves no type highlighted; adding is handled by
            // tvAvailObjects_NodeMouseClick.
            this.tvAvailObjects.SelectedNode = null;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            TreeNode treeNode = this.tvSelectedObjects.SelectedNode;

            if (treeNode != null)
            {
                // The node and its Tag object are removed together, which keeps the tree and the
                // collection in step.
                treeNode.Remove();
                ((IList)this._targetCollection).Remove(treeNode.Tag);

                // The property grid is cleared only when the collection becomes empty.
                if (this._targetCollection.Count == 0)
                    this.objectProperties.SelectedObject = null;

                this.EnableApplyButton();
            }
        }

        private void tvSelectedObjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.objectProperties.SelectedObject = e.Node.Tag;
        }

        private void tvAvailObjects_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode treeNode = e.Node;

            if (treeNode != null)
            {
                // Nodes in the available tree carry a Type in Tag, and the new instance is created
                // from it.
                Type type = treeNode.Tag as Type;

                if (type != null)
                {
                    // The node text is type.Name, while its icon key uses the display name from
                    // GetTypeName.
                    TreeNode newNode = this.tvSelectedObjects.Nodes.Add(type.Name);
                    newNode.Tag = Activator.CreateInstance(type);

                    EditorProviderBase provider = newNode.Tag as EditorProviderBase;

                    if (provider != null)
                        provider.ID = this.GetUniqueID(type.Name, (this._targetCollection as EditorProviderCollection));

                    ((IList)this._targetCollection).Add(newNode.Tag);

					newNode.ImageKey = newNode.SelectedImageKey = this.GetTypeName(type);

                    this.objectProperties.SelectedObject = newNode.Tag;

                    // Selecting the new node also fires tvSelectedObjects_AfterSelect, which
                    // points the property grid at the same object.
                    this.tvSelectedObjects.SelectedNode = newNode;
                }

                // CloseUp hides the popup that holds tvAvailObjects; it and EnableApplyButton run
                // for any clicked node, even one whose Tag is not a Type.
                this.editorProviderDropDown.CloseUp();
                
                this.EnableApplyButton();
            }
            else
            {
                this.objectProperties.SelectedObject = null;
            }
        }

        private void objectProperties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            this.EnableApplyButton();
        }
        #endregion //Event Handlers

        #region Utilities
        /// <summary>
        /// Builds "{gridID}_{name}{n}" starting at n=1 and bumps n on each case-insensitive clash.
        /// Example: with grid ID "Grid1", name "TextBoxProvider" and an existing ID
        /// "grid1_textboxprovider1", the result is "Grid1_TextBoxProvider2".
        /// </summary>
        private string GetUniqueID(string name, EditorProviderCollection list)
        {
            int count = 1;

            System.Web.UI.Control ctrl = null;
            if (this._targetCollection is EditorProviderCollection)
                ctrl = ((EditorProviderCollection)this._targetCollection).Grid;

            // For a ContainerGrid the prefix comes from its MainGrid's ID; with no grid the prefix
            // is empty, giving for example "_TextBoxProvider1".
            if (ctrl is ContainerGrid)
                ctrl = ((ContainerGrid)ctrl).MainGrid;

            string controlId = (ctrl == null) ? string.Empty : ctrl.ID;
            string testId = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}_{1}{2}", controlId, name, count);
            bool done = true;

            // A pass that finds a clash sets done and forces another full pass, because the new
            // candidate may clash with an item already checked; the loop ends after a pass with no
            // match.
            while (done)
            {
                done = false;

                foreach (EditorProviderBase epb in list)
                {
                    if (epb.ID != null && epb.ID.ToLower().Equals(testId.ToLower()))
                    {
                        testId = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}_{1}{2}", controlId, name, ++count);
                        done = true;
                    }
                }
            }

            return testId;
        }
		#endregion	// Utilities
		#region Protected

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns the ImageList, popup container and ToolTip created in
            // InitializeComponent, so disposing it releases them.
            if( disposing && components != null )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }
		#endregion	// Protected

        #region Private

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorProvidersCollectionEditor));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.objectProperties = new System.Windows.Forms.PropertyGrid();
            this.tvAvailObjects = new System.Windows.Forms.TreeView();
            this.behaviorIcons = new System.Windows.Forms.ImageList(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.editorProviderDropDown = new Infragistics.Win.Misc.UltraDropDownButton();
            this.editorProviderPopupContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.tvSelectedObjects = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnRemove = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // objectProperties
            // 
            resources.ApplyResources(this.objectProperties, "objectProperties");
            this.objectProperties.BackColor = System.Drawing.Color.White;
            this.objectProperties.Name = "objectProperties";
            this.objectProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.objectProperties_PropertyValueChanged);
            // 
            // tvAvailObjects
            // 
            resources.ApplyResources(this.tvAvailObjects, "tvAvailObjects");
            this.tvAvailObjects.FullRowSelect = true;
            this.tvAvailObjects.HideSelection = false;
            this.tvAvailObjects.ImageList = this.behaviorIcons;
            this.tvAvailObjects.Name = "tvAvailObjects";
            this.tvAvailObjects.ShowLines = false;
            this.tvAvailObjects.ShowNodeToolTips = true;
            this.tvAvailObjects.ShowPlusMinus = false;
            this.tvAvailObjects.ShowRootLines = false;
            this.tvAvailObjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAvailObjects_AfterSelect);
            this.tvAvailObjects.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvAvailObjects_NodeMouseClick);
            // 
            // behaviorIcons
            // 
            this.behaviorIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("behaviorIcons.ImageStream")));
            this.behaviorIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.behaviorIcons.Images.SetKeyName(0, "WebTextEditProvider");
            this.behaviorIcons.Images.SetKeyName(1, "Generic");
            this.behaviorIcons.Images.SetKeyName(2, "SliderProvider");
            this.behaviorIcons.Images.SetKeyName(3, "MonthCalendarProvider");
            this.behaviorIcons.Images.SetKeyName(4, "CurrencyEditorProvider");
            this.behaviorIcons.Images.SetKeyName(5, "DateTimeEditorProvider");
            this.behaviorIcons.Images.SetKeyName(6, "WebDataInputProvider");
            this.behaviorIcons.Images.SetKeyName(7, "DatePickerProvider");
            this.behaviorIcons.Images.SetKeyName(8, "MaskEditorProvider");
            this.behaviorIcons.Images.SetKeyName(9, "NumericEditorProvider");
            this.behaviorIcons.Images.SetKeyName(10, "PercentEditorProvider");
            this.behaviorIcons.Images.SetKeyName(11, "TextBoxProvider");
            this.behaviorIcons.Images.SetKeyName(12, "DropDownProvider");
            this.behaviorIcons.Images.SetKeyName(13, "RatingEditorProvider");
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Name = "lblDescription";
            // 
            // editorProviderDropDown
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.ForegroundAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.ImageBackground = global::Infragistics.Web.UI.Design.Properties.Resources.AddButtonSplit1;
            appearance3.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(12, 10, 12, 10);
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.editorProviderDropDown.Appearance = appearance3;
            this.editorProviderDropDown.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.editorProviderDropDown.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance4.ImageBackground = global::Infragistics.Web.UI.Design.Properties.Resources.AddButtonSplitHover;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.editorProviderDropDown.HotTrackAppearance = appearance4;
            this.editorProviderDropDown.ImageSize = new System.Drawing.Size(40, 31);
            resources.ApplyResources(this.editorProviderDropDown, "editorProviderDropDown");
            this.editorProviderDropDown.Name = "editorProviderDropDown";
            this.editorProviderDropDown.PopupItemKey = "tvAvailObjects";
            this.editorProviderDropDown.PopupItemProvider = this.editorProviderPopupContainer;
            appearance5.ImageBackground = global::Infragistics.Web.UI.Design.Properties.Resources.AddButtonSplitHover;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            this.editorProviderDropDown.PressedAppearance = appearance5;
            this.editorProviderDropDown.ShowFocusRect = false;
            this.editorProviderDropDown.ShowOutline = false;
            this.editorProviderDropDown.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnRight;
            this.toolTip1.SetToolTip(this.editorProviderDropDown, resources.GetString("editorProviderDropDown.ToolTip"));
            this.editorProviderDropDown.UseAppStyling = false;
            this.editorProviderDropDown.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.editorProviderDropDown.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.editorProviderDropDown.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // editorProviderPopupContainer
            // 
            this.editorProviderPopupContainer.PopupControl = this.tvAvailObjects;
            // 
            // tvSelectedObjects
            // 
            resources.ApplyResources(this.tvSelectedObjects, "tvSelectedObjects");
            this.tvSelectedObjects.FullRowSelect = true;
            this.tvSelectedObjects.HideSelection = false;
            this.tvSelectedObjects.ImageList = this.behaviorIcons;
            this.tvSelectedObjects.Name = "tvSelectedObjects";
            this.tvSelectedObjects.ShowLines = false;
            this.tvSelectedObjects.ShowNodeToolTips = true;
            this.tvSelectedObjects.ShowPlusMinus = false;
            this.tvSelectedObjects.ShowRootLines = false;
            this.tvSelectedObjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSelectedObjects_AfterSelect);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnRemove
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.Image = global::Infragistics.Web.UI.Design.Properties.Resources.IconRemove;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.btnRemove.Appearance = appearance2;
            this.btnRemove.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.toolTip1.SetToolTip(this.btnRemove, resources.GetString("btnRemove.ToolTip"));
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.ShowFocusRect = false;
            this.btnRemove.UseAppStyling = false;
            this.btnRemove.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // ultraGroupBox1
            // 
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            appearance1.ImageBackground = global::Infragistics.Web.UI.Design.Properties.Resources.EditorProviderHeaderBackground;
            appearance1.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(0, 0, 0, 28);
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.ultraGroupBox1.Appearance = appearance1;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Block;
            this.ultraGroupBox1.Controls.Add(this.lblTitle);
            this.ultraGroupBox1.Controls.Add(this.btnRemove);
            this.ultraGroupBox1.Controls.Add(this.lblDescription);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.editorProviderDropDown);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // EditorProvidersCollectionEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.tvSelectedObjects);
            this.Controls.Add(this.tvAvailObjects);
            this.Controls.Add(this.objectProperties);
            this.Name = "EditorProvidersCollectionEditor";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion //Private
		#endregion	// Methods
	}
}
