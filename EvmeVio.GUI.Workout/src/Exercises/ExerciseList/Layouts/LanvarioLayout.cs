/*
 * Lays out one exercise's attributes as a table, one row per non-Empty attribute, with a label
 * column on the left and either one value cell or a run of Columns cells for pyramid attributes.
 * Initialize must run first: it stores the template, exercise and set id, resolves the attribute
 * list and builds the editor rectangles. CreateEmptyDataSet then assigns each attribute's
 * BaseIndex and allocates matching data slots, and drawing, JSON export and editing read exercise
 * data through those indices. Editable-area slot i and data slot i describe the same cell because
 * both arrays are filled in the same attribute order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Workout.Exercises;
using static EvmeVio.Application.Workout.WorkoutAttributeTemplateManager;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;
using Newtonsoft.Json;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.Layouts
{
    public class LanvarioLayout : IExerciseLayout
    {
        /// <summary>
        /// Pairs an editor hit rectangle, relative to the layout's top-left corner, with the
        /// attribute whose value it edits.
        /// </summary>
        class EditableArea
        {
            public Rectangle Location;
            public SetAttributeConfiguration Type;

            public EditableArea(SetAttributeConfiguration type, Rectangle location)
            {
                Location = location;
                Type = type;
            }
        }

        #region static variables
        static readonly Font NormalFont = new Font("Tahoma", 8.25f, FontStyle.Regular);
        static readonly StringFormat FormatCenter = new StringFormat{Alignment = StringAlignment.Center};
        #endregion

        #region fields
        private string _setId;
        private SetAttributeConfiguration[] _attributeSets;
        private AttributeTemplate _template;
        private ExerciseData _exercise;
        private SetAttributeConfiguration PyramidAttribute;
        #endregion

        #region Properties
        /// <summary>
        /// -1 means no editor is hovered; GetEditorData and GetOverRectangle return empty results
        /// for any negative index.
        /// </summary>
        public int EditorOverIndex { get; set; } = -1;
        #endregion

        #region Layout Colors
        readonly Color _lineColor;
        readonly Color _backgroundColor;
        readonly Color _backgroundColorOver;
        #endregion

        #region Layout Options

        /// <summary>
        /// Pixel geometry: a LabelSpace-wide label column followed by ColumnWidth-wide value cells,
        /// with Columns cells per pyramid row.
        /// </summary>
        private int Columns = 8;
        int TableRowHeight = 20;
        /// <summary>
        /// Stays -1 until DrawAttributes recomputes it from the template on each draw.
        /// </summary>
        int TableWidth = -1;
        int ColumnWidth = 60;
        int LabelSpace = 150;
        #endregion

        /// <summary>
        /// Starts empty so the area queries work before Initialize, which replaces it only when the
        /// set has attributes.
        /// </summary>
        private EditableArea[] _editableAreas = new EditableArea[0];

        public LanvarioLayout()
        {
            // Theme colors are read only when an application instance exists; otherwise the colors
            // keep their default value.
            if (EvmeVioApplication.Instance != null)
            {
                var textColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _backgroundColor = GUITools.GetColor(EvmeVioColors.Background);
                _backgroundColorOver = GUITools.GetColor(EvmeVioColors.BackgroundNotices);
                _lineColor = GUITools.GetColor(EvmeVioColors.Gray);
            }
        }

        #region IExerciseLayout Members

        public bool DescriptionTextVisible => true;

        public ExerciseDataSet[] CreateEmptyDataSet()
        {
            SetAttributeConfiguration[] attributes = GetSet().Attributes;
            // The extra slot and the Columns-per-pyramid reserve (at least 2 * Columns) for pyramid set ids size the array larger
            // than the slots filled, so trailing entries stay null.
            int len = attributes.Length + 1;
            PyramidAttribute = null;
            // Pyramid sizing depends on a case-insensitive "pyramid" substring in the set id, not
            // on the template flag. Example: three attributes, one of them pyramid, with Columns 8
            // give 4 + max(2,1) * 8 = 20 slots, of which 2 + 8 = 10 are filled.
            if (_setId != null && _setId.ToLower().Contains("pyramid"))
            {
                len += Math.Max(2, attributes.Count(a => a.IsPyramidAttribute)) * Columns;
            }
            ExerciseDataSet[] results = new ExerciseDataSet[len];
            int index = 0;
            foreach (SetAttributeConfiguration attr in attributes)
            {
                // BaseIndex is assigned here; drawing, JSON export and the pulse zone cell read
                // data through it, so this must run before them.
                attr.BaseIndex = index;
                if (attr.IsPyramidAttribute)
                {
                    for (int i = 0; i < Columns; i++)
                    {
                        results[index] = new ExerciseDataSet(attr.Type);
                        index++;
                    }
                }
                else
                {
                    results[index] = new ExerciseDataSet(attr.Type);
                    index++;
                }
            }

            return results;
        }

        private TemplateSetDefinition GetSet()
        {
            // With no set id, falls back to the first group's category, then to "strength".
            return _template.GetSet(_setId ??  (_exercise.Info.Groups != null && _exercise.Info.Groups.Length>0? _exercise.Info.Groups[0].Category : "strength"));
        }

        public void DrawAttributes(Graphics g, Rectangle clip, bool over, int x, int top, Brush textBrush, Pen pen)
        {
            int rowNumber = top;
            using (Brush brush = new SolidBrush(EvmeVioStyle.Gray_5))
            using (Pen cellPen = new Pen(_lineColor))
            {
                var sets = GetSet();
                var attributeSets = sets.Attributes;
                // Width follows the template's pyramid flag: 150 + 8 * 60 = 630 pixels for a
                // pyramid template, 150 + 60 = 210 otherwise.
                TableWidth = CalcWidth(sets);

                if (attributeSets != null && attributeSets.Length > 0)
                {
                    foreach (SetAttributeConfiguration attributeSet in attributeSets)
                    {
                        // Pulse zone types get a custom cell at the first value column and still
                        // consume a row.
                        if (ExerciseDataTools.IsHandledExerciseDataType(attributeSet.Type))
                        {
                            this.DrawPulsZoneControl(g, LabelSpace + x, rowNumber, over, attributeSet.BaseIndex);
                            g.DrawRectangle(cellPen, new Rectangle(x, rowNumber, LabelSpace, TableRowHeight));
                            g.DrawString(attributeSet.ToString(), NormalFont, textBrush, x + 5, rowNumber + 3);
                            rowNumber += TableRowHeight;
                        }
                        else if (attributeSet.Type != ExerciseDataType.Empty)
                        {
                            if (attributeSet.IsPyramidAttribute)
                            {
                                for (int i = 0; i < Columns; i++)
                                {
                                    g.DrawRectangle(cellPen, new Rectangle(LabelSpace + x + i * ColumnWidth, rowNumber, ColumnWidth, TableRowHeight));
                                    // Pyramid cells read consecutive slots BaseIndex to BaseIndex
                                    // + Columns - 1; a null slot draws no text.
                                    g.DrawString(_exercise.Data[attributeSet.BaseIndex + i]?.Content, NormalFont, textBrush, new Rectangle(LabelSpace + x + i * ColumnWidth, rowNumber, ColumnWidth, TableRowHeight), FormatCenter);
                                }
                            }
                            else
                            {
                                // Shades the span right of the single value cell: in a 630-pixel
                                // pyramid table that is 630 - 210 = 420 pixels, seven columns, and
                                // zero width in a 210-pixel table.
                                g.FillRectangle(brush, new Rectangle(LabelSpace + x + ColumnWidth, rowNumber+1, TableWidth - (LabelSpace + ColumnWidth), TableRowHeight));
                                g.DrawRectangle(cellPen, new Rectangle(LabelSpace + x, rowNumber, ColumnWidth, TableRowHeight));
                                g.DrawString(_exercise.Data[attributeSet.BaseIndex]?.Content, NormalFont, textBrush, new Rectangle(LabelSpace + x, rowNumber+3, ColumnWidth, TableRowHeight), FormatCenter);
                            }
                            
                            g.DrawRectangle(cellPen, new Rectangle(x, rowNumber, LabelSpace, TableRowHeight));
                            g.DrawString(attributeSet.ToString(), NormalFont, textBrush, x + 5, rowNumber + 3);
                            rowNumber += TableRowHeight;
                        }
                    }
                    // The frame height covers only rows actually drawn, so Empty attributes add
                    // nothing.
                    Rectangle outerRect = new Rectangle(x, top, TableWidth, rowNumber - top);
                    g.DrawRectangle(cellPen, outerRect);
                    cellPen.Dispose();
                }
            }
        }
        int CalcWidth(TemplateSetDefinition templateSetDefinition)
        {
            if (templateSetDefinition.IsPyramidTemplate)
            {
                return LabelSpace + Columns * ColumnWidth;
            }
            else
            {
                return LabelSpace + ColumnWidth;
            }
        }

        private void DrawPulsZoneControl(Graphics g, int x, int y, bool over, int exerciseDataIndex)
        {
            // Nothing, not even the border, is drawn when the exercise has no data.
            if (_exercise.Data == null) return;

            unchecked
            {
                #region draw the content
                if (_exercise.Data[exerciseDataIndex] != null && _exercise.Data[exerciseDataIndex].Content != null)
                {
                    // The editable area is looked up by the data index, relying on both arrays
                    // sharing slot order; only its size is used, placed at the given x and y.
                    ExerciseDataTools.DrawPulsZoneCell(_exercise.Data[exerciseDataIndex].Content, g, new Rectangle(x, y, _editableAreas[exerciseDataIndex].Location.Width, _editableAreas[exerciseDataIndex].Location.Height), NormalFont);
                }
                #endregion
            }

            Pen cellPen = new Pen(_lineColor);
            g.DrawRectangle(cellPen, x, y, ColumnWidth, TableRowHeight);
        }
        public Rectangle[] GetEditableAreas(int xoffset, int yoffset)
        {

            // One rectangle per slot, shifted by the offsets; unfilled slots become zero-size
            // rectangles so indices stay aligned with the data.
            Rectangle[] newAreas = new Rectangle[_editableAreas.Length];
            for (int i = 0; i < newAreas.Length; i++)
            {
                if (_editableAreas[i] != null)
                {
                    newAreas[i] = new Rectangle(_editableAreas[i].Location.X + xoffset, _editableAreas[i].Location.Y + yoffset, _editableAreas[i].Location.Width, _editableAreas[i].Location.Height);
                }
                else
                {
                    newAreas[i] = new Rectangle();
                }
            }

            return newAreas;
        }

        public int GetLabelSpace()
        {
            return LabelSpace;
        }

        public ExerciseDataType GetEditableAreaType(int editorOverIndex)
        {
            // Indices at or past the end and unfilled slots both report Empty, meaning no editor.
            if (_editableAreas.Length <= editorOverIndex)
            {
                return ExerciseDataType.Empty;
            }

            if (_editableAreas[editorOverIndex] == null)
            {
                return ExerciseDataType.Empty;
            }

            return _editableAreas[editorOverIndex].Type.Type;
        }

        public string GetEditorData()
        {
            // The hovered editor index is used directly as a data index.
            if (_exercise == null || _exercise.Data == null || EditorOverIndex < 0 || _exercise.Data.Length <= EditorOverIndex || _exercise.Data[EditorOverIndex] == null)
            {
                return "";
            }

            return _exercise.Data[EditorOverIndex].Content;
        }

        public int GetFieldIndexOffset()
        {
            return 0;
        }

        public int GetFirstTabbingIndex()
        {
            return 0;
        }

        public int GetHeight()
        {
            int height = 0;
            if (_attributeSets != null && _attributeSets.Length > 0)
            {
                // One row per non-Empty attribute, pyramid ones included: four attributes with one
                // Empty give 3 * 20 = 60 pixels.
                height = _attributeSets.Where(attr => attr.Type != ExerciseDataType.Empty).Sum(attr => TableRowHeight);
            }
            return height;
        }

        public Rectangle GetOverRectangle(int xoffset, int yoffset)
        {
            if (EditorOverIndex < 0 || EditorOverIndex >= _editableAreas.Length || _editableAreas[EditorOverIndex] == null)
            {
                return Rectangle.Empty;
            }

            return new Rectangle(_editableAreas[EditorOverIndex].Location.X + xoffset, _editableAreas[EditorOverIndex].Location.Y + yoffset, _editableAreas[EditorOverIndex].Location.Width, _editableAreas[EditorOverIndex].Location.Height);
        }

        public string GetValuesAsJson()
        {
            if (_exercise.Data == null)
            {
                return null;
            }

            Dictionary<string, Dictionary<string,object>> result = new Dictionary<string, Dictionary<string, object>>();
            int rowNumber = 0;
            // Dictionary.Add throws if two attributes share an Id.
            foreach (SetAttributeConfiguration attributeSet in _attributeSets)
            {
                result.Add(attributeSet.Id, new Dictionary<string, object>());
                result[attributeSet.Id].Add("type", attributeSet.Type);
                result[attributeSet.Id].Add("name", attributeSet.ToString());
                List<string> values = new List<string>();
                int startNumber = attributeSet.BaseIndex;
                // Every attribute yields exactly Columns values: pyramid attributes read their own
                // run of slots, while others repeat Data[BaseIndex] in each position, so a value
                // "12" exports as eight "12" entries; null slots become empty strings.
                for (int col = 0; col < Columns; col++)
                {
                    if (attributeSet.IsPyramidAttribute)
                    {
                        startNumber = attributeSet.BaseIndex + col;
                    }
                    if (_exercise.Data[startNumber] != null && _exercise.Data[startNumber].Content != null)
                    {
                        values.Add(_exercise.Data[startNumber].Content);
                    }
                    else
                    {
                        values.Add(string.Empty);
                    }
                }
                result[attributeSet.Id].Add("values", values);
                rowNumber++;
            }
            return JsonConvert.SerializeObject(result, Formatting.Indented);
        }

        public WorkoutTemplateAttributeOrientation GetWorkoutTemplateOrientation()
        {
            // Matches the drawing, which puts each attribute in its own row.
            return WorkoutTemplateAttributeOrientation.AttributesInRows;
        }

        public void Initialize(AttributeTemplate template, ExerciseData exercise, string setId)
        {
            _template = template;
            _exercise = exercise;
            _setId = setId;

            _attributeSets = GetSet().Attributes;
            if (_attributeSets != null && _attributeSets.Length > 0)
            {
                int validAttributes = _attributeSets.Count(attr => attr.Type != ExerciseDataType.Empty);
                // Same case-insensitive set id test and pyramid reserve as CreateEmptyDataSet,
                // without its extra slot, so editor slot i matches data slot i.
                if (setId != null && setId.ToLower().Contains("pyramid"))
                {

                    _editableAreas = new EditableArea[_attributeSets.Length + Math.Max(2, _attributeSets.Count(a => a.IsPyramidAttribute))*Columns];
                }
                else
                {
                    _editableAreas = new EditableArea[_attributeSets.Length];
                }
                int editableArea = 0;
                int row = 0;
                foreach(SetAttributeConfiguration attr in _attributeSets)
                {
                    if (attr.IsPyramidAttribute)
                    {
                        for(int col = 0; col<Columns; col++)
                        {
                            // Rectangles are relative to the layout origin; GetEditableAreas and
                            // GetOverRectangle add the caller's offsets.
                            _editableAreas[editableArea] = new EditableArea(attr, new Rectangle(LabelSpace + col * ColumnWidth, row * TableRowHeight, ColumnWidth, TableRowHeight));
                            editableArea++;
                        }
                    }
                    else
                    {
                        // Empty attributes still take a slot, keeping indices aligned, but get a
                        // rectangle with no area.
                        _editableAreas[editableArea] = new EditableArea(attr, attr.Type == ExerciseDataType.Empty ? Rectangle.Empty : new Rectangle(LabelSpace , row * TableRowHeight, ColumnWidth, TableRowHeight));
                        editableArea++;
                    }
                    // Rows advance only for attributes with an editor, as drawing skips Empty
                    // rows.
                    if (attr.Type != ExerciseDataType.Empty)
                        row++;
                }
            }
        }

        public bool IsEditorMultiLine()
        {
            return false;
        }

        public int NumberOfEditableAreas()
        {
            return _editableAreas.Length;
        }

        public bool SetEditorData(string data, int editorIndex)
        {
            // Writes only into an existing slot and returns false otherwise; it never allocates a
            // data set.
            if (editorIndex < _exercise.Data.Length && _exercise.Data[editorIndex] != null)
            {
                _exercise.Data[editorIndex].Content = data;
                return true;
            }

            return false;
        }

        public int GetNumberOfFieldsPerAttribute()
        {
            return 1;
        }
        #endregion


    }
}
