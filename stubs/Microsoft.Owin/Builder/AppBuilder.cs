// Stand-in for Microsoft.Owin (not served): collects middleware and composes it into one OWIN
// application; a request no middleware answers gets 404.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Owin;
using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

namespace Microsoft.Owin.Builder
{
    public class AppBuilder : IAppBuilder
    {
        private readonly List<Tuple<object, object[]>> _middleware = new List<Tuple<object, object[]>>();

        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>(StringComparer.Ordinal);

        public IAppBuilder Use(object middleware, params object[] args)
        {
            // Only Func<AppFunc, AppFunc> factories and OwinMiddleware types are accepted here;
            // Microsoft.Owin's AppBuilder also takes other delegates, middleware instances and
            // types.
            if (!(middleware is Func<AppFunc, AppFunc>) &&
                !(middleware is Type type && typeof(OwinMiddleware).IsAssignableFrom(type)))
            {
                throw new NotSupportedException($"Middleware of type {middleware?.GetType().FullName} is not supported");
            }

            _middleware.Add(Tuple.Create(middleware, args ?? new object[0]));
            return this;
        }

        public object Build(Type returnType)
        {
            if (returnType != typeof(AppFunc))
            {
                throw new NotSupportedException($"Cannot build an application of type {returnType.FullName}");
            }

            AppFunc app = NotFound;
            for (var i = _middleware.Count - 1; i >= 0; i--)
            {
                app = Wrap(_middleware[i].Item1, _middleware[i].Item2, app);
            }

            return app;
        }

        private static AppFunc Wrap(object middleware, object[] args, AppFunc next)
        {
            if (middleware is Func<AppFunc, AppFunc> factory)
            {
                return factory(next);
            }

            var arguments = new object[] { new AppFuncMiddleware(next) }.Concat(args).ToArray();
            var instance = (OwinMiddleware) Activator.CreateInstance((Type) middleware, arguments);
            return environment => instance.Invoke(new OwinContext(environment));
        }

        private static Task NotFound(IDictionary<string, object> environment)
        {
            environment["owin.ResponseStatusCode"] = 404;
            return Task.FromResult(0);
        }

        /// <summary>
        /// Lets an OwinMiddleware call the rest of the chain as its Next.
        /// </summary>
        private sealed class AppFuncMiddleware : OwinMiddleware
        {
            private readonly AppFunc _next;

            public AppFuncMiddleware(AppFunc next) : base(null)
            {
                _next = next;
            }

            public override Task Invoke(IOwinContext context)
            {
                return _next(context.Environment);
            }
        }
    }
}
