// The training plan screens (003) in WorkoutRun's domain: the program started as WorkoutRun.Start
// starts it, with the main window's EvmeVioUI as the screen tests of GuiControls make it (its
// application control uninitialised, since its WPF login screen does not load here).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Scheduling;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout.Exercises;
using EvmeVio.GUI.Workout;
using EvmeVio.GUI.Workout.Scheduling;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.Workout
{
    using Workout = EvmeVio.Application.Workout.Workout;

    public partial class WorkoutRun
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private static EvmeVioApplication StartScreens(string dataFolder, out Customer customer)
        {
            var application = Start(dataFolder, app =>
            {
                // Reminder settings: their defaults without the licence product test of their constructor
                // (a new plan runs for their six months until the next re-check).
                var reminderConfig = FormatterServices.GetUninitializedObject(typeof(EvmeVio.Application.Reminder.ReminderConfig));
                typeof(EvmeVio.Application.Reminder.ReminderConfig).GetField("_monthUntilNextReCheck", Members).SetValue(reminderConfig, 6);
                typeof(EvmeVio.Application.Reminder.Configuration).GetProperty("Config", Members).SetValue(null, reminderConfig);
                // The reminder manager Start made gets its item builder.
                typeof(EvmeVio.Application.Reminder.ReminderManager).GetField("_itemsBuilder", Members).SetValue(app.Reminder,
                    Activator.CreateInstance(typeof(EvmeVio.Application.Reminder.ReminderItemsBuilder), true));
                typeof(EvmeVioApplication).GetField("_crmManager", Members).SetValue(app, new EvmeVio.Application.CustomerRelationManagement.CRMManager());
                var ui = FormatterServices.GetUninitializedObject(typeof(EvmeVioUI));
                typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(ui, FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl)));
                typeof(EvmeVioUI).GetProperty("Instance", Members).SetValue(null, ui);
                // What the start makes after the licence check: the calendar manager (no team member
                // logged in, so a calendar without work shifts).
                app.Configuration.SaveUserConfiguration("Calendar", new EvmeVio.Application.Calendar.Configuration.CalendarConfiguration { UseWorkShifts = false }.ToXml());
                typeof(EvmeVioApplication).GetProperty("CalendarManager", Members).SetValue(app, new EvmeVio.Application.Calendar.CalendarManager());
                // The team's guest logs in (behind the licence check no other team member can); the log-in sets
                // the planning rights the screens read, from the guest's rights.
                BehindLicenceCheck.ReadLicenceFile(app, dataFolder);
                app.PasswordRequired += (sender, query) => query.Text = "studio";
                // The log-in screen lists the team members first (the list registers their table).
                app.UserManager.GetTeamMembers();
                app.UserManager.LoginTeamMember(EvmeVio.Tests.DesktopMainWindow.MainWindowRun.NewGuest(app));
            });

            customer = new Customer { Name = "Muster", GivenName = "Anna", Birthday = new DateTime(1980, 5, 1) };
            int session = application.Datalayer.OpenSession();
            try { customer.CreateDbEntry(session); }
            finally { application.Datalayer.CloseSession(session); }
            EvmeVio.Application.Broker.ModuleBroker.Instance.CurrentCustomer = customer;
            WorkoutManager.Instance.CurrentCustomer = customer;
            return application;
        }

        /// <summary>
        /// The customer's plan and its schedule: a new plan starting in seven months, made in the exercise editor (which
        /// works its end out from the customer's category) and stored; from the
        /// customer's workout calendar a mesocycle's planning view with one week, a strength event on its second
        /// day and a cardio event on its fourth, saved. Returns what is read back as the calendar reads it: the
        /// plan's dates, the periods and the events (days after the start).
        /// </summary>
        public string[] PlanSchedule(string dataFolder)
        {
            var application = StartScreens(dataFolder, out var customer);
            try
            {
                var type = Type.GetType("EvmeVio.GUI.Workout.WorkoutView,EvmeVio.Gui.Workout");
                var view = (EvmeVio.GUI.Controls.Customer.IWorkoutView)type.Assembly.CreateInstance(type.FullName);
                view.SetCustomer(customer);

                var start = DateTime.Today.AddMonths(7);
                var plan = new Workout(start, start.AddDays(27)) { StartDate = start, EndDate = start.AddDays(27) };
                plan.Block.Name = "Plan A";
                var editor = new ExerciseEditorControl { Customer = customer };
                editor.Initialize(WorkoutManager.Configuration, plan, false);
                editor.Save(false, true);

                var meso = new WorkoutPeriodData { PeriodId = ApplicationHelperTools.CreateId(), CustomerId = customer.Internal.InternalId, Title = "Meso", PeriodType = 1, StartDate = start, EndDate = start.AddDays(27), Goal = "", Other = "", Color = "", UserStartReminderTitle = "", UserEndReminderTitle = "" };
                var micro = new WorkoutPeriodData { PeriodId = ApplicationHelperTools.CreateId(), CustomerId = customer.Internal.InternalId, Title = "Woche 1", PeriodType = 0, StartDate = start, EndDate = start.AddDays(6), Goal = "", Other = "", Color = "", UserStartReminderTitle = "", UserEndReminderTitle = "" };
                meso.Save();
                var controller = new WorkoutViewController();
                // The calendar hands the stored mesocycle to the planning view.
                meso = controller.GetPeriodDataForCustomer(customer).Single(p => p.PeriodId == meso.PeriodId);

                var planning = new WorkoutPlanningView { Customer = customer, Period = meso };
                planning.AddMicrocycle(micro, null);
                var days = Descendants(planning).OfType<WorkoutEventView>().ToArray();
                days[1].Data = WorkoutEventData.CreateNew(WorkoutEventData.WorkoutEventDataType.Strength, days[1].Date);
                days[3].Data = WorkoutEventData.CreateNew(WorkoutEventData.WorkoutEventDataType.Cardio, days[3].Date);
                planning.SaveData();

                view.SetCustomer(customer);
                var stored = Workout.GetWorkoutsForCustomer(customer.Internal.InternalId).Single();
                return new[] { stored.Block.Name + " " + (stored.StartDate.Date - start).Days + "-" + (stored.EndDate.Date - start).Days }
                    .Concat(controller.GetPeriodDataForCustomer(customer).Select(p => p.Title + " " + (p.StartDate - start).Days + "-" + (p.EndDate - start).Days))
                    .Concat(controller.GetEventDataForCustomer(customer).OrderBy(e => e.Date).Select(e => (e.Date - start).Days + ":" + e.EventType))
                    .Concat(new[] { days.Length.ToString() }).ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var grandChild in Descendants(child))
                    yield return grandChild;
            }
        }
    }
}
