/*
 * Builds a two-pane editor in which a tree mirrors the items an IProvideCollectionInfo exposes and
 * a property grid edits the item behind the selected node. The constructor fills the tree
 * recursively from the provider's root items and descends into children when the provider also
 * implements the hierarchical interface. It then selects the first node. The add and remove
 * buttons route changes through the provider and keep the tree and grid selection in step.
 * Property edits rename the selected node when the edited property is the one used as its label,
 * and each change calls EnableApplyButton.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Web.UI.Design;
using System.IO;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using Infragistics.Web.UI.jQuery.Design.Resources;
using Infragistics.Web.UI.jQuery.Design;
using System.CodeDom.Compiler;

namespace Infragistics.Web.UI.jQuery.Design
{
	/// <summary>
	/// Summary description for ItemCollectionEditor.
	/// </summary>
	public class ItemCollectionEditor : DesignerUserControlBase
	{
		#region Members

		/// <summary>
		/// Source of all items, captions and add/remove operations; only the constructor taking a
		/// provider sets it, and the parameterless constructor also does not build the controls.
		/// </summary>
		private IProvideCollectionInfo _infoProvider;
		/// <summary>
		/// When non-empty, the grid label whose edits rename the selected node, taking precedence
		/// over both provider label lookups.
		/// </summary>
		private string _textLabel;

		#endregion
		#region Constructor
		public ItemCollectionEditor()
		{
		}

		/// <summary>
		/// The provider is stored and the controls built before LoadItems runs, because LoadItems
		/// reads both _infoProvider and treeView.
		/// </summary>
		public ItemCollectionEditor(IProvideCollectionInfo infoProvider)
		{
			_infoProvider = infoProvider;
			InitializeComponent();
			IEnumerable rootItems = _infoProvider.GetRootItems();
			
			if (rootItems != null)
			{
				LoadItems(rootItems, treeView.Nodes);
			}
			
			// auto select the root
			if (treeView.Nodes.Count > 0)
			{
				// Setting SelectedNode raises AfterSelect, which shows this node's item in the
				// property grid.
				treeView.SelectedNode = treeView.Nodes[0];
			}

			// The embedded style resource is loaded after the tree is filled, and the stream is
			// disposed once StyleManager has read it.
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Infragistics.Web.UI.jQuery.Design.Resources.AppStyleDesigners.isl"))
			{
				Infragistics.Win.AppStyling.StyleManager.Load(stream);
			}
		}

		/// <summary>
		/// Depth-first: each node's Tag holds the item object itself, so handlers can pass it back
		/// to the provider or the grid; a null child collection ends that branch.
		/// </summary>
		protected void LoadItems(IEnumerable items, System.Windows.Forms.TreeNodeCollection treeNodes)
		{
			foreach (object o in items)
			{
				System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode();

				// save a reference to the object
				node.Tag = o;
				// Get the text label of the item
				node.Text = this._infoProvider.GetItemText(o);
				// add the node to the tree
				treeNodes.Add(node);

				// check if there are child items
				if (_infoProvider is IProvideHierarchicalCollectionInfo)
				{
					IEnumerable children = (_infoProvider as IProvideHierarchicalCollectionInfo).GetChildItems(o);
					if (children != null)
					{
						LoadItems(children, node.Nodes);
					}
				}
			}
		}
		#endregion
		#region Handlers

		protected void AddRoot_Click(object sender, EventArgs e)
		{
			// New items are only added at the root level; the node is appended after the existing
			// top-level nodes and selected so the grid shows the new item.
			ICollection collection = (ICollection) _infoProvider.GetRootItems();
			object o = _infoProvider.AddItem(collection);
			System.Windows.Forms.TreeNode node = treeView.Nodes.Add(_infoProvider.GetItemText(o));
			node.Tag = o;
			treeView.SelectedNode = node;

			EnableApplyButton();
		}

		protected void Remove_Clicked(object sender, EventArgs e)
		{
			System.Windows.Forms.TreeNode selectedNode = treeView.SelectedNode;
			
			// if there is no selected node there is nothing to remove
			if (selectedNode == null)
			{
				return;
			}

			// remove the node from the infoProvider
			_infoProvider.RemoveItem(selectedNode.Tag);

			// keep info about the tree node
			int index = selectedNode.Index;
			// Index and Parent are read before Remove(), since a detached node no longer has a
			// parent. Example: removing index 2 of three siblings leaves two, so index drops to 1
			// and the new last sibling is selected; removing index 0 selects the node that moved
			// into slot 0.
			System.Windows.Forms.TreeNode parentNode = selectedNode.Parent;
			selectedNode.Remove();

			// determine the parent's sibling collection
			System.Windows.Forms.TreeNodeCollection siblings;
			// A root node has no parent, so its siblings are the tree's top-level nodes.
			if (parentNode != null)
			{
				siblings = parentNode.Nodes;
			}
			else
			{
				siblings = treeView.Nodes;
			}

			// check if there are nodes left
			if (siblings.Count > 0)
			{
				// make sure we have a valid index
				if (index >= siblings.Count)
				{
					// use the sibling above the removed node
					index--;
				}

				// get the new node
				System.Windows.Forms.TreeNode newNode = siblings[index];
				
				// set the new selected node
				treeView.SelectedNode = newNode;
			}
			else
			{
				// remove the selected object from the properties grid
				propertyGrid.SelectedObject = null;
			}

			EnableApplyButton();
		}

		protected void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// only display the properties on a valid selection
			if (treeView.SelectedNode != null)
			{
				propertyGrid.SelectedObject = treeView.SelectedNode.Tag;
			}
		}

		protected void treeView_Click(object sender, EventArgs e)
		{
			// only display the properties on a valid selection
			if (treeView.SelectedNode != null)
			{
				// Clicking the node that is already selected raises no AfterSelect, and this
				// handler shows its item in the grid again in that case.
				propertyGrid.SelectedObject = treeView.SelectedNode.Tag;
			}
		}

		public string TextLabelProperty
		{
			get { return _textLabel; }
			set { _textLabel = value; }
		}

		/// <summary>
		/// An empty string only enables Apply and leaves the caption alone. Otherwise the label
		/// source is chosen in order: TextLabelProperty if set, then a multi-label provider, then
		/// the provider's single text label property.
		/// </summary>
		protected void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			if (e.ChangedItem.Value is string && string.IsNullOrEmpty((e.ChangedItem.Value as string)))
			{
				EnableApplyButton();
				return;
			}

			if (! string.IsNullOrEmpty(_textLabel))
			{
				if (e.ChangedItem.Label == _textLabel)
				{
					// update the node display
					treeView.SelectedNode.Text = (string) e.ChangedItem.Value;
				}
			}
			else if (_infoProvider != null)
			{
				if (_infoProvider is IProvideMultiLabelCollectionInfo)
				{
					if (((IProvideMultiLabelCollectionInfo)_infoProvider).GetListTextLabelProperty().Contains(e.ChangedItem.Label))
					{
						// The caption is rebuilt by the provider from the grandparent grid item's
						// value rather than taken from the single edited value.
						treeView.SelectedNode.Text =((IProvideMultiLabelCollectionInfo) _infoProvider).GetItemLabel(e.ChangedItem.Parent.Parent.Value);
					} 
				}
				else if (e.ChangedItem.Label == _infoProvider.GetTextLabelProperty())
				{
					// update the node display
					treeView.SelectedNode.Text = (string) e.ChangedItem.Value;
				}
			}
			// Independently of the checks above, a property labelled "Text" also renames the
			// selected node.
			if (e.ChangedItem.Label == "Text")
			{
				// update the node display
				treeView.SelectedNode.Text = (string) e.ChangedItem.Value;
			}


			EnableApplyButton();
		}

		#endregion

		#region Validation

		/// <summary>
		/// The provider's check runs first and short-circuits; with a null provider only the base
		/// check decides.
		/// </summary>
		public override bool IsFormValid()
		{
			// allow the provider the opportunity to vaildate the items
			if (_infoProvider != null && ! _infoProvider.Validate())
			{
				return false;
			}
			return base.IsFormValid();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemCollectionEditor));
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.Remove = new Infragistics.Win.Misc.UltraButton();
			this.AddRoot = new Infragistics.Web.UI.jQuery.Design.Resources.ImageButton();
			this.treeView = new System.Windows.Forms.TreeView();
			this.Splitter = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.panel1.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.buttonPanel);
			this.panel1.Controls.Add(this.treeView);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(204, 512);
			this.panel1.TabIndex = 0;
			// 
			// buttonPanel
			// 
			this.buttonPanel.BackgroundImage = global::Infragistics.Web.UI.jQuery.Design.Properties.Resources.ToolbarBackground;
			this.buttonPanel.Controls.Add(this.Remove);
			this.buttonPanel.Controls.Add(this.AddRoot);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonPanel.Location = new System.Drawing.Point(0, 0);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(204, 32);
			this.buttonPanel.TabIndex = 1;
			// 
			// Remove
			// 
			this.Remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Remove.Location = new System.Drawing.Point(177, 5);
			this.Remove.Name = "Remove";
			this.Remove.Size = new System.Drawing.Size(22, 21);
			this.Remove.StyleSetName = "btnRemove";
			this.Remove.TabIndex = 3;
			
			this.Remove.Click += new System.EventHandler(this.Remove_Clicked);
			// 
			// AddRoot
			// 
			this.AddRoot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddRoot.BackgroundImage")));
			this.AddRoot.BackgroundImageName = "addItem.PNG";
			this.AddRoot.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AddRoot.DisabledImageName = null;
			this.AddRoot.HotTrackImageName = "addItemHover.PNG";
			this.AddRoot.Location = new System.Drawing.Point(10, 4);
			this.AddRoot.Name = "AddRoot";
			this.AddRoot.PressedImageName = "addItemPress.PNG";
			this.AddRoot.Size = new System.Drawing.Size(81, 22);
			this.AddRoot.TabIndex = 0;
			this.AddRoot.UseVisualStyleBackColor = true;
			this.AddRoot.Click += new System.EventHandler(this.AddRoot_Click);
			// 
			// treeView
			// 
			this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeView.HideSelection = false;
			this.treeView.Location = new System.Drawing.Point(0, 31);
			this.treeView.Name = "treeView";
			this.treeView.Size = new System.Drawing.Size(204, 481);
			this.treeView.TabIndex = 0;
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			this.treeView.Click += new System.EventHandler(this.treeView_Click);
			// 
			// Splitter
			// 
			this.Splitter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(114)), ((System.Byte)(114)), ((System.Byte)(114)));
			this.Splitter.Location = new System.Drawing.Point(204, 0);
			this.Splitter.Name = "Splitter";
			this.Splitter.Size = new System.Drawing.Size(6, 512);
			this.Splitter.TabIndex = 1;
			this.Splitter.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.propertyGrid);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(210, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(335, 512);
			this.panel2.TabIndex = 2;
			// 
			// propertyGrid
			// 
			this.propertyGrid.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(201)), ((System.Byte)(201)));
			this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid.HelpBackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(201)), ((System.Byte)(201)));
			this.propertyGrid.Location = new System.Drawing.Point(0, 0);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new System.Drawing.Size(335, 512);
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
			// 
			// ItemCollectionEditor
			// 
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.Splitter);
			this.Controls.Add(this.panel1);
			this.Name = "ItemCollectionEditor";
			this.Size = new System.Drawing.Size(545, 512);
			this.panel1.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter Splitter;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel buttonPanel;
		private Infragistics.Web.UI.jQuery.Design.Resources.ImageButton AddRoot;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.PropertyGrid propertyGrid;
		private Infragistics.Win.Misc.UltraButton Remove;
	}
}
