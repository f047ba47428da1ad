// Stand-in for Microsoft.Owin.Hosting (not served): builds the application with the startup
// delegate and serves it; disposing the result stops listening and signals "host.OnAppDisposing".
using System;
using System.Threading;
using Microsoft.Owin.Builder;
using Owin;
using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

namespace Microsoft.Owin.Hosting
{
    public static class WebApp
    {
        public static IDisposable Start(StartOptions options, Action<IAppBuilder> startup)
        {
            var disposing = new CancellationTokenSource();
            var builder = new AppBuilder();
            builder.Properties["host.OnAppDisposing"] = disposing.Token;
            builder.Properties["host.Addresses"] = options.Urls;

            startup(builder);

            var app = (AppFunc) builder.Build(typeof(AppFunc));
            var server = new HttpListenerServer(app, options.Urls, disposing);
            try
            {
                server.Start();
            }
            catch
            {
                server.Dispose();
                throw;
            }

            return server;
        }
    }
}
