/*
 * Maps the decrypted license XML onto objects for XmlSerializer. The root carries dates, flags and
 * limits as attributes, with the contractor, its persons and a logo reference as nested elements.
 * Dates and the open-license flag are kept as raw strings and converted on each read, so a
 * malformed value fails only when its typed property is used.
 */
using System;
using System.Xml.Serialization;

namespace EvmeVio.Components.Licensing
{
    [XmlRoot("lizenz")]
    public class License
    {
        [XmlAttribute("erstellt")]
        public string CreatedProxy { get; set; }
        /// <summary>
        /// Parsed on every access with the exact pattern dd.MM.yyyy in the invariant culture, and
        /// any other layout throws FormatException; XmlSerializer skips get-only properties, so
        /// only the string proxy round-trips.
        /// </summary>
        public DateTime Created => DateTime.ParseExact(CreatedProxy, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);

        [XmlAttribute("gueltigBis")]
        public string ValidTillProxy { get; set; }
        /// <summary>
        /// LicensingComponent compares this against today's date, both to reject an expired license
        /// and to decide whether the cached license can still be served.
        /// </summary>
        [XmlIgnore]
        public DateTime ValidTill => DateTime.ParseExact(ValidTillProxy, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);

        [XmlAttribute("offeneLizenz")]
        public string IsOpenLicenseProxy { get; set; }
        /// <summary>
        /// Lower-cased before Boolean.Parse, so "TRUE" and "True" both read as true; anything other
        /// than true or false throws FormatException, and a missing attribute fails on
        /// ToLowerInvariant.
        /// </summary>
        [XmlIgnore]
        public bool IsOpenLicense => Boolean.Parse(IsOpenLicenseProxy.ToLowerInvariant());

        [XmlAttribute("PNr")]
        public string ContractNr { get; set; }
        [XmlAttribute("maxKundenProMonat")]
        public int MaxCustomers { get; set; }
        [XmlAttribute("file-version")]
        public string FileVersion { get; set; }

        [XmlElement("api")]
        public string ApiCode { get; set; }
        [XmlElement("serial")]
        public string SerialHash { get; set; }
        [XmlElement("studio")]
        public LicenseContact Contractor { get; set; }
    }

    public class LicenseContact
    {
        [XmlAttribute("id")]
        public string Id { get; set; }
        [XmlElement("name")]
        public string Name { get; set; }
        [XmlElement("firma")]
        public string Company { get; set; }
        [XmlElement("anschrift")]
        public string Street { get; set; }
        [XmlElement("plz")]
        public string Zip { get; set; }
        [XmlElement("ort")]
        public string City { get; set; }
        [XmlElement("land")]
        public string Country { get; set; }
        [XmlElement("telefon")]
        public string Phone { get; set; }
        [XmlElement("fax")]
        public string Fax { get; set; }
        [XmlElement("mobil")]
        public string Mobile { get; set; }
        [XmlElement("email")]
        public string Email { get; set; }
        [XmlElement("internet")]
        public string Internet { get; set; }   
        
        /// <summary>
        /// The persons sit inside one personen element, with one person child each.
        /// </summary>
        [XmlArray("personen")]
        [XmlArrayItem("person")]
        public LicensePerson[] Persons { get; set; }

        [XmlElement("image")]
        public LicenseLogo Logo{ get; set; }
    }

    public class LicensePerson
    {
        [XmlAttribute("id")]
        public string Id { get; set; }
        [XmlAttribute("status")]
        public string Group { get; set; }

        [XmlElement("name")]
        public string Name { get; set; }
        [XmlElement("telefon")]
        public string Phone { get; set; }
        [XmlElement("email")]
        public string Email { get; set; }
        [XmlElement("anschrift")]
        public string Street { get; set; }
        [XmlElement("plz")]
        public string Zip { get; set; }
        [XmlElement("ort")]
        public string City { get; set; }
    }

    public class LicenseLogo
    {
        [XmlAttribute("filename")]
        public string Filename;

        /// <summary>
        /// Bound to the text content of the image element, while the file name comes from its
        /// attribute.
        /// </summary>
        [XmlText]
        public string Hash;
    }
}
