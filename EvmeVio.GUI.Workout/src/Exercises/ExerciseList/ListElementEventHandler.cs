using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
    /// <summary>
    /// Events for a list element
    /// </summary>
    public delegate void ListElementEventHandler(object sender, ListElementEventArgs args);
}
