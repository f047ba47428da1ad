using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.CalendarSync;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;
using EvmeVio.GUI.Controls.CalendarControls;
using Xunit;

namespace EvmeVio.Tests.GuiCalendar
{
    public class CalendarLayoutTests
    {
        private class ClickableCalendar : EvmeVioCalendar
        {
            public void Press(Point p)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }
        }

        [Fact]
        public void AppointmentsAreLaidOutInTheirDayAndTimeSlots_AndAClickSelectsOne()
        {
            var monday = new DateTime(2026, 12, 14);
            using (var calendar = new ClickableCalendar { Size = new Size(600, 2000) })
            {
                calendar.SetViewRange(monday, monday.AddDays(2));
                calendar.TimeScale = CalendarTimeScale.ThirtyMinutes;

                var checkup = new CalendarItem(calendar, monday.AddDays(1).AddHours(9), monday.AddDays(1).AddHours(10.5), "Checkup");
                var training = new CalendarItem(calendar, monday.AddDays(1).AddHours(10), monday.AddDays(1).AddHours(11), "Training");
                calendar.Items.Add(checkup);
                calendar.Items.Add(training);

                CalendarDay tuesday = calendar.Days[1];
                CalendarTimeScaleUnit nine = calendar.GetTimeUnit(monday.AddDays(1).AddHours(9));

                // 09:00-10:30 lies in Tuesday's column, from the 09:00 unit over three half hours.
                Assert.Equal(3, calendar.Days.Length);
                Assert.Equal(nine.Bounds.Top, checkup.Bounds.Top);
                Assert.Equal(new[] { "09:00", "09:30", "10:00" }, checkup.UnitsPassing.Select(u => u.Date.ToString("HH:mm")));
                Assert.True(checkup.Bounds.Left >= tuesday.Bounds.Left && checkup.Bounds.Right <= tuesday.Bounds.Right);

                // The overlapping 10:00 item shares the column: it stands beside the first one.
                Assert.True(training.Bounds.Left >= checkup.Bounds.Right);
                Assert.True(training.Bounds.Right <= tuesday.Bounds.Right);

                CalendarItem selected = null;
                calendar.ItemSelected += (s, e) => selected = e.Item;
                calendar.Press(new Point(training.Bounds.Left + 3, training.Bounds.Top + 3));

                Assert.Same(training, selected);
                Assert.Same(training, calendar.SelectedItem);
                Assert.True(training.Selected);
                Assert.False(checkup.Selected);
            }
        }

        [Fact]
        public void AMonthlyRuleOnTheDayOfMonthIsSavedAgainUnchanged()
        {
            // What the monthly builder saves for "every first" + "day of month".
            var rule = new CustomIterationTemplate { IterationType = IterationType.Monthly, Interruption = 1, UseSequence = true, IterationSequence = IterationSequence.First };
            rule.Days.Add(1);
            using (var builder = new CustomIterationBuilder())
            {
                builder.IterationTemplate = rule;
                var saved = builder.IterationTemplate;
                Assert.Equal(WorkDay.None, saved.WorkDays);
                Assert.Equal(new[] { 1 }, saved.Days);
            }
        }

        [Fact]
        public void AMonthlyRuleOnDaysChangedToTheFirstMondayRepeatsOnTheFirstMonday()
        {
            var rule = new CustomIterationTemplate { IterationType = IterationType.Monthly, Interruption = 1 };
            rule.Days.Add(15);
            using (var builder = new CustomIterationBuilder())
            {
                builder.IterationTemplate = rule;
                // The user picks "every first" Monday (the first weekday in its list).
                ((RadioButton)builder.Controls.Find("_radioButtonMonthly", true).Single()).Checked = true;
                ((ComboBox)builder.Controls.Find("_comboBoxMonthlyIterationType", true).Single()).SelectedIndex = 1;
                var saved = builder.IterationTemplate;
                var series = new Appointment { Begin = new DateTime(2027, 1, 4, 9, 0, 0) };
                Assert.True(AppointmentRepository.CheckMonthlyCustomIteration(series, new DateTime(2027, 2, 1), saved));
                Assert.False(AppointmentRepository.CheckMonthlyCustomIteration(series, new DateTime(2027, 2, 15), saved));
            }
        }

        [Fact]
        public void AMonthlyRuleOnTheLastDayOfMonthRepeatsOnTheLastDay()
        {
            using (var builder = new CustomIterationBuilder())
            {
                builder.IterationTemplate = new CustomIterationTemplate { IterationType = IterationType.Monthly, Interruption = 1 };
                // The user picks "every last" + "day of month" (the last entries of their lists).
                ((RadioButton)builder.Controls.Find("_radioButtonMonthly", true).Single()).Checked = true;
                ((ComboBox)builder.Controls.Find("_comboBoxMonthlyIterationType", true).Single()).SelectedIndex = 6;
                ((ComboBox)builder.Controls.Find("_comboBoxMonthlyDay", true).Single()).SelectedIndex = 7;
                var series = new Appointment { Begin = new DateTime(2027, 1, 31, 9, 0, 0) };
                Assert.True(AppointmentRepository.CheckMonthlyCustomIteration(series, new DateTime(2027, 2, 28), builder.IterationTemplate));
            }
        }

        [Fact]
        public void AChosenSundayShowsTheWeekItEnds()
        {
            using (var picker = new WeekPicker())
            {
                picker.SelectedDate = new DateTime(2026, 12, 20);
                Assert.Equal(new DateTime(2026, 12, 14), picker.SelectedDate);
            }
        }
    }
}
