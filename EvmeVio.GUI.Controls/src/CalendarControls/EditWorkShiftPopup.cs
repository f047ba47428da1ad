/*
 * Edits a work shift's start time, end time and category, either embedded directly or hosted in a
 * Popup. The public properties read and write the two time pickers and the category combo box.
 * When an application instance exists, the constructors localize the labels and fill the combo
 * box, then set _isInitialized so that only later selection changes react. Outside popup mode,
 * picking a category derives the end time from the begin time plus the category's default
 * duration, until the user types into a picker. The Done button or the Enter key raises
 * SavedClicked.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public partial class EditWorkShiftPopup : UserControl
    {
        #region Fields

        private bool _isInitialized;
        /// <summary>
        /// Set by a key press in either picker. Once true, category changes stop overwriting the
        /// end time.
        /// </summary>
        private bool _isEndTimeManualyChanged;
        /// <summary>
        /// Only set by the constructor that takes a category. When true,
        /// ComboBoxCategorySelectedIndexChanged never recomputes the end time.
        /// </summary>
        private bool _isPopup;

        #endregion

        #region EventHandlers

        public event EventHandler SavedClicked;

        #endregion

        #region Properties

        public DateTime Begin
        {
            get { return _dateTimePickerFrom.Value; }
            set { _dateTimePickerFrom.Value = value; }
        }

        public DateTime End
        {
            get { return _dateTimePickerTo.Value; }
            set { _dateTimePickerTo.Value = value; }
        }
        public WorkShiftCategory Category
        {
            get
            {
                // Callers get WorkShiftCategory.Empty instead of null when nothing is selected.
                if(_comboBoxCategory.SelectedItem == null)
                {
                    return WorkShiftCategory.Empty;
                }
                return (WorkShiftCategory) _comboBoxCategory.SelectedItem;
            }
            set { _comboBoxCategory.SelectedItem = value; }
        }
        #endregion

        #region Constructors and Destructors

        public EditWorkShiftPopup()
        {
            InitializeComponent();
            // Without an application instance, the localized texts and the category list are
            // skipped and the designer defaults stay in place.
            if (EvmeVioApplication.Instance != null)
            {
                Init();
            }
            _topPanel.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Color100);

            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            // Empty goes first, so index 0, which the Load handler selects by default, is the
            // empty category.
            _comboBoxCategory.Items.Add(WorkShiftCategory.Empty);
            _comboBoxCategory.Items.AddRange(EvmeVioApplication.Instance.CalendarManager.WorkShiftCategoryConfiguration.Categories.ToArray());

            // Set last so that a selection change raised during construction is ignored by the
            // category handler.
            _isInitialized = true;

        }

        public EditWorkShiftPopup(WorkShiftCategory selectedCategory)
        {
            // Set before InitializeComponent and before the category is selected, so the automatic
            // end-time logic is off from the start.
            _isPopup = true;
            InitializeComponent();
            if (EvmeVioApplication.Instance != null)
            {
                Init();
            }
            _topPanel.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Color100);

            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            _comboBoxCategory.Items.Add(WorkShiftCategory.Empty);
            _comboBoxCategory.Items.AddRange(EvmeVioApplication.Instance.CalendarManager.WorkShiftCategoryConfiguration.Categories.ToArray());
            _comboBoxCategory.SelectedItem = selectedCategory;

            _isInitialized = true;
        }


        #endregion

        #region Misc Methods

        void Init()
        {
            _buttonClose.Text = EvmeVio.Localization.Common.ButtonDone;
            _labelFrom.Text = EvmeVio.Localization.Common.From;
            _labelTo.Text = EvmeVio.Localization.Common.To;
            _labelIteration.Text = EvmeVio.Localization.Common.Category;
            _labelWarning.Text = EvmeVio.Localization.Common.WarningEnddateBeforeStartdate;
        }

        #endregion

        #region Events

        private void DateTimePickerValueChanged(object sender, EventArgs e)
        {
            // Shows or hides the warning icon and text together, depending on whether begin is
            // later than end.
            if (_dateTimePickerFrom.Value > _dateTimePickerTo.Value)
            {
                _pictureBoxWarning.Visible = true;
                _labelWarning.Visible = true;
            }
            else
            {
                _pictureBoxWarning.Visible = false;
                _labelWarning.Visible = false;
            }

            if (_dateTimePickerFrom.Value.Date != _dateTimePickerTo.Value.Date)
            {
                // Moves end onto begin's date and keeps end's time of day. For example, begin on
                // day D at 08:00 and end on day D+1 at 17:30 gives end on day D at 17:30.
                _dateTimePickerTo.Value = _dateTimePickerFrom.Value.Date + (_dateTimePickerTo.Value - _dateTimePickerTo.Value.Date);
            }
        }

        private void EditWorkShiftPopupLoad(object sender, EventArgs e)
        {
            // The top panel and Done button are shown only when the direct parent is a Popup.
            if (Parent != null && Parent is Popup)
            {
                _topPanel.Visible = true;
                _buttonClose.Visible = true;
            }
            // Runs after _isInitialized is set, so in non-popup mode this default selection also
            // triggers the end-time calculation.
            if (_comboBoxCategory.Items.Count > 0 && _comboBoxCategory.SelectedIndex < 0)
            {
                _comboBoxCategory.SelectedIndex = 0;
            }
        }

        private void ButtonCloseClick(object sender, EventArgs e)
        {
            if (SavedClicked != null)
                SavedClicked(this, new EventArgs());
        }


        private void ComboBoxCategorySelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isInitialized) return;

            if (!_isPopup && !_isEndTimeManualyChanged)
            {
                // Begin plus the default duration. If that crosses midnight, end is clamped to
                // 23:59 of begin's day. For example, 20:00 plus 6 hours gives 23:59, while 08:00
                // plus 8 hours gives 16:00.
                DateTime endTime = _dateTimePickerFrom.Value + Category.DefaultDuration;
                _dateTimePickerTo.Value = endTime.Date != _dateTimePickerFrom.Value.Date
                                          ? _dateTimePickerFrom.Value.Date.AddDays(1).AddMinutes(-1)
                                          : endTime;
            }
        }

        private void DateTimePickerToKeyPress(object sender, KeyPressEventArgs e)
        {
            _isEndTimeManualyChanged = true;
        }

        private void DateTimePickerKeyDown(object sender, KeyEventArgs e)
        {
            // Enter reaches here from the begin picker's KeyDown and the end picker's KeyUp, and
            // it raises the same event as the Done button.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (SavedClicked != null)
                    SavedClicked(this, new EventArgs());
            }
        }

        private void ComboBoxCategoryDropDown(object sender, EventArgs e)
        {
            // Auto close of the hosting Popup is suspended while the drop-down list is open.
            if (Parent is Popup)
            {
                (Parent as Popup).AutoClose = false;
            }
        }

        private void ComboBoxCategoryDropDownClosed(object sender, EventArgs e)
        {
            // Restores auto close once the drop-down list has closed.
            if (Parent is Popup)
            {
                (Parent as Popup).AutoClose = true;
            }
        }

        #endregion
    }
}
