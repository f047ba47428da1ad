/*
 * Configures Nancy for this application. At startup it lifts the JSON size limit and logs the
 * paths resolved by CustomPathProvider. It also registers static file and directory mappings
 * parsed from comma-separated settings. For each request it adds CORS headers to the response and,
 * when both MC-Authorization and MC-ContentLevel headers are present, builds an EvmeVioUser from
 * them as CurrentUser. Every access to RootPathProvider creates a new CustomPathProvider, and the
 * casts in this class depend on that concrete type.
 */
namespace EvmeVio.Server.WebApplication.StartUp
{
    using System;
    using System.Linq;
    using ApplicationFramework;
    using ApplicationFramework.Nancy;
    using Autofac;
    using Nancy;
    using Nancy.Bootstrapper;
    using Nancy.Conventions;
    using Nancy.Helpers;
    using Nancy.Json;
    using Nancy.Security;

    /// <summary>
    /// Bootstrapper for nancy framework.
    /// </summary>
    /// <remarks>
    /// Sets the view directory and disables CSRF.
    /// </remarks>
    public class Bootstrapper : ApplicationBootstrapper
    {
        #region properties 

        /// <summary>
        ///     The custom root path provider
        /// </summary>
        protected override IRootPathProvider RootPathProvider => new CustomPathProvider();

        #endregion

        #region overrides

        protected override void ApplicationStartup(ILifetimeScope container, IPipelines pipelines)
        {
            base.ApplicationStartup(container, pipelines);
            // Raising the limit to int.MaxValue lets Nancy's JSON serializer handle very large
            // evaluation results without hitting its default size cap.
            JsonSettings.MaxJsonLength = int.MaxValue;

            // Each call creates a new CustomPathProvider; GetRootPath throws if the configured
            // root directory does not exist, so a wrong root setting fails during application
            // startup.
            Logger.Info(string.Format("Root: {0}", RootPathProvider.GetRootPath()));
            Logger.Info(string.Format("Index: {0}", ((CustomPathProvider)RootPathProvider).GetIndexFile()));
            Logger.Info(string.Format("Content: {0}", ((CustomPathProvider)RootPathProvider).GetContentPath()));
            Logger.Info(string.Format("Files: {0}", ((CustomPathProvider)RootPathProvider).GetMappingFiles()));
        }

        /// <summary>
        ///     Define match from path to files in repository
        /// </summary>
        protected override void ConfigureConventions(NancyConventions nancyConventions)
        {
            // The custom file and directory mappings are added before the base conventions, so
            // they come earlier in the conventions list.
            MapStaticFiles(nancyConventions);
            MapStaticDirectories(nancyConventions);
            base.ConfigureConventions(nancyConventions);
        }

        private void MapStaticDirectories(NancyConventions nancyConventions)
        {
            ((CustomPathProvider)RootPathProvider).GetContentPath().Split(",".ToCharArray()).ToList().
                ForEach(token =>
                {
                    // Each comma-separated token is split on ':' and trimmed. A single part maps
                    // that directory at "/", and "url:dir" maps url to dir; for example, "Content,
                    // /lib:vendor" maps "/" to Content and "/lib" to vendor. Tokens with more than
                    // two parts are ignored.
                    var parts = token.Split(":".ToCharArray())
                        .Select(part => part.Trim())
                        .ToList();
                    if (parts.Count == 1)
                        nancyConventions.StaticContentsConventions.Add(
                            StaticContentConventionBuilder.AddDirectory("/", parts[0]));
                    else if (parts.Count == 2)
                        nancyConventions.StaticContentsConventions.Add(
                            StaticContentConventionBuilder.AddDirectory(parts[0], parts[1]));
                });
        }

        private void MapStaticFiles(NancyConventions nancyConventions)
        {
            ((CustomPathProvider)RootPathProvider).GetMappingFiles().Split(",".ToCharArray()).ToList().
                ForEach(token =>
                {
                    // Only "requestPath:file" pairs are registered; the default empty setting
                    // yields a single empty token with one part, so no file mapping is added.
                    var parts = token.Split(":".ToCharArray())
                        .Select(part => part.Trim())
                        .ToList();
                    if (parts.Count == 2)
                        nancyConventions.StaticContentsConventions.Add(StaticContentConventionBuilder.AddFile(parts[0],
                            parts[1]));
                });
        }

        protected override void RequestStartup(ILifetimeScope container, IPipelines pipelines, NancyContext context)
        {
            // The base setup runs first, before the CORS hook and the identity built from the
            // headers.
            base.RequestStartup(container, pipelines, context);

            //setup cors
            pipelines.AfterRequest.AddItemToEndOfPipeline(
                (ctx) =>
                {
                    // This after-request hook adds permissive CORS headers to every response,
                    // including the custom MC-Authorization header among the allowed headers.
                    ctx.Response
                        .WithHeader("Access-Control-Allow-Origin", "*")
                        .WithHeader("Access-Control-Allow-Methods", "POST,GET,PUT,DELETE")
                        .WithHeader("Access-Control-Allow-Headers", "Accept, Origin, X-Requested-With, Content-type, Authorization,  MC-Authorization");
                });

            // OPTIONS requests get the CORS headers but no user identity.
            if (context.Request.Method == "OPTIONS")
                // Otherwise this is a pre-flight OPTIONS request and we don't need to validate it
                return;

            //check token
            if (
                context.Request.Headers.All(header => header.Key != "MC-Authorization") ||
                context.Request.Headers.All(header => header.Key != "MC-ContentLevel")
            )
                return;
            // Both headers were checked above. The first value of MC-Authorization is read as
            // "id;name;mandator", where the name may be URL-encoded.
            var authorizationHeader = context.Request.Headers.First(header => header.Key == "MC-Authorization");
            var values = authorizationHeader.Value.FirstOrDefault()?.Split(";".ToCharArray());
            var id = values?.FirstOrDefault();
            var contentLevelHeader = context.Request.Headers.First(header => header.Key == "MC-ContentLevel");
            // A missing value counts as content level 0, while a value that is not an integer
            // makes Int32.Parse throw.
            var contentLevel = Int32.Parse(contentLevelHeader.Value.FirstOrDefault() ?? "0");
            if (String.IsNullOrWhiteSpace(id))
                return;
            // Missing parts fall back to defaults; for example, "u1" gives name "system" and
            // mandator "0000", and "u1;Some%20Name;0100" gives "Some Name" and "0100".
            var name = HttpUtility.UrlDecode(values.Length > 1 ? values[1] : "system");
            var mandator = values.Length > 2 ? values[2] : "0000";

            context.CurrentUser = new EvmeVioUser(
                id,
                name,
                mandator,
                contentLevel
            );
            base.RequestStartup(container, pipelines, context);
        }

        protected override void ConfigureApplicationContext(IApplicationContext context)
        {
            base.ConfigureApplicationContext(context);
            // The application context shares the settings that Options.Create loaded when the
            // application started.
            context.Settings = ApplicationFramework.Configuration.Options.Settings;
        }

        #endregion
    }
}
