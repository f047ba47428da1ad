using System;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// Store all important data for easy bank transfers.
    /// </summary>
    [Serializable]
    public class BankingInfo
    {
        // use caps because of some XML serializer problems

        public string AccountNumber = "";                 // Kontonummer
        /// <summary>
        /// The fields are public and the defaults are "". IBAN has no initializer and stays null
        /// until it is assigned.
        /// </summary>
        public string AlternativeAccountHolder = "";      // abweichender Kontoinhaber
        public string BankIdendificationCode = "";        // Bankleitzahl
        public string BankName = "";                      // Bankname
        public string BIC = "";                           // Business Identification Code
        public string IBAN;                               // Internation Bank Account Number
    }
}
