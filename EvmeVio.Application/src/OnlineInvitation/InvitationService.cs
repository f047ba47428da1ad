/*
 * Calls an identification web API over REST to fetch changed accounts, get a kiosk QR code, create
 * kiosk accounts and set or clear an account's kiosk flag. Every public method builds a fresh
 * client through CreateClient, which sets the base URL, the JSON handlers and a bearer token, then
 * executes one request and hands the request and response to RestLogger. On HTTP 200 the methods
 * return the deserialized DTO; otherwise they return null, and the kiosk methods also fill an out
 * errorInfo with the API's error message, the raw body or the status name. The only shared state
 * is the lazily created instance.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    using EvmeVio.Application.DataObjects;
    using EvmeVio.Application.SyncServices;
    using EvmeVio.Application.SyncServices.ApiConnector.DTOs;

    using Newtonsoft.Json;

    using RestSharp;
    using RestSharp.Serializers.Newtonsoft.Json;

    using System;
    using System.Globalization;
    using System.Net;

    public class InvitationService
    {
        #region Private Const Fields

        private const string HeaderNameToken = "authorization Bearer";
        private const string HeaderNameAppid = "X-MC-AppId";
        /// <summary>
        /// GetAccountUpdates passes this name to AddUrlSegment, with a new GUID on each call.
        /// </summary>
        private const string HeaderNameRequestId = "x-request-id";

        #endregion Private Const Fields

        #region Public Properties

        public const string CustomerTokenForContactId = "evmevio";
       
        #endregion


        #region Private Fields
        
        /// <summary>
        /// Backing field for Instance; it stays null until the first read of that property.
        /// </summary>
        private static InvitationService _invitationService;
        
        #endregion Private Fields

        #region Public Properties

        public static InvitationService Instance
        {
            get
            {
                // The first read creates the instance and every later read returns that same one;
                // the class holds no other instance state.
                if (_invitationService == null)
                {
                    _invitationService = new InvitationService();
                }

                return _invitationService;
            }
        }
        #endregion Public Properties

        
        #region Private Methods

        /// <summary>
        /// Builds a new client on every call, so the sync URL and the token are read again for each
        /// request.
        /// </summary>
        private IRestClient CreateClient()
        {
            // Timeout is in milliseconds, so 8000 is eight seconds; callers can change it
            // afterwards, as CreateKioskAccount does with 20000.
            var client = new RestClient(MCSyncServiceConfiguration.CheckSyncURL(MCSyncServiceConfiguration.IdentificationAPIUrl)) { Timeout = 8000 };
            // Registering Newtonsoft for these content types, including the '*+json' wildcard,
            // makes Execute<T> deserialize such responses with Newtonsoft.Json.
            client.AddHandler("application/json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/x-json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/javascript", NewtonsoftJsonSerializer.Default);
            client.AddHandler("*+json", NewtonsoftJsonSerializer.Default);

            // The stored sync token is decoded first, and the decoded value becomes the bearer
            // token sent on every request from this client.
            var token = ApplicationHelperTools.DecodeConnectionString(SyncTools.GetSyncToken());
            client.AddDefaultHeader("Authorization", $"Bearer {token}");

            return client;
        }

        #endregion Private Methods

        /// <summary>
        /// Returns the accounts changed after the given time. Escaping turns the colons of the
        /// round-trip time into %3A and a '+' zone offset into %2B.
        /// </summary>
        public AccountUpdateResultDTO GetAccountUpdates(DateTime changedAfter)
        {
            var client = this.CreateClient();
            client.Timeout = 8000;

            // The date is written in the round-trip format with the invariant culture and escaped,
            // so this path text does not depend on the machine's locale.
            var request = new RestRequest("/changeScopes=" + Uri.EscapeDataString(changedAfter.ToString("o", CultureInfo.InvariantCulture)), Method.GET);
            request.AddUrlSegment(HeaderNameRequestId, Guid.NewGuid().ToString());

            var result = client.Execute<AccountUpdateResultDTO>(request);

            ApplicationHelperTools.RestLogger(request, result);

            // Any status other than 200, even another 2xx, counts as failure; the error message
            // and the body are logged and null is returned.
            if (result.StatusCode != HttpStatusCode.OK)
            {
                log4net.LogManager.GetLogger(GetType()).Error("GetAccountUpdates (" + changedAfter + ") failed - " + result.ErrorMessage);
                log4net.LogManager.GetLogger(GetType()).Error("GetAccountUpdates (" + changedAfter + ") Content:" + result.Content);
                return null;
            }
            // A 200 response returns whatever Data holds, which may be null.
            return result.Data;

        }
  


        /// <summary>
        /// On success errorInfo is null; otherwise it holds the API message, the raw body or the
        /// status name.
        /// </summary>
        public GetKioskQRCodeResultDTO GetKioskQRCodeUrl(out string errorInfo)
        {
            var client = this.CreateClient();
            client.Timeout = 8000;

            var request = new RestRequest("/api/internal/kiosk", Method.GET);

            var result = client.Execute<GetKioskQRCodeResultDTO>(request);

            ApplicationHelperTools.RestLogger(request, result);

            // Only 200 counts as success. Any other status skips the body and goes straight to the
            // status name; for example, 404 gives "NotFound".
            if (result != null && result.StatusCode == HttpStatusCode.OK)
            {
                if (result?.Data != null)
                {
                    errorInfo = null;
                    return result.Data;
                }

                // A 200 without usable Data is read as an error body. A 200 with an empty body
                // falls through and reports "OK" as errorInfo.
                if (!string.IsNullOrEmpty(result.Content))
                {
                    // Body text that is not valid JSON makes DeserializeObject throw, and the
                    // exception is not caught in this method. A JSON null makes apiError null, so
                    // the raw content is used instead.
                    var apiError = JsonConvert.DeserializeObject<ErrorResponseDTO>(result.Content);
                    errorInfo = apiError != null ? apiError.Message : result.Content;
                    return null;
                }
            }

            // Enum.GetName returns null for a status that HttpStatusCode does not define, such as
            // 0, so errorInfo can be null here.
            errorInfo = Enum.GetName(typeof(HttpStatusCode), result.StatusCode);
            return null;
        }

        /// <summary>
        /// Creates a kiosk account for the customer with the given RFID token. The return value and
        /// errorInfo follow the same rules as GetKioskQRCodeUrl, and both failure paths are also
        /// logged.
        /// </summary>
        public CreateKioskUserResultDTO CreateKioskAccount(Customer currentCustomer, string rfid, string email, out string errorInfo)
        {
            // An empty or invalid email is sent as null, so the request goes out without an email
            // instead of stopping here.
            if (string.IsNullOrEmpty(email) || !ApplicationHelperTools.IsValidEmail(email))
            {
                email = null;
            }

            // Birthday and names are copied from the customer. The customer's Gender value is cast
            // to the DTO's Gender enum, so the two must match by number.
            var onlineInvitationDto = new CreateKioskUserDTO()
            {

                Birthday = currentCustomer.Birthday,
                Email = email,
                FirstName = currentCustomer.GivenName,
                LastName = currentCustomer.Name,
                Gender = (Gender)currentCustomer.Gender,
                RfIdToken = rfid,
            };

            var client = this.CreateClient();
            // Twenty seconds, instead of the eight that the other calls use.
            client.Timeout = 20000;

            var request = new RestRequest("/api/internal/account/kiosk/create", Method.POST);
            // Only this request swaps in a serializer with StringEnumConverter; the kiosk flag
            // requests keep the default serializer.
            request.JsonSerializer = new NewtonsoftJsonSerializer(new Newtonsoft.Json.Converters.StringEnumConverter());
            request.AddJsonBody(onlineInvitationDto);

            var result = client.Execute<CreateKioskUserResultDTO>(request);

            ApplicationHelperTools.RestLogger(request, result);

            if (result != null && result.StatusCode == HttpStatusCode.OK)
            {
                if (result?.Data != null)
                {
                    errorInfo = null;
                    return result.Data;
                }

                if (!string.IsNullOrEmpty(result.Content))
               
                {
                    var apiError = JsonConvert.DeserializeObject<ErrorResponseDTO>(result.Content);
                    errorInfo = apiError != null ? apiError.Message : result.Content;

                    // The log line joins the parsed message and the raw body, and either one may
                    // be empty.
                    log4net.LogManager.GetLogger(typeof(InvitationService)).Error("CreateKioskAccount failed:" + apiError?.Message + " || " + result?.Content);
                    return null;
                    
                }
            }

            // Reached for any status other than 200, and for a 200 that has neither Data nor a
            // body.
            errorInfo = Enum.GetName(typeof(HttpStatusCode), result.StatusCode);
            log4net.LogManager.GetLogger(typeof(InvitationService)).Error("CreateKioskAccount failed: Http-Error " + result.StatusCode.ToString());
            return null;
        }

        /// <summary>
        /// Asks the API to set the kiosk flag for the account's user and the given RFID. The
        /// response is handled as in CreateKioskAccount, with its own log text.
        /// </summary>
        public CreateKioskUserResultDTO SetKioskFlag(CheckAccountDTO currentAccount, string rfId, out string errorInfo)
        {
            var client = this.CreateClient();
            client.Timeout = 8000;

            var request = new RestRequest("/api/internal/account/kiosk/setkioskflag", Method.POST);
            // Casting the nullable ids throws InvalidOperationException when one is null.
            // Callers must pass an account that has both ids.
            request.AddJsonBody(new KioskFlagDTO()
                                    {
                                        AccountId = (Guid)currentAccount.AccountId,
                                        UserId = (Guid)currentAccount.UserId,
                                        RfId = rfId
                                    });

            var result = client.Execute<CreateKioskUserResultDTO>(request);

            ApplicationHelperTools.RestLogger(request, result);

            if (result != null && result.StatusCode == HttpStatusCode.OK)
            {
                if (result?.Data != null)
                {
                    errorInfo = null;
                    return result.Data;
                }

                if (!string.IsNullOrEmpty(result.Content))
                {
                    var apiError = JsonConvert.DeserializeObject<ErrorResponseDTO>(result.Content);
                    errorInfo = apiError != null ? apiError.Message : result.Content;

                    log4net.LogManager.GetLogger(typeof(InvitationService)).Error("SetKioskFlag failed:" + apiError?.Message + " || " + result?.Content);
                    return null;

                }
            }

            errorInfo = Enum.GetName(typeof(HttpStatusCode), result.StatusCode);
            log4net.LogManager.GetLogger(typeof(InvitationService)).Error("SetKioskFlag failed: Http-Error " + result.StatusCode.ToString());
            return null;

        }

        /// <summary>
        /// Mirrors SetKioskFlag against the clear endpoint. Both account ids must be non-null here
        /// too, or the casts below throw InvalidOperationException.
        /// </summary>
        public CreateKioskUserResultDTO ClearKioskFlag(CheckAccountDTO currentAccount, string rfId, out string errorInfo)
        {
            var client = this.CreateClient();
            client.Timeout = 8000;

            var request = new RestRequest("/api/internal/account/kiosk/clearkioskflag", Method.POST);
            request.AddJsonBody(new KioskFlagDTO()
            {
                AccountId = (Guid)currentAccount.AccountId,
                UserId = (Guid)currentAccount.UserId,
                RfId = rfId
            });

            var result = client.Execute<CreateKioskUserResultDTO>(request);

            ApplicationHelperTools.RestLogger(request, result);

            if (result != null && result.StatusCode == HttpStatusCode.OK)
            {
                if (result?.Data != null)
                {
                    errorInfo = null;
                    return result.Data;
                }

                if (!string.IsNullOrEmpty(result.Content))
                {
                    var apiError = JsonConvert.DeserializeObject<ErrorResponseDTO>(result.Content);
                    errorInfo = apiError != null ? apiError.Message : result.Content;

                    log4net.LogManager.GetLogger(typeof(InvitationService)).Error("ClearKioskFlag failed:" + apiError?.Message + " || " + result?.Content);
                    return null;

                }
            }

            errorInfo = Enum.GetName(typeof(HttpStatusCode), result.StatusCode);
            log4net.LogManager.GetLogger(typeof(InvitationService)).Error("ClearKioskFlag failed: Http-Error " + result.StatusCode.ToString());
            return null;

        }
    }
}
