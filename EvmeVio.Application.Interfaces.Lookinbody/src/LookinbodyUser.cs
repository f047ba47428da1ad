/*
 * Payload sent to the InBody service when a user is registered, with every field as a string. The
 * parameterless constructor lets serializers create an empty instance. The other constructor
 * flattens a Customer and a height into the service's field names.
 */
using EvmeVio.Application.DataObjects;
using System;
using System.Globalization;

namespace EvmeVio.Application.Interfaces.Lookinbody
{
    public class LookinbodyUser
    {
        public LookinbodyUser()
        {

        }
        public LookinbodyUser(string userId, Customer customer, double height)
        {
            Id = userId;
            // Rounded to one decimal with a dot separator in any locale, e.g. 175.46 becomes
            // "175.5".
            Height = Math.Round(height, 1).ToString(CultureInfo.InvariantCulture);
            Name = $"{customer.GivenName} {customer.Name}";
            Addr = $"{customer.Address.Street1}, {customer.Address.City}";
            Poster = customer.Address.Zip;
            Age = customer.GetAge().ToString(CultureInfo.InvariantCulture);
            // Eight digits in year, month, day order, with no separators.
            Birthday = customer.Birthday.ToString("yyyyMMdd");
            Email = customer.Contact.Email;
            // A Gender value of 0 maps to "M", and every other value maps to "F".
            Gender = customer.Gender == 0 ? "M" : "F";
            Tel_HP = customer.Contact.Cellular;
            Tel_Home = customer.Contact.Phone;
        }
        public string Id { get; set; }
        public string Name { get; set; }
        public string Gender { get; set; }
        public string Birthday { get; set; }
        public string Age { get; set; }
        public string Height { get; set; }
        public string Tel_HP { get; set; }
        public string Tel_Home { get; set; }
        public string Poster { get; set; }
        public string Addr { get; set; }
        public string Email { get; set; }
    }
}
