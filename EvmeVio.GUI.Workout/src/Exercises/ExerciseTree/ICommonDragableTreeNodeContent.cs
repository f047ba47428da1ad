using System.Drawing;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    namespace TreeNodes
    {
        /// <summary>
        /// Interface that every content that has been put into a tree node has to implement in order for
        /// the content to be dragable
        /// </summary>
        public interface ICommonDragableTreeNodeContent
        {
            Size RequiredSize { get; }
            void Draw(Graphics g, Rectangle clip, bool over);
            /// <summary>
            /// Creates the object passed on when a drag of this content starts.
            /// </summary>
            object CreateDragableData();
        }
    }
}
