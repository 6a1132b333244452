/*
 * A Windows Forms editor panel that shows a hierarchy of items as a tree and lets the user add
 * root or child items, remove them, reorder siblings and edit the selected item in a property
 * grid. The info provider supplies the items, their display text and their children, and it
 * applies each change to the underlying collection. The tree mirrors that collection, with each
 * node's Tag holding its item. Each successful edit calls EnableApplyButton. Subclasses can hide
 * the add-root button through EnableAddRoot and react to changes through OnItemsLoaded and
 * OnPropertyValueChanged.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Shared.Primitives;
using Infragistics.Web.UI.DataSourceControls;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Editor for a hierarchical collection of items.
	/// </summary>
	public class HierarchicalCollectionEditor : DesignerUserControlBase
	{
		/// <summary>
		/// Source of the items and target of every add, remove and move made in this editor.
		/// </summary>
		IProvideHierarchicalCollectionInfo _infoProvider = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter Splitter;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel buttonPanel;
		private Infragistics.Web.UI.Design.Resources.ImageButton AddRoot;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.PropertyGrid propertyGrid;
		private Infragistics.Web.UI.Design.Resources.ImageButton AddChild;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Infragistics.Win.Misc.UltraButton MoveItemDown;
		private Infragistics.Win.Misc.UltraButton MoveItemUp;
		private Infragistics.Win.Misc.UltraButton Remove;

		public HierarchicalCollectionEditor(IProvideHierarchicalCollectionInfo infoProvider)
		{
			_infoProvider = infoProvider;

			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Items are loaded only once, here. If the provider returns null roots, the tree stays
			// empty and OnItemsLoaded is not called.
			System.Collections.IEnumerable roots = _infoProvider.GetRootItems();

			if (roots != null)
			{
				this.LoadItems(roots, treeView.Nodes);

				this.OnItemsLoaded();
			}

			if (treeView.Nodes.Count > 0)
				treeView.SelectedNode = treeView.Nodes[0];

			// Loads the app-styling library embedded in this assembly into the static
			// StyleManager.
			using (System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Infragistics.Web.UI.Design.Resources.AppStyleDesigners.isl"))		
			{
				Infragistics.Win.AppStyling.StyleManager.Load(stream);
			}

            // When adding roots is disabled, AddChild moves into AddRoot's place and AddRoot is
            // taken off the panel, so the toolbar has no gap.
            if (!EnableAddRoot)
            {
                AddChild.Location = AddRoot.Location;
                buttonPanel.Controls.Remove(AddRoot);
            }
		}

        protected virtual bool EnableAddRoot
        {
            get
            {
                return true;
            }
        }

        protected System.Windows.Forms.TreeView Tree
		{
			get
			{
				return this.treeView;
			}
		}

		protected PropertyGrid PropertyGrid
		{
			get
			{
				return this.propertyGrid;
			}
		}

		/// <summary>
		/// Builds the nodes depth-first, so the tree has the same nesting as the provider's
		/// hierarchy. Each node's Tag holds its item, which the handlers later pass back to the
		/// provider.
		/// </summary>
		protected void LoadItems(System.Collections.IEnumerable items, System.Windows.Forms.TreeNodeCollection treeNodes)
		{
			foreach (object item in items)
			{
				System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode();
				node.Tag = item;
				node.Text = this._infoProvider.GetItemText(item);

				treeNodes.Add(node);

				if (this._infoProvider != null)
				{
					System.Collections.IEnumerable childItems = this._infoProvider.GetChildItems(item);

					if (childItems != null)
					{
						this.LoadItems(childItems, node.Nodes);
					}
				}
			}
		}

		protected virtual void OnItemsLoaded()
		{
		}

		#region Event Handlers
		
		// Add Root item
		protected void AddRoot_Click(object sender, System.EventArgs e)
		{
			// The cast requires GetRootItems to return an ICollection. The new root is appended
			// and then selected, and AfterSelect then shows it in the property grid.
			System.Collections.ICollection items = (System.Collections.ICollection) _infoProvider.GetRootItems();
			object newItem = _infoProvider.AddItem(items);

			System.Windows.Forms.TreeNode node = this.treeView.Nodes.Add(this._infoProvider.GetItemText(newItem));
			node.Tag = newItem;
			this.treeView.SelectedNode = node;
			
			EnableApplyButton();
		}

		// Add child item
		private void AddChild_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TreeNode parent = this.treeView.SelectedNode;

			if (parent == null)
				return;
			
			// Does nothing when no node is selected. The parent is expanded so the new child is
			// visible, but the child itself is not selected.
			object newItem = this._infoProvider.AddChildItem(parent.Tag);

			System.Windows.Forms.TreeNode node = parent.Nodes.Add(this._infoProvider.GetItemText(newItem));
			parent.Expand();
			node.Tag = newItem;
			
			EnableApplyButton();
		}

		// Remove selected item
		protected void Remove_Clicked(object sender, System.EventArgs e)
		{		
			System.Windows.Forms.TreeNode selectedItem = this.treeView.SelectedNode;
			
			if (selectedItem == null)
				return;
			
			// The index is read before removal so that a neighbour can be selected afterwards. For
			// example, with siblings A, B and C, removing C (index 2) leaves a count of 2, so the
			// index drops to 1 and B is selected. The grid is cleared only when the whole tree
			// becomes empty.
			this._infoProvider.RemoveItem(selectedItem.Tag);
			int nIndex = selectedItem.Index;
			
			System.Windows.Forms.TreeNode parent = selectedItem.Parent;
			selectedItem.Remove();
			
			System.Windows.Forms.TreeNodeCollection nodes;

			if (parent != null)
				nodes = parent.Nodes;
			else
				nodes = this.treeView.Nodes;
			
			if (nodes.Count > 0)
			{
				if (nIndex >= nodes.Count)
					nIndex--;

				System.Windows.Forms.TreeNode nodeToSelect = nodes[nIndex];

				this.treeView.SelectedNode = nodeToSelect;
			}
			else if (this.treeView.Nodes.Count == 0)
			{
				this.propertyGrid.SelectedObject = null;
			}
			
			EnableApplyButton();
		}
		
		protected void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Show the properties for the selected item
			if (this.treeView.SelectedNode != null)
			{
				this.propertyGrid.SelectedObject = this.treeView.SelectedNode.Tag;
			}
		}

		protected void treeView_Click(object sender, System.EventArgs e)
		{
			// Show the properties for the selected item
			if (this.treeView.SelectedNode != null)
			{
				this.propertyGrid.SelectedObject = this.treeView.SelectedNode.Tag;
			}
		}

		protected void propertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			this.OnPropertyValueChanged(e);

			EnableApplyButton();
		}

		protected virtual void OnPropertyValueChanged(System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// Only a property labelled "Text" is copied to the node label. This code dereferences
			// SelectedNode without checking it for null.
			if (e.ChangedItem.Label == "Text")
				this.treeView.SelectedNode.Text = (string) e.ChangedItem.Value;
		}
		
		// Move Down selected item
		private void MoveItemDown_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TreeNode movingNode = this.treeView.SelectedNode;

			if (movingNode != null)
			{
				System.Windows.Forms.TreeNode nextNode = movingNode.NextNode;
				System.Windows.Forms.TreeNodeCollection nodes = this.treeView.Nodes;

				if (movingNode.Parent != null)
					nodes = movingNode.Parent.Nodes;

				if (nextNode != null)
				{
					nodes.Remove(movingNode);
					// Removing movingNode lowers nextNode.Index by one, so Index + 1 places
					// movingNode directly after it. For example, moving A in A, B, C gives B, A,
					// C.
					nodes.Insert(nextNode.Index + 1, movingNode);
					this.treeView.SelectedNode = movingNode;	

					// The tree is reordered before the provider is told. At the last sibling
					// nothing moves and the provider is not called.
					this._infoProvider.MoveDown(movingNode.Tag);
					EnableApplyButton();
				}
			}
		}

		// Move Up selected Item
		private void MoveItemUp_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TreeNode movingNode = this.treeView.SelectedNode;

			if (movingNode != null)
			{
				System.Windows.Forms.TreeNode prevNode = movingNode.PrevNode;
				System.Windows.Forms.TreeNodeCollection nodes = this.treeView.Nodes;

				if (movingNode.Parent != null)
					nodes = movingNode.Parent.Nodes;

				if (prevNode != null)
				{
					nodes.Remove(movingNode);
					// Removing a later node leaves prevNode.Index unchanged, so inserting at that
					// index places movingNode before it. For example, moving C in A, B, C gives A,
					// C, B.
					nodes.Insert(prevNode.Index , movingNode);
					this.treeView.SelectedNode = movingNode;	
				
					this._infoProvider.MoveUp(movingNode.Tag);
					EnableApplyButton();
				}
			}				
		}
		
		#endregion //Event Handlers

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components!= null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HierarchicalCollectionEditor));
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.MoveItemDown = new Infragistics.Win.Misc.UltraButton();
			this.MoveItemUp = new Infragistics.Win.Misc.UltraButton();
			this.Remove = new Infragistics.Win.Misc.UltraButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.AddChild = new Infragistics.Web.UI.Design.Resources.ImageButton();
			this.AddRoot = new Infragistics.Web.UI.Design.Resources.ImageButton();
			this.treeView = new System.Windows.Forms.TreeView();
			this.Splitter = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.panel1.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.buttonPanel);
			this.panel1.Controls.Add(this.treeView);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.MinimumSize = new System.Drawing.Size(262, 0);
			this.panel1.Name = "panel1";
			// 
			// buttonPanel
			// 
			resources.ApplyResources(this.buttonPanel, "buttonPanel");
			this.buttonPanel.BackColor = System.Drawing.Color.RoyalBlue;
			this.buttonPanel.BackgroundImage = global::Infragistics.Web.UI.Design.Properties.Resources.ToolbarBackground;
			this.buttonPanel.Controls.Add(this.MoveItemDown);
			this.buttonPanel.Controls.Add(this.MoveItemUp);
			this.buttonPanel.Controls.Add(this.Remove);
			this.buttonPanel.Controls.Add(this.pictureBox1);
			this.buttonPanel.Controls.Add(this.AddChild);
			this.buttonPanel.Controls.Add(this.AddRoot);
			this.buttonPanel.Name = "buttonPanel";
			// 
			// MoveItemDown
			// 
			resources.ApplyResources(this.MoveItemDown, "MoveItemDown");
			this.MoveItemDown.Name = "MoveItemDown";
			this.MoveItemDown.StyleSetName = "btnMoveDown";
			this.MoveItemDown.Click += new System.EventHandler(this.MoveItemDown_Click);
			// 
			// MoveItemUp
			// 
			resources.ApplyResources(this.MoveItemUp, "MoveItemUp");
			this.MoveItemUp.Name = "MoveItemUp";
			this.MoveItemUp.StyleSetName = "btnMoveUp";
			this.MoveItemUp.Click += new System.EventHandler(this.MoveItemUp_Click);
			// 
			// Remove
			// 
			resources.ApplyResources(this.Remove, "Remove");
			this.Remove.Name = "Remove";
			this.Remove.StyleSetName = "btnRemove";
			this.Remove.Click += new System.EventHandler(this.Remove_Clicked);
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = global::Infragistics.Web.UI.Design.Properties.Resources.ToolbarSplitter;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// AddChild
			// 
			resources.ApplyResources(this.AddChild, "AddChild");
			this.AddChild.BackgroundImageName = "addChild.png";
			this.AddChild.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AddChild.DisabledImageName = null;
			this.AddChild.HotTrackImageName = "addChildHover.png";
			this.AddChild.Name = "AddChild";
			this.AddChild.PressedImageName = "addChildPress.png";
			this.AddChild.UseVisualStyleBackColor = true;
			this.AddChild.Click += new System.EventHandler(this.AddChild_Click);
			// 
			// AddRoot
			// 
			this.AddRoot.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.AddRoot, "AddRoot");
			this.AddRoot.BackgroundImageName = "addRoot.png";
			this.AddRoot.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AddRoot.DisabledImageName = null;
			this.AddRoot.HotTrackImageName = "addRootHover.png";
			this.AddRoot.Name = "AddRoot";
			this.AddRoot.PressedImageName = "addRootPress.png";
			this.AddRoot.UseVisualStyleBackColor = false;
			this.AddRoot.Click += new System.EventHandler(this.AddRoot_Click);
			// 
			// treeView
			// 
			resources.ApplyResources(this.treeView, "treeView");
			this.treeView.HideSelection = false;
			this.treeView.Name = "treeView";
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			this.treeView.Click += new System.EventHandler(this.treeView_Click);
			// 
			// Splitter
			// 
			this.Splitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(114)))));
			resources.ApplyResources(this.Splitter, "Splitter");
			this.Splitter.Name = "Splitter";
			this.Splitter.TabStop = false;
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
			// HierarchicalCollectionEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.Splitter);
			this.Controls.Add(this.panel1);
			this.Name = "HierarchicalCollectionEditor";
			this.panel1.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        
		#endregion
    }
}
