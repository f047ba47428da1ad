namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    /// <summary>
    /// State of a tree node. Node can either be expanded or collapsed
    /// </summary>
    public enum TreeNodeState
    {
        /// <summary>
        /// Open means the node is expanded; Closed means it is collapsed.
        /// </summary>
        Open, Closed
    }
}
