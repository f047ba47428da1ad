/*
 * Refresh request data: RefreshStructure is true when a row's size changes, and the parameterless
 * constructor leaves it false.
 */
using System;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
    public class ItemRefreshEventArgs : EventArgs
    {
        public ItemRefreshEventArgs()
        {
        }

        public ItemRefreshEventArgs(bool refreshStructure)
        {
            RefreshStructure = refreshStructure;
        }

        public bool RefreshStructure { get; }
    }
}
