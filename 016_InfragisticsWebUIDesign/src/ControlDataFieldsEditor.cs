/*
 * A designer panel for editing a grid's columns, or the child columns of one group field. On load
 * it fills a tree of column kinds, with one child per data-source schema field under each bound
 * kind, and a list of the existing columns. Each list item's Tag holds the column object itself.
 * The add, remove, move and convert handlers change the owning field collection directly and
 * mirror the change in the list, so list positions and column indexes stay in step. Edits call
 * EnableApplyButton, and ApplyChanges pushes the result into the grid before the base apply runs.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.GridControls;

using System.Windows.Forms;
using System.Windows.Forms.Design;

using EnvDTE;


namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Base class for user controls that work with DataKeyFields and bound fields
    /// </summary>
    public class ControlDataFieldsEditor : DesignerUserControlBase
    {
        /// <summary>
        /// When set, the editor works on this group's Columns instead of the grid's; GetColumns and
        /// AddColumn both switch on it.
        /// </summary>
        protected Infragistics.Web.UI.GridControls.GroupField _groupField;
        /// <summary>
        /// OnLoad hides the auto-generate checkbox and ApplyChanges skips the grid step when this
        /// is null.
        /// </summary>
        private WebDataGrid _grid;

        // Available icons in the TreeView and ListViews
        private enum ColumnIcons
        {
            /// <summary>
            /// Values are used as image indexes into the icons list; AllFields through
            /// UnboundCheckbox match keys 0 to 6 set in InitializeComponent.
            /// </summary>
            AllFields = 0,
            BoundField,
            Field,
            TemplateField,
            BoundCheckbox,
            Unbound,
            UnboundCheckbox,
            GroupField
        };

        /// <summary>
        /// Edits the grid's own column collection; _groupField stays null.
        /// </summary>
        public ControlDataFieldsEditor( WebDataGrid grid )
        {
            this._grid = grid;

            // Required for Windows.Forms Class Composition Designer support
            this.InitializeComponent();
            // The style library is read from an embedded resource before the control is shown, and
            // the using block disposes the stream once Load has read it.
            using (System.IO.Stream designerAppStyleStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Infragistics.Web.UI.Design.Resources.AppStyleDesigners.isl"))
            {
                Infragistics.Win.AppStyling.StyleManager.Load(designerAppStyleStream);
            }
        }

        /// <summary>
        /// Edits one group field's child columns; the grid is still kept for the auto-generate
        /// checkbox and for EnsureTemplates.
        /// </summary>
        public ControlDataFieldsEditor( WebDataGrid grid, Infragistics.Web.UI.GridControls.GroupField grpField )
        {
            this._grid = grid;
            this._groupField = grpField;

            // Required for Windows.Forms Class Composition Designer support
            this.InitializeComponent();
            using (System.IO.Stream designerAppStyleStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Infragistics.Web.UI.Design.Resources.AppStyleDesigners.isl"))
            {
                Infragistics.Win.AppStyling.StyleManager.Load(designerAppStyleStream);
            }
        }

        /// <summary>
        /// The tree is rebuilt from scratch by AddAvailableBoundFields, while AddSelectedFields
        /// only appends, so the list must be empty here.
        /// </summary>
        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );

            // Set the checkbox flag: Auto-generate all fields
            if ( this._grid != null )
            {
                // Setting Checked raises CheckedChanged, but the handler sees the same value as
                // the grid and does not enable Apply.
                this.checkBoxAutoGenerateFields.Checked = this._grid.AutoGenerateColumns;
            }
            else
            {
                this.checkBoxAutoGenerateFields.Visible = false;
            }

            // Populate the list views with the boundfields and selected fields
            this.treeViewAvailableFields.ExpandAll();
            this.AddAvailableBoundFields();
            this.AddSelectedFields();
        }

        /// <summary>
        /// Adds the available bound fields.
        /// </summary>
        private void AddAvailableBoundFields()
        {
            // Find with searchAllChildren false looks only at top-level nodes; indexing [0] throws
            // if a node with that Name is missing, so these names must match the ones set in
            // InitializeComponent.
            TreeNode boundFieldNode = this.treeViewAvailableFields.Nodes.Find( "boundField", false )[ 0 ];
            TreeNode templateFieldNode = this.treeViewAvailableFields.Nodes.Find( "templateField", false )[ 0 ];
            TreeNode boundCheckBoxFieldNode = this.treeViewAvailableFields.Nodes.Find( "boundCheckBoxField", false )[ 0 ];

            // Clearing first lets a schema refresh rebuild the children without duplicates.
            boundFieldNode.Nodes.Clear();
            templateFieldNode.Nodes.Clear();
            boundCheckBoxFieldNode.Nodes.Clear();

            // With no schema or only sample data, the three bound kinds stay empty and only the
            // kind nodes can be picked.
            Infragistics.Web.UI.Framework.Data.DataFieldCollection schema = this.GetDataSourceSchema();

            // if there is no data source available, stop
            if ( schema == null || this.IsSampleData( schema ) )
                return;

            // Each schema field yields three children that share the same DataField as Tag, so 4
            // fields give 12 children; the unbound and group kinds get none.
            for ( int i = 0; i < schema.Count; i++ )
            {
                Infragistics.Web.UI.Framework.Data.DataField boundField = schema[ i ];
                string Name = boundField.Name;

                TreeNode boundNode = boundFieldNode.Nodes.Add( Name );
                boundNode.Tag = boundField;
                boundNode.ImageIndex = boundNode.SelectedImageIndex = (int)ColumnIcons.BoundField;

                TreeNode templateNode = templateFieldNode.Nodes.Add( Name );
                templateNode.Tag = boundField;
                templateNode.ImageIndex = templateNode.SelectedImageIndex = (int)ColumnIcons.TemplateField;

                TreeNode boundCheckBoxNode = boundCheckBoxFieldNode.Nodes.Add( Name );
                boundCheckBoxNode.Tag = boundField;
                boundCheckBoxNode.ImageIndex = boundCheckBoxNode.SelectedImageIndex = (int)ColumnIcons.BoundCheckbox;
            }
        }

        /// <summary>
        /// Validates if the schema is sample data or actual data source
        /// </summary>
        /// <param name="schema"></param>
        /// <returns></returns>
        protected virtual bool IsSampleData( Infragistics.Web.UI.Framework.Data.DataFieldCollection schema )
        {
            // Relies on Designer being a WebDataGridDesigner; overriding lets a subclass supply
            // its own test.
            return (this.Designer as WebDataGridDesigner).IsSampleData( schema );
        }

        /// <summary>
        /// Gets the selected fields shown in the selected fields list
        /// </summary>
        protected virtual Infragistics.Web.UI.Framework.Data.DataFieldCollection GetDataSourceSchema()
        {
            // Same designer assumption as IsSampleData; subclasses override it to read the schema
            // from elsewhere.
            return (this.Designer as WebDataGridDesigner).GetDataSourceSchema();
        }


        /// <summary>
        /// AddSelectedFields and GenerateColumnName both read through this, so key uniqueness is
        /// checked against the collection actually being edited.
        /// </summary>
        protected virtual GridFieldCollection GetColumns()
        {
            if (_groupField != null)
            {
                return _groupField.Columns;
            }
            return _grid.Columns;
        }

        /// <summary>
        /// Adds the schema and existing selected fields
        /// </summary>
        private void AddSelectedFields()
        {
            // The list is filled in collection order, so list position i matches the column with
            // Index i, which the move handlers depend on.
            GridFieldCollection columns = this.GetColumns();
            for ( int i = 0; i < columns.Count; i++ )
            {
                ControlDataField item = columns[ i ];
                // The tests run in order and the first match wins; a field matching none of them
                // keeps the Field icon.
                int index = (int)ColumnIcons.Field;
                if ( item is TemplateDataField )
                {
                    index = (int)ColumnIcons.TemplateField;
                }
                else if ( item is UnboundCheckBoxField )
                {
                    index = (int)ColumnIcons.UnboundCheckbox;
                }
                else if ( item is UnboundField )
                {
                    index = (int)ColumnIcons.Unbound;
                }
                else if ( item is BoundCheckBoxField )
                {
                    index = (int)ColumnIcons.BoundCheckbox;
                }
                else if ( item is BoundDataField )
                {
                    index = (int)ColumnIcons.BoundField;
                }

                // The column key serves as both the item name and its text.
                ListViewItem listViewItem = this.listViewSelectedFields.Items.Add( item.Key, item.Key, index );
                listViewItem.Tag = item;
            }

            // Selecting the first item raises SelectedIndexChanged, which loads that column into
            // the property grid.
            if ( this.listViewSelectedFields.Items.Count > 0 )
            {
                this.listViewSelectedFields.Items[ 0 ].Selected = true;
            }
        }

        /// <summary>
        /// Adds the selected and available fields again, but also updates the existing column bindings
        /// </summary>
        public void OnSchemaRefreshed()
        {
            // The list must be cleared because AddSelectedFields appends; the tree clears its own
            // children.
            this.listViewSelectedFields.Items.Clear();

            this.AddAvailableBoundFields();
            this.AddSelectedFields();
        }



        /// <summary>
        /// The selected column drives the property grid and the link text. Template columns offer
        /// conversion back, group fields offer nothing, and any other column offers conversion to a
        /// template.
        /// </summary>
        private void listViewSelectedFields_SelectedIndexChanged( object sender, EventArgs e )
        {
            ListViewItem item = null;
            if ( this.listViewSelectedFields.SelectedItems.Count > 0 )
            {
                item = this.listViewSelectedFields.SelectedItems[ 0 ];
            }

            if ( item != null )
            {
                this.propertyGrid.SelectedObject = item.Tag;
                if ( item.Tag is GroupField )
                {
                    this.linkLabelConvert.Text = null;
                }
                else if ( item.Tag is TemplateDataField )
                {
                    this.linkLabelConvert.Text = this.ConvertFromTemplate;
                }
                else
                {
                    this.linkLabelConvert.Text = this.ConvertToTemplate;
                }
            }
            else
            {
                this.propertyGrid.SelectedObject = null;
                this.linkLabelConvert.Text = this.ConvertFromTemplate;
            }
        }

        /// <summary>
        /// Replaces the selected column in place with the other kind: it reads the Index, removes
        /// the old field, inserts the new one at the same index, copies the shared properties
        /// across, then points the list item at the new object.
        /// </summary>
        private void linkLabelConvert_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            ListViewItem item = null;
            if ( this.listViewSelectedFields.SelectedItems.Count > 0 )
            {
                item = this.listViewSelectedFields.SelectedItems[ 0 ];
            }

            if ( item == null )
                return;

            //if it is a TemplateDataField, convert to a BoundDataField
            if ( item.Tag is TemplateDataField )
            {
                TemplateDataField tdf = item.Tag as TemplateDataField;
                // The index is captured before Remove so the replacement goes back at the same
                // position.
                int index = tdf.Index;
                FieldCollection columns = tdf.OwnerCollection;
                // remove the templateDataField from the collection (owned by the WebDataGrid)
                columns.Remove( tdf );

                BoundDataField bdf = new BoundDataField();

                // insert the BoundDataField at the index of the TemplateField
                columns.Insert( index, bdf );

                // Copy the common BoundField properties of the TemplateField to the new BoundDataField
                tdf.CopyPropertiesTo( bdf );

                // The list item keeps its position; only its Tag and icon change, so the list
                // stays aligned with the collection.
                item.Tag = bdf;
                item.ImageIndex = (int)ColumnIcons.BoundField;
                this.linkLabelConvert.Text = this.ConvertToTemplate;
                this.propertyGrid.SelectedObject = bdf;
            }
            else
            {
                ControlDataField bdf = item.Tag as ControlDataField;

                if ( bdf == null )
                    return;

                int index = bdf.Index;
                // -1 means the field is not in a collection, so there is nothing to replace.
                if ( index == -1 )
                    return;

                FieldCollection columns = bdf.OwnerCollection;
                // remove the BoundDataField from the collection (owned by the WebDataGrid)
                columns.Remove( bdf );

                TemplateDataField tdf = new TemplateDataField();

                columns.Insert( index, tdf );

                bdf.CopyPropertiesTo( tdf );

                item.Tag = tdf;
                item.ImageIndex = (int)ColumnIcons.TemplateField;

                // A default item template built from the key is only attached when a key exists,
                // and EnsureTemplates then runs against the grid.
                if ( !string.IsNullOrEmpty( tdf.Key ) )
                {
                    tdf.ItemTemplate = new ItemTemplateBuilder( tdf.Key );
                    this.EnsureTemplates();
                }

                this.linkLabelConvert.Text = this.ConvertFromTemplate;
                this.propertyGrid.SelectedObject = tdf;
            }

            this.EnableApplyButton();
        }

        /// <summary>
        /// Virtual so a subclass can direct template setup elsewhere; the base version dereferences
        /// _grid.
        /// </summary>
        protected virtual void EnsureTemplates()
        {
            this._grid.EnsureTemplates();
        }

        /// <summary>
        /// Adds the selected field to the WebDataGrid and Selected Fields list
        /// </summary>
        private void buttonAdd_Click( object sender, EventArgs e )
        {
            // The node is either a top-level kind node, whose Tag is never set so dataField is
            // null, or a schema child whose Tag is the DataField. For example, picking child
            // "Price" under templateField makes a TemplateDataField keyed "Price", while picking
            // the unboundField kind node makes an UnboundField keyed "UnboundField_0" when that
            // key is free.
            TreeNode node = this.treeViewAvailableFields.SelectedNode;
            if ( node == null )
                return;

            Infragistics.Web.UI.Framework.Data.DataField dataField = (Infragistics.Web.UI.Framework.Data.DataField)node.Tag;

            GridField column = new BoundDataField();
            // For a schema child, the kind comes from its parent node's name.
            if ( node.Parent != null )
            {
                if ( node.Parent.Name == "templateField" )
                {
                    column = new TemplateDataField();
                }
                else if ( node.Name == "unboundCheckBoxField" )
                {
                    column = new UnboundCheckBoxField();
                }
                else if ( node.Parent.Name == "unboundField" )
                {
                    column = new UnboundField();
                }
                else if ( node.Parent.Name == "boundCheckBoxField" )
                {
                    column = new BoundCheckBoxField() { DataSourceField = dataField };
                }
                else if ( node.Parent.Name == "groupField" )
                {
                    column = new GroupField();
                }
                else
                {
                    column = new BoundDataField() { DataSourceField = dataField };
                }
            }
            else
            {
                // For a kind node, the bound kinds get a DataSourceField of null, because such
                // nodes carry no DataField.
                if ( node.Name == "templateField" )
                {
                    column = new TemplateDataField();
                }
                else if ( node.Name == "unboundCheckBoxField" )
                {
                    column = new UnboundCheckBoxField();
                }
                else if ( node.Name == "unboundField" )
                {
                    column = new UnboundField();
                }
                else if ( node.Name == "boundCheckBoxField" )
                {
                    column = new BoundCheckBoxField() { DataSourceField = dataField };
                }
                else if ( node.Name == "groupField" )
                {
                    column = new GroupField();
                }
                else
                {
                    column = new BoundDataField() { DataSourceField = dataField };
                }
            }

            // A schema child lends its field name as the key; otherwise a free generated name is
            // used.
            string key = "";
            if ( dataField != null )
            {
                key = dataField.Name;
            }
            else
            {
                key = this.GenerateColumnName( column );
            }

            // AddColumn signals a duplicate key with NotSupportedException. The loop retries with
            // a counter appended to the original key, so "Price" becomes "Price1", then "Price2".
            // Retry is cleared before each call so a successful add ends the loop, and other
            // exception types propagate.
            bool Retry = true;
            int i = 0;
            string newKey = key;
            while ( Retry )
            {
                //the following exception is thrown:
                //An item with the same key has already been added.
                //so we need this horrible code to ensure we dont have 2 columns with same key
                try
                {
                    Retry = false;
                    this.AddColumn( column, newKey, newKey );
                }
                catch ( NotSupportedException )
                {
                    newKey = key + (++i).ToString();
                    Retry = true;
                }
            }

            // A column matching none of these checks keeps the BoundField icon.
            ColumnIcons columnIcon = ColumnIcons.BoundField;
            if ( column is TemplateDataField )
            {
                columnIcon = ColumnIcons.TemplateField;
            }
            else if ( column is BoundCheckBoxField )
            {
                columnIcon = ColumnIcons.BoundCheckbox;
            }
            else if ( column is UnboundCheckBoxField )
            {
                columnIcon = ColumnIcons.UnboundCheckbox;
            }
            else if ( column is UnboundField )
            {
                columnIcon = ColumnIcons.Unbound;
            }

            // The list item uses the final key actually accepted, not the first key tried, and is
            // appended at the end of the list.
            ListViewItem listViewItem = this.listViewSelectedFields.Items.Add( newKey, newKey, (int)columnIcon );
            listViewItem.Tag = column;
            this.EnableApplyButton();
        }

        /// <summary>
        /// In the group branch the key is set before the field joins the collection and the caption
        /// after it; the grid branch hands all three values to the grid.
        /// </summary>
        protected virtual void AddColumn( ControlDataField field, string key, string headerText )
        {
            if (_groupField != null)
            {
                field.Key = key;
                _groupField.Columns.Add(field);
                field.HeaderCaption.Text = headerText;
            }
            else
            {
                _grid.AddColumn(field, key, headerText);
            }
        }
        /// <summary>
        /// Generates the column name; depends on the type of df
        /// </summary>
        /// <param name="df"></param>
        /// <returns></returns>
        private string GenerateColumnName( GridField df )
        {
            // Picks a prefix by column type, then the smallest counter from 0 whose key is unused
            // in GetColumns; with UnboundField_0 and UnboundField_1 taken, an UnboundField gets
            // UnboundField_2. BoundCheckBoxField is tested before BoundDataField.
            string Header = "GridField_";
            if ( df is TemplateDataField )
            {
                Header = "TemplateField_";
            }
            else if ( df is BoundCheckBoxField )
            {
                Header = "BoundCheckBoxField_";
            }
            else if ( df is UnboundCheckBoxField )
            {
                Header = "UnboundCheckBoxField_";
            }
            else if ( df is UnboundField )
            {
                Header = "UnboundField_";
            }
            else if ( df is BoundDataField )
            {
                Header = "BoundColumn_";
            }
            else if ( df is GroupField )
            {
                Header = "GroupField_";
            }

            int i = 0;
            while ( this.GetColumns().FromKey( Header + i ) != null )
            {
                i++;
            }

            return Header + i;
        }

        /// <summary>
        /// Moves the column and its list item up one place together, relying on the list index
        /// equalling df.Index; at index 0 nothing moves, but Apply is still enabled.
        /// </summary>
        private void buttonUp_Click( object sender, EventArgs e )
        {
            ListViewItem item = null;
            if ( this.listViewSelectedFields.SelectedItems.Count > 0 )
            {
                item = this.listViewSelectedFields.SelectedItems[ 0 ];
            }

            if ( item == null )
                return;

            ControlDataField df = item.Tag as ControlDataField;

            if ( df == null )
                return;

            int index = df.Index;

            // Both entries are removed before either is inserted, so index - 1 is valid in both
            // sequences.
            if ( index > 0 )
            {
                FieldCollection collection = df.OwnerCollection;
                collection.Remove( df );
                item.Remove();

                collection.Insert( index - 1, df );
                this.listViewSelectedFields.Items.Insert( index - 1, item );
            }

            this.EnableApplyButton();
        }

        /// <summary>
        /// Moves the column and its list item down one place; with 5 columns, index 3 is removed
        /// and reinserted at 4, which is the end of the shortened collection. The last column does
        /// not move.
        /// </summary>
        private void buttonDown_Click( object sender, EventArgs e )
        {
            ListViewItem item = null;
            if ( this.listViewSelectedFields.SelectedItems.Count > 0 )
            {
                item = this.listViewSelectedFields.SelectedItems[ 0 ];
            }

            if ( item == null )
                return;

            ControlDataField df = item.Tag as ControlDataField;

            if ( df == null )
                return;

            int index = df.Index;
            FieldCollection collection = df.OwnerCollection;
            int count = collection.Count;

            if ( index < count - 1 )
            {
                collection.Remove( df );
                item.Remove();

                if ( index < count - 1 )
                {
                    collection.Insert( index + 1, df );
                    this.listViewSelectedFields.Items.Insert( index + 1, item );
                }
                else
                {
                    collection.Add( df );
                    this.listViewSelectedFields.Items.Add( item );
                }
            }

            this.EnableApplyButton();
        }

        /// <summary>
        /// Removes the column from its owner collection and from the list, then selects the item
        /// that took its place, or the new last item.
        /// </summary>
        private void buttonRemove_Click( object sender, EventArgs e )
        {
            ListViewItem item = null;
            if ( this.listViewSelectedFields.SelectedItems.Count > 0 )
            {
                item = this.listViewSelectedFields.SelectedItems[ 0 ];
            }

            if ( item == null )
                return;

            ControlDataField df = item.Tag as ControlDataField;

            if ( df == null )
                return;

            df.OwnerCollection.Remove( df );

            // The position is read before item.Remove, because a ListViewItem reports index -1
            // once it leaves the list.
            int index = item.Index;
            item.Remove();

            if ( this.listViewSelectedFields.Items.Count > 0 )
            {
                // With 3 items, removing index 2 leaves 2 items and min(1, 2) selects index 1.
                index = (int)Math.Min( this.listViewSelectedFields.Items.Count - 1, index );
                this.listViewSelectedFields.Items[ index ].Selected = true;
            }

            this.EnableApplyButton();
        }

        /// <summary>
        /// Asks the designer to refresh its schema only if it implements
        /// IDataBindingSchemaProvider; otherwise nothing is refreshed, though Apply is still
        /// enabled.
        /// </summary>
        private void RefreshSchema()
        {
            System.Web.UI.Design.IDataBindingSchemaProvider schemaProvider = this.Designer as System.Web.UI.Design.IDataBindingSchemaProvider;
            if ( schemaProvider != null )
            {
                schemaProvider.RefreshSchema( false );
            }

            this.EnableApplyButton();
        }

        /// <summary>
        /// The grid's internal column set is cleared when present and rebuilt by FillFields before
        /// the base apply runs.
        /// </summary>
        public override void ApplyChanges()
        {
            if ( this._grid != null )
            {
                if ( this._grid.HasColumnsInternal )
                    this._grid.ClearColumnsInternal();
                this._grid.FillFields();
            }

            base.ApplyChanges();
        }

        private void checkBoxAutoGenerateFields_CheckedChanged( object sender, EventArgs e )
        {
            // The guard keeps Apply disabled when the value has not really changed, as when OnLoad
            // syncs the checkbox.
            if ( this._grid.AutoGenerateColumns != this.checkBoxAutoGenerateFields.Checked )
            {
                this._grid.AutoGenerateColumns = this.checkBoxAutoGenerateFields.Checked;
                this.EnableApplyButton();
            }
        }

        private void btnRefresh_Click( object sender, EventArgs e )
        {
            this.RefreshSchema();
        }

        /// <summary>
        /// Any property edited in the grid, on any selected column, enables Apply.
        /// </summary>
        private void propertyGrid_PropertyValueChanged( object s, PropertyValueChangedEventArgs e )
        {
            this.EnableApplyButton();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns the icons list and the tooltip, both created with it in
            // InitializeComponent.
            if ( disposing && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ControlDataFieldsEditor ) );
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.treeViewAvailableFields = new System.Windows.Forms.TreeView();
            this.icons = new System.Windows.Forms.ImageList( this.components );
            this.listViewSelectedFields = new System.Windows.Forms.ListView();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.buttonAdd = new Infragistics.Win.Misc.UltraButton();
            this.buttonUp = new Infragistics.Win.Misc.UltraButton();
            this.buttonDown = new Infragistics.Win.Misc.UltraButton();
            this.buttonRemove = new Infragistics.Win.Misc.UltraButton();
            this.checkBoxAutoGenerateFields = new System.Windows.Forms.CheckBox();
            this.linkLabelConvert = new System.Windows.Forms.LinkLabel();
            this.labelAvailableFields = new Infragistics.Win.Misc.UltraLabel();
            this.labelProperties = new Infragistics.Win.Misc.UltraLabel();
            this.panelFields = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbSelectedFieldsHeader = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblSelectedFields = new Infragistics.Win.Misc.UltraLabel();
            this.gbAvailableFieldsHeader = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.lblAvailableFields = new Infragistics.Win.Misc.UltraLabel();
            this.gbHeader = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblFormTitle = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelPropertyGrid = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
            this.panelBody = new System.Windows.Forms.Panel();
            this.panelFields.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gbSelectedFieldsHeader ) ).BeginInit();
            this.gbSelectedFieldsHeader.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gbAvailableFieldsHeader ) ).BeginInit();
            this.gbAvailableFieldsHeader.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gbHeader ) ).BeginInit();
            this.gbHeader.SuspendLayout();
            this.panelPropertyGrid.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewAvailableFields
            // 
            resources.ApplyResources( this.treeViewAvailableFields, "treeViewAvailableFields" );
            this.treeViewAvailableFields.HideSelection = false;
            this.treeViewAvailableFields.ImageList = this.icons;
            this.treeViewAvailableFields.Name = "treeViewAvailableFields";
            // The kind nodes are built here, their texts read from the resources: Mono's serialized
            // TreeNode keeps no Name, and the editor finds the kinds by their names.
            this.treeViewAvailableFields.Nodes.AddRange( new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode( resources.GetString( "treeViewAvailableFields.Nodes" ), (int)ColumnIcons.BoundField, (int)ColumnIcons.BoundField ) { Name = "boundField" },
            new System.Windows.Forms.TreeNode( resources.GetString( "treeViewAvailableFields.Nodes1" ), (int)ColumnIcons.TemplateField, (int)ColumnIcons.TemplateField ) { Name = "templateField" },
            new System.Windows.Forms.TreeNode( resources.GetString( "treeViewAvailableFields.Nodes2" ), (int)ColumnIcons.BoundCheckbox, (int)ColumnIcons.BoundCheckbox ) { Name = "boundCheckBoxField" },
            new System.Windows.Forms.TreeNode( resources.GetString( "treeViewAvailableFields.Nodes3" ), (int)ColumnIcons.Unbound, (int)ColumnIcons.Unbound ) { Name = "unboundField" },
            new System.Windows.Forms.TreeNode( resources.GetString( "treeViewAvailableFields.Nodes4" ), (int)ColumnIcons.UnboundCheckbox, (int)ColumnIcons.UnboundCheckbox ) { Name = "unboundCheckBoxField" },
            new System.Windows.Forms.TreeNode( resources.GetString( "treeViewAvailableFields.Nodes5" ), (int)ColumnIcons.GroupField, (int)ColumnIcons.GroupField ) { Name = "groupField" }} );
            // 
            // icons
            // 
            this.icons.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "icons.ImageStream" ) ) );
            this.icons.TransparentColor = System.Drawing.Color.Transparent;
            this.icons.Images.SetKeyName( 0, "AllFields.png" );
            this.icons.Images.SetKeyName( 1, "BoundField.png" );
            this.icons.Images.SetKeyName( 2, "Field.png" );
            this.icons.Images.SetKeyName( 3, "TemplateField.png" );
            this.icons.Images.SetKeyName( 4, "BoundCheckboxField.png" );
            this.icons.Images.SetKeyName( 5, "UnboundField.png" );
            this.icons.Images.SetKeyName( 6, "UnboundCheckBoxField.png" );
            // 
            // listViewSelectedFields
            // 
            resources.ApplyResources( this.listViewSelectedFields, "listViewSelectedFields" );
            this.listViewSelectedFields.HideSelection = false;
            this.listViewSelectedFields.MultiSelect = false;
            this.listViewSelectedFields.Name = "listViewSelectedFields";
            this.listViewSelectedFields.SmallImageList = this.icons;
            this.listViewSelectedFields.UseCompatibleStateImageBehavior = false;
            this.listViewSelectedFields.View = System.Windows.Forms.View.List;
            this.listViewSelectedFields.SelectedIndexChanged += new System.EventHandler( this.listViewSelectedFields_SelectedIndexChanged );
            // 
            // propertyGrid
            // 
            resources.ApplyResources( this.propertyGrid, "propertyGrid" );
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler( this.propertyGrid_PropertyValueChanged );
            // 
            // buttonAdd
            // 
            resources.ApplyResources( this.buttonAdd, "buttonAdd" );
            appearance1.Image = global::Infragistics.Web.UI.Design.Properties.Resources.addIcon12_12;
            this.buttonAdd.Appearance = appearance1;
            this.buttonAdd.ImageSize = new System.Drawing.Size( 12, 12 );
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.StyleSetName = "btnASBase";
            this.toolTip1.SetToolTip( this.buttonAdd, resources.GetString( "buttonAdd.ToolTip" ) );
            this.buttonAdd.Click += new System.EventHandler( this.buttonAdd_Click );
            // 
            // buttonUp
            // 
            resources.ApplyResources( this.buttonUp, "buttonUp" );
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.StyleSetName = "btnMoveUpTrans";
            this.toolTip1.SetToolTip( this.buttonUp, resources.GetString( "buttonUp.ToolTip" ) );
            this.buttonUp.Click += new System.EventHandler( this.buttonUp_Click );
            // 
            // buttonDown
            // 
            resources.ApplyResources( this.buttonDown, "buttonDown" );
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.StyleSetName = "btnMoveDownTrans";
            this.toolTip1.SetToolTip( this.buttonDown, resources.GetString( "buttonDown.ToolTip" ) );
            this.buttonDown.Click += new System.EventHandler( this.buttonDown_Click );
            // 
            // buttonRemove
            // 
            resources.ApplyResources( this.buttonRemove, "buttonRemove" );
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.StyleSetName = "btnRemoveTrans";
            this.toolTip1.SetToolTip( this.buttonRemove, resources.GetString( "buttonRemove.ToolTip" ) );
            this.buttonRemove.Click += new System.EventHandler( this.buttonRemove_Click );
            // 
            // checkBoxAutoGenerateFields
            // 
            resources.ApplyResources( this.checkBoxAutoGenerateFields, "checkBoxAutoGenerateFields" );
            this.checkBoxAutoGenerateFields.Name = "checkBoxAutoGenerateFields";
            this.toolTip1.SetToolTip( this.checkBoxAutoGenerateFields, resources.GetString( "checkBoxAutoGenerateFields.ToolTip" ) );
            this.checkBoxAutoGenerateFields.UseVisualStyleBackColor = true;
            this.checkBoxAutoGenerateFields.CheckedChanged += new System.EventHandler( this.checkBoxAutoGenerateFields_CheckedChanged );
            // 
            // linkLabelConvert
            // 
            resources.ApplyResources( this.linkLabelConvert, "linkLabelConvert" );
            this.linkLabelConvert.Name = "linkLabelConvert";
            this.linkLabelConvert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelConvert_LinkClicked );
            // 
            // labelAvailableFields
            // 
            resources.ApplyResources( this.labelAvailableFields, "labelAvailableFields" );
            this.labelAvailableFields.Name = "labelAvailableFields";
            // 
            // labelProperties
            // 
            resources.ApplyResources( this.labelProperties, "labelProperties" );
            this.labelProperties.Name = "labelProperties";
            // 
            // panelFields
            // 
            this.panelFields.BackColor = System.Drawing.Color.White;
            this.panelFields.Controls.Add( this.panel1 );
            this.panelFields.Controls.Add( this.gbSelectedFieldsHeader );
            this.panelFields.Controls.Add( this.treeViewAvailableFields );
            this.panelFields.Controls.Add( this.gbAvailableFieldsHeader );
            this.panelFields.Controls.Add( this.checkBoxAutoGenerateFields );
            this.panelFields.Controls.Add( this.linkLabelConvert );
            this.panelFields.Controls.Add( this.labelAvailableFields );
            resources.ApplyResources( this.panelFields, "panelFields" );
            this.panelFields.MinimumSize = new System.Drawing.Size( 300, 380 );
            this.panelFields.Name = "panelFields";
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.listViewSelectedFields );
            this.panel1.Controls.Add( this.panel2 );
            resources.ApplyResources( this.panel1, "panel1" );
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ) );
            this.panel2.Controls.Add( this.buttonUp );
            this.panel2.Controls.Add( this.buttonRemove );
            this.panel2.Controls.Add( this.buttonDown );
            resources.ApplyResources( this.panel2, "panel2" );
            this.panel2.Name = "panel2";
            // 
            // gbSelectedFieldsHeader
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
            this.gbSelectedFieldsHeader.Appearance = appearance2;
            this.gbSelectedFieldsHeader.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
            this.gbSelectedFieldsHeader.Controls.Add( this.lblSelectedFields );
            resources.ApplyResources( this.gbSelectedFieldsHeader, "gbSelectedFieldsHeader" );
            this.gbSelectedFieldsHeader.Name = "gbSelectedFieldsHeader";
            this.gbSelectedFieldsHeader.StyleSetName = "gbSubHeader";
            // 
            // lblSelectedFields
            // 
            resources.ApplyResources( this.lblSelectedFields, "lblSelectedFields" );
            this.lblSelectedFields.Name = "lblSelectedFields";
            this.lblSelectedFields.StyleSetName = "lblSubHeader";
            // 
            // gbAvailableFieldsHeader
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
            this.gbAvailableFieldsHeader.Appearance = appearance3;
            this.gbAvailableFieldsHeader.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
            this.gbAvailableFieldsHeader.Controls.Add( this.btnRefresh );
            this.gbAvailableFieldsHeader.Controls.Add( this.lblAvailableFields );
            this.gbAvailableFieldsHeader.Controls.Add( this.buttonAdd );
            resources.ApplyResources( this.gbAvailableFieldsHeader, "gbAvailableFieldsHeader" );
            this.gbAvailableFieldsHeader.Name = "gbAvailableFieldsHeader";
            this.gbAvailableFieldsHeader.StyleSetName = "gbSubHeader";
            // 
            // btnRefresh
            // 
            resources.ApplyResources( this.btnRefresh, "btnRefresh" );
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.StyleSetName = "btnRefresh";
            this.toolTip1.SetToolTip( this.btnRefresh, resources.GetString( "btnRefresh.ToolTip" ) );
            this.btnRefresh.Click += new System.EventHandler( this.btnRefresh_Click );
            // 
            // lblAvailableFields
            // 
            resources.ApplyResources( this.lblAvailableFields, "lblAvailableFields" );
            this.lblAvailableFields.Name = "lblAvailableFields";
            this.lblAvailableFields.StyleSetName = "lblSubHeader";
            // 
            // gbHeader
            // 
            this.gbHeader.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
            this.gbHeader.Controls.Add( this.ultraLabel1 );
            this.gbHeader.Controls.Add( this.lblFormTitle );
            resources.ApplyResources( this.gbHeader, "gbHeader" );
            this.gbHeader.Name = "gbHeader";
            this.gbHeader.StyleSetName = "gbHeader";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources( this.ultraLabel1, "ultraLabel1" );
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.StyleSetName = "lblBody";
            // 
            // lblFormTitle
            // 
            resources.ApplyResources( this.lblFormTitle, "lblFormTitle" );
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.StyleSetName = "lblHeader";
            // 
            // splitter1
            // 
            resources.ApplyResources( this.splitter1, "splitter1" );
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // panelPropertyGrid
            // 
            this.panelPropertyGrid.Controls.Add( this.propertyGrid );
            resources.ApplyResources( this.panelPropertyGrid, "panelPropertyGrid" );
            this.panelPropertyGrid.Name = "panelPropertyGrid";
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add( this.panelPropertyGrid );
            this.panelBody.Controls.Add( this.splitter1 );
            this.panelBody.Controls.Add( this.panelFields );
            resources.ApplyResources( this.panelBody, "panelBody" );
            this.panelBody.Name = "panelBody";
            // 
            // ControlDataFieldsEditor
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.panelBody );
            this.Controls.Add( this.gbHeader );
            this.Controls.Add( this.labelProperties );
            this.MinimumSize = new System.Drawing.Size( 500, 400 );
            this.Name = "ControlDataFieldsEditor";
            this.panelFields.ResumeLayout( false );
            this.panelFields.PerformLayout();
            this.panel1.ResumeLayout( false );
            this.panel2.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.gbSelectedFieldsHeader ) ).EndInit();
            this.gbSelectedFieldsHeader.ResumeLayout( false );
            this.gbSelectedFieldsHeader.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gbAvailableFieldsHeader ) ).EndInit();
            this.gbAvailableFieldsHeader.ResumeLayout( false );
            this.gbAvailableFieldsHeader.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gbHeader ) ).EndInit();
            this.gbHeader.ResumeLayout( false );
            this.gbHeader.PerformLayout();
            this.panelPropertyGrid.ResumeLayout( false );
            this.panelBody.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container that disposes the ImageList and ToolTip with this control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds six top-level kind nodes found by Name; schema-field children sit under the first
        /// three.
        /// </summary>
        private TreeView treeViewAvailableFields;
        /// <summary>
        /// Mirrors the edited collection in order; each item's Tag is the column object it stands
        /// for.
        /// </summary>
        private ListView listViewSelectedFields;
        private PropertyGrid propertyGrid;
        private global::Infragistics.Win.Misc.UltraButton buttonAdd;
        private global::Infragistics.Win.Misc.UltraButton buttonUp;
        private global::Infragistics.Win.Misc.UltraButton buttonDown;
        private global::Infragistics.Win.Misc.UltraButton buttonRemove;
        private CheckBox checkBoxAutoGenerateFields;
        private LinkLabel linkLabelConvert;
        private global::Infragistics.Win.Misc.UltraLabel labelAvailableFields;
        private global::Infragistics.Win.Misc.UltraLabel labelProperties;
        /// <summary>
        /// Shared by the tree and the list; ColumnIcons values index into it.
        /// </summary>
        private ImageList icons;

        private System.Windows.Forms.Panel panelFields;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelPropertyGrid;
        private global::Infragistics.Win.Misc.UltraLabel lblAvailableFields;
        /// <summary>
        /// Both link texts are loaded once per instance, and the selection and convert handlers
        /// switch between them.
        /// </summary>
        private string ConvertToTemplate = SR.GetString( "ConvertToTemplate" );
        private string ConvertFromTemplate = SR.GetString( "ConvertFromTemplate" );
        private ToolTip toolTip1;
        private global::Infragistics.Win.Misc.UltraGroupBox gbHeader;
        private System.Windows.Forms.Panel panelBody;
        private global::Infragistics.Win.Misc.UltraLabel lblFormTitle;
        private global::Infragistics.Win.Misc.UltraGroupBox gbAvailableFieldsHeader;
        private global::Infragistics.Win.Misc.UltraButton btnRefresh;
        private global::Infragistics.Win.Misc.UltraGroupBox gbSelectedFieldsHeader;
        private global::Infragistics.Win.Misc.UltraLabel lblSelectedFields;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
