namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
    /// <summary>
    /// View mode for list element item views
    /// </summary>
    public enum ExerciseViewMode
    {
        Small,
        Medium,
        Full
    }
}
