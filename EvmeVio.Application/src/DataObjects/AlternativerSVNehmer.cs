/*
 * Holds another person's name, street, city, country, birthday and identifier as public fields.
 */
using System;

namespace EvmeVio.Application.DataObjects
{
    [Serializable]
    public class AlternativerSVNehmer
    {
        /// <summary>
        /// These fields have no initializers or null guards, so the strings start as null and
        /// Birthday as DateTime's default value until assigned.
        /// </summary>
        public string Name;
        public string Street;
        public string City;
        public string Country;
        public DateTime Birthday;
        public string EvmevioId;

        public void FillFromEvmevioCustomerManager(string id)
        {
            throw new NotImplementedException("Please implement GetFromEvmevioCustomerManager in EvmeVio.Application.DataObjects.Customer.AlternativerSVNehmer.");
        }

        public void MatchExistingCustomer()
        {
            throw new NotImplementedException("Please implement MatchExistingCustomer in EvmeVio.Application.DataObjects.Customer.AlternativerSVNehmer.");
        }
    }
}
