// Stand-in for Microsoft.Owin.Cors (not served): a request with an Origin header gets it back as
// Access-Control-Allow-Origin; a preflight (OPTIONS with Access-Control-Request-Method) is answered
// here with the method and headers it asks for.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Owin;
using Microsoft.Owin.Cors;
using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

namespace Owin
{
    public static class CorsExtensions
    {
        public static IAppBuilder UseCors(this IAppBuilder app, CorsOptions options)
        {
            // Options are ignored and every origin is echoed; Microsoft.Owin.Cors allows only what
            // CorsOptions' policy permits.
            return app.Use(new Func<AppFunc, AppFunc>(next => environment =>
            {
                var context = new OwinContext(environment);
                var origin = context.Request.Headers["Origin"];
                if (origin == null)
                {
                    return next(environment);
                }

                context.Response.Headers["Access-Control-Allow-Origin"] = origin;
                var requestedMethod = context.Request.Headers["Access-Control-Request-Method"];
                if (context.Request.Method != "OPTIONS" || requestedMethod == null)
                {
                    return next(environment);
                }

                context.Response.Headers["Access-Control-Allow-Methods"] = requestedMethod;
                var requestedHeaders = context.Request.Headers["Access-Control-Request-Headers"];
                if (requestedHeaders != null)
                {
                    context.Response.Headers["Access-Control-Allow-Headers"] = requestedHeaders;
                }

                context.Response.StatusCode = 200;
                return Task.FromResult(0);
            }));
        }
    }
}
