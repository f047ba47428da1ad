// The training plan screens (EvmeVio.GUI.Workout) in WorkoutRun's domain: the program started as WorkoutRun.Start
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
                var appControl = FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl));
                // A plain user control (its own constructor not run): the warnings the screens show are owned by it.
                // It is created before any screen opens, as the main window's is; its load, laying out the
                // navigation it lacks, fails then and its fault is dropped (left unhandled, Mono ends the next
                // dialog's loop with it; made by the first warning, it ended that warning's loop).
                typeof(UserControl).GetConstructor(Type.EmptyTypes).Invoke(appControl, null);
                System.Threading.ThreadExceptionEventHandler standInLoad = (s, e) => { };
                System.Windows.Forms.Application.ThreadException += standInLoad;
                ((Control)appControl).CreateControl();
                System.Windows.Forms.Application.ThreadException -= standInLoad;
                typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(ui, appControl);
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

        /// <summary>
        /// A mesocycle's planning view for the customer with a stored week, then another customer with a week of
        /// its own chosen while the block stays loaded. Returns the titles of the week rows the view shows.
        /// </summary>
        public string[] PlanningViewOfAnotherCustomer(string dataFolder)
        {
            var application = StartScreens(dataFolder, out var customer);
            try
            {
                var other = new Customer { Name = "Beispiel", GivenName = "Ben", Birthday = new DateTime(1975, 3, 2) };
                int session = application.Datalayer.OpenSession();
                try { other.CreateDbEntry(session); }
                finally { application.Datalayer.CloseSession(session); }
                var controller = new WorkoutViewController();
                var start = DateTime.Today.AddMonths(7);
                var meso = new WorkoutPeriodData { PeriodId = ApplicationHelperTools.CreateId(), CustomerId = customer.Internal.InternalId, Title = "Meso", PeriodType = 1, StartDate = start, EndDate = start.AddDays(27), Goal = "", Other = "", Color = "", UserStartReminderTitle = "", UserEndReminderTitle = "" };
                meso.Save();
                foreach (var owner in new[] { customer, other })
                    new WorkoutPeriodData { PeriodId = ApplicationHelperTools.CreateId(), CustomerId = owner.Internal.InternalId, Title = "Woche " + owner.GivenName, PeriodType = 0, StartDate = start, EndDate = start.AddDays(6), Goal = "", Other = "", Color = "", UserStartReminderTitle = "", UserEndReminderTitle = "" }.Save();
                meso = controller.GetPeriodDataForCustomer(customer).Single(p => p.PeriodId == meso.PeriodId);

                var planning = new WorkoutPlanningView { Customer = customer, Period = meso };
                planning.Customer = other;
                return Descendants(planning).OfType<PeriodDetails>().Select(d => d.PeriodData.Title).ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// The user pools' settings page (the exercise factory's user pool configuration control) and its "New":
        /// in the pool editor the user names the pool, adds an exercise, loads its image through the file dialog,
        /// picks its category in the category dialog, empties its name and clicks OK (the warning is noted and
        /// closed), then types a name and clicks OK. Returns the warnings seen, the user pools stored before the
        /// right name, and the pools with their exercises the factory lists at the end.
        /// </summary>
        public string[] PoolEditorAddsExercise(string dataFolder)
        {
            var application = StartScreens(dataFolder, out _);
            try
            {
                string imageFile = System.IO.Path.Combine(dataFolder, "wandsitzen.png");
                using (var bitmap = new Bitmap(60, 40)) bitmap.Save(imageFile, System.Drawing.Imaging.ImageFormat.Png);
                var factory = WorkoutManager.Instance.Factory;
                var handler = (EvmeVio.Application.Configuration.IUserConfigurable)factory.GetType().GetProperty("UserConfiguration", Members).GetValue(factory);
                var poolsView = handler.CreateControl();
                var result = new List<string>();
                var steps = new Queue<Func<Form, bool>>();
                EvmeVio.GUI.Workout.Configuration.UserPool.EditUserPoolView editor = null;
                Func<string, Control> field = name => EvmeVio.Tests.GuiControls.ScreenStart.Field<Control>(editor, name);
                // A click as the user's: posted, so that a dialog it opens runs its own loop.
                Action<Control> click = control => control.BeginInvoke(new Action(() => EvmeVio.Tests.GuiControls.ScreenStart.Call(control, "OnClick", EventArgs.Empty)));
                // Each step acts when the window on top is the one it waits for.
                Func<Form, bool> atEditor = top => editor != null && top == editor.ParentForm;
                // The exercise's name typed and the editor's OK clicked.
                Func<string, Func<Form, bool>> okWithName = name => top =>
                {
                    if (!atEditor(top)) return false;
                    field("_textboxExerciseName").Text = name;
                    click(field("_buttonOk"));
                    return true;
                };
                steps.Enqueue(top =>
                {
                    editor = Descendants(top).OfType<EvmeVio.GUI.Workout.Configuration.UserPool.EditUserPoolView>().SingleOrDefault();
                    if (editor == null) return false;
                    field("_tbPoolName").Text = "Eigene Übungen";
                    click(field("_actionBar").Controls[0]);
                    return true;
                });
                steps.Enqueue(top =>
                {
                    if (!atEditor(top) || ((ListBox)field("_listBoxExercises")).SelectedIndex < 0) return false;
                    field("_textboxExerciseName").Text = "Wandsitzen";
                    click(field("_buttonLoadExerciseImage"));
                    return true;
                });
                // The file dialog: the file's name is typed and "Open" clicked.
                steps.Enqueue(top =>
                {
                    var fileDialog = EvmeVio.Tests.GuiControls.ScreenStart.Field<OpenFileDialog>(editor, "_openImageDlg");
                    if (atEditor(top)) return false;
                    EvmeVio.Tests.GuiControls.ScreenStart.Field<ComboBox>(fileDialog, "fileNameComboBox").Text = imageFile;
                    EvmeVio.Tests.GuiControls.ScreenStart.Field<Button>(fileDialog, "openSaveButton").PerformClick();
                    return true;
                });
                steps.Enqueue(top =>
                {
                    if (!atEditor(top)) return false;
                    click(field("_buttonSelectCategory"));
                    return true;
                });
                // The category dialog: the strength set's group double-clicked.
                steps.Enqueue(top =>
                {
                    var tree = Descendants(top).OfType<EvmeVio.GUI.Controls.Common.TreeView.TreeViewControl>().SingleOrDefault();
                    var set = tree?.RootNode.Children.OfType<EvmeVio.GUI.Workout.Configuration.TreeNodes.CategoryGroupNode>().FirstOrDefault(n => n.Id == "kraft");
                    if (set == null || set.Children.Length == 0) return false;
                    var rect = set.Children[0].Children[0].BoundingRect;
                    EvmeVio.Tests.GuiControls.ScreenStart.Call(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, rect.X + 5, rect.Y + 5 + tree.AutoScrollPosition.Y, 0));
                    return true;
                });
                steps.Enqueue(okWithName(""));
                // The warning: its texts noted, closed; what is stored now.
                steps.Enqueue(top =>
                {
                    if (atEditor(top)) return false;
                    result.Add(top.GetType().Name + ": " + string.Join(" ", Descendants(top).Select(c => c.Text).Where(t => !string.IsNullOrWhiteSpace(t))));
                    top.Close();
                    result.Add("stored: " + factory.GetExercisePools(EvmeVio.Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined).Length);
                    return true;
                });
                steps.Enqueue(okWithName("Wandsitzen"));
                var deadline = DateTime.Now.AddSeconds(60);
                var timer = new Timer { Interval = 300 };
                timer.Tick += (o, a) =>
                {
                    var top = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (DateTime.Now > deadline && top != null)
                    {
                        result.Add("left open: " + top.GetType().Name);
                        top.Close();
                    }
                    else if (top != null && steps.Count > 0 && steps.Peek()(top))
                        steps.Dequeue();
                };
                timer.Start();
                // The settings page's "New".
                EvmeVio.Tests.GuiControls.ScreenStart.Call(EvmeVio.Tests.GuiControls.ScreenStart.Field<Control>(poolsView, "_actionBar").Controls[0], "OnClick", EventArgs.Empty);
                timer.Stop();
                result.Add("steps left: " + steps.Count);
                result.AddRange(factory.GetExercisePools(EvmeVio.Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined)
                    .Select(p => p.Name + ": " + string.Join(", ", p.Exercises.Select(e => e.Name + " " + e.Groups[0].Category + "/" + e.Groups[0].Group))));
                return result.ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// A user pool with one exercise exported through the pools' export, the exercise renamed, and the pool restored
        /// from that file (the import with "restore"), the file dialogs answered with the file (any other dialog closed).
        /// The exercise has no picture, so the import takes the placeholders. Returns the user pools and their exercises,
        /// and whether the placeholders can still be read.
        /// </summary>
        public string[] PoolRestoredFromItsExport(string dataFolder)
        {
            var application = StartScreens(dataFolder, out _);
            string file = System.IO.Path.Combine(dataFolder, "Eigene.csv");
            var dialogs = EvmeVio.Tests.GuiControls.ScreenStart.AnswerDialogs(new List<string>(), dialog =>
            {
                if (dialog.GetType().Name != "DialogForm") return false;
                var fileDialog = EvmeVio.Tests.GuiControls.ScreenStart.Field<FileDialog>(dialog, "owner");
                EvmeVio.Tests.GuiControls.ScreenStart.Field<ComboBox>(fileDialog, "fileNameComboBox").Text = file;
                EvmeVio.Tests.GuiControls.ScreenStart.Field<Button>(fileDialog, "openSaveButton").PerformClick();
                return true;
            });
            try
            {
                var factory = WorkoutManager.Instance.Factory;
                var pool = new EvmeVio.Application.Workout.Exercises.ExercisePool { Id = "pool-own", Name = "Eigene", PoolType = EvmeVio.Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined, PoolOwner = "studio", PoolOwnerName = "Studio" };
                factory.SaveUserPool(pool);
                factory.SaveExercise(pool, new EvmeVio.Application.Workout.Exercises.ExerciseInfo { Id = "ex-Plank", Name = "Plank", Number = "1", RecommendedSetId = "kraft" }, null, null, null);
                factory.RefreshPools();
                WorkoutTools.ExportUserPool(factory.GetExercisePools(EvmeVio.Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined).Single());
                // The exercise renamed since, then the pool restored.
                factory.SaveExercise(pool, new EvmeVio.Application.Workout.Exercises.ExerciseInfo { Id = "ex-Plank", Name = "Plank neu", Number = "1", RecommendedSetId = "kraft" }, null, null, null);
                WorkoutTools.ImportUserPool(true);
                factory.RefreshPools();
                return factory.GetExercisePools(EvmeVio.Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined)
                    .Select(p => p.Name + ": " + string.Join(", ", p.Exercises.Select(e => e.Name)))
                    .Concat(new[] { "placeholders: " + (EvmeVio.GUI.Controls.EvmeVioImages.NoImage.Width > 0) + "/" + (EvmeVio.GUI.Controls.EvmeVioImages.NoImageThumb.Width > 0) }).ToArray();
            }
            finally
            {
                dialogs.Dispose();
                application.Dispose();
            }
        }

        /// <summary>
        /// The customer's stored plan handed to the template action (as the customer's view hands the last plan);
        /// the user closes its date dialog without OK. Returns whether the action succeeded and the plans stored
        /// for the customer afterwards.
        /// </summary>
        public string[] TemplatePlanCancelled(string dataFolder)
        {
            var application = StartScreens(dataFolder, out var customer);
            try
            {
                var plan = new Workout(DateTime.Today, DateTime.Today.AddDays(28)) { StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(28) };
                plan.Block.Name = "Plan A";
                plan.SaveToDb("", customer.Internal.InternalId);
                var result = new List<string>();
                var action = new EvmeVio.GUI.Workout.Actions.CreateTemplateWorkoutAction();
                action.ActionFinished += (sender, args) => result.Add("success: " + args.Success);
                var timer = new Timer { Interval = 300 };
                timer.Tick += (o, a) => System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal)?.Close();
                timer.Start();
                action.Execute(customer, Workout.GetWorkoutsForCustomer(customer.Internal.InternalId).Single());
                timer.Stop();
                result.AddRange(Workout.GetWorkoutsForCustomer(customer.Internal.InternalId).Select(w => w.Block.Name));
                return result.ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// A day row showing a strength event gets another strength event, as the planning view loads the stored
        /// ones. Returns the sets of the event the row gives back.
        /// </summary>
        public string EventRowGetsAnotherEventOfItsType(string dataFolder)
        {
            var application = StartScreens(dataFolder, out var customer);
            try
            {
                var day = new WorkoutEventView { Customer = customer, Date = DateTime.Today };
                day.Data = WorkoutEventData.CreateNew(WorkoutEventData.WorkoutEventDataType.Strength, day.Date);
                var stored = (StrengthWorkoutEventData)WorkoutEventData.CreateNew(WorkoutEventData.WorkoutEventDataType.Strength, day.Date);
                stored.Sets = "3";
                day.Data = stored;
                return ((StrengthWorkoutEventData)day.Data).Sets;
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// The new element dialog's selection given the customer (not an online user) once it shows its plan form.
        /// Returns the plan style the form then offers.
        /// </summary>
        public string SelectionStyleForItsCustomer(string dataFolder)
        {
            var application = StartScreens(dataFolder, out var customer);
            try
            {
                return new TrainingElementSelection { Customer = customer }.WorkoutStyle.ToString();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// A page break row (no copy or paste button) in the full view with the pointer moved just right of its
        /// move-down button.
        /// Returns the row's cursor and the tooltips it asked for.
        /// </summary>
        public string[] PointerRightOfMoveDown(string dataFolder)
        {
            var application = StartScreens(dataFolder, out _);
            try
            {
                var row = new EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements.SeitenumbruchListElement(new Control());
                var seen = new List<string>();
                row.ToolTipRequested += (text, at) => seen.Add(text);
                row.SetViewMode(EvmeVio.GUI.Workout.Exercises.ExerciseList.ExerciseViewMode.Full);
                row.MouseEnter();
                row.MouseMove(new Point(190, 20));
                return new[] { row.Cursor.ToString() }.Concat(seen).ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// A plan row of the strength set with sets and an empty reminder date; the schedule progression moves the
        /// date by 7 days (increase by value), first as the automatic date adjustment, then as chosen by the user.
        /// Returns the reminder date after each.
        /// </summary>
        public string[] ReminderDateAfterProgression(string dataFolder)
        {
            var application = StartScreens(dataFolder, out var customer);
            try
            {
                var pool = new EvmeVio.Application.Workout.Exercises.ExercisePool { Id = "pool-own", Name = "Eigene", PoolType = EvmeVio.Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined, PoolOwner = "studio", PoolOwnerName = "Studio" };
                WorkoutManager.Instance.Factory.SaveUserPool(pool);
                WorkoutManager.Instance.Factory.SaveExercise(pool, new EvmeVio.Application.Workout.Exercises.ExerciseInfo { Id = "ex-Plank", Name = "Plank", Number = "1", RecommendedSetId = "kraft" }, null, null, null);
                WorkoutManager.Instance.Factory.RefreshPools();
                var info = WorkoutManager.Instance.Factory.GetExercisePools(EvmeVio.Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined).Single().Exercises.Single();
                var exercise = new EvmeVio.Application.Workout.Exercises.ExerciseData(info, "default", customer) { CategoryId = "kraft", Data = new[]
                {
                    new EvmeVio.Application.Workout.Exercises.ExerciseDataSet(EvmeVio.Application.Workout.Exercises.ExerciseDataType.Saetze, "3"),
                    new EvmeVio.Application.Workout.Exercises.ExerciseDataSet(EvmeVio.Application.Workout.Exercises.ExerciseDataType.Datum, "")
                } };
                var list = new EvmeVio.GUI.Workout.Exercises.ExerciseList.ExerciseListControl();
                list.SetContent(new[] { new EvmeVio.Application.Workout.Exercises.WorkoutContentDBObject(exercise) });
                var step = new EvmeVio.GUI.Workout.Exercises.ScheduleProgress.AttributeAction
                {
                    Category = "kraft", Activated = true, SelectedAction = EvmeVio.GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.IncreaseByValue,
                    Value = "7", SelectedColumnsOrRows = new[] { true }, RowOrColumnOfAttribute = 1, AttributesInCategory = 2, NumberOfFieldsForAttribute = 1,
                    AttributeOrientation = WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInRows,
                    AttributeType = EvmeVio.Application.Workout.Exercises.ExerciseDataType.Datum
                };
                return new[] { true, false }.Select(automatic =>
                {
                    step.AutomaticAction = automatic;
                    EvmeVio.Tests.GuiControls.ScreenStart.Call(list, "ExecuteWorkoutScheduleProgressAction", step, WorkoutManager.Instance.AttributeTemplates.GetTemplate("default"));
                    return WorkoutTools.CreateExerciseDataFromDbObjects(list.ToDBObjectArray()).Single().Data[1].Content;
                }).ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// The pools' search view of the exercise editor with a user pool exercise: the user searches "plank", then the
        /// view is initialised as a search view again. Returns the number of rows the tree shows after the search and
        /// after the new start.
        /// </summary>
        public int[] SearchViewStartedAgain(string dataFolder)
        {
            var application = StartScreens(dataFolder, out _);
            try
            {
                var factory = WorkoutManager.Instance.Factory;
                var pool = new EvmeVio.Application.Workout.Exercises.ExercisePool { Id = "pool-own", Name = "Eigene", PoolType = EvmeVio.Application.Workout.Exercises.ExercisePool.PoolTypes.UserDefined, PoolOwner = "studio", PoolOwnerName = "Studio" };
                factory.SaveUserPool(pool);
                factory.SaveExercise(pool, new EvmeVio.Application.Workout.Exercises.ExerciseInfo { Id = "ex-Plank", Name = "Plank", Number = "1", RecommendedSetId = "kraft" }, null, null, null);
                factory.RefreshPools();
                var view = new EvmeVio.GUI.Workout.Exercises.ExerciseTree.ExercisePoolListControl();
                view.CreateControl();
                view.InitializeExercisePoolView(true);
                var tree = EvmeVio.Tests.GuiControls.ScreenStart.Field<Control>(view, "_exerciseTreeView");
                Func<int> rows = () => ((EvmeVio.GUI.Workout.Exercises.ExerciseTree.ExerciseTreeView)tree).RootNode.Children.Length;
                var search = EvmeVio.Tests.GuiControls.ScreenStart.Field<Control>(view, "_search");
                EvmeVio.Tests.GuiControls.ScreenStart.Field<TextBox>(search, "_textSearch").Text = "plank";
                EvmeVio.Tests.GuiControls.ScreenStart.Pump(() => rows() > 0 && EvmeVio.Tests.GuiControls.ScreenStart.Field<string>(view, "_currentSearchText") == "plank");
                int found = rows();
                view.InitializeExercisePoolView(true);
                return new[] { found, rows() };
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

        /// <summary>
        /// A day row showing a stored rehab event with a description; the user picks the free type for the day.
        /// Returns the description of the event the row then gives back.
        /// </summary>
        public string EventRowSwitchedToFree(string dataFolder)
        {
            var application = StartScreens(dataFolder, out var customer);
            try
            {
                var day = new WorkoutEventView { Customer = customer, Date = DateTime.Today };
                var stored = (DefaultWorkoutEventData)WorkoutEventData.CreateNew(WorkoutEventData.WorkoutEventDataType.Reha, day.Date);
                stored.Description = "Lauf 5 km";
                day.Data = stored;
                EvmeVio.Tests.GuiControls.ScreenStart.Field<ComboBox>(day, "_comboType").SelectedIndex = 0;
                return ((DefaultWorkoutEventData)day.Data).Description;
            }
            finally
            {
                application.Dispose();
            }
        }
    }
}
