/*
 * Nancy bootstrapper that lazily resolves the IApplicationContext from the container, layers
 * configuration into it and maps static content. InitContext does that setup once per instance
 * after it succeeds. It is called from the root path getter, ApplicationStartup and
 * ConfigureConventions, whichever Nancy reaches first. Configuration starts with either the
 * command-line or the default setup, adds an embedded default file chosen by runtime, then adds an
 * optional defaults.config from ProgramData on Windows or /etc on Mono. When CORS is enabled, the
 * configured headers are appended after each response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autofac;
using com.evmevio.applicationframework;
using com.evmevio.applicationframework.Configuration;
using com.evmevio.applicationframework.Extensions;
using com.evmevio.applicationframework.module;
using Nancy;
using Nancy.Bootstrapper;
using Nancy.Conventions;
using Nancy.Json;

namespace com.evmevio.application
{
    public class Bootstrapper : ApplicationBootstrapper
    {
        /// <summary>
        /// Null until InitContext succeeds, and serves as the guard that stops setup from
        /// repeating.
        /// </summary>
        private IApplicationContext _context;
        private ApplicationOptions _settings;

        /**
         * Constructors
         */
        public Bootstrapper()
        {
        }

        public Bootstrapper(ApplicationOptions settings)
        {
            _settings = settings;

            // Copies the auth switch into the base bootstrapper.
            AuthEnabled = _settings.EnableAuth;
        }

        /// <summary>
        /// Each read builds a new PathProvider over the shared context. It calls InitContext first,
        /// so the context exists even if Nancy asks for the root path before startup.
        /// </summary>
        protected override IRootPathProvider RootPathProvider
        {
            get
            {
                InitContext();
                return new PathProvider(_context);
            }
        }

        /**
         * Routines
         */
        protected override void RegisterTypes(ILifetimeScope container, IEnumerable<TypeRegistration> typeRegistrations)
        {
            base.RegisterTypes(container, typeRegistrations);
        }

        protected override void ApplicationStartup(ILifetimeScope container, IPipelines pipelines)
        {
            base.ApplicationStartup(container, pipelines);

            // Lifts Nancy's JSON length limit to the largest int and stops Nancy keeping the
            // original casing of property names.
            JsonSettings.MaxJsonLength = int.MaxValue;
            JsonSettings.RetainCasing = false;

            InitContext();
        }

        protected override void RequestStartup(ILifetimeScope container, IPipelines pipelines, NancyContext context)
        {
            base.RequestStartup(container, pipelines, context);

            // Runs per request, so the hook joins only that request's pipeline. With the defaults
            // the response gets Access-Control-Allow-Origin: *.
            if (_settings.EnableCors)
            {
                pipelines.AfterRequest.AddItemToEndOfPipeline(ctx =>
                    ctx.Response.WithHeader("Access-Control-Allow-Origin", _settings.AccessControlAllowOrigin)
                        .WithHeader("Access-Control-Allow-Methods", _settings.AccessControlAllowMethods)
                        .WithHeader("Access-Control-Allow-Headers", _settings.AccessControlAllowHeaders));
            }
        }

        private void InitContext()
        {
            if (_context == null)
            {
                // On a null resolve the exception leaves _context null, so the next call retries.
                _context = ApplicationContainer.Resolve<IApplicationContext>();

                if (_context == null)
                {
                    throw new Exception("no application context implementation registered");
                }

                InitializeConfigurationApi();
            }
        }

        private void InitializeConfigurationApi()
        {
            // With null options or null Arguments, the parameterless setup is used.
            if (_settings?.Arguments != null)
            {
                _context.UseConfiguration(_settings.Arguments);
            }
            else
            {
                _context.UseConfiguration();
            }

            // The embedded resource name is relative to this type's namespace, and the Mono or
            // Windows variant is chosen by runtime. It becomes the initial layer, added before the
            // optional file on disk.
            using (var defaultConfigStream = GetType().Assembly.GetManifestResourceStream(GetType(),
                AppDomain.CurrentDomain.IsMonoCLR() ? "DefaultConfiguration.default.mono.config" : "DefaultConfiguration.default.windows.config"))
            {
                _context.GetConfiguration().AddInitialConfigurationFile(defaultConfigStream);
            }

            if (AppDomain.CurrentDomain.IsMonoCLR())
            {
                TryAddMonoDefaultConfiguration();
            }
            else
            {
                TryAddWindowsDefaultConfiguration();
            }
        }

        private void TryAddWindowsDefaultConfiguration()
        {
            // Expanded before the try so the error log can still name the folder. An undefined
            // variable leaves the literal %PROGRAMDATA% text.
            var programDataFolder = Environment.ExpandEnvironmentVariables("%PROGRAMDATA%");
            try
            {
                Logger.Info($"Loading default config from {programDataFolder}\\{_settings.CommonApplicationDataDirectoryName}\\defaults.config");
                // Example: with the default directory name "evmevio", this is
                // %PROGRAMDATA%\evmevio\defaults.config.
                var defaultsFile = Path.Combine(programDataFolder, _settings.CommonApplicationDataDirectoryName, "defaults.config");

                // A missing file only logs a warning. Any exception while adding it is logged and
                // swallowed, so startup continues.
                if (File.Exists(defaultsFile))
                {
                    _context.GetConfiguration().AddConfigurationFile(defaultsFile);
                }
                else
                {
                    Logger.Warn($"No default config found in {programDataFolder}\\{_settings.CommonApplicationDataDirectoryName}\\defaults.config");
                }
            }
            catch (Exception e)
            {
                Logger.Error($"Cannot load {programDataFolder}\\{_settings.CommonApplicationDataDirectoryName}\\defaults.config");
                Logger.Error(e);
            }
        }

        private void TryAddMonoDefaultConfiguration()
        {
            try
            {
                Logger.Info($"Loading default config from /etc/{_settings.CommonApplicationDataDirectoryName}/defaults.config");
                // With the default directory name this resolves to /etc/evmevio/defaults.config.
                var defaultsFile = Path.Combine("/", "etc", _settings.CommonApplicationDataDirectoryName, "defaults.config");

                if (File.Exists(defaultsFile))
                {
                    _context.GetConfiguration().AddConfigurationFile(defaultsFile);
                }
                else
                {
                    Logger.Warn($"No default config found in /etc/{_settings.CommonApplicationDataDirectoryName}/defaults.config");
                }
            }
            catch (Exception e)
            {
                Logger.Error($"Cannot load /etc/{_settings.CommonApplicationDataDirectoryName}/defaults.config");
                Logger.Error(e);
            }
        }

        protected override void ConfigureConventions(NancyConventions nancyConventions)
        {
            base.ConfigureConventions(nancyConventions);

            /**
             * Mappings
             */
            InitContext();
            // File conventions are added to the list ahead of directory conventions.
            MapStaticFiles(nancyConventions);
            MapStaticDirectories(nancyConventions);
        }

        private void MapStaticDirectories(NancyConventions nancyConventions)
        {
            ((PathProvider) RootPathProvider).GetContentPath().Split(",".ToCharArray()).ToList().ForEach(token =>
            {
                // Each comma-separated token is either "directory", mapped under "/", or
                // "requestPath:directory", such as "assets:public/assets". Tokens that split into
                // three or more parts are ignored.
                var parts = token.Split(":".ToCharArray()).Select(part => part.Trim()).ToList();

                if (parts.Count == 1)
                {
                    nancyConventions.StaticContentsConventions.Add(
                        StaticContentConventionBuilder.AddDirectory("/", parts[0]));
                }
                else if (parts.Count == 2)
                {
                    nancyConventions.StaticContentsConventions.Add(
                        StaticContentConventionBuilder.AddDirectory(parts[0], parts[1]));
                }
            });
        }

        private void MapStaticFiles(NancyConventions nancyConventions)
        {
            ((PathProvider) RootPathProvider).GetMappingFiles().Split(",".ToCharArray()).ToList().ForEach(token =>
            {
                // Only tokens with exactly two parts are mapped. The empty default yields one
                // empty token, which has a single part and is skipped.
                var parts = token.Split(":".ToCharArray()).Select(part => part.Trim()).ToList();

                if (parts.Count == 2)
                {
                    nancyConventions.StaticContentsConventions.Add(
                        StaticContentConventionBuilder.AddFile(parts[0], parts[1]));
                }
            });
        }

        /// <summary>
        /// Lets the host build the SignalR resolver over the same container Nancy uses.
        /// </summary>
        public ILifetimeScope GetContainer()
        {
            return ApplicationContainer;
        }
    }
}
