/*
 * Declares the licensing operations that other components reach through the application context.
 */
namespace EvmeVio.Components.Licensing
{
    public interface ILicenseComponent
    {
        License GetLicense();
        License GetLicense(bool forceUpdate);
        void UpdateLicense();
        byte[] GetLogo();
    }
}
