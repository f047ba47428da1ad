/*
 * Describes how a workout repeats and expands that rule into calendar dates.
 * WorkoutHasTrueRecurrence tells whether the settings form a real pattern. RecurrenceDates walks
 * forward one day at a time from a start date, collects dates for daily, monthly or weekly rules,
 * and passes the last one found back through a ref parameter.
 */
using EvmeVio.Application.CalendarSync;
using System;
using System.Collections.Generic;

namespace EvmeVio.Application.SyncServices
{
    public class WorkoutRecurrenceData
    {
        public DateTime EndDate { get; set; }
        public IterationType IterationType { get; set; }
        public List<int> Monthdays { get; set; }
        public int IterationSequenceValue { get; set; }
        public List<DayOfWeek> DaysOfWeek { get; set; }
        public DateTime Begin { get; set; }
        public int IterationCount { get; set; }

        public bool WorkoutHasTrueRecurrence
        {
            get
            {                
                // Having no type, daily every single day, and weekly with no days or with all
                // seven days all count as no real pattern. Any Monthly setting counts as real.
                if (IterationType == IterationType.None || (IterationType == IterationType.Daily && IterationSequenceValue == 1))
                    return false;
                if (IterationType == IterationType.Weekly)
                {
                    if (DaysOfWeek.Count == 0 || (DaysOfWeek.Count == 7))
                        return false;
                }

                return true;
            }
        }

        public List<DateTime> RecurrenceDates(DateTime startDate, ref DateTime lastDate)
        {
            var res = new List<DateTime>();

            var tmp = startDate.Date;

            // Moves the start forward to the first listed weekday, at most six days ahead, so the
            // walk begins on an actual occurrence.
            if (IterationType == IterationType.Weekly && DaysOfWeek.Count > 0)
            {
                while (!DaysOfWeek.Contains(tmp.DayOfWeek))
                {
                    tmp = tmp.AddDays(1);
                }
            }

            if (IterationType != IterationType.Daily && IterationType != IterationType.Monthly && !(IterationType == IterationType.Weekly && DaysOfWeek.Count > 0))
                return res;

            int cnt = 0;

            // A positive IterationCount ignores EndDate and stops after that many dates. Zero runs
            // through EndDate inclusive. A negative count yields nothing.
            for (var curr = tmp; (curr <= EndDate || IterationCount > 0) && (cnt < IterationCount || IterationCount == 0); curr = curr.AddDays(1))
            {
                if (IterationType == IterationType.Daily)
                {
                    double actDif = (curr - tmp).TotalDays;
                    // Keeps days whose distance from the start is divisible by the step. For
                    // example, a step of 3 from a Monday gives Monday, Thursday, Sunday.
                    if (actDif % IterationSequenceValue == 0)
                    {
                        res.Add(curr);
                        lastDate = curr;
                        cnt++;
                        continue;
                    }
                }
                // Only the start's day of month qualifies, so a start on the 31st skips shorter
                // months: monthly from January 31 gives January 31, then March 31.
                if (IterationType == IterationType.Monthly)
                {
                    // The start's day of the month, every IterationSequenceValue months.
                    if (curr.Day == tmp.Day && ((curr.Year - tmp.Year) * 12 + curr.Month - tmp.Month) % IterationSequenceValue == 0)
                    {
                        res.Add(curr);
                        lastDate = curr;
                        cnt++;
                        continue;
                    }
                }
                if (IterationType == IterationType.Weekly)
                {
                    if (DaysOfWeek.Contains(curr.DayOfWeek)) 
                    {
                        res.Add(curr);
                        lastDate = curr;
                        cnt++;
                    }
                }
            }
            return res;
        }
    }

}
