using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Workout.Params;

namespace EvmeVio.GUI.Workout.Params
{
    /// <summary>
    /// Parameter page of the workout control: title (and whether it is printed as title), start and
    /// end of the plan, training level and set split. Read-only until DoEdit; the OK or cancel button
    /// ends the edit, sets Result and raises EditFinished.
    /// </summary>
    public class WorkoutParams : UserControl
    {
        private readonly Label _labelTitle = new Label();
        private readonly TextBox _textBoxTitle = new TextBox();
        private readonly CheckBox _checkBoxPrintTitle = new CheckBox();
        private readonly DateTimePicker _start = new DateTimePicker();
        private readonly DateTimePicker _end = new DateTimePicker();
        private readonly Trainingslevel _trainingslevel = new Trainingslevel();
        private readonly Trainingsaufteilung _trainingsaufteilung = new Trainingsaufteilung();
        private readonly Button _buttonOk = new Button();
        private readonly Button _buttonCancel = new Button();
        private bool _editable = true;

        public event EventHandler EditFinished;

        public WorkoutParams()
        {
            _labelTitle.Text = Localization.Application.WorkoutParams_CurrentWorkoutTitle;
            _labelTitle.Location = new Point(10, 10);
            _labelTitle.AutoSize = true;
            _textBoxTitle.Location = new Point(10, 30);
            _textBoxTitle.Width = 360;
            _checkBoxPrintTitle.Text = Localization.Application.WorkoutParams_PrintTitle;
            _checkBoxPrintTitle.Location = new Point(380, 30);
            _checkBoxPrintTitle.AutoSize = true;
            _start.Location = new Point(10, 60);
            _start.Format = DateTimePickerFormat.Short;
            _end.Location = new Point(220, 60);
            _end.Format = DateTimePickerFormat.Short;
            _trainingslevel.Location = new Point(10, 95);
            // Each row is placed below the previous control's Bottom as it stands at construction
            // time, so the rows must be placed in this order.
            _trainingsaufteilung.Location = new Point(10, _trainingslevel.Bottom + 10);
            _buttonOk.Text = Localization.Common.Ok;
            _buttonOk.Location = new Point(10, _trainingsaufteilung.Bottom + 10);
            _buttonOk.Click += (sender, e) => FinishEdit(DialogResult.OK);
            _buttonCancel.Text = Localization.Common.Cancel;
            // The cancel button takes its position from the OK button, so the OK button must be
            // placed first.
            _buttonCancel.Location = new Point(_buttonOk.Right + 10, _buttonOk.Top);
            _buttonCancel.Click += (sender, e) => FinishEdit(DialogResult.Cancel);

            Controls.AddRange(new Control[]
                {
                    _labelTitle, _textBoxTitle, _checkBoxPrintTitle, _start, _end, _trainingslevel,
                    _trainingsaufteilung, _buttonOk, _buttonCancel
                });
            // The page starts read-only with no outcome. The Editable setter applies every control
            // state, even when the value is unchanged.
            Result = DialogResult.None;
            Editable = false;
        }

        /// <summary>
        /// Outcome of the last edit: OK, Cancel, or None before any edit ended.
        /// </summary>
        public DialogResult Result { get; private set; }

        public bool Editable
        {
            get { return _editable; }
            set
            {
                _editable = value;
                _textBoxTitle.ReadOnly = !value;
                // The title box becomes read-only rather than disabled; the check box and both
                // date pickers are disabled instead.
                _checkBoxPrintTitle.Enabled = _start.Enabled = _end.Enabled = value;
                _trainingslevel.Editable = value;
                _trainingsaufteilung.Enabled = value;
                // OK and cancel are shown only while editing, so only an edit can end with
                // FinishEdit.
                _buttonOk.Visible = _buttonCancel.Visible = value;
            }
        }

        public string Title
        {
            get { return _textBoxTitle.Text; }
            // Null is stored as an empty string, so Title never returns null.
            set { _textBoxTitle.Text = value ?? string.Empty; }
        }

        public bool PrintTitle
        {
            get { return _checkBoxPrintTitle.Checked; }
            set { _checkBoxPrintTitle.Checked = value; }
        }

        public DateTime Start
        {
            // Only the date is returned; any time of day in the picker is dropped.
            get { return _start.Value.Date; }
            // DateTimePicker throws for values outside its minimum and maximum, so out-of-range
            // dates such as DateTime.MinValue are clamped first.
            set { _start.Value = ClampToPicker(value); }
        }

        public DateTime End
        {
            get { return _end.Value.Date; }
            set { _end.Value = ClampToPicker(value); }
        }

        /// <summary>
        /// Shows the parameters of the given workout.
        /// </summary>
        public void Initialize(Application.Workout.Workout workout)
        {
            if (workout == null)
                return;
            // A workout without a block shows an empty title.
            Title = workout.Block != null ? workout.Block.Name : string.Empty;
            Start = workout.StartDate;
            End = workout.EndDate;
            _trainingslevel.ParamSet = workout.Trainingslevel;
            // A missing split is replaced by a fresh parameter set, so the control always has one.
            _trainingsaufteilung.ParamSet = workout.Trainingsaufteilung ?? new TrainingsaufteilungParamSet();
        }

        public void SetTrainingslevel(TrainingslevelParamSet level)
        {
            _trainingslevel.ParamSet = level;
        }

        /// <summary>
        /// Writes the shown parameters into the workout (title into its block).
        /// </summary>
        public void CollectWorkoutParams(ref Application.Workout.Workout workout)
        {
            if (workout == null)
                return;
            workout.Trainingslevel = _trainingslevel.ParamSet;
            workout.Trainingsaufteilung = _trainingsaufteilung.ParamSet;
            workout.StartDate = Start;
            workout.EndDate = End;
            // Without a block the edited title is not stored anywhere.
            if (workout.Block != null)
                workout.Block.Name = Title;
        }

        public void DoEdit()
        {
            // Result goes back to None so that it is None for as long as an edit runs.
            Result = DialogResult.None;
            Editable = true;
        }

        private void FinishEdit(DialogResult result)
        {
            Result = result;
            // Result is set and the page is read-only again before handlers run, so they see the
            // final state.
            Editable = false;
            EditFinished?.Invoke(this, EventArgs.Empty);
        }

        private static DateTime ClampToPicker(DateTime value)
        {
            if (value < DateTimePicker.MinimumDateTime)
                return DateTimePicker.MinimumDateTime;
            if (value > DateTimePicker.MaximumDateTime)
                return DateTimePicker.MaximumDateTime;
            return value;
        }
    }
}
