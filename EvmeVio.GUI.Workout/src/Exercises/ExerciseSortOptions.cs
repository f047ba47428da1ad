namespace EvmeVio.GUI.Workout.Exercises
{
    /// <summary>
    /// Sorting options for lists of the exercise catalogue
    /// </summary>
    public enum ExerciseSortOptions
    {
        /// <summary>
        /// Sort orders for catalogue lists: by name, by catalogue or by level.
        /// </summary>
        Alphanumeric, ByPool, ByLevel
    }
}
