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
            foreach (var setting in options.Settings)
            {
                builder.Properties[setting.Key] = setting.Value;
            }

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

        /// <summary>
        /// The startup class is built with its parameterless constructor and its
        /// Configuration(IAppBuilder) method composes the application.
        /// </summary>
        public static IDisposable Start<TStartup>(StartOptions options)
        {
            var startup = Activator.CreateInstance<TStartup>();
            var configuration = typeof(TStartup).GetMethod("Configuration", new[] { typeof(IAppBuilder) })
                                ?? throw new MissingMethodException(typeof(TStartup).FullName, "Configuration");
            return Start(options, app => configuration.Invoke(startup, new object[] { app }));
        }
    }
}
