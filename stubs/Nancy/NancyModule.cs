// Stand-in for Nancy (not served): a module declares routes under its module path; the engine
// builds a new instance for each request it handles.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Nancy
{
    public abstract class NancyModule
    {
        private readonly List<Route> _routes = new List<Route>();

        protected NancyModule() : this(string.Empty)
        {
        }

        protected NancyModule(string modulePath)
        {
            ModulePath = modulePath ?? string.Empty;
            // Only GET, POST, PUT and DELETE exist in this stub, whereas Nancy's module also has
            // Head, Options and Patch.
            Get = new RouteBuilder("GET", this);
            Post = new RouteBuilder("POST", this);
            Put = new RouteBuilder("PUT", this);
            Delete = new RouteBuilder("DELETE", this);
        }

        public string ModulePath { get; }

        public RouteBuilder Get { get; }

        public RouteBuilder Post { get; }

        public RouteBuilder Put { get; }

        public RouteBuilder Delete { get; }

        public NancyContext Context { get; set; }

        public Request Request => Context.Request;

        public IResponseFormatter Response => new DefaultResponseFormatter(Context);

        public IEnumerable<Route> Routes => _routes;

        internal void AddRoute(string method, string path, Func<dynamic, CancellationToken, Task<dynamic>> action)
        {
            _routes.Add(new Route(method, CombinePath(ModulePath, path), action));
        }

        private static string CombinePath(string modulePath, string path)
        {
            var combined = modulePath.TrimEnd('/') + "/" + (path ?? string.Empty).TrimStart('/');
            return combined.Length > 1 ? combined.TrimEnd('/') : combined;
        }

        public class RouteBuilder
        {
            private readonly string _method;
            private readonly NancyModule _module;

            public RouteBuilder(string method, NancyModule module)
            {
                _method = method;
                _module = module;
            }

            public Func<dynamic, dynamic> this[string path]
            {
                set => _module.AddRoute(_method, path, (parameters, token) => Task.FromResult<dynamic>(value(parameters)));
            }

            public Func<dynamic, CancellationToken, Task<dynamic>> this[string path, bool runAsync]
            {
                set => _module.AddRoute(_method, path, value);
            }
        }
    }

    /// <summary>
    /// One route: method, full path pattern ("/checks/{Id}") and its action.
    /// </summary>
    public class Route
    {
        public Route(string method, string path, Func<dynamic, CancellationToken, Task<dynamic>> action)
        {
            Method = method;
            Path = path;
            Action = action;
        }

        public string Method { get; }

        public string Path { get; }

        public Func<dynamic, CancellationToken, Task<dynamic>> Action { get; }
    }
}
