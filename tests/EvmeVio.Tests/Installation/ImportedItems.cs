// What the desktop shows of an imported configuration, each in a program started in a domain of its own
// (DesktopStart's program configuration with the "workout" section): the catalogues of a questionnaire
// as its module lists them, an exercise as the workout's exercise factory gives it, and the check
// templates the program lists after an import run in that domain in German (the README's start).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Tests.Anamnesis;
using EvmeVio.Tests.DesktopCore;
using EvmeVio.Tests.Workout;

namespace EvmeVio.Tests.Installation
{
    public class ImportedItems : MarshalByRefObject
    {
        public static ImportedItems CreateDomain()
        {
            return WorkoutRun.CreateDomain<ImportedItems>();
        }

        /// <summary>The questionnaire's catalogues as its module lists them, the one shown first.</summary>
        public string[] Catalogues(string dataFolder, string moduleId)
        {
            using (var run = AnamnesisRun.Start(dataFolder))
            {
                var module = run.Load(moduleId)[0];
                AnamnesisRun.Show(run, module);
                var catalog = (ComboBox)module.Controller.GetControl().Controls.Find("_comboCatalog", true)[0];
                return new[] { catalog.Text }.Concat(catalog.Items.Cast<object>().Select(i => i.ToString())).ToArray();
            }
        }

        /// <summary>The import form run on <paramref name="oldFolder"/> in German, as on the studio's machine; its log.</summary>
        public string Import(string oldFolder)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            return ImportRun.RunForm(oldFolder);
        }

        /// <summary>
        /// The check templates ("id module:active,...") the program's module manager lists, made behind the licence
        /// check as the start makes it with the program's module settings, over no module (only its templates are read).
        /// </summary>
        public string[] CheckTemplates(string dataFolder)
        {
            var application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            BehindLicenceCheck.Enter(application);
            const BindingFlags members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var config = (ModuleManagerConfiguration)application.Configuration.GetType().GetProperty("ModuleConfig", members).GetValue(application.Configuration);
            config.FactoryConfiguration.Filter = "none";
            var manager = (IModuleManager)Activator.CreateInstance(typeof(EvmeVioApplication).Assembly.GetType("EvmeVio.Application.Modules.ModuleManager", true),
                members, null, new object[] { application, config, new DesktopStart.SilentInitCallback() }, null);
            return manager.ModuleActivationTemplates.Select(t => t.Id + " " + string.Join(",", t.Modules.Select(m => m.Id + ":" + m.Active))).ToArray();
        }

        /// <summary>"name number" of the studio's exercise <paramref name="id"/> (stored in its own pool) as the workout gives it.</summary>
        public string Exercise(string dataFolder, string id)
        {
            WorkoutRun.Start(dataFolder);
            var pool = new ExercisePool { Id = "pool-own", Name = "Eigene", PoolType = ExercisePool.PoolTypes.UserDefined, PoolOwner = "studio", PoolOwnerName = "Studio" };
            WorkoutManager.Instance.Factory.SaveUserPool(pool);
            WorkoutManager.Instance.Factory.SaveExercise(pool, new ExerciseInfo { Id = id, Name = "Kniebeuge", Number = "1", RecommendedSetId = "kraft" }, null, null, null);
            WorkoutManager.Instance.Factory.RefreshPools();
            var exercise = WorkoutManager.Instance.Factory.GetExercises(ExerciseFactory.Sortbyname).Single(e => e.Id == id);
            return exercise.Name + " " + exercise.Number;
        }
    }
}
