/*
 * Links one appointment to one customer through string ids. The link also stores AppointmentDate,
 * CustomerFullName and CustomerProfileId itself, apart from the appointment and customer records.
 * IsAttendedFilled and HasAttendedDbValue are separate flags, and IsDeleted marks the link record.
 */
using EvmeVio.BL.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Evaluation
{
    public class MCAppointmentCustomerRelation : MCEntity
    {
        public virtual string AppointmentId { get; set; }
        public virtual string CustomerId { get; set; }
        public virtual bool IsAttendedFilled { get; set; }
        public virtual bool HasAttendedDbValue { get; set; }
        public virtual string ReminderItemId { get; set; }
        public virtual string MailAdress { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual DateTime AppointmentDate { get; set; }
        public virtual string CustomerFullName { get; set; }
        public virtual string CustomerProfileId { get; set; }
        public virtual string TeamMemberId { get; set; }
        public virtual string CRMLocationId { get; set; }
    }
}
