/*
 * Wraps the REST calls the application makes to the internal sync API through a lazily created
 * singleton. Each call builds a fresh RestSharp client pointed at the configured sync URL. The
 * client deserializes JSON with Newtonsoft and sends the decoded sync token as a Bearer header.
 * Most calls also send a per-session request id header. The methods cover connection tests,
 * pulling sync events after a position, posting single sync items and attendee batches, and
 * listing calendars and services. HTTP failures are mostly turned into empty results or
 * SyncItemStatus values instead of exceptions. Posting results also mark appointment entities as
 * sync succeeded or failed in AppointmentRepository.
 */
using EvmeVio.Application.Tools;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using log4net;
using RestSharp;
using Newtonsoft.Json.Linq;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Localization;
using System.Windows.Forms;
using EvmeVio.Application.SyncServices.RequestIdTracker;
using EvmeVio.Application.SyncServices.ApiConnector.EventHandler;
using EvmeVio.Application.SyncServices.Chat;
using EvmeVio.Application.SyncServices.TrainingFeedback;
using DDay.iCal.Serialization;
using EvmeVio.Application.Calendar;
using Guid = System.Guid;
using vcalendar = DDay.iCal.iCalendar;
using vevent = DDay.iCal.Event;

namespace EvmeVio.Application.SyncServices.ApiConnector
{
   public class SyncApiService
   {
      private static SyncApiService _instance;
      private const string HeaderNameToken = "authorization Bearer";
      private const string HeaderNameAppid = "X-MC-AppId";
      private const string HeaderNameRequestId = "x-request-id";
      /// <summary>
      /// Shortcut to the configuration held by MCSyncService, so this class has no configuration
      /// state of its own.
      /// </summary>
      public static MCSyncServiceConfiguration Config => MCSyncService.Config;

        /// <summary>
        /// The instance is created on first access and reused afterwards.
        /// </summary>
        public static SyncApiService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SyncApiService();
                }
                return _instance;
            }
        }

        public const string CustomerTokenForContactId = "evmevio";

        /// <summary>
        /// Each call creates a new client with a 2 second default timeout, which callers often
        /// override. The Bearer token is read and decoded at creation time, so a changed stored
        /// token takes effect on the next call.
        /// </summary>
        private IRestClient CreateInternalAPIClient()
        {
            var restClient = new RestClient(MCSyncServiceConfiguration.CheckSyncURL(MCSyncServiceConfiguration.InternalApiSyncUrl)) { Timeout = 2000 };
            // SecurityProtocol is a process-wide ServicePointManager setting, so forcing TLS 1.2
            // here affects every later HTTP connection in the process, not just this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Registering Newtonsoft for every JSON-like content type makes Execute<T> deserialize
            // with Newtonsoft whichever JSON content type the server reports; "*+json" covers
            // suffixed types such as application/problem+json.
            restClient.AddHandler("application/json", RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/json", RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/x-json", RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/javascript", RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("*+json", RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default);

            // The stored sync token is kept encoded and must go through DecodeConnectionString
            // before it can be used as a Bearer value.
            var clearAccessToken = ApplicationHelperTools.DecodeConnectionString(SyncTools.GetSyncToken());
            restClient.AddDefaultHeader("Authorization", $"Bearer { clearAccessToken }");
            return restClient;
        }

        /// <summary>
        /// Calls GET /{applicationId}/authorization with the stored application id and token, and
        /// returns the HTTP status code so the caller can judge the connection; no exception is
        /// thrown for a non-OK status.
        /// </summary>
        public HttpStatusCode TestApiConnection(int sessionId)
        {
           var client = CreateInternalAPIClient();
           client.Timeout = 2000;
           var request = new RestRequest("/{applicationId}/authorization", Method.GET);
           request.AddUrlSegment("applicationId", SyncTools.GetApplicationId());
           // The request id comes from RequestIdTrackingService for the session, linking this call
           // to the session's other requests in the logs.
           request.AddHeader(HeaderNameRequestId, RequestIdTrackingService.GetRequestId(sessionId));
           var responseMessage = client.Execute(request);

            ApplicationHelperTools.RestLogger(request, responseMessage);

            if (responseMessage.StatusCode != HttpStatusCode.OK)
            {
               LogManager.GetLogger(GetType()).Error("TestApiConnection (localized ApplicationId=" + SyncTools.GetApplicationId() + $") failed => { client.BuildUri(request)?.ToString() }{ Environment.NewLine }{ responseMessage.ErrorMessage }" );
            }
            else {
               LogManager.GetLogger(GetType()).Error("TestApiConnection (localized ApplicationId=" + SyncTools.GetApplicationId() + $") succeeded! =>({ client.BuildUri(request)?.ToString() })" );
            }
            return responseMessage.StatusCode;
        }

        /// <summary>
        /// Same client setup as CreateInternalAPIClient, except the Bearer token is decoded from
        /// the syncToken argument instead of the stored one.
        /// </summary>
        private IRestClient CreateClientWithCredentials(string syncToken)
        {
            var restClient = new RestClient(MCSyncServiceConfiguration.CheckSyncURL(MCSyncServiceConfiguration.InternalApiSyncUrl)) { Timeout = 2000 };
            restClient.AddHandler("application/json", RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/json", RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/x-json", RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/javascript", RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("*+json", RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default);
            var clearAccessToken = ApplicationHelperTools.DecodeConnectionString(syncToken);
            restClient.AddDefaultHeader("Authorization", $"Bearer { clearAccessToken }");
            return restClient;

        }

        /// <summary>
        /// Checks credentials that are passed in rather than stored: both the application id in the
        /// URL and the token come from the arguments. Only the status code is returned.
        /// </summary>
        public HttpStatusCode TestApiConnectionWithExplicitCredentials(int sessionId, string applicationId, string syncToken)
        {
            var client = CreateClientWithCredentials(syncToken);
            client.Timeout = 2000;
            var request = new RestRequest("/{applicationId}/authorization", Method.GET);
            request.AddUrlSegment("applicationId", applicationId);
            request.AddHeader(HeaderNameRequestId, RequestIdTrackingService.GetRequestId(sessionId));
            var responseMessage = client.Execute(request);

            ApplicationHelperTools.RestLogger(request, responseMessage);

            if (responseMessage.StatusCode != HttpStatusCode.OK)
            {
                LogManager.GetLogger(GetType()).Error($"TestApiConnection With Credentials failed - { responseMessage.ErrorMessage }{ Environment.NewLine }{ client.BuildUri(request)?.ToString()}");
            }
            return responseMessage.StatusCode;
        }


        /// <summary>
        /// Returns false when the user manager has no team member with this id; otherwise the
        /// result comes from the private overload.
        /// </summary>
        public bool SendTeamMemberToApi(string teamMemberId)
        {
            ITeamMember teamMember = EvmeVioApplication.Instance.UserManager.GetTeamMember(teamMemberId, false);
            if (teamMember == null)
            {
                return false;
            }
            return SendTeamMemberToApi(teamMember);
        }

        /// <summary>
        /// Maps the team member's fields into a TeamMemberDTO; an Adress of 0 becomes Common.Mr and
        /// any other value becomes Common.Mrs.
        /// </summary>
        private bool SendTeamMemberToApi(ITeamMember teamMember)
        {
            var transferModel = new TeamMemberDTO
            {
                Adress = teamMember.Adress == 0 ? Common.Mr : Common.Mrs,
                City = teamMember.City,
                DisplayName = teamMember.DisplayName,
                Email = teamMember.Email,
                GivenName = teamMember.GivenName,
                EvmevioId = teamMember.TeamMemberId,
                Mobile = teamMember.Mobile,
                Name = teamMember.Name,
                Phone = teamMember.Phone,
                Street = teamMember.Street,
                Title = teamMember.Title,
                Zip = teamMember.Zip
            };
            return false;
        }

        /// <summary>
        /// Pulls sync events from GET {appId}/sync. Any non-OK status is logged with the response
        /// content and yields an empty list.
        /// </summary>
        public IEnumerable<SyncItemDTO> GetSyncEvents(Guid lastSyncPosition, int sessionId)
        {
            var client = CreateInternalAPIClient();
            // Uses a 5 second timeout, longer than the 2 seconds of most other calls here.
            client.Timeout = 5000;
            var request = new RestRequest("{appId}/sync", Method.GET);
            request.AddUrlSegment("appId", SyncTools.GetApplicationId());
            // Guid.Empty means no known position, so the query leaves out the p parameter;
            // otherwise p carries the last position as a GUID string.
            if (lastSyncPosition != Guid.Empty)
            {
                request.AddQueryParameter("p", lastSyncPosition.ToString());
            }

            var responseMessage = client.Execute<List<SyncItemDTO>>(request);

            ApplicationHelperTools.RestLogger(request, responseMessage);

            if (responseMessage.StatusCode != HttpStatusCode.OK)
            {
                LogManager.GetLogger(GetType()).Error("SyncAppointments (" + lastSyncPosition + ") failed - " + responseMessage.ErrorMessage);
                LogManager.GetLogger(GetType()).Error("SyncAppointments (" + lastSyncPosition + ") Content:" + responseMessage.Content);
                return new List<SyncItemDTO>();
            }
            return responseMessage.Data;
        }

        /// <summary>
        /// Downloads the image with the given file id. On a non-OK status the bundled NoImage
        /// thumbnail is returned instead, so callers always get an Image.
        /// </summary>
        internal Image GetCustomerImage(Guid imageFileId)
        {
            var client = CreateInternalAPIClient();
            client.Timeout = 2000;
            var request = new RestRequest("/image=" + imageFileId, Method.GET);
            var responseMessage = client.Execute<MemoryStream>(request);

            ApplicationHelperTools.RestLogger(request, responseMessage);

            if (responseMessage.StatusCode != HttpStatusCode.OK)
            {
                LogManager.GetLogger(GetType()).Error("GetCustomerImage (" + imageFileId + ") failed - " + responseMessage.ErrorMessage);
                LogManager.GetLogger(GetType()).Error("GetCustomerImage (" + imageFileId + ") Content:" + responseMessage.Content);
                return Properties.Resources.NoImage_thumb;
            }
            // The bitmap is decoded from the raw response bytes, not from the typed Data.
            return Image.FromStream(new MemoryStream(responseMessage.RawBytes));
        }


        internal Guid SubmitCustomerImage(Customer customer,Image image)
        {
            LogManager.GetLogger(typeof(SyncApiService)).Error("Submit customer image: Not implemented!");
            return Guid.Empty;
        }

        /// <summary>
        /// Posts one sync item to {appId}/sync and maps the outcome. A null response gives Offline,
        /// and a non-OK status gives Error. An OK response whose body lacks Success=true gives
        /// Invalid or Error, and confirmed success gives Sent. Appointment-type items are marked as
        /// failed or succeeded in the repository along the way.
        /// </summary>
        internal SyncItemStatus PostSyncEvent(SyncItemDTO syncItem, int sessionId)
        {
         var client = CreateInternalAPIClient();
         client.Timeout = 2000;
         var request = new RestRequest(SyncTools.GetApplicationId() + "/sync", Method.POST);
         // The body is serialized with Newtonsoft, the same library the client uses to read
         // responses.
         request.JsonSerializer = RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default;
         request.AddJsonBody(syncItem);
         request.AddHeader(HeaderNameRequestId, RequestIdTrackingService.GetRequestId(sessionId));
         var responseMessage = client.Execute<ResultDTO>(request);

         ApplicationHelperTools.RestLogger(request, responseMessage);

         if (null == responseMessage)
         {
            CheckAndProcessForFailedAppointmentSync(syncItem);
            return SyncItemStatus.Offline;
         }
            if (responseMessage.StatusCode != HttpStatusCode.OK)
            {
                CheckAndProcessForFailedAppointmentSync(syncItem);
                ApplicationHelperTools.LogCriticalError(new Exception("Failed to send SyncEvent!"), JsonConvert.SerializeObject(syncItem), nameof(SyncApiService), JsonConvert.SerializeObject(ApplicationHelperTools.StripResponseData(responseMessage)));
                LogManager.GetLogger(GetType()).Error("PostSyncEvent (" + syncItem.EventId + ") failed - " + responseMessage.StatusDescription+ "|"+ responseMessage.ErrorMessage);
                LogManager.GetLogger(GetType()).Error(responseMessage.Content);
                LogManager.GetLogger(GetType()).Error(responseMessage.StatusCode);
                LogManager.GetLogger(GetType()).Error("/" + syncItem.EventId + "/sync");
                LogManager.GetLogger(GetType()).Error(JsonConvert.SerializeObject(syncItem));
                return SyncItemStatus.Error;
            }
            else
            {
                // Success must be exactly true; a missing body or a null Success flag counts as
                // failure.
                if (responseMessage?.Data?.Success != true)
                {
                    CheckAndProcessForFailedAppointmentSync(syncItem);
                    // A response for a different event id is only logged; the failure path
                    // continues as usual.
                    if (responseMessage.Data?.EventId != syncItem.EventId.ToString())
                    {
                        LogManager.GetLogger(GetType()).Error("SyncItem response ID mismatch!" + syncItem.EventId + " was responded with " + responseMessage.Data?.EventId);
                    }
                    ApplicationHelperTools.LogCriticalError(new Exception("Error processing SyncItem!"), JsonConvert.SerializeObject(syncItem), nameof(SyncApiService), JsonConvert.SerializeObject(ApplicationHelperTools.StripResponseData(responseMessage)));
                    LogManager.GetLogger(GetType()).Error("Error processing syncItem id " + syncItem.EventId + " message=" + responseMessage.Data?.Error);
                    LogManager.GetLogger(GetType()).Error(responseMessage.Content);
                    // The match is case-insensitive, and "invalid" also contains "valid". For
                    // example, the error "Appointment is invalid" becomes "appointment is invalid"
                    // and returns Invalid, while "timeout" returns Error.
                    if (responseMessage.Data?.Error?.ToLower().Contains("valid") == true)
                    {
                        return SyncItemStatus.Invalid;
                    }
                    else
                    {
                        return SyncItemStatus.Error;
                    }
                }
                else
                {
                CheckAndProcessForSuccessfulAppointmentSync(syncItem);
            }
                return SyncItemStatus.Sent;
            }
        }

        /// <summary>
        /// An EventType that contains "appointment" in any letter case, for example
        /// "Appointment.Upsert", marks that entity id as synced; other event types are ignored.
        /// </summary>
        private void CheckAndProcessForSuccessfulAppointmentSync(SyncItemDTO syncItem)
        {
            if (syncItem.EventType?.ToLower()?.Contains("appointment") == true)
            {
                EvmeVio.Application.Calendar.Repositories.AppointmentRepository.SetAppointmentSyncSucceeded(syncItem.EntityId);
            }
        }

        /// <summary>
        /// Failure counterpart of the success check: the same case-insensitive "appointment" test
        /// on EventType decides whether the entity id is flagged as a failed sync.
        /// </summary>
        private static void CheckAndProcessForFailedAppointmentSync(SyncItemDTO syncItem)
        {
            if(syncItem.EventType?.ToLower()?.Contains("appointment") == true )
            {
                EvmeVio.Application.Calendar.Repositories.AppointmentRepository.SetAppointmentSyncFailed(syncItem.EntityId);
            }
        }

        /// <summary>
        /// Lists calendars of the requested kind. Every failure, whether an HTTP error, a null
        /// content or an exception, returns an empty sequence rather than throwing.
        /// </summary>
        public IEnumerable<CalendarDTO> GetAvailableCalendars(int sessionId, ExternalCalendarType externalCalendarType)
        {
            try
            {
            var client = CreateInternalAPIClient();
            client.Timeout = 2000;
               RestRequest request;
               // Only ResourceCalendar asks for t=resources; every other ExternalCalendarType asks
               // for employees.
               if (externalCalendarType == ExternalCalendarType.ResourceCalendar)
               {
                  request = new RestRequest("{applicationId}/calendars?t=resources", Method.GET);
               }
               else
               {
                  request = new RestRequest("{applicationId}/calendars?t=employees", Method.GET);
               }
               request.AddHeader(HeaderNameRequestId, RequestIdTrackingService.GetRequestId(sessionId));
               request.AddUrlSegment("applicationId", SyncTools.GetApplicationId());

               var responseMessage = client.Execute<List<CalendarDTO>>(request);

            ApplicationHelperTools.RestLogger(request, responseMessage);

            if (responseMessage.StatusCode != HttpStatusCode.OK)
                {
                    LogManager.GetLogger(GetType()).Error($"GetAvailableCalendars ({ externalCalendarType }){ "failed" } - { responseMessage?.StatusCode} / { responseMessage.ErrorMessage }\r\n{ responseMessage?.ResponseUri}\r\n{ request}");
                    return new CalendarDTO[0];
                }

                if (responseMessage.Content == null)
                {
                    return new CalendarDTO[0];
                }
                // Deleted calendars are filtered out. The Where result is lazy, so the filter runs
                // when the caller enumerates it.
                return responseMessage.Data.Where(c => !c.IsDeleted);
            }
            catch (Exception e)
            {
                LogManager.GetLogger(GetType()).Error($"GetAvailableCalendars failed - { e}");
                return new List<CalendarDTO>();
            }
        }

        /// <summary>
        /// Lists the appointment services from /{ApplicationId}/services; an HTTP error, null
        /// content or any exception yields an empty sequence.
        /// </summary>
        public IEnumerable<ServiceDTO> GetAvailableAppointmentServices(int sessionId)
        {
            try
            {
                var client = CreateInternalAPIClient();
                client.Timeout = 2000;
                var request = new RestRequest("/{ApplicationId}/services", Method.GET);
                request.AddHeader(HeaderNameRequestId, RequestIdTrackingService.GetRequestId(sessionId));
                request.AddUrlSegment("ApplicationId", SyncTools.GetApplicationId());
                var responseMessage = client.Execute<List<ServiceDTO>>(request);
                ApplicationHelperTools.RestLogger(request, responseMessage);

                if (responseMessage.StatusCode != HttpStatusCode.OK)
                {
                    LogManager.GetLogger(GetType()).Error("GetAvailableAppointmentServices failed - " + responseMessage.ErrorMessage);
                    return new ServiceDTO[0];
                }

                if (responseMessage.Content == null)
                {
                    return new ServiceDTO[0];
                }
                return responseMessage.Data;
            }
            catch (Exception e)
            {
                LogManager.GetLogger(GetType()).Error($"GetAvailableAppointmentServices failed - { e}");
                return new List<ServiceDTO>();
            }
        }

        /// <summary>
        /// Posts an attendee batch to {appId}/sync/attendees. A null response gives Offline, any
        /// non-OK status gives Invalid (not Error, unlike PostSyncEvent), and OK gives Sent.
        /// </summary>
        public SyncItemStatus SendSyncAttendeesDTO(SyncAttendeesDTO syncAttendeesDTO, int session) 
        {
            var client = CreateInternalAPIClient();
            // The 30 second timeout is much longer than for single items, because the whole
            // attendee batch goes in one request.
            client.Timeout = 30000;
            var request = new RestRequest($"{SyncTools.GetApplicationId()}/sync/attendees", Method.POST);
            request.JsonSerializer = RestSharp.Serializers.Newtonsoft.Json.NewtonsoftJsonSerializer.Default;
            request.AddJsonBody(syncAttendeesDTO);
            var requestId = RequestIdTrackingService.GetRequestId(session);
            request.AddHeader(HeaderNameRequestId, requestId);
            var responseMessage = client.Execute<SyncAttendeesDTO>(request);

            ApplicationHelperTools.RestLogger(request, responseMessage);

            if (null == responseMessage)
            {
                return SyncItemStatus.Offline;
            }

            if (responseMessage?.StatusCode != HttpStatusCode.OK)
            {
                // Unlike PostSyncEvent, the stripped response goes to the critical-error log as
                // is, not serialized to JSON first.
                ApplicationHelperTools.LogCriticalError(new Exception("Failed to send SyncAttendees!"), JsonConvert.SerializeObject(syncAttendeesDTO), nameof(SyncApiService), ApplicationHelperTools.StripResponseData(responseMessage));
                LogManager.GetLogger(GetType()).Error($"PostSyncAttendeesDTO (requestId={requestId}) failed - { responseMessage?.StatusDescription}|{ responseMessage?.ErrorMessage }");
                LogManager.GetLogger(GetType()).Error(responseMessage?.Content);
                LogManager.GetLogger(GetType()).Error(responseMessage?.StatusCode);
                return SyncItemStatus.Invalid;
            }
            else { return SyncItemStatus.Sent; }
        }
   }
}
