/*
 * Narrows the inherited table to one 60-pixel value column, 180 pixels wide. It hides the
 * description text and reports attributes as laid out in columns. Drawing, editing and JSON export
 * are inherited from TableLayout.
 */
using static EvmeVio.Application.Workout.WorkoutAttributeTemplateManager;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.Layouts
{
    public class SmallBlockLayout : TableLayout
	{
		public SmallBlockLayout()
		{
			// A single 60-pixel value column, so each attribute holds exactly one field.
			TableWidth = 180;
			ColumnWidth = 60;
			TableHeight = 80;
			TableRowHeight = 20;
			Columns = 1;
		}
		public override bool DescriptionTextVisible => false;
		public override int GetNumberOfFieldsPerAttribute()
		{
			return Columns;
		}
		public override WorkoutTemplateAttributeOrientation GetWorkoutTemplateOrientation()
		{
			return WorkoutTemplateAttributeOrientation.AttributesInColumns;
		}
	}
}
