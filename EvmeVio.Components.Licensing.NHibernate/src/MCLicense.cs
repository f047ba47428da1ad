/*
 * Entity that persists a license as a raw byte array.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Components.Licensing.NHibernate
{
    public class MCLicense : MCEntity
    {
        public virtual byte[] LicenseData { get; set; }
    }
}
