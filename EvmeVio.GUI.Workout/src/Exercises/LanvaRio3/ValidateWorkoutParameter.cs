using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout.Exercises.LanvaRio3
{
    /// <summary>
    /// Checks the parameter boxes of lanvaRio 3 plans: a value is a number, optionally followed by a
    /// unit ("20 sec"). The unit is one of the units the parameter allows (their names, for example
    /// "sec", "min", "kg").
    /// </summary>
    public static class ValidateWorkoutParameter
    {
        /// <summary>
        /// Shows the box's text in red when it holds no number or a unit the parameter does not
        /// allow, else in the default text colour.
        /// </summary>
        public static void CheckText(TextBox box, List<ExerciseParameterUnit> allowedUnits)
        {
            string unit;
            GetTextBoxValue(box, out unit, out bool hasNumber);
            bool unitAllowed = string.IsNullOrEmpty(unit) ||
                               (allowedUnits ?? new List<ExerciseParameterUnit>()).Any(u => u.ToString().ToLower() == unit.ToLower());
            box.ForeColor = hasNumber && unitAllowed ? EvmeVioStyle.DefaultTextColor : EvmeVioStyle.Red;
        }

        /// <summary>
        /// The first number in the box (0 when there is none); <paramref name="unit"/> gets the rest
        /// of the text, which is empty for a plain number.
        /// </summary>
        public static double GetTextBoxValue(TextBox box, out string unit)
        {
            return GetTextBoxValue(box, out unit, out bool hasNumber);
        }

        private static double GetTextBoxValue(TextBox box, out string unit, out bool hasNumber)
        {
            double value = 0;
            hasNumber = false;
            var rest = new List<string>();
            foreach (string part in (box.Text ?? string.Empty).Trim().Split(' '))
            {
                if (part.Length == 0)
                    continue;
                if (!hasNumber && double.TryParse(part, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                    hasNumber = true;
                else
                    rest.Add(part);
            }
            if (!hasNumber)
                value = 0;
            unit = string.Join(" ", rest);
            return value;
        }
    }
}
