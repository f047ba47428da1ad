/*
 * Lays out an exercise's attribute fields in up to three columns of five, each value box with a
 * right-aligned label in the 50 pixels to its left. Initialize must run first: it picks the
 * attribute set from the template, builds the editable areas and fixes the height, and the other
 * members read what it stores. Editable areas and exercise data share one index space in which
 * slot 0 is unused and attribute n sits at slot n. DrawAttributes draws the labels column by
 * column and then the boxes and values, and GetValuesAsJson exports the same slots keyed by
 * attribute id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using Newtonsoft.Json;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.Layouts
{
    public class FitnessStudioKompakt : IExerciseLayout
    {
        /// <summary>
        /// -1 means no area; GetOverRectangle and GetEditorData return an empty result for it.
        /// </summary>
        public int EditorOverIndex { get; set; } = -1;

        private readonly Color _lineColor;
        private ExerciseData _exercise;
        private int _height;
        private string _setId;
        private SetAttributeConfiguration[] _attributeSets;
        private AttributeTemplate _template;

        private Rectangle[] _editableAreas = new Rectangle[0];

        private static readonly Font NormalFont = new Font("MS Sans Serif", 8f, FontStyle.Regular);

        /// <summary>
        /// Value cells per attribute in GetValuesAsJson; with 1, attribute n reads data slot n.
        /// </summary>
        private int Columns = 1;

        protected const int TableWidth = 335;

        public FitnessStudioKompakt()
        {
            // Without an application instance the constructor returns here and _lineColor keeps
            // the default Color.
            if (EvmeVioApplication.Instance == null) return;

            GUITools.GetColor(EvmeVioColors.DefaultText);
            GUITools.GetColor(EvmeVioColors.Background);
            GUITools.GetColor(EvmeVioColors.BackgroundNotices);
            _lineColor = GUITools.GetColor(EvmeVioColors.Gray);
        }

        public virtual bool DescriptionTextVisible => true;

        public int GetNumberOfFieldsPerAttribute()
        {
            return 1;
        }

        public WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation GetWorkoutTemplateOrientation()
        {
            return WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInColumns;
        }

        public int GetLabelSpace()
        {
            return 50;
        }

        public int GetFieldIndexOffset()
        {
            return 1;
        }

        /// <summary>
        /// Format:
        /// {
        ///     "test":{"type":3,"values"["Hund","","Katze","Maus"]},
        ///     "pulse":{"type":2,"values["Hund","","Katze","Maus"]},
        ///         }
        /// </summary>
        public string GetValuesAsJson()
        {
            // Returns null rather than an empty object when the exercise has no data array.
            if (_exercise.Data == null) return null;

            var map = new Dictionary<string, Dictionary
                <string, object>>(); // Enthält die oben aufgeführte Map

            int setIndex = 1;
            // Empty-type attributes are exported too, so Data needs one slot per attribute plus
            // slot 0; Add throws on a repeated attribute Id.
            foreach (var attributeSet in _attributeSets)
            {
                map.Add(attributeSet.Id, new Dictionary
                    <string, object>(StringComparer.Ordinal));
                map[attributeSet.Id].Add("type", attributeSet.Type);
                map[attributeSet.Id].Add("name", attributeSet.ToString());
                var values = new List<string>();
                int index = setIndex * Columns;

                for (int i = 0; i < Columns; i++)
                {
                    int id = index + i;
                    // A null slot or null content becomes an empty string, so each list holds
                    // exactly Columns entries.
                    if (_exercise.Data[id] != null && _exercise.Data[id].Content != null)
                        values.Add(_exercise.Data[id].Content);
                    else
                        values.Add(String.Empty);
                }
                map[attributeSet.Id].Add("values", values);
                setIndex++;
            }
            return JsonConvert.SerializeObject(map);
        }

        public void DrawAttributes(Graphics g, Rectangle clip, bool over, int x, int y, Brush textBrush, Pen pen)
        {
            int index = 0;

            int yi = y + 5;
            int xi = x;

            foreach (var config in GetSet().Attributes)
            {
                // Labels stop at the first Empty-type attribute, while Initialize counts every
                // non-Empty one.
                if (config.Type == ExerciseDataType.Empty) break;

                // Every fifth label starts a new column 110 pixels further right and returns to
                // the top row; index 5 gives x + 110, y + 5, beside area 6 at (160, 5).
                if (index % 5 == 0)
                {
                    xi = x + (index / 5) * 110;
                    yi = y + 5;
                }

                string s = config.ToString();
                if (s != string.Empty) s += ":";
                // The label rectangle ends at xi + 50, where the value box begins, and
                // GetRightPosition aligns the text to that edge.
                g.DrawString(s, NormalFont, textBrush, GetRightPosition(new Rectangle(xi, yi, 50, 20), NormalFont, g, s));
                index++;
                // Rows are 25 pixels apart, matching the area Y values 5, 30, 55, 80 and 105.
                yi += 25;
            }

            DrawCellContent(g, x, y, textBrush);
        }

        private void DrawCellContent(Graphics g, int x, int y, Brush textBrush)
        {
            var p = new Pen(_lineColor);

            if (_exercise.Data == null) return;

            // Skips slot 0; Data must have at least as many slots as there are areas.
            for (int i = 1; i < _editableAreas.Length; i++)
            {
                var r = _editableAreas[i];
                // The border is drawn even for slots without content.
                g.DrawRectangle(p, new Rectangle(x + r.X, y + r.Y, r.Width, r.Height));

                if (_exercise.Data[i] == null) continue;
                if (_exercise.Data[i].Content == null) continue;

                // Handled types go to DrawPulsZoneCell; all others are drawn as text centred in
                // the box.
                if (ExerciseDataTools.IsHandledExerciseDataType(_exercise.Data[i].Type))
                {
                    ExerciseDataTools.DrawPulsZoneCell(_exercise.Data[i].Content,
                                       g,
                                       new Rectangle(_editableAreas[i].X + x,
                                                           _editableAreas[i].Y + y,
                                                           _editableAreas[i].Width,
                                                           _editableAreas[i].Height),
                                       NormalFont);
                }
                else
                {
                    g.DrawString(_exercise.Data[i].Content,
                                    NormalFont,
                                    textBrush,
                                    GetCenterPosition(new Rectangle(_editableAreas[i].X + x,
                                                                    _editableAreas[i].Y + y,
                                                                    _editableAreas[i].Width,
                                                                    _editableAreas[i].Height),
                                    NormalFont, g, _exercise.Data[i].Content));

                }
            }
        }

        private static PointF GetRightPosition(Rectangle rect, Font f, Graphics g, string s)
        {
            float y = (rect.Y + (rect.Height / 2) - (f.Height / 2));
            // Right-aligns by measured width: a box at X 0 that is 50 wide, holding text that
            // measures 30, gives X 20, so the text ends at the box edge.
            return new PointF(rect.X + rect.Width - g.MeasureString(s, f).Width, y);
        }

        private static PointF GetCenterPosition(Rectangle rect, Font f, Graphics g, string s)
        {
            float y = (rect.Y + (rect.Height / 2) - (f.Height / 2));
            // A box at X 50 that is 50 wide, holding text that measures 20, gives 50 + 25 − 10 =
            // 65.
            return new PointF(rect.X + (rect.Width / 2) - (g.MeasureString(s, f).Width / 2), y);
        }

        public Rectangle[] GetEditableAreas(int xoffset, int yoffset)
        {
            // Builds a new array with the offset applied, so the stored areas stay unchanged; slot
            // 0 becomes a zero-size rectangle at the offset.
            Rectangle[] result = new Rectangle[_editableAreas.Length];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = new Rectangle(_editableAreas[i].X + xoffset, _editableAreas[i].Y + yoffset, _editableAreas[i].Width, _editableAreas[i].Height);
            }
            return result;    
        }

        private TemplateSetDefinition GetSet()
        {
            // An explicit set id wins; otherwise the first group's category is used, or "strength"
            // when there are no groups.
            return _template.GetSet(_setId ?? (_exercise.Info.Groups != null && _exercise.Info.Groups.Length > 0 ? _exercise.Info.Groups[0].Category : "strength"));
        }

        public void Initialize(AttributeTemplate template, ExerciseData exercise, string setId)
        {
            _template = template;
            _exercise = exercise;
            _setId = setId;

            _attributeSets = GetSet().Attributes;

            // With no attributes, the area array and the height keep their earlier values (empty
            // and 0 on a new instance).
            if (_attributeSets == null || _attributeSets.Length == 0) return;

            int attributeCount = System.Linq.Enumerable.Count(_attributeSets, attr => attr.Type != ExerciseDataType.Empty);
            // One extra slot for the unused index 0.
            attributeCount++;

            _editableAreas = new Rectangle[attributeCount];

            // Fills the columns top to bottom, five rows 25 pixels apart at X 50, 160 and 270;
            // above fifteen attributes the extra slots stay zero rectangles.
            if (attributeCount > 1) _editableAreas[1] = new Rectangle(50, 5, 50, 20);
            if (attributeCount > 2) _editableAreas[2] = new Rectangle(50, 30, 50, 20);
            if (attributeCount > 3) _editableAreas[3] = new Rectangle(50, 55, 50, 20);
            if (attributeCount > 4) _editableAreas[4] = new Rectangle(50, 80, 50, 20);
            if (attributeCount > 5) _editableAreas[5] = new Rectangle(50, 105, 50, 20);

            if (attributeCount > 6) _editableAreas[6] = new Rectangle(160, 5, 50, 20);
            if (attributeCount > 7) _editableAreas[7] = new Rectangle(160, 30, 50, 20);
            if (attributeCount > 8) _editableAreas[8] = new Rectangle(160, 55, 50, 20);
            if (attributeCount > 9) _editableAreas[9] = new Rectangle(160, 80, 50, 20);
            if (attributeCount > 10) _editableAreas[10] = new Rectangle(160, 105, 50, 20);

            if (attributeCount > 11) _editableAreas[11] = new Rectangle(270, 5, 50, 20);
            if (attributeCount > 12) _editableAreas[12] = new Rectangle(270, 30, 50, 20);
            if (attributeCount > 13) _editableAreas[13] = new Rectangle(270, 55, 50, 20);
            if (attributeCount > 14) _editableAreas[14] = new Rectangle(270, 80, 50, 20);
            if (attributeCount > 15) _editableAreas[15] = new Rectangle(270, 105, 50, 20);
            
            // The height is 132 for any non-zero number of attributes, whether one column is
            // partly filled or all fifteen slots are.
            _height = attributeCount <= 1 ? 0 : 132;
        }

        public int GetHeight()
        {
            return _height;
        }

        public bool IsEditorMultiLine()
        {
            return false;
        }

        public Rectangle GetOverRectangle(int xoffset, int yoffset)
        {
            // Out-of-range indices, including -1, give Rectangle.Empty; index 0 gives a zero-size
            // rectangle at the offset.
            if (EditorOverIndex < 0 || EditorOverIndex >= _editableAreas.Length) return Rectangle.Empty;
            return new Rectangle(_editableAreas[EditorOverIndex].X + xoffset,
                _editableAreas[EditorOverIndex].Y + yoffset, _editableAreas[EditorOverIndex].Width,
                _editableAreas[EditorOverIndex].Height);
        }

        public string GetEditorData()
        {
            // Bounds are checked against the data array, and the returned content can still be
            // null.
            if (_exercise == null || _exercise.Data == null || 
                EditorOverIndex < 0 || _exercise.Data.Length <= EditorOverIndex || _exercise.Data[EditorOverIndex] == null)
                return "";
            return _exercise.Data[EditorOverIndex].Content;
        }

        public bool SetEditorData(string text, int editorIndex)
        {
            // Returns false when the index is past the data array; otherwise it writes straight to
            // the slot, which therefore must not be null.
            if (editorIndex >= _exercise.Data.Length) return false;
            _exercise.Data[editorIndex].Content = text;
            return true;
        }

        public ExerciseDataSet[] CreateEmptyDataSet()
        {
            var set = GetSet().Attributes;
            // Slot 0 stays null and attribute n goes to slot n, Empty types included, matching the
            // indexing used by drawing and export.
            var result = new ExerciseDataSet[set.Length + 1];
            int index = 1;
            foreach (var attr in set)
            {
                result[index] = new ExerciseDataSet(attr.Type);
                index++;
            }
            return result;
        }

        public int GetFirstTabbingIndex()
        {
            return 1;
        }

        public int NumberOfEditableAreas()
        {
            return _editableAreas.Length;
        }

        public ExerciseDataType GetEditableAreaType(int editorOverIndex)
        {
            // Returns Empty for missing data, an index past the data array, or a null slot.
            if (_exercise?.Data == null || _exercise.Data.Length <= editorOverIndex)
                return ExerciseDataType.Empty;

            if (_exercise.Data[editorOverIndex] != null) return _exercise.Data[editorOverIndex].Type;

            return ExerciseDataType.Empty;
        }
    }
}
