// What the desktop shows of an imported configuration, each in a program started in a domain of its own
// (DesktopStart's program configuration with the "workout" section): the catalogues of a questionnaire
// as its module lists them, and an exercise as the workout's exercise factory gives it.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Tests.Anamnesis;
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
