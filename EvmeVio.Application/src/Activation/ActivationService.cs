/*
 * Manages this machine's activation against a remote REST activation server and keeps the result
 * as XML in a database property row keyed 'Activation'. CheckActivation loads the stored entry for
 * the current hardware. If that entry is not valid, it builds a new Activation from the single
 * DatabaseId row and the current license ID, posts it to /activate and stores it.
 * SubmitActivationRefreshData later posts usage counts to /validate, sending the activation token
 * as the Bearer value, and then refreshes or invalidates the stored entry. Outcomes surface
 * through FailReason and FailReasonVerbose, with expiry warnings raised by
 * NotifyActivationPending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers;
using RestSharp.Serializers.Newtonsoft.Json;

namespace EvmeVio.Application.Activation
{
    public class ActivationService
    {
        /// <summary>
        /// Null until it is loaded from the database or created by CheckActivation; its Token is
        /// the Bearer value that CreateClient sends.
        /// </summary>
        internal Activation CurrentActivation;
        /// <summary>
        /// Used by CheckActivation as the license source only when the application has no
        /// UserManager, so it must be set before that call in that case.
        /// </summary>
        public EvmeVio.Application.Dongle.ILicense TempLicense { get; internal set; }

        private static SystemSignature _currentHardware;
        private static ActivationService _instance;
        /// <summary>
        /// Set while a 911 refresh response triggers one re-activation and re-validation, so the
        /// nested SubmitActivationRefreshData call stops instead of retrying again.
        /// </summary>
        private bool _retryActivation;
        /// <summary>
        /// Created lazily on first access, without locking.
        /// </summary>
        public static ActivationService Instance => _instance ?? (_instance = new ActivationService());

        private const string HeaderNameToken = "authorization Bearer";

        private const string HeaderNameAppid = "X-MC-AppId";
        private const string HeaderNameRequestId = "x-request-id";

        public const string
            CustomerTokenForContactId =
                "sample.app";

        private const string ApplicationToken = "";
        private const string Endpoint = "https://activation.sample-vendor.example/api";

        internal bool ActivationIsValid => CurrentActivation != null && CurrentActivation.Valid;

        /// <summary>
        /// Falls back to ApplicationHelperTools.DateTimeMinValue when no activation is loaded.
        /// </summary>
        internal DateTime ActivationExpireDate =>
            CurrentActivation == null ? ApplicationHelperTools.DateTimeMinValue : CurrentActivation.ValidUntil;

        /// <summary>
        /// Loads lazily, first from the stored property. If that yields nothing, it runs
        /// CheckActivation in its own session, which may contact the server. It returns null if
        /// both steps leave no activation.
        /// </summary>
        internal string ActivatedSingleUserId
        {
            get
            {
                if (CurrentActivation == null)
                {
                    // GetActivationProperty gives an empty string when no rows are found and null
                    // when rows exist but none matches this hardware, so FromXml receives either.
                    CurrentActivation = Activation.FromXml(GetActivationProperty());
                }

                if (CurrentActivation == null)
                {
                    using (DatabaseSession session = new DatabaseSession())
                    {
                        CheckActivation(session);
                    }
                }

                return CurrentActivation?.LicenseId;
            }
        }

        /// <summary>
        /// Builds a client for the activation endpoint with a 15 s timeout and Newtonsoft JSON
        /// handling for the common JSON content types. When no activation is loaded, the header is
        /// "Bearer " with an empty token.
        /// </summary>
        private IRestClient CreateClient()
        {
            IRestClient client = new RestClient(Endpoint)
            {
                Timeout = 15000
            };
            client.AddHandler("application/json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/x-json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/javascript", NewtonsoftJsonSerializer.Default);
            client.AddHandler("*+json", NewtonsoftJsonSerializer.Default);
            string token = CurrentActivation != null ? CurrentActivation.Token : string.Empty;
            client.AddDefaultHeader("Authorization", $"Bearer {token}");
            return client;
        }

        /// <summary>
        /// Posts the activation DTO to /activate. On HTTP 200 the passed object is updated in place
        /// from the returned status, token, secret and error. Otherwise FailReason and
        /// FailReasonVerbose are set and NotifyActivationPending runs.
        /// </summary>
        internal void PostActivation(ref Activation activation)
        {
            var data = activation.ToDTO();
            var client = CreateClient();
            client.Timeout = 15000;
            var request = new RestRequest("/activate", Method.POST);

            request.JsonSerializer = NewtonsoftJsonSerializer.Default;
            request.AddJsonBody(data);

            // The hardware key doubles as the request id header value.
            request.AddHeader(HeaderNameRequestId, data.HardwareKey);

            var result = client.Execute<ActivationResult>(request);
            if (EvmeVioApplication.Instance.ServiceFunctionsEnabled)
            {
                ApplicationHelperTools.RestLogger(request, result);
            }

            //set default error message
            if (result?.Data != null)
                FailReasonVerbose = result.Data.Error;
            // Every non-200 status takes this branch, including no response at all. The checks
            // below overwrite FailReason in order, so the last matching range wins.
            if (result.StatusCode != HttpStatusCode.OK)
            {
                FailReason = ActivationFailReason.Unknown;
                LogManager.GetLogger(GetType())
                    .Error($"RequestActivation ({data.HardwareKey}) failed - {result.StatusDescription}|{result.ErrorMessage}");
                LogManager.GetLogger(GetType()).Error(result.Content);
                LogManager.GetLogger(GetType()).Error(result.StatusCode);
                LogManager.GetLogger(GetType()).Error(JsonConvert.SerializeObject(data));

                LogManager.GetLogger(GetType()).Error($"Error activating {data.HardwareKey} message={result.Data?.Error}");

                // Status 0 means no HTTP response arrived, for example an unreachable server or a
                // timeout, and is reported as Offline.
                if (result.StatusCode == 0)
                {
                    FailReason = ActivationFailReason.Offline;
                }

                if (result.StatusCode >= (HttpStatusCode)400 && result.StatusCode < (HttpStatusCode)600)
                {
                    FailReason = ActivationFailReason.Unknown;
                }

                // Statuses 900 to 999 lie outside the standard HTTP range and count as a denial.
                // Both the new and the current activation are invalidated and stored; for example,
                // 911 gives FailReasonVerbose "<server error> (911)".
                if (result.StatusCode >= (HttpStatusCode)900
                    && result.StatusCode < (HttpStatusCode)1000)
                {
                    activation.Invalidate();
                    SetActivationProperty(activation);
                    CurrentActivation?.Invalidate();
                    SetActivationProperty(CurrentActivation);

                    FailReason = ActivationFailReason.Denied;
                    FailReasonVerbose = result.Data.Error + " (" + result.StatusCode.ToString() + ")";
                }

                NotifyActivationPending(FailReason);
                return;
            }

            // Reached only on HTTP 200.
            activation.Activate((int)result.Data.Status, result.Data.Token, result.Data.Secret, result.Data.Error);
        }

        /// <summary>
        /// Reads all 'Activation' rows in the given session and returns the first whose XML parses
        /// and is marked as this machine's entry. It returns an empty string if the query throws or
        /// finds no rows, and null if rows exist but none matches.
        /// </summary>
        internal static string GetActivationProperty(DatabaseSession session)
        {
            IEnumerable<DatabaseProperties> dbProps = null;
            try
            {
                var r = EvmeVioApplication.Instance.Datalayer
                    .SelectDataObjects(session.SessionId, typeof(DatabaseProperties), "PropertyKey='Activation'", null, true);
                if (r != null && r.Length > 0)
                {
                    dbProps = r.Select(item => (DatabaseProperties)item);
                }
            }
            catch (Exception e)
            {
                LogManager.GetLogger(typeof(ActivationService)).Error($"Error updating DatabaseProperties.Activation", e);
            }

            if (dbProps == null)
            {
                return string.Empty;
            }

            return dbProps.FirstOrDefault(a => MatchActivationToCurrentHardware(a.Value))?.Value;
        }

        /// <summary>
        /// Same lookup as the overload above, but it opens and disposes its own DatabaseSession.
        /// </summary>
        internal static string GetActivationProperty()
        {
            IEnumerable<DatabaseProperties> dbProps = null;
            try
            {
                using (DatabaseSession session = new DatabaseSession())
                {
                    var r = EvmeVioApplication.Instance.Datalayer
                        .SelectDataObjects(session.SessionId, typeof(DatabaseProperties), "PropertyKey='Activation'", null,
                            true);
                    if (r != null && r.Length > 0)
                    {
                        dbProps = r.Select(item => (DatabaseProperties)item);
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.GetLogger(typeof(ActivationService)).Error($"Error updating DatabaseProperties.Activation", e);
            }

            if (dbProps == null)
            {
                return string.Empty;
            }

            return dbProps.FirstOrDefault(a => MatchActivationToCurrentHardware(a.Value))?.Value;
        }

        /// <summary>
        /// Values that FromXml turns into null count as no match, so entries for other machines in
        /// the same database are skipped.
        /// </summary>
        private static bool MatchActivationToCurrentHardware(string value)
        {
            var act = Activation.FromXml(value);
            if (act == null)
            {
                return false;
            }

            return act.EntryForThisMachine;
        }

        /// <summary>
        /// Computed on first access and then cached for the lifetime of the process.
        /// </summary>
        public static SystemSignature CurrentHardware
        {
            get
            {
                if (_currentHardware == null)
                    _currentHardware = SystemSignature.GetSystemSignature();
                return _currentHardware;
            }
        }

        public ActivationFailReason FailReason { get; private set; }

        public string FailReasonVerbose { get; private set; }

        /// <summary>
        /// Upserts the activation XML. It updates the row that already matches this machine, or
        /// inserts a new 'Activation' row if none does; a null value is stored as an empty string.
        /// </summary>
        internal static void SetActivationProperty(Activation value)
        {
            DatabaseProperties dbProp = null;
            using (DatabaseSession session = new DatabaseSession())
            {
                object[] r = EvmeVioApplication.Instance.Datalayer
                    .SelectDataObjects(session.SessionId, typeof(DatabaseProperties), "PropertyKey='Activation'", null,
                        true);
                if (r != null && r.Length > 0)
                {
                    dbProp = r.Select(item => (DatabaseProperties)item).FirstOrDefault(a => MatchActivationToCurrentHardware(a.Value));
                }

                if (dbProp == null)
                {
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, new DatabaseProperties()
                    {
                        Key = "Activation",
                        Value = value != null ? value.ToXml() : ""
                    });
                    return;
                }

                dbProp.Value = value != null ? value?.ToXml() : "";
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session.SessionId, false, dbProp);
            }
        }

        /// <summary>
        /// Returns early if the stored activation is valid; otherwise it requests a new one. A
        /// failed ping only logs, and the request is still attempted. Exactly one DatabaseId row is
        /// required; with zero or several, the in-memory activation is invalidated without being
        /// stored and the method stops.
        /// </summary>
        internal void CheckActivation(DatabaseSession session)
        {
            CurrentActivation = Activation.FromXml(GetActivationProperty(session));
            if (ActivationIsValid)
                return;

            var uri = new Uri(Endpoint);
            var pingStatus = ApplicationHelperTools.Ping(uri.DnsSafeHost, out var ex);
            if (pingStatus == null || pingStatus.Status != IPStatus.Success)
            {
                LogManager.GetLogger(typeof(ActivationService))
                    .Warn($"Ping activation server failed! ({Endpoint}," +
                          $"{pingStatus?.Status})");
                if (ex != null)
                {
                    LogManager.GetLogger(typeof(ActivationService)).Warn((ex.InnerException ?? ex).Message);
                }
            }

            LicenseData license;
            if (EvmeVioApplication.Instance.UserManager == null)
            {
                license = Instance.TempLicense.GetLicenseData();
            }
            else
            {
                license = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
            }

            var dbIds = EvmeVioApplication.Instance.Datalayer
                .SelectDataObjects(session.SessionId, typeof(DatabaseProperties), "PropertyKey='DatabaseId'", null, true);
            if (dbIds.Length != 1)
            {
                LogManager.GetLogger(typeof(ActivationService))
                    .Error($"Multiple or no DatabaseIds detected ({dbIds.Length})!");
                CurrentActivation?.Invalidate();
                return;
            }

            // Stored and made current whether or not PostActivation succeeded, in whatever state
            // PostActivation left it.
            Activation newAct = new Activation(((DatabaseProperties)dbIds[0]).Value, license.ID);
            PostActivation(ref newAct);
            SetActivationProperty(newAct);
            CurrentActivation = newAct;
        }

        /// <summary>
        /// Periodic validation. It needs a loaded activation with valid hardware, then sends usage
        /// counts and applies the server's verdict to CurrentActivation and the stored row.
        /// </summary>
        internal void SubmitActivationRefreshData(DatabaseSession session)
        {
            //if no valid activation is found --> no recurring call needed / possible
            if (CurrentActivation == null || !CurrentActivation.ValidHardware)
            {
                // Keeps an earlier, more specific message if one is already set.
                if (string.IsNullOrEmpty(FailReasonVerbose))
                {
                    if (CurrentActivation == null)
                    {
                        FailReasonVerbose = "CurrentActivation is null";
                    }
                    else
                    {
                        FailReasonVerbose = "Invalid hardware in current activation: " + CurrentActivation.VerboseValidHardware;
                    }
                }

                return;
            }

            var data = GetUseageInfo(session);


            var uri = new Uri(Endpoint);
            // As in CheckActivation, a failed ping only sets a message and logs. The request still
            // goes out, and its response may overwrite FailReasonVerbose.
            var pingStatus = ApplicationHelperTools.Ping(uri.DnsSafeHost, out var ex);
            if (pingStatus == null || pingStatus.Status != IPStatus.Success)
            {
                FailReasonVerbose = "Ping error.";
                LogManager.GetLogger(typeof(ActivationService))
                    .Warn($"Ping activation server failed! ({Endpoint}, ping-status: {pingStatus?.Status})");
                if (ex != null)
                {
                    LogManager.GetLogger(typeof(ActivationService)).Warn((ex.InnerException ?? ex).Message);
                }
            }

            IRestClient client = CreateClient();
            // Shorter timeout than the 15 s used for activation.
            client.Timeout = 5000;
            RestRequest request = new RestRequest("/validate", Method.POST);

            request.JsonSerializer = NewtonsoftJsonSerializer.Default;
            request.AddJsonBody(data);

            var result = client.Execute<ActivationResult>(request);
            if (EvmeVioApplication.Instance.ServiceFunctionsEnabled)
            {
                ApplicationHelperTools.RestLogger(request, result);
            }

            //set default error message
            if (result?.Data != null)
                FailReasonVerbose = result.Data.Error;
            // Non-200 path. It applies the same HTTP range checks as PostActivation plus the
            // body's own status; only 401 invalidates and stores the current activation, and other
            // errors leave the stored entry unchanged.
            if (result.StatusCode != HttpStatusCode.OK)
            {
                FailReason = ActivationFailReason.Unknown;
                LogManager.GetLogger(GetType())
                    .Error($"Validate activation ({CurrentActivation?.HardwareKey}) failed - {result.StatusDescription}|{result.ErrorMessage}");
                LogManager.GetLogger(GetType()).Error(result.StatusCode);
                LogManager.GetLogger(GetType()).Error($"Error activating {CurrentActivation?.HardwareKey} message=" + result.Data?.Error);
                LogManager.GetLogger(GetType()).Error(result.Content);
                if (result.StatusCode == 0)
                {
                    FailReason = ActivationFailReason.Offline;
                }

                if (result.StatusCode >= (HttpStatusCode)400 && result.StatusCode < (HttpStatusCode)600)
                {
                    FailReason = ActivationFailReason.Unknown;
                }

                // A body status of 400 to 599 replaces the message with the HTTP status name, for
                // example "InternalServerError".
                if (result?.Data != null && result.Data.Status >= 400 && result.Data.Status < 600)
                {
                    FailReasonVerbose = result.StatusCode.ToString();
                    FailReason = ActivationFailReason.Unknown;
                }

                if (result.StatusCode >= (HttpStatusCode)900
                    && result.StatusCode < (HttpStatusCode)1000)
                {
                    FailReasonVerbose = result.StatusCode.ToString();
                    FailReason = ActivationFailReason.Denied;
                }

                if (result.StatusCode == HttpStatusCode.Unauthorized)
                {
                    CurrentActivation.Invalidate();
                    SetActivationProperty(CurrentActivation);
                }


                NotifyActivationPending(FailReason);
                return;
            }

            // HTTP 200 but a non-200 body status: the activation is invalidated and stored in
            // every sub-case below.
            if (result.Data.Status != 200)
            {
                ApplicationHelperTools.RalnonorDebugs("Activation refresh failed!");
                FailReasonVerbose = result.Data.Error;
                // For 911, CheckActivation runs once to obtain a new activation and validation
                // repeats. _retryActivation stops the nested call from retrying again and is
                // cleared afterwards. This branch returns without calling NotifyActivationPending.
                if (result.Data.Status == 911)
                {
                    ApplicationHelperTools.RalnonorDebugs(
                        "Activation refresh error code 911. CurrentActivation was valid=" + CurrentActivation.Valid);
                    CurrentActivation.Invalidate();
                    SetActivationProperty(CurrentActivation);
                    if (_retryActivation)
                    {
                        return;
                    }

                    ApplicationHelperTools.RalnonorDebugs("Retry activation...");
                    _retryActivation = true;
                    CheckActivation(session);
                    ApplicationHelperTools.RalnonorDebugs("Activation retry result: valid=" + CurrentActivation.Valid);
                    SubmitActivationRefreshData(session);
                    _retryActivation = false;
                    return;
                }
                else if (result.Data.Status >= 900 && result.Data.Status < 1000)
                {
                    ApplicationHelperTools.RalnonorDebugs(
                        "Activationrefresh error code:" + result.Data.Status + " current activation valid = " + CurrentActivation.Valid);
                    CurrentActivation.Invalidate();
                    SetActivationProperty(CurrentActivation);
                    FailReason = ActivationFailReason.Denied;
                }
                else
                {
                    ApplicationHelperTools.RalnonorDebugs(
                        "Activationrefresh error code :" + result.Data.Status + " current activation valid = " + CurrentActivation.Valid);
                    CurrentActivation.Invalidate();
                    SetActivationProperty(CurrentActivation);
                    FailReason = ActivationFailReason.Unknown;
                }

                NotifyActivationPending(FailReason);
                return;
            }

            // On success, the refreshed token and secret are stored, so the next CreateClient
            // sends the new token.
            CurrentActivation.Activate((int)result.Data.Status, result.Data.Token, result.Data.Secret, result.Data.Error);
            SetActivationProperty(CurrentActivation);
        }

        /// <summary>
        /// For a missing or invalid activation it just records the given reason. For a valid one
        /// the reason is ignored: FailReason becomes Expired only if ValidUntil is past or under 10
        /// days away, otherwise it keeps its prior value. A past date also gives a negative day
        /// count, so yesterday (-1 days) raises 910001 and then 910000.
        /// </summary>
        private void NotifyActivationPending(ActivationFailReason reason)
        {
            if (CurrentActivation == null || !CurrentActivation.Valid)
            {
                FailReason = reason;
                return;
            }

            //User hatte bisher eine gültige aber ablaufende Lizenz.
            if (CurrentActivation.ValidUntil < DateTime.Now)
            {
                FailReason = ActivationFailReason.Expired;
                EvmeVioApplication.Warn(910001, "activation",
                    CurrentActivation.ValidUntil.ToString(Localization.LocalizationProperties
                        .LocalizedShortDatePattern));
            }

            //User erhält eine Warnung, wenn die Lizenz bald abläuft
            if (CurrentActivation.ValidUntil.Subtract(DateTime.Now).TotalDays < 10)
            {
                FailReason = ActivationFailReason.Expired;
                EvmeVioApplication.Warn(910000, "activation",
                    CurrentActivation.ValidUntil.ToString(Localization.LocalizationProperties
                        .LocalizedShortDatePattern));
            }
        }

        /// <summary>
        /// Fills the DTO from ActivationTools. Version is the version string with "Version"
        /// replaced by the current license's product identifier; if there is none, String.Replace
        /// with null simply removes the word.
        /// </summary>
        private static RefreshValidationDTO GetUseageInfo(DatabaseSession session)
        {
            var useageInfo = new RefreshValidationDTO
            {
                ActiveCustomersCount =
                    ActivationTools.CountActiveCustomers(session),
                LanvaRioCustomersCount = ActivationTools.CountLanvaRioCustomers(session),
                TotalCheckUpsCount = ActivationTools.CountCheckUps(session),
                TotalCustomersCount = ActivationTools.CountCustomers(session),
                TotalWorkoutsCount = ActivationTools.CountWorkouts(session),
                Version = ApplicationHelperTools.GetStringVersion().Replace("Version",
                    EvmeVioApplication.Instance?.UserManager?.GetCurrentLicense()
                        ?.ProductIdentifier
                        ?.ToString())
            };

            return useageInfo;
        }
    }
}
