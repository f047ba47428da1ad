/*
 * Moves training data between a remote REST API and the local data layer. Incoming sync items
 * carry a JSON workout payload, which UpsertTrainingFeedback turns into a feedback record, links
 * to a customer and stores, replacing any earlier row with the same FeedbackId. Each outgoing call
 * (user exercises, training plans, deletes, detail reads, documents) gets a fresh client from
 * CreateLanvaRioAPIClient, which sets the base URL, JSON handlers and a bearer token; some callers
 * then change its timeout. Methods report problems through log entries, warning dialogs, enum
 * results or returned message strings rather than by throwing, and each method uses its own mix of
 * these.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.SyncServices.ApiConnector;
using System.Windows.Forms;
using RestSharp;
using RestSharpExtensionMethods = RestSharp.RestClientExtensions;
using StringEnumConverter = Newtonsoft.Json.Converters.StringEnumConverter;
using System.Net;
using ResourceStrings = EvmeVio.Localization.Application;
using RestSharp.Serializers.Newtonsoft.Json;
using System.Globalization;
using RestSharp.Serializers;
using Newtonsoft.Json;

namespace EvmeVio.Application.SyncServices.TrainingFeedback
{
    /// <summary>
    /// Shape of the sync item payload that UpsertTrainingFeedback deserializes. Timestamp stays a
    /// string because date parsing is turned off during deserialization; the feedback mapping
    /// converts it later.
    /// </summary>
    public class WorkoutPayload
    {
        /// <summary>
        /// Matched against the customer's online service user id, and copied into the feedback both
        /// as CustomerProfileId and as a string UserId.
        /// </summary>
        public Guid UserId { get; set; }
        public Guid LicenseId { get; set; }
        public Guid Id { get; set; }
        /// <summary>
        /// Used as the local WorkoutId to find a workout, whose CustomerId is the fallback when no
        /// customer matches UserId.
        /// </summary>
        public Guid TrainingplanId { get; set; }
        public Int32 TrainingplanVersion { get; set; }
        /// <summary>
        /// Read first as a Zulu date-time string, then as MM/dd/yyyy HH:mm:ss; if both fail, the
        /// local current time is stored instead.
        /// </summary>
        public String Timestamp { get; set; }
        public String TrainingplanTitle { get; set; }
        /// <summary>
        /// Nullable, so a count or rating missing from the payload stays null in the stored
        /// feedback instead of becoming zero.
        /// </summary>
        public Int32? TrainingplanExerciseCount { get; set; }
        public Int32? FeedbackValue { get; set; }
        public String FeedbackText { get; set; }
    }

    /// <summary>
    /// Holds no per-instance data, so the lazily created Instance and any other instance behave the
    /// same; several members are static and need no instance.
    /// </summary>
    public class TrainingFeedbackService
    {
        #region Fields

        /// <summary>
        /// The two upload methods put a new GUID under this header on each request, so every
        /// request carries its own identifier.
        /// </summary>
        private const string HeaderNameRequestId = "x-request-id";

        #endregion

        #region Public Properties

        /// <summary>
        /// Backing field for Instance; stays null until Instance is first read.
        /// </summary>
        private static TrainingFeedbackService _instance;

        public static TrainingFeedbackService Instance
        {
            // Creates the instance on the first read and returns that same object on every later
            // read.
            get
            {
                if (_instance == null)
                    _instance = new TrainingFeedbackService();
                return _instance;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the first workout whose WorkoutId equals the given GUID, or null when none
        /// matches. The filter is a text condition passed to the data layer, with the GUID written
        /// inside single quotes.
        /// </summary>
        public static EvmeVio.Application.DataObjects.WorkoutDB GetWorkoutById(Int32 session, Guid Id)
        {

            return EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(EvmeVio.Application.DataObjects.WorkoutDB), string.Format("WorkoutId='{0}'", Id), null, false).Cast<EvmeVio.Application.DataObjects.WorkoutDB>().FirstOrDefault();
        }


        /// <summary>
        /// Returns false only when saving throws. A payload whose customer can't be found is logged
        /// and dropped, and true is still returned. sessionId is passed through to every data layer
        /// call.
        /// </summary>
        public bool UpsertTrainingFeedback(SyncItemDTO syncItem, Int32 sessionId)
        {
            // Default and null values in the payload are skipped, and DateParseHandling.None keeps
            // Timestamp as the raw text so the mapping can try its two formats on it.
            var training = syncItem.Payload.ToObject<WorkoutPayload>(new Newtonsoft.Json.JsonSerializer
            {
                DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore,
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                DateParseHandling = Newtonsoft.Json.DateParseHandling.None
            });

            // The payload's TrainingplanId is looked up as the local WorkoutId.
            var workout = GetWorkoutById(sessionId, training.TrainingplanId);
            // A missing workout is only logged; the customer can still be found through the
            // payload's user id.
            if (workout == null)
            {
                LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("Cannot import lanvario 3 feedback. No workout found for external Id: " + training.UserId.ToString());

            }

            // First lookup is by online service user id; the workout's CustomerId is tried only
            // when this finds nobody and a workout exists.
            Customer customer = Customer.GetCustomerByOnlineServiceUserId(training.UserId, sessionId);
            if (customer == null)
            {
                //try to get the customer by his workout
                if (workout != null)
                {
                    customer = Customer.GetCustomerById(workout.CustomerId);
                }
            }
            // With neither lookup succeeding, the feedback can't be linked to anyone, so nothing
            // is stored.
            if (customer == null)
            {
                LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("Cannot import lanvario 3 feedback. No customer found for either workout.CustomerId: " + workout?.CustomerId + " or TrainingPlanFeedbackDTO.CustomerProfileId: " + training.UserId.ToString());
                return true;
            }
            // Builds the record, including timestamp parsing and the customer's internal id and
            // display name, before anything is written.
            var feedback = TrainingFeedbackDTOToLanvaRio3TrainingFeedback(training, customer);

            try
            {
                // Saving deletes and then inserts by FeedbackId, so importing the same feedback
                // twice leaves one row. The reminder refresh runs only after a successful save,
                // and an exception from either call makes the method return false.
                SaveLanvaRio3TrainingFeedback(feedback, sessionId);
                //update to show red light in case we got some feedback
                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(customer);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("Error saving Trainingfeedback " + ex.ToString() + ex.InnerException?.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Posts a user-defined exercise and returns true only when the server answers 200 and the
        /// local flag record is written. Every other outcome is logged, shown to the user as a
        /// warning, and returns false; exceptions are caught the same way. timeout is in seconds:
        /// 30 becomes 30000 ms.
        /// </summary>
        public bool UploadUserExercise(UploadExerciseDTO userExercise, Int32 sessionId, Int32 timeout)
        {
            try
            {
                var workoutClient = CreateLanvaRioAPIClient();
                // This replaces the 12000 ms default set in CreateLanvaRioAPIClient.
                workoutClient.Timeout = timeout * 1000;
                var request = new RestRequest("/userdefined", Method.POST);

                request.AddHeader(HeaderNameRequestId, Guid.NewGuid().ToString());
                // StringEnumConverter makes enum values in the body go out as their names rather
                // than numbers.
                request.JsonSerializer = new NewtonsoftJsonSerializer( new StringEnumConverter());
                request.AddJsonBody(userExercise);
                var response = workoutClient.Execute(request);
                ApplicationHelperTools.RestLogger(request, response);

                // The order of the branches matters: success first, then a null response, 401, any
                // non-empty body, an empty body with zero ContentLength, and last any other
                // status.
                if (response != null && response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    // Creates a new flag record when none exists for this exercise id, marks it
                    // uploaded, stamps the local time and raises ExerciseVersion by one for each
                    // successful upload.
                    var flags = UserExerciseFlagging.GetFlags(userExercise.Id.ToString(), sessionId);
                    if (flags == null) flags = new UserExerciseFlagging();
                    flags.SetUploadedToLanvaRio3();
                    flags.LastUpload = DateTime.Now;
                    flags.ExerciseVersion++;
                    // The server has already accepted the exercise, yet a failed database write
                    // still makes the method return false and shows a repair warning.
                    var success = flags.UpsertToDb(sessionId);
                    if (!success)
                    {
                        LogManager.GetLogger("UploadUserExercise").Error("Failed to upsert UserExeciseFlag! Repair database needed.");
                        EvmeVio.Application.ApplicationHelperTools.ShowWarning(Localization.Application.UploadExercises_DBError, Localization.Application.UploadExercises_DBInfo, false, false);
                    }
                    return success;

                }
                else if (response == null)
                {
                    // The first branch needs a non-null response, so this one handles a missing
                    // response as offline.
                    LogManager.GetLogger("UploadUserExercise").Error(Localization.Application.UploadExercises_ErrorInfoOffline);
                    EvmeVio.Application.ApplicationHelperTools.ShowWarning(Localization.Application.UploadExercises_Error, Localization.Application.UploadExercises_ErrorInfoOffline, true, false);
                    return false;
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // On 401 the log gets the ErrorInfoUnauthorized text while the dialog shows
                    // the Unauthorized text.
                    LogManager.GetLogger("UploadUserExercise").Error(Localization.Application.UploadExercises_ErrorInfoUnauthorized);
                    EvmeVio.Application.ApplicationHelperTools.ShowWarning(Localization.Application.UploadExercises_Error, Localization.Application.UploadExercises_Unauthorized, true, false);
                    return false;
                }
                else if(!String.IsNullOrEmpty(response?.Content))
                {       
                        // Any non-OK, non-401 status with a non-empty body ends up here, and every
                        // path in this branch returns false.
                        var _response = response.Content;
                        // Known video download errors from the server are swapped for a localized
                        // message naming the first title's text and VimeoId, or VideoId when
                        // VimeoId is empty.
                        if (response?.Content?.Contains("Cannot download video") == true || response?.Content?.Contains("YouTube video is inaccessible") == true)
                        {
                            _response = string.Format(Localization.Application.UploadUserExercises_VideoNotAvailable, userExercise?.Title?[0]?.Text, string.IsNullOrEmpty(userExercise.VimeoId) ? userExercise.VideoId : userExercise.VimeoId);
                            LogManager.GetLogger("UploadUserExercise").Error(string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + _response));
                            EvmeVio.Application.ApplicationHelperTools.ShowWarning(Localization.Application.UploadExercises_Error, string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + _response), true, false);
                        return false;
                    }
                        // Otherwise the body is read as ErrorResponseDTO; a body that isn't valid
                        // JSON throws, and the catch shows the raw content instead.
                        var responseJson = new ErrorResponseDTO();
                        try
                        { //get errorMessage from json
                            responseJson = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponseDTO>(response.Content);
                        // DeserializeObject returns null for a body such as the JSON literal null,
                        // which sends control to the else branch.
                        if (responseJson != null)
                        {
                            // Logs name and message first, then Data on its own line; the dialog
                            // shows message and Data separated by a line break.
                            LogManager.GetLogger("UploadUserExercise").Error(string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + responseJson?.ErrorName + " " + responseJson?.Message));
                            LogManager.GetLogger("UploadUserExercise").Error(responseJson.Data);
                            EvmeVio.Application.ApplicationHelperTools.ShowWarning(Localization.Application.UploadExercises_Error, string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + responseJson?.Message + "\r\n" + responseJson.Data), true, false);

                        }
                        else
                        {
                            if (response?.Content?.Contains("Cannot download video") == true  || response?.Content?.Contains("YouTube video is inaccessible") == true )
                            {
                                _response = string.Format(Localization.Application.UploadUserExercises_VideoNotAvailable, userExercise?.Title?[0]?.Text, string.IsNullOrEmpty(userExercise.VimeoId) ? userExercise.VideoId : userExercise.VimeoId);
                            }
                            // Shows the raw body text when it held no error object.
                            LogManager.GetLogger("UploadUserExercise").Error(string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + _response));
                            EvmeVio.Application.ApplicationHelperTools.ShowWarning(Localization.Application.UploadExercises_Error, string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + _response), true, false);
                        }


                    }
                        catch
                        {
                            LogManager.GetLogger("UploadUserExercise").Error(string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + response.Content));
                            EvmeVio.Application.ApplicationHelperTools.ShowWarning(Localization.Application.UploadExercises_Error, string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + response.Content), true, false);
                        }
                        return false;
                }
                else if (response.ContentLength == 0)
                {
                    // A response that exists but has no body is treated as a likely timeout, and
                    // the message includes the timeout setting in seconds.
                    LogManager.GetLogger("UploadUserExercise").Error("Possibly timeout elapsed for exercise " + userExercise.Title?.ToString() + " with timeout setting " + timeout);
                    EvmeVio.Application.ApplicationHelperTools.ShowWarning(Localization.Application.UploadExercises_TimeoutElapsed, Localization.Application.UploadExercises_TimeoutElapsedInfo, false, false);
                    return false;
                }
                else
                {
                    // Remaining statuses are shown by enum name; for example, a 404 gives
                    // NotFound.
                    LogManager.GetLogger("UploadUserExercise").Error(string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode)));
                    EvmeVio.Application.ApplicationHelperTools.ShowWarning(Localization.Application.UploadExercises_Error, string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode)), true, false);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from building the client, serializing the body or the flag
                // update, and shows their full text.
                LogManager.GetLogger("UploadUserExercise").Error(string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + ex));
                EvmeVio.Application.ApplicationHelperTools.ShowWarning(Localization.Application.UploadExercises_Error, string.Format(Localization.Application.UploadExercises_ErrorInfo, userExercise.Title?.ToString() + "=>" + ex), true, false);
                return false;
            }
        }

        /// <summary>
        /// Selects feedback rows whose Id matches, with single quotes doubled so the value stays
        /// inside the quoted filter; a null id gives the filter Id=''. Sorting by Timestamp
        /// ascending means the oldest match is returned, or null when there is none.
        /// </summary>
        public EvmeVio.Application.DataObjects.LanvaRio3TrainingFeedback GetFeedbackById(string feedbackId, Int32 sessionId)
        {
            var feedbacks = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId,
              typeof(EvmeVio.Application.DataObjects.LanvaRio3TrainingFeedback),
              "Id='" + feedbackId?.Replace("'", "''") + "'", null, false).Cast<EvmeVio.Application.DataObjects.LanvaRio3TrainingFeedback>().ToList();
            if (feedbacks != null) { feedbacks.Sort((x, y) => x.Timestamp.CompareTo(y.Timestamp)); }
            return feedbacks?.FirstOrDefault();
        }

        /// <summary>
        /// Builds a new client for every call: base URL from configuration passed through
        /// CheckSyncURL, a 12000 ms default timeout, the Newtonsoft deserializer for the usual JSON
        /// content types, and an Authorization header with the decoded sync token as a Bearer
        /// value.
        /// </summary>
        public static IRestClient CreateLanvaRioAPIClient()
        {
            var client = new RestClient(MCSyncServiceConfiguration.CheckSyncURL(MCSyncServiceConfiguration.LanvaRioApiUrl)) { Timeout = 12000 };
            client.AddHandler("application/json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/x-json", NewtonsoftJsonSerializer.Default);
            client.AddHandler("text/javascript", NewtonsoftJsonSerializer.Default);
            // The *+json pattern covers structured-syntax media types such as
            // application/problem+json.
            client.AddHandler("*+json", NewtonsoftJsonSerializer.Default);

            // The token is read and decoded each time a client is built, so a changed sync token
            // applies to the next request.
            var decodedAccessToken = EvmeVio.Application.ApplicationHelperTools.DecodeConnectionString(SyncTools.GetSyncToken());
            RestSharpExtensionMethods.AddDefaultHeader(client, "Authorization", string.Format("Bearer {0}", decodedAccessToken));

            return client;
        }

        /// <summary>
        /// Maps the response onto LanvaRioV3UploadResult. The out parameters are set before the
        /// request is sent, so they hold null and empty values unless a branch below fills them in.
        /// </summary>
        public LanvaRioV3UploadResult UploadLanvaRio3Workout(TrainingplanDto trainingplanDTO,
                    out TrainingPlanResponseDTO trainingPlanResponseDTO, out string errorInfo)
        {

            // Nothing in this method is wrapped in try/catch except the body parsing, so
            // exceptions from building the client or request reach the caller.
            var client = CreateLanvaRioAPIClient();
            var request = new RestRequest("/trainingplans", Method.POST);

            request.AddHeader(HeaderNameRequestId, Guid.NewGuid().ToString());
            request.JsonSerializer = new NewtonsoftJsonSerializer( new StringEnumConverter());
            request.AddJsonBody(trainingplanDTO);
            trainingPlanResponseDTO = null;
            errorInfo = string.Empty;

            var response = client.Execute(request);
            ApplicationHelperTools.RestLogger(request, response);

            // Checks go in this order: null response, 401, 400, 500, missing body, 200; any other
            // status with a body falls through to the final Error.
            if (response == null)
            {
                return LanvaRioV3UploadResult.Offline;
            }
            else if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                return LanvaRioV3UploadResult.Unauthorized;
            }
            else if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                if (response != null && response.Content != null)
                {
                    try
                    {
                        // A 400 body is URL-unescaped before parsing, and its Data becomes
                        // errorInfo. If the body parses to null, reading Data throws and the catch
                        // returns Error.
                        var item = JsonConvert.DeserializeObject<ErrorResponseDTO>(Uri.UnescapeDataString(response.Content));
                        errorInfo = item.Data;
                        return LanvaRioV3UploadResult.MissingExercise;
                    }
                    catch
                    {
                        errorInfo = "";
                        return LanvaRioV3UploadResult.Error;
                    }
                }
                else
                {
                    errorInfo = "";
                    return LanvaRioV3UploadResult.Error;
                }
            }
            else if (response.StatusCode == HttpStatusCode.InternalServerError)
            {

                if (response != null && response.Content != null)
                {
                    try
                    {
                        // For 500, errorInfo gets the server Message when the body parses; a parse
                        // failure leaves it empty, and the result is Error either way.
                        var item = JsonConvert.DeserializeObject<ErrorResponseDTO>(response.Content);
                        if (item != null) errorInfo = item.Message;
                    }
                    catch
                    {
                    }
                }
                LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("V3 upload response was internalServerError " + response?.Content + " URI:" + response.ResponseUri);
                return LanvaRioV3UploadResult.Error;
            }
            else if (response.Content == null)
            {
                // Reached for any status other than null, 401, 400 or 500 when the body is null,
                // including a 200 with no body.
                LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("V3 upload response was null. " + Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode));
                return LanvaRioV3UploadResult.Error;
            }
            else if (response.StatusCode == HttpStatusCode.OK)
            {
                try
                {
                    if (response != null && response.Content != null)
                    {
                        // A body that doesn't fit TrainingPlanResponseDTO throws and returns
                        // Error, and trainingPlanResponseDTO then stays null.
                        trainingPlanResponseDTO = JsonConvert.DeserializeObject<TrainingPlanResponseDTO>(response.Content);
                        errorInfo = "";
                        return LanvaRioV3UploadResult.OK;
                    }
                }
                catch
                {
                    LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("V3 upload response was not of type TrainingPlanResponseDTO");
                    return LanvaRioV3UploadResult.Error;
                }
            }
                // Reached for statuses not handled above, for example 404 NotFound or 403
                // Forbidden with a body.
                LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("V3 upload response was not of type TrainingPlanResponseDTO");
                return LanvaRioV3UploadResult.Error;
            
        }
        /// <summary>
        /// MissingExercise is returned for any 400 body that parses to an error object, with the
        /// server's Data in errorInfo.
        /// </summary>
        public enum LanvaRioV3UploadResult { OK, Offline, Error, Unauthorized, MissingExercise };

        /// <summary>
        /// Returns an empty string on 200 and otherwise a message for the user: the parsed error
        /// Message, or else the status name. A null response gives the localized offline text. The
        /// timeout is cut to 2000 ms.
        /// </summary>
        public String DeleteWorkout(String trainingplanId)
        {
            var client = CreateLanvaRioAPIClient();
            client.Timeout = 2000;
            var request = new RestRequest("/trainingplans/{trainingplanId}", Method.DELETE);
            // The id fills the {trainingplanId} placeholder in the resource path.
            request.AddUrlSegment("trainingplanId", trainingplanId);


            var response = client.Execute(request);
            ApplicationHelperTools.RestLogger(request, response);
            ErrorResponseDTO respse = null;

            if (response == null)
            {
                return EvmeVio.Localization.Application.LanvaRio3_ServiceOffline;
            }
            else if (response != null && response.Content != null)
            {
                // The body is parsed before the status is checked. A body that is not JSON
                // leaves respse null.
                try
                {
                    respse = JsonConvert.DeserializeObject<ErrorResponseDTO>(response.Content);
                }
                catch
                {
                    respse = null;
                }
            }
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return string.Empty;
            }
            else
            {
                LogManager.GetLogger(this.GetType()).Error("Error deleting lanvario 3 workout: " + Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode) + " " + response.ErrorMessage + "\r\n" + response.Content);
                // Example: a 404 whose body isn't JSON leaves respse null, so the returned text is
                // NotFound.
                return respse?.Message ?? Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode);
            }
        }

        /// <summary>
        /// Loads the PDF data, optionally stores it locally, and, when uploadToMC3 is true, sends
        /// it with its details as a multipart form to the documents endpoint for the customer's
        /// online user id. Results are shown as confirm or warning dialogs; nothing is returned,
        /// and exceptions are caught, shown and logged.
        /// </summary>
        public static void UploadDocument(string doc, Customer customer, DocumentType documentType, string documentTitle, string createdBy,  string documentId, bool isAFile = false, bool uploadToMC3 = true, bool storeInDatabase = false)
        {
            try
            {
                var data = EvmeVioApplication.Instance.Printing.LoadPDFData(doc, isAFile);
                if (storeInDatabase)
                {
                    // Storing happens before any upload check, so the local copy is kept even when
                    // the upload is skipped or fails.
                    StorePDFInDatabase(documentId, documentTitle, customer, data);
                }

                if (!uploadToMC3) return;

                // Only customers marked IsLanvaRio3User are uploaded; for others the call is
                // logged and ends without a dialog.
                if (!customer.IsLanvaRio3User)
                {
                    LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("UploadDocument called but customer.IsLanvaRio3User returned false for " + customer.FullName + "!");
                    return;
                }

                // With the sync service disabled, the user gets a confirm dialog and no upload is
                // attempted.
                if (!MCSyncService.Config.Enabled & uploadToMC3)
                {
                    EvmeVio.Application.ApplicationHelperTools.ShowConfirm(EvmeVio.Localization.Application.LanvaRio3_DocumentUploadServiceOffline);
                    return;
                }

                // Refreshes the online user id before it is read below; a non-OK status is shown
                // as a warning, but the method goes on to the upload.
                var http = customer.RefreshOnlineServiceUserId();
                if (http != HttpStatusCode.OK)
                {
                    EvmeVio.Application.ApplicationHelperTools.ShowWarning(EvmeVio.Localization.Application.LanvaRio3_UploadFailed, string.Format(EvmeVio.Localization.Application.LanvaRio3_UploadFailedInfo, "Check account: " + Enum.GetName(typeof(System.Net.HttpStatusCode), http)), false, false);
                }
                string url = MCSyncServiceConfiguration.LanvaRioApiUrl + "/documents";
                var data2 = new Dictionary<string, object>();
                // userIds[0] is the indexed form-field name for the first entry of a list of user
                // ids.
                data2.Add("userIds[0]", customer.OnlineServiceUserId);
                data2.Add("Id", documentId);
                data2.Add("Title", documentTitle);
                data2.Add("Description",string.Format( EvmeVio.Localization.Application.LanvaRio3_DocumentDescription, createdBy));
                data2.Add("Type", documentType);
                data2.Add("SenderName", EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false)?.DisplayName);
                if (uploadToMC3)
                {
                    if (data != null)
                    {
                        // The PDF bytes become the file part; null data stops the upload with a
                        // warning and a log line naming the source and isAFile.
                        data2.Add("DocumentFile", new MultiPartFormUpload.FileParameter(data));
                    }
                    else
                    {
                        EvmeVio.Application.ApplicationHelperTools.ShowWarning(EvmeVio.Localization.Application.LanvaRio3_UploadFailed, string.Format(EvmeVio.Localization.Application.LanvaRio3_UploadFailedInfo, EvmeVio.Localization.Application.LanvaRio3_UploadEmptyFile), false, false);
                        LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("UploadDocument: The document '" + doc + "' (isAFile=" + isAFile + ") was null.");
                        return;
                    }
                    string resultString = string.Empty;
                    // OnlineServiceUserId.Value throws when the id is still null, and the outer
                    // catch then shows that error.
                    if (MultiPartFormUpload.Instance.Upload(url, customer.OnlineServiceUserId.Value, data2, out resultString))
                    {
                        EvmeVio.Application.ApplicationHelperTools.ShowConfirm(String.Format(EvmeVio.Localization.Application.LanvaRio3_DocumentUploadSuccess, documentTitle));
                        // The journal entry gives the size in whole kilobytes by integer division;
                        // for example, 1536000 bytes gives 1500.
                        customer.AddJournalEntry(String.Format(EvmeVio.Localization.Application.DocumentUpload_JournalHeadline, documentTitle),  String.Format(EvmeVio.Localization.Application.DocumentUpload_JournalBody, documentTitle, (data.Length / 1024).ToString(",#"), createdBy), false, true);

                    }
                    else
                    {
                        // resultString holds the failure text that the upload returned.
                        EvmeVio.Application.ApplicationHelperTools.ShowWarning(EvmeVio.Localization.Application.LanvaRio3_UploadFailed, string.Format(EvmeVio.Localization.Application.LanvaRio3_UploadFailedInfo, resultString), false, false);
                        LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("UploadDocument: Upload failed => " + resultString);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed PDF load, is shown in a dialog and logged with
                // its inner exception and stack trace.
                EvmeVio.Application.ApplicationHelperTools.ShowWarning(EvmeVio.Localization.Application.LanvaRio3_UploadFailed, string.Format(EvmeVio.Localization.Application.LanvaRio3_UploadFailedInfo, ex), false, false);
                LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("UploadDocument: Upload failed with error => " + ex.Message + "\r\n" + ex.InnerException?.ToString()  + "\r\n" + ex.StackTrace );
            }
        }

        /// <summary>
        /// Saves the bytes through the printing component as a Custom print type under the given
        /// id, title and customer.
        /// </summary>
        private static void StorePDFInDatabase(String id, string documentTitle, Customer customer, byte[] data)
        {
            var checkJson = EvmeVioApplication.Instance.Printing.SavePDFToDatabase(Printing.PrintType.Custom, documentTitle, null, customer, id, data);
        }

        /// <summary>
        /// Sends a GET for the plan by id with a 2000 ms timeout and returns the deserialized body.
        /// Any non-200 status is logged with the error message and returns null.
        /// </summary>
        public TrainingFeedbackFullDTO GetDetailedFeedbackById(Guid trainingplanId)
        {
            var client = CreateLanvaRioAPIClient();
            client.Timeout = 2000;
            var request = new RestRequest("/trainingplans/{trainingplanId}", Method.GET);
            request.AddUrlSegment("trainingplanId", trainingplanId.ToString());


            IRestResponse<TrainingFeedbackFullDTO> response = client.Execute<TrainingFeedbackFullDTO>(request);
            ApplicationHelperTools.RestLogger(request, response);
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                LogManager.GetLogger(typeof(TrainingFeedbackService)).Error(response.ErrorMessage ?? "");
                return null;
            }
            // Data can be null when a 200 body doesn't deserialize into TrainingFeedbackFullDTO.
            return response.Data;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the local feedback record from the payload and the matched customer. Either
        /// parsed timestamp is turned into local time. Example: a MM/dd/yyyy value at 14:05:00
        /// parses with an unspecified kind, ToLocalTime treats it as UTC, and in a UTC+1 zone it is
        /// stored as 15:05.
        /// </summary>
        private EvmeVio.Application.DataObjects.LanvaRio3TrainingFeedback TrainingFeedbackDTOToLanvaRio3TrainingFeedback(WorkoutPayload training, Customer customer)
        {
            var timestamp = ApplicationHelperTools.ReadZuluDateTimeString(training.Timestamp);
            if (timestamp == null)
            {
                if (!DateTime.TryParseExact(training.Timestamp, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var value))
                {
                    // DateTime.Now is already local, so this fallback skips the conversion.
                    timestamp = DateTime.Now;
                    LogManager.GetLogger(typeof(TrainingFeedbackService)).Error("WorkoutPayload " + training.Id.ToString() + " contained unreadable Timerstamp: " + training?.Timestamp);
                }
                else
                {
                    timestamp = value.ToLocalTime();
                }
            }
            else
            {
                timestamp = timestamp.Value.ToLocalTime();
            }
            // CustomerId holds the matched customer's internal id, which
            // GetFeedBackDataForCustomer filters on.
            var result = new EvmeVio.Application.DataObjects.LanvaRio3TrainingFeedback()
            {
                CustomerProfileId = training.UserId,
                FeedbackId = training.Id.ToString(),
                Timestamp = timestamp.Value,
                TrainingPlanId = training.TrainingplanId.ToString(),
                CustomerId = customer.Internal.InternalId,
                Title = training.TrainingplanTitle
            };
            // UserId keeps the user GUID as a string next to the typed CustomerProfileId.
            result.UserId = training.UserId.ToString();
            result.CustomerName = EvmeVio.Localization.Tools.GetFullName(customer.Name, customer.GivenName);
            result.LicsenseId = training.LicenseId;
            result.TrainingPlanVersion = training.TrainingplanVersion;
            result.TrainingplanExerciseCount = training.TrainingplanExerciseCount;
            result.FeedbackText = training.FeedbackText;
            result.FeedbackValue = training.FeedbackValue;

            return result;
        }

        /// <summary>
        /// Delete then insert by FeedbackId, so re-imports of the same feedback keep a single row.
        /// </summary>
        private void SaveLanvaRio3TrainingFeedback(EvmeVio.Application.DataObjects.LanvaRio3TrainingFeedback feedback, Int32 sessionId)
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(sessionId, typeof(EvmeVio.Application.DataObjects.LanvaRio3TrainingFeedback), "FeedbackId='" + feedback.FeedbackId + "'");
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, feedback);
        }

        /// <summary>
        /// Returns every feedback row stored under the customer's internal id, sorted by Timestamp
        /// ascending, oldest first; an empty list when there are none.
        /// </summary>
        public List<EvmeVio.Application.DataObjects.LanvaRio3TrainingFeedback> GetFeedBackDataForCustomer(Customer customer, DateTime startDate, DateTime endDate, Int32 session)
        {
            var quizes = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                typeof(EvmeVio.Application.DataObjects.LanvaRio3TrainingFeedback),
                "CustomerId='" + customer.Internal.InternalId + "'", null, false).Cast<EvmeVio.Application.DataObjects.LanvaRio3TrainingFeedback>().ToList();
            quizes.Sort((x, y) => x.Timestamp.CompareTo(y.Timestamp));
            return quizes;
        }


        #endregion
    }
}
