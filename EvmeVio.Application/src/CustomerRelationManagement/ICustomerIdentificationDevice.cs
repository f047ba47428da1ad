/*
 * A device that starts and stops identification and raises token events; DisplayName is a method,
 * not a property.
 */
namespace EvmeVio.Application.CustomerRelationManagement
{
    public interface ICustomerIdentificationDevice
    {
        void StartIdentification();

        void StopIdentification();

        string DisplayName();

        event CustomerIdentificationEventHandler OnCustomerIdTokenReceived;
    }
}
