/*
 * MCDto linking an appointment to a customer, with two attendance flags, a reminder reference, a
 * mail address and a deletion flag. Every member is virtual and can be overridden.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Evaluation
{
    public class AppointmentCustomerRelation : MCDto
    {
        public virtual string AppointmentId { get; set; }

        public virtual string CustomerId { get; set; }

        public virtual bool IsAttendedFilled { get; set; }

        public virtual bool HasAttendedDbValue { get; set; }

        public virtual string ReminderItemId { get; set; }

        public virtual string MailAdress { get; set; }

        public virtual bool IsDeleted { get; set; }
    }
}
