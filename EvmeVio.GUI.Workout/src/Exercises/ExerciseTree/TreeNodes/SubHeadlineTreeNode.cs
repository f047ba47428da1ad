/*
 * A section heading in the exercise tree. It is drawn as a dark band showing its name in bold,
 * with a 10-pixel light strip beneath it. Every constructor leaves it open. Its children, spacers
 * and common draggable elements, are read from XML through ChildList. A click toggles it open or
 * closed only when the node was built with allowClick; Hide and Show change its visibility.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes
{
    public class SubHeadlineTreeNode : TreeNode
    {
        #region Static
        static readonly Font Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
        static readonly Color TextColor = Color.Black;
        #endregion

        #region Members
        /// <summary>
        /// Set only by the two-argument constructor. Nodes built through the parameterless
        /// constructor, as XmlSerializer builds them, never toggle on click.
        /// </summary>
        private readonly bool _allowKlick;
        #endregion

        #region Main

        public SubHeadlineTreeNode()
        {
            Open();
        }

        public SubHeadlineTreeNode(string name)
        {
            Name = name;
            Open();
        }
        public SubHeadlineTreeNode(string name, bool allowClick)
        {
            Name = name;
            _allowKlick = allowClick;
            Open();
        }

        #endregion

        #region Xml Serialisable Interface

        [XmlAttribute("name")]
        public string Name { get; set; } = Localization.Common.Category;

        [XmlElement("spacer", typeof(SpacerNode))]
        [XmlElement("commonElement", typeof(CommonDragableTreeNode))]
        public List<TreeNode> ChildList
        {
            get { return _children; }
            // A null list is ignored. Otherwise the current children are cleared and each node is
            // added through AddChild, instead of the list itself being stored.
            set
            {
                if (value != null)
                {
                    _children.Clear();
                    foreach (TreeNode node in value)
                    {
                        AddChild(node);
                    }
                }
            }
        }

        #endregion
        #region Properties
        public override Size RequiredSize
        {
            // Draw splits these 35 pixels into a 25-pixel dark band and a 10-pixel light strip
            // below it.
            get { return new Size(400, 35); }
        }

        [XmlIgnore]
        public override Cursor Cursor
        {
            get
            {
                return Cursors.Hand;
            }
        }
        #endregion

        #region Drawing
        public override void Draw(System.Drawing.Graphics g, System.Drawing.Rectangle clip, bool over, int count)
        {
            using (SolidBrush x = new SolidBrush(EvmeVioStyle.Gray_90))
                g.FillRectangle(x, new RectangleF(clip.X, clip.Y, clip.Width, clip.Height - 10));

            // The light strip fills the bottom 10 pixels. The name is then drawn inside the band
            // with DrawText's flag fixed to true, whatever over is.
            using (SolidBrush x = new SolidBrush(EvmeVioStyle.Gray_10))
                g.FillRectangle(x, clip.X, clip.Y + clip.Height - 10, clip.Width, 10);
            // Text
            GUITools.DrawText(g,
                new Rectangle(clip.X + 10, clip.Y, clip.Width - 10, clip.Height - 10),
                ContentAlignment.MiddleLeft,
                Name,
                Font,
                true,
                TextColor,
                Color.White);
        }
        #endregion

        #region Event Handler
        public override void MouseClick(System.Drawing.Point position, Control parentControl)
        {
            // Clicks do nothing unless the node was built with allowClick; when it was, each click
            // toggles the node between open and closed.
            if (_allowKlick)
            {
                if (NodeState == TreeNodeState.Open)
                    Close();
                else
                    Open();
            }
        }

        public void Hide()
        {
            SetVisible(false);
        }

        public void Show()
        {
            SetVisible(true);
        }
        #endregion

    }
}
