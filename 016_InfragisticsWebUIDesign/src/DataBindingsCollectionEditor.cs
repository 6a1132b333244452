/*
 * A design-time panel that lists a web control's data bindings beside a tree of its data source's
 * view schemas, with a property grid for editing. The constructor finds the control through the
 * designer and fills the list from the provider's existing bindings. InitializeBindings then
 * builds the tree from the hierarchical designer view and attaches a matching schema to each
 * listed binding. Adding a binding takes the selected node's name as its DataMember and reuses an
 * existing list entry when DataMember and Depth match. Adds, removals and property-grid edits call
 * EnableApplyButton.
 */
namespace Infragistics.Web.UI.Design
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.Design;
	using System.Windows.Forms;
	using System.Collections;
	using Infragistics.Web.UI.Framework.Data;

	public class DataBindingsCollectionEditor : DesignerUserControlBase
	{
		private IProvideDataBindingInfo _infoProvider;
		private System.Web.UI.Design.ControlDesigner _designer;
		private System.Web.UI.WebControls.WebControl _webControl;
		private System.IServiceProvider _serviceProvider;

		/// <summary>
		/// The provider must be a ControlDesigner whose Component is a WebControl; otherwise
		/// _designer or _webControl is null and the following line throws. The control's Site
		/// becomes the service provider that InitializeBindings uses.
		/// </summary>
		public DataBindingsCollectionEditor(IProvideDataBindingInfo infoProvider)
		{
			_infoProvider = infoProvider;
			_designer = infoProvider as System.Web.UI.Design.ControlDesigner;
			_webControl = _designer.Component as WebControl;
			_serviceProvider = _webControl.Site;

			InitializeComponent();
			
			Infragistics.Web.UI.Framework.Data.DataBindingCollection bindings = _infoProvider.GetDataBindings();
			
			if (bindings != null)
			{
				LoadItems(bindings, _schemaTreeView.Nodes);
			}

			if (_schemaTreeView.Nodes.Count > 0)
			{
				_schemaTreeView.SelectedNode = _schemaTreeView.Nodes[0];
			}	
		}

		/// <summary>
		/// Each binding becomes a list entry shown by its DataMember; PopulateChildSchemas later
		/// matches these entries to schema nodes.
		/// </summary>
		protected void LoadItems(Infragistics.Web.UI.Framework.Data.DataBindingCollection dataBindings, System.Windows.Forms.TreeNodeCollection treeNodes)
		{
			foreach (Infragistics.Web.UI.Framework.Data.DataBinding b in dataBindings)
			{
				BindingListViewItem item = new BindingListViewItem(b);
				_bindingList.Items.Add(item);
			}
		}

		protected void AddDataBinding_Click(object sender, EventArgs e)
		{
			IList bindings = _infoProvider.GetDataBindings();

			if (_schemaTreeView.SelectedNode == null)
				return;

			System.Windows.Forms.TreeNode tableNode = _schemaTreeView.SelectedNode;
			if (tableNode != null)
			{
				Infragistics.Web.UI.Framework.Data.DataBinding binding;
				// The provider creates the binding before the duplicate check, so when an equal
				// entry already exists the new binding is removed again below.
				binding = _infoProvider.AddDataBinding(bindings);

				BindingListViewItem item = new BindingListViewItem(binding);

				binding.DataMember = tableNode.Text;

				// Save the depth of the node in the source control, since
				// depths are used to distinguish duplicate DataMember
				// values.
				if(((SchemaTreeNode)tableNode).Duplicate == true)
				{
					// Depth is the node's level in the tree, with roots at 0: a FullPath of three
					// separator-joined names splits into 3 parts, giving depth 2, the same depth
					// PopulateChildSchemas passed for that node.
					char[] separator = {this._schemaTreeView.PathSeparator[0]};
					binding.Depth = tableNode.FullPath.Split(separator).Length - 1;
				}

				// Save the table schema for this node in the source
				// control.
				((System.Web.UI.IDataSourceViewSchemaAccessor) binding).DataSourceViewSchema = ((SchemaTreeNode)tableNode).Schema;

				item.Text = binding.DataMember;

				// IndexOf compares by BindingListViewItem.Equals, so a match means an entry with
				// the same DataMember and Depth.
				int index = _bindingList.Items.IndexOf(item);

				// if this is a new item then add it to the list
				if (index == -1)
				{
					_bindingList.Items.Add(item);
				}
				else //already exists so remove the new binding and use the existing item
				{
					_infoProvider.RemoveDataBinding(item.Binding);
					item = (BindingListViewItem)_bindingList.Items[index];
				}

				_bindingList.SelectedIndex = -1;
				item.Selected = true;
				// The grid is pointed at the binding directly, so the new or reused binding can be
				// edited right after the add.
				propertyGrid.SelectedObject = item.Binding;
				propertyGrid.Refresh();
			}
			_bindingList.Focus();
			EnableApplyButton();
		}

		/// <summary>
		/// The binding leaves the provider before its entry leaves the list. The entry that moves
		/// into the freed index is then selected, or the one before it if the last entry was
		/// removed: with 3 entries, removing index 2 leaves 2, so 2 becomes 1.
		/// </summary>
		protected void Remove_Clicked(object sender, EventArgs e)
		{
			BindingListViewItem item = _bindingList.SelectedItem as BindingListViewItem;

			if (item == null)
				return;

			_infoProvider.RemoveDataBinding(item.Binding);

			int prevIndex = item.Index;
			if (prevIndex<0)
				prevIndex = 0;
			
			_bindingList.Items.Remove(_bindingList.SelectedItem);
			if (_bindingList.Items.Count > 0)
			{
				if (prevIndex >= _bindingList.Items.Count)
					prevIndex--;
		
				(_bindingList.Items[prevIndex] as BindingListViewItem).Selected = true;
			}
			EnableApplyButton();
		}

		protected void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if(this._schemaTreeView.SelectedNode != null)
			{
				propertyGrid.SelectedObject = this._schemaTreeView.SelectedNode.Tag;
			}
		}

		private void _bindingList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._bindingList.SelectedItem != null)
			{
				BindingListViewItem item = _bindingList.SelectedItem as BindingListViewItem;
				propertyGrid.SelectedObject = item.Binding;
			}
		}

		/// <summary>
		/// A change to a property labelled "Text" is copied onto the selected tree node, so a node
		/// must be selected when such a property is edited.
		/// </summary>
		protected void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			if (e.ChangedItem.Label == "Text")
			{
				_schemaTreeView.SelectedNode.Text = (string)e.ChangedItem.Value;
			}
			EnableApplyButton();
		}

		/// <summary>
		/// List entry wrapping one binding. Equality uses DataMember and Depth, so two bindings to
		/// the same name at different tree levels stay separate; the hash uses Text, which the
		/// constructor sets to DataMember.
		/// </summary>
		private class BindingListViewItem : System.Windows.Forms.ListViewItem
		{
			Infragistics.Web.UI.Framework.Data.DataBinding _binding;
		
			public BindingListViewItem(Infragistics.Web.UI.Framework.Data.DataBinding binding) : base(binding.DataMember)
			{
				_binding = binding;
			}

			public override bool Equals(object o)
			{
				if (o is BindingListViewItem)
					if (this.Binding.DataMember == ((BindingListViewItem)o).Binding.DataMember && this.Binding.Depth == ((BindingListViewItem)o).Binding.Depth)
						return true;
				return false;
			}

			public override int GetHashCode()
			{
				return this.Text.GetHashCode();
			}

			public Infragistics.Web.UI.Framework.Data.DataBinding Binding
			{
				get
				{
					return this._binding;
				}
			}

			public override string ToString()
			{
				return this._binding.DataMember;
			}
		}

		/// <summary>
		/// Tree node labelled with the schema's name and carrying that schema. Duplicate is set on
		/// every node after the first with the same name.
		/// </summary>
		private class SchemaTreeNode : System.Windows.Forms.TreeNode
		{
			private bool _duplicate;
			private IDataSourceViewSchema _schema;

			public SchemaTreeNode(IDataSourceViewSchema schema)
				: base(schema.Name)
			{
				this._schema = schema;
			}

			public bool Duplicate {
				get
				{
					return this._duplicate;
				}
				set
				{
					this._duplicate = value;
				}
			}

			public object Schema {
				get
				{
					return this._schema;
				}
			}
		}

		/// <summary>
		/// Only a HierarchicalDataBoundControlDesigner with a DesignerView supplies a schema; an
		/// exception while reading it is reported to the debug service when one exists, and the
		/// tree stays empty. Afterwards the first node and the first binding are selected if
		/// present.
		/// </summary>
		internal void InitializeBindings()
		{
			IDesignerHost host = (IDesignerHost)this._serviceProvider.GetService(typeof(IDesignerHost));
			if (host != null)
			{
				System.Web.UI.Design.WebControls.HierarchicalDataBoundControlDesigner hierarchicalDataBoundCtrlDesigner = host.GetDesigner(_webControl) as System.Web.UI.Design.WebControls.HierarchicalDataBoundControlDesigner;

				if (hierarchicalDataBoundCtrlDesigner != null)
				{
					DesignerHierarchicalDataSourceView DesignerView =
												hierarchicalDataBoundCtrlDesigner.DesignerView;
					if (DesignerView != null)
					{
						// Fill the schema tree view.
						IDataSourceSchema schema = null;

						try
						{
							schema = DesignerView.Schema;
						}
						catch (Exception ex)
						{
							IComponentDesignerDebugService debugService = (IComponentDesignerDebugService)this._serviceProvider.GetService(typeof(IComponentDesignerDebugService));
							if (debugService != null)
								debugService.Fail(SR.GetString("WebTreeBindingsEditor_FailedCall",
															   "DesignerHierarchicalDataSourceView.Schema" , ex.Message));
						}

						if (schema != null)
						{
							IDataSourceViewSchema[] views = schema.GetViews();
							// Maps each view name to its first node; one table is shared by the
							// whole recursion, so names repeated in different branches are caught.
							// Its keys compare with case, while DataMember matching below ignores
							// case.
							IDictionary duplicates = new System.Collections.Hashtable();

							if (views != null)
							{
								for (int i = 0; i < views.Length; i++)
								{
									PopulateChildSchemas(this._schemaTreeView.Nodes, 
														 views[i],
														 0,
														 duplicates);
								}
							}
						}

						this._schemaTreeView.ExpandAll();
					}
				}
			}

			if (this._schemaTreeView.Nodes.Count > 0)
			{
				this._schemaTreeView.SelectedNode = _schemaTreeView.Nodes[0];
			}

			if (this._bindingList.Items.Count > 0)
			{
				this._bindingList.SelectedIndex = 0;
				this._bindingList.Focus();
			}
		}

		/// <summary>
		/// Depth-first walk: adds a node for the view, marks it if its name was seen, gives
		/// matching bindings this schema, then recurses into children with depth + 1.
		/// </summary>
		private void PopulateChildSchemas(System.Windows.Forms.TreeNodeCollection nodes, IDataSourceViewSchema viewSchema, int depth, IDictionary duplicates)
		{
			if (viewSchema == null)
				return;

			SchemaTreeNode viewNode = new SchemaTreeNode(viewSchema);

			nodes.Add(viewNode);

			// The first node with a name stays unmarked; only later ones are marked, so
			// AddDataBinding records a Depth only for them. With "Items" under both "Orders" and
			// "Customers", the second one reached is marked.
			if ((SchemaTreeNode)(duplicates[viewSchema.Name]) != null)
			{
				viewNode.Duplicate = true;
			}
			else
			{			
				duplicates.Add(viewSchema.Name, viewNode);
			}

			foreach (BindingListViewItem binding in _bindingList.Items)
			{
				if (string.Compare(binding.Binding.DataMember, viewSchema.Name, StringComparison.OrdinalIgnoreCase) == 0 )
				{
					IDataSourceViewSchemaAccessor accessor = binding.Binding;
					// A binding takes this schema when its Depth equals this node's depth, or when
					// it has no schema yet, so a binding matching no depth still gets the first
					// same-named schema reached.
					if (((accessor != null) && (depth == binding.Binding.Depth)) ||
						(accessor.DataSourceViewSchema == null))
					{
						accessor.DataSourceViewSchema = viewSchema;
					}
				}
			}

			IDataSourceViewSchema[] childSchemas = viewSchema.GetChildren();

			if (childSchemas != null)
			{
				for (int i = 0; i < childSchemas.Length; i++)
				{
					PopulateChildSchemas(viewNode.Nodes, childSchemas[i], depth + 1 , duplicates);
				}
			}
		}
		/// <summary>
		/// Releases the designer-created components container along with the control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#region Initialization Code

		private IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TreeView _schemaTreeView;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PropertyGrid propertyGrid;
		private System.Windows.Forms.Splitter Splitter;
		private Infragistics.Web.UI.Design.Resources.ImageButton AddDataBinding;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox _bindingList;
		private Infragistics.Web.UI.Design.Resources.ImageButton Remove;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBindingsCollectionEditor));
			this.panel1 = new System.Windows.Forms.Panel();
			this.Remove = new Infragistics.Web.UI.Design.Resources.ImageButton();
			this._bindingList = new System.Windows.Forms.ListBox();
			this.AddDataBinding = new Infragistics.Web.UI.Design.Resources.ImageButton();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._schemaTreeView = new System.Windows.Forms.TreeView();
			this.panel2 = new System.Windows.Forms.Panel();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.Splitter = new System.Windows.Forms.Splitter();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
			this.panel1.Controls.Add(this.Remove);
			this.panel1.Controls.Add(this._bindingList);
			this.panel1.Controls.Add(this.AddDataBinding);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this._schemaTreeView);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// Remove
			// 
			resources.ApplyResources(this.Remove, "Remove");
			this.Remove.BackgroundImageName = null;
			this.Remove.DisabledImageName = null;
			this.Remove.HotTrackImageName = null;
			this.Remove.Name = "Remove";
			this.Remove.PressedImageName = null;
			this.Remove.UseImages = false;
			this.Remove.UseVisualStyleBackColor = true;
			this.Remove.Click += new System.EventHandler(this.Remove_Clicked);
			// 
			// _bindingList
			// 
			resources.ApplyResources(this._bindingList, "_bindingList");
			this._bindingList.FormattingEnabled = true;
			this._bindingList.Name = "_bindingList";
			this._bindingList.SelectedIndexChanged += new System.EventHandler(this._bindingList_SelectedIndexChanged);
			// 
			// AddDataBinding
			// 
			this.AddDataBinding.AutoSize = true;
			this.AddDataBinding.BackgroundImageName = null;
			this.AddDataBinding.DisabledImageName = null;
			this.AddDataBinding.HotTrackImageName = null;
			resources.ApplyResources(this.AddDataBinding, "AddDataBinding");
			this.AddDataBinding.Name = "AddDataBinding";
			this.AddDataBinding.PressedImageName = null;
			this.AddDataBinding.UseImages = false;
			this.AddDataBinding.UseVisualStyleBackColor = true;
			this.AddDataBinding.Click += new System.EventHandler(this.AddDataBinding_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _schemaTreeView
			// 
			resources.ApplyResources(this._schemaTreeView, "_schemaTreeView");
			this._schemaTreeView.HideSelection = false;
			this._schemaTreeView.Name = "_schemaTreeView";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.propertyGrid);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// propertyGrid
			// 
			this.propertyGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
			resources.ApplyResources(this.propertyGrid, "propertyGrid");
			this.propertyGrid.HelpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
			// 
			// Splitter
			// 
			this.Splitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
			resources.ApplyResources(this.Splitter, "Splitter");
			this.Splitter.Name = "Splitter";
			this.Splitter.TabStop = false;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.Splitter);
			this.Controls.Add(this.panel1);
			this.Name = "DataBindingsCollectionEditor";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}

}
