using System.Collections.Generic;
using System.Xml.Serialization;

namespace EvmeVio.GUI.Controls.Common.TreeView
{
    /// <summary>
    /// Represents a node of a <see cref="TreeViewControl"/>.
    /// Inherit from this class to implement an individual node.
    /// In order to draw the content of the node, implement the Draw()-method.
    /// </summary>
    public abstract class TreeNode : AbstractTreeContent
    {
        #region Init

        private TreeNode _parent = null;
        /// <summary>
        /// New nodes start open and visible.
        /// </summary>
        private TreeNodeState _state = TreeNodeState.Open;

        /// <summary>
        /// List of children.
        /// </summary>
        protected List<TreeNode> _children = new List<TreeNode>();
        private bool _isVisible = true;

        /// <summary>
        /// Is thrown when the state of this <see cref="TreeNode"/> has changed.
        /// </summary>
        public event TreeNodeEventHandler TreeNodeStateChanged;

        /// <summary>
        /// Creates a new instance of <see cref="TreeNode"/>.
        /// </summary>
        public TreeNode()
        {
        }

        #endregion

        /// <summary>
        /// Call this method after all children sets up the relations between the parent
        /// and all children. This method must be called after creating a new root node.
        /// </summary>
        public void Initialize()
        {
            // Setzt die Relation
            foreach (TreeNode node in _children)
            {
                // Deserialized or array-assigned children have no parent link or event
                // subscription until this runs. The method recurses through the whole subtree.
                node._parent = this;
                // Any earlier subscription is removed first, so calling Initialize again does not
                // raise a state change twice.
                node.TreeNodeStateChanged -= ChildTreeNodeStateChanged;
                node.TreeNodeStateChanged += ChildTreeNodeStateChanged;
                node.Initialize();
            }
        }

        #region public

        /// <summary>
        /// Gets the children of this <see cref="TreeNode"/>.
        /// </summary>
        public virtual TreeNode[] Children
        {
            // Returns a copy, so changing the array does not change the node.
            get { return _children.ToArray(); }
            set
            {
                // Null becomes an empty list. The new children get no parent or subscription;
                // Initialize must follow.
                _children = value == null ? new List<TreeNode>() : new List<TreeNode>(value);
            }
        }

        /// <summary>
        /// Adds a child to this <see cref="TreeNode"/>.
        /// </summary>
        /// <param name="child">The child to add.</param>
        public void AddChild(TreeNode child)
        {
            // Adding the same node twice stores it twice and subscribes twice. The tree view is
            // not told to relayout.
            child._parent = this;
            child.TreeNodeStateChanged += ChildTreeNodeStateChanged;
            _children.Add(child);
            OnTreeNodeAdded(child);
        }

        /// <summary>
        /// Wheather this <see cref="TreeNode"/> has children.
        /// </summary>
        [XmlIgnore]
        public bool IsLeaf
        {
            get { return _children.Count == 0; }
        }

        /// <summary>
        /// Wheather this node has any parent.
        /// </summary>
        [XmlIgnore]
        public bool IsRoot
        {
            get { return _parent == null; }
        }

        /// <summary>
        /// Wheather this node is visible or not.
        /// </summary>
        [XmlIgnore]
        public bool IsVisible
        {
            get { return _isVisible; }
        }

        /// <summary>
        /// The parent node of this.
        /// </summary>
        [XmlIgnore]
        public TreeNode Parent
        {
            get { return _parent; }
        }

        /// <summary>
        /// Sets the visibility of this node and all its children.
        /// </summary>
        /// <param name="visible">Represents whether the node is visible or not.</param>
        protected void SetVisible(bool visible)
        {
            // Showing a node reveals its children only while it is Open; hiding always hides the
            // whole subtree. Closing a visible node changes no child's IsVisible. Its children
            // vanish because layout, paint and hit testing skip closed branches.
            _isVisible = visible;
            // Check whether this node is opened or closed.
            // If this node is open, all of its children have to show theirself.
            // Otherwise all children have to hide their children.
            if (visible)
            {
                if (_state == TreeNodeState.Open)
                {
                    for (int i = 0; i < _children.Count; i++)
                    {
                        _children[i].SetVisible(true);
                    }
                }
            }
            else
            {
                // Close all childen
                for (int i = 0; i < _children.Count; i++)
                {
                    _children[i].SetVisible(false);
                }
            }
        }

        /// <summary>
        /// Opens this <see cref="TreeNode"/>. All children will be visible.
        /// </summary>
        public void Open()
        {
            _state = TreeNodeState.Open;
            // Reapplies the node's own visibility so that the children follow the new state.
            SetVisible(_isVisible);
            OnTreeNodeStateChanged();
        }

        /// <summary>
        /// Closes the this <see cref="TreeNode"/>. All children will are hidden.
        /// </summary>
        public void Close()
        {
            Close(true);
        }

        /// <summary>
        /// Closes the this <see cref="TreeNode"/>. All children will are hidden.
        /// </summary>
        public void Close(bool fireEvent)
        {
            // Close(false) lets a caller close without triggering a relayout in the tree view.
            _state = TreeNodeState.Closed;
            SetVisible(_isVisible);
            if (fireEvent)
            {
                OnTreeNodeStateChanged();
            }
        }

        /// <summary>
        /// Gets the state of this <see cref="TreeNode"/>.
        /// </summary>
        [XmlIgnore]
        public TreeNodeState NodeState
        {
            get { return _state; }
        }

        #endregion

        #region protected

        #region event invocation

        /// <summary>
        /// Is thrown after the child has been added.
        /// </summary>
        /// <param name="node">The new child.</param>
        protected virtual void OnTreeNodeAdded(TreeNode node)
        {
            // Default behaviour 
        }

        /// <summary>
        /// Is thrown when this <see cref="TreeNode"/> changed its state.
        /// </summary>
        protected virtual void OnTreeNodeStateChanged()
        {
            if (TreeNodeStateChanged != null)
            {
                // Raised with this node as the argument.
                TreeNodeStateChanged(this);
            }
        }
        #endregion
        #endregion

        #region private
        private void ChildTreeNodeStateChanged(TreeNode child)
        {
            if (TreeNodeStateChanged != null)
            {
                // Forwards the node that actually changed, which may sit several levels down. This
                // lets a single subscription on the root see every change.
                TreeNodeStateChanged(child);
            }
        }

        #endregion

        public virtual void ChildrenChanged()
        {
        }
    }
}
