/*
 * Maps the CRM location entity to the CRMLocation table: address, contact person, display fields,
 * a default profile id and a mapping value. InternalId is the domain id column, and the LocationId
 * property reads it back without writing it.
 */
using System.Linq;

using NHibernate;
using NHibernate.Type;

using EvmeVio.Entities;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.BL.Entities;
using EvmeVio.Entities.Evaluation;


namespace EvmeVio.Entities.Mappings.NHibernate.Evaluation
{
	public class MCCRMLocationMapping : MCEntityMapping<MCCRMLocation>
	{
		public MCCRMLocationMapping()
		{
            this.Table("CRMLocation");
			this.Map(c => c.City).Column("City").Length(50);
			this.Map(c => c.Color).Column("Color").Length(10);
			this.Map(c => c.DefaultProfile).Column("DefaultProfile").Length(36);
			this.Map(c => c.Description).Column("Description").Length(2048);
			this.Map(c => c.DisplayName).Column("DisplayName").Length(255);
			// LocationId goes to InternalId, the column named by DomainIdColumnName below; the base
			// mapping writes that column as the domain id, so LocationId only reads it.
			this.Map(c => c.LocationId).Column("InternalId").Length(36).Not.Insert().Not.Update();
			this.Map(c => c.Internet).Column("Internet").Length(50);
			// PersonEmail is stored in a column named Email, not PersonEmail, and allows at most
			// 35 characters.
			this.Map(c => c.PersonEmail).Column("Email").Length(35);
			this.Map(c => c.PersonName).Column("PersonName").Length(50);
			this.Map(c => c.PersonPhone).Column("PersonPhone").Length(20);
			this.Map(c => c.Street).Column("Street").Length(50);
			this.Map(c => c.Zip).Column("Zip").Length(10);
			this.Map(c => c.Mapping).Column("Mapping").Length(50);
			// PNumber is capped at 8 characters; a longer value does not fit the column.
			this.Map(c => c.PNumber).Column("PNumber").Length(8);
		}

		protected override string DomainIdColumnName
		{
			// InternalId is the domain id column, and the read-only LocationId mapping above
			// points at it.
			get { return "InternalId"; }
		}
	}
}
