// The desktop program behind the licence check, up to its main window with its navigation: the start (DesktopCore's
// DesktopStart, with the program configuration's workout section added) stops at the licence check; from there the
// program is given the user manager a licensed start would have (DesktopCore's BehindLicenceCheck.Enter), and its
// licence reads a licence file the test writes without a valid checksum (BehindLicenceCheck.ReadLicenceFile): the
// licence data exists, the licence stays invalid. The rest of the start runs in the order InitApplication runs it
// (licence activation left out: that is the check), the workout manager is made and the main window as Program.Main
// makes it (Program, InitializeForm, shown). A guest team member logs in (without the activation the licence's own
// user cannot: the dongle is not valid), answering the password question the WPF log-in screen would ask; the welcome
// dialog shows after the log-in (the user's setting left on) and is closed as the user would.
// Left as its constructor leaves it without interfaces: the interface manager.
// With the licence invalid, ActionManager.GetAction warns 400210 and gives no action (the check in force): the home
// area shows that warning after the log-in. The areas are then opened from the point after that check: the action the
// action factory holds for the id is run as the main window's navigation runs it (EvmeVioActionPanel.RunAction); so
// are a new customer (its form filled in and saved as the user would) and a module check for it (a check template saved
// as the template editor saves one, DoCheckUp's start with the CreateCheckData action it asks for, that template started). Last the main window
// is closed as the user closes it, and the program's shutdown after Application.Run (Program.Main) follows.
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
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Modules;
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
        /// <summary>Each area opened from the main window with the control it shows ("customers=CustomerView;...").</summary>
        public string Areas;
        public string Customer;
        /// <summary>The module check started for the new customer: its window's control and the modules of its template.</summary>
        public string Check;
        /// <summary>After the main window closed: Application.Run returned, the services and the local web service stopped.</summary>
        public bool ShutDown;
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
            return DesktopStart.CreateDomain<MainWindowRun>().Open(dataFolder);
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
        /// A guest team member stored as the team area stores one; a guest can log in without the activation.
        /// </summary>
        public static EvmeVio.Application.Dongle.UserManagement.ITeamMember NewGuest(IEvmeVioApplication application)
        {
            var guest = application.UserManager.CreateNewTeamMember();
            guest.GivenName = "Gast";
            guest.Name = "Studio";
            guest.UserState = EvmeVio.Application.Dongle.UserManagement.UserState.Guest;
            guest.IsActive = true;
            guest.Password = "studio";
            guest.Email = guest.City = guest.Mobile = guest.Other = guest.Phone = guest.Street = guest.Title = guest.Zip = "";
            guest.InsertIntoDatabase();
            return guest;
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
            Set(application, "_moduleManager", New("EvmeVio.Application.Modules.ModuleManager", application, moduleConfig, callback));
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

        /// <summary>The action the action factory holds for <paramref name="id"/>: what GetAction hands out after its check.</summary>
        private static IAction BehindCheck(string id)
        {
            var factory = EvmeVioApplication.Instance.Actions.GetType().GetField("_factory", Members).GetValue(EvmeVioApplication.Instance.Actions);
            return (IAction)factory.GetType().GetMethod("GetAction", Members).Invoke(factory, new object[] { id });
        }

        /// <summary>Runs the action as the navigation does (EvmeVioActionPanel.InitAndStartUpAction, RunAction) after GetAction's check.</summary>
        private static void RunAsNavigation(EvmeVioActionPanel panel, string id, Action<IAction, ActionEventArgs> finished, params object[] parameters)
        {
            typeof(EvmeVioActionPanel).GetMethod("InitAndStartUpAction", Members, null, new[] { typeof(string), typeof(Action<IAction, ActionEventArgs>), typeof(bool), typeof(object[]) }, null)
                .Invoke(panel, new object[] { null, finished, false, null });
            var action = BehindCheck(id);
            action.ActionFinished += (ActionFinishedEventHandler)Delegate.CreateDelegate(typeof(ActionFinishedEventHandler), panel, typeof(EvmeVioActionPanel).GetMethod("SetActionFinished", Members));
            action.Execute(parameters);
        }

        private static T Find<T>(Control control) where T : Control
        {
            return control as T ?? control.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }

        /// <summary>Records the top-level drop-downs (popups) the program shows.</summary>
        private class PopupWatch : IMessageFilter
        {
            public ToolStripDropDown Last;
            public bool PreFilterMessage(ref Message m)
            {
                Last = Control.FromHandle(m.HWnd) as ToolStripDropDown ?? Last;
                return false;
            }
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
                    // Left out: Mono's WebBrowser without a browser engine here (no gluezilla), whose Navigate throws at times
                    // when the back office's dashboard loads (EvaluationView.OnLoad); the view itself is shown.
                    System.Windows.Forms.Application.ThreadException += (s, e) =>
                    {
                        if (!e.Exception.StackTrace.Contains("System.Windows.Forms.WebBrowser.Navigate"))
                            result.Error = result.Error ?? e.Exception.ToString();
                    };
                    var callback = new DesktopStart.SilentInitCallback();
                    var application = BehindTheCheck(dataFolder, callback);
                    WorkoutManager.Create(callback);

                    var form = new EvmeVio.StartUp.Program();
                    typeof(EvmeVio.StartUp.Form1).GetMethod("InitializeForm", Members).Invoke(form, null);
                    application.StartServices();
                    typeof(EvmeVio.StartUp.Program).GetField("_application", Members).SetValue(null, application);
                    var popups = new PopupWatch();
                    System.Windows.Forms.Application.AddMessageFilter(popups);
                    form.Shown += (s, e) =>
                    {
                        result.Shown = form.Visible;
                        result.Title = form.Text;
                        result.Controls = string.Join(";", form.Controls.Cast<Control>().Select(c => c.GetType().Name));
                        var appControl = (EvmeVioApplicationControl)form.Controls.Find("_applicationControl", true).Single();
                        var panel = appControl.ActionPanel;
                        Customer customer = null;
                        var steps = new System.Collections.Generic.Queue<Action>();
                        steps.Enqueue(() =>
                        {
                            result.User = application.UserManager.GetCurrentUser()?.Name;
                            result.Navigation = Texts(form.Controls.Find("_mainnavigation", true).Single());
                            result.SubNavigation = Texts(form.Controls.Find("_subnavigation", true).Single());
                            result.LicenceValid = application.UserManager.IsValid;
                        });
                        foreach (var area in new[] { "customers=ShowCustomerView", "calendar=ShowCalendarView", "checks=EditCheckTemplates", "back office=ShowEvaluationView", "settings=EditCommonConfigurations", "messages=ShowNewsView" })
                            steps.Enqueue(() =>
                            {
                                RunAsNavigation(panel, area.Split('=')[1], null);
                                result.Areas += area.Split('=')[0] + "=" + panel.CurrentActionForm?.GetType().Name + ";";
                            });
                        // A customer created from the customers area (its add button runs CreateNewCustomer).
                        steps.Enqueue(() => RunAsNavigation(panel, "CreateNewCustomer", (a, r) => customer = ((EvmeVio.GUI.Controls.Actions.CreateNewCustomerAction)a).Customer ?? customer));
                        // Training plans: the customer's training tab in the customers area (CustomerView.ShowWorkout).
                        steps.Enqueue(() =>
                        {
                            result.Customer = customer?.GivenName + " " + customer?.Name;
                            RunAsNavigation(panel, "ShowCustomerView", null);
                            var view = (EvmeVio.GUI.Controls.Customer.CustomerView)panel.CurrentActionForm;
                            view.ShowWorkout(customer);
                            var tabs = (TabControl)view.GetType().GetField("_dataPanel", Members).GetValue(view);
                            result.Areas += "training plans=" + tabs.SelectedTab.Controls.OfType<EvmeVio.GUI.Controls.Customer.IWorkoutView>().Single().GetType().Name + ";";
                            // The customer's file (SetView, as a finished check or workout asks for its view): the history tab.
                            view.GetType().GetMethod("SetView", Members).Invoke(view, new object[] { EvmeVio.GUI.Controls.Customer.CustomerViews.File });
                            result.Areas += "customer file=" + tabs.SelectedTab.Name + ";";
                        });
                        // Statistics: the check-up statistics of the customer, as the cockpit's search result menu makes them
                        // (CustomerExport.CreateCheckUpStatistics: a temporary group, CreateGroupStatistics).
                        steps.Enqueue(() =>
                        {
                            var group = new Group { IsTemporary = true };
                            group.AddCustomer(customer, false);
                            BehindCheck("CreateGroupStatistics").Execute(group, panel.CurrentActionForm);
                        });
                        steps.Enqueue(() =>
                        {
                            result.Areas += "statistics=" + (popups.Last as EvmeVio.GUI.Controls.Common.PopupControls.Popup)?.Content.GetType().Name + ";";
                            popups.Last?.Close();
                        });
                        // A module check for the customer, as the customer view's check button starts it (DoCheckUp), the
                        // CreateCheckData action it asks for taken after GetAction's check.
                        steps.Enqueue(() =>
                        {
                            // No check templates ship: one is saved as the checks area's template editor saves a new one.
                            var template = ModuleActivationTemplate.CreateDefault();
                            template.DisplayName = "Blutdruck";
                            template.Modules = new[] { new TemplateModuleEntry { Id = "Blutdruck", Sort = 0 } };
                            application.Modules.RefreshTemplates(application.Modules.ModuleActivationTemplates.Concat(new[] { template }).ToArray());
                            var doCheckUp = BehindCheck("DoCheckUp");
                            doCheckUp.GetType().GetField("_currentCustomer", Members).SetValue(doCheckUp, customer);
                            EvmeVioUI.Instance.PushActionForm();
                            var createCheckData = BehindCheck("CreateCheckData");
                            createCheckData.ActionFinished += (ActionFinishedEventHandler)Delegate.CreateDelegate(typeof(ActionFinishedEventHandler), doCheckUp, doCheckUp.GetType().GetMethod("CreateCheckDataActionFinished", Members));
                            createCheckData.Execute(customer, panel);
                            var info = (EvmeVio.GUI.Controls.Check.CheckInformationForm)createCheckData.GetType().GetField("_checkInfoForm", Members).GetValue(createCheckData);
                            info.GetType().GetMethod("ButtonStartCheckClick", Members).Invoke(info, new object[] { info, EventArgs.Empty });
                        });
                        var answered = new System.Collections.Generic.HashSet<Form>();
                        var busy = false;
                        // As the user: dialogs the window shows are answered (the warning that the home area's action is
                        // refused, licence invalid, and the welcome dialog are closed); the steps run one per tick, then
                        // the window is closed.
                        Func<Form> openDialog = () => System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible && !answered.Contains(f));
                        // Two timers: Mono does not fire a timer again while its tick runs (a step waiting in a modal dialog).
                        var answer = new System.Windows.Forms.Timer { Interval = 500 };
                        answer.Tick += (o, a) =>
                        {
                            // The saved customer's form does not finish its dialog: its save worker's completion throws in
                            // ResetCRMProgram (no customer category "default": $INTERNAL_CONFIG_PATH/crmschemes/<language>/
                            // defaultCategories.xml does not ship) and Mono drops that error. Once the customer is stored, the
                            // user closes the dialog.
                            foreach (var saved in answered.Where(f => f.Visible).ToList())
                            {
                                var stored = Customer.GetCustomerById(Find<EvmeVio.GUI.Controls.Customer.CustomerDataForm>(saved).CurrentCustomer.Internal.InternalId);
                                if (stored == null)
                                    return;
                                customer = customer ?? stored;
                                saved.Close();
                            }
                            var dialog = openDialog();
                            if (dialog == null)
                                return;
                            var customerForm = Find<EvmeVio.GUI.Controls.Customer.CustomerDataForm>(dialog);
                            var check = Find<EvmeVio.GUI.Controls.Modules.CheckUpControl>(dialog);
                            result.Dialogs += (customerForm ?? check ?? Find<EvmeVio.GUI.Controls.Help.WelcomeControl>(dialog) ?? (Control)dialog).GetType().Name + ";";
                            if (customerForm != null)
                            {
                                answered.Add(dialog);
                                foreach (var field in new[] { "_textName=Muster", "_textGivenName=Erika" })
                                    ((Control)typeof(EvmeVio.GUI.Controls.Customer.CustomerDataForm).GetField(field.Split('=')[0], Members).GetValue(customerForm)).Text = field.Split('=')[1];
                                customerForm.GetType().GetMethod("_buttonOk_Click", Members).Invoke(customerForm, new object[] { customerForm, EventArgs.Empty });
                                return;
                            }
                            if (check != null)
                            {
                                result.Check = check.GetType().Name + ":" + ((ModuleActivationTemplate)check.GetType().GetField("_template", Members).GetValue(check))?.ToModuleActivationString();
                                ((EvmeVio.GUI.Controls.Modules.CheckUpForm)dialog).ShowClosingQuestion = false;
                                dialog.DialogResult = DialogResult.Abort;
                            }
                            dialog.Close();
                        };
                        answer.Start();
                        var close = new System.Windows.Forms.Timer { Interval = 1000 };
                        close.Tick += (o, a) =>
                        {
                            if (busy || openDialog() != null)
                                return;
                            if (steps.Count == 0)
                            {
                                close.Stop();
                                answer.Stop();
                                form.Close();
                                return;
                            }
                            busy = true;
                            try { steps.Dequeue()(); }
                            catch (Exception ex) { result.Error = result.Error ?? ex.ToString(); }
                            finally { busy = false; }
                        };
                        close.Start();
                        // Without the activation (the check stays in force) the licence's user cannot log in; a guest
                        // team member can (UserManager's rule), as the log-in screen logs a team member in and answers
                        // the password question (the WPF log-in screen does that; it is not there under Mono).
                        appControl.OnPasswordRequired += q => q.Text = "studio";
                        application.UserManager.LoginTeamMember(NewGuest(application));
                    };
                    System.Windows.Forms.Application.Run(form);
                    // The shutdown after the main window, as Program.Main goes on after Application.Run: the window's
                    // closing stopped the services (Program.OnClosing), the application is disposed and its local web
                    // service's server stopped.
                    application.Dispose();
                    var server = application.HttpService.GetType().GetField("_server", Members).GetValue(application.HttpService);
                    result.ShutDown = form.IsDisposed && server.GetType().BaseType.GetField("_runningThread", Members).GetValue(server) == null;
                }
                catch (Exception ex)
                {
                    result.Error = result.Error ?? ex.ToString();
                }
                finally
                {
                    done.Set();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            done.WaitOne(TimeSpan.FromSeconds(240));
            return result;
        }
    }
}
