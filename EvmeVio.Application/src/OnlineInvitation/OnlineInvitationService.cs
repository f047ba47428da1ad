/*
 * Talks to a remote identification service over REST to send invitations, change a customer's
 * service scopes, look up accounts and read the credit balance, then mirrors what it learns into
 * the local Customer record. Every request gets a fresh client from CreateIDentificationAPIClient,
 * which adds JSON handlers and a bearer header built from the decoded sync token; each caller then
 * sets its own timeout. Callers get a bool or a result object, and where there is an out message
 * it holds localized text. When an invitation or scope change fails, the credit balance is read
 * after a one-second pause, so an empty balance gets its own message. Static helpers map
 * OnlineServices values to scope strings and back, and CheckScopeUpdate and
 * UpdateCustomerOnlineInfo write account ids and scopes back with UpdateDbEntry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.SyncServices;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers.Newtonsoft.Json;
using log4net;
using Newtonsoft.Json;

namespace EvmeVio.Application.OnlineInvitation
{
    /// <summary>
    /// Sends an online invitation to our online service from a EvmeVio client with genereted access key.
    /// An appropriate response to the async GUI process will be send if called back by the online service.
    /// </summary>
    public class OnlineInvitationService
    {
        #region scope api contants
        /// <summary>
        /// Order, personal data and pro functions.
        /// </summary>
        public const string OnlineServicesScopeCommon = "http://onlineservices.evmevio.com/api/scopes/enduser_commons";
        /// <summary>
        /// Online Service LanvaRio v3.
        /// </summary>
        public const string OnlineServicesScopeLanvaRioV3 = "http://onlineservices.evmevio.com/api/scopes/enduser_lanvario";
        /// <summary>
        /// Online Service LanvaRio v3 Pro.
        /// </summary>
        public const string OnlineServicesScopeLanvaRioV3Pro = "http://onlineservices.evmevio.com/api/scopes/enduser_lanvarioPro";
        #endregion
        /// <summary>
        /// Backing field for Instance; it is set on first access and then reused.
        /// </summary>
        private static OnlineInvitationService _instance;

        /// <summary>
        /// Header key for authorization token.
        /// </summary>
        private const string HeaderNameToken = "authorization Bearer";
        /// <summary>
        /// Header key vor application id.
        /// </summary>
        private const string HeaderNameAppid = "X-MC-AppId";
        /// <summary>
        /// Header key for requestId.
        /// </summary>
        private const string HeaderNameRequestId = "x-request-id";

        /// <summary>
        /// Token type for the customer id retrieved from the online service.
        /// </summary>
        public const string CustomerTokenForContactId = "evmevio";

        /// <summary>
        /// Reads through to MCSyncService.Config on every access, so CreateDTO always checks the
        /// current settings rather than a cached copy.
        /// </summary>
        public static MCSyncServiceConfiguration Config { get { return MCSyncService.Config; } }

        #region Public Methods and Operators

        /// <summary>
        /// Creates the shared instance lazily on first access; the static IsLanvaRio3User reaches
        /// the instance methods through this property.
        /// </summary>
        public static OnlineInvitationService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new OnlineInvitationService();
                }
                return _instance;
            }
        }

        #region Ivitation

        /// <summary>
        /// Creates the <see cref="OnlineInvitationDTO"/> based on email, current customer and the current EvmeVio User.
        /// In case of errors the return data is null and the resultMessage contains the error reason.
        /// </summary>
        public OnlineInvitationDTO CreateDTO(string email, Customer currentCustomer, string[] newScopes, out string resultMessage)
        {
            #region check
            // The checks run in order and the first failing one sets the message. A missing
            // config, an empty application id or a disabled service all give the same inactive-API
            // message.
            if (Config == null || string.IsNullOrEmpty(Config.ApplicationId) || !Config.Enabled)
            {
                resultMessage = Localization.Application.OnlineInvitation_ApiInactive;
                return null;
            }

            if (string.IsNullOrEmpty(email))
            {
                resultMessage = Localization.Application.OnlineInvitation_NoEmail;
                return null;
            }

            // Reached only with a non-empty address, so the validator never sees null or an empty
            // string.
            if(!ApplicationHelperTools.IsValidEmail(email))
            {
                resultMessage = Localization.Application.OnlineInvitation_EmailInvalid;
                return null;
            }

            if (currentCustomer == null)
            {
                resultMessage = Localization.Application.OnlineInvitation_InvalidCustomer;
                return null;
            }

            // Set only after every check has passed; each early return above sets its own message
            // first.
            resultMessage = "Ok";
            #endregion

            var contactId = currentCustomer.Internal.InternalId;

            // If currentCustomer.Internal.InternalId is not a valid Guid, the empty Guid is used instead
            try
            {
                // The parsed value is discarded and the original string is kept whenever it
                // parses. A braced or upper-case id is therefore sent exactly as stored. Null or
                // malformed input throws and lands in the catch.
                Guid.Parse(contactId);
            }
            catch
            {
                var emptyGuid = Guid.Empty;
                contactId = emptyGuid.ToString();
            }

            using (new DatabaseSession())
            {
                var invitationDTO = new OnlineInvitationDTO
                {
                    Email = email,
                    Scopes = newScopes,
                    ContactId = contactId

                };

                return invitationDTO;
            }
        }

        /// <summary>
        /// PUTs the requested scopes for one account. Returns true only when the body parses to a
        /// ChangeScopesResultDTO whose Success is true; the HTTP status alone never makes it
        /// succeed.
        /// </summary>
        public bool ChangeScopes(ChangeScopesDTO invitationDTO, Guid accountId, out string resultMessage)
        {
            var restClient = CreateIDentificationAPIClient();
            restClient.Timeout = 2000;

            var req = new RestRequest("/api/internal/account/{accountId}/scopes", Method.PUT);
            // The "D" format gives 32 hex digits in hyphenated groups with no braces, which is
            // what goes into the {accountId} segment.
            req.AddUrlSegment("accountId", accountId.ToString("D"));

            req.JsonSerializer = NewtonsoftJsonSerializer.Default;
            // The body is serialized with the serializer set on the line before, so that
            // assignment has to stay ahead of AddJsonBody.
            req.AddJsonBody(invitationDTO);

            var response = restClient.Execute(req);

            // Every request and response is logged before any result check, so failures are logged
            // as well.
            ApplicationHelperTools.RestLogger(req, response);

            if (response == null)
            {
                resultMessage = Localization.Application.OnlineInvitation_ResultNull;
                LogManager.GetLogger(GetType()).Error("Error trying to change Scopes: Result was null.");
                return false;
            }

            ChangeScopesResultDTO changeScopesResult = null;

            // A missing or empty body leaves changeScopesResult null, and the method falls through
            // to the status check.
            if (!string.IsNullOrEmpty(response?.Content))
            {
                try
                {
                    // Malformed JSON is swallowed here; the null result is then treated as a
                    // failure below.
                    changeScopesResult = JsonConvert.DeserializeObject<ChangeScopesResultDTO>(response.Content);
                }
                catch
                {
                    // Fail silently
                }
            }

            // A successful body wins over the HTTP status, so a non-200 reply that still reports
            // Success is accepted.
            if (changeScopesResult?.Success == true)
            {
                resultMessage = Localization.Application.OnlineInvitation_SendSuccessful;
                return true;
            }

            // Only a non-200 status leads to the credit check; a 200 reply without Success goes
            // straight to the generic error message.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                // seriesOfTubesLanvaRioV3 now controlled though OnlineServicePopup => NOTICE: Credits==0 should result into OnlineServicePopup, not into the Not-A-User popup!
                System.Threading.Thread.Sleep(1000);
                // This is a third request on the calling thread, with its own 6-second timeout, on
                // top of the one-second pause.
                var credits = GetCredits();
                // A credit query that fails (null) is not treated as "no credits"; it falls
                // through to the error log. Zero or a negative balance returns the no-credits text
                // and skips that log.
                if (credits != null && credits.Credits <= 0)
                {
                    resultMessage = Localization.Application.OnlineServicePopup_V3AccountStatusNoCredits;
                    return false;
                }
                LogManager.GetLogger(GetType()).Error("Error trying to change Scopes: " + Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode) + " " + response.ErrorMessage);
            }

            resultMessage = string.Format(Localization.Application.OnlineInvitation_HttpError, response?.ErrorMessage);
            return false;
        }

        /// <summary>
        /// Updates a customers scopes and ids (user & account) either from an online invitation.
        /// </summary>
        public static void CheckScopeUpdate(ref Customer customer, List<OnlineServices> scopes, Guid onlineServiceAccountId, Guid onlineServiceUserId, Int32 sessionId)
        {
            // currentScopes refers to the same list as customer.OnlineServices; it is only read
            // here.
            var currentScopes = customer.OnlineServices;

            // True when either side holds a scope the other lacks, so any addition or removal
            // is stored.
            bool customerChanged = customer.OnlineServices.Any(scope => !scopes.Contains(scope)) || scopes.Any(scope => !currentScopes.Contains(scope));

            // A null stored id counts as a change even when the incoming id is the empty Guid.
            if (customer.OnlineServiceUserId == null || onlineServiceUserId != customer.OnlineServiceUserId.Value)
            {
                customer.OnlineServiceUserId = onlineServiceUserId;
                customerChanged = true;
            }

            if (customer.OnlineServiceAccountId == null || onlineServiceAccountId != customer.OnlineServiceAccountId.Value)
            {
                customer.OnlineServiceAccountId = onlineServiceAccountId;
                customerChanged = true;
            }

            // The scope list and the database write happen only when scopes or either id changed,
            // so repeated calls with the same data cause no write.
            if (customerChanged)
            {
                customer.OnlineServices = scopes;
                // Uses the same NoSyncNeeded directive as UpdateCustomerOnlineInfo.
                customer.UpdateDbEntry(sessionId, Customer.SyncDirective.NoSyncNeeded);
            }
        }

        /// <summary>
        /// Sends an online invitation with the online service entry point with an invitation data object via HTTP POST.
        /// If the HTTP post was successful the the send was invoked by the online service.
        /// </summary>
        public bool SendInvitation(OnlineInvitationDTO invitationDTO, out string resultMessage, out LanvaRioCreditsResultModel credits)
        {
            // Stays null on success and on a null response; it is only filled when the failure
            // path queries credits.
            credits = null;

            var restClient = CreateIDentificationAPIClient();
            restClient.Timeout = 30000;// Long access since IMO DB needs 20 secs for response.

            var req = new RestRequest("/api/internal/account/invite", Method.POST);
            req.AddUrlSegment(HeaderNameRequestId, Guid.NewGuid().ToString());

            req.JsonSerializer = NewtonsoftJsonSerializer.Default;
            req.AddJsonBody(invitationDTO);
            var response = restClient.Execute(req);

            ApplicationHelperTools.RestLogger(req, response);

            // A null response is reported as the offline status, and credits are not queried.
            if (response == null)
            {
                resultMessage = Localization.Application.OnlineServicePopup_V3AccountStatusOffline;
                return false;
            }

            OnlineInvitationResultDTO invitationResult = null;

            // A deserialization error is logged with the exception text, and invitationResult
            // stays null, which the code below treats as a missing body.
            if (response?.Content != null)
            {
                try
                {
                    invitationResult = JsonConvert.DeserializeObject<OnlineInvitationResultDTO>(response.Content);
                }
                catch (Exception e)
                {
                    LogManager.GetLogger(typeof (OnlineInvitationService)).Error("Failed to deserialize response:"+e);
                }
            }

            // Success needs both an HTTP 200 and Success true in the body; either one alone falls
            // through to the error handling.
            if (response.StatusCode == System.Net.HttpStatusCode.OK && invitationResult?.Success == true)
            {
                resultMessage = Localization.Application.OnlineInvitation_SendSuccessful;
                return true;
            }

            string errorCodeName;
            // Gives the enum name of the status for the message, or the status's ToString text if
            // the lookup throws.
            try
            {
                errorCodeName = Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode);
            }
            catch
            {
                errorCodeName = response != null ? response.StatusCode.ToString() : "Null-Response";
            }
            // seriesOfTubesLanvaRioV3 now controlled though OnlineServicePopup => NOTICE: Credits==0 should result into OnlineServicePopup, not into the Not-A-User popup!
            System.Threading.Thread.Sleep(1000);
            // Set on the out parameter so the caller can show the balance even though the
            // invitation failed.
            credits = GetCredits();
            // A failed credit query is reported ahead of the invitation's own error, which is then
            // not shown.
            if (credits == null)
            {
                resultMessage = Localization.Application.OnlineServicePopup_V3AccountStatusErrorRequestingCredits;
                return false;
            }
            // For example, a balance of 0 returns the no-credits message whatever error the server
            // reported for the invitation.
            if (credits.Credits <= 0)
            {
                resultMessage = Localization.Application.OnlineInvitationService_NoCredits;
                return false;
            }

            // Status 200 with errorMessage is the same as above status 200 with error:
            if (invitationResult != null)
            {
                // Prefers the server's ErrorMessage when it holds more than whitespace, otherwise
                // the raw content; both follow the status name after a space.
                if (!string.IsNullOrEmpty(invitationResult.ErrorMessage?.Trim()))
                {
                    resultMessage = string.Format(Localization.Application.OnlineInvitation_Error, errorCodeName + " " + invitationResult.ErrorMessage);
                }
                else
                {
                    resultMessage = string.Format(Localization.Application.OnlineInvitation_Error, errorCodeName + " " + response?.Content);
                }
            }
            else
            {
                // With no parsed body, the raw content goes on a new line after the status name.
                resultMessage = string.Format(Localization.Application.OnlineInvitation_Error, errorCodeName + "\r\n" + response?.Content);
            }
            return false;
        }

        /// <summary>
        /// Gets the credits for EvmeVio user for LanvaRio v3.
        /// </summary>
        public LanvaRioCreditsResultModel GetCredits()
        {
            // GETs the balance for the token's user with a 6-second timeout; the typed Execute
            // fills response.Data through the JSON handlers registered on the client.
            var restClient = CreateIDentificationAPIClient();
            restClient.Timeout = 6000;

            var req = new RestRequest("/api/license/me/credits", Method.GET);
            req.AddUrlSegment(HeaderNameRequestId, Guid.NewGuid().ToString());
            
            var response = restClient.Execute<LanvaRioCreditsResultModel>(req);

            ApplicationHelperTools.RestLogger(req, response);

            // Any status other than 200 gives null after two log lines. Callers read null as
            // "balance unknown", not as zero credits.
            if (response?.StatusCode != System.Net.HttpStatusCode.OK)
            {
                LogManager.GetLogger(GetType()).Error("GetCredits failed (" + Enum.GetName(typeof(System.Net.HttpStatusCode), response?.StatusCode) + ") " + response?.ErrorMessage);
                LogManager.GetLogger(GetType()).Error("GetCredits Content:" + response?.Content);
                return null;
            }
            // Data can still be null here if a 200 body did not deserialize into the model.
            return response.Data;
        }
        #endregion

        /// <summary>
        /// Builds a new client for each call, so a changed sync token takes effect on the next
        /// request. The 2-second default timeout is overridden by most callers.
        /// </summary>
        private IRestClient CreateIDentificationAPIClient()
        {
            var syncToken = SyncTools.GetSyncToken();
            var restClient = new RestClient(MCSyncServiceConfiguration.IdentificationAPIUrl)
            {
                Timeout = 2000
            };
            // Registers Newtonsoft for the common JSON content types, plus the "*+json" suffix
            // pattern, so typed Execute calls deserialize every one of them the same way.
            restClient.AddHandler("application/json", NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/json", NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/x-json", NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/javascript", NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("*+json", NewtonsoftJsonSerializer.Default);
            // The stored token is decoded before use, and the decoded value becomes the default
            // Authorization header on every request from this client.
            var decodedToken = ApplicationHelperTools.DecodeConnectionString(syncToken);
            restClient.AddDefaultHeader("Authorization", $"Bearer {decodedToken}");
            return restClient;
        }

        /// <summary>
        /// Only the token type is checked; a token with that type but an empty or stale value still
        /// counts as HasOnlineIdToken.
        /// </summary>
        public CustomerOnlineStatus CheckCustomerOnlineStatus(Customer customer)
        {
            if (customer.GetRelatedTokens().Any(t => t.TokenType == CustomerTokenForContactId))
            {
                return CustomerOnlineStatus.HasOnlineIdToken;
            }
            return CustomerOnlineStatus.NoToken;
        }

        public CustomerToken GetRelatedCustomerIdToken(Customer customer)
        {
            // Returns the first token of the contact-id type, or null when the customer has none.
            return customer.GetRelatedTokens().FirstOrDefault(t => t.TokenType == CustomerTokenForContactId);
        }
        /// <summary>
        /// Sets the online ID as related info for a customer.
        /// Is removing any existing ID first.
        /// </summary>
        /// <seealso cref="CustomerTokenForContactId"/>
        public void SetRelatedCustomerIdToken(Customer customer, DatabaseSession session, Guid onlineId)
        {
            // A null customer is ignored without a message; the session is used as passed.
            if (customer == null)
            {
                return;
            }

            // Works on a copy of the list and drops every token of the contact-id type before
            // adding the new one. For example, [old id token, other token] becomes [other token,
            // new id token], so exactly one id token is passed on.
            var tokens = customer.GetRelatedTokens().ToList();
            var tokensToRemove = tokens.Where(t => t.TokenType == CustomerTokenForContactId).ToList();
            if (tokensToRemove != null && tokensToRemove.Count() > 0)
            {
                // remove all per customer tokens
                foreach (var customerToken in tokensToRemove)
                {
                    tokens.Remove(customerToken);
                }
            }
            
            tokens.Add(new CustomerToken(CustomerTokenForContactId, onlineId.ToString()));
            // Passes the full list, other token types included, not just the new token.
            customer.CreateTokenDbEntries(session.SessionId, tokens.ToArray());
        }
        #endregion

        #region Static methods
        /// <summary>
        /// Null or empty input gives an empty array. Unknwown values map to null, so [Common,
        /// Unknwown] yields two entries, the second one null.
        /// </summary>
        public static string[] GetScopesFromEnum(IEnumerable<OnlineServices> scopes)
        {
            if (scopes == null || scopes.Count() == 0)
            {
                return new string[0];
            }
            return scopes.Select(s => EnumToScope(s)).ToArray();
        }
        /// <summary>
        /// Null or empty input gives an empty list, never null.
        /// </summary>
        public static List<OnlineServices> GetEnumListFromScopes(string[] scopes)
        {
            if (scopes == null || scopes.Length == 0)
            {
                return new List<OnlineServices>();
            }
            // Strings that are not known scopes become Unknwown, so an input of n strings always
            // gives n entries.
            return scopes.Select(s => ScopeToEnum(s)).ToList();
        }

        /// <summary>
        /// Matches the three constants exactly, with case-sensitive string comparison, so a scope
        /// differing only in case becomes Unknwown.
        /// </summary>
        public static OnlineServices ScopeToEnum(string scope)
        {
            switch (scope)
            {
                case OnlineServicesScopeCommon:
                    return OnlineServices.Common;
                case OnlineServicesScopeLanvaRioV3:
                    return OnlineServices.LanvaRioV3;
                case OnlineServicesScopeLanvaRioV3Pro:
                    return OnlineServices.LanvaRioV3Pro;
                default:
                    return OnlineServices.Unknwown;
            }
        }

        /// <summary>
        /// Unknwown and any value not listed return null rather than throwing.
        /// </summary>
        public static string EnumToScope(OnlineServices onlineService)
        {
            switch (onlineService)
            {
                case OnlineServices.Common:
                    return OnlineServicesScopeCommon;
                case OnlineServices.LanvaRioV3:
                    return OnlineServicesScopeLanvaRioV3;
                case OnlineServices.LanvaRioV3Pro:
                    return OnlineServicesScopeLanvaRioV3Pro;
                case OnlineServices.Unknwown:
                default:
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// Example: the customer has Common and the caller requests Activate LanvaRioV3, giving
        /// [Common, LanvaRioV3]; Deactivate LanvaRioV3 gives [Common]. With no current services
        /// the requested scope is returned alone, whatever the action.
        /// </summary>
        public static string[] GetOnlineServiceScopes(Customer customer, OnlineServices requestedService, OnlineServiceActions actionType)
        {
            // With no stored services, the requested scope is returned even for a deactivate
            // request, and an Unknwown request gives [null].
            if (customer.OnlineServices == null || customer.OnlineServices.Count == 0)
            {
                // We request the first service requested.
                return new string[] { EnumToScope(requestedService) };
            }
            // We request the current service scopes
            var nextScopes = new List<string>();
            // Keeps the stored order; stored Unknwown entries turn into null strings.
            foreach (var currentService in customer.OnlineServices)
            {
                nextScopes.Add(EnumToScope(currentService));
            }

            // We need to update the current scope by activate / deactivate 
            String scopeToHandle = EnumToScope(requestedService);

            // We have to add the service if we activate
            if (actionType == OnlineServiceActions.Activate)
            {
                // Activating an existing scope leaves the list unchanged, so no duplicates are
                // added.
                if (!nextScopes.Contains(scopeToHandle))
                {
                    nextScopes.Add(scopeToHandle);
                }
            }
            else if (nextScopes.Contains(scopeToHandle))
            {
                // We have to remove the service if we deactivate
                nextScopes.Remove(scopeToHandle);
            }
            // Any action other than Activate is handled as removal, and List.Remove drops only the
            // first matching entry.
            return nextScopes.ToArray();
        }

        /// <param name="httpStatusCode">HTTP-Code or -1 in case of error on local system</param>
        public CheckAccountDTO CheckAccountByEmail(string email, out int httpStatusCode)
        {
            // Stays -1 when the email is null or empty, since no request is made.
            httpStatusCode = -1;
            if (!string.IsNullOrEmpty(email))
            {
                var restClient = CreateIDentificationAPIClient();
                restClient.Timeout = 2000;

                var req = new RestRequest("/api/internal/account/query/", Method.GET);

                req.JsonSerializer = NewtonsoftJsonSerializer.Default;

                // The email goes into the query string; RestSharp encodes query parameters.
                req.AddParameter("email", email, ParameterType.QueryString);

                var response = restClient.Execute<CheckAccountDTO>(req);

                ApplicationHelperTools.RestLogger(req, response);

                if (response != null)
                {
                    // The status is recorded before the outcome is checked, so a 404 for an
                    // unknown account reaches the caller.
                    httpStatusCode = (int)response.StatusCode;
                }

                // Any status other than 200 returns null; the caller tells "not a user" from other
                // failures only through httpStatusCode.
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    // Not a user
                    return null;
                }

                if (response?.Data == null)
                {
                    // No CheckAccountDTO retrieved...?
                    return null;
                }
                // Returns the deserialized account, which holds AccountId, UserId and Scopes for
                // IsLanvaRio3User.
                return response.Data;
            }
            return null;
        }

        /// <param name="httpStatusCode">HTTP-Code or -1 in case of error on local system</param>
        public CheckAccountDTO CheckAccountByID(Customer currentCustomer, out int httpStatusCode)
        {
            // The 400 and 404 below are set locally without sending a request, so callers see them
            // just like server codes.
            httpStatusCode = -1;
            if (currentCustomer == null)
            {
                httpStatusCode = (int)System.Net.HttpStatusCode.BadRequest;
                return null;
            }

            // Both a null id and the empty Guid skip the request.
            if (currentCustomer?.OnlineServiceAccountId == null || currentCustomer?.OnlineServiceAccountId == Guid.Empty)
            {
                httpStatusCode = (int)System.Net.HttpStatusCode.NotFound;
                return null;
            }

            var restClient = CreateIDentificationAPIClient();
            restClient.Timeout = 2000;

            var req = new RestRequest("/api/internal/account/{accountId}", Method.GET);
            // The default Guid format is the same hyphenated form as "D".
            req.AddUrlSegment("accountId", currentCustomer.OnlineServiceAccountId.Value.ToString());

            req.JsonSerializer = NewtonsoftJsonSerializer.Default;

            var response = restClient.Execute<CheckAccountDTO>(req);

            ApplicationHelperTools.RestLogger(req, response);

            if (response != null)
            {
                httpStatusCode = (int)response.StatusCode;
            }

            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                // Not a user
                return null;
            }

            if (response?.Data == null)
            {
                // No CheckAccountDTO retrieved...?
                return null;
            }
            return response.Data;
        }

        /// <summary>
        /// Checks online if customer is existing as user an has sotred information locally.
        /// </summary>
        public static bool IsLanvaRio3User(Customer customer, int sesionId)
        {
            // Looks the customer up by stored account id first, then by contact email when that
            // gives nothing.
            int httpStatusCode;
            var checkAccountDTO = Instance.CheckAccountByID(customer, out httpStatusCode);
            if (checkAccountDTO == null)
            {
                // A match by email overwrites the stored ids and scopes, so a customer whose
                // account id was lost can be linked again.
                checkAccountDTO = Instance.CheckAccountByEmail(customer.Contact.Email, out httpStatusCode);
                if (checkAccountDTO != null)
                {
                    // Update customer info (scopes & id check) - it is not hindering the result that contact email has changed
                    UpdateCustomerOnlineInfo(customer, checkAccountDTO, sesionId);                    
                }
            }
            if (checkAccountDTO != null)
            {
                var currentScopes = GetEnumListFromScopes(checkAccountDTO.Scopes);
                // Both ids are needed; without them the stored scopes and ids are left as they
                // are.
                if (checkAccountDTO.AccountId.HasValue && checkAccountDTO.UserId != null)
                {
                    CheckScopeUpdate(ref customer, currentScopes, checkAccountDTO.AccountId.Value, checkAccountDTO.UserId.Value, sesionId);
                }
                // The server's scopes decide here, but only when a user id is stored locally,
                // which the update above may just have set.
                if (currentScopes.Contains(OnlineServices.LanvaRioV3) && customer.OnlineServiceUserId != null)
                {
                    return true;
                }
            }

            // Falls back to the stored state when both lookups fail, or when the server's scopes
            // lack LanvaRioV3. If the update above ran, the stored scopes already match the
            // server's.
            if (customer.OnlineServices.Contains(OnlineServices.LanvaRioV3) && customer.OnlineServiceUserId != null)
            {
                // A stored empty Guid does not count as a user.
                return customer.OnlineServiceUserId.Value != Guid.Empty;
            }

            return false;
        }

        /// <summary>
        /// Overwrites both ids and the scopes without comparing, null ids included, and always
        /// writes to the database.
        /// </summary>
        private static void UpdateCustomerOnlineInfo(Customer customer, CheckAccountDTO checkAccountDTO, Int32 sessionId)
        {
            customer.OnlineServiceAccountId = checkAccountDTO.AccountId;
            customer.OnlineServiceUserId = checkAccountDTO.UserId;
            customer.OnlineServices = GetEnumListFromScopes(checkAccountDTO.Scopes);
            customer.UpdateDbEntry(sessionId, Customer.SyncDirective.NoSyncNeeded);
        }

        /// <summary>
        /// Opens the credit shop in the external browser with the current license's data in the
        /// query string.
        /// </summary>
        public void OpenOrderCreditsWebPage()
        {
            LicenseData license = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
            string email = license.Email;
            string contractNr = license.PNr;
            // Uses the business name when it holds more than whitespace, otherwise the license
            // holder's name.
            string fullname = string.IsNullOrEmpty(license.Business?.Trim()) ? license.Name : license.Business;
            ApplicationHelperTools.ExternalBrowserNavigate("https://www.credit-shop.example/credit-buchung?contract-number=P"+contractNr+"&fullname="+fullname+"&email=" + email);
        }
    }

    /// <summary>
    /// Body of the credits response; callers treat a Credits value of zero or less as having no
    /// credits left.
    /// </summary>
    public class LanvaRioCreditsResultModel
    {
        public int Credits { get; set; }
        public String LastUpdate { get; set; }
        public Guid PrincipalId { get; set; }
    }
}
