/*
 * Shows one pool's exercises as toggle items and writes each toggle straight into a filter
 * dictionary owned by the caller, keyed by exercise id with the name as value. An exercise in the
 * dictionary is shown inactive. Activating it removes the entry and deactivating it adds the
 * entry. Because the dictionary is shared by reference, the caller sees each change as soon as an
 * item is toggled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout.Configuration;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions.WorkoutFilter
{
    public partial class ExerciseFilterEditor : UserControl
    {
        private readonly ExercisePool exercisePool;
        private readonly Dictionary<string, string> exerciseFilter;

        /// <summary>
        /// Leaves pool and filter null, so the list loads empty.
        /// </summary>
        public ExerciseFilterEditor()
        {
            InitializeComponent();
        }

        public ExerciseFilterEditor(ExercisePool pool, Dictionary<string, string> exerciseFilter)
        {
            this.exerciseFilter = exerciseFilter;
            exercisePool = pool;
            InitializeComponent();
        }

        #region init
        protected override void OnLoad(EventArgs e)
        {
            if ((!DesignMode) && (EvmeVioApplication.Instance != null))
            {
                SuspendLayout();
                SetListBoxProperties();
                FillListBoxWithExercisePools();
                ResumeLayout(true);
            }

            base.OnLoad(e);
        }

        private void SetListBoxProperties()
        {
            _lbExercises.ItemHeight = 90;
            _lbExercises.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _lbExercises.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            BackColor = GUITools.GetColor(EvmeVioColors.Background);
        }
  
        private void FillListBoxWithExercisePools()
        {
            _lbExercises.Items.Clear();

            // No pool means an empty list. With a pool, exerciseFilter must be non-null because it
            // is read for every exercise.
            if (exercisePool == null)
            {
                return;
            }

            // Sorts a copy, so the pool's own exercise order is left unchanged. Names compare with
            // string.CompareTo, which is culture-sensitive.
            var exercises = new List<ExerciseInfo>(exercisePool.Exercises);
            exercises.Sort(SortExercises);

            foreach (var exercise in exercises)
            {
                var isFiltered = exerciseFilter.ContainsKey(exercise.Id);
                // IsActive is the inverse of filter membership, so an exercise already in the
                // filter starts inactive.
                var item = new ExerciseInfoListItem(WorkoutManager.Instance.Factory.GetThumbnail(exercise), exercise.Name, exercise) { IsActive = !isFiltered };
                item.ActivationChanged += item_ActivationChanged;
                _lbExercises.Items.Add(item);
            }
        }
        #endregion

        #region filter logic
        void item_ActivationChanged(object sender, EventArgs e)
        {
            // Senders that are not exercise items are ignored.
            var item = sender as ExerciseInfoListItem;
            if (item == null)
            {
                return;
            }

            if (item.IsActive)
            {
                RemoveExerciseFromFilter(item.DataItem);
                return;
            }
            AddExerciseToFilter(item.DataItem);
        }

        private void AddExerciseToFilter(ExerciseInfo exerciseInfo)
        {
            // Both helpers check the key first, so repeated toggles never throw on a duplicate
            // add, and removing an absent id does nothing.
            if (!exerciseFilter.ContainsKey(exerciseInfo.Id))
            {
                exerciseFilter.Add(exerciseInfo.Id, exerciseInfo.Name);
            }
        }

        private void RemoveExerciseFromFilter(ExerciseInfo exerciseInfo)
        {
            if (exerciseFilter.ContainsKey(exerciseInfo.Id))
            {
                exerciseFilter.Remove(exerciseInfo.Id);
            }
        }

        private int SortExercises(ExerciseInfo exercise1, ExerciseInfo exercise2)
        {
            return exercise1.Name.CompareTo(exercise2.Name);
        }
        #endregion
    }
}
