/*
 * Builds the OWIN request pipeline from an ApplicationOptions instance. Request logging and global
 * error handling run first, then optional URL rewriting, then Nancy. When push notifications are
 * on, Nancy passes along requests that it answers with 404 or whose path contains "signalr", so
 * they reach SignalR mapped at /signalR. SignalR resolves hubs from the bootstrapper's Autofac
 * container. Options must come through the one-argument constructor before Configuration runs,
 * because the parameterless one leaves them null.
 */
using System;
using System.Net;
using Autofac.Integration.SignalR;
using log4net;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.Owin;
using Microsoft.Owin.Cors;
using Nancy.Owin;
using Owin;
using GertJvR.Owin.UrlRewrite;


namespace com.evmevio.application
{
    public class ApplicationHost
    {
        protected ILog Logger = LogManager.GetLogger(typeof(ApplicationHost));
        private ApplicationOptions _options;

        public ApplicationHost()
        {
        }

        public ApplicationHost(ApplicationOptions options) : this()
        {
            _options = options;
        }

        public virtual void Configuration(IAppBuilder app)
        {
            Logger.Debug($"Starting Application Host and configuring Owin Pipeline");

            // Registered first, so each request is logged before any later stage sees it.
            app.Use<LoggingMiddleware>(_options);
            app.Use<GlobalErrorHandlingMiddleware>();

            if (_options.EnableUrlRewriting)
            {
                // A null rule list is replaced by an empty array.
                app.UrlRewriter(_options.RewriteRules ?? new string[0]);
            }

            var bootstrapper = CreateBootstrapper();

            app.UseNancy(options =>
            {
                options.Bootstrapper = bootstrapper;

                if (_options.EnablePushNotifications)
                {
                    // Without this, Nancy would answer SignalR requests itself. Lowercasing makes
                    // the match ignore case, so /SignalR/negotiate also passes through.
                    options.PerformPassThrough = context => context.Response.StatusCode == Nancy.HttpStatusCode.NotFound
                                                            || context.Request.Path.ToLowerInvariant().Contains("signalr");
                }
            });

            if (_options.EnablePushNotifications)
            {
                if (_options.EnableCors)
                {
                    app.UseCors(CorsOptions.AllowAll);
                }

                // The hub resolver wraps the bootstrapper's container, so hubs see the same
                // registrations as Nancy modules.
                var resolver = new AutofacDependencyResolver(bootstrapper.GetContainer());
                resolver.Resolve<IHubPipeline>().AddModule(new SignalRErrorHandler());
                app.MapSignalR("/signalR", new HubConfiguration
                {
                    EnableDetailedErrors = true,
                    Resolver = resolver
                });
            }
        }

        private Bootstrapper CreateBootstrapper()
        {
            return new Bootstrapper(_options);
        }
    }
}
