// Stand-in for the MagicLine studio system's partner REST service, which is not on this machine.
// It listens on 127.0.0.1 and answers the member calls the MagicLine interface makes:
//   GET {base}{partnerKey}/{customerCode}/customers[/{since}]     the members (JSON array)
//   GET {base}{partnerKey}/{customerCode}/customer/{id}/rfids     a member's RFID cards
//   GET /images/{name}                                           a member photo (PNG, GIF for a .gif name)
// The interface is pointed at it by the app setting "MagicLineBaseUrl" = Url + "/members/".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EvmeVio.Tests.AccessDevices
{
    internal sealed class MagicLineStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<string> _paths = new List<string>();

        /// <param name="members">The JSON array the customers call answers.</param>
        /// <param name="rfids">Member id to the JSON array of its RFID cards.</param>
        public MagicLineStandIn(string members, IDictionary<string, string> rfids)
        {
            Members = members;
            Rfids = rfids;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public string Members { get; set; }

        public IDictionary<string, string> Rfids { get; }

        /// <summary>
        /// The paths asked for, in order.
        /// </summary>
        public IList<string> Paths
        {
            get { lock (_paths) return _paths.ToArray(); }
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                var path = context.Request.Url.AbsolutePath;
                lock (_paths) _paths.Add(path);
                var parts = path.Trim('/').Split('/');
                byte[] body = null;
                var type = "application/json";
                if (parts.Length >= 4 && parts[0] == "members" && parts[3] == "customers")
                {
                    body = Encoding.UTF8.GetBytes(Members);
                }
                else if (parts.Length == 6 && parts[0] == "members" && parts[3] == "customer" && parts[5] == "rfids")
                {
                    string cards;
                    body = Encoding.UTF8.GetBytes(Rfids.TryGetValue(parts[4], out cards) ? cards : "[]");
                }
                else if (parts.Length == 2 && parts[0] == "images")
                {
                    var gif = parts[1].EndsWith(".gif");
                    type = gif ? "image/gif" : "image/png";
                    using (var photo = new Bitmap(8, 8))
                    using (var png = new MemoryStream())
                    {
                        photo.Save(png, gif ? ImageFormat.Gif : ImageFormat.Png);
                        body = png.ToArray();
                    }
                }
                context.Response.StatusCode = body == null ? 404 : 200;
                context.Response.ContentType = type;
                body = body ?? new byte[0];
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
