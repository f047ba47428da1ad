using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace EvmeVio.Tests.InbodyService
{
    /// <summary>
    /// Runs the InBody service as its console program does (Program.RunService with the shipped
    /// program configuration), in an application domain of its own, on a free port of this machine
    /// and with a fresh data folder.
    /// </summary>
    public sealed class InbodyServiceHost : IDisposable
    {
        private readonly AppDomain _domain;
        private readonly Runner _runner;

        public InbodyServiceHost()
        {
            // A GUID-named folder per host, so no two runs share data.
            DataPath = Path.Combine(Path.GetTempPath(), "inbody-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataPath);
            // CodeBase is a URI; LocalPath turns it into a folder path, where the exe, its config
            // and log4net file are looked up.
            var binPath = Path.GetDirectoryName(new Uri(typeof(InbodyServiceHost).Assembly.CodeBase).LocalPath);
            var port = Leaves.LocalPort.Free();

            // The program's own configuration, pointed at this port, data folder and log4net file.
            var config = XDocument.Load(Path.Combine(binPath, "EvmeVio.InbodyService.Console.exe.config"));
            // Single throws when a key is missing or repeated, so a changed shipped config fails
            // here instead of running with the shipped values.
            var appSettings = config.Root.Element("appSettings").Elements("add").ToList();
            appSettings.Single(e => (string) e.Attribute("key") == "log4net")
                .SetAttributeValue("value", Path.Combine(binPath, "EvmeVio.InbodyService.Console.log4net.config"));
            appSettings.Single(e => (string) e.Attribute("key") == "CommonAppDataPath").SetAttributeValue("value", DataPath);
            config.Root.Element("applicationServer").Element("listener").Element("listen").Value = $"http://127.0.0.1:{port}/";
            var configFile = Path.Combine(DataPath, "service.config");
            // Kept in the data folder, so Dispose removes it with the data.
            config.Save(configFile);

            // The new domain reads configFile as its application configuration; that is how the
            // service sees the changed settings.
            _domain = AppDomain.CreateDomain("InbodyService", null,
                new AppDomainSetup { ApplicationBase = binPath, ConfigurationFile = configFile });
            // Runner derives from MarshalByRefObject, so _runner is a proxy and Start and Stop run
            // inside the new domain.
            _runner = (Runner) _domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
            _runner.Start();

            Client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/"), Timeout = TimeSpan.FromSeconds(30) };
            // The constructor blocks until the service answers, up to 60 s.
            WaitUntilOnline();
        }

        public string DataPath { get; }

        public HttpClient Client { get; }

        public (HttpStatusCode status, JToken json) Post(string path, string body)
        {
            var response = Client.PostAsync(path, new StringContent(body, Encoding.UTF8, "application/json")).Result;
            return (response.StatusCode, Parse(response));
        }

        public (HttpStatusCode status, JToken json) Get(string path)
        {
            var response = Client.GetAsync(path).Result;
            return (response.StatusCode, Parse(response));
        }

        public (string mediaType, byte[] content) Download(string path)
        {
            var response = Client.GetAsync(path).Result;
            return (response.Content.Headers.ContentType?.MediaType, response.Content.ReadAsByteArrayAsync().Result);
        }

        public void Dispose()
        {
            // Stopped before the domain is unloaded, while its code can still run.
            _runner.Stop();
            Client.Dispose();
            AppDomain.Unload(_domain);
            try
            {
                Directory.Delete(DataPath, true);
            }
            catch (IOException)
            {
                // Left for the system's temp cleaning.
            }
        }

        private static JToken Parse(HttpResponseMessage response)
        {
            var text = response.Content.ReadAsStringAsync().Result;
            // A body that is not JSON comes back as a string value, so error pages can still be
            // asserted on.
            return response.Content.Headers.ContentType?.MediaType == "application/json" ? JToken.Parse(text) : new JValue(text);
        }

        private void WaitUntilOnline()
        {
            var until = DateTime.UtcNow.AddSeconds(60);
            while (true)
            {
                try
                {
                    // Any HTTP status counts as online; only a failed request is retried.
                    Client.GetAsync("admin/inbody/status").Wait();
                    return;
                }
                catch (AggregateException) when (DateTime.UtcNow < until)
                {
                }

                // Past the deadline the filter lets the request error itself propagate; this check
                // only catches a deadline crossed between the two clock reads.
                if (DateTime.UtcNow > until)
                {
                    throw new TimeoutException("InBody service did not start");
                }

                Thread.Sleep(250);
            }
        }

        public class Runner : MarshalByRefObject
        {
            public void Start()
            {
                EvmeVio.InbodyService.Console.Program.RunService(new string[0]);
            }

            public void Stop()
            {
                EvmeVio.InbodyService.Console.Program.StopService();
            }
        }
    }
}
