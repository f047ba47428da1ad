/*
 * Base node of the exercise tree, holding children, a parent link, an open or closed state and a
 * visibility flag. Visibility follows state: hiding a node hides all its descendants, while
 * showing one reaches only the children of open nodes. Each node re-raises its children's
 * TreeNodeStateChanged, so a subscriber on the root receives the node that actually changed.
 * Children assigned through the Children property, as XmlSerializer does, get no Parent link or
 * event forwarding until Initialize runs.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using EvmeVio.GUI.Controls.Common.TreeView;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    public abstract class TreeNode : AbstractTreeContent
    {
        protected List<TreeNode> _children = new List<TreeNode>();

        protected TreeNode()
        {
        }

        /// <summary>
        /// The getter returns a copy, so changing the array does not change the tree. The setter
        /// copies the input, treats null as empty, and sets no Parent links.
        /// </summary>
        public virtual TreeNode[] Children
        {
            get { return this._children.ToArray(); }
            set
            {
                this._children = value == null ? new List<TreeNode>() : new List<TreeNode>(value);
            }
        }

        [XmlIgnore]
        public bool IsLeaf
        {
            get { return this._children.Count == 0; }
        }

        [XmlIgnore]
        public bool IsRoot
        {
            get { return this.Parent == null; }
        }

        [XmlIgnore]
        public TreeNode Parent { get; private set; }

        [XmlIgnore]
        public TreeNodeState NodeState { get; private set; }

        [XmlIgnore]
        public bool IsVisible { get; private set; } = true; // default
        public event TreeNodeStateChangedEventHandler TreeNodeStateChanged;

        /// <summary>
        /// Must run after deserialization to set Parent links and forward events recursively. An
        /// earlier forwarding subscription is removed first, so a child is forwarded once.
        /// </summary>
        internal void Initialize()
        {
            foreach (TreeNode child in this._children)
            {
                child.Parent = this;
                // Removing the handler before adding it keeps exactly one forwarding subscription,
                // even after AddChild or a repeated Initialize.
                child.TreeNodeStateChanged -= this.ChildTreeNodeStateChanged;
                child.TreeNodeStateChanged += this.ChildTreeNodeStateChanged;
                child.Initialize();
            }
        }

        /// <summary>
        /// Links the child and forwards its events right away, so a node built this way needs no
        /// Initialize.
        /// </summary>
        public void AddChild(TreeNode child)
        {
            child.Parent = this;
            child.TreeNodeStateChanged += this.ChildTreeNodeStateChanged;
            this._children.Add(child);
            this.OnTreeNodeAdded(child);
        }

        /// <summary>
        /// Hiding recurses through every descendant. Showing recurses only while nodes are open, so
        /// children of a closed node stay hidden.
        /// </summary>
        protected void SetVisible(bool visible)
        {
            this.IsVisible = visible;
            if (visible)
            {
                if (this.NodeState == TreeNodeState.Open)
                {
                    foreach (TreeNode child in this._children)
                    {
                        child.SetVisible(true);
                    }
                }
            }
            else
            {
                foreach (TreeNode child in this._children)
                {
                    child.SetVisible(false);
                }
            }
        }

        public void Open()
        {
            this.NodeState = TreeNodeState.Open;
            // Reapplying the node's own visibility shows its children only if the node itself is
            // visible.
            this.SetVisible(this.IsVisible);
            this.OnTreeNodeStateChanged();
        }

        public void Close()
        {
            this.Close(true);
        }

        /// <summary>
        /// Children are hidden explicitly, because reapplying visibility to a closed, visible node
        /// does not reach them. The view passes false to close groups without raising state events.
        /// </summary>
        public void Close(bool fireEvent)
        {
            this.NodeState = TreeNodeState.Closed;
            this.SetVisible(this.IsVisible);
            foreach (TreeNode child in this._children)
            {
                child.SetVisible(false);
            }
            if (fireEvent)
            {
                this.OnTreeNodeStateChanged();
            }
        }

        protected virtual void OnTreeNodeAdded(TreeNode node)
        {
        }

        protected virtual void OnTreeNodeStateChanged()
        {
            TreeNodeStateChanged?.Invoke(this);
        }

        /// <summary>
        /// Re-raises the child's change on this node, passing the child along, so the event climbs
        /// to the root unchanged.
        /// </summary>
        private void ChildTreeNodeStateChanged(TreeNode child)
        {
            TreeNodeStateChanged?.Invoke(child);
        }


        public virtual void ChildrenChanged()
        {
        }
    }
}
