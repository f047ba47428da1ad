/*
 * Event data pairing the device that reported an identification with the token it read.
 * ResolveCustomer turns the token into a Customer by trying two identification kinds in turn.
 */
using System;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class CustomerIdentificationEventArgs : EventArgs
    {
        /// <summary>
        /// The device name comes first and the token second, the reverse of how the properties are
        /// used by ResolveCustomer.
        /// </summary>
        public CustomerIdentificationEventArgs(string deviceName, string idToken)
        {
            IdentificationToken = idToken;
            DeviceName = deviceName;
        }

        public string IdentificationToken { get; private set; }
        public string DeviceName { get; private set; }

        
        public Customer ResolveCustomer()
        {
            // Try RFID-Tag first
            var customer = Customer.GetByIdentificationToken("rfid", IdentificationToken);
            if (customer == null)
            {
                // Then try GAT-Writer
                customer = Customer.GetByIdentificationToken("GAT Writer", IdentificationToken);
            }

            // Null when neither lookup found a customer; each call queries again rather than
            // caching the result.
            return customer;
        }
    }
}
