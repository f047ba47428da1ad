/*
 * Exception for authorization failures that carries only a message.
 */
using System;

namespace EvmeVio.BL
{
    public class MCAuthorizationException : Exception
    {
        public MCAuthorizationException(string message)
            : base(message)
        {
        }
    }
}
