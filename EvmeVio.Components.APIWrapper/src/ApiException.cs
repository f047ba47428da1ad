/*
 * Exception raised when a RestSharp client cannot be created or an OK response carries an error
 * exception; the underlying failure is kept as the inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace EvmeVio.Components.APIWrapper
{
    public class ApiException : Exception
    {
        public ApiException()
        {
        }

        public ApiException(string message) : base(message)
        {
        }

        public ApiException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ApiException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
