/*
 * Contract for an element of the exercise list. An element draws itself in one of the view modes,
 * receives mouse input, and raises events that ask its container to refresh, remove, move, copy,
 * paste, focus, show a tooltip or open an editor. Edited text comes back through UpdateEditorText
 * and UpdateAdditionalData. The element converts itself to a database object or to an
 * XML-convertible form.
 */
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Application.Workout.Exercises;


namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
    public interface IListElement
    {
        ExerciseViewMode CurrentViewMode { get; }
        void DrawElement(Graphics g, Rectangle view, bool over);
        Size RequiredSize { get; }
        Rectangle BoundingRect { get; set; }
        void MouseClick(Point position);
        void MouseMove(Point position);
        void MouseEnter();
        void MouseLeave();
        Cursor Cursor { get; }
        event ItemRefreshEventHandler RefreshRequired;
        event ListElementEventHandler ItemRemoved;
        event ListElementEventHandler ItemMovedUp;
        event ListElementEventHandler ItemMovedDown;
        event ListElementEventHandler ItemCopy;
        event ListElementEventHandler ItemPaste;
        event ListElementEventHandler ItemGotFocus;
        event ToolTipRequested ToolTipRequested;
        event EditorEventHandler ShowEditor;
        event AdditionalEditorEventHandler ShowAdditionalEditor;
        /// <summary>
        /// Writes editor text back into the element; the flag selects the extra LanvaRio
        /// validation.
        /// </summary>
        void UpdateEditorText(string text, bool validateForLanvaRio);
        void Focus(bool forward);
        WorkoutContentDBObject ToDbObject();
        IXmlConvertable ToXmlConvertable();
        void HandleTabForward(out bool focusToNextItem);
        void HandleTabBackward(out bool focusToPreviousItem);
        void SetViewMode(ExerciseViewMode view);
        void UpdateAdditionalData(string text, int additionalDataIndex);
    }
}
