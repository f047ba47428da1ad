/*
 * Exception with the three usual constructors, each passing its message and inner exception
 * straight to Exception. It adds no state of its own.
 */
using Autofac;

using System;

namespace com.evmevio.applicationframework.DependencyInjection
{
    public class NoAutofacApplicationContextException : Exception
    {
        public NoAutofacApplicationContextException() { }

        public NoAutofacApplicationContextException(string message)
            : base(message) { }

        public NoAutofacApplicationContextException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
