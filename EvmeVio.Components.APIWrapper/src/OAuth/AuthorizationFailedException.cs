/*
 * Exception thrown by AuthorizationHelper when no access token can be obtained; callers going
 * through CreateAuthorizedClient receive it as the inner exception of an ApiException.
 */
using System;
using System.Runtime.Serialization;

namespace EvmeVio.Components.APIWrapper.OAuth
{
    public class AuthorizationFailedException : Exception
    {
        public AuthorizationFailedException()
        {
        }

        public AuthorizationFailedException(string message) : base(message)
        {
        }

        public AuthorizationFailedException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected AuthorizationFailedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
