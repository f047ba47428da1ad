/*
 * Shows the medical filter, secondary indications, exercise pool and sort order as toolbar radio
 * buttons and a combo box, and reports user changes through four events that carry no data, so
 * subscribers read the new choice back from the public properties. The property setters change the
 * buttons with _fireEvent cleared, so updates made in code raise no events. OnLoad sets every
 * caption from the localization resources and fills the pool list.
 */
#region

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Workout.Exercises
{
    public partial class ExerciseFilterSelection : UserControl
    {
       #region fields

        /// <summary>
        /// Shared by all four handlers; while false, CheckedChanged and SelectedIndexChanged are
        /// swallowed instead of raising this control's events.
        /// </summary>
        private bool _fireEvent = true;

        #endregion

        public ExerciseFilterSelection()
        {
            InitializeComponent();
        }

         #region events
        public event EventHandler FilterChanged;

        public event EventHandler ShowSecondaryChanged;

        public event EventHandler SortChanged;

        public event EventHandler ExercisePoolChanged;
        #endregion

#region public props

        /// <summary>
        /// Maps the four filter buttons to 0 (all), 1 (green), 2 (yellow) and 3 (red).
        /// </summary>
        public int Filter
        {
            get
            {
                if (_rbFilterAll.Checked) return 0;
                if (_rbFilterGreen.Checked) return 1;
                if (_rbFilterYellow.Checked) return 2;
                // Any state where none of the first three buttons is checked reads as 3. For
                // example, setting 7 unchecks all four buttons, and the getter then reports 3.
                return 3;
            }
            set
            {
                _fireEvent = false;
                _rbFilterAll.Checked = (value == 0);
                _rbFilterGreen.Checked = (value == 1);
                _rbFilterYellow.Checked = (value == 2);
                _rbFilterRed.Checked = (value == 3);
                _fireEvent = true;
            }
        }

        /// <summary>
        /// If no sort button is checked, the getter falls through to ByLevel.
        /// </summary>
        public ExerciseSortOptions Sort
        {
            get 
            { 
                if (_rbSortName.Checked) return ExerciseSortOptions.Alphanumeric;
                if (_rbSortPool.Checked) return ExerciseSortOptions.ByPool;
                return ExerciseSortOptions.ByLevel;
            }
            set
            {
                _fireEvent = false;
                _rbSortName.Checked = (value == ExerciseSortOptions.Alphanumeric);
                _rbSortPool.Checked = (value == ExerciseSortOptions.ByPool);
                _rbSortLevel.Checked = (value == ExerciseSortOptions.ByLevel);
                _fireEvent = true;
            }
        }

        public bool ShowSecondaryIndications
        {
            get
            {
                return _rbSecondaryOn.Checked;
            }
            set
            {
                _fireEvent = false;
                _rbSecondaryOn.Checked = value;
                _rbSecondaryOff.Checked = !value;
                _fireEvent = true;
            }
        }

        /// <summary>
        /// Index 0 holds the localized "all exercises" string, and -1 means nothing is selected, so
        /// both give null; only real pool entries are returned.
        /// </summary>
        public ExercisePool SelectedExercisePool 
        { 
            get 
            {
                if (_comboPools.SelectedIndex > 0)
                {
                    return _comboPools.Items[_comboPools.SelectedIndex] as ExercisePool;
                }
                return null;
            }
        }

        public bool PoolsEnabled
        {
            get
            {
                return _rbSortPool.Enabled;
            }
            set
            {
                // Moving off pool sort first keeps a disabled button from staying selected.
                // _fireEvent is not cleared here, so this switch can raise SortChanged.
                if (value == false && _rbSortPool.Checked)
                    _rbSortName.Checked = true;
                _rbSortPool.Enabled = value;
                _comboPools.Enabled = value;
            }
        } 
#endregion
        

        #region methods
        #region life cycle
        /// <summary>
        /// Captions are replaced here, at load, rather than in the designer, so the localized texts
        /// override the German designer defaults.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _rbSortPool.Text = EvmeVio.Localization.Application.ExerciseEditor_Pool;
            _rbSortName.Text = Common.Name;
            _rbSortLevel.Text = EvmeVio.Localization.Application.ExerciseEditor_ExerciseLevel;

            _rbFilterAll.Text = EvmeVio.Localization.Application.ExerciseEditor_FilterShowAll;
            _rbFilterGreen.Text = EvmeVio.Localization.Application.ExerciseEditor_FilterShowGreen;
            _rbFilterYellow.Text = EvmeVio.Localization.Application.ExerciseEditor_FilterShowYellow;
            _rbFilterRed.Text = EvmeVio.Localization.Application.ExerciseEditor_FilterShowRed;
            
            _rbSecondaryOff.Text = EvmeVio.Localization.Application.ExerciseEditor_ButtonOff;
            _rbSecondaryOn.Text = EvmeVio.Localization.Application.ExerciseEditor_ButtonOn;
            
            this._labelMedFilter.Text = EvmeVio.Localization.Application.ExerciseEditor_ButtonMedicalFilter;
            this._labelSecondaryIndications.Text = EvmeVio.Localization.Application.ExerciseEditor_ButtonSecondaryIndications;
            label2.Text = EvmeVio.Localization.Application.ExerciseEditor_ExercisePool;
            label3.Text = EvmeVio.Localization.Application.ExerciseEditor_SortExercisesBy;

            // Without a WorkoutManager instance the method returns here, so the pool combo stays
            // empty and SelectedExercisePool stays null.
            if(WorkoutManager.Instance == null)
                return;
            var pools = WorkoutManager.Instance.Factory.GetExercisePools();
            // The "all" entry is a string placed first, which is why SelectedExercisePool treats
            // index 0 as no pool. Only pools whose IsActive is true are added after it.
            _comboPools.Items.Add(EvmeVio.Localization.Application.ExerciseEditor_AllExercises);
            foreach (var pool in pools.Where(pool => pool.IsActive))
            {
                _comboPools.Items.Add(pool);
            }

            // Selecting the first entry raises SelectedIndexChanged, so ExercisePoolChanged fires
            // once during load if anyone has subscribed.
            _comboPools.SelectedIndex = 0;

            base.OnLoad(e);
        }
        #endregion

        #region event handlers

        private void FilterCheckedChanged(object sender, EventArgs e)
        {
            if (_fireEvent && FilterChanged != null)
                FilterChanged(this, EventArgs.Empty);
        }

        private void ShowSecondaryCheckedChanged(object sender, EventArgs e)
        {
            if (_fireEvent && ShowSecondaryChanged != null)
                ShowSecondaryChanged(this, EventArgs.Empty);
        }

        private void SortCheckedChanged(object sender, EventArgs e)
        {
            if (_fireEvent && SortChanged != null)
                SortChanged(this, EventArgs.Empty);
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen border = new Pen(EvmeVioStyle.Gray_50))
            {
                e.Graphics.DrawLine(border, 0, this.Height - 5, this.Width, this.Height - 5);
            }
        }

        private void ComboPoolsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_fireEvent && ExercisePoolChanged != null)
                ExercisePoolChanged(this, EventArgs.Empty);
        }
        #endregion

    }
}
