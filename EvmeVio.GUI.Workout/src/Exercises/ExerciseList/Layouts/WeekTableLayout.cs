/*
 * Configures the shared table layout for seven 60-pixel columns in a 540 by 80 pixel table with
 * 20-pixel rows, leaving fields per attribute to the base.
 */
using System.Drawing.Drawing2D;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.Layouts
{
	public class WeekTableLayout : TableLayout
	{
		public WeekTableLayout()
		{
			TableWidth = 540;
			ColumnWidth = 60;
			TableHeight = 80;
			TableRowHeight = 20;
			Columns = 7;
		}
		public override int GetNumberOfFieldsPerAttribute()
		{
			return base.GetNumberOfFieldsPerAttribute();
		}
	}
}
