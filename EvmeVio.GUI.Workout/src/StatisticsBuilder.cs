using System;
using System.Drawing;
using System.Linq;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Scheduling;

namespace EvmeVio.GUI.Workout
{
    /// <summary>
    /// Charts of a period's evaluation page: one bar per day (mesocycle) or per week (macrocycle),
    /// as high as the summed intensity of the planned events, in parts coloured by event type.
    /// </summary>
    internal static class StatisticsBuilder
    {
        private static readonly Color[] TypeColors =
        {
            Color.LightGray, Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple
        };

        public static Image CreateMacroCycleStatistics(WorkoutPeriodData makro, WorkoutEventData[] events)
        {
            // One bar per seven days on a fixed 800 by 500 image.
            return CreateChart(makro, events, 7, 800, 500);
        }

        public static Image CreateMesoCycleStatistics(WorkoutPeriodData meso, WorkoutEventData[] events, int width, int height)
        {
            return CreateChart(meso, events, 1, width, height);
        }

        private static Image CreateChart(WorkoutPeriodData period, WorkoutEventData[] events, int daysPerBar, int width, int height)
        {
            var start = period.StartDate.Date;
            // Example: a period spanning 9 days with 7 days per bar gives 9 / 7 + 1 = 2 bars. An
            // end date before the start still gives one bar.
            int bars = Math.Max(1, ((period.EndDate.Date - start).Days / daysPerBar) + 1);
            // Events outside the period are dropped, so every bar index computed below stays
            // within the bars array.
            var inPeriod = (events ?? new WorkoutEventData[0]).Where(e => e.Date.Date >= start && e.Date.Date <= period.EndDate.Date).ToArray();
            var sums = new int[bars];
            foreach (var e in inPeriod)
                sums[(e.Date.Date - start).Days / daysPerBar] += Math.Max(0, e.Intensity);
            // A floor of 1 keeps the scale finite when every bar sums to zero.
            int max = Math.Max(1, sums.Max());

            var image = new Bitmap(width, height);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                const int margin = 20;
                float barWidth = (width - 2f * margin) / bars;
                float unit = (height - 2f * margin) / max;
                var bottoms = new float[bars];
                // Sorting by type stacks the segments in the same type order in every bar; bottoms
                // holds the height already stacked per bar.
                foreach (var e in inPeriod.OrderBy(e => e.EventType))
                {
                    int bar = (e.Date.Date - start).Days / daysPerBar;
                    float h = Math.Max(0, e.Intensity) * unit;
                    float top = height - margin - bottoms[bar] - h;
                    // Type values beyond the palette wrap around and reuse colours.
                    using (var brush = new SolidBrush(TypeColors[(int)e.EventType % TypeColors.Length]))
                        g.FillRectangle(brush, margin + bar * barWidth + 2, top, barWidth - 4, h);
                    bottoms[bar] += h;
                }
                g.DrawLine(Pens.Black, margin, height - margin, width - margin, height - margin);
            }
            return image;
        }
    }
}
