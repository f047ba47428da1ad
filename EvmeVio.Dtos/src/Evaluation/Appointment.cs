/*
 * Evaluation-side MCDto for a calendar appointment. It carries category, location, customer and
 * participant data, iteration template and exception fields, external sync state and edit
 * check-out data. A private helper supplies the SQL Server minimum datetime as the default for
 * every DateTime property.
 */
using EvmeVio.BL.Dtos;
using System;

namespace EvmeVio.Dtos.Evaluation
{
    public class Appointment : MCDto
    {
        // ********************************************************************

        #region fields

        public string UserId;

        /// <summary>
        /// The smallest value a SQL Server datetime column accepts. DateTime.MinValue lies below
        /// that range, so using this value as the unset default lets unset dates be stored without
        /// an out-of-range error.
        /// </summary>
        private static DateTime SqlMinDate => System.Data.SqlTypes.SqlDateTime.MinValue.Value;

        #endregion


        // ********************************************************************

        #region properties

        public string AppointmentId { get; set; }

        public string CategoryId { get; set; }

        public string CheckedOutByUser { get; set; }

        public string Note { get; set; }

        public bool IsFinished { get; set; }

        public int ParticipantsCount { get; set; }

        public string CRMLocationId { get; set; }

        public string IterationTemplateId { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsCanceled { get; set; }

        public string ExternalId { get; set; }

        public string ExternalApiId { get; set; }

        public bool IsIterationTemplate { get; set; }

        public int IterationType { get; set; }

        public string CustomIterationTemplateId { get; set; }

        public string ResourceId { get; set; }

        /// <summary>
        /// Title and every string property after it default to empty strings. The string properties
        /// above it, such as AppointmentId, CategoryId, Note and ResourceId, stay null until set.
        /// </summary>
        public string Title { get; set; } = "";

        /// <summary>
        /// Begin and each DateTime property below start at the SQL minimum, not default(DateTime).
        /// To detect an unset date, compare with SqlDateTime.MinValue.Value.
        /// </summary>
        public DateTime Begin { get; set; } = SqlMinDate;

        public DateTime End { get; set; } = SqlMinDate;

        public string ReminderItemId { get; set; } = string.Empty;

        public string CustomerId { get; set; } = string.Empty;

        public DateTime CheckedOutForEdit { get; set; } = SqlMinDate;

        public string Participated { get; set; } = string.Empty;

        public DateTime IterationEnd { get; set; } = SqlMinDate;

        public DateTime LastGoogleSync { get; set; } = SqlMinDate;

        public DateTime OrignalIterationDate { get; set; } = SqlMinDate;

        public string UnknownParticipantsString { get; set; } = string.Empty;

        public string ExternalProperties { get; set; } = string.Empty;

        public string IterationExceptionDatesString { get; set; } = string.Empty;

        public string SyncToken { get; set; } = string.Empty;

        public string Alarms { get; set; } = string.Empty;

        public bool IsResyncRequired { get; set; }

        public bool IsExternalRestoreRequired { get; set; }

        public int SyncErrorCount { get; set; }

        #endregion

        // ********************************************************************
    }
}
