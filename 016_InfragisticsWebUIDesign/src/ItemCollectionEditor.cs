using System;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.WebUI.UltraWebDock;

namespace Infragistics.Web.UI.Design
{
	public partial class ItemCollectionEditor : DesignerUserControlBase
	{
		/// <summary>
		/// Supplies the items, their labels and the add, remove and validate steps; this editor
		/// does not reach the collection by itself.
		/// </summary>
		private IProvideCollectionInfo _infoProvider;

		/// <summary>
		/// Leaves the tree empty and _infoProvider null, so handlers that use the provider cannot
		/// run on an instance built this way.
		/// </summary>
		public ItemCollectionEditor()
        {
            
        }

		public ItemCollectionEditor( IProvideCollectionInfo infoProvider )
		{
			_infoProvider = infoProvider;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			IEnumerable items = _infoProvider.GetRootItems();
			if ( items != null )
			{
				// Load the tree with preexisting items.
				LoadItems( items, treeView.Nodes );
			}
			// Selecting the first node fills the property grid through AfterSelect straight away.
			if ( treeView.Nodes.Count > 0 )
			{
				treeView.SelectedNode = treeView.Nodes[ 0 ];
			}

            // This can be shared for multiple windows forms based components
            using ( Stream st = Assembly.GetExecutingAssembly().GetManifestResourceStream( "Infragistics.Web.UI.Design.Resources.AppStyleDesigners.isl" ) )
            {
                Infragistics.Win.AppStyling.StyleManager.Load( st );
            }
		}

		// Populates the tree node collection with our data
		protected void LoadItems( IEnumerable items, TreeNodeCollection treeNodes )
		{
			foreach ( object item in items )
			{
				TreeNode node = new TreeNode();
				node.Tag = item;
				// The TreeNode shim will tell us what label to use.
				node.Text = _infoProvider.GetItemText( item );
				treeNodes.Add( node );

                // Only providers with hierarchy support give children; for the others the tree
                // stays flat.
                if ( _infoProvider is IProvideHierarchicalCollectionInfo )
                {
                    IEnumerable childItems = ( _infoProvider as IProvideHierarchicalCollectionInfo ).GetChildItems( item );
                    if ( childItems != null )
                    {
                        LoadItems( childItems, node.Nodes );
                    }
                }
			}
		}	

		protected void AddRoot_Click( object sender, EventArgs e )
		{
			// Retrieve collection from the component
			ICollection rootCollection = (ICollection)_infoProvider.GetRootItems();
			// Request a new item from the TreeNode shim
			object newItem = _infoProvider.AddItem( rootCollection );
			// Add the node to the tree and select it. The propertyGrid will
			// automatically update to reflect the new selection.
			TreeNode newNode = treeView.Nodes.Add( _infoProvider.GetItemText( newItem ) );
			newNode.Tag = newItem;
			treeView.SelectedNode = newNode;
			EnableApplyButton();
		}
	
		// Remove the TreeNode in the treeview. If no other items remain, null out the
		// propertyGrid since there is nothing selected at that point.
		protected void Remove_Clicked( object sender, EventArgs e )
		{
            TreeNode selected = treeView.SelectedNode;
            if ( selected == null )
                return;

            // Checked before removal, as the removed item's type decides whether the labels of the
            // remaining siblings must be recomputed.
            bool refreshAll = selected.Tag is Infragistics.Web.UI.LayoutControls.SplitterPane;

			_infoProvider.RemoveItem( selected.Tag );

			// Move selection to a remaining node.
			int oldIndex = selected.Index;
			TreeNode parentNode = selected.Parent;
            selected.Remove();
            TreeNodeCollection remainingNodes;
            if ( parentNode != null )
            {
                remainingNodes = parentNode.Nodes;
            }
            else
            {
                remainingNodes = treeView.Nodes;
            }
            if ( remainingNodes.Count > 0 )
            {
				// When the last sibling was removed, selection moves to the new last one; for
				// example, removing index 2 of 3 selects index 1.
				if ( oldIndex >= remainingNodes.Count )
				{
					oldIndex--;
				}
				TreeNode newSelection = remainingNodes[ oldIndex ];
				treeView.SelectedNode = newSelection;
			}
			else
			{
				// With no siblings left nothing is selected, so the grid is cleared so that it
				// does not keep editing the removed item.
				propertyGrid.SelectedObject = null;
			}

            if ( refreshAll )
            {
                // We have removed a splitter pane, so we have to refresh the texts for the other tree node
                foreach ( TreeNode node in remainingNodes )
                {
                    node.Text = _infoProvider.GetItemText( node.Tag );
                }
            }

			EnableApplyButton();
		}

        protected void treeView_AfterSelect( object sender, TreeViewEventArgs e )
        {
            if ( treeView.SelectedNode != null )
            {
                // Set our object in the grid to that of the node
                propertyGrid.SelectedObject = treeView.SelectedNode.Tag;
            }
        }

        /// <summary>
        /// Also refreshes the grid when the already selected node is clicked again, which raises no
        /// AfterSelect.
        /// </summary>
        protected void treeView_Click( object sender, EventArgs e )
        {
            if ( treeView.SelectedNode != null )
            {
                // Set our object in the grid to that of the node
                propertyGrid.SelectedObject = treeView.SelectedNode.Tag;
            }
        }

        private string _textLabel;

        public string TextLabelProperty
        {
            get { return _textLabel; }
            set { _textLabel = value; }
        }
		
		// Update the corresponding TreeNode with the new property value
		// for the label.
		protected void propertyGrid_PropertyValueChanged( object s, PropertyValueChangedEventArgs e )
		{
            // If the label is empty we would produce a weird exception, hence a check here
            if ( e.ChangedItem.Value is string && string.IsNullOrEmpty( e.ChangedItem.Value as string ) )
            {
                EnableApplyButton();
                return;
            }

            // An explicit TextLabelProperty takes precedence over the provider's own label
            // property.
            if ( !string.IsNullOrEmpty( _textLabel ) )
            {
                if ( e.ChangedItem.Label == _textLabel )
                {
                    treeView.SelectedNode.Text = (string)e.ChangedItem.Value;
                }
            }
            else if ( _infoProvider != null )
            {
                if ( _infoProvider is IProvideMultiLabelCollectionInfo )
                {
                    if ( ( (IProvideMultiLabelCollectionInfo)_infoProvider ).GetListTextLabelProperty().Contains( e.ChangedItem.Label ) )
                    {
                        // With multiple labels the label is rebuilt from the whole item, which
                        // sits two grid levels above the changed property.
                        treeView.SelectedNode.Text = ( (IProvideMultiLabelCollectionInfo)_infoProvider ).GetItemLabel( e.ChangedItem.Parent.Parent.Value );
                    }
                }
                else
                {
                    if ( e.ChangedItem.Label == _infoProvider.GetTextLabelProperty() )
                    {
                        treeView.SelectedNode.Text = (string)e.ChangedItem.Value;
                    }
                }
            }

            // A property labelled "Text" always updates the node, whichever label property
            // applies.
            if ( e.ChangedItem.Label == "Text" )
            {
                treeView.SelectedNode.Text = (string)e.ChangedItem.Value;
            }
			EnableApplyButton();
		}

		/// <summary>
		/// This is the method that Visual Studio will call when closing the editor.
		/// Lets the info provider validate the items before the base check.
		/// </summary>       
		public override bool IsFormValid() 
		{
			if ( _infoProvider != null && !_infoProvider.Validate() )
			{
				return false;
			}
			return base.IsFormValid();
		}
	}
}
