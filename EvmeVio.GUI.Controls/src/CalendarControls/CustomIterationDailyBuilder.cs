/*
 * Edits a daily recurrence: either every N days or every work day, Monday to Friday. The template
 * passed in is wrapped in a DailyIterationTemplate, whose fields load the radio buttons and
 * interval, and UpdateIterationTemplate writes the controls back when the host asks for the
 * template.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.CalendarSync;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public partial class CustomIterationDailyBuilder : CustomIterationBuilderControl<DailyIterationTemplate>
    {
        public CustomIterationDailyBuilder()
        {
            InitializeComponent();
        }

        public override void SetIterationTemplate(CustomIterationTemplate iterationTemplate)
        {
            IterationTemplateWrapper = new DailyIterationTemplate(iterationTemplate);
            SetControls(IterationTemplateWrapper);
        }

        public override void SetControls(IterationTemplateWrapper iterationTemplate)
        {
            // Any other wrapper type goes to the base method, which does nothing.
            if (iterationTemplate is DailyIterationTemplate)
            {
                SetControls((DailyIterationTemplate)iterationTemplate);
                return;
            }
            base.SetControls(iterationTemplate);
        }

        protected void SetControls(DailyIterationTemplate iterationTemplate)
        {
            // For a non-daily template the controls keep their current state, by default every 1
            // day.
            if (iterationTemplate.IterationType != IterationType.Daily)
            {
                return;
            }

            // Any work-day flag selects the work-day option; the interval is then not loaded.
            if (iterationTemplate.WorkDays != WorkDay.None)
            {
                _radioButtonWorkDay.Checked = true;
                return;
            }

            _radioButtonDaily.Checked = true;
            // NumericUpDown throws for values outside Minimum to Maximum, which the designer
            // leaves at 0 to 100.
            _numericUpDownDailyIteration.Value = iterationTemplate.Interruption;
        }

        /// <summary>
        /// Always marks the template as daily; only the field for the checked option is written,
        /// except that the daily option also clears the work days.
        /// </summary>
        protected override void UpdateIterationTemplate()
        {
            IterationTemplateWrapper.IterationType = IterationType.Daily;

            if (_radioButtonDaily.Checked)
            {
                IterationTemplateWrapper.Interruption = (int)_numericUpDownDailyIteration.Value;
                IterationTemplateWrapper.WorkDays = WorkDay.None;
            }
            if (_radioButtonWorkDay.Checked)
            {
                IterationTemplateWrapper.WorkDays = WorkDay.Monday | WorkDay.Tuesday | WorkDay.Wednesday | WorkDay.Thursday | WorkDay.Friday;
            }
        }

        private void RadioButtonDailyCheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons in one container raise CheckedChanged on both check and uncheck, so
            // the interval box follows the daily option either way.
            _numericUpDownDailyIteration.Enabled = _radioButtonDaily.Checked;
        }
    }
}
