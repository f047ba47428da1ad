using System.Windows.Forms;

namespace EvmeVio.GUI.Workout.Exercises
{
    /// <summary>
    /// Defines drag drop source logic
    /// </summary>
    public interface IDragable
    {
        /// <summary>
        /// Object that is dragged
        /// </summary>
        object DragObject { get; }
        /// <summary>
        /// drag drop effects
        /// </summary>
        DragDropEffects DragDropEffects { get; }
    }
}
