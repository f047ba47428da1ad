/*
 * Filter for a check-in evaluation: a date range plus an optional location and search text.
 */
using System;

namespace EvmeVio.Dtos.Evaluation
{
    public class CheckInEvaluationRequest
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string LocationId { get; set; }
        public string SearchString { get; set; }
    }
}
