// Stand-in for Nancy (not served): app.UseNancy() initialises the bootstrapper and adds the
// middleware handing OWIN requests to the Nancy engine; the bootstrapper is disposed with the host.
// Without a bootstrapper in the options, the application's own bootstrapper class is used.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Nancy;
using Nancy.Owin;
using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

namespace Owin
{
    public static class AppBuilderExtensions
    {
        public static IAppBuilder UseNancy(this IAppBuilder builder, Action<NancyOptions> configuration)
        {
            var options = new NancyOptions();
            configuration?.Invoke(options);
            return builder.UseNancy(options);
        }

        public static IAppBuilder UseNancy(this IAppBuilder builder, NancyOptions options = null)
        {
            options = options ?? new NancyOptions();
            var bootstrapper = options.Bootstrapper ?? Nancy.Bootstrapper.NancyBootstrapperLocator.Locate();
            bootstrapper.Initialise();
            var engine = bootstrapper.GetEngine();

            if (builder.Properties.TryGetValue("host.OnAppDisposing", out var value) && value is CancellationToken disposing)
            {
                disposing.Register(bootstrapper.Dispose);
            }

            return builder.Use(new Func<AppFunc, AppFunc>(next => environment => Invoke(engine, options, next, environment)));
        }

        private static async Task Invoke(Nancy.Bootstrapper.INancyEngine engine, NancyOptions options, AppFunc next, IDictionary<string, object> environment)
        {
            var headers = ((IDictionary<string, string[]>) environment["owin.RequestHeaders"])
                .ToDictionary(h => h.Key, h => (IEnumerable<string>) h.Value);
            var path = (string) environment["owin.RequestPathBase"] + (string) environment["owin.RequestPath"];
            var request = new Request((string) environment["owin.RequestMethod"], path,
                (string) environment["owin.RequestQueryString"], headers, (Stream) environment["owin.RequestBody"]);
            var cancellation = environment.TryGetValue("owin.CallCancelled", out var token) ? (CancellationToken) token : CancellationToken.None;

            var context = await engine.HandleRequest(request, cancellation);

            if (options.PerformPassThrough != null && options.PerformPassThrough(context))
            {
                // The body was read into the request; the next middleware reads it from the start.
                request.Body.Position = 0;
                environment["owin.RequestBody"] = request.Body;
                await next(environment);
                return;
            }

            var response = context.Response;
            var responseHeaders = (IDictionary<string, string[]>) environment["owin.ResponseHeaders"];
            environment["owin.ResponseStatusCode"] = (int) response.StatusCode;
            foreach (var header in response.Headers)
            {
                responseHeaders[header.Key] = new[] { header.Value };
            }

            if (!string.IsNullOrEmpty(response.ContentType))
            {
                responseHeaders["Content-Type"] = new[] { response.ContentType };
            }

            response.Contents((Stream) environment["owin.ResponseBody"]);
        }
    }
}
