using System.Drawing;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
    /// <summary>
    /// Defines the delegate for tool tip requests
    /// </summary>
    public delegate void ToolTipRequested(string text, Point location);
}
