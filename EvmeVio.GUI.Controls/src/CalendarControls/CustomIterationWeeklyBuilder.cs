/*
 * Keeps a weekly recurrence template in sync with a row of seven day toggle buttons and an
 * interval spinner. SetIterationTemplate wraps the incoming template, stores it as
 * IterationTemplateWrapper and pushes its values into the controls. UpdateIterationTemplate writes
 * the control state back into that same wrapper, so the wrapper must be set first. Selected days
 * live as combined WorkDay flag values in WorkDays.
 */
using System.Windows.Forms;
using EvmeVio.Application.Calendar;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public partial class CustomIterationWeeklyBuilder : CustomIterationBuilderControl<WeeklyIterationTemplate>
    {
        
        public CustomIterationWeeklyBuilder()
        {
            InitializeComponent();
        }

        public override void SetIterationTemplate(CustomIterationTemplate iterationTemplate)
        {
            IterationTemplateWrapper = new WeeklyIterationTemplate(iterationTemplate);
            SetControls(IterationTemplateWrapper);
        }

        /// <summary>
        /// Dispatches on runtime type: weekly wrappers go to the typed overload, and any other
        /// wrapper goes to the base implementation.
        /// </summary>
        public override void SetControls(IterationTemplateWrapper iterationTemplate)
        {
            var weeklyIterationTemplate = iterationTemplate as WeeklyIterationTemplate;
            if (weeklyIterationTemplate != null)
            {
                SetControls(weeklyIterationTemplate);
            }
            else
            {
                base.SetControls(iterationTemplate);
            }
        }

        protected void SetControls(WeeklyIterationTemplate iterationTemplate)
        {
            // A template of another iteration type leaves the controls as they are.
            if (iterationTemplate.IterationType != Application.CalendarSync.IterationType.Weekly)
                return;

            // NumericUpDown.Value throws ArgumentOutOfRangeException when Interruption lies
            // outside the spinner's Minimum..Maximum.
            _numericUpDownWeeklyIteration.Value = iterationTemplate.Interruption;

            _checkBoxWeeklyMonday.Checked = IsWorkDaySelected(iterationTemplate, WorkDay.Monday);
            _checkBoxWeeklyTuesday.Checked = IsWorkDaySelected(iterationTemplate, WorkDay.Tuesday);
            _checkBoxWeeklyWednesday.Checked = IsWorkDaySelected(iterationTemplate, WorkDay.Wednesday);
            _checkBoxWeeklyThursday.Checked = IsWorkDaySelected(iterationTemplate, WorkDay.Thursday);
            _checkBoxWeeklyFriday.Checked = IsWorkDaySelected(iterationTemplate, WorkDay.Friday);
            _checkBoxWeeklySaturday.Checked = IsWorkDaySelected(iterationTemplate, WorkDay.Saturday);
            _checkBoxWeeklySunday.Checked = IsWorkDaySelected(iterationTemplate, WorkDay.Sunday);
            
        }

        private static bool IsWorkDaySelected(WeeklyIterationTemplate iterationTemplate, WorkDay workDay)
        {
            // True only when every bit of workDay is set. For example, WorkDays = Monday|Friday
            // gives true for Friday and false for Tuesday.
            return (iterationTemplate.WorkDays & workDay) == workDay;
        }

        protected override void UpdateIterationTemplate()
        {
            // Type, interval and days are written onto the existing wrapper, not onto a new
            // template.
            IterationTemplateWrapper.IterationType = Application.CalendarSync.IterationType.Weekly;
            // The decimal value is cast to int, which drops any fractional part.
            IterationTemplateWrapper.Interruption = (int) _numericUpDownWeeklyIteration.Value;

            SetCheckbox(_checkBoxWeeklyMonday, WorkDay.Monday);
            SetCheckbox(_checkBoxWeeklyTuesday, WorkDay.Tuesday);
            SetCheckbox(_checkBoxWeeklyWednesday, WorkDay.Wednesday);
            SetCheckbox(_checkBoxWeeklyThursday, WorkDay.Thursday);
            SetCheckbox(_checkBoxWeeklyFriday, WorkDay.Friday);
            SetCheckbox(_checkBoxWeeklySaturday, WorkDay.Saturday);
            SetCheckbox(_checkBoxWeeklySunday, WorkDay.Sunday);
        }

        private void SetCheckbox(CheckBox checkBox, WorkDay workDay)
        {
            if (checkBox.Checked)
            {
                IterationTemplateWrapper.WorkDays |= workDay;
            }
            else if (IsWorkDaySelected(IterationTemplateWrapper, workDay))
            {
                // Subtraction is only reached when the flag is present, so other days stay intact.
                // For example, Monday|Friday minus Friday leaves Monday.
                IterationTemplateWrapper.WorkDays -= workDay;
            }
        }
    }
}
