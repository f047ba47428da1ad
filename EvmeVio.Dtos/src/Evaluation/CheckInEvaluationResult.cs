/*
 * Check-in evaluation output: the echoed request, a count per check-in date string, and a heatmap
 * of counts by day and hour.
 */
using System.Collections.Generic;

namespace EvmeVio.Dtos.Evaluation
{
    public class CheckInEvaluationResult
    {
        public CheckInEvaluationRequest Request { get; set; }
        public IEnumerable<CheckInData> CheckIns { get; set; }
        public IEnumerable<DayHeatmapData> DayHeatmap { get; set; }
    }

    public class CheckInData
    {
        public string CheckInDate { get; set; }
        public int Count { get; set; }
    }

    public class DayHeatmapData
    {
        /// <summary>
        /// Day is a plain int; its numbering is set by whoever fills it.
        /// </summary>
        public int Day { get; set; }
        public List<TimeHeatmapData> Hours { get; set; }
    }

    public class TimeHeatmapData
    {
        public int Hour { get; set; }
        public int Count { get; set; }
    }
}
