/*
 * Draws a headline row with its name in bold, vertically centred and flush with the row's left
 * edge. XmlSerializer reads and writes it through the name attribute and the spacer and
 * subHeadline child elements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes{
	public class HeadlineTreeNode: TreeNode{
		private readonly Color _color=Color.FromArgb(66,66,66);
		private readonly Font _font=new Font("Tahoma",12,FontStyle.Bold);
		private Size _requiredSize=new Size(455,40);
		public HeadlineTreeNode(){}
		[XmlAttribute("name"),]
		public String Name { get;set;}=Common.Headline;
		public HeadlineTreeNode(String text){
			this.Name=text;
		}

		public override Size RequiredSize{
			get{ return _requiredSize; }
		}

		[XmlElement("spacer", typeof(SpacerNode))]
		[XmlElement("subHeadline", typeof(SubHeadlineTreeNode))]
		public List<TreeNode> ChildList {
			get { return _children; }
			// A null list keeps the current children; otherwise they are cleared and each new node
			// goes through AddChild.
			set {
				if(value!=null){
					_children.Clear();
					foreach(TreeNode node in value){
						AddChild(node);
					}
				}
			}
		}


		public override void Draw(Graphics g, Rectangle clip, bool over, int count){
			int yPos=clip.Y+((_requiredSize.Height/2)-(_font.Height/2));
			g.DrawString(Name,_font,new SolidBrush(_color),clip.X,yPos);
		}
	}
}
