/*
 * Draws a category row of the exercise tree: its name in bold on the left, a "#" label
 * right-aligned at x 390, and left and right column labels between them when ShowLeftRight is set.
 * XmlSerializer reads and writes the node through the name and showLeftRight attributes and the
 * typed child elements of ChildList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes{
	public class CategoryTreeNode: TreeNode{
		private readonly Color _color=Color.FromArgb(66,66,66);
		private static readonly Font Font=new Font("Tahoma",12,FontStyle.Bold);
		private static readonly Font Font2=new Font("Tahoma",8.25f,FontStyle.Regular);
		private Size _requiredSize=new Size(455,40);
		public CategoryTreeNode(){}
		[XmlAttribute("name"),]
		public String Name { get;set;}=Common.Category;
		public CategoryTreeNode(String text){
			this.Name=text;
		}
		public CategoryTreeNode(String text, bool showLeftRight){
			this.Name=text;
			ShowLeftRight=showLeftRight;
		}
		[XmlElement("muscleGroup", typeof(MuscleGroupTreeNode))]
		[XmlElement("leftRightHeader", typeof(LeftRightNode))]
		[XmlElement("spacer", typeof(SpacerNode))]
		public List<TreeNode> ChildList {
			get { return _children; }
			set {
				if(value!=null){
					_children.Clear();
					foreach(TreeNode node in value){
						AddChild(node);
					}
				}
			}
		}

		[XmlAttribute("showLeftRight")]
		public bool ShowLeftRight { get; set; }

		public override Size RequiredSize{
			get{ return _requiredSize; }
		}


		public override void Draw(Graphics g, Rectangle clip, bool over, int count){

			// Centres the text vertically in the 40-pixel row: with a font height of 20 the text
			// starts 10 pixels below clip.Y.
			int yPos=clip.Y+((_requiredSize.Height/2)-(Font.Height/2));


			g.DrawString(Name,Font,new SolidBrush(_color),clip.X+8,yPos);

			if(ShowLeftRight){
				g.DrawString(Common.l_eft,Font2,new SolidBrush(_color),clip.X+230,yPos+7);
				g.DrawString(Common.r_ight,Font2,new SolidBrush(_color),clip.X+277,yPos+7);
			}

			// Subtracting the measured width puts the right edge of "#" at clip.X+390.
			g.DrawString("#",Font2,new SolidBrush(_color),clip.X+390-g.MeasureString("#",Font2).Width,yPos+7);

		}
	}
}
