namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    /// <summary>
    /// State of a tree node has changed
    /// </summary>
    public delegate void TreeNodeStateChangedEventHandler(TreeNode node);
}
