#region Using Directives

using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

#endregion Using Directives

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// Represents the event args when a <see cref="DataTreeNode"/> is clicked,
    /// collapsed, expanded, checked, selected or a drag-drop operation occurs.
    /// </summary>
    public class DataTreeNodeEventArgs : EventArgs
    {
        /// <summary>
        /// The node is stored as given, with no null check.
        /// </summary>
        private DataTreeNode _node;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTreeNodeEventArgs"/> class.
        /// </summary>
        /// <param name="node"><see cref="DataTreeNode"/> instance.</param>
        public DataTreeNodeEventArgs(DataTreeNode node)
            : base()
        {
            this._node = node;
        }

        /// <summary>
        /// Gets the current <see cref="Node"/>
        /// </summary>
        public DataTreeNode Node
        {
            get
            {
                return this._node;
            }
        }
    }

    /// <summary>
    /// Represents the event args when a <see cref="DataTreeNode"/> is clicked,
    /// collapsed, expanded, checked, selected or a drag-drop operation occurs.
    /// </summary>
    public class DataTreeNodeClickEventArgs : DataTreeNodeEventArgs
    {
        /// <summary>
        /// Minus one marks that no button was set, but the constructor always overwrites it with
        /// the value passed in.
        /// </summary>
        private int _button = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTreeNodeClickEventArgs"/> class.
        /// </summary>
        /// <param name="node"><see cref="DataTreeNode"/> instance.</param>
        /// <param name="button">An <see cref="Int32"/> that determine what mouse button
        /// was clicked on the node</param>
        public DataTreeNodeClickEventArgs( DataTreeNode node, int button )
            : base ( node )
        {
            this._button = button;
        }

        /// <summary>
        /// Gets the curent mouse button that was clicked
        /// </summary>
        public int Button
        {
            get
            {
                return this._button;
            }
        }
    }

    /// <summary>
    /// Represents the event args when the selection in a DataTree has changed
    /// and either the <see cref="DataTree.NodeSelected"/> or
    /// the <see cref="DataTree.SelectionChanged"/> events have been fired.
    /// </summary>
    public class DataTreeSelectionEventArgs : EventArgs
    {
        /// <summary>
        /// These fields are internal so that code in the same assembly can fill the lists after
        /// construction. The public properties expose the same list instances.
        /// </summary>
        internal List<DataTreeNode> _oldSelectedNodes;
        internal List<DataTreeNode> _newSelectedNodes;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTreeSelectionEventArgs"/> class.
        /// </summary>
        public DataTreeSelectionEventArgs()
            : base()
        {
            // Both lists start empty rather than null, so handlers can read Count without a check.
            this._oldSelectedNodes = new List<DataTreeNode>();
            this._newSelectedNodes = new List<DataTreeNode>();
        }

        /// <summary>
        /// a <see cref="List"/> of all <see cref="DataTreeNode"/> objects that
        /// are currently selected in the tree.
        /// </summary>
        public List<DataTreeNode> OldSelectedNodes
        {
            get { return this._oldSelectedNodes; }
        }

        /// <summary>
        /// Gets a <see cref="List"/> of all <see cref="DataTreeNode"/> objects that
        /// were selected after the change.
        /// </summary>
        public List<DataTreeNode> NewSelectedNodes
        {
            get { return this._newSelectedNodes; }
        }
    }

    /// <summary>
    /// Represents the event args when the selection in a DataTree has changed
    /// and the <see cref="DataTree.CheckBoxSelectionChanged"/>
    /// event has been fired.
    /// </summary>
    public class DataTreeCheckBoxSelectionEventArgs : EventArgs
    {
        /// <summary>
        /// Internal so that code in the same assembly can fill the lists. The properties return
        /// these same instances.
        /// </summary>
        internal List<DataTreeNode> _oldCheckedNodes;
        internal List<DataTreeNode> _newCheckedNodes;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTreeCheckBoxSelectionEventArgs"/> class.
        /// </summary>
        public DataTreeCheckBoxSelectionEventArgs()
            : base()
        {
            // Both lists start empty rather than null.
            this._oldCheckedNodes = new List<DataTreeNode>();
            this._newCheckedNodes = new List<DataTreeNode>();
        }

        /// <summary>
        /// a <see cref="List"/> of all <see cref="DataTreeNode"/> objects that
        /// are currently checked in the tree.
        /// </summary>
        public List<DataTreeNode> OldCheckedNodes
        {
            get { return this._oldCheckedNodes; }
        }

        /// <summary>
        /// Gets a <see cref="List"/> of all <see cref="DataTreeNode"/> objects that
        /// were checked after the change.
        /// </summary>
        public List<DataTreeNode> NewCheckedNodes
        {
            get{ return this._newCheckedNodes; }
        }
    }

    /// <summary>
    /// Represents the event args when a <see cref="DataTreeNode"/> is dropped.
    /// </summary>
    public class DataTreeNodeDroppedEventArgs : EventArgs
    {
        private WebDataTree _sourceTree;
        private List<DataTreeNode> _sourceNodes;
        private DataTreeNode _destNode;
        private DragDropEffect _dragDropEffect;
        private DragDropPoint _dropPoint;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DataTreeNodeDroppedEventArgs"/> class.
        /// </summary>
        /// <param name="sourceTree">the <see cref="WebDataTree"/> where the drag operation is initiated</param>
        /// <param name="sourceNodes">a list of the <see cref="DataTreeNode"/> objects that are dragged</param>
        /// <param name="destNode">the <see cref="DataTreeNode"/> where the drop operation occurs.</param>
        /// <param name="dragDropEffect">the effect action that a drop operation (i.e. Insert, Move, Copy).</param>
        /// <param name="dropPoint">the <see cref="DragDropPoint"/> of the drop operation (i.e. Before, After or Over)</param>
        public DataTreeNodeDroppedEventArgs(
            WebDataTree sourceTree, 
            List<DataTreeNode> sourceNodes,
            DataTreeNode destNode, 
            DragDropEffect dragDropEffect, 
            DragDropPoint dropPoint)
            : base()
        {
            this._sourceTree = sourceTree;
            // The caller's list is kept by reference, not copied, so later changes to it show
            // through SourceNodes.
            this._sourceNodes = sourceNodes;
            this._destNode = destNode;
            this._dragDropEffect = dragDropEffect;
            this._dropPoint = dropPoint;
        }

        /// <summary>
        /// Gets the <see cref="WebDataTree"/> where the drag operation is initiated
        /// </summary>
        public WebDataTree SourceTree
        {
            get { return this._sourceTree; }
        }

        /// <summary>
        /// Gets a <see cref="List"/> that contains the <see cref="DataTreeNode"/> objects
        /// that were dragged from the <see cref="SourceTree"/> 
        /// </summary>
        public List<DataTreeNode> SourceNodes
        {
            get
            {
                return this._sourceNodes;
            }
        }

        /// <summary>
        /// Gets the <see cref="DataTreeNode"/> that is the destination of the drop operation.
        /// </summary>
        public DataTreeNode DestNode
        {
            get { return this._destNode; }
        }

        /// <summary>
        /// Gets an <see cref="DragDropEffect"/> that contains the current drop effect of the 
        /// drag-drop operation
        /// </summary>
        public DragDropEffect DragDropEffect
        {
            get
            {
                return this._dragDropEffect;
            }
        }

        /// <summary>
        /// Gets an <see cref="DragDropPoint"/> that contains the relative position of 
        /// the destination node of the drop operation.
        /// </summary>
        public DragDropPoint DragDropPoint
        {
            get
            {
                return this._dropPoint;
            }
        }
    }

    /// <summary>
    /// Represents an event argument passed to a DataTreeNode's Command event
    /// </summary>
    public class DataTreeCommandEventArgs : CommandEventArgs
    {
        private object commandSource;
        private DataTreeNode node;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTreeCommandEventArgs"/> class.
        /// </summary>
        /// <param name="node">the node that generated the event</param>
        /// <param name="commandSource">the object that was clicked</param>
        /// <param name="originalArgs">the event arguments from the originating event</param>
        public DataTreeCommandEventArgs(DataTreeNode node, object commandSource, CommandEventArgs originalArgs)
            : base(originalArgs)
        {
            // The base constructor copies the command name and argument from originalArgs. The
            // node and source object are stored here separately.
            this.node = node;
            this.commandSource = commandSource;
        }

        /// <summary>
        /// Gets the object that created the command
        /// </summary>
        public object CommandSource
        {
            get
            {
                return this.commandSource;
            }
        }

        /// <summary>
        /// Gets the <see cref="DataTreeNode"/> that contained the command
        /// </summary>
        public DataTreeNode Node
        {
            get
            {
                return this.node;
            }
        }
    }

    /// <summary>
    /// Represents the event arguments when an operation has occurred with 
    /// a <see cref="DataTreeNodeCollection"/>
    /// </summary>
    /// <remarks>
    /// The <see cref="DataTreeNodeRangeEventArgs"/> is used in the 
    /// <see cref="DataTreeNodeCollection"/> ItemsAdded event which
    /// is fired when a range of <see cref="DataTreeNode"/> objects are added to the 
    /// <see cref="DataTreeNodeCollection"/>.
    /// </remarks>
    public class DataTreeNodeRangeEventArgs : EventArgs
    {
        private DataTreeNodeCollection _nodes;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTreeNodeRangeEventArgs"/> class.
        /// </summary>
        /// <param name="nodes">The <see cref="DataTreeNodeCollection"/> of <see cref="DataTreeNode"/>
        /// objects that were added to the tree.
        /// </param>
        public DataTreeNodeRangeEventArgs(DataTreeNodeCollection nodes) : base()
        {
            // The collection is kept by reference.
            this._nodes = nodes;
        }

        /// <summary>
        /// Gets the <see cref="DataTreeNodeCollection"/> of <see cref="DataTreeNode"/> objects that were added
        ///  to the <see cref="DataTreeNodeCollection"/>.
        /// </summary>
        public DataTreeNodeCollection Nodes
        {
            get
            {
                return this._nodes;
            }
        }
    }
}
