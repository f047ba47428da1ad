using System;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
    /// <summary>
    /// Exercise element representing a headline
    /// </summary>
    public class SubHeadlineListElement : CountListElement, IDragable
    {
        /// <summary>
        /// Static font shared by every headline element and kept for the lifetime of the
        /// application.
        /// </summary>
        private static readonly Font HeadlineFont = new Font("Tahoma", 12, FontStyle.Regular);
        protected bool Over;
        /// <summary>
        /// Editable areas are in element-relative coordinates. Index 0 is the headline text and is
        /// the only area. DrawElement recomputes its width on every draw.
        /// </summary>
        private readonly Rectangle[] _editableAreas = { new Rectangle(200, 10, 500, 30) };
        private readonly Color _headlineColor = EvmeVioStyle.Gray_90;
        /// <summary>
        /// -1 means no area has been hit yet. This value stays set after the mouse leaves, so it is
        /// only read while _overArea is not empty.
        /// </summary>
        private int _areaIndex = -1;
        /// <summary>
        /// -1 means no editor is open. UpdateEditorText writes into Text only when this is 0.
        /// </summary>
        private int _editorIndex = -1;
        private Rectangle _overArea = Rectangle.Empty;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent control</param>
        public SubHeadlineListElement(Control parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent control</param>
        /// <param name="headline">Data of this exercise element</param>
        public SubHeadlineListElement(Control parent, SubHeadline headline)
            : base(parent)
        {
            // A stored headline replaces the localized default text and the gray default color.
            Text = headline.Text;
            _headlineColor = headline.Color;
        }

        /// <summary>
        /// Text of this headline
        /// </summary>
        internal string Text { get; private set; } = Localization.Application.Workout_SubHeadlineElementDefault;

        /// <summary>
        /// Returns the required size of this list element for the current control width
        /// </summary>
        public override Size RequiredSize => new Size(540, 50);

        /// <summary>
        /// Returns the mouse cursor shape for this element
        /// </summary>
        public override Cursor Cursor => _overArea != Rectangle.Empty && ViewMode == ExerciseViewMode.Full ? Cursors.IBeam : base.Cursor;

        /// <summary>
        /// Focuses this element
        /// </summary>
        /// <param name="forward">Focus the first item if <c>true</c>, otherwise the last one</param>
        public override void Focus(bool forward)
        {
            // Index 0 must be set before the editor opens so that edits from this editor reach
            // Text.
            _editorIndex = 0;
            OnShowEditor(_editableAreas[_editorIndex], false, Text, ExerciseDataType.Custom, false);
        }

        /// <summary>
        /// Draws the headline at the specifified position
        /// </summary>
        /// <param name="g">Graphics object for drawing</param>
        /// <param name="clip">Rectangle where this element can draw on</param>
        /// <param name="over">Defines if this element is highlighted(e.g.)</param>
        public override void DrawElement(Graphics g, Rectangle clip, bool over)
        {
            // Stretches the text area to the right edge. For example, a width of 800 with X = 200
            // gives 600. This must run before the measuring below, which uses this width.
            _editableAreas[0].Width = BoundingRect.Width - _editableAreas[0].X;
            base.DrawElement(g, clip, over);
            DrawFrameBorder(g, new Rectangle(clip.X, clip.Y, clip.Width, clip.Height), over);
            // The hover highlight appears only in Full view and only while the mouse is over an
            // editable area.
            if (_overArea != Rectangle.Empty && ViewMode == ExerciseViewMode.Full)
            {
                g.FillRectangle(Brushes.LemonChiffon, clip.X + _overArea.X, clip.Y + _overArea.Y, _overArea.Width,
                    _overArea.Height);
            }

            // Measuring is bounded by the area, so long text wraps within it. The resulting size
            // is used to center the text vertically.
            var size = g.MeasureString(Text, HeadlineFont, new SizeF(_editableAreas[0].Width, _editableAreas[0].Height));
            var textPos = EvmeVioRenderer.GetContentPosition(size, _editableAreas[0],
                new Padding(0), ContentAlignment.MiddleLeft);
            using (var brush = new SolidBrush(_headlineColor))
            {
                // Text positions are relative to the element, so the clip origin is added.
                g.DrawString(Text, HeadlineFont, brush, clip.X + textPos.X, clip.Y + textPos.Y);
            }
        }
        /// <summary>
        /// The mouse has left the list element
        /// </summary>
        public override void MouseLeave()
        {
            // Clearing the hover area resets both the highlight and the IBeam cursor.
            _overArea = Rectangle.Empty;
            base.MouseLeave();
        }

        /// <summary>
        /// The mouse has moved over the list element
        /// </summary>
        /// <param name="position">Mouse position</param>
        public override void MouseMove(Point position)
        {
            base.MouseMove(position);
            // Compact view has no editable areas, so hover tracking is skipped.
            if (ViewMode != ExerciseViewMode.Full)
            {
                return;
            }
            var newArea = Rectangle.Empty;
            // The first area containing the point wins. If no area contains it, newArea stays
            // empty.
            for (var index = 0; index < _editableAreas.Length; index++)
            {
                if (_editableAreas[index].Contains(position))
                {
                    newArea = _editableAreas[index];
                    _areaIndex = index;
                    break;
                }
            }

            // A redraw is requested only when the hovered area changes, not on every mouse move.
            var refresh = _overArea != newArea;
            _overArea = newArea;
            if (refresh)
            {
                OnRefreshRequired();
            }
        }

        /// <summary>
        /// A mouse button was pressed above this list element
        /// </summary>
        /// <param name="position">Position of the mouse</param>
        public override void MouseClick(Point position)
        {
            base.MouseClick(position);
            if (ViewMode != ExerciseViewMode.Full)
            {
                return;
            }
            // Clicks outside the editable areas do not open an editor.
            if (_overArea == Rectangle.Empty)
            {
                return;
            }
            _editorIndex = _areaIndex;
            // The editor opens at the hovered area, which uses the same element-relative
            // coordinates as _editableAreas.
            if (_areaIndex == 0)
            {
                OnShowEditor(_overArea, false, Text, ExerciseDataType.Custom, false);
            }
        }

        /// <summary>
        /// Updates the editor text
        /// </summary>
        /// <param name="text">The new text of the editor</param>
        /// <param name="validateForLanvaRio">Should the text be validated for LanvaRio compatibility?</param>
        public override void UpdateEditorText(string text, bool validateForLanvaRio )
        {
            // Only editor 0 maps to Text. The base class receives every update regardless.
            if (_editorIndex == 0)
            {
                Text = text;
            }
            base.UpdateEditorText(text, validateForLanvaRio);
        }

        /// <summary>
        /// Returns a <see cref="WorkoutContentDBObject"/> with the contents of this Workout element
        /// </summary>
        /// <returns>The content of this Workout element</returns>
        public override WorkoutContentDBObject ToDbObject()
        {
            // A new SubHeadline is built on every call from the current text and color.
            return new WorkoutContentDBObject(new SubHeadline(Text, _headlineColor));
        }

        /// <summary>
        /// Returns an <see cref="IXmlConvertable"/> element with the contents of this workout element
        /// </summary>
        /// <returns>The xml object of this element</returns>
        public override IXmlConvertable ToXmlConvertable()
        {
            return new SubHeadline(Text, _headlineColor);
        }

        /// <summary>
        /// Called when the tab key was pressed and the controller wants to know if the focus can be handled in the list element
        /// </summary>
        /// <param name="focusToNextItem">True if the focus should be put on the control of the next list element</param>
        public override void HandleTabForward(out bool focusToNextItem)
        {
            // The element has no internal tab stops, so Tab always moves on to the next element.
            focusToNextItem = true;
        }

        /// <summary>
        /// Called when the shift + tab key was pressed and the controller wants to know if the focus can be handled in the list element
        /// </summary>
        /// <param name="focusToPreviousItem">True if the focus should be put on the control of the previous list element</param>
        public override void HandleTabBackward(out bool focusToPreviousItem)
        {
            // Shift+Tab likewise always moves to the previous element.
            focusToPreviousItem = true;
        }

        #region IDragable Members

        /// <summary>
        /// Returns the object to drag
        /// </summary>
        public object DragObject => this;

        /// <summary>
        /// Returns the drag and drop effects for this element
        /// </summary>
        public DragDropEffects DragDropEffects => DragDropEffects.Move;

        #endregion
    }

}
