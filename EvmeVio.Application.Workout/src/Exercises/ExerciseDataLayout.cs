using System;
using System.Drawing;

namespace EvmeVio.Application.Workout.Exercises
{
	/// <summary>
	/// Layout of one exercise's attribute fields in a workout template: drawing, editor areas and
	/// the data values.
	/// </summary>
	public interface IExerciseLayout
  {
    /// <summary>
    /// Getter and setter for value of "EditorOverIndex".
    /// </summary>
    int EditorOverIndex
    {
      get;
      set;
    }

		bool DescriptionTextVisible { get; }

    /// <summary>
    /// Gets the editable areas of the associated exercise.
    /// </summary>
    /// <param name="xoffset">X offset</param>
    /// <param name="yoffset">Y offset</param>
    /// <returns>Rectangle regions</returns>
    Rectangle[] GetEditableAreas( int xoffset, int yoffset );

    /// <summary>
    /// Initializes the layout with a given template and the used exercise data
    /// </summary>
    /// <param name="template">The underlying template</param>
    /// <param name="exercise">Exercise</param>
    /// <param name="setId">Set id of the exercises</param>
    void Initialize(AttributeTemplate template, ExerciseData exercise, string setId);

    /// <summary>
    /// Gets the height of the layout.
    /// </summary>
    /// <returns>Height.</returns>
    int GetHeight();

	  /// <summary>
	  /// Space reserved for labels.
	  /// </summary>
	  int GetLabelSpace();

	  bool IsEditorMultiLine();

    /// <summary>
    /// Gets the region of the over area
    /// </summary>
    /// <param name="xoffset"></param>
    /// <param name="yoffset"></param>
    /// <returns></returns>
    Rectangle GetOverRectangle(int xoffset, int yoffset);

    /// <summary>
    /// Gets the current editor data as a comma separated string.
    /// </summary>
    /// <returns>Data string.</returns>
    string GetEditorData();

    /// <summary>
    /// Sets the editor data from a comma separated string.
    /// </summary>
    /// <param name="text">Editor's text string</param>
    /// <param name="editorIndex">Index of the over editor</param>
    /// <returns>True if editor was added</returns>
    bool SetEditorData(string text, int editorIndex);

    ExerciseDataSet[] CreateEmptyDataSet();

    /// <summary>
    /// Index of the first field reached by tabbing.
    /// </summary>
    int GetFirstTabbingIndex();

    int NumberOfEditableAreas();

    /// <summary>
    /// The x and y values are the drawing origin and clip limits the area painted; over selects the
    /// hover look.
    /// </summary>
    void DrawAttributes(Graphics g, Rectangle clip, bool over, int x, int y, Brush textBrush, Pen pen);

    /// <summary>
    /// Invalid is the value for an index that has no editable area.
    /// </summary>
    ExerciseDataType GetEditableAreaType(int editorOverIndex);

		/// <summary>
		/// Returns the number of fields which has a meaning
		/// <remarks>
		/// With this value it is possible to make a differentiation between
		/// headlines, and data fields ( attributes ) of a WorkoutTemplate
		/// and it avoid Bugs like in drawing or editing the fields
		/// </remarks>
		/// </summary>
		/// <returns>Number of fields for each attribute</returns>
		int GetNumberOfFieldsPerAttribute();

	  /// <summary>
	  /// Gets the orientation of the template.
	  /// </summary>
	  WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation GetWorkoutTemplateOrientation();

    /// <summary>
    /// Offset applied to field indexes when mapping editors to data fields.
    /// </summary>
    int GetFieldIndexOffset();

    string GetValuesAsJson();
  }

  /// <summary>
  /// The numeric values are likely stored with exercise data, so existing numbers must not be
  /// changed or reused.
  /// </summary>
  public enum ExerciseDataType
  {
    Invalid                 = -1,
    Empty                   = 0,
    Wiederholungen          = 1,
    Saetze                  = 2,
    Gewicht                 = 3,
    Pause                   = 4,
    Dauer                   = 5,
    Belastung               = 6,
    Puls                    = 7,
    Zeitraum                = 8,
    Datum                   = 9,
    Einstellung1            = 10,
    Einstellung2            = 11,
    Einstellung3            = 12,
    Custom                  = 13,
		Pulsbereich             = 14,
	  Aerolution              = 15,
		Titel                   = 16,
		Distanz                 = 17,
		Winkel                  = 18,
		Frequenz                = 19,
		Amplitude               = 20,
    Intensitaet             = 21,
    Speed                   = 22,
    Distance                = 23,
    // Types the exercise editor (003) treats as its own: time and load fields of interval
    // training (edited as time spans), watts and zone fields, and a count of contraindications.
    HHTTime                 = 24,
    HHTTimeLoad             = 25,
    HHTWatts                = 26,
    HHTZone                 = 27,
    GXTimeZone              = 28,
    ContraindicationsByPainCategories = 29
  }
}
