// Runs calendar jobs of the desktop program (EvmeVio.Application) in an application domain of its own: the
// program starts as DesktopCore's DesktopStart starts it (SQLite database in a temp folder; the
// start stops at the licence check, which stays in force) and the jobs then use its data layer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.iCal;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Application.DataObjects;
using DDay.iCal;
using EvmeVio.Tests.DesktopCore;
using EvmeVio.Application.Dongle.UserManagement;

namespace EvmeVio.Tests.DesktopCalendar
{
    [Serializable]
    public class FoundAppointment
    {
        public string Title;
        public DateTime Begin;
        public DateTime End;
        public bool IsIterationTemplate;
    }

    public class CalendarRun : MarshalByRefObject
    {
        /// <summary>
        /// A weekly series, Mondays 18:00-19:30 from 2 March 2026 on.
        /// </summary>
        private static Appointment CreateWeeklySeries()
        {
            return new Appointment
            {
                AppointmentId = Guid.NewGuid().ToString(),
                TeamMemberId = "tm-calendar",
                Title = "Back class",
                Begin = new DateTime(2026, 3, 2, 18, 0, 0),
                End = new DateTime(2026, 3, 2, 19, 30, 0),
                IsIterationTemplate = true,
                IterationType = IterationType.Weekly,
                IterationEnd = new DateTime(2026, 3, 31)
            };
        }

        private static EvmeVioApplication Start(string dataFolder)
        {
            var application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            // What the calendar manager loads from the user configuration once a user is logged in.
            AppointmentTypeConfiguration.StaticInstance =
                AppointmentTypeConfiguration.FromXml(application.Configuration.LoadUserConfiguration("AppointmentCategories"));
            return application;
        }

        private static FoundAppointment[] ToFound(IEnumerable<Appointment> appointments)
        {
            return appointments.OrderBy(a => a.Begin).Select(a => new FoundAppointment
            {
                Title = a.Title, Begin = a.Begin, End = a.End, IsIterationTemplate = a.IsIterationTemplate
            }).ToArray();
        }

        /// <summary>
        /// Saves the series (with 16 March as exception) and a single appointment, then searches
        /// the weeks 9-22 March the way the appointment search form does.
        /// </summary>
        public FoundAppointment[] SaveSeriesAndSearchPeriod(string dataFolder)
        {
            var application = Start(dataFolder);
            try
            {
                var series = CreateWeeklySeries();
                series.IterationExceptionDates = new List<DateTime> { new DateTime(2026, 3, 16, 18, 0, 0) };
                var single = new Appointment
                {
                    AppointmentId = Guid.NewGuid().ToString(),
                    TeamMemberId = "tm-calendar",
                    Title = "Check-up",
                    Begin = new DateTime(2026, 4, 10, 9, 0, 0),
                    End = new DateTime(2026, 4, 10, 10, 0, 0)
                };
                int session = application.Datalayer.OpenSession();
                try
                {
                    series.UpdateParticipantsAndSaveAppointment(new AppointmentCustomerRelation[0], new AppointmentCustomerRelation[0], session, true);
                    single.UpdateParticipantsAndSaveAppointment(new AppointmentCustomerRelation[0], new AppointmentCustomerRelation[0], session, true);
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }
                return ToFound(AppointmentService.GetAppointmentsForSearch(new DateTime(2026, 3, 9), new DateTime(2026, 3, 22, 23, 59, 59)));
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Saves the series with one participant and two exception dates on 16 March, then loads
        /// it twice: the first load drops the second date and writes the record back. Returns the
        /// participant count the second load reads.
        /// </summary>
        public int SaveSeriesWithTwoExceptionsOnOneDayAndLoadTwice(string dataFolder)
        {
            var application = Start(dataFolder);
            try
            {
                var series = CreateWeeklySeries();
                series.IterationExceptionDates = new List<DateTime> { new DateTime(2026, 3, 16, 18, 0, 0), new DateTime(2026, 3, 16, 20, 0, 0) };
                var participant = new AppointmentCustomerRelation { AppointmentId = series.AppointmentId, CustomerId = "customer-anna" };
                int session = application.Datalayer.OpenSession();
                try
                {
                    series.UpdateParticipantsAndSaveAppointment(new[] { participant }, new AppointmentCustomerRelation[0], session, true);
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }
                AppointmentService.GetAppointment(series.AppointmentId);
                return AppointmentService.GetAppointment(series.AppointmentId).NumberOfParticipants;
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Saves a single appointment with two participants, then maps onto it, as the calendar
        /// sync does, the stored appointment with only the first participant. Returns the number of
        /// stored relation rows (not deleted) of each of the two customers.
        /// </summary>
        public int[] SaveTwoParticipantsAndMapOneAway(string dataFolder)
        {
            var application = Start(dataFolder);
            try
            {
                var single = new Appointment
                {
                    AppointmentId = Guid.NewGuid().ToString(),
                    TeamMemberId = "tm-calendar",
                    Title = "Check-up",
                    Begin = new DateTime(2026, 4, 10, 9, 0, 0),
                    End = new DateTime(2026, 4, 10, 10, 0, 0)
                };
                var customerIds = new[] { "customer-anna", "customer-ben" };
                int session = application.Datalayer.OpenSession();
                try
                {
                    single.UpdateParticipantsAndSaveAppointment(customerIds.Select(id => new AppointmentCustomerRelation { AppointmentId = single.AppointmentId, CustomerId = id }).ToList(),
                        new AppointmentCustomerRelation[0], session, true);
                    var target = AppointmentService.GetAppointment(session, single.AppointmentId);
                    target.LoadParticipants(session, false, false);
                    var source = AppointmentService.GetAppointment(session, single.AppointmentId);
                    source.Participants.Add(new AppointmentCustomerRelation { AppointmentId = single.AppointmentId, CustomerId = customerIds[0] });
                    Appointment.MapAppointmentDataToExistingAppointment(ref target, source, true, session);
                    return customerIds.Select(id => application.Datalayer.SelectDataObjects(session, typeof(AppointmentCustomerRelation),
                        $"AppointmentId='{single.AppointmentId}' AND CustomerId='{id}' AND (IsDeleted is NULL OR IsDeleted=0)").Length).ToArray();
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Saves a yearly series (10 March 2025 on) and a custom monthly series on the first Monday
        /// of each month (2 March 2026 on), then loads 9 and 10 March and 6 April 2026 as the day
        /// view (day cache) and the cockpit's day list do. Returns the titles each shows per day.
        /// </summary>
        public string[] SaveYearlyAndFirstMondaySeriesAndLoadDays(string dataFolder)
        {
            var application = Start(dataFolder);
            try
            {
                var yearly = new Appointment
                {
                    AppointmentId = Guid.NewGuid().ToString(),
                    TeamMemberId = "tm-calendar",
                    Title = "Annual review",
                    Begin = new DateTime(2025, 3, 10, 9, 0, 0),
                    End = new DateTime(2025, 3, 10, 10, 0, 0),
                    IsIterationTemplate = true,
                    IterationType = IterationType.Yearly
                };
                var firstMonday = new Appointment
                {
                    AppointmentId = Guid.NewGuid().ToString(),
                    TeamMemberId = "tm-calendar",
                    Title = "Monthly class",
                    Begin = new DateTime(2026, 3, 2, 18, 0, 0),
                    End = new DateTime(2026, 3, 2, 19, 30, 0),
                    IsIterationTemplate = true,
                    IterationType = IterationType.Custom
                };
                // What the monthly builder saves for "every first" + Monday, every month.
                var rule = new CustomIterationTemplate
                {
                    IterationType = IterationType.Monthly, Interruption = 1, UseSequence = true,
                    IterationSequence = IterationSequence.First, WorkDays = WorkDay.Monday
                };
                int session = application.Datalayer.OpenSession();
                try
                {
                    IterationTemplateCacheService.Instance.SaveCustomIterationTemplate(rule, firstMonday, session);
                    yearly.UpdateParticipantsAndSaveAppointment(new AppointmentCustomerRelation[0], new AppointmentCustomerRelation[0], session, true);
                    firstMonday.UpdateParticipantsAndSaveAppointment(new AppointmentCustomerRelation[0], new AppointmentCustomerRelation[0], session, true);
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }

                var teamMemberType = typeof(ITeamMember).Assembly.GetType("EvmeVio.Application.Dongle.UserManagement.TeamMemberImpl");
                var teamMember = (ITeamMember)Activator.CreateInstance(teamMemberType, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { "tm-calendar" }, null);
                return new[] { new DateTime(2026, 3, 9), new DateTime(2026, 3, 10), new DateTime(2026, 4, 6) }.Select(day =>
                    string.Join(",", CachingCalendarServices.LoadDayWithCache(day, teamMember).Appointments.Select(a => a.Title)) + " | " +
                    string.Join(",", AppointmentService.GetAppointments("tm-calendar", day, false).Select(a => a.Title))).ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Saves, as the appointment window does, a custom series with its rule (begin 18:00 on
        /// <paramref name="begin"/>).
        /// </summary>
        private static void SaveCustomSeries(string title, DateTime begin, CustomIterationTemplate rule, int session)
        {
            var series = new Appointment
            {
                AppointmentId = Guid.NewGuid().ToString(), TeamMemberId = "tm-calendar", Title = title,
                Begin = begin.AddHours(18), End = begin.AddHours(19), IsIterationTemplate = true, IterationType = IterationType.Custom
            };
            IterationTemplateCacheService.Instance.SaveCustomIterationTemplate(rule, series, session);
            series.UpdateParticipantsAndSaveAppointment(new AppointmentCustomerRelation[0], new AppointmentCustomerRelation[0], session, true);
        }

        /// <summary>
        /// On a machine with <paramref name="culture"/> regional settings: saves (if <paramref name="save"/>) a
        /// custom series on the first Monday of each month, then loads 6 April 2026 as the cockpit's day list does.
        /// Returns the titles shown.
        /// </summary>
        public string SaveOrLoadFirstMondaySeries(string dataFolder, string culture, bool save)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
            var application = Start(dataFolder);
            try
            {
                if (save)
                {
                    int session = application.Datalayer.OpenSession();
                    try
                    {
                        SaveCustomSeries("Monthly class", new DateTime(2026, 3, 2), new CustomIterationTemplate
                        {
                            IterationType = IterationType.Monthly, Interruption = 1, UseSequence = true,
                            IterationSequence = IterationSequence.First, WorkDays = WorkDay.Monday
                        }, session);
                    }
                    finally
                    {
                        application.Datalayer.CloseSession(session);
                    }
                }
                return string.Join(",", AppointmentService.GetAppointments("tm-calendar", new DateTime(2026, 4, 6), false).Select(a => a.Title));
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Saves two custom monthly series: on the second Friday of every month (13 March 2026 on) and on the third
        /// Monday of every twelfth month (16 March 2026 on). Returns the titles the cockpit's day list shows on 10 April.
        /// </summary>
        public string SaveSecondFridayAndTwelveMonthlySeries(string dataFolder)
        {
            var application = Start(dataFolder);
            try
            {
                int session = application.Datalayer.OpenSession();
                try
                {
                    SaveCustomSeries("Friday class", new DateTime(2026, 3, 13), new CustomIterationTemplate { IterationType = IterationType.Monthly,
                        Interruption = 1, UseSequence = true, IterationSequence = IterationSequence.Second, WorkDays = WorkDay.Friday }, session);
                    SaveCustomSeries("Yearly check", new DateTime(2026, 3, 16), new CustomIterationTemplate { IterationType = IterationType.Monthly,
                        Interruption = 12, UseSequence = true, IterationSequence = IterationSequence.Third, WorkDays = WorkDay.Monday }, session);
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }
                return string.Join(",", AppointmentService.GetAppointments("tm-calendar", new DateTime(2026, 4, 10), false).Select(a => a.Title));
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Caches the week overviews of 23 February, 2 and 9 March 2026, then deletes all work shifts
        /// following 4 March as the day view does. Returns whether each week is still cached.
        /// </summary>
        public bool[] CacheThreeWeeksAndDeleteFollowingWorkShifts(string dataFolder)
        {
            var application = Start(dataFolder);
            try
            {
                WeekOverviewCacheService.CacheWeekOverview(new DateTime(2026, 2, 23), "week-0", "<week/>");
                WeekOverviewCacheService.CacheWeekOverview(new DateTime(2026, 3, 2), "week-1", "<week/>");
                WeekOverviewCacheService.CacheWeekOverview(new DateTime(2026, 3, 9), "week-2", "<week/>");
                WorkshiftService.DeleteAllFollowingWorkShifts(new DateTime(2026, 3, 4));
                return new[] { "week-0", "week-1", "week-2" }.Select(WeekOverviewCacheService.IsWeekOverviewChached).ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Exports the series as an iCal file (as mailed to customers), reads the file and imports
        /// its event the way the iCal import does, then loads the stored appointment. Returns the
        /// exported text and the appointment found.
        /// </summary>
        public Tuple<string, FoundAppointment> ExportSeriesAndImport(string dataFolder)
        {
            var application = Start(dataFolder);
            try
            {
                var series = CreateWeeklySeries();
                string ics = OutlookCalendarExportGenerator.CreateICal(series, AllowedCalendarMethod.Publish);
                string file = Path.Combine(dataFolder, "series.ics");
                File.WriteAllText(file, ics);

                // A team member comes from the user manager once the licence check passed; it is
                // built here the way the user manager builds a new one.
                var teamMemberType = typeof(ITeamMember).Assembly.GetType("EvmeVio.Application.Dongle.UserManagement.TeamMemberImpl");
                var teamMember = (ITeamMember)Activator.CreateInstance(teamMemberType, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { "tm-calendar" }, null);

                int session = application.Datalayer.OpenSession();
                try
                {
                    foreach (IICalendar calendar in iCalendar.LoadFromFile(file))
                        foreach (IEvent theEvent in calendar.Events)
                            EventConverter.EventToAppointment(theEvent, teamMember, "", Category.GetImportCategoryId, false, out bool updated, session);
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }
                var stored = AppointmentService.GetAppointment(series.AppointmentId);
                return Tuple.Create(ics, stored == null ? null : ToFound(new[] { stored })[0]);
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Stores the customer Anna Muster and imports, the way the iCal import does, an event naming her as
        /// attendee. Returns the participant count stored with the appointment and her relation rows.
        /// </summary>
        public int[] ImportEventWithCustomerAsAttendee(string dataFolder)
        {
            var application = Start(dataFolder);
            try
            {
                var customer = new Customer { Name = "Muster", GivenName = "Anna" };
                customer.Contact.Email = "anna@example.org";
                string file = Path.Combine(dataFolder, "check-up.ics");
                File.WriteAllText(file, "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nBEGIN:VEVENT\r\nUID:check-up-anna\r\nDTSTART:20260410T090000Z\r\n" +
                    "DTEND:20260410T100000Z\r\nSUMMARY:Check-up\r\nATTENDEE;CN=Anna Muster:mailto:anna@example.org\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n");
                var teamMemberType = typeof(ITeamMember).Assembly.GetType("EvmeVio.Application.Dongle.UserManagement.TeamMemberImpl");
                var teamMember = (ITeamMember)Activator.CreateInstance(teamMemberType, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { "tm-calendar" }, null);
                int session = application.Datalayer.OpenSession();
                try
                {
                    customer.CreateDbEntry(session);
                    Appointment appointment = null;
                    foreach (IICalendar calendar in iCalendar.LoadFromFile(file))
                        foreach (IEvent theEvent in calendar.Events)
                            appointment = EventConverter.EventToAppointment(theEvent, teamMember, "", Category.GetImportCategoryId, false, out bool updated, session);
                    return new[] { AppointmentService.GetAppointment(session, appointment.AppointmentId).NumberOfParticipants,
                        application.Datalayer.SelectDataObjects(session, typeof(AppointmentCustomerRelation),
                            $"AppointmentId='{appointment.AppointmentId}' AND CustomerId='{customer.Internal.InternalId}' AND (IsDeleted is NULL OR IsDeleted=0)").Length };
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }
            }
            finally
            {
                application.Dispose();
            }
        }
    }
}
