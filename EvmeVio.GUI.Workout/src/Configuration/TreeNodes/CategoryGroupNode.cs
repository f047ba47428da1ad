/*
 * Top node of an XML-loaded tree with root element treeconfig, holding category elements that each
 * hold muscleGroup elements. FromFile deserializes the whole tree, and GetTreeCategories and
 * GetGroupNode walk down through CategoryNode to GroupNode. Each level draws itself with its own
 * row height.
 */
using System.Drawing;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common.TreeView;
using EvmeVio.GUI.Controls.Common.TreeView.TreeNodes;
using EvmeVio.GUI.Style;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace EvmeVio.GUI.Workout.Configuration.TreeNodes
{
    [XmlRoot("treeconfig")]
    public class CategoryGroupNode : CategoryTreeNode
    {
        /// <summary>
        /// One serializer for the type, built once and shared by every FromFile call.
        /// </summary>
        private static XmlSerializer _serializer = new XmlSerializer(typeof(CategoryGroupNode));
        private Image _image;

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>The image.</value>
        [XmlIgnore]
        public Image Image
        {
            get
            {
                return this._image;
            }

            set
            {
                this._image = value;
            }
        }

        /// <summary>
        /// Not read from or written to the XML.
        /// </summary>
        [XmlIgnore]
        public string Id
        {
            get
            {
                return this._id;
            }

            set
            {
                this._id = value;
            }
        }

        private string _id = "";
        [XmlAttribute("name")]
        public string CategoryGroupName
        {
            get { return Name; }
            set { Name = value; }
        }
        /// <summary>
        /// Children are expected to be CategoryNode, because the lookups below cast each child to
        /// it.
        /// </summary>
        [XmlElement("category", typeof(CategoryNode))]
        public TreeNode[] XmlChildren
        {
            get { return Children; }
            set { Children = value; }
        }
        public override Size RequiredSize
        {
            get
            {
                return new Size(base.RequiredSize.Width, 40);
            }
        }

        /// <summary>
        /// Appends every muscle group id below this node in tree order, including -1 for groups
        /// without one; duplicates are kept.
        /// </summary>
        public void GetTreeCategories(List<int> categories)
        {
            foreach (CategoryNode category in Children)
            {
                category.GetTreeCategories(categories);
            }
        }

        /// <summary>
        /// Returns the first group with the id in tree order, or null.
        /// </summary>
        public GroupNode GetGroupNode(int id)
        {
            foreach (CategoryNode category in Children)
            {
                GroupNode node = category.GetGroupNode(id);
                if (node != null)
                    return node;
            }
            return null;
        }

        /// <summary>
        /// Yields null when the root does not deserialize as a CategoryGroupNode.
        /// </summary>
        public static CategoryGroupNode FromFile(Stream stream)
        {
            return _serializer.Deserialize(stream) as CategoryGroupNode;
        }
        public override void Draw(Graphics g, Rectangle clip, bool over, int count)
        {
            if (this._image != null)
            {
                RectangleF rect = EvmeVioRenderer.GetContentPosition(new SizeF(40,40), clip, System.Windows.Forms.Padding.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                g.DrawImage(this._image, rect, new Rectangle(0, 0, this._image.Width, this._image.Height), GraphicsUnit.Pixel);
            }
            Font enabledFont = new Font("Tahoma", 12.0f, FontStyle.Bold);
            // The 40-pixel row's midpoint is 20, so subtracting half the font height centers the
            // text; it starts at x+50, right of the 40-pixel image.
            g.DrawString(Name, enabledFont, Brushes.Black, clip.X + 50, clip.Y + (20 - (enabledFont.GetHeight() / 2)));
        }
    }
}
