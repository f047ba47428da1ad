/*
 * Maps groups onto the Groups table with explicit column names, using GroupId as the domain id
 * column.
 */
using EvmeVio.Entities.Evaluation;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using EvmeVio.ApplicationFramework.Database.NHibernate;

namespace EvmeVio.Entities.Mappings.NHibernate.Evaluation
{
    public class MCGroupMapping : MCEntityMapping<MCGroup>
    {
        public MCGroupMapping()
        {
            Table("Groups");

            Map(c => c.Description).Column("Description").Length(2048);
            Map(c => c.CRMLocationId).Column("CRMLocationId").Length(36);
            // Lock is read and written through the custom IntBoolUserType rather than the default
            // type handling, so the value stored in the column is whatever that type produces.
            Map(c => c.Lock).Column("Lock").CustomType<IntBoolUserType>();
            Map(c => c.Name).Column("Name").Length(50);
        }

        protected override string DomainIdColumnName
        {
            get { return "GroupId"; }
        }
    }
}
