using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    /// <summary>
    /// Tree content interface to provide items for a trees list
    /// </summary>
    public interface ITreeContent
    {
        /// <summary>
        /// Content drawn inside a tree node; the size is used for layout and the bounding rectangle
        /// for hit testing.
        /// </summary>
        Size RequiredSize { get; }
        Rectangle BoundingRect { get; set; }
        /// <summary>
        /// Count is the number passed in by the tree for drawing this content.
        /// </summary>
        void Draw(Graphics g, Rectangle clip, bool over, int count);
        void MouseClick(Point position, Control parentControl);
        void MouseMove(Point position, Control parentControl);
        void MouseEnter();
        void MouseLeft();
        Cursor Cursor { get; }

    }
}
