// Stand-in for the licence server, which is not on this machine: it listens on 127.0.0.1 and
// refuses every request with HTTP 403 and the server's error body {"Code":"API_403",...}.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EvmeVio.Tests.LicenceService
{
    internal sealed class RefusingLicenceServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<string> _paths = new List<string>();

        public RefusingLicenceServer()
        {
            // Port 0 lets the system pick a free port; it is released before HttpListener binds
            // it, so another process could take it in between.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            // A background thread, so it never keeps the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public IList<string> Paths
        {
            // A copy taken under the lock, so callers can enumerate while requests still arrive.
            get { lock (_paths) return _paths.ToArray(); }
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends the loop.
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                // Stored without the leading slash, e.g. "/auth/check" becomes "auth/check".
                lock (_paths) _paths.Add(context.Request.Url.AbsolutePath.TrimStart('/'));
                var body = Encoding.UTF8.GetBytes("{\"Code\":\"API_403\",\"Message\":\"licence refused\"}");
                context.Response.StatusCode = 403;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
