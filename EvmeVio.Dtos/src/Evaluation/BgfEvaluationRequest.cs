/*
 * Request for a Bgf evaluation over a date range. It can be limited to a location, can hide
 * internal profiles, and can ask for CSV output.
 */
using System;

namespace EvmeVio.Dtos.Evaluation
{
    public class BgfEvaluationRequest
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public bool AsCsv { get; set; }
        public string LocationId { get; set; }
        public string CsvPart { get; set; }
        public bool HideInternalProfiles { get; set; }
    }
}
