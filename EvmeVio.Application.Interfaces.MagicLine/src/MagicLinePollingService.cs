/*
 * Pulls customer records from the remote member service over HTTP and merges them into the local
 * customer database. Run is the entry point: TryRunPoll downloads all customers or only those
 * changed since the last poll and deserializes them. UpdateEvmeVioCustomers then syncs each record
 * through TrySyncCustomer in one shared DatabaseSession. For each customer this finds or creates
 * the local record, copies the non-null fields, replaces the MagicLine and rfid tokens, updates
 * the image and refreshes reminders. The returned DateTime becomes the new sync point, or stays
 * the old one when the download or parse fails, so the next poll starts from the same time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using log4net;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Tools.Imaging;

namespace EvmeVio.Application.Interfaces.MagicLine
{
    class MagicLinePollingService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MagicLinePollingService));

        // The app setting "MagicLineBaseUrl" points the calls at another service address.
        public static readonly string BASE_URL = System.Configuration.ConfigurationManager.AppSettings["MagicLineBaseUrl"] ?? @"https://partners.magictime.de/members/";
        private const string PARTNER_KEY = "YOUR_PARTNER_KEY";
        
        /// <summary>
        /// Logs any exception and returns the input time unchanged, so the caller's sync point does
        /// not move.
        /// </summary>
        public static DateTime Run(DateTime lastPollTime, MagicLineConfiguration configuration)
        {
            try
            {
                return TryRunPoll(lastPollTime ,configuration);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return lastPollTime;
        }

        private static DateTime TryRunPoll(DateTime lastPollTime, MagicLineConfiguration configuration)
        {
            EvmeVioApplication.Instance.SetStatusBarText("MagicLine Datensynchronisation wird gestartet");
            // Taken before the download, so the next incremental request also covers changes made
            // while this poll runs.
            var this_poll = DateTime.Now;

            var json = LoadCustomerJson(lastPollTime, configuration.CustomerCode);
            // LoadJsonFromUrl returns null on a WebException, which ends up here.
            if (string.IsNullOrEmpty(json))
            {
                EvmeVioApplication.Instance.SetStatusBarText("MagicLine Datensynchronisation ist fehlgeschlagen...");
                return lastPollTime;
            }

            var customers = DeserializeMagicLineData(json);
            if (customers == null)
            {
                EvmeVioApplication.Instance.SetStatusBarText("MagicLine Datensynchronisation ist fehlgeschlagen...");
                return lastPollTime;
            }
            // Errors for single customers are logged inside, so the sync point still advances past
            // them.
            UpdateEvmeVioCustomers(customers, configuration);
            EvmeVioApplication.Instance.SetStatusBarText("MagicLine Datensynchronisation ist beendet");
            return this_poll;
        }

        private static MagicLineData[] DeserializeMagicLineData(string json)
        {
            try
            {
                return MagicLineData.FromJson(json);
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                return null;
            }
            
        }

        private static string LoadCustomerRfidJson(string customerCode, string mlCustomerId)
        {
            // URL layout: BASE_URL, then the key, then /customerCode/customer/mlCustomerId/rfids.
            var url = BASE_URL + PARTNER_KEY + @"/" + customerCode + @"/customer/" + mlCustomerId + @"/rfids";
            return LoadJsonFromUrl(url);
        }

        private static string LoadCustomerJson(DateTime lastPollTime, string customerCode)
        {
            var url = BASE_URL + PARTNER_KEY + @"/" + customerCode + @"/customers";
            // For MinValue no timestamp is appended, which asks for every customer. Otherwise the
            // last poll time is added as a Unix-timestamp path segment.
            if (lastPollTime != DateTime.MinValue)
            {
                url += @"/" + lastPollTime.ToUnixTimestamp();
            }

            return LoadJsonFromUrl(url);
        }

        private static string LoadJsonFromUrl(string url)
        {
            using (var webClient = new WebClient())
            {
                try
                {
                    // Only WebException is caught here; other exceptions go to the caller's catch.
                    return webClient.DownloadString(url);
                }
                catch (WebException ex)
                {
                    // The key is masked so it is not written to the log.
                    Logger.Error("cannot laod data from " + url.Replace(PARTNER_KEY, "***"), ex);
                    return null;
                }
            }
        }

        private static void UpdateEvmeVioCustomers(MagicLineData[] data, MagicLineConfiguration configuration)
        {
            if (data == null || data.Length == 0)
            {
                return;
            }

            // One session serves all customers. Each customer runs in its own try, so a failing
            // record is logged and the rest still sync.
            using (var session = new DatabaseSession())
            {                
                foreach (var ml in data)
                {
                    try
                    {
                        TrySyncCustomer(session.SessionId, ml, configuration);
                    }
                    catch (Exception exception)
                    {
                        Logger.Error(exception);
                    }
                }
            }
        }

        private static void TrySyncCustomer(int session, MagicLineData mlcustomer, MagicLineConfiguration configuration)
        {
            EvmeVioApplication.Instance.SetStatusBarText(string.Format("MagicLine Datensynchronisation für {0} {1}", mlcustomer.Firstname ?? string.Empty, mlcustomer.Lastname ?? string.Empty));

            // Lookup order: first the stored MagicLine token with the remote id, then first name,
            // last name and birthday, and otherwise a new customer.
            var dbCustomer = Customer.FromCustomerIdentificationToken(session, "MagicLine", mlcustomer.Id);
            if (dbCustomer == null)
            {
                // If the birthday is missing, the name lookup uses a date 200 years back. A
                // non-empty birthday not in yyyy-MM-dd form throws, and this customer is skipped.
                var bdate = string.IsNullOrEmpty(mlcustomer.Birthday)
                                ? DateTime.Now.AddYears(-200)
                                : DateTime.ParseExact(mlcustomer.Birthday, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                var customersByName = Customer.GetCustomers(session, mlcustomer.Firstname, mlcustomer.Lastname, bdate);
                if (customersByName != null && customersByName.Length > 0)
                {
                    // When several customers match by name, the first one returned is taken.
                    dbCustomer = customersByName[0];
                }
            }

            if (dbCustomer == null)
            {
                dbCustomer = new Customer
                                 {
                                     Internal =
                                         {
                                             InternalId = ApplicationHelperTools.CreateId()
                                         }
                                 };
                // The import fields are set after CreateDbEntry and before the UpdateDbEntry call
                // further down.
                dbCustomer.CreateDbEntry(session);
                dbCustomer.Internal.IsImported = true;
                dbCustomer.Internal.ImportId = mlcustomer.Id;
                dbCustomer.Internal.ImportDate = DateTime.Now;

                 // set standart crm location&profile if no one is set...
                if (!string.IsNullOrEmpty(mlcustomer.StudioId)
                    && configuration.Studios != null)
                {
                    // A studio id that is not in Studios leaves location and profile unset. In
                    // that case there is no fallback to studio 1.
                    if (configuration.Studios.Any(studio => studio.Id == mlcustomer.StudioId))
                    {
                        dbCustomer.CRMInformation.CRMLocationId =
                            configuration.Studios.First(studio => studio.Id == mlcustomer.StudioId).CRMLocationId;
                        dbCustomer.CRMInformation.CRMCategoryId =
                            configuration.Studios.First(studio => studio.Id == mlcustomer.StudioId).CustomerProfileId;
                    }
                }
                else if (configuration.Studios != null)
                {
                    // Customers without a studio id get the settings of the studio configured with
                    // id 1, if there is one.
                    if (configuration.Studios.Any(studio => studio.Id == "1"))
                    {
                        dbCustomer.CRMInformation.CRMLocationId =
                            configuration.Studios.First(studio => studio.Id == "1").CRMLocationId;
                        dbCustomer.CRMInformation.CRMCategoryId =
                            configuration.Studios.First(studio => studio.Id == "1").CustomerProfileId;
                    }
                    
                }
            }

            // Null fields keep the stored value. An empty string overwrites Name, GivenName and
            // Email, while Gender, Birthday and the validity dates treat an empty string like
            // null.
            dbCustomer.Name = mlcustomer.Lastname ?? dbCustomer.Name;
            dbCustomer.GivenName = mlcustomer.Firstname ?? dbCustomer.GivenName;
            // Any non-empty value other than exactly male maps to Female.
            dbCustomer.Gender = string.IsNullOrEmpty(mlcustomer.Gender)
                                    ? dbCustomer.Gender
                                    : (mlcustomer.Gender == "male" ? (int)Customer.GenderType.Male : (int)Customer.GenderType.Female);
            dbCustomer.Birthday = string.IsNullOrEmpty(mlcustomer.Birthday)
                                      ? dbCustomer.Birthday
                                      : DateTime.ParseExact(mlcustomer.Birthday, "yyyy-MM-dd", CultureInfo.InvariantCulture).Date;
            dbCustomer.Contact.Email = mlcustomer.Email ?? dbCustomer.Contact.Email;
            if (!string.IsNullOrEmpty(mlcustomer.Email))
            {
                // Mail permission is only switched on here, never off.
                dbCustomer.AllowMails = true;
            }
            // Validity dates are stored as strings in the current thread culture's short date
            // form, not in the source yyyy-MM-dd form.
            dbCustomer.CRMInformation.ValidTill = string.IsNullOrEmpty(mlcustomer.ValidTill)
                                                      ? dbCustomer.CRMInformation.ValidTill
                                                      : DateTime.ParseExact(mlcustomer.ValidTill, "yyyy-MM-dd",CultureInfo.InvariantCulture).ToShortDateString
                                                            ();
            dbCustomer.CRMInformation.ValidFrom = string.IsNullOrEmpty(mlcustomer.ValidFrom)
                                                      ? dbCustomer.CRMInformation.ValidFrom
                                                      : DateTime.ParseExact(mlcustomer.ValidFrom, "yyyy-MM-dd", CultureInfo.InvariantCulture).ToShortDateString
                                                            ();

            if (mlcustomer.OptionalData != null)
            {
                dbCustomer.Contact.Phone = mlcustomer.OptionalData.Phone ?? dbCustomer.Contact.Phone;
                dbCustomer.Contact.Cellular = mlcustomer.OptionalData.Mobile ?? dbCustomer.Contact.Cellular;
                dbCustomer.Address.Street1 = mlcustomer.OptionalData.Address ?? dbCustomer.Address.Street1;
                dbCustomer.Address.Zip = mlcustomer.OptionalData.Zip ?? dbCustomer.Address.Zip;
                dbCustomer.Address.City = mlcustomer.OptionalData.City ?? dbCustomer.Address.City;
                dbCustomer.AdditionalInfo.Other = mlcustomer.OptionalData.Comment ?? dbCustomer.AdditionalInfo.Other;
            }

            if (mlcustomer.Tags != null)
            {
                foreach (var tag in mlcustomer.Tags)
                {
                    // Each tag is added as a keyword with the prefix MagicLine-.
                    dbCustomer.AdditionalInfo.AddKeyword("MagicLine-"+tag.Text);
                    var customerCode = 0;
                    // The prefix is 18 characters long, so Mitgliedsnummer - 1234 gives customer
                    // code 1234. A non-numeric rest leaves the code unchanged, and with several
                    // such tags the last one wins.
                    if (tag.Text.StartsWith("Mitgliedsnummer - ") && int.TryParse(tag.Text.Substring(18).Trim(), out customerCode))
                    {
                        dbCustomer.CustomerCode = customerCode;
                    }
                }
                // The plain MagicLine keyword is added only when the record has a tags list.
                dbCustomer.AdditionalInfo.AddKeyword("MagicLine");
            }
            dbCustomer.UpdateDbEntry(session, Customer.SyncDirective.NoSyncNeeded);

            var tokens = dbCustomer.GetRelatedTokens(session);
            // update customer tokens
            var tokenList = tokens == null ? new List<CustomerToken>() : new List<CustomerToken>(tokens);
            // Replaces one existing MagicLine token with one holding the current remote id, so
            // later polls find this customer by token.
            var mltoken = tokenList.FirstOrDefault(token => token.TokenType == "MagicLine");
            if (mltoken != null)
            {
                tokenList.Remove(mltoken);
            }
            tokenList.Add(new CustomerToken("MagicLine", mlcustomer.Id));

            // load additional tokens
            var rfidJSon = LoadCustomerRfidJson(configuration.CustomerCode, mlcustomer.Id);
            // A failed download gives null and leaves the rfid tokens as they are. An empty array
            // removes one GAT Writer or rfid token.
            if (!string.IsNullOrEmpty(rfidJSon))
            {
                var rfids = MagicLineRfidData.FromJson(rfidJSon);
                if (rfids == null || rfids.Length == 0)
                {
                    // remove the rfid token, if nothing is returned...
                    var currentRfidToken = tokenList.FirstOrDefault(token => token.TokenType == "GAT Writer" || token.TokenType=="rfid");
                    if ( currentRfidToken != null)
                    {
                        tokenList.Remove(currentRfidToken);
                    }
                }
                else
                {
                    foreach (var rfid in rfids)
                    {
                        // Each entry removes the first GAT Writer or rfid token before adding its
                        // own. For example, with rfids A and B and no earlier token, the list ends
                        // with only B.
                        var currentRfidToken = tokenList.FirstOrDefault(token => token.TokenType =="GAT Writer" || token.TokenType =="rfid");
                        if (currentRfidToken != null)
                        {
                            tokenList.Remove(currentRfidToken);
                        }
                        if (!string.IsNullOrEmpty(rfid.Rfid))
                        {
                            tokenList.Add(new CustomerToken("rfid", rfid.Rfid));
                        }                      
                    }
                }
            }
            // The whole list is passed, including tokens that did not change.
            dbCustomer.CreateTokenDbEntries(session, tokenList.ToArray());
            // update image
            try
            {
                // Image errors are logged here, so the reminder refresh below still runs. An empty
                // image field clears the stored image by passing null.
                if (!string.IsNullOrEmpty(mlcustomer.Image))
                {
                    var img = LoadImageFromUrl(mlcustomer.Image);
                    // A failed download gives null and keeps the current image.
                    if (img != null)
                    {
                        dbCustomer.UpdateDbImageEntry(session, img);
                    }                
                }
                else
                {
                    dbCustomer.UpdateDbImageEntry(session, null);
                }

            }
            catch (Exception exception)
            {
                Logger.Error(exception);
            }

            // Runs last, after all updates for this customer.
            EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session, dbCustomer);
        }

        private static Image LoadImageFromUrl(string url)
        {
            try
            {
                // Failures are logged and return null, which the caller treats as keeping the
                // existing image.
                return ImageTools.LoadImageFromUrl(url);
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                return null;
            }
            
        }
    }
}
