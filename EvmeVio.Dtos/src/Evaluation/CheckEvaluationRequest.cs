/*
 * Date range for a check evaluation, with an option for CSV output.
 */
using System;

namespace EvmeVio.Dtos.Evaluation
{
    public class CheckEvaluationRequest
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public bool AsCsv { get; set; }
        public string CsvPart { get; set; }
    }
}
