/*
 * Maps MCLicense's byte payload to a column and names the domain identifier column DomainId.
 */
using EvmeVio.Entities.Mappings.NHibernate;

namespace EvmeVio.Components.Licensing.NHibernate
{
    public class MCLicenseMapping : MCEntityMapping<MCLicense>
    {
        public MCLicenseMapping()
        {
            Map(m => m.LicenseData);
        }

        protected override string DomainIdColumnName => "DomainId";
    }
}
