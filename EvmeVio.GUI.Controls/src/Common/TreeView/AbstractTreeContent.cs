using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EvmeVio.GUI.Controls.Common.TreeView
{
    /// <summary>
    /// Represents the content of a node in a tree view. This class and its pendants are designed for
    /// the XML-Serialization. Therefore no fields or properties with interfaces or abstract classes as
    /// data types are allowed. If the programmer insists on .Net 1.1, a IXmlSerializable interface can be 
    /// implemented to allow the serialization.
    /// </summary>
    public abstract class AbstractTreeContent : ITreeContent
    {
        /// <summary>
        /// The tree view's layout pass sets these bounds in content coordinates, where y grows down
        /// the whole tree and ignores scrolling.
        /// </summary>
        private Rectangle _bounds;

        /// <summary>
        /// Creates a new instance of <see cref="AbstractTreeContent"/>.
        /// </summary>
        public AbstractTreeContent()
        {
        }

        #region ITreeElement Members

        /// <summary>
        /// Gets the bounding rectancle of this <see cref="AbstractTreeContent"/>.
        /// </summary>
        [XmlIgnore]
        public Rectangle BoundingRect
        {
            // BoundingRect is XmlIgnore because the layout recomputes it after every structural
            // change, so it is never persisted.
            get { return _bounds; }
            // The setter exists for the layout pass. Content should not rely on a value set
            // elsewhere, because the next relayout overwrites it.
            set { _bounds = value; }
        }

        #endregion

        #region abstract

        /// <summary>
        /// Implements the required size.
        /// </summary>
        /// <returns>The required size of this <see cref="TreeNode"/>.</returns>
        public abstract Size RequiredSize { get; }

        /// <summary>
        /// Paints this <see cref="AbstractTreeContent"/> on the given Graphics-object within the given Rectangle.
        /// </summary>
        /// <param name="g">The Graphics object to paint.</param>
        /// <param name="clip">The rectangle to paint in.</param>
        /// <param name="over">Represents, if the mouse is over this <see cref="AbstractTreeContent"/>.</param>
        /// <param name="count">Represents the count of the <see cref="AbstractTreeContent"/>.
        /// This could be relevant for drawing a striped row.</param>
        public abstract void Draw(Graphics g, Rectangle clip, bool over, int count);
        #endregion


        #region virtual 

        /// <summary>
        /// Default implementation.
        /// </summary>
        public virtual void MouseClick(Point position)
        {
            
        }

        /// <summary>
        /// Default implementation.
        /// </summary>
        public virtual void MouseMove(Point position)
        {
            
        }

        /// <summary>
        /// Click on a content of a tree view that passes itself (for popups placed on screen);
        /// by default handled as <see cref="MouseClick(Point)"/>.
        /// </summary>
        public virtual void MouseClick(Point position, Control parentControl)
        {
            MouseClick(position);
        }

        /// <summary>
        /// Mouse move on a content of a tree view that passes itself; by default handled as
        /// <see cref="MouseMove(Point)"/>.
        /// </summary>
        public virtual void MouseMove(Point position, Control parentControl)
        {
            MouseMove(position);
        }

        /// <summary>
        /// Default implementation.
        /// </summary>
        public virtual void MouseEnter()
        {
            
        }

        /// <summary>
        /// Default implementation.
        /// </summary>
        public virtual void MouseLeft()
        {
            
        }

        /// <summary>
        /// Default implementation.
        /// </summary>
        [XmlIgnore]
        public virtual Cursor Cursor
        {
            // The tree view applies this cursor when the mouse enters the content. Subclasses
            // override it to signal clickable rows.
            get { return Cursors.Default; }
        }
        #endregion
    }
}
