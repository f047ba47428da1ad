/*
 * Request and result shapes for the customer overview. The request picks which columns to show and
 * which filters, date range and ordering to apply. The result returns one list item per customer
 * plus a Summary item of the same type. Because an enum property always holds a value,
 * FilterByGender marks whether Gender should be used at all.
 */
using EvmeVio.Dtos.BackOffice;
using System;

namespace EvmeVio.Dtos.Evaluation
{
    public class CustomerEvaluationRequest
    {
        // Columns to show in Customer Overview
        public bool ShowCheckInDuration { get; set; }
        public bool ShowCheckInCount { get; set; }
        public bool ShowWorkoutCount { get; set; }
        public bool ShowAppointmentCount { get; set; }
        public bool ShowCheckUpCount { get; set; }

        // Filter
        public string SearchString { get; set; }
        public string ProfileId { get; set; }
        public string GroupId { get; set; }
        public string LocationId { get; set; }

        public bool FilterByGender { get; set; }
        public EvmeVio.Dtos.BackOffice.Gender Gender { get; set; }

        public DateTime From { get; set; }
        public DateTime To { get; set; }

        public string OrderBy { get; set; }
    }

    public class CustomerEvaluationResult
    {
        public CustomerEvaluationRequest Request { get; set; }
        public CustomerEvaluationListItem[] Result { get; set; }
        public CustomerEvaluationListItem Summary { get; set; }
    }

    public class CustomerEvaluationListItem
    {
        // Customer data
        public string CustomerId { get; set; }
        public string CustomerNr { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        /// <summary>
        /// Stored as an int, while the request's Gender is an enum, so comparing the two needs a
        /// cast.
        /// </summary>
        public int CustomerGender { get; set; }
        public string CustomerEmail { get; set; }
        /// <summary>
        /// Non-nullable, so an unset birthday reads as DateTime.MinValue.
        /// </summary>
        public DateTime CustomerBirthday { get; set; }

        public int CheckInCount { get; set; }
        public int CheckUpCount { get; set; }
        public int WorkoutCount { get; set; }
        public int AppointmentCount { get; set; }
        public int AppointmentParticipatedCount { get; set; }
        public int CheckInDurationInMinutes { get; set; }
    }

}
