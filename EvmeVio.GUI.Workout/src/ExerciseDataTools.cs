using System.Collections.Generic;
using System.Drawing;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.lanvaRio;

namespace EvmeVio.GUI.Workout
{
    /// <summary>
    /// Helpers for the fields of an exercise in the editor's layouts and in the print: pulse zone
    /// fields (a zone chosen from a list instead of typed text), text placement in a cell, and the
    /// print copy of an exercise with its placeholders resolved.
    /// </summary>
    public static class ExerciseDataTools
    {
        /// <summary>
        /// Pulse range and Aerolution fields hold a pulse zone, edited with the zone combo box.
        /// </summary>
        public static bool IsHandledExerciseDataType(ExerciseDataType type)
        {
            return type == ExerciseDataType.Pulsbereich || type == ExerciseDataType.Aerolution;
        }

        /// <summary>
        /// Where a one-line text starts in a cell: 2 px from the left edge, centred vertically.
        /// </summary>
        public static PointF GetStringPositioInRectangle(Rectangle cell, Font font, Graphics g, string text)
        {
            SizeF size = g.MeasureString(text ?? string.Empty, font);
            return new PointF(cell.X + 2, cell.Y + (cell.Height - size.Height) / 2);
        }

        /// <summary>
        /// Draws a pulse zone field. A zone is stored as placeholder "&lt;%SERVICE.ZONE%&gt;" (for
        /// example "&lt;%GA.GA1R%&gt;"); the cell shows the zone code, other text as it is.
        /// </summary>
        public static void DrawPulsZoneCell(string content, Graphics g, Rectangle cell, Font font)
        {
            string text = content ?? string.Empty;
            int start = text.IndexOf("<%");
            int end = text.LastIndexOf("%>");
            if (start >= 0 && end > start)
            {
                string inside = text.Substring(start + 2, end - start - 2);
                int dot = inside.IndexOf('.');
                text = dot >= 0 ? inside.Substring(dot + 1) : inside;
            }
            g.DrawString(text, font, Brushes.Black, GetStringPositioInRectangle(cell, font, g, text));
        }

        /// <summary>
        /// A copy of the exercise made through its XML, so changes to the copy leave the exercise as
        /// it is.
        /// </summary>
        public static ExerciseData CloneExercise(ExerciseData exercise)
        {
            var copy = new ExerciseData();
            copy.FromXml(exercise.ToXml(new Dictionary<string, Image>()));
            return copy;
        }

        /// <summary>
        /// Resolves a field's placeholder for the print (the lanvaRio item converters do this).
        /// </summary>
        public static void ComputePrintingContent(ref ExerciseDataSet exerciseData)
        {
            ItemConverters.ComputePrintingContent(ref exerciseData);
        }
    }
}
