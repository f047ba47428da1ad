using EvmeVio.BL.Repositories;

namespace EvmeVio.Components.Licensing.NHibernate
{
    /// <summary>
    /// Repository of the stored licence record (MCLicense); NHibernateLicenseStorage reads, creates,
    /// updates and deletes through it, LicenseRepository implements it.
    /// </summary>
    public interface ILicenseRepository : IMCEntityRepository<MCLicense>
    {
    }
}
