/*
 * Delegates that ask for an editor over a list element. One carries the bounds, the text and the
 * editing options; the other carries additional exercise data and its index.
 */
using System.Drawing;
using EvmeVio.Application.Workout.Exercises;


namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
    /// <summary>
    /// An editor was shown
    /// </summary>
    public delegate void EditorEventHandler(IListElement sender, Rectangle bounds, bool multiline, string text, ExerciseDataType editableAreaType, bool numbersOnly);
    public delegate void AdditionalEditorEventHandler(IListElement sender, Rectangle bounds, ExerciseAdditionalData additionalData, int index);
}
