// The desktop program behind the licence check with its calendar screen open, for the calendar jobs: started in an
// application domain of its own as DesktopMainWindow's MainWindowRun starts it (its BehindTheCheck; the licence stays
// invalid), the main window made as Program.Main makes it and a guest team member logged in. With the licence
// invalid the calendar area's action is refused (ActionManager.GetAction warns 400210): the program runs the action
// the check would have handed out (ShowCalendarViewAction), which creates the calendar screen and sets it into the
// main window. The window's message loop runs once per test host (one program run), the jobs run on its thread.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.CalendarControls;
using EvmeVio.Tests.DesktopCore;
using EvmeVio.Tests.DesktopMainWindow;

namespace EvmeVio.Tests.GuiCalendar
{
    public partial class CalendarProgram : MarshalByRefObject
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private Form _form;
        private EvmeVioApplication _application;
        private CalendarView _calendar;
        private string _error;

        public override object InitializeLifetimeService() { return null; }

        /// <summary>The Monday of the current week.</summary>
        public static DateTime WeekMonday => DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));

        /// <summary>The program in a domain of its own.</summary>
        public static CalendarProgram Create()
        {
            return DesktopStart.CreateDomain<CalendarProgram>();
        }

        /// <summary>Starts the program and opens the calendar; returns the first error, or null.</summary>
        public string Start(string dataFolder)
        {
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                try
                {
                    System.Windows.Forms.Application.ThreadException += (s, e) => _error = _error ?? e.Exception.ToString();
                    AppDomain.CurrentDomain.UnhandledException += (s, e) => _error = _error ?? e.ExceptionObject.ToString();
                    var callback = new DesktopStart.SilentInitCallback();
                    _application = MainWindowRun.BehindTheCheck(dataFolder, callback);
                    WorkoutManager.Create(callback);
                    var form = new EvmeVio.StartUp.Program();
                    _form = form;
                    typeof(EvmeVio.StartUp.Form1).GetMethod("InitializeForm", Members).Invoke(form, null);
                    form.WindowState = FormWindowState.Maximized;
                    _application.StartServices();
                    typeof(EvmeVio.StartUp.Program).GetField("_application", Members).SetValue(null, _application);
                    form.Shown += (s, e) =>
                    {
                        // The dialogs the log-in brings (the home area's refused action, licence invalid) are closed as the user would.
                        var close = new System.Windows.Forms.Timer { Interval = 1000 };
                        close.Tick += (o, a) =>
                        {
                            var dialog = OpenDialog();
                            if (dialog != null)
                            {
                                dialog.Close();
                                return;
                            }
                            close.Stop();
                            try
                            {
                                ConfigureCategories();
                                // The day's appointments the studio made before: a check-up at 10:00 and the back course at 16:00.
                                StoreAppointment("Check-up", TrainingCategory, DateTime.Today.AddHours(10), DateTime.Today.AddHours(11));
                                StoreAppointment("Rückenkurs", CourseCategory, DateTime.Today.AddHours(16), DateTime.Today.AddHours(17));
                                // The evening course at 18:00.
                                StoreAppointment("Abendkurs", CourseCategory, DateTime.Today.AddHours(18), DateTime.Today.AddHours(19));
                                // An older one on the week's Monday at 8:00 (its first column, in view whatever the day) whose title
                                // still holds its note on a second line, its public notes short.
                                StoreAppointment("Rückenfit" + Environment.NewLine + "Matte mitbringen", TrainingCategory, WeekMonday.AddHours(8), WeekMonday.AddHours(9), "Ab 8 Uhr");
                                // A customer of the studio.
                                using (var session = new EvmeVio.Application.Database.DatabaseSession())
                                {
                                    var customer = new EvmeVio.Application.DataObjects.Customer { Name = "Muster", GivenName = "Anna", Birthday = new DateTime(1980, 5, 1) };
                                    customer.Contact.Email = "anna@example.org";
                                    customer.CreateDbEntry(session.SessionId);
                                }
                                // The calendar area, as the program runs its action.
                                new ShowCalendarViewAction().Execute();
                                _calendar = (CalendarView)System.Windows.Forms.Application.OpenForms.Cast<Form>().SelectMany(f => All(f)).OfType<CalendarView>().First();
                            }
                            catch (Exception ex)
                            {
                                _error = _error ?? ex.ToString();
                            }
                            ready.Set();
                        };
                        close.Start();
                        ((EvmeVioApplicationControl)form.Controls.Find("_applicationControl", true).Single()).OnPasswordRequired += q => q.Text = "studio";
                        var settings = typeof(EvmeVioApplicationControl).Assembly.GetType("EvmeVio.GUI.Controls.Properties.Settings", true);
                        settings.GetProperty("ShowWelcomeDialog").SetValue(settings.GetProperty("Default").GetValue(null), false);
                        _application.UserManager.LoginTeamMember(MainWindowRun.NewGuest(_application));
                    };
                    System.Windows.Forms.Application.Run(form);
                }
                catch (Exception ex)
                {
                    _error = _error ?? ex.ToString();
                }
                finally
                {
                    ready.Set();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne(TimeSpan.FromSeconds(120));
            return _error;
        }

        public void Stop()
        {
            if (_form != null && !_form.IsDisposed)
                _form.Invoke(new MethodInvoker(_form.Close));
        }

        private Form OpenDialog()
        {
            return System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != _form && f.Visible);
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Runs <paramref name="job"/> on the window's thread; the first error of it (or of the window meanwhile) is thrown.</summary>
        private T OnWindow<T>(Func<T> job)
        {
            T result = default(T);
            _form.Invoke(new MethodInvoker(() => result = job()));
            return result;
        }

        /// <summary>Lets the window's message loop run for <paramref name="milliseconds"/>.</summary>
        private static void Pump(int milliseconds)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The first error of the window's thread, if any.</summary>
        public string Error => _error;
    }
}
