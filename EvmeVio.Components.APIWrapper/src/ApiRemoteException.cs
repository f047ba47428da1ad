/*
 * Exception for a failed API response that carries the HTTP status; ProcessServerErrors uses
 * status 0 when no HTTP response arrived at all.
 */
using System;
using System.Net;
using System.Runtime.Serialization;

namespace EvmeVio.Components.APIWrapper
{
    public class ApiRemoteException : Exception
    {
        public ApiRemoteException(HttpStatusCode statusCode)
        {
            this.StatusCode = statusCode;
        }

        public ApiRemoteException(HttpStatusCode statusCode, string message) : base(message)
        {
            this.StatusCode = statusCode;
        }

        public ApiRemoteException(HttpStatusCode statusCode, string message, Exception innerException) : base(message, innerException)
        {
            this.StatusCode = statusCode;
        }

        /// <summary>
        /// The status is taken from the argument rather than read from the serialization info.
        /// </summary>
        protected ApiRemoteException(HttpStatusCode statusCode, SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }
}
