/*
 * Base for the rows of the exercise list: it keeps the row's parent control, bounding rectangle
 * and view mode, and turns row actions into events that a host can subscribe to. Subclasses supply
 * drawing, required size, focus and tab handling, and conversion to database and XML objects. They
 * override the no-op mouse and editor hooks they need. A subclass signals by calling the protected
 * On* helpers, which raise refresh, editor, remove, move, copy, paste and focus events with itself
 * as sender. SetViewMode stores the mode and then runs the ViewModeChanged hook.
 */
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{   
    public abstract class AbstractListElement : IListElement
    {
        /// <summary>
        /// Subclasses may write this directly, as CountListElement does on click, which bypasses
        /// the ViewModeChanged hook; SetViewMode is the path that also runs the hook.
        /// </summary>
        protected ExerciseViewMode ViewMode;

        /// <summary>
        /// Starts empty. DescriptionElement takes its wrap width from this, so its layout only
        /// means something once a width has been assigned.
        /// </summary>
        public Rectangle BoundingRect { get; set; } = Rectangle.Empty;

        protected AbstractListElement(Control parent)
        {
            Parent = parent;
        }

        public Control Parent { get; private set; }
        public event ToolTipRequested ToolTipRequested;

        public void SetViewMode(ExerciseViewMode viewMode)
        {
            ViewMode = viewMode;
            ViewModeChanged();
        }

        public ExerciseViewMode CurrentViewMode => ViewMode;

        protected virtual void OnToolTipRequested(string text, Point location)
        {
            ToolTipRequested?.Invoke(text, location);
        }

        public abstract void Focus(bool forward);
        public abstract void HandleTabForward(out bool focusToNextItem);
        public abstract void HandleTabBackward(out bool focusToPreviousItem);
        public abstract void DrawElement(Graphics g, Rectangle view, bool over);
        public abstract WorkoutContentDBObject ToDbObject();
        public abstract IXmlConvertable ToXmlConvertable();
        public abstract Size RequiredSize { get; }
        
        protected virtual void ViewModeChanged()
        {            
        }

        /// <summary>
        /// Draws a single Gray_20 line along the top edge of clip, from its left side to its right
        /// side.
        /// </summary>
        protected void DrawFrameBorder(Graphics g, Rectangle clip, bool over)
        {            
            using (Pen pen = new Pen(EvmeVioStyle.Gray_20))
            {
                g.DrawLine(pen, new Point(clip.X, clip.Y), new Point(clip.X + clip.Width, clip.Y));
            }
        }

        public event ItemRefreshEventHandler RefreshRequired;
        public event EditorEventHandler ShowEditor;
        public event AdditionalEditorEventHandler ShowAdditionalEditor;
        public event ListElementEventHandler ItemRemoved;
        public event ListElementEventHandler ItemMovedUp;
        public event ListElementEventHandler ItemMovedDown;
        public event ListElementEventHandler ItemCopy;
        public event ListElementEventHandler ItemPaste;
        public event ListElementEventHandler ItemGotFocus;

        /// <summary>
        /// Leaves RefreshStructure false. The overload below is for size changes, which the shown
        /// subclasses use after a view-mode or height change.
        /// </summary>
        protected void OnRefreshRequired()
        {
            if (RefreshRequired != null) RefreshRequired(this, new ItemRefreshEventArgs());
        }

        protected void OnRefreshRequired(bool refreshStructure)
        {
            if (RefreshRequired != null) RefreshRequired(this, new ItemRefreshEventArgs(refreshStructure));
        }

        protected void OnShowEditor(Rectangle bounds, bool multiline, string text, ExerciseDataType editableAreaType, bool numbersOnly)
        {
            if (ShowEditor != null) ShowEditor(this, bounds, multiline, text, editableAreaType, numbersOnly);
        }

        protected void OnShowAdditionalEditor(Rectangle bounds, ExerciseAdditionalData additionalData, int index)
        {
            if (ShowAdditionalEditor != null) ShowAdditionalEditor(this, bounds, additionalData, index);
        }

        /// <summary>
        /// Each On* helper raises its event only when a handler is attached, with this element as
        /// sender and the given element in the args.
        /// </summary>
        protected void OnItemRemoved(IListElement element)
        {
            if (ItemRemoved != null) ItemRemoved(this, new ListElementEventArgs(element));
        }

        protected void OnItemMovedUp(IListElement element)
        {
            if (ItemMovedUp != null) ItemMovedUp(this, new ListElementEventArgs(element));
        }

        protected void OnItemMovedDown(IListElement element)
        {
            if (ItemMovedDown != null) ItemMovedDown(this, new ListElementEventArgs(element));
        }

        protected void OnItemCopy(IListElement element)
        {
            if (ItemCopy != null) ItemCopy(this, new ListElementEventArgs(element));
        }

        protected void OnItemPaste(IListElement element)
        {
            if (ItemPaste != null) ItemPaste(this, new ListElementEventArgs(element));
        }

        protected void OnFocus(IListElement element)
        {
            if (ItemGotFocus != null) ItemGotFocus(this, new ListElementEventArgs(element));
        }

        /// <summary>
        /// Every element accepts focus unless a subclass overrides this.
        /// </summary>
        public virtual bool AcceptsFocus()
        {
            return true;
        }

        /// <summary>
        /// The mouse hooks take positions relative to the element, which the shown subclasses test
        /// against unoffset rectangles. Here they do nothing.
        /// </summary>
        public virtual void MouseClick(Point position)
        {
        }

        public virtual void MouseMove(Point position)
        {
        }

        public virtual void MouseEnter()
        {
        }

        public virtual void MouseLeave()
        {
        }

        public virtual Cursor Cursor => Cursors.Default;

        /// <summary>
        /// Does nothing by default. Editable subclasses override it to store text sent back from
        /// the editor they opened through OnShowEditor.
        /// </summary>
        public virtual void UpdateEditorText(string text, bool validateForLanvaRio)
        {
        }

        public virtual void UpdateAdditionalData(string text, int additionalDataIndex)
        {
        }
    }
}
