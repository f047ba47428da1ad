/*
 * Edits a monthly repetition in one of two modes: a set of fixed days of the month, or a position
 * such as "first" or "last" combined with a weekday or the plain day of the month.
 * SetIterationTemplate wraps the incoming template and pushes its values into the controls;
 * UpdateIterationTemplate reads the controls back into the same wrapper. The two item lists are
 * both the combo boxes' data sources and the lookup tables used to pick the selected entry. The
 * radio-button handlers enable only the controls of the active mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
	public partial class CustomIterationMonthlyBuilder : CustomIterationBuilderControl<MonthlyIterationTemplate>
	{
		/// <summary>
		/// Also used by SetControls to find the entry whose Item matches a stored sequence, so it
		/// must stay the list bound as DataSource.
		/// </summary>
		private List<ListDisplayItem<IterationSequence>> _comboBoxMonthlyIterationTypeItems = new List<ListDisplayItem<IterationSequence>>();

		/// <summary>
		/// A null Item stands for "day of month"; when stored it becomes WorkDay.None.
		/// </summary>
		private List<ListDisplayItem<WorkDay?>> _comboBoxMonthlyDayItems = new List<ListDisplayItem<WorkDay?>>();


		public CustomIterationMonthlyBuilder()
		{
			// Must run first, because both fill methods assign DataSource to combo boxes created
			// here.
			InitializeComponent();
			FillComboboxMonthlyDay();
			FillComboBoxMonthlyIterationType();

		}

		public override void SetIterationTemplate(CustomIterationTemplate iterationTemplate)
		{
			IterationTemplateWrapper = new MonthlyIterationTemplate(iterationTemplate);
			SetControls(IterationTemplateWrapper);
		}

		public override void SetControls(IterationTemplateWrapper iterationTemplate)
		{
			if (iterationTemplate is MonthlyIterationTemplate monthlyIterationTemplate)
			{
				SetControls(monthlyIterationTemplate);
				return;
			}

			base.SetControls(iterationTemplate);
		}

		protected void SetControls(MonthlyIterationTemplate iterationTemplate)
		{
			// Templates of any other type leave the controls as they are.
			if (iterationTemplate.IterationType != IterationType.Monthly)
			{
				return;
			}
			if (!iterationTemplate.UseSequence)
			{
				_radioButtonMonthlyIterationDays.Checked = true;
				// Pairs every stored day with every box in the day panel and keeps the boxes whose
				// Tag equals the day, so a stored 99 checks the last-day box. The casts need every
				// child of the panel to be a CheckBox with an int Tag.
				foreach (CheckBox cb in iterationTemplate.Days.SelectMany(day => _flowLayoutPanelDays.Controls.Cast<CheckBox>(), (day, control) => new { day, control }).Where(a => (int)a.control.Tag == a.day).Select(a => a.control))
				{
					cb.Checked = true;
				}
			}
			else
			{
				_radioButtonMonthly.Checked = true;
				// The value must lie within the control's Minimum and Maximum, otherwise
				// NumericUpDown throws.
				_numericUpDownMonthlyIteration.Value = iterationTemplate.Interruption;
				// If no entry matches, FirstOrDefault yields null and the selection is cleared.
				_comboBoxMonthlyIterationType.SelectedItem = _comboBoxMonthlyIterationTypeItems.FirstOrDefault(i => i.Item == iterationTemplate.IterationSequence);
				// Maps the null "day of month" entry to WorkDay.None, so a template with WorkDays
				// None selects that entry.
				_comboBoxMonthlyDay.SelectedItem = _comboBoxMonthlyDayItems.FirstOrDefault(i => (i.Item ?? WorkDay.None) == iterationTemplate.WorkDays);
			}
		}

		protected override void UpdateIterationTemplate()
		{
			IterationTemplateWrapper.IterationType = IterationType.Monthly;
			// The interval is written in both modes, including the fixed-days mode.
			IterationTemplateWrapper.Interruption = (int)_numericUpDownMonthlyIteration.Value;

			// The two radio buttons share a parent, so at most one of these two branches runs.
			if (_radioButtonMonthlyIterationDays.Checked)
			{
				IterationTemplateWrapper.UseSequence = false;
				IterationTemplateWrapper.Days.Clear();
				// Rebuilds Days from the checked boxes' Tags, so 1 to 31 are plain days and 99 is
				// the last-day box.
				foreach (object cb in _flowLayoutPanelDays.Controls)
				{
					if (cb is CheckBox)
					{
						CheckBox temp = cb as CheckBox;
						if (temp.Checked)
						{
							IterationTemplateWrapper.Days.Add((int)temp.Tag);
						}
					}
				}
			}
			if (_radioButtonMonthly.Checked)
			{
				IterationTemplateWrapper.UseSequence = true;
				IterationTemplateWrapper.IterationSequence = (((ListDisplayItem<IterationSequence>)_comboBoxMonthlyIterationType.SelectedItem).Item);
				if (!((ListDisplayItem<WorkDay?>)_comboBoxMonthlyDay.SelectedItem).Item.HasValue)
				{
					IterationTemplateWrapper.WorkDays = WorkDay.None;
					// "Every" with "day of month" is stored as all days 1 to 31, and the method
					// returns early.
					if (IterationTemplateWrapper.IterationSequence == IterationSequence.Every)
					{
						IterationTemplateWrapper.Days.Clear();
						for (int i = 1; i <= 31; i++)
						{
							IterationTemplateWrapper.Days.Add(i);
						}
						return;
					}
					else
					{
						IterationTemplateWrapper.Days.Clear();
						// A position with "day of month" is saved as a single day whose number is
						// the numeric value of the IterationSequence, so reordering that enum
						// changes what gets saved; "last" is saved with no day, which the
						// repetition reads as the last day of the month.
						if (IterationTemplateWrapper.IterationSequence != IterationSequence.Last)
							IterationTemplateWrapper.Days.Add((int)IterationTemplateWrapper.IterationSequence);
					}
				}
				else
				{
					IterationTemplateWrapper.Days.Clear();
					// A weekday position keeps Days empty and stores only the weekday.
					IterationTemplateWrapper.WorkDays = ((ListDisplayItem<WorkDay?>)_comboBoxMonthlyDay.SelectedItem).Item.Value;
				}
			}
		}

		private void FillComboBoxMonthlyIterationType()
		{
			_comboBoxMonthlyIterationTypeItems = new List<ListDisplayItem<IterationSequence>>
			{
				new ListDisplayItem<IterationSequence>(Localization.Common.Every, IterationSequence.Every),
				new ListDisplayItem<IterationSequence>(Localization.Common.EveryFirst, IterationSequence.First),
				new ListDisplayItem<IterationSequence>(Localization.Common.EverySecond, IterationSequence.Second),
				new ListDisplayItem<IterationSequence>(Localization.Common.EveryThird, IterationSequence.Third),
				new ListDisplayItem<IterationSequence>(Localization.Common.EveryFourth, IterationSequence.Fourth),
				new ListDisplayItem<IterationSequence>(Localization.Common.EveryFifth, IterationSequence.Fifth),
				new ListDisplayItem<IterationSequence>(Localization.Common.EveryLast, IterationSequence.Last)
			};

			_comboBoxMonthlyIterationType.DataSource = _comboBoxMonthlyIterationTypeItems;
		}

		private void FillComboboxMonthlyDay()
		{
			_comboBoxMonthlyDayItems.Clear();
			_comboBoxMonthlyDayItems = new List<ListDisplayItem<WorkDay?>>
			{
				new ListDisplayItem<WorkDay?>(Localization.Common.Weekdays_Monday, WorkDay.Monday),
				new ListDisplayItem<WorkDay?>(Localization.Common.Weekdays_Tuesday, WorkDay.Tuesday),
				new ListDisplayItem<WorkDay?>(Localization.Common.Weekdays_Wednesday, WorkDay.Wednesday),
				new ListDisplayItem<WorkDay?>(Localization.Common.Weekdays_Thursday, WorkDay.Thursday),
				new ListDisplayItem<WorkDay?>(Localization.Common.Weekdays_Friday, WorkDay.Friday),
				new ListDisplayItem<WorkDay?>(Localization.Common.Weekdays_Saturday, WorkDay.Saturday),
				new ListDisplayItem<WorkDay?>(Localization.Common.Weekdays_Sunday, WorkDay.Sunday),
				new ListDisplayItem<WorkDay?>(Localization.Common.DayOfMonth, null)
			};

			_comboBoxMonthlyDay.DataSource = _comboBoxMonthlyDayItems;
		}

		private void RadioButtonMonthlyCheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires on both radio buttons when either changes, so each handler
			// reads its own button's state.
			_comboBoxMonthlyIterationType.Enabled = _radioButtonMonthly.Checked;
			_comboBoxMonthlyDay.Enabled = _radioButtonMonthly.Checked;
		}

		private void RadioButtonMonthlyIterationDaysCheckedChanged(object sender, EventArgs e)
		{
			_flowLayoutPanelDays.Enabled = _radioButtonMonthlyIterationDays.Checked;
		}
	}
}
