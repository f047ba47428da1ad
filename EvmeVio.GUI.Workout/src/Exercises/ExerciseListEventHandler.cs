namespace EvmeVio.GUI.Workout.Exercises
{
    /// <summary>
    /// Events for an exercise list
    /// </summary>
    public delegate void ExerciseListEventHandler(object sender, ExerciseListEventArgs args);
}
