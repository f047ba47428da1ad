/*
 * Draws a row that labels an item being added or moved, as a colored bar showing the item's name
 * or text. Built from an ExerciseData or TextHolder it is in the Add state; built from an existing
 * list element it is in the Move state. Long texts are shortened. It has a fixed 300 × 50 size,
 * opens no editor, always passes tab on and converts to neither a database nor an XML object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;
using Control = System.Windows.Forms.Control;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
    public class DragElement : CountListElement
    {
        /// <summary>
        /// None is the value _state keeps when the list-element constructor meets a type it does
        /// not handle.
        /// </summary>
        private enum States
        {
            None,
            Add,
            Move
        }

        private readonly States _state;
        /// <summary>
        /// This placeholder label stays when no constructor branch assigns a text.
        /// </summary>
        private readonly String _text = "[element]";

        /// <summary>
        /// An exercise being added takes its label from Info.Name and sets the Add state.
        /// </summary>
        public DragElement(Control parent, ExerciseData exercise) : base(parent)
        {
            _state = States.Add;

            _text = exercise.Info.Name;
        }

        /// <summary>
        /// An existing row being moved: each known element type supplies its label and sets Move.
        /// Any other type leaves None and "[element]".
        /// </summary>
        public DragElement(Control parent, IListElement element) : base(parent)
        {            
            if(element is ExerciseListElement)
            {
                // Exercise rows use the exercise's Name, not Info.Name as the Add constructor
                // does.
                ExerciseData exercise = ((ExerciseListElement)element).Exercise;                

                _state = States.Move;

                _text = exercise.Name;
            }            
            else if(element is HeadlineListElement)
            {                
                _state = States.Move;

                _text = ((HeadlineListElement)element).Text;
                
            }
            else if (element is SubHeadlineListElement)
            {
                _state = States.Move;

                _text = ((SubHeadlineListElement)element).Text;
            }
            else if (element is DescriptionElement)
            {
                _state = States.Move;

                _text = ((DescriptionElement) element).Text;
                // Texts over 100 characters are cut to 50 plus "...", so a 120-character text
                // becomes 53 characters, while a 90-character text stays whole.
                if (_text.Length > 100)
                {
                    _text = _text.Substring(0, 50) + "...";
                }                
            }
            else if (element is TrainingszieleListElement)
            {
                _state = States.Move;

                _text = ((TrainingszieleListElement)element).Text;
                if (_text.Length > 100)
                {
                    _text = _text.Substring(0, 50) + "...";
                }
            }
            else if (element is TrainingspulseListElement)
            {
                _state = States.Move;

                _text = ((TrainingspulseListElement)element).Text;
                if (_text.Length > 100)
                {
                    _text = _text.Substring(0, 50) + "...";
                }
            }
            else if (element is ZaltaTecListElement)
            {
                _state = States.Move;

                _text = ((ZaltaTecListElement)element).Text;
                if (_text.Length > 100)
                {
                    _text = _text.Substring(0, 50) + "...";
                }
            }
            else if (element is TrainingsaufteilungListElement)
            {
                _state = States.Move;

                _text = ((TrainingsaufteilungListElement)element).Text;
                if (_text.Length > 100)
                {
                    _text = _text.Substring(0, 50) + "...";
                }                
            }                                        
        }

        /// <summary>
        /// A text block being added, with the same truncation rule and the Add state.
        /// </summary>
        public DragElement(Control parent, TextHolder textholder) : base(parent)
        {
            _text = textholder.Text;
            if (_text.Length > 100)
            {
                _text = _text.Substring(0, 50) + "...";
            }            

            _state = States.Add;
        }

        /// <summary>
        /// The size stays fixed regardless of the label's length.
        /// </summary>
        public override Size RequiredSize
        {
            get
            {
                return new Size(300, 50);
            }
        }

        public override void DrawElement(Graphics g, Rectangle clip, bool over)
        {
            DrawLeftLines(g, clip, over);

            string txt;
            // Picks a prefix by state, and None uses the bare label.
            switch (_state)
            {
                case States.Add:
                    txt = "Hinzufügen: " + _text;
                    break;
                case States.Move:
                    txt = "Verschieben: " + _text;
                    break;
                default:
                    txt = _text;
                    break;
            }

            // The font is created on each draw and disposed at the end of the block.
            using (Font dragFont = new Font("Tahoma", 10.25f, FontStyle.Bold))
            {
                using (Brush brush = new SolidBrush(EvmeVioStyle.Background))
                {
                    g.FillRectangle(brush, clip);
                }
                // The bar spans BoundingRect's width and its height minus 10, inset 5 px from the
                // top, so its size depends on BoundingRect having been set.
                Rectangle dragRect = new Rectangle(clip.X, clip.Y + 5, BoundingRect.Width, BoundingRect.Height - 10);
                using (Brush brush = new SolidBrush(EvmeVioStyle.EvmeVio_Product))
                {
                    g.FillRectangle(brush, dragRect);
                }
                // Places the measured label left-aligned after 200 px of left padding, vertically
                // centered in the bar.
                RectangleF rect = EvmeVioRenderer.GetContentPosition(g.MeasureString(txt, dragFont),
                                                                                dragRect,
                                                                                new Padding(200, 0, 0, 0),
                                                                                ContentAlignment.MiddleLeft);
                using (Brush fontBrush = new SolidBrush(GUITools.GetColor(EvmeVioColors.Background)))
                {
                    g.DrawString(_text,
                                 dragFont,
                                 fontBrush,
                                 rect);
                }
            }
        }

        /// <summary>
        /// Yields no database or XML object, because the row carries only a label and a state.
        /// </summary>
        public override WorkoutContentDBObject ToDbObject()
        {
            return null;
        }

        public override IXmlConvertable ToXmlConvertable()
        {
            return null;
        }

        /// <summary>
        /// Tab always moves on and Focus does nothing, so this row never holds the editor.
        /// </summary>
        public override void HandleTabForward(out bool focusToNextItem)
        {
            focusToNextItem = true;
        }

        public override void HandleTabBackward(out bool focusToPreviousItem)
        {
            focusToPreviousItem = true;
        }

        public override void Focus(bool forward)
        {
        }
    }
}
