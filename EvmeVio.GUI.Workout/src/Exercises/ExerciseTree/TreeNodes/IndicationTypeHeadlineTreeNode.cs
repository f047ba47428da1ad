/*
 * Draws a fixed text 20 pixels in from the left of a 200x30 row, creating its font and brush on
 * each draw.
 */
using System.Drawing;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes {
	public class IndicationTypeHeadlineTreeNode:TreeNode {
		private string _text="";

		public IndicationTypeHeadlineTreeNode(string text){
			_text=text;
		}
		
		public override void Draw(Graphics g, Rectangle clip, bool over, int count){
			g.DrawString(_text,new Font("Tahoma",12),new SolidBrush(Color.FromArgb(66,66,66)),clip.X+20,clip.Y+5);
		}

		public override Size RequiredSize{get { return new Size(200,30); }}
	}
}
