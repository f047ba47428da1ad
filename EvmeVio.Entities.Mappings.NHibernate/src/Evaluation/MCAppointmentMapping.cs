/*
 * Maps the appointment entity to the Appointment table. It covers scheduling fields (user, title,
 * begin and end, category, location), edit checkout state, iteration fields and external sync
 * state. The constructor only declares column mappings. AppointmentId is also the column that
 * DomainIdColumnName returns, so its property mapping only reads it. Flags go through
 * IntBoolUserType, and text columns get explicit lengths.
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
	public class MCAppointmentMapping : MCEntityMapping<MCAppointment>
	{
		public MCAppointmentMapping()
		{
            this.Table("Appointment");
			// The base mapping writes the column as the domain id, so AppointmentId only reads it.
			this.Map(c => c.AppointmentId).Column("AppointmentId").Length(36).Not.Insert().Not.Update();
			this.Map(c => c.UserId).Column("UserId").Length(36);
			this.Map(c => c.Title).Column("Title").Length(255);
			// Begin and End are stored as DateBegin and DateEnd, each with its own named index, so
			// a query filtering on either bound has an index to use.
			this.Map(c => c.Begin).Column("DateBegin").Index("MCAppointment_DateBegin");
			this.Map(c => c.End).Column("DateEnd").Index("MCAppointment_DateEnd");
			// The property is CategoryId, but the column is named Category.
			this.Map(c => c.CategoryId).Column("Category").Length(36);
			this.Map(c => c.CheckedOutForEdit).Column("CheckedOutForEdit");
			this.Map(c => c.CheckedOutByUser).Column("CheckedOutByUser").Length(128);
			this.Map(c => c.Note).Column("Note").Length(2048);
			this.Map(c => c.Participated).Column("Participated").Length(36);
			this.Map(c => c.IsFinished).Column("IsFinished").CustomType<IntBoolUserType>();
			this.Map(c => c.ParticipantsCount).Column("ParticipantsCount");
			// It has the same length, 36, as the InternalId column in the CRMLocation mapping and
			// the CRMLocationId columns in the other mappings, so keep these in step when changing
			// one.
			this.Map(c => c.CRMLocationId).Column("CRMLocationId").Length(36);
			this.Map(c => c.IterationEnd).Column("IterationEnd");
			this.Map(c => c.IterationTemplateId).Column("IterationTemplateId").Length(36);
			this.Map(c => c.IsDeleted).Column("IsDeleted").CustomType<IntBoolUserType>();
			this.Map(c => c.IsCanceled).Column("IsCanceled").CustomType<IntBoolUserType>();
			this.Map(c => c.LastGoogleSync).Column("LastGoogleSync");
			this.Map(c => c.ExternalId).Column("ExternalId").Length(36);
			this.Map(c => c.ExternalApiId).Column("ExternalApiId").Length(64);
			this.Map(c => c.IsIterationTemplate).Column("IsIterationTemplate").CustomType<IntBoolUserType>();
			this.Map(c => c.IterationType).Column("IterationType");
			this.Map(c => c.CustomIterationTemplateId).Column("CustomIterationTemplateId").Length(36);
			this.Map(c => c.ResourceId).Column("ResourceId").Length(128);
			this.Map(c => c.IsResyncRequired).Column("IsResyncRequired").CustomType<IntBoolUserType>();
			this.Map(c => c.IsExternalRestoreRequired).Column("IsExternalRestoreRequired").CustomType<IntBoolUserType>();
			// The property and column share the spelling OrignalIterationDate. Renaming only one
			// of them points the property at a different column.
			this.Map(c => c.OrignalIterationDate).Column("OrignalIterationDate");
			this.Map(c => c.SyncErrorCount).Column("SyncErrorCount");
			// The String-suffixed properties drop the suffix in their column names. They hold text
			// up to the given length, here 2048 characters.
			this.Map(c => c.UnknownParticipantsString).Column("UnknownParticipants").Length(2048);
			this.Map(c => c.ExternalProperties).Column("ExternalProperties").Length(4096);
			this.Map(c => c.IterationExceptionDatesString).Column("IterationExceptionDates").Length(2048);
			this.Map(c => c.SyncToken).Column("SyncToken").Length(64);
			this.Map(c => c.Alarms).Column("Alarms").Length(128);
		}

		protected override string DomainIdColumnName
		{
			// Names AppointmentId as the domain id column, which is the same column the read-only
			// AppointmentId property maps.
			get { return "AppointmentId"; }
		}
	}
}
