/*
 * Lists all exercise pools as toggle items and keeps a working dictionary of filtered exercise ids
 * and names, built as a copy of the given properties. Toggling a pool adds or removes all its
 * exercises. Double-clicking a pool opens ExerciseFilterEditor on the same dictionary for
 * per-exercise edits, and the pool's row is rebuilt afterwards if its state changed.
 * CreateNewProperties turns the dictionary back into a properties object, so the caller's
 * properties stay untouched until it takes that result.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout.Configuration;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions.WorkoutFilter
{
    /// <summary>
    /// Editor zum Festlegen der Übungsfilter 
    /// </summary>
    public partial class WorkoutFilterEditor : UserControl
    {
        /// <summary>
        /// Null when the default constructor is used, and GetPoolCheckedState then treats every
        /// pool as checked.
        /// </summary>
        private readonly WorkoutFilterQuestion.WorkoutFilterProperties properties;
        private Dictionary<string, string> currentFilter;

        public WorkoutFilterEditor()
        {
            InitializeComponent();
            currentFilter = new Dictionary<string, string>();
        }

        public WorkoutFilterEditor(WorkoutFilterQuestion.WorkoutFilterProperties properties)
        {
            this.properties = properties;
            // Builds the dictionary before InitializeComponent, since it depends only on
            // properties and not on any control.
            CreateCurrentFilterFromProperties();
            InitializeComponent();
        }

        private void CreateCurrentFilterFromProperties()
        {
            currentFilter = new Dictionary<string, string>();
            if (properties != null)
            {
                // Copies the pairs into a new dictionary. When an id repeats, the first name wins
                // and later ones are skipped.
                foreach (var exercise in properties.ToKeyValueList())
                {
                    if (!currentFilter.ContainsKey(exercise.Key))
                    {
                        currentFilter.Add(exercise.Key, exercise.Value);
                    }
                }
            }
        }

        #region init
        protected override void OnLoad(System.EventArgs e)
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

         private void FillListBoxWithExercisePools()
        {
            _lbPools.Items.Clear();
            foreach (var pool in WorkoutManager.Instance.Factory.GetExercisePools())
            {
                var isChecked = GetPoolCheckedState(pool);
                var item = new ExercisePoolListItem(pool.LogoImage, pool.Name, pool) { IsActive = isChecked };
                item.ActivationChanged += item_ActivationChanged;

                _lbPools.Items.Add(item);
            }
        }

        private void SetListBoxProperties()
        {
            _lbPools.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _lbPools.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            BackColor = GUITools.GetColor(EvmeVioColors.Background);
        }
        #endregion

        #region filter logic
        void item_ActivationChanged(object sender, System.EventArgs e)
        {
            var item = sender as ExercisePoolListItem;
            // Reads IsActive from the list item. When it is active, all of the pool's exercises
            // leave the filter. When it is inactive, all are added.
            if (item.IsActive)
            {
                RemovePoolExercisesFromFilter(item.DataItem);
                return;
            }
            AddPoolExercisesToFilter(item.DataItem);
        }

        /// <summary>
        /// Adding skips ids already present and removing skips absent ones, so pools that share
        /// exercises can be toggled in any order without a duplicate-key error.
        /// </summary>
        private void AddPoolExercisesToFilter(ExercisePool exercisePool)
        {
            foreach (var exercise in exercisePool.Exercises)
            {
                if (!currentFilter.ContainsKey(exercise.Id))
                {
                    currentFilter.Add(exercise.Id, exercise.Name);
                }
            }
        }

        private void RemovePoolExercisesFromFilter(ExercisePool exercisePool)
        {
            foreach (var exercise in exercisePool.Exercises)
            {
                if (currentFilter.ContainsKey(exercise.Id))
                {
                    currentFilter.Remove(exercise.Id);
                }
            }
        }

        /// <summary>
        /// A pool is inactive only when every one of its exercises is in the filter. With three
        /// exercises, three filtered gives false and two gives true. A pool with no exercises also
        /// gives false, since zero equals zero, unless properties is null, which always yields
        /// true.
        /// </summary>
        private bool GetPoolCheckedState(ExercisePool pool)
        {
            if (properties == null)
            {
                return true;
            }

            var newCount = 0;
            foreach (var exercise in pool.Exercises)
            {
                if (currentFilter.ContainsKey(exercise.Id))
                {
                    newCount++;
                }
            }

            if (newCount == pool.Exercises.Length)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region edit filter config
        private void _lbPools_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click with no selection does nothing.
            if (_lbPools.SelectedIndex < 0)
            {
                return;
            }

            var item = (ExercisePoolListItem)_lbPools.Items[_lbPools.SelectedIndex];
            var pool = item.DataItem;
            // Passes the shared dictionary, so the exercise editor changes currentFilter while it
            // is open. Only an OK result refreshes the pool row, but the dictionary changes stay
            // in either case.
            var editor = new ExerciseFilterEditor(pool, currentFilter);

            var result = EvmeVioUI.Instance.ShowDialog(editor, pool.Name, 640, 640);

            if (result == DialogResult.OK)
            {
                RefreshCheckedState(item);
            }
        }

        private void RefreshCheckedState(ExercisePoolListItem item)
        {
            // The row is replaced rather than updated. It is removed, and a new
            // ExercisePoolListeElement with the recomputed state is inserted at the same index.
            // The handler is attached again so later toggles still reach the filter.
            var newState = GetPoolCheckedState(item.DataItem);
            if (newState != item.IsActive)
            {
                var index = _lbPools.Items.IndexOf(item);
                _lbPools.Items.RemoveAt(index);
                var listElement = new ExercisePoolListeElement(_lbPools, item.DataItem, newState);
                listElement.ActivationChanged += item_ActivationChanged;
                _lbPools.Items.Insert(index, listElement);
            }
        }
        #endregion


        internal WorkoutFilterQuestion.WorkoutFilterProperties CreateNewProperties()
        {
            // Copies each dictionary entry into a new list in the dictionary's enumeration order,
            // so later edits to currentFilter do not reach the returned properties.
            var exercisesToFilter = new List<KeyValuePair<string, string>>();
            foreach (string key in currentFilter.Keys)
            {
                exercisesToFilter.Add(new KeyValuePair<string, string>(key, currentFilter[key]));
            }

            return new WorkoutFilterQuestion.WorkoutFilterProperties(exercisesToFilter);
        }
    }
}
