using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common.TreeView.TreeNodes
{
    /// <summary>
    /// Represents a headline node in a <see cref="TreeViewControl"/>.
    /// </summary>
    public class HeadlineTreeNode : TreeNode
    {
        #region Init

        private string _text = "headline";
        private readonly Font _font = new Font("Tahoma", 8.25F);
        private readonly Color _textColor = Color.Black;
        /// <summary>
        /// Default width is 300 px. The height is always 30.
        /// </summary>
        private readonly int _width = 300;

        /// <summary>
        /// Gets or sets the text of the node.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// True, if the other nodes are also closed when this node is closed. False, if not.
        /// </summary>
        public bool CloseOtherHeadlines { get; set; }

        /// <summary>
        /// Creates a new instance of <see cref="HeadlineTreeNode"/>.
        /// </summary>
        /// <param name="headline">The text of the headline.</param>
        public HeadlineTreeNode(string headline)
        {
            Text = headline;
        }

        /// <summary>
        /// Creates a new instance of <see cref="HeadlineTreeNode"/> and determins whether the other nodes are also closed or not.
        /// </summary>
        /// <param name="headline">The text of the headline.</param>
        /// <param name="closeOtherHeadlines">Whether the other headlines are closed as well.</param>
        public HeadlineTreeNode(string headline, bool closeOtherHeadlines) : this(headline)
        {
            CloseOtherHeadlines = closeOtherHeadlines;
        }

        /// <summary>
        /// Creates a new instance of <see cref="HeadlineTreeNode"/> with a text and width.
        /// </summary>
        /// <param name="headline">The text of the headline.</param>
        /// <param name="width">The width of the node.</param>
        public HeadlineTreeNode(string headline, int width) : this(headline)
        {
            _width = width;
        }

        /// <summary>
        /// Creates a new instance of <see cref="HeadlineTreeNode"/> with a text, width and style.
        /// </summary>
        /// <param name="headline">The text of the headline.</param>
        /// <param name="closeOtherHeadlines">Whether the other headlines are closed as well.</param>
        /// <param name="width">The width of the node.</param>
        public HeadlineTreeNode(string headline, bool closeOtherHeadlines, int width) : this(headline, closeOtherHeadlines)
        {
            _width = width;
        }
        #endregion

        /// <summary>
        /// Overrides Draw from <see cref="TreeNode"/> to implement no vertical offset of the Text.
        /// </summary>
        /// <param name="g">The Graphics to paint.</param>
        /// <param name="clip">The rectangle to redraw.</param>
        /// <param name="over">true if the mouse is over this TreeNode, false if not.</param>
        /// <param name="count">The count of this TreeNode for the visual design overhaul.</param>
        public override void Draw(Graphics g, Rectangle clip, bool over, int count)
        {
            // The background is 5 px shorter than the 30 px row, which leaves a 5 px gap under
            // each headline. Width - 1 keeps the right border inside.
            Rectangle rect = new Rectangle(clip.X, clip.Y, clip.Width - 1, RequiredSize.Height - 5);

            // Hovered and open headlines share the active look.
            var isActive = over || NodeState == TreeNodeState.Open;

            if (isActive)
            {
                GUITools.DrawActiveBackgroundCIStyle(g, rect, true);
            }
            else
            {
                GUITools.DrawOverBackgroundCIStyle(g, rect, true);
            }
            GUITools.DrawText(g, rect, ContentAlignment.MiddleLeft, Text, _font, isActive, _textColor, Color.White);

        }

        /// <summary>
        /// Overrides RequiredSize from <see cref="TreeNode"/>.
        /// </summary>
        public override Size RequiredSize
        {
            // A new Size is built on each call. The layout reads it several times per node.
            get { return new Size(_width, 30); }
        }

        /// <summary>
        /// Overrides MouseClick from <see cref="TreeNode"/>.
        /// </summary>
        /// <param name="position">The position of the click within the node.</param>
        public override void MouseClick(Point position)
        {
            // A click toggles the headline. Each Open or Close raises a state change, and each
            // change makes the tree view relayout.
            if (NodeState == TreeNodeState.Open)
            {
                Close();
            }
            else
            {
                // The headline opens before its siblings close, so the relayouts triggered by
                // those Close calls already include this node open.
                Open();
                // Alle andere HeadlineNodes auf der gleichen Ebene schließen
                if (CloseOtherHeadlines && Parent != null)
                {
                    // Children returns a copy, so handlers that change the parent's list do not
                    // disturb this loop. A root headline has no siblings to close.
                    foreach (var node in Parent.Children)
                    {
                        if (node != this && node is HeadlineTreeNode)
                        {
                            // Closing every other headline under the same parent leaves at most
                            // one of them open.
                            node.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overrides Cursor from <see cref="TreeNode"/>.
        /// </summary>
        public override Cursor Cursor
        {
            // The hand cursor marks every headline as clickable.
            get { return Cursors.Hand; }
        }
    }
}
