/*
 * Lays out an exercise's attributes as a grid, where each attribute with an editor gets a label
 * and Columns value cells, and a data slot is addressed as row * Columns + column. Initialize must
 * run first: it stores the template, exercise and set id, caches the attributes, and builds
 * editable-area rectangles relative to the table origin. Drawing, hover lookup, editor reads and
 * writes, and JSON export then read those rectangles together with the exercise's Data array.
 * CreateEmptyDataSet builds a Data array with the same per-attribute blocks. Subclasses reshape
 * the grid only through the protected layout fields.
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
using Newtonsoft.Json;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.Layouts
{
	/// <summary>
	/// Grid layout with Columns value cells per attribute row, starting at x = 120 after the label;
	/// data index = row * Columns + column.
	/// </summary>
	public class TableLayout : IExerciseLayout
	{
		#region Static Variables
		private static readonly Font NormalFont = new Font("Tahoma", 8.25f, FontStyle.Regular);
		#endregion

		#region fields
		/// <summary>
		/// Theme colors are read only when an application instance exists; otherwise these keep the
		/// default Color value.
		/// </summary>
		private readonly Color _backgroundColor;
		private readonly Color _backgroundColorOver;
		readonly Color _lineColor;

		/// <summary>
		/// Cached by Initialize and read by GetHeight and GetValuesAsJson, while drawing,
		/// CreateEmptyDataSet and GetEditableAreaType call GetSet again.
		/// </summary>
		private SetAttributeConfiguration[] _attributeSets;
		private ExerciseData            _exercise;
		private string                  _setId;

		private AttributeTemplate _template;
		#endregion
		/// <summary>
		/// Index of the hovered editable area, or -1 for none; GetEditorData uses the same number
		/// directly as a data index.
		/// </summary>
		public int EditorOverIndex { get; set; } = -1;
		#region Layout Options
		/// <summary>
		/// These fields must hold their final values before Initialize, because the area rectangles
		/// and every index computation are built from them.
		/// </summary>
		protected int Columns = 3;
		protected int ColumnWidth = 60;
		protected int TableHeight = 80;
		protected int TableRowHeight = 20;
		protected int TableWidth = 300;
		#endregion

		/// <summary>
		/// Holds Columns rectangles per editable row. It stays empty until Initialize finds
		/// attributes and keeps its old contents if a later Initialize finds none.
		/// </summary>
		private Rectangle[] _editableAreas = new Rectangle[0];

		public TableLayout()
		{
			if (EvmeVioApplication.Instance != null)
			{
				GUITools.GetColor(EvmeVioColors.DefaultText);
				_backgroundColor = GUITools.GetColor(EvmeVioColors.Background);
				_backgroundColorOver = GUITools.GetColor(EvmeVioColors.BackgroundNotices);
				_lineColor = GUITools.GetColor(EvmeVioColors.Gray);
			}
		}

		public ExerciseDataSet[] CreateEmptyDataSet()
		{
			// Relies on Initialize having set the template and exercise that GetSet reads.
			SetAttributeConfiguration[] attributes = GetSet().Attributes;
			// Example: 4 attributes with 3 columns give 13 slots, 0..11 filled and the last left
			// null.
			ExerciseDataSet[] results = new ExerciseDataSet[attributes.Length * Columns + 1];
			int index = 0;
			foreach (var attr in attributes)
			{
				// index counts attributes, so each attribute owns the block starting at index *
				// Columns.
				var outerIndex = index * Columns;
				for (int i = 0; i < Columns; i++)
				{
					if (outerIndex + i < results.Length)
					{
						results[outerIndex + i] = new ExerciseDataSet(attr.Type);
					}
				}
				index++;
			}

			return results;
		}
		public virtual int GetNumberOfFieldsPerAttribute()
		{
			return Columns;
		}
		public virtual WorkoutTemplateAttributeOrientation GetWorkoutTemplateOrientation()
		{
			return WorkoutTemplateAttributeOrientation.AttributesInRows;
		}
		public int GetLabelSpace()
		{
			return ColumnWidth;
		}
		public virtual int GetFieldIndexOffset()
		{
			return 0;
		}

		/// <summary>
		/// Returns null without data. Otherwise it maps each attribute Id to its type, display name
		/// and exactly Columns value strings, with empty strings for null slots. A repeated Id
		/// makes Dictionary.Add throw.
		/// </summary>
		public string GetValuesAsJson()
		{
			if (_exercise.Data == null)
			{
				return null;
			}

			Dictionary<string, Dictionary<string, object>> result = new Dictionary<string, Dictionary<string, object>>();
			int rowNumber = 0;
			foreach (var attributeSet in _attributeSets)
			{
				result.Add(attributeSet.Id, new Dictionary<string, object>());
				result[attributeSet.Id].Add("type", attributeSet.Type);
				result[attributeSet.Id].Add("name", attributeSet.ToString());
				List<string> values = new List<string>();

				// Rows are counted over all attributes here, while editable areas count only
				// non-NoEditor ones, so the two numberings match only when no NoEditor attribute
				// comes first.
				int startNumber = rowNumber * Columns;

				for (int col = 0; col < Columns; col++)
				{
					int curNumber = startNumber + col;

					if (_exercise.Data[curNumber] != null && _exercise.Data[curNumber].Content != null)
					{
						values.Add(_exercise.Data[curNumber].Content);
					}
					else
					{
						values.Add(string.Empty);
					}
				}
				result[attributeSet.Id].Add("values", values);
				rowNumber++;
			}
			// Serialized without indentation.
			return JsonConvert.SerializeObject(result);
		}
		#region Layout
		/// <summary>
		/// Example: 4 attributes, one of them Empty, give 3 rows of 20 = 60 pixels, matching the
		/// rows DrawAttributes draws.
		/// </summary>
		public int GetHeight()
		{
			int height = 0;
			if (_attributeSets != null && _attributeSets.Length > 0)
			{
				height = _attributeSets.Where(attr => attr.Type != ExerciseDataType.Empty).Sum(attr => TableRowHeight);
			}
			return height;
		}
		#endregion

		#region Editor
		public bool IsEditorMultiLine()
		{
			return false;
		}
		#endregion

		#region Editor->Editor Data
		/// <summary>
		/// Translates the stored table-relative rectangle by the caller's offset; Rectangle.Empty
		/// means nothing is hovered.
		/// </summary>
		public Rectangle GetOverRectangle(int xoffset, int yoffset)
		{
			if (EditorOverIndex < 0 || EditorOverIndex >= _editableAreas.Length)
			{
				return Rectangle.Empty;
			}

			return new Rectangle(_editableAreas[EditorOverIndex].X + xoffset, _editableAreas[EditorOverIndex].Y + yoffset, _editableAreas[EditorOverIndex].Width, _editableAreas[EditorOverIndex].Height);
		}

		public string GetEditorData()
		{
			// Any missing piece yields an empty string rather than null.
			if (_exercise == null || _exercise.Data == null || EditorOverIndex < 0 || _exercise.Data.Length <= EditorOverIndex || _exercise.Data[EditorOverIndex] == null)
			{
				return "";
			}

			return _exercise.Data[EditorOverIndex].Content;

		}

		/// <summary>
		/// Writes the text into the data slot whose index equals the editor index when that index
		/// is below Data.Length; the returned value is false in both branches.
		/// </summary>
		public bool SetEditorData(string data, int editorIndex)
		{
			if (editorIndex < _exercise.Data.Length)
			{
				_exercise.Data[editorIndex].Content = data;
			}
			return false;
		}

		/// <summary>
		/// Returns translated copies, so callers cannot move the stored rectangles.
		/// </summary>
		public Rectangle[] GetEditableAreas(int xoffset, int yoffset)
		{
			Rectangle[] newAreas = new Rectangle[_editableAreas.Length];
			for (int i = 0; i < newAreas.Length; i++)
			{
				newAreas[i] = new Rectangle(_editableAreas[i].X + xoffset, _editableAreas[i].Y + yoffset, _editableAreas[i].Width, _editableAreas[i].Height);
			}
			return newAreas;
		}
		#endregion

		#region private Methods
		/// <summary>
		/// Uses the explicit set id, else the first group's category, else "strength".
		/// </summary>
		private TemplateSetDefinition GetSet()
		{
			return _template.GetSet(_setId ?? (_exercise.Info.Groups != null && _exercise.Info.Groups.Length > 0 ? _exercise.Info.Groups[0].Category : "strength"));
		}
		#endregion

		#region IExerciseLayout Members
		public void Initialize(AttributeTemplate template, ExerciseData exercise, string setId)
		{
			_template = template;
			_exercise = exercise;
			_setId = setId;

			_attributeSets = GetSet().Attributes;
			if (_attributeSets != null && _attributeSets.Length > 0)
			{
				// Example: 4 attributes with one Empty and 3 columns give 9 editable areas in 3
				// rows.
				int validAttributes = _attributeSets.Count(attr => attr.Type != ExerciseDataType.Empty);
				// Only attributes with an editor get cells; area index / Columns gives the row.
				_editableAreas = new Rectangle[validAttributes * Columns];

				int index = 0;
				while (index < _editableAreas.Length)
				{
					// Example: index 7 with 3 columns is row 2, so y = 2 * 20 - 1 = 39; the -1
					// lines the cell up with the grid line.
					int y1 = index / Columns * TableRowHeight - 1;
					for (int i = 0; i < Columns; i++)
					{
						// Value cells start at x = 120 past the label. With 3 cells of 60 the last
						// ends at 300, the default TableWidth.
						_editableAreas[index + i] = new Rectangle(120 + i * ColumnWidth, y1, ColumnWidth, TableRowHeight);
					}
					index += Columns;
				}
			}
		}

		public int GetFirstTabbingIndex()
		{
			return 0;
		}

		public int NumberOfEditableAreas()
		{
			return _editableAreas.Length;
		}

		/// <summary>
		/// rowNumber counts only drawn rows, so Empty attributes take no space and later rows move
		/// up.
		/// </summary>
		public void DrawAttributes(Graphics g, Rectangle clip, bool over, int x, int y, Brush textBrush, Pen pen)
		{
			Pen cellPen = new Pen(_lineColor);

			var attributeSets = GetSet().Attributes;
			if (attributeSets != null && attributeSets.Length > 0)
			{
				int rowNumber = 0;

				foreach (SetAttributeConfiguration attributeSet in attributeSets)
				{
					if (ExerciseDataTools.IsHandledExerciseDataType(attributeSet.Type))
					{
						// The pulse-zone helper draws that row's grid lines and cells itself, so
						// only the label is added here.
						DrawPulsZoneControls(g, x, y, rowNumber, over);

						int top = y + rowNumber * TableRowHeight;
						g.DrawString(attributeSet.ToString(), NormalFont, textBrush, x + 5, top + 3);

						rowNumber++;
					}
					else if (attributeSet.Type != ExerciseDataType.Empty)
					{
						int top = y + rowNumber * TableRowHeight;
						Point p1 = new Point(x + TableWidth, top);
						Point p2 = new Point(x + TableWidth + 25, top);
						// A 25-pixel line continues past the table edge, fading from the line
						// color to the background, or to the notice background while hovered.
						g.DrawLine(new Pen(new LinearGradientBrush(p1, p2, _lineColor, over ? _backgroundColorOver : _backgroundColor), 1f), p1, p2);
						p1 = new Point(x, top);
						p2 = new Point(x + TableWidth, top);
						g.DrawLine(cellPen, p1, p2);

						for (int i = 0; i < Columns; i++)
						{
							p1 = new Point(x + 120 + i * ColumnWidth, top);
							p2 = new Point(x + 120 + i * ColumnWidth, top + TableRowHeight);
							g.DrawLine(cellPen, p1, p2);
						}

						g.DrawString(attributeSet.ToString(), NormalFont, textBrush, x + 5, top + 3);

						// Cell text is looked up by drawn-row number, which skips Empty
						// attributes.
						DrawCellContentForRow(g, x, y, textBrush, rowNumber);
						rowNumber++;
					}
				}
				// Closes the table with the bottom fade line and an outline whose height covers
				// the drawn rows.
				int top2 = y + rowNumber * TableRowHeight;
				Point point1 = new Point(x + TableWidth, top2);
				Point point2 = new Point(x + TableWidth + 25, top2);
				g.DrawLine(new Pen(new LinearGradientBrush(point1, point2, _lineColor, over ? _backgroundColorOver : _backgroundColor), 1f), point1, point2);
				Rectangle rect = new Rectangle(x, y, TableWidth, rowNumber * TableRowHeight);
				g.DrawRectangle(cellPen, rect);

			}
		}
		public ExerciseDataType GetEditableAreaType(int editorOverIndex)
		{
			// Indexes the full attribute list by editor index / Columns, including any NoEditor
			// entries.
			return GetSet().Attributes[editorOverIndex / Columns].Type;
		}
		#region Draw Operations

		/// <summary>
		/// Cells get their content from ExerciseDataTools.DrawPulsZoneCell inside the matching
		/// editable area, then the row gets the same grid lines as a plain row.
		/// </summary>
		private void DrawPulsZoneControls(Graphics g, int x, int y, int rowNumber, bool over)
		{
			int startNumber = rowNumber * Columns;

			#region Return if we as a form have no data at all
			// Returning here, or at the bounds check below, also skips this row's grid lines.
			if (_exercise.Data == null) return;
			#endregion
			for (int col = 0; col < Columns; col++)
			{
				int curNumber = startNumber + col;

				#region Return if the current number doesnt fit to our Editable Areas array
				// Stops at the first cell with no editable area, which happens when the data holds
				// more rows than editors.
				if (curNumber >= _editableAreas.Length)
				{
					return;
				}
				#endregion

				#region draw the content
				if (curNumber < _exercise.Data.Length && _exercise.Data[curNumber] != null && _exercise.Data[curNumber].Content != null)
				{
					ExerciseDataTools.DrawPulsZoneCell(_exercise.Data[curNumber].Content, g, new Rectangle(_editableAreas[curNumber].X + x, _editableAreas[curNumber].Y + y, _editableAreas[curNumber].Width, _editableAreas[curNumber].Height), NormalFont);
				}
				#endregion
			}

			// Same line drawing as a plain row in DrawAttributes: fade line, top border, then one
			// vertical line before each value cell.
			Pen cellPen = new Pen(_lineColor);

			int top = y + rowNumber * TableRowHeight;
			Point p1 = new Point(x + TableWidth, top);
			Point p2 = new Point(x + TableWidth + 25, top);
			g.DrawLine(new Pen(new LinearGradientBrush(p1, p2, _lineColor, over ? _backgroundColorOver : _backgroundColor), 1f), p1, p2);
			p1 = new Point(x, top);
			p2 = new Point(x + TableWidth, top);
			g.DrawLine(cellPen, p1, p2);

			for (int i = 0; i < Columns; i++)
			{
				p1 = new Point(x + 120 + i * ColumnWidth, top);
				p2 = new Point(x + 120 + i * ColumnWidth, top + TableRowHeight);
				g.DrawLine(cellPen, p1, p2);
			}
		}
		#endregion
		/// <summary>
		/// Text is placed by ExerciseDataTools.GetStringPositioInRectangle inside the cell's
		/// editable area, shifted by the drawing origin.
		/// </summary>
		private void DrawCellContentForRow(Graphics g, int x, int y, Brush textBrush, int row)
		{
			int startNumber = row * Columns;
			if (_exercise.Data != null)
			{
				for (int col = 0; col < Columns; col++)
				{
					int curNumber = startNumber + col;
					// Data may be shorter than the grid; missing cells are left blank.
					if (_exercise.Data.Length > curNumber)
					{
						if (_exercise.Data[curNumber] != null && _exercise.Data[curNumber].Content != null)
						{
							g.DrawString(_exercise.Data[curNumber].Content, NormalFont, textBrush, ExerciseDataTools.GetStringPositioInRectangle(new Rectangle(_editableAreas[curNumber].X + x, _editableAreas[curNumber].Y + y, _editableAreas[curNumber].Width, _editableAreas[curNumber].Height), NormalFont, g, _exercise.Data[curNumber].Content));
						}
					}
				}
			}
		}
		/// <summary>
		/// Overridable; SmallBlockLayout turns the description text off.
		/// </summary>
		public virtual bool DescriptionTextVisible => true;
		#endregion
	}
}
