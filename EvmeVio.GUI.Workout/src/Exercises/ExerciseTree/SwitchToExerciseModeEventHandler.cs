/*
 * Delegate that receives a category string when switching to exercise mode.
 */
namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    public delegate void SwitchToExerciseModeEventHandler(string category);
}
