/*
 * Result shapes for an appointment evaluation. They hold the echoed request, overall finished and
 * unfinished counts, per-type breakdowns with a participation summary and month-by-month progress,
 * and utilization per date. No list is initialized here, so AppointmentTypes, UtilizationProgress
 * and Progress stay null until a producer assigns them.
 */
using EvmeVio.BL.Dtos;
using System;
using System.Collections.Generic;

namespace EvmeVio.Dtos.Evaluation
{
    public class AppointmentEvaluationResult
    {
        public AppointmentEvaluationRequest Request { get; set; }
        public OverallAppointments OverAll { get; set; }
        public List<AppointmentTypeEvaluation> AppointmentTypes { get; set; }
        public List<UtilitationProgress> UtilizationProgress { get; set; }
    }

    public class OverallAppointments
    {
        public int CountAll { get; set; }
        public int CountFinished { get; set; }
        public int CountNotFinished { get; set; }
    }

    public class AppointmentTypeEvaluation
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
        public OverallAppointments OverAll { get; set; }
        public ParticipationSummary Participation { get; set; }
        public List<ParticipationProgress> Progress { get; set; }
    }

    public class ParticipationSummary
    {
        public int CountFree { get; set; }
        public int CountNotRated { get; set; }
        public int CountParticipated { get; set; }
        public int CountNotParticipated { get; set; }
    }

    public class ParticipationProgress
    {
        /// <summary>
        /// Month and Year together identify the period that Value belongs to.
        /// </summary>
        public int Month { get; set; }
        public int Year { get; set; }
        public int Value { get; set; }
    }

    public class UtilitationProgress
    {
        /// <summary>
        /// Date is a public field, unlike the other members, which are properties.
        /// </summary>
        public DateTime Date;

        public ParticipationSummary Utilization { get; set; }
    }
}
