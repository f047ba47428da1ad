/*
 * Abstracts where the encrypted license bytes live; LicensingComponent treats a null from
 * GetLicense as nothing stored.
 */
namespace EvmeVio.Components.Licensing
{
    public interface ILicenseStorage
    {
        byte[] GetLicense();
        void SaveLicense(byte[] license);
        void DeleteLicense();
    }
}
