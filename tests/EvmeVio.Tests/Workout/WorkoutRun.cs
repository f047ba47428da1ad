// Runs training plan jobs (EvmeVio.Application.Workout) in an application domain of its own. The program starts as
// DesktopCore's DesktopStart starts it (SQLite database in a temp folder); its configuration gets
// the "workout" section EvmeVio.Application.Workout ships. The start stops at the licence check, which stays in force: the
// run begins behind it (DesktopCore's BehindLicenceCheck) with a reminder manager.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Params;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.Workout
{
    using Workout = EvmeVio.Application.Workout.Workout;

    [Serializable]
    public class StoredPlan
    {
        public string[] PoolTypes;
        public int LoadedPlans;
        public int Level;
        public double StrengthShare;
        public double EnduranceShare;
        public string AttributeTemplate;
        public string[] ExerciseNames;
        public string[] PrintImages;
        public string SplitXml;
    }

    public partial class WorkoutRun : MarshalByRefObject
    {
        private static readonly List<AppDomain> Domains = new List<AppDomain>();

        /// <summary>
        /// Unloads the domains made so far: the exercise database a started program keeps open is closed with them.
        /// </summary>
        public static void UnloadDomains()
        {
            Domains.ForEach(AppDomain.Unload);
            Domains.Clear();
        }

        /// <summary>
        /// A domain reading the program configuration (with its "workout" section).
        /// </summary>
        public static WorkoutRun CreateDomain() => CreateDomain<WorkoutRun>();

        /// <summary>As <see cref="CreateDomain()"/>, with a <typeparamref name="T"/> made in it (unloaded by <see cref="UnloadDomains"/>).</summary>
        public static T CreateDomain<T>() where T : MarshalByRefObject
        {
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = DesktopStart.ProgramConfigFile };
            var domain = AppDomain.CreateDomain("workout", null, setup);
            Domains.Add(domain);
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        /// <summary>
        /// Starts the program and the workout module as the desktop start does once the licence
        /// check has passed.
        /// </summary>
        internal static EvmeVioApplication Start(string dataFolder, Action<EvmeVioApplication> beforeWorkout = null)
        {
            // German, as the README's start (LANG=de_DE.UTF-8): the workout folder of that language ships.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            BehindLicenceCheck.Enter(application);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

            var reminder = FormatterServices.GetUninitializedObject(typeof(ReminderManager));
            typeof(ReminderManager).GetField("_provider", flags).SetValue(reminder, new List<IReminderProvider>());
            typeof(ReminderManager).GetField("_historyProviders", flags).SetValue(reminder, new List<ICustomerHistoryDataProvider>());
            typeof(EvmeVioApplication).GetField("_reminder", flags).SetValue(application, reminder);

            beforeWorkout?.Invoke(application);
            WorkoutManager.Create(new SilentCallback());
            return application;
        }

        /// <summary>
        /// For a customer (the current one, as when the customer's view is open): a template (level, split,
        /// attribute template) is stored and a plan made from it with three exercises of a user pool (no internal
        /// pool ships) and saved.
        /// </summary>
        private static Workout SavePlan(EvmeVioApplication application)
        {
            var factory = WorkoutManager.Instance.Factory;
            var customer = new Customer { Name = "Muster", GivenName = "Anna", Birthday = new DateTime(1980, 5, 1) };
            int session = application.Datalayer.OpenSession();
            try { customer.CreateDbEntry(session); }
            finally { application.Datalayer.CloseSession(session); }
            string customerId = customer.Internal.InternalId;
            // The customer's view is open: the plan is made for the current customer.
            EvmeVio.Application.Broker.ModuleBroker.Instance.CurrentCustomer = customer;
            WorkoutManager.Instance.CurrentCustomer = customer;

            var userPool = new ExercisePool { Id = "pool-own", Name = "Eigene", PoolType = ExercisePool.PoolTypes.UserDefined, PoolOwner = "studio", PoolOwnerName = "Studio" };
            factory.SaveUserPool(userPool);
            foreach (var name in new[] { "Wandsitzen", "Plank", "Ergometer" })
                factory.SaveExercise(userPool, new ExerciseInfo { Id = "ex-" + name, Name = name, Number = "1", RecommendedSetId = "kraft" }, null, null, null);
            factory.RefreshPools();

            // The template a trainer stores from a plan.
            var source = new Workout();
            source.Block.AttributeTemplate = "default";
            source.Trainingslevel.Trainingslevel = 2;
            source.Trainingsaufteilung.SetValueForSet("kraft", 60);
            source.Trainingsaufteilung.SetValueForSet("ausdauer", 40);
            source.SaveAsTemplate("Basis", 2, "kraft");
            var templateRow = (WorkoutTemplateDB)application.Datalayer.SelectDataObjects(typeof(WorkoutTemplateDB), "Name='Basis'", "Name").Single();
            var template = WorkoutTemplate.FromXml(templateRow.XML);

            // The plan made from the template, with its parameters and exercises.
            var plan = new Workout(DateTime.Today, DateTime.Today.AddDays(28)) { StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(28) };
            plan.Block.Name = "Plan A";
            plan.Block.AttributeTemplate = template.Blocks[0].AttributeTemplate;
            plan.Trainingslevel = template.Trainingslevel;
            plan.Trainingsaufteilung = new TrainingsaufteilungParamSet(template.Trainingsaufteilung);
            var chosen = factory.GetExercisePools(ExercisePool.PoolTypes.UserDefined).Single().Exercises.OrderBy(e => e.Name).ToArray();
            int number = 0;
            foreach (var info in chosen)
            {
                // The values a trainer enters in the editor's list, which gives each exercise its value sets.
                var exercise = new ExerciseData(info, plan.Block.AttributeTemplate) { Data = new[] { new ExerciseDataSet(ExerciseDataType.Saetze) { Content = "3" } } };
                var content = new WorkoutContentDBObject(exercise)
                {
                    BlockId = plan.Block.Id,
                    BlockNumber = number++
                };
                application.Datalayer.InsertDataObject(content);
            }
            plan.SaveToDb("", customerId);
            return plan;
        }

        /// <summary>
        /// For a customer: a template (level, split, attribute template) is stored; a plan is made
        /// from it with three exercises of a user pool (no internal pool ships), saved, loaded again
        /// and its print data made.
        /// </summary>
        public StoredPlan PlanFromTemplate(string dataFolder)
        {
            var application = Start(dataFolder);
            try
            {
                var factory = WorkoutManager.Instance.Factory;
                SavePlan(application);
                string customerId = WorkoutManager.Instance.CurrentCustomer.Internal.InternalId;
                var loaded = Workout.GetWorkoutsForCustomer(customerId);
                var stored = loaded.Single();
                var exercises = WorkoutTools.CreateExerciseDataFromDbObjects(stored.GetWorkoutContent());
                var images = new Dictionary<string, Image>();
                var split = new TrainingsaufteilungTextHolder(stored.Trainingsaufteilung);
                string splitXml = split.ToXml(images);
                foreach (var exercise in exercises)
                    exercise.ToXml(images);

                return new StoredPlan
                {
                    PoolTypes = factory.GetExercisePools().Select(p => p.Name + ":" + p.PoolType).ToArray(),
                    LoadedPlans = loaded.Length,
                    Level = stored.Trainingslevel.Trainingslevel,
                    StrengthShare = stored.Trainingsaufteilung.GetValueForSet("kraft"),
                    EnduranceShare = stored.Trainingsaufteilung.GetValueForSet("ausdauer"),
                    AttributeTemplate = stored.Block.AttributeTemplate,
                    ExerciseNames = exercises.Select(e => e.Info.Name).ToArray(),
                    PrintImages = images.Where(i => i.Value != null).Select(i => i.Key).ToArray(),
                    SplitXml = splitXml
                };
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// The saved plan printed by the plan action's print (its DoPrint: the plan's rows read back, EvmeVio.GUI.Workout's
        /// PrintController.Print through the shipped template) and the stored PDF loaded back.
        /// </summary>
        public byte[] PrintPlan(string dataFolder)
        {
            // The values the user manager takes from the licence (the print reads "Demoversion").
            var application = Start(dataFolder, app => BehindLicenceCheck.ReadLicenceFile(app, dataFolder));
            try
            {
                var plan = SavePlan(application);
                var action = FormatterServices.GetUninitializedObject(typeof(EvmeVio.GUI.Workout.Actions.CreateWorkoutActions));
                string id = (string)action.GetType().GetMethod("DoPrint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(action, new object[] { plan });
                return application.Printing.LoadPDFData(id);
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// The saved plan's rows printed through EvmeVio.GUI.Workout's PrintController.Print with no plan given (its null check
        /// lets a print go without one) and the stored PDF loaded back.
        /// </summary>
        public byte[] PrintRowsWithoutPlan(string dataFolder)
        {
            var application = Start(dataFolder, app => BehindLicenceCheck.ReadLicenceFile(app, dataFolder));
            try
            {
                var rows = WorkoutTools.CreateExerciseDataFromDbObjects(SavePlan(application).GetWorkoutContent());
                string id = EvmeVio.GUI.Workout.PrintController.Print(rows.ToArray<IXmlConvertable>(), new Dictionary<string, Image>(), "Plan A",
                    EvmeVio.Application.Printing.PrintType.Workout, null);
                return application.Printing.LoadPDFData(id);
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// A split set twice for one category and once for another, saved twice for one plan;
        /// returns the values loaded back per category ("kraft", "ausdauer", an unset "dehnung")
        /// and the number of stored rows.
        /// </summary>
        public double[] SplitSavedTwice(string dataFolder, out int rows)
        {
            var application = Start(dataFolder);
            try
            {
                var plan = new Workout();
                plan.Trainingsaufteilung.SetValueForSet("kraft", 50);
                plan.Trainingsaufteilung.SetValueForSet("ausdauer", 30);
                plan.Trainingsaufteilung.SetValueForSet("kraft", 70);
                int session = application.Datalayer.OpenSession();
                try
                {
                    plan.Trainingsaufteilung.SaveToDb(session, plan.Id);
                    plan.Trainingsaufteilung.SaveToDb(session, plan.Id);
                    rows = application.Datalayer.SelectDataObjects(session, typeof(TrainingsaufteilungDB), "WorkoutId=@id", null, null, -1, false,
                        new[] { application.Datalayer.Connector.CreateParameter(EvmeVio.Application.Database.DataFieldTypes.VarChar, "@id", plan.Id) }).Length;
                    var loaded = TrainingsaufteilungParamSet.LoadFromDB(session, plan.Id);
                    return new[] { loaded.GetValueForSet("kraft"), loaded.GetValueForSet("ausdauer"), loaded.GetValueForSet("dehnung") };
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// The split's print text: colours of the set configuration, the chart and set icons
        /// registered once; read back from its XML into another holder.
        /// </summary>
        public string[] SplitTextHolder(string dataFolder)
        {
            var application = Start(dataFolder);
            try
            {
                var split = new TrainingsaufteilungParamSet();
                split.SetValueForSet("kraft", 60);
                var holder = new TrainingsaufteilungTextHolder(split);
                var images = new Dictionary<string, Image>();
                string xml = holder.ToXml(images);
                int imagesAfterFirst = images.Count;
                holder.ToXml(images);
                var readBack = new TrainingsaufteilungTextHolder();
                readBack.FromXml(xml);
                var value = holder.Parameter.Single();
                return new[]
                {
                    value.DrawingColor, value.PrintingColor, value.IconId, imagesAfterFirst + "/" + images.Count,
                    readBack.Parameter.Single().SetId + "=" + readBack.Parameter.Single().Value,
                    (readBack.ImageId != holder.ImageId).ToString()
                };
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// A saved plan whose level row is missing, loaded for its customer and deleted; returns the
        /// rows left of its block and of its content.
        /// </summary>
        public int[] PlanWithoutLevelDeleted(string dataFolder)
        {
            var application = Start(dataFolder);
            try
            {
                var plan = SavePlan(application);
                int session = application.Datalayer.OpenSession();
                try { application.Datalayer.DeleteDataObjects(session, typeof(TrainingslevelParamSet), "WorkoutId='" + plan.Id + "'"); }
                finally { application.Datalayer.CloseSession(session); }
                var stored = Workout.GetWorkoutsForCustomer(WorkoutManager.Instance.CurrentCustomer.Internal.InternalId).Single();
                stored.DeleteWorkout();
                return new[]
                {
                    application.Datalayer.SelectDataObjects(typeof(EvmeVio.Application.Workout.Scheduling.BlockDB), "BlockId='" + stored.Block.Id + "'").Length,
                    application.Datalayer.SelectDataObjects(typeof(WorkoutContentDBObject), "BlockId='" + stored.Block.Id + "'").Length
                };
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// A user's stored copy of the "default" attribute template (its own layout, the strength
        /// set without the later attributes, optionally without the endurance set) is merged with the
        /// shipped template at the start.
        /// </summary>
        public string[] UserTemplateMerged(string dataFolder, bool withoutEnduranceSet = false)
        {
            var application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            application.Configuration.SaveUserConfiguration("WorkoutTemplate_default",
                "<?xml version=\"1.0\" encoding=\"utf-16\"?><exerciseAttributeTemplate id=\"default\"><set id=\"warmupcooldown\" layout=\"Own\"><attributes>" +
                "<attribute id=\"dauer\" name=\"Zeit\" type=\"Dauer\" /></attributes></set>" +
                (withoutEnduranceSet ? "" : "<set id=\"ausdauer\" layout=\"Own\"><attributes /></set>") +
                "<set id=\"kraft\" layout=\"Own\"><attributes><attribute id=\"saetze\" name=\"Runden\" type=\"Saetze\" /></attributes></set>" +
                "<set id=\"dehnung\" layout=\"Own\"><attributes /></set><set id=\"koordination\" layout=\"Own\"><attributes /></set>" +
                "<set id=\"functional\" layout=\"Own\"><attributes /></set><set id=\"sonstiges\" layout=\"Own\"><attributes /></set>" +
                "</exerciseAttributeTemplate>");
            application.Dispose();

            application = Start(dataFolder);
            try
            {
                var strength = WorkoutManager.Instance.AttributeTemplates.GetTemplate("default").GetSet("kraft");
                return new[] { strength.Layout }.Concat(strength.Attributes.Select(a => a.RowName + ":" + a.Type)).ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        private class SilentCallback : IInitCallback
        {
            public double CurrentProgress { get; private set; }
            public Form MainForm => null;
            public void SetDatabaseMaintenanceProgress(double normalizedValue) { }
            public void SetLicenseData(LicenseData data) { }
            public void SetProgress(double progress) { CurrentProgress = progress; }
            public void SetInitStep(int step) { }
            public void SetText(string text) { }
            public void AddMessageProcessor(ProcessWindowMessageDelegate processor) { }
            public string SelectPasswordDialog(string unsername) { return null; }
            public void ActivationFailNotification(EvmeVio.Application.Activation.ActivationFailReason failReason, string failReasonVerbose, DateTime activationExpireDate) { }
        }
    }
}
