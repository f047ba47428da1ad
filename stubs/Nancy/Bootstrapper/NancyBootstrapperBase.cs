// Stand-in for Nancy (not served): sets the application up once (container, modules, conventions,
// startup hooks) and gives each request its own container and pipelines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Nancy.Conventions;
using Nancy.ModelBinding;

namespace Nancy.Bootstrapper
{
    public interface INancyBootstrapper : IDisposable
    {
        void Initialise();

        INancyEngine GetEngine();
    }

    public abstract class NancyBootstrapperBase<TContainer> : INancyBootstrapper
        where TContainer : class
    {
        private NancyEngine _engine;

        protected TContainer ApplicationContainer { get; private set; }

        protected IPipelines ApplicationPipelines { get; } = new Pipelines();

        protected NancyConventions Conventions { get; } = new NancyConventions();

        protected virtual IRootPathProvider RootPathProvider => new DefaultRootPathProvider();

        public void Initialise()
        {
            ApplicationContainer = GetApplicationContainer();
            ConfigureApplicationContainer(ApplicationContainer);
            // No types are passed here, whereas Nancy registers its own internal types at this
            // point.
            RegisterTypes(ApplicationContainer, new TypeRegistration[0]);

            var moduleTypes = GetLoadedTypes().Where(t => typeof(NancyModule).IsAssignableFrom(t)).ToList();
            RegisterModules(ApplicationContainer, moduleTypes.Select(t => new ModuleRegistration(t)));

            ConfigureConventions(Conventions);
            ApplicationStartup(ApplicationContainer, ApplicationPipelines);

            // Every module is built once here to read its routes; requests get new instances. A
            // module the container cannot build (one of another program whose assembly lies in the
            // same folder) gets no routes.
            var routes = moduleTypes
                .SelectMany(type => ReadRoutes(type).Select((route, index) => new RouteEntry(type, index, route)))
                .ToList();
            var binders = GetLoadedTypes()
                .Where(t => typeof(IModelBinder).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (IModelBinder) Activator.CreateInstance(t))
                .ToList();

            _engine = new NancyEngine(routes, Conventions.StaticContentsConventions.ToList(), RootPathProvider.GetRootPath(), binders, BeginRequest);
        }

        public INancyEngine GetEngine()
        {
            // Before Initialise this gives null; Nancy's bootstrapper throws
            // InvalidOperationException.
            return _engine;
        }

        public virtual void Dispose()
        {
        }

        protected abstract TContainer GetApplicationContainer();

        protected abstract void RegisterTypes(TContainer container, IEnumerable<TypeRegistration> typeRegistrations);

        protected abstract void RegisterModules(TContainer container, IEnumerable<ModuleRegistration> moduleRegistrationTypes);

        protected abstract TContainer CreateRequestContainer(NancyContext context);

        protected abstract NancyModule GetModule(TContainer container, Type moduleType);

        protected virtual void ConfigureApplicationContainer(TContainer existingContainer)
        {
        }

        protected virtual void ConfigureConventions(NancyConventions nancyConventions)
        {
        }

        protected virtual void ApplicationStartup(TContainer container, IPipelines pipelines)
        {
        }

        protected virtual void RequestStartup(TContainer container, IPipelines pipelines, NancyContext context)
        {
        }

        private IEnumerable<Route> ReadRoutes(Type moduleType)
        {
            try
            {
                return GetModule(ApplicationContainer, moduleType).Routes.ToList();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceWarning($"Module {moduleType.FullName} left out: {e.Message}");
                return Enumerable.Empty<Route>();
            }
        }

        private RequestLifetime BeginRequest(NancyContext context)
        {
            var container = CreateRequestContainer(context);
            var pipelines = new Pipelines(ApplicationPipelines);
            RequestStartup(container, pipelines, context);
            return new RequestLifetime(pipelines, type => GetModule(container, type), container as IDisposable);
        }

        /// <summary>
        /// Public concrete classes of the loaded assemblies that reference Nancy.
        /// </summary>
        private static IEnumerable<Type> GetLoadedTypes()
        {
            var nancy = typeof(NancyModule).Assembly;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly != nancy && !assembly.GetReferencedAssemblies().Any(a => a.Name == nancy.GetName().Name))
                {
                    continue;
                }

                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }

                foreach (var type in types.Where(t => t.IsPublic && t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters))
                {
                    yield return type;
                }
            }
        }
    }

    internal sealed class RequestLifetime : IDisposable
    {
        private readonly IDisposable _container;

        public RequestLifetime(IPipelines pipelines, Func<Type, NancyModule> getModule, IDisposable container)
        {
            Pipelines = pipelines;
            GetModule = getModule;
            _container = container;
        }

        public IPipelines Pipelines { get; }

        public Func<Type, NancyModule> GetModule { get; }

        public void Dispose()
        {
            _container?.Dispose();
        }
    }

    internal sealed class RouteEntry
    {
        public RouteEntry(Type moduleType, int index, Route route)
        {
            ModuleType = moduleType;
            Index = index;
            Method = route.Method;
            Segments = route.Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public Type ModuleType { get; }

        public int Index { get; }

        public string Method { get; }

        public string[] Segments { get; }
    }
}
