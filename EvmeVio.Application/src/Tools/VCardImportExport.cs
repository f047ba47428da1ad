/*
 * Imports a vCard file into a Customer record. It reads the file line by line, parses it with
 * LumiSoft's vCard, and matches an existing customer in this order: UID as id, then UID as a
 * "vCard" token, then any e-mail address, then a single name-and-birthdate hit. If none matches,
 * it creates a new customer. It then copies names, gender, address, e-mail, phones and Skype name
 * onto the customer, saves it, replaces its vCard token with the UID, and refreshes reminders. The
 * one-argument overload wraps all of this in its own DatabaseSession.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using LumiSoft.Net.Mime.vCard;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Tools
{
    public static class VCardImportExport
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(VCardImportExport));

        public static Customer ImportFromVCardFile(int session, String filename, Encoding encoding = null)
        {
            if (encoding == null)
                encoding = Encoding.UTF8;

            if (!File.Exists(filename))
                return null;
            try
            {
                var card = new vCard();
                var lines = new List<string>();
                var charsetError = false;
                using (var sr = new StreamReader(filename, encoding))
                {
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Grouped lines lose their group prefix, so "item1.TEL;WORK:123" becomes
                        // "TEL;WORK:123". A line with no dot keeps its full text, because IndexOf
                        // gives -1 and Substring(0) changes nothing.
                        if (line.StartsWith("item"))
                            line = line.Substring(line.IndexOf(".", 0, StringComparison.Ordinal) + 1);

                        // The check only fires while reading as UTF-8. The retry passes code page
                        // 1252, so the recursive call cannot trigger it again and recurses at most
                        // once.
                        if (encoding.Equals(Encoding.UTF8) && line.Contains("Windows-1252"))
                        {
                            charsetError = true;
                            break;
                        }
                        lines.Add(line);
                    }
                }
                if (charsetError)
                    return ImportFromVCardFile(session,filename, Encoding.GetEncoding(1252));

                card.ParseStrings(lines);

                Customer c = null;
                var uid = card.UID;
                // A UID is looked up first as a customer id and then as a "vCard" identification
                // token. A card without UID skips both steps.
                if (!String.IsNullOrEmpty(uid))
                {
                    c = Customer.GetCustomerById(session, uid);
                    if (c == null)
                    {
                        c = Customer.FromCustomerIdentificationToken(session, "vCard",
                                                                           uid);
                    }
                }
                if (c == null && card.EmailAddresses != null)
                {
                    foreach (EmailAddress email in card.EmailAddresses)
                    {
                        c = Customer.GetCustomerByEMail(email.Email, session);
                        if (c != null)
                            break;
                    }
                }
                if (c == null)
                {
                    Customer[] customers = Customer.GetCustomers(session, card.Name.FirstName, card.Name.LastName, card.BirthDate);
                    // Only an unambiguous match is used. Zero or several customers with the same
                    // first name, last name and birthdate fall through to creating a new customer.
                    if ((customers != null)&&(customers.Length == 1))
                    {
                        c = customers[0];
                    }
                }
                var customerIsNew = false;
                if (c == null)
                {
                    // A new customer gets a fresh internal id here. DbId stays unset, which later
                    // selects CreateDbEntry over UpdateDbEntry.
                    c = new Customer{Internal = {InternalId = ApplicationHelperTools.CreateId()}};
                    customerIsNew = true;
                }
                // Names are overwritten on every import. The birthday is set only for new
                // customers, so a re-import never changes a stored birthday. A missing card
                // birthday (DateTime.MinValue) is stored as the application's own minimum date.
                c.GivenName = card.Name.FirstName;
                c.Name = card.Name.LastName;
                if (customerIsNew)
                {
                    c.Birthday = (card.BirthDate == DateTime.MinValue) ? ApplicationHelperTools.DateTimeMinValue : card.BirthDate;
                }

                // Only a Title equal to "frau", ignoring case, gives Female. Any other title, and
                // an empty or missing one, gives Male.
                c.Gender = ((string.IsNullOrEmpty(card.Title) || card.Title.ToLower() != "frau") ? (int)Customer.GenderType.Male : (int)Customer.GenderType.Female);

                // The preferred address wins, else the first one. An empty list gives null and
                // leaves the stored address untouched.
                var address =
                    card.Addresses.Cast<DeliveryAddress>().FirstOrDefault(a => a.AddressType == DeliveryAddressType_enum.Preferred) ??
                    (card.Addresses.Count==0 ? null : card.Addresses.Cast<DeliveryAddress>().First());
                if (address != null)
                {
                    c.Address.Street1 = address.Street;
                    c.Address.Street2 = address.ExtendedAddress;
                    c.Address.Zip = address.PostalCode;
                    c.Address.City = address.Locality;
                    c.Address.Country = address.Country;
                }

                if (card.EmailAddresses != null && card.EmailAddresses.Count > 0)
                {
                    var email =
                        card.EmailAddresses.Cast<EmailAddress>().FirstOrDefault(e => e.EmailType == EmailAddressType_enum.Preferred);
                    // The preferred e-mail is used if one is flagged, otherwise the first in the
                    // list.
                    c.Contact.Email = email == null ? card.EmailAddresses[0].Email : email.Email;
                }
                if (card.PhoneNumbers != null && card.PhoneNumbers.Count > 0)
                {
                    // Phone types are bit flags tested with a mask, so one number flagged Home and
                    // Work fills both Phone and PhoneBusiness. A type with no matching number
                    // keeps its old value.
                    PhoneNumber ph = card.PhoneNumbers.Cast<PhoneNumber>().FirstOrDefault(p => (p.NumberType & PhoneNumberType_enum.Home) == PhoneNumberType_enum.Home);
                    if (ph != null)
                        c.Contact.Phone = ph.Number;

                    PhoneNumber wph = card.PhoneNumbers.Cast<PhoneNumber>().FirstOrDefault(p => (p.NumberType & PhoneNumberType_enum.Work) == PhoneNumberType_enum.Work);
                    if (wph != null)
                        c.Contact.PhoneBusiness = wph.Number;

                    PhoneNumber cel = card.PhoneNumbers.Cast<PhoneNumber>().FirstOrDefault(p => (p.NumberType & PhoneNumberType_enum.Cellular) == PhoneNumberType_enum.Cellular);
                    if (cel != null)
                        c.Contact.Cellular = cel.Number;


                    PhoneNumber fax = card.PhoneNumbers.Cast<PhoneNumber>().FirstOrDefault(p => (p.NumberType & PhoneNumberType_enum.Fax) == PhoneNumberType_enum.Fax);
                    if (fax != null)
                        c.Contact.Fax = fax.Number;

                    // This lookup sits inside the phone block, so the Skype name is read only when
                    // the card has at least one phone number.
                    Item skypeItem = card.Items.GetFirst("X-SKYPE-USERNAME");
                    if (skypeItem != null)
                    {
                        c.Contact.SkypeName = skypeItem.DecodedValue;
                    }
                }

                // A DbId above zero marks a customer that is already stored, which is found by one
                // of the matches above.
                if (c.Internal.DbId > 0)
                {
                    c.UpdateDbEntry(session, Customer.SyncDirective.RequestSync);
                }
                else
                {
                    c.CreateDbEntry(session);
                }

                // The token list is copied so it can be edited. Only the first existing "vCard"
                // token is removed before the new one with the current UID is added, and the whole
                // list is then written back.
                if (!String.IsNullOrEmpty(uid))
                {
                    var existingTokens = c.GetRelatedTokens(session);
                    var tokens = existingTokens == null
                                     ? new List<CustomerToken>()
                                     : new List<CustomerToken>(existingTokens);
                    CustomerToken vCardToken =
                        tokens.FirstOrDefault(token => token.TokenType == "vCard");
                    if (vCardToken != null)
                    {
                        tokens.Remove(vCardToken);
                    }
                    tokens.Add(new CustomerToken("vCard", uid));
                    c.CreateTokenDbEntries(session, tokens.ToArray());
                }

                // Reminders are refreshed after the save, so they see the updated customer.
                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session, c);

                return c;
            }
            catch (Exception ex1)
            {
                // Any failure during parsing, matching or saving is logged and gives null, the
                // same result as a missing file.
                Logger.Error(ex1);
                return null;
            }
        }

        /// <summary>
        /// Opens a database session just for this import and disposes it when the import returns,
        /// including when it returns null.
        /// </summary>
        public static Customer ImportFromVCardFile(String filename)
        {
            if (!File.Exists(filename))
                return null;
            try
            {
                Customer result;
                using (var session = new DatabaseSession())
                {
                    result = ImportFromVCardFile(session.SessionId, filename);
                }
                return result;
            }
            catch (Exception ex1)
            {
                Logger.Error(ex1);
                return null;
            }
        }
    }
}
