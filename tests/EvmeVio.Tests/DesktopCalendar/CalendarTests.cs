using System;
using System.Collections.Generic;
using System.IO;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.SyncServices;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.DesktopCalendar
{
    public class CalendarTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-calendar-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void SeriesIsFoundByPeriodWithoutItsExceptionDate()
        {
            var found = DesktopStart.CreateDomain<CalendarRun>().SaveSeriesAndSearchPeriod(_dataFolder);

            // Of the Mondays 9 and 16 March only the 9th is shown: the 16th is an exception date.
            // The single appointment in April and the template (2 March) lie outside the period.
            var occurrence = Assert.Single(found);
            Assert.Equal("Back class", occurrence.Title);
            Assert.Equal(new DateTime(2026, 3, 9, 18, 0, 0), occurrence.Begin);
            Assert.Equal(new DateTime(2026, 3, 9, 19, 30, 0), occurrence.End);
        }

        [Fact]
        public void SeriesLoadedWithTwoExceptionsOnOneDayKeepsItsParticipantCount()
        {
            // The first load writes the cleaned record back; the count stored with it stays 1.
            Assert.Equal(1, DesktopStart.CreateDomain<CalendarRun>().SaveSeriesWithTwoExceptionsOnOneDayAndLoadTwice(_dataFolder));
        }

        [Fact]
        public void ParticipantMappedAwayIsDeletedAndTheOtherKeepsOneRow()
        {
            Assert.Equal(new[] { 1, 0 }, DesktopStart.CreateDomain<CalendarRun>().SaveTwoParticipantsAndMapOneAway(_dataFolder));
        }

        [Fact]
        public void YearlySeriesAndFirstMondayRuleShowOnlyOnTheirDays()
        {
            // Day view | cockpit day list: 9 March is the second Monday, 10 March the yearly day,
            // 6 April the first Monday of April.
            Assert.Equal(new[] { " | ", "Annual review | Annual review", "Monthly class | Monthly class" },
                DesktopStart.CreateDomain<CalendarRun>().SaveYearlyAndFirstMondaySeriesAndLoadDays(_dataFolder));
        }

        [Fact]
        public void CustomSeriesKeepsItsRuleAfterAMachineWithOtherRegionalSettingsShowedIt()
        {
            // The same database, shown by a German machine, then a British one, then the German one again.
            Assert.Equal("Monthly class", DesktopStart.CreateDomain<CalendarRun>().SaveOrLoadFirstMondaySeries(_dataFolder, "de-DE", true));
            Assert.Equal("Monthly class", DesktopStart.CreateDomain<CalendarRun>().SaveOrLoadFirstMondaySeries(_dataFolder, "en-GB", false));
            Assert.Equal("Monthly class", DesktopStart.CreateDomain<CalendarRun>().SaveOrLoadFirstMondaySeries(_dataFolder, "de-DE", false));
        }

        [Fact]
        public void TwoCustomSeriesWithDifferentRulesKeepTheirOwnRules()
        {
            Assert.Equal("Friday class", DesktopStart.CreateDomain<CalendarRun>().SaveSecondFridayAndTwelveMonthlySeries(_dataFolder));
        }

        [Fact]
        public void DeletingFollowingWorkShiftsDropsTheCachedOverviewsOfLaterWeeks()
        {
            Assert.Equal(new[] { true, false, false }, DesktopStart.CreateDomain<CalendarRun>().CacheThreeWeeksAndDeleteFollowingWorkShifts(_dataFolder));
        }

        [Fact]
        public void WaitingListParticipantIsSyncedAsWaitingList()
        {
            var participant = new AppointmentCustomerRelation { ParticipationStatus = ParticipationStatus.WaitingList };
            Assert.Equal("waitinglist", ItemConverters.ParticipantToAttendeeDTO(participant, -1).Status);
        }

        [Fact]
        public void TwoAllFiltersAreOneInASet()
        {
            Assert.Single(new HashSet<ResourceFilter> { ResourceFilter.All, ResourceFilter.All });
        }

        [Fact]
        public void SeriesExportedAsICalIsImportedAsItsFirstAppointment()
        {
            var result = DesktopStart.CreateDomain<CalendarRun>().ExportSeriesAndImport(_dataFolder);

            Assert.Contains("RRULE:FREQ=WEEKLY", result.Item1);
            // The iCal import reads no series: the event comes back as one appointment under the
            // same id, on the series' first date.
            Assert.NotNull(result.Item2);
            Assert.Equal("Back class", result.Item2.Title);
            Assert.Equal(new DateTime(2026, 3, 2, 18, 0, 0), result.Item2.Begin);
            Assert.Equal(new DateTime(2026, 3, 2, 19, 30, 0), result.Item2.End);
            Assert.False(result.Item2.IsIterationTemplate);
        }

        [Fact]
        public void EventImportedWithACustomerAsAttendeeIsStoredWithHerAsParticipant()
        {
            // Participant count stored with the appointment | her relation rows.
            Assert.Equal(new[] { 1, 1 }, DesktopStart.CreateDomain<CalendarRun>().ImportEventWithCustomerAsAttendee(_dataFolder));
        }
    }
}
