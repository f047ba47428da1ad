using System.Collections.Generic;
using System.Drawing;

namespace EvmeVio.GUI.Controls.Common.TreeView.TreeNodes
{
    /// <summary>
    /// Represents a category node in a <see cref="TreeViewControl"/>.
    /// </summary>
    public class CategoryTreeNode : TreeNode
    {
        #region Init

        private bool _showLeftRight;
        /// <summary>
        /// Readonly, but the font constructor replaces it.
        /// </summary>
        private readonly Font _font = new Font("Tahoma", 12F, FontStyle.Bold);
        private string _text = "Kategorie";
        /// <summary>
        /// Default size is 455 × 30 px.
        /// </summary>
        private Size _requiredSize = new Size(455, 30);
        private readonly Color _color = Color.FromArgb(66, 66, 66);
        /// <summary>
        /// The parameterless constructor is needed by XmlSerializer.
        /// </summary>
        public CategoryTreeNode()
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="CategoryTreeNode"/>.
        /// </summary>
        /// <param name="text">The text of the category.</param>
        public CategoryTreeNode(string text)
        {
            _text = text;
        }

        /// <summary>
        /// Creates a new instance of <see cref="CategoryTreeNode"/>.
        /// </summary>
        /// <param name="text">The text of the category.</param>
        /// <param name="size">The required size of the node.</param>
        public CategoryTreeNode(string text, Size size) : this(text)
        {
            _requiredSize = size;
        }

        /// <summary>
        /// Creates a new instance of <see cref="CategoryTreeNode"/>.
        /// </summary>
        /// <param name="text">The text of the category.</param>
        /// <param name="size">The required size of the node.</param>
        /// <param name="font">The font of the text.</param>
        public CategoryTreeNode(string text, Size size, Font font) : this(text, size)
        {
            _font = font;
        }

        /// <summary>
        /// Creates a new instance of <see cref="CategoryTreeNode"/>.
        /// </summary>
        /// <param name="text">The text of the category.</param>
        /// <param name="showLeftRight">The left/right display flag.</param>
        public CategoryTreeNode(string text, bool showLeftRight)
        {
            // This constructor does not chain, so it keeps the default size and font.
            _text = text;
            _showLeftRight = showLeftRight;
        }

        #endregion

        #region public

        /// <summary>
        /// Gets or sets the list of children.
        /// </summary>
        public List<TreeNode> ChildList
        {
            get
            {
                // This returns the live list. Items added to it directly bypass AddChild and get
                // no parent or subscription until Initialize runs.
                return _children;
            }
            set
            {
                // A null value is ignored and keeps the current children.
                if (value != null)
                {
                    // The list is cleared before the copy. Assigning a node's own ChildList back
                    // to it therefore empties it and adds nothing.
                    _children.Clear();
                    foreach (var node in value)
                    {
                        AddChild(node);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public virtual string Name
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// Gets or sets the filter text.
        /// </summary>
        public string Filter { get; set; }
        #endregion

        /// <summary>
        /// Overrides RequiredSize from <see cref="TreeNode"/>.
        /// </summary>
        public override Size RequiredSize
        {
            get { return _requiredSize; }
        }

        /// <summary>
        /// Gets or sets the category that will be used to filter the children in this CategoryView.
        /// </summary>
        public string CategoryFilter { get; set; }

        /// <summary>
        /// Overrides Draw from <see cref="TreeNode"/>. 
        /// </summary>
        /// <param name="g">The Graphics to paint.</param>
        /// <param name="clip">The rectangle to paint in.</param>
        /// <param name="over">true if the mouse is over this node.</param>
        /// <param name="count">The count of this node.</param>
        public override void Draw(Graphics g, Rectangle clip, bool over, int count)
        {
            // The text is centred on the configured height, not on the clip. Example: a height of
            // 30 and a 19 px font give 15 - 9 = 6 px from the top.
            int midY = clip.Y + _requiredSize.Height / 2 - _font.Height / 2;
            // The text is drawn at clip.X with no left padding.
            g.DrawString(_text, _font, new SolidBrush(_color), clip.X, midY);
        }
    }
}
