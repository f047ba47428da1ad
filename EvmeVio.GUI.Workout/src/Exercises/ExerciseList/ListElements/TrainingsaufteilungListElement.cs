using System;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Params;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Workout.Params;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
    /// <summary>
    /// Exercise element representing a training distribution
    /// </summary>
    public class TrainingsaufteilungListElement : CountListElement, IDragable
    {
        private static readonly Font Font = new Font("Tahoma", 9.75f, FontStyle.Regular);
        /// <summary>
        /// Row height in Full view. It is also passed as the first size argument when rendering the
        /// diagram.
        /// </summary>
        private const int HEIGHT = 220;
        private readonly TrainingsaufteilungTextHolder _aufteilung;
        private TrainingsaufteilungParamSet _params;
        /// <summary>
        /// Static and element-relative. Drawing adds the clip origin, while hit tests compare it
        /// directly against the mouse position.
        /// </summary>
        private static Rectangle editButton = new Rectangle(200, 0, 60, 40);
        private static Image _tmpImage = new Bitmap(1, 1);
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent control</param>
        public TrainingsaufteilungListElement(Control parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent control</param>
        /// <param name="aufteilung">Training Distribution</param>
        public TrainingsaufteilungListElement(Control parent, TrainingsaufteilungTextHolder aufteilung)
            : base(parent)
        {
            // The holder must be assigned before UpdateParams, which calls CreateParams on it. The
            // parameterless constructor leaves both fields null.
            _aufteilung = aufteilung;
            UpdateParams();
        }

        /// <summary>
        /// Gets the text of the Training Distribution from the TrainingsaufteilungTextHolder.
        /// </summary>
        public string Text => _aufteilung.Text;

        /// <summary>
        /// Returns the required size of this list element for the current control width
        /// </summary>
        public override Size RequiredSize => new Size(540, ViewMode == ExerciseViewMode.Full ? HEIGHT : 50);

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

        /// <summary>
        /// Updates the params of the Training Distribution.
        /// </summary>
        private void UpdateParams()
        {
            // Without a current workout, _params keeps its previous value, which is null on first
            // use. The Full-view draw reads _params.
            if (ExerciseEditorControl.CurrentWorkout != null)
            {
                _params = ExerciseEditorControl.CurrentWorkout.Trainingsaufteilung;
                // The holder's params are rebuilt from the workout's current split, so the diagram
                // follows the workout.
                _aufteilung.CreateParams(_params);
            }
        }

        /// <summary>
        /// Returns a <see cref="WorkoutContentDBObject"/> with the contents of this Workout element
        /// </summary>
        /// <returns>The content of this Workout element</returns>
        public override WorkoutContentDBObject ToDbObject()
        {
            return new WorkoutContentDBObject(_aufteilung);
        }
        /// <summary>
        /// Returns an <see cref="IXmlConvertable"/> element with the contents of this workout element
        /// </summary>
        /// <returns>The xml object of this element</returns>
        public override IXmlConvertable ToXmlConvertable()
        {
            return _aufteilung;
        }

        /// <summary>
        /// Draws the headline at the specifified position
        /// </summary>
        /// <param name="g">Graphics object for drawing</param>
        /// <param name="clip">Rectangle where this element can draw on</param>
        /// <param name="over">Defines if this element is highlighted(e.g.)</param>
        public override void DrawElement(Graphics g, Rectangle clip, bool over)
        {
            //draw element frame
            DrawCounter(g, clip, over);
            DrawFrameBorder(g, new Rectangle(clip.X, clip.Y, clip.Width, clip.Height), over);
            if (ViewMode == ExerciseViewMode.Full)
            {
                DrawEditButton(g, clip); 
                // A new diagram is rendered on every draw and disposed right after it is drawn.
                var diagramm = _aufteilung.RenderDiagram(HEIGHT, 140);
                // The category rows start 50 px below the element top and move down 30 px per
                // category.
                var textY = clip.Y + 50;
                g.DrawImage(diagramm, clip.X + 50, textY + 10);
                diagramm.Dispose();
                var textX = clip.X + 300;
                foreach (var set in WorkoutManager.Configuration.WorkoutClassicSets)
                {
                    // These two categories are never listed in the split.
                    if (set.Id == "tools" || set.Id == "functional")
                        continue;
                    // -1 means no share is set and is shown as a dash below.
                    var value = _params?.GetValueForSet(set.Id) ?? -1;
                    // The color string after its first character is parsed as a 32-bit ARGB hex
                    // value, so it must include the alpha digits. For example, "#FF336699" gives
                    // 0xFF336699, which is opaque.
                    using( var brush = new SolidBrush(Color.FromArgb(Convert.ToInt32(set.Color.Substring(1), 16))))
                    {
                        // The resource name is "icon" followed by the icon id. If no such image
                        // exists, the icon is skipped and the label is still drawn.
                        var icon = Properties.Resources.ResourceManager.GetObject("icon" + set.IconId) as Image;
                        if (icon != null)
                            g.DrawImage(icon, new Rectangle(textX, textY, 20, 20),
                                new Rectangle(0, 0, icon.Width, icon.Height), GraphicsUnit.Pixel);
                        var name = GlobalizationManager.Instance.GetString("workout", DictionaryType.UI, "sets." + set.Id);
                        g.DrawString(name + ":", Font, brush, textX, textY);
                        if (value != -1)
                            g.DrawString(value + "%", Font, brush, textX + 150, textY);
                        else
                            g.DrawString("-", Font, brush, textX + 150, textY);
                        textY += 30;
                    }
                }
            }
            else
            {
                var diagramm = _aufteilung.RenderDiagram(HEIGHT, 140);
                // Compact view scales the full-size diagram down to a 48×48 thumbnail beside the
                // title.
                g.DrawImage(diagramm, new Rectangle(clip.X + 200, clip.Y + 1, 48, 48),
                    new Rectangle(0, 0, diagramm.Width, diagramm.Height), GraphicsUnit.Pixel);
                diagramm.Dispose();
                using (var brush = new SolidBrush(Color.Black))
                {
                    using (var font = new Font(Font.FontFamily, 12))
                    {
                        g.DrawString("Trainingsaufteilung", font, brush, clip.X + 260, clip.Y + 10);
                    }
                }
            }
        }

        private void DrawEditButton(Graphics graphics, Rectangle clip)
        {
            // The stored button rectangle is element-relative, so it is shifted by the clip
            // origin.
            var bounding = new Rectangle(clip.X + editButton.X, clip.Y + editButton.Y, editButton.Width, editButton.Height);
            EvmeVioRenderer.ButtonRenderer.RenderActionButton(graphics, bounding, ColorGraduations.ColorFull,
                EvmeVioStyle.Icons.ActionEdit);
        }

        /// <summary>
        /// Called when the tab key was pressed and the controller wants to know if the focus can be handled in the list element
        /// </summary>
        /// <param name="focusToNextItem">True if the focus should be put on the control of the next list element</param>
        public override void HandleTabForward(out bool focusToNextItem)
        {
            focusToNextItem = true;
        }

        /// <summary>
        /// Called when the shift + tab key was pressed and the controller wants to know if the focus can be handled in the list element
        /// </summary>
        /// <param name="focusToPreviousItem">True if the focus should be put on the control of the previous list element</param>
        public override void HandleTabBackward(out bool focusToPreviousItem)
        {
            focusToPreviousItem = true;
        }

        /// <summary>
        /// Focuses this element
        /// </summary>
        /// <param name="forward">Focus the first item if <c>true</c>, otherwise the last one</param>
        public override void Focus(bool forward)
        {
        }

        /// <summary>
        /// The mouse has moved over the list element
        /// </summary>
        /// <param name="position">Mouse position</param>
        public override void MouseMove(Point position)
        {
            base.MouseMove(position);
            if (ViewMode != ExerciseViewMode.Full)
            {
                return;
            }
            if (!MouseOver)
            {
                return;
            }
            // The button rectangle and the mouse position are compared in the same
            // element-relative coordinates.
            if (editButton.Contains(position))
                Cursor.Current = Cursors.Hand;
            else
                Cursor.Current = Cursors.Default;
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
            // The edit dialog can be opened only in Full view and only on the edit button.
            if (MouseOver && editButton.Contains(position))
            {
                var editPane = new Trainingsaufteilung();
                editPane.ParamSet = _params;
                editPane.Dock = DockStyle.Fill;
                var res = EvmeVioUI.Instance.ShowDialog(editPane, Localization.Application.Workout_TrainingsaufteilungElementDialog, 640, 400, true, true);
                // Only OK applies the changes. The workout is updated first, so UpdateParams then
                // reads back the new split before the redraw.
                if (res == DialogResult.OK)
                {
                    ExerciseEditorControl.CurrentWorkout.UpdateTrianingsautteilung(editPane.ParamSet);
                    UpdateParams();
                    OnRefreshRequired(false);
                }
            }
        }

        /// <summary>
        /// Returns if this element can handle <see cref="KeyDown"/> element and, therefore, the focus.
        /// </summary>
        /// <returns><c>false</c>, if this element cannot handle the focus and keys.</returns>
        public override bool AcceptsFocus()
        {
            // The element is never focusable, so keyboard focus passes over it.
            return false;
        }
    }
}
