// The desktop program behind the licence check, up to its main window with its navigation: the start (DesktopCore's
// DesktopStart, with the program configuration's workout section added) stops at the licence check; from there the
// program is given the user manager a licensed start would have (DesktopCore's BehindLicenceCheck.Enter), and its
// licence reads a licence file the test writes without a valid checksum (BehindLicenceCheck.ReadLicenceFile): the
// licence data exists, the licence stays invalid. The rest of the start runs in the order InitApplication runs it
// (licence activation left out: that is the check), the workout manager is made and the main window as Program.Main
// makes it (Program, InitializeForm, shown). A guest team member logs in (without the activation the licence's own
// user cannot: the dongle is not valid), answering the password question the WPF log-in screen would ask.
// Left as their constructors leave them without interfaces and modules: the interface manager and the module manager.
// Seen: with the licence invalid, the areas do not open (ActionManager.GetAction warns 400210 and gives no action: the
// check in force), so the home area shows that warning after the log-in; the test closes it as the user would.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.DesktopMainWindow
{
    [Serializable]
    public class MainWindowResult
    {
        public bool Shown;
        public string Title;
        public string Controls;
        /// <summary>The logged-in user and the texts of the main navigation's and the left navigation's buttons.</summary>
        public string User;
        public string Navigation;
        public string SubNavigation;
        public string Dialogs;
        public bool LicenceValid;
        public string Error;
    }

    public class MainWindowRun : MarshalByRefObject
    {
        /// <summary>The start's callback, answering the first-user setup's password question.</summary>
        private class FirstUserSetup : IInitCallback
        {
            private readonly IInitCallback _callback;
            public FirstUserSetup(IInitCallback callback) { _callback = callback; }
            public double CurrentProgress => _callback.CurrentProgress;
            public Form MainForm => _callback.MainForm;
            public void SetDatabaseMaintenanceProgress(double normalizedValue) { }
            public void SetLicenseData(EvmeVio.Application.DataObjects.LicenseData data) { }
            public void SetProgress(double progress) { }
            public void SetInitStep(int step) { }
            public void SetText(string text) { }
            public void AddMessageProcessor(ProcessWindowMessageDelegate processor) { }
            public string SelectPasswordDialog(string unsername) { return "studio"; }
            public void ActivationFailNotification(EvmeVio.Application.Activation.ActivationFailReason failReason, string failReasonVerbose, DateTime activationExpireDate) { }
        }

        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static MainWindowResult Run(string dataFolder)
        {
            // DesktopStart's program configuration and the workout section the program's own adds (WorkoutManager reads it).
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            DesktopStart.CreateDomain<DesktopStart>();
            string config = Path.Combine(baseDir, "desktopmainwindow.start.config");
            File.WriteAllText(config, File.ReadAllText(Path.Combine(baseDir, "desktopcore.start.config"))
                .Replace("  </configSections>", "    <section name=\"workout\" type=\"EvmeVio.Application.Workout.WorkoutConfigurationSectionHandler, EvmeVio.Application.Workout\" />\n  </configSections>")
                .Replace("</configuration>", "  <workout configSource=\"config/workout.config\" />\n</configuration>"));
            var domain = AppDomain.CreateDomain("desktop-main-window", null, new AppDomainSetup { ApplicationBase = baseDir, ConfigurationFile = config });
            return ((MainWindowRun)domain.CreateInstanceAndUnwrap(typeof(MainWindowRun).Assembly.FullName, typeof(MainWindowRun).FullName)).Open(dataFolder);
        }

        private static object New(string typeName, params object[] args)
        {
            var type = typeof(EvmeVioApplication).Assembly.GetType(typeName, true);
            return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args, null);
        }

        private static void Set(object owner, string field, object value)
        {
            typeof(EvmeVioApplication).GetField(field, Members).SetValue(owner, value);
        }

        private static object Get(object owner, string field)
        {
            return typeof(EvmeVioApplication).GetField(field, Members).GetValue(owner);
        }

        /// <summary>
        /// The start after the licence check, as InitApplication goes on (ActivateLicense left out).
        /// </summary>
        public static EvmeVioApplication BehindTheCheck(string dataFolder, IInitCallback callback)
        {
            var application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            BehindLicenceCheck.Enter(application);
            BehindLicenceCheck.ReadLicenceFile(application, dataFolder);
            typeof(EvmeVioApplication).GetProperty("IsInQuitState", Members).SetValue(null, false);

            var userManager = Get(application, "_userManager");
            var loggedIn = userManager.GetType().GetEvent("UserLoggedIn");
            loggedIn.AddEventHandler(userManager, Delegate.CreateDelegate(loggedIn.EventHandlerType, application,
                typeof(EvmeVioApplication).GetMethod("_userManager_UserLoggedIn", Members)));

            // The licence is read: the hardware-locked licence's user is set up (the first-user setup's password given) and
            // the licence users checked, as InitApplication goes on.
            userManager.GetType().GetMethod("CreateUserForHardwareLock", Members).Invoke(userManager, new object[] { new FirstUserSetup(callback) });
            userManager.GetType().GetMethod("CheckLicenseUsers", Members).Invoke(userManager, null);
            Set(application, "_crmManager", new CRMManager());
            Set(application, "_reminder", New("EvmeVio.Application.Reminder.ReminderManager", application));
            var datalayer = application.Datalayer;
            datalayer.GetType().GetMethod("DatabaseMaintenance", Members).Invoke(datalayer, new object[] { callback });

            // Without licence data no interface is available: the interface manager as its constructor leaves it then.
            var interfaces = FormatterServices.GetUninitializedObject(typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceManager", true));
            interfaces.GetType().GetField("_interfaces", Members).SetValue(interfaces, new System.Collections.Generic.Dictionary<string, IEvmeVioInterface>());
            Set(application, "_interfaceManager", interfaces);
            interfaces.GetType().GetMethod("RegisterWatchers").Invoke(interfaces, new object[] { ModuleBroker.Instance });
            Set(application, "_statistics", New("EvmeVio.Application.Statistics.StatisticsManager", application));

            var configuration = application.Configuration;
            var moduleConfig = configuration.GetType().GetProperty("ModuleConfig", Members).GetValue(configuration);
            Set(application, "_moduleManager", FormatterServices.GetUninitializedObject(typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Modules.ModuleManager", true)));
            interfaces.GetType().GetMethod("RegisterToWatchers").Invoke(interfaces, new object[] { ModuleBroker.Instance });

            Set(application, "_onlineObserver", New("EvmeVio.Application.Tools.OnlineObserver.OnlineObserver"));
            var calendar = new EvmeVio.Application.Calendar.CalendarManager();
            typeof(EvmeVioApplication).GetProperty("CalendarManager").SetValue(application, calendar);
            calendar.Initialize(application.UserManager.GetCurrentUser());
            typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.ContentConfiguration", true).GetMethod("Configure", Members).Invoke(null, null);
            typeof(EvmeVioApplication).GetProperty("IsInStartupState", Members).SetValue(null, false);
            return application;
        }

        private static string Texts(Control control)
        {
            return string.Join(";", control.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c).Split(';'))).Where(t => t != ""));
        }

        public MainWindowResult Open(string dataFolder)
        {
            var result = new MainWindowResult();
            var done = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                try
                {
                    // Program.Main handles the window's errors so (Application.ThreadException): the first one is the result.
                    System.Windows.Forms.Application.ThreadException += (s, e) => result.Error = result.Error ?? e.Exception.ToString();
                    var callback = new DesktopStart.SilentInitCallback();
                    var application = BehindTheCheck(dataFolder, callback);
                    WorkoutManager.Create(callback);

                    var form = new EvmeVio.StartUp.Program();
                    typeof(EvmeVio.StartUp.Form1).GetMethod("InitializeForm", Members).Invoke(form, null);
                    application.StartServices();
                    typeof(EvmeVio.StartUp.Program).GetField("_application", Members).SetValue(null, application);
                    form.Shown += (s, e) =>
                    {
                        result.Shown = form.Visible;
                        result.Title = form.Text;
                        result.Controls = string.Join(";", form.Controls.Cast<Control>().Select(c => c.GetType().Name));
                        // As the user: a dialog the window shows (after the log-in: the warning that the home area's action is
                        // refused, licence invalid) is closed; then the navigation is read and the window closed.
                        var close = new System.Windows.Forms.Timer { Interval = 2000 };
                        close.Tick += (o, a) =>
                        {
                            var dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                            if (dialog != null)
                            {
                                result.Dialogs += dialog.Text + ";";
                                dialog.Close();
                                return;
                            }
                            close.Stop();
                            result.User = application.UserManager.GetCurrentUser()?.Name;
                            result.Navigation = Texts(form.Controls.Find("_mainnavigation", true).Single());
                            result.SubNavigation = Texts(form.Controls.Find("_subnavigation", true).Single());
                            result.LicenceValid = application.UserManager.IsValid;
                            form.Close();
                        };
                        close.Start();
                        // Without the activation (the check stays in force) the licence's user cannot log in; a guest
                        // team member can (UserManager's rule), as the log-in screen logs a team member in and answers
                        // the password question (the WPF log-in screen does that; it is not there under Mono).
                        ((EvmeVioApplicationControl)form.Controls.Find("_applicationControl", true).Single()).OnPasswordRequired += q => q.Text = "studio";
                        // The user's setting "show the welcome dialog" is off: the dialog reads the help file manual/startupConfig.xml
                        // (CommonConfiguration.StartUpHelp), which does not ship yet.
                        var settings = typeof(EvmeVioApplicationControl).Assembly.GetType("EvmeVio.GUI.Controls.Properties.Settings", true);
                        settings.GetProperty("ShowWelcomeDialog").SetValue(settings.GetProperty("Default").GetValue(null), false);
                        var users = application.UserManager;
                        var guest = users.CreateNewTeamMember();
                        guest.GivenName = "Gast";
                        guest.Name = "Studio";
                        guest.UserState = EvmeVio.Application.Dongle.UserManagement.UserState.Guest;
                        guest.IsActive = true;
                        guest.Password = "studio";
                        guest.Email = guest.City = guest.Mobile = guest.Other = guest.Phone = guest.Street = guest.Title = guest.Zip = "";
                        guest.InsertIntoDatabase();
                        users.LoginTeamMember(guest);
                    };
                    System.Windows.Forms.Application.Run(form);
                }
                catch (Exception ex)
                {
                    result.Error = ex.ToString();
                }
                finally
                {
                    done.Set();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            done.WaitOne(TimeSpan.FromSeconds(120));
            return result;
        }
    }
}
