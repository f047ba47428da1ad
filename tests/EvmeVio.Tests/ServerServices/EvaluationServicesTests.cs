using System;
using System.IO;
using System.Linq;
using Autofac;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.BL.Services.Evaluation;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Dtos.Evaluation;
using EvmeVio.Entities.Common;
using EvmeVio.Entities.Evaluation;
using EvmeVio.Entities.Services.Common;
using EvmeVio.Entities.Services.Evaluation;
using EvmeVio.Tests.ServerData;
using Xunit;

namespace EvmeVio.Tests.ServerServices
{
    [Collection(SQLiteDatabase.Collection)]
    public class EvaluationServicesTests
    {
        /// <summary>
        /// A fixed date keeps the date-bound evaluations stable. This day is a Tuesday.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2031, 3, 4);

        private readonly SQLiteDatabase _db;
        private readonly IContainer _container;

        public EvaluationServicesTests(SQLiteDatabase db)
        {
            _db = db;
            _container = ServerContainer.Build(db);
        }

        [Fact]
        public void CustomersOfALocationAreEvaluated()
        {
            var locationId = Guid.NewGuid().ToString();
            using (var unitOfWork = _db.Factory.Create())
            {
                var transaction = unitOfWork.WithTransaction();
                _container.Resolve<CRMLocationService>().Create(unitOfWork, new CRMLocation { DomainId = locationId, DisplayName = "Studio Süd" });
                _container.Resolve<GroupService>().Create(unitOfWork, new Group { Name = "Rücken", CRMLocationId = locationId });
                // The category id "reha" is displayed as "Reha", which is the key the profile
                // counts use below.
                _container.Resolve<MCConfigurationEntityService>().Create(unitOfWork, new MCConfiguration
                {
                    ConfigId = "userCategories",
                    Configuration = "<customerCategories><category id=\"reha\" displayName=\"Reha\" showFirstCheck=\"true\" /></customerCategories>"
                });
                var customers = _container.Resolve<CustomerService>();
                var anna = customers.Create(unitOfWork, new Customer
                {
                    FirstName = "Anna", LastName = "Alt", Gender = Gender.Female, CRMLocationId = locationId, CRMCategoryId = "reha",
                    Aktivierungsweg = "Flyer", FirmaKrankenkasse = "AOK", FirmaTaetigkeit = "Büro"
                });
                // Ben has no category, no health insurer and no check-ins.
                customers.Create(unitOfWork, new Customer { FirstName = "Ben", LastName = "Berg", Gender = Gender.Male, CRMLocationId = locationId });

                var check = _container.Resolve<MCCheckEntityService>().Create(unitOfWork, new MCCheck { Title = "Eingangscheck", CheckDate = Day, IsFinished = true });
                _container.Resolve<MCCheckCustomerRelationEntityService>().Create(unitOfWork,
                    new MCCheckCustomerRelation { CheckId = check.DomainId, CustomerId = anna.DomainId, CheckDate = Day });
                // A check-in row carries its customer's id as its domain id.
                var checkIns = _container.Resolve<MCCustomerCheckInOutEntityService>();
                checkIns.Create(unitOfWork, new MCCustomerCheckInOut { DomainId = anna.DomainId, CRMLocationId = locationId, CheckInOrOut = 1, CheckInOutDate = Day.AddHours(9) });
                // Check-in (1) at 9:00 and check-out (2) at 10:30 give the 90 minutes expected in
                // the CSV.
                checkIns.Create(unitOfWork, new MCCustomerCheckInOut { DomainId = anna.DomainId, CRMLocationId = locationId, CheckInOrOut = 2, CheckInOutDate = Day.AddHours(10.5) });
                transaction.Commit();
            }

            using (var unitOfWork = _db.Factory.Create())
            {
                Assert.Contains(_container.Resolve<GroupService>().GetByLocation(unitOfWork, locationId), group => group.Name == "Rücken");

                // Today's range covers the customers created in this test: two in all, one male,
                // one female, one in "Reha".
                var activation = _container.Resolve<ActivationEvaluationService>().GetActivationEvaluation(unitOfWork,
                    new ActivationEvaluationRequest { From = DateTime.Today, To = DateTime.Today, LocationId = locationId });
                Assert.Equal(new object[] { 2, 1, 1, 1, 1 }, new object[]
                {
                    activation.ProfileResult.CountAllProfiles, activation.ProfileResult.CountNotCreatedProfile,
                    activation.ProfileResult.Profiles["Reha"], activation.GenderResult.Male, activation.GenderResult.Female
                });

                // Both customers belong to the one location, so it counts 2. Only Anna names a
                // health insurer, so "AOK" is the only one listed.
                var bgf = _container.Resolve<BgfEvaluationService>().GetBgfEvaluation(unitOfWork,
                    new BgfEvaluationRequest { From = DateTime.Today, To = DateTime.Today, LocationId = locationId });
                Assert.Equal(new[] { "Studio Süd" }, bgf.Standorte.Locations);
                Assert.Equal(new[] { 2 }, bgf.Standorte.LocationValues);
                Assert.Equal(new[] { "AOK" }, bgf.Krankenkassen.Krankenkassen);

                var checks = _container.Resolve<CheckEvaluationService>().GetCheckEvaluation(unitOfWork, new CheckEvaluationRequest());
                Assert.Equal(new[] { 1, 1, 1 }, new[] { checks.FirstCheck.GesamtCount, checks.FirstCheck.CheckCount, checks.FirstCheck.CheckFinished });

                var request = new CustomerEvaluationRequest
                {
                    From = Day, To = Day, LocationId = locationId, ShowCheckInCount = true, ShowCheckInDuration = true, ShowCheckUpCount = true,
                    OrderBy = "CustomerLastName desc"
                };
                using (var reader = new StreamReader(_container.Resolve<CustomerEvaluationService>().GetCustomerEvaluationAsCsv(unitOfWork, request)))
                {
                    // Empty entries are dropped, so a trailing line break adds no line.
                    var lines = reader.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.Equal("CustomerId;CustomerNr;FirstName;LastName;Birthday;Gender;Email;CheckInCount;CheckUpCount;CheckInDurationInMinutes", lines[0]);
                    Assert.Equal(new[] { "Berg", "Alt" }, lines.Skip(1).Select(line => line.Split(';')[3]));
                    // Anna's line has one check-in, one check-up and 10:30 − 9:00 = 90 minutes.
                    Assert.EndsWith(";1;1;90", lines[2]);
                }
            }
        }

        [Fact]
        public void FmsResultsWithoutTheirCheckAreLeftOutOfTheMonths()
        {
            using (var unitOfWork = _db.Factory.Create())
            {
                var transaction = unitOfWork.WithTransaction();
                var check = _container.Resolve<MCCheckEntityService>().Create(unitOfWork, new MCCheck { Title = "FMS", CheckDate = new DateTime(2032, 5, 6), IsFinished = true });
                var fms = _container.Resolve<MCFmsPointsEntityService>();
                // The check date lies in May 2032.
                fms.Create(unitOfWork, new MCFmsPoints { CheckId = check.DomainId, CustomerId = Guid.NewGuid().ToString(), FmsSumScore = 14 });
                // A scored row whose check no longer exists.
                fms.Create(unitOfWork, new MCFmsPoints { CheckId = Guid.NewGuid().ToString(), CustomerId = Guid.NewGuid().ToString(), FmsSumScore = 17 });
                transaction.Commit();
            }

            using (var unitOfWork = _db.Factory.Create())
            {
                var fms = _container.Resolve<CheckEvaluationService>().GetCheckEvaluation(unitOfWork, new CheckEvaluationRequest()).Fms;
                // MonthsCount starts at January = 0, so index 4 is May. Only the row whose check
                // exists is counted.
                Assert.Equal(1, fms.Years.Single(year => year.Year == 2032).MonthsCount[4]);
            }
        }

        [Fact]
        public void AppointmentsAndCheckInsOfADayAreEvaluated()
        {
            var locationId = Guid.NewGuid().ToString();
            using (var unitOfWork = _db.Factory.Create())
            {
                var transaction = unitOfWork.WithTransaction();
                // The "course" category allows 10 participants.
                _container.Resolve<MCConfigurationEntityService>().Create(unitOfWork, new MCConfiguration
                {
                    ConfigId = "AppointmentCategories",
                    Configuration = "<EvmeVioAppointmentTypeConfig><Categories><Category Id=\"course\" HasParticipants=\"true\" IsFixedParticipants=\"true\">" +
                                    "<Title>Kurs</Title><MaximumParticipants>10</MaximumParticipants></Category></Categories></EvmeVioAppointmentTypeConfig>"
                });
                var appointment = _container.Resolve<MCAppointmentEntityService>().Create(unitOfWork, new MCAppointment
                {
                    Title = "Rückenkurs", CategoryId = "course", CRMLocationId = locationId, Begin = Day.AddHours(18), End = Day.AddHours(19), IsFinished = true
                });
                // One attended participant out of 10 leaves 9 free places.
                _container.Resolve<MCAppointmentCustomerRelationEntityService>().Create(unitOfWork, new MCAppointmentCustomerRelation
                {
                    AppointmentId = appointment.DomainId, CustomerId = Guid.NewGuid().ToString(), CRMLocationId = locationId, AppointmentDate = Day,
                    IsAttendedFilled = true, HasAttendedDbValue = true
                });
                // A check-in at 17:00 on the test day, which fills heatmap hour 17.
                _container.Resolve<MCCustomerCheckInOutEntityService>().Create(unitOfWork, new MCCustomerCheckInOut
                {
                    DomainId = Guid.NewGuid().ToString(), CRMLocationId = locationId, CheckInOrOut = 1, CheckInOutDate = Day.AddHours(17)
                });
                transaction.Commit();
            }

            using (var unitOfWork = _db.Factory.Create())
            {
                var appointments = _container.Resolve<AppointmentEvaluationService>().GetAppointmentEvaluation(unitOfWork,
                    new AppointmentEvaluationRequest { From = Day, To = Day, LocationId = locationId });
                var course = appointments.AppointmentTypes.Single(type => type.Id == "course");
                Assert.Equal(new[] { 1, 1, 1, 9 }, new[]
                {
                    appointments.OverAll.CountFinished, course.OverAll.CountAll, course.Participation.CountParticipated, course.Participation.CountFree
                });

                var checkIns = _container.Resolve<CheckInEvaluationService>().GetCheckInEvaluation(unitOfWork,
                    new CheckInEvaluationRequest { From = Day, To = Day, LocationId = locationId });
                // Check-in days are keyed by a "yyyy-MM-dd" string.
                Assert.Equal(1, checkIns.CheckIns.Single(day => day.CheckInDate == "2031-03-04").Count);
                // Days run Monday (1) to Sunday (7): 4 March 2031 is a Tuesday.
                Assert.Equal(1, checkIns.DayHeatmap.Single(day => day.Day == 2).Hours.Single(hour => hour.Hour == 17).Count);
            }
        }
    }
}
