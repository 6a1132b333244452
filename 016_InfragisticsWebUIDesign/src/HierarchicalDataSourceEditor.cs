/*
 * Shows the data views of a hierarchical data source as a tree and lets the user edit it through a
 * toolbar and clickable command nodes. Root views sit at the top level with their child views
 * nested beneath them; each view node ends with an "AddChild" command node, and the top level ends
 * with one "AddView" node. View nodes carry the Tag "DataViewNode" and a Name equal to their view
 * ID, while command nodes get no Name, so empty-Name checks tell the two apart. Each edit goes
 * through the designer, marks changes with EnableApplyButton, and then rebuilds the whole tree
 * from the data source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Web.UI.Design
{
    public partial class HierarchicalDataSourceEditor : DesignerUserControlBase
    {
        private HierarchicalDataSourceDesigner _designer;
        /// <summary>
        /// Set once the remove confirmation dialog has closed and cleared when removal finishes;
        /// while it is set, AfterSelect clears any selection raised by the rebuild.
        /// </summary>
        private bool _removeActive = false;

        /// <summary>
        /// InitializeComponent must run first because every later call touches its controls; the
        /// buttons start disabled so nothing is enabled until a view node is selected.
        /// </summary>
        public HierarchicalDataSourceEditor( HierarchicalDataSourceDesigner designer )
        {
            InitializeComponent();
            _designer = designer;
            DisableToolbarButtons();
            RefreshTreeView();
            toolTip1.SetToolTip( Remove, SR.GetString( "WHDG_Designer_DeleteToolTip" ) );
            toolTip1.SetToolTip( Edit, SR.GetString( "WHDG_Designer_EditToolTip" ) );
            toolTip1.SetToolTip( MoveItemDown, SR.GetString( "WHDG_Designer_MoveItemDownToolTip" ) );
            toolTip1.SetToolTip( MoveItemUp, SR.GetString( "WHDG_Designer_MoveItemUpToolTip" ) );
        }

        /// <summary>
        /// Rebuilds from scratch, so node objects held from before a call are detached afterwards
        /// and only their Name and Text remain useful.
        /// </summary>
        public void RefreshTreeView()
        {
            relationsTreeView.Nodes.Clear();
            foreach ( string rootID in _designer.HierarchicalDataSource.GetRootDataViewIDs() )
            {
                TreeNode root = new TreeNode( rootID );
                root.Name = rootID;
                root.ImageIndex = 1;
                root.SelectedImageIndex = 1;
                root.Tag = "DataViewNode";
                relationsTreeView.Nodes.Add( root );
                AddChildNodes( root );
            }
            // Runs before the AddView node is appended, so that top-level command node does not
            // get an AddChild node of its own.
            AddCommandNodes( relationsTreeView.Nodes );
            TreeNode addViewNode = new TreeNode( SR.GetString("AddView") );
            addViewNode.Tag = "AddView";
            addViewNode.NodeFont = new Font( relationsTreeView.Font, FontStyle.Underline );
            addViewNode.ImageIndex = 0;
            addViewNode.SelectedImageIndex = 0;
            relationsTreeView.Nodes.Add( addViewNode );
            relationsTreeView.ExpandAll();
        }

        /// <summary>
        /// Recurses depth-first, adding each child view and then that child's own children.
        /// </summary>
        private void AddChildNodes( TreeNode parentNode )
        {
            TreeNode child;
            foreach ( string childID in GetChildDataViewIDs( parentNode.Name ) )
            {
                child = new TreeNode( childID );
                child.Name = childID;
                child.ImageIndex = 1;
                child.SelectedImageIndex = 1;
                child.Tag = "DataViewNode";
                parentNode.Nodes.Add( child );
                // A view listed as its own child is shown once with a suffix and not descended
                // into; otherwise this recursion would never end.
                if ( child.Name == parentNode.Name )
                {
                    // Don't let a data view be a parent to itself
                    child.Text += " [self reference]";
                }
                else
                    AddChildNodes( child );
            }
        }

        /// <summary>
        /// Any exception from the data source is shown to the user and treated as no children, so
        /// the rest of the tree still builds.
        /// </summary>
        private IEnumerable<string> GetChildDataViewIDs( string parentDataViewID )
        {
            try
            {
                return _designer.HierarchicalDataSource.GetChildDataViewIDs( parentDataViewID );
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
                return new List<string>( 0 );
            }
        }

        /// <summary>
        /// The AddChild node is appended only after recursing into the node's children, so it ends
        /// up last among them and is never itself visited.
        /// </summary>
        private void AddCommandNodes( TreeNodeCollection nodes )
        {
            foreach ( TreeNode node in nodes )
            {
                if ( node.Parent != null && node.Parent.Name == node.Name )
                {
                    // Don't put command nodes under self-ref nodes.
                    continue;
                }
                AddCommandNodes( node.Nodes );
                TreeNode addChildNode = new TreeNode( SR.GetString("AddChild") );
                addChildNode.Tag = "AddChild";
                addChildNode.NodeFont = new Font( relationsTreeView.Font, FontStyle.Underline );
                addChildNode.ImageIndex = 0;
                addChildNode.SelectedImageIndex = 0;
                node.Nodes.Add( addChildNode );
            }
        }

        /// <summary>
        /// One view ID can appear under several parents, so Find by Name can return several nodes;
        /// matching Text narrows the result, and the first match in search order wins.
        /// </summary>
        private void SetSelectedNode( string nodeName, string nodeText )
        {
            var searchResults = relationsTreeView.Nodes.Find( nodeName, true );    
            if ( searchResults == null )
                return;
            foreach ( var result in searchResults )
            {
                if ( result.Text == nodeText )
                {
                    relationsTreeView.SelectedNode = result;
                    return;
                }
            }
        }

        /// <summary>
        /// Edit changes a relation, so it needs a named parent and is off for root views. Moves
        /// need a named neighbour, so a command node is never a swap target: for the last child
        /// view, NextNode is its AddChild node, which has an empty Name, so Move Down is disabled.
        /// </summary>
        private void SetupToolbarButtons()
        {
            TreeNode selected = relationsTreeView.SelectedNode;
            if ( selected == null || String.IsNullOrEmpty( selected.Name ) )
            {
                // No node is selected, can't enable any buttons
                DisableToolbarButtons();
                return;
            }
            Remove.Enabled = true;    
            Edit.Enabled = ( selected.Parent != null && !String.IsNullOrEmpty( selected.Parent.Name ) );
            MoveItemUp.Enabled = ( selected.PrevNode != null && !String.IsNullOrEmpty( selected.PrevNode.Name ) );
            MoveItemDown.Enabled = ( selected.NextNode != null && !String.IsNullOrEmpty( selected.NextNode.Name ) );
        }

        private void DisableToolbarButtons()
        {
            Edit.Enabled = false;
            Remove.Enabled = false;
            MoveItemUp.Enabled = false;
            MoveItemDown.Enabled = false;
        }

        /// <summary>
        /// Root views pass a null parent ID; child views pass their parent's view ID so the
        /// designer knows which relation to remove.
        /// </summary>
        private void Remove_Click( object sender, EventArgs e )
        {
            TreeNode selected = relationsTreeView.SelectedNode;
            if ( selected == null || String.IsNullOrEmpty( selected.Name ) )
                return;

            DialogResult result = MessageBox.Show( SR.GetString( "ConfirmRemoveView", selected.Name ), SR.GetString( "Confirm" ), MessageBoxButtons.YesNo );
            _removeActive = true;
            if ( result == DialogResult.Yes )
            {
                string targetID = selected.Name;
                string parentID = ( selected.Parent == null ? null : selected.Parent.Name );
                _designer.RemoveDataViewSubTree( targetID, parentID );
                EnableApplyButton();
                RefreshTreeView();
                SetupToolbarButtons();
            }
            _removeActive = false;
        }

        /// <summary>
        /// The designer is given the parent and child IDs before the relation editor opens, and the
        /// tree is rebuilt only if the editor reports a change.
        /// </summary>
        private void Edit_Click( object sender, EventArgs e )
        {
            string parentID, childID;
            TreeNode selected = relationsTreeView.SelectedNode;
            if ( selected == null || String.IsNullOrEmpty( selected.Name ) || selected.Parent == null || String.IsNullOrEmpty( selected.Parent.Name ) )
                return;

            parentID = selected.Parent.Name;
            childID = selected.Name;

            _designer.SetParentDataViewID( parentID );
            _designer.SetChildDataViewID( childID );
            ComponentEditorBase edit = new ComponentEditorBase( ComponentEditorCommand.EditDataRelation );
            if ( edit.EditComponent( _designer.Component ) )
            {
                EnableApplyButton();
                RefreshTreeView();
                SetupToolbarButtons();
            }
        }

        /// <summary>
        /// Child views are reordered within their parent's relations, and root views among the data
        /// views; both calls take the node to move first and the neighbour it goes before second.
        /// </summary>
        private void MoveItemUp_Click( object sender, EventArgs e )
        {
            string parentID, nodeToMove, newNeighbor;

            TreeNode selected = relationsTreeView.SelectedNode;
            if ( selected == null || String.IsNullOrEmpty( selected.Name ) || selected.PrevNode == null || String.IsNullOrEmpty( selected.PrevNode.Name ) )
                return;

            nodeToMove = selected.Name;
            newNeighbor = selected.PrevNode.Name;
            if ( selected.Parent != null && !String.IsNullOrEmpty( selected.Parent.Name ) )
            {
                parentID = selected.Parent.Name;
                _designer.MoveDataRelation( parentID, nodeToMove, newNeighbor );
            }
            else
            {
                _designer.MoveDataView( nodeToMove, newNeighbor );
            }
            EnableApplyButton();
            RefreshTreeView();
            // selected now belongs to the discarded tree, but its Name and Text still locate the
            // matching node in the rebuilt one.
            SetSelectedNode( selected.Name, selected.Text );
            SetupToolbarButtons();
        }

        private void MoveItemDown_Click( object sender, EventArgs e )
        {
            string parentID, nodeToMove, newNeighbor;

            TreeNode selected = relationsTreeView.SelectedNode;
            if ( selected == null || String.IsNullOrEmpty( selected.Name ) || selected.NextNode == null || String.IsNullOrEmpty( selected.NextNode.Name ) )
                return;

            nodeToMove = selected.Name;
            newNeighbor = selected.NextNode.Name;
            if ( selected.Parent != null && !String.IsNullOrEmpty( selected.Parent.Name ) )
            {
                parentID = selected.Parent.Name;
                // Arguments are swapped relative to Move Up: with siblings A, B, C and B selected,
                // moving B down past C is sent as moving C up past B, giving A, C, B.
                _designer.MoveDataRelation( parentID, newNeighbor, nodeToMove );
            }
            else
            {
                _designer.MoveDataView( newNeighbor, nodeToMove );
            }
            EnableApplyButton();
            RefreshTreeView();
            SetSelectedNode( selected.Name, selected.Text );
            SetupToolbarButtons();
        }

        /// <summary>
        /// True when a node repeats its parent's ID, which is the same test AddCommandNodes uses to
        /// skip self-reference nodes.
        /// </summary>
        private bool IsSelfReferenceNode( TreeNode node )
        {
            return node.Parent != null && node.Name == node.Parent.Name;
        }

        private void relationsTreeView_AfterSelect( object sender, TreeViewEventArgs e )
        {
            // Selections raised while a removal is in progress are cleared instead of handled, so
            // the SetupToolbarButtons call after the removal sees no selection.
            if ( _removeActive )
            {
                relationsTreeView.SelectedNode = null;
                return;
            }
            // Selecting a command node leaves the buttons unchanged; clicking one disables them in
            // NodeMouseClick.
            if ( (string)e.Node.Tag == "DataViewNode" )
            {
                SetupToolbarButtons();
            }
        }

        private void relationsTreeView_NodeMouseClick( object sender, TreeNodeMouseClickEventArgs e )
        {
            bool changes = false;
            if ( (string)e.Node.Tag == "AddChild" )
            {
                DisableToolbarButtons();
                // An AddChild node's parent is always a view node, so its Name is the ID of the
                // view that receives the new child.
                _designer.SetParentDataViewID( e.Node.Parent.Name );
                ComponentEditorBase addChild = new ComponentEditorBase( ComponentEditorCommand.AddDataRelation );
                changes = addChild.EditComponent( _designer.Component );
            }
            else if ( (string)e.Node.Tag == "AddView" )
            {
                DisableToolbarButtons();
                ComponentEditorBase addParent = new ComponentEditorBase( ComponentEditorCommand.AddDataView );
                changes = addParent.EditComponent( _designer.Component );
            }
            // The buttons stay disabled after a rebuild here because no view node is selected
            // again.
            if ( changes )
            {
                EnableApplyButton();
                RefreshTreeView();
            }
        }
    }
}
