using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
    /// <summary>
    /// Refresh the item list
    /// </summary>
    public delegate void ItemRefreshEventHandler(object sender, ItemRefreshEventArgs args);
}
