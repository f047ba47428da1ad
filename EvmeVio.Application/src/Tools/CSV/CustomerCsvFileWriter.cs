/*
 * Writes customers as delimited text rows with a fixed 30-column layout, using the base
 * CsvFileWriter for the actual output. WriteHeaderRow and WriteRow(Customer) must list their
 * columns in the same order, because the data cells are matched to the headers only by position.
 * CreateCsvFile and CreateTxtFile each overwrite the target file as UTF-8, write the header first
 * and then one row per customer. The two methods differ only in the separator they use: ';' or
 * ','.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;

namespace EvmeVio.Application.Tools.CSV
{
    /// <summary>
    /// Adds the customer-specific column layout to CsvFileWriter; all four constructors only
    /// forward their arguments to the base class.
    /// </summary>
    public class CustomerCsvFileWriter : CsvFileWriter
    {

        public CustomerCsvFileWriter(Stream stream) : base(stream)
        {
        }

        public CustomerCsvFileWriter(string filename) : base(filename)
        {
        }

        public CustomerCsvFileWriter(Stream stream, Encoding encoding) : base(stream, encoding)
        {
        }

        public CustomerCsvFileWriter(string filename, bool append, Encoding encoding) : base(filename, append, encoding)
        {
        }

        /// <summary>
        /// Builds one cell per header column, in header order. If a column is added here, a header
        /// must be added at the same position in WriteHeaderRow, or every later value would appear
        /// under the wrong heading.
        /// </summary>
        public void WriteRow(Customer customer)
        {
                // A CustomerCode of -1 is written as an empty cell. Gender appears twice: once as
                // its raw ToString and once cast to the GenderType enum name. Birthday uses the
                // current culture's short date pattern, so the output depends on that culture.
                // ProfilName falls back to Category.Unknown's title when the category lookup
                // returns null.
                var row = new CsvRow
                {
                customer.Internal.InternalId, //ID
                ((customer.CustomerCode == -1) ? string.Empty : customer.CustomerCode.ToString(CultureInfo.InvariantCulture)), // KundenNr
                customer.Name, //Name
                customer.GivenName, //Vorname
                customer.Gender.ToString(), //Geschlecht
                ((Customer.GenderType)customer.Gender).ToString(), //GeschlechtX
                customer.Birthday.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern), //Geburtstag
                customer.Address.Street1, //Strasse
                customer.Address.Street2, //Adresszusatz
                customer.Address.Zip, //Plz
                customer.Address.City, //Ort
                customer.Address.Country, //Land                        
                customer.Contact.Cellular, //Mobil
                customer.Contact.CellularBusiness,//mobil2
                customer.Contact.Phone, //Telefon
                customer.Contact.PhoneBusiness, //Telefon2
                customer.Contact.Fax, //Fax
                customer.Contact.SkypeName, //Skype
                customer.AllowMails.ToString(), //EmailOptIn
                customer.AllowMarketingMails.ToString(), //EmailMarketingOptIn
                customer.Contact.Email, //Email
                customer.CRMInformation.CRMLocationId, //StandortID
                customer.CRMInformation.CRMCategoryId, //ProfilID
                (AppointmentTypeConfiguration.StaticInstance.GetCategory(customer.CRMInformation.CRMCategoryId) ?? Category.Unknown).Title, //ProfilName
                customer.CRMInformation.ValidFrom, //VertragVon  VertragAb
                customer.CRMInformation.ValidTill, //VertragBis
                customer.CRMInformation.CheckInDenied.ToString(), //Zugangssperre
                customer.IsLanvaRio3User.ToString(),
                customer.OnlineServiceAlternativeEmail,
                ListOnlineServices(customer.AvailableOnlineServices)
                };

            // Passes the finished row to the base WriteRow(CsvRow) overload, which writes it with
            // the configured separator.
            WriteRow(row);
        }

        /// <summary>
        /// Joins the service names with " + ", so ["Booking", "Shop"] gives "Booking + Shop". A
        /// null or empty list gives an empty string. The separator is added only when the text
        /// built so far is not empty, so a leading empty entry adds none: ["", "B"] gives "B".
        /// </summary>
        private string ListOnlineServices(List<string> availableOnlineServices)
        {
            string services = string.Empty;
            if (availableOnlineServices == null)
            {
                return string.Empty;
            }

            foreach (string service in availableOnlineServices)
            {
                if (services != string.Empty)
                {
                    services = services + " + " + service;
                }
                else
                {
                    services = services + service;
                }
            }
            return services;
        }

        /// <summary>
        /// Writes the 30 column titles, in the same positions as the cells built by
        /// WriteRow(Customer).
        /// </summary>
        public void WriteHeaderRow()
        {
            CsvRow row = new CsvRow
            {
                "ID", //ID
                "KundenNr", //KundenNr
                "Name",  //Name
                "Vorname", //Vorname
                "Geschlecht", //Geschlecht
                "GeschlechtX", //GeschlechtX
                "Geburtstag", //Geburtstag
                "Strasse", //Strasse
                "Adresszusatz", //Adresszusatz
                "Plz", //PLZ
                "Ort", //Ort
                "Land", //Land
                "Mobil", //Mobil
                "Mobil2",
                "Telefon", //Telefon
                "Telefon2", //Telefon2
                "Fax", //Fax
                "Skype", //Skype
                "EmailOptIn", //EmailOptIn
                "EmailMarketingOptIn", //EmailMarketingOptIn
                "Email",  //Email
                "StandortID", //StandortID
                "ProfilID", //ProfilId
                "ProfilName", //ProfilName
                "VertragAb", //VertragVon
                "VertragBis", //VertragBis
                "Zugangssperre", //Zugangssperre
                "lanvario3",
                "OnlineAccountEmail",
                "OnlineServices" //OnlineServices
            };
            WriteRow(row);
        }

        /// <summary>
        /// Writes semicolon-separated output and overwrites any existing file. The using block
        /// disposes the writer even if writing a row throws.
        /// </summary>
        public static void CreateCsvFile(string filename, IEnumerable<Customer> customers)
        {
            using (CustomerCsvFileWriter csvWriter = new CustomerCsvFileWriter(filename, false, Encoding.UTF8) { Separator = ';' })
            {
                csvWriter.WriteHeaderRow();
                foreach (Customer customer in customers)
                    csvWriter.WriteRow(customer);
            }
        }

        /// <summary>
        /// Does the same as CreateCsvFile, but separates the cells with commas.
        /// </summary>
        public static void CreateTxtFile(string filename, IEnumerable<Customer> customers)
        {
            using (CustomerCsvFileWriter csvWriter = new CustomerCsvFileWriter(filename, false, Encoding.UTF8) { Separator = ',' })
            {
                csvWriter.WriteHeaderRow();
                foreach (Customer customer in customers)
                    csvWriter.WriteRow(customer);
            }
        }
    }
}
