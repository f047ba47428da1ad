// Stand-in for LumiSoft.Net (not served): the name, delivery addresses, e-mail addresses and
// phone numbers of a vCard, each with the type words its line carries.
using System;
using System.Collections.Generic;

namespace LumiSoft.Net.Mime.vCard
{
    [Flags]
    public enum DeliveryAddressType_enum
    {
        NotSpecified = 0,
        Domestic = 1,
        International = 2,
        Postal = 4,
        Parcel = 8,
        Ineternet = 16,
        Preferred = 32,
        Home = 64,
        Work = 128
    }

    [Flags]
    public enum EmailAddressType_enum
    {
        NotSpecified = 0,
        Preferred = 1,
        Internet = 2,
        X400 = 4
    }

    [Flags]
    public enum PhoneNumberType_enum
    {
        NotSpecified = 0,
        Preferred = 1,
        Home = 2,
        Msg = 4,
        Work = 8,
        Voice = 16,
        Fax = 32,
        Cellular = 64,
        Video = 128,
        Pager = 256,
        BBS = 512,
        Modem = 1024,
        Car = 2048,
        ISDN = 4096,
        PCS = 8192
    }

    public class Name
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string AdditionalNames { get; set; }
        public string HonorificPrefix { get; set; }
        public string HonorificSuffix { get; set; }
    }

    public class DeliveryAddress
    {
        public DeliveryAddressType_enum AddressType { get; set; }
        public string PostOfficeAddress { get; set; }
        public string ExtendedAddress { get; set; }
        public string Street { get; set; }
        public string Locality { get; set; }
        public string Region { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }

    public class EmailAddress
    {
        public EmailAddressType_enum EmailType { get; set; }
        public string Email { get; set; }
    }

    public class PhoneNumber
    {
        public PhoneNumberType_enum NumberType { get; set; }
        public string Number { get; set; }
    }

    public class DeliveryAddressCollection : List<DeliveryAddress>
    {
    }

    public class EmailAddressCollection : List<EmailAddress>
    {
    }

    public class PhoneNumberCollection : List<PhoneNumber>
    {
    }
}
