// Stand-in for the OWIN HttpListener host (not served): turns each HttpListener request into an
// OWIN environment, runs the application and sends the buffered response.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

namespace Microsoft.Owin.Hosting
{
    internal sealed class HttpListenerServer : IDisposable
    {
        private readonly AppFunc _app;
        private readonly CancellationTokenSource _disposing;
        private readonly HttpListener _listener = new HttpListener();

        public HttpListenerServer(AppFunc app, IEnumerable<string> urls, CancellationTokenSource disposing)
        {
            _app = app;
            _disposing = disposing;
            foreach (var url in urls)
            {
                _listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            }
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Dispose()
        {
            if (!_disposing.IsCancellationRequested)
            {
                _disposing.Cancel();
            }

            _listener.Close();
        }

        private async Task AcceptLoop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    continue;
                }

                var _ = Task.Run(() => ProcessRequest(context));
            }
        }

        private async Task ProcessRequest(HttpListenerContext context)
        {
            var request = context.Request;
            // The body is buffered and sent after the application finishes; the OWIN HttpListener
            // host writes to the connection as the application writes.
            var responseBody = new MemoryStream();
            var responseHeaders = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            var requestHeaders = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            foreach (var name in request.Headers.AllKeys)
            {
                requestHeaders[name] = request.Headers.GetValues(name);
            }

            var environment = new Dictionary<string, object>(StringComparer.Ordinal)
            {
                ["owin.Version"] = "1.0",
                ["owin.CallCancelled"] = _disposing.Token,
                ["owin.RequestMethod"] = request.HttpMethod,
                ["owin.RequestScheme"] = request.Url.Scheme,
                ["owin.RequestProtocol"] = "HTTP/" + request.ProtocolVersion,
                ["owin.RequestPathBase"] = string.Empty,
                ["owin.RequestPath"] = Uri.UnescapeDataString(request.Url.AbsolutePath),
                ["owin.RequestQueryString"] = request.Url.Query.TrimStart('?'),
                ["owin.RequestHeaders"] = requestHeaders,
                ["owin.RequestBody"] = request.InputStream,
                ["owin.ResponseStatusCode"] = 200,
                ["owin.ResponseHeaders"] = responseHeaders,
                ["owin.ResponseBody"] = responseBody,
                ["server.RemoteIpAddress"] = request.RemoteEndPoint?.Address.ToString(),
                ["server.LocalPort"] = request.LocalEndPoint?.Port.ToString()
            };

            var response = context.Response;
            try
            {
                await _app(environment).ConfigureAwait(false);
                response.StatusCode = (int) environment["owin.ResponseStatusCode"];
                foreach (var header in responseHeaders)
                {
                    if (string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                    {
                        response.ContentType = header.Value.FirstOrDefault();
                    }
                    else if (!string.Equals(header.Key, "Content-Length", StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (var value in header.Value)
                        {
                            response.AddHeader(header.Key, value);
                        }
                    }
                }

                var body = responseBody.ToArray();
                response.ContentLength64 = body.Length;
                await response.OutputStream.WriteAsync(body, 0, body.Length).ConfigureAwait(false);
            }
            catch (Exception)
            {
                try
                {
                    response.StatusCode = 500;
                }
                catch (Exception)
                {
                    // Headers were already sent; the connection is closed below.
                }
            }
            finally
            {
                try
                {
                    response.Close();
                }
                catch (Exception)
                {
                    // The client has gone.
                }
            }
        }
    }
}
