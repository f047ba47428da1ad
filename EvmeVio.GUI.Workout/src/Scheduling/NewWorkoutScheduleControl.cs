/*
 * Collects the settings for a new workout plan (title, training level, validity dates and output
 * style) and reports which creation path the user picked. Every date action moves the start picker
 * first and then rebuilds the end picker through CalculateEndDate, which uses the customer's CRM
 * data when available and otherwise keeps the previous start-to-end span. Customer should
 * therefore be set before Start or LastWorkoutEnd, because those setters read it at once.
 * WorkoutData builds a fresh Workout from the controls each time it is read. Either toolbar button
 * stores its creation type and then invokes Close.
 */
#region Using-Direktiven

using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Params;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Workout.Scheduling
{
  public partial class NewWorkoutScheduleControl : UserControl
  {
    public DateTime LastWorkoutStart = DateTime.Now;

    public enum WorkoutCreationType
    {
      Empty,
      Template
    }

    public enum WorkoutStyleType
    {
      ForceLanvaRio,
      StyleFromOriginal
    }

    /// <summary>
    /// Backing value for LastWorkoutEnd; setting it moves the start date to the following day.
    /// </summary>
    private DateTime _lastWorkoutEnd = DateTime.Now;

    /// <summary>
    /// Stays Empty until one of the two toolbar buttons is clicked.
    /// </summary>
    private WorkoutCreationType _creationType = WorkoutCreationType.Empty;

    public WorkoutCreationType CreationType
    {
      get { return _creationType; }
    }

    public WorkoutStyleType WorkoutStyle
    {
      // Only the PDF button is read; any other state counts as ForceLanvaRio.
      get { return _rbCLassicPDFWorkout.Checked ? WorkoutStyleType.StyleFromOriginal : WorkoutStyleType.ForceLanvaRio; }
      set
      {
        _rbCLassicPDFWorkout.Checked = value == WorkoutStyleType.StyleFromOriginal;
        _rbLanvaRioWorkout.Checked = value != WorkoutStyleType.StyleFromOriginal;
      }
    }

    public NewWorkoutScheduleControl()
    {
      InitializeComponent();
      // Must run after InitializeComponent, because it overwrites the designer texts and date
      // formats with localized values.
      Init();
    }

    private void Init()
    {
      _groupTitle.Text = Localization.Application.WorkoutExpiryDialog_WorkoutTitle;
      label2.Text = Localization.Application.WorkoutExpiryDialog_WorjoutTitleLabel;
      _group.Text = Localization.Application.WorkoutExpiryDialog_Validity;
      _labelStart.Text = Localization.Application.WorkoutExpiryDialog_ValidFrom;
      _buttonNext.Text = Localization.Application.WorkoutExpiryDialog_Subsequent;
      _buttonToday.Text = Localization.Application.WorkoutExpiryDialog_Today;
      label1.Text = Localization.Application.WorkoutExpiryDialog_ValidTo;

      _cbPrintAsTitle.Text = Localization.Application.WorkoutParams_PrintTitle;

      // Replaces the validity headline assigned a few lines above; this later value is the one
      // shown.
      _group.Text = Localization.Application.Workout_ExpiryDate;
      _radio2.Text = Localization.Application.TrainLevels_Advanced;
      _radio1.Text = Localization.Application.TrainLevels_AdvancedBeginner;
      _radio0.Text = Localization.Application.TrainLevels_Beginner;
      _radio3.Text = Localization.Application.TrainLevels_Professional;

      evmeVioToolbarButtonEmptyWorkout.Text = Localization.Application.Workout_EmptyPlan;
      evmeVioToolbarButtonWorkoutFromTemplate.Text = Localization.Application.Workout_NewFromTemplate;

      contentGroupBox1.Text = Localization.Application.TrainLevels_Headline;

      _dateTimeEnd.CustomFormat = LocalizationProperties.LocalizedShortDatePattern;
      _dateTimeStart.CustomFormat = LocalizationProperties.LocalizedShortDatePattern;

      var tooltip = new ToolTip();

      _rbCLassicPDFWorkout.Text = Localization.Application.Workout_PDFWorkout;
      _rbLanvaRioWorkout.Text = Localization.Application.Workout_LanvaRioWorkout;

      tooltip.SetToolTip(_rbCLassicPDFWorkout, Localization.Application.Workout_PDFWorkoutTooltip);
      tooltip.SetToolTip(_rbLanvaRioWorkout, Localization.Application.Workout_LanvaRioWorkoutTooltip);
    }

    public Customer Customer { get; set; }

    public DateTime Start
    {
      get { return _dateTimeStart.Value; }
      set
      {
        // DateTime.MinValue counts as "no date", and the pickers are left unchanged.
        if (value == DateTime.MinValue)
          return;

        // The old start is captured before the picker changes so CalculateEndDate can carry the
        // old span over to the new start.
        var oldStartDate = _dateTimeStart.Value;
        _dateTimeStart.Value = value;
        _dateTimeEnd.Value = CalculateEndDate(oldStartDate);
      }
    }

    public DateTime End
    {
      get { return _dateTimeEnd.Value; }
    }

    public DateTime LastWorkoutEnd
    {
      get { return _lastWorkoutEnd; }
      // Every assignment re-anchors the start, even if the value is unchanged.
      set
      {
        _lastWorkoutEnd = value;
        SetStartToNext();
      }
    }

    public string Title
    {
      get
      {
        return _tbTitle.Text;
      }
      set
      {
        _tbTitle.Text = value;
      }
    }

    public bool PrintTitle
    {
      get
      {
        return _cbPrintAsTitle.Checked;
      }
      set
      {
        _cbPrintAsTitle.Checked = value;
      }
    }

    private void _buttonToday_Click(object sender, EventArgs e)
    {
      SetStartToToDay();
    }

    private void SetStartToToDay()
    {
      var oldStartDate = _dateTimeStart.Value;
      _dateTimeStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
      _dateTimeEnd.Value = CalculateEndDate(oldStartDate);
    }

    /// <summary>
    /// Reads the already-updated start picker. With a customer whose CRM category resolves, the CRM
    /// supplies the end. Otherwise the span is shifted: for example, old start 1 Mar and end 31
    /// Mar, with new start 10 Mar, give 9 Apr, which is then passed through DayEnd.
    /// </summary>
    private DateTime CalculateEndDate(DateTime oldStartDate)
    {
      return Customer != null && EvmeVioApplication.Instance.CRM.GetCustomerCategory(Customer.CRMInformation.CRMCategoryId) != null
        ? Customer.CRMInformation.NextWorkoutEnd(_dateTimeStart.Value)
        : (_dateTimeStart.Value + (_dateTimeEnd.Value - oldStartDate)).DayEnd();
    }

    private void _buttonNext_Click(object sender, EventArgs e)
    {
      SetStartToNext();
    }

    public int Level
    {
      get
      {
        // Radios are checked from 0 to 2, and any other state, including none checked, reads as 3.
        if (_radio0.Checked)
          return 0;
        if (_radio1.Checked)
          return 1;
        if (_radio2.Checked)
          return 2;
        return 3;
      }
      set
      {
        // Values outside 0–3 are ignored and keep the current selection.
        switch (value)
        {
          case 0:
            _radio0.Checked = true;
            break;
          case 1:
            _radio1.Checked = true;
            break;
          case 2:
            _radio2.Checked = true;
            break;
          case 3:
            _radio3.Checked = true;
            break;
        }
      }
    }

    /// <summary>
    /// Dates are cut to midnight, so the 23:59:59 set by the month buttons is not carried over.
    /// Block uses a nested initializer, so it fills the instance the Workout constructor created
    /// rather than a new one.
    /// </summary>
    public Application.Workout.Workout WorkoutData
    {
      get
      {
        return new Application.Workout.Workout
        {
          StartDate = _dateTimeStart.Value.Date,
          EndDate = _dateTimeEnd.Value.Date,
          Trainingslevel = new TrainingslevelParamSet
          {
            Trainingslevel = Level
          },
          Block =
          {
            Name = _tbTitle.Text,
            Start = _dateTimeStart.Value.Date,
            End = _dateTimeEnd.Value.Date
          }
        };
      }
    }

    private void _button1M_Click(object sender, EventArgs e)
    {
      // Counts from the start, not the current end. AddMonths clamps to the last valid day, so 31
      // Jan plus one month gives 28 or 29 Feb.
      DateTime time = _dateTimeStart.Value.AddMonths(1);
      _dateTimeEnd.Value = new DateTime(time.Year, time.Month, time.Day, 23, 59, 59);
    }

    private void _button2M_Click(object sender, EventArgs e)
    {
      SetEndTo3Months();
    }

    /// <summary>
    /// Backs the button labelled "+3"; the "+6" button adds six months the same way.
    /// </summary>
    private void SetEndTo3Months()
    {
      DateTime time = _dateTimeStart.Value.AddMonths(3);
      _dateTimeEnd.Value = new DateTime(time.Year, time.Month, time.Day, 23, 59, 59);
    }

    private void _button4M_Click(object sender, EventArgs e)
    {
      DateTime time = _dateTimeStart.Value.AddMonths(6);
      _dateTimeEnd.Value = new DateTime(time.Year, time.Month, time.Day, 23, 59, 59);
    }

    private void SetStartToNext()
    {
      var oldStartDate = _dateTimeStart.Value;
      // Example: a last end of 30 Apr 23:59 makes the start 1 May 00:00.
      DateTime lastDayPlus1 = _lastWorkoutEnd.AddDays(1);
      _dateTimeStart.Value = new DateTime(lastDayPlus1.Year, lastDayPlus1.Month, lastDayPlus1.Day, 0, 0, 0);
      _dateTimeEnd.Value = CalculateEndDate(oldStartDate);
    }

    private void _buttonSameDay_Click(object sender, EventArgs e)
    {
      // Makes a one-day plan ending at midnight of the start day, without the 23:59:59 used
      // elsewhere.
      _dateTimeEnd.Value = _dateTimeStart.Value.Date;
    }

    private void evmeVioToolbarButtonEmptyWorkout_Click(object sender, EventArgs e)
    {
      _creationType = WorkoutCreationType.Empty;
      // Runs Close on the control's UI thread with this control as sender; the host reads
      // CreationType from it.
      Invoke(Close, new object[] { this, new EventArgs() });
    }

    private void evmeVioToolbarButtonWorkoutFromTemplate_Click(object sender, EventArgs e)
    {
      _creationType = WorkoutCreationType.Template;
      Invoke(Close, new object[] { this, new EventArgs() });
    }

    /// <summary>
    /// A public delegate field that the host assigns to learn when a creation button was pressed.
    /// </summary>
    public EventHandler Close;
  }
}
