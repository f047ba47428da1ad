// Stand-in for Microsoft.Owin (not served): app.Use<T>(args) adds an OwinMiddleware type;
// app.Use(handler) adds a handler that gets the context and a call to the next middleware.
using System;
using System.Threading.Tasks;
using Microsoft.Owin;
using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

namespace Owin
{
    public static class AppBuilderUseExtensions
    {
        public static IAppBuilder Use<T>(this IAppBuilder app, params object[] args)
        {
            return app.Use(typeof(T), args);
        }

        public static IAppBuilder Use(this IAppBuilder app, Func<IOwinContext, Func<Task>, Task> handler)
        {
            return app.Use(new Func<AppFunc, AppFunc>(next => environment =>
                handler(new OwinContext(environment), () => next(environment))));
        }
    }
}
