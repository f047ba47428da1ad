using System;
using System.Xml.Serialization;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// Contact information for a customer.
    /// </summary>
    [Serializable]
    public class Contact
    {
        /// <summary>
        /// All contact fields start as "" and their setters map null to "". Consumers can therefore
        /// test for string.Empty instead of null.
        /// </summary>
        private string _cellular = "";
        private string _cellularBusiness = "";
        private string _email = "";
        private string _fax = "";
        private string _phone = "";
        private string _phoneBusiness = "";
        private string _skypeName = "";
        /// <summary>
        /// The customer's line at home.
        /// </summary>
        public string Phone
        {
            get { return _phone; }
            set { _phone = value ?? ""; }
        }

        /// <summary>
        /// The customer's line at business.
        /// </summary>
        public string PhoneBusiness
        {
            get { return _phoneBusiness; }
            set { _phoneBusiness = value ?? ""; }
        }

        /// <summary>
        /// His private cell phone number.
        /// </summary>
        public string Cellular
        {
            get { return _cellular; }
            set { _cellular = value ?? ""; }
        }

        /// <summary>
        /// His business cell phone number.
        /// </summary>
        public string CellularBusiness
        {
            get { return _cellularBusiness; }
            set { _cellularBusiness = value ?? ""; }
        }

        /// <summary>
        /// The fax number.
        /// </summary>
        public string Fax
        {
            get { return _fax; }
            set { _fax = value ?? ""; }
        }

        /// <summary>
        /// The customer's email address.
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value ?? ""; }
        }

        /// <summary>
        /// The name of this customer's skype account.
        /// </summary>
        public string SkypeName
        {
            get { return _skypeName; }
            set { _skypeName = value ?? ""; }
        }
    }
}
