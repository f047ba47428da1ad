/*
 * Holds the appointments and work shifts loaded for a day, plus the date range its appointments
 * cover.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Application.Calendar
{
    public class DayDataStorage
    {
        public List<Appointment> Appointments { get; internal set; }
        public List<WorkShift> WorkShifts { get; internal set; }

        /// <summary>
        /// The range starts inverted, with From at MaxValue and To at MinValue, so it covers no
        /// dates until widened.
        /// </summary>
        public DateTime ContainsAppointmentsFrom = DateTime.MaxValue;
        public DateTime ContainsAppointmentsTo = DateTime.MinValue;

        public DayDataStorage()
        {
            Appointments = new List<Appointment>();
            WorkShifts = new List<WorkShift>();
        }

        public int NumberOfWorkshifts
        {
            get
            {
                // Returns 0 when the list has been set to null through the internal setter.
                if (WorkShifts != null)
                    return WorkShifts.Count;
                return 0;
            }
        }

        public int NumberOfAppointments
        {
            get { if (Appointments != null)
                return Appointments.Count;
            return 0;
            }
        }

    }
}
