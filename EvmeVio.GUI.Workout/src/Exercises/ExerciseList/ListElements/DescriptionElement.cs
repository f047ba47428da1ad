/*
 * Implements a free-text description row built on the counter row. In Full mode, one area right of
 * the buttons shows the text and grows with its measured height. That area highlights and shows an
 * I-beam on hover, and opens a multiline editor when clicked or focused. Text sent back from that
 * editor is stored and re-measured, then a structural refresh is requested. Small mode shows a
 * fixed 50 px row with the text cut short. The row drags as itself with a Move effect and converts
 * to a DescriptionText for database and XML.
 */
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
    public class DescriptionElement : CountListElement, IDragable
    {
        /// <summary>
        /// The single editable area starts at (200, 10). CalcHeight, run by both constructors,
        /// rewrites its width and height.
        /// </summary>
        private readonly Rectangle[] _editableAreas =
                {
                        new Rectangle(200, 10, 500, 100)
                    };

        private static readonly Font Font = new Font("Tahoma", 9.75f, FontStyle.Regular);
        /// <summary>
        /// A 1×1 bitmap whose only job is to supply a Graphics for measuring text outside a paint
        /// call.
        /// </summary>
        private static readonly Image TmpImage = new Bitmap(1, 1);

        /// <summary>
        /// _areaIndex is the area last hovered and _editorIndex is the area the editor was opened
        /// for. UpdateEditorText stores text only while _editorIndex is 0, and both start at -1.
        /// </summary>
        private int _areaIndex = -1;
        private int _editorIndex = -1;
        private int _height = 130;
        protected bool Over;
        private Rectangle _overArea = Rectangle.Empty;

        internal string Text { get; private set; } = "";

        public DescriptionElement(Control parent) : base(parent)
        {
            CalcHeight();
        }

        public DescriptionElement(Control parent, TextHolder description) : base(parent)
        {
            Text = description.Text;
            CalcHeight();
        }

        /// <summary>
        /// Small rows are a fixed 540 × 50. In Full mode the height is recomputed on every read, so
        /// it follows the current text and BoundingRect width.
        /// </summary>
        public override Size RequiredSize
        {
            get
            {
                if (ViewMode == ExerciseViewMode.Small)
                {
                    return new Size(540, 50);
                }
                
                CalcHeight();
                return new Size(540, _height);                
            }
        }

        public override Cursor Cursor
        {
            get
            {
                if (_overArea != Rectangle.Empty && ViewMode == ExerciseViewMode.Full)
                {
                    return Cursors.IBeam;
                }
                return base.Cursor;
            }
        }

        public object DragObject => this;

        public DragDropEffects DragDropEffects => DragDropEffects.Move;

        public override void Focus(bool forward)
        {
            _editorIndex = 0;
            OnShowEditor(_editableAreas[_editorIndex], true, Text, ExerciseDataType.Titel, false);
        }

        public override void DrawElement(Graphics g, Rectangle clip, bool over)
        {
            DrawCounter(g, clip, over);
            DrawFrameBorder(g, new Rectangle(clip.X, clip.Y, clip.Width, clip.Height), over);
            if (_overArea != Rectangle.Empty && ViewMode == ExerciseViewMode.Full)
            {
                g.FillRectangle(Brushes.LemonChiffon, clip.X + _overArea.X, clip.Y + _overArea.Y, _overArea.Width, _overArea.Height);
            }
            // In Small mode the text box is cut to 30 px high, so only the first lines show.
            RectangleF rectF = new RectangleF(clip.X + _editableAreas[0].X,
                                              clip.Y + _editableAreas[0].Y,
                                              _editableAreas[0].Width,
                                              ViewMode == ExerciseViewMode.Full ? _editableAreas[0].Height : 30);
            using (Brush brush = new SolidBrush(EvmeVioStyle.Gray_50))
            {
                g.DrawString(Text, Font, brush, rectF);
            }
        }

        public override void MouseLeave()
        {
            _overArea = Rectangle.Empty;
            base.MouseLeave();
        }

        public override void MouseMove(Point position)
        {
            // The base call runs first so button hover keeps working in both modes. Area hover
            // below is tracked only in Full mode.
            base.MouseMove(position);

            if (ViewMode != ExerciseViewMode.Full)
            {
                return;
            }

            bool redraw = false;
            Rectangle newArea = Rectangle.Empty;
            for (int i = 0; i < _editableAreas.Length; i++)
            {
                if (_editableAreas[i].Contains(position))
                {
                    newArea = _editableAreas[i];
                    _areaIndex = i;
                    break;
                }
            }

            // Repaints only when the hovered area changes, for example on entering or leaving the
            // text area.
            redraw |= (_overArea != newArea);
            _overArea = newArea;

            if (redraw)
            {
                OnRefreshRequired();
            }
        }

        public override void MouseClick(Point position)
        {
            // If the base call expands a Small row, the _overArea check below still stops the
            // click, because hover was not tracked while Small. So the expanding click never opens
            // the editor.
            base.MouseClick(position);

            if (ViewMode != ExerciseViewMode.Full)
            {
                return;
            }

            if (_overArea == Rectangle.Empty)
            {
                return;
            }
            _editorIndex = _areaIndex;

            if (_areaIndex == 0)
            {
                OnShowEditor(_editableAreas[_areaIndex], true, Text, ExerciseDataType.Titel, false);
            }
        }

        /// <summary>
        /// Wraps the text at BoundingRect width minus 200, keeps at least 50 px, sizes the area to
        /// that height and adds 20 for the row. A width of 740 with text measuring 80 px gives an
        /// area 540 wide and 80 high, and a row of 100.
        /// </summary>
        private void CalcHeight()
        {
            Graphics g = Graphics.FromImage(TmpImage);
            int textHeight = g.MeasureString(Text, Font, BoundingRect.Width - _editableAreas[0].X).ToSize().Height;
            g.Dispose();

            _height = System.Math.Max(50, textHeight);
            _editableAreas[0].Width = BoundingRect.Width - _editableAreas[0].X;
            _editableAreas[0].Height = _height;

            _height += 20;
        }

        public override void UpdateEditorText(string text, bool validateForLanvaRio)
        {
            // Only the text area's editor changes Text. The structural refresh is raised after the
            // base call because the height may have changed.
            bool heightChanged = false;
            if (_editorIndex == 0)
            {
                Text = text;
                CalcHeight();
                heightChanged = true;
            }

            base.UpdateEditorText(text, validateForLanvaRio);

            if (heightChanged)
            {
                OnRefreshRequired(true);
            }
        }

        public override WorkoutContentDBObject ToDbObject()
        {
            return new WorkoutContentDBObject(new DescriptionText(Text));
        }

        public override IXmlConvertable ToXmlConvertable()
        {
            return new DescriptionText(Text);
        }

        public override void HandleTabForward(out bool focusToNextItem)
        {
            focusToNextItem = true;
        }

        public override void HandleTabBackward(out bool focusToPreviousItem)
        {
            focusToPreviousItem = true;
        }
    }
}
