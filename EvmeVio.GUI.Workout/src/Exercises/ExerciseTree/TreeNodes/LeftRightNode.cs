/*
 * Draws only the localized left and right column labels in a 20-pixel row. They sit at x offsets
 * 230 and 277, the same ones CategoryTreeNode uses for its own left and right labels, so the
 * columns line up.
 */
using System.Drawing;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes{
	public class LeftRightNode: TreeNode{
		private readonly Color _color=Color.FromArgb(66,66,66);
		private static readonly Font Font=new Font("Tahoma",8,FontStyle.Regular);

		public override void Draw(Graphics g, Rectangle clip, bool over, int count){
			g.DrawString(Common.l_eft,Font,new SolidBrush(_color),clip.X+230,clip.Y+7);
			g.DrawString(Common.r_ight,Font,new SolidBrush(_color),clip.X+277,clip.Y+7);
		}
		public override Size RequiredSize{get { return new Size(455,20); }}
	}
}
