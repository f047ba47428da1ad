// Stand-in for the OWIN interface assembly (not served): the builder a host hands to the startup
// code, which adds middleware to it in order.
using System;
using System.Collections.Generic;

namespace Owin
{
    public interface IAppBuilder
    {
        /// <summary>
        /// Values shared between host and middleware, e.g. "host.OnAppDisposing".
        /// </summary>
        IDictionary<string, object> Properties { get; }

        /// <summary>
        /// Adds a middleware: an OwinMiddleware type (built with the next middleware and args) or a
        /// Func&lt;AppFunc, AppFunc&gt;.
        /// </summary>
        IAppBuilder Use(object middleware, params object[] args);

        /// <summary>
        /// Composes the middleware added so far into one application of the given delegate type.
        /// </summary>
        object Build(Type returnType);
    }
}
