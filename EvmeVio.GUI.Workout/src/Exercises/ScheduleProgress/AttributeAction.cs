using System;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.GUI.Workout.Exercises.ScheduleProgress
{
    /// <summary>
    /// One step of a schedule progression: which attribute of which category is changed, how, and in
    /// which rows or columns of the exercise fields. Built by the schedule progress dialog and run on
    /// the exercises of the workout.
    /// </summary>
    public class AttributeAction
    {
        /// <summary>
        /// Order of the action combo box: index 0 is "no change", index 2 the date shift (increase by value).
        /// </summary>
        public enum AttributeActions
        {
            NoChange,
            IncreaseByPercent,
            IncreaseByValue,
            MultiplyWithValue,
            SetContentTo
        }

        public String Category { get; set; }

        public Boolean Activated { get; set; }

        public String Attribute { get; set; }

        public AttributeActions SelectedAction { get; set; }

        public String Value { get; set; }

        public bool[] SelectedColumnsOrRows { get; set; }

        public int RowOrColumnOfAttribute { get; set; }

        public int AttributesInCategory { get; set; }

        public int NumberOfFieldsForAttribute { get; set; }

        public WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation AttributeOrientation { get; set; }

        public int FieldIndexOffsetForOldExerciseLayouts { get; set; }

        public ExerciseDataType AttributeType { get; set; }

        public bool AutomaticAction { get; set; }
    }
}
