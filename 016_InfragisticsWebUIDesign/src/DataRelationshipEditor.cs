/*
 * A Windows Forms editor that defines the parent and child columns of a data relation for a
 * hierarchical data source designer. The parent side is fixed from the designer's parent data
 * view. The child side is picked from the flat IDataSource components found in the same design
 * container, or, when adding, from a newly created one. A grid of paired combo cells, filled from
 * each data source's schema, holds the column pairs, and it always keeps a blank row at the
 * bottom. The OK click saves only after IsFormValid has passed. The save then either adds a
 * relation (and, if needed, a child data view) or replaces the existing columns, and applies the
 * change through the designer.
 */
namespace Infragistics.Web.UI.Design
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Drawing;

    /// <summary>
    /// Defines the relationship between two <see cref="DataSourceControls.DataView"/>(s).
    /// </summary>
    public class DataRelationshipEditor : DesignerUserControlBase
    {
        #region Private members

        private DataSourceControls.WebHierarchicalDataSource _dataSource;
        private HierarchicalDataSourceDesigner _designer;
        /// <summary>
        /// Keyed by each data source control's ID and filled once by LoadAvailableDataSources; its
        /// keys are the items of both data source combos.
        /// </summary>
        private Dictionary<string, IDataSource> _dataSources;
        /// <summary>
        /// Result of the most recent IsFormValid call; okButton_Click saves only when it is true,
        /// and it starts false until IsFormValid runs.
        /// </summary>
        private bool _isFormValid;
        /// <summary>
        /// Chooses between the Edit and AddNew paths, both in the constructor and in
        /// SaveRelationship.
        /// </summary>
        private RelationshipEditorMode _mode;

        // =========================================================================
        #endregion

        #region Constructors

        public DataRelationshipEditor(HierarchicalDataSourceDesigner designer, RelationshipEditorMode mode)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The grid columns must exist before any AddColumnsGridRow call, because rows find
            // their cells by the column names set there.
            InitializeLabels();

            InitializeColumnsGrid();


            // The designer must be stored before LoadAvailableDataSources and the designer queries
            // below, which all read it.
            _designer = designer;
            _dataSource = designer.Component as DataSourceControls.WebHierarchicalDataSource;
            _mode = mode;

            // Load available DataSources
            LoadAvailableDataSources();

            DataSourceControls.DataView parentDataView = _designer.GetParentDataView();

            // The parent source combo is disabled and hidden, but its Text still holds the parent
            // DataSourceID that AddColumnsGridRow and PrefillParentPrimaryKeysColumns use for
            // schema lookups.
            PopulateDataSourceCombo(this.cbParentDataSource, parentDataView.DataSourceID, false);

            // Edit mode locks the child source to the existing child data view and rebuilds the
            // grid from the relation's current column pairs, followed by one blank row.
            if (_mode == RelationshipEditorMode.Edit)
            {
                DataSourceControls.DataView childDataView = _designer.GetChildDataView();

                PopulateDataSourceCombo(this.cbChildDataSource, childDataView.DataSourceID, false);

                dgvColumns.Rows.Clear();
                // If the designer returns null or unequal-length arrays, no pair rows are added
                // and only the trailing blank row appears.
                PopulateRelationColumns(_designer.GetDataRelationParentColumns(), _designer.GetDataRelationChildColumns());
                AddColumnsGridRow(null, null);
            }
            else
            {
                // AddNew leaves the child combo enabled with nothing selected; the grid stays
                // empty until a child source is chosen.
                PopulateDataSourceCombo(this.cbChildDataSource, null, true);

                // The create-new label is appended as the last item;
                // cbChildDataSource_SelectedIndexChanged inserts new ids just before it, so it
                // stays last.
                cbChildDataSource.Items.Add(SR.GetString("NewDataSourceLabel"));
            }

            string parentDataViewName = parentDataView.DataMember;
            cbParentDataView.Items.Add(parentDataViewName);
            cbParentDataView.Text = parentDataViewName;
            cbParentDataView.Enabled = false;

            // The child view is fixed to "DefaultView". SaveRelationship's same-view test
            // therefore matches only when the parent's DataMember is also "DefaultView".
            cbChildDataView.Items.Add("DefaultView");
            cbChildDataView.Text = "DefaultView";
            cbChildDataView.Enabled = false;

            // Built from the parent DataSourceID and the literal view name, e.g. an ID of "Orders"
            // gives "Orders.DefaultView".
            this.lblParentDataSource.Text = parentDataView.DataSourceID + "." + "DefaultView";
        }


        /// <summary>
        /// Hooks up the OK button of the parent form.
        /// </summary>
        public void InitializeEvents()
        {
            // Hook up the OK button of the parent dialog
            ((ParentForm as DesignerFormBase).Controls.Find("Ok", true)[0] as Button).Click += new EventHandler(okButton_Click);
        }

        /// <summary>
        /// Creates the two combo columns; their Name values "parentColumn" and "childColumn" are
        /// the keys every row lookup uses.
        /// </summary>
        private void InitializeColumnsGrid()
        {
            CustomGridViewComboBoxColumn parentCombo = new CustomGridViewComboBoxColumn();
            CustomGridViewComboBoxColumn childCombo = new CustomGridViewComboBoxColumn();
            
            this.dgvColumns.Columns.AddRange(new CustomGridViewComboBoxColumn[] { parentCombo, childCombo });
    
            parentCombo.AutoComplete = false;
            parentCombo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // With DisplayStyle Nothing, a cell shows no drop-down button until it enters editing.
            parentCombo.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            parentCombo.HeaderText = SR.GetString("ParentColumns");
            parentCombo.Name = "parentColumn";
            
            childCombo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            childCombo.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            childCombo.HeaderText = SR.GetString("ChildColumns");
            childCombo.Name = "childColumn";
        }


        /// <summary>
        /// Refills the combo from the dictionary keys in enumeration order; Text is set only when a
        /// selection is given.
        /// </summary>
        private void PopulateDataSourceCombo(ComboBox combo, string selectedItem, bool isEnabled)
        {
            combo.Items.Clear();

            foreach (string itemName in _dataSources.Keys)
            {
                combo.Items.Add(itemName);
            }

            if (selectedItem != null)
            {
                combo.Text = selectedItem;
            }

            combo.Enabled = isEnabled;
        }

        /// <summary>
        /// Pairs the arrays by index, e.g. ["Id","Code"] with ["ParentId","ParentCode"] gives two
        /// rows, Id to ParentId and Code to ParentCode. Null arrays or unequal lengths add no rows.
        /// </summary>
        private void PopulateRelationColumns(string[] parentColumns, string[] childColumns)
        {
            // Rel columns
            if (parentColumns == null || childColumns == null || parentColumns.Length != childColumns.Length)
            {
                return;
            }

            for (int i = 0; i < parentColumns.Length; i++)
            {
                AddColumnsGridRow(parentColumns[i], childColumns[i]);
            }
        }

        /// <summary>
        /// Populates the given combo with prpoerties from the specified data source.
        /// </summary>
        /// <param name="dataSourceId"></param>
        /// <param name="comboBoxCell"></param>
        /// <param name="selectItem"></param>
        private void PopulateColumnsComboBoxCell(string dataSourceId, CustomGridComboBoxCell comboBoxCell, string selectItem)
        {
            // Any failure (no schema, or a preselected field not in it) is shown in a message box
            // and swallowed, so the cell keeps whatever items were added before the failure.
            try
            {
                // Clearing first lets the same cell be refilled without duplicate items.
                comboBoxCell.Items.Clear();

                System.Web.UI.Design.IDataSourceViewSchema schema = _designer.GetDataSourceSchema(dataSourceId);
                if (schema == null)
                {
                    throw new Exception(SR.GetString("DataSourceNotCorrectlySetup", dataSourceId));
                }

                // The leading empty item lets the user clear one side of a pair; IsFormValid and
                // SaveRelationship ignore rows where both sides are empty.
                comboBoxCell.Items.Add(new CustomGridComboBoxItem(string.Empty));

                foreach (System.Web.UI.Design.IDataSourceFieldSchema field in schema.GetFields())
                {
                    if (field.PrimaryKey)
                    {
                        // The icon constants index ilIcons, whose image 0 is the key icon and
                        // image 1 the column icon.
                        comboBoxCell.Items.Add(new CustomGridComboBoxItem(field.Name, ilIcons, ICON_PRIMARY_KEY_COLUMN));
                    }
                    else
                    {
                        comboBoxCell.Items.Add(new CustomGridComboBoxItem(field.Name, ilIcons, ICON_STANDARD_COLUMN));
                    }
                }

                if (selectItem != null)
                {
                    // The value is assigned only if it is one of the schema field names; otherwise
                    // the message box reports it and the cell stays unselected.
                    if (!comboBoxCell.ContainsItem(selectItem))
                    {
                        throw new ArgumentException(SR.GetString("DataSourceDoesNotContainField", dataSourceId, selectItem));
                    }
                    comboBoxCell.Value = selectItem;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void InitializeLabels()
        {
            this.label3.Text = SR.GetString("FieldsToJoin");
            this.label4.Text = SR.GetString("ChildDataSource");
            this.label2.Text = SR.GetString("ParentDataSource");
        }

        /// <summary>
        /// Adds a row and fills each side from the schema of the data source currently named in the
        /// matching combo's Text.
        /// </summary>
        private void AddColumnsGridRow(String selectParentColumn, String selectChildColumn)
        {
            int i = this.dgvColumns.Rows.Add();

            CustomGridComboBoxCell parentCombo = (CustomGridComboBoxCell)this.dgvColumns.Rows[i].Cells["parentColumn"];
            CustomGridComboBoxCell childCombo = (CustomGridComboBoxCell)this.dgvColumns.Rows[i].Cells["childColumn"];

            PopulateColumnsComboBoxCell(this.cbParentDataSource.Text, parentCombo, selectParentColumn);
            PopulateColumnsComboBoxCell(this.cbChildDataSource.Text, childCombo, selectChildColumn);
        }


        
        /// <summary>
        /// Adds one row per primary key field of the parent schema, with the parent side
        /// preselected and the child side blank. For example, keys OrderId and LineNo give two
        /// rows. A null schema adds nothing and shows no message.
        /// </summary>
        private void PrefillParentPrimaryKeysColumns()
        {
            System.Web.UI.Design.IDataSourceViewSchema schema = _designer.GetDataSourceSchema(cbParentDataSource.Text);
            if (schema == null)
            {
                return;
            }

            foreach (System.Web.UI.Design.IDataSourceFieldSchema field in schema.GetFields())
            {
                if (field.PrimaryKey)
                {
                    AddColumnsGridRow(field.Name, null);
                }
            }
            return;
        }

        /// <summary>
        /// Scans every component in the designer's site container and keeps IDataSource components
        /// that are not hierarchical, keyed by their Control ID. If any step throws, e.g. Add on a
        /// repeated ID, the message box shows it and the dictionary keeps only the entries added
        /// before.
        /// </summary>
        private void LoadAvailableDataSources()
        {
            _dataSources = new Dictionary<string, IDataSource>();

            try
            {
                // Iterate over all components on the form
                foreach (System.ComponentModel.IComponent component in _designer.Component.Site.Container.Components)
                {
                    if (component is System.Web.UI.IDataSource && (!(component is IHierarchicalDataSource)))
                    {
                        string id = (component as System.Web.UI.Control).ID;

                        _dataSources.Add(id, component as System.Web.UI.IDataSource);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Checkes if the created relationship is valid.
        /// The relationship is not valid if any row has only one of its parent and child columns set.
        /// </summary>
        /// <returns></returns>
        public override bool IsFormValid()
        {
            // Resets the flag on each call. A row passes when both sides are set or both are
            // empty. For example, ("Id","") fails with a message and stops the loop, while ("","")
            // is skipped.
            _isFormValid = true;

            int count = this.dgvColumns.Rows.Count;
            for (int currRow = 0; currRow < count; currRow++)
            {
                String currParentValue = this.dgvColumns.Rows[currRow].Cells["parentColumn"].Value as String;
                String currChildValue = this.dgvColumns.Rows[currRow].Cells["childColumn"].Value as String;

                if ((!String.IsNullOrEmpty(currParentValue)) ||
                        (!String.IsNullOrEmpty(currChildValue)))
                {
                    if ((String.IsNullOrEmpty(currParentValue)) ||
                            (String.IsNullOrEmpty(currChildValue)))
                    {
                        MessageBox.Show(SR.GetString("RelationshipMustHaveMatchingColumns"));
                        _isFormValid = false;
                        break;
                    }
                }
            }

            return _isFormValid;
        }

        #endregion // Constructors
        // =========================================================================

        #region Public properties

        public RelationshipEditorMode Mode
        {
            get { return _mode; }
            // Changing Mode after construction affects only SaveRelationship, since the
            // constructor has already set up the combos and grid.
            set { _mode = value; }
        }

        #endregion // Public properties
        // =========================================================================

        #region Event handlers

        private void okButton_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless the last IsFormValid call passed.
            if (!_isFormValid)
            {
                return;
            }

            // Errors raised by the designer while saving are shown to the user, not rethrown.
            try
            {
                SaveRelationship();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Collects the rows with at least one side set, into two lists whose equal indexes form
        /// the column pairs.
        /// </summary>
        private void SaveRelationship()
        {
            int count = this.dgvColumns.Rows.Count;
            List<String> parentColumnsList = new List<string>(count);
            List<String> childColumnsList = new List<string>(count);


            for (int currRow = 0; currRow < count; currRow++)
            {
                String parentCurrent = this.dgvColumns.Rows[currRow].Cells["parentColumn"].Value as String;
                String childCurrent = this.dgvColumns.Rows[currRow].Cells["childColumn"].Value as String;

                if ((!String.IsNullOrEmpty(parentCurrent)) || (!String.IsNullOrEmpty(childCurrent)))
                {
                    parentColumnsList.Add(parentCurrent);
                    childColumnsList.Add(childCurrent);
                }
            }


            // With no pairs, it returns before ApplyChanges, so the designer is left unchanged.
            if (parentColumnsList.Count < 1)
            {
                return; // No columns pairs defined
            }

            if (_mode == RelationshipEditorMode.AddNew)
            {
                // When the child is the same source and view as the parent, the relation is added
                // with no child view name and the flag set to true. Otherwise, a data view is
                // first created for the child source and the relation targets its returned name.
                if ((cbChildDataSource.Text == cbParentDataSource.Text) && (cbChildDataView.Text == cbParentDataView.Text))
                {
                    _designer.AddDataRelation(parentColumnsList.ToArray(), childColumnsList.ToArray(), null, true);
                }
                else
                {
                    string childDataViewName = _designer.AddDataView(cbChildDataSource.Text, cbChildDataView.Text);

                    _designer.AddDataRelation(parentColumnsList.ToArray(), childColumnsList.ToArray(), childDataViewName, false);
                }
            }
            else
            {
                // Edit mode replaces the existing relation's column lists instead of creating a
                // relation.
                _designer.SetDataRelationColumns(parentColumnsList.ToArray(), childColumnsList.ToArray());
            }

            ((IDesignerBase)_designer).ApplyChanges();
        }

        private void cbChildDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting SelectedItem to null below raises this handler again with no selection; this
            // return ends that call.
            if (cbChildDataSource.SelectedItem == null)
            {
                return;
            }

            if (cbChildDataSource.SelectedItem.ToString() == SR.GetString("NewDataSourceLabel"))
            {
                // An empty returned id is treated as no data source created, and the selection is
                // cleared.
                string newDataSourceId = _designer.CreateDataSource(false);

                if (newDataSourceId != string.Empty)
                {
                    // Inserting at Count - 1 keeps the create-new label last. Selecting the new id
                    // raises this handler again for that id, and that inner call rebuilds the grid
                    // before this one continues.
                    cbChildDataSource.Items.Insert(cbChildDataSource.Items.Count - 1, newDataSourceId);
                    cbChildDataSource.SelectedItem = newDataSourceId;
                }
                else
                {
                    cbChildDataSource.SelectedItem = null;
                    return;
                }
            }

            // Switching the child source discards all pairs and restarts with parent primary key
            // rows plus one blank row.
            dgvColumns.Rows.Clear();
            PrefillParentPrimaryKeysColumns();
            AddColumnsGridRow(null, null);
        }

        private void dgvColumns_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox comboBox = e.Control as ComboBox;

            if (comboBox == null)
            {
                return;
            }

            // The grid reuses its editing control across cells, so the handler is removed before
            // being added to keep it from being attached more than once.
            comboBox.SelectedIndexChanged -= new EventHandler(columnsCombo_SelectedIndexChanged);
            comboBox.SelectedIndexChanged += new EventHandler(columnsCombo_SelectedIndexChanged);
        }

        private void columnsCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl combo = sender as DataGridViewComboBoxEditingControl;
            // Any selection change in the last row, including picking the empty item, appends a
            // new blank row, so a blank row stays at the bottom.
            if (combo != null && combo.EditingControlRowIndex == this.dgvColumns.Rows.Count - 1)
            {
                this.AddColumnsGridRow(null, null);
            }
        }
        #endregion

        #region Respurces/Constnats

        private const int ICON_PRIMARY_KEY_COLUMN = 0;
        private const int ICON_STANDARD_COLUMN = 1;

        // =========================================================================
        #endregion

        #region Misc Components

        #region [Automatically Generated] Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here; base.Dispose handles the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.Windows.Forms.ComboBox cbParentDataView;
        private System.Windows.Forms.ComboBox cbChildDataView;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dgvColumns;
        private System.Windows.Forms.ComboBox cbParentDataSource;
        private System.Windows.Forms.ComboBox cbChildDataSource;
        private System.Windows.Forms.ImageList ilIcons;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblParentDataSource;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataRelationshipEditor));
            this.cbParentDataView = new System.Windows.Forms.ComboBox();
            this.cbChildDataView = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dgvColumns = new System.Windows.Forms.DataGridView();
            this.cbParentDataSource = new System.Windows.Forms.ComboBox();
            this.cbChildDataSource = new System.Windows.Forms.ComboBox();
            this.ilIcons = new System.Windows.Forms.ImageList(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblParentDataSource = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbParentDataView
            // 
            this.cbParentDataView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParentDataView.DropDownWidth = 260;
            this.cbParentDataView.FormattingEnabled = true;
            this.cbParentDataView.Location = new System.Drawing.Point(256, 38);
            this.cbParentDataView.Name = "cbParentDataView";
            this.cbParentDataView.Size = new System.Drawing.Size(193, 21);
            this.cbParentDataView.TabIndex = 0;
            this.cbParentDataView.Visible = false;
            // 
            // cbChildDataView
            // 
            this.cbChildDataView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChildDataView.DropDownWidth = 260;
            this.cbChildDataView.FormattingEnabled = true;
            this.cbChildDataView.Location = new System.Drawing.Point(162, 26);
            this.cbChildDataView.Name = "cbChildDataView";
            this.cbChildDataView.Size = new System.Drawing.Size(146, 21);
            this.cbChildDataView.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(40, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Specify Fields to Join";
            // 
            // dgvColumns
            // 
            this.dgvColumns.AllowUserToAddRows = false;
            this.dgvColumns.AllowUserToDeleteRows = false;
            this.dgvColumns.AllowUserToResizeRows = false;
            this.dgvColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            this.dgvColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColumns.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvColumns.Location = new System.Drawing.Point(43, 181);
            this.dgvColumns.MultiSelect = false;
            this.dgvColumns.Name = "dgvColumns";
            this.dgvColumns.RowHeadersVisible = false;
            this.dgvColumns.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvColumns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvColumns.ShowCellErrors = false;
            this.dgvColumns.ShowCellToolTips = false;
            this.dgvColumns.ShowEditingIcon = false;
            this.dgvColumns.ShowRowErrors = false;
            this.dgvColumns.Size = new System.Drawing.Size(433, 260);
            this.dgvColumns.TabIndex = 5;
            this.dgvColumns.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvColumns_EditingControlShowing);
            // 
            // cbParentDataSource
            // 
            this.cbParentDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParentDataSource.DropDownWidth = 260;
            this.cbParentDataSource.FormattingEnabled = true;
            this.cbParentDataSource.Location = new System.Drawing.Point(256, 11);
            this.cbParentDataSource.Name = "cbParentDataSource";
            this.cbParentDataSource.Size = new System.Drawing.Size(106, 21);
            this.cbParentDataSource.TabIndex = 0;
            this.cbParentDataSource.Visible = false;
            // 
            // cbChildDataSource
            // 
            this.cbChildDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChildDataSource.DropDownWidth = 260;
            this.cbChildDataSource.FormattingEnabled = true;
            this.cbChildDataSource.Location = new System.Drawing.Point(9, 26);
            this.cbChildDataSource.Name = "cbChildDataSource";
            this.cbChildDataSource.Size = new System.Drawing.Size(136, 21);
            this.cbChildDataSource.TabIndex = 1;
            this.cbChildDataSource.SelectedIndexChanged += new System.EventHandler(this.cbChildDataSource_SelectedIndexChanged);
            // 
            // ilIcons
            // 
            this.ilIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilIcons.ImageStream")));
            this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.ilIcons.Images.SetKeyName(0, "Key.png");
            this.ilIcons.Images.SetKeyName(1, "Column.png");
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(142, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 41);
            this.label7.TabIndex = 7;
            this.label7.Text = ".";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Controls.Add(this.pictureBox3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.cbParentDataSource);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.cbParentDataView);
            this.panel2.Controls.Add(this.dgvColumns);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(482, 447);
            this.panel2.TabIndex = 9;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Infragistics.Web.UI.Design.Properties.Resources.LinkVertical;
            this.pictureBox4.Location = new System.Drawing.Point(48, 145);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(7, 14);
            this.pictureBox4.TabIndex = 11;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Infragistics.Web.UI.Design.Properties.Resources.LinkVertical;
            this.pictureBox3.Location = new System.Drawing.Point(48, 63);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(7, 14);
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(237)))), ((int)(((byte)(205)))));
            this.panel4.Controls.Add(this.cbChildDataSource);
            this.panel4.Controls.Add(this.cbChildDataView);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Location = new System.Drawing.Point(43, 81);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(319, 59);
            this.panel4.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Child DataSource";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Infragistics.Web.UI.Design.Properties.Resources.ChildConnector;
            this.pictureBox2.Location = new System.Drawing.Point(20, 66);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(17, 35);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.lblParentDataSource);
            this.panel3.Location = new System.Drawing.Point(8, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(228, 47);
            this.panel3.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Parent DataSource";
            // 
            // lblParentDataSource
            // 
            this.lblParentDataSource.AutoSize = true;
            this.lblParentDataSource.Location = new System.Drawing.Point(7, 25);
            this.lblParentDataSource.Name = "lblParentDataSource";
            this.lblParentDataSource.Size = new System.Drawing.Size(113, 13);
            this.lblParentDataSource.TabIndex = 0;
            this.lblParentDataSource.Text = "DataSource.DataView";
            // 
            // DataRelationshipEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Name = "DataRelationshipEditor";
            this.Size = new System.Drawing.Size(482, 447);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        // =========================================================================
        #endregion
    }
}
