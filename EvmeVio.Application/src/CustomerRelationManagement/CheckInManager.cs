/*
 * Records customer check-ins and check-outs, answers queries about them, and can listen to a
 * remote check-in service for live changes. Writes go through SaveCheckInOutForCustomer, which
 * updates the customer's check-in flag and inserts a CustomerCheckInOut row. Reads build filter
 * strings with EscapeSqlValue and pass loaded rows through CompatibilityCheck and then
 * FilterDuplicateEntries. The held Configuration decides whether a SignalR hub connection is kept;
 * hub messages become CheckInDataChanged events and error alerts. Most overloads that open their
 * own session log exceptions and return null or an empty array instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.ResourceFiles;
using EvmeVio.Localization;
using RestSharp;
using System.Net;
using RestSharp.Extensions;
using Microsoft.AspNet.SignalR.Client;

namespace EvmeVio.Application.CustomerRelationManagement
{
    /// <summary>
    /// The hub connection and Configuration are per-instance state, and ConfigureSignalR replaces
    /// the connection whenever the configuration is refreshed.
    /// </summary>
    public class CheckInManager
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(CheckInManager));

        /// <summary>
        /// Stays null while automatic check-in is off or the service host does not form a valid
        /// URL.
        /// </summary>
        private HubConnection _signalRHub = null;

        public event EventHandler CheckInDataChanged;

        /// <summary>
        /// Internal, so instances are created inside the application assembly; reached elsewhere
        /// through EvmeVioApplication.Instance.CRM.CheckIn.
        /// </summary>
        internal CheckInManager()
        {
            // Registers under the "common" group so later configuration changes arrive through
            // CheckInUserConfiguration.RefreshConfiguration.
            EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("common", new CheckInUserConfiguration());

            // GetConfiguration never returns null, so ConfigureSignalR below always sees a
            // configuration at construction.
            this.Configuration = CheckInUserConfiguration.GetConfiguration();

            // May block for up to about five seconds while the hub connection starts.
            ConfigureSignalR();
        }


        public CheckInConfigurationSet Configuration { get; private set; }

        public void RefreshConfiguration(CheckInConfigurationSet config)
        {
            // A null on either side counts as a change, as does UseCheckIn flipping; other changed
            // settings do not trigger a reminder rebuild.
            bool newRulesAppeared = config == null || this.Configuration == null || config.UseCheckIn != this.Configuration.UseCheckIn;

            this.Configuration = config;

            if (newRulesAppeared)
            {
                // The reminder cache depends on whether check-in is in use, so it is rebuilt only
                // when that may have changed.
                EvmeVioApplication.Instance.Reminder.CreateReminderCache();
            }

            // Runs on every refresh, so an active hub is torn down and reconnected even when the
            // host is unchanged.
            ConfigureSignalR();
        }

        private void ConfigureSignalR()
        {
            if (this.Configuration != null && this.Configuration.AutomaticCheckIn)
            {
                // The old connection is disposed first so that at most one hub connection with
                // these handlers exists at a time.
                DisposeSignalRHub();
                ConnectToSignalRHub();
            }
            else
            {
                DisposeSignalRHub();
            }
        }

        private void ConnectToSignalRHub()
        {
            if (!Uri.TryCreate("http://" + Configuration.CheckInServiceHost + "/signalr", UriKind.Absolute, out var siteUrl))
            {
                return;
            }

            _signalRHub = new HubConnection(siteUrl.ToString());
            _signalRHub.StateChanged += _signalRHub_StateChanged;
            _signalRHub.Error += delegate (Exception exception) { Logger.Error(exception); };
            // The ASP.NET SignalR client requires hub proxies and their handlers to be set up
            // before Start, which is why Start comes last.
            var hubProxy = _signalRHub.CreateHubProxy("checkInHub");
            // Check-in and check-out notifications carry no payload; listeners are told only that
            // data changed and must reload it.
            hubProxy.On("checkIn", () => CheckInDataChanged?.Invoke(this, EventArgs.Empty));
            hubProxy.On("checkOut", () => CheckInDataChanged?.Invoke(this, EventArgs.Empty));
            hubProxy.On<string, string, string, string>("checkInDenied", (source, id, text, name) =>
            {
                // The name is prefixed only when present: name empty and text "Blocked" gives
                // "Blocked", name "Desk 2" gives "Desk 2: Blocked".
                var msg = (string.IsNullOrEmpty(name) ? "" : name + ": ") + text;
                EvmeVioApplication.Instance.InvokeAlert(AlertType.Error, $"Check-In wurde verweigert: {msg}");
                CheckInDataChanged?.Invoke(this, EventArgs.Empty);
            });



            var task = _signalRHub.Start();
            try
            {
                // Waits at most 5000 ms; on timeout Wait returns false and the connection keeps
                // starting in the background, while a fault within the wait surfaces as an
                // exception caught below.
                task.Wait(5000);

                if (task.IsFaulted)
                {
                    Logger.Error(task.Exception);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void DisposeSignalRHub()
        {
            if (_signalRHub == null)
            {
                return;
            }

            _signalRHub.Dispose();
            // Clearing the field lets the null check above make repeated calls harmless.
            _signalRHub = null;
        }

        private void _signalRHub_StateChanged(StateChange obj)
        {
             Logger.Debug("SIGNAL R " + obj.OldState + " => " + obj.NewState);
        }

        /// <summary>
        /// Saves a new CheckIn-Date for a given customer. The CheckIn-Status for the customer will also be updated in the database.
        /// </summary>
        /// <param name="session">The database session to use.</param>
        /// <param name="customer">The customer to do a CheckIn for.</param>
        /// <param name="type">The type of the Check</param>
        /// <param name="checkInOutDate">The date of the CheckIn-Event.</param>
        public void SaveCheckInOutForCustomer(int session, Customer customer, CheckInOutType type, DateTime checkInOutDate)
        {
            try
            {

                // The row is built before the customer changes; a missing current location is
                // stored as the location id "default".
                CustomerCheckInOut record = new CustomerCheckInOut()
                {
                    CustomerId = customer.Internal.InternalId,
                    CheckInOrOut = (int)type,
                    CRMLocationId = EvmeVioApplication.Instance.CRM.CurrentLocation == null  ? "default" : EvmeVioApplication.Instance.CRM.CurrentLocation.Id,
                    CheckInOutDate = checkInOutDate
                };
                switch (type)
                {
                    case CheckInOutType.CheckIn:
                        customer.IsCheckedIn = true;
                        // LastCheckIn takes the current clock time, while the inserted row keeps
                        // checkInOutDate.
                        customer.LastCheckIn = DateTime.Now;
                        break;
                    case CheckInOutType.CheckOut:
                        customer.IsCheckedIn = false;
                        break;
                }

                // The customer update and the row insert share the caller's session; NoSyncNeeded
                // is passed to UpdateDbEntry.
                customer.UpdateDbEntry(session, Customer.SyncDirective.NoSyncNeeded);
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, record);

                // A unit named "CheckIns" is booked only for check-ins of customers restricted by
                // unit, dated with the event date.
                if (type == CheckInOutType.CheckIn && customer.CRMInformation.CheckInRestriction == Customer.CheckInRestrictionType.RestrictionByUnit)
                {
                    CRMAddon.BookUnit(customer, "CheckIns", checkInOutDate);
                }

            }
            catch (Exception ex)
            {
                // Every failure is logged and swallowed, so callers get no signal that the save
                // did not happen.
                Logger.Error(ex);
            }
        }

        public void SaveCheckInOutForCustomer(Customer customer, CheckInOutType type)
        {
            // Uses the current time as the event date.
            SaveCheckInOutForCustomer(customer, type, DateTime.Now);
        }

        public void SaveCheckInOutForCustomer(Customer customer, CheckInOutType type, DateTime checkInOutDate)
        {
            // The session is disposed after the save returns, including when the inner call has
            // logged an error.
            using (var db = new DatabaseSession())
            {
                SaveCheckInOutForCustomer(db.SessionId, customer, type, checkInOutDate);
            }
        }

        /// <summary>
        /// Get the last customer check-in.
        /// </summary>
        /// <param name="customer">The customer to get the last check-in date for.</param>
        /// <returns>The last check-in entry.</returns>
        public CustomerCheckInOut GetLastCheckInForCustomer(Customer customer)
        {
            return GetLastCheckInOutForCustomer(customer, CheckInOutType.CheckIn);
        }

        /// <summary>
        /// Get the last customer check-out.
        /// </summary>
        /// <param name="customer">The customer to get the last check-out date for.</param>
        /// <returns>The last check-out entry.</returns>
        public CustomerCheckInOut GetLastCheckOutForCustomer(Customer customer)
        {
            return GetLastCheckInOutForCustomer(customer, CheckInOutType.CheckOut);
        }

        public CustomerCheckInOut GetLastCheckInForCustomer(int session, Customer customer)
        {
            return GetLastCheckInOutForCustomer(session, customer, CheckInOutType.CheckIn);
        }

        public CustomerCheckInOut GetLastCheckOutForCustomer(int session, Customer customer)
        {
            return GetLastCheckInOutForCustomer(session, customer, CheckInOutType.CheckOut);
        }

        private CustomerCheckInOut GetLastCheckInOutForCustomer(Customer customer, CheckInOutType checkInOut)
        {
            // -1 marks "no session opened" so the finally block closes only a session that was
            // actually opened.
            var currSession = -1;
            try
            {
                currSession = EvmeVioApplication.Instance.Datalayer.OpenSession();
                // A null result can mean either no matching row or a logged failure.
                return GetLastCheckInOutForCustomer(currSession, customer, checkInOut);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
            finally
            {
                if (currSession != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(currSession);
                }

            }
        }

        private static CustomerCheckInOut GetLastCheckInOutForCustomer(int session, Customer customer, CheckInOutType checkInOutType)
        {
            // Filters by customer and type, orders by event date newest first, and passes 1 so at
            // most one row is read.
            var lastEntries = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
               typeof(CustomerCheckInOut), $"CustomerId='{EscapeSqlValue(customer.Internal.InternalId)}' AND CheckInOutType={(int)checkInOutType}", $"{"CheckInOutDate"} DESC", 1, false);
            // No rows yields null rather than an exception.
            if (lastEntries == null || lastEntries.Length == 0)
            {
                return null;
            }

            return (CustomerCheckInOut)lastEntries[0];
        }

        /// <summary>
        /// Get all customers that are checked in at the current location, ordered by their last check-in, newest first.
        /// </summary>
        /// <returns>An array of all customers which are checked in.</returns>
        public Customer[] GetAllCheckedInCustomers()
        {
            try
            {
                using (var db = new DatabaseSession())
                {
                    // Starts from the customers flagged as checked in at the current location,
                    // then orders them by their stored check-in rows.
                    var checkedInCustomers = Customer.GetCheckedInCustomers(db.SessionId, EvmeVioApplication.Instance.CRM.CurrentLocation);
                    // Customers flagged as checked in but without any check-in row are dropped
                    // here.
                    var list = GetAllCheckedInCustomers(checkedInCustomers, db.SessionId).ToList();
                    if (list.Count == 0)
                    {
                        return new Customer[0];
                    }
                    // Sorted newest first; ties keep no guaranteed order because List.Sort is not
                    // stable.
                    list.Sort((a, b) => CheckInDateComparer(a, b));
                    return list.Select(k => k.Key).ToArray();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new Customer[0];
            }

        }

        private IEnumerable<KeyValuePair<Customer, DateTime>> GetAllCheckedInCustomers(Customer[] customers, int sessionId)
        {
            foreach (var customer in customers)
            {
                var last = EvmeVioApplication.Instance.CRM.CheckIn.GetLastCheckInForCustomer(sessionId, customer);
                if (last != null)
                {
                    yield return new KeyValuePair<Customer, DateTime>(customer, last.CheckInOutDate);
                }
            }
        }

        /// <summary>
        /// Compares b to a to reverse the order: a at 09:00 and b at 10:00 gives 1, so a sorts
        /// after b.
        /// </summary>
        private static int CheckInDateComparer(KeyValuePair<Customer, DateTime> a, KeyValuePair<Customer, DateTime> b)
        {
            var dateTimeA = a.Value;
            var dateTimeC = b.Value;
            return dateTimeC.CompareTo(dateTimeA);
        }

        public Customer[] GetLastCheckedInCustomers()
        {
            try
            {
                using (var db = new DatabaseSession())
                {
                    // Only check-in rows are selected, narrowed to the current location when one
                    // is set; the location id is escaped the same way as customer ids.
                    var sqlStatement = $"CheckinOutType={(int)CheckInOutType.CheckIn } {(EvmeVioApplication.Instance.CRM.CurrentLocation == null ? string.Empty : "AND CRMLocationId='" + EscapeSqlValue(EvmeVioApplication.Instance.CRM.CurrentLocation.Id) + "'")}";

                    // ShowCheckInCount limits rows, not distinct customers, so rows for A, A, B,
                    // A, C with a limit of 5 yield only A, B, C.
                    var checkedIn = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(db.SessionId,
                               typeof(CustomerCheckInOut), sqlStatement, $"{"Created"} DESC", EvmeVioApplication.Instance.CRM.CheckIn.Configuration.ShowCheckInCount, false);


                    var customers = new List<Customer>();
                    foreach (var obj in checkedIn)
                    {
                        var entry = (CustomerCheckInOut) obj;
                        var customer = Customer.GetCustomerById(entry.CustomerId);
                        // Rows whose customer no longer exists lead to all of that customer's
                        // check-in rows being deleted during this read.
                        if (customer == null)
                        {
                            DeleteCheckIns(db.SessionId, entry.CustomerId);

                        }
                        else
                        {
                            // Rows arrive newest first, so each customer appears once, at the
                            // position of their latest check-in.
                            if (customers.Any(c => c.Internal.InternalId == customer.Internal.InternalId))
                            {
                                continue;
                            }

                            // Thumbnails are loaded only for customers that are kept.
                            customer.LoadThumbnail(db.SessionId);
                            customers.Add(customer);
                        }

                    }
                    return customers.ToArray();

                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new Customer[0];
            }
        }

        public void DeleteCheckIns(int session, string customerId)
        {
            // Deletes every check-in and check-out row for the customer, with no type filter.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(CustomerCheckInOut), "CustomerId='" + EscapeSqlValue(customerId) + "'");
        }

        public CustomerCheckInOut[] GetAllCheckInOutsForCustomer(Customer customer)
        {
            return GetAllCheckInOutsForCustomer(customer.Internal.InternalId);
        }

        private CustomerCheckInOut[] GetAllCheckInOutsForCustomer(int session, Customer customer)
        {
            return GetAllCheckInOutsForCustomer(session, customer.Internal.InternalId);
        }

        private CustomerCheckInOut[] GetAllCheckInOutsForCustomer(int session, string customerId)
        {
            // Reads both check-ins and check-outs for the customer, newest event date first.
            var value = new List<CustomerCheckInOut>(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                typeof(CustomerCheckInOut), "CustomerId='" + EscapeSqlValue(customerId) + "'", $"{"CheckInOutDate"} DESC", false).Cast<CustomerCheckInOut>()).ToArray();
            // Runs before de-duplication so backfilled dates are compared along with the rest.
            CompatibilityCheck(value);
            FilterDuplicateEntries(ref value);
            return value;
        }

        private CustomerCheckInOut[] GetAllCheckInOutsForCustomer(string customerId)
        {
            try
            {
                using (var db = new DatabaseSession())
                {
                    // Exceptions from the query or the cleanup steps are logged and turn into
                    // null, not an empty array.
                    return GetAllCheckInOutsForCustomer(db.SessionId, customerId);
                }


            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public CustomerCheckInOut[] GetCheckInsForCustomer(Customer customer)
        {
            return GetCheckInsForCustomer(customer.Internal.InternalId);
        }

        public CustomerCheckInOut[] GetCheckInsForCustomer(int session, Customer customer)
        {
            return GetCheckInsForCustomer(session, customer.Internal.InternalId);
        }

        public CustomerCheckInOut[] GetCheckInsForCustomer(string customerId)
        {
            try
            {
                using (var db = new DatabaseSession())
                {
                    return GetCheckInsForCustomer(db.SessionId, customerId);
                }


            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public CustomerCheckInOut[] GetCheckInsForCustomer(int session, string customerId)
        {


            // Same pipeline as GetAllCheckInOutsForCustomer, restricted to check-in rows; this
            // overload lets exceptions reach the caller.
            var value = new List<CustomerCheckInOut>(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                typeof(CustomerCheckInOut), $"CustomerId='{EscapeSqlValue(customerId)}' AND CheckinOutType={(int)CheckInOutType.CheckIn}", $"{"CheckInOutDate"} DESC", false).Cast<CustomerCheckInOut>()).ToArray();
            CompatibilityCheck(value);
            FilterDuplicateEntries(ref value);
            return value;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside the quoted literal: O'Neil becomes
        /// O''Neil; null stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Replaces the caller's array with a new, possibly shorter one; the order of kept entries
        /// is unchanged.
        /// </summary>
        private void FilterDuplicateEntries(ref CustomerCheckInOut[] input)
        {
            var list = input.ToList();
            FilterDuplicateEntries(list);
            input = list.ToArray();
        }

        /// <summary>
        /// Entries count as duplicates when type, event date and customer id all match; the first
        /// of each group in list order is kept.
        /// </summary>
        private void FilterDuplicateEntries(List<CustomerCheckInOut> list)
        {
            var toBeRemoved = new List<CustomerCheckInOut>();
            foreach (var entry in list)
            {
                // Removals are collected first and applied afterwards, because removing from a
                // List while iterating it with foreach throws.
                var filter =
                    list.Where(c => c.CheckInOrOut == entry.CheckInOrOut &&
                                    c.CheckInOutDate == entry.CheckInOutDate &&
                                    c.CustomerId == entry.CustomerId);
                if (filter != null && filter.Count() > 1)
                {
                    // Skips the first match of the group; with A, B, C matching, B and C are
                    // queued on each of the three passes, and List.Remove does nothing once an
                    // entry is gone, so only A is left.
                    var marker = false;
                    foreach (var entry2 in filter)
                    {
                        if (!marker)
                        {
                            marker = true;
                            continue;
                        }
                        toBeRemoved.Add(entry2);
                    }
                }
            }

            foreach (var entry in toBeRemoved)
            {
                list.Remove(entry);
            }
        }

        /// <summary>
        /// Rows whose event date equals ApplicationHelperTools.DateTimeMinValue take their Created
        /// time as event date.
        /// </summary>
        private static void CompatibilityCheck(CustomerCheckInOut[] loadedCheckins)
        {
            foreach (CustomerCheckInOut theCheckin in loadedCheckins)
            {
                if (theCheckin.CheckInOutDate == ApplicationHelperTools.DateTimeMinValue)
                {
                    theCheckin.CheckInOutDate = theCheckin.Created;
                    // The corrected row is written back right away, so a read path also updates
                    // the database.
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(false, theCheckin);
                }
            }
        }

        public CustomerCheckInOut[] GetAllCheckIns()
        {
            using (var db = new DatabaseSession())
            {
                // Check-in rows for all customers with no ordering and no exception handling; the
                // session closes when the block exits.
                var list = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(db.SessionId, typeof(CustomerCheckInOut),
                string.Format("{0}={1}", "CheckinOutType", (int)CheckInOutType.CheckIn), null, false).Cast<CustomerCheckInOut>().ToArray();
                CompatibilityCheck(list);
                FilterDuplicateEntries(ref list);
                return list;
            }
        }

        /// <summary>
        /// Asks the remote check-in service to check the customer out; the local records are not
        /// changed here.
        /// </summary>
        public void ProcessAutoCheckOutForCustomer(Customer selectedCustomer)
        {
            RestRequest request = null;
            try
            {
                // An empty host disables the call silently.
                if (string.IsNullOrEmpty(Configuration.CheckInServiceHost))
                {
                    return;
                }

                var client = new RestClient("http://" + Configuration.CheckInServiceHost);
                client.AddDefaultHeader("access-token", "YOUR_ACCESS_TOKEN");
                request = new RestRequest("/evmevioapi/customer/{id}/checkout", Method.POST);
                // Underscores in the internal id become hyphens in the URL, so "a_b" is sent as
                // "a-b".
                request.AddUrlSegment("id", selectedCustomer.Internal.InternalId.Replace("_", "-"));
                request.AddJsonBody(new RestTest());
                var response = client.Execute(request);
                ApplicationHelperTools.RestLogger(request, response);

                // Any status other than 200 is logged with the response URI and body; there is no
                // retry and the caller is not told.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    log4net.LogManager.GetLogger(GetType()).Error("Failed:" + response.ResponseUri);
                    log4net.LogManager.GetLogger(GetType()).Error(response.Content);
                }
            }
            catch (Exception ex)
            {
                // The log adds the host and the request so the failing call can be identified.
                Logger.Error(ex + "\r\nHost:" + Configuration.CheckInServiceHost + "\r\nCommand:" + request);
            }
        }

        /// <summary>
        /// Same request as ProcessAutoCheckOutForCustomer against the checkin route; exceptions are
        /// logged without host details.
        /// </summary>
        public void ProcessAutoCheckInForCustomer(Customer selectedCustomer)
        {
            try
            {
                if (string.IsNullOrEmpty(Configuration.CheckInServiceHost))
                {
                    return;
                }

                var client = new RestClient("http://" + Configuration.CheckInServiceHost);
                client.AddDefaultHeader("access-token", "YOUR_ACCESS_TOKEN");

                var request = new RestRequest("/evmevioapi/customer/{id}/checkin", Method.POST);
                request.AddUrlSegment("id", selectedCustomer.Internal.InternalId.Replace("_", "-"));
                request.AddJsonBody(new RestTest());
                var response = client.Execute(request);
                ApplicationHelperTools.RestLogger(request, response);

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    log4net.LogManager.GetLogger(GetType()).Error("Failed:" + response.ResponseUri);
                    log4net.LogManager.GetLogger(GetType()).Error(response.Content);
                }


            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
    }
}
