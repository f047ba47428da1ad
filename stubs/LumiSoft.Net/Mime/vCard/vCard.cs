// Stand-in for LumiSoft.Net (not served): reads the lines of one vCard (2.1 or 3.0) into its
// UID, name, title, birth date, addresses, e-mail addresses, phone numbers and the items.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LumiSoft.Net.Mime.vCard
{
    public class vCard
    {
        public ItemCollection Items { get; } = new ItemCollection();
        public string UID { get; set; }
        public Name Name { get; set; } = new Name();
        public string Title { get; set; }

        /// <summary>
        /// DateTime.MinValue when the card has no readable BDAY.
        /// </summary>
        public DateTime BirthDate { get; set; } = DateTime.MinValue;

        public DeliveryAddressCollection Addresses { get; } = new DeliveryAddressCollection();
        public EmailAddressCollection EmailAddresses { get; } = new EmailAddressCollection();
        public PhoneNumberCollection PhoneNumbers { get; } = new PhoneNumberCollection();

        /// <summary>
        /// Reads the lines of one card; folded lines (starting with a space or tab) and
        /// quoted-printable soft breaks (a line ending in "=") are joined first.
        /// </summary>
        public void ParseStrings(List<string> lines)
        {
            foreach (var line in Unfold(lines))
            {
                var colon = line.IndexOf(':');
                if (colon <= 0) continue;
                var head = line.Substring(0, colon);
                var semicolon = head.IndexOf(';');
                var name = (semicolon < 0 ? head : head.Substring(0, semicolon)).Trim().ToUpperInvariant();
                var item = new Item(name, semicolon < 0 ? string.Empty : head.Substring(semicolon + 1), line.Substring(colon + 1));
                if (name == "BEGIN" || name == "END" || name == "VERSION") continue;
                Items.Add(item);
                Read(item);
            }
        }

        private void Read(Item item)
        {
            var value = item.DecodedValue;
            var types = new HashSet<string>(item.Types);
            switch (item.Name)
            {
                case "UID":
                    UID = value;
                    break;
                case "TITLE":
                    Title = Item.SplitStructured(value, 1)[0];
                    break;
                case "N":
                    var n = Item.SplitStructured(value, 5);
                    Name = new Name { LastName = n[0], FirstName = n[1], AdditionalNames = n[2], HonorificPrefix = n[3], HonorificSuffix = n[4] };
                    break;
                case "BDAY":
                    DateTime birthDate;
                    if (DateTime.TryParseExact(value.Trim().Split('T')[0], new[] { "yyyy-MM-dd", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out birthDate))
                    {
                        BirthDate = birthDate;
                    }
                    break;
                case "ADR":
                    var a = Item.SplitStructured(value, 7);
                    Addresses.Add(new DeliveryAddress
                    {
                        AddressType = Flags<DeliveryAddressType_enum>(types, new Dictionary<string, DeliveryAddressType_enum>
                        {
                            { "DOM", DeliveryAddressType_enum.Domestic }, { "INTL", DeliveryAddressType_enum.International },
                            { "POSTAL", DeliveryAddressType_enum.Postal }, { "PARCEL", DeliveryAddressType_enum.Parcel },
                            { "PREF", DeliveryAddressType_enum.Preferred }, { "HOME", DeliveryAddressType_enum.Home }, { "WORK", DeliveryAddressType_enum.Work }
                        }),
                        PostOfficeAddress = a[0], ExtendedAddress = a[1], Street = a[2], Locality = a[3], Region = a[4], PostalCode = a[5], Country = a[6]
                    });
                    break;
                case "EMAIL":
                    EmailAddresses.Add(new EmailAddress
                    {
                        EmailType = Flags<EmailAddressType_enum>(types, new Dictionary<string, EmailAddressType_enum>
                        {
                            { "PREF", EmailAddressType_enum.Preferred }, { "INTERNET", EmailAddressType_enum.Internet }, { "X400", EmailAddressType_enum.X400 }
                        }),
                        Email = value.Trim()
                    });
                    break;
                case "TEL":
                    PhoneNumbers.Add(new PhoneNumber
                    {
                        NumberType = Flags<PhoneNumberType_enum>(types, new Dictionary<string, PhoneNumberType_enum>
                        {
                            { "PREF", PhoneNumberType_enum.Preferred }, { "HOME", PhoneNumberType_enum.Home }, { "MSG", PhoneNumberType_enum.Msg },
                            { "WORK", PhoneNumberType_enum.Work }, { "VOICE", PhoneNumberType_enum.Voice }, { "FAX", PhoneNumberType_enum.Fax },
                            { "CELL", PhoneNumberType_enum.Cellular }, { "VIDEO", PhoneNumberType_enum.Video }, { "PAGER", PhoneNumberType_enum.Pager },
                            { "BBS", PhoneNumberType_enum.BBS }, { "MODEM", PhoneNumberType_enum.Modem }, { "CAR", PhoneNumberType_enum.Car },
                            { "ISDN", PhoneNumberType_enum.ISDN }, { "PCS", PhoneNumberType_enum.PCS }
                        }),
                        Number = value.Trim()
                    });
                    break;
            }
        }

        private static T Flags<T>(HashSet<string> types, Dictionary<string, T> known) where T : struct
        {
            var result = 0;
            foreach (var type in types)
            {
                T flag;
                if (known.TryGetValue(type, out flag)) result |= Convert.ToInt32(flag);
            }
            return (T)Enum.ToObject(typeof(T), result);
        }

        private static IEnumerable<string> Unfold(IEnumerable<string> lines)
        {
            string pending = null;
            foreach (var line in lines)
            {
                if (pending != null && line.Length > 0 && (line[0] == ' ' || line[0] == '\t'))
                {
                    pending += line.Substring(1);
                    continue;
                }
                if (pending != null && pending.EndsWith("=") && pending.IndexOf("QUOTED-PRINTABLE", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    pending = pending.Substring(0, pending.Length - 1) + line;
                    continue;
                }
                if (pending != null) yield return pending;
                pending = line;
            }
            if (pending != null) yield return pending;
        }
    }
}
