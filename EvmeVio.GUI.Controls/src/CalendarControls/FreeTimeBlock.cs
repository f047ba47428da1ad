/*
 * A time-of-day range, built from a workshift's begin and end, that an appointment can split into
 * the parts left free. Only TimeOfDay is used, so the dates are dropped.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Calendar;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class FreeTimeBlock
    {
        public TimeSpan Begin;
        public TimeSpan End;

        public FreeTimeBlock()
        {
        }

        public FreeTimeBlock(WorkShift workShift)
        {
            Begin = workShift.Begin.TimeOfDay;
            End = workShift.End.TimeOfDay;
        }

        /// <summary>
        /// Splits this block into the parts that are not covered by the given appointment.
        /// </summary>
        public IEnumerable<FreeTimeBlock> SplitByAppointment(Appointment appointment)
        {
            // For a block 08:00–12:00, an appointment 09:00–10:00 gives 08:00–09:00 and
            // 10:00–12:00. An appointment 07:00–13:00 gives an empty list, and 13:00–14:00 returns
            // this same instance.
            if (appointment.ActualBegin.TimeOfDay > End || appointment.ActualEnd.TimeOfDay < Begin)
                return new List<FreeTimeBlock> { this };

            List<FreeTimeBlock> blocks = new List<FreeTimeBlock>();
            if (appointment.ActualBegin.TimeOfDay > Begin)
                blocks.Add(new FreeTimeBlock { Begin = Begin, End = appointment.ActualBegin.TimeOfDay });
            if (appointment.ActualEnd.TimeOfDay < End)
                blocks.Add(new FreeTimeBlock { Begin = appointment.ActualEnd.TimeOfDay, End = End });
            return blocks;
        }
    }
}
