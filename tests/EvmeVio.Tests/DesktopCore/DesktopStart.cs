// Runs the desktop program's start (EvmeVioApplication.Create) in an application domain of its own,
// so that it reads the program configuration EvmeVio.StartUp ships (its sections in configuration/) and starts with
// fresh static state; the results come back as plain values.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Database;

namespace EvmeVio.Tests.DesktopCore
{
    [Serializable]
    public class StartResult
    {
        public string ErrorType;
        public int ErrorCode;
        public bool QuitRequested;
        public bool DatalayerUp;
        public string StoredValue;
        public string WaitPageAnswer;
        public bool WebServerPortClosedAfterStop;
    }

    public class DesktopStart : MarshalByRefObject
    {
        /// <summary>
        /// The program configuration EvmeVio.StartUp ships (its App.config beside the program).
        /// </summary>
        public static string ProgramConfigFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvmeVio.StartUp.exe.config");

        /// <summary>
        /// Starts the program with its common user folder in <paramref name="dataFolder"/> and the further start
        /// <paramref name="arguments"/>.
        /// </summary>
        public static StartResult Run(string dataFolder, params string[] arguments)
        {
            return CreateDomain<DesktopStart>().StartProgram(dataFolder, arguments);
        }

        /// <summary>
        /// An application domain reading the program configuration (or <paramref name="configFile"/>), with a
        /// <typeparamref name="T"/> made in it.
        /// </summary>
        public static T CreateDomain<T>(string configFile = null) where T : MarshalByRefObject
        {
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile ?? ProgramConfigFile };
            var domain = AppDomain.CreateDomain("desktop-start", null, setup);
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        /// <summary>
        /// Starts the program (in the calling domain) as the desktop start does; errors of the start
        /// are recorded in <paramref name="result"/>.
        /// </summary>
        public static IEvmeVioApplication CreateApplication(string dataFolder, StartResult result, params string[] arguments)
        {
            var application = EvmeVioApplication.Create(new SilentInitCallback(), new[] { "/iniPath=" + dataFolder }.Concat(arguments).ToArray(),
                System.Windows.Threading.Dispatcher.CurrentDispatcher, new RecordingErrorHandler(result));
            result.QuitRequested = EvmeVioApplication.IsInQuitState;
            return application;
        }

        public StartResult StartProgram(string dataFolder, string[] arguments)
        {
            var result = new StartResult();
            var application = CreateApplication(dataFolder, result, arguments);

            var datalayer = application.Datalayer;
            result.DatalayerUp = datalayer != null;
            if (datalayer != null)
            {
                datalayer.InsertDataObject(new DatabaseProperties { Key = "DesktopCoreTest", Value = "stored" });
                var rows = datalayer.SelectDataObjects(typeof(DatabaseProperties), "PropertyKey='DesktopCoreTest'");
                result.StoredValue = rows != null && rows.Length == 1 ? ((DatabaseProperties)rows[0]).Value : null;
            }
            // The wait page processor is one the program registers by name from its configuration.
            using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", application.HttpService.Port))
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream))
            {
                byte[] request = System.Text.Encoding.ASCII.GetBytes("GET /getWaitPage: HTTP/1.0\r\n\r\n");
                stream.Write(request, 0, request.Length);
                result.WaitPageAnswer = reader.ReadLine() + " " + reader.ReadLine();
            }
            var port = application.HttpService.Port;
            ((IDisposable)application).Dispose();
            try
            {
                using (new System.Net.Sockets.TcpClient("127.0.0.1", port)) { }
            }
            catch (System.Net.Sockets.SocketException)
            {
                result.WebServerPortClosedAfterStop = true;
            }
            return result;
        }

        private class RecordingErrorHandler : IEvmeVioErrorHandler
        {
            private readonly StartResult _result;

            public RecordingErrorHandler(StartResult result) { _result = result; }

            public void ShowWarning(string message, string description) { }
            public void ShowWarning(string message, string description, bool allowEmail) { }
            public void ShowWarning(string message, string description, bool allowEmail, bool allowSearchUpdate) { }
            public void ShowConfirm(string message) { }
            public DialogResult ShowQuestion(string headline, string description) { return DialogResult.No; }

            public void ShowError(string message, string description, Exception error)
            {
                _result.ErrorType = error?.GetType().Name;
                _result.ErrorCode = (error as EvmeVioException)?.ErrorCode ?? 0;
            }
        }

        internal class SilentInitCallback : IInitCallback
        {
            public double CurrentProgress { get; private set; }
            public Form MainForm => null;
            public void SetDatabaseMaintenanceProgress(double normalizedValue) { }
            public void SetLicenseData(EvmeVio.Application.DataObjects.LicenseData data) { }
            public void SetProgress(double progress) { CurrentProgress = progress; }
            public void SetInitStep(int step) { }
            public void SetText(string text) { }
            public void AddMessageProcessor(ProcessWindowMessageDelegate processor) { }
            public string SelectPasswordDialog(string unsername) { return null; }
            public void ActivationFailNotification(EvmeVio.Application.Activation.ActivationFailReason failReason, string failReasonVerbose, DateTime activationExpireDate) { }
        }
    }
}
