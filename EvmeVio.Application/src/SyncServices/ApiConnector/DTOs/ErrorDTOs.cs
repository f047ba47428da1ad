/*
 * Holds error bodies the APIs may return: a problem-details object, a simple name, message and
 * data object, and a validation variant that keeps every JSON member in a dictionary.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public class ProblemDetails
    {
        /// <summary>
        /// Each member maps to a lower-case JSON name and is left out when serializing if it is
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "type", NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "title", NullValueHandling = NullValueHandling.Ignore)]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "status", NullValueHandling = NullValueHandling.Ignore)]
        public int? Status { get; set; }

        [JsonProperty(PropertyName = "detail", NullValueHandling = NullValueHandling.Ignore)]
        public string Detail { get; set; }

        [JsonProperty(PropertyName = "instance", NullValueHandling = NullValueHandling.Ignore)]
        public string Instance { get; set; }
    }

    /// <summary>
    /// Error body of the sync, identification and coaching APIs.
    /// </summary>
    public class ErrorResponseDTO
    {
        [JsonProperty(PropertyName = "errorName")]
        public string ErrorName { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }
    }

    public class ValidationProblemDetailsDTO
    {
        /// <summary>
        /// With no other properties declared, all members of the JSON body end up here; the ordinal
        /// comparer keeps keys that differ only in case apart.
        /// </summary>
        [JsonExtensionData]
        public IDictionary<string, object> Extensions2 { get; } =
            new Dictionary<string, object>(System.StringComparer.Ordinal);
    }
}
