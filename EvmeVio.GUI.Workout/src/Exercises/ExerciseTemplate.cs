using System.Collections.Generic;
using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.GUI.Workout.Exercises
{
    /// <summary>
    /// Built by LanvaRio3Assistant.GetExerciseTemplate, with one parameter per visible row in row
    /// order.
    /// </summary>
    public class ExerciseTemplate
    {
        public List<ExerciseParameter> Parameters;
        public TemplateSetDefinition TableType;
    }

    public class ExerciseParameter
    {
        public List<string> Values;
        public ExerciseDataType ExerciseDataType;
        public bool IsPyramidParameter;
    }
}
