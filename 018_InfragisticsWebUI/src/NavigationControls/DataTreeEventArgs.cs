/*
 * Defines the event argument types the data tree raises for node events, clicks, selection and
 * checkbox changes, drops, commands and node ranges. Each type stores the values given to its
 * constructor and exposes them through read-only getters, without checking them or copying them.
 * The selection and checkbox types start with two empty lists. Their internal fields let code in
 * the same assembly fill the before and after sets after the object is constructed.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.NavigationControls
{
    #region EventArgs

    /// <summary>
    /// Carries the single node an event concerns, and is the base type for click arguments; a null
    /// node is accepted as it is.
    /// </summary>
    public class DataTreeNodeEventArgs : EventArgs
    {
        private DataTreeNode _node;

        public DataTreeNodeEventArgs( DataTreeNode node)
            : base ()
        {
            _node = node;
        }


        public DataTreeNode Node
        {
            get
            {
                return _node;
            }
        }
    }

    public class DataTreeNodeClickEventArgs : DataTreeNodeEventArgs
    {
        private int _button = -1;

        /// <summary>
        /// The button number is stored exactly as passed, without being mapped or range-checked.
        /// </summary>
        public DataTreeNodeClickEventArgs(DataTreeNode node, int button)
            : base(node)
        {
            _button = button;
        }

        /// <summary>
        /// returns the mouse button that triggered the event.
        /// </summary>
        public int Button
        {
            get
            {
                return _button;
            }
        }
    }

    public class DataTreeSelectionEventArgs : EventArgs
    {
        /// <summary>
        /// These fields are internal so that the raising code can add nodes after construction. The
        /// getters return the same list instances, so a handler that changes them changes what the
        /// raiser sees.
        /// </summary>
        internal List<DataTreeNode> _oldSelectedNodes;
        internal List<DataTreeNode> _newSelectedNodes;

        public DataTreeSelectionEventArgs()
            : base()
        {
            _oldSelectedNodes = new List<DataTreeNode>();
            _newSelectedNodes = new List<DataTreeNode>();
        }

        public List<DataTreeNode> OldSelectedNodes
        {
            get
            {
                return _oldSelectedNodes;
            }
        }

        public List<DataTreeNode> NewSelectedNodes
        {
            get
            {
                return _newSelectedNodes;
            }
        }
    }
    public class DataTreeCheckBoxSelectionEventArgs : EventArgs
    {
        /// <summary>
        /// These fields follow the same pattern as the selection arguments: the lists start empty
        /// and are filled by code in the same assembly.
        /// </summary>
        internal List<DataTreeNode> _oldCheckedNodes;
        internal List<DataTreeNode> _newCheckedNodes;

        public DataTreeCheckBoxSelectionEventArgs()
            : base()
        {
            _oldCheckedNodes = new List<DataTreeNode>();
            _newCheckedNodes = new List<DataTreeNode>();
        }

        public List<DataTreeNode> OldCheckedNodes
        {
            get
            {
                return _oldCheckedNodes;
            }
        }

        public List<DataTreeNode> NewCheckedNodes
        {
            get
            {
                return _newCheckedNodes;
            }
        }

    }

    public class DataTreeNodeDroppedEventArgs : System.EventArgs
    {
        private WebDataTree _sourceTree;
        private List<DataTreeNode> _sourceNodes;
        private DataTreeNode _destNode;
        private DragDropEffect _dragDropEffect;
        private DragDropPoint _dropPoint;

        /// <summary>
        /// The node list is kept by reference rather than copied, so anything that later changes
        /// the caller's list also changes SourceNodes.
        /// </summary>
        public DataTreeNodeDroppedEventArgs(WebDataTree sourceTree, List<DataTreeNode> sourceNodes, DataTreeNode destNode, DragDropEffect dragDropEffect, DragDropPoint dropPoint)
        {
            this._sourceTree = sourceTree;
            this._sourceNodes = sourceNodes;
            this._destNode = destNode;
            this._dragDropEffect = dragDropEffect;
            _dropPoint = dropPoint;
        }

        public System.Collections.Generic.List<DataTreeNode> SourceNodes
        {
            get
            {
                return _sourceNodes;
            }
        }
        public DataTreeNode DestNode
        {
            get
            {
                return _destNode;
            }
        }
        public DragDropEffect DragDropEffect
        {
            get
            {
                return _dragDropEffect;
            }
        }
        public WebDataTree SourceTree
        {
            get
            {
                return _sourceTree;
            }
        }
        public DragDropPoint DragDropPoint
        {
            get
            {
                return _dropPoint;
            }
        }

    }

    public class DataTreeCommandEventArgs : CommandEventArgs
    {
        private Object commandSource;
        private DataTreeNode node;

        public DataTreeCommandEventArgs(DataTreeNode node, Object commandSource, CommandEventArgs originalArgs)
            : base(originalArgs)
        {
            this.node = node;
            this.commandSource = commandSource;
        }

        /// <summary>
        /// returns the command source (if any) that triggered the event.
        /// </summary>
        public Object CommandSource
        {
            get
            {
                return commandSource;
            }
        }

        public DataTreeNode Node
        {
            get
            {
                return node;
            }
        }
    }

    public class DataTreeNodeRangeEventArgs : EventArgs
    {
        DataTreeNodeCollection _nodes;

        /// <summary>
        /// Holds whatever collection is passed, null included, without copying it.
        /// </summary>
        public DataTreeNodeRangeEventArgs(DataTreeNodeCollection nodes)
        {
            _nodes = nodes;
        }
        public DataTreeNodeCollection Nodes
        {
            get
            {
                return _nodes;
            }
        }
    }
    #endregion //EventArgs
}
