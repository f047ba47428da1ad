/*
 * Receives the identification event data together with a Customer.
 */
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public interface ICustomerIdentificationHandler
    {
        void CustomerIdentificated(CustomerIdentificationEventArgs args, Customer customer);
    }
}
