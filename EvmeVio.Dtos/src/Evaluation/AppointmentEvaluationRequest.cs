/*
 * Filter for an appointment evaluation: a date range plus an optional team member, location and
 * search text.
 */
using EvmeVio.Dtos.CoursePlanner;
using System;

namespace EvmeVio.Dtos.Evaluation
{
    public class AppointmentEvaluationRequest
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string TeamMemberId { get; set; }
        public string LocationId { get; set; }
        public string SearchString { get; set; }
    }
}
