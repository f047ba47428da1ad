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
using EvmeVio.GUI.Workout.Scheduling;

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
                // Reminder settings: their defaults without the licence product test of their constructor.
                typeof(EvmeVio.Application.Reminder.Configuration).GetProperty("Config", Members)
                    .SetValue(null, FormatterServices.GetUninitializedObject(typeof(EvmeVio.Application.Reminder.ReminderConfig)));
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
                // The planning rights the screens read; nothing in the program sets them (see the report).
                app["canPlanWorkout"] = true;
                app["canPlanDetailedWorkout"] = true;
            });

            customer = new Customer { Name = "Muster", GivenName = "Anna", Birthday = new DateTime(1980, 5, 1) };
            int session = application.Datalayer.OpenSession();
            try { customer.CreateDbEntry(session); }
            finally { application.Datalayer.CloseSession(session); }
            EvmeVio.Application.Broker.ModuleBroker.Instance.CurrentCustomer = customer;
            WorkoutManager.Instance.CurrentCustomer = customer;
            return application;
        }

        private static void Shoot(Control control, string file)
        {
            using (var form = new Form { Size = new Size(1200, 800), StartPosition = FormStartPosition.Manual, Location = Point.Empty })
            {
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                form.Show();
                for (int i = 0; i < 20; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                using (var bitmap = new Bitmap(form.Width, form.Height))
                {
                    using (var g = Graphics.FromImage(bitmap))
                        g.CopyFromScreen(form.Location, Point.Empty, form.Size);
                    bitmap.Save(file);
                }
                form.Controls.Remove(control);
            }
        }

        /// <summary>
        /// The customer view's workout calendar (made by name as CustomerView makes it) and the
        /// editor of one of the customer's plans; returns the plans the calendar loaded and the
        /// exercise editor's workout. Screenshots go to the given folder.
        /// </summary>
        public string[] ViewAndEditor(string dataFolder, string shots)
        {
            var application = StartScreens(dataFolder, out var customer);
            try
            {
                var plan = new Workout(DateTime.Today, DateTime.Today.AddDays(28));
                plan.Block.Name = "Plan A";
                plan.SaveToDb("", customer.Internal.InternalId);

                var type = Type.GetType("EvmeVio.GUI.Workout.WorkoutView,EvmeVio.Gui.Workout");
                var view = (EvmeVio.GUI.Controls.Customer.IWorkoutView)type.Assembly.CreateInstance(type.FullName);
                view.SetCustomer(customer);
                Shoot(view.Control, shots + "/workout-view.png");

                var editor = new ExerciseEditorControl { Customer = customer };
                var stored = Workout.GetWorkoutsForCustomer(customer.Internal.InternalId).Single();
                editor.Initialize(WorkoutManager.Configuration, stored, true);
                editor.SetContent(stored.GetWorkoutContent().ToArray());
                Shoot(editor, shots + "/workout-editor.png");

                var workouts = (Workout[])type.GetProperty("Workouts").GetValue(view);
                return workouts.Select(w => w.Block.Name).Concat(new[] { ExerciseEditorControl.CurrentWorkout.Block.Name }).ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// The settings pages the workout module registers: the type of each page's control. The
        /// period templates' page is left out: its control reads the licence's data (licence type),
        /// which a start behind the licence check does not have.
        /// </summary>
        public string[] ConfigurationControls(string dataFolder)
        {
            var application = StartScreens(dataFolder, out _);
            try
            {
                return application.Configuration.GetUserConfigurableElements("workout")
                    .Where(e => !(e is WorkoutPeriodConfigurationHandler))
                    .Select(e => e.CreateControl()?.GetType().Name ?? e.GetType().Name + ": none").ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// From the customer's workout calendar, a mesocycle's planning view with one microcycle: a
        /// strength event on its first day and a cardio event on its second are entered and saved;
        /// returns the events the calendar shows afterwards and the number of day rows.
        /// </summary>
        public string[] PlanSchedule(string dataFolder)
        {
            var application = StartScreens(dataFolder, out var customer);
            try
            {
                var type = Type.GetType("EvmeVio.GUI.Workout.WorkoutView,EvmeVio.Gui.Workout");
                var view = (EvmeVio.GUI.Controls.Customer.IWorkoutView)type.Assembly.CreateInstance(type.FullName);
                view.SetCustomer(customer);

                var start = DateTime.Today;
                var meso = new WorkoutPeriodData { PeriodId = ApplicationHelperTools.CreateId(), CustomerId = customer.Internal.InternalId, Title = "Meso", PeriodType = 1, StartDate = start, EndDate = start.AddDays(27), Goal = "", Other = "", Color = "", UserStartReminderTitle = "", UserEndReminderTitle = "" };
                var micro = new WorkoutPeriodData { PeriodId = ApplicationHelperTools.CreateId(), CustomerId = customer.Internal.InternalId, Title = "Woche 1", PeriodType = 0, StartDate = start, EndDate = start.AddDays(6), Goal = "", Other = "", Color = "", UserStartReminderTitle = "", UserEndReminderTitle = "" };
                meso.Save();
                // The calendar hands the stored mesocycle to the planning view.
                meso = (WorkoutPeriodData)application.Datalayer.SelectDataObjects(typeof(WorkoutPeriodData), "PeriodId='" + meso.PeriodId + "'").Single();

                var planning = new WorkoutPlanningView { Customer = customer, Period = meso };
                planning.AddMicrocycle(micro, null);
                var days = Descendants(planning).OfType<WorkoutEventView>().ToArray();
                days[0].Data = WorkoutEventData.CreateNew(WorkoutEventData.WorkoutEventDataType.Strength, days[0].Date);
                days[1].Data = WorkoutEventData.CreateNew(WorkoutEventData.WorkoutEventDataType.Cardio, days[1].Date);
                planning.SaveData();

                view.SetCustomer(customer);
                return ((WorkoutEventData[])type.GetProperty("EventData").GetValue(view)).OrderBy(e => e.Date)
                    .Select(e => (e.Date - start).Days + ":" + e.EventType).Concat(new[] { days.Length.ToString() }).ToArray();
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
