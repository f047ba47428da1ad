using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style;
using Math = System.Math;

namespace EvmeVio.GUI.Controls.Common.TreeView
{
    /// <summary>
    /// Represents the internal <see cref="TreeViewControl"/>.
    /// </summary>
    public class TreeViewControl : ScrollableControl
    {
        #region Init

        #region fields
        private int _maxHeight;
        private int _maxWidth;
        private TreeNode _rootNode;
        private TreeNode _overNode;
        private System.ComponentModel.IContainer components;
        #endregion

        #region events
        /// <summary>
        /// Is thrown when a <see cref="TreeNode"/> has been double clicked.
        /// </summary>
        public event TreeNodeEventHandler TreeNodeDoubleClicked;

        /// <summary>
        /// Is thrown when a <see cref="TreeNode"/> has been clicked.
        /// </summary>
        public event TreeNodeEventHandler TreeNodeClicked;
        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the root node of this TreeViewControl.
        /// </summary>
        public TreeNode RootNode
        {
            get
            {
                return _rootNode;
            }
            set
            {
                _rootNode = value;
                // A new root always scrolls back to the top.
                AutoScrollPosition = Point.Empty;
                if (_rootNode != null)
                {
                    // Subscribing to the root is enough, because state changes bubble up from
                    // every descendant.
                    _rootNode.TreeNodeStateChanged += ChildTreeNodeStateChanged;
                    RefreshStructure();
                }
            }
        }
        #endregion

        public TreeViewControl()
        {
            InitializeComponent();
        }
        #endregion

        #region private

        private void ChildTreeNodeStateChanged(TreeNode child)
        {
            // Relayout runs before Invalidate so that the paint uses the new bounds.
            RefreshStructure();
            Invalidate();
        }

        /// <summary>
        /// The layout pass stacks the visible nodes of open branches from y = 0, each at x = 0 with
        /// its own RequiredSize. Example: a 30 px category followed by two 30 px headlines lands at
        /// 0, 30 and 60, for a total of 90.
        /// </summary>
        private void RefreshStructure()
        {
            // changes the mouse cursor to a wait cursor
            Cursor = Cursors.WaitCursor;

            _maxWidth = 0;
            _maxHeight = 0;
            var y = 0;

            RefreshStructure(_rootNode, ref y);
            
            // _maxHeight was reset to 0 above, so this runs whenever any node was laid out. With
            // no visible node, AutoScrollMinSize keeps its previous value. Only a height is given,
            // so there is no horizontal scroll range.
            if (_maxHeight != y)
            {
                _maxHeight = y;
                AutoScrollMinSize = new Size(0, _maxHeight);
            }

            // changes the mouse cursor to a default cursor
            Cursor = Cursors.Default;
        }

        private void RefreshStructure(TreeNode node, ref int y)
        {
            // An invisible node skips its whole subtree.
            if (node == null || !node.IsVisible)
            {
                return;
            }

            node.BoundingRect = new Rectangle(new Point(0, y), node.RequiredSize);
            y += node.RequiredSize.Height;
            _maxWidth = Math.Max(_maxWidth, node.RequiredSize.Width);

            // Children of a closed node keep their old bounds. They are never hit or drawn,
            // because traversal skips closed branches in the same way.
            if (node.NodeState == TreeNodeState.Open)
            {
                TreeNode[] children = node.Children;
                for (int i = 0; i < children.Length; i++)
                {
                    RefreshStructure(children[i], ref y);
                }
            }
        }
        #endregion

        #region implement Control

        /// <summary>
        /// Overrides OnPaintBackground from <see cref="Control"/>.
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        /// <summary>
        /// Overrides OnPaint from <see cref="Control"/> in order to draw the visible nodes into a buffer image. 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // A zero-sized Bitmap throws, so painting is skipped while the control or the clip
            // area is empty.
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0 && e.ClipRectangle.Width > 0 && e.ClipRectangle.Height > 0)
            {
                var newBitmap = new Bitmap(Width, Height);
                Graphics newGraphics = Graphics.FromImage(newBitmap);

                // AutoScrollPosition.Y is zero or negative. Scrolled down 120 px, it is -120, so
                // the view starts at content y 120.
                var viewRect = new Rectangle(0, -AutoScrollPosition.Y, Width, Height);

                newGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                newGraphics.Clear(BackColor);

                int y = 0;
                if (_rootNode != null)
                {
                    DrawNode(newGraphics, _rootNode, ref y, viewRect, 0);
                }

                e.Graphics.DrawImage(newBitmap, 0, 0);

                newGraphics.Dispose();
                newBitmap.Dispose();
            }

            base.OnPaint(e);
        }

        private void DrawNode(Graphics g, TreeNode node, ref int y, Rectangle view, int count)
        {
            if (node != null && node.IsVisible)
            {
                // Off-screen nodes are not drawn, but their children are still visited because
                // they may be on screen.
                if (node.BoundingRect.IntersectsWith(view))
                {
                    Rectangle rect = node.BoundingRect;
                    if (view.IntersectsWith(rect))
                    {
                        
                        // Draws the Nodes ContentPart
                        var clip = new Rectangle(rect.X, rect.Y - view.Y, rect.Width, rect.Height);
                        // The clip keeps each node inside its own row. Every node sets its own
                        // clip before drawing.
                        g.SetClip(clip);
                        node.Draw(g, clip, node == _overNode, count);
                    }
                    y += node.RequiredSize.Height;
                }
            }

            if (node != null && node.IsVisible && node.NodeState == TreeNodeState.Open)
            {
                TreeNode[] children = node.Children;
                for (int i = 0; i < children.Length; i++)
                {
                    // count is the child's index within its parent, for example for striped rows.
                    // The root gets 0.
                    DrawNode(g, children[i], ref y, view, i);
                }
            }
        }

        /// <summary>
        /// Overrides OnMouseUp from <see cref="Control"/>.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Overrides OnMouseDown from <see cref="Control"/> in order to detect a click or double click event. 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused)
            {
                Focus();
            }
            if (_rootNode != null)
            {
                // The mouse y is converted to content coordinates by subtracting the non-positive
                // scroll offset.
                TreeNode node = GetNodeOnPosition(_rootNode, e.X, e.Y - AutoScrollPosition.Y);
                if (node != null)
                {
                    // A single click lets the node react first, for example toggling a headline
                    // and relaying out, and then raises TreeNodeClicked. A double click raises
                    // only TreeNodeDoubleClicked, so the node's MouseClick does not run a second
                    // time.
                    if (e.Clicks == 1 && e.Button == MouseButtons.Left)
                    {
                        node.MouseClick(new Point(e.X - node.BoundingRect.X, e.Y - AutoScrollPosition.Y - node.BoundingRect.Y));
                        NodeClicked(node);
                    }
                    else if (e.Clicks == 2 && e.Button == MouseButtons.Left)
                    {
                        NodeDoubleclicked(node);
                    }
                }
            }

            base.OnMouseDown(e);
        }

        #region Events

        /// <summary>
        /// Invokes the <see cref="TreeNodeDoubleClicked"/>-event.
        /// </summary>
        /// <param name="node">The <see cref="TreeNode"/> which was double clicked.</param>
        protected virtual void NodeDoubleclicked(TreeNode node)
        {
            if (TreeNodeDoubleClicked != null)
            {
                TreeNodeDoubleClicked(node);
            }
        }

        /// <summary>
        /// Invokes the <see cref="TreeNodeClicked"/>-event.
        /// </summary>
        /// <param name="node">The <see cref="TreeNode"/> which was clicked.</param>
        protected virtual void NodeClicked(TreeNode node)
        {
            if (TreeNodeClicked != null)
            {
                TreeNodeClicked(node);
            }
        }
        #endregion

        /// <summary>
        /// Overrides OnMouseEnter from <see cref="Control"/>. 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Overrides OnMouseLeave from <see cref="Control"/> in order to track the "over" state of the mouse. 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the control clears the hover highlight.
            _overNode = null;
            Invalidate();
        }

        /// <summary>
        /// Overrides OnMouseMove from <see cref="Control"/> in order to track the "over" state of the mouse. 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {

            if (_rootNode != null)
            {
                var pnt = new Point(e.X, e.Y - AutoScrollPosition.Y);

                TreeNode node = GetNodeOnPosition(_rootNode, pnt.X, pnt.Y);
                // Moves are forwarded to the node only while no mouse button is held.
                if (node != null && e.Button == MouseButtons.None)
                {
                    node.MouseMove(new Point(e.X + node.BoundingRect.X, pnt.Y - node.BoundingRect.Y));
                }

                // If not over any node, but there is still a node which is over, call the "MouseLeft" method and change the cursor.
                // If there is a node over, but there already is a different one which was over, call the "MouseLeft"-method.
                // If there is a node over, but there was no other node which was over, call "MouseOver"-method and change the cursor.
                if (_overNode != node)
                {
                    // The mouse left all nodes, so the previous node is notified and the cursor is
                    // reset.
                    if (node == null && _overNode != null)
                    {
                        _overNode.MouseLeft();
                        Cursor = Cursors.Default;
                    }

                    // The mouse moved directly from one node to another.
                    if (_overNode != null && node != null && node != _overNode)
                    {
                        _overNode.MouseLeft();
                        node.MouseEnter();
                        Cursor = node.Cursor;
                    }
                    // The mouse moved onto a node from empty space.
                    if (node != null && _overNode == null)
                    {
                        node.MouseEnter();
                        Cursor = node.Cursor;
                    }


                    // The control repaints only when the hovered node changes, not on every move.
                    _overNode = node;
                    Invalidate();
                }
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// A depth-first hit test in the same order as layout, in content coordinates. The first
        /// match wins. Invisible nodes and closed branches are skipped.
        /// </summary>
        private TreeNode GetNodeOnPosition(TreeNode node, int x, int y)
        {
            TreeNode retVal = null;
            if (retVal == null && node != null && node.IsVisible)
            {
                if (node != null && node.BoundingRect.Contains(x, y))
                {
                    return node;
                }
                else
                {
                    if (node.NodeState == TreeNodeState.Open)
                    {
                        TreeNode[] children = node.Children;
                        for (int i = 0; i < children.Length; i++)
                        {
                            retVal = GetNodeOnPosition(children[i], x, y);
                            if (retVal != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return retVal;
        }

        #endregion

        #region IDisposable Implementation

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
