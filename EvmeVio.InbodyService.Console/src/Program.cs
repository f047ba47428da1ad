/*
 * Hosts the application server either as a console process or, through RunService, with a
 * caller-supplied logger. RunService works out the data path and configures log4net so the
 * communication appender writes under that path. It then starts a thread that writes the default
 * configuration and creates the server. Main blocks until Ctrl-C and then disposes the server
 * through StopService. The static fields carry state between these steps, so RunService must run
 * before StopService.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using com.evmevio.application.server;
using log4net;
using Nancy;

namespace EvmeVio.InbodyService.Console {
  public class Program {
    #region Fields

    /// <summary>
    /// Assigned on the server thread, not on the thread that calls RunService.
    /// </summary>
    private static IDisposable _service;
    private static string _dataPath;
    private static string _communicationLog;
    private static Action<string> _eventLogger;

    #endregion Fields

    #region Methods

    private static void Main(string[] args) {
      RunService(args);
      System.Console.WriteLine("Application has started. Ctrl-C to end");
      var waitObject = new AutoResetEvent(false);
      System.Console.CancelKeyPress += (sender, eventArgs) => {
        // Cancelling keeps the process alive, so the shutdown code after the wait can still run.
        eventArgs.Cancel = true;
        waitObject.Set();
      };

      waitObject.WaitOne();
      System.Console.WriteLine("Now shutting down");

      StopService();
    }

    public static void RunService(string[] args, Action<string> logger = null) {
      _eventLogger = logger;
      // The data path is set before log4net is configured, because the communication log path is
      // built from it.
      _dataPath = GetDataPath();
      InitializeLog4Net();

      // Enable error traces
      StaticConfiguration.DisableErrorTraces = false;

      // run service on new thread
      var runner = new Thread(RunServiceThread);
      runner.Start();
    }

    private static void InitializeLog4Net() {
      _communicationLog = Path.Combine(_dataPath, "logs", "communication.log");
      // Exposes the path as a log4net global property that the XML configuration can reference.
      log4net.GlobalContext.Properties["CommunicationLogFile"] = _communicationLog;
      var logFile = ConfigurationManager.AppSettings["log4net"];
      log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(logFile));
      _eventLogger?.Invoke("logfile full: " + new FileInfo(logFile).FullName);


      var appenders = LogManager.GetRepository().GetAppenders().ToList();
      appenders.ForEach(a => _eventLogger?.Invoke("appender: " + a.Name));

      // The cast throws if an appender with this name is not a FileAppender.
      var fileAppender = (log4net.Appender.FileAppender)appenders.FirstOrDefault(a => a.Name == "CommunicationFileLogger");
      if(fileAppender == null) {
        throw new Exception("Appender not found");
      }
      fileAppender.File = _communicationLog;
      // The new File path takes effect only after ActivateOptions.
      fileAppender.ActivateOptions();
    }

    public static void StopService() {
      // Throws NullReferenceException if the server thread has not yet assigned _service.
      _service.Dispose();
    }

    private static void RunServiceThread() {
      CreateDefaultConfigurationIfNotExists();
      _service = ApplicationServer.Create(options => {
        options.CommonApplicationDataDirectoryName = _dataPath;
      });
    }

    private static void CreateDefaultConfigurationIfNotExists() {
      DefaultConfiguration.CreateIfNotExists(_dataPath, _communicationLog);
    }

    private static string GetDataPath() {
      var commonApplicationData = ConfigurationManager.AppSettings["CommonAppDataPath"];
      if (string.IsNullOrWhiteSpace(commonApplicationData)) {
        commonApplicationData = "evmevio/LookinBody";
      }

      // Mac and Unix use the per-user local application data folder, while other platforms use the
      // machine-wide common one.
      var value = Environment.OSVersion.Platform == PlatformID.MacOSX ?
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                      commonApplicationData) :
                    Environment.OSVersion.Platform == PlatformID.Unix ?
                      Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        commonApplicationData) :
                      Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        commonApplicationData);

      // Converts forward slashes, such as the one in the default "evmevio/LookinBody", to the
      // platform separator.
      value = value.Replace('/', Path.DirectorySeparatorChar);

      return value;
    }

    #endregion Methods
  }
}
