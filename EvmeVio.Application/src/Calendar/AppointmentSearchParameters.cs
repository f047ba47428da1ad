using System;
using System.Collections.Generic;
using System.Linq;
using Itenso.TimePeriod;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Repositories;

namespace EvmeVio.Application.Calendar
{
    public class AppointmentSearchParameters
    {
        /// <summary>
        /// Z.B. "approved"
        /// </summary>
        public string Limits;
        /// <summary>
        /// Date range, weekday and daytime filters limiting which periods the search considers.
        /// </summary>
        public List<DayOfWeek> Weekdays;
        public Daytime DayTime;

        public DateTime StartDate;
        public DateTime EndDate;

        public string CRMLocationId = string.Empty;

        public string TeamMemberId = string.Empty;

        public string CategoryId = string.Empty;

        public string RessourceId = string.Empty;

        public string CustomerId = string.Empty;

        /// <summary>
        /// Specifies the minimum available duration (TimeSpan) in the result set bookings
        /// </summary>
        public TimeSpan AppointmentDuration;

        //Meta-Parameter:
        /// <summary>
        /// Wenn true, dann wird in einem ersten Filterschritt anhand des TeamMember-Settings "LockProfile" , über das GetLockedTimePeriods-Service, für die Personen mit Profil-Lock eine Sperre mit Länge der gesamten gewünschten Suchanfrage gesetzt.
        /// -> Die Personen mit lock fallen bei der Suche komplett aus dem Suchen heraus, Termine sind gar nicht erst nötig
        /// </summary>
        public bool FilteredForProfileLock;
        /// <summary>
        /// Wenn true, dann wird in einem weiteren Filterschritt für die verbliebenen Personen abgefragt ob und welche Termine in den zur Suche gehörenden Perioden liegen. 
        /// Doppelter Einträge werden aus der Liste der Termine anhand ihrer Ids entfernt.
        /// </summary>
        public bool FilteredForFullAppointments;
        /// <summary>
        /// Wenn true, dann Prüfung der Termine, sowie der Aktualität der Arbeitszeiten.
        /// </summary>
        public bool FilteredForOpeningHours;
        /// <summary>
        /// Wenn true, dann Prüfung der noch verfügbaren Termine ausserhalb der Arbeitszeit, aber während Anwesenheit des Teammitglieds.
        /// </summary>
        public bool FilteredForTeammemberPresence;

        /// <summary>
        /// If true only valid end times are delivered - i.e. no booking periods are returned that end after the last valid end of the matching query
        /// or begin before a valid start.
        /// </summary>
        public bool StrictMode;

        /// <summary>
        /// Private field not read by any shown member; the public CategoryId field is what callers
        /// set.
        /// </summary>
        private string _categoryId = string.Empty;

        public AppointmentSearchParameters()
        {
        }

    }

    /// <summary>
    /// Free slots found for one team member, together with the appointments considered for that
    /// member.
    /// </summary>
    public class AppointmentSearchResult
    {
        public string TeamMemberId;

        public List<Appointment> Appointments;
        public List<ITimePeriod> BookingTimes;

        public AppointmentSearchResult(string teamMemberId, List<Appointment> appointments, ITimePeriodCollection bookingTimes)
        {
            TeamMemberId = teamMemberId;
            Appointments = appointments;
            // Copies the collection into a new list, so later changes to the passed collection do
            // not show here; a null bookingTimes throws.
            BookingTimes = bookingTimes.ToList();
        }
    }
}
