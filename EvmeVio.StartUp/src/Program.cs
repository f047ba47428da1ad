/*
 * Starts the application and hosts its main window. Main first deletes a damaged user.config and
 * relaunches. It then logs the OS version and may make the thread system DPI aware, checks the
 * print engine and the service, and runs a repair tool and polls when either is missing. Next it
 * shows a splash screen while a background STA thread creates the application. On that thread the
 * finish delegate initializes the form, schedules the splash to close, starts services and runs
 * the form's message loop; when the loop ends it disposes the application, showing a shutdown
 * notice if that takes over a second. The main thread waits on the splash dialog and then joins
 * the init thread, with _form, _application, app and Dispatcher shared across these threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.DPIAwarenessTools;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using EvmeVio.Service.Api;
using System.Configuration;
using EvmeVio.StartUp.Properties;

namespace EvmeVio.StartUp
{
    /// <summary>
    /// Serves as both the process entry point and the main form; its single instance lives in
    /// _form.
    /// </summary>
    public class Program : Form1
    {
        /// <summary>
        /// Hooks that WndProc runs in the order they were added, each before the base handler.
        /// </summary>
        private readonly List<ProcessWindowMessageDelegate> _messageProcessors;
        private static Program _form;
        /// <summary>
        /// Assigned in finish only after StartServices succeeds and before the message loop starts,
        /// so OnClosing can rely on it being set.
        /// </summary>
        private static EvmeVioApplication _application;
        private static Thread _initThread;
        /// <summary>
        /// Dispatcher of the splash's thread; handed to EvmeVioApplication.Create and used to close
        /// the WPF splash from a timer thread.
        /// </summary>
        public static Dispatcher Dispatcher { get; private set; }

        /// <summary>
        /// Asks COM to unload DLLs no longer in use; called only after the application has been
        /// disposed.
        /// </summary>
        [DllImport("ole32.dll")]
        private static extern void CoFreeUnusedLibraries();

        public Program()
        {
            _messageProcessors = new List<ProcessWindowMessageDelegate>();
            Layout += _form_Layout;
        }

        /// <summary>
        /// There is no duplicate check and no removal, so a delegate added twice runs twice per
        /// message.
        /// </summary>
        internal void AddMessageProcessor(ProcessWindowMessageDelegate d)
        {
            _messageProcessors.Add(d);
        }

        protected override void WndProc(ref Message m)
        {
            // Processors get the message by reference, so a change made by one is seen by later
            // processors and by base.WndProc; null entries are skipped.
            foreach (var processWindowMessageDelegate in _messageProcessors)
            {
                processWindowMessageDelegate?.Invoke(ref m);
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Workaround for a strange bug with a damaged user.config file.
        /// 
        /// See <a href="https://stackoverflow.com/questions/15585301/configurationerrorsexception-while-trying-to-save-user-settings?answertab=votes#tab-top">this</a> page for details.
        /// </summary>
        static bool PreventErrorOnDamagedUserConfigFile()
        {
            try
            {
                // Reload drops cached values, and reading a property forces the settings to load
                // from disk, which is where a damaged file throws.
                Settings.Default.Reload();
                Console.WriteLine(Settings.Default.FormWidth);
            }
            catch (ConfigurationException ex)
            {
                // The outer exception wraps the one carrying the file name; a differently typed
                // inner exception leaves the file untouched and returns false. Mono carries the file
                // name itself, with the XmlException of a damaged file or no inner exception.
                var configurationException = ex.InnerException as ConfigurationException ??
                    (ex.InnerException == null || ex.InnerException is System.Xml.XmlException ? ex : null);
                // Returning false lets startup continue without deleting anything.
                if (configurationException == null) { return false; }

                var filename = configurationException.Filename;
                // The name check is case-sensitive; a file not named exactly user.config is left
                // in place.
                if (Path.GetFileName(filename) != "user.config") { return false; }

                File.Delete(filename);
                // True makes Main start a new process and exit, so the new process loads settings
                // without the deleted file, that is, with defaults.
                return true;
            }
            return false;
        }

        // The WPF splash is only named in these methods, so Main still runs where WPF cannot load.
        private static IInitCallback NewSplashScreenWpf(string[] args) => new SplashScreenWpf(args) { MainForm = _form };
        /// <summary>
        /// Runs on finishTimer's pool thread, so Close is marshalled to the splash's dispatcher.
        /// </summary>
        private static void CloseSplashScreenWpf(object splashScreen) => Dispatcher.Invoke(((SplashScreenWpf)splashScreen).Close);
        /// <summary>
        /// ShowDialog blocks the main thread until the splash is closed.
        /// </summary>
        private static void ShowSplashScreenWpf(object splashScreen) => ((SplashScreenWpf)splashScreen).ShowDialog();

        [STAThread]
        static void Main(string[] args)
        {
            // Relaunches with the same arguments joined by spaces; this process ends before any
            // logging or UI setup.
            if (PreventErrorOnDamagedUserConfigFile())
            {
                Process.Start(System.Windows.Forms.Application.ExecutablePath, string.Join(" ", args));
                return;
            }

            LogManager.GetLogger(typeof(Program)).InfoFormat("Running on {0} Bit OS", ApplicationHelperTools.GetBits);
            LogManager.GetLogger(typeof(DPIAwarenessTools)).Debug("OS Version Platform:" + Environment.OSVersion.Platform);
            LogManager.GetLogger(typeof(DPIAwarenessTools)).Debug("OS Version SP:" + Environment.OSVersion.ServicePack);
            LogManager.GetLogger(typeof(DPIAwarenessTools)).Debug("OS Version Version:" + Environment.OSVersion.Version);
            var major = Environment.OSVersion.Version.Major;
            var minor = Environment.OSVersion.Version.Minor;
            var build = Environment.OSVersion.Version.Build;
            var revision = Environment.OSVersion.Version.Revision;
            LogManager.GetLogger(typeof(DPIAwarenessTools)).Error("OS Version " + major + " ." + minor + "." + build + "." + revision);

            // && binds tighter than ||, so this reads major 6 with (minor ≥ 2 and build ≥ 9200, or
            // minor ≥ 3), or any major above 6. Example: 6.1.7601 gives false, 6.2.9200 and
            // 6.3.9600 give true, and 10.0.x gives true.
            var isDpiAware = (major == 6 && (minor >= 2 && build >= 9200 || minor >= 3) || major > 6);
            // Flags match whole arguments case-insensitively, so /ForceDPI counts but /forcedpi=1
            // does not.
            var forceDpiAware = args.Any(s => s.ToLower() == "/forcedpi");
            var skipDpiAware = args.Any(s => s.ToLower() == "/skipdpi");


            try
            {
                // & binds tighter than |, so /forcedpi wins over /skipdpi: with both flags given,
                // awareness is set on any OS. Without flags, awareness follows isDpiAware.
                if ((!skipDpiAware & isDpiAware) | forceDpiAware)
                {
                    if (forceDpiAware) LogManager.GetLogger(typeof(DPIAwarenessTools)).Info("Forced threadaware DPI aware setting...");
                    else LogManager.GetLogger(typeof(DPIAwarenessTools)).Info("Windows 10 anniversary build or later detected. About to set thread dpi awareness.");
                    LogManager.GetLogger(typeof(DPIAwarenessTools)).Info("Use /skipdpi if this is among the last you can read...");
                    // The lookups below only log values, but a failure in any of them skips
                    // SetThreadDpiAwarenessContext through the catch, and startup goes on without
                    // awareness.
                    var dpiiForSystem = DPIAwarenessTools.GetDPIForSystem();
                    LogManager.GetLogger(typeof(DPIAwarenessTools)).Info("System DPI: " + dpiiForSystem);

                    uint x = 0, y = 0;
                    DPIAwarenessTools.GetDpi(Screen.PrimaryScreen, DPIAwarenessTools.MONITOR_DPI_TYPE.MDT_RAW_DPI, out x, out y);
                    LogManager.GetLogger(typeof(DPIAwarenessTools)).Error($"Primary Display RAW DPI: x={x} y={y}");

                    DPIAwarenessTools.GetDpi(Screen.PrimaryScreen, DPIAwarenessTools.MONITOR_DPI_TYPE.MDT_EFFECTIVE_DPI, out x, out y);
                    LogManager.GetLogger(typeof(DPIAwarenessTools)).Error($"Primary Display effective DPI: x={x} y={y}");

                    DPIAwarenessTools.GetDpi(Screen.PrimaryScreen, DPIAwarenessTools.MONITOR_DPI_TYPE.MDT_ANGULAR_DPI, out x, out y);
                    LogManager.GetLogger(typeof(DPIAwarenessTools)).Info($"Primary Display angular DPI: x={x} y={y}");

                    // The returned previous context is only logged; this call covers the main
                    // thread, which shows the WPF splash.
                    var dpiAwareness = DPIAwarenessTools.SetThreadDpiAwarenessContext(DPIAwarenessTools.DPI_AWARENESS.DPI_AWARENESS_SYSTEM_AWARE);
                    LogManager.GetLogger(typeof(DPIAwarenessTools)).Info("Set ThreadDpiAwarenessContext from: " + dpiAwareness + " to DPI_AWARENESS_SYSTEM_AWARE");
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(DPIAwarenessTools)).Error("Error setting DPI-Awarenes: " + ex);
            }

            // If the environment cannot be fixed, the process ends here, before any handlers or
            // windows exist.
            if (!TestService()) return;

            // From here on, UI-thread exceptions and unhandled exceptions go to HandleException,
            // which shows an error dialog.
            System.Windows.Forms.Application.ThreadException += Application_ThreadException;
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            // Created before the splash, which receives it as MainForm or as ShowSplashScreen's
            // argument.
            _form = new Program();
            IInitCallback splashScreen;
            try
            {
                splashScreen = NewSplashScreenWpf(args);
            }
            catch (Exception e) when (e is FileNotFoundException || e is TypeLoadException)
            {
                // Without WPF (Mono) the WinForms splash shows instead, on its own thread; the
                // dispatcher is then this thread's.
                SplashScreen.ShowSplashScreen(_form);
                splashScreen = SplashScreen.SplashForm;
            }
            GC.KeepAlive(splashScreen);
            Dispatcher = splashScreen is SplashScreen ? Dispatcher.CurrentDispatcher : ((DispatcherObject)splashScreen).Dispatcher;
            GC.KeepAlive(Dispatcher);

            // Declared here so the init thread, finish and the outer finally share it; finish sets
            // it to null after disposing, so the finally does not dispose it a second time.
            EvmeVioApplication app = null;
            try
            {

                System.Threading.Timer finishTimer = null;
                System.Threading.Timer closeTimer = null;

                // Together with the quit check, this flag makes finish run its body at most once.
                bool called = false;
                Action finish = () =>
                {
                    ShutDownForm shutDownForm = null;
                    try
                    {
                        if (EvmeVioApplication.IsInQuitState) return;
                        if (called) return;
                        called = true;
                        _form.InitializeForm();
                        // A due time of 1 ms with period 0 fires the timer once; its callback
                        // waits another second and closes the splash while this thread goes on to
                        // start services.
                        finishTimer?.Change(1, 0);
                        _form.StartPosition = FormStartPosition.CenterScreen;
                        _form.Size = _form.AutoScaleSize(_form.Size, DPIAwarenessTools.GetDPI());
                        app.StartServices();
                        _application = app;
                        // Blocks this init thread until the main window closes; everything below
                        // is shutdown.
                        System.Windows.Forms.Application.Run(_form);
#pragma warning disable 4014
                        // Fires once, one second after the Change below, on a pool thread; if
                        // disposing the application takes less than that, the finally cancels it
                        // and no notice appears. Example: a Dispose taking 3 s shows the notice
                        // after 1 s, and it closes when finish's finally runs.
                        closeTimer = new System.Threading.Timer(o =>
                        {
                            if (_form.IsDisposed || _form.Handle == IntPtr.Zero) return;
                            try
                            {
                                // The notice is created on _form's thread through Invoke; any
                                // failure is logged or ignored and never rethrown.
                                _form.Invoke(new Action(() =>
                                {
                                    try
                                    {
                                        shutDownForm = new ShutDownForm();
                                        shutDownForm.Show();
                                    }
                                    catch (Exception ex) { LogManager.GetLogger(typeof(Program)).Error(ex.Message, ex); }
                                }));
                            }
                            catch
                            {
                                // ignore if no notification possible
                            }
                        });
                        closeTimer.Change(1000, -1);
#pragma warning restore 4014
                        app.Dispose();
                        app = null;
                        try { CoFreeUnusedLibraries(); } catch (DllNotFoundException) { } // no ole32 under Mono
                    }
                    catch (Exception error)
                    {
                        LogManager.GetLogger(typeof(Program)).Error(error);
                        // Errors from initialization, the message loop or shutdown are logged and
                        // shown, and the finally still releases the timer and the notice.
                        HandleException(error);
                    }
                    finally
                    {
                        if (closeTimer != null)
                        {
                            closeTimer.Change(Timeout.Infinite, Timeout.Infinite);
                            closeTimer.Dispose();
                        }
                        if (shutDownForm != null)
                        {
                            shutDownForm.Close();
                            shutDownForm.Dispose();
                        }
                    }
                };

#pragma warning disable 4014
                // Created without a due time, so it only runs once finish or an error path calls
                // Change; it closes the splash on its own dispatcher (the WinForms one on its own thread).
                finishTimer = new System.Threading.Timer(o =>
                {
                    // Adds one second after each Change before the splash is closed.
                    Thread.Sleep(1000);
                    if (splashScreen is SplashScreen) SplashScreen.CloseForm();
                    else CloseSplashScreenWpf(splashScreen);
                });
#pragma warning restore 4014

                // Initialization runs on a separate STA thread while the main thread shows the
                // splash modally (the WinForms one runs on its own thread), keeping the splash responsive.
                _initThread = new Thread(() =>
                {
                    try
                    {
                        // Awareness is per thread, so the main window created on this thread needs it too.
                        if ((!skipDpiAware & isDpiAware) | forceDpiAware)
                            DPIAwarenessTools.SetThreadDpiAwarenessContext(DPIAwarenessTools.DPI_AWARENESS.DPI_AWARENESS_SYSTEM_AWARE);
                    }
                    catch (Exception ex)
                    {
                        LogManager.GetLogger(typeof(DPIAwarenessTools)).Error("Error setting DPI-Awarenes: " + ex);
                    }
                    try
                    {
                        app = EvmeVioApplication.Create(splashScreen, args, Dispatcher, new StartUpErrorHandler());
                        ServiceTools.RegisterInstance(ApplicationHelperTools.ProcessPath("$COMMON_USER_PATH"));
                        // If the application reaches the quit state during creation,
                        // WorkoutManager and the main window are skipped; the splash is only
                        // closed and the thread ends.
                        if (!EvmeVioApplication.IsInQuitState)
                        {
                            WorkoutManager.Create(splashScreen);
                            finish();
                        }
                        else
                        {
                            finishTimer.Change(1, 0);
                        }
                    }
                    catch (Exception error)
                    {
                        LogManager.GetLogger(typeof(Program)).Error(error);
                        // After a failed start the splash is closed and finish never runs, so no
                        // main window appears and Main falls through to its finally.
                        DialogError.Show(error);
                        finishTimer.Change(1, 0);
                    }
                })
                {
                    // A background thread does not keep the process alive once Main returns.
                    IsBackground = true
                };
                // Must come before Start; the main window and its message loop run on this thread
                // and need STA.
                _initThread.SetApartmentState(ApartmentState.STA);
                _initThread.Start();
                // With the WinForms splash, which runs on its own thread, the main thread goes
                // straight to Join.
                if (!(splashScreen is SplashScreen)) ShowSplashScreenWpf(splashScreen);
                // Returns only after the main window has closed and finish has disposed the
                // application, or after initialization has ended another way.
                _initThread.Join();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            finally
            {
                try
                {
                    // app is still non-null here only when finish did not dispose it, for example
                    // after the quit state or an error stopped finish.
                    if (app != null) app.Dispose();
                    // Pauses two seconds before Main returns.
                    Thread.Sleep(2000);
                }
                catch (Exception ex)
                {
                    // Closes the WinForms splash in case it is still open before the error is
                    // shown.
                    SplashScreen.CloseForm();
                    HandleException(ex);
                    LogManager.GetLogger(typeof(Program)).Error(ex.Message, ex);
                }
            }
        }

        static bool TestService()
        {
            bool vjredistNotAvailable;

            try
            {
                // A false result or any exception both count as the print engine being
                // unavailable.
                vjredistNotAvailable = !EvmeVio.Application.Printing.PrintEngine.Test();
            }
            catch
            {
                vjredistNotAvailable = true;
            }

            bool serviceNotAvailable;
            try
            {
                serviceNotAvailable = !ServiceTools.IsEvmeVioServiceAvailable();
            }
            catch (NotImplementedException)
            {
                // Mono has no service control manager to ask (ServiceController.GetServices), so the
                // service is not reported missing there.
                serviceNotAvailable = false;
            }

            // True means startup may continue.
            return FixSystem(serviceNotAvailable: serviceNotAvailable,
                             vjredistNotAvailable: vjredistNotAvailable);
        }

        private static bool FixSystem(bool serviceNotAvailable, bool vjredistNotAvailable)
        {
            // With both available, this returns at once without starting the tool.
            if (!serviceNotAvailable && !vjredistNotAvailable) return true;

            var path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Example: with both missing and the executable in C:\App this gives /service
            // /vjredist="C:\App"; with only the service missing it gives "/service " with a
            // trailing space.
            var arguments = serviceNotAvailable ? "/service " : "";
            arguments += vjredistNotAvailable ? "/vjredist=\"" + path + "\"" : "";

            path = Path.Combine(path + Path.DirectorySeparatorChar, "EvmeVio.Installation.FixEnvironment.exe");
            // The tool is started without waiting for it; the checks below poll instead.
            if (File.Exists(path)) Process.Start(path, arguments);
            else
            {
                DialogError.Show((Exception)null, EvmeVio.Localization.Application.StartUp_NoServiceError, EvmeVio.Localization.Application.StartUp_NoServiceErrorDescription, false);
                return false;
            }
            // Polls the service three times, ten seconds apart, for a wait of 10 to 30 seconds.
            // Only the service is checked, so when just the print engine was missing, the first
            // poll succeeds after 10 s if the service is still available.
            Thread.Sleep(10000);
            if (ServiceTools.IsEvmeVioServiceAvailable()) return true;

            Thread.Sleep(10000);
            if (ServiceTools.IsEvmeVioServiceAvailable()) return true;

            Thread.Sleep(10000);
            if (ServiceTools.IsEvmeVioServiceAvailable()) return true;

            DialogError.Show((Exception)null, EvmeVio.Localization.Application.StartUp_NoServiceError, EvmeVio.Localization.Application.StartUp_NoServiceErrorDescription, false);
            return false;
        }

        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // An ExceptionObject that is not an Exception arrives as null.
            HandleException(unhandledExceptionEventArgs.ExceptionObject as Exception);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Stops services and disposes the user manager before the base closing logic;
            // _application is set before the message loop, so it is non-null here.
            _application.StopServices();
            _application.UserManager.Dispose();
            base.OnClosing(e);
        }

        /// <summary>
        /// Makes only the first Layout activate the form and bring the UI to the front; later
        /// Layout events do nothing.
        /// </summary>
        private bool _layoutCalled;
        private void _form_Layout(object sender, LayoutEventArgs e)
        {
            if (!_layoutCalled)
            {
                _layoutCalled = true;
                Activate();
                // If EvmeVioUI.Instance does not exist yet, only Activate runs.
                if (EvmeVioUI.Instance != null) EvmeVioUI.Instance.BringToFront();
            }
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        static void HandleException(Exception error)
        {
            DialogError.Show(error);
        }

        /// <summary>
        /// Scales by DPI against a 96-DPI design base.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(Program));
            SuspendLayout();
            // 
            // Program
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1080, 529);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Margin = new Padding(0, 1, 0, 1);
            Name = "Program";
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Implements the application's error-handler interface with modal dialogs that are given no
    /// owner window.
    /// </summary>
    class StartUpErrorHandler : IEvmeVioErrorHandler
    {
        public void ShowWarning(string message, string description, bool allowEmail)
        {
            DialogError.Show((Exception)null, message, description, allowEmail);
        }

        public void ShowWarning(string message, string description, bool allowEmail, bool allowSearchUpdate)
        {
            DialogError.Show((Exception)null, message, description, allowEmail, allowSearchUpdate);
        }

        public void ShowWarning(string message, string description)
        {
            DialogError.Show((IWin32Window)null, message, description);
        }

        public void ShowError(string message, string description, Exception error)
        {
            // Only the exception reaches the dialog; message and description are not passed on.
            DialogError.Show(error);
        }

        public void ShowConfirm(string message)
        {
            DialogConfirm.Show((IWin32Window)null, message);
        }

        public DialogResult ShowQuestion(string headline, string description)
        {
            // Headline and description become one text separated by CRLF, so "Save?" and "Data
            // changed" give "Save?\r\nData changed".
            return DialogQuestion.Show((IWin32Window)null, headline + "\r\n" + description, true);
        }
    }
}
