/*
 * Requests, caches and stores a license upgrade, and decides whether the active-customer count
 * exceeds the license. UpgradeLicense reuses a valid stored upgrade through CheckExistingUpgrade.
 * Otherwise it posts the team member and active-customer count, and on an HTTP 200 reply with
 * Status outside 900–999 it wraps the secret in an Upgrade, sets it as the singleton's
 * CurrentUpgrade and saves it in the DatabaseProperties row keyed "Upgrade". Validity is always
 * rechecked through Upgrade.Test: the decrypted secret must carry this machine's HardwareKey and a
 * timestamp within three days of now. CustomerLimitReached combines the cached license limit, the
 * active count and that validity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using EvmeVio.Application.Activation;
using EvmeVio.Application.Database;
using RestSharp;
using log4net;
using NodaTime;
using RestSharp.Serializers.Newtonsoft.Json;

namespace EvmeVio.Application.Activation
{
    /// <summary>
    /// This class handles communication to the EvmeVio upgrade server.
    /// 
    /// UpgradeLicense requests an upgrade of the current license, the
    /// received upgrade is stored in the database
    /// </summary>
    public class UpgradeService
    {
        private const string ApplicationToken = "";
        private const string Endpoint = "https://upgrade-service.example/api";
        /// <summary>
        /// StoreUpgradeInfo and GetUpgradeProperty write CurrentUpgrade on this shared instance,
        /// whichever instance they are reached through.
        /// </summary>
        private static UpgradeService _instance;
        public static UpgradeService Instance
        {
            get { return _instance ?? (_instance = new UpgradeService()); }
        }
        public Upgrade CurrentUpgrade { get; private set; }
        /// <summary>
        /// Each read re-runs Upgrade.Test, covering decryption, hardware key and the three-day
        /// window. A stored upgrade therefore turns invalid once its timestamp drifts more than
        /// three days from the clock.
        /// </summary>
        public bool CurrentUpgradeValid
        {
            get { return CurrentUpgrade == null ? false : CurrentUpgrade.Valid; }
        }

        /// <summary>
        /// 15-second timeout, with Newtonsoft handling every JSON content type. Without a current
        /// activation the header is "Bearer " with no token.
        /// </summary>
        private IRestClient CreateClient()
        {
            var client = new RestClient(Endpoint) { Timeout = 15000 };
            client.AddHandler("application/json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/x-json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/javascript", NewtonsoftJsonSerializer.Default);
            client.AddHandler("*+json", NewtonsoftJsonSerializer.Default);

            var token = ActivationService.Instance.CurrentActivation != null ? ActivationService.Instance.CurrentActivation.Token : string.Empty;
            client.AddDefaultHeader("Authorization", string.Format("Bearer {0}", token));
            return client;
        }
        /// <summary>
        /// Calls the EvmeVio webservice to request an upgrade of the current license, sending the
        /// current team member and the count of active customers. An accepted upgrade is stored.
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public UpgradeStatus UpgradeLicense(out string errorMessage)
        {
            using (var session = new DatabaseSession())
            {
                // do not attempt to upgrade license when I already have a valid one
                if (CheckExistingUpgrade(session))
                {
                    // A stored valid upgrade is reported as accepted without any network call.
                    errorMessage = "Valid upgrade stored.";
                    return UpgradeStatus.AcceptedByApi;
                }

                var client = CreateClient();
                // This request overrides the client default with five seconds.
                client.Timeout = 5000;
                var req = new RestRequest("/upgrade", Method.POST);
                req.JsonSerializer = NewtonsoftJsonSerializer.Default;

                var criteria = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);

                // Counted with the same session used for the existing-upgrade check.
                var active_customers = ActivationTools.CountActiveCustomers(session);

                req.AddJsonBody(new UpgradeRequestDTO { TeamMemberId = criteria.TeamMemberId, TeamMemberName = criteria.DisplayName, CurrentCustomers = active_customers });
                // A timeout or transport failure comes back as a non-200 status and is handled by
                // the branch below.
                var response = client.Execute<UpgradeResult>(req);
                ApplicationHelperTools.RestLogger(req, response);

                // Upgrade service unreachable
                if (response == null || response.StatusCode != HttpStatusCode.OK)
                {
                    // A non-200 reply that still carries a parsed body surfaces the server's own
                    // Error text.
                    if (response?.Data != null)
                    {
                        errorMessage = response.Data.Error;
                        LogManager.GetLogger(typeof(ActivationService)).Error("Upgrade failed: (" + response.Data.Status + ") " + response.Data.Error);
                        return UpgradeStatus.ApiCallFailed;
                    }
                    // Otherwise the offline message is returned, and the log records the status
                    // received.
                    errorMessage = Localization.Application.UpgradeFailMessage_Offline;
                    LogManager.GetLogger(typeof(ActivationService)).Error("Upgrade failed: Received no reply. =>https://upgrade-service.example/api replied " + response.StatusCode);
                    return UpgradeStatus.ApiCallFailed;
                }

                // HTTP 200 whose body did not deserialize.
                if (response.Data == null)
                {
                    LogManager.GetLogger(typeof(ActivationService)).Error("Upgrade failed: Empty response");
                    errorMessage = Localization.Application.UpgradeFailMessage_CommonError;
                    return UpgradeStatus.ApiCallFailed;
                }
                // Only Status 900–999 is a denial; Status 950 returns DeniedByApi with the
                // server's Error, while 0 or 1000 counts as accepted.
                if (response.Data.Status >= 900 && response.Data.Status < 1000)
                {
                    errorMessage = response.Data.Error;
                    return UpgradeStatus.DeniedByApi;
                }

                errorMessage = string.Empty;
                // The secret is not tested here; CurrentUpgradeValid tests it on each later read.
                StoreUpgradeInfo(response.Data, session);
            }

            return UpgradeStatus.AcceptedByApi;
        }

        /// <summary>
        /// sets the current secret from the database DatabaseProperties entry
        /// </summary>
        public bool CheckExistingUpgrade(DatabaseSession session)
        {
            // Reloads from the database only when the cached upgrade is missing or invalid.
            // GetUpgradeProperty also assigns CurrentUpgrade itself.
            if (!CurrentUpgradeValid)
                CurrentUpgrade = GetUpgradeProperty(session);
            return CurrentUpgradeValid;
        }

        private void StoreUpgradeInfo(UpgradeResult data, DatabaseSession session)
        {
            // we are storing only the signature: we have to match hardware anyway when storing only secrets,
            // and if signature changes, there's no reason to keep older secrets.
            var c = new Upgrade(data);
            Instance.CurrentUpgrade = c;
            // SetUpgradeProperty opens its own DatabaseSession rather than the caller's.
            SetUpgradeProperty(c);
        }


        #region decoding and downloading

        /// <summary>
        /// Reads the "Upgrade" rows and takes the first whose Value passes Upgrade.Test. It sets
        /// Instance.CurrentUpgrade to that secret, or to null, and returns a new Upgrade of it. A
        /// query error is logged and, with no rows read, yields null.
        /// </summary>
        internal static Upgrade GetUpgradeProperty(DatabaseSession session)
        {
            IEnumerable<DatabaseProperties> properties = null;

            DatabaseProperties r;
            try
            {
                var objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                    session.SessionId, typeof(DatabaseProperties), "PropertyKey='Upgrade'", null, false);
                if (objects != null && objects.Length != 0)
                    properties = objects.Cast<DatabaseProperties>();

                r = properties != null ? properties.FirstOrDefault(u => Upgrade.Test(u.Value)) : null;
                if (r == null)
                    Instance.CurrentUpgrade = null;
                else
                    Instance.CurrentUpgrade = new Upgrade(r.Value);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(ActivationService)).Error("Error updating DatabaseProperties.Activation", ex);
            }
            // No rows, or a failed query, gives null.
            if (properties == null || properties != null && properties.Count() == 0)
                return null;


            r = properties.FirstOrDefault(a => Upgrade.Test(a.Value));
            if (r == null)
                return null;

            return new Upgrade(r.Value);
        }

        /// <summary>
        /// Updates the first "Upgrade" row whose value still passes Upgrade.Test. When none does,
        /// for example because the old secret's timestamp left the window, a new row is inserted
        /// and older rows stay. A null upgrade stores an empty string.
        /// </summary>
        internal static void SetUpgradeProperty(Upgrade upgrade)
        {
            // store
            DatabaseProperties dbProp = null;
            using (var session = new DatabaseSession())
            {
                var objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                    session.SessionId, typeof(DatabaseProperties), "PropertyKey='Upgrade'", null, false);

                if (objects != null && objects.Length != 0)
                {
                    dbProp = objects.Cast<DatabaseProperties>().FirstOrDefault(a => Upgrade.Test(a.Value));
                }
                if (dbProp == null)
                {
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, new DatabaseProperties { Key = "Upgrade", Value = upgrade != null ? upgrade.Secret : string.Empty });
                    return;
                }
                dbProp.Value = upgrade != null ? upgrade.Secret : string.Empty;

                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session.SessionId, false, dbProp);
            }
        }


        #endregion

        /// <summary>
        /// controls, if the current license limits the number of active customers.
        /// </summary>
        public bool IsCustomerLimited
        {
            // -1 means not yet read; after the first read it holds 0 or 1 for the instance's life.
            // The cast throws unless the setting holds a boxed bool.
            get
            {
                if (_isCustomerLimited == -1)
                    _isCustomerLimited = (bool)EvmeVioApplication.Instance["isCustomerLimited"] ? 1 : 0;
                return _isCustomerLimited == 1;
            }
        }
        /// <summary>
        /// returns the limit of the current license
        /// </summary>
        public int CurrentCustomerLimit
        {
            get
            {
                // -2 marks the limit as not yet fetched. A fetched value of -1 means no limit to
                // CustomerLimitReached.
                if (_limit == -2)
                    _limit = EvmeVioApplication.Instance.UserManager.GetCustomerLimit();
                return _limit;
            }
        }

        private int _limit = -2;
        private int _isCustomerLimited = -1;

        /// <summary>
        /// Controls, if a given count of active customers are exceeding the current license's limit. Takes upgrades into account.
        /// </summary>
        /// <param name="activeCustomers">the active users detected in the database</param>
        /// <returns></returns>
        public bool CustomerLimitReached(out int activeCustomers)
        {
            // Without a customer limit it returns false and reports 0 active customers, without
            // counting.
            if (!IsCustomerLimited)
            {
                activeCustomers = 0;
                return false;
            }

            // An unlimited license also reports 0 without counting.
            if (CurrentCustomerLimit == -1)
            {
                activeCustomers = 0;
                return false;
            }
            using (var session = new DatabaseSession())
            {
                activeCustomers = ActivationTools.CountActiveCustomers(session);
                // Refreshes CurrentUpgrade from the database when needed; the checks below read
                // CurrentUpgradeValid again.
                Instance.CheckExistingUpgrade(session);

                // small licenses, no upgrade possible
                if (CurrentCustomerLimit < 5 && activeCustomers >= CurrentCustomerLimit) return true;
                // Limits above 50: 120 active on a limit of 100 is reached without a valid
                // upgrade, allowed with one, and any count of 600 or more is reached regardless.
                if (CurrentCustomerLimit > 50 && activeCustomers >= CurrentCustomerLimit)
                    if (!Instance.CurrentUpgradeValid || activeCustomers >= 600) return true;

                // licenses above 50 with a valid upgrade
                if (CurrentCustomerLimit > 50 && activeCustomers >= CurrentCustomerLimit && Instance.CurrentUpgradeValid) return false;

                // Limits of 50 or less stop at 50 active even with an upgrade; limit 10 with 50
                // active is reached.
                if (CurrentCustomerLimit <= 50 && activeCustomers >= 50) return true;
                // Limits under 50 may be exceeded with a valid upgrade: limit 10 with 12 active is
                // reached only without one.
                if (CurrentCustomerLimit < 50) return (activeCustomers >= CurrentCustomerLimit && !Instance.CurrentUpgradeValid);

                // default, "no upgrade"
                return (activeCustomers >= CurrentCustomerLimit);
            }
        }

    }
}
