/*
 * Middle tree level: a named category read from a category element whose muscleGroup children
 * become GroupNode objects. Lookups pass straight to the children, and the node draws its name as
 * a 20-pixel gray header.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common.TreeView;
using EvmeVio.GUI.Controls.Common.TreeView.TreeNodes;
using EvmeVio.GUI.Style;

#region

using System.Drawing;

#endregion

namespace EvmeVio.GUI.Workout.Configuration.TreeNodes
{
    public class CategoryNode : CategoryTreeNode
    {
        #region Constructors and Destructors

        /// <summary>
        /// Name starts empty; XML deserialization sets it through CategoryName.
        /// </summary>
        public CategoryNode()
            : base("")
        {
        }

        #endregion

        #region Properties

        [XmlAttribute("name")]
        public string CategoryName
        {
            get { return Name; }
            set { Name = value; }
        }

        public override Size RequiredSize
        {
            get
            {
                return new Size(base.RequiredSize.Width, 20);
            }
        }
        /// <summary>
        /// Each child is cast to GroupNode in the loops below.
        /// </summary>
        [XmlElement("muscleGroup", typeof(GroupNode))]
        public TreeNode[] XmlChildren
        {
            get { return Children; }
            set { Children = value; }
        }
        public override void Draw(Graphics g, Rectangle clip, bool over, int count)
        {
            Font enabledFont = new Font("Tahoma", 10.0f, FontStyle.Bold);
            // Centered in a 20-pixel row, at 10 minus half the font height, and indented 60
            // pixels.
            g.DrawString(Name, enabledFont, Brushes.Gray, clip.X + 60, clip.Y + (10 - (enabledFont.GetHeight() / 2)));

        }
        /// <summary>
        /// The first match wins; returns null when no child has the id.
        /// </summary>
        public GroupNode GetGroupNode(int id)
        {
            foreach (GroupNode node in Children)
            {
                GroupNode retval = node.GetGroupNode(id);
                if (retval != null)
                    return retval;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Passes the list on so each group appends its id.
        /// </summary>
        public void GetTreeCategories(List<int> categories)
        {
            foreach (GroupNode group in Children)
            {
                group.GetTreeCategories(categories);
            }
        }
    }
}
