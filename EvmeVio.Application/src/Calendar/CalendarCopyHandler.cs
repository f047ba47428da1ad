namespace EvmeVio.Application.Calendar
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using EvmeVio.Application.Calendar.Repositories;
    using EvmeVio.Application.Calendar.Services;
    using EvmeVio.Application.Database;
    using EvmeVio.Application.Dongle.UserManagement;
    using EvmeVio.Application.Extensions;

    /// <summary>
    /// Used to copy calendar days.
    /// </summary>
    public class CalendarCopyHandler
    {
        /// <summary>
        /// Occurs when progress of the copy operation changed.
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        /// <summary>
        /// Occurs when a duplicate was found during copying the calender.
        /// </summary>
        public event EventHandler<DuplicateFoundEventArgs> DuplicateAppointmentFound;

        /// <summary>
        /// Occurs when the copy operation completed.
        /// </summary>
        public event EventHandler Completed;

        /// <summary>
        /// Saved value how to handle duplicates.
        /// </summary>
        private DuplicateHandling? _savedDuplicateHandling;

        /// <summary>
        /// Flags if the copy has been cancelled.
        /// </summary>
        private bool _copyCancelled;

        /// <summary>
        /// Number of calendars.
        /// </summary>
        private int _maximumItemCount;

        /// <summary>
        /// Current number of calendar items.
        /// </summary>
        private int _currentCount;

        private readonly List<ITeamMember> _teamMembers = new List<ITeamMember>();

        /// <summary>
        /// Currently selected team member.
        /// </summary>
        private string _currentTeamMember = string.Empty;

        internal CalendarCopyHandler(IEnumerable<ITeamMember> teamMembers)
        {
            _teamMembers.AddRange(teamMembers);
        }

        /// <summary>
        /// Gets a value indicating whether to use resources.
        /// </summary>
        private static bool UseResources
        {
            get
            {
                return EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources;
            }
        }

        /// <summary>
        /// Copies the days.
        /// </summary>
        /// <param name="day">The day.</param>
        /// <param name="numberOfCopies">The number of copies.</param>
        /// <param name="interruption">The interruption.</param>
        /// <param name="copyType">Type of the copy.</param>
        /// <param name="parts">The copy parts.</param>
        public void CopyDays(DateTime day, int numberOfCopies, int interruption, CalendarPeriod copyType, CalendarCopyParts parts)
        {
            // The copy runs on a background thread, so ProgressChanged, DuplicateAppointmentFound
            // and Completed are raised on that thread, not on the UI thread.
            Thread copyThread = new Thread(DoCopyDays);
            CopyParameters parameters = new CopyParameters(day, parts, numberOfCopies, interruption, copyType);
            copyThread.Start(parameters);
        }

        /// <summary>
        /// Does the copy days.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        private void DoCopyDays(object parameters)
        {
            if (!(parameters is CopyParameters))
            {
                return;
            }

            var copyParameters = (CopyParameters)parameters;

            DoCopyDays(copyParameters.Day, copyParameters.Parts, copyParameters.NumberOfCopies, copyParameters.Interruption, copyParameters.CopyType);
        }

        /// <summary>
        /// Does the copy days.
        /// </summary>
        /// <param name="day">The day.</param>
        /// <param name="parts">The parts.</param>
        /// <param name="numberOfCopies">The number of copies.</param>
        /// <param name="interruption">The interruption.</param>
        /// <param name="copyType">Type of the copy.</param>
        private void DoCopyDays(DateTime day, CalendarCopyParts parts, int numberOfCopies, int interruption, CalendarPeriod copyType)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                var copyAction = this.GetCopyAction(copyType);

                // When resources are enabled, an extra pass with an empty team member id runs
                // first, before the per-member loop.
                if (UseResources)
                {
                    _currentTeamMember = string.Empty;
                    copyAction(string.Empty, day, parts, numberOfCopies, interruption, session.SessionId);
                }

                // Cancellation is set when a duplicate prompt answers Stop, and it ends both this
                // pass and the per-member loop.
                foreach (ITeamMember teamMember in _teamMembers)
                {
                    if (_copyCancelled)
                    {
                        break;
                    }

                    _currentTeamMember = teamMember.DisplayName;
                    copyAction(teamMember.TeamMemberId, day, parts, numberOfCopies, interruption, session.SessionId);

                    if (_copyCancelled)
                    {
                        break;
                    }
                }
            }

            // Completed is also raised when the copy is cancelled.
            this.Completed?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Gets the copy action to use.
        /// </summary>
        /// <param name="copyType">Type of the copy.</param>
        /// <returns>the action used to copy</returns>
        private Action<string, DateTime, CalendarCopyParts, int, int, int> GetCopyAction(CalendarPeriod copyType)
        {
            switch (copyType)
            {
                case CalendarPeriod.Day:
                    return CopyDay;

                case CalendarPeriod.DayOfWeek:
                    return CopyDayOfWeek;

                case CalendarPeriod.Week:
                    return CopyWeek;

                default:
                    throw new InvalidOperationException("Unknown copy type");
            }
        }

        /// <summary>
        /// Copies the day.
        /// </summary>
        /// <param name="userId">The team member id.</param>
        /// <param name="day">The day.</param>
        /// <param name="parts">The parts.</param>
        /// <param name="numberOfCopies">The number of copies.</param>
        /// <param name="interruption">The interruption.</param>
        /// <param name="sessionId">The session id.</param>
        private void CopyDay(string userId, DateTime day, CalendarCopyParts parts, int numberOfCopies, int interruption, int sessionId)
        {
            // The maximum is recomputed on each call, but _currentCount is never reset, so it
            // keeps growing across all members. Example: 3 members, 2 copies and resources enabled
            // gives a maximum of 7.
            _maximumItemCount = _teamMembers.Count * numberOfCopies;
            if (UseResources)
            {
                _maximumItemCount++;
            }

            for (int i = 1; i <= numberOfCopies; i++)
            {
                this.ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(_currentTeamMember, ++_currentCount, _maximumItemCount));

                // Example: interruption 2 with 3 copies targets day+2, day+4 and day+6.
                int multiplicator = i * interruption;
                StartCopy(userId, day, day.AddDays(multiplicator), parts, sessionId);

                if (_copyCancelled)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the day of week.
        /// </summary>
        /// <param name="userId">The team member id.</param>
        /// <param name="day">The day.</param>
        /// <param name="parts">The parts.</param>
        /// <param name="numberOfCopies">The number of copies.</param>
        /// <param name="interruption">The interruption.</param>
        /// <param name="sessionId">The session id.</param>
        private void CopyDayOfWeek(string userId, DateTime day, CalendarCopyParts parts, int numberOfCopies, int interruption, int sessionId)
        {
            _maximumItemCount = _teamMembers.Count * numberOfCopies;
            if (UseResources)
            {
                _maximumItemCount++;
            }

            for (int i = 1; i <= numberOfCopies; i++)
            {
                this.ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(_currentTeamMember, ++_currentCount, _maximumItemCount));

                // Same weekday every interruption weeks. Example: interruption 1 gives +7, +14,
                // +21.
                int multiplicator = i * interruption * 7;
                StartCopy(userId, day, day.AddDays(multiplicator), parts, sessionId);

                if (_copyCancelled)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the week.
        /// </summary>
        /// <param name="userId">The team member id.</param>
        /// <param name="day">The day.</param>
        /// <param name="parts">The parts.</param>
        /// <param name="numberOfCopies">The number of copies.</param>
        /// <param name="interruption">The interruption.</param>
        /// <param name="sessionId">The session id.</param>
        private void CopyWeek(string userId, DateTime day, CalendarCopyParts parts, int numberOfCopies, int interruption, int sessionId)
        {
            _maximumItemCount = _teamMembers.Count * (numberOfCopies * 7);
            if (UseResources)
            {
                _maximumItemCount++;
            }

            // Moves back to the Monday of the same week. A Sunday (value 0) moves back six days.
            var firstWeekDay = day.AddDays(-(((int)day.DayOfWeek + 6) % 7));

            for (int i = 1; i <= numberOfCopies; i++)
            {
                int multiplicator = i * interruption;

                for (int j = 0; j < 7; j++)
                {
                    if (ProgressChanged != null)
                    {
                        // Unlike the day modes, this count is capped at the maximum.
                        _currentCount = _currentCount + 1 > _maximumItemCount ? _maximumItemCount : _currentCount + 1;
                        ProgressChanged(this, new ProgressChangedEventArgs(_currentTeamMember, _currentCount, _maximumItemCount));
                    }

                    var currentDay = firstWeekDay.AddDays(j);
                    // Each day moves by interruption weeks. Example: copy 2 with interruption 1
                    // goes to +14 days.
                    var copyTo = currentDay.AddDays(multiplicator * 7);

                    StartCopy(userId, currentDay, copyTo, parts, sessionId);
                    if (_copyCancelled)
                    {
                        break;
                    }
                }

                if (_copyCancelled)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Starts a copy action.
        /// </summary>
        /// <param name="userId">The team member id.</param>
        /// <param name="currentDay">The current day.</param>
        /// <param name="dayTo">The day to copy to.</param>
        /// <param name="parts">The parts.</param>
        /// <param name="sessionId">The session id.</param>
        private void StartCopy(string userId, DateTime currentDay, DateTime dayTo, CalendarCopyParts parts, int sessionId)
        {
            // Attendance and shifts are copied before appointments; a Stop answer given during
            // shifts still lets this day's appointments be copied.
            if ((parts & CalendarCopyParts.Attendance) == CalendarCopyParts.Attendance)
            {
                CopyAttendance(userId, currentDay, dayTo, sessionId);
            }

            if ((parts & CalendarCopyParts.Appointments) == CalendarCopyParts.Appointments)
            {
                bool copyParticipants = (parts & CalendarCopyParts.Participants) == CalendarCopyParts.Participants;
                bool copyResources = (parts & CalendarCopyParts.Resources) == CalendarCopyParts.Resources;

                CopyAppointments(userId, currentDay, dayTo, copyParticipants, copyResources, sessionId);
            }
        }

        /// <summary>
        /// Copies the attendance and the workshifts
        /// </summary>
        /// <param name="userId">The team member id.</param>
        /// <param name="dayFrom">The day from.</param>
        /// <param name="dayTo">The day to.</param>
        /// <param name="sessionId">The session id.</param>
        private void CopyAttendance(string userId, DateTime dayFrom, DateTime dayTo, int sessionId)
        {
            var firstshiftTypeId = AttendanceRepository.GetFirstOrDefaultSchichtTypId(userId, dayFrom, sessionId);
            AttendanceRepository.SaveTrainerAnwesenheit(userId, dayTo, firstshiftTypeId, sessionId);

            CopyWorkShifts(userId, dayFrom, dayTo, sessionId);
        }

        /// <summary>
        /// Copies the workshifts.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="dayFrom">The day from.</param>
        /// <param name="dayTo">The day to.</param>
        /// <param name="sessionId">The session id.</param>
        private void CopyWorkShifts(string userId, DateTime dayFrom, DateTime dayTo, int sessionId)
        {
            var shifts = WorkshiftRepository.GetWorkShiftsAtDatetime(userId, dayFrom);
            foreach (var shift in shifts)
            {
                DuplicateHandling handling = DuplicateHandling.Copy;

                var copiedShift = (WorkShift)shift.Clone();
                // Only the time of day is kept and placed on the target date; an end time past
                // midnight lands on the target date as well.
                copiedShift.Begin = dayTo.Add(shift.Begin - shift.Begin.Date);
                copiedShift.End = dayTo.Add(shift.End - shift.End.Date);

                if (WorkshiftRepository.ExistsWorkshift(copiedShift))
                {
                    // Every workshift found, even when not a duplicate, is saved with the default
                    // Copy handling.
                    handling = HandleDuplicateWorkShift(copiedShift);
                }

                if (handling != DuplicateHandling.DoNotCopy)
                {
                    if (handling == DuplicateHandling.Copy)
                    {
                        copiedShift.UpdateDb(sessionId);
                    }

                    if (handling == DuplicateHandling.Stop)
                    {
                        _copyCancelled = true;
                        break;
                    }
                }
            }

            // The target week's cached overview is invalidated even when nothing was copied.
            WeekOverviewCacheService.RemoveWeekOverviewCacheItems(dayTo.GetFirstDayOfWeek());
        }

        /// <summary>
        /// Copies the appointments.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="dayFrom">The day from.</param>
        /// <param name="dayTo">The day to.</param>
        /// <param name="copyParticipants">if set to <c>true</c> copies participants.</param>
        /// <param name="copyResources">if set to <c>true</c> copies resources.</param>
        /// <param name="sessionId">The session id.</param>
        private void CopyAppointments(string userId, DateTime dayFrom, DateTime dayTo, bool copyParticipants, bool copyResources, int sessionId)
        {
            IEnumerable<Appointment> appointments = AppointmentService.GetAppointments(sessionId, userId, dayFrom).
                Where(a => !a.IsDeleted && !a.IsIterationTemplate && string.IsNullOrEmpty(a.IterationTemplateId));
            foreach (Appointment oldAppointment in appointments)
            {
                Appointment copyAppointment = CopyAppointment(oldAppointment, copyParticipants, copyResources);
                // The offset is taken as a whole-day difference, so the appointment keeps its time
                // of day.
                copyAppointment.Begin = oldAppointment.Begin.Add(dayTo - dayFrom);
                copyAppointment.End = oldAppointment.End.Add(dayTo - dayFrom);

                DuplicateHandling handling = DuplicateHandling.Copy;

                if (AppointmentService.ExistsAppointment(copyAppointment))
                {
                    handling = HandleDuplicateAppointment(copyAppointment);
                }

                // fore the case that an appointment exists somewhere with the same begin and end
                // so an integrity-check is performed to see if there is a duplicate with the same resource
                if (!string.IsNullOrEmpty(copyAppointment.ResourceId))
                {
                    // The resource check can prompt a second time for the same copy, and its
                    // answer replaces the first one.
                    if (ResourceService.IsResourceOccupied(
                        copyAppointment.ResourceId,
                        copyAppointment.Begin,
                        copyAppointment.End,
                        copyAppointment.AppointmentId,
                        copyAppointment.IterationTemplateId))
                    {
                        handling = HandleDuplicateAppointment(copyAppointment);
                    }
                }

                if (handling != DuplicateHandling.DoNotCopy)
                {
                    if (handling == DuplicateHandling.Copy)
                    {
                        AppointmentService.SaveAppointment(
                            copyAppointment,
                            sessionId,
                            true,
                            EvmeVioApplication.Instance.UserManager.GetCurrentUser().Id);

                        if (copyParticipants)
                        {
                            // Participants are loaded only after the copy is saved, so the new
                            // appointment already has an id for the relations.
                            oldAppointment.LoadParticipants(sessionId, false, false);
                            CopyParticipants(oldAppointment.Participants, copyAppointment, sessionId);
                        }
                    }

                    if (handling == DuplicateHandling.Stop)
                    {
                        _copyCancelled = true;
                        break;
                    }
                }
            }
        }

        private DuplicateHandling HandleDuplicateWorkShift(WorkShift workShift)
        {
            // Once the user chose to save a selection, the same answer applies to both shifts and
            // appointments for the rest of the run.
            if (_savedDuplicateHandling != null)
            {
                return _savedDuplicateHandling.Value;
            }

            if (this.DuplicateAppointmentFound != null)
            {
                var args = new DuplicateFoundEventArgs(workShift);
                // The default answer in the arguments is DoNotCopy, so a handler that changes
                // nothing skips the duplicate.
                DuplicateAppointmentFound(this, args);

                if (args.SaveSelection)
                {
                    _savedDuplicateHandling = args.Handling;
                }

                return args.Handling;
            }

            // With no handler attached, duplicates are copied anyway.
            return DuplicateHandling.Copy;
        }

        /// <summary>
        /// Handles a duplicate appointment.
        /// </summary>
        /// <param name="copyAppointment">The copy appointment.</param>
        /// <returns>a duplicate handling code. Either to copy the entry, not to copy or to stop the copyoperation.</returns>
        private DuplicateHandling HandleDuplicateAppointment(Appointment copyAppointment)
        {
            if (_savedDuplicateHandling != null)
            {
                return _savedDuplicateHandling.Value;
            }

            if (this.DuplicateAppointmentFound != null)
            {
                var args = new DuplicateFoundEventArgs(copyAppointment);
                DuplicateAppointmentFound(this, args);

                if (args.SaveSelection)
                {
                    _savedDuplicateHandling = args.Handling;
                }

                return args.Handling;
            }

            return DuplicateHandling.Copy;
        }

        /// <summary>
        /// Copies the participants of an appointment.
        /// </summary>
        /// <param name="participants">The participants.</param>
        /// <param name="newAppointment">The new appointment.</param>
        /// <param name="sessionId">The session identifier.</param>
        private static void CopyParticipants(IEnumerable<AppointmentCustomerRelation> participants, Appointment newAppointment, int sessionId)
        {
            foreach (var participant in participants)
            {
                // New relations take the new appointment's date, team member and location;
                // attendance is not copied.
                var relation = new AppointmentCustomerRelation(participant.Customer, newAppointment);
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, relation);
            }
        }

        /// <summary>
        /// Copies an appointment.
        /// </summary>
        /// <param name="appointment">The appointment.</param>
        /// <param name="copyParticipants">if set to <c>true</c> copies participants.</param>
        /// <param name="copyResource">if set to <c>true</c> copies the resource.</param>
        /// <returns>the copied appointment</returns>
        private static Appointment CopyAppointment(Appointment appointment, bool copyParticipants, bool copyResource)
        {
            // Only these fields are carried over; begin and end are set by the caller and
            // participants are copied separately.
            var copiedAppointment = new Appointment
            {
                CategoryId = appointment.CategoryId,
                Title = appointment.Title,
                TeamMemberId = appointment.TeamMemberId,
                NumberOfParticipants = appointment.NumberOfParticipants,
                ManuallyEnteredNumberOfParticipants = appointment.ManuallyEnteredNumberOfParticipants
            };

            if (copyResource)
            {
                copiedAppointment.ResourceId = appointment.ResourceId;
            }

            return copiedAppointment;
        }
    }

    /// <summary>
    /// Arguments containing progress information while copying the calendar.
    /// </summary>
    public class ProgressChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressChangedEventArgs"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="current">The current.</param>
        /// <param name="maximum">The maximum.</param>
        public ProgressChangedEventArgs(string type, int current, int maximum)
        {
            Type = type;
            Current = current;
            Maximum = maximum;
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        public string Type
        {
            get; private set;
        }

        /// <summary>
        /// Gets the current.
        /// </summary>
        public int Current
        {
            get; private set;
        }

        /// <summary>
        /// Gets the max.
        /// </summary>
        public int Maximum
        {
            get; private set;
        }
    }

    /// <summary>
    /// Arguments to inform about duplicate appointments found during copy.
    /// </summary>
    public class DuplicateFoundEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DuplicateFoundEventArgs"/> class.
        /// </summary>
        /// <param name="copy">The copy, which has a duplicate.</param>
        public DuplicateFoundEventArgs(object copy)
        {
            Duplicate = copy;
            Handling = DuplicateHandling.DoNotCopy;
            SaveSelection = false;
        }

        /// <summary>
        /// Gets the duplicate.
        /// </summary>
        public object Duplicate
        {
            get; private set;
        }

        /// <summary>
        /// Gets/sets how to handle the duplicate.
        /// </summary>
        public DuplicateHandling Handling
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/sets whether to save the selection or to get asked everytime.
        /// </summary>
        public bool SaveSelection
        {
            get;
            set;
        }
    }

    internal class CopyParameters
    {
        /// <summary>
        /// The progressChanged and succeeded callbacks are stored but not used by
        /// CalendarCopyHandler.
        /// </summary>
        public CopyParameters(DateTime day, CalendarCopyParts parts, int numberOfCopies, int interruption, CalendarPeriod copyType, Action<ITeamMember, int> progressChanged = null, Action succeeded = null)
        {
            Day = day;
            Parts = parts;
            NumberOfCopies = numberOfCopies;
            Interruption = interruption;
            CopyType = copyType;
            this.ProgressChanged = progressChanged;
            this.Succeeded = succeeded;
        }

        public DateTime Day { get; }

        public CalendarCopyParts Parts { get; }

        public int NumberOfCopies { get; }

        public int Interruption { get; }

        public CalendarPeriod CopyType { get; }
        public Action<ITeamMember, int> ProgressChanged { get; private set; }
        public Action Succeeded { get; private set; }
    }
}
