// Stand-in for Nancy (not served): handles one request: static content, then the best matching
// route (literal segments before captures), then the after-request pipeline. An OPTIONS request
// for a path that has routes of other methods is answered 200 with those methods in "Allow".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Nancy.ModelBinding;

namespace Nancy.Bootstrapper
{
    public interface INancyEngine
    {
        Task<NancyContext> HandleRequest(Request request, CancellationToken cancellationToken);
    }

    internal sealed class NancyEngine : INancyEngine
    {
        private readonly IList<RouteEntry> _routes;
        private readonly IList<Func<NancyContext, string, Response>> _staticContent;
        private readonly string _rootPath;
        private readonly IList<IModelBinder> _binders;
        private readonly Func<NancyContext, RequestLifetime> _beginRequest;

        public NancyEngine(IList<RouteEntry> routes, IList<Func<NancyContext, string, Response>> staticContent, string rootPath,
            IList<IModelBinder> binders, Func<NancyContext, RequestLifetime> beginRequest)
        {
            _routes = routes;
            _staticContent = staticContent;
            _rootPath = rootPath;
            _binders = binders;
            _beginRequest = beginRequest;
        }

        public async Task<NancyContext> HandleRequest(Request request, CancellationToken cancellationToken)
        {
            var context = new NancyContext { Request = request, ModelBinders = _binders, RootPath = _rootPath };
            using (var lifetime = _beginRequest(context))
            {
                try
                {
                    // BeforeRequest hooks never run here; Nancy runs them ahead of routing.
                    context.Response = GetStaticContent(context) ?? await InvokeRoute(context, lifetime, cancellationToken);
                }
                catch (Exception e)
                {
                    // Errors become plain-text 500s here; Nancy first runs the OnError pipeline.
                    context.Response = ErrorResponse(e);
                }

                lifetime.Pipelines.AfterRequest.Invoke(context);
            }

            return context;
        }

        private Response GetStaticContent(NancyContext context)
        {
            if (context.Request.Method != "GET" && context.Request.Method != "HEAD")
            {
                return null;
            }

            return _staticContent.Select(convention => convention(context, _rootPath)).FirstOrDefault(response => response != null);
        }

        private async Task<Response> InvokeRoute(NancyContext context, RequestLifetime lifetime, CancellationToken cancellationToken)
        {
            var segments = context.Request.Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            // HEAD matches only HEAD routes here; Nancy also answers it from GET routes.
            var match = _routes
                .Where(route => string.Equals(route.Method, context.Request.Method, StringComparison.OrdinalIgnoreCase))
                .Select(route => new { route, parameters = Match(route.Segments, segments) })
                .Where(candidate => candidate.parameters != null)
                .OrderByDescending(candidate => candidate.route.Segments.Count(s => !IsCapture(s)))
                .FirstOrDefault();

            if (match == null)
            {
                var allowed = _routes.Where(route => Match(route.Segments, segments) != null).Select(route => route.Method).Distinct().ToList();
                if (string.Equals(context.Request.Method, "OPTIONS", StringComparison.OrdinalIgnoreCase) && allowed.Any())
                {
                    return new Response().WithHeader("Allow", string.Join(", ", allowed));
                }

                // Routes of other methods on this path still give 404 here; Nancy answers 405.
                return new Response { StatusCode = HttpStatusCode.NotFound };
            }

            context.Parameters = match.parameters;
            var module = lifetime.GetModule(match.route.ModuleType);
            module.Context = context;
            var route = module.Routes.ElementAt(match.route.Index);
            object result = await route.Action(match.parameters, cancellationToken);
            return ToResponse(result);
        }

        private static DynamicDictionary Match(string[] pattern, string[] segments)
        {
            if (pattern.Length != segments.Length)
            {
                return null;
            }

            var parameters = new DynamicDictionary();
            for (var i = 0; i < pattern.Length; i++)
            {
                if (IsCapture(pattern[i]))
                {
                    parameters[pattern[i].Substring(1, pattern[i].Length - 2)] = segments[i];
                }
                else if (!string.Equals(pattern[i], segments[i], StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }
            }

            return parameters;
        }

        private static bool IsCapture(string segment)
        {
            return segment.StartsWith("{") && segment.EndsWith("}");
        }

        private static Response ToResponse(object result)
        {
            switch (result)
            {
                case Response response:
                    return response;
                case HttpStatusCode statusCode:
                    return new Response { StatusCode = statusCode };
                case string text:
                    return new DefaultResponseFormatter(null).AsText(text, "text/html");
                default:
                    return FormatterExtensions.JsonResponse(result, HttpStatusCode.OK);
            }
        }

        private static Response ErrorResponse(Exception error)
        {
            var text = StaticConfiguration.DisableErrorTraces ? "Internal Server Error" : error.ToString();
            var response = new DefaultResponseFormatter(null).AsText(text, "text/plain");
            response.StatusCode = HttpStatusCode.InternalServerError;
            return response;
        }
    }
}
