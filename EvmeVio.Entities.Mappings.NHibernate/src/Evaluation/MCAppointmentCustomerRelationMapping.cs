/*
 * Maps the entity that relates an appointment to a customer onto the AppointmentCustomerRelation
 * table, with one column per property set in the constructor. Besides the two ids, it holds the
 * appointment date, customer name, profile, team member and location, and each of these has its
 * own index.
 */
using System;
using System.Linq;

using NHibernate;
using NHibernate.Type;

using EvmeVio.Entities;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.BL.Entities;
using EvmeVio.Entities.Evaluation;

using EvmeVio.ApplicationFramework.Database;

namespace EvmeVio.Entities.Mappings.NHibernate.Evaluation
{
	public class MCAppointmentCustomerRelationMapping : MCEntityMapping<MCAppointmentCustomerRelation>
	{
		public MCAppointmentCustomerRelationMapping()
		{
			this.Table("AppointmentCustomerRelation");
			this.Map(c => c.AppointmentId).Column("AppointmentId").Length(36);
			// CustomerId gets its own named index. AppointmentId is mapped without an index.
			this.Map(c => c.CustomerId).Column("CustomerId").Length(36).Index("AppointmentCustomerRelation_CustomerId");
			this.Map(c => c.IsAttendedFilled).Column("IsAttendedFilled").CustomType<IntBoolUserType>();
			// The property HasAttendedDbValue is stored in a column named HasAttended, so the
			// column name differs from the property name.
			this.Map(c => c.HasAttendedDbValue).Column("HasAttended").CustomType<IntBoolUserType>();
			this.Map(c => c.ReminderItemId).Column("ReminderItemId").Length(36);
			this.Map(c => c.IsDeleted).Column("IsDeleted").CustomType<IntBoolUserType>();
			this.Map(m => m.AppointmentDate).Column("AppointmentDate").Index("AppointmentDateIdx");
            // From here on Column is not called, so each column takes its property's name.
            this.Map(m => m.CustomerFullName).Length(100);
            this.Map(m => m.CustomerProfileId).Length(36).Index("CustomerProfileIdIdx");
            this.Map(m => m.TeamMemberId).Length(36).Index("TeamMemberidIdx");
            this.Map(m => m.CRMLocationId).Length(36).Index("LocationIdIdx");
        }

		protected override string DomainIdColumnName
		{
			// Returns null, so this relation names no domain id column, unlike the appointment
			// mapping, which names AppointmentId.
			get { return null; }
		}
    } 
}
