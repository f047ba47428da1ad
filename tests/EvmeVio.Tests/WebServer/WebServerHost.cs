using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using EvmeVio.Tests.LicenceService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvmeVio.Tests.WebServer
{
    /// <summary>
    /// Starts the web server as its console program does (Main with the program's own
    /// configuration, in the program folder as working directory), in an application domain of its
    /// own, on a free port of this machine. Its database is a fresh SQLite file, created with the
    /// program's seed files of Seed/ loaded; the licence server is a stand-in that refuses.
    /// Disposing presses Enter as a user would.
    /// </summary>
    public sealed class WebServerHost : IDisposable
    {
        public const string Collection = "Web server";

        private readonly AppDomain _domain;
        private readonly Runner _runner;
        private readonly RefusingLicenceServer _licenceServer = new RefusingLicenceServer();

        public WebServerHost()
        {
            DataPath = Path.Combine(Path.GetTempPath(), "webserver-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataPath);
            var binPath = Path.GetDirectoryName(new Uri(typeof(WebServerHost).Assembly.CodeBase).LocalPath);
            var seedPath = Path.Combine(binPath, "WebServer", "Seed");
            var port = Leaves.LocalPort.Free();

            var config = XDocument.Load(Path.Combine(binPath, "EvmeVio.Server.Console.exe.config"));
            config.Root.Element("appSettings").Elements("add")
                .Single(e => (string) e.Attribute("key") == "database.sqlite.connectionstring")
                .SetAttributeValue("value", $"Data Source={Path.Combine(DataPath, "evmevio.db")};Version=3;");
            var configFile = Path.Combine(DataPath, "server.config");
            config.Save(configFile);

            Directory.SetCurrentDirectory(binPath);
            _domain = AppDomain.CreateDomain("WebServer", null,
                new AppDomainSetup { ApplicationBase = binPath, ConfigurationFile = configFile });
            _runner = (Runner) _domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
            _runner.Start(new[]
            {
                // The port and the data path as the web shell hands on the desktop's command line.
                "--port", port.ToString(), "--datapath", DataPath, "server.listen=127.0.0.1",
                $"application.licenseserverurl={_licenceServer.Url}",
                "database.expose=create", "database.seeder.run=true", $"database.seeder.path={seedPath}"
            });

            Client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/"), Timeout = TimeSpan.FromSeconds(60) };
        }

        public string DataPath { get; }

        public HttpClient Client { get; }

        /// <summary>
        /// What the program wrote to its console.
        /// </summary>
        public string Output => _runner.Output;

        /// <summary>
        /// A request as the web shell sends it: user id, URL-encoded name and mandator in
        /// MC-Authorization, the content level in MC-ContentLevel.
        /// </summary>
        public HttpResponseMessage Send(HttpMethod method, string path, string json = null, string user = "u-1;Erika%20Muster;0001", string contentLevel = "3")
        {
            var request = new HttpRequestMessage(method, path);
            if (user != null)
                request.Headers.TryAddWithoutValidation("MC-Authorization", user);
            if (contentLevel != null)
                request.Headers.TryAddWithoutValidation("MC-ContentLevel", contentLevel);
            if (json != null)
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            return Client.SendAsync(request).Result;
        }

        public JToken Json(HttpMethod method, string path, string json = null)
        {
            var response = Send(method, path, json);
            var text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, $"{method} {path}: {(int) response.StatusCode} {text}");
            return JToken.Parse(text);
        }

        public static string Text(HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;

        public void Dispose()
        {
            _runner.Stop();
            Client.Dispose();
            AppDomain.Unload(_domain);
            _licenceServer.Dispose();
            try
            {
                Directory.Delete(DataPath, true);
            }
            catch (IOException)
            {
                // Left for the system's temp cleaning.
            }
        }

        /// <summary>
        /// Runs the program's Main on a thread of its own, with a console whose input lines the
        /// test gives and whose output it reads.
        /// </summary>
        public class Runner : MarshalByRefObject
        {
            private readonly LineReader _input = new LineReader();
            private readonly StringWriter _output = new StringWriter();
            private Thread _main;

            public string Output
            {
                get { lock (_output) return _output.ToString(); }
            }

            public void Start(string[] args)
            {
                Console.SetIn(_input);
                Console.SetOut(TextWriter.Synchronized(_output));
                var entryPoint = Assembly.Load("EvmeVio.Server.Console").EntryPoint;
                _main = new Thread(() => entryPoint.Invoke(null, new object[] { args })) { IsBackground = true };
                _main.Start();
                WaitForLine("Started");
            }

            /// <summary>
            /// Enter stops the server; a second Enter ends the program.
            /// </summary>
            public void Stop()
            {
                _input.Lines.Add(string.Empty);
                WaitForLine("Stopped");
                _input.Lines.Add(string.Empty);
                _main.Join(TimeSpan.FromSeconds(30));
            }

            private void WaitForLine(string line)
            {
                var until = DateTime.UtcNow.AddSeconds(120);
                while (!Output.Split('\n').Any(l => l.TrimEnd('\r') == line))
                {
                    if (DateTime.UtcNow > until || !_main.IsAlive)
                        throw new TimeoutException($"The web server did not write \"{line}\":\n{Output}");
                    Thread.Sleep(100);
                }
            }
        }

        private sealed class LineReader : TextReader
        {
            public readonly BlockingCollection<string> Lines = new BlockingCollection<string>();

            public override string ReadLine() => Lines.Take();
        }
    }

    [CollectionDefinition(WebServerHost.Collection)]
    public class WebServerCollection : ICollectionFixture<WebServerHost>
    {
    }
}
