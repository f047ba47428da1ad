/*
 * Edits one workout period: its title, goal, start and end dates, a color, and optional start and
 * end reminders, each with a type and a user text. Callers should set AllowedPeriodType first,
 * because it picks the headline, the button captions, the quick-add offsets and the default color,
 * and the WorkoutPeriodData setter reads it. DateRangeFrom and DateRangeTo bound both pickers.
 * Assigning WorkoutPeriodData loads an existing period; reading it writes the current control
 * values back into the held object. The selection buttons store CreationType and then raise Close,
 * and the detail button raises DetailViewSelected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Scheduling
{
    public partial class PeriodDataControl : UserControl
    {
        /// <summary>
        /// Creation Type of workout override in parents because of dialog close handling
        /// </summary>
        public NewWorkoutScheduleControl.WorkoutCreationType CreationType { get; private set; }

        #region properties 

        /// <summary>
        /// Not all plans have detail selection
        /// </summary>
        public bool HideDetailViewButton { get; set; }

        /// <summary>
        /// Reminder configuration a local copy for control
        /// </summary>
        private ReminderConfig _reminderConfiguration;

        /// <summary>
        /// should be close to fast allow functions for modal dialog
        /// </summary>
        public EventHandler Close;
        
        /// <summary>
        /// Allowed period Type Define the creation Process
        /// </summary>
        private PeriodTypes _allowedPeriodType;

        /// <summary>
        /// Headline of the period group
        /// </summary>
        public string Title
        {
            // The AllowedPeriodType and WorkoutPeriodData setters both overwrite this text through
            // CreatePeriodTitle, so a Title set before either of them is replaced.
            get { return _groupTitle.Text; }
            set { _groupTitle.Text = value; }
        }

        /// <summary>
        /// Period type edited by this control
        /// </summary>
        public PeriodTypes AllowedPeriodType
        {
            get { return _allowedPeriodType; }
            set
            {
                _allowedPeriodType = value;
                // The headline follows the period type and the CRM schedule setting; see
                // CreatePeriodTitle.
                _groupTitle.Text = CreatePeriodTitle();
                // In CRM schedule mode a macrocycle gets the new-plan caption and the other types
                // get the new-period caption; outside that mode every type shows the plain
                // new-period caption.
                this.evmeVioToolbarButtonEmptySchedule.Text = (EvmeVio.Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule) ? ((value == PeriodTypes.Makro) ? Localization.Application.PeriodDataControl_NewCRMPlan : Localization.Application.PeriodDataControl_NewCRMPeriod) : Localization.Application.PeriodDataControl_NewPeriod;
                // Sets the quick-add offsets and the enabled state of the template button for this
                // type.
                ConfigureButtons();
                // Replaces the panel color with the type's default even if a color was already
                // loaded, so assign the period data after the type.
                SetColor();    
            }
        }

        // the workoutperiod data to manipulate in control
        private WorkoutPeriodData _data;

        /// <summary>
        /// The getter copies every editor value into the held object on each read and returns that
        /// same instance, so a caller's reference to it changes whenever the property is read
        /// again.
        /// </summary>
        public WorkoutPeriodData WorkoutPeriodData
        {
            get
            {
                // _data can be null on new objects 
                if (_data == null)
                {
                    // Created lazily with a fresh id; later reads reuse this object, so the id
                    // stays the same for a new period.
                    _data = new WorkoutPeriodData()
                    {
                        PeriodId = ApplicationHelperTools.CreateId()
                    };
                }

                // fill in data from data controls
                _data.Title = _tbTitle.Text;
                _data.Goal = _tbGoal.Text;
                // Only the date parts are stored; any time of day in the pickers is dropped.
                _data.StartDate = _dateTimeStart.Value.Date;
                _data.EndDate = _dateTimeEnd.Value.Date;
                _data.PeriodType = (int)AllowedPeriodType;
                // White counts as no chosen color and is stored as Gray_20. ToHtml writes either a
                // color name or #RRGGBB, so the alpha that SetColor applies is not part of the
                // stored string.
                _data.Color = ColorTranslator.ToHtml(_colorPanel.BackColor == Color.White ? EvmeVioStyle.Gray_20 : _colorPanel.BackColor);
                _data.CreateStartReminder = checkBoxCreateStartReminder.Checked;
                _data.CreateEndReminder = checkBoxCreateEndReminder.Checked;
        
                // Reads the enum value from the selected SimpleTextListItem, or WorkoutReminder
                // when nothing is selected.
                _data.StartReminderType = GetSelectedReminderType(ref this._cbItemTypeStart);

                _data.EndReminderType = GetSelectedReminderType(ref this._cbItemTypeEnd);
                
                // The user titles are stored even when the reminder is off or its type is not
                // user-defined.
                _data.UserStartReminderTitle = _tbMiscItemTextStart.Text;
                _data.UserEndReminderTitle = _tbMiscItemTextEnd.Text;

     
                return _data;   
            }
            set
            {
                // Assigning null only drops the reference: the controls keep their values, and the
                // next read creates a new object with a new id.
                _data = value;

                if (_data != null)
                {
                    // An existing period cannot be rebuilt from a template, so only the
                    // empty-schedule button stays usable, and it gets an edit caption.
                    this.evmeVioToolbarButtonTemplate.Enabled = false;
                    this.evmeVioToolbarButtonEmptySchedule.Enabled = true;
                    this.evmeVioToolbarButtonEmptySchedule.Text = (EvmeVio.Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule) ? ((AllowedPeriodType == PeriodTypes.Makro) ?Localization.Application.PeriodDataControl_EditCRMPlan :Localization.Application.PeriodDataControl_EditCRMPeriod) : Localization.Application.PeriodDataControl_EditPeriod;

                    _tbGoal.Text = _data.Goal ?? string.Empty;
                    _tbTitle.Text = _data.Title ?? string.Empty;
                    // DateTimePicker throws ArgumentOutOfRangeException for values outside MinDate
                    // and MaxDate, so the stored dates must lie within DateRangeFrom and
                    // DateRangeTo.
                    _dateTimeStart.Value = _data.StartDate;
                    // An end before the start is shown as the start date.
                    _dateTimeEnd.Value = _data.EndDate >= _data.StartDate ? _data.EndDate : _data.StartDate;
                    // An empty stored color is replaced by SetColor at the end of this block.
                    _colorPanel.BackColor = ColorTranslator.FromHtml(_data.Color);
                    _groupTitle.Text = CreatePeriodTitle();

                    // Setting Checked raises CreateReminderCheckBox_CheckedChanged. The lines
                    // below then set the visibility of the text box again from the stored type.
                    _cbItemTypeStart.Visible = checkBoxCreateStartReminder.Checked = _data.CreateStartReminder;

                    _cbItemTypeEnd.Visible = checkBoxCreateEndReminder.Checked = _data.CreateEndReminder;

                    // The combo index is the numeric enum value; see SetSelectedReminderType.
                    SetSelectedReminderType(ref _cbItemTypeStart, this._data.StartReminderType);
                    SetSelectedReminderType(ref _cbItemTypeEnd, this._data.EndReminderType);

                        
                    _tbMiscItemTextStart.Text = _data.UserStartReminderTitle;
                    _tbMiscItemTextStart.Visible = _data.StartReminderType == PeriodReminderTypes.UserDefinedReminder && checkBoxCreateStartReminder.Checked;

                    _tbMiscItemTextEnd.Text = _data.UserEndReminderTitle;
                    _tbMiscItemTextEnd.Visible = _data.EndReminderType == PeriodReminderTypes.UserDefinedReminder && checkBoxCreateEndReminder.Checked;

                    // The detail button is shown only for micro- and mesocycles outside CRM
                    // schedule mode, and only when a handler is attached, HideDetailViewButton is
                    // false and the application flag allows detailed planning.
                    _buttonDetail.Visible = (AllowedPeriodType == PeriodTypes.Mikro ||
                                            AllowedPeriodType == PeriodTypes.Meso) && 
                                            (!EvmeVio.Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule  &&  DetailViewSelected != null && !HideDetailViewButton &&
                                             (bool) EvmeVioApplication.Instance["canPlanDetailedWorkout"]);
                    // SetColor runs only when no color is stored. For micro-, meso- and
                    // macrocycles it then sets the standard color of the period type.
                    if (string.IsNullOrEmpty(_data.Color))
                        SetColor();
                }
            }
        }

        /// <summary>
        /// Uses the enum value directly as the item index. This matches the fill order of
        /// FillReminderTypeComboBox when the enum values run from zero without gaps.
        /// </summary>
        private void SetSelectedReminderType(ref ComboBox itemTypeComboBox, PeriodReminderTypes reminderType)
        {
            if (itemTypeComboBox == null || itemTypeComboBox.Items == null)
            { return; }

            if (itemTypeComboBox.Items.Count >= (int) reminderType)
                itemTypeComboBox.SelectedIndex = (int) reminderType;
        }

        /// <summary>
        /// Expects SimpleTextListItem entries; the constructor replaces the designer's plain
        /// strings with them before this is used.
        /// </summary>
        private PeriodReminderTypes GetSelectedReminderType(ref ComboBox itemTypeComboBox)
        {
            if (itemTypeComboBox == null || itemTypeComboBox.SelectedItem == null)
            { return PeriodReminderTypes.WorkoutReminder; }

            return (PeriodReminderTypes)((SimpleTextListItem)itemTypeComboBox.SelectedItem).DataObject;

        }

        /// <summary>
        /// Start of Period
        /// </summary>
        public DateTime Start
        {
            // Returns the date part only, even though the picker may hold a time.
            get { return _dateTimeStart.Value.Date; }
            set
            {
                // DateTime.MinValue leaves the pickers unchanged, but the end check below still
                // runs.
                if (value != DateTime.MinValue)
                {
                    // Only the lower bound is clamped here, so MaxDate must already allow the
                    // value.
                    if (value < _dateTimeStart.MinDate)
                    {
                        value = _dateTimeStart.MinDate;
                    }

                    _dateTimeStart.Value = value;

                    if (AllowedPeriodType == PeriodTypes.Mikro)
                    {
                        // A microcycle lasts seven inclusive days: a start of 1 March gives an end
                        // of 7 March, capped at the start picker's MaxDate by comparing ticks.
                        _dateTimeEnd.Value = new DateTime(Math.Min(_dateTimeStart.Value.AddDays(6).Ticks, _dateTimeStart.MaxDate.Ticks));

                        // Guards against the cap placing the end before the start.
                        if (_dateTimeEnd.Value < _dateTimeStart.Value)
                        {
                            _dateTimeEnd.Value = _dateTimeStart.Value;
                        }
                    }
                    // Same visibility rule as in the WorkoutPeriodData setter, but it reads the
                    // reminder configuration cached in the constructor.
                    _buttonDetail.Visible = (AllowedPeriodType == PeriodTypes.Mikro ||
                                            AllowedPeriodType == PeriodTypes.Meso) && DetailViewSelected != null &&
                                            !HideDetailViewButton && ((bool)EvmeVioApplication.Instance["canPlanDetailedWorkout"]) && !_reminderConfiguration.UseWorkoutPeriodsAsCRMSchedule;
                }

                // Example: start 10 May and end 1 May give End = 10 August, through the End
                // setter.
                if (End < Start)
                {
                    End = Start.AddMonths(3).Date;
                }
            }
        }

        /// <summary>
        /// End of Period
        /// </summary>
        /// 
        public DateTime End
        {
            get { return _dateTimeEnd.Value.Date; }
            set
            {
                // An end before the start becomes three months after the start; AddMonths clamps
                // the day, so 31 January gives 30 April in a non-leap year.
                if (value < Start)
                {
                    value = Start.AddMonths(3).Date;
                }

                // Values past the end picker's MaxDate are cut to MaxDate before they are
                // assigned.
                if (_dateTimeEnd.MaxDate < value)
                {
                    value = _dateTimeEnd.MaxDate;
                }

                _dateTimeEnd.Value = value;
            }
        }

        /// <summary>
        /// Limiter for set Date ranges of periodic end dates, date is inclusive
        /// </summary>
        /// 
        public DateTime DateRangeTo { get { return _dateTimeEnd.MaxDate; }
            // DateTime.MinValue means no limit and is ignored. Values up to two years after
            // MinValue leave MaxDate unchanged but still pull back the end date below.
            set
            {
                if (value == DateTime.MinValue)
                { return; }

                if (value > DateTime.MinValue.AddYears(2))
                {
                    // Limits past ApplicationHelperTools.DateTimeMaxValue are capped at it for
                    // both pickers.
                    if (value > ApplicationHelperTools.DateTimeMaxValue)
                    {
                        _dateTimeStart.MaxDate = ApplicationHelperTools.DateTimeMaxValue;
                        _dateTimeEnd.MaxDate = ApplicationHelperTools.DateTimeMaxValue;
                    }
                    else
                    {
                        _dateTimeEnd.MaxDate = value;
                        _dateTimeStart.MaxDate = value;
                    }
                }

                // An end date later than the new limit is pulled back to it.
                if (_dateTimeEnd.Value.Date > value)
                {
                    _dateTimeEnd.Value = value;
                }

                // When the end lies before the start, it becomes start plus six days if that fits
                // under MaxDate, otherwise the start. For example, a start of 1 June with a
                // maximum of 30 June gives 7 June.
                if (_dateTimeEnd.Value.Date < _dateTimeStart.Value)
                {
                    _dateTimeEnd.Value = _dateTimeStart.Value.AddDays(6) <= _dateTimeEnd.MaxDate
                                             ? _dateTimeStart.Value.AddDays(6)
                                             : _dateTimeStart.Value;
                }
            }
        }

        /// <summary>
        /// Limiter for set Date ranges of periodic start dates, date is inclusive
        /// </summary>
        /// 
        public DateTime DateRangeFrom { get { return _dateTimeStart.MinDate; }
            set
            {
                // A lower bound more than 100 years ahead is replaced by the current time.
                if (value > DateTime.Now.AddYears(100))
                {
                    value = DateTime.Now;
                }

                // If the new minimum lies past the start picker's MaxDate, that maximum is moved
                // to two years from now; the end picker's MaxDate is not changed here.
                if (value > (_dateTimeStart.MaxDate))
                {
                    _dateTimeStart.MaxDate = DateTime.Now.AddYears(2);
                }

                // Only values past MinValue plus two years are applied as MinDate for both
                // pickers. The Begin button, which jumps the start to that bound, is enabled for
                // every type except macrocycles.
                if (value > DateTime.MinValue.AddYears(2))
                {
                    _dateTimeStart.MinDate = value;
                    _dateTimeEnd.MinDate = value;
                    _buttonBegin.Enabled = (this.AllowedPeriodType != PeriodTypes.Makro);
                }
                else
                {
                    _buttonBegin.Enabled = false;
                }

                // Today is hidden when the earliest allowed start lies after today, so
                // _buttonToday_Click stays within MinDate.
                _buttonToday.Visible = !(_dateTimeStart.MinDate.Date > DateTime.Now.Date);
            }
        }

        /// <summary>
        /// event loader for detail selection only need by certain detail periods
        /// </summary>
        /// 
        public event EventHandler DetailViewSelected;
 
        #endregion


        public PeriodDataControl()
        {
            InitializeComponent();

            // The initial gray is not white, so a new period stores this color rather than Gray_20
            // unless SetColor or the user changes it.
            _colorPanel.BackColor = EvmeVioStyle.Gray_40;

            if (DesignMode)
                return;

            // Localization
            _buttonDetail.Text = Localization.Application.PeriodDataControl_ButtonDetail;
            _group.Text = Localization.Application.PeriodDataControl_Valid;
            _labelStart.Text = Localization.Application.PeriodDataControl_Start;
            _buttonToday.Text = Localization.Common.Today;
            _labelToDate.Text = Localization.Application.PeriodDataControl_End;
            _groupTitle.Text = Localization.Application.PeriodDataControl_GroupTitle;
            _labelGoal.Text = Localization.Application.PeriodDataControl_Target;
            _labelColor.Text = Localization.Application.PeriodDataControl_Color;
            _labelTitle.Text = Localization.Application.PeriodDataControl_Title;

            // Replaces the designer's fixed date format with the localized short date pattern.
            _dateTimeEnd.Format = DateTimePickerFormat.Custom;
            _dateTimeEnd.CustomFormat = LocalizationProperties.LocalizedShortDatePattern;
            _dateTimeStart.Format = DateTimePickerFormat.Custom;
            _dateTimeStart.CustomFormat = LocalizationProperties.LocalizedShortDatePattern;
            _buttonBegin.Text = Localization.Application.PeriodDataControl_BeginButton;
            this.checkBoxCreateStartReminder.Text = Localization.Application.PeriodDataControl_CreateStartReminder;
            this.checkBoxCreateEndReminder.Text = Localization.Application.PeriodDataControl_CreateEndReminder;

            // This caption does not depend on the type yet; the AllowedPeriodType setter refines
            // it for macrocycles.
            this.evmeVioToolbarButtonEmptySchedule.Text = (EvmeVio.Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule) ? Localization.Application.PeriodDataControl_NewCRMPeriod : Localization.Application.PeriodDataControl_NewPeriod;
            this.evmeVioToolbarButtonTemplate.Text = (EvmeVio.Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule) ? Localization.Application.PeriodDataControl_CRMPeriodFromTemplate : Localization.Application.PeriodDataControl_PeriodFromTemplate;


            // Replaces the designer's string items with localized enum items, which
            // GetSelectedReminderType expects.
            FillReminderTypeComboBox(ref _cbItemTypeStart);
            FillReminderTypeComboBox(ref _cbItemTypeEnd);

            this.checkBoxCreateStartReminder.Visible = this.checkBoxCreateEndReminder.Visible = this._dateTimeEnd.Visible = this._labelToDate.Visible = this._buttonSameDay.Visible = this._buttonAdd1.Visible =
                this._buttonAdd2.Visible = this._buttonAdd3.Visible = true;

            // The reminder type and text controls start hidden unless their checkbox is already
            // checked.
            this._cbItemTypeEnd.Visible = this._tbMiscItemTextEnd.Visible = checkBoxCreateEndReminder.Checked;
            this._cbItemTypeStart.Visible = this._tbMiscItemTextStart.Visible = checkBoxCreateStartReminder.Checked;

            //local settings
            _reminderConfiguration = EvmeVio.Application.Reminder.Configuration.GetConfiguration(true);
        }

        /// <summary>
        /// Performce to fill the listbox for the main reminders
        /// </summary>
        /// <param name="ItemTypeComboBox"></param>
        private void FillReminderTypeComboBox(ref ComboBox ItemTypeComboBox)
        {
            // Adds one item per PeriodReminderTypes value, in Enum.GetValues order. Each item
            // carries the enum value as its data object and a text looked up under the
            // PeriodReminderTypesEnum_ prefix. The first item is then selected.
            ItemTypeComboBox.Items.Clear();

            foreach (var itemType in Enum.GetValues(typeof(PeriodReminderTypes)))
            {
                ItemTypeComboBox.Items.Add(new SimpleTextListItem(Localization.Tools.GetLocalizedSystemString(itemType.ToString(), "PeriodReminderTypesEnum_"), itemType));
            }

            ItemTypeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Configure Buttons from setting interval
        /// </summary>
        /// 
        private void ConfigureButtons()
        {
            // Each Tag is the offset that _buttonAdd1_Click adds to the start: months for
            // macrocycles and days otherwise. Any other period type leaves the buttons as they
            // are.
            switch (AllowedPeriodType)
            {
                case PeriodTypes.Makro:
                    // Macrocycle ends are 6, 8 or 12 months after the start.
                    _buttonAdd1.Text = "+6";
                    _buttonAdd1.Tag = 6;
                    _buttonAdd2.Text = "+8";
                    _buttonAdd2.Tag = 8;
                    _buttonAdd3.Text = "+12";
                    _buttonAdd3.Tag = 12;
                    _buttonAdd1.Visible = true;
                    _buttonAdd2.Visible = true;
                    _buttonAdd3.Visible = true;
                    this.evmeVioToolbarButtonTemplate.Enabled = true;
                    this.evmeVioToolbarButtonEmptySchedule.Enabled = true;
                    break;

                case PeriodTypes.Meso:
                    _buttonAdd1.Text = "+4";
                    // Mesocycle tags are weeks times seven minus one, so the inclusive end is the
                    // last day of week 4, 6 or 8: a start on the 1st with +4 ends on the 28th.
                    _buttonAdd1.Tag = 27;
                    _buttonAdd2.Text = "+6";
                    _buttonAdd2.Tag = 41;
                    _buttonAdd3.Text = "+8";
                    _buttonAdd3.Tag = 55;
                    _buttonAdd1.Visible = true;
                    _buttonAdd2.Visible = true;
                    _buttonAdd3.Visible = true;
                    this.evmeVioToolbarButtonTemplate.Enabled = false;
                    this.evmeVioToolbarButtonEmptySchedule.Enabled = true;
                    break;

                case PeriodTypes.Mikro:
                    _buttonAdd1.Text = "+7";
                    // Six days after the start gives seven inclusive days, the same rule the Start
                    // setter applies.
                    _buttonAdd1.Tag = 6;
                    _buttonAdd2.Text = string.Empty;
                    _buttonAdd3.Text = string.Empty;
                    _buttonAdd1.Visible = true;
                    _buttonAdd2.Visible = false;
                    _buttonAdd3.Visible = false;
                    this.evmeVioToolbarButtonTemplate.Enabled = false;
                    this.evmeVioToolbarButtonEmptySchedule.Enabled = true;
                    break;
            }
        }

        private void _colorPanel_MouseClick(object sender, MouseEventArgs e)
        {
            // The dialog opens with the current panel color; on cancel the panel keeps its color.
            _colorPicker.Color = _colorPanel.BackColor;

            if (_colorPicker.ShowDialog(this) == DialogResult.OK)
            {
                _colorPanel.BackColor = _colorPicker.Color;
            }
        }
       
        /// <summary>
        /// Creates period headline
        /// </summary>
        /// <returns></returns>
        private string CreatePeriodTitle()
        {
            // In CRM schedule mode only meso- and macrocycles get a headline, and a microcycle
            // gets an empty string.
            if (EvmeVio.Application.Reminder.Configuration.GetConfiguration(false).UseWorkoutPeriodsAsCRMSchedule)
            {
                switch (AllowedPeriodType)
                {
                    case PeriodTypes.Meso:
                        return Localization.Application.PeriodDataControl_CRMMesocycle;
                    case PeriodTypes.Makro:
                        return Localization.Application.PeriodDataControl_CRMMacrocycle;
                    default:
                        return string.Empty;
                }
            }

            switch (AllowedPeriodType)
            {
                case PeriodTypes.Mikro:
                    return Localization.Common.MicroCycle;
                case PeriodTypes.Meso:
                    return Localization.Common.MesoCycle;
                case PeriodTypes.Makro:
                    return Localization.Common.MacroCycle;
                default:
                    return string.Empty;
            }    
        }

        /// <summary>
        /// Set the standart colors
        /// </summary>
        private void SetColor()
        {
            // Higher levels get a more transparent product color: alpha 128 for a micro-, 64 for a
            // meso- and 25 for a macrocycle.
            switch (AllowedPeriodType)
            {
                case PeriodTypes.Mikro:
                    _colorPanel.BackColor = Color.FromArgb(128, EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull));
                    break;

                case PeriodTypes.Meso:
                    _colorPanel.BackColor = Color.FromArgb(64, EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull));
                    break;

                case PeriodTypes.Makro:
                    _colorPanel.BackColor = Color.FromArgb(25, EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull));
                    break;

            }
        }

        private void _buttonSameDay_Click(object sender, EventArgs e)
        {
            // Makes the period a single day.
            this._dateTimeEnd.Value = _dateTimeStart.Value.Date;
        }

        private void _buttonDetail_Click(object sender, EventArgs e)
        {
            if (DetailViewSelected != null)
            {
                DetailViewSelected(this, EventArgs.Empty);
            }
        }

        private void _buttonAdd1_Click(object sender, EventArgs e)
        {
            // Example: a mesocycle starting 3 March with the +4 button (tag 27) ends on 30 March.
            // A macrocycle starting 31 August with +6 ends on 28 February, because AddMonths
            // clamps the day.
            var toDate = (AllowedPeriodType == PeriodTypes.Makro)
                             ? _dateTimeStart.Value.AddMonths((int)((Button)sender).Tag)
                             : _dateTimeStart.Value.AddDays((int)((Button)sender).Tag);

            // Caps the result at the end picker's maximum so assigning it does not throw.
            if (toDate.Date > _dateTimeEnd.MaxDate)
            {
                toDate = _dateTimeEnd.MaxDate.Date;
            }

            _dateTimeEnd.Value = toDate;
        }

        private void _buttonToday_Click(object sender, EventArgs e)
        {
            _dateTimeStart.Value = DateTime.Now.Date;
        }

        private void _buttonBebin_Click(object sender, EventArgs e)
        {
            _dateTimeStart.Value = _dateTimeStart.MinDate;
        }

        private void CreateReminderCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by both checkboxes. The text box appears only when the reminder is on and its
            // type is user-defined.
            if(sender == checkBoxCreateStartReminder)
            {
                _cbItemTypeStart.Visible = checkBoxCreateStartReminder.Checked;
                _tbMiscItemTextStart.Visible = _cbItemTypeStart.SelectedIndex == (int) PeriodReminderTypes.UserDefinedReminder && checkBoxCreateStartReminder.Checked;
            }
            if (sender == checkBoxCreateEndReminder)
            {
                _cbItemTypeEnd.Visible = checkBoxCreateEndReminder.Checked;
                _tbMiscItemTextEnd.Visible = _cbItemTypeEnd.SelectedIndex == (int) PeriodReminderTypes.UserDefinedReminder && checkBoxCreateEndReminder.Checked;
            }
        }

        private void ReminderItemTypeComboboxSelectedIndexChanged(object sender, EventArgs e)
        {
            TextBox textBox = null;
            // Shared by both type combos; the sender selects which text box to update.
            if(sender == this._cbItemTypeEnd)
            {
                textBox = this._tbMiscItemTextEnd;
            }
            if(sender == this._cbItemTypeStart)
            {
                textBox = this._tbMiscItemTextStart;
            }

            var comboBox = sender as ComboBox;
            if (textBox != null && comboBox != null && comboBox.Items != null)
            {
                // The text box is shown only when its combo is visible, which keeps it hidden
                // while the reminder checkbox is off.
                textBox.Visible = comboBox.SelectedIndex == (int) PeriodReminderTypes.UserDefinedReminder && comboBox.Visible;
            }
        }

        /// <summary>
        /// Selection good trigger specific event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void evmeVioToolbarButtonEmptySchedule_Click(object sender, EventArgs e)
        {
            // CreationType is set before Close is raised so that the Close handler reads the new
            // value.
            CreationType = NewWorkoutScheduleControl.WorkoutCreationType.Empty;

            Invoke(Close, this, new EventArgs());
        }

        /// <summary>
        /// from template creation event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvmeVioToolbarButtonTemplate_Click(object sender, EventArgs e)
        {
            // Same flow as the empty-schedule button, but it records template creation; the button
            // is enabled only for a new macrocycle.
            CreationType = NewWorkoutScheduleControl.WorkoutCreationType.Template;

            Invoke(Close, this, new EventArgs());
        }
    }

}
