// Plain stand-in for the SignalR server (not served): there are no hubs in these programs, so
// requests below the SignalR path are answered 404 with a short JSON error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

namespace Owin
{
    public static class OwinExtensions
    {
        public static IAppBuilder MapSignalR(this IAppBuilder builder, string path, HubConfiguration configuration)
        {
            var prefix = "/" + path.Trim('/');
            return builder.Use(new Func<AppFunc, AppFunc>(next => environment =>
            {
                var requestPath = (string) environment["owin.RequestPath"];
                if (!requestPath.Equals(prefix, StringComparison.OrdinalIgnoreCase) &&
                    !requestPath.StartsWith(prefix + "/", StringComparison.OrdinalIgnoreCase))
                {
                    return next(environment);
                }

                var body = Encoding.UTF8.GetBytes("{\"error\":\"no hub available\"}");
                environment["owin.ResponseStatusCode"] = 404;
                ((IDictionary<string, string[]>) environment["owin.ResponseHeaders"])["Content-Type"] = new[] { "application/json; charset=utf-8" };
                return ((Stream) environment["owin.ResponseBody"]).WriteAsync(body, 0, body.Length);
            }));
        }
    }
}
