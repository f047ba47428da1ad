/*
 * Root of the tree configuration read from XML. It draws nothing and takes no space. Its
 * getter-only ChildList gives XmlSerializer the base child list, which the serializer fills with
 * headline, category and spacer nodes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes
{
	[XmlRoot("treeconfig")]
	public class RootTreeNode : TreeNode
	{
		public RootTreeNode()
			: base()
		{
		}

		#region Simulated Virtual Methods
		public override void Draw(Graphics g, Rectangle clip, bool over, int count)
		{

		}

		public override Size RequiredSize
		{
			get { return new Size(0, 0); }
		}
		#endregion
		[XmlElement("headline", typeof(HeadlineTreeNode))]
		[XmlElement("category", typeof(CategoryTreeNode))]
		[XmlElement("spacer", typeof(SpacerNode))]
		public List<TreeNode> ChildList
        {
            get { return _children; }
        }
	}
}
