/*
 * Gives report stylesheets flat string values for one customer and that customer's group. The
 * constructor stores both objects, and no getter changes them, so templates may call the getters
 * in any order and as often as they like. Each getter walks from the customer or group to the
 * property it needs. It stops with "" at the first null object on that path. Otherwise it returns
 * the property, turning dates, numbers and addresses into text.
 */
using System;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Printing
{
    /// <summary>
    /// Object handed to the report stylesheets. Every getter returns a string, and it returns an
    /// empty string when the customer, group or sub-object it needs is null, so templates never
    /// receive null.
    /// </summary>
    public class XslCustomerExtension
    {
        /// <summary>
        /// Read by every getter except GetGroupName; may be null.
        /// </summary>
        private readonly Customer _customer;
        /// <summary>
        /// Read only by GetGroupName, and checked for null separately from the customer.
        /// </summary>
        private readonly Group _group; 

        /// <summary>
        /// Stores both arguments without checking them, so a null customer or group is accepted
        /// here and handled by each getter instead.
        /// </summary>
        public XslCustomerExtension(Customer customer, Group group)
        {
            _customer = customer;
            _group = group;
        }

        public string GetId()
        {
            // Like the other getters this one checks the customer and Internal for null.
            if (_customer == null) return "";
            if (_customer.Internal == null) return "";
            return _customer.Internal.InternalId;
        }

        /// <summary>
        /// Joins with one space, e.g. GivenName "Ann" and Name "Lee" give "Ann Lee"; C#
        /// concatenation treats a null part as empty, so a null GivenName gives " Lee".
        /// </summary>
        public string GetFullName()
        {
            if (_customer == null) return "";
            return _customer.GivenName + " " + _customer.Name;
        }

        public string GetGivenName()
        {
            if (_customer == null) return "";
            return _customer.GivenName;
        }

        public string GetName()
        {
            if (_customer == null) return "";
            return _customer.Name;
        }

        public string GetGroupName()
        {
            if (_group == null) return "";
            return _group.Name;
        }

        public string GetAge()
        {
            if (_customer == null) return "";
            // The age itself is computed by Customer.GetAge; this getter only turns the result
            // into text.
            return _customer.GetAge().ToString();
        }

        public string GetBirthday()
        {
            if (_customer == null) return "";
            // ToShortDateString uses the current culture's short date pattern, so the same
            // birthday can print differently under different thread cultures.
            return _customer.Birthday.ToShortDateString();
        }

        public string GetGender()
        {
            if (_customer == null) return "";
            // A Gender value of 0 prints "m", and every other value prints "f".
            if (_customer.Gender == 0) return "m";
            return "f";
        }

        public string GetAddress()
        {
            if (_customer == null) return "";
            if (_customer.Address == null) return "";
            return _customer.Address.ToString();
        }

        /// <summary>
        /// The phone, cellular and fax getters share the same Customer and Contact checks and
        /// return the Contact value as stored.
        /// </summary>
        public string GetPhonePrivate()
        {
            if (_customer == null) return "";
            if (_customer.Contact == null) return "";
            return _customer.Contact.Phone;
        }

        public string GetPhoneBusiness()
        {
            if (_customer == null) return "";
            if (_customer.Contact == null) return "";
            return _customer.Contact.PhoneBusiness;
        }

        public string GetCellularPrivate()
        {
            if (_customer == null) return "";
            if (_customer.Contact == null) return "";
            return _customer.Contact.Cellular;
        }

        public string GetCellularBusiness()
        {
            if (_customer == null) return "";
            if (_customer.Contact == null) return "";
            return _customer.Contact.CellularBusiness;
        }

        public string GetFax()
        {
            if (_customer == null) return "";
            if (_customer.Contact == null) return "";
            return _customer.Contact.Fax;
        }

        public string GetEmail()
        {
            if (_customer == null) return "";
            if (_customer.Contact == null) return "";
            // Addresses containing "@MC.local" are left off the printout. A null Contact.Email
            // prints as an empty string.
            if (_customer.Contact.Email == null) return "";
            // string.Contains is ordinal and case-sensitive, so an address containing "@mc.local"
            // in lower case is still printed.
            if (_customer.Contact.Email.Contains("@MC.local")) return "";
            return _customer.Contact.Email;
        }

        public string GetFamilyDoctor()
        {
            if (_customer == null) return "";
            // FamilyDoctor and Other both depend on AdditionalInfo; when it is missing, both print
            // as "".
            if (_customer.AdditionalInfo == null) return "";
            return _customer.AdditionalInfo.FamilyDoctor;
        }

        public string GetOtherInformation()
        {
            if (_customer == null) return "";
            if (_customer.AdditionalInfo == null) return "";
            return _customer.AdditionalInfo.Other;
        }
    }
}
