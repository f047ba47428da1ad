using System;
using System.IO;
using System.Linq;
using Xunit;

namespace EvmeVio.Tests.GuiCalendar
{
    /// <summary>The program with its calendar screen open (see CalendarProgram), once for the tests of this class (one program run per test host).</summary>
    public class CalendarScreenFixture : IDisposable
    {
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "evmevio-guicalendar-" + Guid.NewGuid().ToString("N"));
        public readonly CalendarProgram Program;
        public readonly string StartError;

        public CalendarScreenFixture()
        {
            Directory.CreateDirectory(DataFolder);
            Program = CalendarProgram.Create();
            StartError = Program.Start(DataFolder);
        }

        public void Dispose()
        {
            Program.Stop();
            try { Directory.Delete(DataFolder, true); } catch (IOException) { }
        }
    }

    public class CalendarScreenTests : IClassFixture<CalendarScreenFixture>
    {
        private readonly CalendarProgram _program;
        public CalendarScreenTests(CalendarScreenFixture fixture)
        {
            Assert.True(fixture.StartError == null, fixture.StartError);
            _program = fixture.Program;
        }

        /// <summary>The studio's check-up today at 10:00 (stored when the program started) in the day view and in the week view.</summary>
        [Fact]
        public void DayAndWeekViewsShowTheDaysAppointment()
        {
            var today = DateTime.Today;

            var views = _program.SwitchViews();
            Assert.True(_program.Error == null, _program.Error);

            // The day view: one column per team member shown, all on today; the check-up in the logged-in member's column.
            Assert.Equal("CalendarDayPanel", views.DayPanel);
            Assert.Equal(new[] { today }, views.DayDays);
            Assert.Contains(views.InDay, a => a.Title == "Check-up" && a.Start == today.AddHours(10) && a.End == today.AddHours(11));
            // The week view: the seven days of this week, the check-up in it.
            Assert.Equal("CalendarWeekPanel", views.WeekPanel);
            Assert.Equal(7, views.WeekDays.Length);
            Assert.Equal(today, views.WeekDays[(int)(today - views.WeekDays[0]).TotalDays]);
            Assert.Contains(views.InWeek, a => a.Title == "Check-up" && a.Start == today.AddHours(10) && a.End == today.AddHours(11));
        }

        /// <summary>A new appointment by double click and dialog at 12:00, then dragged to 14:00: stored once, at 14:00.</summary>
        [Fact]
        public void AnAppointmentCreatedInTheWeekIsSavedAndMovedByDragging()
        {
            var today = DateTime.Today;

            var created = _program.CreateInWeek(today.AddHours(12), "Probetraining", "Training");
            Assert.True(_program.Error == null, _program.Error);
            Assert.Contains(created, a => a.Title == "Probetraining" && a.Start == today.AddHours(12));

            var moved = _program.MoveInWeek("Probetraining", today.AddHours(14));
            var appointment = Assert.Single(moved, a => a.Title == "Probetraining");
            Assert.Equal(today.AddHours(14), appointment.Start);
        }

        /// <summary>
        /// Today's older appointment at 8:00, whose title still holds its note on a second line and whose public notes are
        /// shorter than the title's first line: the full editor opens with the second line as note and the public notes whole.
        /// </summary>
        [Fact]
        public void AnOldTwoLineTitleOpensInTheEditor()
        {
            var shown = _program.NotesInEditor(CalendarProgram.WeekMonday.AddHours(8));
            Assert.True(_program.Error == null, _program.Error);

            Assert.Equal(new[] { "Matte mitbringen", "Ab 8 Uhr" }, shown);
        }

        /// <summary>
        /// The evening course's participant removed and taken back in the same edit of its popup: still stored as its
        /// participant.
        /// </summary>
        [Fact]
        public void AParticipantRemovedAndTakenBackStaysInTheCourse()
        {
            _program.AddParticipant("Abendkurs", "Muster");
            var stored = _program.RemoveAndTakeBackParticipant("Abendkurs", "Muster");
            Assert.True(_program.Error == null, _program.Error);

            var course = Assert.Single(stored, a => a.Title == "Abendkurs");
            Assert.Equal("Muster, Anna", course.Participants);
        }

        /// <summary>A daily series' Tuesday occurrence dragged to another hour: stored as the Tuesday occurrence it was.</summary>
        [Fact]
        public void ADraggedOccurrenceKeepsItsOwnDate()
        {
            var moved = _program.MoveSeriesOccurrenceInWeek();
            Assert.True(_program.Error == null, _program.Error);

            var tuesday = CalendarProgram.WeekMonday.AddDays(1);
            Assert.Equal(tuesday, moved.Item1.Date);
            Assert.Equal("fs_" + tuesday.ToString("dd-MM-yyyy"), moved.Item2);
        }

        /// <summary>A customer taken into today's back course from its popup's customer search: stored and listed as its participant.</summary>
        [Fact]
        public void ACustomerAddedToTheCourseIsFoundAmongItsParticipants()
        {
            var result = _program.AddParticipant("Rückenkurs", "Muster");
            Assert.True(_program.Error == null, _program.Error);

            var course = Assert.Single(result.Item1, a => a.Title == "Rückenkurs");
            Assert.Equal("Muster, Anna", course.Participants);
            Assert.Equal("Muster, Anna", result.Item2);
        }
    }
}
