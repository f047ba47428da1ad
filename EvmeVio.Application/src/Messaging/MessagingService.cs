/*
 * Submits messaging jobs to a REST endpoint through RestSharp. A lazily created singleton builds a
 * fresh client on each call, with Newtonsoft JSON handlers, and posts the job to the batch
 * resource. The HTTP outcome is turned into a string: empty on HTTP 200, otherwise an error text
 * that is also logged.
 */
using System.Net;
using log4net;
using EvmeVio.Localization;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers.Newtonsoft.Json;

namespace EvmeVio.Application.Messaging
{
    public class MessagingService
    {
        #region Singleton

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public static MessagingService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MessagingService();
                }
                return _instance;
            }
        }

        #endregion
        private IRestClient CreateClient()
        {
            var restClient = new RestClient (Endpoint) { Timeout = 15000 } ;

            // Registers the Newtonsoft handler for each of these JSON content types, so a response
            // of any of them is deserialized into the typed result.
            restClient.AddHandler ("application/json", NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/json", NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/x-json", NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("text/javascript", NewtonsoftJsonSerializer.Default);
            restClient.AddHandler("*+json", NewtonsoftJsonSerializer.Default);

            return restClient;
        }

        public string SendDTOToEndpoint(MessagingJobDTO jobDTO)
        {
            var response = "";

            var client = CreateClient();
            // Lowers the 15000 ms set in CreateClient to 5000 ms for this call.
            client.Timeout = 5000; // give the API enough time to send an answer
            var request = new RestRequest("/messages/batch", Method.POST)
            {
                JsonSerializer = NewtonsoftJsonSerializer.Default
            };

            request.AddJsonBody(jobDTO);

            // RestSharp reports transport failures through ErrorException and StatusCode rather
            // than by throwing, so both are checked below.
            IRestResponse<SubmissionResult> result = client.Execute<SubmissionResult>(request);

            ApplicationHelperTools.RestLogger(request, result);

            if (result == null || result.StatusCode != HttpStatusCode.OK)
            {
                var exception = result.ErrorException; //other error

                if (exception != null)
                {
                    // When a transport exception exists, the raw response body is returned to the
                    // caller as the error text, or the no-connection text when no body arrived.
                    response = !string.IsNullOrEmpty(result.Content) ? result.Content : string.Format(EvmeVio.Localization.Application.Messaging_EmailJobResponseNoConnection, exception.Message);
                    LogManager.GetLogger(typeof(MessagingService)).Error("Submit messaging job failed:" + response);
                    return response;

                }

                // Reached for a non-200 status without a transport exception; response is still
                // empty at this point, so the text is formatted with an empty argument.
                response = string.Format(EvmeVio.Localization.Application.Messaging_EmailJobResponseNoConnection, response);
                LogManager.GetLogger(typeof(MessagingService)).Error("Submit messagion job failed: Received no reply.");
                return response;
            }

            // Only an HTTP 200 reaches this line, returning the empty string that tells callers
            // the submission succeeded.
            return response;
        }
        private static MessagingService _instance;
        private const string ApplicationToken = "";
        private const string Endpoint = "https://messaging.example/api/";
    }

    /// <summary>
    /// Type the batch response body is deserialized into; SendDTOToEndpoint reads only the status
    /// code and the error, not these properties.
    /// </summary>
    public class SubmissionResult
    {
        public int Status { get; set; }
        public string Error { get; set; }
        public string secret { get; set; }
    }
}
