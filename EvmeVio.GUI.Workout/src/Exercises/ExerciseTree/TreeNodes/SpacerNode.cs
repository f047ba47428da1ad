/*
 * An invisible tree node that only reserves vertical space. Draw paints nothing, and RequiredSize
 * is 1 pixel wide and Height pixels tall. Height defaults to 20 and can be set from the XML height
 * attribute or through the constructor.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes
{
    public class SpacerNode : TreeNode
    {
        private int _height = 20;

        public SpacerNode()
            : base()
        {
        }

        public SpacerNode(int height)
            : base()
        {
            _height = height;
        }

        [XmlAttribute("height")]
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public override void Draw(Graphics g, Rectangle clip, bool over, int count)
        {
        }

        public override Size RequiredSize
        {
            get { return new Size(1, _height); }
        }
    }
}
