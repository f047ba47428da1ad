/*
 * Maps configuration entries onto the UserConfiguration table with explicit column names and
 * lengths.
 */
using EvmeVio.Entities.Common;
using NHibernate.Mapping.ByCode;

namespace EvmeVio.Entities.Mappings.NHibernate.Common
{
    public class MCConfigurationMapping : MCEntityMapping<MCConfiguration>
    {
        public MCConfigurationMapping()
        {
            Table("UserConfiguration");

            Map(m => m.ConfigId).Column("ConfigId").Length(250);
            Map(m => m.Configuration).Column("Configuration").Length(4096);
        }

        protected override string DomainIdColumnName
        {
            // Returns null rather than a column name, as the group-customer relation mapping also
            // does.
            get { return null; }
        }
    }
}
