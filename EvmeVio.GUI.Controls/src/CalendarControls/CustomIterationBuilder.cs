/*
 * Hosts one recurrence panel per kind (daily, weekly, monthly, yearly) in the same spot and shows
 * only the one picked in the combo box, beside the end-of-range options and the Ok and Cancel
 * buttons. Setting IterationTemplate hands the template to every panel and selects its kind and
 * end date. Reading it asks the visible panel for a template and adds the end date. Ok and Cancel
 * only raise OkayClicked and CanceledClicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.CalendarSync;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public partial class CustomIterationBuilder : UserControl
    {
        /// <summary>
        /// Panels in combo-box order, so a combo index picks its panel directly.
        /// </summary>
        private readonly List<CustomIterationBuilderControl> _panels = new List<CustomIterationBuilderControl>(4);
        /// <summary>
        /// The visible panel; the selection handler hides it before switching, so it must not be
        /// null whenever the combo box selection changes.
        /// </summary>
        private CustomIterationBuilderControl _activePanel;
        private CustomIterationTemplate _iterationTemplate;

        public CustomIterationBuilder()
        {
            InitializeComponent();
            InitializeGui();
            SetControls();
        }

        public event EventHandler OkayClicked;
        public event EventHandler CanceledClicked;

        public CustomIterationTemplate IterationTemplate 
        { 
            // Replaces the cached template with a fresh one from the visible panel on every read;
            // EndDate is DateTime.MinValue unless 'repeat until' is checked, the same value
            // SetControls reads as no end date.
            get
            {
                if (_iterationTemplate == null) _iterationTemplate = new CustomIterationTemplate();
                _iterationTemplate = _activePanel.GetIterationTemplate();
                _iterationTemplate.EndDate = _radioButtonSelectEnddate.Checked ? _dateTimePickerEndDate.Value : DateTime.MinValue;
                return _iterationTemplate; 
            }
            set 
            { 
                // Re-running InitializeGui resets the combo box to daily before SetControls
                // selects the template's kind.
                _iterationTemplate = value; 
                InitializeGui();
                SetControls();
            }
            }

        private void SetControls()
        {
            // A null template is replaced by an empty one, so the controls are filled from its
            // defaults.
            if (_iterationTemplate == null)
            {
                _iterationTemplate = new CustomIterationTemplate();
            }

            // IterationTypeValue is one-based against the combo list: 3 selects index 2, the
            // monthly entry; 0 or less keeps the current selection.
            if (_iterationTemplate.IterationTypeValue > 0)
            {
                _comboBoxIterationType.SelectedIndex = _iterationTemplate.IterationTypeValue - 1;
            }

            // Each panel gets the template, whether or not it is the one shown.
            foreach (CustomIterationBuilderControl builderControl in _panels)
            {
                builderControl.SetIterationTemplate(_iterationTemplate);
            }
            
			if (_iterationTemplate.EndDate != DateTime.MinValue)
			{
				_radioButtonSelectEnddate.Checked = true;
				_dateTimePickerEndDate.Value = _iterationTemplate.EndDate;
				return;
			}

			// Without an end date the picker is pre-set to one month from now, ready if the user
			// switches to 'repeat until'.
			_radioButtonSelectEnddate.Checked = false;
			_dateTimePickerEndDate.Value = DateTime.Now.AddMonths(1);
        }

        private void InitializeGui()
        {
            // All panels share the daily panel's position, as only one is visible at a time.
            _panelWeekly.Location = _panelDaily.Location;
            _panelMonthly.Location = _panelDaily.Location;
            _panelYearly.Location = _panelDaily.Location;
            Height = 500;

            _panelHeader.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull);

            _panels.AddRange(new CustomIterationBuilderControl[]{_panelDaily, _panelWeekly, _panelMonthly, _panelYearly});
            // Set before the combo box is filled and selected, because the selection handler
            // dereferences it.
            _activePanel = _panels[0];

            _labelIterationType.Text = Localization.Application.CustomIterationBuilder_Repeat;
            _radioButtonNoEnddate.Text = Localization.Application.CustomIterationBuilder_NoEndDate;
            _radioButtonEndNumber.Text = Localization.Application.CustomIterationBuilder_Create;
            _radioButtonSelectEnddate.Text = Localization.Application.CustomIterationBuilder_RepeatUntil;
            label5.Text = Localization.Application.CustomIterationBuilder_Appointments;
            _headlineLabelRange.Text = Localization.Application.CustomIterationBuilder_Range;
            _headlineLabelIterationType.Text = Localization.Application.CustomIterationBuilder_IterationScheme;
            _buttonCancel.Text = Localization.Common.Cancel;
            _buttonSave.Text = Localization.Common.Ok;
            FillComboBoxIterationType();

            // Selecting index 0 raises the selection handler, which shows the daily panel.
            _comboBoxIterationType.SelectedIndex = 0;
        }

        private void FillComboBoxIterationType()
        {
            // Clear drops the designer's plain-string items; each new entry carries a localized
            // display text and its IterationType value.
            _comboBoxIterationType.Items.Clear();
            _comboBoxIterationType.Items.Add(new ListDisplayItem<IterationType>(Localization.Common.Daily, IterationType.Daily));
            _comboBoxIterationType.Items.Add(new ListDisplayItem<IterationType>(Localization.Common.Weekly, IterationType.Weekly));
            _comboBoxIterationType.Items.Add(new ListDisplayItem<IterationType>(Localization.Common.Monthly, IterationType.Monthly));
            _comboBoxIterationType.Items.Add(new ListDisplayItem<IterationType>(Localization.Common.Yearly, IterationType.Yearly));
        }

        private void ComboBoxIterationTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // The old panel is hidden first, so a negative index (no selection) leaves no panel
            // visible.
            _activePanel.Visible = false;
            if (_comboBoxIterationType.SelectedIndex < 0)
            {
                return;
            }

            _activePanel = _panels[_comboBoxIterationType.SelectedIndex];
            _activePanel.Visible = true;
        }

        private void RadioButtonEndNumberCheckedChanged(object sender, EventArgs e)
        {
            _numericUpDownEndDateCount.Enabled = _radioButtonEndNumber.Checked;
        }

        private void RadioButtonSelectEnddateCheckedChanged(object sender, EventArgs e)
        {
            _dateTimePickerEndDate.Enabled = _radioButtonSelectEnddate.Checked;
        }

        private void ButtonSaveClick(object sender, EventArgs e)
        {
            if (OkayClicked != null)
            {
                OkayClicked(this, new EventArgs());
            }
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            if (CanceledClicked != null)
            {
                CanceledClicked(this, new EventArgs());
            }
        }
    }
}
