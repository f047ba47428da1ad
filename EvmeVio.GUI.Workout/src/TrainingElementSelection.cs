/*
 * Lets the user choose between a new training plan and one kind of workout period, and hosts the
 * matching editor below the choice. Combo entry 0 shows a NewWorkoutScheduleControl and any other
 * entry shows a PeriodDataControl. The panel's child is rebuilt whenever the selection or
 * StartDate changes, so AllowedWorkoutPeriodType, the date range and HideDetailViewButton should
 * be set before StartDate to reach the new child. The read properties query the panel's first
 * child and return null or a default when it is the other kind, and both editors close the hosting
 * form with OK through CloseForm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Workout.Scheduling;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout
{
    /// <summary>
    /// TrainingElementSelection is the UserControl for showing 
    /// the EvmeVio.GUI.Workout.Scheduling.NewWorkoutScheduleControl
    /// or the EvmeVio.GUI.Workout.Scheduling.PeriodDataControl, 
    /// either for Workout or Periodeto add change delete.
    /// </summary>
    public class TrainingElementSelection : UserControl
    {
        /// <summary>
        /// Raised with this control as sender when the hosted period editor reports that its detail
        /// view was selected.
        /// </summary>
        public event EventHandler DetailPlanningSelected;

        private DateTime _startDate;
        /// <summary>
        /// None until the property is set; until then the combo keeps the four items added by the
        /// designer.
        /// </summary>
        private PeriodTypes _allowedPeriodType = PeriodTypes.None;
        private Customer customer;

        /// <summary>
        /// Instantiate this control.
        /// </summary>
        public TrainingElementSelection()
        {
            InitializeComponent();
            // Selecting the first entry fires the change handler, which puts a schedule control in
            // the panel, so the getters below find a child at index 0 from construction on.
            _comboType.SelectedIndex = 0;

            // An unbounded range by default; ShowPeriodData checks StartDate against it.
            DateRangeFrom = DateTime.MinValue;
            DateRangeTo = DateTime.MaxValue;
        }

        /// <summary>
        /// Returns or sets the current choosen customer
        /// </summary>
        public Customer Customer
        {
            get { return customer; }
            set
            {
                customer = value;
                if (Controls != null && value != null)
                {
                    // Only a schedule control already in the panel is updated here; one built
                    // later gets its style in ShowWorkoutData.
                    foreach (Control control in _dataPanel.Controls)
                    {
                        if (control is NewWorkoutScheduleControl)
                        {
                            ((NewWorkoutScheduleControl)control).WorkoutStyle =
                                (value.IsLanvaRio3User) ? NewWorkoutScheduleControl.WorkoutStyleType.ForceLanvaRio : NewWorkoutScheduleControl.WorkoutStyleType.StyleFromOriginal;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the allowed period type of the training element.
        /// </summary>
        public PeriodTypes AllowedWorkoutPeriodType
        {
            get { return _allowedPeriodType; }
            set
            {
                _allowedPeriodType = value;
                CreateComboItems();
            }
        }

        /// <summary>
        /// Creates the ComboBox items according to the AllowedPeriodType.
        /// </summary>
        void CreateComboItems()
        {
            // Entry 0 is the training plan and at most one period entry follows it, so any
            // selection other than 0 means index 1.
            _comboType.Items.Clear();
            _comboType.Items.Add(Common.Trainingplan);

            // Without the canPlanWorkout flag the combo is locked on the training plan.
            if ((bool)EvmeVioApplication.Instance["canPlanWorkout"])
            {
                // In CRM-schedule mode only meso and macro cycles are offered, so a Mikro or None
                // type leaves the training plan as the only entry.
                if (Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule)
                {
                    switch (AllowedWorkoutPeriodType)
                    {
                        case PeriodTypes.Meso:
                            _comboType.Items.Add(Localization.Application.PeriodDataControl_CRMMesocycle);
                            break;
                        case PeriodTypes.Makro:
                            _comboType.Items.Add(Localization.Application.PeriodDataControl_CRMMacrocycle);
                            break;
                    }
                }
                else
                {
                    switch (AllowedWorkoutPeriodType)
                    {
                        case PeriodTypes.Mikro:
                            _comboType.Items.Add(Common.Workout_MicroCycle);
                            break;
                        case PeriodTypes.Meso:
                            _comboType.Items.Add(Common.Workout_MesoCycle);
                            break;
                        case PeriodTypes.Makro:
                            _comboType.Items.Add(Common.Workout_MacroCycle);
                            break;
                    }
                }

                // Reselecting entry 0 after the rebuild keeps the combo on the training plan.
                _comboType.SelectedIndex = 0;
                _comboType.Enabled = true;
            }
            else
            {
                _comboType.SelectedIndex = 0;
                _comboType.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the start date for the new WorkoutData or Period as Defined in StartDate of NewWorkoutScheduleControl or PeriodDataControl.
        /// </summary>
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                // Every assignment rebuilds the panel's child, replacing the current editor and
                // any input in it.
                ShowControl();
            }
        }

        private void _comboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowControl();
        }

        void ShowControl()
        {
            // Index 0 is the training plan; any other index, including -1 from an emptied combo,
            // selects the period editor.
            if (_comboType.SelectedIndex == 0)
                ShowWorkoutData();
            else
                ShowPeriodData();
        }

        void ShowPeriodData()
        {
            // When StartDate lies outside the range, both bounds are replaced by an inverted pair
            // (From = MaxValue, To = MinValue) and stay that way in the properties. With the
            // defaults nothing changes, since every date lies between MinValue and MaxValue.
            if (StartDate < DateRangeFrom || StartDate > DateRangeTo)
            {
                DateRangeTo = DateTime.MinValue;
                DateRangeFrom = DateTime.MaxValue;
            }

            // The period editor starts at StartDate and ends three months later at midnight;
            // HideDetailViewButton is read only here, so later changes reach only the next editor.
            PeriodDataControl periodDataControl = new PeriodDataControl()
            {
                Dock = DockStyle.Fill,
                AllowedPeriodType = AllowedWorkoutPeriodType,
                DateRangeFrom = DateRangeFrom,
                DateRangeTo = DateRangeTo,
                Start = StartDate,
                End = StartDate.AddMonths(3).Date,
                HideDetailViewButton = HideDetailViewButton,
            };
            periodDataControl.Close += CloseForm;
            periodDataControl.DetailViewSelected += (sender, args) =>
            {
                // Copying the delegate first avoids invoking a null reference if the last handler
                // is removed between the check and the call.
                var handler = DetailPlanningSelected;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            };

            // Replacing the panel's single child keeps index 0 pointing at the editor just built.
            _dataPanel.Controls.ClearAndDispose();
            _dataPanel.Controls.Add(periodDataControl);
        }

        void ShowWorkoutData()
        {
            NewWorkoutScheduleControl workoutDataControl = new NewWorkoutScheduleControl()
            {
                Dock = DockStyle.Fill,
                Customer = Customer,
                Start = StartDate,
                Title = string.Format(Localization.Application.TrainingElementSelection_TrainingplanFrom, StartDate.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern))
            };

            // A null customer leaves the schedule control's default style; LanvaRio3 users are
            // forced to the LanvaRio style.
            if (Customer != null)
            {
                workoutDataControl.WorkoutStyle =
                (Customer.IsLanvaRio3User) ? NewWorkoutScheduleControl.WorkoutStyleType.ForceLanvaRio : NewWorkoutScheduleControl.WorkoutStyleType.StyleFromOriginal;
            }

            workoutDataControl.Close += CloseForm;

            _dataPanel.Controls.ClearAndDispose();
            _dataPanel.Controls.Add(workoutDataControl);
        }

        /// <summary>
        /// Eventhandler for operating close reference to control as included in either NewWorkoutScheduleControl or PeriodDataControl. 
        /// Sets the associated form's DialogResult to OK and closes it.
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        public void CloseForm(object sender, EventArgs e)
        {
            // The control must sit on a form, because ParentForm is null otherwise and this line
            // throws.
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }

        /// <summary>
        /// Sets the PeriodData in WorkoutPeriodData of PeriodDataControl.
        /// Attention!: Only if a Period is selected in here. !!!
        /// </summary>
        public Application.Workout.WorkoutPeriodData PeriodData
        {
            get
            {
                // The null-conditional guards only _dataPanel; the getter returns null while the
                // training plan is selected.
                if (!(_dataPanel?.Controls[0] is PeriodDataControl))
                    return null;

                Application.Workout.WorkoutPeriodData data = ((PeriodDataControl)_dataPanel.Controls[0]).WorkoutPeriodData;
                // Customer must be set before reading, because its internal id is copied onto the
                // returned period data.
                data.CustomerId = Customer.Internal.InternalId;

                return data;
            }

            set
            {
                if (value == null)
                    return;

                // Setting the type rebuilds the combo, and index 1 then selects the period editor.
                // The combo must hold a second entry at that point, which CreateComboItems adds
                // only when planning is allowed and the type is offered in the current mode;
                // otherwise SelectedIndex throws.
                AllowedWorkoutPeriodType = (PeriodTypes)value.PeriodType;
                _comboType.SelectedIndex = (AllowedWorkoutPeriodType == PeriodTypes.None) ? 0 : 1;
                // Locking the combo keeps the user from switching away from the period being
                // edited.
                _comboType.Enabled = false;

                // The range and data are pushed after the selection change, because that change
                // builds a fresh period editor that would not have them.
                if (!(_dataPanel.Controls[0] is PeriodDataControl))
                    return;

                ((PeriodDataControl)_dataPanel.Controls[0]).DateRangeFrom = value.StartDate;
                ((PeriodDataControl)_dataPanel.Controls[0]).DateRangeTo = value.EndDate;
                ((PeriodDataControl)_dataPanel.Controls[0]).WorkoutPeriodData = value;
            }
        }

        /// <summary>
        /// Returns the WorkoutData in NewWorkoutScheduleControl.
        /// Attention!: Only if a WorkoutData is selected in here. !!!
        /// </summary>
        public Application.Workout.Workout WorkoutData
        {
            get
            {
                // Returns null while a period is selected.
                if (!(_dataPanel.Controls[0] is NewWorkoutScheduleControl))
                    return null;

                return ((NewWorkoutScheduleControl)_dataPanel.Controls[0]).WorkoutData;
            }
        }

        /// <summary>
        /// Returns the CreationType of either NewWorkoutScheduleControl or PeriodDataControl.
        /// </summary>
        public NewWorkoutScheduleControl.WorkoutCreationType CreationType
        {
            get
            {
                if (_dataPanel.Controls[0] is NewWorkoutScheduleControl)
                    return ((NewWorkoutScheduleControl)_dataPanel.Controls[0]).CreationType;

                if (_dataPanel.Controls[0] is PeriodDataControl)
                    return ((PeriodDataControl)_dataPanel.Controls[0]).CreationType;

                // Empty when the child is neither editor.
                return NewWorkoutScheduleControl.WorkoutCreationType.Empty;
            }
        }

        /// <summary>
        /// Returns the WorkoutStyle set when NewWorkoutScheduleControl is shown. 
        /// For PeriodControl returns StyleFromOriginal.
        /// </summary>
        public NewWorkoutScheduleControl.WorkoutStyleType WorkoutStyle
        {
            get
            {
                if (_dataPanel.Controls[0] is NewWorkoutScheduleControl)
                    return ((NewWorkoutScheduleControl)_dataPanel.Controls[0]).WorkoutStyle;

                return NewWorkoutScheduleControl.WorkoutStyleType.StyleFromOriginal;
            }
        }

        /// <summary>
        /// Sets the allowed date range for existing or new WorkoutData.
        /// </summary>
        public DateTime DateRangeFrom { get; set; }

        /// <summary>
        /// Sets the allowed date range for existing or new WorkoutData.
        /// </summary>
        public DateTime DateRangeTo { get; set; }

        /// <summary>
        /// Passed to each period editor as it is created.
        /// </summary>
        public bool HideDetailViewButton { get; set; }
        #region Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._comboType = new System.Windows.Forms.ComboBox();
            this._dataPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _comboType
            // 
            this._comboType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._comboType.FormattingEnabled = true;
            this._comboType.Items.AddRange(new object[] {
            "Trainingsplan",
            "Mikrozyklus",
            "Mesozyklus",
            "Makrozyklus"});
            this._comboType.Location = new System.Drawing.Point(20, 20);
            this._comboType.Name = "_comboType";
            this._comboType.Size = new System.Drawing.Size(560, 27);
            this._comboType.TabIndex = 0;
            this._comboType.SelectedIndexChanged += new System.EventHandler(this._comboType_SelectedIndexChanged);
            // 
            // _dataPanel
            // 
            this._dataPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._dataPanel.Location = new System.Drawing.Point(20, 60);
            this._dataPanel.Name = "_dataPanel";
            this._dataPanel.Size = new System.Drawing.Size(560, 350);
            this._dataPanel.TabIndex = 1;
            // 
            // TrainingElementSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._dataPanel);
            this.Controls.Add(this._comboType);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TrainingElementSelection";
            this.Size = new System.Drawing.Size(610, 433);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox _comboType;
        /// <summary>
        /// Holds the current editor as its only child.
        /// </summary>
        private System.Windows.Forms.Panel _dataPanel;

        #endregion
    }
}
