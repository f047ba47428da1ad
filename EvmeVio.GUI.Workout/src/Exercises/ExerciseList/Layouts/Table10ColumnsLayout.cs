/*
 * Configures the shared table layout for ten 50-pixel columns in a 620 by 80 pixel table with
 * 20-pixel rows.
 */
using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.Layouts
{
    public class Table10ColumnsLayout : TableLayout
	{
		public Table10ColumnsLayout()
		{
			TableWidth = 620;
			ColumnWidth = 50;
			TableHeight = 80;
			TableRowHeight = 20;
			Columns = 10;
		}


		public override int GetNumberOfFieldsPerAttribute()
		{
			return base.GetNumberOfFieldsPerAttribute();
		}
	}
}
