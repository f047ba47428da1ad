/*
 * Hosts a desktop window that shows a web application served by an in-process server. OnStartup
 * configures log4net and parses the command line into ApplicationConfiguration.Instance. It then
 * builds the server on a thread-pool thread, so the window appears while the server is still
 * starting. Until the server is ready, MainWindow shows an embedded default.html. Once the server
 * constructor returns, the worker calls OnServerStarted on the dispatcher, which clears the
 * browser cache and navigates to the local server, and OnExit disposes the server before ending
 * the process.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using DotNetBrowser;
using DotNetBrowser.WPF;
using log4net;
using log4net.Config;
using EvmeVio.ApplicationFramework.Extensions;
using EvmeVio.Server.WebApplication.StartUp;
using EvmeVio.Windows.Application.Configuration;

namespace EvmeVio.Windows.Application
{
    /// <summary>
    /// Interaktionslogik für "App.xaml"
    /// </summary>
    public partial class App
    {
        private Server.WebApplication.StartUp.Application _serverApplication;

        protected override void OnStartup(StartupEventArgs e)
        {
            // Closing the main window ends the application, which leads to OnExit.
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            // The path of the log4net config file comes from the log4net app setting, and
            // ConfigureAndWatch reloads it when that file changes.
            XmlConfigurator.ConfigureAndWatch(new FileInfo(ConfigurationManager.AppSettings["log4net"]));
            ApplicationConfiguration.CreateFromArgs(e.Args);

            if (ApplicationConfiguration.Instance == null)
            {
                Shutdown();
                return;
            }

            ThreadPool.QueueUserWorkItem(
                state =>
                    {
                        // Built off the UI thread so startup does not block the window; the field
                        // stays null until this returns, which the null-conditional call in OnExit
                        // allows for.
                        _serverApplication = new Server.WebApplication.StartUp.Application(e.Args);
                        // Dispatcher.Invoke runs OnServerStarted on the UI thread, which owns the
                        // browser view.
                        Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => { ((MainWindow)MainWindow).OnServerStarted(); }));
                    });


            base.OnStartup(e);
        }

        protected override void OnExit(ExitEventArgs e)
        {
            _serverApplication?.Dispose();
            base.OnExit(e);
            // Environment.Exit ends the process with the WPF exit code, even if other foreground
            // threads are still running.
            Environment.Exit(e.ApplicationExitCode);
        }
    }

    public partial class MainWindow : Window
    {
        private BrowserView _webView; 

        public MainWindow()
        {
            InitializeComponent();

            // Without a configuration the window stays empty and no browser is created.
            if (ApplicationConfiguration.Instance == null)
            {
                return;
            }

            if (ApplicationConfiguration.Instance.Maximized)
            {
                WindowState = WindowState.Maximized;
            }

            var context = CreateBrowserContext();
            CreateAndConfigureBrowser(context);

            InjectCustomStyleSheet();

            RegisterEvents();
            fullscreenLayout.Children.Add(_webView.GetComponent());

            // GetManifestResourceStream(Type, name) prefixes the name with the namespace of
            // ApplicationConfiguration, so this looks up
            // EvmeVio.Windows.Application.Configuration.default.html, the page shown until the
            // server is up.
            using (var reader = new StreamReader(typeof(MainWindow).Assembly.GetManifestResourceStream(typeof(ApplicationConfiguration), "default.html")))
            {
                _webView.Browser.LoadHTML(reader.ReadToEnd());
            }
        }

        public void OnServerStarted()
        {
            _webView.Browser.CacheStorage.ClearCache(() => { _webView.Browser.LoadURL("http://localhost:" + ApplicationConfiguration.Instance.ApplicationServerPort + ApplicationConfiguration.Instance.Url); });
        }

        private void RegisterEvents()
        {
            _webView.Browser.TitleChangedEvent += (sender, args) => { };
        }

        private void InjectCustomStyleSheet()
        {
            using (var styleReader = new StreamReader(typeof(MainWindow).Assembly.GetManifestResourceStream(typeof(ApplicationConfiguration), "inject.css")))
            {
                _webView.Browser.CustomStylesheet = styleReader.ReadToEnd();
            }
        }

        private void CreateAndConfigureBrowser(BrowserContext context)
        {
            _webView = new WPFBrowserView(BrowserFactory.Create(context));

            ConfigureBrowser();
        }

        private static BrowserContext CreateBrowserContext()
        {
            // With the default data path C:\ProgramData\evmevio\ this gives
            // C:\ProgramData\evmevio\browser_2 as the directory for the browser context.
            var dataPathBrowser = Path.Combine(ApplicationConfiguration.Instance.DataPath, "browser_2");
            if (!Directory.Exists(dataPathBrowser)) Directory.CreateDirectory(dataPathBrowser);
            // The network delegate is attached to the context, so requests from the browser
            // created with it pass through BrowserNetworkDelegates.
            var context = new BrowserContext(new BrowserContextParams(dataPathBrowser))
            {
                NetworkService =
                            {
                                NetworkDelegate = new BrowserNetworkDelegates()
                            }
            };
            return context;
        }

        private void ConfigureBrowser()
        {
            BrowserPreferences preferences = _webView.Browser.Preferences;
            // Databases and local storage are turned on for the web application, and the changed
            // preferences are written back through the setter below.
            preferences.DatabasesEnabled = true;
            preferences.LocalStorageEnabled = true;
            _webView.Browser.PrintHandler = new DialogPrintHandler();

            _webView.Browser.Preferences = preferences;

            // Browser console messages are echoed to the process console.
            _webView.Browser.ConsoleMessageEvent += (sender, e) => { Console.WriteLine("Message: " + e.Message); };
        }
    }
}
