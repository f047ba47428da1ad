/*
 * Imports customer records from a delimited text file into the database through a chain of
 * dialogs. The constructor registers one or more header spellings, English and German, for each
 * customer property, plus default values. Import reads the header row and seeds the mapping dialog
 * from TryMap, the header and the saved user configuration, then parses every row into Customer
 * objects. Each parsed customer is matched first by its "CSV-Import" token, then by given name and
 * surname, and is updated, created or skipped depending on the user's choice. A customer-limit
 * check runs before each new customer is created. The chosen mappings, encoding, profile and
 * substitutions are written back as XML under the CSVImport configuration key, so the next run
 * starts from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Activation;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Tools.CSV;
using EvmeVio.Application.Tools.CSV.Specific;
using EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler.Controls;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler
{
    /// <summary>
    /// Handler specialised for Customer; apart from the registrations made in the constructor it
    /// keeps no state between imports, and each Import call builds its own reader, session and
    /// dialogs.
    /// </summary>
    public class CsvImportHandler:ImportHandler<Application.DataObjects.Customer>
    {
        /// <summary>
        /// This is the XML file where the config will be saved at.
        /// </summary>
        private const string ConfigFile = "CSVImport";

        /// <summary>
        /// Constructor, does the mapping from the CSV Headers to the Customer Propperties.
        /// </summary>
        public CsvImportHandler()
        {
            //Makes debig testing easier, if enabled includes the Customers internal ID.

            if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
            {
                // Registered only when the debug flag is set, so a "CustomerId" column is offered
                // for the internal id only in that mode.
                Map(c => c.Internal.InternalId, "CustomerId");
            }

            // "ImportId" and "ID" are alternative headers for the same property; the value ends up
            // in the "CSV-Import" token that later runs look up by.
            Map(c => c.Internal.ImportId, "ImportId");
            Map(c => c.Internal.ImportId, "ID");
            // If the reader applies this default to rows without an id column, those rows all
            // share "-" and are treated as duplicates by the uniqueness check in Import.
            Default(c => c.Internal.ImportId, "-");

            //Maps Customers name.

            Map(c => c.Name, "Last Name");
            // Several spellings are registered for one property so files with English or German
            // headers can be matched.
            Map(c => c.Name, "Name");
            Map(c => c.Name, "Nachname");

            // GivenName is one of the four properties the mapping dialog marks as required.
            Map(c => c.GivenName, "First Name");
            Map(c => c.GivenName, "Vorname");

            //Maps Genders
            Map(c => c.Gender, "Geschlecht");
            // Gender is also required in the mapping dialog.
            Map(c => c.Gender, "M/W");
            Map(c => c.Gender, "Gender");

            //Maps Customers DOB
            Map(c => c.Birthday, "Geburtstag");
            // Each date-of-birth spelling maps to Birthday, another required property; its default
            // is set at the end of the constructor.
            Map(c => c.Birthday, "Geburtsdatum");
            Map(c => c.Birthday, "Birthday");
            Map(c => c.Birthday, "Birth");
            Map(c => c.Birthday, "Date of Birth");
            Map(c => c.Birthday, "Geb");
            Map(c => c.Birthday, "Geboren");
            Map(c => c.Birthday, "Geb.");

            //Maps Customers Address
            Map(c => c.Address.Street1, "Street");
            // Both the umlaut and the "ss" spelling are listed, so either form of the header
            // matches.
            Map(c => c.Address.Street1, "Straße");
            Map(c => c.Address.Street1, "Strasse");
            Map(c => c.Address.Street1, "Str.");
            // "Plz" and "PLZ" are registered separately, in case matching is case sensitive.
            Map(c => c.Address.Zip, "Plz");
            Map(c => c.Address.Zip, "Zip");
            Map(c => c.Address.Zip, "Postal");
            Map(c => c.Address.Zip, "PLZ");
            Map(c => c.Address.Zip, "Postleitzahl");
            Map(c => c.Address.Zip, "Postcode");
            // City accepts five header variants.
            Map(c => c.Address.City, "Stadt");
            Map(c => c.Address.City, "Wohnort");
            Map(c => c.Address.City, "Ort");
            Map(c => c.Address.City, "Town");
            Map(c => c.Address.City, "City");
            // Country accepts English and German headers.
            Map(c => c.Address.Country, "Country");
            Map(c => c.Address.Country, "Land");

            //Maps Customers Contact
            Map(c => c.Contact.Phone, "Phone");
            // Private landline spellings; the business variants below map to PhoneBusiness
            // instead.
            Map(c => c.Contact.Phone, "Telefon");
            Map(c => c.Contact.Phone, "Tel");
            Map(c => c.Contact.Phone, "Festnetz");
            Map(c => c.Contact.Phone, "Tel.");
            // Business phone; "Telefon2" is treated as the business number too.
            Map(c => c.Contact.PhoneBusiness, "Phone Business");
            Map(c => c.Contact.PhoneBusiness, "Telefon Geschäftlich");
            Map(c => c.Contact.PhoneBusiness, "Tel. Geschäftlich");
            Map(c => c.Contact.PhoneBusiness, "Tel. Gesch.");
            Map(c => c.Contact.PhoneBusiness, "Telefon2");
            // Mobile spellings, including the lowercase "mobile".
            Map(c => c.Contact.Cellular, "Cellular");
            Map(c => c.Contact.Cellular, "Handy");
            Map(c => c.Contact.Cellular, "Mobiltelefon");
            Map(c => c.Contact.Cellular, "Cellphone");
            Map(c => c.Contact.Cellular, "Mobil");
            Map(c => c.Contact.Cellular, "mobile");
            // Business mobile; "Mobil2" is treated as the business mobile.
            Map(c => c.Contact.CellularBusiness, "CellularBusiness");
            Map(c => c.Contact.CellularBusiness, "Mobil geschäftlich");
            Map(c => c.Contact.CellularBusiness, "Mobil geschaeftlich");
            Map(c => c.Contact.CellularBusiness, "Mobil gesch.");
            Map(c => c.Contact.CellularBusiness, "Mobil2");
            // Only one header is registered for fax.
            Map(c => c.Contact.Fax, "Fax");
            // Email accepts five header variants.
            Map(c => c.Contact.Email, "E-Mail");
            Map(c => c.Contact.Email, "Email");
            Map(c => c.Contact.Email, "Mail");
            Map(c => c.Contact.Email, "Mailadresse");
            Map(c => c.Contact.Email, "Emailadresse");

            // Mail consent accepts three header names.
            Map(c => c.AllowMails, "AllowMails");
            Map(c => c.AllowMails, "EmailOptIn");
            Map(c => c.AllowMails, "OptIn");

            // Marketing mail consent, kept separate from AllowMails.
            Map(c => c.AllowMarketingMails, "AllowMarketingMails");
            Map(c => c.AllowMarketingMails, "EmailMarketingOptIn");

            // Only the single header "Skype" is registered.
            Map(c => c.Contact.SkypeName, "Skype");

            // Only the exact header "GroupFitnessOnly" is registered.
            Map(c => c.GroupFitnessOnly, "GroupFitnessOnly");

            // Customer code accepts three German header variants.
            Map(c => c.CustomerCode, "Kundennummer");
            Map(c => c.CustomerCode, "KundenNr");
            Map(c => c.CustomerCode, "KD-Nr");

            // -1 is the customer code used when the file supplies none.
            Default(c => c.CustomerCode, -1);

            //CRM Information
            Map(c => c.CRMInformation.CRMLocationId, "StandortID");
            // A category read from the file takes precedence; CreateCustomer and
            // CreateImportCustomer only fall back to the dialog's profile when this stays empty.
            Map(c => c.CRMInformation.CRMCategoryId, "Profil");
            // Each contract date gets DateTimeMinValue as its default so the property is never
            // left unset.
            Map(c => c.CRMInformation.ValidFrom, "VertragAb");
            Default(c => c.CRMInformation.ValidFrom, ApplicationHelperTools.DateTimeMinValue);
            Map(c => c.CRMInformation.ValidTill, "VertragBis");
            Default(c => c.CRMInformation.ValidTill, ApplicationHelperTools.DateTimeMinValue);
            Map(c => c.CRMInformation.SuspendedUntil, "VertragspauseBis");
            Default(c => c.CRMInformation.SuspendedUntil, ApplicationHelperTools.DateTimeMinValue);
            Map(c => c.CRMInformation.SuspendedFrom, "VertragspauseAb");
            Default(c => c.CRMInformation.SuspendedFrom, ApplicationHelperTools.DateTimeMinValue);
            Map(c => c.CRMInformation.CancellationDate, "VertragGekündigtAm");
            Default(c => c.CRMInformation.CancellationDate, ApplicationHelperTools.DateTimeMinValue);
            Map(c => c.CRMInformation.ExternalContractDescription, "Vertragsbezeichnung");
            // Only the German header names are registered for the check-in fields.
            Map(c => c.CRMInformation.CheckInRestriction, "CheckInBeschränkung");
            Map(c => c.CRMInformation.CheckInDenied, "CheckInVerweigern");
            // CheckInDenied defaults to false, so check-in stays allowed when the column is
            // absent.
            Default(c => c.CRMInformation.CheckInDenied, false);

            //Additional Informations
            Map(c => c.AdditionalInfo.Other, "Bemerkungen");
            // Keywords come from "Schlagworte"; remarks come from "Bemerkungen".
            Map(c => c.AdditionalInfo.Keywords, "Schlagworte");
            // The last check-in date is carried over from the file when the column is mapped.
            Map(c => c.ImportLastCheckIn, "LetzterCheckin");

            //Banking

            Map(c => c.Banking.IBAN, "IBAN");
            // IBAN and BIC each have a single header name.
            Map(c => c.Banking.BIC, "BIC");
            // Account number accepts three header variants.
            Map(c => c.Banking.AccountNumber, "Kontonummer");
            Map(c => c.Banking.AccountNumber, "Konto");
            Map(c => c.Banking.AccountNumber, "Kto");
            Map(c => c.Banking.AlternativeAccountHolder, "Alternativer Kontoinhaber");
            // The bank code is mapped from "Bankleitzahl" or its abbreviation "BLZ".
            Map(c => c.Banking.BankIdendificationCode, "Bankleitzahl");
            Map(c => c.Banking.BankIdendificationCode, "BLZ");
            // The bank name accepts three header variants.
            Map(c => c.Banking.BankName, "Geldinstitut");
            Map(c => c.Banking.BankName, "Bank");
            Map(c => c.Banking.BankName, "Kreditinstitut");

            // Birthday and GivenName get defaults although both are marked required; GivenName
            // falls back to a single space, not an empty string.
            Default(c => c.Birthday, ApplicationHelperTools.DateTimeMinValue);
            Default(c => c.GivenName, " ");
        }

        /// <summary>
        /// Adds a new token to the customers token Stack.
        /// </summary>
        /// <param name="customer">The customer to whom the token Stack will be added to.</param>
        /// <param name="session">The current Customer session.</param>
        /// <param name="id">The token to be added.</param>
        private void AddToken(Application.DataObjects.Customer customer, int session, string id)
        {
            // Tokens are rewritten as a whole set: the existing tokens, or an empty list when the
            // lookup returns null, are copied and the new one is appended.
            var currentTokens = customer.GetRelatedTokens(session);
            var newTokens = currentTokens == null
                                ? new List<CustomerToken>()
                                : new List<CustomerToken>(currentTokens);
            // "CSV-Import" is the same token type that Import passes to
            // FromCustomerIdentificationToken, which is how a later run finds this customer by its
            // import id.
            newTokens.Add(new CustomerToken("CSV-Import", id));
            // The combined array is passed in one call, so the customer keeps its earlier tokens
            // next to the new one.
            customer.CreateTokenDbEntries(session, newTokens.ToArray());
        }

        #region Overrides of ImportHandler

        /// <summary>
        /// Imports the Customers from a given CSV file.
        /// </summary>
        /// <param name="descriptor">The path to the CSV file.</param>
        public override void Import(string descriptor)
        {
            // The public entry always starts with UTF-8 and without force. A different saved
            // encoding therefore makes the first pass restart itself.
            Import(descriptor, Encoding.UTF8);
        }

        /// <summary>
        /// Reverses EncodingToString for its four names. Any other string, including the empty one
        /// used when no configuration exists, yields UTF-8.
        /// </summary>
        private Encoding StringToEncoding(string str)
        {
            if (str == "UTF8")
            {
                return Encoding.UTF8;
            }
            if (str == "UTF16")
            {
                return Encoding.Unicode;
            }
            if (str == "UTF32")
            {
                return Encoding.UTF32;
            }
            if (str == "Windows")
            {
                // Encoding.Default is the system's ANSI code page on .NET Framework, which is what
                // "Windows" stands for here.
                return Encoding.Default;
            }
            return Encoding.UTF8;
        }

        /// <summary>
        /// Produces the names StringToEncoding understands. An unrecognised encoding becomes an
        /// empty string, which is read back as UTF-8 on the next run.
        /// </summary>
        private string EncodingToString(Encoding enc)
        {
            if (Encoding.UTF8.Equals(enc))
            {
                return "UTF8";
            }
            if (Encoding.Unicode.Equals(enc))
            {
                return "UTF16";
            }
            if (Encoding.UTF32.Equals(enc))
            {
                return "UTF32";
            }
            if (Encoding.Default.Equals(enc))
            {
                return "Windows";
            }
            return String.Empty;
        }

        /// <summary>
        /// force is true only on restarts triggered by restartImport, so a saved encoding that
        /// differs from enc cannot cause another restart in an endless loop.
        /// </summary>
        private void Import(string descriptor, Encoding enc, bool force = false)
        {
            // The reminder configuration is read once and reused for every imported row.
            Application.Reminder.ReminderConfig reminderConfiguration = Application.Reminder.Configuration.GetConfiguration();
            // Keeps the last per-customer progress text so the row error message can say which
            // customer failed.
            string line2temp = "";
            // Created up front so the finally block can close it on every exit path. It is only
            // shown once the mapping dialog returns OK.
            WindowsShellProgressDialog wndProgressDialog = new WindowsShellProgressDialog()
            {
                AutoClose = false,
                CancelButton = false,
                MinimizeButton = false,
                Modal = false,
                ProgressBar = true,
                ShowTimeRemaining = false,
                Maximum = 100,
                Marquee = false
            };
            try
            {
                // Action for restart dialog
                var restartImport = new Action<Encoding>(e =>
                {
                    // The restart runs from a one-shot System.Threading.Timer callback, not
                    // through a direct recursive call. The callback re-enters Import with force
                    // set through InvokeSafe on the current action control.
                    var t = new System.Threading.Timer(o =>
                    {
                        EvmeVioUI.Instance.GetCurrentActionControl().InvokeSafe(() => Import(descriptor, e, true));
                    });
                    // Due time 1 ms and period -1 (infinite) make the timer fire exactly once.
                    t.Change(TimeSpan.FromMilliseconds(1), TimeSpan.FromMilliseconds(-1));
                });

                // One database session and one reader cover the whole run. The reader is opened
                // with enc before the saved encoding is known, so a restart has to reopen the
                // file.
                using (DatabaseSession session = new DatabaseSession())
                {
                    using (CustomerCsvFileReader csvFileReader = new CustomerCsvFileReader(descriptor, enc))
                    {
                        // The configuration is raw XML text. Its root carries the encoding and
                        // customerProfile attributes written further down, and TryMap and
                        // SetSubstitutions read the mapping and substitutions from the same text.
                        var conf = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(ConfigFile);
                        string savedEncoding = "";
                        string customerProfile = "";
                        if (!String.IsNullOrEmpty(conf))
                        {
                            var xml = XDocument.Parse(conf).Root;
                            if (xml != null)
                            {
                                XAttribute encAttr = xml.Attribute("encoding");
                                XAttribute profileAttr = xml.Attribute("customerProfile");
                                if (encAttr != null)
                                {
                                    savedEncoding = encAttr.Value;
                                }
                                if (profileAttr != null)
                                {
                                    customerProfile = profileAttr.Value;
                                }
                            }
                        }

                        // Check if a different encoding was saved and restart dialog
                        Encoding newEnc = StringToEncoding(savedEncoding);
                        // Example: the saved encoding is "UTF16" and the public Import passed
                        // UTF-8, so the import restarts with Unicode and force=true, and this pass
                        // returns. With no saved configuration both sides are UTF-8 and the import
                        // continues.
                        if (!force && (newEnc.Equals(enc) == false))
                        {
                            restartImport(newEnc);
                            return;
                        }

                        // The separator must be set before the header row is read. Files ending in
                        // ".txt", in any letter case, use commas; every other file, such as
                        // ".csv", uses semicolons.
                        csvFileReader.Seperator = descriptor.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) ? ',' : ';';

                        //Read the header from teh CSV file.

                        CsvRow header = new CsvRow();
                        // The first row is consumed as the header. Later, header.IndexOf turns
                        // each mapped header name back into a column index.
                        csvFileReader.ReadRow(header);

                        //Create the Mapping dialog and try to map Customer Properties to the headers.

                        var mappingPage = new ucImportMapping(TryMap(header, conf), header, enc, customerProfile);
                        // Restores the substitutions saved in the previous run from the same
                        // configuration text.
                        mappingPage.SetSubstitutions(conf);
                        mappingPage.SetRequired(c => c.GivenName);
                        mappingPage.SetRequired(c => c.Name);
                        mappingPage.SetRequired(c => c.Birthday);
                        mappingPage.SetRequired(c => c.Gender);

                        // When the user switches encoding in the dialog, the restart is scheduled
                        // right away, and ret stops this pass once the dialog closes with OK.
                        bool ret = false;
                        mappingPage.EncodingChanged += e =>
                        {
                            ret = true;
                            restartImport(e);
                        };
                        // Profile changes are captured in the local variable. It feeds customer
                        // creation and is saved into the configuration.
                        mappingPage.CustomerProfileChanged += e => customerProfile = e;

                        //The config was successfull, lets do the import.

                        if (EvmeVioUI.Instance.ShowDialog(mappingPage, "Import Mapping", 500, 510, true, true) == DialogResult.OK)
                        {
                            // A restart is already queued, so this pass must not import with the
                            // old encoding.
                            if (ret)
                            {
                                return;
                            }
                            // The progress window is shown before validation; if validation fails,
                            // the return still reaches the finally block that closes it.
                            wndProgressDialog.Show();

                            wndProgressDialog.Line1 = Localization.Application.CSVImport_ImportingMessage;
                            wndProgressDialog.Title = Localization.Application.CSVImport_ImportCustomers;

                            // Invalid mappings abort the run before anything is read or saved.
                            if (!mappingPage.ValidateMappings())
                            {
                                EvmeVioUI.Instance.ShowWarning(SystemStrings.CSVImport_ConfigError, SystemStrings.CSVImport_ConfigErrorDescription, false);
                                return;
                            }


                            //Add mappings to CSV reader.

                            Dictionary<string, string> mappings = mappingPage.GetMappings();

                            // Keys are property paths and values are header names; each header
                            // name is translated to its column position in the header row.
                            foreach (var mapping in mappings)
                            {
                                csvFileReader.AddMapping(mapping.Key, header.IndexOf(mapping.Value));
                            }

                            //Add Defaults to CSV reader, those need to match the actual customer property type.

                            foreach (var defaults in GetDefaults())
                            {
                                // GetDefaults supplies the values that the reader uses for
                                // properties missing from a row.
                                csvFileReader.AddDefault(defaults.Key, defaults.Value);
                            }

                            // Substitutions are keyed by mapping entry. Each value is a list of
                            // pairs cast to the CSV tool's own Tuple type, which the reader takes
                            // and which is saved later.
                            var subtitutions = mappingPage.GetSubstitutions();
                            foreach (var substitution in subtitutions)
                            {
                                csvFileReader.AddSubstitutions(substitution.Key, substitution.Value.Select(s => (Application.Tools.CSV.Specific.Tuple<string, string>)s));
                            }

                            //Read the required customers from the file.
                            wndProgressDialog.Line2 = Localization.Application.CSVImport_ProcessingFileMessage;
                            // All rows are parsed into memory at once. Parse problems come back as
                            // one text log, shown as a warning, and the import goes on with the
                            // customers that were read.
                            List<Application.DataObjects.Customer> toBeImports = csvFileReader.ReadCustomers();
                            if (!String.IsNullOrEmpty(csvFileReader.EncounteredErrors))
                            {
                                EvmeVioUI.Instance.ShowWarning(Localization.Application.CsvImportHandler_CSVImportLogHeadline, csvFileReader.EncounteredErrors, false);
                            }

                            //Check if all ID's are unique

                            int distinctImportIds = toBeImports.Select(c => c.Internal.ImportId).Where(c => !String.IsNullOrEmpty(c)).Distinct().Count();

                            // Groups are built by import id, including the empty or null id, and
                            // only the groups with more than one row are kept. They are evaluated
                            // lazily when the question text is built.
                            var toBeImportsDuplicate = toBeImports.GroupBy(c => c.Internal.ImportId, c => c).Where(c => c.Count() > 1);

                            bool doImport;

                            if (toBeImports.Count != distinctImportIds)
                            {
                                // The message lists at most 20 "GivenName,Name" entries from the
                                // duplicate groups. Answering anything but Yes skips the import,
                                // but the mappings are still saved and the completion message is
                                // still shown.
                                doImport = EvmeVioUI.Instance.ShowQuestion(Localization.Application.CSVImport_ImportWithoutIDMessage + " \r\n "
                                                                     + Localization.Application.CSVImport_ImportWithoutIDMessage2
                                                                     + " \r\n" +
                                                                     String.Join("\r\n",
                                                                                 toBeImportsDuplicate
                                                                                     .SelectMany(c => c)
                                                                                     .Take(20)
                                                                                     .Select(
                                                                                         c =>
                                                                                         c.GivenName + "," + c.Name)
                                                                                     .ToArray())) == DialogResult.Yes;
                            }
                            else
                            {
                                doImport = true;
                            }

                            //Save the mappings

                            XDocument xmlMapping = DictionaryToXml(mappings);

                            //Additionally save substitutions and encoding
                            if (xmlMapping.Root != null)
                            {
                                // Stores the encoding of this pass, which after a restart is the
                                // one the user picked, so the next run opens the file with it
                                // directly.
                                xmlMapping.Root.SetAttributeValue("encoding", EncodingToString(enc));
                                xmlMapping.Root.SetAttributeValue("customerProfile", customerProfile);
                                foreach (var substitution in subtitutions)
                                {
                                    // Each substitution becomes a <substitution
                                    // mappingEntry="..."> element with one attribute per pair.
                                    // Item1 must be a valid XML name, or the XName conversion
                                    // throws and the outer catch reports it. Repeated Item1 values
                                    // keep only the last Item2.
                                    XElement subXml = new XElement("substitution");
                                    subXml.SetAttributeValue("mappingEntry", substitution.Key);
                                    foreach (Application.Tools.CSV.Specific.Tuple<string, string> desc in substitution.Value.Select(s => (Application.Tools.CSV.Specific.Tuple<string, string>)s))
                                    {
                                        subXml.SetAttributeValue(desc.Item1, desc.Item2);
                                    }
                                    xmlMapping.Root.Add(subXml);
                                }

                                // Replaces the whole stored configuration for this key with the
                                // new XML.
                                EvmeVioApplication.Instance.Configuration.SaveUserConfiguration(ConfigFile, xmlMapping.ToString());
                            }

                            // Counts rows that threw. It drives both the early stop and the choice
                            // of completion message.
                            int errors = 0;

                            if (doImport)
                            {
                                // Progress counts one step per parsed customer; c is advanced only
                                // when a row finishes without an exception.
                                wndProgressDialog.Maximum = toBeImports.Count;
                                int c = 0;
                                Application.DataObjects.Customer lastCustomer = null;

                                // The limit is read once. The upgrade dialog may raise it during
                                // the loop.
                                int currentCustomerLimit = UpgradeService.Instance.CurrentCustomerLimit;
                                //negative currentActiveCustomer is used as indication that Customer were not counted
                                int currentActiveCustomers = -1;

                                foreach (var customerToImport in toBeImports)
                                {
                                    try
                                    {
                                        // The same text goes to the dialog and to line2temp, which
                                        // the catch block reuses.
                                        wndProgressDialog.Line2 = line2temp = string.Format(Localization.Application.CSVImport_ImportingCustomerMessage
                                                                  , customerToImport.Name, customerToImport.GivenName);
                                        wndProgressDialog.Line3 = Localization.Application.CSVImport_DataMatching;

                                        Application.DataObjects.Customer existingCustomer = null;

                                        //We try to find the customer first by importID, then by name,...

                                        if (!String.IsNullOrEmpty(customerToImport.Internal.ImportId))
                                        {
                                            // A non-empty import id is looked up as a "CSV-Import"
                                            // token. IsImported is set whether or not a customer
                                            // is found.
                                            existingCustomer = Application.DataObjects.Customer.FromCustomerIdentificationToken(session.SessionId, "CSV-Import", customerToImport.Internal.ImportId);
                                            customerToImport.Internal.IsImported = true;
                                        }

                                        //If we could not find the customer by import ID we found multiple cusomters with the same name,...

                                        if (existingCustomer == null)
                                        {
                                            // Zero customers with the same name means a plain
                                            // create; one or more means the user has to pick.
                                            List<Application.DataObjects.Customer> customersWithSameName = Application.DataObjects.Customer.GetCustomerByName(customerToImport.GivenName, customerToImport.Name, session.SessionId);
                                            if (customersWithSameName.Count == 0)
                                            {
                                                // The limit is checked only on limited licences and
                                                // only before a creation. Declining the upgrade ends
                                                // the whole import with no completion message; the
                                                // finally block still closes the progress window.
                                                if (UpgradeService.Instance.IsCustomerLimited && CheckLimit(currentCustomerLimit, ref currentActiveCustomers))
                                                {
                                                    var customerLimitWarning = new CustomerLimitWarning(currentCustomerLimit, currentActiveCustomers);

                                                    customerLimitWarning.ShowDialog();

                                                    if (customerLimitWarning.UpgradeStatus == UpgradeStatus.AnyUpgrade)
                                                    {
                                                        currentCustomerLimit = customerLimitWarning.MaxCustomers;
                                                    }
                                                    else
                                                    {
                                                        // Silent exit without message
                                                        return;
                                                    }
                                                }

                                                //Yes we are save to create the customer.
                                                lastCustomer = CreateCustomer(wndProgressDialog, session, customerProfile, customerToImport);
                                                // Keeps the local count of active customers current,
                                                // so CheckLimit can compare locally after the first
                                                // service call.
                                                currentActiveCustomers += 1;
                                            }
                                            else
                                            {
                                                // Progress is paused while the selection dialog is
                                                // open. UpdateCustomer and CreateImportCustomer
                                                // resume it.
                                                wndProgressDialog.Line3 = Localization.Application.CSVImport_SelectCustomer;
                                                wndProgressDialog.Pause();

                                                ucSelectUser selectUser = new ucSelectUser(customersWithSameName, customerToImport);

                                                var result = EvmeVioUI.Instance.ShowDialog(selectUser, Localization.Application.CSVImport_CustomerSelection, 600, 300, true, true);
                                                // OK with a chosen customer overwrites that customer
                                                // with the mapped values from this row.
                                                if (result == DialogResult.OK && selectUser.Customer != null)
                                                {
                                                    //Overwrite chosen customer.
                                                    lastCustomer = UpdateCustomer(wndProgressDialog, session, mappings, customerToImport, selectUser);
                                                }
                                                else if (result == DialogResult.Cancel)
                                                {
                                                    // Cancel in the selection dialog means "create a new
                                                    // customer", so it goes through the same limit check
                                                    // as the create branch.
                                                    if (UpgradeService.Instance.IsCustomerLimited && CheckLimit(currentCustomerLimit, ref currentActiveCustomers))
                                                    {
                                                        var customerLimitWarning = new CustomerLimitWarning(currentCustomerLimit, currentActiveCustomers);

                                                        customerLimitWarning.ShowDialog();

                                                        if (customerLimitWarning.UpgradeStatus == UpgradeStatus.AnyUpgrade)
                                                        {
                                                            currentCustomerLimit = customerLimitWarning.MaxCustomers;
                                                        }
                                                        else
                                                        {
                                                            // Silent exit without message
                                                            return;
                                                        }
                                                    }

                                                    //Create new customer.
                                                    lastCustomer = CreateImportCustomer(wndProgressDialog, session, customerProfile, customerToImport);
                                                    currentActiveCustomers += 1;
                                                }
                                                else if (result == DialogResult.Ignore)
                                                {
                                                    //next
                                                    continue;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A customer found by token is updated directly, with
                                            // no selection dialog and no limit check, since no
                                            // customer is added.
                                            wndProgressDialog.Line3 = Localization.Application.CSVImport_EditCustomer;

                                            //We already know that customer,... Overwrite customers with current values,...

                                            foreach (var mapping in mappings)
                                            {
                                                // Only properties that have a mapping are copied;
                                                // all other fields of the stored customer stay as
                                                // they are.
                                                SetProperty(mapping.Key, existingCustomer, GetPropertyValue(mapping.Key, customerToImport));
                                            }

                                            existingCustomer.UpdateDbEntry(session.SessionId);

                                            lastCustomer = existingCustomer;
                                        }

                                        //If the last Customer is not null or the user skipped we do run a reminder check.

                                        if (lastCustomer != null)
                                        {
                                            // Reminders are recalculated for the customer that was
                                            // just created or updated, and only when the reminder
                                            // feature is active.
                                            if (reminderConfiguration.IsActive)
                                            {
                                                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session.SessionId, lastCustomer);
                                            }
                                        }

                                        // The progress value equals the number of rows completed
                                        // without an exception; the error message below relies on
                                        // it.
                                        wndProgressDialog.Value = c = c + 1;
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failing row is reported and the loop moves on to the
                                        // next row.
                                        errors++;
                                        EvmeVioUI.Instance.ShowError(Localization.Application.CSVImport_ImportErrorHeadline, Localization.Application.CSVImport_ImportErrorMessage + " \r\n" +
                                                                               (wndProgressDialog.Value + 2) + ": " + line2temp + "\r\n" + ex.Message, ex, allowSupportEmail: true);

                                        //Break on 5% errors or 5 errors
                                        if (errors > toBeImports.Count * 0.05 || (errors > 5 && errors >= wndProgressDialog.Value))
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                            // The completion message only tells whether any row failed; the
                            // details were already shown per row.
                            if (errors == 0)
                            {
                                EvmeVioUI.Instance.ShowConfirm(Localization.Application.CSVImport_ImportCompleteMessage);
                            }
                            else
                            {
                                EvmeVioUI.Instance.ShowConfirm(Localization.Application.CSVImport_ImportCompleteMessageWithErrors);
                            }
                        }
                    }

                    // Reached only when the mapping dialog did not return OK or the run finished
                    // normally; every return above skips it.
                    wndProgressDialog.Value = wndProgressDialog.Maximum;
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-row loop, such as malformed configuration XML,
                // reader errors or a failing save, and aborts the whole import.
                EvmeVioUI.Instance.ShowError(Localization.Application.CSVImport_ImportErrorHeadline, Localization.Application.CSVImport_ImportErrorMessage + " \r\n" + ex.Message, ex, allowSupportEmail: true);
            }
            finally
            {
                // Closes the progress window on every path, including the early returns for
                // restarts, validation failures and the limit exit.
                wndProgressDialog.Close();
            }
        }

        /// <summary>
        /// The first call (counter still -1) or any call with the counter at 0 asks the service,
        /// which reports the real active count through the out parameter. Later calls compare the
        /// locally incremented count with the limit. Example: limit 100 and 98 active, two
        /// creations reach 100, and the next check reports the limit as reached.
        /// </summary>
        private static bool CheckLimit(int currentCustomerLimit, ref int currentActiveCustomers)
        {
            bool limitReached = false;
            if (currentActiveCustomers <= 0)
            {
                limitReached = UpgradeService.Instance.CustomerLimitReached(out currentActiveCustomers);
            }
            else if (currentActiveCustomers >= currentCustomerLimit)
            {
                limitReached = true;
            }
            return limitReached;
        }

        /// <summary>
        /// Creates a new customer.
        /// </summary>
        /// <param name="progressDialog">The progress dialog to be updated.</param>
        /// <param name="session">The current session to which the data should written.</param>
        /// <param name="customerProfile">A profile read from a CSV read setting or regardless of everything a default profile.</param>
        /// <param name="customerToImport">The customer to be added.</param>
        /// <returns>The Import customer.</returns>
        private Application.DataObjects.Customer CreateCustomer(WindowsShellProgressDialog progressDialog, DatabaseSession session, string customerProfile, Application.DataObjects.Customer customerToImport)
        {
            // Used for rows with no match by token or name.
            progressDialog.Line3 = Localization.Application.CSVImport_CreateNewCustomer;

            //Create a new Customer.

            customerToImport.Internal.InternalId = ApplicationHelperTools.CreateId();

            //This ensures that the data is related to the current location and we use the default profile set at CSV import time.

            if (EvmeVioApplication.Instance.CRM.CurrentLocation != null)
            {
                // The current location always overrides a location id read from the file.
                customerToImport.CRMInformation.CRMLocationId = EvmeVioApplication.Instance.CRM.CurrentLocation.Id;
            }

            // The profile chosen in the mapping dialog only fills an empty category. A category
            // mapped from the "Profil" column wins.
            if (String.IsNullOrEmpty(customerToImport.CRMInformation.CRMCategoryId))
            {
                customerToImport.CRMInformation.CRMCategoryId = customerProfile;
            }


            // The customer gets its new internal id before the database entry is created.
            customerToImport.CreateDbEntry(session.SessionId);

            Application.DataObjects.Customer lastCustomer = customerToImport;

            // The token is added after the database entry exists, and it uses the row's import id
            // even when that is empty or the default.
            AddToken(customerToImport, session.SessionId, customerToImport.Internal.ImportId);

            return lastCustomer;
        }


        /// <summary>
        /// Updates an already existing Customer.
        /// </summary>
        /// <param name="progressDialog">The progress dialog to be updated.</param>
        /// <param name="session">The current session to which the data should be written.</param>
        /// <param name="mappings">The CSV to Customer Object mappings.</param>
        /// <param name="customerToImport">The data read from the CSV file that should overwrite the data in the database with the same internal ID.</param>
        /// <param name="selectUser">The dialog that allows to select the Customer which should be overwritten.</param>
        private Application.DataObjects.Customer UpdateCustomer(WindowsShellProgressDialog progressDialog, DatabaseSession session, Dictionary<string, string> mappings, Application.DataObjects.Customer customerToImport, ucSelectUser selectUser)
        {
            // Resumes the progress that Import paused before opening the selection dialog.
            progressDialog.Resume();

            //Overwrite chosen customer.
            foreach (var mapping in mappings)
            {
                // Copies only the mapped properties from the parsed row onto the customer chosen
                // in the dialog.
                SetProperty(mapping.Key, selectUser.Customer, GetPropertyValue(mapping.Key, customerToImport));
            }

            selectUser.Customer.UpdateDbEntry(session.SessionId);

            Application.DataObjects.Customer lastCustomer = selectUser.Customer;

            // The token id is read from the selected customer after the mapped values were copied,
            // so it is the file's import id only if that column was mapped.
            AddToken(selectUser.Customer, session.SessionId, selectUser.Customer.Internal.ImportId);

            return lastCustomer;
        }

        /// <summary>
        /// Inserted if the user missclicks on the new customer wizard and choose to create a new customer.
        /// </summary>
        /// <param name="progressDialog">The progress dialog to be updated.</param>
        /// <param name="session">The current session to which the data should written.</param>
        /// <param name="customerProfile">A profile read from a CSV read setting or regardless of everything a default profile.</param>
        /// <param name="customerToImport">The customer to create.</param>
        /// <returns>The Import customers.</returns>
        private Application.DataObjects.Customer CreateImportCustomer(WindowsShellProgressDialog progressDialog, DatabaseSession session, string customerProfile, Application.DataObjects.Customer customerToImport)
        {
            // Does the same steps as CreateCustomer, but first resumes the progress paused for the
            // selection dialog and leaves Line3 unchanged.
            progressDialog.Resume();

            customerToImport.Internal.InternalId = ApplicationHelperTools.CreateId();

            //This ensures that the data is related to the current location.

            if (EvmeVioApplication.Instance.CRM.CurrentLocation != null)
            {
                // The current location again overrides any location id read from the file.
                customerToImport.CRMInformation.CRMLocationId = EvmeVioApplication.Instance.CRM.CurrentLocation.Id;
            }

            if (String.IsNullOrEmpty(customerToImport.CRMInformation.CRMCategoryId))
            {
                // Fills the category from the dialog's profile only when the file gave none.
                customerToImport.CRMInformation.CRMCategoryId = customerProfile;
            }

            customerToImport.CreateDbEntry(session.SessionId);

            Application.DataObjects.Customer lastCustomer = customerToImport;

            // Registers the "CSV-Import" token so a later import of the same id finds this
            // customer directly.
            AddToken(customerToImport, session.SessionId, customerToImport.Internal.ImportId);

            return lastCustomer;
        }

        #endregion
    }
}
