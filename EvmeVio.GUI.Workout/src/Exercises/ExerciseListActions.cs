namespace EvmeVio.GUI.Workout.Exercises
{
    /// <summary>
    /// Actions performed on an exercise list
    /// </summary>
    public enum ExerciseListActions
    {
        Add,
        Remove,
        Edit,
        Initialize
    }
}
