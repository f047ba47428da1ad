using System;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.Layouts
{
    using System.Collections.Generic;
    using System.Drawing;

    using EvmeVio.Application;
    using EvmeVio.Application.Workout;
    using EvmeVio.Application.Workout.Exercises;
    using EvmeVio.GUI.Controls;

    using Newtonsoft.Json;

    /// <summary>
    /// The block layout
    /// </summary>
    public class BlockLayout :IExerciseLayout
    {
        #region Static Fields

        /// <summary>
        /// The normal font.
        /// </summary>
        private static readonly Font NormalFont = new Font("MS Sans Serif", 8, FontStyle.Regular);

        /// <summary>
        /// The table height.
        /// </summary>
        protected const int TableHeight = 80;

        /// <summary>
        /// The table row height.
        /// </summary>
        protected const int TableRowHeight = 20;

        /// <summary>
        /// The table width.
        /// </summary>
        protected const int TableWidth = 280;

        /// <summary>
        /// The column width.
        /// </summary>
        protected const int ColumnWidth = 70;

        /// <summary>
        /// The columns in table.
        /// </summary>
        protected const int ColumnsInTable = 4;

        /// <summary>
        /// The rows in table.
        /// </summary>
        protected const int RowsInTable = 3;

        #endregion

        #region Fields

        /// <summary>
        /// The line color.
        /// </summary>
        private readonly Color _lineColor;

        /// <summary>
        /// The _attribute set.
        /// </summary>
        private SetAttributeConfiguration[] _attributeSet;

        /// <summary>
        /// The _editable areas.
        /// </summary>
        private Rectangle[] _editableAreas = new Rectangle[0];

        /// <summary>
        /// The _exercise.
        /// </summary>
        private ExerciseData _exercise;

        /// <summary>
        /// The _set id.
        /// </summary>
        private string _setId;

        /// <summary>
        /// The _template.
        /// </summary>
        private AttributeTemplate _template;

        #endregion

        /// <summary>
        /// -1 means no editable cell is hovered.
        /// </summary>
        public int EditorOverIndex { get; set; } = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockLayout"/> class.
        /// </summary>
        public BlockLayout()
        {
            // Without a running application, _lineColor keeps its default value.
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }
            GUITools.GetColor(EvmeVioColors.DefaultText);
            GUITools.GetColor(EvmeVioColors.Background);
            GUITools.GetColor(EvmeVioColors.BackgroundNotices);
            _lineColor = GUITools.GetColor(EvmeVioColors.Gray);
        }

        #region Properties

        /// <summary>
        /// Gets a value indicating whether description text visbile.
        /// </summary>
        public virtual bool DescriptionTextVisible
        {
            get
            {
                if (_template == null)
                {
                    return false;
                }
                // Only the "portraitBigPicture" template shows the description text.
                if (_template.Id == "portraitBigPicture")
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Creates the empty dataset as template.
        /// </summary>
        /// <returns>
        /// The <see cref="ExerciseDataSet"/>.
        /// </returns>
        public ExerciseDataSet[] CreateEmptyDataSet()
        {
            var attr = GetSet().Attributes;
            // The array has room for attr.Length × 4 + 1 entries, but only the first 12 (3 rows ×
            // 4 columns, index row × 4 + column) are filled. For example, 4 attributes give 17
            // slots with 5 left null. At least four attributes are required.
            var data = new ExerciseDataSet[attr.Length * 4 + 1];
            for (var i = 0; i < ColumnsInTable; i++)
            {
                for (var j = 0; j < RowsInTable; j++)
                {
                    data[j * ColumnsInTable + i] = new ExerciseDataSet(attr[i].Type);
                }
            }
            return data;
        }

        /// <summary>
        /// Gets the space requiered for labels.
        /// </summary>
        /// <returns>
        /// </returns>
        public int GetLabelSpace()
        {
            return ColumnWidth;
        }

        /// <summary>
        /// Get the fields per attribute: each attribute column holds one value cell per table row
        /// </summary>
        /// <returns>
        /// The <see cref="int"/> representing the number of fields per attribute
        /// </returns>
        public int GetNumberOfFieldsPerAttribute()
        {
            return RowsInTable;
        }

        /// <summary>
        /// Gets the workout template orientation.
        /// </summary>
        /// <returns>
        /// </returns>
        public WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation GetWorkoutTemplateOrientation()
        {
            return WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInColumns;
        }
        #endregion

        /// <summary>
        /// Get the offset index
        /// </summary>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public int GetFieldIndexOffset()
        {
            return 0;
        }

        /// <summary>
        /// Gets data from input fields as JSON.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public string GetValuesAsJson()
        {
            // Without data, no JSON is produced and null is returned.
            if (_exercise.Data == null)
            {
                return null;
            }
            var values = new Dictionary<string, Dictionary<string, object>>();

            var cols = 0;

            // Each attribute is a column. Its three values are read from row × 4 + column, so
            // column 1 reads indices 1, 5 and 9.
            foreach (var a in this._attributeSet)
            {
                values.Add(a.Id, new Dictionary<string, object>());
                values[a.Id].Add(@"type", a.Type);
                values[a.Id].Add(@"name", a.ToString());

                var newValues = new List<string>();

                for (var j = 0; j < RowsInTable; j++)
                {
                    var index = j * ColumnsInTable + cols;

                    // Null cells and null content become empty strings, so every values list
                    // always has exactly three entries.
                    if (_exercise.Data[index] != null && _exercise.Data[index].Content != null)
                    {
                        newValues.Add(_exercise.Data[index].Content);
                    }
                    else
                    {
                        newValues.Add(string.Empty);
                    }
                }

                values[a.Id].Add(@"values", newValues);

                cols++;
            }
            return JsonConvert.SerializeObject(values);
        }

        /// <summary>
        /// Gets the free position depending on font and string size.
        /// </summary>
        /// <param name="rect">
        /// The bounds for the string.
        /// </param>
        /// <param name="f">
        /// The font.
        /// </param>
        /// <param name="g">
        /// The graphics object.
        /// </param>
        /// <param name="s">
        /// The string.
        /// </param>
        /// <returns>
        /// The <see cref="PointF"/>.
        /// </returns>
        private static PointF GetPosition(Rectangle rect, Font f, Graphics g, string s)
        {
            // Centers the text in the rectangle. The vertical position uses the font's integer
            // line height, and the horizontal position uses the measured string width.
            var posY = rect.Y + (rect.Height / 2) - (f.Height / 2);
            return new PointF(rect.X + (rect.Width / 2) - (g.MeasureString(s, f).Width / 2), posY);
        }

        /// <summary>
        /// Get calculated height of layout
        /// </summary>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public int GetHeight()
        {
            var height = 0;

            var set = this.GetSet();
            var rows = set.Attributes;

            if (rows != null && rows.Length != 0)
            {
                // 20 px per attribute. For example, 4 attributes give 80, which equals
                // TableHeight.
                height += rows.Length * TableRowHeight;
            }
            
            return height;
        }

        /// <summary>
        /// The get set.
        /// </summary>
        /// <returns>
        /// The <see cref="TemplateSetDefinition"/>.
        /// </returns>
        private TemplateSetDefinition GetSet()
        {
            // The set is chosen by the explicit id if given, otherwise by the first exercise
            // group's category, otherwise "strength".
            return _template.GetSet(_setId ?? ((_exercise.Info.Groups == null || _exercise.Info.Groups.Length == 0) ? "strength" : _exercise.Info.Groups[0].Category));
        }

        /// <summary>
        /// The is editor multi line.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool IsEditorMultiLine()
        {
            return false;
        }

        /// <summary>
        /// The get over rectangle.
        /// </summary>
        /// <param name="xoffset">
        /// The xoffset.
        /// </param>
        /// <param name="yoffset">
        /// The yoffset.
        /// </param>
        /// <returns>
        /// The <see cref="Rectangle"/>.
        /// </returns>
        public Rectangle GetOverRectangle(int xoffset, int yoffset)
        {
            // Out-of-range indices, including the default -1, yield an empty rectangle.
            if (EditorOverIndex < 0 || EditorOverIndex >= this._editableAreas.Length)
            {
                return Rectangle.Empty;
            }
            return new Rectangle(this._editableAreas[this.EditorOverIndex].X + xoffset, 
                this._editableAreas[this.EditorOverIndex].Y + yoffset, 
                this._editableAreas[this.EditorOverIndex].Width, 
                this._editableAreas[this.EditorOverIndex].Height);
            
        }

        /// <summary>
        /// The get editor data.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public string GetEditorData()
        {
            // A missing exercise, missing data, an index past the end or a null cell all return an
            // empty string.
            if (this._exercise == null || this._exercise.Data == null || this.EditorOverIndex < 0 || this._exercise.Data.Length <= this.EditorOverIndex || this._exercise.Data[this.EditorOverIndex] == null)
            {
                return "";
            }
            return this._exercise.Data[this.EditorOverIndex].Content;
        }

        /// <summary>
        /// The set editor data.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="editorIndex">
        /// The editor index.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool SetEditorData(string data, int editorIndex)
        {

            if (editorIndex >= this._exercise.Data.Length)
            {
                return false;
            }

            this._exercise.Data[editorIndex].Content = data;

            return false;
        }

        /// <summary>
        /// Gets the editable areas.
        /// </summary>
        /// <param name="xoffset">
        /// The xoffset.
        /// </param>
        /// <param name="yoffset">
        /// The yoffset.
        /// </param>
        /// <returns>
        /// The <see cref="Rectangle[]"/>.
        /// </returns>
        public Rectangle[] GetEditableAreas(int xoffset, int yoffset)
        {
            // Returns offset copies, so the stored areas stay element-relative.
            var areas = new Rectangle[this._editableAreas.Length];
            for (var i = 0; i < areas.Length; i++)
            {
                areas[i] = new Rectangle(this._editableAreas[i].X + xoffset,
                    this._editableAreas[i].Y + yoffset,
                    this._editableAreas[i].Width,
                    this._editableAreas[i].Height);
            }
            return areas;
        }

        /// <summary>
        /// The initialize.
        /// </summary>
        /// <param name="template">
        /// The template.
        /// </param>
        /// <param name="exercise">
        /// The exercise.
        /// </param>
        public void Initialize(AttributeTemplate template, ExerciseData exercise, string setId)
        {
            this._template = template;
            this._exercise = exercise;
            this._setId = setId;
            // The template and exercise must be assigned before this, because GetSet reads both.
            this._attributeSet = GetSet().Attributes;

            if (this._attributeSet == null || this._attributeSet.Length == 0)
            {
                return;
            }

            // Three editable cells per attribute.
            this._editableAreas = new Rectangle[this._attributeSet.Length * 3];

            var cols = 0;

            // Each pass fills four cells of one row. For example, 4 attributes give 12 areas:
            // passes at 0, 4 and 8 map to rows 0, 1 and 2 at y = 19, 39 and 59, below the header
            // row.
            while (cols < RowsInTable * ColumnsInTable && cols + ColumnsInTable <= this._editableAreas.Length)
            {
                var currentRow = cols / ColumnsInTable;
                // The first row sits below the header. The -1 aligns the cell with the grid line
                // above it.
                var yPos = TableRowHeight + currentRow * TableRowHeight - 1;

                for (var colCol = 0; colCol < ColumnsInTable; colCol++)
                {
                    this._editableAreas[cols + colCol] = new Rectangle(colCol * ColumnWidth, yPos, ColumnWidth, TableRowHeight);
                }

                cols += ColumnsInTable;
            }
        }

        /// <summary>
        /// The get first tabbing index.
        /// </summary>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public int GetFirstTabbingIndex()
        {
            return 0;
        }

        /// <summary>
        /// The number of editable areas.
        /// </summary>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public int NumberOfEditableAreas()
        {
            return this._editableAreas.Length;
        }

        /// <summary>
        /// The draw attributes.
        /// </summary>
        /// <param name="g">
        /// The g.
        /// </param>
        /// <param name="clip">
        /// The clip.
        /// </param>
        /// <param name="over">
        /// The over.
        /// </param>
        /// <param name="x">
        /// The x.
        /// </param>
        /// <param name="y">
        /// The y.
        /// </param>
        /// <param name="textBrush">
        /// The text brush.
        /// </param>
        /// <param name="pen">
        /// The pen.
        /// </param>
        public void DrawAttributes(Graphics g, Rectangle clip, bool over, int x, int y, Brush textBrush, Pen pen)
        {
            var globalLine = new Pen(this._lineColor);

            var rows = this.GetSet().Attributes;

            if (rows == null || rows.Length == 0)
            {
                return;
            }

            // The header row holds the first four attribute names, so at least four attributes are
            // required.
            for (var i = 0; i < ColumnsInTable; i++)
            {
                var rectColumnX = x + i * ColumnWidth;

                g.DrawString(rows[i].ToString(), NormalFont, textBrush, GetPosition(new Rectangle(rectColumnX, y, ColumnWidth, TableRowHeight), NormalFont, g, rows[i].ToString()));

                // positions for vertical lines
                var lineTopLeft = new Point(rectColumnX, y);
                // Vertical lines span TableHeight (80), which covers the header plus three data
                // rows.
                var lineBottomLeft = new Point(rectColumnX, y + TableHeight);

                // draw vertical lines
                g.DrawLine(globalLine, lineTopLeft, lineBottomLeft);
            }

            // Cells are drawn before the horizontal lines, so the lines paint over any text
            // overflow.
            this.DrawCellContent(g, x, y, textBrush);

            // Horizontal lines run below the header and below the first two data rows. The outer
            // rectangle closes the bottom.
            for (var i = 1; i <= 3; i++)
            {
                // positions for horizontal lines
                var lineLeftLeft = new Point(x, y + i * TableRowHeight);
                var lineLeftRight = new Point(x + TableWidth, y + i * TableRowHeight);

                // draw horizontal lines
                g.DrawLine(globalLine, lineLeftLeft, lineLeftRight);
            }

            // draw outer rect
            var outerRect = new Rectangle(x, y, TableWidth, rows.Length * TableRowHeight);
            // The outer height follows the attribute count, while the vertical lines always use
            // TableHeight.
            g.DrawRectangle(globalLine, outerRect);
        }

        /// <summary>
        /// Gets the editable area type.
        /// </summary>
        /// <param name="editorOverIndex">
        /// The editor over index.
        /// </param>
        /// <returns>
        /// </returns>
        public ExerciseDataType GetEditableAreaType(int editorOverIndex)
        {
            // Missing data or a null cell falls back to ResizeText.
            return this._exercise != null && this._exercise.Data != null && this._exercise.Data.Length > editorOverIndex
                   ? (this._exercise.Data[editorOverIndex] != null ? this._exercise.Data[editorOverIndex].Type : ExerciseDataType.Custom)
                   : ExerciseDataType.Custom;
        }

        /// <summary>
        /// The draw cell content.
        /// </summary>
        /// <param name="g">
        /// The g.
        /// </param>
        /// <param name="x">
        /// The x.
        /// </param>
        /// <param name="y">
        /// The y.
        /// </param>
        /// <param name="textBrush">
        /// The text brush.
        /// </param>
        private void DrawCellContent(Graphics g, int x, int y, Brush textBrush)
        {
            if (this._exercise.Data != null)
            {
                for (var i = 0; i < RowsInTable; i++)
                {
                    for (var j = 0; j < ColumnsInTable; j++)
                    {
                        // Row-major index, matching Initialize and GetValuesAsJson.
                        var index = i * ColumnsInTable + j;
                        if (this._exercise.Data[index] != null)
                        {
                            if (this._exercise.Data[index].Content != null)
                            {
                                // Types handled by ExerciseDataTools are drawn by that helper
                                // instead of as centered text.
                                if (ExerciseDataTools.IsHandledExerciseDataType(this._exercise.Data[index].Type))
                                {
                                    ExerciseDataTools.DrawPulsZoneCell(
                                        this._exercise.Data[index].Content,
                                        g,
                                        new Rectangle(this._editableAreas[index].X + x, this._editableAreas[index].Y + y, this._editableAreas[index].Width, this._editableAreas[index].Height),
                                        NormalFont);
                                }
                                else
                                {
                                    g.DrawString(
                                        this._exercise.Data[index].Content,
                                        NormalFont,
                                        textBrush,
                                        GetPosition(new Rectangle(this._editableAreas[index].X + x, this._editableAreas[index].Y + y, this._editableAreas[index].Width, this._editableAreas[index].Height), NormalFont, g, this._exercise.Data[index].Content));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
