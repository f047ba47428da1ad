/*
 * Holds one calendar appointment together with its iteration, cancellation and external sync
 * state. Every DateTime defaults to SqlMinDate, the lowest value SQL Server's datetime type
 * stores, instead of DateTime.MinValue, which lies below that range. Many strings default to empty
 * instead of null, but AppointmentId, UserId, CategoryId, Note, ResourceId and several iteration
 * and external ids stay null until set. SqlMinDate is private and static, so each access reads
 * SqlDateTime.MinValue again and no instance carries it.
 */
using EvmeVio.BL.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using System.Web;

namespace EvmeVio.Entities.Evaluation
{
    public class MCAppointment : MCEntity
    {
        /// <summary>
        /// entspricht: System.Data.SqlTypes.SqlDateTime.MinValue.Value
        /// </summary>
        private static DateTime SqlMinDate => SqlDateTime.MinValue.Value;

        public virtual string AppointmentId { get; set; }
        public virtual string UserId { get; set; }
        public virtual string Title { get; set; } = "";
        /// <summary>
        /// Begin and End both start at SqlMinDate, so an unset appointment has zero length. Code
        /// that tests for an unset date must compare against that value, not against
        /// DateTime.MinValue.
        /// </summary>
        public virtual DateTime Begin { get; set; } = SqlMinDate;
        public virtual DateTime End { get; set; } = SqlMinDate;
        public virtual string ReminderItemId { get; set; } = string.Empty;

        public virtual string CategoryId { get; set; }

        public virtual string CheckedOutByUser { get; set; }

        public virtual string CustomerId { get; set; } = string.Empty;
        public virtual DateTime CheckedOutForEdit { get; set; } = SqlMinDate;

        public virtual string Note { get; set; }

        public virtual string Participated { get; set; } = string.Empty;

        public virtual bool IsFinished { get; set; }

        public virtual int ParticipantsCount { get; set; }
        public virtual string CRMLocationId { get; set; }
        public virtual string IterationTemplateId { get; set; }

        public virtual DateTime IterationEnd { get; set; } = SqlMinDate;

        public virtual bool IsDeleted { get; set; }
        public virtual bool IsCanceled { get; set; }
        public virtual string ExternalId { get; set; }
        public virtual string ExternalApiId { get; set; }
        public virtual DateTime LastGoogleSync { get; set; } = SqlMinDate;
        public virtual DateTime OrignalIterationDate { get; set; } = SqlMinDate;
        public virtual bool IsIterationTemplate { get; set; }
        public virtual int IterationType { get; set; }
        public virtual string UnknownParticipantsString { get; set; } = string.Empty;
        public virtual string CustomIterationTemplateId { get; set; }
        public virtual string ExternalProperties { get; set; } = string.Empty;
        public virtual string IterationExceptionDatesString { get; set; } = string.Empty;
        public virtual string ResourceId { get; set; }
        public virtual bool IsResyncRequired { get; set; }
        public virtual bool IsExternalRestoreRequired { get; set; }
        /// <summary>
        /// SyncErrorCount is a plain int with no limit here, and IsResyncRequired and
        /// IsExternalRestoreRequired are separate flags.
        /// </summary>
        public virtual int SyncErrorCount { get; set; }
        public virtual string SyncToken { get; set; } = string.Empty;
        public virtual string Alarms { get; set; } = string.Empty;
    }
}
