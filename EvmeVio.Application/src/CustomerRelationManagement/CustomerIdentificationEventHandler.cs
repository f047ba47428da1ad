/*
 * Signature for handlers of ICustomerIdentificationDevice.OnCustomerIdTokenReceived.
 */
namespace EvmeVio.Application.CustomerRelationManagement
{
    public delegate void CustomerIdentificationEventHandler(object sender, CustomerIdentificationEventArgs args);
}
