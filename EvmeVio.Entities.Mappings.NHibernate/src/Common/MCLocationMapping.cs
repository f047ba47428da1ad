/*
 * Maps location entities onto the CRMLocation table, gives every mapped column a fixed maximum
 * length, and names InternalId as the domain id column.
 */
using EvmeVio.Entities.Common;
using NHibernate.Mapping.ByCode;

namespace EvmeVio.Entities.Mappings.NHibernate.Common
{
    public class MCLocationMapping : MCEntityMapping<MCLocation>
    {
        public MCLocationMapping()
        {
            Table("CRMLocation");

            Map(m => m.City).Length(50);
            Map(m => m.Color).Length(10);
            Map(m => m.DefaultProfile).Length(36);
            Map(m => m.Descritpion).Length(4096);
            Map(m => m.DisplayName).Length(255);
            Map(m => m.Internet).Length(50);
            Map(m => m.Email).Length(35);
            // The contact person's name and phone are stored under the shorter column names
            // PersonName and PersonPhone, so the property names and the table's column names
            // differ here.
            Map(m => m.ContactPersonName).Column("PersonName").Length(50);
            Map(m => m.ContactPersonPhone).Column("PersonPhone").Length(20);
            Map(m => m.Street).Length(50);
            Map(m => m.Zip).Length(10);
        }

        protected override string DomainIdColumnName
        {
            get { return "InternalId"; }
        }
    }
}
