/*
 * Lays out an exercise's attribute fields in a grid of three per row, with each label placed 50
 * pixels left of its value box. Initialize must run first: it picks the attribute set from the
 * template, sizes the editable-area array and sets the height, and the other members read the
 * fields it stores. Editable areas and exercise data share one index space in which slot 0 is
 * unused and attribute n sits at slot n. DrawAttributes paints the labels and then the boxes and
 * values, and GetValuesAsJson exports the same slots keyed by attribute id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using Newtonsoft.Json;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.Layouts
{
    public class FitnessStudioDefault : IExerciseLayout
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

        /// <summary>
        /// Positions are relative to the row origin and are filled by Initialize; slot 0 stays a
        /// zero rectangle so that indices match the 1-based data slots.
        /// </summary>
        private Rectangle[] _editableAreas = new Rectangle[0];

        private static readonly Font NormalFont = new Font("Tahoma", 8.25f, FontStyle.Regular);

        /// <summary>
        /// Value cells per attribute read by GetValuesAsJson; with 1, attribute n maps to data slot
        /// n.
        /// </summary>
        private int Columns = 1;

        protected int TableWidth = 335;

        public FitnessStudioDefault()
        {
            // Without a running application instance the constructor returns here and _lineColor
            // keeps the default Color.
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

        public int GetLabelSpace()
        {
            return 50;
        }

        public WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation GetWorkoutTemplateOrientation()
        {
            return WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInColumns;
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

            var map = new Dictionary<string, Dictionary<string, object>>(); // Enthält die oben aufgeführte Map

            int setIndex = 1;

            // Every attribute of the set gets an entry, Empty-type ones included, so Data needs
            // one slot per attribute plus slot 0; Add throws if two attributes share an Id.
            foreach (var attributeSet in _attributeSets)
            {
                map.Add(attributeSet.Id, new Dictionary
                    <string, object>(StringComparer.Ordinal));
                map[attributeSet.Id].Add("type", attributeSet.Type);
                map[attributeSet.Id].Add("name", attributeSet.ToString());

                var values = new List<string>();
                // With Columns = 1 the first attribute reads Data[1] and the second reads Data[2];
                // a null slot or null content becomes an empty string, so every list holds Columns
                // entries.
                int index = setIndex * Columns;
                for (int i = 0; i < Columns; i++)
                {
                    int id = index + i;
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

        /// <summary>
        /// Centres vertically using integer halves of the rectangle height and the font height; X
        /// stays at the left edge.
        /// </summary>
        private static PointF GetLeftPosition(Rectangle rect, Font f)
        {
            float y = (rect.Y + (rect.Height / 2) - (f.Height / 2));
            return new PointF(rect.X, y);
        }
        private static PointF GetCenterPosition(Rectangle rect, Font f, Graphics g, string s)
        {
            float y = (rect.Y + (rect.Height / 2) - (f.Height / 2));
            // A box at X 50 that is 50 wide, holding text that measures 20, gives 50 + 25 − 10 =
            // 65.
            return new PointF(rect.X + (rect.Width / 2) - (g.MeasureString(s, f).Width / 2), y);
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

            // Up to nine areas in rows of three at X 50, 160 and 270, with rows 25 pixels apart;
            // above nine attributes the extra slots stay zero rectangles.
            if (attributeCount > 1) _editableAreas[1] = new Rectangle(50, 5, 50, 20);
            if (attributeCount > 2) _editableAreas[2] = new Rectangle(160, 5, 50, 20);
            if (attributeCount > 3) _editableAreas[3] = new Rectangle(270, 5, 50, 20);
            if (attributeCount > 4) _editableAreas[4] = new Rectangle(50, 30, 50, 20);
            if (attributeCount > 5) _editableAreas[5] = new Rectangle(160, 30, 50, 20);
            if (attributeCount > 6) _editableAreas[6] = new Rectangle(270, 30, 50, 20);
            if (attributeCount > 7) _editableAreas[7] = new Rectangle(50, 55, 50, 20);
            if (attributeCount > 8) _editableAreas[8] = new Rectangle(160, 55, 50, 20);
            if (attributeCount > 9) _editableAreas[9] = new Rectangle(270, 55, 50, 20);

            // Adds 25 pixels per step of three in the count: two attributes give count 3, (3 − 1)
            // / 3 = 0, height 30; five give count 6, 5 / 3 = 1, height 55.
            _height = attributeCount <= 1 ? 0 : 30 + (25 * ((attributeCount - 1) / 3));
        }

        private TemplateSetDefinition GetSet()
        {
            // An explicit set id wins; otherwise the category of the exercise's first group is
            // used, or "strength" when it has no groups.
            return _template.GetSet(_setId ?? (_exercise.Info.Groups != null && _exercise.Info.Groups.Length > 0 ? _exercise.Info.Groups[0].Category : "strength"));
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
            // Bounds are checked against the data array, not the area array, and the returned
            // content can still be null.
            if (_exercise == null || _exercise.Data == null || 
                EditorOverIndex < 0 || _exercise.Data.Length <= EditorOverIndex || _exercise.Data[EditorOverIndex] == null)
                return "";
            return _exercise.Data[EditorOverIndex].Content;
        }

        public bool SetEditorData(string data, int editorIndex)
        {
            // Reports success even when the index is past the data or the slot is null; in those
            // cases nothing is written.
            if (editorIndex >= _exercise.Data.Length) return true;

            if (_exercise.Data[editorIndex] != null ) 
                _exercise.Data[editorIndex].Content = data;

            return true;
        }

        public Rectangle[] GetEditableAreas(int xoffset, int yoffset)
        {
            // Builds a new array with the offset applied, so the stored areas stay unchanged.
            Rectangle[] result = new Rectangle[_editableAreas.Length];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = new Rectangle(_editableAreas[i].X + xoffset, _editableAreas[i].Y + yoffset, _editableAreas[i].Width, _editableAreas[i].Height);
            }
            return result;
        }

        public ExerciseDataSet[] CreateEmptyDataSet()
        {
            var set = GetSet().Attributes;
            // Slot 0 is left null and attribute n goes to slot n, Empty types included, which
            // matches the indexing used by drawing and export.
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

        public void DrawAttributes(Graphics g, Rectangle clip, bool over, int x, int y, Brush textBrush, Pen pen)
        {
            int index = 0;
            int yi = y + 5;
            foreach (var config in GetSet().Attributes)
            {
                // Labels stop at the first Empty-type attribute, while Initialize counts every
                // non-Empty one wherever it sits.
                if (config.Type == ExerciseDataType.Empty) break;
                int xi = x;
                // Columns are 110 pixels apart and only the first label of each three sets the
                // row; index 4 lands at x + 110, y + 30, the label for area 5 at (160, 30).
                if (index % 3 == 2)
                {
                    xi = x + 220;
                }
                else if (index % 3 == 1)
                {
                    xi = x + 110;

                }
                else if (index % 3 == 0)
                {
                    yi = y + 5 + 25 * (index / 3);
                    xi = x;
                }
                string s = config.ToString();
                // The colon is added only to non-empty names, so blank attributes draw nothing.
                if (s != string.Empty) s += ":";
                g.DrawString(s, NormalFont, textBrush, GetLeftPosition(new Rectangle(xi, yi, 60, 20), NormalFont));
                index++;
            }
            DrawCellContent(g, x, y, textBrush);
        }

        public ExerciseDataType GetEditableAreaType(int editorOverIndex)
        {
            if (_exercise?.Data == null || _exercise.Data.Length <= editorOverIndex)
                return ExerciseDataType.Empty;

            if (_exercise.Data[editorOverIndex] != null) return _exercise.Data[editorOverIndex].Type;

            return ExerciseDataType.Empty;
        }

        private void DrawCellContent(Graphics g, int x, int y, Brush textBrush)
        {
            var p = new Pen(_lineColor);
            if (_exercise.Data == null) return;
            // Starts at 1 to skip slot 0; Data must have at least as many slots as there are
            // areas.
            for (int i = 1; i < _editableAreas.Length; i++)
            {
                var r = _editableAreas[i];
                // The border is drawn even when the slot has no content.
                g.DrawRectangle(p, new Rectangle(x + r.X, y + r.Y, r.Width, r.Height));

                if (_exercise.Data[i] == null) continue;
                if (_exercise.Data[i].Content == null) continue;

                // Types that ExerciseDataTools reports as handled are drawn by DrawPulsZoneCell;
                // all others are drawn as centred text.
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
    }
}
