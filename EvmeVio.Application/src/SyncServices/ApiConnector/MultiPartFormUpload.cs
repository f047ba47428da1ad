using System;
using System.Collections.Generic;
using System.Net;
using log4net;
using Newtonsoft.Json;
using RestSharp;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;

namespace EvmeVio.Application.SyncServices.ApiConnector
{
    /// <summary>
    /// Posts a multipart form (text fields and files) to the coaching platform API with the sync
    /// token as bearer token.
    /// </summary>
    public class MultiPartFormUpload
    {
        /// <summary>
        /// A file part of the form.
        /// </summary>
        public class FileParameter
        {
            public FileParameter(byte[] file)
            {
                File = file;
            }

            public byte[] File { get; }
            public string FileName { get; set; } = "file";
            public string ContentType { get; set; } = "application/octet-stream";
        }

        public static MultiPartFormUpload Instance { get; } = new MultiPartFormUpload();

        /// <summary>
        /// Sends the form; a FileParameter value becomes a file part, any other value a text field
        /// (null values are left out). True when the service answers 200/201; result then holds
        /// the response body, otherwise the error message.
        /// </summary>
        public bool Upload(string url, Guid userId, Dictionary<string, object> parameters, out string result)
        {
            var client = new RestClient(url) { Timeout = 60000 };
            var request = new RestRequest(Method.POST) { AlwaysMultipartFormData = true };
            var token = ApplicationHelperTools.DecodeConnectionString(SyncTools.GetSyncToken());
            request.AddHeader("Authorization", string.Format("Bearer {0}", token));
            request.AddHeader("x-request-id", Guid.NewGuid().ToString());
            foreach (var parameter in parameters)
            {
                if (parameter.Value == null) continue;
                if (parameter.Value is FileParameter file)
                    request.AddFile(parameter.Key, file.File, file.FileName, file.ContentType);
                else
                    request.AddParameter(parameter.Key, parameter.Value.ToString());
            }

            var response = client.Execute(request);
            ApplicationHelperTools.RestLogger(request, response);
            if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created)
            {
                result = response.Content;
                return true;
            }

            result = response.ErrorMessage ?? Enum.GetName(typeof(HttpStatusCode), response.StatusCode);
            if (!string.IsNullOrEmpty(response.Content))
            {
                try
                {
                    var error = JsonConvert.DeserializeObject<ErrorResponseDTO>(response.Content);
                    if (!string.IsNullOrEmpty(error?.Message)) result = error.Message;
                }
                catch (JsonException)
                {
                    result = response.Content;
                }
            }
            LogManager.GetLogger(typeof(MultiPartFormUpload)).Error("Upload to " + url + " for user " + userId + " failed: " + result);
            return false;
        }
    }
}
