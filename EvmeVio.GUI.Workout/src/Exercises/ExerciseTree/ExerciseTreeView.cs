/*
 * Owner-drawn, scrollable list of the exercise tree that works in two modes. In category mode it
 * lays out every visible node except children of muscle groups. Opening a muscle group switches to
 * exercise mode, where only children of muscle groups are laid out and all other nodes get empty
 * rectangles. RefreshStructure assigns each node a BoundingRect in content coordinates and sets
 * the scroll height. Painting, hit testing and mouse handling convert between content and client
 * coordinates through AutoScrollPosition. Double clicks on exercise nodes raise
 * AddExerciseRequested, and pressing a button over an IDragable node starts drag and drop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    public partial class ExerciseTreeView : ScrollableControl
    {
        /// <summary>
        /// True for category mode, false for exercise mode; RefreshStructure chooses its layout
        /// rule from this flag.
        /// </summary>
        private bool _categoryView = true;
        /// <summary>
        /// Name of the last opened muscle group, passed along when SwitchedToExerciseMode is
        /// raised.
        /// </summary>
        private string _currentCategegory = String.Empty;
        /// <summary>
        /// Total laid-out content height; DrawNode compares it with the view height to reserve 20
        /// px for the scrollbar.
        /// </summary>
        private int _maxHeight;
        private int _maxWidth;
        /// <summary>
        /// Node under the mouse, drawn highlighted and told when the mouse leaves it.
        /// </summary>
        private TreeNode _overNode;
        private TreeNode _rootNode;

        public ExerciseTreeView()
        {
            InitializeComponent();

            // Every pixel is painted by OnPaint into a double buffer, and a resize repaints the
            // whole control.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        internal TreeNode LastClickedNode { get; private set; }

        public TreeNode RootNode
        {
            get { return this._rootNode; }
            // Subscribing lets the view react when any node in the tree opens or closes, because
            // nodes re-raise their children's state events.
            set
            {
                this._rootNode = value;
                if (this._rootNode != null)
                {
                    this._rootNode.TreeNodeStateChanged += this.ChildTreeNodeStateChanged;
                }

                this.RefreshStructure();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Invoked on mouse down, click, and mouse move with a button held.
        /// </summary>
        public EventHandler HideTagCloud { get; internal set; }

        public event ExerciseListEventHandler AddExerciseRequested;
        public event SwitchToExerciseModeEventHandler SwitchedToExerciseMode;

        /// <summary>
        /// Switching to exercise mode raises SwitchedToExerciseMode with the current category.
        /// Switching back closes every muscle group without firing events. Both paths then re-lay
        /// out and repaint.
        /// </summary>
        internal void SwitchMode(bool categoryMode)
        {
            this._categoryView = categoryMode;

            if (!this._categoryView)
            {
                SwitchedToExerciseMode?.Invoke(this._currentCategegory);
            }
            else
            {
                this.CloseGroups(this._rootNode);
            }

            this.RefreshStructure();
            this.Invalidate();
        }

        /// <summary>
        /// Counts are keyed by muscle group name; any group missing from the dictionary is reset to
        /// 0.
        /// </summary>
        public void SetExerciseCountsByName(Dictionary<string, int> dic)
        {
            this.SetExerciseCountByName(this._rootNode, dic);
            this.Invalidate();
        }
        private void SetExerciseCountByName(TreeNode node, Dictionary<string, int> dic)
        {
            // Recursion stops at a muscle group, so its children are not visited.
            if (node is MuscleGroupTreeNode)
            {
                MuscleGroupTreeNode n = (MuscleGroupTreeNode)node;
                if (dic.ContainsKey(n.Name))
                {
                    n.SetSelectedCount(dic[n.Name]);
                }
                else
                {
                    n.SetSelectedCount(0);
                }
                return;
            }
            if (node?.Children != null)
            {
                foreach (TreeNode treeNode in node.Children)
                {
                    this.SetExerciseCountByName(treeNode, dic);
                }
            }
        }

        /// <summary>
        /// Counts are keyed by muscle group id. For example, with {5: 3}, the group with id 5 shows
        /// 3 and every other group shows 0.
        /// </summary>
        public void SetExerciseCounts(Dictionary<int, int> dic)
        {
            this.SetExerciseCount(this._rootNode, dic);
            this.Invalidate();
        }
        private void SetExerciseCount(TreeNode node, Dictionary<int, int> dic)
        {
            if (node == null || dic == null)
            {
                return;
            }

            if (node is MuscleGroupTreeNode)
            {
                MuscleGroupTreeNode n = (MuscleGroupTreeNode)node;
                if (dic.ContainsKey(n.MuscleGroupId))
                {
                    n.SetSelectedCount(dic[n.MuscleGroupId]);
                }
                else
                {
                    n.SetSelectedCount(0);
                }
                return;
            }

            foreach (TreeNode treeNode in node.Children)
            {
                this.SetExerciseCount(treeNode, dic);
            }
        }

        protected void OnAddExerciseRequested(ExerciseListEventArgs args)
        {
            AddExerciseRequested?.Invoke(this, args);
        }

        /// <summary>
        /// Called with the node whose state changed. Opening a muscle group first closes every
        /// other group silently, so only one stays open. It then records that group's name and
        /// switches to exercise mode, which also re-lays out. Any other change just re-lays out and
        /// repaints.
        /// </summary>
        private void ChildTreeNodeStateChanged(TreeNode child)
        {
            if (child is MuscleGroupTreeNode)
            {
                if (child.NodeState == TreeNodeState.Open)
                {
                    this.CloseGroups(this._rootNode, (MuscleGroupTreeNode)child);
                }
            }

            if (child is MuscleGroupTreeNode && child.NodeState == TreeNodeState.Open)
            {
                this._currentCategegory = ((MuscleGroupTreeNode)child).Name;
                this.SwitchMode(false);
            }
            else
            {
                this.RefreshStructure();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Walks the whole tree and closes each muscle group except openGroup. Using Close(false)
        /// raises no events, so this does not re-enter ChildTreeNodeStateChanged.
        /// </summary>
        private void CloseGroups(TreeNode root, MuscleGroupTreeNode openGroup)
        {
            if (root is MuscleGroupTreeNode)
            {
                if (root != openGroup)
                {
                    root.Close(false);
                }
            }

            foreach (TreeNode child in root.Children)
            {
                this.CloseGroups(child, openGroup);
            }
        }

        private void CloseGroups(TreeNode root)
        {
            if (root == null)
            {
                return;
            }

            if (root is MuscleGroupTreeNode)
            {
                root.Close(false);
            }

            foreach (TreeNode child in root.Children)
            {
                this.CloseGroups(child);
            }
        }

        /// <summary>
        /// Marshals to the UI thread when called from another thread, because layout changes
        /// control properties.
        /// </summary>
        private void RefreshStructure()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => InvokeRefreshStructure()));
                return;
            }

            InvokeRefreshStructure();
        }

        private void InvokeRefreshStructure()
        {
            // Recomputes every BoundingRect from the top, then uses the total height as the scroll
            // area and scrolls back to the top.
            this.Cursor = Cursors.WaitCursor;
            this._maxWidth = 0;
            this._maxHeight = 0;
            int curY = 0;
            this.RefreshStructure(this._rootNode, ref curY);
            // For example, three visible nodes 30, 30 and 40 px high are placed at y 0, 30 and 60,
            // giving curY 100 and a scroll area 100 px tall.
            if (this._maxHeight != curY)
            {
                this._maxHeight = curY;
                this.AutoScrollMinSize = new Size(0, this._maxHeight);
            }

            this.AutoScrollPosition = new Point(0, 0);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Nodes are stacked at x 0 in tree order, and y advances by each placed node's height.
        /// Only children of open nodes are visited. A node given an empty rectangle at the origin
        /// never intersects the view or contains a point, so it is neither drawn nor hit.
        /// </summary>
        private void RefreshStructure(TreeNode node, ref int y)
        {
            if (node != null && node.IsVisible)
            {
                if (_categoryView)
                {
                    // In category mode, exercise rows (children of a muscle group) are hidden, and
                    // everything above them is listed.
                    if (node.Parent is MuscleGroupTreeNode)
                    {
                        node.BoundingRect = new Rectangle(new Point(0, 0), new Size(0, 0));
                    }
                    else
                    {
                        node.BoundingRect = new Rectangle(new Point(0, y), node.RequiredSize);
                        y += node.RequiredSize.Height;
                        _maxWidth = Math.Max(_maxWidth, node.RequiredSize.Width);
                        if (node.NodeState == TreeNodeState.Open)
                        {
                            foreach (TreeNode child in node.Children)
                            {
                                RefreshStructure(child, ref y);
                            }
                        }
                    }
                }
                else
                {
                    // In exercise mode, only children of a muscle group are listed. Other nodes
                    // get empty rectangles but are still descended into when open, which reaches
                    // the open group's children.
                    if (node.Parent is MuscleGroupTreeNode)
                    {
                        node.BoundingRect = new Rectangle(new Point(0, y), node.RequiredSize);
                        y += node.RequiredSize.Height;
                        _maxWidth = Math.Max(_maxWidth, node.RequiredSize.Width);
                    }
                    else
                    {
                        node.BoundingRect = new Rectangle(new Point(0, 0), new Size(0, 0));
                        if (node.NodeState == TreeNodeState.Open)
                        {
                            foreach (TreeNode child in node.Children)
                            {
                                RefreshStructure(child, ref y);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Background painting is skipped because OnPaint clears the whole surface with BackColor
        /// itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            /* nix */
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0 && e.ClipRectangle.Width > 0 &&
                e.ClipRectangle.Height > 0)
            {
                // The view rectangle in content coordinates. AutoScrollPosition.Y is negative when
                // scrolled, so scrolling down 100 px gives a view starting at y 100.
                Rectangle r = new Rectangle(0, -this.AutoScrollPosition.Y, this.Width, this.Height);

                e.Graphics.Clear(this.BackColor);

                int curY = 0;
                if (this._rootNode != null)
                {
                    DrawNode(e.Graphics, this._rootNode, ref curY, r, 0);
                }
            }

            base.OnPaint(e);
        }

        /// <summary>
        /// Draws nodes that overlap the view, stretched to the view width minus 20 px when the
        /// content is at least as tall as the view. The clip rectangle shifts each node into client
        /// coordinates; for example, a node at y 130 with a 100 px scroll is drawn at y 30. The
        /// count argument is the node's index among its siblings.
        /// </summary>
        private void DrawNode(Graphics g, TreeNode node, ref int y, Rectangle view, int count)
        {
            if (node != null && node.IsVisible)
            {

                if (node.BoundingRect.IntersectsWith(view))
                {
                    Rectangle newRect = new Rectangle(node.BoundingRect.X, node.BoundingRect.Y,
                        view.Width - (this._maxHeight >= view.Height ? 20 : 0), node.BoundingRect.Height);
                    if (view.IntersectsWith(newRect))
                    {
                        Rectangle clipRect = new Rectangle(newRect.X, newRect.Y - view.Y, newRect.Width,
                            newRect.Height);
                        g.SetClip(clipRect);

                        node.Draw(g, clipRect, node == this._overNode, count);
                    }

                    y += node.RequiredSize.Height;
                }
            }

            // Children of open nodes are visited in order, passing each one's sibling index.
            if (node.NodeState == TreeNodeState.Open)
            {
                for (int i = 0; i < node.Children.Length; ++i)
                {
                    TreeNode child = node.Children[i];
                    this.DrawNode(g, child, ref y, view, i);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (this._rootNode != null)
            {
                // Converts the click to content coordinates; for example, a click at y 20 with
                // AutoScrollPosition.Y of -100 becomes y 120.
                Point position = new Point(e.X, e.Y - this.AutoScrollPosition.Y);
                TreeNode node = this.GetNodeOnPosition(this._rootNode, position.X, position.Y);
                if (node != null && node is ExerciseTreeNode)
                {
                    this.OnAddExerciseRequested(new ExerciseListEventArgs(ExerciseListActions.Add, ((ExerciseTreeNode)node).Exercise));
                }

                this.LastClickedNode = node;
            }

            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (!this.Focused)
            {
                this.Focus();
            }

            HideTagCloud?.Invoke(this, EventArgs.Empty);

            if (this._rootNode != null)
            {
                Point position = new Point(e.X, e.Y - this.AutoScrollPosition.Y);
                TreeNode node = this.GetNodeOnPosition(this._rootNode, position.X, position.Y);
                if (node != null)
                {
                    if (e.Clicks == 1 && e.Button == MouseButtons.Left)
                    {
                        // The node receives the point relative to its own top edge; x needs no
                        // shift because layout places every node at x 0.
                        node.MouseClick(
                            new Point(e.X + node.BoundingRect.X, position.Y - node.BoundingRect.Y), this);
                    }
                    else if (e.Clicks == 2 && e.Button == MouseButtons.Left &&
                             node is ExerciseTreeNode)
                    {
                        this.OnAddExerciseRequested(new ExerciseListEventArgs(ExerciseListActions.Add, ((ExerciseTreeNode)node).Exercise));
                    }
                }

                this.LastClickedNode = node;
            }

            base.OnMouseClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Focus();
            HideTagCloud?.Invoke(this, EventArgs.Empty);
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Returns Point.Empty when there is no root, when nothing has been clicked yet, or when
        /// the node is not in the tree. Otherwise it returns the node's top-left corner in content
        /// coordinates.
        /// </summary>
        public Point GetNodePosition(TreeNode node)
        {
            if (this._rootNode == null || this.LastClickedNode == null)
            {
                return Point.Empty;
            }

            Point retVal = Point.Empty;
            this.GetNodePosition(this._rootNode, node, ref retVal);

            return retVal;
        }

        /// <summary>
        /// Searches every child regardless of open state or visibility.
        /// </summary>
        private void GetNodePosition(TreeNode currentNode, TreeNode node, ref Point p)
        {
            if (currentNode == node)
            {
                p = currentNode.BoundingRect.Location;
                return;
            }

            foreach (TreeNode child in currentNode.Children)
            {
                GetNodePosition(child, node, ref p);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this._overNode = null;
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Moving with no button, or over a node that cannot be dragged, is passed to the node in
        /// its own coordinates. Moving with a button over an IDragable node starts a drag of its
        /// DragObject.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.None)
            {
                HideTagCloud?.Invoke(this, EventArgs.Empty);
            }

            if (this._rootNode != null)
            {
                Point position = new Point(e.X, e.Y - this.AutoScrollPosition.Y);
                TreeNode node = this.GetNodeOnPosition(this._rootNode, position.X, position.Y);
                if (node != null)
                {
                    if (e.Button == MouseButtons.None || !(node is IDragable))
                    {
                        node.MouseMove(
                            new Point(e.X + node.BoundingRect.X, position.Y - node.BoundingRect.Y), this);
                    }
                    else
                    {
                        if (node is IDragable drg)
                        {
                            this.DoDragDrop(drg.DragObject, drg.DragDropEffects);
                        }
                    }
                }

                // Handles hover changes. Leaving every node resets the cursor. Moving from one
                // node to another tells the old node it was left and the new one it was entered.
                // Arriving from empty space only enters. In each case the cursor follows the new
                // node and the view repaints to move the highlight.
                if (this._overNode != node)
                {
                    if (node == null && this._overNode != null)
                    {
                        this._overNode.MouseLeft();
                        this.Cursor = Cursors.Default;
                    }

                    if (this._overNode != null && node != null && node != this._overNode)
                    {
                        this._overNode.MouseLeft();
                        node.MouseEnter();
                        this.Cursor = node.Cursor;
                    }

                    if (node != null && this._overNode == null)
                    {
                        node.MouseEnter();
                        this.Cursor = node.Cursor;
                    }

                    this._overNode = node;
                    this.Invalidate();
                }
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Depth-first search that returns the first visible node whose rectangle contains the
        /// point. A parent is checked before its children, and only children of open nodes are
        /// searched.
        /// </summary>
        private TreeNode GetNodeOnPosition(TreeNode node, int x, int y)
        {
            TreeNode retVal = null;
            if (retVal == null && node != null && node.IsVisible)
            {
                if (node != null)
                {
                    if (node.BoundingRect.Contains(x, y))
                    {
                        return node;
                    }
                }

                if (node.NodeState == TreeNodeState.Open)
                {
                    foreach (TreeNode child in node.Children)
                    {
                        retVal = this.GetNodeOnPosition(child, x, y);
                        if (retVal != null)
                        {
                            break;
                        }
                    }
                }
            }

            return retVal;
        }
    }
}
